/*
 * Trap unit with no model path whose root is named "Trap". It also keeps a cooldown timer:
 * SetCoolTime stores a duration and a callback, and each UpdateCoolTime call counts the timer
 * down. Once the timer is no longer positive, every call invokes the callback until SetCoolTime is
 * called again.
 */
using UnityEngine;

namespace PO
{
	public sealed class Trap : Unit
	{
		float _cooldownTimer = 0f;
		System.Action<TrapRef> _coolTimeCallback;

		public Trap(int handle) : base(handle, UnitType.Trap)
		{
			_meshRender = new UnitRender();
		}

		public override void appear(UnitDescription desc, bool async, ModelLoadCompleteCallback callback = null)
		{
			this.Name = desc.Name;
			base.appear(desc, async, callback);
			_root.name = "Trap";
		}

		protected sealed override void _unloadAsset(bool with_texture)
		{
			if (_root != null)
				GameObject.Destroy(_root);
		}
		protected sealed override string _getModelPath()
		{
			return string.Empty;
		}

		protected sealed override void _modelLoadCompleted(GameObject asset)
		{
			if (_root == null)
				return;

			InitModel(asset);
			InitRenderManager(new UnitRef(this), _unityType);
			UpdateVisibleState();
		}

		public void SetCoolTime(float coolTime, System.Action<TrapRef> coolTimeCallback)
		{
			_cooldownTimer = coolTime;
			_coolTimeCallback = coolTimeCallback;
		}

		/// <summary>
		/// A 1.0 cooldown with 0.4 frames goes to 0.6, 0.2 and -0.2, so the callback fires on the
		/// fourth call.
		/// </summary>
		public void UpdateCoolTime(float elapsed_time)
		{
			if (_cooldownTimer > 0f)
			{
				_cooldownTimer -= elapsed_time;
				return;
			}

			_cooldownTimer = 0f;

			if (_coolTimeCallback != null)
			{
				_coolTimeCallback(new TrapRef(this));
			}
		}
	}
}
