/*
 * Runs the in-game main menu: a column of seven category buttons that slides out a panel of sub
 * buttons, each of which opens one game window. Awake builds the ButtonInfo table linking each sub
 * button to its category, window ID, optional badge and open handler, and Start then wires click
 * handlers and UI references onto that table. Windows opened or closed elsewhere report back
 * through the static callbacks, so the menu opens, re-highlights or closes to follow whichever
 * menu window is showing. Badge states roll up from sub buttons to their category button and then
 * to one overall menu badge. Contents-version data and per-map table rows grey out or hide buttons
 * the player cannot use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using PO.UI;
using System.Linq;
using ZENMERO;

namespace PO.UI
{
    public class WigMainMenu : Widget
    {
        /// <summary>
        /// The values double as indices into _mainButtonList and _mainBadgeList, so the main
        /// buttons must be ordered in the inspector exactly as listed here, Character at 0 through
        /// System at 6. _SelectMainButton's line lengths also cover only Index 0 to 6.
        /// </summary>
        public enum Category
        {
            Character = 0,  // 캐릭터
            Mode,           // 모드 선택
            Growth,         // 성장
            Decoration,     // 꾸미기
            Community,      // 커뮤니티
            Shop,           // 상점
            System          // 시스템
        }

        /// <summary>
        /// One row of the sub menu. It holds the fixed link between a button, its category and the
        /// window it opens, plus UI references filled in Start and lock state refreshed by
        /// _UpdateContentsVersionUI. Lookups match either on WinID together with UniqueID, or on
        /// ButtonGo.
        /// </summary>
        private class ButtonInfo
        {
            /// <summary>
            /// These four are fixed in Awake. EnabledCallback is the handler that actually opens
            /// the window once all click checks pass.
            /// </summary>
            public readonly Category Category;
            public readonly WinID WinID;
            public readonly GameObject ButtonGo;
            public readonly Action EnabledCallback;

            /// <summary>
            /// Tells apart entries that share a WinID. Relay shop is 1 and cash shop is 2, both on
            /// WinID.RelayShop; premium shop is 3 and exit is 100. All others keep 0, so callers
            /// opening them pass no uniqueId.
            /// </summary>
            public readonly int UniqueID;

            /// <summary>
            /// Filled in Start. ButtonImgName keeps the unselected sprite name so that selection
            /// can append "_on" and deselection can restore the original.
            /// </summary>
            public UISprite ButtonSprite;
            public string ButtonImgName;
            public UILabel ButtonLabel;

            /// <summary>
            /// Set only for buttons listed in UpdateContentsVersionUIs; otherwise it keeps the
            /// enum's default value. It is the key used for the one-time contents badge in
            /// BadgeManager.
            /// </summary>
            public ContentsVersionController.ContentsType ContentsType;
            /// <summary>
            /// Non-null while the content is server-open but still locked for this player.
            /// _OnClickSubButton then calls it instead of opening anything.
            /// </summary>
            public Action<ContentsVersionController.ContentsType> DisabledCallback;
            /// <summary>
            /// May be null: collection, equip growth, ranking, options, advice and exit have no
            /// badge. Code that touches it checks for null first.
            /// </summary>
            public BadgeItem Badge;

            /// <summary>
            /// The badge and uniqueId arguments are optional, so most rows in Awake pass only the
            /// first four values.
            /// </summary>
            public ButtonInfo(Category category, WinID winID, GameObject buttonGo, Action enabledCallback, BadgeItem badge = null, int uniqueId = 0)
            {
                Category = category;
                WinID = winID;
                ButtonGo = buttonGo;
                EnabledCallback = enabledCallback;
                UniqueID = uniqueId;
                Badge = badge;
            }
        }

        /// <summary>
        /// Root of the whole opened menu. Its active flag is what CloseMainMenu checks to know
        /// whether the menu is showing.
        /// </summary>
        [SerializeField] GameObject     _slideContainer;
        /// <summary>
        /// Main category buttons in Category order. Start gives each ButtonHandler its list index,
        /// which later positions the selection line and the sub slider.
        /// </summary>
        [SerializeField] List<GameObject>   _mainButtonList;

        /// <summary>
        /// Main-button badges addressed by name, used only for probability-event marks. The roll-up
        /// badge state goes instead through _mainBadgeList, which Start reads from each main
        /// button's children.
        /// </summary>
        [SerializeField] BadgeItem _badge_main_character;
        [SerializeField] BadgeItem _badge_main_adventure;
        [SerializeField] BadgeItem _badge_main_groth;
        [SerializeField] BadgeItem _badge_main_decoration;
        [SerializeField] BadgeItem _badge_main_community;
        [SerializeField] BadgeItem _badge_main_shop;
        [SerializeField] BadgeItem _badge_main_system;

        [Header("Sub Menu")]
        [SerializeField] GameObject     _mainContainer;
        /// <summary>
        /// _subContainer is the clipped viewport, and _subSlider is the grid inside it that shifts
        /// left by one column per category index.
        /// </summary>
        [SerializeField] GameObject     _subContainer;
        [SerializeField] GameObject     _subSlider;
        /// <summary>
        /// Sub buttons per category; each one is paired with a ButtonInfo row in Awake.
        /// </summary>
        [Header("Character")]
        [SerializeField] GameObject     _buttonBag;
        [SerializeField] GameObject     _buttonClassChange;
        [SerializeField] GameObject     _buttonSkill;
        [SerializeField] GameObject     _buttonQuest;
        [SerializeField] GameObject     _buttonHallOfHero;
        [SerializeField] GameObject     _buttonAchievement;
        [SerializeField] GameObject     _buttonTitle;
        [Header("Modes")]
        [SerializeField] GameObject     _buttonDungeon;
        [SerializeField] GameObject     _buttonRVR;
        [SerializeField] GameObject     _buttonFieldBoss;
        [SerializeField] GameObject     _buttonFieldRaid;
        [SerializeField] GameObject     _buttonEventDungeon;
        [Header("Growth")]
        [SerializeField] GameObject     _buttonBlacksmith;
        [SerializeField] GameObject     _buttonJewellery;
        [SerializeField] GameObject     _buttonSpellPattern;
        [SerializeField] GameObject     _buttonTalisman;
        [SerializeField] GameObject     _buttonDogam;           // 컬렉션
        [SerializeField] GameObject     _buttonEquipGrowth;
        [Header("Decoration")]
        [SerializeField] GameObject     _buttonCostume;
        [SerializeField] GameObject     _buttonRide;
        [SerializeField] GameObject     _buttonWing;
        [SerializeField] GameObject     _buttonPet;             // 요정
        [Header("Community")]
        [SerializeField] GameObject     _buttonParty;
        [SerializeField] GameObject     _buttonFriend;
        [SerializeField] GameObject     _buttonGuild;
        [SerializeField] GameObject     _buttonGuildActive;     // 길드활동
        [SerializeField] GameObject     _buttonAlliance;
        [SerializeField] GameObject     _buttonRanking;
        [Header("Shop")]
        [SerializeField] GameObject     _buttonRelayShop;
        [SerializeField] GameObject     _buttonAgent;
        [SerializeField] GameObject     _buttonCashShop;
        [SerializeField] GameObject     _buttonPremiumShop;
        [SerializeField] GameObject     _buttonRelic;
        [SerializeField] GameObject     _buttonExchange;           // 불멸교환소
        [Header("System")]
        [SerializeField] GameObject     _buttonEvent;
        [SerializeField] GameObject     _buttonMail;
        [SerializeField] GameObject     _buttonWareHouse;
        [SerializeField] GameObject     _buttonOption;
        [SerializeField] GameObject     _buttonAdvice;          // 건의사항
        [SerializeField] GameObject     _buttonExit;

        [Header("Badges Sub")]
        [SerializeField] BadgeItem      _badgeBag;
        [SerializeField] BadgeItem      _badgeClassChange;
        [SerializeField] BadgeItem      _badgeSkill;
        [SerializeField] BadgeItem      _badgeQuest;
        [SerializeField] BadgeItem      _badgeHallOfHero;
        [SerializeField] BadgeItem      _badgeAchievement;
        [SerializeField] BadgeItem      _badgeTitle;
        [SerializeField] BadgeItem      _badgeDungeon;
        [SerializeField] BadgeItem      _badgeRVR;
        [SerializeField] BadgeItem      _badgeBoss;
        [SerializeField] BadgeItem      _badgeRaid;
        [SerializeField] BadgeItem      _badgeEventDungeon;
        [SerializeField] BadgeItem      _badgeItemWork;
        [SerializeField] BadgeItem      _badgeJewellery;
        [SerializeField] BadgeItem      _badgeSpellPattern;
        [SerializeField] BadgeItem      _badgeTalisman;
        [SerializeField] BadgeItem      _badgeEquipGrowth;
        [SerializeField] BadgeItem      _badgeCostume;
        [SerializeField] BadgeItem      _badgeRide;
        [SerializeField] BadgeItem      _badgeWing;
        [SerializeField] BadgeItem      _badgeFairy;
        [SerializeField] BadgeItem      _badgeParty;
        [SerializeField] BadgeItem      _badgeFriend;
        [SerializeField] BadgeItem      _badgeGuild;
        [SerializeField] BadgeItem      _badgeGuildActive;
        [SerializeField] BadgeItem      _badgeAlliance;
        [SerializeField] BadgeItem      _badgeRelic;
        [SerializeField] BadgeItem      _badgeAgent;
        [SerializeField] BadgeItem      _badgeRelayShop;
        [SerializeField] BadgeItem      _badgeCashShop;
        [SerializeField] BadgeItem      _badgePremiumShop;
        [SerializeField] BadgeItem      _badgeExchange;
        [SerializeField] BadgeItem      _badgeEvent;
        [SerializeField] BadgeItem      _badgeMail;
        [SerializeField] BadgeItem      _badgeWarehouse;

        /// <summary>
        /// Start gives the interrupt area a silent click handler. The line container and its two
        /// line items mark which main row is selected.
        /// </summary>
        [Header("Etc.")]
        [SerializeField] GameObject     _interruptClickArea;
        [SerializeField] Transform      _LineContainer;
        [SerializeField] MainMenuLineItem _LineTop;
        [SerializeField] MainMenuLineItem _LineBottom;
        [SerializeField] GameObject _frameBG;
        

        private const float     OPEN_SLIDE_CONTAINER_X      = 0.0f;
        /// <summary>
        /// Seconds that opening stays blocked after CloseMainMenu, and the minimum seconds between
        /// accepted sub-button clicks.
        /// </summary>
        private const float     MENU_OPEN_DELAY_TIME        = 0.3f;
        private const float     SUBBUTTON_CLICK_DELAY_TIME  = 0.15f;
        /// <summary>
        /// When set, the exit sub button runs this after closing all windows instead of leaving
        /// through the map logic.
        /// </summary>
        public static Action    ExitClickAction;
        /// <summary>
        /// Assigned to this instance's handlers in Awake and cleared in OnDestroy, so whoever
        /// invokes them reaches the live menu.
        /// </summary>
        public static Action<WindowBase> OnWindowOpenCallback;
        public static Action<WindowBase> OnWindowCloseCallback;

        /// <summary>
        /// Static, so it is shared by every instance and readable without a reference. It is set at
        /// the end of _OpenMainMenu and CloseMainMenu and reset in OnDestroy.
        /// </summary>
        static bool     _isMenuOpen;
        public static bool IsMenuOpen { get { return _isMenuOpen; } }

        /// <summary>
        /// The last selected sub button. CloseMainMenu only un-highlights it, so OpenMainMenu() can
        /// return to the same screen. Only the exit flow's map callback clears it.
        /// </summary>
        ButtonInfo      _setectedInfo;
        
        /// <summary>
        /// Each lock is set before a one-shot timer clears it. This debounces reopening for
        /// MENU_OPEN_DELAY_TIME and sub clicks for SUBBUTTON_CLICK_DELAY_TIME.
        /// </summary>
        bool            _lock_menuOpenClick;    
        bool            _lock_subButtonClick;   


        /// <summary>
        /// Per category, this holds the latest state reported by each of its sub badges. Entries
        /// are added lazily on the first report and never removed, so a Hide report simply
        /// overwrites the old value.
        /// </summary>
        Dictionary<Category, Dictionary<BadgeItem, BadgeState>> _activedBadgeDic = new Dictionary<Category, Dictionary<BadgeItem, BadgeState>>(Comparer.MainMenuCategoryComparer.Instance);
        /// <summary>
        /// Filled in Start in the same order as _mainButtonList, so (int)Category indexes the
        /// matching main badge.
        /// </summary>
        List<BadgeItem> _mainBadgeList = new List<BadgeItem>();


        /// <summary>
        /// Built in Awake. Its order decides which entry Find returns when several could match.
        /// </summary>
        List<ButtonInfo> _subButtonList = new List<ButtonInfo>();


        /// <summary>
        /// Passes UpdateType.Update to the base Widget. The update override below is where the
        /// per-frame work lives.
        /// </summary>
        public WigMainMenu() : base(UpdateType.Update)
        {
        }

        /// <summary>
        /// Builds the button table and hooks before Start touches any UI reference. Start reads
        /// _subButtonList, so the list must be complete here.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            // Registering here lets window events reach the menu as soon as it exists, before its
            // first Start.
            OnWindowOpenCallback = _onOpenWindow;
            OnWindowCloseCallback = _onCloseWindow;
            _frameBG.gameObject.SetActive(false);
            // Fixed panel depths keep the sub container (656) one step above the menu panel (655),
            // so sub buttons draw on top.
            GetComponent<UIPanel>().depth = 655;

            // The menu starts closed; _OpenMainMenu activates the slide container.
            _slideContainer.transform.SetLocalPositionX(0.0f);
            _slideContainer.SetActive(false);

            // Soft clipping with a 140 by 720 region centred at (0, -10) shows only a narrow strip
            // of the sub grid. _OpenSubMenu slides the wanted column into that strip.
            _subContainer.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.SoftClip;
            _subContainer.GetComponent<UIPanel>().depth = 656;
            _subContainer.GetComponent<UIPanel>().baseClipRegion = new Vector4(0.0f, -10.0f, 140.0f, 720f);
            _subSlider.transform.SetLocalPositionX(0.0f);

            // Lookups use category grouping and the WinID/UniqueID pair; order inside a category
            // matters only for Find. Entries without a badge simply omit that argument.
            _subButtonList.Add(new ButtonInfo(Category.Character, WinID.Bag, _buttonBag, OnTouchBag, _badgeBag));
            _subButtonList.Add(new ButtonInfo(Category.Character, WinID.ClassChange, _buttonClassChange, OnTouchClassChange, _badgeClassChange));
            _subButtonList.Add(new ButtonInfo(Category.Character, WinID.Skill, _buttonSkill, OnTouchSkill, _badgeSkill));
            _subButtonList.Add(new ButtonInfo(Category.Character, WinID.QuestMenu, _buttonQuest, OnTouchQuest, _badgeQuest));
            _subButtonList.Add(new ButtonInfo(Category.Character, WinID.HallOfHero, _buttonHallOfHero, OnTouchHallOfHero, _badgeHallOfHero));
            _subButtonList.Add(new ButtonInfo(Category.Character, WinID.Achievement, _buttonAchievement, OnTouchAchievement, _badgeAchievement));
            _subButtonList.Add(new ButtonInfo(Category.Character, WinID.Title, _buttonTitle, OnTouchTitle, _badgeTitle));

            // Mode entries map to the dungeon, challenge, boss, raid and event dungeon windows.
            _subButtonList.Add(new ButtonInfo(Category.Mode, WinID.DungeonSelectAdventure, _buttonDungeon, OnTouchDungeon, _badgeDungeon));
            _subButtonList.Add(new ButtonInfo(Category.Mode, WinID.DungeonSelectChallenge, _buttonRVR, OnTouchRVR, _badgeRVR));
            _subButtonList.Add(new ButtonInfo(Category.Mode, WinID.FieldBoss, _buttonFieldBoss, OnTouchFieldBoss, _badgeBoss));
            _subButtonList.Add(new ButtonInfo(Category.Mode, WinID.FieldRaidInfo, _buttonFieldRaid, OnTouchFieldRaid, _badgeRaid));
            _subButtonList.Add(new ButtonInfo(Category.Mode, WinID.EventDungeon, _buttonEventDungeon, OnTouchEventDungeon, _badgeEventDungeon));
            
            // Collection and equip growth have no badge, so they never feed the Growth roll-up.
            _subButtonList.Add(new ButtonInfo(Category.Growth, WinID.ItemWork, _buttonBlacksmith, OnTouchBlacksmith, _badgeItemWork));
            _subButtonList.Add(new ButtonInfo(Category.Growth, WinID.Jewellery, _buttonJewellery, OnTouchJewellery, _badgeJewellery));
            _subButtonList.Add(new ButtonInfo(Category.Growth, WinID.SpellPattern, _buttonSpellPattern, OnTouchSpellPattern, _badgeSpellPattern));
            _subButtonList.Add(new ButtonInfo(Category.Growth, WinID.Talisman, _buttonTalisman, OnTouchTalisman, _badgeTalisman));
            _subButtonList.Add(new ButtonInfo(Category.Growth, WinID.Collection, _buttonDogam, OnTouchCollection));
            _subButtonList.Add(new ButtonInfo(Category.Growth, WinID.EquipGrowth, _buttonEquipGrowth, OnTouchEquipGrowth));

            _subButtonList.Add(new ButtonInfo(Category.Decoration,  WinID.Costume, _buttonCostume, OnTouchCostume, _badgeCostume));
            _subButtonList.Add(new ButtonInfo(Category.Decoration, WinID.Ride, _buttonRide, OnTouchRide, _badgeRide));
            _subButtonList.Add(new ButtonInfo(Category.Decoration, WinID.Wing, _buttonWing, OnTouchWing, _badgeWing));
            _subButtonList.Add(new ButtonInfo(Category.Decoration, WinID.Fairy, _buttonPet, OnTouchPet, _badgeFairy));

            _subButtonList.Add(new ButtonInfo(Category.Community, WinID.PartyFind, _buttonParty, OnTouchParty, _badgeParty));
            _subButtonList.Add(new ButtonInfo(Category.Community, WinID.Friend, _buttonFriend, OnTouchFriend, _badgeFriend));
            _subButtonList.Add(new ButtonInfo(Category.Community, WinID.Guild, _buttonGuild, OnTouchGuild, _badgeGuild));
            _subButtonList.Add(new ButtonInfo(Category.Community, WinID.GuildActive, _buttonGuildActive, OnTouchGuildActive, _badgeGuildActive));
            _subButtonList.Add(new ButtonInfo(Category.Community, WinID.Alliance, _buttonAlliance, OnTouchAlliance, _badgeAlliance));
            _subButtonList.Add(new ButtonInfo(Category.Community, WinID.Ranking, _buttonRanking, OnTouchRanking));

            // Relay shop and cash shop share WinID.RelayShop. Their UniqueIDs, 1 and 2, are the
            // only thing telling them apart when a window opens or OpenMainMenu is called.
            _subButtonList.Add(new ButtonInfo(Category.Shop, WinID.RelayShop, _buttonRelayShop, OnTouchRelayShop, _badgeRelayShop, 1));
            _subButtonList.Add(new ButtonInfo(Category.Shop, WinID.Agent, _buttonAgent, OnTouchAgent, _badgeAgent));
            _subButtonList.Add(new ButtonInfo(Category.Shop, WinID.RelayShop, _buttonCashShop, OnTouchCashShop, _badgeCashShop, 2));
            _subButtonList.Add(new ButtonInfo(Category.Shop, WinID.Shop, _buttonPremiumShop, OnTouchPremiumShop, _badgePremiumShop, 3));
            _subButtonList.Add(new ButtonInfo(Category.Shop, WinID.Relic, _buttonRelic, OnTouchRelic, _badgeRelic));
            _subButtonList.Add(new ButtonInfo(Category.Shop, WinID.Exchange, _buttonExchange, OnTouchExchange, _badgeExchange));

            _subButtonList.Add(new ButtonInfo(Category.System, WinID.Event, _buttonEvent, OnTouchEvent, _badgeEvent));
            _subButtonList.Add(new ButtonInfo(Category.System, WinID.Mail, _buttonMail, OnTouchMail, _badgeMail));
            _subButtonList.Add(new ButtonInfo(Category.System, WinID.WareHouse, _buttonWareHouse, OnTouchWareHouse, _badgeWarehouse));
            _subButtonList.Add(new ButtonInfo(Category.System, WinID.Options, _buttonOption, OnTouchOption));
            _subButtonList.Add(new ButtonInfo(Category.System, WinID.Advice, _buttonAdvice, OnTouchAdvice));
            // Exit has no window. WinID.NONE is skipped by IsWindowInMenu and by the no-argument
            // OpenMainMenu, so this entry is reached only by clicking it or by asking for
            // WinID.NONE with UniqueID 100.
            _subButtonList.Add(new ButtonInfo(Category.System, WinID.NONE, _buttonExit, OnTouchExit, null, 100));

            // The exit button text depends on the game mode at wake time and is not recomputed
            // later.
            switch (SingletonMB<World>.Instance.getCurrentGameModeType())
            {
                case GameMode.Type.Field:
                case GameMode.Type.GuildTerritory:
                case GameMode.Type.RVROccupyTutorial:
                    _buttonExit.GetComponentInChildren<UILabel>().text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_EXIT_FIELD);
                    break;
                default:
                    _buttonExit.GetComponentInChildren<UILabel>().text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_EXIT);
                    break;
            }



            // Each badge reports state changes to the handler for its category, which feeds the
            // category and overall roll-ups. Only badges given a handler here contribute to those
            // roll-ups.
            _badgeBag.OnChangeState = _OnChangeCharacterBadgeState;
            _badgeSkill.OnChangeState = _OnChangeCharacterBadgeState;
            _badgeQuest.OnChangeState = _OnChangeCharacterBadgeState;
            _badgeHallOfHero.OnChangeState = _OnChangeCharacterBadgeState;
            _badgeAchievement.OnChangeState = _OnChangeCharacterBadgeState;
            _badgeTitle.OnChangeState = _OnChangeCharacterBadgeState;

            _badgeDungeon.OnChangeState = _OnChangeModeBadgeState;
            _badgeRVR.OnChangeState = _OnChangeModeBadgeState;
            _badgeBoss.OnChangeState = _OnChangeModeBadgeState;
            _badgeRaid.OnChangeState = _OnChangeModeBadgeState;
            _badgeEventDungeon.OnChangeState = _OnChangeModeBadgeState;

            _badgeItemWork.OnChangeState = _OnChangeGrowthBadgeState;
            _badgeJewellery.OnChangeState = _OnChangeGrowthBadgeState;
            _badgeSpellPattern.OnChangeState = _OnChangeGrowthBadgeState;
            _badgeTalisman.OnChangeState = _OnChangeGrowthBadgeState;

            _badgeCostume.OnChangeState = _OnChangeDecorationBadgeState;
            _badgeRide.OnChangeState = _OnChangeDecorationBadgeState;
            _badgeWing.OnChangeState = _OnChangeDecorationBadgeState;
            _badgeFairy.OnChangeState = _OnChangeDecorationBadgeState;

            _badgeParty.OnChangeState = _OnChangeCommunityBadgeState;
            _badgeFriend.OnChangeState = _OnChangeCommunityBadgeState;
            _badgeGuild.OnChangeState = _OnChangeCommunityBadgeState;
            _badgeGuildActive.OnChangeState = _OnChangeCommunityBadgeState;
            _badgeAlliance.OnChangeState = _OnChangeCommunityBadgeState;

            _badgeRelic.OnChangeState = _OnChangeShopBadgeState;
            _badgeAgent.OnChangeState = _OnChangeShopBadgeState;
            _badgeRelayShop.OnChangeState = _OnChangeShopBadgeState;
            _badgeCashShop.OnChangeState = _OnChangeShopBadgeState;
            _badgePremiumShop.OnChangeState = _OnChangeShopBadgeState;
            _badgeExchange.OnChangeState = _OnChangeShopBadgeState;

            _badgeEvent.OnChangeState = _OnChangeSystemBadgeState;
            _badgeMail.OnChangeState = _OnChangeSystemBadgeState;
            _badgeWarehouse.OnChangeState = _OnChangeSystemBadgeState;

            // Probability-event notifications from BadgeManager. They are unsubscribed in
            // OnDestroy, because these static events would otherwise keep calling a destroyed
            // instance.
            BadgeManager.Action_EventProb_Reset += _Action_EventProbReset;
            BadgeManager.Action_EventProb_Change += _Action_EventProbChange;
        }



        /// <summary>
        /// Runs after Awake, so every ButtonInfo already exists. It fills each entry's UI
        /// references and registers all clicks.
        /// </summary>
        protected override void Start()
        {
            base.Start();

            for (int i = 0; i < _mainButtonList.Count; i++)
            {
                var mainButton = _mainButtonList[i];

                // The Index stored on the handler is this list position. It is later used as the
                // category number for line placement, slider offset and badge lookup.
                ButtonHandler.Click(mainButton, (e) => _OnClickMainButton(e)).Index = i;
                
                // Keeps main badges in button order so _OnChangeSubMenuBadgeState can index them
                // by category.
                _mainBadgeList.Add(mainButton.GetComponentInChildren<BadgeItem>());
            }

            for (int i = 0; i < _subButtonList.Count; i++)
            {
                var info = _subButtonList[i];

                // Must run before any selection, because _SelectSubButton and _DeselectSubButton
                // dereference ButtonSprite and ButtonLabel. Each sub button needs a UISprite and a
                // child label named "Sec_LabelName".
                info.ButtonSprite = info.ButtonGo.GetComponent<UISprite>();
                info.ButtonImgName = info.ButtonSprite.spriteName;
                info.ButtonLabel = Utility.findChildComponent<UILabel>(info.ButtonGo, "Sec_LabelName");
                // Black shadow is the unselected look that _DeselectSubButton restores.
                info.ButtonLabel.effectColor = Color.black;
                info.ButtonLabel.effectStyle = UILabel.Effect.Shadow;

                // The lambda captures this iteration's info variable, so each button reports its
                // own entry.
                var buttonHanlder = ButtonHandler.Click(info.ButtonGo, (e) => _OnClickSubButton(info));
                var widgets = buttonHanlder.GetComponentsInChildren<UILabel>();
                buttonHanlder.SetExceptionWidget(widgets);
            }

            // The interrupt area gets a handler with no click action, with both sound and offset
            // turned off.
            ButtonHandler interruptHandler = ButtonHandler.Click(_interruptClickArea, null);
            interruptHandler.UseSound = false;
            interruptHandler.UseOffset = false;
        }

        /// <summary>
        /// Every update call re-runs the hide checks. A button hidden through ContentsHideInfo is
        /// therefore switched off again even after _UpdateContentsVersionUI re-activates it.
        /// </summary>
        public override void update(float elapsed_time)
        {

            _SetContentHideSubCategory();            

        }

        /// <summary>
        /// Called through OnWindowOpenCallback for each opened window. Windows outside the menu
        /// only trigger force-close handling. Menu windows close their rivals and make the menu
        /// show and highlight their button.
        /// </summary>
        void _onOpenWindow(WindowBase openedWindow)
        {
            var wm = SingletonMB<World>.Instance.getMainUI().GetWindowManager();
            if (wm == null)
            {
                Logger.error("메인메뉴 - 윈도우가 열려는데 World에 WindowManger가 없다.");
                return;
            }

            // A non-menu window leaves the menu alone. If it is one of the force-close IDs, its ID
            // is passed to CloseWindowAll.
            if (IsWindowInMenu(openedWindow) == false)
            {
                if (IsForceCloseWindowByMenu(openedWindow.GetID()))
                    wm.CloseWindowAll(openedWindow.GetID());
                return;
            }

            var winID = openedWindow.GetID();
            var reservedCloseWinID = openedWindow.GetReserveWhenClose();
            var uniqueID = openedWindow.UniqueID;
            // This first matches by window ID and UniqueID, then falls back to the ID the window
            // reserves for its close, so a window opened on an entry's behalf still highlights
            // that entry. For example, a window with WinID.RelayShop and UniqueID 2 finds the cash
            // shop row, not the relay shop row. With no match, the menu ignores the window.
            var selectedInfo = _subButtonList.Find((x) => x.WinID == winID && x.UniqueID == uniqueID);
            if (selectedInfo == null)
                selectedInfo = _subButtonList.Find((x) => x.WinID == reservedCloseWinID && x.UniqueID == uniqueID);
            if (selectedInfo == null)
                return;

            // Only one menu window stays open. Every other open window that belongs to the menu or
            // is on the force-close list is closed, skipping the one just opened and any IDs the
            // manager cannot resolve.
            var openList = wm.GetOpenWindowList();
            for (int i = 0; i < openList.Count; ++i)
            {
                var win = wm.GetWindow(openList[i]);
                if (win == null)
                    continue;

                if (openList[i] == openedWindow.GetID())
                    continue;

                if (IsWindowInMenu(win) || IsForceCloseWindowByMenu(win.GetID()))
                    wm.CloseWindow(win.GetID());
            }


            // A closed menu goes through the full open path. An open menu refreshes its lock and
            // map state, then moves the main selection, slider and sub highlight to the new
            // entry's category.
            if (_isMenuOpen == false)
            {
                _OpenMainMenu(selectedInfo.Category);
                _SelectSubButton(selectedInfo);
            }
            else
            {
                UpdateContentsVersionUIs();
				 UpdateMenuUI();
                _SelectMainButton(_mainButtonList[(int)selectedInfo.Category].GetComponent<ButtonHandler>());
                _OpenSubMenu(_mainButtonList[(int)selectedInfo.Category].GetComponent<ButtonHandler>());
                _SelectSubButton(selectedInfo);
            }

            // Runs after the menu state is settled: it leaves view mode and closes other-hero
            // menus.
            Singleton<Manager>.Instance.CloseViewMode();
            PO.Logic.RefreshUI.CloseOtherHeroMenu();
        }

        /// <summary>
        /// Called through OnWindowCloseCallback. The menu closes once no window in the open list
        /// belongs to the menu; null entries are skipped.
        /// </summary>
        void _onCloseWindow(WindowBase closedWindow)
        {
            var wm = SingletonMB<World>.Instance.getMainUI().GetWindowManager();
            if (wm == null)
            {
                Logger.error("메인메뉴 - 윈도우가 열렸는데 World에 WindowManger가 없다.");
                return;
            }

            bool isClosed = true;

            var openList = wm.GetOpenWindowList();
            for (int i = 0; i < openList.Count; ++i)
            {
                var win = wm.GetWindow(openList[i]);
                if (win == null)
                    continue;

                if (IsWindowInMenu(win))
                {
                    isClosed = false;
                    break;
                }
            }

            // CloseMainMenu itself returns early if the menu is already hidden.
            if (isClosed)
                CloseMainMenu();
        }

        /// <summary>
        /// A disabled "LabelName" label marks a main button as unavailable, and the click is
        /// dropped before any selection change.
        /// </summary>
        void _OnClickMainButton(ButtonHandler button)
        {
						var lable = Utility.findChildComponent<UILabel>(button.gameObject, "LabelName");
						if (lable.enabled == false)
							return;
				
            _SelectMainButton(button);
            _OpenSubMenu(button);
        }

        /// <summary>
        /// The order of checks matters. First, a locked entry shows its explanation even during the
        /// debounce. Next, the debounce drops clicks that arrive within 0.15 s. Then a repeat click
        /// on the selected entry reopens its window instead of opening it again. Only after all
        /// that are the highlight, badge and open handler applied.
        /// </summary>
        void _OnClickSubButton(ButtonInfo info)
        {
            var subButtonInfo = info;

            if (subButtonInfo.DisabledCallback != null)
            {
                subButtonInfo.DisabledCallback(subButtonInfo.ContentsType);
                return;
            }

            if (_lock_subButtonClick)
                return;
            _lock_subButtonClick = true;

            // The timer starts on every accepted click. A click 0.1 s after the previous one
            // returns at the lock check; one at 0.2 s proceeds.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(SUBBUTTON_CLICK_DELAY_TIME, () =>
            {
                _lock_subButtonClick = false;
            });

            // Same WinID and UniqueID as the current selection, with its window already active:
            // ReOpen it and skip the open handler. If that window is missing or inactive, the
            // normal path runs.
            if (_setectedInfo != null && subButtonInfo.WinID == _setectedInfo.WinID && subButtonInfo.UniqueID == _setectedInfo.UniqueID)
            {
                var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(subButtonInfo.WinID);
                if (window != null && window.IsActive())
                {
                    window.ReOpen();
                    return;
                }
            }

            _SelectSubButton(subButtonInfo);

			// One-time contents badge: once the player opens the entry, the badge is hidden,
			// removed from BadgeManager and saved so it does not return. ContentsType is whatever
			// UpdateContentsVersionUIs last set for this button.
			if (subButtonInfo.Badge != null && BadgeManager.Contain(BadgeType.Contents, (int)subButtonInfo.ContentsType))
			{
				subButtonInfo.Badge.Ones(false);
				BadgeManager.RemoveBadge(BadgeType.Contents, (int)subButtonInfo.ContentsType);
				BadgeManager.SaveData(BadgeType.Contents);
			}

            // The open handler runs last, after the selection is recorded, so _onOpenWindow sees
            // _setectedInfo already set.
            if (subButtonInfo.EnabledCallback != null)
                subButtonInfo.EnabledCallback();
        }

        /// <summary>
        /// Resumes the last selected window with its UniqueID. It falls back to the bag when
        /// nothing is selected or the last choice was exit (WinID.NONE).
        /// </summary>
        public void OpenMainMenu()
        {
            if (_setectedInfo != null && _setectedInfo.WinID != WinID.NONE)
                OpenMainMenu(_setectedInfo.WinID, _setectedInfo.UniqueID);
            else
                OpenMainMenu(WinID.Bag);
        }

        /// <summary>
        /// Public entry for opening at a given window. It returns silently while a QuestInfo window
        /// is enabled or active, during the lock after closing, or when no entry matches the
        /// WinID/UniqueID pair.
        /// </summary>
        public void OpenMainMenu(WinID winId, int uniqueId = 0)
        {
            var mainUI = SingletonMB<World>.Instance.getMainUI();
            if (mainUI != null) 
            {
                var window = mainUI.GetWindow<WinQuestInfo>(WinID.QuestInfo);
                if (window != null)
                {
                    if (window.IsEnabled() || window.IsActive())
                        return;
                }
            }
            
            if (_lock_menuOpenClick)
                return;

            // Opens at the entry's category first so the slider and highlight are in place, then
            // runs the same click path as a tap, including the locked-content and debounce checks.
            var info = _subButtonList.Find((v) => v.WinID == winId && v.UniqueID == uniqueId);
            if (info != null)
            {
                _OpenMainMenu(info.Category);
                _OnClickSubButton(info);
            }
        }
        
        // Hero 등에서 무조건 이 호출을 큐에 저장하기 때문에
        // 공통으로 응답에 응하지 못하는 곳에서는 이 함수를 쓰고 리턴값으로 이후 처리를 해야하는 분기로 추가하였습니다.
        public bool TryOpenMainMenu(WinID winId, int uniqueId = 0)
        {
            // Unlike OpenMainMenu, this skips the QuestInfo and reopen-lock checks. True only
            // means an entry matched, not that its window opened, since _OnClickSubButton can
            // still stop at a locked or debounced click.
            var info = _subButtonList.Find((v) => v.WinID == winId && v.UniqueID == uniqueId);
            if (info != null)
            {
                _OpenMainMenu(info.Category);
                _OnClickSubButton(info);
                return true;
            }

            return false;
        }
        /// <summary>
        /// Shared open path: it resets selection marks, shows the panel, selects the category,
        /// refreshes lock, map and event-badge state, then hides other HUD objects.
        /// </summary>
        void _OpenMainMenu(Category category)
        {
            for (int i = 0; i < _mainButtonList.Count; i++)
            {
                // Shrinks every selection marker first; _SelectMainButton then scales the chosen
                // one back to full size.
                Utility.findChild(_mainButtonList[i], "Selection").transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
            }

            _slideContainer.SetActive(true);
            _frameBG.gameObject.SetActive(true);

            _SelectMainButton(_mainButtonList[(int)category].GetComponent<ButtonHandler>());
            _OpenSubMenu(_mainButtonList[(int)category].GetComponent<ButtonHandler>());

            // Refreshes state before showing choices, because contents-version locks and map-table
            // rules can change between openings.
            UpdateContentsVersionUIs();
            UpdateMenuUI();


            // Clears the debounce so the click that follows in OpenMainMenu or TryOpenMainMenu is
            // not dropped by a leftover timer.
            _lock_subButtonClick = false;

            // Hides the main UI's objects other than the three named prefabs, keeping this menu
            // visible. CloseMainMenu reverses this with ShowGameObjAll.
            SingletonMB<World>.Instance.getMainUI().HideGameObj_ExceptObjs("UIPrefab_WigSystemMessage", "UIPrefab_WigMainMenu", "UIPrefab_WigInviteRVR");

            // Paired with the false call in CloseMainMenu; both pass this widget.
            Options.temporaryLimitRender(this, true);            
            _isMenuOpen = true;
        }

        /// <summary>
        /// Does nothing when the slide container is already inactive, so repeated calls from
        /// window-close events are ignored.
        /// </summary>
        public void CloseMainMenu()
        {
            if (_slideContainer.gameObject.activeSelf == false)
                return;

            SingletonMB<World>.Instance.getMainUI().ShowGameObjAll();
            
            Options.temporaryLimitRender(this, false);

            // Only clears the highlight; _setectedInfo is kept for the next OpenMainMenu().
            _DeselectSubButton(_setectedInfo);

            _slideContainer.SetActive(false);
            _frameBG.gameObject.SetActive(false);

            // Blocks OpenMainMenu for 0.3 s, so a reopen request right after closing is ignored.
            _lock_menuOpenClick = true;
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(MENU_OPEN_DELAY_TIME, () =>
            {
                _lock_menuOpenClick = false;
            });

            // After the menu hides, resources are cleaned, hero HP is refreshed and auto-play is
            // told about the close. The flag drops last.
            SingletonMB<ResourceManager>.Instance.Cleanup();

            PO.Logic.RefreshUI.mainHeroHP();

            SingletonMB<World>.Instance.AutoPlayManager.CheckWhenMenuClose();
            _isMenuOpen = false;
        }

        /// <summary>
        /// WinID.NONE is excluded because the exit entry carries it; otherwise any window reporting
        /// NONE would count as a menu window.
        /// </summary>
        public bool IsWindowInMenu(WinID winId)
        {
            if (winId == WinID.NONE)
                return false;

            return _subButtonList.Exists((v) => v.WinID == winId);
        }

        /// <summary>
        /// These are windows outside the menu that still must not stay open next to a menu window.
        /// WareHouse is also a menu entry, so it counts both ways.
        /// </summary>
        public bool IsForceCloseWindowByMenu(WinID winId)
        {
            if (winId == WinID.Chatting ||
                winId == WinID.WareHouse ||
                winId == WinID.CityFlight ||
                winId == WinID.PopupShop ||
                winId == WinID.Map ||
                winId == WinID.OnedayMission ||
                winId == WinID.ContentsNavi ||
                winId == WinID.GuildRaidBoss ||
                winId == WinID.DamageMeter ||
                winId == WinID.AdReward)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A window counts when either its own ID or its reserved close ID belongs to a menu entry.
        /// </summary>
        public bool IsWindowInMenu(WindowBase window)
        {
            if (IsWindowInMenu(window.GetID()) || IsWindowInMenu(window.GetReserveWhenClose()))
                return true;

            return false;
        }

        /// <summary>
        /// Enlarges the chosen main button to 1.4 times, resets the others, and moves the connector
        /// lines so they point at its row.
        /// </summary>
        void _SelectMainButton(ButtonHandler mainButton)
        {
            for (int i = 0; i < _mainButtonList.Count; i++)
            {
                var button = _mainButtonList[i];
                var select = Utility.findChild(button, "Selection");
                var label = Utility.findChildComponent<UILabel>(button, "LabelName");

                if (mainButton.gameObject == button)
                {
                    button.transform.localScale = new Vector3(1.4f, 1.4f, 1f);
                    select.transform.localScale = Vector3.one;
                }
                else
                {
                    button.transform.localScale = Vector3.one;
                    select.transform.localScale = new Vector3(0.01f, 0.01f, 1f);
                }
            }

            // The line container's y follows the button's grid row. With a cellHeight of 100,
            // Index 3 gives local y -300, converted to world space through the button's parent; x
            // and z stay where the container already is.
            var cellHeight = _mainContainer.GetComponent<UIGrid>().cellHeight;

            var mainPos = mainButton.transform.localPosition;
            mainPos.y = -cellHeight * mainButton.Index;
            mainPos = mainButton.transform.parent.TransformPoint(mainPos);
            mainPos.x = _LineContainer.position.x;
            mainPos.z = _LineContainer.position.z;
            _LineContainer.position = mainPos;

            // The top and bottom lengths split the column around the selected row. Top grows by
            // about 100 per index (0, 93, 193 up to 588) while bottom shrinks the same way; Index
            // 2, for example, gives 193 and 393. Indices outside 0 to 6 leave the lines unchanged.
            switch (mainButton.Index)
            {
                // 0
                case 0:
                    _LineTop.SetLineHeight(0);
                    _LineBottom.SetLineHeight(588);
                    break;
                // 1
                case 1:
                    _LineTop.SetLineHeight(93);
                    _LineBottom.SetLineHeight(493);
                    break;
                // 2
                case 2:
                    _LineTop.SetLineHeight(193);
                    _LineBottom.SetLineHeight(393);
                    break;
                // 3
                case 3:
                    _LineTop.SetLineHeight(293);
                    _LineBottom.SetLineHeight(293);
                    break;
                // 4
                case 4:
                    _LineTop.SetLineHeight(393);
                    _LineBottom.SetLineHeight(193);
                    break;
                // 5
                case 5:
                    _LineTop.SetLineHeight(493);
                    _LineBottom.SetLineHeight(93);
                    break;
                // 6
                case 6:
                    _LineTop.SetLineHeight(588);
                    _LineBottom.SetLineHeight(0);
                    break;
            }
        }

        /// <summary>
        /// Slides the sub grid left one cellWidth per category index. With a cellWidth of 140,
        /// Index 2 puts x at -280, bringing that category's column under the clip region set in
        /// Awake.
        /// </summary>
        void _OpenSubMenu(ButtonHandler mainButton)
        {
            var pos = _subSlider.transform.localPosition;
            pos.x = mainButton.Index * _subSlider.GetComponent<UIGrid>().cellWidth * -1.0f;

            _subSlider.transform.localPosition = pos;
        }

        /// <summary>
        /// Records the selection, then highlights the matching button and resets every other one.
        /// Matching is by GameObject, so only the exact entry lights up even when WinIDs repeat, as
        /// with the relay and cash shops.
        /// </summary>
        void _SelectSubButton(ButtonInfo selectInfo)
        {
            _setectedInfo = selectInfo;

            for (int i = 0; i < _subButtonList.Count; i++)
            {
                var info = _subButtonList[i];
                if (info.ButtonGo == selectInfo.ButtonGo)
                {
                    // "_on" is appended to the stored base name, so a base name "btn_bag" would
                    // become "btn_bag_on". The label also switches to a blue outline.
                    info.ButtonSprite.spriteName = info.ButtonImgName + "_on";
                    info.ButtonLabel.effectColor = new Color32(0, 35, 125, 255);
                    info.ButtonLabel.effectStyle = UILabel.Effect.Outline;
                }
                else
                {
                    _DeselectSubButton(info);
                }
            }
        }

        /// <summary>
        /// Null-safe because CloseMainMenu passes _setectedInfo, which is null before the first
        /// selection and after the map exit callback.
        /// </summary>
        void _DeselectSubButton(ButtonInfo info)
        {
            if (info == null)
                return;

            info.ButtonSprite.spriteName = info.ButtonImgName;
            info.ButtonLabel.effectColor = Color.black;
            info.ButtonLabel.effectStyle = UILabel.Effect.Shadow;
        }

        /// <summary>
        /// Each OnTouch handler fetches its window from WorldMainUI and does nothing if none is
        /// registered. Where addCallbacks is used, the logic callback is attached before Open.
        /// </summary>
        void OnTouchBag()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Bag);
            if (window != null)
            {
                window.addCallbacks(PO.Logic.Items.OnOpenBagWindowTab, null);
                window.Open();
            }
        }

        void OnTouchClassChange()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.ClassChange);
            if (window != null)
            {
                window.Open();
            }
        }

        void OnTouchSkill()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Skill);
            if (window != null)
            {
                window.addCallbacks(PO.Logic.ActiveSkill.OpenedSkillWindow, null);
                window.Open();
            }
        }

        void OnTouchQuest()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.QuestMenu);
            if (window != null)
            {
                window.addCallbacks(PO.Logic.Quest.OpenQuestMenuWindow, null);
                window.Open();
            }
        }

        void OnTouchHallOfHero()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.HallOfHero);
            if (window != null)
                window.Open();
        }

        void OnTouchAchievement()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Achievement);
            if (window != null)
            {
                window.addCallbacks(PO.Logic.Achievement.OpenAchievementWindow, null);
                window.Open();
            }
        }

        void OnTouchTitle()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Title);
            if (window != null)
                window.Open();
        }

        void OnTouchDungeon()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.DungeonSelectAdventure);
            if (window != null)
                window.Open();
        }

        void OnTouchRVR()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.DungeonSelectChallenge);
            if (window != null)
                window.Open();
        }

        void OnTouchFieldBoss()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.FieldBoss);
            if (window != null)
            {
                window.addCallbacks(PO.Logic.FieldBoss.OpenFieldBossWindow, null);
                window.Open();
            }
        }

        void OnTouchFieldRaid()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.FieldRaidInfo);
            if (window != null)
            {
                window.addCallbacks(PO.Logic.FieldRaid.OpenFieldRaidWindow, null);
                window.Open();
            }
        }

        void OnTouchEventDungeon()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.EventDungeon);
            if (window != null)
                window.Open();
        }

        void OnTouchCollection()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Collection);
            if (window != null)
                window.Open();
        }

        void OnTouchEquipGrowth()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.EquipGrowth);
            if (window != null)
                window.Open();
        }

        void OnTouchBlacksmith()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.ItemWork);
            if (window != null)
                window.Open();
        }

        void OnTouchJewellery()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Jewellery);
            if (window != null)
                window.Open();
        }

        void OnTouchSpellPattern()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.SpellPattern);
            if (window != null)
                window.Open();
        }

        void OnTouchTalisman()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Talisman);
            if (window != null)
                window.Open();
        }

        void OnTouchCostume()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Costume);
            if (window != null)
                window.Open();
        }

        void OnTouchRide()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Ride);
            if (window != null)
                window.Open();
        }

        void OnTouchWing()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Wing);
            if (window != null)
                window.Open();
        }        

        void OnTouchPet()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Fairy);
            if (window != null)
                window.Open();
        }
        void OnTouchAgent()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Agent);
            if (window != null)
                window.Open();
        }

        void OnTouchParty()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.PartyFind);
            if (window != null)
                window.Open();
        }

        void OnTouchFriend()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Friend);
            if (window != null)
                window.Open();
        }

        void OnTouchGuild()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Guild);
            if (window != null)
                window.Open();
        }

        void OnTouchGuildActive()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.GuildActive);
            if (window != null)
            {
                // The guild activity window takes its logic through addOpenCallback rather than
                // addCallbacks.
                window.addOpenCallback(PO.Logic.GuildWar.OpenGuildActiveWindow);
                window.Open();
            }
        }        

        void OnTouchAlliance()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Alliance);
            if (window != null)
            {
                window.addCallbacks(PO.Logic.Alliance.OpenAllianceWindow, null);
                window.Open();
            }
        }

        void OnTouchRanking()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Ranking);
            if (window != null)
                window.Open();
        }

        /// <summary>
        /// The relay and cash shops open through shop logic rather than a window lookup, so there
        /// is no null check here.
        /// </summary>
        void OnTouchRelayShop()
        {
            PO.Logic.Shop.OpenRelayShop();
        }

        void OnTouchCashShop()
        {
            PO.Logic.Shop.OpenCashShop();
        }

        /// <summary>
        /// Requires the Shop window to exist, then opens it through shop logic. The last argument,
        /// 3, equals the premium shop entry's UniqueID.
        /// </summary>
        void OnTouchPremiumShop()
        {
            if (Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Shop) != null)
            {
                PO.Logic.Shop.OpenShop(300358, 0, -1, false, false, WinID.NONE, 3);
            }
        }

        void OnTouchRelic()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Relic);
            if (window != null)
                window.Open();
        }

        void OnTouchExchange()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Exchange);
            if (window != null)
                window.Open();
        }

        void OnTouchEvent()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Event);
            if (window != null)
                window.Open();
        }

        void OnTouchMail()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Mail);
            if (window != null)
                window.Open();
        }

        void OnTouchWareHouse()
        {
			
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.WareHouse);
            if (window != null)
			{
				// Registers the warehouse item-list request as an open callback before opening the
				// window.
				window.addOpenCallback(PO.Logic.WareHouse.RequestItemListInWarehouse);
                window.Open();
			}
        }

        void OnTouchOption()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Options);
            if (window != null)
                window.Open();
        }
			 void OnTouchAdvice()
        {
            var window = Singleton<Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetWindow(WinID.Advice);
            if (window != null)
                window.Open();
        }
        /// <summary>
        /// Closes all windows first, then runs either the ExitClickAction override or the map exit.
        /// Only the map path clears _setectedInfo, through its callback, which makes the next
        /// OpenMainMenu() fall back to the bag.
        /// </summary>
        void OnTouchExit()
        {
            // 윈도우 종료 . 경매장 제외한 거의 모든 윈도우를 종료한다.
            var wm = SingletonMB<World>.Instance.getMainUI().GetWindowManager();
            if (wm != null)
                wm.CloseWindowAll();

            if (ExitClickAction != null)
            {
                ExitClickAction();
                return;
            }

            PO.Logic.Map.CheckAndExitWorld(true, () =>
            {
                _setectedInfo = null;
            });
        }

        /// <summary>
        /// Rolls every category's recorded states into one menu badge. New wins outright and ends
        /// the scan; otherwise the result is Always if any badge is Always, and Hide if none is.
        /// For example, {Hide, Always} in Mode plus {New} in Shop gives New. Nothing is sent if
        /// RefreshUI.MainMenuBadge has no listener.
        /// </summary>
        void _OnChangeMenuBadgeState()
        {
            BadgeState state = BadgeState.Hide;

            foreach (var badgeDic in _activedBadgeDic)
            {
                foreach (var badgeInfo in badgeDic.Value)
                {
                    if (badgeInfo.Value == BadgeState.Always)
                        state = BadgeState.Always;

                    if (badgeInfo.Value == BadgeState.New)
                    {
                        state = BadgeState.New;
                        break;
                    }
                }

                // Breaking out of the outer loop as well keeps a found New from being scanned
                // past.
                if (state == BadgeState.New)
                    break;
            }

            if (PO.Logic.RefreshUI.MainMenuBadge != null)
                PO.Logic.RefreshUI.MainMenuBadge(state);
        }

        /// <summary>
        /// Records one badge's new state, then recomputes its category's main badge with the same
        /// priority before updating the overall menu badge. The main badge is reset to Hide first,
        /// so a category whose badges all hide clears.
        /// </summary>
        void _OnChangeSubMenuBadgeState(Category sub, BadgeItem changedBadge, BadgeState changedState)
        {
            if (_activedBadgeDic.ContainsKey(sub) == false)
                _activedBadgeDic.Add(sub, new Dictionary<BadgeItem, BadgeState>());

            if (_activedBadgeDic[sub].ContainsKey(changedBadge) == false)
                _activedBadgeDic[sub].Add(changedBadge, BadgeState.Hide);

            _activedBadgeDic[sub][changedBadge] = changedState;

            _mainBadgeList[(int)sub].SetBadge(BadgeState.Hide);

            foreach (var kv in _activedBadgeDic[sub])
            {
                // Always can be set several times; the break after New keeps a later Always from
                // lowering it.
                if (kv.Value == BadgeState.Always)
                    _mainBadgeList[(int)sub].SetBadge(BadgeState.Always);

                if (kv.Value == BadgeState.New)
                {
                    _mainBadgeList[(int)sub].SetBadge(BadgeState.New);
                    break;
                }
            }

            _OnChangeMenuBadgeState();
        }

        /// <summary>
        /// Per-category adapters that fix the Category argument, since OnChangeState supplies only
        /// the badge and its state.
        /// </summary>
        void _OnChangeCharacterBadgeState(BadgeItem changedBadge, BadgeState changedState)
        {
            var sub = Category.Character;
            _OnChangeSubMenuBadgeState(sub, changedBadge, changedState);
        }

        void _OnChangeModeBadgeState(BadgeItem changedBadge, BadgeState changedState)
        {
            var sub = Category.Mode;
            _OnChangeSubMenuBadgeState(sub, changedBadge, changedState);
        }

        void _OnChangeGrowthBadgeState(BadgeItem changedBadge, BadgeState changedState)
        {
            var sub = Category.Growth;
            _OnChangeSubMenuBadgeState(sub, changedBadge, changedState);
        }

        void _OnChangeDecorationBadgeState(BadgeItem changedBadge, BadgeState changedState)
        {
            var sub = Category.Decoration;
            _OnChangeSubMenuBadgeState(sub, changedBadge, changedState);
        }

        void _OnChangeCommunityBadgeState(BadgeItem changedBadge, BadgeState changedState)
        {
            var sub = Category.Community;
            _OnChangeSubMenuBadgeState(sub, changedBadge, changedState);
        }

        void _OnChangeShopBadgeState(BadgeItem changedBadge, BadgeState changedState)
        {
            var sub = Category.Shop;
            _OnChangeSubMenuBadgeState(sub, changedBadge, changedState);
        }

        void _OnChangeSystemBadgeState(BadgeItem changedBadge, BadgeState changedState)
        {
            var sub = Category.System;
            _OnChangeSubMenuBadgeState(sub, changedBadge, changedState);
        }

        /// <summary>
        /// Public setters that let outside systems drive individual sub-button badges.
        /// </summary>
        public void SetBagBadge(BadgeState state)
        {
            _badgeBag.SetBadge(state);
        }

        public void SetSkilBadge(BadgeState state)
        {
            _badgeSkill.SetBadge(state);
        }

        public void SetQuestBadge(BadgeState state)
        {
            _badgeQuest.SetBadge(state);
        }

        public void SetHallOfHeroBadge(BadgeState state)
        {
            _badgeHallOfHero.SetBadge(state);
        }

        public void SetAchievementBadge(BadgeState state)
        {
            _badgeAchievement.SetBadge(state);
        }

        public void SetTitleBadge(BadgeState state)
        {
            _badgeTitle.SetBadge(state);
        }

        public void SetDungeonBadge(BadgeState state)
        {
            _badgeDungeon.SetBadge(state);
        }

        public void SetRVRBadge(BadgeState state)
        {
            _badgeRVR.SetBadge(state);
        }

        public void SetBossBadge(BadgeState state)
        {
            _badgeBoss.SetBadge(state);
        }

        public void SetRaidBadge(BadgeState state)
        {
            _badgeRaid.SetBadge(state);
        }

        public void SetEventDungeonBadge(BadgeState state)
        {
            _badgeEventDungeon.SetBadge(state);
        }

        public void SetJewelleryBadge(BadgeState state)
        {
            _badgeJewellery.SetBadge(state);
        }

        public void SetItemWorkBadge(BadgeState state)
        {
            _badgeItemWork.SetBadge(state);
        }

        public void SetSpellPatternBadge(BadgeState state)
        {
            _badgeSpellPattern.SetBadge(state);
        }

        public void SetTalismanBadge(BadgeState state)
        {
            _badgeTalisman.SetBadge(state);
        }

        public void SetRideBadge(BadgeState state)
        {
            _badgeRide.SetBadge(state);
        }

        public void SetCostumeBadge(BadgeState state)
        {
            _badgeCostume.SetBadge(state);
        }

        public void SetFairyBadge(BadgeState state)
        {
            _badgeFairy.SetBadge(state);
        }

        public void SetWingBadge(BadgeState state)
        {
            _badgeWing.SetBadge(state);
        }

        public void SetFriendBadge(BadgeState state)
        {
            _badgeFriend.SetBadge(state);
        }

		 public void SetGuildBadge(BadgeState state)
        {
            _badgeGuild.SetBadge(state);
        }


        public void SetGuildActiveBadge(BadgeState state)
        {
            _badgeGuildActive.SetBadge(state);
        }

		 public void SetAllianceBadge(BadgeState state)
        {
            _badgeAlliance.SetBadge(state);
        }

        public void SetRelicBadge(BadgeState state)
        {
            _badgeRelic.SetBadge(state);
        }

        public void SetAgentBadge(BadgeState state)
        {
            _badgeAgent.SetBadge(state);
        }

        public void SetCashShopBadge(BadgeState state)
        {
            _badgeCashShop.SetBadge(state);
        }

        public void SetPremiumShopBadge(BadgeState state)
        {
            _badgePremiumShop.SetBadge(state);
        }

        public void SetMailBadge(BadgeState state)
        {
            _badgeMail.SetBadge(state);
        }

        public void SetEventBadge(BadgeState state)
        {
            _badgeEvent.SetBadge(state);
        }

        public void SetWareHouseBadge(BadgeState state)
        {
            _badgeWarehouse.SetBadge(state);
        }

        /// <summary>
        /// Re-reads open state from ContentsVersionController, then applies it button by button.
        /// Both the cash shop and premium shop buttons follow the CashShop type. Buttons not
        /// listed, such as bag, quest, collection or mail, keep their current state and
        /// DisabledCallback.
        /// </summary>
        public void UpdateContentsVersionUIs()
        {
            Singleton<ContentsVersionController>.Instance.UpdateOpenState(false);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Costume, _buttonCostume);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Ride, _buttonRide);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Wing, _buttonWing);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Guardian, _buttonPet);

            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Friend, _buttonFriend);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Alliance, _buttonAlliance);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Party, _buttonParty);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Guild, _buttonGuild);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Achievement, _buttonAchievement);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Attendance, _buttonEvent);

            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.RelayShop, _buttonRelayShop);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.CashShop, _buttonCashShop);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.CashShop, _buttonPremiumShop);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Raid, _buttonFieldRaid);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Title, _buttonTitle);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Relic, _buttonRelic);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.BlackSmith, _buttonBlacksmith);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Agent, _buttonAgent);

            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.FieldBoss, _buttonFieldBoss);


            _UpdateContentsVersionUI(ZENMERO.ContentsVersionController.ContentsType.HallOfHero, _buttonHallOfHero);

            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Exchange, _buttonExchange);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.SpellPattern, _buttonSpellPattern);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Jewellery, _buttonJewellery);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Warehouse, _buttonWareHouse);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.EventDungeon, _buttonEventDungeon);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.ChangeClass, _buttonClassChange);
            _UpdateContentsVersionUI(ContentsVersionController.ContentsType.Talisman, _buttonTalisman);

        }

        /// <summary>
        /// Each button has three outcomes. If it is not server-open, it is hidden. If it is open,
        /// it is enabled, its badge shows, and the one-time badge is raised if BadgeManager still
        /// holds one. If it is server-open but locked, it is greyed, its badge is hidden, and
        /// clicks are routed to OnDisableButtonClick. The button must be in _subButtonList.
        /// </summary>
        void _UpdateContentsVersionUI(ContentsVersionController.ContentsType contentsType, GameObject button)
        {
            ContentsInfo contentsInfo = Singleton<ContentsVersionController>.Instance.contentsInfos[contentsType];
            if (contentsInfo.isServerOpen)
            {
                button.SetActive(true);
                var buttonHandler = button.GetComponent<ButtonHandler>();
                var uiInfo = _subButtonList.Find((v) => v.ButtonGo == button);
                uiInfo.ContentsType = contentsType;

                if (contentsInfo.isOpen)
                {
                    buttonHandler.IsDisableColor = false;
                    // Clearing DisabledCallback is what lets an unlocked entry pass the first
                    // check in _OnClickSubButton.
                    uiInfo.DisabledCallback = null;

                    if (uiInfo.Badge != null)
                    {
                        uiInfo.Badge.Show();

						if (BadgeManager.Contain(BadgeType.Contents, (int)uiInfo.ContentsType))
						{
							uiInfo.Badge.Ones(true);
						}
                    }
                }
                else
                {
                    buttonHandler.IsDisableColor = true;
                    uiInfo.DisabledCallback = OnDisableButtonClick;

                    if(uiInfo.Badge != null)
                        uiInfo.Badge.Hide();
                }
            }
            else
            {
                // A hidden button keeps its previous ContentsType and DisabledCallback.
                button.SetActive(false);
            }
        }

        /// <summary>
        /// Applies map-table rules. Rows for the current map type with Enabled 0 grey out main or
        /// sub buttons, either on every map of that type (TargetMapID 0) or on one map only, and
        /// make their click push the row's message when it is nonzero. Nothing here turns a button
        /// back on. It ends by applying event probability badges.
        /// </summary>
        public void UpdateMenuUI()
        {
            ChangeMapInfo cmapInfo = SingletonMB<World>.Instance.CurrentMapInfo;
            int mapType;
            // Dungeon maps use the fixed type 5 instead of the map table's type.
            if (cmapInfo.MapType == MapType.Dungeon)
            {
                mapType = 5;
            }
            else
            {
                PParam3.PParamData_One.Data_Map data = PParam.Instance.GetData_Map(cmapInfo.ResourceID);
                mapType = data.Type;
            }

            var mainMenuControlDatas = PParam.FindDataList<int, PParam3.PParamData_One.Data_MainMenuUIControll>(PParam.Instance.GetAllData_MainMenuUIControll(), (v) => v.MapType == mapType);
            for (int i = 0; i < mainMenuControlDatas.Count; i++)
            {
                // Enabled 가 0일 때만 UI 비활성화 시키기
                if (mainMenuControlDatas[i].Enabled == 0)
                {
                    PParam3.PParamData_One._ID_MainMenuType mainMenuType = (PParam3.PParamData_One._ID_MainMenuType)mainMenuControlDatas[i].MainMenuType;
                    if (mainMenuControlDatas[i].TargetMapID == 0 || mainMenuControlDatas[i].TargetMapID == cmapInfo.ResourceID)
                    {
                        // Expects a main button whose MainMenuType matches; the first match is
                        // used.
                        var button = _mainButtonList.FindAll((v) => v.GetComponent<MainMenuType>().GetMainMenuType() == mainMenuType)[0];
                        button.GetComponent<ButtonHandler>().IsDisableColor = true;
                        int msg = mainMenuControlDatas[i].Msg;
                        // msg is a local declared inside the loop, so each lambda keeps its own
                        // row's message.
                        ButtonHandler.Click(button, (handler) => { if (msg != 0) SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(msg); });
                    }
                }
            }

            var subMenuControlDatas = PParam.FindDataList<int, PParam3.PParamData_One.Data_SubMenuUIControll>(PParam.Instance.GetAllData_SubMenuUIControll(), (v) => v.MapType == mapType);
            for (int i = 0; i < subMenuControlDatas.Count; i++)
            {
                if (subMenuControlDatas[i].Enabled == 0)
                {
                    PParam3.PParamData_One._ID_SubMenuType subMenuType = (PParam3.PParamData_One._ID_SubMenuType)subMenuControlDatas[i].SubMenuType;
                    if (subMenuControlDatas[i].TargetMapID == 0 || subMenuControlDatas[i].TargetMapID == cmapInfo.ResourceID)
                    {
                        // Expects a sub button whose SubMenuType matches; the first match in
                        // _subButtonList order is used.
                        var button = _subButtonList.FindAll((v) => v.ButtonGo.GetComponent<SubMenuType>().GetSubMenuType() == subMenuType)[0].ButtonGo;
                        button.GetComponent<ButtonHandler>().IsDisableColor = true;
                        int msg = subMenuControlDatas[i].Msg;
                        ButtonHandler.Click(button, (handler) => { if (msg != 0) SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(msg); });
                    }
                }
            }

			//확률 이벤트 뱃지
			bool isChanged = false;
			var eventContainer = Singleton<Account>.Instance.EventContainer;
			var controlTypes = Enum.GetValues(typeof(PParam3.PParamData_One.ProbControlType));

			// Every ProbControlType with data in the account's event container is forwarded to
			// _Action_EventProbChange.
			for (int i = 0; i < controlTypes.Length; i++)
			{
				var controlType = (PParam3.PParamData_One.ProbControlType)controlTypes.GetValue(i);
				var eventProbData = eventContainer.GetEventProbData(controlType);

				if (eventProbData != null)
				{
					isChanged = true;
					_Action_EventProbChange(eventProbData);
				}
			}

			if (!isChanged)
			{
				_Action_EventProbChange(null);
			}
        }

        /// <summary>
        /// Explains why a locked entry cannot be used. A level requirement not yet met takes
        /// precedence over a quest requirement, and class change uses its own level message. If
        /// neither check fails, nothing is shown.
        /// </summary>
        void OnDisableButtonClick(ContentsVersionController.ContentsType contentsType)
        {
            ContentsInfo contentsInfo = Singleton<ContentsVersionController>.Instance.contentsInfos[contentsType];

            // 레벨이 더 높을경우
            if (contentsInfo.RequireOpenLevel != 0 && contentsInfo.IsCheckLevel == false)
            {
                if (contentsType == ZENMERO.ContentsVersionController.ContentsType.ChangeClass)
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(849995, contentsInfo.RequireOpenLevel);
                else
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(84480, contentsInfo.RequireOpenLevel);
            }
            else if (contentsInfo.RequireQuestID != 0 && contentsInfo.IsCheckQuest == false)
            {
                PO.Logic.Quest.ShowUncompletedQuestMessage(contentsInfo.RequireQuestID);
            }                
        }

        /// <summary>
        /// Clears static state so later code does not see this destroyed instance's callbacks or a
        /// stale open flag.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            OnWindowOpenCallback = null;
            OnWindowCloseCallback = null;
            _isMenuOpen = false;

            BadgeManager.Action_EventProb_Reset -= _Action_EventProbReset;
            BadgeManager.Action_EventProb_Change -= _Action_EventProbChange;
        }

        /// <summary>
        /// Turns off the event mark on all seven main badges and on the exchange badge; item work
        /// and talisman are null-checked.
        /// </summary>
        private void _Action_EventProbReset()
        {
            _badge_main_character.SetActiveEventProbBadge(false);
            _badge_main_adventure.SetActiveEventProbBadge(false);
            _badge_main_groth.SetActiveEventProbBadge(false);
            _badge_main_decoration.SetActiveEventProbBadge(false);
            _badge_main_community.SetActiveEventProbBadge(false);
            _badge_main_shop.SetActiveEventProbBadge(false);
            _badge_main_system.SetActiveEventProbBadge(false);
            _badgeExchange.SetActiveEventProbBadge(false);

            if (_badgeItemWork != null) _badgeItemWork.SetActiveEventProbBadge(false);
            if (_badgeTalisman != null) _badgeTalisman.SetActiveEventProbBadge(false);
        }

        /// <summary>
        /// Maps an event type to the badges it marks. Item enchant, break and plus-enchant events
        /// mark growth and item work. Talisman enchant and succession events mark growth and
        /// talisman. Dragon-blood synthesis events mark shop and exchange. Other types change
        /// nothing. The growth main badge takes the Active value of whichever growth event arrives
        /// last.
        /// </summary>
        private void _Action_EventProbChange(BadgeManager.EventProbData bonusData)
        {
            if (bonusData == null)
                return;

            var eventType = bonusData.EventType;

            if (eventType == PParam3.PParamData_One.ProbControlType.ProbControlType_EnchantItem_1 ||
                eventType == PParam3.PParamData_One.ProbControlType.ProbControlType_EnchantItem_2 ||
                eventType == PParam3.PParamData_One.ProbControlType.ProbControlType_BreakItem_1 ||
                eventType == PParam3.PParamData_One.ProbControlType.ProbControlType_BreakItem_2 ||
                eventType == PParam3.PParamData_One.ProbControlType.ProbControlType_PlusEnchant_1 ||
                eventType == PParam3.PParamData_One.ProbControlType.ProbControlType_PlusEnchant_2)
            {
                _badge_main_groth.SetActiveEventProbBadge(bonusData.Active);
                if (_badgeItemWork != null)
                    _badgeItemWork.SetActiveEventProbBadge(bonusData.Active);
            }

            if (eventType == PParam3.PParamData_One.ProbControlType.ProbControlType_TalismanEnchant_1 ||
                eventType == PParam3.PParamData_One.ProbControlType.ProbControlType_TalismanEnchant_2 ||
                eventType == PParam3.PParamData_One.ProbControlType.ProbControlType_TalismanSuccession_1 ||
                eventType == PParam3.PParamData_One.ProbControlType.ProbControlType_TalismanSuccession_2)
            {
                _badge_main_groth.SetActiveEventProbBadge(bonusData.Active);
                if (_badgeTalisman != null)
                    _badgeTalisman.SetActiveEventProbBadge(bonusData.Active);
            }

            if (eventType == PParam3.PParamData_One.ProbControlType.ProbControlType_ImmortalDragonBloodSynthesis_1 ||
                eventType == PParam3.PParamData_One.ProbControlType.ProbControlType_ImmortalDragonBloodSynthesis_2 ||
                eventType == PParam3.PParamData_One.ProbControlType.ProbControlType_ImmortalDragonBloodSynthesis_3)
            {
                _badge_main_shop.SetActiveEventProbBadge(bonusData.Active);
                _badgeExchange.SetActiveEventProbBadge(bonusData.Active);
            }
        }

        /// <summary>
        /// (1) 컨텐츠별 히든/블록처리 처리를 위한 함수
        /// (2) 컨텐츠별 히든/블록처리가 확정되고 변경될 경우(즉 재사용 여부가 변경될 경우) 함수 내에서 해당 처리 정리 필요
        /// </summary>
        private void _SetContentHideSubCategory()
        {
            // 1. 보석세공 방 히든처리
            bool isColJewellery = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_Jewellery);
            // This only ever deactivates buttons. Since update runs it every frame, the button
            // stays hidden for as long as the hide info is false.
            if (isColJewellery == false)
            { _buttonJewellery.SetActive(false); }

            // 2. 신화의 방패 방 히든처리
            bool isColTalisman = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_Talisman);
            if (isColTalisman == false)
            { _buttonTalisman.SetActive(false); }

            // 3. 컬랙션 히든처리
            bool isColCollection = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_Collection);
            // Collection is not handled by UpdateContentsVersionUIs, so this check is the only
            // thing that hides it.
            if (isColCollection == false)
            { _buttonDogam.SetActive(false); }
        }
    }
}
