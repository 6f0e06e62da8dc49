/*
 * A reusable scroll-view cell for one ride in the ride window. UpdateData takes the cell data and
 * finds the ride window once. It then enables touch unless the cell is a preview and refreshes the
 * selection effect, icon, equip and display markers, grade, badge and evolution material count. A
 * touch asks the window to select this ride, and the cell marks itself selected and refreshes only
 * if the window accepts. The selection effect is created on demand and destroyed on deselect,
 * disable and destroy, so reused cells never carry a stale one.
 */
using PO.Logic;
using UnityEngine;

namespace PO.UI
{
    public class RideSlot : UIReuseScrollViewCell
    {
        [SerializeField]
        private GameObject _objectSelect;

        [SerializeField]
        private UITexture _textureIcon;

        [SerializeField]
        private UIGrid _grid;

        [SerializeField]
        private GameObject _objectEquip;

        [SerializeField]
        private GameObject _objectDisplay;

        [SerializeField]
        private System.Collections.Generic.List<GameObject> _gradeObjects;

        [SerializeField]
        private BadgeItem _badgeSlot;

        [SerializeField]
        private UITexture _evolutionMaterialItemIcon;

        [SerializeField]
        private UILabel _evolutionMaterialItemCountLabel;

        [SerializeField]
        private GameObject _fxAnchor;

        [SerializeField]
        private GameObject _haveItem;
        
        [SerializeField]
        private UITable _countTable;
        
        [SerializeField]
        private GameObject _cheatBtn;
        
        private WinRideUI.RideSlotCellData _currentCellData;
        private WinRideUI _currentWindRideUI;
        private ButtonHandler _buttonHandler;
        private GameObject _summonFX;
        private GameObject _selectFX;

        /// <summary>
        /// A cell that has not received data reports index 0.
        /// </summary>
        public override int Index
        {
            get
            {
                if (null == _currentCellData)
                    return 0;
                return _currentCellData.Index;
            }
        }
        
        public WinRideUI.RideSlotCellData CellData
        {
            get { return _currentCellData;  }
        }

        #region UIReuseScrollViewCell
        private void Awake()
        {
            _buttonHandler = ButtonHandler.Click(gameObject, _OnTouch);
            _buttonHandler.UseOffset = false;
            _objectSelect.SetActive(false);
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            // The ride window is looked up on the first update and then reused.
            if (null == _currentWindRideUI)
                _currentWindRideUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinRideUI>(WinID.Ride); ;
            
            _currentCellData = (WinRideUI.RideSlotCellData)CellData;

            // Preview cells do not respond to touch.
            _buttonHandler.IsEnabled = !_currentCellData.isPreview;
            
            _UpdateSelected();
            _UpdateIcon();
            _UpdateEquipAndDisplay();
            _UpdateGrade();
            _UpdateBadge();
            _UpdateEvolutionMaterialItem();

            var isShowCheat = false;
            
            // isShowCheat is fixed to false here, so the cheat button is always hidden.
            _cheatBtn.SetActive(isShowCheat);
        }
        #endregion
        
        #region Touch EventHandler
        private void _OnTouch(ButtonHandler buttonHandler)
        {            
            // Taps on an already selected cell are ignored, and a refusal from the window leaves
            // the cell unchanged.
            if (_currentCellData.isSelected)
                return;

            if (false == _currentWindRideUI.SelectedRideSlot(_currentCellData.rideInfo))
                return;

            _currentCellData.isSelected = true;
            
            _UpdateSelected();
            _UpdateEquipAndDisplay();
            _UpdateGrade();
            _UpdateEvolutionMaterialItem();
        }
        #endregion

