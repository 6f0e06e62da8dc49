/*
 * Displays one shop goods entry as a cell of a reusable scroll view and handles the purchase
 * actions started from it. UpdateData stores the cell data and runs _UpdateUI, which fills in the
 * title, the price area, the goods image prefab and the mileage. It then calls helpers for the buy
 * count, sell time, ownership and expiry, badge, buy-limit reset time and attribution. The
 * per-tick update keeps the countdowns, expiry and badge current until the goods are expired. The
 * _isAbleBuy, _isExpire and _isHaveGoods flags are set during a refresh and read by _OnBuy, so a
 * click reflects the last refresh. _OnBuy either opens a purchase confirmation or requests an
 * advertisement reward, depending on the slot kind.
 */
using System;
using PParam3;
using Shared;

namespace PO.UI
{
    /// <summary>
    /// A recycled cell: the same instance is rebound through UpdateData to different goods, so
    /// every refresh step must overwrite whatever the previous binding left on the widgets.
    /// </summary>
    public class ShopGoodsSlot : UIReuseScrollViewCell
    {
        [UnityEngine.SerializeField] UILabel _title                                = null;
        [UnityEngine.SerializeField] UILabel _desc                                 = null;
        [UnityEngine.SerializeField] UnityEngine.GameObject _goodsIamgeRoot        = null;
        /// <summary>
        /// Badge label objects, indexed from zero, while ShopGoods.Label counts from one. A Label
        /// of 0, or any value past the list, leaves all of them hidden.
        /// </summary>
        [UnityEngine.SerializeField] System.Collections.Generic.List<UnityEngine.GameObject> _labelObjects = null;
        /// <summary>
        /// All icons in this list always get the same active state and texture. The same is true
        /// for the labels in _prices below, which all receive the same text.
        /// </summary>
        [UnityEngine.SerializeField] System.Collections.Generic.List<UITexture> _costIcons = null;
        [UnityEngine.SerializeField] System.Collections.Generic.List<UILabel>   _prices    = null;
        /// <summary>
        /// Filled with SalePriceAmount and seen only through _concessionaryPriceInfoObject, which
        /// is shown when that amount is nonzero.
        /// </summary>
        [UnityEngine.SerializeField] UILabel                       _originalPrice                  = null;
        [UnityEngine.SerializeField] UnityEngine.GameObject        _concessionaryPriceInfoObject   = null;
        [UnityEngine.SerializeField] UnityEngine.GameObject        _priceInfoObject                = null;
        /// <summary>
        /// Reposition is called after price text or icon visibility changes, so the centered layout
        /// follows the new widths.
        /// </summary>
        [UnityEngine.SerializeField] AutoUIWidgetCenterAlignment   _priceInfoTable                 = null;
        [UnityEngine.SerializeField] UILabel                       _sellTimeInfo                   = null;
        [UnityEngine.SerializeField] UILabel                       _buyTimeInfo                    = null;
        [UnityEngine.SerializeField] UILabel                       _buyCountInfo                   = null;
        [UnityEngine.SerializeField] UILabel                       _buyAttributionInfo             = null;
        /// <summary>
        /// Only Expired() turns this on. _UpdateExpire computes expiry but never toggles this
        /// object.
        /// </summary>
        [UnityEngine.SerializeField] UnityEngine.GameObject        _expireObject                   = null;
        [UnityEngine.SerializeField] UnityEngine.GameObject _buyButtonObject                       = null;
        [UnityEngine.SerializeField] UnityEngine.GameObject _buyDisableObject                      = null;
        [UnityEngine.SerializeField] UnityEngine.GameObject _showOfferwallButtonObject             = null;

        [UnityEngine.SerializeField] UILabel                       _heroTypeLable                  = null;
        [UnityEngine.SerializeField] UnityEngine.GameObject        _haveObject                     = null;
        [UnityEngine.SerializeField] UnityEngine.GameObject        _detailButtonObject             = null;

        [UnityEngine.SerializeField] UnityEngine.GameObject _descButtonObject                      = null;

        [UnityEngine.SerializeField] UISprite _iapSale                                             = null;

        [UnityEngine.SerializeField] UnityEngine.GameObject _mileageObject                         = null;
        [UnityEngine.SerializeField] UITexture _mileageIcon                                        = null;
        [UnityEngine.SerializeField] UILabel _mileageValue                                         = null;

        [UnityEngine.SerializeField] BadgeItem _badge                                              = null;

        /// <summary>
        /// Root of the visible content. It is hidden when the bound cell data has no goodsInfo.
        /// </summary>
        [UnityEngine.SerializeField] UnityEngine.GameObject _info = null;
        [UnityEngine.SerializeField] UnityEngine.GameObject _timeIcon = null;

        /// <summary>
        /// Null until the first UpdateData. While it is null, Index reports -1, and update and
        /// _OnBuy return early.
        /// </summary>
        WinShop.ShopGoodsSlotCellData _currentCellData = null;

        /// <summary>
        /// Set by Expired() and recomputed by every _UpdateExpire. While it is true, update stops
        /// all per-tick refreshing.
        /// </summary>
        bool _isExpire = false;
        public override int Index
        {
            get {
                if (_currentCellData == null)
                    return -1;
                return _currentCellData.Index;
            }
        }

        /// <summary>
        /// The image prefab object currently parented under _goodsIamgeRoot. It is destroyed and
        /// replaced on each _UpdateUI.
        /// </summary>
        UnityEngine.GameObject _imagePrefab = null;

        /// <summary>
        /// Receives the goods cost type and param when the detail button is pressed. With no
        /// callback set, the detail button does nothing.
        /// </summary>
        System.Action<PParamData_One.CostType, int> _callbackTouchDetailBtn = null;
        
