/*
 * Lists the game modes as ModeItem children and sends a tap on one to that mode's window or logic.
 * When the window opens, _Init collects every ModeItem, including inactive ones, into _modeItems
 * and gives each item _OnTouchItem as its touch callback. _OnTouchItem stops on ComingSoon and
 * Close items, showing a level or quest message for the latter. Otherwise it opens the target,
 * passing the hero's last dungeon ID to the dungeon-list windows, and then clears the mode's
 * contents badge. IsActiveBadge and UpdateContentsVersionUIs collect the items again themselves,
 * so they do not depend on _Init having run.
 */
using UnityEngine;
using System;
using ZENMERO;

namespace  PO.UI
{
    //-----------------------------------------------------------------------------
    /// @brief  던전(모드) 선택 윈도우
    //-----------------------------------------------------------------------------
    public class WinDungeonSelect : WindowBase
    {
        /// <summary>
        /// Filled by GetComponentsInChildren; it stays null until _Init, UpdateContentsVersionUIs
        /// or IsActiveBadge runs, and _OnTouchItem searches it.
        /// </summary>
        private ModeItem[] _modeItems = null;

        public WinDungeonSelect(WinID id, UpdateType type) : base(id, type)
        {
        }

        public override void update(float elapsed_time)
        {

        }

        protected override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();
            // The items are collected and wired only after the window has finished opening, so any
            // ModeItem set up in the scene by then is included.
            _Init();
        }

        #region OnClick


        private void _Init()
        {
            int contentsCount = 0;
            // 현재 임시로 씬에 셋팅되어 있는 값들로 배열 데이터 생성.
            _modeItems = GetComponentsInChildren<ModeItem>(true);

            for (int i = 0; i < _modeItems.Length; ++i)
            {
                ModeItem modeItem = _modeItems[i];
                // Each item calls back with its own ModeItemType, and _OnTouchItem matches it
                // against the Type of each collected item.
                modeItem.SetInfo(new ModeItem.Info() { touchCallback  = _OnTouchItem });
                modeItem.UpdateContentsVersionUI();
                contentsCount++;
            }
        }

        public void UpdateContentsVersionUIs()
        {
            _modeItems  = GetComponentsInChildren<ModeItem>(true);
            for (int i  = 0; i < _modeItems.Length; ++i)
            {
                _modeItems[i].UpdateContentsVersionUI();
            }
        }

