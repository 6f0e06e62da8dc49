/*
 * Top level of the guild war panel. It wires the rule guide, ranking, schedule and apply/enter
 * buttons. Refresh passes the current occupy data to the matching and info child widgets, then
 * decides whether the apply/enter button is usable. The per-frame update turns a RefreshReserve
 * call into one GuildWar.RefreshUI call a second later.
 */
using PO;
using PO.UI;
using Shared;
using UnityEngine;

namespace PO.UI
{
	internal class WigGuildWar : Widget
	{
		/// <summary>
		/// Static, so one handler is shared by every instance; the button does nothing while it is
		/// null.
		/// </summary>
		public static System.Action OnClickApplyOrEnterBtn;

		[SerializeField]
		private WigGuildWarMatching _wigGuildWarMatching;

		[SerializeField]
		private WigGuildWarInfo _wigGuildWarInfo;

		[SerializeField]
		private GameObject _gameRuleBtn;

		[SerializeField]
		private GameObject _rankViewBtn;

		[SerializeField]
		private GameObject _applyOrEnterBtn;

		[SerializeField]
		private UILabel _applyOrEnterBtnLabel;

		[SerializeField]
		private GameObject _scheduleBtn;

		/// <summary>
		/// Seconds left before a reserved refresh; 0 means none is pending.
		/// </summary>
		private float _refreshTimer;

		private ButtonHandler _applyOrEnterBtnHandler;

		public WigGuildWar()
			: base(PO.UpdateType.Update)
		{
		}

		protected override void Awake()
		{
			base.Awake();
			ButtonHandler.Click(_gameRuleBtn, delegate
			{
				_onClickGuide();
			});
			ButtonHandler.Click(_rankViewBtn, delegate
			{
				_onClickRankView();
			});
			_applyOrEnterBtnHandler = ButtonHandler.Click(_applyOrEnterBtn, delegate
			{
				if (OnClickApplyOrEnterBtn != null)
				{
					OnClickApplyOrEnterBtn();
				}
			});
			ButtonHandler.Click(_scheduleBtn, delegate
			{
				_onClickSchedule();
			});
		}

		/// <summary>
		/// Calling again before the refresh fires resets the delay to a full second, so a burst of
		/// calls produces one refresh.
		/// </summary>
		public void RefreshReserve()
		{
			_refreshTimer = 1f;
		}

		public override void update(float elapsed_time)
		{
			if (_refreshTimer > 0f)
			{
				_refreshTimer -= elapsed_time;
				if (_refreshTimer <= 0f)
				{
					// Clamping to 0 stops the refresh from firing again until RefreshReserve is
					// called.
					_refreshTimer = 0f;
					PO.Logic.GuildWar.RefreshUI();
				}
			}
		}

		private void _onClickRankView()
		{
			// Logs and returns if the main UI or the ranking window is missing; otherwise it
			// selects the guild tab and guild occupy rank type before opening.
			WorldMainUI uIBase = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			if (uIBase == null)
			{
				Logger.error("길드전 랭킹 윈도우를 열려고 하는데 MainUI = null 이다");
				return;
			}
			WinRanking winRanking = uIBase.GetWindow(WinID.Ranking) as WinRanking;
			if (winRanking == null)
			{
				Logger.error("길드전 랭킹 윈도우를 열려고 하는데 Win.Ranking 타입의 윈도우가 널이다");
			}
			else
			{
				winRanking.InitGotoWidow(WinRanking.eTopTabType.GUILD, PParam3.PParamData_One.Rank_Type.RT_GUILD_OCCUPY);
				winRanking.Open(WinID.GuildActive, true, 0, false);
			}
		}

		private void _onClickSchedule()
		{
			HivePromotion.showGuildWarSchedulePopup();
		}

		private void _onClickGuide()
		{
			WorldMainUI uIBase = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			if (uIBase == null)
			{
				Logger.error("길드전 규칙가이드 윈도우를 열려고 하는데 MainUI = null 이다");
				return;
			}
			WinGuide winGuide = uIBase.GetWindow(WinID.Guide) as WinGuide;
			if (winGuide == null)
			{
				Logger.error("길드전 규칙가이드 윈도우를 열려고 하는데 Win.Guild 타입의 윈도우가 널이다");
			}
			else
			{
				winGuide.Init(PParam3.PParamData_One._ID_GuideInfo.GUIDE_OCCUPYRULE);
				winGuide.Open(WinID.NONE, true, 0, false);
			}
		}

		private void _refreshBtnState(GuildOccupyData info, bool isOpenRegister, bool isOpenGame)
		{
			// The Apply state, the Finish or Playing states, and every other state each get their
			// own label string.
			if (info.State == GuildMatchType.Apply)
			{
				_applyOrEnterBtnLabel.text = StringTable.GetString(734865);
			}
			else if (info.State == GuildMatchType.Finish || info.State == GuildMatchType.Playing)
			{
				_applyOrEnterBtnLabel.text = StringTable.GetString(14854);
			}
			else
			{
				_applyOrEnterBtnLabel.text = StringTable.GetString(734864);
			}
			// Enable rules by open flags: registration only requires an administrator and a state
			// other than Failed; game only requires the Playing state; both open or neither open
			// disables the button. For example, registration open, game closed and a
			// non-administrator gives false.
			bool canApplyOrEnter = true;
			if (isOpenRegister && !isOpenGame)
			{
				if (!Singleton<Account>.Instance.GuildContainer.IsAdministrator)
				{
					canApplyOrEnter = false;
				}
				if (info.State == GuildMatchType.Failed)
				{
					canApplyOrEnter = false;
				}
			}
			else if (isOpenRegister || !isOpenGame)
			{
				canApplyOrEnter = false;
			}
			else if (info.State != GuildMatchType.Playing)
			{
				canApplyOrEnter = false;
			}
			Utility.SetColorAtButtonSpriteAndLabels(_applyOrEnterBtn, canApplyOrEnter, true, "button_1_3", "button_1_2");
			// A disabled button gets a white label and an enabled one black; the handler's
			// IsEnabled follows the same flag.
			_applyOrEnterBtnLabel.color = ((!canApplyOrEnter) ? UnityEngine.Color.white : UnityEngine.Color.black);
			_applyOrEnterBtnHandler.IsEnabled = canApplyOrEnter;
		}

		public void Refresh()
		{
			// Both open flags are read fresh on each call, so the button state follows the current
			// event schedule in the Account containers.
			GuildOccupyData guildWarOccupyData = Singleton<Account>.Instance.GuildWarContainer.GuildWarOccupyData;
			bool isOpenRegister = Singleton<Account>.Instance.OpenEventContainer.IsOpendContents(PParam3.PParamData_One.OpenEventType.OET_GuildOccupy_Noty);
			bool isOpenGame = Singleton<Account>.Instance.OpenEventContainer.IsOpendContents(PParam3.PParamData_One.OpenEventType.OET_GuldOccupy_MatchStart);
			_wigGuildWarMatching.Refresh(guildWarOccupyData);
			_wigGuildWarInfo.Refresh(guildWarOccupyData);
			_refreshBtnState(guildWarOccupyData, isOpenRegister, isOpenGame);
		}
	}
}
