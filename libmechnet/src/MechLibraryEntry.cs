/*
 * Keeps a flat, serializable summary of one mech for library listings, so a list can show name,
 * tonnage, BV, cost, heat, armor and weapons without loading the full mech. LoadMechData copies
 * and derives these values from a Mech, using GetWeaponText to build the compact weapon string it
 * stores. GetMech goes the other way, asking the master library for the full Mech behind this
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace libmech.net
{
    [Serializable()]
    public class MechLibraryEntry
    {
        private string name;
        private string variant;
        private string fileName;
        private string sourceBook;
        private int tonnage;
        private TechBase tech;
        private int bv;
        private int cost;
        private string graphic;
        private string weaponText;
        private string heatText;
        private int armorPercent;
        private string speedText;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string Variant
        {
            get
            {
                return variant;
            }
            set
            {
                variant = value;
            }
        }

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        public string SourceBook
        {
            get
            {
                return sourceBook;
            }
            set
            {
                sourceBook = value;
            }
        }

        public int Tonnage
        {
            get
            {
                return tonnage;
            }
            set
            {
                tonnage = value;
            }
        }

        public TechBase Tech
        {
            get
            {
                return tech;
            }
            set
            {
                tech = value;
            }
        }

        public int BV
        {
            get
            {
                return bv;
            }
            set
            {
                bv = value;
            }
        }

        /// <summary>
        /// With DefaultValue 0, XmlSerializer leaves Cost out when it is zero, and a missing Cost
        /// reads back as the field's default of zero.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        public int Cost
        {
            get
            {
                return cost;
            }
            set
            {
                cost = value;
            }
        }

        public string Graphic
        {
            get
            {
                return graphic;
            }
            set
            {
                graphic = value;
            }
        }

        public string Weapons
        {
            get
            {
                return weaponText;
            }
            set
            {
                weaponText = value;
            }
        }

        public string HeatText
        {
            get
            {
                return heatText;
            }
            set
            {
                heatText = value;
            }
        }

        public int ArmorPercent
        {
            get
            {
                return armorPercent;
            }
            set
            {
                armorPercent = value;
            }
        }

        public string SpeedText
        {
            get
            {
                return speedText;
            }
            set
            {
                speedText = value;
            }
        }

        public MechLibraryEntry()
        {
        }

        public MechLibraryEntry(Mech theMech)
        {
            LoadMechData(theMech);
        }

        /// <summary>
        /// Can be called again on an existing entry: the four text fields are overwritten only when
        /// the mech's value is non-null and non-empty, so an earlier name, variant, source book or
        /// graphic survives a blank one. Every numeric and derived field is always replaced.
        /// </summary>
        public void LoadMechData(Mech theMech)
        {
            if (theMech.Name != null && theMech.Name != "")
            {
                name = theMech.Name;
            }
            if (theMech.Variant != null && theMech.Variant != "")
            {
                variant = theMech.Variant;
            }
            if (theMech.SourceBook != null && theMech.SourceBook != "")
            {
                sourceBook = theMech.SourceBook;
            }
            if (theMech.Graphic != null && theMech.Graphic != "")
            {
                graphic = theMech.Graphic;
            }

            tonnage = theMech.Tonnage;
            tech = theMech.Tech;
            // BV and total cost are computed from the mech as it is now; later edits to the mech
            // do not reach the entry until this method runs again.
            bv = theMech.BattleValue();
            cost = theMech.Cost.TotalCost;
            // Generation over dissipation, so 30 and 20 give "30/20".
            heatText = theMech.TotalHeatGeneration.ToString() +
                "/" + theMech.TotalHeatDissipation.ToString();
            weaponText = GetWeaponText(theMech);
            // An integer percentage, truncated: 150 points of a 200 maximum give 75. A MaxArmor of
            // zero throws DivideByZeroException.
            armorPercent = (theMech.Armor.PointsSpent * 100 / theMech.Armor.MaxArmor());
            speedText = theMech.SpeedText();
        }

        /// <summary>
        /// Counts items for each GearData: a weapon adds its own Count, and each equipment item
        /// adds one. Data whose ShortName is null or empty is counted but left out of the text.
        /// Entries are joined with commas, and a count above one is written as the number followed
        /// by x, so two of X and one of Y give "2xX,Y", in the dictionary's enumeration order.
        /// </summary>
        private string GetWeaponText(Mech theMech)
        {
            Dictionary<GearData, int> typeCount = new Dictionary<GearData, int>();

            foreach (IGear theGear in theMech.TheGear)
            {
                WeaponGear theWeaponGear = theGear as WeaponGear;
                if (theWeaponGear != null)
                {
                    int count = 0;
                    GearData weaponData = theWeaponGear.TheData;
                    // Accumulates so that several gear objects sharing one GearData merge into a
                    // single entry.
                    if (typeCount.ContainsKey(weaponData))
                    {
                        count = typeCount[weaponData];
                    }
                    count += theWeaponGear.Count;
                    typeCount[weaponData] = count;
                }
                EquipmentGear theEqGear = theGear as EquipmentGear;
                if (theEqGear != null)
                {
                    GearData eqData = theEqGear.TheData;
                    if (typeCount.ContainsKey(eqData))
                    {
                        typeCount[eqData]++;
                    }
                    else
                    {
                        typeCount[eqData] = 1;
                    }
                }
            }

            StringBuilder retVal = new StringBuilder();
            foreach (GearData theData in typeCount.Keys)
            {
                if (theData.ShortName != null && theData.ShortName != "")
                {
                    // Checks the length rather than the position, so skipped nameless entries
                    // never leave a leading comma.
                    if (retVal.Length > 0)
                    {
                        retVal.Append(",");
                    }
                    if (typeCount[theData] > 1)
                    {
                        retVal.Append(typeCount[theData]);
                        retVal.Append("x");
                    }
                    retVal.Append(theData.ShortName);
                }
            }
            return retVal.ToString();
        }

        /// <summary>
        /// Delegates to MechLibrary.MasterList with this entry; what comes back depends entirely on
        /// that library.
        /// </summary>
        public Mech GetMech()
        {
            return MechLibrary.MasterList.GetMech(this);
        }
    }
}
