/*
 * Shows one item in a detail popup in the world UI, or a currency cost or a title, filling labels
 * and an item slot from the PParam data tables and the account containers. A display mode then
 * decides which action buttons are shown or greyed. The usual order is: Awake finds the child
 * buttons, wires their handlers and registers the escape-key and period-end callbacks. The caller
 * then fills the popup with SetPotionDetailInfo, SetPotionSimpleInfo, SetCostInfo or SetTitleInfo,
 * and after that calls SetMode, whose jewel and exchange cases read the item set there. Each
 * button handler looks the live item up again by _currentItemIdx, forwards the action to a bag,
 * jewellery, exchange or item-work window or a Logic request, and usually closes the popup through
 * OnTouchEscapeKey.
 */
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using _ID_TextTable = PParam3.PParamData_One._ID_TextTable;
using ZENMERO;

namespace PO
{
    namespace UI
    {
        /// <summary>
        /// Acts as an escape-key listener through OnTouchEscapeKey, as a back-shield helper through
        /// GetDisplayInfo, and as a connect listener that closes the popup when the game server
        /// reconnects.
        /// </summary>
        public class PotionDetailInfo : ManagedMonoBehaviour, IEscapeKeyListener, IBackShieldHelper, IConnectListner
        {
            /// <summary>
            /// Passed to SetMode, which uses it to pick the visible and enabled buttons and,
            /// through SetForcePosition, the popup position. DM_NONE is the starting value of
            /// _mode. It matches no case in SetMode, so only the default layout is applied and the
            /// popup sits at (0, 0).
            /// </summary>
            public enum DISPLAY_MODE
            {
                DM_EQUIPED_POTION,
                DM_HAVE_POTION,
                DM_REGISTED_POTION,
                DM_PREVIEW,
                DM_SIMPLE,
                DM_CONSUME_ITEM,
                DM_MATERIAL_ITEM,
                DM_RELIC_ITEM,
                DM_JEWEL_ITEM,
                DM_COST,
                DM_WAREHOUSE_LEFT,
                DM_WAREHOUSE_RIGHT,
                DM_ITEMWORK_BREAKLIMIT,
                DM_EXCHANGEABLE_MATERIAL,
                DM_UNIQUECRAFT_MATERIAL,
                DM_IMMORTALDB_EXCHANGE_MATERIAL,
                DM_JEWELLERY_BOX,
                DM_NONE
            }

            /// <summary>
            /// Inventory index of the shown item. The button handlers fetch the current Item from
            /// ItemContainer by this index on each click instead of using a stored reference. When
            /// it is 0 or less, update skips the period refresh and IsLockTargetItem returns false.
            /// Only SetPotionDetailInfo sets it, and OnTouchRelease resets it to INVALID_ITEM_IDX.
            /// </summary>
            long _currentItemIdx;

            /// <summary>
            /// Holds the item passed to SetPotionDetailInfo when its Idx equals INVALID_ITEM_IDX.
            /// OnTouchRelease clears it.
            /// </summary>
            private Item _dummyPotionItem = null;

            /// <summary>
            /// Local X used by SetForcePosition for the potion and break-limit modes. OFFSET_Y is
            /// shared with the two warehouse positions.
            /// </summary>
            private const float OFFSET_X = 112.0f;
            private const float OFFSET_Y = 21.0f;

            public const string PrefabName = "UIPrefab_PotionDetailInfo";

            /// <summary>
            /// Width of the description label. The short width is used while the side divider lines
            /// are shown, and the long width in DM_SIMPLE. SetMode also sizes the description clip
            /// region from this width.
            /// </summary>
            private const int DESC_WIDTH_SHORT = 314;
            private const int DESC_WIDTH_LONG = 464;

            [SerializeField]
            UILabel m_labelUse = null;

            [SerializeField]
            UISprite m_texSellButton = null;

            [SerializeField]
            Transform _itemSlotTr = null;

            [SerializeField]
            UIPanel _infoPanel = null;

            /// <summary>
            /// Scroll panel around the description. SetMode resets its clip region to the label
            /// width and puts it one depth above the popup panel.
            /// </summary>
            [SerializeField]
            UIPanel _descScrollView = null;
            /// <summary>
            /// These five labels are found by child name in Awake, not serialized, so the prefab
            /// child names must match.
            /// </summary>
            UILabel _labelItemName = null;
            UILabel _labelSubCategory = null;
            UILabel _labelGrade = null;
            UILabel _labelCooltime = null;
            UILabel _labelDesc1 = null;

            [SerializeField]
            UILabel _labelBelongingState = null;

            [SerializeField]
            UILabel _labelPeriodTime = null;

            [SerializeField]
            GameObject _objExchange = null;

            /// <summary>
            /// Found by child name in Awake. SetMode, _btnActive and the handlers call SetActive on
            /// them without null checks, except for the enchant button in the warehouse case.
            /// </summary>
            GameObject _objButtonSell;
            GameObject _objButtonEquip;
            GameObject _objButtonRelease;
            GameObject _objButtonUse;
            GameObject _objButtonEnchant;
            GameObject _objButtonLink;
            GameObject _objButtonExchange;
            GameObject _objButtonUniqueCraft;
            GameObject _objButtonExchangeImmortalDB;
            [SerializeField]
            GameObject _objButtonClose;

            [SerializeField]
            GameObject _spriteHeightLine;

            [SerializeField]
            GameObject _spriteShortWidthLine;

            [SerializeField]
            GameObject _spriteLongWidthLine;

            [SerializeField]
            GameObject _btnCollection = null;

            [SerializeField]
            GameObject _badgeCollection = null;

            [SerializeField]
            GameObject _btnLock = null;

            [SerializeField]
            UITexture _textureLockCoolCover = null;

            [SerializeField]
            GameObject _bjSocketStats = null;

            [SerializeField]
            UILabel _labelStat_1 = null;

            [SerializeField]
            UILabel _labelStatValue_1 = null;

            [SerializeField]
            UILabel _labelStat_2 = null;

            [SerializeField]
            UILabel _labelStatValue_2 = null;

            [SerializeField]
            UILabel _labelBroken = null;

            [SerializeField]
            UILabel _label_UniqueMaterialTitle = null;

            [SerializeField]
            UILabel _label_UniqueMaterialDesc = null;

            Item _currentItem = null;
            ItemSlot _itemInfoSlot = null;

            /// <summary>
            /// Registration handle returned by EscapeManager. OnDestroy releases it.
            /// </summary>
            EscapeListenerInfo _escapeInfo = null;

            /// <summary>
            /// Rebuilt by each Set*Info call. update passes it, with _itemData, to ItemHelper every
            /// frame to re-render the remaining period text.
            /// </summary>
            ItemPeriodInfo _periodInfo = null;
            /// <summary>
            /// Table row of the shown item. update reads PeriodOfUse from it, and the
            /// exchangeable-material case in SetMode checks it for exchange data.
            /// </summary>
            PParam3.PParamData_One.Data_Item _itemData = null;

            /// <summary>
            /// Runs at most once. OnTouchEscapeKey and OnDestroy each invoke it and then set it to
            /// null, so whichever runs first fires it and the other skips it.
            /// </summary>
            Action _callbackClose;

            // 잠금 버튼을 눌러서 나오는 잠금창을 닫을때 갱신할 UI 알림 용도.
            Action _refreshCallback;

            /// <summary>
            /// Seconds left on the lock button cooldown. While it is above zero, update drains it
            /// and moves the cover fill.
            /// </summary>
            float _lockRemainCoolTime = 0f;

            /// <summary>
            /// Length of the lock cooldown in seconds. update divides the remaining time by it to
            /// get a 0 to 1 fill fraction.
            /// </summary>
            private const float LockCoolTime = 1.0f;

            /// <summary>
            /// Last mode passed to SetMode. OnTouchEquip reads it to decide whether to close the
            /// equip-side popup as well.
            /// </summary>
            private DISPLAY_MODE _mode = DISPLAY_MODE.DM_NONE;

            /// <summary>
            /// Registers for UpdateType.Update with the managed base, which is what lets
            /// update(float) run every frame.
            /// </summary>
            public PotionDetailInfo()
                : base(PO.UpdateType.Update)
            {
            }

            /// <summary>
            /// Must run before SetMode or any Set*Info call, because those use the slot, buttons
            /// and labels that are looked up here.
            /// </summary>
            void Awake()
            {
                // Creates the item slot under _itemSlotTr. Every Set*Info call fills this slot.
                _itemInfoSlot = ItemHelper.CreateItemSlot(_itemSlotTr, 0.9f);

                _objButtonSell = Utility.findChild(gameObject, "ButtonSell");
                _objButtonEquip = Utility.findChild(gameObject, "ButtonEquip");
                _objButtonRelease = Utility.findChild(gameObject, "ButtonRelease");
                _objButtonUse = Utility.findChild(gameObject, "ButtonUse");
                _objButtonEnchant = Utility.findChild(gameObject, "ButtonEnchant");
                _objButtonLink = Utility.findChild(gameObject, "ButtonLink");
                _objButtonExchange = Utility.findChild(gameObject, "ButtonExchange");
                _objButtonUniqueCraft = Utility.findChild(gameObject, "ButtonUniqueCraft");
                _objButtonExchangeImmortalDB = Utility.findChild(gameObject, "ButtonExchangeImmortalDB");

                ButtonHandler.Click(_objButtonSell, OnTouchSell);
                ButtonHandler.Click(_objButtonEquip, OnTouchEquip);
                ButtonHandler.Click(_objButtonRelease, OnTouchRelease);
                ButtonHandler.Click(_objButtonUse, OnTouchUse);
                ButtonHandler.Click(_objButtonEnchant, OnTouchEnchant);
                ButtonHandler.Click(_objButtonExchange, OnTouchExchange);
                ButtonHandler.Click(_objButtonUniqueCraft, OnTouchUniqueCraft);
                ButtonHandler.Click(_objButtonExchangeImmortalDB, OnTouchExchangeImmortalDB);
                // The close button goes through the escape path, so bag-badge refresh and the
                // close callback happen the same way as for the escape key.
                ButtonHandler.Click(_objButtonClose, (e) => { OnTouchEscapeKey(); });

                // 아이템 링크
                ButtonHandler.Click(_objButtonLink, OnTouchLink);
                // Both lambdas read _currentItem when clicked, not when wired, so they always act
                // on the item set most recently.
                ButtonHandler.Click(_btnCollection, (e) => { _OnTouchCollectionButton(_currentItem); });
                ButtonHandler.Click(_btnLock, (e) => { _OnTouchLockButton(_currentItem); });

                _labelItemName = Utility.findChildComponent<UILabel>(gameObject, "LabelItemName");
                _labelSubCategory = Utility.findChildComponent<UILabel>(gameObject, "LabelSubCategory");
                _labelGrade = Utility.findChildComponent<UILabel>(gameObject, "LabelGrade");
                _labelDesc1 = Utility.findChildComponent<UILabel>(gameObject, "LabelDesc1");
                _labelCooltime = Utility.findChildComponent<UILabel>(gameObject, "LabelCooltime");

                // The returned handle is kept so that OnDestroy can release the listener.
                _escapeInfo = World.Instance.EscapeManager.AddListner(this);

                // The serialized optional labels and objects are null-checked, then cleared or
                // hidden, so a newly created popup shows no stale text before it is filled.
                if (_labelBelongingState != null)
                {
                    _labelBelongingState.text = "";
                }
                if (_labelPeriodTime != null)
                {
                    _labelPeriodTime.text = "";
                }
                if (_objExchange != null)
                {
                    _objExchange.SetActive(false);
                }
                if (_label_UniqueMaterialTitle)
                {
                    _label_UniqueMaterialTitle.gameObject.SetActive(false);
                }
                if (_label_UniqueMaterialDesc)
                {
                    _label_UniqueMaterialDesc.gameObject.SetActive(false);
                }
                // Subscribes to period-end notifications. OnDestroy unsubscribes the same method.
                Singleton<Account>.Instance.ItemContainer.AddCallbackPeriodEnd(_OnCallbackPeriodItemTimeEnd);
            }

