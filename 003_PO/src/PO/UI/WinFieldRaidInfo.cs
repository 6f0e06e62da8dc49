/*
 * Shows raid information in one window with two tabs: field raid boss events and multi-dungeon
 * raids. A tab change or a data change goes through _Refresh, which picks a selected entry and
 * passes it to _ShowDetailInfo or _ShowMultiRaidDetailInfo. Those methods fill the labels and
 * reward grids and store the shared selection state that the buttons read later: _selectedInfo and
 * the remaining-time counter for bosses, and _selectedDungeonInfo with its teleport cost fields
 * for dungeons. Start wires the buttons and list-item callbacks once. OnOpenWindow registers the
 * enter-count listener, and OnCloseWindow removes it, clears badges and hides both tab containers.
 */
using PO.Event;
using PO.Network;
using PParam3;
using static PParam3.PParamData_One;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using PO.Logic;

namespace PO.UI
{
    /// <summary>
    /// A window that lists raid boss events and multi-dungeon raids, shows the details of one
    /// selected entry, and offers navigation, paid teleport, party search and an enter-count reset.
    /// </summary>
    public class WinFieldRaidInfo : WindowBase
    {
        /// <summary>
        /// Scene references for the field tab, the dungeon tab and the shared buttons. Most are
        /// used without a null check; only some detail labels are guarded.
        /// </summary>
        [SerializeField] UILabel _noDataText;
        [SerializeField] GameObject _contentsContainer_Field;
        [SerializeField] GameObject _contentsContainer_Dungeon;
        [SerializeField] GameObject _FieldMoveButton;
        [SerializeField] GameObject _DungeonMoveButton;
        [SerializeField] GameObject _teleportButton;
        [SerializeField] GameObject _toPartyUIButton;
        [SerializeField] GameObject _resetIcon;
        [SerializeField] GameObject _rewardItem;
        [SerializeField] UILabel _mapAndBossInfo;
        [SerializeField] UILabel _remainTimeInfo;
        [SerializeField] UILabel _raidRullDesc;
        [SerializeField] UILabel _recommandLV;

        // 레이드 상세정보
        [SerializeField] UILabel _raidDungeon_Title;
        [SerializeField] UILabel _raidDungeon_Desc;
        [SerializeField] UILabel _raidDungeon_ReviveLimit;
        [SerializeField] UILabel _raidDungeon_BattlePower;
        [SerializeField] UILabel _remain_count;                 // 남은회차 개수
        [SerializeField] UILabel _raidDungeon_Level;
        [SerializeField] UILabel _enterCostAmount;              // 입장요구재화 개수

        /// <summary>
        /// One scroll widget serves both tabs: Refresh(list) fills it with boss events and
        /// RefreshMultiDungeon fills it with dungeons.
        /// </summary>
        [SerializeField] WigFieldRaidInfoScroll _wig_raidInfoScroll = null;
        [SerializeField] UIReuseGrid _gridRewardSlot = null;
        /// <summary>
        /// Index 0 holds the clear rewards and index 1 holds the extra rewards in
        /// _InitMultiDungeonReward, so the array needs at least two grids.
        /// </summary>
        [SerializeField] UIReuseGrid[] _gridReward_Dungeon;
        [SerializeField] UITexture _enterCurrency;              // 입장요구재화 아이콘

        [SerializeField] UITexture _texTitleImage;
        [SerializeField] UITexture _texRaidDungeonImage;

        /// <summary>
        /// The position of each tab object is cast straight to RaidCategory when it is clicked;
        /// index 1 is the tab that _SetHideContentRaidDungeon hides.
        /// </summary>
        [SerializeField] List<GameObject> TopTabObjs;

        // 초기화에 필요한 변수
        private RaidCategory _tabCategory;         // 호출자가 RaidCategory를 뒤늦게 지정할 경우가 있기 때문에 Property처리
        /// <summary>
        /// The setter only stores the value; unlike ChangeTab, it neither toggles the teleport
        /// button nor redraws.
        /// </summary>
        public RaidCategory TabCategory
        {
            get { return _tabCategory; }
            set { _tabCategory = value; }
        }

        // 공통 변수 
        const int RAIDBOSS_AUTO_MOVE_STOP_DIST = 25;
        /// <summary>
        /// With map name "A" and monster name "B" this gives "[A] B"; ClickMoveToBoss reuses it
        /// with a level text in the brackets.
        /// </summary>
        const string MONSTER_NAME_INFO_FORMAT = "[{0}] {1}";
        /// <summary>
        /// Set only by _ShowDetailInfo, and read by update for the timer, by the boss move button
        /// and by GetSelectedRaidInfo.
        /// </summary>
        BossEventInfo _selectedInfo;

        // 멀티던전
        PParam3.PParamData_One.Data_DungeonInfo _selectedDungeonInfo;        // 멀티던전 모드로 갈 때 데이터
        /// <summary>
        /// These three fields are written together while a dungeon is shown and read by
        /// _TeleportWithCost when the teleport button is pressed.
        /// </summary>
        int _raidDungeonMapID;                                              // 멀티던전 맵 teleport cost map ID
        PParam3.PParamData_One.Data_CostTypeInfo _teleportCostInfo;          // 멀티던전 teleport 재화 정보
        int _amount;                                                        // 멀티던전 teleport 필요한 재화 수량
        /// <summary>
        /// Seconds until the selected boss event: computed in _ShowDetailInfo, decreased each
        /// update and clamped at 0.
        /// </summary>
        double _remainder_time;

        /// <summary>
        /// Registers the window id with the base window; update below receives the elapsed time it
        /// uses for the countdown.
        /// </summary>
        public WinFieldRaidInfo() : base(WinID.FieldRaidInfo, UpdateType.Update)
        {
        }

        /// <summary>
        /// Both containers start hidden so that neither tab shows until _Refresh chooses one. Each
        /// dungeon reward grid gets the reward item prefab here, before any AddItem call.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            _InitTopTabs();

            _contentsContainer_Field.SetActive(false);
            _contentsContainer_Dungeon.SetActive(false);

            for (int i = 0; i < _gridReward_Dungeon.Length; i++)
            {
                _gridReward_Dungeon[i].m_ScrollViewPrefab = _rewardItem;
            }
        }

        /// <summary>
        /// Tab i is bound to (RaidCategory)i, so the order in TopTabObjs must match the enum. For
        /// example, the first object switches to category 0.
        /// </summary>
        private void _InitTopTabs()
        {
            if (TopTabObjs != null)
            {
                for (int i = 0; i < TopTabObjs.Count; i++)
                {
                    TopTabObjs[i].SetActive(true);
                    // Copying i into a local gives each click handler its own value; a lambda that
                    // captured i directly would see the loop's final value.
                    int tabCategory = i;
                    ButtonHandler.Click(TopTabObjs[i], (e) => { ChangeTab((RaidCategory)tabCategory); })
                            .UseTab(null, "SpriteDecoActive" /*: 하이라이트*/, "LabelButton" /*: 텍스트 색상 변경*/);
                }
            }
        }

        /// <summary>
        /// The teleport button is shown only on the non-field tab. The redraw uses cached account
        /// and table data and sends no server request, unlike Refresh.
        /// </summary>
        public void ChangeTab(RaidCategory subCategory, bool byAuto = false)
        {
            _tabCategory = subCategory;
            _teleportButton.gameObject.SetActive(_tabCategory != RaidCategory.FieldRaid);
            
            _Refresh();
        }

