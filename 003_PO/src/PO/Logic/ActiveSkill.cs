/*
 * Static controller for the main hero's active skills. It sends skill requests through the game
 * sender that prepare resolves, and applies each matching response to the hero's skill property
 * container and to the account's hero data, then refreshes the skill window, widgets, badges and
 * battle power. Most request methods show a network-response indicator, which the matching
 * response or callback hides. When a level-up unlocks skills, their IDs are queued, and Update
 * turns them into alarm popups one at a time. Quick-slot edits fill the first empty slot of the
 * first or secondary list and send the two lists joined in that order, but only when they differ
 * from the current slots.
 */
using static PParam3.PParamData_One;
using PO.Network;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PO.Logic
{
    public static class ActiveSkill
    {
        // The effect targets a triggered skill is checked against, as the table's SkillEffectApplyType.
        public enum EffectApplyType
        {
            /// <summary>
            /// Debuff has the same numeric value as SEAT_Enemy, so a value cast from the table's
            /// type compares directly against it.
            /// </summary>
            Debuff = SkillEffectApplyType.SEAT_Enemy,
        }

        // The effect scopes a triggered skill is recast on the caster for, as the table's SkillEffectApplyScope.
        public enum Apply
        {
            /// <summary>
            /// Each member takes its number from the matching table scope, so a cast from
            /// SkillEffectApplyScope lands on Self or AoE.
            /// </summary>
            Self = SkillEffectApplyScope.SEAS_Caster,
            AoE = SkillEffectApplyScope.SEAS_CasterCircle,
        }

        /// <summary>
        /// Every request method calls through this sender, so prepare must run before any of them.
        /// </summary>
        static IGameSender      _game_sender = null;
        /// <summary>
        /// Skill picked in the skill window. When it is zero, level-up requests and responses fall
        /// back to SkillInfoID.
        /// </summary>
        public static _ID_Skill SelectedSkillID = _ID_Skill.NONE;
        /// <summary>
        /// Skill shown in the info widget. RefreshEquipSkill shows it again after the equip slots
        /// change.
        /// </summary>
        public static _ID_Skill SkillInfoID = _ID_Skill.NONE;
        /// <summary>
        /// FIFO of newly unlocked skill IDs waiting for their learn alarm.
        /// UpdateSkillAndQuickSlotByLevelup fills it and Update drains it one per call.
        /// </summary>
        static Queue<_ID_Skill> _learnSkills = new Queue<_ID_Skill>();
        /// <summary>
        /// While this is true, Update raises no alarms, but queued IDs are kept rather than
        /// dropped.
        /// </summary>
        public static bool      AlertLock = false;

        public static void prepare()
        {
            _game_sender = Network.Interface.sender<IGameSender>();
        }

        /// <summary>
        /// Shows at most one alarm per call, so three skills learned at one level-up appear over
        /// three successful calls.
        /// </summary>
        public static void Update(float elapsed_time)
        {
            if (AlertLock)
                return;

            if (_learnSkills.Count == 0)
                return;

            // The cutscene lookup comes after the empty-queue check, so idle frames skip the world
            // access.
            CinemaDirector.CutsceneManager cutsceneManager = SingletonMB<World>.Instance.CutsceneManager;

            if (cutsceneManager != null && cutsceneManager.IsPlayingCutScene())
                return;

            // The ID is dequeued only after every blocking check has passed, so a blocked frame
            // leaves it waiting for a later call.
            _ID_Skill skillType = _learnSkills.Dequeue();
            Data_Skill skillData = PParam.Instance.GetData_Skill((int)skillType);
            // The display name is taken from the T_SKILL text table using the data row's ID.
            string skillName = StringTable.GetString(_ID_TextTable.T_SKILL, 0, skillData.ID);

            Singleton<PO.UI.Manager>.Instance.AlarmPopupManager.AddContentsOpenAlarm(skillData.Icon,
                                                                                     StringTable.GetString(_ID_TextTable.T_COMMON_SKILL),
                                                                                     skillName,
                                                                                     StringTable.GetString(_ID_TextTable.T_MESSAGE_LEARN_SKILL));
        }

        /// <summary>
        /// Stays true while any learn alarm is queued, including alarms held back by AlertLock or a
        /// cutscene.
        /// </summary>
        public static bool IsSkillAler()
        {
            return _learnSkills.Count > 0;
        }

        /// <summary>
        /// Runs when the skill window opens. It selects the first-type skill with the lowest
        /// LearnLevel, for example learn levels 5, 1 and 10 select the level-1 skill, sets both
        /// shared IDs to it, and then sets up the window. With an empty list, both IDs keep their
        /// earlier values.
        /// </summary>
        public static void OpenedSkillWindow(PO.UI.WindowBase opened_window)
        {
            HeroRef inRef = SingletonMB<World>.Instance.getMainHero();
            PO.Skill.PropertyContainer skillPropertyContainer = SingletonMB<World>.Instance.getSkillPropertyContainer(default(_ID_Hero));
            List<_ID_Skill> skillList = skillPropertyContainer.GetFirstSkillIDList();

            if (skillList.Count > 0)
            {
                // List.Sort is not stable, so among skills with equal LearnLevel the one chosen as
                // first is not fixed.
                skillList.Sort((_ID_Skill a, _ID_Skill b) =>
                {
                    SkillLearnData.SkillData aData = SkillLearnData.CurrentData.getData(a);
                    SkillLearnData.SkillData bData = SkillLearnData.CurrentData.getData(b);

                    return aData.LearnLevel.CompareTo(bData.LearnLevel);
                });

                SkillInfoID = SelectedSkillID = skillList[0];
            }

            (opened_window as PO.UI.WinSkill).Setup(inRef, skillPropertyContainer);
        }

        static void RefreshSkillWindow()
        {
            SingletonMB<World>.Instance.getMainUI().GetWindow<PO.UI.WinSkill>(PO.UI.WinID.Skill).Refresh();
        }

        /// <summary>
        /// Refreshes the equip slots first, then redraws the info widget for the current
        /// SkillInfoID so the panel reflects the new slots.
        /// </summary>
        public static void RefreshEquipSkill(List<_ID_Skill> equpSkills)
        {
            PO.UI.Manager.Instance.UIBase.GetWidget<PO.UI.WigActiveSkillList>().RefreshEquipSlot(equpSkills);
            SkillInfoSetting(PO.Logic.ActiveSkill.SkillInfoID);
        }

        public static void SkillInfoSetting(_ID_Skill id)
        {
            PO.UI.Manager.Instance.UIBase.GetWidget<PO.UI.WigSkillInfo>().SetSkillInfo(id);
        }

        public static void ChangeSkillSlot(SkillLearnType type, _ID_Skill select_id, _ID_Skill last_id)
        {
            PO.UI.Manager.Instance.UIBase.GetWidget<PO.UI.WigSkillSlotEditor>().ChangeSkillSlot(type, select_id, last_id);
        }

        /// <summary>
        /// For each table skill with LearnLevel at or below herolevel that is not a second-class
        /// skill and has no property yet, it creates the property at level 1, mirrors it into the
        /// account's SkillDataList, and queues a learn alarm. It also puts the skill into the first
        /// NONE slot of its type's list. For example, first slots [A, NONE, NONE] become [A, S,
        /// NONE] for a newly learned first-type skill S.
        /// </summary>
        public static void UpdateSkillAndQuickSlotByLevelup(int herolevel)
        {
            PO.Skill.PropertyContainer skillPropertyContainer = SingletonMB<World>.Instance.getSkillPropertyContainer(default(_ID_Hero));
            List<SkillLearnData.SkillData> skillList = SkillLearnData.CurrentData.AllSkills;
            bool added = false;

            List<_ID_Skill> firstQuickSlots = skillPropertyContainer.getFirstSkillQuickslotIDList();
            List<_ID_Skill> secondarySlots = skillPropertyContainer.getSecondarySkillQuickslotIDList();

            for (int i = 0; i < skillList.Count; ++i)
            {
                // The null-property test skips skills already known, so calling again at the same
                // level queues no duplicate alarms.
                if (skillList[i].LearnLevel <= herolevel &&
                    skillPropertyContainer.getProperty(skillList[i].ID) == null &&
                    !skillList[i].IsSecondClassSkill)
                {
                    var updatedProperty = skillPropertyContainer.UpdateSkillProperty(skillList[i].ID, 1);

                    if (updatedProperty != null)
                    {
                        // The account entry is matched by PParamID. A new entry is added when none
                        // exists; otherwise its levels are overwritten.
                        var skillData = Singleton<PO.Account>.Instance.CurrentHeroData.SkillDataList.Find(v => v.PParamID == (int)updatedProperty.ID);

                        if (skillData == null)
                        {
                            skillData = new Shared.SkillData();

                            skillData.PParamID = (int)updatedProperty.ID;
                            // The byte casts keep the stored levels within 0 to 255.
                            skillData.Level = (byte)updatedProperty.getLevel();
                            skillData.AddLevel = (byte)updatedProperty.getBonusLevel();

                            Singleton<PO.Account>.Instance.CurrentHeroData.SkillDataList.Add(skillData);
                        }
                        else
                        {
                            skillData.Level = (byte)updatedProperty.getLevel();
                            skillData.AddLevel = (byte)updatedProperty.getBonusLevel();
                        }
                    }

                    // The alarm is queued even when UpdateSkillProperty returned null.
                    _learnSkills.Enqueue(skillList[i].ID);

                    if (skillList[i].LearnType == SkillLearnType.SLT_First)
                    {
                        // Only the first NONE slot is filled. If the list has none, the skill is
                        // learned but left out of the quick slots.
                        if (firstQuickSlots.Contains(_ID_Skill.NONE))
                        {
                            int index = firstQuickSlots.IndexOf(_ID_Skill.NONE);

                            firstQuickSlots[index] = skillList[i].ID;
                            added = true;
                        }
                    }
                    else if (skillList[i].LearnType == SkillLearnType.SLT_Secondary)
                    {
                        if (secondarySlots.Contains(_ID_Skill.NONE))
                        {
                            int index = secondarySlots.IndexOf(_ID_Skill.NONE);

                            secondarySlots[index] = skillList[i].ID;
                            added = true;
                        }
                    }
                }
            }

            // A request is sent only if some slot changed. The first list followed by the
            // secondary list is the order ReqChangeSkillQuickSlot compares and sends.
            if (added)
            {
                // AddRange appends onto firstQuickSlots itself, which then holds the full slot
                // order.
                firstQuickSlots.AddRange(secondarySlots);
                ReqChangeSkillQuickSlot(firstQuickSlots);
            }
        }

        /// <summary>
        /// Fills empty quick slots with every skill at or below herolevel that is in neither slot
        /// list. Unlike the level-up path, it creates no properties, queues no alarms, and does not
        /// exclude second-class skills.
        /// </summary>
        public static void InitSkillQuickSlot(int herolevel)
        {
            PO.Skill.PropertyContainer skillPropertyContainer = SingletonMB<World>.Instance.getSkillPropertyContainer(default(_ID_Hero));
            List<SkillLearnData.SkillData> skillList = SkillLearnData.CurrentData.AllSkills;
            bool added = false;

            List<_ID_Skill> firstQuickSlots = skillPropertyContainer.getFirstSkillQuickslotIDList();
            List<_ID_Skill> secondarySlots = skillPropertyContainer.getSecondarySkillQuickslotIDList();

            for (int i = 0; i < skillList.Count; ++i)
            {
                // The two Contains checks keep a skill that is already slotted from taking a
                // second slot.
                if (skillList[i].LearnLevel <= herolevel &&
                    !firstQuickSlots.Contains(skillList[i].ID) &&
                    !secondarySlots.Contains(skillList[i].ID))
                {
                    if (skillList[i].LearnType == SkillLearnType.SLT_First)
                    {
                        if (firstQuickSlots.Contains(_ID_Skill.NONE))
                        {
                            int index = firstQuickSlots.IndexOf(_ID_Skill.NONE);

                            firstQuickSlots[index] = skillList[i].ID;
                            added = true;
                        }
                    }
                    else if (skillList[i].LearnType == SkillLearnType.SLT_Secondary)
                    {
                        // A skill with no property in the container that lands here is sent as 0
                        // by ReqChangeSkillQuickSlot.
                        if (secondarySlots.Contains(_ID_Skill.NONE))
                        {
                            int index = secondarySlots.IndexOf(_ID_Skill.NONE);

                            secondarySlots[index] = skillList[i].ID;
                            added = true;
                        }
                    }
                }
            }

            if (added)
            {
                firstQuickSlots.AddRange(secondarySlots);
                ReqChangeSkillQuickSlot(firstQuickSlots);
            }
        }

        /// <summary>
        /// The indicator shown here is hidden by ResResetSkillLevel.
        /// </summary>
        public static void ReqResetSkillLevel()
        {
            PO.UI.Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqResetSkillLevel();
        }

        /// <summary>
        /// Applies a reset result. It updates currency, sets every first-type skill back to level 1
        /// and mirrors that into account data, refreshes the window and battle power, then shows
        /// the result box. Secondary skills are left unchanged.
        /// </summary>
        public static void ResResetSkillLevel(List<Shared.CostData> costDatas)
        {
            PO.UI.Manager.Instance.HideNetworkResponse();

            Items.updateCurrency(costDatas, _ID_IMS_Action_ID.IMS_ACTION_ACTIVE_SKILL_RESET);

            SingletonMB<World>.Instance.getMainHero();
            List<_ID_Skill> firstSkillIds = SingletonMB<World>.Instance.getSkillPropertyContainer(default(_ID_Hero)).GetFirstSkillIDList();

            for (int i = 0; i < firstSkillIds.Count; i++)
            {
                PO.Skill.Property property = SingletonMB<World>.Instance.getSkillPropertyContainer(default(_ID_Hero)).getProperty(firstSkillIds[i]);

                property.setLevel(1);
                // Passes the level read back after setLevel, with the bonus level as it was.
                SyncSkillLevel_PropertyToAccountData(firstSkillIds[i], property.getLevel(), property.getBonusLevel());
            }

            RefreshSkillWindow();

            HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();
            if (Ref.check(heroRef) == true)
            {
                heroRef.get().GetStatForBattlePower().CalculateBattlePower();
            }

            PO.UI.MessageBox messageBox = SingletonMB<PO.UI.MessageBoxManager>.Instance.Show<PO.UI.MessageBox>(PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
            messageBox.setTitleAndDesc(StringTable.GetString(_ID_TextTable.T_WINDOW_SKILL_RESET_FIRSTSKILL_TITLE),
                                       StringTable.GetString(_ID_TextTable.T_WINDOW_SKILL_RESET_FIRSTSKILL_RESULT));
            // The single button gets a null handler, so it only closes the box.
            messageBox.setButtonInfo(PO.UI.MessageBox.ButtonType._1, null);
        }

        /// <summary>
        /// Account skill data is keyed by source skill ID. GetSrcSkillID maps a skill to its
        /// source, and a result of 0 means it has none, so the skill's own ID is used. For example,
        /// a skill X with source S updates S's entry. If no entry matches, nothing changes.
        /// </summary>
        public static void SyncSkillLevel_PropertyToAccountData(_ID_Skill skillID, int level, int bonusLevel)
        {
            _ID_Skill bonus = PParam.GetSrcSkillID(skillID);
            if (bonus == 0)
            {
                bonus = skillID;
            }

            var skillData = Singleton<PO.Account>.Instance.CurrentHeroData.SkillDataList.Find(v => v.PParamID == (int)bonus);

            if (skillData != null)
            {
                skillData.Level = (byte)level;
                skillData.AddLevel = (byte)bonusLevel;
            }
        }

        /// <summary>
        /// Sends SelectedSkillID, or SkillInfoID when that is zero. A hero with a second class
        /// above 0 sends the source skill ID instead, whenever GetSrcSkillID returns one.
        /// </summary>
        public static void ReqSkillLevelUp()
        {
            _ID_Skill senderSkillID = SelectedSkillID;

            if (senderSkillID == 0)
            {
                senderSkillID = SkillInfoID;
            }

            if (0 < Singleton<PO.Account>.Instance.CurrentHeroData.SecondClassID)
            {
                int srcId = (int)PParam.GetSrcSkillID(senderSkillID);

                if (srcId != 0)
                {
                    senderSkillID = (_ID_Skill)srcId;
                }
            }

            PO.UI.Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqSkillLevelUp((int)senderSkillID);
        }

        /// <summary>
        /// Applies a level-up. Currency and items are updated first, then the local property for
        /// the displayed ID is raised by one (level 3 becomes 4), even though the request may have
        /// carried the source ID. SyncSkillLevel then maps the ID back to its source for account
        /// data.
        /// </summary>
        public static void ResSkillLevelUp(List<Shared.CostData> costDatas, List<Shared.ItemData> itemDatas)
        {
            PO.UI.Manager.Instance.HideNetworkResponse();

            Items.updateCurrency(costDatas, _ID_IMS_Action_ID.IMS_ACTION_SKILL_LEVELUP);
            Items.updateItems(itemDatas, true);

            PO.Skill.PropertyContainer propertyContainer = SingletonMB<World>.Instance.getSkillPropertyContainer(default(_ID_Hero));

            _ID_Skill skillId = SelectedSkillID;
            // Uses the same SelectedSkillID or SkillInfoID fallback as ReqSkillLevelUp, so both
            // sides resolve the same displayed skill.
            if (SelectedSkillID == 0)
            {
                skillId = SkillInfoID;
            }

            var skillProperty = propertyContainer.getProperty(skillId);

            var nextLevel = skillProperty.getLevel() + 1;
            skillProperty.setLevel(nextLevel);
            SyncSkillLevel_PropertyToAccountData(skillId, skillProperty.getLevel(), skillProperty.getBonusLevel());

            // 강화했으니까 지워줬다가 다시 채운다.
            PO.UI.BadgeManager.RemoveBadge(PO.UI.BadgeType.EnchantSkill, (int)skillId);
            // The badge is re-evaluated after removal, and EnableEnchant now checks the new
            // level's cost row.
            RefreshSkillBadge();

            RefreshSkillWindow();

            PO.UI.WigActiveSkillList worldActiveSkillListWidget = SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigActiveSkillList>();
            if (worldActiveSkillListWidget != null)
            {
                worldActiveSkillListWidget.ShowLevelUpFX(skillId);
            }

            HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();
            if (Ref.check(heroRef) == true)
            {
                heroRef.get().GetStatForBattlePower().CalculateBattlePower();
            }
        }

        /// <summary>
        /// Converts each ID to its property's ID, or to 0 when the container has no property for
        /// it. It then compares the result position by position with the current
        /// first-then-secondary slots and sends it only if some position differs. For example, old
        /// [A, B] and new [A, C] differ at index 1, so the request is sent.
        /// </summary>
        public static void ReqChangeSkillQuickSlot(List<_ID_Skill> skillIdList)
        {
            var property = SingletonMB<World>.Instance.getSkillPropertyContainer(default(_ID_Hero));

            List<_ID_Skill> oldSlotSkillIdList = property.getFirstSkillQuickslotIDList();
            // The old list is joined in the same first-then-secondary order the callers use, so
            // indexes line up.
            oldSlotSkillIdList.AddRange(property.getSecondarySkillQuickslotIDList());

            bool IsDirty = false;
            List<int> pparamIds = new List<int>();

            for (int i = 0; i < skillIdList.Count; ++i)
            {
                var skill = property.getProperty(skillIdList[i]);

                if (skill == null)
                {
                    pparamIds.Add(0);
                }
                else
                {
                    // The property's own ID is sent rather than the ID passed in.
                    pparamIds.Add((int)skill.ID);
                }
            }

            for (int i = 0; i < pparamIds.Count; ++i)
            {
                // The first mismatch is enough to mark the list dirty, so the loop stops there.
                if (pparamIds[i] != (int)oldSlotSkillIdList[i])
                {
                    IsDirty = true;
                    break;
                }
            }

            if (IsDirty == true)
            {
                _game_sender.ReqChangeSkillQuickSlot(pparamIds);
            }
        }

        /// <summary>
        /// Stores the server's slot list in the container first. It then rebuilds the account's
        /// SkillQuickSlotPParamIDs from the container's first and then secondary lists, so account
        /// data matches what the container accepted.
        /// </summary>
        public static void ResChangeSkillQuickSlot(List<int> pparamIds)
        {
            var property = SingletonMB<World>.Instance.getSkillPropertyContainer(default(_ID_Hero));
            property.UpdateQuickSlotList(pparamIds);

            // Cleared before refilling so earlier slot IDs are not kept alongside the new ones.
            Singleton<PO.Account>.Instance.CurrentHeroData.SkillQuickSlotPParamIDs.Clear();

            var quickSkillList = property.getFirstSkillQuickslotIDList();

            for (int i = 0; i < quickSkillList.Count; i++)
            {
                Singleton<PO.Account>.Instance.CurrentHeroData.SkillQuickSlotPParamIDs.Add((int)quickSkillList[i]);
            }

            var secondSkillList = property.getSecondarySkillQuickslotIDList();

            for (int i = 0; i < secondSkillList.Count; i++)
            {
                Singleton<PO.Account>.Instance.CurrentHeroData.SkillQuickSlotPParamIDs.Add((int)secondSkillList[i]);
            }

            RefreshUI.QuickSlotIcon();
        }

        /// <summary>
        /// Does nothing until the world UI is ready. After that it passes every buff on the main
        /// hero to the portrait widget.
        /// </summary>
        public static void CheckBuff()
        {
            if (Singleton<PO.UI.Manager>.Instance.IsReadyWorldUI() == false)
            {
                return;
            }

            List<PO.Buff.Base> buffList = SingletonMB<World>.Instance.getMainHero().get().getBuffManager().getAllBuff();

            PO.UI.WigHeroPortrait worldHeroPortraitWidget = SingletonMB<World>.Instance.getMainUI().WigHeroPortrait;
            if (worldHeroPortraitWidget != null)
            {
                worldHeroPortraitWidget.RefreshBuff(buffList);
            }
        }

        /// <summary>
        /// The hero's buff list and the main UI are fetched before the request and captured by the
        /// callback. The callback passes them to the portrait together with the ranker and own
        /// ranker buff lists from the server.
        /// </summary>
        public static void UpdateBuffList()
        {
            HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();
            List<PO.Buff.Base> buffList = heroRef.get().getBuffManager().getAllBuff();

            PO.UI.WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();

            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            _game_sender.Req_RankerBuffList( (rankerBuffList, myRankerBuffList) => 
            {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                PO.UI.WigHeroPortrait worldHeroPortraitWidget = main_ui.WigHeroPortrait;
                if (worldHeroPortraitWidget != null)
                {
                    worldHeroPortraitWidget.RefreshAllBuff(buffList, rankerBuffList, myRankerBuffList);
                }
            });
            
        }

        /// <summary>
        /// Refreshes the target info widget only for a unit that is not the main hero and is the
        /// main hero's current main target.
        /// </summary>
        public static void TargetDebuff(UnitRef unit)
        {
            // 내가 보는 타겟의 버프/디버프를 보여주는 곳은 월드 UI 타겟 표시 영역
            HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();
            if (Ref.check(heroRef) == false)
            {
                return;
            }

            if (SingletonMB<World>.Instance.isMyHero(unit) == true)
            {
                return;
            }

            // 내 타겟이랑 같니?
            UnitRef targetUnitRef = heroRef.get().getMainTargetUnit();
            if (Ref.check(targetUnitRef) == false)
            {
                return;
            }

            // Units are matched by UnitIdx rather than by reference.
            if (targetUnitRef.get().UnitIdx != unit.get().UnitIdx)
            {
                return;
            }

            PO.UI.WigTargetInfo targetInfoWidget = SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigTargetInfo>();
            if (targetInfoWidget != null)
            {
                targetInfoWidget.RefreshBuff();
            }
        }

        /// <summary>
        /// True only when the hero's level reaches the skill's LearnLevel, the skill has a
        /// property, and its level is below MaxLevelup. The cost row must also be affordable: its
        /// item count when ItemID is above 0, otherwise its skill points, plus its gold. For
        /// example, a row needing 500 gold with 400 gold on hand returns false.
        /// </summary>
        public static bool EnableEnchant(_ID_Skill skill_id)
        {
            SkillLearnData.SkillData learnData = SkillLearnData.CurrentData.getData(skill_id);

            HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();
            if (learnData.LearnLevel > heroRef.get().getLevel())
                return false;


            PO.Skill.Property property = SingletonMB<World>.Instance.getSkillPropertyContainer(default(_ID_Hero)).getProperty(skill_id);

            if (property == null)
            {
                return false;
            }

            int skillLevel = property.getLevel();

            if (skillLevel >= learnData.MaxLevelup)
                return false;

            // The cost row is chosen by the skill's LevelupCostID and an EnchantStep equal to the
            // current level, so a level-3 skill uses the step-3 row.
            var enchantData = PParam.FindData(PParam.Instance.GetAllData_SkillCost(), (Data_SkillCost v) => v.GroupType == learnData.LevelupCostID && v.EnchantStep == skillLevel);

            if (enchantData.ItemID > 0)
            {
                if (Singleton<PO.Account>.Instance.ItemContainer.GetItemTotalCount(enchantData.ItemID) < enchantData.ItemCount)
                    return false;
            }
            else
            {
                // Any LearnType other than SLT_First pays in SecondSkillPoint.
                CurrencyType cost_type = learnData.LearnType == SkillLearnType.SLT_First ? CurrencyType.FirstSkillPoint : CurrencyType.SecondSkillPoint;
                if (Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(cost_type) < enchantData.SkillPoint)
                    return false;
            }

            if (Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) < enchantData.Gold)
                return false;

            return true;
        }

        /// <summary>
        /// Sets the main-menu skill badge. It is New when some first or secondary skill lacks a
        /// recorded NewSkill badge, or can be enchanted without a recorded EnchantSkill badge, or,
        /// when passive points are above 0, when a learned passive below its max has no recorded
        /// badge. Otherwise it is Always when passives can still be opened, else Hide.
        /// </summary>
        public static void RefreshSkillBadge()
        {
            if (SingletonMB<World>.Instance == null || SingletonMB<World>.Instance.getMainUI() == null)
                return;

            PO.UI.WigMainMenu mainMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
            if (mainMenu == null)
                return;

            PO.Skill.PropertyContainer property = SingletonMB<World>.Instance.getSkillPropertyContainer(default(_ID_Hero));

            List<_ID_Skill> skills = property.GetFirstSkillIDList();
            bool bNew = false;
            for (int i = 0; i < skills.Count; ++i)
            {
                // A skill with no NewSkill badge sets the flag without calling EnableEnchant.
                if (PO.UI.BadgeManager.Contain(PO.UI.BadgeType.NewSkill, (int)skills[i]) == false)
                {
                    bNew = true;
                    break;
                }
                else if (EnableEnchant(skills[i]) == true && PO.UI.BadgeManager.Contain(PO.UI.BadgeType.EnchantSkill, (int)skills[i]) == false)
                {
                    bNew = true;
                    break;
                }
            }

            if (bNew == false)
            {
                // Secondary skills are scanned only when no first-type skill set the flag.
                skills = property.GetSecondarySkillIDList();
                for (int i = 0; i < skills.Count; ++i)
                {
                    if (PO.UI.BadgeManager.Contain(PO.UI.BadgeType.NewSkill, (int)skills[i]) == false)
                    {
                        bNew = true;
                        break;
                    }
                    else if (EnableEnchant(skills[i]) == true && PO.UI.BadgeManager.Contain(PO.UI.BadgeType.EnchantSkill, (int)skills[i]) == false)
                    {
                        bNew = true;
                        break;
                    }
                }
            }

            var passiveList = Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList;
            var passivePoint = Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.PassiveSkillPoint);

            if (bNew == false && passivePoint > 0)
            {
                for (int i = 0; i < passiveList.Count; ++i)
                {
                    if (PO.UI.BadgeManager.Contain(PO.UI.BadgeType.PassiveSkill, passiveList[i].ID) == false)
                    {
                        var passiveNodeData = PParam.Instance.GetData_Passive(passiveList[i].ID);
                        // A passive counts only when it is learned (level 1 or more) and still
                        // below its MaxLevelup.
                        if (passiveList[i].Level >= 1 && passiveList[i].Level < passiveNodeData.MaxLevelup)
                        {
                            bNew = true;
                            break;
                        }
                    }

                    // 패시브는 강화 뱃지가 없음.
                }
            }

            var heroData = Singleton<PO.Account>.Instance.CurrentHeroData;
            // Passives can be opened when Level plus BeyondLevel reaches PASSIVE_USE_HERO_LEVEL
            // and the passive list does not already hold PASSIVE_SET_COUNT entries.
            bool canOpenPassive = (heroData.Level + heroData.BeyondLevel >= SharedConstants.PASSIVE_USE_HERO_LEVEL) && !(Singleton<PO.Account>.Instance.CurrentHeroData.PassiveDataList.Count == SharedConstants.PASSIVE_SET_COUNT);

            PO.UI.BadgeState badgeState = PO.UI.BadgeState.Hide;
            if (bNew)
                badgeState = PO.UI.BadgeState.New;
            else if (canOpenPassive)
                badgeState = PO.UI.BadgeState.Always;

            mainMenu.SetSkilBadge(badgeState);


            // The window's tab badges are refreshed only while it is active.
            PO.UI.WinSkill winskill = SingletonMB<World>.Instance.getMainUI().GetWindow<PO.UI.WinSkill>(PO.UI.WinID.Skill);
            if (winskill != null && winskill.IsActive() == true)
            {
                winskill.RefreshTabBadge();
            }
        }

        /// <summary>
        /// Returns without sending, and without running the callback, when the world or its main UI
        /// is missing. Otherwise the callback runs on success and on failure alike. On failure it
        /// runs first, before the error box appears.
        /// </summary>
        public static void ReqGetAllActiveRankerBuff(System.Action callback = null)
        {
            if (SingletonMB<World>.Instance == null || SingletonMB<World>.Instance.getMainUI() == null)
                return;

            PO.UI.Manager.Instance.ShowNetworkResponse();
            _game_sender.Req_GetAllActiveRankerBuff((errorMsg) =>
            {
                PO.UI.Manager.Instance.HideNetworkResponse();

                if (errorMsg == Shared.BPRankerBuffMessage.BP_RANKER_BUFF_MSG_SUCCESS)
                {
                    callback?.Invoke();
                }
                else
                {
                    callback?.Invoke();

                    string title = StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE);
                    string message = null;
                    // Any error without its own case falls to the unknown-error text.
                    switch(errorMsg)
                    {
                        // 이미 24시간내 전체 수령을 했음.
                        case Shared.BPRankerBuffMessage.BP_RANKER_BUFF_MSG_COOLTIME:
                            message = StringTable.GetString(_ID_TextTable.T_POPUP_RANKER_BUFF_COOLTIME);
                            break;

                        // 받을 수 있는 연마석 버프 영웅이 없음.
                        case Shared.BPRankerBuffMessage.BP_RANKER_BUFF_MSG_RECEIVE_BUFF_NOT_EXIST:
                            message = StringTable.GetString(_ID_TextTable.T_POPUP_RANKER_BUFF_ACCEPTABLE_NOTHING);
                            break;

                        default:
                            message = StringTable.GetString(_ID_TextTable.T_DESC_UNKNOWN_ERROR);
                            break;
                    }

                    PO.UI.MessageBox messageBox = SingletonMB<PO.UI.MessageBoxManager>.Instance.Show<PO.UI.MessageBox>(PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    messageBox.setTitleAndDesc(title, message);
                    messageBox.setButtonInfo(PO.UI.MessageBox.ButtonType._1, null);
                }
            });
        }

        /// <summary>
        /// Follows the same pattern as ReqGetAllActiveRankerBuff. The buff lists returned with the
        /// response are not used here.
        /// </summary>
        public static void ReqDeployRankerBuff(System.Action callback = null)
        {
            if (SingletonMB<World>.Instance == null || SingletonMB<World>.Instance.getMainUI() == null)
                return;

            PO.UI.Manager.Instance.ShowNetworkResponse();
            _game_sender.Req_DeployRankerBuff((errorMsg, rankHeroBuffList, myBuffList) =>
            {
                PO.UI.Manager.Instance.HideNetworkResponse();
                if (errorMsg == Shared.BPRankerBuffMessage.BP_RANKER_BUFF_MSG_SUCCESS)
                {
                    callback?.Invoke();
                }
                else
                {
                    callback?.Invoke();

                    string title = StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE);
                    string message = null;
                    switch (errorMsg)
                    {
                        // 랭커가 아닌 사람이 수령을 요청.
                        case Shared.BPRankerBuffMessage.BP_RANKER_BUFF_MSG_ONLY_RANKER_CAN_DEPLOY_BUFFER:
                            message = StringTable.GetString(_ID_TextTable.T_POPUP_RANKER_BUFF_NOT_RANKER);
                            break;

                        // 채우지 않은 경우.
                        case Shared.BPRankerBuffMessage.BP_RANKER_BUFF_MSG_NOT_FILED_CANNOT_DEPLOY_BP_BUFF:
                            message = StringTable.GetString(_ID_TextTable.T_POPUP_DESC_BUFF_DISTRIBUTE_IMPOSSIBLE_01);
                            break;

                        default:
                            message = StringTable.GetString(_ID_TextTable.T_DESC_UNKNOWN_ERROR);
                            break;
                    }

                    PO.UI.MessageBox messageBox = SingletonMB<PO.UI.MessageBoxManager>.Instance.Show<PO.UI.MessageBox>(PO.UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    messageBox.setTitleAndDesc(title, message);
                    messageBox.setButtonInfo(PO.UI.MessageBox.ButtonType._1, null);
                }
            });
        }
    }
}
