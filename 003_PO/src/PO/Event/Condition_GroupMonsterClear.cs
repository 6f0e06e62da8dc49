/*
 * Counts kills across every monster group whose GroupID matches parameter 1, and runs the actions
 * once the remaining count falls to parameter 2's percentage of the total spawn count.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.Event
{
	/********************************
	@GroupMonsterClear
	Parameter
	1: SpawnGroupID
	2: 남은 몬스터 수의 퍼센트
	Usage: GroupMonsterClear, 1, 30
	********************************/
	public class Condition_GroupMonsterClear : Condition
	{
		private List<MonsterGroupInfo> _targetGroupList = new List<MonsterGroupInfo>();

		private int _totalMonsterCount;
		private int _currentMonsterCount;

		private int _groupID = -1;
		private int _remainTargetCount;
		private int _remainMonsterPercent;

		protected override void _SetupParameter()
		{
			// 파라미터 초기화
			Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _groupID);
			Helper.ConvertTo(_GetParameter(ParamIdx._2), ref _remainMonsterPercent);
		}

		public override void PostCreated()
		{
			// 파라미터에 부합하는 몬스터팀 색인
			var groupList = Singleton<Register>.Instance.getMonsterGroupList();
			for (int i = 0; i < groupList.Count; ++i)
			{
				var group = groupList[i];
				if (group.GroupID == _groupID)
				{
					_targetGroupList.Add(group);
					_totalMonsterCount += group.SpawnCount;
				}
			}

			_currentMonsterCount = _totalMonsterCount;
			// Example: groups totalling 20 spawns at 30 percent give 20 / 100 * 30 = 6, so the
			// actions run on the 14th kill; 7 spawns at 30 percent give 2.1, rounded to 2.
			_remainTargetCount = Mathf.RoundToInt(_totalMonsterCount / 100.0f * _remainMonsterPercent);

			Singleton<MessageCenter>.Instance.Add<Message_GroupMonsterClear>(_OnTrigger, (sender, msg) =>
			{
				return (_targetGroupList.Exists((v) => v.Tag == msg.MonsterTag && v.GroupID == msg.GroupID));
			}, false);
		}

		private void _OnTrigger(object sender, Message_GroupMonsterClear msg)
		{
			_currentMonsterCount--;

			if (_currentMonsterCount <= _remainTargetCount)
			{
				_ExecuteAction(msg, true);
				// With the list empty, the filter matches no message, so counting stops after the
				// actions run.
				_targetGroupList.Clear();
			}
		}
	}
}
