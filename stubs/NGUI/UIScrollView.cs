// Stand-in for NGUI's UIScrollView, UIDragScrollView, UICenterOnChild and SpringPanel: scrolling moves the scroll
// view's transform and shifts its panel's clip offset the other way, so the content moves under a fixed window.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
	public enum DragEffect { None, Momentum, MomentumAndSpring }
	public delegate void OnDragNotification();

	public Movement movement = Movement.Horizontal;
	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
	public bool restrictWithinPanel = true;
	public bool disableDragIfFits = false;
	public float momentumAmount = 35f;
	public Vector2 customMovement = new Vector2(1f, 0f);
	public UIProgressBar horizontalScrollBar;
	public UIProgressBar verticalScrollBar;

	public OnDragNotification onDragStarted;
	public OnDragNotification onDragFinished;
	public OnDragNotification onMomentumMove;
	public OnDragNotification onStoppedMoving;

	protected UIPanel mPanel;
	protected bool mPressed = false;
	protected bool mDragStarted = false;
	protected Vector3 mMomentum = Vector3.zero;
	protected float mScroll = 0f;

	public bool isDragging { get { return mPressed && mDragStarted; } }

	public UIPanel panel
	{
		get
		{
			if (mPanel == null) mPanel = GetComponent<UIPanel>();
			return mPanel;
		}
	}

	public virtual bool canMoveHorizontally
	{
		get { return movement == Movement.Horizontal || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.x != 0f); }
	}

	public virtual bool canMoveVertically
	{
		get { return movement == Movement.Vertical || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.y != 0f); }
	}

	// The content's widgets, in the panel's space.
	public virtual Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); } }

	// True when the content does not fit in the panel's clipped area along a direction it can move in.
	public bool shouldMove
	{
		get
		{
			if (!disableDragIfFits) return true;
			UIPanel p = panel;
			if (p == null) return true;
			Vector4 clip = p.finalClipRegion;
			Bounds b = bounds;
			float hx = clip.z == 0f ? Screen.width : clip.z * 0.5f;
			float hy = clip.w == 0f ? Screen.height : clip.w * 0.5f;
			if (canMoveHorizontally && (b.min.x < clip.x - hx || b.max.x > clip.x + hx)) return true;
			if (canMoveVertically && (b.min.y < clip.y - hy || b.max.y > clip.y + hy)) return true;
			return false;
		}
	}

	// Moves the content by the given amount: the transform goes one way, the panel's clip offset the other.
	public virtual void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		UIPanel p = panel;
		if (p != null)
		{
			Vector2 co = p.clipOffset;
			co.x -= relative.x;
			co.y -= relative.y;
			p.clipOffset = co;
		}
		UpdateScrollbars(false);
	}

	// Shows the part of the content at (x, y): (0, 0) is its top-left end, (1, 1) its bottom-right end.
	public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		UIPanel p = panel;
		if (p == null) return;
		DisableSpring();
		Bounds b = bounds;
		if (b.min.x == b.max.x || b.min.y == b.max.y) return;
		Vector4 clip = p.finalClipRegion;
		float hx = clip.z * 0.5f, hy = clip.w * 0.5f;
		float left = b.min.x + hx, right = b.max.x - hx;
		float bottom = b.min.y + hy, top = b.max.y - hy;
		if (p.clipping == UIDrawCall.Clipping.SoftClip)
		{
			left -= p.clipSoftness.x; right += p.clipSoftness.x;
			bottom -= p.clipSoftness.y; top += p.clipSoftness.y;
		}
		float ox = Mathf.Lerp(left, right, x);
		float oy = Mathf.Lerp(top, bottom, y);
		if (!canMoveHorizontally) ox = clip.x;
		if (!canMoveVertically) oy = clip.y;
		MoveRelative(new Vector3(clip.x - ox, clip.y - oy, 0f));
	}

	public void ResetPosition()
	{
		SetDragAmount(0f, 0f, false);
	}

	// Keeps the content inside the clipped area; returns whether it had to move.
	public bool RestrictWithinBounds(bool instant)
	{
		UIPanel p = panel;
		if (p == null || p.clipping == UIDrawCall.Clipping.None) return false;
		Bounds b = bounds;
		Vector4 clip = p.finalClipRegion;
		float hx = clip.z * 0.5f, hy = clip.w * 0.5f;
		Vector3 offset = Vector3.zero;
		if (canMoveHorizontally)
		{
			if (b.size.x <= clip.z) offset.x = (clip.x - hx) - b.min.x;
			else if (b.min.x > clip.x - hx) offset.x = (clip.x - hx) - b.min.x;
			else if (b.max.x < clip.x + hx) offset.x = (clip.x + hx) - b.max.x;
		}
		if (canMoveVertically)
		{
			if (b.size.y <= clip.w) offset.y = (clip.y + hy) - b.max.y;
			else if (b.max.y < clip.y + hy) offset.y = (clip.y + hy) - b.max.y;
			else if (b.min.y > clip.y - hy) offset.y = (clip.y - hy) - b.min.y;
		}
		if (offset.sqrMagnitude < 0.0001f) return false;
		MoveRelative(offset);
		return true;
	}

	// The mouse wheel: turned into movement on the next frames.
	public void Scroll(float delta)
	{
		if (enabled && shouldMove) mScroll += delta;
	}

	public void DisableSpring()
	{
		SpringPanel sp = GetComponent<SpringPanel>();
		if (sp != null) sp.enabled = false;
	}

	// Sets the scroll bars to how far the content is scrolled (0 at the top-left end, 1 at the bottom-right end).
	public virtual void UpdateScrollbars(bool recalculateBounds)
	{
		UIPanel p = panel;
		if (p == null) return;
		Bounds b = bounds;
		Vector4 clip = p.finalClipRegion;
		if (verticalScrollBar != null)
		{
			float range = b.size.y - clip.w;
			verticalScrollBar.Set(range > 0f ? Mathf.Clamp01((b.max.y - (clip.y + clip.w * 0.5f)) / range) : 0f, false);
		}
		if (horizontalScrollBar != null)
		{
			float range = b.size.x - clip.z;
			horizontalScrollBar.Set(range > 0f ? Mathf.Clamp01(((clip.x - clip.z * 0.5f) - b.min.x) / range) : 0f, false);
		}
	}

	// Called by UIDragScrollView when a press on the content starts or ends.
	public void Press(bool pressed)
	{
		if (pressed)
		{
			if (!shouldMove) return;
			mPressed = true;
			mDragStarted = false;
			mMomentum = Vector3.zero;
			mScroll = 0f;
			DisableSpring();
		}
		else if (mPressed)
		{
			mPressed = false;
			if (dragEffect == DragEffect.None) mMomentum = Vector3.zero;
			if (restrictWithinPanel && mMomentum == Vector3.zero) RestrictWithinBounds(dragEffect == DragEffect.None);
			if (mDragStarted && onDragFinished != null) onDragFinished();
			mDragStarted = false;
			if (mMomentum == Vector3.zero && onStoppedMoving != null) onStoppedMoving();
		}
	}

	// Called by UIDragScrollView with the drag's movement, in the panel's space.
	public void Drag(Vector2 delta)
	{
		if (!mPressed) return;
		if (!mDragStarted)
		{
			mDragStarted = true;
			if (onDragStarted != null) onDragStarted();
		}
		Vector3 move = new Vector3(canMoveHorizontally ? delta.x : 0f, canMoveVertically ? delta.y : 0f, 0f);
		if (movement == Movement.Custom) move = new Vector3(delta.x * customMovement.x, delta.y * customMovement.y, 0f);
		mMomentum = move;
		MoveRelative(move);
	}

	// After a drag (or a wheel turn) the content keeps moving, slowing down, then settles inside the panel.
	protected virtual void LateUpdate()
	{
		if (mPressed) return;
		if (mScroll != 0f)
		{
			Vector3 wheel = canMoveVertically ? new Vector3(0f, -mScroll * momentumAmount, 0f) : new Vector3(mScroll * momentumAmount, 0f, 0f);
			mMomentum += wheel;
			mScroll = 0f;
		}
		if (mMomentum == Vector3.zero) return;
		if (mMomentum.sqrMagnitude < 0.0001f)
		{
			mMomentum = Vector3.zero;
			if (restrictWithinPanel) RestrictWithinBounds(false);
			if (onStoppedMoving != null) onStoppedMoving();
			return;
		}
		MoveRelative(mMomentum);
		mMomentum *= Mathf.Exp(-9f * Time.unscaledDeltaTime);
		if (onMomentumMove != null) onMomentumMove();
	}
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;

	void Start()
	{
		if (scrollView == null) scrollView = GetComponentInParent<UIScrollView>();
	}

	void OnPress(bool pressed)
	{
		if (scrollView != null && enabled) scrollView.Press(pressed);
	}

	void OnDrag(Vector2 delta)
	{
		if (scrollView != null && enabled) scrollView.Drag(delta);
	}
}

