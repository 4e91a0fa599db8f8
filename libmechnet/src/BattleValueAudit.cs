/*
 * Computes a mech's battle value and keeps every intermediate figure so the calculation can be
 * shown step by step. The constructor scans the gear once. It totals armor and internal structure,
 * collects defensive gear with its ammo, and finds explosive ammo and Gauss slots in explosive
 * locations. It also builds a BV-sorted weapon list with heat halving applied and sums the other
 * offensive equipment. The properties then combine these into a defensive total and an offensive
 * total, and BV rounds their sum. The totals gathered in the constructor stay fixed, while
 * properties such as armor type, engine, gyro and speed read the mech each time they are
 * evaluated.
 */
using System.Collections.Generic;

using System;

namespace libmech.net;

public class BattleValueAudit
{
    public BattleValueAudit(Mech theMech)
    {
        this.theMech = theMech;
        foreach (var theLocation in Location.ArmorLocations)
        {
            afTotal += theMech.Armor[theLocation];
        }

        foreach (var l in Location.GearLocations)
        {
            isTotal += theMech.InternalStructurePoints(l);
        }

        // Each defensive weapon counts toward defensive BV together with every ammo item attached
        // to it. The BVDefensive checks further down keep these out of the weapon list and the
        // other-equipment list.
        defensiveGearList = new();
        foreach (IGear theGear in theMech.TheGear)
        {
            if (theGear is WeaponGear theWeaponGear)
            {
                if (theWeaponGear.BVDefensive)
                {
                    defensiveGearList.Add(theGear);
                    defensiveGearBVTotal += theWeaponGear.TheData.BV;
                    foreach (AmmoGear ag in theWeaponGear.Ammo)
                    {
                        defensiveGearList.Add(ag);
                        defensiveGearBVTotal += ag.TheData.BV;
                    }
                }
            }

            // The property pattern matches only equipment marked BVDefensive. Equipment marked
            // false is left for the other-equipment pass below.
            if (theGear is EquipmentGear { TheData.BVDefensive: true } eg)
            {
                defensiveGearList.Add(theGear);
                defensiveGearBVTotal += eg.TheData.BV;
            }
        }

        ammoCrits = new List<BVExplosiveCrit>();
        gaussCrits = new List<BVExplosiveCrit>();
        // Each crit slot whose gear qualifies adds its own entry, so an item filling several slots
        // adds one entry per slot, and ExplosionPoints counts entries.
        foreach (var theLocation in Location.GearLocations)
        {
            // Only locations that the mech reports as explosive are scanned.
            if (!theMech.ExplosiveLocation(theLocation)) continue;
            var l = theMech.LocationData[theLocation];
            for (var j = 0; j < l.Crits.Count; j++)
            {
                var mc = l.Crits[j];
                var theGear = mc.TheGear;
                if (theGear == null)
                    continue;

                if (theGear is WeaponGear theWeaponGear && theWeaponGear.TheData.Category == WeaponCategory.Gauss)
                {
                    gaussCrits.Add(new BVExplosiveCrit(theLocation, mc));
                }

                if (theGear is AmmoGear { TheData.Explosive: true })
                {
                    ammoCrits.Add(new BVExplosiveCrit(theLocation, mc));
                }
            }
        }

        otherDefensiveModifiers = new();

        // Stealth armor is the only extra modifier added here; it adds 2 to the total defensive
        // modifier.
        if (theMech.Armor.Type == ArmorType.Stealth)
        {
            otherDefensiveModifiers.Add(new BVDefensiveModifiers("Stealth Armor", 2));
        }

        weapons = new List<BVWeaponData>();
        foreach (var theGear in theMech.TheGear)
        {
            // Only non-defensive weapons that generate heat go into the heat-ordered list.
            // Heatless weapons are counted as other equipment instead.
            if (theGear is WeaponGear theWeaponGear && Gear.HeatGeneration(theGear) != 0 && !theWeaponGear.TheData.BVDefensive)
            {
                // A gear entry with a Count above one becomes that many list items, so each copy
                // can be halved on its own.
                for (var k = 0; k < theWeaponGear.Count; k++)
                {
                    var gearBV = GetGearBV(theGear);
                    var newWeapon = new BVWeaponData(theWeaponGear.ToString(), Gear.HeatGeneration(theGear), theWeaponGear.RearFiring, gearBV, theWeaponGear.UsesTC);
                    // Insertion keeps the list in descending BV order. The new weapon goes before
                    // the first entry with lower BV, or before an equal-BV entry if the new weapon
                    // is rear-firing. Example: with existing BVs 20 and 10, a new forward 10 lands
                    // at index 2, and a rear-firing 10 lands at index 1.
                    var theIndex = 0;
                    for (; theIndex < weapons.Count; theIndex++)
                    {
                        if (gearBV > weapons[theIndex].BV || (gearBV == weapons[theIndex].BV && theWeaponGear.RearFiring))
                        {
                            break;
                        }
                    }
                    weapons.Insert(theIndex, newWeapon);
                }
            }
        }

        var heat = 0;
        weaponBV = 0f;
        for (var i = 0; i < weapons.Count; i++)
        {
            var bv = weapons[i].BV;
            // The check uses the heat built up before this weapon, so the weapon that crosses the
            // threshold still counts in full. Example: with efficiency 10 and heats 8, 4, 3, the
            // first two count fully (heat before them is 0, then 8), and the third is halved
            // because 12 >= 10.
            if (heat >= HeatEfficiency)
            {
                bv /= 2f;
                weapons[i].Halved = true;
            }

            heat += weapons[i].Heat;
            weapons[i].ResultingBV = bv;
            weapons[i].RunningHeat = heat;

            weaponBV += bv;
            weapons[i].RunningBV = weaponBV;
        }

        // Heatless non-defensive weapons add one entry per Count. The ammo of every non-defensive
        // weapon is added whatever its heat, and so is all non-defensive equipment.
        otherEquipment = new List<BVOtherData>();
        otherBV = 0f;
        foreach (IGear theGear in theMech.TheGear)
        {
            if (theGear is WeaponGear theWeaponGear)
            {
                if (theWeaponGear.TheData.BVDefensive)
                {
                    continue;
                }

                if (Gear.HeatGeneration(theGear) == 0)
                {
                    for (var k = 0; k < theWeaponGear.Count; k++)
                    {
                        var newEquipment = new BVOtherData(theWeaponGear.Name, GetGearBV(theGear));
                        otherEquipment.Add(newEquipment);
                        otherBV += newEquipment.BV;
                    }
                }
                foreach (AmmoGear ag in theWeaponGear.Ammo)
                {
                    var newAmmo = new BVOtherData(ag.Name, ag.TheData.BV);
                    otherEquipment.Add(newAmmo);
                    otherBV += newAmmo.BV;
                }
            }

            // The negated pattern skips anything that is not equipment with BVDefensive false, so
            // weapons reaching this line also continue.
            if (theGear is not EquipmentGear { TheData.BVDefensive: false } theEquipmentGear) continue;
            var newData = new BVOtherData(theEquipmentGear.Name, theEquipmentGear.TheData.BV);
            otherEquipment.Add(newData);
            otherBV += newData.BV;
        }
    }

