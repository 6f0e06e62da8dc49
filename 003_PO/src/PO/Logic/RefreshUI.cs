/*
 * Pushes the current game state (currency, HP, battle power, skill slots and cooldowns, badges,
 * unit name tags) into the world's main UI widgets. It reads from the World and Account
 * singletons, the skill property container and the current skill learn data. prepare arms a
 * phone-info timer that fixedUpdate counts down each tick; when it runs out, the phone condition
 * and power-save widgets refresh and the timer rearms. QuickSlotIcon resolves slot skill IDs and
 * their cooldowns, then calls quickslotLockState, which can trigger
 * ActiveSkill.InitSkillQuickSlot. The unit-label helpers build a label for a unit and then set its
 * alliance, guild and occupy-mode icons.
 */
using System;
using System.Collections.Generic;
using PO;
using PO.UI;
using PO.GameMode;
using PO.Skill;

using PParam3;

namespace PO.Logic
{
    /// <summary>
    /// 각종 UI들을 열기 위한 함수들의 모음
    /// </summary>
    public static class RefreshUI
    {
        //*****************************************************
        // 콜백빈
        //*****************************************************
        public static Action<BadgeState> MainMenuBadge;                     //!< 메인 메뉴 버튼
        public static Action<BadgeState> MailBadge;                         //!< 우편함 버튼
        public static Action<BadgeState> ContentsNaviBadge;                 //!< 컨텐츠 안내 버튼

        public static Action<bool> SetBeyondExpButtonState;
        /// <summary>
        /// Invoked with no arguments at the very end of MainHeroBattlePower, after the portrait
        /// shows the new value; it is null-checked because it may have no subscriber.
        /// </summary>
        public static Action BattlePowerCallback;

        //*****************************************************
        // 갱신 타이머
        //*****************************************************
        private static float        _refreshPhoneInfoTimer = 0f;             //!< 휴대폰 정보 갱신 타이머

        //*****************************************************
        /// <summary>
        /// 준비과정함수
        /// </summary>
        /// <remarks>
        /// 새로 생성된 게임모드에서 호출하면좋을 함수들
        /// </remarks>
        //*****************************************************
        public static void prepare()
        {
            // 휴대폰
            _refreshPhoneInfoTimer = Config.PhoneInfoRefreshTime;
        }

        //*****************************************************
        /// <summary>
        /// 갱신함수
        /// </summary>
        /// <remarks>
        /// 각 게임모드에 있는 fixedUpdate 함수에서 호출하면
        /// 되는 함수들
        /// </remarks>
        //*****************************************************
        public static void fixedUpdate(float elapsed_time)
        {
            // Called every fixed tick, so the work below is gated by the timer and only the main
            // UI lookup runs each time.
            WorldMainUI wind = SingletonMB<World>.Instance.getMainUI();

            // 휴대폰 정보 갱신
            _refreshPhoneInfoTimer -= elapsed_time;
            // Countdown example: with a refresh time of 5 and ticks of 0.02, the refresh fires
            // about every 250 ticks; any overshoot below zero is dropped because the timer is
            // reset to the full value.
            if (_refreshPhoneInfoTimer <= 0.0f)
            {
                WigExpAndPhoneInfo exp_and_phone_info = wind.WigExpAndPhoneInfo;
                if (exp_and_phone_info != null)
                {
                    exp_and_phone_info.RefreshPhoneCondition();
                }

                // The power-save window is refreshed only while it is active, so a closed window
                // is not updated.
                if (wind.IsActiveWindow(WinID.PowerSave))
                {
                    WinPowerSave powerSave = wind.GetWindow<WinPowerSave>(WinID.PowerSave);
                    if (powerSave != null)
                        powerSave.RefreshPowersaveModePhoneUI();
                }

                // Rearming happens only after a refresh, so prepare must have set a positive value
                // first, or the first tick refreshes immediately.
                _refreshPhoneInfoTimer = Config.PhoneInfoRefreshTime;
            }
        }

