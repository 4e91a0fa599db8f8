using System;

namespace libmech.net;

/// <summary>
/// MASC: a twentieth of the tonnage (a twenty-fifth on Clan mechs), rounded to the nearest ton,
/// one crit per ton. Its location is not saved, so with none set it takes the first location
/// with room.
/// </summary>
public class MascGear : StandardGear
{
    public MascGear(Mech theMech)
    : base(theMech, Location.None)
    {
    }

    public override decimal GetWeight()
    {
        decimal divisor = theMech.Tech == TechBase.Clan ? 25m : 20m;
        return Math.Round(theMech.Tonnage / divisor, MidpointRounding.AwayFromZero);
    }

    public override int GetCrits()
    {
        return (int)GetWeight();
    }

    public override void AddCrits()
    {
        if (theLocation == Location.None)
        {
            foreach (Location l in Location.GearLocations)
            {
                if (theMech.LocationData[l].HasSpace(GetCrits()))
                {
                    theLocation = l;
                    break;
                }
            }
        }
        if (theLocation == Location.None)
        {
            theMech.Status.AddError("Unable to place MASC");
            return;
        }
        base.AddCrits();
    }

    public override string ToString()
    {
        return "MASC";
    }
}
