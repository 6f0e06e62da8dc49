/*
 * Hosts three guild activity tabs, guild war, quest and tribute, whose enum values also index
 * _listTabButton. SetTab turns off all three widgets and then opens the chosen one. It refuses
 * quest and tribute when there is no guild or the guild level is too low; in that case it restores
 * the previous tab's button and calls itself with a fallback tab. update hides the quest and
 * tribute buttons every frame based on the content hide info, and Refresh switches between the
 * limit and play groups.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 길드 활동 창
    /// </summary>
    internal class WinGuildActive : WindowBase
    {
        /// <summary>
        /// Values 0 to 2 are positions in _listTabButton; None, -1, stands for no tab.
        /// </summary>
        public enum GuildActiveTabType
        {
            None = -1,

            /// <summary> 길드전 </summary>
            GuildWar = 0,
            /// <summary> 원정대 </summary>
            Quest = 1,
            /// <summary> 공물 </summary>
            Tribute = 2,
        }
        #region constructors

        public WinGuildActive()
            : base(WinID.GuildActive, UpdateType.Update)
        { }

        #endregion constructors

        [SerializeField] private GameObject _limitGroup;
        [SerializeField] private GameObject _playGroup;

        [SerializeField] private WigGuildWar _wigGuildWar;
        [SerializeField] private WigGuildTribute _wigGuildTribute;
        [SerializeField] private WigGuildQuest _wigGuildQuest;

        [SerializeField] private List<GameObject> _listTabButton;

        public GuildActiveTabType CurrTab
        {
            get { return _currTab; }
            set { _currTab = value; }
        }
        /// <summary>
        /// Stays None until the window first opens, when OnOpenWindow picks GuildWar.
        /// </summary>
        private GuildActiveTabType _currTab = GuildActiveTabType.None;

        /// <summary>
        /// The tab shown before the current SetTab call, used as the fallback when a tab is
        /// refused.
        /// </summary>
        private GuildActiveTabType _prevTabType = GuildActiveTabType.None;


        #region callbacks

        protected override void Awake()
        {
            base.Awake();
            _Setup();

            // Tab Button
            for (int i = 0; i < _listTabButton.Count; ++i)
            {
                // Copied into a local so each click handler keeps its own tab. The shared loop
                // variable would already hold the final count by the time a button is clicked.
                GuildActiveTabType currTab = (GuildActiveTabType)i;
                ButtonHandler.Click(_listTabButton[i], (e) => SetTab(currTab)).UseTab(null, "SpriteDecoActive", "LabelButton");
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
        }

        public override void update(float elapsed_time)
        {
            // Checked every frame. A false result from either hide check removes that tab's button
            // and moves off the tab if it is open.
            if (_GetContentHideCheckGD() == false)
            {
                _HideTab(GuildActiveTabType.Tribute);
            }

            if (_GetContentHideCheckGQ() == false)
            {
                _HideTab(GuildActiveTabType.Quest);
            }
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();

            // Reopening the window keeps the last tab; only a tab that was never set defaults to
            // GuildWar.
            if (_currTab == GuildActiveTabType.None)
            {
                _currTab = GuildActiveTabType.GuildWar;
            }

            int idx = (int)_currTab;

            SetTab(_currTab);
            // Also sets the child toggle so the button state matches the tab.
            _listTabButton[idx].GetComponentInChildren<UIToggle>().value = true;
        }


        #endregion callbacks



        /// <summary>
        /// Hides both the limit and play groups.
        /// </summary>
        private void _Setup()
        {
            _limitGroup.SetActive(false);
            _playGroup.SetActive(false);
        }

        public void SetTab(GuildActiveTabType type)
        {
            // 각 탭 끄기
            _wigGuildQuest.gameObject.SetActive(false);
            _wigGuildWar.gameObject.SetActive(false);
            _wigGuildTribute.gameObject.SetActive(false);

            // Recorded before any check so a refused tab can return to it.
            _prevTabType = _currTab;

            switch (type)
            {
                case GuildActiveTabType.Quest:
                    {
                        // 원정대 관문
                        if(Singleton<Account>.Instance.GuildContainer.MyGuildData == null)
                        { 
                            return; 

                        }
                        // The minimum guild level for quests comes from a shared constant row,
                        // while tribute uses a fixed 11.
                        int minLevelQ = PParam.Instance.GetData_ShareConstant(892145).Value;
                        if(Singleton<Account>.Instance.GuildContainer.MyGuildData != null &&
                            Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildLevel < minLevelQ)
                        {
                            // When refused, shows a message, moves the button decoration back to
                            // the previous tab and retries with that tab. It uses GuildWar instead
                            // when the previous tab is this one or None. Example: guild level 3
                            // with a minimum of 5, coming from Tribute, reopens Tribute.
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(892224);

                            _listTabButton[(int)_prevTabType].GetComponent<ButtonHandler>().SetActiveDecoState(true);
                            _listTabButton[(int)type].GetComponent<ButtonHandler>().SetActiveDecoState(false);

                            if (_prevTabType == GuildActiveTabType.Quest || _prevTabType == GuildActiveTabType.None)
                            {
                                _prevTabType = GuildActiveTabType.GuildWar;
                            }

                            SetTab(_prevTabType);
                            return;
                        }
                        else
                        {
                            _wigGuildQuest.gameObject.SetActive(true);
                            _wigGuildQuest.Init();
                        }
                    }
                    break;

                case GuildActiveTabType.GuildWar:
                    {
                        // 길드전
                        _wigGuildWar.gameObject.SetActive(true);
                        // GuildWar has no gate, and the war logic refreshes its UI.
                        PO.Logic.GuildWar.RefreshUI();
                    }
                    break;

                case GuildActiveTabType.Tribute:
                    {
                        // 공물
                        if (Singleton<Account>.Instance.GuildContainer.MyGuildData == null)
                        { 
                            return; 

                        }
                        // A false guild dungeon hide check also blocks the tribute tab.
                        if (_GetContentHideCheckGD() == false)
                        { 
                            return; 

                        }

                        int minLevelT = 11;
                        if (Singleton<Account>.Instance.GuildContainer.MyGuildData != null && 
                            Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildLevel < minLevelT)
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(873248);

                            _listTabButton[(int)_prevTabType].GetComponent<ButtonHandler>().SetActiveDecoState(true);
                            _listTabButton[(int)type].GetComponent<ButtonHandler>().SetActiveDecoState(false);

                            if (_prevTabType == GuildActiveTabType.Tribute || _prevTabType == GuildActiveTabType.None)
                            {
                                _prevTabType = GuildActiveTabType.GuildWar;
                            }

                            SetTab(_prevTabType);
                            return;
                        }
                        else
                        {
                            _wigGuildTribute.gameObject.SetActive(true);
                            _wigGuildTribute.Init();
                        }
                            
                    }
                    break;

                case GuildActiveTabType.None:
                    break;
            }

            // Reached only for a tab that was accepted; its button's toggle is then switched on.
            _currTab = type;
            _listTabButton[(int)_currTab].GetComponent<UIToggle>().Set(true, true);
        }


        /// <summary>
        /// 정보를 갱신합니다.
        /// </summary>
        public void Refresh()
        {
            // A GIDX of 0 shows the limit group instead of the play group.
            if (Singleton<Account>.Instance.GuildContainer.MyGuildData.GIDX == 0L)
            {
                _limitGroup.SetActive(true);
                _playGroup.SetActive(false);
            }
            else
            {
                _limitGroup.SetActive(false);
                _playGroup.SetActive(true);

                // Without occupy data, an error is logged and both groups are hidden. Otherwise
                // the war widget is refreshed only while it is active and enabled.
                if (Singleton<Account>.Instance.GuildWarContainer.GuildWarOccupyData == null)
                {
                    Logger.error("GuildWarContainer.GuildWarOccupyData == null");
                    _Setup();
                }
                else
                {
                    if (_wigGuildWar != null && _wigGuildWar.isActiveAndEnabled)
                        _wigGuildWar.Refresh();
                }
            }
        }


        /// <summary>
        /// 예약도전 정보를 갱신합니다.
        /// </summary>
        public void RefreshReserve()
        {
            // Forwards to the war widget whether or not its tab is shown.
            if (_wigGuildWar != null)
                _wigGuildWar.RefreshReserve();
        }


        /// <summary>
        /// GQ 컨텐츠 숨김 여부
        /// </summary>
        /// <returns></returns>
        private bool _GetContentHideCheckGQ()
        {
            return Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_GuildQuest);
        }


        /// <summary>
        /// GD 컨텐츠 숨김 여부
        /// </summary>
        /// <returns></returns>
        private bool _GetContentHideCheckGD()
        {
            return Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_GuildDungeon);
        }


        /// <summary>
        /// 탭 숨기기
        /// </summary>
        /// <param name="type"></param>
        private void _HideTab(GuildActiveTabType type)
        {
            // Hiding the open tab falls back to GuildWar.
            _listTabButton[(int)type].SetActive(false);

            if (_currTab == type)
            {
                SetTab(GuildActiveTabType.GuildWar);
            }
        }
    }
}
