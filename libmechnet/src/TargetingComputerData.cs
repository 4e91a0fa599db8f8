/*
 * Defines targeting computer equipment whose weight and crit slots follow from the mech's own
 * weapons. Weight sums the weights of every weapon that IsTargetingComputerGear accepts, and
 * CritSpaces reuses that result.
 */
using System;

namespace libmech.net
{
    public class TargetingComputerData : EquipmentData
    {
        public TargetingComputerData(TechBase tech)
        {
            this.Tech = tech;
            this.Name = "Targeting Computer";

            Tonnage = new GearLookup<Decimal>();
            Tonnage.SetVariableValue(20, 1m);
            Tonnage.SetVariableValue(25, 2m);

            Space = new GearLookup<int>();
            Space.SetVariableValue(20, 1);
            Space.SetVariableValue(25, 2);
        }

        public override Decimal Weight(Mech theMech)
        {
            decimal totalWeight = 0m;
            foreach (IGear theGear in theMech.TheGear)
            {
                if (IsTargetingComputerGear(theGear))
                {
                    totalWeight += theGear.GetWeight();
                }
            }

            // TechBase.IS divides by 4 and any other tech by 5, rounding up: 13 tons of weapons
            // give 4 for IS and 3 otherwise.
            decimal retVal;
            if (Tech == TechBase.IS)
            {
                retVal = Math.Ceiling(totalWeight / 4m);
            }
            else
            {
                retVal = Math.Ceiling(totalWeight / 5m);
            }

            return retVal;
        }

        /// <summary>
        /// One slot for each ton of computed weight.
        /// </summary>
        public override int CritSpaces(Mech theMech)
        {
            return (int)this.Weight(theMech);
        }

        /// <summary>
        /// Accepts only weapon gear that is not in the Missile category and whose data name does
        /// not contain Machine Gun, Flamer or TAG; the name check is case-sensitive.
        /// </summary>
        public static bool IsTargetingComputerGear(IGear theGear)
        {
            WeaponGear theWeaponGear = theGear as WeaponGear;

            if (theWeaponGear == null)
            {
                return false;
            }
            if (theWeaponGear.TheData.Category == WeaponCategory.Missile)
            {
                return false;
            }
            if (theWeaponGear.TheData.Name.Contains("Machine Gun") ||
                theWeaponGear.TheData.Name.Contains("Flamer") ||
                theWeaponGear.TheData.Name.Contains("TAG"))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True for equipment built on this data type, as opposed to the weapons it counts.
        /// </summary>
        internal static bool GearIsTC(IGear thisGear)
        {
            EquipmentGear theEquipment = thisGear as EquipmentGear;
            if (theEquipment == null)
            {
                return false;
            }
            return (theEquipment.TheData is TargetingComputerData);
        }

    }

}