        private void _OnTouchItem(ModeItem.ModeItemType touchedModeType)
        { 
            ModeItem touchedModeItem = null;
            for (int i  = 0; i < _modeItems.Length; ++i)
            {
                if (_modeItems[i].Type == touchedModeType)
                {
                    touchedModeItem = _modeItems[i];
                    // A ComingSoon item returns silently, opening nothing and keeping its badge.
                    if (_modeItems[i].GetState() == ModeItem.State.ComingSoon)
                    {
                        return;
                    }
                    else if (_modeItems[i].GetState() == ModeItem.State.Close)
                    {
                        // For a Close item, the ContentsInfo for its ContentsType decides the
                        // message. The level requirement is checked first, then the quest
                        // requirement; either way nothing opens and the badge stays.
                        ContentsInfo info = Singleton<ContentsVersionController>.Instance.contentsInfos[_modeItems[i].ContentsType];
                        if (info.RequireOpenLevel != 0 && info.IsCheckLevel == false)
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.RequireOpenLevelMessage, info.RequireOpenLevel);
                            return;
                        }
                        else if (info.RequireQuestID != 0 && info.IsCheckQuest == false)
                        {
                            Logic.Quest.ShowUncompletedQuestMessage(info.RequireQuestID);
                        }
                        return;
                    }
                }
            }
            switch (touchedModeType)
            {
                case ModeItem.ModeItemType.Story_Dungeon:
                    WinStory winStory = SingletonMB<World>.Instance.getMainUI().GetWindow<WinStory>(WinID.Story);
                    if (winStory != null)
                    {
                        // 내 캐릭터의 모드별 가장 마지막 던전 ID를 갖고온다.
                        int lastDungeonID = Logic.Map.GetlastDungeonID(
                                                Singleton<Account>.Instance.AccountIDX,
                                                Singleton<Account>.Instance.CurrentHeroID,
                                                PParam3.PParamData_One.DungeonType.Story);

                        PParam3.PParamData_One.Data_StoryDungeonList storyMap = PParam.GetStoryDungeonListByDungeonInfoID(lastDungeonID);
                        if (storyMap != null)
                        {
                            // 그 던전이 있는 맵으로 넘겨준다.
                            winStory.InitGotoWidow(new object[] { storyMap.Index, lastDungeonID });
                        }
              
						// The dungeon-list targets pass WinID.DungeonSelectAdventure to Open,
						// while the arena, PVP and head battle targets pass
						// WinID.DungeonSelectChallenge.
						winStory.Open(WinID.DungeonSelectAdventure, true);
                    } break;
                case ModeItem.ModeItemType.Challenge_Tower:
                    // The challenge tower opens through Logic.ChallengeTower with a represent row
                    // from the parameter table, not through GetWindow.
                    Logic.ChallengeTower.OpenChallengeTowerWindow(PParam.Instance.GetData_DungeonRepresent(11));
                    break;
                case ModeItem.ModeItemType.Ordeal_Cave:
                    WinOrdealCave winOrdealCave = SingletonMB<World>.Instance.getMainUI().GetWindow<WinOrdealCave>(WinID.OrdealCave);
                    if (winOrdealCave != null)
                    {
                        int lastDungeonID = Logic.Map.GetlastDungeonID(
                                                Singleton<Account>.Instance.AccountIDX,
                                                Singleton<Account>.Instance.CurrentHeroID,
                                                PParam3.PParamData_One.DungeonType.OrdealCave);

                        // Ordeal cave, gold mine, daily and elite follow the same pattern: the
                        // last dungeon of the matching DungeonType is passed in, and the window
                        // opens only if it was found.
                        winOrdealCave.InitGotoWidow(new object[] { lastDungeonID });

						winOrdealCave.Open(WinID.DungeonSelectAdventure, true);
                    }
                    break;
                case ModeItem.ModeItemType.Gob_GoldMine:
                    WinGoldMine winGoldMine = SingletonMB<World>.Instance.getMainUI().GetWindow<WinGoldMine>(WinID.GoldMine);
                    if (winGoldMine != null)
                    {
                        int lastDungeonID = Logic.Map.GetlastDungeonID(
                                                Singleton<Account>.Instance.AccountIDX,
                                                Singleton<Account>.Instance.CurrentHeroID,
                                                PParam3.PParamData_One.DungeonType.GoldMine);

                        winGoldMine.InitGotoWidow(new object[] { lastDungeonID });

						winGoldMine.Open(WinID.DungeonSelectAdventure, true);
                    }
                    break;
                case ModeItem.ModeItemType.Golem_Ruin:
                    WinDaily winDaily = SingletonMB<World>.Instance.getMainUI().GetWindow<WinDaily>(WinID.Daily);
                    if (winDaily != null)
                    {
                        int lastDungeonID = Logic.Map.GetlastDungeonID(
                                                Singleton<Account>.Instance.AccountIDX,
                                                Singleton<Account>.Instance.CurrentHeroID,
                                                PParam3.PParamData_One.DungeonType.Daily);

                        winDaily.InitGotoWidow(new object[] { lastDungeonID });

						winDaily.Open(WinID.DungeonSelectAdventure, true);
                    }
                    break;
                case ModeItem.ModeItemType.Elite_Dungeon:
                    WinEliteDungeon winElite = SingletonMB<World>.Instance.getMainUI().GetWindow<WinEliteDungeon>(WinID.Elite);
                    if (winElite != null)
                    {
                        int lastDungeonID = Logic.Map.GetlastDungeonID(
                                                Singleton<Account>.Instance.AccountIDX,
                                                Singleton<Account>.Instance.CurrentHeroID,
                                                PParam3.PParamData_One.DungeonType.Elite);

                        winElite.InitGotoWidow(new object[] { lastDungeonID });

						winElite.Open(WinID.DungeonSelectAdventure, true);
                    }
                    break;
                case ModeItem.ModeItemType.Arena_RVRCapture:
                    // This mode only shows the not-ready message box.
                    SingletonMB<MessageBoxManager>.Instance.ShowReady(); //준비 중
                    break;
                case ModeItem.ModeItemType.Arena_RVROccupy:
                    // The cases from here on open the fetched window without a null check.
                    var winRvrEntry = SingletonMB<World>.Instance.getMainUI().GetWindow<WinRVROccupyEntry>(WinID.RVROccupyEntry);
                    winRvrEntry.Open(WinID.DungeonSelectChallenge, true);

                    break;
                case ModeItem.ModeItemType.DeathMatch_PVP:
                    var winDeathMatch = SingletonMB<World>.Instance.getMainUI().GetWindow<WinDeathmatch>(WinID.Deathmatch);
                    winDeathMatch.Open(WinID.DungeonSelectChallenge, true);
                    break;
                case ModeItem.ModeItemType.Arena_TeamBattle:
                    var windArena = SingletonMB<World>.Instance.getMainUI().GetWindow<WinArena>(WinID.Arena);
                    windArena.Open(WinID.DungeonSelectChallenge, true);
                    break;
                case ModeItem.ModeItemType.HeadBattle:
                    var headBattleWin = SingletonMB<World>.Instance.getMainUI().GetWindow<WinHeadBattle>(WinID.HeadBattle);
                    headBattleWin.Open(WinID.DungeonSelectChallenge, true);
                    break;
                case ModeItem.ModeItemType.Infinity_Tower:
                    var winInfinityTower = SingletonMB<World>.Instance.getMainUI().GetWindow<WinInfinityTower>(WinID.InfinityTower);
                    winInfinityTower.Open(WinID.DungeonSelectAdventure, true);
                    break;
                case ModeItem.ModeItemType.GuildDungeon:
                    var winGuildDungeon = SingletonMB<World>.Instance.getMainUI().GetWindow<WinGuildDungeon>(WinID.GuildDungeon);
                    winGuildDungeon.Open(WinID.DungeonSelectAdventure, true);
                    break;
            }

            // After routing, the mode's contents badge is removed and saved, then the dungeon and
            // RVR badges are recomputed.
            if (BadgeManager.Contain(BadgeType.Contents, (int)touchedModeItem.GetContentsType()))
            {
                BadgeManager.RemoveBadge(BadgeType.Contents, (int)touchedModeItem.GetContentsType());
                BadgeManager.SaveData(BadgeType.Contents);

                Singleton<Account>.Instance.DungeonManager.RefreshBadge();
                Logic.RVROccupy.RefreshBadge();
            }
        }
        #endregion

        #region Get
        public bool IsActiveBadge()
        {
            // Collects the items again so that badges can be checked before the window has been
            // opened.
            _modeItems = GetComponentsInChildren<ModeItem>(true);

            for (int i = 0; i < _modeItems.Length; ++i)
            {
                ModeItem modeItem = _modeItems[i];
                if (BadgeManager.Contain(BadgeType.Contents, (int)modeItem.GetContentsType()))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
        #region Private_Func

        /// <summary>
        /// Returns the current array, which is null until one of the collecting methods has run.
        /// </summary>
        protected ModeItem[] GetModeItems()
        {
            return _modeItems;
        }
        #endregion

    }
}
