/*
 * Runs its actions when a Message_HideLoading arrives, taking no parameters and passing false to
 * _ExecuteAction.
 */
namespace PO.Event
{
	/**********************************************
	@HideLoading
	Usage: HideLoading
	**********************************************/
	public class Condition_HideLoading : Condition
	{
		public override void PostCreated()
		{
			Singleton<MessageCenter>.Instance.Add<Message_HideLoading>(_OnTrigger, null, true);
		}

		private void _OnTrigger(object sender, Message_HideLoading msg)
		{
			_ExecuteAction(msg, false);
		}
	}
}
