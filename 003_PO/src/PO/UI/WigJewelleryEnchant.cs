/*
 * Drives a jewel enchant panel with a target socket, a material side and a correction side; each
 * side holds a list of items and a parallel list of unit counts. SetSocketInfo routes each chosen
 * item by the current STAGE and the mode flag. The push, pop and TryPopLockedSocketInfo helpers
 * edit both lists in step, and every change ends in _OnSocketChanged, which derives the stage and
 * redraws the titles, the before/after preview, the enchant button and the parent WinJewellery
 * inventory. Normal mode caps entry counts through Logic.Jewellery, keeps corrections no more
 * numerous than materials, and hands the priced attempt to a confirm widget; confirmed mode takes
 * its required material, correction and gold amounts from the table row covering the target's
 * level and sends the request itself after a cost box. Result handlers play FX under a loading
 * shield, wait for the longest FX, then show results and call Clear, which is also the only way
 * back to EMPTY.
 */
using Shared;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// Implements IEscapeKeyListener so it can be registered with the world EscapeManager while a
    /// normal enchant is confirmed, and IConnectListner so that a game-server disconnect releases
    /// that registration.
    /// </summary>
    public class WigJewelleryEnchant : Widget, IEscapeKeyListener, IConnectListner
    {
        public WigJewelleryEnchant()
            : base(UpdateType.None)
        {

        }

        /// <summary>
        /// Sprite whose transform hosts the looping background FX created in Awake.
        /// </summary>
        [SerializeField] UISprite _spriteBack;

        /// <summary>
        /// Parent transform for the target item slot built in Awake; touching that slot clears the
        /// whole panel.
        /// </summary>
        [SerializeField] Transform _objTargetSocketTr;
        /// <summary>
        /// Outline that highlights the target socket; only the EMPTY stage turns it on.
        /// </summary>
        [SerializeField] UISprite _spriteTargetOutLine;

        /// <summary>
        /// Parent transform for the slot that shows the last pushed enchant material.
        /// </summary>
        [SerializeField] Transform _objLeftSocketTr;
        /// <summary>
        /// Outline for the material socket; only the TARGET_SET stage shows it, when a target
        /// exists but no material does.
        /// </summary>
        [SerializeField] UISprite _spriteLeftOutLine;
        /// <summary>
        /// Anchor sprite for the left-side enchant FX and the per-shape slot FX played on a result.
        /// </summary>
        [SerializeField] UISprite _spriteLeftFX;

        /// <summary>
        /// Parent transform for the slot that shows the last pushed correction material.
        /// </summary>
        [SerializeField] Transform _objRightSocketTr;
        /// <summary>
        /// Outline for the correction socket; only ENCHANT_MATERIAL_SET in normal mode turns it on,
        /// and only when the target level accepts correction material.
        /// </summary>
        [SerializeField] UISprite _spriteRightOutLine;
        [SerializeField] UISprite _spriteRightFX;
        /// <summary>
        /// Lock overlay on the correction socket. In TARGET_SET, ENCHANT_MATERIAL_SET and
        /// CORRECTION_MATERIAL_SET it is shown in normal mode when
        /// Logic.Jewellery.IsFailPreventUsable is false for the target's level. Confirmed mode
        /// always hides it.
        /// </summary>
        [SerializeField] UITexture _textureRightLock;

        /// <summary>
        /// Before-enchant panel; _SetEnchantInfo fills its labels from the stat row at the target's
        /// current level. It is hidden in EMPTY and shown from TARGET_SET on.
        /// </summary>
        [SerializeField] GameObject _objEnchantBefore;
        [SerializeField] UILabel _labelEnchantBeforeLevel;
        [SerializeField] UILabel _labelEnchantBeforeLevelValue;
        [SerializeField] UILabel _labelEnchantBeforeStat_1;
        [SerializeField] UILabel _labelEnchantBeforeStatValue_1;
        [SerializeField] UILabel _labelEnchantBeforeStat_2;
        [SerializeField] UILabel _labelEnchantBeforeStatValue_2;

        /// <summary>
        /// After-enchant panel with the same layout as the before panel, filled from the stat row
        /// at the previewed level.
        /// </summary>
        [SerializeField] GameObject _objEnchantAfter;
        [SerializeField] UILabel _labelEnchantAfterLevel;
        [SerializeField] UILabel _labelEnchantAfterLevelValue;
        [SerializeField] UILabel _labelEnchantAfterStat_1;
        [SerializeField] UILabel _labelEnchantAfterStatValue_1;
        [SerializeField] UILabel _labelEnchantAfterStat_2;
        [SerializeField] UILabel _labelEnchantAfterStatValue_2;

        /// <summary>
        /// Header label; _SetTitle writes either the select-jewel prompt or the target item's name
        /// into it.
        /// </summary>
        [SerializeField] UILabel _labelTitle;
        [SerializeField] UILabel _labelLeftTitle;
        [SerializeField] UILabel _labelRightTitle;
        /// <summary>
        /// Guide text; _SetDesc writes either a plain hint or, in confirmed mode, a gold cost into
        /// it.
        /// </summary>
        [SerializeField] UILabel _labelDesc;

        /// <summary>
        /// Enchant button. _CheckEnchatButton and _SetEnableButtonEnchant drive its enabled look,
        /// and clicks go to _OnTouchEnchant.
        /// </summary>
        [SerializeField] GameObject _btnEnchant;

        /// <summary>
        /// Confirmation widget used only by the normal enchant path; Clear hides it.
        /// </summary>
        [SerializeField] WigJewelEnchantConfirm _wigJewelEnchantConfirm;
        /// <summary>
        /// Result widget that receives the per-step result list in _ShowResultPopup.
        /// </summary>
        [SerializeField] WigJewelleryEnchantResult _wigJewelleryEnchantResult;

        /// <summary>
        /// Mode switch: off is normal enchant, on is confirmed enchant. Its change handler copies
        /// the value into _isConfirmEnchant and clears the panel.
        /// </summary>
        [SerializeField] UIToggle _confirmEnchantToggle = null;
        /// <summary>
        /// Shown only in confirmed mode. When on, stacked materials open an amount selector; when
        /// off, they take as many units as fit.
        /// </summary>
        [SerializeField] UIToggle _checkCountToggle = null;
        /// <summary>
        /// Label that _SetConfirmEnchantDesc fills with the confirmed-enchant hint or the level the
        /// enchant will reach.
        /// </summary>
        [SerializeField] UILabel _confirmEnchantDesc = null;

        /// <summary>
        /// All five of these objects are deactivated in Awake.
        /// </summary>
        [SerializeField] GameObject _devTriangleButton;
        [SerializeField] GameObject _devCircleButton;
        [SerializeField] GameObject _devQuardrangleButton;
        [SerializeField] GameObject _devPentagonButton;
        [SerializeField] GameObject _devOctagonButton;

        /// <summary>
        /// Timer handle returned by startTimer in _RunTestFX, kept so that a second call can stop
        /// the pending Clear before starting new FX.
        /// </summary>
        Coroutine _coroutine = null;

        /// <summary>
        /// Panel stage. _OnSocketChanged derives it from the list counts after each change, and
        /// only Clear sets EMPTY.
        /// </summary>
        public enum STAGE
        {
            EMPTY = 0,
            TARGET_SET = 1,
            ENCHANT_MATERIAL_SET = 2,
            CORRECTION_MATERIAL_SET = 3
        }

        /// <summary>
        /// Current stage; SetSocketInfo reads it to decide which socket the next item goes into.
        /// </summary>
        STAGE _currStage = STAGE.EMPTY;

        /// <summary>
        /// Item being enchanted, set to null only by Clear. Most paths past TARGET_SET read its
        /// EnchantLV without a null check, so they rely on it being set.
        /// </summary>
        Item _targetSocket = null;
        /// <summary>
        /// Last element of _leftSocketList, or null once that list is empty; the left slot mirrors
        /// it.
        /// </summary>
        Item _leftSocket = null;
        /// <summary>
        /// Enchant materials in push order; entries may repeat the same Item when it is pushed more
        /// than once.
        /// </summary>
        List<Item> _leftSocketList = new List<Item>();
        /// <summary>
        /// Last element of _rightSocketList, or null once that list is empty.
        /// </summary>
        Item _rightSocket = null;
        List<Item> _rightSocketList = new List<Item>();

        /// <summary>
        /// Unit counts parallel to _leftSocketList, index for index: every push adds one entry to
        /// both lists and every removal removes from both. Normal-mode pushes always add 1, and
        /// confirmed-mode stacked pushes add the chosen amount, so the sum is the number of
        /// material units.
        /// </summary>
        List<int> _leftSocketStackList = new List<int>();
        /// <summary>
        /// Unit counts parallel to _rightSocketList, kept in step the same way as the left stack
        /// list; confirmed mode sums them against AbradantValue.
        /// </summary>
        List<int> _rightSocketStackList = new List<int>();

        /// <summary>
        /// Item that holds the target jewel in a socket, looked up only when the target is
        /// equipped; its index is sent to the confirm widget.
        /// </summary>
        Item _SocketOwner = null;

        /// <summary>
        /// Slots created in Awake under the three socket transforms; all three route touches to
        /// _OnTouchSocketUnregister.
        /// </summary>
        ItemSlot _targetSocketInfoSlot = null;
        ItemSlot _leftSocketInfoSlot = null;
        ItemSlot _rightSocketInfoSlot = null;

        /// <summary>
        /// Result FX objects. OnReceiveEnchantJewel, OnReceiveConfirmEnchantJewel and _RunTestFX
        /// create them, and Clear deactivates and destroys any that exist.
        /// </summary>
        GameObject _enchantMainLeftFXGO = null;
        GameObject _enchantMainRightFXGO = null;
        GameObject _enchantSlotLeftFXGO = null;
        GameObject _enchantSlotRightFXGO = null;

        /// <summary>
        /// Background loop FX, created once in Awake and left active; Clear does not touch it.
        /// </summary>
        GameObject _fxEnchantLoopBack = null;

        /// <summary>
        /// Handle returned by EscapeManager.AddListner. OnDisable, a disconnect and
        /// _ShowResultPopup release it, and each sets it to null so the release happens once.
        /// </summary>
        EscapeListenerInfo _escapeInfo = null;

        /// <summary>
        /// Copy of _confirmEnchantToggle.value. It selects between the normal caps (list counts and
        /// Logic.Jewellery limits) and the confirmed caps (summed units against the table row).
        /// </summary>
        private bool _isConfirmEnchant = false;
        /// <summary>
        /// Copy of _checkCountToggle.value, read only by the two _CheckCount methods.
        /// </summary>
        private bool _isCheckCount = false;

        /// <summary>
        /// Set in Awake so that the first _OnToggleAllSelect call, caused by the initial toggle
        /// assignment, skips its chat message.
        /// </summary>
        private bool _deleteShowMessageAtFirst = false;

        #region UI System

        /// <summary>
        /// Builds the three slots and the background FX, wires the button and toggles, then sets
        /// the toggles' starting values. The slots must exist before OnEnable, because Clear
        /// empties them.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            _targetSocketInfoSlot = ItemHelper.CreateItemSlot(_objTargetSocketTr, 1f);
            _targetSocketInfoSlot.SetCallbackWhenTouch(_OnTouchSocketUnregister);

            _leftSocketInfoSlot = ItemHelper.CreateItemSlot(_objLeftSocketTr, 1f);
            _leftSocketInfoSlot.SetCallbackWhenTouch(_OnTouchSocketUnregister);

            _rightSocketInfoSlot = ItemHelper.CreateItemSlot(_objRightSocketTr, 1f);
            _rightSocketInfoSlot.SetCallbackWhenTouch(_OnTouchSocketUnregister);

            // Background FX parented under _spriteBack and switched on here once.
            _fxEnchantLoopBack = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Jewellery_Enchant_BG", _spriteBack.transform, _spriteBack, 0, 1);
            _fxEnchantLoopBack.SetActive(true);

            ButtonHandler.Click(_btnEnchant, _OnTouchEnchant);

            // The flag must be set before _checkCountToggle.value is assigned, because that
            // assignment may run _OnToggleAllSelect, which consumes the flag.
            _deleteShowMessageAtFirst = true;
            // Handlers are added before the values are assigned, so change notifications from
            // those assignments reach the handlers that copy the values into _isConfirmEnchant and
            // _isCheckCount.
            _confirmEnchantToggle.onChange.Add(new EventDelegate(_OnToggleConfirmEnchant));
            _checkCountToggle.onChange.Add(new EventDelegate(_OnToggleAllSelect));
            // Starts in normal enchant mode with count checking on.
            _confirmEnchantToggle.value = false;
            _checkCountToggle.value = true;

            _devTriangleButton.SetActive(false);
            _devCircleButton.SetActive(false);
            _devQuardrangleButton.SetActive(false);
            _devPentagonButton.SetActive(false);
            _devOctagonButton.SetActive(false);
        }

        /// <summary>
        /// Each time the widget is shown it starts from the EMPTY stage with no items and no result
        /// FX.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();

            Clear();
        }

        /// <summary>
        /// Releasing the escape registration here keeps a hidden widget from staying in the
        /// EscapeManager.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();

            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }
        }

        /// <summary>
        /// Routes one chosen item into the next socket. In normal mode, with no target the item
        /// becomes the target; in TARGET_SET it becomes material; in the material stages,
        /// fail-prevent items and broken items go to the correction side and other jewels go to the
        /// material side. In confirmed mode the first item is the target, and later items fill the
        /// material side until the summed units reach the row's JewelleryValue, then go to the
        /// correction side. Items with an EnchantLV above 0 pass through _ShowWarning first, so the
        /// push runs only from its Yes button.
        /// </summary>
        public void SetSocketInfo(Item item)
        {
            if (_isConfirmEnchant == false)
            {
                switch (_currStage)
                {
                    case STAGE.EMPTY:
                        {
                            _SetTargetSocketInfo(item);
                        }
                        break;
                    case STAGE.TARGET_SET:
                        {
                            // A material that already has enchant levels asks for confirmation
                            // first. The push happens later in the Yes callback, or never if No is
                            // chosen.
                            if (item.EnchantLV > 0)
                            {
                                _ShowWarning(item, () =>
                                {
                                    _PushLeftSocketInfo(item);
                                });
                            }
                            else
                            {
                                _PushLeftSocketInfo(item);
                            }
                        }
                        break;
                    case STAGE.ENCHANT_MATERIAL_SET:
                        {
                            // IsFailPrevent is tested before IsBroken, so a fail-prevent item
                            // always goes to the correction side whatever its broken state.
                            if (Logic.Jewellery.IsFailPrevent(item))
                            {
                                _PushRightSocketInfo(item);
                            }
                            else if (Logic.Jewellery.IsBroken(item) == false)
                            {
                                if (item.EnchantLV > 0)
                                {
                                    _ShowWarning(item, () =>
                                    {
                                        _PushLeftSocketInfo(item);
                                    });
                                }
                                else
                                {
                                    _PushLeftSocketInfo(item);
                                }
                            }
                            else
                            {
                                _PushRightSocketInfo(item);
                            }
                        }
                        break;
                    // Same routing as ENCHANT_MATERIAL_SET, so both lists can keep growing after
                    // both are non-empty.
                    case STAGE.CORRECTION_MATERIAL_SET:
                        {
                            if (Logic.Jewellery.IsFailPrevent(item))
                            {
                                _PushRightSocketInfo(item);
                            }
                            else if (Logic.Jewellery.IsBroken(item) == false)
                            {
                                if (item.EnchantLV > 0)
                                {
                                    _ShowWarning(item, () =>
                                    {
                                        _PushLeftSocketInfo(item);
                                    });
                                }
                                else
                                {
                                    _PushLeftSocketInfo(item);
                                }
                            }
                            else
                            {
                                _PushRightSocketInfo(item);
                            }
                        }
                        break;
                }
            }
            else
            {
                // Number of units of this item selected in the parent WinJewellery. It stays 0
                // when there is no such parent or the item is null, which sends the item down the
                // single-unit branch.
                int selCount = 0;
                if (GetParentWindow() as WinJewellery != null && item != null)
                {
                    selCount = (GetParentWindow() as WinJewellery).GetSelectCount(item.Idx);
                }
                switch (_currStage)
                {
                    case STAGE.EMPTY:
                        {
                            _SetTargetSocketInfo(item);
                        }
                        break;
                    case STAGE.TARGET_SET:
                        {
                            // More than one selected unit goes through the count-aware push, which
                            // either asks for an amount or takes as many units as fit.
                            if (selCount > 1)
                            {
                                if (item.EnchantLV > 0)
                                {
                                    _ShowWarning(item, () =>
                                    {
                                        _CheckCountAndPushLeftSocket(item);
                                    });
                                }
                                else
                                {
                                    _CheckCountAndPushLeftSocket(item);
                                }
                            }
                            else
                            {
                                if (item.EnchantLV > 0)
                                {
                                    _ShowWarning(item, () =>
                                    {
                                        _PushLeftSocketInfo(item);
                                    });
                                }
                                else
                                {
                                    _PushLeftSocketInfo(item);
                                }
                            }
                        }
                        break;
                    case STAGE.ENCHANT_MATERIAL_SET:
                    case STAGE.CORRECTION_MATERIAL_SET:
                        {
                            // count is the number of material units already placed, summed over
                            // the stack list rather than taken from the list length.
                            int count = 0;
                            foreach (int selecCount in _leftSocketStackList)
                            {
                                count += selecCount;
                            }
                            // Picks the confirmed-enchant row whose
                            // TargetEnchantLvMin..TargetEnchantLvMax range contains the target's
                            // level. Example: target at level 3 and a row for 1..5 whose
                            // JewelleryValue is 3. With 2 units placed the next item goes to the
                            // material side; with 3 placed it goes to the correction side.
                            var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= _targetSocket.EnchantLV && v.TargetEnchantLvMax >= _targetSocket.EnchantLV; });
                            if (count < jewelConfirmedEnchant.JewelleryValue)
                            {
                                if (selCount > 1)
                                {
                                    if (item.EnchantLV > 0)
                                    {
                                        _ShowWarning(item, () =>
                                        {
                                            _CheckCountAndPushLeftSocket(item);
                                        });
                                    }
                                    else
                                    {
                                        _CheckCountAndPushLeftSocket(item);
                                    }
                                }
                                else
                                {
                                    if (item.EnchantLV > 0)
                                    {
                                        _ShowWarning(item, () =>
                                        {
                                            _PushLeftSocketInfo(item);
                                        });
                                    }
                                    else
                                    {
                                        _PushLeftSocketInfo(item);
                                    }
                                }
                            }
                            else
                            {
                                // Once the material side is full, every later item goes to the
                                // correction side whatever its kind, still behind the
                                // enchant-level warning.
                                if (selCount > 1)
                                {
                                    if (item.EnchantLV > 0)
                                    {
                                        _ShowWarning(item, () =>
                                        {
                                            _CheckCountAndRightSocket(item);
                                        });
                                    }
                                    else
                                    {
                                        _CheckCountAndRightSocket(item);
                                    }
                                }
                                else
                                {
                                    if (item.EnchantLV > 0)
                                    {
                                        _ShowWarning(item, () =>
                                        {
                                            _PushRightSocketInfo(item);
                                        });
                                    }
                                    else
                                    {
                                        _PushRightSocketInfo(item);
                                    }
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Shows a Yes/No warning. The callback runs only from Yes, and No closes the box without
        /// calling anything.
        /// </summary>
        void _ShowWarning(Item item, Action callback)
        {
            var window = SingletonMB<MessageBoxManager>.Instance.Show(
                StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_WARNING),
                StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_ENCHANT_WARNING),
                eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980
            );
            window.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), () =>
            {
                callback();
            });
            window.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
        }

        /// <summary>
        /// Sets the target item and its slot, and marks the slot as equipped when the item is worn.
        /// Callers reach it from the EMPTY stage, where both lists are empty, so _OnSocketChanged
        /// then moves the stage to TARGET_SET.
        /// </summary>
        void _SetTargetSocketInfo(Item item)
        {
            if (_isConfirmEnchant == false)
            {
                PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryStat>(PParam.Instance.GetAllData_JewelleryStat(), (v) => { return v.JewelleryID == item.PParamID && v.JewelleryLevel == item.EnchantLV + 1; });
            }
            else
            {
                PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= item.EnchantLV && v.TargetEnchantLvMax >= item.EnchantLV; });
            }
            _targetSocket = item;
            // The target slot shows a stack value of 0 together with the item's enchant and extra
            // levels.
            _targetSocketInfoSlot.SetInfo(item.Idx, item.SubGrade, item.Data, 0, item.EnchantLV, (int)item.ExtraLevel);
            _targetSocketInfoSlot.SetNowEquip(item.IsEquipped());
            

            // The owner is looked up only for an equipped jewel; Clear resets it to null.
            if (item.IsEquipped())
            {
                _SocketOwner = Logic.Jewellery.GetSocketOwner(item);
            }

            _OnSocketChanged();
        }

        /// <summary>
        /// Adds one unit of the item as a new material entry. Normal mode caps the number of
        /// entries at GetMaxEnchantMaterialCount: with a cap of 5 and 5 entries, the push is
        /// refused with a chat message carrying 5. Confirmed mode instead caps the summed units at
        /// the row's JewelleryValue.
        /// </summary>
        void _PushLeftSocketInfo(Item item)
        {
            if (_isConfirmEnchant == false)
            {
                if (_leftSocketList.Count >= Logic.Jewellery.GetMaxEnchantMaterialCount())
                {
                    var maxCount = Logic.Jewellery.GetMaxEnchantMaterialCount();
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.IngameJewelleryChattingEnchantResult_MaxJewelCount, maxCount);
                    return;
                }
            }
            else
            {
                // The row is chosen by the target's level range, so _targetSocket must be set
                // before any confirmed-mode material push.
                var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= _targetSocket.EnchantLV && v.TargetEnchantLvMax >= _targetSocket.EnchantLV; }).JewelleryValue;
                var count = 0;
                foreach(int selecCount in _leftSocketStackList)
                {
                    count += selecCount;
                }
                // The check runs before a single unit is added, so on this path the sum can reach
                // JewelleryValue but not pass it.
                if (count >= jewelConfirmedEnchant)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.IngameJewelleryChattingEnchantResult_MaxJewelCount, jewelConfirmedEnchant);
                    return;
                }
            }
            

            // The new entry becomes _leftSocket, the slot shows it with stack 0, and the stack
            // list gets 1, which keeps both lists the same length.
            _leftSocket = item;
            _leftSocketList.Add(item);
            _leftSocketInfoSlot.SetInfo(item.Idx, item.SubGrade, item.Data, 0, item.EnchantLV, (int)item.ExtraLevel);
            _leftSocketStackList.Add(1);

            _OnSocketChanged();
        }

        /// <summary>
        /// Pushes a stacked material in confirmed mode. The remaining room is JewelleryValue minus
        /// the units already placed, and the selected count is cut to that room. Example:
        /// JewelleryValue 10, 7 units placed, 5 selected; 5 + 7 &gt; 10, so the count becomes 3.
        /// With count checking on, an amount selector capped at that count decides the units; with
        /// it off, the cut count is pushed at once.
        /// </summary>
        void _CheckCountAndPushLeftSocket(Item item)
        {
            if (_isCheckCount == true)
            {
                var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= _targetSocket.EnchantLV && v.TargetEnchantLvMax >= _targetSocket.EnchantLV; }).JewelleryValue;
                var count = 0;
                foreach (int selecCount in _leftSocketStackList)
                {
                    count += selecCount;
                }
                if (count >= jewelConfirmedEnchant)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.IngameJewelleryChattingEnchantResult_MaxJewelCount, jewelConfirmedEnchant);
                    return;
                }

                var jewelleryWindow = (GetParentWindow() as WinJewellery);
                var selCount = jewelleryWindow.GetSelectCount(item.Idx);
                if (selCount + count > jewelConfirmedEnchant)
                {
                    selCount = jewelConfirmedEnchant - count;
                }

                var amountSelector = SingletonMB<World>.Instance.getMainUI().GetWindow<WinAmountSelector>(WinID.AmountSelector);
                amountSelector.Open(WinID.NONE, true, 0, false);
                amountSelector.SetMaxValue(selCount);
                // The selector is given the full selected count for display, while its maximum is
                // the cut count.
                amountSelector.SetItemInfo(item, jewelleryWindow.GetSelectCount(item.Idx));
                // The entry is added only when OK is touched, with the amount the player chose;
                // until then the lists are unchanged.
                amountSelector.SetCallbackTouchOK((int itemStack) =>
                {
                    _leftSocket = item;
                    _leftSocketList.Add(item);
                    _leftSocketInfoSlot.SetInfo(item.Idx, item.SubGrade, item.Data, itemStack, item.EnchantLV, (int)item.ExtraLevel);
                    _leftSocketStackList.Add(itemStack);

                    _OnSocketChanged();
                });
                // The selector starts at one unit.
                amountSelector.SetAmount(1);
                string title = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_AMOUNT_SELECTOR_LABEL_AMOUNT);
                string extraTitle = "";
                var extraTitle2 = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_AMOUNT_SELECTOR_LABEL_AMOUNT);
                // The amount label text is passed both as the title and as the last extra title;
                // the other two titles are empty.
                amountSelector.SetTitle(title, extraTitle, string.Empty, extraTitle2);
            }
            else
            {
                var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= _targetSocket.EnchantLV && v.TargetEnchantLvMax >= _targetSocket.EnchantLV; }).JewelleryValue;
                var count = 0;
                foreach (int selecCount in _leftSocketStackList)
                {
                    count += selecCount;
                }
                if (count >= jewelConfirmedEnchant)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.IngameJewelleryChattingEnchantResult_MaxJewelCount, jewelConfirmedEnchant);
                    return;
                }

                var jewelleryWindow = (GetParentWindow() as WinJewellery);
                var selCount = jewelleryWindow.GetSelectCount(item.Idx);
                if (selCount + count > jewelConfirmedEnchant)
                {
                    selCount = jewelConfirmedEnchant - count;
                }
                // Without count checking, the whole cut count goes in as a single entry.
                _leftSocket = item;
                _leftSocketList.Add(item);
                _leftSocketInfoSlot.SetInfo(item.Idx, item.SubGrade, item.Data, selCount, item.EnchantLV, (int)item.ExtraLevel);
                _leftSocketStackList.Add(selCount);

                _OnSocketChanged();
            }
        }

        /// <summary>
        /// Removes the last material entry and its stack. It returns the removed item, except that
        /// it returns null when the list was already empty or has just become empty. In normal mode
        /// it then drops one correction entry when corrections outnumber materials, which keeps the
        /// correction count at or below the material count. Example: 2 materials and 2 corrections;
        /// popping a material leaves 1 against 2, so one correction is popped too.
        /// </summary>
        Item _PopLeftSocketInfo()
        {
            if (_leftSocketList.Count == 0)
            {
                return null;
            }

            var result = _leftSocketList.Last();
            _leftSocketList.RemoveAt(_leftSocketList.Count - 1);
            _leftSocketStackList.RemoveAt(_leftSocketStackList.Count - 1);

            // When the list is emptied, _OnSocketChanged clears the left slot and resets
            // _leftSocket, so the slot is not refreshed here.
            if (_leftSocketList.Count == 0)
            {
                if (_isConfirmEnchant == false)
                {
                    if (_leftSocketList.Count < _rightSocketList.Count)
                    {
                        _PopRightSocketInfo();
                    }
                }

                _OnSocketChanged();

                return null;
            }

            // The slot switches to the new last entry and shows that entry's own stack count.
            _leftSocket = _leftSocketList.Last();
            if (_leftSocket != null)
            {
                _leftSocketInfoSlot.SetInfo(_leftSocket.Idx,
                    _leftSocket.SubGrade,
                    _leftSocket.Data,
                    _leftSocketStackList.Last(),
                    _leftSocket.EnchantLV,
                    (int)_leftSocket.ExtraLevel);
            }

            if (_isConfirmEnchant == false)
            {
                if (_leftSocketList.Count < _rightSocketList.Count)
                {
                    _PopRightSocketInfo();
                }
            }

            _OnSocketChanged();

            return result;
        }

        /// <summary>
        /// Adds one unit as a correction entry. Normal mode allows a correction only while
        /// corrections are fewer than materials: with 2 materials and 2 corrections, the push is
        /// refused with a chat message. Confirmed mode adds here without a count check; the
        /// AbradantValue cap is applied in _CheckCountAndRightSocket.
        /// </summary>
        void _PushRightSocketInfo(Item item)
        {
            if (_isConfirmEnchant == false)
            {
                if (_rightSocketList.Count >= _leftSocketList.Count)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.JewellTrainingApply_ToOldMaterial);
                    return;
                }
            }

            _rightSocket = item;
            _rightSocketList.Add(item);
            _rightSocketInfoSlot.SetInfo(item.Idx, item.SubGrade, item.Data, 0, item.EnchantLV, (int)item.ExtraLevel);
            _rightSocketStackList.Add(1);

            _OnSocketChanged();
        }

        /// <summary>
        /// Mirror of _CheckCountAndPushLeftSocket for the correction side. The room is the row's
        /// AbradantValue minus the units summed from the correction stack list. Example:
        /// AbradantValue 4, 3 units placed, 2 selected; 2 + 3 &gt; 4, so at most 1 unit is offered
        /// or pushed.
        /// </summary>
        void _CheckCountAndRightSocket(Item item)
        {
            if (_isCheckCount == true)
            {
                var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= _targetSocket.EnchantLV && v.TargetEnchantLvMax >= _targetSocket.EnchantLV; }).AbradantValue;
                var count = 0;
                foreach (int selecCount in _rightSocketStackList)
                {
                    count += selecCount;
                }
                if (count >= jewelConfirmedEnchant)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.IngameJewelleryChattingEnchantResult_MaxJewelCount, jewelConfirmedEnchant);
                    return;
                }

                var jewelleryWindow = (GetParentWindow() as WinJewellery);
                var selCount = jewelleryWindow.GetSelectCount(item.Idx);
                if (selCount + count > jewelConfirmedEnchant)
                {
                    selCount = jewelConfirmedEnchant - count;
                }

                var amountSelector = SingletonMB<World>.Instance.getMainUI().GetWindow<WinAmountSelector>(WinID.AmountSelector);
                amountSelector.Open(WinID.NONE, true, 0, false);
                amountSelector.SetMaxValue(selCount);
                amountSelector.SetItemInfo(item, jewelleryWindow.GetSelectCount(item.Idx));
                // The correction entry is added only from the OK callback, with the chosen amount.
                amountSelector.SetCallbackTouchOK((int itemStack) =>
                {
                    _rightSocket = item;
                    _rightSocketList.Add(item);
                    _rightSocketInfoSlot.SetInfo(item.Idx, item.SubGrade, item.Data, itemStack, item.EnchantLV, (int)item.ExtraLevel);
                    _rightSocketStackList.Add(itemStack);

                    _OnSocketChanged();
                });
                amountSelector.SetAmount(1);
                string title = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_AMOUNT_SELECTOR_LABEL_AMOUNT);
                string extraTitle = "";
                var extraTitle2 = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_AMOUNT_SELECTOR_LABEL_AMOUNT);
                amountSelector.SetTitle(title, extraTitle, string.Empty, extraTitle2);
            }
            else
            {
                var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= _targetSocket.EnchantLV && v.TargetEnchantLvMax >= _targetSocket.EnchantLV; }).AbradantValue;
                var count = 0;
                foreach (int selecCount in _rightSocketStackList)
                {
                    count += selecCount;
                }
                if (count >= jewelConfirmedEnchant)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.IngameJewelleryChattingEnchantResult_MaxJewelCount, jewelConfirmedEnchant);
                    return;
                }

                var jewelleryWindow = (GetParentWindow() as WinJewellery);
                var selCount = jewelleryWindow.GetSelectCount(item.Idx);
                if (selCount + count > jewelConfirmedEnchant)
                {
                    selCount = jewelConfirmedEnchant - count;
                }

                // Without count checking, the cut count is added as a single entry.
                _rightSocket = item;
                _rightSocketList.Add(item);
                _rightSocketInfoSlot.SetInfo(item.Idx, item.SubGrade, item.Data, selCount, item.EnchantLV, (int)item.ExtraLevel);
                _rightSocketStackList.Add(selCount);

                _OnSocketChanged();
            }
        }

        /// <summary>
        /// Removes the last correction entry and its stack and returns it, or returns null when the
        /// list was already empty or has just become empty. Once the list is empty,
        /// _OnSocketChanged clears the right slot and _rightSocket.
        /// </summary>
        Item _PopRightSocketInfo()
        {
            if (_rightSocketList.Count == 0)
            {
                return null;
            }

            var result = _rightSocketList.Last();
            _rightSocketList.RemoveAt(_rightSocketList.Count - 1);
            _rightSocketStackList.RemoveAt(_rightSocketStackList.Count - 1);

            if (_rightSocketList.Count == 0)
            {
                _OnSocketChanged();

                return null;
            }

            _rightSocket = _rightSocketList.Last();
            if (_rightSocket != null)
            {
                _rightSocketInfoSlot.SetInfo(_rightSocket.Idx,
                    _rightSocket.SubGrade,
                    _rightSocket.Data,
                    _rightSocketStackList.Last(),
                    _rightSocket.EnchantLV,
                    (int)_rightSocket.ExtraLevel);
            }

            _OnSocketChanged();

            return result;
        }

        /// <summary>
        /// Removes every entry equal to lockedItem from both sides, along with its stack, then
        /// refreshes each slot to its new last entry. Nothing happens when the item is on neither
        /// side. In normal mode, extra corrections are then popped until they no longer outnumber
        /// materials, and _OnSocketChanged recomputes the stage.
        /// </summary>
        public void TryPopLockedSocketInfo(Item lockedItem)
        {
            var leftJewel = _leftSocketList.Find((v) => v == lockedItem);
            var rightJewel = _rightSocketList.Find((v) => v == lockedItem);

            if (leftJewel == null && rightJewel == null)
                return;

            if (rightJewel != null)
            {
                // Removing at i shifts the rest down, so i-- makes the loop look at the same index
                // again. The stack list is removed at the same index so it stays aligned.
                for (int i = 0; i < _rightSocketList.Count; i++)
                {
                    if (_rightSocketList[i] == lockedItem)
                    {
                        _rightSocketList.RemoveAt(i);
                        _rightSocketStackList.RemoveAt(i);
                        i--;
                    }
                }

                if (_rightSocketList.Count > 0)
                {
                    var item = _rightSocketList.Last();
                    if (item != null)
                    {
                        // Normal mode shows stack 0, as the push path does; confirmed mode shows
                        // the entry's unit count.
                        int itemStack = (_isConfirmEnchant == false) ? 0 : _rightSocketStackList.Last();
                        _rightSocket = item;
                        _rightSocketInfoSlot.SetInfo(item.Idx,
                            item.SubGrade,
                            item.Data,
                            itemStack,
                            item.EnchantLV,
                            (int)item.ExtraLevel);
                    }
                }
            }

            if (leftJewel != null)
            {

                for (int i = 0; i < _leftSocketList.Count; i++)
                {
                    if (_leftSocketList[i] == lockedItem)
                    {
                        _leftSocketList.RemoveAt(i);
                        _leftSocketStackList.RemoveAt(i);
                        i--;
                    }
                }

                if (_leftSocketList.Count > 0)
                {
                    var item = _leftSocketList.Last();
                    if (item != null)
                    {
                        int itemStack = (_isConfirmEnchant == false) ? 0 : _leftSocketStackList.Last();
                        _leftSocket = item;
                        _leftSocketInfoSlot.SetInfo(item.Idx,
                            item.SubGrade,
                            item.Data,
                            itemStack,
                            item.EnchantLV,
                            (int)item.ExtraLevel);
                    }
                }
            }

            // Removing a locked material can leave more corrections than materials; for example, 1
            // material and 1 correction become 0 and 1. This loop pops corrections until the
            // normal-mode rule holds again.
            if (_isConfirmEnchant == false)
            {
                while (_leftSocketList.Count < _rightSocketList.Count)
                {
                    _PopRightSocketInfo();
                }
            }


            _OnSocketChanged();
        }

        /// <summary>
        /// Central refresh after any socket change. The stage comes from the list counts: both
        /// non-empty gives CORRECTION_MATERIAL_SET, materials only gives ENCHANT_MATERIAL_SET, and
        /// no materials gives TARGET_SET; this method never sets EMPTY. After the stage it rewrites
        /// the titles, the before/after preview and the parent window's inventory view.
        /// </summary>
        void _OnSocketChanged()
        {
            int nLeftSocketListCount = _leftSocketList.Count;
            int nRightSocketListCount = _rightSocketList.Count;

            if (nLeftSocketListCount > 0 && nRightSocketListCount > 0)
            {
                _SetStage(STAGE.CORRECTION_MATERIAL_SET);
            }
            else if (nLeftSocketListCount > 0 && nRightSocketListCount < 1)
            {
                // With no corrections, the right slot and _rightSocket are reset here, because a
                // pop that empties the list does not touch them itself.
                _rightSocketInfoSlot.EmptySlot();
                _rightSocket = null;
                _SetStage(STAGE.ENCHANT_MATERIAL_SET);
            }
            else if (nLeftSocketListCount < 1)
            {
                // With no materials, the left slot and _leftSocket are reset. Corrections are
                // cleared only if that list is empty too; otherwise they stay listed while the
                // stage is TARGET_SET.
                _leftSocketInfoSlot.EmptySlot();
                _leftSocket = null;

                if (nRightSocketListCount < 1)
                {
                    _rightSocketInfoSlot.EmptySlot();
                    _rightSocket = null;
                }

                _SetStage(STAGE.TARGET_SET);
            }

            _SetStuffTitle();
            _SetEnchantInfo();

            var jewelleryWindow = (GetParentWindow() as WinJewellery);
            if (jewelleryWindow != null)
            {
                jewelleryWindow.RefreshInvenInfos();
            }
        }

        /// <summary>
        /// Writes the two side headers from summed unit counts. In normal mode the material header
        /// uses its max variant when the units reach GetMaxEnchantMaterialCount, and the correction
        /// header uses its max variant when corrections reach the material count, as with 3 and 3.
        /// Confirmed mode shows placed/required pairs from the row, such as 2 of a JewelleryValue
        /// of 3, and falls back to the plain header when nothing is placed or there is no target.
        /// </summary>
        void _SetStuffTitle()
        {
            int count = 0;
            foreach (int selecCount in _leftSocketStackList)
            {
                count += selecCount;
            }
            int abradantCount = 0;
            foreach (int selecCount in _rightSocketStackList)
            {
                abradantCount += selecCount;
            }
            if (_isConfirmEnchant == false)
            {
                if (count > 0)
                {
                    if (count >= Logic.Jewellery.GetMaxEnchantMaterialCount())
                    {
                        _labelLeftTitle.text = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_ENCHANT_MATERIAL_03, count); // [강화 재료 (max)]
                    }
                    else
                    {
                        _labelLeftTitle.text = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_ENCHANT_MATERIAL_02, count); // [강화 재료 (count)]
                    }
                }
                else
                {
                    _labelLeftTitle.text = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_ENCHANT_MATERIAL_01); // [강화 재료]
                }

                if (abradantCount > 0)
                {
                    if (abradantCount >= count)
                    {
                        _labelRightTitle.text = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_CORRECTION_MATERIAL_03, abradantCount); // [연마의 재료 (max)]
                    }
                    else
                    {
                        _labelRightTitle.text = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_CORRECTION_MATERIAL_02, abradantCount); // [연마의 재료 (count)]
                    }
                }
                else
                {
                    _labelRightTitle.text = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_CORRECTION_MATERIAL_01); // [연마의 재료]
                }
            }
            else
            {
                // The row lookup needs a target, so the counted header is used only when one is
                // set.
                if (count > 0 && _targetSocket != null)
                {
                    var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= _targetSocket.EnchantLV && v.TargetEnchantLvMax >= _targetSocket.EnchantLV; });
                    _labelLeftTitle.text = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_MATERIAL_JEWELLERY_CONFIRMED_ENCHANT_01, new object[] { count, jewelConfirmedEnchant.JewelleryValue }); // [강화 재료 (count)/(value)]
                }
                else
                {
                    _labelLeftTitle.text = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_ENCHANT_MATERIAL_01); // [강화 재료]
                }

                if (abradantCount > 0 && _targetSocket != null)
                {
                    var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= _targetSocket.EnchantLV && v.TargetEnchantLvMax >= _targetSocket.EnchantLV; });
                    _labelRightTitle.text = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_MATERIAL_JEWELLERY_CONFIRMED_ENCHANT_02, new object[] { abradantCount, jewelConfirmedEnchant.AbradantValue }); // [연마의 재료 (count)/(value)]
                }
                else
                {
                    _labelRightTitle.text = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_CORRECTION_MATERIAL_01); // [연마의 재료]
                }
            }
        }

        /// <summary>
        /// Fills the before/after preview and returns without change when there is no target. The
        /// before side uses the stat row at the current level, and the after side uses the
        /// previewed level. Stat names come from the stat info table and are blank when it has no
        /// entry; values of 0 or below are shown blank.
        /// </summary>
        void _SetEnchantInfo()
        {
            if (_targetSocket == null)
            {
                return;
            }

            Item item = _targetSocket;

            int afterEnchantLevel = 0;

            // At or above this level, the normal-mode preview advances at most one level per
            // enchant.
            int startEnchantLevelWithBigFailJewle = Logic.Jewellery.GetStartEnchantLvWithBigFailProb();
            if (_isConfirmEnchant == false)
            {
                // Example with a start level of 5: a target at level 5 or higher previews level +
                // 1.
                if (item.EnchantLV >= startEnchantLevelWithBigFailJewle)
                {
                    afterEnchantLevel = item.EnchantLV + 1;
                }
                else
                {
                    // Below the start level, each material entry previews one level, with at least
                    // one level even when none are placed, and the result is capped at the start
                    // level. Example: start 5, target 2 and 4 entries gives 6, capped to 5; 1
                    // entry gives 3. The entry count is used rather than units; the two match in
                    // normal mode because each push adds 1.
                    int nCount = (_leftSocketList.Count <= 1) ? 1 : _leftSocketList.Count;
                    afterEnchantLevel = item.EnchantLV + nCount;
                    if (afterEnchantLevel >= startEnchantLevelWithBigFailJewle)
                    {
                        afterEnchantLevel = startEnchantLevelWithBigFailJewle;
                    }
                }
            }
            else
            {
                // Confirmed mode previews the fixed EnchantLv of the row that covers the target's
                // level.
                var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= item.EnchantLV && v.TargetEnchantLvMax >= item.EnchantLV; });
                afterEnchantLevel = jewelConfirmedEnchant.EnchantLv;
            }

            // The before and after rows are dereferenced directly, so the stat table must hold
            // rows for the target's jewel at both levels.
            var before = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryStat>(PParam.Instance.GetAllData_JewelleryStat(), (v) => { return v.JewelleryID == item.PParamID && v.JewelleryLevel == item.EnchantLV; });
            _labelEnchantBeforeLevel.text = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_LEVEL);
            _labelEnchantBeforeLevelValue.text = item.EnchantLV.ToString();
            PParam3.PParamData_One.Data_StatInfo beforeStat_1 = PParam.Instance.GetData_StatInfo(before.Option1);
            string beforeStat_1_Text = (beforeStat_1 != null) ? StringTable.GetString(beforeStat_1.Name) : string.Empty;
            PParam3.PParamData_One.Data_StatInfo beforeStat_2 = PParam.Instance.GetData_StatInfo(before.Option2);
            string beforeStat_2_Text = (beforeStat_2 != null) ? StringTable.GetString(beforeStat_2.Name) : string.Empty;
            _labelEnchantBeforeStat_1.text = beforeStat_1_Text;
            _labelEnchantBeforeStatValue_1.text = (before.Option1_Value > 0) ? before.Option1_Value.ToString() : string.Empty;
            _labelEnchantBeforeStat_2.text = beforeStat_2_Text;
            _labelEnchantBeforeStatValue_2.text = (before.Option2_Value > 0) ? before.Option2_Value.ToString() : string.Empty;

            var after = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryStat>(PParam.Instance.GetAllData_JewelleryStat(), (v) => { return v.JewelleryID == item.PParamID && v.JewelleryLevel == afterEnchantLevel; });
            _labelEnchantAfterLevel.text = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_LEVEL);
            _labelEnchantAfterLevelValue.text = afterEnchantLevel.ToString();
            PParam3.PParamData_One.Data_StatInfo afterStat_1 = PParam.Instance.GetData_StatInfo(after.Option1);
            string afterStat_1_Text = (afterStat_1 != null) ? StringTable.GetString(afterStat_1.Name) : string.Empty;
            PParam3.PParamData_One.Data_StatInfo afterStat_2 = PParam.Instance.GetData_StatInfo(after.Option2);
            string afterStat_2_Text = (afterStat_2 != null) ? StringTable.GetString(afterStat_2.Name) : string.Empty;
            _labelEnchantAfterStat_1.text = afterStat_1_Text;
            _labelEnchantAfterStatValue_1.text = (after.Option1_Value > 0) ? after.Option1_Value.ToString() : string.Empty;
            _labelEnchantAfterStat_2.text = afterStat_2_Text;
            _labelEnchantAfterStatValue_2.text = (after.Option2_Value > 0) ? after.Option2_Value.ToString() : string.Empty;
        }

        /// <summary>
        /// Stores the stage and refreshes the enchant button and the parent inventory, then shows
        /// the outlines, panels, header and guide texts for that stage.
        /// </summary>
        void _SetStage(STAGE stage)
        {
            _currStage = stage;

            _CheckEnchatButton();

            var jewelleryWindow = (GetParentWindow() as WinJewellery);
            if (jewelleryWindow != null)
            {
                jewelleryWindow.RefreshInvenInfos();
            }

            switch (stage)
            {
                // EMPTY shows only the target outline, and both preview panels are hidden.
                case STAGE.EMPTY:
                    {
                        _spriteTargetOutLine.gameObject.SetActive(true);
                        _spriteLeftOutLine.gameObject.SetActive(false);
                        _spriteRightOutLine.gameObject.SetActive(false);
                        _textureRightLock.gameObject.SetActive(false);

                        _objEnchantAfter.SetActive(false);
                        _objEnchantBefore.SetActive(false);

                        _SetTitle(PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_SELECT_JEWELLERY);
                        _SetDesc(PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_ENCHANT_INFO);
                        _SetConfirmEnchantDesc(PParam3.PParamData_One._ID_TextTable.T_COMMON_JEWELLERY_CONFIRMED_ENCHANT_02, 0);
                    }
                    break;
                // TARGET_SET shows the material outline as the prompt for the first material, and
                // the preview panels become visible.
                case STAGE.TARGET_SET:
                    {
                        _spriteTargetOutLine.gameObject.SetActive(false);

                        _spriteLeftOutLine.gameObject.SetActive(true);

                        _spriteRightOutLine.gameObject.SetActive(false);

                        // The lock shows in normal mode when fail-prevention is not usable at the
                        // target's level, and confirmed mode always hides it. This line reads
                        // _targetSocket before the null check below, so reaching this stage
                        // requires a target.
                        _textureRightLock.gameObject.SetActive(!Logic.Jewellery.IsFailPreventUsable(_targetSocket.EnchantLV) && (_isConfirmEnchant == false));

                        _objEnchantAfter.SetActive(true);
                        _objEnchantBefore.SetActive(true);

                        int needGold = 0;
                        var setDescID = PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_ENCHANT_INFO;
                        if (_targetSocket != null)
                        {
                            string name = StringTable.GetString((int)PParam.TrackingType.ITEM,
                                        (int)PParam_Item._Column.Name, _targetSocket.Data.ID);
                            _SetTitle(PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_SELECT_EQUIP_NAME, name);
                            // Confirmed mode shows the row's gold cost in the guide and the level
                            // the enchant will reach in the confirm label.
                            if (_isConfirmEnchant == true)
                            {
                                var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= _targetSocket.EnchantLV && v.TargetEnchantLvMax >= _targetSocket.EnchantLV; });
                                _SetConfirmEnchantDesc(PParam3.PParamData_One._ID_TextTable.T_COMMON_JEWELLERY_CONFIRMED_ENCHANT_03, jewelConfirmedEnchant.EnchantLv);
                                needGold = jewelConfirmedEnchant.GoldValue;
                                // The text ID comes from comparing the cost with the account's
                                // gold: a cost above the current gold selects T_COMMON_LOW_COIN,
                                // otherwise T_COMMON_LACK_COIN.
                                var color = (needGold > Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold))
                                    ? PParam3.PParamData_One._ID_TextTable.T_COMMON_LOW_COIN
                                    : PParam3.PParamData_One._ID_TextTable.T_COMMON_LACK_COIN;
                                setDescID = color;
                            }
                        }
                        // needGold stays 0 in normal mode, which makes _SetDesc use the plain hint
                        // without an argument.
                        _SetDesc(setDescID, needGold);
                    }
                    break;
                case STAGE.ENCHANT_MATERIAL_SET:
                    {
                        // In ENCHANT_MATERIAL_SET the material and target outlines are off, and
                        // the correction outline depends on the target level below.
                        _spriteTargetOutLine.gameObject.SetActive(false);
                        _spriteLeftOutLine.gameObject.SetActive(false);

                        _textureRightLock.gameObject.SetActive(!Logic.Jewellery.IsFailPreventUsable(_targetSocket.EnchantLV) && (_isConfirmEnchant == false));

                        if (_targetSocket != null)
                        {
                            string name = StringTable.GetString((int)PParam.TrackingType.ITEM,
                                        (int)PParam_Item._Column.Name, _targetSocket.Data.ID);
                            _SetTitle(PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_SELECT_EQUIP_NAME, name);
                        }
                        if (_isConfirmEnchant == false)
                        {
                            // The correction outline and correction hint show only when the
                            // target's level has big-fail probability and is still under
                            // GetEnchantUncorrLv; at or above that level the plain hint is shown.
                            if (Logic.Jewellery.HasBigFailProb(_targetSocket.EnchantLV))
                            {
                                if (_targetSocket.EnchantLV < Logic.Jewellery.GetEnchantUncorrLv())
                                {
                                    _spriteRightOutLine.gameObject.SetActive(true);
                                    _SetDesc(PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_ENCHANT_CORRECTION_INFO);
                                }
                                else
                                {
                                    _spriteRightOutLine.gameObject.SetActive(false);
                                    _SetDesc(PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_ENCHANT_INFO);
                                }
                            }
                            else
                            {
                                _spriteRightOutLine.gameObject.SetActive(false);
                                _SetDesc(PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_ENCHANT_INFO);
                            }
                        }
                        else
                        {
                            // Confirmed mode uses the same cost text as TARGET_SET and leaves the
                            // correction outline as it was.
                            var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= _targetSocket.EnchantLV && v.TargetEnchantLvMax >= _targetSocket.EnchantLV; });
                            var color = (jewelConfirmedEnchant.GoldValue > Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold))
                                    ? PParam3.PParamData_One._ID_TextTable.T_COMMON_LOW_COIN
                                    : PParam3.PParamData_One._ID_TextTable.T_COMMON_LACK_COIN;
                            _SetDesc(color, jewelConfirmedEnchant.GoldValue);
                            _SetConfirmEnchantDesc(PParam3.PParamData_One._ID_TextTable.T_COMMON_JEWELLERY_CONFIRMED_ENCHANT_03, jewelConfirmedEnchant.EnchantLv);

                        }
                    }
                    break;
                case STAGE.CORRECTION_MATERIAL_SET:
                    {
                        // CORRECTION_MATERIAL_SET turns all outlines off, since both sides already
                        // hold items.
                        _spriteTargetOutLine.gameObject.SetActive(false);
                        _spriteLeftOutLine.gameObject.SetActive(false);
                        _spriteRightOutLine.gameObject.SetActive(false);

                        _textureRightLock.gameObject.SetActive(!Logic.Jewellery.IsFailPreventUsable(_targetSocket.EnchantLV) && (_isConfirmEnchant == false));

                        if (_targetSocket != null)
                        {
                            string name = StringTable.GetString((int)PParam.TrackingType.ITEM,
                                        (int)PParam_Item._Column.Name, _targetSocket.Data.ID);
                            _SetTitle(PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_SELECT_EQUIP_NAME, name);
                        }

                        if (_isConfirmEnchant == false)
                        {
                            _SetDesc(PParam3.PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_ENCHANT_INFO);
                        }
                        else
                        {
                            var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= _targetSocket.EnchantLV && v.TargetEnchantLvMax >= _targetSocket.EnchantLV; });
                            var color = (jewelConfirmedEnchant.GoldValue > Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold))
                                    ? PParam3.PParamData_One._ID_TextTable.T_COMMON_LOW_COIN
                                    : PParam3.PParamData_One._ID_TextTable.T_COMMON_LACK_COIN;
                            _SetDesc(color, jewelConfirmedEnchant.GoldValue);
                            _SetConfirmEnchantDesc(PParam3.PParamData_One._ID_TextTable.T_COMMON_JEWELLERY_CONFIRMED_ENCHANT_03, jewelConfirmedEnchant.EnchantLv);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Formats the header text with name as its single argument; the select prompt is called
        /// with the default empty name.
        /// </summary>
        void _SetTitle(PParam3.PParamData_One._ID_TextTable textId, string name = "")
        {
            _labelTitle.text = StringTable.GetString((int)textId, name);
        }

        /// <summary>
        /// A cost of 0 uses the text without arguments. Any other cost is formatted with "N0",
        /// which gives grouped digits and no decimals in the culture from Utility.GetCultureInfo,
        /// so 12500 becomes "12,500" in a comma-grouping culture.
        /// </summary>
        void _SetDesc(PParam3.PParamData_One._ID_TextTable textId, int needGold = 0)
        {
            if (needGold == 0)
            {
                _labelDesc.text = StringTable.GetString((int)textId);
            }
            else
            {
                var cost = needGold.ToString("N0", Utility.GetCultureInfo());
                _labelDesc.text = StringTable.GetString((int)textId, new object[] { cost });
            }

        }

        /// <summary>
        /// Level 0 uses the text without arguments; any other level is passed as its one argument.
        /// </summary>
        void _SetConfirmEnchantDesc(PParam3.PParamData_One._ID_TextTable textId, int level = 0)
        {
            if (level == 0)
            {
                _confirmEnchantDesc.text = StringTable.GetString((int)textId);
            }
            else
            {
                _confirmEnchantDesc.text = StringTable.GetString((int)textId, new object[] { level });
            }
        }

        /// <summary>
        /// Starts over with the jewel at the given index as the target: after Clear the stage is
        /// EMPTY, so SetSocketInfo makes the jewel the target.
        /// </summary>
        public void InsertJewel(long itemIdx)
        {
            Clear();

            Item item = Account.Instance.ItemContainer.GetItemByIdx(itemIdx);
            // In confirmed mode, a jewel whose level no row covers turns the toggle off. When the
            // value changes, the toggle's handler switches to normal mode and clears the panel
            // before the jewel is set, so the target is then set under normal rules.
            if (_isConfirmEnchant == true)
            {
                var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= item.EnchantLV && v.TargetEnchantLvMax >= item.EnchantLV; });
                if (jewelConfirmedEnchant == null)
                {
                    _confirmEnchantToggle.value = false;
                }
            }
            SetSocketInfo(item);
        }

        /// <summary>
        /// Returns true when the given item has a jewel link to the current target's index. Returns
        /// false for a null item, when there is no target, or when no link matches.
        /// </summary>
        public bool CheckIsSet(Item item)
        {
            if (item == null)
            {
                return false;
            }

            if (_targetSocket == null)
            {
                return false;
            }

            List<Shared.JewelLink> jewelLink = item.DBData.JewelLinkList;
            for (int i = 0; i < jewelLink.Count; ++i)
            {
                if (jewelLink[i].ItemIdx == _targetSocket.Idx)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Data

        public STAGE GetStage()
        {
            return _currStage;
        }

        /// <summary>
        /// Reads _targetSocket without a null check, so callers need a target to be set.
        /// </summary>
        public PParam3.PParamData_One.ItemSubCategory GetTargetSubCategory()
        {
            return _targetSocket.SubCategory;
        }

        public Item GetTargetItem()
        {
            return _targetSocket;
        }

        /// <summary>
        /// Returns Constants.INVALID_ITEM_IDX when no target is set.
        /// </summary>
        public long GetTargetIdx()
        {
            if (_targetSocket == null)
            {
                return Constants.INVALID_ITEM_IDX;
            }

            return _targetSocket.Idx;
        }

        /// <summary>
        /// Index of the last material entry, or INVALID_ITEM_IDX when there is none.
        /// </summary>
        public long GetLeftIdx()
        {
            if (_leftSocket == null)
            {
                return Constants.INVALID_ITEM_IDX;
            }

            return _leftSocket.Idx;
        }

        /// <summary>
        /// Index of the last correction entry, or INVALID_ITEM_IDX when there is none.
        /// </summary>
        public long GetRightIdx()
        {
            if (_rightSocket == null)
            {
                return Constants.INVALID_ITEM_IDX;
            }

            return _rightSocket.Idx;
        }

        /// <summary>
        /// Returns the widget's own list, not a copy. Changes made by callers change the widget's
        /// state and must keep the matching stack list in step.
        /// </summary>
        public List<Item> GetLeftSocketList()
        {
            return _leftSocketList;
        }

        public int GetLeftSocketListCount()
        {
            return _leftSocketList.Count;
        }

        public List<Item> GetRightSocketList()
        {
            return _rightSocketList;
        }

        public int GetRightSocketListCount()
        {
            return _rightSocketList.Count;
        }

        /// <summary>
        /// Also the widget's own list; index i holds the unit count of entry i in
        /// GetLeftSocketList.
        /// </summary>
        public List<int> GetLeftSocketStackList()
        {
            return _leftSocketStackList;
        }

        public List<int> GetRightSocketStackList()
        {
            return _rightSocketStackList;
        }

        /// <summary>
        /// Owner index when the target was equipped, otherwise INVALID_ITEM_IDX.
        /// </summary>
        public long GetOwnerIdx()
        {
            if (_SocketOwner == null)
            {
                return Constants.INVALID_ITEM_IDX;
            }

            return _SocketOwner.Idx;
        }

        public bool IsConfirmEnchant()
        {
            return _isConfirmEnchant;
        }

        #endregion

        #region Action

        /// <summary>
        /// Resets to EMPTY. It empties the slots, clears the item lists and stack lists together,
        /// drops the owner, disables the button, destroys the result FX, hides the confirm widget,
        /// resets the headers, and clears the socket selection in the two item detail views.
        /// </summary>
        public void Clear()
        {
            _targetSocketInfoSlot.EmptySlot();
            _leftSocketInfoSlot.EmptySlot();
            _rightSocketInfoSlot.EmptySlot();


            _targetSocket = null;
            _leftSocket = null;
            _rightSocket = null;
            _leftSocketList.Clear();
            _rightSocketList.Clear();
            _leftSocketStackList.Clear();
            _rightSocketStackList.Clear();

            _SocketOwner = null;

            // _SetStage also re-evaluates the button, which is off when there is no target; the
            // explicit disable below holds in both modes.
            _SetStage(STAGE.EMPTY);
            _SetEnableButtonEnchant(false);

            // Deactivating before Destroy hides the FX in the same frame, because Unity delays the
            // actual destruction until the end of the frame. The field is nulled so a second Clear
            // skips it.
            if (_enchantMainLeftFXGO != null)
            {
                _enchantMainLeftFXGO.SetActive(false);
                Destroy(_enchantMainLeftFXGO);
                _enchantMainLeftFXGO = null;
            }
            if (_enchantMainRightFXGO != null)
            {
                _enchantMainRightFXGO.SetActive(false);
                Destroy(_enchantMainRightFXGO);
                _enchantMainRightFXGO = null;
            }
            if (_enchantSlotLeftFXGO != null)
            {
                _enchantSlotLeftFXGO.SetActive(false);
                Destroy(_enchantSlotLeftFXGO);
                _enchantSlotLeftFXGO = null;
            }
            if (_enchantSlotRightFXGO != null)
            {
                _enchantSlotRightFXGO.SetActive(false);
                Destroy(_enchantSlotRightFXGO);
                _enchantSlotRightFXGO = null;
            }

            if (_wigJewelEnchantConfirm != null)
            {
                _wigJewelEnchantConfirm.gameObject.SetActive(false);
            }

            // Runs after the lists are cleared, so both headers fall back to their plain texts.
            _SetStuffTitle();

            _ClearSocketSelect("ItemDetailInfo_Equip");
            _ClearSocketSelect("ItemDetailInfo_Have");
        }

        /// <summary>
        /// Looks up the ItemDetailInfo with this object name on the MIDDLE layer of the main UI and
        /// clears its socket selection. Does nothing when the main UI or the view is missing.
        /// </summary>
        private void _ClearSocketSelect(string objName)
        {
            WorldMainUI ui = SingletonMB<World>.Instance.getMainUI();

            if (ui)
            {
                ItemDetailInfo itemDetailInfo = ui.GetUI<ItemDetailInfo>(Manager.Layer.MIDDLE, objName);
                if (itemDetailInfo == null)
                {
                    return;
                }

                itemDetailInfo.ClearSocketSelect();
            }
        }

        /// <summary>
        /// Handles a touch on any of the three slots. During ENCHANT_MATERIAL_SET in normal mode,
        /// two guards refuse a touch on the empty correction slot, each with its own chat message:
        /// one when the target level has no big-fail probability, and one when it has it and is at
        /// or above GetEnchantUncorrLv. Otherwise an empty slot is ignored, the target slot clears
        /// everything, and a slot holding the last material or correction pops that entry.
        /// </summary>
        void _OnTouchSocketUnregister(ItemSlot slot)
        {
            if (_currStage == STAGE.ENCHANT_MATERIAL_SET && _isConfirmEnchant == false && slot == _rightSocketInfoSlot 
                && _rightSocket == null && Logic.Jewellery.HasBigFailProb(_targetSocket.EnchantLV) == false)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.IngameJewelleryChattingEnchantResult_CantRemoveBigFailJewle);
                return;
            }
            if (_currStage == STAGE.ENCHANT_MATERIAL_SET && _isConfirmEnchant == false && slot == _rightSocketInfoSlot 
                && _rightSocket == null && Logic.Jewellery.HasBigFailProb(_targetSocket.EnchantLV) == true 
                && _targetSocket.EnchantLV >= Logic.Jewellery.GetEnchantUncorrLv())
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.IngameJewelleryChattingEnchantResult_CantRemoveEnchantUncorrJewel);
                return;
            }

            // Checked after the guards, so the guards can still report on an empty correction
            // slot.
            if (slot.GetItemIdx() == Constants.INVALID_ITEM_IDX)
            {
                return;
            }

            // Matching uses the item's database index. Touch can remove only the last entry of
            // each side, since the slots show only that entry.
            if (_targetSocket != null && _targetSocket.DBData.ItemIdx == slot.GetItemIdx() && slot == _targetSocketInfoSlot)
            {
                Clear();
            }
            else if (_leftSocket != null && _leftSocket.DBData.ItemIdx == slot.GetItemIdx())
            {
                _PopLeftSocketInfo();
            }
            else if (_rightSocket != null && _rightSocket.DBData.ItemIdx == slot.GetItemIdx())
            {
                _PopRightSocketInfo();
            }
        }

        #endregion

        #region Enchant

        /// <summary>
        /// Normal mode needs a target and at least one material. Confirmed mode needs the summed
        /// material units to reach JewelleryValue, the correction units to reach AbradantValue, and
        /// the account's gold to cover GoldValue. Example: a row of 3, 1 and 1000, with 3 material
        /// units, 1 correction unit and 1500 gold, enables the button.
        /// </summary>
        void _CheckEnchatButton()
        {
            if (_isConfirmEnchant == false)
            {
                _SetEnableButtonEnchant(_targetSocket != null && _leftSocket != null);
            }
            else
            {
                if (_targetSocket != null)
                {
                    var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= _targetSocket.EnchantLV && v.TargetEnchantLvMax >= _targetSocket.EnchantLV; });
                    var count = 0;
                    foreach (int selecCount in _leftSocketStackList)
                    {
                        count += selecCount;
                    }
                    var abradantCount = 0;
                    foreach (int selecCount in _rightSocketStackList)
                    {
                        abradantCount += selecCount;
                    }
                    _SetEnableButtonEnchant(jewelConfirmedEnchant.JewelleryValue <= count && jewelConfirmedEnchant.AbradantValue <= abradantCount && jewelConfirmedEnchant.GoldValue <= Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold));
                }
                else
                {
                    _SetEnableButtonEnchant(false);
                }
            }
        }

        /// <summary>
        /// Sets the handler's enabled state and switches the button sprite and label colour between
        /// "button_1_3" and "button_1_2" according to the flag.
        /// </summary>
        void _SetEnableButtonEnchant(bool bEnchant)
        {
            _btnEnchant.GetComponent<ButtonHandler>().IsEnabledWithColor = bEnchant;
            Utility.SetColorAtButtonSpriteAndLabel(_btnEnchant, bEnchant, true, "button_1_3", "button_1_2");
        }

        // 강화 버튼 누를 경우 
        void _OnTouchEnchant(ButtonHandler handle)
        {
            // Starts an enchant from the placed items and needs a target and at least one
            // material. Normal mode prices the attempt and hands everything to the confirm widget.
            // Confirmed mode expands stacks into index lists and asks for confirmation in a cost
            // box before sending the request.
            if (_targetSocket == null)
            {
                return;
            }

            if (_leftSocket == null)
            {
                return;
            }

            if (_isConfirmEnchant == false)
            {
                long rightIdx = (_rightSocket == null) ? Constants.INVALID_ITEM_IDX : _rightSocket.Idx;
                // dummy turns true once a big-fail growth row has priced the remaining entries;
                // after that the loop only collects indices.
                bool dummy = false;
                // Running level, raised by one for each entry priced at the normal rate.
                int nBeforeLevel = _targetSocket.EnchantLV;
                int nGoldValue = 0;
                int nBigFailGoldValue = 0;
                // One pair per material entry: First is the material index, and Second is filled
                // from the correction list below.
                List<Shared.LongPair> jewelList = new List<Shared.LongPair>();
                for (int i = 0; i < _leftSocketList.Count; ++i)
                {
                    Shared.LongPair pair = new Shared.LongPair();
                    pair.First = _leftSocketList[i].Idx;
                    jewelList.Add(pair);

                    // Below big-fail levels, each entry adds the growth gold of the next level and
                    // raises the running level. Once HasBigFailProb is true for the running level,
                    // all remaining entries are charged at one row's gold. Example, if
                    // HasBigFailProb is first true at level 4: a level-2 target with 3 entries
                    // adds the gold for levels 3 and 4, then charges the third entry at level 5's
                    // gold.
                    if (Logic.Jewellery.HasBigFailProb(nBeforeLevel) == true && dummy == false)
                    {
                        // nCount is the growth level used for that charge. It is one above the
                        // running level, except that the running level itself is used when it has
                        // been raised to 5 from a target level of 4.
                        int nCount = 0;
                        if (nBeforeLevel == 5 && _targetSocket.EnchantLV == 4)
                        {
                            nCount = nBeforeLevel;
                        }
                        else
                        {
                            nCount = nBeforeLevel + 1;
                        }
                        PParam3.PParamData_One.Data_JewelleryGrowth growthInfo = PParam.Instance.GetData_JewelleryGrowth(nCount);
                        // Without a growth row the flag stays false, and the next entry tries
                        // again at the same level.
                        if (growthInfo != null)
                        {
                            // Counts the entries from i to the end, including the current one; 5
                            // entries with the switch at i = 2 gives 3.
                            int nDummyCount = _leftSocketList.Count - i;
                            nBigFailGoldValue = growthInfo.EnchantGoldValue * nDummyCount;
                            dummy = true;
                        }
                    }
                    else if (dummy == false)
                    {
                        // A missing growth row adds nothing and leaves the running level
                        // unchanged.
                        PParam3.PParamData_One.Data_JewelleryGrowth growthInfo = PParam.Instance.GetData_JewelleryGrowth(nBeforeLevel + 1);
                        if (growthInfo != null)
                        {
                            nGoldValue += growthInfo.EnchantGoldValue;
                            nBeforeLevel++;
                        }
                    }
                }

                // Correction entries pair with material entries at the same index. Normal mode
                // keeps corrections no more numerous than materials, so each i has a pair.
                for (int i = 0; i < _rightSocketList.Count; ++i)
                {
                    jewelList[i].Second = _rightSocketList[i].Idx;
                }

                if (_wigJewelEnchantConfirm != null)
                {
                    long targetIdx = 0;
                    long leftIdx = 0;
                    long ownerIdx = 0;

                    if (_targetSocket != null)
                    {
                        targetIdx = _targetSocket.Idx;
                    }

                    if (_leftSocket != null)
                    {
                        leftIdx = _leftSocket.Idx;
                    }

                    // Right and owner indices fall back to INVALID_ITEM_IDX when absent; target
                    // and left are set, per the checks at the top of the method.
                    rightIdx = (_rightSocket == null) ? Constants.INVALID_ITEM_IDX : _rightSocket.Idx;
                    ownerIdx = (_SocketOwner == null) ? Constants.INVALID_ITEM_IDX : _SocketOwner.Idx;

                    _wigJewelEnchantConfirm.InitEnchantIndex(targetIdx, leftIdx, rightIdx, ownerIdx);
                    _wigJewelEnchantConfirm.SetData(jewelList);
                    // The big-fail flag sent with the cost is kept only when the target itself is
                    // at or above the start level. A target below it sends false even if the loop
                    // reached a big-fail row.
                    if (_targetSocket.EnchantLV < Logic.Jewellery.GetStartEnchantLvWithBigFailProb())
                    {
                        dummy = false;
                    }
                    // The total cost is the normal-rate sum plus the big-fail charge.
                    _wigJewelEnchantConfirm.SetCostInfo(CurrencyType.Gold, nGoldValue + nBigFailGoldValue, true, dummy);
                    _wigJewelEnchantConfirm.gameObject.SetActive(true);
                    // The escape listener is registered from the widget's before-enchant callback,
                    // not here, and _ShowResultPopup releases it.
                    _wigJewelEnchantConfirm.SetCallbackBeforeEnchant(() =>
                    {
                        _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
                    });
				}
			}
			else
			{
				// In confirmed mode, the row for the target's level supplies the gold cost and the
				// target level named in the message.
				var jewelConfirmedEnchant = PParam.FindData<int, PParam3.PParamData_One.Data_JewelleryConfirmedEnchant>(PParam.Instance.GetAllData_JewelleryConfirmedEnchant(), (v) => { return v.TargetEnchantLvMin <= _targetSocket.EnchantLV && v.TargetEnchantLvMax >= _targetSocket.EnchantLV; });
				var targetName = StringTable.GetString((int)PParam.TrackingType.ITEM,
							(int)PParam_Item._Column.Name, _targetSocket.Data.ID);
				var miscDatas = new System.Collections.Generic.List<long>();
				var miscDatas2 = new System.Collections.Generic.List<long>();

				// Each entry's index is repeated once per unit. Example: materials A with 2 units
				// and B with 1 give [A, A, B]; corrections are expanded the same way.
				for (int i = 0; i < _leftSocketList.Count; i++)
				{
					for(int j = 0; j < _leftSocketStackList[i]; j++)
					{
						miscDatas.Add(_leftSocketList[i].Idx);
					}
				}
				for (int i = 0; i < _rightSocketList.Count; i++)
				{
					for (int j = 0; j < _rightSocketStackList[i]; j++)
					{
						miscDatas2.Add(_rightSocketList[i].Idx);
					}
				}

                // The two index lists are built before the box opens and captured by the confirm
                // callback, so they reflect the items placed at this moment.
                var window = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost, "SndUI_Popup_01", 6, true, 980);
				window.setTitle(StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_JEWELLERY_CONFIRMED_ENCHANT));
				window.init(CurrencyType.Gold, jewelConfirmedEnchant.GoldValue, StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_JEWELLERY_CONFIRMED_ENCHANT_01, new object[] { targetName, jewelConfirmedEnchant.EnchantLv }), false, "");
				window.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
				{
					var mainHero = World.Instance.getMainHero();
					if (!Ref.check(mainHero))
						return;
					// Battle power is read before the request so the result handler can compare it
					// and play an increase effect.
					int beforeBattlePower = (int)mainHero.get().GetStatForBattlePower().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower);

					// _targetSocket is read when the response callback runs, not when the request
					// is sent, so it must still hold the jewel at that time.
					Logic.Jewellery.ReqConfirmedEnchantJewel(_targetSocket.Idx, miscDatas, miscDatas2 , () =>
					{
						OnReceiveConfirmEnchantJewel(_targetSocket, beforeBattlePower);
					});
				});
				// Cancel closes the box, and nothing is sent.
				window.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
			}
		}

        /// <summary>
        /// Plays the enchant FX for a normal enchant result, then shows the result popup after the
        /// longest FX finishes. Main FX are created for each side that holds an item. Slot FX are
        /// chosen by the sub-category reported in data, and categories other than the five jewel
        /// shapes get no slot FX. The button is disabled, and a loading shield covers the UI until
        /// _ShowResultPopup hides it.
        /// </summary>
        public void OnReceiveEnchantJewel(List<byte> resultList, JewelEnchatData data, int prevBattlePower)
        {
            if (_leftSocket != null)
            {
                string str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Enchant";
                _enchantMainLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 5);
            }

            if (_rightSocket != null)
            {
                string str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Enchant_02";
                _enchantMainRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 5);
            }

            if (_leftSocket != null)
            {
                string str = "";
                switch (data.LeftSubCategory)
                {
                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Quardrangle:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Quad";
                        _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Triangle:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Triangle";
                        _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Circle:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Circle";
                        _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Pentagon:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Pentagon";
                        _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Octagon:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Octagon";
                        _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                        break;
                }
            }

            if (_rightSocket != null)
            {
                string str = "";
                switch (data.RightSubCategory)
                {
                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Quardrangle:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Quad";
                        _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Triangle:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Triangle";
                        _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Circle:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Circle";
                        _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Pentagon:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Pentagon";
                        _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Octagon:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Octagon";
                        _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                        break;
                }
            }

            // The duration is the longest of the four FX, computed before they are activated.
            float fDuration = Mathf.Max(Utility.GetFXDuration(_enchantMainLeftFXGO),
                Utility.GetFXDuration(_enchantMainRightFXGO));
            fDuration = Mathf.Max(fDuration, Utility.GetFXDuration(_enchantSlotLeftFXGO),
                Utility.GetFXDuration(_enchantSlotRightFXGO));

            if (_enchantMainLeftFXGO != null)
            {
                _enchantMainLeftFXGO.SetActive(true);
            }

            if (_enchantMainRightFXGO != null)
            {
                _enchantMainRightFXGO.SetActive(true);
            }

            if (_enchantSlotLeftFXGO != null)
            {
                _enchantSlotLeftFXGO.SetActive(true);
            }

            if (_enchantSlotRightFXGO != null)
            {
                _enchantSlotRightFXGO.SetActive(true);
            }

            _SetEnableButtonEnchant(false);

            // The shield stays up until the timer runs _ShowResultPopup.
            Singleton<Manager>.Instance.ShowShield((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING, false, true);

            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(fDuration, () =>
            {
                _ShowResultPopup(resultList, data, prevBattlePower);
            });

            // The material slot icon is emptied after Config.JewelEnchantIconDisappearTime, on a
            // separate timer from the result.
            if (_enchantSlotLeftFXGO != null)
            {
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Config.JewelEnchantIconDisappearTime, _EmptyLeftSocketInfoSlot);
            }

            if (_enchantSlotRightFXGO != null)
            {
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Config.JewelEnchantIconDisappearTime, _EmptyLeftSocketInfoSlot);
            }
        }

        /// <summary>
        /// Confirmed-enchant counterpart of OnReceiveEnchantJewel; its slot FX use the sub-category
        /// of the last item in each list instead of result data. After the longest FX it hides the
        /// shield, clears the panel, plays the battle power effect when power rose above
        /// prevBattlePower, and shows a result message.
        /// </summary>
        public void OnReceiveConfirmEnchantJewel(Item enchantJewel, int prevBattlePower)
        {
            if (_leftSocket != null)
            {
                string str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Enchant";
                _enchantMainLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 5);
            }

            if (_rightSocket != null)
            {
                string str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Enchant_02";
                _enchantMainRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 5);
            }

            if (_leftSocket != null)
            {
                string str = "";
                switch (_leftSocketList.Last().SubCategory)
                {
                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Quardrangle:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Quad";
                        _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Triangle:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Triangle";
                        _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Circle:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Circle";
                        _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Pentagon:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Pentagon";
                        _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Octagon:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Octagon";
                        _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                        break;
                }
            }

            if (_rightSocket != null)
            {
                string str = "";
                switch (_rightSocketList.Last().SubCategory)
                {
                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Quardrangle:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Quad";
                        _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Triangle:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Triangle";
                        _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Circle:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Circle";
                        _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Pentagon:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Pentagon";
                        _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                        break;


                    case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Octagon:
                        str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Octagon";
                        _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                        break;
                }
            }

            // Uses the same longest-duration rule as OnReceiveEnchantJewel.
            float fDuration = Mathf.Max(Utility.GetFXDuration(_enchantMainLeftFXGO), Utility.GetFXDuration(_enchantMainRightFXGO));
            fDuration = Mathf.Max(fDuration, Utility.GetFXDuration(_enchantSlotLeftFXGO), Utility.GetFXDuration(_enchantSlotRightFXGO));

            if (_enchantMainLeftFXGO != null)
            {
                _enchantMainLeftFXGO.SetActive(true);
            }

            if (_enchantMainRightFXGO != null)
            {
                _enchantMainRightFXGO.SetActive(true);
            }

            if (_enchantSlotLeftFXGO != null)
            {
                _enchantSlotLeftFXGO.SetActive(true);
            }

            if (_enchantSlotRightFXGO != null)
            {
                _enchantSlotRightFXGO.SetActive(true);
            }

            _SetEnableButtonEnchant(false);
            Singleton<Manager>.Instance.ShowShield((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING, false, true);

            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(fDuration, () =>
            {
                Singleton<Manager>.Instance.HideShield();

                // Clear runs before the hero check, so the panel is reset even when no main hero
                // is available; the result message is skipped in that case.
                Clear();
                var mainHero = World.Instance.getMainHero();
                if (!Ref.check(mainHero))
                    return;
                var stat = mainHero.get().GetStatForBattlePower();
                if (stat != null)
                {
                    int curBattlePower = (int)stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower);
                    if (curBattlePower > prevBattlePower)
                    {
                        Logic.Heroes.BattlePowerFX(prevBattlePower, curBattlePower);
                    }
                }

                SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                        StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_JEWELLERY_CONFIRMED_ENCHANT),
                        StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_JEWELLERY_CONFIRMED_ENCHANT_02),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980
                    );
            });

            if (_enchantSlotLeftFXGO != null)
            {
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Config.JewelEnchantIconDisappearTime, _EmptyLeftSocketInfoSlot);
            }

            if (_enchantSlotRightFXGO != null)
            {
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Config.JewelEnchantIconDisappearTime, _EmptyLeftSocketInfoSlot);
            }
        }

        /// <summary>
        /// Timer target that empties the material slot icon; logs an error when the slot is
        /// missing.
        /// </summary>
        void _EmptyLeftSocketInfoSlot()
        {
            if (_leftSocketInfoSlot != null)
            {
                _leftSocketInfoSlot.EmptySlot();
            }
            else
            {
                Logger.error("WigJewelleryEnchant의 _leftSocketInfoSlot가 null 이다!!!");
            }
        }

        /// <summary>
        /// Result data passed to OnReceiveEnchantJewel and on to the result widget;
        /// _ShowResultPopup reads EnchantLvBefore, ResultItemData, IsBroken and successCount.
        /// </summary>
        public class JewelEnchatData
        {
            public Shared.ItemData TargetItemData;
            public Shared.ItemData LeftItemData;
            public Shared.ItemData RightItemData;
            public Shared.ItemData ResultItemData;

            public PParam3.PParamData_One.ItemSubCategory LeftSubCategory;
            public PParam3.PParamData_One.ItemSubCategory RightSubCategory;

            public bool IsBroken;

            public int EnchantLvBefore;
            public int EnchantLvAfter;

            public int successCount; //어떤 종류의 보석이던, 성공한 횟수 (강화레벨이 아니라...)
        }

        /// <summary>
        /// Runs when the enchant FX ends. It hides the shield, releases the escape registration and
        /// clears the panel. It then builds one result line per step, hands everything to the
        /// result widget, may put the resulting jewel back as the target, and plays the battle
        /// power effect when power rose.
        /// </summary>
        void _ShowResultPopup(List<byte> resultList, JewelEnchatData data, int prevBattlePower)
        {
            Singleton<Manager>.Instance.HideShield();

            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }

            // Clear runs first, so the panel is EMPTY whatever the later checks find, and
            // SetSocketInfo below sets a target.
            Clear();

            if (data == null)
            {
                Logger.error("@jewel, JewelEnchatData is null");
                return;
            }

            if (Account.Instance.ItemContainer == null)
            {
                Logger.error("@jewel, Account.Instance.ItemContainer is null");
                return;
            }

            var enchantResultInfoList = new List<JewelEnchantResultInfo>();

            // Step lines are built only when there is more than one result; a single result leaves
            // the list empty.
            if (resultList.Count > 1)
            {
                // Running level: each step uses the growth row one above it, and the level rises
                // after a success. Example: before 3 with results [0, 1, 0]. Step 1 uses row 4,
                // succeeds and shows 4; step 2 uses row 5, fails and shows 4; step 3 uses row 5,
                // succeeds and shows 5.
                int nEnchantLvBefore = data.EnchantLvBefore;
                for (int i = 0; i < resultList.Count; ++i)
                {
                    PParam3.PParamData_One.Data_JewelleryGrowth growthData =
                        PParam.Instance.GetData_JewelleryGrowth((nEnchantLvBefore + 1));
                    // A missing growth row logs an error and skips that step, so the list can be
                    // shorter than resultList.
                    if (growthData == null)
                    {
                        Logger.error("@jewel, PParamData_One growh is null, {0}", nEnchantLvBefore + 1);
                    }
                    else
                    {
                        JewelEnchantResultInfo info = new JewelEnchantResultInfo();
                        // A result byte of 0 counts as success and raises the running level.
                        info.bSuccess = (resultList[i] == 0);
                        // The success probability is scaled by Constants.DIVIDE_VALUE before
                        // _GetProbabilityText picks its band.
                        info.strEnchantProb = _GetProbabilityText(growthData.SuccessProb * Constants.DIVIDE_VALUE);
                        info.strEnchantResult = _GetResultText(resultList[i]);
                        if (info.bSuccess == true)
                        {
                            nEnchantLvBefore++;
                        }
                        info.strEnchantLevel = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_BONUS_STAT_INFORMATION_STRING_5, nEnchantLvBefore);
                        enchantResultInfoList.Add(info);
                    }
                }
            }

            var targetSocket = (Item)null;
            // The jewel is looked up again by the result's index, so its post-enchant level is
            // used.
            targetSocket = Account.Instance.ItemContainer.GetItemByIdx(data.ResultItemData.ItemIdx);

            if (targetSocket == null)
            {
                Logger.error("@jewel, targetSocket is null, {0}", data.ResultItemData.ItemIdx);
                return;
            }

            if (_wigJewelleryEnchantResult == null)
            {
                Logger.error("@jewel, _wigJewelleryEnchantResult is null");
                return;
            }

            _wigJewelleryEnchantResult.SetData(resultList, enchantResultInfoList, data);

            // A broken jewel is not put back. With successes, the jewel returns as the target only
            // while it is under GetMaxJewelEnchantLv, and a level at or above
            // GetEnchantLvForShowingOff also posts a proud chat message. With no successes, it
            // always returns as the target.
            if (data.IsBroken == false)
            {
                if (data.successCount > 0)
                {
                    if (targetSocket.EnchantLV < Logic.Jewellery.GetMaxJewelEnchantLv())
                    {
                        SetSocketInfo(targetSocket);
                    }
                    if (targetSocket.EnchantLV >= Logic.Jewellery.GetEnchantLvForShowingOff())
                    {
                        Singleton<ChatManager>.Instance.ChatMessageProud(targetSocket, 8);
                    }
                }
                else
                {
                    SetSocketInfo(targetSocket);
                }
            }

            var mainHero = World.Instance.getMainHero();
            if (!Ref.check(mainHero))
            {
                Logger.error("@jewel, main_hero.alive() == false");
                return;
            }
            var stat = mainHero.get().GetStatForBattlePower();
            if (stat != null)
            {
                int curBattlePower = (int)stat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower);
                if (curBattlePower > prevBattlePower)
                {
                    Logic.Heroes.BattlePowerFX(prevBattlePower, curBattlePower);
                }
            }
            else
            {
                Logger.error("@jewel, battlePower is null");
            }
        }

        /// <summary>
        /// Maps a probability to one of seven string table entries by band: 1.0 or more, [0.8,
        /// 1.0), [0.6, 0.8), [0.4, 0.6), [0.2, 0.4), [0.1, 0.2), and anything below 0.1. Example:
        /// 0.65 falls in [0.6, 0.8).
        /// </summary>
        string _GetProbabilityText(float fProbability)
        {
            if (fProbability >= 1.0f)
            {
                return StringTable.GetString(70111);
            }
            else if (fProbability >= 0.8f && fProbability < 1.0f)
            {
                return StringTable.GetString(70112);
            }
            else if (fProbability >= 0.6f && fProbability < 0.8f)
            {
                return StringTable.GetString(70113);
            }
            else if (fProbability >= 0.4f && fProbability < 0.6f)
            {
                return StringTable.GetString(70114);
            }
            else if (fProbability >= 0.2f && fProbability < 0.4f)
            {
                return StringTable.GetString(70115);
            }
            else if (fProbability >= 0.1f && fProbability < 0.2f)
            {
                return StringTable.GetString(70116);
            }
            return StringTable.GetString(70117);
        }

        /// <summary>
        /// Maps a result byte to success, failure or big-fail text through JewelleryEnchantResult;
        /// any other value gives an empty string.
        /// </summary>
        string _GetResultText(byte result)
        {
            if (result == (byte)JewelleryEnchantResult.Success)
            {
                return StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_SUCCESS);
            }
            else if (result == (byte)JewelleryEnchantResult.Failure)
            {
                return StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_FAIL);
            }
            else if (result == (byte)JewelleryEnchantResult.FailureAndDeath)
            {
                return StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_BIG_FAIL);
            }

            return string.Empty;
        }

        #endregion

        #region IEscapeKeyListener
        public void OnTouchEscapeKey()
        {

        }
        #endregion

        #region IConnectListner

        public void OnReconnectedGameServer()
        {
            // 재접속 이후
        }

        /// <summary>
        /// Releases the escape registration on disconnect and sets it to null, so later releases
        /// are skipped.
        /// </summary>
        public void OnDisconnectedGameServer()
        {
            // 게임 서버와 끊어진 직후
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }
        }

        #endregion

        /// <summary>
        /// Switching mode copies the value, shows the count toggle only in confirmed mode, resets
        /// the confirm label and clears the panel, since the caps and unit counts follow different
        /// rules in the two modes.
        /// </summary>
        private void _OnToggleConfirmEnchant()
        {
            _isConfirmEnchant = _confirmEnchantToggle.value;
            _checkCountToggle.gameObject.SetActive(_confirmEnchantToggle.value);
            _SetConfirmEnchantDesc(PParam3.PParamData_One._ID_TextTable.T_COMMON_JEWELLERY_CONFIRMED_ENCHANT_02, 0);
            Clear();
        }

        /// <summary>
        /// Copies the toggle value. Apart from the first call after Awake, each change posts a chat
        /// message, with one text for on and another for off.
        /// </summary>
        private void _OnToggleAllSelect()
        {
            _isCheckCount = _checkCountToggle.value;
            if (_deleteShowMessageAtFirst)
                _deleteShowMessageAtFirst = false;
            else
            {
                if (_isCheckCount)
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.IngameJewelleryChattingEnchant_ResultMerge);
                else
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.IngameJewelleryChattingEnchant_ResultDivide);
            }
        }

        #region FX
        /// <summary>
        /// Plays the full enchant FX set for one jewel shape on both sides, then clears the panel
        /// after the longest FX. Any pending timer from an earlier call is stopped first, and the
        /// new timer handle is kept in _coroutine.
        /// </summary>
        private void _RunTestFX(PParam3.PParamData_One.ItemSubCategory subCategory)
        {
            if (_coroutine != null)
            {
                StopCoroutine(_coroutine);
                _coroutine = null;
            }

            string str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Enchant";
            _enchantMainLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 5);

            str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Enchant_02";
            _enchantMainRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 5);

            // The same shape is used for both the left and the right slot FX.
            switch (subCategory)
            {
                case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Quardrangle:
                    str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Quad";
                    _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                    break;


                case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Triangle:
                    str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Triangle";
                    _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                    break;


                case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Circle:
                    str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Circle";
                    _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                    break;


                case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Pentagon:
                    str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Pentagon";
                    _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                    break;


                case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Octagon:
                    str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Octagon";
                    _enchantSlotLeftFXGO = FXUIHelper.GetFxUI(str, _spriteLeftFX.transform, _spriteLeftFX, 0, 10);
                    break;
            }

            switch (subCategory)
            {
                case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Quardrangle:
                    str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Quad";
                    _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                    break;


                case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Triangle:
                    str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Triangle";
                    _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                    break;


                case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Circle:
                    str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Circle";
                    _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                    break;


                case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Pentagon:
                    str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Pentagon";
                    _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                    break;


                case PParam3.PParamData_One.ItemSubCategory.IC_Sub_jewellery_Octagon:
                    str = "FX/Prefabs/FXUI/FX_UI_Jewellery_Octagon";
                    _enchantSlotRightFXGO = FXUIHelper.GetFxUI(str, _spriteRightFX.transform, _spriteRightFX, 0, 10);
                    break;
            }

            if (_enchantMainLeftFXGO != null)
            {
                _enchantMainLeftFXGO.SetActive(true);
            }

            if (_enchantMainRightFXGO != null)
            {
                _enchantMainRightFXGO.SetActive(true);
            }

            if (_enchantSlotLeftFXGO != null)
            {
                _enchantSlotLeftFXGO.SetActive(true);
            }

            if (_enchantSlotRightFXGO != null)
            {
                _enchantSlotRightFXGO.SetActive(true);
            }

            // The duration is the longest of the four FX, measured here after they are activated.
            float fDuration = Mathf.Max(Utility.GetFXDuration(_enchantMainLeftFXGO),
                Utility.GetFXDuration(_enchantMainRightFXGO));
            fDuration = Mathf.Max(fDuration, Utility.GetFXDuration(_enchantSlotLeftFXGO),
                Utility.GetFXDuration(_enchantSlotRightFXGO));

            _coroutine = HideSingletonMB<CoroutineDelegate>.Instance.startTimer(fDuration, () =>
            {
                Clear();
            });
        }
        #endregion
    }
}
