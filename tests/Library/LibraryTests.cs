/*
 * Exercises the library end to end: the built-in gear catalogue and its filters, a test mech's
 * audit, heat, cost and battle value, XML save and reload, gear removal, the mech and graphic
 * libraries, forces and custom gear sources. Most tests start from Mechs.Build, a test mech with
 * endo steel, MASC and an LRM 10 with one ammo bin, and check the derived numbers against the
 * rules in the gear classes. All tests share the data collection's temporary data folder and run
 * one at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using libmech.net;
using Xunit;

namespace Tests.Library;

[Collection("data")]
public class LibraryTests
{
    [Fact]
    public void CatalogueLoadsAndFilters()
    {
        // Name filters ignore case, so LASER matches all three IS energy lasers; the order is not
        // checked.
        IList<GearData> lasers = Gear.FilteredGear(GearType.Weapon, WeaponCategory.Energy, TechBase.IS, "LASER");
        Assert.Equal(new[] { "Large Laser", "Medium Laser", "Small Laser" }, lasers.Select(g => g.Name).OrderBy(n => n));
        Assert.All(Gear.FilteredGear(GearType.Equipment, WeaponCategory.All, TechBase.Clan, null), g => Assert.Equal(TechBase.Clan, g.Tech));
        Assert.Null(Gear.FindGear("ER Medium Laser", TechBase.IS));
        WeaponData lrm = (WeaponData)Gear.FindGear("LRM 10", TechBase.IS);
        Assert.Equal(5m, lrm.Weight(50));
        Assert.True(lrm.ArtemisEnabled);
        Assert.Equal(12, lrm.AmmoTypes[0].Shots);
        Assert.IsType<TargetingComputerData>(Gear.FindGear("Targeting Computer", TechBase.Clan));
        foreach (string name in new[] { "Heat Sink", "Double Heat Sink", "CASE", "C3 Computer (Master)", "C3 Computer (Slave)", "Improved C3 Computer" })
            Assert.NotNull(Gear.FindGear(name, TechBase.IS));
    }

    [Fact]
    public void MechGivesAuditCritsHeatCostAndBV()
    {
        Mech mech = Mechs.Build();
        MechAudit audit = mech.Audit;
        var rows = audit.Rows.ToDictionary(r => r.Text, r => (r.Tons, r.Criticals));
        // Endo steel takes 14 slots as IS structure, and Math.Ceiling(tonnage / 10) / 2 gives 2.5
        // tons, the result for any mech of 41 to 50 tons.
        Assert.Equal((2.5m, 14), rows["Internal Structure"]);
        // 8.5 tons in 6 slots is the fusion table entry at index 38, which covers ratings 196 to
        // 200, with factor 1.
        Assert.Equal((8.5m, 6), rows["Engine"]);
        Assert.Equal((2m, 4), rows["Jump Jets"]);
        // IS MASC is tonnage / 20, rounded away from zero, which gives 3 only from 50 to 69 tons;
        // with the endo steel range that fixes the mech at 50 tons, where 50 / 20 = 2.5 rounds to
        // 3 tons and 3 crits.
        Assert.Equal((3m, 3), rows["MASC"]);
        Assert.Equal((5m, 2), rows["LRM 10"]);
        Assert.Equal((1m, 1), rows["Ammo (LRM 10)"]);
        Assert.Equal(37m, audit.TotalTonnage);
        Assert.Equal(43, audit.TotalCrits);
        // No status errors means every crit found room, including all 14 endo steel slots, which
        // are placed one free slot at a time.
        Assert.Empty(mech.Status.Errors);

        var crits = Location.GearLocations.SelectMany(l => mech.LocationData[l].Crits).ToList();
        // Endo steel is placed as wasted slots, MASC as a run of 3 and the ammo bin as a single
        // movable crit.
        Assert.Equal(14, crits.Count(c => c.ToString() == "Endo Steel" && c.IsWasted));
        Assert.Equal(3, crits.Count(c => c.TheGear is MascGear));
        Assert.Single(crits, c => c.TheGear is AmmoGear);

        Assert.Equal(11, mech.TotalHeatDissipation);
        Assert.Equal(7, mech.TotalHeatGeneration);
        Assert.Equal("4/6/4", mech.SpeedText());

        Assert.Equal(666666, mech.Cost.Rows.First(r => r.Category == "Engine").CBills);
        Assert.Equal(25500, mech.Cost.Rows.First(r => r.Category == "MASC").CBills);
        // The total cost is the plain sum of the cost rows.
        Assert.Equal(mech.Cost.Rows.Sum(r => r.CBills), mech.Cost.TotalCost);

        BattleValueAudit bv = mech.BV;
        Assert.Equal(2, bv.Weapons.Count);
        Assert.Single(bv.AmmoCrits);
        Assert.Equal(15, bv.ExplosionPoints);
        Assert.Equal(3, bv.BestDefensiveModifier);
        // The battle value is the defensive and offensive parts added, then rounded half away from
        // zero.
        Assert.Equal((int)Math.Round(bv.DefensiveTotal + bv.OffensiveBV, MidpointRounding.AwayFromZero), mech.BattleValue());
    }

    [Fact]
    public void SavedMechReadsBackWithGearAndAmmo()
    {
        Mech mech = Mechs.Build();
        // Prefs.DataDirectory is the temporary folder set up by the DataFolder fixture.
        string path = Path.Combine(Prefs.DataDirectory, "test.mech");
        using (var writer = new StreamWriter(path))
            new XmlSerializer(typeof(Mech)).Serialize(writer, mech);

        // Loading has to rebuild the links that the XML does not store: each ammo bin's weapon and
        // each item's mech.
        Mech loaded = Mech.LoadFile(path);
        Assert.Equal(mech.Audit.TotalTonnage, loaded.Audit.TotalTonnage);
        Assert.Equal(mech.BattleValue(), loaded.BattleValue());
        WeaponGear lrm = Mechs.Weapon(loaded, "LRM 10");
        Assert.Equal(Location.LeftTorso, lrm.GetLocation);
        Assert.Same(lrm, Assert.Single(lrm.Ammo).Weapon);
        Assert.Same(loaded, lrm.GetMech);
        // The ammo bin lives inside its weapon, so it is not counted among the mech's gear.
        Assert.Equal(3, loaded.TheGear.Count());

        Mech copy = Mech.Copy(loaded);
        Assert.Equal(mech.Audit.TotalTonnage, copy.Audit.TotalTonnage);
    }

    [Fact]
    public void GearWeightsReadBackUnderACommaCulture()
    {
        var lookup = new GearLookup<decimal>();
        lookup.SetFixedValue(0.5m);
        // The table is written under the current culture and read back under German, where the
        // decimal separator is a comma, and 0.5 must still come back as 0.5.
        var serializer = new XmlSerializer(typeof(GearLookup<decimal>));
        var text = new StringWriter();
        serializer.Serialize(text, lookup);
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var read = (GearLookup<decimal>)serializer.Deserialize(new StringReader(text.ToString()));
            Assert.Equal(0.5m, read[50]);
        }
        finally
        {
            // Restoring the culture in finally keeps a failed assertion from leaving German
            // formatting for the tests that run after this one.
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void RemovingAmmoAndGearUpdatesTheAudit()
    {
        Mech mech = Mechs.Build();
        WeaponGear lrm = Mechs.Weapon(mech, "LRM 10");
        // Removing the 1-ton bin through the bin itself drops the total from 37 to 36; removing
        // the 5-ton LRM 10 from the gear list then leaves 31.
        lrm.Ammo[0].Remove();
        Assert.Equal(36m, mech.Audit.TotalTonnage);
        mech.TheGear.RemoveGear(lrm);
        Assert.Equal(31m, mech.Audit.TotalTonnage);
    }

    [Fact]
    public void LibraryAddsFiltersGetsAndDeletes()
    {
        // MasterList is shared by every test in the data folder; this test deletes its entry again
        // at the end.
        MechLibrary library = MechLibrary.MasterList;
        Mech mech = Mechs.Build();
        mech.SourceBook = "Book One";
        var entry = new MechLibraryEntry(mech);
        library.AddMech(mech, entry);
        Assert.True(library.MechExists(entry));

        // A null text or a -1 bound leaves that filter unused. The first two texts match partial
        // strings, and Book matches the source book Book One. The 45 to 55 range and IS include
        // this mech, while Clan or 60 to 100 exclude it.
        Assert.Contains(entry, library.FilterMechs("tes", null, null, -1, -1, null, -1, -1));
        Assert.Contains(entry, library.FilterMechs(null, "tst", null, -1, -1, null, -1, -1));
        Assert.Contains(entry, library.FilterMechs(null, null, "Book", 45, 55, TechBase.IS, 1, 5000));
        Assert.DoesNotContain(entry, library.FilterMechs(null, null, null, -1, -1, TechBase.Clan, -1, -1));
        Assert.DoesNotContain(entry, library.FilterMechs(null, null, null, 60, 100, null, -1, -1));

        Assert.Equal(mech.BattleValue(), library.GetMech(entry).BattleValue());
        library.DeleteMech(entry);
        Assert.False(library.MechExists(entry));
        MechLibrary.Reset();
        Assert.False(MechLibrary.MasterList.MechExists(entry));
    }

    [Fact]
    public void GraphicLibraryImportsRenamesAndDeletes()
    {
        string file = Path.Combine(DataFolder.NewFolder(), "pic.png");
        Resource1Picture(file);
        GraphicLibrary.ImportGraphic(GraphicLibrary.MechCategory, "Pic", file);
        Assert.True(GraphicLibrary.ContainsGraphic(GraphicLibrary.MechCategory, "Pic"));
        // The 7-pixel width shows that the imported file itself was read back.
        Assert.Equal(7, GraphicLibrary.GetGraphic(GraphicLibrary.MechCategory, "Pic").Width);

        GraphicLibrary.RenameGraphic(GraphicLibrary.MechCategory, "Pic", "Renamed");
        // Checking after Init shows that the rename holds when the library is loaded again.
        GraphicLibrary.Init();
        Assert.Contains("Renamed", GraphicLibrary.Graphics(GraphicLibrary.MechCategory));
        Assert.DoesNotContain("Pic", GraphicLibrary.Graphics(GraphicLibrary.MechCategory));

        GraphicLibrary.DeleteItems(GraphicLibrary.MechCategory, new List<string> { "Renamed" });
        Assert.DoesNotContain("Renamed", GraphicLibrary.Graphics(GraphicLibrary.MechCategory));
        // After deletion the name is no longer listed, yet GetGraphic still returns an image for
        // it.
        Assert.NotNull(GraphicLibrary.GetGraphic(GraphicLibrary.MechCategory, "Renamed"));
    }

    internal static void Resource1Picture(string path)
    {
        // A blank 7 by 5 PNG is enough, since only its size is checked.
        using var bitmap = new System.Drawing.Bitmap(7, 5);
        bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
    }

    [Fact]
    public void ForceTotalsCountC3AndTag()
    {
        var force = new Force();
        // The two generic units bring 2000 BV and their C3 flags. With master and slave both
        // present C3 is 200, and removing the master drops it to 0.
        var master = new GenericUnit { BaseBV = 1000, HasC3 = C3Types.C3Master };
        var slave = new GenericUnit { BaseBV = 1000, HasC3 = C3Types.C3Slave };
        Mech tagMech = Mechs.Build();
        // TAG in the test mech's centre torso gives the force a TAG value of 11.
        tagMech.TheGear.AddGear(Gear.FindGear("TAG", TechBase.IS), Location.CenterTorso);
        var pairing = new MechPilot { TheMech = tagMech, ThePilot = new Pilot() };
        force.AddUnit(master);
        force.AddUnit(slave);
        force.AddUnit(pairing);

        Assert.Equal(200, force.C3);
        Assert.Equal(11, force.TagValue);
        // Total BV adds the units' base BVs, the pilot-adjusted mech BV, the C3 value and the TAG
        // value.
        Assert.Equal(2000 + pairing.AdjustedBV + 200 + 11, force.TotalBV);
        Assert.Equal(50, force.TonnageTotal);

        force.RemoveUnit(master);
        Assert.Equal(0, force.C3);
    }

    [Fact]
    public void TopForceMovesMechsAndPilots()
    {
        var top = new TopForce();
        var mech = new Mech();
        var pilot = new Pilot();
        top.UnassignedMechs.Add(mech);
        top.UnassignedPilots.Add(pilot);
        var pairing = new MechPilot();
        var sub = new Force();
        top.SubForces.Add(sub);
        sub.AddUnit(pairing);
        // A pairing that has no mech adds no tonnage.
        Assert.Equal(0, sub.TonnageTotal);

        // A null source or target stands for the top force's unassigned lists: moving in empties
        // them and fills the pairing, and moving out refills them.
        top.MoveMechOrPilot(mech, null, pairing);
        top.MoveMechOrPilot(pilot, null, pairing);
        Assert.Equal(mech.Tonnage, sub.TonnageTotal);
        Assert.Same(mech, pairing.TheMech);
        Assert.Empty(top.UnassignedMechs);
        Assert.Empty(top.UnassignedPilots);

        top.MoveMechOrPilot(mech, pairing, null);
        top.MoveMechOrPilot(pilot, pairing, null);
        // Once both the mech and the pilot have moved out, the empty pairing is no longer among
        // the sub-force's units.
        Assert.Empty(sub.Units);
        Assert.Single(top.UnassignedMechs);
        Assert.Single(top.UnassignedPilots);
    }

    [Fact]
    public void CustomGearSourcesSaveAndImport()
    {
        var entry = new CustomGearEntry("extra.xml");
        CustomGearList.CustomGearSources.Add(entry);
        var weapon = new WeaponData { Name = "Test Cannon", Tech = TechBase.IS, Category = WeaponCategory.Ballistic };
        weapon.SetWeight(3m);
        Gear.AddGear(entry, weapon);
        // The custom gear folder may not exist yet in the fresh data folder, so it is created
        // before saving.
        Directory.CreateDirectory(CustomGearList.CustomGearDir);
        Gear.Save(entry);
        CustomGearList.Save();

        string outside = Path.Combine(DataFolder.NewFolder(), "other.xml");
        File.Copy(entry.FullEntryPath, outside);
        // ImportFile copies the outside file in and returns the name that the new source entry is
        // built from.
        var imported = new CustomGearEntry(CustomGearList.ImportFile(outside));
        CustomGearList.CustomGearSources.Add(imported);
        CustomGearList.Save();
        Gear.ImportList(imported);

        // Clearing initialized makes Gear.Init read the saved source list again. The default
        // source, extra.xml and the imported copy make 3, and the imported copy holds the one Test
        // Cannon.
        CustomGearList.initialized = false;
        Gear.Init();
        Assert.Equal(3, CustomGearList.CustomGearSources.Count);
        Assert.Equal(3m, Gear.FindGear("Test Cannon", TechBase.IS).Weight(50));
        Assert.Single(Gear.FilteredGear(GearType.All, WeaponCategory.All, null, null, CustomGearList.CustomGearSources[2]));

        // Puts the source list back to a single default entry and rebuilds the catalogue from it,
        // so later tests in the shared folder do not see these sources.
        CustomGearList.CustomGearSources = new List<CustomGearEntry> { new CustomGearEntry() };
        Gear.Init();
    }
}
