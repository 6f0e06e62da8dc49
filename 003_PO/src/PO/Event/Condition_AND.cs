/*
 * Combines child conditions: each child reports through OnTrigger, and once every child has fired
 * since the last reset, the actions run with a null message and all flags are cleared.
 */
using System.Collections.Generic;

namespace PO.Event
{
	public class Condition_AND : Condition
	{
		private Dictionary<Condition, bool> _conditionTable = new Dictionary<Condition, bool>();

		public void AddConditionList(Condition condition)
		{
			if (!_conditionTable.ContainsKey(condition))
			{
				// Area conditions are logged as unsupported but are still added to the table.
				if ((condition.Type == ConditionType.EnterArea) ||
					(condition.Type == ConditionType.ExitArea))
				{
					Logger.error("EventSystem : Condition_AND에 함께 지원할수 없는 ConditionType, {0}", condition.Type);
				}

				_conditionTable.Add(condition, false);
			}
			else
			{
				Logger.error("EventSystem : Condition_AND 에 같은 컨디션을 중복으로 추가하려함, {0}", condition.Type);
			}
		}

		public void OnTrigger(Condition condition)
		{
			if (_conditionTable.ContainsKey(condition))
			{
				_conditionTable[condition] = true;

				// Example with children A and B: A fires and nothing runs; B fires and the actions
				// run; A firing again afterwards starts a new round.
				if (!PParam.ExistsData(_conditionTable, (v) => !v))
				{
					_ExecuteAction(null, false);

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
				Logger.error("EventSystem : 알수없는 컨디션이 Condition_AND 에 트리거됨, {0}", condition.Type);
			}
		}
	}
}
