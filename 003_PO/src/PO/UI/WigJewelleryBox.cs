/*
 * Runs a paged board of jewel equip slots: which slots are open on each page, which jewels sit on
 * the current page and in what order, and two slide-up panels that list bonus tiers and summed
 * stats. Awake wires the buttons and reads the board size, and InIt must run after it to set panel
 * depths, build both panels, lock slots, fill and sort the current page and compute the correction
 * value. Insert and release go to the server, and their callbacks swap the bonus stat around the
 * new slot data and then redraw the board and the owning window's inventory. _curCorrectionValue
 * is shared: it is chosen from the summed enchant level and then scales every value in the stat
 * panel.
 */
namespace PO.UI
{
	using System.Collections.Generic;
	using UnityEngine;
	using PParam3;
	using static PParam3.PParamData_One;

	public class WigJewelleryBox : Widget
	{
		public WigJewelleryBox()
			: base(UpdateType.None)
		{
		}

		/// <summary>
		/// Page tabs in order: element i selects page i + 1, and _SetPage uses _currentPage - 1 to
		/// turn the current tab back on.
		/// </summary>
		[SerializeField]
		private List<GameObject> _pageBtnList = new List<GameObject>();

		[SerializeField]
		private GameObject _sortButtonPopup;

		[SerializeField]
		private UILabel _sortButtonPopupLabel;

		[SerializeField]
		private GameObject _sortButtonGroup;

		[SerializeField]
		private GameObject _sortButton_Basic;

		[SerializeField]
		private GameObject _sortButton_Shape;

		[SerializeField]
		private GameObject _sortButton_Stat;

		[SerializeField]
		private GameObject _boardSlotCntChargeBtn;

		[SerializeField]
		private UILabel _boardSlotCntLabel;

		[SerializeField]
		private GameObject _bonusStatValueInfoBtn;

		[SerializeField]
		private UISprite _bonusStatValueInfoArrow;

		[SerializeField]
		private GameObject _bonusStatValueInfoDrop;

		[SerializeField]
		private GameObject _bonusStatInfoBtn;

		[SerializeField]
		private UISprite _bonusStatInfoArrow;

		[SerializeField]
		private GameObject _bonusStatInfoDrop;

		[SerializeField]
		private GameObject _touchBackground;

		[SerializeField]
		private GameObject _statValueInfoDropObj;

		[SerializeField]
		private GameObject _statInfoDropObj;

		/// <summary>
		/// Slot widgets for one page; slot i is locked when i is at or past the open count for the
		/// page, and sorted jewels fill the slots from index 0.
		/// </summary>
		[SerializeField]
		private List<JewelEquipSlot> _equipSlotList = new List<JewelEquipSlot>();

		[SerializeField]
		private WigScrollView _bonusStatValueInfoArea;

		[SerializeField]
		private WigScrollView _bonusStatInfoArea;

		[SerializeField]
		private GameObject _rightFrameObj;

		private WinJewellery _winJewellery;

		/// <summary>
		/// 1-based page number, set to 1 in Awake.
		/// </summary>
		private int _currentPage;

		private JewelleryBoxSortType _curSortType;
		/// <summary>
		/// Sort direction passed to GetSortBySortType; pressing the active sort button again flips
		/// it, and pressing another button sets it back to true.
		/// </summary>
		private bool _sortOrder = true;

		private bool _isShowSortButtonGroup;

		private bool _isOpenStatValueInfo;
		private bool _isOpenStatInfo;

		/// <summary>
		/// Tween targets shared by both drop panels: the up position when a panel is open, the drop
		/// position when it is closed.
		/// </summary>
		private Vector3 _StatInfoUpVector = new Vector3(-120.0f, 50.0f, 0.0f);
		private Vector3 _StatInfoDropVector = new Vector3(-120.0f, -700.0f, 0.0f);

