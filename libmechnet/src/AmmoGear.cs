using System.Xml.Serialization;

namespace libmech.net;

/// <summary>
/// One ammo bin feeding a weapon. Only the ammo data and the location are saved; the weapon sets
/// itself as owner when it reads its ammo list back.
/// </summary>
public class AmmoGear : IGear, IBVGear
{
    private WeaponGear weapon;

    public AmmoGear()
    {
    }

    public AmmoGear(WeaponGear weapon, AmmoData theData)
    {
        this.weapon = weapon;
        TheData = theData;
        TheLocation = weapon.GetLocation;
    }

    public AmmoData TheData { get; set; }

    public Location TheLocation { get; set; }

    [XmlIgnore]
    public WeaponGear Weapon
    {
        get { return weapon; }
        set { weapon = value; }
    }

    [XmlIgnore]
    public Mech GetMech
    {
        get { return weapon.GetMech; }
        set { }
    }

    [XmlIgnore]
    public Location GetLocation
    {
        get { return TheLocation; }
        set { TheLocation = value; }
    }

    public string Name => TheData.Name;

    public int BV => TheData.BV;

    public int Shots => TheData.Shots;

    public bool BVDefensive => false;

    public decimal GetWeight()
    {
        return TheData.Weight;
    }

    public int GetCrits()
    {
        return 1;
    }

    /// <summary>
    /// One movable crit whose gear is this bin, so explosive ammo can be found slot by slot.
    /// </summary>
    public void AddCrits()
    {
        Mech theMech = GetMech;
        if (!theMech.LocationData[TheLocation].AddCrit(new MechCrit(ToString(), MechCrit.Type.Movable, this)))
        {
            theMech.Status.AddError("Unable to place " + ToString() + " in location " + TheLocation.ToString());
        }
    }

    public void Move(Location oldLocation, Location newLocation)
    {
        TheLocation = newLocation;
        GetMech.NeedsUpdate();
    }

    public bool LegalLocation(Location testLocation)
    {
        return true;
    }

    /// <summary>
    /// Takes the bin out of its weapon.
    /// </summary>
    public void Remove()
    {
        weapon.Ammo.Remove(this);
        GetMech.NeedsUpdate();
    }

    public override string ToString()
    {
        return TheData.Name;
    }
}
