/*
 * Keeps the catalogue of saved mechs. It consists of an XML index file of library entries in the
 * data directory, plus one serialized mech file per entry under Mechs/name/variant. The index is
 * loaded and sorted on construction, and the list's ListChanged event calls Save, so every change
 * the list reports rewrites the index. Filtered copies can be handed out; deleting the selected
 * entry from one also removes it from the master list. A lazily created shared instance reads from
 * the preferences data directory.
 */
using System.Xml.Serialization;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace libmech.net;

public class MechLibrary
{
    public MechLibrary(string dataDirectory, string libraryFileName)
    {
        Init(dataDirectory, libraryFileName);
    }

    private void Init(string dataDirectory, string libraryFileName)
    {
        this.dataDirectory = dataDirectory;
        this.libraryFileName = libraryFileName;
        // If the index file is missing, the library starts empty, and the file is not created
        // until the first Save.
        var fileInfo = new FileInfo(LibraryPath);
        if (fileInfo.Exists)
        {
            var xmlSerializer = new XmlSerializer(typeof(SortableBindingList<MechLibraryEntry>));
            using var fileStream = new FileStream(LibraryPath, FileMode.Open, FileAccess.Read);
            theMechs = (SortableBindingList<MechLibraryEntry>)xmlSerializer.Deserialize(fileStream);
            // The sort runs before the ListChanged handler is attached, so it does not trigger a
            // save.
            theMechs.Sort(new BaseMechEntrySorter());
        }
        else
        {
            theMechs = new SortableBindingList<MechLibraryEntry>();
        }

        theMechs.AllowRemove = true;
        theMechs.ListChanged += theMechs_ListChanged;
    }

    private void theMechs_ListChanged(object sender, ListChangedEventArgs e)
    {
        Save();
    }

    public void AddMech(Mech theMech, MechLibraryEntry mle)
    {
        // Stores the path relative to the Mechs folder, as name then variant.
        mle.FileName = TruncatedMechFileName(mle);
        var path = MechFileName(mle);
        // An entry with the same name and variant is replaced. The Remove and the Add each raise
        // ListChanged and save the index before the mech file itself is written.
        var existing = FindMech(mle.Name, mle.Variant);
        if (existing != null)
        {
            theMechs.Remove(existing);
        }

        theMechs.Add(mle);
        var xmlSerializer = new XmlSerializer(typeof(Mech));
        using TextWriter textWriter = new StreamWriter(path);
        xmlSerializer.Serialize(textWriter, theMech);
        Save();
    }

    private string LibraryPath => dataDirectory + Path.DirectorySeparatorChar + libraryFileName;

    public string MechPath => dataDirectory + Path.DirectorySeparatorChar + "Mechs";

    /// <summary>
    /// Creates the Mechs folder and the name subfolder as a side effect, even on lookups. The
    /// variant is used as the file name, with no extension.
    /// </summary>
    private string MechFileName(MechLibraryEntry mle)
    {
        Directory.CreateDirectory(MechPath);
        var nameFolder = MechPath + Path.DirectorySeparatorChar + mle.Name;
        Directory.CreateDirectory(nameFolder);
        return nameFolder + Path.DirectorySeparatorChar + mle.Variant;
    }

    private string TruncatedMechFileName(MechLibraryEntry mle)
    {
        return mle.Name + Path.DirectorySeparatorChar + mle.Variant;
    }

    /// <summary>
    /// Overwrites the whole index file each time, creating the data directory first if needed.
    /// </summary>
    public void Save()
    {
        Directory.CreateDirectory(dataDirectory);
        using TextWriter textWriter = new StreamWriter(LibraryPath);
        var xmlSerializer = new XmlSerializer(typeof(SortableBindingList<MechLibraryEntry>));
        xmlSerializer.Serialize(textWriter, theMechs);
    }

    public SortableBindingList<MechLibraryEntry> TheMechs => theMechs;

    /// <summary>
    /// Returns the mech for the first entry that matches both name and variant exactly and
    /// case-sensitively, or null when none matches.
    /// </summary>
    public Mech GetMech(string name, string variant)
    {
        foreach (var mechLibraryEntry in theMechs)
        {
            if (mechLibraryEntry.Name == name && mechLibraryEntry.Variant == variant)
            {
                var mechFileName = MechFileName(mechLibraryEntry);
                return Mech.LoadFile(mechFileName);
            }
        }

        return null;
    }

