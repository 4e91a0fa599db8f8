/*
 * Holds the fixed description of one kind of mech gear: names, type, battle value, tech base and
 * cost. Weight and slot counts may be fixed or vary with mech tonnage, held in GearLookup tables.
 * WeaponData and EquipmentData are listed for XmlSerializer so they round-trip through GearData
 * references. Records sort by type, then name, then tech base, while equality and hashing use only
 * type and name.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace libmech.net
{
    /// <summary>
    /// The static "records" that describe any piece of gear
    /// that can be in the BattleMech.
    /// </summary>

    [Serializable]
    [XmlInclude(typeof(EquipmentData)), XmlInclude(typeof(WeaponData))]
    public class GearData : IComparable<GearData>
    {

        protected string name;
        protected string shortName;
        protected GearType type;

        protected int bv;
        protected bool bvDefensive; // true if Battle Value is added or subtracted depending on others

        /// <summary>
        /// Public fields so XmlSerializer writes them; SetWeight and SetCrits fill them with fixed
        /// or per-tonnage values.
        /// </summary>
        public GearLookup<decimal> Tonnage;

        public GearLookup<int> Space;

        private TechBase tech;

        public GearData()
        {
            bv = 0;
            bvDefensive = false;
            Tonnage = new GearLookup<decimal>();
            Space = new GearLookup<int>();
            tech = new TechBase();
        }

        public static WeaponData UnknownWeapon(TechBase tech, string name)
        {
            WeaponData wd = new WeaponData();
            wd.bv = 0;
            wd.Name = name + "(Unknown)";
            wd.Space = new GearLookup<int>();
            wd.Space.SetFixedValue(1);
            wd.Tonnage = new GearLookup<decimal>();
            wd.Tonnage.SetFixedValue(0m);
            wd.ShortName = "??";
            wd.Tech = tech;
            return wd;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// XmlSerializer leaves out a member whose value equals its DefaultValue, so an empty
        /// ShortName, a false BVDefensive and a zero Cost are not written. On reading, an omitted
        /// ShortName keeps the constructor's value, which is null.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string ShortName
        {
            get { return shortName; }
            set { shortName = value; }
        }

        /// <summary>
        /// Kept out of XML by XmlIgnore.
        /// </summary>
        [XmlIgnore]
        public GearType Type
        {
            get { return type; }
            set { type = value;}
        }

        /// <summary>
        /// A hack for serialization.
        /// </summary>
        public string TypeString
        {
            get { return type.ToString(); }
        }

        public int BV
        {
            get { return bv; }
            set { bv = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool BVDefensive
        {
            get { return bvDefensive; }
            set { bvDefensive = value; }
        }

        /// <summary>
        /// Looks up the weight for a given mech tonnage; the Mech overload passes the mech's
        /// tonnage and can be overridden.
        /// </summary>
        public decimal Weight(int mechTonnage)
        {
            return Tonnage[mechTonnage];
        }

        public virtual decimal Weight(Mech theMech)
        {
            return Weight(theMech.Tonnage);
        }

        /// <summary>
        /// Sets the weight for one mech tonnage, whereas SetWeight(decimal) sets one value for all
        /// tonnages.
        /// </summary>
        public void SetWeight(int mechTonnage, decimal weight)
        {
            Tonnage.SetVariableValue(mechTonnage, weight);
        }

        public void SetWeight(decimal weight)
        {
            Tonnage.SetFixedValue(weight);
        }

        public int CritSpaces(int mechTonnage)
        {
            return Space.GetValue(mechTonnage);
        }

        public virtual int CritSpaces(Mech theMech)
        {
            return CritSpaces(theMech.Tonnage);
        }

        public void SetCritSpaces(int mechTonnage, int crits)
        {
            Space.SetVariableValue(mechTonnage, crits);
        }

        public void SetCrits(int crits)
        {
            Space.SetFixedValue(crits);
        }

        public TechBase Tech
        {
            get { return tech; }
            set { tech = value; }
        }

        [System.ComponentModel.DefaultValue(0)]
        public int Cost { get; set; }

        /// <summary>
        /// Canonical Compare to for gear:
        /// (1) type
        /// (2) reverse name
        /// (3) level
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(GearData other)
        {
            // Sort by type
            if (other.Type != this.Type)
            {
                // Each step compares other with this, the reverse of the usual order, so an
                // ascending sort puts higher types and later names first; for example "LRM 5"
                // sorts before "AC/10" when the types match.
                return other.Type.CompareTo(this.Type);
            }

            // Inside that by reverse alphabetical order,
            // which works since we sort inserting at index 0
            if (other.Name != this.Name)
            {
                return other.Name.CompareTo(this.Name);
            }

            // Then by level
            if (other.Tech != this.Tech)
            {
                return other.Tech.CompareTo(this.Tech);
            }

            // They are the same.
            return 0;
        }
        
        public override int GetHashCode()
        {
            // Only type and name, the fields that Equals checks.
            return Type.GetHashCode() + Name.GetHashCode();
        }

        /// <summary>
        /// Type and name only: two records that differ just in tech base are Equal, though
        /// CompareTo still orders them apart.
        /// </summary>
        public override bool Equals(object obj)
        {
            GearData other = obj as GearData;
            if (other == null)
            {
                return false;
            }
            return other.Type.Equals(this.Type) && other.Name.Equals(this.Name);
        }

        public override string ToString()
        {
            return type.ToString() + ":" +name;
        }


        /// <summary>
        /// One line each for name, type, weight table, slot table, tech and battle value, with
        /// "(Defensive)" after the value when flagged; a blank line follows the name and ends the
        /// text.
        /// </summary>
        public virtual string Description()
        {
            StringBuilder desc = new StringBuilder();

            desc.Append(this.Name + "\n");
            desc.Append("\n");
            desc.Append("Type:" + this.Type.ToString() + "\n");

            desc.Append("Weight: " + Tonnage.ToString() + "\n");
            desc.Append("Space: " + Space.ToString() + "\n");

            desc.Append("Tech Level: " + this.Tech.ToString() + "\n");

            desc.Append("Battle Value: " + this.bv.ToString());
            if (bvDefensive)
            {
                desc.Append("(Defensive)");
            }
            desc.Append("\n");

            desc.Append("\n");

            return desc.ToString();
        }

    }

    public class EquipmentData : GearData
    {
        /// <summary>
        /// Sets the default name and the Equipment type; weight and slots start as the fresh
        /// lookups from the base constructor.
        /// </summary>
        public EquipmentData() : base()
        {
            name = "New Equipment";
            type = GearType.Equipment;
        }
    }

}
