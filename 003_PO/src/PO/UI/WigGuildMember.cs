/*
 * Shows the player's guild member roster with sortable columns. WigGuildMember owns the sort state
 * and the header buttons. Each tap updates the sort type and direction, reorders the list from
 * GetGuildMemberList in place, moves and turns the arrow icon, then asks WigGuildMemberListView to
 * rebuild. The list view turns each member with a nonzero hero id into a GuildMemberListItemData
 * cell in the reuse grid, and each WigGuildMemberListItem fills its labels from that cell. Init
 * waits for the member-list request before sorting and building; Leave hides the panel and drops
 * the refresh callback.
 */
using System;
using UnityEngine;
using Shared;

namespace PO.UI
{
	class WigGuildMember : Widget
	{
		[SerializeField]
		WigGuildMemberListView _wigGuildMemberListView;

		[SerializeField]
		UILabel _sort_battlePower;

		[SerializeField]
		UILabel _sort_lastPlay;

		[SerializeField]
		UILabel _sort_guildGrade;

		[SerializeField]
		UISprite _sortIcon;

		enum SortType
		{
			BattlePower,
			LastPlay,
			GuildGrade,
		}

		/// <summary>
		/// Defaults to grade order, descending because _upward starts false, so the guild master is
		/// listed first the first time the panel opens.
		/// </summary>
		SortType _sortType = SortType.GuildGrade;

		bool _upward = false;


		public WigGuildMember() : base(UpdateType.None) { }

		protected override void Awake()
		{
			base.Awake();

			// Each header label is its own button, and each lambda fixes which SortType that
			// button sends.
			ButtonHandler.Click(_sort_battlePower.gameObject, (x) => _onTouchSortBtn(SortType.BattlePower)).UseOffset = false;
			ButtonHandler.Click(_sort_lastPlay.gameObject, (x) => _onTouchSortBtn(SortType.LastPlay)).UseOffset = false;
			ButtonHandler.Click(_sort_guildGrade.gameObject, (x) => _onTouchSortBtn(SortType.GuildGrade)).UseOffset = false;

			// The arrow stays hidden until the first _sort call places it next to a header.
			_sortIcon.enabled = false;
		}

		/// <summary>
		/// Tapping the active column flips the direction, and tapping another column switches to it
		/// in descending order. Example: grade descending, tap grade gives grade ascending, then
		/// tap battle power gives battle power descending.
		/// </summary>
		void _onTouchSortBtn(SortType sortType)
		{
			if (_sortType == sortType)
			{
				_upward = !_upward;
			}
			else
			{
				_sortType = sortType;
				_upward = false;
			}

			// The data must be reordered before the list view rebuilds, because Sort reads the
			// member list again to create its cells.
			_sort(_sortType, _upward);
			_wigGuildMemberListView.Sort();
		}

		void _sort(SortType sortType, bool upward)
		{
			// The arrow sprite is turned -90 degrees for ascending and 90 degrees for descending.
			if (upward)
			{
				_sortIcon.transform.localRotation = Quaternion.Euler(0, 0, -90);
			}
			else
			{
				_sortIcon.transform.localRotation = Quaternion.Euler(0, 0, 90);
			}

			if (_sortIcon.enabled == false)
				_sortIcon.enabled = true;

			var memberList = Account.Instance.GuildContainer.GetGuildMemberList();

			float posX = 0;
			switch (sortType)
			{
				case SortType.BattlePower:
					if (upward)
						memberList.Sort((a, b) => a.BattlePower.CompareTo(b.BattlePower));
					else
						memberList.Sort((a, b) => b.BattlePower.CompareTo(a.BattlePower));

					posX = _sort_battlePower.transform.localPosition.x;
					break;
				case SortType.LastPlay:
					// Members with UnixTime 0 are shown as currently connected. They go ahead of
					// everyone in descending order and behind everyone in ascending order. Other
					// members sort by timestamp, newest first when descending. Example, descending
					// with times 0, 100 and 300: the order is 0, 300, 100.
					memberList.Sort((a, b) => {
						if (a.UnixTime != 0 && b.UnixTime != 0)
						{
							if (upward)
								return a.UnixTime.CompareTo(b.UnixTime);
							else
								return b.UnixTime.CompareTo(a.UnixTime);
						}
						else
						{
							if (upward)
								return b.UnixTime.CompareTo(a.UnixTime); // a == 0 , b == !0 => a > b
							else
								return a.UnixTime.CompareTo(b.UnixTime); // a == 0 , b == !0 => a < b
						}
					});
					posX = _sort_lastPlay.transform.localPosition.x;
					break;
				case SortType.GuildGrade:
					// 리더, 부 리더 , 맴버대로 정렬
					memberList.Sort((x, y) =>
					{
						// Grades are 2 for the guild master, 1 for any admin HIDX and 0 for
						// everyone else. In descending mode the -1 factor gives the order master,
						// admins, members. Members of the same grade compare equal, so List.Sort
						// does not keep a fixed order among them.
						int xGrade = x.HeroDisplayData.HIDX == Account.Instance.GuildContainer.MyGuildData.MasterHIDX
							? 2 : Account.Instance.GuildContainer.MyGuildData.AdminHIDXs.Exists(z => z == x.HeroDisplayData.HIDX) ? 1 : 0;

						int yGrade = y.HeroDisplayData.HIDX == Account.Instance.GuildContainer.MyGuildData.MasterHIDX
							? 2 : Account.Instance.GuildContainer.MyGuildData.AdminHIDXs.Exists(z => z == y.HeroDisplayData.HIDX) ? 1 : 0;

						return xGrade.CompareTo(yGrade) * (upward ? 1 : -1); // 내림차순으로 (x가 y보다 크면 음수, x가 y보다 작으면 양수, x와 y가 같으면 0)
					});

					posX = _sort_guildGrade.transform.localPosition.x;
					break;
				default:
					Logger.error("길드 맴버 정렬(데이터)을 실행했는데 {0}타입은 등록되지 않은 정렬 타입이다.", sortType);
					break;
			}

			// Example: a header at x 200 and an icon 20 high give 200 - 5 - 10 = 185. The icon's y
			// size is used because the ±90 rotation lays it horizontally.
			posX -= 5f; // 오른쪽으로 약간 이동
			posX -= _sortIcon.localSize.y / 2; // 가로 길이의 반만큼 이동
			_sortIcon.transform.localPosition = new Vector3(posX, 1.2f,0);
		}

