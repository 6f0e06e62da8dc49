/*
 * Fills cost slots for an exchange from the parameter tables: one overload matches equipment rows
 * by grade, sub-grade and categories and fills two material slots plus gold; the other matches
 * Data_ImmortalDragonBloodSynthesis rows by average level and fills gold plus one material. Each
 * scans its table in order and uses only the first matching row; with no match the slots keep
 * their previous contents, and SetEmptyInfo clears every slot in the serialized list.
 */
using static PParam3.PParamData_One;
using System.Collections.Generic;
using UnityEngine;


namespace PO.UI
{
	public class WigExchangeEquipAndImmortalCostInfo : Widget
	{
		[SerializeField]
		List<ExchangeEquipCostSlot> _exchangeEquipCostSlotList;

		public WigExchangeEquipAndImmortalCostInfo() : base(UpdateType.None)
		{
		}

		/// <summary>
		/// 장비, 불멸용 입니다
		/// </summary>
		public void SetInfo(int grade, int subGrade, int middleCategory, int subCategory)
		{
			Dictionary<int, Data_ItemEquipmentExchange>.Enumerator it = PParam.Instance.GetAllData_ItemEquipmentExchange().GetEnumerator();
			while (it.MoveNext())
			{
				var item = it.Current.Value;
				if (item.ItemGrade == grade &&
					item.EquipmentSubGrade == subGrade &&
					item.ItemMiddleCategory == middleCategory &&
					item.ItemSubCategory == subCategory)
				{

					_exchangeEquipCostSlotList[0].SetItemCostSlot(item.MaterialItem01, item.MaterialItem01_Value);
					_exchangeEquipCostSlotList[1].SetItemCostSlot(item.MaterialItem02, item.MaterialItem02_Value);
					_exchangeEquipCostSlotList[2].SetItemCostSlot(CurrencyType.Gold, item.Cost_Gold);
					break;
                }
            }
		}

		/// <summary>
		/// 불멸해츨 교환입니다
		/// </summary>
		public void SetInfo(int averageLevel)
		{
			Dictionary<int, Data_ImmortalDragonBloodSynthesis>.Enumerator it = PParam.Instance.GetAllData_ImmortalDragonBloodSynthesis().GetEnumerator();
			while (it.MoveNext())
			{
				var item = it.Current.Value;
				if (item.AverageLv == averageLevel)
				{
					// This overload writes only the first two slots; a third slot keeps whatever
					// it showed before.
					_exchangeEquipCostSlotList[0].SetItemCostSlot(CurrencyType.Gold, item.Cost_Amount);
					_exchangeEquipCostSlotList[1].SetItemCostSlot(item.Material_PparamID, item.Material_Amount);
					break;
				}
			}
		}

		public void SetEmptyInfo()
		{
			int count = _exchangeEquipCostSlotList.Count;
			for (int i = 0; i < count; ++i)
			{
				_exchangeEquipCostSlotList[i].Clear();
			}
		}
	}
}
