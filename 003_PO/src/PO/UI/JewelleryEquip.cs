/*
 * Drives a jewel-socket screen for one equipment item: it shows the item, two front sockets and,
 * for grade 7 and up, two back sockets, plus unlock, equip, cancel and extraction actions for
 * whichever socket outline is selected. Setup is the central redraw: SetBase resets every widget,
 * the item is reloaded, _setTargetItem rebuilds the per-socket link and jewel lists, and the four
 * socket setters draw from them. Click handlers toggle an outline, often call Setup again while
 * keeping that outline, and then let _setUnlockButton, _setEquipButton or _setExtractionButton
 * choose the visible action. Requests go out through Logic.Jewellery. _uiLock blocks input and
 * protects effect objects from StartSocketOpenFX until the Setup that follows it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Linq;

namespace PO.UI
{
	using Logic;

	/// <summary>
	/// Implements IEscapeKeyListener so StartSocketOpenFX can register it with the escape manager
	/// while the unlock effect plays; its OnTouchEscapeKey body is empty.
	/// </summary>
	internal class JewelleryEquip : MonoBehaviour, IEscapeKeyListener
	{
		#region SerializeField
		
		/// <summary>
		/// Clickable area showing the chosen equipment; a click clears the selection through
		/// _onClickTargetItem.
		/// </summary>
		[SerializeField]
		private GameObject						_targetItem;			
		[SerializeField]
		private UISprite						_itemIcon;				
		[SerializeField]
		private UILabel							_itemName;				
		/// <summary>
		/// Hint shown while no item is chosen; Setup hides it once an item is found.
		/// </summary>
		[SerializeField]
		private GameObject						_desc;					
		/// <summary>
		/// Second hint label shown when an item is chosen; each button setter hides it when its
		/// button shows and shows it otherwise.
		/// </summary>
		[SerializeField]
		private UILabel							_desc_2;				
		/// <summary>
		/// Flips between the front and back socket pairs; Setup hides it for items below grade 7.
		/// </summary>
		[SerializeField]
		private GameObject						_switchButton;			
				
		/// <summary>
		/// Panels for the front socket widgets, paired by index with _backSocketPanelList;
		/// switching sides swaps the depths of each pair so the active side draws on top.
		/// </summary>
		[SerializeField]
		private List<UIPanel>					_frontSocketPanelList;
		[SerializeField]
		private List<UIPanel>					_backSocketPanelList;

		/// <summary>
		/// Widgets of socket 1, the front left one. The right, left-switch and right-switch groups
		/// below repeat this layout for sockets 2, 3 and 4, which map to indexes 0 to 3 of
		/// _jewelLinkList and _JewelList.
		/// </summary>
		[SerializeField]
		private GameObject						objLeftSocket;
		[SerializeField]
		private UITexture						_leftSocketIcon;
		[SerializeField]
		private UISprite						_leftIconBack;
		[SerializeField]
		private UISprite						_leftLockIcon;
		[SerializeField]
		private UISprite						_leftSocketOutLine;
		/// <summary>
		/// Option rows are shown or hidden together with the side, and hidden while the unlock
		/// button is up.
		/// </summary>
		[SerializeField]
		private GameObject						_leftOption1;
		[SerializeField]
		private GameObject						_leftOption2;
		[SerializeField]
		private UILabel							_leftOptionName_1;
		[SerializeField]
		private UILabel							_leftOptionValue_1;
		/// <summary>
		/// Arrow next to option 1; _checkOptionValue sets its sprite name to up or down and decides
		/// whether it shows.
		/// </summary>
		[SerializeField]
		private UISprite						_leftUp_1;
		[SerializeField]
		private UILabel							_leftOptionName_2;
		[SerializeField]
		private UILabel							_leftOptionValue_2;
		[SerializeField]
		private UISprite						_leftUp_2;

		[SerializeField]
		private GameObject						objLeftSwitchSocket;
		[SerializeField]
		private UITexture						_leftSwitchSocketIcon;
		[SerializeField]
		private UISprite						_leftSwitchIconBack;
		[SerializeField]
		private UISprite						_leftSwitchLockIcon;
		[SerializeField]
		private UISprite						_leftSwitchSocketOutLine;
		[SerializeField]
		private GameObject						_leftSwitchOption1;
		[SerializeField]
		private GameObject						_leftSwitchOption2;
		[SerializeField]
		private UILabel							_leftSwitchOptionName_1;
		[SerializeField]
		private UILabel							_leftSwitchOptionValue_1;
		[SerializeField]
		private UISprite						_leftSwitchUp_1;
		[SerializeField]
		private UILabel							_leftSwitchOptionName_2;
		[SerializeField]
		private UILabel							_leftSwitchOptionValue_2;
		[SerializeField]
		private UISprite						_leftSwitchUp_2;

		[SerializeField]
		private GameObject						objRightSocket;
		[SerializeField]
		private UITexture						_rightSocketIcon;
		[SerializeField]
		private UISprite						_rightIconBack;
		[SerializeField]
		private UISprite						_rightLockIcon;
		[SerializeField]
		private UISprite						_rightSocketOutLine;
		[SerializeField]
		private GameObject						_rightOption1;
		[SerializeField]
		private GameObject						_rightOption2;
		[SerializeField]
		private UILabel							_rightOptionName_1;
		[SerializeField]
		private UILabel							_rightOptionValue_1;
		[SerializeField]
		private UISprite						_rightUp_1;
		[SerializeField]
		private UILabel							_rightOptionName_2;
		[SerializeField]
		private UILabel							_rightOptionValue_2;
		[SerializeField]
		private UISprite						_rightUp_2;

		[SerializeField]
		private GameObject						objRightSwitchSocket;
		[SerializeField]
		private UITexture						_rightSwitchSocketIcon;
		[SerializeField]
		private UISprite						_rightSwitchIconBack;
		[SerializeField]
		private UISprite						_rightSwitchLockIcon;
		[SerializeField]
		private UISprite						_rightSwitchSocketOutLine;
		[SerializeField]
		private GameObject						_rightSwitchOption1;
		[SerializeField]
		private GameObject						_rightSwitchOption2;
		[SerializeField]
		private UILabel							_rightSwitchOptionName_1;
		[SerializeField]
		private UILabel							_rightSwitchOptionValue_1;
		[SerializeField]
		private UISprite						_rightSwitchUp_1;
		[SerializeField]
		private UILabel							_rightSwitchOptionName_2;
		[SerializeField]
		private UILabel							_rightSwitchOptionValue_2;
		[SerializeField]
		private UISprite						_rightSwitchUp_2;

		/// <summary>
		/// Played on the front sockets when Setup is called with isEnroll.
		/// </summary>
		[SerializeField]
		private List<ParticleSystem>			_frontEnrollEffectList;

		/// <summary>
		/// Played when switching to the front; loops index this list together with
		/// _backSwitchEffectList by one count, so the two lists must be equally long.
		/// </summary>
		[SerializeField]
		private List<ParticleSystem>			_frontSwitchEffectList;
		[SerializeField]
		private List<ParticleSystem>			_backSwitchEffectList;

		/// <summary>
		/// Action buttons. Each of _setUnlockButton, _setEquipButton and _setExtractionButton hides
		/// the other two when it shows its own.
		/// </summary>
		[SerializeField]
		private GameObject						_unlockButton;			
		[SerializeField]
		private GameObject						_equipButtons;			
		[SerializeField]
		private GameObject						_equipButton;			
		[SerializeField]
		private GameObject						_equipCancelButton;		
		[SerializeField]
		private GameObject						_extractionButton;		
		/// <summary>
		/// Material row for the unlock cost, filled by _initUnlockMaterial.
		/// </summary>
		[SerializeField]
		private UITexture						_materialIcon;			
		[SerializeField]
		private UILabel							_materialLabel;			
		[SerializeField]
		private UILabel							_materialCostLabel;		
		[SerializeField]
		private UITable							_materialTable;			
		
		#endregion SerializeField

		#region Private Member

		/// <summary>
		/// One entry per socket-info row of the item: entry i is the item's link whose Socket
		/// equals i + 1, or null when there is none. A null entry is drawn with the lock icon and
		/// leads to the unlock flow; a link with INVALID_ITEM_IDX is an open, empty socket.
		/// </summary>
		private List<Shared.JewelLink>			_jewelLinkList		= new List<Shared.JewelLink>();
		/// <summary>
		/// Jewel shown in each socket, parallel to _jewelLinkList. It starts as the linked jewel or
		/// null, and InsertJewel can replace an entry with a previewed jewel; a mismatch between
		/// _JewelList[i].Idx and _jewelLinkList[i].ItemIdx is what makes the equip buttons appear.
		/// </summary>
		private List<Item>						_JewelList			= new List<Item>();

		/// <summary>
		/// Equipment whose sockets are shown; null while nothing is chosen.
		/// </summary>
		private Item							_selectedItem;			

		/// <summary>
		/// Item slots are created lazily under their icon transforms the first time they are needed
		/// and are then reused, only emptied or hidden.
		/// </summary>
		private ItemSlot						_itemSlot;				
		private ItemSlot						_leftJewelSlot;			
		private ItemSlot						_rightJewelSlot;		
		private ItemSlot						_leftSwitchJewelSlot;	
		private ItemSlot						_rightSwitchJewelSlot;	

		/// <summary>
		/// Effect objects from FXUIHelper. Each is destroyed with DestroyImmediate and set to null
		/// when cleared, so a non-null field means a live effect. Open effects belong to the unlock
		/// animation, On effects mark a socket whose shown jewel is the linked one, and the insert
		/// effect marks a new equip.
		/// </summary>
		private GameObject						_leftSocketOpenFXGO;	
		private GameObject						_rightSocketOpenFXGO;	
		private GameObject						_leftSwitchSocketOpenFXGO;			
		private GameObject						_rightSwitchSocketOpenFXGO;			
		private GameObject						_jewelInsertFXGO;		
		private GameObject						_leftSocketOnFXGO;		
		private GameObject						_rightSocketOnFXGO;		
		private GameObject						_leftSwitchSocketOnFXGO;			
		private GameObject						_rightSwitchSocketOnFXGO;			

		/// <summary>
		/// Parent window, fetched in SetBase; used to refresh the inventory and to switch its tab.
		/// </summary>
		private WinJewellery					_winJewellery;			
		/// <summary>
		/// Escape registration held only during the unlock animation; released in
		/// _StartSocketOpenFX or OnDisable.
		/// </summary>
		private EscapeListenerInfo				_escapeInfo;			

		/// <summary>
		/// Set by StartSocketOpenFX and cleared at the end of Setup. While set, clicks are ignored
		/// and Clear and SetBase keep the socket widgets visible and leave effect objects alone, so
		/// the redraw at the end of the animation does not cut it off.
		/// </summary>
		private bool							_uiLock					= false;		
		/// <summary>
		/// True while the front pair, sockets 1 and 2, is active and false for the back pair,
		/// sockets 3 and 4; handlers for the inactive pair return early.
		/// </summary>
		private bool							_isFront;			
		/// <summary>
		/// Original depths of the first front and back panel, cached on the first side switch and
		/// reused for every later swap.
		/// </summary>
		private int								_frontPanelDepth;						
		private int								_backPanelDepth;						
		/// <summary>
		/// Guards the depth cache so it is read only once, before any swap has changed the panel
		/// depths.
		/// </summary>
		private bool							_isDepthInit			= false;		

		#endregion Private Member
		
		//---------------------------------------------------------------------
		public void Awake()
		{
			// Binds every clickable widget to its handler once, then resets with Clear so the
			// serialized effects start hidden.
			ButtonHandler.Click(_targetItem, (v) =>
			{
				_onClickTargetItem();
			});
			ButtonHandler.Click(_switchButton, (v) =>
			{
				_onClickSwitchButton();
			});
			
			ButtonHandler.Click(objLeftSocket, (v) =>
			{
				_onClickLeftSocket();
			});
			ButtonHandler.Click(objRightSocket, (v) =>
			{
				_onClickRightSocket();
			});
			ButtonHandler.Click(objLeftSwitchSocket, (v) =>
			{
				_onClickLeftSwitchSocket();
			});
			ButtonHandler.Click(objRightSwitchSocket, (v) =>
			{
				_onClickRightSwitchSocket();
			});

			ButtonHandler.Click(_unlockButton, (v) =>
			{
				_onClickUnlockButton();
			});
			ButtonHandler.Click(_equipButton, (v) =>
			{
				_onClickEquipButton();
			});
			ButtonHandler.Click(_equipCancelButton, (v) =>
			{
				_onClickEquipCancelButton();
			});
			ButtonHandler.Click(_extractionButton, (v) =>
			{
				_onClickExtractionButton();
			});
			Clear();
		}

		//---------------------------------------------------------------------
		private void OnDisable()
		{
			// In power-save mode the screen keeps its state when disabled and comes back
			// unchanged; otherwise it is reset. The escape registration is released in both cases.
			if (PowerSaveMode.IsPowerSaveModeOn() == false)
			{
				Clear();
			}

			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
				_escapeInfo = null;
			}
		}
		//---------------------------------------------------------------------
		public void Clear()
		{
			// Forgets the item and both socket lists and returns to the front side; the widgets
			// themselves are redrawn by the next Setup.
			_isFront = true;
			_JewelList.Clear();
			_jewelLinkList.Clear();
			_selectedItem = null;

			
			for (int i = 0; i < _frontEnrollEffectList.Count; i++)
			{
				_frontEnrollEffectList[i].gameObject.SetActive(false);
			}

			// Indexes the back list with the front list's count, so both lists must be equally
			// long.
			for (int i = 0; i < _frontSwitchEffectList.Count; i++)
			{
				_frontSwitchEffectList[i].gameObject.SetActive(false);
				_backSwitchEffectList[i].gameObject.SetActive(false);
			}

			// Skipped while _uiLock is set, so an unlock animation in progress keeps its effect
			// objects.
			if (_uiLock == false)
			{
				
				if (_leftSocketOpenFXGO != null)
				{
					GameObject.DestroyImmediate(_leftSocketOpenFXGO);
					_leftSocketOpenFXGO = null;
				}
				
				if (_rightSocketOpenFXGO != null)
				{
					GameObject.DestroyImmediate(_rightSocketOpenFXGO);
					_rightSocketOpenFXGO = null;
				}

				
				if (_leftSwitchSocketOpenFXGO != null)
				{
					GameObject.DestroyImmediate(_leftSwitchSocketOpenFXGO);
					_leftSwitchSocketOpenFXGO = null;
				}
				
				if (_rightSwitchSocketOpenFXGO != null)
				{
					GameObject.DestroyImmediate(_rightSwitchSocketOpenFXGO);
					_rightSwitchSocketOpenFXGO = null;
				}
				
				if (_jewelInsertFXGO != null)
				{
					GameObject.DestroyImmediate(_jewelInsertFXGO);
					_jewelInsertFXGO = null;
				}
				
				if (_leftSocketOnFXGO != null)
				{
					GameObject.DestroyImmediate(_leftSocketOnFXGO);
					_leftSocketOnFXGO = null;
				}
				
				if (_rightSocketOnFXGO != null)
				{
					GameObject.DestroyImmediate(_rightSocketOnFXGO);
					_rightSocketOnFXGO = null;
				}

				
				if (_leftSwitchSocketOnFXGO != null)
				{
					GameObject.DestroyImmediate(_leftSwitchSocketOnFXGO);
					_leftSwitchSocketOnFXGO = null;
				}
				
				if (_rightSwitchSocketOnFXGO != null)
				{
					GameObject.DestroyImmediate(_rightSwitchSocketOnFXGO);
					_rightSwitchSocketOnFXGO = null;
				}
			}
		}
		//---------------------------------------------------------------------
		public void SetBase()
		{
			// Puts every widget in its empty state before Setup fills it in. Because all four
			// outlines are hidden here, a caller that wants a socket to stay selected must read
			// its outline before Setup and restore it afterwards, as the click handlers do.
			WorldMainUI mainUI = World.Instance.getMainUI();
			
			_winJewellery = mainUI.GetWindow<WinJewellery>(WinID.Jewellery);

			_targetItem.SetActive(false);
			_desc.SetActive(true);

			_desc_2.gameObject.SetActive(false);
			// With _uiLock set the socket widgets stay visible, so unlock effects parented to them
			// remain on screen.
			if (_uiLock == false)
			{
				objLeftSocket.SetActive(false);
				objRightSocket.SetActive(false);
				objLeftSwitchSocket.SetActive(false);
				objRightSwitchSocket.SetActive(false);
			}
			_unlockButton.SetActive(false);
			_equipButtons.SetActive(false);
			_extractionButton.SetActive(false);
			
			if (_leftJewelSlot != null)
			{
				_leftJewelSlot.gameObject.SetActive(false);
			}
			if (_rightJewelSlot != null)
			{
				_rightJewelSlot.gameObject.SetActive(false);
			}
			if (_leftSwitchJewelSlot != null)
			{
				_leftSwitchJewelSlot.gameObject.SetActive(false);
			}
			if (_rightSwitchJewelSlot != null)
			{
				_rightSwitchJewelSlot.gameObject.SetActive(false);
			}			

			_leftSocketOutLine.gameObject.SetActive(false);
			_rightSocketOutLine.gameObject.SetActive(false);
			_leftSwitchSocketOutLine.gameObject.SetActive(false);
			_rightSwitchSocketOutLine.gameObject.SetActive(false);


			// Emptying slots and destroying effects is also skipped under _uiLock. The On effects
			// are not destroyed here; the socket setters remove them when a socket's shown jewel
			// is missing or differs from the linked one.
			if (_uiLock == false)
			{
				
				if (_leftSocketOpenFXGO != null)
				{
					GameObject.DestroyImmediate(_leftSocketOpenFXGO);
					_leftSocketOpenFXGO = null;
				}
				
				if (_rightSocketOpenFXGO != null)
				{
					GameObject.DestroyImmediate(_rightSocketOpenFXGO);
					_rightSocketOpenFXGO = null;
				}

				
				if (_leftSwitchSocketOpenFXGO != null)
				{
					GameObject.DestroyImmediate(_leftSwitchSocketOpenFXGO);
					_leftSwitchSocketOpenFXGO = null;
				}
				
				if (_rightSwitchSocketOpenFXGO != null)
				{
					GameObject.DestroyImmediate(_rightSwitchSocketOpenFXGO);
					_rightSwitchSocketOpenFXGO = null;
				}
				
				if (_jewelInsertFXGO != null)
				{
					GameObject.DestroyImmediate(_jewelInsertFXGO);
					_jewelInsertFXGO = null;
				}
				

				if (_itemSlot != null)
				{
					_itemSlot.EmptySlot();
				}
				if (_leftJewelSlot != null)
				{
					_leftJewelSlot.EmptySlot();
				}
				if (_rightJewelSlot != null)
				{
					_rightJewelSlot.EmptySlot();
				}
				if (_leftSwitchJewelSlot != null)
				{
					_leftSwitchJewelSlot.EmptySlot();
				}
				if (_rightSwitchJewelSlot != null)
				{
					_rightSwitchJewelSlot.EmptySlot();
				}

				
				for (int i = 0; i < _frontEnrollEffectList.Count; i++)
				{
					_frontEnrollEffectList[i].gameObject.SetActive(false);
					_frontSwitchEffectList[i].gameObject.SetActive(false);
					_backSwitchEffectList[i].gameObject.SetActive(false);
				}
			}
		}
		//---------------------------------------------------------------------
		public void Setup(long itemIdx, bool isEnroll = false)
		{
			// Full redraw for itemIdx. When GetItemByIdx returns null, as with INVALID_ITEM_IDX,
			// the screen shows the select-equipment prompt and hides the back pair.
			SetBase();

			
			// isEnroll forces the front side. Depths are restored only if a switch has already
			// cached them; before that the panels still hold their original values.
			if (isEnroll == true)
			{
				_isFront = true;
				if (_isDepthInit == true)
				{
					for (int i = 0; i < _frontSocketPanelList.Count; i++)
					{
						if (_isFront == true)
						{
							_frontSocketPanelList[i].depth = _frontPanelDepth;
							_backSocketPanelList[i].depth = _backPanelDepth;
						}
						else
						{
							_frontSocketPanelList[i].depth = _backPanelDepth;
							_backSocketPanelList[i].depth = _frontPanelDepth;
						}
					}
				}
				// Plays every front enroll effect from its start.
				for (int i = 0; i < _frontEnrollEffectList.Count; i++)
				{
					_frontEnrollEffectList[i].gameObject.SetActive(true);
					_frontEnrollEffectList[i].Play();
				}
			}
			
			_selectedItem = Account.Instance.ItemContainer.GetItemByIdx(itemIdx);

			if (_selectedItem != null)
			{
				_desc.SetActive(false);
				_desc_2.text = StringTable.GetString(764176);
				_desc_2.gameObject.SetActive(true);

				_targetItem.SetActive(true);
				_setTargetItem();

				objLeftSocket.SetActive(true);
				_setLeftSocket();

				objRightSocket.SetActive(true);
				_setRightSocket();

				// Only grade 7 and up gets the switch button and the back sockets; for lower
				// grades entries 2 and 3 of the lists are never drawn.
				if (_selectedItem.Data.Grade >= 7)
				{
					_switchButton.SetActive(true);

					objLeftSwitchSocket.SetActive(true);
					_setLeftSwitchSocket();

					objRightSwitchSocket.SetActive(true);
					_setRightSwitchSocket();
				}
				else
				{
					_switchButton.SetActive(false);

					objLeftSwitchSocket.SetActive(false);
					objRightSwitchSocket.SetActive(false);
				}
			}
			else
			{
				_itemName.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_SELECT_EQUIP);
				_itemName.color = Color.white;
				_switchButton.SetActive(false);
				objLeftSwitchSocket.SetActive(false);
				objRightSwitchSocket.SetActive(false);
			}
			// SetBase ran above with the lock still set, so the Setup that follows an unlock
			// animation keeps its effects and only here releases the lock.
			_uiLock = false;
		}
		//---------------------------------------------------------------------
		
		private void _setTargetItem()
		{
			// Fills the target slot, then rebuilds both socket lists from the item's database
			// links and the socket-info table.
			if (_itemSlot == null)
			{
				_itemSlot = ItemHelper.CreateItemSlot(_itemIcon.transform);
			}

			_itemSlot.SetInfo(_selectedItem.Idx, _selectedItem.SubGrade, _selectedItem.Data, _selectedItem.ItemStack, _selectedItem.EnchantLV, (int)_selectedItem.ExtraLevel, ItemHelper.IsEnchantMax(_selectedItem), false);
			_itemSlot.SetNowEquip(_selectedItem.IsEquipped());
			_itemSlot.SetLock(_selectedItem.IsLock);
			_itemSlot.SetClass((Account.Instance.CurrentHeroID != (PParam3.PParamData_One._ID_Hero)_selectedItem.Data.EquipHero), (PParam3.PParamData_One._ID_Hero)_selectedItem.Data.EquipHero);
			_itemSlot.SetSockets(_selectedItem);
			// Touching the target slot deselects the item and redraws the inventory.
			_itemSlot.SetCallbackWhenTouch((slot) => {
				Setup(Constants.INVALID_ITEM_IDX);
				_winJewellery.RefreshInvenInfos();
			});
			
			_itemName.text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, _selectedItem.Data.ID);
			// The grade becomes a zero-based index into Config.TxtGradeColors, whose hex colour
			// string tints the name.
			int targetItemGrade = ItemHelper.GetItemGradeNumberZeroBase((PParam3.PParamData_One.ItemGrade)_selectedItem.Data.Grade);
			_itemName.color = Utility.hexToColor(Config.TxtGradeColors[targetItemGrade]);
			
			
			// The number of socket-info rows matching the item's grade and middle category sets
			// how many entries both lists get.
			var socketInfoList = PParam.FindDataList<int, PParam3.PParamData_One.Data_SocketInfo>(PParam.Instance.GetAllData_SocketInfo(),
				(x) => { return ((x.ItemGrade == _selectedItem.Data.Grade) && (x.ItemMiddleCategory == _selectedItem.Data.MiddleCategory)); }
			);
			// With no matching row the method returns before the lists are cleared, so they keep
			// what they held.
			if (socketInfoList.Count < 1)
			{
				return;
			}

			
			_JewelList.Clear();
			_jewelLinkList.Clear();
			
			// Example: four rows and links for sockets 1 and 3 give _jewelLinkList = [link1, null,
			// link3, null].
			for (int i = 0; i < socketInfoList.Count; i++)
			{
				Shared.JewelLink link = _selectedItem.DBData.JewelLinkList.Find((v) => { return v.Socket == i + 1; } );
				_jewelLinkList.Add(link);
			}

			for (int i = 0; i < socketInfoList.Count; i++)
			{
				
				// Count exceeds i on every pass because the loop above added one entry per row. A
				// link holding INVALID_ITEM_IDX gives a null jewel, the same as a missing link.
				if (_jewelLinkList.Count > i)
				{
					
					if (_jewelLinkList[i] != null && _jewelLinkList[i].ItemIdx != Constants.INVALID_ITEM_IDX)
					{
						_JewelList.Add(Account.Instance.ItemContainer.GetItemByIdx(_jewelLinkList[i].ItemIdx));
						
					}
					else
					{
						
						_JewelList.Add(null);
					}
				}
				else
				{
					
					_JewelList.Add(null);
				}
			}
		}
		//---------------------------------------------------------------------
		
		private void _setLeftSocket()
		{
			
			// Redraws socket 1 from _JewelList[0] and _jewelLinkList[0]. Labels and arrows are
			// cleared first, then the socket shows either its shape icon, the lock icon, or the
			// jewel slot with option texts and compare arrows. The next three setters do the same
			// for indexes 1 to 3.
			_leftOptionName_1.text = "";
			_leftOptionValue_1.text = "";
			_leftOptionName_2.text = "";
			_leftOptionValue_2.text = "";
			_leftSocketIcon.mainTexture = null;
			if (_leftJewelSlot != null)
			{
				_leftJewelSlot.gameObject.SetActive(false);
			}
			_leftUp_1.gameObject.SetActive(false);
			_leftUp_2.gameObject.SetActive(false);
			
			// Without a jewel, a link means the socket is open, so its shape icon is loaded and
			// the lock hidden; if the icon fails to load, the lock icon keeps its previous state.
			if (_JewelList[0] == null)
			{
				if (_selectedItem != null && _jewelLinkList.Count > 0 && _jewelLinkList[0] != null)
				{
					Texture iconTexture = ResourceManager.Instance.GetIcon(
						"Item/" + _getSocketTypeSpriteName((PParam3.PParamData_One.SocketType)_jewelLinkList[0].SocketType)
					);
					if (iconTexture != null)
					{
						_leftSocketIcon.mainTexture = iconTexture;
						_leftLockIcon.gameObject.SetActive(false);
						
					}
				}
				else
				{
					
					_leftLockIcon.gameObject.SetActive(true);
				}
				
				// No jewel means nothing is equipped here, so a left-over equipped effect is
				// destroyed.
				if (_leftSocketOnFXGO != null)
				{
					GameObject.DestroyImmediate(_leftSocketOnFXGO);
					_leftSocketOnFXGO = null;
				}
				
			}
			else
			{
				// 보석 장착 슬롯 표시
				if (_leftJewelSlot == null)
				{
					// Created once under the socket icon and reused on later redraws.
					_leftJewelSlot = ItemHelper.CreateItemSlot(_leftSocketIcon.transform);
				}
				_leftJewelSlot.gameObject.SetActive(true);
				// Jewels are drawn with a stack of 1 and no enchant-max mark.
				_leftJewelSlot.SetInfo(_JewelList[0].Idx, 0, _JewelList[0].Data, 1, _JewelList[0].EnchantLV, (int)_JewelList[0].ExtraLevel, false, false);

				_leftJewelSlot.SetLock(_JewelList[0].IsLock);
				_leftJewelSlot.SetClass(false);
				// Touching the jewel acts like touching the socket.
				_leftJewelSlot.SetCallbackWhenTouch((slot) =>
				{
					_onClickLeftSocket();
				});

				// Option texts come from the JewelleryStat row for this jewel's ID and enchant
				// level; a missing stat or a zero value gives an empty string.
				_leftOptionName_1.text = _getSocketOptionName(_JewelList[0].Data.ID, _JewelList[0].EnchantLV, 1);
				_leftOptionValue_1.text = _getSocketOptionValue(_JewelList[0].Data.ID, _JewelList[0].EnchantLV, 1);
				_leftUp_1.gameObject.SetActive(_checkOptionValue(0, _leftUp_1));
				_leftOptionName_2.text = _getSocketOptionName(_JewelList[0].Data.ID, _JewelList[0].EnchantLV, 2);
				_leftOptionValue_2.text = _getSocketOptionValue(_JewelList[0].Data.ID, _JewelList[0].EnchantLV, 2);
				// The second arrow needs non-empty option 2 texts. _checkOptionValue compares
				// option 1 only, so when option 2 has text its arrow follows the option 1
				// comparison.
				bool opt2 = (_leftOptionName_2.text.Equals("") == false) && (_leftOptionValue_2.text.Equals("") == false) && _checkOptionValue(0, _leftUp_2);
				_leftUp_2.gameObject.SetActive(opt2);

				
				// The equipped effect shows only while the shown jewel is the linked one; showing
				// a preview destroys it, which tells the equipped jewel apart from a preview.
				if (_jewelLinkList.Count > 0 && _jewelLinkList[0] != null)
				{
					if (_JewelList[0].Idx == _jewelLinkList[0].ItemIdx)
					{
						if (_leftSocketOnFXGO == null)
						{
							string goPath = "FX/Prefabs/FXUI/FX_UI_Jewellery_Equip_Left";
							// Made once with the jewel's icon texture and kept; later redraws only
							// reactivate it.
							_leftSocketOnFXGO = FXUIHelper.GetFxUI(goPath, _leftSocketIcon.transform, _leftJewelSlot.GetIconTexture(), 2, 18);
							if (_leftSocketOnFXGO != null)
							{
								_leftSocketOnFXGO.SetActive(true);
							}
						}
						else
						{
							_leftSocketOnFXGO.SetActive(true);
						}
					}
					else
					{
						
						if (_leftSocketOnFXGO != null)
						{
							GameObject.DestroyImmediate(_leftSocketOnFXGO);
							_leftSocketOnFXGO = null;
						}
					}
				}
			}
			// The slot's selected look follows the outline. Since SetBase hides outlines, after
			// Setup the slot is unselected until a handler restores the outline.
			if (_leftJewelSlot != null)
			{
				_leftJewelSlot.SetSelected(_leftSocketOutLine.isActiveAndEnabled);
			}
			
		}
		//---------------------------------------------------------------------
		
		private void _setRightSocket()
		{
			
			// Same steps as _setLeftSocket for socket 2, index 1.
			_rightOptionName_1.text = "";
			_rightOptionValue_1.text = "";
			_rightOptionName_2.text = "";
			_rightOptionValue_2.text = "";
			_rightSocketIcon.mainTexture = null;
			if (_rightJewelSlot != null)
			{
				_rightJewelSlot.gameObject.SetActive(false);
			}
			_rightUp_1.gameObject.SetActive(false);
			_rightUp_2.gameObject.SetActive(false);
			
			if (_JewelList[1] == null)
			{
				if (_selectedItem != null && _jewelLinkList.Count > 0 && _jewelLinkList[1] != null)
				{
					Texture iconTexture = ResourceManager.Instance.GetIcon(
						"Item/" + _getSocketTypeSpriteName((PParam3.PParamData_One.SocketType)_jewelLinkList[1].SocketType)
					);
					if (iconTexture != null)
					{
						_rightSocketIcon.mainTexture = iconTexture;
						_rightLockIcon.gameObject.SetActive(false);
						
					}
				}
				else
				{
					
					_rightLockIcon.gameObject.SetActive(true);
				}
				
				if (_rightSocketOnFXGO != null)
				{
					GameObject.DestroyImmediate(_rightSocketOnFXGO);
					_rightSocketOnFXGO = null;
				}
				
			}
			else
			{
				// 보석 장착 슬롯 표시
				if (_rightJewelSlot == null)
				{
					_rightJewelSlot = ItemHelper.CreateItemSlot(_rightSocketIcon.transform);
				}
				_rightJewelSlot.gameObject.SetActive(true);
				_rightJewelSlot.SetInfo(_JewelList[1].Idx, 0, _JewelList[1].Data, 1, _JewelList[1].EnchantLV, (int)_JewelList[1].ExtraLevel, false, false);

				_rightJewelSlot.SetLock(_JewelList[1].IsLock);
				_rightJewelSlot.SetClass(false);
				_rightJewelSlot.SetCallbackWhenTouch((slot) =>
				{
					_onClickRightSocket();
				});

				_rightOptionName_1.text = _getSocketOptionName(_JewelList[1].Data.ID, _JewelList[1].EnchantLV, 1);
				_rightOptionValue_1.text = _getSocketOptionValue(_JewelList[1].Data.ID, _JewelList[1].EnchantLV, 1);
				_rightUp_1.gameObject.SetActive(_checkOptionValue(1, _rightUp_1));
				_rightOptionName_2.text = _getSocketOptionName(_JewelList[1].Data.ID, _JewelList[1].EnchantLV, 2);
				_rightOptionValue_2.text = _getSocketOptionValue(_JewelList[1].Data.ID, _JewelList[1].EnchantLV, 2);
				bool opt2 = (_rightOptionName_2.text.Equals("") == false) && (_rightOptionValue_2.text.Equals("") == false) && _checkOptionValue(1, _rightUp_2);
				_rightUp_2.gameObject.SetActive(opt2);

				
				if (_jewelLinkList.Count > 0 && _jewelLinkList[1] != null)
				{
					if (_JewelList[1].Idx == _jewelLinkList[1].ItemIdx)
					{
						if (_rightSocketOnFXGO == null)
						{
							string goPath = "FX/Prefabs/FXUI/FX_UI_Jewellery_Equip_Right";
							_rightSocketOnFXGO = FXUIHelper.GetFxUI(goPath, _rightSocketIcon.transform, _rightJewelSlot.GetIconTexture(), 2, 18);
							if (_rightSocketOnFXGO != null)
							{
								_rightSocketOnFXGO.SetActive(true);
							}
						}
						else
						{
							_rightSocketOnFXGO.SetActive(true);
						}
					}
					else
					{
						
						if (_rightSocketOnFXGO != null)
						{
							GameObject.DestroyImmediate(_rightSocketOnFXGO);
							_rightSocketOnFXGO = null;
						}
					}
				}
			}
			if (_rightJewelSlot != null)
			{
				_rightJewelSlot.SetSelected(_rightSocketOutLine.isActiveAndEnabled);
			}
			
		}
		//---------------------------------------------------------------------
		
		private void _setLeftSwitchSocket()
		{
			
			// Same steps as _setLeftSocket for socket 3, index 2.
			_leftSwitchOptionName_1.text = "";
			_leftSwitchOptionValue_1.text = "";
			_leftSwitchOptionName_2.text = "";
			_leftSwitchOptionValue_2.text = "";
			_leftSwitchSocketIcon.mainTexture = null;
			if (_leftSwitchJewelSlot != null)
			{
				_leftSwitchJewelSlot.gameObject.SetActive(false);
			}
			_leftSwitchUp_1.gameObject.SetActive(false);
			_leftSwitchUp_2.gameObject.SetActive(false);
			
			if (_JewelList[2] == null)
			{
				if (_selectedItem != null && _jewelLinkList.Count > 0 && _jewelLinkList[2] != null)
				{
					Texture iconTexture = ResourceManager.Instance.GetIcon(
						"Item/" + _getSocketTypeSpriteName((PParam3.PParamData_One.SocketType)_jewelLinkList[2].SocketType)
					);
					if (iconTexture != null)
					{
						_leftSwitchSocketIcon.mainTexture = iconTexture;
						_leftSwitchLockIcon.gameObject.SetActive(false);
						
					}
				}
				else
				{
					
					_leftSwitchLockIcon.gameObject.SetActive(true);
				}
				
				if (_leftSwitchSocketOnFXGO != null)
				{
					GameObject.DestroyImmediate(_leftSwitchSocketOnFXGO);
					_leftSwitchSocketOnFXGO = null;
				}
				
			}
			else
			{
				// 보석 장착 슬롯 표시
				if (_leftSwitchJewelSlot == null)
				{
					_leftSwitchJewelSlot = ItemHelper.CreateItemSlot(_leftSwitchSocketIcon.transform);
				}
				_leftSwitchJewelSlot.gameObject.SetActive(true);
				_leftSwitchJewelSlot.SetInfo(_JewelList[2].Idx, 0, _JewelList[2].Data, 1, _JewelList[2].EnchantLV, (int)_JewelList[2].ExtraLevel, false, false);
				_leftSwitchJewelSlot.SetLock(_JewelList[2].IsLock);
				_leftSwitchJewelSlot.SetClass(false);
				_leftSwitchJewelSlot.SetCallbackWhenTouch((slot) =>
				{
					_onClickLeftSwitchSocket();
				});

				_leftSwitchOptionName_1.text = _getSocketOptionName(_JewelList[2].Data.ID, _JewelList[2].EnchantLV, 1);
				_leftSwitchOptionValue_1.text = _getSocketOptionValue(_JewelList[2].Data.ID, _JewelList[2].EnchantLV, 1);
				_leftSwitchUp_1.gameObject.SetActive(_checkOptionValue(2, _leftSwitchUp_1));
				_leftSwitchOptionName_2.text = _getSocketOptionName(_JewelList[2].Data.ID, _JewelList[2].EnchantLV, 2);
				_leftSwitchOptionValue_2.text = _getSocketOptionValue(_JewelList[2].Data.ID, _JewelList[2].EnchantLV, 2);
				bool opt2 = (_leftSwitchOptionName_2.text.Equals("") == false) && (_leftSwitchOptionValue_2.text.Equals("") == false) && _checkOptionValue(2, _leftSwitchUp_2);
				_leftSwitchUp_2.gameObject.SetActive(opt2);

				
				if (_jewelLinkList.Count > 0 && _jewelLinkList[2] != null)
				{
					if (_JewelList[2].Idx == _jewelLinkList[2].ItemIdx)
					{
						if (_leftSwitchSocketOnFXGO == null)
						{
							// The back pair reuses the front pair's left and right equip effect
							// prefabs.
							string goPath = "FX/Prefabs/FXUI/FX_UI_Jewellery_Equip_Left";
							_leftSwitchSocketOnFXGO = FXUIHelper.GetFxUI(goPath, _leftSwitchSocketIcon.transform, _leftSwitchJewelSlot.GetIconTexture(), 2, 18);
							if (_leftSwitchSocketOnFXGO != null)
							{
								_leftSwitchSocketOnFXGO.SetActive(true);
							}
						}
						else
						{
							_leftSwitchSocketOnFXGO.SetActive(true);
						}
					}
					else
					{
						
						if (_leftSwitchSocketOnFXGO != null)
						{
							GameObject.DestroyImmediate(_leftSwitchSocketOnFXGO);
							_leftSwitchSocketOnFXGO = null;
						}
					}
				}
			}
			if (_leftSwitchJewelSlot != null)
			{
				_leftSwitchJewelSlot.SetSelected(_leftSwitchSocketOutLine.isActiveAndEnabled);
			}
			
		}
		//---------------------------------------------------------------------
		
		private void _setRightSwitchSocket()
		{
			
			// Same steps as _setLeftSocket for socket 4, index 3.
			_rightSwitchOptionName_1.text = "";
			_rightSwitchOptionValue_1.text = "";
			_rightSwitchOptionName_2.text = "";
			_rightSwitchOptionValue_2.text = "";
			_rightSwitchSocketIcon.mainTexture = null;
			if (_rightSwitchJewelSlot != null)
			{
				_rightSwitchJewelSlot.gameObject.SetActive(false);
			}
			_rightSwitchUp_1.gameObject.SetActive(false);
			_rightSwitchUp_2.gameObject.SetActive(false);
			
			if (_JewelList[3] == null)
			{
				if (_selectedItem != null && _jewelLinkList.Count > 0 && _jewelLinkList[3] != null)
				{
					Texture iconTexture = ResourceManager.Instance.GetIcon(
						"Item/" + _getSocketTypeSpriteName((PParam3.PParamData_One.SocketType)_jewelLinkList[3].SocketType)
					);
					if (iconTexture != null)
					{
						_rightSwitchSocketIcon.mainTexture = iconTexture;
						_rightSwitchLockIcon.gameObject.SetActive(false);
						
					}
				}
				else
				{
					
					_rightSwitchLockIcon.gameObject.SetActive(true);
				}
				
				if (_rightSwitchSocketOnFXGO != null)
				{
					GameObject.DestroyImmediate(_rightSwitchSocketOnFXGO);
					_rightSwitchSocketOnFXGO = null;
				}
				
			}
			else
			{
				// 보석 장착 슬롯 표시
				if (_rightSwitchJewelSlot == null)
				{
					_rightSwitchJewelSlot = ItemHelper.CreateItemSlot(_rightSwitchSocketIcon.transform);
				}
				_rightSwitchJewelSlot.gameObject.SetActive(true);
				_rightSwitchJewelSlot.SetInfo(_JewelList[3].Idx, 0, _JewelList[3].Data, 1, _JewelList[3].EnchantLV, (int)_JewelList[3].ExtraLevel, false, false);
				_rightSwitchJewelSlot.SetLock(_JewelList[3].IsLock);
				_rightSwitchJewelSlot.SetClass(false);
				_rightSwitchJewelSlot.SetCallbackWhenTouch((slot) =>
				{
					_onClickRightSwitchSocket();
				});

				_rightSwitchOptionName_1.text = _getSocketOptionName(_JewelList[3].Data.ID, _JewelList[3].EnchantLV, 1);
				_rightSwitchOptionValue_1.text = _getSocketOptionValue(_JewelList[3].Data.ID, _JewelList[3].EnchantLV, 1);
				_rightSwitchUp_1.gameObject.SetActive(_checkOptionValue(3, _rightSwitchUp_1));
				_rightSwitchOptionName_2.text = _getSocketOptionName(_JewelList[3].Data.ID, _JewelList[3].EnchantLV, 2);
				_rightSwitchOptionValue_2.text = _getSocketOptionValue(_JewelList[3].Data.ID, _JewelList[3].EnchantLV, 2);
				bool opt2 = (_rightSwitchOptionName_2.text.Equals("") == false) && (_rightSwitchOptionValue_2.text.Equals("") == false) && _checkOptionValue(3, _rightSwitchUp_2);
				_rightSwitchUp_2.gameObject.SetActive(opt2);

				
				if (_jewelLinkList.Count > 0 && _jewelLinkList[3] != null)
				{
					if (_JewelList[3].Idx == _jewelLinkList[3].ItemIdx)
					{
						if (_rightSwitchSocketOnFXGO == null)
						{
							string goPath = "FX/Prefabs/FXUI/FX_UI_Jewellery_Equip_Right";
							_rightSwitchSocketOnFXGO = FXUIHelper.GetFxUI(goPath, _rightSwitchSocketIcon.transform, _rightSwitchJewelSlot.GetIconTexture(), 2, 18);
							if (_rightSwitchSocketOnFXGO != null)
							{
								_rightSwitchSocketOnFXGO.SetActive(true);
							}
						}
						else
						{
							_rightSwitchSocketOnFXGO.SetActive(true);
						}
					}
					else
					{
						
						if (_rightSwitchSocketOnFXGO != null)
						{
							GameObject.DestroyImmediate(_rightSwitchSocketOnFXGO);
							_rightSwitchSocketOnFXGO = null;
						}
					}
				}
			}
			if (_rightSwitchJewelSlot != null)
			{
				_rightSwitchJewelSlot.SetSelected(_rightSwitchSocketOutLine.isActiveAndEnabled);
			}
			
		}
		//---------------------------------------------------------------------
		
		private string _getSocketTypeSpriteName(PParam3.PParamData_One.SocketType socketType)
		{
			// Maps a socket shape to its icon name under Item/; Socket_None and any unlisted value
			// both give the lock sprite.
			switch (socketType)
			{
				case PParam3.PParamData_One.SocketType.Socket_None:
					return "icon_lock_socket";
				case PParam3.PParamData_One.SocketType.Quadrangle:
					return "Icon_Furrow_Quadrangle";
				case PParam3.PParamData_One.SocketType.Triangle:
					return "Icon_Furrow_Triangle";
				case PParam3.PParamData_One.SocketType.Circle:
					return "Icon_Furrow_Circle";
				default:
					return "icon_lock_socket";
			}
		}
		//---------------------------------------------------------------------
		private string _getSocketOptionName(int jewelleryID, int enchantLv, int index)
		{
			// Uses only the first stat row matching jewelleryID and enchantLv; with none, returns
			// an empty string.
			var JewelleryStatList = PParam.FindDataList<int, PParam3.PParamData_One.Data_JewelleryStat>(PParam.Instance.GetAllData_JewelleryStat(),
				(x) => { return (x.JewelleryID == jewelleryID && x.JewelleryLevel == enchantLv); }
			);
			
			if (JewelleryStatList.Count < 1)
			{
				return "";
			}
			
			if (index == 1)
			{
				// A stat name equal to "invalid type" or "no name" falls through to the empty
				// string, which hides the option text.
				string retString = PParam.GetStatName((PParam3.PParamData_One._ID_StatInfo)JewelleryStatList[0].Option1);
				if (retString.Equals("invalid type") == false && retString.Equals("no name") == false)
				{
					return retString;
				}
			}
			else if (index == 2)
			{
				string retString = PParam.GetStatName((PParam3.PParamData_One._ID_StatInfo)JewelleryStatList[0].Option2);
				if (retString.Equals("invalid type") == false && retString.Equals("no name") == false)
				{
					return retString;
				}
			}
			else
			{
				// Any index other than 1 or 2 is logged and gives an empty string.
				Logger.error("유효하지 않는 index값!!! - _getSocketOptionName");
			}
			return "";
		}
		//---------------------------------------------------------------------
		private string _getSocketOptionValue(int jewelleryID, int enchantLv, int index)
		{
			var JewelleryStatList = PParam.FindDataList<int, PParam3.PParamData_One.Data_JewelleryStat>(PParam.Instance.GetAllData_JewelleryStat(),
				(x) => { return (x.JewelleryID == jewelleryID && x.JewelleryLevel == enchantLv); }
			);
			if (JewelleryStatList.Count < 1)
			{
				return "";
			}
			// Formats with the current culture and N0, so 12500 becomes "12,500" under an English
			// culture; a zero value gives an empty string.
			CultureInfo nowCultureInfo = Utility.GetCultureInfo();
			if (index == 1)
			{
				if (JewelleryStatList[0].Option1_Value != 0)
				{
					return string.Format(nowCultureInfo, "{0:N0}", JewelleryStatList[0].Option1_Value);
				}
				else
				{
					return "";
				}
			}
			else if (index == 2)
			{
				if (JewelleryStatList[0].Option2_Value != 0)
				{
					return string.Format(nowCultureInfo, "{0:N0}", JewelleryStatList[0].Option2_Value);
				}
				else
				{
					return "";
				}
			}
			else
			{
				Logger.error("유효하지 않는 index값!!! - _getSocketOptionName");
			}
			return "";
		}
		//---------------------------------------------------------------------
		private bool _checkOptionValue(int idx, UISprite sprite = null)
		{
			// Decides whether socket idx shows a compare arrow by comparing option 1 of its shown
			// jewel with option 1 of its linked jewel, and sets the sprite. The sprite is reset to
			// up first so an earlier down does not linger.
			if (sprite != null)
			{
				sprite.spriteName = "icon_up";
			}

			if (_JewelList[idx] == null)
			{
				return false;
			}
			
			// An empty socket, or a linked jewel that cannot be found, counts as a gain, so any
			// jewel previewed into it shows an up arrow.
			if (_jewelLinkList[idx].ItemIdx == Constants.INVALID_ITEM_IDX)
			{
				return true;
			}

			Item oldItem = Account.Instance.ItemContainer.GetItemByIdx(_jewelLinkList[idx].ItemIdx);
			if (oldItem == null)
			{
				return true;
			}

			var OldJewelleryStatList = PParam.FindDataList<int, PParam3.PParamData_One.Data_JewelleryStat>(PParam.Instance.GetAllData_JewelleryStat(),
				(x) => { return (x.JewelleryID == oldItem.Data.ID && x.JewelleryLevel == oldItem.EnchantLV); }
			);
			var NewJewelleryStatList = PParam.FindDataList<int, PParam3.PParamData_One.Data_JewelleryStat>(PParam.Instance.GetAllData_JewelleryStat(),
				(x) => { return (x.JewelleryID == _JewelList[idx].Data.ID && x.JewelleryLevel == _JewelList[idx].EnchantLV); }
			);
			
			// A missing stat row on either side also shows an up arrow.
			if (OldJewelleryStatList.Count < 1 || NewJewelleryStatList.Count < 1)
			{
				return true;
			}
			
			// Example: linked value 100 against shown 150 gives up; 80 gives down; 100 gives no
			// arrow, which also covers the linked jewel itself. A different option 1 stat gives
			// up. Without a sprite the down case reaches the final false.
			if (OldJewelleryStatList[0].Option1 == NewJewelleryStatList[0].Option1)
			{
				
				if (OldJewelleryStatList[0].Option1_Value < NewJewelleryStatList[0].Option1_Value)
				{
					return true;
				}
				else if (OldJewelleryStatList[0].Option1_Value > NewJewelleryStatList[0].Option1_Value)
				{
					if (sprite != null)
					{
						sprite.spriteName = "icon_down";
						return true;
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				return true;
			}
			return false;
		}
		//---------------------------------------------------------------------
		
		private void _onClickTargetItem()
		{
			// Deselects the item: Clear drops the lists and side, then Setup with INVALID_ITEM_IDX
			// shows the prompt.
			if (_uiLock == true)
			{
				return;
			}
			
			Clear();
			
			Setup(Constants.INVALID_ITEM_IDX);
		}
		//---------------------------------------------------------------------
		private void _onClickSwitchButton()
		{
			// No-op without an item.
			if (_selectedItem == null)
			{
				return;
			}

			_isFront = !_isFront;
			// Depths are cached from index 0 of each list before the first swap, then every pair
			// is set from these two values. Example: front 10 and back 5; going to the back sets
			// front panels to 5 and back panels to 10, going front restores 10 and 5.
			if (_isDepthInit == false)
			{
				_frontPanelDepth = _frontSocketPanelList[0].depth;
				_backPanelDepth = _backSocketPanelList[0].depth;
				_isDepthInit = true;
			}
			for (int i = 0; i < _frontSocketPanelList.Count; i++)
			{
				if (_isFront == true)
				{
					_frontSocketPanelList[i].depth = _frontPanelDepth;
					_backSocketPanelList[i].depth = _backPanelDepth;
				}
				else
				{
					_frontSocketPanelList[i].depth = _backPanelDepth;
					_backSocketPanelList[i].depth = _frontPanelDepth;
				}
			}

			// Only the side being entered plays its switch effect; the other side's effect is
			// hidden.
			if (_isFront)
			{
				for (int i = 0; i < _frontSwitchEffectList.Count; i++)
				{
					_frontSwitchEffectList[i].gameObject.SetActive(true);
					_backSwitchEffectList[i].gameObject.SetActive(false);
					_frontSwitchEffectList[i].Play();
				}
			}
			else
			{
				for (int i = 0; i < _backSwitchEffectList.Count; i++)
				{
					_frontSwitchEffectList[i].gameObject.SetActive(false);
					_backSwitchEffectList[i].gameObject.SetActive(true);
					_backSwitchEffectList[i].Play();
				}
			}

			
			// Selections do not carry over between sides: the hint is reset, the action buttons,
			// slot highlights and all four outlines are cleared, and equipped effects and option
			// rows show only for the side now active.
			_desc_2.gameObject.SetActive(true);
			_desc_2.text = StringTable.GetString(764176);
			
			_unlockButton.SetActive(false);
			_equipButtons.SetActive(false);
			_extractionButton.SetActive(false);

			
			if (_leftJewelSlot != null)
			{
				_leftJewelSlot.SetSelected(false);
			}
			if (_rightJewelSlot != null)
			{
				_rightJewelSlot.SetSelected(false);
			}
			if (_leftSwitchJewelSlot != null)
			{
				_leftSwitchJewelSlot.SetSelected(false);
			}
			if (_rightSwitchJewelSlot != null)
			{
				_rightSwitchJewelSlot.SetSelected(false);
			}
			
			if (_leftSocketOnFXGO != null)
			{
				_leftSocketOnFXGO.SetActive(_isFront);
			}
			if (_rightSocketOnFXGO != null)
			{
				_rightSocketOnFXGO.SetActive(_isFront);
			}
			
			if (_leftSwitchSocketOnFXGO != null)
			{
				_leftSwitchSocketOnFXGO.SetActive(!_isFront);
			}
			if (_rightSwitchSocketOnFXGO != null)
			{
				_rightSwitchSocketOnFXGO.SetActive(!_isFront);
			}
			
			_leftSocketOutLine.gameObject.SetActive(false);
			_rightSocketOutLine.gameObject.SetActive(false);
			_leftSwitchSocketOutLine.gameObject.SetActive(false);
			_rightSwitchSocketOutLine.gameObject.SetActive(false);

			
			_leftOption1.SetActive(_isFront);
			_leftOption2.SetActive(_isFront);
			_rightOption1.SetActive(_isFront);
			_rightOption2.SetActive(_isFront);
			_leftSwitchOption1.SetActive(!_isFront);
			_leftSwitchOption2.SetActive(!_isFront);
			_rightSwitchOption1.SetActive(!_isFront);
			_rightSwitchOption2.SetActive(!_isFront);
		}
		//---------------------------------------------------------------------
		private void _onClickLeftSocket()
		{
			
			// Toggles the socket 1 outline, then takes one of three paths by _jewelLinkList[0]: no
			// link leads to the unlock button, a link with no jewel to the equip button, a link
			// holding a jewel to the extraction button.
			if (_uiLock == true)
			{
				return;
			}
			if (_isFront == false)
			{
				return;
			}

			// Only the right slot's highlight is cleared, not its outline, so both front outlines
			// can be active together and the unlock cost counts both.
			_leftSocketOutLine.gameObject.SetActive(!_leftSocketOutLine.isActiveAndEnabled);
			if (_leftJewelSlot != null)
			{
				_leftJewelSlot.SetSelected(_leftSocketOutLine.isActiveAndEnabled);
				if (_rightJewelSlot != null)
				{
					_rightJewelSlot.SetSelected(false);
				}
			}

			
			// Locked socket. When socket 2 has a link, Setup drops previews; the outline is read
			// first and restored because SetBase hides it.
			if (_jewelLinkList.Count == 0 || (_jewelLinkList.Count != 0 && _jewelLinkList[0] == null))
			{
				if (_jewelLinkList.Count != 0 && _jewelLinkList[1] != null)
				{
					bool isOutLineActive = _leftSocketOutLine.isActiveAndEnabled;

					Setup(_selectedItem.Idx);
					
					_leftSocketOutLine.gameObject.SetActive(isOutLineActive);
				}

				_setUnlockButton();

				_winJewellery.RefreshInvenInfos();
				return;
			}
			
			else if (_jewelLinkList[0].ItemIdx == Constants.INVALID_ITEM_IDX)
			{
				// Open, empty socket. Selecting redraws and moves the inventory to the jewel tab;
				// deselecting redraws only if a jewel was shown there, discarding the preview.
				if (_leftSocketOutLine.isActiveAndEnabled == true)
				{
					Setup(_selectedItem.Idx);
					_leftSocketOutLine.gameObject.SetActive(true);

					_winJewellery.ShowBagTabCategory(WinJewellery.eTabCategory.Jewel);
				}
				else
				{
					
					if (_JewelList[0] != null)
					{
						Setup(_selectedItem.Idx);
					}
				}
				
				_winJewellery.RefreshInvenInfos();

				_setEquipButton();
				return;
			}
			
			else
			{
				
				// Socket holding a jewel: Setup drops previews, the outline and highlights are
				// restored, and _setExtractionButton decides what shows.
				if (_leftSocketOutLine.isActiveAndEnabled == true)
				{
					_winJewellery.ShowBagTabCategory(WinJewellery.eTabCategory.Jewel);
				}

				bool isOutLineActive = _leftSocketOutLine.isActiveAndEnabled;

				Setup(_selectedItem.Idx);

				_leftSocketOutLine.gameObject.SetActive(isOutLineActive);
				if (_leftJewelSlot != null)
				{
					_leftJewelSlot.SetSelected(_leftSocketOutLine.isActiveAndEnabled);
					if (_rightJewelSlot != null)
					{
						_rightJewelSlot.SetSelected(false);
					}
				}

				_setExtractionButton();
				
				_winJewellery.RefreshInvenInfos();
			}
		}
		//---------------------------------------------------------------------
		private void _onClickRightSocket()
		{
			
			// Mirror of _onClickLeftSocket for socket 2, index 1, with the left socket's highlight
			// cleared.
			if (_uiLock == true)
			{
				return;
			}
			if (_isFront == false)
			{
				return;
			}

			_rightSocketOutLine.gameObject.SetActive(!_rightSocketOutLine.isActiveAndEnabled);
			if (_rightJewelSlot != null)
			{
				_rightJewelSlot.SetSelected(_rightSocketOutLine.isActiveAndEnabled);
				if (_leftJewelSlot != null)
				{
					_leftJewelSlot.SetSelected(false);
				}
			}

			
			if (_jewelLinkList.Count == 0 || (_jewelLinkList.Count != 0 && _jewelLinkList[1] == null))
			{
				if (_jewelLinkList.Count != 0 && _jewelLinkList[0] != null)
				{
					bool isOutLineActive = _rightSocketOutLine.isActiveAndEnabled;

					Setup(_selectedItem.Idx);
					
					_rightSocketOutLine.gameObject.SetActive(isOutLineActive);
				}

				_setUnlockButton();

				_winJewellery.RefreshInvenInfos();
				return;
			}
			
			else if (_jewelLinkList[1].ItemIdx == Constants.INVALID_ITEM_IDX)
			{
				if (_rightSocketOutLine.isActiveAndEnabled == true)
				{
					Setup(_selectedItem.Idx);
					_rightSocketOutLine.gameObject.SetActive(true);

					_winJewellery.ShowBagTabCategory(WinJewellery.eTabCategory.Jewel);
				}
				else
				{
					
					if (_JewelList[1] != null)
					{
						Setup(_selectedItem.Idx);
					}
				}
				
				_winJewellery.RefreshInvenInfos();

				_setEquipButton();
				return;
			}
			
			else
			{
				
				if (_rightSocketOutLine.isActiveAndEnabled == true)
				{
					_winJewellery.ShowBagTabCategory(WinJewellery.eTabCategory.Jewel);
				}

				bool isOutLineActive = _rightSocketOutLine.isActiveAndEnabled;

				Setup(_selectedItem.Idx);

				_rightSocketOutLine.gameObject.SetActive(isOutLineActive);
				if (_rightJewelSlot != null)
				{
					_rightJewelSlot.SetSelected(_rightSocketOutLine.isActiveAndEnabled);
					if (_leftJewelSlot != null)
					{
						_leftJewelSlot.SetSelected(false);
					}
				}

				_setExtractionButton();
				
				_winJewellery.RefreshInvenInfos();
			}
		}
		//---------------------------------------------------------------------
		private void _onClickLeftSwitchSocket()
		{
			
			// Back-pair version for socket 3, index 2, ignored on the front. Beyond the three
			// paths, it picks the hint text for locked back sockets from which outlines are active
			// and the item's ExtraSocketCount.
			if (_uiLock == true)
			{
				return;
			}
			if (_isFront == true)
			{
				return;
			}

			_leftSwitchSocketOutLine.gameObject.SetActive(!_leftSwitchSocketOutLine.isActiveAndEnabled);
			if (_leftSwitchJewelSlot != null)
			{
				_leftSwitchJewelSlot.SetSelected(_leftSwitchSocketOutLine.isActiveAndEnabled);
				if (_rightSwitchJewelSlot != null)
				{
					_rightSwitchJewelSlot.SetSelected(false);
				}
			}
			
			// The hint is reset to its default before the locked-socket branch may replace it.
			_desc_2.text = StringTable.GetString(764176);
			
			if (_jewelLinkList.Count == 0 || (_jewelLinkList.Count != 0 && _jewelLinkList[2] == null))
			{
				if (_leftSwitchSocketOutLine.isActiveAndEnabled == true)
				{
					_desc_2.text = StringTable.GetString(868481);
				}

				// Both back sockets locked. When the left outline was turned on and the item has
				// exactly one extra socket, an active right outline is dropped; with no extra
				// socket and the right outline active, a second hint line is appended.
				if (_jewelLinkList.Count == 0 || (_jewelLinkList.Count != 0 && _jewelLinkList[3] == null))
				{
					if (_leftSwitchSocketOutLine.isActiveAndEnabled == true)
					{
						if (_selectedItem != null && _selectedItem.DBData.ExtraSocketCount > 0)
						{
							
							if ((_rightSwitchSocketOutLine.isActiveAndEnabled == true) && (_selectedItem != null) && (_selectedItem.DBData.ExtraSocketCount < 2))
							{
								_rightSwitchSocketOutLine.gameObject.SetActive(false);
							}
						}
						else
						{
							
							if (_rightSwitchSocketOutLine.isActiveAndEnabled == true && (_selectedItem != null) && (_selectedItem.DBData.ExtraSocketCount > 0))
							{
								_rightSwitchSocketOutLine.gameObject.SetActive(false);
								_desc_2.text = StringTable.GetString(868481);
							}
							else
							{
								if (_rightSwitchSocketOutLine.isActiveAndEnabled == true)
								{
									_desc_2.text += ("\n" + StringTable.GetString(868482));
								}
							}
						}
					}
					else
					{
						// Left outline turned off: with the right outline active and no extra
						// socket, the hint is replaced.
						if (_rightSwitchSocketOutLine.isActiveAndEnabled == true && (_selectedItem != null) && (_selectedItem.DBData.ExtraSocketCount < 1))
						{
							_desc_2.text = StringTable.GetString(868481);
						}
					}
				}
				else
				{
					// Socket 4 has a link: redraw while keeping this outline.
					bool isOutLineActive = _leftSwitchSocketOutLine.isActiveAndEnabled;

					Setup(_selectedItem.Idx);
					
					_leftSwitchSocketOutLine.gameObject.SetActive(isOutLineActive);
				}

				// _setUnlockButton checks the extra-socket count again before showing the unlock
				// button.
				_setUnlockButton();

				_winJewellery.RefreshInvenInfos();
				return;
			}
			
			else if (_jewelLinkList[2].ItemIdx == Constants.INVALID_ITEM_IDX)
			{
				if (_leftSwitchSocketOutLine.isActiveAndEnabled == true)
				{
					Setup(_selectedItem.Idx);
					_leftSwitchSocketOutLine.gameObject.SetActive(true);

					_winJewellery.ShowBagTabCategory(WinJewellery.eTabCategory.Jewel);
				}
				else
				{
					
					if (_JewelList[2] != null)
					{
						Setup(_selectedItem.Idx);
					}
				}
				
				_winJewellery.RefreshInvenInfos();

				_setEquipButton();
				return;
			}
			
			else
			{
				
				if (_leftSwitchSocketOutLine.isActiveAndEnabled == true)
				{
					_winJewellery.ShowBagTabCategory(WinJewellery.eTabCategory.Jewel);
				}

				bool isOutLineActive = _leftSwitchSocketOutLine.isActiveAndEnabled;

				Setup(_selectedItem.Idx);

				_leftSwitchSocketOutLine.gameObject.SetActive(isOutLineActive);
				if (_leftSwitchJewelSlot != null)
				{
					_leftSwitchJewelSlot.SetSelected(_leftSwitchSocketOutLine.isActiveAndEnabled);
					if (_rightSwitchJewelSlot != null)
					{
						_rightSwitchJewelSlot.SetSelected(false);
					}
				}

				_setExtractionButton();
				
				_winJewellery.RefreshInvenInfos();
			}
		}
		//---------------------------------------------------------------------
		private void _onClickRightSwitchSocket()
		{
			
			// Back-pair version for socket 4, index 3, ignored on the front, with the same hint
			// handling as the left back socket.
			if (_uiLock == true)
			{
				return;
			}
			if (_isFront == true)
			{
				return;
			}

			_rightSwitchSocketOutLine.gameObject.SetActive(!_rightSwitchSocketOutLine.isActiveAndEnabled);
			if (_rightSwitchJewelSlot != null)
			{
				_rightSwitchJewelSlot.SetSelected(_rightSwitchSocketOutLine.isActiveAndEnabled);
				if (_leftSwitchJewelSlot != null)
				{
					_leftSwitchJewelSlot.SetSelected(false);
				}
			}
			
			_desc_2.text = StringTable.GetString(764176);
			
			if (_jewelLinkList.Count == 0 || (_jewelLinkList.Count != 0 && _jewelLinkList[3] == null))
			{
				if (_rightSwitchSocketOutLine.isActiveAndEnabled == true)
				{
					_desc_2.text = StringTable.GetString(868482);
				}

				// Both back sockets locked. With at most one extra socket: if the item has one and
				// the left outline is active, that outline is dropped; otherwise the hint becomes
				// the right socket's line, or both lines joined by a newline when the left outline
				// is also active.
				if (_jewelLinkList.Count == 0 || (_jewelLinkList.Count != 0 && _jewelLinkList[2] == null))
				{
					if (_rightSwitchSocketOutLine.isActiveAndEnabled == true)
					{
						if (_selectedItem != null && _selectedItem.DBData.ExtraSocketCount > 1)
						{
							
							if ((_leftSwitchSocketOutLine.isActiveAndEnabled == true) && (_selectedItem != null) && (_selectedItem.DBData.ExtraSocketCount < 1))
							{
								_leftSwitchSocketOutLine.gameObject.SetActive(false);
							}
						}
						else
						{
							
							if (_leftSwitchSocketOutLine.isActiveAndEnabled == true && (_selectedItem != null) && (_selectedItem.DBData.ExtraSocketCount > 0))
							{
								_leftSwitchSocketOutLine.gameObject.SetActive(false);
								_desc_2.text = StringTable.GetString(868482);
							}
							else
							{
								_desc_2.text = StringTable.GetString(868482);
								if (_leftSwitchSocketOutLine.isActiveAndEnabled == true)
								{
									_desc_2.text = StringTable.GetString(868481);
									_desc_2.text += ("\n" + StringTable.GetString(868482));
								}
							}
						}
					}
					else
					{
						if (_leftSwitchSocketOutLine.isActiveAndEnabled == true && (_selectedItem != null) && (_selectedItem.DBData.ExtraSocketCount < 1))
						{
							_desc_2.text = StringTable.GetString(868481);
						}
					}
				}
				else
				{
					// Socket 3 has a link: redraw and restore the outline, then set the right
					// socket's hint again because Setup resets the hint text.
					bool isOutLineActive = _rightSwitchSocketOutLine.isActiveAndEnabled;

					Setup(_selectedItem.Idx);
					
					_rightSwitchSocketOutLine.gameObject.SetActive(isOutLineActive);
					if (isOutLineActive == true)
					{
						_desc_2.text = StringTable.GetString(868482);
					}
				}

				_setUnlockButton();

				_winJewellery.RefreshInvenInfos();
				return;
			}
			
			else if (_jewelLinkList[3].ItemIdx == Constants.INVALID_ITEM_IDX)
			{
				if (_rightSwitchSocketOutLine.isActiveAndEnabled == true)
				{
					Setup(_selectedItem.Idx);
					_rightSwitchSocketOutLine.gameObject.SetActive(true);

					_winJewellery.ShowBagTabCategory(WinJewellery.eTabCategory.Jewel);
				}
				else
				{
					
					if (_JewelList[3] != null)
					{
						Setup(_selectedItem.Idx);
					}
				}
				
				_winJewellery.RefreshInvenInfos();

				_setEquipButton();
				return;
			}
			
			else
			{
				
				if (_rightSwitchSocketOutLine.isActiveAndEnabled == true)
				{
					_winJewellery.ShowBagTabCategory(WinJewellery.eTabCategory.Jewel);
				}

				bool isOutLineActive = _rightSwitchSocketOutLine.isActiveAndEnabled;

				Setup(_selectedItem.Idx);

				_rightSwitchSocketOutLine.gameObject.SetActive(isOutLineActive);
				if (_rightSwitchJewelSlot != null)
				{
					_rightSwitchJewelSlot.SetSelected(_rightSwitchSocketOutLine.isActiveAndEnabled);
					if (_leftSwitchJewelSlot != null)
					{
						_leftSwitchJewelSlot.SetSelected(false);
					}
				}

				_setExtractionButton();
				
				_winJewellery.RefreshInvenInfos();
			}
		}
		//---------------------------------------------------------------------
		private void _onClickUnlockButton()
		{
			
			// Collects the selected sockets of the active side as socket numbers 1 to 4, prices
			// them, and opens a confirm box that sends the open request.
			if (_uiLock == true)
			{
				return;
			}

			List<int> openSockets = new List<int>();
			int openSocketSum = 0;
			if (_isFront == true)
			{
				if (_leftSocketOutLine.isActiveAndEnabled)
				{
					openSockets.Add(1);
					openSocketSum++;
				}
				if (_rightSocketOutLine.isActiveAndEnabled)
				{
					openSockets.Add(2);
					openSocketSum++;
				}
			}
			else
			{
				if (_leftSwitchSocketOutLine.isActiveAndEnabled)
				{
					openSockets.Add(3);
					openSocketSum++;
				}
				if (_rightSwitchSocketOutLine.isActiveAndEnabled)
				{
					openSockets.Add(4);
					openSocketSum++;
				}
			}
			
			
			string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_UNLOCK_TITLE);
			MessageBoxJewellerySocketOpen messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxJewellerySocketOpen>(eMessageBox.JewellerySocketOpen, "SndUI_Popup_01");
			string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_UNLOCK_DESC);

			int openSocketCount = 0;
			int isCount = 0;
			// openSocketCount counts links with a nonzero socket type; on the front counting
			// starts at index SOCKET_DEFAULT_COUNT, on the back at index 0.
			if (_isFront == true)
			{
				isCount = SharedConstants.SOCKET_DEFAULT_COUNT;
			}
			
			for (int i = isCount; i < _jewelLinkList.Count; i++)
			{
				if ((_jewelLinkList[i] != null) && (_jewelLinkList[i].SocketType != 0))
				{
					openSocketCount++;
				}
			}

			
			var socketInfoList = PParam.FindDataList<int, PParam3.PParamData_One.Data_SocketInfo>(PParam.Instance.GetAllData_SocketInfo(),
				(x) => { return ((x.ItemGrade == _selectedItem.Data.Grade) && (x.ItemMiddleCategory == _selectedItem.Data.MiddleCategory)); }
			);
			int sumPrice = 0;
			int sumConditionValue = 0;
			// Each newly opened socket i uses the SocketInfo row numbered openSocketCount + i, and
			// its gold and material amounts are summed. Example on the back: links at indexes 0 to
			// 2 with nonzero types give openSocketCount 3, so with only the right back outline
			// active, row 4 alone sets the price.
			for (int i = 1; i <= openSocketSum; i++)
			{
				PParam3.PParamData_One.Data_SocketInfo socketInfo = socketInfoList.Find((v) => { return v.SocketNumber == i + openSocketCount; } );
				if(socketInfo != null)
				{
					sumPrice += socketInfo.CommissionGoldValue;
					sumConditionValue += socketInfo.ConditionItemValue;
				}
			}
			messageBox.setTitle(title);
			// The first matching row's ConditionItem is used as the material for every socket.
			messageBox.Init(CurrencyType.Gold, 0, sumPrice, desc, socketInfoList[0].ConditionItem, sumConditionValue);
			messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
			{
				// On success only the hint text changes here.
				Logic.Jewellery.ReqJewelSocketOpen(_selectedItem.Idx, openSockets, () =>
				{
					_desc_2.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_SLOT_NONE_SELECT);
				});
			});
			messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
		}
		//---------------------------------------------------------------------
		private void _onClickEquipButton()
		{
			
			// Picks socket 1 to 4 from the active side's outlines, left first, and sends the jewel
			// shown in it, _JewelList[Socket - 1], for insertion.
			if (_uiLock == true)
			{
				return;
			}
			
			byte Socket = 0;
			bool isReplace = false;

			if (_isFront == true)
			{
				if (_leftSocketOutLine.isActiveAndEnabled == true)
				{
					Socket = 1;
					if (_jewelLinkList[0] != null && _jewelLinkList[0].ItemIdx != Constants.INVALID_ITEM_IDX)
					{
						isReplace = true;
					}
				}
				else if (_rightSocketOutLine.isActiveAndEnabled == true)
				{
					Socket = 2;
					if (_jewelLinkList[1] != null && _jewelLinkList[1].ItemIdx != Constants.INVALID_ITEM_IDX)
					{
						isReplace = true;
					}
				}
			}
			else
			{
				if (_leftSwitchSocketOutLine.isActiveAndEnabled == true)
				{
					Socket = 3;
					if (_jewelLinkList[2] != null && _jewelLinkList[2].ItemIdx != Constants.INVALID_ITEM_IDX)
					{
						isReplace = true;
					}
				}
				else if (_rightSwitchSocketOutLine.isActiveAndEnabled == true)
				{
					Socket = 4;
					if (_jewelLinkList[3] != null && _jewelLinkList[3].ItemIdx != Constants.INVALID_ITEM_IDX)
					{
						isReplace = true;
					}
				}
			}

			
			// When the socket already links a jewel, a yes/no box asks first and only yes sends
			// the request.
			if (isReplace == true)
			{
				MessageBox msg = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01");
				msg.setTitleAndDesc(
					StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_COVER_TITLE),
					StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_COVER_DESC)
				);
				msg.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), ()=> {
					Logic.Jewellery.ReqJewelInsertSocket(_selectedItem.Idx, Socket, _JewelList[Socket - 1].Idx, null);
				});
				msg.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
			}
			else
			{
				Logic.Jewellery.ReqJewelInsertSocket(_selectedItem.Idx, Socket, _JewelList[Socket - 1].Idx, null);
			}
		}
		//---------------------------------------------------------------------
		private void _onClickEquipCancelButton()
		{
			
			// Drops the preview in the selected socket by restoring its linked jewel, or null for
			// an empty or locked socket, then redraws it and rechecks the equip buttons; left
			// takes precedence over right.
			if (_uiLock == true)
			{
				return;
			}
			
			if (_isFront == true)
			{
				if (_leftSocketOutLine.isActiveAndEnabled == true)
				{
					
					if (_jewelLinkList[0] != null && _jewelLinkList[0].ItemIdx != Constants.INVALID_ITEM_IDX)
					{
						_JewelList[0] = Account.Instance.ItemContainer.GetItemByIdx(_jewelLinkList[0].ItemIdx);
					}
					
					else
					{
						_JewelList[0] = null;
					}

					_setLeftSocket();
				}
				else if (_rightSocketOutLine.isActiveAndEnabled == true)
				{
					
					if (_jewelLinkList[1] != null && _jewelLinkList[1].ItemIdx != Constants.INVALID_ITEM_IDX)
					{
						_JewelList[1] = Account.Instance.ItemContainer.GetItemByIdx(_jewelLinkList[1].ItemIdx);
					}
					
					else
					{
						_JewelList[1] = null;
					}

					_setRightSocket();
				}
			}
			else
			{
				if (_leftSwitchSocketOutLine.isActiveAndEnabled == true)
				{
					
					if (_jewelLinkList[2] != null && _jewelLinkList[2].ItemIdx != Constants.INVALID_ITEM_IDX)
					{
						_JewelList[2] = Account.Instance.ItemContainer.GetItemByIdx(_jewelLinkList[2].ItemIdx);
					}
					
					else
					{
						_JewelList[2] = null;
					}

					_setLeftSwitchSocket();
				}
				else if (_rightSwitchSocketOutLine.isActiveAndEnabled == true)
				{
					
					if (_jewelLinkList[3] != null && _jewelLinkList[3].ItemIdx != Constants.INVALID_ITEM_IDX)
					{
						_JewelList[3] = Account.Instance.ItemContainer.GetItemByIdx(_jewelLinkList[3].ItemIdx);
					}
					
					else
					{
						_JewelList[3] = null;
					}

					_setRightSwitchSocket();
				}
			}
			
			_setEquipButton();
			
			_winJewellery.RefreshInvenInfos();

		}
		//---------------------------------------------------------------------
		private void _onClickExtractionButton()
		{
			
			if (_uiLock == true)
			{
				return;
			}
			// Refuses when the jewel bag has no free space: JewelBoxSize 50 with 50 jewels held
			// gives 50 - 50 = 0, which shows the bag-full box.
			int maxCount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.JewelBoxSize);
			int haveCount = Account.Instance.ItemContainer.GetHaveJewelCount();
			if ((maxCount - haveCount) <= 0)
			{
				SingletonMB<MessageBoxManager>.Instance.Show(
					StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_SHORTAGE_BAG_FULL_TITLE),
					StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_SHORTAGE_BAG_FULL_DESC)
				, eMessageBox.OK, "SndUI_Popup_01");
				return;
			}
			
			string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_EXTRACTION_TITLE);
			MessageBoxJewelleryExtract messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxJewelleryExtract>(eMessageBox.JewelleryExtract, "SndUI_Popup_01");
			string desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_EXTRACTION_DESC);

			int Socket = 0;

			// The socket comes from the first active outline in the fixed order 1, 2, 3, 4,
			// whatever the active side.
			if (_leftSocketOutLine.isActiveAndEnabled == true)
			{
				Socket = 1;
			}
			else if (_rightSocketOutLine.isActiveAndEnabled == true)
			{
				Socket = 2;
			}
			else if (_leftSwitchSocketOutLine.isActiveAndEnabled == true)
			{
				Socket = 3;
			}
			else if (_rightSwitchSocketOutLine.isActiveAndEnabled == true)
			{
				Socket = 4;
			}
			else
			{
				return;
			}

			// The jewel extracted is the linked one, not a preview; its enchant level selects the
			// first JewelleryGrowth row, whose ExtractionGoldValue is the price.
			Item selectedJewel = Account.Instance.ItemContainer.GetItemByIdx(_jewelLinkList[Socket - 1].ItemIdx);
			
			var JewelleryGrowthList = PParam.FindDataList<int, PParam3.PParamData_One.Data_JewelleryGrowth>(PParam.Instance.GetAllData_JewelleryGrowth(),
				(x) => { return (x.EnchantLevel == selectedJewel.EnchantLV); }
			);
			messageBox.setTitle(title);
			messageBox.Init(CurrencyType.Gold, 0, JewelleryGrowthList[0].ExtractionGoldValue, desc);
			messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), ()=> {
				Logic.Jewellery.ReqJewelItemExtract(_selectedItem.Idx, selectedJewel.Idx);
			});
			messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
		}
		//---------------------------------------------------------------------
		private void _setUnlockButton()
		{
			// Front: the unlock button shows when either front outline is active.
			if (_isFront == true)
			{
				
				if (_leftSocketOutLine.isActiveAndEnabled == true || _rightSocketOutLine.isActiveAndEnabled == true)
				{
					_desc_2.gameObject.SetActive(false);
					_unlockButton.SetActive(true);
					_initUnlockMaterial();
				}
				else
				{
					_desc_2.gameObject.SetActive(true);
					_unlockButton.SetActive(false);
				}
			}
			else
			{
				
				// Back: the left socket needs at least one extra socket and the right needs two.
				// The right check runs last and overrides the left's result, so ExtraSocketCount 1
				// with both outlines active gives true then false and hides the button. Without an
				// item both checks give true.
				bool isActive = false;
				if (_leftSwitchSocketOutLine.isActiveAndEnabled == true)
				{
					if (_selectedItem != null && _selectedItem.DBData.ExtraSocketCount < 1)
					{
						
						isActive = false;
					}
					else
					{
						
						isActive = true;
					}
				}
				if (_rightSwitchSocketOutLine.isActiveAndEnabled == true)
				{
					if (_selectedItem != null && _selectedItem.DBData.ExtraSocketCount < 2)
					{
						
						isActive = false;
					}
					else
					{
						
						isActive = true;
					}
				}

				if (isActive == true)
				{
					_desc_2.gameObject.SetActive(false);
					_unlockButton.SetActive(true);
					_initUnlockMaterial();
				}
				else
				{
					_desc_2.gameObject.SetActive(true);
					_unlockButton.SetActive(false);
				}
			}
			
			// While the unlock button shows, every option row and the other two action buttons are
			// hidden.
			if (_unlockButton.activeSelf == true)
			{
				_leftOption1.SetActive(false);
				_leftOption2.SetActive(false);
				_rightOption1.SetActive(false);
				_rightOption2.SetActive(false);
				_leftSwitchOption1.SetActive(false);
				_leftSwitchOption2.SetActive(false);
				_rightSwitchOption1.SetActive(false);
				_rightSwitchOption2.SetActive(false);
				_equipButtons.SetActive(false);
				_extractionButton.SetActive(false);
			}
		}
		//---------------------------------------------------------------------
		private void _initUnlockMaterial()
		{
			// Counts selected outlines and opened sockets the same way as _onClickUnlockButton, so
			// the material cost shown here matches the confirm box.
			int targetCount = 0;
			if (_isFront == true)
			{
				if (_leftSocketOutLine.isActiveAndEnabled)
				{
					targetCount++;
				}
				if (_rightSocketOutLine.isActiveAndEnabled)
				{
					targetCount++;
				}
			}
			else
			{
				if (_leftSwitchSocketOutLine.isActiveAndEnabled)
				{
					targetCount++;
				}
				if (_rightSwitchSocketOutLine.isActiveAndEnabled)
				{
					targetCount++;
				}
			}

			int openSocketCount = 0;
			int isCount = 0;
			if (_isFront == true)
			{
				isCount = SharedConstants.SOCKET_DEFAULT_COUNT;
			}
			
			for (int i = isCount; i < _jewelLinkList.Count; i++)
			{
				if ((_jewelLinkList[i] != null) && (_jewelLinkList[i].SocketType != 0))
				{
					openSocketCount++;
				}
			}

			
			var socketInfoList = PParam.FindDataList<int, PParam3.PParamData_One.Data_SocketInfo>(PParam.Instance.GetAllData_SocketInfo(),
				(x) => { return ((x.ItemGrade == _selectedItem.Data.Grade) && (x.ItemMiddleCategory == _selectedItem.Data.MiddleCategory)); }
			);
			int costVal = 0;
			for (int i = 1; i <= targetCount; i++)
			{
				PParam3.PParamData_One.Data_SocketInfo socketInfo = socketInfoList.Find((v) => { return v.SocketNumber == i + openSocketCount; } );
				if (socketInfo != null)
				{
					costVal += socketInfo.ConditionItemValue;
				}
			}

			
			string cultureCode = Utility.GetCultureInfoCode();		
			
			// The material comes from the first matching socket-info row; its item data supplies
			// the icon.
			PParam3.PParamData_One.Data_Item itemInfo = PParam.Instance.GetData_Item(socketInfoList[0].ConditionItem);

			
			Texture2D texture = ResourceManager.Instance.GetIcon(itemInfo.IconName);
			_materialIcon.mainTexture = texture;
			_materialIcon.enabled = true;

			
			// The amount held is the material item's stack, or 0 when none is held. Example: 3
			// held against a cost of 5 shows "3" in red followed by "/5".
			int haveValue = 0;
			Item item = Account.Instance.ItemContainer.GetItemByPParam(itemInfo.ID);
			if (item != null)
			{
				haveValue = item.ItemStack;
			}
			
			if (haveValue < costVal)
			{
				_materialLabel.color = Color.red;
			}
			else
			{
				_materialLabel.color = Color.white;
			}
			
			_materialLabel.text = string.Format("{0}", haveValue);
			
			_materialCostLabel.text = string.Format("/{0}", costVal);

			// Repositions the table so the labels line up after their text changes.
			_materialTable.Reposition();

		}
		//---------------------------------------------------------------------
		private void _setEquipButton()
		{
			// Equip buttons show when the selected socket of the active side shows a jewel and
			// either has no link or links a different item; left is tested before right. Example:
			// linked ItemIdx 100 with previewed Idx 205 shows them, and cancel back to 100 hides
			// them.
			bool isEquipable = false;
			
			if (_isFront == true)
			{
				if (_leftSocketOutLine.isActiveAndEnabled == true && (_JewelList[0] != null)
					&& (_jewelLinkList[0] == null || (_jewelLinkList[0] != null && _JewelList[0].Idx != _jewelLinkList[0].ItemIdx)))
				{
					isEquipable = true;
				}
				else if (_rightSocketOutLine.isActiveAndEnabled == true && (_JewelList[1] != null)
					&& (_jewelLinkList[1] == null || (_jewelLinkList[1] != null && _JewelList[1].Idx != _jewelLinkList[1].ItemIdx)))
				{
					isEquipable = true;
				}
			}
			else
			{
				if (_leftSwitchSocketOutLine.isActiveAndEnabled == true && (_JewelList[2] != null)
					&& (_jewelLinkList[2] == null || (_jewelLinkList[2] != null && _JewelList[2].Idx != _jewelLinkList[2].ItemIdx)))
				{
					isEquipable = true;
				}
				else if (_rightSwitchSocketOutLine.isActiveAndEnabled == true && (_JewelList[3] != null)
					&& (_jewelLinkList[3] == null || (_jewelLinkList[3] != null && _JewelList[3].Idx != _jewelLinkList[3].ItemIdx)))
				{
					isEquipable = true;
				}
			}

			if (isEquipable == true)
			{
				_equipButtons.SetActive(true);
				_desc_2.gameObject.SetActive(false);
			}
			else
			{
				_equipButtons.SetActive(false);
				_desc_2.gameObject.SetActive(true);
			}

			// When the equip buttons show, extraction and unlock are hidden.
			if (_equipButtons.activeSelf == true)
			{
				_extractionButton.SetActive(false);
				_unlockButton.SetActive(false);
			}
		}
		//---------------------------------------------------------------------
		private void _setExtractionButton()
		{
			
			// Shows extraction when the selected socket of the active side has a link; the
			// handlers call this only after finding a jewel in that link.
			if (_isFront == true)
			{
				if (_leftSocketOutLine.isActiveAndEnabled == true && (_jewelLinkList[0] != null))
				{
					_extractionButton.SetActive(true);
					_desc_2.gameObject.SetActive(false);
				}
				else if (_rightSocketOutLine.isActiveAndEnabled == true && (_jewelLinkList[1] != null))
				{
					_extractionButton.SetActive(true);
					_desc_2.gameObject.SetActive(false);
				}
				else
				{
					_extractionButton.SetActive(false);
					_desc_2.gameObject.SetActive(true);
				}
			}
			else
			{
				if (_leftSwitchSocketOutLine.isActiveAndEnabled == true && (_jewelLinkList[2] != null))
				{
					_extractionButton.SetActive(true);
					_desc_2.gameObject.SetActive(false);
				}
				else if (_rightSwitchSocketOutLine.isActiveAndEnabled == true && (_jewelLinkList[3] != null))
				{
					_extractionButton.SetActive(true);
					_desc_2.gameObject.SetActive(false);
				}
				else
				{
					_extractionButton.SetActive(false);
					_desc_2.gameObject.SetActive(true);
				}
			}
			// Unlike unlock, extraction keeps the active side's option rows visible.
			if (_extractionButton.activeSelf == true)
			{
				_leftOption1.SetActive(_isFront);
				_leftOption2.SetActive(_isFront);
				_rightOption1.SetActive(_isFront);
				_rightOption2.SetActive(_isFront);
				_leftSwitchOption1.SetActive(!_isFront);
				_leftSwitchOption2.SetActive(!_isFront);
				_rightSwitchOption1.SetActive(!_isFront);
				_rightSwitchOption2.SetActive(!_isFront);
				_equipButtons.SetActive(false);
				_unlockButton.SetActive(false);
			}
		}
		//---------------------------------------------------------------------
		public void StartSocketOpenFX()
		{
			// The lock is set before the timer starts, so the Setup run by _StartSocketOpenFX
			// keeps the effects made below; that Setup releases it.
			_uiLock = true;
			
			Singleton<Manager>.Instance.ShowShield(1090);
			
			
			_escapeInfo = World.Instance.EscapeManager.AddListner(this);
			
			// After Config.JewelleryIconChangeTime, _StartSocketOpenFX ends the animation.
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Config.JewelleryIconChangeTime, _StartSocketOpenFX);
			
			string fxGOPath = "FX/Prefabs/FXUI/FX_UI_Jewellery_Slot_Unlock";
			// One unlock effect is created on each selected socket of the active side, on its icon
			// back.
			if (_isFront == true)
			{
				bool isOutLineActiveLeft = _leftSocketOutLine.isActiveAndEnabled;
				bool isOutLineActiveRight = _rightSocketOutLine.isActiveAndEnabled;
				if (isOutLineActiveLeft == true)
				{
					_leftSocketOpenFXGO = FXUIHelper.GetFxUI(fxGOPath, objLeftSocket.transform, _leftIconBack, 0, 20);
					if (_leftSocketOpenFXGO != null)
					{
						_leftSocketOpenFXGO.SetActive(true);
					}
				}
				if (isOutLineActiveRight == true)
				{
					_rightSocketOpenFXGO = FXUIHelper.GetFxUI(fxGOPath, objRightSocket.transform, _rightIconBack, 0, 20);
					if (_rightSocketOpenFXGO != null)
					{
						_rightSocketOpenFXGO.SetActive(true);
					}
				}
			}
			else
			{
				bool isOutLineActiveLeft = _leftSwitchSocketOutLine.isActiveAndEnabled;
				bool isOutLineActiveRight = _rightSwitchSocketOutLine.isActiveAndEnabled;
				if (isOutLineActiveLeft == true)
				{
					_leftSwitchSocketOpenFXGO = FXUIHelper.GetFxUI(fxGOPath, objLeftSwitchSocket.transform, _leftSwitchIconBack, 0, 20);
					if (_leftSwitchSocketOpenFXGO != null)
					{
						_leftSwitchSocketOpenFXGO.SetActive(true);
					}
				}
				if (isOutLineActiveRight == true)
				{
					_rightSwitchSocketOpenFXGO = FXUIHelper.GetFxUI(fxGOPath, objRightSwitchSocket.transform, _rightSwitchIconBack, 0, 20);
					if (_rightSwitchSocketOpenFXGO != null)
					{
						_rightSwitchSocketOpenFXGO.SetActive(true);
					}
				}
			}
			
			// The sound plays once if at least one effect was created.
			if (_isFront == true)
			{
				if ((_leftSocketOpenFXGO != null) || (_rightSocketOpenFXGO != null))
				{
					SoundHelper.startSound("SndUI_Gem_Socket_01");
				}
			}
			else
			{
				if ((_leftSwitchSocketOpenFXGO != null) || (_rightSwitchSocketOpenFXGO != null))
				{
					SoundHelper.startSound("SndUI_Gem_Socket_01");
				}
			}
		}
		//---------------------------------------------------------------------
		private void _StartSocketOpenFX()
		{
			// Ends the unlock animation: drops the shield and the escape registration, redraws the
			// now-open sockets through Setup, and refreshes the inventory. A missing window is
			// logged instead.
			Singleton<Manager>.Instance.HideShield();

			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
				_escapeInfo = null;
			}
			
			if (_selectedItem != null)
			{
				Setup(_selectedItem.Idx);
			}
			if (_winJewellery != null)
			{
				_winJewellery.RefreshInvenInfos();
				return;
			}
			Logger.error("JewelleryEquip의_winJewellery가 null 이다!!!");
		}
		//---------------------------------------------------------------------
		public void StartJewelInsertFX()
		{
			
			// Redraws from fresh item data, then creates the insert effect on one socket of the
			// active side, left before right, using that slot's icon texture.
			Setup(_selectedItem.Idx);

			
			string fxGOPath = "FX/Prefabs/FXUI/FX_UI_Jewellery_Equip_Socket";
			if (_isFront == true)
			{
				bool isOutLineActiveLeft = _leftSocketOutLine.isActiveAndEnabled;
				bool isOutLineActiveRight = _rightSocketOutLine.isActiveAndEnabled;
				if (isOutLineActiveLeft == true)
				{
					_jewelInsertFXGO = FXUIHelper.GetFxUI(fxGOPath, objLeftSocket.transform, _leftJewelSlot.GetIconTexture(), 0, 1);
				}
				else if (isOutLineActiveRight == true)
				{
					_jewelInsertFXGO = FXUIHelper.GetFxUI(fxGOPath, objRightSocket.transform, _rightJewelSlot.GetIconTexture(), 0, 1);
				}
			}
			else
			{
				bool isOutLineActiveLeft = _leftSwitchSocketOutLine.isActiveAndEnabled;
				bool isOutLineActiveRight = _rightSwitchSocketOutLine.isActiveAndEnabled;
				if (isOutLineActiveLeft == true)
				{
					_jewelInsertFXGO = FXUIHelper.GetFxUI(fxGOPath, objLeftSwitchSocket.transform, _leftSwitchJewelSlot.GetIconTexture(), 0, 1);
				}
				else if (isOutLineActiveRight == true)
				{
					_jewelInsertFXGO = FXUIHelper.GetFxUI(fxGOPath, objRightSwitchSocket.transform, _rightSwitchJewelSlot.GetIconTexture(), 0, 1);
				}
			}

			if (_jewelInsertFXGO != null)
			{
				_jewelInsertFXGO.SetActive(true);
			}

			_winJewellery.RefreshInvenInfos();
		}
		//---------------------------------------------------------------------
		public PParam3.PParamData_One.ItemSubCategory GetEquipUISoketType()
		{
			// Returns the jewel sub-category matching the shape of the selected socket on the
			// active side, left first; with no selected socket that has a link, the result is
			// IC_Sub_None.
			PParam3.PParamData_One.SocketType socketType = PParam3.PParamData_One.SocketType.Socket_None;
			if (_isFront == true)
			{
				if (_leftSocketOutLine.isActiveAndEnabled == true && _jewelLinkList.Count > 0 && _jewelLinkList[0] != null)
				{
					socketType = (PParam3.PParamData_One.SocketType)_jewelLinkList[0].SocketType;
				}
				else if (_rightSocketOutLine.isActiveAndEnabled == true && _jewelLinkList.Count > 0 && _jewelLinkList[1] != null)
				{
					socketType = (PParam3.PParamData_One.SocketType)_jewelLinkList[1].SocketType;
				}
			}
			else
			{
				if (_leftSwitchSocketOutLine.isActiveAndEnabled == true && _jewelLinkList.Count > 0 && _jewelLinkList[2] != null)
				{
					socketType = (PParam3.PParamData_One.SocketType)_jewelLinkList[2].SocketType;
				}
				else if (_rightSwitchSocketOutLine.isActiveAndEnabled == true && _jewelLinkList.Count > 0 && _jewelLinkList[3] != null)
				{
					socketType = (PParam3.PParamData_One.SocketType)_jewelLinkList[3].SocketType;
				}
			}
			switch (socketType)
			{
				case PParam3.PParamData_One.SocketType.Quadrangle:
					return PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Quardrangle;
				case PParam3.PParamData_One.SocketType.Triangle:
					return PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Triangle;
				case PParam3.PParamData_One.SocketType.Circle:
					return PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Circle;
				case PParam3.PParamData_One.SocketType.Socket_None:
					return PParam3.PParamData_One.ItemSubCategory.IC_Sub_None;
			}
			return PParam3.PParamData_One.ItemSubCategory.IC_Sub_None;
		}
		//---------------------------------------------------------------------
		public bool IsCanInsert(PParam3.PParamData_One.ItemSubCategory jewelType)
		{
			// Shape jewels fit only a socket of the same shape; pentagon and octagon jewels fit
			// any selected socket with a link; with no such socket, or any other jewel type, the
			// answer is false.
			PParam3.PParamData_One.SocketType socketType = PParam3.PParamData_One.SocketType.Socket_None;
			if (_isFront == true)
			{
				if (_leftSocketOutLine.isActiveAndEnabled == true && _jewelLinkList.Count > 0 && _jewelLinkList[0] != null)
				{
					socketType = (PParam3.PParamData_One.SocketType)_jewelLinkList[0].SocketType;
				}
				else if (_rightSocketOutLine.isActiveAndEnabled == true && _jewelLinkList.Count > 0 && _jewelLinkList[1] != null)
				{
					socketType = (PParam3.PParamData_One.SocketType)_jewelLinkList[1].SocketType;
				}
				else
				{
					return false;
				}
			}
			else
			{
				if (_leftSwitchSocketOutLine.isActiveAndEnabled == true && _jewelLinkList.Count > 0 && _jewelLinkList[2] != null)
				{
					socketType = (PParam3.PParamData_One.SocketType)_jewelLinkList[2].SocketType;
				}
				else if (_rightSwitchSocketOutLine.isActiveAndEnabled == true && _jewelLinkList.Count > 0 && _jewelLinkList[3] != null)
				{
					socketType = (PParam3.PParamData_One.SocketType)_jewelLinkList[3].SocketType;
				}
				else
				{
					return false;
				}
			}
			switch (jewelType)
			{
				case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Quardrangle:
					return (socketType == PParam3.PParamData_One.SocketType.Quadrangle);
				case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Triangle:
					return (socketType == PParam3.PParamData_One.SocketType.Triangle);
				case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Circle:
					return (socketType == PParam3.PParamData_One.SocketType.Circle);
				case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Pentagon:
				case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Octagon:
					return true;
			}
			
			return false;
		}
		//---------------------------------------------------------------------
		public void InsertJewel(long itemIdx)
		{
			
			// Previews itemIdx in the selected socket without sending anything: _JewelList is
			// updated, the socket redrawn and the equip buttons rechecked. INVALID_ITEM_IDX puts
			// the linked jewel back.
			if (_isFront == true)
			{
				if (_leftSocketOutLine.isActiveAndEnabled)
				{
					// Refused with a message box when the jewel already linked in this socket is
					// locked.
					if (_checkJewelLocked(_jewelLinkList[0].ItemIdx) == false)
					{
						return;
					}
					if(itemIdx == Constants.INVALID_ITEM_IDX)
					{
						_JewelList[0] = Account.Instance.ItemContainer.GetItemByIdx(_jewelLinkList[0].ItemIdx);
					}
					else
					{
						_JewelList[0] = Account.Instance.ItemContainer.GetItemByIdx(itemIdx);
					}

					_setLeftSocket();

					_setEquipButton();
					
					_winJewellery.RefreshInvenInfos();
				}
				if (_rightSocketOutLine.isActiveAndEnabled)
				{
					if (_checkJewelLocked(_jewelLinkList[1].ItemIdx) == false)
					{
						return;
					}
					if (itemIdx == Constants.INVALID_ITEM_IDX)
					{
						_JewelList[1] = Account.Instance.ItemContainer.GetItemByIdx(_jewelLinkList[1].ItemIdx);
					}
					else
					{
						_JewelList[1] = Account.Instance.ItemContainer.GetItemByIdx(itemIdx);
					}

					_setRightSocket();

					_setEquipButton();
					
					_winJewellery.RefreshInvenInfos();
					return;
				}
			}
			else
			{
				
				if (_leftSwitchSocketOutLine.isActiveAndEnabled)
				{
					if (_checkJewelLocked(_jewelLinkList[2].ItemIdx) == false)
					{
						return;
					}
					if (itemIdx == Constants.INVALID_ITEM_IDX)
					{
						_JewelList[2] = Account.Instance.ItemContainer.GetItemByIdx(_jewelLinkList[2].ItemIdx);
					}
					else
					{
						_JewelList[2] = Account.Instance.ItemContainer.GetItemByIdx(itemIdx);
					}

					_setLeftSwitchSocket();

					_setEquipButton();
					
					_winJewellery.RefreshInvenInfos();
				}
				if (_rightSwitchSocketOutLine.isActiveAndEnabled)
				{
					if (_checkJewelLocked(_jewelLinkList[3].ItemIdx) == false)
					{
						return;
					}
					if (itemIdx == Constants.INVALID_ITEM_IDX)
					{
						_JewelList[3] = Account.Instance.ItemContainer.GetItemByIdx(_jewelLinkList[3].ItemIdx);
					}
					else
					{
						_JewelList[3] = Account.Instance.ItemContainer.GetItemByIdx(itemIdx);
					}

					_setRightSwitchSocket();

					_setEquipButton();
					
					_winJewellery.RefreshInvenInfos();
				}
			}
		}
		//---------------------------------------------------------------------
		private bool _checkJewelLocked(long itemIdx)
		{
			
			// Returns false only when the linked jewel exists and is locked, after showing a
			// notice; an empty socket or an unknown jewel passes.
			if (itemIdx == Constants.INVALID_ITEM_IDX)
			{
				return true;
			}
			
			Item oldJewel = Account.Instance.ItemContainer.GetItemByIdx(itemIdx);
			
			if (oldJewel != null && oldJewel.IsLock)
			{
				SingletonMB<MessageBoxManager>.Instance.Show(
					StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_COVER_TITLE),
					StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_LOCKED_COVER_DESC),
					eMessageBox.OK, "SndUI_Popup_01");
				return false;
			}
			return true;
		}
		//---------------------------------------------------------------------
		public bool CheckIsSet(long itemIdx)
		{
			
			// Tells whether itemIdx is in use on this screen: the target item, a jewel shown in
			// any socket including previews, or a jewel linked to any socket.
			if (itemIdx == Constants.INVALID_ITEM_IDX)
			{
				return false;
			}
			
			if (_selectedItem != null && _selectedItem.DBData != null && _selectedItem.Idx == itemIdx)
			{
				return true;
			}
			
			for (int i = 0; i < _JewelList.Count; i++)
			{
				if (_JewelList[i] != null)
				{
					if (_JewelList[i].Idx == itemIdx)
					{
						return true;
					}
				}
			}
			
			for (int i = 0; i < _jewelLinkList.Count; i++)
			{
				if (_jewelLinkList[i] != null)
				{
					if (_jewelLinkList[i].ItemIdx == itemIdx)
					{
						return true;
					}
				}
			}
			return false;
		}
		//---------------------------------------------------------------------
		public int GetSelectedSocketNumber()
		{
			// Encodes the selected sockets of the active side as a JewelGiveResult: both selected
			// with links gives GIVE_ALL, otherwise the left or right socket alone, and
			// INVALID_VALUE when none qualifies.
			if (_isFront == true)
			{
				if (_leftSocketOutLine.isActiveAndEnabled && _rightSocketOutLine.isActiveAndEnabled && _jewelLinkList[0] != null && _jewelLinkList[1] != null)
				{
					return (int)Config.JewelGiveResult.GIVE_ALL;
				}
				else if (_leftSocketOutLine.isActiveAndEnabled == true && _jewelLinkList[0] != null)
				{
					return (int)Config.JewelGiveResult.GIVE_1;
				}
				else if (_rightSocketOutLine.isActiveAndEnabled == true && _jewelLinkList[1] != null)
				{
					return (int)Config.JewelGiveResult.GIVE_2;
				}
			}
			else
			{
				
				if (_leftSwitchSocketOutLine.isActiveAndEnabled && _rightSwitchSocketOutLine.isActiveAndEnabled && _jewelLinkList[2] != null && _jewelLinkList[3] != null)
				{
					return (int)Config.JewelGiveResult.GIVE_ALL;
				}
				else if (_leftSwitchSocketOutLine.isActiveAndEnabled == true && _jewelLinkList[2] != null)
				{
					return (int)Config.JewelGiveResult.GIVE_3;
				}
				else if (_rightSwitchSocketOutLine.isActiveAndEnabled == true && _jewelLinkList[3] != null)
				{
					return (int)Config.JewelGiveResult.GIVE_4;
				}
			}
			return (int)Config.JewelGiveResult.INVALID_VALUE;
		}
		//---------------------------------------------------------------------
		public void SocketsRefresh()
		{
			// Redraws the sockets from the current lists without reloading the item, so previews
			// are kept; the back pair follows the same grade 7 rule as Setup.
			_setLeftSocket();
			_setRightSocket();
			if (_selectedItem != null && _selectedItem.Data.Grade >= 7)
			{
				_setLeftSwitchSocket();
				_setRightSwitchSocket();
			}
		}
		//---------------------------------------------------------------------
		public bool IsTargetItemSet()
		{
			// True once Setup has found an item, until Clear or a Setup with no item.
			if (_selectedItem == null)
			{
				return false;
			}
			return true;
		}
		//---------------------------------------------------------------------
		public void OnTouchEscapeKey()
		{

		}
		//---------------------------------------------------------------------
	}
}
