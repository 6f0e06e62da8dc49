/*
 * Client-side logic for passive cards. Each request goes through a game sender obtained in
 * prepare; the network-response indicator is shown before the request and hidden in the reply
 * handler, and returned cost and item data are applied before the caller's callback runs. Open and
 * FX calls reach the passive card list widget only while the skill window is active. Stat code
 * adds or removes used cards' stats, plus set bonuses chosen by how many cards reach each
 * appraisal grade, on both of the main hero's stat objects. prepare must run before any Req
 * method, because every Req method dereferences the sender field.
 */
using PO.UI;
using static PParam3.PParamData_One;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace PO.Logic
{
    public static class PassiveCard
    {
        /// <summary>
        /// Null until prepare runs, so a Req call made before then throws a NullReferenceException.
        /// </summary>
        static Network.IGameSender _game_Sender = null;

        /// <summary>
        /// 일반 패시브 카드 정보
        /// 패시브 카드 초기화
        /// </summary>
        public static void prepare()
        {
            // The sender is fetched once and reused by every later request.
            _game_Sender = Network.Interface.sender<Network.IGameSender>();
        }

        /// <summary>
        /// 매 프레임마다 갱신
        /// </summary>
        /// <param name="elapsed_time"></param>
        public static void Update(float elapsed_time)
        {

        }



        /// <summary>
        /// 패시브 카드 정보 요청
        /// </summary>
        /// <param name="callback"></param>
        public static void ReqPassiveCardInfo(System.Action callback)
        {
            // The indicator is hidden only inside the reply handler, so it stays up until the
            // reply arrives.
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();
            _game_Sender.Req_PassiveCardInfo(delegate (List<Shared.PassiveCard> passiveCardList)
            {
                Singleton<UI.Manager>.Instance.HideNetworkResponse();
                // The account's list is replaced as a whole. CalculateGrade, ApplyPassiveCardStat,
                // GetPassiveCardBattlePower and CheckProudPassiveCard all read this list. Of the
                // requests here, only this one stores its returned list on the account; the others
                // only pass their list to the callback.
                Singleton<PO.Account>.Instance.PassiveCardList = passiveCardList;
                // A null callback is allowed. The account list is still updated.
                if (callback != null)
                    callback();
            });
        }


        /// <summary>
        /// 패시브 카드 활성화
        /// </summary>
        /// <param name="cardOrder"></param>
        /// <param name="cardDirection"></param>
        /// <param name="callback"></param>
        public static void ReqPassiveCardActivation(int cardOrder, int cardDirection, System.Action<List<Shared.PassiveCard>> callback)
        {
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();
            // The reply carries the new card list plus item and cost data, which are applied here
            // before the caller sees the list.
            _game_Sender.Req_PassiveCardActivation(cardOrder, cardDirection, delegate (List<Shared.PassiveCard> passiveCardList, List<ItemData> itemDataList, List<CostData> costDataList)
            {
                Singleton<UI.Manager>.Instance.HideNetworkResponse();
                // Cost data is applied to currency first and items second, both before the
                // callback, so the callback runs with wallet and inventory already updated.
                Items.updateCurrency(costDataList, _ID_IMS_Action_ID.IMS_ACTION_AWAKEN_LEVEL_REWARD);
                Items.ReceiveItemList(itemDataList);
                if (callback != null)
                    callback(passiveCardList);
            });
        }

        /// <summary>
        /// 패시브 카드 인챈트
        /// </summary>
        /// <param name="cardOrder"></param>
        /// <param name="cardDirection"></param>
        /// <param name="callback"></param>
        public static void ReqPassiveCardEnchant(int cardOrder, int cardDirection, int round, System.Action<List<IntPair>, List<Shared.PassiveCard>> callback)
        {
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();
            // round is sent to the server unchanged. The reply's IntPair result list is passed to
            // the callback first, together with the card list.
            _game_Sender.Req_PassiveCardEnchant(cardOrder, cardDirection, round, delegate (List<IntPair> resultList, List<Shared.PassiveCard> passiveCardList, List<ItemData> itemDataList, List<CostData> costDataList)
            {
                Singleton<UI.Manager>.Instance.HideNetworkResponse();
                // Currency and items are updated in the same order as in the activation request.
                Items.updateCurrency(costDataList, _ID_IMS_Action_ID.IMS_ACTION_AWAKEN_LEVEL_REWARD);
                Items.ReceiveItemList(itemDataList);
                if (callback != null)
                    callback(resultList, passiveCardList);
            });
        }

        /// <summary>
        /// 패시브 카드 리셋
        /// </summary>
        /// <param name="cardOrder"></param>
        /// <param name="cardDirection"></param>
        /// <param name="callback"></param>
        public static void ReqPassiveCardReset(int cardOrder, int cardDirection, PassiveCardResetType costType, System.Action<List<Shared.PassiveCard>> callback)
        {
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();
            // costType is forwarded so that the server chooses which cost to charge. The charged
            // amounts come back in costDataList.
            _game_Sender.Req_PassiveCardReset(cardOrder, cardDirection, costType, delegate (List<Shared.PassiveCard> passiveCardList, List<ItemData> itemDataList, List<CostData> costDataList)
            {
                Singleton<UI.Manager>.Instance.HideNetworkResponse();
                Items.updateCurrency(costDataList, _ID_IMS_Action_ID.IMS_ACTION_AWAKEN_LEVEL_REWARD);
                Items.ReceiveItemList(itemDataList);
                if (callback != null)
                    callback(passiveCardList);
            });
        }


        /// <summary>
        /// Unlike the other requests, this reply carries only the card list, so no currency or
        /// items are touched.
        /// </summary>
        public static void ReqPassiveCardChange(int cardOrder, int cardDirection, System.Action<List<Shared.PassiveCard>> callback)
        {
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();
            _game_Sender.Req_PassiveCardChange(cardOrder, cardDirection, delegate (List<Shared.PassiveCard> passiveCardList)
            {
                Singleton<UI.Manager>.Instance.HideNetworkResponse();
                if (callback != null)
                    callback(passiveCardList);
            });
        }





        /// <summary>
        /// 패시브 카드 정보 갱신
        /// </summary>
        /// <param name="passiveCardList"></param>
        public static void UpdateUI(List<Shared.PassiveCard> passiveCardList, int prevBattlePower)
        {
            // The widgets are refreshed only when the main UI exists and the skill window is
            // active. The stat update below runs in every case.
            WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
            

            //// 스킬 창
            if (main_ui != null)
            {
                //// 패시브 카드 리스트
                if (main_ui.IsActiveWindow(WinID.Skill))
                {
                    WigPassiveCardList wigPassiveCardList = main_ui.GetWidget<WigPassiveCardList>();
                    if (wigPassiveCardList != null)
                        wigPassiveCardList.RefreshUI(passiveCardList);

                    // The effect viewer is rebuilt from scratch after the list refresh, not
                    // updated from passiveCardList.
                    WigPassiveCardEffectViewer wigPassiveCardEffectViewer = main_ui.GetWidget<WigPassiveCardEffectViewer>();
                    if (wigPassiveCardEffectViewer != null)
                        wigPassiveCardEffectViewer.InitPassiveCardEffectList();
                }
            }


            //// 능력치 UI
            _UpdateStatUI(prevBattlePower);
        }

        /// <summary>
        /// Adds the current cards' stats, then compares battle power with the caller's earlier
        /// value. ApplyPassiveCardStat(true) adds on top of what is already there. If the previous
        /// contributions were not first removed with ApplyPassiveCardStat(false), while the old
        /// list was still on the account, they are counted twice.
        /// </summary>
        private static void _UpdateStatUI(int prevBattlePower)
        {
            // 패시브 카드 적용
            ApplyPassiveCardStat(true);

            // The battle-power stat is read after the increase above, so it already includes the
            // cards and the set bonuses.
            UnitStat stat = SingletonMB<World>.Instance.getMainHero().get().GetStatForBattlePower();
            if (stat != null)
            {
                int curBattlePower = (int)stat.getStat(_ID_StatInfo.STAT_BattlePower);

                // Example: prevBattlePower 1000 and curBattlePower 1200 play the effect from 1000
                // to 1200. An equal or lower value plays nothing.
                if (curBattlePower > prevBattlePower)
                {
                    Heroes.BattlePowerFX(prevBattlePower, curBattlePower);
                }
            }
            else
            {
                // Only logged. No effect plays and no exception is raised.
                Logger.error("@passiveCard, battlePower is null");
            }
        }

        /// <summary>
        /// 패시브 카드 활성화 UI 오픈.
        /// </summary>
        /// <param name="cardOrder"></param>
        /// <param name="CardDirection"></param>
        public static void OpenPassiveCardActivateUI(int cardOrder, int CardDirection)
        {
            // Does nothing when there is no main UI or the skill window is closed.
            WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
            //// 스킬 창
            if (main_ui != null)
            {
                //// 패시브 카드 리스트
                if (main_ui.IsActiveWindow(WinID.Skill))
                {
                    WigPassiveCardList wigPassiveCardList = main_ui.GetWidget<WigPassiveCardList>();
                    if (wigPassiveCardList != null)
                        wigPassiveCardList.OpenPassiveCardActivateUI(cardOrder, CardDirection);
                }
            }
        }


        /// <summary>
        /// level is passed straight to the widget. Like the other Open methods, this does nothing
        /// while the skill window is inactive.
        /// </summary>
        public static void OpenPassiveCardEnchantUI(int cardOrder, int cardDirection, int level)
        {
            WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
            //// 스킬 창
            if (main_ui != null)
            {
                //// 패시브 카드 리스트
                if (main_ui.IsActiveWindow(WinID.Skill))
                {
                    WigPassiveCardList wigPassiveCardList = main_ui.GetWidget<WigPassiveCardList>();
                    if (wigPassiveCardList != null)
                        wigPassiveCardList.OpenPassiveCardEnchantUI(cardOrder, cardDirection, level);
                }
            }
        }

        /// <summary>
        /// Opens the result view with the enchant result list, then rebuilds the effect viewer so
        /// that it reflects the enchanted values.
        /// </summary>
        public static void OpenPassiveCardEnchantResultUI(int cardOrder, int cardDirection, int level, List<IntPair> resultList)
        {
            WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();

            //// 스킬 창
            if (main_ui != null)
            {
                //// 패시브 카드 리스트
                if (main_ui.IsActiveWindow(WinID.Skill))
                {
                    WigPassiveCardList wigPassiveCardList = main_ui.GetWidget<WigPassiveCardList>();
                    if (wigPassiveCardList != null)
                        wigPassiveCardList.OpenPassiveCardEnchantResultUI(cardOrder, cardDirection, level, resultList);

                    WigPassiveCardEffectViewer wigPassiveCardEffectViewer = main_ui.GetWidget<WigPassiveCardEffectViewer>();
                    if (wigPassiveCardEffectViewer != null)
                        wigPassiveCardEffectViewer.InitPassiveCardEffectList();
                }
            }
        }

        /// <summary>
        /// Follows the same guards as the other Open methods and forwards the level to the reset
        /// view.
        /// </summary>
        public static void OpenPassiveCardResetUI(int cardOrder, int CardDirection, int level)
        {
            WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
            //// 스킬 창
            if (main_ui != null)
            {
                //// 패시브 카드 리스트
                if (main_ui.IsActiveWindow(WinID.Skill))
                {
                    WigPassiveCardList wigPassiveCardList = main_ui.GetWidget<WigPassiveCardList>();
                    if (wigPassiveCardList != null)
                        wigPassiveCardList.OpenPassiveCardResetUI(cardOrder, CardDirection, level);
                }
            }
        }





        /// <summary>
        /// The callback is handed to the widget. If the main UI is missing or the skill window is
        /// closed, this method never invokes it, so a caller that waits on it does not continue.
        /// </summary>
        public static void ShowPassiveCardActivateFX(int cardOrder, int CardDirection, System.Action callback)
        {
            WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
            //// 스킬 창
            if (main_ui != null)
            {
                //// 패시브 카드 리스트
                if (main_ui.IsActiveWindow(WinID.Skill))
                {
                    WigPassiveCardList wigPassiveCardList = main_ui.GetWidget<WigPassiveCardList>();
                    if (wigPassiveCardList != null)
                        wigPassiveCardList.ShowPassiveCardActivateFX(cardOrder, CardDirection, callback);
                }
            }
        }


        /// <summary>
        /// multiple is forwarded unchanged. The callback follows the same rule as the activation
        /// effect and is dropped when the window is not active.
        /// </summary>
        public static void ShowPassiveCardEnchantFX(int cardOrder, int CardDirection, bool multiple, System.Action callback)
        {
            WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
            //// 스킬 창
            if (main_ui != null)
            {
                //// 패시브 카드 리스트
                if (main_ui.IsActiveWindow(WinID.Skill))
                {
                    WigPassiveCardList wigPassiveCardList = main_ui.GetWidget<WigPassiveCardList>();
                    if (wigPassiveCardList != null)
                        wigPassiveCardList.ShowPassiveCardEnchantFX(cardOrder, CardDirection, multiple, callback);
                }
            }
        }

        /// <summary>
        /// If the reset effect cannot be shown, its callback is never called here.
        /// </summary>
        public static void ShowPassiveCardResetFX(int cardOrder, int CardDirection, System.Action callback)
        {
            WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
            //// 스킬 창
            if (main_ui != null)
            {
                //// 패시브 카드 리스트
                if (main_ui.IsActiveWindow(WinID.Skill))
                {
                    WigPassiveCardList wigPassiveCardList = main_ui.GetWidget<WigPassiveCardList>();
                    if (wigPassiveCardList != null)
                        wigPassiveCardList.ShowPassiveCardResetFX(cardOrder, CardDirection, callback);
                }
            }
        }





        /// <summary>
        /// 패시브 카드에서 사용하는 윈도우의 depth
        /// </summary>
        /// <returns></returns>
        public static int GetWindowDepth()
        {
            // Returns the depth of the skill window's UIPanel. It returns 0 when the main UI is
            // missing, the skill window is inactive, or the window lookup returns null.
            WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
            //// 스킬 창
            if (main_ui != null && main_ui.IsActiveWindow(WinID.Skill))
            {
                WindowBase wnd = main_ui.GetWindow(WinID.Skill);
                if (wnd != null)
                    return wnd.GetComponent<UIPanel>().depth;
            }

            return 0;
        }


        /// <summary>
        /// The maximum level equals the number of rows in the cost table. For example, 10 cost rows
        /// give a maximum level of 10.
        /// </summary>
        public static int GetMaxPassiveCardLevel()
        {
            return PParam.Instance.GetAllData_PassiveCardCost().ToList().Count;
        }

        /// <summary>
        /// Places the sum of the two stat values between the cumulative min and max sums, as a
        /// fraction. Example: max 100 and 50, min 40 and 10 give max_sum 150 and min_sum 50. Values
        /// 80 and 30 sum to 110, so (110 - 50) / 100 = 0.6.
        /// </summary>
        public static float GetValuation(int level, int enchantGroup, int statValue_1, int statValue_2)
        {
            int max_value_1 = _GetMaxStatValue(1, level, enchantGroup);
            int max_value_2 = _GetMaxStatValue(2, level, enchantGroup);
            int min_value_1 = _GetMinStatValue(1, level, enchantGroup);
            int min_value_2 = _GetMinStatValue(2, level, enchantGroup);

            int value_1 = statValue_1;
            int value_2 = statValue_2;
            int max_sum = max_value_1 + max_value_2;
            int min_sum = min_value_1 + min_value_2;
            // Both operands are cast to float before dividing. Equal sums therefore give infinity
            // or NaN instead of throwing, and a value outside the min and max sums falls outside
            // the 0 to 1 range.
            return (float)(value_1 + value_2 - min_sum) / (float)(max_sum - min_sum);
        }

        /// <summary>
        /// Sums the Max column over every enchant row in the group with CardLevel at or below
        /// level. The result is cumulative across levels: rows at level 1 (max 10) and level 2 (max
        /// 15) give 25 for level 2. No matching rows give 0. Any statIndex other than 1 reads the
        /// second stat's column.
        /// </summary>
        private static int _GetMaxStatValue(int statIndex, int level, int enchantGroup)
        {
            List<Data_PassiveCardEnchant> tmp_data_list_passive_card_enchant = PParam.FindDataList(PParam.Instance.GetAllData_PassiveCardEnchant(),
                v =>
                {
                    if (v.PassiveEnchantGroup == enchantGroup && v.CardLevel <= level)
                        return true;

                    return false;
                });

            int maxValue = 0;
            for (int i = 0; i < tmp_data_list_passive_card_enchant.Count; i++)
            {
                maxValue += (statIndex == 1) ? tmp_data_list_passive_card_enchant[i].CardStatValue01_Max : tmp_data_list_passive_card_enchant[i].CardStatValue02_Max;
            }

            return maxValue;
        }

        /// <summary>
        /// Mirrors _GetMaxStatValue with the Min columns. The local named maxValue holds the
        /// minimum sum.
        /// </summary>
        private static int _GetMinStatValue(int statIndex, int level, int enchantGroup)
        {
            List<Data_PassiveCardEnchant> tmp_data_list_passive_card_enchant = PParam.FindDataList(PParam.Instance.GetAllData_PassiveCardEnchant(),
                v =>
                {
                    if (v.PassiveEnchantGroup == enchantGroup && v.CardLevel <= level)
                        return true;

                    return false;
                });

            int maxValue = 0;
            for (int i = 0; i < tmp_data_list_passive_card_enchant.Count; i++)
            {
                maxValue += (statIndex == 1) ? tmp_data_list_passive_card_enchant[i].CardStatValue01_Min : tmp_data_list_passive_card_enchant[i].CardStatValue02_Min;
            }

            return maxValue;
        }


        /// <summary>
        /// 단계 등급, 특수 효과 등급 증가합
        /// </summary>
        /// <param name="increase"></param>
        public static void ApplyPassiveCardStat(bool increase)
        {
            // Changes the hero's base stat and battle-power stat in place, applying the same
            // deltas to both so that they stay in step. Calling it with false must see the same
            // card list and grade counts as the earlier true call, or the values removed will not
            // match the values added.
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            UnitStat origin_stat = hero.get().getStat();
            UnitStat origin_stat_for_battle_power = hero.get().GetStatForBattlePower();
            List<Shared.PassiveCard> passive_card_list = Singleton<PO.Account>.Instance.PassiveCardList;

            int superior_count = 0;
            int higher_count = 0;
            int middle_count = 0;
            List<Data_PassiveCardSet> superior_passive_card_set_data_list = null;
            List<Data_PassiveCardSet> higher_passive_card_set_data_list = null;
            List<Data_PassiveCardSet> middle_passive_card_set_data_list = null;
            // Grades and set rows are derived from the account list as it stands at call time.
            CalculateGrade(out superior_count, out higher_count, out middle_count);
            _GetPassiveCardSetList(superior_count, higher_count, middle_count, out superior_passive_card_set_data_list, out higher_passive_card_set_data_list, out middle_passive_card_set_data_list);

            Shared.PassiveCard tmp_passive_card = null;
            for (int i = 0; i < passive_card_list.Count; i++)
            {
                tmp_passive_card = passive_card_list[i];
                // Only cards marked IsUsed contribute their two stats. Unused cards are skipped in
                // both directions.
                if (tmp_passive_card.IsUsed)
                {
                    if (increase)
                    {
                        origin_stat.increase((_ID_StatInfo)tmp_passive_card.Stat1, tmp_passive_card.Value1);
                        origin_stat_for_battle_power.increase((_ID_StatInfo)tmp_passive_card.Stat1, tmp_passive_card.Value1);
                        origin_stat.increase((_ID_StatInfo)tmp_passive_card.Stat2, tmp_passive_card.Value2);
                        origin_stat_for_battle_power.increase((_ID_StatInfo)tmp_passive_card.Stat2, tmp_passive_card.Value2);
                    }
                    else
                    {
                        origin_stat.decrease((_ID_StatInfo)tmp_passive_card.Stat1, tmp_passive_card.Value1);
                        origin_stat_for_battle_power.decrease((_ID_StatInfo)tmp_passive_card.Stat1, tmp_passive_card.Value1);
                        origin_stat.decrease((_ID_StatInfo)tmp_passive_card.Stat2, tmp_passive_card.Value2);
                        origin_stat_for_battle_power.decrease((_ID_StatInfo)tmp_passive_card.Stat2, tmp_passive_card.Value2);
                    }
                }
            }

            //// 세트 옵션
            if (increase)
            {
                foreach (Data_PassiveCardSet data in superior_passive_card_set_data_list)
                {
                    // Only positive stat ids are applied. A slot holding 0 or less is skipped.
                    if (data.SetStat01 > 0)
                    {
                        origin_stat.increase((_ID_StatInfo)data.SetStat01, data.SetStat01_Value);
                        origin_stat_for_battle_power.increase((_ID_StatInfo)data.SetStat01, data.SetStat01_Value);
                    }

                    if (data.SetStat02 > 0)
                    {
                        origin_stat.increase((_ID_StatInfo)data.SetStat02, data.SetStat02_Value);
                        origin_stat_for_battle_power.increase((_ID_StatInfo)data.SetStat02, data.SetStat02_Value);
                    }
                }

                foreach (Data_PassiveCardSet data in higher_passive_card_set_data_list)
                {
                    if (data.SetStat01 > 0)
                    {
                        origin_stat.increase((_ID_StatInfo)data.SetStat01, data.SetStat01_Value);
                        origin_stat_for_battle_power.increase((_ID_StatInfo)data.SetStat01, data.SetStat01_Value);
                    }

                    if (data.SetStat02 > 0)
                    {
                        origin_stat.increase((_ID_StatInfo)data.SetStat02, data.SetStat02_Value);
                        origin_stat_for_battle_power.increase((_ID_StatInfo)data.SetStat02, data.SetStat02_Value);
                    }
                }

                foreach (Data_PassiveCardSet data in middle_passive_card_set_data_list)
                {
                    if (data.SetStat01 > 0)
                    {
                        origin_stat.increase((_ID_StatInfo)data.SetStat01, data.SetStat01_Value);
                        origin_stat_for_battle_power.increase((_ID_StatInfo)data.SetStat01, data.SetStat01_Value);
                    }

                    if (data.SetStat02 > 0)
                    {
                        origin_stat.increase((_ID_StatInfo)data.SetStat02, data.SetStat02_Value);
                        origin_stat_for_battle_power.increase((_ID_StatInfo)data.SetStat02, data.SetStat02_Value);
                    }
                }

            }
            else
            {

                // The removal branch walks the same three lists in the same order and applies the
                // same positive-id check, so it undoes exactly what the add branch applied for
                // equal counts.
                foreach (Data_PassiveCardSet data in superior_passive_card_set_data_list)
                {
                    if (data.SetStat01 > 0)
                    {
                        origin_stat.decrease((_ID_StatInfo)data.SetStat01, data.SetStat01_Value);
                        origin_stat_for_battle_power.decrease((_ID_StatInfo)data.SetStat01, data.SetStat01_Value);
                    }

                    if (data.SetStat02 > 0)
                    {
                        origin_stat.decrease((_ID_StatInfo)data.SetStat02, data.SetStat02_Value);
                        origin_stat_for_battle_power.decrease((_ID_StatInfo)data.SetStat02, data.SetStat02_Value);
                    }
                }

                foreach (Data_PassiveCardSet data in higher_passive_card_set_data_list)
                {
                    if (data.SetStat01 > 0)
                    {
                        origin_stat.decrease((_ID_StatInfo)data.SetStat01, data.SetStat01_Value);
                        origin_stat_for_battle_power.decrease((_ID_StatInfo)data.SetStat01, data.SetStat01_Value);
                    }

                    if (data.SetStat02 > 0)
                    {
                        origin_stat.decrease((_ID_StatInfo)data.SetStat02, data.SetStat02_Value);
                        origin_stat_for_battle_power.decrease((_ID_StatInfo)data.SetStat02, data.SetStat02_Value);
                    }
                }

                foreach (Data_PassiveCardSet data in middle_passive_card_set_data_list)
                {
                    if (data.SetStat01 > 0)
                    {
                        origin_stat.decrease((_ID_StatInfo)data.SetStat01, data.SetStat01_Value);
                        origin_stat_for_battle_power.decrease((_ID_StatInfo)data.SetStat01, data.SetStat01_Value);
                    }

                    if (data.SetStat02 > 0)
                    {
                        origin_stat.decrease((_ID_StatInfo)data.SetStat02, data.SetStat02_Value);
                        origin_stat_for_battle_power.decrease((_ID_StatInfo)data.SetStat02, data.SetStat02_Value);
                    }
                }

            }


            // Recalculation runs once, after every delta is in, so that derived values reflect the
            // whole change.
            origin_stat.calculate();
            origin_stat_for_battle_power.calculate();
        }





        /// <summary>
        /// 증감 패시브 카드로 인한 배틀파워 증감량 구하기
        /// </summary>
        /// <returns></returns>
        public static string GetPassiveCardBattlePower(int superior_count, int higher_count, int middle_count)
        {
            // Measures how much battle power the used cards and the given set bonuses provide. It
            // works on two clones, so the hero's stat is left untouched. The grade counts are
            // passed in rather than computed, so the caller chooses which set bonuses are
            // subtracted.
            UnitStat origin_stat = SingletonMB<World>.Instance.getMainHero().get().GetStatForBattlePower();
            UnitStat modified_stat = origin_stat.clone();
            // A snapshot of the current battle power, including the cards, read after the
            // calculation below.
            UnitStat origin_stat2 = origin_stat.clone();

            foreach (Shared.PassiveCard data in Singleton<PO.Account>.Instance.PassiveCardList)
            {
                // Unlike ApplyPassiveCardStat, a card's stat is removed here only when its id is
                // positive.
                if (data.IsUsed)
                {
                    if (data.Stat1 > 0)
                        modified_stat.decrease((_ID_StatInfo)data.Stat1, data.Value1);

                    if (data.Stat2 > 0)
                        modified_stat.decrease((_ID_StatInfo)data.Stat2, data.Value2);
                }
            }


			//// 세트 옵션
			List<Data_PassiveCardSet> superior_passive_card_set_data_list = null;
			List<Data_PassiveCardSet> higher_passive_card_set_data_list = null;
			List<Data_PassiveCardSet> middle_passive_card_set_data_list = null;
			// Uses the caller's counts, which may differ from what CalculateGrade would return for
			// the current list.
			_GetPassiveCardSetList(superior_count, higher_count, middle_count, out superior_passive_card_set_data_list, out higher_passive_card_set_data_list, out middle_passive_card_set_data_list);

            for (int i = 0; i < superior_passive_card_set_data_list.Count; i++)
            {
                if (superior_passive_card_set_data_list[i].SetStat01 > 0)
                {
                    modified_stat.decrease((_ID_StatInfo)superior_passive_card_set_data_list[i].SetStat01, superior_passive_card_set_data_list[i].SetStat01_Value);
                }

                if (superior_passive_card_set_data_list[i].SetStat02 > 0)
                {
                    modified_stat.decrease((_ID_StatInfo)superior_passive_card_set_data_list[i].SetStat02, superior_passive_card_set_data_list[i].SetStat02_Value);
                }
            }

            for (int i = 0; i < higher_passive_card_set_data_list.Count; i++)
            {
                if (higher_passive_card_set_data_list[i].SetStat01 > 0)
                {
                    modified_stat.decrease((_ID_StatInfo)higher_passive_card_set_data_list[i].SetStat01, higher_passive_card_set_data_list[i].SetStat01_Value);
                }

                if (higher_passive_card_set_data_list[i].SetStat02 > 0)
                {
                    modified_stat.decrease((_ID_StatInfo)higher_passive_card_set_data_list[i].SetStat02, higher_passive_card_set_data_list[i].SetStat02_Value);
                }
            }

            for (int i = 0; i < middle_passive_card_set_data_list.Count; i++)
            {
                if (middle_passive_card_set_data_list[i].SetStat01 > 0)
                {
                    modified_stat.decrease((_ID_StatInfo)middle_passive_card_set_data_list[i].SetStat01, middle_passive_card_set_data_list[i].SetStat01_Value);
                }

                if (middle_passive_card_set_data_list[i].SetStat02 > 0)
                {
                    modified_stat.decrease((_ID_StatInfo)middle_passive_card_set_data_list[i].SetStat02, middle_passive_card_set_data_list[i].SetStat02_Value);
                }
            }

            // Recomputes the reduced clone after every decrease and before battle power is
            // calculated from it.
            modified_stat.calculate();

            // Battle power for the stripped stats is computed with skill property container 0 and
            // the current hero's equipped items. modified_stat's battle power is read right after
            // this call.
            BattlePower.CalculateBattlePower(modified_stat, SingletonMB<World>.Instance.getSkillPropertyContainer(0), Singleton<PO.Account>.Instance.CurrentHeroData.EquippedItemList);

            // after_battle_power is the value with the cards and diff_battle_power is the value
            // without them. Their difference is the cards' share: 5000 and 4200 give 800.
            int after_battle_power = (int)origin_stat2.getStat(_ID_StatInfo.STAT_BattlePower);
            int diff_battle_power = (int)modified_stat.getStat(_ID_StatInfo.STAT_BattlePower);
            string statName = string.Empty;
            string addedStatValueText = string.Empty;
            // Only the formatted value text is returned. The stat name output is discarded.
            Utility.GetStatNameAndValueToString(_ID_StatInfo.STAT_BattlePower, after_battle_power - diff_battle_power, out statName, out addedStatValueText);

            return addedStatValueText;
        }


        /// <summary>
        /// 패시브 단계 등급, 특수 효과 등급 계산
        /// </summary>
        /// <param name="superior_count"></param>
        /// <param name="higher_count"></param>
        /// <param name="middle_count"></param>
        public static void CalculateGrade(out int superior_count, out int higher_count, out int middle_count)
        {
            // Counts grades for the current hero only. Cards below PASSIVE_CARD_SET_LEVEL are
            // ignored, and IsUsed is not checked, so every card in the list that reaches the level
            // is considered.
            List<Data_PassiveCardInfo> tmp_data_list_passive_card_info = PParam.FindDataList(PParam.Instance.GetAllData_PassiveCardInfo(),
                v =>
                {
                    if (v.TargetHero != (int)Singleton<PO.Account>.Instance.CurrentHeroID)
                        return false;

                    return true;
                });

            // The outputs are reset here, so whatever the caller passed in has no effect.
            superior_count = 0;
            higher_count = 0;
            middle_count = 0;
            Shared.PassiveCard tmp_passive_card = null;
            int passiveCardListCount = Singleton<PO.Account>.Instance.PassiveCardList.Count;
            for (int i = 0; i < passiveCardListCount; i++)
            {
                tmp_passive_card = Singleton<PO.Account>.Instance.PassiveCardList[i];
                // Uses at-or-above the set level here, whereas CheckProudPassiveCard requires the
                // exact level.
                if (tmp_passive_card.Lv >= SharedConstants.PASSIVE_CARD_SET_LEVEL)
                {
                    // Takes the first info row with the same CardOrder. Direction is not compared
                    // here, whereas CheckProudPassiveCard matches both order and direction.
                    int targetPassiveEnchantGroup = tmp_data_list_passive_card_info.Find(v => { return v.CardOrder == tmp_passive_card.CardOrder; }).EnchantGroup;
                    float valuation = GetValuation(tmp_passive_card.Lv, targetPassiveEnchantGroup, tmp_passive_card.Value1, tmp_passive_card.Value2);

                    // The loop does not stop at the first passed threshold. A card increments the
                    // count for every appraisal row it passes, so a high valuation can add to
                    // several grades at once.
                    foreach (KeyValuePair<int, Data_PassiveCardAppraisal> element in PParam.Instance.GetAllData_PassiveCardAppraisal())
                    {
                        // The stored minimum is scaled by DIVIDE_VALUE_INT before it is compared
                        // with the valuation fraction.
                        if (valuation >= (element.Value.AppraisalPercentMin / Constants.DIVIDE_VALUE_INT))
                        {
                            // Indexes 1, 2 and 3 map to the superior, higher and middle counts.
                            // Any other index is ignored.
                            switch (element.Value.Index)
                            {
                                case 1:
                                    ++superior_count;
                                    break;
                                case 2:
                                    ++higher_count;
                                    break;
                                case 3:
                                    ++middle_count;
                                    break;
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 패시브 단계 등급, 특수 효과 대한 정보 구하기
        /// </summary>
        /// <param name="superior_count"></param>
        /// <param name="higher_count"></param>
        /// <param name="middle_count"></param>
        /// <param name="superior_passive_card_set_data_list"></param>
        /// <param name="higher_passive_card_set_data_list"></param>
        /// <param name="middle_passive_card_set_data_list"></param>
        private static void _GetPassiveCardSetList(int superior_count, int higher_count, int middle_count, out List<Data_PassiveCardSet> superior_passive_card_set_data_list, out List<Data_PassiveCardSet> higher_passive_card_set_data_list, out List<Data_PassiveCardSet> middle_passive_card_set_data_list)
        {
            // For each grade group (1, 2, 3), selects every set row whose RetentionNum is at most
            // that grade's count. The tiers accumulate: a count of 4 with rows at 2, 4 and 6
            // selects the rows at 2 and 4. A count of 0 selects only rows with RetentionNum 0 or
            // below.
            Dictionary<int, Data_PassiveCardSet> data_list_passive_card_set = PParam.Instance.GetAllData_PassiveCardSet();
            superior_passive_card_set_data_list = PParam.FindDataList(data_list_passive_card_set, v => { return (v.CardGradeGroup == 1 && !(v.RetentionNum > superior_count)); });
            higher_passive_card_set_data_list = PParam.FindDataList(data_list_passive_card_set, v => { return (v.CardGradeGroup == 2 && !(v.RetentionNum > higher_count)); });
            middle_passive_card_set_data_list = PParam.FindDataList(data_list_passive_card_set, v => { return (v.CardGradeGroup == 3 && !(v.RetentionNum > middle_count)); });
        }

        /// <summary>
        /// 최상급 패시브 카드 완성 시 채팅에 공유합니다.
        /// </summary>
        /// <param name="cardOrder"></param>
        /// <param name="cardDirection"></param>
        public static void CheckProudPassiveCard(int cardOrder, int cardDirection)
        {
            // Finds the card by both order and direction, then the matching info row for the
            // current hero, so that its enchant group can feed the valuation.
            Shared.PassiveCard target_passive_card = Singleton<PO.Account>.Instance.PassiveCardList.Find(v => { return v.CardOrder == cardOrder && v.Direction == cardDirection; });
            Data_PassiveCardInfo data_passive_card_info = PParam.FindDataList(PParam.Instance.GetAllData_PassiveCardInfo(),
                v =>
                {
                    if (v.TargetHero != (int)Singleton<PO.Account>.Instance.CurrentHeroID)
                        return false;

                    return true;
                }).Find(v => { return v.CardOrder == target_passive_card.CardOrder && v.CardDirection == target_passive_card.Direction; });

            // Exact equality means the check fires only at exactly the set level, not at higher
            // levels.
            if (target_passive_card.Lv == SharedConstants.PASSIVE_CARD_SET_LEVEL)
            {
                int targetPassiveEnchantGroup = data_passive_card_info.EnchantGroup;
                float valuation = GetValuation(target_passive_card.Lv, targetPassiveEnchantGroup, target_passive_card.Value1, target_passive_card.Value2);

                // Walks the appraisal rows in the dictionary's enumeration order and reacts only
                // to an Index 1 row whose threshold the valuation meets.
                foreach (KeyValuePair<int, Data_PassiveCardAppraisal> element in PParam.Instance.GetAllData_PassiveCardAppraisal())
                {
                    if (valuation >= (element.Value.AppraisalPercentMin / Constants.DIVIDE_VALUE_INT))
                    {
                        switch (element.Value.Index)
                        {
                            case 1:
                                // The info row's Index, the valuation and both stat values are
                                // sent to chat.
                                Singleton<ChatManager>.Instance.ChatMessageProudPassiveCard(data_passive_card_info.Index, valuation, target_passive_card.Value1, target_passive_card.Value2);
                                // Returning right after sharing means at most one chat message is
                                // sent per call.
                                return;
                        };
                    }
                }
            }
        }
    }
}
