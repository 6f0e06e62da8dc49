/*
 * Top-right head battle HUD: a minimap root, a menu button, an exit button and a button that opens
 * the battle state window. Start binds the buttons, registers the widget with the world's escape
 * manager and points the main menu's exit action at this widget. The escape key, the exit button
 * and the main menu exit all lead to the same yes/no confirmation. Choosing yes moves the player
 * back to the last field map and drops the escape registration.
 */
using UnityEngine;

namespace PO.UI
{
	// 헤드배틀 미니맵
	public class WigHeadBattle_RightTop_Minimap : Widget, IEscapeKeyListener
	{
		[SerializeField] private GameObject			_minimapRoot;
		[SerializeField] private GameObject			_menuButton;
		[SerializeField] private GameObject			_exitButton;
		[SerializeField] private GameObject			_openWinStateButton;

		private EscapeListenerInfo					_escapeInfo;

		public WigHeadBattle_RightTop_Minimap()
			: base(UpdateType.None)
		{
		}
		protected override void Start()
		{
			base.Start();
			ButtonHandler.Click(_menuButton,			e => { _ClickMenu(); });
			ButtonHandler.Click(_exitButton,			e => { _ClickExit(); });
			ButtonHandler.Click(_openWinStateButton,	e => { _ClickOpenWinBattleState(); });

			// The returned handle is kept so the registration can be released once the player
			// confirms leaving.
			_escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
			// Assigning here replaces whatever exit action the main menu held, so its exit also
			// goes through this confirmation.
			WigMainMenu.ExitClickAction = delegate () {
				this._ClickExit();
			};
		}
		public Transform GetMinimapRootTransform()
		{
			return _minimapRoot.transform;
		}
		void _ClickMenu()
		{
			WigMainMenu wigMainMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
			if( wigMainMenu != null )
			{
				wigMainMenu.OpenMainMenu();
			}
		}
		public void OnTouchEscapeKey()
		{
			_ClickExit();
		}
		void _ClickExit()
		{
			string okButton = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_YES );
			string cancelButton = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_NO );
			string Title = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE );
			string message = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKEXITRVRGREATBATTLE );
			MessageBox box = SingletonMB<MessageBoxManager>.Instance.Show( Title, message, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980 );
			box.setButtonInfo( MessageBox.ButtonType._1, okButton, () => {
				// Leaving the battle means preparing a field change to the world's last field map
				// info.
				Logic.Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo);
				// The handle is released and cleared, so a later confirmation does not release it
				// a second time.
				if( _escapeInfo != null )
				{
					_escapeInfo.Release();
					_escapeInfo = null;
				}
			});
			// No is given an empty callback, so it only dismisses the box.
			box.setButtonInfo( MessageBox.ButtonType._2, cancelButton, () => {
			});
		}
		private void _ClickOpenWinBattleState()
		{
			// The state window opens only in HeadBattle mode; in any other mode the click does
			// nothing.
			if( SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.HeadBattle )
			{
				return;
			}

			Logic.HeadBattle.Open_Battle_State_Window();
		}
	}
}