        /// <summary>
        /// The click handlers read the selection fields at click time, so they act on whatever was
        /// selected last, not on the state when Start ran.
        /// </summary>
        protected override void Start()
        {
            base.Start();

            ButtonHandler.Click(_FieldMoveButton, (e) => { ClickMoveToBoss(_selectedInfo); });
            ButtonHandler.Click(_DungeonMoveButton, (e) => { ClickMoveToPortal(_selectedDungeonInfo); });
            ButtonHandler.Click(_teleportButton, (e) => { _TeleportWithCost(_selectedDungeonInfo); });
            ButtonHandler.Click(_toPartyUIButton, (e) => { _ToPartyWindow(); });

            // When the constant is 0 the reset icon starts with disabled coloring; either way a
            // click still calls _OnResetIcon.
            if (SharedConstants.RAIDDUNGEON_COUNT_ACTIVE_CONTROL == 0)
            {
                ButtonHandler.Click(_resetIcon, (e) => { _OnResetIcon(); }).IsDisableColor = true;
            }
            else
            {
                ButtonHandler.Click(_resetIcon, (e) => { _OnResetIcon(); });
            }

            // These callbacks are static fields on the item types, so clicking a list item reaches
            // this window through them. An unknown id is logged and the detail view is left
            // unchanged.
            FieldRaidInfoItem.ClickItemCallback = (eventID) =>
            {
                BossEventInfo info = Account.Instance.BossEventContainer.FindBossEventInfo(eventID);
                if (info != null)
                {
                    _ShowDetailInfo(info);
                }
                else
                {
                    Logger.error("존재하지 않는 레이드 정보를 클릭, eventID:{0}", eventID);
                }
            };

            RaidDungeonInfoItem.ClickItemCallback = (dungeonId) =>
            {
                Data_DungeonInfo info = PParam.Instance.GetData_DungeonInfo(dungeonId);
                if( info != null)
                {
                    _ShowMultiRaidDetailInfo(info);
                }else
                {
                    Logger.error("존재하지 않는 멀티던전 정보를 클릭, dungeonId:{0}", dungeonId);
                }
            };
        }

        /// <summary>
        /// A hero who is already in a party gets disabled coloring on the party button, and
        /// _ToPartyWindow checks that coloring to ignore the click.
        /// </summary>
        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();

