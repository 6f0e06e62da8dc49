/*
 * Holds one unit's stat values and derives secondary stats from base, add and ratio parts, with
 * per-unit overrides and per-mode minimum values applied on top of stored values when they are
 * read. Static tables are built from PParam data by initCorrectionData and collectStatTypes:
 * correction rows by group, per-mode minimums by group, mode and map, min/max clamps, and the
 * component ids of each derived stat. Every instance shares these tables, so they must be filled
 * before instances are set up or recalculated. An instance is filled by setup from a base-stat row
 * and a level. calculate then recomputes the primary stats and each listed derived stat in a fixed
 * order, fires the battle-power callback and keeps HP within MaxHP. Reads go through getStat,
 * which prefers an override, then the larger of the stored and correction values; writes go
 * through setStat, which clamps to the static limits.
 */
using System;
using Debug = UnityEngine.Debug;
using System.Collections;
using System.Collections.Generic;
using PParam3;
using PO;

namespace PO
{
	/// <summary>
	/// The three dictionaries stay null until setup, SetupEmptyStat or clone creates them, so
	/// getStat, setStat and calculate need one of those to have run first.
	/// </summary>
	public class UnitStat
	{
		/// <summary>
		/// Stored value per stat id. _clear and SetupEmptyStat seed one zero entry for every enum
		/// value, so the indexer read in setStat for battle power finds its key.
		/// </summary>
		Dictionary<PParamData_One._ID_StatInfo, long>		_stat = null;
		/// <summary>
		/// Values set by overriding. getStat returns these before looking at anything else, so an
		/// override masks both the stored value and any correction. Inside this class only a setup
		/// variant replaces this dictionary, which drops the overrides.
		/// </summary>
		Dictionary<PParamData_One._ID_StatInfo, long>		_overrided_stat = null;
		/// <summary>
		/// Per-stat floor values set by Correction, usually from ApplyCorrectionPerModeData.
		/// getStat returns the larger of the stored value and this one.
		/// </summary>
		Dictionary<PParamData_One._ID_StatInfo, long>		_correction_stat = null;
		/// <summary>
		/// Correction rows for this unit's correction group. setup takes them from the static table
		/// by reference without copying, and the field is null when the group has no rows, which
		/// _getCV treats as "no correction".
		/// </summary>
		List<CorrectionData>								_correction_data = null;

		/// <summary>
		/// One stat-transfer row: _getCV adds SourceStatID's current value times CorrectionValue
		/// into the base, add or ratio part named by TargetStatID.
		/// </summary>
		private class CorrectionData
		{
			public PParamData_One._ID_StatInfo				TargetStatID;
			public PParamData_One._ID_StatInfo				SourceStatID;
			public float									CorrectionValue;
		}

		/// <summary>
		/// Correction rows keyed by correction group, rebuilt by initCorrectionData and shared by
		/// every instance.
		/// </summary>
		static Dictionary<int, List<CorrectionData>>						_correnction_data_list = new Dictionary<int, List<CorrectionData>>();

		/// <summary>
		/// One per-mode row: the stat and the value that Correction stores as that stat's floor.
		/// </summary>
		private class CorrectionPerModeData
		{
			public PParamData_One._ID_StatInfo				StatID;
			public int										MinValue;
		}
		/// <summary>
		/// Per-mode rows keyed by (correction group, mode, target map id).
		/// ApplyCorrectionPerModeData treats map id 0 as the entry for any map of that mode without
		/// its own entry.
		/// </summary>
		static MultiKeyDictionary<int, int, int, List<CorrectionPerModeData>>    _correction_per_mode_data = new MultiKeyDictionary<int, int, int, List<CorrectionPerModeData>>();

		/// <summary>
		/// Maps each derived stat to an array of {base id, add id, ratio id}. Only calculateSubStat
		/// reads it, so a derived stat missing here cannot be recomputed alone.
		/// </summary>
		static Dictionary<PParamData_One._ID_StatInfo, int[]>				_stat_types = new Dictionary<PParamData_One._ID_StatInfo, int[]>(Comparer.StatInfoIDComparer.Instance);

		/// <summary>
		/// Upper clamps per stat from StatInfo.LimitValue. setStat, setStatAndCalculate and
		/// overriding apply them; Correction does not.
		/// </summary>
		static Dictionary<PParamData_One._ID_StatInfo, long>				_maximum_stat = new Dictionary<PParamData_One._ID_StatInfo, long>(Comparer.StatInfoIDComparer.Instance);
		/// <summary>
		/// Lower clamps per stat from StatInfo.MinValue, applied by the same three methods as the
		/// upper clamps.
		/// </summary>
		static Dictionary<PParamData_One._ID_StatInfo, long>				_minimum_stat = new Dictionary<PParamData_One._ID_StatInfo, long>(Comparer.StatInfoIDComparer.Instance);

		/// <summary>
		/// Invoked by CalculateBattlePower. The class never computes battle power itself and relies
		/// on this callback to do it, typically by writing STAT_BattlePower back through setStat.
		/// </summary>
		System.Action														_battlePowerCallback = null;
		/// <summary>
		/// Battle power seen before the latest setStat on STAT_BattlePower, maintained only inside
		/// setStat.
		/// </summary>
		long																_prvBattlePower = 0;

		/// <summary>
		/// True once any setup variant has run. The constructor leaves it false, and clone copies
		/// it along with the other fields.
		/// </summary>
		public				bool		IsSetup			{ get; private set; }
		public				bool		DirtyBattlePower { get; set; }
		
		/// <summary>
		/// Leaves every dictionary null; a setup variant must follow before the instance is read or
		/// written.
		/// </summary>
		public UnitStat()
		{
			IsSetup = false;
			DirtyBattlePower = false;
		}

		/// <summary>
		/// Rebuilds the static correction, per-mode and clamp tables from PParam data. It has to
		/// run before setup, because setup looks up _correnction_data_list and setStat consults the
		/// clamp tables.
		/// </summary>
		public static void initCorrectionData()
		{
			// Cleared first so that reloading the data replaces the group lists instead of
			// appending to them.
			_correnction_data_list.Clear();
			
			foreach (var d in PParam.Instance.GetAllData_StatCorrection())
			{
				var data = d.Value;
				// The stored multiplier is the table value divided by Constants.DIVIDE_VALUE_INT,
				// so _getCV can multiply by it directly.
				var correction_data = new CorrectionData()
				{
					TargetStatID			= (PParamData_One._ID_StatInfo)data.TargetStatID,
					SourceStatID			= (PParamData_One._ID_StatInfo)data.SourceStatID,
					CorrectionValue			= data.CorrectionValue / Constants.DIVIDE_VALUE_INT
				};

				List<CorrectionData> correction_list;
				// Rows that share a Group are gathered into one list; the first row of a group
				// creates that list.
				if(_correnction_data_list.TryGetValue(data.Group, out correction_list))
				{
					correction_list.Add(correction_data);
				}
				else
				{
					_correnction_data_list.Add(data.Group, new List<CorrectionData> { correction_data });
				}
			}

			foreach (var d in PParam.Instance.GetAllData_StatCorrectionPerMode())
			{
				var data = d.Value;
				var correction_data = new CorrectionPerModeData()
				{
					StatID					= (PParamData_One._ID_StatInfo)data.StatID,
					MinValue				= data.MinValue
				};

				// Rows are grouped by the full (Group, Mode, TargetMapID) triple; each triple
				// holds a list with one entry per row.
				if(_correction_per_mode_data.ContainsKey(data.Group, data.Mode, data.TargetMapID))
				{
					_correction_per_mode_data[data.Group, data.Mode, data.TargetMapID].Add(correction_data);
				}
				else
				{
					_correction_per_mode_data.Add(data.Group, data.Mode, data.TargetMapID, new List<CorrectionPerModeData> { correction_data });
				}
			}

			// Clamp tables are emptied before being refilled so stale limits from earlier data do
			// not survive.
			_minimum_stat.Clear();
			_maximum_stat.Clear();

			var stat_info = PParam.Instance.GetAllData_StatInfo();
			if(stat_info != null)
			{
				foreach (var s in stat_info)
				{
					// Only positive limits are recorded, so a 0 in the data means "no clamp" for
					// that direction. For example, MinValue 0 with LimitValue 500 adds just an
					// upper clamp of 500.
					if(s.Value.MinValue > 0)
					{
						_minimum_stat.Add((PParamData_One._ID_StatInfo)s.Value.ID, (long)s.Value.MinValue);
					}

					if(s.Value.LimitValue > 0)
					{
						_maximum_stat.Add((PParamData_One._ID_StatInfo)s.Value.ID, (long)s.Value.LimitValue);
					}
				}
			}
		}

