/*
 * A panel for combining lower material elements into one target element. Init stores the target id
 * and slot index, then fills the target display, the material slots, the gold cost, the button
 * states and the gold icon, and passes the material ids to the public callback. The plus and minus
 * buttons and the count input all change one shared count, then recompute cost, slot amounts and
 * button states in that order. The composition button sends a request with the target id, count
 * and slot index, but only while no effect is playing. PlayFX shows a two- or three-material
 * effect, and a coroutine hides it later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class WigMaterialCompositionUI : Widget
        {
            [SerializeField]
            private UILabel _title = null;

            [SerializeField]
            private UILabel _material_name = null;

            [SerializeField]
            private UITexture _target_item_icon = null;

            [SerializeField]
            private GameObject _target_item_button = null;

            [SerializeField]
            private UISprite _target_item_select_mark = null;

            [SerializeField]
            private UILabel _target_item_count = null;

            [SerializeField]
            private UISprite _target_item_grade = null;

            [SerializeField]
            private UISprite _background_compositionButton = null;

            [SerializeField]
            private UILabel _lebel_compositionButton = null;

            [SerializeField]
            private List<UIPrefabInstantiater> _material_item_list = null;

            [SerializeField]
            private UIGrid _material_grid = null;

            [SerializeField]
            private GameObject _line_group_two_element = null;

            [SerializeField]
            private GameObject _line_group_three_element = null;

            [SerializeField]
            private UITexture _texture_icon = null;

            [SerializeField]
            private UILabel _required_gold = null;

            [SerializeField]
            private UIInput _input_item_count = null;

            [SerializeField]
            private GameObject _plus_button = null;

            [SerializeField]
            private GameObject _minus_button = null;

            [SerializeField]
            private GameObject _composition_button = null;

            [SerializeField]
            private UIWidget _fx_parent = null;

            /// <summary>
            /// Init invokes this once with the material element ids it just collected, in slot
            /// order, so a listener must be assigned before Init is called.
            /// </summary>
            public Action<List<int>> _CompositionMaterialCallback = null;

            /// <summary>
            /// Upper cap applied only to typed input. The plus button does not check it.
            /// </summary>
            private const int COMPOSITION_INPUT_LIMIT = 99;

            private const int INITIAL_COMPOSITION_COUNT = 1;

            private const int TWO_ELEMENT_VALUE = 2;

            private const int THREE_ELEMENT_VALUE = 3;

            /// <summary>
            /// Seconds subtracted from an effect's full duration. The effect is hidden that long
            /// before it would end on its own.
            /// </summary>
            private const float FX_PLAY_OFFSET = 1.5f;

            /// <summary>
            /// Wraps the amount in the label's color tags so it shows red when the player cannot
            /// afford the cost.
            /// </summary>
            private const string GOLD_WARNING_FORMAT = "[FF0000]{0:N0}[-]";

            private const string GOLD_FORMAT = "{0:N0}";

            /// <summary>
            /// Stays -1 until Init. Every table lookup in this class uses this id.
            /// </summary>
            private int _composition_target_item_id = -1;

            private int _slot_index = -1;

            /// <summary>
            /// Shared composition count. Each gold total and slot amount is this value times a
            /// per-unit figure.
            /// </summary>
            private int _current_count = -1;

            private int _required_gold_amount = -1;

            /// <summary>
            /// Kept parallel to _valid_ride_element_require_count: entry i in both lists describes
            /// material slot i.
            /// </summary>
            private List<int> _valid_ride_element_ids = new List<int>();

            private List<int> _valid_ride_element_require_count = new List<int>();

            /// <summary>
            /// Set by _SetMaterialItemList. _SetRequiredInfo reads its NeedGold, so the material
            /// list must be built before the cost is computed.
            /// </summary>
            private PParam3.PParamData_One.Data_RideElement _current_ride_element_data = null;

            private GameObject _two_element_fx = null;

            private GameObject _three_element_fx = null;

            /// <summary>
            /// When false, an effect is in progress and _CompositionMaterial ignores clicks. PlayFX
            /// clears it; the hide coroutine and StopFX set it again.
            /// </summary>
            private bool _is_end_fx = true;

            /// <summary>
            /// Records which effect PlayFX last showed, so the hide coroutine knows which one to
            /// wait on and deactivate.
            /// </summary>
            private int _current_fx_index = 0;

            /// <summary>
            /// Handle to the pending hide coroutine. PlayFX stops it when it restarts an effect
            /// that is still active.
            /// </summary>
            private Coroutine _coroutine = null;

            public WigMaterialCompositionUI()
                : base(UpdateType.None)
            {

            }

            /// <summary>
            /// Creates both effect objects under _fx_parent once and hides them. PlayFX later only
            /// toggles them on and off.
            /// </summary>
            protected override void Start()
            {
                base.Start();

                _two_element_fx = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Conveyance_Element_02",
                                                     _fx_parent.gameObject.transform,
                                                     _fx_parent);
                _three_element_fx = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Conveyance_Element_03",
                                                       _fx_parent.gameObject.transform,
                                                       _fx_parent);
                _two_element_fx.SetActive(false);
                _three_element_fx.SetActive(false);
            }

            /// <summary>
            /// Wires the four buttons and the input field. The button label text is set last, so
            /// when no label is found the method logs and returns without affecting the handlers
            /// already registered.
            /// </summary>
            protected override void Awake()
            {
                base.Awake();

                ButtonHandler.Click(_plus_button, _PlusButtonClick);
                ButtonHandler.Click(_minus_button, _MinusButtonClick);
                ButtonHandler.Click(_composition_button, _CompositionMaterial);
                ButtonHandler.Click(_target_item_button, _ClickTargetItem);

                _input_item_count.onChange.Add(new EventDelegate(_CompositionLimitCheck));

                UILabel composition_button_label = _composition_button.GetComponentInChildren<UILabel>();
                if (composition_button_label == null)
                {
                    Logger.error("조합 버튼 Child에서 UILabel을 찾을 수 없습니다.");
                    return;
                }

                composition_button_label.text = StringTable.GetString(50562);
            }

            /// <summary>
            /// Runs on every edit of the count field. Input that does not parse as an integer is
            /// ignored and the count stays as it was. Values above 99 are clamped, and the field is
            /// rewritten, so typing 150 leaves 99 both in the field and in _current_count.
            /// </summary>
            private void _CompositionLimitCheck()
            {
                int input_item_count = 0;
                if (int.TryParse(_input_item_count.value, out input_item_count))
                {
                    if (input_item_count > WigMaterialCompositionUI.COMPOSITION_INPUT_LIMIT)
                    {
                        input_item_count = WigMaterialCompositionUI.COMPOSITION_INPUT_LIMIT;
                        _input_item_count.value = input_item_count.ToString();
                    }

                    _current_count = input_item_count;

                    // Same recompute order as the plus and minus buttons: cost first, because
                    // _SetButtonState compares gold against _required_gold_amount, then the slot
                    // amounts, whose sufficiency _SetButtonState also reads.
                    _SetRequiredInfo();
                    _UpdateMaterialSlotState();
                    _SetButtonState();
                }
            }

            /// <summary>
            /// Refreshes the panel for the current target and resets the count to 1. The material
            /// slots are rebuilt from their base required amounts, which match a count of 1, so no
            /// separate slot update is needed here.
            /// </summary>
            public void UpdateUI()
            {
                _current_count = WigMaterialCompositionUI.INITIAL_COMPOSITION_COUNT;

                _SetTargetItem();
                _SetMaterialItemList();
                _SetRequiredInfo();
                _SetButtonState();
            }

            /// <summary>
            /// Chooses the effect by how many materials the target needs: two materials show the
            /// two-element effect, three show the three-element one.
            /// </summary>
            public void PlayFX()
            {
                int element_count = _valid_ride_element_ids.Count;
                switch(element_count)
                {
                    case WigMaterialCompositionUI.TWO_ELEMENT_VALUE:
                    {
                        if (_two_element_fx != null)
                        {
                            // An effect that is still active is switched off and on again to
                            // restart it. The earlier hide coroutine is stopped so it cannot hide
                            // the restarted effect partway through.
                            if (_two_element_fx.activeSelf)
                            {
                                _two_element_fx.SetActive(false);
                                _two_element_fx.SetActive(true);
                                if (_coroutine != null)
                                {
                                    StopCoroutine(_coroutine);
                                    _coroutine = null;
                                }
                            }
                            else
                            {
                                _two_element_fx.SetActive(true);
                            }
                        }

                        _current_fx_index = WigMaterialCompositionUI.TWO_ELEMENT_VALUE;
                    }
                    break;

                    case WigMaterialCompositionUI.THREE_ELEMENT_VALUE:
                    {
                        if (_three_element_fx != null)
                        {
                            if (_three_element_fx.activeSelf)
                            {
                                _three_element_fx.SetActive(false);
                                _three_element_fx.SetActive(true);
                                if (_coroutine != null)
                                {
                                    StopCoroutine(_coroutine);
                                    _coroutine = null;
                                }
                            }
                            else
                            {
                                _three_element_fx.SetActive(true);
                            }
                        }

                        _current_fx_index = WigMaterialCompositionUI.THREE_ELEMENT_VALUE;
                    }
                    break;
                }
            
                // The hide coroutine reads _current_fx_index, so that index is assigned above,
                // before the coroutine starts.
                _coroutine = StartCoroutine(_StopCompositionFx());
                _is_end_fx = false;
            }

            /// <summary>
            /// Waits for the chosen effect's duration minus FX_PLAY_OFFSET, then deactivates it and
            /// reopens composition. For example, a 4.0 second effect is hidden after 2.5 seconds.
            /// </summary>
            private IEnumerator _StopCompositionFx()
            {
                switch(_current_fx_index)
                {
                    case WigMaterialCompositionUI.TWO_ELEMENT_VALUE:
                    {   
                        yield return YieldHelper.WaitForSeconds(Utility.GetFXDuration(_two_element_fx) - WigMaterialCompositionUI.FX_PLAY_OFFSET);
                        _two_element_fx.SetActive(false);
                    }
                    break;

                    case WigMaterialCompositionUI.THREE_ELEMENT_VALUE:
                    {
                        yield return YieldHelper.WaitForSeconds(Utility.GetFXDuration(_three_element_fx) - WigMaterialCompositionUI.FX_PLAY_OFFSET);
                        _three_element_fx.SetActive(false);
                    }
                    break;
                }

                _is_end_fx = true;
            }

            /// <summary>
            /// Hides both effects at once and allows composition again. It does not stop a pending
            /// hide coroutine.
            /// </summary>
            public void StopFX()
            {
                if (_two_element_fx != null)
                {
                    _two_element_fx.SetActive(false);
                }
                
                if (_three_element_fx != null)
                {
                    _three_element_fx.SetActive(false);
                }
                
                _is_end_fx = true;
            }

            /// <summary>
            /// Must run before the panel is used, because every later step reads
            /// _composition_target_item_id. The slot index is only passed on to the composition
            /// request. The target select mark starts hidden, so no item appears selected when the
            /// panel opens.
            /// </summary>
            public void Init(int p_composition_target_item_id,
                              int p_slot_index)
            {
                _composition_target_item_id = p_composition_target_item_id;
                _slot_index = p_slot_index;
                _current_count = WigMaterialCompositionUI.INITIAL_COMPOSITION_COUNT;

                _title.text = StringTable.GetString(50560);

                if (_target_item_select_mark != null)
                {
                    _target_item_select_mark.enabled = false;
                }

                // The order matters: the material list sets _current_ride_element_data and the
                // slot amounts, the cost step reads them, and the button state step reads both.
                _SetTargetItem();
                _SetMaterialItemList();
                _SetRequiredInfo();
                _SetButtonState();
                _SetIcon();

                _CompositionMaterialCallback(_valid_ride_element_ids);
            }

            /// <summary>
            /// Shows the gold currency icon next to the cost. If no texture is found, the previous
            /// icon stays.
            /// </summary>
            private void _SetIcon()
            {
                PParam3.PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo(CurrencyType.Gold);
                Texture texture = SingletonMB<ResourceManager>.Instance.GetIcon(costTypeInfo.Icon);
                if (texture != null)
                {
                    _texture_icon.mainTexture = texture;
                }
            }

            private void _SetTargetItem()
            {
                PParam3.PParamData_One.Data_Item pparam_data_item = PParam.Instance.GetData_Item(_composition_target_item_id);
                // A missing table entry is logged and leaves the target item's name, icon and
                // grade as they were.
                if (pparam_data_item == null)
                {
                    Logger.error("Item 테이블에 없는 재료 ID : {0}", _composition_target_item_id);
                    return;
                }

                // 아이템 정보 설정
                _material_name.text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, _composition_target_item_id);
                _target_item_icon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(pparam_data_item.IconName);
                _target_item_icon.MakePixelPerfect();

                // 슬롯 테두리 등급 설정
                if (_target_item_grade != null)
                {
                    // The frame sprite is chosen by item grade. For example, grade 3 selects
                    // "window_slot_3".
                    string spirte_name = string.Format("window_slot_{0}",
                                                        pparam_data_item.Grade);

                    _target_item_grade.spriteName = spirte_name;
                }
            }

            /// <summary>
            /// Reads up to three material ids and amounts from the target's element data. Each id
            /// that is not greater than 0 is skipped, and the rest keep their order. For example,
            /// ids (12, 0, 15) give two slots, for 12 and 15. Slot i in _material_item_list then
            /// shows material i, so the list needs at least as many entries as there are valid
            /// materials.
            /// </summary>
            private void _SetMaterialItemList()
            {
                _current_ride_element_data = Logic.Ride.GetData_RideElementByElementID(_composition_target_item_id);

                _valid_ride_element_ids.Clear();
                _valid_ride_element_require_count.Clear();

                if (_current_ride_element_data.MaterialElementID1 > 0)
                {
                    _valid_ride_element_ids.Add(_current_ride_element_data.MaterialElementID1);
                    _valid_ride_element_require_count.Add(_current_ride_element_data.MaterialElementAmount1);
                }

                if (_current_ride_element_data.MaterialElementID2 > 0)
                {
                    _valid_ride_element_ids.Add(_current_ride_element_data.MaterialElementID2);
                    _valid_ride_element_require_count.Add(_current_ride_element_data.MaterialElementAmount2);
                }

                if (_current_ride_element_data.MaterialElementID3 > 0)
                {
                    _valid_ride_element_ids.Add(_current_ride_element_data.MaterialElementID3);
                    _valid_ride_element_require_count.Add(_current_ride_element_data.MaterialElementAmount3);
                }

                // 기본 슬롯 전부 비활성
                int slot_count = _material_item_list.Count;
                for (int slot_index = 0; slot_index < slot_count; ++slot_index)
                {
                    _material_item_list[slot_index].gameObject.SetActive(false);
                }

                // 활성화해야하는 슬롯 활성화
                int valid_element_count = _valid_ride_element_ids.Count;
                for (int index = 0; index < valid_element_count; ++index)
                {
                    _material_item_list[index].gameObject.SetActive(true);

                    RideElementItemSlot item_slot = _material_item_list[index].instance.GetComponent<RideElementItemSlot>();

                    // Each material gets a fresh info object built from its own element data plus
                    // the per-unit amount the target requires.
                    RideElementInfo ride_element_info = new RideElementInfo();
                    PParam3.PParamData_One.Data_RideElement data_ride_element = Logic.Ride.GetData_RideElementByElementID(_valid_ride_element_ids[index]);

                    ride_element_info.Init(data_ride_element,
                                            _valid_ride_element_require_count[index]);

					// The slot starts with the single-unit required amount. Later count changes
					// scale it through _UpdateMaterialSlotState.
					item_slot.Init(ride_element_info,
                                    _SlotClickCallBack,
                                    ride_element_info.RequireCount,
                                    true);
                }

                // Lays out the grid and connecting lines to match the number of materials shown.
                _SetLineGroup(valid_element_count);
            }

            /// <summary>
            /// Clicking a material slot moves the selection highlight to that slot. It then opens a
            /// simple detail popup for the material, built from a new Item with default stats
            /// rather than from any owned copy.
            /// </summary>
            private void _SlotClickCallBack(RideElementInfo p_ride_element_info)
            {
                DeSelectAll();
                Select(p_ride_element_info);

                PParam3.PParamData_One.Data_Item pparam_data_item = PParam.Instance.GetData_Item(p_ride_element_info.DataRideElement.ElementID);
                if (pparam_data_item == null)
                {
                    Logger.error("재료 아이템 ID가 유효하지 않습니다. ID : {0}", p_ride_element_info.DataRideElement.ElementID);
                    return;
                }

                Item item = new Item( new Shared.ItemData
                                            {
                                                PParamID = pparam_data_item.ID,
                                                IsEquipped = false,
                                                EnchantLevel = 0,
                                                IsLock = false,
                                                BreakCount = 0,
                                                ItemStack = 0,
                                            } );

                PotionDetailInfo widget_item_detail_info = SingletonMB<World>.Instance.getMainUI().CreateUI<PotionDetailInfo>( "UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE );

                widget_item_detail_info.SetPotionDetailInfo(item);
                widget_item_detail_info.SetMode(PO.UI.PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);
            }

            /// <summary>
            /// Hides both line groups first, then shows the one that matches. Two materials use
            /// 200-wide cells and three use 140-wide cells. Any other count logs an error and
            /// leaves both line groups hidden and the grid unchanged.
            /// </summary>
            private void _SetLineGroup(int p_index)
            {
                _line_group_two_element.SetActive(false);
                _line_group_three_element.SetActive(false);

                switch(p_index)
                {
                    case WigMaterialCompositionUI.TWO_ELEMENT_VALUE:
                    {
                        _material_grid.cellWidth = 200.0f;
                        _material_grid.repositionNow = true;

                        _line_group_two_element.SetActive(true);
                        _line_group_three_element.SetActive(false);
                    }
                    break;

                    case WigMaterialCompositionUI.THREE_ELEMENT_VALUE:
                    {
                        _material_grid.cellWidth = 140.0f;
                        _material_grid.repositionNow = true;
                        
                        _line_group_two_element.SetActive(false);
                        _line_group_three_element.SetActive(true);
                    }
                    break;

                    default:
                    {
                        Logger.error("합성 재료의 갯수가 유효하지 않습니다. 갯수 : {0}", p_index);
                    }
                    break;
                }
            }

            private void _SetRequiredInfo()
            {
                // Total gold is the count times the target's per-unit cost. For example, a count
                // of 3 with NeedGold 500 gives 1500, shown with the culture's thousands separator.
                _required_gold_amount = (_current_count * _current_ride_element_data.NeedGold);
                _target_item_count.text = _current_count.ToString();
                _input_item_count.value = _current_count.ToString();
                
                CultureInfo format = Utility.GetCultureInfo();
                // If the balance is below the total, the amount is shown in the red warning
                // format. Otherwise it uses the plain format.
                if (Singleton<Account>.Instance.getCurrency(CurrencyType.Gold) < _required_gold_amount)
                {
                    _required_gold.text = string.Format(string.Format(format, 
                                                                       WigMaterialCompositionUI.GOLD_WARNING_FORMAT, 
                                                                       _required_gold_amount));
                }
                else
                {
                    _required_gold.text = string.Format(format, 
                                                         WigMaterialCompositionUI.GOLD_FORMAT,
                                                         _required_gold_amount);
                }
            }

            /// <summary>
            /// Raises the count by one and runs the same recompute chain as typed input.
            /// </summary>
            private void _PlusButtonClick(ButtonHandler p_button_handler)
            {
                ++_current_count;
                _SetRequiredInfo();
                _UpdateMaterialSlotState();
                _SetButtonState();
            }

            /// <summary>
            /// The minus button is disabled at a count of 1 by _SetButtonState, so clicks normally
            /// cannot take the count below 1.
            /// </summary>
            private void _MinusButtonClick(ButtonHandler p_button_handler)
            {
                --_current_count;
                _SetRequiredInfo();
                _UpdateMaterialSlotState();
                _SetButtonState();
            }

            /// <summary>
            /// Scales each active slot's displayed amount by the current count. For example, a
            /// count of 3 with 2 required per unit shows 6. Inactive slots are skipped.
            /// </summary>
            private void _UpdateMaterialSlotState()
            {
                int slot_count = _material_item_list.Count;
                for (int index = 0; index < slot_count; ++index)
                {
                    if (_material_item_list[index].isActiveAndEnabled)
                    {
                        RideElementItemSlot ride_element_item_slot = _material_item_list[index].instance.GetComponent<RideElementItemSlot>();
                        if (ride_element_item_slot == null ||
                            _valid_ride_element_require_count == null ||
                            _valid_ride_element_require_count.Count < index)
                        {
                            continue;
                        } 

                        ride_element_item_slot.UpdateCout(_current_count * _valid_ride_element_require_count[index]);
                    }
                }
            }

            /// <summary>
            /// Sets the enabled state of the minus and composition buttons. Composition is enabled
            /// only when the gold total is affordable and every material slot shown reports that
            /// enough is held. It must run after _SetRequiredInfo and the slot updates, because it
            /// reads their results.
            /// </summary>
            private void _SetButtonState()
            {
                if (_current_count <= 1)
                {
                    _minus_button.GetComponent<ButtonHandler>().IsEnabledWithColor = false;
                }
                else
                {
                    _minus_button.GetComponent<ButtonHandler>().IsEnabledWithColor = true;
                }

                // Starts from the gold check, then any single material slot that is not enough
                // turns the result false.
                bool is_composition_materials_enough = true;

                if (Singleton<Account>.Instance.getCurrency(CurrencyType.Gold) < _required_gold_amount)
                {
                    is_composition_materials_enough = false;
                }
                else
                {
                    is_composition_materials_enough = true;
                }

                int element_count = _valid_ride_element_ids.Count;
                for (int index = 0; index < element_count; ++index)
                {
                    RideElementItemSlot ride_element_item_slot = _material_item_list[index].instance.GetComponent<RideElementItemSlot>();
                    if (ride_element_item_slot == null)
                    {
                        continue;
                    }

                    if (ride_element_item_slot.IsEnough() == false)
                    {
                        is_composition_materials_enough = false;
                    }
                }

                if (_background_compositionButton != null)
                {
                    // The sprite and colors give the composition button an enabled or greyed look
                    // that matches its enabled state.
                    _background_compositionButton.spriteName = is_composition_materials_enough ? "button_1_3" : "button_1_2";
                    _background_compositionButton.color = is_composition_materials_enough ? Utility.hexToColor("FFFFFFFF") : Utility.hexToColor("646464FF");
                }

                if (_background_compositionButton != null)
                {
                    _lebel_compositionButton.color = is_composition_materials_enough ? Utility.hexToColor("000000FF") : Utility.hexToColor("787878FF");
                }

                // The click handler is disabled when resources fall short, so _CompositionMaterial
                // is reached only when composition is affordable.
                _composition_button.GetComponent<ButtonHandler>().IsEnabled = is_composition_materials_enough;
            }
        
            /// <summary>
            /// Sends the grade-up request with the target id, the chosen count and the slot index
            /// from Init. Clicks made while an effect is still playing are dropped.
            /// </summary>
            private void _CompositionMaterial(ButtonHandler p_button_handler)
            {
                if (_is_end_fx)
                {
                    Logic.Ride.ReqGradeUpRideElement( 
                                              _composition_target_item_id,
                                              _current_count,
                                              _slot_index
                                             );
                }
            }

            /// <summary>
            /// Clicking the target item clears any material selection and marks the target. It then
            /// opens the same simple detail popup used for materials, built from a default Item for
            /// the target id.
            /// </summary>
            private void _ClickTargetItem(ButtonHandler p_button_handler)
            {
                DeSelectAll();

                if ( _target_item_select_mark != null )
                {
                    _target_item_select_mark.enabled = true;
                }

                PParam3.PParamData_One.Data_Item pparam_data_item = PParam.Instance.GetData_Item(_composition_target_item_id);
                if (pparam_data_item == null)
                {
                    Logger.error("재료 아이템 ID가 유효하지 않습니다. ID : {0}", _composition_target_item_id);
                    return;
                }

                Item item = new Item( new Shared.ItemData
                                            {
                                                PParamID = pparam_data_item.ID,
                                                IsEquipped = false,
                                                EnchantLevel = 0,
                                                IsLock = false,
                                                BreakCount = 0,
                                                ItemStack = 0,
                                            } );

                PotionDetailInfo widget_item_detail_info = SingletonMB<World>.Instance.getMainUI().CreateUI<PotionDetailInfo>( "UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE );

                widget_item_detail_info.SetPotionDetailInfo(item);
                widget_item_detail_info.SetMode(PO.UI.PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);
            }

            /// <summary>
            /// Clears the target mark and every material slot's selection, including hidden slots.
            /// Each entry must have a RideElementItemSlot on its instance.
            /// </summary>
            public void DeSelectAll()
            {
                if ( _target_item_select_mark != null )
                {
                    _target_item_select_mark.enabled = false;
                }
                
                int slot_count = _material_item_list.Count;
                for (int index = 0; index < slot_count; ++index)
                {
                    _material_item_list[index].instance.GetComponent<RideElementItemSlot>().DeSelect();
                }
            }

            /// <summary>
            /// Selects every visible slot whose element data ID equals the clicked element's ID.
            /// Hidden slots are never selected, even when they hold matching data from an earlier
            /// target.
            /// </summary>
            private void Select(RideElementInfo p_ride_element_info)
            {
                int slot_count = _material_item_list.Count;
                for (int index = 0; index < slot_count; ++index)
                {
                    RideElementItemSlot ride_element_item_slot = _material_item_list[index].instance.GetComponent<RideElementItemSlot>();
                    if (ride_element_item_slot.gameObject.activeInHierarchy && 
                        ride_element_item_slot.GetRideElementInfo().DataRideElement.ID == p_ride_element_info.DataRideElement.ID)
                    {
                       ride_element_item_slot.Select();
                    }
                }
            }
        }
    }
}