    /// <summary>
    /// Reads BV through IBVGear; gear that does not implement it is valued at 0.
    /// </summary>
    private float GetGearBV(IGear theGear)
    {
        var result = 0f;
        if (theGear is IBVGear bvGear)
        {
            result = bvGear.BV;
        }

        return result;
    }

    public int TotalArmorFactor => afTotal;

    public ArmorType GetArmorType => theMech.Armor.Type;

    public float ArmorBVModifier => theMech.Armor.BVModifier();

    /// <summary>
    /// Example: 100 armor points with a modifier of 1.0 give 250.
    /// </summary>
    public float ArmorValue => afTotal * 2.5f * ArmorBVModifier;

    public int TotalInternalStructure => isTotal;

    public float InternalStructureTypeModifier => InternalStructure.BVModifier(theMech);

    public string InternalStructureType => theMech.EndoSteel ? "Endo Steel" : "Standard";

    public float EngineTypeModifier => theMech.Engine.BVModifier;

    public EngineType EngineType => theMech.Engine.Type;

    /// <summary>
    /// Example: 50 structure points with a structure modifier of 1.0 and an engine modifier of 0.5
    /// give 37.5.
    /// </summary>
    public float InternalStructureValue => isTotal * 1.5f * InternalStructureTypeModifier * EngineTypeModifier;

    public int MechTonnage => theMech.Tonnage;

    public GyroType GetGyroType => theMech.Gyro;

    public float GyroTypeModifier => theMech.Gyro.BVModifier;

    public float GyroValue => MechTonnage * GyroTypeModifier;

    public IList<IGear> DefensiveGear => defensiveGearList;

    public float DefensiveGearBVTotal => defensiveGearBVTotal;

    public IList<BVExplosiveCrit> AmmoCrits => ammoCrits;

    public IList<BVExplosiveCrit> GaussCrits => gaussCrits;

    /// <summary>
    /// Each explosive ammo slot costs 15 points and each Gauss slot costs 1. Example: 2 ammo slots
    /// and 3 Gauss slots give 33.
    /// </summary>
    public int ExplosionPoints => (ammoCrits.Count * 15) + gaussCrits.Count;

    public float DefensiveSubTotal
    {
        get
        {
            var result = ArmorValue + InternalStructureValue + GyroValue + defensiveGearBVTotal - ExplosionPoints;
            // A floor of 1 keeps a large explosion penalty from making the defensive subtotal zero
            // or negative.
            if (result < 1f)
            {
                result = 1f;
            }

            return result;
        }
    }

