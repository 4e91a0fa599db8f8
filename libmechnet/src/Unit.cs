/*
 * Base type for anything placed in a force, with GenericUnit and MechPilot registered as
 * XML-serializable subtypes. Most getters throw NotImplementedException unless a subclass
 * overrides them, and the setters accept a value but discard it. TagMissileValue defaults to 0 and
 * GraphicCategory to the mech category.
 */
using System.Xml.Serialization;

using System;

namespace libmech.net;

[Serializable]
[XmlInclude(typeof(GenericUnit))]
[XmlInclude(typeof(MechPilot))]
public class Unit
{
    public virtual string Name
    {
        get
        {
            throw new NotImplementedException();
        }
        // The setter discards the value; a subclass that overrides only the getter keeps this
        // no-op setter.
        set
        {
        }
    }

    public virtual int Tonnage
    {
        get
        {
            throw new NotImplementedException();
        }
        set
        {
        }
    }

    public virtual int BaseBV
    {
        get
        {
            throw new NotImplementedException();
        }
        set
        {
        }
    }

    public virtual int AdjustedBV
    {
        get
        {
            throw new NotImplementedException();
        }
    }

    public virtual C3Types HasC3
    {
        get
        {
            throw new NotImplementedException();
        }
        set
        {
        }
    }

    public virtual bool HasTag
    {
        get
        {
            throw new NotImplementedException();
        }
        set
        {
        }
    }

    /// <summary>
    /// Unlike most members here, the default returns 0 instead of throwing, so subclasses need not
    /// override it.
    /// </summary>
    public virtual int TagMissileValue
    {
        get
        {
            return 0;
        }
        set
        {
        }
    }

    public virtual string CrewName
    {
        get
        {
            throw new NotImplementedException();
        }
        set
        {
        }
    }

    public virtual string SkillString
    {
        get
        {
            throw new NotImplementedException();
        }
    }

    public virtual string SpeedText
    {
        get
        {
            throw new NotImplementedException();
        }
        set
        {
        }
    }

    public virtual string Graphic
    {
        get
        {
            throw new NotImplementedException();
        }
        set
        {
        }
    }

    [XmlIgnore]
    public virtual string GraphicCategory =>GraphicLibrary.MechCategory;
}
