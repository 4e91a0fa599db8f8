/*
 * Holds the definition of one weapon type: category, heat, four range bands, a Damage object, the
 * allowed ammo, and flags such as explosive or one-shot. It is serialized by XmlSerializer with
 * WeaponGear as its root element name. Description extends the base text with these values for
 * display.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace libmech.net
{
    [Serializable()]
    [XmlRoot("WeaponGear")]
    public class WeaponData : GearData
    {
        private WeaponCategory category;
        private int rapidFire;
        private int heat;
        private int minRange;
        private int shortRange;
        private int medRange;
        private int longRange;
        private Damage damage;
        private List<AmmoData> ammoTypes;
        private bool explosive;
        private bool splittable;
        private bool artemis;

        /// <summary>
        /// Each default set here must match the DefaultValue attribute on the same property,
        /// because XmlSerializer omits a value equal to the attribute, and when that element is
        /// missing on reading, the constructor's value is what remains.
        /// </summary>
        public WeaponData()
        {
            name = "New Weapon";
            type = GearType.Weapon;
            category = new WeaponCategory();
            heat = 0;
            // Starts with zero fixed damage rather than null, so Description can read DamageString
            // on a new weapon.
            damage = new FixedDamage(0);
            minRange = 0;
            shortRange = 0;
            medRange = 0;
            longRange = 0;
            rapidFire = 1;
            // An empty ammo list rather than null, so callers can add to AmmoTypes at once.
            ammoTypes = new List<AmmoData>();
        }

        public WeaponCategory Category
        {
            get
            {
                return category;
            }
            set
            {
                category = value;
            }
        }

        /// <summary>
        /// Matches the constructor's 1, so a weapon with a RapidFire of 1 writes no element and
        /// reads back as 1.
        /// </summary>
        [System.ComponentModel.DefaultValue(1)]
        public int RapidFire
        {
            get
            {
                return rapidFire;
            }
            set
            {
                rapidFire = value;
            }
        }

        public int Heat
        {
            get
            {
                return heat;
            }
            set
            {
                heat = value;
            }
        }

        public int MinRange
        {
            get
            {
                return minRange;
            }
            set
            {
                minRange = value;
            }
        }

        public int ShortRange
        {
            get
            {
                return shortRange;
            }
            set
            {
                shortRange = value;
            }
        }

        public int MedRange
        {
            get
            {
                return medRange;
            }
            set
            {
                medRange = value;
            }
        }

        public int LongRange
        {
            get
            {
                return longRange;
            }
            set
            {
                longRange = value;
            }
        }

        public Damage Damage
        {
            get
            {
                return damage;
            }
            set
            {
                damage = value;
            }
        }

        public List<AmmoData> AmmoTypes
        {
            get
            {
                return ammoTypes;
            }
            set
            {
                ammoTypes = value;
            }
        }

        /// <summary>
        /// False here matches the field's default, so only true values are written; Splittable and
        /// ArtemisEnabled follow the same rule.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool Explosive
        {
            get
            {
                return explosive;
            }
            set
            {
                explosive = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool Splittable
        {
            get
            {
                return splittable;
            }
            set
            {
                splittable = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool ArtemisEnabled
        {
            get
            {
                return artemis;
            }
            set
            {
                artemis = value;
            }
        }

        /// <summary>
        /// An auto-property that starts false, which matches this attribute.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool OneShot
        {
            get;
            set;
        }

        /// <summary>
        /// Starts at 0 like OneShot's false, so it is written only when set.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        public int OneShotBV
        {
            get;
            set;
        }


        /// <summary>
        /// Appends one line each for category, heat and the damage string, then the four ranges
        /// indented under a Ranges heading, each ending in a newline; RapidFire, ammo and the flags
        /// are not listed.
        /// </summary>
        public override string Description()
        {
            StringBuilder retVal = new StringBuilder(base.Description());
            retVal.Append("\n");
            retVal.Append("Category: " + category.ToString() + "\n");
            retVal.Append("Heat: " + heat.ToString() + "\n");
            retVal.Append("Damage: " + damage.DamageString + "\n");
            retVal.Append("Ranges:\n");
            retVal.Append("  Min: " + minRange.ToString() + "\n");
            retVal.Append("  Short: " + shortRange.ToString() + "\n");
            retVal.Append("  Med: " + medRange.ToString() + "\n");
            retVal.Append("  Long: " + longRange.ToString() + "\n");
            return retVal.ToString();
        }
    }
}
