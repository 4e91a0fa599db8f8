/*
 * Drives the mech editor form and its dialogs: editing a new mech and dragging gear onto crit
 * lists, saving and reopening a file, drawing record sheets, showing the weight, cost and BV
 * audits, sorting list columns and picking a location. Controls are found by name through the Ui
 * helpers. Each test checks both the mech object and the text the form shows.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GearEditor;
using libmech.net;
using MechEditor;
using Tests.Library;
using Xunit;

namespace Tests.MechEditor;

[Collection("data")]
public class MechEditorTests
{
    /// <summary>
    /// Shows the form and processes pending messages once before the test uses it.
    /// </summary>
    internal static MechEditorForm Open()
    {
        var form = new MechEditorForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Crit lists are named by location plus "Criticals", for example "LeftTorsoCriticals".
    /// </summary>
    static ListView Crits(Control editor, string location) => Ui.Find<ListView>(editor, location + "Criticals");

    [Fact]
    public void NewMechIsEditedAndGearDroppedFromTheList()
    {
        using MechEditorForm form = Open();
        Control editor = form.editor;
        Ui.Find<NumericUpDown>(editor, "mechTonnage").Value = 50;
        Ui.Find<NumericUpDown>(editor, "engineRatingUD").Value = 200;
        // At 50 tons, rating 200 leaves 31.5 tons, and the speed box reads 4/6.
        Assert.Equal("31.5", Ui.Find<Label>(editor, "remainingWeightLabel").Text);
        Assert.Equal("4/6", Ui.Find<TextBox>(editor, "engineSpeedText").Text);
        Ui.Find<NumericUpDown>(editor, "mechArmorTons").Value = 8;
        Ui.Find<Button>(editor, "AllocateArmorButton").PerformClick();
        Mech mech = form.TheMech;
        Assert.Equal(50, mech.Tonnage);
        Assert.Equal(200, mech.Engine.Rating);
        // 8 tons of armor allocate 128 points, 16 per ton, and the remaining weight falls by those
        // 8 tons to 23.5.
        Assert.Equal(128, mech.Armor.PointsSpent);
        Assert.Equal("23.5", Ui.Find<Label>(editor, "remainingWeightLabel").Text);
        Assert.EndsWith("*", form.Text);

        Ui.Drop(Crits(editor, "LeftTorso"), new DragInfo(Gear.FindGear("LRM 10", TechBase.IS)));
        // Dropping the LRM 10 adds 5 tons: the total becomes 31.5 and 18.5 tons are left.
        Assert.Equal(31.5m, mech.Audit.TotalTonnage);
        Assert.Equal("18.5", Ui.Find<Label>(editor, "remainingWeightLabel").Text);
        Assert.Contains(Crits(editor, "LeftTorso").Items.Cast<ListViewItem>(), i => i.Text == "LRM 10");
        Assert.Equal(mech.BattleValue().ToString(), Ui.Find<Label>(editor, "bvLabel").Text);

        MechCrit crit = mech.LocationData[Location.LeftTorso].Crits.First(c => c.TheGear is WeaponGear);
        // Dragging one crit of the weapon from the left torso to the right arm moves the whole
        // weapon there.
        Ui.Drop(Crits(editor, "RightArm"), new DragInfo(Location.LeftTorso, crit));
        Assert.Equal(Location.RightArm, Mechs.Weapon(mech, "LRM 10").GetLocation);
        Assert.Contains(Crits(editor, "RightArm").Items.Cast<ListViewItem>(), i => i.Text == "LRM 10");

        // Leaves the mech unmodified before the using statement disposes the form.
        form.TheMech.Modified = false;
    }

    [Fact]
    public void SavedMechOpensTheSame()
    {
        using MechEditorForm form = Open();
        form.SetMech(Mechs.Build(), null);
        string path = Path.Combine(DataFolder.NewFolder(), "test.mech");
        // Saving clears Modified; reopening must restore the variant, the BV, a title without the
        // asterisk and the LRM's single ammo entry.
        form.Save(path);
        Assert.False(form.TheMech.Modified);
        int bv = form.TheMech.BattleValue();

        form.SetMech(new Mech(), null);
        form.OpenFile(path);
        Assert.Equal("TST-1", form.TheMech.Variant);
        Assert.Equal(bv, form.TheMech.BattleValue());
        Assert.False(form.TheMech.Modified);
        Assert.DoesNotContain("*", form.Text);
        Assert.Single(Mechs.Weapon(form.TheMech, "LRM 10").Ammo);
    }

    [Fact]
    public void RecordSheetDrawsBipedAndQuad()
    {
        foreach (bool quad in new[] { false, true })
        {
            Mech mech = Mechs.Build();
            mech.Quad = quad;
            using var bitmap = new Bitmap(850, 1100);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                new MechSheet(mech).DrawSheet(g);
            }
            // More than 1000 dark pixels on the white bitmap shows that the sheet drew for both
            // the biped and the quad layout.
            Assert.True(Ui.DarkPixels(bitmap) > 1000);
        }
    }

    [Fact]
    public void AuditDialogsListTheMechsRows()
    {
        Mech mech = Mechs.Build();
        using var weight = new AuditDisplay(mech.Audit);
        weight.Show();
        Assert.Equal(mech.Audit.Rows.Count, weight.list.Items.Count);
        // For Mechs.Build, the weight audit totals 37.0 tons in 43 crits.
        Assert.Equal("Total: 37.0 tons, 43 crits", weight.totalLabel.Text);

        using var cost = new CostAuditDisplay(mech);
        Assert.Equal(mech.Cost.Rows.Count, cost.list.Items.Count);
        Assert.Equal("Total: " + mech.Cost.TotalCost + " C-Bills", cost.totalLabel.Text);

        // BattleValue() runs before mech.BV is read; its return value is not kept here.
        mech.BattleValue();
        using var bv = new BVSummaryDisplay(mech.BV);
        bv.Show();
        Assert.StartsWith("Armor", bv.list.Items[0].Text);
        Assert.Equal("Offensive Total", bv.list.Items[bv.list.Items.Count - 1].Text);
        Assert.Contains(bv.list.Items.Cast<ListViewItem>(), i => i.Text == "Weapon: LRM 10");
        Assert.Equal("Battle Value: " + mech.BattleValue(), bv.totalLabel.Text);
    }

    [Fact]
    public void ListSortsMixedTagsAndNumericText()
    {
        using var list = new ListView { View = View.Details };
        ListViewItemSorter.Attach(list, true);
        var sorter = (ListViewItemSorter)list.ListViewItemSorter;
        sorter.SortColumn = 1;
        static ListViewItem Row(object value)
        {
            var item = new ListViewItem("Item");
            item.AddSubItem(value);
            return item;
        }
        // "10" sorts after "9", so numeric text is compared as numbers rather than as strings.
        Assert.True(sorter.Compare(Row("10"), Row("9")) > 0);
        // A null cell compared with a number must give the opposite sign when the operands swap.
        Assert.Equal(-sorter.Compare(Row(5), Row(null)), sorter.Compare(Row(null), Row(5)));
    }

    [Fact]
    public void SelectLocationDialogReturnsTheChoice()
    {
        using var dialog = new SelectLocationDialog();
        // The SelectedLocation property and the combo box follow each other in both directions.
        dialog.SelectedLocation = Location.LeftArm;
        Assert.Equal(Location.LeftArm, dialog.locationCB.SelectedItem);
        dialog.locationCB.SelectedItem = Location.RightLeg;
        Assert.Equal(Location.RightLeg, dialog.SelectedLocation);
    }
}