        //*****************************************************
        /// <summary>
        /// 스킬 충전도 UI 갱신
        /// </summary>
        /// <remarks>
        /// NOTE - 원래 스킬 속성 컨테이너가 월드 입장전에 초기화되도록 했는데
        /// 서버에서의 요청이 쌓이면 스킬 카운트가 두번 들어오게 된다.
        /// (에픽 무기 때문에 스킬을 초기화 해야해서.)
        /// 어쩔 수 없는 구조가 된거 같아서...
        /// 월드 입장시에 스킬 쿨타임 UI 초기화 하는 동안에
        /// 혹시 패킷이 몰릴 경우 중복 처리 되는지 확인 필요.
        /// </remarks>
        //*****************************************************
        public static void RefreshSkillChargeUI()
        {
            // Each lookup bails out on null, so calling this before the world UI, battle
            // controller or skill container exist does nothing.
            WorldMainUI windMain = SingletonMB<World>.Instance.getMainUI();
            if (windMain == null) return;

            WigBattleController wigBattle = windMain.WigBattleController;
            if (wigBattle == null) return;

            // 스킬 숫자 충전 갱신하려면 여기 와야 합니다.
            PropertyContainer protoContainer = SingletonMB<World>.Instance.getSkillPropertyContainer();
            if (protoContainer == null) return;

            // While secondary skills are usable, the secondary slot is opened once with its use
            // count, and the charge display is filled.
            if (protoContainer.UseableSecondarySkill() == true)
            {
                if (wigBattle.IsOpenSecondarySkill() == false)
                    wigBattle.openSecondarySkillSlot(protoContainer.GetSecondSkillUseCount());

                // Passes the max charge as both current and max, so the gauge reads full whatever
                // the stored current charge is.
                wigBattle.refreshChargeCount(protoContainer.GetMaxChargeCount(), protoContainer.GetMaxChargeCount());
            }
            else
            {
                // Otherwise any open secondary slots are closed and the real current/max charge is
                // shown.
                if (wigBattle.IsOpenSecondarySkill() == true)
                    wigBattle.closeAllSecondarySlot();

                wigBattle.refreshChargeCount(protoContainer.GetCurrentChargeCount(), protoContainer.GetMaxChargeCount());
            }
        }

