/*
 * Builds the fixed critical-slot layout for each body location of a mech from its cockpit, gyro,
 * engine, quad and actuator settings. Each method returns a new MechLocation in which any slot it
 * does not set stays open, so gear placed later (for example by JumpJetData.AddCrits) can fill the
 * rest. On quad mechs both arm methods return the leg layout. WastedLocations supplies a list of
 * body locations that is built once and then reused.
 */
using System;
using System.Collections.Generic;

namespace libmech.net
{
    /// <summary>
    /// Default criticals for each location of a mech
    /// </summary>
    public static class DefaultCrits
    {
        /// <summary>
        /// Filled on the first read of WastedLocations, then returned as the same list on every
        /// later read.
        /// </summary>
        private static List<Location> wastedLocations;

        public static MechLocation Head(Mech theMech)
        {
            // The head has six slots, and they are set by index rather than with AddCrit, so the
            // unset slots stay open. A standard cockpit fills slots 0, 1, 2, 4 and 5 and leaves
            // slot 3 open. A small cockpit fills slots 0 to 3 and leaves slots 4 and 5 open.
            MechLocation retVal = new MechLocation(6);
            // This ordering is important - save life support to slot 5 until
            // we see if they include a lot of stuff and use the space
            retVal[0] = new MechCrit("Life Support", MechCrit.Type.Fixed);
            retVal[1] = new MechCrit("Sensors", MechCrit.Type.Fixed);
            retVal[2] = new MechCrit("Cockpit", MechCrit.Type.Fixed);
            // With a small cockpit the second Sensors moves up to slot 3, and no second Life
            // Support is placed.
            if (theMech.SmallCockpit)
            {
                retVal[3] = new MechCrit("Sensors", MechCrit.Type.Fixed);
            }
            else
            {
                retVal[4] = new MechCrit("Sensors", MechCrit.Type.Fixed);
                retVal[5] = new MechCrit("Life Support", MechCrit.Type.Fixed);
            }
            return retVal;
        }
        public static MechLocation CenterTorso(Mech theMech)
        {
            // AddCrit takes the first open slot, so the order of these calls sets the slot order.
            // Example: a gyro with NumSpaces 4 and a non-compact engine gives Engine in slots 0-2,
            // the gyro in 3-6, Engine in 7-9, and leaves 10-11 open.
            MechLocation retVal = new MechLocation(12);
            retVal.AddCrit(new MechCrit("Engine", MechCrit.Type.Fixed));
            retVal.AddCrit(new MechCrit("Engine", MechCrit.Type.Fixed));
            retVal.AddCrit(new MechCrit("Engine", MechCrit.Type.Fixed));
            // Each gyro slot is labelled with the gyro's Text, one slot for each of its NumSpaces.
            for (int i = 0; i<theMech.Gyro.NumSpaces; i++)
            {
                retVal.AddCrit(new MechCrit(theMech.Gyro.Text, MechCrit.Type.Fixed));
            }
            // A compact fusion engine keeps only the first three engine slots, which leaves three
            // more center torso slots open.
            if (theMech.Engine.Type != EngineType.CompactFusion)
            {
                retVal.AddCrit(new MechCrit("Engine", MechCrit.Type.Fixed));
                retVal.AddCrit(new MechCrit("Engine", MechCrit.Type.Fixed));
                retVal.AddCrit(new MechCrit("Engine", MechCrit.Type.Fixed));
            }
            return retVal;
        }
        public static MechLocation SideTorso(Mech theMech)
        {
            // Both side torsos use this method. Each call returns a new object, so the two sides
            // never share slots.
            MechLocation retVal = new MechLocation(12);
            // Light and XL engines take slots 0 and 1 in each side torso. Any other engine type
            // leaves the side torso fully open.
            switch (theMech.Engine.Type)
            {
                case EngineType.Light:
                case EngineType.XL:
                    retVal[0] = new MechCrit("Engine", MechCrit.Type.Fixed);
                    retVal[1] = new MechCrit("Engine", MechCrit.Type.Fixed);
                    break;
                default:
                    break;
            }
            // An Inner Sphere XL also takes slot 2, so it uses three slots per side. Light engines
            // and other XL engines use two.
            if (theMech.Engine.Type == EngineType.XL && theMech.Tech == TechBase.IS)
            {
                retVal[2] = new MechCrit("Engine", MechCrit.Type.Fixed);
            }
            return retVal;
        }
        public static MechLocation LeftArm(Mech theMech)
        {
            // A quad gets the six-slot leg layout here instead of the twelve-slot arm layout.
            if (theMech.Quad)
            {
                return Leg(theMech);
            }
            MechLocation retVal = new MechLocation(12);
            retVal[0] = new MechCrit("Shoulder", MechCrit.Type.Fixed);
            retVal[1] = new MechCrit("Upper Arm Actuator", MechCrit.Type.Fixed);
            // ix points at the next free slot, so the optional actuators pack together with no
            // gap. With a lower arm and a hand they go in slots 2 and 3. With only a hand, the
            // hand goes in slot 2.
            int ix = 2;
            if (theMech.LeftLowerArm)
            {
                retVal[ix++] = new MechCrit("Lower Arm Actuator", MechCrit.Type.Fixed);
            }
            if (theMech.LeftHand)
            {
                retVal[ix++] = new MechCrit("Hand Actuator", MechCrit.Type.Fixed);
            }
            return retVal;
        }
        public static MechLocation RightArm(Mech theMech)
        {
            if (theMech.Quad)
            {
                return Leg(theMech);
            }
            MechLocation retVal = new MechLocation(12);
            retVal[0] = new MechCrit("Shoulder", MechCrit.Type.Fixed);
            retVal[1] = new MechCrit("Upper Arm Actuator", MechCrit.Type.Fixed);
            int ix = 2;
            // Same packing as LeftArm, driven by the right-side actuator flags.
            if (theMech.RightLowerArm)
            {
                retVal[ix++] = new MechCrit("Lower Arm Actuator", MechCrit.Type.Fixed);
            }
            if (theMech.RightHand)
            {
                retVal[ix++] = new MechCrit("Hand Actuator", MechCrit.Type.Fixed);
            }
            return retVal;
        }

