/*
 * Builds and installs zip packages of mechs on background threads, reporting progress to an
 * IStatusDisplay. CreatePackage and InstallPackage only pack their arguments into a parameter
 * object and start a thread. The thread procedures do all the work and then call Finished, and
 * installation also calls the finish callback. A package holds one XML entry, "mechs/mechs.xml",
 * with the serialized mech list, plus one file per library graphic. Each graphic's zip comment
 * carries the name it is imported under when the package is installed.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Threading;
using Ionic.Zip;
using System.IO;

namespace libmech.net
{
	public static class MechPack
	{
		/// <summary>
		/// Runs on the thread started by CreatePackage, so every status call happens on that
		/// thread. The range is entries+1: one step per mech loaded and one for writing the zip.
		/// With 3 entries, the value runs 0, 1, 2 while loading, then 3 while zipping.
		/// </summary>
		static private void CreateThreadProc(object threadParam)
		{
			MechPackCreateParam param = threadParam as MechPackCreateParam;
			IList<MechLibraryEntry> entries = param.entries;
			string packagePath = param.packagePath;
			IStatusDisplay packageStatus = param.statusWidget;
			
			packageStatus.Header = "Creating Mech Package";
			
			List<Mech> mechs = new List<Mech>();
			// Used as a set: only keys matter and values stay null. A graphic shared by several
			// entries is packed once, and the images are added in sorted order.
			SortedDictionary<string, string> imagePaths = new SortedDictionary<string, string>();
			
			packageStatus.Range = entries.Count + 1; // account for the zip at the end
			for(int i = 0; i < entries.Count; i++)
			{
				MechLibraryEntry entry = entries[i];
				packageStatus.CurrentValue = i;
				packageStatus.CurrentStatus = "Loading " + entry.Name + " (" + entry.Variant + ")";
				mechs.Add(entry.GetMech());
				// Only pictures that the library holds are packed; an entry may have none.
				if (entry.Graphic != null && GraphicLibrary.ContainsGraphic(GraphicLibrary.MechCategory, entry.Graphic))
				{
					imagePaths[entry.Graphic] = null;
				}
			}
			packageStatus.CurrentStatus = "Creating Package File";
			packageStatus.CurrentValue = entries.Count; // one left to go after the for-loop
			using(ZipFile zip = new ZipFile())
			{
				using (MemoryStream mechStream = new MemoryStream())
				{
					// The whole list is written as one XML document into memory.
					XmlSerializer serializer = new XmlSerializer(typeof(List<Mech>));
					serializer.Serialize(mechStream, mechs);
					// Rewinds so the entry's data starts at the first byte. Save stays inside this
					// using block because the entry reads mechStream when the zip is written.
					mechStream.Seek(0, SeekOrigin.Begin);
					// Stored as "mechs/mechs.xml", the name the installer looks for.
					zip.AddEntry("mechs/mechs.xml", mechStream);
					foreach (string imagePath in imagePaths.Keys)
					{
						// An empty directory name puts the file at the archive root under its file
						// name. The comment keeps the library name needed by InstallThreadProc.
						ZipEntry zipEntry = zip.AddFile(GraphicLibrary.GraphicPath(GraphicLibrary.MechCategory, imagePath), "");
						zipEntry.Comment = imagePath;
					}			
					zip.Save(packagePath);
				}			
			}	
			packageStatus.Finished();
		}

		/// <summary>
		/// Returns as soon as the thread starts; completion is signalled only through
		/// statusWidget.Finished.
		/// </summary>
		static public void CreatePackage(IList<MechLibraryEntry> entries, string packagePath, IStatusDisplay statusWidget)
		{
			ParameterizedThreadStart pts = new ParameterizedThreadStart(CreateThreadProc);
			Thread creatingThread = new Thread(pts);
			MechPackCreateParam param = new MechPackCreateParam();
			param.entries = entries;
			param.packagePath = packagePath;
			param.statusWidget = statusWidget;
			creatingThread.Start(param);
		}
		
		/// <summary>
		/// Returns at once. finishCB runs on the worker thread after statusDisplay.Finished.
		/// </summary>
		static public void InstallPackage(string packagePath, IStatusDisplay statusWidget, InstallFinishDelegate finishCB)
		{
			ParameterizedThreadStart pts = new ParameterizedThreadStart(InstallThreadProc);
			Thread creatingThread = new Thread(pts);
			InstallPackageParam param = new InstallPackageParam();
			param.packagePath = packagePath;
			param.statusDisplay = statusWidget;
			param.finishCB = finishCB;
			creatingThread.Start(param);
		}
		
		/// <summary>
		/// The range starts as the zip entry count. For the XML entry it switches to mech count+1,
		/// then restores both range and value. With 5 entries and the XML third, the value 2 is
		/// saved and the mechs count up from 1. The range then goes back to 5 and the value to 2,
		/// which the step at the end of the loop makes 3.
		/// </summary>
		private static void InstallThreadProc(object param)
		{
			InstallPackageParam theParam = param as InstallPackageParam;
			string packagePath = theParam.packagePath;
			IStatusDisplay statusDisplay = theParam.statusDisplay;
			using(ZipFile zip = new ZipFile(packagePath))
			{
				using (MemoryStream mechStream = new MemoryStream())
				{
					statusDisplay.Range = zip.Entries.Count;
					statusDisplay.CurrentValue = 0;
					statusDisplay.Header = "Reading Mechs";
					foreach(ZipEntry entry in zip.Entries)
					{
						if (entry.FileName == "mechs/mechs.xml")
						{
							int rangeCache = statusDisplay.CurrentValue;
							statusDisplay.CurrentValue = 0;
							statusDisplay.CurrentStatus = "Reading Package File";
							entry.Extract(mechStream);
							mechStream.Seek(0, SeekOrigin.Begin);
							XmlSerializer deserializer = new XmlSerializer(typeof(List<Mech>));
							List<Mech> theMechs = (List<Mech>)deserializer.Deserialize(mechStream);
							statusDisplay.Range = theMechs.Count + 1; // add one for the finale of putting mechs into the library
							foreach (Mech theMech in theMechs)
							{
								statusDisplay.CurrentValue++;
								statusDisplay.CurrentStatus = "Saving Mech " + theMech.Name + " (" + theMech.Variant + ")";
								MechLibrary.MasterList.AddMech(theMech, new MechLibraryEntry(theMech));
							}
							statusDisplay.Range = zip.Entries.Count;
							statusDisplay.CurrentValue = rangeCache;
						}
						else
						{
							statusDisplay.CurrentStatus = "Unpacking Graphic: " + entry.Comment;
							
							string theComment = entry.Comment;
							string imagePath = GraphicLibrary.GraphicPath(GraphicLibrary.MechCategory);
							// Matches where Extract writes a root-level entry: the graphic folder
							// plus the entry's file name.
							string graphicPath = imagePath + System.IO.Path.DirectorySeparatorChar + entry.FileName;
							// Entries whose names resolve outside the graphic folder, such as ones
							// starting "../", are skipped silently and not imported.
							if (IsInsideFolder(imagePath, entry.FileName))
							{
								entry.Extract(imagePath, ExtractExistingFileAction.OverwriteSilently);
								GraphicLibrary.ImportGraphic(GraphicLibrary.MechCategory, theComment, graphicPath);
							}
						}
						statusDisplay.CurrentValue++;
					}
				}
			}
			statusDisplay.Finished();
			theParam.finishCB();
		}

		/// <summary>
		/// Resolves both paths to absolute form and compares prefixes, ignoring case. The added
		/// trailing separator keeps a sibling folder like "images2" from matching base "images". An
		/// empty base stands for the current directory.
		/// </summary>
		private static bool IsInsideFolder(string baseFolder, string fileName)
		{
			string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
			if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				basePath += Path.DirectorySeparatorChar;
			}
			string targetPath = Path.GetFullPath(Path.Combine(basePath, fileName));
			return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}

		public delegate void InstallFinishDelegate();
		
		
		/// <summary>
		/// Thread.Start passes a single object, so the arguments travel together in this holder.
		/// </summary>
		internal class MechPackCreateParam
		{
			internal IList<MechLibraryEntry> entries;
			internal string packagePath;
			internal IStatusDisplay statusWidget;
		}
		
		internal class InstallPackageParam
		{
			internal string packagePath;
			internal IStatusDisplay statusDisplay;
			internal InstallFinishDelegate finishCB;
		}
	}
}
