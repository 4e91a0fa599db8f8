/*
 * Represents a body location as a small class around a private enum, with a fixed full name and
 * short label for each value. Locations order by enum declaration order, compare equal by value,
 * and serialize to XML as their full-name text. The static constructor builds the name tables and
 * the preset location lists once, before first use. Each static property such as Head returns a
 * fresh instance, so code must compare with == or Equals and not by reference. ParseType turns
 * full names back into values and backs both the string constructor and ReadXml.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Collections.Generic;

namespace libmech.net
{
	/// <summary>
	/// Because it implements IXmlSerializable, XmlSerializer writes a location as its full name
	/// through WriteXml and ReadXml, not as fields.
	/// </summary>
	[Serializable]
	public class Location: System.IComparable<Location>, IXmlSerializable
	{
	    /// <summary>
	    /// Declaration order drives CompareTo, so Head sorts first and None last. Head is value 0,
	    /// which makes it the default for a new instance.
	    /// </summary>
	    private enum Locations
	    {
	        Head = 0,
	        CenterTorso,
	        CenterTorsoRear,
	        LeftTorso,
	        LeftTorsoRear,
	        LeftArm,
	        LeftLeg,
	        RightArm,
	        RightLeg,
	        RightTorso,
	        RightTorsoRear,
	        None
	    };

	    #region variables
	    Locations theType;

	    /// <summary>
	    /// Full names, used by ToString, WriteXml and the parsing that reads them back.
	    /// </summary>
	    static Dictionary<Locations, string> typeNameLookup;
		static List<Location> allTypes;
		static List<Location> gearLocations;
		static List<Location> armorLocations;
	    /// <summary>
	    /// Short labels returned by ToShortString; for example, CenterTorsoRear gives "CT(R)" and
	    /// None gives "-".
	    /// </summary>
	    static Dictionary<Locations, string> shortNameLookup;
	    static List<Location> frontArmorLocations;
	    static List<Location> rearArmorLocations;
	    #endregion
	
	    #region creation/destruction
	    /// <summary>
	    /// The name tables are filled before the lists. The lists hold instances made by the static
	    /// properties, which touch only the private constructor.
	    /// </summary>
	    static Location()
		{
			typeNameLookup = new Dictionary<Locations, string>();
			typeNameLookup[Locations.Head] = "Head";
			typeNameLookup[Locations.CenterTorso] = "Center Torso";
			typeNameLookup[Locations.CenterTorsoRear] = "Center Torso Rear";
			typeNameLookup[Locations.LeftTorso] = "Left Torso";
			typeNameLookup[Locations.LeftTorsoRear] = "Left Torso Rear";
			typeNameLookup[Locations.LeftArm] = "Left Arm";
			typeNameLookup[Locations.LeftLeg] = "Left Leg";
			typeNameLookup[Locations.RightArm] = "Right Arm";
			typeNameLookup[Locations.RightLeg] = "Right Leg";
			typeNameLookup[Locations.RightTorso] = "Right Torso";
			typeNameLookup[Locations.RightTorsoRear] = "Right Torso Rear";
			typeNameLookup[Locations.None] = "None";
			shortNameLookup = new Dictionary<Locations, string>();
			shortNameLookup[Locations.Head] = "H";
			shortNameLookup[Locations.CenterTorso] = "CT";
			shortNameLookup[Locations.CenterTorsoRear] = "CT(R)";
			shortNameLookup[Locations.LeftTorso] = "LT";
			shortNameLookup[Locations.LeftTorsoRear] = "LT(R)";
			shortNameLookup[Locations.LeftArm] = "LA";
			shortNameLookup[Locations.LeftLeg] = "LL";
			shortNameLookup[Locations.RightArm] = "RA";
			shortNameLookup[Locations.RightLeg] = "RL";
			shortNameLookup[Locations.RightTorso] = "RT";
			shortNameLookup[Locations.RightTorsoRear] = "RT(R)";
			shortNameLookup[Locations.None] = "-";
			allTypes = new List<Location>();
			allTypes.Add(Head);
			allTypes.Add(CenterTorso);
			allTypes.Add(CenterTorsoRear);
			allTypes.Add(LeftTorso);
			allTypes.Add(LeftTorsoRear);
			allTypes.Add(LeftArm);
			allTypes.Add(LeftLeg);
			allTypes.Add(RightArm);
			allTypes.Add(RightLeg);
			allTypes.Add(RightTorso);
			allTypes.Add(RightTorsoRear);
			allTypes.Add(None);
			// The gear list has eight entries, with no rear entries and no None. Among these
			// lists, rear locations appear only in the armor lists.
			gearLocations = new List<Location>();
			gearLocations.Add(Head);
			gearLocations.Add(CenterTorso);
			gearLocations.Add(LeftTorso);
			gearLocations.Add(RightTorso);
			gearLocations.Add(LeftArm);
			gearLocations.Add(RightArm);
			gearLocations.Add(LeftLeg);
			gearLocations.Add(RightLeg);
			// The armor list holds all eleven values except None. The front and rear lists split
			// those same eleven into eight and three.
			armorLocations = new List<Location>();
			armorLocations.Add(Head);
			armorLocations.Add(CenterTorso);
			armorLocations.Add(CenterTorsoRear);
			armorLocations.Add(LeftTorso);
			armorLocations.Add(LeftTorsoRear);
			armorLocations.Add(RightTorso);
			armorLocations.Add(RightTorsoRear);
			armorLocations.Add(LeftArm);
			armorLocations.Add(RightArm);
			armorLocations.Add(LeftLeg);
			armorLocations.Add(RightLeg);
			frontArmorLocations = new List<Location>();
			frontArmorLocations.Add(Head);
			frontArmorLocations.Add(CenterTorso);
			frontArmorLocations.Add(LeftTorso);
			frontArmorLocations.Add(RightTorso);
			frontArmorLocations.Add(LeftArm);
			frontArmorLocations.Add(RightArm);
			frontArmorLocations.Add(LeftLeg);
			frontArmorLocations.Add(RightLeg);
			rearArmorLocations = new List<Location>();
			rearArmorLocations.Add(CenterTorsoRear);
			rearArmorLocations.Add(LeftTorsoRear);
			rearArmorLocations.Add(RightTorsoRear);
		}


	    /// <summary>
	    /// Used by serializers. theType stays Head, the enum default, until ReadXml replaces it.
	    /// </summary>
	    public Location()
		{
		}
	    
	    #region type creation
	    private Location(Locations theType)
	    {
			this.theType = theType;
	    }

	    /// <summary>
	    /// Each read builds a new object, so two reads are equal by == and Equals but are not the
	    /// same reference.
	    /// </summary>
	    public static Location Head
		{
			get {return new Location(Locations.Head);}
		}

	    public static Location CenterTorso
		{
			get {return new Location(Locations.CenterTorso);}
		}

	    public static Location CenterTorsoRear
		{
			get {return new Location(Locations.CenterTorsoRear);}
		}

	    public static Location LeftTorso
		{
			get {return new Location(Locations.LeftTorso);}
		}

	    public static Location LeftTorsoRear
		{
			get {return new Location(Locations.LeftTorsoRear);}
		}

	    public static Location LeftArm
		{
			get {return new Location(Locations.LeftArm);}
		}

	    public static Location LeftLeg
		{
			get {return new Location(Locations.LeftLeg);}
		}

	    public static Location RightArm
		{
			get {return new Location(Locations.RightArm);}
		}

	    public static Location RightLeg
		{
			get {return new Location(Locations.RightLeg);}
		}

	    public static Location RightTorso
		{
			get {return new Location(Locations.RightTorso);}
		}

	    public static Location RightTorsoRear
		{
			get {return new Location(Locations.RightTorsoRear);}
		}

	    public static Location None
		{
			get {return new Location(Locations.None);}
		}

	    /// <summary>
	    /// The shared static list itself is returned, so any change made through it is seen by
	    /// every later caller.
	    /// </summary>
	    public static IList<Location> AllTypes
		{
			get
				{return allTypes;}
		}

	    public static IList<Location> GearLocations
	    {
			get
				{return gearLocations;}
	    }

	    public static IList<Location> ArmorLocations
	    {
			get
				{return armorLocations;}
	    }

	    public static IList<Location> FrontArmorLocations
	    {
			get
				{return frontArmorLocations;}
	    }

	    public static IList<Location> RearArmorLocations
	    {
			get
				{return rearArmorLocations;}
	    }
	    #endregion

	    /// <summary>
	    /// Linear search for an exact, case-sensitive match on full names. "Center Torso" parses,
	    /// but "CT" or "center torso" throws ArgumentException.
	    /// </summary>
	    private Locations ParseType(string typeName)
		{
			foreach (Locations theType in typeNameLookup.Keys)
			{
				if (typeNameLookup[theType] == typeName)
				{
					return theType;
				}
			}
			throw new ArgumentException("Bogus Type Name");
		}

	    /// <summary>
	    /// Accepts full names only, not the short labels.
	    /// </summary>
	    public Location(string typeName)
		{
			theType = ParseType(typeName);
		}

	    public override string ToString()
		{
			return typeNameLookup[theType];
		}
	    #endregion

	    #region comparator
		/// <summary>
		/// Compares enum values, so Head &lt; CenterTorso &lt; ... &lt; None. other must not be
		/// null.
		/// </summary>
		public int CompareTo(Location other)
		{
			return theType.CompareTo(other.theType);
		}
	    #endregion

	    #region IEquatable
	    /// <summary>
	    /// True only for another Location with the same enum value. A null argument fails the is
	    /// test and gives false.
	    /// </summary>
	    public override bool Equals(object obj)
		{
			if (!(obj is Location))
			{
				return false;
			}
			Location other = obj as Location;
			return other.theType.Equals(theType);
		}

	    public override int GetHashCode()
		{
			return theType.GetHashCode();
		}

	    /// <summary>
	    /// Resolves to the static object.Equals, which returns true for two nulls and false when
	    /// only one side is null. Only then does it call the instance Equals, so it never recurses
	    /// into ==.
	    /// </summary>
	    public static bool operator==(Location lhs, Location rhs)
		{
			return Equals(lhs, rhs);
		}

	    public static bool operator!=(Location lhs, Location rhs)
		{
			return !Equals(lhs, rhs);
		}
	    #endregion

		#region IXmlSerializable
		public System.Xml.Schema.XmlSchema GetSchema()
	    {
	        return null;
	    }

	    /// <summary>
	    /// ReadElementString reads the element's text and moves past its end tag. The text must be
	    /// one of the full names, or ParseType throws.
	    /// </summary>
	    public void ReadXml(XmlReader reader)
	    {
	    	theType = ParseType(reader.ReadElementString());
	    }

	    /// <summary>
	    /// Writes only the name text; the serializer supplies the enclosing element.
	    /// </summary>
	    public void WriteXml(XmlWriter writer)
	    {
	        writer.WriteString(typeNameLookup[theType]);
	    }
	    #endregion


	    public string ToShortString()
	    {
	    	return shortNameLookup[theType];
	    }

	    /// <summary>
	    /// When Quad is set, LeftArm reads "Left Front Leg" and RightArm reads "Right Front Leg".
	    /// Every other value, including the legs, keeps its full name.
	    /// </summary>
	    public string ToReadableString(bool Quad)
	    {
	    	if (!Quad)
	    	{
	    		return typeNameLookup[theType];
			}
	    	if (theType == Locations.LeftArm)
	    	{
	    		return "Left Front Leg";
			}
	    	if (theType == Locations.RightArm)
	    	{
	    		return "Right Front Leg";
			}
	    	return typeNameLookup[theType];
	    }
	}
}
