/*
 * Popup that resets one passive card, with four payment options: dia, ruby, gold or the passive
 * magic card item. Setup stores the card position and reads the cost row for the given level. For
 * each option it enables the button and colours its label black or red, depending on whether the
 * player holds enough. Every button goes through _Reset, which hides the popup under a shield,
 * plays the reset effect, then removes the card stats and requests the reset. The escape listener
 * is added on enable and released on disable, disconnect or window close.
 */
using PO.UI.Internal;
using UnityEngine;
using System.Collections.Generic;

namespace PO.UI
{
    public class WigPassiveCardResetUI : Widget, IEscapeKeyListener, IConnectListner
    {
		[SerializeField]
		private GameObject _btnClose;
		[SerializeField]
		private GameObject _btnResetDia;
		[SerializeField]
		private UILabel _labelResetDia;
		[SerializeField]
		private GameObject _btnResetRuby;
		[SerializeField]
		private UILabel _labelResetRuby;
		[SerializeField]
		private GameObject _btnResetGold;
		[SerializeField]
		private UILabel _labelResetGold;
		[SerializeField]
		private GameObject _btnResetMagicCard;
		[SerializeField]
		private UILabel _labelResetMagicCard;

		ButtonHandler _bhResetDia = null;
		ButtonHandler _bhResetRuby = null;
		ButtonHandler _bhResetGold = null;
		ButtonHandler _bhResetMagicCard = null;

		int _cardOrder;
		int _cardDirection;

		public WigPassiveCardResetUI()
			: base(UpdateType.None)
		{

		}

		protected override void Awake()
		{
			base.Awake();

			ButtonHandler.Click(_btnClose, (ButtonHandler buttonHandler) =>
			{
				Close();
			});
			_bhResetDia = ButtonHandler.Click(_btnResetDia, (ButtonHandler buttonHandler) =>
			{
				_Reset(Shared.PassiveCardResetType.Dia);
			});
			_bhResetRuby = ButtonHandler.Click(_btnResetRuby, (ButtonHandler buttonHandler) =>
			{
				_Reset(Shared.PassiveCardResetType.Ruby);
			});
			_bhResetGold = ButtonHandler.Click(_btnResetGold, (ButtonHandler buttonHandler) =>
			{
				_Reset(Shared.PassiveCardResetType.Gold);
			});
			_bhResetMagicCard = ButtonHandler.Click(_btnResetMagicCard, (ButtonHandler buttonHandler) =>
			{
				_Reset(Shared.PassiveCardResetType.Item);
			});
		}

		/// <summary>
		/// Battle power is captured before ApplyPassiveCardStat(false) so UpdateUI can compare
		/// against it once the server returns the new card list. The shield stays until that
		/// callback.
		/// </summary>
		void _Reset(Shared.PassiveCardResetType type)
		{
			Singleton<Manager>.Instance.ShowShield();
			Close();
			PO.Logic.PassiveCard.ShowPassiveCardResetFX(_cardOrder, _cardDirection, () =>
			{
				int prevBattlePower = (int)SingletonMB<World>.Instance.getMainHero().get().GetStatForBattlePower().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower);
				PO.Logic.PassiveCard.ApplyPassiveCardStat(false);
				PO.Logic.PassiveCard.ReqPassiveCardReset(_cardOrder, _cardDirection, type, (List<Shared.PassiveCard> passiveCardList) =>
				{
					Singleton<Manager>.Instance.HideShield();

					PO.Logic.PassiveCard.UpdateUI(passiveCardList, prevBattlePower);
				});
			});
		}

		/// <summary>
		/// Must run before any reset button is pressed, since _Reset reads _cardOrder and
		/// _cardDirection set here.
		/// </summary>
		public void Setup(int cardOrder, int cardDirection, int level)
		{
			_cardOrder = cardOrder;
			_cardDirection = cardDirection;

			var info = PParam.FindData<int, PParam3.PParamData_One.Data_PassiveCardCost>
			(PParam.Instance.GetAllData_PassiveCardCost(), (PParam3.PParamData_One.Data_PassiveCardCost v) =>
			{
				if (v.PassiveCardLv == level)
				{
					return true;
				}
				return false;
			});

			// The culture drives the "N0" format, which uses thousands separators and no decimals;
			// for example, 12500 becomes "12,500" under an English culture.
			var culture = Utility.GetCultureInfo();
			int currency = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Dia);
			// Each option is enabled only when the held amount is at least the cost; a cost of 0
			// is always affordable.
			_bhResetDia.IsEnabledWithColor = (currency >= info.ResetDia);
			_labelResetDia.text = info.ResetDia.ToString("N0", culture);
			_labelResetDia.color = (currency >= info.ResetDia) ? Color.black : Color.red;

			currency = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Ruby);
			_bhResetRuby.IsEnabledWithColor = (currency >= info.ResetRuby);
			_labelResetRuby.text = info.ResetRuby.ToString("N0", culture);
			_labelResetRuby.color = (currency >= info.ResetRuby) ? Color.black : Color.red;

			currency = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
			_bhResetGold.IsEnabledWithColor = (currency >= info.ResetGold);
			_labelResetGold.text = info.ResetGold.ToString("N0", culture);
			_labelResetGold.color = (currency >= info.ResetGold) ? Color.black : Color.red;

			// The magic card option compares the held count of Material_PassiveMagicCard against
			// ResetMagicCard.
			currency = Account.Instance.ItemContainer.GetItemTotalCount(PParam3.PParamData_One._ID_Item.Material_PassiveMagicCard);
			_bhResetMagicCard.IsEnabledWithColor = (currency >= info.ResetMagicCard);
			_labelResetMagicCard.text = info.ResetMagicCard.ToString("N0", culture);
			_labelResetMagicCard.color = (currency >= info.ResetMagicCard) ? Color.black : Color.red;
		}
		protected override void OnEnable()
		{
			base.OnEnable();

			_escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
		}
		protected override void OnDisable()
		{
			base.OnDisable();

			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
			}
		}
		public void Close()
		{
			gameObject.SetActive(false);
		}

		public void OnTouchEscapeKey()
		{
			Close();
		}

		#region Connection handle
		public void OnReconnectedGameServer()
		{

		}
		public void OnDisconnectedGameServer()
		{
			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
			}
		}
		#endregion
		EscapeListenerInfo _escapeInfo = null;
		public override void OnCloseWindowDone()
		{
			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
			}
		}
	}
}
