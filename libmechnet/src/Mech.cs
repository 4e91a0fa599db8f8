/*
 * Models one mech design: its settings, its fitted gear, and the crit layout, audits and status
 * derived from them. Setters that change crits or weights set needsUpdate and Modified. Update
 * rebuilds the derived data lazily when Audit, LocationData or BattleValue is read. Update resets
 * every location to its default crits, asks each part to add its own, then builds the weight, cost
 * and battle value audits and records errors. Copy and LoadFile go through XmlSerializer, so
 * members marked XmlIgnore are not carried over.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

namespace libmech.net
{
    [Serializable()]
    public class Mech
    {
        #region Actual data
        string name;
        string variant;
        TechBase tech;
        int tonnage;
        [DefaultValue("")]
        public string SourceBook {get;set;}
        [DefaultValue("")]
        public string Graphic {get;set;}
        bool quad;
        bool endoSteel;
        [XmlIgnore()]
        public IGear StructureData;
        EngineData engine;
        JumpJetData jumpJets;
        GyroType gyro;
        bool smallCockpit;
        bool masc;
        MascGear mascGear;
        bool tsm;
        TSMGear tsmGear;
        HeatSinkData heatSinks;
        ArmorGear theArmor;
        /// <summary>
        /// Set by setters that affect crits or weights. Audit, LocationData and BattleValue read it
        /// to decide whether to run Update.
        /// </summary>
        bool needsUpdate;
        MechGearList theGear;
        MechStatus status;
        MechAudit theAudit;
        /// <summary>
        /// Update fills this for every entry in Location.GearLocations.
        /// </summary>
        Dictionary<Location, MechLocation> locationData;
        bool leftLowerArm = true;
        bool leftHand = true;
        bool rightLowerArm = true;
        /// <summary>
        /// Unlike the other arm fields it has no initializer. It stays false until the
        /// constructor's RightHand = true gets past the setter's equality check.
        /// </summary>
        bool rightHand;
        bool modified;
        #endregion

        /// <summary>
        /// Invoked from the Modified setter, for example to refresh a display. It is not
        /// serialized.
        /// </summary>
        public delegate void ModifiedUpdatedDelegate();
        [XmlIgnore()]
        public ModifiedUpdatedDelegate ModifiedCB;

        /// <summary>
        /// The first Update runs before heatSinks exists, and Update allows this by skipping heat
        /// sink crits. The second Update includes the ten heat sinks. The setters called here mark
        /// the mech modified, so Modified is reset to false at the end.
        /// </summary>
        public Mech()
        {
            name = "New Mech";
            variant = "Variant";
            tonnage = 20;
            tech = TechBase.IS;
            endoSteel = false;

            // Structure depends on endoSteel, so it is built after that field is set.
            StructureData = InternalStructure.StructureData(this);

            engine = new EngineData(this);
            jumpJets = new JumpJetData(this, 0);
            gyro = GyroType.Standard;
            theArmor = new ArmorGear(this, ArmorType.Standard);
            theGear = new MechGearList(this);
            LeftLowerArm = true;
            LeftHand = true;
            RightLowerArm = true;
            RightHand = true;
            Update();
            heatSinks = new HeatSinkData(this, 10);
            Update();
            Modified = false;
        }

        /// <summary>
        /// Makes a deep copy by writing the mech to XML in memory and reading it back. Members
        /// marked XmlIgnore are rebuilt by the constructor and setters rather than copied, so
        /// ModifiedCB is null on the copy. No Update call or Modified reset follows the read here.
        /// </summary>
        public static Mech Copy(Mech oldMech)
        {
            MemoryStream ms = new MemoryStream();
            XmlSerializer serializer = new XmlSerializer(typeof(Mech));
            XmlTextWriter writer = new XmlTextWriter(ms, Encoding.UTF8);

            serializer.Serialize(writer, oldMech);
            ms.Seek(0, SeekOrigin.Begin);
            return (Mech)serializer.Deserialize(ms);
        }

        public static Mech LoadFile(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Mech));
            using System.IO.FileStream reader = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

            // Deserialization sets properties one at a time, and each setter marks the mech as
            // needing an update and as modified. The explicit Update afterwards rebuilds crits and
            // audits from the loaded values, and the loaded mech starts unmodified.
            Mech loadData = (Mech)serializer.Deserialize(reader);
            loadData.Update();
            loadData.Modified = false;


            return loadData;
        }

        #region Mech Properities

        /// <summary>
        /// Name and Variant affect no crits or weights, so their setters only mark the mech
        /// modified.
        /// </summary>
        public string Name
        {
            get { return name;}
            set { if (name == value) return; name = value; Modified = true;}
        }
        public string Variant
        {
            get { return variant; }
            set { if (variant == value) return; variant = value; Modified = true; }
        }
        public TechBase Tech
        {
            get { return tech; }
            set
            {
                // Setters return early when the value is unchanged, so neither needsUpdate nor
                // ModifiedCB fires.
                if (tech == value) return;
                tech = value;
                needsUpdate = true;
                Modified = true;
            }
        }
        public int Tonnage
        {
            get { return tonnage; }
            set
            {
                if (tonnage == value) return;
                tonnage = value;
                needsUpdate = true;
                Modified = true;
            }
        }
        public bool Quad
        {
            get { return quad; }
            set
            {
                if (quad == value) return;
                quad = value;
                needsUpdate = true;
                Modified = true;
            }
        }
        public bool EndoSteel
        {
            get { return endoSteel; }
            set
            {
                if (endoSteel == value) return;
                endoSteel = value;
                // The structure type is recomputed here because Update calls
                // StructureData.AddCrits.
                StructureData = InternalStructure.StructureData(this);
                needsUpdate = true;
                Modified = true;
            }
        }

        /// <summary>
        /// There is no equality check. Assigning always attaches the engine to this mech and forces
        /// an update, and a null value throws when TheMech is set.
        /// </summary>
        public EngineData Engine
        {
            get { return engine; }
            set { engine = value; engine.TheMech = this; needsUpdate = true; Modified = true; }
        }
        public JumpJetData JumpJets
        {
            get { return jumpJets; }
            set { jumpJets = value;
                  jumpJets.GetMech = this;
                  needsUpdate = true; Modified = true; }
        }
        /// <summary>
        /// Jump speed equals the number of jump jets, or 0 when there are none.
        /// </summary>
        public int JumpSpeed
        {
            get { if (jumpJets != null) return jumpJets.NumJets; return 0; }
        }
        public GyroType Gyro
        {
            get { return gyro; }
            set
            {
                if (gyro == value) return;
                gyro = value;
                needsUpdate = true;
                Modified = true;
            }
        }

        public bool SmallCockpit
        {
            get { return smallCockpit; }
            set
            {
                if (smallCockpit == value) return;
                smallCockpit = value;
                needsUpdate = true;
                Modified = true;
            }
        }

        public bool MASC
        {
            get { return masc; }
            set
            {
                if (masc == value) return;
                masc = value;
                // Switching MASC on keeps any existing MASC gear, and switching it off discards
                // the gear. Update also creates the gear if masc is set and no gear exists.
                if (masc && mascGear == null)
                    mascGear = new MascGear(this);
                else if (!masc)
                    mascGear = null;
                
                needsUpdate = true;
                Modified = true;
            }
        }

        public MascGear MASCGear
        {
            get { return mascGear; }
        }

        public bool TSM
        {
            get { return tsm; }
            set
            {
                if (tsm == value) return;
                tsm = value;
                if (tsm && tsmGear == null)
                    tsmGear = new TSMGear(this);
                else if (!tsm)
                    tsmGear = null;

                needsUpdate = true;
                Modified = true;
            }
        }
        public TSMGear TsmGear
        {
            get { return tsmGear; }
        }
        public C3Types HasC3
        {
            get{
                // Returns the first C3 type found in gear order, so a mech with several C3 units
                // reports whichever one comes first.
                foreach (IGear thisGear in theGear)
                {
                    C3Types tc3 = Gear.ISC3(thisGear);
                    if (tc3 != C3Types.NoC3)
                        return tc3;
                }
                return C3Types.NoC3;
            }
        }
        public bool HasTag
        {
            get
            {
                foreach (IGear thisgear in theGear)
                {
                    if (Gear.IsTag(thisgear))
                        return true;
                    // A C3 master counts as TAG, just like an actual TAG weapon.
                    if (Gear.ISC3(thisgear) == C3Types.C3Master)
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Sums the BV of every ammo entry attached to LRM weapons.
        /// </summary>
        public int TagMissileValue
        {
            get
            {
                int retval = 0;
                foreach (IGear thisGear in theGear)
                {
                    WeaponGear tempGear = thisGear as WeaponGear;
                    if (tempGear != null)
                    {
                        if (Gear.IsLRM(tempGear))
                        {
                            foreach (AmmoGear tempAGear in tempGear.Ammo)
                                retval += tempAGear.BV;
                        }
                    }
                }
                return retval;
            }
        }
        public bool HasTC
        {
            get
            {
                foreach (IGear thisgear in theGear)
                {
                    if (TargetingComputerData.GearIsTC(thisgear))
                        return true;                    
                }
                return false;
            }
        }
        public HeatSinkData HeatSinks
        {
            get { return heatSinks; }
            set { heatSinks = value;
                  heatSinks.GetMech = this;
                  NeedsUpdate();
                  Modified = true; }

        }
        /// <summary>
        /// Example: 10 double heat sinks give 20, and each fitted Heat Sink or Double Heat Sink
        /// item adds 1 or 2 more. heatSinks must not be null here.
        /// </summary>
        public int TotalHeatDissipation
        {
            get
            {
                int theHeat;
                theHeat = heatSinks.NumSinks;
                if (heatSinks.Type == HeatSinkType.Double)
                    theHeat *= 2;
                foreach (IGear thisGear in theGear)
                    theHeat += Gear.HeatDissipation(thisGear);
                return theHeat;
            }
        }
        /// <summary>
        /// The sum over fitted gear of each weapon's heat times its count.
        /// </summary>
        public int TotalHeatGeneration
        {
            get
            {
                int theHeat = 0;
                foreach (IGear thisGear in theGear)
                    theHeat += Gear.TotalHeatGeneration(thisGear);
                return theHeat;
            }
        }
        public ArmorGear Armor
        {
            get { return theArmor; }
            set { theArmor = value;
                  theArmor.GetMech = this;
                  NeedsUpdate();
                  Modified = true; }
        }

        public void NeedsUpdate()
        {
            needsUpdate = true;
        }
        /// <summary>
        /// Refreshes the weight and cost audits without rebuilding crits, battle value or status.
        /// </summary>
        public void UpdateAudit()
        {
            theAudit = new MechAudit(this);
            Cost = new CostAudit(this);
        }
        public MechGearList TheGear
        {
            get { return theGear; }
            // Re-points the gear list at this mech. It does not set needsUpdate or Modified.
            set
            {
                theGear = value;
                theGear.TheMech = this;
            }
        }
        public MechStatus Status
        {
            get { return status; }
        }
        void Update()
        {
            // needsUpdate is cleared and status is replaced first, so errors from an earlier pass
            // do not carry over. Every location is reset to its default crits before parts add
            // their own, so removed gear leaves no crits behind.
            needsUpdate = false;
            status = new MechStatus();

            locationData = new Dictionary<Location, MechLocation>();
            foreach (Location theLoc in Location.GearLocations)
                locationData[theLoc] = InitLocation(theLoc);

            // Parts add their crits in a fixed order: jump jets, heat sinks, MASC, fitted gear,
            // armor, TSM, then structure.
            jumpJets.AddCrits();
            if (heatSinks != null) heatSinks.AddCrits();
            if (masc)
            {
                if (mascGear == null)
                    mascGear = new MascGear(this);
                mascGear.AddCrits();
            }
            foreach (IGear thisGear in theGear)
            {
                thisGear.AddCrits();
            }
            theArmor.AddCrits();
            if (tsm)
            {
                if (tsmGear == null)
                    tsmGear = new TSMGear(this);
                tsmGear.AddCrits();
            }
            StructureData.AddCrits();

            // The audits read the crits and settings just built, so they run after every AddCrits
            // call.
            theAudit = new MechAudit(this);
            Cost = new CostAudit(this);
            BV = new BattleValueAudit(this);

            // An overweight mech and over-allocated armor are recorded as status errors rather
            // than thrown.
            if (Tonnage < theAudit.TotalTonnage) Status.AddError("Total Weight is greater than mech tonnage");
            if (Armor.PointsSpent > Armor.TotalPoints) Status.AddError("Too Many Armor Points allocated");
        }
        public MechAudit Audit
        {
            get {
                if (needsUpdate) 
                    Update();
                return theAudit;
            }
        }
        [XmlIgnore()]
        public CostAudit Cost { get; set; }
        [XmlIgnore()]
        public BattleValueAudit BV { get; set; }
        
        /// <summary>
        /// Both side torsos share one default layout, and both legs share another. Any other
        /// location throws, so Update throws if Location.GearLocations holds a location outside
        /// these eight.
        /// </summary>
        MechLocation InitLocation(Location thisLocation)
        {
            if (thisLocation == Location.Head)
                return DefaultCrits.Head(this);
            else if (thisLocation == Location.CenterTorso)
                return DefaultCrits.CenterTorso(this);
            else if (thisLocation == Location.LeftTorso || thisLocation == Location.RightTorso )
                return DefaultCrits.SideTorso(this);
            else if (thisLocation == Location.LeftArm )
                return DefaultCrits.LeftArm(this);
            else if (thisLocation == Location.RightArm )
                return DefaultCrits.RightArm(this);
            else if (thisLocation == Location.LeftLeg || thisLocation == Location.RightLeg )
                return DefaultCrits.Leg(this);
            else
                throw new InvalidOperationException("Bogus Location");
        }
        [XmlIgnore()] public Dictionary<Location, MechLocation> LocationData
        {
            get {
                if (needsUpdate) Update(); 
                return locationData; }
        }
        #endregion;

        #region Calculations
        /// <summary>
        /// Depends only on tonnage, the quad flag and the location, not on the structure type.
        /// </summary>
        public int InternalStructurePoints(Location theLocation)
        {
            return InternalStructure.StructurePoints(tonnage, quad, theLocation);
        }


        #endregion

        /// <summary>
        /// Gives walk/run/jump text, for example 4/6/0 for walk 4, run 6 and no jump jets.
        /// </summary>
        public string SpeedText()
        {
            return (engine.WalkSpeed) + "/" + (engine.RunSpeed) + "/" + JumpJets.NumJets;
        }
        #region Arm Gear
        [DefaultValue(true)]
        public bool LeftLowerArm
        {
            get { return leftLowerArm; }
            set
            {
                if (leftLowerArm == value) return;
                leftLowerArm = value;
                // Removing a lower arm also removes the hand.
                if (!leftLowerArm)
                    LeftHand  = false ;
                needsUpdate = true;
                Modified = true;
            }
        }

        [DefaultValue(true)]
        public bool LeftHand
        {
            get { return leftHand; }
            set
            {
                if (leftHand == value) return;
                leftHand = value;
                needsUpdate = true;
                Modified = true;
            }
        }

        [DefaultValue(true)]
        public bool RightLowerArm
        {
            get { return rightLowerArm; }
            set
            {
                if (rightLowerArm == value) return;
                rightLowerArm = value;
                if (!rightLowerArm)
                    RightHand = false;
                needsUpdate = true;
                Modified = true;
            }
        }

        [DefaultValue(true)]
        public bool RightHand
        {
            get { return rightHand; }
            set
            {
                if (rightHand == value) return;
                rightHand = value;
                needsUpdate = true;
                Modified = true;
            }
        }
        #endregion

        public int BattleValue()
        {
            // BV is recomputed only by Update, so pending changes are applied first.
            if (needsUpdate)
                Update();
            return BV.BV;
        }

        /// <summary>
        /// MASC takes precedence over TSM. Example: walk 4 gives 8 with MASC. With TSM only, (4 +
        /// 1) × 1.5 = 7.5 rounds up to 8. Otherwise the engine's run speed is used.
        /// </summary>
        public int BestRunSpeed
        {
            get
            {
                int retval = Engine.RunSpeed;
                if (MASC)
                    retval = 2 * Engine.WalkSpeed;
                else if (TSM)
                    retval = (int)Math.Ceiling((Engine.WalkSpeed + 1) * 1.5f);

                return retval;
            }
        }
        /// <summary>
        /// Jumping earns one more than the modifier for the jump distance, and the better of
        /// running and jumping is returned. Example: if running gives 2 and jumping gives 1, the
        /// result is max(2, 1 + 1) = 2.
        /// </summary>
        public int BestDefensiveModifier()
        {
            int retval = 0;
            retval = GameRules.DefensiveSpeedModifier(BestRunSpeed);
            if (jumpJets.NumJets > 0)
                retval = Math.Max(retval, GameRules.DefensiveSpeedModifier(jumpJets.NumJets) + 1);
            return retval;
        }
        /// <summary>
        /// Head, center torso and legs always count as explosive. Other locations on a Clan mech
        /// never do. On other tech bases an XL engine makes them explosive, and without one only
        /// CASE in that location makes it non-explosive.
        /// </summary>
        public bool ExplosiveLocation(Location thisLoc)
        {
            if (thisLoc == Location.Head ||
                thisLoc == Location.CenterTorso ||
                thisLoc == Location.LeftLeg ||
                thisLoc == Location.RightLeg)
                return true;
            if (tech == TechBase.Clan)
                return false;
            if (Engine.Type == EngineType.XL)
                return true;
            foreach (IGear thisGear in theGear)
            {
                if (Gear.IsCase(thisGear))
                {
                    if (thisGear.GetLocation == thisLoc)
                        return false;
                }
            }
            return true;
        }
        #region Display

        /// <summary>
        /// Assigning fires ModifiedCB every time, even when the value does not change.
        /// </summary>
        [XmlIgnore()]
        public bool Modified
        {
            get { return modified; }
            set
            {
                modified = value;
                if (ModifiedCB != null)
                    ModifiedCB();
            }
        }
        public override string ToString()
        {
            return Name + " " + Variant;
        }

        #endregion


        public decimal StructureMass { get { return StructureData.GetWeight(); } }
        public decimal GyroMass { get { return gyro.Weight(this); } }
        /// <summary>
        /// A small cockpit weighs 2 tons and a standard one weighs 3.
        /// </summary>
        public decimal CockpitMass { get { if (smallCockpit) return 2.0M; return 3.0M; } }
    }
}
