/*
 * Shows a guild's tribute progress and lets the player donate dia, gold or items toward it. Init
 * pulls the guild's point total and donation counts from the Account singleton and reads costs and
 * limits from PParam. It then fills the slider, the point label, the cost labels, the member
 * ranking grid and the button states. The click handlers check the cached fields, show a message
 * box and, on confirmation, send a donation request, then a tribute info request, then run Init
 * again through _Refresh. Item donation is handed to a callback set from outside instead of being
 * sent here.
 */
using System.Collections.Generic;
using PO;
using Shared;
using UnityEngine;

namespace PO.UI
{
	public class WigGuildTributeState : Widget
	{
		/// <summary>
		/// Guild-wide tribute total, checked against SharedConstants.GUILD_TRIBUTE_POINT_MAX by
		/// every click handler.
		/// </summary>
		private int _currentGuildTributePoint = 0;

		/// <summary>
		/// Donations already counted for gold and items, compared with the two limit fields below;
		/// dia has no count check.
		/// </summary>
		private int _goldDonationCount = 0;

		private int _itemDonationCount = 0;

		private int _chargeRequiredDia = 0;

		private int _chargeRequiredGold = 0;

		/// <summary>
		/// Filled from the DailyLimit field of the tribute point table in _SetTributeCostValue.
		/// </summary>
		private int _limitCountTributeDonationGold = 0;

		private int _limitCountTributeDonationItem = 0;

		/// <summary>
		/// Points that one donation of each kind adds; _SetTributeCostValue fills the dia and gold
		/// values.
		/// </summary>
		private int _diaChargeTributePoint = 0;

		private int _goldChargeTributePoint = 0;

		private int _itemChargeTributePoint = 0;

		[SerializeField]
		private UISlider _tributePointSlider;

		[SerializeField]
		private UILabel _tributeEntirePoint;

		[SerializeField]
		private UILabel _requiredDia;

		[SerializeField]
		private UILabel _requiredGold;

		[SerializeField]
		private GameObject _diaDonationButton;

		[SerializeField]
		private GameObject _goldDonationButton;

		[SerializeField]
		private GameObject _itemDonationButton;

		[SerializeField]
		private UIReuseGrid _tributePointRankGrid;

		/// <summary>
		/// Loaded once in Awake. The dia format takes cost and points; the gold format also takes
		/// the current count and the limit.
		/// </summary>
		private string _diaDonationTextFormat = string.Empty;

		private string _goldDonationTextFormat = string.Empty;

		private System.Action _openTributeDonationCallback;

		/// <summary>
		/// Kept so that _InitButtonState can toggle them. The item button's handler is not kept, so
		/// its enabled state is never changed here.
		/// </summary>
		private ButtonHandler _diaDonationButtonHandler;

		private ButtonHandler _goldDonationButtonHandler;

		private const string COST_FORMAT = "x {0}";

		private const string TRIBUTE_POINT_FORMAT = "{0} / {1}";

		public WigGuildTributeState()
			: base(PO.UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();
			_diaDonationTextFormat = StringTable.GetString(872563);
			_goldDonationTextFormat = StringTable.GetString(872564);
			_diaDonationButtonHandler = ButtonHandler.Click(_diaDonationButton, _ClickDiaDonationButton);
			_goldDonationButtonHandler = ButtonHandler.Click(_goldDonationButton, _ClickGoldDonationButton);
			ButtonHandler.Click(_itemDonationButton, _ClickItemDonationButton);
		}

		/// <summary>
		/// Order matters: _InitData must run before the slider and label read
		/// _currentGuildTributePoint, and _SetTributeCostValue must run before _InitButtonState
		/// compares currency with the required amounts.
		/// </summary>
		public void Init()
		{
			_InitData();
			_SetTributePointSlider();
			_SetTributePoint();
			_SetTributeCostValue();
			_InitGuildTributeDonationRanking();
			_InitButtonState();
		}

		public void SetTributeDonationOpenCallback(System.Action callback)
		{
			_openTributeDonationCallback = callback;
		}

