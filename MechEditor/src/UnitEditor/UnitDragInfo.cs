/*
 * This is the drag-and-drop payload. It holds the dragged object and the MechPilot it came from,
 * and that MechPilot is null when the one-argument constructor is used.
 */
using libmech.net;
using System;

namespace UnitEditor
{
    public class UnitDragInfo
    {
        public UnitDragInfo(MechPilot source, Object obj)
        {
            sourceUnit = source;
            draggedObj = obj;
        }

        public UnitDragInfo(Object obj)
        {
            sourceUnit = null;
            draggedObj = obj;
        }

        public MechPilot sourceUnit { get; set; }
        public Object draggedObj { get; set; }
        public delegate void SuccessfulDropDelegate(UnitDragInfo di, MechPilot to);
        public SuccessfulDropDelegate SuccessfulDrop;
    }
}
