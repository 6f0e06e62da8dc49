/*
 * Builds two list views from reusable scroll cells: a multiplayer matching queue and a daily
 * mission list. WinMultiMatchingList polls the server for matching info on a fixed interval. Its
 * Refresh rebuilds the grid with one MultiMatchingListCellData per entry. Each
 * MultiMatchingListItem then draws the mode, the player counts and a live waiting timer, and sends
 * cancel clicks to a static callback that every cell shares. OnedayMissionItem shows one
 * achievement's progress and claims its reward through a server request followed by timed effects.
 * It also maps each mission type to a window, and uses that one mapping both to enable the link
 * button and to open the target.
 */
using PO;
using PParam3;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using ZENMERO;

namespace PO.UI
{
    /// <summary>
    /// One row of the matching list. UpdateData fills the row from a MultiMatchingListCellData, and
    /// the per-frame update then keeps the waiting-time label ticking from the moment the match was
    /// requested.
    /// </summary>
    public class MultiMatchingListItem : UIReuseScrollViewCell
	{
		[SerializeField] private UISprite			_modeIcon;
		[SerializeField] private UILabel			_modeTitle;
		[SerializeField] private UILabel			_matchCount;
		[SerializeField] private UILabel			_matchCurCount;
		[SerializeField] private UILabel			_remainTime;
		[SerializeField] private GameObject			_cancelButton;
		[SerializeField] private GameObject			_normalMatchGroupGO;			// 일반 매칭 그룹 게임오브젝트
		[SerializeField] private GameObject			_deathMatchGroupGO;				// 데스 매칭 그룹 게임오브젝트

		
		//--------------------------------------------------------------------------------------------------
		// 프로퍼티
		//--------------------------------------------------------------------------------------------------
		public static System.Action<PParamData_One.MapType>		CancelButtonCallback { private get; set; }		// 매칭 취소버튼 콜백


		//--------------------------------------------------------------------------------------------------
		// 멤버 변수
		//--------------------------------------------------------------------------------------------------
		private PParamData_One.MapType	_matchType;
		/// <summary>
		/// Holds the whole-second value of _elapsed_time that was last drawn, so the timer label is
		/// redrawn only when that second changes.
		/// </summary>
		private float					_old_time			= 0f;		// 시간 체크 변수 (업데이트 갱신 체크용)
		private float					_elapsed_time		= 0f;		// 지연 시간



		//--------------------------------------------------------------------------------------------------
		// 생성자
		//--------------------------------------------------------------------------------------------------
		public MultiMatchingListItem() : base(UpdateType.Update)
		{ }

		void Awake()
		{
			// The lambda calls the method at click time, so a click always reports the _matchType
			// of the data currently bound to this reused cell.
			ButtonHandler.Click(this._cancelButton, (ButtonHandler e) => { this._ClickCancelButton(); });
		}

		/// <summary>
		/// Accumulates frame time and redraws only on a whole-second change. For example, going
		/// from 12.9 to 13.05 gives (int) 13, which differs from the stored 12, so the label is
		/// redrawn once, and it is not redrawn again until 14.
		/// </summary>
		public override void update(float elapsed_time)
        {
			_elapsed_time += elapsed_time;

			// 시간 설정
			if (_old_time != (int)_elapsed_time)
			{
				_old_time = (int)_elapsed_time;

				// 시간 재설정
				this._ShowTimer(_elapsed_time);
			}
		}





		private void _ShowTimer(float elapsed_time)
		{
			// A MatchingTime later than the local UTC clock gives a negative elapsed value, which
			// would be shown as 0 instead of a negative time.
			if(elapsed_time < 0)
			{
				elapsed_time = 0;
			}

			System.TimeSpan timeSpan = System.TimeSpan.FromSeconds(elapsed_time);
			_remainTime.text = Utility.GetTimeToString(timeSpan);
		}

