// Stand-in for NGUI's UIInput: a text field's value (cut at its character limit) is kept and shown on its label
// (the default text when empty); onChange, onSubmit, onSelect and onDeselect run when raised.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : UIWidgetContainer
{
	public static UIInput current;
	public static UIInput selection;

	public UILabel label;
	public int characterLimit = 0;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public List<EventDelegate> onSelect = new List<EventDelegate>();
	public List<EventDelegate> onDeselect = new List<EventDelegate>();

	[SerializeField] protected string mValue = "";
	protected string mDefaultText;

	public string defaultText
	{
		get { return mDefaultText; }
		set { mDefaultText = value; UpdateLabel(); }
	}

	public string text { get { return value; } set { this.value = value; } }

	public string value
	{
		get { return mValue; }
		set { Set(value, true); }
	}

	public bool isSelected
	{
		get { return selection == this; }
		set
		{
			// Only the static selection changes here; NGUI's setter moves UICamera.selectedObject
			// instead.
			if (value == isSelected) return;
			UIInput before = selection;
			if (value)
			{
				if (before != null) before.isSelected = false;
				selection = this;
				Raise(onSelect);
			}
			else
			{
				selection = null;
				Raise(onDeselect);
			}
		}
	}

	public void Set(string value) { Set(value, true); }

	public void Set(string value, bool notify)
	{
		value = value ?? "";
		if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
		if (mValue == value) { UpdateLabel(); return; }
		mValue = value;
		UpdateLabel();
		if (notify) Raise(onChange);
	}

	public void Submit()
	{
		Raise(onSubmit);
	}

	void Awake()
	{
		if (label == null) label = GetComponentInChildren<UILabel>();
		if (label != null && mDefaultText == null) mDefaultText = label.text;
		UpdateLabel();
	}

	void OnSelect(bool selected) { isSelected = selected; }

	void Raise(List<EventDelegate> list)
	{
		if (current != null) return;
		current = this;
		EventDelegate.Execute(list);
		current = null;
	}

	public void UpdateLabel()
	{
		if (label == null) return;
		label.text = string.IsNullOrEmpty(mValue) ? (mDefaultText ?? "") : mValue;
	}
}
