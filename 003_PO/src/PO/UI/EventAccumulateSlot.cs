/*
 * Fills one reusable scroll-list cell for a cumulative purchase event. UpdateData stores the cell
 * data and looks up the event's table row. _SetInfo then draws the reward icon, mission text,
 * reward slot, completion state, purchase progress, reward-limit count and remaining time. Every
 * live value comes from the account's event container dictionary, keyed by the event index, so a
 * cell whose index has no entry there is left as it was. _CheckCompleted must run before
 * SetPurchaseProgressInfo because it sets _isCompleted, which picks the progress label text;
 * UpdateRemainTime is a separate refresh path for the countdown that can report expiry through a
 * callback.
 */
using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PO.UI
{
	public class EventAccumulateSlot : UIReuseScrollViewCell
	{
		private readonly string FX_LOOP_NAME = "FX/Prefabs/FXUI/FX_UI_Daily_02";
		private readonly string FX_ONE_NAME = "FX/Prefabs/FXUI/FX_UI_Daily";
		private readonly int FX_ONE_RENDER = 10;

		// Task Slot Object
		[SerializeField] private GameObject _taskSlotObj;
		// Shop Move Button
		[SerializeField] private GameObject _shopMoveBtn;
		// EventRewardSlot
		[SerializeField] private EventRewardSlot _rewardSlot;
		// Detail Btn
		[SerializeField] private GameObject _detailButton;

		// 구입 스택 Progress
		[SerializeField] private UIProgressBar _purchaseStackProgress;
		// 완료_구입스텍_Progress
		[SerializeField] private GameObject _completedProgressObj;
		// Progress 구입 스텍_Lael
		[SerializeField] private UILabel _progressPurchaseStackLabel;
		// 보상 한정 타입_Label
		[SerializeField] private UILabel _rewardLimitTypeLabel;
		// 남은 시간_Label
		[SerializeField] private UILabel _remainTimeLabel;
		// 미션 제목_Label
		[SerializeField] private UILabel _missionName;

		/// <summary>
		/// Set by UpdateData; Index and CellData read through it, so neither has a value before the
		/// first UpdateData call.
		/// </summary>
		private WigAccumulate.EventAccumulateSlotCellData _currentCellData;
		/// <summary>
		/// Table row for the event, fetched again on every UpdateData; every setter below reads its
		/// index and limits from here.
		/// </summary>
		private PParamData_One.Data_PurchaseGoodsEvent _purchaseGoodsEvent;

		private int _currentPurchaseStackCount;
		private int _maxPurchaseStack;
		/// <summary>
		/// Set in _SetInfo from _CheckCompleted and read by SetPurchaseProgressInfo to choose
		/// between the complete text and the count.
		/// </summary>
		private bool _isCompleted;
		public override int Index => _currentCellData.Index;
		public WigAccumulate.EventAccumulateSlotCellData CellData => _currentCellData;

		void Awake()
		{
			// Registered once per instance rather than in UpdateData, so a reused cell keeps a
			// single handler; the click reads whatever _purchaseGoodsEvent holds at click time.
			ButtonHandler.Click(_shopMoveBtn, e => _OnClickShopMoveBtn());
		}

		public override void UpdateData(IReuseCellData cellData)
		{
			_currentCellData = cellData as WigAccumulate.EventAccumulateSlotCellData;

			// 획득 재화 정보
			_purchaseGoodsEvent = PParam.Instance.GetData_PurchaseGoodsEvent( _currentCellData.purchaseGoodsEvent.Index );

			// The row is found by the index carried in the cell data and passed in here, while the
			// other setters reach the same row through the field.
			_SetInfo(_purchaseGoodsEvent);
		}

		#region ▶ UI 설정
		private void _SetInfo(PParamData_One.Data_PurchaseGoodsEvent purchaseGoodsEvent)
		{
			// The later steps index the same dictionary by event index, so without an entry the
			// method stops before any of them and the cell keeps what it showed before.
			if (Singleton<Account>.Instance.EventContainer.GetPurchaseGoodsCumulateDic().ContainsKey(_currentCellData.Index) == false)
				return;

			// 보상 아이콘 이미지
			Utility.findChild(_taskSlotObj, "ItemSlot", true, false).GetComponentInChildren<UITexture>().mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(purchaseGoodsEvent.ShopGoodsImage);
			// 보상 설명 텍스트
			_missionName.text = StringTable.GetString((int)PParam._Table_ID.PurchaseGoodsEvent, 0, purchaseGoodsEvent.Index);

			// 보상 아이템 정보
			int rewardParam = _purchaseGoodsEvent.RewardParam;
			string rewardImageName = _purchaseGoodsEvent.RewardImage;
			string rewardName = string.Empty;
			string rewardDesc = string.Empty;
			// Reward name and description depend on the reward type: gold is matched in the
			// cost-type info table by SubType equal to RewardParam, items come from the item table
			// by RewardParam, and any other type leaves both strings empty.
			switch ((PParamData_One.CostType)_purchaseGoodsEvent.RewardType)
			{
				case PParamData_One.CostType.CT_Gold:
					PParamData_One.Data_CostTypeInfo data_CostTypeGold = PParam.Instance.GetAllData_CostTypeInfo().Values.Find(x => x.SubType == _purchaseGoodsEvent.RewardParam);
					rewardName = StringTable.GetString((PParamData_One._ID_TextTable)data_CostTypeGold.Name);
					rewardDesc = StringTable.GetString((PParamData_One._ID_TextTable)data_CostTypeGold.Desc);
					break;
				case PParamData_One.CostType.CT_Item:
					PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(rewardParam);
					rewardName = data_Item.Name;
					rewardDesc = data_Item.Desc;
					break;
			}

			// 보상 아이템 정보
			_rewardSlot.SetInfo(rewardParam, purchaseGoodsEvent.RewardType, rewardImageName, rewardName, rewardDesc);

			// 보상 획득 미션 완료 체크
			_isCompleted = _CheckCompleted();

			// 상점으로 이동 버튼 컬러 처리(노랑,파랑)
			_shopMoveBtn.GetComponent<ButtonHandler>().IsEnabled = !_isCompleted;
			// The completed flag both disables the button and picks one of the two sprite names,
			// so a finished mission no longer offers the shop shortcut.
			Utility.SetColorAtButtonSpriteAndLabel(_shopMoveBtn, !_isCompleted, true, "button_1_3", "button_1_2");

			// 구입 스택_Progress, 라벨
			SetPurchaseProgressInfo();
			// 보상 획득 제한
			SetRewardLimitInfo();
			// 보상 획득 만료 기간
			SetRemainTime();
		}

		/** 구입 스택_Progress, 라벨 */
		public void SetPurchaseProgressInfo()
		{
			// Progress is the cumulative purchase count and PurchaseStack the target; for example
			// Progress 3 and PurchaseStack 10 give the label arguments 3 and 10 and a bar value of
			// 0.3.
			int currentPurchaseCumulateValue = Singleton<Account>.Instance.EventContainer.GetPurchaseGoodsCumulateDic()[_purchaseGoodsEvent.Index].Progress;
			int purchaseStack = _purchaseGoodsEvent.PurchaseStack;

			// When completed, this writes the common complete text again, matching what
			// _CheckCompleted already put there.
			_progressPurchaseStackLabel.text = _isCompleted ? StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_COMPLETE) : string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_BAR_DESC_ADDITONAL_REWARD_REMAIN_COUNT), currentPurchaseCumulateValue, purchaseStack);
			float percent = (float)currentPurchaseCumulateValue / (float)purchaseStack;
			_purchaseStackProgress.value = percent;
		}

		/** 보상 획득 제한 */
		public void SetRewardLimitInfo()
		{
			// GetCount is the number of rewards already received and RewardLimitValue1 the cap;
			// they fill {0} and {1} of the chosen format, for example 1 and 3.
			int currentRewardCount = Singleton<Account>.Instance.EventContainer.GetPurchaseGoodsCumulateDic()[_purchaseGoodsEvent.Index].GetCount;
			int rewardLimitValue = _purchaseGoodsEvent.RewardLimitValue1;
			string message = string.Empty;

			// The limit type only picks the format string; the two numbers passed to it are the
			// same for every type.
			PParamData_One.RewardLimitType type = (PParamData_One.RewardLimitType)_purchaseGoodsEvent.RewardLimitType;
			switch (type)
			{
				case PParamData_One.RewardLimitType.RLT_NoneType:
					// An undefined type leaves the message empty, so after this error the label is
					// set to an empty string.
					Logger.error(string.Format("기한 타입이 정의되어 있지 않다. limit_type : {0}", type));
					break;
				case PParamData_One.RewardLimitType.RLT_Day:
					message = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_DAY);
					break;
				case PParamData_One.RewardLimitType.RLT_Week:
					message = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_WEEK);
					break;
				case PParamData_One.RewardLimitType.RLT_Month:
					message = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_MONTH);
					break;
				case PParamData_One.RewardLimitType.RLT_Forever:
					message = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_FOREVER);
					break;
			}

			_rewardLimitTypeLabel.text = string.Format(message, currentRewardCount, rewardLimitValue);
		}

		/** 보상 획득 만료 기간 */
		public void SetRemainTime()
		{
			// Expiry comes from the account entry, not the table row; a Forever limit has no
			// countdown, so the label is blanked.
			PurchaseGoodsCumulateInfo purchaseGoodsInfos = Singleton<Account>.Instance.EventContainer.GetPurchaseGoodsCumulateDic()[_purchaseGoodsEvent.Index];

			// 만료 기간 없으면
			if (purchaseGoodsInfos.RewardLimitType == PParamData_One.RewardLimitType.RLT_Forever)
			{
				_remainTimeLabel.text = string.Empty;
				return;
			}

			// The span from now in UTC to ExpireTime is formatted once per draw; repeated
			// refreshes go through UpdateRemainTime.
			string time = Utility.GetRemainTimeToString(purchaseGoodsInfos.ExpireTime - DateTime.UtcNow);

			_remainTimeLabel.text = time;
		}

		/** 보상 획득 만료 기간 _ 갱신 */
		public void UpdateRemainTime(Action<bool> callback = null)
		{
			// 남은 시간 갱신
			KeyValuePair<int, PurchaseGoodsCumulateInfo> purchaseGoodsInfos = Singleton<Account>.Instance.EventContainer.PurchaseGoodsCumulateInfos.Find(v => v.Key == _purchaseGoodsEvent.Index);
			// 만료 기간 없으면
			if (purchaseGoodsInfos.Value.RewardLimitType == PParamData_One.RewardLimitType.RLT_Forever)
			{
				// A Forever limit has no expiry, so the label is blanked and the callback is never
				// called.
				_remainTimeLabel.text = string.Empty;
				return;
			}

			// 남은 시간 갱신
			TimeSpan timeSpan = purchaseGoodsInfos.Value.ExpireTime - DateTime.UtcNow;
			// UpdateRemainTime searches PurchaseGoodsCumulateInfos for the pair with this event's
			// key instead of indexing the dictionary; once the expiry has passed the span is
			// clamped to zero so the label stops at zero rather than going negative.
			if (timeSpan <= TimeSpan.Zero)
			{ 
				// 상품 만료 체크에서 걸리지 않는다면, 시간이 0으로 남을 때까지 체크해준다.
				timeSpan = TimeSpan.Zero;
			}

			string time = Utility.GetRemainTimeToString(timeSpan);

			// 상품 만료 체크 콜백.
			if (callback != null)
			{
				// Expiry is judged on the raw ExpireTime, so the callback gets true exactly when
				// ExpireTime is at or before now, regardless of the clamped label value.
				bool isExpire = purchaseGoodsInfos.Value.ExpireTime > DateTime.UtcNow ? false : true;
				callback(isExpire);
			}

			// The label is written only when the formatted text differs, so calls within the same
			// displayed unit leave it untouched.
			if (_remainTimeLabel.text != time)
				_remainTimeLabel.text = time;
		}
		#endregion

		#region ▶ 버튼 이벤트
		/** 보상 획득까지 미션, 완료 여부 체크 */
		private bool _CheckCompleted()
		{
			// 현재 획득 진행도
			int currentPurchaseCumulateValue = Singleton<Account>.Instance.EventContainer.GetPurchaseGoodsCumulateDic()[_purchaseGoodsEvent.Index].GetCount;
			// 보상 획득 제한 회수
			int rewardLimitValue = _purchaseGoodsEvent.RewardLimitValue1;

			// Completion means received rewards reached the limit, for example GetCount 3 with
			// RewardLimitValue1 3; purchase progress is not considered.
			bool isComplete = currentPurchaseCumulateValue >= rewardLimitValue;

			// 미션 완료 회색 
			_rewardSlot.SetCompleted(isComplete);
			// 진행 상황_미션 완료 오브젝트
			_completedProgressObj.SetActive(isComplete);

			// Besides returning the flag, this grays the reward slot, toggles the completed
			// progress object and may rewrite the progress label, so each call changes what is
			// shown.
			if (isComplete)
			{
				// Progress 구입 스텍_Lael
				_progressPurchaseStackLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_COMPLETE);
			}

			return isComplete;
		}

		/** 상점 이동 버튼 이벤트 처리 */
		private void _OnClickShopMoveBtn()
		{
			// Goods resolve through the shop goods table or the in-app goods table, both keyed by
			// ShopGoodsIndex, and each gives the cost type and param the shortcut needs; any other
			// goods type is logged and the click does nothing.
			PParamData_One.PurchaseGoodsType type = (PParamData_One.PurchaseGoodsType)_purchaseGoodsEvent.PurchaseGoodsType;
			PParamData_One.CostType costType = PParamData_One.CostType.CT_None;
			int costParam = 0;

			switch (type)
			{
				// 몰가챠
				case PParamData_One.PurchaseGoodsType.PGT_ShopGoodsIndex:
					PParamData_One.Data_ShopGoods pparamShopGoods = PParam.Instance.GetData_ShopGoods(_purchaseGoodsEvent.ShopGoodsIndex);
					costType = (PParamData_One.CostType)pparamShopGoods.GoodsType;
					costParam = pparamShopGoods.GoodsParam;
					break;
				// 캐시
				case PParamData_One.PurchaseGoodsType.PGT_InAppGoodsID:
					PParamData_One.Data_InAppPurchaseGoods pparamInAppPurchaseGoods = PParam.Instance.GetData_InAppPurchaseGoods(_purchaseGoodsEvent.ShopGoodsIndex);
					costType = (PParamData_One.CostType)pparamInAppPurchaseGoods.GoodsType;
					costParam = pparamInAppPurchaseGoods.GoodsParam;
					break;
				default:
					Logger.error(string.Format("잘못된 PurchaseGoodsType : {0}", type));
					return;
			}

			// The target starts as Item, so cost types that set nothing here (None, Ride, Wing,
			// Costume, Fairy, Mileage) reach the Item shortcut with costParam as the item id.
			PO.Logic.Shortcut.TargetType targetType = PO.Logic.Shortcut.TargetType.Item;
			switch (costType)
			{
				case PParamData_One.CostType.CT_None:
					Logger.error(string.Format("해당 CostType이 {0}이다.", costType));
					break;
				// Cash, Dia and Gold all open the currency shortcut.
				case PParamData_One.CostType.CT_Cash:
				case PParamData_One.CostType.CT_Dia:
				case PParamData_One.CostType.CT_Gold:
					{
						targetType = PO.Logic.Shortcut.TargetType.Currency;
					}
					break;
				case PParamData_One.CostType.CT_Item:
					{
						targetType = PO.Logic.Shortcut.TargetType.Item;
					}
					break;
				case PParamData_One.CostType.CT_Ride:
					break;
				case PParamData_One.CostType.CT_Wing:
					break;
				case PParamData_One.CostType.CT_Costume:
					break;
				case PParamData_One.CostType.CT_Fairy:
					break;
				case PParamData_One.CostType.CT_Mileage:
					break;
			}

			switch (targetType)
			{
				case PO.Logic.Shortcut.TargetType.Item:
					PO.Logic.Shortcut.Execute(targetType, (PParamData_One._ID_Item)costParam);
					break;
				case PO.Logic.Shortcut.TargetType.Currency:
					// For currency targets the cost type and param are first converted to a
					// CurrencyType.
					PO.Logic.Shortcut.Execute(targetType, CurrencyContainer.ConvertToCurrencyType(costType, costParam));
					break;
				case PO.Logic.Shortcut.TargetType.Dungeon:
					break;
			}
		}
		#endregion
	}
}
