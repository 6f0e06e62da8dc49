/*
 * Fills and drives one reusable row of the daily and repeat quest lists. Awake builds three reward
 * slots and binds the buttons once. UpdateData runs each time the row is bound to a
 * QuestMenuDailyCellData: it stores the cell's SimpleQuestInfo in _simpleInfo, looks the quest up
 * in the account's quest container, and sets the title, target text, rewards, buttons, badge and
 * helper-card marker. Both click handlers read _simpleInfo, so they act on whatever quest the row
 * was last bound to. The cell's tab type and the quest's UI state together decide which buttons
 * appear.
 */
namespace PO.UI {
	using UnityEngine;
	using UnityEngine.Serialization;
	using System;

	public class QuestMenuDailyItem : UIReuseScrollViewCell {
		#region Serialize Field
		[SerializeField] private UILabel questTitle;
		[SerializeField] private UILabel questTargetDesc;
		[SerializeField] private UILabel questDesc;
		[SerializeField] private UILabel questLevel;
		[SerializeField] private UILabel rewardGold;
		[SerializeField] private UILabel rewardExp;
		[SerializeField] private UILabel rewardBeyondExp;
		[SerializeField] private UIGrid _rewardSlotGrid;
		[SerializeField] private GameObject trackButton;
		[SerializeField] private UILabel trackButtonDesc;
		[SerializeField] private GameObject questStateProgressContainer;
		[SerializeField] private GameObject autoDailyQuestButton;
		[SerializeField] private UILabel autoDailyQuestButtonDesc;
		[SerializeField] private GameObject suppressionButton;
		[SerializeField] private UILabel suppressionButtonDesc;
		[SerializeField] private BadgeItem badgeItem;
		[SerializeField] private GameObject _helperRegisterImg;
		[SerializeField] private GameObject _progressImg;
		/// <summary>
		/// Holds the three reward slots created in Awake, which are passed by position to
		/// SetupQuestRewardData on every bind.
		/// </summary>
		private ItemSlot[] _rewardSlot = new ItemSlot[3];

		/// <summary>
		/// The quest the row is currently bound to; it is replaced on every UpdateData and read by
		/// both click handlers.
		/// </summary>
		private SimpleQuestInfo _simpleInfo;
		#endregion

		#region UnityEngine
		void Awake() {
			// Slots are created once per row object and reused across rebinds; the grid is
			// repositioned only after all three have been added under it.
			for ( int i = 0; i < _rewardSlot.Length; ++i ) {
				_rewardSlot[i] = ItemHelper.CreateItemSlot( _rewardSlotGrid.transform, 0.8f );
			}
			_rewardSlotGrid.Reposition();

            // The track button and the auto daily quest button share one handler, so both mark the
            // quest as priority and call the daily widget's track callback.
            ButtonHandler.Click( trackButton, e => _ClickTrack() );
			ButtonHandler.Click( autoDailyQuestButton, e => _ClickTrack() );
			ButtonHandler.Click( suppressionButton, e => _ClickSuppression() );

			// The progress container starts hidden; _SetButton shows it again when a Daily-tab
			// quest is in progress.
			if ( questStateProgressContainer.activeSelf == true )
				questStateProgressContainer.SetActive( false );
        }
		#endregion

		#region private Method
		void _ClickTrack() {
			// Nothing happens while no track callback is registered; otherwise the quest is made
			// the priority quest before the callback receives it.
			if ( WigQuestMenuDaily.TrackButtonCallback != null ) {
				Account.Instance.QuestContainer.SetPriorityQuest( _simpleInfo, true );
				WigQuestMenuDaily.TrackButtonCallback( _simpleInfo );
			}
		}

		void _ClickSuppression() {
			SimpleQuestInfo clickedInfo = _simpleInfo;
			// Shows a yes/no box. The first button is relabelled with the common use text and
			// spends the clear ticket on the quest; the second is relabelled cancel and has no
			// action.
			MessageBox messageBox = MessageBoxManager.Instance.Show(
				StringTable.GetString( 879165 ),
				StringTable.GetString( 879166 ),
				eMessageBox.YesNo );

			messageBox.setButtonInfo( MessageBox.ButtonType._1, StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_USE ), () => {
				// The quest info is captured at click time and looked up again when Yes is pressed,
				// so it stays the quest that was clicked even if the cell is reused meanwhile.
				Logic.Quest.QuestCompleteClearTicket( Account.Instance.QuestContainer.Find( clickedInfo ) );
			} );

