/*
 * Runs a drop-down for choosing how items are sorted and in which direction. Awake starts the
 * panel closed, makes the backshield close it, makes the current-sort header toggle it, and routes
 * every sort button's touches to _touchSortButton. Init fills the buttons from a list of sort
 * types and marks the current one. When a button is touched, the header label updates, the other
 * buttons lose their current state, the panel closes, and the callback set by SetCallback receives
 * the type and order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PParam3;

namespace PO.UI
{
	/// <summary>
	/// Pairs a sort type with an order value that defaults to 1.
	/// </summary>
	public class SortType
	{
		public ItemSortType Type;
		public int Order;
		public SortType(ItemSortType type, int order = 1)
		{
			Type = type; Order = order;
		}
	}
	public class ItemSorting : MonoBehaviour
	{
		[SerializeField]
		private GameObject _backshield;
		[SerializeField]
		private GameObject _currentSort;
		[SerializeField]
		private GameObject _buttonGroup;
		[SerializeField]
		private ItemSortingButton[] _sortList;

		/// <summary>
		/// Whether the backshield and button group are shown; every call to _open mirrors this
		/// value.
		/// </summary>
		private bool _isOpen;
		private Action<ItemSortType, int> _sortTypeCallback;

		private void Awake()
		{
			Close();

			// Taps outside the panel close it without playing the button sound.
			ButtonHandler.Click(_backshield, e =>
			{
				Close();
			}
			).UseSound = false;

			ButtonHandler.Click(_currentSort, e =>
			{
				_isOpen = !_isOpen;

				this._open(_isOpen);
			}
			);

			// Every button reports its touches to the same handler.
			for (int i = 0; i < _sortList.Length; i++)
			{
				_sortList[i].SetCallback(_touchSortButton);
			}
		}

        public void Close()
        {
			_isOpen = false;

			this._open(_isOpen);
		}

		/// <summary>
		/// Closing on disable makes the panel start closed the next time it is enabled.
		/// </summary>
		void OnDisable()
        {
			this.Close();
        }

		public void Init(List<ItemSortType> sort_list, ItemSortType current_type, int current_order)
		{
			for (int i = 0; i < _sortList.Length; i++)
			{
				// Buttons beyond the list's length are hidden. With 3 types and 5 buttons, buttons
				// 0–2 are shown and 3–4 are hidden. Types beyond the button count are ignored.
				if (i < sort_list.Count)
				{
					_sortList[i].gameObject.SetActive(true);

					bool isNow = sort_list[i] == current_type;
					// Buttons that are not current start at order 1, so their first touch sorts
					// with order 1.
					int thisOrder = isNow ? current_order : 1;
					_sortList[i].Init(sort_list[i], thisOrder, _sortTypeToString(sort_list[i]), isNow);
                }
				else
				{
					_sortList[i].gameObject.SetActive(false);
				}
			}


			// The header shows only the type's name, not the order.
			_setCurrentSort(current_type, current_order);
		}

		public void SetCallback(Action<ItemSortType, int> callback)
		{
			_sortTypeCallback = callback;
		}

		private void _open(bool isOpen)
		{
			// Either object may be left unassigned; the panel then toggles only what exists.
			if (_backshield != null)
			{
				_backshield.SetActive(isOpen);
			}
			if(_buttonGroup != null)
			{
				_buttonGroup.SetActive(isOpen);
			}
		}

		private void _touchSortButton(ItemSortType type, int order)
		{
			_setCurrentSort(type, order);

			for (int i = 0; i < _sortList.Length; i++)
			{
				// The touched button keeps its current state, so touching it again flips its
				// order. The others are cleared, so their next touch selects them instead.
				if (type != _sortList[i].GetItemSortType())
				{
					_sortList[i].OFF();
				}
			}

			this.Close();

			// Without a registered callback, the touch still updates the header and closes the
			// panel.
			if (_sortTypeCallback != null)
			{
				_sortTypeCallback(type, order);
			}
		}

		private void _setCurrentSort(ItemSortType type, int order)
		{
			// _currentSort needs a UILabel child. The label is also reset to its local origin.
			var label = _currentSort.GetComponentInChildren<UILabel>();

			label.text = _sortTypeToString(type);

			label.transform.localPosition = Vector3.zero;
		}

		private string _sortTypeToString(ItemSortType type)
        {
			switch(type)
            {
				case ItemSortType.Grade:
					return StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SORT_GRADE);
				case ItemSortType.Name:
					return StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SORT_NAME);
				case ItemSortType.Stat:
					return StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SORT_BATTLEPOWER);
				case ItemSortType.Set:
					return StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SORT_SET);
				case ItemSortType.Basic:
					return StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SORT_BASIC);
				case ItemSortType.Jewelry:
					return StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SORT_Jewelry);
				case ItemSortType.Weapon:
					return StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SORT_EQUIP_WEA);
				case ItemSortType.Armor:
					return StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SORT_EQUIP_ARM);
				case ItemSortType.OptionCount:
					return StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TALISMAN_SORT_OPTION_COUNT);
				case ItemSortType.TalismanSize:
					return StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TALISMAN_SORT_SIZE);
				// Types with no string entry show a fixed literal instead.
				default:
					return "모르는 타입";
            }
        }

	}
}