    public int BestRunSpeed => theMech.BestRunSpeed;

    public int BestRunModifier => GameRules.DefensiveSpeedModifier(BestRunSpeed);

    /// <summary>
    /// Jump speed is taken directly from the jump jet count.
    /// </summary>
    public int BestJumpSpeed => theMech.JumpJets.NumJets;

    /// <summary>
    /// Jumping gets one point more than running at the same speed would; BestDefensiveModifier then
    /// uses the better of the two.
    /// </summary>
    public int BestJumpModifier => GameRules.DefensiveSpeedModifier(BestJumpSpeed) + 1;

    public int BestDefensiveModifier => Math.Max(BestRunModifier, BestJumpModifier);

    public IList<BVDefensiveModifiers> OtherDefensiveModifiers => otherDefensiveModifiers;

    public int MiscDefensiveModifiersTotal
    {
        get
        {
            var total = 0;
            foreach (var modifier in otherDefensiveModifiers)
            {
                total += modifier.Modifier;
            }

            return total;
        }
    }

    public int TotalDefensiveModifier => BestDefensiveModifier + MiscDefensiveModifiersTotal;

    public float DefensiveMultiplier
    {
        get
        {
            // Each modifier point adds 10%; example: a total of 3 gives 1.3.
            return (TotalDefensiveModifier * 0.1f) + 1f;
        }
    }

    public float DefensiveTotal => DefensiveSubTotal * DefensiveMultiplier;

    public int MovementHeat
    {
        get
        {
            // Movement heat is the jet count when there are more than one jets, so mechs with 0 or
            // 1 jets use 2.
            if (theMech.JumpJets.NumJets > 1)
            {
                return theMech.JumpJets.NumJets;
            }

            return 2;
        }
    }

    public int TotalHeatDissipation => theMech.TotalHeatDissipation;

    /// <summary>
    /// This is the heat budget used to decide when weapons are halved. Example: 20 dissipation and
    /// 4 jets give 6 + 20 - 4 = 22.
    /// </summary>
    public int HeatEfficiency => 6 + TotalHeatDissipation - MovementHeat;

    public IList<BVWeaponData> Weapons => weapons;

    public float WeaponBV => weaponBV;

    public IList<BVOtherData> OtherEquipment => otherEquipment;

    public float OtherBV => otherBV;

    public float TSMMultiplier
    {
        get
        {
            if (theMech.TSM)
            {
                return 1.5f;
            }

            return 1f;
        }
    }

    /// <summary>
    /// Example: a 50-ton mech with TSM scores 75.
    /// </summary>
    public float OffensiveTonnagePoints => theMech.Tonnage * TSMMultiplier;

    public int RunSpeed => theMech.Engine.RunSpeed;

    /// <summary>
    /// Jump jets are halved and rounded up, so 5 jets give 3.
    /// </summary>
    public int HalfJumpSpeed => (int)Math.Ceiling(theMech.JumpJets.NumJets / 2f);

    public int MascTSMPoints
    {
        get
        {
            var points = 0;
            if (theMech.MASC)
            {
                points++;
            }

            if (theMech.TSM)
            {
                points++;
            }

            return points;
        }
    }

    /// <summary>
    /// Example: run 6, 5 jets and MASC give 6 + 3 + 1 = 10.
    /// </summary>
    public int SpeedFactor => RunSpeed + HalfJumpSpeed + MascTSMPoints;

    public float OffensiveSubtotal => weaponBV + otherBV + OffensiveTonnagePoints;

    public float SpeedFactorMultiplier => GameRules.SpeedFactorMultiplier(SpeedFactor);

    public float OffensiveBV => OffensiveSubtotal * SpeedFactorMultiplier;

    public int BV
    {
        get
        {
            // Rounds halves away from zero, so 1234.5 becomes 1235.
            return (int)Math.Round(DefensiveTotal + OffensiveBV, MidpointRounding.AwayFromZero);
        }
    }

    public override string ToString()
    {
        return BV.ToString();
    }

    private readonly Mech theMech;

    /// <summary>
    /// The armor sum is taken once in the constructor; ArmorValue scales it.
    /// </summary>
    private int afTotal;

    private int isTotal;

    private List<IGear> defensiveGearList;

    /// <summary>
    /// Holds the BV of defensive weapons, their ammo and defensive equipment, all added in the
    /// constructor.
    /// </summary>
    private float defensiveGearBVTotal;

    private List<BVExplosiveCrit> ammoCrits;

    private List<BVExplosiveCrit> gaussCrits;

    private List<BVDefensiveModifiers> otherDefensiveModifiers;

    /// <summary>
    /// Kept in descending BV order by the constructor's insertion loop.
    /// </summary>
    private List<BVWeaponData> weapons;

    private float weaponBV;

    private List<BVOtherData> otherEquipment;

    private float otherBV;
}
