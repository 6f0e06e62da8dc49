/*
 * Switches the game into and out of an in-game cutscene mode as a global cutscene event, depending
 * on the Start flag. Start events lock the Escape key, take input away from the hero, put the hero
 * and camera anchor into cutscene state, and hide world UI, labels, bubbles, alarms and damage
 * numbers. End events undo this. Trigger runs at most once per instance. Stop also runs the end
 * step for end events, so the alreadyEnd flag keeps the restore from running twice when both
 * Trigger and Stop fire.
 */
namespace CinemaDirector
{
    using PO;
    using PO.UI;
    using UnityEngine;
    using UnityEngine.UI;

    [CutsceneItemAttribute("ProjectOne", "ChangeInGameCutSceneMode", CutsceneItemGenre.GlobalItem)]
    public sealed class CDChangeInGameCutSceneMode : CinemaGlobalEvent
    {
        /// <summary>
        /// Set after the first Trigger even when no World exists, so a later Trigger never retries;
        /// nothing here clears it.
        /// </summary>
        private bool _alreadyTrigger;
        /// <summary>
        /// Shared guard for both paths into _ModeEnd (Trigger and Stop), so hero, input and UI are
        /// restored only once.
        /// </summary>
        private bool alreadyEnd = false;

        /// <summary>
        /// True makes this a start event; false makes it an end event that also restores on Stop.
        /// </summary>
        public bool Start;
        public bool CameraControll = true;
        public float CameraReturnTime = 0.75f;
        public float ReturnPosOffsetY = 0f;
        public float ReturnViewOffsetY = 0f;

        /// <summary>
        /// Trigger this instance.
        /// </summary>
        public override void Trigger()
        {
            if (_alreadyTrigger)
            {
                return;
            }

            if (SingletonMB<World>.Instance != null)
            {
                if (Start)
                {
                    _ModeStart();
                }
                else
                {
                    _ModeEnd();
                }
            }

            _alreadyTrigger = true;
        }

        /// <summary>
        /// Reverse this instance.
        /// </summary>
        public override void Reverse()
        {
        }

        /// <summary>
        /// Stop this instance.
        /// </summary>
        public override void Stop()
        {
            // Start 때는 Stop 해도 원복하지 않음
            if (Start)
            {
                return;
            }

            _ModeEnd();
        }

        private void _ModeStart()
        {
            SingletonMB<World>.Instance.LockEscapeKey(LockEscapeKeyType.CutsceneInGameMode);

            Singleton<HeroController>.Instance.disable();
            SingletonMB<World>.Instance.getMainHero().@get().setState(UnitState.Type.CutScene, true);

            SingletonMB<CameraAnchor>.Instance.SetCutSceneState(true);

            if (CameraControll)
            {
                SingletonMB<CameraAnchor>.Instance.gameObject.transform.position = Vector3.zero;

                Camera cam = SingletonMB<CameraAnchor>.Instance.CurrentCamera;
                // The camera is enabled and activated only if one is present; with no current
                // camera the anchor stays at the origin but nothing is switched on.
                if (cam != null)
                {
                    SingletonMB<CameraAnchor>.Instance.Enable(this);

                    cam.gameObject.SetActive(true);
                }
            }

            // 컷신 도중에 말풍선 비활성화
            Singleton<ChatManager>.Instance.BubbleManager.SetVisibleAllBubble(false);

            var world_main_ui = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
            world_main_ui.Hide();
            world_main_ui.GetWindowManager().CloseWindowAll( PO.UI.WinID.PowerSave );

            if (WigMainMenu.IsMenuOpen)
            {
                var main_menu = world_main_ui.WigMainMenu;
                if (main_menu != null)
                {
                    main_menu.CloseMainMenu();
                }
            }

            world_main_ui.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE);
            world_main_ui.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE);

            //커맨드 렙어 돌려보내기
            Singleton<Manager>.Instance.UnitLabelManager.HideAll();
            Singleton<Manager>.Instance.QuestMarkManager.HideAll();
            Singleton<Manager>.Instance.SimpleTargetManager.Clear(true);

            // 타겟 UI 숨김....
            SingletonMB<World>.Instance.TargetUnitManager.Hide();

            SingletonMB<TalkBoxManager>.Instance.CloseImmediately(eTalkBoxType.Bubble);

            Singleton<Manager>.Instance.HideFadingCover(0f);

            Singleton<Manager>.Instance.DamageFlotter.EnabledFlot = false;
            Singleton<Manager>.Instance.RefreshShieldHelper(null);

            // 경보제 없애기
            Singleton<Manager>.Instance.AlarmPopupManager.Hide();
        }

        private void _ModeEnd()
        {
            if (alreadyEnd == true)
            {
                return;
            }

            // Checked again here because Stop calls this directly, without going through Trigger's
            // World check.
            if (SingletonMB<World>.Instance == null)
            {
                return;
            }

            SingletonMB<World>.Instance.UnLockEscapeKey(LockEscapeKeyType.CutsceneInGameMode);

            Singleton<HeroController>.Instance.enable(false);
            HeroRef hero_ref = SingletonMB<World>.Instance.getMainHero();
            Hero hero = hero_ref.@get();

            // Returns the hero from the CutScene state set in _ModeStart to Idle.
            hero.setState(UnitState.Type.Idle, true);

            // Re-applies the root GameObject's current position and rotation to the hero, so the
            // hero's own position matches wherever that object ended up during the cutscene.
            Transform target_tf = (hero_ref).@get().getRootGameObject().transform;

            hero.setPosition(target_tf.position);
            hero.setRotation(target_tf.rotation);

            SingletonMB<CameraAnchor>.Instance.SetCutSceneState(false);
            
            if (CameraControll)
            {
                // Removes an Image component from the current camera's GameObject, only when this
                // event controls the camera.
                GameObject.Destroy(SingletonMB<CameraAnchor>.Instance.CurrentCamera.GetComponent<Image>());
            }

            // 다음 대화가 있으면 UI 복구는 컷신매니저의 NextTalk 처리에 맡긴다.
            bool is_need_return_duration = true;
            // When the cutscene manager reports a next talk, the UI stays hidden for that talk;
            // input, hero state and camera are still restored above. A missing manager counts as
            // no next talk.
            if (SingletonMB<World>.Instance.CutsceneManager != null)
            {
                if (SingletonMB<World>.Instance.CutsceneManager.ExistNextTalk)
                {
                    is_need_return_duration = false;
                }
            }

            if (is_need_return_duration)
            {
                Singleton<ChatManager>.Instance.BubbleManager.SetVisibleAllBubble(true);
                Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindowManager().JustShowAllWindow();

                //커맨드 렙어 가져오기
                Singleton<Manager>.Instance.UnitLabelManager.ShowAll();
                Singleton<Manager>.Instance.QuestMarkManager.ShowAll();
                Singleton<Manager>.Instance.SimpleTargetManager.Show();

                SingletonMB<World>.Instance.TargetUnitManager.Show();

                Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().Show();

                Singleton<Manager>.Instance.AlarmPopupManager.Show();
            }

            // Outside the branch, so damage numbers come back even when a next talk keeps the UI
            // hidden.
            Singleton<Manager>.Instance.DamageFlotter.EnabledFlot = true;

            alreadyEnd = true;
        }

    }
}