        ButtonHandler _buyButton = null;
        ButtonHandler _detailButton = null;
        ButtonHandler _descButton = null;
        /// <summary>
        /// Result of the hero restriction check in _UpdateUI. It feeds button visibility in
        /// _UpdateExpire and the guard in _OnBuy.
        /// </summary>
        bool _isAbleBuy = false;
        /// <summary>
        /// Whether the player already owns the goods, as computed in _UpdateExpire for rides,
        /// wings, costumes and fairies.
        /// </summary>
        bool _isHaveGoods = false;

        /// <summary>
        /// Advertisement slot state. It is filled in _UpdateUI and refreshed by the advertisement
        /// reward callback. UpdateAdLabel and the buy button state are derived from these fields.
        /// </summary>
        bool _isAdGoodsSlot = false;
        Shared.AdvertiseData _advertiseData = null;
        int _remainAdCount = 0;
        bool _adCoolTimeDone = false;
        bool _adLoadComplete = false;
        float _time = 0;
        const string ADVERTISE_PLAY_ICON_NAME = "ETC/icon_ad_play";
        /// <summary>
        /// Seconds remaining until the next Day, Week or Month buy-limit reset. It is set by
        /// _UpdateBuyTimeUI and counted down by _Update_ShowBuyLimitTime.
        /// </summary>
        double _buyLimitResetTimer = 0;
        /// <summary>
        /// The last whole second written to _buyTimeInfo. The initial -1 can never equal a clamped,
        /// truncated timer, so the first tick always redraws.
        /// </summary>
        float _oldBuyLimitTime = -1;
        

        /// <summary>
        /// Passes UpdateType.Update to the base cell, which is tied to the overridden
        /// update(elapsed_time) hook below.
        /// </summary>
        public ShopGoodsSlot() : base(UpdateType.Update) { }

        /// <summary>
        /// Wires each button object to its handler once per instance. The handlers read
        /// _currentCellData at click time, so rebinding does not need to rewire them.
        /// </summary>
        void Awake()
        {
            _buyButton = ButtonHandler.Click(_buyButtonObject, _OnBuy);
            _detailButton = ButtonHandler.Click(_detailButtonObject, _OnDetailInfo);
            _descButton = ButtonHandler.Click(_descButtonObject, _OnDescInfo);
            ButtonHandler.Click(_showOfferwallButtonObject, _OnShowOfferwall);
            // Called with 0, which hides the time icon unless 0 equals AppearanceTime.Day or
            // AppearanceTime.Night.
            SetTimeIcon(0);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if the scroll view hands this cell any
        /// other IReuseCellData type.
        /// </summary>
        public override void UpdateData(IReuseCellData CellData)
        {
            _currentCellData = (WinShop.ShopGoodsSlotCellData)CellData;
            _UpdateUI();
        }

        public void SetCallbackTouchDetail(System.Action<PParamData_One.CostType, int> callbackAction)
        {
            _callbackTouchDetailBtn = callbackAction;
        }

        /// <summary>
        /// Forces the expired look from outside. A later UpdateData recomputes _isExpire through
        /// _UpdateExpire, but it does not hide _expireObject again.
        /// </summary>
        public void Expired()
        {
            _isExpire = true;
            _expireObject.SetActive(true);
            _buyButton.IsEnabledWithColor = false;
            _detailButton.IsEnabled = false;
        }

        void _UpdateUI()
        {
            // Empty data still hides the whole content and returns before any field or helper is
            // touched. The previous goods state therefore stays in the flags.
            if (_currentCellData.goodsInfo == null)
            {
                _info.SetActive(false);
                return;
            }
            _info.SetActive(true);
            ShopGoods shopGoods = _currentCellData.goodsInfo.ShopGoods;
            _isAdGoodsSlot = _currentCellData.isAdGoods;

            _title.text = Logic.Shop.GetGoodsName(shopGoods);
            _desc.text = Logic.Shop.GetGoodsDesc(shopGoods);

            // Offerwall goods have no detail view. Their action is the offerwall button, which is
            // enabled further down.
            _detailButtonObject.SetActive(!_currentCellData.goodsInfo.IsOfferwall);

            // Re-enabled on every bind because a recycled cell may still be disabled from a
            // previous advertisement slot or from Expired().
            _buyButton.IsEnabledWithColor = true;

            for (int i = 0; i < _labelObjects.Count; i++)
            {
                // Shows only the object whose index is Label - 1. For example, Label 2 activates
                // _labelObjects[1] and hides the rest.
                _labelObjects[i].SetActive(i == (shopGoods.Label - 1));
            }

            // A non-empty DiscountRate is used directly as the sale sprite name. An empty rate
            // hides the sale sprite.
            if (string.IsNullOrEmpty(shopGoods.DiscountRate) == true)
            {
                _iapSale.gameObject.SetActive(false);
            }
            else
            {
                _iapSale.gameObject.SetActive(true);
                _iapSale.spriteName = shopGoods.DiscountRate;
            }

            // In-app goods hide the currency icons and show the store's DisplayPrice string as is.
            // The sale/original-price view is never used for them.
            if (_currentCellData.goodsInfo.IsIAPGoods)
            {
                for (int i = 0; i < _costIcons.Count; i++)
                {
                    _costIcons[i].gameObject.SetActive(false);
                }

                for (int i = 0; i < _prices.Count; i++)
                {
                    _prices[i].text = _currentCellData.goodsInfo.DisplayPrice;
                }
                
                _concessionaryPriceInfoObject.SetActive(false);
                _priceInfoObject.SetActive(true);
                _priceInfoTable.Reposition();
            }
            else if (_isAdGoodsSlot == false)
            {
                // A PriceInfo.Type of 0 marks free goods. _UpdateBadge uses the same test to keep
                // the badge shown while purchases remain.
                if (shopGoods.PriceInfo.Type == 0)
                {
                    // 가격표시를 무료로 변경한다.
                    for (int i = 0; i < _costIcons.Count; i++)
                        _costIcons[i].gameObject.SetActive(false);

                    for (int i = 0; i < _prices.Count; i++)
                        _prices[i].text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_CITY_FLIGHT_MAINQUEST_FREE);

                    _concessionaryPriceInfoObject.SetActive(false);
                    _priceInfoObject.SetActive(true);
                    _priceInfoTable.Reposition();
                }
                else
                {
                    // The icon follows the cost type and param of the price. For example, a
                    // currency-typed price with a given currency param resolves to that currency's
                    // icon.
                    var iconName = Logic.Shop.getCurrencyIconName(CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)shopGoods.PriceInfo.Type, shopGoods.PriceInfo.Param));
                    for (int i = 0; i < _costIcons.Count; i++)
                    {
                        _costIcons[i].gameObject.SetActive(true);
                        _costIcons[i].mainTexture = ResourceManager.Instance.GetIcon(iconName);
                    }

                    var cultureInfo = Utility.GetCultureInfo();
                    for (int i = 0; i < _prices.Count; i++)
                    {
                        // N0 gives group separators and no decimals under the account's culture.
                        // With a comma group separator, an Amount of 12345 shows as "12,345".
                        _prices[i].text = string.Format(cultureInfo, "{0:N0}", shopGoods.PriceInfo.Amount);
                    }
                    _originalPrice.text = string.Format(cultureInfo, "{0:N0}", _currentCellData.goodsInfo.SalePriceAmount);
                    // The two price views are mutually exclusive. For example, with a
                    // SalePriceAmount of 1500 the sale view with the original price is shown, and
                    // with 0 only the plain price view is shown.
                    _concessionaryPriceInfoObject.SetActive(_currentCellData.goodsInfo.SalePriceAmount != 0);
                    _priceInfoObject.SetActive(_currentCellData.goodsInfo.SalePriceAmount == 0);
                    _priceInfoTable.Reposition();
                }
            }
            else // 광고상품.
            {
                // Uses the account's advertisement record to derive what remains. For example, a
                // maxCount of 5 and curCount of 3 leave two views. A remainTime of 0 or below
                // means the cooldown has ended.
                _advertiseData = Singleton<Account>.Instance.ShopDataContainer.GetAdvertiseData(_currentCellData.goodsInfo.Data_ShopGoods.ID_AD);
                _remainAdCount = _advertiseData.maxCount - _advertiseData.curCount;
                _adCoolTimeDone = _advertiseData.remainTime <= 0;

                // If no advertisement is loaded, a load is started now, and the label shows the
                // preparing text until a later refresh sees it loaded.
                _adLoadComplete = SingletonMB<AdManager>.Instance.IsLoadedAd();
                if (_adLoadComplete == false)
                    SingletonMB<AdManager>.Instance.LoadAd();

                // 무료상품 슬롯 아이콘 및 달라진 정보 갱신.
                for (int i = 0; i < _costIcons.Count; i++)
                {
                    _costIcons[i].gameObject.SetActive(true);
                    _costIcons[i].mainTexture = ResourceManager.Instance.GetIcon(ADVERTISE_PLAY_ICON_NAME);
                }
                _concessionaryPriceInfoObject.SetActive(false);
                _priceInfoObject.SetActive(true);
                UpdateAdLabel();

                // 슬롯 활성화.
                var buttonActive = _adCoolTimeDone && _adLoadComplete && (_remainAdCount > 0);
                if (_buyButton.enabled != buttonActive)
                {
                    _buyButton.IsEnabledWithColor = buttonActive;
                }
            }

