/*
 * A title window with four category tabs that hosts the title state and title list widgets. On
 * open it copies the current title id into the temporary slot, remembers the selection flag and
 * badge count, and asks `Logic.Title` to refresh. Each tab touch clears the badge of the tab being
 * left, switches `_currentTab` and refreshes the list. On close it sends a select request only if
 * the selection changed, clears the current tab's badge, and saves badge data when the count
 * differs from the one at opening. Escape closes the widgets' popups before the window itself.
 */
using UnityEngine;

namespace PO.UI
{
    public class WinTitle : WindowBase
    {
        /// <summary>
        /// Growth to Adventure are 1 to 4, the same keys `RefreshBadge` checks as i + 1 for
        /// `Badge[i]`.
        /// </summary>
        public enum TabType
        {
            None,
            Growth,
            Item,
            Combat,
            Adventure,
            MAX
        }

        public WinTitle()
            : base(WinID.Title,
                   PO.UpdateType.None)
        {
        }	
        
        [SerializeField]
        private GameObject GrowthTab;
        [SerializeField]
        private GameObject ItemTab;
        [SerializeField]
        private GameObject CombatTab;
        [SerializeField]
        private GameObject AdventureTab;
        
        [SerializeField]
        private System.Collections.Generic.List<BadgeItem> Badge;
        
        [SerializeField]
        private WigTitleState _wigState;
        [SerializeField]
        private WigTitleList _wigList;

        private bool     _selectedTitle = false;
        private int      _badgeCount = 0;
        private TabType _currentTab = TabType.Growth;

        protected override void Awake()
        {
            base.Awake();

			ButtonHandler.Click(GrowthTab, v =>
			{
				OnTouchGrowthTab();
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(ItemTab, v =>
            {
                OnTouchItemTab();
            }).UseTab(null, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(CombatTab, v =>
            {
                OnTouchCombatTab();
            }).UseTab(null, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(AdventureTab, v =>
            {
                OnTouchAdventureTab();
            }).UseTab(null, "SpriteDecoActive", "LabelButton");
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();
            
            // Edits during the window work on the temporary id; the current id is only compared
            // against it at close.
            Account.Instance.TitleContainer.TempTitlePParamID = Account.Instance.TitleContainer.CurrentTitlePParamID;
            _selectedTitle = Account.Instance.TitleContainer.SelectedTitle;

			Logic.Title.RefreshUI();
			_badgeCount = BadgeManager.GetDataCount(BadgeType.Title);
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();
            
            // A request is sent if the on/off state changed, or if the selection stayed on but the
            // temporary id differs from the current one.
            if( _selectedTitle != Account.Instance.TitleContainer.SelectedTitle 
                || (_selectedTitle && Account.Instance.TitleContainer.TempTitlePParamID != Account.Instance.TitleContainer.CurrentTitlePParamID))
            {
                Logic.Title.ReqSelectTitle();
            }
            
            // The tab showing at close loses its badge as well, not only tabs that were left.
            BadgeManager.RemoveBadge(BadgeType.Title, (int)_currentTab);
            Logic.Title.RefreshBadge();
            // Badge data is saved only when the count changed since the window opened.
            if (_badgeCount != BadgeManager.GetDataCount(BadgeType.Title))
			{
				BadgeManager.SaveData(BadgeType.Title);
			}
        }

		public TabType GetCurrentTabType ()
        {
            return _currentTab;
        }

        private void OnTouchGrowthTab()
        {
            // The badge is removed for the tab being left, so this must run before `_currentTab`
            // is reassigned.
            BadgeManager.RemoveBadge(BadgeType.Title, (int)_currentTab);
            _currentTab = TabType.Growth;
            Logic.Title.RefreshList();
        }
        
        private void OnTouchItemTab()
        {
            BadgeManager.RemoveBadge(BadgeType.Title, (int)_currentTab);
            _currentTab = TabType.Item;
            Logic.Title.RefreshList();
        }
        
        private void OnTouchCombatTab()
        {
            BadgeManager.RemoveBadge(BadgeType.Title, (int)_currentTab);
            _currentTab = TabType.Combat;
            Logic.Title.RefreshList();
        }
        
        private void OnTouchAdventureTab()
        {
            BadgeManager.RemoveBadge(BadgeType.Title, (int)_currentTab);
            _currentTab = TabType.Adventure;
            Logic.Title.RefreshList();
        }
        
				public void RefreshBadge()
				{
					for (int i = 0; i < Badge.Count; i++)
					{
						// Badge entries are matched by list position, so the serialized `Badge`
						// list must be ordered like the tabs.
						bool result = BadgeManager.Contain(BadgeType.Title, i + 1);
						Badge[i].SetBadge(result ? BadgeState.New : BadgeState.Hide);
					}
				}
        
       public override void OnEscapeKeyByListner()
        {
            // Order matters: the state popup closes first, then the list popup, and only then the
            // window.
            if (this._wigState.CloseByEsc())
            {
                return;
            }
            if (this._wigList.CloseByEsc())
            {
                return;
            }
            base.OnEscapeKeyByListner();
        }
    }
}
