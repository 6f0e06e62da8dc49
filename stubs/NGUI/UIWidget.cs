// Stand-in for NGUI's UIWidget, UIBasicSprite, UISprite, UITexture and UIDrawCall: colour, alpha, depth, size,
// pivot, sprite name, texture and fill are kept as state; nothing is drawn, so a widget has no draw call.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected Pivot mPivot = Pivot.Center;
	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;
	[SerializeField] protected int mDepth = 0;

	public bool autoResizeBoxCollider = false;

	public Color color
	{
		get { return mColor; }
		set { mColor = value; }
	}

	public override float alpha
	{
		get { return mColor.a; }
		set { Color c = mColor; c.a = value; mColor = c; }
	}

	public int depth
	{
		get { return mDepth; }
		set { mDepth = value; }
	}

	public Pivot pivot
	{
		get { return mPivot; }
		set { mPivot = value; }
	}

	// The pivot itself, changed without moving the widget (nothing here moves with the pivot anyway).
	public Pivot rawPivot
	{
		get { return mPivot; }
		set { mPivot = value; }
	}

	public virtual int width
	{
		get { return mWidth; }
		set { mWidth = Mathf.Max(value, minWidth); ResizeCollider(); }
	}

	public virtual int height
	{
		get { return mHeight; }
		set { mHeight = Mathf.Max(value, minHeight); ResizeCollider(); }
	}

	public virtual int minWidth { get { return 2; } }
	public virtual int minHeight { get { return 2; } }

	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

	// Where the pivot sits inside the rectangle: (0,0) bottom-left to (1,1) top-right.
	public Vector2 pivotOffset { get { return GetPivotOffset(mPivot); } }

	public static Vector2 GetPivotOffset(Pivot pv)
	{
		Vector2 v = Vector2.zero;
		if (pv == Pivot.Top || pv == Pivot.Center || pv == Pivot.Bottom) v.x = 0.5f;
		else if (pv == Pivot.TopRight || pv == Pivot.Right || pv == Pivot.BottomRight) v.x = 1f;
		if (pv == Pivot.Left || pv == Pivot.Center || pv == Pivot.Right) v.y = 0.5f;
		else if (pv == Pivot.TopLeft || pv == Pivot.Top || pv == Pivot.TopRight) v.y = 1f;
		return v;
	}

	// The rectangle in local space: x = left, y = bottom, z = right, w = top.
	public virtual Vector4 drawingDimensions
	{
		get
		{
			Vector2 offset = pivotOffset;
			float x0 = -offset.x * mWidth;
			float y0 = -offset.y * mHeight;
			return new Vector4(x0, y0, x0 + mWidth, y0 + mHeight);
		}
	}

	public Vector3[] localCorners
	{
		get
		{
			Vector4 d = drawingDimensions;
			return new Vector3[] { new Vector3(d.x, d.y), new Vector3(d.x, d.w), new Vector3(d.z, d.w), new Vector3(d.z, d.y) };
		}
	}

	public Vector3[] worldCorners
	{
		get
		{
			Vector3[] corners = localCorners;
			for (int i = 0; i < 4; i++) corners[i] = transform.TransformPoint(corners[i]);
			return corners;
		}
	}

	public Vector3 localCenter
	{
		get
		{
			Vector4 d = drawingDimensions;
			return new Vector3((d.x + d.z) * 0.5f, (d.y + d.w) * 0.5f);
		}
	}

	public Vector3 worldCenter { get { return transform.TransformPoint(localCenter); } }

	public virtual Texture mainTexture { get { return null; } set { } }
	public virtual Material material { get; set; }

	// Nothing is drawn, so no widget is ever batched into a draw call.
	public UIDrawCall drawCall { get { return null; } }

	public UIPanel panel { get { return GetComponentInParent<UIPanel>(); } }

	// Brings the widget's layout up to date at once; the state kept here is always current, so nothing is pending.
	public void update(float time) { }

	public void SetDimensions(int w, int h)
	{
		mWidth = Mathf.Max(w, minWidth);
		mHeight = Mathf.Max(h, minHeight);
		ResizeCollider();
	}

	public virtual void MakePixelPerfect()
	{
		Vector3 pos = transform.localPosition;
		pos.x = Mathf.Round(pos.x); pos.y = Mathf.Round(pos.y); pos.z = Mathf.Round(pos.z);
		transform.localPosition = pos;
	}

	public void ResizeCollider()
	{
		if (autoResizeBoxCollider) NGUITools.UpdateWidgetCollider(gameObject);
	}

	public Bounds CalculateBounds() { return CalculateBounds(null); }

	public Bounds CalculateBounds(Transform relativeParent)
	{
		Vector3[] corners = relativeParent == null ? localCorners : worldCorners;
		if (relativeParent != null)
			for (int i = 0; i < 4; i++) corners[i] = relativeParent.InverseTransformPoint(corners[i]);
		Bounds b = new Bounds(corners[0], Vector3.zero);
		for (int i = 1; i < 4; i++) b.Encapsulate(corners[i]);
		return b;
	}
}

public abstract class UIBasicSprite : UIWidget
{
	public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
	public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }
	public enum Flip { Nothing, Horizontally, Vertically, Both }

	[SerializeField] protected Type mType = Type.Simple;
	[SerializeField] protected FillDirection mFillDirection = FillDirection.Radial360;
	[SerializeField] protected float mFillAmount = 1f;
	[SerializeField] protected bool mInvert = false;
	[SerializeField] protected Flip mFlip = Flip.Nothing;

	public virtual Type type { get { return mType; } set { mType = value; } }
	public FillDirection fillDirection { get { return mFillDirection; } set { mFillDirection = value; } }
	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
	public bool invert { get { return mInvert; } set { mInvert = value; } }
	public Flip flip { get { return mFlip; } set { mFlip = value; } }

	// Shown in grey (a disabled look) or in its own colours.
	public bool isGray { get; private set; }

	public void SetGray(bool gray) { isGray = gray; }
}

public class UISprite : UIBasicSprite
{
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName;

	public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }

	public string spriteName
	{
		get { return mSpriteName; }
		set { mSpriteName = value; }
	}

	public bool isValid { get { return !string.IsNullOrEmpty(mSpriteName); } }

	public override Texture mainTexture { get { return mAtlas != null ? mAtlas.texture : null; } set { } }
}

public class UITexture : UIBasicSprite
{
	[SerializeField] Rect mRect = new Rect(0f, 0f, 1f, 1f);
	[SerializeField] Texture mTexture;
	[SerializeField] Shader mShader;

	public override Texture mainTexture
	{
		get { return mTexture; }
		set { mTexture = value; }
	}

	public Shader shader { get { return mShader; } set { mShader = value; } }

	public Rect uvRect { get { return mRect; } set { mRect = value; } }

	// Sizes the widget to its texture (its uvRect part), as the texture would be shown pixel for pixel.
	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		Texture tex = mainTexture;
		if (tex == null) return;
		int w = Mathf.RoundToInt(tex.width * mRect.width);
		int h = Mathf.RoundToInt(tex.height * mRect.height);
		if ((w & 1) == 1) ++w;
		if ((h & 1) == 1) ++h;
		SetDimensions(w, h);
	}
}

public class UIDrawCall : MonoBehaviour
{
	public enum Clipping { None, TextureMask, SoftClip, ConstrainButDontClip }

	public string sortingLayerName;
	public int sortingOrder;
	public int renderQueue;
	public int finalRenderQueue { get { return renderQueue; } }
}
