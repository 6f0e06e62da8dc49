/*
 * A box for buying passive points. The user picks a count from 1 up to the purchasable limit with
 * minus and plus buttons or a slider. The Dia price is the count times the CostAmount of cost info
 * 55499, and the price label turns red when the account has less Dia than that. Init must be
 * called before any other method. GetCost returns the chosen point count, not the Dia price.
 */
using UnityEngine;
using PParam3;

namespace PO.UI
{
    public class MessageBoxPurchasePassivePoint : MessageBox
	{

        [SerializeField] UILabel costInfoLabel;
        [SerializeField] UILabel limiteLabel;
        [SerializeField] UILabel currentCostLabel;
        [SerializeField] UISlider silder;
        [SerializeField] GameObject minusButton;
        [SerializeField] GameObject plusButton;
        [SerializeField] UIUseResourceManagerTexture iconTex;
        [SerializeField] UITable costTable;

        int _purchaseAblePoint;
        int _currentCost;
        int _purchasePointSum;
        int costMultiply;

        public void Init(int purchaseAblePoint, int purchasePointSum)
        {
            // The count starts at the maximum purchasable number.
            this._currentCost = purchaseAblePoint;
            this._purchaseAblePoint = purchaseAblePoint;
            this._purchasePointSum = purchasePointSum;

            PParamData_One.Data_ContentsCostInfo costData = PParam.Instance.GetData_ContentsCostInfo(55499);
            // Price of one point in Dia.
            costMultiply= costData.CostAmount;


            // One step per value from 0 to the maximum: a maximum of 5 gives 6 steps at 0, 0.2 ...
            // 1.
            this.silder.numberOfSteps = _purchaseAblePoint +1;
            _setSilderValue();

            ButtonHandler.Click(minusButton, delegate (ButtonHandler e) 
            {
                // The minus button stops at 1.
                if (_currentCost <= 1)
                    return;

                this._currentCost -= 1;
                _setSilderValue();
            });

            ButtonHandler.Click(plusButton, delegate (ButtonHandler e)
            {
                // The plus button stops at the maximum.
                if (_purchaseAblePoint <= _currentCost)
                    return;

                this._currentCost += 1;
                _setSilderValue();
            });
            
            

            var costTypeInfo = CurrencyContainer.GetCostTypeInfo( CurrencyType.Dia );

            var texture_ = SingletonMB<PO.ResourceManager>.Instance.GetIcon(costTypeInfo.Icon);
            if (texture_ != null)
            {
                iconTex.mainTexture = texture_;
            }

            string string_PurchasePointSum = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_MB_PASSIVE_PURCHASEPOINT_SUM), purchasePointSum);
            string string_PurchaseAblePoint = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_MB_PASSIVE_PURCHASEABLEPOINT), purchaseAblePoint);
            // Two lines: the total points text and the purchasable points text.
            limiteLabel.text = string_PurchasePointSum + "\n" + string_PurchaseAblePoint;
        }

        public void ChangeSilderValue()
        {
            // Turns the slider position back into a count, truncated. A maximum of 4 at slider
            // value 0.5 gives 2.
            float sliderValue = (float)_purchaseAblePoint * silder.value;
            _currentCost = (int)sliderValue;

            _setSilderValue();
        }

        private void _setSilderValue()
        {
            // Writes count divided by maximum back to the slider, clamped to 0..1, then refreshes
            // the labels.
            silder.value = Mathf.Clamp( (float)_currentCost / _purchaseAblePoint, 0, 1.0f);

            _setCostLabel();
        }
       
        void _setCostLabel()
        {
            int myDia = Singleton<Account>.Instance.getCurrency(CurrencyType.Dia);
            // For example, 3 points at 50 Dia each cost 150.
            int costCount = _currentCost * costMultiply;

            if (myDia >= costCount)
                this.currentCostLabel.color = Color.white;
            else
                this.currentCostLabel.color = Utility.hexToColor("e2260c");
            
            // Button _1 is enabled every time. Only the label color shows whether the account can
            // afford the price.
            this.setButtonEnabledWithColor( MessageBox.ButtonType._1, true);

            costInfoLabel.text = _currentCost.ToString();
            // "n0" adds group separators using Utility's culture, so 12345 becomes "12,345" in an
            // English culture.
            currentCostLabel.text = string.Format("{0}", costCount.ToString("n0", Utility.GetCultureInfo()));

            // The labels' widths change, so the table is laid out again.
            costTable.Reposition();
        }

        public int GetCost()
        {
            return _currentCost;
        }        
	}
}
