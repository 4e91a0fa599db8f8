/*
 * Tracks a mech's armor: its kind, its tonnage and the points placed at each armor location. It
 * turns these into point budgets, critical slots and XML. Tonnage times the kind's multiplier
 * gives TotalPoints, and the per-location values give PointsSpent. AutoAllocate or SetMaxArmor
 * fill those values from the budget, using caps taken from the owning mech's internal structure.
 * The type, tons and per-location setters report changes to the owning mech when one is attached,
 * and AddCrits places this armor's slots into the mech's locations. Members that read the mech's
 * tech, tonnage, locations or structure need the mech reference set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace libmech.net
{
    /// <summary>
    /// Serialized under the root name ArmorData; ReadXml and WriteXml below handle only the child
    /// elements.
    /// </summary>
    [XmlRoot("ArmorData")]
    public class ArmorGear : IGear, IXmlSerializable
    {
        // Our own internal data
        private Mech theMech;
        /// <summary>
        /// Compared through ArmorType's overloaded == and !=, which match on the underlying kind,
        /// so fresh instances from ArmorType.Standard and the like compare equal.
        /// </summary>
        private ArmorType type;
        /// <summary>
        /// Points per armor location, with rear torso sections as their own keys; the default
        /// constructor seeds a zero for every ArmorLocations entry.
        /// </summary>
        private SerializableDictionary<Location, int> armorValues;
        /// <summary>
        /// Armor tonnage; TotalPoints is derived from it, and SetMaxArmor rewrites it.
        /// </summary>
        private decimal tons;

        /// <summary>
        /// The six locations that each take two Stealth slots in AddCrits, twelve in all, which is
        /// the count GetCrits reports for Stealth.
        /// </summary>
        private static List<Location> StealthLocations;

        static ArmorGear() {
            StealthLocations = new List<Location>();
            StealthLocations.Add(Location.LeftArm);
            StealthLocations.Add(Location.RightArm);
            StealthLocations.Add(Location.LeftLeg);
            StealthLocations.Add(Location.RightLeg);
            StealthLocations.Add(Location.LeftTorso);
            StealthLocations.Add(Location.RightTorso);
        }


        public ArmorGear()
        {
            // Seeding every armor location means the indexer, PointsSpent and ClearArmor find an
            // entry for each key they read.
            armorValues = new SerializableDictionary<Location, int>();
            foreach (Location thisLoc in Location.ArmorLocations)
            {
                armorValues[thisLoc] = 0;
            }
        }

        /// <summary>
        /// theMech may be null; the setters then change values without notifying anything, but
        /// allocation, GetCrits for Ferro-Fibrous and crit placement still read it.
        /// </summary>
        public ArmorGear(Mech theMech, ArmorType theType)
            : this()
        {
            this.theMech = theMech;
            this.type = theType;
        }

        public ArmorType Type
        {
            get { return type; }
            set { 
                // Assigning an equal kind, even from a new instance, is ignored and triggers no
                // update.
                if (this.type != value)
                {
                    this.type = value;
                    Update();
                }
            }
        }

        /// <summary>
        /// The indexer and ClearArmor only set Modified, and the Tons setter calls UpdateAudit. A
        /// type change, by contrast, both asks the mech to recompute and marks it modified.
        /// </summary>
        private void Update()
        {
            if (theMech != null)
            {
                theMech.NeedsUpdate();
                theMech.Modified = true;
            }
        }

        /// <summary>
        /// Only keys seeded by the constructor or loaded by ReadXml are present. No range check is
        /// made, so values above MaxArmor or beyond the budget are stored as given and only show up
        /// in PointsLeft.
        /// </summary>
        public int this[Location l]
        {
            get
            {
                return armorValues[l];
            }
            set
            {
                if (armorValues[l] != value)
                {
                    armorValues[l] = value;
                    if (theMech != null)
                    {
                        theMech.Modified = true;
                    }
                }
            }
        }

        #region IGear Members

        public Mech GetMech
        {
            get { return theMech; }
            set { theMech = value; }
        }

        /// <summary>
        /// Armor has no single location: the getter reports Location.None, and assigning one throws
        /// NotImplementedException.
        /// </summary>
        public Location GetLocation
        {
            get
            {
                return Location.None;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Standard armor takes no slots. Stealth takes two slots in each of StealthLocations and
        /// reports an error for each slot that has no room. Other kinds take GetCrits slots,
        /// filling each location of DefaultCrits.WastedLocations in order until it is full, and
        /// report any unplaced count as one error. Example: Inner Sphere Ferro-Fibrous needs 14; if
        /// the listed locations have only 11 free slots between them, 11 are placed and "Unplacable
        /// Armor: 3" is added.
        /// </summary>
        public void AddCrits()
        {
            if (type == ArmorType.Standard)
            {
                return;
            }
            else if (type != ArmorType.Stealth)
            {
                int crits = GetCrits();
                foreach (Location l in DefaultCrits.WastedLocations)
                {
                    MechLocation loc = theMech.LocationData[l];
                    while (loc.HasSpace(1))
                    {
                        MechCrit arm = new MechCrit(CritText, MechCrit.Type.WastedSpace, this);
                        loc.AddCrit(arm);
                        // Returning as soon as the count reaches zero stops a location with spare
                        // room from taking more slots than the armor needs.
                        if (--crits == 0)
                        {
                            return;
                        }

                    }
                }
                if (crits > 0)
                {
                    theMech.Status.AddError("Unplacable Armor: " + crits.ToString());
                }
            }
            else
            {
                // Stealth Armor
                foreach (Location loc in StealthLocations)
                {
                    MechLocation mLoc = theMech.LocationData[loc];
                    // The count here is fixed at two per location, not taken from GetCrits; a full
                    // location gets one error per missing slot.
                    for (int i = 0; i < 2; ++i)
                    {
                        if (mLoc.HasSpace(1))
                        {
                            MechCrit sa = new MechCrit(CritText, MechCrit.Type.WastedSpace, this);
                            mLoc.AddCrit(sa);
                        }
                        else
                        {
                            theMech.Status.AddError("Unable to Place Stealth Armor Crit in the " + loc.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other setters, this one calls UpdateAudit and does not set Modified.
        /// SetMaxArmor writes the field directly and so skips this call.
        /// </summary>
        public decimal Tons
        {
            get { return tons; }
            set { 
                if (tons != value)
                {
                    tons = value;
                    if (theMech != null)
                    {
                        theMech.UpdateAudit();
                    }
                }
            }
        }

        public decimal GetWeight()
        {
            return tons;
        }

        /// <summary>
        /// Slot counts by kind: Standard 0, Light Ferro-Fibrous 7, Heavy Ferro-Fibrous 21 and
        /// Stealth 12. Plain Ferro-Fibrous takes 7 on a Clan mech and 14 otherwise, and that branch
        /// reads theMech.Tech.
        /// </summary>
        public int GetCrits()
        {
            if (type == ArmorType.Standard)
            {
                return 0;
            }
            else if (type == ArmorType.LightFerroFibrous)
            {
                return 7;
            }
            else if (type == ArmorType.HeavyFerroFibrous)
            {
                return 21;
            }
            else if (type == ArmorType.Stealth)
            {
                return 12;
            }
            else // Ferro-Fibrous
            {
                if (theMech.Tech == TechBase.Clan)
                {
                    return 7;
                }
                else
                {
                    return 14;
                }
            }
        }

        public void Move(Location oldLocation, Location newLocation)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Every location is accepted, consistent with GetLocation reporting none.
        /// </summary>
        public bool LegalLocation(Location testLocation)
        {
            return true;
        }

        #endregion

        #region Object Overrides

		public override string ToString()
		{
            // Standard armor is labelled just "Armor"; other kinds use ArmorType's display name,
            // for example "Light Ferro-Fibrous Armor".
            if (type == ArmorType.Standard)
            {
                return "Armor";
            }
            else
            {
                return this.type.ToString() + " Armor";
            }
		}
        #endregion

        // For the purpose of allocating armor
        #region Armor Allocation

        private decimal multiplier
        {
            // Points per ton relative to standard: 1.2 for Clan Ferro-Fibrous, 1.12 for other
            // Ferro-Fibrous, 1.06 for Light, 1.24 for Heavy, and 1.0 for Standard and Stealth.
            get
            {
                if (type == ArmorType.FerroFibrous)
                {
                    if (theMech.Tech == TechBase.Clan)
                    {
                        return 1.2m;
                    }
                    else
                    {
                        return 1.12m;
                    }
                }
                else if (type == ArmorType.LightFerroFibrous)
                {
                    return 1.06m;
                }
                else if (type == ArmorType.HeavyFerroFibrous)
                {
                    return 1.24m;
                }
                else
                {
                    return 1.0m;
                }
            }
        }

        public int TotalPoints
        {
            get
            {
                // Sixteen points per ton, scaled by the multiplier and rounded down. Example: 10
                // tons of Inner Sphere Ferro-Fibrous gives 16 * 10 * 1.12 = 179.2, so 179 points;
                // 10 tons of Standard gives 160.
                return (int)Math.Floor(16 * tons * multiplier);
            }
        }

        public int PointsSpent
        {
            get
            {
                int sum = 0;
                foreach (Location l in Location.ArmorLocations)
                {
                    sum += armorValues[l];
                }
                return sum;
            }
        }

        public int PointsLeft
        {
            get
            {
                // Negative when more points are assigned than the tonnage buys; AutoAllocate reads
                // this after each step to size the next share.
                return this.TotalPoints - this.PointsSpent;
            }
        }

        public void ClearArmor()
        {
            foreach (Location l in Location.ArmorLocations)
            {
                armorValues[l] = 0;
            }

            if (theMech != null)
            {
                theMech.Modified = true;
            }

        }

        /// <summary>
        /// Sums the per-location caps over GearLocations, where each torso cap already covers front
        /// and rear; AutoAllocate compares TotalPoints with this to decide whether every location
        /// can be maxed.
        /// </summary>
        public int MaxArmor()
        {
            int sum = 0;
            foreach (Location l in Location.GearLocations)
            {
                sum += this.MaxArmor(l);
            }
            return sum;
        }

        /// <summary>
        /// Gets the maximum amount of armor for this location.  For
        /// torsos, this is the sum of the front and back armor.
        /// </summary>
        /// <param name="theLoc"></param>
        /// <returns></returns>
        public int MaxArmor(Location theLoc)
        {
            // The head is fixed at 9; every other location is capped at twice its internal
            // structure points. Example: a torso with 16 structure points caps at 32, shared
            // between front and rear.
            if (theLoc == Location.Head)
            {
                return 9;
            }
            else
            {
                return theMech.InternalStructurePoints(theLoc) * 2;
            }
        }

        /// <summary>
        /// Rear share of a torso total, using integer division throughout. The center torso gets at
        /// most a tenth of the mech's tonnage and a side torso at most a twelfth, never more than a
        /// third of the total. Example: a 75-ton mech with 34 center points gets min(7, 11) = 7
        /// rear; a side torso with 23 points gets min(6, 7) = 6.
        /// </summary>
        private int BackShare(Location theLoc, int Points)
        {
            if (theLoc == Location.CenterTorso)
            {
                int retval = Math.Min(theMech.Tonnage / 10, Points / 3);
                return retval;
            }
            else
            {
                return Math.Min(theMech.Tonnage / 12, Points / 3);
            }
        }

        public void AutoAllocate()
        {
            // Clearing first makes PointsLeft the full budget. When that covers every cap,
            // SetMaxArmor fills all caps and also resets tons to the least half-ton step that pays
            // for them, which can lower the tonnage the caller set.
            ClearArmor();
            if (TotalPoints >= MaxArmor())
            {
                SetMaxArmor();
                return;
            }

            // Start by handing fix points right
            armorValues[Location.Head] = Math.Min(PointsLeft / 10, 9);

            // Torso first
            int torso = Math.Min((int)(.23 * PointsLeft), MaxArmor(Location.CenterTorso));
            // Each share is taken from what is left after the step before, so the order matters.
            // Example with 160 points on a 75-ton biped and no cap reached: the head gets min(16,
            // 9) = 9, leaving 151. The center torso gets (int)(0.23 * 151) = 34, split 7 rear and
            // 27 front, leaving 117. Each side torso gets 23, split 6 rear and 17 front, leaving
            // 71. Each arm gets 14, leaving 43. Each leg gets 21, leaving 1, which the top-up
            // below adds to the center front, making 28.
            armorValues[Location.CenterTorsoRear] = BackShare(Location.CenterTorso, torso);
            armorValues[Location.CenterTorso] = torso - BackShare(Location.CenterTorso, torso);

            // Then the sides
            int sideTorso = Math.Min(PointsLeft / 5, this.MaxArmor(Location.LeftTorso));
            int sideBack = BackShare(Location.LeftTorso, sideTorso);
            armorValues[Location.LeftTorso] = sideTorso - sideBack;
            armorValues[Location.LeftTorsoRear] = sideBack;
            armorValues[Location.RightTorso] = sideTorso - sideBack;
            armorValues[Location.RightTorsoRear] = sideBack;

            // Arms/Legs
            int arms;
            if (theMech.Quad == true)
            {
                // Each of the four limbs gets a quarter of the remainder, all capped by the left
                // leg's maximum.
                int quad = Math.Min(PointsLeft / 4, this.MaxArmor(Location.LeftLeg));
                armorValues[Location.LeftLeg] = quad;
                armorValues[Location.RightLeg] = quad;
                armorValues[Location.LeftArm] = quad;
                armorValues[Location.RightArm] = quad;

            }
            else
            {
                // Arms
                arms = Math.Min(PointsLeft / 5, this.MaxArmor(Location.LeftArm));
                armorValues[Location.LeftArm] = arms;
                armorValues[Location.RightArm] = arms;

                // Legs
                int legs = Math.Min(PointsLeft / 2, this.MaxArmor(Location.LeftLeg));
                armorValues[Location.LeftLeg] = legs;
                armorValues[Location.RightLeg] = legs;
            }

            // Dump the floating points
            if (this.PointsLeft != 0)
            {
                // Bump the head up
                if (armorValues[Location.Head] < 9)
                {
                    // Leftover points go, in order, to the head up to 9, then half to each side
                    // torso front, then half to each arm, then all that remains to the center
                    // torso front. Each stage caps at its location's maximum and runs only if
                    // points are still left.
                    armorValues[Location.Head] = Math.Min(9, armorValues[Location.Head] + PointsLeft);
                }

                // Sides
                if (PointsLeft != 0)
                {
                    sideTorso = armorValues[Location.LeftTorso] + armorValues[Location.LeftTorsoRear];
                    // The cap applies to front plus rear, so the new front is the capped total
                    // minus the unchanged rear; the right side reuses the left total because both
                    // rears are equal.
                    sideTorso = Math.Min(MaxArmor(Location.LeftTorso), sideTorso + PointsLeft / 2);

                    armorValues[Location.LeftTorso] = sideTorso - armorValues[Location.LeftTorsoRear];
                    armorValues[Location.RightTorso] = sideTorso - armorValues[Location.RightTorsoRear];

                    // Arms 
                    if (PointsLeft != 0)
                    {
                        arms = armorValues[Location.LeftArm];
                        arms = Math.Min(MaxArmor(Location.LeftArm), arms + PointsLeft / 2);
                        armorValues[Location.LeftArm] = arms;
                        armorValues[Location.RightArm] = arms;

                        // Torso
                        if (PointsLeft != 0)
                        {
                            torso = armorValues[Location.CenterTorso] + armorValues[Location.CenterTorsoRear];
                            // The rear keeps its earlier value, so the whole addition lands on the
                            // front; any points still left after this stage stay unassigned.
                            torso = Math.Min(MaxArmor(Location.CenterTorso), torso + PointsLeft);
                            armorValues[Location.CenterTorso] = torso - armorValues[Location.CenterTorsoRear];
                        }
                    }
                }
            }

        }

        public void SetMaxArmor()
        {
            // Each torso cap is split into rear and front by BackShare; every other location is
            // set straight to its cap.
            foreach (Location l in Location.GearLocations)
            {
                int max = MaxArmor(l);
                if (l == Location.CenterTorso)
                {
                    armorValues[Location.CenterTorsoRear] = BackShare(l, max);
                    armorValues[Location.CenterTorso] = max - BackShare(l, max);
                }
                else if (l == Location.LeftTorso)
                {
                    armorValues[Location.LeftTorsoRear] = BackShare(l, max);
                    armorValues[Location.LeftTorso] = max - BackShare(l, max);
                }
                else if (l == Location.RightTorso) {
                    armorValues[Location.RightTorsoRear] = BackShare(l, max);
                    armorValues[Location.RightTorso] = max - BackShare(l, max);
                }
                else
                {
                    armorValues[l] = max;
                }
            }
            // Written to the field rather than through Tons, so UpdateAudit is not called. The
            // loop raises tons in half-ton steps from 0.5 until TotalPoints covers the points just
            // assigned. Example: 179 Standard points need more than 11 tons (176 points), so tons
            // ends at 11.5 (184 points).
            this.tons = .5m;
            while (PointsLeft < 0)
            {
                tons += .5m;
            }
        }


    #endregion

        #region IXmlSerialable Stuff

        public XmlSchema GetSchema()
        {
            return null;
        }
        public void ReadXml(XmlReader reader)
        {
            // Chew the open element.
            bool empty = reader.IsEmptyElement;
            // IsEmptyElement must be read before Read moves past the start tag; an empty ArmorData
            // element leaves type, tons and the existing values untouched.
            reader.Read();
            if (empty)
            {
                return;
            }

            // Children must come in the order WriteXml writes them: Type, Tons, Values. The type
            // text goes through ArmorType's own ReadXml, which fails on an unknown name.
            XmlSerializer ts = new XmlSerializer(typeof(ArmorType));
            reader.ReadStartElement("Type");
            this.type = (ArmorType)ts.Deserialize(reader);
            reader.ReadEndElement();

            reader.ReadStartElement("Tons");
            this.tons = reader.ReadContentAsDecimal();
            reader.ReadEndElement();

            XmlSerializer vs = new XmlSerializer(typeof(SerializableDictionary<Location, int>));
            reader.ReadStartElement("Values");
            // Replaces the seeded dictionary with the loaded one, so afterwards only locations
            // present in the XML have entries. theMech is not set here; attach the mech through
            // GetMech after loading.
            this.armorValues = (SerializableDictionary<Location, int>)vs.Deserialize(reader);
            reader.ReadEndElement();

            // Consumes the closing ArmorData tag so the caller's reader continues after this
            // object.
            reader.ReadEndElement();
        }
        public void WriteXml(XmlWriter writer)
        {
            // Writes only the three child elements; the enclosing element comes from whoever
            // serializes this object.
            XmlSerializer ts = new XmlSerializer(typeof(ArmorType));
            writer.WriteStartElement("Type");
            ts.Serialize(writer, type);
            writer.WriteEndElement();

            writer.WriteStartElement("Tons");
            writer.WriteValue(tons);
            writer.WriteEndElement();

            XmlSerializer vs = new XmlSerializer(typeof(SerializableDictionary<Location, int>));
            writer.WriteStartElement("Values");
            vs.Serialize(writer, armorValues);
            writer.WriteEndElement();
        }
        #endregion

        #region IGear Members

        public float BVModifier()
        {
            // ArmorType.BVMultiplier returns 1.0 for every kind, so this is 1.0 for all armor.
            return this.type.BVMultiplier;
        }

        public string CritText
        {
            get 
            {
                // Label on the slots AddCrits places. It is empty for Standard, which places none,
                // "Stealth Armor" for Stealth, and "Ferro-Fibrous" for all three Ferro-Fibrous
                // kinds alike.
                if (type == ArmorType.Standard) 
                {
                    return "";
                }
                else if (type == ArmorType.Stealth) 
                {
                    return "Stealth Armor";  // Strange, but I kid you not.
                }
                else 
                {
                    return "Ferro-Fibrous";
                }
            }
        }

        #endregion

        #region IGear Members

        public decimal Weight
        {
            get { return GetWeight(); }
        }

        #endregion
    }

}
