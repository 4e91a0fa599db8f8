/*
 * Describes missile damage as a missile count times the damage per missile, with a cluster size
 * kept alongside.
 */
using System;

namespace libmech.net
{
    [Serializable()]
    public class MissileDamage : Damage
    {
        private int numMissiles;
        private int damagePerMissile;
        private int clusterSize;

        public MissileDamage(int numMissiles, int damagePerMissile, int clusterSize)
        {
            this.numMissiles = numMissiles;
            this.damagePerMissile = damagePerMissile;
            this.clusterSize = clusterSize;
        }

        /// <summary>
        /// Zeroes all three values, so a default instance reports a damage of 0 and the string
        /// "0*0".
        /// </summary>
        public MissileDamage()
        {
            numMissiles = 0;
            damagePerMissile = 0;
            clusterSize = 0;
        }

        public int NumMissiles
        {
            get
            {
                return numMissiles;
            }
            set
            {
                numMissiles = value;
            }
        }

        public int DamagePerMissile
        {
            get
            {
                return damagePerMissile;
            }
            set
            {
                damagePerMissile = value;
            }
        }

        public int ClusterSize
        {
            get
            {
                return clusterSize;
            }
            set
            {
                clusterSize = value;
            }
        }

        /// <summary>
        /// Shows the count and the damage per missile joined by an asterisk, so 10 missiles of 1
        /// give "10*1"; ClusterSize does not appear.
        /// </summary>
        public override string DamageString
        {
            get
            {
                string retVal = numMissiles.ToString() + "*" + damagePerMissile.ToString();
                return retVal;
            }
        }

        /// <summary>
        /// The product of count and damage per missile: 10 missiles of 2 give 20.
        /// </summary>
        public override int DamageValue()
        {
            return numMissiles * damagePerMissile;
        }

        /// <summary>
        /// Ignores the mech, so the result always matches the parameterless overload.
        /// </summary>
        public override int DamageValue(Mech theMech)
        {
            return DamageValue();
        }

        public override string DamageTypeString
        {
            get { return "Missile"; }
        }
    }
}
