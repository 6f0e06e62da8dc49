using System.Collections.Generic;
using UnityEngine;
using PParam3;

namespace PO.UI
{
	/// <summary>
	/// Collection list of one category (opened from WinCollection or an item's collection button):
	/// one tab per sub-category found in the category, one ScrollViewSlot_Collection row per
	/// collection entry with its registered count; a row's register button hands in an owned item
	/// of the demanded kind, its diamond button pays instead.
	/// </summary>
	public class WinCollectionDetail : WindowBase
	{
		[SerializeField]
		private WigScrollView _wig_scrollview;

		/// <summary>Tab i stands for the i-th sub-category of the open category; extra tabs are hidden.</summary>
		[SerializeField]
		private GameObject[] _sub_category_tabs;

		private PParamData_One.CollectionType _category = PParamData_One.CollectionType.CollectionType_Material;
		private PParamData_One.SubCategoryType _sub_category = PParamData_One.SubCategoryType.SubCategoryType_MAX;
		private readonly List<PParamData_One.SubCategoryType> _sub_categories = new List<PParamData_One.SubCategoryType>();
		private readonly List<ScrollviewData_Collection_Info> _rows = new List<ScrollviewData_Collection_Info>();

		public WinCollectionDetail() : base(WinID.Collection_Detail, UpdateType.None) { }

		protected override void Awake()
		{
			base.Awake();
			if (_wig_scrollview == null)
				_wig_scrollview = FindWidgetInChildren<WigScrollView>();

			for (int i = 0; i < _sub_category_tabs.Length; i++)
			{
				int index = i;
				ButtonHandler.Click(_sub_category_tabs[i], e =>
				{
					if (index >= _sub_categories.Count)
						return;
					ChangeSubCategory(_sub_categories[index]);
					ChangeTabManually(_sub_categories[index]);
				});
			}
		}

		protected override void Start()
		{
			base.Start();
			_wig_scrollview.SetScrollviewSlotCallback(null, _OnUpdateSlot);
			_wig_scrollview.SetSlotBtnCallback(eArgument._1, slot => _Register(slot, false));
			_wig_scrollview.SetSlotBtnCallback(eArgument._2, slot => _Register(slot, true));
		}

		/// <summary>
		/// Shows the entries of a category. SubCategoryType_MAX picks no sub-category (the whole
		/// category); a pparam_id other than -1 scrolls to the entry demanding that item.
		/// </summary>
		public void OpenCategory(PParamData_One.CollectionType category,
			PParamData_One.SubCategoryType sub_category = PParamData_One.SubCategoryType.SubCategoryType_MAX,
			int pparam_id = -1)
		{
			_category = category;
			_sub_categories.Clear();
			foreach (var info in _CategoryList())
			{
				var sub = (PParamData_One.SubCategoryType)info.SubCategoryType;
				if (!_sub_categories.Contains(sub))
					_sub_categories.Add(sub);
			}
			for (int i = 0; i < _sub_category_tabs.Length; i++)
				_sub_category_tabs[i].SetActive(i < _sub_categories.Count);

			ChangeSubCategory(sub_category);
			ChangeTabManually(sub_category);

			if (pparam_id != -1)
			{
				int index = _rows.FindIndex(t => t.P_Data_CollectionInfo.Demand_ItemID == pparam_id);
				_MoveTo(index);
			}
		}

		public void ChangeSubCategory(PParamData_One.SubCategoryType sub_category)
		{
			_sub_category = sub_category;
			Refresh();
		}

		/// <summary>Shows the tab of sub_category as selected and the others as not.</summary>
		public void ChangeTabManually(PParamData_One.SubCategoryType sub_category)
		{
			for (int i = 0; i < _sub_category_tabs.Length && i < _sub_categories.Count; i++)
				ButtonHandler.TabChanged(_sub_categories[i] == sub_category, _sub_category_tabs[i]);
		}

