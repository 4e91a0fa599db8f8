/*
 * Defines weapon damage as a base class whose members each throw NotImplementedException,
 * overridden by kinds such as VariableDamage, which holds one value per range band. The XmlInclude
 * list lets XmlSerializer write and read those subclasses wherever a Damage is declared.
 */
using System;
using System.Xml.Serialization;

namespace libmech.net
{
    /// <summary>
    /// A class that models a weapon's damage
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(FixedDamage)), XmlInclude(typeof(MissileDamage)), XmlInclude(typeof(VariableDamage)), XmlInclude(typeof(MeleeDamage))]
    public class Damage
    {
        /// <summary>
        /// Public parameterless constructors here and in VariableDamage let XmlSerializer create
        /// instances.
        /// </summary>
        public Damage()
        {
        }

        /// <summary>
        /// Throws unless a subclass overrides it, so callers holding a plain Damage get
        /// NotImplementedException from every member.
        /// </summary>
        public virtual string DamageString
        {
            get { throw new NotImplementedException(); }
        }

        public virtual int DamageValue()
        {
            throw new NotImplementedException();
        }

        public virtual int DamageValue(Mech theMech)
        {
            throw new NotImplementedException();
        }

        public virtual string DamageTypeString
        {
            get { throw new NotImplementedException(); }
        }



    }

    [Serializable]
    public class VariableDamage : Damage
    {
        private int shortRange;
        private int mediumRange;
        private int longRange;

        public VariableDamage()
        {
        }

        /// <summary>
        /// No ordering between the three values is checked.
        /// </summary>
        public VariableDamage(int shortRange, int mediumRange, int longRange)
        {
            this.shortRange = shortRange;
            this.mediumRange = mediumRange;
            this.longRange = longRange;
        }

        public int ShortRange
        {
            get { return shortRange; }
            set { shortRange = value; }
        }

        public int MediumRange
        {
            get { return mediumRange; }
            set { mediumRange = value; }
        }

        public int LongRange
        {
            get { return longRange; }
            set { longRange = value; }
        }

        public override string DamageString
        {
            // Short, medium and long values joined with slashes; for example 10, 8 and 5 give
            // "10/8/5".
            get { return shortRange.ToString() + "/" + mediumRange.ToString() + "/" + longRange.ToString(); }
        }

        public override int DamageValue()
        {
            // The single damage figure is the short-range value; the Mech overload ignores the
            // mech and returns the same.
            return shortRange;
        }

        public override int DamageValue(Mech theMech)
        {
            return DamageValue();
        }

        public override string DamageTypeString
        {
            get { return "Variable by Range"; }
        }
    }

}
