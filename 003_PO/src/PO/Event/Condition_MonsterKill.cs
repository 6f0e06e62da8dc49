/*
 * Tracks kills across spawn teams chosen by paired tag and team index, and runs the actions once
 * the remaining count drops to a percentage of their combined spawn count.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Event
{
	/********************************
	@MonsterKill
	Parameter
	1: 몬스터 고유태그
	2: 스폰 고유 인덱스
	3: 남은 몬스터 수의 퍼센트
	Usage: MonsterKill, BossDragonA, 1, 30
	********************************/
	public class Condition_MonsterKill : Condition
	{
		private List<MonsterTeamSpawnInfo> _targetTeamList = new List<MonsterTeamSpawnInfo>();
		private List<string> _monsterTagList = new List<string>();
		private List<int> _teamIndexList = new List<int>();

		private int _totalMonsterCount;
		private int _currentMonsterCount;

		private int _remainTargetCount;
		private int _remainMonsterPercent;

		protected override void _SetupParameter()
		{
			// 파라미터 초기화
			Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _monsterTagList);
			// The tag and team index lists are paired by position, so the index list needs at
			// least as many entries as the tag list.
			Helper.ConvertTo(_GetParameter(ParamIdx._2), ref _teamIndexList);
			Helper.ConvertTo(_GetParameter(ParamIdx._3), ref _remainMonsterPercent);
		}

		public override void PostCreated()
		{
			for (int i = 0; i < _monsterTagList.Count; ++i)
			{
				var tag = _monsterTagList[i];
				var teamIndex = _teamIndexList[i];

				// 파라미터 태그에 부합하는 몬스터팀 색인
				var matchTeam = Singleton<Register>.Instance.getMonsterSpawnTeamList().Find((v) => v.Tag == tag && v.TeamIndex == teamIndex);
				_targetTeamList.Add(matchTeam);

				// 파라미터 태그와 일치하는 모든 팀의 몬스터 수 합
				_totalMonsterCount += matchTeam.SpawnCount;
			}

			_currentMonsterCount = _totalMonsterCount;
			// Example: teams of 10 and 6 spawns at 25 percent give 16 / 100 * 25 = 4, so the
			// twelfth matching kill runs the actions.
			_remainTargetCount = Mathf.RoundToInt(_totalMonsterCount / 100.0f * _remainMonsterPercent);

			Singleton<MessageCenter>.Instance.Add<Message_MonsterKill>(_OnTrigger, (sender, msg) =>
			{
				return (_targetTeamList.Exists((v) => v.Tag == msg.MonsterTag && v.TeamIndex == msg.TeamIndex));
			}, false);
		}

		private void _OnTrigger(object sender, Message_MonsterKill msg)
		{
			_currentMonsterCount--;
			if (_currentMonsterCount <= _remainTargetCount)
			{
				_ExecuteAction(msg, true);
				// Clearing the list makes the filter reject every later kill message, so later
				// kills are no longer counted.
				_targetTeamList.Clear();
			}
		}
	}
}
