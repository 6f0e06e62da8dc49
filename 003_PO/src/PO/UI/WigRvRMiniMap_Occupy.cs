/*
 * Minimap widget for the occupy battle. It shows each faction's score as a label and slider, a
 * leader order cooldown sprite, and menu, exit and battle window buttons. Start registers the
 * widget with the escape manager, wires the buttons, picks gauge sprites by the account's faction,
 * zeroes both scores and routes the main menu's exit action here. The escape key and the exit
 * button both reach _ClickExit. That method asks for confirmation in RVROccupy mode; in the
 * tutorial mode it leaves directly unless a quest, portrait or model talk box is open.
 */
using UnityEngine;
using PParam3;
using PO;
using PO.Logic;

namespace PO.UI
{
	public class WigRvRMiniMap_Occupy : Widget, IEscapeKeyListener
	{
		[SerializeField]
		private UILabel _labelArkandScore;
		[SerializeField]
		private UILabel _labelBelzabueScore;
		[SerializeField]
		private UISprite _forgroundArkand;
		[SerializeField]
		private UISprite _forgroundBelzabue;
		[SerializeField]
		private UISlider _slderArkand;
		[SerializeField]
		private UISlider _slderBelzabue;
		[SerializeField]
		private GameObject _minimapRoot;
		[SerializeField]
		private GameObject _menuButton;
		[SerializeField]
		private GameObject _exitButton;
		[SerializeField]
		private GameObject _openWinRVRButton;
		[SerializeField]
		private GameObject _scoreContainer;
		[SerializeField]
		private UISprite _leaderOrderCooltime;
		private PO.EscapeListenerInfo _escapeInfo;

		public WigRvRMiniMap_Occupy() : base(PO.UpdateType.None)
		{
		}

		protected override void Start()
		{
			base.Start();
			// Registration happens in Start, so escape presses reach OnTouchEscapeKey only after
			// the widget has started.
			_escapeInfo = SingletonMB<PO.World>.Instance.EscapeManager.AddListner(this);
			PO.UI.ButtonHandler.Click(_menuButton, e => _ClickMenu());
			PO.UI.ButtonHandler.Click(_exitButton, e => _ClickExit());
			PO.UI.ButtonHandler.Click(_openWinRVRButton, e => _ClickOpenWinRVREntry());
			// The two gauge sprite names are swapped depending on whether the account's faction is
			// FGT_PC_1.
			if (Singleton<Account>.Instance.CurrentFactionType == PParam3.PParamData_One.FactionGroupType.FGT_PC_1)
			{
				_forgroundArkand.spriteName = "gauge_bar_3";
				_forgroundBelzabue.spriteName = "gauge_bar_2";
			}
			else
			{
				_forgroundArkand.spriteName = "gauge_bar_2";
				_forgroundBelzabue.spriteName = "gauge_bar_3";
			}
			_slderArkand.value = 0.0f;
			_slderBelzabue.value = 0.0f;
			_labelArkandScore.text = "0";
			_labelBelzabueScore.text = "0";

			// Assigned through the type, so the main menu's exit goes to whichever instance ran
			// Start last.
			WigMainMenu.ExitClickAction = _ClickExit;
			EnableLeaderOrder(false);
		}

		public void EnableLeaderOrder(bool enable)
		{
			// Returns early when already in the requested state.
			if (_leaderOrderCooltime.gameObject.activeSelf == enable)
				return;

			_leaderOrderCooltime.gameObject.SetActive(enable);
		}

		public bool IsActiveLeaderOrder()
		{
			return _leaderOrderCooltime.gameObject.activeSelf;
		}

		public void LeaderCooltimeUpdate(float ratio)
		{
			if (!_leaderOrderCooltime.gameObject.activeSelf)
				return;

			// Runs only while the cooldown sprite is visible; the fill shrinks as ratio grows, so
			// ratio 0.25 fills 0.75 and ratio 1 empties it.
			_leaderOrderCooltime.fillAmount = 1.0f - ratio;
		}

		public void SetActiveScoreContianer(bool active)
		{
			_scoreContainer.SetActive(active);
		}

		public void SetActiveWindowOpenBtn(bool active)
		{
			_openWinRVRButton.SetActive(active);
		}

		public void SetScore(PParamData_One.FactionGroupType allyType, int currPoint, int maxPoint)
		{
			// FGT_PC_1 updates the Arkand label and slider, and every other faction type updates
			// the Belzabue pair; 30 of 120 points shows "30" with a value of 0.25. Float division
			// means a maxPoint of 0 gives Infinity or NaN instead of an exception.
			if (allyType == PParamData_One.FactionGroupType.FGT_PC_1) {
				_labelArkandScore.text = currPoint.ToString ();
				_slderArkand.value = (float)currPoint / (float)maxPoint;
			} else {
				_labelBelzabueScore.text = currPoint.ToString ();
				_slderBelzabue.value = (float)currPoint / (float)maxPoint;
			}
		}

		public Transform GetMinimapRootTransform() {
			return _minimapRoot.transform;
		}

		void _ClickMenu()
		{
			WigMainMenu mainMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
			if (mainMenu != null)
				mainMenu.OpenMainMenu();
		}

		/// <summary>
		/// Escape uses the same confirmation flow as the exit button.
		/// </summary>
		public void OnTouchEscapeKey ()
		{
			_ClickExit ();
		}

		void _ClickExit()
		{
			// In any mode other than RVROccupy or RVROccupyTutorial, exit does nothing.
			if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupy)
			{
				string buttonYes = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES);
				string buttonNo = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO);
				string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
				string message = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKEXITRVROCCUPY);

				// Guild occupy mode swaps in the guild war exit message; the title and buttons
				// stay the same.
				if(Singleton<Account>.Instance.GuildWarContainer.IsGuildOccupyMode)
					message = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKEXITGUILDWAR);

				MessageBox messageBox = SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
				// Yes leaves the occupy battle; No closes the box with no action.
				messageBox.setButtonInfo(MessageBox.ButtonType._1, buttonYes, delegate {
					Logic.RVROccupy.LeaveOccupy();
				});

				messageBox.setButtonInfo(MessageBox.ButtonType._2, buttonNo, delegate {});
			}
			else if(SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial)
			{
				// While a quest, portrait or model talk box is open, the exit request is dropped,
				// not queued.
				if (SingletonMB<TalkBoxManager>.Instance.IsBoxOpen(eTalkBoxType.Quest) ||
					SingletonMB<TalkBoxManager>.Instance.IsBoxOpen(eTalkBoxType.Portrait) ||
					SingletonMB<TalkBoxManager>.Instance.IsBoxOpen(eTalkBoxType.Model))
					return;

				Logic.Map.CheckAndExitWorld (true);
			}
		}

		void _ClickOpenWinRVREntry()
		{
			// The battle entry window opens only in RVROccupy mode, not in the tutorial.
			if (SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.RVROccupy)
				return;

			Logic.RVROccupy.OpenRVRWindow();
		}
	}
}
