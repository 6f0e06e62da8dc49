/*
 * Handles one entry in the ranking window's side tab list. UpdateData titles it from the string
 * table. Once the window is known, it marks the entry selected when its type equals the window's
 * current rank type for its group: group 1 reads RankType_Char, group 2 RankType_Guild and group 3
 * RankType_RankingReward. Touching the entry writes its type into that same field and asks the
 * window to select the tab.
 */
using UnityEngine;

namespace PO.UI
{
    public class RankingSideTabSlot : UIReuseScrollViewCell
    {
        #region IN UNITY SETTINGS
#pragma warning disable 649
        [SerializeField]
        GameObject _selectedObject;

        [SerializeField]
        UILabel _titleLabel;
#pragma warning restore
        #endregion
        private WinRanking.RankingTabSlotCellData _currentSideCellData;
        private WinRanking _currentRankingUI = null;

        /// <summary>
        /// Reflects the cell data last bound by UpdateData.
        /// </summary>
        public override int Index
        {
            get
            {
                return _currentSideCellData.Index;
            }
        }

        public RankingSideTabSlot() : base(PO.UpdateType.None)
        {
        }

        private void Awake()
        {
            ButtonHandler btnHandler = ButtonHandler.Click(gameObject, _OnTouch);
            btnHandler.UseOffset = false;
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            // A direct cast, so cell data of another type throws instead of becoming null.
            _currentSideCellData = (WinRanking.RankingTabSlotCellData)CellData;

            if (_currentSideCellData != null)
            {
                _titleLabel.text = StringTable.GetString(_currentSideCellData.pparamData.Desc);

                if (_currentRankingUI != null)
                {
                    int currentRankTabId = 0;
                    switch (_currentSideCellData.pparamData.GroupType)
                    {
                        case 1:
                            currentRankTabId = _currentRankingUI.RankType_Char;
                            break;
                        case 2:
                            currentRankTabId = _currentRankingUI.RankType_Guild;
                            break;

                        case 3:
                            currentRankTabId = _currentRankingUI.RankType_RankingReward;
                            break;
                    }

                    // Groups other than 1 to 3 compare against 0.
                    _currentSideCellData.isSelected = _currentSideCellData.pparamData.Type == currentRankTabId;
                }

                // Until the window reference exists, the cell keeps the isSelected value already
                // stored in the cell data.
                _selectedObject.SetActive(_currentSideCellData.isSelected);
            }

            // The window is looked up after the selection step, so the reference is first used on
            // the next UpdateData.
            if (_currentRankingUI == null)
            {
                _currentRankingUI = PO.Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinRanking>(WinID.Ranking);
            }
        }

        private void _OnTouch(ButtonHandler buttonHandler)
        {
            // Touches are ignored while a ranking request holds the packet lock.
            if (Network.PacketChecker.Instance.IsLock(Network.PacketCheckType.Ranking))
            {
                return;
            }


            // Marked selected before the window updates; with no window reference, only this flag
            // changes.
            _currentSideCellData.isSelected = true;

            if (_currentRankingUI != null)
            {
                switch (_currentSideCellData.pparamData.GroupType)
                {
                    case 1:
                        _currentRankingUI.RankType_Char = _currentSideCellData.pparamData.Type;
                        _currentRankingUI.SelectLeftTab(_currentRankingUI.RankType_Char);
                        break;

                    case 2:
                        _currentRankingUI.RankType_Guild = _currentSideCellData.pparamData.Type;
                        _currentRankingUI.SelectLeftTab(_currentRankingUI.RankType_Guild);
                        break;

                    case 3:
                        _currentRankingUI.RankType_RankingReward = _currentSideCellData.pparamData.Type;
                        _currentRankingUI.SelectLeftTab(_currentRankingUI.RankType_RankingReward);
                        break;
                }
            }
        }
    }
}