        //*****************************************************
        /// <summary>
        /// 메인 영웅 재료 갱신
        /// </summary>
        //*****************************************************
        public static void mainHeroAssets()
        {
            // Gold and diamond are both read from the account's currency container; nothing
            // happens if the widget is absent.
            WigHeroDetailInfo GoldAndDiaUI = SingletonMB<World>.Instance.getMainUI().GetWidget<WigHeroDetailInfo>();
            if (GoldAndDiaUI != null)
            {
                GoldAndDiaUI.SetAmountGold(Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold));
                GoldAndDiaUI.SetAmountDiamond(Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Dia));
            }
        }

        //*****************************************************
        /// <summary>
        /// 메인 영웅 HP 갱신
        /// </summary>
        //*****************************************************
        public static void mainHeroHP()
        {
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            WigHeroPortrait HPBarController = SingletonMB<World>.Instance.getMainUI().WigHeroPortrait;
            if (HPBarController != null )
            {
                // HP values are cast to int, so fractional HP is truncated before the bar is
                // drawn.
                int hp = (int)hero.get().getHP();
                int maxHp = (int)hero.get().getMaxHP();
                HPBarController.ModifyHpBar(hp, maxHp);
            }
        }

        public static void MainHeroBattlePower()
        {
            // Returns early until the world UI reports ready, so early calls do not touch missing
            // widgets.
            if (!Singleton<UI.Manager>.Instance.IsReadyWorldUI()) return;

            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
            if (!Ref.check(mainHero)) return;

            WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
            if (mainUI == null) return;

            // The return value is discarded; the number displayed comes from GetBattlePowerSync on
            // the next line.
            mainHero.get().GetBattlePower(); //! 패킷 요청

            long battlePower = mainHero.get().GetBattlePowerSync();
            WigHeroPortrait HPBarController = mainUI.WigHeroPortrait;
            if (HPBarController != null)
            {
                HPBarController.SetBattlePower(battlePower);
            }

            if (BattlePowerCallback != null)
            {
                BattlePowerCallback();
            }
        }

        public static void quickslotLockState()
        {
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            WorldMainUI frmMain = SingletonMB<World>.Instance.getMainUI();

            PropertyContainer protoContainer = SingletonMB<World>.Instance.getSkillPropertyContainer();

            //------------------------------------------------------------------
            // 혹시 어떤 이유로 퀵슬롯들이 없어질 수 있으니까 모두 풀어준다.
            WigBattleController wud = frmMain.WigBattleController;
            // The normal-attack slot is unlocked unconditionally before the skill slots are
            // evaluated.
            wud.UnlockNormalAttackSlot();

            //------------------------------------------------------------------
            // 1차 스킬
            List<PParamData_One._ID_Skill> firstSkills = protoContainer.getFirstSkillQuickslotIDList();



            bool initSkill = false;

            // First-skill slots map list index q to the QuickslotID whose value is _1 plus q, so
            // index 2 gives the value two past _1.
            for (int q = 0; q < firstSkills.Count; q++)
            {
                QuickslotID qid = (QuickslotID)((int)QuickslotID._1 + q);

                Skill.Property skill_prop = protoContainer.getProperty(firstSkills[q]);
                int level = SkillLearnData.CurrentData.getLearnSkillLevel(firstSkills[q]);

                // A slot is locked when its ID is 0, no skill property exists for it, or its learn
                // level is above the hero's level.
                if (firstSkills[q] == 0 || skill_prop == null || level > hero.get().getLevel())
                {
                    wud.lockFirstSkillSlot(qid);
                    // An empty slot whose learn-level requirement is already met marks initSkill,
                    // so the quickslots are reinitialised after every slot has been checked.
                    if (firstSkills[q] == 0 && level <= hero.get().getLevel())
                        initSkill = true;

                }
                else
                {
                    wud.unlockFirstSkillSlot(qid);
                }
            }

            //------------------------------------------------------------------
            // 2차 스킬~~
            List<PParamData_One._ID_Skill> secondarySkills = protoContainer.getSecondarySkillQuickslotIDList();
            for (int q = 0; q < secondarySkills.Count; q++)
            {
                // Secondary slots follow the same rules but start from _10.
                QuickslotID qid = (QuickslotID)((int)QuickslotID._10 + q);

                Skill.Property skill_prop = protoContainer.getProperty(secondarySkills[q]);
                int level = SkillLearnData.CurrentData.getLearnSkillLevel(secondarySkills[q]);

                if (secondarySkills[q] == 0 || skill_prop == null || level > hero.get().getLevel())
                {
                    wud.lockSecondSkillSlot(qid);

                    if (secondarySkills[q] == 0 && level <= hero.get().getLevel())
                        initSkill = true;
                }
                else
                {
                    wud.unlockSecondSkillSlot(qid);
                }
            }


            //------------------------------------------------------------------
            // 여기로 들어오면 Party Skill 을 사용해도 되냐 마냐 모드
            GameMode.Type gameModeType = SingletonMB<World>.Instance.getCurrentGameModeType();
            // The mode type decides how the party skill slot is handled.
            switch( gameModeType )
            {
                // In these three modes the party skill is never unlocked: it is locked if the
                // container has a party skill property, otherwise its button is disabled.
                case GameMode.Type.RVROccupy:
                case GameMode.Type.PVP_Multi:
                case GameMode.Type.HeadBattle:
                    //  어떤 문제든 일단 묶음연계 비활성화. 전쟁, pvp
                    Skill.PropertyContainer cont = SingletonMB<World>.Instance.getSkillPropertyContainer();
                    if (cont != null && cont.getPartyskillproperty() != null)
                        wud.lockPartySkillSlot();
                    else
                        wud.EnablePartySkillBtn(false);
                    break;

                // In any other mode the account's passive effect for the main hero decides the
                // slot state.
                default:
                    // 패시브 연맹스킬이 있으면 활성화
                    PassiveEffectInfo passiveEffectInfo = Singleton<PO.Account>.Instance.PassiveContainer.GetPassiveEffectInfo(SingletonMB<World>.Instance.getMainHero());
                    // No passive info clears the icon and locks the slot; a nonzero buff or skill
                    // ID unlocks it; both zero locks it.
                    if (passiveEffectInfo == null)
                    {
                        wud.clearPartySkillQuickslotIcon();
                        wud.lockPartySkillSlot();
                    }
                    else if ((int)passiveEffectInfo.buffID != 0 || (int)passiveEffectInfo.skillID != 0)
                        wud.unlockPartySkillSlot();
                    else
                        wud.lockPartySkillSlot();
                    break;

            }

            // Runs once, after both loops and the party slot, using the hero's current level.
            if (initSkill == true)
            {
                Logic.ActiveSkill.InitSkillQuickSlot(hero.get().getLevel());
            }
        }

        // 퀵슬롯 아이콘 갱신
        public static void QuickSlotIcon()
        {
            if (!Singleton<UI.Manager>.Instance.IsReadyWorldUI()) return;

            WorldMainUI frmMain = SingletonMB<World>.Instance.getMainUI();

            PropertyContainer protoContainer = SingletonMB<World>.Instance.getSkillPropertyContainer();

            // These lists are edited in place below, filling zero entries with defaults.
            List<PParamData_One._ID_Skill> firstSkills = protoContainer.getFirstSkillQuickslotIDList();
            List<PParamData_One._ID_Skill> secondarySkills = protoContainer.getSecondarySkillQuickslotIDList();

            // Default skills are every learn-data entry of the first type, kept in AllSkills
            // order.
            List<SkillLearnData.SkillData> defaultFirstSkills = SkillLearnData.CurrentData.AllSkills.FindAll(delegate(SkillLearnData.SkillData v)
            {
                return v.LearnType == PParamData_One.SkillLearnType.SLT_First;
            });

            List<SkillLearnData.SkillData> defaultSecondarySkills = SkillLearnData.CurrentData.AllSkills.FindAll(delegate(SkillLearnData.SkillData v)
            {
                return v.LearnType == PParamData_One.SkillLearnType.SLT_Secondary;
            });

            // A zero entry takes the default at the same index, so defaultFirstSkills needs at
            // least as many entries as firstSkills; e.g. firstSkills [0, 12] becomes
            // [default[0].ID, 12].
            for (int q = 0; q < firstSkills.Count; q++)
            {
                if (firstSkills[q] == 0)
                    firstSkills[q] = defaultFirstSkills[q].ID;
            }

            // The same fill by index applies to secondary slots, with the same count requirement.
            for (int q = 0; q < secondarySkills.Count; q++)
            {
                if (secondarySkills[q] == 0)
                    secondarySkills[q] = defaultSecondarySkills[q].ID;
            }

            //------------------------------------------------------------------
            // 퀵슬롯 스킬 갱신
            WigBattleController wud = frmMain.WigBattleController;

            // 일반 공격(평타다 스킬 아님)


            List<Skill.Property> firstAttack = protoContainer.getNormalAttackList();

            // Only the first normal attack is shown, and its ID is wrapped in a one-element list
            // because the cooldown lookup takes a list.
            List<PParamData_One._ID_Skill> firstAttackID = new List<PParamData_One._ID_Skill>();
            firstAttackID.Add(firstAttack[0].ID);

            float cooltime = 0.0f;
            // An empty result leaves the cooldown at 0, so the attack displays as ready.
            if (protoContainer.getSkillRemainCooltimeList(firstAttackID).Count > 0)
                cooltime = protoContainer.getSkillRemainCooltimeList(firstAttackID)[0];

            wud.setNormalAttack(firstAttack[0].ID, cooltime);

            // The cooldown list is built from the already-filled ID list, so icons and cooldowns
            // line up by index.
            List<float> firstCooltimeList = protoContainer.getSkillRemainCooltimeList(firstSkills);
            wud.setFirstQuickslotIcon(firstSkills, firstCooltimeList);

            List<float> secondaryCooltimeList = protoContainer.getSkillRemainCooltimeList(secondarySkills);
            wud.setSecondaryQuickslotIcon(secondarySkills, secondaryCooltimeList);

            // Party icon priority: no info clears it, a nonzero buff ID wins next, then a nonzero
            // skill ID with its cooldown, and otherwise it is cleared.
            PassiveEffectInfo passiveEffectInfo = Singleton<PO.Account>.Instance.PassiveContainer.GetPassiveEffectInfo(SingletonMB<World>.Instance.getMainHero());
            if (passiveEffectInfo == null) wud.clearPartySkillQuickslotIcon();
            else if ((int)passiveEffectInfo.buffID != 0)
                wud.setPartySkillQuickslotIcon(passiveEffectInfo.buffID);
            else if ((int)passiveEffectInfo.skillID != 0)
            {
                // The party skill ID is wrapped in a list for the same cooldown lookup used by the
                // slots above.
                List<PParamData_One._ID_Skill> listPartySkillID = new List<PParamData_One._ID_Skill>();
                listPartySkillID.Add(passiveEffectInfo.skillID);

                List<float> listCooltime = protoContainer.getSkillRemainCooltimeList(listPartySkillID);

                float remainCoolTime = 0.0f;
                // A null or empty cooldown list falls back to 0, shown as ready.
                if (listCooltime != null && listCooltime.Count > 0)
                    remainCoolTime = listCooltime[0];

                wud.setPartySkillQuickslotIcon(passiveEffectInfo.skillID, remainCoolTime);
            }
            else wud.clearPartySkillQuickslotIcon();

            // 스킬 LockState 갱신!!
            quickslotLockState();
        }

        /// <summary>
        /// 뱃지 갱신
        /// </summary>
        public static void RefreshBadge()
        {
            // Each subsystem refreshes its own badge in this fixed sequence; any one that throws
            // stops the ones after it.
            Items.RefreshBagBadge();
            ActiveSkill.RefreshSkillBadge();
            Quest.RefreshBadge();
            Achievement.RefreshBadge();
            Costume.CheckBadge(true);
            Ride.RefreshBadge();
            Wing.RefreshBadge();
            Fairy.CheckBadge();
            Guild.RefreshGuildBadge();
            Items.RefreshRelicBadge();
            Mail.RefreshBadgeAndButton(false);
            Friend.RefreshBadge();
            RVROccupy.RefreshBadge();

            FieldRaid.RefreshBadge();
            Singleton<PO.Account>.Instance.DungeonManager.RefreshBadge();
            Events.RefreshBadge();

            Alliance.RefreshBadge();

            Shop.RefreshPremiumShopBadge();

            Agent.RefreshBadge();
            Shop.RefreshBadge();

            Achievement.Refresh_Oneday_Badge();
            HallOfHero.RefreshBadge();
        }

        /// <summary>
        /// 영웅 메뉴 보이기
        /// </summary>
        /// <param name="heroName">영웅 이름</param>
        public static void OtherHeroMenu(long heroIdx,  string heroName, UI.OtherHeroMenu.Pivot pivot = UI.OtherHeroMenu.Pivot.Center)
        {
            // The short overload places the menu at the world origin and treats the target as an
            // ally.
            OtherHeroMenu(heroIdx, heroName, UnityEngine.Vector3.zero, pivot, true);
        }


        public static void OtherHeroMenu(long heroIdx, string heroName, UnityEngine.Vector3 position_in_world, UI.OtherHeroMenu.Pivot pivot = UI.OtherHeroMenu.Pivot.Center, bool myAlly = true)
        {
            // Only the player's own hero is checked: if its index matches and the main hero is a
            // corpse, no menu opens.
            if (Singleton<PO.Account>.Instance.CurrentHeroData.HIDX == heroIdx && SingletonMB<World>.Instance.getMainHero().get().isCorpse())
            {
                // 죽은 상태의 ( 혹은 URC 등으로 동기화 지연이 있는 상태의 ) 자기자신은 메뉴 대상이 되지 않는다.
                return;
            }

            // View mode and any existing menu are closed first, so one menu is open at a time.
            Singleton<UI.Manager>.Instance.CloseViewMode();
            CloseOtherHeroMenu();

            // The menu is created in the MIDDLE layer under the same prefab name that
            // CloseOtherHeroMenu searches for.
            var menu = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().CreateUI<UI.OtherHeroMenu>("UIPrefab_OtherHeroMenu",
                UI.Manager.Layer.MIDDLE
                , 810
                );
            
            // Ally flag and target are set before the pivot and position are applied.
            menu.IsMyAlly = myAlly;
            menu.SetMenu(heroIdx, heroName);
            menu.ChangePivot(pivot);

            // The position is in world space; the short overload passes zero.
            menu.transform.position = position_in_world;
        }

        /// <summary>
        /// 영웅 메뉴 숨기기
        /// </summary>
        public static void CloseOtherHeroMenu()
        {
            // The menu is looked up by layer and prefab name; closing does nothing when none is
            // open.
            var otherHeroMenu = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>().GetUI<UI.OtherHeroMenu>(UI.Manager.Layer.MIDDLE, "UIPrefab_OtherHeroMenu");
            if (otherHeroMenu != null)
                otherHeroMenu.Close();
        }


        /// <summary>
        /// Returns null when there is no label manager or the label cannot be added; otherwise it
        /// fills the label and returns it.
        /// </summary>
        public static UnitLabel CreateUnitlabel(UnitRef unit, int titlePParamID, int allianceClassPParamID, Shared.GuildSimpleData guildData)
        {
            if (Singleton<UI.Manager>.Instance.UnitLabelManager == null) return null;
            
            UnitLabel info = Singleton<UI.Manager>.Instance.UnitLabelManager.AddLabel(unit);
            if (info == null) return null;

            // The title stays empty when the title data ID has no entry.
            string title = string.Empty;
            PParamData_One.Data_TitleData titleData = PParam.Instance.GetData_TitleData(titlePParamID);
            if (titleData != null)
                title = StringTable.GetString((int)PParam._Table_ID.TitleData, 0, titleData.ID);

            info.UpdateLabel(UI.LabelType.Title, title);
            info.UpdateLabel(UI.LabelType.Name, unit.get().Name);
            // Units without guild data get an empty guild label.
            info.UpdateLabel(UI.LabelType.Guild, guildData != null ? guildData.GuildName : string.Empty);
            info.UpdateGuildWarPointRankingPart(guildData);

            // Icons are set through the unit's tag index, the same key RefreshUnittagIcon uses for
            // the label lookup.
            RefreshUnittagIcon(unit.get().GetUnitTagIdx(), allianceClassPParamID, guildData);
            // Guild index 0 is passed for units without a guild.
            Singleton<UI.Manager>.Instance.UnitLabelManager.UpdateLabelColor(unit.get().GetUnitTagIdx(), guildData == null ? 0 : guildData.GIDX);
            Singleton<UI.Manager>.Instance.UnitLabelManager.ApplyOptionTag(unit, info);

            return info;
        }

        public static void RefreshUnittagIcon(int tagIdx, int allianceClassPParamID, Shared.GuildSimpleData guildData)
        {
            // Resolves the label by tag index, then the unit by the label's unit index; either
            // missing ends the method.
            UnitLabel info = Singleton<UI.Manager>.Instance.UnitLabelManager.GetUnitLabel(tagIdx);
            if (info == null) return;

            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(info.UnitIdx);
            if (!Ref.check(unit)) return;

            PParamData_One.Data_AllianceClasses Data_AllianceClasses = PParam.Instance.GetData_AllianceClasses(allianceClassPParamID);
            // Missing alliance class data returns before any icon is set, including guild and
            // occupy icons.
            if (Data_AllianceClasses == null) return;

            Singleton<UI.Manager>.Instance.UnitLabelManager.UpdateIcon(unit.get().GetUnitTagIdx(), UI.IconType.Alliance, Data_AllianceClasses.SmallIconName);

            // Guild emblems are set only for a guild with a nonzero index, and need both symbol
            // and background data; if either is missing, the method returns and skips the
            // occupy-mode part.
            if (guildData != null && guildData.GIDX != 0)
            {
                PParamData_One.Data_GuildEmblemInfo guildEmblem = PParam.Instance.GetData_GuildEmblemInfo(guildData.EmblemSymbol);
                if (guildEmblem == null) return;

                PParamData_One.Data_GuildEmblemInfo guildBackgroundEmblem = PParam.Instance.GetData_GuildEmblemInfo(guildData.EmblemBackground);
                if (guildBackgroundEmblem == null) return;

                Singleton<UI.Manager>.Instance.UnitLabelManager.UpdateIcon(unit.get().GetUnitTagIdx(),UI.IconType.Guild, guildEmblem.EmblemImage, guildBackgroundEmblem.EmblemImage);
            }

            if (Data_AllianceClasses.IsRankerLevel == 1)
            {
                Singleton<UI.Manager>.Instance.UnitLabelManager.UpdateIcon(unit.get().GetUnitTagIdx(), UI.IconType.Alliance, Data_AllianceClasses.SmallIconName);
            }

            // The occupy-mode part runs only while that game mode is current and has info for this
            // unit.
            GameMode.RVROccupy rvr = SingletonMB<World>.Instance.getGameMode<GameMode.RVROccupy>();
            if (rvr != null)
            {
                Shared.OccupyHeroResult rvrHero = rvr.GetRVRHeroInfo(unit.get().UnitIdx);
                if (rvrHero != null)
                {
                    // Hud Icon 을 위하여 Hero의 Role Emblem 정해준다.
                    if (rvrHero.nRole != 0)
                        rvr.SetRoleEmblem(rvrHero.UnitIdx, (Shared.Occupy_Role)rvrHero.nRole);

                    // Non-leaders get an empty frame, so the leader icon is still updated and any
                    // earlier crown is replaced.
                    string leaderFrame = string.Empty;
                    if(rvrHero.bLeader)
                    {
                        leaderFrame = "Occupy/ETC_Occupy_Crown";
                    }
                    Singleton<UI.Manager>.Instance.UnitLabelManager.UpdateIcon(unit.get().GetUnitTagIdx(), UI.IconType.RVRLeader, leaderFrame);
                    // The label color is refreshed again after the occupy icons, with guild index
                    // 0 when there is no guild data.
                    Singleton<UI.Manager>.Instance.UnitLabelManager.UpdateLabelColor(unit.get().GetUnitTagIdx(), guildData == null ? 0 : guildData.GIDX);
                }
            }
        }

        /// <summary>
        /// 영웅 베이스 스탯 갱신
        /// </summary>
        public static void RefreshInvenHeroBaseStat()
        {
            // The hero is read before the window check, but its stats are used only when the bag
            // window is active.
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            WorldMainUI frmMain = SingletonMB<World>.Instance.getMainUI();

            WinBag winBag = frmMain.GetWindow<WinBag>(WinID.Bag);
            // The bag's stat widget updates only while the bag window exists and is active.
            if (winBag != null && winBag.IsActive() == true)
            {
                WigInvenHeroBaseStat wig = frmMain.GetWidget<WigInvenHeroBaseStat>();
                if (wig != null)
                    wig.SetStats(hero.get().getStat());
            }
        }

        /// <summary>
        /// Returns false when the main UI or its battle controller is missing, otherwise the
        /// controller's secondary-slot state.
        /// </summary>
        public static bool IsSecondarySkillOpen()
        {
            WorldMainUI frmMain = SingletonMB<World>.Instance.getMainUI();
            if (frmMain != null)
            {
                WigBattleController wud = frmMain.WigBattleController;
                if (wud != null)
                    return wud.IsOpenSecondarySkill();
            }

            return false;
        }
    }
}
