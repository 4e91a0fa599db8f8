using System;
using System.IO;
using libmech.net;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests;

/// <summary>
/// Points the programs' data folder at a fresh temporary folder for the test run and puts the
/// previous setting back afterwards.
/// </summary>
public sealed class DataFolder : IDisposable
{
    readonly string previous = Prefs.DataDirectory;

    public DataFolder()
    {
        Use(NewFolder());
    }

    public static string NewFolder()
    {
        string path = Path.Combine(Path.GetTempPath(), "mechtests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(path);
        return path;
    }

    /// <summary>
    /// Sets the data folder and sets the library up again for it, as Preferences does.
    /// </summary>
    public static void Use(string path)
    {
        Prefs.DataDirectory = path;
        CustomGearList.initialized = false;
        LibmechHelper.Init();
        MechLibrary.Reset();
    }

    public void Dispose()
    {
        if (previous != null)
        {
            Prefs.DataDirectory = previous;
            return;
        }
        using RegistryKey key = Registry.CurrentUser.CreateSubKey(Prefs.KeyPrefix);
        key.DeleteValue("DataDirectory", false);
    }
}

[CollectionDefinition("data")]
public class DataCollection : ICollectionFixture<DataFolder>
{
}