		/// <summary>
		/// Reads data only when the player's guild data exists with a nonzero GIDX; otherwise it
		/// logs an error and every field keeps its previous value (0 on the first call). The counts
		/// reset to 0 first, so a kind missing from the list means no donations. CostType 2 entries
		/// feed the gold count and CostType 3 entries the item count; if a type repeats, the last
		/// entry wins.
		/// </summary>
		private void _InitData()
		{
			if (Singleton<Account>.Instance.GuildContainer.MyGuildData != null && Singleton<Account>.Instance.GuildContainer.MyGuildData.GIDX != 0)
			{
				_currentGuildTributePoint = Singleton<Account>.Instance.GuildContainer.GuildTributePoint;
				_goldDonationCount = 0;
				_itemDonationCount = 0;
				foreach (TributeDonationCount guildTributeDonationCount in Singleton<Account>.Instance.GuildContainer.GuildTributeDonationCountList)
				{
					if (guildTributeDonationCount.CostType == 2)
					{
						_goldDonationCount = guildTributeDonationCount.Count;
					}
					if (guildTributeDonationCount.CostType == 3)
					{
						_itemDonationCount = guildTributeDonationCount.Count;
					}
				}
			}
			else
			{
				Logger.error("길드 데이터가 초기화 되지 않았습니다!!");
			}
		}

		private void _SetTributePointSlider()
		{
			// The float casts avoid integer division, which would give 0 for any total below the
			// maximum. With a maximum of 1000, 500 points gives 0.5.
			_tributePointSlider.value = (float)_currentGuildTributePoint / (float)SharedConstants.GUILD_TRIBUTE_POINT_MAX;
		}

		private void _SetTributePoint()
		{
			_tributeEntirePoint.text = string.Format("{0} / {1}", _currentGuildTributePoint, SharedConstants.GUILD_TRIBUTE_POINT_MAX);
		}

		private void _SetTributeCostValue()
		{
			// Table entry 2 supplies the dia cost and points, entry 3 the gold cost, points and
			// limit, and entry 8 only the item limit. Value is the currency cost and
			// TributePointValue is the points earned.
			PParam3.PParamData_One.Data_TributePoint data_TributePoint = PParam.Instance.GetData_TributePoint(2);
			PParam3.PParamData_One.Data_TributePoint data_TributePoint2 = PParam.Instance.GetData_TributePoint(3);
			PParam3.PParamData_One.Data_TributePoint data_TributePoint3 = PParam.Instance.GetData_TributePoint(8);
			_diaChargeTributePoint = data_TributePoint.TributePointValue;
			_goldChargeTributePoint = data_TributePoint2.TributePointValue;
			_chargeRequiredDia = data_TributePoint.Value;
			_chargeRequiredGold = data_TributePoint2.Value;
			_limitCountTributeDonationGold = data_TributePoint2.DailyLimit;
			_limitCountTributeDonationItem = data_TributePoint3.DailyLimit;
			_requiredDia.text = string.Format("x {0}", _chargeRequiredDia);
			_requiredGold.text = string.Format("x {0}", _chargeRequiredGold);
		}

		private void _InitGuildTributeDonationRanking()
		{
			if (Singleton<Account>.Instance.GuildContainer.MyGuildData != null && Singleton<Account>.Instance.GuildContainer.MyGuildData.GIDX != 0)
			{
				List<GuildTributeDonationInfo> list = Singleton<Account>.Instance.GuildContainer.GuildTributeDonationInfo;
				// Sorts the container's own list in place, so the shared data stays reordered.
				// Larger DonationPoint comes first: for 50 and 30, a <= b is false, so the
				// comparator returns -1 and 50 leads; equal points return 0.
				list.Sort((GuildTributeDonationInfo a, GuildTributeDonationInfo b) => a.DonationPoint <= b.DonationPoint ? (a.DonationPoint >= b.DonationPoint) ? 0 : 1 : (-1));
				GuildTributeRankCellData guildTributeRankCellData = null;
				// Clearing first stops a repeated Init from appending duplicate rows. One cell is
				// added per member, then a single UpdateAllCellData redraws them all.
				_tributePointRankGrid.ClearItem(false);
				foreach (GuildTributeDonationInfo item in list)
				{
					guildTributeRankCellData = new GuildTributeRankCellData();
					guildTributeRankCellData.GuildMemberName = item.Name;
					guildTributeRankCellData.GuildTributePoint = item.DonationPoint;
					_tributePointRankGrid.AddItem(guildTributeRankCellData, false);
				}
				_tributePointRankGrid.UpdateAllCellData(false);
			}
			else
			{
				Logger.error("길드 데이터가 초기화 되지 않았습니다!!");
			}
		}

		/// <summary>
		/// A button is enabled, with matching color, when the player holds at least the required
		/// amount; holding exactly the cost counts.
		/// </summary>
		private void _InitButtonState()
		{
			bool canDonateDia = false;
			bool canDonateGold = false;
			int diaAmount = Singleton<Account>.Instance.getCurrency(CurrencyType.Dia);
			int goldAmount = Singleton<Account>.Instance.getCurrency(CurrencyType.Gold);
			if (diaAmount >= _chargeRequiredDia)
			{
				canDonateDia = true;
			}
			if (goldAmount >= _chargeRequiredGold)
			{
				canDonateGold = true;
			}
			_diaDonationButtonHandler.IsEnabledWithColor = canDonateDia;
			_goldDonationButtonHandler.IsEnabledWithColor = canDonateGold;
		}

