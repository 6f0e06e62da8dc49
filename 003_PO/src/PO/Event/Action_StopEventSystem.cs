/*
 * Calls Register.StopEventSystem every time it executes; it takes no parameters and sets no
 * execute-once flag, so each execution repeats the call.
 */
namespace PO.Event
{
	/********************************
	@StopEventSystem
	Usage: StopEventSystem
	********************************/
	public sealed class Action_StopEventSystem : Action
	{
		protected override void _SetupParameter()
		{
		}

		public override void PostCreated()
		{
		}

		protected override void _Execute(Message message)
		{
			Singleton<Register>.Instance.StopEventSystem();
		}
	}
}
