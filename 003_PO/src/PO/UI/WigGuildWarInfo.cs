/*
 * Shows an ongoing or finished guild war: state text, remaining time, and a detail card for each
 * guild. Refresh fills the cards from GuildOccupyData and stores the match state. While that state
 * is Playing, update polls member counts every 3 seconds and calls GuildWar.RefreshUI every 5
 * seconds. The time label updates every second in any state.
 */
using PO;
using Shared;
using UnityEngine;

namespace PO.UI
{
	public class WigGuildWarInfo : Widget
	{
		[SerializeField]
		private UILabel _stateLabel;

		[SerializeField]
		private UILabel _timeLabel;

		[SerializeField]
		private WigGuildWarGuildDetailInfo _myGuildInfo;

		[SerializeField]
		private WigGuildWarGuildDetailInfo _enemyGuildInfo;

		/// <summary>
		/// Set only by Refresh when the widget is shown; it decides whether update polls.
		/// </summary>
		private GuildMatchType _state;

		private const float MEMBERCHECK_REFRESH_INTERVAL = 3f;

		private float _memberCheckRefreshTimer;

		private const float FINISHCHECK_REFRESH_INTERVAL = 5f;

		private float _finishCheckRefreshTimer;

		private const float REMAINTIME_REFRESH_INTERVAL = 1f;

		private float _remainTime_refreshTimer;

		public WigGuildWarInfo()
			: base(PO.UpdateType.Update)
		{
		}

		public override void update(float elapsed_time)
		{
			// Each timer subtracts its whole seconds instead of resetting to 0, which keeps the
			// fractional overshoot: 1.3 becomes 0.3. For the 3-second timer, 3.2 becomes 0.2, but
			// 4.5 becomes 0.5 because the whole 4 is removed.
			_remainTime_refreshTimer += elapsed_time;
			if (_remainTime_refreshTimer >= 1f)
			{
				_remainTime_refreshTimer -= (int)_remainTime_refreshTimer;
				_timeLabel.text = PO.Logic.GuildWar.GetTimeText();
			}
			// The member and finish timers advance only while Playing, so they resume from their
			// stored values if play begins again.
			if (_state == GuildMatchType.Playing)
			{
				_memberCheckRefreshTimer += elapsed_time;
				if (_memberCheckRefreshTimer >= 3f)
				{
					_memberCheckRefreshTimer -= (int)_memberCheckRefreshTimer;
					_refreshMemeberCount();
				}
				_finishCheckRefreshTimer += elapsed_time;
				if (_finishCheckRefreshTimer >= 5f)
				{
					_finishCheckRefreshTimer -= (int)_finishCheckRefreshTimer;
					PO.Logic.GuildWar.RefreshUI();
				}
			}
		}

		private void _refreshMemeberCount()
		{
			// Counts arrive through the callback when the request completes, and both cards update
			// together.
			PO.Logic.GuildWar.Req_GuildWar_MatchCount(Guild_Contents.Occupy, delegate(int ourCurMember, int ourMaxMemeber, int enemyCurMember, int enemyMaxMember)
			{
				_setmemeberCount(ourCurMember, ourMaxMemeber, enemyCurMember, enemyMaxMember);
			});
		}

		private void _setmemeberCount(int ourCurMemeber, int ourMaxMember, int enemyCurMemeber, int enemyMaxMemeber)
		{
			_myGuildInfo.ShowUerCount(ourCurMemeber, ourMaxMember);
			_enemyGuildInfo.ShowUerCount(enemyCurMemeber, enemyMaxMemeber);
		}

		private void _setGuildInfo(bool isOurGuild, string name, int guildIcon_front, int guildIcon_back, int point, int winCount, int loseCount, int drawCount)
		{
			string frontEmblemImage = string.Empty;
			string backEmblemImage = string.Empty;
			// An emblem id with no table entry leaves its path as an empty string, which is then
			// passed to SetGuildInfo.
			PParam3.PParamData_One.Data_GuildEmblemInfo data_GuildEmblemInfo = PParam.Instance.GetData_GuildEmblemInfo(guildIcon_front);
			if (data_GuildEmblemInfo != null)
			{
				frontEmblemImage = data_GuildEmblemInfo.EmblemImage;
			}
			PParam3.PParamData_One.Data_GuildEmblemInfo data_GuildEmblemInfo2 = PParam.Instance.GetData_GuildEmblemInfo(guildIcon_back);
			if (data_GuildEmblemInfo2 != null)
			{
				backEmblemImage = data_GuildEmblemInfo2.EmblemImage;
			}
			if (isOurGuild)
			{
				_myGuildInfo.SetGuildInfo(name, frontEmblemImage, backEmblemImage, point, winCount, loseCount, drawCount);
			}
			else
			{
				_enemyGuildInfo.SetGuildInfo(name, frontEmblemImage, backEmblemImage, point, winCount, loseCount, drawCount);
			}
		}

		private void _showResultInfo(bool isOurGuild, PParam3.PParamData_One.GameClearType clearType)
		{
			if (isOurGuild)
			{
				_myGuildInfo.ShowGuildwarResult(clearType);
				return;
			}
			// The enemy's result mirrors ours: Win becomes Lose, Lose becomes Win, and anything
			// else is shown as Draw.
			PParam3.PParamData_One.GameClearType gameClearType = PParam3.PParamData_One.GameClearType.GCT_Draw;
			if (clearType == PParam3.PParamData_One.GameClearType.GCT_Win)
			{
				gameClearType = PParam3.PParamData_One.GameClearType.GCT_Lose;
			}
			else if (clearType == PParam3.PParamData_One.GameClearType.GCT_Lose)
			{
				gameClearType = PParam3.PParamData_One.GameClearType.GCT_Win;
			}
			_enemyGuildInfo.ShowGuildwarResult(gameClearType);
		}

		public void Refresh(GuildOccupyData info)
		{
			// Any state other than Playing or Finish hides the widget and returns before _state
			// changes, so the state from the last shown refresh stays.
			if (info.State == GuildMatchType.Playing || info.State == GuildMatchType.Finish)
			{
				base.gameObject.SetActive(true);
			}
			else
			{
				base.gameObject.SetActive(false);
				return;
			}
			_state = info.State;
			_setGuildInfo(true, info.OurGuildData.GuildSimpleData.GuildName, info.OurGuildData.GuildSimpleData.EmblemSymbol, info.OurGuildData.GuildSimpleData.EmblemBackground, info.OurGuildData.Point, info.OurGuildData.Win, info.OurGuildData.Lose, info.OurGuildData.Draw);
			_setGuildInfo(false, info.EnemyGuildData.GuildSimpleData.GuildName, info.EnemyGuildData.GuildSimpleData.EmblemSymbol, info.EnemyGuildData.GuildSimpleData.EmblemBackground, info.EnemyGuildData.Point, info.EnemyGuildData.Win, info.EnemyGuildData.Lose, info.EnemyGuildData.Draw);
			if (info.State == GuildMatchType.Finish)
			{
				// ClearType is cast straight to the enum; _showResultInfo flips it for the enemy
				// card.
				PParam3.PParamData_One.GameClearType clearType = (PParam3.PParamData_One.GameClearType)info.ClearType;
				_showResultInfo(true, clearType);
				_showResultInfo(false, clearType);
				_stateLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_END);
			}
			else
			{
				// Fetches member counts right away instead of waiting for the first 3-second tick.
				_refreshMemeberCount();
				_stateLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_PROCESSING);
			}
		}
	}
}
