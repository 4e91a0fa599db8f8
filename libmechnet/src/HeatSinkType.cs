/*
 * Represents a heat sink kind, Single or Double, as a value object over a private enumeration, in
 * the same pattern as ArmorType. Static properties give a fresh instance per call, equality,
 * hashing, == and ordering go by kind, and the display name serves as XML text.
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
    public class HeatSinkType : IComparable<HeatSinkType>, IXmlSerializable
    {
        /// <summary>
        /// Declaration order gives CompareTo's order, Single before Double.
        /// </summary>
        private enum HeatSinkTypes {
            Single,
            Double
        }
        HeatSinkTypes theType;

        /// <summary>
        /// Name table for ToString, WriteXml and parsing; names must match exactly, case included.
        /// </summary>
        static Dictionary<HeatSinkTypes, string> typeNameLookup;

        // So we can parse them from a file.

        static HeatSinkType() 
        {
            typeNameLookup = new Dictionary<HeatSinkTypes, string>();
            typeNameLookup[HeatSinkTypes.Single] = "Single";
            typeNameLookup[HeatSinkTypes.Double] = "Double";

            allTypes = new List<HeatSinkType>();
            allTypes.Add(Single);
            allTypes.Add(Double);
        }

        /// <summary>
        /// Used by the serializer; the kind defaults to Single, the first enumeration value, until
        /// ReadXml runs.
        /// </summary>
        public HeatSinkType()
        {
        }

        private HeatSinkType(HeatSinkTypes theType)
        {
            this.theType = theType;
        }

        /// <summary>
        /// A fresh instance per call, so compare with == or Equals, not by reference.
        /// </summary>
        public static HeatSinkType Single
        {
            get { return new HeatSinkType(HeatSinkTypes.Single); }
        }

        public static HeatSinkType Double
        {
            get { return new HeatSinkType(HeatSinkTypes.Double); }
        }

        private static List<HeatSinkType> allTypes;
        public static IList<HeatSinkType> AllTypes
        {
            get { return allTypes; }
        }

        private HeatSinkTypes ParseType(string typeName)
        {
            // Throws ArgumentException for any text other than "Single" or "Double".
            foreach (HeatSinkTypes typ in typeNameLookup.Keys)
            {
                if (typeNameLookup[typ] == typeName)
                {
                    return typ;
                }
            }
            throw new ArgumentException("Bogus Type Name");
        }


        // And in a constructor
        public HeatSinkType(string typeName)
        {
            theType = ParseType(typeName);
        }

        public override string ToString()
        {
            return typeNameLookup[theType];
        }

        public int CompareTo(HeatSinkType other)
        {
            return theType.CompareTo(other.theType);
        }

        public override bool Equals(object obj)
        {
            if (obj is HeatSinkType)
            {
                HeatSinkType that = obj as HeatSinkType;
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
        /// A null on either side is handled by object.Equals before the override runs, so comparing
        /// with null does not throw.
        /// </summary>
        public static bool operator ==(HeatSinkType lhs, HeatSinkType rhs)
        {
            return Equals(lhs, rhs);
        }

        public static bool operator !=(HeatSinkType lhs, HeatSinkType rhs)
        {
            return !Equals(lhs, rhs);
        }


        public XmlSchema GetSchema()
        {
            return null;
        }
        /// <summary>
        /// Reads the element's text and moves past it; WriteXml writes only the text, and the
        /// caller writes the element.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            theType = ParseType(reader.ReadElementString());
        }
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteString(typeNameLookup[theType]);
        }

    }

}
