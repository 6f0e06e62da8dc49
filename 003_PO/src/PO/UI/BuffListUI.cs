/*
 * Shows the main hero's buffs in three pooled grids. A compact strip holds up to
 * Config.DisplayBuffCount items, an expandable detail list holds up to 15, and a ranker-buff list
 * holds up to 10 with deploy and receive buttons. Awake builds every item from one prefab up
 * front; each Refresh method hides its pool and then fills items in order from the front. Tapping
 * an item opens the shared tooltip, and lateUpdate keeps the tooltip's remaining time and the
 * deploy countdown current. While the detail view is open, HideAllBuff sits on CameraControlArea's
 * click stack, so a tap elsewhere closes the view and fires the close callback.
 */
using PO;
using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class BuffListUI : ManagedMonoBehaviour
    {
        /// <summary>
        /// Template cloned for all three pools; Awake deactivates it so only the clones can appear.
        /// </summary>
        [SerializeField]
        private GameObject _buff_item_prefab;
        [SerializeField]
        private BuffTooltipUI _tooltip;

        /// <summary>
        /// Its active state is what IsShowAllBuff reports, and it picks the tooltip's y position
        /// for normal buffs.
        /// </summary>
        [SerializeField]
        private GameObject _detail_obj;

        [SerializeField]
        private GameObject _ranker_buff_obj;

        [SerializeField]
        private UIGrid _simple_grid;

        [SerializeField]
        private UIGrid _detail_grid;

        [SerializeField]
        private UIGrid _rankerBuff_grid;

        [SerializeField]
        private GameObject _rankerBuff_deploy_obj;

        [SerializeField]
        private GameObject _rankerBuff_receive_obj;

        [SerializeField]
        private UILabel _rankerBuff_deployTime_label;

        /// <summary>
        /// Created in Awake; their enabled state is set by RefreshRankerBuffList, the deploy
        /// countdown and _destroyRankerBuff.
        /// </summary>
        private ButtonHandler _rankerBuff_deploy_btnHandler;
        private ButtonHandler _rankerBuff_receive_btnHandler;

        /// <summary>
        /// Fixed pool sizes: entries beyond 15 detail or 10 ranker buffs are silently not shown.
        /// </summary>
        private const int BUFF_DETAIL_COUNT = 15;
        private const int RANKER_BUFF_COUNT = 10;

        /// <summary>
        /// Normal-buff tooltips use x -6 with y -70 or -100 depending on whether the detail view is
        /// open; ranker tooltips always use x 270 and y -100.
        /// </summary>
        private const float NORMAL_BUFF_TOOTIP_POS_X = -6f;

        private const float RANKER_BUFF_TOOTIP_POS_X = 270f;

        private const float SIMPLE_BUFF_TOOTIP_POS_Y = -70f;

        private const float DETAIL_BUFF_TOOTIP_POS_Y = -100f;

        /// <summary>
        /// Key returned by CameraControlArea.AddClick while the detail view is open; 0 means
        /// nothing is registered.
        /// </summary>
        private int _touchPriority = 0;
        private Action _callback_close = null;

        private List<BuffItem> _detail_buff_List = new List<BuffItem>();
        private List<BuffItem> _simple_buff_List = new List<BuffItem>();

        //랭커 버프
        private List<BuffItem> _ranker_buff_List = new List<BuffItem>();
        /// <summary>
        /// Whole seconds left before deploying is allowed; lateUpdate counts it down only while it
        /// is above 0.
        /// </summary>
        private int _rankerBuff_deployTimer = 0;
        /// <summary>
        /// Ranker items from the last refresh, lowered by one per destroyed item; reaching 0
        /// disables the receive button.
        /// </summary>
        private int _rankerBuffList_Count = 0;
        /// <summary>
        /// Carries the fraction of a second between countdown ticks.
        /// </summary>
        private float _time = 0f;

        /// <summary>
        /// Kind of buff the open tooltip describes, which decides how _updateTooltipTime refreshes
        /// its time text.
        /// </summary>
        private BuffTooltipType buffTooltipType = BuffTooltipType.None;
        /// <summary>
        /// Registers for the LateUpdate slot of the managed update loop, matching the lateUpdate
        /// override below.
        /// </summary>
        public BuffListUI()
        : base(UpdateType.LateUpdate)
        {

        }

        private void Awake()
        {
            // Clones start inactive too, so nothing shows until a Refresh method activates them.
            _buff_item_prefab.gameObject.SetActive(false);
            _tooltip.Hide();

            _rankerBuff_deploy_btnHandler = ButtonHandler.Click(_rankerBuff_deploy_obj, e => 
            {
                _DeployRankerBuff();
            }); 

            _rankerBuff_receive_btnHandler = ButtonHandler.Click(_rankerBuff_receive_obj, e =>
            {
                _ReceiveRankerBuff();
            });

            // Both buttons stay disabled until RefreshRankerBuffList decides otherwise.
            _rankerBuff_deploy_btnHandler.IsEnabledWithColor = false;
            _rankerBuff_receive_btnHandler.IsEnabledWithColor = false;

            for (int i = 0; i < BUFF_DETAIL_COUNT; ++i)
            {
                GameObject detail_buff = Instantiate(_buff_item_prefab) as GameObject;
                // Assigning transform.parent keeps the world scale, so local scale is reset to 1
                // to match the grid.
                detail_buff.transform.parent = _detail_grid.transform;
                detail_buff.transform.localScale = Vector3.one;
                detail_buff.SetActive(false);

                BuffItem buffItem = detail_buff.GetComponent<BuffItem>();
                buffItem.SetTouchCallback(_touchBuff);
                buffItem.SetDestroyCallback(_destroyBuff);
                // Detail and ranker items get base depth 11; the simple strip below uses 0.
                buffItem.SetBaseDepth(11);

                _detail_buff_List.Add(buffItem);
            }

            _detail_grid.Reposition();

            for (int i = 0; i < RANKER_BUFF_COUNT; ++i)
            {
                GameObject ranker_buff = Instantiate(_buff_item_prefab) as GameObject;
                ranker_buff.transform.parent = _rankerBuff_grid.transform;
                ranker_buff.transform.localScale = Vector3.one;
                ranker_buff.SetActive(false);

                BuffItem buffItem = ranker_buff.GetComponent<BuffItem>();
                // Ranker items route taps and removals to the ranker handlers, which also track
                // the item count.
                buffItem.SetTouchCallback(_touchRankerBuff);
                buffItem.SetDestroyCallback(_destroyRankerBuff);
                buffItem.SetBaseDepth(11);

                _ranker_buff_List.Add(buffItem);
            }

            _rankerBuff_grid.Reposition();


            for (int i = 0; i < Config.DisplayBuffCount; ++i)
            {
                GameObject simple_buff = Instantiate(_buff_item_prefab) as GameObject;
                simple_buff.transform.parent = _simple_grid.transform;
                simple_buff.transform.localScale = Vector3.one;
                simple_buff.SetActive(false);

                BuffItem buffItem = simple_buff.GetComponent<BuffItem>();
                buffItem.SetTouchCallback(_touchBuff);
                buffItem.SetDestroyCallback(_destroyBuff);
                buffItem.SetBaseDepth(0);

                _simple_buff_List.Add(buffItem);
            }

            _simple_grid.Reposition();
        }

        /// <summary>
        /// Runs every frame, so the ranker panel is forced off again even right after ShowAllBuff
        /// turns it on, as long as the content stays locked.
        /// </summary>
        private void Update()
        {
            _SetHideContentRankBonusReward();
        }

        public override void lateUpdate(float elapsed_time)
        {
            // The tooltip time is refreshed only while the tooltip is shown, and the countdown
            // only while time remains.
            if(_tooltip.IsActive())
            {
                _updateTooltipTime();
            }

            if (_rankerBuff_deployTimer > 0)
            {
                _updateRankerBuffDeployTimer(elapsed_time);
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();

            // Starting with no tooltip type keeps _updateTooltipTime from refreshing a tooltip
            // left over from the last showing.
            buffTooltipType = BuffTooltipType.None;
            PO.Logic.ActiveSkill.CheckBuff();
        }

        /// <summary>
        /// buffCount is the number of buffs left after de-duplication, taken before the display
        /// cap, so it can exceed the number of items shown.
        /// </summary>
        public void RefreshBuff(List<Buff.Base> buffList, out int buffCount)
        {
            for (int i = 0; i < _simple_buff_List.Count; ++i)
            {
                _simple_buff_List[i].gameObject.SetActive(false);
            }

            // Collapses buffs that share a parent skill to one entry each before display.
            List<Buff.Base> resultBuffList = _checkBuffParents(buffList);

            // The awaken bonus is moved to the end so the Reverse below puts it first. For
            // example, [A, Bonus, C] becomes [A, C, Bonus] and then [Bonus, C, A].
            Buff.Base eventBonus = resultBuffList.Find(v => v.Property.ID == PParamData_One._ID_Buff.BUFF_Awaken_Bonus);

            if (eventBonus != null)
            {
                resultBuffList.Remove(eventBonus);
                resultBuffList.Add(eventBonus);
            }

            
            resultBuffList.Reverse();
            

            buffCount = resultBuffList.Count;

            int show_count = 0;
            for (int i = 0; i < resultBuffList.Count; ++i)
            {
                // Stops filling once the simple pool is used up; the remaining buffs are counted
                // but not shown.
                if (show_count >= Config.DisplayBuffCount)
                {
                    break;
                }
                BuffItem buffItem = _simple_buff_List[show_count++];
                buffItem.gameObject.SetActive(true);
                buffItem.SetBuff(
                    resultBuffList[i].Property.ParentSkillID,
                    resultBuffList[i].Property.Icon,
                    resultBuffList[i].Property.BuffCase);

                buffItem.SetTime(
                    resultBuffList[i].GetRemainTime(),
                    resultBuffList[i].Property.EffectData.EffectParams[1]);
            }

            // Repositioning after activation lays the grid out with only the visible items.
            _simple_grid.Reposition();
        }

        /// <summary>
        /// Same ordering as RefreshBuff (awaken bonus first, then the rest in reverse), but capped
        /// at 15 items and passing true to SetBuff.
        /// </summary>
        public void RefreshDetailList(List<Buff.Base> buffList)
        {
            for (int i = 0; i < _detail_buff_List.Count; ++i)
            {
                _detail_buff_List[i].gameObject.SetActive(false);
            }

            List<Buff.Base> resultBuffList = _checkBuffParents(buffList);

            Buff.Base eventBonus = resultBuffList.Find(v => v.Property.ID == PParamData_One._ID_Buff.BUFF_Awaken_Bonus);

            if(eventBonus != null)
            {
                resultBuffList.Remove(eventBonus);
                resultBuffList.Add(eventBonus);
            }

            resultBuffList.Reverse();

            int show_count = 0;
            for (int i = 0; i < resultBuffList.Count; ++i)
            {
                if (show_count >= BUFF_DETAIL_COUNT)
                {
                    break;
                }

                BuffItem buffItem = _detail_buff_List[show_count++];
                buffItem.gameObject.SetActive(true);
                buffItem.SetBuff(
                    resultBuffList[i].Property.ParentSkillID,
                    resultBuffList[i].Property.Icon,
                    resultBuffList[i].Property.BuffCase,true);

                buffItem.SetTime(
                    resultBuffList[i].GetRemainTime(),
                    resultBuffList[i].Property.EffectData.EffectParams[1]);
            }

            _detail_grid.Reposition();
        }

        /// <summary>
        /// 랭커 버프 리스트
        /// </summary>
        public void RefreshRankerBuffList(List<BPRankHeroBuffData> heroBuffDataList, List<BPRankMyHeroBuffData> myBuffDataList)
        {
            // Resets the countdown first, so with no remaining time the timer stays idle and
            // lateUpdate does nothing.
            _rankerBuff_deployTimer = 0;
            // Count of hero buffs received, including any past the 10 that can be shown;
            // _destroyRankerBuff counts down from it.
            _rankerBuffList_Count = heroBuffDataList.Count;

            for (int i = 0; i < _ranker_buff_List.Count; ++i)
            {
                _ranker_buff_List[i].gameObject.SetActive(false);
            }

            // Both buttons start disabled, and the checks below re-enable only what the data
            // allows.
            _rankerBuff_receive_btnHandler.IsEnabledWithColor = false;
            _rankerBuff_deploy_btnHandler.IsEnabledWithColor = false;

            // Only the first entry of myBuffDataList is consulted. If it reports, say, 125 seconds
            // left, the timer starts at 125 and deploy stays disabled. Zero or less enables deploy
            // at once. With no entry, deploy stays disabled.
            if (myBuffDataList != null && myBuffDataList.Count > 0)
            {
                TimeSpan time = TimeSpan.FromSeconds(myBuffDataList[0].nEnableDeployRemainTimeSec);

                if (time.TotalSeconds > 0)
                {
                    _rankerBuff_deployTimer = myBuffDataList[0].nEnableDeployRemainTimeSec;

                    _rankerBuff_deployTime_label.text = Utility.GetTimeToString_Short(time);
                }
                else
                {
                    _rankerBuff_deploy_btnHandler.IsEnabledWithColor = true;
                    _rankerBuff_deployTime_label.text = StringTable.GetString(915324);
                }
            }
            else
            {
                _rankerBuff_deployTime_label.text = StringTable.GetString(915324);
            }

            int show_count = 0;
            // Receive is enabled whenever at least one hero buff is listed, whatever the deploy
            // state.
            if (heroBuffDataList != null && heroBuffDataList.Count > 0)
            {
                for (int i = 0; i < heroBuffDataList.Count; ++i)
                {
                    if (show_count >= RANKER_BUFF_COUNT)
                    {
                        break;
                    }

                    BuffItem buffItem = _ranker_buff_List[show_count++];
                    buffItem.gameObject.SetActive(true);

                    // Each item is filled from the ranker buff table row for its ID, and its time
                    // comes from the row's Maintain_Time and the server's remaining seconds.
                    PParamData_One.Data_RankerBuff rankerBuff = PParam.Instance.GetData_RankerBuff(heroBuffDataList[i].nBuffID);

                    buffItem.SetRankerBuff(rankerBuff, true);

                    buffItem.SetTime(
                        heroBuffDataList[i].nReceiveEnableRemainTimeSec,
                        rankerBuff.Maintain_Time);
                }

                _rankerBuff_receive_btnHandler.IsEnabledWithColor = true;
                _rankerBuff_grid.Reposition();
            }
        }

        public void SetCloseCallback(Action callback)
        {
            _callback_close = callback;
        }

        /// <summary>
        /// Works in two steps: the first call only closes an open tooltip, and a second call hides
        /// the whole list.
        /// </summary>
        public void Close()
        {
            if (_tooltip.IsActive())
            {
                _tooltip.Hide();
                return;
            }

            HideAllBuff();
        }

        public void ShowAllBuff()
        {
            _tooltip.Hide();

            _detail_obj.SetActive(true);
            _ranker_buff_obj.SetActive(true);

            // Puts HideAllBuff on top of the click stack, so the next tap on the camera area that
            // reaches CameraControlArea.OnClick closes the view.
            _touchPriority = CameraControlArea.AddClick(HideAllBuff);
        }

        public void HideAllBuff()
        {
            _detail_obj.SetActive(false);
            _ranker_buff_obj.SetActive(false);
            _tooltip.Hide();

            // Removes the click handler only once, because the key is cleared to 0 afterward.
            if (_touchPriority > 0)
            {
                CameraControlArea.RemoveClick(_touchPriority);
                _touchPriority = 0;
            }

            // Runs on every HideAllBuff call, including when the view was already hidden.
            if (_callback_close != null)
            {
                _callback_close();
            }
        }

        public bool IsShowAllBuff()
        {
            return _detail_obj.activeSelf;
        }

        /// <summary>
        /// Tapping the item whose tooltip is already open closes it. Otherwise this finds the main
        /// hero's live buffs with the same parent skill. When several match, it picks the one with
        /// the largest Duration, and on ties the later one wins because of &lt;=. For example,
        /// durations 30, 60 and 60 pick the third.
        /// </summary>
        void _touchBuff(int parentsID)
        {
            if (_tooltip.IsActive() && _tooltip.ParentsID == parentsID)
            {
                _tooltip.Hide();
                return;
            }

            buffTooltipType = BuffTooltipType.noraml;

            var buffList = SingletonMB<World>.Instance.getMainHero().@get().getBuffManager().getAllBuff();

            Buff.Base buff = null;

            List<Buff.Base> findBuffs = buffList.FindAll(v => (int)v.Property.ParentSkillID == parentsID);

            if (findBuffs == null)
                return;

            if (1 < findBuffs.Count)
            {
                float remainTimeMax = 0;
                for (int i = 0; i < findBuffs.Count; i++)
                {
                    if (remainTimeMax <= findBuffs[i].Property.Duration)
                    {
                        remainTimeMax = findBuffs[i].Property.Duration;
                        buff = findBuffs[i];
                    }
                }
            }
            else if (1 == findBuffs.Count)
            {
                buff = findBuffs[0];
            }
            else
            {
                return;
            }

            _tooltip.Show(parentsID);
            _tooltip.SetPositionXY(NORMAL_BUFF_TOOTIP_POS_X, IsShowAllBuff() ? DETAIL_BUFF_TOOTIP_POS_Y : SIMPLE_BUFF_TOOTIP_POS_Y);
            // The time line is left blank for buffs whose Duration is 0 or less.
            _tooltip.SetInfo(buff.Property.Name, buff.Property.Desc,
                (buff.Property.Duration <= 0) ? "" : StringTable.GetString(106587, Utility.GetRemainTime((int)buff.GetRemainTime())));

        }

        /// <summary>
        /// Same toggle behaviour as _touchBuff, keyed by the ranker buff ID instead of a parent
        /// skill ID.
        /// </summary>
        void _touchRankerBuff(int rankerBuffID)
        {
            if (_tooltip.IsActive() && _tooltip.ParentsID == rankerBuffID)
            {
                _tooltip.Hide();
                return;
            }
            buffTooltipType = BuffTooltipType.rankerBuff;


            PParamData_One.Data_RankerBuff rankerBuff = PParam.Instance.GetData_RankerBuff(rankerBuffID);

            //title
            String title = StringTable.GetString(rankerBuff.Buff_Title);

            //desc
            String desc = "";
            //time
            String time = "";

            // A non-zero second buff type means the description is formatted with two stat name
            // and value pairs; otherwise it uses one pair.
            if (rankerBuff.BuffType02 != 0)
            {
                PParamData_One.Data_Skill skillInfo1 = PParam.Instance.GetData_Skill(rankerBuff.BuffType01);
                var skillEffect1 = PParam.Instance.GetData_SkillEffect(skillInfo1.Effect_1_1);

                PParamData_One.Data_Skill skillInfo2 = PParam.Instance.GetData_Skill(rankerBuff.BuffType02);
                var skillEffect2 = PParam.Instance.GetData_SkillEffect(skillInfo2.Effect_1_1);

                string statName1;
                string statValue1;
                string statName2;
                string statValue2;

                // The stat ID comes from EffectParam_4 and the value from EffectParam_5 of the
                // skill's first effect.
                Utility.GetStatNameAndValueToString((PParamData_One._ID_StatInfo)skillEffect1.EffectParam_4,
                                                    skillEffect1.EffectParam_5, out statName1, out statValue1);

                Utility.GetStatNameAndValueToString((PParamData_One._ID_StatInfo)skillEffect2.EffectParam_4,
                                                    skillEffect2.EffectParam_5, out statName2, out statValue2);

                desc = StringTable.GetString(rankerBuff.Buff_Desc, 
                    statName1, statValue1, statName2, statValue2);
            }
            else
            {
                PParamData_One.Data_Skill skillInfo1 = PParam.Instance.GetData_Skill(rankerBuff.BuffType01);
                var skillEffect1 = PParam.Instance.GetData_SkillEffect(skillInfo1.Effect_1_1);

                string statName1;
                string statValue1;
                Utility.GetStatNameAndValueToString((PParamData_One._ID_StatInfo)skillEffect1.EffectParam_4,
                                                    skillEffect1.EffectParam_5, out statName1, out statValue1);
                desc = StringTable.GetString(rankerBuff.Buff_Desc,
                                    statName1, statValue1);
            }

            // Remaining time is read from the pooled item showing this buff, not from the table.
            float remainTimeMax = _ranker_buff_List.Find(v => v._buffID == rankerBuff.ID).GetBuffRemainTime();

            time = (remainTimeMax <= 0) ? "" : StringTable.GetString(106587, Utility.GetRemainTime((int)remainTimeMax));

            _tooltip.Show(rankerBuffID);
            _tooltip.SetPositionXY(RANKER_BUFF_TOOTIP_POS_X, DETAIL_BUFF_TOOTIP_POS_Y);
            _tooltip.SetInfo(title, desc, time);
        }

        /// <summary>
        /// Called every frame while the tooltip is open, so it closes the tooltip as soon as its
        /// buff or the main hero is gone.
        /// </summary>
        void _updateTooltipTime()
        {
            if (!_tooltip.IsActive())
                return;

            HeroRef hero = SingletonMB<World>.Instance.getMainHero();

            if (!Ref.check(hero))
            {
                _tooltip.Hide();
                return;
            }

            switch (buffTooltipType)
            {
                // Repeats the same selection as _touchBuff so that the time shown follows the same
                // buff. No match means the buff expired, so the tooltip closes.
                case BuffTooltipType.noraml:

                    var buffList = hero.get().getBuffManager().getAllBuff();

                    Buff.Base buff = null;

                    List<Buff.Base> findBuffs = buffList.FindAll(v =>
                    (int)v.Property.ParentSkillID == _tooltip.ParentsID);

                    if (findBuffs == null)
                    {
                        _tooltip.Hide();
                        return;
                    }

                    if (1 < findBuffs.Count)
                    {
                        float remainTimeMax = 0;
                        for (int i = 0; i < findBuffs.Count; i++)
                        {
                            if (remainTimeMax <= findBuffs[i].Property.Duration)
                            {
                                remainTimeMax = findBuffs[i].Property.Duration;
                                buff = findBuffs[i];
                            }
                        }
                    }
                    else if (1 == findBuffs.Count)
                    {
                        buff = findBuffs[0];
                    }
                    else
                    {
                        _tooltip.Hide();
                        return;
                    }

                    // Buffs with a Duration of 0 or less keep their blank time line unchanged.
                    if (buff.Property.Duration <= 0f)
                        return;

                    _tooltip.SetTime(StringTable.GetString(106587, Utility.GetRemainTime(buff.GetRemainTime())));

                    break;
                case BuffTooltipType.rankerBuff:

                    // Ranker tooltips close when the item is gone or its remaining time reaches 0.
                    BuffItem rankerBuffItem = _ranker_buff_List.Find(v => v._buffID == _tooltip.ParentsID);
                    if(rankerBuffItem == null)
                    {
                        _tooltip.Hide();
                        return;
                    }

                    float remainTimeRankerBuff = rankerBuffItem.GetBuffRemainTime();

                    if(remainTimeRankerBuff <= 0f)
                    {
                        _tooltip.Hide();
                        return;
                    }

                    _tooltip.SetTime(StringTable.GetString(
                        106587, Utility.GetRemainTime(remainTimeRankerBuff)));

                    break;
            }
        }

        /// <summary>
        /// Frame time is added up, and whole seconds are taken off the timer. For example, 0.7 plus
        /// 0.5 gives 1.2, so the timer drops by 1 and 0.2 carries over; a 2.3-second hitch drops it
        /// by 2.
        /// </summary>
        void _updateRankerBuffDeployTimer(float elapsed_time)
        {
            _time += elapsed_time;

            if (_time >= 1f)
            {
                int remain = (int)_time;
                _time -= remain;

                _rankerBuff_deployTimer -= remain;

                if (_rankerBuff_deployTimer > 0)
                {
                    _rankerBuff_deployTime_label.text = Utility.GetRemainTime_Short(_rankerBuff_deployTimer);
                }
                else
                {
                    // The timer is clamped to 0 so lateUpdate stops calling this, and deploying
                    // becomes available.
                    _rankerBuff_deployTimer = 0;
                    _rankerBuff_deploy_btnHandler.IsEnabledWithColor = true;
                    _rankerBuff_deployTime_label.text = StringTable.GetString(915324);
                }
            }
        }

        /// <summary>
        /// Closes the tooltip only if it is showing the removed buff's parent skill.
        /// </summary>
        void _destroyBuff(int parentsID)
        {
            if (parentsID == _tooltip.ParentsID)
            {
                _tooltip.Hide();
            }
        }

        void _destroyRankerBuff(int parentsID)
        {
            _rankerBuffList_Count--;

            if (parentsID == _tooltip.ParentsID)
            {
                _tooltip.Hide();
            }

            // When the last ranker item is gone, there is nothing left to receive.
            if (_rankerBuffList_Count <= 0)
            {
                _rankerBuff_receive_btnHandler.IsEnabledWithColor = false;
            }
        }

        /// <summary>
        /// Keeps one buff per parent skill: a buff is skipped if another in its group has strictly
        /// more time left; otherwise earlier kept group members are replaced by it. For example,
        /// remaining times 10, 20 and 20: the 10 is skipped, the first 20 is added, and the second
        /// 20 replaces it. The survivor keeps its place relative to other groups.
        /// </summary>
        private List<Buff.Base> _checkBuffParents(List<Buff.Base> buffList)
        {
            List<Buff.Base> resultList = new List<Buff.Base>();

            for (int i = 0; i < buffList.Count; i++)
            {
                List<Buff.Base> findList = buffList.FindAll(v => v.Property.ParentSkillID == buffList[i].Property.ParentSkillID);

                if (findList.Count > 1)
                {
                    bool isFind = findList.Exists(v => v.GetRemainTime() > buffList[i].GetRemainTime());

                    if (isFind == false)
                    {
                        resultList.RemoveAll(v => v.Property.ParentSkillID == buffList[i].Property.ParentSkillID);
                    }
                    else
                    {
                        continue;
                    }
                }

                resultList.Add(buffList[i]);
            }

            return resultList;
        }


        /// <summary>
        /// On completion the tooltip and the whole view close, so the list is rebuilt the next time
        /// it is shown.
        /// </summary>
        private void _ReceiveRankerBuff()
        {
            PO.Logic.ActiveSkill.ReqGetAllActiveRankerBuff(() =>
            {
                if (_tooltip.IsActive())
                {
                    _tooltip.Hide();
                }

                HideAllBuff();
            });
        }

        private void _DeployRankerBuff()
        {
            // Deploying is only requested in the Field game mode; elsewhere a notice box opens and
            // the view closes.
            if(SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.Field)
            {
                PO.Logic.ActiveSkill.ReqDeployRankerBuff(() =>
                {
                    if (_tooltip.IsActive())
                    {
                        _tooltip.Hide();
                    }

                    HideAllBuff();
                });
            }
            else
            {
                MessageBox msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                msgBox.setTitleAndDesc(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParamData_One._ID_TextTable.T_POPUP_DESC_BUFF_DISTRIBUTE_IMPOSSIBLE_01));
                msgBox.setButtonInfo(MessageBox.ButtonType._1, null);

                if (_tooltip.IsActive())
                {
                    _tooltip.Hide();
                }

                HideAllBuff();
            }  
        }

        /// <summary>
        /// A false result hides the ranker panel; a true result leaves it as it is, and ShowAllBuff
        /// is what turns it back on.
        /// </summary>
        private void _SetHideContentRankBonusReward()
        {
            bool isOpenContent = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_RankBonusReward);

            if(!isOpenContent)
            {
                _ranker_buff_obj.SetActive(false);
            }
        }
    }
}
