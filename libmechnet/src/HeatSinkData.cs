/*
 * Holds a mech's heat sink count, its single or double type, and a location for each sink the
 * engine does not carry, and turns these into weight, critical slot count and placed crits.
 * NonEngineSinks and CritsPerSink are derived from the mech's engine rating and tech base.
 * AdjustLocations fills the location list up to NonEngineSinks in a fixed preference order, and
 * AddCrits places one group of crits for each listed sink. ReadXml and WriteXml store type, count
 * and locations in that order but not the mech.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace libmech.net
{
    [System.Xml.Serialization.XmlRootAttribute("HeatSinks")]
    public class HeatSinkData : IGear, IXmlSerializable
    {
        private Mech theMech;
        private int numSinks;
        /// <summary>
        /// Holds one entry per sink outside the engine, in placement order. After the count drops
        /// it can hold more entries than NonEngineSinks, and AddCrits reads only the first
        /// NonEngineSinks of them.
        /// </summary>
        private List<Location> sinkLocations;
        private HeatSinkType type;

        public HeatSinkData()
        {
            sinkLocations = new List<Location>();
        }


        /// <summary>
        /// The mech must already have an engine and location data, because AdjustLocations reads
        /// both right away.
        /// </summary>
        public HeatSinkData(Mech theMech, int numSinks)
            : this()
        {
            this.theMech = theMech;
            this.numSinks = numSinks;
            type = HeatSinkType.Single;
            AdjustLocations();
        }

        /// <summary>
        /// A heat sink object with no mech attached changes only its own fields.
        /// </summary>
        private void UpdateMech()
        {
            if (theMech != null)
            {
                theMech.NeedsUpdate();
                theMech.Modified = true;
            }
        }

        public int NumSinks
        {
            get { return numSinks; }
            set
            {
                // Assigning the same value returns early, so an assignment that changes nothing
                // does not mark the mech as modified.
                if (numSinks != value)
                {
                    numSinks = value;
                    AdjustLocations();
                    UpdateMech();
                }
            }
        }

        public HeatSinkType Type
        {
            get { return type; }
            set
            {
                if (type != value)
                {
                    type = value;
                    // The list is cleared because the slots each sink needs change with the type.
                    // Spots chosen for 1-slot sinks may not hold 2- or 3-slot ones.
                    ResetLocations();
                    AdjustLocations();
                    UpdateMech();
                }
            }
        }

        /// <summary>
        /// Sets the preference order for placing sinks: legs first, then head, side torsos, center
        /// torso and arms.
        /// </summary>
        private static List<Location> defaultHSLocations;

        static HeatSinkData()
        {
            defaultHSLocations = new List<Location>();
            defaultHSLocations.Add(Location.LeftLeg);
            defaultHSLocations.Add(Location.RightLeg);
            defaultHSLocations.Add(Location.Head);
            defaultHSLocations.Add(Location.LeftTorso);
            defaultHSLocations.Add(Location.RightTorso);
            defaultHSLocations.Add(Location.CenterTorso);
            defaultHSLocations.Add(Location.LeftArm);
            defaultHSLocations.Add(Location.RightArm);
        }

        private void AdjustLocations()
        {
            // This method only grows the list and never trims it.
            if (sinkLocations.Count < NonEngineSinks)
            {
                Dictionary<Location, int> availableSpots = new Dictionary<Location, int>();
                MechLocation theLocation;
                foreach(Location l in defaultHSLocations)
                {
                    theLocation = theMech.LocationData[l];
                    availableSpots[l] = theLocation.AvailableSpace;
                }

                // Free space is read once above and then reduced locally. Take three non-Clan
                // double sinks of 3 slots each, with 2 free in LeftLeg, 6 in RightLeg, 1 in Head
                // and 12 in LeftTorso. RightLeg takes two, Head is skipped, LeftTorso takes the
                // third, and the method returns.
                int sinksToAdd = NonEngineSinks - sinkLocations.Count;

                // Reading LocationData may run Update, whose AddCrits already places the sinks,
                // leaving none to add here.
                foreach (Location l in defaultHSLocations)
                {
                    while (sinksToAdd > 0 && availableSpots[l] >= CritsPerSink)
                    {
                        sinkLocations.Add(l);
                        availableSpots[l] = availableSpots[l] - CritsPerSink;
                        sinksToAdd--;
                        if (sinksToAdd == 0) return;
                    }
                }
                // Sinks that fit nowhere are still listed in LeftTorso, and AddCrits then reports
                // them as impossible to place.
                for (int i = 0; i < sinksToAdd; i++)
                {
                    sinkLocations.Add(Location.LeftTorso);
                }
            }
        }

        private int NonEngineSinks
        {
            get
            {
                // Integer division gives one engine sink per full 25 rating. A rating of 260 gives
                // 10, so 13 sinks leave 3 outside. When the engine holds as many sinks or more,
                // the result is 0, never negative.
                int sinksInEngine = theMech.Engine.Rating / 25;
                if (sinksInEngine >= numSinks)
                {
                    return 0;
                }
                else
                {
                    return numSinks - sinksInEngine;
                }
            }
        }

        public void ResetLocations()
        {
            sinkLocations.Clear();
            AdjustLocations();
        }

        private int CritsPerSink
        {
            get
            {
                // A single sink takes 1 slot. A double sink takes 2 slots on a Clan mech and 3
                // otherwise.
                if (type == HeatSinkType.Single)
                {
                    return 1;
                }
                else
                {
                    if (theMech.Tech == TechBase.Clan)
                    {
                        return 2;
                    }
                    else
                    {
                        return 3;
                    }
                }
            }
        }

        /// <summary>
        /// This is not serialized. After ReadXml the mech must be assigned here before using any
        /// member that reads the engine or locations.
        /// </summary>
        [XmlIgnore]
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
        /// <summary>
        /// Once the listed sinks are in, AdjustLocations places those that the engine no longer
        /// holds, as after a lower rating. A sink that does not fit adds a status error instead of
        /// throwing.
        /// </summary>
        public void AddCrits()
        {
            for (int i = 0; i < NonEngineSinks; i++)
            {
                if (i == sinkLocations.Count)
                    AdjustLocations();
                Location l = sinkLocations[i];
                MechLocation thisLocation = theMech.LocationData[l];
                if (thisLocation.HasSpace(CritsPerSink))
                {
                    MechCrit[] hsCrits = new MechCrit[CritsPerSink];
                    for (int j = 0; j < CritsPerSink; j++)
                    {
                        hsCrits[j] = new MechCrit(this.ToString(), MechCrit.Type.Movable, this);
                    }
                    // Only the first crit in each group carries LinkCount, and it is set to the
                    // group size.
                    hsCrits[0].LinkCount =  CritsPerSink;
                    thisLocation.AddCrits(hsCrits);
                }
                else
                {
                    theMech.Status.AddError("Unable to place Heat Sink in " + l.ToString());
                }
            }
        }
        public decimal GetWeight()
        {
            // Counts only sinks beyond the first ten, at one ton each, so 14 sinks give 4. The
            // type does not change the weight.
            return numSinks - 10;
        }
        public int GetCrits()
        {
            // For example, 4 non-engine double sinks on a non-Clan mech need 12 slots.
            return NonEngineSinks * CritsPerSink;
        }

        public void Move(Location oldLocation, Location newLocation)
        {
            // Only the first sink found in oldLocation is changed, so each call moves one sink.
            for (int i = 0; i < sinkLocations.Count; i++)
            {
                if (sinkLocations[i] == oldLocation)
                {
                    sinkLocations[i] = newLocation;
                    break;
                }
            }

            UpdateMech();
        }
        public bool LegalLocation(Location testLocation)
        {
            return true;
        }

        public override string ToString()
        {
            if (type == HeatSinkType.Single)
            {
                return "Heat Sink";
            }
            else
            {
                return "Double Heat Sink";
            }
        }

        #region IGear Members


        public decimal Weight
        {
            get
            {
                return GetWeight();
            }
        }

        #endregion

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {

            XmlSerializer iSerializer = new XmlSerializer(typeof(int));
            XmlSerializer locSerializer = new XmlSerializer(typeof(List<Location>));
            XmlSerializer typeSerializer = new XmlSerializer(typeof(HeatSinkType));
            // An empty element keeps the constructor defaults. Otherwise the elements must come in
            // the order WriteXml writes them, and the final ReadEndElement closes the outer
            // element.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();
            if (wasEmpty)
            {
                return;
            }
            reader.ReadStartElement("Type");
            type = (HeatSinkType)(typeSerializer.Deserialize(reader));
            reader.ReadEndElement();
            reader.ReadStartElement("NumSinks");
            numSinks = (int)(iSerializer.Deserialize(reader));
            reader.ReadEndElement();
            reader.ReadStartElement("Locations");
            sinkLocations = (List<Location>)locSerializer.Deserialize(reader);
            reader.ReadEndElement();
            reader.ReadEndElement();

        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer typeSerializer = new XmlSerializer(typeof(HeatSinkType));
            writer.WriteStartElement("Type");
            typeSerializer.Serialize(writer, type);
            writer.WriteEndElement();
            XmlSerializer iSerializer = new XmlSerializer(typeof(int));
            writer.WriteStartElement("NumSinks");
            iSerializer.Serialize(writer, numSinks);
            writer.WriteEndElement();
            XmlSerializer locSerializer = new XmlSerializer(typeof(List<Location>));
            writer.WriteStartElement("Locations");
            locSerializer.Serialize(writer, sinkLocations);
            writer.WriteEndElement();
        }

        #endregion
        public static Dictionary<int, string> HeatEffects()
        {
            // A new dictionary is built on each call. It is keyed only at the listed heat levels,
            // so its indexer throws KeyNotFoundException for any other level.
            Dictionary<int, string> HeatEffects = new Dictionary<int,string>();
            HeatEffects[30] = "Shutdown";
            HeatEffects[28] = "Ammo Explosion, Avoid on 8+";
            HeatEffects[26] = "Shutdown, Avoid on 10+";
            HeatEffects[25] = "-5 Movement Points";
            HeatEffects[24] = "+4 Modifier to Fire";
            HeatEffects[23] = "Ammo Explosion, Avoid on 6+";
            HeatEffects[22] = "Shutdown, Avoid on 8+";
            HeatEffects[20] = "-4 Movement Points";
            HeatEffects[19] = "Ammo Explosion, Avoid on 4+";
            HeatEffects[18] = "Shutdown, Avoid on 6+";
            HeatEffects[17] = "+3 Modifier to Fire";
            HeatEffects[15] = "-3 Movement Points";
            HeatEffects[14] = "Shutdown, Avoid on 4+";
            HeatEffects[13] = "+2 Modifier to Fire";
            HeatEffects[10] = "-2 Movement Points";
            HeatEffects[8] = "+1 Modifier to Fire";
            HeatEffects[5] = "-1 Movement Points";
            return HeatEffects;
        }
    }
}