		/// <summary>
		/// Their product is the number of slots on one page; both are read from share constants in
		/// Awake.
		/// </summary>
		private int _equipWidthSize;
		private int _equipHeightSize;

		/// <summary>
		/// CorrectionValue of the bonus tier that contains the summed enchant level;
		/// _OnUpdateStatInfo treats it as a percentage.
		/// </summary>
		private int _curCorrectionValue;

		/// <summary>
		/// Panel depths that lift the sort popup and the drop panels above the board.
		/// </summary>
		private const int SORT_BUTTON_GROUP_DEPTH = 670;
		private const int STAT_INFO_DROP_DEPTH = 680;

		protected override void Awake()
		{
			base.Awake();

			WorldMainUI mainUI = World.Instance.getMainUI();
			_winJewellery = mainUI.GetWindow<WinJewellery>(WinID.Jewellery);

			for (int i = 0; i < _pageBtnList.Count; i++)
			{
				// Copies the loop variable so each click handler keeps its own page number.
				int index = i;
				ButtonHandler.Click(_pageBtnList[index], e =>
				{
					// Clicking the tab of the page already shown does nothing.
					if (_currentPage == index + 1) return;

					_SetPage(index + 1);

				}).UseTab(null, "SpriteDecoActive", "LabelButton");
			}

			ButtonHandler.Click(_sortButtonPopup, e => { _ShowSortButtonGroup(!_isShowSortButtonGroup); });
			
			// 정렬 버튼
			ButtonHandler.Click(_sortButton_Basic, e =>  { _SetEquippedJewel(JewelleryBoxSortType.Baisc, true); });
			ButtonHandler.Click(_sortButton_Shape, e =>  { _SetEquippedJewel(JewelleryBoxSortType.Shape, true); });
			ButtonHandler.Click(_sortButton_Stat, e =>  { _SetEquippedJewel(JewelleryBoxSortType.Stat, true); });

			ButtonHandler.Click(_boardSlotCntChargeBtn, e => { _OnTouchChargeBoardSlot(); });

			ButtonHandler.Click(_bonusStatValueInfoBtn, e => { _DropStatValueInfo(); });
			ButtonHandler.Click(_bonusStatInfoBtn, e => { _DropStatInfo(); });
			ButtonHandler.Click(_touchBackground, e => { _OnTouchBackground(); });

			_equipWidthSize = PParam.Instance.GetData_ShareConstant(924736).Value;
			_equipHeightSize = PParam.Instance.GetData_ShareConstant(924737).Value;

			_currentPage = 1;
			_curCorrectionValue = 0;
		}

		/// <summary>
		/// Call after Awake, since it relies on the board size and page read there;
		/// _SetEquipJewelSlot runs before _SetEquippedJewel so slot locks are set before the jewels
		/// are placed.
		/// </summary>
		public void InIt()
		{
			_statValueInfoDropObj.GetComponent<UIPanel>().depth = STAT_INFO_DROP_DEPTH;
			_statInfoDropObj.GetComponent<UIPanel>().depth = STAT_INFO_DROP_DEPTH;

			_curSortType = JewelleryBoxSortType.Baisc;
			_sortOrder = true;

			_InitStatValueInfoDrop();
			_InitStatInfoDrop();

			_SetEquipJewelSlot();
			// Called without changeSortOrder, so the _sortOrder reset just above stays true.
			_SetEquippedJewel(_curSortType);
			_ShowSortButtonGroup(false);

			_SetCurrentCorrectionValue();
		}

		public void SetRightFrameObj(bool enable)
		{
			if (_rightFrameObj != null)
			{
				_rightFrameObj.SetActive(enable);
			}
		}

		public void Clear()
		{
		}

		public int GetCurrentPage()
		{
			return _currentPage;
		}

