/*
 * Runs a two-step popup in which the player picks whose option skill survives succession, the
 * source item's or the target's. SetSkillSelectInfo stores both items and fills the choice texts.
 * The second choice appears only when the target's SubGrade is 4 or 6; otherwise a not-inherit
 * label takes its place. Select OK switches to the confirm group, which shows the chosen skill and
 * realigns its icon, and confirm OK passes the choice to the confirm callback once.
 * SetSkillSelectInfo must run before select OK, because the confirm step reads the items it
 * stored.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PParam3;
using Shared;


namespace PO.UI
{
    public class WigSuccessionSkillSelect : Widget, IEscapeKeyListener
    {
        [SerializeField]
        GameObject _skillSelectGroup = null;
        [SerializeField]
        GameObject _confirmGroup = null;
        [SerializeField]
        GameObject _skillObject2 = null;
        [SerializeField]
        UILabel _notInheritLabel = null;
        [SerializeField]
        UILabel _selectSkillName1 = null;
        [SerializeField]
        UILabel _selectSkillDesc1 = null;
        [SerializeField]
        UILabel _selectSkillName2 = null;
        [SerializeField]
        UILabel _selectSkillDesc2 = null;

        [SerializeField]
        GameObject _notice = null;
        [SerializeField]
        GameObject _confirmSkillGroup = null;
        [SerializeField]
        GameObject _confirmInheritNotice = null;
        [SerializeField]
        GameObject _confirmNotInheritNotice = null;
        [SerializeField]
        GameObject _confirmSkillIcon = null;
        [SerializeField]
        UILabel _confirmSkillName = null;
        [SerializeField]
        UILabel _confirmSkillDesc = null;

        [SerializeField]
        GameObject _buttonSkill1 = null;
        [SerializeField]
        GameObject _buttonSkill2 = null;
        [SerializeField]
        GameObject _buttonSelectOK = null;
        [SerializeField]
        GameObject _buttonSelectCancel = null;
        [SerializeField]
        GameObject _buttonConfirmOK = null;
        [SerializeField]
        GameObject _buttonConfirmCancel = null;

        /// <summary>
        /// True picks the source item's skill and false picks the target's. Open resets it to true
        /// to match the first button, which it toggles on.
        /// </summary>
        bool _keepBlood = false;
        Item _targetItem = null;
        Item _srcItem = null;
        /// <summary>
        /// Receives _keepBlood when the confirmation is accepted. It is cleared after firing, so it
        /// runs at most once per set.
        /// </summary>
        Action<bool> _confirmCallback = null;

        EscapeListenerInfo _escapeInfo = null;

        const int ICON_DEFAULT_X_POS = 99;
        const int TITLE_DEFAULT_X_POS = 119;

        public WigSuccessionSkillSelect() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

            // Each skill button only records the choice in _keepBlood; nothing is sent until the
            // confirm step.
            ButtonHandler.Click(_buttonSkill1, _SelectSkill1).UseTab(null, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(_buttonSkill2, _SelectSkill2).UseTab(null, "SpriteDecoActive", "LabelButton");

            ButtonHandler.Click(_buttonSelectOK, _OnSelectOK);
            // Both cancel buttons close without calling the confirm callback.
            ButtonHandler.Click(_buttonSelectCancel, _OnClose);
            ButtonHandler.Click(_buttonConfirmOK, _OnConfirm);
            ButtonHandler.Click(_buttonConfirmCancel, _OnClose);
        }

        public void SetSkillSelectInfo(Item targetItem, Item srcItem)
        {
            _targetItem = targetItem;
            _srcItem = srcItem;

            string skillName = string.Empty;
            string skillInfo = string.Empty;
            // The first choice always describes the source item's skill.
            _GetDBInfo(srcItem, out skillName, out skillInfo);

            _selectSkillName1.text = skillName;
            _selectSkillDesc1.text = skillInfo;

            // A target whose SubGrade is neither 4 nor 6 gets no second choice, and the
            // not-inherit label is shown instead.
            if (_targetItem.SubGrade != 4 && _targetItem.SubGrade != 6)
            {
                _skillObject2.SetActive(false);
                _notInheritLabel.gameObject.SetActive(true);
            }
            else
            {
                _skillObject2.SetActive(true);
                _notInheritLabel.gameObject.SetActive(false);

                _GetDBInfo(targetItem, out skillName, out skillInfo);
                _selectSkillName2.text = skillName;
                _selectSkillDesc2.text = skillInfo;
            }
        }

        public void SetConfirmCallback(Action<bool> callback)
        {
            _confirmCallback = callback;
        }

        public void OnTouchEscapeKey()
        {
            Close();
        }

        public void Open()
        {
            gameObject.SetActive(true);

            // Registers for the escape key, which closes the popup the same way the cancel buttons
            // do.
            _escapeInfo = World.Instance.EscapeManager.AddListner(this);

            // Every open restarts at the selection step with the first choice selected, whatever
            // was picked last time.
            _skillSelectGroup.SetActive(true);
            _confirmGroup.SetActive(false);
            _keepBlood = true;
            _buttonSkill1.GetComponent<UIToggle>().Set(true, true);
        }

        /// <summary>
        /// Hides the popup, lifts the item work window's shield when the main UI and that window
        /// exist, and releases the escape listener. The confirm callback is not run.
        /// </summary>
        public void Close()
        {
            //UI흐림, 클릭방지
            gameObject.SetActive(false);
            WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
            if (mainUI != null)
            {
                WinItemWork win = (WinItemWork)mainUI.GetWindow(WinID.ItemWork);
                if (win != null)
                {
                    win.SetShield(false);
                }
            }

            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
            }
        }

        void _SetConfirmGroup()
        {
            _skillSelectGroup.SetActive(false);
            _confirmGroup.SetActive(true);

            // Resets the confirm objects to the inherit layout first, because they keep their
            // state from the previous confirmation; only the case below changes them.
            _notice.SetActive(true);
            _confirmSkillGroup.SetActive(true);
            _confirmInheritNotice.SetActive(true);
            _confirmNotInheritNotice.SetActive(false);

            string skillName = string.Empty;
            string skillInfo = string.Empty;
            if (_keepBlood)
            {
                _GetDBInfo(_srcItem, out skillName, out skillInfo);
                _confirmSkillName.text = skillName;
                _confirmSkillDesc.text = skillInfo;
            }
            else
            {
                // If the target's skill is picked but the target's SubGrade is neither 4 nor 6,
                // the not-inherit notice is shown and the skill display is hidden.
                if (_targetItem.SubGrade != 4 && _targetItem.SubGrade != 6)
                {
                    this._notice.SetActive(false);
                    this._confirmSkillGroup.SetActive(false);
                    this._confirmInheritNotice.SetActive(false);
                    this._confirmNotInheritNotice.SetActive(true);
                }
                else
                {
                    _GetDBInfo(_targetItem, out skillName, out skillInfo);
                    _confirmSkillName.text = skillName;
                    _confirmSkillDesc.text = skillInfo;
                }
            }

            // Runs after the name label's text is set, because the icon position depends on the
            // label's width.
            _SetIconPosition();
        }

        /// <summary>
        /// Writes a display name and a description for the item's option skill into the two
        /// outputs. Categories other than weapon, accessory and armor leave both empty.
        /// </summary>
        void _GetDBInfo(Item item, out string skillName, out string skillInfo)
        {
            skillName = string.Empty;
            skillInfo = string.Empty;

            if ((item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Weapon) ||
                (item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Accessory))
			{
				List<PParamData_One.Data_RelaceSkill> replace_skill_list = null;

				// The replacement list is built only when the hero's second class is above 0.
				// Otherwise it stays null, and the same checks further down skip every replacement
				// lookup.
				int second_class_id = Account.Instance.CurrentHeroData.SecondClassID;
				if (second_class_id > 0)
				{
					replace_skill_list = new List<PParamData_One.Data_RelaceSkill>();
					foreach (var row in PParam.Instance.GetAllData_RelaceSkill())
					{
						//원엔 순차적이었지만 Secondclass가 들어갈 경우가 생길지 모르므로 """모두""" 찾도록 수정하였음.
						if (row.Value.SecondClass == second_class_id)
						{
							replace_skill_list.Add(row.Value);
						}
					}
				}

				string option = string.Empty;
				string convertedSkillName = string.Empty;

				PParamData_One.Data_SkillLearnData learnData = null;
				PParamData_One.Data_Skill skill = null;

				List<Shared.OptionSkillData> optionSkillDatas = item.DBData.OptionSkillDataList;
				// Only the last entry of the option skill list is described.
				int skillIndex = optionSkillDatas.Count - 1;

				skillName = string.Empty;
				skillInfo = string.Empty;

				// Finds the learn data whose SkillID matches the ID of that entry.
				learnData = PParam.FindData<int, PParamData_One.Data_SkillLearnData>(PParam.Instance.GetAllData_SkillLearnData(),
																	 x => x.SkillID == optionSkillDatas[skillIndex].PParamID);

				// __SkillName__
				if (learnData != null)
				{
					option = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, learnData.SkillID);

					if (second_class_id > 0)
					{
						if (this._TryProcess2ndReplaceSkill(ref replace_skill_list, learnData.SkillID, out convertedSkillName))
						{
							option = convertedSkillName;
						}
					}

					// Accessories with SubGrade 4 or 6 and grade 7 or more take their name from
					// GetImmortalDBName. Their description is formatted from the option name plus
					// the description and values that GetImmortalDBAccDesc returns.
					if ((item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Accessory) &&
						((item.SubGrade == 4) ||
						(item.SubGrade == 6)) &&
						(item.Data.Grade >= 7))
					{
                        string optionValue = string.Empty;
                        string optionDesc = string.Empty;
                        string optionValue2 = string.Empty;

                        PO.Logic.Items.GetImmortalDBAccDesc(optionSkillDatas[skillIndex], item.Data.Grade, out optionDesc, out optionValue, out optionValue2);

                        string skilldesc = StringTable.GetString(871522);
                        skillName = item.GetImmortalDBName(skillIndex);
                        skillInfo = string.Format(skilldesc, option, optionDesc, optionValue, optionValue2);
					}
					else
					{
						// Other items show the skill name and the level text in one NGUI color tag
						// and +level in another, such as "{name} {level text} +3".
						skillName = string.Format("[FFD908]{0} {1}[-] [00FF01]+{2}[-]",
												  option,
												  StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LEVEL),
												  optionSkillDatas[skillIndex].Level);

						// __SkillInfo__
						skill = PParam.Instance.GetData_Skill(optionSkillDatas[skillIndex].PParamID);
						if (skill != null)
						{
							if ((int)Account.Instance.CurrentHeroID == skill.OwnerHero)
							{
								// A learn-level warning is written only when the skill belongs to
								// the current hero and the hero's level is below the required one.
								// The table text, wrapped in a color tag, is then used as a format
								// string for the learn level.
								if (Account.Instance.CurrentHeroData.Level < learnData.LearnLevel)
								{
									var learnLevelFormat = string.Format("[FE5D5D]({0})[-] ",
																		 StringTable.GetString(757292));
									skillInfo = string.Format(learnLevelFormat, learnData.LearnLevel);
								}
							}
						}
					}
				}

				// __SkillDetailInfo__
				skill = PParam.Instance.GetData_Skill(optionSkillDatas[skillIndex].PParamID);

				// When the skill row exists, this block overwrites both outputs written above, so
				// the learn-data text remains only when no skill row is found.
				if (skill != null)
				{
					option = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, optionSkillDatas[skillIndex].PParamID);

					if (second_class_id > 0)
					{
						if (this._TryProcess2ndReplaceSkill(ref replace_skill_list, skill.ID, out convertedSkillName))
						{
							option = convertedSkillName;
						}
					}

					// An item with SubGrade 4 or 6, grade 7 or more and no item SkillID gets the
					// name from GetImmortalDBName(0) appended; every other case shows only the
					// colored skill name.
					if ((item.SubGrade == 4) ||
						(item.SubGrade == 6))
					{
						if (item.Data.Grade >= 7)
						{
							if (item.Data.SkillID > 0)
							{
								skillName = string.Format("[FFD908]{0}[-]", option);
							}
							else
							{
								string immortalDBName = item.GetImmortalDBName(0);
								skillName = string.Format("[FFD908]{0}[-] - {1}", option, immortalDBName);
							}
						}
						else
						{
							skillName = string.Format("[FFD908]{0}[-]", option);
						}
					}
					else
					{
						skillName = string.Format("[FFD908]{0}[-]", option);
					}
					// The description comes from GetSkillItemDesc for the same option entry and
					// the item's grade.
					skillInfo = PO.Logic.Items.GetSkillItemDesc(optionSkillDatas[skillIndex], item.Data.Grade);
				}
			}
            else if (item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Armor)
            {
                string statName = string.Empty;
                string statName2 = string.Empty;
                string statName3 = string.Empty;
                string statValue = string.Empty;
                string statValue2 = string.Empty;
                string statValue3 = string.Empty;
                // Armor has no option skill, so its text is built from the first three unique
                // stats; the list must hold at least three entries.
                List<ItemStatInfo> uniqueStat = item.GetUniqueStatInfoList();

                ItemStatInfo statinfo = uniqueStat[0];
                Utility.GetStatNameAndValueToString(statinfo._type, statinfo._value, out statName, out statValue);

                statinfo = uniqueStat[1];
                Utility.GetStatNameAndValueToString(statinfo._type, statinfo._value, out statName2, out statValue2);

                statinfo = uniqueStat[2];
                Utility.GetStatNameAndValueToString(statinfo._type, statinfo._value, out statName3, out statValue3);

                //각인이 없으니 스킬이 아니기 때문에 바로 이름을 반환합니다.
                string immortalDBName = item.GetImmortalDBName(0);
                string immortalDBInfo = string.Format(StringTable.GetString(871521), statName, statValue, statName2, statValue2, statValue3);

                skillName = immortalDBName;
                skillInfo = immortalDBInfo;
            }
        }

		//강화된 와일드 차지에서는 Skill_UI_Idx가 동일하지만 Description이 다르므로 별도의 처리를 하도록 한다.
		private bool _TryProcess2ndReplaceSkill(ref List<PParamData_One.Data_RelaceSkill> replace_skill_list, int skill_id, out string replace_2nd_skill_name)
		{
			bool ret = false;
			replace_2nd_skill_name = string.Empty;
			// Takes the first row whose SrcID matches. If none does, it returns false and an empty
			// name, and the caller keeps the name it already had.
			PParamData_One.Data_RelaceSkill target_skill = replace_skill_list.Find(v => v.SrcID == skill_id);

			if (target_skill != null)
			{
				ret = true;
				replace_2nd_skill_name = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, target_skill.RelaceID);
			}

			return ret;
		}

        /// <summary>
        /// Places the icon to the left of the name label, half the label width plus half the icon
        /// width away: a label at x 0 with width 120 puts the icon at x -80.
        /// </summary>
        void _SetIconPosition()
        {
            //획득불가능 주문서는 원래 위치 그대로..
            if (_confirmNotInheritNotice.activeInHierarchy)
            {
                return;
            }
            
            //옵션 타이틀 길이를 구해 아이콘 위치 조정
            Vector3 resultPos = Vector3.zero;;
            //20=아이콘폭 반절
            resultPos.Set(_confirmSkillName.transform.localPosition.x - (_confirmSkillName.width / 2 + 20),
                          _confirmSkillIcon.transform.localPosition.y,
                          _confirmSkillIcon.transform.localPosition.z);
            _confirmSkillIcon.transform.localPosition = resultPos;
        }
        
        /// <summary>
        /// Only records the choice. Select OK reads it when it builds the confirm step, and confirm
        /// OK reads it again when it fires the callback.
        /// </summary>
        void _SelectSkill1(ButtonHandler handler)
        {
            _keepBlood = true;
        }

        void _SelectSkill2(ButtonHandler handler)
        {
            _keepBlood = false;
        }

        void _OnSelectOK(ButtonHandler handler)
        {
            _SetConfirmGroup();
        }

        /// <summary>
        /// Passes the choice to the callback once and clears the callback; the popup stays open.
        /// </summary>
        void _OnConfirm(ButtonHandler handler)
        {
            if (_confirmCallback != null)
            {
                _confirmCallback(_keepBlood);
                _confirmCallback = null;
            }
        }

        void _OnClose(ButtonHandler handler)
        {
            Close();
        }
    }
}
