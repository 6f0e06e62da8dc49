/*
 * Fills one reusable row of the guild quest list and turns its single track button into an accept,
 * abandon, recall or completed-notice action. UpdateData stores the cell's GuildQuestData and
 * SimpleQuestInfo, then reads the quest's title, target, grade and reward from the guild quest
 * table of the current alliance, Arkand or Belzabue. _SetButton and _SetQuestState label the row
 * from the guild quest state, and _ClickTrack switches on that same state, so the label shown
 * matches the action taken. Requests go out through Logic.Guild together with the current guild
 * quest season index.
 */
using Shared;
namespace PO.UI {
	using UnityEngine;
	using UnityEngine.Serialization;
	using System;
	using System.Text;

	public class QuestMenuGuildItem : UIReuseScrollViewCell {
		#region Serialize Field
		[SerializeField] private UILabel questTitle;
		[SerializeField] private UILabel questTargetDesc;
		/// <summary>
		/// FormerlySerializedAs lets Unity load values saved under the older field name;
		/// questStateDesc takes what was stored as questLevel.
		/// </summary>
		[FormerlySerializedAs("questLevel")]
		[SerializeField] private UILabel questStateDesc;
		[SerializeField] private UILabel rewardGold;
		/// <summary>
		/// rewardBeyondExp takes the value saved as rewardExp, and rewardGuildPoint below takes the
		/// one saved as rewardBeyondExp.
		/// </summary>
		[FormerlySerializedAs("rewardExp")]
		[SerializeField] private UILabel rewardBeyondExp;
		[FormerlySerializedAs("rewardBeyondExp")]
		[SerializeField] private UILabel rewardGuildPoint;
		/// <summary>
		/// Shown only while guild quest rewards remain, as set in UpdateData.
		/// </summary>
		[SerializeField] GameObject rewardGoldObj;
		[SerializeField] GameObject rewardExpObj;
		[SerializeField] private UIGrid _rewardSlotGrid;
		[SerializeField] private GameObject trackButton;
		[SerializeField] private UILabel trackButtonDesc;
		[SerializeField] private GameObject _helperRegisterImg;
		[SerializeField] private GameObject _progressImg;
        /// <summary>
        /// Shown instead of the reward objects when no guild quest reward count remains.
        /// </summary>
        [SerializeField] private GameObject _rewardBlock;
		#endregion

		#region private
		private ItemSlot[] _rewardSlot = new ItemSlot[3];
		/// <summary>
		/// The guild-side state of the bound quest; _ClickTrack, _SetButton and _SetQuestState all
		/// switch on its State.
		/// </summary>
		private GuildQuestData _guildQuestData;
		/// <summary>
		/// The quest the row shows; an accepted request may replace it with the quest the server
		/// reply names.
		/// </summary>
		private SimpleQuestInfo _simpleInfo;
        #endregion

        #region UnityEngine
        void Awake() {
			for ( int i = 0; i < _rewardSlot.Length; ++i ) {
				_rewardSlot[i] = ItemHelper.CreateItemSlot( _rewardSlotGrid.transform, 0.8f );
			}
            _rewardSlotGrid.Reposition();

			// The track button is forced visible because every guild row uses it, whatever the
			// quest's state.
			if ( trackButton.activeSelf == false )
				trackButton.SetActive( true );

			ButtonHandler.Click( trackButton, e => _ClickTrack() );
        }
        #endregion

        #region private Method
        void _ClickTrack() {
            // cond is compared with the hero level below, and questLimiteCount with the number of
            // guild quests the hero already has in progress; both come from shared constants.
            var cond = PParam.Instance.GetData_ShareConstant( 849992 ).Value; // 길드 퀘스트 레벨제한
            string str = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_GUILD_QUEST );

            var questLimiteCount = PParam.Instance.GetData_ShareConstant( 887999 ).Value;  // 길드 퀘스트 진행가능 갯수 제한

