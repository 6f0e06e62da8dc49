// Stand-in for NGUI's UIRect: the base of widgets and panels, with its alpha and its left/right/bottom/top anchors (kept, not laid out).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public class AnchorPoint
	{
		public Transform target;
		public float relative;
		public int absolute;

		public AnchorPoint() { }
		public AnchorPoint(float relative) { this.relative = relative; }

		public void Set(float relative, float absolute)
		{
			this.relative = relative;
			this.absolute = Mathf.FloorToInt(absolute + 0.5f);
		}

		public void Set(Transform target, float relative, float absolute)
		{
			this.target = target;
			Set(relative, absolute);
		}
	}

	public AnchorPoint leftAnchor = new AnchorPoint();
	public AnchorPoint rightAnchor = new AnchorPoint(1f);

	public abstract float alpha { get; set; }

	// The widget's own alpha times that of the panel it sits under.
	public virtual float finalAlpha
	{
		get
		{
			Transform parent = transform.parent;
			UIPanel panel = parent != null ? parent.GetComponentInParent<UIPanel>() : null;
			if (panel == null || (object)panel == this) return alpha;
			return alpha * panel.finalAlpha;
		}
	}

	public void ResetAnchors() { }
	public void UpdateAnchors() { }
	public void ResetAndUpdateAnchors() { ResetAnchors(); UpdateAnchors(); }
}
