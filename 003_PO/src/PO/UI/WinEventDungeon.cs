/*
 * Runs the event dungeon window, holding the dungeon list and the current tab and stage indices
 * and driving the tab and info widgets from them. Opening the window loads the list, starts on the
 * first dungeon at its last played stage, builds the tabs and forces a selection; with no dungeons
 * it only locks the info panel. Widget callbacks wired in Awake update the indices and push
 * selections back. A ticket-amount notification refreshes the data and redraws the current tab
 * while the window is active.
 */
using System.Collections.Generic;
using PParam3;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WinEventDungeon : WindowBase
    {
        public WinEventDungeon() : base(WinID.EventDungeon)
        {

        }

        [SerializeField] WigEventDungeonTab _wigEventDungeonTab;
        [SerializeField] WigEventDungeonInfo _wigEventDungeonInfo;
        
        private List<Logic.EventDungeon.EventDungeonData> _eventDungeonList;
        private int _currTabIdx;
        private int _currStageIdx;

        protected override void Awake()
        {
            base.Awake();

            _wigEventDungeonTab.OnClickTab = _OnClickTab;
            _wigEventDungeonInfo.OnClickStageButton = _OnClickStageButton;
            _wigEventDungeonInfo.OnClickMoveStageButton = _OnClickMoveStageButton;
            _wigEventDungeonInfo.OnClickEnterButton = _OnClickEnterButton;
            
            // Registered here and unregistered in OnDestroy, so ticket changes arrive for the
            // window's whole lifetime; the handler itself checks whether the window is active.
            ValueNotification.Register(ValueNotification.Type.EventTicket, _refreshTicektAmount );
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            ValueNotification.Unregister(ValueNotification.Type.EventTicket, _refreshTicektAmount );
        }

        void _refreshTicektAmount(int amount)
        {
            Logic.EventDungeon.RefreshEventDungeonUI();
            // Redraws only while the window is active and has dungeons. The forced reselect keeps
            // the same tab and stage indices.
            if( this.IsActive() && _eventDungeonList.Count > 0)
                _SelectTab(_currTabIdx, _currStageIdx, true);
        }
        protected override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            _eventDungeonList = Logic.EventDungeon.GetEventDungeonData();

            _currTabIdx = 0;
            _currStageIdx = 0;

            if (_eventDungeonList.Count == 0)
            {
                _wigEventDungeonInfo.SetLock(true);
                return;
            }
            else
            {
                _wigEventDungeonInfo.SetLock(false);
            }
            
            // The first dungeon opens on the stage last played, not on stage 0.
            _currStageIdx = _eventDungeonList[_currTabIdx].LastPlayStageIdx;

            _SetTabList();
            _SelectTab(_currTabIdx, _currStageIdx, true);
        }

        void _SetTabList()
        {
            _wigEventDungeonTab.CreateTabList(_eventDungeonList);
        }

        void _SelectTab(int tabIdx, int stageIdx = 0, bool force = false)
        {
            // Without force, reselecting the current tab is ignored. Opening the window and the
            // ticket refresh pass force because the index already matches.
            if ((force == false) && (tabIdx == _currTabIdx))
            {
                return;
            }
            
            _currTabIdx = tabIdx;
            _wigEventDungeonTab.SelectTab(tabIdx);
            _SetEventDungeonInfo(stageIdx);
            // The badge is set before the notice, because the notice clears IsShowNewOpenStage and
            // the badge would then never show.
            _ShowNewStageBadge();

            // Notices about new or cleared stages are shown only for dungeons with more than one
            // stage.
            if (_eventDungeonList[_currTabIdx].StageCount > 1)
            {
                _ShowNoticeMessage();
            }
        }
        
        void _ShowNewStageBadge()
        {
            if (_eventDungeonList[_currTabIdx].IsShowNewOpenStage)
            {
                _wigEventDungeonInfo.SetBadge(_eventDungeonList[_currTabIdx].LastOpenStageIdx);
            }
        }

        void _ShowNoticeMessage()
        {
            string message = string.Empty;
            if (_eventDungeonList[_currTabIdx].IsShowNewOpenStage == true)
            {
                // Each flag is cleared once its notice is read, so each notice shows once. If both
                // flags are set, the all-clear text replaces the new-stage text and a single box
                // shows it.
                _eventDungeonList[_currTabIdx].IsShowNewOpenStage = false;
                message = StringTable.GetString(_ID_TextTable.WINDOW_EVENTDUNGEON_EP_CLEAR_01);
            }

            if (_eventDungeonList[_currTabIdx].IsShowAllClearStage == true)
            {
                _eventDungeonList[_currTabIdx].IsShowAllClearStage = false;
                message = StringTable.GetString(_ID_TextTable.WINDOW_EVENTDUNGEON_EP_CLEAR_02);
            }

            if (string.IsNullOrEmpty(message) == false)
            {
                MessageBoxManager.Instance.Show( StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE), message, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
            }
        }
        
        void _OnClickTab(int tabIdx)
        {
            // A tab click sets the tab and stage indices itself and rebuilds the info panel. The
            // tab widget moves its selector after this returns.
            if (tabIdx == _currTabIdx)
            {
                return;
            }
            _currTabIdx = tabIdx;
            
            _currStageIdx = _eventDungeonList[_currTabIdx].LastPlayStageIdx;

            if (_eventDungeonList[_currTabIdx].StageCount > 1)
            {
                _ShowNoticeMessage();
            }

            _SetEventDungeonInfo(_currStageIdx);
        }

        void _OnClickMoveStageButton(int offset)
        {
            // The offset is applied unchecked. The info widget hides Prev at stage 0 and Next at
            // the last stage or the last opened stage, which keeps the index in range.
            _currStageIdx += offset;
            _wigEventDungeonInfo.SelectStage(_currStageIdx);
        }

        void _OnClickStageButton(int stageIdx)
        {
            if (stageIdx == _currStageIdx)
            {
                return;
            }
            _currStageIdx = stageIdx;
            _wigEventDungeonInfo.SelectStage(stageIdx);
        }

        void _OnClickEnterButton(_ID_DungeonInfo dungeonID)
        {
            // Enters using the clicked dungeon ID together with the current dungeon's event index
            // and the current stage index.
            Logic.EventDungeon.EnterEventDuneon(dungeonID, _eventDungeonList[_currTabIdx].EventDungeonIndex, _currStageIdx);
        }

        void _SetEventDungeonInfo(int stageIdx)
        {
            _wigEventDungeonInfo.SetEventDungeonInfo(_eventDungeonList[_currTabIdx], stageIdx);
        }
    }
}
