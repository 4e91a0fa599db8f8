/*
 * A Unit whose name, tonnage, base BV, crew and C3/TAG fields are set directly, and whose adjusted
 * BV comes from its gunnery and pilot skills. The constructor's defaults are gunnery 4, pilot 5,
 * zero tonnage and BV, and no C3.
 */
using System;

namespace libmech.net
{
    [Serializable()]
    public class GenericUnit : Unit
    {
        public GenericUnit()
        {
            PilotSkill = 5;
            GunnerySkill = 4;
            Tonnage = 0;
            Name = "New Unit";
            BaseBV = 0;
            CrewName = "";
            HasC3 = C3Types.NoC3;
        }

        public override string Name
        {
            get;
            set;
        }

        public override int Tonnage
        {
            get;
            set;
        }

        public override int BaseBV
        {
            get;
            set;
        }

        public override int AdjustedBV
        {
            get
            {
                // GameRules.BVSkillMultiplier takes gunnery first. The int cast truncates the
                // product toward zero, so a BaseBV of 0 always gives 0.
                float multiplier = GameRules.BVSkillMultiplier(GunnerySkill, PilotSkill);
                return (int) (BaseBV * multiplier);
            }
        }

        public override C3Types HasC3
        {
            get;
            set;
        }

        public override bool HasTag
        {
            get;
            set;
        }

        public override string CrewName
        {
            get;
            set;
        }

        public int PilotSkill
        {
            get;
            set;
        }

        public int GunnerySkill
        {
            get;
            set;
        }

        public override string SkillString
        {
            get
            {
                // Gunnery comes first, so the default skills read "4/5".
                return GunnerySkill + "/" + PilotSkill;
            }
        }

        public override string SpeedText
        {
            get;
            set;
        }

        public override string Graphic
        {
            get;
            set;
        }

        public override string GraphicCategory
        {
            get
            {
                // Always reports the vehicle graphic category, whatever the unit is.
                return GraphicLibrary.VehicleCategory;
            }
        }
    }
}
