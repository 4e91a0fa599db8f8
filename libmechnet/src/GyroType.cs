/*
 * Models the four gyro kinds as a small value type over a private enum, with crit space, weight,
 * cost and BV figures for each kind. The static properties always return fresh objects, so
 * identity never matters: Equals, GetHashCode, == and CompareTo all go by the enum value. A static
 * constructor fills the name table that ToString, WriteXml and the string constructor share, and
 * builds the lists of kinds offered for each tech base. In XML a gyro is just its kind name as
 * element text, which ReadXml parses back.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace libmech.net
{
    [Serializable()]
    public class GyroType : IComparable<GyroType>, IXmlSerializable
    {
        /// <summary>
        /// Declaration order sets CompareTo's ordering: Compact, HeavyDuty, Standard, XL.
        /// </summary>
        private enum GyroTypes { Compact, HeavyDuty, Standard, XL };

        private GyroTypes theType;
        /// <summary>
        /// Maps each kind to the exact, case-sensitive name used in text and XML; ParseType
        /// searches its values to go the other way.
        /// </summary>
        static Dictionary<GyroTypes, string> typeNameLookup;
        static List<GyroType> allTypes;
        static List<GyroType> clanTypes;
        static List<GyroType> level1Types;

        static GyroType()
        {
            typeNameLookup = new Dictionary<GyroTypes, string>();
            typeNameLookup[GyroTypes.Compact] = "Compact";
            typeNameLookup[GyroTypes.HeavyDuty] = "HeavyDuty";
            typeNameLookup[GyroTypes.Standard] = "Standard";
            typeNameLookup[GyroTypes.XL] = "XL";
            
            allTypes = new List<GyroType>();
            allTypes.Add(Compact);
            allTypes.Add(HeavyDuty);
            allTypes.Add(Standard);
            allTypes.Add(XL);

            clanTypes = new List<GyroType>();
            clanTypes.Add(Standard);

            level1Types = new List<GyroType>();
            level1Types.Add(Standard);

        }

        /// <summary>
        /// Leaves theType at the enum's zero value, Compact, until ReadXml sets it; this is the
        /// public parameterless form XmlSerializer requires.
        /// </summary>
        public GyroType() { }

        private GyroType(GyroTypes theType)
        {
            this.theType = theType;
        }

        public static GyroType Compact
        {
            get
            {
                return new GyroType(GyroTypes.Compact);
            }
        }

        public static GyroType HeavyDuty
        {
            get
            {
                return new GyroType(GyroTypes.HeavyDuty);
            }
        }

        public static GyroType Standard
        {
            get
            {
                return new GyroType(GyroTypes.Standard);
            }
        }

        public static GyroType XL
        {
            get
            {
                return new GyroType(GyroTypes.XL);
            }
        }

        public static IList<GyroType> AllTypes
        {
            get
            {
                return allTypes;
            }
        }

        public static IList<GyroType> ClanTypes
        {
            get
            {
                return clanTypes;
            }
        }

        public static IList<GyroType> Level1Types
        {
            get
            {
                return level1Types;
            }
        }

        /// <summary>
        /// TechBase.IS gets all four kinds and Clan only Standard; any other TechBase value throws
        /// ArgumentException. The lists returned are the shared static ones.
        /// </summary>
        public static IList<GyroType> MechTypes(TechBase tech)
        {
            if (tech == TechBase.IS)
            {
                return allTypes;
            }
            if (tech == TechBase.Clan)
            {
                return clanTypes;
            }
            throw new ArgumentException("Bogus Tech Level");
        }

        /// <summary>
        /// Linear search for an exact match; an unknown or differently cased name throws
        /// ArgumentException, so a bad XML value fails the whole read.
        /// </summary>
        private GyroTypes ParseType(string typeName)
        {
            foreach (GyroTypes theType in typeNameLookup.Keys)
            {
                if (typeNameLookup[theType] == typeName)
                {
                    return theType;
                }
            }
            throw new ArgumentException("Bogus Type Name");
        }

        public string Text
        {
            get
            {
                // To distinguish between standard and heady duty
                // gryo, give HD gyros a text
                if (theType == GyroTypes.HeavyDuty)
                {
                    return "HD Gyro";
                }
                return "Gyro";
            }
        }


        public GyroType(string typeName)
        {
            theType = ParseType(typeName);
        }

        public override string ToString()
        {
            return typeNameLookup[theType];
        }

        /// <summary>
        /// Crit slots taken: Compact 2, Standard and HeavyDuty 4, XL 6.
        /// </summary>
        public int NumSpaces
        {
            get
            {
                switch (theType)
                {
                    case GyroTypes.Compact:
                        return 2;
                    case GyroTypes.HeavyDuty:
                    case GyroTypes.Standard:
                        return 4;
                    case GyroTypes.XL:
                        return 6;
                    default:
                        return 4;
                }
            }
        }

        /// <summary>
        /// The base weight is the engine rating divided by 100 and rounded up to whole tons, then
        /// scaled by kind. For rating 250 the base is 3: Standard 3, Compact 4.5, HeavyDuty 6, XL
        /// 1.5.
        /// </summary>
        public decimal Weight(Mech theMech)
        {
            decimal baseWeight = Math.Ceiling((decimal)theMech.Engine.Rating / 100);
            decimal mult = 1.0m;
            if (theType == GyroTypes.Compact)
            {
                mult = 1.5m;
            }
            else if (theType == GyroTypes.HeavyDuty)
            {
                mult = 2m;
            }
            else if (theType == GyroTypes.XL)
            {
                mult = .5m;
            }
            decimal retVal = baseWeight * mult;
            return retVal;
        }

        /// <summary>
        /// Weight times a price per ton, truncated to int: a 3-ton Standard gyro costs 900000 and a
        /// 1.5-ton XL 1125000. Weight is recomputed from the mech on every call.
        /// </summary>
        public int Cost(Mech theMech)
        {
            if (theType == GyroTypes.Standard)
            {
                return (int)(Weight(theMech) * 300000);
            }
            else if (theType == GyroTypes.Compact)
            {
                return (int)(Weight(theMech) * 400000);
            }
            else if (theType == GyroTypes.HeavyDuty)
            {
                return (int)(Weight(theMech) * 500000);
            }
            else if (theType == GyroTypes.XL)
            {
                return (int)(Weight(theMech) * 750000);
            }
            throw new ArgumentException("Unknown Gyro Type");
        }

        public int CompareTo(GyroType other)
        {
            return theType.CompareTo(other.theType);
        }

        /// <summary>
        /// A null argument fails the type test and returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is GyroType))
            {
                return false;
            }
            GyroType gt = obj as GyroType;
            return gt.theType.Equals(this.theType);
        }

        public override int GetHashCode()
        {
            return theType.GetHashCode();
        }

        /// <summary>
        /// Uses the static object.Equals, which returns true for two nulls and false for one null
        /// before calling the override, so comparing with null neither throws nor recurses into
        /// this operator.
        /// </summary>
        public static bool operator ==(GyroType lhs, GyroType rhs)
        {
            return Equals(lhs, rhs);
        }

        public static bool operator !=(GyroType lhs, GyroType rhs)
        {
            return !Equals(lhs, rhs);
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Consumes the current element and takes its text as the kind name, matching the bare
        /// string WriteXml writes.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            theType = ParseType(reader.ReadElementString());
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteString(typeNameLookup[theType]);
        }

        /// <summary>
        /// HeavyDuty gives 1.0, every other kind 0.5.
        /// </summary>
        public float BVModifier
        {
            get
            {
                if (theType == GyroTypes.HeavyDuty)
                {
                    return 1.0f;
                }
                return 0.5f;
            }
        }
    }
}
