/*
 * Drives the infinity tower window, where the player scrolls to a floor, sees its rewards and
 * recommended battle power, and starts a quick clear of that floor. On open,
 * _PrepareFloorSelectItem builds a window of floor widgets around the account's current floor and
 * fills _reward_Dictionary with reward rows filtered for the current hero. On the next frame, the
 * grid is centred on the current floor. Each centring runs _Callback_ObjectCentered, which stores
 * the selected floor on the account, refreshes the reward grid and power labels, and recomputes
 * the flags behind the enter button. A coroutine then builds each floor widget's reward slots, one
 * floor at a time, and RefreshFloorButton tears everything down and reopens.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

using PParam3;
using static PParam3.PParamData_One;
using Shared;

namespace PO.UI
{
    public class WinInfinityTower : WindowBase
    {
        /// <summary>
        /// Cell payload for a reusable grid, holding a floor number with its row position and
        /// selection flag.
        /// </summary>
        public class FloorCellData : IReuseCellData
        {
            public int Index { get; set; }
            public int Floor { get; set; }
            public bool Selected { get; set; }
        }


        [SerializeField] private UILabel _currentFloor;
        [SerializeField] private UILabel _recommendBattlePower;
        [SerializeField] private UILabel _currentBattlePower;
        [SerializeField] private UILabel _enterButtonName;
        [SerializeField] private UILabel _lastFloorBtn_MapName;

        [SerializeField] private UIReuseGrid _reuseGrid_RewardInfo;
        [SerializeField] private UIGrid _uiGrid_FloorSelect;
        [SerializeField] private GameObject _prefab_FloorSelect;

        [SerializeField] private UIReuseGrid _reuseGrid_Floor;
        [SerializeField] private GameObject _rewardItem;
        [SerializeField] private GameObject _obj_BtnEnter;
        [SerializeField] private GameObject _obj_BtnGoLastFloor;
        [SerializeField] private GameObject _obj_BtnRewardGuide;

        [SerializeField] private GameObject _obj_Btn_1_Clear;
        [SerializeField] private GameObject _obj_Btn_10_Clear;
        [SerializeField] private GameObject _obj_Btn_100_Clear;

        [SerializeField] private WigExpeditionInfo _wigExpeditionInfo;
        [SerializeField] private WigRewardSimpleInfo _wigRewardSimpleInfo;

        [SerializeField] private GameObject _objPopup_FirstNotice;
        [SerializeField] private GameObject _obj_BtnOK_FirstNotice;


        /// <summary>
        /// Portrait widgets for owned heroes, filled by position from the sorted hero list, so it
        /// needs at least as many entries as that list has.
        /// </summary>
        [SerializeField] private List<WigHaveHeroInfo> _haveHeroInfoList = new List<WigHaveHeroInfo>();

        private List<ItemSlot> _rewardSlotList = new List<ItemSlot>();
        /// <summary>
        /// Maps a hero widget's slot position to its hero id, so a touch on a portrait can open the
        /// matching expedition info.
        /// </summary>
        private Dictionary<int, _ID_Hero> _heroId_Dictionary = new Dictionary<int, _ID_Hero>();
        /// <summary>
        /// Reward rows cached per reward group for the floors currently listed, holding only rows
        /// whose probability for the current hero is non-zero.
        /// </summary>
        private Dictionary<int, List<PParamData_One.Data_RewardGroupInfo>> _reward_Dictionary = new Dictionary<int, List<PParamData_One.Data_RewardGroupInfo>>();

        /// <summary>
        /// Hex colour used for the current power and the enter label when the selected floor can't
        /// be entered.
        /// </summary>
        private const string StrLockColor = "#E30000";

        /// <summary>
        /// These flags start true, so the enter button is disabled as a dummy floor until the first
        /// centring callback sets real values.
        /// </summary>
        bool _enuoghBattlePower = true;
        bool _enterableFloor = true;
        bool _dummyFloor = true;
        List<WigFloorSelectItem> _floorSelectItemList = new List<WigFloorSelectItem>();
        /// <summary>
        /// The outer coroutine walks all floor widgets, and the inner one is the slot build of the
        /// widget in progress; both are kept so _StopCoroutineProcessing can halt either.
        /// </summary>
        private Coroutine _buildRewardSlotsCoroutine;
        private Coroutine _currentRewardSlotCoroutine;


        public WinInfinityTower() : base(WinID.InfinityTower, UpdateType.None)
        {

        }
        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_obj_BtnEnter, _onTouchEnter);
            ButtonHandler.Click(_obj_BtnGoLastFloor, _onTouchGoLastFloor);
            ButtonHandler.Click(_obj_BtnRewardGuide, _onTouchRewardGuide);

            // The 1, 10 and 100 clear buttons are destroyed on creation, so this window never
            // offers them.
            Destroy(_obj_Btn_1_Clear);
            Destroy(_obj_Btn_10_Clear);
            Destroy(_obj_Btn_100_Clear);

            // Hides the template so only the instantiated copies appear in the floor grid.
            _prefab_FloorSelect.gameObject.SetActive(false);


            // 조건 처리
            // 최초 진입시에는 설명 팝업을 보여준다.
            string keyfileName = _GetFirstNoticeKeyName();

            // The notice counts as seen once a per-hero-class marker file exists under the misc
            // path, so each class sees the popup once on this device.
            string escapeFilePath = Utility.GetMiscPath();
            bool isFirstLookup = !File.Exists(string.Format("{0}/{1}.dat", escapeFilePath, keyfileName));
            _objPopup_FirstNotice.gameObject.SetActive(isFirstLookup);

            ButtonHandler.Click(_obj_BtnOK_FirstNotice, _OnTouch_FirstNotice_OK);
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();

            // 처음 입장시에는 파워 계산이 더티한 상태이다.
            // 무한탑 데이터를 받기 전에 이미 영웅의 파워를 계산했기 때문이라고 생각한다.
            // 무한탑 창을 열때 영웅 스텟 더티를 다시 체크한다.

            UnitStat battlePowerStat = SingletonMB<World>.Instance.getMainHero().get().GetStatForBattlePower();
            // When the power stat is dirty, the server clear info is fetched first. Its callback
            // then clears the flag and redraws power and the enter button for the account's
            // current floor, while a network indicator is shown.
            if (battlePowerStat.DirtyBattlePower)
            {
                Singleton<Manager>.Instance.ShowNetworkResponse();
                Logic.Heroes.Request_InfinityDungeonClearInfos(delegate ()
                {
                    Singleton<Manager>.Instance.HideNetworkResponse();
                    battlePowerStat.DirtyBattlePower = false;

                    _SetBattlePowerInfo(Singleton<Account>.Instance.CurrentInfinityTowerFloor);
                    _SetEnterButtonInfo();

                });

            }


            // Both detail popups start closed on every open.
            _wigExpeditionInfo.gameObject.SetActive(false);
            _wigRewardSimpleInfo.gameObject.SetActive(false);

            // This must run before _SetRewardInfo and the slot coroutine, because it fills
            // _reward_Dictionary and _floorSelectItemList, which both read.
            _PrepareFloorSelectItem();
            _SetHeroInfo();
            _SetRewardInfo(Singleton<Account>.Instance.CurrentInfinityTowerFloor);
            // Passing 0 shows dashes for both powers until a floor is centred and the real values
            // are drawn.
            _SetBattlePowerInfo(0);
            _SetEnterButtonInfo();

            _SetLastFloorButton();

            // Centring waits one frame so the grid repositioned by _PrepareFloorSelectItem is laid
            // out. The centre callback then sets the selected floor, rewards, power and enter
            // state.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(()=> {

                _onTouchGoLastFloor(null);

            });



            // Reward slots for every floor widget are built in sequence over frames, after the
            // widgets exist.
            _buildRewardSlotsCoroutine = StartCoroutine(_coroBuildRewardSlots());
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            _StopCoroutineProcessing();
            _ClearFloorItems();
        }

        public override void OnDisappear()
        {
            base.OnDisappear();
        }

        /// <summary>
        /// Escape closes the topmost overlay first, in the order first notice, expedition info,
        /// reward guide. The window itself closes only when none of them is showing.
        /// </summary>
        public override void OnEscapeKeyByListner()
        {
            if (_objPopup_FirstNotice.activeSelf)
            {
                // Dismissing the notice this way also writes the marker file, the same as pressing
                // OK.
                _OnTouch_FirstNotice_OK(null);
                return;
            }

            if (_wigExpeditionInfo.gameObject.activeSelf)
            {
                _wigExpeditionInfo.gameObject.SetActive(false);
                return;
            }

            if (_wigRewardSimpleInfo.gameObject.activeSelf)
            {
                _wigRewardSimpleInfo.gameObject.SetActive(false);
                return;
            }

            base.OnEscapeKeyByListner();
        }

        /// <summary>
        /// Rebuilds the floor list in place. It stops the slot coroutines, clears the widgets two
        /// frames later, then reruns OnOpenWindow on the following frame. Unity's Destroy takes
        /// effect at the end of a frame, so the new widgets are made after the old ones are gone.
        /// </summary>
        public void RefreshFloorButton()
        {
            _StopCoroutineProcessing();
            HideSingletonMB<CoroutineDelegate>.Instance.frame(2, () =>
            {
                _ClearFloorItems();
                HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
                {
                    OnOpenWindow();
                });
            });
        }


        /// <summary>
        /// Labels the go-to-last-floor button. A base info with SetName 0 gets the generic text
        /// with the floor number, and any other value is used as a text id for a named set. The
        /// label is left unchanged when the floor has no base info.
        /// </summary>
        private void _SetLastFloorButton()
        {
            int lastFloor = Singleton<Account>.Instance.CurrentInfinityTowerFloor;

            PParamData_One.Data_InfinityBaseInfo baseInfo = PParam.GetInfinityBaseInfoData(lastFloor);

            if (baseInfo != null)
            {
                if (baseInfo.SetName == 0)
                {
                    CultureInfo cultureInfo = CultureInfo.CreateSpecificCulture(Utility.GetCultureInfoCode());
                    _lastFloorBtn_MapName.text = StringTable.GetString(_ID_TextTable.T_WINDOW_INFINITY_LAST_FLOOR_INFO, lastFloor);
                }
                else
                {
                    string setName = StringTable.GetString((_ID_TextTable)baseInfo.SetName);
                    _lastFloorBtn_MapName.text = StringTable.GetString(_ID_TextTable.T_WINDOW_INFINITY_LAST_FLOOR_INFO_USE_NAME, setName);
                }
            }
        }

        /// <summary>
        /// Fills the hero portrait widgets in the order given by SortAndComplete for the current
        /// hero. An HIDX of 0 marks a hero that is shown as sealed rather than active.
        /// </summary>
        private void _SetHeroInfo()
        {
            _heroId_Dictionary.Clear();

            List<HeroSimpleData2> haveSortList = Logic.Heroes.SortAndComplete((_ID_Hero)Singleton<Account>.Instance.CurrentHeroData.PParamID, Singleton<Account>.Instance.CurrentHeroList);

            for (int i = 0; i < haveSortList.Count; i++)
            {
                int heroLevel = haveSortList[i].Level + haveSortList[i].BeyondLevel;

                // For the hero in play, the level comes from CurrentHeroData rather than the
                // sorted entry, so the live level plus beyond level is shown.
                if (haveSortList[i].HIDX == Singleton<Account>.Instance.CurrentHeroData.HIDX)
                {
                    heroLevel = Singleton<Account>.Instance.CurrentHeroData.Level + Singleton<Account>.Instance.CurrentHeroData.BeyondLevel;
                }

                string heroName = haveSortList[i].HeroName;
                string portraitIconName = Logic.Heroes.GetHeroPortraitIconName((_ID_Hero)haveSortList[i].PParamID, haveSortList[i].SecondClassID);

                string classAbilityName = string.Empty;

                bool activeHero = haveSortList[i].HIDX != 0;

                if (activeHero == true)
                {
                    classAbilityName = _GetAbilityName((_ID_Hero)haveSortList[i].PParamID);
                }
                else
                {
                    classAbilityName = StringTable.GetString(_ID_TextTable.T_WINDOW_HALLOFHERO_SEAL);
                }


                _haveHeroInfoList[i].SetInfo(activeHero, heroLevel, portraitIconName, heroName, classAbilityName);
                _haveHeroInfoList[i].SetTouchCallback(_onTouchHeroList);

                // Add throws on a repeated key, which is why the dictionary is cleared at the
                // start of each call.
                _heroId_Dictionary.Add(i, (_ID_Hero)haveSortList[i].PParamID);
            }

        }

        /// <summary>
        /// Rebuilds the reward grid for one floor. The grid is emptied first, so a floor of 0 or
        /// less, or one without reward data, leaves it blank.
        /// </summary>
        private void _SetRewardInfo(int destFloor)
        {
            _reuseGrid_RewardInfo.RemoveCellAll();
            _reuseGrid_RewardInfo.InitData();
            _reuseGrid_RewardInfo.ClearItem();

            if (destFloor <= 0)
                return;

            PParamData_One.Data_InfinityReward foundRewardData = PParam.GetInfinityRewardData(destFloor);
            if (foundRewardData == null)
            {
                Logger.error("무한탑 해당층의 데이터가 없네...{0}층", destFloor);
                return;
            }


            List<PParamData_One.Data_RewardGroupInfo> groupDataList = null;
            // Groups cached by _PrepareFloorSelectItem are already filtered for the current hero.
            // A group not cached falls back to all rows of that group marked RewardDisplay 1,
            // without the hero filter.
            if (_reward_Dictionary.ContainsKey(foundRewardData.RewardGroup))
            {
                groupDataList = _reward_Dictionary[foundRewardData.RewardGroup];
            }
            else
            {
                groupDataList = PParam.FindDataList(PParam.Instance.GetAllData_RewardGroupInfo(), v => ((v.Group == foundRewardData.RewardGroup) && (v.RewardDisplay == 1)));
            }


            List<PParamData_One.Data_RewardGroupInfo> showGroupDataList = new List<PParamData_One.Data_RewardGroupInfo>();
            showGroupDataList.AddRange(groupDataList);

            for (int i = 0; i < showGroupDataList.Count; i++)
            {
                ChallengeTowerRewardItemCellData cellData = new ChallengeTowerRewardItemCellData();
                cellData.Index = i;
                cellData.RewardInfo = showGroupDataList[i];
                _reuseGrid_RewardInfo.AddItem(cellData, false);
            }

            // Each cell is assumed to be an ItemSlot. It is shrunk to 75% and given a callback
            // that draws the reward type, parameter and max amount whenever the cell's data is
            // updated.
            for (int i = 0; i < _reuseGrid_RewardInfo.CellListData.Length; ++i)
            {
                UIReuseScrollViewCell cellData = _reuseGrid_RewardInfo.CellListData[i];

                ItemSlot itemSlot = cellData as ItemSlot;

                itemSlot.transform.localScale = Vector3.one * 0.75f;

                itemSlot.SetCallbackWhenUpdateData((itemSlot_, cellData_) =>
                {
                    ChallengeTowerRewardItemCellData challengeTowerRewardIeCellData = cellData_ as ChallengeTowerRewardItemCellData;
                    Logic.Items.SetReward(itemSlot_, (PParamData_One.CostType)challengeTowerRewardIeCellData.RewardInfo.RewardType, challengeTowerRewardIeCellData.RewardInfo.RewardParam, challengeTowerRewardIeCellData.RewardInfo.RewardMax);
                });
            }

            _reuseGrid_RewardInfo.UpdateAllCellData(false);

        }

        /// <summary>
        /// Shows recommended and current battle power for a floor, and sets _enuoghBattlePower when
        /// the account's total power is at least the recommendation. For a floor of 0 or less, both
        /// labels show dashes and the flag and floor label keep their previous values.
        /// </summary>
        private void _SetBattlePowerInfo(int destFloor)
        {
            if (destFloor <= 0)
            {
                _recommendBattlePower.text = "- - -";
                _currentBattlePower.text = "- - -";
                return;
            }

            _currentFloor.text = Utility.GetInfinityTowerFloorName(destFloor);


            int recommandPower = 0;
            int currentPower = 0;

            recommandPower = _GetRecommandBattlePower(destFloor);
            currentPower = Singleton<Account>.Instance.TotalCharacterBattlePower;

            _enuoghBattlePower = recommandPower <= currentPower;

            Color lockColor = Utility.hexToColor(StrLockColor);

            CultureInfo cultureInfo = Utility.GetCultureInfo();
            _recommendBattlePower.text = string.Format(cultureInfo, "{0}", recommandPower);
            _currentBattlePower.text = string.Format(cultureInfo, "{0}", currentPower);
            _currentBattlePower.color = _enuoghBattlePower ? Color.white : lockColor;
        }

        /// <summary>
        /// The button is enabled for any real floor, but its label reads start only when the floor
        /// is reachable, power suffices and it isn't a dummy. Otherwise the label reads lock in the
        /// lock colour.
        /// </summary>
        private void _SetEnterButtonInfo()
        {
            bool enterable = _enterableFloor && _enuoghBattlePower && !_dummyFloor;

            _obj_BtnEnter.GetComponent<ButtonHandler>().IsEnabledWithColor = !_dummyFloor;

            _ID_TextTable breakPointTextMsg = enterable ? _ID_TextTable.T_COMMON_PARTY_CHALLENGE_START : _ID_TextTable.T_COMMON_PARTY_CHALLENGE_LOCK;
            _enterButtonName.text = StringTable.GetString(breakPointTextMsg);
            _enterButtonName.color = enterable ? Color.black : Utility.hexToColor(StrLockColor);
        }

        /// <summary>
        /// Power is checked before floor reachability, so a floor lacking both reports only the
        /// power message. After both checks pass, the dungeon entry check runs before requesting a
        /// quick clear of the floor stored by the centre callback.
        /// </summary>
        private void _onTouchEnter(ButtonHandler touchedTab)
        {
            if (_enuoghBattlePower == false)
            {
                MessageBox msgbox = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true);
                msgbox.setTitle(StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE));
                msgbox.setDesc(StringTable.GetString(_ID_TextTable.T_WINDOW_INFINITY_CANT_ENTER_NEED_BATTLEPOWER));
                return;
            }

            if (_enterableFloor == false)
            {
                MessageBox msgbox = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true);
                msgbox.setTitle(StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE));
                msgbox.setDesc(StringTable.GetString(_ID_TextTable.T_WINDOW_INFINITY_CANT_ENTER_STAGE_LOCK));
                return;
            }


            _ID_DungeonInfo dungeonId = _ID_DungeonInfo.DM_InfiniteTower_01;
            if (Logic.Map.checkEnterDungeon(dungeonId))
            {
                Logic.Map.Request_QuickClearSingleGame_Infinity((int)dungeonId, Singleton<Account>.Instance.SelectInfinityTowerFloor);
            }
        }


        /// <summary>
        /// Centres the floor grid on the widget for the account's current floor and re-attaches the
        /// centre callback. Nothing happens if no listed widget has that floor, for example when
        /// its reward data was missing and it was dropped from the list.
        /// </summary>
        private void _onTouchGoLastFloor(ButtonHandler touchedBtn)
        {
            UICenterOnChild floorSelectCenter = _uiGrid_FloorSelect.gameObject.GetComponent<UICenterOnChild>();
            if (floorSelectCenter != null)
            {
                int currFloor = Singleton<Account>.Instance.CurrentInfinityTowerFloor;
                WigFloorSelectItem ltarget = _floorSelectItemList.Find((v) => v.floor == currFloor);

                if (ltarget != null)
                {
                    floorSelectCenter.onCenter = _Callback_ObjectCentered;
                    floorSelectCenter.CenterOn(ltarget.gameObject.transform);
                }
            }
        }


        /// <summary>
        /// Called whenever the grid settles on a widget. It restyles every floor, selects the
        /// centred one and recomputes everything that depends on the selected floor.
        /// </summary>
        private void _Callback_ObjectCentered(GameObject centeredObj)
        {
            int currFloor = Singleton<Account>.Instance.CurrentInfinityTowerFloor;

            for (int i = 0; i < _floorSelectItemList.Count; i++)
            {
                // 열린 층 그래서 선택되지 않았을 때
                bool bOpenedMarjin = _floorSelectItemList[i].floor < currFloor;

                // 닫힌 층, 즉 현재 진행중인 층 
                bool isCurrFloor = _floorSelectItemList[i].floor == currFloor;

                // 중앙에 위치한 놈 정보 선택 여부
                bool isCenteredSelectThis = _floorSelectItemList[i].gameObject == centeredObj;


                // The four states combine open or closed with centred or not. Floors below the
                // current floor count as open. Closed floors also get isCurrFloor, so the current
                // floor is marked apart from the uncleared ones above it.
                if ((bOpenedMarjin == true) && (isCenteredSelectThis == true))
                {
                    _floorSelectItemList[i].SetState(WigFloorSelectItem.State.OPEN_SELECT);
                }
                else
                if ((bOpenedMarjin == true) && (isCenteredSelectThis == false))
                {
                    _floorSelectItemList[i].SetState(WigFloorSelectItem.State.OPEN_DESELECT);
                }
                else
                if ((bOpenedMarjin == false) && (isCenteredSelectThis == true))
                {
                    _floorSelectItemList[i].SetState(WigFloorSelectItem.State.CLOSE_SELECT, isCurrFloor);
                }
                else
                {
                    _floorSelectItemList[i].SetState(WigFloorSelectItem.State.CLOSE_DESELECT, isCurrFloor);
                }
            }


            int selFloor = centeredObj.GetComponent<WigFloorSelectItem>().floor;
            // The account keeps the selection so _onTouchEnter can send it with the quick-clear
            // request.
            Singleton<Account>.Instance.SelectInfinityTowerFloor = selFloor;

            _SetRewardInfo(selFloor);
            _SetBattlePowerInfo(selFloor);

            // With a current floor of 7, selecting 7 gives enterable and not dummy, selecting 8
            // gives not enterable, and the -1 or -2 marker widgets give a dummy floor that
            // disables the button.
            _enterableFloor = 0 < selFloor && selFloor <= currFloor;
            _dummyFloor = selFloor <= 0;

            _SetEnterButtonInfo();
        }


        private void _onTouchRewardGuide(ButtonHandler touchedBtn)
        {
            if (_wigRewardSimpleInfo != null)
            {
                _wigRewardSimpleInfo.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// An active hero opens expedition info for the hero in the touched slot. A sealed one
        /// calls CheckAndExitWorld(true) instead.
        /// </summary>
        private void _onTouchHeroList(WigHaveHeroInfo touchInfo)
        {
            if (touchInfo.ActiveHero)
            {
                _wigExpeditionInfo.gameObject.SetActive(true);

                _ID_Hero onTouchHeroID = _heroId_Dictionary[touchInfo.Index];

                _wigExpeditionInfo.SetInfo(onTouchHeroID);
            }
            else
            {
                Logic.Map.CheckAndExitWorld(true);
            }
        }

        /// <summary>
        /// Maps the four hero classes to role labels, tanker, attacker, healer and supporter, and
        /// returns an empty name for any other id.
        /// </summary>
        private string _GetAbilityName(_ID_Hero heroId)
        {
            switch (heroId)
            {
                case _ID_Hero.H_Warrior:
                    return StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_TANKER);

                case _ID_Hero.H_Assassin:
                    return StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_ATTACKER);
                case _ID_Hero.H_Mage:
                    return StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_HEALER);

                case _ID_Hero.H_Gunslinger:
                    return StringTable.GetString(_ID_TextTable.T_RVR_OCCUPY_CLASS_SUPPORTER);

            }

            return "";
        }

        /// <summary>
        /// Recommended power grows linearly within a base info band. For example, with StartStage
        /// 11, base 1000 and add 50, floor 13 gives addCnt 3 and 1000 + 150 = 1150. A floor with no
        /// base info gives 0, which every power meets.
        /// </summary>
        private int _GetRecommandBattlePower(int floor)
        {
            PParamData_One.Data_InfinityBaseInfo baseInfo = PParam.GetInfinityBaseInfoData(floor);
            if (baseInfo != null)
            {
                int addCnt = floor - baseInfo.StartStage + 1;
                int addParam = baseInfo.RecommandAttackAdd * addCnt;

                return baseInfo.RecommandAttackBase + addParam;
            }
            return 0;
        }

        /// <summary>
        /// Builds the floor widgets around the current floor. It fills _reward_Dictionary for their
        /// reward groups, drops floors with no reward data, and sets each widget's initial open or
        /// closed state.
        /// </summary>
        private void _PrepareFloorSelectItem()
        {
            int addCnt = (int)(Config.InfinityTower_MaxListCount * 0.5f);

            int prevFloor = 0;
            int nextFloor = 0;

            int currFloor = Singleton<Account>.Instance.CurrentInfinityTowerFloor;

            // With a max list count of 10, addCnt is 5. A current floor of 3 lists floors 1 to 11,
            // while a current floor of 20 lists 15 to 25 with a -1 marker in front. The -2 marker
            // is always appended at the end.
            if (currFloor <= addCnt)
            {
                prevFloor = 1;
                nextFloor = Config.InfinityTower_MaxListCount + 1;
            }
            else
            {
                prevFloor = currFloor - addCnt;
                nextFloor = currFloor + addCnt;
            }

            List<int> floorList = new List<int>();

            if (2 <= prevFloor)
            {
                floorList.Add(-1);
            }

            for (int i = prevFloor; i <= nextFloor; i++)
            {
                floorList.Add(i);
            }
            floorList.Add(-2);


            List<int> eraseFloorList = new List<int>();
            int min_rewardGroup = int.MaxValue;
            int max_rewardGroup = 0;
            List<int> rewardGroupContainer = new List<int>();
            // Every entry, markers included, goes through the reward lookup. Entries without
            // reward data are queued for removal, and the groups of the rest set the range of
            // reward rows to cache.
            for (int i = 0; i < floorList.Count; i++)
            {
                PParamData_One.Data_InfinityReward foundRewardData = PParam.GetInfinityRewardData(floorList[i]);
                if (foundRewardData == null)
                {
                    eraseFloorList.Add(floorList[i]);
                    continue;
                }

                rewardGroupContainer.Add(foundRewardData.RewardGroup);
            }
            // Sorting gives the smallest and largest group, and the code assumes at least one
            // listed entry had reward data.
            rewardGroupContainer.Sort();
            min_rewardGroup = rewardGroupContainer[0];
            max_rewardGroup = rewardGroupContainer[rewardGroupContainer.Count - 1];


            _ID_Hero currHeroID = Singleton<Account>.Instance.CurrentHeroID;
            foreach (var item in PParam.Instance.GetAllData_RewardGroupInfo())
            {
                PParamData_One.Data_RewardGroupInfo info = item.Value;

                int group = info.Group;
                int index = info.Index;

                if (!((group >= min_rewardGroup) && (max_rewardGroup >= group)))
                    continue;

                // The probability column is picked by the current hero's class, and any class
                // other than the first three uses the gunslinger column. Rows with zero
                // probability are not cached, so that hero never sees them.
                int prop = 0;
                if (currHeroID == _ID_Hero.H_Warrior)
                {
                    prop = info.WarriorProp;
                }
                else if (currHeroID == _ID_Hero.H_Assassin)
                {
                    prop = info.AssassinProp;
                }
                else if (currHeroID == _ID_Hero.H_Mage)
                {
                    prop = info.MageProp;
                }
                else
                {
                    prop = info.GunslingerProp;
                }

                if (prop == 0)
                    continue;

                if (rewardGroupContainer.Contains(group) == false)
                    continue;

                if (_reward_Dictionary.ContainsKey(group))
                {
                    _reward_Dictionary[group].Add(info);
                }
                else
                {
                    _reward_Dictionary.Add(group, new List<PParamData_One.Data_RewardGroupInfo>() { info });
                }

            }


            // Removal happens after the group scan, so the indices used in the scan are
            // unaffected.
            for (int i = 0; i < eraseFloorList.Count; i++)
            {
                floorList.Remove(eraseFloorList[i]);
            }


            // 마지막 진행층 (HIDE)
            int lastFloor = PParam.FindLastFloor_InifintyTower();

            for (int i = 0; i < floorList.Count; i++)
            {
                GameObject floorItem = Instantiate(_prefab_FloorSelect);
                floorItem.transform.parent = _uiGrid_FloorSelect.transform;
                floorItem.transform.localScale = Vector3.one;
                floorItem.SetActive(true);

                int currFloorData = floorList[i];
                bool beyondLastFloor = false;

                // The end marker is flagged as beyond the last floor when the entry just before it
                // is the tower's final floor, which means the list reached the top.
                if (currFloorData == -2)
                {
                    beyondLastFloor = floorList[i - 1] == lastFloor;
                }


                WigFloorSelectItem floorItemData = floorItem.GetComponent<WigFloorSelectItem>();
                floorItemData.SetFloorInfo(currFloorData, beyondLastFloor);

                // Only real floors get reward data. A floor whose group had no rows for this hero
                // gets an empty list, so it shows no rewards.
                if (0 < currFloorData)
                {
                    PParamData_One.Data_InfinityReward foundRewardData = PParam.GetInfinityRewardData(currFloorData);
                    if (foundRewardData == null)
                    {
                        Logger.error("무한탑 해당층의 데이터가 없네...{0}층", currFloorData);
                        continue;
                    }
                    // If every row of this group was filtered out for the current hero, the group
                    // gets an empty entry so the floor shows no rewards.
                    List<PParamData_One.Data_RewardGroupInfo> rewardList;
                    if (!_reward_Dictionary.TryGetValue(foundRewardData.RewardGroup, out rewardList))
                    {
                        rewardList = new List<PParamData_One.Data_RewardGroupInfo>();
                        _reward_Dictionary.Add(foundRewardData.RewardGroup, rewardList);
                    }
                    floorItemData.SetRewardInfo(currFloorData, rewardList);
                }

                // Initial states match the centring callback with nothing centred: floors below
                // current are open, and the current floor is closed but flagged as current.
                if (currFloorData < currFloor)
                {
                    // 이전 층
                    floorItemData.SetState(WigFloorSelectItem.State.OPEN_DESELECT);
                }
                else if (currFloorData == currFloor)
                {
                    // 현재 층 -> 선택창을 띄워준다!
                    floorItemData.SetState(WigFloorSelectItem.State.CLOSE_DESELECT, true);
                }
                else
                {
                    // 클리어 하지 않은 층
                    floorItemData.SetState(WigFloorSelectItem.State.CLOSE_DESELECT, false);
                }

                _floorSelectItemList.Add(floorItemData);

            }

            // Repositioning after all widgets are added lays them out before the next-frame
            // centring in OnOpenWindow.
            _uiGrid_FloorSelect.Reposition();
        }

        /// <summary>
        /// Stops both the outer walk and the slot build in progress, and nulls the handles so a
        /// repeat call does nothing.
        /// </summary>
        private void _StopCoroutineProcessing()
		{
            if (_buildRewardSlotsCoroutine != null)
            {
                StopCoroutine(_buildRewardSlotsCoroutine);
                _buildRewardSlotsCoroutine = null;
            }

            if (_currentRewardSlotCoroutine != null)
            {
                StopCoroutine(_currentRewardSlotCoroutine);
                _currentRewardSlotCoroutine = null;
            }

        }

        /// <summary>
        /// Destroys every floor widget and empties each cached reward list before dropping the
        /// dictionary. The next _PrepareFloorSelectItem then starts from nothing.
        /// </summary>
        private void _ClearFloorItems()
        {

            for (int i = 0; i < _floorSelectItemList.Count; i++)
            {
                GameObject.Destroy(_floorSelectItemList[i].gameObject);
            }
            _floorSelectItemList.Clear();

            foreach (var item in _reward_Dictionary)
            {
                item.Value.Clear();
            }

            _reward_Dictionary.Clear();
        }
        
        /// <summary>
        /// Hides the notice and creates the marker file, creating the misc folder first if needed,
        /// so Awake won't show the notice again for this hero class.
        /// </summary>
        private void _OnTouch_FirstNotice_OK(ButtonHandler hander)
        {
            _objPopup_FirstNotice.gameObject.SetActive(false);

            // 다시 안보기 텍스트 파일을 만든다.
            string escapeFilePath = Utility.GetMiscPath();
            string keyfileName = _GetFirstNoticeKeyName();
            string filePath = string.Format("{0}/{1}.dat", escapeFilePath, keyfileName);

            if (!Directory.Exists(escapeFilePath))
            {
                Directory.CreateDirectory(escapeFilePath);
                File.WriteAllText(filePath, "1");
            }
            else
            {
                if (!File.Exists(filePath))
                {
                    File.WriteAllText(filePath, "1");
                }
            }
        }

        /// <summary>
        /// Picks the marker file name by hero class, one per class, so each class gets its own
        /// first-visit notice.
        /// </summary>
        private string _GetFirstNoticeKeyName()
        {
            switch (Singleton<Account>.Instance.CurrentHeroID)
            {
                case _ID_Hero.H_Warrior: return "infinity_firstnotice_W";
                case _ID_Hero.H_Assassin: return "infinity_firstnotice_A";
                case _ID_Hero.H_Mage: return "infinity_firstnotice_M";
                case _ID_Hero.H_Gunslinger: return "infinity_firstnotice_G";
            };

            // 에러 상황이다.
            return "";
        }

        /// <summary>
        /// Runs each floor widget's slot build as a nested coroutine and waits for it before
        /// starting the next, so only one floor builds at a time. The inner handle is kept for
        /// _StopCoroutineProcessing.
        /// </summary>
        IEnumerator _coroBuildRewardSlots()
        {

            for (int i = 0; i < _floorSelectItemList.Count; i++)
            {
                _currentRewardSlotCoroutine = StartCoroutine(_floorSelectItemList[i].CoroBuildRewardSlot());
                yield return _currentRewardSlotCoroutine;
            }
        }
    }
}
