/*
 * Runs the item-work window, whose six tabs enchant, break-limit, promote, pass on enchant levels
 * (succession), unique-craft and plus-enchant owned items. The window keeps the items registered
 * in each tab's slots in fields, and rebuilds the owned-item grid from them. A tab click clears
 * every registration and calls Refresh, which goes through BuildHaveItemGrid to filter the owned
 * items and fill one of two grid widgets. Touching a grid slot either unregisters the checked item
 * or opens a detail popup, while RegisterItem and Unregister update the fields and the tab's
 * widget before refreshing. OnReceiveResult plays the widget's effect, shows the outcome and
 * clears the slots. It compares battle power against a snapshot taken earlier by
 * CheckPrevBattlePower.
 */
using PO;
using PO.Logic;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// Implements IConnectListner so that losing the game-server connection releases the work flag
	/// that blocks RegisterItem.
	/// </summary>
	public class WinItemWork : WindowBase, IConnectListner
	{
		/// <summary>
		/// Tab order of the window. No switch in this class handles Max, and no tab button is bound
		/// to it.
		/// </summary>
		public enum eTabCategory{
			Enchant,
			BreakLimit,
			Promotion,
			Succession,
			UniqueCraft,
			EnchantPlus,
			Max,
		}

		#region Inspector variables

		/// <summary>
		/// Tab buttons: Awake binds each one to _changeTab, and OnOpenWindowDone turns on the one
		/// matching the current tab.
		/// </summary>
		[SerializeField] GameObject _objTabEnchant = null;
		[SerializeField] GameObject _objTabBreakLimit = null;
		[SerializeField] GameObject _objTabPromotion = null;
		[SerializeField] GameObject _objTabSuccession = null;
		[SerializeField] GameObject _objTabUniqueCraft = null;
		[SerializeField] GameObject _objTabPlus = null;

		/// <summary>
		/// Per-tab widgets that show the registered slots, costs, work effects and results.
		/// OnCloseWindow clears all six, while slotClear clears only the current tab's widget.
		/// </summary>
		[SerializeField] WigItemEnchant _wig_enchant = null;
		[SerializeField] WigItemBreakLimit _wig_breakLimit = null;
		[SerializeField] WigItemPromotion _wig_promotion = null;
		[SerializeField] WigItemSuccession _wig_succession = null;
		[SerializeField] WigUniqueCraft _wig_uniqueCraft = null;
		[SerializeField] WigItemEnchantPlus _wig_itemEnchantPlus = null;

		/// <summary>
		/// Owned-item grid used by every tab except UniqueCraft. BuildHaveItemGrid activates
		/// exactly one of the two grids per build.
		/// </summary>
		[SerializeField] WigHaveItemArea_ItemWork _wig_haveItemArea;

		/// <summary>
		/// Owned-item grid used only while the UniqueCraft tab is current. It takes the registered
		/// equipment and material separately.
		/// </summary>
		[SerializeField] WigHaveItemArea_Unique _wig_haveItemArea_Unique;

		/// <summary>
		/// Full-window blocker toggled by SetShield. It is hidden again whenever the window
		/// finishes opening.
		/// </summary>
		[SerializeField] GameObject _gobj_backShield;

		#region Event Prob Badge
		/// <summary>
		/// Tab badges. Refresh sets New when any owned item passes the tab's Enable flag, and the
		/// enchant, break-limit and plus badges also carry an event-probability marker.
		/// </summary>
		[SerializeField] BadgeItem _badgeEnchant;
		[SerializeField] BadgeItem _badgeBreakLimit;
		[SerializeField] BadgeItem _badgePromotion;
		[SerializeField] BadgeItem _badgeSuccession;
		[SerializeField] BadgeItem _badgeUniqueCraft;
		[SerializeField] BadgeItem _badgeEnchantPlus;
		#endregion

		#endregion


		/// <summary>
		/// RegisterItem does nothing while this is true. In this class, only this setter and
		/// OnDisconnectedGameServer write the flag.
		/// </summary>
		public bool IsDoingWork { get { return _isDoingWork; } set { _isDoingWork = value; } }

		#region Variables
		/// <summary>
		/// Kept when the window closes, so reopening returns to the last tab unless SetCurrentTab
		/// chooses another first.
		/// </summary>
		private eTabCategory _curr_tabCategory = eTabCategory.Enchant;

		/// <summary>
		/// Idx of the item whose grid slot is drawn checked. Touching a slot with this Idx
		/// unregisters that item, and slotClear resets the field to INVALID_ITEM_IDX.
		/// </summary>
		private long _selectedItemIdx = Constants.INVALID_ITEM_IDX;

		/// <summary>
		/// Shared by the Enchant and EnchantPlus tabs. _changeTab nulls it, so a registration never
		/// carries from one of these tabs to the other.
		/// </summary>
		private Item _enchantItem = null;
		/// <summary>
		/// Break-limit target, filled by the first registration on that tab.
		/// _breakLimitResourceItem holds the consumed material, which is filled by the second
		/// registration.
		/// </summary>
		private Item _breakLimitItem = null;
		private Item _breakLimitResourceItem = null;
		private Item _promotionItem = null;
		/// <summary>
		/// Succession source, filled first; its levels decide which items are listed as targets.
		/// _successionTargetItem receives the second registration.
		/// </summary>
		private Item _successionResourceItem = null;
		private Item _successionTargetItem = null;

		/// <summary>
		/// Unique-craft equipment and material. Registering new equipment drops the material,
		/// because the material list and its dimming depend on the equipment.
		/// </summary>
		private Item _uniqueCraftEquipItem = null;
		private Item _uniqueCraftMaterialItem = null;

		/// <summary>
		/// Battle power captured before a work request. A value of 0 means ShowBattlePowerFX has
		/// nothing to compare and returns at once.
		/// </summary>
		private int _prevBattlePower = 0;

		private bool _isDoingWork = false;
		#endregion

		/// <summary>
		/// Registers the window under WinID.ItemWork with UpdateType.None.
		/// </summary>
		public WinItemWork() : base(WinID.ItemWork, UpdateType.None)
		{
		}

		/// <summary>
		/// Wires the tab buttons, the help-advice selector and the event-probability handlers. The
		/// handlers are static subscriptions, so OnDestroy must remove them.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();

			ButtonHandler.Click( _objTabEnchant, delegate (ButtonHandler v) {
				_changeTab( eTabCategory.Enchant );
			}).UseTab();

			ButtonHandler.Click( _objTabBreakLimit, delegate(ButtonHandler v) {
				_changeTab( eTabCategory.BreakLimit );
			}).UseTab();

			ButtonHandler.Click( _objTabPromotion, delegate(ButtonHandler v) {
				_changeTab( eTabCategory.Promotion );
			}).UseTab();

			ButtonHandler.Click( _objTabSuccession, delegate(ButtonHandler v) {
				_changeTab( eTabCategory.Succession );
			}).UseTab();

			ButtonHandler.Click( _objTabUniqueCraft, delegate(ButtonHandler v) {
				_changeTab( eTabCategory.UniqueCraft );
			}).UseTab();

			ButtonHandler.Click( _objTabPlus, delegate(ButtonHandler v) {
				_changeTab( eTabCategory.EnchantPlus );
			}).UseTab();

			if( _winFrame != null )
			{
				// The help button asks this selector at the moment it is used, so the advice
				// follows the tab then current. Succession has no case and falls through to the
				// final return.
				_winFrame.SetHelpAdviceIDSetter( () => {
					switch( _curr_tabCategory )
					{
						case eTabCategory.Enchant:
						return PParam3.PParamData_One._ID_Advice.ADVICE_BLACKSMITH_ENCHANT;

						case eTabCategory.BreakLimit:
						return PParam3.PParamData_One._ID_Advice.ADVICE_BLACKSMITH_OVER;

						case eTabCategory.Promotion:
						return PParam3.PParamData_One._ID_Advice.ADVICE_BLACKSMITH_UPGRADE;

						case eTabCategory.UniqueCraft:
						return PParam3.PParamData_One._ID_Advice.ADVICE_BLACKSMITH_UNIQUE;

						case eTabCategory.EnchantPlus:
						return PParam3.PParamData_One._ID_Advice.ADVICE_BLACKSMITH_PLUSENCHANT;
					}
					return PParam3.PParamData_One._ID_Advice.ADVICE_BLACKSMITH_SUCCEED;
				} );
			}

			// Subscribing here, paired with the removal in OnDestroy, lets BadgeManager update the
			// markers while this window exists.
			BadgeManager.Action_EventProb_Reset += _Action_EventProbReset;
			BadgeManager.Action_EventProb_Change += _Action_EventProbChange;
		}

		protected override void OnOpenWindowDone(){
			base.OnOpenWindowDone();

			// Selects the toggle of the remembered tab. If the toggle raises the tab's click
			// handler, _changeTab returns early because that tab is already current.
			switch( _curr_tabCategory )
			{
				case eTabCategory.Enchant:			_objTabEnchant.GetComponent<UIToggle>().Set(true, true);			break;
				case eTabCategory.BreakLimit:		_objTabBreakLimit.GetComponent<UIToggle>().Set(true, true);			break;
				case eTabCategory.Promotion:		_objTabPromotion.GetComponent<UIToggle>().Set(true, true);			break;
				case eTabCategory.Succession:		_objTabSuccession.GetComponent<UIToggle>().Set(true, true);			break;
				case eTabCategory.UniqueCraft:		_objTabUniqueCraft.GetComponent<UIToggle>().Set(true, true);		break;
				case eTabCategory.EnchantPlus:		_objTabPlus.GetComponent<UIToggle>().Set(true, true);				break;
			}

			// Both grids get the same three callbacks. Each callback branches on
			// _curr_tabCategory, so one set serves all tabs.
			_wig_haveItemArea.SetSlotCallback(_touchSlotCallback, _refreshSlotCallback, _updateDataSlotCallback);
			
			_wig_haveItemArea_Unique.SetSlotCallback(_touchSlotCallback, _refreshSlotCallback, _updateDataSlotCallback);

			_wig_haveItemArea.ShowBadge( false );
			_gobj_backShield.SetActive(false);

			// Refresh(true) builds the grid for the current tab with its scroll reset.
			Refresh(true);
		}

		protected override void OnCloseWindow(){
			// The flag is read before base.OnCloseWindow runs, so the check sees the state as it
			// was when closing began.
			bool openReserved = IsBackClose && _openReserveWhenClose == WinID.Bag;

			base.OnCloseWindow();

			// Bag창으로 Back하는 경우 Bag창의 Category 유지
			if( openReserved ) {
				// Reopens the bag on the category it last showed, found by looking up the bag
				// window and casting it to WinBag.
				Logic.Items.ShowBagTab( ( SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.Bag) as WinBag ).CurrentCategory );
			}

			// Clears all six widgets, not just the current one, so the next open starts with empty
			// slots on every tab.
			_wig_enchant.Clear();
			_wig_breakLimit.Clear();
			_wig_promotion.Clear(); ;
			_wig_succession.Clear();
			_wig_uniqueCraft.Clear();
			_wig_itemEnchantPlus.Clear();

			_enchantItem = null;
			_breakLimitItem = null;
			_breakLimitResourceItem = null;
			_promotionItem = null;
			_successionResourceItem = null;
			_successionTargetItem = null;
			_uniqueCraftEquipItem = null;
			_uniqueCraftMaterialItem = null;

			// Runs after the fields are nulled. Tabs whose Clear takes an item, such as
			// break-limit and succession, therefore receive null.
			slotClear();

			// Removes the equipment detail popup opened from the grid under the key
			// ItemDetailInfo_Have.
			Manager.Instance.GetUIBase<WorldMainUI>().DestroyUI<ItemDetailInfo>( Manager.Layer.MIDDLE, "ItemDetailInfo_Have" );
		}

		/// <summary>
		/// Only stores the tab, with no refresh or toggle change. It is meant to be called before
		/// opening, so that OnOpenWindowDone selects the matching toggle.
		/// </summary>
		public void SetCurrentTab( eTabCategory tab ){
			_curr_tabCategory = tab;
		}

		/// <summary>
		/// Sends a preset grid tab to the grid that will be shown. The unique grid reserves its
		/// material tab, while the other grid maps the item middle category to one of its tabs.
		/// </summary>
		public void SetItemCategoryTab(PParam3.PParamData_One.ItemMiddleCategory middle, bool uniqueCraft = false)
		{
			if (uniqueCraft)
				_wig_haveItemArea_Unique.ReservedTab(WigHaveItemArea_Unique.Tab.UniqueMaterial);
			else
				_wig_haveItemArea.ItemMiddleCategoryToTab(middle);
		}

		/// <summary>
		/// Does nothing when the tab is unchanged, so re-clicking the active tab keeps its
		/// registrations. Otherwise every registered item on every tab is dropped.
		/// </summary>
		private void _changeTab( eTabCategory tab ){
			if( _curr_tabCategory == tab )
				return;

			SetCurrentTab( tab );

			_enchantItem = null;
			_breakLimitItem = null;
			_breakLimitResourceItem = null;
			_promotionItem = null;
			_successionResourceItem = null;
			_successionTargetItem = null;

			_uniqueCraftEquipItem = null;
			_uniqueCraftMaterialItem = null;

			// slotClear switches on the tab already updated above, so it clears the incoming tab's
			// widget and resets _selectedItemIdx.
			slotClear();
			CloseDetailInfo();

			// 탭이 바뀌는 경우 아이템리스트의 스크롤을 리셋합니다.
			Refresh(true);
		}

		/// <summary>
		/// Destroys the equipment detail popup only when one exists under the ItemDetailInfo_Have
		/// key.
		/// </summary>
		private void CloseDetailInfo() {
			WorldMainUI mainUI = Manager.Instance.GetUIBase<WorldMainUI>();

			if( mainUI.GetUI<ItemDetailInfo>( Manager.Layer.MIDDLE, "ItemDetailInfo_Have" ) != null ) {
				mainUI.DestroyUI<ItemDetailInfo>( Manager.Layer.MIDDLE, "ItemDetailInfo_Have" );
			}
		}

		/// <summary>
		/// Rebuilds the grid, then the tab badges and the event-probability markers. Passing false
		/// keeps the grid's scroll position, as registration changes on the same list do.
		/// </summary>
		public void Refresh( bool resetScroll = true )
		{
			BuildHaveItemGrid( _curr_tabCategory, resetScroll );

			#region Badge Update
			// Each badge depends only on whether any owned item passes the flag, so an empty item
			// list hides them all.
			List<Item> lstHaveItem = Account.Instance.ItemContainer.GetHaveItemList();
			{
				bool bFlag = lstHaveItem.Exists( v => v.EnablePromotion );
				if( _badgePromotion != null ) _badgePromotion.SetBadge( bFlag ? BadgeState.New : BadgeState.Hide );
			}

			{
				bool bFlag = lstHaveItem.Exists( v => v.EnableEnchant );
				if( _badgeEnchant != null ) _badgeEnchant.SetBadge( bFlag ? BadgeState.New : BadgeState.Hide );
			}

			{
				bool bFlag = lstHaveItem.Exists( v => v.EnableBreakLimit );
				if( _badgeBreakLimit != null ) _badgeBreakLimit.SetBadge( bFlag ? BadgeState.New : BadgeState.Hide );
			}

			{
				bool bFlag = lstHaveItem.Exists( v => v.EnableUniqueCraft );
				if( _badgeUniqueCraft != null ) _badgeUniqueCraft.SetBadge( bFlag ? BadgeState.New : BadgeState.Hide );
			}

			{
				bool bFlag = lstHaveItem.Exists( v => v.EnableEnchantPlus );
				if( _badgeEnchantPlus != null ) _badgeEnchantPlus.SetBadge( bFlag ? BadgeState.New : BadgeState.Hide );
			}

			// Hides every event marker and text first, then reapplies only the types that have
			// data, so a type without data stays hidden. For example, if only BreakItem_1 has data
			// with Active set, the break-limit marker shows and the enchant and plus markers stay
			// off.
			_Action_EventProbChange( null );
			EventContainer evt = Account.Instance.EventContainer;
			// Walks every ProbControlType value, including None, and asks the event container for
			// its data.
			Array arr_Type = System.Enum.GetValues( typeof( PParam3.PParamData_One.ProbControlType ) );
			for( int idx = 0 ; idx < arr_Type.Length ; ++idx )
			{
				PParam3.PParamData_One.ProbControlType type = (PParam3.PParamData_One.ProbControlType)arr_Type.GetValue( idx );
				BadgeManager.EventProbData data = evt.GetEventProbData( type );
				if( data != null )
					_Action_EventProbChange( data );
			}
			#endregion
		}

		/// <summary>
		/// Places an item into the current tab's slots. Calls are ignored while work is in progress
		/// or when the item has no DB data.
		/// </summary>
		public void RegisterItem( Item registerDestItem )
		{
			if( _isDoingWork )
				return;

			if( registerDestItem.DBData == null )
				return;

			switch( _curr_tabCategory )
			{
				case eTabCategory.Enchant:
				{
					_enchantItem = registerDestItem;

					_wig_enchant.SetEnchantInfo(registerDestItem);
                    // The grid list is unchanged for this tab, so the scroll is kept.
                    Refresh(false);
                    }break;

				case eTabCategory.BreakLimit:
				{
					// The first registration becomes the target, and later ones replace the
					// consumed material. The cost can only be shown once both slots are filled.
					if(_breakLimitItem == null)
					{
						_breakLimitItem = registerDestItem;
						_wig_breakLimit.SetItemInfo(_breakLimitItem, false);
					}
					else
					{
						_breakLimitResourceItem = registerDestItem;
						_wig_breakLimit.SetItemInfo(_breakLimitResourceItem, true);
                        _wig_breakLimit.SetCostInfo(_breakLimitItem, _breakLimitResourceItem);
                    }

					// 재료슬롯에 아이템이 등록된 직후라면, 유물템의 리스트까지 초기화가 필요합니다.
					Refresh(true);

				}break;

				case eTabCategory.Promotion:
				{
					_promotionItem = registerDestItem;

					_wig_promotion.SetItemInfo(_promotionItem);

					_wig_promotion.SetCostInfo(_promotionItem);

                    Refresh(false);
                    
				}break;

				case eTabCategory.Succession:
				{
					// The first registration becomes the source. SubGrade 1 raises one caution,
					// SubGrade 4 or 6 another, and a positive ExtraLevel adds a separate notice,
					// so one registration can open two message boxes.
					if( _successionResourceItem == null )
					{
						_successionResourceItem = registerDestItem;

						_wig_succession.SetItemSlot( _successionResourceItem, true );

						if(_successionResourceItem.SubGrade == 1)
						{
							SingletonMB<MessageBoxManager>.Instance.Show( PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE, PParam3.PParamData_One._ID_TextTable.T_WINDOW_UNIQUE_BREAK_CAUTION_03, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980 );
						}
						else if(_successionResourceItem.SubGrade == 4 || _successionResourceItem.SubGrade == 6)
						{
							SingletonMB<MessageBoxManager>.Instance.Show( PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE, PParam3.PParamData_One._ID_TextTable.T_WINDOW_UNIQUE_BREAK_CAUTION_02, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980 );
						}

						if(_successionResourceItem.ExtraLevel > 0) {
							SingletonMB<MessageBoxManager>.Instance.Show( PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE, PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_WARN_PLUSENCHANT, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980 );
						}
					}
					else
					{
						_successionTargetItem = registerDestItem;

						_wig_succession.SetItemSlot( _successionTargetItem, false );

						// The plus-level check runs before the normal-enchant check. A target with
						// ExtraLevel 3 against a source with 2 gets the plus warning. A target
						// with ExtraLevel 0 and EnchantLV 5 against a source EnchantLV 5 gets the
						// normal warning.
						if(_successionTargetItem.ExtraLevel > 0 && _successionTargetItem.ExtraLevel >= _successionResourceItem.ExtraLevel)
						{
							SingletonMB<MessageBoxManager>.Instance.Show( PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE, PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_OVERENCHANT_PLUS, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980 );
						}
						else if(_successionTargetItem.EnchantLV > 0 && _successionTargetItem.EnchantLV >= _successionResourceItem.EnchantLV)
						{
							SingletonMB<MessageBoxManager>.Instance.Show( PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE, PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_OVERENCHANT_NORMAL, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980 );
						}
					}

					// A full refresh with scroll reset is needed because the grid switches between
					// the source list and the target list.
					Refresh(true);
				}break;

				case eTabCategory.UniqueCraft:
				{
					// Routing follows MainCategory. Equipment replaces the slot, drops any chosen
					// material and moves the unique grid to its material tab. Items of any other
					// category register nothing but still trigger the refresh.
					if(registerDestItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
					{
						_uniqueCraftEquipItem = registerDestItem;

						_wig_uniqueCraft.SetItem(registerDestItem, false);

						if(_uniqueCraftMaterialItem != null)
						{
							_wig_uniqueCraft.SlotClear(_uniqueCraftMaterialItem);
							_uniqueCraftMaterialItem = null;
						}

						_wig_haveItemArea_Unique.SelectTab(WigHaveItemArea_Unique.Tab.UniqueMaterial);
					}
					else if(registerDestItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Material)
					{
						_uniqueCraftMaterialItem = registerDestItem;

						_wig_uniqueCraft.SetItem(registerDestItem, true);
					}

					_wig_uniqueCraft.RefreshUI();
					Refresh(true);

				}break;
				case eTabCategory.EnchantPlus:
				{
					// Uses the same field as the Enchant tab. _changeTab clears it whenever the
					// tab changes.
					_enchantItem = registerDestItem;

					_wig_itemEnchantPlus.SetEnchantInfo(registerDestItem);
					Refresh(false);
				}break;
			}
		}

		/// <summary>
		/// Removes an item from the current tab's slots. Unlike RegisterItem, it runs even while
		/// work is in progress.
		/// </summary>
		public void Unregister( Item unregisterdItem )
		{
			switch( _curr_tabCategory )
			{
				case eTabCategory.Enchant:
				{
					_enchantItem = null;

					_selectedItemIdx = Constants.INVALID_ITEM_IDX;

					slotClear();
                    Refresh(false);
                
                }break;

				case eTabCategory.BreakLimit:
				{
					// 대상재료 슬롯에서 제거될 때
					if(unregisterdItem.Equals(_breakLimitItem))
					{
						_breakLimitItem = null;
						_breakLimitResourceItem = null;

						_selectedItemIdx = Constants.INVALID_ITEM_IDX;

						_wig_breakLimit.Clear();
					}

					// 소모재료 슬롯에서 제거될 때
					if (unregisterdItem.Equals(_breakLimitResourceItem))
					{
						_breakLimitResourceItem = null;

						// The selection returns to the target, so its slot stays checked after the
						// grid rebuilds.
						_selectedItemIdx = _breakLimitItem.Idx;

						_wig_breakLimit.SetItemInfo(null, true);
					}

					Refresh(true);
				}break;

				case eTabCategory.Promotion:
				{
					_promotionItem = null;

					_selectedItemIdx = Constants.INVALID_ITEM_IDX;

					slotClear();
                    Refresh(false);

                    break;
				}

				case eTabCategory.Succession:
				{
					// Removing the source also drops the target, because targets are filtered
					// against the source's grade, subcategory and levels.
					if( unregisterdItem.Equals( _successionResourceItem ) == true )
					{
						_successionResourceItem = null;
						_successionTargetItem = null;

						_selectedItemIdx = Constants.INVALID_ITEM_IDX;

						_wig_succession.Clear();
					}

					if( unregisterdItem.Equals( _successionTargetItem ) == true )
					{
						_successionTargetItem = null;

						// The check mark moves back to the source slot.
						_selectedItemIdx = _successionResourceItem.Idx;

						_wig_succession.SetItemSlot( null, false );
					}

					Refresh(true);
					}break;
				
				case eTabCategory.UniqueCraft:
				{
					// Removing the equipment clears the material too. Removing only the material
					// leaves the equipment registered.
					if(unregisterdItem.Equals(_uniqueCraftEquipItem))
					{
						_uniqueCraftEquipItem = null;
						_uniqueCraftMaterialItem = null;
						_selectedItemIdx = Constants.INVALID_ITEM_IDX;

						_wig_uniqueCraft.Clear();
					}

					if(unregisterdItem.Equals(_uniqueCraftMaterialItem))
					{
						_uniqueCraftMaterialItem = null;
						_wig_uniqueCraft.SlotClear(unregisterdItem);
					}

					_wig_uniqueCraft.RefreshUI();
					Refresh(true);
				}break;

				case eTabCategory.EnchantPlus:
				{
					_enchantItem = null;

					_selectedItemIdx = Constants.INVALID_ITEM_IDX;

					slotClear();
					Refresh(false);
				}break;


			}
		}

		// WithNetwork-p2.2.2, WithNetwork-p2.3.4
		public void OnReceiveResult( bool result, Action fxDoneCallback = null )
		{
			// Shared tail of every animated result: play the battle-power effect, clear the slots,
			// refresh, then run the caller's callback.
			Action postCommonProcess = delegate()
			{
				ShowBattlePowerFX();
				slotClear();
				Refresh(false);

				if( fxDoneCallback != null )
					fxDoneCallback();
			};

			switch( _curr_tabCategory )
			{
				// Enchant has no work effect. This path refreshes and drops the shield only, and
				// runs neither postCommonProcess nor fxDoneCallback.
				case eTabCategory.Enchant:
				{
                    Refresh(false);
					SetShield( false );
				}break;

				case eTabCategory.BreakLimit:
				{
					// When the effect ends, the outcome is shown and the spent material cleared.
					// The target stays registered for another attempt until IsBreakCountMax
					// reports it is done.
					_wig_breakLimit.ActiveWorkEffect(
						delegate()	{
							if( _breakLimitItem != null )
							{
								_wig_breakLimit.ShowResult( result, _breakLimitItem );

								_breakLimitResourceItem = null;

								// 돌파제련이 모두 끝난 경우.
								if(ItemHelper.IsBreakCountMax(_breakLimitItem))
								{
									_breakLimitItem = null;
								}
							}

							// postCommonProcess calls slotClear, which passes the kept target to
							// the widget's Clear. The Refresh calls then rebuild the grid around
							// it.
							postCommonProcess();

							Refresh(false);
						});
				}break;

				case eTabCategory.Promotion:
				{
					_wig_promotion.ActiveWorkEffect(
						delegate()	{
							if( _promotionItem != null )
							{
								// A promoted item is released, so the tab returns to the plain
								// candidate list.
								_wig_promotion.ShowResult( _promotionItem );
							
								_promotionItem = null;
							}

							postCommonProcess();

							Refresh(false);
						});
				}break;

				case eTabCategory.Succession:
				{
					_wig_succession.ActiveWorkEffect(
						delegate()	{
							// Both succession slots are cleared only when a target was present at
							// result time.
							if( _successionTargetItem != null ) 
							{
								_wig_succession.ShowResult();

								_successionTargetItem = null;
								_successionResourceItem = null;
							}

							postCommonProcess();

							Refresh(false);
						});
				}break;

				case eTabCategory.UniqueCraft:
				{
					_wig_uniqueCraft.ActiveWorkEffect(
						delegate()	{
							if( _uniqueCraftEquipItem != null )
							{
								_wig_uniqueCraft.ShowResult(_uniqueCraftEquipItem);

								_uniqueCraftEquipItem = null;
								_uniqueCraftMaterialItem = null;
							}

							postCommonProcess();

							Refresh(false);
						});
				}break;

				case eTabCategory.EnchantPlus:
				{
					_wig_itemEnchantPlus.ActiveWorkEffect(
						delegate() {
							// _enchantItem stays set, so the following Refresh calls restore
							// _selectedItemIdx to its Idx through BuildHaveItemGrid, even though
							// slotClear has emptied the widget.
							if(_enchantItem != null)
							{
								_wig_itemEnchantPlus.ShowResult(_enchantItem);
							}

							postCommonProcess();

							Refresh(false);
						});
				}break;
			}
		}

		// WithNetwork-p2.2.1, WithNetwork-p2.3.3
		public void SetShield( bool bEnable )
		{
			_gobj_backShield.SetActive( bEnable );
		}

		/// <summary>
		/// Snapshots the main hero's battle power only when the item worked on in the current tab
		/// is equipped. Succession checks the target, not the source. In every other case the
		/// snapshot becomes 0, which turns off the later effect.
		/// </summary>
		public void CheckPrevBattlePower()
		{
			bool equippedState = false;
			switch( _curr_tabCategory )
			{
				case eTabCategory.Enchant:
				{
					if(_enchantItem != null)
					{
						equippedState = _enchantItem.IsEquipped();
					}
				}break;

				case eTabCategory.BreakLimit:
				{
					if(_breakLimitItem != null)
					{
						equippedState = _breakLimitItem.IsEquipped();
					}
				}break;

				case eTabCategory.Promotion:
				{
					if(_promotionItem != null)
					{
						equippedState = _promotionItem.IsEquipped();
					}
				}break;

				case eTabCategory.Succession:
				{
					if(_successionTargetItem != null)
					{
						equippedState = _successionTargetItem.IsEquipped();
					}
				}break;

				case eTabCategory.UniqueCraft:
				{
					if(_uniqueCraftEquipItem != null)
					{
						equippedState = _uniqueCraftEquipItem.IsEquipped();
					}
				}break;

				case eTabCategory.EnchantPlus:
				{
					if(_enchantItem != null)
					{
						equippedState = _enchantItem.IsEquipped();
					}
				}break;
			}

			if(equippedState)
			{
				HeroRef mainHero = World.Instance.getMainHero();
				_prevBattlePower = (int)(mainHero.get().GetStatForBattlePower().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower));
			}
			else
			{
				_prevBattlePower = 0;
			}

			return;
		}

		/// <summary>
		/// Plays the effect only when power rose. For example, a snapshot of 1200 and a new value
		/// of 1350 shows 1200 to 1350 and resets the snapshot. If power did not rise, the snapshot
		/// is kept.
		/// </summary>
		public void ShowBattlePowerFX()
		{
			if(_prevBattlePower <= 0)
			{
				return;
			}

			HeroRef mainHero = World.Instance.getMainHero();
			// Returns when the main hero reference fails Ref.check, leaving the snapshot
			// unchanged.
			if( !Ref.check(mainHero) )
			{
				return;
			}

			int newBattlePower = (int)(mainHero.get().GetStatForBattlePower().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower));
			if( newBattlePower > _prevBattlePower)
			{
				PO.Logic.Heroes.BattlePowerFX( _prevBattlePower , newBattlePower, null );
				_prevBattlePower = 0;
			}
			return;
		}

		/// <summary>
		/// Builds the shown list (listAllItem) and the badged subset (listEnableItem) for a tab
		/// from the owned items and the current registrations. It then feeds the grid that matches
		/// the tab.
		/// </summary>
		private void BuildHaveItemGrid( eTabCategory selectTab, bool resetScroll = true )
		{
			List<Item> haveItemList = Account.Instance.ItemContainer.GetHaveItemList();
			List<Item> listAllItem = null;
			List<Item> listEnableItem = new List<Item>();

			Item selectedItem = null;

			// WithNetwork-p2.1.4.
			if(selectTab == eTabCategory.Enchant)
			{
				// Enchantable equipment with valid data and no period limit. The Enchant flag
				// narrows this list to the badged items.
				listAllItem = haveItemList.FindAll( i => {
					return i != null
					&& i.ValidDBData
					&& i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment
					&& i.Data.IsEnchant == 1
					&& i.IsPeriod() == false;
				});

				listEnableItem = listAllItem.FindAll(i => { return i.EnableEnchant; });

				selectedItem = _enchantItem;

			}
			// WithNetwork-p2.2.4.
			else if( selectTab == eTabCategory.BreakLimit )
			{
				// With no target yet, the list offers candidate targets. Items already at the
				// break maximum and the current material are left out.
				if(_breakLimitItem == null)
				{
					listAllItem = haveItemList.FindAll( i => { 
						return i != null
						&& i.ValidDBData
						&& i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment
						&& !i.Equals(_breakLimitResourceItem) 
						&& i.Data.IsEnchant == 1 
						&& !ItemHelper.IsBreakCountMax(i)
						&& i.IsPeriod() == false;
					});
				}
				else
				{
					listAllItem = new List<Item>();

					// With a target, consumable rows are read from the break table for the
					// target's grade. Rows with BreakerSubCategory 0 allow unequipped, enchantable
					// equipment of the row's BreakerGrade in the target's subcategory. For
					// example, rows with BreakerGrade 5 and 4 add matching grade-5 items, then
					// grade-4 items.
					List<PParam3.PParamData_One.Data_ItemBreakInfo> lstInfo = PParam.FindDataList<int, PParam3.PParamData_One.Data_ItemBreakInfo>(
						PParam.Instance.GetAllData_ItemBreakInfo(),
						v => v.Grade == _breakLimitItem.Data.Grade
							&& v.BreakerSubCategory == 0);

					// 소모재료 카테고리==0
					for(int i = 0; i<lstInfo.Count; ++i)
					{
						int breakerGrade = lstInfo[i].BreakerGrade;

						listAllItem.AddRange( haveItemList.FindAll(
							delegate( Item v ){
								return v != null 
									&& v.ValidDBData
									&& !v.Equals( _breakLimitItem ) 
									&& !v.IsEquipped()
									&& v.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment
									&& v.Data.Grade == breakerGrade 
									&& v.Data.IsEnchant == 1 
									&& v.Data.SubCategory == _breakLimitItem.Data.SubCategory
									&& v.IsPeriod() == false;
							}
							));
					}

					// 소모재료 카테고리==46
					lstInfo = PParam.FindDataList<int, PParam3.PParamData_One.Data_ItemBreakInfo>(
						PParam.Instance.GetAllData_ItemBreakInfo(),
						v => v.Grade == _breakLimitItem.Data.Grade
							&& v.BreakerSubCategory == 46);

					// Rows with BreakerSubCategory 46 add owned items of SubCategory 46 that share
					// the target's middle category and have the row's BreakerGrade.
					for(int i = 0; i<lstInfo.Count; ++i)
					{
						int breakerGrade = lstInfo[i].BreakerGrade;
						int breakerAmount = lstInfo[i].BreakerAmount;

						listAllItem.AddRange( haveItemList.FindAll(
							delegate( Item v ){
								return v != null 
								       && v.ValidDBData
								       && v.Data.SubCategory == 46
								       && v.Data.MiddleCategory == (int)_breakLimitItem.MiddleCategory
								       && v.Data.Grade == breakerGrade; }
							));
					}
					// The material is the checked item only in this branch. With no target,
					// selectedItem stays null and _selectedItemIdx is not updated here.
					selectedItem = _breakLimitResourceItem;
				}

				listEnableItem = listAllItem.FindAll(i => { return i.EnableBreakLimit; });

			}
			// WithNetwork-p2.3.4.
			else if( selectTab == eTabCategory.Promotion )
			{
				// Promotion candidates come from ItemHelper.IsEnablePromotion called with true,
				// and the badge uses the item's EnablePromotion flag.
				listAllItem = haveItemList.FindAll( i =>
				{
					return i != null
					&& i.ValidDBData
					&& i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment
					&& ItemHelper.IsEnablePromotion(i, true)
					&& i.IsPeriod() == false;
				} );

				listEnableItem = listAllItem.FindAll( i => { return i.EnablePromotion; } );

				selectedItem = _promotionItem;
			}
			// WithNetwork-p2.4.5.
			else if( selectTab == eTabCategory.Succession )
			{
				// Sources must be enchantable equipment with at least one of EnchantLV or
				// ExtraLevel above 0.
				if( _successionResourceItem == null )
				{
					listAllItem = haveItemList.FindAll(
						delegate( Item i ) {
							return i != null
								&& i.ValidDBData
								&& i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment
								&& !i.Equals( _successionTargetItem )
								&& i.Data.IsEnchant == 1
								&& ( i.EnchantLV > 0 || i.ExtraLevel > 0 )
								&& i.IsPeriod() == false;
						}
					);
				}
				else
				{
					// Targets need a grade at least the source's, the same subcategory, and at
					// least one level below the source's. Against a source at EnchantLV 7 and
					// ExtraLevel 0, a target at EnchantLV 3 passes. A target at EnchantLV 9 and
					// ExtraLevel 0 fails, since 9 < 7 and 0 < 0 are both false.
					listAllItem = haveItemList.FindAll(
						delegate( Item i ) {
							return i != null
								&& i.ValidDBData
								&& i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment
								&& !i.Equals( _successionResourceItem )
								&& i.Data.IsEnchant == 1
								&& i.Data.Grade >= _successionResourceItem.Data.Grade
								&& i.Data.SubCategory == _successionResourceItem.Data.SubCategory
								&& i.IsPeriod() == false
								&& ( i.EnchantLV < _successionResourceItem.EnchantLV || i.ExtraLevel < _successionResourceItem.ExtraLevel );
						}
					);
					
					// The loop runs backwards so RemoveAt never shifts an index not yet visited. A
					// source of SubGrade 2 keeps targets of SubGrade 2 or 7, a source of 7 keeps
					// only 7, and other sources are not narrowed.
					for( int i = listAllItem.Count - 1 ; i >= 0 ; --i )
					{
						if( _successionResourceItem.SubGrade == 2 )
						{
							// 무기는 검, 보주 끼리만
							if( listAllItem[i].SubGrade != 2 && listAllItem[i].SubGrade != 7 )
							{
								listAllItem.RemoveAt(i);
							}
						}
						else if( _successionResourceItem.SubGrade == 7 )
						{// 악세는 지팡이 아이템은 보주끼리만
							if( listAllItem[i].SubGrade != 7 )
							{
								listAllItem.RemoveAt(i);
							}
						}
					}

					selectedItem = _successionTargetItem;
				}


			}
			else if(selectTab == eTabCategory.UniqueCraft)
			{
				// 장비인 경우
				listAllItem = haveItemList.FindAll ( i => {
					// Equipment qualifies under one of three rules: Grade 6 with any SubGrade but
					// 2; Grade 7 with SubGrade 2, 3 or 4; or Grade 8 with SubGrade 5, 6 or 7.
					// SubCategory 135 is excluded under all three rules, and 114 is also excluded
					// for Grade 8.
					return i != null
					&& i.ValidDBData
					&& i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment 
						&& (i.Data.Grade == 6 && i.SubGrade != 2 && i.Data.SubCategory != 135
							|| (i.Data.Grade == 7 && (i.SubGrade == 2|| i.SubGrade == 3 || i.SubGrade == 4) && i.Data.SubCategory != 135)
							|| (i.Data.Grade == 8 && (i.SubGrade == 5 || i.SubGrade == 7 || i.SubGrade == 6) && (i.Data.SubCategory != 114 && i.Data.SubCategory != 135)))
                    && i.IsPeriod() == false; } );

				// 재료아이템
				listAllItem.AddRange( haveItemList.FindAll( i =>
				{
					// Adds unlocked materials of the four unique-material middle categories after
					// the equipment, in the same list.
					return i != null
                    && i.ValidDBData
                    && i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Material
						&& (i.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_UniqueMaterial || i.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea || i.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm || i.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Acc)
                        && i.IsPeriod() == false
						&& !i.IsLock;
				} ) );

				// Every listed unique-craft item counts as badged.
				listEnableItem = listAllItem;

				selectedItem = _uniqueCraftEquipItem;
			}
			else if(selectTab == eTabCategory.EnchantPlus)
			{
				// Plus-enchant candidates are equipment of Grade 6 or higher with SubGrade 2 to 7
				// that ItemHelper.IsEnchantPlusMax does not report as maxed.
				listAllItem = haveItemList.FindAll( i => {
					return i != null
					&& i.ValidDBData
					&& i.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment
					&& i.Data.Grade >= 6
						&& (i.SubGrade == 2 || i.SubGrade == 3 || i.SubGrade == 4 || i.SubGrade == 5 || i.SubGrade == 6 || i.SubGrade == 7)
						&& !ItemHelper.IsEnchantPlusMax(i)
						&& i.IsPeriod() == false;
				});

				listEnableItem = listAllItem;

				selectedItem = _enchantItem;
			}

			// Only a tab with no branch, such as Max, leaves the list null; the grid is then left
			// as it was.
			if( listAllItem == null )
				return;

			// A null selection keeps the previous _selectedItemIdx, so clearing it is left to
			// slotClear.
			if( selectedItem != null ) {
				_selectedItemIdx = selectedItem.Idx;
			}

			// Both grids are hidden first so that only the one for this tab ends up active.
			_wig_haveItemArea.gameObject.SetActive(false);
			_wig_haveItemArea_Unique.gameObject.SetActive(false);
			if(selectTab == eTabCategory.UniqueCraft)
			{
				_wig_haveItemArea_Unique.gameObject.SetActive(true);
				_wig_haveItemArea_Unique.ShowBadge(selectTab != eTabCategory.Succession);
				// The unique grid receives the registered equipment and material separately, so it
				// can mark both.
				_wig_haveItemArea_Unique.SetItemWorkTabList(listAllItem, _uniqueCraftEquipItem, _uniqueCraftMaterialItem, resetScroll);

				_wig_haveItemArea_Unique.UpdateBadge(listEnableItem);

				// Shows the listed count against the inventory-size currency.
				_wig_haveItemArea_Unique.SetBagSize( 
                    listAllItem.Count,
					Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize),
					false
                );
			}
			else
			{
				_wig_haveItemArea.gameObject.SetActive(true);
				_wig_haveItemArea.ShowBadge( selectTab != eTabCategory.Succession );
				// Any other tab passes a single selected item to the grid.
				_wig_haveItemArea.SetItemWorkTabList( listAllItem, selectedItem, resetScroll );

				_wig_haveItemArea.UpdateBadge( listEnableItem, selectTab );

				_wig_haveItemArea.SetBagSize( 
                    listAllItem.Count,
					Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.InventorySize),
					false
                );
			}
		}


		/// <summary>
		/// Clears only the current tab's widget and the check index; the registered-item fields are
		/// not changed. Break-limit and succession pass their first-slot item to their widget's
		/// Clear.
		/// </summary>
		private void slotClear()
		{
			switch( _curr_tabCategory )
			{
				case eTabCategory.Enchant:
					_wig_enchant.Clear();
					break;
				case eTabCategory.BreakLimit:
					_wig_breakLimit.Clear(_breakLimitItem);
					break;
				case eTabCategory.Promotion:
					_wig_promotion.Clear();
					break;
				case eTabCategory.Succession:
					_wig_succession.Clear(_successionResourceItem);
					break;
				case eTabCategory.UniqueCraft:
					_wig_uniqueCraft.Clear();
					break;
				case eTabCategory.EnchantPlus:
					_wig_itemEnchantPlus.Clear();
					break;
			}

			_selectedItemIdx = Constants.INVALID_ITEM_IDX;
		}

		/// <summary>
		/// Closes both detail popups and this window, then opens the relay shop.
		/// </summary>
		private void OnTouchCurrencyAddButton( CurrencyType touchType )
		{
			WorldMainUI mainUI = Manager.Instance.GetUIBase<WorldMainUI>();

			mainUI.DestroyUI<ItemDetailInfo>( Manager.Layer.MIDDLE, "ItemDetailInfo_Have" );
			mainUI.DestroyUI<ItemDetailInfo>( Manager.Layer.MIDDLE, "ItemDetailInfo_Equip" );

			Close( false );

			Logic.Shop.OpenRelayShop();
		}

		/// <summary>
		/// Handles a touch on a grid slot. Tab-specific checks run first and may block with a
		/// message; then the checked slot unregisters, and any other slot opens a detail popup
		/// instead of registering directly.
		/// </summary>
		private void _touchSlotCallback( ItemSlot slot )
		{
			// Empty cells and cells without data are ignored.
			if( slot.RefItemCellData == null || slot.RefItemCellData.isEmpty == true )
				return;

			Item destItem = Account.Instance.ItemContainer.GetItemByIdx( slot.GetItemIdx() );

			if(_curr_tabCategory == eTabCategory.UniqueCraft)
			{
				// Touching the registered unique material removes it at once, without a popup.
				if(_uniqueCraftMaterialItem != null && _uniqueCraftMaterialItem.Idx == destItem.Idx)
				{
					Unregister( destItem );
					return;
				}

				Item item = Account.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());

				if(item != null && item.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
				{
					// For these equipment SubGrade and grade combinations, the enchant level must
					// reach UniqueConditionLv from the grade's unique-enchant row. For example, a
					// condition of 10 and EnchantLV 8 pushes the message with 10 and stops. When
					// the grade has no row, the check is skipped.
					if(item.SubGrade == 0 ||
						item.SubGrade == 3 ||
						(item.Data.Grade == 7 && item.SubGrade == 2) ||
						item.SubGrade == 5 ||
						item.SubGrade == 7)
					{
						PParam3.PParamData_One.Data_UniqueEnchantBase condition = PParam.FindData<int, PParam3.PParamData_One.Data_UniqueEnchantBase>(PParam.Instance.GetAllData_UniqueEnchantBase(),
							x => { return x.Grade == item.Data.Grade; });

						if(condition != null && condition.UniqueConditionLv > item.EnchantLV)
						{
							SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(813216, condition.UniqueConditionLv);
							return;
						}
					}

					// The lock check runs after the enchant condition, so an item that fails both
					// shows only the enchant message.
					if(item.IsLock)
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(113773);
						return;
					}
				}

			}
			// Applies only while a break-limit target is set and a different item is touched. The
			// jewel check runs before the lock check.
			if(_curr_tabCategory == eTabCategory.BreakLimit && _breakLimitItem != null && _breakLimitItem.Idx != destItem.Idx)
			{
				// 쥬얼리 포함 장비 경고 메시지 (돌파제련창에서만)
				if(PO.Logic.Jewellery.IsJewelContain(destItem))
				{
					string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT);
					string msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_NOT_LIMITBREAK); 
					SingletonMB<MessageBoxManager>.Instance.Show( title, msg, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980 );
					return;
				}

				if(destItem.IsLock)
				{
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(113773);
					return;
				}
			}

			// Choosing a succession source refuses jewelled, locked or equipped items, in that
			// order.
			if(_curr_tabCategory == eTabCategory.Succession && _successionResourceItem == null)
			{
				// 쥬얼리 포함 장비 경고 메시지 (전승창에서만)
				if(PO.Logic.Jewellery.IsJewelContain(destItem))
				{
					string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION);
					string msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_NOT_INHERIT); 
					SingletonMB<MessageBoxManager>.Instance.Show( title, msg, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980 );
					return;
				}

				if(destItem.IsLock)
				{
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(113773);
					return;
				}

				if(destItem.IsEquipped())
				{
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(192133);
					return;
				}
			}

			// Touching the checked slot clears its mark and unregisters the item; any other slot
			// opens a detail popup.
			if( slot.GetItemIdx() == _selectedItemIdx )
			{
				slot.SetChecked( false );

				Unregister( destItem );
			}
            else
            {
				WorldMainUI mainUI = Manager.Instance.GetUIBase<WorldMainUI>();
                if( mainUI != null )
                {
                    // WithNetwork-p2.2, p2.3
					switch( destItem.MainCategory )
					{
	                    // Materials open the potion popup. Unique materials switch it to craft
	                    // mode with the craft button off when no equipment is registered or the
	                    // slot is dimmed.
	                    case PParam3.PParamData_One.ItemMainCategory.IC_Main_Material:
	                    {							
							PotionDetailInfo ans_potionDetailInfo = mainUI.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE);
							ans_potionDetailInfo.SetPotionDetailInfo(destItem);
							if(destItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_UniqueMaterial 
								|| destItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea 
								|| destItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm
								|| destItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Acc)
							{
								ans_potionDetailInfo.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_UNIQUECRAFT_MATERIAL);
								if(_uniqueCraftEquipItem == null) ans_potionDetailInfo.ForceBtnUniqueCraftEnable(false);
								if(slot.GetDimmed())
								ans_potionDetailInfo.ForceBtnUniqueCraftEnable(false);
							}
							else
							{
								// Other materials use the break-limit display mode.
								ans_potionDetailInfo.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_ITEMWORK_BREAKLIMIT);
							}
                        }break;
	                    default:
	                    {
	                        // This key is the one that CloseDetailInfo and OnCloseWindow destroy.
	                        string strDetailInfoKey = "ItemDetailInfo_Have";
	                        ItemDetailInfo ans_itemDetailInfo = mainUI.CreateUI<ItemDetailInfo>( "UIPrefab_ItemDetailInfo", Manager.Layer.MIDDLE, 0, strDetailInfoKey );

	                        WigItemDetailInfo wigItemDetailInfo = ans_itemDetailInfo.GetComponent<WigItemDetailInfo>();

							if(destItem.IsEquipped())
							{
								// Equipped items first get the equipped display, then
								// SetItemDetailInfo and the work mode are applied.
								ans_itemDetailInfo.SetWigMode(ItemDetailInfo.DISPLAY_MODE.DM_EQUIPED_ITEM);
							}

	                        ans_itemDetailInfo.SetItemDetailInfo( destItem );
	                        ans_itemDetailInfo.SetMode( ItemDetailInfo.DISPLAY_MODE.DM_WORK_ITEM );

							ans_itemDetailInfo.SetWindow( eWindowID );

							// Sell and decompose are turned off for locked items, and the lock
							// button mirrors the lock state.
							ans_itemDetailInfo.SetSellButtonEnable(!destItem.IsLock);
							ans_itemDetailInfo.SetDecomposeButtonEnable(!destItem.IsLock);
                            wigItemDetailInfo.SetLockButtonState(destItem.IsLock);

							// Redraws the touched slot when the popup closes.
							ans_itemDetailInfo.SetCloseCallback( ()=>
							{
								slot.Refresh();
							} );
                        }break;
                    }
                }
            }
		}


		/// <summary>
		/// Binds new cell data to a reused slot and draws it. Unlike _refreshSlotCallback, it
		/// badges EnchantPlus and does not set the check mark from _selectedItemIdx.
		/// </summary>
		private void _updateDataSlotCallback( ItemSlot slot, IReuseCellData cellData )
		{
			ItemCellData itemCellData = cellData as ItemCellData;

			slot.RefItemCellData = itemCellData;

			if( slot.RefItemCellData == null )
				return;

			// The slot is emptied first so a reused cell keeps nothing from the item it showed
			// before.
			slot.EmptySlot();

			if( slot.RefItemCellData.isEmpty == true )
				return;

			Item destItem = Account.Instance.ItemContainer.GetItemByIdx( slot.RefItemCellData.refItemIdx );

			slot.SetInfo( destItem.Idx, destItem.SubGrade, destItem.Data, destItem.ItemStack, destItem.EnchantLV, (int)destItem.ExtraLevel, ItemHelper.IsEnchantMax(destItem), false );
			slot.SetLock( destItem.IsLock );
			slot.SetNowEquip( destItem.IsEquipped() );
            slot.SetSockets(destItem);

			bool bFlag = false;
            if(_curr_tabCategory == eTabCategory.Enchant )
            {
				bFlag = destItem.EnableEnchant;
            } else if(_curr_tabCategory == eTabCategory.BreakLimit)
            {
				bFlag = destItem.EnableBreakLimit;
            } else if(_curr_tabCategory == eTabCategory.Promotion)
            {
				bFlag = destItem.EnablePromotion;
            } else if(_curr_tabCategory == eTabCategory.UniqueCraft)
            {
				bFlag = destItem.EnableUniqueCraft;
            } else if(_curr_tabCategory == eTabCategory.EnchantPlus)
            {
				bFlag = destItem.EnableEnchantPlus;
			}

			slot.SetBadge( bFlag ? BadgeState.New : BadgeState.Hide );

			// Dimming on break-limit covers locked items other than the target. On a succession
			// tab with no source yet, it covers locked or equipped items.
			if( _curr_tabCategory == eTabCategory.BreakLimit 
						&& _breakLimitItem != null 
						&& _breakLimitItem.Idx != destItem.Idx 
						&& destItem.IsLock == true
						)
			{
				slot.SetDimmed( true );
			}
			else if( _curr_tabCategory == eTabCategory.Succession
			        && _successionResourceItem == null )
			{
				if(destItem.IsLock || destItem.IsEquipped())
				{
					slot.SetDimmed( true );
				}
			}
			else if( _curr_tabCategory == eTabCategory.UniqueCraft)
			{
				// 착용장비
				if(destItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
				{
					// Equipment that fails UniqueCraftCheck is dimmed, and the registered
					// equipment is checked.
					if(!destItem.UniqueCraftCheck)
					{
						slot.SetDimmed(true);
					}

					if(_uniqueCraftEquipItem != null)
					{
						slot.SetChecked(_uniqueCraftEquipItem.Idx == destItem.Idx);
					}
				}

				// 유니크재료
				if(destItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_UniqueMaterial
					|| destItem.Data.MiddleCategory == 39
					|| destItem.Data.MiddleCategory == 40
					|| destItem.Data.MiddleCategory == 41)
				{
					int im_enchant = PO.Logic.Items.GetImmortalDBEnchantLv(destItem);
					slot.SetInfo(destItem.Idx, destItem.SubGrade, destItem.Data, destItem.ItemStack, im_enchant, (int)destItem.ExtraLevel, false, false);

					slot.SetLock( destItem.IsLock );
					slot.SetClass(false, 0);

					if(_uniqueCraftEquipItem != null)
					{
						// With equipment registered, a material is dimmed when either its type or
						// its grade does not fit that equipment.
						if(_materialTypeDimCheck(_uniqueCraftEquipItem, destItem))
						{
							slot.SetDimmed(true);
						}

						if(_uniqueEnchantGradeCheck(_uniqueCraftEquipItem, destItem))
						{
							slot.SetDimmed(true);
						}
					}


					if(_uniqueCraftMaterialItem != null)
					{
						slot.SetChecked(_uniqueCraftMaterialItem.Idx == destItem.Idx);
					}
				}
			}

			
		}

		/// <summary>
		/// Returns true when the material does not fit the equipment's slot type. Weapon and armor
		/// are matched by middle category, before the accessory subcategories are tried. Equipment
		/// matching none of these branches returns false, so the material is not dimmed.
		/// </summary>
		private bool _materialTypeDimCheck(Item equipItem, Item matertialItem)
		{
			if(equipItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
			{
				// A weapon rejects the neck, ring and earring dragon-blood materials and the
				// immortal armor and accessory materials.
				if(matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_Neck_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_Ring_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_EarRing_DragonBlood
					|| matertialItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm
					|| matertialItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Acc)
				{
					return true;
				}
			}
			else if(equipItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Armor)
			{
				if(matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_Neck_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_Ring_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_EarRing_DragonBlood
					|| matertialItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea
					|| matertialItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Acc)
				{
					return true;
				}
			}
			else if(equipItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Necklace)
			{
				// Neck, ring and earring each reject the other two dragon-blood kinds and the
				// plain dragon-blood material. Each also rejects immortal weapon and armor.
				if(matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_Ring_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_EarRing_DragonBlood
					|| matertialItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea
					|| matertialItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm)
				{
					return true;
				}
			}
			else if(equipItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Ring)
			{
				if(matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_Neck_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_EarRing_DragonBlood
					|| matertialItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea
					|| matertialItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm)
				{
					return true;
				}
			}
			else if(equipItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_EarRing)
			{
				if(matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_Neck_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_Ring_DragonBlood
					|| matertialItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea
					|| matertialItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm)
				{
					return true;
				}
			}
			else if(equipItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Bracelet)
			{
				// Bracelet and brooch reject every dragon-blood kind and immortal weapon and
				// armor.
				if(matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_Neck_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_Ring_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_EarRing_DragonBlood
					|| matertialItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea
					|| matertialItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm)
				{
					return true;
				}
			}
			else if(equipItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Brooch)
			{
				if(matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_Neck_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_Ring_DragonBlood
					|| matertialItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_Unique_EarRing_DragonBlood
					|| matertialItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea
					|| matertialItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Arm)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns true when the grades do not fit. Equal grades fit, and Grade 8 equipment also
		/// accepts Grade 7 material. For example, Grade 7 equipment with Grade 8 material returns
		/// true and the slot is dimmed.
		/// </summary>
		private bool _uniqueEnchantGradeCheck(Item equipItem, Item matertialItem)
		{
			if(equipItem.Data.Grade == matertialItem.Data.Grade)
				return false;

			// 9등급의 경우 8등급카오스유니크 재료를 사용할 수 있다
			if(equipItem.Data.Grade == 8 && matertialItem.Data.Grade == 7)
				return false;

			return true;
		}

		/// <summary>
		/// Redraws a slot that is already bound, using the same drawing steps as
		/// _updateDataSlotCallback.
		/// </summary>
		private void _refreshSlotCallback( ItemSlot slot )
		{
			if( slot.RefItemCellData == null )
				return;

			slot.EmptySlot();

			// 처리할 기능이 없으므로 비어있는 경우는 return 합니다.
			if( slot.RefItemCellData.isEmpty == true )
				return;

			Item destItem = Account.Instance.ItemContainer.GetItemByIdx( slot.RefItemCellData.refItemIdx );

			slot.SetInfo( destItem.Idx, destItem.SubGrade, destItem.Data, destItem.ItemStack, destItem.EnchantLV, (int)destItem.ExtraLevel, ItemHelper.IsEnchantMax(destItem), false );
			slot.SetLock( destItem.IsLock );
			slot.SetNowEquip( destItem.IsEquipped() );
            slot.SetSockets(destItem);

			bool bFlag = false;
			if(_curr_tabCategory == eTabCategory.Enchant )
			{
				bFlag = destItem.EnableEnchant;
            } else if(_curr_tabCategory == eTabCategory.BreakLimit)
			{
				bFlag = destItem.EnableBreakLimit;
            } else if(_curr_tabCategory == eTabCategory.Promotion)
			{
				bFlag = destItem.EnablePromotion;
            } else if(_curr_tabCategory == eTabCategory.UniqueCraft)
			{
				bFlag = destItem.EnableUniqueCraft;
			}

			slot.SetBadge( bFlag ? BadgeState.New : BadgeState.Hide );

			if( _curr_tabCategory == eTabCategory.BreakLimit
			        && _breakLimitItem != null
					&& _breakLimitItem.Idx != destItem.Idx 
					&& destItem.IsLock == true
					)
			{
				slot.SetDimmed( true );
			} 
			else if( _curr_tabCategory == eTabCategory.Succession
			        && _successionResourceItem == null )
			{
				if(destItem.IsLock || destItem.IsEquipped())
				{
					slot.SetDimmed( true );
				}
			}

			// Sets the check mark from _selectedItemIdx. On UniqueCraft, the marks below override
			// it from the registered equipment and material.
			slot.SetChecked( _selectedItemIdx == destItem.Idx );

			if(_curr_tabCategory == eTabCategory.UniqueCraft)
			{
				// 착용장비
				if(destItem.MainCategory == PParam3.PParamData_One.ItemMainCategory.IC_Main_Equipment)
				{
					if(!destItem.UniqueCraftCheck)
					{
						slot.SetDimmed(true);
					}

					if(_uniqueCraftEquipItem != null)
					{
						slot.SetChecked(_uniqueCraftEquipItem.Idx == destItem.Idx);
					}
				}

				// 유니크재료
				if(destItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_UniqueMaterial
					|| destItem.Data.MiddleCategory == 39
					|| destItem.Data.MiddleCategory == 40
					|| destItem.Data.MiddleCategory == 41)
				{
					int im_enchant = PO.Logic.Items.GetImmortalDBEnchantLv(destItem);
					slot.SetInfo(destItem.Idx, destItem.SubGrade, destItem.Data, destItem.ItemStack, im_enchant, (int)destItem.ExtraLevel, false, false);
					slot.SetLock( destItem.IsLock );
					slot.SetClass(false, 0);

					if(_uniqueCraftEquipItem != null)
					{
						if(_materialTypeDimCheck(_uniqueCraftEquipItem, destItem))
						{
							slot.SetDimmed(true);
						}

						if(_uniqueEnchantGradeCheck(_uniqueCraftEquipItem, destItem))
						{
							slot.SetDimmed(true);
						}
					}

					if(_uniqueCraftMaterialItem != null)
					{
						slot.SetChecked(_uniqueCraftMaterialItem.Idx == destItem.Idx);
					}
				}
			}
		}
		
		#region  IConnectListner Methods
		/// <summary>
		/// No reconnect handling is needed by this window.
		/// </summary>
		public void OnReconnectedGameServer()
		{}
		
		public void OnDisconnectedGameServer()
		{
			// Clears the work flag so RegisterItem accepts items again after a disconnect.
			_isDoingWork = false;
		}
		#endregion

		#region Event Prob UI
		protected override void OnDestroy()
		{
			// Removes the static event handlers so BadgeManager stops calling this destroyed
			// window.
			base.OnDestroy();
			BadgeManager.Action_EventProb_Reset -= _Action_EventProbReset;
			BadgeManager.Action_EventProb_Change -= _Action_EventProbChange;
		}

		/// <summary>
		/// Hides only the three tab markers. The probability texts in the widgets are left as they
		/// are.
		/// </summary>
		private void _Action_EventProbReset()
		{
			if( _badgeEnchant != null ) _badgeEnchant.SetActiveEventProbBadge( false );
			if( _badgeBreakLimit != null ) _badgeBreakLimit.SetActiveEventProbBadge( false );
			if( _badgeEnchantPlus != null ) _badgeEnchantPlus.SetActiveEventProbBadge( false );
		}

		/// <summary>
		/// Null hides all three markers and the widget texts. Otherwise the data's event type
		/// chooses one tab, which is set to its Active state, and any other type is ignored.
		/// </summary>
		private void _Action_EventProbChange( BadgeManager.EventProbData bonusData )
		{
			if( bonusData == null )
			{
				if( _badgeEnchant != null ) _badgeEnchant.SetActiveEventProbBadge( false );
				if( _badgeBreakLimit != null ) _badgeBreakLimit.SetActiveEventProbBadge( false );
				if( _badgeEnchantPlus != null ) _badgeEnchantPlus.SetActiveEventProbBadge( false );

				if( _wig_enchant != null ) _wig_enchant.SetActive_Enchant_EventProbText( false, PParam3.PParamData_One.ProbControlType.ProbControlType_None );
				if( _wig_breakLimit != null ) _wig_breakLimit.SetActive_BreakLimit_EventProbText( false, PParam3.PParamData_One.ProbControlType.ProbControlType_None );
				if( _wig_itemEnchantPlus != null ) _wig_itemEnchantPlus.SetActive_EnchantPlus_EventProbText( false, PParam3.PParamData_One.ProbControlType.ProbControlType_None );
			}

			else 
			{
				if( bonusData.EventType == PParam3.PParamData_One.ProbControlType.ProbControlType_EnchantItem_1
					|| bonusData.EventType == PParam3.PParamData_One.ProbControlType.ProbControlType_EnchantItem_2
					)
				{
					if( _badgeEnchant != null ) _badgeEnchant.SetActiveEventProbBadge( bonusData.Active );
					if( _wig_enchant != null ) _wig_enchant.SetActive_Enchant_EventProbText( bonusData.Active, bonusData.EventType );
				}
				else if( bonusData.EventType == PParam3.PParamData_One.ProbControlType.ProbControlType_BreakItem_1
						 || bonusData.EventType == PParam3.PParamData_One.ProbControlType.ProbControlType_BreakItem_2
						)
				{
					if( _badgeBreakLimit != null ) _badgeBreakLimit.SetActiveEventProbBadge( bonusData.Active );
					if( _wig_breakLimit != null ) _wig_breakLimit.SetActive_BreakLimit_EventProbText( bonusData.Active, bonusData.EventType );
				}
				else if( bonusData.EventType == PParam3.PParamData_One.ProbControlType.ProbControlType_PlusEnchant_1
						 || bonusData.EventType == PParam3.PParamData_One.ProbControlType.ProbControlType_PlusEnchant_2
						)
				{
					if( _badgeEnchantPlus != null ) _badgeEnchantPlus.SetActiveEventProbBadge( bonusData.Active );
					if( _wig_itemEnchantPlus != null ) _wig_itemEnchantPlus.SetActive_EnchantPlus_EventProbText( bonusData.Active, bonusData.EventType );
				}
			}
		}
		#endregion
	}
}
