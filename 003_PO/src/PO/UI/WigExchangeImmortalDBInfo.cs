/*
 * Shows a row of item slots for an exchange, one for each serialized transform, each with its own
 * success effect at a fixed offset. Awake builds the slots and effects in the same order, so index
 * i in both lists refers to the same transform. SetInfo fills a slot by index from the account's
 * item container. SetEmptyInfo clears either every slot or the first slot that holds a given item
 * index. RunFX shows all effects and registers for the escape key while they play. It calls the
 * caller's callback once the first effect's duration has passed and hides the effects one second
 * later.
 */
using UnityEngine;
using System.Collections.Generic;
using PO;

namespace PO.UI
{
    public class WigExchangeImmortalDBInfo : Widget, IEscapeKeyListener
    {
        [SerializeField]
        private List<Transform> _itemSlotTrList;

        List<ItemSlot> _exchangeItemSlotList = new List<ItemSlot>();

        private List<GameObject> _fxExchangeRunList = new List<GameObject>();
        [SerializeField]
        private UIWidget _fxTagetWidget;


		EscapeListenerInfo _escapeInfo;

        GameObject tmpFx;

        public WigExchangeImmortalDBInfo()
            : base(PO.UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            if (null != _itemSlotTrList)
            {
                //아이템 슬롯 초기화를 위한 Vector
                Vector3 fxVector = Vector3.zero;
                // Every effect is placed at this same local offset under its own slot transform.
                fxVector.Set(41.0f , -57.0f , 0 );

                int itemSlotTrCount = _itemSlotTrList.Count;
                for (int i = 0; i < itemSlotTrCount; ++i)
                {
                    _exchangeItemSlotList.Add(ItemHelper.CreateItemSlot(_itemSlotTrList[i], 0.8f));
                    // tmpFx only holds the effect while it is positioned; the list keeps the
                    // reference.
                    tmpFx = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Succeed_Trans_Enchant_02", _itemSlotTrList[i], _fxTagetWidget, 0, 1);
                    tmpFx.transform.localPosition = fxVector;
                    tmpFx.SetActive(false);
                    _fxExchangeRunList.Add(tmpFx);
                }
            }
        }

        /// <summary>
        /// The same callback goes to every slot built in Awake. Before Awake the list is empty and
        /// nothing is set.
        /// </summary>
        public void SetOnTouchSlotCallback(System.Action<ItemSlot> callback)
        {
            if (null != _exchangeItemSlotList)
            {
                foreach (var itemSlot in _exchangeItemSlotList)
                {
                    itemSlot.SetCallbackWhenTouch(callback);
                }
            }
        }

        /// <summary>
        /// slotIndex must be below the number of transforms in _itemSlotTrList. The item is looked
        /// up by its index, and the enchant level is derived from that item before the slot is
        /// filled.
        /// </summary>
        public void SetInfo(long itemIdx, int subGrade, int slotIndex)
        {
            var itemData = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(itemIdx);
            var immortalDB_Enchant_lv = PO.Logic.Items.GetImmortalDBEnchantLv(itemData);

            _exchangeItemSlotList[slotIndex].SetInfo(itemIdx, subGrade, itemData.Data, itemData.ItemStack, immortalDB_Enchant_lv, (int)itemData.ExtraLevel);
            // A refilled slot always starts out unselected.
            _exchangeItemSlotList[slotIndex].SetSelected(false);
        }

        /// <summary>
        /// With isAll set, every slot is emptied. Otherwise only the first slot whose item index
        /// equals itemIdx is emptied, and if none matches, nothing changes.
        /// </summary>
        public void SetEmptyInfo(bool isAll = false, long itemIdx = 0)
        {
            if (null != _exchangeItemSlotList)
            {

                if (isAll)
                {
                    foreach (var itemSlot in _exchangeItemSlotList)
                    {
                        itemSlot.EmptySlot();
                    }
                    return;
                }

                foreach (var itemSlot in _exchangeItemSlotList)
                {
                    if (itemSlot.GetItemIdx() == itemIdx)
                    {
                        itemSlot.EmptySlot();
                        return;
                    }
                }
            }

        }


        /// <summary>
        /// The timers use only the first effect's duration. For example, a 2-second effect runs the
        /// callback at 2 seconds and hides all effects at 3. If no effects were built, no timers
        /// start and the callback is never called.
        /// </summary>
        public void RunFX(System.Action callback)
        {
            if (null != _fxExchangeRunList)
            {
                foreach (var fx in _fxExchangeRunList)
                {
                    fx.SetActive(true);
                }

                //해당 Class에서 만 After 호출 함수 작성 하기 위한 방식
				if (_fxExchangeRunList.Count > 0)
                {
                    // This registration lasts only while the effect plays and is released in
                    // _RunFX after the callback.
                    _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
                    HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_fxExchangeRunList[0]), () => 
                    {
                        _RunFX(callback);
                    });

                    HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_fxExchangeRunList[0]) + 1, _HideFX);
                }

            }
        }

        /// <summary>
        /// The caller's callback runs before the escape registration is released.
        /// </summary>
        void _RunFX(System.Action callback)
        {
            if (null != callback)
                callback();

            if(null != _escapeInfo)
                _escapeInfo.Release ();
        }

        /// <summary>
        /// Hiding the effects lets the next RunFX show them again from inactive.
        /// </summary>
        void _HideFX()
        {
            if (null != _fxExchangeRunList)
            {
                foreach (var fx in _fxExchangeRunList)
                {
                    fx.SetActive(false);
                }
            }
            else
                Logger.error("_fxExchangeRun is null");
        }

		#region IEscapeKeyListener
		/// <summary>
		/// While registered during the effect, escape presses reach this empty handler.
		/// </summary>
		public	void	OnTouchEscapeKey()
		{
		}
		#endregion
    }
}