			messageBox.setButtonInfo( MessageBox.ButtonType._2, StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL ), null );
        }
		#endregion

		#region UIReuseScrollViewItem protected
		public override void UpdateData( IReuseCellData CellData ) {
			// The cell data must be a QuestMenuDailyCellData; for any other type the as-cast gives
			// null and the next line throws.
			var cellData = CellData as QuestMenuDailyCellData;
			_simpleInfo = cellData.SimpleInfo;

			QuestBase questBase = Account.Instance.QuestContainer.Find( _simpleInfo );
			var mapName = StringTable.GetString( (int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, questBase.GetTargetMapID() );
			// The title reads as the quest title followed by the target map name in brackets, so
			// title A and map B give "A [B]".
			questTitle.text = string.Format( "{0} [{1}]", questBase.GetTitle(), mapName );

			// Daily quests hide the level label, while repeat quests show their open level range
			// from GetOpenLevel and GetOpenMaxLevel.
			if ( cellData.TabType == WinQuestMenu.TabType.Daily ) {
				questTitle.color = Constants.COLOR_QUEST_DAILY;
				questLevel.enabled = false;
			}
			else if ( cellData.TabType == WinQuestMenu.TabType.Repeat ) {
                questTitle.color = Constants.COLOR_QUEST_REPEAT;
				questLevel.text = StringTable.GetString(
					PParam3.PParamData_One._ID_TextTable.T_MAIN_MENU_REPEATQUEST_LIMITE_INFO,
					questBase.GetOpenLevel(),
					questBase.GetOpenMaxLevel() );
				questLevel.enabled = true;
            }

			// The target text is itself a format string: with current value 3 and target 10, a
			// text of "Hunt {0}/{1}" becomes "Hunt 3/10".
			questTargetDesc.text = string.Format( questBase.GetTargetDesc(), questBase.CurrentTargetValue(), questBase.GetTargetValue() );
            questDesc.text = questBase.GetDescription();

			// Fills the three slots plus the gold, exp and beyond-exp labels from the quest's
			// reward index; guildQuestIndex is 0 here, whereas the guild row passes its quest ID.
			Logic.Quest.SetupQuestRewardData( 
				_rewardSlot[0], 
				_rewardSlot[1], 
				_rewardSlot[2], 
				_rewardSlotGrid, 
				rewardGold, 
				rewardExp, 
				rewardBeyondExp, 
				rewardIndex: questBase.GetRewardIndex(), 
				guildQuestIndex: 0);

			// 컨텐츠 완료 및 보상 여부에 따라 버튼 표기정리
			QuestState questState = Logic.Quest.CheckQuestStateForUI( questBase.GetTargetType(), questBase.GetState() );
			// Only the UI state Progress, as mapped by CheckQuestStateForUI from target type and
			// raw state, shows the progress image.
			_progressImg.SetActive( questState == QuestState.Progress );
			_SetButton( questState, cellData.TabType, cellData.EnableSuppression );

			// 번쩍거림
			_setBadge( questBase );

			// 이미지 활성화
			HelperCardManager helperCardManager = World.Instance.getMainUI().GetHelperCardManager();
			// Without a helper card manager the method stops here, before _helperRegisterImg is
			// touched for this binding.
			if ( helperCardManager == null )
			{
				// 점령전 이런거 할때는 이게 없을수도 있지..
				Logger.error( "퀘스트윈도우를 이용하려면 카드매니저가 함께 있어야 하는데 없다. 점령전, 팀전투, 데스매치 같은경우는 없을 수 있으니 무시." );
				return;
			}
			HelperCard_Quest card = helperCardManager.FindQuestHelperCard( questBase.GetSimpleInfo() );
			// The marker shows only when a quest helper card exists for this quest.
			_helperRegisterImg.SetActive( card != null );
		}
		#endregion

		/// <summary>
		/// The track button shows for Completed or Achieve in any tab, and for every state in the
		/// Repeat tab; the progress container shows only for Progress in the Daily tab. For
		/// example, a Repeat quest in Progress shows the track button labelled process while the
		/// container stays hidden.
		/// </summary>
		void _SetButton( QuestState questState, WinQuestMenu.TabType tabType, bool enableSuppression ) {
			trackButton.SetActive( questState == QuestState.Completed || questState == QuestState.Achieve || tabType == WinQuestMenu.TabType.Repeat );
			questStateProgressContainer.SetActive( questState == QuestState.Progress && tabType == WinQuestMenu.TabType.Daily );

			// Completed turns the track button into a disabled complete marker; Achieve keeps it
			// enabled as the reward button.
			if ( questState == QuestState.Completed ) {
				trackButtonDesc.text = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_COMPLETE );
				trackButton.GetComponent<UISprite>().spriteName = "button_1_4";
				trackButton.GetComponent<ButtonHandler>().IsEnabledWithColor = false;
			}
			else if ( questState == QuestState.Achieve ) {
				trackButtonDesc.text = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_REWARD );
				trackButton.GetComponent<UISprite>().spriteName = "button_1_3";
				trackButton.GetComponent<ButtonHandler>().IsEnabledWithColor = true;
			}
			else {
				// For other states in the Daily tab, auto-progress is always enabled, and
				// immediate completion is enabled only when the cell data allows suppression.
				if ( tabType == WinQuestMenu.TabType.Daily ) {
					autoDailyQuestButtonDesc.text = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_PROCESS );
					autoDailyQuestButton.GetComponent<UISprite>().spriteName = "button_1_5";
					autoDailyQuestButton.GetComponent<ButtonHandler>().IsEnabledWithColor = true;

					if ( enableSuppression == true ) {
						suppressionButton.GetComponent<ButtonHandler>().IsEnabled = true;
						suppressionButton.GetComponent<UISprite>().spriteName = "button_1_3";
					}
					else {
						suppressionButton.GetComponent<ButtonHandler>().IsEnabled = false;
						suppressionButton.GetComponent<UISprite>().spriteName = "button_1_4";
					}
					suppressionButtonDesc.text = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_IMMEDIATELY_COMPLETE );
				}
				else if ( tabType == WinQuestMenu.TabType.Repeat ) {
					// In the Repeat tab, the track button made visible above becomes an enabled
					// process button.
					trackButtonDesc.text = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_PROCESS );
					trackButton.GetComponent<UISprite>().spriteName = "button_1_5";
					trackButton.GetComponent<ButtonHandler>().IsEnabledWithColor = true;
				}
            }
		}

		/// <summary>
		/// The badge is optional, and a row without one skips badge handling. IsActiveBadge on the
		/// quest's own simple info chooses New; otherwise the badge is hidden.
		/// </summary>
		void _setBadge( QuestBase quest ) {
			if ( badgeItem == null )
				return;

			var simpleQuestInfo = quest.GetSimpleInfo();
			var isActiveBadge = simpleQuestInfo.IsActiveBadge;

			badgeItem.SetBadge( isActiveBadge ? BadgeState.New : BadgeState.Hide );
        }
    }


}; //end of namespace