		/// <summary>
		/// The panel becomes visible only when the member-list request's callback runs. It is then
		/// sorted with the stored column and direction, so a reopened panel keeps its previous
		/// sort.
		/// </summary>
		public void Init()
		{
			Logic.Guild.ReqGetMyGuildMemberList(() =>
			{
				gameObject.SetActive(true);
				_sort(_sortType, _upward);
				_wigGuildMemberListView.Init();
			});
		}

		public void Leave()
		{
			gameObject.SetActive(false);
			_wigGuildMemberListView.Leave();
		}
	}

	/// <summary>
	/// One row of the member grid, refilled through UpdateData whenever the grid assigns it a
	/// member.
	/// </summary>
	class WigGuildMemberListItem : UIReuseScrollViewCell
	{
		[SerializeField]
		GameObject _btnIcon;

		[SerializeField]
		UITexture imgHero;

		[SerializeField]
		UILabel lblHeroName;

		[SerializeField]
		UILabel lblHeroLevel;

		[SerializeField]
		UILabel lblHeroGrade; // 직위

		[SerializeField]
		UILabel lblHeroCombatPower; // 전투력

		[SerializeField]
		UILabel lblWeekDonation; // 주간 기부

		[SerializeField]
		UILabel lblGuildDungeonRewardCount; // 길드 열쇠

		[SerializeField]
		UILabel lblGuildWarPoint; // 길드 전 포인트

		[SerializeField]
		UILabel lblConnectionState; // 마지막 접속

		[SerializeField]
		GameObject btn_heroMenu;

		[SerializeField]
		BadgeItem _badge;

		/// <summary>
		/// Kept so that the hero-menu button opens the sub menu for whichever member the row
		/// currently shows.
		/// </summary>
		GuildMemberData _refGuildMemberData;

		public void Awake()
		{
			ButtonHandler.Click(btn_heroMenu, (ButtonHandler x) => {
				Logic.Guild.ShowSubMenu(_refGuildMemberData);
			}).UseOffset = false;
		}

		public override void UpdateData(IReuseCellData CellData)
		{
			// The cast expects GuildMemberListItemData, which is the only type
			// WigGuildMemberListView adds to the grid.
			_refGuildMemberData = ((GuildMemberListItemData)CellData).GuildMemberData;
			_SetData();
		}

