/*
 * A modal keypad for choosing how many units of one shop item to buy. Init fills in the item
 * display, stores the commission and the OK callback, sets the purchase cap and resets the count
 * to the minimum. Each keypad handler edits _purchaseCount, clamps it, then calls
 * _ChangePurchaseCount to redraw the count, the total price and the OK button state. OK hands the
 * count to the callback and closes; Cancel closes without calling it. Init must run before any
 * button is touched or the window closes, because the redraw reads _currentShopGoodsInfo.
 */
using System;
using System.Text;
using PO.Logic;
using PParam3;
using UnityEngine;

namespace PO.UI
{
    public class WinShopAmountSelector : WindowBase
    {
        //번호 버튼 오브젝트들
        private GameObject objBtnNumber1;
        private GameObject objBtnNumber2;
        private GameObject objBtnNumber3;
        private GameObject objBtnNumber4;
        private GameObject objBtnNumber5;
        private GameObject objBtnNumber6;
        private GameObject objBtnNumber7;
        private GameObject objBtnNumber8;
        private GameObject objBtnNumber9;
        private GameObject objBtnNumber0;
        private GameObject objBtnNumberUp;
        private GameObject objBtnNumberDown;
        private GameObject objBtnBackSpace;
        private GameObject objBtnMax;
        private GameObject objBtnMin;
        private GameObject objBtnOK;
        private GameObject objBtnCancel;
        //상품정보
        [SerializeField]
        private UILabel _labelGoodsName;
        [SerializeField]
        private UITexture _textureGoodsImg;
        [SerializeField]
        private UILabel _labelGoodsAmount;
        [SerializeField]
        private UILabel _labelGoodsDesc;
        [SerializeField]
        private UILabel _labelPurchaseCount;
        [SerializeField]
        private UITexture _texturePurchaseIcon;
        [SerializeField]
        private UILabel _labelPurchasePrice;
        [SerializeField]
        private AutoUIWidgetCenterAlignment _priceInfoTable;
        private ShopGoodsInfo _currentShopGoodsInfo;
        private int _purchaseCount;
        //클라 설정
        private int _minPurchaseCount = 1;
        private int _maxPurchaseCount;
        private int _commission;
        //콜백
        private Action<int> _callbackTouchOK;
        private ButtonHandler _okButtonHandler;


        /// <summary>
        /// Registers the window under WinID.ShopAmountSelector with UpdateType.None.
        /// </summary>
        public WinShopAmountSelector() : base(WinID.ShopAmountSelector, UpdateType.None)
        {
        }


        protected override void Awake()
        {
            base.Awake();

            //버튼 초기화
            //숫자
            objBtnNumber1 = Utility.findChild(gameObject, "Button_1");
            objBtnNumber2 = Utility.findChild(gameObject, "Button_2");
            objBtnNumber3 = Utility.findChild(gameObject, "Button_3");
            objBtnNumber4 = Utility.findChild(gameObject, "Button_4");
            objBtnNumber5 = Utility.findChild(gameObject, "Button_5");
            objBtnNumber6 = Utility.findChild(gameObject, "Button_6");
            objBtnNumber7 = Utility.findChild(gameObject, "Button_7");
            objBtnNumber8 = Utility.findChild(gameObject, "Button_8");
            objBtnNumber9 = Utility.findChild(gameObject, "Button_9");
            objBtnNumber0 = Utility.findChild(gameObject, "Button_0");
            objBtnNumberUp = Utility.findChild(gameObject, "Button_Up");
            objBtnNumberDown = Utility.findChild(gameObject, "Button_Down");
            objBtnBackSpace = Utility.findChild(gameObject, "Button_Back");
            objBtnMax = Utility.findChild(gameObject, "Button_Max");
            objBtnMin = Utility.findChild(gameObject, "Button_Min");
            // OK and Cancel are named without the underscore and get their own handlers, not
            // OnTouchNumberButton.
            objBtnOK = Utility.findChild(gameObject, "ButtonOK");
            objBtnCancel = Utility.findChild(gameObject, "ButtonCancel");

            //핸들러
            //숫자버튼
            ButtonHandler.Click(objBtnNumber1, OnTouchNumberButton);
            ButtonHandler.Click(objBtnNumber2, OnTouchNumberButton);
            ButtonHandler.Click(objBtnNumber3, OnTouchNumberButton);
            ButtonHandler.Click(objBtnNumber4, OnTouchNumberButton);
            ButtonHandler.Click(objBtnNumber5, OnTouchNumberButton);
            ButtonHandler.Click(objBtnNumber6, OnTouchNumberButton);
            ButtonHandler.Click(objBtnNumber7, OnTouchNumberButton);
            ButtonHandler.Click(objBtnNumber8, OnTouchNumberButton);
            ButtonHandler.Click(objBtnNumber9, OnTouchNumberButton);
            ButtonHandler.Click(objBtnNumber0, OnTouchNumberButton);
            ButtonHandler.Click(objBtnNumberUp, OnTouchNumberButton);
            ButtonHandler.Click(objBtnNumberDown, OnTouchNumberButton);
            ButtonHandler.Click(objBtnBackSpace, OnTouchBackSpace);
            ButtonHandler.Click(objBtnMax, OnTouchMax);
            ButtonHandler.Click(objBtnMin, OnTouchMin);
            // The OK handler is kept so _ChangePurchaseCount can enable or disable it according to
            // whether the total is affordable.
            _okButtonHandler = ButtonHandler.Click(objBtnOK, OnTouchOK);
            ButtonHandler.Click(objBtnCancel, OnTouchCancel);
        }