public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);

	public float springStrength = 8f;
	public SpringPanel.OnFinished onFinished;
	public OnCenterCallback onCenter;

	GameObject mCenteredObject;

	UIScrollView scrollView { get { return GetComponentInParent<UIScrollView>(); } }

	void Start() { Recenter(); }

	// Centres the child nearest to the middle of the panel.
	public void Recenter()
	{
		UIScrollView sv = scrollView;
		if (sv == null || sv.panel == null) return;
		Vector3 center = PanelCenterWorld(sv);
		Transform closest = null;
		float min = float.MaxValue;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (!t.gameObject.activeInHierarchy) continue;
			float d = (t.position - center).sqrMagnitude;
			if (d < min) { min = d; closest = t; }
		}
		if (closest != null) CenterOn(closest);
	}

	// Springs the scroll view so that the target sits in the middle of its panel.
	public void CenterOn(Transform target)
	{
		UIScrollView sv = scrollView;
		if (sv == null || target == null) return;
		UIPanel p = sv.panel;
		if (p == null) return;
		Transform panelTrans = p.transform;
		Vector4 clip = p.finalClipRegion;
		Vector3 cp = panelTrans.InverseTransformPoint(target.position);
		Vector3 offset = cp - new Vector3(clip.x, clip.y, cp.z);
		if (!sv.canMoveHorizontally) offset.x = 0f;
		if (!sv.canMoveVertically) offset.y = 0f;
		offset.z = 0f;
		mCenteredObject = target.gameObject;
		SpringPanel.Begin(p.gameObject, panelTrans.localPosition - offset, springStrength).onFinished = onFinished;
		if (onCenter != null) onCenter(mCenteredObject);
	}

	static Vector3 PanelCenterWorld(UIScrollView sv)
	{
		Vector4 clip = sv.panel.finalClipRegion;
		return sv.panel.transform.TransformPoint(new Vector3(clip.x, clip.y, 0f));
	}
}

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	UIPanel mPanel;
	UIScrollView mDrag;

	// Moves the panel's object to pos over the next frames (at once when strength is 0 or less).
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		if (strength <= 0f) sp.Step(1f, true);
		return sp;
	}

	void Update() { Step(Time.unscaledDeltaTime, false); }

	void Step(float delta, bool instant)
	{
		if (mPanel == null) mPanel = GetComponent<UIPanel>();
		if (mDrag == null) mDrag = GetComponent<UIScrollView>();
		Transform t = transform;
		Vector3 before = t.localPosition;
		Vector3 after = instant ? target : NGUIMath.SpringLerp(before, target, strength, delta);
		bool done = (after - target).sqrMagnitude < 0.01f;
		if (done) after = target;
		t.localPosition = after;
		Vector3 offset = after - before;
		if (mPanel != null)
		{
			Vector2 co = mPanel.clipOffset;
			co.x -= offset.x;
			co.y -= offset.y;
			mPanel.clipOffset = co;
		}
		if (mDrag != null) mDrag.UpdateScrollbars(false);
		if (done)
		{
			enabled = false;
			if (onFinished != null) onFinished();
		}
	}
}
