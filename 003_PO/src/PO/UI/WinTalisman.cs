/*
 * Drives the talisman window: an equip board where talismans are dragged onto paged grid slots, an
 * enchant mode and a succession mode that each pick a target and a material talisman, and
 * decompose/sell panels that pick many talismans at once. Every change of mode, selection, sort or
 * storage rebuilds the owned-item grid through BuildHaveItemGrid, which reads the account's
 * TalismanContainer and filters it by the current mode. Board moves and storage extensions go to
 * PO.Logic.Talisman requests, and the local container is updated only inside their success
 * callbacks. Awake wires buttons and the static badge events once, OnOpenWindow/OnCloseWindow
 * register and reset the drag and board callbacks on every open, and OnDestroy removes the static
 * event handlers.
 */
using PO;
using PO.Logic;
using PO.UI;
using PParamDTO;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace PO.UI
{
	/// <summary>
	/// Three exclusive modes pick which center panel is active (equip board, enchant area,
	/// succession area); an extra state overlays decompose or sell selection on the item grid.
	/// </summary>
	public class WinTalisman : WindowBase
	{
		/// <summary>
		/// Main mode; _SetWigArea is the only place that moves between values and activates the
		/// matching panel.
		/// </summary>
		private enum WigState
		{
			Equip,
			Enchant,
			Succession
		}

		/// <summary>
		/// Overlay mode on the item grid; anything other than Normal makes grid clicks toggle
		/// multi-selection instead of opening the detail popup, and hides the sort box and multi
		/// buttons.
		/// </summary>
		private enum ExtraWigState
		{
			Normal,
			Decompose,
			Sell
		}

		/// <summary>
		/// Prefix joined with a talisman base's TalismanPrefeb to get the drag-block prefab path
		/// for both board blocks and drag covers.
		/// </summary>
		private const string DRAG_BLOCK_PATH = "UI/Prefabs/DragBlock/";

		/// <summary>
		/// Passed to DragUIObject on every open so the drag cover uses this window's cell size.
		/// </summary>
		private const int TALISMAN_CELL_SIZE = 80;

		private const int ENCHANT_TALISMAN_SLOT_INDEX = 0;

		private const int MATERIAL_TALISMAN_SLOT_INDEX = 1;

		[SerializeField]
		private List<GameObject> _page_btn_list = new List<GameObject>();

		[SerializeField]
		private WigScrollView _item_area;

		[SerializeField]
		private WigScrollView _statInfo_area;

		[SerializeField]
		private ItemSorting _item_sorting;

		private SortType _currentSortType;

		[SerializeField]
		private GameObject _multi_decompose_btn;

		[SerializeField]
		private GameObject _multi_sell_btn;

		[SerializeField]
		private WigDropBoard _equip_board_area;

		[SerializeField]
		private WigTalismanEnchant _enchant_area;

		[SerializeField]
		private WigTalismanSuccession _succession_area;

		[SerializeField]
		private GameObject _equip_btn;

		[SerializeField]
		private GameObject _enchant_btn;

		[SerializeField]
		private GameObject _succession_btn;

		[SerializeField]
		private GameObject _board_slotCnt_charge_btn;

		[SerializeField]
		private UILabel _board_label_slotCnt;

		[SerializeField]
		private GameObject _inven_slotCnt_charge_btn;

		[SerializeField]
		private UILabel _inven_label_slotCnt;

		[SerializeField]
		private WigTalismanDecompose _wig_talisman_decompose;

		[SerializeField]
		private WigTalismanSell _wig_talisman_sell;

		[SerializeField]
		private BadgeItem _badgeEquip;

		[SerializeField]
		private BadgeItem _badgeEnchant;

		[SerializeField]
		private BadgeItem _badgeSuccession;

		private WigState _current_widgetState;

		private ExtraWigState _current_extra_widgetState;

		/// <summary>
		/// Enchant target selection; INVALID_ITEM_IDX means nothing is chosen, and
		/// BuildHaveItemGrid, the block check and the detail popup all branch on that value.
		/// </summary>
		private long _selected_enchant_talismanIdx = Constants.INVALID_ITEM_IDX;

		/// <summary>
		/// Enchant material selection; it is only set after a target exists, because the detail
		/// popup disables material registration while no target is chosen.
		/// </summary>
		private long _selected_enchant_material_talismanIdx = Constants.INVALID_ITEM_IDX;

		/// <summary>
		/// Succession target selection, same INVALID_ITEM_IDX sentinel as the enchant fields.
		/// </summary>
		private long _selected_succession_talismanIdx = Constants.INVALID_ITEM_IDX;

		/// <summary>
		/// Succession material selection; in succession the material is chosen first, and it
		/// narrows which items can become the target.
		/// </summary>
		private long _selected_succession_meterial_talismanIdx = Constants.INVALID_ITEM_IDX;

		private const int INIT_CURRENT_PAGE = 1;

		/// <summary>
		/// One-based page of the equip board; talisman InvenPage values are zero-based, so
		/// comparisons and requests use _currentPage - 1.
		/// </summary>
		private int _currentPage = INIT_CURRENT_PAGE;

		/// <summary>
		/// Board grid dimensions and the inventory ceiling are readonly because they are fixed in
		/// the constructor, either from shared constants or from test defaults.
		/// </summary>
		private readonly int EQUIP_WIDTH_SIZE;

		private readonly int EQUIP_HEIGHT_SIZE;

		private readonly int INVEN_MAX_SIZE;

		/// <summary>
		/// True after Awake and after an equip extension; OnOpenWindow rebuilds the board only
		/// while it is set, and SetEquipBoard clears it, so later opens reuse the board already
		/// built.
		/// </summary>
		private bool _isInit = false;

		/// <summary>
		/// WinID.Talisman identifies the window to WindowBase.
		/// </summary>
		public WinTalisman()
			: base(WinID.Talisman)
		{
			// In UI test mode, or when the parameter tables are not loaded, a 5x5 board and an
			// inventory limit of 500 are used so the window can open without data.
			if (PO.Logic.Talisman.UITest || PParam.Instance == null)
			{
				EQUIP_WIDTH_SIZE = 5;
				EQUIP_HEIGHT_SIZE = 5;
				INVEN_MAX_SIZE = 500;
				return;
			}
			// Board width, height and the inventory maximum come from the shared constant table;
			// pages hold width*height slots each.
			EQUIP_WIDTH_SIZE = PParam.Instance.GetData_ShareConstant(882282).Value;
			EQUIP_HEIGHT_SIZE = PParam.Instance.GetData_ShareConstant(882283).Value;
			INVEN_MAX_SIZE = PParam.Instance.GetData_ShareConstant(882272).Value;
		}

		private void Awake()
		{
			// Each tab button switches the main mode; UseTab makes the three behave as a tab group
			// with active sprite and label styling.
			ButtonHandler.Click(_equip_btn, delegate
			{
				_SetWigArea(WigState.Equip);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(_enchant_btn, delegate
			{
				_SetWigArea(WigState.Enchant);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(_succession_btn, delegate
			{
				_SetWigArea(WigState.Succession);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(_board_slotCnt_charge_btn, delegate
			{
				_OnTouch_Charge_BoardSlot(_currentPage);
			});
			ButtonHandler.Click(_inven_slotCnt_charge_btn, delegate
			{
				_OnTouch_Charge_InvenSlot();
			});
			// Page tabs ignore a click on the page already shown, so the board is not torn down
			// and rebuilt for nothing.
			ButtonHandler.Click(_page_btn_list[0], delegate
			{
				if (_currentPage != 1)
				{
					_SetPage(1, true);
				}
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(_page_btn_list[1], delegate
			{
				if (_currentPage != 2)
				{
					_SetPage(2, true);
				}
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(_page_btn_list[2], delegate
			{
				if (_currentPage != 3)
				{
					_SetPage(3, true);
				}
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(_multi_decompose_btn, _Touch_Multi_Decompose);
			ButtonHandler.Click(_multi_sell_btn, _Touch_Multi_Sell);
			// The sort starts as Basic with order 1 and is reset to this in OnCloseWindow and on
			// every mode switch.
			_currentSortType = new SortType(ItemSortType.Basic, 1);
			_InitSortBox();
			_item_sorting.SetCallback(_SortCallback);
			// Raises the sort dropdown panel's depth by 3 so its list draws over the item grid.
			Utility.findChild(_item_sorting.gameObject, "SortDropBox").GetComponent<UIPanel>().depth += 3;
			_equip_board_area.SetDesc(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_TALISMAN_EQUIP_GUIDE));
			// Marks the board as needing a build, which the first OnOpenWindow performs.
			_isInit = true;
			// When the enchant panel clears itself the window drops both enchant selections and
			// rebuilds the grid, so cleared items reappear in the list.
			_enchant_area.SetAfter_Clear_Callback(delegate
			{
				EnchantData_Clear();
				BuildHaveItemGrid();
			});
			// After an enchant the material is consumed, so only the material selection is reset;
			// the target stays selected.
			_enchant_area.SetAfter_Enchant_Callback(delegate
			{
				_Refresh_Enchant_Material_Talisman();
			});
			// The decompose and sell panels call back here after they change the account's items
			// so the grid drops removed talismans.
			_wig_talisman_decompose.SetRefreshHaveItemAreaCallback(delegate
			{
				BuildHaveItemGrid();
			});
			_wig_talisman_sell.SetRefreshHaveItemAreaCallback(delegate
			{
				BuildHaveItemGrid();
			});
			// Succession can change equipped talismans, so the board of the current page is
			// rebuilt afterwards.
			_succession_area.Set_Succession_Equip_DropBoard_Refresh_Callback(delegate
			{
				SetEquipBoard(_currentPage);
			});
			// Static event subscriptions; they are removed in OnDestroy so the events stop calling
			// into a destroyed window.
			BadgeManager.Action_EventProb_Reset += _Action_EventProbReset;
			BadgeManager.Action_EventProb_Change += _Action_EventProbChange;
		}

		/// <summary>
		/// Resets drag state left from any earlier session, hooks board callbacks, and redraws the
		/// grid, storage labels and event badges.
		/// </summary>
		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();
			// Any decompose or sell panel left open is closed before the extra state is forced
			// back to Normal below.
			_wig_talisman_decompose.Close();
			_wig_talisman_sell.Close();
			DragUIObject.Inst.SetVisible(false);
			DragUIObject.Inst.DeleteCover();
			DragUIObject.Inst.SetDropPossible(false);
			DragUIObject.Inst.SetCellSize(TALISMAN_CELL_SIZE);
			// Board callbacks are registered per open and unregistered in OnCloseWindow, so the
			// board only reports to this window while it is shown.
			_equip_board_area.RegisterBoardCallback(_OnBoardSlotClick, _OnBoardSlotLongPress, _OnBloardBlockRemove);
			_equip_board_area.RegisterDragDropCallback(_OnDrag, _OnDrop);
			_item_area.SetScrollEnable(true);
			_statInfo_area.SetScrollEnable(true);
			BuildHaveItemGrid();
			// Setting Normal shows the multi buttons; _Set_Widget_Button runs after it so they are
			// hidden again when the current mode is Enchant or Succession.
			_Set_ExtraWidget_State(ExtraWigState.Normal);
			_Set_Widget_Button(_current_widgetState);
			if (_isInit)
			{
				// Only builds the board when _isInit is set; the inventory label counts equipped
				// plus inventory talismans against InvenSize, so equipped items use inventory
				// capacity too.
				_SetPage(_currentPage, true);
				_SetStorageSize(TalismanStorageType.Inven, Singleton<Account>.Instance.TalismanContainer.GetInvenList().Count + Singleton<Account>.Instance.TalismanContainer.GetEquipList().Count, Singleton<Account>.Instance.TalismanContainer.InvenSize);
			}
			// Passing null first turns off every event badge and event text, then the loop
			// re-enables those for events the account currently has.
			_Action_EventProbChange(null);
			EventContainer eventContainer = Singleton<Account>.Instance.EventContainer;
			// Every ProbControlType value is tried; values with no event data return null and are
			// skipped.
			Array values = Enum.GetValues(typeof(PParam3.PParamData_One.ProbControlType));
			for (int i = 0; i < values.Length; i++)
			{
				PParam3.PParamData_One.ProbControlType eventType = (PParam3.PParamData_One.ProbControlType)values.GetValue(i);
				BadgeManager.EventProbData eventProbData = eventContainer.GetEventProbData(eventType);
				if (eventProbData != null)
				{
					_Action_EventProbChange(eventProbData);
				}
			}
		}

		/// <summary>
		/// Undoes what OnOpenWindow set up and drops any mode selections so the next open starts
		/// clean.
		/// </summary>
		protected override void OnCloseWindow()
		{
			base.OnCloseWindow();
			_Set_ExtraWidget_State(ExtraWigState.Normal);
			DragUIObject.Inst.SetVisible(false);
			DragUIObject.Inst.DeleteCover();
			DragUIObject.Inst.SetDropPossible(false);
			_equip_board_area.UnRegisterBoardCallback(_OnBoardSlotClick, _OnBoardSlotLongPress, _OnBloardBlockRemove);
			_equip_board_area.UnRegisterDragDropCallback(_OnDrag, _OnDrop);
			// Enchant selections are cleared only when closing in Enchant mode, since _SetWigArea
			// already clears them when leaving that mode.
			if (_current_widgetState == WigState.Enchant)
			{
				EnchantData_Clear();
				_enchant_area.Clear();
			}
			// Decompose/sell multi-selection lives in the container, so it is cleared here rather
			// than only in the panel.
			Singleton<Account>.Instance.TalismanContainer.ClearSelectTalisman();
			_currentSortType = new SortType(ItemSortType.Basic, 1);
			PO.Logic.Talisman.SetTalismanBadge(BadgeState.Hide);
			// Succession selections are cleared the same way; the mode itself is kept, so the
			// window reopens in the mode it closed in.
			if (_current_widgetState == WigState.Succession)
			{
				SuccessionData_Clear();
				_Set_Widget_Button(_current_widgetState);
			}
		}

		/// <summary>
		/// Switching to the same mode does nothing, so the current selections survive a repeated
		/// tab click.
		/// </summary>
		private void _SetWigArea(WigState wigState)
		{
			if (_current_widgetState != wigState)
			{
				// Only the mode being left has its selection cleared; the target mode starts with
				// whatever its fields hold.
				if (_current_widgetState == WigState.Enchant)
				{
					EnchantData_Clear();
				}
				else if (_current_widgetState == WigState.Succession)
				{
					SuccessionData_Clear();
				}
				// The sort returns to Basic ascending on every mode switch so the filtered list is
				// rebuilt in the default order.
				_currentSortType.Type = ItemSortType.Basic;
				_currentSortType.Order = 1;
				switch (wigState)
				{
				case WigState.Equip:
					_equip_board_area.gameObject.SetActive(true);
					_enchant_area.gameObject.SetActive(false);
					_succession_area.gameObject.SetActive(false);
					_current_widgetState = WigState.Equip;
					break;
				case WigState.Enchant:
					_equip_board_area.gameObject.SetActive(false);
					_enchant_area.gameObject.SetActive(true);
					_succession_area.gameObject.SetActive(false);
					_current_widgetState = WigState.Enchant;
					// Entering enchant or succession refreshes the event text of that panel, since
					// it may have been hidden while inactive.
					_Refresh_TalismanEnchant_Event();
					break;
				case WigState.Succession:
					_equip_board_area.gameObject.SetActive(false);
					_enchant_area.gameObject.SetActive(false);
					_succession_area.gameObject.SetActive(true);
					_current_widgetState = WigState.Succession;
					_Refresh_TalismanSuccession_Event();
					break;
				}
				_Set_Widget_Button(wigState);
				// Rebuilt last, after _current_widgetState changes, because the grid's filtering
				// depends on the mode.
				BuildHaveItemGrid();
			}
		}

		/// <summary>
		/// Checks that the page is reachable with the account's EquipSize, then tells the board how
		/// many slots on that page are open. Example with a 5x5 board (25 per page) and EquipSize
		/// 30: page 1 gives 25, page 2 gives 30-25 = 5, page 3 is refused because 30 &lt; 50.
		/// </summary>
		private void _SetPage(int page, bool isSetEquipBoard = false)
		{
			int equipSize = Singleton<Account>.Instance.TalismanContainer.EquipSize;
			int lockSlotCount = 0;
			// A page is refused when EquipSize does not reach past the previous pages; the tab
			// toggle is forced back onto the current page so the tab bar matches the board.
			if (equipSize < EQUIP_WIDTH_SIZE * EQUIP_HEIGHT_SIZE * (page - 1))
			{
				SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_TALISMAN_EQUIP_PAGE_USE_IMPOSSIBLE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_EQUIP_PAGE_USE_IMPOSSIBLE), eMessageBox.OK);
				_page_btn_list[_currentPage - 1].GetComponent<UIToggle>().value = true;
			}
			else
			{
				_currentPage = page;
				if (isSetEquipBoard)
				{
					SetEquipBoard(page);
				}
				// Three cases: the size covers past this page (all width*height slots), it ends
				// inside this page (the remainder), or it ends before it (0).
				if (equipSize > EQUIP_WIDTH_SIZE * EQUIP_HEIGHT_SIZE * page)
				{
					lockSlotCount = EQUIP_HEIGHT_SIZE * EQUIP_WIDTH_SIZE;
					_equip_board_area.SetSlotLock(lockSlotCount);
				}
				else if (equipSize <= EQUIP_WIDTH_SIZE * EQUIP_HEIGHT_SIZE * page && equipSize > EQUIP_HEIGHT_SIZE * EQUIP_WIDTH_SIZE * (page - 1))
				{
					lockSlotCount = equipSize - EQUIP_WIDTH_SIZE * EQUIP_HEIGHT_SIZE * (page - 1);
					_equip_board_area.SetSlotLock(lockSlotCount);
				}
				else
				{
					lockSlotCount = 0;
					_equip_board_area.SetSlotLock(lockSlotCount);
				}
				// Board label shows slots used on the board against the open slot count computed
				// above.
				_SetStorageSize(TalismanStorageType.Equip, _equip_board_area.OnUsedBoardSlotCount(), lockSlotCount);
			}
		}

		private void _SetRemoveEquipBoard()
		{
			_equip_board_area.RemoveAllBlockSlot();
		}

		/// <summary>
		/// Clears every block, then places each equipped talisman whose zero-based InvenPage equals
		/// page - 1 at its stored PosX/PosY.
		/// </summary>
		public void SetEquipBoard(int page)
		{
			_SetRemoveEquipBoard();
			List<TalismanData> equipList = Singleton<Account>.Instance.TalismanContainer.GetEquipList();
			List<DragUIBaseInfo> list = new List<DragUIBaseInfo>();
			List<BoardCoordinate> coordinateList = new List<BoardCoordinate>();
			{
				foreach (TalismanData item in equipList)
				{
					if (page - 1 != item.InvenPage)
					{
						continue;
					}
					// Looks up the talisman base whose TalismanItemID equals the item's PParamID
					// to get the prefab and block size.
					PParam3.PParamData_One.Data_TalismanBase data_TalismanBase = PParam.FindData(PParam.Instance.GetAllData_TalismanBase(), (PParam3.PParamData_One.Data_TalismanBase v) => v.TalismanItemID == item.PParamID);
					if (data_TalismanBase == null)
					{
						// A missing base row returns before SetBoard, leaving the board cleared
						// and _isInit unchanged.
						return;
					}
					string path = DRAG_BLOCK_PATH + data_TalismanBase.TalismanPrefeb;
					DragUITalismanInfo dragUITalismanInfo = new DragUITalismanInfo();
					dragUITalismanInfo.ID = item.PParamID;
					dragUITalismanInfo.Idx = item.ItemIdx;
					dragUITalismanInfo.Width = data_TalismanBase.TalismanWidth;
					dragUITalismanInfo.Height = data_TalismanBase.TalismanHeight;
					dragUITalismanInfo.PrefabPath = path;
					dragUITalismanInfo.TalismanData = item;
					// Coordinates are kept in a list parallel to list, index for index, as
					// SetBoard receives them.
					BoardCoordinate coordinate = new BoardCoordinate
					{
						x = dragUITalismanInfo.TalismanData.PosX,
						y = dragUITalismanInfo.TalismanData.PosY
					};
					coordinateList.Add(coordinate);
					list.Add(dragUITalismanInfo);
				}
			}
			_equip_board_area.SetBoard(list, coordinateList);
			// The board calls BuildStatInfoGrid through this hook, so the summed stat panel
			// follows board changes.
			_equip_board_area.Build_statInfo_grid_callback = BuildStatInfoGrid;
			_isInit = false;
			// Grade frames are applied through LateUpdateCallback instead of immediately, because
			// they are set on the drag blocks the board creates from SetBoard.
			HideSingletonMB<CoroutineDelegate>.Instance.LateUpdateCallback(delegate
			{
				_SetGradeFrame();
			});
		}

		/// <summary>
		/// A tap on a placed block opens the same detail popup as a tap in the item grid.
		/// </summary>
		private void _OnBoardSlotClick(DragUIBaseInfo drag_ui_info)
		{
			DragUITalismanInfo dragUITalismanInfo = (DragUITalismanInfo)drag_ui_info;
			_Show_Item_DetailInfo(dragUITalismanInfo.TalismanData);
		}

		/// <summary>
		/// A long press lifts a placed block: the drag cover takes its prefab and carries the same
		/// info back to _OnDrop.
		/// </summary>
		private void _OnBoardSlotLongPress(DragUIBaseInfo drag_ui_info)
		{
			DragUITalismanInfo dragUITalismanInfo = (DragUITalismanInfo)drag_ui_info;
			DragUIObject.Inst.SetVisible(true);
			// The prefab is looked up by TalismanIndex here, while SetEquipBoard and
			// _OnPress_HaveItem look up by item ID.
			string path = DRAG_BLOCK_PATH + PParam.Instance.GetData_TalismanBase(dragUITalismanInfo.TalismanData.TalismanIndex).TalismanPrefeb;
			DragUIObject.Inst.CreateCover(path);
			DragUIObject.Inst.SetInfo(drag_ui_info);
		}

		/// <summary>
		/// Called when a block is removed from the board; moves the talisman from Equip to Inven on
		/// the server with zero page and coordinates.
		/// </summary>
		private void _OnBloardBlockRemove(DragUIBaseInfo drag_ui_info)
		{
			DragUITalismanInfo dragUITalismanInfo = (DragUITalismanInfo)drag_ui_info;
			TalismanData talisman_data = dragUITalismanInfo.TalismanData;
			// Only talismans currently in the equip list are moved; any other case only logs an
			// error.
			if (Singleton<Account>.Instance.TalismanContainer.GetEquipList().Exists((TalismanData data) => data.ItemIdx == talisman_data.ItemIdx))
			{
				PO.Logic.Talisman.Req_TalismanMoveItem(TalismanStorageType.Inven, TalismanStorageType.Equip, talisman_data.TalismanIndex, 0, 0, 0, talisman_data.ItemIdx, delegate(TalismanMessage message, List<TalismanData> talismanData)
				{
					if (message == TalismanMessage.TALISMAN_SUCCESS)
					{
						// On success each returned talisman is added to the inventory and removed
						// from the equip list before the grid is rebuilt.
						foreach (TalismanData item in talismanData)
						{
							Singleton<Account>.Instance.TalismanContainer.AddData(TalismanStorageType.Inven, item);
							Singleton<Account>.Instance.TalismanContainer.RemoveData(TalismanStorageType.Equip, item.ItemIdx);
						}
						BuildHaveItemGrid();
						Singleton<Account>.Instance.TalismanContainer.GetInvenList();
						Singleton<Account>.Instance.TalismanContainer.GetEquipList();
					}
				});
				// Recounts the open and used slots of the current page right after sending the
				// request, without waiting for the callback.
				_SetPage(_currentPage);
			}
			else
			{
				Logger.error("기존에 있던 위치가 Equip이 아니다!");
			}
		}

		/// <summary>
		/// Forwards the board's fit result to the drag cover for its visual state, and stops the
		/// item grid scrolling while a drag cover is shown so the drag gesture is not taken as a
		/// scroll.
		/// </summary>
		private void _OnDrag(int x, int y, bool is_drop_possible)
		{
			DragUIObject.Inst.SetDropPossible(is_drop_possible);
			DragUIObject.Inst.GetInfo();
			if (DragUIObject.Inst.IsVisible())
			{
				_item_area.SetScrollEnable(false);
			}
		}

		/// <summary>
		/// Places a dragged talisman at board cell x,y on the current page; the source storage is
		/// Equip when the item is already equipped (a move on the board) and Inven otherwise (a new
		/// equip).
		/// </summary>
		private void _OnDrop(int x, int y, DragUIBaseInfo drag_ui_info)
		{
			DragUIObject.Inst.SetDropPossible(false);
			DragUITalismanInfo dragUITalismanInfo = (DragUITalismanInfo)drag_ui_info;
			TalismanData talisman_data = dragUITalismanInfo.TalismanData;
			bool isEquipItem = Singleton<Account>.Instance.TalismanContainer.GetEquipList().Exists((TalismanData data) => data.ItemIdx == talisman_data.ItemIdx);
			TalismanStorageType toStorageType = TalismanStorageType.None;
			TalismanStorageType fromStorageType = TalismanStorageType.None;
			toStorageType = TalismanStorageType.Equip;
			if (isEquipItem)
			{
				fromStorageType = TalismanStorageType.Equip;
			}
			else
			{
				fromStorageType = TalismanStorageType.Inven;
			}
			// Page is sent zero-based; page and coordinates are cast to byte.
			PO.Logic.Talisman.Req_TalismanMoveItem(toStorageType, fromStorageType, talisman_data.TalismanIndex, (byte)(_currentPage - 1), (byte)x, (byte)y, talisman_data.ItemIdx, delegate(TalismanMessage message, List<TalismanData> talismanData)
			{
				switch (message)
				{
				case TalismanMessage.TALISMAN_SUCCESS:
					foreach (TalismanData item in talismanData)
					{
						// A move within the board only replaces the item's data; an equip from
						// inventory moves it between lists.
						if (fromStorageType == TalismanStorageType.Equip)
						{
							Singleton<Account>.Instance.TalismanContainer.ChangeData(item);
						}
						else if (fromStorageType == TalismanStorageType.Inven)
						{
							// The battle power is read before the container changes, so the FX can
							// compare the old and new values.
							int prevBattlePowerStat = PO.Logic.Talisman.GetPrevBattlePowerStat();
							Singleton<Account>.Instance.TalismanContainer.AddData(TalismanStorageType.Equip, item);
							Singleton<Account>.Instance.TalismanContainer.RemoveData(TalismanStorageType.Inven, item.ItemIdx);
							PO.Logic.Talisman.ShowBattlePowerStatFXByTalisman(prevBattlePowerStat);
						}
					}
					BuildHaveItemGrid();
					HideSingletonMB<CoroutineDelegate>.Instance.LateUpdateCallback(delegate
					{
						_SetGradeFrame();
					});
					Singleton<Account>.Instance.TalismanContainer.GetInvenList();
					Singleton<Account>.Instance.TalismanContainer.GetEquipList();
					break;
				// Failure codes leave local data unchanged; the board is corrected by the _SetPage
				// and grid refreshes.
				case TalismanMessage.TALISMAN_FAILED_TO_MOVE_TALISMAN_ALREADY_EXIST:
				case TalismanMessage.TALISMAN_FAILED_TO_MOVE_EQUIP_SPACE_NOT_VALID:
				case TalismanMessage.TALISMAN_FAILED_ENCHANT_TALISMAN_NOT_FOUND:
				case TalismanMessage.TALISMAN_FAILED_ENCHANT_MATERIAL_TALISMAN_NOT_FOUND:
				case TalismanMessage.TALISMAN_FAILED_ENCHANT_EQUIP_TALISMAN_CANNOT_BE_MATERIAL:
				case TalismanMessage.TALISMAN_FAILED_ENCHANT_COST_NOT_ENOUGH:
				case TalismanMessage.TALISMAN_FAILED_SELL_TALISMAN_NOT_FOUND:
				case TalismanMessage.TALISMAN_FAILED_LOCK_TALISMAN_CANNOT_SELL:
				case TalismanMessage.TALISMAN_FAILED_DECOMPOSE_TALISMAN_NOT_FOUND:
				case TalismanMessage.TALISMAN_FAILED_LOCK_TALISMAN_CANNOT_DECOMPOSE:
				case TalismanMessage.TALISMAN_FAILED_LOCK_TALISMAN_NOT_FOUND:
					break;
				case TalismanMessage.TALISMAN_FAILED_INVALID_DATA:
				case TalismanMessage.TALISMAN_FAILED_EQUIP_INVENTORY_EXTEND_FAIL:
				case TalismanMessage.TALISMAN_FAILED_INVENTORY_EXTEND_FAIL:
				case TalismanMessage.TALISMAN_FAILED_INVENTORY_EXTEND_COST_NOT_ENOUGH:
				case TalismanMessage.TALISMAN_FAILED_MOVE_TALISMAN_NOT_FOUND:
					break;
				}
			});
			// Scrolling disabled in _OnDrag is turned back on at drop, whether or not the move
			// succeeds.
			_item_area.SetScrollEnable(true);
			_SetPage(_currentPage);
		}

		/// <summary>
		/// Builds the owned-item list: in enchant or succession mode the selected target (cell
		/// index 0) and material (cell index 1) come first, then equipped then inventory talismans,
		/// each passed through _HaveItemGridBlockCheck. Selected items are also filtered by that
		/// check, so they appear only once, at the top.
		/// </summary>
		public void BuildHaveItemGrid()
		{
			// Order > 0 is passed as the boolean flag to the container's sort before the lists are
			// read.
			Singleton<Account>.Instance.TalismanContainer.GetSortBySortType(_currentSortType.Type, _currentSortType.Order > 0);
			List<TalismanData> equipList = Singleton<Account>.Instance.TalismanContainer.GetEquipList();
			List<TalismanData> invenList = Singleton<Account>.Instance.TalismanContainer.GetInvenList();
			List<ItemTalismanHaveCellData> list = new List<ItemTalismanHaveCellData>();
			if (_current_widgetState == WigState.Enchant)
			{
				if (_selected_enchant_talismanIdx != Constants.INVALID_ITEM_IDX)
				{
					ItemTalismanHaveCellData enchantItem = new ItemTalismanHaveCellData(0, Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(_selected_enchant_talismanIdx));
					list.Add(enchantItem);
				}
				if (_selected_enchant_material_talismanIdx != Constants.INVALID_ITEM_IDX)
				{
					ItemTalismanHaveCellData enchantMaterialItem = new ItemTalismanHaveCellData(1, Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(_selected_enchant_material_talismanIdx));
					list.Add(enchantMaterialItem);
				}
			}
			if (_current_widgetState == WigState.Succession)
			{
				if (_selected_succession_talismanIdx != Constants.INVALID_ITEM_IDX)
				{
					ItemTalismanHaveCellData successionItem = new ItemTalismanHaveCellData(0, Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(_selected_succession_talismanIdx));
					list.Add(successionItem);
				}
				if (_selected_succession_meterial_talismanIdx != Constants.INVALID_ITEM_IDX)
				{
					ItemTalismanHaveCellData successionMaterialItem = new ItemTalismanHaveCellData(1, Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(_selected_succession_meterial_talismanIdx));
					list.Add(successionMaterialItem);
				}
			}
			for (int i = 0; i < equipList.Count; i++)
			{
				// Cell indices restart at 0 for the inventory loop, so the index is a position
				// within its own list, not within the grid.
				ItemTalismanHaveCellData equipCellData = new ItemTalismanHaveCellData(i, equipList[i]);
				if (!_HaveItemGridBlockCheck(equipCellData.TalismanData))
				{
					list.Add(equipCellData);
				}
			}
			for (int j = 0; j < invenList.Count; j++)
			{
				ItemTalismanHaveCellData invenCellData = new ItemTalismanHaveCellData(j, invenList[j]);
				if (!_HaveItemGridBlockCheck(invenCellData.TalismanData))
				{
					list.Add(invenCellData);
				}
			}
			_item_area.BuildHaveItemGrid(list);
			_item_area.SetScrollviewSlotCallback(_OnClick_HaveItem, _OnUpdate_HaveItem, _OnPress_HaveItem);
			_item_area.UpdateAllCellData();
			// The inventory label is refreshed on every rebuild, since decompose, sell and equip
			// moves change the count.
			_SetStorageSize(TalismanStorageType.Inven, Singleton<Account>.Instance.TalismanContainer.GetInvenList().Count + Singleton<Account>.Instance.TalismanContainer.GetEquipList().Count, Singleton<Account>.Instance.TalismanContainer.InvenSize);
		}

		/// <summary>
		/// Returns true for talismans to leave out of the grid in the current mode; in Equip mode
		/// nothing is hidden.
		/// </summary>
		private bool _HaveItemGridBlockCheck(TalismanData talisman_data)
		{
			int maxEnchantLevel = PParam.Instance.GetData_ShareConstant(882288).Value;
			if (_current_widgetState == WigState.Enchant)
			{
				// Enchant: the chosen target and material are hidden, since they are already shown
				// at the top.
				if (talisman_data.ItemIdx == _selected_enchant_talismanIdx || talisman_data.ItemIdx == _selected_enchant_material_talismanIdx)
				{
					return true;
				}
				// With no target chosen, talismans at the maximum enchant level are hidden because
				// they cannot be the target.
				if (_selected_enchant_talismanIdx == Constants.INVALID_ITEM_IDX && talisman_data.EnchantLevel == maxEnchantLevel)
				{
					return true;
				}
				TalismanData enchantTarget = Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(_selected_enchant_talismanIdx);
				// With a target chosen the grid lists material candidates: anything of a lower
				// level group than the target, equipped, or locked is hidden. Example: target
				// group 3 hides groups 1 and 2.
				if (enchantTarget != null && (talisman_data.TalismanLvGroup < enchantTarget.TalismanLvGroup || talisman_data.StorageType == TalismanStorageType.Equip || talisman_data.IsLock))
				{
					return true;
				}
			}
			if (_current_widgetState == WigState.Succession)
			{
				// Succession: the chosen target and material are hidden for the same reason as in
				// enchant.
				if (talisman_data.ItemIdx == _selected_succession_talismanIdx || talisman_data.ItemIdx == _selected_succession_meterial_talismanIdx)
				{
					return true;
				}
				TalismanData successionMaterial = Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(_selected_succession_meterial_talismanIdx);
				// With no material chosen the list is material candidates, so equipped and locked
				// talismans are hidden.
				if (successionMaterial == null && (talisman_data.StorageType == TalismanStorageType.Equip || talisman_data.IsLock))
				{
					return true;
				}
				// With a material chosen, talismans of a lower level group than the material are
				// hidden.
				if (successionMaterial != null && talisman_data.TalismanLvGroup < successionMaterial.TalismanLvGroup)
				{
					return true;
				}
				List<bool> optionMatchList = new List<bool>();
				// While a material is chosen but no target yet, a candidate is hidden when every
				// option of the material has an option with the same PParamID on the candidate.
				// Example: material options {A,B}, candidate {A,B,C} is hidden, candidate {A,C}
				// stays. A material with no options leaves the match list empty, which counts as
				// all matched.
				if (_selected_succession_meterial_talismanIdx != Constants.INVALID_ITEM_IDX && _selected_succession_talismanIdx == Constants.INVALID_ITEM_IDX)
				{
					bool isMatched = false;
					foreach (TalismanOptionData materialOption in successionMaterial.TalismanOptionDataList)
					{
						isMatched = false;
						foreach (TalismanOptionData option in talisman_data.TalismanOptionDataList)
						{
							isMatched = materialOption.PParamID == option.PParamID;
							if (isMatched)
							{
								break;
							}
						}
						optionMatchList.Add(isMatched);
					}
					bool isAllMatched = true;
					foreach (bool matched in optionMatchList)
					{
						if (!matched)
						{
							isAllMatched = false;
							break;
						}
					}
					if (isAllMatched)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// In Normal state a tap opens the detail popup; in decompose or sell state it toggles the
		/// talisman in the container's selection.
		/// </summary>
		private void _OnClick_HaveItem(UIReuseScrollViewCell base_slot, IReuseCellData base_data)
		{
			ItemTalismanHaveCellData data = base_data as ItemTalismanHaveCellData;
			// Empty padding cells carry no PParamData and are ignored.
			if (base_slot as ItemSlot == null || data.PParamData == null)
			{
				return;
			}
			switch (_current_extra_widgetState)
			{
			case ExtraWigState.Normal:
				_Show_Item_DetailInfo(data.TalismanData);
				break;
			case ExtraWigState.Decompose:
			{
				// Equipped or locked talismans cannot be picked; _Get_EquipOrLock also shows the
				// reason.
				if (_Get_EquipOrLock(data.TalismanData))
				{
					break;
				}
				TalismanData selectedTalisman = Singleton<Account>.Instance.TalismanContainer.GetSelectTalisman().Find((TalismanData v) => v.ItemIdx == data.TalismanData.ItemIdx);
				if (selectedTalisman == null)
				{
					// At the selection cap new picks are refused with a system message, while
					// removing a picked talisman still works.
					if (Singleton<Account>.Instance.TalismanContainer.GetSelectTalisman().Count == SharedConstants.TALISMAN_BAG_DECOMPOSE_SELL_SELECT_MAX)
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(100663, SharedConstants.TALISMAN_BAG_DECOMPOSE_SELL_SELECT_MAX);
						break;
					}
					Singleton<Account>.Instance.TalismanContainer.AddSelectTalisman(data.TalismanData);
				}
				else
				{
					Singleton<Account>.Instance.TalismanContainer.RemoveSelectTalisman(selectedTalisman);
				}
				// The panel refreshes its totals and the item grid so checkmarks match the
				// selection.
				_wig_talisman_decompose.RefreshWithHaveItemArea();
				break;
			}
			case ExtraWigState.Sell:
			{
				if (_Get_EquipOrLock(data.TalismanData))
				{
					break;
				}
				TalismanData selectedTalisman = Singleton<Account>.Instance.TalismanContainer.GetSelectTalisman().Find((TalismanData v) => v.ItemIdx == data.TalismanData.ItemIdx);
				if (selectedTalisman == null)
				{
					if (Singleton<Account>.Instance.TalismanContainer.GetSelectTalisman().Count == SharedConstants.TALISMAN_BAG_DECOMPOSE_SELL_SELECT_MAX)
					{
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(100663, SharedConstants.TALISMAN_BAG_DECOMPOSE_SELL_SELECT_MAX);
						break;
					}
					Singleton<Account>.Instance.TalismanContainer.AddSelectTalisman(data.TalismanData);
				}
				else
				{
					Singleton<Account>.Instance.TalismanContainer.RemoveSelectTalisman(selectedTalisman);
				}
				_wig_talisman_sell.RefreshWithHaveItemArea();
				break;
			}
			}
		}

		/// <summary>
		/// Redraws one grid cell: grade, enchant level, equipped and lock marks, selection checks,
		/// dimming, block-size pieces and icon.
		/// </summary>
		private void _OnUpdate_HaveItem(UIReuseScrollViewCell base_slot, IReuseCellData base_data)
		{
			ItemTalismanHaveCellData itemTalismanHaveCellData = base_data as ItemTalismanHaveCellData;
			ItemSlot itemSlot = base_slot as ItemSlot;
			// Cells without item data are drawn empty and skip the rest.
			if (itemTalismanHaveCellData.PParamData == null)
			{
				itemSlot.EmptySlot();
				return;
			}
			itemSlot.SetGrade(itemTalismanHaveCellData.TalismanData.TalismanLvGroup);
			itemSlot.SetLabelEnchantJewelLevel(itemTalismanHaveCellData.TalismanData.EnchantLevel);
			bool isEquipped = Singleton<Account>.Instance.TalismanContainer.GetEquipList().Find((TalismanData v) => v.ItemIdx == itemTalismanHaveCellData.TalismanData.ItemIdx) != null;
			itemSlot.SetNowEquip(isEquipped);
			itemSlot.SetLock(itemTalismanHaveCellData.TalismanData.IsLock);
			// Decompose/sell uses only the first check from the container's selection; otherwise
			// SetChecked marks the enchant or succession target and SetChecked_2 marks the
			// material.
			if (_current_extra_widgetState != ExtraWigState.Normal)
			{
				bool isSelected = Singleton<Account>.Instance.TalismanContainer.GetSelectTalisman().Find((TalismanData v) => v.ItemIdx == itemTalismanHaveCellData.TalismanData.ItemIdx) != null;
				itemSlot.SetChecked(isSelected);
			}
			else
			{
				switch (_current_widgetState)
				{
				case WigState.Equip:
					itemSlot.SetChecked(false);
					itemSlot.SetChecked_2(false);
					break;
				case WigState.Enchant:
					itemSlot.SetChecked(_selected_enchant_talismanIdx == itemTalismanHaveCellData.TalismanData.ItemIdx);
					itemSlot.SetChecked_2(_selected_enchant_material_talismanIdx == itemTalismanHaveCellData.TalismanData.ItemIdx);
					break;
				case WigState.Succession:
					itemSlot.SetChecked(_selected_succession_talismanIdx == itemTalismanHaveCellData.TalismanData.ItemIdx);
					itemSlot.SetChecked_2(_selected_succession_meterial_talismanIdx == itemTalismanHaveCellData.TalismanData.ItemIdx);
					break;
				}
			}
			// Dimming applies only in decompose or sell state, to equipped or locked talismans
			// that cannot be picked.
			itemSlot.SetDimmed(_current_extra_widgetState != ExtraWigState.Normal && (isEquipped || itemTalismanHaveCellData.TalismanData.IsLock));
			// TalismanIndex 0 skips the block-size pieces.
			if (itemTalismanHaveCellData.TalismanData.TalismanIndex != 0)
			{
				PParam3.PParamData_One.Data_TalismanBase data_TalismanBase = PParam.Instance.GetData_TalismanBase(itemTalismanHaveCellData.TalismanData.TalismanIndex);
				if (data_TalismanBase != null)
				{
					itemSlot.SetTalismanPieces(data_TalismanBase.TalismanWidth, data_TalismanBase.TalismanHeight);
				}
			}
			itemSlot.SetIcon(itemTalismanHaveCellData.PParamData.IconName);
		}

		/// <summary>
		/// Pressing a grid cell starts a drag only in Equip mode; the cover gets a
		/// DragUITalismanInfo that the board later hands to _OnDrop.
		/// </summary>
		private void _OnPress_HaveItem(UIReuseScrollViewCell base_slot, IReuseCellData base_data)
		{
			if (_current_widgetState != WigState.Equip)
			{
				return;
			}
			ItemTalismanHaveCellData itemTalismanHaveCellData = base_data as ItemTalismanHaveCellData;
			if (!(base_slot as ItemSlot == null))
			{
				// Base row is matched on TalismanItemID against the cell's pParamID; with no match
				// no drag starts.
				PParam3.PParamData_One.Data_TalismanBase data_TalismanBase = PParam.FindData(PParam.Instance.GetAllData_TalismanBase(), (PParam3.PParamData_One.Data_TalismanBase v) => v.TalismanItemID == (int)itemTalismanHaveCellData.pParamID);
				if (data_TalismanBase != null)
				{
					DragUIObject.Inst.SetVisible(true);
					string path = DRAG_BLOCK_PATH + data_TalismanBase.TalismanPrefeb;
					DragUIObject.Inst.CreateCover(path);
					DragUIObject.Inst.SetInfo(new DragUITalismanInfo
					{
						ID = data_TalismanBase.TalismanItemID,
						Idx = itemTalismanHaveCellData.TalismanData.ItemIdx,
						Width = data_TalismanBase.TalismanWidth,
						Height = data_TalismanBase.TalismanHeight,
						PrefabPath = path,
						TalismanData = itemTalismanHaveCellData.TalismanData
					});
					UnityEngine.Debug.Log(string.Format("_OnPress_HaveItem : {0}", itemTalismanHaveCellData.pParamID));
				}
			}
		}

		/// <summary>
		/// Sort options offered in the dropdown, opened on the current type and order.
		/// </summary>
		private void _InitSortBox()
		{
			List<ItemSortType> list = new List<ItemSortType>();
			list.Add(ItemSortType.TalismanSize);
			list.Add(ItemSortType.OptionCount);
			list.Add(ItemSortType.Grade);
			list.Add(ItemSortType.Name);
			list.Add(ItemSortType.Stat);
			list.Add(ItemSortType.Basic);
			_item_sorting.Init(list, _currentSortType.Type, _currentSortType.Order);
		}

		/// <summary>
		/// Stores the chosen sort so later rebuilds and mode switches within the open window reuse
		/// it, then rebuilds.
		/// </summary>
		private void _SortCallback(ItemSortType type, int order)
		{
			_currentSortType.Type = type;
			_currentSortType.Order = order;
			Singleton<Account>.Instance.TalismanContainer.GetSortBySortType(type, order > 0);
			BuildHaveItemGrid();
		}

		/// <summary>
		/// Opens the detail popup in the mode matching the window state and enables only the
		/// registration buttons allowed by the current selections.
		/// </summary>
		private void _Show_Item_DetailInfo(TalismanData slot_talisman_Data)
		{
			string text = "TalismanDetailInfo";
			WorldMainUI uIBase = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			if (uIBase == null)
			{
				return;
			}
			PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(slot_talisman_Data.PParamID);
			switch (_current_widgetState)
			{
			case WigState.Equip:
			{
				TalismanDetailInfo talismanDetailInfo = uIBase.CreateUI<TalismanDetailInfo>("UIPrefab_TalismanDetailInfo", Manager.Layer.MIDDLE, 0, text);
				talismanDetailInfo.SetModeBeforeSetting(TalismanDetailInfo.DISPLAY_MODE.DM_TALISMAN_ITEM);
				talismanDetailInfo.SetTalismanInfo(data_Item, slot_talisman_Data);
				talismanDetailInfo.SetMode(TalismanDetailInfo.DISPLAY_MODE.DM_TALISMAN_ITEM);
				talismanDetailInfo.SetForcePosition(TalismanDetailInfo.DISPLAY_MODE.DM_NONE);
				// Enchant is offered only below the maximum enchant level from the shared constant
				// table.
				int maxEnchantLevel = PParam.Instance.GetData_ShareConstant(882288).Value;
				talismanDetailInfo.ForceBtnEnchantEnable(slot_talisman_Data.EnchantLevel < maxEnchantLevel);
				break;
			}
			case WigState.Enchant:
			{
				// Tapping the selected enchant target clears both enchant selections; tapping the
				// selected material clears only the material; neither opens a popup.
				if (_selected_enchant_talismanIdx == slot_talisman_Data.ItemIdx)
				{
					EnchantData_Clear();
					BuildHaveItemGrid();
					break;
				}
				if (_selected_enchant_material_talismanIdx == slot_talisman_Data.ItemIdx)
				{
					_Refresh_Enchant_Material_Talisman();
					break;
				}
				TalismanDetailInfo talismanDetailInfo = uIBase.CreateUI<TalismanDetailInfo>("UIPrefab_TalismanDetailInfo", Manager.Layer.MIDDLE, 0, text);
				talismanDetailInfo.SetModeBeforeSetting(TalismanDetailInfo.DISPLAY_MODE.DM_TALISMAN_ENCHANT);
				talismanDetailInfo.SetTalismanInfo(data_Item, slot_talisman_Data);
				talismanDetailInfo.SetMode(TalismanDetailInfo.DISPLAY_MODE.DM_TALISMAN_ENCHANT);
				talismanDetailInfo.SetForcePosition(TalismanDetailInfo.DISPLAY_MODE.DM_NONE);
				int maxEnchantLevel = PParam.Instance.GetData_ShareConstant(882288).Value;
				// Target registration needs room to enchant and no material yet; material
				// registration needs an unlocked, unequipped talisman and an existing target. This
				// enforces target-first order in enchant mode.
				bool enableEnchantRegist = slot_talisman_Data.EnchantLevel < maxEnchantLevel && _selected_enchant_material_talismanIdx == Constants.INVALID_ITEM_IDX;
				talismanDetailInfo.ForceBtnEnchantRegistEnable(enableEnchantRegist);
				bool enableMaterialRegist = !slot_talisman_Data.IsLock && slot_talisman_Data.StorageType != TalismanStorageType.Equip && _selected_enchant_talismanIdx != Constants.INVALID_ITEM_IDX;
				talismanDetailInfo.ForceBtnMaterialRegistEnable(enableMaterialRegist);
				break;
			}
			case WigState.Succession:
			{
				TalismanDetailInfo talismanDetailInfo = uIBase.CreateUI<TalismanDetailInfo>("UIPrefab_TalismanDetailInfo", Manager.Layer.MIDDLE, 0, text);
				talismanDetailInfo.SetModeBeforeSetting(TalismanDetailInfo.DISPLAY_MODE.DM_TALISMAN_SUCCESSION);
				talismanDetailInfo.SetTalismanInfo(data_Item, slot_talisman_Data);
				talismanDetailInfo.SetMode(TalismanDetailInfo.DISPLAY_MODE.DM_TALISMAN_SUCCESSION);
				talismanDetailInfo.SetForcePosition(TalismanDetailInfo.DISPLAY_MODE.DM_NONE);
				// In succession the order is reversed: material first (unlocked, unequipped, none
				// chosen yet), and target registration opens only after a material exists and for
				// an item that is neither current selection.
				bool enableMaterialRegist = !slot_talisman_Data.IsLock && slot_talisman_Data.StorageType != TalismanStorageType.Equip && _selected_succession_meterial_talismanIdx == Constants.INVALID_ITEM_IDX;
				talismanDetailInfo.ForceBtnMaterialRegistEnable(enableMaterialRegist);
				bool enableSuccessionRegist = _selected_succession_meterial_talismanIdx != Constants.INVALID_ITEM_IDX && slot_talisman_Data.ItemIdx != _selected_succession_talismanIdx && slot_talisman_Data.ItemIdx != _selected_succession_meterial_talismanIdx;
				talismanDetailInfo.ForceBtnSuccessionRegistEnable(enableSuccessionRegist);
				break;
			}
			}
		}

		/// <summary>
		/// Drops only the material selection, rebuilds the grid so it returns to the list, and
		/// empties the panel's material slot.
		/// </summary>
		private void _Refresh_Enchant_Material_Talisman()
		{
			_Check_Selected_ItemSlot(_selected_enchant_material_talismanIdx, false);
			_selected_enchant_material_talismanIdx = Constants.INVALID_ITEM_IDX;
			BuildHaveItemGrid();
			_enchant_area.SetTalismanMaterialInfo(null);
		}

		/// <summary>
		/// Shows the enchant event text for the first enchant event found in enum order, or hides
		/// it when none exists.
		/// </summary>
		private void _Refresh_TalismanEnchant_Event()
		{
			EventContainer eventContainer = Singleton<Account>.Instance.EventContainer;
			Array values = Enum.GetValues(typeof(PParam3.PParamData_One.ProbControlType));
			for (int i = 0; i < values.Length; i++)
			{
				PParam3.PParamData_One.ProbControlType eventType = (PParam3.PParamData_One.ProbControlType)values.GetValue(i);
				BadgeManager.EventProbData eventProbData = eventContainer.GetEventProbData(eventType);
				if (eventProbData != null)
				{
					if (eventProbData.EventType == PParam3.PParamData_One.ProbControlType.ProbControlType_TalismanEnchant_1)
					{
						_enchant_area.SetActive_Enchant_EventProbText(true, eventProbData.EventType);
						return;
					}
					if (eventProbData.EventType == PParam3.PParamData_One.ProbControlType.ProbControlType_TalismanEnchant_2)
					{
						_enchant_area.SetActive_Enchant_EventProbText(true, eventProbData.EventType);
						return;
					}
				}
			}
			_enchant_area.SetActive_Enchant_EventProbText(false, PParam3.PParamData_One.ProbControlType.ProbControlType_None);
		}

		/// <summary>
		/// Same scan as the enchant version, for succession events and the succession panel.
		/// </summary>
		private void _Refresh_TalismanSuccession_Event()
		{
			EventContainer eventContainer = Singleton<Account>.Instance.EventContainer;
			Array values = Enum.GetValues(typeof(PParam3.PParamData_One.ProbControlType));
			for (int i = 0; i < values.Length; i++)
			{
				PParam3.PParamData_One.ProbControlType eventType = (PParam3.PParamData_One.ProbControlType)values.GetValue(i);
				BadgeManager.EventProbData eventProbData = eventContainer.GetEventProbData(eventType);
				if (eventProbData != null)
				{
					if (eventProbData.EventType == PParam3.PParamData_One.ProbControlType.ProbControlType_TalismanSuccession_1)
					{
						_succession_area.SetActive_Succession_EventProbText(true, eventProbData.EventType);
						return;
					}
					if (eventProbData.EventType == PParam3.PParamData_One.ProbControlType.ProbControlType_TalismanSuccession_2)
					{
						_succession_area.SetActive_Succession_EventProbText(true, eventProbData.EventType);
						return;
					}
				}
			}
			_succession_area.SetActive_Succession_EventProbText(false, PParam3.PParamData_One.ProbControlType.ProbControlType_None);
		}

		/// <summary>
		/// Empties the enchant panel and resets both enchant selections; callers rebuild the grid
		/// themselves.
		/// </summary>
		public void EnchantData_Clear()
		{
			_enchant_area.Clear();
			_Check_Selected_ItemSlot(_selected_enchant_talismanIdx, false);
			_Check_Selected_ItemSlot(_selected_enchant_material_talismanIdx, false);
			_selected_enchant_talismanIdx = Constants.INVALID_ITEM_IDX;
			_selected_enchant_material_talismanIdx = Constants.INVALID_ITEM_IDX;
		}

		/// <summary>
		/// Empties the succession panel and resets both succession selections.
		/// </summary>
		public void SuccessionData_Clear()
		{
			_succession_area.Clear();
			_Check_Selected_ItemSlot(_selected_succession_talismanIdx, false);
			_Check_Selected_ItemSlot(_selected_succession_meterial_talismanIdx, false);
			_selected_succession_talismanIdx = Constants.INVALID_ITEM_IDX;
			_selected_succession_meterial_talismanIdx = Constants.INVALID_ITEM_IDX;
		}

		/// <summary>
		/// Resets the chosen succession fields without touching the panel or the grid; the caller
		/// refreshes them.
		/// </summary>
		public void Set_Succession_TalismanIdx(bool isTargetClear, bool isMeterialClear)
		{
			if (isTargetClear)
			{
				_selected_succession_talismanIdx = Constants.INVALID_ITEM_IDX;
			}
			if (isMeterialClear)
			{
				_selected_succession_meterial_talismanIdx = Constants.INVALID_ITEM_IDX;
			}
		}

		/// <summary>
		/// Makes the given talisman the enchant target, switching mode first when needed; in
		/// Enchant mode the old target and material are cleared before the new pick.
		/// </summary>
		public void Set_TalismanEnchant(TalismanData talisman_Data, bool enchantUItoggleOn = true)
		{
			if (_current_widgetState != WigState.Enchant)
			{
				_SetWigArea(WigState.Enchant);
				// The tab toggle is set by hand because the mode switch here does not come from a
				// tab click.
				_enchant_btn.GetComponent<UIToggle>().Set(enchantUItoggleOn);
			}
			else
			{
				EnchantData_Clear();
			}
			// The target is reloaded from the container by ItemIdx, so the panel gets the
			// container's current data for that item.
			TalismanData talismanData = Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(talisman_Data.ItemIdx);
			_selected_enchant_talismanIdx = talismanData.ItemIdx;
			BuildHaveItemGrid();
			_Check_Selected_ItemSlot(_selected_enchant_talismanIdx, true);
			_enchant_area.SetTalismanEnchantInfo(talismanData);
		}

		/// <summary>
		/// Makes the given talisman the succession target after switching to Succession mode if
		/// needed; an existing material selection is kept.
		/// </summary>
		public void Set_TalismanSuccession(TalismanData talisman_Data)
		{
			if (_current_widgetState != WigState.Succession)
			{
				_SetWigArea(WigState.Succession);
			}
			TalismanData talismanDataByIdx = Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(talisman_Data.ItemIdx);
			_selected_succession_talismanIdx = talismanDataByIdx.ItemIdx;
			BuildHaveItemGrid();
			_Check_Selected_ItemSlot(_selected_succession_talismanIdx, true);
			_succession_area.SetItemSlot(talisman_Data, isResource: false);
		}

		/// <summary>
		/// Registers the given talisman as material for the current mode; outside Enchant and
		/// Succession it only logs an error.
		/// </summary>
		public void Set_TalismanMaterial(TalismanData talisman_Data)
		{
			switch (_current_widgetState)
			{
			case WigState.Enchant:
			{
				TalismanData enchantTarget = Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(_selected_enchant_talismanIdx);
				// Enchant material needs a chosen target; without one only an error is logged.
				if (enchantTarget == null)
				{
					Logger.error("강화할 탈리스만 데이터가 없다");
					break;
				}
				// Confirmation depends on what would be consumed: enchant level 5 or above
				// requires typing a confirm string, levels 1 to 4 a yes/no prompt, a level-0
				// material of a higher group than the target also a yes/no, and anything else is
				// registered at once. Example: a level-3 material shows the yes/no prompt.
				if (talisman_Data.EnchantLevel >= 5)
				{
					MessageBoxConfirmString msb_check_enchantLevel = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxConfirmString>(PParam3.PParamData_One._ID_TextTable.T_COMMON_MATERIAL_REGIST, PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_ENCHANT_MARTERIAL_REGIST_ENCHANT_CHECK_02, eMessageBox.ConfirmString);
					msb_check_enchantLevel.SetDefaultString(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_TALISMAN_ENCHANT_MATRERIAL_TEXT_CHECK));
					msb_check_enchantLevel.SetConfirmString(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_MATERIAL_REGIST));
					msb_check_enchantLevel.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), delegate
					{
						// A mismatched typed string shows a notice and does not register the
						// material.
						if (msb_check_enchantLevel.EqualsConfirmString())
						{
							_Set_TalismanMaterial_Data(talisman_Data);
						}
						else
						{
							SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(882347), StringTable.GetString(301932), eMessageBox.OK);
						}
					});
					msb_check_enchantLevel.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
				}
				else if (talisman_Data.EnchantLevel >= 1)
				{
					MessageBox messageBox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_MATERIAL_REGIST), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_ENCHANT_MARTERIAL_REGIST_ENCHANT_CHECK), eMessageBox.YesNo);
					messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), delegate
					{
						_Set_TalismanMaterial_Data(talisman_Data);
					});
					messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
				}
				else if (talisman_Data.TalismanLvGroup > enchantTarget.TalismanLvGroup)
				{
					MessageBox gradeCheckBox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_MATERIAL_REGIST), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_ENCHANT_MARTERIAL_REGIST_GRADE_CHECK), eMessageBox.YesNo);
					gradeCheckBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), delegate
					{
						_Set_TalismanMaterial_Data(talisman_Data);
					});
					gradeCheckBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
				}
				else
				{
					_Set_TalismanMaterial_Data(talisman_Data);
				}
				break;
			}
			case WigState.Succession:
				// Succession registration has no confirmation; the grid is rebuilt because the
				// material changes which targets are hidden.
				_succession_area.SetItemSlot(talisman_Data, isResource: true);
				_selected_succession_meterial_talismanIdx = talisman_Data.ItemIdx;
				BuildHaveItemGrid();
				break;
			default:
				Logger.error($"현재 위젯 상태가 {_current_widgetState}이다. 강화나 계승 상태일 경우에만 재료 설정을 할 수 있다.");
				break;
			}
		}

		/// <summary>
		/// Shared end step of every enchant material path once confirmed.
		/// </summary>
		private void _Set_TalismanMaterial_Data(TalismanData talismanData)
		{
			_selected_enchant_material_talismanIdx = talismanData.ItemIdx;
			BuildHaveItemGrid();
			_Check_Selected_ItemSlot(_selected_enchant_material_talismanIdx, true);
			_enchant_area.SetTalismanMaterialInfo(talismanData);
		}

		private void _Check_Selected_ItemSlot(long index, bool isCheck)
		{
		}

		/// <summary>
		/// Writes "count/max" to the board or inventory label, in red once the count reaches or
		/// exceeds the max.
		/// </summary>
		private void _SetStorageSize(TalismanStorageType storageType, int currentCount, int currentStorageMax)
		{
			Color color = (currentStorageMax <= currentCount) ? Utility.hexToColor("FF0000FF") : Utility.hexToColor("FFFFFFFF");
			switch (storageType)
			{
			case TalismanStorageType.Equip:
				_board_label_slotCnt.color = color;
				_board_label_slotCnt.text = string.Format("{0}/{1}", currentCount, currentStorageMax);
				break;
			case TalismanStorageType.Inven:
				_inven_label_slotCnt.color = color;
				_inven_label_slotCnt.text = string.Format("{0}/{1}", currentCount, currentStorageMax);
				break;
			}
		}

		/// <summary>
		/// Opens the purchase dialog for equip board slots of a page. Example with 25 slots per
		/// page and EquipSize 30: page 2 has 5 open slots and can be charged, page 1 has 30 &gt;=
		/// 25 and shows that the page is full, page 3 cannot be used yet.
		/// </summary>
		private void _OnTouch_Charge_BoardSlot(int page)
		{
			int pageSlotCount = EQUIP_WIDTH_SIZE * EQUIP_HEIGHT_SIZE;
			int equipSize = Singleton<Account>.Instance.TalismanContainer.EquipSize;
			int pageOpenSlotCount = equipSize - pageSlotCount * (page - 1);
			if (equipSize < pageSlotCount * (page - 1))
			{
				SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_TALISMAN_EQUIP_PAGE_USE_IMPOSSIBLE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_EQUIP_PAGE_USE_IMPOSSIBLE), eMessageBox.OK);
			}
			else if (pageOpenSlotCount >= pageSlotCount)
			{
				SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_TALISMAN_EQUIP_INVENTORY_EXTEND_02), string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_EQUIP_INVENTORY_EXTEND_03), page), eMessageBox.OK);
			}
			else
			{
				MessageBoxChargeSlot messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxChargeSlot>(eMessageBox.ChargeSlot);
				// Cost settings come from the contents cost table; their cost type and parameter
				// are converted to the currency checked before sending.
				PParam3.PParamData_One.Data_ContentsCostInfo data_ContentsCostInfo = PParam.Instance.GetData_ContentsCostInfo(882278);
				CurrencyType costType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)data_ContentsCostInfo.CostType, data_ContentsCostInfo.CostParam);
				messageBox.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_TALISMAN_EQUIP_INVENTORY_EXTEND_01));
				messageBox.Init(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_EQUIP_INVENTORY_EXTEND_01), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_INFO, pageSlotCount), pageOpenSlotCount, data_ContentsCostInfo.GoodsAmount, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_CHANGE_TEXT), pageSlotCount, costType, 0, page, MessageBoxChargeSlotType.Talisman);
				messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), delegate
				{
					int totalCost = messageBox.GetTotalCost();
					// Funds are checked locally against the dialog total before the request; with
					// too little the player is offered the currency shop.
					if (Singleton<Account>.Instance.getCurrency(costType) >= totalCost)
					{
						PO.Logic.Talisman.Req_TalismanExtendStorage(TalismanStorageType.Equip, messageBox.GetCount(), delegate(TalismanMessage message, List<CostData> cost_datas, short equipInvenSize, short invenSize)
						{
							switch (message)
							{
							case TalismanMessage.TALISMAN_SUCCESS:
							{
								// Each returned cost is written to the currency container and
								// shown as a value notification.
								for (int j = 0; j < cost_datas.Count; j++)
								{
									CostData costData = cost_datas[j];
									CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)costData.CostSet.Type, costData.CostSet.Param);
									Singleton<Account>.Instance.CurrencyContainer.SetCurrency(currencyType, costData.CostSet.Amount, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_TALISMAN_INVEN_EXPANSION, 0);
									ValueNotification.Notification((ValueNotification.Type)currencyType, costData.CostSet.Amount);
								}
								// Result text shows the page's open slot count under the new equip
								// size. Example: new size 35 on page 2 gives 35 - 25 = 10.
								int pageSlotSize = equipInvenSize - EQUIP_WIDTH_SIZE * EQUIP_HEIGHT_SIZE * (page - 1);
								MessageBox resultBox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_TALISMAN_EQUIP_INVENTORY_EXTEND_02), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_EQUIP_INVENTORY_EXTEND_02, page, pageSlotSize), eMessageBox.OK);
								resultBox.ShowFX("FX/Prefabs/FXUI/FX_UI_Charged_Contents");
								Singleton<Account>.Instance.TalismanContainer.EquipSize = equipInvenSize;
								Singleton<Account>.Instance.TalismanContainer.InvenSize = invenSize;
								// The new sizes are stored before _SetPage so the lock count is
								// computed from them; _isInit is set so the next OnOpenWindow
								// rebuilds the board.
								_isInit = true;
								_SetPage(page);
								break;
							}
							case TalismanMessage.TALISMAN_FAILED_INVALID_DATA:
							case TalismanMessage.TALISMAN_FAILED_EQUIP_INVENTORY_EXTEND_FAIL:
							case TalismanMessage.TALISMAN_FAILED_INVENTORY_EXTEND_FAIL:
							case TalismanMessage.TALISMAN_FAILED_INVENTORY_EXTEND_COST_NOT_ENOUGH:
							case TalismanMessage.TALISMAN_FAILED_MOVE_TALISMAN_NOT_FOUND:
							case TalismanMessage.TALISMAN_FAILED_TO_MOVE_TALISMAN_ALREADY_EXIST:
							case TalismanMessage.TALISMAN_FAILED_TO_MOVE_EQUIP_SPACE_NOT_VALID:
							case TalismanMessage.TALISMAN_FAILED_ENCHANT_TALISMAN_NOT_FOUND:
							case TalismanMessage.TALISMAN_FAILED_ENCHANT_MATERIAL_TALISMAN_NOT_FOUND:
							case TalismanMessage.TALISMAN_FAILED_ENCHANT_EQUIP_TALISMAN_CANNOT_BE_MATERIAL:
							case TalismanMessage.TALISMAN_FAILED_ENCHANT_COST_NOT_ENOUGH:
							case TalismanMessage.TALISMAN_FAILED_SELL_TALISMAN_NOT_FOUND:
							case TalismanMessage.TALISMAN_FAILED_LOCK_TALISMAN_CANNOT_SELL:
							case TalismanMessage.TALISMAN_FAILED_DECOMPOSE_TALISMAN_NOT_FOUND:
								break;
							}
						});
					}
					else
					{
						MessageBox shopBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo);
						shopBox.setTitleAndDesc(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));
						shopBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), delegate
						{
							PO.Logic.Shop.OpenCurrencyShop(CurrencyType.Dia);
						});
						shopBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
					}
				});
				messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
			}
		}

		/// <summary>
		/// Opens the purchase dialog for inventory capacity, refused once InvenSize reaches
		/// INVEN_MAX_SIZE.
		/// </summary>
		private void _OnTouch_Charge_InvenSlot()
		{
			int maxInvenSize = INVEN_MAX_SIZE;
			int currentInvenSize = Singleton<Account>.Instance.TalismanContainer.InvenSize;
			if (currentInvenSize >= maxInvenSize)
			{
				SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_TALISMAN_INVENTORY_EXTEND_01), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_INVENTORY_EXTEND_03), eMessageBox.OK);
				return;
			}
			MessageBoxChargeSlot messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxChargeSlot>(eMessageBox.ChargeSlot);
			PParam3.PParamData_One.Data_ContentsCostInfo info = PParam.Instance.GetData_ContentsCostInfo(883803);
			CurrencyType costType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)info.CostType, info.CostParam);
			messageBox.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_TALISMAN_INVENTORY_EXTEND_01));
			messageBox.Init(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_INVENTORY_EXTEND_01), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_INFO, maxInvenSize), currentInvenSize, info.GoodsAmount, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_CHANGE_TEXT), maxInvenSize, costType, info.CostAmount, MessageBoxChargeSlotType.Normal);
			messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), delegate
			{
				// Total cost is steps times the per-step cost amount.
				int totalCost = messageBox.GetCount() * info.CostAmount;
				if (Singleton<Account>.Instance.getCurrency(costType) >= totalCost)
				{
					// Requested capacity is steps times GoodsAmount, raised to at least one step
					// and capped at the room left. Example: GoodsAmount 10, 3 steps, max 500,
					// current 480 gives 30 clamped to 20.
					int extendCount = Mathf.Clamp(messageBox.GetCount() * info.GoodsAmount, info.GoodsAmount, maxInvenSize - currentInvenSize);
					PO.Logic.Talisman.Req_TalismanExtendStorage(TalismanStorageType.Inven, extendCount, delegate(TalismanMessage message, List<CostData> cost_datas, short equipInvenSize, short invenSize)
					{
						switch (message)
						{
						case TalismanMessage.TALISMAN_SUCCESS:
						{
							for (int j = 0; j < cost_datas.Count; j++)
							{
								CostData costData = cost_datas[j];
								CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)costData.CostSet.Type, costData.CostSet.Param);
								Singleton<Account>.Instance.CurrencyContainer.SetCurrency(currencyType, costData.CostSet.Amount, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_TALISMAN_INVEN_EXPANSION, 0);
								ValueNotification.Notification((ValueNotification.Type)currencyType, costData.CostSet.Amount);
							}
							MessageBox resultBox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_TALISMAN_INVENTORY_EXTEND_01), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_TALISMAN_INVENTORY_EXTEND_02, invenSize), eMessageBox.OK);
							resultBox.ShowFX("FX/Prefabs/FXUI/FX_UI_Charged_Contents");
							// Both storage sizes come from the reply; the grid cells are redrawn
							// and the inventory label recomputed from the new InvenSize.
							Singleton<Account>.Instance.TalismanContainer.EquipSize = equipInvenSize;
							Singleton<Account>.Instance.TalismanContainer.InvenSize = invenSize;
							int invenCount = Singleton<Account>.Instance.TalismanContainer.GetInvenList().Count;
							int equipCount = Singleton<Account>.Instance.TalismanContainer.GetEquipList().Count;
							_item_area.UpdateAllCellData();
							_SetStorageSize(TalismanStorageType.Inven, invenCount + equipCount, invenSize);
							break;
						}
						case TalismanMessage.TALISMAN_FAILED_INVALID_DATA:
						case TalismanMessage.TALISMAN_FAILED_EQUIP_INVENTORY_EXTEND_FAIL:
						case TalismanMessage.TALISMAN_FAILED_INVENTORY_EXTEND_FAIL:
						case TalismanMessage.TALISMAN_FAILED_INVENTORY_EXTEND_COST_NOT_ENOUGH:
						case TalismanMessage.TALISMAN_FAILED_MOVE_TALISMAN_NOT_FOUND:
						case TalismanMessage.TALISMAN_FAILED_TO_MOVE_TALISMAN_ALREADY_EXIST:
						case TalismanMessage.TALISMAN_FAILED_TO_MOVE_EQUIP_SPACE_NOT_VALID:
						case TalismanMessage.TALISMAN_FAILED_ENCHANT_TALISMAN_NOT_FOUND:
						case TalismanMessage.TALISMAN_FAILED_ENCHANT_MATERIAL_TALISMAN_NOT_FOUND:
						case TalismanMessage.TALISMAN_FAILED_ENCHANT_EQUIP_TALISMAN_CANNOT_BE_MATERIAL:
						case TalismanMessage.TALISMAN_FAILED_ENCHANT_COST_NOT_ENOUGH:
						case TalismanMessage.TALISMAN_FAILED_SELL_TALISMAN_NOT_FOUND:
						case TalismanMessage.TALISMAN_FAILED_LOCK_TALISMAN_CANNOT_SELL:
						case TalismanMessage.TALISMAN_FAILED_DECOMPOSE_TALISMAN_NOT_FOUND:
							break;
						}
					});
				}
				else
				{
					MessageBox shopBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo);
					shopBox.setTitleAndDesc(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));
					shopBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), delegate
					{
						PO.Logic.Shop.OpenCurrencyShop(CurrencyType.Dia);
					});
					shopBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
				}
			});
			messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
		}

		/// <summary>
		/// Tints each placed board block with its talisman's level group; blocks whose slot info is
		/// not a talisman are skipped.
		/// </summary>
		private void _SetGradeFrame()
		{
			foreach (GameObject findDragBlock in _equip_board_area.GetFindDragBlockList())
			{
				DragUITalismanInfo dragUITalismanInfo = findDragBlock.GetComponent<BoardSlot>().GetDragInfo() as DragUITalismanInfo;
				if (dragUITalismanInfo != null)
				{
					findDragBlock.GetComponentInChildren<DragBlock>().SetDropSlotGrade(dragUITalismanInfo.TalismanData.TalismanLvGroup);
				}
			}
		}

		/// <summary>
		/// Records the extra state, shows the multi buttons and sort box only in Normal, and
		/// rebuilds the grid so checks and dimming follow the new state.
		/// </summary>
		private void _Set_ExtraWidget_State(ExtraWigState extraWigState)
		{
			_current_extra_widgetState = extraWigState;
			switch (extraWigState)
			{
			case ExtraWigState.Normal:
				_multi_decompose_btn.SetActive(true);
				_multi_sell_btn.SetActive(true);
				_item_sorting.gameObject.SetActive(true);
				break;
			case ExtraWigState.Decompose:
				_multi_decompose_btn.SetActive(false);
				_multi_sell_btn.SetActive(false);
				_item_sorting.gameObject.SetActive(false);
				break;
			case ExtraWigState.Sell:
				_multi_decompose_btn.SetActive(false);
				_multi_sell_btn.SetActive(false);
				_item_sorting.gameObject.SetActive(false);
				break;
			}
			BuildHaveItemGrid();
		}

		/// <summary>
		/// Returns true for an equipped or a locked talisman and pushes the matching system
		/// message; an equipped talisman reports the equipped message even if also locked.
		/// </summary>
		private bool _Get_EquipOrLock(TalismanData talismanData)
		{
			bool result = false;
			if (Singleton<Account>.Instance.TalismanContainer.GetEquipList().Exists((TalismanData data) => data.ItemIdx == talismanData.ItemIdx))
			{
				result = true;
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(882971);
			}
			else if (talismanData.IsLock)
			{
				result = true;
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(882972);
			}
			return result;
		}

		/// <summary>
		/// Enters decompose selection and opens its panel; closing the panel returns the grid to
		/// Normal through the callback.
		/// </summary>
		private void _Touch_Multi_Decompose(ButtonHandler touchedButton)
		{
			_Set_ExtraWidget_State(ExtraWigState.Decompose);
			_wig_talisman_decompose.Open(delegate
			{
				_Set_ExtraWidget_State(ExtraWigState.Normal);
			});
		}

		private void _Touch_Multi_Sell(ButtonHandler touchedButton)
		{
			_Set_ExtraWidget_State(ExtraWigState.Sell);
			_wig_talisman_sell.Open(delegate
			{
				_Set_ExtraWidget_State(ExtraWigState.Normal);
			});
		}

		/// <summary>
		/// Multi decompose and sell buttons exist only in Equip mode.
		/// </summary>
		private void _Set_Widget_Button(WigState wigState)
		{
			if (wigState == WigState.Equip)
			{
				_multi_decompose_btn.SetActive(true);
				_multi_sell_btn.SetActive(true);
			}
			else if (wigState == WigState.Enchant || wigState == WigState.Succession)
			{
				_multi_decompose_btn.SetActive(false);
				_multi_sell_btn.SetActive(false);
			}
		}

		/// <summary>
		/// Turns off the event badge on all three mode tabs; null checks cover badges not assigned
		/// in the prefab.
		/// </summary>
		private void _Action_EventProbReset()
		{
			if (_badgeEquip != null)
			{
				_badgeEquip.SetActiveEventProbBadge(false);
			}
			if (_badgeEnchant != null)
			{
				_badgeEnchant.SetActiveEventProbBadge(false);
			}
			if (_badgeSuccession != null)
			{
				_badgeSuccession.SetActiveEventProbBadge(false);
			}
		}

		/// <summary>
		/// Null resets all badges and event texts; otherwise only the tab and panel of the event's
		/// kind follow its Active flag, and events of other kinds change nothing here.
		/// </summary>
		private void _Action_EventProbChange(BadgeManager.EventProbData bonusData)
		{
			if (bonusData == null)
			{
				if (_badgeEquip != null)
				{
					_badgeEquip.SetActiveEventProbBadge(false);
				}
				if (_badgeEnchant != null)
				{
					_badgeEnchant.SetActiveEventProbBadge(false);
				}
				if (_badgeSuccession != null)
				{
					_badgeSuccession.SetActiveEventProbBadge(false);
				}
				if (_enchant_area != null)
				{
					_enchant_area.SetActive_Enchant_EventProbText(false, PParam3.PParamData_One.ProbControlType.ProbControlType_None);
				}
				if (_succession_area != null)
				{
					_succession_area.SetActive_Succession_EventProbText(false, PParam3.PParamData_One.ProbControlType.ProbControlType_None);
				}
			}
			else if (bonusData.EventType == PParam3.PParamData_One.ProbControlType.ProbControlType_TalismanEnchant_1 || bonusData.EventType == PParam3.PParamData_One.ProbControlType.ProbControlType_TalismanEnchant_2)
			{
				if (_badgeEnchant != null)
				{
					_badgeEnchant.SetActiveEventProbBadge(bonusData.Active);
				}
				if (_enchant_area != null)
				{
					_enchant_area.SetActive_Enchant_EventProbText(bonusData.Active, bonusData.EventType);
				}
			}
			else if (bonusData.EventType == PParam3.PParamData_One.ProbControlType.ProbControlType_TalismanSuccession_1 || bonusData.EventType == PParam3.PParamData_One.ProbControlType.ProbControlType_TalismanSuccession_2)
			{
				if (_badgeSuccession != null)
				{
					_badgeSuccession.SetActiveEventProbBadge(bonusData.Active);
				}
				if (_succession_area != null)
				{
					_succession_area.SetActive_Succession_EventProbText(bonusData.Active, bonusData.EventType);
				}
			}
		}

		private void _OnClick_StatInfo(UIReuseScrollViewCell base_slot, IReuseCellData base_data)
		{
		}

		/// <summary>
		/// Draws one row of the stat summary grid from the cell's stat ID and summed value.
		/// </summary>
		private void _OnUpdate_StatInfo(UIReuseScrollViewCell base_slot, IReuseCellData base_data)
		{
			ItemTalismanHaveCellData itemTalismanHaveCellData = base_data as ItemTalismanHaveCellData;
			StatInfoSlot statInfoSlot = base_slot as StatInfoSlot;
			if (itemTalismanHaveCellData.TalismanData == null)
			{
				return;
			}
			// ItemIdx 0 marks the padding rows that BuildStatInfoGrid adds.
			if (itemTalismanHaveCellData.TalismanData.ItemIdx == 0L)
			{
				statInfoSlot.EmptySlot();
			}
			PParam3.PParamData_One._ID_StatInfo statInfo_ID = itemTalismanHaveCellData.statInfo_ID;
			int stat_value = itemTalismanHaveCellData.stat_value;
			statInfoSlot.SetInfo(statInfo_ID, stat_value);
		}

		/// <summary>
		/// Sums the stats of every equipped talisman option by stat type into one row per type.
		/// Example: two equipped options mapping to the same stat with values 10 and 15 give one
		/// row of 25.
		/// </summary>
		public void BuildStatInfoGrid()
		{
			List<TalismanData> equipList = Singleton<Account>.Instance.TalismanContainer.GetEquipList();
			List<ItemTalismanHaveCellData> list = new List<ItemTalismanHaveCellData>();
			foreach (TalismanData equipTalisman in equipList)
			{
				for (int i = 0; i < equipTalisman.TalismanOptionDataList.Count; i++)
				{
					int optionIndex = equipTalisman.TalismanOptionDataList[i].OptionIndex;
					PParam3.PParamData_One.Data_TalismanStatBase item_talisman_stat_Base = PParam.Instance.GetData_TalismanStatBase(optionIndex);
					if (list.Exists((ItemTalismanHaveCellData v) => (int)v.statInfo_ID == item_talisman_stat_Base.StatBase))
					{
						// A stat type already listed adds this option's value at the talisman's
						// enchant level to that row instead of adding a new row.
						list.Find((ItemTalismanHaveCellData v) => (int)v.statInfo_ID == item_talisman_stat_Base.StatBase).stat_value += ItemHelper.GetTalismanStatValue(optionIndex, equipTalisman.EnchantLevel);
						continue;
					}
					ItemTalismanHaveCellData itemTalismanHaveCellData = new ItemTalismanHaveCellData(1, Singleton<Account>.Instance.TalismanContainer.GetTalismanDataByIdx(equipTalisman.ItemIdx));
					itemTalismanHaveCellData.statInfo_ID = (PParam3.PParamData_One._ID_StatInfo)item_talisman_stat_Base.StatBase;
					itemTalismanHaveCellData.stat_value = ItemHelper.GetTalismanStatValue(optionIndex, equipTalisman.EnchantLevel);
					list.Add(itemTalismanHaveCellData);
				}
			}
			// With fewer than 11 rows the loop runs from Count - 1 through 11, giving 13 rows in
			// total. Example: 4 rows get 9 padding rows.
			if (list.Count < 11)
			{
				for (int padIndex = list.Count - 1; padIndex < 12; padIndex++)
				{
					list.Add(new ItemTalismanHaveCellData(0, new TalismanData
					{
						ItemIdx = 0L
					}));
				}
			}
			_statInfo_area.BuildHaveItemGrid(list);
			_statInfo_area.SetScrollviewSlotCallback(_OnClick_StatInfo, _OnUpdate_StatInfo);
			_statInfo_area.UpdateAllCellData();
		}

		/// <summary>
		/// Forwards changed talisman data to the equip board.
		/// </summary>
		public void ChangeData(TalismanData talismanData)
		{
			_equip_board_area.ChangeData(talismanData);
		}

		/// <summary>
		/// Removes the static handlers added in Awake so the badge events no longer reach this
		/// destroyed window.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
			BadgeManager.Action_EventProb_Reset -= _Action_EventProbReset;
			BadgeManager.Action_EventProb_Change -= _Action_EventProbChange;
		}
	}
}
