/*
 * Shows the player's guild coin balance and opens the relay shop from a button. Refresh must be
 * called to update the balance, e.g. 12345 shows as 12,345.
 */
using System.Globalization;
using UnityEngine;

namespace PO.UI
{
	class WigGuildShop : Widget
	{
		[SerializeField]
		UILabel _lblGuildCoin;

		[SerializeField]
		GameObject _btnGuildShop;


		public WigGuildShop() : base(UpdateType.None) { }


		protected override void Awake()
		{
			base.Awake();

			ButtonHandler.Click(_btnGuildShop, handler => {
				Logic.Shop.InitRelayShopAndOpenShop(298905, BasicInfo.None, Logic.Shop.RelayShopIndex, false, true, WinID.RelayShop, (windowbase) =>
				{
					return;
				});
			});
		}

		public void Refresh()
		{
			CultureInfo ci = Utility.GetCultureInfo();
			_lblGuildCoin.text = string.Format(ci, "{0:N0}", Account.Instance.getCurrency(CurrencyType.GuildCoin));
		}
	}
}