		//--------------------------------------------------------------------------------------------------
		// UIReuseCell : 업데이트 콜백
		//--------------------------------------------------------------------------------------------------
		public override void UpdateData(IReuseCellData CellData)
		{
			// CellData must be a MultiMatchingListCellData: the as-cast yields null for any other
			// type, and the next line would then throw.
			var multiMatchingListCellData = CellData as MultiMatchingListCellData;
			var matchInfo = multiMatchingListCellData.MatchInfo;

			this._matchType = matchInfo.MapType;

			// Measured against DateTime.UtcNow, so a reused cell restarts its timer from the real
			// request time instead of continuing from the previous data's count.
			var timeSpan		= System.DateTime.UtcNow - multiMatchingListCellData.MatchInfo.MatchingTime;
			this._elapsed_time	= (float)timeSpan.TotalSeconds;

			// 시간 갱신
			this._ShowTimer(this._elapsed_time);



			// 이전 설정을 초기화함
			this._normalMatchGroupGO.SetActive(false);
			// Cells are reused across entries, so both groups are hidden first and only the one
			// matching the new mode is turned back on below.
			this._deathMatchGroupGO.SetActive(false);


			// 경기 갯수
			int userCount_A = System.Math.Min(matchInfo.UserCount_A, matchInfo.MatchMaxCount);
			// Each side's count is capped at the match size, so UserCount_A of 7 with
			// MatchMaxCount 5 is shown as 5.
			int userCount_B = System.Math.Min(matchInfo.UserCount_B, matchInfo.MatchMaxCount);


			// 매칭 유저 숫자 갱신
			this._modeTitle.text = Logic.MultiMatch.GetMatchingName(this._matchType);
			// Elite dungeon modes show only the player's own side: side A when the current
			// alliance is Arkand, side B otherwise.
			if (this._matchType == PParamData_One.MapType.MT_EliteDungeon || this._matchType == PParamData_One.MapType.MT_EventEliteDungeon)
			{
				if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
				{
					this._matchCurCount.text = string.Format("{0}", userCount_A);
				}
				else
				{
					this._matchCurCount.text = string.Format("{0}", userCount_B);
				}
			}
			else
			{
				// While the match is still in the Group_RoomSearch state, the searching text is
				// shown in place of the A:B counts, wrapped in an NGUI color tag that [-] closes.
				if(matchInfo.MatchState == MatchState.Group_RoomSearch)
				{
					this._matchCurCount.text = string.Format("[37A0E3]{0}[-]", StringTable.GetString(PParamData_One._ID_TextTable.T_MATCH_SEARCHING));
				}
				else
				{
					this._matchCurCount.text = string.Format("{0}:{1}", userCount_A, userCount_B);
				}
			}


			// 매칭 모드에 따른 그룹 활성화
			switch(this._matchType)
			{
				// Both death match variants write the max count twice around a gap, so
				// MatchMaxCount 4 shows as "4        4", and they use the death match group
				// instead of the normal group.
				case PParamData_One.MapType.MT_DeathMatch:
				case PParamData_One.MapType.MT_DeathMatchAI:
					// 아이콘
					this._modeIcon.spriteName		= "icon_30";
					this._matchCount.text			= string.Format("{0}        {0}", multiMatchingListCellData.MatchInfo.MatchMaxCount);
					// 그룹 활성화
					this._deathMatchGroupGO.SetActive(true);
				break;

				// Elite modes print a single count after leading spaces, so it lines up under one
				// side of the label.
				case PParamData_One.MapType.MT_EliteDungeon:
					// 아이콘
					this._modeIcon.spriteName		= "button_dungeon";
					this._matchCount.text			= string.Format("            {0}", multiMatchingListCellData.MatchInfo.MatchMaxCount);
					// 그룹 활성화
					this._normalMatchGroupGO.SetActive(true);
				break;

				case PParamData_One.MapType.MT_EventEliteDungeon:
					// 아이콘
					this._modeIcon.spriteName		= "button_dungeon";
					this._matchCount.text			= string.Format("            {0}", multiMatchingListCellData.MatchInfo.MatchMaxCount);
					// 그룹 활성화
					this._normalMatchGroupGO.SetActive(true);
				break;

				case PParamData_One.MapType.MT_RVR:
				case PParamData_One.MapType.MT_Occupy:
					// 아이콘
					this._modeIcon.spriteName		= "icon_30";
					this._matchCount.text			= string.Format("{0}        {0}", multiMatchingListCellData.MatchInfo.MatchMaxCount);
					// 그룹 활성화
					this._normalMatchGroupGO.SetActive(true);
				break;

				case PParamData_One.MapType.MT_Arena:
					// 아이콘
					this._modeIcon.spriteName		= "icon_30";
					this._matchCount.text			= string.Format("{0}        {0}", multiMatchingListCellData.MatchInfo.MatchMaxCount);
					// 그룹 활성화
					this._normalMatchGroupGO.SetActive(true);
					break;

				case PParamData_One.MapType.MT_GreatBattle:
					// 아이콘
					this._modeIcon.spriteName = "icon_30";
					this._matchCount.text = string.Format("{0}        {0}", multiMatchingListCellData.MatchInfo.MatchMaxCount);
					// 그룹 활성화
					this._normalMatchGroupGO.SetActive(true);
					break;

				// For an unknown mode both groups stay hidden, while the icon and the count keep
				// whatever a previous binding of this reused cell set.
				default:
					Logger.error("매칭리스트에 알수없는 않는 모드타입 추가, {0}", _matchType);
				break;
			}
		}