        /// <summary>
        /// Standard leg type locations
        /// </summary>
        public static MechLocation Leg(Mech theMech)
        {
            // The four leg actuators fill slots 0-3, and slots 4 and 5 stay open.
            MechLocation retVal = new MechLocation(6);
            retVal[0] = new MechCrit("Hip", MechCrit.Type.Fixed);
            retVal[1] = new MechCrit("Upper Leg Actuator", MechCrit.Type.Fixed);
            retVal[2] = new MechCrit("Lower Leg Actuator", MechCrit.Type.Fixed);
            retVal[3] = new MechCrit("Foot Actuator", MechCrit.Type.Fixed);
            return retVal;
        }

        /// <summary>
        /// Called when location criticals are needed but there is no object to
        /// place them in.  Example - jump jets on a Brutoise AS7-Y - jump jets
        /// are placed in the legs, but are wasted slots
        /// </summary>
        public static IList<Location> WastedLocations
        {
            get
            {
                // All callers get the same list instance, so a change made by one caller is seen
                // by every later caller.
                if (wastedLocations == null)
                {
                    wastedLocations = new List<Location>();
                    wastedLocations.Add(Location.LeftTorso);
                    wastedLocations.Add(Location.RightTorso);
                    wastedLocations.Add(Location.CenterTorso);
                    wastedLocations.Add(Location.LeftArm);
                    wastedLocations.Add(Location.RightArm);
                    wastedLocations.Add(Location.LeftLeg);
                    wastedLocations.Add(Location.RightLeg);
                    wastedLocations.Add(Location.Head);
                }
                return wastedLocations;
            }
        }
    }
}