            protected override void OnDestroy()
            {
                // Runs when the popup is destroyed by any path, including DestroyUI from the back
                // shield or another popup.
                base.OnDestroy();

                // When the popup is destroyed without going through OnTouchEscapeKey, the close
                // callback still fires here. After the escape path it is already null, so it is
                // not called twice.
                if (_callbackClose != null)
                {
                    _callbackClose();
                    _callbackClose = null;
                }

                if(_escapeInfo != null)
                {
                    _escapeInfo.Release();
                    _escapeInfo = null;
                }
                // The Account singleton or its container may already be gone during teardown, so
                // the unsubscribe is guarded.
                if (Singleton<Account>.Instance != null && Singleton<Account>.Instance.ItemContainer != null)
                {
                    Singleton<Account>.Instance.ItemContainer.RemoveCallbackPeriodEnd(_OnCallbackPeriodItemTimeEnd);
                }
            }

            /// <summary>
            /// Does two independent jobs each frame: it drains the lock-button cooldown and
            /// refreshes the remaining-period label.
            /// </summary>
            public override void update(float elapsed_time)
            {
                // Example: RunLockButtonCooltime sets the value to 1.0. At about 0.0167 seconds
                // per frame, it is near 0.5 after 30 frames, so the fill is 0.5. Once it is
                // clamped to 0, an amount of 0 re-enables the button, and on the next frame the
                // check fails and nothing more is done.
                if(0 < _lockRemainCoolTime)
                {
                    _lockRemainCoolTime -= elapsed_time;
                    if(_lockRemainCoolTime < 0)
                    {
                        _lockRemainCoolTime = 0;
                    }

                    float _cool_amount = _lockRemainCoolTime / LockCoolTime;
                    _SetLockButtonCooltimeAmount(_cool_amount);
                }
                // Only real inventory items (index above 0) with a positive PeriodOfUse get the
                // per-frame period refresh. Simple and cost views keep index 0.
                if (0 < _currentItemIdx)
                {
                    if (0 < _itemData.PeriodOfUse)
                    {
                        _setPeriodTime(ItemHelper.GetPeriodItemRemainTime(_itemData, _periodInfo));
                    }
                }
            }

            /// <summary>
            /// Closes this popup. If WorldMainUI manages it in the MIDDLE layer under this
            /// GameObject's name, it is destroyed through the UI manager and the bag badge is
            /// refreshed. Otherwise the GameObject is destroyed directly. The close callback then
            /// fires once.
            /// </summary>
            public void OnTouchEscapeKey()
            {
                WorldMainUI wmUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
                PotionDetailInfo potionDetailInfo = null;
                if (wmUI != null)
                {
                    potionDetailInfo = wmUI.GetUI<PotionDetailInfo>(Manager.Layer.MIDDLE, gameObject.name);
                }

                if (potionDetailInfo == null)
                {
                    Destroy(gameObject);
                }
                else
                {
                    wmUI.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, gameObject.name);
                    Logic.Items.RefreshBagBadge();
                }

                if (_callbackClose != null)
                {
                    _callbackClose();
                    _callbackClose = null;
                }
            }

            /// <summary>
            /// Destroys the two comparison detail popups, named "_Equip" and "_Have", in the MIDDLE
            /// layer. Does nothing when there is no main UI.
            /// </summary>
            private void _closeWidgetItemInfo()
            {
                var wndMain = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
                if (wndMain == null)
                {
                    return;
                }

                wndMain.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip");
                wndMain.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
            }

            /// <summary>
            /// Replaces any earlier callback. Only the latest one fires.
            /// </summary>
            public void SetCallbackClose(Action action)
            {
                _callbackClose = action;
            }

