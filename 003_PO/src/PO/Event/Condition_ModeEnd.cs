/*
 * Runs its actions when a Message_ModeEnd arrives, taking no parameters and passing false to
 * _ExecuteAction.
 */
namespace PO.Event
{
	/**********************************************
	@ModeEnd
	Usage: ModeEnd
	**********************************************/
	public class Condition_ModeEnd : Condition
	{
		public override void PostCreated()
		{
			Singleton<MessageCenter>.Instance.Add<Message_ModeEnd>(_OnTrigger, null, true);
		}

		private void _OnTrigger(object sender, Message_ModeEnd msg)
		{
			_ExecuteAction(msg, false);
		}
	}
}
