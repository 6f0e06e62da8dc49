/*
 * Splits one damage result into several smaller hits shown over time. ready records, per attacker,
 * that an attack id should be shown as a given number of hits at a given interval. check or
 * addData finds that record and keeps it in _current. addData divides the damage and queues the
 * hits with staggered delays. update counts those delays down, shows each due hit through
 * Combat.occurDamage and hit effects, and drops split records after a timeout. All state is static
 * and shared, and clear resets the queues.
 */
using System.Collections.Generic;
using PO.Logic;
using PParam3;
using PO.Skill;
using UnityEngine;

namespace PO
{
	public class MultipleDamageDisplay
	{
		private class SplitData
		{
			/// <summary>
			/// Seconds a split record waits for its damage before update removes it.
			/// </summary>
			public const float TIMEOUT = 3f;
			public int AttackID { get; protected internal set; }
			public float RemainderTime { get; protected internal set; }
			public int SplitCount { get; protected internal set; }
			public float DisplayInterval { get; protected internal set; }
		}

		public class DamageData
		{
			public PParamData_One._ID_Skill SkillID;
			public EffectPParamData EffectData;
			public bool IsCritical;
			public bool IsEvade;
			public bool UseMagicStone;
			public int Damage;
			public int ElementalType;
			public float Time;
			public float Interval;
			public int HitID;
		}

		private class DisplayData
		{
			public UnitRef Attacker;
			public UnitRef Defender;
			public List<DamageData> DamageList = new List<DamageData>();
		}

		public static int CurrentAttackID { get; set; }
		public static int CurrentEffectID { get; set; }
		/// <summary>
		/// Pending split records keyed by attacker unit index. It holds a list because one attacker
		/// can have several attacks waiting.
		/// </summary>
		private static Dictionary<int, List<SplitData>> _all_data = new Dictionary<int, List<SplitData>>();
		/// <summary>
		/// The record used by the next addData. It stays set after addData, so later calls reuse it
		/// until check replaces or clears it.
		/// </summary>
		private static SplitData _current = null;
		private static List<DisplayData> _display_list = new List<DisplayData>();

		public static void update(float elapsed_time)
		{
			// Walking backwards keeps RemoveAt from skipping the next entry.
			for(int index = _display_list.Count - 1; index >= 0; --index)
			{
				DisplayData data = _display_list[index];
				// If either unit is gone, the whole entry is dropped and its remaining hits are
				// never shown.
				if(!Ref.check(data.Attacker))
				{
					_display_list.RemoveAt(index);
					continue;
				}
				if(!Ref.check(data.Defender))
				{
					_display_list.RemoveAt(index);
					continue;
				}
				for(int index2 = data.DamageList.Count - 1; index2 >= 0; --index2)
				{
					// Delays are relative to when the hits were queued, so a hit with delay 0 is
					// shown on the next update.
					data.DamageList[index2].Time -= elapsed_time;
					if(data.DamageList[index2].Time <= 0f)
					{
						_display(data.Attacker, data.Defender, data.DamageList[index2]);
						data.DamageList.RemoveAt(index2);
					}
				}
				if(data.DamageList.Count == 0)
				{
					_display_list.RemoveAt(index);
				}
			}

			// Only the lists inside the dictionary change here, not its keys, so enumerating while
			// removing from them is allowed.
			Dictionary<int, List<SplitData>>.Enumerator it = _all_data.GetEnumerator();
			while(it.MoveNext())
			{
				for(int index = it.Current.Value.Count - 1; index >= 0; --index)
				{
					it.Current.Value[index].RemainderTime -= elapsed_time;
					if(it.Current.Value[index].RemainderTime <= 0f)
					{
						it.Current.Value.RemoveAt(index);
					}
				}
			}
		}

		/// <summary>
		/// 데미지 표시를 준비한다.
		/// </summary>
		public static void ready(int attacker_idx, int attack_id, PParamData_One._ID_Skill skillID, int split_count, float interval)
		{
			List<SplitData> splits = null;
			// A repeated attack id is appended again; lookups return the first match.
			if(_all_data.TryGetValue(attacker_idx, out splits))
			{
				splits.Add(new SplitData() { AttackID = attack_id, RemainderTime = SplitData.TIMEOUT, SplitCount = split_count, DisplayInterval = interval });
			}
			else
			{
				splits = new List<SplitData>();
				splits.Add(new SplitData() { AttackID = attack_id, RemainderTime = SplitData.TIMEOUT, SplitCount = split_count, DisplayInterval = interval });
				_all_data.Add(attacker_idx, splits);
			}
		}

