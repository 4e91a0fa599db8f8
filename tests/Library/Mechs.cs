using libmech.net;

namespace Tests.Library;

/// <summary>
/// Builds the mechs that the tests share, through the library as the editor does.
/// </summary>
public static class Mechs
{
    /// <summary>
    /// 50 tons, fusion 200, 4 jump jets, endo steel, MASC, 8 tons of armor, an LRM 10 with one ton
    /// of ammo in the left torso, a medium laser in the right arm and a heat sink in the right
    /// torso.
    /// </summary>
    public static Mech Build()
    {
        Mech mech = new Mech();
        mech.Name = "Test";
        mech.Variant = "TST-1";
        mech.Tonnage = 50;
        mech.Engine.Rating = 200;
        mech.JumpJets.NumJets = 4;
        mech.EndoSteel = true;
        mech.MASC = true;
        mech.Armor.Tons = 8;
        mech.Armor.AutoAllocate();
        mech.TheGear.AddGear(Gear.FindGear("LRM 10", TechBase.IS), Location.LeftTorso);
        mech.TheGear.AddGear(Gear.FindGear("Medium Laser", TechBase.IS), Location.RightArm);
        mech.TheGear.AddGear(Gear.FindGear("Heat Sink", TechBase.IS), Location.RightTorso);
        WeaponGear lrm = Weapon(mech, "LRM 10");
        lrm.AddAmmo(lrm.AmmoTypes[0], Location.LeftTorso);
        return mech;
    }

    public static WeaponGear Weapon(Mech mech, string name)
    {
        foreach (IGear gear in mech.TheGear)
        {
            if (gear is WeaponGear weapon && weapon.Name == name)
                return weapon;
        }
        return null;
    }
}
