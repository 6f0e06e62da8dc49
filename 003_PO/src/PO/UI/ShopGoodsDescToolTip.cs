/*
 * Shows a text tooltip beside a world position and removes itself when its touch area is touched,
 * the escape key is pressed or the game server reconnects. SetDesc fills the label and updates the
 * label and the frame, then reads the frame's size. It moves the box toward the screen centre by
 * half that size plus the given offset.
 */
using UnityEngine;

namespace PO.UI
{
	public class ShopGoodsDescToolTip : MonoBehaviour, IConnectListner, IEscapeKeyListener
	{
		[SerializeField]
		private GameObject _tooltipBoxRoot;

		[SerializeField]
		private GameObject _touchArea;

		[SerializeField]
		private UISprite _frame;

		[SerializeField]
		private UILabel _descLabel;

		private EscapeListenerInfo _escapeInfo;

		private void Awake()
		{
			ButtonHandler.Click(this._touchArea, delegate(ButtonHandler e)
			{
				this._Close();
			}).UseOffset = false;
			this._escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);
		}

		public void SetDesc(string desc, UnityEngine.Vector3 position, UnityEngine.Vector2 offset = default(UnityEngine.Vector2))
		{
			this._descLabel.text = desc;
			// The label and then the frame are updated before localSize is read, so the measured
			// size can follow the new text.
			this._descLabel.update(0f);
			this._frame.update(0f);
			UnityEngine.Vector3 vector = Singleton<Manager>.Instance.UICamera.WorldToViewportPoint(position);
			UnityEngine.Vector2 localSize = this._frame.localSize;
			float offsetX = 0f;
			float offsetY = 0f;
			// Viewport x above 0.5 is the right half, so the box moves left; e.g. frame width 200
			// and offset.x 10 move it 110 to the left.
			if (vector.x > 0.5f)
			{
				offsetX -= offset.x + localSize.x / 2f;
			}
			else
			{
				offsetX += offset.x + localSize.x / 2f;
			}
			if (vector.y > 0.5f)
			{
				offsetY -= offset.y + localSize.y / 2f;
			}
			else
			{
				offsetY += offset.y + localSize.y / 2f;
			}
			// The world position is set first, then the offset is added in local space.
			this._tooltipBoxRoot.transform.position = position;
			this._tooltipBoxRoot.transform.localPosition += new UnityEngine.Vector3(offsetX, offsetY, 0f);
		}

		private void _Close()
		{
			// Destroys the tooltip and releases the escape registration once; the handle is
			// cleared after release.
			Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<ShopGoodsDescToolTip>(Manager.Layer.MIDDLE, base.gameObject.name);
			if (this._escapeInfo != null)
			{
				this._escapeInfo.Release();
				this._escapeInfo = null;
			}
		}

		public void OnReconnectedGameServer()
		{
			this._Close();
		}

		public void OnDisconnectedGameServer()
		{
		}

		public void OnTouchEscapeKey()
		{
			this._Close();
		}
	}
}
