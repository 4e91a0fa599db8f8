/*
 * Represents TSM as gear that weighs nothing, has no location and takes six crit slots, which it
 * places only into wasted space.
 */
using System;

namespace libmech.net
{
    public class TSMGear : IGear
    {
        private Mech theMech;

        public TSMGear(Mech theMech)
        {
            this.theMech = theMech;
        }

        #region Interface methods

        public Mech GetMech
        {
            get { return theMech; }
            set { theMech = value; }
        }

        public Location GetLocation
        {
            // Always reports Location.None; where the crits go is decided in AddCrits instead.
            get { return Location.None; }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Walks DefaultCrits.WastedLocations in order, putting one WastedSpace crit into each free
        /// slot until all six are placed. Any remainder is reported on the mech's status: with four
        /// free slots, two are left and the error ends in 2.
        /// </summary>
        public void AddCrits()
        {
            int crits = GetCrits();
            MechLocation testLoc;
            MechCrit testCrit;

            // First fill up any dead spaces that are available
            foreach (Location testLocation in DefaultCrits.WastedLocations)
            {
                testLoc = theMech.LocationData[testLocation];
                while (testLoc.HasSpace(1))
                {
                    testCrit = new MechCrit("TSM", MechCrit.Type.WastedSpace, this);
                    testLoc.AddCrit(testCrit);
                    crits--;
                    if (crits == 0)
                    {
                        return;
                    }
                }
            }
            // Reached only when the locations ran out of room before the count reached zero.
            if (crits > 0)
            {
                theMech.Status.AddError("Unplacable TSM Crits: " + crits.ToString());
            }
        }

        public Decimal GetWeight()
        {
            return 0m;
        }

        public int GetCrits()
        {
            return 6;
        }

        public void Move(Location oldLocation, Location newLocation)
        {
            throw new NotImplementedException();
        }

        public bool LegalLocation(Location testLocation)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
