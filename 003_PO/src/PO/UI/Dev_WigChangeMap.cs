/*
 * Shows a world-map window. Dev_WigChangeMap switches one alliance's Dev_ChangeMapButton set
 * between normal and abyss maps, and each button shows its map's name and recommended level range
 * and runs entry checks when clicked. The abyss toggle flips _abyssFilted and starts
 * _changeAbyssMap. That coroutine blocks clicks, then swaps the map texture and calls
 * SetAbyssMapButton on every button of the active alliance, which reloads that button's data and
 * highlight. SetCurrentMap passes the player's map to each button for highlighting, and update
 * applies content-hide rules every frame. A confirmed move stores ReserveMoveMapID, then uses item
 * 56514 on the main hero.
 */
using PParam3;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// One map entry on the map window; it holds a normal map and an optional abyss map and acts on
	/// whichever one abyssFilted selects.
	/// </summary>
	public class Dev_ChangeMapButton : MonoBehaviour
	{
		/// <summary>
		/// Map for normal mode, and the map that setCurrent and OnClick compare against while
		/// abyssFilted is false.
		/// </summary>
		[SerializeField]
		private PParamData_One._ID_Map mapID = PParamData_One._ID_Map.WM_Grass_01;

		/// <summary>
		/// Map used while abyssFilted is true; when it equals mapID the button has no abyss
		/// variant, and SetAbyssMapButton hides the whole object in abyss mode.
		/// </summary>
		[SerializeField]
		private PParamData_One._ID_Map abyssMapID = PParamData_One._ID_Map.WM_Grass_01;

		[SerializeField]
		private UILabel nameLabel;

		[SerializeField]
		private UILabel openLevel;

		[SerializeField]
		private GameObject objSelect;

		[SerializeField]
		private GameObject abyssIcon;

		[SerializeField]
		private GameObject outLawFieldDayIcon;

		[SerializeField]
		private GameObject outLawFieldNightIcon;

		/// <summary>
		/// Fetched in Awake and toggled by SetButtonBoxCollider, which does nothing if no
		/// BoxCollider was found.
		/// </summary>
		private BoxCollider buttonBoxCollider;

		/// <summary>
		/// Set only by SetAbyssMapButton; it decides whether abyssMapID or mapID is used for the
		/// highlight, the already-on-this-map check and the non-outlaw move target.
		/// </summary>
		private bool abyssFilted;

		/// <summary>
		/// Data of the map InitMapData loaded last (mapID or abyssMapID); OnClick reads the open
		/// level and opening quest ids from it.
		/// </summary>
		private PParamData_One.Data_Map _currMapData;

		/// <summary>
		/// Fixed value passed as the argument of system message 300177 when entry is refused; map
		/// data is not read for it.
		/// </summary>
		private int _openLevel = 10; //레벨은 임시 테스트용

		public PParamData_One._ID_Map MapID
		{
			get
			{
				return mapID;
			}
		}
		public PParamData_One._ID_Map AbyssMapID
		{
			get
			{
				return abyssMapID;
			}
		}

		/// <summary>
		/// Loads normal-map data on wake so both labels are filled before any abyss toggle.
		/// </summary>
		private void Awake()
		{
			buttonBoxCollider = gameObject.GetComponent<BoxCollider>();

			InitMapData(MapID);
		}

		/// <summary>
		/// Reloads map data and both labels. The level label's color compares the hero level with
		/// the recommended range: below the minimum gives red, above the maximum gives gray,
		/// otherwise green. Example: with a range of 20 to 30, level 25 gives green, 31 gray and 19
		/// red.
		/// </summary>
		private void InitMapData(PParamData_One._ID_Map map_id)
		{
			_currMapData = PParam.Instance.GetData_Map((int)map_id);
			string _mapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, _currMapData.ID);
			nameLabel.text = _mapName;

			//맵 레벨 받아오기(임시값)
			int playerLevel = Singleton<Account>.Instance.CurrentHeroData.Level;
			int startLevel = _currMapData.RecommendLevelRange_Min; //임시값
			int lastLevel = _currMapData.RecommendLevelRange_Max; //임시값

			//받아온 맵레벨에 따라 컬러링 처리
			if (playerLevel < startLevel)
			{
				openLevel.color = Color.red;
			}
			else if (playerLevel > lastLevel)
			{
				openLevel.color = Color.gray;
			}
			else
			{
				openLevel.color = Color.green;
			}

			string formatString = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_MAP_RECCOMMEND_LEVEL);

			// The minimum and maximum are passed to the format string in that order.
			openLevel.text = string.Format(formatString, startLevel, lastLevel);
		}

		/// <summary>
		/// Highlights the name and turns on objSelect when map_id equals the map for the current
		/// mode; both use the same test.
		/// </summary>
		public void setCurrent(PParamData_One._ID_Map map_id)
		{
			if ((abyssFilted == true) ? (map_id == abyssMapID) : (map_id == MapID))
			{
				nameLabel.color = Utility.hexToColor("0CFCFF");
			}
			else
			{
				nameLabel.color = Color.white;
			}

			if (objSelect != null)
			{
				objSelect.SetActive((abyssFilted == true) ? (map_id == abyssMapID) : (map_id == MapID));
			}

			// Runs only when both outlaw icons exist. The time of day arrives through a callback,
			// and only a day result changes the icons here, so a night result leaves them as they
			// were.
			if (outLawFieldDayIcon != null && outLawFieldNightIcon != null)
			{
				PO.Logic.OutLawField._Req_OutlawField_Time((bool isDay, uint remainChangeTimeSec) =>
				{
					if (isDay) 
					{
						outLawFieldDayIcon.SetActive(isDay); 
						outLawFieldNightIcon.SetActive(!isDay); 
					}
				});
			}
		}

		/// <summary>
		/// Checks run in a fixed order: already on the target map, holding item 56514, hero level
		/// against OpenLevel, the alliance's opening quest, then the single-event quest. The first
		/// failure shows a message or returns silently. After all checks pass, outlaw-field maps
		/// and other maps each get their own confirm flow.
		/// </summary>
		private void OnClick()
		{
			// 이미 있는 맵이면 리턴
			if ((abyssFilted == true) ? (SingletonMB<World>.Instance.CurrentMapResourceID == (int)abyssMapID) : (SingletonMB<World>.Instance.CurrentMapResourceID == (int)MapID))
				return;

			// 열쇠가 없으면 리턴
			if (Singleton<Account>.Instance.ItemContainer.GetHaveTotalAmountByPParamId(56514) <= 0)
			{
				// An amount of zero or less of item 56514 shows an OK box and stops before any
				// other check.
				SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(298758), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				return;
			}

			// 조건 확인
			bool canEnt = true;
			// canEnt gathers the level and quest failures so both lead to the same system message
			// 300177.
			if (Singleton<Account>.Instance.CurrentHeroData.Level < _currMapData.OpenLevel)
			{
				canEnt = false;
			}
			// The opening quest id depends on the alliance; a value of 0 or less means there is no
			// quest requirement.
			int selectRouteQuestID = 0;
			if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
			{
				selectRouteQuestID = _currMapData.OpenQuestID_Arkand;
			}
			else
			{
				selectRouteQuestID = _currMapData.OpenQuestID_Belzebue;
			}
			if (selectRouteQuestID > 0)
			{
				int selectRouteMainQuestID = 0;
				if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
				{
					selectRouteMainQuestID = PParam.Instance.GetData_QuestMain_Arkand(selectRouteQuestID).ID;
				}
				else
				{
					selectRouteMainQuestID = PParam.Instance.GetData_QuestMain_Belzebue(selectRouteQuestID).ID;
				}

				bool isCompleteQuest = true;
				// In abyss mode, or for an outlaw-field mapID, the quest must be a completed sub
				// quest; otherwise it must be a completed main quest.
				if (abyssFilted == true || Logic.Map.GetFieldGameModeTypeByMapID(mapID) == PO.GameMode.Type.OutLawField)
				{
					isCompleteQuest = Logic.Quest.IsCompletedSubQuest(selectRouteMainQuestID);
				}
				else
				{
					isCompleteQuest = Logic.Quest.IsCompletedMainQuest(selectRouteMainQuestID);
				}

				if (isCompleteQuest == false)
				{
					canEnt = false;
				}
			}

			if (canEnt == false)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(300177, new object[] {
					_openLevel
				});
				return;
			}

			// Looks up the single-event entry for the player's alliance; if none is found, the
			// click ends without any message.
			PParamData_One.Data_WorldSingleEventCaseTable data_WorldSingleEventCaseTable = PParam.FindData(PParam.Instance.GetAllData_WorldSingleEventCaseTable(), (PParamData_One.Data_WorldSingleEventCaseTable x) => x.AllianceType == (int)Singleton<Account>.Instance.CurrentAlliance);
			if (data_WorldSingleEventCaseTable == null)
				return;

			// Map moves are refused until that entry's EndConditionValue1 quest is completed as a
			// main quest.
			if (Logic.Quest.IsCompletedMainQuest(data_WorldSingleEventCaseTable.EndConditionValue1) == false)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage("싱글이벤트 중에는 맵이동을 할수 없습니다.", "", true);
				return;
			}

			// Outlaw-field maps request the time of day first, then the remaining stay time, and
			// build the confirm box inside both callbacks. The method returns right after sending
			// the requests, so the generic box below is never shown for these maps.
			if (Logic.Map.GetFieldGameModeTypeByMapID(mapID) == PO.GameMode.Type.OutLawField)
			{
				PO.Logic.OutLawField._Req_OutlawField_Time((bool isDay, uint remainChangeTimeSec) =>
				{
					PO.Logic.OutLawField._Req_OutlawField_StayRemainTime((Shared.Outlaw_Message message, uint stayRemainTimeSec) =>
					{
						if (isDay)
						{
							outLawFieldDayIcon.SetActive(isDay);
							outLawFieldNightIcon.SetActive(!isDay);
						}

						// Text arguments are the current phase name, the minutes until the phase
						// changes minus one (0 when under 60 s), the next phase name, and the stay
						// time split into minutes and seconds. Example: remainChangeTimeSec 185
						// gives 185/60-1 = 2, and stayRemainTimeSec 125 gives 2 and 5.
						var messageBox = SingletonMB<MessageBoxManager>.Instance.Show(
							StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TITLE_OUTLAW_ENTRANCE),
							StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_OUTLAW_ENTRANCE, (isDay) ? StringTable.GetString(PParamData_One._ID_TextTable.T_OUTLAW_DAY) : StringTable.GetString(PParamData_One._ID_TextTable.T_OUTLAW_NIGHT),
							(remainChangeTimeSec >= 60u) ? remainChangeTimeSec / 60 - 1u : 0u, (isDay) ? StringTable.GetString(PParamData_One._ID_TextTable.T_OUTLAW_NIGHT) : StringTable.GetString(PParamData_One._ID_TextTable.T_OUTLAW_DAY),
							stayRemainTimeSec / 60, stayRemainTimeSec % 60),
							eMessageBox.YesNo,
							"SndUI_Popup_01", 6, true, 980);

						// Yes first refuses entry while any match is in a group or room state. It
						// then requests the stay time again, so the decision uses a fresh value
						// and not the one shown in the box.
						messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES), (System.Action)(() =>
						{
							if (Singleton<Account>.Instance.MultiMatchContainer.GetMatchingList().Exists(new System.Predicate<MultiMatchInfo>((MultiMatchInfo v) => { return v.MatchState == MatchState.CreateGroup_Joined || v.MatchState == MatchState.CreateGroup_Ask || v.MatchState == MatchState.Group_Room || v.MatchState == MatchState.Group_RoomSearch; })))
							{
								SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TITLE_OUTLAW_ENTRANCE),
													StringTable.GetString(PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_RAIDDUNGEON_CANT_ENTRY_MATCHING_02),
													eMessageBox.OK,
													"SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM), null);
								return;
							}
							PO.Logic.OutLawField._Req_OutlawField_StayRemainTime((Shared.Outlaw_Message errorMessage, uint stayRemainTimeSec_Again) =>
							{
								// A stay time of 0 shows the timeout box. Otherwise the error code
								// is still checked for the case where a hero is already inside.
								if (stayRemainTimeSec_Again > 0)
								{
									if (errorMessage == Shared.Outlaw_Message.OUTLAW_IN_HERO_EXIST_ENTER_OUTLAW_IMPOSSIBLE)
									{
										SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TITLE_OUTLAW_ENTRANCE),
										StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_OUTLAW_ENTRANCE_IMPOSSIBLE_01),
										eMessageBox.OK,
										"SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM), null);
										return;
									}

									// Closes the map window if it is open, then ends any running
									// skill before the item is used.
									WinMap window = World.Instance.getMainUI().GetWindow<WinMap>(WinID.Map);
									if (window.IsActive())
										window.Close(false);

									//eventsystem에서 이동맵 저장함
									Account.Instance.ReserveMoveMapID = (int)MapID;
									var mainHeroUnit = SingletonMB<World>.Instance.getMainHero().asUnit();
									//used skill item.
									var skillMotion = mainHeroUnit.get().getCurrentSkill();
									//action switching
									if (skillMotion != null)
										skillMotion.forceFinish();

									long currentHeroIdx = Singleton<Account>.Instance.CurrentHeroData.HIDX;
									// A party member uses the item only after
									// RequestFromPartyCallback reports Sucess; anyone else uses it
									// immediately.
									if (Singleton<Account>.Instance.PartyDataContainer.IsPartyMember(currentHeroIdx))
									{
										PO.Logic.Party.RequestFromPartyCallback((Shared.Error_Party error_result) =>
										{
											if (error_result == Shared.Error_Party.Sucess)
												Singleton<Account>.Instance.ItemContainer.UseSkillItem(mainHeroUnit, mainHeroUnit, 56514, false);
										});
									}
									else
									{
										Singleton<Account>.Instance.ItemContainer.UseSkillItem(mainHeroUnit, mainHeroUnit, 56514, false);
									}
								}
								else
								{
									SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TITLE_OUTLAW_ENTRANCE),
									StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_OUTLAW_TIMEOUT),
									eMessageBox.OK,
									"SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM), null);
									return;
								}
									
							});
						}));
						messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO), null);
					});
				});
				return;
			}

			// For other maps, Yes closes the map window, reserves abyssMapID or MapID according to
			// the mode, ends the current skill and uses item 56514 with the hero as both user and
			// target.
			MessageBox messageBox_ = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(298756), StringTable.GetString(298757), eMessageBox.YesNo,
			"SndUI_Popup_01", 6, true, 980);

			messageBox_.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES), (System.Action)delegate
			{
				WinMap window = World.Instance.getMainUI().GetWindow<WinMap>(WinID.Map);
				if (window.IsActive())
					window.Close(false);

				//eventsystem에서 이동맵 저장함
				Account.Instance.ReserveMoveMapID = (int) ((abyssFilted == true) ? abyssMapID : MapID);
				var mainHeroUnit = SingletonMB<World>.Instance.getMainHero().asUnit();
				//used skill item.
				var skillMotion = mainHeroUnit.get().getCurrentSkill();
				//action switching
				if (skillMotion != null)
					skillMotion.forceFinish();

				Singleton<Account>.Instance.ItemContainer.UseSkillItem(mainHeroUnit, mainHeroUnit, 56514, false);

			});
			messageBox_.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO), null);
		}

		/// <summary>
		/// A button with a distinct abyss map toggles abyssIcon, reloads its labels for the chosen
		/// mode and re-highlights from the world's current map. A button whose two ids are equal is
		/// hidden in abyss mode and shown again in normal mode.
		/// </summary>
		public void SetAbyssMapButton(bool changeAbyss)
		{
			abyssFilted = changeAbyss;

			if (changeAbyss == true && MapID != abyssMapID)
			{
				//어비스 셋팅
				if (abyssIcon != null)
				{
					abyssIcon.SetActive(true);
				}
				InitMapData(abyssMapID);
				setCurrent((PParamData_One._ID_Map)SingletonMB<World>.Instance.CurrentMapResourceID);
			}
			else if (changeAbyss == false && MapID != abyssMapID)
			{
				//일반으로 셋팅
				if (abyssIcon != null)
				{
					abyssIcon.SetActive(false);
				}
				InitMapData(MapID);
				setCurrent((PParamData_One._ID_Map)SingletonMB<World>.Instance.CurrentMapResourceID);
			}
			else
			{
				//어비스맵이므로 인터렉션X
				//네비게이션에서 숨김으로 처리함
				gameObject.SetActive(!changeAbyss);
			}
		}

		public void SetButtonBoxCollider(bool active)
		{
			if (buttonBoxCollider)
				buttonBoxCollider.enabled = active;
		}
	}

	/// <summary>
	/// Owns both alliances' button lists, the abyss filter button and its transition effect.
	/// _abyssFilted holds the mode, and the filter click flips it before the switch coroutine runs.
	/// </summary>
	public class Dev_WigChangeMap : Widget
	{
		#region Field
		[SerializeField]
		private GameObject _arkandRoot;

		[SerializeField]
		private GameObject _belzabueRoot;

		[SerializeField]
		private GameObject _arkandAbyssRoot;

		[SerializeField]
		private GameObject _abelzabueAbyssRoot;

		/// <summary>
		/// Found by the child name "areaName" in Awake; _setAllianceName writes to it.
		/// </summary>
		private UILabel _allianceName;

		// 어비스 맵 전환 버튼
		[SerializeField]
		private GameObject _abyssFilterButton;

		/// <summary>
		/// The current toggle effect; it is destroyed before a new one is made and on disable, so
		/// only one exists at a time.
		/// </summary>
		private GameObject _abyssChangeFX = null;

		[SerializeField]
		private UITexture _allianceMap_arkand;

		[SerializeField]
		private UITexture _allianceMap_belzabue;

		[SerializeField]
		private Texture _allianceMap_arkand_normal;

		[SerializeField]
		private Texture _allianceMap_belzabue_normal;

		[SerializeField]
		private Texture _allianceMap_arkand_abyss;

		[SerializeField]
		private Texture _allianceMap_belzabue_abyss;

		/// <summary>
		/// Serialized per alliance; Awake indexes the buttons that have an abyss variant by
		/// AbyssMapID.
		/// </summary>
		[SerializeField]
		private List<Dev_ChangeMapButton> mapButtons_arkand = new List<Dev_ChangeMapButton>();
		[SerializeField]
		private List<Dev_ChangeMapButton> mapButtons_belzabue = new List<Dev_ChangeMapButton>();

		private BoxCollider _abyssFilterButtonCollider;

		private UILabel _abyssFilterButtonLabel;

		/// <summary>
		/// Flipped by the filter click. OnDisable reads it to apply the mode when a switch was cut
		/// short.
		/// </summary>
		private bool _abyssFilted = false;

		// AbyssMap Button
		private Dictionary<PParamData_One._ID_Map, Dev_ChangeMapButton> _dic_abyssMapButtons_Arkand = new Dictionary<PParamData_One._ID_Map, Dev_ChangeMapButton>();
		/// <summary>
		/// This dictionary and the Arkand one above are keyed by AbyssMapID, so two buttons sharing
		/// one abyss map would make Dictionary.Add throw in Awake.
		/// </summary>
		private Dictionary<PParamData_One._ID_Map, Dev_ChangeMapButton> _dic_abyssMapButtons_Belzabue = new Dictionary<PParamData_One._ID_Map, Dev_ChangeMapButton>();

		// 어비스 메인퀘스트 ID
		private PParamData_One._ID_QuestMain_Arkand abyssMapQuestID_Arkand = PParamData_One._ID_QuestMain_Arkand.QS_A_1016001;
		/// <summary>
		/// The alliance's quest must be completed as a sub quest for OnEnable to show the abyss
		/// filter button.
		/// </summary>
		private PParamData_One._ID_QuestMain_Belzebue abyssMapQuestID_Belzebue = PParamData_One._ID_QuestMain_Belzebue.QS_B_1016001;

		// 맵 공통 처리

		private bool _changeCanceled = false;

		/// <summary>
		/// Changed only by SelectAlliance; the button list, texture and names used elsewhere follow
		/// it.
		/// </summary>
		private AllianceType _currentAlliaceType;

		/// <summary>
		/// The WM_Battlefield_02 button in the active alliance's list, found in SetCurrentMap. It
		/// is null until that call, or when the list has no such button.
		/// </summary>
		private Dev_ChangeMapButton _hideOutLawMapButton;
		#endregion
		#region Property
		public AllianceType CurrentAlliance
		{
			get
			{
				return _currentAlliaceType;
			}
		}
		#endregion

		public Dev_WigChangeMap() : base(PO.UpdateType.Update)
		{
		}

		#region Override
		/// <summary>
		/// The filter click flips _abyssFilted and starts _changeAbyssMap with the new value.
		/// Repeated clicks are held off by the coroutine disabling the filter button's collider.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();

			_abyssFilterButtonCollider = _abyssFilterButton.GetComponent<BoxCollider>();

			_allianceName = Utility.findChildComponent<UILabel>(gameObject, "areaName");

			if (_abyssFilterButton)
			{
				_abyssFilterButtonLabel = Utility.findChildComponent<UILabel>(_abyssFilterButton, "AbyssFilterButtonLabel");

				_abyssFilterButtonLabel.text = StringTable.GetString(878140);

				ButtonHandler.Click(_abyssFilterButton, (ButtonHandler x) =>
				{
					if (_abyssFilted == false)
					{
						_abyssFilted = true;
						StartCoroutine(_changeAbyssMap(true));
					}
					else
					{
						_abyssFilted = false;
						StartCoroutine(_changeAbyssMap(false));
					}

				});
			}

			// Builds the abyss lookup that _setHideContentsAbyssMapBtns indexes every frame.
			_setDictionaryAllAbyssMapButtons();
		}

		/// <summary>
		/// Shows the filter button only if the alliance's abyss quest is a completed sub quest;
		/// this check runs again on each enable.
		/// </summary>
		protected override void OnEnable()
		{
			base.OnEnable();

			if (_abyssFilterButton)
			{
				int selectAbyssQuestID = 0;
				if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
				{
					selectAbyssQuestID = PParam.Instance.GetData_QuestMain_Arkand((int)abyssMapQuestID_Arkand).ID;
				}
				else
				{
					selectAbyssQuestID = PParam.Instance.GetData_QuestMain_Belzebue((int)abyssMapQuestID_Belzebue).ID;
				}

				if (Logic.Quest.IsCompletedSubQuest(selectAbyssQuestID) == false)
				{
					_abyssFilterButton.SetActive(false);
				}
				else
				{
					_abyssFilterButton.SetActive(true);
				}
			}
		}

		/// <summary>
		/// Undoes a switch cut short by disabling: it turns the colliders back on and destroys the
		/// effect. If _changeCanceled is still true, the switch never reached _setMapAndMapIcon, so
		/// the mode stored in _abyssFilted is applied directly.
		/// </summary>
		protected override void OnDisable()
		{
			base.OnDisable();

			if (_abyssFilterButtonCollider)
				_abyssFilterButtonCollider.enabled = true;

			if (_abyssChangeFX)
			{
				Destroy(_abyssChangeFX);
				_abyssChangeFX = null;
			}

			_setMapIconButtonActive(true);

			if(_changeCanceled)
			{
				_setMapAndMapIcon(_abyssFilted);
			}
		}

		/// <summary>
		/// Runs the three hide checks every frame, so the content-hide rules override what OnEnable
		/// and the toggle have set.
		/// </summary>
		public override void update(float elapsed_time)
		{
			// Set Hide Contents
			_setHideContentAbyssMapFilterButton();
			_setHideContentsAbyssMapBtns();
			_setHideContentsOutLawMap();
		}

		#endregion

		/// <summary>
		/// Asking for the alliance already selected returns early. Otherwise the name is reset to
		/// its normal, non-abyss form and only that alliance's root stays active.
		/// </summary>
		public void SelectAlliance(AllianceType alliance)
		{
			if (_currentAlliaceType == alliance)
				return;

			_currentAlliaceType = alliance;

			_setAllianceName(_currentAlliaceType, false);

			_arkandRoot.SetActive(alliance == AllianceType.Arkand);
			_belzabueRoot.SetActive(alliance == AllianceType.Belzabue);
		}

		/// <summary>
		/// An alliance other than the two handled cases leaves the label empty.
		/// </summary>
		private void _setAllianceName(AllianceType alliance, bool abyss)
		{
			string _alliancename = string.Empty;

			switch (alliance)
			{
				case AllianceType.Arkand:
				{
					if (abyss)
					{
						_alliancename = StringTable.GetString(878142);
					}
					else
					{
						_alliancename = StringTable.GetString(15608);
					}
					break;
				}
				case AllianceType.Belzabue:
				{
					if (abyss)
					{
						_alliancename = StringTable.GetString(878143);
					}
					else
					{
						_alliancename = StringTable.GetString(15609);
					}
					break;
				}
			}

			_allianceName.text = _alliancename;
		}

		/// <summary>
		/// Updates only the active alliance's buttons, and picks the button that
		/// _setHideContentsOutLawMap may hide.
		/// </summary>
		public void SetCurrentMap(PParamData_One._ID_Map map_id)
		{
			if (_currentAlliaceType == AllianceType.Arkand)
			{
				for (int i = 0; i < mapButtons_arkand.Count; i++)
				{
					mapButtons_arkand[i].setCurrent(map_id);
				}

				//불법지대 맵버튼 숨김(맵버튼 오브젝트 자체를 비활성화)
				_hideOutLawMapButton = mapButtons_arkand.Find((Dev_ChangeMapButton x) => x.MapID == PParamData_One._ID_Map.WM_Battlefield_02);
			}
			else
			{
				for (int j = 0; j < mapButtons_belzabue.Count; j++)
				{
					mapButtons_belzabue[j].setCurrent(map_id);
				}

				_hideOutLawMapButton = mapButtons_belzabue.Find((Dev_ChangeMapButton x) => x.MapID == PParamData_One._ID_Map.WM_Battlefield_02);
			}
		}

		#region AbyssMapFilter
		/// <summary>
		/// Blocks input and starts the effect, swaps the map and buttons after 0.2 s, then
		/// re-enables input after another 0.2 s. _changeCanceled is true only during the first
		/// wait.
		/// </summary>
		private IEnumerator _changeAbyssMap(bool abyss)
		{
			_changeCanceled = true;

			if (_abyssChangeFX)
			{
				Destroy(_abyssChangeFX);
				_abyssChangeFX = null;
			}

			GameObject fxUI = PO.UI.FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_MapChang", this.gameObject.transform, _allianceName, 1, 1);
			_abyssChangeFX = fxUI;

			_setMapIconButtonActive(false);

			if (_abyssFilterButtonCollider)
				_abyssFilterButtonCollider.enabled = false;

			yield return new WaitForSeconds(0.2f);

			_changeCanceled = false;
			_setMapAndMapIcon(abyss);

			yield return new WaitForSeconds(0.2f);

			_setMapIconButtonActive(true);

			if (_abyssFilterButtonCollider)
				_abyssFilterButtonCollider.enabled = true;
		}

		//map_icon_active on,off하고 abyssMap인지 normalMap인지로 분기
		private void _setMapAndMapIcon(bool abyss)
		{
			// 스위칭
			if (_currentAlliaceType == AllianceType.Arkand)
			{
				// The texture and every button of the active alliance follow the same abyss flag,
				// and the labels are updated afterwards.
				if (abyss)
				{
					_allianceMap_arkand.mainTexture = _allianceMap_arkand_abyss;
				}
				else
				{
					_allianceMap_arkand.mainTexture = _allianceMap_arkand_normal;
				}

				for (int i = 0; i < mapButtons_arkand.Count; i++)
				{
					mapButtons_arkand[i].SetAbyssMapButton(abyss);
				}
			}
			else
			{
				if (abyss)
				{
					_allianceMap_belzabue.mainTexture = _allianceMap_belzabue_abyss;
				}
				else
				{
					_allianceMap_belzabue.mainTexture = _allianceMap_belzabue_normal;
				}

				for (int i = 0; i < mapButtons_belzabue.Count; i++)
				{
					mapButtons_belzabue[i].SetAbyssMapButton(abyss);
				}
			}

			_setAbyssLabel(abyss);
		}

		/// <summary>
		/// Acts only on the active alliance's list; the other alliance's buttons keep their
		/// collider state.
		/// </summary>
		private void _setMapIconButtonActive(bool active)
		{
			if (CurrentAlliance == AllianceType.Arkand)
			{
				for (int i = 0; i < mapButtons_arkand.Count; i++)
				{
					mapButtons_arkand[i].SetButtonBoxCollider(active);
				}
			}
			else
			{
				for (int i = 0; i < mapButtons_belzabue.Count; i++)
				{
					mapButtons_belzabue[i].SetButtonBoxCollider(active);
				}
			}
		}

		/// <summary>
		/// Changes the alliance name and the filter label together; string 878140 is the
		/// normal-mode text that Awake also sets.
		/// </summary>
		private void _setAbyssLabel(bool abyss)
		{
			if (abyss)
			{
				_setAllianceName(CurrentAlliance, true);
				_abyssFilterButtonLabel.text = StringTable.GetString(878141);
			}
			else
			{
				_setAllianceName(CurrentAlliance, false);
				_abyssFilterButtonLabel.text = StringTable.GetString(878140);
			}
		}

		/// <summary>
		/// Buttons whose MapID equals AbyssMapID have no abyss variant and are left out.
		/// </summary>
		private void _setDictionaryAllAbyssMapButtons()
		{
			foreach (Dev_ChangeMapButton mapButton in mapButtons_arkand)
			{
				if (!(mapButton.MapID == mapButton.AbyssMapID))
				{
					_dic_abyssMapButtons_Arkand.Add(mapButton.AbyssMapID, mapButton);
				}
			}

			foreach (Dev_ChangeMapButton mapButton in mapButtons_belzabue)
			{
				if (!(mapButton.MapID == mapButton.AbyssMapID))
				{
					_dic_abyssMapButtons_Belzabue.Add(mapButton.AbyssMapID, mapButton);
				}
			}
		}

		/// <summary>
		/// Can only hide the filter button; OnEnable is what shows it again.
		/// </summary>
		private void _setHideContentAbyssMapFilterButton()
		{
			if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_AbyssMap_BTN) == false)
			{
				_abyssFilterButton.SetActive(false);
			}
		}

		/// <summary>
		/// Runs only while the abyss button content is shown and abyss mode is on. Each listed
		/// abyss button is then shown or hidden by its own content flag. The indexer requires every
		/// key to be in the dictionary built in Awake.
		/// </summary>
		private void _setHideContentsAbyssMapBtns()
		{
            if (!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_AbyssMap_BTN))
				return;

            if (_abyssFilted == false)
                return;

			bool canShow_Map_Swamp_02 = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_AbyssMap_Swamp_02);
			bool canShow_Map_Desert_01 = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_AbyssMap_Desert_01);
			bool canShow_Map_Desert_02 = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_AbyssMap_Desert_02);
			bool canShow_Map_Battlefield_01 = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_AbyssMap_Battlefield_01);


			if (_currentAlliaceType == AllianceType.Arkand)
			{
				_dic_abyssMapButtons_Arkand[PParamData_One._ID_Map.WM_B_Desert_01_Dark].gameObject.SetActive(canShow_Map_Desert_01);
				_dic_abyssMapButtons_Arkand[PParamData_One._ID_Map.WM_Swamp_02_Dark].gameObject.SetActive(canShow_Map_Swamp_02);
				_dic_abyssMapButtons_Arkand[PParamData_One._ID_Map.WM_Desert_02_Dark].gameObject.SetActive(canShow_Map_Desert_02);
				_dic_abyssMapButtons_Arkand[PParamData_One._ID_Map.WM_Battlefield_01_Dark].gameObject.SetActive(canShow_Map_Battlefield_01);
			}
			else
			{
				_dic_abyssMapButtons_Belzabue[PParamData_One._ID_Map.WM_B_Desert_01_Dark].gameObject.SetActive(canShow_Map_Desert_01);
				_dic_abyssMapButtons_Belzabue[PParamData_One._ID_Map.WM_B_Swamp_02_Dark].gameObject.SetActive(canShow_Map_Swamp_02);
				_dic_abyssMapButtons_Belzabue[PParamData_One._ID_Map.WM_B_Desert_02_Dark].gameObject.SetActive(canShow_Map_Desert_02);
				_dic_abyssMapButtons_Belzabue[PParamData_One._ID_Map.WM_Battlefield_01_Dark].gameObject.SetActive(canShow_Map_Battlefield_01);
			}
		}

		/// <summary>
		/// Can only hide the outlaw button; nothing in this method shows it again.
		/// </summary>
		private void _setHideContentsOutLawMap()
		{
			if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_OutLaw) == false)
			{
				if(_hideOutLawMapButton != null)
				{
					_hideOutLawMapButton.gameObject.SetActive(false);
				}
			}
		}
		#endregion
	}
}
