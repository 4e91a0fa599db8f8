/*
 * The key for the merged gear lookup. Two ids are equal when their tech bases compare equal and
 * their names match exactly, and the hash combines both so equal ids land in the same dictionary
 * bucket. CompareTo sorts by tech descending, then name ascending, and puts any id before null.
 * Equals is false for anything that is not a GearId.
 */
using System;

namespace libmech.net
{
    public class GearId : IComparable<GearId>, IComparable
    {
        public TechBase Tech { get; set; }
        public string Name { get; set; }

        public GearId(GearData theData)
        {
            Tech = theData.Tech;
            Name = theData.Name;
        }

        public GearId(string Name, TechBase tech)
        {
            Tech = tech;
            this.Name = Name;
        }

        public int CompareTo(GearId other)
        {
            if (other == null)
                return -1;
            if (other.Tech != Tech)
                return other.Tech.CompareTo(Tech);
            return Name.CompareTo(other.Name);
        }

        public int CompareTo(object obj)
        {
            return CompareTo(obj as GearId);
        }
        public override int GetHashCode()
        {
            return Name.GetHashCode() + Tech.GetHashCode();           
        }

        public override bool Equals(object obj)
        {
            return CompareTo(obj) == 0;
        }
    }
}
