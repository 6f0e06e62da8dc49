using System.Collections;
using System.Collections.Generic;
using Shared;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
	/// <summary>
	/// End screen of the capture battle: the left panel shows the win or loss, both team scores and
	/// the player's own reward, counting up play time, score bars and score numbers one after the
	/// other. Exit leaves the battle for the last field.
	/// </summary>
	public class RVROccupyResult : MonoBehaviour
	{
		[SerializeField]
		protected WigRVROccupyResult_Left _left;

		[SerializeField]
		private float _stepSeconds = 1f;

		private ButtonHandler _exitBtnHandler;

		protected virtual void Awake()
		{
			if (_left == null)
				_left = GetComponentInChildren<WigRVROccupyResult_Left>(true);
			_exitBtnHandler = ButtonHandler.Click(gameObject, "Exit", (ButtonHandler e) => _OnClickExit());
		}

		public Transform GetMinimapRootTransform()
		{
			return _left.GetMinimapRootTransform();
		}

		/// <summary>
		/// Each entry of result is one team; the one whose AllianceType is the player's faction is
		/// the player's team, and its ClearType decides the headline.
		/// </summary>
		public void SetData(string guid_matchid, List<OccupyResult> result, int playTimeSec, bool isGuildWar)
		{
			int myFaction = (int)Singleton<Account>.Instance.CurrentFactionType;
			OccupyResult myTeam = result.Find(t => t.AllianceType == myFaction);
			OccupyResult otherTeam = result.Find(t => t.AllianceType != myFaction);
			if (myTeam == null)
			{
				Logger.error("RVROccupyResult::SetData, no result for the player's team, {0}", guid_matchid);
				return;
			}

			long myHIDX = Singleton<Account>.Instance.CurrentHeroData.HIDX;
			OccupyHeroResult myData = myTeam.OccupyHeroList.Find(t => t.HIDX == myHIDX) ?? new OccupyHeroResult();

			string spriteName;
			switch ((GameClearType)myTeam.ClearType)
			{
				case GameClearType.GCT_Win: spriteName = "Victory_txt"; break;
				case GameClearType.GCT_Lose: spriteName = "Defeat_txt"; break;
				default: spriteName = "Draw_txt"; break;
			}

			_left.SetData(myTeam.TotalDragonBloodPoint, otherTeam == null ? 0 : otherTeam.TotalDragonBloodPoint,
				myTeam.GuildTotalScore, myTeam.GuildAddScore, myData, spriteName, playTimeSec, isGuildWar);
			if ((GameClearType)myTeam.ClearType == GameClearType.GCT_Draw)
				_left.SetPositionDrawImage();

			StopAllCoroutines();
			StartCoroutine(_Play());
		}

		private IEnumerator _Play()
		{
			_left.IncreasePlayTime();
			yield return new WaitForSeconds(_stepSeconds);
			_left.IncreaseGauzeBar();
			yield return new WaitForSeconds(_stepSeconds);
			_left.IncreaseTeamScoreNumber();
			yield return new WaitForSeconds(_stepSeconds);
			_left.SetActiveExpProgressBar(true);
		}

		private void _OnClickExit()
		{
			StopAllCoroutines();
			_left.SetCompletePlayTime();
			_left.SetCompleteGauzeBar();
			_left.SetCompleteTeamScoreNumber();

			Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<RVROccupyResult>(Manager.Layer.TOP, gameObject.name);
			World.Instance.AutoPlayManager.StopAll(false);
			Logic.Map.prepareChangeField(World.Instance.LastestFieldMapInfo);
		}
	}
}
