using System.Collections.Generic;

using System;

namespace libmech.net;

/// <summary>
/// Wraps a private enum of gear categories as a comparable, equality-checked object with a display
/// name for each. Every static accessor builds a new instance, so comparisons must use Equals or
/// ==, both of which compare the enum value. The string constructor maps a display name back to its
/// category by searching the lookup table. AllTypes lists All, Weapon and Equipment, but not Ammo.
/// </summary>
public class GearType : IComparable<GearType>
{
    private GearType(GearTypes type)
    {
        theType = type;
    }

    public static GearType All
    {
        get
        {
            return new GearType(GearTypes.All);
        }
    }

    public static GearType Weapon
    {
        get
        {
            return new GearType(GearTypes.Weapon);
        }
    }

    public static GearType Ammo
    {
        get
        {
            return new GearType(GearTypes.Ammo);
        }
    }

    public static GearType Equipment
    {
        get
        {
            return new GearType(GearTypes.Equipment);
        }
    }

    public static IList<GearType> AllTypes => allTypes;

    /// <summary>
    /// Linear search over the display names; a name with no exact match, including one with
    /// different case, throws ArgumentException.
    /// </summary>
    private GearTypes ParseType(string typeName)
    {
        foreach (var gearType in typeNameLookup.Keys)
        {
            if (typeNameLookup[gearType] == typeName)
            {
                return gearType;
            }
        }

        throw new ArgumentException("Bogus Type Name");
    }

    public GearType(string typeName)
    {
        theType = ParseType(typeName);
    }

    public override string ToString()
    {
        return typeNameLookup[theType];
    }

    /// <summary>
    /// Orders by enum declaration: All, Weapon, Ammo, Equipment.
    /// </summary>
    public int CompareTo(GearType other)
    {
        return theType.CompareTo(other.theType);
    }

    public override bool Equals(object obj)
    {
        if (obj is not GearType gearType)
        {
            return false;
        }

        return gearType.theType.Equals(theType);
    }

    public override int GetHashCode()
    {
        return theType.GetHashCode();
    }

    /// <summary>
    /// The static object.Equals returns true for two nulls and false for one null before calling
    /// the overridden Equals.
    /// </summary>
    public static bool operator ==(GearType lhs, GearType rhs)
    {
        return Equals(lhs, rhs);
    }

    public static bool operator !=(GearType lhs, GearType rhs)
    {
        return !Equals(lhs, rhs);
    }

    private GearTypes theType;

    private static Dictionary<GearTypes, string> typeNameLookup = new()
    {
        {
            GearTypes.All,
            "All"
        },
        {
            GearTypes.Weapon,
            "Weapon"
        },
        {
            GearTypes.Ammo,
            "Ammo"
        },
        {
            GearTypes.Equipment,
            "Equipment"
        }
    };

    /// <summary>
    /// Built from the static accessors, so it holds its own instances, which compare equal by enum
    /// value to any other.
    /// </summary>
    private static List<GearType> allTypes = new()
    {
        All,
        Weapon,
        Equipment
    };

    private enum GearTypes
    {
        All,
        Weapon,
        Ammo,
        Equipment
    }
}
