namespace libmech.net
{
    /// <summary>
    /// Possible drag sources
    /// </summary>
    public enum DragSource
    {
        /// <summary>The drag started from the gear list</summary>
        GearList,
        /// <summary>The drag started from a Mech Hex</summary>
        Mech
    };

    /// <summary>
    /// These are types of C3 equipment
    /// </summary>
    public enum C3Types
    {
        NoC3,
        /// <summary>
        /// Masters and C3i units can form a network. Slaves join one but can't form it alone.
        /// </summary>
        C3Master,
        C3Slave,
        C3I
    };

    /// <summary>
    /// How do we fetch custom criticals for a specific type of mech?
    /// Either from a text file, or using a hard coded rule that's part
    /// of this library
    /// </summary>
    public enum CustomGearType
    {
        Builtin,
        File
    }
    
    
    /// <summary>
    /// Interface that defines anything that can provide BV for a unit
    /// </summary>
    public interface IBVGear
    {
        string Name { get; }
        bool BVDefensive { get; }
        int BV { get; }
    }

    public interface IGear
    {
        Mech GetMech { get; set; }
        Location GetLocation { get; set; }
        void AddCrits();
        decimal GetWeight();
        int GetCrits();
        void Move(Location oldLocation, Location newLocation);
        bool LegalLocation(Location testLocation);
    }

    public interface IStatusDisplay
    {
        string Header { get; set; }
        int Range { get; set; }
        int CurrentValue { get; set; }
        string CurrentStatus { get; set; }
        void Finished();
    }

}
