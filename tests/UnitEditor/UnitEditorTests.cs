/*
 * Drives the unit editor through its real controls, as a user would. Tests drop library entries
 * and drag payloads on sections, cards and pools, then check the force model and views. They also
 * save and reopen a force, and check that the pilot dialog writes only on OK.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using libmech.net;
using Tests.Library;
using UnitEditor;
using Xunit;

namespace Tests.UnitEditor;

/// <summary>
/// xUnit runs tests in one collection one at a time, which matters because the first test adds to
/// the shared MechLibrary.MasterList.
/// </summary>
[Collection("data")]
public class UnitEditorTests
{
    static UnitEditorForm Open()
    {
        // Showing the form creates its controls' handles and layout; callers dispose it through
        // using.
        var form = new UnitEditorForm();
        form.Show();
        return form;
    }

    /// <summary>
    /// The index picks among all nested displays with this name, in search order; after one sub
    /// force is added there are two.
    /// </summary>
    static Control Section(UnitEditorForm form, int index) =>
        form.collection.Controls.Find("mechPilotCollectionDisplay1", true)[index];

    /// <summary>
    /// Single throws unless exactly one card exists, so this is valid only while the force holds
    /// one pairing.
    /// </summary>
    static MechPilotControl Card(UnitEditorForm form) =>
        Ui.All<MechPilotControl>(form.collection).Single();

    static void Drop(Control target, object payload)
    {
        Ui.Drop(target, payload);
        // Pumping the message loop lets queued window messages run before assertions read the
        // controls.
        Application.DoEvents();
    }

    [Fact]
    public void MechsAndPilotsMoveBetweenSectionsCardsAndPools()
    {
        Mech libraryMech = Mechs.Build();
        var entry = new MechLibraryEntry(libraryMech);
        MechLibrary.MasterList.AddMech(libraryMech, entry);
        using UnitEditorForm form = Open();
        TopForce force = form.TheForce;
        var pilot = new Pilot { Name = "Ace" };
        force.UnassignedPilots.Add(pilot);
        form.RefreshView();

        // Dropping a library entry on the first section adds a new pairing holding that entry's
        // mech.
        Drop(Section(form, 0), entry);
        MechPilot pairing = Assert.IsType<MechPilot>(Assert.Single(force.Units));
        Assert.Equal("TST-1", pairing.TheMech.Variant);

        // A pilot dragged alone from the pool onto the card fills the pairing and leaves both pool
        // lists empty.
        Drop(Card(form), new UnitDragInfo(pilot));
        Assert.Same(pilot, pairing.ThePilot);
        Assert.Empty(force.UnassignedPilots);
        Assert.Equal(0, form.pilotPool.Items.Count);

        Mech mech = pairing.TheMech;
        // A payload naming the pairing and one member pulls that member out; once the pairing is
        // empty it leaves Units.
        Drop(form.mechPool, new UnitDragInfo(pairing, mech));
        Assert.Null(pairing.TheMech);
        Assert.Same(mech, Assert.Single(force.UnassignedMechs));
        Drop(form.pilotPool, new UnitDragInfo(pairing, pilot));
        Assert.Empty(force.Units);
        Assert.Equal(1, form.pilotPool.Items.Count);

        // A mech dropped without a pairing becomes a new pairing in the section.
        Drop(Section(form, 0), new UnitDragInfo(mech));
        Assert.Same(mech, Assert.IsType<MechPilot>(Assert.Single(force.Units)).TheMech);
        Assert.Empty(force.UnassignedMechs);
    }

    [Fact]
    public void SectionsKeepTheirPlacesWhenScrolled()
    {
        using UnitEditorForm form = Open();
        // Twelve sub forces make the content taller than the view so it can scroll; a scrolled
        // AutoScrollPosition reads back negative.
        for (int i = 0; i < 12; i++)
            form.TheForce.SubForces.Add(new Force { Name = "Lance " + i });
        form.RefreshView();
        form.collection.AutoScrollPosition = new Point(0, 300);
        Assert.True(form.collection.AutoScrollPosition.Y < 0);

        // The first display sits 10 pixels below the scrolled origin, so scrolling by 300 puts it
        // at Top -290; the check repeats after a full rebuild.
        form.collection.MinimizeUnit(form.TheForce, true);
        Assert.Equal(10 + form.collection.AutoScrollPosition.Y, Ui.All<SubUnitDisplay>(form.collection).First().Top);
        form.RefreshView();
        Assert.Equal(10 + form.collection.AutoScrollPosition.Y, Ui.All<SubUnitDisplay>(form.collection).First().Top);
    }

    [Fact]
    public void SavedForceOpensTheSame()
    {
        using UnitEditorForm form = Open();
        form.subForceName.Text = "Recon Lance";
        form.AddSubForce(form.subForceName.Text);
        TopForce force = form.TheForce;
        force.SubForces[0].AddUnit(new MechPilot { TheMech = Mechs.Build(), ThePilot = new Pilot { Name = "Scout", Gunnery = 3 } });
        force.AddUnit(new MechPilot { ThePilot = new Pilot { Name = "Spare" } });
        force.UnassignedMechs.Add(new Mech { Name = "Pool Mech" });
        force.UnassignedPilots.Add(new Pilot { Name = "Pool Pilot" });
        // A fresh folder keeps each run's file apart from others.
        string path = Path.Combine(DataFolder.NewFolder(), "force.units");
        form.Save(path);

        form.SetForce(TopForce.FromFile(path), path);
        TopForce read = form.TheForce;
        Assert.Equal("Recon Lance", read.SubForces.Single().Name);
        MechPilot scout = (MechPilot)read.SubForces[0].Units.Single();
        Assert.Equal(3, scout.ThePilot.Gunnery);
        Assert.Equal(force.SubForces[0].Units[0].BaseBV, scout.BaseBV);
        Assert.Equal("Spare", ((MechPilot)read.Units.Single()).ThePilot.Name);
        Assert.Equal("Pool Mech", read.UnassignedMechs.Single().Name);
        Assert.Equal("Pool Pilot", read.UnassignedPilots.Single().Name);
        // The tree shows the default top force name with the sub force under it, and each force
        // gets its own display.
        Assert.Equal(new[] { "New Force", "Recon Lance" }, new[] { form.forceTree.Nodes[0].Text, form.forceTree.Nodes[0].Nodes[0].Text });
        Assert.Equal(2, form.collection.Controls.Find("mechPilotCollectionDisplay1", true).Length);
    }

    [Fact]
    public void PilotDialogWritesOnlyOnOK()
    {
        // Closing without OK must leave the name and the gunnery of 4 unchanged.
        var pilot = new Pilot { Name = "Old" };
        using (var dialog = new EditPilotDialog(pilot))
        {
            dialog.Show();
            dialog.nameText.Text = "Changed";
            dialog.gunneryUD.Value = 2;
            dialog.Close();
        }
        Assert.Equal("Old", pilot.Name);
        Assert.Equal(4, pilot.Gunnery);

        using (var dialog = new EditPilotDialog(pilot))
        {
            dialog.Show();
            dialog.nameText.Text = "New";
            dialog.pilotingUD.Value = 3;
            // Clicking OK sets DialogResult and copies the edited fields into the pilot.
            dialog.okButton.PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
        }
        Assert.Equal("New", pilot.Name);
        Assert.Equal(3, pilot.Piloting);
    }
}
