/*
 * A value holder for one slot entry: display text, a slot kind from Type, an optional gear item
 * and a link count, with boolean properties that classify the kind.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace libmech.net
{
    public class MechCrit
    {
        private static string openSlotText = "Open Slot";
        public enum Type : int { OpenSlot, Fixed, Movable, WastedSpace}
        private string text;
        private Type type;
        private IGear theGear;  // if this is a gear, it should be of type Fixed or Movable and set appropriately; if not, it should be null
        private int linkCount;

        /// <summary>
        /// Leaves text and gear null and the kind at OpenSlot, the enum's zero value.
        /// </summary>
        public MechCrit()
        {
        }

        public MechCrit( string text, Type theType )
        {
            this.text = text;
            this.type = theType;
        }

        public MechCrit( string text, Type theType, IGear theGear )
        {
            this.text = text;
            this.type = theType;
            this.theGear = theGear;
        }

        /// <summary>
        /// Builds a new instance on each access, so callers can change one without affecting
        /// others.
        /// </summary>
        public static MechCrit OpenSlot
        {
            get
            {
                MechCrit newCrit = new MechCrit( openSlotText, Type.OpenSlot );
                return newCrit;
            }
        }

        public override string ToString()
        {
            return text;
        }

        /// <summary>
        /// Everything except Movable counts as fixed, including OpenSlot and WastedSpace.
        /// </summary>
        public bool IsFixed { get { return ( type != Type.Movable ); } }
        public bool IsOpen { get { return ( type == Type.OpenSlot ); } }
        public bool IsWasted { get { return ( type == Type.WastedSpace ); } }
        /// <summary>
        /// True for exactly the OpenSlot and WastedSpace kinds.
        /// </summary>
        public bool IsReroll { get { return type == Type.OpenSlot || type == Type.WastedSpace; } }
        public bool IsMovable { get { return ( type == Type.Movable ); } }
        public IGear TheGear { get { return theGear; } }

        public int LinkCount
        {
            get { return linkCount; }
            set { linkCount = value; }
        }
    }
}
