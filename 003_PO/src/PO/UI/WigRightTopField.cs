/*
 * Drives the top-right button bar of the world HUD. Awake registers with the escape manager and
 * points the RefreshUI static delegates at this instance's badge and button setters. It also
 * subscribes to BadgeManager's event-probability change and decides whether the contents-navi
 * button shows. Start wires the click handlers and sets the first state of the event badge, the
 * restore button and the dungeon button. Buttons either open the main menu at a window, open a
 * window from the main UI, or (restore) request a list first and open its window in the callback.
 * Escape and back presses leave the world unless a quest, portrait or model talk box is open.
 */
using UnityEngine;
using System;
using DG.Tweening;
using PO.Logic;
using PParam3;
namespace PO.UI
{
    /// <summary>
    /// Implements IEscapeKeyListener so the escape manager can call OnTouchEscapeKey once Awake has
    /// registered it.
    /// </summary>
    public class WigRightTopField : Widget, IEscapeKeyListener
    {
        [SerializeField]
        private GameObject _buttonMainMenu;

        [SerializeField]
        private GameObject _buttonContentsView;

        [SerializeField]
        private GameObject _buttonMail;

        [SerializeField]
        private GameObject _buttonCashShop;

        [SerializeField]
        private GameObject _buttonBag;

        [SerializeField]
        private GameObject _buttonDungeon;

        [SerializeField]
        private GameObject _buttonRestoreBeyondExp;

        [SerializeField]
        private BadgeItem _badgeMainMenu;

        [SerializeField]
        private BadgeItem _badgeMail;

        [SerializeField]
        private BadgeItem _badgeContentsNavi;

        /// <summary>
        /// Handle returned by EscapeManager.AddListner in Awake; OnDestroy releases it if it was
        /// set.
        /// </summary>
        private EscapeListenerInfo _escapeInfo;

        /// <summary>
        /// Passes UpdateType.None to Widget, unlike the megaphone chat area, which passes
        /// UpdateType.Update because it overrides update.
        /// </summary>
        public WigRightTopField()
            : base(UpdateType.None)
        {
        }

		/// <summary>
		/// Any code can assign this action, but only code inside this class can read it.
		/// </summary>
		public static Action OpenWinEventAttendCallack { private get; set; }

		protected override void Awake()
		{
			base.Awake();
            // The returned handle is kept so the listener can be released in OnDestroy.
            _escapeInfo = World.Instance.EscapeManager.AddListner(this);
            // The main menu badge starts hidden until something calls SetMainBadge through
            // RefreshUI.
            _badgeMainMenu.SetBadge(BadgeState.Hide);
            // These static delegates let other code update badges without holding a reference to
            // this widget. If another instance runs Awake later, its methods replace these.
            RefreshUI.MainMenuBadge = SetMainBadge;
            RefreshUI.MailBadge = SetMailBadge;
            RefreshUI.ContentsNaviBadge = SetContentsNaviBadge;
            RefreshUI.SetBeyondExpButtonState = SetRestoreBeyondExpButtonState;
            // Paired with the unsubscribe in OnDestroy. The handler expects a null or valid
            // EventProbData.
            BadgeManager.Action_EventProb_Change += _Action_EventProbChange;

            // The contents-navi button is shown only while the container reports that not every
            // entry is completed.
            ShowHideContentsNaviBtn(!Account.Instance.ContentsNaviContainer.AllCompleted);
        }