            Shared.GuildQuestState questState = _guildQuestData.State;
            switch ( questState ) {
                // 퀘스트 표기만 해주고 시작 메뉴는 없다.
                case GuildQuestState.None: 
                    // None has no action, and the row only displays the quest.
                    break;

                // 퀘스트 수주 메뉴
                case GuildQuestState.Ready:
                        // Accepting is refused with a notice when the hero level is below cond,
                        // for example level 29 against a limit of 30.
                        if ( Account.Instance.CurrentHeroData.Level < cond ) {
                            MessageBoxManager.Instance.Show( str, StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_DESC_GUILD_QUEST_OBTAIN_IMPOSSIBLE_01 ), eMessageBox.OK );
                            break;
                        }
                        // Counts the guild quests this hero already carries in Progress; with a
                        // limit of 2 and two already held, count 2 meets the limit and no request
                        // is sent.
                        var questDatas = Account.Instance.GuildContainer.GetGuildQuestList().FindAll( x => x.State == GuildQuestState.Progress && x.QuestproceedHeroIDX == Account.Instance.CurrentHeroData.HIDX );
                        int count = questDatas.Count;
                        if ( count >= questLimiteCount ) {
                            MessageBoxManager.Instance.Show( str, StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_DESC_GUILD_QUEST_OBTAIN_IMPOSSIBLE_03 ), eMessageBox.OK );
                            break;
                        }

                        // The reply callback receives a quest table ID. When it differs from this
                        // row's quest, _simpleInfo is switched to that quest from the quest
                        // container, and tracking happens only if the stored info then matches the
                        // ID. Helper cards are refreshed on every reply.
                        PO.Logic.Guild.Req_GuildQuestRegist( _guildQuestData.GuildQuestPParamID,
                            Account.Instance.GuildContainer.GetGuildQuestSeasonIDX(), req_gq_pparamID => {

                                // 코드. 일단 아이디를 다 보낸 경우며, uiQuest는 한개만 추적가능하다. 
                                // ui 표기는 추적중인 하나만 해주면 되는 형태가 됨.
                                if ( _guildQuestData.GuildQuestPParamID != req_gq_pparamID ) {
                                    var qbase = Account.Instance.QuestContainer.GetQuestList().Find( x => x.GetQuestPParamID() == req_gq_pparamID );
                                        _simpleInfo = qbase.GetSimpleInfo();
                                }
						        if ( WigGuildQuest.TrackButtonCallback != null && _simpleInfo.QuestPParamID == req_gq_pparamID) {
							        Account.Instance.QuestContainer.SetPriorityQuest( _simpleInfo, true );
							        WigGuildQuest.TrackButtonCallback( _simpleInfo );
						        }
						        PO.Logic.Quest.RefreshHelperCard();
						});			
					break;

