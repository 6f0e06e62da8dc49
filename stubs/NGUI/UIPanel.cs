// Stand-in for NGUI's UIPanel, UIRoot and UIAnchor: a panel keeps its alpha, depth, clipping region, clip offset and
// render-queue settings (the scroll view moves it through them); nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
	public enum RenderQueue { Automatic, StartAt, Explicit }

	public static List<UIPanel> list = new List<UIPanel>();

	[SerializeField] float mAlpha = 1f;
	[SerializeField] int mDepth = 0;
	[SerializeField] UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
	[SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
	[SerializeField] Vector2 mClipSoftness = new Vector2(4f, 4f);
	[SerializeField] Vector2 mClipOffset = Vector2.zero;
	[SerializeField] int mSortingOrder = 0;

	public RenderQueue renderQueue = RenderQueue.Automatic;
	public int startingRenderQueue = 3000;
	public bool useSortingOrder = false;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}

	public override float finalAlpha
	{
		get
		{
			Transform parent = transform.parent;
			UIPanel up = parent != null ? parent.GetComponentInParent<UIPanel>() : null;
			return up != null ? mAlpha * up.finalAlpha : mAlpha;
		}
	}

	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; list.Sort((a, b) => a.mDepth.CompareTo(b.mDepth)); }
	}

	public int sortingOrder { get { return mSortingOrder; } set { mSortingOrder = value; } }

	// One more than the highest depth of the panels there are.
	public static int nextUnusedDepth
	{
		get
		{
			int highest = int.MinValue;
			foreach (UIPanel p in list) highest = Mathf.Max(highest, p.mDepth);
			return highest == int.MinValue ? 0 : highest + 1;
		}
	}

	public UIDrawCall.Clipping clipping { get { return mClipping; } set { mClipping = value; } }

	// Centre (x, y) and size (z, w) of the clipped area, before the clip offset.
	public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }
	public Vector2 clipOffset { get { return mClipOffset; } set { mClipOffset = value; } }
	public Vector2 clipSoftness { get { return mClipSoftness; } set { mClipSoftness = value; } }

	// The clipped area as it is seen: the base region moved by the clip offset; the whole screen without clipping.
	public Vector4 finalClipRegion
	{
		get
		{
			if (mClipping == UIDrawCall.Clipping.None)
				return new Vector4(0f, 0f, Screen.width, Screen.height);
			return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w);
		}
	}

	public float width { get { return GetViewSize().x; } }
	public float height { get { return GetViewSize().y; } }

	public Vector2 GetViewSize()
	{
		if (mClipping != UIDrawCall.Clipping.None) return new Vector2(mClipRange.z, mClipRange.w);
		return new Vector2(Screen.width, Screen.height);
	}

	public void Refresh() { }

	protected void OnEnable() { if (!list.Contains(this)) list.Add(this); }
	protected void OnDisable() { list.Remove(this); }
}

public class UIRoot : MonoBehaviour
{
}

public class UIAnchor : MonoBehaviour
{
	public Camera uiCamera;
}