            bool is_party_join = Account.Instance.PartyDataContainer.IsPartyMember(Account.Instance.CurrentHeroData.HIDX);
            ButtonHandler toPartyUIButton_Btn_Handler = _toPartyUIButton.GetComponent<ButtonHandler>();
            // 창 열기 초기 세팅시 toPartyUIButton_Handler가 가끔 null 해당 null 방지
            if (toPartyUIButton_Btn_Handler != null)
            {
                if (is_party_join)
                {
                    toPartyUIButton_Btn_Handler.IsDisableColor = true;
                }
                else
                {
                    toPartyUIButton_Btn_Handler.IsDisableColor = false;
                }
            }
            else
            {
                // When the handler component is not yet there, the same lookup is retried one
                // frame later with the party state computed now.
                HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
                {
                    toPartyUIButton_Btn_Handler = _toPartyUIButton.GetComponent<ButtonHandler>();
                    if (is_party_join)
                    {
                        toPartyUIButton_Btn_Handler.IsDisableColor = true;
                    }
                    else
                    {
                        toPartyUIButton_Btn_Handler.IsDisableColor = false;
                    }
                });
            }

            // Every registration here is matched by the Unregister in OnCloseWindow, so an open
            // window redraws whenever the enter count changes.
            ValueNotification.Register(ValueNotification.Type.DungeonEnterCount, _OnChangeEnterCount);
        }

        /// <summary>
        /// Closing marks every badge event inactive, saves the list and refreshes the badge, then
        /// hides both tab containers so that the next open starts blank.
        /// </summary>
        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            // 뱃지 세팅
            // EventData는 struct이므로 split
            List<BadgeManager.EventData> tempEventDataList = BadgeManager.GetEventList();
            for (int i = 0; i < tempEventDataList.Count; i++)
            {
                // EventData is a struct, so the list indexer returns a copy; a new value with
                // Active false has to be built and written back into the list by index.
                BadgeManager.EventData tempEventData = new BadgeManager.EventData()
                {
                    EventID = tempEventDataList[i].EventID,
                    Active = false,
                    CloseTime = tempEventDataList[i].CloseTime,
                };
                tempEventDataList[i] = tempEventData;
            }

            BadgeManager.SaveEvents();
            Logic.FieldRaid.RefreshBadge();

            _contentsContainer_Field.SetActive(false);
            _contentsContainer_Dungeon.SetActive(false);

            // 던전 입장횟수 알림 해제
            ValueNotification.Unregister(ValueNotification.Type.DungeonEnterCount, _OnChangeEnterCount);
        }

        /// <summary>
        /// The new count passed in is ignored; any change simply redraws the current tab from
        /// cached data.
        /// </summary>
        private void _OnChangeEnterCount(int change_enter_count)
        {
            _Refresh();
        }

        /// <summary>
        /// The last whole second that was drawn. The start value of -1 matches no integer time, so
        /// the first tick always draws.
        /// </summary>
        float _old_time = -1;

        /// <summary>
        /// On the field tab this keeps the boss countdown label current; the check for hidden
        /// content runs every frame on both tabs.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_tabCategory == RaidCategory.FieldRaid)
            {
                if (_selectedInfo == null)
                {
                    _remainTimeInfo.text = string.Empty;
                    return;
                }

                // While the event is open, a fixed in-progress text replaces the countdown and the
                // remaining time is not decreased.
                if (_selectedInfo.EventState == BossEventState.Open)
                {
                    _remainTimeInfo.text = StringTable.GetString(_ID_TextTable.T_COMMON_PROCESSING);
                }
                else
                {
                    _remainder_time -= elapsed_time;
                    if (_remainder_time < 0)
                    {
                        _remainder_time = 0;
                    }

                    {
                        // The label is redrawn only when the whole-second value changes. For
                        // example, 10.70 s minus 0.016 gives 10.684, which is still 10, so nothing
                        // is redrawn until the value drops below 10 and becomes 9.
                        int time = (int)_remainder_time;
                        if (_old_time != time)
                        {
                            _old_time = time;
                            _ShowTimer(_old_time);
                        }
                    }
                }
            }

            // 컨텐츠 숨김 체크
            _SetHideContentRaidDungeon();
        }

        public override void lateUpdate(float elapsed_time)
        {
        }

        /// <summary>
        /// A time of zero or less clears the label; any other time is shown as the formatted
        /// remaining time followed by the boss-coming text.
        /// </summary>
        void _ShowTimer(float remainder_time)
        {
            if (remainder_time <= 0.0f)
            {
                _remainTimeInfo.text = string.Empty;
                return;
            }
            else
            {
                string remainText = Utility.GetRemainTime(remainder_time);
                _remainTimeInfo.text = string.Format("{0} {1}", remainText, StringTable.GetString(_ID_TextTable.T_FIELDRAID_BOSS_COMING));
            }
        }


        /// <summary>
        /// Refresh asks the server for boss events at most once per 2-second lock window and
        /// redraws when the reply arrives. While the lock is held, it redraws at once from cached
        /// data. The request is sent even when the dungeon tab is active.
        /// </summary>
        public void Refresh()
        {
            if (Singleton<PacketChecker>.Instance.IsLock(PacketCheckType.FieldRaidInfo) == false)
            {
                Singleton<PacketChecker>.Instance.Lock(PacketCheckType.FieldRaidInfo, 2f);
                Logic.FieldRaid.Req_BossEvents(() =>
                {
                    _Refresh();
                });
            }
            else
            {
                _Refresh();
            }
        }

        /// <summary>
        /// Chooses the content of the current tab. Field events are redrawn from the account
        /// container, and dungeons from the table data plus the remembered selection.
        /// </summary>
        private void _Refresh()
        {
            if (_tabCategory == RaidCategory.FieldRaid)
            {
                // Both the normal field raid and the union raid event types are listed together,
                // then filtered and sorted by remaining time.
                List<BossEventInfo> list = Account.Instance.BossEventContainer.FindBossEventInfoList(
                    BossEventType.BET_FIELD_RAID,
                    BossEventType.BET_FIELD_UNIONRAID);
                Account.Instance.BossEventContainer.Filter_RaidBoss(list);
                Account.Instance.BossEventContainer.SortByRemainderTime(list);

                // The event shown is the first open event in sorted order, or else the first event
                // in the list. Any redraw therefore replaces a boss the user clicked earlier.
                BossEventInfo openRaidBossInfo = null;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].EventState == BossEventState.Open)
                    {
                        openRaidBossInfo = list[i];
                        break;
                    }
                }

                if (openRaidBossInfo == null)
                {
                    if (list.Count > 0)
                    {
                        openRaidBossInfo = list[0];
                    }
                }

                _contentsContainer_Dungeon.SetActive(false);
                // An empty list shows only the no-data text; _ShowDetailInfo is not called, so
                // _selectedInfo keeps its previous value.
                if (list.Count == 0)
                {
                    _noDataText.gameObject.SetActive(true);
                    _contentsContainer_Field.SetActive(false);
                }
                else
                {
                    _noDataText.gameObject.SetActive(false);
                    _contentsContainer_Field.SetActive(true);
                    _wig_raidInfoScroll.Refresh(list);
                    _ShowDetailInfo(openRaidBossInfo);
                }
            }
            else
            {
                _noDataText.gameObject.SetActive(false);
                _contentsContainer_Field.SetActive(false);
                _contentsContainer_Dungeon.SetActive(true);

                _wig_raidInfoScroll.RefreshMultiDungeon();

                // When no dungeon has been selected yet, the default is the first table entry of
                // Type 8 in the dictionary's enumeration order.
                if (_selectedDungeonInfo == null)
                {
                    // 선택된 정보가 없으면 디폴트 data 셀렉한다.
                    Dictionary<int, Data_DungeonInfo> list = PParam.Instance.GetAllData_DungeonInfo();
                    if(list != null)
                    {
                        Dictionary<int, Data_DungeonInfo>.Enumerator itor = list.GetEnumerator();
                        for (; itor.MoveNext();)
                        {
                            Data_DungeonInfo defaultDungeonInfo = itor.Current.Value;
                            if( defaultDungeonInfo.Type == 8)
                            {
                                _ShowMultiRaidDetailInfo(defaultDungeonInfo);
                                break;
                            }
                        }
                    }
                }
                
                // This runs even when the loop above already selected a default, redrawing the
                // same dungeon twice. If no entry has Type 8 and nothing was selected before,
                // _selectedDungeonInfo is still null here and the redraw is skipped.
                if (_selectedDungeonInfo != null)
                {
                    _ShowMultiRaidDetailInfo(_selectedDungeonInfo);
                }
            }

            // The recommended-level label belongs to the field tab only.
            if(_recommandLV != null)
            {
                _recommandLV.gameObject.SetActive(_tabCategory == RaidCategory.FieldRaid);
            }
        }

        /// <summary>
        /// Clears both dungeon reward grids, then shows the given dungeon's name, description,
        /// image, revive count, required level and power, remaining entries and teleport cost, and
        /// finally its rewards. The selection is stored before any label is written, because every
        /// later step reads _selectedDungeonInfo.
        /// </summary>
        private void _ShowMultiRaidDetailInfo(Data_DungeonInfo dungeonInfo)
        {
            // 보상 UI 초기화
            for (int i = 0; i < _gridReward_Dungeon.Length; i++)
            {
                _gridReward_Dungeon[i].RemoveCellAll();
                _gridReward_Dungeon[i].InitData(null);
                _gridReward_Dungeon[i].ClearItem(false);
            }

            _selectedDungeonInfo = dungeonInfo;
            
            if(_raidDungeon_Title != null)
            {
                _raidDungeon_Title.text = StringTable.GetString(_selectedDungeonInfo.Name);
            }

            if(_raidDungeon_Desc != null)
            {
                _raidDungeon_Desc.text = StringTable.GetString(_selectedDungeonInfo.Desc);
            }

            if(_texRaidDungeonImage != null)
            {
                // The texture is swapped only when the wanted name differs from the loaded one,
                // and the old texture is unloaded before its replacement is assigned.
                if (_texRaidDungeonImage.mainTexture == null || _selectedDungeonInfo.SubTexture.Equals(_texRaidDungeonImage.mainTexture.name) == false)
                {
                    ResourceManager.unloadTexture(_texRaidDungeonImage.mainTexture);
                    _texRaidDungeonImage.mainTexture = ResourceManager.Instance.GetUITexture(_selectedDungeonInfo.SubTexture);
                }
            }

            if(_raidDungeon_ReviveLimit != null)
            {
                //부활횟수 : {0}번
                _raidDungeon_ReviveLimit.text = string.Format(StringTable.GetString(812994), _selectedDungeonInfo.ReviveCash_Count);
            }

            //레벨
            if(_raidDungeon_Level != null)
            {
                // A requirement the hero does not meet is wrapped in NGUI color markup. For
                // example, OpenHeroLevel 50 with hero level 45 gives "[FE5D5D]50[-]", shown in
                // red; level 50 or higher leaves "50" plain.
                string itemLevelString = _selectedDungeonInfo.OpenHeroLevel.ToString();
                
                if (Account.Instance.CurrentHeroData.Level < _selectedDungeonInfo.OpenHeroLevel)
                {
                    itemLevelString = string.Format("[FE5D5D]{0}[-]", itemLevelString);
                }

                _raidDungeon_Level.text = string.Format(StringTable.GetString(812978), itemLevelString);
            }

            //전투력
            if (_raidDungeon_BattlePower != null)
            {
                string limitBattlePower = _selectedDungeonInfo.OpenCombatPower.ToString();
                
                if (Account.Instance.CurrentHeroData.BattlePower < _selectedDungeonInfo.OpenCombatPower)
                {
                    limitBattlePower = string.Format("[FE5D5D]{0}[-]", limitBattlePower);
                }

                _raidDungeon_BattlePower.text = string.Format(StringTable.GetString(812979), limitBattlePower);
            }


            // 입장 가능 정보.
            DungeonManager.EnterableDungeonInfo dungeonInfoEx = Account.Instance.DungeonManager.GetEnterableDungeonInfo((_ID_DungeonInfo)dungeonInfo.ID);

            // 던전 횟수 남김
            Data_DungeonInfo currentDungeonInfo = PParam.Instance.GetData_DungeonInfo(dungeonInfo.ID);
            
            // The count is shown as remaining over StartParam of the dungeon's table row. For
            // example, 2 remaining with StartParam 3 shows "2/3" after the label.
            int remainCount = dungeonInfoEx.enterRemainCount;
            string remainCountString = string.Format("[7190CA]{0}[-] {1}/{2}", StringTable.GetString(111959), remainCount, currentDungeonInfo.StartParam);
            _remain_count.text = remainCountString;

            // 버튼
            if (remainCount == 0)
            {
                _teleportButton.GetComponent<ButtonHandler>().IsDisableColor = true;
            }
            else
            {
                _teleportButton.GetComponent<ButtonHandler>().IsDisableColor = false;
            }


            // 텔레포트
            this._raidDungeonMapID = dungeonInfo.PairMapID;

            // Map Teleport Cost 가져오기
            this._teleportCostInfo = null;
            this._amount = 0;
            // A linear scan over every cost row; the first row whose MapID matches supplies the
            // amount and the currency.
            Dictionary<int, Data_MapTeleportCost>.Enumerator it = PParam.Instance.GetAllData_MapTeleportCost().GetEnumerator();
            while (it.MoveNext())
            {
                Data_MapTeleportCost teleportCost = it.Current.Value;
                if (teleportCost.MapID == _raidDungeonMapID)
                {
                    this._amount = teleportCost.Amount;

                    // CostTypeInfo 가져오기
                    Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo((CostType)teleportCost.CostType, teleportCost.CostParam);
                    if (costTypeInfo != null)
                    {
                        this._teleportCostInfo = costTypeInfo;
                        CurrencyContainer.ConvertToCurrencyType((CostType)costTypeInfo.MainType, costTypeInfo.SubType);
                    }

                    // For an amount of 3 the label reads "X 3". The icon is replaced only when one
                    // was found, otherwise the previous icon stays.
                    _enterCostAmount.text = string.Format("X {0}", _amount);
                    // The icon is looked up only when the lookup above found cost type info.
                    Texture2D currencyIcon = costTypeInfo != null ? ResourceManager.Instance.GetIcon(costTypeInfo.Icon) : null;
                    if (currencyIcon != null)
                        _enterCurrency.mainTexture = currencyIcon;

                    break;
                }
            }

            // 보상
            _InitMultiDungeonReward(_selectedDungeonInfo);
        }

        /// <summary>
        /// Fills the clear-reward grid and the extra-reward grid for the selected dungeon, keeping
        /// only the rows that apply to the current hero's class. It reads _selectedDungeonInfo
        /// rather than its parameter; the only caller passes that same object. firstClear is filled
        /// by the reward lookup through ref and later passed to every slot.
        /// </summary>
        private void _InitMultiDungeonReward(Data_DungeonInfo selectedInfo)
        {
            // 첫회 보상 받았는지 여부
            bool firstClear = false;

            // 완료 보상 리스트
            List<PParam3.PParamData_One.Data_RewardGroupInfo> rewardList = Account.Instance.DungeonManager.GetDungeonClearRewardList((_ID_DungeonInfo)_selectedDungeonInfo.ID, ref firstClear);
            // 추가 보상(최고 기록)
            List<PParam3.PParamData_One.Data_RewardGroupInfo> extraRewardInfoList = Account.Instance.DungeonManager.GetExtraRewardInfo((_ID_DungeonInfo)_selectedDungeonInfo.ID);
            // Both lists are needed; if either is missing the grids stay empty, because the caller
            // has already cleared them.
            if (rewardList == null || extraRewardInfoList == null)
            {
                Logger.error("정예 던전아이디 {0}의 보상, 추가보상 둘중 하나라도 없으면 리턴한다.", (_ID_DungeonInfo)_selectedDungeonInfo.ID);
                return;
            }

            // 캐릭터 직업별로 보상 필터
            _ID_Hero currHeroId = Account.Instance.CurrentHeroID;
            // The hero id chooses which per-class column to test, and any hero other than the
            // three named ones uses GunslingerProp. A row whose chosen column is 0 is dropped; for
            // example, a warrior never sees a row with WarriorProp 0.
            rewardList = rewardList.FindAll(v =>
            {
                int prop = 0;
                if (currHeroId == _ID_Hero.H_Warrior) // 전투
                {
                    prop = v.WarriorProp;
                }
                else if (currHeroId == _ID_Hero.H_Assassin) // 전격
                {
                    prop = v.AssassinProp;
                }
                else if (currHeroId == _ID_Hero.H_Mage) // 작열
                {
                    prop = v.MageProp;
                }
                else // 단타
                {
                    prop = v.GunslingerProp;
                }

                if (prop == 0)
                {
                    return false;
                }

                return true;
            });

            // The same class filter as above, applied to the extra rewards.
            extraRewardInfoList = extraRewardInfoList.FindAll(v =>
            {
                int prop = 0;
                if (currHeroId == _ID_Hero.H_Warrior) // 전투
                {
                    prop = v.WarriorProp;
                }
                else if (currHeroId == _ID_Hero.H_Assassin) // 전격
                {
                    prop = v.AssassinProp;
                }
                else if (currHeroId == _ID_Hero.H_Mage) // 작열
                {
                    prop = v.MageProp;
                }
                else // 단타
                {
                    prop = v.GunslingerProp;
                }

                if (prop == 0)
                {
                    return false;
                }

                return true;
            });

            // Clear rewards go to grid 0 and extra rewards to grid 1, and each grid numbers its
            // cells from 0.
            for (int i = 0; i < rewardList.Count; i++)
            {
                ChallengeTowerRewardItemCellData cellData = new ChallengeTowerRewardItemCellData();
                cellData.Index = i;
                cellData.RewardInfo = rewardList[i];
                _gridReward_Dungeon[0].AddItem(cellData, false);
            }

            for (int i = 0; i < extraRewardInfoList.Count; i++)
            {
                ChallengeTowerRewardItemCellData cellData = new ChallengeTowerRewardItemCellData();
                cellData.Index = i;
                cellData.RewardInfo = extraRewardInfoList[i];
                _gridReward_Dungeon[1].AddItem(cellData, false);
            }

            // 이펙트 설정 세팅
            for (int i = 0; i < _gridReward_Dungeon[0].CellListData.Length; i++)
            {
                ItemSlot itemSlot = _gridReward_Dungeon[0].CellListData[i] as ItemSlot;
                itemSlot.SetCallbackWhenUpdateData((ItemSlot _rewardSlot, IReuseCellData cellData) =>
                {
                    ChallengeTowerRewardItemCellData tmpCellData = cellData as ChallengeTowerRewardItemCellData;

                    // 아이템 데이터 설정
                    Items.SetReward(_rewardSlot, (CostType)tmpCellData.RewardInfo.RewardType, tmpCellData.RewardInfo.RewardParam, tmpCellData.RewardInfo.RewardMax, firstClear);
                });
            }

            for (int i = 0; i < _gridReward_Dungeon[1].CellListData.Length; i++)
            {
                ItemSlot itemSlot = _gridReward_Dungeon[1].CellListData[i] as ItemSlot;
                itemSlot.SetCallbackWhenUpdateData((ItemSlot _rewardSlot, IReuseCellData cellData) =>
                {
                    ChallengeTowerRewardItemCellData tmpCellData = cellData as ChallengeTowerRewardItemCellData;

                    // 아이템 데이터 설정
                    Items.SetReward(_rewardSlot, (CostType)tmpCellData.RewardInfo.RewardType, tmpCellData.RewardInfo.RewardParam, tmpCellData.RewardInfo.RewardMax, firstClear);
                });
            }

            // The update pass runs last, after every slot in both grids has its callback.
            for (int i = 0; i < _gridReward_Dungeon.Length; i++)
            {
                _gridReward_Dungeon[i].UpdateAllCellData();
            }
        }

        /// <summary>
        /// Clears the reward grid, stores the event as the selection, starts its countdown and
        /// writes the map and boss header. It then fills the rule text, image and rewards, laid out
        /// according to the event type and boss type.
        /// </summary>
        private void _ShowDetailInfo(BossEventInfo info)
        {
            // 보상 UI 초기화
            _gridRewardSlot.RemoveCellAll();
            _gridRewardSlot.InitData(null);
            _gridRewardSlot.ClearItem(false);

            // 새로운 정보 세팅
            _selectedInfo = info;
            // The remaining time is the server's value minus the time since the data arrived. For
            // example, RemainTime 600 received 120 s ago gives 480.
            TimeSpan duration = DateTime.UtcNow - info.DataReceivedTime;
            _remainder_time = info.RemainTime - duration.TotalSeconds;
            _ShowTimer((float)_remainder_time);        

            PParam3.PParamData_One.Data_Monster monster = PParam.Instance.GetData_Monster(info.MonsterPParamID);
            PParam3.PParamData_One.Data_Map map = PParam.Instance.GetData_Map(info.MapPParamID);

            string mapName = StringTable.GetString(_ID_TextTable.T_WINDOW_MAPNAME, 0, map.ID);
            string monsterName = StringTable.GetString(_ID_TextTable.T_WINDOW_MONSTERNAME, 0, monster.ID);
            _mapAndBossInfo.text = string.Format(MONSTER_NAME_INFO_FORMAT, mapName, monsterName);

            PParam3.PParamData_One.Data_BossEventInfo bossEventInfo = PParam.Instance.GetData_BossEventInfo(info.BossEventID);
            // Without a boss event table row the method stops after the header; the reward grid
            // stays empty and the level, rule and image keep their previous content.
            if (bossEventInfo == null)
            {
                return;
            }

            // 추천 Level, 레이드 방식
            if(info.PParamData.RecommandLevel == 0)
            {
                _recommandLV.text = "";
            }
            else
            {
                _recommandLV.text = StringTable.GetString(_ID_TextTable.T_WINDOW_FIELDRAID_RECOMMANDLEVEL, info.PParamData.RecommandLevel);
            }

            string ruleDesc = StringTable.GetString(info.PParamData.RuleDesc);
            if (string.IsNullOrEmpty(ruleDesc))
            {
                _raidRullDesc.text = "";
            }
            else
            {
                _raidRullDesc.text = ruleDesc;
            }

            // The same swap-only-on-name-change and unload-before-replace rule as the dungeon
            // image.
            if (_texTitleImage.mainTexture == null || bossEventInfo.ImageName.Equals(_texTitleImage.mainTexture.name) == false)
            {
                ResourceManager.unloadTexture(_texTitleImage.mainTexture);
                _texTitleImage.mainTexture = ResourceManager.Instance.GetUITexture(bossEventInfo.ImageName);
            }

            if (info.EventType == BossEventType.BET_FIELD_RAID && bossEventInfo.RaidBossType == 1)    // 일반 필드레이드 보스
            {
                // 리워드 테이블에 등록된 보상 숫자가 다를 수 있기 때문에 다음 구조를 취한다
                // 1. 테이블에 등록된 보상들 중에 아이템이 null 인게 있으면 빈 CostSet을 넣고 슬롯에 추가하지 않음
                // 2. 전체 Reward List 생성
                // 3. 리워드 내 숫자만큼 메인 글자(피해기여, 참가, 승리, 정점) 보여주기
                Data_FieldRaidReward reward = PParam.Instance.GetData_FieldRaidReward(bossEventInfo.Reward);
                // The four groups are kept in the fixed order kill, join, win, king, which
                // SetDataReward relies on below.
                List<int> fieldRewardGroupList = new List<int> { reward.Reward_Kill, reward.Reward_Join, reward.Reward_Win, reward.Reward_King };
                List<CostSet> fieldRewardCostSetList = new List<CostSet>();
                for (int i = 0; i < fieldRewardGroupList.Count; i++)
                {
                    PParam3.PParamData_One.Data_RewardGroupInfo rewardGroup = PParam.FindData<int, PParam3.PParamData_One.Data_RewardGroupInfo>(
                        PParam.Instance.GetAllData_RewardGroupInfo(), v => v.Group == fieldRewardGroupList[i]);

                    // A missing group or item still adds an empty CostSet, so the cost list keeps
                    // four entries in position order, but no grid cell is added for it.
                    if (rewardGroup == null)
                    {
                        CostSet costSet = new CostSet();
                        fieldRewardCostSetList.Add(costSet);
                        continue;
                    }

                    PParam3.PParamData_One.Data_Item rewardItem = PParam.Instance.GetData_Item(rewardGroup.RewardParam);
                    if (rewardItem == null)
                    {
                        CostSet costSet = new CostSet();
                        fieldRewardCostSetList.Add(costSet);
                        continue;
                    }
                    
                    CostSet _costSet = new CostSet()
                    {
                        Type = (byte)rewardGroup.RewardType,
                        Param = rewardItem.ID,
                        Amount = rewardGroup.RewardMax
                    };

                    fieldRewardCostSetList.Add(_costSet);

                    ChallengeTowerRewardItemCellData cellData = new ChallengeTowerRewardItemCellData();
                    // Index keeps the reward's position in the four-group order, even when earlier
                    // groups were skipped.
                    cellData.Index = i;
                    cellData.RewardInfo = rewardGroup;
                    _gridRewardSlot.AddItem(cellData, false);
                }

                // The slots are taken by position 0 to 3 and passed to SetDataReward together with
                // the cost sets in the same order.
                ItemSlot rewardSlotKill = _gridRewardSlot.CellListData[0] as ItemSlot;
                ItemSlot rewardSlotJoin = _gridRewardSlot.CellListData[1] as ItemSlot;
                ItemSlot rewardSlotWins = _gridRewardSlot.CellListData[2] as ItemSlot;
                ItemSlot rewardSlotConq = _gridRewardSlot.CellListData[3] as ItemSlot;
                _gridRewardSlot.UpdateAllCellData();

                SetDataReward(rewardSlotKill, rewardSlotJoin, rewardSlotWins,
                                              rewardSlotConq,
                              fieldRewardCostSetList[0], fieldRewardCostSetList[1], 
                              fieldRewardCostSetList[2], fieldRewardCostSetList[3]);
            }
            else if(info.EventType == BossEventType.BET_FIELD_RAID && bossEventInfo.RaidBossType == 2)  // 필드레이드 정점보스
            {
                Data_FieldRaidReward fieldReward = PParam.Instance.GetData_FieldRaidReward(bossEventInfo.Reward);
                List<int> fieldRewardGroupList = new List<int> { fieldReward.Reward_Kill, fieldReward.Reward_Join};
                List<CostSet> fieldRewardCostSetList = new List<CostSet>();
                for (int i = 0; i < fieldRewardGroupList.Count; i++)
                {
                    PParam3.PParamData_One.Data_RewardGroupInfo rewardGroup = PParam.FindData<int, PParam3.PParamData_One.Data_RewardGroupInfo>(
                        PParam.Instance.GetAllData_RewardGroupInfo(), v => v.Group == fieldRewardGroupList[i]);

                    if (rewardGroup == null)
                    {
                        CostSet costSet = new CostSet();
                        fieldRewardCostSetList.Add(costSet);
                        continue;
                    }

                    PParam3.PParamData_One.Data_Item rewardItem = PParam.Instance.GetData_Item(rewardGroup.RewardParam);
                    if (rewardItem == null)
                    {
                        CostSet costSet = new CostSet();
                        fieldRewardCostSetList.Add(costSet);
                        continue;
                    }

                    CostSet _costSet = new CostSet()
                    {
                        Type = (byte)rewardGroup.RewardType,
                        Param = rewardItem.ID,
                        Amount = rewardGroup.RewardMax
                    };

                    fieldRewardCostSetList.Add(_costSet);

                    ChallengeTowerRewardItemCellData cellData = new ChallengeTowerRewardItemCellData();
                    cellData.Index = i;
                    cellData.RewardInfo = rewardGroup;
                    cellData.pParamID = (_ID_Item)rewardGroup.RewardParam;
                    _gridRewardSlot.AddItem(cellData, false);
                }               

                // Each slot's callback labels its cell by group: the kill group gets the win text
                // and the join group gets the join text, and any other group gets the none text.
                // The item is drawn with amount 1, which _SetReward turns into 0.
                for (int i = 0; i < _gridRewardSlot.MaxCellData; i++)
                {
                    ItemSlot _rewardSlot = _gridRewardSlot.CellListData[i] as ItemSlot;
                    _rewardSlot.SetCallbackWhenUpdateData((ItemSlot itemSlot, IReuseCellData cellData) =>
                    {
                        ChallengeTowerRewardItemCellData tmpCellData = cellData as ChallengeTowerRewardItemCellData;
                        _ID_TextTable labelType = _ID_TextTable.T_COMMON_NONE;
                        if (tmpCellData.RewardInfo.Group == fieldReward.Reward_Kill)
                        {
                            labelType = _ID_TextTable.T_FIELDRAID_REWARD_WIN;
                        }
                        else if(tmpCellData.RewardInfo.Group == fieldReward.Reward_Join)
                        {
                            labelType = _ID_TextTable.T_FIELDRAID_REWARD_JOIN;
                        }

                        var item = PParam.Instance.GetData_Item((int)tmpCellData.pParamID);

                        _SetReward(_rewardSlot, CostType.CT_Item, (int)tmpCellData.pParamID, 1,
                                        StringTable.GetString(labelType),
                                        Color.white);
                    });
                }

                _gridRewardSlot.UpdateAllCellData();
            }
            else if (info.EventType == BossEventType.BET_FIELD_UNIONRAID)
            {
                Data_FieldUnionRaidReward unionRaidRewardData = PParam.Instance.GetData_FieldUnionRaidReward(bossEventInfo.Reward);
                if (unionRaidRewardData == null)
                {
                    return;
                }

                List<int> raidItemList = new List<int>{
                    unionRaidRewardData.AttackItemID1,
                    unionRaidRewardData.AttackItemID2,
                    unionRaidRewardData.AttackItemID3,
                    unionRaidRewardData.DefenseItemID1,
                    unionRaidRewardData.DefenseItemID2,
                    unionRaidRewardData.DefenseItemID3,
                    unionRaidRewardData.AllItemID1,
                    unionRaidRewardData.AllItemID2,
                    unionRaidRewardData.AllItemID3,
                    unionRaidRewardData.DefeatUnionReward,
                };

                // j numbers only the items that are kept. For example, if AttackItemID2 is
                // missing, AttackItemID3 gets index 1 and DefenseItemID1 gets index 2.
                int j = 0;
                for (int i = 0; i < raidItemList.Count; i++)
                {
                    if (PParam.Instance.GetData_Item(raidItemList[i]) == null)
                        continue;

                    ItemCellData cellData = new ItemCellData();
                    cellData.Index = j++;
                    cellData.isEmpty = false;
                    cellData.selected = false;
                    cellData.refItemIdx = 0;
                    cellData.pParamID = (_ID_Item)raidItemList[i];
                    _gridRewardSlot.AddItem(cellData, false);
                }

                for (int i = 0; i < _gridRewardSlot.CellListData.Length; i++)
                {
                    ItemSlot _rewardSlot = _gridRewardSlot.CellListData[i] as ItemSlot;
                    _rewardSlot.SetCallbackWhenUpdateData((ItemSlot itemSlot, IReuseCellData cellData) =>
                    {
                        ItemCellData tmpCellData = cellData as ItemCellData;
                        _ID_TextTable labelType = _ID_TextTable.T_COMMON_NONE;
                        // The label comes from the group whose ids contain this item, and the
                        // first matching group wins; an item in no group, such as the defeat
                        // reward, gets the join text.
                        if ((int)tmpCellData.pParamID == unionRaidRewardData.AttackItemID1 ||
                            (int)tmpCellData.pParamID == unionRaidRewardData.AttackItemID2 ||
                            (int)tmpCellData.pParamID == unionRaidRewardData.AttackItemID3)
                        {
                            labelType = _ID_TextTable.T_FIELDRAID_UNION_REWARD_ATK;
                        }
                        else if ((int)tmpCellData.pParamID == unionRaidRewardData.DefenseItemID1 ||
                            (int)tmpCellData.pParamID == unionRaidRewardData.DefenseItemID2 ||
                            (int)tmpCellData.pParamID == unionRaidRewardData.DefenseItemID3)
                        {
                            labelType = _ID_TextTable.T_FIELDRAID_UNION_REWARD_DEF;
                        }
                        else if ((int)tmpCellData.pParamID == unionRaidRewardData.AllItemID1 ||
                            (int)tmpCellData.pParamID == unionRaidRewardData.AllItemID2 ||
                            (int)tmpCellData.pParamID == unionRaidRewardData.AllItemID3)
                        {
                            labelType = _ID_TextTable.T_FIELDRAID_UNION_REWARD_PERFECT;
                        }
                        else
                        {
                            labelType = _ID_TextTable.T_WINDOW_RVR_REWARD_JOIN;
                        }                        

                        var item = PParam.Instance.GetData_Item((int)tmpCellData.pParamID);                       

                        _SetReward(_rewardSlot, CostType.CT_Item, (int)tmpCellData.pParamID, 1,
                                        StringTable.GetString(labelType),
                                        Color.white);
                    });
                }

                _gridRewardSlot.UpdateAllCellData();
            }
        }

        /// <summary>
        /// Finds the map whose portal leads into the dungeon and starts an automatic walk to that
        /// portal. On success the window closes; if no portal matches, a system message is pushed
        /// and the failure is logged. The entrance map comes from _selectedDungeonInfo, while the
        /// target map comes from info; the button passes that same field.
        /// </summary>
        public void ClickMoveToPortal(Data_DungeonInfo info)
        {
            bool targetFound = false;
            int mapID = 0;
            List<PortalInfo> portalInfoList = new List<PortalInfo>();

            // 던전 연결 정보.
            Data_Map entranceMap = World.Instance.GetWorldLinkData().GetPortalMapByDungeonInfo(_selectedDungeonInfo);
            if (entranceMap != null)
            {
                mapID = entranceMap.ID;

                // On the current map the live portal list is used. For any other map, its gimmick
                // prefab and event JSON are loaded just to parse out the portal data.
                if (World.Instance.CurrentMapResourceID == mapID)
                {
                    portalInfoList = World.Instance.GetPortalList();
                }
                else
                {
                    // 현재 맵이 아닌 경우, 포탈 정보는 에셋에서 꺼내야한다.

                    //포탈정보를 가지고 있는 에셋을 로드하여 얻는다.
                    string path = string.Format("GameData/MapGimmicks/{0}", entranceMap.GimmickPrefab);
                    GameObject targetGameObject = ResourceManager.Instance.Load(path, false) as GameObject;

                    // 맵 이벤트 시스템 파일을 읽어들임 (포탈 정보는 Gimmick 만 읽어도 된다)
                    // MapEvents.cs (setNpcs함수와 setPortals함수, setWarpInfo함수) 참조
                    Dictionary<string, object> mapData = ResourceManager.Instance.LoadJson<Dictionary<string, object>>("GameData/MapEvent", entranceMap.EventSystem);

                    // NPC 정보.
                    List<NpcInfo> npcs = null;

                    // 던전 정보.
                    List<DungeonGateInfo> dungeonGates = null;

                    // 워프 정보.
                    List<WarpInfo> warpInfos = null;

                    Helper.GimmcikParse(targetGameObject, mapData, out npcs, out portalInfoList, out dungeonGates, out warpInfos);

                    // The prefab was loaded only to be read, so it is destroyed straight after
                    // parsing.
                    GameObject.DestroyImmediate(targetGameObject);
                    targetGameObject = null;
                    mapData = null;
                }

                if (portalInfoList != null)
                {
                    for (int i = 0; i < portalInfoList.Count; i++)
                    {
                        Data_Map linkedMap = PParam.Instance.GetData_Map((int)portalInfoList[i].LinkedMapID);
                        if (linkedMap != null)
                        {
                            // The first portal whose linked map is the dungeon's pair map is the
                            // target; the walk stops 5.0f short of it and is labelled with the
                            // linked map's name.
                            if (linkedMap.ID == info.PairMapID)
                            {
                                targetFound = true;

                                string linkedMapName = StringTable.GetString(_ID_TextTable.T_WINDOW_MAPNAME, 0, linkedMap.ID);
                                Vector3 targetPosition = portalInfoList[i].PortalPosition;

                                World.Instance.AutoPlayManager.CreateNavMove((_ID_Map)mapID, targetPosition, linkedMapName, 5.0f);
                                break;
                            }
                        }
                    }
                }
            }

            if (targetFound)
            {
                Close();
            }
            else
            {
                World.Instance.SystemMsgDeliverer.PushMessage(56200);
                
                Logger.error("경로를 찾을 수 없습니다. 해당 던전맵 :{0}", info.Name);
            }
        }

        /// <summary>
        /// Finds the spawn area of the selected boss's monster and starts an automatic walk to it,
        /// then closes the window. If no area matches, a system message is pushed and the monster
        /// id is logged. On the current map the live areas are searched; for another map, its
        /// gimmick prefab is loaded and its child spawn areas are searched.
        /// </summary>
        public void ClickMoveToBoss(BossEventInfo info)
        {
            bool targetFound = false;

            Data_Map map = PParam.Instance.GetData_Map(info.MapPParamID);
            if (World.Instance.CurrentMapResourceID == map.ID)
            {
                List<Area_RaidBossSpawn> areaList = AreaManager.Instance.getAreas<Area_RaidBossSpawn>();
                for (int i = 0; i < areaList.Count; i++)
                {
                    Area_RaidBossSpawn raidBossSpawnArea = areaList[i];
                    Data_Monster monsterInfo = PParam.Instance.GetData_Monster((int)raidBossSpawnArea.MonsterID);
                    if (monsterInfo.ID == info.MonsterPParamID)
                    {
                        targetFound = true;
                        string monsterName = StringTable.GetString(_ID_TextTable.T_WINDOW_MONSTERNAME, 0, monsterInfo.ID);
                        // The walk label puts a level text built from a table string and the
                        // monster's level in the brackets of MONSTER_NAME_INFO_FORMAT, followed by
                        // the monster name.
                        string levelSomethingString = StringTable.GetString(_ID_TextTable.T_COMMON_DESC, 0, 757292 /*: {0} +*/);
                        string monsterInfoString = string.Format(MONSTER_NAME_INFO_FORMAT, string.Format(levelSomethingString, monsterInfo.Level), monsterName);
                        World.Instance.AutoPlayManager.CreateNavMove((_ID_Map)map.ID, raidBossSpawnArea.getPosition(), monsterInfoString, RAIDBOSS_AUTO_MOVE_STOP_DIST);
                        break;
                    }
                }
            }

            else
            {
                string path = string.Format("GameData/MapGimmicks/{0}", map.GimmickPrefab);
                GameObject targetGameObject = ResourceManager.Instance.Load(path, false) as GameObject;

                // 맵 이벤트 시스템 파일을 읽어들임 (포탈 정보는 Gimmick 만 읽어도 된다)
                // MapEvents.cs (setNpcs함수와 setPortals함수, setWarpInfo함수) 참조
                Dictionary<string, object> mapData = ResourceManager.Instance.LoadJson<Dictionary<string, object>>("GameData/MapEvent", map.EventSystem);

                // NPC 정보.
                List<NpcInfo> npcs = null;

                // 포탈 정보.
                List<PortalInfo> portalInfoList = null;

                // 던전 정보.
                List<DungeonGateInfo> dungeonGates = null;

                // 워프 정보.
                List<WarpInfo> warpInfos = null;

                Helper.GimmcikParse(targetGameObject, mapData, out npcs, out portalInfoList, out dungeonGates, out warpInfos);

                // Spawn areas are read as components under the loaded prefab, and the prefab is
                // destroyed once the search ends.
                Area_RaidBossSpawn[] raidBossSpawnAreaArray = targetGameObject.GetComponentsInChildren<Area_RaidBossSpawn>();
                foreach (Area_RaidBossSpawn raidBossSpawnArea in raidBossSpawnAreaArray)
                {
                    Data_Monster monsterInfo = PParam.Instance.GetData_Monster((int)raidBossSpawnArea.MonsterID);
                    if (monsterInfo.ID == info.MonsterPParamID)
                    {
                        targetFound = true;
                        string monsterName = StringTable.GetString(_ID_TextTable.T_WINDOW_MONSTERNAME, 0, monsterInfo.ID);
                        string levelSomethingString = StringTable.GetString(_ID_TextTable.T_COMMON_DESC, 0, 757292 /*: {0} +*/);
                        string monsterInfoString = string.Format(MONSTER_NAME_INFO_FORMAT, string.Format(levelSomethingString, monsterInfo.Level), monsterName);
                        World.Instance.AutoPlayManager.CreateNavMove((_ID_Map)map.ID, raidBossSpawnArea.getPosition(), monsterInfoString, RAIDBOSS_AUTO_MOVE_STOP_DIST);
                        break;
                    }
                }

                GameObject.DestroyImmediate(targetGameObject);
                targetGameObject = null;
                mapData = null;
            }

            if (targetFound == true)
            {
                Close();
            }
            else
            {
                World.Instance.SystemMsgDeliverer.PushMessage(56200);

                Logger.error("경로를 찾을 수 없습니다. 해당맵에 관련 'Area_RaidBossSpawn' 설치했는지 확인하세요, 몬스터LinkId:{0}", info.MonsterPParamID);
            }
        }

        /// <summary>
        /// Runs the checks in order: a selected dungeon with cost info, a cost row for the map,
        /// enough currency, entry rules, and no matchmaking in progress. It then asks for
        /// confirmation. Each failed check returns, and some first push a message or open a dialog.
        /// </summary>
        private void _TeleportWithCost(Data_DungeonInfo info)
        {
            if (info == null || _teleportCostInfo == null)
            {
                return;
            }

            // Map Teleport Cost 찾기
            if (PParam.Instance.GetData_MapTeleportCost(this._raidDungeonMapID) == null)
            {
                Logger.error("MapTeleportCost에 해당 맵 {0} 가 없다", this._raidDungeonMapID);
                return;
            }

            CurrencyType haveCurrency = CurrencyContainer.ConvertToCurrencyType((CostType)_teleportCostInfo.MainType, _teleportCostInfo.SubType);
            // Owning exactly the amount passes. For example, a cost of 3 with 2 owned opens the
            // dialog offering the Dia currency shop.
            if (_amount > Account.Instance.getCurrency(haveCurrency))
            {
                // 재화가 모자라면 상점 이동, 팝업 띄우기
                MessageBox mb = MessageBoxManager.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
                mb.setTitleAndDesc(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE), 
                                    StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));                
                mb.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_YES), () =>
                {
                    Shop.OpenCurrencyShop(CurrencyType.Dia);
                });
                mb.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_NO), null);
                return;
            }

            // 입장 카운팅 체크, 팝업, 푸쉬 메시지
            if (Logic.MultiRaid.CheckEnterableAndPushMsg(info) == false)
            {
                return;
            }

            // 던전 입장하지 못하는 상황 : 매칭중일 때
            if (Account.Instance.MultiMatchContainer.HasMatching())
            {
                World.Instance.SystemMsgDeliverer.PushMessage(813799);
                return;
            }

            string title = StringTable.GetString(813008);
            string description = string.Format(StringTable.GetString(813128), _amount);

            MessageBox messageBox = MessageBoxManager.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
            messageBox.setTitleAndDesc(title, description);
            // On confirmation the hero casts a portal skill. The teleport request is sent only
            // from the skill's finished callback, and the field change is prepared only when the
            // server reports success.
            messageBox.setButtonInfo(MessageBox.ButtonType._1, () =>
            {
                UnitRef hero = World.Instance.getMainHero().asUnit();
                // A hero in battle stance cannot teleport; a system message is shown and nothing
                // is cast.
                if (hero.get().getBattleStance() == BattleStance.Battle)
                {
                    // 전투 중에는 포탈이용 x
                    int sysMsgID = 183977;
                    World.Instance.SystemMsgDeliverer.PushMessage(sysMsgID);
                    return;
                }

                Skill.Property skillProperty = new Skill.Property(PParam.Instance.GetData_Skill(96128));
                skillProperty.CalcTotalSkillAniLength(hero);

                // 스킬 시전.
                if (Skill.Executor.checkValidate(hero, skillProperty) != Skill.Executor.CheckResult.Success)
                {
                    // 뭔가 잘못돼서 스킬 창궐을 못쓰는 상황
                    Skill.SKILL_InvasionPortal.FinishedCallback = null;
                    return;
                }

                // Pending party invites are cancelled before the teleport request is sent.
                Skill.SKILL_InvasionPortal.FinishedCallback = () =>
                {
                    // 스킬 창궐이 끝난 후 진행
                    // 파티 원정대 초대 요청은 모두 취소
                    Logic.Party.AllCancelInviteRequest();
                    Logic.MultiRaid.ReqTeleportMultiDungeon(_raidDungeonMapID, (success) =>
                    {
                        if (success)
                        {
                            Logic.Map.prepareChangeField((_ID_Map)_raidDungeonMapID, string.Empty);
                        }
                    });
                };

                CastingInfo castingInfo = CastingInfo.createForceTarget(hero, hero);
                Skill.Executor.execute(hero, castingInfo, skillProperty, true, true, Skill.Object.EffectProcessType.Self);
                // The cast runs locally and is then reported to the server with the hero's
                // position and direction.
                WorldSync.sendHeroSkillStart(castingInfo.ClosestEnemy, skillProperty.ID, 0, hero.get().getPosition(), hero.get().getDirection());

                // The window closes right after the cast starts; the finished callback runs later
                // without the window.
                this.Close(false);
            });            
        }

        /**
         * 현재 선택된 레이드 정보를 반환
         **/
        public BossEventInfo GetSelectedRaidInfo()
        {
            return this._selectedInfo;
        }

        /**
         * 현재 선택된 멀티던전 정보 반환
         **/
        public Data_DungeonInfo GetSelectedDungeonInfo()
        {
            return this._selectedDungeonInfo;
        }

        /// <summary>
        /// Opens the party search window on the recommended-party category with the raid filter. It
        /// is ignored while the button has disabled coloring, which OnOpenWindow sets for a hero
        /// who is already in a party.
        /// </summary>
        private void _ToPartyWindow()
        {
            ButtonHandler btnHandler = _toPartyUIButton.GetComponent<ButtonHandler>();
            if (btnHandler != null
             && btnHandler.IsDisableColor)
            {
                return;
            }

            WinPartyFind partyFindUI = World.Instance.getMainUI().GetWindow<WinPartyFind>(WinID.PartyFind);
            // The target category and filter are set before Open so the window opens on them.
            partyFindUI.InitGotoWidow(new object[] { WinPartyFind.DisplayCategory.RecommandParty, WinPartyFind.FilterType.Raid });
            partyFindUI.Open();
        }


        /// <summary>
        /// Sends the enter-count reset request for the selected dungeon, so a dungeon must be
        /// selected first.
        /// </summary>
        private void _OnResetIcon()
        {
            DungeonManager dm = Account.Instance.DungeonManager;
            Logic.Map.RequestDungeonEnterCountInit((_ID_DungeonInfo)_selectedDungeonInfo.ID);
        }

        // 파티 레이드 컨텐츠가 숨김 상태이면 멀티던전 탭을 닫는다
        private void _SetHideContentRaidDungeon()
        {
            if (!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(ContentName.CN_PartyRaid_BTN))
            {
                if (_tabCategory == RaidCategory.MultiDungeon || TopTabObjs[1].activeSelf)
                {
                    // 던전 비활성화 한번만 들어오게 조치
                    TopTabObjs[1].SetActive(false);
                    ChangeTab(RaidCategory.FieldRaid);
                }
            }
        }

        /// <summary>
        /// Draws one reward in a slot and sets its title. An item id that is not in the item table
        /// is logged, and the slot is left untouched.
        /// </summary>
        private static void _SetReward(ItemSlot rewardSlot, CostType rewardType, int rewardParam, int amount, string title, Color title_color, int fieldRaidSimpleDepth = -1)
        {            
            if ((rewardType == CostType.CT_Item))
            {
                PParam3.PParamData_One.Data_Item itemInfo = PParam.Instance.GetData_Item(rewardParam);
                if (itemInfo == null)
                {
                    Logger.error("필드레이드 보상으로 온 데이터중 itemID : {0}은 아이템 테이블에 없는 데이터이다.", rewardParam);
                    return;
                }

                rewardParam = itemInfo.ID;
            }

            // An amount of 1 or less becomes 0 before drawing; for example 1 becomes 0 and 5 stays
            // 5.
            if (amount <= 1)
            {
                amount = 0;
            }

            // The slot is activated only for a positive reward id; it is never deactivated here.
            if (rewardParam > 0)
            {
                rewardSlot.gameObject.SetActive(true);
            }

            Items.SetReward(rewardSlot, rewardType, rewardParam, amount, false, fieldRaidSimpleDepth);

            // 타이틀 세팅은 해당 slot에서 이름표 세팅후에 세팅하자.
            // 세팅이 제대로 작동하게 순서 수정
            if (string.IsNullOrEmpty(title) == false)
            {
                rewardSlot.SetNameLabel(title, title_color);
                rewardSlot.SetNameLabelPositionAtFieldRaidEntry();
                rewardSlot.SetActiveNameLabel(true);
            }
            else
            {
                rewardSlot.SetActiveNameLabel(false);
            }
        }

        /// <summary>
        /// Fills the four fixed reward slots in the order kill, join, win and conqueror, each with
        /// its own title. A cost set that is null or has a Param of 0 or less leaves its slot
        /// untouched, and fieldRaidSimpleDepth is passed on to every slot.
        /// </summary>
        public static void SetDataReward(ItemSlot rewardSlotKill,
                                        ItemSlot rewardSlotJoin, ItemSlot rewardSlotWins, ItemSlot rewardSlotConq, 
                                        CostSet clearReward, CostSet JoinReward, CostSet winReward, CostSet rankerReward,
                                        int fieldRaidSimpleDepth = -1)
        {
            // Reward 정보. (킬 참가 승리 정점)
            if (clearReward != null && clearReward.Param > 0)
            {
                _SetReward(rewardSlotKill, (CostType)clearReward.Type, clearReward.Param, clearReward.Amount
                                   , StringTable.GetString(_ID_TextTable.T_FIELDRAID_REWARD_KILL), Color.white, fieldRaidSimpleDepth);
            }

            if (JoinReward != null && JoinReward.Param > 0)
            {
                _SetReward(rewardSlotJoin, (CostType)JoinReward.Type, JoinReward.Param, JoinReward.Amount
                                   , StringTable.GetString(_ID_TextTable.T_FIELDRAID_REWARD_JOIN), Color.white, fieldRaidSimpleDepth);
            }

            if (winReward != null && winReward.Param > 0)
            {
                _SetReward(rewardSlotWins, (CostType)winReward.Type, winReward.Param, winReward.Amount
                                   , StringTable.GetString(_ID_TextTable.T_FIELDRAID_REWARD_WIN), Color.white, fieldRaidSimpleDepth);
            }

            if (rankerReward != null && rankerReward.Param > 0)
            {
                _SetReward(rewardSlotConq, (CostType)rankerReward.Type, rankerReward.Param, rankerReward.Amount
                                   , StringTable.GetString(_ID_TextTable.T_FIELDRAID_REWARD_CONCUEROR), Color.white, fieldRaidSimpleDepth);
            }
        }
    }
}
