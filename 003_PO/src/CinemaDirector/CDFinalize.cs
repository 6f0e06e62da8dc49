namespace CinemaDirector
{
    using PO;
    using PO.UI;

    /// <summary>
    /// Ends the cutscene once, whether the timeline reaches this event or is stopped.
    /// </summary>
    [CutsceneItemAttribute("ProjectOne", "Finalize", CutsceneItemGenre.GlobalItem)]
    public sealed class CDFinalize : CinemaGlobalEvent
    {
        /// <summary>
        /// Finalize를 이미 실행했는지 체크..
        /// </summary>
        /// <remarks>
        /// 중복 Trigger를 하지 않기 위해서
        /// </remarks>
        private bool _triggered = false;

        /// <summary>
        /// Trigger this instance.
        /// </summary>
        public override void Trigger()
        {
            TriggerFinalize();
        }

        /// <summary>
        /// Trigger =  Stop
        /// </summary>
        public override void Stop()
        {
            // 다른건 다 멈추고... 정말 마지막으로 가장 마지막에 끝나도록.. 강제로 
            base.Stop();
            // base.Stop runs first. The _triggered guard keeps Stop from repeating a finalize that
            // Trigger already did.
            TriggerFinalize();
        }

        /// <summary>
        /// Reverse this instance.
        /// </summary>
        public override void Reverse()
        {
        }

        private void TriggerFinalize()
        {
            if (_triggered)
            {
                return;
            }

            //.. 이 시점에는 매니저가 이미 없을수 있음
            if (SingletonMB<World>.Instance != null)
            {
                // Releases the CutscenePlaying lock, not the CutsceneInGameMode lock that
                // CDChangeInGameCutSceneMode holds.
                SingletonMB<World>.Instance.UnLockEscapeKey(LockEscapeKeyType.CutscenePlaying);
                SingletonMB<CameraAnchor>.Instance.Enable(this);
                SingletonMB<CameraAnchor>.Instance.Activate(this);

                // 말풍선 다시 활성화
                Singleton<ChatManager>.Instance.BubbleManager.SetVisibleAllBubble(true);
                Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindowManager().JustShowAllWindow();

                Singleton<Manager>.Instance.DamageFlotter.EnabledFlot = true;

                // 카메라 앵커가 NPC 모드이면 조작 가능 상태로 되돌리지 않는다.
                bool isNpcMode = SingletonMB<CameraAnchor>.Instance.getCurrentMode() == CameraMode.Npc;

                // 다음컷씬 존재하는지..
                bool cantMove = false;
                if (SingletonMB<World>.Instance.CutsceneManager != null)
                {
                    cantMove = SingletonMB<World>.Instance.CutsceneManager.ExistNextTalk;
                }
                else
                {
                    PO.Logger.error("CDFinalize 실행 시점은 컷신재생중인데 CutsceneManager가 널???");
                }

                // Hero control and labels come back only outside NPC camera mode with no next talk
                // queued. The target UI and alarm popups below always return.
                if ((!isNpcMode) && (!cantMove))
                {
                    Singleton<HeroController>.Instance.enable(false);

                    //커맨드 렙어 가져오기
                    Singleton<Manager>.Instance.UnitLabelManager.ShowAll();
                    Singleton<Manager>.Instance.QuestMarkManager.ShowAll();
                    Singleton<Manager>.Instance.SimpleTargetManager.Show();

                    Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().Show();
                }

                SingletonMB<World>.Instance.TargetUnitManager.Show();

                Singleton<Manager>.Instance.AlarmPopupManager.Show();
            }

            // This is set even when World was missing, so the restore is not tried again.
            _triggered = true;
        }
    }
}
