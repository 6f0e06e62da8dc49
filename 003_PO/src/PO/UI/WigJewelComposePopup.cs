/*
 * Confirmation popup for composing a list of jewels. InitComposePopup takes the item indices,
 * registers for the escape key and looks up the gold cost for that many jewels. When any jewel is
 * socket-type, high-enchant or enchanted, it fills a grid with slots for all of them and shows
 * warning texts instead of the normal description. The begin button checks that the jewel bag has
 * a free place, then sends the compose request with the stored list and closes the popup when the
 * request completes. Close hides the object, resets the warning flag and releases the escape
 * registration, which InitComposePopup adds again on each call.
 */
using System.Collections.Generic;
using UnityEngine;

using PParam3;

namespace PO.UI
{
	public class WigJewelComposePopup : Widget, IEscapeKeyListener
	{
		[SerializeField]
		private UIGrid _grid = null;

		[SerializeField]
		private UIScrollView _scrollView = null;

		[SerializeField]
		private UITexture _costIcon = null;

		[SerializeField]
		private UILabel _costLabel = null;

		[SerializeField]
		private UITable _table = null;

		[SerializeField]
		private GameObject _cancelButton = null;

		[SerializeField]
		private GameObject _beginButton = null;

		[SerializeField]
		private UILabel _descNormal = null;

		[SerializeField]
		private UILabel _descWarn = null;

		[SerializeField]
		private UILabel _bottom_descWarn = null;

		private ButtonHandler bhCancelCompose;
		private ButtonHandler bhBeginCompose;

		private EscapeListenerInfo _escapeInfo;
		/// <summary>
		/// Holds the caller's list reference from InitComposePopup, and _BeginCompose sends it as
		/// it is.
		/// </summary>
		private List<long> _receivedList = new List<long> ();
		/// <summary>
		/// Set by InitComposePopup when any listed jewel needs a warning, and it stays set until
		/// Close.
		/// </summary>
		private bool _isNeedWarn;
		private readonly int GRID_CENTER_X = -53;
		private readonly int GRID_TOPLEFT_X = -290;
		private Vector2 _clipOffset = Vector2.zero;
		private Vector3 _originPos = Vector3.zero;

		public WigJewelComposePopup () : base(UpdateType.None) {}

		protected override void Awake()
		{
			base.Awake ();
			bhCancelCompose = ButtonHandler.Click (_cancelButton, (ButtonHandler bh) => 
				{
					Close ();
				}); 
			bhBeginCompose = ButtonHandler.Click (_beginButton, (ButtonHandler bh) =>
				{										
					_BeginCompose ();					
				});
		}

		private void _BeginCompose()
		{
			// Requires one free place in the jewel bag. If there is none, a notice is shown and
			// the popup closes without sending a request.
			if (!_CheckEnoughSpace (1))
			{
				string headerText = StringTable.GetString (PParamData_One._ID_TextTable.T_COMMON_NOTICE);
				string contentText = string.Empty;
				contentText = StringTable.GetString (PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_COMPOSE_BAG_FULL_DESC);
				SingletonMB<MessageBoxManager>.Instance.Show (headerText, contentText, eMessageBox.OK, "SndUI_Popup_01", 6);
				this.Close ();
				return;
			}
			Logic.Jewellery.ReqJewelCompose (_receivedList, () => { this.Close(); });
		}

		private bool _CheckEnoughSpace(int count)
		{
			int totalCount = Singleton<Account>.Instance.CurrencyContainer.GetCurrency (CurrencyType.JewelBoxSize);
			int currentCount = Singleton<Account>.Instance.ItemContainer.GetHaveJewelCount ();
			// Example: a bag size of 50 with 50 jewels held gives 0 free, which is less than 1, so
			// the check fails.
			if ((totalCount - currentCount) < count)
				return false;
			return true;
		}

