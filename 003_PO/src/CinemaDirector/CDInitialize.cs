/*
 * Global event that puts the game into cutscene mode: it locks the escape key, then _Init hides
 * the world UI, camera control, labels, markers and popups. For a movie-file cutscene, _Init waits
 * until the CDPlayMovie under the same parent reports its movie ready, plus a 0.25-second timer,
 * and the fading cover is shown meanwhile. Otherwise _Init runs at once. Nothing happens without a
 * World instance, and reversing does nothing.
 */
using UnityEngine;
using PO;
using PO.UI;


namespace CinemaDirector
{
	[CutsceneItem("ProjectOne", "Initialize", CutsceneItemGenre.GlobalItem)]
	public sealed class CDInitialize : CinemaGlobalEvent
	{
		[SerializeField]
		bool _movieFileCutScene;

		public override void Trigger()
		{
			if (World.Instance == null)
				return;

			World.Instance.LockEscapeKey(LockEscapeKeyType.CutscenePlaying);

			if (_movieFileCutScene)
			{
				// This expects a CDPlayMovie under this item's parent. The assignment replaces any
				// earlier OnMovieReady handler.
				CDPlayMovie play_movie = transform.parent.GetComponentInChildren<CDPlayMovie>();
				play_movie.OnMovieReady = () =>
				{
					CoroutineDelegate.Instance.startTimer(0.25f, () => { _Init(); });
				};

				Singleton<PO.UI.Manager>.Instance.ShowFadingCover(false, 0f);
			}
			else
			{
				_Init();
			}
		}

		public override void Reverse() { }

		private void _Init()
		{
			// This item is passed as the owner of the render limit and of the camera disable and
			// deactivate calls.
			Options.temporaryLimitRender(this, false, true);
			SingletonMB<CameraAnchor>.Instance.Disable(this);
			SingletonMB<CameraAnchor>.Instance.Deactivate(this);

			Singleton<ChatManager>.Instance.BubbleManager.SetVisibleAllBubble(false);

			WorldMainUI world_main_ui = Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>() as WorldMainUI;

			world_main_ui.Hide();

			world_main_ui.GetWindowManager().CloseWindowAll(WinID.PowerSave);

			// An open main menu is closed, and the setup below goes on.
			if (WigMainMenu.IsMenuOpen)
			{
				WigMainMenu wigMainMenu = world_main_ui.WigMainMenu;

				if (wigMainMenu != null)
				{
					wigMainMenu.CloseMainMenu();
				}
			}

			// Item and potion detail popups on the middle layer are destroyed rather than hidden.
			Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<ItemDetailInfo>(PO.UI.Manager.Layer.MIDDLE, "");
			Singleton<PO.UI.Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<PotionDetailInfo>(PO.UI.Manager.Layer.MIDDLE, "");
			
			Singleton<PO.UI.Manager>.Instance.UnitLabelManager.HideAll();
			Singleton<PO.UI.Manager>.Instance.QuestMarkManager.HideAll();
			Singleton<PO.UI.Manager>.Instance.SimpleTargetManager.Clear(true);
			World.Instance.TargetUnitManager.Hide();
			TalkBoxManager.Instance.CloseImmediately(eTalkBoxType.Bubble, false);

			Singleton<PO.UI.Manager>.Instance.HideFadingCover(0f);
			Singleton<PO.UI.Manager>.Instance.DamageFlotter.EnabledFlot = false;

			Singleton<PO.UI.Manager>.Instance.RefreshShieldHelper(null);

			Singleton<PO.UI.Manager>.Instance.AlarmPopupManager.Hide();
		}
	}
}
