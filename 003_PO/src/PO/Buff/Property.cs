/*
 * Describes one applied buff as fixed data, built once and then only read, except for
 * DecrescenceDuration. The main constructor reads a buff table row together with values from the
 * caller (level, stack, fallback duration and interval, two custom numbers, a position and a
 * direction). It fills readonly fields, four effect lists and ten FX descriptors. When a parent
 * skill ID is given, name, icon, description and the death, movement and logout store rules come
 * from that skill's row instead. Effect IDs become effect data through
 * PO.Skill.Property.convertEffectData. A second constructor builds a hard-coded buff from a
 * SelfProcessBuffType without any table row.
 */
using System.Collections.Generic;
using UnityEngine;
using PParam3;

namespace PO.Buff {
	public class Property {
		/// <summary>
		/// One visual-effect slot: prefab name, attach type, position type and a Force flag. The
		/// main constructor sets Force to false for event, interval and end slots, reads it from
		/// the table for start slots, and sets it to true for loop slots.
		/// </summary>
		public class FXData {
			// Properties
			public string PrefabName { get; set; }
			public PParamData_One.FXAttachType FxAttachType { get; set; }
			public PParamData_One.FXPosType FXPosType { get; set; }
			public bool Force { get; set; }
		}


		/// <summary>
		/// These four record how the buff was applied. The self-process constructor leaves BuffCase
		/// and ParentSkillID at their defaults.
		/// </summary>
		public readonly PParamData_One.BuffCase BuffCase;
		public readonly PO.Skill.Object.EffectProcessType EffectProcessType;
		public readonly PParamData_One._ID_Skill ParentSkillID;
		public readonly PO.Skill.EffectPParamData EffectData;


		public readonly PParamData_One._ID_Buff ID;
		public readonly bool ResetAbleMez;
		public readonly int Level;
		public readonly int Stack;
		public readonly int MaxStack;
		public readonly float Duration;
		/// <summary>
		/// Neither constructor assigns this, so it starts at 0f.
		/// </summary>
		public float DecrescenceDuration;
		public readonly float Interval;

		public readonly bool ManualControl;

		public readonly PParamData_One.BuffEvent BuffEventType_1;
		public readonly PParamData_One.BuffEvent BuffEventType_2;

		/// <summary>
		/// Each rule stays at the enum's default value unless the parent skill row holds a value
		/// other than its None member.
		/// </summary>
		public readonly PParamData_One.BuffStore_Death BuffStore_Death;
		public readonly PParamData_One.BuffStore_Movement BuffStore_Movement;
		public readonly PParamData_One.BuffStore_LogOut BuffStore_LogOut;

		/// <summary>
		/// Holds up to three features in Feature_1, Feature_2, Feature_3 order, skipping None
		/// entries, so an empty list means the row has no features.
		/// </summary>
		public readonly List<PParamData_One.BuffFeature> FeatureList = new List<PParamData_One.BuffFeature>();
		/// <summary>
		/// The main constructor always adds exactly two entries, custom_1 then custom_2. The
		/// self-process constructor leaves the list empty.
		/// </summary>
		public readonly List<float> Customs = new List<float>();
		public readonly Vector3 CustomPosition = Vector3.zero;
		public readonly Vector3 CustomDirection = Vector3.zero;

		/// <summary>
		/// The event lists fill only when the matching event type in the row is not None. If the
		/// type is None, the event effect IDs are ignored.
		/// </summary>
		public readonly List<PO.Skill.EffectPParamData> EventEffectList_1 = new List<PO.Skill.EffectPParamData>();
		public readonly List<PO.Skill.EffectPParamData> EventEffectList_2 = new List<PO.Skill.EffectPParamData>();
		public readonly List<PO.Skill.EffectPParamData> IntervalEffectList = new List<PO.Skill.EffectPParamData>();
		public readonly List<PO.Skill.EffectPParamData> EndEffectList = new List<PO.Skill.EffectPParamData>();

		/// <summary>
		/// These stay empty when there is no parent skill or when its row lookup returns null.
		/// </summary>
		public readonly string Name = string.Empty;
		public readonly string Icon = string.Empty;
		public readonly string Desc = string.Empty;

