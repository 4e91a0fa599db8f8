/*
 * Represents a technology base that is either Inner Sphere or Clan, backed by a private enum. The
 * static constructor builds shared IS and Clan instances and a list of both. A static map of
 * display names serves ToString, the XML methods and the string constructor, which parses a
 * display name back to the enum. Equality, hash code and ordering all use the enum value, so
 * separately built instances of the same level are equal, and Inner Sphere sorts before Clan.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace libmech.net
{
    [Serializable()]
    public class TechBase : IComparable<TechBase>, IXmlSerializable, IComparable
    {
        /// <summary>
        /// Declaration order sets the ordering that CompareTo uses, so IS sorts before Clan.
        /// </summary>
        enum TechLevels
        {
            IS, Clan
        }
        private TechLevels theType = TechLevels.IS;
        /// <summary>
        /// Maps each level to its display name; ToString, parsing and XML writing all index it by
        /// level.
        /// </summary>
        private static Dictionary<TechLevels, String> typeNameLookup;
        private static List<TechBase> allTypes;
        public static TechBase IS { get { return iS; } }
        private static TechBase iS;
        public static TechBase Clan { get { return clan; } }
        private static TechBase clan;
        static TechBase() {
            typeNameLookup = new Dictionary<TechLevels, String>();
            typeNameLookup[TechLevels.IS] = "Inner Sphere";
            typeNameLookup[TechLevels.Clan]= "Clan";

            iS = new TechBase(TechLevels.IS);
            clan = new TechBase(TechLevels.Clan);
            
            allTypes = new List<TechBase>();
            // These run after iS and clan are assigned, so the list holds the two instances rather
            // than nulls.
            allTypes.Add(IS);
            allTypes.Add(Clan);

        }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances; ReadXml then
        /// sets the level.
        /// </summary>
        public TechBase()
        {
            theType = TechLevels.IS;
        }
        private TechBase(TechLevels theType)
        {
            this.theType = theType;
        }
        public static IList<TechBase> AllTypes { get { return allTypes; } }
        /// <summary>
        /// The display name must match exactly and is case-sensitive: "Inner Sphere" gives IS,
        /// while "inner sphere" throws ArgumentException.
        /// </summary>
        private TechLevels ParseType(String typeName)
        {
            foreach(TechLevels lvl in typeNameLookup.Keys)
            {
                if(typeNameLookup[lvl]==typeName)
                {
                    return lvl;
                }
            }
            throw (new ArgumentException("Bogus Type Name"));
        }
        public TechBase(String typeName)
        {
            theType = ParseType(typeName);
        }
        public override string ToString()
        {
            return typeNameLookup[theType];
        }
        public int CompareTo(TechBase other)
        {
            return theType.CompareTo(other.theType);
        }
        public override bool Equals(object obj)
        {
            if (!(obj is TechBase))
            {
                return false;
            }
            TechBase other = obj as TechBase;
            return (other.theType.Equals(this.theType));
        }
        public override int GetHashCode()
        {
            return this.theType.GetHashCode();
        }
        public static bool operator==(TechBase lhs, TechBase rhs)
        {
            // The casts to object compare references, so these null checks don't call this
            // operator again; two nulls are equal and a single null is not.
            if((object)lhs==null && (object)rhs==null)
            {
                return true;
            }
            if ((object)lhs == null || (object)rhs == null)
            {
                return false;
            }
            return lhs.Equals(rhs);

        }
        public static bool operator!=(TechBase lhs, TechBase rhs)
        {
            if ((object)lhs == null && (object)rhs == null)
            {
                return false;
            }
            if ((object)lhs == null || (object)rhs == null)
            {
                return true;
            }
            return !lhs.Equals(rhs);
        }
        public XmlSchema GetSchema() { return null; }
        public void ReadXml(XmlReader reader)
        {
            // ReadElementString takes the element's text and moves past its end tag; WriteXml
            // writes only that text, so both sides use the display name.
            theType = ParseType(reader.ReadElementString());
        }
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteString(typeNameLookup[theType]);
        }

        public int CompareTo(object obj)
        {
            if (!(obj is TechBase))
            {
                return GetHashCode() - obj.GetHashCode();
            }
            return CompareTo(obj as TechBase);
        }
    }
}
