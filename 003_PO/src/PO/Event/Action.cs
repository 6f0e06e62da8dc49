using System.Collections.Generic;

namespace PO.Event
{
	public abstract class Action
	{
		public ActionType Type { get; private set; }

		protected bool _stop;

		// 액션 호출시 한번만 실행되는 옵션
		private bool _executeOnce;

		protected Condition _ownerCondition;

		// 액션에 전달된 파라미터
		private Dictionary<ParamIdx, string> _data = new Dictionary<ParamIdx, string>(Comparer.EventParamIdxComparer.Instance);

		public void Init(ActionType type, string[] data, Condition condition)
		{
			Type = type;

			// The parameters must be stored before _SetupParameter reads them.
			_AddParameter(data);
			_SetupParameter();

			_ownerCondition = condition;
		}

		protected abstract void _SetupParameter();

		// ShowArea 같은 경우 챕터가 로드될 때 액션이 포스트 생성된다.
		// 실질적인 리소스가 필요하지 않는 포스트 생성 코드는 모두 한곳에 모아두자~
		public virtual void PostCreated()
		{

		}

		public void Execute(Message message)
		{
			if (_stop)
			{
				return;
			}

			_Execute(message);

			// An execute-once action stops after its first run until Resume is called.
			if (_executeOnce)
			{
				_stop = true;
			}
		}

		protected abstract void _Execute(Message message);

		public void Resume()
		{
			_stop = false;
		}

		public void Stop()
		{
			_stop = true;
		}

		protected void _SetExecuteOnce()
		{
			_executeOnce = true;
		}

		private void _AddParameter(string[] data)
		{
			// Entry 0 is the action's type name, so parameter numbering starts at 1.
			for (int i = 1; i < data.Length; ++i)
			{
				_data.Add((ParamIdx)i, data[i]);
			}
		}

		protected string _GetParameter(ParamIdx index)
		{
			if (_data.TryGetValue(index, out string str))
			{
				// Each parameter can be read only once; a second read, like a missing index,
				// returns an empty string.
				_data.Remove(index);
				return str;
			}

			return string.Empty;
		}
	}
}
