/*
 * Runs its actions when a Message_CheckCallback arrives whose CallbackName equals parameter 1.
 */
namespace PO.Event
{
	/*************************************
	@CheckCallback
	Usage:	CheckCallback,Callback
	*************************************/
	public class Condition_CheckCallback : Condition
	{
		private string _callbackName = string.Empty;

		protected override void _SetupParameter()
		{
			Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _callbackName);
		}

		public override void PostCreated()
		{
			// The filter compares names, so each instance reacts only to its own callback and
			// ignores all others.
			Singleton<MessageCenter>.Instance.Add<Message_CheckCallback>(_OnTrigger, (sender, msg) => msg.CallbackName == _callbackName, true);
		}

		private void _OnTrigger(object sender, Message_CheckCallback msg)
		{
			_ExecuteAction(msg, true);
		}
	}
}
