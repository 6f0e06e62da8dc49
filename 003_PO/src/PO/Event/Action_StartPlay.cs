/*
 * Starts play through World when an event runs it, and waits for a Message_StartPlay instead if
 * the world has not finished loading yet.
 */
namespace PO.Event
{
	/********************************
	@StartPlay
	Usage: StartPlay
	********************************/
	public sealed class Action_StartPlay : Action
	{
		protected override void _SetupParameter()
		{
		}

		public override void PostCreated()
		{
			// Makes the base Execute run _Execute only once, until Resume is called.
			_SetExecuteOnce();
		}

		protected override void _Execute(Message message)
		{
			if (SingletonMB<World>.Instance.LoadCompleted)
			{
				SingletonMB<World>.Instance.StartPlay();
			}
			else
			{
				Singleton<MessageCenter>.Instance.Add<Message_StartPlay>(_OnTrigger, null, true);
			}
		}

		private void _OnTrigger(object sender, Message_StartPlay msg)
		{
			SingletonMB<World>.Instance.StartPlay();
		}
	}
}
