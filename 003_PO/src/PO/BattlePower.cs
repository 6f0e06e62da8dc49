/*
 * Computes a unit's battle power and writes it back into the UnitStat as STAT_BattlePower. Both
 * overloads add a weighted sum of the unit's stats, a per-level bonus from immortal dragon blood
 * armour and a score for item option skills. The first overload also adds scores for learned first
 * and secondary skills. Normal armour option skills are folded into a map of the highest level per
 * skill ID, which goes to ItemHelper along with the option list. After rounding, DirtyBattlePower
 * is raised only when the stored value changed, and neither overload clears it.
 */
using System.Collections.Generic;

namespace PO
{
    public static class BattlePower
    {
		/// <summary>
		/// Scores a unit that has skills and items. The option skill part always uses the account's
		/// current hero ID and its Level plus BeyondLevel, not anything read from stat.
		/// </summary>
		public static void CalculateBattlePower(UnitStat stat, Skill.PropertyContainer skillContainer, List<Shared.ItemData> items)
		{
			Dictionary<int, PParam3.PParamData_One.Data_BattlePower> parameters = PParam.Instance.GetAllData_BattlePower();

			float stat_sum = 0;

			// Reads the table by integer key i for i from 0 to Count-1. Each entry adds stat ×
			// (Coefficient × DIVIDE_VALUE) − Deduct, and because Deduct is taken off per entry, a
			// small stat can make its term negative.
			for (int i = 0; i < parameters.Count; i++)
			{
				float value = (float)(stat.getStat((PParam3.PParamData_One._ID_StatInfo)parameters[i].StatType) * (float)(parameters[i].Coefficient * Constants.DIVIDE_VALUE) - parameters[i].Deduct);
				stat_sum += value;
			}

			float active_sum = 0.0f;
            float passive_sum = 0.0f;
            float option_sum = 0.0f;

            // With no skill container, active_sum and passive_sum both stay 0.
            if (skillContainer != null)
			{
				List<PParam3.PParamData_One._ID_Skill> tmpIdList = skillContainer.GetFirstSkillIDList();
                for (int i = 0; i < tmpIdList.Count; ++i)
                {
					Skill.Property property = skillContainer.getProperty(tmpIdList[i]);
					PParam3.PParamData_One.Data_Skill skillData = PParam.Instance.GetData_Skill((int)tmpIdList[i]);

					// Level 1 is grade 0, so it scores just BattlePowerBase. For example, base
					// 100, add 10 and level 3 give 100 + 10 × 2 = 120 before scaling by the
					// learned coefficient.
					int grade = property.getLevel() - 1;
                    float battlePowerBase = (skillData.BattlePowerBase + skillData.BattlePowerAdd * grade);

					float battlePowerCoefficient = SkillLearnData.CurrentData.getBattlePowerCoefficient(tmpIdList[i]) * Constants.DIVIDE_VALUE;
					float value = battlePowerBase * battlePowerCoefficient;
                    active_sum += value;
                }

				// Secondary skills use the same formula but are summed separately into
				// passive_sum.
				tmpIdList = skillContainer.GetSecondarySkillIDList();
                for (int i = 0; i < tmpIdList.Count; ++i)
                {
					Skill.Property property = skillContainer.getProperty(tmpIdList[i]);
					PParam3.PParamData_One.Data_Skill skillData = PParam.Instance.GetData_Skill((int)tmpIdList[i]);

					int grade = property.getLevel() - 1;
					float battlePowerBase = (skillData.BattlePowerBase + skillData.BattlePowerAdd * grade);

					float battlePowerCoefficient = SkillLearnData.CurrentData.getBattlePowerCoefficient(tmpIdList[i]) * Constants.DIVIDE_VALUE;
					float value = battlePowerBase * battlePowerCoefficient;
                    passive_sum += value;
                }
            }

            int dragonBloodStoneArmLevel = 0;
            Dictionary<int, int> itemEquippedOptionSkillDic = new Dictionary<int, int>();
			PParam3.PParamData_One.Data_Item itemData = null;
            for (int i = 0; i < items.Count; i++)
            {
				// Only items with the STONE_ARM or IMMORTAL_DRAGON_BLOOD_ARM sub grade are
				// examined, and the item table's middle category then picks the scoring branch.
				if (items[i].SubGrade == (int)PParam3.PParamData_One._ID_ItemSub.STONE_ARM ||
					items[i].SubGrade == (int)PParam3.PParamData_One._ID_ItemSub.IMMORTAL_DRAGON_BLOOD_ARM)
                {
                    itemData = PParam.Instance.GetData_Item(items[i].PParamID);
					if (itemData.MiddleCategory == (int)PParam3.PParamData_One._ID_ItemMiddle.IMMORTAL_DRAGON_BLOOD_ARM)
                    {
						// Takes the first option row whose MainOption1 equals the item's first
						// unique option and adds its Lv times the per-level constant. The break
						// keeps a second matching row from counting, and the item needs at least
						// one unique option entry.
						foreach (PParam3.PParamData_One.Data_ImmortalDragonBloodArmOption optionData in PParam.Instance.GetAllData_ImmortalDragonBloodArmOption().Values)
						{
							if (optionData.MainOption1 == items[i].UniqueOptionDataList[0].PParamID)
							{
								dragonBloodStoneArmLevel += optionData.Lv * SharedConstants.UNIQUESKILL_BATTLEPOWER_IMMORTAL_ARM_PERLV;
								break;
							}
						}
					}
					else if(itemData.MiddleCategory == (int)PParam3.PParamData_One._ID_ItemMiddle.NORAML_ARM)//일반갑옷
					{
						for (int j = 0, cnt = items[i].OptionSkillDataList.Count; j < cnt; ++j)
						{
							// Keeps the highest level seen per option skill ID across all normal
							// armour pieces; for example, levels 2 and 5 for the same ID leave 5.
							if (itemEquippedOptionSkillDic.ContainsKey(items[i].OptionSkillDataList[j].PParamID))
							{
								if (itemEquippedOptionSkillDic[items[i].OptionSkillDataList[j].PParamID] < items[i].OptionSkillDataList[j].Level)
								{
									itemEquippedOptionSkillDic[items[i].OptionSkillDataList[j].PParamID] = (int)items[i].OptionSkillDataList[j].Level;
								}
							}
							else
							{
								itemEquippedOptionSkillDic.Add(items[i].OptionSkillDataList[j].PParamID, (int)items[i].OptionSkillDataList[j].Level);
							}
						}
					}
                }
            }

            List<Shared.OptionSkillData> optionSkillDataList = ItemHelper.GetItemOptionSkillDataList(items);

            option_sum = ItemHelper.GetBattlePowerByItemOptionSkill(Account.Instance.CurrentHeroID, Account.Instance.CurrentHeroData.Level + Account.Instance.CurrentHeroData.BeyondLevel, optionSkillDataList, itemEquippedOptionSkillDic);

			long preBattlePower = stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower);
			// The five parts are added as floats and rounded once, so fractions from separate
			// parts combine before rounding.
			int battlePower = UnityEngine.Mathf.RoundToInt(stat_sum + active_sum + passive_sum + dragonBloodStoneArmLevel + option_sum);
            stat.setStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower, battlePower);

