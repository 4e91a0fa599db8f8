/*
 * A Damage that is a constant number, the same with or without a mech, and DamageString gives that
 * number as text. The parameterless constructor starts at 0, and Value is the public read/write
 * property that XmlSerializer round-trips.
 */
using System;
using System.Xml.Serialization;

namespace libmech.net
{
    [Serializable()]
    public class FixedDamage : Damage
    {
        int damageValue;

        public FixedDamage(int theValue)
        {
            damageValue = theValue;

        }

        public FixedDamage()
        {
            damageValue = 0;
        }
        public int Value { get { return damageValue; } set { damageValue = value; } }
        public override string DamageString
        {
            get
            {
                return damageValue.ToString();
            }
        }

        public override int DamageValue()
        {
            return damageValue;
        }
        public override int DamageValue(Mech theMech)
        {
            return damageValue;
        }
        public override string DamageTypeString
        {
            get
            {
                return "Fixed";
            }
        }
    }
}
