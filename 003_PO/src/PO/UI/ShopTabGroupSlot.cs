/*
 * Shows one tab-group button in a reusable scroll list. UpdateData stores the row data and its
 * click callback, sets the group name from the string table and toggles the selected and
 * unselected visuals. A touch hands the stored row data back through that callback, so the owner
 * decides what selection means.
 */
using PO;
using UnityEngine;

namespace PO.UI
{
    public class ShopTabGroupSlot : UIReuseScrollViewCell
    {
        #region Variable Property
        [SerializeField]
        private UISprite _tabSprite;
        [SerializeField]
        private GameObject _selectedObject;
        [SerializeField]
        private GameObject _unSelectedObject;
        [SerializeField]
        private UILabel _tabGroupLabel;

        private WinShop.ShopTabGroupCellData _currentCellData;
        private System.Action<WinShop.ShopTabGroupCellData> _clickCallback;
        #endregion

        #region Mono
        public ShopTabGroupSlot() : base(UpdateType.Update) { }

        private void Awake()
        {
            ButtonHandler.Click(gameObject, _OnTouch).UseOffset = false;
        }

        #endregion

        #region Virtual Method
        public override void update(float elapsed_time)
        {
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            _currentCellData = (WinShop.ShopTabGroupCellData)CellData;
            // The callback comes from the row data, so each reuse of the cell reports to the
            // current row's owner.
            _clickCallback = _currentCellData.onClickCallback;
            _UpdateUI();
        }

        /// <summary>
        /// Returns -1 while no row data has been assigned, otherwise the row's index.
        /// </summary>
        public override int Index
        {
            get
            {
                if (_currentCellData == null)
                {
                    return -1;
                }
                return _currentCellData.Index;
            }
        }
        #endregion

        #region Method
        private void _UpdateUI()
        {
            _tabGroupLabel.text = StringTable.GetString((int)PParam._Table_ID.ShopTabGroup, 0, _currentCellData.tabGroupID);

            _selectedObject.SetActive(_currentCellData.Selected);
            _unSelectedObject.SetActive(!_currentCellData.Selected);
        }
        /// <summary>
        /// Depends on UpdateData having run, since both the callback and the row data come from it.
        /// </summary>
        private void _OnTouch(ButtonHandler buttonHandler)
        {
            _clickCallback(_currentCellData);
        }
        #endregion
    }

}
