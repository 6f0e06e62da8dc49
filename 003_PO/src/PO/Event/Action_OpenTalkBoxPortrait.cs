/*
 * Opens a portrait-style talk box for a talk ID, under the same optional main-quest condition as
 * the bubble action. When a callback name other than none is configured, finishing the final talk
 * posts a Message_CheckCallback carrying that name through MessageCenter. PostCreated limits the
 * action to one execution.
 */
namespace PO.Event
{
    public sealed class Action_OpenTalkBoxPortrait : Action
    {
        private PParam3.PParamData_One._ID_Talk _talkID;
        private int _mainQuestPParamId;
        private string _callbackName = string.Empty;


        protected override void _SetupParameter()
        {
            Helper.ConvertTo<PParam3.PParamData_One._ID_Talk>(_GetParameter(ParamIdx._1), ref _talkID);

            //아칸드 메인퀘스트 조건
            Helper.ConvertToQuestPParamID(_GetParameter(ParamIdx._2), ref _mainQuestPParamId, AllianceType.Arkand);

            //벨잡 메인퀘스트 조건
            Helper.ConvertToQuestPParamID(_GetParameter(ParamIdx._3), ref _mainQuestPParamId, AllianceType.Belzabue);

            //이벤트가 종료되면 다음 컨디션으로 넘어가도록 구현
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._4), ref _callbackName);
        }

        public override void PostCreated()
        {
            _SetExecuteOnce();
        }

        protected override void _Execute(Message message)
        {
            if (_mainQuestPParamId != 0)
            {
                QuestBase main = Account.Instance.QuestContainer.Find(QuestType.Main, _mainQuestPParamId);
                if (main == null)
                {
                    // 메인퀘스트 진행안하는 유저는 무시
                    return;
                }
                if (main.GetState() != QuestState.Progress && main.GetState() != QuestState.Achieve)
                {
                    // 메인퀘스트 진행안하는 유저는 무시
                    return;
                }
            }

                    // Show is called with the talk ID alone, with no speaking unit.
                    PO.UI.TalkBox talkBox = UI.TalkBoxManager.Instance.Show(_talkID);

            if (talkBox == null)
            {
                return;
            }
            // MiniPortrait also counts as a valid type. Other types are logged, but they are still
            // handled below if they are TalkBox_Portrait instances.
            if (talkBox.GetBoxType() != PO.UI.eTalkBoxType.Portrait && talkBox.GetBoxType() != PO.UI.eTalkBoxType.MiniPortrait)
            {
                Logger.error("대화창 액션이 잘못된 타입의 박스를 열었다. talkID{0}", _talkID);
            }

            // Without a TalkBox_Portrait there is nowhere to register the close callback, so the
            // action stops here.
            PO.UI.TalkBox_Portrait portraitTalkBox = talkBox as UI.TalkBox_Portrait;
            if (portraitTalkBox == null)
            {
                return;
            }

            bool hasCallbackName = string.IsNullOrEmpty(_callbackName) == false;
            // The none check ignores case, so None or NONE also disables the callback.
            bool isNotNoneCallbackName = _callbackName.ToLower() != "none";
            if (hasCallbackName && isNotNoneCallbackName)
            {
                portraitTalkBox.FinalTalkCloseCallback = _talkFinished;
            }
        }
        /// <summary>
        /// Receives the finished talk ID but does not use it. Only the configured callback name is
        /// posted, with a null sender.
        /// </summary>
        private void _talkFinished(int finishTalkID)
        {
            //콜백 호출, 콜백을 수행한 가장 먼저 처리될 로컬맵용 이벤트메세지 핸들러가 처리합니다
            Message_CheckCallback msg = new Message_CheckCallback();
            msg.CallbackName = _callbackName;
            PO.Singleton<MessageCenter>.Instance.Post(null, msg);
        }
    }
}
