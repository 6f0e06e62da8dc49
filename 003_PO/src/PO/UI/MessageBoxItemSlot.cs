/*
 * Shows one item or shop good in a slot with a name and a cost line, and enables button 1 only
 * when the account can pay. The slot is created under _slot on the first SetItemSlot or
 * InitShopGoods call and reused afterwards. SetItemSlot fills it from owned-item data. SetCostInfo
 * sets the price icon and label and can check the balance. InitShopGoods does both from a shop
 * entry and adds any commission to the price. Name colours come from Config.TxtGradeColors at
 * index grade minus one.
 */
using UnityEngine;

namespace PO.UI
{
	class MessageBoxItemSlot : MessageBox
	{
		#region Control
		[SerializeField]
		Transform	_slot;
		[SerializeField]
		UILabel		_itemName;
		[SerializeField]
		UITexture	_costIcon;
		[SerializeField]
		UILabel		_costLabel;
		[SerializeField]
		UITable		_table;

		#endregion // Control
		#region Control

		/// <summary>
		/// Created on demand and kept, so repeated setup reuses one slot instead of adding more.
		/// </summary>
		ItemSlot	_itemSlot;

		#endregion // Control

		#region public


		public void SetItemSlot(long itemIdx, int subGrade, int acquireType, PParam3.PParamData_One.Data_Item itemData, int amount, int enchantLv, int extraLv, bool enchantMax = false)
		{
			if(_itemSlot == null)
			{
				// item slot create 
				_itemSlot = ItemHelper.CreateItemSlot(_slot.transform);
			}

			_itemSlot.SetInfo(itemIdx, subGrade, itemData, amount, enchantLv, extraLv, enchantMax);
			
			// name text
			_itemName.text = _itemSlot.GetName();
			// Grade 1 maps to index 0, so grade 3 uses the third colour.
			_itemName.color = PO.Utility.hexToColor(Config.TxtGradeColors[itemData.Grade - 1]);
		}

		/// <summary>
		/// With check_cost false, the label colour and button 1 are left as they were.
		/// </summary>
		public void SetCostInfo(CurrencyType cost_type, int cost_value, bool check_cost)
		{
			var cost_info = CurrencyContainer.GetCostTypeInfo(cost_type);

			// The icon is replaced only when it loads; otherwise the previous texture stays.
			var texture = SingletonMB<ResourceManager>.Instance.GetIcon(cost_info.Icon);
			if (texture != null)
				_costIcon.mainTexture = texture;
			// N0 adds group separators and drops decimals, for example 12345 becomes "12,345" in
			// an English culture.
			_costLabel.text = cost_value.ToString("N0", Utility.GetCultureInfo());

			if(check_cost)
			{
				// A balance equal to the price counts as enough.
				if(Account.Instance.getCurrency(cost_type) >= cost_value)
				{
					_costLabel.color = PO.Utility.hexToColor("FFFFFF");
					setButtonEnabledWithColor(ButtonType._1, true);
				}
				else
				{
					_costLabel.color = PO.Utility.hexToColor("FE5D5D");
					setButtonEnabledWithColor(ButtonType._1, false);
				}
			}

			_table.Reposition();
		}

		public void InitShopGoods(ShopGoodsInfo goodsInfo, int commission, string desc)
		{
			if(_itemSlot == null)
			{
				// item slot create 
				_itemSlot = ItemHelper.CreateItemSlot(_slot.transform);
			}
			_itemName.text = PO.Logic.Shop.GetGoodsName(goodsInfo.ShopGoods);
			// A non-zero commission is added to the description as a second, coloured line using
			// NGUI colour markup.
			if(commission != 0)
			{
				var commission_string = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SHOP_DELIVERY_FORMAT), commission);
				desc = string.Format("{0}\n[41B98FFF]{1}[-]",desc, commission_string);
			}
			setDesc(desc);

			bool isButtonEnable = true;

