using System;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
	/// <summary>
	/// Shows one chosen item with its level and stat before and after strengthening; the slot is
	/// built once in Awake and reused for every item.
	/// </summary>
	internal class WigSelectItemInfo : Widget
	{
		// [아이템] 상점 상세팝업 정보
		// Description : Item Detail Popup - Regarding It
		// 아이템 상세팝업 정보 관련
		[SerializeField] private Transform	_itemSlotTr;

		[SerializeField] private UILabel	_lblItemName;
		[SerializeField] private UILabel	_lblBeforeLevel;
		[SerializeField] private UILabel	_lblBeforeLevelValue;
		[SerializeField] private UILabel 	_lblBeforeStat;
		[SerializeField] private UILabel 	_lblBeforeStatValue;

		[SerializeField] private UILabel 	_lblAfterLevel;
		[SerializeField] private UILabel 	_lblAfterLevelValue;
		[SerializeField] private UILabel 	_lblAfterStat;
		[SerializeField] private UILabel	_lblAfterStatValue;

		string _level_text = null;
		ItemSlot _enchantItemSlot = null;

		public WigSelectItemInfo() : base (UpdateType.None) {
		}

		protected override void Awake ()
		{
			// [아이템] 상점 상세팝업 정보
			// Description : Item Detail Popup - Regarding It
			// 아이템 상세팝업 정보 관련
			base.Awake();
			// The slot must exist before SetEmptyInfo runs, because the empty state clears it; the
			// null check there covers calls made before Awake.
			_enchantItemSlot = ItemHelper.CreateItemSlot(_itemSlotTr, 0.8f);
			_level_text	= StringTable.GetString(14993);
			
			SetEmptyInfo();
		}

				
		public void SetEmptyInfo()
		{
			// [아이템] 상점 상호작용 강화 슬롯 하나만 비워지도록 수정
			// Description : Item Shop Interaction Reinforcement Slot Only One Slot to Be Empty Revised
			// 아이템 상점 상호작용 강화 슬롯 하나만 비워지도록 수정
			if (null != _enchantItemSlot)
			{
				_enchantItemSlot.EmptySlot();
			}

			_lblBeforeLevel.text = "";
			_lblAfterLevel.text = "";
			_lblItemName.text = "";
			_lblBeforeLevelValue.text = "";
			_lblBeforeStat.text = "";
			_lblBeforeStatValue.text = "";
			_lblAfterStat.text = "";
			
			// The after-level and after-stat labels are cleared through RefreshAfterData so that
			// the empty state and a later refresh write the same two labels.
			RefreshAfterData("", "");
		}

		/// <summary>
		/// 슬롯 데이터 정보
		/// </summary>
		/// <param name="itemIdx">아이템 고유 인덱스</param>
		/// <param name="subGrade">연마옵션 등급</param>
		/// <param name="itemName">아이템명</param>
		/// <param name="beforEnchantLevel">강화 전 강화단계</param>
		/// <param name="statType">스텟 타입</param>
		/// <param name="beforeStatValue">강화 전 스텟 데이터</param>
		/// <param name="afterEnchantLevel">강화 후 강화단계</param>
		/// <param name="afterStatValue">강화 후 변경 데이터</param>
		/// <param name="isLock">잠금 여부</param>
		// [아이템] 상점 상세팝업 정보
		// Description : Item Detail Popup - Regarding It
		// 아이템 상세팝업 정보 관련
		public void	setData(long itemIdx, int subGrade, string itemName, string beforEnchantLevel, string statType, string beforeStatValue, string afterEnchantLevel, string afterStatValue, bool isLock)
		{
			// The item is looked up by index and used without a null check, so setData needs an
			// index that is present in the account's item container.
			Item itemData = Account.Instance.ItemContainer.GetItemByIdx (itemIdx);

			_enchantItemSlot.SetInfo (itemIdx, subGrade, itemData.Data, itemData.ItemStack, itemData.EnchantLV, (int)itemData.ExtraLevel, ItemHelper.IsEnchantMax(itemData), false);
			_enchantItemSlot.SetLock (isLock);
			_enchantItemSlot.SetNowEquip (itemData.IsEquipped ());
			_enchantItemSlot.SetSockets (itemData);
			_enchantItemSlot.SetSelected (false);

			// [아이템] 상점 상세팝업 정보
			// Description : Item Detail Popup - Regarding It
			// 아이템 상세팝업 정보 관련
			_lblBeforeLevel.text = _level_text;
			_lblAfterLevel.text = _level_text;
			_lblItemName.text = itemName;

			// The grade number is zero-based, so it is used directly as an index into the grade
			// colour table.
			int gradeNumber = ItemHelper.GetItemGradeNumberZeroBase((ItemGrade)itemData.Data.Grade);
			_lblItemName.color = Utility.hexToColor(Config.TxtGradeColors[gradeNumber]);


			_lblBeforeLevelValue.text = beforEnchantLevel;
			_lblBeforeStat.text = statType;
			_lblBeforeStatValue.text = beforeStatValue;
			
			// Before and after show the same stat type; only the level and value labels change
			// when RefreshAfterData is called.
			_lblAfterStat.text = statType;
			RefreshAfterData(afterEnchantLevel, afterStatValue);
		}

		/// <summary>
		/// 인벤 슬롯 터치시 반응 콜백
		/// </summary>
		/// <param name="callback">터치 콜백, ItemSlot 전달</param>
		public void SetOnTouchSlotCallback( Action<ItemSlot> callback )
        {
			_enchantItemSlot.SetCallbackWhenTouch( callback );
        }

		/// <summary>
		/// Updates just the two "after" labels, so the preview can change without rebuilding the
		/// slot or the item name.
		/// </summary>
		public void RefreshAfterData(string afterEnchantLevel, string afterStatValue)
		{
			_lblAfterLevelValue.text = afterEnchantLevel;
			_lblAfterStatValue.text = afterStatValue;
		}

		public UIWidget GetUIWidget()
		{
			// The item name label serves as this widget's UIWidget handle.
			return _lblItemName;
        }
	}
}