    public Mech GetMech(MechLibraryEntry mle)
    {
        var mechFileName = MechFileName(mle);
        return Mech.LoadFile(mechFileName);
    }

    public void DeleteMech(MechLibraryEntry mle)
    {
        theMechs.Remove(mle);
    }

    public bool MechExists(MechLibraryEntry mle)
    {
        return FindMech(mle.Name, mle.Variant) != null;
    }

    private MechLibraryEntry FindMech(string name, string variant)
    {
        foreach (var mechLibraryEntry in theMechs)
        {
            if (mechLibraryEntry.Name == name && mechLibraryEntry.Variant == variant)
            {
                return mechLibraryEntry;
            }
        }

        return null;
    }

    /// <summary>
    /// A null string, or -1 for either bound of a range, turns that criterion off; ranges include
    /// both bounds. Name and variant match as case-insensitive substrings. The source book uses
    /// case-sensitive Contains, and entries with no source book always pass. A null tech accepts
    /// every tech base.
    /// </summary>
    public SortableBindingList<MechLibraryEntry> FilterMechs(string name, string variant, string sourceBook, int tonsLow, int tonsHigh, TechBase tech, int bvLow, int bvHigh)
    {
        var filtered = new SortableBindingList<MechLibraryEntry>();
        foreach (var mechLibraryEntry in theMechs)
        {
            if (name == null || StringHelper.ContainsInsensitive(mechLibraryEntry.Name, name))
            {
                if (variant == null || StringHelper.ContainsInsensitive(mechLibraryEntry.Variant, variant))
                {
                    if (sourceBook == null || mechLibraryEntry.SourceBook == null || mechLibraryEntry.SourceBook.Contains(sourceBook))
                    {
                        if (tonsLow == -1 || tonsHigh == -1 || (mechLibraryEntry.Tonnage >= tonsLow && mechLibraryEntry.Tonnage <= tonsHigh))
                        {
                            if (tech == null || mechLibraryEntry.Tech == tech)
                            {
                                if (bvLow == -1 || bvHigh == -1 || (mechLibraryEntry.BV >= bvLow && mechLibraryEntry.BV <= bvHigh))
                                {
                                    filtered.Add(mechLibraryEntry);
                                }
                            }
                        }
                    }
                }
            }
        }

        // The filtered list is separate from the master list, so changes to it are not saved. Only
        // deletions are forwarded, through the handler below.
        filtered.ListChanged += filtered_ListChanged;
        return filtered;
    }

    private void filtered_ListChanged(object sender, ListChangedEventArgs e)
    {
        // The event gives only an index, so the removed entry is taken from SelectedMech, which
        // must be set before the deletion. It is cleared afterwards either way.
        if (e.ListChangedType == ListChangedType.ItemDeleted)
        {
            if (SelectedMech != null && theMechs.Contains(SelectedMech))
            {
                theMechs.Remove(SelectedMech);
            }

            SelectedMech = null;
        }
    }

    public MechLibraryEntry SelectedMech { get; set; }

    /// <summary>
    /// Rebuilds the index by loading every file in each subfolder of Mechs. The list calls Save for
    /// each change it reports. GetDirectories throws if the Mechs folder does not exist.
    /// </summary>
    public void Refresh()
    {
        theMechs.Clear();
        var directoryInfo = new DirectoryInfo(MechPath);
        DirectoryInfo[] directories = directoryInfo.GetDirectories();
        for (var i = 0; i < directories.Length; i++)
        {
            foreach (var fileInfo in directories[i].GetFiles())
            {
                var mech = Mech.LoadFile(fileInfo.FullName);
                var item = new MechLibraryEntry(mech);
                theMechs.Add(item);
            }
        }

        theMechs.ResetBindings();
    }

    /// <summary>
    /// Created on first access and shared afterwards.
    /// </summary>
    public static MechLibrary MasterList
    {
        get
        {
            if (masterList == null)
            {
                masterList = new MechLibrary(Prefs.DataDirectory, "mechlibrary.xml");
            }

            return masterList;
        }
    }

    /// <summary>
    /// Replaces the shared instance with a fresh one that rereads the index; the previous instance
    /// is left as it was.
    /// </summary>
    public static void Reset()
    {
        masterList = new MechLibrary(Prefs.DataDirectory, "mechlibrary.xml");
    }

    private SortableBindingList<MechLibraryEntry> theMechs;

    private string dataDirectory;

    private string libraryFileName;

    private static MechLibrary masterList;
}