		void _SetData()
		{
			lblHeroName.text = _refGuildMemberData.HeroDisplayData.HeroName;
			lblHeroLevel.text = _refGuildMemberData.HeroDisplayData.HeroLevel.ToString();

			var portraitName = PO.Logic.Heroes.GetHeroPortraitIconName((PParam3.PParamData_One._ID_Hero)_refGuildMemberData.HeroDisplayData.HeroPParamID, _refGuildMemberData.HeroDisplayData.SecondClassID);
			imgHero.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(portraitName);

			// Grade text follows the same master, admin, member ranking as the grade sort.
			if (Account.Instance.GuildContainer.MyGuildData.MasterHIDX == _refGuildMemberData.HeroDisplayData.HIDX)
			{
				lblHeroGrade.text = StringTable.GetString(29866);
			}
			else
			{
				var admins = Account.Instance.GuildContainer.MyGuildData.AdminHIDXs;
				bool isAdmin = false;
				for (int i = 0; i < admins.Count; i++)
				{
					if (admins[i] == _refGuildMemberData.HeroDisplayData.HIDX)
					{
						isAdmin = true;
						break;
					}
				}

				if (isAdmin)
				{
					lblHeroGrade.text = StringTable.GetString(29900);
				}
				else
				{
					lblHeroGrade.text = StringTable.GetString(29901);
				}
			}

			var ci = Utility.GetCultureInfo();
			// N0 groups thousands and shows no decimals in the given culture, e.g. 1234567 becomes
			// 1,234,567 in an English culture.
			lblHeroCombatPower.text = string.Format(ci, "{0:N0}", _refGuildMemberData.BattlePower);
			// Weekly donation is shown against a fixed 35, e.g. 12 / 35.
			lblWeekDonation.text = string.Format("{0} / 35", _refGuildMemberData.DonationWeekly);
			lblGuildDungeonRewardCount.text = _refGuildMemberData.GuildDungeonRewardCount.ToString();
			lblGuildWarPoint.text = string.Format(ci, "{0:N0}", _refGuildMemberData.WarPoint);
			lblConnectionState.text = _GetConnectionTimeToString(_refGuildMemberData.UnixTime);
			
			var isRedDot = BadgeManager.Contain(BadgeType.GuildList, _refGuildMemberData.HeroDisplayData.HIDX);
			_badge.SetBadge(isRedDot ? BadgeState.New : BadgeState.Hide);
		}

		/// <summary>
		/// UnixTime 0 means connected and is shown in green. Otherwise the time elapsed since that
		/// UTC timestamp is formatted and followed by the table's "previous" text in orange. The
		/// brackets are NGUI color tags, and [-] closes each one.
		/// </summary>
		string _GetConnectionTimeToString(int unixTime)
		{
			string strConnectTime = null;
			if (unixTime == 0)
			{
				strConnectTime = string.Format("[07B800]{0}[-]", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_GUILD_CONNECTED));
			}
			else
			{
				var time = Utility.UnixTimeStampToDateTime(unixTime);
				var timeSpan = DateTime.UtcNow - time;
				strConnectTime = Utility.GetRemainTime(timeSpan.TotalSeconds);
				strConnectTime = string.Format("[f8a07b]{0} {1}[-]", strConnectTime, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_TEXT_FRIEND_TIME_PREVIOUS));
			}

			return strConnectTime;
		}
	}

	/// <summary>
	/// Fills the reuse grid from the guild member list. It rebuilds on a sort, or when Logic.Guild
	/// calls the refresh callback after a member change.
	/// </summary>
	class WigGuildMemberListView : Widget
	{
		[SerializeField]
		UIReuseGrid _grid;

		public WigGuildMemberListView() : base(UpdateType.None) { }

		public void Init()
		{
			// Applicants get no roster and no refresh callback.
			if (Account.Instance.GuildContainer.IsApplicant)
				return;

			// Only one view holds this callback at a time. Leave clears it so that a closed panel
			// stops rebuilding.
			Logic.Guild.GuildMemberRefreshCallback = () =>
			{
				_ClearGrid();
				_refresh();
			};

			_ClearGrid();
			_refresh();
		}

		public void Leave()
		{
			Logic.Guild.GuildMemberRefreshCallback = null;
		}

		/// <summary>
		/// Clearing is skipped while the grid has no scroll view attached.
		/// </summary>
		void _ClearGrid()
		{
			if (_grid.m_ReuseScrollView != null)
			{
				_grid.RemoveCellAll();
				_grid.InitData(null);
				_grid.ClearItem(true);
			}
		}

		void _refresh()
		{
			var GuildMemberList = Account.Instance.GuildContainer.GetGuildMemberList();
			for (var i = 0; i < GuildMemberList.Count; i++)
			{
				// Entries with HeroPParamID 0 are left out, but Index keeps the position in the
				// full list, so indexes can skip. Example: if entry 1 is skipped, the cells get 0,
				// 2 and 3.
				if (GuildMemberList[i].HeroDisplayData.HeroPParamID != 0)
				{
					GuildMemberListItemData itemData = new GuildMemberListItemData();
					itemData.Index = i;
					itemData.GuildMemberData = GuildMemberList[i];

					_grid.AddItem(itemData);
				}
			}

			_grid.UpdateAllCellData(false);
		}

		/// <summary>
		/// Rebuilds from scratch so the grid takes the order that _sort has just given the list.
		/// </summary>
		public void Sort()
		{
			_ClearGrid();
			_refresh();
		}
	}
}
