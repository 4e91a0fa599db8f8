/*
 * Checks the library's rule tables and derived values: engine weights and crits, speed and skill
 * multipliers, structure points, Clan space savings, error reporting, comparison rules and heat
 * sink placement. Static lookups get fixed inputs. The mech tests build a Mech in memory and count
 * the crits placed across every gear location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using libmech.net;
using Xunit;

namespace Tests.Library;

[Collection("data")]
public class RulesTests
{
    /// <summary>
    /// Each row is a type, a rating and the expected tons; for example, Fusion at 275 must weigh
    /// 15.5.
    /// </summary>
    [Theory]
    [InlineData(EngineType.Fusion, 10, 0.5)]
    [InlineData(EngineType.Fusion, 275, 15.5)]
    [InlineData(EngineType.Fusion, 400, 52.5)]
    [InlineData(EngineType.XL, 250, 6.5)]
    [InlineData(EngineType.Light, 300, 14.5)]
    [InlineData(EngineType.CompactFusion, 100, 4.5)]
    [InlineData(EngineType.ICE, 195, 16)]
    [InlineData(EngineType.Cell, 100, 4)]
    [InlineData(EngineType.Fission, 160, 10.5)]
    public void EngineWeightFollowsTheFusionTable(EngineType type, int rating, double tons)
    {
        // Attribute arguments cannot be decimal, so tons comes in as double and is cast for the
        // comparison.
        Assert.Equal((decimal)tons, type.EngineWeight(rating));
    }

    [Fact]
    public void EngineCritsMatchTheSlotsPlaced()
    {
        foreach (TechBase tech in TechBase.AllTypes)
        {
            foreach (EngineType type in EngineType.MechTypes(tech))
            {
                Mech mech = new Mech { Tech = tech };
                mech.Engine.Type = type;
                // Counts the crits whose text is "Engine" in every gear location, which must match
                // the static count for that type and tech.
                int placed = Location.GearLocations.SelectMany(l => mech.LocationData[l].Crits).Count(c => c.ToString() == "Engine");
                Assert.Equal(placed, EngineType.EngineCrits(type, tech));
            }
        }
        Assert.Equal(7, EngineType.AllTypes.Count);
        Assert.Equal(new[] { EngineType.Fusion, EngineType.XL, EngineType.ICE, EngineType.Cell }, EngineType.MechTypes(TechBase.Clan));
        Assert.Throws<ArgumentException>(() => EngineType.MechTypes(null));
    }

    [Fact]
    public void GameRulesTables()
    {
        // Inputs 0 through 25 are checked in one comparison; for example, 3 gives 1, 18 gives 5
        // and 25 gives 6.
        int[] modifiers = Enumerable.Range(0, 26).Select(GameRules.DefensiveSpeedModifier).ToArray();
        Assert.Equal(new[] { 0, 0, 0, 1, 1, 2, 2, 3, 3, 3, 4, 4, 4, 4, 4, 4, 4, 4, 5, 5, 5, 5, 5, 5, 5, 6 }, modifiers);
        Assert.Equal(1f, GameRules.SpeedFactorMultiplier(5));
        Assert.Equal(1.37f, GameRules.SpeedFactorMultiplier(8));
        Assert.Equal(1f, GameRules.BVSkillMultiplier(4, 5));
        Assert.Equal(2.42f, GameRules.BVSkillMultiplier(0, 0));
        Assert.Equal(0.64f, GameRules.BVSkillMultiplier(8, 8));
        Assert.Equal(1.19f, GameRules.BVSkillMultiplier(5, 1));
    }

    [Fact]
    public void StructurePointsByTonnageAndQuad()
    {
        Assert.Equal(3, InternalStructure.StructurePoints(100, false, Location.Head));
        Assert.Equal(31, InternalStructure.StructurePoints(100, false, Location.CenterTorsoRear));
        Assert.Equal(13, InternalStructure.StructurePoints(55, false, Location.LeftTorso));
        Assert.Equal(9, InternalStructure.StructurePoints(55, false, Location.RightArm));
        Assert.Equal(13, InternalStructure.StructurePoints(55, true, Location.RightArm));
    }

    [Fact]
    public void ClanMascAndEndoSteelTakeLessSpace()
    {
        // For this 75-ton Clan mech, MASC must weigh 3 tons in 3 crits and endo steel must take 7
        // crits and 4 tons.
        Mech mech = new Mech { Tech = TechBase.Clan, Tonnage = 75, EndoSteel = true, MASC = true };
        Assert.Equal(3m, mech.MASCGear.GetWeight());
        Assert.Equal(7, mech.StructureData.GetCrits());
        Assert.Equal(4m, mech.StructureData.GetWeight());
        Assert.Equal(3, Location.GearLocations.SelectMany(l => mech.LocationData[l].Crits).Count(c => c.TheGear is MascGear));
    }

    [Fact]
    public void ErrorsAreReportedNotThrown()
    {
        // Neither overloading call throws: the excess weight and the failed head placement must
        // both appear in Status.Errors instead.
        Mech mech = new Mech { Tonnage = 20 };
        mech.TheGear.AddGear(Gear.FindGear("Gauss Rifle", TechBase.IS), Location.RightArm);
        mech.TheGear.AddGear(Gear.FindGear("AC/20", TechBase.IS), Location.Head);
        Assert.True(mech.Audit.TotalTonnage > 20);
        Assert.Contains("Total Weight is greater than mech tonnage", mech.Status.Errors);
        Assert.Contains(mech.Status.Errors, e => e.StartsWith("Unable to add 10 Crits for Gear: AC/20"));
    }

    [Fact]
    public void GearAndTypesCompareConsistently()
    {
        GearData laser = Gear.FindGear("Medium Laser", TechBase.IS), sink = Gear.FindGear("Heat Sink", TechBase.IS);
        Assert.NotEqual(0, laser.CompareTo(sink));
        Assert.Equal(-Math.Sign(laser.CompareTo(sink)), Math.Sign(sink.CompareTo(laser)));

        var isCannon = new WeaponData { Name = "Cannon", Tech = TechBase.IS };
        var clanCannon = new WeaponData { Name = "Cannon", Tech = TechBase.Clan };
        // The Clan cannon is found in a set holding only the IS one, so Tech takes no part in
        // equality or hashing.
        Assert.Contains(clanCannon, new HashSet<GearData> { isCannon });

        GyroType noGyro = null;
        Location noLocation = null;
        // The operators must cope with null: a null gyro equals null, and a null location differs
        // from Location.None.
        Assert.True(noGyro == null);
        Assert.True(noGyro != GyroType.Standard);
        Assert.False(noLocation == Location.None);
    }

    [Fact]
    public void SinksTheEngineNoLongerHoldsArePlaced()
    {
        static int SinkCrits(Mech mech) => Location.GearLocations.SelectMany(l => mech.LocationData[l].Crits).Count(c => c.TheGear is HeatSinkData);

        // At rating 300, 20 sinks need 8 crits outside the engine; at 100 they need 16, and
        // placing the extra ones must raise no errors.
        Mech mech = new Mech { Tonnage = 50 };
        mech.Engine.Rating = 300;
        mech.HeatSinks.NumSinks = 20;
        Assert.Equal(8, SinkCrits(mech));
        mech.Engine.Rating = 100;
        Assert.Equal(16, SinkCrits(mech));
        Assert.Empty(mech.Status.Errors);

        Mech clan = new Mech { Tech = TechBase.Clan, Tonnage = 50 };
        clan.Engine.Type = EngineType.XL;
        clan.Engine.Rating = 300;
        clan.HeatSinks.Type = HeatSinkType.Double;
        clan.HeatSinks.NumSinks = 15;
        // 15 double sinks with an XL 300 leave 3 outside the engine, each taking 2 crits.
        Assert.Equal(3 * 2, SinkCrits(clan));
    }
}
