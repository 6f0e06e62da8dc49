/*
 * Shows the item-work list filtered into weapon, armor and accessory tabs, with a sort setting
 * remembered for each tab. Tab clicks, the sort box callback and SetItemWorkTabList all lead to
 * Refresh. Refresh filters _itemWorkList by the current tab's middle category, sorts it through
 * the account's item container and rebuilds the grid. It then re-marks the selected slot and dims
 * slots whose item data has a positive PeriodOfUse. Awake must run before any tab or sort use,
 * because it fills _currentSorting. Tab badges are set separately by the two UpdateBadge
 * overloads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI {

	public class WigHaveItemArea_ItemWork : WigHaveItemArea
	{
		/// <summary>
		/// The values must stay 0, 1, 2 in this order: Awake and OnCloseWindowDone cast loop
		/// indices to Tab, and UpdateBadge uses _badgeList[0..2] as Weapon, Armor, Accessory.
		/// </summary>
		public enum Tab
		{
			Weapon   = 0,
			Armor    = 1,
			Accessory= 2,
		}

		[SerializeField]	GameObject	_tabWeapon;
		[SerializeField]	GameObject	_tabArmor;
		[SerializeField]	GameObject	_tabAccessory;
		/// <summary>
		/// When badges are shown, UpdateBadge indexes entries 0, 1 and 2 directly, so this list
		/// needs at least three entries in tab order; hiding loops over whatever count it has.
		/// </summary>
		[SerializeField]	List<BadgeItem>	_badgeList 	= null;
		[SerializeField] ItemSorting _itemSorting = null;

		private Tab												_currentTab;
		/// <summary>
		/// Holds one SortType per tab. The entries are changed in place by _sortCallback and
		/// OnCloseWindowDone, so each tab keeps its own choice across tab switches.
		/// </summary>
		private Dictionary< Tab, SortType >						_currentSorting = new Dictionary<Tab, SortType>( Comparer.ItemWorkTabComparer.Instance );
		/// <summary>
		/// SetItemWorkTabList stores the caller's list itself. Filtering uses FindAll, which builds
		/// new lists, so sorting never reorders this list.
		/// </summary>
		private List<Item>										_itemWorkList	= new List<Item>();
		/// <summary>
		/// Matched against slots by Idx; null means no slot gets a check mark.
		/// </summary>
		private Item											_selectedItem	= null;
		/// <summary>
		/// Starts false, so UpdateBadge hides every badge until ShowBadge(true) is called.
		/// </summary>
		private bool											_showBadge		= false;

		protected override void Awake()
		{
			base.Awake();

			// Each click goes to _SelectTab, which ignores a click on the tab that is already
			// current.
			ButtonHandler.Click(_tabWeapon, delegate(ButtonHandler v)		{ _SelectTab(Tab.Weapon); } ).UseTab( null, "SpriteDecoActive", "LabelButton" );
			ButtonHandler.Click(_tabArmor, delegate(ButtonHandler v)		{ _SelectTab(Tab.Armor); } ).UseTab( null, "SpriteDecoActive", "LabelButton" );
			ButtonHandler.Click(_tabAccessory, delegate(ButtonHandler v)	{ _SelectTab(Tab.Accessory); } ).UseTab( null, "SpriteDecoActive", "LabelButton" );			

			// Gives every tab Basic sorting with order 1, which _itemSort reads as ascending.
			// Dictionary.Add throws on a duplicate key, so this relies on Awake running once per
			// instance.
			for ( int i = 0; i < Enum.GetNames( typeof( Tab ) ).Length; ++i ) {
				_currentSorting.Add( (Tab)i, new SortType( ItemSortType.Basic, 1 ) );
			}

			// Any change made in the sort box reaches _sortCallback, which updates only the
			// current tab's entry.
			_itemSorting.SetCallback( _sortCallback );
		}

		public override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();

			// _currentTab may have been set earlier by ItemMiddleCategoryToTab, which does not
			// touch the toggles. This switch makes the visible toggle match it, and the sort box
			// is then rebuilt for that tab.
			switch ( _currentTab ) {
			case Tab.Weapon:
				_tabWeapon.GetComponent<UIToggle>().Set( true, true );
				break;

			case Tab.Armor:
				_tabArmor.GetComponent<UIToggle>().Set( true, true );
				break;

			case Tab.Accessory:
				_tabAccessory.GetComponent<UIToggle>().Set( true, true );
				break;
			}

			_initSortBoxByTab( _currentTab );
		}

		public override void OnCloseWindowDone()
		{
			base.OnCloseWindowDone();
			_itemSorting.Close();

			// Only Type goes back to Basic. Order is kept, so a tab reopened later still uses its
			// last ascending or descending choice.
			for ( int i = 0; i < Enum.GetNames( typeof( Tab ) ).Length; ++i ) {
				_currentSorting[(Tab)i].Type = ItemSortType.Basic;
			}
		}

		/// <summary>
		/// Only stores the tab, without refreshing or moving a toggle, so it takes effect on the
		/// next OnOpenWindowDone or Refresh. Any other category leaves the current tab unchanged.
		/// </summary>
		public void ItemMiddleCategoryToTab(PParam3.PParamData_One.ItemMiddleCategory middle)
		{
			switch(middle)
			{
				case PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon:	_currentTab = Tab.Weapon;	break;
				case PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor:		_currentTab = Tab.Armor;	break;
				case PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory:	_currentTab = Tab.Accessory;	break;
			}
		}

		private void _SelectTab( Tab select )
		{
			// Reselecting the current tab does no sort box rebuild and no refresh.
			if ( _currentTab == select )	return;

			_currentTab = select;

			_initSortBoxByTab( select );
			Refresh(true);
		}

		public Tab GetCurrentTab()
		{
			return _currentTab;
		}

		public void Refresh(bool resetScroll = true)
		{
			// The grid must be rebuilt first, because both checks that follow walk
			// uiReuseGrid.CellListData.
			_haveListByTab();

			_checkSelectedItem();
			_checkPeriodItem();

			if(resetScroll)
				uiReuseGrid.m_ReuseScrollView.ResetPosition();
		}

		public void SetItemWorkTabList(List<Item> itemList, Item selectItem, bool resetScroll = true)
		{
			_itemWorkList = itemList;
			_selectedItem = selectItem;
			Refresh(resetScroll);
		}

		public void ShowBadge( bool show ) { _showBadge = show; }

		private void _checkSelectedItem()
		{
			for(int i = 0 ; i < this.uiReuseGrid.CellListData.Length; ++i)
			{
				// Every cell is treated as an ItemSlot. Every slot is set explicitly, so check
				// marks left from an earlier selection are cleared.
				ItemSlot slot = this.uiReuseGrid.CellListData[i] as ItemSlot;

				if( _selectedItem!=null && slot.GetItemIdx() == _selectedItem.Idx)
					slot.SetChecked(true);
				else
					slot.SetChecked(false);
			}
		}

		private void _checkPeriodItem() {
			for(int i=0;i<uiReuseGrid.CellListData.Length;++i) {
				ItemSlot itemSlot = uiReuseGrid.CellListData[i] as ItemSlot;
				var itemData = PParam.Instance.GetData_Item (itemSlot.GetItemID());

				// Slots that are already dimmed are skipped, so this step never un-dims anything.
				// Slots whose item data is null are also skipped. For example, PeriodOfUse 3 dims
				// the slot, while 0 leaves it as it is.
				if( itemData != null && !itemSlot.GetDimmed())
					itemSlot.SetDimmed (0 < itemData.PeriodOfUse);
			}
		}

		/// <summary>
		/// Unlike _checkSelectedItem, this only ever sets the mark to true for a matching Idx. It
		/// never clears a mark.
		/// </summary>
		public void SetChcked(ItemSlot slot)
		{
			if(_selectedItem==null)
				return;

			if( slot.GetItemIdx() == _selectedItem.Idx )
				slot.SetChecked( true );
		}

		private void _haveListByTab()
		{
			// If _currentTab matches no case, this list stays empty: the grid shows nothing and
			// the empty-tab classification icon is used.
			List<Item> tabList = new List<Item>();

			switch ( _currentTab ) {
			case Tab.Weapon:
				tabList = _itemWorkList.FindAll( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon); } );
				break;

			case Tab.Armor:
				tabList = _itemWorkList.FindAll( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor); } );
				break;

			case Tab.Accessory:
				tabList = _itemWorkList.FindAll( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory); } );
				break;
			}

			// The list is passed by ref, so the container's sort may replace it; whatever list
			// comes back is the one built into the grid.
			_itemSort( _currentTab, ref tabList );

			BuildHaveItemGrid( tabList );

			// Uses the count after filtering. For example, no armor items on the Armor tab gives a
			// count of 0 and shows the armor icon.
			_SetItemClassificationIcon( tabList.Count );
		}

		private void _itemSort( Tab tab, ref List<Item> list )
		{
			ItemSortType sortType	= _currentSorting[tab].Type;
			// Any Order above zero means ascending. Zero or a negative value means descending.
			bool isOrderAsc			= _currentSorting[tab].Order > 0 ? true : false;

			Singleton<global::PO.Account>.Instance.ItemContainer.GetSortBySortType( sortType, isOrderAsc, ref list );
		}

		private void _sortCallback( ItemSortType type, int order )
		{
			// Only the current tab's entry changes. Refresh then runs with its default resetScroll
			// of true, so the scroll goes back to the start.
			_currentSorting[_currentTab].Type	= type;
			_currentSorting[_currentTab].Order	= order;

			Refresh();
		}

		/// <summary>
		/// Each tab offers its own options: Weapon has no Set option and Accessory has no Jewelry
		/// option. Init restores the type and order remembered for the tab.
		/// </summary>
		private void _initSortBoxByTab( Tab category )
		{
			List<ItemSortType> sortList = new List<ItemSortType>();

			switch( category ) {
			case Tab.Weapon:
				sortList.Add( ItemSortType.Jewelry );
				sortList.Add( ItemSortType.Grade );
				sortList.Add( ItemSortType.Name );
				sortList.Add( ItemSortType.Stat );
				sortList.Add( ItemSortType.Basic );
				break;

			case Tab.Armor:
				sortList.Add( ItemSortType.Jewelry );
				sortList.Add( ItemSortType.Grade );
				sortList.Add( ItemSortType.Name );
				sortList.Add( ItemSortType.Stat );
				sortList.Add( ItemSortType.Set );
				sortList.Add( ItemSortType.Basic );
				break;

			case Tab.Accessory:
				sortList.Add( ItemSortType.Grade );
				sortList.Add( ItemSortType.Name );
				sortList.Add( ItemSortType.Stat );
				sortList.Add( ItemSortType.Set );
				sortList.Add( ItemSortType.Basic );
				break;
			}

			_itemSorting.Init( sortList, _currentSorting[category].Type, _currentSorting[category].Order );
		}

		public void UpdateBadge(List<Item> itemList)
        {
            // With badges off, every entry is hidden, however many the list holds.
            if (false == _showBadge)
            {
                for (int i = 0; i < _badgeList.Count; ++i)
                    _badgeList[i].SetBadge(BadgeState.Hide);

                return;
            }

            // Lights a tab when any item of that category has IsActiveBadge, the same test as the
            // Succession case of the other overload.
            bool isOn = false;

            // Weapon
            isOn = itemList.Exists((Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon && v.IsActiveBadge); });
            _badgeList[0].SetBadge(isOn ? BadgeState.New : BadgeState.Hide);

            // Armor
            isOn = itemList.Exists((Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor && v.IsActiveBadge); });
            _badgeList[1].SetBadge(isOn ? BadgeState.New : BadgeState.Hide);

            // Accessory
            isOn = itemList.Exists((Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory && v.IsActiveBadge); });
            _badgeList[2].SetBadge(isOn ? BadgeState.New : BadgeState.Hide);
        }

		public void UpdateBadge( List<Item> itemList, WinItemWork.eTabCategory category )
		{
			if ( false == _showBadge ) {
				for ( int i = 0; i < _badgeList.Count; ++i )
					_badgeList[i].SetBadge( BadgeState.Hide );

				return;
			}

			bool isWeaponOn		= false;
			bool isArmorOn		= false;
			bool isAccessoryOn	= false;

			// The window category picks which item flag counts. Any category not listed leaves all
			// three flags false, so all three badges are hidden.
			switch ( category ) {
			case WinItemWork.eTabCategory.Enchant:
				isWeaponOn		= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon && v.EnableEnchant); } );
				isArmorOn		= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor && v.EnableEnchant); } );
				isAccessoryOn	= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory && v.EnableEnchant); } );
				break;

			case WinItemWork.eTabCategory.BreakLimit:
				isWeaponOn 		= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon && v.EnableBreakLimit); } );
				isArmorOn		= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor && v.EnableBreakLimit); } );
				isAccessoryOn 	= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory && v.EnableBreakLimit); } );
				break;

			case WinItemWork.eTabCategory.Promotion:
				isWeaponOn		= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon && v.EnablePromotion); } );
				isArmorOn		= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor && v.EnablePromotion); } );
				isAccessoryOn	= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory && v.EnablePromotion); } );
				break;

			case WinItemWork.eTabCategory.Succession:
				isWeaponOn		= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon && v.IsActiveBadge); } );
				isArmorOn		= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor && v.IsActiveBadge); } );
				isAccessoryOn	= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory && v.IsActiveBadge); } );
				break;

			case WinItemWork.eTabCategory.UniqueCraft:
				isWeaponOn		= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon && v.EnableUniqueCraft); } );
				isArmorOn		= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor && v.EnableUniqueCraft); } );
				isAccessoryOn	= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory && v.EnableUniqueCraft); } );
				break;

			case WinItemWork.eTabCategory.EnchantPlus:
				isWeaponOn		= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon && v.EnableEnchantPlus); } );
				isArmorOn		= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor && v.EnableEnchantPlus); } );
				isAccessoryOn	= itemList.Exists( (Item v) => { return (v.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Accessory && v.EnableEnchantPlus); } );
				break;
			}

			// Weapon
			_badgeList[0].SetBadge( isWeaponOn ? BadgeState.New : BadgeState.Hide);

			// Armor
			_badgeList[1].SetBadge( isArmorOn ? BadgeState.New : BadgeState.Hide);

			// Accessory
			_badgeList[2].SetBadge( isAccessoryOn ? BadgeState.New : BadgeState.Hide);
		}

		public void SetEnableTabButton( Tab tab, bool enable )
		{
			switch( tab )
			{
				case Tab.Weapon:	_tabWeapon.GetComponent<ButtonHandler>().IsEnabledWithColor = enable;		break;
				case Tab.Armor:		_tabArmor.GetComponent<ButtonHandler>().IsEnabledWithColor = enable;		break;
				case Tab.Accessory:	_tabAccessory.GetComponent<ButtonHandler>().IsEnabledWithColor = enable;	break;
			}
		}

		/// <summary>
		/// Sets the toggle first, then _SelectTab. If the tab is already current, only the toggle
		/// changes and the list is not refreshed.
		/// </summary>
		public void SetCurrentTab( Tab tab ) 		
		{
			switch ( tab ) {
			case Tab.Weapon:
				_tabWeapon.GetComponent<UIToggle>().Set( true, true );
				break;

			case Tab.Armor:
				_tabArmor.GetComponent<UIToggle>().Set( true, true );
				break;

			case Tab.Accessory:
				_tabAccessory.GetComponent<UIToggle>().Set( true, true );
				break;
			}

			_SelectTab(tab);
		}

		private void _SetItemClassificationIcon( int invenCount )
		{
			classificationIcon classification = classificationIcon.None;
			// A count of 0 or less calls the base lock setter with true and shows the icon for the
			// current tab. Any other count only calls it with false and does not change the icon.
			if ( invenCount <= 0 ) {
				switch ( _currentTab ) {
				case Tab.Weapon:
					classification = classificationIcon.Weapon;
					break;

				case Tab.Armor:
					classification = classificationIcon.Armor;
					break;

				case Tab.Accessory:
					classification = classificationIcon.Accessory;
					break;
				}
				
				SetClassificationIcon_DisableLock( true );
				SetItemClassificationIcon( classification );
			} else {
				SetClassificationIcon_DisableLock( false );
			}

		}

	}
}
