/*
 * Drives one quest card in the helper list. HelperInfoUpdate receives the current quest snapshot,
 * title and description. It plays intro or start effects when the quest changes or starts, writes
 * a category-specific title, shows or hides a portal/exit icon, and sets the state icon, which can
 * also hide the whole card. Init must set the category first, because both the title formatting
 * and the long-press target depend on it. A tap goes through the helper card manager and
 * Quest.ClickHelperCardButton before the static HelperButtonCallback receives the stored snapshot.
 * A long press opens the matching quest or guild window.
 */
using UnityEngine;
using PO.Logic;
using System;

namespace PO.UI
{
    public class HelperCard_Quest : HelperCard
    {
        /// <summary>
        /// The category of the card. It selects the title suffix, colour, GameObject name suffix
        /// and the window tab opened on long press.
        /// </summary>
        public enum HelperType
        {
            DungeonAuto,
            Main,
            Sub,
            Daily,
            Repeat,
            Event,
            Guild,
        }

        [SerializeField]
        private UISprite _stateIcon = null;
        /// <summary>
        /// WigMainHelper.FindCompleteQuest reads this icon's sprite name to detect finished quests,
        /// so the sprite names chosen in _SetState act as state markers.
        /// </summary>
        public UISprite StateIcon
        {
            get
            {
                return _stateIcon;
            }
        }

        [SerializeField]
        private UILabel	labelTitle = null;

        [SerializeField]
        private UILabel labelDesciption = null;

        [SerializeField]
        UISprite invasionIcon = null;

        [SerializeField]
        private Transform _focusFxPivot = null;

        [SerializeField]
        private GameObject _cheatButton = null;

        private GameObject _focusFx;

        /// <summary>
        /// The last snapshot passed to HelperInfoUpdate, or null before the first update. It is
        /// compared with the next snapshot to decide which effects to play, and it is the argument
        /// handed to both static callbacks.
        /// </summary>
        private SimpleQuestInfo _old_simpleInfo = null;

        private HelperCard_Quest.HelperType _helperType;

        private string _name;

        /// <summary>
        /// Both callbacks are static and shared by all quest cards. They are invoked only when
        /// non-null.
        /// </summary>
        public static System.Action<SimpleQuestInfo> HelperButtonCallback
        {
            private get;
            set;
        }

        public static System.Action<SimpleQuestInfo> InvasionButtonCallback
        {
            private get;
            set;
        }

        private void Awake()
        {
            invasionIcon.gameObject.SetActive(false);
            _cheatButton.gameObject.SetActive(false);

            // The focus effect is created here, under its pivot, and starts hidden.
            // ShowProgressFX, HideProgressFX and IsActivatedProgressFX rely on it existing, so
            // Awake must run before them.
            _focusFx = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Quest_On", _focusFxPivot, labelTitle);
            _focusFx.SetActive(false);
        }

        protected override void Start()
        {
            base.Start();

            ButtonHandler button;
            // The tap handler covers the whole card. The invasion icon gets its own handler with
            // the same offset setting, and it passes the stored snapshot to
            // InvasionButtonCallback.
            button = ButtonHandler.Click(gameObject, (e) => _ClickHelperButton());
            button.UseOffset = false;
            button = ButtonHandler.Click(invasionIcon.gameObject, (e) =>
            {
                if (InvasionButtonCallback != null)
                {
                    InvasionButtonCallback(_old_simpleInfo);
                }
            });
            button.UseOffset = false;

            // The cheat button, already hidden in Awake, is removed once the handlers are set up.
            GameObject.Destroy(_cheatButton);
            button = ButtonHandler.LongPress(gameObject, (e) => _ClickLong());
        }

        private void _ClickHelperButton()
        {
            // While the main hero has a mez buff, taps are ignored.
            if (SingletonMB<World>.Instance.getMainHero().get().getBuffManager().HasMezBuff())
            {
                return;
            }

            if (HelperButtonCallback != null)
            {
                var cardManager = SingletonMB<World>.Instance.getMainUI().GetHelperCardManager();
                // While the manager's touch delay is on, the action is parked in
                // healperCardDelayTouchCallback instead of running now. Each new tap replaces the
                // parked action. Both branches run the same continuation: this card is marked
                // selected in the manager before the callback fires.
                if (cardManager.touch_delay == true)
                {
                    cardManager.healperCardDelayTouchCallback = () =>
                    {
                        Quest.ClickHelperCardButton(() =>
                        {
                            cardManager.SelectHelperCardQuest(this);
                            HelperButtonCallback(_old_simpleInfo);
                        });
                    };
                }
                else
                {
                    Quest.ClickHelperCardButton(() =>
              {
                  cardManager.SelectHelperCardQuest(this);
                  HelperButtonCallback(_old_simpleInfo);
              });
                }
            }
        }

