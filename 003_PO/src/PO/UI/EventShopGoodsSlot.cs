/*
 * Reusable scroll cell for one event shop item. UpdateData draws title, image and up to
 * _priceSlotList.Count price slots, decides whether the current hero may buy, then sets the reset
 * countdown, the purchase-count label and last the enabled or disabled exchange button. The
 * seconds computed in _UpdateBuyTimeUI feed _UpdateExpire, so that order matters; the per-frame
 * update then decrements the same timer and re-checks the button so it turns disabled when a
 * daily, weekly or monthly reset arrives. Pressing exchange opens a confirm box whose OK action
 * checks shop expiry before sending the purchase request.
 */
using PParam3;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class EventShopGoodsSlot : UIReuseScrollViewCell
	{
		// 아이템 이미지
		[SerializeField] private UITexture _goodsImage;
		// 아이템 명
		[SerializeField] private UILabel _goodsTitle;
		// 가격 슬롯 그리드
		[SerializeField] private UIGrid _priceSlotGrid;
		// 구매 가능 버튼
		[SerializeField] private GameObject _exchangeEnableButton;
		// 구매 불가능 버튼
		[SerializeField] private GameObject _exchangeDisableButton;
		// 구매 시간 정보
		[SerializeField] private UILabel _buyTimeInfo;
		// 구매 횟수 정보
		[SerializeField] private UILabel _buyCountInfo;
		// 설명 버튼 오브젝트
		[SerializeField] private GameObject _descButtonObject;
		// 가격 슬롯 리스트
		[SerializeField] private List<UIPrefabInstantiater> _priceSlotList;

		private ButtonHandler _exchageButtonHandler;
		private ButtonHandler _descButton;
		/// <summary>
		/// Last whole second shown; starting at -1 makes the first tick always redraw, since the
		/// timer is never negative after clamping.
		/// </summary>
		private float _oldBuyLimitTime = -1f;
		private WigShop.EventGoodsSlotCellData _currentCellData;
		private PParamData_One.Data_EventShopGoods _pparamEventShopGoods;

		/**
		 * @brief 만료 상태(만료되면 구매를 할 수 없다.
		 */
		private bool _isExpire = false;
		/**
		* @brief 구매 가능 여부(캐릭터 체크)
		*/
		private bool _isAbleBuy = false;
		/**
		 * @brief 구매 한정된 횟수 기간의 타이머
		 */
		private double _buyLimitResetTimer = 0;




		public override int Index => _currentCellData.Index;
		public WigShop.EventGoodsSlotCellData CellData => _currentCellData;


		void Awake()
		{
			// Registered once; both handlers read the cell data current at press time.
			_exchageButtonHandler = ButtonHandler.Click(_exchangeEnableButton, _OnExChange);
			_descButton = ButtonHandler.Click(_descButtonObject, _OnDescInfo);
		}

		public override void UpdateData(IReuseCellData CellData)
		{
			_currentCellData = (WigShop.EventGoodsSlotCellData)CellData;
			_pparamEventShopGoods = PParam.Instance.GetData_EventShopGoods(_currentCellData.eventShopGoodsInfo.EventShopGoods.Index);

			// 아이템 명 텍스트 설정
			_goodsTitle.text = StringTable.GetString((int)PParam._Table_ID.EventShopGoods, 0, _currentCellData.eventShopGoodsInfo.EventShopGoods.Index);
			// 아이템 이미지 설정 
			_goodsImage.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(_pparamEventShopGoods.GoodsImage);


			// 필요재화 슬롯 세팅
			Dictionary<int, int> checkCurrencyAmountList = new Dictionary<int, int>();
			// Running balances, one per currency type and one per item id, so several prices on
			// the same resource are checked against what remains after the earlier ones.
			Dictionary<int, int> checkItemAmountList = new Dictionary<int, int>();
			int priceprefabindex = 0;

			foreach (Shared.CostSet priceInfo in _currentCellData.eventShopGoodsInfo.EventShopGoods.PriceInfos)
			{
				CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)priceInfo.Type, priceInfo.Param);

				// Prices beyond the number of prefab slots are skipped and not shown.
				if (_priceSlotList.Count > priceprefabindex)
				{
					_priceSlotList[priceprefabindex].gameObject.SetActive(true);
					ItemSlot itemslot = _priceSlotList[priceprefabindex].instance.GetComponent<ItemSlot>();

					// 화폐
					if (currencyType != CurrencyType.Item)
					{
						itemslot.SetInfo((int)currencyType, priceInfo.Amount);
						// 자신이 가진 화폐 재화 설정.
						int lCurrency = 0;
						if (checkCurrencyAmountList.ContainsKey((int)currencyType))
						{
							lCurrency = checkCurrencyAmountList[(int)currencyType];
						}
						else
						{
							lCurrency = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(currencyType);
							checkCurrencyAmountList.Add((int)currencyType, lCurrency);
						}
						// Example: holding 100 gold with two prices of 60, the first slot is not
						// dimmed and leaves 40, and the second is dimmed because 40 is less than
						// 60.
						itemslot.SetDimmed(lCurrency < priceInfo.Amount);
						lCurrency -= priceInfo.Amount;
						checkCurrencyAmountList[(int)currencyType] = lCurrency;
					}
					// 아이템
					else
					{
						PParamData_One.Data_Item data = PParam.Instance.GetData_Item(priceInfo.Param);
						itemslot.SetInfo(data, priceInfo.Amount, 0, 0, false);
						// 자신이 가진 아이템의 양 체크
						int lItem = 0;
						if (checkItemAmountList.ContainsKey(priceInfo.Param))
						{
							lItem = checkItemAmountList[priceInfo.Param];
						}
						else
						{
							lItem = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(priceInfo.Param);
							checkItemAmountList.Add(priceInfo.Param, lItem);
						}
						itemslot.SetDimmed(lItem < priceInfo.Amount);
						lItem -= priceInfo.Amount;
						checkItemAmountList[priceInfo.Param] = lItem;
					}

					// 터치 세팅
					itemslot.SetCallbackWhenTouch(a =>
					{
						// The lambda captures this iteration's priceInfo and currencyType, so each
						// slot opens its own price.
						ItemHelper.ShowSimpleView(currencyType, priceInfo.Param, priceInfo.Amount);
					});

					++priceprefabindex;
				}
			}

			// 미사용 슬롯이 있다면 가려준다.
			for (; priceprefabindex < _priceSlotList.Count; ++priceprefabindex)
			{
				// Slots left over from an earlier, longer price list are hidden before the grid is
				// repositioned.
				_priceSlotList[priceprefabindex].gameObject.SetActive(false);
			}

			_priceSlotGrid.Reposition();

			// 아이템의 구매 가능 수치 이외의 별도 라벨 설정
			switch (_currentCellData.eventShopGoodsInfo.EventShopGoods.BuyableHero)
			{
				// 모든캐릭터
				case (int)PParamData_One._ID_SpecialType.UST_ShowAll:
					{
						// ShowAll lets every hero buy; the other cases compare CurrentHeroID with
						// warrior, assassin or mage.
						_isAbleBuy = true;
					}
					break;
				// 전사
				case (int)PParamData_One._ID_SpecialType.UST_ShowWarriorOnly:
					{
						_isAbleBuy = (Singleton<Account>.Instance.CurrentHeroID == PParamData_One._ID_Hero.H_Warrior);
					}
					break;
				// 도적
				case (int)PParamData_One._ID_SpecialType.UST_ShowRogueOnly:
					{
						_isAbleBuy = Singleton<Account>.Instance.CurrentHeroID == PParamData_One._ID_Hero.H_Assassin;
					}
					break;
				// 마법사
				case (int)PParamData_One._ID_SpecialType.UST_ShowWizardOnly:
					{
						_isAbleBuy = Singleton<Account>.Instance.CurrentHeroID == PParamData_One._ID_Hero.H_Mage;
					}
					break;

			}

			// 구매 시간 정보 갱신
			_UpdateBuyTimeUI();
			// 구매 횟수 정보 갱신
			_UpdateBuyCountUI();
			// 구매 가능 상태인지 갱신
			_UpdateExpire();
		}

		/** 구매 가능 상태인지 갱신 */
		private void _UpdateExpire()
		{
			Shared.EventShopGoods eventShopInfo = _currentCellData.eventShopGoodsInfo.EventShopGoods;

			// 기한 체크 처리
			bool isBuyLimitCountChk;
			// Only timed limits use the countdown: once the reset time is reached (timer at or
			// below zero) the item counts as unavailable until the data is refreshed.
			switch ((PParamData_One.BuyLimitType)eventShopInfo.BuyLimitType)
			{
				case PParamData_One.BuyLimitType.BLT_Day:
				case PParamData_One.BuyLimitType.BLT_Week:
				case PParamData_One.BuyLimitType.BLT_Month:
					isBuyLimitCountChk = _buyLimitResetTimer <= 0;
					break;
				default:
					isBuyLimitCountChk = false;
					break;
			}

			// Any one of these conditions shows the disabled button and hides the enabled one.
			bool isExpire = _currentCellData.wigShop.IsExpire
					 || _currentCellData.eventShopGoodsInfo.IsEnoughCost == false		// 구매에 필요한 자원이 충분한지 체크한다.			
					 || _currentCellData.eventShopGoodsInfo.IsEnoughBuyCount == false	// 구매 최대 갯수를 넘었는지 체크한다.(clear 체크를 제외)
					 || _isAbleBuy == false
					 || isBuyLimitCountChk;												// 정보 갱신 후에 다시 체크를 해준다. (기간 한정)

			_exchangeDisableButton.SetActive(isExpire);
			_exchangeEnableButton.SetActive(!isExpire);
		}

		#region 구매 가능 시간 제한 상태인지 갱신
		private void _UpdateBuyTimeUI()
		{
			var lot = _currentCellData.eventShopGoodsInfo.EventShopGoods;
			// 기한 체크 처리
			var dailyResetTimeInfo = Singleton<Account>.Instance.TimeContainer.DailyResetTimeInfo;

			if (_buyTimeInfo == null)
			{
				Logger.error("ShopGoodsSlot, _buyTimeInfo null");
				return;
			}

			// Without reset info the label is hidden and the timer keeps its previous value.
			if (dailyResetTimeInfo == null)
			{
				_buyTimeInfo.enabled = false;
				Logger.error("ShopGoodsSlot, resetInfo null");
				return;
			}

			DateTime serverTimeNow = dailyResetTimeInfo.ServerTimeNow;
			DateTime resetTime = dailyResetTimeInfo.DailyResetTime;

			switch ((PParamData_One.BuyLimitType)lot.BuyLimitType)
			{
				case PParamData_One.BuyLimitType.BLT_Day:
					// Day counts to the next reset hour and minute, Week to the next Monday at
					// that time, Month to the first day of the month at that time, all from server
					// time and stored in seconds.
					TimeSpan timeToDayReset = Utility.GetClosestRemainTime_TimeOfDay(serverTimeNow, resetTime.Hour, resetTime.Minute);
					_buyLimitResetTimer = timeToDayReset.TotalSeconds;
					break;

				case PParamData_One.BuyLimitType.BLT_Week:
					// 요일리셋
					TimeSpan timeToWeekReset = Utility.GetClosestRemainTime_DayOfWeek(serverTimeNow, DayOfWeek.Monday, resetTime.Hour, resetTime.Minute);
					_buyLimitResetTimer = timeToWeekReset.TotalSeconds;
					break;

				case PParamData_One.BuyLimitType.BLT_Month:
					TimeSpan timeToMonthReset = Utility.GetClosestRemainTime_FristDayOfMonth(serverTimeNow, resetTime.Hour, resetTime.Minute);
					_buyLimitResetTimer = timeToMonthReset.TotalSeconds;
					break;

				case PParamData_One.BuyLimitType.BLT_NoneType:
				case PParamData_One.BuyLimitType.BLT_Forever:
					{
						// 계속 시간 제한은 무시합니다.
					}
					break;
				default:
					{
						Logger.error("FieldBossShopItem, 구현되지 않은 상점 판매타입 않은 타입. {0}", (PParamData_One.BuyLimitType)lot.BuyLimitType);
					}
					break;
			}

			// The label shows only for the three timed types; the float cast keeps fractional
			// seconds.
			if (lot.BuyLimitType == (int)PParamData_One.BuyLimitType.BLT_Day ||
				lot.BuyLimitType == (int)PParamData_One.BuyLimitType.BLT_Week ||
				lot.BuyLimitType == (int)PParamData_One.BuyLimitType.BLT_Month)
			{
				_buyTimeInfo.enabled = true;
				_ShowBuyLimitTime((float)_buyLimitResetTimer);
			}
			else
			{
				_buyTimeInfo.enabled = false;
			}
		}

		/** 구입 가능 기간 제한 시간의 체크 (획득 정보 갱신) */
		private void _Update_ShowBuyLimitTime(float elapsed_time)
		{
			// Example: at 12.4 seconds a tick of 0.5 leaves 11.9, whose whole part 11 differs from
			// 12, so the label is redrawn; a tick that stays within 12 skips it.
			_buyLimitResetTimer -= elapsed_time;
			if (_buyLimitResetTimer < 0)
			{
				_buyLimitResetTimer = 0;
			}

			// 변경 되었을때만 갱신한다. 초단위로만 보여지기 때문
			if (_oldBuyLimitTime != (int)_buyLimitResetTimer)
			{
				_oldBuyLimitTime = (int)_buyLimitResetTimer;
				_ShowBuyLimitTime(_oldBuyLimitTime);
			}
		}

		/** 구입 가능 기간 제한 시간의 라벨 갱신 */
		private void _ShowBuyLimitTime(float remainder_time)
		{
			// 0이면 리셋하도록 처리된다.
			if (remainder_time < 0)
			{
				remainder_time = 0;
			}

			TimeSpan remain_time = TimeSpan.FromSeconds(remainder_time);
			_buyTimeInfo.text = Utility.GetTimeToString(remain_time);
		}
		#endregion

		#region 구매 가능 수량 제한 상태인지 갱신
		private void _UpdateBuyCountUI()
		{
			var lot = _currentCellData.eventShopGoodsInfo.EventShopGoods;
			string strBuyLimit = string.Empty;

			switch ((PParamData_One.BuyLimitType)lot.BuyLimitType)
			{
				case PParamData_One.BuyLimitType.BLT_NoneType:
					// 없음.
					{
						// NoneType hides the count label and leaves strBuyLimit empty, so its text
						// is not rewritten.
						_buyCountInfo.gameObject.SetActive(false);
					}
					break;

				case PParamData_One.BuyLimitType.BLT_Forever:
					{
						_buyCountInfo.gameObject.SetActive(true);
						strBuyLimit = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_FOREVER);
					}
					break;

				case PParamData_One.BuyLimitType.BLT_Day:
					{
						_buyCountInfo.gameObject.SetActive(true);
						strBuyLimit = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_DAY);
					}
					break;
				case PParamData_One.BuyLimitType.BLT_Week:
					{
						_buyCountInfo.gameObject.SetActive(true);
						strBuyLimit = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_WEEK);
					}
					break;
				case PParamData_One.BuyLimitType.BLT_Month:
					{
						_buyCountInfo.gameObject.SetActive(true);
						strBuyLimit = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_MONTH);
					}
					break;
			}

			if (!string.IsNullOrEmpty(strBuyLimit))
			{
				// {0} is purchases left and {1} the cap; for example BuyLimitValue1 5 with
				// BuyLimitUserCount 2 gives 3 and 5.
				_buyCountInfo.text = string.Format(strBuyLimit, lot.BuyLimitValue1 - lot.BuyLimitUserCount, lot.BuyLimitValue1);
			}
		}
		#endregion

		// 교환 버튼
		private void _OnExChange(ButtonHandler buttonHandler)
		{
			MessageBoxEventShopExchangeConfirm lExchange = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxEventShopExchangeConfirm>(eMessageBox.EventShopExchangeConfirm);
			lExchange.setTitle(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEMCHANGE_TITLE));
			lExchange.SetupEventShopGoods(_currentCellData.eventShopGoodsInfo.EventShopGoods);
			// The shop expiry is checked when the player confirms, not when the box opens, so an
			// event that ends while the box is open shows the end message instead of sending the
			// request.
			lExchange.setButtonInfo(MessageBox.ButtonType._1, () => {
				// 이벤트 상점 ending 상태면 구매할 수 없다는 팝업을 띄어준다.
				if (_currentCellData.wigShop.IsExpire)
				{
					string strTitle = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_EVENT_EXCHANGE_COSTOVER_TITLE);
					string strMsg = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_EVENTSHOP_ENDMESSAGE);

					SingletonMB<MessageBoxManager>.Instance.Show(strTitle, strMsg, eMessageBox.OK);
					return;
				}

				// 교환 요청
				PO.Logic.Events.ReqPurchasEventShopGoods(_currentCellData.eventShopGoodsInfo.EventShopGoods);
			});
		}

		public override void update(float elapsed_time)
		{
			// Nothing ticks until UpdateData has supplied data.
			if (_isExpire || _currentCellData == null || _currentCellData.eventShopGoodsInfo == null)
			{
				return;
			}

			// 시간 지남?
			if (_currentCellData.eventShopGoodsInfo.EventShopGoods.BuyLimitType == (int)PParamData_One.BuyLimitType.BLT_NoneType)
			{
				// NoneType has no countdown; every other type, Forever included, still decrements
				// the timer and re-checks the button.
				return;
			}

			// 시간 계속 줄어드는 걸 보여줌
			_Update_ShowBuyLimitTime(elapsed_time);

			// Re-checking every frame lets the exchange button switch to disabled once the timer
			// reaches zero.
			_UpdateExpire();
		}

		#region 버튼 이벤트
		/** 설명 버튼 오픈 */
		private void _OnDescInfo(ButtonHandler buttonHandler)
		{
			// Uses the same table and index as the title but with 1 in place of 0 as the second
			// argument, placed at the button's world position.
			PO.Logic.Shop.ShowGoodsDescToolTip(
						StringTable.GetString((int)PParam._Table_ID.EventShopGoods, 1, _pparamEventShopGoods.Index)
						, buttonHandler.gameObject.transform.position
						, Vector2.zero);
		}
		#endregion
	}
}
