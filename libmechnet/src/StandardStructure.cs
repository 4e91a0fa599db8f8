using System;

namespace libmech.net
{
    /// <summary>
    /// This class is just a simple holding class to hold an IGear during
    /// creation so that it's weight will be counted. It's not really "part"
    /// of the mech, its just holding a spot in the gears structure for the 
    /// mech.
    /// </summary>
    class StandardStructure : IGear
    {
        private Mech theMech;

        public StandardStructure(Mech theMech)
        {
            this.theMech = theMech;
        }

        public Mech GetMech
        {
            get
            {
                return theMech;
            }
            set
            {
                theMech = value;
            }
        }
        /// <summary>
        /// Structure takes no crit slots.
        /// </summary>
        public void AddCrits()
        {

        }
        public decimal GetWeight()
        {
            // A tenth of the tonnage. E.g. 55 tons gives 5.5.
            return (decimal)theMech.Tonnage / 10;
        }
        public int GetCrits()
        {
            return 0;
        }

        public void Move(Location oldLocation, Location newLocation)
        {
            // Structure has no crits to move.
            throw new ArgumentException("Can't Move Structure Crits!");
        }
        public bool LegalLocation(Location testLocation)
        {
            return true;
        }
        public Location GetLocation
        {
            get
            {
                return Location.None;
            }
            set
            {
                throw new NotSupportedException();
            }
        }
    }
}
