/*
 * Runs the field boss window, which has two tabs: a boss list with a detail panel, and a boss
 * shop. Refresh requests boss or shop data from the server, throttled by packet locks, then
 * redraws through _RefreshBoss or _RefreshShop; both release the escape-key lock that Refresh
 * takes. update polls every five seconds for expired boss events and re-requests the list. From a
 * chosen boss the player can walk there with MoveToBoss or use TeleportToBoss, which checks quest
 * gates, asks for confirmation and may spend an item before moving.
 */
using DG.Tweening;
using PO.Event;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WinFieldBoss : WindowBase
    {
        public enum TabType : int
        {
            BossInfo = 0,
            BossShop = 1,
        }

        /// <summary>
        /// Static, and fired by _ChangeTab only after the tab actually changes; only this class
        /// reads it.
        /// </summary>
        public static System.Action ChangedTabCallback { private get; set; }

        [SerializeField]
        private GameObject _tabBossInfo;
        [SerializeField]
        private GameObject _tabBossShop;
        [SerializeField]
        private WigFieldBossInfo _wigFieldBossInfo;
        [SerializeField]
        private WigFieldBossShop _wigFieldBossShop;
        [SerializeField]
        private WigFieldBossDetail _wigFieldBossDetail;

        /// <summary>
        /// Starts at BossInfo, the enum's zero value, so the first click on that tab changes
        /// nothing.
        /// </summary>
        private TabType _currentTab;

        /// <summary>
        /// The boss shown by the detail panel and info widget. It starts as an empty object that no
        /// list contains, so the first _RefreshBoss picks a default.
        /// </summary>
        private BossEventInfo _curr_bossEventInfo = new BossEventInfo();
        /// <summary>
        /// Seconds since the last expiry check in update.
        /// </summary>
        private float _refresh_check_timer = 0;
        /// <summary>
        /// True while an update-triggered boss list request is in flight, so expired events cannot
        /// start overlapping requests.
        /// </summary>
        private bool _refreshing = false;

        private bool _earnable_checked = false;

        private const string MONSTER_NAME_INFO_FORMAT = "[{0}] {1}";

        public WinFieldBoss()
            : base(WinID.FieldBoss, PO.UpdateType.Update)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // The detail panel starts hidden; Refresh opens it for the info tab.
            _wigFieldBossDetail.gameObject.SetActive(false);

            ButtonHandler.Click(_tabBossInfo,
                e =>
                {
                    _ChangeTab(TabType.BossInfo);
                }).UseTab(null, "SelectTab", "LabelButton");

            ButtonHandler.Click(_tabBossShop,
                e =>
                {
                    _ChangeTab(TabType.BossShop);
                }).UseTab(null, "SelectTab", "LabelButton");
        }

        protected override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            // Reopening resets the poll timer and request flag, and unlocks the shop packet check
            // so the shop list is requested again on the next shop refresh.
            _refresh_check_timer = 0.0f;
            _refreshing = false;

            Network.PacketChecker.Instance.UnLock(Network.PacketCheckType.FieldBossShop);
        }

        public override void update(float elapsed_time)
        {
            _refresh_check_timer += elapsed_time;

            // Every five seconds, each field boss event's RemainTime is reduced by the seconds
            // elapsed since its data arrived. For example, RemainTime 120 received 125 seconds ago
            // gives -5, which triggers one list request.
            if (_refresh_check_timer >= 5.0f)
            {
                _refresh_check_timer = 0;

                List<BossEventInfo> bossEventList = Account.Instance.BossEventContainer.FindBossEventInfoList(PParam3.PParamData_One.BossEventType.BET_FIELD_BOSS);

                for (int i = 0; i < bossEventList.Count; i++)
                {
                    BossEventInfo bossEventInfo = bossEventList[i];
                    TimeSpan timeSpan = (DateTime.UtcNow - bossEventInfo.DataReceivedTime);

                    if (bossEventInfo.RemainTime - (float)timeSpan.TotalSeconds <= 0)
                    {
                        if (_refreshing == false)
                        {
                            _refreshing = true;

                            // The callback redraws the list; if the detail panel is open, it
                            // reloads that boss by ID from the new data. The flag is cleared here,
                            // or on reopening the window.
                            PO.Logic.FieldBoss.Req_BossEvents(PParam3.PParamData_One.BossEventType.BET_FIELD_BOSS, () =>
                            {
                                _RefreshBoss();

                                if (_wigFieldBossDetail.gameObject.activeSelf == true)
                                {
                                    BossEventInfo detailBossEventInfo = Account.Instance.BossEventContainer.FindBossEventInfo(_wigFieldBossDetail.GetBossEventID());

                                    if (detailBossEventInfo != null)
                                    {
                                        ShowBossDatail(detailBossEventInfo);
                                    }
                                }

                                _refreshing = false;
                            });
                        }
                    }
                }
            }

            // Pushed to the info widget on every update call, not only on refresh.
            _wigFieldBossInfo.SetCurrEventBossInfo(_curr_bossEventInfo);
        }

        public void Refresh()
        {
            // Escape is locked during the refresh; _RefreshBoss or _RefreshShop releases it at its
            // end.
            SingletonMB<World>.Instance.LockEscapeKey(LockEscapeKeyType.FieldBossEvent);

            if (_currentTab == TabType.BossInfo)
            {
                _wigFieldBossDetail.gameObject.SetActive(true);

                // Boss info requests are throttled by a two-second lock; within that window the
                // list is redrawn from cached data.
                if (Network.PacketChecker.Instance.IsLock(Network.PacketCheckType.FieldBossInfo) == false)
                {
                    Network.PacketChecker.Instance.Lock(Network.PacketCheckType.FieldBossInfo, 2.0f);

                    PO.Logic.FieldBoss.Req_BossEvents(PParam3.PParamData_One.BossEventType.BET_FIELD_BOSS, () =>
                    {
                        _RefreshBoss();
                    });
                }
                else
                {
                    _RefreshBoss();
                }

            }
            else if (_currentTab == TabType.BossShop)
            {
                _wigFieldBossDetail.gameObject.SetActive(false);

                if (Network.PacketChecker.Instance.IsLock(Network.PacketCheckType.FieldBossShop) == false)
                {
                    // The shop lock gets no duration here, and in this class it is released only
                    // in OnOpenWindowDone. So one request is made per window opening, and later
                    // refreshes reuse the cached goods.
                    Network.PacketChecker.Instance.ForceLock(Network.PacketCheckType.FieldBossShop);

                    PO.Logic.FieldBoss.Req_GetShopGoodsList(188383, () =>
                    {
                        _RefreshShop();
                    });
                }
                else
                {
                    _RefreshShop();
                }
            }
        }

        private void _RefreshBoss()
        {
            // Builds the displayed list in stages: sort by remaining time, optionally filter by
            // level, reorder by the chosen filter, then draw and pick a default boss.
            List<BossEventInfo> bossEventList = Account.Instance.BossEventContainer.FindBossEventInfoList(PParam3.PParamData_One.BossEventType.BET_FIELD_BOSS);
            Account.Instance.BossEventContainer.SortByRemainderTime(bossEventList);

            if (_wigFieldBossInfo.GetEarnableRewardsChecked)
            {
                List<BossEventInfo> filterBossEventInfoList = new List<BossEventInfo>();

                int heroLevel = SingletonMB<World>.Instance.getMainHero().get().getLevel();
                int level_limit = SharedConstants.FIELDBOSS_ITEM_LEVEL_LIMIT;

                // Hero level is capped at 100, and only events whose monster level is within
                // FIELDBOSS_ITEM_LEVEL_LIMIT of it are kept. With a limit of 5, a level 120 hero
                // counts as 100 and keeps monsters of level 95 to 105.
                heroLevel = ((heroLevel >= 100) ? 100 : heroLevel);

                foreach (BossEventInfo bossEventInfo in bossEventList)
                {
                    var monsterPparamData = PParam.Instance.GetData_Monster(bossEventInfo.MonsterPParamID);

                    if (Math.Abs(heroLevel - monsterPparamData.Level) <= level_limit)
                        filterBossEventInfoList.Add(bossEventInfo);
                }

                bossEventList.Clear();
                bossEventList = filterBossEventInfoList;

                if (_earnable_checked == true)
                {
                    _earnable_checked = false;
                }
            }

            string level_text = StringTable.GetString((int)_ID_TextTable.T_FIELDBOSS_FILTER_LEVEL);
            string remainTime_text = StringTable.GetString((int)_ID_TextTable.T_FIELDBOSS_FILTER_REMAIN_TIME);

            // The sort mode is chosen by matching the widget's filter label text against the
            // localized level and remaining-time strings; any other label keeps the
            // SortByRemainderTime order.
            if (_wigFieldBossInfo.GetFilterLabelText == level_text)
            {
                bossEventList = bossEventList.OrderBy(x => PParam.Instance.GetData_Monster(x.MonsterPParamID).Level).ToList();
            }
            else if (_wigFieldBossInfo.GetFilterLabelText == remainTime_text)
            {
                bossEventList = bossEventList.OrderBy(x => x.RemainTime).ToList();

                List<BossEventInfo> moveCloseEndTimeBossEventInfoList = new List<BossEventInfo>();

                for (int i = 0; i < bossEventList.Count; i++)
                {
                    BossEventInfo bossEventInfo = bossEventList[i];
                    TimeSpan timeSpan = (DateTime.UtcNow - bossEventInfo.DataReceivedTime);

                    // Compares seconds remaining now with the full cycle, (OpenDuration +
                    // RepeatInterval) * 60; events less than 300 seconds into their cycle move to
                    // the front. For example, 30 + 30 gives 3600, and with 3450 left the
                    // difference is 150, so the event moves.
                    double remainingTimeSec = bossEventInfo.RemainTime - timeSpan.TotalSeconds;
                    double playTimeMin = (bossEventInfo.PParamData.OpenDuration + bossEventInfo.PParamData.RepeatInterval) * 60;

                    if ((playTimeMin - remainingTimeSec) < 300)
                    {
                        moveCloseEndTimeBossEventInfoList.Add(bossEventInfo);
                    }
                }

                foreach (BossEventInfo removeItem in moveCloseEndTimeBossEventInfoList)
                {
                    // These events are removed by BossEventID, then reinserted at index 0 as one
                    // block, keeping their RemainTime order among themselves.
                    bossEventList.Remove(bossEventList.Find(v => v.BossEventID == removeItem.BossEventID));
                }

                bossEventList.InsertRange(0, moveCloseEndTimeBossEventInfoList);
            }

            _wigFieldBossInfo.Refresh(bossEventList);

            // When the current boss is missing from the list (by reference) or null, the event
            // with the smallest positive OrderList becomes current. On ties the last such event
            // wins; if no event has a positive OrderList, the current boss is left as is.
            if ((bossEventList.Exists(IsCurrentBossEvent) == false) || (_curr_bossEventInfo == null))
            {
                List<int> order = new List<int>();

                foreach (BossEventInfo bossEventInfo in bossEventList)
                {
                    if (bossEventInfo.PParamData.OrderList > 0)
                        order.Add(bossEventInfo.PParamData.OrderList);
                }

                if (order.Count > 0)
                {
                    int order_min = order.Min();

                    foreach (BossEventInfo bossEventInfo in bossEventList)
                    {
                        if (bossEventInfo.PParamData.OrderList == order_min)
                            _curr_bossEventInfo = bossEventInfo;
                    }
                }
            }

            // The detail is redrawn only while its panel is open and only when the boss has a
            // non-null ImageName.
            if ((_curr_bossEventInfo != null) && (_wigFieldBossDetail.gameObject.activeSelf == true))
            {
                if (_curr_bossEventInfo.PParamData.ImageName == null)
                    return;

                ShowBossDatail(_curr_bossEventInfo);
            }

            SingletonMB<World>.Instance.UnLockEscapeKey(LockEscapeKeyType.FieldBossEvent);
        }

        private void _RefreshShop()
        {
            PParam3.PParamData_One.Data_ShopBase shopBaseData = PParam.Instance.GetData_ShopBase(188383);

            ShopTabInfo shopInfo = null;
            WigFieldBossShop.TabType sellectTab = _wigFieldBossShop.GetTabType();
            // TabIDs is a comma-separated list of shop tab IDs, indexed by shop tab: Stuff 0,
            // UpgradeStone 1, RidePeace 2, Gold 3, Gem 4. It must hold an integer at each index
            // used.
            var tabArr = shopBaseData.TabIDs.Split(',');

            if (sellectTab == WigFieldBossShop.TabType.Stuff)
            {
                // 스탯 별도 탭
                shopInfo = Account.Instance.ShopDataContainer.GetShopTabInfo(int.Parse(tabArr[0]));
            }
            else
            {
                if (sellectTab == WigFieldBossShop.TabType.UpgradeStone)
                {
                    shopInfo = Account.Instance.ShopDataContainer.GetShopTabInfo(int.Parse(tabArr[1]));
                }
                else if (sellectTab == WigFieldBossShop.TabType.RidePeace)
                {
                    shopInfo = Account.Instance.ShopDataContainer.GetShopTabInfo(int.Parse(tabArr[2]));
                }
                else if (sellectTab == WigFieldBossShop.TabType.Gold)
                {
                    shopInfo = Account.Instance.ShopDataContainer.GetShopTabInfo(int.Parse(tabArr[3]));
                }
                else if (sellectTab == WigFieldBossShop.TabType.Gem)
                {
                    shopInfo = Account.Instance.ShopDataContainer.GetShopTabInfo(int.Parse(tabArr[4]));
                }
            }
            
            var data = Account.Instance.TimeContainer.DailyResetTimeInfo;
            var now = data.ServerTimeNow;
            var resetTime = data.DailyResetTime;

            // Any other tab, or a tab ID with no cached info, leaves shopInfo null; an error is
            // logged and an empty list is shown.
            if (shopInfo != null)
            {
                _wigFieldBossShop.Refresh(shopInfo.goodsInfoList, now, resetTime);
            }
            else
            {
                Logger.error("상품 리스트를 찾을수 없다, {0}", sellectTab);
                _wigFieldBossShop.Refresh(new List<ShopGoodsInfo>(), now, resetTime);
            }

            SingletonMB<World>.Instance.UnLockEscapeKey(LockEscapeKeyType.FieldBossEvent);
        }

        public void ShowBossDatail(BossEventInfo eventInfo)
        {
            // Sets the current boss before showing it, so later refreshes keep this selection
            // while it stays in the list.
            _curr_bossEventInfo = eventInfo;

            _wigFieldBossDetail.gameObject.SetActive(true);
            _wigFieldBossDetail.Show(eventInfo);
            _wigFieldBossInfo.SetCurrEventBossInfo(eventInfo);
        }

        public override void OnEscapeKeyByListner()
        {
            // Escape first closes the detail panel; the window's default handling runs only when
            // the panel is already hidden.
            if (_wigFieldBossDetail.gameObject.activeSelf == true)
            {
                _wigFieldBossDetail.gameObject.SetActive(false);
            }
            else
            {
                base.OnEscapeKeyByListner();
            }
        }

        public void RefreshBoss(bool filterBtn, bool earnableChecked = false)
        {
            // Stores the flag, then redraws from cached data without a server request.
            _earnable_checked = earnableChecked;

            _RefreshBoss();
        }

        public void MoveToBoss(int mapPParamId, int monsterPParamId)
        {
            bool isSuccess = false;

            PParam3.PParamData_One.Data_Map mapPparamData = PParam.Instance.GetData_Map(mapPParamId);

            // On the current map, the spawn areas already in the scene are searched. Otherwise the
            // target map's gimmick prefab and event JSON are loaded and parsed, so its spawn areas
            // can be searched without entering that map.
            if (SingletonMB<World>.Instance.CurrentMapResourceID == mapPparamData.ID)
            {
                List<Area_FieldBossSpawn> lcahFieldBossSpawn = Singleton<AreaManager>.Instance.getAreas<Area_FieldBossSpawn>();

                for (int i = 0; i < lcahFieldBossSpawn.Count; ++i)
                {
                    Area_FieldBossSpawn areaRaidBoss = lcahFieldBossSpawn[i];
                    PParam3.PParamData_One.Data_Monster monsterPParamData = PParam.Instance.GetData_Monster((int)areaRaidBoss.MonsterID);
                    
                    if (monsterPParamData.ID == monsterPParamId)
                    {
                        isSuccess = true;

                        string mosnterName = StringTable.GetString((int)PParam._Table_ID.Monster, 0, monsterPParamData.ID);
                        string monsterLvString = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 757292);
                        // The label joins the level text from string 757292, formatted with the
                        // monster level, and the monster name as "[level] name".
                        string monsterLabel = string.Format(MONSTER_NAME_INFO_FORMAT, string.Format(monsterLvString, monsterPParamData.Level), mosnterName);

                        SingletonMB<World>.Instance.AutoPlayManager.CreateNavMove((_ID_Map)mapPparamData.ID, areaRaidBoss.getPosition(), monsterLabel, 2.0f, false, null);
                        break;
                    }
                }
            }
            else
            {
                string prefabPath = string.Format("GameData/MapGimmicks/{0}", mapPparamData.GimmickPrefab);
                GameObject rawMap = SingletonMB<ResourceManager>.Instance.Load(prefabPath) as GameObject;
                Dictionary<string, object> parsedObject = SingletonMB<ResourceManager>.Instance.LoadJson<Dictionary<string, object>>("GameData/MapEvent", mapPparamData.EventSystem);

                List<NpcInfo> npcInfoList;
                List<PortalInfo> portalInfoList;
                List<DungeonGateInfo> gateInfoList;
                List<WarpInfo> warpInfoList;

                Helper.GimmcikParse(rawMap, parsedObject, out npcInfoList, out portalInfoList, out gateInfoList, out warpInfoList);

                Area_FieldBossSpawn[] areaFieldBossSpawns = rawMap.GetComponentsInChildren<Area_FieldBossSpawn>();

                foreach (Area_FieldBossSpawn areaRaidBoss in areaFieldBossSpawns)
                {
                    PParam3.PParamData_One.Data_Monster monsterPParamData = PParam.Instance.GetData_Monster((int)areaRaidBoss.MonsterID);

                    if (monsterPParamData.ID == monsterPParamId)
                    {
                        isSuccess = true;

                        string mosnterName = StringTable.GetString((int)PParam._Table_ID.Monster, 0, monsterPParamData.ID);
                        string monsterLvString = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 757292);
                        string monsterLabel = string.Format(MONSTER_NAME_INFO_FORMAT, string.Format(monsterLvString, monsterPParamData.Level), mosnterName);

                        SingletonMB<World>.Instance.AutoPlayManager.CreateNavMove((_ID_Map)mapPparamData.ID, areaRaidBoss.getPosition(), monsterLabel, 2.0f, false, null);
                        break;
                    }
                }

                GameObject.DestroyImmediate(rawMap);
                rawMap = null;
                parsedObject = null;
            }

            // A match closes the window and leaves the walk to AutoPlayManager; no match shows
            // system message 56200 and logs the monster ID.
            if (isSuccess)
            {
                Close();
            }
            else
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(56200);
                Logger.error("경로를 찾을 수 없습니다. 해당맵에 관련 'Area_FieldBossSpawn' 설치했는지 확인하세요, 몬스터PParamId:{0}", monsterPParamId);
            }
        }

        public void TeleportToBoss(int mapPParamId, int monsterPParamId)
        {
            // Quest gate: the map's open quest for the player's alliance; zero or less means there
            // is no gate.
            var enterMapID = (_ID_Map)mapPParamId;

            var mapPparamData = PParam.Instance.GetData_Map(mapPParamId);
            int questOpenId = 0;

            if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
                questOpenId = mapPparamData.OpenQuestID_Arkand;
            else
                questOpenId = mapPparamData.OpenQuestID_Belzebue;

            if (questOpenId > 0)
            {
                int mainQuestId = 0;

                if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
                    mainQuestId = PParam.Instance.GetData_QuestMain_Arkand(questOpenId).ID;
                else
                    mainQuestId = PParam.Instance.GetData_QuestMain_Belzebue(questOpenId).ID;

                // Abyss and OutLawField maps need the quest completed as a sub quest; other maps
                // need it completed as a main quest. Failing shows the uncompleted-quest message
                // and returns before any prompt.
                if (Logic.Map.IsAbyssMap(enterMapID) ||
                    Logic.Map.GetFieldGameModeTypeByMapID(enterMapID) == GameMode.Type.OutLawField)
                {
                    if (!Logic.Quest.IsCompletedSubQuest(mainQuestId))
                    {
                        Logic.Quest.ShowUncompletedQuestMessage(mainQuestId);
                        return;
                    }
                }
                else
                {
                    if (!Logic.Quest.IsCompletedMainQuest(mainQuestId))
                    {
                        Logic.Quest.ShowUncompletedQuestMessage(mainQuestId);
                        return;
                    }
                }
            }
            
            string teleportTitle = StringTable.GetString(877211);
            string teleportDesc = StringTable.GetString(877209, StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, mapPParamId));

            var msgBox = SingletonMB<MessageBoxManager>.Instance.Show(teleportTitle, teleportDesc, eMessageBox.YesNo);
            msgBox.setButtonInfo(MessageBox.ButtonType._1, () =>
            {
                // On another map, confirming needs at least one of item 56514. It stores the
                // destination as ReserveMoveMapID, forces the current skill to finish, uses the
                // item and closes the window, and MoveToBoss runs from the item's completion
                // callback. On the same map the walk starts directly.
                if (SingletonMB<World>.Instance.CurrentMapResourceID != (int)enterMapID)
                {
                    if (Singleton<Account>.Instance.ItemContainer.GetHaveTotalAmountByPParamId(56514) >= 1)
                    {
                        Singleton<Account>.Instance.ReserveMoveMapID = mapPParamId;

                        UnitRef mainHeroUnit = SingletonMB<World>.Instance.getMainHero().asUnit();
                        PO.Skill.Object currSkill = mainHeroUnit.get().getCurrentSkill();

                        if (currSkill != null)
                            currSkill.forceFinish();

                        Singleton<Account>.Instance.ItemContainer.UseSkillItem(mainHeroUnit, mainHeroUnit, 56514, false, (com) =>
                        {
                            MoveToBoss(mapPParamId, monsterPParamId);
                        });

                        Close();
                    }
                    else
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show(_ID_TextTable.T_COMMON_TELEPORT, _ID_TextTable.T_MB_MAP_TELEPORT_NEED_TELEPORTSCROLL, eMessageBox.OK);
                    }
                }
                else
                    MoveToBoss(mapPParamId, monsterPParamId);
            });
            msgBox.setButtonInfo(MessageBox.ButtonType._2, () =>
            {
                // nothing
            });
        }

        /// <summary>
        /// Clicking the already selected tab does nothing, so ChangedTabCallback fires only on a
        /// real change.
        /// </summary>
        private void _ChangeTab(TabType tabType)
        {
            if (_currentTab == tabType)
            {
                return;
            }

            _currentTab = tabType;

            if (ChangedTabCallback != null)
            {
                ChangedTabCallback();
            }
        }

        private bool IsCurrentBossEvent(BossEventInfo x)
        {
            // Reference equality, used by _RefreshBoss through List.Exists; an equal-looking but
            // distinct instance counts as not current.
            return x == _curr_bossEventInfo;
        }
    }
}
