/*
 * Confirmation popup for activating one passive card, identified by an order and direction pair.
 * SetCostInfo must run before Activate is pressed: it stores the pair, finds the card-info row for
 * the current hero, fills the item-cost and gold-cost slots, and enables Activate only when both
 * costs are covered. Activating records the current battle power, raises a shield and sends the
 * request; the response closes the popup, updates the UI against the old power and plays the
 * effect, which hides the shield when done. The escape-key listener is registered on enable and
 * released on disable, on disconnect and when the window finishes closing.
 */
using PO.Logic;
using PParam3;
using Shared;
using System.Collections.Generic;
using UnityEngine;
using static PParam3.PParamData_One;
using PassiveCard = PO.Logic.PassiveCard;

namespace PO.UI
{
    public class WigPassiveCardActivateUI : Widget, IEscapeKeyListener, IConnectListner
    {
        [SerializeField]
        GameObject _btnClose = null;

        [SerializeField]
        GameObject _btnCancel = null;

        [SerializeField]
        GameObject _btnActivate = null;

        [SerializeField]
        List<PassiveCardPopupCostSlot> _passiveCardPopupCostSlotList = null;

        /// <summary>
        /// Kept so _RefreshActivateBtnState can enable or disable Activate once the costs are
        /// known.
        /// </summary>
        ButtonHandler _bhActivate = null;
        /// <summary>
        /// The order and direction are set by SetCostInfo and read both by the activation request
        /// and by _CheckCosts.
        /// </summary>
        int _cardOrder = 0;
        int _cardDirection = 0;
        EscapeListenerInfo _escapeInfo = null;

        public WigPassiveCardActivateUI() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

            _bhActivate = ButtonHandler.Click(_btnActivate, buttonHandler =>
            {
                // Battle power is captured before the request so UpdateUI can compare it with the
                // value after activation.
                int prevBattlePower = (int)World.Instance.getMainHero().get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);
                PassiveCard.ApplyPassiveCardStat(false);

                // The shield is hidden only inside the effect callback, so input stays blocked
                // through the response and the activation effect.
                Manager.Instance.ShowShield(1090, false, true, null);

                PassiveCard.ReqPassiveCardActivation(_cardOrder, _cardDirection, (List<Shared.PassiveCard> passiveCardList) =>
                {
                    // The popup closes before the UI update and effect so the effect plays without
                    // the popup on top.
                    Close();

                    PassiveCard.UpdateUI(passiveCardList, prevBattlePower);
                    PassiveCard.ShowPassiveCardActivateFX(_cardOrder, _cardDirection, () =>
                    {
                        Manager.Instance.HideShield();
                    });
                });
            });

            ButtonHandler.Click(_btnClose, buttonHandler =>
            {
                Close();
            });

            ButtonHandler.Click(_btnCancel, buttonHandler =>
            {
                Close();
            });
        }

        public void SetCostInfo(int cardOrder, int cardDirection)
        {
            _cardOrder = cardOrder;
            _cardDirection = cardDirection;

            // The row must match the current hero as well as the card order and direction.
            PParamData_One.Data_PassiveCardInfo passiveCardInfo = PParam.FindData(PParam.Instance.GetAllData_PassiveCardInfo(),
                (PParamData_One.Data_PassiveCardInfo v) =>
                {
                    if (v.TargetHero == (int)Account.Instance.CurrentHeroID && v.CardOrder == cardOrder && v.CardDirection == cardDirection)
                        return true;

                    return false;
                });

            // Slot 0 shows the item cost and slot 1 shows the gold cost, so the serialized list
            // needs at least two entries.
            _passiveCardPopupCostSlotList[0].SetItemCostSlot(passiveCardInfo.ActiveCostItem, passiveCardInfo.ActiveCostItemValue, true);
            _passiveCardPopupCostSlotList[1].SetItemCostSlot(CurrencyType.Gold, passiveCardInfo.ActiveCostGold, false);

            _RefreshActivateBtnState();
        }

        void _RefreshActivateBtnState()
        {
            bool isActivate = true;
            if (_CheckCosts() == false)
            {
                isActivate = false;
            }

            _bhActivate.IsEnabledWithColor = isActivate;
        }

        /// <summary>
        /// Looks the row up again from the stored order and direction, then fails on the first
        /// shortfall. For example, needing 3 items while holding 2 returns false before gold is
        /// checked.
        /// </summary>
        bool _CheckCosts()
        {
            PParamData_One.Data_PassiveCardInfo passiveCardInfo = PParam.FindData(PParam.Instance.GetAllData_PassiveCardInfo(),
               (PParamData_One.Data_PassiveCardInfo v) =>
               {
                   if (v.TargetHero == (int)Account.Instance.CurrentHeroID && v.CardOrder == _cardOrder && v.CardDirection == _cardDirection)
                       return true;

                   return false;
               });

            if (Account.Instance.ItemContainer.GetItemTotalCount((_ID_Item)passiveCardInfo.ActiveCostItem) < passiveCardInfo.ActiveCostItemValue)
                return false;

            if (Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) < passiveCardInfo.ActiveCostGold)
                return false;

            return true;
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
            // Deactivating the object triggers OnDisable, which releases the escape listener.
            gameObject.SetActive(false);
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
