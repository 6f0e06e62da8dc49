using System;

namespace PO.Event
{
	/// <summary>
	/// <para> Trap_Tag에 해당하는 함정을 더 이상 작동되지 않도록 비활성화한다. </para>
	/// <para> ex) Action_DeactivateTrap(Trap_Tag)</para>
	/// </summary>
	sealed public class Action_DeactivateTrap : Action
	{
		string _trap_tag = string.Empty;

		protected override void _SetupParameter()
		{
			Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _trap_tag);
		}

		public override void PostCreated()
		{
		}

		protected override void _Execute(Message message)
		{
			// Every trap whose tag matches is disabled, not just the first. If none match, nothing
			// happens.
			var traps = Singleton<TrapManager>.Instance.GetTrapInfos();
			foreach (var item in traps)
			{
				TrapRef trap_ref = item.Key;

				// This is an exact, case-sensitive string comparison with each trap's tag.
				if (_trap_tag == item.Value.Tag)
					Singleton<TrapManager>.Instance.DeactivateTrap(trap_ref);
			}
		}
	}
}
