/*
 * Holds the current hero's spell pattern pages in Account and applies their stats to the main
 * hero. prepare stores the game sender that the request methods need. Each request shows the
 * network indicator; its reply hides the indicator, applies the result, refreshes the spell
 * pattern window and then runs the optional callback. Pages are stored by PageNum - 1 in
 * CurrentHeroSpellPatternData. IncreaseStat and DecreaseStat walk every stone on every page, add
 * or remove up to three stats per stone, and then add or remove a per-page grade-sum bonus. They
 * mirror each other, so DecreaseStat undoes an earlier IncreaseStat only if the page data did not
 * change in between; both the normal stat and the battle-power stat receive every change.
 */
using PO.Network;
using PParamDTO;
using PParam3;
using static PParam3.PParamData_One;
using Shared;
using UnityEngine;
using System.Collections.Generic;
using System;

namespace PO.Logic
{
    public static class SpellPattern
    {
        public static void prepare()
        {
            _game_Sender = Interface.sender<IGameSender>();
        }

        /// <summary>
        /// Empty per-frame hook; nothing is done each frame.
        /// </summary>
        public static void Update(float elapsed_time)
        {
        }

        static IGameSender _game_Sender;

        // Request, Response
        public static void ReqGetSpellPatternData(System.Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();
       
            _game_Sender.ReqGetSpellPatternData(delegate ()
            {
                UI.Manager.Instance.HideNetworkResponse();
                if (callback != null)
                {
                    callback();
                }
            });
        }

        public static void SetSpellPatternDatas(List<SpellPatternData> spellPatternData)
        {
            // Stores the list reference itself; ReplacePatternData and the lock reply then edit
            // this list in place.
            Account.Instance.CurrentHeroSpellPatternData = spellPatternData;
        }

        public static void ReplacePatternData(SpellPatternData spellPatternData)
        {
            // PageNum is one-based: page 1 replaces element 0, and the list must already hold that
            // page.
            Account.Instance.CurrentHeroSpellPatternData[spellPatternData.PageNum - 1] = spellPatternData;
        }

