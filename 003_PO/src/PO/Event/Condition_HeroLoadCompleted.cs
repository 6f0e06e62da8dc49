/*
 * Runs its actions when a Message_HeroLoadCompleted arrives, taking no parameters and passing
 * false as the second argument of _ExecuteAction.
 */
namespace PO.Event
{
	/**********************************************
	@HeroLoadCompleted
	Usage: HeroLoadCompleted
	**********************************************/
	public class Condition_HeroLoadCompleted : Condition
	{
		public override void PostCreated()
		{
			Singleton<MessageCenter>.Instance.Add<Message_HeroLoadCompleted>(_OnTrigger, null, true);
		}

		private void _OnTrigger(object sender, Message_HeroLoadCompleted msg)
		{
			_ExecuteAction(msg, false);
		}
	}
}
