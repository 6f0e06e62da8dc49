/*
 * Drives one button that cycles the in-game camera mode, plus a label naming the current mode.
 * Start places the widget at a fixed local position chosen by game mode type. The click handler
 * steps CameraAnchor through a mode cycle that differs between PVP and other modes. Each step
 * calls changeMode and then SyncOffsetPrevMode with the current hero ID, and the result is saved
 * to PlayerPrefs. ChangeCameraBossView and ChangeCameraPrevView switch into FixedTarget and back
 * to the anchor's last mode, hiding and re-showing the button around it.
 */
using UnityEngine;

namespace PO.UI 
{
	public class WigCameraMode : Widget 
	{
		public WigCameraMode() : base( UpdateType.None ) { }

		[SerializeField]
		GameObject ChangeCameraModeButton;

		[SerializeField]
		private UILabel labelCameraMode;

		ButtonHandler _changeCameraModeButtonHandler;

		protected override void Awake()
		{
			base.Awake();

			// The handler is kept so SetCameraModeLabel can grey the button out while in
			// FixedTarget.
			_changeCameraModeButtonHandler = ButtonHandler.Click( ChangeCameraModeButton, _changeCameraModeButton );
		}

		protected override void Start()
		{
			base.Start();

			// Every mode type not listed in the branches below, PVP_Single included, falls to the
			// last branch at (610, 210).
			PO.GameMode.Type enGameModeType = SingletonMB<World>.Instance.getCurrentGameModeType();

			//1 vs 1 하고나서 3 vs 3도 UI 같음. 같게 처리한다.
			if( enGameModeType == GameMode.Type.PVP_Multi )
			{	
				transform.localPosition = new Vector3( 615f, 215f, 0f );
			}
			else if( enGameModeType == GameMode.Type.Field ||
					 enGameModeType == GameMode.Type.GuildTerritory ||
					 enGameModeType == GameMode.Type.MultiRaid ||
					 enGameModeType == GameMode.Type.Dungeon_Guild ||
					 enGameModeType == GameMode.Type.Dungeon_Single ||
					 enGameModeType == GameMode.Type.Dungeon_Elite)
			{
				transform.localPosition = new Vector3( 480f, 204f, 0f );
			}
			//! 전장, 길드 점령전, 튜토리얼 점령전은 좌측 아이콘 상황에 따라 가변적으로 바뀌므로 강제로 지정함.
			else if( enGameModeType == GameMode.Type.HeadBattle ||
					enGameModeType == GameMode.Type.RVROccupy ||
					enGameModeType == GameMode.Type.RVROccupyTutorial)
			{
				transform.localPosition = new Vector3( 345f, 204f, 0f );
			}
			else
			{
				transform.localPosition = new Vector3( 610f, 210f, 0f );
			}

			UIResolutionSupport.SetResolutionModify(this.gameObject, transform.localScale);
		}

