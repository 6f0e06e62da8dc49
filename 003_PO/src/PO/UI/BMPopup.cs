/*
 * Shows a purchase popup for one shop goods item in one of two modes: a paid offer set up by the
 * Init overload taking ActiveBMPopupInfo, or an ad-watch offer set up by the overload taking
 * ActiveAdvertiseBMPopupInfo. Both overloads load an image prefab under the image anchor and build
 * a ShopGoodsInfo. Which of the two info fields is set later decides what the buy button does, and
 * whether Update runs its once-per-second refresh of the ad state. Awake wires the buttons and
 * registers for the escape key, and Close destroys the popup through WorldMainUI and releases that
 * registration.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	public class BMPopup : MonoBehaviour, IBackShieldHelper, IEscapeKeyListener
	{
		[SerializeField]
		private GameObject _customizeImageAnchor;

		[SerializeField]
		private GameObject _buyButton;

		[SerializeField]
		private GameObject _closeButton;

		[SerializeField]
		private UILabel _costLabel;

		[SerializeField]
		private GameObject _advertiseIcon;

		[SerializeField]
		private UILabel _popupDesc;

		[SerializeField]
		private GameObject _WithdrawalObject;

		[SerializeField]
		private GameObject _WithdrawalButton;

		[SerializeField]
		private UILabel _ID;

		/// <summary>
		/// Object returned by ResourceManager.Load and parented to the image anchor; each Init
		/// destroys the previous one before loading, so only one image is attached.
		/// </summary>
		private GameObject _imagePrefab;

		private ActiveBMPopupInfo _currentActiveBMPopupInfo;

		private ActiveAdvertiseBMPopupInfo _currentActiveAdvertiseBMPopupInfo;

		private ShopGoodsInfo _currentShopGoodsInfo;

		private EscapeListenerInfo _escapeInfo;

		/// <summary>
		/// Accumulates unscaled seconds between ad-state refreshes; after each refresh only the
		/// fractional part is kept.
		/// </summary>
		private float _time;

		private void Awake()
		{
			ButtonHandler.Click(this._closeButton, delegate(ButtonHandler e)
			{
				this.Close();
			}, string.Empty, true);
			ButtonHandler.Click(this._buyButton, delegate(ButtonHandler e)
			{
				this._ClickedBuyButton();
			});
			ButtonHandler.Click(this._WithdrawalButton, new ButtonHandler.listener(this._OnWithdrawal));
			// The returned handle is released and cleared in Close, so a second Close does not
			// release it again.
			this._escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);
		}

		private void Update()
		{
			if (this._currentActiveAdvertiseBMPopupInfo == null)
			{
				return;
			}
			// Unscaled time keeps the refresh ticking even when Time.timeScale is zero or changed.
			this._time += Time.unscaledDeltaTime;
			if (this._time >= 1f)
			{
				// Subtracting whole seconds instead of resetting keeps the leftover, e.g. 1.3
				// becomes 0.3, so refreshes stay about a second apart; a 2.4-second frame still
				// refreshes only once.
				int wholeSeconds = (int)this._time;
				this._time -= (float)wholeSeconds;
				this._UpdateAdvertiseLabelAndButton();
			}
		}

		public void Init(ActiveBMPopupInfo activeBMPopupInfo)
		{
			// The withdrawal button is shown only when the language setting is Korean.
			this._WithdrawalObject.SetActive(Options.GetLanguageType() == PParam3.PParamData_One.LanguageType.LT_Korean);
			this._currentActiveBMPopupInfo = activeBMPopupInfo;
			this._currentShopGoodsInfo = new ShopGoodsInfo(this._currentActiveBMPopupInfo.shopGoods);
			if (this._imagePrefab != null)
			{
				// DestroyImmediate removes the old image at once, so the anchor never holds two
				// images in the same frame.
				UnityEngine.Object.DestroyImmediate(this._imagePrefab);
			}
			// If the load fails or is not a GameObject, the cast yields null and the popup shows
			// no image, but the price label is still filled.
			this._imagePrefab = (SingletonMB<ResourceManager>.Instance.Load(this._currentActiveBMPopupInfo.pparamData.PrefabName, false) as GameObject);
			if (this._imagePrefab != null)
			{
				this._imagePrefab.transform.SetParent(this._customizeImageAnchor.transform);
				this._imagePrefab.transform.localPosition = UnityEngine.Vector3.zero;
				this._imagePrefab.transform.localRotation = Quaternion.identity;
				this._imagePrefab.transform.localScale = UnityEngine.Vector3.one;
			}
			this._costLabel.text = this._currentShopGoodsInfo.DisplayPrice;
			UIResolutionSupport.SetResolutionModify(base.gameObject);
		}

		public void Init(ActiveAdvertiseBMPopupInfo activeAdvertiseBmPopupInfo)
		{
			this._currentActiveAdvertiseBMPopupInfo = activeAdvertiseBmPopupInfo;
			this._currentShopGoodsInfo = new ShopGoodsInfo(this._currentActiveAdvertiseBMPopupInfo.activeBmPopupInfo.shopGoods);
			if (this._imagePrefab != null)
			{
				UnityEngine.Object.DestroyImmediate(this._imagePrefab);
			}
			this._imagePrefab = (SingletonMB<ResourceManager>.Instance.Load(this._currentActiveAdvertiseBMPopupInfo.activeBmPopupInfo.pparamData.PrefabName, false) as GameObject);
			if (this._imagePrefab != null)
			{
				this._imagePrefab.transform.SetParent(this._customizeImageAnchor.transform);
				this._imagePrefab.transform.localPosition = UnityEngine.Vector3.zero;
				this._imagePrefab.transform.localRotation = Quaternion.identity;
				this._imagePrefab.transform.localScale = UnityEngine.Vector3.one;
			}
			// Ad mode reuses the buy-item title text as its description and hides the withdrawal
			// button whatever the language.
			this._popupDesc.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_SHOP_ASK_BUY_ITEM_MB_TITLE);
			this._WithdrawalObject.SetActive(false);
			// Refreshing here makes the button and label correct before Update's first one-second
			// tick.
			this._UpdateAdvertiseLabelAndButton();
			UIResolutionSupport.SetResolutionModify(base.gameObject);
		}

		private void _ClickedBuyButton()
		{
			// Paid mode is checked first; it only opens a confirm box, and the purchase request is
			// sent from that box's button callback.
			if (this._currentActiveBMPopupInfo != null)
			{
				MessageBoxShopPurchaseConfirm messageBoxShopPurchaseConfirm = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxShopPurchaseConfirm>(eMessageBox.ShopPurchaseConfirm, "SndUI_Popup_01", 6, true, 980);
				messageBoxShopPurchaseConfirm.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_SHOP_ASK_BUY_ITEM_MB_TITLE));
				messageBoxShopPurchaseConfirm.SetupShopGoods(this._currentShopGoodsInfo, 0);
				messageBoxShopPurchaseConfirm.setButtonInfo(MessageBox.ButtonType._1, delegate
				{
					PO.Logic.Shop.ReqPurchasShopGoods(this._currentShopGoodsInfo.ShopGoods, -1);
				});
			}
			else if (this._currentActiveAdvertiseBMPopupInfo != null)
			{
				// Ad mode sends the request directly; the callback stores the returned ad data and
				// closes only when data comes back, so a null result leaves the popup open.
				PO.Logic.Shop.ReqGetAdvertiseGoods(this._currentActiveAdvertiseBMPopupInfo.advertiseData, this._currentShopGoodsInfo.ShopGoods, delegate(Shared.AdvertiseData advertiseData)
				{
					if (advertiseData != null)
					{
						this._currentActiveAdvertiseBMPopupInfo.advertiseData = advertiseData;
						this.Close();
					}
				});
			}
		}

		public void OnTouchEscapeKey()
		{
			this.Close();
		}

		public UIBackShield.DisplayInfo GetDisplayInfo()
		{
			return new UIBackShield.DisplayInfo
			{
				Depth = base.GetComponent<UIPanel>().depth,
				AlphaZero = false,
				CallbackTouch = null
			};
		}

		public void Close()
		{
			Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<BMPopup>(Manager.Layer.TOP, base.gameObject.name);
			if (this._escapeInfo != null)
			{
				this._escapeInfo.Release();
				this._escapeInfo = null;
			}
		}

		private void _OnWithdrawal(ButtonHandler buttonHandler)
		{
			HivePromotion.showRightToCancel();
		}

		private void _UpdateAdvertiseLabelAndButton()
		{
			if (this._currentActiveAdvertiseBMPopupInfo == null)
			{
				return;
			}
			// Views left is max minus current, e.g. max 5 and cur 3 gives 2; the button is enabled
			// only when views remain, remainTime is negative and an ad is already loaded.
			int remainViewCount = this._currentActiveAdvertiseBMPopupInfo.advertiseData.maxCount - this._currentActiveAdvertiseBMPopupInfo.advertiseData.curCount;
			bool cooldownOver = this._currentActiveAdvertiseBMPopupInfo.advertiseData.remainTime < 0;
			bool isAdLoaded = SingletonMB<AdManager>.Instance.IsLoadedAd();
			if (!isAdLoaded)
			{
				// Starts a load when none is ready; its result can only count on a later refresh,
				// because isAdLoaded was read before the load began.
				SingletonMB<AdManager>.Instance.LoadAd();
			}
			ButtonHandler component = this._buyButton.GetComponent<ButtonHandler>();
			if (remainViewCount > 0 && cooldownOver && isAdLoaded)
			{
				component.IsEnabledWithColor = true;
				this._advertiseIcon.SetActive(true);
				// While the ad icon shows, the cost label is cleared; otherwise it shows the
				// preparing text.
				this._costLabel.text = string.Empty;
			}
			else
			{
				component.IsEnabledWithColor = false;
				this._advertiseIcon.SetActive(false);
				this._costLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_ADVERTISE_PREPARING);
			}
		}
	}
}
