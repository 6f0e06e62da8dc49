/*
 * Detail panel for one field boss. Show takes a BossEventInfo, sets the image, the level-and-name
 * label, the spawn map, the reward list and the timer, and keeps the info for the move buttons and
 * GetBossEventID. Awake finds the reward scroll view, grid and boss-coin object under _reward by
 * child name, so Show must run after Awake. Rewards are listed only when the hero's level, capped
 * at 100, is within FIELDBOSS_ITEM_LEVEL_LIMIT of the monster's level; otherwise a no-reward
 * notice appears. The remaining time is RemainTime minus the time since the data was received,
 * then counted down each frame and redrawn once per whole second.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigFieldBossDetail : Widget
    {
        [SerializeField] UITexture _bossTexture;
        [SerializeField] UILabel _nameAndLevel;
        [SerializeField] UILabel _spawnPos;
        [SerializeField] UILabel _spawnRemainTime;
        [SerializeField] UILabel _rewardInfoTitle;
        [SerializeField] UILabel _rewardLevelLimit;
        [SerializeField] GameObject _reward;
        /// <summary>
        /// These three are not serialized; Awake finds them by child name.
        /// </summary>
        UIReuseScrollView _reuse_scrollview_reward;
        WigScrollView _wig_scrollview_reward;
        UIReuseGrid _grid_reward;
        /// <summary>
        /// Awake reassigns this from the grid's child named RewardBossCoin, replacing any Inspector
        /// value.
        /// </summary>
        [SerializeField] GameObject _go_reward_bossCoin;
        [SerializeField] GameObject _walkMoveButton;
        [SerializeField] GameObject _teleportMoveButton;

        /// <summary>
        /// Null until the first Show; the move buttons and _ShowTimer read it.
        /// </summary>
        BossEventInfo _eventInfo;
        double _remainder_time;

        string _oldImageName = string.Empty;

        public WigFieldBossDetail() : base(PO.UpdateType.Update) { }

        protected override void Awake()
        {
            base.Awake();

            _rewardLevelLimit.enabled = false;

            // Both move buttons cast the owner window to WinFieldBoss and pass the map and monster
            // IDs of the boss last passed to Show.
            ButtonHandler.Click(_walkMoveButton, e =>
            {
                (_ownerWindow as WinFieldBoss).MoveToBoss(_eventInfo.MapPParamID, _eventInfo.MonsterPParamID);
            });

            ButtonHandler.Click(_teleportMoveButton, e =>
            {
                (_ownerWindow as WinFieldBoss).TeleportToBoss(_eventInfo.MapPParamID, _eventInfo.MonsterPParamID);
            });

            _wig_scrollview_reward = Utility.findChildComponent<WigScrollView>(_reward, "WigScrollView");
            _grid_reward = Utility.findChildComponent<UIReuseGrid>(_wig_scrollview_reward.gameObject, "Grid");

            _reuse_scrollview_reward = Utility.findChildComponent<UIReuseScrollView>(_wig_scrollview_reward.gameObject, "ScrollView");

            _go_reward_bossCoin = Utility.findChild(_grid_reward.gameObject, "RewardBossCoin");

            //! 보상
            // 위젯비활성화시 ResetPosition 사용하지않고 ScrollView를 초기화 시켜줘야함
            _reuse_scrollview_reward.ResetPosition();
            _reward.gameObject.SetActive(true);
        }

        private int _old_time = -1;
        public override void update(float elapsed_time)
        {
            // Same whole-second countdown as the shop row: the timer label redraws only when the
            // truncated seconds change.
            _remainder_time -= elapsed_time;
            if (_remainder_time < 0)
                _remainder_time = 0;


            if (_old_time != (int)_remainder_time)
            {
                _old_time = (int)_remainder_time;
                _ShowTimer(_old_time);
            }
        }

        public void Show(BossEventInfo eventInfo)
        {
            _eventInfo = eventInfo;

            // boss Image
            string image_name = eventInfo.PParamData.ImageName;
            Texture2D image = ResourceManager.Instance.GetIcon(image_name);

            // If the icon is not found, the previous boss texture stays on screen.
            if (image != null)
            {
                _bossTexture.mainTexture = image;
                _oldImageName = image_name;
            }

            PParam3.PParamData_One.Data_Monster monster_data = PParam.Instance.GetData_Monster(eventInfo.MonsterPParamID);              

            // 보스 이름, 레벨
            string lv        = StringTable.GetString(300500);
            // The level format string from the text table is filled with ShowLevel, then placed
            // before the boss name.
            string bossLevel = string.Format(lv, monster_data.ShowLevel);

            string bossName  = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MONSTER_1, monster_data.ID);
            _nameAndLevel.text = string.Format("{0} {1}", bossLevel, bossName);

            int level      = SingletonMB<World>.Instance.getMainHero().get().getLevel();
            int item_level = SharedConstants.FIELDBOSS_ITEM_LEVEL_LIMIT;
            // The hero level is capped at 100 before comparing. With a limit of 10: hero 120 vs
            // monster 95 gives |100-95| = 5, so rewards are listed; hero 80 vs monster 95 gives 15
            // > 10, so no rewards.
            level = level >= 100 ? 100 : level;

            if (Math.Abs(level - monster_data.Level) > item_level)
            {
                _rewardLevelLimit.enabled = true;
                _rewardLevelLimit.text = StringTable.GetString(297758); // 흭득 가능한 보상이 없습니다.
                // Places the notice 5 units to the right of the end of the reward title's printed
                // text.
                float posX = (_rewardInfoTitle.transform.localPosition.x + _rewardInfoTitle.printedSize.x) + 5f;
                _rewardLevelLimit.transform.SetLocalPositionX(posX);

                // Both branches clear the grid so rewards from a previously shown boss don't
                // remain.
                _grid_reward.RemoveCellAll();
                _grid_reward.InitData(null);
                _grid_reward.ClearItem(false);

                // The boss coin object is shown whenever no item rewards are listed.
                _go_reward_bossCoin.SetActive(true);
            }
            else
            {
                _grid_reward.RemoveCellAll();
                _grid_reward.InitData(null);
                _grid_reward.ClearItem(false);

                _rewardLevelLimit.enabled = false;

                // The event's Reward ID picks one reward group entry; all entries sharing its
                // Group value make up the candidate list.
                int rewardGroupID = PParam.Instance.GetData_BossEventInfo(eventInfo.BossEventID).Reward;
                PParam3.PParamData_One.Data_RewardGroupInfo qroupInfo = PParam.Instance.GetData_RewardGroupInfo(rewardGroupID);
                Dictionary<int, PParam3.PParamData_One.Data_RewardGroupInfo> rewardGroupData = PParam.Instance.GetAllData_RewardGroupInfo();

                List<PParam3.PParamData_One.Data_RewardGroupInfo> findInfo = new List<PParam3.PParamData_One.Data_RewardGroupInfo>();
                findInfo = PParam.FindDataList<int, PParam3.PParamData_One.Data_RewardGroupInfo>(rewardGroupData,
                    x => (x.Group == qroupInfo.Group));

                int index = 0;
                List<ItemCellData> item_list = new List<ItemCellData>();
                for (int i = 0; i < findInfo.Count; i++)
                {
                    int rewardType = findInfo[i].RewardType;
                    int RewardParam = findInfo[i].RewardParam;
                    PParam.Instance.GetData_Item(RewardParam);

                    // Only CT_Item rewards become cells. Index counts added items only, so it
                    // stays contiguous when other reward types are skipped.
                    if (rewardType == (int)PParam3.PParamData_One.CostType.CT_Item)
                    {
                        ChallengeTowerRewardItemCellData itemCellData = new ChallengeTowerRewardItemCellData();
                        itemCellData.Index = index;
                        itemCellData.RewardInfo = findInfo[i];
                        itemCellData.pParamID = (PParam3.PParamData_One._ID_Item)(RewardParam);
                        item_list.Add(itemCellData);
                        index++;
                    }
                }

                // The boss coin object replaces the list when no item cells were made.
                if (item_list.Count == 0)
                {
                    _go_reward_bossCoin.SetActive(true);
                }
                else
                {
                    _go_reward_bossCoin.SetActive(false);
                }

                // The slot callbacks are registered before UpdateAllCellData so they are in place
                // when the grid refreshes its cells.
                _wig_scrollview_reward.ResetScrollViewPosition();
                _wig_scrollview_reward.BuildHaveItemGrid(item_list);
                _wig_scrollview_reward.SetScrollviewSlotCallback(_OnClick_Reward_Item_Slot, _OnUpdate_Reward_Item_List);

                _grid_reward.UpdateAllCellData(false);

                // With fewer than 3 items, dragging is disabled while the content fits the view.
                if (item_list.Count < 3){
                    _reuse_scrollview_reward.disableDragIfFits = true;
                }else{
                    _reuse_scrollview_reward.disableDragIfFits = false;
                }
            }


            _spawnPos.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MAP_NAME, eventInfo.MapPParamID);

            // For example, RemainTime 600 s with data received 30 s ago starts the timer at 570 s.
            TimeSpan elapsed_time = DateTime.UtcNow - eventInfo.DataReceivedTime;
            _remainder_time = eventInfo.RemainTime - elapsed_time.TotalSeconds;
            _ShowTimer((float)_remainder_time);
        }

        /// <summary>
        /// Fills each reward slot with item data at amount 0 and scale 0.9; the drag component lets
        /// drags on a slot scroll the list.
        /// </summary>
        private void _OnUpdate_Reward_Item_List(UIReuseScrollViewCell slot, IReuseCellData data)
        {
            ItemCellData itemData = data as ItemCellData;
            ItemSlot itemSlot = slot as ItemSlot;
            itemSlot.GetOrAddComponent<UIReuseDragScrollView>();
            PParam3.PParamData_One.Data_Item itemData2 = PParam.Instance.GetData_Item((int)itemData.pParamID);
            itemSlot.SetInfo(itemData2, 0);
            itemSlot.transform.localScale = new UnityEngine.Vector3(0.9f,0.9f);
        }
        /// <summary>
        /// Opens the simple item view for the clicked reward at the item-tooltip depth.
        /// </summary>
        private void _OnClick_Reward_Item_Slot(UIReuseScrollViewCell slot, IReuseCellData data)
        {
            ItemCellData itemData = data as ItemCellData;
            PParam3.PParamData_One.Data_Item itemData2 = PParam.Instance.GetData_Item((int)itemData.pParamID);
            ItemHelper.ShowSimpleView(CurrencyType.Item, itemData2.ID, 0, true, WinID.NONE ,
            Constants.DEPTH_ITEM_TOOLTIP);    
        }
        
        public override void OnCloseWindowDone()
        {
        }

        /// <summary>
        /// 필드보스, 내카드보기에서 전역에서 선택된 현재 보스의 이벤트 아이디값을 가져옵니다.
        /// </summary>
        public int GetBossEventID()
        {
            // Returns 0 before any Show.
            if (_eventInfo != null)
            {
                return _eventInfo.BossEventID;
            }

            return 0;
        }


        void _ShowTimer(float remainder_time)
        {
            if (remainder_time < 0)
                remainder_time = 0;

            // With no event yet, shows the plain remaining time.
            if(_eventInfo == null)
            {
                _spawnRemainTime.text = Utility.GetRemainTime(remainder_time);
                return;
            }
            //  오픈 시작부터 흘러간 time
            float proceedTime = (_eventInfo.PParamData.OpenDuration + _eventInfo.PParamData.RepeatInterval) * 60 - remainder_time; // sec 단위, 보스 진행시간
            // For the first 300 s it shows elapsed minutes and seconds, e.g. 100 s as 1 and 40;
            // after that it shows the countdown.
            if(proceedTime < 300f)
            {
                TimeSpan time_span = System.TimeSpan.FromSeconds(proceedTime);

                string text_Data1 = string.Empty;
                text_Data1 = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_FIELDBOSS_PAST_SPAWN_TIME),
                    time_span.Minutes, time_span.Seconds);

                _spawnRemainTime.text = text_Data1;
            }
            else
            {
                _spawnRemainTime.text = Utility.GetRemainTime(remainder_time);
            }
        }
    }
}