            /// <summary>
            /// First restores a default layout, then applies the chosen mode, then sets position,
            /// description clip, panel depths, the back shield and resolution scaling. Hiding uses
            /// SetActive, while _btnEnable only greys a button that stays visible. SetMode never
            /// re-enables a button greyed by _btnEnable, so greying from earlier calls (for example
            /// the power-stone use button) carries over. The ForceBtn* methods can undo it.
            /// </summary>
            public void SetMode(DISPLAY_MODE mode)
            {
                _mode = mode;

                // Puts the sell and equip buttons back at Y -116 and -174 on every call, so a
                // later mode does not keep the positions moved by DM_RELIC_ITEM.
                Vector3 v3 = _objButtonSell.transform.localPosition;
                _objButtonSell.transform.localPosition = new Vector3(v3.x, -116, v3.z);
                v3 = _objButtonEquip.transform.localPosition;
                _objButtonEquip.transform.localPosition = new Vector3(v3.x, -174, v3.z);

                // 메뉴들을 보여주고 기본 상태로둔다.
                _spriteHeightLine.SetActive(true);
                _spriteShortWidthLine.SetActive(true);
                _spriteLongWidthLine.SetActive(false);
                _objButtonUniqueCraft.SetActive(false);
                _objButtonExchangeImmortalDB.SetActive(false);
                _labelDesc1.width = DESC_WIDTH_SHORT;

                switch (mode)
                {
                    // All six common buttons are shown, then enchant, release and exchange are
                    // hidden, leaving sell, equip, use and link.
                    case DISPLAY_MODE.DM_HAVE_POTION:
                        {
                            _btnActive(true);
                            _objButtonEnchant.SetActive(false);
                            _objButtonRelease.SetActive(false);
                            _objButtonExchange.SetActive(false);
                        }
                        break;
                    // The item is already equipped, so the equip button is hidden and release
                    // stays. Selling is greyed.
                    case DISPLAY_MODE.DM_EQUIPED_POTION:
                        {
                            _btnActive(true);
                            _objButtonEnchant.SetActive(false);
                            _objButtonEquip.SetActive(false);
                            _objButtonExchange.SetActive(false);
                            _btnEnable(_objButtonSell, false);
                        }
                        break;
                    // Same as the equipped layout, with use and link also greyed.
                    case DISPLAY_MODE.DM_REGISTED_POTION:
                        {
                            _btnActive(true);
                            _objButtonEnchant.SetActive(false);
                            _objButtonEquip.SetActive(false);
                            _objButtonExchange.SetActive(false);
                            _btnEnable(_objButtonSell, false);
                            _btnEnable(_objButtonUse, false);
                            _btnEnable(_objButtonLink, false);
                        }
                        break;
                    // Buttons stay visible for layout, but every action except close is either
                    // hidden or greyed.
                    case DISPLAY_MODE.DM_PREVIEW: // 프리뷰
                        {
                            _btnActive(true);
                            _objButtonEnchant.SetActive(false);
                            _objButtonRelease.SetActive(false);
                            _objButtonExchange.SetActive(false);
                            _btnEnable(_objButtonSell, false);
                            _btnEnable(_objButtonEquip, false);
                            _btnEnable(_objButtonUse, false);
                            _btnEnable(_objButtonLink, false);
                        }
                        break;
                    // Hides every action button, swaps the short divider for the long one and
                    // widens the description to DESC_WIDTH_LONG. The clip-region step after the
                    // switch follows the new width.
                    case DISPLAY_MODE.DM_SIMPLE:
                        {
                            _objButtonEnchant.SetActive(false);
                            _spriteHeightLine.SetActive(false);
                            _spriteShortWidthLine.SetActive(false);
                            _objButtonExchange.SetActive(false);

                            _spriteLongWidthLine.SetActive(true);
                            _labelDesc1.width = DESC_WIDTH_LONG;
                            _btnActive(false);
                        }
                        break;
                    // Both warehouse sides hide every action button. They differ only in position,
                    // set by SetForcePosition.
                    case DISPLAY_MODE.DM_WAREHOUSE_LEFT:
                    case DISPLAY_MODE.DM_WAREHOUSE_RIGHT:
                        {
                            if (_objButtonEnchant != null)
                            {
                                _objButtonEnchant.SetActive(false);
                            }
                            _btnActive(false);
                        }
                        break;
                    // Use stays active and equip is greyed.
                    case DISPLAY_MODE.DM_CONSUME_ITEM:
                        {
                            _btnActive(true);
                            _objButtonEnchant.SetActive(false);
                            _objButtonRelease.SetActive(false);
                            _objButtonExchange.SetActive(false);

                            _btnEnable(_objButtonEquip, false);
                        }
                        break;
                    // Materials can neither be used nor equipped, so both are greyed. Sell and
                    // link stay active.
                    case DISPLAY_MODE.DM_MATERIAL_ITEM:
                        {
                            _btnActive(true);
                            _objButtonEnchant.SetActive(false);
                            _objButtonRelease.SetActive(false);
                            _objButtonExchange.SetActive(false);

                            _btnEnable(_objButtonUse, false);
                            _btnEnable(_objButtonEquip, false);
                        }
                        break;
                    // Exchange is first gated on the Exchange content being open. When _itemData
                    // is set, that result is overwritten by whether an exchange row exists for the
                    // item ID. Example: content open and no row gives a greyed button; content
                    // closed and a row present gives an enabled one.
                    case DISPLAY_MODE.DM_EXCHANGEABLE_MATERIAL:
                        {
                            _btnActive(true);
                            _objButtonRelease.SetActive(false);
                            _objButtonEquip.SetActive(false);
                            _objButtonEnchant.SetActive(false);

                            bool isOpenContent = Singleton<ContentsVersionController>.Instance.IsOpenContents(
                                ContentsVersionController.ContentsType.Exchange);

                            // 교환 데이터가 있는지 확인
                            if (_itemData != null)
                            {
                                isOpenContent = PParam.Instance.GetData_ItemExchangeInfo(_itemData.ID) != null;
                            }

                            _btnEnable(_objButtonUse, false);
                            _btnEnable(_objButtonExchange, isOpenContent);
                        }
                        break;
                    // Relic items have no use button, so sell and equip move up to Y -58 and -116
                    // to close the gap.
                    case DISPLAY_MODE.DM_RELIC_ITEM:
                        {
                            v3 = _objButtonSell.transform.localPosition;
                            _objButtonSell.transform.localPosition = new Vector3(v3.x, -58, v3.z);
                            v3 = _objButtonEquip.transform.localPosition;
                            _objButtonEquip.transform.localPosition = new Vector3(v3.x, -116, v3.z);

                            _btnActive(true);
                            _objButtonEnchant.SetActive(false);
                            _objButtonRelease.SetActive(false);
                            _objButtonUse.SetActive(false);
                            _objButtonExchange.SetActive(false);

                            _btnEnable(_objButtonRelease, false);
                            _btnEnable(_objButtonUse, false);

                            // When the bag window is on top, equip is hidden as well as greyed, so
                            // relic registration is not offered from the bag.
                            var wndMain = SingletonMB<PO.World>.Instance.getMainUI();
                            var relicWindow = wndMain.GetWindowManager().GetTopWindow() as WinBag;
                            if (relicWindow != null)
                            {
                                _objButtonEquip.SetActive(false);
                                _btnEnable(_objButtonEquip, false);
                            }
                        }
                        break;
                    // Reads _currentItem, so SetPotionDetailInfo must come first. Enchant stays
                    // visible. Each later check only greys buttons, so the checks can be reordered
                    // without changing the result.
                    case DISPLAY_MODE.DM_JEWEL_ITEM:
                        {
                            _btnActive(true);

                            _objButtonRelease.SetActive(false);
                            _objButtonUse.SetActive(false);
                            _objButtonExchange.SetActive(false);

                            // Fail-prevent jewels have no socket stats and cannot be enchanted.
                            if (_currentItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_FailPrevent)
                            {
                                _bjSocketStats.SetActive(false);
                                _btnEnable(_objButtonEnchant, false);
                            }
                            else
                            {
                                _bjSocketStats.SetActive(true);
                            }

                            var wndMain = SingletonMB<PO.World>.Instance.getMainUI();
                            var jewellryWindow = wndMain.GetWindowManager().GetTopWindow() as WinJewellery;
                            // Inside the jewellery window, sell is greyed, and enchant is greyed
                            // while the Enchant tab is active. Outside it, equip is greyed,
                            // because equipping a jewel is only handled from that window in
                            // OnTouchEquip.
                            if (jewellryWindow != null)
                            {
                                if(jewellryWindow.CurrentMenuCategory == WinJewellery.eMenuTabCategory.Enchant)
                                {
                                    _btnEnable(_objButtonEnchant, false);
                                }
                                
                                _btnEnable(_objButtonSell, false);
                            }
                            else
                            {
                                _btnEnable(_objButtonEquip, false);
                            }

                            // From the warehouse, enchant and link are greyed.
                            var wareHouseWindow = wndMain.GetWindowManager().GetTopWindow() as WinWareHouse;
                            if (wareHouseWindow != null && wareHouseWindow.isActiveAndEnabled)
                            {
                                _btnEnable(_objButtonEnchant, false);
                                _btnEnable(_objButtonLink, false);
                            }

                            if (Logic.Jewellery.IsEnchantable(_currentItem) == false)
                            {
                                _btnEnable(_objButtonEnchant, false);
                            }

                            // An equipped jewel can be neither sold nor equipped again.
                            if (_currentItem != null &&_currentItem.IsEquipped())
                            {
                                _btnEnable(_objButtonSell, false);
                                _btnEnable(_objButtonEquip, false);
                            }

                            if(Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.Jewellery) == false)
                            {
                                _btnEnable(_objButtonEnchant, false);
                            }
                        }
                        break;
                    // Starts from all hidden, then shows sell, equip, use and link. Release and
                    // exchange stay hidden. Sell, use and link are greyed, so equip is the only
                    // active action.
                    case DISPLAY_MODE.DM_ITEMWORK_BREAKLIMIT:
                        {
                            _btnActive(false);
                            _objButtonEnchant.SetActive(false);

                            _objButtonSell.SetActive(true);
                            _objButtonEquip.SetActive(true);
                            _objButtonUse.SetActive(true);
                            _objButtonLink.SetActive(true);

                            _btnEnable(_objButtonSell, false);
                            _btnEnable(_objButtonUse, false);
                            _btnEnable(_objButtonLink, false);
                        }
                        break;

                    // 유니크 재료
                    case DISPLAY_MODE.DM_UNIQUECRAFT_MATERIAL:
                        {
                            _objButtonEnchant.SetActive(false);
                            _objButtonEquip.SetActive(false);
                            _objButtonRelease.SetActive(false);
                            _objButtonExchange.SetActive(false);

                            _objButtonUse.SetActive(true);
                            _objButtonSell.SetActive(true);
                            _objButtonLink.SetActive(true); // 다른 재료는 링크가 안되나, 유니크 재료는 링크 허용.

                            _objButtonUniqueCraft.SetActive(true);

                            _btnEnable(_objButtonLink, false);
                            _btnEnable(_objButtonUse, false);
                            _btnEnable(_objButtonSell, false);
                            _btnEnable(_objButtonUniqueCraft, true);
                        }
                        break;
                    // Mirrors the unique-material layout, with the immortal-blood exchange button
                    // as the only active action.
                    case DISPLAY_MODE.DM_IMMORTALDB_EXCHANGE_MATERIAL:
                        {
                            _objButtonEnchant.SetActive(false);
                            _objButtonEquip.SetActive(false);
                            _objButtonRelease.SetActive(false);
                            _objButtonExchange.SetActive(false);
                            _objButtonUniqueCraft.SetActive(false);

                            _objButtonUse.SetActive(true);
                            _objButtonSell.SetActive(true);
                            _objButtonLink.SetActive(true); // 다른 재료는 링크가 안되나, 유니크 재료는 링크 허용.
                            _objButtonExchangeImmortalDB.SetActive(true);

                            _btnEnable(_objButtonLink, false);
                            _btnEnable(_objButtonUse, false);
                            _btnEnable(_objButtonSell, false);
                            _btnEnable(_objButtonExchangeImmortalDB, true);
                        }
                        break;
                    // Release stays available for jewels in the box, socket stats are shown and
                    // the lock button is hidden.
                    case DISPLAY_MODE.DM_JEWELLERY_BOX:
                        {
                            _btnActive(true);

                            _objButtonEnchant.SetActive(false);
                            _objButtonEquip.SetActive(false);
                            _objButtonExchange.SetActive(false);
                            _btnEnable(_objButtonSell, false);
                            _btnEnable(_objButtonUse, false);
                            _btnEnable(_objButtonLink, false);

                            _bjSocketStats.SetActive(true);
                            _btnLock.SetActive(false);
                        }
                        break;
                    // Cost views show no actions.
                    case DISPLAY_MODE.DM_COST:
                        {
                            _btnActive(false);
                        }
                        break;
                }

                // Runs after the button setup so that every mode gets a fixed position.
                SetForcePosition(mode);

                // The clip region is as wide as the description label and 84 high, and the offset
                // is half of each. Example: width 314 gives a 314 by 84 region at offset (157,
                // -42). Width 464 gives offset (232, -42).
                _descScrollView.baseClipRegion = new Vector4(0, 0, _labelDesc1.width, 84);
                _descScrollView.clipOffset = new Vector2(_labelDesc1.width / 2, -42);
                // Both child panels draw one depth above the popup's own panel.
                _descScrollView.depth = GetComponent<UIPanel>().depth + 1;
                _infoPanel.depth = GetComponent<UIPanel>().depth + 1;

                var wnd = Singleton<Manager>.Instance;
                // Asks the manager to refresh the back shield, which reads GetDisplayInfo for the
                // current depth.
                wnd.RefreshShieldHelper(this);

                UIResolutionSupport.SetResolutionModify(gameObject);
            }

            /// <summary>
            /// Public so callers can reposition the popup without changing buttons. The potion and
            /// break-limit modes go to (112, 21), warehouse left to (-389, 21), warehouse right to
            /// (120, 21), and every other mode to (0, 0).
            /// </summary>
            public void SetForcePosition(DISPLAY_MODE mode)
            {
                switch (mode)
                {
                    case DISPLAY_MODE.DM_EQUIPED_POTION:
                    case DISPLAY_MODE.DM_HAVE_POTION:
                    case DISPLAY_MODE.DM_REGISTED_POTION:
                    case DISPLAY_MODE.DM_ITEMWORK_BREAKLIMIT:
                        transform.SetLocalPositionXY(OFFSET_X, OFFSET_Y);
                        break;
                    case DISPLAY_MODE.DM_WAREHOUSE_LEFT:
                        transform.SetLocalPositionXY(-389, OFFSET_Y);
                        break;
                    case DISPLAY_MODE.DM_WAREHOUSE_RIGHT:
                        transform.SetLocalPositionXY(120, OFFSET_Y);
                        break;
                    default:
                        transform.SetLocalPositionXY(0, 0);
                        break;
                }
            }

            /// <summary>
            /// Lets callers change the equip button after SetMode, including enabling it again
            /// after SetMode greyed it.
            /// </summary>
            public void ForceBtnEquipEnable(bool enable)
            {
                _btnEnable(_objButtonEquip, enable);
            }

