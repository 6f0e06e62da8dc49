/*
 * Popup listing the level gains from a passive-card enchant in a reusable grid, over a background
 * effect. SetResult clears the grid, adds one cell per result pair with the level it reached,
 * refreshes all cells and turns on the effect. Close hides both the window and the effect. The
 * escape-key listener is registered on enable and released on disable, on disconnect and when the
 * window finishes closing.
 */
using PO.Logic;
using PParam3;
using Shared;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigPassiveCardEnchantResultUI : Widget, IEscapeKeyListener, IConnectListner
    {
        [SerializeField]
        UISprite _spriteBackground = null;

        [SerializeField]
        GameObject _btnClose = null;

        [SerializeField]
        UIReuseGrid _reuseGrid = null;

        [SerializeField]
        GameObject _btnOK = null;

        EscapeListenerInfo _escapeInfo = null;

        GameObject _fxEnchantResultBack = null;

        //값 초기화
        public WigPassiveCardEnchantResultUI() : base(UpdateType.None) { }

        //컴포넌트 생성 및 변수 초기화
        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_btnClose, buttonHandler =>
            {
                Close();
            });

            ButtonHandler.Click(_btnOK, buttonHandler =>
            {
                Close();
            });

            _Init();
        }

        private void _Init()
        {
            // The effect object is created once under the background sprite and stays hidden until
            // SetResult shows a result.
            _fxEnchantResultBack = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_PassiveCard_Result", _spriteBackground.transform, _spriteBackground,0,-1);
            _fxEnchantResultBack.SetActive(false);
        }

        public void SetResult(List<IntPair> resultList, int initLevel, int enchantGroup)
        {
            // Clearing first ensures cells from a previous result never mix with the new list.
            Clear();

            for (int i = 0; i < resultList.Count; ++i)
            {
                PassiveCardResultItemCellData itemCellData = new PassiveCardResultItemCellData();
                IntPair intPair = resultList[i];
                itemCellData.Index = i;
                // Levels are counted from the starting level; for example, initLevel 5 with three
                // pairs gives levels 6, 7 and 8.
                itemCellData.Level = initLevel + i + 1;
                // Each pair's First and Second are passed through unchanged as the two increase
                // values for that level.
                itemCellData.EnchantIncrease_1 = intPair.First;
                itemCellData.EnchantIncrease_2 = intPair.Second;
                itemCellData.PassiveEnchantGroup = enchantGroup;

                _reuseGrid.AddItem(itemCellData);
            }

            // All cells are refreshed once, after every item has been added, rather than once per
            // item.
            _reuseGrid.UpdateAllCellData(true);

            _fxEnchantResultBack.SetActive(true);
        }

        public void Clear()
        {
            // Removes the cells, resets the grid data and clears the item list, so the next
            // AddItem calls start from an empty grid.
            _reuseGrid.RemoveCellAll();
            _reuseGrid.InitData(null);
            _reuseGrid.ClearItem(true);
        }


        #region Widget Override Function
        protected override void OnEnable()
        {
            base.OnEnable();
            // A new registration is made on each enable, paired with the release in OnDisable.
            _escapeInfo = World.Instance.EscapeManager.AddListner(this);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            if (_escapeInfo != null)
                _escapeInfo.Release();
        }
        #endregion Widget Override Function

        public void Close()
        {
            gameObject.SetActive(false);
            // The effect is switched off with the window, so it stays hidden until the next
            // SetResult.
            if (_fxEnchantResultBack != null)
            {
                _fxEnchantResultBack.SetActive(false);
            }
        }

        #region Interface - IEscapeKeyListener
        public void OnTouchEscapeKey()
        {
            Close();
        }
        #endregion Interface - IEscapeKeyListener

        #region Interface - IConnectListner
        public void OnReconnectedGameServer() { }

        public void OnDisconnectedGameServer()
        {
            if (_escapeInfo != null)
                _escapeInfo.Release();
        }
        #endregion Interface - IConnectListner

        #region Overrride Function
        public override void OnCloseWindowDone()
        {
            if (_escapeInfo != null)
                _escapeInfo.Release();
        }
        #endregion Overrride Function
    }
}