		public void InsertJewel(long itemIdx)
		{
			// Counts jewels on the current page, then refuses the insert when that count reaches
			// the slots open on this page (total open minus the slots of earlier pages) or a
			// share-constant cap; e.g. with 20 slots per page and 27 open, page 2 allows 7, so an
			// 8th jewel is refused.
			int curPageCnt = Account.Instance.ItemContainer.JewelleryBoxSlotDatas.FindAll(v => v.page == _currentPage).Count;
			if (curPageCnt >= Account.Instance.ItemContainer.JewelleryBoxEquipCount - (_equipWidthSize * _equipHeightSize * (_currentPage - 1)) || curPageCnt >= PParam.Instance.GetData_ShareConstant(924738).Value)
			{
				// A refusal with no jewel yet on the page means the page has no open slot, so it
				// shows the equip-impossible text instead of the slot-full text.
				if (curPageCnt == 0)
				{
					SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_TALISMAN_EQUIP_PAGE_USE_IMPOSSIBLE), StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_JEWELLERY_BOX_EQUIP_IMPOSSIBLE_01), eMessageBox.OK, "SndUI_Popup_01");
				}
				else
				{
					SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_TALISMAN_EQUIP_PAGE_USE_IMPOSSIBLE), StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_JEWELLERY_BOX_EQUIP_SLOT_FULL), eMessageBox.OK, "SndUI_Popup_01");
				}
				return;
			}

			HeroRef mainHero = World.Instance.getMainHero();
			if (mainHero == null)
			{
				return;
			}
			// Battle power is read before the request so the callback can compare it with the
			// value after the insert.
			int prevBattlePower = (int)mainHero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);
			
			Logic.Jewellery.ReqJewelleryInsertBox(Account.Instance.ItemContainer.GetItemByIdx(itemIdx).Idx, (byte)_currentPage, jewellerySlotDatas =>
			{
				// ChangeStat is called with false and the old correction value before the slot
				// data and correction value are replaced, then with true and the new value, so the
				// two calls bracket the change.
				_SetJewelleryBoxStat(false);
				Logic.Jewellery.SetJewelleryBoxEquipData(jewellerySlotDatas);
				_SetCurrentCorrectionValue();
				_SetJewelleryBoxStat(true);
				
				int curBattlePower = (int)mainHero.get().GetStatForBattlePower().getStat(_ID_StatInfo.STAT_BattlePower);
				// The battle-power effect plays only when power went up.
				if (curBattlePower > prevBattlePower)
				{
					Logic.Heroes.BattlePowerFX(prevBattlePower, curBattlePower);
				}
				
				_SetEquipJewelSlot();
				_SetEquippedJewel(_curSortType);
				_winJewellery.RefreshInvenInfos();
			});
		}

		public void ReleaseJewel(long itemIdx)
		{
			// Same refresh order as InsertJewel, without the battle-power comparison.
			Logic.Jewellery.ReqJewelleryExtractBox(itemIdx, jewellerySlotDatas =>
			{
				_SetJewelleryBoxStat(false);
				Logic.Jewellery.SetJewelleryBoxEquipData(jewellerySlotDatas);
				_SetCurrentCorrectionValue();
				_SetJewelleryBoxStat(true);
				_SetEquipJewelSlot();
				_SetEquippedJewel(_curSortType);
				_winJewellery.RefreshInvenInfos();
			});
		}

		/// <summary>
		/// Passes the current correction value, so callers decide whether it is read before or
		/// after _SetCurrentCorrectionValue.
		/// </summary>
		public void _SetJewelleryBoxStat(bool increase)
		{
			Logic.Jewellery.ChangeStat(increase, _curCorrectionValue);
		}

		private void _SetPage(int page)
		{
			// 오픈되지 않은 페이지를 클릭했을 때
			if (Account.Instance.ItemContainer.JewelleryBoxEquipCount < (_equipWidthSize * _equipHeightSize * (page - 1)))
			{
				SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_TALISMAN_EQUIP_PAGE_USE_IMPOSSIBLE), StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_TALISMAN_EQUIP_PAGE_USE_IMPOSSIBLE), eMessageBox.OK, "SndUI_Popup_01");
				// The tab toggle has already switched by the time this runs, so the current page's
				// tab is turned back on.
				_pageBtnList[_currentPage - 1].GetComponent<UIToggle>().value = true;
				return;
			}

			_currentPage = page;
			_SetEquipJewelSlot();
			_SetEquippedJewel(_curSortType);
			_winJewellery.RefreshInvenInfos();
		}

		private void _SetEquipJewelSlot()
		{
			int curPageCnt = 0;
			int equipCount = Account.Instance.ItemContainer.JewelleryBoxEquipCount;
			// Open slots on this page: a full page when the total covers every page through this
			// one, the remainder when it ends inside this page, otherwise 0. With 20 per page and
			// 27 open, page 1 gets 20, page 2 gets 27 % 20 = 7, page 3 gets 0.
			if (equipCount >= _equipWidthSize * _equipHeightSize * _currentPage)
			{
				curPageCnt = (_equipWidthSize * _equipHeightSize);
			} 
			else if (equipCount > _equipWidthSize * _equipHeightSize * (_currentPage - 1))
			{
				curPageCnt = equipCount % (_equipWidthSize * _equipHeightSize);
			} else
			{
				curPageCnt = 0;
			}

			for (int i = 0; i < _equipSlotList.Count; i++)
			{
				// Slots at or past the open count are locked.
				bool isLock = (i >= curPageCnt) ? true : false;
				_equipSlotList[i].SetLockState(isLock);
			}

			// 해당 페이지에 장착된 보석 수 확인
			int slotDatasCnt = Account.Instance.ItemContainer.JewelleryBoxSlotDatas.FindAll(v => v.page == _currentPage).Count;
			// The label shows jewels on this page against slots open on this page.
			_SetStorageSize(slotDatasCnt, curPageCnt);
		}

		/// <summary>
		/// Empties every slot and then re-fills and re-sorts; only the sort buttons pass
		/// changeSortOrder as true.
		/// </summary>
		private void _SetEquippedJewel(JewelleryBoxSortType sortType, bool changeSortOrder = false)
		{
			_RemoveEquipBoard();
			_SortEquippedJewelleryList(sortType, changeSortOrder);
		}

		private void _RemoveEquipBoard()
		{
			for (int i = 0; i < _equipSlotList.Count; ++i)
			{
				_equipSlotList[i].Clear();
			}
		}

		private void _ShowSortButtonGroup(bool show)
		{
			_isShowSortButtonGroup = show;
			_sortButtonGroup.SetActive(show);

			// Showing only raises the popup's depth; the popup label is refreshed to the current
			// sort type only on hide.
			if (show == true)
			{
				_sortButtonGroup.GetComponent<UIPanel>().depth = SORT_BUTTON_GROUP_DEPTH;
				return;
			}
			else
			{
				switch (_curSortType)
				{
					case JewelleryBoxSortType.Baisc:
						_sortButtonPopupLabel.text = StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SORT_BASIC);
						break;
					case JewelleryBoxSortType.Shape:
						_sortButtonPopupLabel.text = StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SORT_SHAPE);
						break;
					case JewelleryBoxSortType.Stat:
						_sortButtonPopupLabel.text = StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SORT_BATTLEPOWER_02);
						break;
					default:
						break;
				}
			}
		}

		private void _SortEquippedJewelleryList(JewelleryBoxSortType sortType, bool changeSortOrder)
		{
			if (changeSortOrder)
			{
				// Pressing the active sort type flips the direction, and a different type starts
				// at true; e.g. Basic true, Basic again gives false, then Shape gives true.
				_sortOrder = (_curSortType != sortType || !_sortOrder);
			}
			
			_curSortType = sortType;
			
			List<Item> equippedJewelList = new List<Item>();
			// Only jewels on the current page, each wrapped in a new Item built from its slot
			// data.
			foreach (var jewellerySlotData in Account.Instance.ItemContainer.JewelleryBoxSlotDatas.FindAll(v => v.page == _currentPage))
			{
				Item item = new Item(jewellerySlotData.jewelleryItemData);
				equippedJewelList.Add(item);
			}

			switch (_curSortType)
			{
				case JewelleryBoxSortType.Baisc:
					// The Baisc type sorts by enchant.
					Account.Instance.ItemContainer.GetSortBySortType(ItemSortType.JewelryEnchant, _sortOrder, ref equippedJewelList);
					break;
				case JewelleryBoxSortType.Shape:
					Account.Instance.ItemContainer.GetSortBySortType(ItemSortType.JewelryShape, _sortOrder, ref equippedJewelList);
					break;
				case JewelleryBoxSortType.Stat:
					Account.Instance.ItemContainer.GetSortBySortType(ItemSortType.JewelryStat, _sortOrder, ref equippedJewelList);
					break;
				default:
					break;
			}
			
			// Places sorted jewels into slots from index 0, so the page must not hold more jewels
			// than _equipSlotList has slots.
			int i = 0;
			foreach (var jewel in equippedJewelList)
			{
				_equipSlotList[i++].SetTargetItem(jewel);
			}
			
			// Closes the popup, which also updates the popup label to the sort just applied.
			_ShowSortButtonGroup(false);
		}

		private void _SetStorageSize(int equippedSlotCount, int openSlotCnt)
		{
			// Red when the page has no free open slot (equipped count at or above open count,
			// including 0/0), white otherwise.
			Color equipCountColor = (openSlotCnt <= equippedSlotCount) ? Utility.hexToColor("FF0000FF") : Utility.hexToColor("FFFFFFFF");
			_boardSlotCntLabel.color = equipCountColor;
			_boardSlotCntLabel.text = $"{equippedSlotCount}/{openSlotCnt}";
		}

		private void _OnTouchChargeBoardSlot()
		{
			// 한 페이지당 최대 수
			int onePageMaxSlot = (_equipWidthSize * _equipHeightSize);
			int totalOpendSlot = Account.Instance.ItemContainer.JewelleryBoxEquipCount;
			// Open slots counted toward this page, which exceeds the page size when later pages
			// are also open.
			int curPageOpenCnt = totalOpendSlot - (onePageMaxSlot * (_currentPage - 1));
			
			// Same closed-page test and message as _SetPage.
			if (totalOpendSlot < onePageMaxSlot * (_currentPage - 1))
			{

				SingletonMB<MessageBoxManager>.Instance.Show
				(StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_TALISMAN_EQUIP_PAGE_USE_IMPOSSIBLE),
					StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_TALISMAN_EQUIP_PAGE_USE_IMPOSSIBLE),
					eMessageBox.OK, "SndUI_Popup_01");
				return;
			}
			
			// The page already has every slot open, so there is nothing to buy for it.
			if (curPageOpenCnt >= onePageMaxSlot)
			{
				SingletonMB<MessageBoxManager>.Instance.Show
				(StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_TALISMAN_EQUIP_INVENTORY_EXTEND_02),
					string.Format(StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_TALISMAN_EQUIP_INVENTORY_EXTEND_03), _currentPage),
					eMessageBox.OK, "SndUI_Popup_01");
				return;
			}

			// The charge dialog receives the page's current open count, the page size as its
			// limit, and the cost from the contents cost entry converted to a currency type.
			MessageBoxChargeSlot messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxChargeSlot>(eMessageBox.ChargeSlot, "SndUI_Popup_01");
			PParamData_One.Data_ContentsCostInfo data = PParam.Instance.GetData_ContentsCostInfo(882278);
			CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)data.CostType, data.CostParam);

			messageBox.setTitle(StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_TALISMAN_EQUIP_INVENTORY_EXTEND_01));
			messageBox.Init(StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_TALISMAN_EQUIP_INVENTORY_EXTEND_01),
				StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_INFO, onePageMaxSlot),
				curPageOpenCnt, data.GoodsAmount, StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SLOT_CHARGE_CHANGE_TEXT), onePageMaxSlot, currencyType, 0, _currentPage, MessageBoxChargeSlotType.JewelleryBox);

			messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), () =>
			{
				// 최대 소비 골드
				int MaxCost = messageBox.GetTotalCost();

				if (Account.Instance.getCurrency(currencyType) >= MaxCost)
				{
					// On success only the slot locks and counter are redrawn, and the new total
					// open count is shown.
					Logic.Jewellery.ReqJewelleryBoxSizeUp(messageBox.GetCount(), () =>
					{
						_SetEquipJewelSlot();
						SingletonMB<MessageBoxManager>.Instance.Show
						(StringTable.GetString(_ID_TextTable.T_WINDOW_TITLE_TALISMAN_EQUIP_INVENTORY_EXTEND_01),
							StringTable.GetString(_ID_TextTable.T_WINDOW_DESC_TALISMAN_EQUIP_INVENTORY_EXTEND_02, _currentPage, Account.Instance.ItemContainer.JewelleryBoxEquipCount),
							eMessageBox.OK, "SndUI_Popup_01");
					});
				}
				else
				{
					// Not enough currency: a yes/no box offers to open the currency shop.
					MessageBox messageBox2 = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01");
					messageBox2.setTitleAndDesc(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE), StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));

					messageBox2.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_YES), () => { Logic.Shop.OpenCurrencyShop(CurrencyType.Dia); });
					messageBox2.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_NO), null);
				}
			});

			messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL), null);
		}

		/// <summary>
		/// Starts the panel collapsed at the drop position with the arrow flipped and the
		/// background hidden, registers the cell callback, and builds the tier list.
		/// </summary>
		private void _InitStatValueInfoDrop()
		{
			_bonusStatValueInfoDrop.SetActive(true);
			_bonusStatValueInfoDrop.transform.localPosition = _StatInfoDropVector;
			_bonusStatValueInfoArrow.flip = UIBasicSprite.Flip.Vertically;
			_touchBackground.SetActive(false);

			_isOpenStatValueInfo = false;
			_bonusStatValueInfoArea.SetScrollviewSlotCallback(null, _OnUpdateStatValueInfo);
			_SetStatValueInfo();
		}

		private void _DropStatValueInfo()
		{
			// Toggles the panel; the tier list is rebuilt only when opening, so it reflects the
			// current enchant total.
			_isOpenStatValueInfo = !_isOpenStatValueInfo;

			Vector3 targetPos;
			if (_isOpenStatValueInfo)
			{
				targetPos = _StatInfoUpVector;
				_bonusStatValueInfoArrow.flip = UIBasicSprite.Flip.Nothing;

				_SetStatValueInfo();
			}
			else
			{
				targetPos = _StatInfoDropVector;
				_bonusStatValueInfoArrow.flip = UIBasicSprite.Flip.Vertically;
			}

			// Both drop panels use depth 685, above STAT_INFO_DROP_DEPTH.
			_bonusStatValueInfoArea.UpdatePanelDepth(685);
			// The background is active only while the panel is open, so tapping outside it closes
			// it through _OnTouchBackground.
			_touchBackground.SetActive(_isOpenStatValueInfo);
			// The panel slides to the target position over 0.2 seconds.
			TweenPosition.Begin(_bonusStatValueInfoDrop, 0.2f, targetPos);
		}

		private void _SetStatValueInfo()
		{
			List<JewelleryBoxStatValueData> dataList = new List<JewelleryBoxStatValueData>();
			Dictionary<int, PParamData_One.Data_JewelleryBox_Bonus> pparamDict = PParam.Instance.GetAllData_JewelleryBox_Bonus();
			// One row per bonus tier in dictionary order, indexed from 0.
			int i = 0;
			foreach (KeyValuePair<int, PParamData_One.Data_JewelleryBox_Bonus> kv in pparamDict)
			{
				int totalLevel = _GetAllEquippedJewelleryEnchantLevel();
				JewelleryBoxStatValueData tmpData = new JewelleryBoxStatValueData();
				tmpData.Index = i++;
				tmpData.completeLv = kv.Value.EnchantSum_Min;
				tmpData.correctionValue = kv.Value.CorrectionValue;
				// A tier is marked as the player's own when the summed enchant level lies within
				// its inclusive range; e.g. a total of 15 matches a tier of 10 to 19.
				tmpData.mine = totalLevel >= kv.Value.EnchantSum_Min && !(totalLevel > kv.Value.EnchantSum_Max) ? true : false;
				dataList.Add(tmpData);
			}

			_bonusStatValueInfoArea.BuildHaveItemGrid(dataList);
			_bonusStatValueInfoArea.UpdateAllCellData();
		}

		private void _OnUpdateStatValueInfo(UIReuseScrollViewCell base_slot, IReuseCellData base_data)
		{
			JewelleryBoxStatValueData data = base_data as JewelleryBoxStatValueData;
			JewelStatValueInfo slot = base_slot as JewelStatValueInfo;

			// An empty slot is still passed to SetInfo afterwards.
			if (data.correctionValue == 0)
			{
				slot.EmptySlot();
			}
			slot.SetInfo(data.completeLv, data.correctionValue, data.mine);
		}

		private void _InitStatInfoDrop()
		{
			// Same collapsed start as _InitStatValueInfoDrop, for the summed-stat panel.
			_bonusStatInfoDrop.SetActive(true);
			_bonusStatInfoDrop.transform.localPosition = _StatInfoDropVector;
			_bonusStatInfoArrow.flip = UIBasicSprite.Flip.Vertically;
			_touchBackground.SetActive(false);

			_isOpenStatInfo = false;
			_bonusStatInfoArea.SetScrollviewSlotCallback(null, _OnUpdateStatInfo);
			_SetStatInfo();
		}

		private void _DropStatInfo()
		{
			// Toggles like _DropStatValueInfo; the stat list is rebuilt only when opening.
			_isOpenStatInfo = !_isOpenStatInfo;

			Vector3 targetPos;
			if (_isOpenStatInfo)
			{
				targetPos = _StatInfoUpVector;
				_bonusStatInfoArrow.flip = UIBasicSprite.Flip.Nothing;
				_SetStatInfo();
			}
			else
			{
				targetPos = _StatInfoDropVector;
				_bonusStatInfoArrow.flip = UIBasicSprite.Flip.Vertically;
			}

			_bonusStatInfoArea.UpdatePanelDepth(685);
			_touchBackground.SetActive(_isOpenStatInfo);
			TweenPosition.Begin(_bonusStatInfoDrop, 0.2f, targetPos);
		}

		private void _SetStatInfo()
		{
			List<JewelleryEquipCellData> dataList = new List<JewelleryEquipCellData>();
			int i = 0;

			// Goes over jewels on every page, not just the current one, summing each jewel's first
			// and second stat into one row per stat type; zero values are skipped, and a row keeps
			// the jewel data of the first jewel that added it.
			foreach (Shared.JewellerySlotData slotData in Account.Instance.ItemContainer.JewelleryBoxSlotDatas)
			{
				List<ItemStatInfo> itemStatInfo = ItemHelper.GetJewelStatInfoList(slotData.jewelleryItemData.PParamID, slotData.jewelleryItemData.EnchantLevel);
				int STAT_MAX = itemStatInfo.Count;

				// Each jewel is taken to have at least one stat entry.
				if (itemStatInfo[0]._value != 0)
				{
					if (dataList.Find(v => v.statInfo_ID == itemStatInfo[0]._type) != null)
					{
						int index = dataList.FindIndex(v => v.statInfo_ID == itemStatInfo[0]._type);
						// A stat type already listed adds to its row; e.g. two jewels giving 300
						// and 200 of one stat make one row of 500.
						dataList[index].stat_value += itemStatInfo[0]._value;
					}
					else
					{
						JewelleryEquipCellData tmpData = new JewelleryEquipCellData();
						tmpData.Index = i++;
						tmpData.equipJewelData = slotData.jewelleryItemData;
						tmpData.statInfo_ID = itemStatInfo[0]._type;
						tmpData.stat_value = itemStatInfo[0]._value;
						dataList.Add(tmpData);
					}
				}

				// The second stat is read only when the jewel has one.
				if (STAT_MAX >= 2 && itemStatInfo[1]._value != 0)
				{
					if (dataList.Find(v => v.statInfo_ID == itemStatInfo[1]._type) != null)
					{
						int index = dataList.FindIndex(v => v.statInfo_ID == itemStatInfo[1]._type);
						dataList[index].stat_value += itemStatInfo[1]._value;
					}
					else
					{
						JewelleryEquipCellData tmpData = new JewelleryEquipCellData();
						tmpData.Index = i++;
						tmpData.equipJewelData = slotData.jewelleryItemData;
						tmpData.statInfo_ID = itemStatInfo[1]._type;
						tmpData.stat_value = itemStatInfo[1]._value;
						dataList.Add(tmpData);
					}
				}
			}

			_bonusStatInfoArea.BuildHaveItemGrid(dataList);
			_bonusStatInfoArea.UpdateAllCellData();
		}

		private void _OnUpdateStatInfo(UIReuseScrollViewCell base_slot, IReuseCellData base_data)
		{
			JewelleryEquipCellData data = base_data as JewelleryEquipCellData;
			StatInfoSlot slot = base_slot as StatInfoSlot;
			
			// An empty slot is still passed to SetInfo afterwards.
			if (data.pParamID == 0)
			{
				slot.EmptySlot();
			}

			_ID_StatInfo statInfo_ID = data.statInfo_ID;
			// The correction value is first divided by 100 to give the multiplier, then
			// the result drops everything below 100 and divides by 100. Example: stat_value 500,
			// _curCorrectionValue 250 gives a multiplier of 2.5, tmpValue
			// 1250, and 1250 minus 50 times 0.01 gives 12.
			float tmpValue = data.stat_value * (_curCorrectionValue / 100f);
			int stat_value = Mathf.RoundToInt((tmpValue - (tmpValue % 100)) * 0.01f);
			slot.SetInfo(statInfo_ID, stat_value);
		}

		private void _OnTouchBackground()
		{
			// Closes whichever panel is open by toggling it again.
			if (_isOpenStatValueInfo)
			{
				_DropStatValueInfo();
			}

			if (_isOpenStatInfo)
			{
				_DropStatInfo();
			}
		}

		private void _SetCurrentCorrectionValue()
		{
			int totalLevel = _GetAllEquippedJewelleryEnchantLevel();
			// Picks the bonus tier whose inclusive enchant range contains the summed enchant level
			// of every equipped jewel.
			PParamData_One.Data_JewelleryBox_Bonus BonusData
				= PParam.FindData(PParam.Instance.GetAllData_JewelleryBox_Bonus(), v => totalLevel >= v.EnchantSum_Min && !(totalLevel > v.EnchantSum_Max));

			_curCorrectionValue = BonusData.CorrectionValue;
		}

		/// <summary>
		/// Sums enchant levels across all pages, not just the current page.
		/// </summary>
		private int _GetAllEquippedJewelleryEnchantLevel()
		{
			int sumLv = 0;
			foreach (var data in Account.Instance.ItemContainer.JewelleryBoxSlotDatas)
			{
				sumLv += data.jewelleryItemData.EnchantLevel;
			}
			return sumLv;
		}
	}
}
