/*
 * Shows one stat as a name label and a value label, with an optional help button. Awake records
 * both labels' starting positions. If the serialized enum value is not a defined member, Awake
 * parses _stat_type_str into it instead. SetValue and SetInfo turn the type and amount into label
 * text through Utility.GetStatNameAndValueToString. ActiveHelpButton and DeactiveHelpButton move
 * the labels away from and back to the positions Awake captured, so Awake must run before either
 * is called.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using PParam3;

namespace PO.UI
{
	public class StatInfo : MonoBehaviour
	{
		[SerializeField]
		public PParamData_One._ID_StatInfo _type;
		[SerializeField]
		public string _stat_type_str = string.Empty;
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

		void Awake()
		{
			_originPos_NameLabel = _nameLabel.transform.localPosition;
			_originPos_ValueLabel = _valueLabel.transform.localPosition;

			// The string field is only a fallback here: a defined serialized enum value always
			// wins over _stat_type_str.
			if (Enum.IsDefined(typeof(PParamData_One._ID_StatInfo), _type) == false)
				Utility.tryStringToEnum(_stat_type_str, ref _type, false);
		}

		public int GetStatType{
			get	{	return (int)_type; }
		}

		public void SetValue(int stat)
		{
			SetInfo (_type, stat);
		}

		public void SetValueText(string value)
		{
			_valueLabel.text = value;
		}

		public void SetInfo(PParamData_One._ID_StatInfo type, long stat)
		{
			_type = type;
			string statName,statValue;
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

            // The lambda reads _helpBtn and _type when the click happens, not when it is
            // registered, so a later SetInfo changes the type reported to the listener.
            ButtonHandler.Click(_helpBtn, (ButtonHandler e) => actionClickHelpButton(_helpBtn, _type)).UseOffset = false;
		}

		public void ActiveHelpButton()
		{
			if (_helpBtn != null)
			{
				_helpBtn.SetActive(true);
				// Moves each label 16 units toward the other side and sets y and z to 0; e.g. a
				// name label starting at x = -100 moves to -84.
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

			// The parse target starts as STAT_None and is passed by ref, then the result
			// overwrites _type.
			PParamData_One._ID_StatInfo type = PParamData_One._ID_StatInfo.STAT_None;
			Utility.tryStringToEnum(_stat_type_str, ref type, false);
			_type = type;
			// The amount is 0 so the labels show the parsed stat with a placeholder value.
			SetInfo(_type, 0);

			return true;
		}

		/// <summary>
		/// Stores the current enum name as text, which ApplyByEdit or the Awake fallback can parse
		/// back later.
		/// </summary>
		public void SetStatTypeString()
		{
			_stat_type_str = _type.ToString();
		}

		public bool IsUse()
		{
			return _is_use;
		}
	}
}