                // 수주한 유저만 포기하는 메뉴
                case GuildQuestState.Progress:
					// The hero carrying the quest sends an abandon request; anyone else is checked
					// next.
					if ( _guildQuestData.QuestproceedHeroIDX == Account.Instance.CurrentHeroData.HIDX ) {
						// 자신이 받은 경우는 포기
						PO.Logic.Guild.Req_GuildQuestCancel( _guildQuestData.GuildQuestPParamID, Account.Instance.GuildContainer.GetGuildQuestSeasonIDX() );
					}
					else {
						// Only the guild master may recall another member's quest; for everyone
						// else the click does nothing, which matches the disabled button
						// _SetButton shows them.
						if ( Account.Instance.CurrentHeroData.HIDX != Account.Instance.GuildContainer.MyGuildData.MasterHIDX ) {
							return;
						}
						// 다른 사람이 받은 경우는 회수 [문서에는 로그에 회수 남기지 않는다.]
						AllianceType allianceType = Account.Instance.CurrentAlliance;
						string mapName = string.Empty, title = string.Empty, questName = string.Empty;
						// The recall notice names the quest from the current alliance's table and
						// appends "[map]" only when TargetMapID is positive; for any other
						// alliance questName stays empty.
						if ( allianceType == AllianceType.Arkand ) {
                            PParam3.PParamData_One.Data_GuildQuest_Arkand quest = PParam.Instance.GetData_GuildQuest_Arkand( _guildQuestData.GuildQuestPParamID );
							var questNameString = StringTable.GetString( (int)PParam._Table_ID.GuildQuest_Arkand, (int)PParam_GuildQuest_Arkand._Column.Title, quest.ID );
							mapName = quest.TargetMapID > 0 ? "[" + StringTable.GetString( (int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, quest.TargetMapID ) + "]" : string.Empty;
                            questName = string.Format( questNameString + mapName );
						}
						else if ( allianceType == AllianceType.Belzabue ) {
                            PParam3.PParamData_One.Data_GuildQuest_Belzebue quest = PParam.Instance.GetData_GuildQuest_Belzebue( _guildQuestData.GuildQuestPParamID );
                            var questNameString = StringTable.GetString( (int)PParam._Table_ID.GuildQuest_Belzebue, (int)PParam_GuildQuest_Belzebue._Column.Title, quest.ID );
                            mapName = quest.TargetMapID > 0 ? "[" + StringTable.GetString( (int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, quest.TargetMapID ) + "]" : string.Empty;
                            questName = string.Format( questNameString + mapName );
						}
						title = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE );

						// Only Yes has an action, which sends the retrieve request; the notice
						// text takes the quest name and the carrying hero's name.
						MessageBoxManager.Instance.Show(
							title,
							StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_GUILD_QUEST_RECALL_01, questName, _guildQuestData.QuestproceedHeroName ),
							eMessageBox.YesNo
						).setButtonInfo( MessageBox.ButtonType._1, () => {
							PO.Logic.Guild.Req_GuildQuestRetrieve( _guildQuestData.GuildQuestPParamID, Account.Instance.GuildContainer.GetGuildQuestSeasonIDX() );
						} );
					}
					break;

