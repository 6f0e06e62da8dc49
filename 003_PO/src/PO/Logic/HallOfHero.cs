/*
 * Client logic for the Hall of Hero screen. It requests awaken data and rewards from the game
 * server through an IGameSender and writes the replies into the shared
 * Account.Instance.AwakenData. It then redraws the Hall of Hero widgets and the main menu badge.
 * prepare must run first, because it fetches the sender that every request uses and wires the
 * slot-selection event and the exp button callbacks. Bonus exp injection picks the target hero and
 * whether it is on the normal or awaken level track, sends a capped amount and applies the reply.
 * The class also decides whether the hall is open and adds or removes bonus stats on the player's
 * hero.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Shared;
using PO.UI;
using PO.Network;
using static PParam3.PParamData_One;
using UnityEngine;

namespace PO.Logic
{
    public static class HallOfHero
    {
        /// <summary>
        /// Assigned only in prepare. Every Req method calls through it, so prepare has to run
        /// before any request is made.
        /// </summary>
        static IGameSender _game_sender;

        /// <summary>
        /// Hooks into the hero slot selection event with += while the three exp button callbacks
        /// are plain assignments. A second call would subscribe the two handlers twice, but would
        /// only replace the button callbacks.
        /// </summary>
        public static void prepare()
        {
            _game_sender = Interface.sender<IGameSender>();
            HallOfHeroSlot.OnSelectHeroSlot += UpdateHallOfHeroSlotsUI;
            HallOfHeroSlot.OnSelectHeroSlot += UpdateExpInfo;
            WigHallOfHeroExpInfo.OnPressExpBtn_Start = OnPressExpBtn_Start;
            WigHallOfHeroExpInfo.OnPressExpBtn_Interval = OnPressExpBtn_Interval;
            WigHallOfHeroExpInfo.OnPressExpBtn_Finish = OnPressExpBtn_Finish;
        }

        /// <summary>
        /// Shows the network indicator until the reply arrives. It then copies awaken level and exp
        /// into AwakenData and redraws the slots before it writes the reward amounts and bonus exp.
        /// A slot redraw at that point therefore sees the new level and exp but the earlier reward
        /// and bonus values. The optional callback receives the raw reply last.
        /// </summary>
        public static void ReqHollOfHeros(Action<HollOfHerosData> callback = null)
        {
            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqHollOfHeros(data =>
            {
                Manager.Instance.HideNetworkResponse();
                Account.Instance.AwakenData.AwakenLevel = data.AwakenLevel;
                Account.Instance.AwakenData.AwakenExp = data.AwakenExp;
                UpdateHallOfHeroSlotsUI();

                Account.Instance.AwakenData.AwakenRewardLowAmount = data.AwakenRewardLowAmount;
                Account.Instance.AwakenData.AwakenRewardHightAmount = data.AwakenRewardHightAmount;
                Account.Instance.AwakenData.BonusExp = data.BonusExp;

                if (callback != null)
                    callback(data);
            });
        }

        /// <summary>
        /// Claims the awaken level rewards, where low and high are the counts of the two reward
        /// kinds. On SUCCESS the popup title is taken from the reward item's name, then currency
        /// and received items are applied. A full inventory shows a notice box. Every other error
        /// code only hides the indicator.
        /// </summary>
        public static void ReqReceiveAwakenReward(int low, int high)
        {
            Manager.Instance.ShowNetworkResponse();
            _game_sender.ReqReceiveAwakenReward(low, high, (error, itemDataList, costDataList) =>
            {
                Manager.Instance.HideNetworkResponse();
                switch (error)
                {
                    case Error_HollOfHeros.SUCCESS:
                        // The title stays empty when neither low nor high is positive.
                        string title = "";
                        if ( low > 0 )
                        {
                            var itemD = PParam.Instance.GetData_Item(SharedConstants.AWAKEN_REWARD_LOW_ITEM);
                            if ( itemD == null )
                            {
                                Logger.error("각성 레벨 보상이 없는 아이템이다 : {0}", SharedConstants.AWAKEN_REWARD_LOW_ITEM);
                                // This return leaves the whole reply lambda, so the result popup,
                                // the currency update and the item receipt are all skipped.
                                return;
                            }

                            title = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, itemD.ID);
                        }
                        // When both counts are positive this assignment overwrites the low item's
                        // name. For example, low=2 and high=1 gives a title with the high reward
                        // item's name only.
                        if ( high > 0 )
                        {
                            var itemD = PParam.Instance.GetData_Item(SharedConstants.AWAKEN_REWARD_HIGH_ITEM);
                            if ( itemD == null )
                            {
                                Logger.error("각성 레벨 보상이 없는 아이템이다 : {0}", SharedConstants.AWAKEN_REWARD_HIGH_ITEM);
                                return;
                            }

                            title = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, itemD.ID);
                        }
                        // The popup is built before currency and items are applied; all three use
                        // the same reply lists.
                        _ShowHallOfHeroResult(title, itemDataList, costDataList);
                        Items.updateCurrency(costDataList, _ID_IMS_Action_ID.IMS_ACTION_AWAKEN_LEVEL_REWARD);
                        Items.ReceiveItemList(itemDataList);
                        break;
                    case Error_HollOfHeros.FAILED_ITEM_STORAGE_SHORTAGE:
                        SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                            StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE),
                            StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_FULLINVENTORY),
                            eMessageBox.OK,
                            "SndUI_Popup_01");
                        break;
                    // These cases fall through to default and do nothing further.
                    case Error_HollOfHeros.FAILED_UNKOWN:
                    case Error_HollOfHeros.FAILED_LACK_COST_USE_CONTENTS:
                    default:
                        break;
                }
            });
        }

        /// <summary>
        /// Applies awaken values that arrive without a request of this class. AwakenData is written
        /// first, then the exp panel, the level panel and the reward panel are redrawn from the
        /// passed values. RefreshBadge runs last because it reads the AwakenData just written.
        /// </summary>
        public static void ReceiveAwakenInfo(int level, long exp, int rewardLowAmount, int rewardHighAmount, int bonusExp)
        {
            Account.Instance.AwakenData.AwakenLevel = level;
            Account.Instance.AwakenData.AwakenExp = exp;
            Account.Instance.AwakenData.AwakenRewardLowAmount = rewardLowAmount;
            Account.Instance.AwakenData.AwakenRewardHightAmount = rewardHighAmount;
            Account.Instance.AwakenData.BonusExp = bonusExp;
            UpdateExpInfo(WigHallOfHeroSlots.SelectedHeroID, bonusExp);
            UpdateAwakenLevelUI(level, exp);
            UpdateRewardUI(rewardLowAmount, rewardHighAmount);
            RefreshBadge();
        }
        
        /// <summary>
        /// Injects part of the bonus exp pool into the hero selected in the slots widget. The
        /// PacketChecker lock drops calls while a previous injection is still waiting for its
        /// reply. The lock is set only after every early return below and is released first in the
        /// reply, whether or not it succeeded.
        /// </summary>
        public static void ReqUseAwakenBonusExp()
        {
            if ( Singleton<PacketChecker>.Instance.IsLock(PacketCheckType.HallOfHero_BonusExp) )
                return;

            var heroPParamID = (int)WigHallOfHeroSlots.SelectedHeroID;

            var mainHero = SingletonMB<World>.Instance.getMainHero();
            // If the main hero reference fails the check, only an error is logged and the
            // injection continues without the battle stance test.
            if (Ref.check(mainHero))
            {
                // The currently played hero cannot take bonus exp while in battle stance; a system
                // message is pushed instead.
                if (mainHero.get().getBattleStance() == BattleStance.Battle && heroPParamID == Account.Instance.CurrentHeroData.PParamID)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(755298);
                    return;
                }
            }
            else
            {
                Logger.error("메인히어로가 null이다!!! - ReqUseAwakenBonusExp");
            }

            // Snapshot taken before sending. The reply's exp is the remaining pool, so the
            // injected amount is oldBonusExp minus it. For example, 500 before and 380 in the
            // reply means 120 was injected.
            long oldBonusExp = Account.Instance.AwakenData.BonusExp;
            bool isPreMaxLevel;
            int oldLevel;
            long characterIndex;
            // The row count of the exp table is the max normal level. A hero at or above it feeds
            // the awaken level instead.
            var maxLevel = PParam.Instance.GetAllData_ExpTable().Count;

            //경험치를 주입하려는 캐릭터가 메인 캐릭인지, 서브 캐릭인지 체크
            if (heroPParamID == Account.Instance.CurrentHeroData.PParamID) //메인 캐릭에 주입
            {
                // isPreMaxLevel records which track is being fed, and oldLevel keeps that track's
                // current level for the level-up comparison in the reply.
                if (Account.Instance.CurrentHeroData.Level >= maxLevel) //이미 최대 레벨이다
                {
                    if(Account.Instance.AwakenData.AwakenLevel >= SharedConstants.MAX_AWAKEN_LEVEL)
                    {
                        //이미 각성 레벨 최대라서 더 이상 올릴 수 없어요.
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(755300);
                        return;
                    }

                    isPreMaxLevel = true;
                    oldLevel = Account.Instance.AwakenData.AwakenLevel;
                }
                else
                {
                    isPreMaxLevel = false;
                    oldLevel = Account.Instance.CurrentHeroData.Level;
                }

                characterIndex = Account.Instance.CurrentHeroData.HIDX;
            }
            else //서브 캐릭에 주입
            {
                // The sub hero is matched by PParamID in CurrentHeroList. A hero that is not owned
                // sends nothing.
                var subHero = Account.Instance.CurrentHeroList.Find(v => v.PParamID == heroPParamID);
                if (subHero == null)
                {
                    Logger.error("보유하지 않은 영웅에 각성 보너스 경험치를 주입하려고 한다!!! - ReqUseAwakenBonusExp");
                    return;
                }

                if (subHero.Level >= maxLevel)
                {
                    if (Account.Instance.AwakenData.AwakenLevel >= SharedConstants.MAX_AWAKEN_LEVEL)
                    {
                        //이미 각성 레벨 최대라서 더 이상 올릴 수 없어요.
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(755300);
                        return;
                    }

                    isPreMaxLevel = true;
                    oldLevel = Account.Instance.AwakenData.AwakenLevel;
                }
                else
                {
                    isPreMaxLevel = false;
                    oldLevel = subHero.Level;
                }
                characterIndex = subHero.HIDX;
            }

            // Locked here, after all checks, so an early return above never leaves the lock held.
            Singleton<PacketChecker>.Instance.ForceLock(PacketCheckType.HallOfHero_BonusExp);
            SoundHelper.startSound("SndUI_Growth_Gage_01", null, Vector3.zero, false, 0f, true, false);

            // The amount sent is computed by _GetReqBonusExp for the same hero; characterIndex
            // identifies the hero to the server.
            _game_sender.ReqUseAwakenBonusExp(characterIndex, _GetReqBonusExp(heroPParamID), (error, exp, levelup) =>
            {
                Singleton<PacketChecker>.Instance.UnLock(PacketCheckType.HallOfHero_BonusExp);
                if (error == Error_HollOfHeros.SUCCESS)
                {
                    // Cast to int where it is added to a sub hero's exp below.
                    var amount = oldBonusExp - exp;   //주입한 경험치 양

                    if (heroPParamID == Account.Instance.CurrentHeroData.PParamID) //메인 캐릭에 주입
                    {
                        // For the main hero this reply only compares oldLevel with the values
                        // currently in Account; it does not raise them itself. An effect shows
                        // only if the level or awaken level was already raised elsewhere, such as
                        // in ReceiveAwakenInfo, by the time the reply is handled.
                        if (isPreMaxLevel) //레벨이 꽉찬 상태에서 각성 레벨을 올렸다
                        {
                            if (oldLevel < Account.Instance.AwakenData.AwakenLevel)
                            {
                                ShowLevelupEffect(true);
                            }
                        }
                        else//아직 레벨이 꽉 차지 않은 상태에서 레벨을 올렸다
                        {
                            if (oldLevel < Account.Instance.CurrentHeroData.Level)
                            {
                                //레벨업했군요
                                ShowLevelupEffect(false);
                            }
                        }
                    }
                    else //서브 캐릭에 주입
                    {
                        if (isPreMaxLevel) //레벨이 꽉찬 상태에서 각성 레벨을 올렸다
                        {
                            if (oldLevel < Account.Instance.AwakenData.AwakenLevel)
                            {
                                ShowLevelupEffect(true);
                            }
                        }
                        else
                        {
                            // The sub hero is looked up again because the reply runs later. Its
                            // exp and level are kept locally from the reply here, unlike the main
                            // hero's.
                            var subHero = Account.Instance.CurrentHeroList.Find(v => v.PParamID == heroPParamID);
                            if (subHero == null)
                            {
                                Logger.error("보유하지 않은 영웅에 각성 보너스 경험치를 주입하려고 한다!!! - ReqUseAwakenBonusExp");
                                return;
                            }

                            subHero.Exp += (int)amount;
                            // The reply's flag raises Level by exactly one, regardless of how much
                            // exp was added.
                            if (levelup)
                            {
                                //레벨업 했다
                                subHero.Level += 1;
                                ShowLevelupEffect(false);
                                // The analytics event is sent with the level after the increment.
                                SingletonMB<AnalyticsMain>.Instance.SendLevelUpEvent(SingletonMB<AnalyticsMain>.Instance.SingularModule, (_ID_Hero)heroPParamID, subHero.Level);
                            }
                        }
                    }

                    // The remaining pool from the reply replaces BonusExp, and both panels are
                    // redrawn with it.
                    Account.Instance.AwakenData.BonusExp = exp;
                    UpdateHallOfHeroSlotsUI();
                    UpdateExpInfo(WigHallOfHeroSlots.SelectedHeroID, exp);
                }
                else
                {
                    // On failure BonusExp and the UI are left untouched; the lock was already
                    // released above.
                    Logger.error("각성 경험치 주입 실패!!! - 받은 exp : {0}", exp);
                }
            });
        }

        /// <summary>
        /// Returns the amount for one injection: the exp span of the hero's current level, divided
        /// by 10 and rounded up, capped by the pool. The span comes from the awaken table when the
        /// hero is at or above max level, otherwise from the normal exp range. For example, a span
        /// of 1234 gives 124; with a pool of 100 the result is 100.
        /// </summary>
        static int _GetReqBonusExp(int heroPParamID)
        {
            int gap;
            var maxLevel = PParam.Instance.GetAllData_ExpTable().Count;

            if (heroPParamID == Account.Instance.CurrentHeroData.PParamID)
            {
                if (Account.Instance.CurrentHeroData.Level >= maxLevel)
                {
                    var start_exp = Account.GetAwakenStartExp();
                    gap = (int)(Account.GetAwakenEndExp() - start_exp);
                }
                else
                {
                    // For the main hero below max level the live unit's start and end exp are
                    // used, rather than the Account lookup used for sub heroes.
                    var hero = SingletonMB<World>.Instance.getMainHero();
                    var start_exp = hero.get().getStartExp();
                    gap = hero.get().getEndExp() - start_exp;
                }
            }
            else
            {
                var subHero = Account.Instance.CurrentHeroList.Find(v => v.PParamID == heroPParamID);
                if (subHero == null)
                {
                    Logger.error("보유하지 않은 영웅에 각성 보너스 경험치를 주입하려고 한다!!! - ReqUseAwakenBonusExp");
                    // Returns 0 for a hero that is not owned. ReqUseAwakenBonusExp already returns
                    // before this case can reach it from there.
                    return 0;
                }
                if (subHero.Level >= maxLevel)
                {
                    var start_exp = Account.GetAwakenStartExp();
                    gap = (int)(Account.GetAwakenEndExp() - start_exp);
                }
                else
                {
                    var start_exp = Account.GetStartExp(subHero.PParamID);
                    gap = Account.GetEndExp(subHero.PParamID) - start_exp;
                }
            }

            // Integer ceiling division by 10: 1230 gives 123 and 1231 gives 124.
            if ((gap % 10) != 0)
            {
                gap /= 10;
                gap++;
            }
            else
            {
                gap /= 10;
            }

            return Math.Min(Account.Instance.AwakenData.BonusExp, gap);
        }

        /// <summary>
        /// Plays either the awaken or the normal level-up effect on the currently selected slot.
        /// Nothing happens when the main UI or the slots widget is absent.
        /// </summary>
        static void ShowLevelupEffect(bool awakenLevelup)
        {
            var ui = SingletonMB<World>.Instance.getMainUI();
            if (ui != null)
            {
                var wigHallOfHeroSlots = ui.GetWidget<WigHallOfHeroSlots>();
                if (wigHallOfHeroSlots != null)
                {
                    if (awakenLevelup)
                    {
                        wigHallOfHeroSlots.ShowAwakenLevelupEffect(WigHallOfHeroSlots.SelectedHeroID);
                    }
                    else
                    {
                        wigHallOfHeroSlots.ShowLevelupEffect(WigHallOfHeroSlots.SelectedHeroID);
                    }
                }
            }
        }
        
        /// <summary>
        /// Redraws the slots for the selected hero; it also serves as the handler for the slot
        /// selection event hooked in prepare.
        /// </summary>
        public static void UpdateHallOfHeroSlotsUI()
        {
            UpdateHallOfHeroSlotsUI(WigHallOfHeroSlots.SelectedHeroID);
        }
        public static void UpdateHallOfHeroSlotsUI(_ID_Hero seletedHeroID)
        {
            // Each UI updater below does nothing unless the Hall of Hero window is active.
            var ui = SingletonMB<World>.Instance.getMainUI();
            if (ui != null && ui.IsActiveWindow(WinID.HallOfHero))
            {
                var wigHallOfHeroSlots = ui.GetWidget<WigHallOfHeroSlots>();
                if (wigHallOfHeroSlots != null)
                {
                    wigHallOfHeroSlots.UpdateUI(seletedHeroID);
				}
			}
        }

        /// <summary>
        /// The widget is updated only when its window is open, but CalculateAwakenExp runs in every
        /// case, so the account's awaken exp values follow the level even while the window is
        /// closed.
        /// </summary>
        public static void UpdateAwakenLevelUI(int level, long exp)
        {
            var ui = SingletonMB<World>.Instance.getMainUI();
            if (ui != null && ui.IsActiveWindow(WinID.HallOfHero))
            {
                var wigHallOfHeroAwakenLevel = ui.GetWidget<WigHallOfHeroAwakenLevel>();
                if(wigHallOfHeroAwakenLevel != null)
                {
                    wigHallOfHeroAwakenLevel.UpdateUI(level, exp);
                }
            }

            Account.CalculateAwakenExp(level);
        }

        public static void UpdateRewardUI(int rewardLowAmount, int rewardHighAmount)
        {
            var ui = SingletonMB<World>.Instance.getMainUI();
            if (ui != null && ui.IsActiveWindow(WinID.HallOfHero))
            {
                var wigHallOfHeroReward = ui.GetWidget<WigHallOfHeroReward>();
                if (wigHallOfHeroReward != null)
                {
                    wigHallOfHeroReward.UpdateUI(rewardLowAmount, rewardHighAmount);
                }
            }
        }

        /// <summary>
        /// Overload for the selection event that reads the pool from AwakenData.
        /// </summary>
        public static void UpdateExpInfo(_ID_Hero seletedHeroID)
        {
            UpdateExpInfo(seletedHeroID, Account.Instance.AwakenData.BonusExp);
        }
        public static void UpdateExpInfo(_ID_Hero seletedHeroID, long bonusExp)
        {
            var ui = SingletonMB<World>.Instance.getMainUI();
            if (ui != null && ui.IsActiveWindow(WinID.HallOfHero))
            {
                var wigHallOfHeroExpInfo = ui.GetWidget<WigHallOfHeroExpInfo>();
                if (wigHallOfHeroExpInfo != null)
                {
                    wigHallOfHeroExpInfo.UpdateUI(seletedHeroID, bonusExp);
                }
            }
        }

        /// <summary>
        /// The hall is open as soon as any owned hero reaches the OpenLV of the contents control
        /// record fetched here. An empty hero list gives false.
        /// </summary>
        public static bool IsHallOfHeroOpen()
        {
            var dataOpen = PParam.Instance.GetData_ContentsControll(736697);
            var currentHeroID = Account.Instance.CurrentHeroID;
            var heroDataList = Account.Instance.CurrentHeroList;

            for (var i = 0; i < heroDataList.Count; ++i)
            {
                var level = 0;
                // For the hero currently played, the level is read from CurrentHeroData instead of
                // its list entry.
                if (heroDataList[i].PParamID == (int)currentHeroID)
                    level = Account.Instance.CurrentHeroData.Level;
                else
                    level = heroDataList[i].Level;

                if (level >= dataOpen.OpenLV)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True only when the hall is open and some owned hero's level exceeds the given level by
        /// at least HOLLOFHEROS_APPLAY_STAT_LEVEL_DIFF. For example, if that constant were 10, a
        /// level of 30 would qualify once any hero reached 40.
        /// </summary>
        public static bool IsHallOfHeroBonusApplied(int level)
        {
            if (!IsHallOfHeroOpen())
                return false;

            var heroDataList = Account.Instance.CurrentHeroList;
            for (var i = 0; i < heroDataList.Count; ++i)
            {
                if (heroDataList[i].Level - level >= SharedConstants.HOLLOFHEROS_APPLAY_STAT_LEVEL_DIFF)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Acts only on the player's own hero. At spawn (born) the bonus is added when it applies
        /// at the current level. On a level change it is removed only when it applied at prevLevel
        /// and no longer applies at level; a change in the other direction adds nothing here.
        /// </summary>
        public static void ApplyHallOfHeroBonusStat(UnitRef owner, int prevLevel, int level, bool born)
        {
            if (!SingletonMB<World>.Instance.isMyHero(owner))
                return;

            if(born)
            {
                if (IsHallOfHeroBonusApplied(level))
                    _ApplyHallOfHeroBonusStat(owner, true);
            }
            else
            {
                var oldBonus = IsHallOfHeroBonusApplied(prevLevel);
                var newBonus = IsHallOfHeroBonusApplied(level);

                if (oldBonus == true && newBonus == false)
                    _ApplyHallOfHeroBonusStat(owner, false);
            }
        }

        /// <summary>
        /// The bonus row is chosen by the main account hero's class and level, not by the owner's.
        /// Its two stats are added to or removed from both the live unit stat and the stat used for
        /// battle power. A removal therefore subtracts the row matching the main hero's level at
        /// the time of removal.
        /// </summary>
        static void _ApplyHallOfHeroBonusStat(UnitRef owner, bool increase)
        {
            var mainAccountHeroData = Account.GetMainAccountHero();
            var data = PParam.FindData<int, Data_BonusStat>(PParam.Instance.GetAllData_BonusStat(),
                v => v.Class == mainAccountHeroData.PParamID && v.Level == mainAccountHeroData.Level);

            var hero = owner.asHero();
            var ownerStat = owner.get().getStat();
            var lobbyStat = hero.get().GetStatForBattlePower();

            var statInfoData1 = PParam.Instance.GetData_StatInfo((int)data.BonusStat01);
            if (increase)
            {
                ownerStat.increase((_ID_StatInfo)statInfoData1.ID, data.BonusStat01Value);
                lobbyStat.increase((_ID_StatInfo)statInfoData1.ID, data.BonusStat01Value);
            }
            else
            {
                ownerStat.decrease((_ID_StatInfo)statInfoData1.ID, data.BonusStat01Value);
                lobbyStat.decrease((_ID_StatInfo)statInfoData1.ID, data.BonusStat01Value);
            }

            var statInfoData2 = PParam.Instance.GetData_StatInfo((int)data.BonusStat02);
            if (increase)
            {
                ownerStat.increase((_ID_StatInfo)statInfoData2.ID, data.BonusStat02Value);
                lobbyStat.increase((_ID_StatInfo)statInfoData2.ID, data.BonusStat02Value);
            }
            else
            {
                ownerStat.decrease((_ID_StatInfo)statInfoData2.ID, data.BonusStat02Value);
                lobbyStat.decrease((_ID_StatInfo)statInfoData2.ID, data.BonusStat02Value);
            }

            // Both stat sets are recalculated once, after both bonus entries have been applied.
            ownerStat.calculate();
            lobbyStat.calculate();
        }

        /// <summary>
        /// Opens the item list popup with an effect, the given title and a common description,
        /// listing the items and currency changes merged into one set.
        /// </summary>
        static void _ShowHallOfHeroResult(string title, List<Shared.ItemData> itemDataList, List<Shared.CostData> costDataList)
        {
            var wigUIResult = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemList>(eMessageBox.ItemList, "SndUI_Popup_01", 1);
            wigUIResult.ShowFX("FX/Prefabs/FXUI/FX_UI_KiKiAssist_Reward_L");
            wigUIResult.setTitle(title);
            wigUIResult.setDesc(StringTable.GetString(_ID_TextTable.T_COMMON_GET_ITEM));
            wigUIResult.SetData(Items.ConvertToCostSetForUIResult(itemDataList, costDataList), null);
        }

        /// <summary>
        /// Shows the Hall of Hero badge on the main menu permanently while either reward count is
        /// unclaimed or the bonus pool has reached its cap, and hides it otherwise. It returns
        /// early when World, the main UI or the main menu does not exist.
        /// </summary>
        public static void RefreshBadge()
        {
            if(SingletonMB<World>.Instance == null || SingletonMB<World>.Instance.getMainUI() == null)
            {
                return;
            }

            var wigMainMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
            if(wigMainMenu == null)
            {
                return;
            }

            var badgeState = BadgeState.Hide;
            if(Account.Instance.AwakenData.AwakenRewardLowAmount > 0 || 
                Account.Instance.AwakenData.AwakenRewardHightAmount > 0 ||
                _IsMaxBonusExp())
            {
                badgeState = BadgeState.Always;
            }

            wigMainMenu.SetHallOfHeroBadge(badgeState);
        }

        /// <summary>
        /// The cap is the value of the shared constant record fetched here; it counts as reached
        /// once BonusExp equals or passes it.
        /// </summary>
        static bool _IsMaxBonusExp()
        {
            var maxBonusExp = PParam.Instance.GetData_ShareConstant(753829).Value;
            return maxBonusExp <= Account.Instance.AwakenData.BonusExp;
        }

        /// <summary>
        /// Both press start and every repeat tick send an injection. Holding the button keeps
        /// injecting, while the PacketChecker lock drops ticks that arrive during a pending reply.
        /// </summary>
        public static void OnPressExpBtn_Start()
        {
            ReqUseAwakenBonusExp();
        }

        public static void OnPressExpBtn_Interval()
        {
            ReqUseAwakenBonusExp();
        }

        /// <summary>
        /// Releasing the button needs no action.
        /// </summary>
        public static void OnPressExpBtn_Finish()
        { }

        /// <summary>
        /// Picks the illustration texture for a hero. Base classes (secondClassID 0) map to fixed
        /// names for the four heroes listed, and second classes take the name from their data row.
        /// An unlisted hero or a missing row yields an empty string.
        /// </summary>
        public static string GetIllustTextureName(_ID_Hero hero_id, int secondClassID)
        {
            if (secondClassID == 0)
            {
                switch (hero_id)
                {
                    case _ID_Hero.H_Warrior: return "awaken_image_01";
                    case _ID_Hero.H_Assassin: return "awaken_image_02";
                    case _ID_Hero.H_Mage: return "awaken_image_03";
                    case _ID_Hero.H_Gunslinger: return "awaken_image_04";
                }
            }
            else
            {
                var data = PParam.Instance.GetData_SecondClass(secondClassID);
                if (data != null)
                {
                    return data.TexImage_HallOfHero;
                }
            }
            return "";
        }
    }
}