		private void _Refresh()
		{
			Init();
		}

		/// <summary>
		/// The dia path has no count limit. Branches in order: already at the maximum gives an OK
		/// notice only; a donation that would overshoot the maximum gives a Yes/No warning that
		/// still allows donating; otherwise a Yes/No box shows cost and points. With a maximum of
		/// 1000, a current total of 990 and 20 points per donation, 1010 &gt; 1000 picks the
		/// warning.
		/// </summary>
		private void _ClickDiaDonationButton(ButtonHandler handler)
		{
			string title = StringTable.GetString(15292);
			string message = string.Empty;
			if (_currentGuildTributePoint >= SharedConstants.GUILD_TRIBUTE_POINT_MAX)
			{
				message = StringTable.GetString(874186);
				SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
			}
			else if (_currentGuildTributePoint + _diaChargeTributePoint > SharedConstants.GUILD_TRIBUTE_POINT_MAX)
			{
				message = StringTable.GetString(872566);
				// Yes (ButtonType._1) chains a donation request, a fresh tribute info request and
				// _Refresh, so the widgets redraw only from data the server has returned.
				SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, delegate
				{
					PO.Logic.Guild.Req_GuildTributeDonationPoint(Shared.TributeCostType.Dia, new List<TributeItemData>(), delegate
					{
						PO.Logic.Guild.Req_GuildTributeInfo(delegate
						{
							_Refresh();
						});
					});
				});
			}
			else
			{
				message = string.Format(_diaDonationTextFormat, _chargeRequiredDia, _diaChargeTributePoint);
				SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, delegate
				{
					PO.Logic.Guild.Req_GuildTributeDonationPoint(Shared.TributeCostType.Dia, new List<TributeItemData>(), delegate
					{
						PO.Logic.Guild.Req_GuildTributeInfo(delegate
						{
							_Refresh();
						});
					});
				});
			}
		}

		/// <summary>
		/// Same flow as dia, but the count limit is checked first, so a player at the limit sees
		/// that notice even when the guild is also at the maximum.
		/// </summary>
		private void _ClickGoldDonationButton(ButtonHandler handler)
		{
			string title = StringTable.GetString(15292);
			string message = string.Empty;
			if (_goldDonationCount >= _limitCountTributeDonationGold)
			{
				message = StringTable.GetString(872565);
				SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
			}
			else if (_currentGuildTributePoint >= SharedConstants.GUILD_TRIBUTE_POINT_MAX)
			{
				message = StringTable.GetString(874186);
				SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
			}
			else if (_currentGuildTributePoint + _goldChargeTributePoint > SharedConstants.GUILD_TRIBUTE_POINT_MAX)
			{
				message = StringTable.GetString(872566);
				SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, delegate
				{
					PO.Logic.Guild.Req_GuildTributeDonationPoint(Shared.TributeCostType.Gold, new List<TributeItemData>(), delegate
					{
						PO.Logic.Guild.Req_GuildTributeInfo(delegate
						{
							_Refresh();
						});
					});
				});
			}
			else
			{
				// Fills in cost, points, current count and limit, for example a count of 2 against
				// a limit of 5.
				message = string.Format(_goldDonationTextFormat, _chargeRequiredGold, _goldChargeTributePoint, _goldDonationCount, _limitCountTributeDonationGold);
				SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, delegate
				{
					PO.Logic.Guild.Req_GuildTributeDonationPoint(Shared.TributeCostType.Gold, new List<TributeItemData>(), delegate
					{
						PO.Logic.Guild.Req_GuildTributeInfo(delegate
						{
							_Refresh();
						});
					});
				});
			}
		}

		/// <summary>
		/// No cost or overshoot check happens here. Under the limit and below the maximum, it calls
		/// the callback from SetTributeDonationOpenCallback, and does nothing if none was set.
		/// </summary>
		private void _ClickItemDonationButton(ButtonHandler handler)
		{
			string title = StringTable.GetString(15292);
			string message = string.Empty;
			if (_itemDonationCount >= _limitCountTributeDonationItem)
			{
				message = StringTable.GetString(873467);
				SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
			}
			else if (_currentGuildTributePoint >= SharedConstants.GUILD_TRIBUTE_POINT_MAX)
			{
				message = StringTable.GetString(874186);
				SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
			}
			else if (_openTributeDonationCallback != null)
			{
				_openTributeDonationCallback();
			}
		}
	}
}
