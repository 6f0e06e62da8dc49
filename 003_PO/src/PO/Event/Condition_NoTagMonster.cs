/*
 * On each kill of a listed tag, scans every monster the UnitManager holds and runs the actions
 * only when no living monster with a listed tag remains; parameter 1 is the once flag and
 * parameter 2 the tag list.
 */
using System.Collections.Generic;

namespace PO.Event
{
	/******************************************
	@NoTagMonster
	Parameter
	1: 파라미터 One Check / false 면 계속 호출
	2: 야생의 몬스터 태그 리스트
	Usage: NoTagMonster,OnceCheck,TenthBattle_AnimalMonster,..
	******************************************/
	public class Condition_NoTagMonster : Condition
	{
		private List<string> _monsterTagList = new List<string>();
		private bool _onceCheck = false;
		
		protected override void _SetupParameter()
		{
			Helper.ConvertToOnceCheck(_GetParameter(ParamIdx._1), ref _onceCheck);
			Helper.ConvertTo(_GetParameter(ParamIdx._2), ref _monsterTagList);
		}

		public override void PostCreated()
		{
			// 등록되어있는지 테이블 유무체크
			for (int i = 0; i < _monsterTagList.Count; ++i)
			{
				var tag = _monsterTagList[i];
				var exists = Singleton<Register>.Instance.getMonsterList().Exists((v) => v.Tag == tag);
			}

			Singleton<MessageCenter>.Instance.Add<Message_MonsterKill>(_OnTrigger, (sender, msg) =>
			{
				return _monsterTagList.Exists(v => v == msg.MonsterTag);
			}, false);
		}

		private void _OnTrigger(object sender, Message_MonsterKill msg)
		{
			bool isInProgressMonster = false;

			var allMonsters = Singleton<UnitManager>.Instance.getAllMonsters();
			for (int i = 0; i < allMonsters.Count; ++i)
			{
				var mon = allMonsters[i];
				if (Ref.check(mon) == true)
				{
					// Corpses still held by the manager do not count as remaining monsters.
					if(mon.get().isCorpse() == true)
					{
						continue;
					}

					if (_monsterTagList.Exists((v) => v == mon.get().getMonsterTag()))
					{
						// 야생의 몬스터가 아직 리스트에 존재한다. 메세지 보낼수없음
						isInProgressMonster = true;
						// One match is enough to hold the actions back, so the scan stops early.
						break;
					}
				}
			}

			if (!isInProgressMonster)
			{
				// Without the once flag, the actions can run again whenever a later listed kill
				// finds none of those monsters left.
				_ExecuteAction(msg, _onceCheck);
			}
		}
	}
}
