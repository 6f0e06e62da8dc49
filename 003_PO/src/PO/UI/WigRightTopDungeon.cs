/*
 * Runs the dungeon's top-right HUD: the remaining-time label, the exit flow, the main-menu button
 * and an auto button for repeat or challenge. Remaining time arrives through a ValueNotification
 * registered in Awake and unregistered in Remove. The exit button, the escape key, the back button
 * and WigMainMenu.ExitClickAction all go through _validCondition_Display_ExitPopup before opening
 * a Yes/No popup. Yes calls the action given to SetExitConfirmAction, so that must be set first.
 * The auto button's on/off state is stored in PlayerPrefs under keys built from the account and
 * current hero IDs.
 */
using UnityEngine;
using System;
using PO.GameMode;
using System.Collections.Generic;

namespace PO.UI
{
	public class WigRightTopDungeon : Widget, IEscapeKeyListener
	{
		[SerializeField]
		UILabel                 _labelRemainTime;
		[SerializeField]
		GameObject 				_buttonMainMenu;
		[SerializeField]
		GameObject				_btnExit;
		[SerializeField]
		GameObject				_btnShowRaidResult;		
		[SerializeField]
		GameObject				_remainTimeGroup;
		[SerializeField]
		UISprite				_btnAutoImg;
		[SerializeField]
		UILabel                 _btnAutoBtnLabel;

		private EscapeListenerInfo	_escapeInfo;
		private System.Action		_exitConfirmAction;
		private System.Action		_clickResultCallback;

		private bool				_limitEnterCount;
		private bool				_partyDungeon;
		/// <summary>
		/// True from the moment the exit popup opens until any of its close paths runs.
		/// </summary>
		private bool				_exitRequesting;
		private bool				_cutscene_Playing;

		public bool ExitRequesting { get { return _exitRequesting; } }

		/// <summary>
		/// Starts true, so a challenge-tower run with a saved Challenge or Repeat type opens with
		/// the button on.
		/// </summary>
		private bool				_autoBtnEnable = true;
		private AUTI_BUTTON_TYPE	_autoBtnType;

		private TIME_STATE			_remainTimeWarningState;
		private bool                _isChallengeTower;

		public WigRightTopDungeon():base(PO.UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();

			ButtonHandler.Click(_buttonMainMenu, (ButtonHandler e) => { this._ClickMainMenu(); });

			ButtonHandler.Click(_btnAutoImg.gameObject, _ontouchAutoBtn);

			_escapeInfo = World.Instance.EscapeManager.AddListner(this);

			ValueNotification.Register(ValueNotification.Type.DungeonRemainTime, _SetRemainTime);

			_initAutoBtn();
		}

		protected override void Start()
		{
			base.Start();

			// The same guarded action serves the exit button and the main menu's static exit hook,
			// which is cleared again when the exit is confirmed.
			Action exitCommonAction = () => { if (false == this._validCondition_Display_ExitPopup()) { return; } this._ShowExitMessageBox(); };

            ButtonHandler.Click(_btnExit, (ButtonHandler e) => { exitCommonAction(); });

			ButtonHandler.Click(_btnShowRaidResult, (ButtonHandler e) => { if (_clickResultCallback != null) _clickResultCallback(); });

			WigMainMenu.ExitClickAction = exitCommonAction;
		}

