/*
 * Tests one main quest against the chosen state: after Message_LoadCompleted it checks the current
 * state once, then rechecks on every Message_MainQuestChanged, and runs the actions when the state
 * matches.
 */
namespace PO.Event
{
	/******************************************
	@CheckMainQuest
	Parameter
	1: 유무
	2: 아칸드 메인 퀘스트 고유번호
	3: 벨자부 메인 퀘스트 고유번호
	Usage: CheckMainQuest,Possess,ArkandQuestID,BelzabueQuestID
	******************************************/
	public class Condition_CheckMainQuest : Condition
	{
		public enum CheckState
		{
			Progress,
			NotProgress,
			Completed,
			NotCompleted,
		}

		private CheckState _checkState;
		private int _mainQuestPParamId;

		protected override void _SetupParameter()
		{
			Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _checkState);
			// Both alliance IDs are written to the same field; which value remains is decided
			// inside Helper.ConvertToQuestPParamID.
			Helper.ConvertToQuestPParamID(_GetParameter(ParamIdx._2), ref _mainQuestPParamId, AllianceType.Arkand);
			Helper.ConvertToQuestPParamID(_GetParameter(ParamIdx._3), ref _mainQuestPParamId, AllianceType.Belzabue);
		}

		public override void PostCreated()
		{
			Singleton<MessageCenter>.Instance.Add<Message_LoadCompleted>((sender, msg) =>
			{
				var messageMainQuestChanged = new Message_MainQuestChanged();
				messageMainQuestChanged.SimpleQuestInfo = new SimpleQuestInfo(QuestType.Main, _mainQuestPParamId);
				// The synthetic message lets the current quest state be tested at load time
				// without waiting for a quest change.
				_OnTrigger(null, messageMainQuestChanged);

				// Because the subscription happens only here, change messages sent before loading
				// completes are not handled by this condition.
				Singleton<MessageCenter>.Instance.Add<Message_MainQuestChanged>(_OnTrigger, null, false);
			}, null, true);
		}

		private void _OnTrigger(object sender, Message_MainQuestChanged msg)
		{
			if (_stop)
			{
				return;
			}

			// Each branch runs the actions and returns on a match; a state that does not match
			// does nothing until the next change message.
			if(_checkState == CheckState.Progress)
			{
				if(Logic.Quest.IsProgressMainQuest(_mainQuestPParamId, false))
				{
					_ExecuteAction(msg, true);
					return;
				}
			}
			else if(_checkState == CheckState.NotProgress)
			{
				if (!Logic.Quest.IsProgressMainQuest(_mainQuestPParamId, false))
				{
					_ExecuteAction(msg, true);
					return;
				}
			}
			else if (_checkState == CheckState.Completed)
			{
				if (Logic.Quest.IsCompletedMainQuest(_mainQuestPParamId))
				{
					_ExecuteAction(msg, true);
					return;
				}
			}
			else if (_checkState == CheckState.NotCompleted)
			{
				if (!Logic.Quest.IsCompletedMainQuest(_mainQuestPParamId))
				{
					_ExecuteAction(msg, true);
					return;
				}
			}
		}
	}
}
