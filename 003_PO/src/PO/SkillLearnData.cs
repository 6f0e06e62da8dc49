/*
 * Builds a table of skill-learning rules for each hero from parameter data and exposes one hero's
 * table as the current selection. setup walks every skill-learn record, files it under the hero
 * that owns the skill, and swaps the skill ID for its replacement when a positive second-class ID
 * is given. selectCurrent reads AllData directly, so setup must run first. AllSkill lookups search
 * its list in order and return 0 or SLT_None for a missing skill.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PParam3;
using static PO.Comparer;

namespace PO
{
	public class SkillLearnData
	{
		public static Dictionary<PParamData_One._ID_Hero, AllSkill> AllData { get; private set; }
		public static AllSkill CurrentData { get; private set; }

		public static void setup(int secondClassID = default(int), bool resetForce = false)
		{
			// The table is built once; later calls return at once unless resetForce is set, so
			// passing a different secondClassID has no effect without it.
			if (AllData != null && !resetForce)
				return;

			AllData = new Dictionary<PParamData_One._ID_Hero, AllSkill>(HeroIDComparer.Instance);
			foreach (var item in PParam.Instance.GetAllData_SkillLearnData())
			{
				var learndata = item.Value;
				var heroid = (PParamData_One._ID_Hero)PParam.Instance.GetData_Skill(learndata.SkillID).OwnerHero;
				if(false == AllData.ContainsKey(heroid))
				{
					AllSkill allskill = new AllSkill();
					allskill.AllSkills = new List<SkillData>();
					AllData.Add(heroid, allskill);
				}
				SkillData data = _newData(learndata);
				// Only a positive class ID triggers the replacement search; the default 0 keeps
				// every original skill ID.
				if(0 < secondClassID)
				{
					// 2转技能的话, 查找替换技能.
					PParamData_One.Data_RelaceSkill relace_data = PParam.FindData(PParam.Instance.GetAllData_RelaceSkill(), delegate(PParamData_One.Data_RelaceSkill v) {
						return v.SecondClass == secondClassID && v.SrcID == (int)data.ID;
					});
					if (relace_data != null)
					{
						// After this swap the entry is stored and found under the replacement ID
						// only; getData with the original ID no longer finds it.
						data.ID = (PParamData_One._ID_Skill)relace_data.RelaceID;
						data.IsSecondClassSkill = true;
					}
				}
				AllData[heroid].AllSkills.Add(data);
			}
		}

		public static void selectCurrent(PParamData_One._ID_Hero hero_id)
		{
			AllSkill data;
			if(AllData.TryGetValue(hero_id, out data))
			{
				CurrentData = data;
				return;
			}
			// An unknown hero clears the selection to null rather than keeping the previous hero's
			// table.
			CurrentData = null;
		}

		/// <summary>
		/// The new entry always starts as not second-class; setup sets the flag only when it finds
		/// a replacement.
		/// </summary>
		static SkillData _newData(PParamData_One.Data_SkillLearnData one_learn_data)
		{
			SkillData newdata = new SkillData();
			newdata.ID					= (PParamData_One._ID_Skill)one_learn_data.SkillID;
			newdata.LearnLevel			= one_learn_data.LearnLevel;
			newdata.MaxLevelup			= one_learn_data.MaxLevelup;
			newdata.RequireChargeCount	= one_learn_data.RequireChargeCount;
			newdata.LevelupCostID		= one_learn_data.SkillCostID;
			newdata.LearnType			= (PParamData_One.SkillLearnType)one_learn_data.Type;
			newdata.BattlePowerCoefficient	= one_learn_data.BattlePowerCoefficient;
			newdata.IsSecondClassSkill	= false;
			return newdata;
		}

		public class SkillData
		{
			public PParamData_One._ID_Skill ID { get; set; }
			public PParamData_One.SkillLearnType LearnType { get; set; }
			public int LearnLevel { get; set; }
			public int MaxLevelup { get; set; }
			public int RequireChargeCount { get; set; }
			public int LevelupCostID { get; set; }
			public int BattlePowerCoefficient { get; set; }
			public bool IsSecondClassSkill { get; set; }
		}

		public class AllSkill
		{
			public List<SkillData> AllSkills { get; set; }

			public int getMaxChargeCount(PParamData_One._ID_Skill skill_id)
			{
				var item = getData(skill_id);
				return item != null ? item.RequireChargeCount : 0;
			}

			public int getLearnSkillLevel(PParamData_One._ID_Skill skill_id)
			{
				var item = getData(skill_id);
				return item != null ? item.LearnLevel : 0;
			}

			public int getMaxLevelup(PParamData_One._ID_Skill skill_id)
			{
				var item = getData(skill_id);
				return item != null ? item.MaxLevelup : 0;
			}

			public PParamData_One.SkillLearnType getSkillType(PParamData_One._ID_Skill skill_id)
			{
				var item = getData(skill_id);
				return item != null ? item.LearnType : PParamData_One.SkillLearnType.SLT_None;
			}

			public int getBattlePowerCoefficient(PParamData_One._ID_Skill skill_id)
			{
				var item = getData(skill_id);
				return item != null ? item.BattlePowerCoefficient : 0;
			}

			public SkillData getData(PParamData_One._ID_Skill skill_id)
			{
				// Returns the first entry with a matching ID, so a later entry with the same ID is
				// never returned.
				for (int i = 0; i < AllSkills.Count; i++)
					if (AllSkills[i].ID == skill_id)
						return AllSkills[i];
				return null;
			}
		}
	}
}
