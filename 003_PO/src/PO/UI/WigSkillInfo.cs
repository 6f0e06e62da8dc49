/*
 * Shows details for the selected active skill in a two-tab panel: an enchant tab with level-up
 * cost, owned currency and current versus next damage, and a slot-editor tab that hosts
 * WigSkillSlotEditor. Tab clicks set _currentTab and call Refresh, which toggles the panels and
 * rebuilds the view through SetSkillInfo from ActiveSkill.SkillInfoID. SetSkillInfo reads the
 * skill tables, the learn data, the hero's skill container and the account's currency and items,
 * then writes labels through small setter helpers. It also asks the slot editor which first-type
 * skills are equipped, so the equip mark reflects whatever the editor's slots currently hold.
 */
using PO;
using PO.Logic;
using PO.Skill;
using static PParam3.PParamData_One;
using System;
using UnityEngine;

namespace PO.UI
{
	public class WigSkillInfo : Widget
	{
		/// <summary>
		/// Which panel is active; _changeTab maps each value to one of the two panel objects.
		/// </summary>
		public enum Tab
		{
			Enchant,
			SlotEditor,
		}
		#region :: Serialized Variables ::
		[SerializeField]
		GameObject _tabEnchant;
		[SerializeField]
		GameObject _tabSlotEditor;
		
		[SerializeField]
		BadgeItem _badgeEnchant;
	
		// 스킬 정보
		[SerializeField]
		UILabel _skillInfo_name;
		[SerializeField]
		UILabel _skillInfo_desc;
		[SerializeField]
		UITexture _skillInfo_icon;
		[SerializeField]
		GameObject _skillInfo_equip;	
		[SerializeField]
		UIScrollView _scroll_desc;
	
		[SerializeField]
		WigSkillSlotEditor _skillSlotEditor;
		
		[SerializeField]
		GameObject _skillEnchant;
		
		// 강화 비용
		[SerializeField]
		UILabel _cost_goldText;
		[SerializeField]
		UILabel _cost_itemText;
		[SerializeField]
		UITexture _cost_goldIcon;
		[SerializeField]
		UILabel _cost_goldLabel;
		[SerializeField]
		UITexture _cost_itemIcon;
		[SerializeField]
		UILabel _cost_itemLabel;
		[SerializeField]
		GameObject _cost_complete_text;
		/// <summary>
		/// Label tints: a cost the player can't cover is drawn in fail_color, and every enchant
		/// refresh resets the labels to success_color first.
		/// </summary>
		UnityEngine.Color fail_color = UnityEngine.Color.red;
		UnityEngine.Color success_color = UnityEngine.Color.white;
		
		[SerializeField]
		UILabel _statValue_current;
		[SerializeField]
		UILabel _statValue_next;
		[SerializeField]
		GameObject _obj_next_stat;
		
		// 보유 비용
		[SerializeField]
		UILabel _have_cost_text;
		[SerializeField]
		UITexture _have_cost_icon;
		[SerializeField]
		UILabel _have_cost_value;
		
		[SerializeField]
		GameObject _skillEnchantButton;
		#endregion

		/// <summary>
		/// Starts on the enchant tab, so SetSkillInfo computes costs until a slot-editor tab click
		/// changes it.
		/// </summary>
		Tab _currentTab = Tab.Enchant;

		public WigSkillInfo() : base(UpdateType.None)
		{
		}

		/// <summary>
		/// Wires the two tab buttons and the level-up button; SetSkillInfo binds the level-up
		/// button again on each enchant refresh.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();

			ButtonHandler.Click(_tabEnchant, v => _selectTab(Tab.Enchant)).UseTab(null,
				"SpriteDecoActive",
				"LabelButton");

			ButtonHandler.Click(_tabSlotEditor, v => _selectTab(Tab.SlotEditor)).UseTab(null,
				"SpriteDecoActive",
				"LabelButton");

			ButtonHandler.Click(_skillEnchantButton, _skillLevelup);
		}

		void _selectTab(Tab tab)
		{
			_currentTab = tab;

			// The slot editor's levels and icons are refreshed from the hero skill container
			// before the shared Refresh, so the equip check in SetSkillInfo reads up-to-date
			// slots.
			if (tab == Tab.SlotEditor)
			{
				Skill.PropertyContainer skillcontainer = SingletonMB<World>.Instance.getSkillPropertyContainer(_ID_Hero.H_Empty);
				_skillSlotEditor.Refresh(skillcontainer);
			}

			Refresh();
		}

