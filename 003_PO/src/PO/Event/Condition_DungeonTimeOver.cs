/*
 * Runs its actions when a Message_DungeonTimeOver arrives, passing false as the second argument of
 * _ExecuteAction; it takes no parameters.
 */
namespace PO.Event
{
	/**********************************************
	@DungeonTimeOver
	Usage: DungeonTimeOver
	**********************************************/
	public class Condition_DungeonTimeOver : Condition
	{
		public override void PostCreated()
		{
			Singleton<MessageCenter>.Instance.Add<Message_DungeonTimeOver>(_OnTrigger, null, true);
		}

		private void _OnTrigger(object sender, Message_DungeonTimeOver msg)
		{
			_ExecuteAction(msg, false);
		}
	}
}
