 /*
  * Adds no behaviour to the base skill and only declares a constant.
  */
 using UnityEngine;

namespace PO.Skill
{
    // 격파 강타
    public sealed class SKILL_RuptureBash : Object
    {
        #region CONSTRUCTOR
        public SKILL_RuptureBash(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        #endregion // CONSTRUCTOR


        #region CONST
        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        const float HEAL_RATIO = 0.5f;
        #endregion // CONST
    }
}
