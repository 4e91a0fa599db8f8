/*
 * Melee damage computed from a mech's tonnage: tonnage divided by Divisor with integer division,
 * plus Constant, or just Constant when Divisor is 0. DamageString renders the same formula as
 * text, and the two BV properties are only stored here.
 */
using System;

namespace libmech.net
{
    [Serializable]
    public class MeleeDamage : Damage    
    {

        private int divisor;
        private int constant;

        public MeleeDamage():base()
        {
        }

        public MeleeDamage( int Divisor, int constant )
            : base()
        {
            this.divisor = Divisor;
            this.constant = constant;
        }

        public int Divisor
        {
            get { return divisor; }
            set { divisor = value; }
        }
        public int Constant
        {
            get { return constant; }
            set { constant = value; }
        }

        public bool BVDamageBased { get; set; }
        public decimal BVDamageMultiplier { get; set; }

        public override string DamageString
        {
            get
            {
                string resultString = "";
                // Divisor 10 and constant 2 give "Tons/10 + 2"; divisor 0 gives just the constant,
                // and both 0 give an empty string.
                if ( divisor != 0 )
                {
                    resultString += "Tons/" + divisor.ToString();
                    if ( constant != 0 )
                    {
                        resultString += " + ";
                    }
                }

                if ( constant != 0 )
                {
                    resultString += constant.ToString();
                }

                return resultString;
            }
        }

        public override int DamageValue()
        {
            // No mech is given, so only the constant part is returned.
            return constant;
        }

        public override int DamageValue( Mech theMech )
        {

            // Divisor 0 means there is no tonnage term, which also avoids dividing by zero.
            if(divisor == 0)
            {
                return constant;
            }

            // Integer division truncates: 75 tons, divisor 10 and constant 0 give 7.
            return theMech.Tonnage / divisor + constant;
        }


        public override string DamageTypeString
        {
            get { return "Melee"; }
        }


        /// <summary>
        /// Same formula and zero-divisor handling as DamageValue(Mech).
        /// </summary>
        internal int Damage( Mech theMech )
        {
            if ( divisor == 0 )
            {
                return constant;
            }

            int damValue = theMech.Tonnage/divisor + constant;
            return damValue;
        }
    }
}