        private void _ClickLong()
        {
            // Guild cards open the guild activity window, refresh the guild war UI and switch to
            // the Quest tab only if it is not already current. Every other category opens the
            // quest menu.
            if (_helperType == HelperType.Guild)
            {
                WinGuildActive winUi = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.GuildActive) as WinGuildActive;

                if (winUi != null)
                {
                    winUi.Open(WinID.NONE);
                    GuildWar.RefreshUI();
                    if (winUi.CurrTab != WinGuildActive.GuildActiveTabType.Quest)
                    {
                        winUi.SetTab(WinGuildActive.GuildActiveTabType.Quest);
                    }
                }
            }
            else
            {
                WinQuestMenu winUi = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.QuestMenu) as WinQuestMenu;
                winUi.addCallbacks(Quest.OpenQuestMenuWindow, null);
                winUi.Open(WinID.NONE);

                // Main and Sub share one tab. DungeonAuto matches no branch, so the quest menu
                // opens on whatever tab it restores.
                if (_helperType == HelperType.Main || _helperType == HelperType.Sub)
                {
                    winUi.ChangeTabWithToggle(WinQuestMenu.TabType.MainAndSub);
                }
                else if (_helperType == HelperType.Daily)
                {
                    winUi.ChangeTabWithToggle(WinQuestMenu.TabType.Daily);
                }
                else if (_helperType == HelperType.Repeat)
                {
                    winUi.ChangeTabWithToggle(WinQuestMenu.TabType.Repeat);
                }
                else if (_helperType == HelperType.Event)
                {
                    winUi.ChangeTabWithToggle(WinQuestMenu.TabType.Event);
                }
            }
        }

        public void Init(HelperCard_Quest.HelperType helperType)
        {
            _helperType = helperType;
        }

        public void HelperInfoUpdate(string title, string desc, SimpleQuestInfo simpleInfo, bool moveByPortal)
        {
            // The comparison must happen before the assignment further down. Without an earlier
            // snapshot, or for a different quest, both the intro animation and the start effect
            // play. For the same quest, only the transition from Ready to Progress replays the
            // start effect. Any other repeat update plays nothing.
            if (_old_simpleInfo == null || !_old_simpleInfo.IsSame(simpleInfo))
            {
                PlayIntroAnimation();
                ShowStartFX();
            }
            else if (_old_simpleInfo.QuestState == QuestState.Ready  &&
                     simpleInfo.QuestState      == QuestState.Progress)
            {
                ShowStartFX();
            }

            _old_simpleInfo = simpleInfo;

            _SetTileAndDesc(_helperType, simpleInfo, title, desc);

            // The icon is shown only for portal-movable quests. It shows the portal sprite when
            // the current map differs from the quest's target map, and the exit sprite when the
            // hero is already on it. If the quest is not in the account's container, the sprite
            // from the previous update stays.
            invasionIcon.gameObject.SetActive(moveByPortal);
            if (moveByPortal)
            {
                var questBase = Singleton<Account>.Instance.QuestContainer.Find(simpleInfo);
                if (questBase != null)
                {
                    if (SingletonMB<World>.Instance.CurrentMapResourceID != questBase.GetTargetMapID())
                    {
                        invasionIcon.spriteName = "icon_portal";
                    }
                    else
                    {
                        invasionIcon.spriteName = "button_exit";
                    }
                }
            }

            // Runs last, so the state can still hide a card whose text was just filled in.
            _SetState(simpleInfo.QuestState);
        }

        private void _SetTileAndDesc(HelperCard_Quest.HelperType helperType, SimpleQuestInfo simpleInfo, string title, string desc)
        {
            // The description is set before the switch so that the Event case can override it for
            // quests in the Ready state.
            labelDesciption.text = desc;

            // The original GameObject name is cached on the first call, so the suffix replaces
            // rather than accumulates. For example, "Card" becomes "Card_2" for Main and stays
            // "Card_2" on later updates instead of "Card_2_2". Suffixes by category: DungeonAuto
            // 1, Main 2, Event 3, Sub 4, Daily 5, Repeat 6, Guild 5.
            if(string.IsNullOrEmpty(_name))
                _name = name;
			
            switch (helperType)
            {
                case HelperCard_Quest.HelperType.DungeonAuto:
                {
                    labelTitle.text = string.Format("{0} {1}", title, StringTable.GetString(38680));
                    labelTitle.color = Constants.COLOR_QUEST_MAIN;
                    gameObject.name = string.Format("{0}_{1}", _name, 1);
                    break;
                }
                case HelperCard_Quest.HelperType.Main:
                {
                    labelTitle.text = string.Format("{0} {1}", title, StringTable.GetString(38677));
                    labelTitle.color = Constants.COLOR_QUEST_MAIN;
                    gameObject.name = string.Format("{0}_{1}", _name, 2);
                    break;
                }
                case HelperCard_Quest.HelperType.Sub:
                {
                    labelTitle.text = string.Format("{0} {1}", title, StringTable.GetString(38678));
                    labelTitle.color = Constants.COLOR_QUEST_SUB;
                    gameObject.name = string.Format("{0}_{1}", _name, 4);
                    break;
                }
                case HelperCard_Quest.HelperType.Daily:
                {
                    labelTitle.text = string.Format("{0} {1}", title, StringTable.GetString(38679));
                    labelTitle.color = Constants.COLOR_QUEST_DAILY;
                    gameObject.name = string.Format("{0}_{1}", _name, 5);
                    break;
                }
                case HelperCard_Quest.HelperType.Repeat:
                {
                    labelTitle.text = string.Format("{0} {1}", title, StringTable.GetString(300157));
                    labelTitle.color = Constants.COLOR_QUEST_REPEAT;
                    gameObject.name = string.Format("{0}_{1}", _name, 6);
                    break;
                }
                case HelperCard_Quest.HelperType.Event:
                {
                    // The Event title comes from the collaboration event row whose QuestEventID
                    // equals the quest's index, not from the title argument. No colour is assigned
                    // here. If the quest or the event row is missing, an error is logged and the
                    // title and name keep their previous values.
                    QuestBase quest = Singleton<Account>.Instance.QuestContainer.Find(simpleInfo);
                    if(quest == null)
                    {
                        Logger.error("헬퍼카드, 이벤트퀘스트를 찾을수없다, QuestPParamID:{0}", simpleInfo.QuestPParamID);
                        break;
                    }
                    var eventData = PParam.FindData<int, PParam3.PParamData_One.Data_EventCollabo>(PParam.Instance.GetAllData_EventCollabo(), roc => roc.QuestEventID == quest.GetIndex());
                    if (eventData == null)
                    {
                        Logger.error("헬퍼카드, 이벤트를 찾을수없다, QuestEventID:{0}", quest.GetIndex());
                        break;
                    }

                    string uiName = StringTable.GetString((int)PParam._Table_ID.EventCollabo, (int)PParam_EventCollabo._Column.EventTitle, eventData.Index);
                    labelTitle.text = string.Format("{0}", uiName);
                    gameObject.name = string.Format("{0}_{1}", _name, 3);

                    if (simpleInfo.QuestState == QuestState.Ready)
                    {
                        labelDesciption.text = StringTable.GetString(767845);
                    }
                    break;
                }
                case HelperCard_Quest.HelperType.Guild:
                {
                    labelTitle.text = string.Format("{0} {1}", title, StringTable.GetString(891560));
                    labelTitle.color = Constants.COLOR_QUEST_GUILD;
                    gameObject.name = string.Format("{0}_{1}", _name, 5);
                    break;
                }

                default:
                    break;
            }
        }

        private void _SetState(QuestState state)
        {
            // Progress, Achieve, Ready and MainRegister keep the card visible with their own icon.
            // Any other state deactivates the card GameObject. Achieve also turns on the main
            // helper's achieve marker.
            switch(state)
            {
                case QuestState.Progress:
                    _stateIcon.spriteName = "Icon_Quest_proces";
                    gameObject.SetActive(true);
                    break;
                case QuestState.Achieve:
                    _stateIcon.spriteName = "Icon_Quest_complete";
                    gameObject.SetActive(true);
                    SingletonMB<World>.Instance.getMainUI().GetWidget<WigMainHelper>().AchieveIcon.SetActive(true);
                    break;
                case QuestState.Ready:
                case QuestState.MainRegister:
                    _stateIcon.spriteName = "Icon_Quest_target";
                    gameObject.SetActive(true);
                    break;
                default:
                    gameObject.SetActive(false);
                    break;
            }
        }

        public override void ShowProgressFX()
        {
            _focusFx.SetActive(true);
        }

        public override void HideProgressFX()
        {
            _focusFx.SetActive(false);
        }

        /// <summary>
        /// Reports the focus effect's own active flag, so a hidden card can still report true.
        /// </summary>
        public bool IsActivatedProgressFX()
        {
            return _focusFx.activeSelf;
        }

        public SimpleQuestInfo GetSimpleInfo()
        {
            return _old_simpleInfo;
        }

        public HelperType GetHelperType()
        {
            return _helperType;
        }
    }
}