            /// <summary>
            /// Lets callers set the unique-craft button's enabled state after SetMode.
            /// </summary>
            public void ForceBtnUniqueCraftEnable(bool enable)
            {
                _btnEnable(_objButtonUniqueCraft, enable);
            }

            /// <summary>
            /// Lets callers set the enchant button's enabled state after SetMode.
            /// </summary>
            public void ForceBtnEnchantEnable(bool enable)
            {
                _btnEnable(_objButtonEnchant, enable);
            }

            /// <summary>
            /// Greys or restores a button through ButtonHandler.IsEnabledWithColor while keeping it
            /// visible. Does nothing if the object has no ButtonHandler.
            /// </summary>
            private void _btnEnable(GameObject go, bool active)
            {
                ButtonHandler btn = go.GetComponent<ButtonHandler>();
                if (btn != null)
                {
                    btn.IsEnabledWithColor = active;
                }
            }

            /// <summary>
            /// Covers only the six common buttons. Enchant, unique craft and the immortal-blood
            /// exchange button are handled separately by SetMode.
            /// </summary>
            private void _btnActive(bool active)
            {
                _objButtonSell.SetActive(active);
                _objButtonEquip.SetActive(active);
                _objButtonRelease.SetActive(active);
                _objButtonUse.SetActive(active);
                _objButtonLink.SetActive(active);
                _objButtonExchange.SetActive(active);
            }


			void _SetSellButtonUI(bool isSellMode)
			{
				// Sets IsEnabled, not IsEnabledWithColor, and tints the sell sprite by hand
				// instead, white when selling is allowed and gray otherwise.
				_objButtonSell.GetComponent<ButtonHandler>().IsEnabled = isSellMode;

				// 이미지
				if (isSellMode)
				{
					m_texSellButton.color = Color.white;
				}
				else
				{
					m_texSellButton.color = Color.gray;
				}
			}

            /// <summary>
            /// Fills the popup from a real Item. When the item has no table row, it logs and
            /// returns, leaving the previous contents in place. The steps are: store the data and
            /// item, hide the lock button, set the collection button and badge, record the index,
            /// fill the slot and text, compute period state, then add jewel and unique or immortal
            /// material details.
            /// </summary>
            public void SetPotionDetailInfo(Item destItem)
            {
                PParam3.PParamData_One.Data_Item potionDataItem = destItem.Data;
                if (potionDataItem == null)
                {
                    Logger.error("없는 아이템이다 : {0}", destItem.PParamID);
                    return;
                }
                _itemData = potionDataItem;
                _currentItem = destItem;
                
                // Every item starts with the lock button hidden. Only _SetJewelInfo shows it
                // again.
                HideLockButtonObject(false);

                // 컬렉션 여부 검사
                bool isCollection = ItemHelper.IsCollectionItem(_currentItem.PParamID);
                // The collection button shows when the item belongs to any collection. The badge
                // shows only when it can be registered now.
                _btnCollection.SetActive(isCollection);

                // 컬렉션 뱃지 출력
                bool hasCollectionRegistInfo = Singleton<Account>.Instance.CollectionContainer.IsRegisterPossibleByPParamID(destItem.PParamID);
                _badgeCollection.SetActive(hasCollectionRegistInfo);

                _currentItemIdx = destItem.Idx;
                
                // Items without a real inventory index are kept as the dummy item, and the index
                // stays invalid, so the per-frame period refresh is skipped.
                if (_currentItemIdx == Constants.INVALID_ITEM_IDX)
                {
                    _dummyPotionItem = destItem;
                }

                // For power stones that are actually in the inventory, the slot shows the total
                // held across every stack with the same PParamID. Example: stacks of 3 and 5 show
                // 8. The use button is greyed for every power stone.
                int stack = destItem.ItemStack;
                if (destItem.MainCategory == global::PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem &&
                    destItem.MiddleCategory == global::PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_PowerStone)
                {
                    if(Singleton<Account>.Instance.ItemContainer.GetItemByIdx(destItem.Idx) != null)
                    {
                        stack = Singleton<Account>.Instance.ItemContainer.GetHaveTotalAmountByPParamId(destItem.PParamID);
                    }
                    _objButtonUse.GetComponent<ButtonHandler>().IsEnabledWithColor = false;
                }
                _itemInfoSlot.SetInfo(destItem.Data, stack);
                _itemInfoSlot.SetNowEquip(destItem.IsEquipped());

                // 이름/
                string strName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, potionDataItem.ID);
                SetPotionName(strName, potionDataItem.Grade);

                // 카테고리/
                // 쿨타임/
                if(destItem.MiddleCategory == global::PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Relic
                    && destItem.SubCategory == global::PParam3.PParamData_One.ItemSubCategory.IC_Sub_BasicRelic) // 유물
                {
                    SetRelicNeedTime(ItemHelper.GetRelicNeedTimeHour(potionDataItem.ID));
                }
                else
                {
                    SetPotionCooltime(destItem.getCooltime());
                }