		/// <summary>
		/// The main constructor replaces every one of these. In the self-process constructor they
		/// stay as blank FXData with null prefab names.
		/// </summary>
		public readonly FXData EventFX_1 = new FXData();
		public readonly FXData EventFX_2 = new FXData();
		public readonly FXData StartFX_1 = new FXData();
		public readonly FXData StartFX_2 = new FXData();
		public readonly FXData IntervalFX_1 = new FXData();
		public readonly FXData IntervalFX_2 = new FXData();
		public readonly FXData LoopFX_1 = new FXData();
		public readonly FXData LoopFX_2 = new FXData();
		public readonly FXData EndFX_1 = new FXData();
		public readonly FXData EndFX_2 = new FXData();

		/// <summary>
		/// level, stack, custom values, position and direction are stored as given. duration and
		/// interval are used only as fallbacks when the row's own values scale to exactly 0.
		/// </summary>
		public Property(PO.Skill.Object.EffectProcessType effect_process_type, PParamData_One.Data_Buff buff_data, PParamData_One._ID_Skill parent_skill_id, PO.Skill.EffectPParamData effect_data, 
						int level, int stack, float duration, float interval, float custom_1, float custom_2, Vector3 custom_position, Vector3 custom_direction) {
			EffectProcessType = effect_process_type;
			ParentSkillID = parent_skill_id;
			EffectData = effect_data;

			// Raw table integers are cast straight to the enums. Unknown numbers are not checked
			// here.
			BuffCase = (PParamData_One.BuffCase)buff_data.BuffCase;

			// A NONE parent skill skips the lookup, so text, icon and store rules keep their
			// defaults.
			if(ParentSkillID != PParamData_One._ID_Skill.NONE) {
				PParamData_One.Data_Skill data_skill = PParam.Instance.GetData_Skill((int)ParentSkillID);
				if(data_skill != null) {
					Name = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, (int)ParentSkillID);
					Icon = data_skill.Icon;
					Desc = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Desc, (int)ParentSkillID);

					if(data_skill.BuffStore_Death != (int)PParamData_One.BuffStore_Death.BS_D_None) {
						BuffStore_Death = (PParamData_One.BuffStore_Death)data_skill.BuffStore_Death;
					}
					if(data_skill.BuffStore_Movement != (int)PParamData_One.BuffStore_Movement.BS_M_None) {
						BuffStore_Movement = (PParamData_One.BuffStore_Movement)data_skill.BuffStore_Movement;
					}
					if(data_skill.BuffStore_LogOut != (int)PParamData_One.BuffStore_LogOut.BS_LO_None) {
						BuffStore_LogOut = (PParamData_One.BuffStore_LogOut)data_skill.BuffStore_LogOut;
					}
				}
			}

			ID = (PParamData_One._ID_Buff)buff_data.ID;
			if(buff_data.Feature_1 != (int)PParamData_One.BuffFeature.None) {
				FeatureList.Add((PParamData_One.BuffFeature)buff_data.Feature_1);
			}
			if(buff_data.Feature_2 != (int)PParamData_One.BuffFeature.None) {
				FeatureList.Add((PParamData_One.BuffFeature)buff_data.Feature_2);
			}
			if(buff_data.Feature_3 != (int)PParamData_One.BuffFeature.None) {
				FeatureList.Add((PParamData_One.BuffFeature)buff_data.Feature_3);
			}
			// The two flags parse differently. ResetAbleMez is true for any non-zero value, while
			// ManualControl is true only for exactly 1, so a stored 2 gives false.
			ResetAbleMez = (0 != buff_data.ResetAbleMez);
			Level = level;
			Stack = stack;

			ManualControl = (1 == buff_data.ManualControl);

