/*
 * Tracks a mech's jump jets as a count plus a list with one location per jet, and reports their
 * weight, slot count and slot placement through IGear. Raising NumJets adds locations that
 * alternate between the side torsos. Lowering it keeps the longer list and uses only the first
 * NumJets entries. AddCrits puts one movable Jump Jet crit per jet into the mech's location data
 * and logs an error in the mech's status when a location has no room. Changes flag the mech
 * through NeedsUpdate and Modified, and the XML form stores the count and the trimmed location
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace libmech.net
{
    [XmlRoot("JumpJets")]
    public class JumpJetData : IGear, IXmlSerializable
    {
        Mech theMech;
        int numJets;
        /// <summary>
        /// Each jet takes one slot; HasSpace, the crit array size and GetCrits all use this value.
        /// </summary>
        int critsPerJet = 1;
        /// <summary>
        /// Can hold more entries than numJets after the count is lowered. The extra entries are
        /// kept, so raising the count again reuses their locations.
        /// </summary>
        List<Location> jetLocations;

        /// <summary>
        /// Leaves theMech null. UpdateMech then does nothing, but weightPerJet and AddCrits need a
        /// mech, so GetMech must be set before they are used.
        /// </summary>
        public JumpJetData()
        {
            this.jetLocations = new List<Location>();
        }

        public JumpJetData(Mech theMech, int numJets)
            : this()
        {
            this.theMech = theMech;
            this.numJets = numJets;
            AdjustLocations();
        }

        private void UpdateMech()
        {
            // Without an attached mech there is nothing to notify.
            if (theMech != null)
            {
                theMech.NeedsUpdate();
                theMech.Modified = true;
            }
        }

        /// <summary>
        /// Sets the number of jump jets
        /// </summary>
        public int NumJets
        {
            get { return numJets; }
            set
            {
                // Setting the same value does nothing, so the mech is not marked modified.
                if (numJets != value)
                {
                    numJets = value;
                    AdjustLocations();
                    UpdateMech();
                }
            }
        }

        /// <summary>
        /// Location to program jump jets
        /// </summary>
        private List<Location> JetLocations
        {
            get
            {
                // Returns a new list trimmed to the first numJets entries; this trimmed list is
                // what WriteXml saves.
                List<Location> retVal = new List<Location>();
                for (int i = 0; i < numJets && i < jetLocations.Count; i++)
                {
                    retVal.Add(jetLocations[i]);
                }
                return retVal;
            }

            set
            {
                this.jetLocations = value;
                UpdateMech();
            }
        }

        /// <summary>
        /// Adjust the list of jet locations when the number of jets is increased.
        /// </summary>
        private void AdjustLocations()
        {

            // The list only grows here. A smaller numJets leaves the stored list untouched.
            if (jetLocations.Count < numJets)
            {
                // Get a count of number in each location, that way we can accurately
                // place jump jets between the different locations
                // Not overly bright about this, so they are placed left / right, as ammo is
                // normally all put in center.
                Dictionary<Location, int> locationCounts = new Dictionary<Location, int>();
                foreach (Location gearLoc in Location.GearLocations)
                {
                    locationCounts[gearLoc] = 0;
                }
                foreach (Location loc in jetLocations)
                {
                    locationCounts[loc]++;
                }

                int startPos = jetLocations.Count;
                Location newLoc;
                // Adds numJets minus the current list length, always choosing the side torso with
                // fewer jets and breaking ties toward RightTorso. Example: an empty list and 3
                // jets gives RightTorso, LeftTorso, RightTorso. Jets already in the center torso
                // or legs are counted but never affect the choice.
                for (int i = numJets - startPos; i > 0; i--)
                {
                    if (locationCounts[Location.LeftTorso]>=locationCounts[Location.RightTorso])
                    {
                        newLoc = Location.RightTorso;
                    }
                    else
                    {
                        newLoc = Location.LeftTorso;
                    }
                    jetLocations.Add(newLoc);
                    locationCounts[newLoc]++;
                }
            }
        }

        private decimal weightPerJet
        {
            get
            {
                // Up to 55 tons a jet weighs 0.5, from 56 to 85 tons it weighs 1, and above 85 it
                // weighs 2. Example: 4 jets on a 60-ton mech weigh 4.
                if (theMech.Tonnage <= 55)
                {
                    return 0.5m;
                }
                else if (theMech.Tonnage <= 85)
                {
                    return 1m;
                }
                else
                {
                    return 2m;
                }
            }
        }

        #region IGear Members

        [XmlIgnore]
        public Mech GetMech
        {
            get { return theMech; }
            set { theMech = value; }
        }

        public void AddCrits()
        {
            // Don't call AdjustLocations here, else when mech is loaded from
            // saved file, jump jets might be put in different locations
            for (int i = 0; i < numJets; i++)
            {
                // Reads entries 0 to numJets-1, so the list must be at least that long. The
                // constructor and NumJets ensure this through AdjustLocations. ReadXml sets both
                // fields directly from the file.
                Location loc = jetLocations[i];
                MechLocation mechLocation = theMech.LocationData[loc];
                // HasSpace needs a contiguous run of open slots, and MechLocation.AddCrits then
                // fills the first run that is long enough.
                if (mechLocation.HasSpace(this.critsPerJet))
                {
                    MechCrit[] critArray = new MechCrit[critsPerJet];
                    for (int j = 0; j < critsPerJet; j++)
                    {
                        critArray[j] = new MechCrit("Jump Jet", MechCrit.Type.Movable, this);
                    }
                    mechLocation.AddCrits(critArray);
                }
                else
                {
                    // Nothing is thrown; the unplaced jet still counts toward GetWeight and
                    // GetCrits.
                    theMech.Status.AddError("Unable to place Jump Jet in " + loc.ToString());
                }
            }
        }

        public decimal GetWeight()
        {
            return weightPerJet * numJets;
        }

        public int GetCrits()
        {
            return critsPerJet * numJets;
        }

        public void Move(Location oldLocation, Location newLocation)
        {
            // Moves only the first entry that matches oldLocation, so each call moves one jet.
            for (int i = 0; i < jetLocations.Count; i++)
            {
                if (jetLocations[i] == oldLocation)
                {
                    jetLocations[i] = newLocation;
                    break;
                }
            }
            UpdateMech();
        }

        public bool LegalLocation(Location testLocation)
        {
            // Legal locations are the center torso, both side torsos and both legs; arms and head
            // are refused.
            if (testLocation == Location.CenterTorso ||
                testLocation == Location.LeftTorso ||
                testLocation == Location.RightTorso ||
                testLocation == Location.LeftLeg ||
                testLocation == Location.RightLeg)
            {
                return true;
            }
            return false;
        }

        [XmlIgnore]
        public Location GetLocation
        {
            // Jets spread over several locations, so there is no single location to report, and
            // setting one throws.
            get
            {
                return Location.None;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        #endregion

        #region IXmlSerializable Members

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            XmlSerializer numberSerializer = new XmlSerializer(typeof(int));
            XmlSerializer locationSerializer = new XmlSerializer(typeof(List<Location>));
            bool isEmpty = reader.IsEmptyElement; // (1)
            reader.Read(); // (2)
            // An empty JumpJets element leaves the count at zero and the location list empty.
            if (isEmpty)
            {
                return; // (3)
            }

            // Expects a NumJets element followed by a Locations element, the order WriteXml writes
            // them in. Any other element here makes ReadStartElement throw XmlException.
            reader.ReadStartElement("NumJets");
            this.numJets = reader.ReadContentAsInt();
            reader.ReadEndElement();
            reader.ReadStartElement("Locations");
            // Both fields are set directly, skipping AdjustLocations and UpdateMech, so the saved
            // locations come back exactly as stored.
            this.jetLocations = (List<Location>) locationSerializer.Deserialize(reader);
            reader.ReadEndElement();
            // Read out last end element
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(int));

            writer.WriteStartElement("NumJets");
            writer.WriteValue(this.numJets);
            writer.WriteEndElement();

            XmlSerializer locationSerializer = new XmlSerializer(typeof(List<Location>));

            writer.WriteStartElement("Locations");
            // Writes the trimmed JetLocations, so locations beyond numJets are not saved.
            locationSerializer.Serialize(writer, (List<Location>) this.JetLocations);
            writer.WriteEndElement();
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
