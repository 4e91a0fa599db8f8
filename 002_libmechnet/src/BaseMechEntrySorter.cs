using System.Collections.Generic;

namespace libmech.net;

public class BaseMechEntrySorter : IComparer<MechLibraryEntry>
{
    /// <summary>
    /// Orders by tonnage, then name, then variant.
    /// </summary>
    public int Compare(MechLibraryEntry x, MechLibraryEntry y)
    {
        var num = x.Tonnage.CompareTo(y.Tonnage);
        if (num != 0)
        {
            return num;
        }

        num = x.Name.CompareTo(y.Name);
        if (num != 0)
        {
            return num;
        }

        return x.Variant.CompareTo(y.Variant);
    }
}
