/*
 * Item detail popup. SetMode picks a DISPLAY_MODE layout by toggling button groups and then places
 * the window, while item content, the lock button and socket slots are filled by the
 * WigItemDetailInfo on the same GameObject. Escape and the close button both route to Close, and
 * OnDestroy releases the escape listener and runs the close callback. A lock tap arrives through
 * _OnTouchLockButton, which locks at once or confirms before unlocking; OnRecvItemLock later
 * applies the result to the buttons and runs the refresh callback. SetMode should precede the
 * sell/decompose enable calls and GetDisplayInfo, which read its stored mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shared;
using System.Text;

namespace PO.UI
{
    public class ItemDetailInfo : MonoBehaviour, IEscapeKeyListener, IBackShieldHelper, IConnectListner
    {
        public enum DISPLAY_MODE
        {
            DM_EQUIPED_ITEM ,
            DM_HAVE_ITEM    ,
            DM_WORK_ITEM    ,
            DM_RESULT_ITEM  ,
            DM_PREVIEW_ITEM ,
            DM_SIMPLE       ,
            DM_WAREHOUSE_LEFT,
            DM_WAREHOUSE_RIGHT,
            DM_SOCKET
        }

        public const string PrefabName = "UIPrefab_ItemDetailInfo";

        /// <summary>
        /// Mode stored by SetMode and read by the sell/decompose enabling and by GetDisplayInfo; it
        /// stays DM_EQUIPED_ITEM until SetMode is called.
        /// </summary>
        private DISPLAY_MODE _currentMode = DISPLAY_MODE.DM_EQUIPED_ITEM;

        [SerializeField]
        private UISprite _spriteWindowFrame; 
        [SerializeField]
        private GameObject	_objLine;				// Window Line
        [SerializeField]
        private GameObject _objLineShort;
        [SerializeField]
        private GameObject	_objButtonReleaseEquip;	// 장착해제 버튼 그룹
        [SerializeField]
        private GameObject	_objButtonGroupWork;		// Rune Work 버튼 그룹
        [SerializeField]
        private GameObject	_objButtonGroupResult;	// Rune Edit 버튼그룹

        [SerializeField]
        private GameObject	m_EquipmentGroup;		// 장비 그룹
        [SerializeField]
        private GameObject	m_ItemGroup;			// 아이템 그룹

        [SerializeField]
        private GameObject	m_objButtonGroupItem;	// 아이템 - 버튼그룹
        [SerializeField]
        private GameObject	m_objButtonGroupItemSell; // 아이템 - 판매하기 버튼 그룹
        [SerializeField]
        private GameObject	m_objButtonGroupItemUse;	// 아이템 - 사용하기 버튼 그룹
        [SerializeField]
        private GameObject	m_objButtonHaveEqip;		// 장비 - 장착버튼
        [SerializeField]
        private GameObject	m_objButtonsSide;		// 장비 장착, 탈착, 강화(잠금) 버튼
        [SerializeField]
        private GameObject	m_objButtonHaveItemSell;	// 보유장비 판매버튼
        [SerializeField]
        private GameObject	m_objButtonHaveItemDecompose;	// 보유장비 분해버튼

        [SerializeField]
        private GameObject	_objButtonGroup;
        [SerializeField]
        private GameObject	_objSetItem;			// 세트 아이템
        [SerializeField]
        private GameObject	_objOptionInfos;			// 옵션 정보(등급)
        [SerializeField]
        private GameObject	_objSocketItem;			// 소켓 아이템(세트아이템 대신)
        [SerializeField]
        private GameObject	_objGrowthAttributeInfos; // 성장속성 정보(보석, 토템 전용)

        [SerializeField]
        private GameObject	_objSocketSelect;		// 소켓 선택
        /// <summary>
        /// Slots that DM_SOCKET shows up to SharedConstants.SOCKET_MAX_COUNT; SetSocketInfos fills
        /// them and ClearSocketSelect resets them.
        /// </summary>
        [SerializeField]
        private SocketSelectSlot[] _socketSelectSlots; // 소켓 슬롯

        [SerializeField]
        private GameObject	_objButtonClose;			// 닫기 버튼

        // ESC키 리스너 정보
        private EscapeListenerInfo _escapeInfo;

        System.Action _closeCallback;
        private Action _refreshCallback;

        /// <summary>
        /// Local positions used by SetForcePosition: OFFSET_X_EQUIP puts the window left of centre,
        /// OFFSET_X right of centre, and OFFSET_Y raises it. OFFSET_ITEM_Y is the Y that
        /// _SetWorkableItemViewMode uses for the item layout.
        /// </summary>
        private const float OFFSET_X_EQUIP = -389f;
        private const float OFFSET_X = 112f;
        private const float OFFSET_Y = 30f;
        private const float OFFSET_ITEM_Y = 21f;

        public void OnTouchEscapeKey()
        {
            this.Close();
        }

        private void Awake()
        {
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);

            ButtonHandler.Click(_objButtonClose, (e)=> { OnTouchEscapeKey(); });
        }

        // Use this for initialization
        void Start()
        {
            OnOpenUIDone();
        }

        void OnOpenUIDone()
        {
            // Runs once from Start and hands _OnTouchLockButton to the Wig component, so its lock
            // button reaches the confirmation flow here.
            Manager.RecalculatePanelDepth(this.gameObject);

            this.GetComponent<WigItemDetailInfo>().SetCallbackOnTouchLockButton(_OnTouchLockButton);
        }

        void OnDestroy()
        {
            // When the main UI or its window manager is missing, the method returns before
            // releasing the listener or invoking the close callback.
            WorldMainUI mainui = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
            if (mainui == null)
            {
                return;
            }

            if (mainui.GetWindowManager() == null)
            {
                return;
            }
            
            _escapeInfo.Release();
            _escapeInfo = null;

            if (_closeCallback != null)
            {
                _closeCallback();
            }
        }

        /// <summary>
        /// With active true, only the equipment group is shown. With false, the equipment group is
        /// hidden, the window moves to OFFSET_ITEM_Y, and the item, item-button and sell groups
        /// appear, plus the use group when randomAndPackItem is set. The workItem flag is not read.
        /// </summary>
        private void _SetWorkableItemViewMode(bool active, bool randomAndPackItem, bool workItem = false)
        {
            m_EquipmentGroup.SetActive(active);

            if (!active)
            {
                this.transform.SetLocalPositionY(OFFSET_ITEM_Y);
                m_objButtonGroupItem.SetActive(true);
                m_ItemGroup.SetActive(true);
                m_objButtonGroupItemSell.SetActive(true);

                // 아이템이 아니면 (랜덤)
                if (randomAndPackItem)
                    m_objButtonGroupItemUse.SetActive(true);
            }
        }

        public void SetSellButtonEnable(bool isTouchOK)
        {
            // In DM_EQUIPED_ITEM the button is greyed out whatever isTouchOK says, so unlocking
            // cannot enable it there; a missing object or handler is skipped.
            if (_currentMode == DISPLAY_MODE.DM_EQUIPED_ITEM)
            {
                isTouchOK = false;
            }


            if (m_objButtonHaveItemSell != null)
            {
                var buttonHandler = m_objButtonHaveItemSell.GetComponent<ButtonHandler>();
                if (buttonHandler != null)
                {
                    buttonHandler.IsEnabledWithColor = isTouchOK;
                }
            }
        }

        public void SetDecomposeButtonEnable(bool isTouchOK)
        {
            // Same rule as SetSellButtonEnable, applied to the decompose button.
            if (_currentMode == DISPLAY_MODE.DM_EQUIPED_ITEM)
            {
                isTouchOK = false;
            }

            if (m_objButtonHaveItemDecompose != null)
            {
                var buttonHandler = m_objButtonHaveItemDecompose.GetComponent<ButtonHandler>();
                if (buttonHandler != null)
                {
                    buttonHandler.IsEnabledWithColor = isTouchOK;
                }
            }
        }

        /// <summary>
        /// Hides both content groups and shows the close button first, then each mode sets the
        /// button groups it uses. workableItem matters only for DM_HAVE_ITEM and DM_RESULT_ITEM,
        /// where false switches to the item layout. randomAndPackItem takes effect only in
        /// DM_HAVE_ITEM with workableItem false, the one path that both reaches the item layout and
        /// passes the flag on. Ends by positioning the window and refreshing the back shield for
        /// this helper.
        /// </summary>
        public void SetMode(DISPLAY_MODE mode, bool workableItem = false, bool randomAndPackItem = false)
        {
            _currentMode = mode;

            m_EquipmentGroup.SetActive(false);
            m_ItemGroup.SetActive(false);
            _objButtonClose.SetActive(true);

            var wig = this.GetComponent<WigItemDetailInfo>();

            switch (mode)
            {
                case DISPLAY_MODE.DM_EQUIPED_ITEM: // 인벤토리 장착 장비창
                    _objButtonReleaseEquip.SetActive(true); // 장착해제 버튼 그룹
                    _objButtonGroupWork.SetActive(false); // Rune Work 버튼 그룹
                    _objButtonGroupResult.SetActive(false); // Rune Edit 버튼그룹
                    m_objButtonGroupItem.SetActive(false); // 아이템 - 버튼그룹
                    m_objButtonGroupItemSell.SetActive(false); // 장비 - 판매하기 버튼 그룹
                    m_objButtonGroupItemUse.SetActive(false); // 아이템 - 사용하기 버튼 그룹
                    m_objButtonsSide.SetActive(true); // 장비 장착, 탈착, 강화(잠금) 버튼
                    m_objButtonHaveEqip.SetActive(false); // 장비 - 장착버튼
                    m_objButtonHaveItemSell.SetActive(true); // 보유장비 판매버튼
                    m_objButtonHaveItemDecompose.SetActive(true); // 보유장비 분해버튼
                    wig.ObjLockButton.SetActive(true);
                    _SetWorkableItemViewMode(true, randomAndPackItem, false);
                    break;
                case DISPLAY_MODE.DM_HAVE_ITEM: // 인벤토리 보유 장비/아이템창
                    _objButtonReleaseEquip.SetActive(false); // 장착해제 버튼 그룹
                    _objButtonGroupWork.SetActive(false); // Rune Work 버튼 그룹
                    _objButtonGroupResult.SetActive(false); // Rune Edit 버튼그룹
                    m_objButtonGroupItem.SetActive(false); // 아이템 - 버튼그룹
                    m_objButtonGroupItemSell.SetActive(false); // 장비 - 판매하기 버튼 그룹
                    m_objButtonGroupItemUse.SetActive(false); // 아이템 - 사용하기 버튼 그룹
                    m_objButtonsSide.SetActive(true); // 장비 장착, 탈착, 강화(잠금) 버튼
                    m_objButtonHaveEqip.SetActive(true); // 장비 - 장착버튼
                    m_objButtonHaveItemSell.SetActive(true); // 보유장비 판매버튼
                    m_objButtonHaveItemDecompose.SetActive(true); // 보유장비 분해버튼
                    wig.ObjLockButton.SetActive(true);
                    // Example: DM_HAVE_ITEM with workableItem false and randomAndPackItem true
                    // hides the equipment group and shows the item, sell and use groups at
                    // OFFSET_ITEM_Y.
                    _SetWorkableItemViewMode(workableItem, randomAndPackItem, false);
                    break;
                case DISPLAY_MODE.DM_WORK_ITEM: // 룬 작업창(룬 제작, 룬 강화)
                    _objButtonReleaseEquip.SetActive(false); // 장착해제 버튼 그룹
                    _objButtonGroupWork.SetActive(true); // Rune Work 버튼 그룹
                    _objButtonGroupResult.SetActive(false); // Rune Edit 버튼그룹
                    m_objButtonGroupItem.SetActive(false); // 아이템 - 버튼그룹
                    m_objButtonGroupItemSell.SetActive(false); // 장비 - 판매하기 버튼 그룹
                    m_objButtonGroupItemUse.SetActive(false); // 아이템 - 사용하기 버튼 그룹
                    m_objButtonsSide.SetActive(false); // 장비 장착, 탈착, 강화(잠금) 버튼
                    m_objButtonHaveEqip.SetActive(false); // 장비 - 장착버튼
                    m_objButtonHaveItemSell.SetActive(false); // 보유장비 판매버튼
                    m_objButtonHaveItemDecompose.SetActive(false); // 보유장비 분해버튼
                    wig.ObjLockButton.SetActive(false);
                    _SetWorkableItemViewMode(true, randomAndPackItem, true);
                    break;
                case DISPLAY_MODE.DM_RESULT_ITEM: // 인벤토리 -> 룬 작업창
                    _objButtonReleaseEquip.SetActive(false); // 장착해제 버튼 그룹
                    _objButtonGroupWork.SetActive(false); // Rune Work 버튼 그룹
                    _objButtonGroupResult.SetActive(true); // Rune Edit 버튼그룹
                    m_objButtonGroupItem.SetActive(false); // 아이템 - 버튼그룹
                    m_objButtonGroupItemSell.SetActive(false); // 장비 - 판매하기 버튼 그룹
                    m_objButtonGroupItemUse.SetActive(false); // 아이템 - 사용하기 버튼 그룹
                    m_objButtonsSide.SetActive(false); // 장비 장착, 탈착, 강화(잠금) 버튼
                    m_objButtonHaveEqip.SetActive(false); // 장비 - 장착버튼
                    m_objButtonHaveItemSell.SetActive(false); // 보유장비 판매버튼
                    m_objButtonHaveItemDecompose.SetActive(false); // 보유장비 분해버튼
                    wig.ObjLockButton.SetActive(false);
                    _SetWorkableItemViewMode(workableItem, false, false);
                    break;
                case DISPLAY_MODE.DM_PREVIEW_ITEM: // 인벤토리 -> 강화창(미리보기 결과창)
                    _objButtonReleaseEquip.SetActive(false); // 장착해제 버튼 그룹
                    _objButtonGroupWork.SetActive(false); // Rune Work 버튼 그룹
                    _objButtonGroupResult.SetActive(true); // Rune Edit 버튼그룹
                    m_objButtonGroupItem.SetActive(false); // 아이템 - 버튼그룹
                    m_objButtonGroupItemSell.SetActive(false); // 장비 - 판매하기 버튼 그룹
                    m_objButtonGroupItemUse.SetActive(false); // 아이템 - 사용하기 버튼 그룹
                    m_objButtonsSide.SetActive(false); // 장비 장착, 탈착, 강화(잠금) 버튼
                    m_objButtonHaveEqip.SetActive(false); // 장비 - 장착버튼
                    m_objButtonHaveItemSell.SetActive(false); // 보유장비 판매버튼
                    m_objButtonHaveItemDecompose.SetActive(false); // 보유장비 분해버튼
                    wig.ObjLockButton.SetActive(false);
                    _SetWorkableItemViewMode(true, randomAndPackItem, false);
                    EnableItemWorkBtn(false);
                    break;
                // The simple and both warehouse modes share one layout and also hide the close
                // button; SetMode shows it again at the start of every call.
                case DISPLAY_MODE.DM_SIMPLE:
                case DISPLAY_MODE.DM_WAREHOUSE_LEFT:
                case DISPLAY_MODE.DM_WAREHOUSE_RIGHT:
                    _objButtonReleaseEquip.SetActive(false);          // 장착해제 버튼 그룹
                    _objButtonGroupWork.SetActive(false);             // Rune Work 버튼 그룹
                    _objButtonGroupResult.SetActive(true);            // Rune Edit 버튼그룹
                    m_objButtonGroupItem.SetActive(false);            // 아이템 - 버튼그룹
                    m_objButtonGroupItemSell.SetActive(false);        // 장비 - 판매하기 버튼 그룹
                    m_objButtonGroupItemUse.SetActive(false);         // 아이템 - 사용하기 버튼 그룹
                    m_objButtonsSide.SetActive(false);                // 장비 장착, 탈착, 강화(잠금) 버튼
                    m_objButtonHaveEqip.SetActive(false);             // 장비 - 장착버튼
                    m_objButtonHaveItemSell.SetActive(false);         // 보유장비 판매버튼
                    m_objButtonHaveItemDecompose.SetActive(false);    // 보유장비 분해버튼
                    wig.ObjLockButton.SetActive(false);
                    _SetWorkableItemViewMode(true, randomAndPackItem, false);
                    EnableItemWorkBtn(false);
                    _objButtonClose.SetActive(false);
                    break;
                case DISPLAY_MODE.DM_SOCKET: // 소켓선택창
                    // 변경사항: 컨텐츠별로 (all, 잠금해제, 소켓선택) 윈도우 3개 -> 윈도우 1개로 통합
                    _spriteWindowFrame.spriteName = "window_pop_2";
                    _objLine.SetActive(false);
                    _objLineShort.SetActive(true);

                    _objSetItem.SetActive(false);
                    _objSocketItem.SetActive(false);
                    // Option widgets are faded to alpha 0 rather than deactivated, so their
                    // objects stay active.
                    foreach (var widget in _objOptionInfos.GetComponentsInChildren<UIWidget>())
                    {
                        widget.alpha = 0;
                    }

                    // Activates at most SOCKET_MAX_COUNT slots: with 5 slots and a maximum of 3,
                    // slots 0 to 2 are turned on and the rest are left as they were.
                    for (int i = 0; i < _socketSelectSlots.Length; ++i)
                    {
                        if(i >= SharedConstants.SOCKET_MAX_COUNT)
                            break;

                        _socketSelectSlots[i].gameObject.SetActive(true);
                    }
                    _objSocketSelect.SetActive(true);

                    _objButtonReleaseEquip.SetActive(false);          // 장착해제 버튼 그룹
                    _objButtonGroupWork.SetActive(false);             // Rune Work 버튼 그룹
                    _objButtonGroupResult.SetActive(false);           // Rune Edit 버튼그룹
                    m_objButtonGroupItem.SetActive(false);            // 아이템 - 버튼그룹
                    _objButtonGroup.SetActive(false);                 // 강화(잠금) 버튼
                    wig.ObjLockButton.SetActive(false);
                    _SetWorkableItemViewMode(true, false, false);
                    break;
            }
            SetForcePosition(mode);
            Singleton<Manager>.Instance.RefreshShieldHelper(this);
        }

        /// <summary>
        /// Positions the window by mode. The equipped and left warehouse views sit at
        /// OFFSET_X_EQUIP; the owned, work, right warehouse and socket views at OFFSET_X; the
        /// result, preview and simple views at OFFSET_Y above centre.
        /// </summary>
        public void SetForcePosition(DISPLAY_MODE mode)
        {
            switch (mode)
            {
                case DISPLAY_MODE.DM_EQUIPED_ITEM:
                    this.transform.SetLocalPositionXY(OFFSET_X_EQUIP, 0);
                    break;
                case DISPLAY_MODE.DM_HAVE_ITEM:
                    this.transform.SetLocalPositionXY(OFFSET_X, 0);
                    break;
                case DISPLAY_MODE.DM_WORK_ITEM:
                    this.transform.SetLocalPositionXY(OFFSET_X, 0);
                    break;
                case DISPLAY_MODE.DM_RESULT_ITEM:
                    this.transform.SetLocalPositionXY(0, OFFSET_Y);
                    break;
                case DISPLAY_MODE.DM_PREVIEW_ITEM:
                    this.transform.SetLocalPositionXY(0, OFFSET_Y);
                    break;
                case DISPLAY_MODE.DM_SIMPLE:
                    this.transform.SetLocalPositionXY(0, OFFSET_Y);
                    break;
                case DISPLAY_MODE.DM_WAREHOUSE_LEFT:
                    this.transform.SetLocalPositionXY(OFFSET_X_EQUIP, 0);
                    break;
                case DISPLAY_MODE.DM_WAREHOUSE_RIGHT:
                    this.transform.SetLocalPositionXY(OFFSET_X, 0);
                    break;
                case DISPLAY_MODE.DM_SOCKET:
                    this.transform.SetLocalPositionXY(OFFSET_X, 0);
                    break;
            }

            // On narrow screens the resolution adjustment is applied to the whole popup after
            // positioning.
            if (UIResolutionSupport.IsNarrowScreen())
            {
                UIResolutionSupport.SetAllResolutionModify(this.gameObject);
            }
        }

        /// <summary>
        /// Greys out the equip and release-equip buttons; SetItemDetailInfo calls this when the
        /// item's period is already over.
        /// </summary>
        public void OnPeriodTimeEnd()
        {
            var buttonHandler = m_objButtonHaveEqip.GetComponent<ButtonHandler>();

            if (buttonHandler != null)
            {
                buttonHandler.IsEnabledWithColor = false;
            }

            buttonHandler = _objButtonReleaseEquip.GetComponent<ButtonHandler>();

            if (buttonHandler != null)
            {
                buttonHandler.IsEnabledWithColor = false;
            }
        }

        public void SetItemDetailInfo(Item detailViewItem , List<Item> equipedItemListForSetInfo = null, bool btnCollectionForceOff = false)
        {
            this.GetComponent<WigItemDetailInfo>().SetItemDetailInfo(detailViewItem, equipedItemListForSetInfo, btnCollectionForceOff);

            // For period items, every ButtonHandler under the side group, inactive ones included,
            // is greyed out except one named ButtonLink, and an ended period also loses the equip
            // and release buttons. Non-period items keep the button states SetMode left.
            if (detailViewItem.IsPeriod() == true)
            {
                var allButtons = m_objButtonsSide.GetComponentsInChildren<ButtonHandler>(true);

                for (int i = 0; i < allButtons.Length; ++i)
                {
                    //루닌 툴팁의 툴팁 버튼 예외
                    if (allButtons[i].gameObject.name.Equals("ButtonLink"))
                    {
                        continue;
                    }
                    allButtons[i].IsEnabledWithColor = false;
                }

                if (detailViewItem.IsPeriodEnd() == true)
                {
                    OnPeriodTimeEnd();
                }
            }
        }

        public void SetItemPreviewInfo(PParam3.PParamData_One._ID_Item itemPparamID)
        {
            this.GetComponent<WigItemDetailInfo>().SetItemPreviewInfo(itemPparamID);
        }

        public void SetWigMode(ItemDetailInfo.DISPLAY_MODE eMode)
        {
            this.GetComponent<WigItemDetailInfo>().SetDisplayMode(eMode);
        }

        public void SetWindow(WinID winId)
        {
        }

        public void EnableItemWorkBtn(bool enable)
        {
            // Without includeInactive, only handlers on active objects are found, so buttons under
            // inactive objects keep their state.
            var allButtons = m_objButtonsSide.GetComponentsInChildren<ButtonHandler>();

            for (int i = 0; i < allButtons.Length; ++i)
            {
                allButtons[i].IsEnabledWithColor = enable;
            }
        }

        public void EnableQuickLink(bool enable)
        {
            this.GetComponent<WigItemDetailInfo>().SetQuickLinkBtn(enable);
        }

        public void SetCloseCallback(Action callback)
        {
            _closeCallback = callback;
        }
        public void SetRefreshCallback(Action callback)
        {
            _refreshCallback = callback;
        }

        public void OnRecvItemLock(Item updatedItem)
        {
            // A locked item gets its sell and decompose buttons greyed out and an unlocked one
            // gets them enabled (they stay off in DM_EQUIPED_ITEM). The lock button then shows the
            // new state and starts its cooldown before the refresh callback runs.
            var isTouchOK = !updatedItem.IsLock;
            SetSellButtonEnable(isTouchOK);
            SetDecomposeButtonEnable(isTouchOK);

            var wig = this.GetComponent<WigItemDetailInfo>();
            wig.SetLockButtonState(updatedItem.IsLock);
            wig.RunLockButtonCooltime();

            if (_refreshCallback != null)
            {
                _refreshCallback();
            }
        }

        /// <summary>
        /// Three tiers apply. The equipped, owned, work and socket views get shield depth 0 and no
        /// touch handler. The preview view uses the panel depth with no handler. Every other mode
        /// uses the panel depth and destroys this popup by name from the MIDDLE layer when the
        /// shield is touched.
        /// </summary>
        public UIBackShield.DisplayInfo GetDisplayInfo()
        {
            UIBackShield.DisplayInfo displayInfo = new UIBackShield.DisplayInfo();
            UIPanel panel = this.GetComponent<UIPanel>();
            if (_currentMode == DISPLAY_MODE.DM_EQUIPED_ITEM || _currentMode == DISPLAY_MODE.DM_HAVE_ITEM || _currentMode == DISPLAY_MODE.DM_WORK_ITEM || _currentMode == DISPLAY_MODE.DM_SOCKET)
            {
                displayInfo.Depth = 0;
                displayInfo.AlphaZero = false;
                displayInfo.CallbackTouch = null;
                return displayInfo;
            }

            if (_currentMode == DISPLAY_MODE.DM_PREVIEW_ITEM)
            {
                displayInfo.Depth = panel.depth;
                displayInfo.AlphaZero = false;
                displayInfo.CallbackTouch = null;
                return displayInfo;
            }

            displayInfo.Depth = panel.depth;
            displayInfo.AlphaZero = false;
            displayInfo.CallbackTouch = () =>
            {
                Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, this.gameObject.name);
            };
            return displayInfo;
        }
        
        /// <summary>
        /// Unlocking needs confirmation and locking does not. A locked item opens a yes/no box, and
        /// only its first button sends the unlock request; an unlocked item is locked straight
        /// away. Both requests pass this object's name. A null item does nothing, and a locked item
        /// without Data logs an error and sends nothing.
        /// </summary>
        private void _OnTouchLockButton(Item destItem)
        {
            if (destItem == null)
            {
                return;
            }
            
            if (destItem.IsLock == true)
            {
                if(destItem.Data != null)
                {
                    var itemStringTable = StringTable.GetString((int)PParam._Table_ID.Item, 0, destItem.PParamID);
                    var title = StringTable.GetString(165698);
                    // The message is formatted with the grade colour and the item name.
                    var contents = string.Format(StringTable.GetString(165699), ItemHelper.GetItemGradeToColorHex(destItem.Data.Grade), itemStringTable);                

                    var messageBox = SingletonMB<MessageBoxManager>.Instance.Show(title, contents, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
                    if (messageBox != null)
                    {
                        messageBox.setButtonInfo(MessageBox.ButtonType._1, () =>
                        {
                            if (destItem != null)
                            {
                                Logic.Items.RequestLockItemsInInventory(false, destItem.Idx, this.name);
                            }
                        });
                    }
                }
                else
                {
                    Logger.error("destItem.Data 가 null");
                }
            }
            else
            {
                Logic.Items.RequestLockItemsInInventory(true, destItem.Idx, this.name);
            }            
        }

        public void SetSocketInfos()
        {
            this.GetComponent<WigItemDetailInfo>().SetSocketInfos(_socketSelectSlots);
        }

        /// <summary>
        /// Unchecks and undims every slot, not only those that SetMode activated.
        /// </summary>
        public void ClearSocketSelect()
        {
            for (int i = 0; i < _socketSelectSlots.Length; ++i)
            {
                _socketSelectSlots[i].SetChecked(false);
                _socketSelectSlots[i].SetDimmed(false);
            }
        }
        /// <summary>
        /// When this popup is registered on the MIDDLE layer under its GameObject name, it is
        /// removed through WorldMainUI and the bag badge is refreshed. Otherwise the GameObject is
        /// destroyed directly without that refresh, and a direct Destroy still triggers OnDestroy.
        /// </summary>
        public void Close()
        {
            var mainui = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
            ItemDetailInfo itemdetail = null;
            if (mainui != null)
            {
                itemdetail = mainui.GetUI<ItemDetailInfo>(Manager.Layer.MIDDLE, this.gameObject.name);
            }

            if (itemdetail != null)
            {
                mainui.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, this.gameObject.name);
                Logic.Items.RefreshBagBadge();
            }
            else
            {
                GameObject.Destroy(this.gameObject);
            }
        }

        #region START OF IConnectListner
        /// <summary>
        /// A game-server reconnect closes the popup the same way the Escape key does.
        /// </summary>
        public void OnReconnectedGameServer()
        {
            this.OnTouchEscapeKey();
        }
        public void OnDisconnectedGameServer()
        {
        }
        #endregion END OF IConnectListner
    }
}