		/// <summary>Scrolls to the row of the entry the progress info stands for.</summary>
		public void MoveSlot(CollectionProgressInfo info)
		{
			if (info == null || info.PParamData == null)
				return;
			_MoveTo(_rows.FindIndex(t => t.P_Data_CollectionInfo.Index == info.PParamData.Index));
		}

		/// <summary>Rebuilds the rows from the collection data, keeping the open category.</summary>
		public void Refresh()
		{
			_rows.Clear();
			foreach (var info in _CategoryList())
			{
				if (_sub_category != PParamData_One.SubCategoryType.SubCategoryType_MAX
					&& (PParamData_One.SubCategoryType)info.SubCategoryType != _sub_category)
					continue;
				_rows.Add(new ScrollviewData_Collection_Info
				{
					P_Data_CollectionInfo = info,
					P_Data_Item = PParam.Instance.GetData_Item(info.Demand_ItemID),
				});
			}
			_wig_scrollview.BuildHaveItemGrid(_rows);
			_wig_scrollview.UpdateAllCellData();
		}

		private List<PParamData_One.Data_CollectionInfo> _CategoryList()
		{
			List<PParamData_One.Data_CollectionInfo> list;
			if (Singleton<Account>.Instance.CollectionContainer.Dic_Collectiontype_List.TryGetValue((int)_category, out list))
				return list;
			return new List<PParamData_One.Data_CollectionInfo>();
		}

		private void _MoveTo(int index)
		{
			if (index < 0)
				return;
			_wig_scrollview.ResetScrollViewPosition();
			_wig_scrollview.MoveRelative(new Vector3(0f, index * _wig_scrollview.GetCellHight(), 0f));
		}

		private void _OnUpdateSlot(UIReuseScrollViewCell cell, IReuseCellData cell_data)
		{
			var slot = cell as ScrollViewSlot_Collection;
			var data = cell_data as ScrollviewData_Collection_Info;
			if (slot == null || data == null || data.P_Data_CollectionInfo == null)
			{
				cell.gameObject.SetActive(false);
				return;
			}
			cell.gameObject.SetActive(true);

			CollectionContainer container = Singleton<Account>.Instance.CollectionContainer;
			var info = data.P_Data_CollectionInfo;
			bool complete = container.IsSingleOrSubComplete(info.Index);
			bool possible = container.IsSingleOrSubCollectionRegisterPossible(info);

			if (data.P_Data_Item != null)
			{
				slot.UpdateMainIcon(data.P_Data_Item.IconName, !complete);
				slot.UpdateFrame(data.P_Data_Item.Grade, data.P_Data_Item.EquipmentSubGrade);
			}
			slot.UpdateTitle(ItemHelper.GetItemNameByPParamID(info.Demand_ItemID));
			slot.UpdateSlider(true, container.GetRegisterdCount(info.Index), container.GetTotalChildItemCountByGroupIndex(info.GroupIndex));
			slot.UpdateCompleteIconActive(complete);
			slot.UpdateBtnActive(eArgument._1, !complete);
			slot.UpdateBtnEnable(eArgument._1, possible);
			slot.UpdateBtnActive(eArgument._2, !complete);
			slot.UpdateBadgeActive(possible);
		}

		/// <summary>
		/// Hands in one owned, unlocked and unequipped item of the demanded kind, or pays diamonds
		/// when use_dia is set, then redraws the rows.
		/// </summary>
		private void _Register(ScrollViewSlot slot, bool use_dia)
		{
			var data = slot.Data as ScrollviewData_Collection_Info;
			if (data == null || data.P_Data_CollectionInfo == null)
				return;

			var info = data.P_Data_CollectionInfo;
			long item_idx = 0;
			if (!use_dia)
			{
				var have = Singleton<Account>.Instance.CollectionContainer.GetCollectionHaveItemList()
					.Find(t => (int)t.pParamID == info.Demand_ItemID);
				if (have == null)
					return;
				item_idx = have.refItemIdx;
			}
			PO.Logic.Collection.Req_ApplyCollection(info.Index, item_idx, 1, use_dia, Refresh);
		}
	}
}
