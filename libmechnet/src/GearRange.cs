/*
 * Holds a pair of integers, Start and End, with plain get and set access; the parameterless
 * constructor leaves both at zero, and nothing checks that Start is at most End.
 */
namespace libmech.net
{
    public class GearRange
    {
        private int start;
        private int end;

        public GearRange()
        {
        }

        public GearRange(int start, int end)
        {
            this.start = start;
            this.end = end;
        }
        
        public int Start
        {
            get
            {
                return start;
            }
            set
            {
                start = value;
            }
        }

        public int End
        {
            get
            {
                return end;
            }
            set
            {
                this.end = value;
            }
        }
    }
}
