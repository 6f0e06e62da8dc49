/*
 * Runs its actions when a Message_LoadCompleted arrives, taking no parameters and passing false to
 * _ExecuteAction.
 */
namespace PO.Event
{
	/**********************************************
	@LoadCompleted
	**********************************************/
	public class Condition_LoadCompleted : Condition
	{
		public override void PostCreated()
		{
			Singleton<MessageCenter>.Instance.Add<Message_LoadCompleted>(_OnTrigger, null, true);
		}

		private void _OnTrigger(object sender, Message_LoadCompleted msg)
		{
			_ExecuteAction(msg, false);
		}
	}
}
