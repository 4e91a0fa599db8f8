/*
 * Pairs a mech with an optional pilot as a force Unit. Each Unit property is answered from the
 * mech or the pilot, falling back to empty text, zero or no C3 when either is missing. Adjusted BV
 * scales the mech's battle value by a gunnery and piloting multiplier from GameRules, using 1 when
 * there is no pilot; in that case the skill text defaults to 4/5.
 */
using System.Xml.Serialization;

using System;

namespace libmech.net;

[Serializable]
public class MechPilot : Unit
{
    public Pilot ThePilot { get; set; }

    public Mech TheMech { get; set; }

    public override string ToString()
    {
        var result = "";
        if (TheMech != null)
        {
            // Appending the mech uses its ToString, and the pilot's name follows in parentheses
            // with no space.
            result += TheMech;
        }

        if (ThePilot != null)
        {
            result = result + "(" + ThePilot.Name + ")";
        }

        return result;
    }

    [XmlIgnore]
    public override string Name => TheMech == null ? "" : TheMech.Name + " " + TheMech.Variant;

    [XmlIgnore]
    public override int Tonnage => TheMech == null ? 0 : TheMech.Tonnage;

    public override int BaseBV => TheMech == null ? 0 : TheMech.BattleValue();

    public override int AdjustedBV
    {
        get
        {
            var multiplier = 1f;
            if (ThePilot != null)
            {
                multiplier = GameRules.BVSkillMultiplier(ThePilot.Gunnery, ThePilot.Piloting);
            }

            // The cast truncates: 1000 BV with multiplier 1.25 gives 1250, while 999 with 1.1
            // gives 1098.
            return (int)(BaseBV * multiplier);
        }
    }

    [XmlIgnore]
    public override C3Types HasC3 => TheMech == null ? C3Types.NoC3 : TheMech.HasC3;

    [XmlIgnore]
    public override bool HasTag => TheMech != null && TheMech.HasTag;

    [XmlIgnore]
    public override int TagMissileValue => TheMech == null ? 0 : TheMech.TagMissileValue;

    [XmlIgnore]
    public override string CrewName
    {
        get
        {
            if (ThePilot == null)
            {
                return "";
            }

            return ThePilot.Name;
        }
    }

    public override string SkillString
    {
        get
        {
            if (ThePilot == null)
            {
                return "4/5";
            }

            return ThePilot.SkillString;
        }
    }

    public override string SpeedText => TheMech == null ? "" : TheMech.SpeedText();

    public override string Graphic
    {
        get
        {
            if (ThePilot != null)
            {
                return ThePilot.Graphic;
            }

            // The pilot's graphic takes priority; without a pilot the mech's graphic is used, or
            // null when there is no mech.
            return TheMech?.Graphic;
        }
    }
}