		protected override void Start()
        {
            base.Start();
			
            // Click handlers are attached in Start, after Awake has already run the badge and
            // escape setup.
            ButtonHandler.Click(_buttonMainMenu, (e) => { _ClickMainMenu(); });

            ButtonHandler.Click(_buttonContentsView, (e) => { _clickContentsView(); });

            ButtonHandler.Click(_buttonMail, (e) => { _clickMail(); });

            ButtonHandler.Click(_buttonCashShop, (e) => { _clickCashShop(); });

            ButtonHandler.Click(_buttonBag, (e) => { _clickBag(); });

            ButtonHandler.Click(_buttonDungeon, (e) => { _clickDungeon(); });

            ButtonHandler.Click(_buttonRestoreBeyondExp, (e) => { _clickRestoreBeyondExp(); });

            // isActive records whether any probability event was found, so the badge can be
            // cleared when none exists.
            bool isActive = false;
            var container = Account.Instance.EventContainer;
            // Walks every ProbControlType value in declaration order and asks the event container
            // for data of each type.
            var probTypes = Enum.GetValues(typeof(PParamData_One.ProbControlType));
            for (int j = 0, jMax = probTypes.Length; j < jMax; ++j)
            {
                var type = (PParamData_One.ProbControlType)probTypes.GetValue(j);
                var eventProbData = container.GetEventProbData(type);
                if (eventProbData != null)
                {
                    isActive = true;
                    // Only the first type with data is applied before the loop breaks. For
                    // example, if the first such type is TalismanEnchant_1 with Active true, the
                    // main menu event badge turns on. Later types wait for a BadgeManager change
                    // event.
                    _Action_EventProbChange(eventProbData);
                    break;
                }
            }

            if (!isActive)
            {
                // Passing null takes the handler's first branch, which hides the event badge.
                _Action_EventProbChange(null);
            }

			// A null list counts as empty. The button shows only when the current hero has at
			// least one restore entry.
			if(Account.Instance.CurrentHeroRestoreBeyondExpDataList == null || Account.Instance.CurrentHeroRestoreBeyondExpDataList.Count == 0)
			{
				_buttonRestoreBeyondExp.SetActive(false);
			}
			else
			{
				_buttonRestoreBeyondExp.SetActive(true);
			}

            // In OutLawField mode the dungeon button is hidden. In other modes Start leaves its
            // active state as it is.
            if(World.Instance.getCurrentGameModeType() == GameMode.Type.OutLawField)
            {
                _buttonDungeon.SetActive(false);
            }
        }

        public void OnTouchEscapeKey()
        {
            // While any of these three talk boxes is open, escape does nothing, so it cannot exit
            // the world behind the dialogue.
            if (TalkBoxManager.Instance.IsBoxOpen(eTalkBoxType.Quest) || TalkBoxManager.Instance.IsBoxOpen(eTalkBoxType.Portrait) || TalkBoxManager.Instance.IsBoxOpen(eTalkBoxType.Model))
            {
                return;
            }

			PO.Logic.Map.CheckAndExitWorld();
        }

        /// <summary>
        /// If the main UI has no WigMainMenu, the click is ignored.
        /// </summary>
        private void _ClickMainMenu()
        {
            var mainMenu = World.Instance.getMainUI().WigMainMenu;
            if( mainMenu != null)
            {
                mainMenu.OpenMainMenu();
            }
        }

        private void _clickContentsView()
        {
            var winPop = World.Instance.getMainUI().GetWindow<WinContentsNavi>(WinID.ContentsNavi);
            winPop.Open();
        }

        private void _clickMail()
        {
            var mainMenu = World.Instance.getMainUI().WigMainMenu;
            if( mainMenu != null)
            {
                // Opens the main menu straight at the Mail window, passing 0 as the second
                // argument.
                mainMenu.OpenMainMenu(WinID.Mail, 0);
            }
        }

        private void _clickCashShop()
        {
            var mainMenu = World.Instance.getMainUI().WigMainMenu;
            if( mainMenu != null)
            {
                // Opens the main menu at the Shop window with 3 as the second argument.
                mainMenu.OpenMainMenu( WinID.Shop , 3);
            }
        }

