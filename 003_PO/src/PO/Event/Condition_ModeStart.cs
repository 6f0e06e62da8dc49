/*
 * Runs its actions when a Message_ModeStart arrives, taking no parameters and passing false to
 * _ExecuteAction.
 */
namespace PO.Event
{
	/**********************************************
	@ModeStart
	Usage: ModeStart
	**********************************************/
	public class Condition_ModeStart : Condition
	{
		public override void PostCreated()
		{
			Singleton<MessageCenter>.Instance.Add<Message_ModeStart>(_OnTrigger, null, true);
		}

		private void _OnTrigger(object sender, Message_ModeStart msg)
		{
			_ExecuteAction(msg, false);
		}
	}
}
