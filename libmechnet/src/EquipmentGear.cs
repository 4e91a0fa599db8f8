/*
 * Wraps one GearData item placed in a mech location and passes crits, weight, name and BV through
 * to that data. It reads and writes itself as an Equipment XML element containing tech base, name
 * and location, in that order. ReadXml looks the data up again through Gear.FindGear using the
 * name and tech, so the element order written by WriteXml must match what ReadXml expects.
 */
using System.Xml;

using System.Xml.Serialization;

namespace libmech.net;

[XmlRoot("GearInfo")]
public class EquipmentGear : StandardGear, IXmlSerializable, IBVGear
{
    private GearData theData;

    public EquipmentGear()
    {
        // The parameterless form exists for XML loading; the gear data and location are filled in
        // by ReadXml.
        theMech = null;
    }

    public EquipmentGear(Mech theMech, GearData theData, Location theLocation)
    : base(theMech, theLocation)
    {
        this.theData = theData;
    }

    public override int GetCrits()
    {
        return theData.CritSpaces(theMech);
    }

    public override decimal GetWeight()
    {
        return theData.Weight(theMech);
    }

    public override string ToString()
    {
        return theData.Name;
    }

    public GearData TheData => theData;

    public string LocationString()
    {
        return theLocation.ToShortString();
    }

    /// <summary>
    /// No schema is supplied; returning null is what IXmlSerializable expects.
    /// </summary>
    public System.Xml.Schema.XmlSchema GetSchema()
    {
        return null;
    }

    /// <summary>
    /// Reads tech, then name, then location, in the order WriteXml emits them. Only the name and
    /// tech are stored, and the full gear data is recovered by lookup.
    /// </summary>
    public void ReadXml(XmlReader reader)
    {
        reader.ReadStartElement("Equipment");
        var techSerializer = new XmlSerializer(typeof(TechBase));
        var tech = (TechBase)techSerializer.Deserialize(reader);
        reader.ReadStartElement("Name");
        var name = reader.ReadString();
        reader.ReadEndElement();
        // If the lookup finds nothing, the data stays as whatever FindGear returns, and later
        // delegating members use that value.
        theData = Gear.FindGear(name, tech);
        var locationSerializer = new XmlSerializer(typeof(Location));
        theLocation = (Location)locationSerializer.Deserialize(reader);
        reader.ReadEndElement();
    }

    public void WriteXml(XmlWriter writer)
    {
        writer.WriteStartElement("Equipment");
        var techSerializer = new XmlSerializer(typeof(TechBase));
        techSerializer.Serialize(writer, theData.Tech);
        writer.WriteElementString("Name", theData.Name);
        var locationSerializer = new XmlSerializer(typeof(Location));
        locationSerializer.Serialize(writer, theLocation);
        writer.WriteEndElement();
    }

    public bool BVDefensive => theData.BVDefensive;

    public string Name => theData.Name;

    public int BV => theData.BV;
}
