/*
 * Drives the quick ride button, which mounts or dismounts the equipped ride and shows the shared
 * ride cooldown as a fill each frame. A touch passes through, in order, the lock flag, the
 * cooldown, the presence of an equipped ride, a valid main hero in the Idle or Move state, and,
 * for mounting only, battle stance and the ride-limit flags. A successful load or unload request
 * starts the cooldown. ChangeEnableRide and ChangeEffect both set the button's disabled color. The
 * widget hides itself at Start when no ride is equipped.
 */
using PO;
using PO.Logic;
using System;
using UnityEngine;

namespace PO.UI
{
	public class WigRideQuickButton : Widget
	{
		[SerializeField]
		GameObject	_icon;
		[SerializeField]
		UITexture	_textureCoolTime;

		ButtonHandler _rideBtn;
		bool _btnLocked;

		public WigRideQuickButton() : base(PO.UpdateType.Update) { }

		protected override void Awake()
		{
			base.Awake();

			_rideBtn = ButtonHandler.Click(_icon, _OnTouchButton);

			UISprite sprRide = _icon.GetComponentInChildren<UISprite>();

			ChangeEnableRide();
		}

		protected override void Start()
		{
			base.Start();

			// The button stays visible only when a ride is equipped at start.
			gameObject.SetActive(Singleton<Account>.Instance.RideContainer.EquippedRideData != null);
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			_UpdateCoolTime();

			ChangeEffect();
		}

		public override void update(float elapsed_time)
		{
			_UpdateCoolTime();
		}

		void _UpdateCoolTime()
		{
			float sec = Ride.RemainRideCoolTime();
			// The fill is the remaining share of the cooldown: with 5 s left of a 10 s cooldown it
			// shows 0.5, and it is empty once the remainder is 0.
			_textureCoolTime.fillAmount = sec / Config.RideCoolTime;
		}

		void _OnTouchButton(ButtonHandler buttonHandler)
		{
			if (_btnLocked)
			{
				return;
			}

			if (Ride.RemainRideCoolTime() > 0.0f)
				return;

			Shared.RideData rd = Singleton<Account>.Instance.RideContainer.EquippedRideData;

			if (rd == null)
			{
				World.Instance.SystemMsgDeliverer.PushMessage(33789);
				return;
			}

			HeroRef mh = World.Instance.getMainHero();
			if (!Ref.check(mh)) return;

			UnitState.Type state = mh.get().getStateType();
			// Riding changes are accepted only while the main hero is idle or moving.
			if (state != UnitState.Type.Idle && state != UnitState.Type.Move) return;

			// Dismounting skips the battle and limit checks below; only mounting is blocked by
			// them.
			if (rd.IsLoad)
			{
				Ride.ReqUnLoadRide(rd.Idx);
			}
			else
			{				
				if (mh.get().getBattleStance() == BattleStance.Battle)
				{
					World.Instance.SystemMsgDeliverer.PushMessage(40956);					
					return;
				}
								
				// The limit flags are checked in the order Map, Area, Stable, and only the message
				// for the first flag that is set is shown.
				if ((Ride.RideLimit & Ride.RideLimitFlag.Map) != 0)
				{
					World.Instance.SystemMsgDeliverer.PushMessage(194634);
					return;
				}

				if ((Ride.RideLimit & Ride.RideLimitFlag.Area) != 0)
				{
					World.Instance.SystemMsgDeliverer.PushMessage(194630);
					return;
				}

				if ((Ride.RideLimit & Ride.RideLimitFlag.Stable) != 0)
				{
					World.Instance.SystemMsgDeliverer.PushMessage(194631);
					return;
				}

				Ride.ReqLoadRide(rd.Idx);
			}

			// The cooldown starts only after a load or unload request is sent; every early return
			// leaves it untouched.
			Ride.StartRideCoolTime();
		}

		public void ChangeEnableRide()
		{
			if (_btnLocked)
			{
				_rideBtn.IsDisableColor = true;
			}
			else if (Ride.RideLimit == Ride.RideLimitFlag.None)
			{
				_rideBtn.IsDisableColor = false;
			}
			else 
			{ 
				_rideBtn.IsDisableColor = true;
			}

			// ChangeEffect runs last and assigns IsDisableColor again, so its outcome is the value
			// that remains.
			ChangeEffect();
		}

		public void LockRideBtn( bool locked )
		{
			_btnLocked = locked;
			ChangeEnableRide();
		}

		public void ChangeEffect()
		{
			Shared.RideData rd = Singleton<Account>.Instance.RideContainer.EquippedRideData;
			if (rd == null)
			{
				_rideBtn.IsDisableColor = true;
				return;
			}

			if (_btnLocked)
			{
				_rideBtn.IsDisableColor = true;
				return;
			}

			// With an equipped ride and no lock, the button looks enabled only while the ride is
			// loaded.
			_rideBtn.IsDisableColor = !rd.IsLoad;
		}
	}
}