		//--------------------------------------------------------------------------------------------------
		// 버튼 콜백 함수
		//--------------------------------------------------------------------------------------------------
		private void _ClickCancelButton()
		{
			// The callback is static, so one handler is shared by every cell. If none has been
			// assigned, a cancel click does nothing.
			if(CancelButtonCallback != null)
			{
				CancelButtonCallback(this._matchType);
			}
		}
	}

	/// <summary>
	/// Matching list window. It keeps its match information current by periodic server requests and
	/// draws it through a reuse grid of MultiMatchingListItem cells.
	/// </summary>
	public class WinMultiMatchingList : WindowBase
	{
		[SerializeField] private UIReuseGrid						_reuseGrid;
		[SerializeField] private GameObject							_closeButton;
		[SerializeField] private GameObject							_resusePrefab;

		private float												_matchInfoRefreshTimer	= 0;



		//------------------------------------------------------------------------------------------
		// 기본 함수
		//------------------------------------------------------------------------------------------
		public WinMultiMatchingList() : base(WinID.MultiMatchingList, UpdateType.Update)
		{ }

		protected override void Awake()
		{
			base.Awake();
			// Set in Awake so the grid already has its cell prefab before any Refresh adds items.
			this._reuseGrid.m_ScrollViewPrefab = this._resusePrefab;
		}
		
		protected override void Start()
        {
			base.Start();
			ButtonHandler.Click(this._closeButton, (ButtonHandler v) => { this._ClickClose(); });
        }

		protected override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();
			// Polling starts only once the window has finished opening, with a full interval
			// before the first request.
			this._matchInfoRefreshTimer = Config.MatchingRefreshTimeSec;
		}
		
		/// <summary>
		/// Counts the timer down to zero and then sends one info request. The timer is held at 0,
		/// which the &gt; 0 guard treats as stopped, until the request's callback restarts it. This
		/// keeps requests from overlapping, and polling stays stopped if that callback never runs.
		/// </summary>
		public override void update(float elapsed_time)
		{
			if (this._matchInfoRefreshTimer > 0.0f)
			{
				this._matchInfoRefreshTimer -= elapsed_time;
				if (this._matchInfoRefreshTimer <= 0.0f)
				{
					this._matchInfoRefreshTimer = 0.0f;
					Logic.MultiMatch.UpdateMatchingInfo(() =>
					{
						this._matchInfoRefreshTimer = Config.MatchingRefreshTimeSec;
					});
				}
			}
		}

		/// <summary>
		/// Rebuilds the whole list from infoList: it clears the grid's cells, data and items, adds
		/// one cell entry per match in list order, then pushes data to the cells once at the end.
		/// An empty list leaves the grid empty.
		/// </summary>
		public void Refresh(List<MultiMatchInfo> infoList)
		{
			this._reuseGrid.RemoveCellAll();
			this._reuseGrid.InitData(null);
			this._reuseGrid.ClearItem(false);

			for(int i = 0; i < infoList.Count; ++i)
			{
				MultiMatchingListCellData cellData = new MultiMatchingListCellData();
				MultiMatchInfo matchInfo = infoList[i];

				// Index is the entry's position in infoList, so cell order follows the order in
				// which the caller supplied the matches.
				cellData.Index = i;
				cellData.MatchInfo = matchInfo;

				this._reuseGrid.AddItem(cellData, false);
			}

			this._reuseGrid.UpdateAllCellData(false);
		}


