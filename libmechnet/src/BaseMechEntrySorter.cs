/*
 * Orders library entries by tonnage, then name, then variant, each in ascending order. A later key
 * is compared only when the earlier ones are equal. MechLibrary sorts its loaded index with this.
 */
using System.Collections.Generic;

namespace libmech.net;

public class BaseMechEntrySorter : IComparer<MechLibraryEntry>
{
    public int Compare(MechLibraryEntry x, MechLibraryEntry y)
    {
        var result = x.Tonnage.CompareTo(y.Tonnage);
        if (result != 0)
        {
            return result;
        }

        result = x.Name.CompareTo(y.Name);
        if (result != 0)
        {
            return result;
        }

        return x.Variant.CompareTo(y.Variant);
    }
}