		/// <summary>
		/// 결과값을 검색한다.
		/// </summary>
		public static bool check(int attacker_idx, int attack_id)
		{
			List<SplitData> splits;
			if(_all_data.TryGetValue(attacker_idx, out splits))
			{
				SplitData found = splits.Find(delegate(SplitData x)
				{
					return x.AttackID == attack_id;
				}
				);
				if(found != null)
				{
					_current = found;
					return true;
				}
			}
			// With no match, _current is cleared so addData falls back to its own lookup.
			_current = null;
			return false;
		}

		/// <summary>
		/// 공격 및 방어자와 피해량 기타 변수들에 대한 데이터를 준비한다(나누어서 표시할 시,)
		/// </summary>
		public static void addData(int attack_id, PParamData_One._ID_Skill skillID, int skill_effect_id, UnitRef attacker, UnitRef defender, int damage, int elem, bool is_critical, bool is_evade, bool use_magic_stone)
		{
			// 이펙트 아이디만으로는 구분이 안되기에(한 공격에서 같은 이펙트에 대한 피해가 2번 일어나는 스킬 존재하였다.), 공격 아이디도 검색하는데 활용
			if(_current == null)
			{
				List<SplitData> splits;
				// The fallback lookup needs a valid attacker, since it reads the attacker's
				// UnitIdx.
				if(_all_data.TryGetValue(attacker.get().UnitIdx, out splits))
					_current = splits.Find(delegate(SplitData x)
					{
						return x.AttackID == attack_id;
					}
					);
			}

			if(_current == null)
			{
				return;
			}

			DisplayData data = new DisplayData();
			data.Attacker = attacker;
			data.Defender = defender;

			int remainder_damage = damage;
			// For damage 100 split 3, each hit is RoundToInt(33.33) = 33 and the last takes the
			// remaining 34. For damage 1 split 3, the hits are 0, 0 and 1.
			int current_damage = Mathf.RoundToInt((float) damage / _current.SplitCount);
			float display_time = 0f;

			// The effect data is resolved once and shared by every hit of this result.
			EffectPParamData effect_data = Skill.Property.convertEffectData(skill_effect_id);

			for(int index = 0; index < _current.SplitCount; ++index)
			{
				display_time = _current.DisplayInterval * index;

				// 데미지는 정수이니, 나머지 대미지는 마지막 타수에 버린다.
				if(_current.SplitCount - 1 == index)
				{
					current_damage = remainder_damage;
				}

				// Hit index times the interval gives the delay, so the hits come at 0, interval,
				// 2×interval and so on. A hit of zero or less is flagged as an evade, which skips
				// its hit effect.
				data.DamageList.Add(new DamageData()
				{
					Damage = current_damage,
					ElementalType = elem,
					SkillID = skillID,
					EffectData = effect_data,
					IsCritical = is_critical,
					IsEvade = current_damage <= 0 ? true : is_evade,
					UseMagicStone = use_magic_stone,
					Time = display_time,
					Interval = _current.DisplayInterval,
					HitID = index
				}
				);

				remainder_damage -= current_damage;
			}

			_display_list.Add(data);
		}

		public static void clear()
		{
			_all_data.Clear();
			_display_list.Clear();
		}

		private static void _display(UnitRef attacker, UnitRef defender, DamageData data)
		{
			// Every hit, evaded or not, goes through occurDamage; only hits that are not evades
			// play the hit effect.
			Combat.occurDamage(attacker, defender, data.Damage, data.ElementalType, data.IsCritical, data.IsEvade, false, false, false, Logic.Combat.GetBoneEffectStrength(data.SkillID), data);

			if(data.IsEvade)
			{
				return;
			}

			Skill.Object.hitFXProc(attacker, defender, data.EffectData, data.UseMagicStone, data.IsCritical);
		}
	}
}
