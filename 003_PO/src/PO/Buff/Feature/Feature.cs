/*
 * Builds and describes buff features, the reusable effects a buff carries. Factory maps a feature
 * type to its class and passes the shared constructor data through unchanged; Base stores that
 * data and declares the update, enable, disable and message hooks each feature implements.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using PParam3;

namespace PO
{
	namespace Buff
	{
		namespace Feature
		{
			public class Factory
			{
				/// <summary>
				/// Returns null for feature types that have no class here, both for those listed
				/// with an empty case and for any value not listed, so callers must handle null.
				/// </summary>
				static public PO.Buff.Feature.Base create(PParamData_One.BuffFeature type
					, PParamData_One._ID_Buff owner_buff_id
					, float duration
					, UnitRef owner
					, UnitRef caster
					, PO.Skill.Object.EffectProcessType effect_process_type)
				{
					PO.Buff.Feature.Base feature = null;
					switch(type)
					{
					case (PParamData_One.BuffFeature.BF_MezImmune):
						feature = new MezImmune( owner_buff_id, duration, owner, caster, effect_process_type );
						break;
					case (PParamData_One.BuffFeature.BF_DamageImmune):
						feature = new DamageImmune( owner_buff_id, duration, owner, caster, effect_process_type );
						break;
					case (PParamData_One.BuffFeature.BF_ExcludedSearching):
						feature = new ExcludedSearching( owner_buff_id, duration, owner, caster, effect_process_type );
						break;
					case (PParamData_One.BuffFeature.BF_Knockback):
						feature = new Knockback( owner_buff_id, duration, owner, caster, effect_process_type );
						break;
					case (PParamData_One.BuffFeature.BF_KnockbackDown):
						feature = new KnockbackDown( owner_buff_id, duration, owner, caster, effect_process_type );
						break;
					case (PParamData_One.BuffFeature.BF_Knockdown):
						feature = new Knockdown( owner_buff_id, duration, owner, caster, effect_process_type );
						break;
					case (PParamData_One.BuffFeature.BF_Pull ):
						feature = new Pull( owner_buff_id, duration, owner, caster, effect_process_type );
						break;
					case (PParamData_One.BuffFeature.BF_Stun ):
						feature = new Stun( owner_buff_id, duration, owner, caster, effect_process_type );
						break;
					case (PParamData_One.BuffFeature.BF_Slience ):
						feature = new Slience( owner_buff_id, duration, owner, caster, effect_process_type );
						break;
					case (PParamData_One.BuffFeature.BF_Hold ):
						feature = new Hold( owner_buff_id, duration, owner, caster, effect_process_type );
						break;
					case (PParamData_One.BuffFeature.BF_Taunt ):
						feature = new Taunt( owner_buff_id, duration, owner, caster, effect_process_type );
						break;
					case (PParamData_One.BuffFeature.BF_Fear):
						feature = new Fear( owner_buff_id, duration, owner, caster, effect_process_type );
						break;
					case (PParamData_One.BuffFeature.BF_Reflection):
						break;
					case (PParamData_One.BuffFeature.BF_LifeSteal):
						break;
					case (PParamData_One.BuffFeature.BF_AttackToHeal):
						break;
					case (PParamData_One.BuffFeature.BF_AbsorbDamage):
						break;
					case (PParamData_One.BuffFeature.BF_KnuckbackDownImmune):
						break;
					case (PParamData_One.BuffFeature.BF_PerfectCritical):
						break;	
					case (PParamData_One.BuffFeature.BF_Invisible):
						break;
					case (PParamData_One.BuffFeature.BF_LowDamage):
						break;
					case (PParamData_One.BuffFeature.BF_Non_PvP):
						break;
					}

					return feature;
				}
			}

			public abstract class Base
			{
				#region Member var
				/// <summary>
				/// Set once in the constructor; Manager matches it against feature types such as
				/// BF_DamageImmune.
				/// </summary>
				public PParamData_One.BuffFeature ThisType { get; private set; }
				#endregion Member var

				#region Abstracts
				/// <summary>
				/// Hooks every feature implements; the two enable overloads let a feature use or
				/// ignore a position and a list of values.
				/// </summary>
				public abstract void update( float elapsed_time );
				public abstract void enable();
				public abstract void enable( Vector3 position, List<float> values );
				public abstract void disable();
				public abstract void message( Message msg, params object[] values );
				#endregion Abstracts

				#region protected member vars
				/// <summary>
				/// ID of the buff that owns this feature; ExcludedSearching uses it as its key.
				/// </summary>
				protected PParamData_One._ID_Buff _owner_buff_id;

				protected float _duration;

				protected UnitRef _owner = UnitRef.Null;
				protected UnitRef _caster = UnitRef.Null;

				protected PO.Skill.Object.EffectProcessType _effect_process_type;

                /// <summary>
                /// True when any row of the excluded-searching table has RemoveTargeting equal to
                /// the owning buff's ID; computed in the constructor by scanning the table, so each
                /// feature construction pays one scan.
                /// </summary>
                protected bool _removeTargeting;
				#endregion protected member vars

				#region Constructor
				/// <summary>
				/// Copies every argument into fields without validating any of them.
				/// </summary>
				public Base( PParamData_One.BuffFeature type
					, PParamData_One._ID_Buff owner_buff_id
					, float duration
					, UnitRef owner
					, UnitRef caster
					, PO.Skill.Object.EffectProcessType effect_process_type )
				{
					ThisType = type;

					_owner_buff_id = owner_buff_id;

					_duration = duration;

					_owner = owner;
					_caster = caster;

					_effect_process_type = effect_process_type;

					_removeTargeting = PParam.ExistsData(PParam.Instance.GetAllData_BuffExcludedSearching(), 
                        v => v.RemoveTargeting == (int)owner_buff_id);
				}
				#endregion Constructor

				#region Virtual function
				/// <summary>
				/// Defaults to false, so a feature only reports finishing if a subclass overrides
				/// this.
				/// </summary>
				virtual public bool isFinished()
				{

					return false;
				}
				#endregion
			}
		}
	}
}