        // Req 마법진 테이블 열 변경
        public static void ReqTurnSpellPatternData(byte page, SpellPatternCost costType,  System.Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            HeroRef main_hero = SingletonMB<World>.Instance.getMainHero();
            if (null == main_hero)
                return;
            // Battle power is sampled before the request so the reply can play the rise effect
            // only when power went up; a drop or no change shows nothing.
            int prevBattlePower = (int)main_hero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);
            _game_Sender.ReqTurnSpellPattern(page, costType, delegate (List<Shared.ItemData> update_item_list, List<Shared.CostData> cost_datas)
            {
                UI.Manager.Instance.HideNetworkResponse();
                if (update_item_list != null && update_item_list.Count > 0)
                {
                    Items.updateItems(update_item_list, false);
                }
                if (cost_datas != null && cost_datas.Count > 0)
                {
                    Items.updateCurrency(cost_datas, _ID_IMS_Action_ID.IMS_ACTION_SPELL_PATTERN);
                }

                // Items and currency are applied first, then the window refreshes with isChange
                // true, which also disables its buttons for the change effect.
                RefreshWindow(true);

                int nowPower = (int)main_hero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);
                if (nowPower > prevBattlePower)
                {
                    Heroes.BattlePowerFX(prevBattlePower, nowPower);
                }
                if (callback != null)
                {
                    callback();
                }
            });
        }

        // Req 마법진 한 칸 잠금
        public static void ReqLockSpellPatternData(byte page, byte index, bool isLock, System.Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.ReqLockSpellPattern(page, index, isLock, delegate (Error_SpellPattern result)
            {
                UI.Manager.Instance.HideNetworkResponse();
                if (result == Error_SpellPattern.SUCCESS)
                {
                    // The page is one-based, so page - 1 indexes the list. On success the local
                    // lock flag is flipped rather than set from isLock, so it stays correct only
                    // if the local state matched the server before the call.
                    var patternDatas = Account.Instance.CurrentHeroSpellPatternData;
                    if (patternDatas != null && patternDatas[page - 1] != null)
                    {
                        for (int i = 0; i < patternDatas[page - 1].Stones.Count; ++i)
                        {
                            if (patternDatas[page - 1].Stones[i].Index == index)
                            {
                                patternDatas[page - 1].Stones[i].IsLock = !patternDatas[page - 1].Stones[i].IsLock;
                            }
                        }
                    }
                    RefreshWindow(false);
                }
                else
                {
                    // These three failure codes are expected and are not logged; any other
                    // non-success result is logged.
                    if (result != Error_SpellPattern.FAILED_FAIL && result != Error_SpellPattern.FAILED_NOT_EXIST
                        && result != Error_SpellPattern.FAILED_LACK_OF_PIN)
                    {
                        Logger.error("ReqLockSpellPattern 요청실패했는데 예상외의 에러타입, {0}", result);
                    }
                }                             

                // The notice appears once per device: the PlayerPrefs flag is set after the first
                // reply, whether it succeeded or failed.
                if (PlayerPrefs.GetInt("SpellPattern_Warning", 0) == 0)
                {
                    SingletonMB<UI.MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_SPELLPATTERN_FIXED),
                    StringTable.GetString(_ID_TextTable.WINDOW_SPELLPATTERN_USE_NOTICE_FIXED), UI.eMessageBox.OK, "SndUI_Popup_01", 6, true, (int)_ID_Depth.Top);

                    PlayerPrefs.SetInt("SpellPattern_Warning", 1);
                }
                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Requires the main UI and its spell pattern window to exist; isChange true also disables
        /// the window's buttons while the change effect plays.
        /// </summary>
        public static void RefreshWindow(bool isChange = false)
        {
            UI.WinSpellPattern window = SingletonMB<World>.Instance.getMainUI().GetWindow<UI.WinSpellPattern>(UI.WinID.SpellPattern);
            window.Refresh(isChange);
            if (isChange)
            {
                window.SetButtonDisableForFX();
            }
        }

        // Stat
        public static void IncreaseStat()
        {
            // Each stone adds up to three stat and value pairs from its SpellPattern row, and
            // stones with no row are skipped. Stats are recalculated, then increaseGradeBonus adds
            // the page bonuses and recalculates again.
            if (null == Account.Instance.CurrentHeroSpellPatternData)
                return;

            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            if (hero == null)
            {
                return;
            }

            List<SpellPatternData> spellPatternDatas = Account.Instance.CurrentHeroSpellPatternData;
            for (int i = 0; i < spellPatternDatas.Count; ++i)
            {
                for (int j = 0; j < spellPatternDatas[i].Stones.Count; ++j)
                {
                    PParamData_One.Data_SpellPattern spData = PParam.Instance.GetData_SpellPattern(spellPatternDatas[i].Stones[j].PParamID);
                    if (spData != null)
                    {
                        increaseStatByID((_ID_StatInfo)spData.StatID_01, spData.StatValue_01);
                        increaseStatByID((_ID_StatInfo)spData.StatID_02, spData.StatValue_02);
                        increaseStatByID((_ID_StatInfo)spData.StatID_03, spData.StatValue_03);
                    }
                }
            }
            hero.get().getStat().calculate();
            hero.get().GetStatForBattlePower().calculate();
            increaseGradeBonus();
        }

        static void increaseStatByID(_ID_StatInfo statID, int value)
        {
            // STAT_None or a zero ID marks an unused stat slot in the table row, so that slot is
            // skipped.
            if (statID == _ID_StatInfo.STAT_None || (int)statID == 0)
            {
                return;
            }

            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            hero.get().getStat().increase(statID, value);
            hero.get().GetStatForBattlePower().increase(statID, value);
        }

        public static void DecreaseStat()
        {
            if (null == Account.Instance.CurrentHeroSpellPatternData)
                return;

            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            if (hero == null)
            {
                return;
            }

            List<SpellPatternData> spellPatternDatas = Account.Instance.CurrentHeroSpellPatternData;
            for (int i = 0; i < spellPatternDatas.Count; ++i)
            {
                for (int j = 0; j < spellPatternDatas[i].Stones.Count; ++j)
                {
                    PParamData_One.Data_SpellPattern spData = PParam.Instance.GetData_SpellPattern(spellPatternDatas[i].Stones[j].PParamID);
                    if (spData != null)
                    {
                        decreaseStatByID((_ID_StatInfo)spData.StatID_01, spData.StatValue_01);
                        decreaseStatByID((_ID_StatInfo)spData.StatID_02, spData.StatValue_02);
                        decreaseStatByID((_ID_StatInfo)spData.StatID_03, spData.StatValue_03);
                    }
                }
            }
            hero.get().getStat().calculate();
            hero.get().GetStatForBattlePower().calculate();
            decreaseGradeBonus();
        }

        static void decreaseStatByID(_ID_StatInfo statID, int value)
        {
            if (statID == _ID_StatInfo.STAT_None || (int)statID == 0)
            {
                return;
            }

            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            hero.get().getStat().decrease(statID, value);
            hero.get().GetStatForBattlePower().decrease(statID, value);
        }

        static void increaseGradeBonus()
        {
            if (null == Account.Instance.CurrentHeroSpellPatternData)
                return;

            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            if (hero == null)
            {
                return;
            }

            List<SpellPatternData> spData = Account.Instance.CurrentHeroSpellPatternData;
            for (int i = 0; i < spData.Count; ++i)
            {
                // The bonus ID encodes the page as 1000 * (i + 1) plus the page's HighestGradeSum;
                // for example, the second page (i = 1) with a sum of 37 looks up 2037.
                int gradeBonusID = spData[i].HighestGradeSum + (1000 * (i + 1));
                
                PParamData_One.Data_SpellPatternGradeSum tableData = PParam.Instance.GetData_SpellPatternGradeSum(gradeBonusID);
                if (tableData != null)
                {
                    increaseStatByID((_ID_StatInfo)tableData.StatID_01, tableData.StatValue_01);
                    increaseStatByID((_ID_StatInfo)tableData.StatID_02, tableData.StatValue_02);
                    increaseStatByID((_ID_StatInfo)tableData.StatID_03, tableData.StatValue_03);
                }
                else if(tableData == null && spData[i].HighestGradeSum != 0)
                {
                    // If the exact row is missing, the search steps down to the nearest lower sum
                    // that has a row; for example, with 37 missing and 35 present it uses 2035.
                    // Setting j to 0 ends the loop after the first hit. A sum of zero, or no lower
                    // row, gives no bonus.
                    for (int j = spData[i].HighestGradeSum; j > 0; --j)
                    {
                        tableData = PParam.Instance.GetData_SpellPatternGradeSum(j + (1000 * (i + 1)));
                        if (tableData != null)
                        {
                            increaseStatByID((_ID_StatInfo)tableData.StatID_01, tableData.StatValue_01);
                            increaseStatByID((_ID_StatInfo)tableData.StatID_02, tableData.StatValue_02);
                            increaseStatByID((_ID_StatInfo)tableData.StatID_03, tableData.StatValue_03);
                            j = 0;
                        }
                    }
                }
            }

            hero.get().getStat().calculate();
            hero.get().GetStatForBattlePower().calculate();
        }

        /// <summary>
        /// Removes what increaseGradeBonus added by using the same ID and the same downward search,
        /// so the page sums must match those used when the bonus was added.
        /// </summary>
        static void decreaseGradeBonus()
        {
            if (null == Account.Instance.CurrentHeroSpellPatternData)
                return;

            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            if (hero == null)
            {
                return;
            }

            List<SpellPatternData> spData = Account.Instance.CurrentHeroSpellPatternData;
            for (int i = 0; i < spData.Count; ++i)
            {
                int gradeBonusID = spData[i].HighestGradeSum + (1000 * (i + 1));

                PParamData_One.Data_SpellPatternGradeSum tableData = PParam.Instance.GetData_SpellPatternGradeSum(gradeBonusID);
                if (tableData != null)
                {
                    decreaseStatByID((_ID_StatInfo)tableData.StatID_01, tableData.StatValue_01);
                    decreaseStatByID((_ID_StatInfo)tableData.StatID_02, tableData.StatValue_02);
                    decreaseStatByID((_ID_StatInfo)tableData.StatID_03, tableData.StatValue_03);
                }
                else if (tableData == null && spData[i].HighestGradeSum != 0)
                {
                    for (int j = spData[i].HighestGradeSum; j > 0; --j)
                    {
                        tableData = PParam.Instance.GetData_SpellPatternGradeSum(j + (1000 * (i + 1)));
                        if (tableData != null)
                        {
                            decreaseStatByID((_ID_StatInfo)tableData.StatID_01, tableData.StatValue_01);
                            decreaseStatByID((_ID_StatInfo)tableData.StatID_02, tableData.StatValue_02);
                            decreaseStatByID((_ID_StatInfo)tableData.StatID_03, tableData.StatValue_03);
                            j = 0;
                        }
                    }
                }
            }

            hero.get().getStat().calculate();
            hero.get().GetStatForBattlePower().calculate();
        }
    }
}
