// Stand-in for NGUI's UIProgressBar and UISlider: the value (0 to 1, snapped to its steps) is kept, a filled
// foreground sprite shows it, and onChange runs when it changes.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
	public enum FillDirection { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

	public static UIProgressBar current;

	public Transform thumb;
	public int numberOfSteps = 0;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	[SerializeField] protected UIWidget mBG;
	[SerializeField] protected UIWidget mFG;
	[SerializeField] protected float mValue = 1f;
	[SerializeField] protected FillDirection mFill = FillDirection.LeftToRight;

	public UIWidget foregroundWidget { get { return mFG; } set { mFG = value; ForceUpdate(); } }
	public UIWidget backgroundWidget { get { return mBG; } set { mBG = value; } }
	public FillDirection fillDirection { get { return mFill; } set { mFill = value; } }

	public float value
	{
		get
		{
			if (numberOfSteps > 1) return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
			return mValue;
		}
		set { Set(value, true); }
	}

	public float alpha
	{
		get { return mFG != null ? mFG.alpha : mBG != null ? mBG.alpha : 1f; }
		set
		{
			if (mFG != null) mFG.alpha = value;
			if (mBG != null) mBG.alpha = value;
		}
	}

	public void Set(float val, bool notify = true)
	{
		val = Mathf.Clamp01(val);
		if (mValue == val) return;
		float before = value;
		mValue = val;
		if (notify && before != value && current == null)
		{
			current = this;
			EventDelegate.Execute(onChange);
			current = null;
		}
		ForceUpdate();
	}

	// A filled foreground sprite is filled to the value; a plain foreground widget is sized to it along the bar.
	public virtual void ForceUpdate()
	{
		if (mFG == null) return;
		UIBasicSprite sprite = mFG as UIBasicSprite;
		if (sprite != null && sprite.type == UIBasicSprite.Type.Filled)
		{
			sprite.fillAmount = value;
			return;
		}
		if (mBG == null) return;
		if (mFill == FillDirection.LeftToRight || mFill == FillDirection.RightToLeft)
			mFG.width = Mathf.RoundToInt(mBG.width * value);
		else
			mFG.height = Mathf.RoundToInt(mBG.height * value);
	}
}

public class UISlider : UIProgressBar
{
	// When set, a press on the background is left to the caller's own listener.
	public bool UseCustomBackgroundEventListener = false;
}
