/*
 * Drives the mech library window and its menus through their controls: adding, filtering, opening
 * and deleting a mech, packing mechs and a picture into a zip and installing it elsewhere, and
 * moving the data folder through preferences. Pump runs the message loop while pack steps
 * complete. Tests that switch folders restore the previous one in finally, because the master list
 * and data folder are shared state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using libmech.net;
using MechEditor;
using Tests.Library;
using Xunit;

namespace Tests.MechEditor;

[Collection("data")]
public class LibraryWindowTests
{
    /// <summary>
    /// Processes window messages until done is true or 30 seconds pass, then asserts once more so
    /// that a timeout fails the test.
    /// </summary>
    static void Pump(Func<bool> done)
    {
        var watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < 30000)
            Application.DoEvents();
        Assert.True(done());
    }

    /// <summary>
    /// Finds a menu item by its exact text, ampersand included, under the top-level item with the
    /// given text.
    /// </summary>
    static ToolStripMenuItem Menu(MechEditorForm form, string top, string item) =>
        form.menu.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == top).DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == item);

    [Fact]
    public void AddedMechIsFilteredOpenedAndDeleted()
    {
        using MechEditorForm form = MechEditorTests.Open();
        Mech mech = Mechs.Build();
        mech.Name = "Finder";
        mech.SourceBook = "Book Two";
        form.SetMech(mech, null);
        Menu(form, "&Library", "&Add Current Mech").PerformClick();

        using var browser = new MechLibraryForm(form);
        browser.Show();
        MechLibraryList list = browser.libraryList;
        int bv = mech.BattleValue();
        // The filters are never cleared, so each one narrows the list on top of the previous ones
        // and the mech must still be the single match; "find" and "tst" match by part and
        // regardless of case.
        foreach (var (box, text) in new[] { (list.nameText, "find"), (list.variantText, "tst"), (list.sourceText, "Two"),
                                             (list.tonsLowText, "50"), (list.tonsHighText, "50"), (list.bvLowText, bv.ToString()), (list.bvHighText, bv.ToString()) })
        {
            box.Text = text;
            Assert.Single(list.list.Items);
        }
        list.techCB.SelectedItem = TechBase.Clan;
        Assert.Empty(list.list.Items);
        list.techCB.SelectedItem = TechBase.IS;

        // A blank mech replaces the current one, so opening the row must bring back the library
        // copy with the same BV.
        form.SetMech(new Mech(), null);
        list.list.Items[0].Selected = true;
        browser.OpenSelected();
        Assert.Equal("Finder", form.TheMech.Name);
        Assert.Equal(bv, form.TheMech.BattleValue());

        browser.DeleteSelected();
        Assert.Empty(list.list.Items);
        Assert.DoesNotContain(MechLibrary.MasterList.TheMechs, e => e.Name == "Finder");
    }

    [Fact]
    public void PackMovesMechsAndPictureToAnotherDataFolder()
    {
        string picture = Path.Combine(DataFolder.NewFolder(), "finder.png");
        LibraryTests.Resource1Picture(picture);
        GraphicLibrary.ImportGraphic(GraphicLibrary.MechCategory, "Finder Pic", picture);
        Mech pictured = Mechs.Build();
        pictured.Name = "Pictured";
        pictured.Graphic = "Finder Pic";
        Mech plain = new Mech { Name = "Plain One" };
        MechLibrary.MasterList.AddMech(pictured, new MechLibraryEntry(pictured));
        MechLibrary.MasterList.AddMech(plain, new MechLibraryEntry(plain));

        using MechEditorForm form = MechEditorTests.Open();
        using var browser = new MechLibraryForm(form);
        browser.Show();
        foreach (ListViewItem item in browser.libraryList.list.Items)
            item.Selected = item.Text == "Pictured" || item.Text == "Plain One";
        string pack = Path.Combine(DataFolder.NewFolder(), "pack.zip");
        StatusForm status = browser.CreatePack(pack);
        // The test treats the status form's disposal as the end of packing before it reads the
        // zip.
        Pump(() => status.IsDisposed);

        string previous = Prefs.DataDirectory;
        // Installs into a new empty folder, so everything found afterwards came from the pack.
        DataFolder.Use(DataFolder.NewFolder());
        try
        {
            bool done = false;
            form.InstallPack(pack, () => done = true);
            Pump(() => done);
            Assert.Equal(new[] { "Pictured", "Plain One" }, MechLibrary.MasterList.TheMechs.Select(e => e.Name).OrderBy(n => n));
            Assert.Contains("Finder Pic", GraphicLibrary.Graphics(GraphicLibrary.MechCategory));
            Assert.Contains("Finder Pic", Ui.Find<ComboBox>(form.editor, "graphicPD").Items.Cast<string>());
        }
        finally
        {
            // Restores the folder for the other tests that share it.
            DataFolder.Use(previous);
        }
    }

    [Fact]
    public void PreferencesPointTheLibraryAtTheNewFolder()
    {
        using MechEditorForm form = MechEditorTests.Open();
        string previous = Prefs.DataDirectory;
        string folder = DataFolder.NewFolder();
        try
        {
            Ui.WithDialog<PrefsDlg>(() => Menu(form, "&Tools", "&Preferences...").PerformClick(), dlg =>
            {
                Ui.Find<TextBox>(dlg, "dataDirectoryText").Text = folder;
                Ui.Find<Button>(dlg, "okButton").PerformClick();
            });
            // OK in the dialog must update Prefs and leave the library empty for the new folder;
            // Rescan must find nothing there either.
            Assert.Equal(folder, Prefs.DataDirectory);
            Assert.Empty(MechLibrary.MasterList.TheMechs);
            using var browser = new MechLibraryForm(form);
            browser.Show();
            Ui.All<Button>(browser).Single(b => b.Text == "Rescan").PerformClick();
            Assert.Empty(browser.libraryList.list.Items);
            Mech mech = new Mech { Name = "Moved" };
            MechLibrary.MasterList.AddMech(mech, new MechLibraryEntry(mech));
            // Adding a mech writes the library file into the new folder.
            Assert.True(File.Exists(Path.Combine(folder, "mechlibrary.xml")));
        }
        finally
        {
            DataFolder.Use(previous);
        }
    }
}
