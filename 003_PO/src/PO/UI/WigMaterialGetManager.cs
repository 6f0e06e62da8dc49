/*
 * Drives a material acquisition popup: each open button stands for one material ID, and clicking
 * it looks up that material's rows in the ItemGetContents table, fills the right-hand list and
 * plays a slide animation. SetMaterialProperty must be called before any open click, because the
 * click handler indexes into the list it stores. In ride and ride evolution views, a second row of
 * buttons works the same way over composition material IDs, which the composition UI hands back
 * through a callback. In those views the composition panel can also appear when a material has no
 * acquisition rows. The open flags follow whether Animation.Play started a clip, the shared back
 * handler closes the composition side before the main side, and OnDisable resets positions,
 * indices, the shield and panel depths.
 */
using static PParam3.PParamData_One;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigMaterialGetManager : Widget
    {
        // The states and directions the helpers below take as int.
        private enum FrontShieldSwitch { OFF, ON }
        private enum ObjectActiveState { Inactive, Active }
        private enum SwitchPanelDepthType { Default, Change }

        /// <summary>
        /// Lists the acquisition routes for the selected material, filled through Init with the
        /// nodes built in the open handlers.
        /// </summary>
        [SerializeField] private WigMaterialGetUI _material_get_ui = null;
        /// <summary>
        /// Used only in ride and ride evolution views, where its composition callback supplies the
        /// IDs behind the composition buttons.
        /// </summary>
        [SerializeField] private WigMaterialCompositionUI _material_composition_ui = null;

        /// <summary>
        /// Button i maps to material ID i in _material_item_ids, because Awake writes i into each
        /// ButtonHandler.Index.
        /// </summary>
        [SerializeField] private GameObject[] _open_buttons = null;
        [SerializeField] private GameObject _back_button = null;

        /// <summary>
        /// Uses the same index mapping as _open_buttons, but into _material_composition_item_ids,
        /// and is wired only in ride views.
        /// </summary>
        [SerializeField] private GameObject[] _composition_open_buttons = null;
        [SerializeField] private GameObject _composition_back_button = null;

        /// <summary>
        /// Each open and close step picks a clip name here, and the bool returned by Play feeds the
        /// open flags.
        /// </summary>
        [SerializeField] private Animation _animator = null;
        [SerializeField] private Transform _left_transform = null;
        [SerializeField] private Transform _right_transform = null;
        /// <summary>
        /// Collider toggled through _SetFrontShieldState; OnDisable switches it off.
        /// </summary>
        [SerializeField] private Collider _front_shield = null;

        /// <summary>
        /// Right Composition Widget, 조합 Widget의 Position Root
        /// </summary>
        [SerializeField] private Transform _right_composition_transform = null;
        /// <summary>
        /// Left Effet Viewer Widget, Recilpha && Ride Model Viewer를 모아둠
        /// </summary>
        [SerializeField] private UIPanel _left_effect_viewer_panel = null;

        /// <summary>
        /// Ride 화면에서 사용하는 Widget인지 여부
        /// </summary>
        [SerializeField] private bool _is_ride_view = false;
        /// <summary>
        /// Ride Evolution 화면에서 사용하는 Widget인지 여부
        /// </summary>
        [SerializeField] private bool _is_ride_evolution_view = false;

        /// <summary>
        /// MaterialGet Widget에 On/Off Callback
        /// </summary>
        public Action DeSelectCallback = null;
        /// <summary>
        /// MaterialCompositionUI의 선택 해제 Callback
        /// </summary>
        public Action DeSelectCompositionCallback = null;

        // Flag
        private bool _is_opened = false;
        /// <summary>
        /// Like _is_opened, this is set from the Animation.Play result: true after an open clip
        /// starts, false after a close clip starts.
        /// </summary>
        private bool _is_composition_opened = false;

        // List of Material ID
        private List<int> _material_item_ids = null;
        /// <summary>
        /// Filled by _SetCompositionMaterialProperty when the composition UI reports its IDs, so it
        /// must be set before any composition button is clicked.
        /// </summary>
        private List<int> _material_composition_item_ids = null;

        // Current Button Index
        private int _current_index = -1;
        /// <summary>
        /// -1 means nothing is selected, so any button index counts as a new pick; the back handler
        /// and OnDisable set both indices back to -1.
        /// </summary>
        private int _current_composition_index = -1;

        /// <summary>
        /// Only _SwitchPanelDepth writes this, so GetCompositionDirection returns -1 until a depth
        /// switch has happened.
        /// </summary>
        private int _current_composition_direction = -1;

        // panel depth
        private UIPanel _left_panel = null;
        /// <summary>
        /// Depths saved in Start are the baseline that _RestorePanelDepth and the Change case of
        /// _SwitchPanelDepth write back; -1 means Start did not record them.
        /// </summary>
        private int _left_panel_depth = -1;
        private int _left_effect_viewer_panel_depth = -1;

        private UIPanel _right_composition_panel = null;
        private int _right_composition_panel_depth = -1;

        public WigMaterialGetManager() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // Missing references are only logged, and setup carries on.
            if (_material_get_ui == null)
            {
                Logger.error("MaterialGetUI가 할당 되지 않았습니다.");
            }

            if (_open_buttons.Length < 1)
            {
                Logger.error("OpenButton GameObject가 할당 되지 않았습니다.");
            }

            if (_back_button == null)
            {
                Logger.error("BackButton GameObject가 할당 되지 않았습니다.");
            }

            if (_animator == null)
            {
                Logger.error("Animation Component가 할당 되지 않았습니다.");
            }

            // Storing the array position in each handler lets one shared listener tell which
            // material was clicked.
            var openButtonSize = _open_buttons.Length;
            for (int idx = 0; idx < openButtonSize; ++idx)
            {
                _open_buttons[idx].GetComponent<ButtonHandler>().Index = idx;
                ButtonHandler.Click(_open_buttons[idx], _OpenItemGetWidget);
            }

            ButtonHandler.Click(_back_button, _CloseItemGetWidget);

            // Composition buttons are wired only in ride views; in other views these fields are
            // not touched here.
            if (_is_ride_view || _is_ride_evolution_view)
            {
                var compositionOpenButtonSize = _composition_open_buttons.Length;
                for (int idx = 0; idx < compositionOpenButtonSize; ++idx)
                {
                    _composition_open_buttons[idx].GetComponent<ButtonHandler>().Index = idx;
                    ButtonHandler.Click(_composition_open_buttons[idx], _OpenItemCompositionGetWidget);
                }

                // The composition back button shares the main close handler, which uses
                // _is_composition_opened to decide which side to close.
                ButtonHandler.Click(_composition_back_button, _CloseItemGetWidget);

                // The composition UI pushes its material ID list through this callback, which
                // fills _material_composition_item_ids for the composition buttons.
                _material_composition_ui._CompositionMaterialCallback = _SetCompositionMaterialProperty;
            }
        }

        protected override void Start()
        {
            base.Start();

            // Panels are read in Start, after Awake, and the depths saved here let later depth
            // swaps be undone.
            if (_is_ride_view || _is_ride_evolution_view)
            {
                _left_panel = _left_transform.GetComponent<UIPanel>();
                _right_composition_panel = _right_composition_transform.GetComponent<UIPanel>();

                // If a panel is missing, the depths stay -1 and _RestorePanelDepth later returns
                // without changing anything.
                if (_left_panel == null || _right_composition_panel == null)
                {
                    Logger.error("Panel Depth를 얻어올 수 없습니다.");
                    return;
                }

                _left_panel_depth = _left_panel.depth;
                _left_effect_viewer_panel_depth = _left_effect_viewer_panel.depth;
                _right_composition_panel_depth = _right_composition_panel.depth;
            }
        }

        /// <summary>
        /// Material Item ID를 세팅
        /// </summary>
        public void SetMaterialProperty(List<int> p_material_ids)
        {
            // The list is stored before the empty check, so an empty list still replaces the old
            // IDs while the button visibility stays as it was.
            _material_item_ids = p_material_ids;

            if (_material_item_ids.Count <= 0)
            {
                Logger.error("Material Item ID가 없습니다");
                return;
            }
            // open버튼을 Active false로 모두 끕니다
            {
                int open_button_size = _open_buttons.Length;
                for (int i = 0; i < open_button_size; ++i)
                    _open_buttons[i].gameObject.SetActive(false);
            }
            // count에 맞추어서 다시 킵니다
            {
                int Material_Item_IDs_size = _material_item_ids.Count;
                // 버튼 개수를 넘지 않도록 제한
                int Material_Count = (Material_Item_IDs_size < _open_buttons.Length) ? Material_Item_IDs_size : _open_buttons.Length;
                for (int i = 0; i < Material_Count; ++i)
                    _open_buttons[i].gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// MaterialCompositionUI의 Chain UI를 갱신한다.
        /// </summary>
        public void UpdateCompositionUI()
        {
            _material_composition_ui.UpdateUI();

            _material_composition_ui.PlayFX();
        }

        private void _SetCompositionMaterialProperty(List<int> p_composition_material_ids)
        {
            _material_composition_item_ids = p_composition_material_ids;

            // The list is already assigned when this check runs, so a null or empty list still
            // replaces the earlier one and is only logged.
            if (_material_composition_item_ids == null || _material_composition_item_ids.Count <= 0)
            {
                Logger.error("Material Composition Item ID가 없습니다");
                return;
            }
        }

        /// <summary>
        /// Material Composition UI의 Fx를 끈다.
        /// </summary>
        public void StopCompositionFX()
        {
            if (_material_composition_ui != null)
            {
                _material_composition_ui.StopFX();
            }
        }

        /// <summary>
        /// Material Composition 조합 연출 컨텐츠에서 Widget의 방향을 얻어옴
        /// </summary>
        /// <returns></returns>
        public int GetCompositionDirection()
        {
            return _current_composition_direction;
        }

        protected override void OnDisable()
        {
            base.OnDisable();

            // Resets to the closed layout so the next enable starts with nothing selected: both
            // sides back at local zero, the right side hidden and the shield off.
            _is_opened = false;

            _left_transform.localPosition = Vector3.zero;
            _right_transform.localPosition = Vector3.zero;

            _current_index = -1;
            _right_transform.gameObject.SetActive(false);

            _SetFrontShieldState((int)FrontShieldSwitch.OFF);

            if (_is_ride_view || _is_ride_evolution_view)
            {
                // Composition state and panel depths are reset only in ride views, the only views
                // that set them up.
                _is_composition_opened = false;

                _right_composition_transform.localPosition = Vector3.zero;

                _current_composition_index = -1;

                _RestorePanelDepth();

                _right_composition_transform.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Open Button Listener
        /// </summary>
        private void _OpenItemGetWidget(ButtonHandler handler)
        {
            // 동일 버튼의 경우 Return
            if (handler.Index == _current_index || handler.Index >= _material_item_ids.Count)
            {
                // Reached for a repeat click on the already selected button, or for a button whose
                // index has no material ID.
                return;
            }

            // The index is recorded before the table lookup, so if the table is missing, this
            // button is ignored until _current_index is reset.
            _current_index = handler.Index;

            // ItemGetContents Param을 얻어옴
            var contents_list = PParam.Instance.GetAllData_ItemGetContents();
            if (contents_list == null)
            {
                Logger.error("ItemGetContents 데이터를 얻을 수 없습니다");
                return;
            }

            // Collects one node per matching table row; a row qualifies with a positive content
            // ID, or with the content-unlock type even when its content ID is not positive.
            List<MaterialGetNode> contents_id_list = new List<MaterialGetNode>();
            MaterialGetNode node = null;
            // 같은 Material ID 리스트에 대해서 ItemGetContents Param에서 필요한 정보를 가져옴
            foreach (KeyValuePair<int, Data_ItemGetContents> itr in contents_list)
            {
                if (itr.Value.MaterialID == _material_item_ids[handler.Index])
                {
                    if (itr.Value.MaterialGetContentID > 0 ||
                        itr.Value.GetContentsType == (int)LOCAL.ITEMGET_TABLE_CONTENTS.GET_CONTENTS_TYPE_CONTENTSUNLOCK)
                    {
                        node = new MaterialGetNode();
                        node.GetContentsType = (int)itr.Value.GetContentsType;
                        node.Desc = itr.Value.Desc;
                        node.MaterialGetContentsID = itr.Value.MaterialGetContentID;
                        node.MaterialGetContentIcon = itr.Value.MaterialGetContentIcon;

                        // Any non-zero contents type is flagged as a shop entry.
                        node.IsShop = itr.Value.GetContentsType != 0;

                        contents_id_list.Add(node);
                    }
                }
            }

            // 소재교배처럼 Material Get Widget이 열릴 필요가 없는 경우에 예외
            if (contents_id_list.Count <= 0)
            {
                // With no qualifying rows, the acquisition list stays hidden and, in ride views,
                // the composition panel opens for this material instead.
                _right_transform.gameObject.SetActive(false);

                if (_is_ride_view || _is_ride_evolution_view)
                {
                    _right_composition_transform.gameObject.SetActive(true);

                    _material_composition_ui.Init(_material_item_ids[handler.Index], handler.Index);
                }
            }
            else
            {
                // Only the first node's type is checked: if it is a content-unlock row, a message
                // box shows its description, and no panel or animation changes.
                if (contents_id_list[0].GetContentsType == (int)LOCAL.ITEMGET_TABLE_CONTENTS.GET_CONTENTS_TYPE_CONTENTSUNLOCK)
                {
                    var title = StringTable.GetString(50561);
                    var content = StringTable.GetString(contents_id_list[0].Desc);;

                    var messageBox = SingletonMB<MessageBoxManager>.Instance.Show(
                        title,
                        content,
                        eMessageBox.OK,
                        "SndUI_Popup_01",
                        6,
                        true,
                        980
                    );
                    // Clearing the index after the box closes lets the same button open the
                    // message again; otherwise the repeat-click guard would block it.
                    messageBox.SetCallbackCloseFinished(() =>
                    {
                        _current_index = -1;
                    });
                    
                    return;
                }

                // The list side is shown and, in ride views, the composition panel is hidden, so
                // only one right-hand panel is visible.
                _right_transform.gameObject.SetActive(true);

                // 소재교배처럼 Material Get Widget이 열리지 않는 경우에 예외
                if (_is_ride_view || _is_ride_evolution_view)
                {
                    _right_composition_transform.gameObject.SetActive(false);
                }

                // UI 갱신
                _material_get_ui.gameObject.SetActive(true);
                _material_get_ui.Init(ref contents_id_list); 
            }

            // Animation
            // 열려있는 경우에는 오른쪽 Object만 Animation
            // 닫혀있는 경우에는 양쪽 Object 모두 Animation
            string animation_name = null;

            // 재료 조합
            if (_is_ride_view)
            {
                // In the ride view, a first open slides the left side, and a later pick only moves
                // the right side, with a separate clip when the composition panel replaced the
                // list.
                if (_is_opened)
                {
                    if (contents_id_list.Count <= 0)
                    {
                        animation_name = "MaterialAcquisitionUI_Composition_MoveRight";
                    }
                    else
                    {
                        animation_name = "MaterialAcquisitionUI_Ride_Right_MoveRight";
                    }
                }
                else
                {
                    animation_name = "MaterialAcquisitionUI_Left_MoveLeft";
                }
            }
            else if (_is_ride_evolution_view)
            {
                // The ride evolution view picks a clip only by whether rows were found and ignores
                // _is_opened.
                if (contents_id_list.Count <= 0)
                {
                    animation_name = "MaterialAcquisitionUI_RideEvolution_Composition_Open";
                }
                else
                {
                    animation_name = "MaterialAcquisitionUI_Open";
                }
            }
            else
            {
                // Example: the first click plays MaterialAcquisitionUI_Open, and picking a second
                // button while open plays MaterialAcquisitionUI_Right_MoveRight.
                if (_is_opened)
                    animation_name = "MaterialAcquisitionUI_Right_MoveRight";
                else
                    animation_name = "MaterialAcquisitionUI_Open";
            }

            // If Play returns false, _is_opened stays false, so in the views that check it the
            // next pick plays the first-open clip again.
            _is_opened = _animator.Play(animation_name);
        }

        /// <summary>
        /// Open Button Listener
        /// </summary>
        private void _OpenItemCompositionGetWidget(ButtonHandler handler)
        {
            // 동일 버튼의 경우 Return
            if (handler.Index == _current_composition_index || handler.Index >= _material_composition_item_ids.Count)
            {
                return;
            }

            // Uses the same guard and the same early index write as the main open handler, but
            // against the composition IDs.
            _current_composition_index = handler.Index;

            // ItemGetContents Param을 얻어옴
            var contents_list = PParam.Instance.GetAllData_ItemGetContents();
            if (contents_list == null)
            {
                Logger.error("ItemGetContents 데이터를 얻을 수 없습니다");
                return;
            }

            List<MaterialGetNode> contents_id_list = new List<MaterialGetNode>();
            MaterialGetNode node = null;
            // 같은 Material ID 리스트에 대해서 ItemGetContents Param에서 필요한 정보를 가져옴
            foreach (KeyValuePair<int, Data_ItemGetContents> itr in contents_list)
            {
                // Unlike the main handler, only rows with a positive content ID qualify, so
                // content-unlock rows are skipped and an empty result still opens an empty list.
                if (itr.Value.MaterialID == _material_composition_item_ids[handler.Index] &&
                    itr.Value.MaterialGetContentID > 0)
                {
                    node = new MaterialGetNode();
                    node.GetContentsType = (int)itr.Value.GetContentsType;
                    node.Desc = itr.Value.Desc;
                    node.MaterialGetContentsID = itr.Value.MaterialGetContentID;
                    node.MaterialGetContentIcon = itr.Value.MaterialGetContentIcon;

                    node.IsShop = itr.Value.GetContentsType != 0;

                    contents_id_list.Add(node);
                }
            }

            // 조합 Widget은 어찌되었든 Right로 이동해야함
            _right_transform.gameObject.SetActive(true);

            // 조합 Widget은 어찌되었든 연결 Widget은 위로 당겨져야함
            _right_composition_transform.gameObject.SetActive(true);

            // UI 갱신
            _material_get_ui.gameObject.SetActive(true);
            _material_get_ui.Init(ref contents_id_list);

            // Animation
            // 열려있는 경우에는 오른쪽 Object만 Animation
            // 닫혀있는 경우에는 양쪽 Object 모두 Animation
            string animation_name = null;

            // 재료 조합
            if (_is_composition_opened)
            {
                // Chooses a right-side-only move when composition is already open and the first
                // slide when it is not; this handler is wired only in ride views, so one of the
                // two names is always set.
                if (_is_ride_view)
                {
                    animation_name = "MaterialAcquisitionUI_Ride_Right_MoveRight";
                }
                else if (_is_ride_evolution_view)
                {
                    animation_name = "MaterialAcquisitionUI_RideEvolution_Right_MoveRight";
                }
            }
            else
            {
                if (_is_ride_view)
                {
                    animation_name = "MaterialAcquisitionUI_Composition_MoveLeft";
                }
                else if (_is_ride_evolution_view)
                {
                    animation_name = "MaterialAcquisitionUI_RideEvolution_Composition_MoveLeft";
                }
            }

            _is_composition_opened = _animator.Play(animation_name);
        }

        /// <summary>
        /// Back Button Listener
        /// </summary>
        private void _CloseItemGetWidget(ButtonHandler handler)
        {
            // Back steps one level: with composition open, only the composition side closes and
            // the main panel stays; otherwise the main panel closes.
            if (_is_ride_view || _is_ride_evolution_view)
            {
                if (_is_composition_opened)
                {
                    // Listeners are notified before the selection is cleared and the close clip
                    // plays.
                    if (DeSelectCompositionCallback != null)
                        DeSelectCompositionCallback();

                    _material_composition_ui.DeSelectAll();
                    _current_composition_index = -1;

                    // The flag becomes the negation of Play: false once the close clip starts,
                    // true if it could not play, so a later back press tries again.
                    if (_is_ride_view)
                        _is_composition_opened = !_animator.Play("MaterialAcquisitionUI_Composition_MoveRight");
                    else if (_is_ride_evolution_view)
                        _is_composition_opened = !_animator.Play("MaterialAcquisitionUI_RideEvolution_Composition_MoveRight");
                }
                else
                {
                    if (DeSelectCallback != null)
                        DeSelectCallback();

                    _current_index = -1;

                    if (_is_ride_view)
                        _is_opened = !_animator.Play("MaterialAcquisitionUI_Left_MoveRight");
                    else if (_is_ride_evolution_view)
                        _is_opened = !_animator.Play("MaterialAcquisitionUI_RideEvolution_Composition_Close");
                }
            }
            else
            {
                if (DeSelectCallback != null)
                    DeSelectCallback();

                _current_index = -1;
                _is_opened = !_animator.Play("MaterialAcquisitionUI_Close");
            }
        }

        /// <summary>
        /// _SetLeftState, _SetRightState and _SetRightCompositionState take an ObjectActiveState as
        /// int, and any value other than Active hides the object.
        /// </summary>
        private void _SetLeftState(int p_state)
        {
            if (p_state == (int)ObjectActiveState.Active)
            {
                _left_transform.gameObject.SetActive(true);
            }
            else
            {
                _left_transform.gameObject.SetActive(false);
            }
        }

        private void _SetRightState(int p_state)
        {
            if (p_state == (int)ObjectActiveState.Active)
            {
                _right_transform.gameObject.SetActive(true);
            }
            else
            {
                _right_transform.gameObject.SetActive(false);
            }
        }

        private void _SetRightCompositionState(int p_state)
        {
            if (p_state == (int)ObjectActiveState.Active)
            {
                _right_composition_transform.gameObject.SetActive(true);
            }
            else
            {
                _right_composition_transform.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Panel Depth 변경
        /// 왼쪽 -> 오른쪽 : Left, Right/Composition 순서로 Depth를 변경한다
        /// 오른쪽 -> 왼쪽 : Right/Composition, Left 순서로 Depth를 변경한다.
        /// </summary>
        private void _SwitchPanelDepth(int p_direction)
        {
            // The direction is stored before the switch, so GetCompositionDirection still reports
            // an unknown value while the depths stay untouched.
            _current_composition_direction = p_direction;

            switch (p_direction)
            {
                // 왼쪽 -> 오른쪽
                case (int)SwitchPanelDepthType.Default:
                    {
                        // Default rotates the saved depths; for example, with saved left 10,
                        // effect viewer 20 and composition 30, left becomes 30, the effect viewer
                        // 10 and composition 20.
                        _left_panel.depth = _right_composition_panel_depth;
                        _left_effect_viewer_panel.depth = _left_panel_depth;
                        _right_composition_panel.depth = _left_effect_viewer_panel_depth;
                        break;
                    }
                // 오른쪽 -> 왼쪽
                case (int)SwitchPanelDepthType.Change:
                    {
                        // Writes the Start depths back, the same values that _RestorePanelDepth
                        // uses.
                        _left_panel.depth = _left_panel_depth;
                        _left_effect_viewer_panel.depth = _left_effect_viewer_panel_depth;
                        _right_composition_panel.depth = _right_composition_panel_depth;
                        break;
                    }
            }
        }

        private void _RestorePanelDepth()
        {
            // Each panel is checked because Start fills them only in ride views and may stop
            // early; if any is missing, no depth changes.
            if (_left_panel == null)
            {
                return;
            }

            if (_left_effect_viewer_panel == null)
            {
                return;
            }

            if (_right_composition_panel == null)
            {
                return;
            }

            _left_panel.depth = _left_panel_depth;
            _left_effect_viewer_panel.depth = _left_effect_viewer_panel_depth;
            _right_composition_panel.depth = _right_composition_panel_depth;
        }

        private void _SetFrontShieldState(int p_state)
        {
            if (_front_shield == null)
            {
                Logger.error("Front Shiled가 Null 입니다.");
                return;
            }

            // Values other than OFF and ON leave the collider as it is.
            switch (p_state)
            {
                case (int)FrontShieldSwitch.OFF:
                    {
                        _front_shield.enabled = false;
                        break;
                    }
                case (int)FrontShieldSwitch.ON:
                    {
                        _front_shield.enabled = true;
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Holds a per-row copy of the ItemGetContents fields that WigMaterialGetUI.Init receives,
    /// built fresh on each open click.
    /// </summary>
    public class MaterialGetNode
    {
        public int GetContentsType;
        public int Desc; //타이틀 설명
        public int MaterialGetContentsID; // 재료 획득 Contents에 대응되는 ID(Key값, Category)
        public string MaterialGetContentIcon; // 재료 획득 Contents를 나타내는 Icon의 이름
        public bool IsShop;
    }
}
