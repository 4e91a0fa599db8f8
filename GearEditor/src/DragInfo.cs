using libmech.net;

namespace GearEditor
{
    /// <summary>
    /// What is being dragged onto a mech location: a crit moved inside the mech, or a catalogue row.
    /// </summary>
    public class DragInfo
    {
        public DragSource source;
        public MechCrit theCrit;
        public Location startLoc;
        public GearData gearData;

        public DragInfo(Location startLoc, MechCrit theCrit)
        {
            source = DragSource.Mech;
            this.startLoc = startLoc;
            this.theCrit = theCrit;
        }

        public DragInfo(GearData gearData)
        {
            source = DragSource.GearList;
            this.gearData = gearData;
        }
    }
}
