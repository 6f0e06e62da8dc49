/*
 * Entry window for the head battle. Awake binds the enter and score-info buttons, mirrors the
 * minimap icons for one alliance and sets the beta flag. Once the window has opened it fills two
 * reward slots from the reward group tables and shows the experience reward for the hero's level.
 * It then enables the enter button when the content is open. Entering sends a matching-group
 * request and closes the window in that request's callback. The timer helpers work out the seconds
 * to the next occupy event, using server time when it is known.
 */
using System.Collections.Generic;
using System.Linq;
using PO.Logic;
using PParam3;
using UnityEngine;
using System;
using ZENMERO;

namespace PO.UI
{
	public class WinHeadBattle : WindowBase
	{
		[SerializeField] private GameObject				_expGroup1;
		[SerializeField] private GameObject				_expGroup2;
		[SerializeField] private GameObject				_enterButton;
		[SerializeField] private GameObject				_guideButton;
		[SerializeField] private GameObject				_scoreInfoButton;
		[SerializeField] private UISprite[]				_minimapIcons;
		[SerializeField] private ItemSlot[]				_rewardSlot;
		[SerializeField] private UILabel				_labelStateTimer;
		[SerializeField] private UILabel				_labelRewardExp_Group1;
		[SerializeField] private UILabel				_labelRewardExp_Group2;
		[SerializeField] private UILabel				_labelRewardBeyondExp_Group2;
		[SerializeField] private GameObject				_betaFlag;
		[SerializeField] private WigHeadBattleScoreInfoPopup _wigHeadBattleScoreInfoPopup;
		
		private double									_timerModeRemainTimeSec;
		private int										_timerTextID;
		private string									_timerTextColor = "FFFFFF";
		private bool									_isUpdateContentsUI;

		public


		WinHeadBattle()
			: base(WinID.HeadBattle, UpdateType.Update)
		{
		}
		protected override void Awake()
		{
			base.Awake();
			// 바인딩
			ButtonHandler.Click( _enterButton,			e => { _ClickEnter(); } );
			ButtonHandler.Click( _scoreInfoButton,		e => { _ClickScoreInfo(); } );

			// 미니맵 아이콘 좌우 교체
			_SetMiniMapIcons();
			
			{				
				// Whether to show the beta flag comes from the content version controller for the
				// great battle content; the flag object is optional.
				bool bEnableBetaTag = Singleton<ContentsVersionController>.Instance.IsDisplay_BetaTag(PParamData_One._ID_ContentsControll.ID_GreatBattle);
				if( _betaFlag != null )
				{					
					_betaFlag.SetActive( bEnableBetaTag );
				}
			}
		}
		
		public override void update(float elapsed_time)
		{
		}
		protected override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();

			_SetPParamData(PParamData_One._ID_RVRReward.RVR_Reward_GreatBattle);
			_RefreshEXPReward(PParamData_One._ID_RVRReward.RVR_Reward_GreatBattle);