        #region Update
        private void _UpdateEvolutionMaterialItem()
        {
            var itemCount = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(_currentCellData.rideInfo.EvolutionMaterialItemID);
            var data = PParam.Instance.GetData_Item(_currentCellData.rideInfo.EvolutionMaterialItemID);
            var texture = SingletonMB<ResourceManager>.Instance.GetIcon(data.IconName);

            _evolutionMaterialItemIcon.mainTexture = texture;

            // The label takes one of three forms. At max evolution, and for summoned rides, it
            // shows the plain owned count. Otherwise it shows owned / needed, yellow when enough
            // and red when not, so 12 owned of 10 needed reads "12 / 10" with 12 in yellow.
            if (_currentCellData.rideInfo.IsMaxEvolution)
            {
                _evolutionMaterialItemCountLabel.text = itemCount.ToString();
            }
            else if(_currentCellData.rideInfo.IsSummoned)
            {
                _evolutionMaterialItemCountLabel.text = string.Format("{0}", itemCount);
            }
            else
            {
                if (itemCount >= _currentCellData.rideInfo.NeedEvolutionSoulStoneCount)
                    _evolutionMaterialItemCountLabel.text = string.Format("[ffd908]{0}[-] / {1}", itemCount, _currentCellData.rideInfo.NeedEvolutionSoulStoneCount);
                else
                    _evolutionMaterialItemCountLabel.text = string.Format("[ff0000]{0}[-] / {1}", itemCount, _currentCellData.rideInfo.NeedEvolutionSoulStoneCount);
            }
            
            // The table is repositioned because the count label's width may have changed.
            _countTable.Reposition();
        }
        
        private void _UpdateSelected()
        {
            if(_currentCellData.isPreview == false && _currentCellData.isSelected)
            {
                if (_selectFX == null)
                {
                    // The effect is placed at the select object's origin and then reparented to
                    // the cell, keeping that world position while following the cell.
                    _selectFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_FourBM_Select", _objectSelect.transform, _textureIcon, 0, -9);
                    _selectFX.transform.localPosition = Vector3.zero;
                    _selectFX.transform.SetParent(transform);
                }
                _selectFX.SetActive(true);
            }
            else
            {
                if (null != _selectFX)
                {
                    // The effect is destroyed rather than hidden when the cell is not selected, so
                    // a reused cell does not show it.
                    DestroyImmediate(_selectFX);
                    _selectFX = null;
                }
            }
        }

        private void _UpdateIcon()
        {
            _textureIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(_currentCellData.rideInfo.CurrentDataRideInfo.IconName);
            // The have-item marker is shown only for rides not yet summoned.
            _haveItem.SetActive(!_currentCellData.rideInfo.IsSummoned);
        }

        private void _UpdateGrade()
        {
            // Unsummoned rides use the first grade object. Summoned rides use RideStar minus one,
            // so star 2 activates the second object.
            var index = 1;
            
            if (_currentCellData.rideInfo.IsSummoned)
            {
                index = _currentCellData.rideInfo.CurrentDataRideInfo.RideStar;
            }
            index -= 1;

            for (var i = 0; i < _gradeObjects.Count; i++)
            {
                _gradeObjects[i].SetActive(i == index);
            }
        }

        private void _UpdateEquipAndDisplay()
        {
            _objectEquip.SetActive(_currentCellData.rideInfo.IsSummoned && _currentCellData.rideInfo.rideData.IsEquipped);
            // The display marker shows when the summoned ride's Idx equals the account's displayed
            // ride index.
            _objectDisplay.SetActive(_currentCellData.rideInfo.IsSummoned && _currentCellData.rideInfo.rideData.Idx == Singleton<Account>.Instance.RideContainer.DisplayRideIdx);
            // The grid is repositioned because the markers may have been toggled.
            _grid.Reposition();
        }

        private void _UpdateBadge()
        {
            var currentBadgeState = BadgeState.Hide;
            if (false == _currentCellData.isPreview)
            {
                // New takes precedence over Always, and preview cells always hide the badge.
                if (_currentCellData.rideInfo.IsNewBadge)
                    currentBadgeState = BadgeState.New;
                else if (_currentCellData.rideInfo.IsActiveBadge)
                    currentBadgeState = BadgeState.Always;
            }
            _badgeSlot.SetBadge(currentBadgeState);
        }
        
        public Vector3 GetFXPosition()
        {
            // Gives other code the world position of the effect anchor.
            return _fxAnchor.transform.position;
        }
        #endregion
        
        #region MonoBehaviour
        protected override void OnDisable()
        {
            base.OnDisable();
            
            // The effect is destroyed on disable, so a re-enabled pooled cell builds a fresh one
            // through _UpdateSelected.
            if (null != _selectFX)
            {
                DestroyImmediate(_selectFX);
                _selectFX = null;
            }
        }
        
        protected override void OnDestroy()
        {
            base.OnDestroy();
            
            if (null != _selectFX)
            {
                DestroyImmediate(_selectFX);
                _selectFX = null;
            }
        }
        #endregion
    }
}
