/*
 * Represents one armor kind as a small value object over a private enumeration, with display names
 * used both for ToString and as XML text. Static properties hand out a new instance on each call.
 * Equality, hashing, == and ordering all work on the underlying kind, so separate instances of the
 * same kind are interchangeable. The static constructor builds the name table and the kind lists
 * offered to each tech base, and each kind also carries a per-ton price.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace libmech.net
{
    [Serializable]
    public class ArmorType : IComparable<ArmorType>, IXmlSerializable
    {
        /// <summary>
        /// Declaration order sets CompareTo's order: Standard, Stealth, Light Ferro-Fibrous,
        /// Ferro-Fibrous, Heavy Ferro-Fibrous. A new kind also needs a name in the static
        /// constructor, or ToString, WriteXml and parsing fail for it.
        /// </summary>
        private enum ArmorTypes {
            Standard,
            Stealth,
            LightFerroFibrous,
            FerroFibrous,
            HeavyFerroFibrous
        }
        ArmorTypes theType;

        /// <summary>
        /// Maps each kind to the exact text written to and parsed from XML; parsing matches these
        /// strings exactly, case included.
        /// </summary>
        static Dictionary<ArmorTypes, string> typeNameLookup;

        // So we can parse them from a file.

        static ArmorType() 
        {
            typeNameLookup = new Dictionary<ArmorTypes, string>();
            typeNameLookup[ArmorTypes.Standard] = "Standard";
            typeNameLookup[ArmorTypes.Stealth] = "Stealth";
            typeNameLookup[ArmorTypes.LightFerroFibrous] = "Light Ferro-Fibrous";
            typeNameLookup[ArmorTypes.FerroFibrous] = "Ferro-Fibrous";
            typeNameLookup[ArmorTypes.HeavyFerroFibrous] = "Heavy Ferro-Fibrous";

            allTypes = new List<ArmorType>();
            allTypes.Add(Standard);
            allTypes.Add(Stealth);
            allTypes.Add(LightFerroFibrous);
            allTypes.Add(FerroFibrous);
            allTypes.Add(HeavyFerroFibrous);

            // Clan mechs are offered only Standard and Ferro-Fibrous.
            clanTypes = new List<ArmorType>();
            clanTypes.Add(Standard);
            clanTypes.Add(FerroFibrous);
        }

        /// <summary>
        /// Used by the serializer; the kind stays at the enumeration's first value, Standard, until
        /// ReadXml sets it.
        /// </summary>
        public ArmorType()
        {
        }

        private ArmorType(ArmorTypes theType)
        {
            this.theType = theType;
        }

        /// <summary>
        /// Each call builds a fresh instance, so compare with == or Equals, which match by kind,
        /// not by reference.
        /// </summary>
        public static ArmorType Standard
        {
            get { return new ArmorType(ArmorTypes.Standard); }
        }

        public static ArmorType Stealth
        {
            get { return new ArmorType(ArmorTypes.Stealth); }
        }

        public static ArmorType LightFerroFibrous
        {
            get { return new ArmorType(ArmorTypes.LightFerroFibrous); }
        }
        
        public static ArmorType FerroFibrous
        {
            get { return new ArmorType(ArmorTypes.FerroFibrous); }
        }

        public static ArmorType HeavyFerroFibrous
        {
            get { return new ArmorType(ArmorTypes.HeavyFerroFibrous); }
        }

        private static List<ArmorType> allTypes;
        public static IList<ArmorType> AllTypes
        {
            get { return allTypes; }
        }

        private static List<ArmorType> clanTypes;
        public static IList<ArmorType> ClanTypes
        {
            get { return clanTypes; }
        }

        /// <summary>
        /// Clan gets the two-entry Clan list; Inner Sphere and any other tech base get all five
        /// kinds.
        /// </summary>
        public static IList<ArmorType> MechTypes(TechBase theTech)
        {
            if (theTech == TechBase.Clan)
            {
                return ClanTypes;
            }
            else if (theTech == TechBase.IS)
            {
                return AllTypes;
            }
            else // Both
            {
                return AllTypes;
            }
        }

        private ArmorTypes ParseType(string typeName)
        {
            // Linear search over the name table. Only an exact display name such as "Light
            // Ferro-Fibrous" matches; an enumeration-style name like "LightFerroFibrous" throws
            // ArgumentException.
            foreach (ArmorTypes typ in typeNameLookup.Keys)
            {
                if (typeNameLookup[typ] == typeName)
                {
                    return typ;
                }
            }
            throw new ArgumentException("Bogus Type Name");
        }


        // And in a constructor
        public ArmorType(string typeName)
        {
            theType = ParseType(typeName);
        }

        public override string ToString()
        {
            return typeNameLookup[theType];
        }

        public int CompareTo(ArmorType other)
        {
            return theType.CompareTo(other.theType);
        }

        public override bool Equals(object obj)
        {
            if (obj is ArmorType)
            {
                ArmorType that = obj as ArmorType;
                return that.theType.Equals(this.theType);
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return theType.GetHashCode();
        }

        /// <summary>
        /// object.Equals(object, object) returns true for two nulls and false when only one side is
        /// null, before it calls the override, so comparing with null does not throw.
        /// </summary>
        public static bool operator ==(ArmorType lhs, ArmorType rhs)
        {
            return Equals(lhs, rhs);
        }

        public static bool operator !=(ArmorType lhs, ArmorType rhs)
        {
            return !Equals(lhs, rhs);
        }


        public XmlSchema GetSchema()
        {
            return null;
        }
        public void ReadXml(XmlReader reader)
        {
            // Reads the current element's text and moves past it; WriteXml writes bare text,
            // leaving the element itself to the caller.
            theType = ParseType(reader.ReadElementString());
        }
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteString(typeNameLookup[theType]);
        }

        /// <summary>
        /// The factor in determining battle value
        /// </summary>
        public float BVMultiplier
        {
            // The same for every kind, so armor type does not change battle value here.
            get { return 1.0f; }
        }

        /// <summary>
        /// Returns the cost of armor per ton.  Note that this doesn't vary by tonnage
        /// for Megamek, and it doesn't calculate the zero-cost for standard armor.
        /// </summary>
        public int CostPerTon
        {
            // Price per ton from a base of 10000: Standard 10000, Ferro-Fibrous 20000, Light
            // 15000, Heavy 25000, Stealth 50000.
            get
            {
                if (theType == ArmorTypes.Standard)
                {
                    return 10000;
                }
                else if (theType == ArmorTypes.FerroFibrous)
                {
                    return 10000 * 2;
                }
                else if (theType == ArmorTypes.LightFerroFibrous)
                {
                    return (10000 * 3) / 2;
                }
                else if (theType == ArmorTypes.HeavyFerroFibrous)
                {
                    return (10000 * 5) / 2;
                }
                else if (theType == ArmorTypes.Stealth)
                {
                    return 10000 * 5;
                }
                else
                {
                    throw new System.ArgumentException("Unknown Armor Type");
                }
            }
        }
    }

}
