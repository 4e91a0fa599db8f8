/*
 * Builds a cost breakdown for a Mech as an ordered list of rows plus a total. The CostAudit
 * constructor calls the static builders on CostAuditRow in a fixed order: cockpit, life support,
 * sensors, musculature, actuators, engine and gyro. Jump jets and MASC follow only when present,
 * then heat sinks, armor and one row per gear item. Each builder reads the mech's current state
 * and returns a category, a description and a cost in C-bills. The costs are summed once at the
 * end, so the audit is a snapshot taken at construction and is never recomputed.
 */
using System;
using System.Collections.Generic;

namespace libmech.net
{
    public class CostAudit
    {
        private Mech theMech;
        /// <summary>
        /// Sum of all row costs, fixed once the constructor finishes; later edits to Rows or to the
        /// mech do not change it.
        /// </summary>
        private int total;
        private List<CostAuditRow> theRows;

        /// <summary>
        /// Gear that is neither a weapon nor equipment makes GearRow throw ArgumentException, which
        /// escapes this constructor, so no audit is produced.
        /// </summary>
        public CostAudit( Mech theMech )
        {
            total = 0;
            theRows = new List<CostAuditRow>();
            this.theMech = theMech;

            //cockpit row
            theRows.Add( CostAuditRow.CockpitRow( theMech ) );
            theRows.Add( CostAuditRow.LifeSupportRow( theMech ) );
            theRows.Add( CostAuditRow.SensorsRow( theMech ) );
            theRows.Add( CostAuditRow.MusculatureRow( theMech ) );
            theRows.AddRange( CostAuditRow.ActuatorRows( theMech ) );
            theRows.Add( CostAuditRow.EngineRow( theMech ) );
            theRows.Add( CostAuditRow.GyroRow( theMech ) );

            // Jump jets and MASC only get rows when present, so a mech without them has no
            // zero-cost rows for them.
            if ( theMech.JumpJets.NumJets > 0 )
            {
                theRows.Add( CostAuditRow.JumpJetRow( theMech ) );
            }

            if ( theMech.MASC )
            {
                theRows.Add( CostAuditRow.MascRow( theMech ) );
            }

            theRows.Add( CostAuditRow.HeatSinkRow( theMech ) );
            theRows.Add( CostAuditRow.ArmorRow( theMech ) );

            // One row per entry in TheGear, in that collection's order, after all the fixed
            // component rows.
            foreach ( IGear thisGear in theMech.TheGear )
            {
                theRows.Add( CostAuditRow.GearRow( theMech, thisGear ) );
            }

            // Runs after every row exists; the total is a plain sum, e.g. rows of 200000, 50000
            // and 100000 give 350000.
            foreach ( CostAuditRow row in theRows )
            {
                total += row.CBills;
            }
        }

        public int TotalCost { get { return total; } }
        /// <summary>
        /// Returns the internal list itself, not a copy; editing it changes the rows but leaves
        /// TotalCost as it was.
        /// </summary>
        public IList<CostAuditRow> Rows { get { return theRows; } }
    }

    /// <summary>
    /// One line of the audit; each static builder prices one part of a mech from its tonnage, flags
    /// or data objects.
    /// </summary>
    public class CostAuditRow
    {
        public string Category { get; set; }
        public string Description { get; set; }
        public int CBills { get; set; }

        public CostAuditRow( string Category, string Description, int CBills )
        {
            this.Category = Category;
            this.Description = Description;
            this.CBills = CBills;
        }

        /// <summary>
        /// Flat price chosen only by SmallCockpit, 175000 when set and 200000 otherwise; tonnage
        /// plays no part, and life support below is likewise a flat 50000.
        /// </summary>
        public static CostAuditRow CockpitRow( Mech theMech )
        {
            if ( theMech.SmallCockpit )
            {
                return new CostAuditRow( "Cockpit", "Small Cockpit", 175000 );
            }

                return new CostAuditRow( "Cockpit", "Standard Cockpit", 200000 );

        }

