/*
 * Drives the scenario editor: adding library mechs and generic units to a side's force list,
 * dropping whole forces read from a units file, saving and reopening a scenario, printing it and
 * drawing the force overview. Each side's ListView holds a row per unit plus rows such as Total,
 * and the tests read their cells by column index. Protected and private members are reached by
 * reflection to simulate a right-click and to print without a printer.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using libmech.net;
using ScenarioEditor;
using Tests.Library;
using Xunit;

namespace Tests.ScenarioEditor;

[Collection("data")]
public class ScenarioEditorTests
{
    static ScenarioForm Open()
    {
        var form = new ScenarioForm();
        form.Show();
        return form;
    }

    static ListView Rows(ScenarioSide side) => Ui.Find<ListView>(side.forceControl, "listView1");

    /// <summary>
    /// Returns the cell texts of the row whose first cell is name; the Total row is found the same
    /// way.
    /// </summary>
    static string[] Row(ScenarioSide side, string name) =>
        Rows(side).Items.Cast<ListViewItem>().Single(i => i.Text == name).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();

    /// <summary>
    /// Opens the generic unit dialog from the side's toolbar and fills it in, always with gunnery 3
    /// and piloting 4.
    /// </summary>
    static void AddGenericUnit(ScenarioSide side, string name, int bv, C3Types c3, bool tag)
    {
        var button = Ui.Find<ToolStrip>(side.forceControl, "toolStrip1").Items["addGenericUnitButton"];
        Ui.WithDialog<EditGenericUnitForm>(() => button.PerformClick(), dialog =>
        {
            dialog.nameText.Text = name;
            dialog.baseBVUD.Value = bv;
            dialog.gunneryUD.Value = 3;
            dialog.pilotingUD.Value = 4;
            dialog.c3CB.SelectedItem = c3;
            dialog.tagCheck.Checked = tag;
            dialog.okButton.PerformClick();
        });
    }

    [Fact]
    public void SidesListUnitsWithTheirValuesAndTotals()
    {
        Mech mech = Mechs.Build();
        var entry = new MechLibraryEntry(mech);
        MechLibrary.MasterList.AddMech(mech, entry);
        using ScenarioForm form = Open();
        ScenarioSide side = form.sides[0];
        Ui.Drop(Rows(side), entry);
        AddGenericUnit(side, "Tank", 1000, C3Types.NoC3, false);
        int bv = mech.BattleValue();

        // The mech's 4/5 crew leaves its BV unchanged, while the 3/4 Tank's 1000 becomes 1320;
        // column 8 holds the adjusted value.
        Assert.Equal(new[] { "Test TST-1", "50", bv.ToString(), "", "4/5", bv.ToString(), "", "", bv.ToString() }, Row(side, "Test TST-1"));
        Assert.Equal(new[] { "Tank", "0", "1000", "", "3/4", "1320", "", "", "1320" }, Row(side, "Tank"));
        Assert.Equal((bv + 1320).ToString(), Row(side, "Total")[8]);
        side.multiplierUD.Value = 1.5m;
        // The side multiplier scales the summed total, and the label truncates to an int: with 1.5
        // the value is (bv + 1320) × 1.5, rounded down.
        Assert.Equal("Total Value: " + (int)((bv + 1320) * 1.5f), side.totalLabel.Text);
        Assert.True(form.modified);

        ListView rows = Rows(side);
        // A right-click inside the second row, the Tank, is raised through the protected
        // OnMouseClick before the private remove item is clicked; afterwards only the mech's BV is
        // left in the totals.
        var click = new MouseEventArgs(MouseButtons.Right, 1, rows.Items[1].Bounds.X + 5, rows.Items[1].Bounds.Y + 3, 0);
        typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rows, new object[] { click });
        var remove = (ToolStripMenuItem)typeof(ScenarioListForceControl).GetField("removeToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(side.forceControl);
        remove.PerformClick();
        Assert.Equal(bv.ToString(), Row(side, "Total")[8]);
        Assert.Equal("Total Value: " + (int)(bv * 1.5f), side.totalLabel.Text);
        form.modified = false;
    }

    [Fact]
    public void DroppedForcesAddAllUnitsAndC3AndTagCount()
    {
        var top = new TopForce { Name = "Company" };
        Mech tagMech = Mechs.Build();
        tagMech.TheGear.AddGear(Gear.FindGear("TAG", TechBase.IS), Location.CenterTorso);
        top.AddUnit(new MechPilot { TheMech = tagMech, ThePilot = new Pilot { Name = "Spotter" } });
        var lance = new Force { Name = "Lance" };
        lance.AddUnit(new MechPilot { TheMech = new Mech { Name = "Second" } });
        top.SubForces.Add(lance);
        string path = Path.Combine(DataFolder.NewFolder(), "company.units");
        // The force is serialized to XML at a fresh path for OpenUnitsFile to read.
        using (var writer = new StreamWriter(path))
            new System.Xml.Serialization.XmlSerializer(typeof(TopForce)).Serialize(writer, top);

        using ScenarioForm form = Open();
        form.OpenUnitsFile(path);
        // The root node lists the sub-force before the mech unit, whose text adds the pilot name
        // in parentheses.
        Assert.Equal(new[] { "Lance", "Test TST-1(Spotter)" }, form.unitsTree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        ScenarioSide side = form.sides[1];
        // Dropping the root node's tagged force adds its own unit and the lance's unit, two mechs
        // in all.
        Ui.Drop(Rows(side), form.unitsTree.Nodes[0].Tag);
        Assert.Equal(2, side.forceControl.MechCount);
        Assert.Equal("11", Row(side, "Tag Missiles")[8]);

        AddGenericUnit(side, "Master", 1000, C3Types.C3Master, false);
        AddGenericUnit(side, "Slave", 1000, C3Types.C3Slave, false);
        Assert.Equal(new[] { "Y", "132" }, Row(side, "Master").Skip(6).Take(2));
        Assert.Equal("264", Row(side, "Total")[7]);
        Assert.Equal(side.forceControl.TheForce.TotalBV.ToString(), Row(side, "Total")[8]);
        form.modified = false;
    }

    [Fact]
    public void SavedScenarioOpensTheSameAndPrints()
    {
        using ScenarioForm form = Open();
        // Side 0 gets a built mech with a gunnery-2 pilot; side 1 gets a C3I generic unit, a force
        // name and a 0.75 multiplier, so the reload covers each of these fields.
        form.sides[0].forceControl.TheForce.AddUnit(new MechPilot { TheMech = Mechs.Build(), ThePilot = new Pilot { Name = "Ace", Gunnery = 2 } });
        form.sides[1].forceControl.TheForce.AddUnit(new GenericUnit { Name = "Tank", BaseBV = 500, HasC3 = C3Types.C3I });
        form.sides[1].forceControl.TheForce.Name = "Defenders";
        form.sides[1].Multiplier = 0.75f;
        string path = Path.Combine(DataFolder.NewFolder(), "battle.scenario");
        form.Save(path);
        int total = form.sides[0].forceControl.TotalBV;

        form.SetScenario(new Scenario(), null);
        form.OpenFile(path);
        Assert.Equal(total, form.sides[0].forceControl.TotalBV);
        Assert.Equal("Ace", ((MechPilot)form.sides[0].forceControl.TheForce.Units[0]).ThePilot.Name);
        Assert.Equal("Defenders", form.sides[1].forceControl.TheForce.Name);
        Assert.Equal(C3Types.C3I, form.sides[1].forceControl.TheForce.Units[0].HasC3);
        Assert.Equal(0.75f, form.sides[1].Multiplier);

        PrintDocument document = form.CreatePrintDocument();
        // OnBeginPrint and OnPrintPage are protected, so they are invoked by reflection to print
        // into bitmaps without a printer.
        MethodInfo begin = typeof(PrintDocument).GetMethod("OnBeginPrint", BindingFlags.NonPublic | BindingFlags.Instance);
        MethodInfo printPage = typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance);
        begin.Invoke(document, new object[] { new PrintEventArgs() });
        int pages = 0;
        PrintPageEventArgs page;
        // Each page is drawn into a fresh 1100 by 1100 bitmap with a 50-pixel margin and must show
        // ink. The loop runs until HasMorePages is false, and this scenario must fill exactly 2
        // pages.
        do
        {
            using var bitmap = new Bitmap(1100, 1100);
            using Graphics g = Graphics.FromImage(bitmap);
            g.Clear(Color.White);
            page = new PrintPageEventArgs(g, new Rectangle(50, 50, 1000, 1000), new Rectangle(0, 0, 1100, 1100), null);
            printPage.Invoke(document, new object[] { page });
            Assert.True(Ui.DarkPixels(bitmap) > 500);
            pages++;
        } while (page.HasMorePages);
        Assert.Equal(2, pages);
    }

    [Fact]
    public void OverviewBandEndsAtTheTotalColumnAndC3BVOnlyWithC3()
    {
        using ScenarioForm form = Open();
        ScenarioListForceControl control = form.sides[0].forceControl;
        control.TheForce.AddUnit(new GenericUnit { Name = "Scout", BaseBV = 500 });
        using var bitmap = new Bitmap(1100, 400);
        using Graphics g = Graphics.FromImage(bitmap);
        g.Clear(Color.White);
        const int x = 50;
        // The returned value serves as the lower bound of the rows searched below.
        int totals = control.DrawOverview(g, x, 0, 1f, 0);

        // True when any pixel in the rectangle, with right and bottom exclusive, has a red value
        // below 128.
        bool Ink(int left, int right, int top, int bottom) =>
            Enumerable.Range(left, right - left).Any(i => Enumerable.Range(top, bottom - top).Any(j => bitmap.GetPixel(i, j).R < 128));
        // band is the lowest dark row above totals in column x + 775.
        int band = Enumerable.Range(0, totals).Last(j => bitmap.GetPixel(x + 775, j).R < 128);
        // Nothing may be drawn right of x + 971. Below band, columns x + 870 to 970 must have ink,
        // while x + 770 to 870 stays blank for this unit, which has no C3 set.
        Assert.False(Ink(x + 971, bitmap.Width, 0, bitmap.Height));
        Assert.True(Ink(x + 870, x + 970, band + 1, totals));
        Assert.False(Ink(x + 770, x + 870, band + 1, totals));
    }
}
