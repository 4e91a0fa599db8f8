using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace libmech.net;

/// <summary>
/// The weapons and equipment of a mech (ammo lives in its weapon). Saved inside the mech XML one
/// Gear element per item, through GearFactory.
/// </summary>
public class MechGearList : IEnumerable<IGear>, IXmlSerializable
{
    private Mech theMech;

    private readonly List<IGear> items = new();

    public MechGearList()
    {
    }

    public MechGearList(Mech theMech)
    {
        this.theMech = theMech;
    }

    /// <summary>
    /// Items read from XML come back without a mech, so setting it hands it to each of them; an
    /// ammo bin reaches the mech through its weapon.
    /// </summary>
    public Mech TheMech
    {
        get { return theMech; }
        set
        {
            theMech = value;
            foreach (IGear gear in items)
            {
                gear.GetMech = value;
            }
        }
    }

    public void AddGear(GearData gearData, Location location)
    {
        items.Add(GearFactory.MakeGear(theMech, gearData, location));
        theMech.NeedsUpdate();
    }

    public void RemoveGear(IGear gear)
    {
        items.Remove(gear);
        theMech.NeedsUpdate();
    }

    public IEnumerator<IGear> GetEnumerator()
    {
        return items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return items.GetEnumerator();
    }

    public XmlSchema GetSchema()
    {
        return null;
    }

    public void ReadXml(XmlReader reader)
    {
        bool isEmpty = reader.IsEmptyElement;
        reader.ReadStartElement();
        if (isEmpty)
        {
            return;
        }
        while (reader.MoveToContent() == XmlNodeType.Element)
        {
            items.Add(GearFactory.ReadXml(reader));
        }
        reader.ReadEndElement();
    }

    public void WriteXml(XmlWriter writer)
    {
        foreach (IGear gear in items)
        {
            GearFactory.WriteXml(gear, writer);
        }
    }
}