        public static CostAuditRow LifeSupportRow( Mech theMech )
        {
            return new CostAuditRow( "Life Support", "Life Support", 50000 );
        }

        public static CostAuditRow SensorsRow( Mech theMech )
        {
            // Scales with tonnage: a 50-ton mech gives 2000 × 50 = 100000.
            return new CostAuditRow( "Sensors", "Sensors", 2000 * theMech.Tonnage );
        }

        /// <summary>
        /// With TSM set the per-ton rate is 16000 instead of 2000, so 50 tons give 800000 instead
        /// of 100000.
        /// </summary>
        public static CostAuditRow MusculatureRow( Mech theMech )
        {
            if ( theMech.TSM )
            {
                return new CostAuditRow( "Musculature", "TSM", 16000 * theMech.Tonnage );
            }

            return new CostAuditRow( "Musculature", "Standard", 2000 * theMech.Tonnage );
        }

        /// <summary>
        /// Biped mechs always get upper arms, all leg actuators and feet, with lower arms and hands
        /// only when their flags are set; quads get three actuators on each of four legs, 12 rows.
        /// Each row is a per-ton rate times Tonnage, e.g. a 50-ton biped with every actuator:
        /// (2×100 + 2×50 + 2×80 + 2×150 + 2×80 + 2×120) × 50 = 1160 × 50 = 58000.
        /// </summary>
        internal static IEnumerable<CostAuditRow> ActuatorRows( Mech theMech )
        {
            List<CostAuditRow> theRows = new List<CostAuditRow>();
            if ( !theMech.Quad )
            {
                theRows.Add( new CostAuditRow( "Actuator", "Left Upper Arm", 100 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Right Upper Arm", 100 * theMech.Tonnage ) );
                if ( theMech.LeftLowerArm )
                    theRows.Add( new CostAuditRow( "Actuator", "Left Lower Arm", 50 * theMech.Tonnage ) );
                if ( theMech.RightLowerArm )
                    theRows.Add( new CostAuditRow( "Actuator", "Right Lower Arm", 50 * theMech.Tonnage ) );
                if ( theMech.LeftHand )
                    theRows.Add( new CostAuditRow( "Actuator", "Left Hand", 80 * theMech.Tonnage ) );
                if ( theMech.RightHand )
                    theRows.Add( new CostAuditRow( "Actuator", "Right Hand", 80 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Left Upper Leg", 150 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Right Upper Leg", 150 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Left Lower Leg", 80 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Right Lower Leg", 80 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Left Foot", 120 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Right Foor", 120 * theMech.Tonnage ) );
            }
            else
            {
                theRows.Add( new CostAuditRow( "Actuator", "Front Left Upper Leg", 150 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Front Right Upper Leg", 150 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Rear Left Upper Leg", 150 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Rear Right Upper Leg", 150 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Front Left Lower Leg", 80 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Front Right Lower Leg", 80 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Rear Left Lower Leg", 80 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Rear Right Lower Leg", 80 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Front Left Foot", 120 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Front Right Foor", 120 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Rear Left Foot", 120 * theMech.Tonnage ) );
                theRows.Add( new CostAuditRow( "Actuator", "Rear Right Foor", 120 * theMech.Tonnage ) );
            }

            return theRows;
        }

        internal static CostAuditRow EngineRow( Mech theMech )
        {
            // Integer arithmetic that multiplies before dividing by 75, so truncation happens only
            // once: multiplier 5000, rating 300 and 50 tons give 5000 × 300 × 50 / 75 = 1000000.
            return new CostAuditRow( "Engine", theMech.Engine.Type.ToString(), theMech.Engine.CostMultiplier * theMech.Engine.Rating * theMech.Tonnage/75 );
        }

        internal static CostAuditRow GyroRow( Mech theMech )
        {
            // Pricing is left to the gyro object, which receives the whole mech.
            return new CostAuditRow( "Gyro", theMech.Gyro.ToString(), theMech.Gyro.Cost( theMech ) );
        }

        internal static CostAuditRow JumpJetRow( Mech theMech )
        {
            // Cost grows with the square of the jet count: 5 jets on a 50-ton mech give 5 × 5 ×
            // 200 × 50 = 250000.
            return new CostAuditRow( "Jump Jets", "Standard", theMech.JumpJets.NumJets *theMech.JumpJets.NumJets*200 * theMech.Tonnage );
        }

        internal static CostAuditRow MascRow( Mech theMech )
        {
            // Product of the engine weight, 1000 and the MASC item's weight, truncated by the int
            // cast: engine weight 19 and MASC weight 3 give 57000.
            return new CostAuditRow("MASC", "MASC", (int)(theMech.Engine.Weight * 1000 * theMech.MASCGear.GetWeight()));
        }

        internal static CostAuditRow HeatSinkRow( Mech theMech )
        {
            // A missing heat sink object yields a zero-cost row instead of an exception.
            if ( theMech.HeatSinks == null )
                return new CostAuditRow( "Heat Sinks", "NULL Heat Sink Object", 0 );

            // Single sinks with one of the four listed engine types are charged only beyond the
            // first 10, e.g. 14 sinks give 4 × 2000 = 8000; single sinks with any other engine are
            // all charged at 2000; any non-Single type costs 6000 each.
            if ( theMech.HeatSinks.Type == HeatSinkType.Single )
            {
                if ( ( theMech.Engine.Type == EngineType.Fusion ) || ( theMech.Engine.Type == EngineType.XL ) ||
                     ( theMech.Engine.Type == EngineType.CompactFusion ) || ( theMech.Engine.Type == EngineType.Light ) )
                {
                    return new CostAuditRow( "Heat Sinks", theMech.HeatSinks.Type.ToString(), ( theMech.HeatSinks.NumSinks - 10 ) * 2000 ); //first 10 provided by engine
                }

                return new CostAuditRow( "Heat Sinks", theMech.HeatSinks.Type.ToString(), theMech.HeatSinks.NumSinks * 2000 );
            }

            return new CostAuditRow( "Heat Sinks", theMech.HeatSinks.Type.ToString(), theMech.HeatSinks.NumSinks * 6000 );
        }

        internal static CostAuditRow ArmorRow( Mech theMech )
        {
            // Cost per ton times tons, truncated by the int cast, e.g. 10000 per ton and 9.5 tons
            // give 95000.
            return new CostAuditRow( "Armor", theMech.Armor.Type.ToString(), ( int )( theMech.Armor.Type.CostPerTon * theMech.Armor.Tons ) );
        }

        internal static CostAuditRow GearRow( Mech theMech, IGear thisGear )
        {
            WeaponGear tg = thisGear as WeaponGear;
            if ( tg != null )
            {
                // A weapon without data is counted at zero cost. Count 2 adds the prefix "2*" to
                // the description.
                WeaponData wd = tg.TheData;
                string typeString = "";
                int weaponCost = ( wd != null ) ? wd.Cost : 0;
                if ( tg.Count > 1 )
                {
                    typeString = tg.Count.ToString() + "*";
                }

                // Cost is Count times the per-unit cost, e.g. Count 3 at 10000 gives 30000.
                return new CostAuditRow( "Weapon", typeString + tg.ToString(), tg.Count * weaponCost );
            }

            EquipmentGear eg = thisGear as EquipmentGear;
            if ( eg != null )
            {
                GearData equipData = eg.TheData;
                return new CostAuditRow( "Equipment", eg.ToString(), equipData.Cost );
            }

            // Reached by any gear that is neither WeaponGear nor EquipmentGear.
            throw new ArgumentException( "Unknown Gear Type" );
        }

    }
}
