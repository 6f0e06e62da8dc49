/*
 * Fills the confirm message for an event shop exchange with the goods name, icon, a description
 * made of the goods info plus a shared notice line, and one price slot per cost entry. Price slots
 * are placed in the prefab beforehand: unused ones are hidden, and slot scale and grid cell width
 * are chosen by how many costs are shown before the grid is repositioned.
 */
using UnityEngine;
using Shared;

namespace PO.UI
{
	public class MessageBoxEventShopExchangeConfirm : MessageBox
	{
		#region SerializedField
		[SerializeField] private UITexture _goodsIcon;
		[SerializeField] private UILabel _goodsName;

		[SerializeField] private UIGrid _priceSlotGrid;
		[SerializeField] private System.Collections.Generic.List<UIPrefabInstantiater> _priceSlotList;
		#endregion SerializedField

		#region Private
		/// <summary>
		/// The TYPE1 scale and width are used when more than eight costs are shown, TYPE2
		/// otherwise.
		/// </summary>
		private const float SCALE_TYPE1 = 0.5f;
		private const float SCALE_TYPE2 = 0.6f;

		private const float WIDTH_TYPE1 = 60f;
		private const float WIDTH_TYPE2 = 68.6f;
		#endregion Private

		public void SetupEventShopGoods(EventShopGoods eventShopGoods)
		{
			string goodsName = StringTable.GetString((int)PParam._Table_ID.EventShopGoods, 0, eventShopGoods.Index);
			string goodsInfo = string.Empty;
			goodsInfo = string.Format("{0}\n{1}", 
				StringTable.GetString((int)PParam._Table_ID.EventShopGoods, 1, eventShopGoods.Index), 
				StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEMCHANGE_DESC));

			_goodsName.text = goodsName;
			setDesc(goodsInfo);

			PParam3.PParamData_One.Data_EventShopGoods eventShopGoodsData = PParam.Instance.GetData_EventShopGoods(eventShopGoods.Index);
			_goodsIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(eventShopGoodsData.GoodsImage);

			int costCount = 0;
			int costSlotCount = 0;
			foreach (CostSet cost in eventShopGoods.PriceInfos)
			{
				// An Item cost is shown from the item table row named by cost.Param; every other
				// cost is shown by currency type and amount.
				CurrencyType costType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)cost.Type, cost.Param);
				// Costs beyond the number of slots are skipped, so costCount never exceeds the
				// slot count.
				if (_priceSlotList.Count > costSlotCount)
				{
					_priceSlotList[costSlotCount].gameObject.SetActive(true);
					costCount++;

					ItemSlot itemSlot = _priceSlotList[costSlotCount].instance.GetComponent<ItemSlot>();
					if (costType != CurrencyType.Item)
						itemSlot.SetInfo((int)costType, cost.Amount);
					else
					{
						PParam3.PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(cost.Param);
						itemSlot.SetInfo(itemData, cost.Amount, 0, 0, false);
					}

					costSlotCount++;
				}
			}

			for( ; costSlotCount < _priceSlotList.Count; costSlotCount++)
				_priceSlotList[costSlotCount].gameObject.SetActive(false);

			float scale = 0f;
			float width = 0f;
			// With 9 or more costs the 0.5 scale and 60 width apply; 8 or fewer use 0.6 and 68.6.
			// The scale is set on every slot, hidden ones included.
			if (costCount > 8)
			{
				scale = SCALE_TYPE1;
				width = WIDTH_TYPE1;
			} 
			else
			{
				scale = SCALE_TYPE2;
				width = WIDTH_TYPE2;
			}
			
			Vector3 scaleVec = Vector3.zero;
			scaleVec.Set(scale, scale, 0.0f);
			int max = _priceSlotList.Count;
			for (int i = 0; i <max; ++i)
			{
				_priceSlotList[i].gameObject.transform.localScale = scaleVec;
			}
			_priceSlotGrid.cellWidth = width;
			_priceSlotGrid.Reposition();
		}
	}
}