                // 설명/
                string strDesc = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Desc, potionDataItem.ID);
                SetPotionDescription(strDesc);

                // 등급 설정
                SetPotionGrade(potionDataItem.Grade);

                // 아이템 서브카테고리
                _setSubCategoryName(destItem.SubCategory);

                // The belonging text comes from the table row and whether the item is already
                // bound. An empty result hides the label.
                _setBelongingState(ItemHelper.GetBelongingState(potionDataItem, destItem.IsBelongingDone()));

                // The end time comes from the item itself. ForTooltip is copied over only when the
                // item carries period info.
                _periodInfo = new ItemPeriodInfo()
                {
                    PeriodEndTime = destItem.GetPeriodEndTime()
                };

				if (destItem.GetPeridoInfo() != null)
				{
					_periodInfo.ForTooltip = destItem.GetPeridoInfo().ForTooltip;
				}

                // Fills the period label once now. After that, update keeps it current.
                _setPeriodTime(ItemHelper.GetPeriodItemRemainTime(potionDataItem, _periodInfo));

                // if: 기간제 아이템이면서 기간이 만료된 경우.
                if (destItem.IsPeriodEnd())
                {
                    _OnCallbackPeriodItemTimeEnd(null); //처음 기간 끝나기전에 툴팁보다보니 여기서 끄기
                }

				// Fail-prevent jewels only hide labels. Other jewels show lock state, enchant
				// level, broken state and stats.
				if (potionDataItem.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
				{
					if(potionDataItem.SubCategory == (int)PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_FailPrevent)
					{
						_SetFailPreventInfo(potionDataItem);
					}
					else
					{
						_SetJewelInfo(potionDataItem, destItem.EnchantLV,
							Logic.Jewellery.IsBroken(destItem), destItem.IsLock);
					}
				}

				// Finds a skill to describe the material. Unique-craft materials use their own
				// SkillID. Immortal dragon-blood materials scan the weapon-option table and take
				// the Skill of the first row whose ReferenceID equals the item ID. Both hide the
				// cooltime label. Other categories keep skillId 0.
				int skillId = 0;
				if (potionDataItem.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_uniquecraft_iteload)
				{
					_labelCooltime.gameObject.SetActive(false);
					skillId = potionDataItem.SkillID;
				}
				else if (potionDataItem.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_ImmortalDragonBlood_MWea)
				{
					_labelCooltime.gameObject.SetActive(false);
					var immortalWeaponDB = PParam.Instance.GetAllData_ImmortalDragonBloodWeaOption();
					foreach (var immortalWeapon in immortalWeaponDB)
					{
						if (immortalWeapon.Value.ReferenceID == potionDataItem.ID)
						{
							skillId = immortalWeapon.Value.Skill;
							break;
						}
					}
				}

				// The material title and description are shown only when the skill exists in the
				// skill table. A skillId of 0 leaves both labels hidden.
				if(skillId > 0)
				{
					if(PParam.Instance.GetData_Skill(skillId) != null)
					{
						var material_name = string.Format("[FFD908]{0}[-]", PO.StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, skillId));
						var material_info = PO.StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Desc, skillId);

						SetUniqueOrImmortalDBMaterial(material_name, material_info);
					}
				}
			}

            /// <summary>
            /// 아이템 툴 팁같은 요걸 사용합니다.(쿨타임, 제작정보, 버튼 같은 건 띄우지 않음.)
            /// </summary>
            public void SetPotionSimpleInfo(PParam3.PParamData_One.Data_Item itemData, int jewel_Enchant = 0)
            {
                // Fills the popup from a table row alone, without an Item. It leaves
                // _currentItemIdx unchanged, so the buttons and update keep acting on whatever
                // index was set before. The collection button is hidden and the count label shows
                // 0.
                _btnCollection.SetActive(false);
	            _itemInfoSlot.SetInfo(itemData);

                // 이름
                string strName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, itemData.ID);
                SetPotionName(strName, itemData.Grade);

                SetPotionAmount(0);

                // 설명
                string strDesc = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Desc, itemData.ID);
                SetPotionDescription(strDesc);
                SetPotionGrade(itemData.Grade);
                _setSubCategoryName((PParam3.PParamData_One.ItemSubCategory)itemData.SubCategory);
                _setBelongingState(ItemHelper.GetBelongingState(itemData, false));

                // Only ForTooltip is set, with no end time, so ItemHelper renders the tooltip form
                // of the period text.
                _periodInfo = new ItemPeriodInfo()
                {
                    ForTooltip = true
                };
                _setPeriodTime(ItemHelper.GetPeriodItemRemainTime(itemData, _periodInfo));

                // Skill items whose skill row exists show that skill's cooldown, divided by
                // DIVIDE_VALUE_INT, and return here. For them, _itemData is not set and the jewel
                // details are not filled.
                if (itemData.MainCategory == (int)PParam3.PParamData_One.ItemMainCategory.IC_Main_Skill)
                {
                    PParam3.PParamData_One.Data_Skill skillData = PParam.Instance.GetData_Skill(itemData.SkillID);
                    if (skillData != null)
                    {
                        SetPotionCooltime(skillData.Cooltime / Constants.DIVIDE_VALUE_INT);
                        return;
                    }
                }

                SetPotionCooltime(0);

                // Stored so that update and SetMode can read the row. Non-skill items and skill
                // items without a skill row reach this line.
                _itemData = itemData;
                
				// Without an Item, jewels are shown as not broken and unlocked, at the enchant
				// level the caller passes (0 by default).
				if (itemData.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
				{
					if (itemData.SubCategory == (int)PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_FailPrevent)
						_SetFailPreventInfo(itemData);
					else
						_SetJewelInfo(itemData, jewel_Enchant);
				}
			}

			/// <summary>
			/// Hides the cooltime, period and belonging labels and shows the lock button in the
			/// given state. Selling is greyed while the item is locked. The enchant level in the
			/// slot is colored by broken state, and the two stat lines come from the JewelleryStat
			/// row that matches the jewel ID and level.
			/// </summary>
			void _SetJewelInfo(PParam3.PParamData_One.Data_Item itemData, int enchantLV, bool isBroken=false, bool isLocked = false)
			{
				_labelCooltime.gameObject.SetActive(false);
				_labelPeriodTime.gameObject.SetActive(false);
				_labelBelongingState.gameObject.SetActive(false);
				_btnLock.gameObject.SetActive(true);
				SetLockButtonState(isLocked);

                var isEnableButton = !isLocked;
				var comp = _objButtonSell.GetComponent<ButtonHandler>();
                if (comp != null)
                {
				    comp.IsEnabledWithColor = isEnableButton;
                }

                if (isBroken)
					_itemInfoSlot.SetLabelEnchantJewelLevel(enchantLV, "FE5D5DFF");
                else
                    _itemInfoSlot.SetLabelEnchantJewelLevel(enchantLV, "FFFFFFFF");

				// Finds the first stat row where both the jewel ID and the enchant level match.
				// When none does, the stat labels keep their earlier text.
				var ds = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryStat>(
					PParam.Instance.GetAllData_JewelleryStat(), (v) => v.JewelleryID == itemData.ID && v.JewelleryLevel == enchantLV);

				string statName = string.Empty;
				string statValue = string.Empty; ;
				if (ds != null)
				{
					// A value label is left blank when its option value is 0 or less, while the
					// stat name is still written.
					Utility.GetStatNameAndValueToString((PParam3.PParamData_One._ID_StatInfo)ds.Option1, ds.Option1_Value, out statName, out statValue);
					if (_labelStat_1 != null && _labelStatValue_1 != null)
					{
						_labelStat_1.text = statName;
						_labelStatValue_1.text = ds.Option1_Value > 0 ? statValue : string.Empty;
					}

					Utility.GetStatNameAndValueToString((PParam3.PParamData_One._ID_StatInfo)ds.Option2, ds.Option2_Value, out statName, out statValue);
					if (_labelStat_2 != null && _labelStatValue_2 != null)
					{
						_labelStat_2.text = statName;
						_labelStatValue_2.text = ds.Option2_Value > 0 ? statValue : string.Empty;
					}
				}

				_labelBroken.gameObject.SetActive(isBroken);
			}

			/// <summary>
			/// Fail-prevent jewels have no cooldown, period or belonging display, so those three
			/// labels are hidden.
			/// </summary>
			void _SetFailPreventInfo(PParam3.PParamData_One.Data_Item itemData)
			{
				_labelCooltime.gameObject.SetActive(false);
				_labelPeriodTime.gameObject.SetActive(false);
				_labelBelongingState.gameObject.SetActive(false);
			}

			/// <summary>
			/// Shows a currency instead of an item. The slot is filled from the currency type with
			/// a count of 0, name and description come from the cost-type row, and cooldown and
			/// grade are cleared. Lock, period and belonging labels are not touched.
			/// </summary>
			public void SetCostInfo(CurrencyType type)
            {
                _itemInfoSlot.SetInfo((int)type, 0);

                PParam3.PParamData_One.Data_CostTypeInfo costInfo = CurrencyContainer.GetCostTypeInfo(type);

                SetPotionName(StringTable.GetString( costInfo.Name ),  0);
                SetPotionDescription(StringTable.GetString( costInfo.Desc ) );
                SetPotionCooltime(0.0f);
                SetPotionGrade(0);

                _setSubCategoryName(PParam3.PParamData_One.ItemSubCategory.IC_Sub_None);
                _btnCollection.SetActive(false);
            }

			/// <summary>
			/// Shows a title. It reads the player's title info, the title table row and the
			/// achievement linked to the title. The grade label is reused for the applied-grade
			/// header, its child "Label" gets the title bonus text for the title's category, and
			/// the sub-category label shows an achievement header and the achievement title on two
			/// lines.
			/// </summary>
			public void SetTitleInfo(int titleId)
			{
				TitleInfo titleInfo = Singleton<Account>.Instance.TitleContainer.GetTitleByID(titleId);
				PParam3.PParamData_One.Data_TitleData titleData = PParam.Instance.GetData_TitleData(titleInfo.ID);

				int achievementId = Singleton<Account>.Instance.AchievementContainer.FindAchievementIdByTitle(titleId);

				AchievementInfo achievementInfo = Singleton<Account>.Instance.AchievementContainer.GetAchievementInfo(achievementId);

				string iconName = Logic.Title.GetIconName(titleInfo.Category);
				_itemInfoSlot.SetIcon(iconName, false);
				_itemInfoSlot.SetCountLabel(0, "FFFFFFFF", false);

				// 이름
				string strName = PO.StringTable.GetString((int)PParam._Table_ID.TitleData, 0, titleData.ID);
				SetPotionName(strName, 0);
				SetPotionDescription(titleData.Desc);
				SetPotionCooltime(0);
				SetPotionGrade(0);

				// 등급을 적용 레벨 등급으로 변경
				_labelGrade.text = StringTable.GetString(_ID_TextTable.T_WIDGET_POTION_DETAIL_INFO_TITLE_GRADE);
				UILabel labelAppliedContentsGrade = Utility.findChildComponent<UILabel>(_labelGrade.gameObject, "Label");
				if (labelAppliedContentsGrade != null)
				{
					PParam3.PParamData_One.Data_TitleBonus titleBonus = PParam.FindData<int, PParam3.PParamData_One.Data_TitleBonus>(
						PParam.Instance.GetAllData_TitleBonus(), (v) => v.Category == titleInfo.Category);
					labelAppliedContentsGrade.text = StringTable.GetString((int)PParam._Table_ID.TitleBonus, 0, titleBonus.Index);
				}

				_labelSubCategory.text = string.Format("{0}\n{1}", StringTable.GetString(_ID_TextTable.T_WIDGET_POTION_DETAIL_INFO_ACHIEVEMENT), achievementInfo.Title);
				_btnCollection.SetActive(false);
			}

			/// <summary>
			/// Grade 0 clears the label and makes it white. Any other grade is turned into a
			/// zero-based index into Config.TxtGradeColors for the color, plus a localized grade
			/// name.
			/// </summary>
			public void SetPotionGrade(int grade)
            {
                if (grade == 0)
                {
                    _labelGrade.text = "";
                    _labelGrade.color = Utility.hexToColor("ffffff");
                    return;
                }

                int nGrade = ItemHelper.GetItemGradeNumberZeroBase((PParam3.PParamData_One.ItemGrade)grade);
                string strColor = Config.TxtGradeColors[nGrade];
                string strGrade = ItemHelper.GetStringGrade((PParam3.PParamData_One.ItemGrade)grade);

                _labelGrade.text = strGrade;
                _labelGrade.color = Utility.hexToColor(strColor);
            }

            /// <summary>
            /// 아이템 이름을 설정한다.
            /// </summary>
            public void SetPotionName(string name, int grade)
            {
                // Unlike SetPotionGrade, grade 0 also goes through GetItemGradeNumberZeroBase
                // here, so cost and title names take their color from the grade color table.
                int nGrade = ItemHelper.GetItemGradeNumberZeroBase((PParam3.PParamData_One.ItemGrade)grade);
                string strColor = Config.TxtGradeColors[nGrade];

                _labelItemName.text = name;
                _labelItemName.color = Utility.hexToColor(strColor);
            }

            /// <summary>
            /// 남은 시간을 설정한다.
            /// </summary>
            public void SetRelicNeedTime(int remainTime)
            {
                // Writes a header into the cooltime label and the value into its "LabelValue"
                // child. Example: 12 becomes the number wrapped in color markup, followed by the
                // localized hour word.
                _labelCooltime.text = PO.StringTable.GetString(_ID_TextTable.T_WINDOW_RELIC_OPEN_TIME);

                string strTime = string.Format("[ff8a00]{0}[-]{1}", remainTime, PO.StringTable.GetString(_ID_TextTable.T_COMMON_HOUR));
                Utility.SetLabelValue(_labelCooltime, "LabelValue", strTime);
            }

            /// <summary>
            /// 물약 수량을 설정한다.
            /// </summary>
            public void SetPotionAmount(int amount)
            {
                // Guarded because the slot is created only in Awake.
                if (_itemInfoSlot != null)
                {
                    _itemInfoSlot.SetCountLabel(amount, "FFFFFFFF");
                }
            }

            /// <summary>
            /// 물약 설명을 설정한다.
            /// </summary>
            public void SetPotionDescription(string desc)
            {
                _labelDesc1.text = desc;
            }

            /// <summary>
            /// 물약 쿨타임을 설정한다.
            /// </summary>
            /// <remarks>0 이면 표시하지 않음.</remarks>
            public void SetPotionCooltime(float coolTime)
            {
                // A cooldown of 0 or less hides the label. A positive value shows the header and
                // the time formatted by Utility.GetRemainTime.
                if (coolTime <= 0.0f)
                {
                    _labelCooltime.gameObject.SetActive(false);
                    return;
                }

                _labelCooltime.gameObject.SetActive(true);
                _labelCooltime.text = PO.StringTable.GetString(_ID_TextTable.T_COMMON_COOLTIME);

                Utility.SetLabelValue(_labelCooltime, "LabelValue", Utility.GetRemainTime(coolTime));
            }

            /// <summary>
            /// 아이템 사용
            /// </summary>
            public void _SetLabelPotionUse()
            {
                // Puts the localized "use" text on the use button label.
                m_labelUse.text = PO.StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_POTION_USE);
            }

            public UIBackShield.DisplayInfo GetDisplayInfo()
            {
                // The shield sits at the popup panel's depth and is visible (AlphaZero false).
                // Touching it destroys this popup through WorldMainUI, bypassing OnTouchEscapeKey,
                // so the close callback then fires from OnDestroy.
                var panel = GetComponent<UIPanel>();
                return new UIBackShield.DisplayInfo
                {
                    Depth        = panel.depth,
                    AlphaZero    = false,
                    CallbackTouch = delegate()
                    {
                        var mainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
                        mainUI.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, gameObject.name);
                    }
                };
            }

            private void _setSubCategoryName(PParam3.PParamData_One.ItemSubCategory sub)
            {
                // IC_Sub_None shows an empty sub-category. Every other value is looked up as
                // localized text.
                _labelSubCategory.text = (sub == PParam3.PParamData_One.ItemSubCategory.IC_Sub_None) ? "" : ItemHelper.GetStringItemSubCategory(sub);
            }


            /// <summary>
            /// 판매 버튼
            /// </summary>
            void OnTouchSell(ButtonHandler touchedButton)
            {
                // Fetches the live item by index. The default amount is the whole stack. For
                // jewels, while the jewellery window's Enchant tab is on top, the amount is the
                // count selected in that window.
                Item currentItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(_currentItemIdx);

                int sellAmount = currentItem.ItemStack;
                if (currentItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery) // 보석이면
                {
                    var wndMain = SingletonMB<PO.World>.Instance.getMainUI();
                    if (wndMain != null)
                    {
                        var jewellryWindow = wndMain.GetWindowManager().GetTopWindow() as WinJewellery;
                        if (jewellryWindow != null && jewellryWindow.CurrentMenuCategory == WinJewellery.eMenuTabCategory.Enchant)// 보석 합성
                        {
                            sellAmount = jewellryWindow.GetSelectCount(currentItem.Idx);
                        }
                    }
                }

                // An amount of 0 or 1 goes straight to confirmation. Larger amounts close this
                // popup and the comparison popups, then open the amount selector capped at that
                // amount, and the chosen value comes back to _sellItem. Example: a stack of 5
                // opens a selector with a maximum of 5.
                if (sellAmount < 2)
                {
                    _sellItem(sellAmount);
                    return;
                }

                _closeWidgetItemInfo();
                OnTouchEscapeKey();
                var wnd = SingletonMB<PO.World>.Instance.getMainUI().GetWindow<WinAmountSelector>(WinID.AmountSelector);
                wnd.Open(WinID.NONE, true);
                wnd.SetMaxValue(sellAmount);
                wnd.SetItemInfo(currentItem);
                wnd.SetCallbackTouchOK(_sellItem);

                string title = StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SELL_ITEM);
                string guide = StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_AMOUNTSELECTOR_GUIDE);
                string selector_title = StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_AMOUNTSELECTOR_AMOUNT);
                wnd.SetTitle(title, guide, string.Empty, selector_title);
            }

            /// <summary>
            /// Runs directly or from the amount selector. It re-fetches the item and stops if the
            /// item is gone. It then shows a cost message box with the gold total and sends the
            /// sell request only when confirmed. Cancel does nothing.
            /// </summary>
            void _sellItem(int sellAmount)
            {
                Item currentItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(_currentItemIdx);
                if(currentItem == null)
                {
                    return;
                }

                // Grade 2 and up, relic boxes and jewels enchanted above level 0 get a message
                // naming the item in its grade color. All others get the generic sell question.
                bool isBigPrice = 2 <= currentItem.Data.Grade; // 800G이상 보석은 예외 고급이상
                bool isEnchantJewel = false;
                if (currentItem.MiddleCategory == global::PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
                {
                    isEnchantJewel = 0 < currentItem.EnchantLV;
                }
                bool IsRelicBox = currentItem.SubCategory == global::PParam3.PParamData_One.ItemSubCategory.IC_Sub_RelicItemBox;

                // The total is the unit sell price times the amount. Example: price 150 and amount
                // 4 gives 600 gold.
                int totalGold = (currentItem.Data.SellGoldPrice * sellAmount);
                string message = string.Empty;
                if (isBigPrice || IsRelicBox || isEnchantJewel)
                {
                    int gardeIndex = ItemHelper.GetItemGradeNumberZeroBase((PParam3.PParamData_One.ItemGrade)currentItem.Data.Grade);
                    string itemName = PO.StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, currentItem.Data.ID);
                    string name = string.Format("[{0}]{1}[-]", Config.TxtGradeColors[gardeIndex], itemName);
                    message = PO.StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_ITEM_INFO, name);
                }
                else
                    message = PO.StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_QUESTION);
                MessageBoxUseCost msg_box = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost, "SndUI_Popup_01", 6, true);
                msg_box.setTitle(StringTable.GetString(_ID_TextTable.T_WINDOW_BAG_SELL_ITEM));
                msg_box.init(CurrencyType.Gold, totalGold, message);

                // The confirm delegate captures the item and amount from this call, so the request
                // uses them even after this popup is gone.
                msg_box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), delegate ()
                {
                    Logic.Items.RequestSellItem(currentItem.Idx, sellAmount);
                });
                msg_box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL), null);
            }

            /// <summary>
            /// 장착 버튼
            /// </summary>
            void OnTouchEquip(ButtonHandler touchedButton)
            {
                // Picks the action by item category: relic registration, break-limit registration,
                // growth-material registration, jewel placement in the jewellery window, or normal
                // equipping from the bag.
                Item currentItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(_currentItemIdx);

                //유물 상자이면 
                if (currentItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Relic
                    && currentItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_BasicRelic)
                {
                    // A result of -1 and a result of -2 each show their own relic-slot error
                    // message (not enough slots, slots full) and close the "_Have" popup without
                    // sending a request.
                    int firstEmptyIndex = Singleton<Account>.Instance.ItemContainer.GetFirstEmptyRelicRegisterIndexForServer();
                    if(firstEmptyIndex == -1)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show(PO.StringTable.GetString(_ID_TextTable.T_WINDOW_RELIC_RELIC_REGISTER), PO.StringTable.GetString(_ID_TextTable.T_WINDOW_RELIC_REGISTER_ERROR_SLOT_NOT_ENOUGH));
                        var mainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
                        mainUI.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Have");
                        return;
                    }
                    else if (firstEmptyIndex == -2)
                    {
                        SingletonMB <PO.UI.MessageBoxManager>.Instance.Show(PO.StringTable.GetString(_ID_TextTable.T_WINDOW_RELIC_RELIC_REGISTER), PO.StringTable.GetString(_ID_TextTable.T_WINDOW_RELIC_REGISTER_ERROR_SLOT_FULL));
                        var mainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
                        mainUI.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Have");
                        return;
                    }

                    // A free slot index leads to a request to start the relic's timer, and then
                    // the "_Have" popup is closed.
                    Logic.Items.RequestSetTimeInItmeSlot(currentItem.Idx);
                    var mainUI2 = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
                    mainUI2.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Have");
                }
                else if(currentItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker)
                {
                    // Registers the break-limit item in the item-work window, then closes the
                    // comparison popups and this one.
                    var wndMain = SingletonMB<PO.World>.Instance.getMainUI();
                    if (wndMain != null)
                    {
                        (wndMain.GetWindow(WinID.ItemWork) as WinItemWork).RegisterItem(currentItem);
                        _closeWidgetItemInfo();
                        OnTouchEscapeKey();
                    }
                }
                else if (currentItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_GrowthExpMaterial_Wea ||
                         currentItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_GrowthExpMaterial_Arm ||
                         currentItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_GrowthExpMaterial_Acc ||
                         currentItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_GrowthExpMaterial_Brooch)
                {
                    // The four growth-experience material types register in the equip-growth
                    // window in the same way.
                    var wndMain = SingletonMB<PO.World>.Instance.getMainUI();
                    if (wndMain != null)
                    {
                        (wndMain.GetWindow(WinID.EquipGrowth) as WinEquipGrowth).RegisterItem(currentItem);
                        _closeWidgetItemInfo();
                        OnTouchEscapeKey();
                    }
                }
				else if (currentItem.Data.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery)
				{
					var wndMain = SingletonMB<World>.Instance.getMainUI();
					if (wndMain != null)
					{
						// Inside the jewellery window, the action depends on its tab: the Equip
						// and JewelleryBox tabs insert the jewel, the Enchant tab sets it as the
						// enchant socket, and the Compose tab does nothing. The "_Have" popup
						// closes in every case, even when that window is not on top.
						var jewellryWindow = wndMain.GetWindowManager().GetTopWindow() as WinJewellery;
						if (jewellryWindow != null)
						{
							if (jewellryWindow.CurrentMenuCategory == WinJewellery.eMenuTabCategory.Equip)// 보석 장착
								jewellryWindow.InsertJewel(currentItem.Idx, WinJewellery.eMenuTabCategory.Equip);
							else if (jewellryWindow.CurrentMenuCategory == WinJewellery.eMenuTabCategory.Enchant)// 보석 합성
								Logic.Jewellery.SetEnchantSocketInfo(currentItem);
							else if (jewellryWindow.CurrentMenuCategory == WinJewellery.eMenuTabCategory.Compose)
							{
							}
							else if (jewellryWindow.CurrentMenuCategory == WinJewellery.eMenuTabCategory.JewelleryBox)
							{
								jewellryWindow.InsertJewel(currentItem.Idx, WinJewellery.eMenuTabCategory.JewelleryBox);
							}
						}
					}
					var mainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
					mainUI.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Have");
				}
                else
                {
                    // 착용 파츠 제한 적용
                    bool isEnableEquip = ItemHelper.IsEnableEquip((PParam3.PParamData_One._ID_Item)currentItem.PParamID, Singleton<Account>.Instance.CurrentHeroID);

                    // A class that cannot wear the item gets a notice, and the popup stays open.
                    if (isEnableEquip == false)
                    {

                        string messageTitle = StringTable.GetString(_ID_TextTable.T_COMMON_NOTICE);
                        string messageDesc = StringTable.GetString(_ID_TextTable.T_MESSAGE_BOX_NOT_FOR_CLASS);

                        SingletonMB<MessageBoxManager>.Instance.Show(messageTitle, messageDesc);
                        return;
                    }

                    WinBag window = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinBag>(WinID.Bag);

                    // Equips through the bag, refreshes the bag, then closes this popup.
                    window.EquipItem(currentItem);

                    window.RefreshInvenInfos();
                    window.RefreshConsumeEquipment();
                    OnTouchEscapeKey();

                    // When this was the owned-item popup, the popup of the currently equipped item
                    // is closed too, since it no longer matches.
                    if (_mode == DISPLAY_MODE.DM_HAVE_POTION)
                    {
                        var wndMain = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
                        if(wndMain.GetUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Equip") != null)
                        {
                            wndMain.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Equip");
                        }
                    }
                }

            }

            /// <summary>
            /// 해제 버튼
            /// </summary>
            void OnTouchRelease(ButtonHandler touchedButton)
            {
                // Inside the jewellery window's JewelleryBox tab, the jewel is released only if a
                // box slot holds this exact index. If none does, nothing happens and the popup
                // stays open.
                var wndMain = SingletonMB<PO.World>.Instance.getMainUI();
                var jewellryWindow = wndMain.GetWindowManager().GetTopWindow() as WinJewellery;
                if (jewellryWindow != null && jewellryWindow.CurrentMenuCategory == WinJewellery.eMenuTabCategory.JewelleryBox)
                {
                    if (Singleton<Account>.Instance.ItemContainer.JewelleryBoxSlotDatas.Exists(v => v.jewelleryItemData.ItemIdx == _currentItemIdx))
                    {
                        jewellryWindow.ReleaseEquippedJewellery(_currentItemIdx);
                        OnTouchEscapeKey();
                    }
                }
                else
                {
                    // Otherwise the bag releases the pocket item by the slot's table ID, not by
                    // inventory index. The index and dummy item are then reset before closing.
                    WinBag window = (WinBag)Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.Bag);

                    window.ReleasePocketItem((PParam3.PParamData_One._ID_Item)_itemInfoSlot.GetItemID());

                    window.RefreshInvenInfos();
                    window.RefreshConsumeEquipment();
                    _currentItemIdx = Constants.INVALID_ITEM_IDX;
                    _dummyPotionItem = null;
                    OnTouchEscapeKey();
                }
            }

            /// <summary>
            /// 사용 버튼
            /// </summary>
            void OnTouchUse(ButtonHandler touchedButton)
            {
                // Does nothing when the item is gone or its table ID is still on cooldown.
                Item currentItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(_currentItemIdx);
                if (currentItem == null)
                {
                    return;
                }

                if(Singleton<CooltimeManager>.Instance.HasCoolTime(currentItem.PParamID))
                {
                    return;
                }

                if (currentItem.MainCategory == global::PParam3.PParamData_One.ItemMainCategory.IC_Main_UseItem)
                {
                    // Use items go through the hero controller. When the use completes, the
                    // callback looks up the unnamed MIDDLE-layer detail popup and closes it if it
                    // shows the same index or the same table ID.
                    Singleton<PO.HeroController>.Instance.UseItemFromBag(currentItem, (item) =>
                    {
                        PotionDetailInfo ui = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "");
                        if(ui != null)
                        {
                            if (ui._currentItemIdx == item.Idx || ui._currentItem.PParamID == item.PParamID)
                            {
                                Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "");
                            }
                        }
                    });
                }
                else if (currentItem.MainCategory == global::PParam3.PParamData_One.ItemMainCategory.IC_Main_Consume)
                {
                    // Customizing and rename tickets send their request and leave the popup open.
                    // Ether and skill-reset tickets close the popups first.
                    if (currentItem.SubCategory == global::PParam3.PParamData_One.ItemSubCategory.IC_Sub_Hero_CustomizingTicket)
                    {
                        Logic.Items.ReqUseChangeCustomizingItem();
                    }
                    else if (currentItem.SubCategory == global::PParam3.PParamData_One.ItemSubCategory.IC_Sub_Hero_RenameTicket)
                    {
                        Logic.Items.ReqUseChangeHeroName();
                    }
                    else if (currentItem.SubCategory == global::PParam3.PParamData_One.ItemSubCategory.IC_Sub_Charge_Wing_Ether)
                    {
                        _closeWidgetItemInfo();
                        OnTouchEscapeKey();

                        Logic.Items.ReqUseItemEther(currentItem);
                    }
                    else if (currentItem.SubCategory == global::PParam3.PParamData_One.ItemSubCategory.IC_Sub_SP_Reset_Ticket)
                    {
                        _closeWidgetItemInfo();
                        OnTouchEscapeKey();

                        Logic.Items.ReqUseItemResetSkillLevel();
                    }
                    else
                    {
                        var wndMain = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
                        var bag = wndMain.GetWindow<WinBag>(WinID.Bag);
                        // Other consumables first try the reward-choice widget. If it opens, the
                        // popups close.
                        if (bag.OpenRewardChoiceWig(currentItem.Idx))
                        {
                            _closeWidgetItemInfo();
                            OnTouchEscapeKey();
                        }
                        else if (currentItem.ItemStack == 1)
                        {
                            Logic.Items.RequestOpenUnknownBox(0, currentItem.Idx, 1, () =>
                            {
                                if ((Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "") != null))
                                {
                                    Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "");
                                }
                            });
                        }
                        else
                        {
                            // Larger stacks open the amount selector, starting at 1 and capped at
                            // the stack size, and the chosen amount goes to _useItem.
                            _closeWidgetItemInfo();
                            OnTouchEscapeKey();

                            var amountWin = SingletonMB<PO.World>.Instance.getMainUI().GetWindow<WinAmountSelector>(WinID.AmountSelector);
                            amountWin.Open(WinID.NONE, true);
                            amountWin.SetMaxValue(currentItem.ItemStack);
                            amountWin.SetItemInfo(currentItem);
                            amountWin.SetCallbackTouchOK(_useItem);
                            amountWin.SetAmount(1);

                            string title = StringTable.GetString(_ID_TextTable.T_WINDOW_AMOUNT_SELECTOR_LABEL_AMOUNT);
                            string guide = "";
                            var selector_title = StringTable.GetString(_ID_TextTable.T_WINDOW_AMOUNT_SELECTOR_LABEL_AMOUNT);
                            amountWin.SetTitle(title, guide, string.Empty, selector_title);
                        }
                    }
                }
            }

            /// <summary>
            /// 강화 버튼
            /// </summary>
            void OnTouchEnchant(ButtonHandler touchedButton)
            {
                // If the jewellery window is on top, it is reopened on the Enchant tab with this
                // jewel inserted. Otherwise the jewellery window is opened first and the same
                // steps follow. This popup is not closed here.
                var wndMain = SingletonMB<PO.World>.Instance.getMainUI();
                if (wndMain != null)
                {
                    var jewellryWindow = wndMain.GetWindowManager().GetTopWindow() as WinJewellery;
                    if (jewellryWindow != null)
                    {
                        jewellryWindow.ReOpen();
                        jewellryWindow.InitGotoWidow(_currentItem.Idx, WinJewellery.eMenuTabCategory.Enchant, WinJewellery.eTabCategory.Jewel);
                        jewellryWindow.ChangeTabCategory(WinJewellery.eMenuTabCategory.Enchant, true);
                        jewellryWindow.InsertJewel(_currentItemIdx, WinJewellery.eMenuTabCategory.Enchant);
                    }
                    else
                    {
                        var wind = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.Jewellery);
                        if(wind != null)
                        {
                            wind.Open(WinID.NONE, true);
                            jewellryWindow = wind as WinJewellery;
                            jewellryWindow.InitGotoWidow(_currentItem.Idx, WinJewellery.eMenuTabCategory.Enchant, WinJewellery.eTabCategory.Jewel);
                            jewellryWindow.ChangeTabCategory(WinJewellery.eMenuTabCategory.Enchant, true);
                            jewellryWindow.InsertJewel(_currentItemIdx, WinJewellery.eMenuTabCategory.Enchant);
                        }
                    }
                }
            }

            /// <summary>
            /// Sends the box-open request for the stored index with the amount chosen in the
            /// selector.
            /// </summary>
            private void _useItem(int stack)
            {
                Logic.Items.RequestOpenUnknownBox(0, _currentItemIdx, stack);
            }


            /// <summary>
            /// 교환 버튼 
            /// </summary>
            void OnTouchExchange(ButtonHandler touchedButton)
            {
                // Does nothing when the item is no longer in the inventory.
                Item currentItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(_currentItemIdx);
                if (currentItem != null)
                {
                    Logic.Logic_Exchange.OpenViaToolTip(currentItem);
                }
            }

            /// <summary>
            /// 유니크 제작 버튼
            /// </summary>
            void OnTouchUniqueCraft(ButtonHandler touchedButton)
            {
                // This popup closes first. The comparison popups close only when the item-work
                // window opens on the unique-craft tab.
                OnTouchEscapeKey();
                if (Logic.Items.OpenItemWorkWindow(WinItemWork.eTabCategory.UniqueCraft, _currentItem))
                {
                    _closeWidgetItemInfo();
                }
            }

            void OnTouchExchangeImmortalDB(ButtonHandler touchedButton)
            {
                // Closes this popup and registers the shown item in the exchange window.
                OnTouchEscapeKey();
                var exchangeWin = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinExchange>(WinID.Exchange);
                exchangeWin.RegisterItem(_currentItem);
            }
            
            void OnTouchLink(ButtonHandler touchedButton)
            {
                // Stops if the item is gone. The description shows the chat link string built from
                // the table row and the enchant level.
                Item item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(_currentItemIdx);
                if (item == null)
                {
                    return;
                }

                var data_item = PParam.Instance.GetData_Item(item.Data.ID);

                MessageBoxChatChannelSelect msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxChatChannelSelect>(eMessageBox.ChatChannelSelect, "SndUI_Popup_01", 6, true);
                msgBox.setTitleAndDesc(StringTable.GetString(_ID_TextTable.T_WINDOW_CHAT_ITEM_LINK_CHANNEL_SELECT_TITLE), string.Format(StringTable.GetString(_ID_TextTable.T_WINDOW_CHAT_ITEM_LINK_CHANNEL_SELECT_DESC), ChatManager.ConvertItemLinkString(data_item, item.EnchantLV)));
                msgBox.Init();

                // While the relic window is active, the message box panel switches to sorting
                // order so it draws on top, and both buttons switch it back. Otherwise only the
                // confirm button is set, and it sends the link to the channel chosen in the box.
                if (Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.Relic).IsActive())
                {
                    UIPanel panel = msgBox.GetComponentInChildren<UIPanel>();
                    panel.useSortingOrder = true;

                    msgBox.setButtonInfo(MessageBox.ButtonType._1, delegate () {
                        Singleton<ChatManager>.Instance.SendItemLink(item, msgBox.ChatMegType);
                        panel.useSortingOrder = false;
                    });

                    msgBox.setButtonInfo(MessageBox.ButtonType._2, delegate () {
                        panel.useSortingOrder = false;
                    });
                }
                else
                {
                    msgBox.setButtonInfo(MessageBox.ButtonType._1, delegate () {
                        Singleton<ChatManager>.Instance.SendItemLink(item, msgBox.ChatMegType);
                    });
                }
            }

            private void _OnCallbackPeriodItemTimeEnd(Item endItem)
            {
                // Greys equip, release and use. The ended item is not inspected, so any call greys
                // these three buttons. SetPotionDetailInfo also calls this with null for an item
                // that is already expired.
                ButtonHandler btn = _objButtonEquip.GetComponent<ButtonHandler>();
                if (btn != null)
                {
                    btn.IsEnabledWithColor = false;
                }

                btn = _objButtonRelease.GetComponent<ButtonHandler>();
                if (btn != null)
                {
                    btn.IsEnabledWithColor = false;
                }

                btn = _objButtonUse.GetComponent<ButtonHandler>();
                if (btn != null)
                {
                    btn.IsEnabledWithColor = false;
                }                
            }

            /// <summary>
            /// Returns the stored index, which is invalid or 0 when no real item was set.
            /// </summary>
            public long GetItemIDX()
            {
                return _currentItemIdx;
            }

            /// <summary>
            /// An empty string hides the label. Any other text shows it, along with the
            /// _objExchange group that holds it. Does nothing when the label is not assigned.
            /// </summary>
            private void _setPeriodTime(string time)
            {
                if (_labelPeriodTime == null)
                {
                    return;
                }
                if (time == "")
                {
                    _labelPeriodTime.gameObject.SetActive(false);
                    return;
                }
                _labelPeriodTime.gameObject.SetActive(true);
                _labelPeriodTime.text = time;
                _objExchange.SetActive(true);
            }

            /// <summary>
            /// Works like _setPeriodTime: empty text hides the label, and any other text shows it
            /// along with the _objExchange group.
            /// </summary>
            private void _setBelongingState(string state)
            {
                if (_labelBelongingState == null)
                {
                    return;
                }
                if (state == "")
                {
                    _labelBelongingState.gameObject.SetActive(false);
                    return;
                }
                _labelBelongingState.gameObject.SetActive(true);
                _labelBelongingState.text = state;
                _objExchange.SetActive(true);
            }

            /// <summary>
            /// Title and description are handled separately. An empty part leaves its label as it
            /// was, which is hidden after Awake.
            /// </summary>
            public void SetUniqueOrImmortalDBMaterial(string title, string desc)
            {
                if (string.IsNullOrEmpty(title) == false && _label_UniqueMaterialTitle != null)
                {
                    _label_UniqueMaterialTitle.gameObject.SetActive(true);
                    _label_UniqueMaterialTitle.text = title;
                }                

                if (string.IsNullOrEmpty(desc) == false && _label_UniqueMaterialDesc != null)
                {
                    _label_UniqueMaterialDesc.gameObject.SetActive(true);
                    _label_UniqueMaterialDesc.text = desc;
                }
                
            }
			private void _OnTouchCollectionButton(Item destItem)
			{
				// Shows a scrollable box of this item's collection progress, titled with the item
				// name.
				List<CollectionProgressInfo> CollectProgressInfoList = Singleton<Account>.Instance.CollectionContainer.GetCollectionProgressInfoByPParamID(destItem.PParamID);
				foreach (CollectionProgressInfo progressInfo in CollectProgressInfoList)
				{
				}

				// 메시지 박스 오픈
				var msg_box = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxScrollCollectionProgress>(eMessageBox.CollectionProgress, "SndUI_Popup_01", 6, true);
				msg_box.setTitle(StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, destItem.PParamID));

				// 클릭시
				msg_box.Input_Datas(CollectProgressInfoList, (slot) =>
				{
					var PData = slot.P_Data.PParamData;

					// 메시지박스 닫기
					// 컬렉션창 그룹창 닫기
					msg_box.Close();
					SingletonMB<PO.World>.Instance.getMainUI().GetWindowManager().CloseWindowAll();

					// 컬렉션 오픈
					WindowBase window_base = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.Collection);
					if (window_base != null)
					{
						window_base.Open(WinID.NONE, true);
					}

					WorldMainUI wndMain = SingletonMB<PO.World>.Instance.getMainUI();
					WinCollectionDetail wnd = null;
					if (wndMain != null)
					{
						wnd = wndMain.GetWindow<WinCollectionDetail>(WinID.Collection_Detail);
					}
					else    // 이건 천막 진입하자마자 트리거 걸 경우만 탈듯
					{
						// Falls back to the test widget host when there is no main UI.
						wnd = UITestMain_Widget.Instance.GetNextOpenWindow(WinID.Collection_Detail) as WinCollectionDetail;
					}
					wnd.Open(WinID.Collection, true);

					wnd.OpenCategory((PParam3.PParamData_One.CollectionType)PData.CollectionType, (PParam3.PParamData_One.SubCategoryType)PData.SubCategoryType, destItem.PParamID);

					PParam3.PParamData_One.SubCategoryType subCategoryType = (PParam3.PParamData_One.SubCategoryType)PData.SubCategoryType;
					wnd.ChangeSubCategory(subCategoryType);
					wnd.ChangeTabManually(subCategoryType);

					wnd.MoveSlot(slot.P_Data);
				});
			}
			private void _OnTouchLockButton(Item destItem)
			{
				// Ignores clicks when no item is set. Locked items need a yes/no confirmation
				// before the unlock request. Unlocked items send the lock request at once. Both
				// requests pass whether the item is a jewel.
				if (destItem == null)
					return;
				bool isJewel = destItem.Data.MiddleCategory == (int)PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery;

				// 품목에 있는지 확인하고.
				if (destItem.IsLock == true)
				{
					// 해지 메세지 출력.
					string item_name = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, destItem.PParamID);
					string title_msg = StringTable.GetString(165698); // "아이템 잠금 해제"
					string desc_msg = string.Format(StringTable.GetString(165699), ItemHelper.GetItemGradeToColorHex(destItem.Data.Grade), item_name);
					SingletonMB<MessageBoxManager>.Instance.Show(title_msg, desc_msg, eMessageBox.YesNo).setButtonInfo(MessageBox.ButtonType._1, delegate ()
					{
                        if (destItem != null)
                        {
                            Logic.Items.RequestLockItemsInInventory(false, destItem.Idx, gameObject.name, isJewel);
                        }
                    });
				}
                else
                    Logic.Items.RequestLockItemsInInventory(true, destItem.Idx, name, isJewel);
			}
			/// <summary>
			/// Switches the lock button sprite and mirrors the lock state on the item slot.
			/// </summary>
			public void SetLockButtonState(bool isLock)
			{
				if (isLock)
				{
					_btnLock.GetComponent<UISprite>().spriteName = "button_lock_on";
				}
				else
				{
					_btnLock.GetComponent<UISprite>().spriteName = "button_lock_off";
				}

				// 착용 창의 잠금 표시도 변경되도록.
				if (_itemInfoSlot != null)
					_itemInfoSlot.SetLock(isLock);
			}

			public void RunLockButtonCooltime()
			{
				// Starts the one-second cooldown: the lock button is disabled and the cover is
				// full until update drains it to 0.
				_lockRemainCoolTime = LockCoolTime;
				_btnLock.GetComponent<ButtonHandler>().IsEnabled = false;
				_textureLockCoolCover.fillAmount = 1.0f;
			}

			// 0 ~ 1 사이 값으로
			private void _SetLockButtonCooltimeAmount(float amount)
			{
				// Expects a value from 0 to 1. The button is enabled again only when the amount is
				// approximately 0.
				_textureLockCoolCover.fillAmount = amount;

				if (Mathf.Approximately(amount, 0.0f))
				{
					_btnLock.GetComponent<ButtonHandler>().IsEnabled = true;
				}
				else
				{
					_btnLock.GetComponent<ButtonHandler>().IsEnabled = false;
				}
			}

			public void SetRefreshCallback(Action callback)
			{
				// Replaces any earlier callback. OnRecvItemLock invokes it after a lock change.
				_refreshCallback = callback;
			}

			public void OnRecvItemLock(Item updatedItem)
			{
				// Selling follows the new lock state, but an equipped jewel stays greyed. Inside
				// the jewellery window's Enchant tab, sell and enchant are greyed whatever the
				// lock state. In the jewellery window's other tabs, the sell button is left as it
				// was.
				bool isShow = !updatedItem.IsLock;
				var comp = _objButtonSell.GetComponent<ButtonHandler>();
				if (comp != null)
				{
					if(updatedItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_jewellery
						&& updatedItem.IsEquipped())
					{
						isShow = false;
					}

					var wndMain = SingletonMB<PO.World>.Instance.getMainUI();
					var jewellryWindow = wndMain.GetWindowManager().GetTopWindow() as WinJewellery;
					if(jewellryWindow != null)
					{
						if(jewellryWindow.CurrentMenuCategory == WinJewellery.eMenuTabCategory.Enchant)
						{
							comp.IsEnabledWithColor = false;
							_btnEnable(_objButtonEnchant, false);
						}
					}
					else
					{
						comp.IsEnabledWithColor = isShow;
					}
				}
				// After updating the sprite, the cooldown starts and the refresh callback fires,
				// if set.
				SetLockButtonState(updatedItem.IsLock);
				RunLockButtonCooltime();

				// 모든 아이템을 보여주고 있으니.. 갱신 처리는 하지 않고..
				// 잠금처리 자체만 UI 에서 체크
				if (_refreshCallback != null)
					_refreshCallback();
			}

			public bool IsLockTargetItem(long idx)
			{
				// True only for a real index (above 0) equal to the one shown. Example: idx 0
				// never matches, even when nothing is shown.
				if (0 < _currentItemIdx && _currentItemIdx == idx)
				{
					return true;
				}
				return false;
			}

            /// <summary>
            /// The default argument hides the lock button. Passing true shows it.
            /// </summary>
            public void HideLockButtonObject(bool enable = false)
			{
                if(_btnLock != null)
                {
                    _btnLock.SetActive(enable);
                }
            }

            /// <summary>
            /// Reads the lock state from the item slot, which SetLockButtonState keeps in step.
            /// </summary>
            public bool IsLocked()
            {
                return _itemInfoSlot.IsLocked();
            }

            /// <summary>
            /// A game-server reconnect closes the popup. A disconnect leaves it open.
            /// </summary>
            public void OnReconnectedGameServer()
            {
                OnTouchEscapeKey();
            }

            public void OnDisconnectedGameServer()
            {
                // 접속 끊김은 무시
            }
        }
    }
}
