/*
 * Models a tree of forces holding units and sub-forces. Each force caches its tonnage and BV
 * totals until a unit is added, removed or edited. GetTotals sums only the force's own units and
 * adds a C3 network bonus and a TAG bonus to the total BV. TopForce adds pools of unassigned mechs
 * and pilots, loads itself from an XML file, and moves mechs or pilots between MechPilot units and
 * those pools, dropping a unit once it is empty. AmmoData is a plain serializable record for one
 * ammo type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;

namespace libmech.net
{
    [Serializable()]
    public class AmmoData
    {
        private string name;
        private int shots;
        private decimal weight;
        private bool explosive;
        private int bv;

        /// <summary>
        /// Leaves the name null and every number at zero until the setters are used.
        /// </summary>
        public AmmoData()
        {
        }

        public AmmoData(string name, int shots, decimal weight, bool explosive, int bv)
        {
            this.name = name;
            this.shots = shots;
            this.weight = weight;
            this.explosive = explosive;
            this.bv = bv;
        }

        public String Name { get { return name; } set { name = value; } }
        public int Shots { get { return shots; } set { shots = value; } }
        public decimal Weight { get { return weight; } set { weight = value; } }
        public bool Explosive { get { return explosive; } set { explosive = value; } }
        public int BV
        {
            get { return bv; }
            set { bv = value; } 
        }
    }

    [Serializable()]
    public class Force
    {
        private List<Unit> units;
        private List<Force> subForces;

        private int tonnageTotal;
        private int baseBV;
        private int adjustedBV;
        private int c3;
        private int totalBV;
        private int c3Value;
        private int tagValue;

        /// <summary>
        /// False means the cached fields below are stale. Every total getter calls GetTotals, which
        /// recomputes them only while this flag is false.
        /// </summary>
        private bool hasTotals;

        public string Name
        {
            get;
            set;
        }

        public Force()
        {
            units = new List<Unit>();
            subForces = new List<Force>();
        }

        public List<Unit> Units { get { return units; } set { units = value; } }
        public List<Force> SubForces { get { return subForces; } set { subForces = value; } }

        /// <summary>
        /// Removes the unit from this force and, recursively, from every sub-force. List.Remove
        /// drops only the first match, so a unit added twice keeps one entry.
        /// </summary>
        public void RemoveUnit(Unit theUnit)
        {
            if (units.Contains(theUnit))
            {
                units.Remove(theUnit);
            }
            foreach (Force force in subForces)
            {
                force.RemoveUnit(theUnit);
            }
            hasTotals = false;
        }

        public void AddUnit(Unit theUnit)
        {
            // There is no duplicate check, so a unit added twice counts twice in the totals.
            units.Add(theUnit);
            hasTotals = false;
        }

        /// <summary>
        /// This only marks the totals stale, here and in every sub-force. The caller changes the unit.
        /// </summary>
        public void EditUnit(Unit theUnit)
        {
            foreach (Force force in subForces)
            {
                force.EditUnit(theUnit);
            }
            hasTotals = false;
        }

        public int TonnageTotal
        {
            get
            {
                GetTotals();
                return tonnageTotal;
            }
        }
        public int BaseBV
        {
            get
            {
                GetTotals();
                return baseBV;
            }
        }
        public int AdjustedBV
        {
            get
            {
                GetTotals();
                return adjustedBV;
            }
        }
        public int C3
        {
            get
            {
                GetTotals();
                return c3;
            }
        }
        public int TotalBV
        {
            get
            {
                GetTotals();
                return totalBV;
            }
        }
        public int C3Value
        {
            get
            {
                GetTotals();
                return c3Value;
            }
        }
        public int TagValue
        {
            get
            {
                GetTotals();
                return tagValue;
            }
        }

        /// <summary>
        /// The first pass counts every unit that has any C3 type and sums their AdjustedBV. The
        /// bonus stays only if there are at least two such units and at least one is a master or
        /// C3i; it is then divided by 20. Example: a master at 1000 and a slave at 800 give 1800/20
        /// = 90, so c3 is 180 and totalBV is 1980. A lone master gives 0.
        /// </summary>
        private void GetTotals()
        {
            if (hasTotals)
            {
                return;
            }
            tonnageTotal = 0;
            baseBV = 0;
            adjustedBV = 0;
            c3 = 0;
            c3Value = 0;
            int number=0;
            totalBV = 0;
            bool hasTag = false;
            bool masterOrI = false;
            tagValue = 0;
            foreach (Unit unit in units)
            {
                if (unit.HasTag)
                {
                    hasTag = true;
                }
                switch (unit.HasC3)
                {
                    case C3Types.NoC3:
                        break;
                    case C3Types.C3Master:
                    case C3Types.C3I:
                        masterOrI = true;
                        // goto default makes master and C3i units count toward number and c3Value
                        // in the same way as slaves, besides setting the flag.
                        goto default;
                    default:
                        number++;
                        c3Value += unit.AdjustedBV;
                        break;
                }
            }
            if (number < 2 || !masterOrI)
            {
                c3Value = 0;
            }
            // Integer division truncates, so a sum of 1819 gives 90.
            c3Value /= 20;
            foreach (Unit unit in units)
            {
                tonnageTotal += unit.Tonnage;
                baseBV += unit.BaseBV;
                adjustedBV += unit.AdjustedBV;
                int thisC3Value = 0;
                // Every C3-equipped unit gets the same per-unit bonus. When the network does not
                // qualify, that bonus is already 0.
                if (unit.HasC3 != C3Types.NoC3)
                {
                    thisC3Value = c3Value;
                }
                c3 += thisC3Value;
                totalBV += unit.AdjustedBV + thisC3Value;
                // If any unit carries TAG, every unit's TagMissileValue is summed, and that sum is
                // added to totalBV once after the loop.
                if (hasTag)
                {
                    tagValue += unit.TagMissileValue;
                }
            }
            totalBV += tagValue;
            hasTotals = true;
        }
    }

    public class TopForce : Force
    {
        private List<Mech> unassignedMechs;
        private List<Pilot> unassignedPilots;

        public TopForce()
        {
            unassignedMechs = new List<Mech>();
            unassignedPilots = new List<Pilot>();
        }

        /// <summary>
        /// Deserialises the whole TopForce from XML. The using declaration closes the stream when
        /// the method returns, and a missing file throws FileNotFoundException.
        /// </summary>
        public static TopForce FromFile(string fileName)
        {
            // Opens the file as an existing file, for reading only.
            using FileStream reader = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(TopForce));
            TopForce topForce = (TopForce)xmlSerializer.Deserialize(reader);
            return topForce;
        }

        public List<Mech> UnassignedMechs { get { return unassignedMechs; } set { unassignedMechs = value; } }
        public List<Pilot> UnassignedPilots { get { return unassignedPilots; } set { unassignedPilots = value; } }

        public void ReplaceUnassignedMech(Mech editMech, Mech mech)
        {
            // Replaces the entry in place so the pool keeps its order. If editMech is not in the
            // pool, the new mech is added at the end.
            int index = unassignedMechs.IndexOf(editMech);
            if (index >= 0)
            {
                unassignedMechs[index] = mech;
            }
            else
            {
                unassignedMechs.Add(mech);
            }
        }
        public void ReplaceUnassignedPilot(Pilot pilot, Pilot pilotCopy)
        {
            int index = unassignedPilots.IndexOf(pilot);
            if (index >= 0)
            {
                unassignedPilots[index] = pilotCopy;
            }
            else
            {
                unassignedPilots.Add(pilotCopy);
            }
        }

        /// <summary>
        /// A null from means the item comes from the unassigned pool, and a null to means it goes
        /// back to the pool. Whatever already occupies the target slot is returned to its pool.
        /// Moving an item onto the slot that already holds it returns at once with no changes.
        /// </summary>
        public void MoveMechOrPilot(object obj, MechPilot from, MechPilot to)
        {
            Mech mech;
            Pilot pilot;

            // An obj that is neither a Mech nor a Pilot moves nothing, but the empty-unit removal
            // and EditUnit below still run.
            mech = obj as Mech;

            if (mech != null)
            {
                if (to == null)
                {
                    // The from should exist -- can't be in two forces at once
                    unassignedMechs.Add(mech);
                }
                else
                {
                    if (to.TheMech == mech)
                    {
                        return;
                    }
                    if (to.TheMech != null)
                    {
                        unassignedMechs.Add(to.TheMech);
                    }
                    to.TheMech = mech;
                }
                if (from == null)
                {
                    // if it's null, then this is the first move, so it's not in unassigned
                    if (to != null)
                    {
                        // List.Remove takes out only the first matching entry from the pool.
                        unassignedMechs.Remove(mech);
                    }
                }
                else
                {
                    from.TheMech = null;
                }
            }
            pilot = obj as Pilot;
            if (pilot != null)
            {
                if (to == null)
                {
                    unassignedPilots.Add(pilot);
                }
                else
                {
                    if (to.ThePilot == pilot)
                    {
                        return;
                    }
                    if (to.ThePilot != null)
                    {
                        unassignedPilots.Add(to.ThePilot);
                    }
                    to.ThePilot = pilot;
                }
                if (from == null)
                {
                    // if it's null, then this is the first move, so it's not in unassigned
                    unassignedPilots.Remove(pilot);
                }
                else
                {
                    from.ThePilot = null;
                }
            }

            // A MechPilot left with neither mech nor pilot is removed from this force and from
            // every sub-force through RemoveUnit.
            if (from != null && from.TheMech == null && from.ThePilot == null)
            {
                this.RemoveUnit(from);
            }
            // Marks the cached totals stale in this force and in all its sub-forces.
            EditUnit(to ?? from);
                
            
        }
    }
}