			EventFX_1 = new FXData() {
				PrefabName = buff_data.EventFX_1,
				FxAttachType = (PParamData_One.FXAttachType)buff_data.Attach_EventFX_1,
				FXPosType = (PParamData_One.FXPosType)buff_data.FXPosType_EventFX_1,
				Force = false
			};
			EventFX_2 = new FXData() {
				PrefabName = buff_data.EventFX_2,
				FxAttachType = (PParamData_One.FXAttachType)buff_data.Attach_EventFX_2,
				FXPosType = (PParamData_One.FXPosType)buff_data.FXPosType_EventFX_2,
				Force = false
			};

			// Start slots are the only ones whose Force flag comes from the table.
			StartFX_1 = new FXData() {
				PrefabName = buff_data.StartFX_1,
				FxAttachType = (PParamData_One.FXAttachType)buff_data.Attach_StartFX_1,
				FXPosType = (PParamData_One.FXPosType)buff_data.FXPosType_StartFX_1,
				Force = (0 != buff_data.Force_StartFX_1)
			};
			StartFX_2 = new FXData() {
				PrefabName = buff_data.StartFX_2,
				FxAttachType = (PParamData_One.FXAttachType)buff_data.Attach_StartFX_2,
				FXPosType = (PParamData_One.FXPosType)buff_data.FXPosType_StartFX_2,
				Force = (0 != buff_data.Force_StartFX_2)
			};

			IntervalFX_1 = new FXData() {
				PrefabName = buff_data.IntervalFX_1,
				FxAttachType = (PParamData_One.FXAttachType)buff_data.Attach_IntervalFX_1,
				FXPosType = (PParamData_One.FXPosType)buff_data.FXPosType_IntervalFX_1,
				Force = false
			};
			IntervalFX_2 = new FXData() {
				PrefabName = buff_data.IntervalFX_2,
				FxAttachType = (PParamData_One.FXAttachType)buff_data.Attach_IntervalFX_2,
				FXPosType = (PParamData_One.FXPosType)buff_data.FXPosType_IntervalFX_2,
				Force = false
			};

			// Loop slots are always forced.
			LoopFX_1 = new FXData() {
				PrefabName = buff_data.LoopFX_1,
				FxAttachType = (PParamData_One.FXAttachType)buff_data.Attach_LoopFX_1,
				FXPosType = (PParamData_One.FXPosType)buff_data.FXPosType_LoopFX_1,
				Force = true
			};
			LoopFX_2 = new FXData() {
				PrefabName = buff_data.LoopFX_2,
				FxAttachType = (PParamData_One.FXAttachType)buff_data.Attach_LoopFX_2,
				FXPosType = (PParamData_One.FXPosType)buff_data.FXPosType_LoopFX_2,
				Force = true
			};
			
			EndFX_1 = new FXData() {
				PrefabName = buff_data.EndFX_1,
				FxAttachType = (PParamData_One.FXAttachType)buff_data.Attach_EndFX_1,
				FXPosType = (PParamData_One.FXPosType)buff_data.FXPosType_EndFX_1,
				Force = false
			};
			EndFX_2 = new FXData() {
				PrefabName = buff_data.EndFX_2,
				FxAttachType = (PParamData_One.FXAttachType)buff_data.Attach_EndFX_2,
				FXPosType = (PParamData_One.FXPosType)buff_data.FXPosType_EndFX_2,
				Force = false
			};

			// Duration and interval in the row are multiplied by Constants.DIVIDE_VALUE. If the
			// product is exactly 0f, the caller's value is used instead. For example, a row
			// Duration of 0 with duration 5 gives Duration 5. A non-zero row value ignores the
			// caller's argument.
			MaxStack = (int)buff_data.MaxStack;
			Duration = buff_data.Duration * Constants.DIVIDE_VALUE;
			Interval = buff_data.Interval * Constants.DIVIDE_VALUE;
			if(Duration == 0f) {
				Duration = duration;
			}
			if(Interval == 0f) {
				Interval = interval;
			}

			Customs.Add(custom_1);
			Customs.Add(custom_2);

			CustomPosition = custom_position;
			CustomDirection = custom_direction;