		//------------------------------------------------------------------------------------------
		// 버튼 함수
		//------------------------------------------------------------------------------------------
		private void _ClickClose()
		{
			this.Close();
		}
	}

	/// <summary>
	/// One row of the daily mission list. It shows the mission's progress and a reward slot, plus
	/// either a reward button or a link button that opens the window where the mission can be done.
	/// </summary>
	public class OnedayMissionItem : UIReuseScrollViewCell
	{
		[SerializeField] private UILabel _titleLabel;
		[SerializeField] private UILabel _descLabel;
		[SerializeField] private UIProgressBar _progressBar;
		[SerializeField] private UILabel _countLabel;
		[SerializeField] private GameObject _completeProgress;
		[SerializeField] private GameObject _button_link;
		[SerializeField] private GameObject _button_reward;
		[SerializeField] private GameObject _completeObj;
		[SerializeField] private GameObject _completeIconObj;
		[SerializeField] private UISprite _completeIcon;
		[SerializeField] private Transform _rewardSlot_trans;
		[SerializeField] private float _completeIconAciveDelayRate = 0.5f;

		private ItemSlot _rewardSlot;
		private int _achivementPParamId;
		private AchievementCellData _cellData;

		private GameObject _fx_reward		= null;

		private const float ITEM_SLOT_SCALE = 0.7f;
		private const string FX_REWARD_PATH = "FX/Prefabs/FXUI/";

		private bool _enableReward = false;

		private void Awake()
		{
			// The reward slot is created here, before Start, and Start sets up the completion icon
			// and the reward effect only when this slot exists.
			_rewardSlot = ItemHelper.CreateItemSlot(_rewardSlot_trans, ITEM_SLOT_SCALE);
			ButtonHandler.Click(_button_reward, _clickReward);
			ButtonHandler.Click(_button_link, _clickLink);
		}

		protected override void Start()
		{
			base.Start();

			// The reward effect is created hidden and attached to the slot's frame sprite. It is
			// shown only after a reward claim succeeds.
			if(_rewardSlot != null)
			{
				_completeIcon.spriteName = Utility.GetResourceLocalizationString(757860);

				var fxPath		= Utility.GetResourceLocalizationString(807432);
				_fx_reward		= FXUIHelper.GetFxUI(FX_REWARD_PATH + fxPath, transform, _rewardSlot.GetFrameSprite(), 0, 10);
				_fx_reward.SetActive(false);
			}
		}

		/// <summary>
		/// Binds one AchievementCellData to this reused cell. It first hides any reward effect left
		/// over from a previous binding, then redraws the labels, the progress, the buttons and the
		/// reward slot.
		/// </summary>
		public override void UpdateData(IReuseCellData CellData)
		{
			var cellData = CellData as AchievementCellData;
			var info = cellData.AchievementInfo;
			// The mission id must be stored before _setButton runs, because the link branch of
			// _setButton looks up the mission data by this id.
			_achivementPParamId = info.PParamID;
			_cellData = cellData;

			if(_fx_reward != null)
			{
				_fx_reward.SetActive(false);
			}

			_titleLabel.text = info.Title;
			// Desc is used as a format string, with ConditionAmount filling {0}.
			_descLabel.text = string.Format(info.Desc, info.ConditionAmount);
			_progress(info.ProgressCount, info.ConditionAmount);
			_setButton(info.State);
			_completeObj.SetActive(info.State == Shared.AchievementState.Received);

			// A claim is allowed only in the Completed state. Received and in-progress missions
			// leave this false, so _clickReward ignores clicks.
			_enableReward = info.State == Shared.AchievementState.Completed;
			
			if (_rewardSlot != null)
			{
				// Item rewards are shown from their item table entry, and any other reward type is
				// shown by its currency type and amount.
				if (info.RewardType == CurrencyType.Item)
				{
					var item = PParam.Instance.GetData_Item(info.RewardParamID);
					_rewardSlot.SetInfo(item, info.RewardAmount, 0, 0, false);
				}
				else
				{
					_rewardSlot.SetInfo((int)info.RewardType, info.RewardAmount);
				}

				// The touch callback captures this binding's info, and it is replaced again on
				// every UpdateData, so it always describes the reward currently shown.
				_rewardSlot.SetCallbackWhenTouch((ItemSlot slot) =>
				{
					ItemHelper.ShowSimpleView(info.RewardType, info.RewardParamID, info.RewardAmount, true, WinID.OnedayMission, 955);
				});
			}
		}

		private void _progress(int progressCount, int conditionAmount)
		{
			// Gives the bar a fraction such as 3 of 5, which is 0.6. The label shows "3 / 5", and
			// the complete marker appears once the progress count reaches the condition amount.
			float rate = (float)progressCount / (float)conditionAmount;

			_progressBar.value = rate;
			_countLabel.text = string.Format("{0} / {1}", progressCount, conditionAmount);
			_completeProgress.SetActive(progressCount >= conditionAmount);
		}

		private void _setButton(Shared.AchievementState state)
		{
			// Received and Completed both show the reward button, but only Completed enables it
			// and labels it as a reward. Received shows it disabled with the complete text, and
			// every other state shows the link button instead.
			bool isReward = (state == Shared.AchievementState.Received || state == Shared.AchievementState.Completed);
			_button_reward.SetActive(isReward);
			_button_link.SetActive(!isReward);

			if (isReward)
			{
				var handler = _button_reward.GetComponent<ButtonHandler>();
				if(handler != null)
				{
					handler.IsEnabledWithColor = (state == Shared.AchievementState.Completed);
				}

				var label = _button_reward.GetComponentInChildren<UILabel>();
				if(label != null)
				{
					var labelText = StringTable.GetString((state == Shared.AchievementState.Completed) ? PParamData_One._ID_TextTable.T_ON_UI_MISSION_BUTTON_REWARD : PParamData_One._ID_TextTable.T_ON_UI_MISSION_BUTTON_COMPLETE);
					label.text = labelText;
				}
			}
			else
			{
				var data = PParam.Instance.GetData_Achievement(_achivementPParamId);
				var handler = _button_link.GetComponent<ButtonHandler>();
				if(handler != null)
				{
					// The link is checked with open set to false, so the button is enabled only
					// when the target content is currently reachable, and no window is opened
					// here.
					handler.IsEnabledWithColor = _missionLink(data.MissionType, data.MissionParam1, data.MissionParam2, data.MissionParam3, false);
				}
			}
		}
		
		private void _clickReward(ButtonHandler btn)
		{
			// Guards against clicks before any data is bound, and against repeat clicks once the
			// reward is claimed or not yet earned.
			if(_cellData == null || _enableReward == false)
			{
				return;
			}

			// The DisplayFX flag stays true from the claim until _Clear runs after the effect
			// ends.
			UI.WinOnedayMission.DisplayFX = true;

			// 요청 성공되면 화면 갱신됨.
			Logic.Achievement.Req_AchievementReward(_cellData.AchievementInfo.PParamID, false, () =>
			{
				// Cleared as soon as the server confirms, so further clicks during the effect are
				// ignored.
				_enableReward = false;

				// 해당 도전과제의 보상을 얻었습니다.
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_ACH_REWARD_MSG_02, 
					Utility.GetCostName(_cellData.AchievementInfo.RewardType, _cellData.AchievementInfo.RewardParamID), _cellData.AchievementInfo.RewardAmount);

				if (_fx_reward != null)
				{
					_fx_reward.SetActive(true);
				}

				// The row is redrawn locally as Received right away, instead of waiting for the
				// list refresh that _Clear triggers later.
				_setButton(Shared.AchievementState.Received);
				_completeObj.SetActive(true);
				_completeIconObj.SetActive(false);
				// Both timers use the effect's duration. With a 2 second effect and the default
				// rate of 0.5, the complete icon appears at 1 second and _Clear runs at 2 seconds.
				HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_fx_reward) * _completeIconAciveDelayRate, _ShowCompleteIcon);
				HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_fx_reward), _Clear);
            });
		}
		//===============================================
		void _ShowCompleteIcon()
		{
			// The icon object was hidden when the claim succeeded and is shown here partway
			// through the reward effect.
			if(this._completeIconObj != null)
				this._completeIconObj.SetActive(true);
			else
				Logger.error("OnedayMissionItem의 _completeIconObj가 null 이다!!!");

		}
		//===============================================

		void _Clear()
		{
			// Runs when the reward effect ends: it hides the effect, resets DisplayFX and asks for
			// the daily list to be refreshed, which rebinds the rows.
			if (_fx_reward != null)
			{
				_fx_reward.SetActive(false);
			}

			UI.WinOnedayMission.DisplayFX = false;
			PO.Logic.Achievement.Refresh_Oneday();
		}

		private void _clickLink(ButtonHandler btn)
		{
			// The same dispatch as the availability check in _setButton, but with open set to
			// true, so the target window is actually opened.
			var data = PParam.Instance.GetData_Achievement(_achivementPParamId);
			_missionLink(data.MissionType, data.MissionParam1, data.MissionParam2, data.MissionParam3, true);
		}

		/// <summary>
		/// Maps a mission type to its target screen. When open is false it only reports whether the
		/// target is reachable, and when open is true it also opens it. Unlisted mission types
		/// return false, which leaves the link button disabled.
		/// </summary>
		private bool _missionLink(int missionType, int missionParam1, int missionParam2, int missionParam3, bool open)
		{
			switch ((PParamData_One.AchievementMission)missionType)
			{
				case PParamData_One.AchievementMission.AM_DungeonClearCount: return _linkDungeonClearCount(missionParam1, missionParam2, missionParam3, open);
				case PParamData_One.AchievementMission.AM_ModeEnd:	  return _linkModeEnd(missionParam1, missionParam2, missionParam3, open);
				case PParamData_One.AchievementMission.AM_SkillLevelUpCount: 
				case PParamData_One.AchievementMission.AM_SKillPointClearCount: return _linkSkill(open);
				case PParamData_One.AchievementMission.AM_ItemDecomposeCount:
				case PParamData_One.AchievementMission.AM_Itemsell :       return _linkBag(open);
				case PParamData_One.AchievementMission.AM_EnchantCount :        return _linkItemWork(open, WinItemWork.eTabCategory.Enchant);
				case PParamData_One.AchievementMission.AM_ItemPromotionCount :  return _linkItemWork(open, WinItemWork.eTabCategory.Promotion);
				case PParamData_One.AchievementMission.AM_EnchantSuccessCount : return _linkItemWork(open, WinItemWork.eTabCategory.Succession);
				case PParamData_One.AchievementMission.AM_EnchantLBCount :      return _linkItemWork(open, WinItemWork.eTabCategory.BreakLimit);
				case PParamData_One.AchievementMission.AM_RideEvolveCount :     return _linkRide(open);
				case PParamData_One.AchievementMission.AM_PurchaseGoods :  return _linkShop(open);
			}

			return false;
		}

		/// <summary>
		/// Returns true when linking must be blocked because of the current map. A map whose
		/// MapType is Dungeon is given type 5 without a table lookup, and any other map uses its
		/// Type from the map table. Only a resulting type of 1 allows links.
		/// </summary>
		private bool _checkCurrentMap()
		{
			// Loading 연출 중에는 아직 ResourceID가 신규맵으로 변화하기 전이라 비활성화
			var changeMap = SingletonMB<World>.Instance.CurrentMapInfo;
			int mapType;

			if(changeMap.MapType == MapType.Dungeon)
			{
				mapType = 5;
			}
			else
			{
				mapType = PParam.Instance.GetData_Map(changeMap.ResourceID).Type;
			}
			
			return (mapType != 1);
		}

		/// <summary>
		/// 던전 클리어 횟수
		/// </summary>
		private bool _linkDungeonClearCount(int missionParam1, int missionParam2, int missionParam3, bool open)
		{
			// Two modes: a positive missionParam1 names one specific dungeon info entry, and
			// otherwise missionParam3 names a dungeon type.
			bool bOpen = false;

			if(_checkCurrentMap())
			{
				return false;
			}

			if (missionParam1 > 0)
			{
				PParamData_One._ID_DungeonInfo dungeonInfo = (PParamData_One._ID_DungeonInfo)missionParam1;
				// The check goes through the enum name. An undefined value's ToString is its
				// number, which IsDefined rejects, so ids missing from the enum return false.
				if (System.Enum.IsDefined(typeof(PParamData_One._ID_DungeonInfo), dungeonInfo.ToString()) == false)
				{
					return false;
				}

				var dungeonInfoData = PParam.Instance.GetData_DungeonInfo((int)dungeonInfo);

				// 해당 던전을 열수 있는지 체크한다
				ContentsVersionController.ContentsType contentsType = dungeonTypeToContentsType((PParamData_One.DungeonType)dungeonInfoData.Type);
				if (contentsType == ContentsVersionController.ContentsType.None)
				{
					return false;
				}

				ContentsInfo itemInfo = Singleton<ContentsVersionController>.Instance.contentsInfos[contentsType];
				if (itemInfo == null)
				{
					return false;
				}

				// The content must be open on the server and also open for this player. Otherwise
				// the link reports false and nothing is opened.
				bOpen = itemInfo.isServerOpen && itemInfo.isOpen;
				if (open && bOpen)
				{
					switch ((PParamData_One.DungeonType)dungeonInfoData.Type)
					{
						case PParamData_One.DungeonType.Story:
							WinStory winStory = SingletonMB<World>.Instance.getMainUI().GetWindow<WinStory>(WinID.Story);

							// For story dungeons the window is first primed with the dungeon's
							// list index and its info id when a list entry exists, so it opens at
							// that dungeon. Without an entry it opens unprimed.
							var storyDungeonListData = PParam.GetStoryDungeonListByDungeonInfoID((int)dungeonInfo);
							if(storyDungeonListData != null)
							{
								winStory.InitGotoWidow(new object[] { storyDungeonListData.Index, (int)dungeonInfo });
							}
							winStory.Open(WinID.DungeonSelectAdventure, true);
							break;

						case PParamData_One.DungeonType.ChallengeTower:
							Logic.ChallengeTower.OpenChallengeTowerWindow(PParam.Instance.GetData_DungeonRepresent(11));
							break;

						case PParamData_One.DungeonType.OrdealCave:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinOrdealCave>(WinID.OrdealCave).Open(WinID.DungeonSelectAdventure, true);
							break;

						case PParamData_One.DungeonType.GoldMine:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinGoldMine>(WinID.GoldMine).Open(WinID.DungeonSelectAdventure, true);
							break;

						case PParamData_One.DungeonType.Daily:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinDaily>(WinID.Daily).Open(WinID.DungeonSelectAdventure, true);
							break;

						case PParamData_One.DungeonType.Elite:
							WinEliteDungeon winElite = SingletonMB<World>.Instance.getMainUI().GetWindow<WinEliteDungeon>(WinID.Elite);
							// The elite window is primed with the dungeon's paired map before it
							// opens.
							winElite.InitGotoWidow(new object[] { dungeonInfoData.PairMapID });
							winElite.Open(WinID.DungeonSelectAdventure, true);
							break;

						default:
							break;
					}
				}

				return bOpen;
			}

			{
				// Fallback when missionParam1 is not positive: the dungeon type comes from
				// missionParam3, and the matching entry window opens without a specific dungeon
				// preselected.
				PParamData_One.DungeonType dungeonType = (PParamData_One.DungeonType)missionParam3;
				if (!System.Enum.IsDefined(typeof(PParamData_One.DungeonType), dungeonType.ToString()))
				{
					return false;
				}

				// 해당 던전을 열수 있는지 체크한다
				ContentsVersionController.ContentsType contentsType = dungeonTypeToContentsType(dungeonType);
				if (contentsType == ContentsVersionController.ContentsType.None)
				{
					return false;
				}

				ContentsInfo itemInfo = Singleton<ContentsVersionController>.Instance.contentsInfos[contentsType];
				if (itemInfo == null)
				{
					return false;
				}

				bOpen = itemInfo.isServerOpen && itemInfo.isOpen;
				if (open && bOpen)
				{
					switch (dungeonType)
					{
						case PParamData_One.DungeonType.Maze:           // dungeonInfo에서 링크되므로 우선 예외 처리
						case PParamData_One.DungeonType.GuildRaid:      // dungeonInfo에서 링크되므로 우선 예외 처리
						case PParamData_One.DungeonType.Test:           // dungeonInfo에서 링크되므로 우선 예외 처리
							break;

						case PParamData_One.DungeonType.Story:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinStory>(WinID.Story).Open(WinID.DungeonSelectAdventure, true);
							break;

						case PParamData_One.DungeonType.ChallengeTower:
							Logic.ChallengeTower.OpenChallengeTowerWindow(PParam.Instance.GetData_DungeonRepresent(11));
							break;

						case PParamData_One.DungeonType.GoldMine:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinGoldMine>(WinID.GoldMine).Open(WinID.DungeonSelectAdventure, true);
							break;

						case PParamData_One.DungeonType.OrdealCave:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinOrdealCave>(WinID.OrdealCave).Open(WinID.DungeonSelectAdventure, true);
							break;

						case PParamData_One.DungeonType.Daily:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinDaily>(WinID.Daily).Open(WinID.DungeonSelectAdventure, true);
							break;

						case PParamData_One.DungeonType.Elite:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinEliteDungeon>(WinID.Elite).Open(WinID.DungeonSelectAdventure, true);
							break;

						case PParamData_One.DungeonType.Arena:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinArena>(WinID.Arena).Open(WinID.DungeonSelectChallenge, true);
							break;

						case PParamData_One.DungeonType.BattleRoyal:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinDeathmatch>(WinID.Deathmatch).Open(WinID.DungeonSelectChallenge, true);
							break;
					}
				}
			}

			return bOpen;
		}

		private bool _linkModeEnd(int missionParam1, int missionParam2, int missionParam3, bool open)
		{
			if(_checkCurrentMap())
			{
				return false;
			}

			// missionParam1 is read as a map type and goes through the same enum-name check,
			// content gate and open-on-request flow as the dungeon links.
			PParamData_One.MapType storeType = (PParamData_One.MapType)missionParam1;
			if (System.Enum.IsDefined(typeof(PParamData_One.MapType), storeType.ToString()))
			{
				// 해당 던전을 열수 있는지 체크한다
				ContentsVersionController.ContentsType contentsType = mapTypeToContentsType(storeType);
				if (contentsType == ContentsVersionController.ContentsType.None)
				{
					return false;
				}

				ContentsInfo itemInfo = Singleton<ContentsVersionController>.Instance.contentsInfos[contentsType];
				if (itemInfo == null)
				{
					return false;
				}

				bool bOpen = itemInfo.isServerOpen && itemInfo.isOpen;
				if (open && bOpen)
				{
					switch (storeType)
					{
						case PParamData_One.MapType.MT_EventEliteDungeon:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinEventDungeon>(WinID.EventDungeon).Open(WinID.DungeonSelectAdventure, true);
							break;

						case PParamData_One.MapType.MT_EliteDungeon:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinEliteDungeon>(WinID.Elite).Open(WinID.DungeonSelectAdventure, true);
							break;

						case PParamData_One.MapType.MT_DeathMatch:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinDeathmatch>(WinID.Deathmatch).Open(WinID.DungeonSelectChallenge, true);
							break;

						case PParamData_One.MapType.MT_Occupy:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinRVROccupyEntry>(WinID.RVROccupyEntry).Open(WinID.DungeonSelectChallenge, true);
							break;

						case PParamData_One.MapType.MT_DeathMatchAI:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinDeathmatch>(WinID.Deathmatch).Open(WinID.DungeonSelectChallenge, true);
							break;

						case PParamData_One.MapType.MT_Arena:
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinArena>(WinID.Arena).Open(WinID.DungeonSelectChallenge, true);
							break;
					}
				}

				return bOpen;
			}

			return false;
		}

		private bool _linkSkill(bool open)
		{
			if (open)
			{
				// The callback is registered before Open so the skill logic can react to the
				// window opening. If the window is not found, nothing opens but the link still
				// reports true.
				var windowBase = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.Skill);
				if (windowBase != null)
				{
					windowBase.addCallbacks(Logic.ActiveSkill.OpenedSkillWindow);
					windowBase.Open(WinID.NONE);
				}
			}

			return true;
		}

		private bool _linkBag(bool open)
		{
			if (open)
			{
				var windowBase = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.Bag);
				if (windowBase != null)
				{
					windowBase.addCallbacks(Logic.Items.OnOpenBagWindowTab);
					windowBase.Open(WinID.NONE);
				}
			}

			return true;
		}

		/// <summary>
		/// The tab is set before Open so the item work window opens directly on the tab that fits
		/// the mission.
		/// </summary>
		private bool _linkItemWork(bool open, WinItemWork.eTabCategory tab)
		{
			if (open)
			{
				var winItemWork = (Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.ItemWork) as WinItemWork);
				winItemWork.SetCurrentTab(tab);
				winItemWork.Open(WinID.NONE);
			}

			return true;
		}

		private bool _linkRide(bool open)
		{
			if (open)
			{
				var windowBase = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.Ride);
				if (windowBase != null)
				{
					windowBase.Open(WinID.NONE);
				}
			}

			return true;
		}

		/// <summary>
		/// The skill, bag, item work, ride and shop links never depend on map or content state, so
		/// they always return true and their link buttons are always enabled.
		/// </summary>
		private bool _linkShop(bool open)
		{
			if (open)
			{
				Logic.Shop.OpenRelayShop();
			}
			return true;
		}

		/// <summary>
		/// Translates a dungeon type into the content gate key. Types without an entry map to None,
		/// which the callers treat as not linkable.
		/// </summary>
		private ContentsVersionController.ContentsType dungeonTypeToContentsType(PParamData_One.DungeonType type)
		{
			switch (type)
			{
				case PParamData_One.DungeonType.Story:          return ContentsVersionController.ContentsType.Story;
				case PParamData_One.DungeonType.ChallengeTower: return ContentsVersionController.ContentsType.ChallengeTower;
				case PParamData_One.DungeonType.GoldMine:       return ContentsVersionController.ContentsType.GoldMine;
				case PParamData_One.DungeonType.OrdealCave:     return ContentsVersionController.ContentsType.OrdealCave;
				case PParamData_One.DungeonType.Daily:          return ContentsVersionController.ContentsType.DailyGolem;
				case PParamData_One.DungeonType.Elite:          return ContentsVersionController.ContentsType.Elite;
				case PParamData_One.DungeonType.Arena:          return ContentsVersionController.ContentsType.TeamBattle;
				default:                                        return ContentsVersionController.ContentsType.None;
			}
		}

		/// <summary>
		/// Both death match map types share one gate, and arena maps use the same gate key as the
		/// Arena dungeon type. Unlisted map types give None.
		/// </summary>
		private ContentsVersionController.ContentsType mapTypeToContentsType(PParamData_One.MapType type)
		{
			switch (type)
			{
				case PParamData_One.MapType.MT_EventEliteDungeon:   return ContentsVersionController.ContentsType.EventDungeon;
				case PParamData_One.MapType.MT_EliteDungeon:        return ContentsVersionController.ContentsType.Elite;
				case PParamData_One.MapType.MT_DeathMatch:          return ContentsVersionController.ContentsType.MT_DeathMatch;
				case PParamData_One.MapType.MT_SingleDungeon:       return ContentsVersionController.ContentsType.Story;
				case PParamData_One.MapType.MT_Occupy:              return ContentsVersionController.ContentsType.MT_RVROccupy;
				case PParamData_One.MapType.MT_DeathMatchAI:        return ContentsVersionController.ContentsType.MT_DeathMatch;
				case PParamData_One.MapType.MT_Arena:               return ContentsVersionController.ContentsType.TeamBattle;
				default:                                            return ContentsVersionController.ContentsType.None;
			}
		}
	}
}
