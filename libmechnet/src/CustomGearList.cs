/*
 * Keeps the ordered list of gear sources, which are the built-in set plus XML gear files in a
 * CustomGear folder under the data directory, and saves that list as one tab-separated line per
 * entry. Init must run before the list is read, and Gear.Init calls it before loading each
 * source's gear. CustomGearEntry writes and parses those lines and turns a file entry into its
 * full path in the same folder.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace libmech.net
{
    static public class CustomGearList
    {
        #region Data
       /// <summary>
       /// Set once Init finishes, so later Init calls keep the list already in memory and do not
       /// read the file again.
       /// </summary>
       public static bool initialized;
        #endregion
        #region Statics
        static public string CustomGearDir
        {
            get
            {
                return Prefs.DataDirectory + Path.DirectorySeparatorChar + "CustomGear";
            }
        }

        static string CustomGearFileName
        {
            get
            {
                return "CustomGearList.Dat";
            }
        }

        static string CustomGearPath
        {
            get
            {
                return CustomGearDir + Path.DirectorySeparatorChar + CustomGearFileName;

            }
        }

        #endregion

        /// <summary>
        /// The live source list. It holds one builtin entry by default and is replaced by the
        /// file's contents when the file loads.
        /// </summary>
        static List<CustomGearEntry> entries;

        static public void Init()
        {
            if (initialized)
                return;
            // This is the default when there is no list file or the file fails to read: a single
            // builtin entry, so the shipped gear is still loaded.
            entries = new List<CustomGearEntry>();
            entries.Add(new CustomGearEntry());

            System.IO.FileInfo fi = new FileInfo(CustomGearPath);
            if (fi.Exists)
            {
                try
                {
                    // Rows are collected in a separate list, and entries is replaced only after
                    // the whole file is read. A bad row, such as a File row with no tab, throws
                    // into the empty catch and leaves the default in place. A saved file with no
                    // BuiltIn row gives a list with no builtin source.
                    List<CustomGearEntry> theList = new List<CustomGearEntry>();
                    using (TextReader reader = new StreamReader(CustomGearPath))
                    {
                        String Row;
                        while ((Row = reader.ReadLine()) != null)
                            theList.Add(CustomGearEntry.ParseEntry(Row));
                        entries = theList;
                    }
                }
                catch (Exception)
                {
                }
            }
            initialized = true;
        }

        /// <summary>
        /// Copies a gear file into the custom gear folder and returns only its file name, which is
        /// what a File entry stores. A file already at the target path is not copied. File.Copy
        /// throws if a different file with that name is already there.
        /// </summary>
        static public string ImportFile(string filePath)
        {
            FileInfo fi = new FileInfo(filePath);
            if (!fi.Exists)
                throw new ArgumentException("Unknown Gear File");
            String targetPath = CustomGearDir + Path.DirectorySeparatorChar + fi.Name;
            if (targetPath == filePath)
                return fi.Name;

            System.IO.Directory.CreateDirectory(CustomGearDir);
            System.IO.File.Copy(filePath, targetPath);
            return fi.Name;
        }

        static public void Save()
        {
            System.IO.Directory.CreateDirectory(CustomGearDir);

            // Overwrites the list file with one ToString line per entry, in list order.
            using (TextWriter writer = new StreamWriter(CustomGearPath))
            {
                foreach (CustomGearEntry cge in entries)
                    writer.WriteLine(cge.ToString());
            }
        }

        /// <summary>
        /// The getter returns the live list, so changes made through it are written only by a later
        /// Save. Assigning a new list saves it at once.
        /// </summary>
        static public List<CustomGearEntry> CustomGearSources
        {
            get { return entries; }
            set { entries = value; Save(); }
        }

        static public IList<string> CustomGearFiles
        {
            get
            {
                List<string> sl = new List<string>();
                foreach (CustomGearEntry cge in entries)
                    if (cge.EntryType == CustomGearType.File)
                        sl.Add(cge.FileName);
                return sl;
            }
        }
    }

    /// <summary>
    /// This class has no Equals or GetHashCode override, so Gear's per-source dictionary matches
    /// entries by reference. Callers must pass the same instances that CustomGearSources holds.
    /// </summary>
    public class CustomGearEntry
    {
        /// <summary>
        /// These are the tokens in the list file. A builtin entry is the word alone, and a file
        /// entry is the word, a tab and the file name.
        /// </summary>
        static string builtinText { get { return "BuiltIn"; } }
        static string fileText { get { return "File"; } }
        public CustomGearEntry()
        {
            EntryType = CustomGearType.Builtin;
        }

        public CustomGearEntry(string fileName)
        {
            EntryType = CustomGearType.File;
            FileName = fileName;
        }

        public CustomGearType EntryType { get; set; }
        public string FileName { get; set; }

        public override string ToString()
        {
            if (EntryType == CustomGearType.Builtin)
                return builtinText;
            return fileText + "\t" + FileName;
        }

        /// <summary>
        /// Only the first field is checked against the builtin token, and any other row is treated
        /// as a file entry. Such a row needs a second tab-separated field, or indexing split[1]
        /// throws IndexOutOfRangeException.
        /// </summary>
        static public CustomGearEntry ParseEntry(string row)
        {
            string[] split = row.Split('\t');
            if (split[0] == builtinText)
                return new CustomGearEntry();
            return new CustomGearEntry(split[1]);
        }

        public string FullEntryPath 
        { 
            get 
            {
                // Builtin gear comes from a resource, not a file, so it has no path.
                if (EntryType == CustomGearType.Builtin)
                    return null;
                
                String retVal = CustomGearList.CustomGearDir + Path.DirectorySeparatorChar + FileName; 
                return retVal;
            }
        }
                
    } 
}
