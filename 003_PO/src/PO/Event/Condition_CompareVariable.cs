using System.Collections.Generic;

namespace PO.Event
{
	/// <summary>
	/// This condition executes when every listed variable equals its target value, and the matches
	/// are counted from the last execution.
	/// </summary>
	public class Condition_CompareVariable : Condition
	{
		private class CompareVariable
		{
			public string Key;
			public int Value;    // enum int or bool
			public bool IsEqual;
		}

		// Key =  OpenBoss_01
		// Value = true
		private List<CompareVariable> _compareList = new List<CompareVariable>();

		private List<string> _compareKeys = new List<string>();
		private List<int> _compareValues = new List<int>();
		// 러닝시 사용한 변수들을 초기화 할지 유무
		private bool _onceCheck = false;

		protected override void _SetupParameter()
		{
			//OnceCheck,KeyList,Value
			Helper.ConvertToOnceCheck(_GetParameter(ParamIdx._1), ref _onceCheck);
			// Keys and values are paired by index, so the value list must be at least as long as
			// the key list.
			Helper.ConvertTo(_GetParameter(ParamIdx._2), ref _compareKeys);
			Helper.ConvertTo(_GetParameter(ParamIdx._3), ref _compareValues);
		}

		public override void PostCreated()
		{
			// Key,Value 적절한지 체크 로그 찍어주기위해
			for (int i = 0; i < _compareKeys.Count; ++i)
			{
				var key = _compareKeys[i];
				var value = _compareValues[i];

				// For a duplicated key, the first value is kept and the duplicate is logged.
				if (!_compareList.Exists((v) => v.Key == key))
				{
					var variable = new CompareVariable();
					variable.Key = key;
					variable.Value = value;
					// The starting match state comes from the variable's current value in the
					// Register.
					variable.IsEqual = (Singleton<Register>.Instance.GetVariableValue(variable.Key) == variable.Value);

					_compareList.Add(variable);
				}
				else
				{
					Logger.error("EventSystem오류: 같은키 중복사용, key:{0}", key);
				}
			}

			Singleton<MessageCenter>.Instance.Add<Message_CompareVariable>(_OnTrigger, (sender, msg) =>
			{
				return _compareList.Exists(v => v.Key == msg.Key);
			}, false);
		}

		private void _OnTrigger(object sender, Message_CompareVariable msg)
		{
			// The subscription filter guarantees this key exists in the list.
			var compareVariable = _compareList.Find((v) => v.Key == msg.Key);
			compareVariable.IsEqual = (compareVariable.Value == msg.Value);

			// bool, int 대입후 모두 값이 일치할때. OnceCheck 적용 가능.
			// OnceCheck 없이 호출될 시 값이 같은상태로 CompareVariable 메세지 받아 옵션 변수에 따라
			// 연속적 호출 가능성 있음.
			if (compareVariable.IsEqual)
			{
				// 모든 변수가 True 상태일때 Execute
				if (!_compareList.Exists((v) => v.IsEqual == false))
				{
					// All flags are cleared before executing, so a later execution needs a fresh
					// matching message for every key. For example, with keys A and B both matched,
					// the condition fires, and after that a new A match alone does not fire it.
					for (int i = 0; i < _compareList.Count; ++i)
					{
						_compareList[i].IsEqual = false;
					}

					_ExecuteAction(msg, _onceCheck);
				}
			}
		}
	}
}
