/*
 * Base for UI components linked to the Updater singleton and to their owning WindowBase and Base.
 * Awake registers with the nearest parent WindowBase and Base, falling back to the Manager's
 * UIBase when no Base parent exists. The enable, start, disable and destroy callbacks add, start,
 * stop and remove the widget with the Updater. Remove drops all three links.
 */
#define _ENABLE_ASSERT_
using UnityEngine;

namespace PO.UI
{
	public class Widget : MonoBehaviour, IUpdateListener
	{
		public UpdateType UpdateType { get; set; }

		/// <summary>
		/// These flags keep _Register from registering twice with the same owner; Remove does not
		/// clear them.
		/// </summary>
		private bool _isBaseRegister = false;
		private bool _isWindowRegister = false;
		protected WindowBase _ownerWindow;
		protected Base _ownerBase;

		public Widget(UpdateType type = UpdateType.None)
		{
			this.UpdateType = type;
		}

		#region virtual_Methods
		protected virtual void Awake()
		{
			this._Register();
		}

		/// <summary>
		/// Lets a caller retry registration, for example after the widget is placed under a window
		/// that Awake did not find.
		/// </summary>
		public virtual void RegisterWidget()
		{
			this._Register();
		}

		protected virtual void OnEnable()
		{
			if (Singleton<Updater>.Instance != null)
			{
				Singleton<Updater>.Instance.Add(this);
			}
		}

		protected virtual void Start()
		{
			if (Singleton<Updater>.Instance != null)
			{
				Singleton<Updater>.Instance.Start(this);
			}
		}

		protected virtual void OnDisable()
		{
			if (Singleton<Updater>.Instance != null)
			{
				Singleton<Updater>.Instance.Stop(this);
			}
		}

		protected virtual void OnDestroy()
		{
			if (Singleton<Updater>.Instance != null)
			{
				Singleton<Updater>.Instance.Remove(this);
			}
		}

		public virtual void Remove()
		{
			// Unity's overloaded equality makes this true for a destroyed component, so Remove can
			// be called on one.
			if (this == null)
			{
				return;
			}

			if (Singleton<Updater>.Instance != null)
			{
				Singleton<Updater>.Instance.Remove(this);
			}

			if (this._ownerWindow != null)
			{
				this._ownerWindow.UnRegisterWidget(this);
			}

			if (this._ownerBase != null)
			{
				this._ownerBase.UnRegisterWidget(this);
			}
		}

		/// <summary>
		/// Each of these defaults only logs an error, so a subclass that is meant to be updated
		/// must override the matching method.
		/// </summary>
		public virtual void update(float elapsed_time)
		{
			Logger.error("설정한 UpdateType으로 호출되지 않어야 하는 Update 가 호출되었다, {0}", this);
		}

		public virtual void lateUpdate(float elapsed_time)
		{
			Logger.error("설정한 UpdateType으로 호출되지 않어야 하는 Update 가 호출되었다, {0}", this);
		}

		public virtual void fixedUpdate(float elapsed_time)
		{
			Logger.error("설정한 UpdateType으로 호출되지 않어야 하는 Update 가 호출되었다, {0}", this);
		}
		#endregion

		private void _Register()
		{
			if (_ownerWindow == null)
			{
				_ownerWindow = transform.GetComponentInParent<WindowBase>();
			}
			if (_ownerBase == null)
			{
				_ownerBase = transform.GetComponentInParent<Base>();
			}

			if (_ownerBase == null && Singleton<Manager>.Instance != null)
			{
				_ownerBase = Singleton<Manager>.Instance.UIBase;
			}

			// With no owner found nothing is registered and the flags stay false, so a later
			// RegisterWidget can still register.
			if (_ownerWindow == null && _ownerBase == null)
			{
				return;
			}

			if (!_isBaseRegister && _ownerBase != null)
			{
				_ownerBase.RegisterWidget(this);
				_isBaseRegister = true;
			}
			if (!_isWindowRegister && _ownerWindow != null)
			{
				_ownerWindow.RegisterWidget(this);
				_isWindowRegister = true;
			}
		}

		public virtual bool OnTouchBackButton()
		{
			return false;
		}

		public virtual WindowBase GetParentWindow()
		{
			return _ownerWindow;
		}

		public virtual void OnOpenWindowDone()
		{
		}

		public virtual void OnCloseWindowDone()
		{
		}
	}
}
