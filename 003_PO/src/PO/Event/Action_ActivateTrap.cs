using System;

namespace PO.Event
{
	/// <summary>
	/// <para> Trap_Tag에 해당하는 함정을 작동 시킨다. 타격 가능 상태가 된다. </para>
	/// <para> ex) Action_ActivateTrap(Trap_Tag) </para>
	/// </summary>
	sealed public class Action_ActivateTrap : Action
	{
		string _trap_tag = string.Empty;

		protected override void _SetupParameter()
		{
			Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _trap_tag);
		}

		public override void PostCreated()
		{
		}

		/// <summary>
		/// Every trap whose tag equals the configured tag is armed, not just the first one. The
		/// main hero is passed as the unit doing the activating. If no tag matches, nothing
		/// happens.
		/// </summary>
		protected override void _Execute(Message message)
		{
			HeroRef main_hero_ref = World.Instance.getMainHero();

			var traps = Singleton<TrapManager>.Instance.GetTrapInfos();
			foreach (var item in traps)
			{
				TrapRef trap_ref = item.Key;

				// This is an exact, case-sensitive string comparison, so the tag in the map script
				// must match the trap's tag character for character.
				if (_trap_tag == item.Value.Tag)
					Singleton<TrapManager>.Instance.ActivateTrap(trap_ref, main_hero_ref.asUnit());
			}
		}
	}
}
