/*
 * Plays a cutscene once and, when it ends, posts a Message_CheckCallback with the configured
 * callback name. Setup reads the cutscene file name, the active name, an optional main-quest
 * condition and the callback name. When the main-quest check fails, the callback is posted at once
 * and the cutscene is not played. As an IConnectListner, the action holds back the callback while
 * the game server is disconnected and posts it on reconnection.
 */
namespace PO.Event
{
    public sealed class Action_PlayCutScene : Action, IConnectListner
    {
        private string _cutscene_file_name = string.Empty;
        private string _cutscene_name = string.Empty;
        private string _callbackName = string.Empty;

        private int _mainQuestPParamId;

        //재 접속 여부
        private bool _reconnecting;

        //서버접속이 끊긴 상황에서 체크를 위한 플래그
        private bool _reserveCutSceneFinish;

        protected override void _SetupParameter()
        {
            // 실행할 컷씬의 파일 이름
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._1), ref _cutscene_file_name);

            // 실행할 컷씬의 액티브 이름
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._2), ref _cutscene_name);


            //아칸드 메인퀘스트 조건
            Helper.ConvertToQuestPParamID(_GetParameter(ParamIdx._3), ref _mainQuestPParamId, AllianceType.Arkand);

            //벨잡 메인퀘스트 조건
            Helper.ConvertToQuestPParamID(_GetParameter(ParamIdx._4), ref _mainQuestPParamId, AllianceType.Belzabue);

            //이벤트가 종료되면 다음 컨디션으로 넘어가도록 구현
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._5), ref _callbackName);

        }

        public override void PostCreated() 
        {
            _SetExecuteOnce();
        }

        protected override void _Execute(Message message)
        {
            // 던젼이 끝난 상황에는 컷씬 안보여줌.
            if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.Dungeon_Single )
            {
                GameMode.Dungeon_Single gameMode = SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Single>();
                // In a single-player dungeon that has an over reason, or less than 1 of remaining
                // time, no cutscene is played and no callback is posted.
                bool bIsExistOverReason = (gameMode == null) ? false : gameMode.IsExistOverReason();
                bool isTimeOut = Account.Instance.DungeonManager.RemainTime < 1;
                if (bIsExistOverReason || isTimeOut)             // NOTE: 던전 보상을 기다리는 도중에 끊김현상 발생하는 문제 보완.
                {
                    return;
                }
            }

			// If a cutscene is already playing, this execution fails with an error and also posts
			// no callback.
			if (World.Instance.CutsceneManager != null && World.Instance.CutsceneManager.IsPlayingCutScene())
			{
				Logger.error("Action_PlayCutScene {0} 실패, 이미 플레이중인 컷씬이 있다", _cutscene_file_name);
                return;
			}

            if (Logic.Quest.IsProgressMainQuest(_mainQuestPParamId) == true)
            {
                // With the callback name none, in any case, the cutscene plays with no finish
                // handler, so nothing is posted when it ends.
                if (_callbackName.ToLower() == "none")
                {
                    SingletonMB<World>.Instance.PlayCutscene(_cutscene_file_name, _cutscene_name, null, true);
                }
                else
                {
                    SingletonMB<World>.Instance.PlayCutscene(_cutscene_file_name, _cutscene_name, _CutsceneFinished, true);
                }
            }
            else
            {
                // On this path the callback is posted even when its name is none.
                _CutsceneFinished();
            }

        }

        private void _CutsceneFinished()
        {
            // While disconnected, the finish is only recorded, and OnReconnectedGameServer posts
            // it once the connection returns.
            if(_reconnecting == true)
            {
                _reserveCutSceneFinish = true;
                return;
            }

            //콜백 호출, 콜백을 수행한 가장 먼저 처리될 로컬맵용 이벤트메세지 핸들러가 처리합니다
            Message_CheckCallback msg = new Message_CheckCallback();
            msg.CallbackName = _callbackName;
            PO.Singleton<MessageCenter>.Instance.Post(null, msg);
        }

        /// <summary>
        /// Clears the flag before replaying the reserved finish, so _CutsceneFinished posts the
        /// message instead of reserving it again.
        /// </summary>
        public void OnReconnectedGameServer()
        {
            _reconnecting = false;

            if(_reserveCutSceneFinish == true)
            {
                _reserveCutSceneFinish = false;
                _CutsceneFinished();
            }
        }

        public void OnDisconnectedGameServer()
        {
            _reconnecting = true;
        }
    }
}
