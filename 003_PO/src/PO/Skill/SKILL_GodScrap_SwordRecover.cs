/*
 * Does nothing when the caster already has the sword recover buff, by ending before the base start
 * runs. Otherwise it starts normally and starts effect 0 on the "End" custom point.
 */
using PParam3;
using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_GodScrap_SwordRecover : Object
    {
        public SKILL_GodScrap_SwordRecover(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        public override void startInstant()
        {
            Buff.Base buff = _caster.get().getBuffManager().getBuff(PParamData_One._ID_Buff.BUFF_GodScrap_SwordRecover);
            if (buff != null)
            {
                // Setting Instant_End before base.startInstant skips the base start entirely.
                _state = State.Instant_End;
                return;
            }

            base.startInstant();
        }
        public override void finishProc()
        {
            base.finishProc();
        }
        public override void customPoint(SkillCustomPoint point)
        {
            // The base handling runs first, and then the "End" point triggers effect 0.
            base.customPoint(point);

            if (point.StringParam_1.Equals("End"))
            {
                startEffect(0);
            }
        }
    }
}
