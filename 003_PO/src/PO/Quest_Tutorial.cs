using UnityEngine;

namespace PO
{
    /// <summary>
    /// Sets up the tutorial at Init, and starts it on progress when the map condition is met.
    /// </summary>
    public class Quest_Tutorial : QuestBase
    {
        public override void Init(QuestInfo info)
        {
            base.Init(info);

            // Runs on every Init, whatever the target type.
            PO.Logic.Tutorial.InitTutorial(GetQuestPParamID());
        }

        public override void ProgressStart()
        {
            base.ProgressStart();

            // Only quests whose target type is Tutorial start the tutorial here.
            if (_info.TargetType != QuestTargetType.Tutorial)
            {
                return;
            }

            // 목표맵이 없을 경우는 튜토리얼 시작 바로 실행
            if (_info.TargetMapID == 0)
            {
                // Checking that a tutorial has not already started avoids starting one twice.
                if (false == SingletonMB<PO.UI.TutorialManager>.Instance.IsStartTutorial)
                {
                    PO.Logic.Tutorial.StartTutorial();
                }
            }
            // 목표맵이 다를 경우 해당맵이 호출될때 튜토리얼이 시작할수 있도록 수행 목표 설정
            else
            {
                // On a different map nothing starts here.
                if (_info.TargetMapID == SingletonMB<World>.Instance.CurrentMapResourceID)
                {
                    if (false == SingletonMB<PO.UI.TutorialManager>.Instance.IsStartTutorial)
                    {
                        PO.Logic.Tutorial.StartTutorial();
                    }
                }
            }
        }

        public override void Completed()
        {
            base.Completed();

            // 튜토리얼 진행중에 강제로 진행중이던 퀘스트를 받은경우 튜토리얼 UI 닫기 처리
            SingletonMB<PO.UI.TalkBoxManager>.Instance.CloseImmediately(PO.UI.eTalkBoxType.TutorialMiniPortrait, false);
        }
    }
}
