/*
 * Gates content by guild progress: the area named by parameter 3 is switched on at load, and when
 * a Message_CheckGuildLevel meets both thresholds the actions run and that area is switched off.
 */
namespace PO.Event
{
	/******************************************
	@CheckGuildLevel
	Parameter
	1: 길드 스테이지
	2: 길드 레벨
	Usage: CheckGuildLevel,StageStep,Level
	******************************************/
	public class Condition_CheckGuildLevel : Condition
	{
		private string _doorCheckAreaName = string.Empty;

		private int _stageStep;
		private int _guildLevel;
		private Area _enterArea;

		protected override void _SetupParameter()
		{
			Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _stageStep);
			Helper.ConvertTo(_GetParameter(ParamIdx._2), ref _guildLevel);
			// If no area matches this name, _enterArea stays null and both SetActive steps are
			// skipped.
			Helper.ConvertTo(_GetParameter(ParamIdx._3), ref _doorCheckAreaName);
		}

		public override void PostCreated()
		{
			_enterArea = Singleton<AreaManager>.Instance.getArea(_doorCheckAreaName);
			if (_enterArea != null)
			{
				_enterArea.gameObject.SetActive(true);
			}

			Singleton<MessageCenter>.Instance.Add<Message_CheckGuildLevel>(_OnTrigger, null, false);
		}

		private void _OnTrigger(object sender, Message_CheckGuildLevel msg)
		{
			if (_stop)
			{
				return;
			}

			// Both checks use >=; with thresholds of stage 2 and level 3, a message with stage 2
			// and level 4 passes, while stage 1 and level 4 does not.
			if (msg.GuildLevel >= _guildLevel && msg.StageStep >= _stageStep)
			{
				if (!_executed)
				{
					if (msg.ShowOpenMessage)
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(739563);
					}
				}

				_ExecuteAction(msg, true);

				if (_enterArea != null)
				{
					_enterArea.gameObject.SetActive(false);
				}
			}
		}
	}
}
