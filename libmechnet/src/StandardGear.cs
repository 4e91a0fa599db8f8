using System.Xml.Serialization;

namespace libmech.net;

/// <summary>
/// Base of gear that sits as one linked run of movable crits in a single location.
/// </summary>
public abstract class StandardGear : IGear
{
    protected Mech theMech;

    protected Location theLocation;

    protected StandardGear()
    {
    }

    protected StandardGear(Mech theMech, Location theLocation)
    {
        this.theMech = theMech;
        this.theLocation = theLocation;
    }

    [XmlIgnore]
    public Mech GetMech
    {
        get { return theMech; }
        set { theMech = value; }
    }

    [XmlIgnore]
    public Location GetLocation
    {
        get { return theLocation; }
        set { theLocation = value; }
    }

    public abstract int GetCrits();

    public abstract decimal GetWeight();

    /// <summary>
    /// Places all crits as one run, the first one carrying the run length. Gear that does not fit
    /// is recorded as a status error and placed nowhere.
    /// </summary>
    public virtual void AddCrits()
    {
        int crits = GetCrits();
        MechLocation loc = theMech.LocationData[theLocation];
        if (!loc.HasSpace(crits))
        {
            theMech.Status.AddError("Unable to add " + crits + " Crits for Gear: " + ToString() + " in location " + theLocation.ToString());
            return;
        }
        MechCrit[] critArray = new MechCrit[crits];
        for (int i = 0; i < crits; i++)
        {
            critArray[i] = new MechCrit(ToString(), MechCrit.Type.Movable, this);
        }
        critArray[0].LinkCount = crits;
        loc.AddCrits(critArray);
    }

    public virtual void Move(Location oldLocation, Location newLocation)
    {
        theLocation = newLocation;
        theMech.NeedsUpdate();
    }

    public virtual bool LegalLocation(Location testLocation)
    {
        return true;
    }
}
