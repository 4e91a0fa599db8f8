/*
 * Stores one value of type T for each tonnage from 20 to 100 in steps of 5, which is 17 entries,
 * in a dictionary keyed by tonnage. Callers can set every entry to one value or set entries one at
 * a time, and the string overloads convert text with Convert.ChangeType before storing it. IsFixed
 * drives both text forms: ToString gives the single value or "Varies", and the XML holds either
 * one Value element or one element per tonnage from T20 to T100, which ReadXml reads back in that
 * order.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace libmech.net
{
    public class GearLookup<T> : IXmlSerializable where T : IConvertible,IComparable
    {
        /// <summary>
        /// Keys are tonnages; the constructor creates all 17 keys, so IsFixed, Copy and WriteXml
        /// can index any of them.
        /// </summary>
        public SerializableDictionary<int, T> valueLookup;
        
        public GearLookup()
        {
            valueLookup = new SerializableDictionary<int, T>();
            // Filling with default(T), for example 0 for int, means a new lookup reports IsFixed
            // as true.
            for (int key = 20; key <= 100; key += 5)
            {
                valueLookup[key]=default(T);
            }
        }
        public void SetFixedValue(T newValue)
        {
            for (int key = 20; key <= 100; key += 5)
            {
                valueLookup[key] = newValue;
            }
        }

        public void SetFixedValue(String s)
        {
            // Throws if the string can't be converted to T, for example "abc" for int, and then no
            // entry is changed.
            T value = (T)Convert.ChangeType(s,typeof(T));
            SetFixedValue(value);
        }
        [XmlIgnore]
        public bool IsFixed
        {
            get
            {
                // Every later entry is compared with the 20-ton entry and the first mismatch
                // returns false, so true needs all 17 entries to be equal.
                T value = valueLookup[20];
                for (int key = 25; key <= 100; key += 5)
                {
                    if (value.CompareTo(valueLookup[key]) != 0) return false;
                }
                return true;
            }
        }
        public void SetVariableValue(int tonnage, T newValue)
        {
            // This checks only that the tonnage divides by 5, not that it lies between 20 and 100.
            if (tonnage % 5 != 0) throw (new ArgumentException("tonnage must be divisible by 5"));
            valueLookup[tonnage] = newValue;
        }
        public void SetVariableValue(int tonnage, String newValueString)
        {
            T value = (T)Convert.ChangeType(newValueString, typeof(T));
            SetVariableValue(tonnage,value);
        }
        public T GetValue(int tonnage)
        {
            if (tonnage % 5 != 0) throw (new ArgumentException("tonnage must be divisible by 5"));
            return valueLookup[tonnage];
        }
        public T this[int tonnage]
        {
            get
            {
                if (tonnage % 5 != 0) throw (new ArgumentException("tonnage must be divisible by 5"));
                return valueLookup[tonnage];
            }
            set
            {
                if (tonnage % 5 != 0) throw (new ArgumentException("tonnage must be divisible by 5"));
                valueLookup[tonnage] = value;
            }
        }
        public GearLookup<T> Copy()
        {
            // The copy starts with default values and then each of the 17 entries is overwritten,
            // so it ends with its own dictionary holding the same values.
            GearLookup<T> retVal = new GearLookup<T>();
            for (int key = 20; key <= 100; key += 5)
            {
                retVal[key] = valueLookup[key];
            }
            return retVal;
        }
        public override String ToString()
        {
            if(IsFixed) {return valueLookup[20].ToString();}
            return "Varies";
        }
        public XmlSchema GetSchema() { return null; }
        public void ReadXml(XmlReader reader)
        {
            // The reader starts on the wrapping element, so its emptiness has to be read before
            // Read moves past it; an empty wrapper leaves every entry as it was.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();
            if (wasEmpty)
            {
                return;
            }
            // Value holds one value that is applied to every tonnage. Otherwise VariableValues
            // must list T20 through T100 in ascending order, as WriteXml writes them, or
            // ReadStartElement throws.
            if (reader.Name == "Value")
            {
                reader.ReadStartElement("Value");
                T val = (T)reader.ReadContentAs(typeof(T), null);
                this.SetFixedValue(val);
                reader.ReadEndElement();
            }
            else
            {
                reader.ReadStartElement("VariableValues");
                for (int key = 20; key <= 100; key += 5)
                {
                    reader.ReadStartElement("T"+key);
                    T val = (T)reader.ReadContentAs(typeof(T), null);
                    this.SetVariableValue(key, val);
                    reader.ReadEndElement();
                }        
                reader.ReadEndElement();
            }
            // Consumes the wrapper's end tag, which leaves the caller's reader positioned after
            // this object.
            reader.ReadEndElement();
        }
        public void WriteXml(XmlWriter writer)
        {
            // Writes only the inner content, because the wrapping element is written by whatever
            // serializes this object.
            if (this.IsFixed)
            {
                writer.WriteStartElement("Value");
                writer.WriteValue(valueLookup[20]);
                writer.WriteEndElement();
            }
            else
            {
                writer.WriteStartElement("VariableValues");
                for (int key = 20; key <= 100; key += 5)
                {
                    writer.WriteStartElement("T" + key);
                    writer.WriteValue(valueLookup[key]);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
    }
}