            // The default is purchasable. Only the three hero-specific BuyAbleHero values narrow
            // it to the account's CurrentHeroID, and any other value keeps it true.
            _isAbleBuy = true;
            string ableString = string.Empty; // 이 상품을 살 수 있다.

            switch (shopGoods.BuyAbleHero)
            {
                    case ShopGoods.BUYABLE_ALL :
                        _isAbleBuy = true;
                        ableString = string.Empty;
                        break;
                    case ShopGoods.BUYABLE_WARRIOR :
                        _isAbleBuy = Singleton<Account>.Instance.CurrentHeroID == PParamData_One._ID_Hero.H_Warrior;
                        ableString = GetHeroTypeString(PParamData_One._ID_Hero.H_Warrior);
                        break;
                    case ShopGoods.BUYABLE_ASSASSIN :
                        _isAbleBuy = Singleton<Account>.Instance.CurrentHeroID == PParamData_One._ID_Hero.H_Assassin;
                        ableString = GetHeroTypeString(PParamData_One._ID_Hero.H_Assassin);
                        break;
                    case ShopGoods.BUYABLE_MAGE :
                        _isAbleBuy = Singleton<Account>.Instance.CurrentHeroID == PParamData_One._ID_Hero.H_Mage;
                        ableString = GetHeroTypeString(PParamData_One._ID_Hero.H_Mage);
                        break;
            }

            if (_isAbleBuy)
            {
                _heroTypeLable.gameObject.SetActive(false); 
            }
            else
            {
                _heroTypeLable.gameObject.SetActive(false);
            }

            // The offerwall button appears only for offerwall goods, so for them the buy and
            // disabled objects are both hidden later in _UpdateExpire.
            _showOfferwallButtonObject.SetActive(_currentCellData.goodsInfo.IsOfferwall);

            // The default image prefab is used unless the goods name their own prefab path.
            string imagePrefabPath = "UI/Prefabs/Shop/UIPrefab_ShopGoodsImage_Default";
            if(string.IsNullOrEmpty(_currentCellData.goodsInfo.GoodsCustomizeImagePrefab) == false)
            {
                imagePrefabPath = _currentCellData.goodsInfo.GoodsCustomizeImagePrefab;
            }