			// Setting the event type and gathering its effects happen together. Either effect ID
			// may be None on its own, so a list can end up with zero, one or two entries.
			if(buff_data.EventEffectType_1 != (int)PParamData_One.BuffEvent.None) {
				BuffEventType_1 = (PParamData_One.BuffEvent)buff_data.EventEffectType_1;
				if(buff_data.EventEffect1_1 != (int)PParamData_One._ID_Effect.None) {
					var escape_data = PO.Skill.Property.convertEffectData((int)buff_data.EventEffect1_1);
					EventEffectList_1.Add(escape_data);
				}
				if(buff_data.EventEffect1_2 != (int)PParamData_One._ID_Effect.None) {
					var escape_data = PO.Skill.Property.convertEffectData((int)buff_data.EventEffect1_2);
					EventEffectList_1.Add(escape_data);
				}
			}
			if(buff_data.EventEffectType_2 != (int)PParamData_One.BuffEvent.None) {
				BuffEventType_2 = (PParamData_One.BuffEvent)buff_data.EventEffectType_2;
				if(buff_data.EventEffect2_1 != (int)PParamData_One._ID_Effect.None) {
					var escape_data = PO.Skill.Property.convertEffectData((int)buff_data.EventEffect2_1);
					EventEffectList_2.Add(escape_data);
				}
				if(buff_data.EventEffect2_2 != (int)PParamData_One._ID_Effect.None) {
					var escape_data = PO.Skill.Property.convertEffectData((int)buff_data.EventEffect2_2);
					EventEffectList_2.Add(escape_data);
				}
			}

			// The second interval effect is read only when the first is present. A row with only
			// IntervalEffect_2 set gives an empty list.
			if(buff_data.IntervalEffect_1 != (int)PParamData_One._ID_Effect.None) {
				var escape_data = PO.Skill.Property.convertEffectData((int)buff_data.IntervalEffect_1);
				IntervalEffectList.Add(escape_data);
				if(buff_data.IntervalEffect_2 != (int)PParamData_One._ID_Effect.None) {
					var escape_data_2 = PO.Skill.Property.convertEffectData((int)buff_data.IntervalEffect_2);
					IntervalEffectList.Add(escape_data_2);
				}
			}

			// The same nesting applies to end effects: EndEffect_2 alone is ignored.
			if(buff_data.EndEffect_1 != (int)PParamData_One._ID_Effect.None) {
				var escape_data = PO.Skill.Property.convertEffectData((int)buff_data.EndEffect_1);
				EndEffectList.Add(escape_data);
				if(buff_data.EndEffect_2 != (int)PParamData_One._ID_Effect.None) {
					var escape_data_2 = PO.Skill.Property.convertEffectData((int)buff_data.EndEffect_2);
					EndEffectList.Add(escape_data_2);
				}
			}

			return;
		}

		/// <summary>
		/// Only Awaken is handled. Any other type leaves every field at its default, including
		/// empty text, empty lists and blank FX slots.
		/// </summary>
		public Property(SelfProcessBuffType type) {
			switch(type) {
				case SelfProcessBuffType.Awaken: {
					ID = PParamData_One._ID_Buff.BUFF_Awaken_Bonus;
					EffectProcessType = PO.Skill.Object.EffectProcessType.Self;
					Name = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_HALLOFHERO_BUFF_TITLE);
					Icon = "Skill/icon_bonus_stat_add";
					Desc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_HALLOFHERO_BUFF_DESC);
					BuffStore_Death = PParamData_One.BuffStore_Death.BS_D_Maintain;
					BuffStore_Movement = PParamData_One.BuffStore_Movement.BS_M_Maintain;
					BuffStore_LogOut = PParamData_One.BuffStore_LogOut.BS_LO_Remove;
					MaxStack = 1;
					// Zero duration and interval are kept as set. This constructor has no fallback
					// step.
					Duration = 0f;
					Interval = 0f;

					// The only effect data here is two parameters, both 0f. EventEffectList_1,
					// EventEffectList_2, IntervalEffectList and EndEffectList stay empty.
					EffectData = new PO.Skill.EffectPParamData();
					EffectData.EffectParams.Add(0f);
					EffectData.EffectParams.Add(0f);
				}
				break;
				default:
				break;
			}
		}
	}
}
