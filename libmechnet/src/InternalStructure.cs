/*
 * Gives internal structure points per location and tonnage from a tab-separated table held as an
 * embedded resource. The table is parsed into a dictionary on the first call to StructurePoints,
 * which then maps quad arms onto legs and looks up the value. StructureData picks endo steel or
 * standard structure gear from the mech's EndoSteel flag.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace libmech.net
{
    /// <summary>
    /// Represents the internal structure hit locations for a mech
    /// </summary>
    public static class InternalStructure
    {
        /// <summary>
        /// Keyed by tonnage, then by location. Each row gives one value to the front and rear of a
        /// torso location and to both sides of a paired location.
        /// </summary>
        static private Dictionary<int, Dictionary<Location, int>> theTable = new Dictionary<int, Dictionary<Location, int>>();
        static bool isInitialized = false;

        static void Init()
        {
            if (isInitialized)
            {
                return;
            }
            string internalstructure = Resource1.internalstructure;

            string[] lines = internalstructure.Split('\n');
            // Starting at index 1 skips the header line. Rows with fewer than six tab fields, such
            // as a trailing empty line, are skipped. A repeated tonnage overwrites the earlier
            // row.
            for (int i=1; i<lines.Length; i++)
            {
                string s = lines[i];
                Dictionary<Location, int> details = new Dictionary<Location, int>();
                // The field order is tonnage, head, center torso, side torso, arm, leg.
                string[] fields = s.Split('\t');
                if (fields.Length >= 6)
                {
                    int tonnage = int.Parse(fields[0]);
                    
                    details[Location.Head] = int.Parse(fields[1]);
                    details[Location.CenterTorso] = int.Parse(fields[2]);
                    details[Location.CenterTorsoRear] = int.Parse(fields[2]);
                    details[Location.RightTorso] = int.Parse(fields[3]);
                    details[Location.RightTorsoRear] = int.Parse(fields[3]);
                    details[Location.LeftTorso] = int.Parse(fields[3]);
                    details[Location.LeftTorsoRear] = int.Parse(fields[3]);
                    details[Location.RightArm] = int.Parse(fields[4]);
                    details[Location.LeftArm] = int.Parse(fields[4]);
                    details[Location.RightLeg] = int.Parse(fields[5]);
                    details[Location.LeftLeg] = int.Parse(fields[5]);

                    theTable[tonnage] = details;
                }
            }

            isInitialized = true;
        }

        public static int StructurePoints(int tonnage, bool quad, Location location)
        {
            Init();
            if (quad && location == Location.LeftArm)
            {
                location = Location.LeftLeg;
            }
            if (quad && location == Location.RightArm)
            {
                location = Location.RightLeg;
            }
            // Throws KeyNotFoundException if the tonnage has no row, or if the location is not one
            // of those filled in Init.
            return theTable[tonnage][location];
        }

        public static IGear StructureData(Mech theMech)
        {
            if (theMech.EndoSteel)
            {
                return new EndoSteelStructure(theMech);
            }
            else
            {
                return new StandardStructure(theMech);
            }
        }

        /// <summary>
        /// Returns internal structure BV modifier for this unit
        /// </summary>
        public static float BVModifier(Mech theMech)
        {
            // Returns 1.0 for every mech.
            return 1.0f;
        }
    }
}