        private void _clickBag()
        {
            // Gets the bag window through Manager's WorldMainUI. The tab callback is added before
            // Open so it is in place when the window opens.
            var winPop = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.Bag);
            if( winPop != null)
            {
                winPop.addCallbacks(Logic.Items.OnOpenBagWindowTab);
                winPop.Open();
            }
        }
        private void _clickDungeon()
        {
            var winPop = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.DungeonSelectAdventure);
            if( winPop != null)
            {
                winPop.Open();
            }
        }

        private void _clickRestoreBeyondExp()
        {
			// The window opens only inside the completion callback, so it appears after
			// Req_RestoreBeyondExpList finishes.
			Account.Instance.Req_RestoreBeyondExpList(()=>
			{
				var winPop = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.RestoreBeyondExp);
				if( winPop != null)
				{
					winPop.Open();
				}
			});
        }

		/// <summary>
		/// Uses the same talk-box guard as OnTouchEscapeKey. It returns false when a talk box
		/// blocks the action and true after CheckAndExitWorld runs, so the caller can tell whether
		/// the press was used.
		/// </summary>
		public override bool OnTouchBackButton()
		{
			if (TalkBoxManager.Instance.IsBoxOpen(eTalkBoxType.Quest) || TalkBoxManager.Instance.IsBoxOpen(eTalkBoxType.Portrait) || TalkBoxManager.Instance.IsBoxOpen(eTalkBoxType.Model))
			{
				return false;
			}

			PO.Logic.Map.CheckAndExitWorld();
			return true;
		}

		/// <summary>
		/// Reached through RefreshUI.MainMenuBadge. Returns without effect if the badge reference
		/// is missing.
		/// </summary>
		public void SetMainBadge(BadgeState state)
		{
			if(_badgeMainMenu == null)
			{
				return;
			}
			_badgeMainMenu.SetBadge(state);
		}
		
		public void SetMailBadge(BadgeState state)
		{
			if(_badgeMail == null)
			{
				return;
			}
			_badgeMail.SetBadge(state);
		}
        
        public void SetContentsNaviBadge(BadgeState state)
        {
            if(_badgeContentsNavi == null)
            {
                return;
            }
			_badgeContentsNavi.SetBadge(state);
        }

        /// <summary>
        /// Reached through RefreshUI.SetBeyondExpButtonState. It shows or hides the restore button
        /// after Start has set its first state.
        /// </summary>
        public void SetRestoreBeyondExpButtonState(bool state)
        {
			if(_buttonRestoreBeyondExp != null)
			{
				_buttonRestoreBeyondExp.SetActive(state);
			}
        }
		
		/// <summary>
		/// Undoes what Awake set up: the BadgeManager subscription and, if present, the escape
		/// listener registration.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
            BadgeManager.Action_EventProb_Change -= _Action_EventProbChange;
            if (_escapeInfo != null)
                _escapeInfo.Release();
		}

        /// <summary>
        /// Null hides the event badge and returns. Otherwise only two groups of types set the
        /// badge, to bonusData.Active: enchant, break, dragon-blood synthesis and plus-enchant
        /// types, or the talisman enchant and succession types. Any other type leaves the badge
        /// unchanged. For example, BreakItem_2 with Active false hides the badge.
        /// </summary>
        private void _Action_EventProbChange(BadgeManager.EventProbData bonusData)
        {
            if(bonusData == null)
            {
                if( _badgeMainMenu != null)
                {
                    _badgeMainMenu.SetActiveEventProbBadge(false);
                }
                return;
            }
			if (bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_EnchantItem_1
                || bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_EnchantItem_2
                || bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_BreakItem_1
                || bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_BreakItem_2
                || bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_ImmortalDragonBloodSynthesis_1
                || bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_ImmortalDragonBloodSynthesis_2
                || bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_ImmortalDragonBloodSynthesis_3
                || bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_PlusEnchant_1
                || bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_PlusEnchant_2)
            {
               if( _badgeMainMenu != null)
               {
                   if( bonusData != null)
                   {
                       _badgeMainMenu.SetActiveEventProbBadge(bonusData.Active);
                   }
                   else
                   {
                       _badgeMainMenu.SetActiveEventProbBadge(false);
                   }
               }
            }
			
            // The second group, the talisman types, applies the same Active-driven badge update as
            // the first.
            if( bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_TalismanEnchant_1
                || bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_TalismanEnchant_2
                || bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_TalismanSuccession_1
                || bonusData.EventType == PParamData_One.ProbControlType.ProbControlType_TalismanSuccession_2)
            {
               if( _badgeMainMenu != null)
               {
                   if( bonusData != null)
                   {
                       _badgeMainMenu.SetActiveEventProbBadge(bonusData.Active);
                   }
                   else
                   {
                       _badgeMainMenu.SetActiveEventProbBadge(false);
                   }
               }
            }
        }

        /// <summary>
        /// Called from Awake with the inverse of AllCompleted. It uses _buttonContentsView
        /// directly, without the null check the badge setters have.
        /// </summary>
        public void ShowHideContentsNaviBtn(bool isOn)
        {
            _buttonContentsView.SetActive(isOn);
        }
    }
}
