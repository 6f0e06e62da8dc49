using System;
using System.Collections.Generic;
using UnityEngine;
using PParam3;

namespace PO.UI
{
	/// <summary>
	/// Drop-down of class filters in the ranking window, as ItemSorting is for item sorts: one
	/// button per DropDown_Category (the button texts are the prefab's), the chosen one shown on
	/// the current-sort button; choosing one closes the list and reports it with order 1.
	/// </summary>
	public class ClassSorting : MonoBehaviour
	{
		[SerializeField]
		private GameObject _backshield;
		[SerializeField]
		private GameObject _currentSort;
		[SerializeField]
		private GameObject _buttonGroup;
		[SerializeField]
		private GameObject[] _sortList;

		private bool _isOpen;
		private readonly List<PParamData_One.DropDown_Category> _types = new List<PParamData_One.DropDown_Category>();
		private Action<PParamData_One.DropDown_Category, int> _sortTypeCallback;

		private void Awake()
		{
			Close();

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

			for (int i = 0; i < _sortList.Length; i++)
			{
				int index = i;
				ButtonHandler.Click(_sortList[i], e => _touchSortButton(index));
			}
		}

		public void Close()
		{
			_isOpen = false;
			this._open(_isOpen);
		}

		void OnDisable()
		{
			this.Close();
		}

		/// <summary>Buttons beyond the count of sort_list are hidden.</summary>
		public void Init(List<PParamData_One.DropDown_Category> sort_list, PParamData_One.DropDown_Category current_type)
		{
			_types.Clear();
			_types.AddRange(sort_list);
			ChangeBoxLayOut(0, true);
			SetCurrentSort(current_type);
		}

		public void SetCallback(Action<PParamData_One.DropDown_Category, int> callback)
		{
			_sortTypeCallback = callback;
		}

		/// <summary>
		/// Shows the first count filters only, or all of them when showAll is set (the battle power
		/// ranking takes only the all and faction filters).
		/// </summary>
		public void ChangeBoxLayOut(int count, bool showAll = false)
		{
			for (int i = 0; i < _sortList.Length; i++)
			{
				_sortList[i].SetActive(i < _types.Count && (showAll || i < count));
			}
		}

		public void SetCurrentSort(PParamData_One.DropDown_Category type)
		{
			int index = _types.IndexOf(type);
			if (index < 0 || index >= _sortList.Length)
				return;

			var label = _currentSort.GetComponentInChildren<UILabel>();
			label.text = _sortList[index].GetComponentInChildren<UILabel>().text;
			label.transform.localPosition = Vector3.zero;
		}

		private void _open(bool isOpen)
		{
			if (_backshield != null)
				_backshield.SetActive(isOpen);
			if (_buttonGroup != null)
				_buttonGroup.SetActive(isOpen);
		}

		private void _touchSortButton(int index)
		{
			PParamData_One.DropDown_Category type = _types[index];
			SetCurrentSort(type);
			this.Close();

			if (_sortTypeCallback != null)
				_sortTypeCallback(type, 1);
		}
	}
}