		/// <summary>
		/// Registers the base/add/ratio ids of every stat that calculateSubStat may recompute on
		/// its own. The triples match those calculate passes to _calc_AnyStat, so a stat added to
		/// calculate also needs a line here to be recomputable alone.
		/// </summary>
		public static void collectStatTypes()
		{
			// Cleared first because _collectStat uses Dictionary.Add, which throws on a key that
			// is already present; this lets the method run more than once.
			_stat_types.Clear();

			_collectStat(PParamData_One._ID_StatInfo.STAT_Attack, PParamData_One._ID_StatInfo.STAT_AttackBase,
				PParamData_One._ID_StatInfo.STAT_AttackAdd, PParamData_One._ID_StatInfo.STAT_AttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_Potential, PParamData_One._ID_StatInfo.STAT_PotentialBase,
				PParamData_One._ID_StatInfo.STAT_PotentialAdd, PParamData_One._ID_StatInfo.STAT_PotentialRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_IgnoreAttack, PParamData_One._ID_StatInfo.STAT_IgnoreAttackBase,
				PParamData_One._ID_StatInfo.STAT_IgnoreAttackAdd, PParamData_One._ID_StatInfo.STAT_IgnoreAttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_PenetrateAttack, PParamData_One._ID_StatInfo.STAT_PenetrateAttackBase,
				PParamData_One._ID_StatInfo.STAT_PenetrateAttackAdd, PParamData_One._ID_StatInfo.STAT_PenetrateAttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_BasicsAttack, PParamData_One._ID_StatInfo.STAT_BasicsAttackBase,
				PParamData_One._ID_StatInfo.STAT_BasicsAttackAdd, PParamData_One._ID_StatInfo.STAT_BasicsAttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_SkillAttack, PParamData_One._ID_StatInfo.STAT_SkillAttackBase,
				PParamData_One._ID_StatInfo.STAT_SkillAttackAdd, PParamData_One._ID_StatInfo.STAT_SkillAttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_Critical, PParamData_One._ID_StatInfo.STAT_CriticalBase,
				PParamData_One._ID_StatInfo.STAT_CriticalAdd, PParamData_One._ID_StatInfo.STAT_CriticalRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_CriticalAttack, PParamData_One._ID_StatInfo.STAT_CriticalAttackBase,
				PParamData_One._ID_StatInfo.STAT_CriticalAttackAdd, PParamData_One._ID_StatInfo.STAT_CriticalAttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_PvPAttack, PParamData_One._ID_StatInfo.STAT_PvPAttackBase,
				PParamData_One._ID_StatInfo.STAT_PvPAttackAdd, PParamData_One._ID_StatInfo.STAT_PvPAttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_BossAttack, PParamData_One._ID_StatInfo.STAT_BossAttackBase,
				PParamData_One._ID_StatInfo.STAT_BossAttackAdd, PParamData_One._ID_StatInfo.STAT_BossAttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_FireAttack, PParamData_One._ID_StatInfo.STAT_FireAttackBase,
				PParamData_One._ID_StatInfo.STAT_FireAttackAdd, PParamData_One._ID_StatInfo.STAT_FireAttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_WaterAttack, PParamData_One._ID_StatInfo.STAT_WaterAttackBase,
				PParamData_One._ID_StatInfo.STAT_WaterAttackAdd, PParamData_One._ID_StatInfo.STAT_WaterAttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_EarthAttack, PParamData_One._ID_StatInfo.STAT_EarthAttackBase,
				PParamData_One._ID_StatInfo.STAT_EarthAttackAdd, PParamData_One._ID_StatInfo.STAT_EarthAttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_WindAttack, PParamData_One._ID_StatInfo.STAT_WindAttackBase,
				PParamData_One._ID_StatInfo.STAT_WindAttackAdd, PParamData_One._ID_StatInfo.STAT_WindAttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_PoisonAttack, PParamData_One._ID_StatInfo.STAT_PoisonAttackBase,
				PParamData_One._ID_StatInfo.STAT_PoisonAttackAdd, PParamData_One._ID_StatInfo.STAT_PoisonAttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_AllAttributeAttack, PParamData_One._ID_StatInfo.STAT_AllAttributeAttackBase,
				PParamData_One._ID_StatInfo.STAT_AllAttributeAttackAdd, PParamData_One._ID_StatInfo.STAT_AllAttributeAttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_DrainBlood, PParamData_One._ID_StatInfo.STAT_DrainBloodBase,
				PParamData_One._ID_StatInfo.STAT_DrainBloodAdd, PParamData_One._ID_StatInfo.STAT_DrainBloodRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_DrainBloodAttack, PParamData_One._ID_StatInfo.STAT_DrainBloodAttackBase,
				PParamData_One._ID_StatInfo.STAT_DrainBloodAttackAdd, PParamData_One._ID_StatInfo.STAT_DrainBloodAttackRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_AttackSpeed, PParamData_One._ID_StatInfo.STAT_AttackSpeedBase,
				PParamData_One._ID_StatInfo.STAT_AttackSpeedAdd, PParamData_One._ID_StatInfo.STAT_AttackSpeedRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_MoveSpeed, PParamData_One._ID_StatInfo.STAT_MoveSpeedBase,
				PParamData_One._ID_StatInfo.STAT_MoveSpeedAdd, PParamData_One._ID_StatInfo.STAT_MoveSpeedRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_Hit, PParamData_One._ID_StatInfo.STAT_HitBase,
				PParamData_One._ID_StatInfo.STAT_HitAdd, PParamData_One._ID_StatInfo.STAT_HitRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_DmgBoost, PParamData_One._ID_StatInfo.STAT_DmgBoostBase,
				PParamData_One._ID_StatInfo.STAT_DmgBoostAdd, PParamData_One._ID_StatInfo.STAT_DmgBoostRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_AttributeBoost, PParamData_One._ID_StatInfo.STAT_AttributeBoostBase,
				PParamData_One._ID_StatInfo.STAT_AttributeBoostAdd, PParamData_One._ID_StatInfo.STAT_AttributeBoostRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_Defence, PParamData_One._ID_StatInfo.STAT_DefenceBase,
				PParamData_One._ID_StatInfo.STAT_DefenceAdd, PParamData_One._ID_StatInfo.STAT_DefenceRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_MaxHP, PParamData_One._ID_StatInfo.STAT_MaxHPBase,
				PParamData_One._ID_StatInfo.STAT_MaxHPAdd, PParamData_One._ID_StatInfo.STAT_MaxHPRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_ShortRangeDefence, PParamData_One._ID_StatInfo.STAT_ShortRangeDefenceBase,
				PParamData_One._ID_StatInfo.STAT_ShortRangeDefenceAdd, PParamData_One._ID_StatInfo.STAT_ShortRangeDefenceRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_LongRangeDefence, PParamData_One._ID_StatInfo.STAT_LongRangeDefenceBase,
				PParamData_One._ID_StatInfo.STAT_LongRangeDefenceAdd, PParamData_One._ID_StatInfo.STAT_LongRangeDefenceRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_CriticalResist, PParamData_One._ID_StatInfo.STAT_CriticalResistBase,
				PParamData_One._ID_StatInfo.STAT_CriticalResistAdd, PParamData_One._ID_StatInfo.STAT_CriticalResistRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_CriticalDefence, PParamData_One._ID_StatInfo.STAT_CriticalDefenceBase,
				PParamData_One._ID_StatInfo.STAT_CriticalDefenceAdd, PParamData_One._ID_StatInfo.STAT_CriticalDefenceRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_PvPDefence, PParamData_One._ID_StatInfo.STAT_PvPDefenceBase,
				PParamData_One._ID_StatInfo.STAT_PvPDefenceAdd, PParamData_One._ID_StatInfo.STAT_PvPDefenceRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_BossDefence, PParamData_One._ID_StatInfo.STAT_BossDefenceBase,
				PParamData_One._ID_StatInfo.STAT_BossDefenceAdd, PParamData_One._ID_StatInfo.STAT_BossDefenceRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_FireDefence, PParamData_One._ID_StatInfo.STAT_FireDefenceBase,
				PParamData_One._ID_StatInfo.STAT_FireDefenceAdd, PParamData_One._ID_StatInfo.STAT_FireDefenceRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_WaterDefence, PParamData_One._ID_StatInfo.STAT_WaterDefenceBase,
				PParamData_One._ID_StatInfo.STAT_WaterDefenceAdd, PParamData_One._ID_StatInfo.STAT_WaterDefenceRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_EarthDefence, PParamData_One._ID_StatInfo.STAT_EarthDefenceBase,
				PParamData_One._ID_StatInfo.STAT_EarthDefenceAdd, PParamData_One._ID_StatInfo.STAT_EarthDefenceRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_WindDefence, PParamData_One._ID_StatInfo.STAT_WindDefenceBase,
				PParamData_One._ID_StatInfo.STAT_WindDefenceAdd, PParamData_One._ID_StatInfo.STAT_WindDefenceRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_PoisonDefence, PParamData_One._ID_StatInfo.STAT_PoisonDefenceBase,
				PParamData_One._ID_StatInfo.STAT_PoisonDefenceAdd, PParamData_One._ID_StatInfo.STAT_PoisonDefenceRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_AllAttributeDefence, PParamData_One._ID_StatInfo.STAT_AllAttributeDefenceBase,
				PParamData_One._ID_StatInfo.STAT_AllAttributeDefenceAdd, PParamData_One._ID_StatInfo.STAT_AllAttributeDefenceRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_HPRecovery, PParamData_One._ID_StatInfo.STAT_HPRecoveryBase,
				PParamData_One._ID_StatInfo.STAT_HPRecoveryAdd, PParamData_One._ID_StatInfo.STAT_HPRecoveryRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_ExpBoost, PParamData_One._ID_StatInfo.STAT_ExpBoostBase,
				PParamData_One._ID_StatInfo.STAT_ExpBoostAdd, PParamData_One._ID_StatInfo.STAT_ExpBoostRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_GoldBoost, PParamData_One._ID_StatInfo.STAT_GoldBoostBase,
				PParamData_One._ID_StatInfo.STAT_GoldBoostAdd, PParamData_One._ID_StatInfo.STAT_GoldBoostRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_SkillCoolDown, PParamData_One._ID_StatInfo.STAT_SkillCoolDownBase,
				PParamData_One._ID_StatInfo.STAT_SkillCoolDownAdd, PParamData_One._ID_StatInfo.STAT_SkillCoolDownRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_Dodge, PParamData_One._ID_StatInfo.STAT_DodgeBase,
				PParamData_One._ID_StatInfo.STAT_DodgeAdd, PParamData_One._ID_StatInfo.STAT_DodgeRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_DmgResist, PParamData_One._ID_StatInfo.STAT_DmgResistBase,
				PParamData_One._ID_StatInfo.STAT_DmgResistAdd, PParamData_One._ID_StatInfo.STAT_DmgResistRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_AttributeResist, PParamData_One._ID_StatInfo.STAT_AttributeResistBase,
				PParamData_One._ID_StatInfo.STAT_AttributeResistAdd, PParamData_One._ID_StatInfo.STAT_AttributeResistRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_RecoveryBoost, PParamData_One._ID_StatInfo.STAT_RecoveryBoostBase,
				PParamData_One._ID_StatInfo.STAT_RecoveryBoostAdd, PParamData_One._ID_StatInfo.STAT_RecoveryBoostRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_DamageReduce, PParamData_One._ID_StatInfo.STAT_DamageReduceBase,
				PParamData_One._ID_StatInfo.STAT_DamageReduceAdd, PParamData_One._ID_StatInfo.STAT_DamageReduceRatio);
			_collectStat(PParamData_One._ID_StatInfo.STAT_PVPDamageReduce, PParamData_One._ID_StatInfo.STAT_PVPDamageReduceBase,
				PParamData_One._ID_StatInfo.STAT_PVPDamageReduceAdd, PParamData_One._ID_StatInfo.STAT_PVPDamageReduceRatio);
		}

