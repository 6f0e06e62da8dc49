/*
 * Runs the elite dungeon window. It lists difficulty tiles, shows the chosen dungeon's boss,
 * recommended level, recommended attack power and clear rewards, and sends entry requests that
 * either start at once or use matching. Awake trims the tile list to the count the content-hide
 * setting allows and wires each tile's click to _select_Difficulty, the single path that sets
 * _currentDifficult and refreshes every panel. OnOpenWindow picks a tile by the map ID reserved
 * through InitGotoWidow and clicks it. An entry request's callback closes the window with a flag
 * that OnCloseWindow uses to record the current dungeon before it resets the selection.
 */
namespace PO.UI
{
    using PParam3;
    using PO;
    using PO.Logic;
    using Account = PO.Account;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class WinEliteDungeon : WindowBase
    {
        [SerializeField]
        private UITexture _representMonster;
        [SerializeField]
        private UILabel _bossInfo;
        [SerializeField]
        private UILabel _recommendLevel;
        [SerializeField]
        private UILabel _recommendAttackPower;
        [SerializeField]
        private UIReuseGrid _reuseGrid;
        [SerializeField]
        private GameObject _rewardItem;
        [SerializeField]
        private List<EliteDungeonDifficult> _dungeonDifficultList;
        private ButtonHandler _buttonHandler_EnterImmediatly;
        private ButtonHandler _buttonHandler_EnterMatch;
        private const string BUTTON_IMMEDIATE = "EnterButton_1";
        private const string BUTTON_MACHING = "EnterButton_2";
        /// <summary>
        /// Starts as NotSelect and is reset to it on close, so the simulated click on the next open
        /// is never ignored as a repeat selection.
        /// </summary>
        private EliteDungeonDifficult.Difficulty _currentDifficult = EliteDungeonDifficult.Difficulty.NotSelect;
        /// <summary>
        /// Set by _setDungeonInfo when the hero falls below either recommendation; both enter
        /// buttons then ask for confirmation first.
        /// </summary>
        private bool _enterWarning;
        private List<ItemSlot> _rewardSlotList = new List<ItemSlot>();
        /// <summary>
        /// Map ID handed in by InitGotoWidow; OnOpenWindow compares it against each tile's map, and
        /// OnCloseWindow clears it to 0.
        /// </summary>
        private int _reservedSelectMapID;
        /// <summary>
        /// Lets OnCloseWindow tell a close caused by entering a dungeon apart from any other close.
        /// </summary>
        private bool _windowCloseByDungeonEnter;

        public WinEliteDungeon() : base(WinID.Elite, PO.UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            int contentHideInfoCustomValue = Singleton<ContentsHideInfo>.Instance.GetContentHideInfoCustomValue1(PParamData_One.ContentName.CN_Elite);
            for (int i = 0; i < this._dungeonDifficultList.Count; i++)
            {
                // A custom value of 0 or less keeps every tile. A positive value N hides the tiles
                // from index N on, so with 5 tiles and N = 3, tiles 3 and 4 are hidden.
                if ((i >= contentHideInfoCustomValue) && (contentHideInfoCustomValue > 0))
                {
                    this._dungeonDifficultList[i].Hide();
                }
                else
                {
                    PParamData_One._ID_DungeonInfo id = Utility.stringToEnum<PParamData_One._ID_DungeonInfo>(this._dungeonDifficultList[i].GetStringDungeonID(), false);
                    PParamData_One.Data_DungeonInfo dataDungeonInfo = PParam.Instance.GetData_DungeonInfo((int) id);
                    string levelCondition = string.Empty;
                    // The level line and the pre-clear line are each built only when the table
                    // sets them, and SetOpenCondition joins whichever are non-empty.
                    if (0 < dataDungeonInfo.OpenHeroLevel)
                    {
                        levelCondition = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_STORY_CONDITION_LEVEL), dataDungeonInfo.OpenHeroLevel);
                        levelCondition = string.Format("[ {0} ]", levelCondition);
                    }
                    string preClearCondition = string.Empty;
                    if (dataDungeonInfo.PreClearDungeon != 0)
                    {
                        string conditionFormat = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DUNGEON_CONDITION_QUEST);
                        string preClearDungeonName = StringTable.GetString(PParam.Instance.GetData_DungeonInfo((int) dataDungeonInfo.PreClearDungeon).Name);
                        preClearCondition = string.Format(conditionFormat, preClearDungeonName);
                        preClearCondition = string.Format("[ {0} ]", preClearCondition);
                    }
                    this._dungeonDifficultList[i].SetOpenCondition(levelCondition, preClearCondition);
                    this._dungeonDifficultList[i].SetButtonCallback(new System.Action<EliteDungeonDifficult.Difficulty>(this._select_Difficulty));
                }
            }
            // Drops the hidden tiles so that later searches and loops see only visible ones; in
            // the example above RemoveRange(3, 2) leaves three tiles, and a value at or above the
            // count removes nothing.
            if ((contentHideInfoCustomValue > 0) && (contentHideInfoCustomValue < this._dungeonDifficultList.Count))
            {
                this._dungeonDifficultList.RemoveRange(contentHideInfoCustomValue, this._dungeonDifficultList.Count - contentHideInfoCustomValue);
            }
            GameObject immediateButton = Utility.findChild(base.gameObject, "EnterButton_1", true, false);
            this._buttonHandler_EnterImmediatly = ButtonHandler.Click(immediateButton, new ButtonHandler.listener(this._onTouchEnterImmediatly));
            GameObject matchButton = Utility.findChild(base.gameObject, "EnterButton_2", true, false);
            this._buttonHandler_EnterMatch = ButtonHandler.Click(matchButton, new ButtonHandler.listener(this._onTouchEnterMatch));
            // The reward grid builds its cells from _rewardItem, and _setDungeonInfo later casts
            // those cells to ItemSlot.
            this._reuseGrid.m_ScrollViewPrefab = this._rewardItem;
            // Paired with the unregister in OnDisappear; ticket changes refresh only the entrance
            // buttons.
            ValueNotification.Register(ValueNotification.Type.EliteTickets, new System.Action<int>(this._OnValueModified));
        }

        private void _enterDungeonProc(PParamData_One._ID_DungeonInfo dungeonID, bool immediatelyStart)
        {
            // The callback passed to the request clears the window reserved to open on close and
            // raises the flag before closing, so OnCloseWindow records this dungeon as the one
            // being played.
            EliteDungeon.Req_MatchingEliteDungeon(dungeonID, immediatelyStart, delegate {
                base._openReserveWhenClose = WinID.NONE;
                this._windowCloseByDungeonEnter = true;
                base.Close(false);
            });
        }

        private void _OnValueModified(int value)
        {
            // The new ticket count itself is not used; the buttons are recomputed from the current
            // selection.
            if (this.IsActive())
            {
                this._setEntranceButton();
            }
        }

        private void _onTouchEnterImmediatly(ButtonHandler touchedTab)
        {
            // Requires a tile that matches _currentDifficult; otherwise Find returns null and the
            // next line throws.
            EliteDungeonDifficult difficult = this._dungeonDifficultList.Find(x => x.GetDifficult() == this._currentDifficult);
            PParamData_One._ID_DungeonInfo dungeonID = Utility.stringToEnum<PParamData_One._ID_DungeonInfo>(difficult.GetStringDungeonID(), false);
            // With a warning, entry happens only if the player confirms the popup, and cancelling
            // does nothing; this button passes true for immediatelyStart, where the match button
            // passes false.
            if (this._enterWarning)
            {
                MessageBox mBox = SingletonMB<MessageBoxManager>.Instance.Show(PParamData_One._ID_TextTable.T_COMMON_WARNING, PParamData_One._ID_TextTable.T_DUNGEON_POPUP_NOTICE_DANGER_01, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 0x3d4);
                mBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_PROCESS), delegate {
                    this._enterDungeonProc(dungeonID, true);
                });
                mBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
            }
            else
            {
                this._enterDungeonProc(dungeonID, true);
            }
        }

        private void _onTouchEnterMatch(ButtonHandler touchedTab)
        {
            EliteDungeonDifficult difficult = this._dungeonDifficultList.Find(x => x.GetDifficult() == this._currentDifficult);
            PParamData_One._ID_DungeonInfo dungeonID = Utility.stringToEnum<PParamData_One._ID_DungeonInfo>(difficult.GetStringDungeonID(), false);
            // Same flow as the immediate entry, except that immediatelyStart is false.
            if (this._enterWarning)
            {
                MessageBox mBox = SingletonMB<MessageBoxManager>.Instance.Show(PParamData_One._ID_TextTable.T_COMMON_WARNING, PParamData_One._ID_TextTable.T_DUNGEON_POPUP_NOTICE_DANGER_01, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 0x3d4);
                mBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_PROCESS), delegate {
                    this._enterDungeonProc(dungeonID, false);
                });
                mBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
            }
            else
            {
                this._enterDungeonProc(dungeonID, false);
            }
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();
            // Entering records the selected tile's dungeon ID as the one being played; any other
            // close sets it to 0.
            if (this._windowCloseByDungeonEnter)
            {
                EliteDungeonDifficult difficult = this._dungeonDifficultList.Find(x => x.GetDifficult() == this._currentDifficult);
                PParamData_One._ID_DungeonInfo dungeonID = Utility.stringToEnum<PParamData_One._ID_DungeonInfo>(difficult.GetStringDungeonID(), false);
                Singleton<Account>.Instance.DungeonManager.SetCurrenctPlayDungeon((int) dungeonID);
                this._windowCloseByDungeonEnter = false;
            }
            else
            {
                Singleton<Account>.Instance.DungeonManager.SetCurrenctPlayDungeon(0);
            }
            this._currentDifficult = EliteDungeonDifficult.Difficulty.NotSelect;
            this._reservedSelectMapID = 0;
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();
            if (!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_Elite))
            {
                base.Close(true);
            }
            else
            {
                // Falls back to Difficulty_1 when no tile's map converts to the reserved ID.
                EliteDungeonDifficult.Difficulty difficult = EliteDungeonDifficult.Difficulty.Difficulty_1;
                for (int i = 0; i < this._dungeonDifficultList.Count; i++)
                {
                    if (((int) Utility.stringToEnum<PParamData_One._ID_Map>(this._dungeonDifficultList[i].GetStringMapID(), false)) == this._reservedSelectMapID)
                    {
                        difficult = this._dungeonDifficultList[i].GetDifficult();
                        break;
                    }
                }
                EliteDungeonDifficult item = this._dungeonDifficultList.Find(x => x.GetDifficult() == difficult);
                if (item != null)
                {
                    // Goes through the tile's callback into _select_Difficulty, so the panels fill
                    // exactly as they do for a player's tap.
                    item.OnClick();
                }
            }
        }

        public override void OnDisappear()
        {
            base.OnDisappear();
            ValueNotification.Unregister(ValueNotification.Type.EliteTickets, new System.Action<int>(this._OnValueModified));
        }

        public override void InitGotoWidow(params object[] parms)
        {
            // The first argument must be a boxed int; any other type fails the unboxing cast.
            this._reservedSelectMapID = (int) parms[0];
        }

        public void SetActiveEnterButtons(bool active)
        {
            this._buttonHandler_EnterImmediatly.IsEnabled = active;
            this._buttonHandler_EnterImmediatly.IsDisableColor = !active;
            this._buttonHandler_EnterMatch.IsEnabled = active;
            this._buttonHandler_EnterMatch.IsDisableColor = !active;
            // The button sprites and labels are recoloured along with the handler state, so each
            // button's look matches whether it accepts taps.
            Utility.SetColorAtButtonSpriteAndLabels(this._buttonHandler_EnterImmediatly.gameObject, active, true, "button_1_3", "button_1_2");
            Utility.SetColorAtButtonSpriteAndLabels(this._buttonHandler_EnterMatch.gameObject, active, true, "button_1_3", "button_1_2");
        }

        private void _select_Difficulty(EliteDungeonDifficult.Difficulty difficulty)
        {
            // Tapping the tile that is already selected changes nothing.
            if (this._currentDifficult != difficulty)
            {
                this._currentDifficult = difficulty;
                for (int i = 0; i < this._dungeonDifficultList.Count; i++)
                {
                    if (this._dungeonDifficultList[i].GetDifficult() == difficulty)
                    {
                        this._dungeonDifficultList[i].Select(true);
                    }
                    else
                    {
                        this._dungeonDifficultList[i].Select(false);
                    }
                }
                // Order matters: _setEntranceButton enables or disables both enter buttons, and
                // _setMatchingButton may then disable the match button for solo-play dungeons,
                // which would be undone if the two calls were swapped.
                this._setDifficultInfo();
                this._setDungeonInfo();
                this._setEntranceButton();
                this._setMatchingButton();
            }
        }

        private void _setDifficultInfo()
        {
            DungeonManager dungeonManager = Singleton<Account>.Instance.DungeonManager;
            // Every tile, selected or not, is marked open or closed by the portal check at the
            // main hero's current level.
            int level = SingletonMB<World>.Instance.getMainHero().get().getLevel();
            for (int i = 0; i < this._dungeonDifficultList.Count; i++)
            {
                EliteDungeonDifficult difficult = this._dungeonDifficultList[i];
                PParamData_One._ID_DungeonInfo id = Utility.stringToEnum<PParamData_One._ID_DungeonInfo>(difficult.GetStringDungeonID(), false);
                bool opened = dungeonManager.EnterableDungeonPortalCheck(id, level, null);
                difficult.Opened(opened);
            }
        }

        private void _setDungeonInfo()
        {
            PParamData_One._ID_DungeonInfo id = Utility.stringToEnum<PParamData_One._ID_DungeonInfo>(this._dungeonDifficultList.Find(x => x.GetDifficult() == this._currentDifficult).GetStringDungeonID(), false);
            PParamData_One.Data_DungeonInfo dataDungeonInfo = PParam.Instance.GetData_DungeonInfo((int) id);
            if (dataDungeonInfo != null)
            {
                Texture2D representTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(dataDungeonInfo.RepresentTexture);
                // The old texture is unloaded only when it differs from the new one, so
                // reselecting a tile with the same picture keeps that picture loaded.
                if (!representTexture.Equals(this._representMonster.mainTexture))
                {
                    ResourceManager.unloadTexture(this._representMonster.mainTexture);
                }
                this._representMonster.mainTexture = representTexture;
                HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
                mainHero.get().getLevel();
                mainHero.get().GetBattlePower();
                string text = StringTable.GetString((PParamData_One._ID_TextTable) dataDungeonInfo.Name);
                this._bossInfo.text = "[7190ca]" + text;
                // Flags the level when the recommendation exceeds the hero level plus a configured
                // margin; for example, a recommendation of 50 against level 45 with a margin of 3
                // gives 50 > 48, so the label turns the warning colour.
                bool levelWarning = dataDungeonInfo.RecommandLevel > (Singleton<Account>.Instance.CurrentHeroData.Level + Config.DungeonEvaluationValue_Level);
                this._recommendLevel.text = dataDungeonInfo.RecommandLevel.ToString();
                this._recommendLevel.color = levelWarning ? Utility.hexToColor("#FE5D5D") : Color.white;
                // Same check for attack power with a proportional margin: with battle power 10000
                // and a factor of 0.1 the limit is 11000, so a recommendation of 12000 is flagged.
                bool attackWarning = dataDungeonInfo.RecommandAttack > (Singleton<Account>.Instance.CurrentHeroData.BattlePower + (Singleton<Account>.Instance.CurrentHeroData.BattlePower * Config.DungeonEvaluationValue_BattlePower));
                this._recommendAttackPower.text = dataDungeonInfo.RecommandAttack.ToString("N0", Utility.GetCultureInfo());
                this._recommendAttackPower.color = attackWarning ? Utility.hexToColor("#FE5D5D") : Color.white;
                this._enterWarning = levelWarning | attackWarning;
                // The grid is emptied before the new dungeon's rewards are added, so rewards from
                // an earlier selection do not remain.
                this._reuseGrid.RemoveCellAll();
                this._reuseGrid.InitData(null);
                this._reuseGrid.ClearItem(false);
                bool firstClear = false;
                // firstClear is filled by this call and captured by the update callbacks below,
                // which pass it to every reward slot.
                List<PParamData_One.Data_RewardGroupInfo> dungeonClearRewardList = Singleton<Account>.Instance.DungeonManager.GetDungeonClearRewardList(id, ref firstClear);
                for (int i = 0; i < dungeonClearRewardList.Count; i++)
                {
                    ChallengeTowerRewardItemCellData data = new ChallengeTowerRewardItemCellData {
                        Index = i,
                        RewardInfo = dungeonClearRewardList[i]
                    };
                    this._reuseGrid.AddItem(data, false);
                }
                // Each cell is cast to ItemSlot, so the prefab set in Awake must produce ItemSlot
                // cells; each callback fills its slot from the reward data the slot is bound to.
                for (int j = 0; j < this._reuseGrid.CellListData.Length; j++)
                {
                    (this._reuseGrid.CellListData[j] as ItemSlot).SetCallbackWhenUpdateData(delegate (ItemSlot itemSlot, IReuseCellData cellData) {
                        ChallengeTowerRewardItemCellData data = cellData as ChallengeTowerRewardItemCellData;
                        Logic.Items.SetReward(itemSlot, (PParamData_One.CostType) data.RewardInfo.RewardType, data.RewardInfo.RewardParam, data.RewardInfo.RewardMax, firstClear, -1);
                    });
                }
                // Applies the newly set callbacks to every cell.
                this._reuseGrid.UpdateAllCellData(false);
            }
        }

        private void _setEntranceButton()
        {
            // Does nothing when no tile is selected, so the buttons keep their previous state.
            if (this._currentDifficult != EliteDungeonDifficult.Difficulty.NotSelect)
            {
                PParamData_One._ID_DungeonInfo id = Utility.stringToEnum<PParamData_One._ID_DungeonInfo>(this._dungeonDifficultList.Find(x => x.GetDifficult() == this._currentDifficult).GetStringDungeonID(), false);
                PParamData_One.Data_DungeonInfo dataDungeonInfo = PParam.Instance.GetData_DungeonInfo((int) id);
                CurrencyType currency = CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, dataDungeonInfo.EnterCost);
                Singleton<Account>.Instance.CurrencyContainer.GetCurrency(currency);
                bool inDungeon = SingletonMB<World>.Instance.CurrentMapInfo.MapType == MapType.Dungeon;
                bool levelReached = dataDungeonInfo.OpenHeroLevel <= Singleton<Account>.Instance.CurrentHeroData.Level;
                // Entry is blocked while the player is already on a dungeon map or is below the
                // dungeon's open level.
                if (inDungeon || !levelReached)
                {
                    this.SetActiveEnterButtons(false);
                }
                else
                {
                    this.SetActiveEnterButtons(true);
                }
            }
        }

        private void _setMatchingButton()
        {
            // Like _setDungeonInfo, this expects a valid current selection and is reached only
            // from _select_Difficulty.
            PParamData_One._ID_DungeonInfo id = Utility.stringToEnum<PParamData_One._ID_DungeonInfo>(this._dungeonDifficultList.Find(x => x.GetDifficult() == this._currentDifficult).GetStringDungeonID(), false);
            PParamData_One.Data_DungeonInfo dataDungeonInfo = PParam.Instance.GetData_DungeonInfo((int) id);
            // This only disables; the match button can be re-enabled only by _setEntranceButton,
            // which runs just before this in _select_Difficulty.
            if (dataDungeonInfo.EleteDungeon_SOLOPLAY == 1)
            {
                this._buttonHandler_EnterMatch.IsEnabled = false;
                this._buttonHandler_EnterMatch.IsDisableColor = true;
                Utility.SetColorAtButtonSpriteAndLabels(this._buttonHandler_EnterMatch.gameObject, false, true, "button_1_3", "button_1_2");
            }
        }
    }
}