            if(_imagePrefab != null)
            {
                // Destroying the previous instance first keeps a recycled cell from stacking one
                // image per binding under _goodsIamgeRoot.
                UnityEngine.GameObject.DestroyImmediate(_imagePrefab);
            }
            _imagePrefab = ResourceManager.Instance.Load(imagePrefabPath) as UnityEngine.GameObject;
            if(_imagePrefab != null)
            {
                // Parented with an identity local transform so the image sits exactly on the root,
                // whatever transform it was loaded with.
                _imagePrefab.transform.SetParent(_goodsIamgeRoot.transform);
                _imagePrefab.transform.localPosition = UnityEngine.Vector3.zero;
                _imagePrefab.transform.localRotation = UnityEngine.Quaternion.identity;
                _imagePrefab.transform.localScale = UnityEngine.Vector3.one;
            }
            else
            {
                Logger.error("상점 아이콘과 백그라운드 프리펩 로드 실패  - PrefabName : {0}",imagePrefabPath);
            }

            if (_imagePrefab != null)
            {
                var goodsImageSc = _imagePrefab.GetComponent<ShopGoodsImage>();
                if (goodsImageSc != null)
                {
                    // Default image prefabs take two textures, the goods image then its
                    // background. Customize prefabs take only the goods image. Any other type is
                    // only logged.
                    switch (goodsImageSc.GoodsIamgeType)
                    {
                        case ShopGoodsImage.Type.Default:
                            goodsImageSc.SetTextures(new[] { _currentCellData.goodsInfo.GoodsImage, _currentCellData.goodsInfo.GoodsBackgroundImage });
                            break;
                        case ShopGoodsImage.Type.Customize:
                            goodsImageSc.SetTextures(new[] { _currentCellData.goodsInfo.GoodsImage });
                            break;
                        default:
                            {
                                Logger.error("상점슬롯 이미지프리펩을 로드했는데 ShopGoodsImage타입이 {0}이다", goodsImageSc.GoodsIamgeType);
                            }
                            break;
                    }
                }
                else
                {
                    Logger.error("상점슬롯 이미지프리펩({0})을 로드했는데 로드했더니 ShopGoodsImage 스크립트가 붙어있지 않다.", imagePrefabPath);
                }
            }

            // Positive mileage is shown with a plus sign, so 30 becomes "+30". A value of zero or
            // less clears and hides the mileage object.
            int mileageValue = _currentCellData.goodsInfo.GetMileageValue;
            if (mileageValue > 0)
            {
                _mileageValue.text = string.Format("+{0}", mileageValue);
                _mileageObject.SetActive(true);
            }
            else
            {
                _mileageValue.text = string.Empty;
                _mileageObject.SetActive(false);
            }

            
            // These helpers run last because _UpdateExpire needs _isAbleBuy from the hero check
            // above to decide which buy object to show.
            _UpdateBuyCountUI();

            _UpdateSellTimeUI();

            _UpdateExpire();

            _UpdateBadge();

            _UpdateBuyTimeUI();