			// IAP goods show the store's display price with no icon and no balance check, so
			// isButtonEnable stays true.
			if(goodsInfo.IsIAPGoods)
			{
				_costIcon.gameObject.SetActive(false);
				_costLabel.text = goodsInfo.DisplayPrice;
				_table.Reposition();
			}
			else
			{
				_costIcon.gameObject.SetActive(true);
				CurrencyType  costType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)goodsInfo.ShopGoods.PriceInfo.Type, goodsInfo.ShopGoods.PriceInfo.Param);
				int currnecy = Account.Instance.getCurrency(costType);
				// Example: a price amount of 100 with a commission of 20 needs a balance of at
				// least 120, and the label shows 120.
				int price = goodsInfo.ShopGoods.PriceInfo.Amount + commission;
				if (currnecy >= price)
					_costLabel.color = Color.white;
				else
				{
					_costLabel.color = Color.red;
					isButtonEnable = false;
				}
				_costLabel.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", price);
				_table.Reposition();

				_costIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(Logic.Shop.getCurrencyIconName(costType));
			}

			// cost info
			CurrencyType  goodsType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)goodsInfo.ShopGoods.GoodsInfo.Type, goodsInfo.ShopGoods.GoodsInfo.Param);
			// Non-null cost info means the good is a currency, shown with its own icon and the
			// first grade colour. Otherwise the good's data is chosen by its type.
			var costInfo = CurrencyContainer.GetCostTypeInfo((PParam3.PParamData_One.CostType)(int)goodsInfo.ShopGoods.GoodsInfo.Type, goodsInfo.ShopGoods.GoodsInfo.Param);
			if(costInfo == null)
			{
				if(goodsType == CurrencyType.Item)
				{
					var itemData = PParam.Instance.GetData_Item(goodsInfo.ShopGoods.GoodsInfo.Param);
					int grade = itemData.Grade;
					_itemSlot.SetIcon(itemData.IconName);
					_itemSlot.SetGrade(grade, itemData.EquipmentSubGrade);

					_itemName.color = PO.Utility.hexToColor(Config.TxtGradeColors[grade - 1]);
				}
				else if(goodsType == CurrencyType.Costume)
				{
					var data = PParam.Instance.GetData_CostumeInfo(goodsInfo.ShopGoods.GoodsInfo.Param);
					// Costumes and fairies always use grade 1 and no sub-grade.
					int grade = 1;
					_itemSlot.SetIcon(data.IconName);
					_itemSlot.SetGrade(grade, 0);

					_itemName.color = PO.Utility.hexToColor(Config.TxtGradeColors[grade - 1]);
				}
				else if(goodsType == CurrencyType.Wing)
				{
					var data = PParam.Instance.GetData_WingInfo(goodsInfo.ShopGoods.GoodsInfo.Param);
					int grade = data.Grade;
					_itemSlot.SetIcon(data.IconName);
					_itemSlot.SetGrade(grade, 0);

					_itemName.color = PO.Utility.hexToColor(Config.TxtGradeColors[grade - 1]);
				}
				else if (goodsType == CurrencyType.Ride)
                {
					var data = PParam.Instance.GetData_RideInfo(goodsInfo.ShopGoods.GoodsInfo.Param);
					int grade = data.RideStar;
					_itemSlot.SetIcon(data.IconName);
					_itemSlot.SetGrade(grade, 0);

					_itemName.color = PO.Utility.hexToColor(Config.TxtGradeColors[grade - 1]);
				}
				else if (goodsType == CurrencyType.Fairy)
				{
					var data = PParam.Instance.GetData_Fairy(goodsInfo.ShopGoods.GoodsInfo.Param);
					int grade = 1;
					_itemSlot.SetIcon(data.IconName);
					_itemSlot.SetGrade(grade, 0);
					_itemName.color = PO.Utility.hexToColor(Config.TxtGradeColors[grade - 1]);
				}
			}
			else
			{
				_itemSlot.SetIcon(costInfo.Icon);
				_itemName.color = PO.Utility.hexToColor(Config.TxtGradeColors[0]);
			}
			_itemSlot.SetCountLabel(goodsInfo.ShopGoods.GoodsInfo.Amount);

			// The button state is worked out now but applied only in the open-finished callback.
			SetCallbackOpenFinished(() => 
				{
					setButtonEnabledWithColor(ButtonType._1, isButtonEnable);
				});
		}

		#endregion // public
	}
}
