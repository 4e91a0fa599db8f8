/*
 * Represents a weapon category as a small class around a private enum, in the same pattern as
 * Location: a name per value, an AllTypes list, ordering by declaration order, equality by value,
 * and XML as the name text. Each static property returns a new instance, so categories must be
 * compared by value. Parsing requires an exact name match. Unlike Location, its == and != call
 * Equals on the left operand.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Collections.Generic;

namespace libmech.net
{
	[Serializable()]
	public class WeaponCategory: IComparable<WeaponCategory>, IXmlSerializable
	{
	    /// <summary>
	    /// Declaration order sets CompareTo order. All is 0 and is therefore the default value.
	    /// </summary>
	    private enum WeaponCategorys
	    {
	        All = 0,
			Ballistic,
			Energy,
			Gauss,
			Missile,
			Artillery,
			Melee
	    };

	    #region variables
	    WeaponCategorys theType;

	    /// <summary>
	    /// Names used by ToString, WriteXml and ParseType; each one matches its enum member's
	    /// spelling.
	    /// </summary>
	    static Dictionary<WeaponCategorys, string> typeNameLookup;
		static List<WeaponCategory> allTypes;
	    #endregion
	
	    #region creation/destruction
	    static WeaponCategory()
		{
			typeNameLookup = new Dictionary<WeaponCategorys, string>();
			typeNameLookup[WeaponCategorys.All] = "All";
			typeNameLookup[WeaponCategorys.Ballistic] = "Ballistic";
			typeNameLookup[WeaponCategorys.Energy] = "Energy";
			typeNameLookup[WeaponCategorys.Gauss] = "Gauss";
			typeNameLookup[WeaponCategorys.Missile] = "Missile";
			typeNameLookup[WeaponCategorys.Artillery] = "Artillery";
	        typeNameLookup[WeaponCategorys.Melee] = "Melee";
			// AllTypes starts with All itself, followed by the six real categories in declaration
			// order.
			allTypes = new List<WeaponCategory>();
			allTypes.Add(All);
			allTypes.Add(Ballistic);
			allTypes.Add(Energy);
			allTypes.Add(Gauss);
			allTypes.Add(Missile);
			allTypes.Add(Artillery);
			allTypes.Add(Melee);
		}


	    /// <summary>
	    /// For serializers: the category stays All until ReadXml sets it.
	    /// </summary>
	    public WeaponCategory()
		{
		}
	    
	    #region type creation
	    private WeaponCategory(WeaponCategorys theType)
	    {
			this.theType = theType;
	    }

	    /// <summary>
	    /// Each read builds a new object, so use == or Equals rather than reference comparison.
	    /// </summary>
	    public static WeaponCategory All
		{
			get {return new WeaponCategory(WeaponCategorys.All);}
		}

	    public static WeaponCategory Ballistic
		{
			get {return new WeaponCategory(WeaponCategorys.Ballistic);}
		}

	    public static WeaponCategory Energy
		{
			get {return new WeaponCategory(WeaponCategorys.Energy);}
		}

	    public static WeaponCategory Gauss
		{
			get {return new WeaponCategory(WeaponCategorys.Gauss);}
		}

	    public static WeaponCategory Missile
		{
			get {return new WeaponCategory(WeaponCategorys.Missile);}
		}

	    public static WeaponCategory Artillery
		{
			get {return new WeaponCategory(WeaponCategorys.Artillery);}
		}

	    public static WeaponCategory Melee
		{
			get {return new WeaponCategory(WeaponCategorys.Melee);}
		}

	    public static IList<WeaponCategory> AllTypes
		{
			get
				{return allTypes;}
		}
	    #endregion

	    /// <summary>
	    /// Exact, case-sensitive match on the names; anything else throws ArgumentException.
	    /// </summary>
	    private WeaponCategorys ParseType(string typeName)
		{
			foreach (WeaponCategorys theType in typeNameLookup.Keys)
			{
				if (typeNameLookup[theType] == typeName)
				{
					return theType;
				}
			}
			throw new ArgumentException("Bogus Type Name");
		}

	    public WeaponCategory(string typeName)
		{
			theType = ParseType(typeName);
		}

	    public override string ToString()
		{
			return typeNameLookup[theType];
		}
	    #endregion

	    #region comparator
		public int CompareTo(WeaponCategory other)
		{
			return theType.CompareTo(other.theType);
		}
	    #endregion

	    #region IEquatable
	    /// <summary>
	    /// True only for another WeaponCategory with the same enum value; null gives false.
	    /// </summary>
	    public override bool Equals(object obj)
		{
			if (!(obj is WeaponCategory))
			{
				return false;
			}
			WeaponCategory other = obj as WeaponCategory;
			return other.theType.Equals(theType);
		}

	    public override int GetHashCode()
		{
			return theType.GetHashCode();
		}

	    /// <summary>
	    /// lhs must not be null, because Equals is called on it; a null rhs compares unequal.
	    /// </summary>
	    public static bool operator==(WeaponCategory lhs, WeaponCategory rhs)
		{
			return lhs.Equals(rhs);
		}

	    public static bool operator!=(WeaponCategory lhs, WeaponCategory rhs)
		{
			return !lhs.Equals(rhs);
		}
	    #endregion

		#region IXmlSerializable
		public System.Xml.Schema.XmlSchema GetSchema()
	    {
	        return null;
	    }

	    /// <summary>
	    /// Reads the element's text, which must be one of the names.
	    /// </summary>
	    public void ReadXml(XmlReader reader)
	    {
	    	theType = ParseType(reader.ReadElementString());
	    }

	    /// <summary>
	    /// Writes only the name; the serializer supplies the enclosing element.
	    /// </summary>
	    public void WriteXml(XmlWriter writer)
	    {
	        writer.WriteString(typeNameLookup[theType]);
	    }
	    #endregion

	}
}
