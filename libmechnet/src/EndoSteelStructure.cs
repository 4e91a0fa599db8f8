using System;

namespace libmech.net
{
    /// <summary>
    /// Endo steel internal structure: half the weight of standard structure, rounded up to the
    /// half ton, in 14 (IS) or 7 (Clan) slots that other items leave unused.
    /// </summary>
    class EndoSteelStructure : IGear
    {
        private Mech theMech;

        public EndoSteelStructure(Mech theMech)
        {
            this.theMech = theMech;
        }

        public Mech GetMech
        {
            get { return theMech; }
            set { theMech = value; }
        }

        public Location GetLocation
        {
            get { return Location.None; }
            set { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Places one crit per free slot across the wasted locations in their listed order. Any
        /// left over is recorded as a mech status error.
        /// </summary>
        public void AddCrits()
        {
            int crits = GetCrits();
            foreach (Location testLocation in DefaultCrits.WastedLocations)
            {
                MechLocation testLoc = theMech.LocationData[testLocation];
                while (testLoc.HasSpace(1))
                {
                    testLoc.AddCrit(new MechCrit("Endo Steel", MechCrit.Type.WastedSpace, this));
                    crits--;
                    if (crits == 0)
                    {
                        return;
                    }
                }
            }
            theMech.Status.AddError("Unplacable Endo Steel Crits: " + crits.ToString());
        }

        public decimal GetWeight()
        {
            // 55 tons: standard 5.5, half 2.75, rounded up to 3.
            return Math.Ceiling((decimal)theMech.Tonnage / 10) / 2;
        }

        public int GetCrits()
        {
            return theMech.Tech == TechBase.Clan ? 7 : 14;
        }

        public void Move(Location oldLocation, Location newLocation)
        {
            throw new ArgumentException("Can't Move Structure Crits!");
        }

        public bool LegalLocation(Location testLocation)
        {
            return true;
        }
    }
}
