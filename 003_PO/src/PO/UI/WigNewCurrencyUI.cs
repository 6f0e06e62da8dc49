/*
 * Shows how much the player holds of one currency or one item, as a label with an icon and an add
 * button. SetCurrencyType chooses the kind and loads its icon. It also picks between a plain
 * amount label and a charge layout with an amount label and a timer, then subscribes _setAmount to
 * ValueNotification so that amount changes redraw the widget. Before subscribing again,
 * _UnRegisterNotification drops the previous subscription, using _is_last_currency and
 * _last_pparamID to find the key it used. Refresh reads the current amount from the account and
 * passes it to _setAmount. For chargeable kinds, update rewrites the timer every frame. Remove
 * unsubscribes and releases the icon texture.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using UnityEngine;


namespace PO.UI
{
	public class WigNewCurrencyUI : Widget
	{
		/// <summary>
		/// Starting kind set in the inspector; when it is not None, Awake hands it and _itemID to
		/// SetCurrencyType. _itemID is read only when the kind is Item, as the name of an item enum
		/// value.
		/// </summary>
		[SerializeField] private CurrencyType		_currencyType		= CurrencyType.None;
		[SerializeField] private string				_itemID				= string.Empty;

		/// <summary>
		/// True selects the charge layout ("amount / ChargeCount" plus a remaining-time timer,
		/// driven each frame by update); false selects the plain amount label. SetCurrencyType sets
		/// it to false for items and for currencies whose table row has ChargeCount 0.
		/// </summary>
		private bool								_chargeable = true;
		private UILabel 							_currencyAmount;
		private UILabel 							_currencyChargeAmount;
		private UILabel 							_currencyChargeTimer;
		private UITexture							_currencyIcon;
		private GameObject							_addbuttonGO;

		/// <summary>
		/// Local X given to the charge amount label while a remaining time is shown; it goes back
		/// to zero when no time remains.
		/// </summary>
		private const float							_chargeCurrencyOffset = -29.3f;
		private float								_iconOriginPosX;
		
		/// <summary>
		/// Set to the table ShopBase when the currency shop is opened from this widget, and reset
		/// to 0 in OnDisable.
		/// </summary>
		private int									_lastUseShopID;
		/// <summary>
		/// Called after a currency add-button tap, whether or not a shop row was found; item add
		/// buttons run a shortcut instead and never call it.
		/// </summary>
		private System.Action<CurrencyType>			_actionTouchAddButton;




		public WigNewCurrencyUI() : base(PO.UpdateType.Update)
		{
		}
		
		protected override void Awake()
		{
			base.Awake();

			// The prefab must have children named CurrencyAmount, CurrencyChargeAmount,
			// CurrencyChargeTimer, Icon and AddButton: later methods use these labels and the
			// button without null checks.
			GameObject currencyAmount			= Utility.findChild(this.gameObject, "CurrencyAmount", true, false);
			_currencyAmount						= currencyAmount.GetComponent<UILabel>();
            GameObject currencyChargeAmount		= Utility.findChild(this.gameObject, "CurrencyChargeAmount", true, false);
            _currencyChargeAmount				= currencyChargeAmount.GetComponent<UILabel>();
            GameObject currencyChargeTimer		= Utility.findChild(this.gameObject, "CurrencyChargeTimer", true, false);
            _currencyChargeTimer				= currencyChargeTimer.GetComponent<UILabel>();
            GameObject currencyIcon				= Utility.findChild(this.gameObject, "Icon", true, false);
            // The icon component is looked up as UIUseResourceManagerTexture and stored through
            // its UITexture base; the null check below covers a missing component.
            _currencyIcon						= currencyIcon.GetComponent<UIUseResourceManagerTexture>();
            _iconOriginPosX						= currencyIcon.transform.localPosition.x;
			_addbuttonGO						= Utility.findChild(this.gameObject, "AddButton", true, false);

			// This has to run after the lookups above, because SetCurrencyType toggles these
			// labels and ends with Refresh.
			if (CurrencyType.None != _currencyType)
				SetCurrencyType(_currencyType, _itemID);

			if (null != _currencyIcon)
				ButtonHandler.Click(_currencyIcon.gameObject,	e=> { _onOpenSimpleTooltip(_currencyType);}).UseOffset	= false;
		}
		
		protected override void Start()
		{
			base.Start();

			this.RegisterWidget();
		}

		public override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();

			// Redraws with the account's current amount once the containing window has opened,
			// since _setAmount skips work while the object is inactive.
			this.Refresh();
		}
		
		protected override void OnDisable()
		{
			base.OnDisable();
			
			_lastUseShopID = 0;
		}
		
		public override void Remove()
		{
			base.Remove();

			// Unsubscribes so that ValueNotification stops calling _setAmount on this removed
			// widget.
			_UnRegisterNotification();

			// The texture was obtained through ResourceManager.GetIcon in SetCurrencyType, so it
			// is released through ResourceManager here.
			if (_currencyIcon.mainTexture != null)
				ResourceManager.unloadTexture(_currencyIcon.mainTexture as Texture2D);
		}

		public void SetCallbackTouchAddButton(System.Action<CurrencyType> touchCallback)
		{
			_actionTouchAddButton = touchCallback;
		}

		public override void update (float elapsed_time)
		{
			// Repeats the timer block of _setAmount every frame, so the countdown advances between
			// amount notifications.
			if(_chargeable)
			{
                // 재화 충전에 걸리는 남은 시간 
                int remainTime  = Singleton<Account>.Instance.DungeonManager.GetRemainTimeChargeCurrency(_currencyType);
                // A positive remaining time moves the charge label to _chargeCurrencyOffset and
                // shows the formatted time; zero or a negative value recenters the label and
                // clears the timer.
                if (0 < remainTime)
                {
                    _currencyChargeAmount.transform.localPosition = new Vector3(_chargeCurrencyOffset, 0, 0);
                    _currencyChargeTimer.text                     = Utility.GetRemainTime(remainTime);
                }
                else
                {
                    _currencyChargeAmount.transform.localPosition = Vector3.zero;
                    _currencyChargeTimer.text = "";
                }
            }
		}

		private void _setAmount(int amount)
		{
			// Amount notifications can arrive while the widget is hidden; they are dropped here,
			// and Refresh on window open redraws later.
			if (null == base.gameObject ||
				false == base.gameObject.activeSelf)
				return;

			CultureInfo cultureInfo = Utility.GetCultureInfo();
			// For items, the count comes from the item container's total for the parsed _itemID
			// rather than from the notified value.
			if (_currencyType == CurrencyType.Item)
			{
				// pparamID starts at enum value 0 and is passed by ref for tryStringToEnum to fill
				// from _itemID.
				PParam3.PParamData_One._ID_Item pparamID = (PParam3.PParamData_One._ID_Item)0;
				Utility.tryStringToEnum<PParam3.PParamData_One._ID_Item>(_itemID, ref pparamID);

				amount = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(pparamID);
				_currencyAmount.text = amount.ToString("N0", cultureInfo);
				return;
			}

			// The cost-type row supplies Max, IsLimitExcess and ChargeCount; without a row, an
			// error is logged and the labels keep their old text.
			PParam3.PParamData_One.Data_CostTypeInfo currencyTypeInfo = CurrencyContainer.GetCostTypeInfo(_currencyType);
			if(currencyTypeInfo == null) {
				Logger.error("재화타입 : {0}에 대한 CostTyoeInfo가 테이블에 없다.", _currencyType);
				return;
			}

			bool isLimitExcess = false;
			// Cap: when IsLimitExcess is 1 and the amount is above Max, Max is shown with a "+".
			// With Max 100, amount 130 and ChargeCount 50, this gives "100+ / 50 " in the charge
			// layout, or "100+" in the plain one.
			if (1 == currencyTypeInfo.IsLimitExcess && amount > currencyTypeInfo.Max)
			{
				amount = currencyTypeInfo.Max;
				isLimitExcess = true;
			}

			if(_chargeable)
			{
				if(isLimitExcess) {
					// N0 adds the culture's group separators; for example, an amount of 1200 with
					// ChargeCount 60 prints "1,200 / 60 " under an English culture.
					_currencyChargeAmount.text = string.Format(cultureInfo, "{0:N0}+ / {1:N0} ",							amount, currencyTypeInfo.ChargeCount);
				}
				else {
					_currencyChargeAmount.text = string.Format(cultureInfo, "{0:N0} / {1:N0} ",							amount, currencyTypeInfo.ChargeCount);
				}

                // 재화 충전에 걸리는 남은 시간 
                int remainTime  = Singleton<Account>.Instance.DungeonManager.GetRemainTimeChargeCurrency(_currencyType);
                if (0 < remainTime)
                {
                    _currencyChargeAmount.transform.localPosition = new Vector3(_chargeCurrencyOffset, 0, 0);
                    _currencyChargeTimer.text                     = Utility.GetRemainTime(remainTime);
                }
                else
                {
                    _currencyChargeAmount.transform.localPosition = Vector3.zero;
                    _currencyChargeTimer.text = "";
                }
            }
			else
			{
				if(isLimitExcess)
					_currencyAmount.text = string.Format(cultureInfo, "{0:N0}+",									amount);
				else
					_currencyAmount.text = amount.ToString("N0", cultureInfo);
			}
		}

		/// <summary>
		/// 재화 버튼 터치시 발생하는 이벤트
		/// </summary>
		/// <param name="currencyType"></param>
		private void _onOpenCurrncyShop(CurrencyType currencyType)
		{
			// Closes the two item detail popups on the middle layer before the shop opens.
			var mainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			mainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
			mainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip");

			// The shop opens only when the currency has a table row.
			PParam3.PParamData_One.Data_CostTypeInfo tableData = CurrencyContainer.GetCostTypeInfo(currencyType);
			if (tableData != null)
			{
				_lastUseShopID = tableData.ShopBase;
				PO.Logic.Shop.OpenCurrencyShop(currencyType);
			}
			if (null != _actionTouchAddButton) {
				_actionTouchAddButton(currencyType);
			}
		}
		
		private void _onOpenSimpleTooltip(CurrencyType currencyType)
		{
			{
				// Destroys any existing info tooltip so that only one is open at a time.
				var mainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
				{
					mainUI.DestroyUI<InfoTooltip>(Manager.Layer.MIDDLE, "UIPrefab_InfoTooltip");
				}
			}

			// The description comes from the currency row's Desc string. An item with no currency
			// row falls back to the item table's string, and otherwise the description stays
			// empty.
			PParam3.PParamData_One.Data_CostTypeInfo tableData = CurrencyContainer.GetCostTypeInfo(currencyType);
			string description = string.Empty;
			
			if (tableData != null)
			{
				description         = StringTable.GetString(tableData.Desc);
			}
			else if (currencyType == CurrencyType.Item)
			{
				PParam3.PParamData_One._ID_Item pparamID = (PParam3.PParamData_One._ID_Item)0;
				Utility.tryStringToEnum<PParam3.PParamData_One._ID_Item>(_itemID, ref pparamID);
				PParam3.PParamData_One.Data_Item table = PParam.Instance.GetData_Item((int)pparamID);
				if (table != null)
					description = StringTable.GetString((int)PParam._Table_ID.Item, 1, table.ID);
			}
			
			var infoTooltip = SingletonMB<World>.Instance.getMainUI().CreateUI<InfoTooltip>("UIPrefab_InfoTooltip", Manager.Layer.MIDDLE);
			var winMan = SingletonMB<World>.Instance.getMainUI().GetWindowManager();
			if(null != winMan)
			{
				WinID top = winMan.GetTopWindowID();
				WigMainMenu wigMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
				if(null != wigMenu)
				{
					// The back shield is turned off unless the menu force-closes the top window;
					// this step is skipped when there is no window manager or menu.
					var isForce = wigMenu.IsForceCloseWindowByMenu(top);
					infoTooltip.IsBackShieldOff = !isForce;
				}
			}

			infoTooltip.SetDesc(description);
			Singleton<Manager>.Instance.RefreshShieldHelper( infoTooltip ) ;
			
			{
				// The tooltip is placed on the icon; when this widget's local X is exactly 0, it
				// is shifted left by the tooltip's frame width.
				infoTooltip.transform.position = this._currencyIcon.transform.position;
				var newPos = this.transform.localPosition;
				if(newPos.x == 0.0f)
				{
					newPos = infoTooltip.transform.localPosition;
					newPos.x -= infoTooltip.GetFrameWidth();
					infoTooltip.transform.localPosition = newPos;
				}
			}

		}

		public void SetCurrencyType(CurrencyType currencyType, string itemID = "")
		{
			// None is ignored, and the widget keeps its current kind and subscription.
			if (currencyType == CurrencyType.None)
				return;

			// This must run before _currencyType and _last_pparamID change, because unregistering
			// reads them to rebuild the old key.
			_UnRegisterNotification();


			if (currencyType == CurrencyType.Item)
			{
				PParam3.PParamData_One._ID_Item pparamID = (PParam3.PParamData_One._ID_Item)0;
				Utility.tryStringToEnum<PParam3.PParamData_One._ID_Item>(itemID, ref pparamID);

				_currencyType	= currencyType;
				_itemID			= itemID;
				
				PParam3.PParamData_One.Data_Item currencyTypeInfo = PParam.Instance.GetData_Item((int)pparamID);
				if (currencyTypeInfo != null)
				{
					Texture2D texture = SingletonMB<ResourceManager>.Instance.GetIcon(currencyTypeInfo.IconName);
					if (texture != this._currencyIcon.mainTexture)
						this._currencyIcon.mainTexture = texture;
				}
				else
					Logger.error("인스펙터에 재화타입이 제대로 설정되어 있는지 확인하세요~ Type : {0}, ItemID : {1}", _currencyType.ToString(), itemID);
				
				// Items always use the plain layout: the timer and charge label are hidden and the
				// amount label is shown.
				_currencyChargeTimer.gameObject.SetActive(false);
				_currencyChargeAmount.gameObject.SetActive(false);
				_currencyAmount.gameObject.SetActive(true);
				_chargeable = false;
				
				// The item add button runs the item shortcut and is visible only when the shortcut
				// has a linked target for that item.
				ButtonHandler.Click(_addbuttonGO, e=>
				                    {
					PO.Logic.Shortcut.Execute(PO.Logic.Shortcut.TargetType.Item, (int)pparamID);
				});
				_addbuttonGO.SetActive(PO.Logic.Shortcut.IsLinkedTarget(PO.Logic.Shortcut.TargetType.Item, (int)pparamID));

				// Items subscribe by int item ID and currencies by ValueNotification.Type, so
				// _is_last_currency records which form to use when unsubscribing.
				ValueNotification.Register((int)pparamID, _setAmount);

				_is_last_currency = false;
				_last_pparamID = pparamID;
			}
			else
			{
				_currencyType = currencyType;
				_chargeable = true;
				_currencyChargeTimer.enabled = true;
				
				PParam3.PParamData_One.Data_CostTypeInfo currencyTypeInfo = CurrencyContainer.GetCostTypeInfo(_currencyType);
				if (currencyTypeInfo != null)
				{
					Texture2D texture = SingletonMB<ResourceManager>.Instance.GetIcon(currencyTypeInfo.Icon);
					if (texture != this._currencyIcon.mainTexture)
						this._currencyIcon.mainTexture = texture;
					
					// A ChargeCount of 0 turns the charge layout off, and the plain amount label
					// is used instead.
					if (currencyTypeInfo.ChargeCount == 0)
					{
						_currencyChargeTimer.enabled = false;
						_chargeable = false;
					}
				}
				else
					Logger.error("인스펙터에 재화타입이 제대로 설정되어 있는지 확인하세요~ {0}", _currencyType.ToString());

				
				_currencyChargeTimer.gameObject.SetActive(_chargeable);
				_currencyChargeAmount.gameObject.SetActive(_chargeable);
				_currencyAmount.gameObject.SetActive(!_chargeable);
				ValueNotification.Register((ValueNotification.Type)_currencyType, _setAmount);
	
				
				ButtonHandler.Click(_addbuttonGO, e=> {_onOpenCurrncyShop(_currencyType);});
				// The add button is visible only when a table row exists and its ShopBase is
				// nonzero.
				_addbuttonGO.SetActive(currencyTypeInfo != null && currencyTypeInfo.ShopBase != 0);

				_is_last_currency = true;
			}

			this.Refresh();
		}

		/// <summary>
		/// Null means nothing is registered; true means registered by _currencyType; false means
		/// registered by the item ID in _last_pparamID.
		/// </summary>
		System.Nullable<bool> _is_last_currency;
		PParam3.PParamData_One._ID_Item _last_pparamID;

		void _UnRegisterNotification()
		{
			if (_is_last_currency != null)
			{	
				if (true == _is_last_currency)
				{
					ValueNotification.Unregister((ValueNotification.Type)_currencyType, _setAmount);
				}
				else
				{
					ValueNotification.Unregister((int)_last_pparamID, _setAmount);
				}
				// Reset to null so that a second call does nothing.
				_is_last_currency = null;
			}
		}

		public void SetEnableAddButton(bool active)
		{
			// Requires a ButtonHandler on the AddButton child.
			_addbuttonGO.GetComponent<ButtonHandler>().IsEnabledWithColor = active;
		}

		public void Refresh()
		{
			int currentAmount = 0;

			// The amount comes from the item container for items and from the currency container
			// otherwise; it is 0 when the account or its container is missing.
			if (_currencyType == CurrencyType.Item)
			{
				PParam3.PParamData_One._ID_Item pparamID = (PParam3.PParamData_One._ID_Item)0;
				Utility.tryStringToEnum<PParam3.PParamData_One._ID_Item>(_itemID, ref pparamID);

				currentAmount = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(pparamID);
			}
			else if (Singleton<Account>.Instance != null && Singleton<Account>.Instance.CurrencyContainer != null)
			{
				currentAmount = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(_currencyType);
			}
			else
			{
				currentAmount = 0;
			}

			_setAmount(currentAmount);
		}
	}
}