                // 퀘스트 완료 표기만 하는 메뉴
                case GuildQuestState.Completed: 
						// Completed only shows a notice and sends nothing.
						string completedTitle = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_GUILD_QUEST );
						MessageBoxManager.Instance.Show(
							completedTitle,
							StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_DESC_GUILD_QUEST_REWARD_02 ),
							eMessageBox.OK
						);
					break;
			}
		}
		#endregion
		#region UIReuseScrollViewItem protected
		public override void UpdateData( IReuseCellData CellData ) {
			// The cell data must be a QuestMenuGuildCellData; any other type gives null from the
			// cast, and the next line then throws.
			var cellData = CellData as QuestMenuGuildCellData;
			_guildQuestData = cellData.QuestData;
			_simpleInfo = cellData.SimpleQuestInfo;
			QuestBase quest = Account.Instance.QuestContainer.Find( _simpleInfo );

			// Quest Title
			AllianceType allianceType = Account.Instance.CurrentAlliance;
            // Both alliance rows are fetched by the same quest ID, but only the one matching the
            // current alliance is read. With any other alliance, all text stays empty and the
            // reward index and grade stay 0.
            PParam3.PParamData_One.Data_GuildQuest_Arkand quest_arkand = PParam.Instance.GetData_GuildQuest_Arkand( _simpleInfo.QuestPParamID );
            PParam3.PParamData_One.Data_GuildQuest_Belzebue quest_belzabue = PParam.Instance.GetData_GuildQuest_Belzebue( _simpleInfo.QuestPParamID );

			string mapName = string.Empty;
			string questName = string.Empty;
			string questDescString = string.Empty; 
			int maxProgressCount = 0;
			// The progress shown comes from the guild record, not from the quest container's
			// QuestBase.
			int currentProggressCount = _guildQuestData.ProgressCount;

			// Quest Reward
			int rewardIndex = 0;

			string degreeColor = string.Empty;
			int Grade = 0;
			if ( allianceType == AllianceType.Arkand ) {
				mapName = quest_arkand.TargetMapID != 0 	? string.Format( "[" + StringTable.GetString( (int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, quest_arkand.TargetMapID ) + "]" ) : string.Empty;
				questName = StringTable.GetString( (int)PParam._Table_ID.GuildQuest_Arkand, (int)PParam_GuildQuest_Arkand._Column.Title, quest_arkand.ID );
				maxProgressCount = quest_arkand.TargetValue;
				// The target description is a format string filled with the guild progress and the
				// table target, so progress 2 of target 5 turns "{0}/{1}" into "2/5".
				questDescString = string.Format( StringTable.GetString( (int)PParam._Table_ID.GuildQuest_Arkand, (int)PParam_GuildQuest_Arkand._Column.TargetDesc, quest_arkand.ID ), currentProggressCount, maxProgressCount );
				rewardIndex = quest_arkand.RewardID;
				Grade = quest_arkand.QuestGrade;
			}
			else if ( allianceType == AllianceType.Belzabue ) {
				mapName = quest_belzabue.TargetMapID != 0 ? string.Format( "[" + StringTable.GetString( (int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, quest_belzabue.TargetMapID ) + "]" ) : string.Empty;
				questName = StringTable.GetString( (int)PParam._Table_ID.GuildQuest_Belzebue, (int)PParam_GuildQuest_Belzebue._Column.Title, quest_belzabue.ID );
				maxProgressCount = quest_belzabue.TargetValue;
				questDescString = string.Format( StringTable.GetString( (int)PParam._Table_ID.GuildQuest_Belzebue, (int)PParam_GuildQuest_Belzebue._Column.TargetDesc, quest_belzabue.ID ), currentProggressCount, maxProgressCount );
				rewardIndex = quest_belzabue.RewardID;
				Grade = quest_belzabue.QuestGrade;
			}

			// 난이도 컬러(설명 -> 컬러 / 1: 녹차 2: 하늘 3: 딸기)
			var uiSprite_progressImg = _progressImg.GetComponent<UISprite>();
			// Grades 1 to 3 pick an NGUI colour prefix for the title and a sprite for the progress
			// image; any other grade leaves the title uncoloured and the sprite unchanged.
			switch ( Grade ) {
				case 1: // 녹차
					degreeColor = "[22CC92]";
					uiSprite_progressImg.spriteName = "window_34";
					break;
				case 2: // 하늘
					degreeColor = "[5DA9FF]";
					uiSprite_progressImg.spriteName = "window_09";
					break;
				case 3: // 딸기
					degreeColor = "[FFD940]";
					uiSprite_progressImg.spriteName = "window_35";
					break;
			}

			// The colour prefix is closed by "[-]", so grade 2 with name N and map [M] gives
			// "[5DA9FF]N [M][-]".
			questTitle.text = string.Format( "{0}{1} {2}[-]", degreeColor, questName , mapName );
			questTargetDesc.text = questDescString;

			// The guild labels fill the positions the daily row uses for gold, exp and beyond exp,
			// and the quest table ID is passed as guildQuestIndex.
			Logic.Quest.SetupQuestRewardData(
				_rewardSlot[0],
				_rewardSlot[1],
				_rewardSlot[2],
				_rewardSlotGrid,
				rewardGold,
				rewardBeyondExp,
				rewardGuildPoint,
				rewardIndex: rewardIndex,
				guildQuestIndex: _simpleInfo.QuestPParamID);

			// With zero rewards remaining, the gold and exp objects are hidden and _rewardBlock
			// below is shown instead.
			var isRewardRemain = Account.Instance.GuildContainer.GetGuildQuestRewardRemainCount() > 0;
			rewardGoldObj.SetActive( isRewardRemain );
			rewardExpObj.SetActive( isRewardRemain );
			
			// The progress image is always shown here; only its sprite varies with grade.
			_progressImg.SetActive( true );
			_SetButton( _guildQuestData );
			_SetQuestState( _guildQuestData );

			var rewardRemainCount = Account.Instance.GuildContainer.GetGuildQuestRewardRemainCount();
			bool isGet = (rewardRemainCount > 0) ? true : false;
			_rewardBlock.SetActive( !isGet );

			// 이미지 활성화
			HelperCardManager helperCardManager = World.Instance.getMainUI().GetHelperCardManager();
			// Without a helper card manager, the method stops before the helper marker is updated.
			if ( helperCardManager == null ) {
				// 점령전 이런거 할때는 이게 없을수도 있지..
				Logger.error( "퀘스트윈도우를 이용하려면 카드매니저가 함께 있어야 하는데 없다. 점령전, 팀전투, 데스매치 같은경우는 없을 수 있으니 무시." );
				return;
			}

			HelperCard_Quest card = helperCardManager.FindQuestHelperCard( quest.GetSimpleInfo() );
			// The marker needs both a helper card for the quest and this hero carrying the quest
			// in Progress; a card alone is not enough.
			var guildQuestData = Account.Instance.GuildContainer.GetGuildQuestList().Find( x => x.GuildQuestPParamID == quest.GetQuestPParamID() && x.State == GuildQuestState.Progress && x.QuestproceedHeroIDX == Account.Instance.CurrentHeroData.HIDX );
			_helperRegisterImg.SetActive( card != null && guildQuestData != null );
		}
		#endregion

		/// <summary>
		/// None leaves the button unchanged, Ready offers accepting, and Completed shows a disabled
		/// complete label.
		/// </summary>
		void _SetButton( GuildQuestData questData  ) {
			GuildQuestState questState = questData.State;
			switch ( questState ) {
				case GuildQuestState.None:
					break;

				case GuildQuestState.Ready:
					trackButtonDesc.text = string.Format( "[000000]" + StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_DESC_GUILD_QUEST_OBTAIN_POSSIBLE ) + "[-]" );
					trackButton.GetComponent<UISprite>().spriteName = "button_1_3";
					trackButton.GetComponent<ButtonHandler>().IsEnabledWithColor = true;
					break;

				case GuildQuestState.Progress:
					{
						// There are three cases by hero: a master who is not carrying the quest
						// sees recall, the carrier sees abandon, and everyone else sees a disabled
						// button. A master who carries the quest falls into the abandon case, just
						// as _ClickTrack checks the carrier first.
						bool isEnable = false;
						var questIDX = Account.Instance.CurrentHeroData.HIDX;
						var guildMasterQuestIDX = Account.Instance.GuildContainer.MyGuildData.MasterHIDX;
						var questProceedIDX = questData.QuestproceedHeroIDX;
						bool isMaster = guildMasterQuestIDX == questIDX;
						bool isProceed = questProceedIDX == questIDX;
						if ( isMaster && !isProceed ) {						// 다른사용자가 수락한 경우 회수
							trackButtonDesc.text = string.Format( "[FFFFFF]{0}[-]", StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_BUTTON_QUEST_RECALL ) );
							trackButton.GetComponent<UISprite>().spriteName = "button_1_5";
							isEnable = true;
						}
						else if ( isProceed ) {								// 자신이 수락한 경우 포기
							trackButtonDesc.text = string.Format( "[FFFFFF]{0}[-]", StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_BUTTON_QUEST_ABANDON ) );
							trackButton.GetComponent<UISprite>().spriteName = "button_1_6";
							isEnable = true;
						}
						else {
							trackButtonDesc.text = string.Format( "[FFFFFF]{0}[-]", StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_PARTY_DONT_OK_TITLE ) );
							trackButton.GetComponent<UISprite>().spriteName = "button_1_4";
							isEnable = false;
						}

                        trackButton.GetComponent<ButtonHandler>().IsEnabledWithColor = isEnable;
					}
					break;

				case GuildQuestState.Completed:
					trackButtonDesc.text = string.Format( "[FFFFFF]{0}[-]", StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_COMPLETE ) );
					trackButton.GetComponent<UISprite>().spriteName = "button_1_4";
					
					trackButton.GetComponent<ButtonHandler>().IsEnabledWithColor = false;
					break;
			}
		}

		/// <summary>
		/// Ready shows the obtainable text, Progress and Completed show the carrying hero's name,
		/// and None leaves the label unchanged.
		/// </summary>
		void _SetQuestState( GuildQuestData questData ) {
			GuildQuestState questState = questData.State;
			switch ( questState ) {
				case GuildQuestState.None:
					break;

				case GuildQuestState.Ready:
					questStateDesc.text = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_DESC_GUILD_QUEST_OBTAIN_POSSIBLE);
					break;

				case GuildQuestState.Progress:
				case GuildQuestState.Completed:
					questStateDesc.text = questData.QuestproceedHeroName;
					break;
			}
		}

		
	}


}; //end of namespace
