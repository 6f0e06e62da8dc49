/*
 * Runs the outlaw field mode: after the map loads it asks the server for the stay time, the
 * day/night phase time and the outlaw point, and shows them on the WigOutLawField widget. update
 * then ticks the widget each frame, pushes a minute-by-minute warning over the last five minutes,
 * and asks the server again when a phase runs out. Hero movement stays disabled from
 * mapLoadCompleted until SetRemainTime receives a positive time. Server callbacks write into the
 * shared fields (_remainTime, _sharpTime, _noticeTime, enable), which update reads.
 */
using System;
using UnityEngine;
using PParam3;
using Shared;
using PO.UI;

namespace PO.GameMode
{
	public sealed class OutLawField : Field
	{
		private WorldMainUI main_ui
		{
			get;
			set;
		}

		public EnvironmentType EnvironmentType
		{
			get
			{
				return this.environmentType;
			}
		}

		public OutLawField()
			: base(PO.GameMode.Type.OutLawField)
		{
		}

		/// <summary>
		/// Each guard stops the tick until its setup step has run. If the main UI was not ready
		/// when the map finished loading, mapLoadCompleted is retried every frame until it is
		/// found.
		/// </summary>
		public override void update(float elapsed_time)
		{
			base.update(elapsed_time);
			if (!this._isMapLoadComplete)
			{
				return;
			}
			if (this.main_ui == null)
			{
				this.mapLoadCompleted();
				return;
			}
			if (!this.enable)
			{
				return;
			}
			if (this.environmentType == EnvironmentType.None)
			{
				return;
			}
			if (null == this._wigOutLawField)
			{
				return;
			}

			// Party members do not tick the timers here. Each frame they only send a party
			// request.
			if (Singleton<Account>.Instance.PartyDataContainer.IsPartyMember(Singleton<Account>.Instance.CurrentHeroData.HIDX))
			{
				PO.Logic.Party.RequestFromPartyCallback(null);
				return;
			}
			this._wigOutLawField.update(elapsed_time);
			this._remainTime = this._wigOutLawField._GetResidualRemainTime();
			this._sharpTime = this._wigOutLawField._GetSharpRemainTime();
			// _noticeTime counts warning minutes. With 5, the first notice fires at 300 s and
			// shows 5, and the next fires at 240 s. After the time runs out it is -1, so the
			// threshold is -60 s and no further notices fire.
			if (this._remainTime <= 300.0 && this._remainTime <= (double)(this._noticeTime * 60))
			{
				this.SetRemainTimeFromServer();
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(879921, new object[]
				{
					this._noticeTime
				});
				this._noticeTime--;
			}
			// The phase countdown has ended, so the next day/night phase and its length are
			// fetched.
			if (this._sharpTime <= 0.0)
			{
				this.SetSharpTimeFromServer();
			}
		}

		public override void prepare()
		{
			base.prepare();
			// Lets the server push a new stay time outside the regular requests.
			PO.Logic.OutLawField._reset_RemainTime_Callback = delegate(uint remainTime)
			{
				this.SetRemainTime(remainTime);
			};
		}

		public override void clear()
		{
			base.clear();
			// The callback is left in place when the map never finished loading.
			if (!this._isMapLoadComplete)
			{
				return;
			}
			if (PO.Logic.OutLawField._reset_RemainTime_Callback != null)
			{
				PO.Logic.OutLawField._reset_RemainTime_Callback = null;
			}
		}

		public override void unitAppear(UnitRef unit)
		{
			base.unitAppear(unit);
			// main_ui is assigned in mapLoadCompleted, so this relies on the map having loaded
			// first.
			this.main_ui.GetWidget<WigModeIcon>().HideAll();
		}

		public override void unitDisappear(UnitRef unit)
		{
			base.unitDisappear(unit);
		}

		public override void ChangeHp(UnitRef unit)
		{
			base.ChangeHp(unit);
		}

		public override void loadMainUI(Action completeCallback)
		{
			base.loadMainUI(completeCallback);
		}

		public override void mapLoadCompleted()
		{
			base.mapLoadCompleted();
			Singleton<HeroController>.Instance.DisableMove();
			// enable stays false until SetRemainTime receives a positive time, and that call also
			// re-enables movement.
			this.enable = false;
			this._noticeTime = 5;
			this.main_ui = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>();
			PO.Logic.OutLawField._Req_OutlawField_OutlawPoint(delegate(uint outlawPoint)
			{
				this.SetCulPoint((int)outlawPoint);
			});
			if (this.main_ui != null)
			{
				this._wigOutLawField = this.main_ui.GetWidget<WigOutLawField>();
				if (this._wigOutLawField)
				{
					this._wigOutLawField._Enable(true);
					this.SetRemainTimeFromServer();
					this.SetSharpTimeFromServer();
					// This shows the stored score. The point request above updates it again
					// through SetCulPoint when its reply arrives.
					this._wigOutLawField._SetScore(this._outlawPoint);
				}
			}
			// This is set even when the main UI was missing, so update goes on to retry
			// mapLoadCompleted.
			this._isMapLoadComplete = true;
		}