		/// <summary>
		/// 세팅값 초기화
		/// </summary>
		/// <param name="itemIdxList">Item index list.</param>
		public void InitComposePopup(List<long> itemIdxList)
		{
			_escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner (this, 0);
			_ClearGridAll ();
			_receivedList = itemIdxList;

			int listCnt = _receivedList.Count;
			// Stops at the first jewel that needs a warning; items not found in the container are
			// skipped.
			for (int i = 0; i < listCnt; ++i)
			{
				Item tempItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx (_receivedList [i]);
				if (tempItem != null)
				{
					if (tempItem.Data.SubCategory == (int)PParamData_One.ItemSubCategory.Jewelry_Socket ||
						tempItem.Data.SubCategory == (int)PParamData_One.ItemSubCategory.Jewelry_High_Enchant ||
					    tempItem.EnchantLV > 0)
					{
						_isNeedWarn = true;
						break;
					}
				}
			}

			//Cost Info Set
			PParamData_One.Data_JewelleryCompose composeData = PParam.Instance.GetData_JewelleryCompose (listCnt);
			if (composeData != null)
			{
				SetCostInfo (CurrencyType.Gold, composeData.ComposeGoldValue, true);
			}

			if (_isNeedWarn)
			{
				// The grid is filled only in the warning case; otherwise it stays empty after
				// _ClearGridAll.
				SetWarnUI (_receivedList);
			}

			if (_descNormal != null && _descWarn != null && _bottom_descWarn != null)
			{
				_descNormal.gameObject.SetActive (!_isNeedWarn);
				_descWarn.gameObject.SetActive (_isNeedWarn);
				_bottom_descWarn.gameObject.SetActive (_isNeedWarn);
			}
		}
		/// <summary>
		/// 기존의 장비를 파괴하지 않고 경고창 형태로 표시합니다.
		/// </summary>
		/// <param name="itemDataList">Item list.</param>
		public void SetWarnUI(List<long> itemDataList)
		{
			for (int i = 0; i < itemDataList.Count; ++i)
			{
				Item tempItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx (itemDataList [i]);
				if (tempItem != null)
				{
					ItemSlot tempSlot = ItemHelper.CreateItemSlot (_grid.transform);
					PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item (tempItem.PParamID);
					tempSlot.SetInfo (tempItem.Idx, tempItem.SubGrade, itemData, 1, tempItem.EnchantLV, (int)tempItem.ExtraLevel);
					// Touching a slot replaces any open detail view with a new one at 5 above this
					// popup's panel depth, showing that jewel at its enchant level.
					tempSlot.SetCallbackWhenTouch ((ItemSlot s) => { 
						WorldMainUI worldMainUi = Singleton<Manager>.Instance.GetUIBase<WorldMainUI> ();
						if (worldMainUi != null)
						{
							worldMainUi.DestroyUI<PotionDetailInfo> (Manager.Layer.MIDDLE);
							PotionDetailInfo detailInfo = worldMainUi.CreateUI<PotionDetailInfo> ("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, this.GetComponent<UIPanel> ().depth + 5);
							if (detailInfo != null)
							{
								detailInfo.SetPotionSimpleInfo (itemData, tempItem.EnchantLV);
								detailInfo.SetMode (PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);
								detailInfo.HideLockButtonObject (false);
							}
						}
					});
					// Lets drags that start on a slot scroll the popup's scroll view.
					UIDragScrollView dragScrollView = tempSlot.GetOrAddComponent<UIDragScrollView> ();
					if (dragScrollView != null)
						dragScrollView.scrollView = _scrollView;
				}
			}

			// Example: 5 jewels use x = -53 with a centre pivot, while 6 use x = -290 with a
			// top-left pivot.
			_grid.transform.SetLocalPositionX (itemDataList.Count <= 5 ? GRID_CENTER_X : GRID_TOPLEFT_X);
			_grid.pivot = itemDataList.Count <= 5 ? UIWidget.Pivot.Center : UIWidget.Pivot.TopLeft;
			_grid.Reposition ();
			// Sets the scroll view's horizontal position and clip offset to 0 so the grid is shown
			// from its start.
			FocusFormerPos (_originPos, _clipOffset);
		}
		/// <summary>
		/// 코스트 항목의 UI를 설정합니다. content와 cost 의 높이가 항상 같아야합니다.
		/// </summary>
		/// <param name="cost_type">Cost type.</param>
		/// <param name="cost_value">Cost value.</param>
		/// <param name="check_cost">If set to <c>true</c> check cost.</param>
		public void SetCostInfo(CurrencyType cost_type, int cost_value, bool check_cost)
		{			
			PParamData_One.Data_CostTypeInfo costTypeData = CurrencyContainer.GetCostTypeInfo (cost_type);
			Texture tex = SingletonMB<ResourceManager>.Instance.GetIcon (costTypeData.Icon);
			if (tex != null)
			{
				_costIcon.mainTexture = tex;
			}
			_costLabel.text = cost_value.ToString ("N0", Utility.GetCultureInfo ());
			if (check_cost)
			{
				// Enough currency enables the begin button with the default label tint; too little
				// disables it and gives the label the warning tint.
				if (Singleton<Account>.Instance.getCurrency (cost_type) >= cost_value)
				{
					_costLabel.color = Utility.hexToColor ("FFFFFF");
					bhBeginCompose.IsEnabledWithColor = true;
				}
				else
				{
					_costLabel.color = Utility.hexToColor ("FE5D5D");
					bhBeginCompose.IsEnabledWithColor = false;
				}
			}
			// Lays the table out again after the cost row has changed.
			_table.Reposition ();
		}

		private void _ClearGridAll()
		{
			if (_grid != null)
			{
				List<Transform> childList = _grid.GetChildList ();
				for (int i = 0; i < childList.Count; ++i)
				{
					// DestroyImmediate removes the children at once, so Reposition and the slots
					// added afterwards do not count the old ones.
					DestroyImmediate (childList [i].gameObject);
				}
				_grid.Reposition ();
			}
		}

		public void FocusFormerPos(Vector2 clipOffset, Vector3 localPos)
		{
			if (_grid != null && _scrollView != null)
			{
				// The passed-in values are replaced by the scroll view's current ones, and only
				// their x is set to 0.
				localPos = _scrollView.transform.localPosition;
				clipOffset = _scrollView.panel.clipOffset;
				localPos.x = 0f;
				clipOffset.x = 0f;

				if (_scrollView.panel != null)
				{
					_scrollView.panel.clipOffset = clipOffset;
					_scrollView.transform.localPosition = localPos;
				}
			}
		}

		public void OnReconnectedGameServer(){}

		public void OnDisconnectedGameServer()
		{
			if (_escapeInfo != null)
			{
				// Releases the escape registration on disconnect but keeps the reference.
				_escapeInfo.Release();
			}
		}

		public void OnTouchEscapeKey()
		{			
			this.Close ();
		}

		public void Close()
		{			
			gameObject.SetActive (false);
			_isNeedWarn = false;
			if (_scrollView != null)
			{
				// Stops any running spring movement of the scroll view as the popup hides.
				_scrollView.DisableSpring ();
			}
			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
				_escapeInfo = null;
			}
		}
	}
}
