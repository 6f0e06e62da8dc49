/*
 * Drives the gold-mine dungeon window. Awake gathers every dungeon whose Type is Gold, orders it
 * by difficulty sort order and then ID, optionally cuts it to a configured count, and gives it to
 * the dungeon list widget with OnSelectDungeon as the selection callback. Opening the window
 * selects a reserved or first dungeon and fills the boss, reward, entry-cost and suppression
 * panels, which currency notifications keep current while the window is active. The enter button
 * runs a ticket-count popup, an optional danger warning and a matching-cancel check before
 * entering. Closing records which dungeon is being played, unloads the thumbnail and clears the
 * gold badge.
 */
using Newtonsoft.Json;
using PO.GameMode;
using PO.UI;
using static PParam3.PParamData_One;
using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class WinGoldMine : WindowBase
	{
		#region Variable
		/// <summary>
		/// Number of tickets to use for one entry. The counter popup's confirm button writes it,
		/// and its cancel button resets it to the dungeon's EnterCost.
		/// </summary>
		public int TicketClearCount { 
			get { return _useTicketClearCount; } 
			set { _useTicketClearCount = value; }
		}

		[SerializeField]
		private UITexture _representMonster = null;
		[SerializeField]
		private UILabel _bossInfo = null;
		[SerializeField]
		private UILabel _dungeonName = null;
		[SerializeField]
		private UILabel _dungeonInfo = null;
		[SerializeField]
		private GameObject _rewardItem = null;
		[SerializeField]
		private UIReuseGrid _reuseGrid = null;
		[SerializeField]
		private UILabel _rewardListLabel = null;
		[SerializeField]
		private UITexture _enterCurrency = null;
		[SerializeField]
		private UILabel _enterCurrencyAmount = null;
		[SerializeField]
		private WigDungeonList _wigDungeonList = null;
		[SerializeField]
		BadgeItem _enterBadge = null;
		[SerializeField]
		private WigSuppression _wigSuppression = null;

		/// <summary>
		/// Emptied in Awake, so any entries assigned in the inspector are dropped at startup.
		/// </summary>
		[SerializeField]
		List<GameObject> _devClearButtonList = new List<GameObject>();

		private ButtonHandler _buttonHandler_Enter							= null;
		/// <summary>
		/// Name of the texture currently shown in _representMonster. Empty means this window holds
		/// no loaded thumbnail, so there is nothing to unload on close or on a dungeon change.
		/// </summary>
		private string _thumbnail_tex_name = string.Empty;
		private int _useTicketClearCount = 1;

		/// <summary>
		/// Set only by the offline entry path just before Close. It makes OnCloseWindow store the
		/// selected dungeon as the current play dungeon instead of 0.
		/// </summary>
		bool _windowCloseByDungeonEnter = false;
		/// <summary>
		/// Dungeon to select on the next open. It is set through InitGotoWidow and reset to 0 on
		/// close; 0 or an ID without dungeon data falls back to the first listed dungeon.
		/// </summary>
		int _reservedSelectDungeonID = 0;
		#endregion Variable

		public WinGoldMine() : base(WinID.GoldMine, UpdateType.None) { }

		protected override void Awake()
		{
			base.Awake();

            // The reward grid builds its cells from this prefab, so it must be assigned before
            // _setDungeonInfo adds any items.
            _reuseGrid.m_ScrollViewPrefab = _rewardItem;

            var enterButton = Utility.findChild(gameObject, "EnterButton");
            _buttonHandler_Enter = ButtonHandler.Click(enterButton, _onTouchEnter);

            // A value of 0 or less from the content-hide table means no cap is applied to the
            // list.
            int maxDungeonCount = 0;
            maxDungeonCount = Singleton<ContentsHideInfo>.Instance.GetContentHideInfoCustomValue1(ContentName.CN_GoldMine);

            List<_ID_DungeonInfo> sortedDungeonIDList = new List<_ID_DungeonInfo>();
            foreach (var data in PParam.Instance.GetAllData_DungeonInfo())
            {
                PParamData_One.Data_DungeonInfo dungeonInfo = data.Value;
                if (dungeonInfo.Type == (int)PParamData_One.DungeonType.Gold)
                {
                    sortedDungeonIDList.Add((_ID_DungeonInfo)dungeonInfo.ID);
                }
            }
            // Dungeons missing data compare by raw ID. Otherwise they order by difficulty sort
            // order, then by ID, so two dungeons with equal order and IDs 3 and 1 list as 1, 3.
            sortedDungeonIDList.Sort((_ID_DungeonInfo left, _ID_DungeonInfo right) => {
                var leftData = PParam.Instance.GetData_DungeonInfo((int)left);
                var rightData = PParam.Instance.GetData_DungeonInfo((int)right);

                if (leftData == null || rightData == null)
                {
                    return ((int)left).CompareTo((int)right);
                }

                var leftDiffOrder = DungeonHelper.GetDifficultySortOrder(leftData);
                var rightDiffOrder = DungeonHelper.GetDifficultySortOrder(rightData);

                if (leftDiffOrder != rightDiffOrder)
                {
                    return leftDiffOrder.CompareTo(rightDiffOrder);
                }
                return leftData.ID.CompareTo(rightData.ID);
            });

            // With 7 gold dungeons and a cap of 5, only the first five after sorting are shown.
            if (maxDungeonCount > 0 && sortedDungeonIDList.Count > maxDungeonCount)
            {
                sortedDungeonIDList = sortedDungeonIDList.GetRange(0, maxDungeonCount);
            }

            _wigDungeonList.SetDungeonList(sortedDungeonIDList, OnSelectDungeon);

            // Both the gold ticket and the gold-mine mode-ticket currency feed the same callback,
            // so a change to either refreshes the entry state. OnDisappear removes both
            // registrations.
            ValueNotification.Register(ValueNotification.Type.GoldTicket, _valueNotificationCallback);
            ValueNotification.Register((ValueNotification.Type)CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, (int)PParamData_One.ModeTicketCostType.GoldMineCount), _valueNotificationCallback);

            _devClearButtonList.Clear();

			// The CheatObjs child is destroyed at startup, so it is never visible in this window.
			UnityEngine.Object.Destroy(Utility.findChild(gameObject, "CheatObjs", true, false));
		}

		public override void InitGotoWidow(params object[] parms)
		{
			// parms[0] must be a boxed int; any other type makes this cast throw.
			_reservedSelectDungeonID = (int)parms[0];
		}

		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();

            // If the gold-mine content is hidden, the window closes at once and none of the panels
            // below are filled.
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(ContentName.CN_GoldMine) == false)
            {
                Close();
                return;
            }

			if (_wigDungeonList != null)
			{
				if (PParam.Instance.GetData_DungeonInfo(_reservedSelectDungeonID) == null)
				{
					// Uses the first ID of the sorted, possibly capped list built in Awake.
					_reservedSelectDungeonID = (int)_wigDungeonList.GetAllDungeonIDList().GetFirst();
				}

				_wigDungeonList.SelectDungeonItem((_ID_DungeonInfo)_reservedSelectDungeonID);
				// Called directly so the info panels are filled on open, not only when the user
				// picks an item.
				OnSelectDungeon((_ID_DungeonInfo)_reservedSelectDungeonID);
				_wigDungeonList.RefreshBadge(BadgeType.Dungeon_Gold);
			}
		}

		/// <summary>
		/// Selection callback for the list widget. It redraws dungeon info and rewards, the entry
		/// cost and button state, and the suppression widget for the chosen ID.
		/// </summary>
		public void OnSelectDungeon(_ID_DungeonInfo dungeonID)
		{
			_setDungeonInfo(dungeonID);
			_setEnterLimit(dungeonID);
			_wigSuppression.Init(dungeonID);
		}

		protected override void OnCloseWindow()
		{
			base.OnCloseWindow();

			// The flag is true only after an offline entry, so any other close records 0, meaning
			// no dungeon is being played.
			if (_windowCloseByDungeonEnter)
			{
				Singleton<Account>.Instance.DungeonManager.SetCurrenctPlayDungeon((int)_wigDungeonList.GetSelectedDungeonID());
				_windowCloseByDungeonEnter = false;
			}
			else
			{
				Singleton<Account>.Instance.DungeonManager.SetCurrenctPlayDungeon(0);
			}
			_reservedSelectDungeonID = 0;

			// Only a texture this window loaded is unloaded; the name is cleared so a later open
			// loads it again.
			if (_thumbnail_tex_name != string.Empty)
			{
				ResourceManager.unloadTexture(_representMonster.mainTexture);
				_thumbnail_tex_name = string.Empty;
			}

			_updateBadgeData();

			// A suppression result window still open over this one is closed along with it.
			WinSuppressionResult resultWindow = SingletonMB<World>.Instance.getMainUI().GetWindow<WinSuppressionResult>(WinID.SuppressionResult);
			if (resultWindow != null && resultWindow.IsActive())
			{
				resultWindow.Close(false);
			}
		}

		public override void OnDisappear()
		{
			base.OnDisappear();

			ValueNotification.Unregister(ValueNotification.Type.GoldTicket, _valueNotificationCallback);
			ValueNotification.Unregister((ValueNotification.Type)CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, (int)PParamData_One.ModeTicketCostType.GoldMineCount), _valueNotificationCallback);
		}

		/// <summary>
		/// Ignored while the window is inactive. Otherwise it recomputes the entry cost, button and
		/// badge for the currently selected dungeon and refreshes the suppression widget.
		/// </summary>
		void _valueNotificationCallback(int amount)
		{
			if (IsActive() == false)
				return;

			_setEnterLimit(_wigDungeonList.GetSelectedDungeonID());
			_wigSuppression.Refresh();
		}

		/// <summary>
		/// Shows the entry ticket icon and "X amount" text, then enables the enter button only if
		/// the dungeon manager accepts this dungeon for the current hero level. It recolours the
		/// button sprites to match and sets the enterable badge.
		/// </summary>
		void _setEnterLimit(_ID_DungeonInfo dungeonID)
		{
			var dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
			if (dungeonInfo == null)
				return;

			PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo(PParamData_One.CostType.CT_ModeTicket, dungeonInfo.EnterCost);
			Texture2D icon = SingletonMB<ResourceManager>.Instance.GetIcon(costTypeInfo.Icon);
			// A missing icon leaves the previous texture in place.
			if (icon != null)
				_enterCurrency.mainTexture = icon;

			_enterCurrencyAmount.text = string.Format("X {0}", dungeonInfo.EnterCostAmount);

			DungeonManager DM = Singleton<Account>.Instance.DungeonManager;
			int myHeroLevel = Singleton<Account>.Instance.CurrentHeroData.Level;

			bool isEnableButton = false;
			// 입장 가능한지 검사
			if (DM.EnterableDungeonPortalCheck(dungeonID, myHeroLevel) == true)
			{
				_buttonHandler_Enter.IsEnabled = true;
				_buttonHandler_Enter.IsDisableColor = false ;
				isEnableButton = true;
			}
			else
			{
				_buttonHandler_Enter.IsEnabled = false;
				_buttonHandler_Enter.IsDisableColor = true ;
			}

			Utility.SetColorAtButtonSpriteAndLabels(_buttonHandler_Enter.gameObject, isEnableButton, true, "button_1_3", "button_1_2");

			// 입장 가능 뱃지
			_enterBadge.SetBadge(DM.GetBadgeStateByDungeonID((int)dungeonID));
		}

		/// <summary>
		/// Fills the boss line, name, description, thumbnail and reward grid for one dungeon; an ID
		/// without data changes nothing.
		/// </summary>
		void _setDungeonInfo(_ID_DungeonInfo dungeonID)
		{
			PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
			if (dungeonInfo == null)
				return;

			if (_thumbnail_tex_name == string.Empty)
			{
				Texture representMonsterTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(dungeonInfo.RepresentTexture);
				if (representMonsterTexture != null)
				{
					_representMonster.mainTexture = representMonsterTexture;
					_thumbnail_tex_name = dungeonInfo.RepresentTexture;
				}
			}
			else
			{
				// Changing to a dungeon with a different thumbnail unloads the old texture first.
				// If the new one fails to load, the name stays empty and the old texture object
				// remains assigned.
				if (_thumbnail_tex_name != dungeonInfo.RepresentTexture)
				{
					ResourceManager.unloadTexture(_representMonster.mainTexture);
					_thumbnail_tex_name = string.Empty;
					Texture2D representMonsterTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(dungeonInfo.RepresentTexture);
					if (representMonsterTexture != null)
					{
						_representMonster.mainTexture = representMonsterTexture;
						_thumbnail_tex_name = dungeonInfo.RepresentTexture;
					}
				}
			}

			// The representative monster is used without a null check, so dungeon data must
			// reference an existing monster.
			PParamData_One.Data_Monster monster = PParam.Instance.GetData_Monster(dungeonInfo.RepresentMonster);
			string monsterName = StringTable.GetString(_ID_TextTable.T_MONSTER, 0, (int)monster.ID);
			// Level text comes from a string-table format filled with the monster's level, then is
			// prefixed to the monster name.
			string bossLevelText = string.Format(StringTable.GetString(300500), monster.Level);

			_bossInfo.text = string.Format("{0} {1}", bossLevelText, monsterName);
			_dungeonName.text = StringTable.GetString((_ID_TextTable)dungeonInfo.Name);
			_dungeonInfo.text = StringTable.GetString((_ID_TextTable)dungeonInfo.Desc);

			// The grid is emptied before reward cells are added, so rewards from the previously
			// selected dungeon do not remain.
			_reuseGrid.RemoveCellAll();
            _reuseGrid.InitData(null);
            _reuseGrid.ClearItem();

            bool firstClear = false;
            // firstClear is filled by reference here and captured by every cell callback below, so
            // all cells render with the same first-clear flag.
            List<PParamData_One.Data_RewardGroupInfo> rewardItemList = Singleton<Account>.Instance.DungeonManager.GetDungeonClearRewardList((_ID_DungeonInfo)dungeonInfo.ID, ref firstClear);

            if (rewardItemList == null)
            {
                Logger.error("던전 {0}의 보상 데이터가 없습니다. ", dungeonInfo.ID);
                return;
            }

            for (int i = 0; i < rewardItemList.Count; ++i)
            {
                var cellData = new ChallengeTowerRewardItemCellData() { Index = i, RewardInfo = rewardItemList[i] };
                _reuseGrid.AddItem(cellData);
            }

            // Each cell gets a callback that draws its reward when its data updates, and is shrunk
            // to 75% scale; UpdateAllCellData then triggers those callbacks once.
            for (int i = 0; i < _reuseGrid.CellListData.Length; i++)
            {
                var slot = _reuseGrid.CellListData[i] as ItemSlot;
                slot.SetCallbackWhenUpdateData((ItemSlot itemSlot, IReuseCellData cellData) => {
                    var data = cellData as ChallengeTowerRewardItemCellData;
                    Logic.Items.SetReward(itemSlot, (PParamData_One.CostType)data.RewardInfo.RewardType, data.RewardInfo.RewardParam, data.RewardInfo.RewardMax, firstClear);
                });
                slot.transform.localScale = Vector3.one * 0.75f;
            }
            _reuseGrid.UpdateAllCellData();
        }

		/// <summary>
		/// Handler for the enter button. It checks map-level entry rules and dungeon data, then
		/// opens a counter popup limited by tickets held and remaining entries.
		/// </summary>
		void _onTouchEnter(ButtonHandler touchedTab)
		{
			_ID_DungeonInfo dungeonID = _wigDungeonList.GetSelectedDungeonID();

			if (Logic.Map.checkEnterDungeon(dungeonID) == false)
				return;

			var dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
			if (dungeonInfo == null)
				return;

			// 소탕권 (게임 내 화폐로 치면 모드 입장권)
			CurrencyType	ticketCurrencyType	= CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, dungeonInfo.EnterCost);
			// Tickets held are clamped to 0..TicketMultipleUseMax and then capped by remaining
			// entries. For example, 12 tickets, a max of 10 and 3 entries left give a counter
			// limit of 3.
			int				ticketAmount		= Mathf.Clamp(Singleton<Account>.Instance.CurrencyContainer.GetCurrency(ticketCurrencyType), 0, dungeonInfo.TicketMultipleUseMax);

			DungeonManager.EnterableDungeonInfo enterableInfo = Singleton<Account>.Instance.DungeonManager.GetEnterableDungeonInfo((_ID_DungeonInfo)dungeonInfo.ID);
			int remainEnterCount = enterableInfo.enterRemainCount;

			int fixAmount = Mathf.Min(remainEnterCount, ticketAmount);

            // '%%%% %%%%을(를) %%회 이용하시겠습니까?'
            string goldMineName = StringTable.GetString((_ID_TextTable)dungeonInfo.Name);
            string goldMineDifficultyText = StringTable.GetString((_ID_TextTable)dungeonInfo.DifficultyText);
            string strEnterMessage = StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_DUNGEON_TICKET_MULTIPLE_USE, goldMineName, goldMineDifficultyText);
			var popup_ticket_count = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxCounter>(StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE), strEnterMessage, eMessageBox.Counter, "SndUI_Popup_01", 6, true, 980);
			popup_ticket_count.Init(strEnterMessage, fixAmount, ticketCurrencyType);
			popup_ticket_count.setButtonInfo(MessageBox.ButtonType._1, delegate () {
				// The confirm path rechecks the chosen count against remaining entries and shows
				// the out-of-entries message if it is larger.
				_useTicketClearCount = popup_ticket_count.GetCurrentValue();
				// 이용 가능 횟수 확인
				if (remainEnterCount < _useTicketClearCount)
				{
					SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true, 980).setTitleAndDesc(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_GOLD_MAX_TITLE), StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_COUNT_ZERO));
					return;
				}

				// If the list widget reports any warning state, the user must confirm a danger
				// popup before entry proceeds; cancel does nothing.
				if (_wigDungeonList.GetWarningState() == WigDungeonList.WarningType.None)
				{
					_enterDungeonProc(dungeonID);
				}
				else
				{
					var noticebow = SingletonMB<MessageBoxManager>.Instance.Show(_ID_TextTable.T_COMMON_WARNING, _ID_TextTable.T_DUNGEON_POPUP_NOTICE_DANGER_01, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
					noticebow.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_PROCESS), delegate () {
						_enterDungeonProc(dungeonID);
					});
					noticebow.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL), null);
				}
			});
			popup_ticket_count.setButtonInfo(MessageBox.ButtonType._2, delegate () {
				// Cancelling the counter resets the ticket count to EnterCost without entering.
				_useTicketClearCount = dungeonInfo.EnterCost;
			});
		}

		/// <summary>
		/// Entry proceeds only if the matching-cancel check reports SUCCESS. In offline mode the
		/// single dungeon is prepared locally and the window then closes; otherwise a single-game
		/// request is sent using the dungeon ID.
		/// </summary>
		void _enterDungeonProc(_ID_DungeonInfo dungeonID)
		{
			// 매칭 취소 상태 확인
			Logic.MultiMatch.CheckMatchingCancel_ModeEnter((Shared.Error_GroupMatching error_result) => {
				if (error_result == Shared.Error_GroupMatching.SUCCESS)
				{
					if (Main.PlayWithoutServer)
					{
						Logic.Map.prepareEnterSingleDungeon(dungeonID, () => {
							// Clears the window queued to open on close and flags the close as a
							// dungeon entry before closing.
							_openReserveWhenClose = WinID.NONE;
							_windowCloseByDungeonEnter = true;
							Close(false);
						});
					}
					else
					{
						Dungeon_Single.Request_SingleGame((int)dungeonID);
					}
				}
			});
		}

		/// <summary>
		/// Runs only when gold-dungeon badge data exists: it clears it, saves that state and has
		/// the dungeon manager recompute badges.
		/// </summary>
		void _updateBadgeData()
		{
			if (BadgeManager.GetDataCount(BadgeType.Dungeon_Gold) > 0)
			{
				BadgeManager.ClearBadge(BadgeType.Dungeon_Gold);
				BadgeManager.SaveData(BadgeType.Dungeon_Gold);
				Singleton<Account>.Instance.DungeonManager.RefreshBadge();
			}
		}
	}
}
