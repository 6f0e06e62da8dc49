/*
 * A reusable list cell for one city-flight route that shows the start and destination names and a
 * cost. UpdateData reads a WinCityFlight.CityFlightSlotInfo, picks the cost text and lays out the
 * child UITable again. Tapping the cell passes the info's Index to the info's slotSelectCallback.
 */
using System;
using PO;
using UnityEngine;
using UnityEngine.Assertions;

namespace PO.UI
{
	public sealed class CityFlightSlot : UIReuseScrollViewCell
	{
		[SerializeField]
		public UILabel _lblSrcName;

		[SerializeField]
		public UILabel _lblDestName;

		[SerializeField]
		public UILabel _lblCost;
		
		private UITable _table;
		
		private WinCityFlight.CityFlightSlotInfo info;

		private void Awake()
		{
			_table = GetComponentInChildren<UITable>();
			ButtonHandler.Click(this.gameObject, x =>
			{
				if (null != info.slotSelectCallback)
					info.slotSelectCallback(info.Index);
			}).UseOffset = false;
		}

        public override int Index
        {
            get { return base.Index; }
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            info = CellData as WinCityFlight.CityFlightSlotInfo;

            // Name
            _lblSrcName.text = info.startPointName;
            _lblDestName.text = info.destPointName;
            
            // Cost
            var poorCurrency = Singleton<Account>.Instance.getCurrency(CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)info.costType, info.costParam));
            string txt = string.Empty;

            if (info.IsFree)
            {
                // Free routes take this branch first, so their cost is never compared with the
                // held currency.
                txt = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CITY_FLIGHT_MAINQUEST_FREE);
            }
            else if (poorCurrency < info.costValue)
            {
                // N0 adds group separators and no decimals under Utility.GetCultureInfo. For
                // example, 12500 shows as 12,500 in a comma-grouping culture, wrapped in an NGUI
                // color tag when the account holds too little.
                txt = "[FE5D5D]{0:N0}[-]";
            }
            else
            {
                txt = "{0:N0}";
            }

            _lblCost.text = string.Format(Utility.GetCultureInfo(), txt, info.costValue);
            // The label lengths changed, so the table places its children again.
            _table.Reposition();
        }
	}
}