		public void Refresh()
		{
			_changeTab();
			SetSkillInfo(ActiveSkill.SkillInfoID);
		}

		void _changeTab()
		{
			switch (_currentTab)
			{
				case Tab.Enchant:
					_skillEnchant.SetActive(true);
					_skillSlotEditor.gameObject.SetActive(false);
					break;
				case Tab.SlotEditor:
					_skillEnchant.SetActive(false);
					_skillSlotEditor.gameObject.SetActive(true);
					break;
			}
		}

		/// <summary>
		/// Disables the button before sending the level-up request so a second click can't send it
		/// again; its state is next set when SetSkillInfo calls _enableSkillLvupBtn.
		/// </summary>
		void _skillLevelup(ButtonHandler touchedBtn)
		{
			ButtonHandler btn = _skillEnchantButton.GetComponent<ButtonHandler>();
			
			if (btn != null)
				btn.IsEnabled = false;
			
			ActiveSkill.ReqSkillLevelUp();
		}

		/// <summary>
		/// Sets the enabled state and switches the button sprite and label colour together between
		/// the two named button sprites.
		/// </summary>
		void _enableSkillLvupBtn(bool active)
		{
			_skillEnchantButton.GetComponent<ButtonHandler>().IsEnabledWithColor = active;
			Utility.SetColorAtButtonSpriteAndLabel(_skillEnchantButton, active, true, "button_1_3", "button_1_2");
		}

		public void SetSkillInfo(_ID_Skill skillId)
		{
			// An ID of 0 means nothing is selected yet: the first skill of the skill list widget
			// is used and stored back in ActiveSkill.SkillInfoID so later refreshes reuse it.
			if (skillId == 0)
			{
				skillId = Singleton<Manager>.Instance.UIBase.GetWidget<WigActiveSkillList>().GetFirstSkillId();
				ActiveSkill.SkillInfoID = skillId;
			}

			var skillData = PParam.Instance.GetData_Skill((int)skillId);
			var learnData = SkillLearnData.CurrentData.getData(skillId);

			var container = SingletonMB<World>.Instance.getSkillPropertyContainer(_ID_Hero.H_Empty);
			var skill = container.getProperty(skillId);
			var t_ID = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, skillData.ID);

			// A skill missing from the container is shown as level 1 with no bonus, and
			// bCanLevelup starts false for it below.
			int skillLevel = 1;
			int bonusLevel = 0;
			if ( skill != null )
			{
				skillLevel = skill.getLevel();
				bonusLevel = skill.getBonusLevel();
			}

			// While the hero is below the skill's learn level, the bonus comes from ItemHelper's
			// client-side value instead of the container's.
			if (learnData.LearnLevel > Singleton<Account>.Instance.CurrentHeroData.Level)
			{
				bonusLevel = ItemHelper.GetBonusSkillLevelByClient(skillId);
			}

			string t_level = skillLevel.ToString();
			
			// The bonus is appended in green NGUI colour markup; level 3 with bonus 2 reads
			// "3[00FF00]+2[-]".
			if (bonusLevel > 0)
			{
				t_level += string.Format ("[00FF00]+{0}[-]", bonusLevel);
			}
			
			var t_Name = StringTable.GetString(_ID_TextTable.T_WINDOW_SKILL_INFO_NAME, t_ID, t_level, learnData.MaxLevelup);
			
