/*
 * A reusable scroll-view cell showing one stat as a name label and a value label. Its label,
 * help-button and edit-time parsing logic matches StatInfo, but Awake does no string fallback and
 * SetInfo takes an int amount. The cell never reads IReuseCellData itself. UpdateData passes the
 * cell and its data to the callback registered through SetCallbackWhenUpdateData, and that
 * callback fills the labels. SetLabelColor and EmptySlot let the owner restyle the cell or blank
 * it when a pooled cell has nothing to show.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using PParam3;

namespace PO.UI
{
	public class StatInfoSlot : UIReuseScrollViewCell
	{
		[SerializeField]
		private PParamData_One._ID_StatInfo _type;
		[SerializeField]
		private string _stat_type_str = string.Empty;
		[SerializeField]
		private UILabel _nameLabel;	
		[SerializeField]
        private UILabel _valueLabel;
		[SerializeField]
		private GameObject _helpBtn;
		[SerializeField]
		private bool _is_use = true;

		private Vector3 _originPos_NameLabel;
		private Vector3 _originPos_ValueLabel;

		#region UIReuseScrollView 상속구현
		/// <summary>
		/// Stays null until the scroll view registers a callback, and until then UpdateData has no
		/// effect.
		/// </summary>
		private Action<UIReuseScrollViewCell, IReuseCellData> _callbackWhenUpdateData_CellData;
		#endregion

		void Awake()
		{
			_originPos_NameLabel = _nameLabel.transform.localPosition;
			_originPos_ValueLabel = _valueLabel.transform.localPosition;
		}

		public int GetStatType
		{
			get { return (int)_type; }
		}

		#region UIReuseScrollView 상속구현
		/// <summary>
		/// Called when the scroll view assigns data to this pooled cell. The owner's callback
		/// receives the cell itself so it can call SetInfo or EmptySlot.
		/// </summary>
		public override void UpdateData(IReuseCellData CellData)
		{
			if (_callbackWhenUpdateData_CellData != null)
				_callbackWhenUpdateData_CellData(this, CellData);
		}

		public override void SetCallbackWhenUpdateData(Action<UIReuseScrollViewCell, IReuseCellData> callback)
		{
			// A second call replaces the earlier callback, and passing null turns updates off.
			_callbackWhenUpdateData_CellData = callback;
		}
		#endregion

		public void SetValue(int stat)
		{
			SetInfo(_type, stat);
		}

		public void SetValueText(string value)
		{
			_valueLabel.text = value;
		}

		public void SetInfo(PParamData_One._ID_StatInfo type, int stat)
		{
			_type = type;
			string statName, statValue;
			Utility.GetStatNameAndValueToString(_type, stat, out statName, out statValue);
			_nameLabel.text = statName;
			_valueLabel.text = statValue;
		}

		public void AttachHelpButton(GameObject objHelpBtn, Action<GameObject, PParamData_One._ID_StatInfo> actionClickHelpButton)
		{
			if (_helpBtn == null)
			{
				_helpBtn = GameObject.Instantiate(objHelpBtn, transform) as GameObject;
				_helpBtn.transform.localPosition = Vector3.zero;
				_helpBtn.transform.localScale = Vector3.one;
			}

			// The lambda reads _type when the click happens, so the help action gets the stat the
			// cell currently shows.
			ButtonHandler.Click(_helpBtn, (ButtonHandler e) => actionClickHelpButton(_helpBtn, _type)).UseOffset = false;
		}

		public void ActiveHelpButton()
		{
			if (_helpBtn != null)
			{
				_helpBtn.SetActive(true);
				// Moves the name label 16 units right and the value label 16 units left, with y
				// and z set to 0. DeactiveHelpButton restores the positions captured in Awake.
				_nameLabel.transform.localPosition = new Vector3(_originPos_NameLabel.x + 16, 0, 0);
				_valueLabel.transform.localPosition = new Vector3(_originPos_ValueLabel.x - 16, 0, 0);
			}
		}

		public void DeactiveHelpButton()
		{
			if (_helpBtn != null)
			{
				_helpBtn.SetActive(false);
				_nameLabel.transform.localPosition = _originPos_NameLabel;
				_valueLabel.transform.localPosition = _originPos_ValueLabel;
			}
		}

		public bool ApplyByEdit()
		{
			if (string.IsNullOrEmpty(_stat_type_str))
				return false;

			PParamData_One._ID_StatInfo type = PParamData_One._ID_StatInfo.STAT_None;
			// STAT_None is the starting value handed to the parse by ref.
			Utility.tryStringToEnum(_stat_type_str, ref type, false);
			_type = type;
			SetInfo(_type, 0);

			return true;
		}

		public bool IsUse()
		{
			return _is_use;
		}

		public void SetLabelColor(Color color)
		{
			_nameLabel.color = color;
			_valueLabel.color = color;
		}

		/// <summary>
		/// Only the text is cleared: _type stays as it was, so a later SetValue shows the old stat
		/// type again.
		/// </summary>
		public void EmptySlot()
		{
			_nameLabel.text = (string.Empty);
			_valueLabel.text = (string.Empty);
		}
	}
}