			RefreshBtnState();
		}
		public void RefreshBtnState()
		{
			// Returns early while the window is inactive, leaving the button as it was.
			if( IsActive() == false )
			{
				return;
			}
			// 명시적/영구 오픈컨텐츠, 오픈된 시간제이벤트매치에 해당하면 열어준다.
			bool bEnable = false;
			// Either condition is enough to enable entry: the great battle open event is open, or
			// its map type is always open. With neither, the button stays disabled.
			if( Singleton<Account>.Instance.OpenEventContainer.IsOpendContents( PParamData_One.OpenEventType.OET_GreatBattle ) == true )
			{
				bEnable = true;
			}
			if( Singleton<Account>.Instance.MultiMatchContainer.IsAllTimeOpen( PParamData_One.MapType.MT_GreatBattle ) == true )
			{
				bEnable = true;
			}
			// Sets both the handler's enabled state and the sprite and label colors, so the look
			// matches whether the button responds.
			_enterButton.GetComponent<ButtonHandler>().IsEnabledWithColor = bEnable;
			Utility.SetColorAtButtonSpriteAndLabel( _enterButton, bEnable );
		}
		private void _ClickEnter()
		{
			// The window closes only when the request's callback runs.
			HeadBattle.Req_MatchingGroup_Create( () => { Close( false ); } );
		}
		private void _ClickGuide()
		{
			var wigGuide = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.Guide) as WinGuide;
			// Init comes before Open, so the guide window opens already set to this guide entry.
			wigGuide.Init( PParamData_One._ID_GuideInfo.GUIDE_OCCUPYRULE );
			wigGuide.Open( WinID.NONE );
		}
		private void _ClickScoreInfo()
		{
			_wigHeadBattleScoreInfoPopup.Open();
		}
		private void _SetTimerDescription(int textTableID, int remainTimeSec, string strColor)
		{
			Utility.GetRemainTime(remainTimeSec);
		}
		private void _updateContentsOpenInfo()
		{
			// Type Occupy의 이벤트 그룹을 찾는다.
			OpenEventInfo eventInfo = Singleton<Account>.Instance.OpenEventContainer.FindOpenEventInfo(PParamData_One.OpenEventType.OET_Occupy);
			// UtcNow is only a fallback; server time replaces it when daily reset info exists.
			DateTime now = DateTime.UtcNow;
			DailyResetTimeInfo dailyResetTimeInfo = Singleton<Account>.Instance.TimeContainer.DailyResetTimeInfo;
			if (dailyResetTimeInfo == null)
			{
				Logger.error("ModeItem :: DailyResetTimeInfo 를 찾을수 없다, 일단 UtcNow로 할당");
			}
			else
			{
				now = dailyResetTimeInfo.ServerTimeNow;
			}

			if (eventInfo != null)
			{
				OpenEventInfo o = eventInfo;
				// An open event counts down to its NextDestTime with one text id in orange; any
				// other state counts down to the same time with another id in yellow.
				if (o.EventState == Shared.OpenEventState.Open)
				{
					// The cast drops fractions, so 90.7 seconds becomes 90.
					_timerModeRemainTimeSec = (int)(o.NextDestTime - now).TotalSeconds;
					_timerTextID = 113735;
					_timerTextColor = "FF6600";
				}
				else
				{
					_timerModeRemainTimeSec = (int)(o.NextDestTime - now).TotalSeconds;
					_timerTextID = 113734;
					_timerTextColor = "FFFF00";
				}
			}

			else
			{
				// With no event info, the next start time is taken from the OpenEventInfo table
				// rows whose Type is 4.
				List<PParamData_One.Data_OpenEventInfo> occupyContetnesList = PParam.FindDataList<int, PParamData_One.Data_OpenEventInfo>(PParam.GetAllData_OpenEventInfo(), v => v.Type == 4);

				if (occupyContetnesList != null && 0 < occupyContetnesList.Count)
				{
					DateTime mm = Singleton<Account>.Instance.OpenEventContainer.GetNextEventTime(occupyContetnesList);

					_timerModeRemainTimeSec = (int)(mm - now).TotalSeconds;
					_timerTextID = 113734;
					_timerTextColor = "FFFF00";
				}
				else
				{
					// 컨텐츠를 못찾으면 리소스만 갱신해볼 수 있도록 설정
					_timerModeRemainTimeSec = 0.1f;
					_timerTextID = 113734;
					_timerTextColor = "FFFF00";
				}
			}

			_SetTimerDescription(_timerTextID, (int)_timerModeRemainTimeSec, _timerTextColor);
		}
		private void _CheckUpdateContentsUI()
		{
			// The refresh runs only while the flag is false.
			if (_isUpdateContentsUI)
			{
				return;
			}
			_isUpdateContentsUI = false;

			_updateContentsOpenInfo();
			RefreshBtnState();
		}
		private void _RefreshEXPReward(PParamData_One._ID_RVRReward rewardId)
		{
			var expTable = PParam.Instance.GetAllData_ExpTable();
			// A level at or past the table's row count is treated as maximum level: with 100 rows,
			// level 100 shows group 2, which has the extra beyond-exp label.
			if (Singleton<Account>.Instance.CurrentHeroData.Level >= expTable.Count)
			{
				_expGroup1.SetActive(false);
				_expGroup2.SetActive(true);
			}
			else
			{
				_expGroup1.SetActive(true);
				_expGroup2.SetActive(false);
			}

			// Looks for the row matching both the reward id and the hero's current level; if there
			// is none, all three labels show "0" and an error is logged.
			PParamData_One.Data_RVRExpSet _DTSet = PParam.FindData<int, PParamData_One.Data_RVRExpSet>(PParam.Instance.GetAllData_RVRExpSet(), x => x.RVRReward == (int)rewardId && x.Level == Singleton<Account>.Instance.CurrentHeroData.Level);
			if (_DTSet != null)
			{
				_labelRewardExp_Group1.text = _DTSet.ChearExp.ToString();
				_labelRewardExp_Group2.text = _DTSet.ChearExp.ToString();
				_labelRewardBeyondExp_Group2.text = _DTSet.BeyondExp.ToString();
			}
			else
			{
				_labelRewardExp_Group1.text = "0";
				_labelRewardExp_Group2.text = "0";
				_labelRewardBeyondExp_Group2.text = "0";

				Logger.error("점령전입장UI 갱신중 획득경험치 표시를 하려고 했는데 {0}타입이면서 Level 이 {1}인 데이터를 테이블에서 찾을 수 없다.", rewardId, Singleton<Account>.Instance.CurrentHeroData.Level);
			}
		}
		private void _SetPParamData(PParamData_One._ID_RVRReward rewardId)
		{
			var rewardData = PParam.Instance.GetData_RVRReward((int)rewardId);
			if (rewardData != null)
			{
				// Only the first displayable row of the win reward group fills slot 0; the join
				// reward group fills slot 1 in the same way.
				var winReward = PParam.FindDataList<int, PParamData_One.Data_RewardGroupInfo>(PParam.Instance.GetAllData_RewardGroupInfo(), v => v.Group == rewardData.Reward_Win && v.RewardDisplay == 1);
				if (winReward != null && winReward.Count > 0)
				{
					var reward = winReward[0];
					if (reward.RewardDisplay == 1)
					{
						Logic.Items.SetReward(_rewardSlot[0], (PParamData_One.CostType)reward.RewardType, reward.RewardParam, 0, false, -1);
					}
				}

				var joinReward = PParam.FindDataList<int, PParamData_One.Data_RewardGroupInfo>(PParam.Instance.GetAllData_RewardGroupInfo(), v => v.Group == rewardData.Reward_Join && v.RewardDisplay == 1);
				if (joinReward != null && joinReward.Count > 0)
				{
					var reward = joinReward[0];
					if (reward.RewardDisplay == 1)
					{
						Logic.Items.SetReward(_rewardSlot[1], (PParamData_One.CostType)reward.RewardType, reward.RewardParam, 0, false, -1);
					}
				}
			}
		}
		private void _SetMiniMapIcons()
		{
			if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Belzabue)
			{
				
				// Swaps the first half of the icons with the second half: with 8 icons, 0↔4, 1↔5,
				// 2↔6 and 3↔7.
				var subCount = _minimapIcons.Length / 2;
				for (var i = 0; i < subCount; ++i)
				{
					_SwapSpriteName(_minimapIcons[i], _minimapIcons[i + subCount]);
				}

				// Turning 180 degrees around the up axis mirrors these icons horizontally; indices
				// up to 7 need at least 8 icons in the array.
				_minimapIcons[0].transform.Rotate(Vector3.up,180);
				_minimapIcons[1].transform.Rotate(Vector3.up, 180);
				_minimapIcons[2].transform.Rotate(Vector3.up, 180);
				_minimapIcons[5].transform.Rotate(Vector3.up, 180);
				_minimapIcons[6].transform.Rotate(Vector3.up, 180);
				_minimapIcons[7].transform.Rotate(Vector3.up, 180);
			}
		}
		private void _SwapSpriteName(UISprite src, UISprite dst)
		{
			// Only the sprite names trade places; positions and transforms stay with each sprite.
			var dstSprite = dst.spriteName;
			dst.spriteName = src.spriteName;
			src.spriteName = dstSprite;
		}
	}
}