			var t_DescData = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Desc, skillData.ID);
			var t_Desc = string.Format("{0}", t_DescData);
			
			// Equipped means the skill ID appears among the slot editor's first-type slots, where
			// locked slots report 0.
			bool isEquip = _skillSlotEditor.GetFirstSlotEditorSkillID ().Contains (skillId);
			
			_setSkillInfo(t_Name, t_Desc, skillData.Icon, isEquip);

			if (_currentTab == Tab.Enchant)
			{
				bool bCanLevelup = (skill != null);
				bool bFirstLearn = false;

				var allSkillCost = PParam.Instance.GetAllData_SkillCost ();
				// Cost row for going up from the current level: the row whose GroupType matches
				// the skill's LevelupCostID and whose EnchantStep equals skillLevel.
				var skillCost = PParam.FindData<int, Data_SkillCost>(allSkillCost,
				                                                               v => v.GroupType == learnData.LevelupCostID && v.EnchantStep == skillLevel);
				
				// Reset tints so a failure colour from an earlier refresh does not stay once the
				// player can afford the cost.
				_cost_goldText.color = success_color;
				_cost_itemText.color = success_color;
				_cost_goldLabel.color = success_color;
				_cost_itemLabel.color = success_color;
				
				// A positive ItemID means the level-up consumes an item (shown with the scroll
				// text); otherwise it consumes first or second skill points, chosen by the skill's
				// learn type.
				if (skillCost.ItemID > 0)
				{
					var cost_item = PParam.Instance.GetData_Item (skillCost.ItemID);
					int item_have_cost = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(skillCost.ItemID);

					_setEnchantCost(skillCost.Gold, cost_item.IconName, skillCost.ItemCount);
					
					var skill_scroll_text = StringTable.GetString(_ID_TextTable.T_WINDOW_SKILL_INFO_HAVE_SKILLSCROLL);
					_setHaveCost(skill_scroll_text, cost_item.IconName, item_have_cost);
					
					// Too few items: the level-up button is bound to a Yes/No message box whose
					// first button opens the shortcut for the item, and bFirstLearn keeps the
					// normal binding below from being set.
					if (item_have_cost < skillCost.ItemCount)
					{
						bFirstLearn = true;
						ButtonHandler.Click(_skillEnchantButton, buttonHandler =>
						{
							SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835),
							                                             StringTable.GetString(324869),
							                                             eMessageBox.YesNo,
							                                             "SndUI_Popup_01",
							                                             6,
							                                             true,
							                                             980)
								.setButtonInfo(MessageBox.ButtonType._1,() => Logic.Shortcut.Execute(Logic.Shortcut.TargetType.Item, skillCost.ItemID));

						}, string.Empty, true);
						
						
						_cost_itemText.color = fail_color;
						_cost_itemLabel.color = fail_color;
					}
				}
				else
				{
					var type = (learnData.LearnType == SkillLearnType.SLT_First ? CurrencyType.FirstSkillPoint : CurrencyType.SecondSkillPoint);
					var cost_type = CurrencyContainer.GetCostTypeInfo (type);
					int have_cost = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(type);
					
					_setEnchantCost(skillCost.Gold, skillCost.SkillPoint, type);
					
					var skill_point_text = StringTable.GetString(_ID_TextTable.T_WINDOW_SKILL_INFO_HAVE_SKILLPOINT);
					_setHaveCost(skill_point_text, cost_type.Icon, have_cost);
					
					if (have_cost < skillCost.SkillPoint)
					{
						bCanLevelup = false;
						_cost_itemText.color = fail_color;
						_cost_itemLabel.color = fail_color;
					}	
				}
				
				// Gold is checked in both branches; a cost of 5,000 with 4,200 held blocks the
				// level-up and tints the gold labels.
				if (Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) < skillCost.Gold)
				{
					bCanLevelup = false;
					_cost_goldText.color = fail_color;
					_cost_goldLabel.color = fail_color;
				}

				// Level-up is also blocked at the max level, and below while the main hero is
				// under the learn level.
				if (skillLevel >= learnData.MaxLevelup)
				{
					bCanLevelup = false;
				}

				var heroRef = SingletonMB<World>.Instance.getMainHero();
				if (learnData.LearnLevel > heroRef.get().getLevel())
				{
					bCanLevelup = false;
				}
				
				// At max level the cost rows and next-stat row are hidden and the completion text
				// shown instead.
				_showNextInfo(skillLevel < learnData.MaxLevelup);
				_enableSkillLvupBtn(bCanLevelup);

				// 강화불가시 노터치할수 없도록함
				if (bFirstLearn == false)
				{
					ButtonHandler.Click(_skillEnchantButton, _skillLevelup, string.Empty, true);
				}

				// Damage grows linearly with effective level; base 100, add 20, level 3, bonus 1
				// gives current 100+(3+1-1)*20=160 and next 100+4*20=180.
				int curDamage = skillData.DamageTooltipBase + (skillLevel + bonusLevel - 1) * skillData.DamageTooltipAdd;
				int nextDamage = skillData.DamageTooltipBase + (skillLevel + bonusLevel) * skillData.DamageTooltipAdd;
				
				// The table text is used as a composite format string with the damage as its only
				// argument.
				var t_curStat = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.DamageTooltipFormat, skillData.ID);
				t_curStat = string.Format(t_curStat, curDamage);
				
				var t_nextStat = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.DamageTooltipFormat, skillData.ID);
				t_nextStat = string.Format(t_nextStat, nextDamage);
				
				_setEnchantStat(t_curStat, t_nextStat);
			}	
		}

		void _setSkillInfo(string name, string desc, string icon, bool isEquip)
		{
			// Scrolls the description back to the start so a newly chosen skill isn't shown
			// mid-scroll.
			_scroll_desc.SetDragAmount (0, 0, false);
			_skillInfo_name.text = name;
			_skillInfo_desc.text = desc;
			_skillInfo_icon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(icon);
			_skillInfo_equip.SetActive (isEquip);
		}

		/// <summary>
		/// Cost display for skill-point upgrades; amounts use the "#,##0" pattern, so 12345 appears
		/// as 12,345 with the locale's group separator.
		/// </summary>
		void _setEnchantCost(int gold_value, int point_value, CurrencyType type)
		{
			var cultureInfo = Utility.GetCultureInfo ();
				
			var goldInfo = CurrencyContainer.GetCostTypeInfo (CurrencyType.Gold);
			var goldIcon = SingletonMB<ResourceManager>.Instance.GetIcon(goldInfo.Icon);
			_cost_goldIcon.mainTexture = goldIcon;
			_cost_goldLabel.text = gold_value.ToString ("#,##0", cultureInfo);

			var itemInfo = CurrencyContainer.GetCostTypeInfo (type);
			var itemIcon = ItemHelper.GetCurrencyOrItemIcon(itemInfo.ID);
			_cost_itemIcon.mainTexture = itemIcon;
			_cost_itemLabel.text = point_value.ToString ("#,##0", cultureInfo);
			_cost_itemText.text = StringTable.GetString(_ID_TextTable.T_WINDOW_SKILL_INFO_COST_ITEM);
		}

		/// <summary>
		/// Same layout for item upgrades, but the icon comes straight from the item's icon name and
		/// the caption uses the second cost text.
		/// </summary>
		void _setEnchantCost(int gold_value, string item_icon, int item_value)
		{
			var cultureInfo = Utility.GetCultureInfo ();
			
			var goldInfo = CurrencyContainer.GetCostTypeInfo (CurrencyType.Gold);
			var goldIcon = SingletonMB<ResourceManager>.Instance.GetIcon(goldInfo.Icon);
			_cost_goldIcon.mainTexture = goldIcon;
			_cost_goldLabel.text = gold_value.ToString ("#,##0", cultureInfo);
			
			var itemIcon = SingletonMB<ResourceManager>.Instance.GetIcon(item_icon);
			_cost_itemIcon.mainTexture = itemIcon;
			_cost_itemLabel.text = item_value.ToString ("#,##0", cultureInfo);
			_cost_itemText.text = StringTable.GetString(_ID_TextTable.T_WINDOW_SKILL_INFO_COST_ITEM_02);
		}

		void _setHaveCost(string cost_name, string icon_name, int value)
		{
			_have_cost_text.text = cost_name;
			
			var icon = SingletonMB<ResourceManager>.Instance.GetIcon(icon_name);
			_have_cost_icon.mainTexture = icon;

			SetPoint (value);
		}

		void _setEnchantStat(string stat_current, string stat_next)
		{
			_statValue_current.text = stat_current;
			_statValue_next.text = stat_next;
		}

		/// <summary>
		/// Writes the owned amount as a plain number without group separators, unlike the cost
		/// labels.
		/// </summary>
		public void SetPoint(int point)
		{
			_have_cost_value.text = point.ToString ();
		}

		void _showNextInfo(bool show)
		{
			_cost_complete_text.SetActive (!show);
			_cost_goldText.gameObject.SetActive (show);
			_cost_itemText.gameObject.SetActive (show);
			_obj_next_stat.SetActive (show);
		}
		
		/// <summary>
		/// Does nothing when no enchant badge is assigned.
		/// </summary>
		public void SetBadge(bool active)
		{
			if (_badgeEnchant != null)
				_badgeEnchant.SetBadge(active ? BadgeState.New : BadgeState.Hide);
		}
	}
}
