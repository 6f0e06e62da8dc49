/*
 * Runs the guild window. It shows an applicant page or a member page and a row of tabs, each
 * pairing a button and a widget at the index given by GuildTabType. A tab click passes from the
 * button handler through _StackToggleAction and _OnToggle to _SetTab, which calls Leave on the old
 * widget and Init on the new one by reflection. Before switching, guild info is requested again,
 * and a change of membership resets the page instead. Pending guild manager settings block
 * switching behind a Yes/No box. Badges are refreshed when a tab is left and saved when the window
 * closes.
 */
using Shared;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace PO.UI
{
	class WinGuild : WindowBase
	{
		/// <summary>
		/// Values are indices into _listTabButton and _listWidget, so their order must match both
		/// lists. _CheckChangePage treats values below GuildInfo as applicant tabs and the rest as
		/// member tabs. None must never be used as an index.
		/// </summary>
		public enum GuildTabType
		{
			None = -1,
			RecommendGuildList = 0,
			GuildCreate,
			GuildInfo,
			GuildDonate,
			GuildMember,
			GuildLab,
			GuildManager,
			GuildActiveEnchant,
		}

		[SerializeField]
		GameObject _PageApplicant;
		[SerializeField]
		GameObject _PageGuild;

		[SerializeField]
		BadgeItem _badgeGuildInfo;
		[SerializeField]
		BadgeItem _badgeGuildMember;
		[SerializeField]
		BadgeItem _badgeGuildManager;

		[SerializeField]
		List<GameObject> _listTabButton;
		[SerializeField]
		List<Widget> _listWidget;

		[SerializeField]
		WigGuildCreateSuccess wigGuildCreateSuccess;

		GuildTabType _currTab = GuildTabType.None;
		GuildTabType _prevTabType = GuildTabType.None;

		/// <summary>
		/// Set when the page has just been reset, so the next tab selection switches directly
		/// without requesting guild info again.
		/// </summary>
		bool _refreshData = false;
		bool _isApplicant = false;
		private bool _isChangeGuildSetting = false;

		System.Action _guildDungeonOpenCallback = null;

		public WinGuild() : base(WinID.Guild) { }

		protected override void Awake()
		{
			base.Awake();
			for (int i = 0; i < _listTabButton.Count; ++i)
			{
				// The button list order defines the tab types, and _listWidget needs an entry at
				// each of these indices.
				_SetButtonHandler((GuildTabType)i);
			}

			// 길드 매니저에서 길드 설정에 사용된 체크를 감지하기 위한 콜백 등록
			WigGuildManagerView.OnChangeGuildSettingCallback = (isChange) =>
			{
				// The callback is assigned through the WigGuildManagerView type, so each Awake of
				// this window replaces the one set before.
				_isChangeGuildSetting = isChange;
			};
		}

		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();


			_isApplicant = Account.Instance.GuildContainer.IsApplicant;

			Logic.Guild.ReqGetMyGuildInfo((Error_Guild errorResult) =>
			{
				// Checked on the answer, so a membership change made on the server while the
				// window was closed counts too.
				bool isNeedChangePage = _CheckChangePage();

				// On the first open, or when membership no longer fits the current tab, the page
				// and default tab are reset; otherwise the open tab is initialized again.
				if (_currTab == GuildTabType.None || isNeedChangePage == true)
				{
					_refreshData = true;
					_RefreshState();
				}
				else
					_InitTab(_currTab);
			});

			Logic.Guild.RefreshGuildBadge();
		}

		public void SetGuildDungeonOpenCallback(System.Action callback)
		{
			_guildDungeonOpenCallback = callback;
		}

		protected override void OnCloseWindow()
		{
			base.OnCloseWindow();

			if (_currTab != GuildTabType.None)
			{
				_LeaveTab(_currTab);
			}

			// 닫는 시점에 뱃지 상태를 변경해서 뱃지를 갱신한다.
			_setBadgeData(_currTab, true);

			// Both badge flags in PlayerPrefs are reset on close, the lab flag only for
			// administrators.
			if (Account.Instance.GuildContainer.IsAdministrator)
				PlayerPrefs.SetInt("badge_guild_tab_lab", 0);

			PlayerPrefs.SetInt("badge_guild_tab_manager", 0);
			Logic.Guild.RefreshGuildBadge();
			if (_guildDungeonOpenCallback != null)
			{
				// The dungeon callback runs once per registration, since it is cleared after the
				// call.
				_guildDungeonOpenCallback();
				_guildDungeonOpenCallback = null;
			}
		}

		public void InitTab()
		{
			_SetPage();
			// UIToggle.Set with notify true fires the tab handlers, which do the actual switch.
			// _currTab must not be None here.
			_listTabButton[(int)_currTab].GetComponent<UIToggle>().Set(false, true);
			GuildTabType tabType = GuildTabType.None;
			if (Account.Instance.GuildContainer.IsApplicant)
			{
				tabType = GuildTabType.RecommendGuildList;
			}
			else
			{
				tabType = GuildTabType.GuildInfo;
			}
			_listTabButton[(int)tabType].GetComponent<UIToggle>().Set(true, true);
		}

		public void ShowCreateSuccessFX()
		{
			wigGuildCreateSuccess.Init();
		}

		void _RefreshState()
		{
			_SetPage();

			// Unlike InitTab, this skips the off step when no tab has been opened yet.
			if (_currTab != GuildTabType.None)
				_listTabButton[(int)_currTab].GetComponent<UIToggle>().Set(false, true);
			

			GuildTabType tabType = GuildTabType.None;
			// Applicants land on the recommended guild list, members on guild info.
			if (Account.Instance.GuildContainer.IsApplicant)
			{
				tabType = GuildTabType.RecommendGuildList;
			}
			else
			{
				tabType = GuildTabType.GuildInfo;
			}
			_listTabButton[(int)tabType].GetComponent<UIToggle>().Set(true, true);
		}

		void _SetPage()
		{
			_PageApplicant.SetActive(Account.Instance.GuildContainer.IsApplicant);
			_PageGuild.SetActive(!Account.Instance.GuildContainer.IsApplicant);
		}

		void _SetTab(GuildTabType tabType)
		{
			if (_currTab != GuildTabType.None)
			{
				_LeaveTab(_currTab);

				// 이전 탭의 뱃지 갱신
				_setBadgeData(_currTab);
			}			

			_currTab = tabType;
			_InitTab(_currTab);
		}

		void _InitTab(GuildTabType tabType)
		{
			int selectedIdx = (int)tabType;
			// Every widget in the list needs a public parameterless Init; if there is none,
			// GetMethod returns null and the call throws. Leave below has the same rule.
			_listWidget[selectedIdx].GetType().GetMethod("Init").Invoke(_listWidget[selectedIdx], null);
		}

		void _LeaveTab(GuildTabType tabType)
		{
			int selectedIdx = (int)tabType;

			_listWidget[selectedIdx].GetType().GetMethod("Leave").Invoke(_listWidget[selectedIdx], null);
		}

		void _SetButtonHandler(GuildTabType tabType, bool enableButton = true)
		{
			ButtonHandler buttonHandler = ButtonHandler.Click(_listTabButton[(int)tabType], null);
			buttonHandler.UseTab((enable) =>
			{
				_StackToggleAction(enable, tabType);
			}, "SpriteDecoActive", "LabelButton");
			buttonHandler.IsEnabled = enableButton;
		}

		void _StackToggleAction(bool enable, GuildTabType tabType)
		{
			// An off event only records the tab. When it comes first, the next on event turns that
			// tab off before the new one: moving from GuildInfo to GuildMember gives
			// _OnToggle(false, GuildInfo), then _OnToggle(true, GuildMember).
			if (enable == false)
			{
				_prevTabType = tabType;
				return;
			}

			if (_prevTabType == GuildTabType.None)
			{
				_OnToggle(true, tabType);
				return;
			}

			_OnToggle(false, _prevTabType);
			_OnToggle(true, tabType);
		}

		void _OnToggle(bool enable, GuildTabType tabType)
		{
			// 이미 다른 탭에서 설정이 변경 된 상태라면 다른 탭을 선택했을때 
			// 저장 안 하고 갈꺼냐고 팝업을 띄워줘야 한다.
			if(_isChangeGuildSetting)
			{
				UISprite spriteDecoActive = Utility.findChildComponent<UISprite>(_listTabButton[(int)tabType], "SpriteDecoActive", true);

				// The toggle and its decoration are set back to their state before the click, so
				// the tab does not change while settings are pending.
				_listTabButton[(int)tabType].GetComponent<UIToggle>().Set(!enable, true);
				spriteDecoActive.gameObject.SetActive(!enable);

				if (enable == true)
				{
					MessageBox mbox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(29885),
					StringTable.GetString(317413), eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
					mbox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), () =>
					{
						// The widget at the GuildManager index must be a WigGuildManager for this
						// cast.
						WigGuildManager handler = (WigGuildManager)_listWidget[(int)GuildTabType.GuildManager];
						handler.SaveGuildSetting();
					});
					mbox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), () =>
					{
						// Cancel drops the pending change and selects the clicked tab again, which
						// now passes the check above.
						_isChangeGuildSetting = false;
						_listTabButton[(int)tabType].GetComponent<UIToggle>().Set(true, true);
					});
				}

				return;
			}

			if (enable == true)
			{
				// _refreshData is consumed here, so only the first selection after a reset skips
				// the request.
				if (_refreshData == true)
				{
					_refreshData = false;
					_SetTab(tabType);
				}
				else
				{
					bool prevState = Account.Instance.GuildContainer.IsApplicant;
					Logic.Guild.ReqGetMyGuildInfo((Error_Guild errorResult) =>
					{
						// On a failed request the error is shown and the tab is not switched.
						if (errorResult != Error_Guild.SUCCESS)
						{
							Logic.PacketResult.ShowErrorResult(errorResult, null);
							return;
						}

						// If applicant status changed on the server, the page is reset instead,
						// and _refreshData lets the resulting selection switch without another
						// request.
						if (prevState == Account.Instance.GuildContainer.IsApplicant)
						{
							_SetTab(tabType);
						}
						else
						{
							_refreshData = true;
							_RefreshState();
						}
					});
				}
			}
			else if (_currTab == tabType)
				_listWidget[(int)tabType].gameObject.SetActive(false);
		}

		bool _CheckChangePage()
		{
			// Treats GIDX 0 as having no guild. A GuildInfo tab with GIDX 0 returns true, and so
			// does None, which is below GuildInfo, once GIDX is nonzero.
			if ((_currTab < GuildTabType.GuildInfo && Account.Instance.GuildContainer.MyGuildData.GIDX != 0L)
					|| (_currTab >= GuildTabType.GuildInfo && Account.Instance.GuildContainer.MyGuildData.GIDX == 0L))
				return true;

			return false;
		}

		public void SetBadgeGuildInfo(BadgeState state)
		{
			// The null check lets this be called when the badge is not assigned; the two setters
			// below work the same way.
			if (_badgeGuildInfo == null)
			{
				return;
			}

			_badgeGuildInfo.SetBadge(state);
		}

		public void SetBadgeGuildMember(BadgeState state)
		{
			if (_badgeGuildMember == null)
			{
				return;
			}

			_badgeGuildMember.SetBadge(state);
		}

		public void SetBadgeGuildManager(BadgeState state)
		{
			if (_badgeGuildManager == null)
			{
				return;
			}

			_badgeGuildManager.SetBadge(state);
		}

		private void _setBadgeData(GuildTabType prevTab, bool save = false)
		{
			// Leaving the member tab adds every current member's HIDX under GuildList. Leaving the
			// manager tab does the same for applicants under GuildRequest. Other tabs only refresh
			// the badges.
			if (prevTab == GuildTabType.GuildMember) // 길드 멤버 정보
			{
				BadgeManager.ClearBadge(BadgeType.GuildList);
				var guildMemberList = Account.Instance.GuildContainer.GetGuildMemberList();
				for (int i = 0; i < guildMemberList.Count; i++)
				{
					BadgeManager.AddBadge(BadgeType.GuildList, guildMemberList[i].HeroDisplayData.HIDX);
				}
			}
			else if (prevTab == GuildTabType.GuildManager) // 길드 운영
			{
				BadgeManager.ClearBadge(BadgeType.GuildRequest);
				var guildRequestList = Account.Instance.GuildContainer.GetGuildApplicantList();
				for (int i = 0; i < guildRequestList.Count; i++)
				{
					BadgeManager.AddBadge(BadgeType.GuildRequest, guildRequestList[i].HeroDisplayData.HIDX);
				}
			}

			if (save == true)
			{
				// Saving writes both badge types, whichever tab was left.
				BadgeManager.SaveData(BadgeType.GuildList);
				BadgeManager.SaveData(BadgeType.GuildRequest);
			}

			Logic.Guild.RefreshGuildBadge();
		}
	}
}
