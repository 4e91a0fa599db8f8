/*
 * Holds a mech's engine type and rating and derives speed, weight, crit count, and the BV and cost
 * multipliers from them. The Type and Rating setters act only when the value really changes; they
 * then ask the owning mech to recompute and mark it as modified. The mech link is skipped by XML
 * serialization and may be null, in which case WalkSpeed and RunSpeed read 0 and the setters only
 * store the value.
 */
using System.Xml.Serialization;

using System;

namespace libmech.net;

public class EngineData
{
    [XmlIgnore]
    public Mech TheMech
    {
        get
        {
            return theMech;
        }
        set
        {
            theMech = value;
        }
    }

    public EngineType Type
    {
        get
        {
            return type;
        }
        set
        {
            if (type != value)
            {
                type = value;
                UpdateMech();
                if (theMech != null)
                {
                    theMech.Modified = true;
                }
            }
        }
    }

    public int Rating
    {
        get
        {
            return rating;
        }
        set
        {
            if (rating != value)
            {
                rating = value;
                // Clamping happens after the change check, so setting 10 stores 20 and setting 500
                // stores 400.
                if (rating < 20)
                {
                    rating = 20;
                }

                if (rating > 400)
                {
                    rating = 400;
                }

                UpdateMech();
                if (theMech != null)
                {
                    theMech.Modified = true;
                }
            }
        }
    }

    [XmlIgnore]
    public int WalkSpeed
    {
        get
        {
            if (theMech == null)
            {
                return 0;
            }

            // Integer division truncates: rating 300 on a 65-ton mech gives a walk speed of 4.
            return rating / theMech.Tonnage;
        }
        set
        {
            if (value != WalkSpeed)
            {
                // Goes through Rating, so clamping and the modified flag apply. Example: walk 5 on
                // a 60-ton mech sets rating 300.
                Rating = theMech.Tonnage * value;
                UpdateMech();
            }
        }
    }

    [XmlIgnore]
    public int RunSpeed => (int)Math.Ceiling(WalkSpeed * 1.5f);

    [XmlIgnore]
    public decimal Weight => Type.EngineWeight(rating);

    [XmlIgnore]
    public int Crits => EngineType.EngineCrits(type, theMech.Tech);

    private Mech theMech;

    private EngineType type;

    private int rating;

    /// <summary>
    /// XmlSerializer needs this parameterless form; it starts as Fusion rating 20 with no mech
    /// attached.
    /// </summary>
    public EngineData()
    {
        type = EngineType.Fusion;
        rating = 20;
    }

    public EngineData(Mech theMech)
    {
        this.theMech = theMech;
        type = EngineType.Fusion;
        rating = 20;
    }

    private void UpdateMech()
    {
        if (theMech != null)
        {
            theMech.NeedsUpdate();
        }
    }

    /// <summary>
    /// Light returns 0.75. XL returns 0.5 for the IS tech base and 0.75 otherwise. Every other type
    /// returns 1.
    /// </summary>
    public float BVModifier
    {
        get
        {
            if (type == EngineType.Fusion)
            {
                return 1f;
            }

            if (type == EngineType.Light)
            {
                return 0.75f;
            }

            if (type == EngineType.CompactFusion)
            {
                return 1f;
            }

            if (type != EngineType.XL)
            {
                return 1f;
            }

            if (theMech.Tech == TechBase.IS)
            {
                return 0.5f;
            }

            return 0.75f;
        }
    }

    /// <summary>
    /// Any type other than the seven listed falls through and throws ArgumentException.
    /// </summary>
    public int CostMultiplier
    {
        get
        {
            if (type == EngineType.Fusion)
            {
                return 5000;
            }

            if (type == EngineType.Light)
            {
                return 15000;
            }

            if (type == EngineType.XL)
            {
                return 20000;
            }

            if (type == EngineType.CompactFusion)
            {
                return 10000;
            }

            if (type == EngineType.ICE)
            {
                return 1250;
            }

            if (type == EngineType.Cell)
            {
                return 3500;
            }

            if (type == EngineType.Fission)
            {
                return 7500;
            }

            throw new ArgumentException("Unknown Engine Type");
        }
    }
}
