/*
 * Holds the name and battle value of one item that BattleValueAudit adds to its "other" offensive
 * total.
 */
namespace libmech.net;

public class BVOtherData
{
    public string Name { get; set; }

    public float BV;

    public BVOtherData(string name, float bv)
    {
        Name = name;
        this.BV = bv;
    }
}
