/*
 * A buff feature whose methods all do nothing; its effect comes only from its type, which Manager
 * looks for in HasDamageImmune and, in single-player dungeons, when deciding to tell the server
 * the immunity ended.
 */
using UnityEngine;
using PParam3;
using Shared;
using System.Collections.Generic;
using PO.Skill;



namespace PO
{
    namespace Buff
    {
        namespace Feature
        {
            public sealed class DamageImmune : Base
            {
                /// <summary>
                /// Passes BF_DamageImmune as the type so the base's ThisType identifies this
                /// feature.
                /// </summary>
                public DamageImmune(PParamData_One._ID_Buff owner_buff_id, float duration,
									UnitRef owner, UnitRef caster, Skill.Object.EffectProcessType effect_process_type)
                    : base(PParamData_One.BuffFeature.BF_DamageImmune, owner_buff_id, duration, owner, caster, effect_process_type)
                {
                }

                public override void update( float elapsed_time )
                {
                }

                public override void enable()
                {
                }

                public override void enable( Vector3 position, List<float> values )
                {
                }

                public override void disable()
                {
                }

                public override void message( Message msg, params object[] values )
                {
                }

            }
        }
    }
}