			if (preBattlePower != battlePower)
			{
				stat.DirtyBattlePower = true;
			}
        }

		/// <summary>
		/// Scores a unit from its stats, its armour and an explicit option list for a given hero ID
		/// and level. Skill levels do not enter this total, and both list arguments may be null.
		/// </summary>
		public static void CalculateBattlePower(PParam3.PParamData_One._ID_Hero heroID, int heroLevel, UnitStat stat
			,List<Shared.OptionSkillData> optionSkillDatas = null
			, List<Shared.ItemData> equippedItemList = null)
        {
			Dictionary<int, PParam3.PParamData_One.Data_BattlePower> parameters = PParam.Instance.GetAllData_BattlePower();

			float stat_sum = 0;
			for (int i = 0; i < parameters.Count; i++)
			{
				float value = (float)(stat.getStat((PParam3.PParamData_One._ID_StatInfo)parameters[i].StatType) * (float)(parameters[i].Coefficient * Constants.DIVIDE_VALUE) - parameters[i].Deduct);
				stat_sum += value;
			}

			int dragonBloodStoneArmLevel = 0;
			Dictionary<int, int> itemEquippedOptionSkillDic = new Dictionary<int, int>();
			PParam3.PParamData_One.Data_Item itemData = null;
			// The null check in the loop condition skips armour scoring when no item list is
			// given. Unlike the first overload, only STONE_ARM sub grade items are examined here.
			for (int i = 0; equippedItemList != null && i < equippedItemList.Count; i++)
			{
				if(equippedItemList[i].SubGrade == (int)PParam3.PParamData_One._ID_ItemSub.STONE_ARM)
				{
					itemData = PParam.Instance.GetData_Item(equippedItemList[i].PParamID);
					if (itemData.MiddleCategory == (int)PParam3.PParamData_One._ID_ItemMiddle.IMMORTAL_DRAGON_BLOOD_ARM)
					{
						foreach (PParam3.PParamData_One.Data_ImmortalDragonBloodArmOption optionData in PParam.Instance.GetAllData_ImmortalDragonBloodArmOption().Values)
						{
							if (optionData.MainOption1 == equippedItemList[i].UniqueOptionDataList[0].PParamID)
							{
								dragonBloodStoneArmLevel += optionData.Lv * SharedConstants.UNIQUESKILL_BATTLEPOWER_IMMORTAL_ARM_PERLV;
								break;
							}
						}
					}
					else if (itemData.MiddleCategory == (int)PParam3.PParamData_One._ID_ItemMiddle.NORAML_ARM)//일반갑옷
					{
						for (int j = 0, cnt = equippedItemList[i].OptionSkillDataList.Count; j < cnt; ++j)
						{
							// When several normal armour pieces carry the same option skill, only
							// the highest level is kept, as in the overload above.
							int prevLevel;
							if (!itemEquippedOptionSkillDic.TryGetValue(equippedItemList[i].OptionSkillDataList[j].PParamID, out prevLevel) || prevLevel < equippedItemList[i].OptionSkillDataList[j].Level)
								itemEquippedOptionSkillDic[equippedItemList[i].OptionSkillDataList[j].PParamID] = (int)equippedItemList[i].OptionSkillDataList[j].Level;
						}
					}
				}
			}

			float itemSkill_sum = 0;
			// Option skill power is computed only for a non-empty list, so without one the normal
			// armour level map built above has no effect.
			if (optionSkillDatas != null && optionSkillDatas.Count > 0)
				itemSkill_sum = ItemHelper.GetBattlePowerByItemOptionSkill(heroID, heroLevel, optionSkillDatas, itemEquippedOptionSkillDic);

			long preBattlePower = stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower);
			int BattlePower = UnityEngine.Mathf.RoundToInt(stat_sum + dragonBloodStoneArmLevel + itemSkill_sum);
			stat.setStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower, UnityEngine.Mathf.RoundToInt(stat_sum + dragonBloodStoneArmLevel + itemSkill_sum));

			if (preBattlePower != BattlePower)
			{
				stat.DirtyBattlePower = true;
			}
		}
	}
}
