/*
 * Shows one exchange-source item in a slot and plays the exchange effect over it. Awake creates
 * the slot and the effect. SetInfo looks up the item by index in the account's container. RunFX
 * shows the effect and registers an escape listener whose handler does nothing, so escape is
 * swallowed while the effect plays. After the effect's duration it runs the caller's callback and
 * releases the listener, and one unit later it hides the effect.
 */
using System;
using PO;
using UnityEngine;
using UnityEngine.UI;

namespace PO.UI
{
    public class WigExchangeEquipItemInfo : Widget, IEscapeKeyListener
    {
        [SerializeField] private Transform _itemSlotTr;
        [SerializeField] private UILabel _lblItemName;
        [SerializeField] private UIWidget _fxTagetWidget;   // 근접 타격 부위

        /// <summary>
        /// Created in Awake with its target widget, and hidden until RunFX.
        /// </summary>
        private GameObject _fxExchangeRun;

        // 각 변환 툴팁에 들어가는 아이템 슬롯은 누르지 못하기에 예외 처리후 클릭 콜백 연결
        private ItemSlot _exchangeItemSlot;
        private EscapeListenerInfo _escapeInfo;

        public WigExchangeEquipItemInfo() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            _exchangeItemSlot = ItemHelper.CreateItemSlot(_itemSlotTr);

            _fxExchangeRun = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Succeed_Trans_Enchant_02", transform, _fxTagetWidget);
            // Lifts the effect 125 units above this widget's origin.
            _fxExchangeRun.transform.localPosition = Vector3.up * 125;
            _fxExchangeRun.SetActive(false);
        }

        public void SetOnTouchSlotCallback(Action<ItemSlot> callback)
        {
            _exchangeItemSlot.SetCallbackWhenTouch(callback);
        }

        /// <summary>
        /// itemIdx is expected to exist in the account's item container. subGrade and the displayed
        /// name come from the arguments; every other detail comes from the looked-up Item.
        /// </summary>
        public void SetInfo(long itemIdx, int subGrade, string itemName, bool isLock)
        {
            Item exchangeItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(itemIdx);
            _exchangeItemSlot.SetInfo(itemIdx, subGrade, exchangeItem.Data, exchangeItem.ItemStack, exchangeItem.EnchantLV, exchangeItem.ExtraLevel, ItemHelper.IsEnchantMax(exchangeItem));
            _exchangeItemSlot.SetNowEquip(exchangeItem.IsEquipped());
            _exchangeItemSlot.SetSockets(exchangeItem);
            _exchangeItemSlot.SetSelected(false);
            _lblItemName.text = itemName;
        }

        public void SetEmptyInfo()
        {
            // The slot exists only after Awake, so it is emptied only if it has been created.
            if (_exchangeItemSlot != null)
                _exchangeItemSlot.EmptySlot();

            _lblItemName.text = "";
        }

        /// <summary> 분해 애니메이션 실행 </summary>
        public void RunFX(Action callback)
        {
            _fxExchangeRun.SetActive(true);
            _escapeInfo = World.Instance.EscapeManager.AddListner(this);
            // Two timers run from the same duration d. The callback fires at d and the hide at d +
            // 1; for example, d = 2 gives the callback at 2 and the hide at 3.
            CoroutineDelegate.Instance.startTimer(Utility.GetFXDuration(_fxExchangeRun), () =>
            {
                _RunFX(callback);
            });
            // 리컨트럭션 끝.(팅김 예방위해 좀 더 기다라줌)
            CoroutineDelegate.Instance.startTimer(Utility.GetFXDuration(_fxExchangeRun) + 1, _HideFX);
        }

        private void _RunFX(Action callback)
        {
            callback?.Invoke();
            // Once the callback has run, escape goes back to the other listeners.
            _escapeInfo?.Release();
        }

        private void _HideFX()
        {
            // Hides the effect if it exists; otherwise only logs.
            if (_fxExchangeRun != null)
            {
                _fxExchangeRun.SetActive(false);
            }
            else
            {
                PO.Logger.error("_fxExchangeRun is null");
            }
        }
        
        #region IEscapeKeyListener
        
        /// <summary>
        /// Registered only during RunFX; the empty handler keeps escape from reaching other
        /// listeners mid-effect.
        /// </summary>
        public void OnTouchEscapeKey()
        {
            // do nothing
        }

        #endregion
    }
}
