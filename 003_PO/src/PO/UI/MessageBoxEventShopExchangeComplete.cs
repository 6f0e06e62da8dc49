/*
 * Fills the completion message for an event shop purchase with the goods' name, icon and info
 * text, all looked up by the goods' Index.
 */
using UnityEngine;
using Shared;

namespace PO.UI
{
	public class MessageBoxEventShopExchangeComplete : MessageBox
	{
		#region SerializedField
		[SerializeField] private UITexture _goodsIcon;
		[SerializeField] private UILabel _goodsInfoLabel;
		[SerializeField] private UILabel _goodsName;
		#endregion SerializedField

		public void SetupEventShopGoods(EventShopGoods eventShopGoods)
		{
			// 구매한 상품 이름 표시
			_goodsName.text = StringTable.GetString((int)PParam._Table_ID.EventShopGoods, 0, eventShopGoods.Index);

			// Name and info come from the string table with second argument 0 and 1; the icon name
			// comes from this goods data row.
			PParam3.PParamData_One.Data_EventShopGoods eventShopGoodsData = PParam.Instance.GetData_EventShopGoods(eventShopGoods.Index);
			
			// 구매한 상품 아이콘 표시
			_goodsIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(eventShopGoodsData.GoodsImage);

			// 구매한 상품 정보 표시
			_goodsInfoLabel.text = StringTable.GetString((int)PParam._Table_ID.EventShopGoods, 1, eventShopGoods.Index);
		}
	}
}
