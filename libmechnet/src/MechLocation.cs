/*
 * Holds the fixed-size array of critical slots for one mech location; every slot starts as
 * MechCrit.OpenSlot. HasSpace and AddCrits use the same search for a contiguous run of open slots,
 * so when HasSpace(n) is true, AddCrits with n crits will place them. AddCrit instead fills the
 * first single open slot. TiedGear is an exposed list that this class only creates.
 */
using System.Collections.Generic;

namespace libmech.net
{
    public class MechLocation
    {
        MechCrit[] crits;
        int numCrits;
        List<GearRange> tiedGear;

        public MechLocation(int numCrits)
        {
            this.numCrits = numCrits;
            crits = new MechCrit[numCrits];
            tiedGear = new List<GearRange>();
            for (int i = 0; i < numCrits; i++)
            {
                crits[i] = MechCrit.OpenSlot;
            }
        }

        public int NumCrits { get { return numCrits; } }

        /// <summary>
        /// Any gear that exist across more than one crit location
        /// </summary>
        public IList<GearRange> TiedGear
        {
            get { return tiedGear; }
        }

        /// <summary>
        /// Only the array's own bounds are checked, so an index outside 0 to NumCrits-1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public MechCrit this[int index]
        {
            get { return crits[index]; }
            set { crits[index] = value; }
        }

        /// <summary>
        /// Exposes the backing array itself, so writes through this list change the slots.
        /// </summary>
        public IList<MechCrit> Crits { get { return crits; } }

        /// <summary>
        /// Do we have space for the specified number of crits?
        /// </summary>
        /// <param name="spaceNeeded">The number of criticals needed</param>
        /// <returns>True/False</returns>
        public bool HasSpace(int spaceNeeded)
        {
            // Counts consecutive open slots and resets on any slot that is not open. Example:
            // open, filled, open, open with spaceNeeded 2 returns true at index 3. A spaceNeeded
            // of 0 or less never matches, so it returns false.
            int spaceSeen = 0;
            for (int i = 0; i < numCrits; i++)
            {
                if (crits[i].IsOpen)
                {
                    spaceSeen++;
                    if (spaceSeen == spaceNeeded)
                    {
                        return true;
                    }
                }
                else
                {
                    spaceSeen = 0;
                }
            }
            return false;
        }

        public int AvailableSpace
        {
            get
            {
                int retVal = 0;
                for (int i = 0; i<numCrits; i++)
                {
                    // Unlike HasSpace, wasted slots count as available here and the slots need not
                    // be contiguous.
                    if (crits[i].IsOpen || crits[i].IsWasted)
                    {
                        retVal++;
                    }
                }
                return retVal;
            }
        }

        public bool AddCrits(MechCrit[] critArray)
        {
            // Runs the same search as HasSpace but remembers where the run started, and writes the
            // array into the first run long enough for it. If no run fits, it returns false and
            // changes nothing. An empty array never matches.
            int startPos = -1;
            int spaceSeen = 0;
            for (int i = 0; i < numCrits; i++)
            {
                if (crits[i].IsOpen)
                {
                    spaceSeen++;
                    if (startPos == -1)
                    {
                        startPos = i;
                    }
                    if (spaceSeen == critArray.Length)
                    {
                        for (int j = 0; j < critArray.Length; j++)
                        {
                            crits[startPos + j] = critArray[j];
                        }
                        return true;
                    }
                }
                else
                {
                    spaceSeen = 0;
                    startPos = -1;
                }
            }
            return false;
        }

        public bool AddCrit(MechCrit theCrit)
        {
            // Takes the first open slot whatever its neighbours hold, and returns false when every
            // slot is filled.
            for (int i = 0; i < numCrits; i++)
            {
                if (crits[i].IsOpen)
                {
                    crits[i] = theCrit;
                    return true;
                }
            }
            return false;
        }

    }
}
