/*
 * Shows the result of a unique-item craft, option change or succession in a popup and hides it
 * again on confirm. ShowReulst fills a lazily created item slot, picks a title from the two flags,
 * and colours the item name by grade. Items of grade 7 and above get one free-text description
 * built per middle category (weapon, armor, accessory). Lower grades get separate stat-option and
 * skill-option labels. Skill names in both paths can be swapped for a second-class replacement
 * through _TryProcess2ndReplaceSkill. Clear, bound to the confirm button, empties the slot, lifts
 * the item-work window's shield, runs any pending close callback and deactivates the popup.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Shared;

namespace PO.UI
{
	public class WigUniqueCraftResult : Widget, IEscapeKeyListener
	{
		[SerializeField]
		private GameObject _itemSlotRoot;
		[SerializeField]
		private UILabel _itemName;
		[SerializeField]
		private UILabel _title;
		[SerializeField]
		private UILabel _option1;
		[SerializeField]
		private UILabel _option2;
		[SerializeField]
		private UIGrid _optionGrid;
		[SerializeField]
		private UILabel _immortalDBDesc;
		[SerializeField]
		private GameObject _configBtn;

		/// <summary>
		/// Created on the first ShowReulst under _itemSlotRoot and reused by every later call;
		/// Clear only empties it and never destroys it.
		/// </summary>
		private ItemSlot _itemSlot = null;
		/// <summary>
		/// Set only by the accessory overlap check in ShowReulst; Clear invokes it once after the
		/// popup is dismissed and then resets it.
		/// </summary>
		private Action _closeCallback = null;

		public WigUniqueCraftResult() : base(UpdateType.None)
		{ }

		protected override void Awake()
		{
			base.Awake();		

			// The confirm button is the only shown path that closes the popup, since
			// OnTouchEscapeKey has an empty body.
			ButtonHandler.Click(_configBtn, (ButtonHandler bh) => { Clear(); });
		}

		/// <summary>
		/// isSuccession takes priority over isCraft for the title; with both false the
		/// option-change result title is used.
		/// </summary>
		public void ShowReulst(Item item, bool isCraft, bool isSuccession = false)
		{
			gameObject.SetActive(true);

			if (_itemSlot == null)
			{
				_itemSlot = ItemHelper.CreateItemSlot(_itemSlotRoot.transform, 1f);				
			}

			_itemSlot.SetInfo(item.Idx, item.SubGrade, item.Data, 0, item.EnchantLV, (int)item.ExtraLevel, ItemHelper.IsEnchantMax(item), false);
            _itemSlot.SetNowEquip(item.IsEquipped());
            _itemSlot.SetSockets(item);

			// title
			if (isSuccession)
			{
				_title.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_IMMORTAL_UNIQUE_INHERIT_05);
			}
			else if (isCraft)
			{
				_title.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_UNIQUE_MAKE_BUTTON);
			}
			else
			{
				_title.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_UNIQUE_OPTION_CHANGE_RESULT);
			}
			
			string itemName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, item.PParamID);
			_itemName.text = itemName;
			// Grades start at 1 while the colour table starts at 0, so a grade 7 item reads
			// TxtGradeColors[6].
			_itemName.color = Utility.hexToColor(Config.TxtGradeColors[item.Data.Grade - 1]);

			// From grade 7 the two option labels are hidden and all text goes into
			// _immortalDBDesc; this branch returns at its end, so the grid Reposition after it
			// runs only for lower grades.
			if (item.Data.Grade >= 7)
			{
				_option1.gameObject.SetActive(false);
				_option2.gameObject.SetActive(false);

				switch(item.MiddleCategory)
				{
				case PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon:
					{
						// Looks up the weapon option row whose skill and level both match the
						// first unique option skill. The text becomes the skill name, the level
						// inserted into a format string, and the skill description, followed by
						// one line per option skill.
						var skillData = item.UniqueOptionSkillList[0];
						var kvp = PParam.Instance.GetAllData_ImmortalDragonBloodWeaOption().Find(x => x.Value.Skill == skillData.PParamID && x.Value.Lv == skillData.Level);
						string format = StringTable.GetString(757292);
						string carryFormat = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, kvp.Value.Skill);
						string carrySlotFormat = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Desc, kvp.Value.Skill);
						_immortalDBDesc.text = carryFormat + " " + string.Format(format, kvp.Value.Lv) + "\n" + carrySlotFormat + "\n";

						List<OptionSkillData> optionSkillList = item.DBData.OptionSkillDataList;
						for (int i = 0; i < optionSkillList.Count; ++i)
						{
							_immortalDBDesc.text += "\n" + PO.Logic.Items.GetSkillItemDesc(optionSkillList[i], item.Data.Grade);
						}

						_immortalDBDesc.gameObject.SetActive(true);
					} break;
				case PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor:
					{
						var dragonBloodArmorOptions = PParam.Instance.GetAllData_ImmortalDragonBloodArmOption();
						// Finds the first armor option row whose MainOption1 equals the first
						// unique option's id; idx stays 0 when no row matches.
						int idx = 0;
						foreach (var option in dragonBloodArmorOptions)
						{
							if (option.Value.MainOption1 == item.UniqueOptionList[0].PParamID)
							{
								idx = option.Key;
								break;
							}
						}

						string name = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, idx);
						_immortalDBDesc.text = name;

						string statName01 = string.Empty;
						string statName02 = string.Empty;
						string statName03 = string.Empty;
						string statValue01 = string.Empty;
						string statValue02 = string.Empty;
						string statValue03 = string.Empty;

						// Reads exactly the first three unique stat entries, so the list must hold
						// at least three.
						var infos = item.GetUniqueStatInfoList();
						var info01 = infos[0];
						Utility.GetStatNameAndValueToString(info01._type, info01._value, out statName01, out statValue01);
						var info02 = infos[1];
						Utility.GetStatNameAndValueToString(info02._type, info02._value, out statName02, out statValue02);
						var info03 = infos[2];
						Utility.GetStatNameAndValueToString(info03._type, info03._value, out statName03, out statValue03);

						string format = string.Format(StringTable.GetString(871521), statName01, statValue01, statName02, statValue02, statValue03);
						_immortalDBDesc.text += "\n\n" + format;						
						
						_immortalDBDesc.gameObject.SetActive(true);
					} break;
				case PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory:
					{
						// Tries the name at index 0 and falls back to index 1 when it is null or
						// empty. The chosen index also selects the option skill entry below, e.g.
						// an empty first name makes skilldataList[1] the skill shown.
						int dragonBloodIdx = 0;
						string enchantDBName = item.GetImmortalDBName(dragonBloodIdx);
						if(string.IsNullOrEmpty(enchantDBName))
						{
							dragonBloodIdx += 1;
							enchantDBName = item.GetImmortalDBName(dragonBloodIdx);
						}						
						
						_immortalDBDesc.text = enchantDBName + "\n\n";

						#region 2차 전직 딜레이 전용 대체스킬 데이터 체크 및 셋팅
						List<PParam3.PParamData_One.Data_RelaceSkill> replace_2nd_skill_list = null;
						var second_class_id = Account.Instance.CurrentHeroData.SecondClassID;
						// The replacement list is built only when the hero has a second class (id
						// > 0) and stays null otherwise. Every _TryProcess2ndReplaceSkill call is
						// guarded by the same check, so a null list is never searched.
						if (second_class_id > 0)
						{
							replace_2nd_skill_list = new List<PParam3.PParamData_One.Data_RelaceSkill>();

							var skill_replace_table = PParam.Instance.GetAllData_RelaceSkill();
							foreach(var kvp in skill_replace_table)
							{
								if(kvp.Value.SecondClass == second_class_id)
								{
									replace_2nd_skill_list.Add(kvp.Value);
								}
							}
						}
						#endregion

						string subOptionName = string.Empty;
						string subOptionDesc = string.Empty;
						string subOptionDescValue = string.Empty;

						string immortalStr = StringTable.GetString(871522);

						string skillName1 = string.Empty;
						string replace2ndSkill = string.Empty;

						var skilldataList = item.DBData.OptionSkillDataList;
						var data_skill = PParam.Instance.GetData_Skill(skilldataList[dragonBloodIdx].PParamID);
						if (data_skill != null)
						{
							skillName1 = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, skilldataList[dragonBloodIdx].PParamID);

							// The plain skill name is kept unless a replacement row exists for
							// this skill id, in which case the replacement's name is shown.
							if(second_class_id > 0 && _TryProcess2ndReplaceSkill(ref replace_2nd_skill_list, data_skill.ID, out replace2ndSkill) == true)
							{
								skillName1 = replace2ndSkill;
							}
						}
						
						Logic.Items.GetImmortalDBAccDesc(skilldataList[dragonBloodIdx], item.Data.Grade, out subOptionName, out subOptionDesc, out subOptionDescValue);
						_immortalDBDesc.text += string.Format(immortalStr, skillName1, subOptionName, subOptionDesc, subOptionDescValue) + "\n";

						_immortalDBDesc.gameObject.SetActive(true);

						var equipItemList = Account.Instance.ItemContainer.GetEquipItemList();
						var findItem = equipItemList.Find(x => x.PParamID == item.PParamID);
						// The overlap check runs only when an item with the same PParamID as the
						// shown one is equipped.
						if(findItem != null)
						{
							List<Item> sameSkillList = new List<Item>();
							for (int i = 0, size = equipItemList.Count; i < size; ++i)
							{
								// Other equipped items qualify only if they are grade 7 or higher,
								// have SubGrade 4 or 6, and are accessories. Each qualifying item
								// is added to sameSkillList.
								if(equipItemList[i].PParamID != item.PParamID && equipItemList[i].Data.Grade > 6)
								{									
									if (equipItemList[i].DBData.SubGrade == 4 || equipItemList[i].DBData.SubGrade == 6)
									{
										if (equipItemList[i].MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory)
										{
											// If a previously collected item already has the same
											// first unique skill as the shown item, a notice
											// message box is queued for Clear and the method
											// returns at once.
											var same = sameSkillList.Find(x => x.UniqueOptionSkillList[0].PParamID == item.UniqueOptionSkillList[0].PParamID);
											if (same != null)
											{
												_closeCallback = () => { string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE); string msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_IMMORTAL_ACC_UNIQUE_OVERLAP_CAUTION); SingletonMB<MessageBoxManager>.Instance.Show(title, msg, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980); };
												return;
											}

											sameSkillList.Add(equipItemList[i]);
										}
									}
								}
							}
						}
					} break;
				}

				return;
			}
			else
			{
				// Below grade 7, stat options accumulate into the first label and plain skills
				// into the second, each starting from its header string.
				string uniqueStr = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_UNIQUE_OPTION);
				string uniqueSKillStr = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_UNIQUE_SKILL);

				bool isOption = false;
				bool isSkill = false;

				List<ItemStatInfo> statInfoList = item.GetUniqueStatInfoList();
				string strStat = string.Empty;
				string strStatValue = string.Empty; 
				for (int i = 0; i < statInfoList.Count; ++i)
				{
					var statInfo = statInfoList[i];
					// STAT_None entries add no line; isOption records whether any stat line was
					// appended.
					if (statInfo._type == PParam3.PParamData_One._ID_StatInfo.STAT_None)
						continue;
					
					Utility.GetStatNameAndValueToString(statInfo._type, statInfo._value, out strStat, out strStatValue);
					uniqueStr += string.Format("\n[FFD908]{0} +{1}[-]", strStat, strStatValue);

					isOption = true;
				}

				#region 2차 전직 딜레이 전용 대체스킬 데이터 체크 및 셋팅
				List<PParam3.PParamData_One.Data_RelaceSkill> replace_2nd_skill_list = null;
				var second_class_id = Account.Instance.CurrentHeroData.SecondClassID;
				if (second_class_id > 0)
				{
					replace_2nd_skill_list = new List<PParam3.PParamData_One.Data_RelaceSkill>();

					var skill_replace_table = PParam.Instance.GetAllData_RelaceSkill();
					foreach (var kvp in skill_replace_table)
					{
						if (kvp.Value.SecondClass == second_class_id)
						{
							replace_2nd_skill_list.Add(kvp.Value);
						}
					}
				}
				#endregion

				// skill or lvup skill
				string skillName = string.Empty;
				string replace2ndSkill = string.Empty;
				List<OptionSkillData> optionSkillDatas = item.DBData.OptionSkillDataList;				
				// Each option skill is classified in order: a passive entry, or a skill found in
				// the learn data, gives a level-up line in the first label; otherwise a plain
				// skill gives name and description in the second label. Entries that match none of
				// the three are skipped.
				for (int i = 0; i < optionSkillDatas.Count; ++i)
				{
					var passive = PParam.Instance.GetData_Passive(optionSkillDatas[i].PParamID);
					if (passive != null)
					{
						skillName = StringTable.GetString(passive.PassiveSlotName);

						if (second_class_id > 0 && _TryProcess2ndReplaceSkill(ref replace_2nd_skill_list, optionSkillDatas[i].PParamID, out replace2ndSkill) == true)
						{
							skillName = replace2ndSkill;
						}

						uniqueStr += StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_UNIQUE_SKILL_LVUP_OPTION, skillName, optionSkillDatas[i].Level);
						isOption = true;
					}
					else
					{
						var learnSkill = PParam.FindData<int, PParam3.PParamData_One.Data_SkillLearnData>(PParam.Instance.GetAllData_SkillLearnData(), x => x.SkillID == optionSkillDatas[i].PParamID);
						if (learnSkill != null)
						{
							skillName = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, learnSkill.SkillID);

							if (second_class_id > 0 && _TryProcess2ndReplaceSkill(ref replace_2nd_skill_list, learnSkill.SkillID, out replace2ndSkill) == true)
							{
								skillName = replace2ndSkill;
							}

							uniqueStr += StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_UNIQUE_SKILL_LVUP_OPTION, skillName, optionSkillDatas[i].Level);
							isOption = true;
						}                        
                        else
						{
							var data_skill = PParam.Instance.GetData_Skill(optionSkillDatas[i].PParamID);
							if(data_skill != null)
							{
								skillName = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, optionSkillDatas[i].PParamID);
                                
								if (second_class_id > 0 && _TryProcess2ndReplaceSkill(ref replace_2nd_skill_list, data_skill.ID, out replace2ndSkill) == true)
								{
									skillName = replace2ndSkill;
								}

								uniqueSKillStr += string.Format("\n[FFD908]{0}\n{1}[-]", skillName, PO.Logic.Items.GetSkillItemDesc(optionSkillDatas[i], item.Data.Grade));
								isSkill = true;
							}
						}
					}
				}

				// Each label is shown only when at least one line was added to it, so an item with
				// no options shows neither.
				_immortalDBDesc.gameObject.SetActive(false);
				_option1.text = uniqueStr;
				_option1.gameObject.SetActive(isOption);

				_option2.text = uniqueSKillStr;
				_option2.gameObject.SetActive(isSkill);
			}

			// Re-lays out the grid after the option labels were toggled, so hidden labels leave no
			// gap.
			_optionGrid.Reposition();
		}

		public void Clear()
		{
			// Clear empties the slot, removes the item-work window's shield if that window exists,
			// runs the pending callback once, and finally hides the popup.
			_itemSlot.EmptySlot();

			WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
			if (mainUI != null)
			{
				WinItemWork win = (WinItemWork)mainUI.GetWindow(WinID.ItemWork);
				if (win != null)
				{
					win.SetShield(false);
				}
			}

			if(_closeCallback != null)
			{
				_closeCallback();
				// Nulling the callback after running it keeps the warning from appearing again on
				// a later close.
				_closeCallback = null;
			}

			gameObject.SetActive(false);
		}

		public void OnTouchEscapeKey()
		{
		}

		private void _setOption()
		{

		}

		private void _setSkillOption()
		{

		}

		/// <summary>
		/// Returns true and the skill-table name of RelaceID for the first row whose SrcID equals
		/// skill_id; otherwise returns false with an empty name. The list is searched but never
		/// reassigned, and it must not be null.
		/// </summary>
		private bool _TryProcess2ndReplaceSkill(ref List<PParam3.PParamData_One.Data_RelaceSkill> replace_skill_list, int skill_id, out string replace_2nd_skill_name)
		{
			bool result = false;
			replace_2nd_skill_name = string.Empty;

			var replace_skill = replace_skill_list.Find(v => v.SrcID == skill_id);
			if (replace_skill != null)
			{
				result = true;

				replace_2nd_skill_name = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, replace_skill.RelaceID);
			}

			return result;
		}
	}
}
