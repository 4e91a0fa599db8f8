/*
 * Builds a weight and slot breakdown for a mech in one pass inside the constructor. There is one
 * AuditRow per built-in component, followed by rows for each item in the mech's gear list, and
 * tonnage and slots are then totalled over all rows. The result is a snapshot: later changes to
 * the mech are not reflected until a new MechAudit is built. The engine, gyro, jump jets,
 * structure and armor must be non-null; heat sinks may be null.
 */
using System;
using System.Collections.Generic;

namespace libmech.net
{
    /// <summary>
    /// Generates a List of AuditRow structs for the
    /// given BattleMech
    /// </summary>
    public class MechAudit
    {

        private Mech theMech;

        private List<AuditRow> theRows;

        private decimal totalTonnage;
        private int totalCrits;

        public MechAudit(Mech mech)
        {
            // Row order is fixed: structure, engine, jump jets only with at least one jet, gyro,
            // cockpit, MASC and TSM only when enabled, armor, heat sinks, then gear in list order.
            theMech = mech;
            theRows = new List<AuditRow>();

            // Top
            theRows.Add(GetISRow());
            theRows.Add(GetEngineRow());
            if (theMech.JumpJets.NumJets > 0) 
            {
                theRows.Add(GetJJRow());
            }
            theRows.Add(GetGyroRow());
            theRows.Add(GetCockpitRow());
            if (theMech.MASC)
            {
                theRows.Add(GetMASCRow());
            }
            if (theMech.TSM) 
            {
                theRows.Add(GetTSMRow());
            }
            theRows.Add(GetArmorRow());
            theRows.Add(GetHSRow());
            foreach (IGear thisGear in theMech.TheGear)
            {
                List<AuditRow> rowList = GetGearRows(thisGear);
                theRows.AddRange(rowList);
            }

            // Totals cover every row, including the ammo rows from GetGearRows.
            totalTonnage = 0;
            totalCrits = 0;
            foreach (AuditRow ar in theRows)
            {
                totalTonnage += ar.Tons;
                totalCrits += ar.Criticals;
            }

        }

        private AuditRow GetEngineRow()
        {
            AuditRow arow = new AuditRow("Engine", Location.None, theMech.Engine.Weight, theMech.Engine.Crits);
            return arow;
        }

        private AuditRow GetJJRow()
        {
            AuditRow arow = new AuditRow("Jump Jets", Location.None, theMech.JumpJets.GetWeight(), theMech.JumpJets.GetCrits());
            return arow;
        }

        private AuditRow GetGyroRow()
        {
            // The gyro row is always placed in the center torso. The engine, jump jet, structure,
            // TSM, armor and heat sink rows report Location.None, while MASC uses its gear's own
            // location.
            AuditRow arow = new AuditRow(theMech.Gyro.Text, Location.CenterTorso, theMech.Gyro.Weight(theMech), theMech.Gyro.NumSpaces);
            return arow;
        }

        private AuditRow GetCockpitRow()
        {
            // Cockpit weights and slots are fixed here: 2 tons and 4 slots for the small one, 3
            // tons and 5 slots otherwise.
            if (theMech.SmallCockpit)
            {
                return new AuditRow("Small Cockpit", Location.Head, 2, 4);
            }
            else
            {
                return new AuditRow("Cockpit", Location.Head, 3.0m, 5);
            }
        }

        private AuditRow GetISRow()
        {
            AuditRow arow = new AuditRow("Internal Structure", Location.None, theMech.StructureData.GetWeight(), theMech.StructureData.GetCrits());
            return arow;
        }

        private AuditRow GetMASCRow()
        {
            AuditRow arow = new AuditRow("MASC", theMech.MASCGear.GetLocation, theMech.MASCGear.GetWeight(), theMech.MASCGear.GetCrits());
            return arow;
        }

        private AuditRow GetTSMRow()
        {
            AuditRow arow = new AuditRow("TSM", Location.None, theMech.TsmGear.GetWeight(), theMech.TsmGear.GetCrits());
            return arow;
        }

        private AuditRow GetArmorRow()
        {
            // The label carries the kind's display name, for example "Armor (Ferro-Fibrous)".
            AuditRow arow = new AuditRow("Armor (" + theMech.Armor.Type.ToString() + ")", Location.None, theMech.Armor.GetWeight(), theMech.Armor.GetCrits());
            return arow;
        }

        private AuditRow GetHSRow() 
        {
            // A mech without heat sink data still gets a row, with zero tons and slots.
            if (null == theMech.HeatSinks) 
            {
                return new AuditRow("Heat Sinks", Location.None, 0, 0);
            }
            AuditRow arow = new AuditRow("Heat Sinks(" + theMech.HeatSinks.Type.ToString() + ")", Location.None, theMech.HeatSinks.GetWeight(), theMech.HeatSinks.GetCrits());
            return arow;
        }

    
        private List<AuditRow> GetGearRows(IGear thisGear)
        {
            List<AuditRow> rowList = new List<AuditRow>();
            if (thisGear is WeaponGear) 
            {
                WeaponGear wg = thisGear as WeaponGear;
                // These locals hide the class totals of the same names and only feed this row.
                // Weight and slots are multiplied by Count: a 1-ton, 1-slot weapon with Count 3
                // gives one row labelled "3*" plus its name, with 3 tons and 3 slots.
                decimal totalTonnage = thisGear.GetWeight() * wg.Count;
                int totalCrits = thisGear.GetCrits() * wg.Count;

                string description;
                if (wg.Count > 1) 
                {
                    description = wg.Count.ToString() + "*" + thisGear.ToString();
                }
                else
                {
                    description = thisGear.ToString();
                }
                AuditRow gr = new AuditRow(description, thisGear.GetLocation, totalTonnage, totalCrits);
                rowList.Add(gr);

                // And add a row for each round of ammo
                foreach (AmmoGear aw in wg.Ammo) {
                    AuditRow ar = new AuditRow(aw.ToString(), aw.GetLocation, aw.GetWeight(), aw.GetCrits());
                    rowList.Add(ar);
                }
            }
            else
            {
                AuditRow arow = new AuditRow(thisGear.ToString(), thisGear.GetLocation, thisGear.GetWeight(), thisGear.GetCrits());
                rowList.Add(arow);
            }
            return rowList;
        }

        public decimal TotalTonnage {
            get { return totalTonnage; }
        }

        public int TotalCrits {
            get { return totalCrits; }
        }

        /// <summary>
        /// Returns the list itself, in the order the constructor built it.
        /// </summary>
        public IList<AuditRow> Rows {
            get { return theRows; }
        }

    }

}