        protected override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();

            // Redraws from the current count and goods, so _currentShopGoodsInfo must already be
            // set by Init.
            _ChangePurchaseCount();
        }


        public void Init(ShopGoodsInfo shopGoodsInfo, int commission, Action<int> clicked)
        {
            //상품 정보
            _currentShopGoodsInfo = shopGoodsInfo;
            //상품 이미지
            _textureGoodsImg.mainTexture = ResourceManager.Instance.GetIcon(_currentShopGoodsInfo.GoodsImage);
            //상품이름
            _labelGoodsAmount.text = string.Format("x{0}", _currentShopGoodsInfo.ShopGoods.GoodsInfo.Amount);
            // Column 0 of the ShopGoods string table holds the name and column 1 the description,
            // both keyed by the goods Index.
            _labelGoodsName.text = StringTable.GetString((int)PParam._Table_ID.ShopGoods, 0, _currentShopGoodsInfo.ShopGoods.Index);
            //상품설명
            _labelGoodsDesc.text = StringTable.GetString((int)PParam._Table_ID.ShopGoods, 1, _currentShopGoodsInfo.ShopGoods.Index);

            //수수료
            _commission = commission;

            //구입 개수
            _purchaseCount = _minPurchaseCount;
            // Starting at the minimum means the first digit typed is appended to it: pressing 5
            // right after Init gives 15, not 5.
            _labelPurchaseCount.text = _minPurchaseCount.ToString();

            //구입 가격 아이콘
            var currType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)shopGoodsInfo.ShopGoods.PriceInfo.Type, shopGoodsInfo.ShopGoods.PriceInfo.Param);
            // The currency type comes from the price Type and Param; the same conversion is
            // repeated in _ChangePurchaseCount for the balance check.
            string priceTypeIcon = Logic.Shop.getCurrencyIconName(currType);
            _texturePurchaseIcon.mainTexture = ResourceManager.Instance.GetIcon(priceTypeIcon);

            //구입가 = 개당 구입가 * 구입 갯수 + 수수료
            //현재 재화
            int pocketMoney = Singleton<Account>.Instance.getCurrency(currType);
            _maxPurchaseCount = pocketMoney / (shopGoodsInfo.ShopGoods.PriceInfo.Amount + _commission);
            _maxPurchaseCount = Math.Max(_minPurchaseCount, _maxPurchaseCount);
            _maxPurchaseCount = 100;

            //UI텍스트 변경
            _ChangePurchaseCount();

            //콜백 등록
            _callbackTouchOK = clicked;
        }


        private void OnTouchNumberButton(ButtonHandler touchedButton)
        {
            // Removing the prefix leaves "0" to "9", "Up" or "Down".
            string clickedButtonName = touchedButton.gameObject.name.Replace("Button_", "");
            int number = 0;
            if (clickedButtonName == "Up")
            {
                _purchaseCount++;
                // Up stops at the cap, so pressing it at the maximum changes nothing.
                _purchaseCount = Math.Min(_purchaseCount, _maxPurchaseCount);
            }
            else if (clickedButtonName == "Down")
            {
                _purchaseCount--;
                // Down stops at the minimum of 1.
                _purchaseCount = Math.Max(_purchaseCount, _minPurchaseCount);
            }
            else
            {
                StringBuilder countText = new StringBuilder(_purchaseCount.ToString());
                // A failed parse returns early; a parsed 0 is appended like any other digit.
                if (!int.TryParse(clickedButtonName, out number)) return;
                // The digit is added after the current value in decimal: with count 12 and key 3
                // the text is "123", which becomes 123 and is then clamped.
                countText.Append(number);
                int purchaseCount = Convert.ToInt32(countText.ToString());
                purchaseCount = Math.Min(purchaseCount, _maxPurchaseCount);
                // Clamping to the cap first and then to the minimum keeps the result within [min,
                // max]; for example 123 with a cap of 100 becomes 100.
                purchaseCount = Math.Max(purchaseCount, _minPurchaseCount);
                _purchaseCount = purchaseCount;
            }

            _ChangePurchaseCount();
        }


        private void OnTouchBackSpace(ButtonHandler touchedButton)
        {
            StringBuilder countText = new StringBuilder(_purchaseCount.ToString());
            // Drops the last decimal digit: 123 becomes "12", and 5 becomes an empty string.
            countText.Remove(countText.Length - 1, 1);
            if (string.IsNullOrEmpty(countText.ToString()))
            {
                // An empty string falls back to the minimum instead of being parsed.
                _purchaseCount = _minPurchaseCount;
            }
            else
            {
                _purchaseCount = Convert.ToInt32(countText.ToString());
            }

            // Keeps the result at or above the minimum after the digit is removed.
            _purchaseCount = Math.Max(_purchaseCount, _minPurchaseCount);
            _ChangePurchaseCount();
        }


        private void OnTouchMax(ButtonHandler touchedButton)
        {
            _purchaseCount = _maxPurchaseCount;
            _ChangePurchaseCount();
        }


        private void OnTouchMin(ButtonHandler touchedButton)
        {
            _purchaseCount = _minPurchaseCount;
            _ChangePurchaseCount();
        }


        private void OnTouchOK(ButtonHandler touchedButton)
        {
            // The callback runs before Close, so the caller receives the final count while the
            // window is still open.
            _callbackTouchOK(_purchaseCount);
            Close(false);
        }

        private void OnTouchCancel(ButtonHandler touchedButton)
        {
            // Closes without invoking the callback, so no purchase count is reported.
            Close(false);
        }


        private void _ChangePurchaseCount()
        {
            //구미갯수
            _labelPurchaseCount.text = string.Format("{0}", _purchaseCount.ToString());

            //구입할 물건의 가격
            int money = (_currentShopGoodsInfo.ShopGoods.PriceInfo.Amount + _commission) * _purchaseCount;
            _labelPurchasePrice.text = money.ToString();

            //현재 구입중인 재화
            var currType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)_currentShopGoodsInfo.ShopGoods.PriceInfo.Type, _currentShopGoodsInfo.ShopGoods.PriceInfo.Param);
            int pocketMoney = Singleton<Account>.Instance.getCurrency(currType);
            bool enableButton = true;
            // The price turns red and OK is disabled when the balance in that currency is below
            // the total.
            if (pocketMoney >= money)
            {
                _labelPurchasePrice.color = Color.white;
            }
            else
            {
                _labelPurchasePrice.color = Color.red;
                enableButton = false;
            }

            // Re-centers the price row after its text and width have changed.
            _priceInfoTable.Reposition();

            // For a price with Type 2 and Param 1, OK stays enabled whether or not the balance
            // covers the total.
            if (_currentShopGoodsInfo.ShopGoods.PriceInfo.Type == 2 && _currentShopGoodsInfo.ShopGoods.PriceInfo.Param == 1)
            {
                _okButtonHandler.IsEnabledWithColor = true;
            }
            else
            {
                _okButtonHandler.IsEnabledWithColor = enableButton;
            }
        }


        protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
        {
            // Assumes a UIPanel on the same GameObject; the back shield is drawn at that panel's
            // depth with AlphaZero off.
            var panel = GetComponent<UIPanel>();
            return new UIBackShield.DisplayInfo
            {
                Depth = panel.depth,
                AlphaZero = false
            };
        }
    }
}
