/*
 * Drives the gear editor dialog and the gear list control through their own buttons, text boxes
 * and combo boxes. It then checks the results in the dialog's fields, in the gear files it writes
 * or imports, and in the custom gear list on disk. Every test is in the data collection, so they
 * share one DataFolder fixture, which points the data folder at a fresh temporary folder, and they
 * run one at a time. Tests that leave edits unsaved clear the dialog's modified set before the
 * dialog is disposed.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Linq;
using System.Windows.Forms;
using GearEditor;
using libmech.net;
using Xunit;

namespace Tests.GearEditor;

[Collection("data")]
public class GearEditorTests
{
    /// <summary>
    /// Shows the dialog so its controls are created and its events fire as they would for a user;
    /// callers dispose it with using.
    /// </summary>
    static GearEditorDialog Open()
    {
        var dialog = new GearEditorDialog();
        dialog.Show();
        return dialog;
    }

    [Fact]
    public void EditsAndSavesAGearFile()
    {
        using GearEditorDialog dialog = Open();
        dialog.NewGearFile("mine.xml");
        dialog.newWeaponButton.PerformClick();
        Ui.Find<TextBox>(dialog.commonGear, "nameText").Text = "Rail Gun";
        Ui.Find<TextBox>(dialog.commonGear, "bvText").Text = "250";
        Ui.Find<ComboBox>(dialog.commonGear, "techLevelCB").SelectedItem = TechBase.Clan;
        Control weight = Ui.Find<GroupBox>(dialog.commonGear, "weightGroup");
        Ui.Find<RadioButton>(weight, "variableRadio").Checked = true;
        // Only the 75-ton entry of the variable weight table is filled in, which the read-back
        // below relies on: Weight(75) is 7.5 while Weight(50) stays 0.
        Ui.WithDialog<VariableEdit<decimal>>(() => Ui.Find<Button>(weight, "editButton").PerformClick(), edit =>
        {
            Ui.Find<TextBox>(edit, "T75").Text = "7.5";
            edit.okButton.PerformClick();
        });
        dialog.applyButton.PerformClick();
        dialog.newEquipmentButton.PerformClick();
        Ui.Find<TextBox>(dialog.commonGear, "nameText").Text = "Sensor Pod";
        dialog.applyButton.PerformClick();
        dialog.saveButton.PerformClick();
        Assert.Empty(dialog.modified);

        // Reads the file back through a fresh entry, apart from the dialog, so the checks see what
        // reached disk.
        var entry = new CustomGearEntry("mine.xml");
        Gear.ImportList(entry);
        var saved = Gear.FilteredGear(GearType.All, WeaponCategory.All, null, null, entry);
        Assert.Equal(new[] { "Rail Gun", "Sensor Pod" }, saved.Select(g => g.Name));
        Assert.Equal(250, saved[0].BV);
        Assert.Equal(TechBase.Clan, saved[0].Tech);
        Assert.Equal(7.5m, saved[0].Weight(75));
        Assert.Equal(0m, saved[0].Weight(50));
        Assert.IsType<EquipmentData>(saved[1]);
    }

    [Fact]
    public void ImportedFileBecomesASource()
    {
        // The file sits in its own temporary folder, outside the custom gear folder, and holds one
        // default weapon and one default equipment item.
        string path = Path.Combine(DataFolder.NewFolder(), "shared.xml");
        using (var writer = new StreamWriter(path))
            new XmlSerializer(typeof(List<GearData>)).Serialize(writer, new List<GearData> { new WeaponData(), new EquipmentData() });
        using GearEditorDialog dialog = Open();
        dialog.ImportGearFile(path);
        Assert.Equal("shared.xml", ((CustomGearEntry)dialog.sourceCB.SelectedItem).FileName);
        Assert.Equal(2, dialog.gearList.list.Items.Count);
        // Importing records the file in CustomGearList.Dat as a tab-separated File line.
        Assert.Contains("File\tshared.xml", File.ReadAllLines(Path.Combine(CustomGearList.CustomGearDir, "CustomGearList.Dat")));

        int sources = dialog.sourceCB.Items.Count;
        // Importing the same file again and importing a path that does not exist each report in
        // the message label, add no source and leave the dialog open.
        dialog.ImportGearFile(path);
        Assert.Contains("already exists", dialog.messageLabel.Text);
        dialog.ImportGearFile(path + ".gone");
        Assert.Equal("Unknown Gear File", dialog.messageLabel.Text);
        Assert.Equal(sources, dialog.sourceCB.Items.Count);
        Assert.True(dialog.Visible);
    }

    [Fact]
    public void ClosingAsksWhileAnotherSourceIsUnsaved()
    {
        using GearEditorDialog dialog = Open();
        dialog.NewGearFile("edited.xml");
        dialog.newWeaponButton.PerformClick();
        dialog.NewGearFile("other.xml");
        dialog.saveButton.PerformClick();
        // edited.xml still holds an unsaved new weapon while other.xml is the current, saved
        // source, so closing prompts; answering No keeps the dialog shown.
        Ui.WithDialog<Form>(dialog.Close, box => box.DialogResult = DialogResult.No);
        Assert.True(dialog.Visible);
        dialog.modified.Clear();
    }

    [Fact]
    public void BadNumbersAreReportedAndNothingCloses()
    {
        using GearEditorDialog dialog = Open();
        dialog.NewGearFile("bad.xml");
        dialog.newWeaponButton.PerformClick();
        Ui.Find<TextBox>(dialog.commonGear, "bvText").Text = "many";
        // Applying with a non-numeric BV reports an error and leaves the stored BV at its earlier
        // value of 0.
        dialog.applyButton.PerformClick();
        Assert.NotEqual("", dialog.messageLabel.Text);
        Assert.True(dialog.Visible);
        Assert.Equal(0, dialog.gearList.SelectedGear.BV);

        var lookup = new GearLookup<int>();
        using var edit = new VariableEdit<int>(lookup);
        edit.Show();
        Ui.Find<TextBox>(edit, "T25").Text = "two";
        Ui.Find<TextBox>(edit, "T30").Text = "3";
        // One bad entry rejects the whole table: the valid 3 at 30 tons is not stored either, and
        // the dialog result stays None, so the editor does not close.
        edit.okButton.PerformClick();
        Assert.NotEqual("", edit.errorLabel.Text);
        Assert.Equal(DialogResult.None, edit.DialogResult);
        Assert.Equal(0, lookup[30]);
        dialog.modified.Clear();
    }

    [Fact]
    public void BuiltInCatalogueIsReadOnly()
    {
        using GearEditorDialog dialog = Open();
        // Source 0 is the built-in catalogue; selecting it disables the common gear panel and the
        // new, remove, save and apply buttons.
        dialog.sourceCB.SelectedIndex = 0;
        Assert.True(dialog.gearList.list.Items.Count > 30);
        Assert.False(dialog.commonGear.Enabled);
        Assert.False(dialog.newWeaponButton.Enabled || dialog.removeButton.Enabled || dialog.saveButton.Enabled || dialog.applyButton.Enabled);
    }

    [Fact]
    public void GearListFiltersByTypeCategoryTechAndName()
    {
        using var form = new Form();
        var list = new GearList();
        form.Controls.Add(list);
        list.Init();
        list.typeCB.SelectedItem = GearType.Weapon;
        list.categoryCB.SelectedItem = WeaponCategory.Missile;
        list.SelectTechBase(TechBase.Clan);
        // The name filter ignores case, so lowercase lrm matches LRM 10 and LRM 20; the Clan tech
        // choice stays in force for the equipment check below.
        list.nameText.Text = "lrm";
        var names = list.list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        Assert.Equal(new[] { "LRM 10", "LRM 20" }, names);
        Assert.Equal("2.5", list.list.Items[0].SubItems[3].Text);

        // The list is given an empty mech before the equipment check; the Double Heat Sink row's
        // column 4 should then read 2.
        list.TheMech = new Mech();
        list.typeCB.SelectedItem = GearType.Equipment;
        list.nameText.Text = "";
        ListViewItem sinks = list.list.Items.Cast<ListViewItem>().Single(i => i.Text == "Double Heat Sink");
        Assert.Equal("2", sinks.SubItems[4].Text);
    }
}
