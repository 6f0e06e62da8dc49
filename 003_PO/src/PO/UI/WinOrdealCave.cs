/*
 * Runs the ordeal-cave window. Awake gathers the dungeon rows of one type, sorts them by
 * difficulty and then ID, may cut the list to a content-hide limit, and hands it to the list
 * widget. Picking a dungeon runs OnSelectDungeon, which fills in the boss, the description and the
 * reward grid, then the entry cost and button state, then the suppression widget. Opening the
 * window selects a reserved ID or the first in the list. Pressing enter opens a ticket-count
 * popup, may show a warning, and then starts the dungeon. The window records whether it closed
 * because of entry so that OnCloseWindow can set or clear the current play dungeon.
 */
using UnityEngine;
using System.Collections.Generic;
using static PParam;
using PParam3;
using PO;
using PO.Logic;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WinOrdealCave : WindowBase
    {
        [SerializeField] private UITexture    _representMonster;
        [SerializeField] private UILabel      _bossInfo;

        [SerializeField] private UILabel      _dungeonName;
        [SerializeField] private UILabel      _dungeonInfo;

        [SerializeField] private GameObject   _rewardItem;
        /// <summary>
        /// Never filled in this class; the reward cells are the grid's own CellListData.
        /// </summary>
        private List<ItemSlot> _rewardSlotList = new List<ItemSlot>();

        [SerializeField] private UITexture   _enterCurrency;
        [SerializeField] private UILabel      _enterCurrencyAmount;
        [SerializeField] private UIReuseGrid _reuseGrid;

        [SerializeField] private WigDungeonList _wigDungeonList;

        [SerializeField] private BadgeItem    _enterBadge;
        [SerializeField] private WigSuppression _wigSuppression;
        private ButtonHandler _buttonHandler_Enter = null;

        
        /// <summary>
        /// Set only just before the window closes for a dungeon entry, so that OnCloseWindow
        /// records the selected dungeon instead of 0; it is reset afterwards.
        /// </summary>
        private bool _windowCloseByDungeonEnter;

        /// <summary>
        /// Name of the texture loaded into _representMonster. An empty string means no texture is
        /// held, which decides whether to unload it on switch or close.
        /// </summary>
        private string _thumbnail_tex_name = string.Empty;

        /// <summary>
        /// The dungeon to select on open, set through InitGotoWidow and reset to 0 on close, so a
        /// plain reopen falls back to the first list entry.
        /// </summary>
        private int _reservedSelectDungeonID;
        public int TicketClearCount { get { return _useTicketClearCount; } set { _useTicketClearCount = value; } }
        /// <summary>
        /// The ticket count chosen in the counter popup, exposed through TicketClearCount.
        /// </summary>
        private int _useTicketClearCount = 1;

        [SerializeField] private List<GameObject> _devClearButtonList;

        public WinOrdealCave() : base(WinID.OrdealCave, UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // Finds the enter button by child name and wires it to _onTouchEnter; the handler is
            // kept so _setEnterLimit can enable or disable it.
            var obj = Utility.findChild(gameObject, "EnterButton");
            _buttonHandler_Enter = ButtonHandler.Click(obj, _onTouchEnter);
            _reuseGrid.m_ScrollViewPrefab    = _rewardItem;


            int contentHideInfoCustomValue1 = 0;

            /// Contents Hide Setting
            {
                contentHideInfoCustomValue1 = Singleton<ContentsHideInfo>.Instance.GetContentHideInfoCustomValue1(ContentName.CN_OrdealCave);
            }


            List<_ID_DungeonInfo> dungeonIDList = new List<_ID_DungeonInfo>();

            var dungeonInfos = PParam.Instance.GetAllData_DungeonInfo();
            foreach( var pair in dungeonInfos)
            {
                Data_DungeonInfo info = pair.Value;
                // Keeps only the dungeon rows whose Type equals this literal value.
                if (info.Type == 4)
                {
                    dungeonIDList.Add((_ID_DungeonInfo)info.ID);
                }
            }

            // Sorts by difficulty sort order and then by ID. If either row is missing, it compares
            // raw IDs, so the comparison still gives a consistent order.
            dungeonIDList.Sort((_ID_DungeonInfo left, _ID_DungeonInfo right) =>
            {
                var leftData = PParam.Instance.GetData_DungeonInfo((int)left);
                var rightData = PParam.Instance.GetData_DungeonInfo((int)right);
                if (leftData == null || rightData == null)
                {
                    return ((int)left).CompareTo((int)right);
                }

                var leftSortOrder = DungeonHelper.GetDifficultySortOrder(leftData);
                var rightSortOrder = DungeonHelper.GetDifficultySortOrder(rightData);

                if (leftSortOrder != rightSortOrder)
                {
                    return leftSortOrder.CompareTo(rightSortOrder);
                }
                return leftData.ID.CompareTo(rightData.ID);
            });

            /// Contents Hide Setting
            if (contentHideInfoCustomValue1 > 0 && dungeonIDList.Count > contentHideInfoCustomValue1)
            {
                dungeonIDList = dungeonIDList.GetRange(0, contentHideInfoCustomValue1);
            }

            _wigDungeonList.SetDungeonList(dungeonIDList, delegate (_ID_DungeonInfo dungeonID)
            {
                OnSelectDungeon(dungeonID);
            });

            _devClearButtonList.Clear();

            // Removes the child named "CheatObjs" from this window when it wakes.
            var cheetObjs = Utility.findChild(gameObject, "CheatObjs");
            GameObject.Destroy(cheetObjs);
        }

        protected override void Start()
        {
            base.Start();

            // Registered in Start and removed in OnDisappear, so ticket changes refresh the cost
            // and button only between those two points.
            ValueNotification.Register(ValueNotification.Type.ExpTicket, _valueNotificationCallback);
        }

        /// <summary>
        /// Order matters: _setDungeonInfo changes the texture and rewards first, then
        /// _setEnterLimit sets the cost and button state, then the suppression widget is set up for
        /// the same ID.
        /// </summary>
        public void OnSelectDungeon(_ID_DungeonInfo dungeonID)
        {
            _setDungeonInfo(dungeonID);
            _setEnterLimit(dungeonID);
            _wigSuppression.Init(dungeonID);
        }

        /// <summary>
        /// Expects parms[0] to be an int dungeon ID; it is read in OnOpenWindow, so this must run
        /// before the window opens.
        /// </summary>
        public override void InitGotoWidow(params object[] parms)
        {
            _reservedSelectDungeonID = (int)parms[0];
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();

            ///컨텐츠숨김처리
            if ( !Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_OrdealCave) )
            {
                Close();
                return;
            }


            if (_wigDungeonList != null)
            {
               // A reserved ID with no data row, including 0 after a close, falls back to the
               // first ID from the list widget.
               if (PParam.Instance.GetData_DungeonInfo(_reservedSelectDungeonID) == null)
                {
                    //기본선택이 홀수 있으니 리스트에 던전이 존재하는지 체크 존재하지 않으면 첫번째꺼 선택으로.
                    _reservedSelectDungeonID = (int)( _wigDungeonList.GetAllDungeonIDList() ).GetFirst();
                }

                _wigDungeonList.SelectDungeonItem((_ID_DungeonInfo)_reservedSelectDungeonID);
                OnSelectDungeon((_ID_DungeonInfo)_reservedSelectDungeonID);
                _wigDungeonList.RefreshBadge(BadgeType.Dungeon_Cave);
            }
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            if (_windowCloseByDungeonEnter)
            {
                // Records the chosen dungeon only when the close came from entering it; any other
                // close clears it to 0.
                Singleton<Account>.Instance.DungeonManager.SetCurrenctPlayDungeon((int)_wigDungeonList.GetSelectedDungeonID());
                _windowCloseByDungeonEnter = false;
            }
            else
            {
                Singleton<Account>.Instance.DungeonManager.SetCurrenctPlayDungeon(0);
            }

            _reservedSelectDungeonID = 0;

            // Releases the boss texture only if one is held, then marks none held so the next open
            // loads it fresh.
            if (_thumbnail_tex_name != string.Empty)
            {
                ResourceManager.unloadTexture(_representMonster.mainTexture);
                _thumbnail_tex_name = string.Empty;
            }

            // Runs on every close, so the cave badges the player has seen are cleared when the
            // window closes.
            _updateBadgeData();
        }

        public override void OnDisappear()
        {
            base.OnDisappear();

            ValueNotification.Unregister(ValueNotification.Type.ExpTicket, _valueNotificationCallback);
        }

        /// <summary>
        /// Ignores notifications while the window is inactive. Otherwise it recomputes the entry
        /// state for the selected dungeon, because a ticket change can make it enterable or not.
        /// </summary>
        private void _valueNotificationCallback(int amount)
        {
            if (!IsActive())
            {
                return;
            }

            _setEnterLimit(_wigDungeonList.GetSelectedDungeonID());
            _wigSuppression.Refresh();
        }

        private void _setEnterLimit(_ID_DungeonInfo dungeonID)
        {
            Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
            if (dungeonInfo == null)
            {
                return;
            }

            //입장재료
            Data_CostTypeInfo dataCostInfo = CurrencyContainer.GetCostTypeInfo(PParamData_One.CostType.CT_ModeTicket, dungeonInfo.EnterCost);
            Texture2D texture = SingletonMB<ResourceManager>.Instance.GetIcon(dataCostInfo.Icon);
            if (texture != null)
            {
                _enterCurrency.mainTexture          = texture;
            }
            _enterCurrencyAmount.text = string.Format("X {0}", dungeonInfo.EnterCostAmount);

            DungeonManager manager           = Singleton<Account>.Instance.DungeonManager;
            int            heroLv            = Singleton<Account>.Instance.CurrentHeroData.Level;
            bool           clear             = false;
            
            // This overload takes only the hero level. The button is usable and coloured normally
            // when the check passes, and disabled and greyed when it fails.
            if (manager.EnterableDungeonPortalCheck(dungeonID, heroLv))
            {
                _buttonHandler_Enter.IsEnabled      = true;
                _buttonHandler_Enter.IsDisableColor = false;
                clear                               = true;
            }
            else
            {
                _buttonHandler_Enter.IsEnabled = false;
                _buttonHandler_Enter.IsDisableColor = true;
            }
            Utility.SetColorAtButtonSpriteAndLabels( _buttonHandler_Enter.gameObject, clear);

            _enterBadge.SetBadge(manager.GetBadgeStateByDungeonID((int)dungeonID));
        }

        private void _setDungeonInfo(_ID_DungeonInfo dungeonID)
        {
            Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
            if (dungeonInfo == null)
            {
                return;
            }

            // If no texture is held, it loads one. If a different one is held, it unloads that
            // first. If the same name is held, it does nothing. A failed load leaves the name
            // empty, so the next call tries again.
            if (_thumbnail_tex_name == string.Empty)
            {
                Texture tt = SingletonMB<ResourceManager>.Instance.GetUITexture(dungeonInfo.RepresentTexture);
                if (tt != null)
                {
                    _representMonster.mainTexture = tt;
                    _thumbnail_tex_name = dungeonInfo.RepresentTexture;
                }
            }
            else if (_thumbnail_tex_name != dungeonInfo.RepresentTexture)
            {
                //unload old one.
                ResourceManager.unloadTexture(_representMonster.mainTexture);
                _thumbnail_tex_name = string.Empty;

                Texture2D texture = SingletonMB<ResourceManager>.Instance.GetUITexture(dungeonInfo.RepresentTexture);
                if( texture != null )
                {
                   _representMonster.mainTexture = texture;
                   _thumbnail_tex_name = dungeonInfo.RepresentTexture;
                }
            }

            Data_Monster dataMonster  = PParam.Instance.GetData_Monster(dungeonInfo.RepresentMonster);
            // Builds the boss line as level text followed by the monster name; the level format
            // string comes from a numeric text-table ID.
            string MonsterName  = StringTable.GetString((int)PParam._Table_ID.Monster, 0, dataMonster.ID);
            string monsterLevel = string.Format(StringTable.GetString(300500), dataMonster.Level);
            _bossInfo.text = string.Format("{0} {1}", monsterLevel, MonsterName);

            _dungeonName.text = StringTable.GetString((_ID_TextTable)dungeonInfo.Name);
            _dungeonInfo.text = StringTable.GetString((_ID_TextTable)dungeonInfo.Desc);

            // Empties the grid before refilling it, so rewards from the previously selected
            // dungeon do not stay in the grid.
            _reuseGrid.RemoveCellAll();
            _reuseGrid.InitData(null);
            _reuseGrid.ClearItem(false);

            var account = Singleton<Account>.Instance;
            var dungeonManager = account.DungeonManager;

            bool firstClear = false;
            // Fills firstClear by reference. The slot callbacks below capture that local, so every
            // reward cell shows the same first-clear state.
            List<Data_RewardGroupInfo> rewardInfoList = dungeonManager.GetDungeonClearRewardList((_ID_DungeonInfo)dungeonInfo.ID, ref firstClear);

            // If there is no reward data, it logs and returns with the grid left empty; the rest
            // of the panel is already filled in.
            if (rewardInfoList == null)
            {
                Logger.error("던전 {0}의 보상 데이터가 없습니다. ",dungeonInfo.ID);
                return;
            }

            // Adds one cell-data entry per reward, with Index matching its position in the list.
            for (int i = 0; i < rewardInfoList.Count; i++)
            {
                ChallengeTowerRewardItemCellData data = new ChallengeTowerRewardItemCellData();
                data.Index = i;
                data.RewardInfo = rewardInfoList[i];
                _reuseGrid.AddItem(data, false);
            }

            for (int i = 0; i < _reuseGrid.CellListData.Length; i++)
            {
#pragma warning disable 219
                UIReuseScrollViewCell rwData = _reuseGrid.CellListData[i];
#pragma warning restore 219

                // Assumes every cell built from the _rewardItem prefab is an ItemSlot; the cast
                // result is used without a null check.
                ItemSlot rewardSlot = (_reuseGrid.CellListData[i] as ItemSlot);

                // The callback fills a slot from its cell data whenever the grid updates it, so
                // reused cells show the reward of the data they are given.
                rewardSlot.SetCallbackWhenUpdateData(
                    (itemSlot, cellData) =>
                    {
                        ChallengeTowerRewardItemCellData challengeTowerRewardItem = cellData as ChallengeTowerRewardItemCellData;

                        Items.SetReward(itemSlot,
                                        (PParamData_One.CostType)challengeTowerRewardItem.RewardInfo.RewardType,
                                        challengeTowerRewardItem.RewardInfo.RewardParam,
                                        challengeTowerRewardItem.RewardInfo.RewardMax,
                                        firstClear
                                        );
                    }
                    );
                rewardSlot.transform.localScale = Vector3.one * 0.75f;
            }

            // Pushes the data into all cells once, after every callback is in place.
            _reuseGrid.UpdateAllCellData(false);
        }

        private void _onTouchEnter( ButtonHandler touchedTab )
        {
            // Acts on the dungeon selected in the list, not on the reserved ID, and stops if the
            // map refuses entry or the row is missing.
            _ID_DungeonInfo dungeonID = _wigDungeonList.GetSelectedDungeonID();

            if (!Map.checkEnterDungeon(dungeonID))
            {
                return;
            }

            Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
            if (dungeonInfo == null)
            {
                return;
            }

            CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, dungeonInfo.EnterCost);
            // The popup maximum is the smallest of the owned tickets, the per-dungeon multiple-use
            // cap and the remaining entries. Example: 7 tickets, a cap of 5 and 3 entries left
            // gives 3.
            int currencyCount = Mathf.Clamp(Singleton<Account>.Instance.CurrencyContainer.GetCurrency(currencyType), 0, dungeonInfo.TicketMultipleUseMax);

            int remainEnterCount = Singleton<Account>.Instance.DungeonManager.GetEnterableDungeonInfo((_ID_DungeonInfo)dungeonInfo.ID).enterRemainCount;

            int maxMultipleUse = Mathf.Min(remainEnterCount, currencyCount);
            string modeName = StringTable.GetString((_ID_TextTable)dungeonInfo.Name);
            string modeDifficult = StringTable.GetString((_ID_TextTable)dungeonInfo.DifficultyText);
            string desc = StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_DUNGEON_TICKET_MULTIPLE_USE, modeName, modeDifficult);
            MessageBoxCounter popup_ticket_count = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxCounter>(StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE), desc, eMessageBox.Counter);
            popup_ticket_count.Init(desc, maxMultipleUse, currencyType);

            popup_ticket_count.setButtonInfo(MessageBox.ButtonType._1, delegate ()
            {
                /// 몇회당 몇회 소비되는지 확인
                /// 콘텐츠에 진입하기 전 건너뛰기 처리
                _useTicketClearCount = popup_ticket_count.GetCurrentValue();

                if (remainEnterCount < _useTicketClearCount)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK).setTitleAndDesc(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_GOLD_MAX_TITLE),
                        StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_COUNT_ZERO));
                    return;
                }

                // Enters at once when the list widget has no warning. Otherwise it asks first, and
                // only the proceed button enters.
                if (_wigDungeonList.GetWarningState() == WigDungeonList.WarningType.None)
                {
                    _enterDungeonProc(dungeonID);
                }
                else
                {
                    MessageBox popup_enterdungeon_warning = SingletonMB<MessageBoxManager>.Instance.Show(_ID_TextTable.T_COMMON_WARNING, _ID_TextTable.T_DUNGEON_POPUP_NOTICE_DANGER_01, eMessageBox.YesNo);
                    popup_enterdungeon_warning.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_PROCESS), delegate ()
                    {
                        _enterDungeonProc(dungeonID);
                    });

                    popup_enterdungeon_warning.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL));
                }
            });
            popup_ticket_count.setButtonInfo(MessageBox.ButtonType._2, delegate ()
            {
                _useTicketClearCount = dungeonInfo.EnterCost;
            });
        }

        private void _enterDungeonProc(_ID_DungeonInfo dungeonID)
        {
            // Entry goes on only after the matching-cancel check reports SUCCESS; any other result
            // does nothing here.
            MultiMatch.CheckMatchingCancel_ModeEnter(delegate (Shared.Error_GroupMatching error_result)
            {
                if (error_result == Shared.Error_GroupMatching.SUCCESS)
                {
                    if (Main.PlayWithoutServer == true)
                    {
                        // In serverless play it loads the dungeon locally and closes the window
                        // once ready. Otherwise it sends a single-game request with the dungeon
                        // ID.
                        Map.prepareEnterSingleDungeon(dungeonID,
                            delegate ()
                            {
                                //현재 열린창에서 해당 던전으로 바로 진입할 경우
                                //던전에 진입되면 현재창의 닫기에 대한 결과가 즉시 처리됨으로
                                //이를 방지하기 위해 현재창이 닫기되지 않고 던전에 진입되기 위해
                                //_openReserveWhenClose를 초기화 한다.
                                _openReserveWhenClose = WinID.NONE;

                                // Set before Close so that OnCloseWindow records this dungeon as
                                // the current play dungeon.
                                _windowCloseByDungeonEnter = true;
                                Close(false);
                            }
                        );
                    }
                    else
                    {
                        GameMode.Dungeon_Single.Request_SingleGame((int)dungeonID);
                    }
                }
            }
            );
        }

        /// <summary>
        /// Clears, saves and refreshes the cave badges only when there is at least one, so a close
        /// with no badges does no saving.
        /// </summary>
        private void _updateBadgeData()
        {
            if (BadgeManager.GetDataCount(BadgeType.Dungeon_Cave) > 0)
            {
                //소비처리
                BadgeManager.ClearBadge(BadgeType.Dungeon_Cave);

                BadgeManager.SaveData(BadgeType.Dungeon_Cave);

                Singleton<Account>.Instance.DungeonManager.RefreshBadge();
            }
        }
    }
}
