/*
 * Combines child conditions so that the first child to fire runs the actions at once, later
 * children only mark themselves, and once all have fired the round resets.
 */
using System.Collections.Generic;

namespace PO.Event
{
	public class Condition_OR : Condition
	{
		private Dictionary<Condition, bool> _conditionTable = new Dictionary<Condition, bool>();

		private bool _onceCheck;

		public void AddConditionList(Condition condition)
		{
			if (!_conditionTable.ContainsKey(condition))
			{
				if ((condition.Type == ConditionType.EnterArea) ||
					(condition.Type == ConditionType.ExitArea))
				{
					Logger.error("EventSystem : Condition_OR에 함께 지원할수 없는 ConditionType, {0}", condition.Type);
				}

				_conditionTable.Add(condition, false);
			}
			else
			{
				Logger.error("EventSystem : Condition_OR 에 같은 컨디션을 중복으로 추가하려함, {0}", condition.Type);
			}
		}

		public void OnTrigger(Condition condition)
		{
			if (_conditionTable.ContainsKey(condition))
			{
				_conditionTable[condition] = true;
				
				// Here _onceCheck marks that the current round has already run the actions.
				if (_onceCheck == false)
				{
					_onceCheck = true;
					// 첫 번째 조건만 잡히면 바로 실행
					_ExecuteAction(null, false);
				}

				// Example with A and B: A fires and runs the actions, B fires and completes the
				// round, so A firing next runs them again; with one child, every firing runs them.
				if (!PParam.ExistsData(_conditionTable, (v) => !v))
				{
					_onceCheck = false;

					// 누적되어 있는 조건 초기화
					var conditionArray = new Condition[_conditionTable.Count];
					_conditionTable.Keys.CopyTo(conditionArray, 0);
					for (int i = 0; i < conditionArray.Length; ++i)
					{
						_conditionTable[conditionArray[i]] = false;
					}
				}
			}
			else
			{
				Logger.error("EventSystem : 알수없는 컨디션이 Condition_OR 에 트리거됨, {0}", condition.Type);
			}
		}
	}
}
