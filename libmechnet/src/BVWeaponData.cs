/*
 * Holds one heat-generating weapon's inputs (name, heat, facing, base BV and targeting computer
 * use). It also holds the results BattleValueAudit fills in while walking its sorted weapon list:
 * whether the weapon was halved, the BV it finally counted for, and the running heat and BV after
 * it.
 */
namespace libmech.net;

public class BVWeaponData
{
    public BVWeaponData(string name, int heat, bool rearFiring, float bv, bool UsesTC)
    {
        Name = name;
        Heat = heat;
        RearFiring = rearFiring;
        this.BV = bv;
        this.UsesTC = UsesTC;
    }

    public string Name { get; set; }

    public int Heat { get; set; }

    public bool RearFiring { get; set; }

    public bool UsesTC { get; set; }

    public float BV { get; set; }

    public int RunningHeat { get; set; }

    public bool Halved { get; set; }

    public float ResultingBV { get; set; }

    public float RunningBV { get; set; }
}
