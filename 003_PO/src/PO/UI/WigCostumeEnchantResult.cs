/*
 * Shows the outcome of an enchant: the costume card, with the stats at the level before the
 * enchant in one grid and the stats at the card's current level in the other. Init must be called
 * first, because it registers the escape listener, raises the back shield and spawns a background
 * effect. _Close undoes all three, hides the widget and then invokes CloseCallback. Both the OK
 * button and the escape key go through _Close.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PParam3;
using ZENMERO;

namespace PO.UI
{
    public class WigCostumeEnchantResult : Widget, IEscapeKeyListener, IBackShieldHelper
    {
        /// <summary>
        /// Invoked last in _Close, after the widget is hidden and the shield is removed.
        /// </summary>
        public Action CloseCallback;

        [SerializeField] private WigCostumeCardItem _wigCostumeCardItem;
        [SerializeField] private UITable _table;
        [SerializeField] private UIGrid _prevStatGrid;
        [SerializeField] private UIGrid _currStatGrid;
        [SerializeField] private GameObject _prevCostumeEffectItem;
        [SerializeField] private GameObject _currCostumeEffectItem;
        [SerializeField] private UIWidget _fxBackTargetWidget;
        [SerializeField] private GameObject _btnOk;

        /// <summary>
        /// Created by each Init and destroyed in _Close.
        /// </summary>
        GameObject _fxResultBack;

        EscapeListenerInfo _escapeInfo;

        public WigCostumeEnchantResult() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_btnOk, x => {
                _Close();
            });
        }

        public void Init(int prevEnchantLevel)
        {
            gameObject.SetActive(true);

            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);

            // Paired with OnShieldHelperDisappear in _Close.
            Manager.Instance.OnShieldHelperAppear(this);
            
            _fxResultBack = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Costume_Strengthen_L", this.transform, _fxBackTargetWidget, 0, -2);
            _fxResultBack.transform.localPosition = Vector3.zero;
            _fxResultBack.SetActive(true);

            // The selected card is expected to be at its new level already; the previous level
            // comes only from the argument.
            CostumeCardItemData costumeCardItemData = Account.Instance.CostumeContainer.GetSelectCardItemData();

            _SetCostumeCardItem( costumeCardItemData );

            _SetStat(_prevStatGrid, _prevCostumeEffectItem, costumeCardItemData.pparamData.StatGroupID, prevEnchantLevel);
            _SetStat(_currStatGrid, _currCostumeEffectItem, costumeCardItemData.pparamData.StatGroupID, costumeCardItemData.costumeData.EnchantLevel);

            _table.Reposition();
        }

        #region IBackShieldHelper

        public UIBackShield.DisplayInfo GetDisplayInfo()
        {
            var panel = GetComponent<UIPanel>();

            return new UIBackShield.DisplayInfo { Depth = panel.depth, AlphaZero = false, CallbackTouch = null };
        }
        #endregion

        void _SetCostumeCardItem( CostumeCardItemData costumeCardItemData )
        {
            _wigCostumeCardItem.SetData( costumeCardItemData );
            _wigCostumeCardItem.HideCount();
        }
        
        /// <summary>
        /// Replaces the grid's rows with one row per effect of the stat group at the given level.
        /// </summary>
        void _SetStat( UIGrid grid, GameObject costumeEffectItemObject, int statGroup, int enchantlevel )
        {
            _DestroyStatItem(grid);

            // GetLevelData is zero-based, so level 3 reads entry 2.
            var statData = Account.Instance.CostumeContainer.CostumeStatInfoTable.GetGroup(statGroup).GetLevelData(enchantlevel - 1);
            var costumeEffectDatas = statData.CostumeEffectDatas;

            for(int i = 0; i < costumeEffectDatas.Count; i++)
            {
                var costumeEffectObject = UnityEngine.Object.Instantiate(costumeEffectItemObject);
                costumeEffectObject.transform.SetParent(grid.transform, false);
                costumeEffectObject.SetActive(true);

                WigCostumeEffectItem wigCostumeEffectItem = costumeEffectObject.GetComponent<WigCostumeEffectItem>();
                wigCostumeEffectItem.SetData(costumeEffectDatas[i]);
            }

            grid.Reposition();
        }
        
        void _DestroyStatItem(UIGrid grid)
        {
            List<Transform> gridChildList = grid.GetChildList();
            
            for(int i = 0; i < gridChildList.Count; i++)
            {
                // DestroyImmediate removes the old rows at once, so the Reposition that follows
                // lays out only the new ones.
                GameObject.DestroyImmediate(gridChildList[i].gameObject);
            }
        }

        #region IEscapeKeyListener

        public void OnTouchEscapeKey()
        {
            _Close();
        }
        #endregion

        void _Close()
        {
            // There is no null check here, so closing requires Init to have run first.
            _escapeInfo.Release();
            _escapeInfo = null;

            UnityEngine.GameObject.Destroy(_fxResultBack);

            gameObject.SetActive(false);
            Manager.Instance.OnShieldHelperDisappear(this);

            if(CloseCallback != null)
            {
                CloseCallback();
            }
        }
    }
}