		void _initAutoBtn()
		{
			// Guild dungeons have no auto button at all: the type None makes _setAutoBtnEnable
			// hide it.
			if (World.Instance.getCurrentGameModeType() == PO.GameMode.Type.Dungeon_Guild)
			{
				_autoBtnType = AUTI_BUTTON_TYPE.None;
				_autoBtnEnable = false;
				_setAutoBtnEnable(_autoBtnEnable);

				return;
			}

			PParam3.PParamData_One.DungeonType dungeonType = 0;
			PParam3.PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo(World.Instance.CurrentMapResourceID);
			if( null != dungeonInfo )
			{
				dungeonType = (PParam3.PParamData_One.DungeonType)dungeonInfo.Type;
			}

			//일단 던전매니저에서 던전 타입을 찾아온 후 점검
			if (dungeonType == 0)
			{
				//없으면 맵에서 던전 타입을 찾아온다
				PParam3.PParamData_One.Data_Map data_map = PParam.Instance.GetData_Map(World.Instance.CurrentMapResourceID);
				if (data_map != null)
				{
					if (data_map.Type == 2 ||
						data_map.Type == 12)
					{
						dungeonType = PParam3.PParamData_One.DungeonType.Elite;
					}
					else if (data_map.Type == 13)
					{
						dungeonType = PParam3.PParamData_One.DungeonType.PartyRaid;
					}
				}
				else
				{
					Logger.error("던전에 입장했는데 현재 맵ID : {0}는 던전맵이 아니다.", World.Instance.CurrentMapResourceID);
				}
			}
			

			if (dungeonType == PParam3.PParamData_One.DungeonType.ChallengeTower)
			{
                _isChallengeTower = true;
                // The challenge tower stores its chosen auto type per account and hero; with no
                // saved value the default 0 is read.
                WigChallengeTowerAutoBtn.Type autoType = (WigChallengeTowerAutoBtn.Type)PlayerPrefs.GetInt(string.Format("ChallengeTowerAutoBtn_{0}_{1}", Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroID), 0);
				if( autoType == WigChallengeTowerAutoBtn.Type.Challenge )
				{
					_autoBtnType = AUTI_BUTTON_TYPE.Challenge;
					_btnAutoBtnLabel.text = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_CHALLENGE );
				}
				else if( autoType == WigChallengeTowerAutoBtn.Type.Repeat )
				{
					_autoBtnType = AUTI_BUTTON_TYPE.Repeat;
					_btnAutoBtnLabel.text = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_REPEAT );
				}
				else
				{
					_autoBtnType = AUTI_BUTTON_TYPE.None;
					_autoBtnEnable = false;
				}
			}
			else if ( dungeonType == PParam3.PParamData_One.DungeonType.Elite
				|| dungeonType == PParam3.PParamData_One.DungeonType.InfinityTower
				|| dungeonType == PParam3.PParamData_One.DungeonType.PartyRaid )
			{
				_autoBtnType = AUTI_BUTTON_TYPE.None;
				_autoBtnEnable = false;				
			}
			else
			{
				// All remaining dungeons use Repeat, and the saved key value 1 turns it on.
				_btnAutoBtnLabel.text = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_REPEAT );
				string key = string.Format( "AutoRepeat_{0}_{1}", Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroID );
				_autoBtnType = AUTI_BUTTON_TYPE.Repeat;
				_autoBtnEnable = PlayerPrefs.GetInt( key, 0) == 1 ;
			}

			_setAutoBtnEnable( _autoBtnEnable );
		}

		void _setAutoBtnEnable( bool enable )
		{
			// Type None hides the button instead of choosing a sprite, so after that a call with
			// any flag leaves it hidden.
			if( _autoBtnType == AUTI_BUTTON_TYPE.Challenge  )
			{
				_btnAutoImg.spriteName = enable ? "icon_challenge_stage_on" : "icon_challenge_stage_off";
			}
			else if ( _autoBtnType == AUTI_BUTTON_TYPE.Repeat )
			{
				_btnAutoImg.spriteName = enable ? "icon_repeat_stage_on" : "icon_repeat_stage_off";
			}
			else
			{
				_btnAutoImg.gameObject.SetActive( false );
			}
		}

		void _ontouchAutoBtn( ButtonHandler btnHandler )
		{
			_autoBtnEnable = !_autoBtnEnable;
			_setAutoBtnEnable( _autoBtnEnable );

            // In the challenge tower the saved value is 1 for Challenge or 2 for Repeat while on,
            // and 0 while off. Elsewhere the AutoRepeat key stores 1 for on and 0 for off.
            if(_isChallengeTower)
            {
                string key = string.Format("ChallengeTowerAutoBtn_{0}_{1}", Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroID);

                int autoValue = 0;
                if (_autoBtnEnable == true)
                {
                    if (_autoBtnType == AUTI_BUTTON_TYPE.Challenge)
                        autoValue = 1;
                    else if (_autoBtnType == AUTI_BUTTON_TYPE.Repeat)
                        autoValue = 2;
                }

                PlayerPrefs.SetInt(key, autoValue);
            }
            else
            {
                string key = string.Format("AutoRepeat_{0}_{1}", Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroID);
                PlayerPrefs.SetInt(key, _autoBtnEnable == true ? 1 : 0);
            }
        }

		void _ClickMainMenu()
		{
			WigMainMenu wigMainMenu = World.Instance.getMainUI().WigMainMenu;
			if (wigMainMenu != null)
				wigMainMenu.OpenMainMenu();
		}

        public void OnTouchEscapeKey()
        {
			// The escape key follows the same guard as the exit button and opens the same popup.
			if (false == _validCondition_Display_ExitPopup())
			{
				return;
			}

			_ShowExitMessageBox();
        }



		/// <summary>
		/// Resets the time label to zero until the first remaining-time notification arrives.
		/// </summary>
		public void Init(bool limitEnterCount, int currentCurrencyAmount, CurrencyType type, bool partyDungeon = false)
		{
			_limitEnterCount = limitEnterCount;
			_partyDungeon = partyDungeon;
			
			_labelRemainTime.text = Utility.GetRemainTime(0);
		}


		void _SetRemainTime(int remainTime)
		{			
			// Updates are ignored while the widget is inactive, so warning states do not advance
			// then.
			if (gameObject == null || !gameObject.activeSelf) { return; }

            int remainTimeMs = (int)(remainTime / Constants.DIVIDE_VALUE_INT * 1000.0f);
            // Negative values are clamped, so the label never shows less than zero.
            if( remainTimeMs < 0) remainTimeMs = 0;

			double now = remainTimeMs / 1000.0f;

            _labelRemainTime.text = Utility.GetRemainTime(now);

			// Each warning sound plays once, and each call can advance only one step because of
			// the else-if chain and state check. Example: if the first update reads 5 s, the state
			// goes NONE to ONE_MINUTE; the next update moves it to HALP_A_MINUTE, and the one
			// after to TEN_SECOND.
			if (now <= 60 && _remainTimeWarningState == TIME_STATE.NONE)
			{				
				SoundHelper.startSound("SndUI_Mode_TimeOver_Warning");
				_remainTimeWarningState = TIME_STATE.ONE_MINUTE;
			}
			else if (now <= 30 && _remainTimeWarningState == TIME_STATE.ONE_MINUTE)
			{				
				SoundHelper.startSound("SndUI_Mode_TimeOver_Warning");
				_remainTimeWarningState = TIME_STATE.HALP_A_MINUTE;
			}
			else if (now <= 10 && _remainTimeWarningState == TIME_STATE.HALP_A_MINUTE)
			{				
				SoundHelper.startSound("SndUI_Mode_TimeOver_Warning");
				_remainTimeWarningState = TIME_STATE.TEN_SECOND;
			}
		}



		void _ShowExitMessageBox()
		{			
			// The revive UI is hidden while the popup is up; No and escape show it again.
			HeroDieAndReviveUI reviveUI = World.Instance.getMainUI().GetUI<HeroDieAndReviveUI>(Manager.Layer.MIDDLE, "");
			if (reviveUI != null)
			{
				reviveUI.Hide();
			}

			string okStr = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES);
            string cancelStr = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO);
			string title = string.Empty;
			string desc = string.Empty;

			title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MODE_DUNGEON_POPUP_LEAVE_TITLE);

			if (World.Instance.getCurrentGameModeType() == PO.GameMode.Type.MultiRaid)
			{
				desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKEXITDUNGEON);
			}
			else if (World.Instance.getCurrentGameModeType() == PO.GameMode.Type.Dungeon_Guild)
			{
				desc = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_GUILDDUNGEON_LEAVE_WARNING );
			}
			else
			{
				desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MODE_DUNGEON_POPUP_LEAVE_DESC);
			}
			
			MessageBox popup = SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.YesNo, "SndUI_Popup_01", 6, true);

			popup.setButtonInfo(MessageBox.ButtonType._1, okStr, ()=>
				{
                    // Confirming stops all auto play before running the exit action and clears the
                    // main menu's exit hook.
                    World.Instance.AutoPlayManager.StopAll();
					_exitRequesting = false;
					_exitConfirmAction();
					WigMainMenu.ExitClickAction = null;
				});

			popup.setButtonInfo(MessageBox.ButtonType._2, cancelStr, ()=>
				{
					_exitRequesting = false;
					reviveUI = World.Instance.getMainUI().GetUI<HeroDieAndReviveUI>(Manager.Layer.MIDDLE, "");
					if (reviveUI != null)
					{
						reviveUI.Show();
					}
				});
			popup.SetCallbackTouchEscape(() =>
			{
				_exitRequesting = false;
				reviveUI = World.Instance.getMainUI().GetUI<HeroDieAndReviveUI>(Manager.Layer.MIDDLE, "");
				if (reviveUI != null)
				{
					reviveUI.Show();
				}
			});

			// Clearing the flag on close covers any way the popup ends without its buttons.
			popup.SetCallbackCloseFinished( () =>
			{
				_exitRequesting = false;
			});
			// The flag is set only after the popup and its handlers are in place.
			_exitRequesting = true;
		}

		private bool _validCondition_Display_ExitPopup()
		{
			// No exit popup is offered while a quest, portrait or model talk box is open.
			if (SingletonMB<TalkBoxManager>.Instance.IsBoxOpen(eTalkBoxType.Quest) ||
				SingletonMB<TalkBoxManager>.Instance.IsBoxOpen(eTalkBoxType.Portrait) ||
				SingletonMB<TalkBoxManager>.Instance.IsBoxOpen(eTalkBoxType.Model))
			{
				return false;
			}

			if (World.Instance.getCurrentGameModeType() == PO.GameMode.Type.Dungeon_Single)
			{
				Dungeon_Single dungeon = World.Instance.getGameMode<Dungeon_Single>();

				// In a single dungeon, exit waits until the server has reported the start and the
				// mode has started.
				if (dungeon.RecvServerStarted == false ||
					dungeon.Started == false)
				{
					return false;
				}
			}

			//- 보통 배틀메시지가 완료되지 않은 상황은 서버에서 멀티던전중 죽은 이벤트를 받은 상황에서 부활 시간 이후 보상받기 알림만 주고있는 상태에서만 
			if (World.Instance.getCurrentGameModeType() == PO.GameMode.Type.MultiRaid)
			{
				// In a multi raid, exit is blocked while the main hero is a corpse.
				HeroRef mainHero = World.Instance.getMainHero();

				if (mainHero != null && mainHero.get().isCorpse())
				{				
					return false;
				}
			}

			if (_cutscene_Playing)
			{
				return false;
			}

			return true;
		}


		/// <summary>
		/// Returns true only when the exit popup was shown; false leaves the back press unhandled
		/// here.
		/// </summary>
		public override bool OnTouchBackButton()
		{
			if (false == _validCondition_Display_ExitPopup())
			{
				return false;
			}

			_ShowExitMessageBox();
			return true;
		}


		public override void Remove()
		{
			base.Remove();
			ValueNotification.Unregister(ValueNotification.Type.DungeonRemainTime, _SetRemainTime);
		}

		public void SetExitConfirmAction(System.Action exitAction)
		{
			_exitConfirmAction = exitAction;
		}

		/// <summary>
		/// Runs the exit action directly with no popup; nothing happens if none was set.
		/// </summary>
		public void DungeonExit()
		{
			if (_exitConfirmAction != null)
			{
				_exitConfirmAction();
			}
		}

		public void SetExitButtonState(bool enable)
		{
			if (_btnExit != null)
			{
				ButtonHandler bh = _btnExit.GetComponent<ButtonHandler>();
				if (bh != null)
				{
					bh.IsEnabledWithColor = enable;
				}
			}
		}


		/// <summary>
		/// Only the infinity tower is affected. Because _initAutoBtn gave it type None, the call
		/// below hides the auto button. The main-menu button is hidden as well, and its grid cell
		/// width is set to 0 so the remaining buttons close up.
		/// </summary>
		public void SetButton_InfinityTowerMode()
		{
			PParam3.PParamData_One.DungeonType dungeonType = 0;
			PParam3.PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo(World.Instance.CurrentMapResourceID);
			if (null != dungeonInfo)
			{
				dungeonType = (PParam3.PParamData_One.DungeonType)dungeonInfo.Type;
			}
			
			if (dungeonType != PParam3.PParamData_One.DungeonType.InfinityTower)
				return;

			// 무한의 탑의 경우 페이지 갱신주기가 일정 시간이지나면 변경됨.
			// 변경되면서 다음 던전으로 자동으로 설정되는 문제로 자동 버튼을 제거하여 혼란을 방지함.
			_setAutoBtnEnable(false);
			_buttonMainMenu.SetActive(false);
			UIGrid grid = _buttonMainMenu.transform.parent.GetComponent<UIGrid>();
			grid.cellWidth = 0;
			grid.Reposition();
		}

		public void SetCutscenePlaying( bool isPlaying )
		{
			_cutscene_Playing = isPlaying;
		}

		/// <summary>
		/// Once a result callback exists, the result button replaces the timer group. With no
		/// callback, the timer shows unless enterAfterEnd is true.
		/// </summary>
		public void SetMultiRaidResultButton( bool enterAfterEnd = false )
		{
			bool isMark = _clickResultCallback != null;

			// 랭킹, 레이드 결과 리워드 준비가 되었는지를 확인해서 갈려져야한다
			if (_remainTimeGroup != null && _btnShowRaidResult != null)
			{
				_remainTimeGroup.SetActive( !isMark && !enterAfterEnd );
				_btnShowRaidResult.SetActive( isMark );
			}
		}

		public void ResetTimeZero()
		{
			if (_labelRemainTime != null)
			{
				_labelRemainTime.text = Utility.GetRemainTime(0);
			}
		}

		public void InitMultiRaidResultCallBack( System.Action ClickCallback )
		{
			// Only the first callback is kept; a later one is logged and ignored, but the button
			// state is still refreshed.
			if (_clickResultCallback == null)
			{
				_clickResultCallback = ClickCallback;
			}
			else
			{
				Logger.error("WigRightTopDungeon에서 콜백 부여하려는데 이미 콜백이 있다");
			}

			SetMultiRaidResultButton();
		}

		enum AUTI_BUTTON_TYPE
		{
			None,
			Challenge,
			Repeat,
		}

		/// <summary>
		/// Warning steps in order, reached at 60, 30 and 10 seconds remaining.
		/// </summary>
		enum TIME_STATE
		{
			NONE,
			ONE_MINUTE,
			HALP_A_MINUTE,
			TEN_SECOND,
		}
	}
}