            _UpdateBuyAttributionUI();

        }

        /// <summary>
        /// Per-tick refresh of the time-dependent parts. SellLimitType 0 or 3 returns before the
        /// buy-limit countdown as well, so those goods keep the reset time drawn at bind time.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_isExpire)
                return;

            if (_currentCellData == null || _currentCellData.goodsInfo == null)
                return;

            ShopGoods shopGoods = _currentCellData.goodsInfo.ShopGoods;
            if(shopGoods.SellLimitType == 0 || shopGoods.SellLimitType == 3)
            {
                return;
            }

            // Only SellLimitType 2 re-renders the sell-time text every tick. The other types keep
            // the text written at bind time.
            if(shopGoods.SellLimitType == 2)
            {
                _UpdateSellTimeUI();
            }

            // Re-evaluating expiry every tick hides the buy button as soon as the sell end time
            // passes. After that, the early return above stops further ticks.
            _UpdateExpire();

            _UpdateBadge();

            _Update_ShowBuyLimitTime(elapsed_time);
        }

        /// <summary>
        /// Builds the purchase-count text for limited goods. NoneType hides the label and leaves
        /// countInfo empty, so the old text is not overwritten.
        /// </summary>
        void _UpdateBuyCountUI()
        {
            ShopGoods shopGoods = _currentCellData.goodsInfo.ShopGoods;
            string countInfo = string.Empty;
            switch ((PParamData_One.BuyLimitType)shopGoods.BuyLimitType)
            {
                case PParamData_One.BuyLimitType.BLT_NoneType:
                    _buyCountInfo.gameObject.SetActive(false);
                    break;
                case PParamData_One.BuyLimitType.BLT_Forever:
                    _buyCountInfo.gameObject.SetActive(true);
                    if (_currentCellData.isAbleRenewal)
                    {
                        countInfo = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_FOREVER_RENEWAL);
                    }
                    else
                    {
                        countInfo = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_FOREVER);
                    }
                    break;
                case PParamData_One.BuyLimitType.BLT_Day:
                    _buyCountInfo.gameObject.SetActive(true);
                    countInfo = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_DAY);
                    break;
                case PParamData_One.BuyLimitType.BLT_Week:
                    _buyCountInfo.gameObject.SetActive(true);
                    countInfo = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_WEEK);
                    break;
                case PParamData_One.BuyLimitType.BLT_Month:
                    _buyCountInfo.gameObject.SetActive(true);
                    countInfo = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_BUY_LIMIT_MESSAGE_FORMAT_MONTH);
                    break;
            }
            if (!string.IsNullOrEmpty(countInfo))
            {
                // The format receives the remaining count and then the limit. For example, a
                // BuyLimitValue1 of 5 with a BuyLimitUserCount of 2 fills {0} with 3 and {1} with
                // 5.
                _buyCountInfo.text = string.Format(countInfo, shopGoods.BuyLimitValue1 - shopGoods.BuyLimitUserCount, shopGoods.BuyLimitValue1);
            }
        }

        /// <summary>
        /// Only account-bound goods show the attribution label. None and Character hide and clear
        /// it. Any other value leaves the label untouched.
        /// </summary>
        void _UpdateBuyAttributionUI()
        {
            byte buyAttribution = _currentCellData.goodsInfo.ShopGoods.BuyAttribution;
            switch ((ShopGoods.BuyAttributionType)buyAttribution)
            {
                case ShopGoods.BuyAttributionType.Account:
                    _buyAttributionInfo.gameObject.SetActive(true);
                    _buyAttributionInfo.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_SHOP_ATTRIBTION_ACCOUNT_GOODS);
                    break;
                case ShopGoods.BuyAttributionType.None:
                case ShopGoods.BuyAttributionType.Character:
                    _buyAttributionInfo.gameObject.SetActive(false);
                    _buyAttributionInfo.text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Builds the sale-period text. Season shows the expiry date as year, month and day, and
        /// Server shows SellLimitValue2.
        /// </summary>
        void _UpdateSellTimeUI()
        {
            ShopGoods shopGoods = _currentCellData.goodsInfo.ShopGoods;
            string descInfo = string.Empty;
            switch ((PParamData_One.SellLimitType)shopGoods.SellLimitType)
            {
                case PParamData_One.SellLimitType.SLT_NoneType:
                    _sellTimeInfo.gameObject.SetActive(false);
                    break;
                case PParamData_One.SellLimitType.SLT_Season:
                    _sellTimeInfo.gameObject.SetActive(true);
                    descInfo = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_SELL_LIMIT_MESSAGE_FORMAT_SEASON), _currentCellData.goodsInfo.ExpireTime.Year, _currentCellData.goodsInfo.ExpireTime.Month, _currentCellData.goodsInfo.ExpireTime.Day);                
                    break;
                case PParamData_One.SellLimitType.SLT_Server:
                    _sellTimeInfo.gameObject.SetActive(true);
                    descInfo = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_SELL_LIMIT_MESSAGE_FORMAT_SERVER), shopGoods.SellLimitValue2);                
                    break;
                // Time shows the remaining time at the coarsest nonzero unit. For example, 1 day 3
                // hours 20 minutes uses the day/hour/minute format, and 0 days 0 hours 5 minutes
                // 10 seconds uses the minute/second format.
                case PParamData_One.SellLimitType.SLT_Time:
                    _sellTimeInfo.gameObject.SetActive(true);
                    TimeSpan gapTime = _currentCellData.goodsInfo.ExpireTime - DateTime.UtcNow;
                    if (gapTime.Days > 0)
                    {
                        descInfo = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_SELL_LIMIT_MESSAGE_FORMAT_TIME_WITH_DAY_HOUR_MINUTE), gapTime.Days, gapTime.Hours, gapTime.Minutes);
                    }
                    else if (gapTime.Hours > 0)
                    {
                        descInfo = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_SELL_LIMIT_MESSAGE_FORMAT_TIME_WITH_HOUR_MINUTE), gapTime.Hours, gapTime.Minutes);
                    }
                    else if (gapTime.Minutes > 0)
                    {
                        descInfo = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_SELL_LIMIT_MESSAGE_FORMAT_TIME_WITH_MINUTE_SECOND), gapTime.Minutes, gapTime.Seconds);
                    }
                    else
                    {
                        descInfo = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_GOODS_SELL_LIMIT_MESSAGE_FORMAT_TIME_WITH_SECOND), gapTime.Seconds);
                    }
                    break;
            }

            // Types that produce no text, such as NoneType, hide the label without overwriting it.
            if (string.IsNullOrEmpty(descInfo) == false)
            {
                _sellTimeInfo.text = descInfo;
            }
        }

        /// <summary>
        /// Computes how long until the buy limit resets, measured from the server time and the
        /// daily reset hour and minute in the account's time container.
        /// </summary>
        void _UpdateBuyTimeUI()
        {
            Shared.ShopGoods shopGoods = _currentCellData.goodsInfo.ShopGoods;
            DailyResetTimeInfo dailyInfo = Singleton<Account>.Instance.TimeContainer.DailyResetTimeInfo;
            // Without the label there is nothing to show, and without reset info the label is
            // disabled. Both cases log and leave _buyLimitResetTimer unchanged.
            if(_buyTimeInfo == null)
            {
                Logger.error("ShopGoodsSlot, _buyTimeInfo null");
                return;
            }

            if(dailyInfo == null)
            {
                _buyTimeInfo.enabled = false;
                Logger.error("ShopGoodsSlot, resetInfo null");
                return;
            }
            DateTime serverTimeNow = dailyInfo.ServerTimeNow;
            DateTime dailyResetTime = dailyInfo.DailyResetTime;
            string dateStr = string.Empty;
            string timeStr = string.Empty;
            switch ((PParamData_One.BuyLimitType)shopGoods.BuyLimitType)
            {
                // Day counts to the next daily reset time, Week to the next Monday at that time,
                // and Month to the first day of a month at that time. Each result is stored in
                // seconds for the per-tick countdown.
                case PParamData_One.BuyLimitType.BLT_Day:
                    TimeSpan dayResetTime = Utility.GetClosestRemainTime_TimeOfDay(serverTimeNow, dailyResetTime.Hour, dailyResetTime.Minute);
                    _buyLimitResetTimer = dayResetTime.TotalSeconds;
                    break;
                case PParamData_One.BuyLimitType.BLT_Week:
                    TimeSpan weekResetTime = Utility.GetClosestRemainTime_DayOfWeek(serverTimeNow, DayOfWeek.Monday, dailyResetTime.Hour, dailyResetTime.Minute);
                    _buyLimitResetTimer = weekResetTime.TotalSeconds;
                    break;
                case PParamData_One.BuyLimitType.BLT_Month:
                    TimeSpan monthResetTime = Utility.GetClosestRemainTime_FristDayOfMonth(serverTimeNow, dailyResetTime.Hour, dailyResetTime.Minute);
                    _buyLimitResetTimer = monthResetTime.TotalSeconds;
                    break;
                case PParamData_One.BuyLimitType.BLT_NoneType:
                    break;
                case PParamData_One.BuyLimitType.BLT_Forever:
                    break;
                default:
                    Logger.error("FieldBossShopItem, 구현되지 않은 상점 판매타입 않은 타입. {0}", (PParamData_One.BuyLimitType)shopGoods.BuyLimitType);
                    break;
            }

            // Only the three periodic limit types show a reset countdown. Forever and NoneType
            // limits never reset, so their label is disabled.
            if (shopGoods.BuyLimitType == (int)PParamData_One.BuyLimitType.BLT_Day ||
                shopGoods.BuyLimitType == (int)PParamData_One.BuyLimitType.BLT_Week ||
                shopGoods.BuyLimitType == (int)PParamData_One.BuyLimitType.BLT_Month)
            {
                _buyTimeInfo.enabled = true;
                _ShowBuyLimitTime((float)_buyLimitResetTimer);
            }
            else
            {
                _buyTimeInfo.enabled = false;
            }

        }

        /// <summary>
        /// Counts the stored reset time down by the tick's elapsed seconds, clamps it at zero, and
        /// redraws only when the whole-second value changes. For example, a tick from 10.4 to 9.9
        /// changes the truncated value from 10 to 9 and redraws once.
        /// </summary>
        void _Update_ShowBuyLimitTime(float elapsed_time)
        {
            _buyLimitResetTimer -= elapsed_time;
            if (_buyLimitResetTimer < 0)
            {
                _buyLimitResetTimer = 0;
            }

            if (_oldBuyLimitTime != (int)_buyLimitResetTimer)
            {
                _oldBuyLimitTime = (int)_buyLimitResetTimer;
                _ShowBuyLimitTime(_oldBuyLimitTime);
            }
        }

        /// <summary>
        /// The badge is always shown for free goods that still have purchases left, or when the
        /// account's badge list has a visible entry with the same goods Index. In every other case
        /// it is hidden. An entry with Show set to false does not hide a free-goods badge.
        /// </summary>
        void _UpdateBadge()
        {
            ShopGoods shopGoods = _currentCellData.goodsInfo.ShopGoods;
            BadgeState badgeState = BadgeState.Hide;

            // 무료상품 검사
            if (shopGoods.PriceInfo.Type == 0 && shopGoods.BuyLimitUserCount < shopGoods.BuyLimitValue1)
            {
                // 개수가 남았고, 무료상품일때
                badgeState = BadgeState.Always;
            }

            var badgeShopGoods = Singleton<Account>.Instance.ShopDataContainer.GetBadgeGoodsList().Find(
                v => v.Goods.Index == shopGoods.Index);

            if (badgeShopGoods != null)
            {
                if (badgeShopGoods.Show == true)
                {
                    badgeState = BadgeState.Always;
                }
            }

            _badge.SetBadge(badgeState);
        }

        /// <summary>
        /// Negative seconds are clamped to zero before conversion, so the label never shows a
        /// negative time.
        /// </summary>
        void _ShowBuyLimitTime(float remainder_time)
        {
            if(remainder_time < 0)
            {
                remainder_time = 0;
            }
            TimeSpan temp = TimeSpan.FromSeconds(remainder_time);
            _buyTimeInfo.text = Utility.GetTimeToString(temp);
        }
        /// <summary>
        /// Derives ownership and sell-out state, then sets which buy widgets are visible. Ownership
        /// is only checked for Ride, Wing, Costume and Fairy goods whose param exists in the data
        /// tables. Any other goods type counts as not owned.
        /// </summary>
        void _UpdateExpire()
        {
            Shared.ShopGoods shopGoods = _currentCellData.goodsInfo.ShopGoods;
            CurrencyType goodsType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)shopGoods.GoodsInfo.Type, shopGoods.GoodsInfo.Param);
            PParamData_One.CostType costType = CurrencyContainer.ConvertToCostType(goodsType).Key;
            bool hasGood = false;
            switch (goodsType)
            {
                case CurrencyType.Ride:
                    if (PParam.Instance.GetData_RideInfo(shopGoods.GoodsInfo.Param) != null)
                    {
                        hasGood = Singleton<Account>.Instance.RideContainer.IsSummonRidePParamID(shopGoods.GoodsInfo.Param);
                    }
                    else
                    {
                        hasGood = false;
                    }
                    break;
                case CurrencyType.Wing:
                    if (PParam.Instance.GetData_WingInfo(shopGoods.GoodsInfo.Param) != null)
                    {
                        hasGood = Singleton<Account>.Instance.WingContainer.HasWingCheckByPParamID(shopGoods.GoodsInfo.Param);
                    }
                    else
                    {
                        hasGood = false;
                    }
                    break;
                case CurrencyType.Costume:
                    if (PParam.Instance.GetData_CostumeInfo(shopGoods.GoodsInfo.Param) != null)
                    {
                        hasGood = Singleton<Account>.Instance.CostumeContainer.GetHaveCostumeList().ContainsKey(shopGoods.GoodsInfo.Param);
                    }
                    else
                    {
                        hasGood = false;
                    }
                        
                    break;
                case CurrencyType.Fairy:
                    if ((PParam.Instance.GetData_Fairy(shopGoods.GoodsInfo.Param)) != null)
                    {
                        hasGood = Singleton<Account>.Instance.FairyContainer.FindFairyInfoByPParamID(shopGoods.GoodsInfo.Param).IsObtained;
                    }
                    else
                    {
                        hasGood = false;
                    }
                    break;
            }
            _isHaveGoods = hasGood;
            _haveObject.SetActive(hasGood);

            // NoneType never runs out. Forever counts as used up once BuyLimitUserCount equals 1.
            // Periodic limits are used up when the count reaches the limit: for example, a Day
            // limit of 3 with 3 purchases made is used up until the reset.
            bool isUsedEndTime = false;
            if (shopGoods.BuyLimitType == (int)PParamData_One.BuyLimitType.BLT_NoneType)
            {
                isUsedEndTime = false;
            }
            else if (shopGoods.BuyLimitType == (int)PParamData_One.BuyLimitType.BLT_Forever)
            {
                // 평생제로 무제한이 아니면 1번만 사게.
                isUsedEndTime = shopGoods.BuyLimitUserCount == 1;
            }
            else
            {
                isUsedEndTime = shopGoods.BuyLimitUserCount >= shopGoods.BuyLimitValue1;
            }
            bool isEnd = false;
            // Season and Time sales end when ExpireTime, compared in UTC, is in the past. Server
            // sales end when SellLimitValue2 drops to zero or below. Other types never end here.
            switch ((PParamData_One.SellLimitType)shopGoods.SellLimitType)
            {
                case PParamData_One.SellLimitType.SLT_Season:
                case PParamData_One.SellLimitType.SLT_Time:
                    isEnd = _currentCellData.goodsInfo.ExpireTime < DateTime.UtcNow;
                    break;
                case PParamData_One.SellLimitType.SLT_Server:
                    isEnd = (shopGoods.SellLimitValue2 <= 0);
                    break;
            }

            _isExpire = (isEnd || isUsedEndTime);

            // The buy and disabled objects are complementary for normal goods. Both are hidden for
            // offerwall goods, which are bought through the offerwall button instead.
            _buyButtonObject.SetActive(_isAbleBuy && !_isExpire && !hasGood && !_currentCellData.goodsInfo.IsOfferwall);
            _buyDisableObject.SetActive((!_isAbleBuy || _isExpire || hasGood) && !_currentCellData.goodsInfo.IsOfferwall);
            // The detail button is still clickable when only the hero restriction blocks buying.
            // It turns off only for expired or owned goods.
            _detailButton.IsEnabled = !_isExpire && !hasGood;
            
        }

        /// <summary>
        /// Entry point for the buy button. The flags checked here come from the last refresh, not
        /// from a fresh evaluation at click time.
        /// </summary>
        void _OnBuy(ButtonHandler buttonHandler)
        {
            if (_currentCellData == null || _currentCellData.goodsInfo == null)
            {
                return;
            }

            // A hero mismatch, expiry and ownership all lead to the same message box, which uses
            // the have-item text.
            if (_isAbleBuy == false || _isExpire || _isHaveGoods)
            {
                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_SHOP_HAVE_ITEM), eMessageBox.OK, "SndUI_Popup_01");
                return;
            }

            if (_isAdGoodsSlot == false)
            {
                // Delivery fee shown in the confirmation for non-IAP goods in a shop group. The
                // group's DeliveryValue is divided by 100 twice and the result is truncated. For
                // example, an Amount of 1000 with a DeliveryValue of 500 gives 1000 * 500 / 10000
                // = 50.
                int DeliveryValue = 0;
                if (_currentCellData.shopGroupIndex != -1 && _currentCellData.goodsInfo.IsIAPGoods == false)
                {
                    var pp = PParam.Instance.GetData_ShopGroup(_currentCellData.shopGroupIndex);
                    DeliveryValue = (int)Math.Truncate((float)_currentCellData.goodsInfo.ShopGoods.PriceInfo.Amount * (float)pp.DeliveryValue / 100f / 100f);
                }

                MessageBoxShopPurchaseConfirm mb = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxShopPurchaseConfirm>(eMessageBox.ShopPurchaseConfirm, "SndUI_Popup_01");
                mb.setTitle(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_SHOP_ASK_BUY_ITEM_MB_TITLE));
                mb.SetupShopGoods(_currentCellData.goodsInfo, DeliveryValue);
                // The confirm action picks the request path when pressed, reading the cell data at
                // that moment. Dia-priced goods first check the balance, outlaw-priced goods send
                // the focused NPC's ID, and all other goods use the plain purchase request.
                mb.setButtonInfo(MessageBox.ButtonType._1, delegate ()
                {
                    // 인앱상품은 처리하면 안된다.
                    if (_currentCellData.goodsInfo.ShopGoods.PriceInfo.Type == (int)PParamData_One.CostType.CT_Currency &&
                        _currentCellData.goodsInfo.ShopGoods.PriceInfo.Param == (int)PParamData_One._ID_Currency.C_Money2)    // 가격이 다이아몬드
                    {
                        // 보유다이아몬드가 상품 가격보다 크거나 같을때 구매요청
                        if (_currentCellData.goodsInfo.ShopGoods.PriceInfo.Amount <= Singleton<Account>.Instance.getCurrency(CurrencyType.Dia))
                        {
                            Logic.Shop.ReqPurchasShopGoods(_currentCellData.goodsInfo.ShopGoods, _currentCellData.shopGroupIndex);
                        }
                        else    // 보유다이아몬드가 상품 가격보다 작을때 보내기전에 다이아몬드 충전 여부 묻기
                        {
                            var msgbox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01");
                            msgbox.setTitleAndDesc(StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE), StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));
                            msgbox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES), delegate ()
                            {
                                Logic.Shop.OpenCurrencyShop(CurrencyType.Dia);
                            });
                            msgbox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO), null);
                        }
                    }
                    // 업자 상점 처리
                    else if (_currentCellData.goodsInfo.Data_ShopGoods != null && _currentCellData.goodsInfo.Data_ShopGoods.PriceParam == (int)PParamData_One._ID_Currency.C_Outlaw)
                    {
                        // 현재 가장 가까이 있는 타운NPC의 ParamID 전달.
                        Logic.Shop.ReqPurchasShopGoodsOutlaw((int)Singleton<NpcManager>.Instance.FocusedNpc.get().GetPParamID(), _currentCellData.goodsInfo.ShopGoods, _currentCellData.shopGroupIndex);
                    }
                    else
                    {
                        Logic.Shop.ReqPurchasShopGoods(_currentCellData.goodsInfo.ShopGoods, _currentCellData.shopGroupIndex);
                    }
                });

                // 상점 미리보기 선택화면 떠있으면 가려줌.
                ShopPreviewPackage shopPreviewWindow = SingletonMB<World>.Instance.getMainUI().GetUI<ShopPreviewPackage>(Manager.Layer.MIDDLE);
                if (shopPreviewWindow != null)
                {
                    shopPreviewWindow.Close();
                }
            }
            else
            {
                // 광고 실행하고 결과가 나오기를 기다린다.
                Logic.Shop.ReqGetAdvertiseGoods(_advertiseData, _currentCellData.goodsInfo.ShopGoods, (Shared.AdvertiseData advertiseData) =>
                {
                    // 실패 (_advertiseData가 null 이다.)
                    if (advertiseData == null)
                    {
                        // On failure only the load state and label are refreshed. The count and
                        // cooldown keep their previous values, and the button state is not
                        // touched.
                        _adLoadComplete = SingletonMB<AdManager>.Instance.IsLoadedAd();
                        UpdateAdLabel();
                    }
                    else // 성공
                    {
                        // 데이타 갱신.
                        _advertiseData = advertiseData;
                        // On success the same derivation as in _UpdateUI is repeated, so the
                        // remaining count, cooldown label and button state match the new record.
                        _remainAdCount = _advertiseData.maxCount - _advertiseData.curCount;
                        _adCoolTimeDone = _advertiseData.remainTime <= 0;
                        _adLoadComplete = SingletonMB<AdManager>.Instance.IsLoadedAd();
                        var buttonActive = _adCoolTimeDone && _adLoadComplete && (_remainAdCount > 0);
                        if (_buyButton.enabled != buttonActive)
                        {
                            _buyButton.IsEnabledWithColor = buttonActive;
                        }
                            
                        UpdateAdLabel();
                    }
                });
            }
        }

        /// <summary>
        /// Forwards the goods cost type and param to the owner's callback, which decides what
        /// detail view to open.
        /// </summary>
        void _OnDetailInfo(ButtonHandler buttonHandler)
        {
            PParamData_One.CostType costType = (PParamData_One.CostType)_currentCellData.goodsInfo.ShopGoods.GoodsInfo.Type;

            if (_callbackTouchDetailBtn != null)
            {
                _callbackTouchDetailBtn.Invoke(costType, _currentCellData.goodsInfo.ShopGoods.GoodsInfo.Param);
            }
        }

        /// <summary>
        /// The tooltip is placed at the world position of the pressed button, with a zero offset.
        /// </summary>
        void _OnDescInfo(ButtonHandler buttonHandler)
        {
            // 설명 툴팁.
            Logic.Shop.ShowGoodsDescToolTip(Logic.Shop.GetGoodsDesc(_currentCellData.goodsInfo.ShopGoods), ((UnityEngine.Component)buttonHandler).gameObject.transform.position, UnityEngine.Vector2.zero);
        }

        /// <summary>
        /// Opens the offerwall through the HivePromotion call. Nothing in this slot changes as a
        /// result.
        /// </summary>
        void _OnShowOfferwall(ButtonHandler buttonHandler)
        {
            HivePromotion.showOfferwall();
        }

        /// <summary>
        /// Returns the localized hero restriction text for the three hero IDs, and an empty string
        /// for any other ID.
        /// </summary>
        string GetHeroTypeString(PParamData_One._ID_Hero hero_id)
        {
            string heroTypeString = string.Empty;
            switch (hero_id)
            {
                case PParamData_One._ID_Hero.H_Warrior:
                    heroTypeString = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_BUY_WARRIOR_GOODS);
                    break;
                case PParamData_One._ID_Hero.H_Assassin:
                    heroTypeString = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_BUY_ASSASSIN_GOODS);
                    break;
                case PParamData_One._ID_Hero.H_Mage:
                    heroTypeString = StringTable.GetString(PParamData_One._ID_TextTable.T_SHOP_BUY_MAGE_GOODS);
                    break;
                default:
                    break;
            }

            return heroTypeString;
        }

        /// <summary>
        /// Activates the icon first, then swaps in the day or night texture. Any other appearance
        /// time hides the icon again.
        /// </summary>
        public void SetTimeIcon(int appearanceTime)
        {
            if (_timeIcon.activeSelf == false) _timeIcon.SetActive(true);
            
            var icon = _timeIcon.GetComponent<UITexture>();
            string dayPath = "ETC/ETC_OutLaw_Day_Time";
            string nightPath = "ETC/ETC_OutLaw_night_Time";
            if (appearanceTime == (int)AppearanceTime.Day)
            {
                icon.mainTexture = ResourceManager.Instance.GetIcon(dayPath);
            }
            else if (appearanceTime == (int)AppearanceTime.Night)
            {
                icon.mainTexture = ResourceManager.Instance.GetIcon(nightPath);
            }
            else
            {
                _timeIcon.SetActive(false);
            }
        }

        /// <summary>
        /// Writes the advertisement state into every price label with this priority: no views left,
        /// then the cooldown time, then the preparing text while no advertisement is loaded, then
        /// the ready text. It re-centers the price layout afterwards.
        /// </summary>
        void UpdateAdLabel()
        {
            if (_remainAdCount <= 0)
            {
                for (int i = 0; i < _prices.Count; i++)
                    _prices[i].text = StringTable.GetString(PParamData_One._ID_TextTable.T_BUTTON_DESC_ADVERTISE_WATCH_COMPLETE);
            }
            else
            {
                // 아직 횟수가 남았다면.
                if (_adCoolTimeDone == false)
                {
                    // 쿨타임 동작중.
                    for (int i = 0; i < _prices.Count; i++)
                        _prices[i].text = Utility.GetRemainTime(_advertiseData.remainTime);
                }
                else if (_adLoadComplete == false)
                {
                    // 쿨타임 끝났는데 광고 준비 안됨.
                    for (int i = 0; i < _prices.Count; i++)
                        _prices[i].text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_ADVERTISE_PREPARING);
                }
                else
                {
                    // 정상.
                    for (int i = 0; i < _prices.Count; i++)
                        _prices[i].text = StringTable.GetString(PParamData_One._ID_TextTable.T_POST_DESC_ADVERTISE);
                }
            }
            _priceInfoTable.Reposition();
        }
    }
}