		private void _changeCameraModeButton( ButtonHandler handler )
		{
			// Casting to UnityEngine.Object makes the check use Unity's null comparison, so a
			// destroyed anchor also counts as missing.
			if( (UnityEngine.Object)SingletonMB<CameraAnchor>.Instance == null )
				return;

			// Clicks are ignored while the anchor reports a restore; if it is still on its first
			// camera, the click only restores the field camera and does not advance the cycle.
			if( SingletonMB<CameraAnchor>.Instance.IsCameraRestore() == true )
				return;

			if ( SingletonMB<CameraAnchor>.Instance.IsFirstCamera() == true )
			{
				SingletonMB<CameraAnchor>.Instance.RestoreFieldCamera();
				return;
			}

			if ( (UnityEngine.Object)SingletonMB<World>.Instance != null 
				&& SingletonMB<World>.Instance.IsPlayingCutscene() == true )
			{
				// PvP 컷씬 플레이중에는 카메라 전환하지 않음
				return;
			}

			// A non-null PVP game mode selects the PVP cycle: Manual to Field, Field to
			// Deathmatch, Deathmatch to Manual, and any other mode straight to Deathmatch.
			GameMode.PVP pvpGame = SingletonMB<World>.Instance.getGameMode<GameMode.PVP>();
			if ( pvpGame != null )
			{
				// Both flags must be true; until the match is ready and started, the click does
				// nothing.
				if ( pvpGame.IsReadyGame == false || pvpGame.IsStartGame == false)
				{
					// 컷씬 진행중에는 카메라 이동 금지
					return;
				}

				if ( SingletonMB<CameraAnchor>.Instance.getCurrentMode() == CameraMode.Manual )
				{
					// changeMode is always paired with SyncOffsetPrevMode for the same mode;
					// entering Field or Manual targets the main hero, while entering Deathmatch
					// targets the enemy hero instead.
					SingletonMB<CameraAnchor>.Instance.changeMode( Singleton<Account>.Instance.CurrentHeroID, CameraMode.Field );
					SingletonMB<CameraAnchor>.Instance.SyncOffsetPrevMode( Singleton<Account>.Instance.CurrentHeroID, CameraMode.Field );
					SingletonMB<CameraAnchor>.Instance.setFollowTarget( SingletonMB<World>.Instance.getMainHero() );
				}
				else if ( SingletonMB<CameraAnchor>.Instance.getCurrentMode() == CameraMode.Field )
				{
					SingletonMB<CameraAnchor>.Instance.changeMode( Singleton<Account>.Instance.CurrentHeroID, CameraMode.Deathmatch );
					SingletonMB<CameraAnchor>.Instance.SyncOffsetPrevMode( Singleton<Account>.Instance.CurrentHeroID, CameraMode.Deathmatch );
					SingletonMB<CameraAnchor>.Instance.SetDeathmatchTarget(pvpGame.GetEnemyHero().asUnit());
					SingletonMB<CameraAnchor>.Instance.SetDeathmatchBattle( true );
					SingletonMB<CameraAnchor>.Instance.EnableDeathmatchCameraUpdate();
                }
				else if ( SingletonMB<CameraAnchor>.Instance.getCurrentMode() == CameraMode.Deathmatch )
				{
					SingletonMB<CameraAnchor>.Instance.changeMode( Singleton<Account>.Instance.CurrentHeroID, CameraMode.Manual );
					SingletonMB<CameraAnchor>.Instance.SyncOffsetPrevMode( Singleton<Account>.Instance.CurrentHeroID, CameraMode.Manual );
					SingletonMB<CameraAnchor>.Instance.setFollowTarget( SingletonMB<World>.Instance.getMainHero() );
					// Manual also takes the main hero's facing direction, so the camera starts out
					// looking the way the hero faces.
					SingletonMB<CameraAnchor>.Instance.setDirection( SingletonMB<World>.Instance.getMainHero().@get().getDirection(), 0.0f, true );
				}
				else
				{
					SingletonMB<CameraAnchor>.Instance.changeMode( Singleton<Account>.Instance.CurrentHeroID, CameraMode.Deathmatch );
					SingletonMB<CameraAnchor>.Instance.SyncOffsetPrevMode( Singleton<Account>.Instance.CurrentHeroID, CameraMode.Deathmatch );
					SingletonMB<CameraAnchor>.Instance.SetDeathmatchTarget(pvpGame.GetEnemyHero().asUnit());
					SingletonMB<CameraAnchor>.Instance.SetDeathmatchBattle( true );
					SingletonMB<CameraAnchor>.Instance.EnableDeathmatchCameraUpdate();
                }

				// PVP and non-PVP choices are stored under separate keys, so each keeps its own
				// last mode.
				PlayerPrefs.SetInt("Last_DeathMatch_Camera_Mode", (int)SingletonMB<CameraAnchor>.Instance.getCurrentMode());

				return;
			}

			/// 레이드에서만 사용하던 방식을 다른 곳에도 확장
			if (SingletonMB<CameraAnchor>.Instance.getCurrentMode() == CameraMode.Field)
			{
				SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<Account>.Instance.CurrentHeroID, CameraMode.Manual);
				SingletonMB<CameraAnchor>.Instance.SyncOffsetPrevMode(Singleton<Account>.Instance.CurrentHeroID, CameraMode.Manual);
			}
			else if (SingletonMB<CameraAnchor>.Instance.getCurrentMode() == CameraMode.Manual)
			{
				SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<Account>.Instance.CurrentHeroID, CameraMode.QuarterView);
				SingletonMB<CameraAnchor>.Instance.SyncOffsetPrevMode(Singleton<Account>.Instance.CurrentHeroID, CameraMode.QuarterView);
			}
			else
			{
				SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<Account>.Instance.CurrentHeroID, CameraMode.Field);
				SingletonMB<CameraAnchor>.Instance.SyncOffsetPrevMode(Singleton<Account>.Instance.CurrentHeroID, CameraMode.Field);
			}

			PlayerPrefs.SetInt("Last_Camera_Mode", (int)SingletonMB<CameraAnchor>.Instance.getCurrentMode());
		}

		/// <summary>
		/// Reads the anchor's current mode and leaves the mapping to text to the overload.
		/// </summary>
		public void SetCameraModeLabel()
		{
			CameraMode _mode = SingletonMB<CameraAnchor>.Instance.getCurrentMode();
			SetCameraModeLabel(_mode);
		}

		public void SetCameraModeLabel(CameraMode cameraMode)
		{
			if (labelCameraMode == null)
				return;

			string _labelText = string.Empty;

			if (cameraMode == CameraMode.Field)
			{
				_labelText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_CAMERA_MODE_AUTO);
			}
			else if (cameraMode == CameraMode.Manual)
			{
				_labelText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_CAMERA_MODE_MANUAL);
			}
			else if (cameraMode == CameraMode.QuarterView)
			{
				_labelText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_CAMERA_MODE_QUARTERVIEW);
			}
			else if (cameraMode == CameraMode.Deathmatch)
			{
				_labelText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_CAMERA_MODE_PVP);
			}
			else if (cameraMode == CameraMode.FixedTarget)
			{
				// FixedTarget has no text of its own, so the label keeps what it showed before; a
				// mode matching none of these branches leaves the label empty.
				_labelText = labelCameraMode.text;
			}

			// Only FixedTarget disables the button and changes its color.
			_changeCameraModeButtonHandler.IsEnabledWithColor = (cameraMode != CameraMode.FixedTarget);
			labelCameraMode.text = _labelText;
		}

		/// <summary>
		/// Puts the camera on FixedTarget and hides the mode button so the cycle cannot be used;
		/// ChangeCameraPrevView undoes both.
		/// </summary>
		public void ChangeCameraBossView()
		{
			if (ChangeCameraModeButton == null)
			{
				return;
			}

			SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<Account>.Instance.CurrentHeroID, CameraMode.FixedTarget);
			SingletonMB<CameraAnchor>.Instance.SyncOffsetPrevMode(Singleton<Account>.Instance.CurrentHeroID, CameraMode.FixedTarget);
			ChangeCameraModeButton.SetActive(false);
		}

		public void ChangeCameraPrevView()
		{
			if (ChangeCameraModeButton == null)
			{
				return;
			}

			// Returns to the anchor's getLastCameraMode result, then refreshes the label, which
			// re-enables the button unless that mode is FixedTarget.
			SingletonMB<CameraAnchor>.Instance.changeMode( Singleton<Account>.Instance.CurrentHeroID, SingletonMB<CameraAnchor>.Instance.getLastCameraMode());
			SingletonMB<CameraAnchor>.Instance.SyncOffsetPrevMode(Singleton<Account>.Instance.CurrentHeroID, SingletonMB<CameraAnchor>.Instance.getLastCameraMode());
			ChangeCameraModeButton.SetActive(true);

			SetCameraModeLabel();
		}
	}
}