		/// <summary>
		/// Stores the three component ids as ints; calculateSubStat casts them back to stat ids in
		/// the same base, add, ratio order.
		/// </summary>
		static void _collectStat(PParamData_One._ID_StatInfo target_stat, PParamData_One._ID_StatInfo base_stat, PParamData_One._ID_StatInfo add_stat, PParamData_One._ID_StatInfo ratio_stat)
		{
			_stat_types.Add(target_stat, new int[] { (int)base_stat, (int)add_stat, (int)ratio_stat });
		}

		/// <summary>
		/// Sets a hero's per-mode stat floors for the map it is entering. It only writes correction
		/// values: getStat sees them at once, but derived stats built from them change only after a
		/// later calculate or calculateSubStat. It returns early when the hero reference fails
		/// Ref.check or the hero has no stat object.
		/// </summary>
		public static void ApplyCorrectionPerModeData(HeroRef hero, MapType mapType, int mapID)
		{
			if (!Ref.check(hero))
				return;

			int mode;
			// For field maps the mode is the map row's Type, so different field maps can select
			// different correction sets.
			if (mapType == MapType.Field)
			{
				var data_map = PParam.Instance.GetData_Map(mapID);
				mode = data_map.Type;
			}
			else
			{
				// Every non-field map type shares the single fixed mode 5.
				mode = 5;
			}

			var data_hero = PParam.Instance.GetData_Hero(hero.get().PParamID);
			var data_base_stat = PParam.Instance.GetData_BaseStat(data_hero.BaseStatID);
			
			var stat = hero.get().getStat();
            if (stat == null)
            {
				Logger.error("보정 스탯을 셋팅불가 - GetStat() == null");
				return;
            }

			// Existing floors are removed first, so corrections from a previous map do not carry
			// over when the new key has fewer stats or no entry at all.
			stat.ClearCorrection();

			// 시즌3/강림 버프있을시 점령한 지역의 버프로대체
			if (hero.get().getBuffManager() != null && hero.get().getBuffManager().HasBuff(PParamData_One._ID_Buff.BUFF_RVR_Occupy_AncientPower))
			{
				// Rows for the hero's correction group are used regardless of mode and map. Unlike
				// the per-mode branch, STAT_None ids are not filtered, and when several rows name
				// the same stat the later row's value wins.
				var datalist = PParam.FindDataList(PParam.Instance.GetAllData_StatCorrectionByAncientPower(), x => x.Group == data_base_stat.CorrentionGroup);
				for (int i = 0; i < datalist.Count; i++)
				{
					stat.Correction((PParamData_One._ID_StatInfo)datalist[i].StatID, datalist[i].MinValue);
				}
			}
			else
			{
				// An exact (group, mode, map) entry takes priority; only when it is missing is the
				// map-0 entry for the same group and mode used. Entries are never merged.
				if ( _correction_per_mode_data.ContainsKey(data_base_stat.CorrentionGroup, mode, mapID) )
				{
					List<CorrectionPerModeData> data = _correction_per_mode_data[data_base_stat.CorrentionGroup, mode, mapID];
					
					for ( int i = 0; i < data.Count; i++ )
					{
						CorrectionPerModeData item = data[i];
						// Rows with STAT_None are skipped, so a placeholder row does not create a
						// floor.
						if ( item.StatID != PParamData_One._ID_StatInfo.STAT_None)
						{
							stat.Correction(item.StatID, item.MinValue );
						}
					}
				}
				else if(_correction_per_mode_data.ContainsKey(data_base_stat.CorrentionGroup, mode, 0) )
				{
					// Fallback entry stored under map id 0, covering any map of this mode that has
					// no entry of its own.
					List<CorrectionPerModeData> data = _correction_per_mode_data[data_base_stat.CorrentionGroup, mode, 0];
					
					for ( int i = 0; i < data.Count; i++ )
					{
						CorrectionPerModeData item = data[i];
						if ( item.StatID != PParamData_One._ID_StatInfo.STAT_None)
						{
							stat.Correction(item.StatID, item.MinValue );
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the unit from a base-stat row. Every stat is zeroed, the base and per-level
		/// values and the level are written, and any beyond-level bonus is added before the derived
		/// stats are calculated. HP is then set equal to MaxHP, so the unit starts at full health.
		/// </summary>
		public void setup(int level, PParamData_One._ID_BaseStat base_stat_id, bool with_calc = true)
		{
			// New dictionaries are created here and not cleared, so a clone that still shared the
			// old ones would be unaffected. Overrides and corrections from an earlier setup are
			// dropped.
			_stat = new Dictionary<PParamData_One._ID_StatInfo, long>(Comparer.StatInfoIDComparer.Instance);
			_overrided_stat = new Dictionary<PParamData_One._ID_StatInfo, long>(Comparer.StatInfoIDComparer.Instance);
			_correction_stat = new Dictionary<PParamData_One._ID_StatInfo, long>(Comparer.StatInfoIDComparer.Instance);

			// Runs after _stat is assigned, because _clear does nothing while _stat is null.
			_clear();
			
			var base_stat = PParam.Instance.GetData_BaseStat((int)base_stat_id);
			// TryGetValue sets _correction_data to null when the group has no rows, which turns
			// off correction in _getCV.
			_correnction_data_list.TryGetValue(base_stat.CorrentionGroup, out _correction_data);

			// Level is written before calculate because _calc_BaseStat reads STAT_Level to scale
			// the per-level values.
			setStat(PParamData_One._ID_StatInfo.STAT_Level,							level);
			setStat(PParamData_One._ID_StatInfo.STAT_StrengthBase,					base_stat.StrengthBase);
			setStat(PParamData_One._ID_StatInfo.STAT_StrengthPerLevel,				base_stat.StrengthPerLevel);
			setStat(PParamData_One._ID_StatInfo.STAT_DexterityBase,					base_stat.DexterityBase);
			setStat(PParamData_One._ID_StatInfo.STAT_DexterityPerLevel,				base_stat.DexterityPerLevel);
			setStat(PParamData_One._ID_StatInfo.STAT_VitalityBase,					base_stat.VitalityBase);
			setStat(PParamData_One._ID_StatInfo.STAT_VitalityPerLevel,				base_stat.VitalityPerLevel);
			setStat(PParamData_One._ID_StatInfo.STAT_IntelligenceBase,				base_stat.IntelligenceBase);
			setStat(PParamData_One._ID_StatInfo.STAT_IntelligencePerLevel,			base_stat.IntelligencePerLevel);
			setStat(PParamData_One._ID_StatInfo.STAT_AttackBase,					base_stat.AttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_IgnoreAttackBase,				base_stat.IgnoreAttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_PenetrateAttackBase,			base_stat.PenetrateAttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_BasicsAttackBase,				base_stat.BasicsAttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_SkillAttackBase,				base_stat.SkillAttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_CriticalBase,					base_stat.CriticalBase);
			setStat(PParamData_One._ID_StatInfo.STAT_CriticalAttackBase,			base_stat.CriticalAttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_PvPAttackBase,					base_stat.PvPAttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_BossAttackBase,				base_stat.BossAttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_FireAttackBase,				base_stat.FireAttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_WaterAttackBase,				base_stat.WaterAttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_EarthAttackBase,				base_stat.EarthAttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_WindAttackBase,				base_stat.WindAttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_PoisonAttackBase,				base_stat.PoisonAttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_AllAttributeAttackBase,		base_stat.AllAttributeAttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_DrainBloodBase,				base_stat.DrainBloodBase);
			setStat(PParamData_One._ID_StatInfo.STAT_DrainBloodAttackBase,			base_stat.DrainBloodAttackBase);
			setStat(PParamData_One._ID_StatInfo.STAT_AttackSpeedBase,				base_stat.AttackSpeedBase);
			setStat(PParamData_One._ID_StatInfo.STAT_MoveSpeedBase,					base_stat.MoveSpeedBase);
			setStat(PParamData_One._ID_StatInfo.STAT_HitBase,						base_stat.HitBase);
			setStat(PParamData_One._ID_StatInfo.STAT_DmgBoostBase,					base_stat.DmgBoostBase);
			setStat(PParamData_One._ID_StatInfo.STAT_AttributeBoostBase,			base_stat.AttributeBoostBase);
			setStat(PParamData_One._ID_StatInfo.STAT_DefenceBase,					base_stat.DefenceBase);
			setStat(PParamData_One._ID_StatInfo.STAT_MaxHPBase,						base_stat.MaxHPBase);
			setStat(PParamData_One._ID_StatInfo.STAT_ShortRangeDefenceBase,			base_stat.ShortRangeDefenceBase);
			setStat(PParamData_One._ID_StatInfo.STAT_LongRangeDefenceBase,			base_stat.LongRangeDefenceBase);
			setStat(PParamData_One._ID_StatInfo.STAT_CriticalResistBase,			base_stat.CriticalResistBase);
			setStat(PParamData_One._ID_StatInfo.STAT_CriticalDefenceBase,			base_stat.CriticalDefenceBase);
			setStat(PParamData_One._ID_StatInfo.STAT_PvPDefenceBase,				base_stat.PvPDefenceBase);
			setStat(PParamData_One._ID_StatInfo.STAT_BossDefenceBase,				base_stat.BossDefenceBase);
			setStat(PParamData_One._ID_StatInfo.STAT_FireDefenceBase,				base_stat.FireDefenceBase);
			setStat(PParamData_One._ID_StatInfo.STAT_WaterDefenceBase,				base_stat.WaterDefenceBase);
			setStat(PParamData_One._ID_StatInfo.STAT_EarthDefenceBase,				base_stat.EarthDefenceBase);
			setStat(PParamData_One._ID_StatInfo.STAT_WindDefenceBase,				base_stat.WindDefenceBase);
			setStat(PParamData_One._ID_StatInfo.STAT_PoisonDefenceBase,				base_stat.PoisonDefenceBase);
			setStat(PParamData_One._ID_StatInfo.STAT_AllAttributeDefenceBase,		base_stat.AllAttributeDefenceBase);
			setStat(PParamData_One._ID_StatInfo.STAT_HPRecoveryBase,				base_stat.HPRecoveryBase);
			setStat(PParamData_One._ID_StatInfo.STAT_ExpBoostBase,					base_stat.ExpBoostBase);
			setStat(PParamData_One._ID_StatInfo.STAT_GoldBoostBase,					base_stat.GoldBoostBase);
			setStat(PParamData_One._ID_StatInfo.STAT_PotentialBase,					base_stat.PotentialBase);
			setStat(PParamData_One._ID_StatInfo.STAT_SkillCoolDownBase,				base_stat.SkillCoolDownBase);
			setStat(PParamData_One._ID_StatInfo.STAT_DodgeBase,						base_stat.DodgeBase);
			setStat(PParamData_One._ID_StatInfo.STAT_DmgResistBase,					base_stat.DmgResistBase);
			setStat(PParamData_One._ID_StatInfo.STAT_AttributeResistBase,			base_stat.AttributeResistBase);
			setStat(PParamData_One._ID_StatInfo.STAT_DamageReduceBase,				base_stat.DamageReduce);
			setStat(PParamData_One._ID_StatInfo.STAT_PVPDamageReduceBase,			base_stat.PVPDamageReduce);
			setStat(PParamData_One._ID_StatInfo.STAT_BeyondExpBoost,				base_stat.BeyondExpBoostBase);

			// The beyond bonus goes into stored stats through increase before calculate, so the
			// derived stats include it.
			int beyondLevel = 0;
			if (_checkBeyondStat(base_stat_id, level, out beyondLevel))
			{
				AddOrSubBeyondStat(base_stat_id, beyondLevel, true);
			}

			// When with_calc is false, derived stats keep their cleared values. The copy below
			// then gives HP MaxHP's cleared value, subject to HP's own clamps.
			if (with_calc)
			{
				calculate();
			}
			// Done after calculate so HP matches the freshly derived MaxHP, not the value from
			// before recalculation.
			copy( PParamData_One._ID_StatInfo.STAT_MaxHP,	PParamData_One._ID_StatInfo.STAT_HP );

			IsSetup = true;
		}

		/// <summary>
		/// Creates zeroed dictionaries without reading any base-stat row or correction group, so
		/// _correction_data keeps whatever it held before and no calculate runs.
		/// </summary>
		public void SetupEmptyStat()
        {
			_stat = new Dictionary<PParamData_One._ID_StatInfo, long>(Comparer.StatInfoIDComparer.Instance);
			_overrided_stat = new Dictionary<PParamData_One._ID_StatInfo, long>(Comparer.StatInfoIDComparer.Instance);
			_correction_stat = new Dictionary<PParamData_One._ID_StatInfo, long>(Comparer.StatInfoIDComparer.Instance);

			foreach (var components in Enum.GetValues(typeof(PParamData_One._ID_StatInfo)))
			{
				_stat.Add((PParamData_One._ID_StatInfo)components, 0);
			}

			IsSetup = true;
		}

		/// <summary>
		/// Zeroes the stored stats of an instance that already has dictionaries; overrides and
		/// corrections are kept. On an instance that never had a setup, _clear returns at once, yet
		/// IsSetup still becomes true.
		/// </summary>
		public void setup()
		{
			_clear();

			IsSetup = true;
		}
		
		/// <summary>
		/// MemberwiseClone copies every field, including IsSetup, _prvBattlePower, the battle-power
		/// callback and the _correction_data list reference. _setupFromClone then gives the copy
		/// its own dictionaries, so changing one instance's stats does not change the other's.
		/// </summary>
		public UnitStat clone()
		{
			var new_stat = (UnitStat)this.MemberwiseClone();
			// The originals are passed because, right after MemberwiseClone, the copy's fields
			// still point to these same dictionaries.
			new_stat._setupFromClone(_stat, _overrided_stat, _correction_stat);
			return new_stat;
		}

		/// <summary>
		/// Replaces any earlier callback; passing null turns off the battle-power hook.
		/// </summary>
		public void setBattlePowerCallback( System.Action callback )
		{
			_battlePowerCallback = callback;
		}

		/// <summary>
		/// Clamps the value to the static max, then the min, and stores it as an override. From
		/// then on getStat returns it no matter what setStat or calculate store. For example, with
		/// a limit of 500, overriding with 800 stores 500.
		/// </summary>
		public void overriding(PParamData_One._ID_StatInfo stat, long value)
		{
			long setValue = 0;
			if (_maximum_stat.TryGetValue(stat, out setValue) == true)
			{
				if (value > setValue)
				{
					value = setValue;
				}
			}

			if (_minimum_stat.TryGetValue(stat, out setValue) == true)
			{
				if (value < setValue)
				{
					value = setValue;
				}
			}

			if(!_overrided_stat.ContainsKey(stat))
			{
				_overrided_stat.Add(stat, value);
			}
			else
			{
				_overrided_stat[stat] = value;
			}
		}

		/// <summary>
		/// Stores the value as a floor for getStat, replacing any earlier floor for that stat. No
		/// clamp is applied here, and the stored stat itself is left unchanged.
		/// </summary>
		public void Correction(PParamData_One._ID_StatInfo stat, int value)
		{
			if (!_correction_stat.ContainsKey(stat))
			{
				_correction_stat.Add(stat, value);
			}
			else
			{
				_correction_stat[stat] = value;
			}
		}
		/// <summary>
		/// Guarded because the dictionary is null until a setup variant or clone has run.
		/// </summary>
		public void ClearCorrection()
		{
            if(_correction_stat != null)
				_correction_stat.Clear();
		}
		/// <summary>
		/// Returns the value tracked by setStat for STAT_BattlePower, not a recomputed one.
		/// </summary>
		public long GetPrvBattlePower()
		{
			return _prvBattlePower;
		}
		/// <summary>
		/// Clamps to the static max first, then the min. Once a value is clamped it is stored and
		/// the method returns, so when both limits exist the max check takes precedence. The write
		/// goes to _stat only, so an existing override still masks the result in getStat.
		/// </summary>
		public void setStat(PParamData_One._ID_StatInfo stat, long value)
		{
			// Before the new battle power is stored, _prvBattlePower is updated. If the tracked
			// value is at least the new one, it becomes the new value; otherwise it takes the
			// battle power currently stored. Example: tracked 0, stored 900, new 1000 gives 900;
			// tracked 900, new 700 gives 700.
			if ( stat == PParamData_One._ID_StatInfo.STAT_BattlePower )
			{
				if (_prvBattlePower >= value)
				{
					_prvBattlePower = value;
				}
				else
				{ 
					_prvBattlePower = _stat[stat];
				}
			}

			long settingValue = 0;
			if (_maximum_stat.TryGetValue(stat, out settingValue) == true)
			{
				if(value > settingValue)
				{
					_stat[stat] = settingValue;
					return;
				}
			}

			if (_minimum_stat.TryGetValue(stat, out settingValue) == true)
			{
				if (value < settingValue)
				{
					_stat[stat] = settingValue;
					return;
				}
			}

			_stat[stat] = value;
		}
		/// <summary>
		/// Same clamping as setStat, with a full calculate after every path. It does not update the
		/// battle-power tracking done by setStat, and it is much more costly than setStat because
		/// every derived stat is recomputed.
		/// </summary>
		public void setStatAndCalculate(PParamData_One._ID_StatInfo stat, long value)
		{
			long settingValue = 0;
			if (_maximum_stat.TryGetValue(stat, out settingValue) == true)
			{
				if (value > settingValue)
				{
					_stat[stat] = settingValue;
					calculate();
					return;
				}
			}

			if (_minimum_stat.TryGetValue(stat, out settingValue) == true)
			{
				if (value < settingValue)
				{
					_stat[stat] = settingValue;
					calculate();
					return;
				}
			}

			_stat[stat] = value;
			calculate();
		}
		/// <summary>
		/// Resolution order: an override wins outright. Otherwise a stored value is returned unless
		/// a correction for the same stat is at least as large. A stat with only a correction
		/// returns the correction, and anything else returns 0.
		/// </summary>
		public long getStat(PParamData_One._ID_StatInfo stat)
		{ 
			long value = 0;
			if (_overrided_stat.TryGetValue(stat, out value))
			{
				return value;
			}

			if (_stat.TryGetValue(stat, out value))
			{
				long CVvalue = 0;
				// Correction acts as a floor. Example: stored 80 and correction 100 return 100,
				// while stored 150 with the same correction returns 150.
				if (_correction_stat.TryGetValue(stat, out CVvalue))
				{
					if (CVvalue >= value)
					{
						return CVvalue;
					}
				}

				return value;
			}

			// Reached only for ids absent from _stat, which after _clear or SetupEmptyStat means
			// ids outside the enum values seeded there.
			long CVvalue2 = 0;
			if (_correction_stat.TryGetValue(stat, out CVvalue2))
			{
				return CVvalue2;
			}
				
			return 0;
		}
		/// <summary>
		/// Reads the effective value, including any override or correction floor, and writes it
		/// through the clamping setStat into dest.
		/// </summary>
		public void copy(PParamData_One._ID_StatInfo source, PParamData_One._ID_StatInfo dest)
		{
			long value = getStat(source);
			setStat(dest, value);
		}
		/// <summary>
		/// Adds to the effective value and writes the sum into the stored dictionary. Example:
		/// stored 40 with correction floor 100 plus 10 stores 110, not 50. STAT_None is ignored so
		/// empty bonus slots are harmless.
		/// </summary>
		public void increase(PParamData_One._ID_StatInfo stat, long value)
		{
			if(stat == PParamData_One._ID_StatInfo.STAT_None)
			{
				return;
			}

			long orig_value = getStat(stat);
			orig_value += value;
			setStat(stat, orig_value);
		}

		/// <summary>
		/// Mirror of increase: subtracts from the effective value returned by getStat and stores
		/// the result through setStat's clamps. STAT_None is ignored.
		/// </summary>
		public void decrease(PParamData_One._ID_StatInfo stat, long value)
		{
			if(stat == PParamData_One._ID_StatInfo.STAT_None)
			{
				return;
			}

			long orig_value = getStat(stat);
			orig_value -= value;
			setStat(stat, orig_value);
		}

		/// <summary>
		/// Full recalculation: primary stats first, then every listed derived stat from its base,
		/// add and ratio parts, then the battle-power callback, and last the HP adjustment for any
		/// MaxHP change.
		/// </summary>
		public void calculate()
		{
			// Captured before anything is recomputed so _check_MaxHP can tell how much MaxHP
			// changed in this pass.
			long old_max_hp = getStat(PParamData_One._ID_StatInfo.STAT_MaxHP);

			// Primary stats come first, so any correction row whose source is a primary stat reads
			// this pass's value. A derived stat used as a correction source that is computed later
			// in the list is read at its previous value instead.
			_calc_BaseStat();
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_Attack, PParamData_One._ID_StatInfo.STAT_AttackBase,
				PParamData_One._ID_StatInfo.STAT_AttackAdd, PParamData_One._ID_StatInfo.STAT_AttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_Potential, PParamData_One._ID_StatInfo.STAT_PotentialBase,
				PParamData_One._ID_StatInfo.STAT_PotentialAdd, PParamData_One._ID_StatInfo.STAT_PotentialRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_IgnoreAttack, PParamData_One._ID_StatInfo.STAT_IgnoreAttackBase,
				PParamData_One._ID_StatInfo.STAT_IgnoreAttackAdd, PParamData_One._ID_StatInfo.STAT_IgnoreAttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_PenetrateAttack, PParamData_One._ID_StatInfo.STAT_PenetrateAttackBase,
				PParamData_One._ID_StatInfo.STAT_PenetrateAttackAdd, PParamData_One._ID_StatInfo.STAT_PenetrateAttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_BasicsAttack, PParamData_One._ID_StatInfo.STAT_BasicsAttackBase,
				PParamData_One._ID_StatInfo.STAT_BasicsAttackAdd, PParamData_One._ID_StatInfo.STAT_BasicsAttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_SkillAttack, PParamData_One._ID_StatInfo.STAT_SkillAttackBase,
				PParamData_One._ID_StatInfo.STAT_SkillAttackAdd, PParamData_One._ID_StatInfo.STAT_SkillAttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_Critical, PParamData_One._ID_StatInfo.STAT_CriticalBase,
				PParamData_One._ID_StatInfo.STAT_CriticalAdd, PParamData_One._ID_StatInfo.STAT_CriticalRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_CriticalAttack, PParamData_One._ID_StatInfo.STAT_CriticalAttackBase,
				PParamData_One._ID_StatInfo.STAT_CriticalAttackAdd, PParamData_One._ID_StatInfo.STAT_CriticalAttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_PvPAttack, PParamData_One._ID_StatInfo.STAT_PvPAttackBase,
				PParamData_One._ID_StatInfo.STAT_PvPAttackAdd, PParamData_One._ID_StatInfo.STAT_PvPAttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_BossAttack, PParamData_One._ID_StatInfo.STAT_BossAttackBase,
				PParamData_One._ID_StatInfo.STAT_BossAttackAdd, PParamData_One._ID_StatInfo.STAT_BossAttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_FireAttack, PParamData_One._ID_StatInfo.STAT_FireAttackBase,
				PParamData_One._ID_StatInfo.STAT_FireAttackAdd, PParamData_One._ID_StatInfo.STAT_FireAttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_WaterAttack, PParamData_One._ID_StatInfo.STAT_WaterAttackBase,
				PParamData_One._ID_StatInfo.STAT_WaterAttackAdd, PParamData_One._ID_StatInfo.STAT_WaterAttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_EarthAttack, PParamData_One._ID_StatInfo.STAT_EarthAttackBase,
				PParamData_One._ID_StatInfo.STAT_EarthAttackAdd, PParamData_One._ID_StatInfo.STAT_EarthAttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_WindAttack, PParamData_One._ID_StatInfo.STAT_WindAttackBase,
				PParamData_One._ID_StatInfo.STAT_WindAttackAdd, PParamData_One._ID_StatInfo.STAT_WindAttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_PoisonAttack, PParamData_One._ID_StatInfo.STAT_PoisonAttackBase,
				PParamData_One._ID_StatInfo.STAT_PoisonAttackAdd, PParamData_One._ID_StatInfo.STAT_PoisonAttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_AllAttributeAttack, PParamData_One._ID_StatInfo.STAT_AllAttributeAttackBase,
				PParamData_One._ID_StatInfo.STAT_AllAttributeAttackAdd, PParamData_One._ID_StatInfo.STAT_AllAttributeAttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_DrainBlood, PParamData_One._ID_StatInfo.STAT_DrainBloodBase,
				PParamData_One._ID_StatInfo.STAT_DrainBloodAdd, PParamData_One._ID_StatInfo.STAT_DrainBloodRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_DrainBloodAttack, PParamData_One._ID_StatInfo.STAT_DrainBloodAttackBase,
				PParamData_One._ID_StatInfo.STAT_DrainBloodAttackAdd, PParamData_One._ID_StatInfo.STAT_DrainBloodAttackRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_AttackSpeed, PParamData_One._ID_StatInfo.STAT_AttackSpeedBase,
				PParamData_One._ID_StatInfo.STAT_AttackSpeedAdd, PParamData_One._ID_StatInfo.STAT_AttackSpeedRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_MoveSpeed, PParamData_One._ID_StatInfo.STAT_MoveSpeedBase,
				PParamData_One._ID_StatInfo.STAT_MoveSpeedAdd, PParamData_One._ID_StatInfo.STAT_MoveSpeedRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_Hit, PParamData_One._ID_StatInfo.STAT_HitBase,
				PParamData_One._ID_StatInfo.STAT_HitAdd, PParamData_One._ID_StatInfo.STAT_HitRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_DmgBoost, PParamData_One._ID_StatInfo.STAT_DmgBoostBase,
				PParamData_One._ID_StatInfo.STAT_DmgBoostAdd, PParamData_One._ID_StatInfo.STAT_DmgBoostRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_AttributeBoost, PParamData_One._ID_StatInfo.STAT_AttributeBoostBase,
				PParamData_One._ID_StatInfo.STAT_AttributeBoostAdd, PParamData_One._ID_StatInfo.STAT_AttributeBoostRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_Defence, PParamData_One._ID_StatInfo.STAT_DefenceBase,
				PParamData_One._ID_StatInfo.STAT_DefenceAdd, PParamData_One._ID_StatInfo.STAT_DefenceRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_MaxHP, PParamData_One._ID_StatInfo.STAT_MaxHPBase,
				PParamData_One._ID_StatInfo.STAT_MaxHPAdd, PParamData_One._ID_StatInfo.STAT_MaxHPRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_ShortRangeDefence, PParamData_One._ID_StatInfo.STAT_ShortRangeDefenceBase,
				PParamData_One._ID_StatInfo.STAT_ShortRangeDefenceAdd, PParamData_One._ID_StatInfo.STAT_ShortRangeDefenceRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_LongRangeDefence, PParamData_One._ID_StatInfo.STAT_LongRangeDefenceBase,
				PParamData_One._ID_StatInfo.STAT_LongRangeDefenceAdd, PParamData_One._ID_StatInfo.STAT_LongRangeDefenceRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_CriticalResist, PParamData_One._ID_StatInfo.STAT_CriticalResistBase,
				PParamData_One._ID_StatInfo.STAT_CriticalResistAdd, PParamData_One._ID_StatInfo.STAT_CriticalResistRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_CriticalDefence, PParamData_One._ID_StatInfo.STAT_CriticalDefenceBase,
				PParamData_One._ID_StatInfo.STAT_CriticalDefenceAdd, PParamData_One._ID_StatInfo.STAT_CriticalDefenceRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_PvPDefence, PParamData_One._ID_StatInfo.STAT_PvPDefenceBase,
				PParamData_One._ID_StatInfo.STAT_PvPDefenceAdd, PParamData_One._ID_StatInfo.STAT_PvPDefenceRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_BossDefence, PParamData_One._ID_StatInfo.STAT_BossDefenceBase,
				PParamData_One._ID_StatInfo.STAT_BossDefenceAdd, PParamData_One._ID_StatInfo.STAT_BossDefenceRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_FireDefence, PParamData_One._ID_StatInfo.STAT_FireDefenceBase,
				PParamData_One._ID_StatInfo.STAT_FireDefenceAdd, PParamData_One._ID_StatInfo.STAT_FireDefenceRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_WaterDefence, PParamData_One._ID_StatInfo.STAT_WaterDefenceBase,
				PParamData_One._ID_StatInfo.STAT_WaterDefenceAdd, PParamData_One._ID_StatInfo.STAT_WaterDefenceRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_EarthDefence, PParamData_One._ID_StatInfo.STAT_EarthDefenceBase,
				PParamData_One._ID_StatInfo.STAT_EarthDefenceAdd, PParamData_One._ID_StatInfo.STAT_EarthDefenceRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_WindDefence, PParamData_One._ID_StatInfo.STAT_WindDefenceBase,
				PParamData_One._ID_StatInfo.STAT_WindDefenceAdd, PParamData_One._ID_StatInfo.STAT_WindDefenceRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_PoisonDefence, PParamData_One._ID_StatInfo.STAT_PoisonDefenceBase,
				PParamData_One._ID_StatInfo.STAT_PoisonDefenceAdd, PParamData_One._ID_StatInfo.STAT_PoisonDefenceRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_AllAttributeDefence, PParamData_One._ID_StatInfo.STAT_AllAttributeDefenceBase,
				PParamData_One._ID_StatInfo.STAT_AllAttributeDefenceAdd, PParamData_One._ID_StatInfo.STAT_AllAttributeDefenceRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_HPRecovery, PParamData_One._ID_StatInfo.STAT_HPRecoveryBase,
				PParamData_One._ID_StatInfo.STAT_HPRecoveryAdd, PParamData_One._ID_StatInfo.STAT_HPRecoveryRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_ExpBoost, PParamData_One._ID_StatInfo.STAT_ExpBoostBase,
				PParamData_One._ID_StatInfo.STAT_ExpBoostAdd, PParamData_One._ID_StatInfo.STAT_ExpBoostRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_GoldBoost, PParamData_One._ID_StatInfo.STAT_GoldBoostBase,
				PParamData_One._ID_StatInfo.STAT_GoldBoostAdd, PParamData_One._ID_StatInfo.STAT_GoldBoostRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_SkillCoolDown, PParamData_One._ID_StatInfo.STAT_SkillCoolDownBase,
				PParamData_One._ID_StatInfo.STAT_SkillCoolDownAdd, PParamData_One._ID_StatInfo.STAT_SkillCoolDownRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_Dodge, PParamData_One._ID_StatInfo.STAT_DodgeBase,
				PParamData_One._ID_StatInfo.STAT_DodgeAdd, PParamData_One._ID_StatInfo.STAT_DodgeRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_DmgResist, PParamData_One._ID_StatInfo.STAT_DmgResistBase,
				PParamData_One._ID_StatInfo.STAT_DmgResistAdd, PParamData_One._ID_StatInfo.STAT_DmgResistRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_AttributeResist, PParamData_One._ID_StatInfo.STAT_AttributeResistBase,
				PParamData_One._ID_StatInfo.STAT_AttributeResistAdd, PParamData_One._ID_StatInfo.STAT_AttributeResistRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_RecoveryBoost, PParamData_One._ID_StatInfo.STAT_RecoveryBoostBase,
				PParamData_One._ID_StatInfo.STAT_RecoveryBoostAdd, PParamData_One._ID_StatInfo.STAT_RecoveryBoostRatio);
			_calc_AnyStat(PParamData_One._ID_StatInfo.STAT_DamageReduce, PParamData_One._ID_StatInfo.STAT_DamageReduceBase,
				PParamData_One._ID_StatInfo.STAT_DamageReduceAdd, PParamData_One._ID_StatInfo.STAT_DamageReduceRatio);
            _calc_AnyStat(PParamData_One._ID_StatInfo.STAT_PVPDamageReduce, PParamData_One._ID_StatInfo.STAT_PVPDamageReduceBase,
                PParamData_One._ID_StatInfo.STAT_PVPDamageReduceAdd, PParamData_One._ID_StatInfo.STAT_PVPDamageReduceRatio);

            _calc_AnyStat(PParamData_One._ID_StatInfo.STAT_BeyondExpBoost, PParamData_One._ID_StatInfo.STAT_BeyondExpBoostBase,
	            PParamData_One._ID_StatInfo.STAT_BeyondExpBoostAdd, PParamData_One._ID_StatInfo.STAT_BeyondExpBoostRatio);

			// Called after every derived stat is stored, so the callback sees the finished values.
			CalculateBattlePower();

			// Runs after the callback; any HP change made here happens after battle power has been
			// computed.
			_check_MaxHP(old_max_hp);
		}

		/// <summary>
		/// Recomputes one derived stat using the component triple registered by collectStatTypes,
		/// without touching primary or other derived stats. For MaxHP the HP adjustment from
		/// calculate is applied as well.
		/// </summary>
		public void calculateSubStat( PParamData_One._ID_StatInfo secondary_stat_type, bool with_battlepower = false )
		{
			int[] stat_types = null;
			bool calc_anystat = false;

			long old_value = 0;
			// The old MaxHP is captured only when MaxHP itself is being recomputed, because only
			// then does HP need adjusting.
			if (secondary_stat_type == PParamData_One._ID_StatInfo.STAT_MaxHP)
			{
				old_value = getStat(PParamData_One._ID_StatInfo.STAT_MaxHP);
			}

			// Ids not registered in _stat_types are not recomputed. For MaxHP, however, the HP
			// check below still runs against the unchanged value.
			if (_stat_types.TryGetValue(secondary_stat_type, out stat_types))
			{
				_calc_AnyStat(secondary_stat_type,
				(PParamData_One._ID_StatInfo)stat_types[0],
				(PParamData_One._ID_StatInfo)stat_types[1],
				(PParamData_One._ID_StatInfo)stat_types[2]);

				calc_anystat = true;
			}

			// Battle power is refreshed only if a stat was actually recomputed and the caller
			// asked for it.
			if (calc_anystat && with_battlepower)
			{
				CalculateBattlePower();
			}

			if (secondary_stat_type == PParamData_One._ID_StatInfo.STAT_MaxHP)
			{
				_check_MaxHP(old_value);
			}
		}

		/// <summary>
		/// Replaces the three dictionaries shared after MemberwiseClone with copies that use the
		/// same comparer. The third parameter receives the source's correction dictionary, which at
		/// this point is also the clone's own, so the count check below measures the source.
		/// </summary>
		void _setupFromClone(Dictionary<PParamData_One._ID_StatInfo, long> orig, Dictionary<PParamData_One._ID_StatInfo, long> overrided, Dictionary<PParamData_One._ID_StatInfo, long> minimum )
		{
			_stat = new Dictionary<PParamData_One._ID_StatInfo, long>(orig, Comparer.StatInfoIDComparer.Instance);

			if (overrided.Count > 0)
			{
				_overrided_stat = new Dictionary<PParamData_One._ID_StatInfo, long>(overrided, Comparer.StatInfoIDComparer.Instance);
			}
			else
			{
				_overrided_stat = new Dictionary<PParamData_One._ID_StatInfo, long>(Comparer.StatInfoIDComparer.Instance);
			}

			// An empty source gives a fresh empty dictionary; otherwise the entries are copied.
			if (_correction_stat.Count > 0)
			{
				_correction_stat = new Dictionary<PParamData_One._ID_StatInfo, long>(minimum, Comparer.StatInfoIDComparer.Instance);
			}
			else
			{
				_correction_stat = new Dictionary<PParamData_One._ID_StatInfo, long>(Comparer.StatInfoIDComparer.Instance);
			}
		}

		/// <summary>
		/// Resets every enum stat to 0 while keeping the dictionary object. Seeding all ids keeps
		/// later indexer reads such as _stat[STAT_BattlePower] from missing a key.
		/// </summary>
		void _clear()
		{
			if (_stat == null) return;

			_stat.Clear();

			foreach (var components in Enum.GetValues(typeof(PParamData_One._ID_StatInfo)))
			{
				_stat.Add((PParamData_One._ID_StatInfo)components, 0);
			}
		}

		/// <summary>
		/// When MaxHP rises, HP rises by the same amount, capped at the new maximum. When it falls
		/// or stays the same, HP is only cut down to the maximum. Example: old max 1000, new 1200,
		/// HP 700 becomes 900; if max drops to 800, HP 900 becomes 800.
		/// </summary>
		void _check_MaxHP(long old_max_hp)
		{
			long max_hp = getStat(PParamData_One._ID_StatInfo.STAT_MaxHP);
			long hp = getStat(PParamData_One._ID_StatInfo.STAT_HP);
			if (max_hp > old_max_hp)
			{
				hp = hp + (max_hp - old_max_hp);
				if (hp > max_hp)
				{
					hp = max_hp;
				}

				setStat(PParamData_One._ID_StatInfo.STAT_HP, hp);
			}
			else
			{
				if (hp > max_hp)
				{
					setStat(PParamData_One._ID_StatInfo.STAT_HP, max_hp);
				}
			}
		}

		/// <summary>
		/// Primary stat = base + per-level x (level - 1) + add, then increased by itself times
		/// ratio x Constants.DIVIDE_VALUE. Example: base 10, per-level 2, level 5 and add 3 give 21
		/// before the ratio step.
		/// </summary>
		void _calc_BaseStat()
		{
			var level = getStat(PParamData_One._ID_StatInfo.STAT_Level);
			var maxLevel = PParam.Instance.GetAllData_ExpTable();
			// Level is capped at the number of exp-table rows, so levels past the table add no
			// more per-level growth; beyond levels grant stats only through AddOrSubBeyondStat.
			if (level > maxLevel.Count)
			{
				level = maxLevel.Count;
			}
			
			var str_pl = getStat(PParamData_One._ID_StatInfo.STAT_StrengthPerLevel);
			var str = (getStat(PParamData_One._ID_StatInfo.STAT_StrengthBase) + (str_pl * (level - 1)) + getStat(PParamData_One._ID_StatInfo.STAT_StrengthAdd));
			// The ratio part is truncated toward zero when cast to long. Example: 21 with a ratio
			// whose product with DIVIDE_VALUE is 0.1 adds 2, giving 23.
			var str_r = str + (long)((str) * (getStat(PParamData_One._ID_StatInfo.STAT_StrengthRatio) * Constants.DIVIDE_VALUE));
			setStat(PParamData_One._ID_StatInfo.STAT_Strength, str_r);

			var dex_pl = getStat(PParamData_One._ID_StatInfo.STAT_DexterityPerLevel);
			var dex = (getStat(PParamData_One._ID_StatInfo.STAT_DexterityBase) + (dex_pl * (level - 1)) + getStat(PParamData_One._ID_StatInfo.STAT_DexterityAdd));
			var dex_r = dex + (long)((dex) * (getStat(PParamData_One._ID_StatInfo.STAT_DexterityRatio) * Constants.DIVIDE_VALUE));
			setStat(PParamData_One._ID_StatInfo.STAT_Dexterity, dex_r);

			var vit_pl = getStat(PParamData_One._ID_StatInfo.STAT_VitalityPerLevel);
			var vit = (getStat(PParamData_One._ID_StatInfo.STAT_VitalityBase) + (vit_pl * (level - 1)) + getStat(PParamData_One._ID_StatInfo.STAT_VitalityAdd));
			var vit_r = vit + (long)((vit) * (getStat(PParamData_One._ID_StatInfo.STAT_VitalityRatio) * Constants.DIVIDE_VALUE));
			setStat(PParamData_One._ID_StatInfo.STAT_Vitality, vit_r);
			
			var int_pl = getStat(PParamData_One._ID_StatInfo.STAT_IntelligencePerLevel);
			var intelligence = (getStat(PParamData_One._ID_StatInfo.STAT_IntelligenceBase) + (int_pl * (level - 1)) + getStat(PParamData_One._ID_StatInfo.STAT_IntelligenceAdd));
			var intelligence_r = intelligence + (long)((intelligence) * (getStat(PParamData_One._ID_StatInfo.STAT_IntelligenceRatio) * Constants.DIVIDE_VALUE));
			setStat(PParamData_One._ID_StatInfo.STAT_Intelligence, intelligence_r);
		}
		
		/// <summary>
		/// Derived value = (base + add + their corrections) x (1 + (ratio + its correction) x
		/// DIVIDE_VALUE), truncated to long and clamped by setStat. Example: base 100, add 20, no
		/// correction and a ratio whose product with DIVIDE_VALUE is 0.5 give 120 x 1.5 = 180.
		/// </summary>
		void _calc_AnyStat(PParamData_One._ID_StatInfo target_stat, PParamData_One._ID_StatInfo base_stat, PParamData_One._ID_StatInfo add_stat, PParamData_One._ID_StatInfo ratio_stat)
		{
			var result = (long)((getStat(base_stat) + _getCV(base_stat) + getStat(add_stat) + _getCV(add_stat)) * (1.0f + (getStat(ratio_stat) + _getCV(ratio_stat)) * Constants.DIVIDE_VALUE));
			setStat(target_stat, result);
		}

		/// <summary>
		/// Sums, over every correction row targeting stat_type, the source stat's effective value
		/// times the row multiplier. The sum feeds a derived stat's base, add or ratio part in
		/// _calc_AnyStat.
		/// </summary>
		int _getCV(PParamData_One._ID_StatInfo stat_type)
		{
			// correction 정보가 없으면 0을 리턴한다
			if (_correction_data == null || _correction_data.Count == 0)
				return 0;
				
			var value = 0;
			for (int i = 0; i < _correction_data.Count; ++i)
			{
				if(_correction_data[i].TargetStatID == stat_type)
				{
					// Each row's share is truncated to int before it is added. Example: a source
					// of 250 with multiplier 0.1 adds 25, and two such rows for the same target
					// add 50.
					value += (int)(getStat(_correction_data[i].SourceStatID) * _correction_data[i].CorrectionValue);
				}
			}
			return value;
		}

		/// <summary>
		/// Only the four listed class base stats can go beyond the level cap. The beyond level is
		/// how far level exceeds the exp-table row count: with 100 rows, level 103 gives 3. Other
		/// base stats and in-range levels return false with 0.
		/// </summary>
		bool _checkBeyondStat(PParamData_One._ID_BaseStat base_stat_id, int level, out int beyond_level)
		{
			beyond_level = 0;
			bool isBeyond = false;
			if (base_stat_id == PParamData_One._ID_BaseStat.BS_Warrior
				|| base_stat_id == PParamData_One._ID_BaseStat.BS_Assassin
				|| base_stat_id == PParamData_One._ID_BaseStat.BS_Mage
                || base_stat_id == PParamData_One._ID_BaseStat.BS_Gunslinger)
			{
				var maxLevel = PParam.Instance.GetAllData_ExpTable();
				if (level > maxLevel.Count)
				{
					beyond_level = level - maxLevel.Count;
					isBeyond = true;
				}
			}

			return isBeyond;
		}

		/// <summary>
		/// Adds or removes the bonus row for a class at one beyond level. Callers changing beyond
		/// level remove the old level's row and add the new one, since rows are not cumulative
		/// here. Up to three bonus stats are applied through increase or decrease, so the
		/// effective-value and clamping rules of those methods hold.
		/// </summary>
		public void AddOrSubBeyondStat(PParamData_One._ID_BaseStat hero_base_stat_id, int beyond_level, bool isAdd)
		{
			// Any base stat outside the four cases keeps the warrior class id for the lookup.
			PParamData_One._ID_Hero hero_id = PParamData_One._ID_Hero.H_Warrior;
			switch (hero_base_stat_id)
			{
				case PParamData_One._ID_BaseStat.BS_Warrior:
					hero_id = PParamData_One._ID_Hero.H_Warrior;
					break;
				case PParamData_One._ID_BaseStat.BS_Assassin:
					hero_id = PParamData_One._ID_Hero.H_Assassin;
					break;
				case PParamData_One._ID_BaseStat.BS_Mage:
					hero_id = PParamData_One._ID_Hero.H_Mage;
					break;
				case PParamData_One._ID_BaseStat.BS_Gunslinger:
					hero_id = PParamData_One._ID_Hero.H_Gunslinger;
					break;
			}
			var beyondBonusStatDatas = PParam.FindDataList(PParam.Instance.GetAllData_BeyondBonusStat(), v => v.Class == (int)hero_id && v.Level == beyond_level);
			// Exactly one row is expected for a class and level. Zero or several rows log an
			// error; with several, only the first is applied below.
			if (beyondBonusStatDatas.Count <= 0 || beyondBonusStatDatas.Count > 1)
			{
				Logger.error("조건에 해당하는 데이터가 1개여야 하는데 그렇지 않다!! Data Count : {0}", beyondBonusStatDatas.Count);
			}

			if (beyondBonusStatDatas.Count <= 0)
			{
				return;
			}

			// Removal subtracts the same three amounts that adding applied. If a clamp limited the
			// earlier addition, the round trip does not return to the original value.
			if (isAdd)
			{
				increase((PParamData_One._ID_StatInfo)beyondBonusStatDatas[0].BonusStat01, beyondBonusStatDatas[0].BonusStat01Value);
				increase((PParamData_One._ID_StatInfo)beyondBonusStatDatas[0].BonusStat02, beyondBonusStatDatas[0].BonusStat02Value);
				increase((PParamData_One._ID_StatInfo)beyondBonusStatDatas[0].BonusStat03, beyondBonusStatDatas[0].BonusStat03Value);
			}
			else
			{
				decrease((PParamData_One._ID_StatInfo)beyondBonusStatDatas[0].BonusStat01, beyondBonusStatDatas[0].BonusStat01Value);
				decrease((PParamData_One._ID_StatInfo)beyondBonusStatDatas[0].BonusStat02, beyondBonusStatDatas[0].BonusStat02Value);
				decrease((PParamData_One._ID_StatInfo)beyondBonusStatDatas[0].BonusStat03, beyondBonusStatDatas[0].BonusStat03Value);
			}
		}

		/// <summary>
		/// Only forwards to the registered callback; without a callback nothing happens.
		/// </summary>
		public void CalculateBattlePower()
		{
			if (_battlePowerCallback != null)
			{
				_battlePowerCallback();
			}
		}

		/// <summary>
		/// Rewrites a monster's base attack, defence, static damage and MaxHP for an infinity-mode
		/// floor, then runs a full calculate and sets HP to the new MaxHP. It logs an error and
		/// changes nothing when no balance row fits the floor.
		/// </summary>
		public void CalculateInfinityStat( PParamData_One.MonsterType monType, int currentFloor )
		{
			var balData	= PParam.Instance.GetAllData_InfinityBalance();
			// A bounded row whose StartStage..EndStage range includes the floor is preferred, with
			// both ends inclusive.
			var inftBal = PParam.FindData( balData,  v=> ( v.StartStage <= currentFloor && currentFloor <= v.EndStage ) );
			if ( inftBal == null )
			{
				// Fallback to an open-ended row, marked by EndStage 0, that starts at or below the
				// floor.
				inftBal = PParam.FindData( balData,  v=> ( v.StartStage <= currentFloor && 0 == v.EndStage ) );
			}

			if ( inftBal == null  )
			{
				PO.Logger.error("CalculateInfinityStat::현재 층에 맞는 InfinityBalance Data를 찾지 못함 : 층:{0}", currentFloor);
				return;
			}

			// Values are computed in int arithmetic from the row's base plus per-floor growth.
			int BaseAtk = 0;
			int BaseDef = 0;
			int BaseDmg	= 0;
			int BaseHp	= 0;
			if ( monType == PParamData_One.MonsterType.MONSTER_ELITE )
			{
				// Elite monsters use the Elite columns, bosses the Boss columns, and all other
				// types the plain columns. Example: AttackBase 100 and AttackAdd 5 on floor 10
				// give 150.
				BaseAtk	= inftBal.EliteAttackBase	+ ( inftBal.EliteAttackAdd * currentFloor );
				BaseDef	= inftBal.EliteDefensiveBase+ ( inftBal.EliteDefensiveAdd * currentFloor );
				BaseDmg	= inftBal.EliteStaticDamageBase + ( inftBal.EliteStaticDamageAdd * currentFloor );
				BaseHp	= inftBal.EliteHpBase		+ ( inftBal.EliteHpAdd * currentFloor );
			}
			else if ( monType == PParamData_One.MonsterType.MONSTER_BOSS )
			{
				BaseAtk = inftBal.BossAttackBase	+ (  inftBal.BossAttackAdd * currentFloor );
				BaseDef	= inftBal.BossDefensiveBase	+ (  inftBal.BossDefensiveAdd * currentFloor );
				BaseDmg	= inftBal.BossStaticDamageBase + (  inftBal.BossStaticDamageAdd * currentFloor );
				BaseHp	= inftBal.BossHpBase		+ (  inftBal.BossHpAdd * currentFloor );
			}
			else
			{
				BaseAtk = inftBal.AttackBase		+ ( inftBal.AttackAdd * currentFloor );
				BaseDef	= inftBal.DefensiveBase		+ ( inftBal.DefensiveAdd * currentFloor );
				BaseDmg	= inftBal.StaticDamageBase	+ ( inftBal.StaticDamageAdd * currentFloor );
				BaseHp	= inftBal.HpBase			+ ( inftBal.HpAdd * currentFloor );
			}

			// 0일때는 공식stat적용 하지 않는다.
			if ( 0 < BaseAtk )	setStat(PParamData_One._ID_StatInfo.STAT_AttackBase,	BaseAtk );
			if ( 0 < BaseDef )	setStat(PParamData_One._ID_StatInfo.STAT_DefenceBase,	BaseDef );
			// Static damage is written to the IgnoreAttack base stat. The calculate() call below
			// then derives IgnoreAttack from that base, add and ratio.
			if ( 0 < BaseDmg )	setStat(PParamData_One._ID_StatInfo.STAT_IgnoreAttackBase,	BaseDmg );
			if ( 0 < BaseHp )	setStat(PParamData_One._ID_StatInfo.STAT_MaxHPBase,		BaseHp );

			// The full recalculation derives attack, defence and MaxHP from the new bases. HP is
			// copied afterwards so the monster starts at full health.
			calculate();
			copy( PParamData_One._ID_StatInfo.STAT_MaxHP,	PParamData_One._ID_StatInfo.STAT_HP );
		}
	}
}
