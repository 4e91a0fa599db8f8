/*
 * Loads every gear source that CustomGearList lists into a per-source dictionary: the builtin list
 * comes from the geardata resource, and each file entry comes from its XML file. These lists are
 * merged into one lookup keyed by name and tech base. Searches read the merged lookup, which is
 * rebuilt lazily after Save clears it, while FilteredGear can read one source's own list instead.
 * Static helpers classify a mech's fitted gear by data name for heat, CASE, C3, TAG and LRM
 * checks. GearComparer gives a sort order by type, then weapon category, then name.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using System.IO;

namespace libmech.net
{
    public class Gear
    {

        /// <summary>
        /// Gear loaded from each source, keyed by the CustomGearEntry instance. A file that failed
        /// to load has no key here.
        /// </summary>
        static Dictionary<CustomGearEntry, List<GearData>> GearList;

        /// <summary>
        /// A merged view of all sources. Null means it is rebuilt on the next access through
        /// TheGearLookup.
        /// </summary>
        static Dictionary<GearId, GearData> theGearLookup;

        static public void Init()
        {
            CustomGearList.Init();

            // Recreated on each call, so ResetList reloads every source from disk and from the
            // resource.
            GearList = new Dictionary<CustomGearEntry, List<GearData>>();

            foreach (CustomGearEntry cge in CustomGearList.CustomGearSources)
            {
                if (cge.EntryType == CustomGearType.Builtin)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<GearData>));
                    StringReader stringReader = new StringReader(Resource1.geardata);
                    GearList[cge] = (List<GearData>)serializer.Deserialize(stringReader);
                }
                else
                {
                    // A missing or unreadable file is skipped, so that source has no GearList key.
                    // BuildGearLookup and FilteredGear then treat it as empty.
                    try
                    {
                        GearList[cge] = LoadList(cge.FullEntryPath);
                    }
                    catch (Exception e)
                    {
                        String errMsg = e.Message;
                    }

                }
            }

            BuildGearLookup();

        }

        static public void ImportList(CustomGearEntry source)
        {
            // Throws if the file cannot be read or parsed. In that case any earlier list for the
            // source stays, because the assignment happens only after LoadList returns.
            GearList[source] = LoadList(source.FullEntryPath);
        }

        static public void Save(CustomGearEntry source)
        {
            // Only file sources are written back, since builtin gear lives in the resource. Either
            // way the merged lookup is cleared, so the next read rebuilds it from GearList.
            if (source.EntryType == CustomGearType.File)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<GearData>));
                using TextWriter writer = new StreamWriter(source.FullEntryPath);
                serializer.Serialize(writer, GearList[source]);
            }
            theGearLookup = null;
        }

        private static List<GearData> LoadList(string filePath)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<GearData>));
            using (TextReader reader = new StreamReader(filePath))
            {
                return (List<GearData>)serializer.Deserialize(reader);
            }

        }
        static Dictionary<GearId, GearData> TheGearLookup
        {
            get
            {
                if (theGearLookup == null)
                    BuildGearLookup();
                return theGearLookup;
            }
        }
        static public IEnumerable<GearData> AllGear
        { get { return TheGearLookup.Values; } }
        static void BuildGearLookup()
        {
            // An exception stops the merge but keeps the entries added so far.
            try
            {
                theGearLookup = new Dictionary<GearId, GearData>();

                // Sources are merged in CustomGearSources order, so an item in a later source with
                // the same name and tech replaces the earlier one.
                foreach (CustomGearEntry cge in CustomGearList.CustomGearSources)
                {
                    if (GearList.ContainsKey(cge))
                    {
                        IList<GearData> theList = GearList[cge];
                        foreach (GearData thisGear in theList)
                        {
                            theGearLookup[new GearId(thisGear)] = thisGear;
                        }
                    }
                }
                // Targeting computers for both tech bases are added last, so they replace any
                // loaded entry with the same name and tech.
                theGearLookup[new GearId("Targeting Computer", TechBase.IS)] = new TargetingComputerData(TechBase.IS);
                theGearLookup[new GearId("Targeting Computer", TechBase.Clan)] = new TargetingComputerData(TechBase.Clan);
            }
            catch (Exception)
            {
                // throw away
            }
        }

        static public IList<GearData> FilteredGear(GearType theType, WeaponCategory theCategory)
        {
            return FilteredGear(theType, theCategory, null,null);
        }

        static public IList<GearData> FilteredGear(GearType theType, WeaponCategory theCategory, TechBase theTech, string nameFilter)
        {
            return FilteredGear(theType, theCategory, theTech, nameFilter, null);
        }

        /// <summary>
        /// A null source searches the merged lookup, and an unknown source gives an empty list. A
        /// null tech or name filter skips that test, and the name match is a case-insensitive
        /// substring. Example: type Weapon with a category keeps only weapons of that category,
        /// while type All ignores the category.
        /// </summary>
        static public IList<GearData> FilteredGear(GearType theType, WeaponCategory theCategory, TechBase theTech, string nameFilter, CustomGearEntry source)
        {
            List<GearData> retVal = new List<GearData>();

            IEnumerable<GearData> theGear;

            if (source == null)
                theGear = AllGear;
            else if (GearList.ContainsKey(source))
                theGear = GearList[source];
            else
                return new List<GearData>();
            

            foreach (GearData thisGear in theGear) 
            {
                if (theType == GearType.All || theType == thisGear.Type)
                {
                    // The category test needs a specific type. An item whose Type is Weapon is
                    // taken to be a WeaponData for the cast.
                    if (theCategory != WeaponCategory.All && theType != GearType.All &&
                        thisGear.Type == GearType.Weapon)
                    {
                        WeaponData aWeapon = thisGear as WeaponData;
                        if (theCategory != aWeapon.Category)
                            continue;
                    }
                    if (theTech == null || TechBaseFilter(thisGear, theTech))
                    {
                        if (nameFilter == null || thisGear.Name.ToLower().Contains(nameFilter.ToLower()))
                        {
                            retVal.Add(thisGear);
                        }
                    }
                }
            }
            return retVal;      
        }

        /// <summary>
        /// Gear with no tech base matches every tech.
        /// </summary>
        static public bool TechBaseFilter(GearData theGear, TechBase theTech)
        {
            if (theGear.Tech == null)
                return true;
            return theTech == theGear.Tech;
        }

        /// <summary>
        /// A linear scan by name only. If the same name exists under several tech bases, the result
        /// is whichever one the dictionary enumerates first.
        /// </summary>
        static public GearData FindGear(string name)
        {
            foreach (GearData thisGear in TheGearLookup.Values)
            {
                if (thisGear.Name == name)
                    return thisGear;
            }
            return null;
        }

        static public GearData FindGear(string name, TechBase tech)
        {
            GearId tempId = new GearId(name, tech);
            if (TheGearLookup.ContainsKey(tempId))
                return TheGearLookup[tempId];
            return null;
        }

        /// <summary>
        /// Adds to the source's list, creating the list if needed, and does not check for
        /// duplicates. The merged lookup includes the item only once it is rebuilt.
        /// </summary>
        static public void AddGear(CustomGearEntry Source, GearData theGear)
        {
            if (!GearList.ContainsKey(Source))
                GearList[Source] = new List<GearData>();
            GearId tempId = new GearId(theGear);            
            GearList[Source].Add(theGear);
            
        }

        static public void RemoveGear(CustomGearEntry Source, GearData theGear)
        {
            if (!GearList.ContainsKey(Source))
                return;
            GearList[Source].Remove(theGear);
        }

        /// <summary>
        /// Gives one point for gear named exactly Heat Sink and two for any name containing Double
        /// Heat Sink. Everything else, weapons included, gives none.
        /// </summary>
        static public int HeatDissipation(IGear theGear)
        {
            if (theGear is EquipmentGear)
            {
                GearData theData = ((EquipmentGear)theGear).TheData;
                if (theData.Name == "Heat Sink")
                    return 1;
                if (theData.Name.Contains("Double Heat Sink"))
                    return 2;
            }
            return 0;
        }

        /// <summary>
        /// Heat for one weapon is base heat times rapid fire, then adjusted by name in a fixed
        /// order using integer arithmetic. Example: heat 3 with Streak in the name gives 3/2 = 1.
        /// Heat 3 with Ultra gives 6, and a one-shot version of that gives 6/4 = 1. Non-weapons
        /// give 0.
        /// </summary>
        static public int HeatGeneration(IGear thisGear)
        {
            WeaponGear theGear = thisGear as WeaponGear;
            if (theGear != null)
            {
                WeaponData w = theGear.TheData;
                int theHeat = w.Heat * w.RapidFire;
                if (theGear.TheData.Name.Contains("Streak"))
                    theHeat /= 2;
                if (theGear.TheData.Name.Contains("Rotary"))
                    theHeat *= 6;
                if (theGear.TheData.Name.Contains("Ultra"))
                    theHeat *= 2;
                if (theGear.OneShot)
                    theHeat /= 4;

                return theHeat;
            }
            return 0;
        }

        /// <summary>
        /// The per-weapon heat is multiplied by the number of that weapon fitted.
        /// </summary>
        static public int TotalHeatGeneration(IGear thisGear)
        {
            int h = HeatGeneration(thisGear);
            WeaponGear WG = thisGear as WeaponGear;
            if (WG != null)
                h *= WG.Count;
            return h;
        }

        internal static bool IsCase(IGear thisGear)
        {
            EquipmentGear theGear = thisGear as EquipmentGear;
            if (theGear == null)
                return false;
            if (theGear.TheData.Name == "CASE")
                return true;
            return false;
        }

        /// <summary>
        /// Matches the three C3 computer names exactly, ignoring case. Anything else, including
        /// gear that is not equipment, gives NoC3.
        /// </summary>
        public static C3Types ISC3(IGear thisGear)
        {
            EquipmentGear theGear = thisGear as EquipmentGear;
            if (theGear == null)
                return C3Types.NoC3;
            if (String.Compare(theGear.TheData.Name,"C3 Computer (Master)",true)== 0) return C3Types.C3Master;
            if (String.Compare(theGear.TheData.Name,"C3 Computer (Slave)",true)==0) return C3Types.C3Slave;
            if (String.Compare(theGear.TheData.Name, "Improved C3 Computer", true) == 0) return C3Types.C3I;


            return C3Types.NoC3;
        }

        public static bool IsLRM(IGear thisGear)
        {
            WeaponGear theGear = thisGear as WeaponGear;
            if (theGear == null) return false;
            // A case-sensitive substring test on the weapon data's name.
            if (theGear.TheData.Name.Contains("LRM")) return true;
            return false;
        }


        public IEnumerable<GearData> SourceGear(CustomGearEntry source)
        {
            if (!GearList.ContainsKey(source))
                return new List<GearData>();
            return GearList[source];
        }

        static public void ResetList()
        {
            Init();
        }

        internal static bool IsTag(IGear thisGear)
        {
            WeaponGear theGear = thisGear as WeaponGear;
            if (theGear == null) return false;
            // Compares the gear's own Name with Tag, ignoring case; it does not use the data's
            // name.
            return String.Compare(theGear.Name, "Tag", true) == 0;
        }
    }
    
    
    /// <summary>
    /// Orders by gear type, then weapons by category, then by name using string.CompareTo. Both
    /// arguments must be non-null.
    /// </summary>
    class GearComparer : IComparer<GearData>
    {
        public int Compare(GearData x, GearData y)
        {
            if (x.Type != y.Type)
                return x.Type.CompareTo(y.Type);

            if (x is WeaponData && y is WeaponData)
            {
                WeaponData xw = x as WeaponData;
                WeaponData yw = y as WeaponData;
                if (xw.Category != yw.Category)
                    return xw.Category.CompareTo(yw.Category);
            }            

            return x.Name.CompareTo(y.Name);
        }

    }
}