		public override void readyGame(int remain_sec)
		{
			base.readyGame(remain_sec);
		}

		public override void OnReConnectedGameServer()
		{
			// Both timers are fetched again because time may have passed while the connection was
			// down.
			this.SetRemainTimeFromServer();
			this.SetSharpTimeFromServer();
			base.OnReConnectedGameServer();
		}

		public override void OnDisconnectedGameServer()
		{
			base.OnDisconnectedGameServer();
			this.prevEnvironmentType = EnvironmentType.None;
			// The update tick pauses until a fresh remaining time arrives.
			this.enable = false;
		}

		private void SetRemainTimeFromServer()
		{
			PO.Logic.OutLawField._Req_OutlawField_StayRemainTime(delegate(Outlaw_Message message, uint remainChangeTimeSec)
			{
				this.SetRemainTime(remainChangeTimeSec);
			});
		}

		private void SetRemainTime(uint remainChangeTimeSec)
		{
			// When no time is left, the timer is zeroed, notices stop and the tick is disabled.
			if (remainChangeTimeSec <= 0u)
			{
				this._remainTime = 0.0;
				this._wigOutLawField._SetRemainTimer(0.0);
				this._noticeTime = -1;
				this.enable = false;
				return;
			}
			this._remainTime = remainChangeTimeSec;
			if (!this.enable)
			{
				// On the first positive time, _noticeTime is set from the whole minutes left. With
				// 190 s it becomes 3, so the next notice fires at 180 s and not at a minute that
				// has already passed.
				if (this._remainTime < 300.0)
				{
					this._noticeTime = (int)(this._remainTime / 60.0);
				}
				this.enable = true;
			}
			this._wigOutLawField._SetRemainTimer(this._remainTime);
			Singleton<HeroController>.Instance.EnableMove();
		}

		private void SetSharpTimeFromServer()
		{
			PO.Logic.OutLawField._Req_OutlawField_Time(delegate(bool isDay, uint remainChangeTimeSec)
			{
				this.SetSharpTime(isDay, remainChangeTimeSec);
			});
		}

		private void SetSharpTime(bool isDay, uint remainTime)
		{
			this._sharpTime = remainTime;
			this._wigOutLawField._SetSharpTimer(this._sharpTime, isDay);
			// Storing the current phase first means ChangeEnvironment switches the scene only when
			// isDay flips.
			this.prevEnvironmentType = this.environmentType;
			this.ChangeEnvironment(isDay);
		}

		public void ChangeEnvironment(bool isDay)
		{
			if (isDay)
			{
				this.environmentType = EnvironmentType.Afternoon;
				if (this.environmentType != this.prevEnvironmentType)
				{
					SingletonMB<World>.Instance.EnvironmentManager.ChangeEnvironment("Sun");
					this.prevEnvironmentType = this.environmentType;
				}
			}
			else
			{
				this.environmentType = EnvironmentType.Night;
				if (this.environmentType != this.prevEnvironmentType)
				{
					SingletonMB<World>.Instance.EnvironmentManager.ChangeEnvironment("Night");
					this.prevEnvironmentType = this.environmentType;
				}
			}
			// The shop-close callback fires once on the next phase report, whether or not the
			// phase changed, and is then cleared.
			if (PO.Logic.OutLawField._changed_EnvironmentType_Close_Shop_Callback != null)
			{
				PO.Logic.OutLawField._changed_EnvironmentType_Close_Shop_Callback();
				PO.Logic.OutLawField._changed_EnvironmentType_Close_Shop_Callback = null;
			}
		}

		public void SetCulPoint(int refreshPoint)
		{
			this._outlawPoint = refreshPoint;
			this._wigOutLawField._SetScore(this._outlawPoint);
			// The point is also mirrored into the account's currency container.
			Singleton<Account>.Instance.CurrencyContainer.SetCurrency(CurrencyType.OutLawPoint, this._outlawPoint, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_NONE, 0);
		}

		protected WigOutLawField _wigOutLawField;

		/// <summary>
		/// Seconds left in the stay, as read from the widget or the server.
		/// </summary>
		private double _remainTime;

		/// <summary>
		/// Seconds until the next day/night switch.
		/// </summary>
		private double _sharpTime;

		private int _outlawPoint;

		private bool enable;

		private bool _isMapLoadComplete;

		/// <summary>
		/// Minute count used for the next expiry warning. It is -1 once the stay time is over.
		/// </summary>
		private int _noticeTime = 5;

		private EnvironmentType environmentType;

		private EnvironmentType prevEnvironmentType;

		private const string ENVIRONMENTTYPE_SUN = "Sun";

		private const string ENVIRONMENTTYPE_NIGHT = "Night";
	}
}
