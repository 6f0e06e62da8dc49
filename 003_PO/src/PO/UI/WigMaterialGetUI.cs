/*
 * Shows a popup listing where a material can be obtained, lets the player pick one entry, and then
 * opens that shop tab or dungeon window. Init takes a list of nodes, builds one cell-data object
 * per node into the reusable grid, and selects the first one. Each cell carries a reference to
 * _UpdateSlotAndButtonState, so tapping a cell rewrites the shared selection fields. Those fields
 * decide which slot is lit, whether the go-to button is enabled, and where the go-to click leads.
 * Awake must run before Init because it caches the button label and wires the click handlers. When
 * the first node is of the cash type, a message box is shown instead of the list.
 */
#region

using System;
using System.Collections.Generic;
using PParam3;
using UnityEngine;

#endregion

namespace PO.UI
{
    public class WigMaterialGetUI : Widget, IEscapeKeyListener
    {
        [SerializeField] private UILabel _title;

        [SerializeField] private GameObject _goto_contents_button;

        [SerializeField] private UIReuseScrollView _reuse_scroll_view;

        [SerializeField] private UIReuseGrid _reuse_grid;

        [SerializeField] private GameObject _close_button;

        /// <summary>
        /// When true, Init registers this widget with the escape manager so that the back key
        /// closes it; when false, no escape registration is made.
        /// </summary>
        [SerializeField] private bool _is_solo_view = false;

        private UILabel _goto_contents_button_label;

        private UISprite _goto_contents_button_sprite;

        private const string ACTIVE_SPRITE_NAME = "button_1_3";

        private const string DEACTIVE_SPRITE_NAME = "button_1_4";

        private const string DEACTIVATE_LABEL_FONT_COLOR = "[C8C8C8]";

        /// <summary>
        /// Id of the selected entry, or -1 before any selection, in which case _GetDungeonInfo
        /// falls back to the first cell's id. For shop entries the same value is matched against
        /// shop tab ids.
        /// </summary>
        private int _current_selected_materialgetcontents_id = -1;

        /// <summary>
        /// Cell data in the same order as the incoming node list. The same objects are passed to
        /// _reuse_grid.AddItem, and _UpdateSlotStates sets IsOn on them before asking the grid to
        /// refresh.
        /// </summary>
        private List<MaterialGetCellData> _material_cell_datas = new List<MaterialGetCellData>();

        /// <summary>
        /// Chooses between the shop branch and the dungeon branch in both the enable check and the
        /// click handler.
        /// </summary>
        private bool _is_current_selected_shop;

        /// <summary>
        /// Escape registration handle. _Close releases it and sets it to null, so a later close
        /// does not release it again.
        /// </summary>
        private EscapeListenerInfo _escape_info;

        public WigMaterialGetUI()
            : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // When the go-to button is missing, nothing below runs, including grid initialisation
            // and wiring of the close button.
            if (_goto_contents_button == null)
            {
                Logger.error("바로 가기 버튼이 null 입니다.");
                return;
            }

            _reuse_grid.InitData(null);
            // The cached label is written by _SetStaticText, which relies on Awake having run
            // first.
            _goto_contents_button_label = _goto_contents_button.GetComponentInChildren<UILabel>();
            _goto_contents_button_sprite = _goto_contents_button.GetComponentInChildren<UISprite>();
            // The close button is optional; the escape key or the go-to click can also close the
            // popup.
            if (_close_button != null)
                ButtonHandler.Click(_close_button, _ClickCloseButton);

            ButtonHandler.Click(_goto_contents_button, _ClickGotoContentsButton);
        }

        /// <summary>
        /// The list is passed by ref but only read. Init validates it, then either turns a cash
        /// entry into a message box or rebuilds the grid and selects the first entry. Calling Init
        /// again replaces the cells from any earlier call.
        /// </summary>
        public void Init(ref List<MaterialGetNode> material_get_node_list)
        {
            if (material_get_node_list == null)
            {
                Logger.error("획득 경로 데이터가 비어 있습니다.");
                return;
            }

            if (material_get_node_list.Count == 0)
            {
                Logger.error("획득 경로 데이터가 갯수가 0입니다.");
                return;
            }

            // Only the first node's type is checked. When it is Cash, the widget is hidden, an OK
            // message box shows that node's Desc string, and no list is built.
            if (material_get_node_list[0].GetContentsType == (int)PParamData_One.MaterialGetContentsType.Cash)
            {
                gameObject.SetActive(false);
                string title = StringTable.GetString(50561);
                string message = StringTable.GetString(material_get_node_list[0].Desc);
                SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.OK, "SndUI_Popup_01", (int)eMessageBoxID.CannotEnter, true, 980);
                return;
            }

            if (_is_solo_view)
            {
                _escape_info = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);
            }

            // Clearing first keeps cells from an earlier Init out of the grid.
            _ClearData();
            gameObject.SetActive(true);
            _SetStaticText();

            _InitData(ref material_get_node_list);
            // The count check above guarantees index 0 exists, because _InitData adds one cell per
            // node. Selecting it also sets the initial state of the button.
            _UpdateSlotAndButtonState(_material_cell_datas[0].MaterialGetContentsID, _material_cell_datas[0].IsShop);
        }

        public void OnTouchEscapeKey()
        {
            _Close();
        }

        /// <summary>
        /// Releases any escape registration and hides the widget. A second call does nothing more,
        /// because the handle is nulled and activeSelf is checked.
        /// </summary>
        private void _Close()

        {
            if (_escape_info != null)
            {
                _escape_info.Release();
                _escape_info = null;
            }

            if (gameObject.activeSelf)
            {
                gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Fills the title and button label from the string table. A missing title skips both
        /// assignments.
        /// </summary>
        private void _SetStaticText()
        {
            if (_title == null)
            {
                Logger.error("Title Label이 할당 되지 않았습니다.");
                return;
            }

            if (_goto_contents_button == null)
            {
                Logger.error("GotoContentsButton이 할당 되지 않았습니다.");
                return;
            }

            _title.text = StringTable.GetString(50561);
            _goto_contents_button_label.text = StringTable.GetString(50569);
        }

        private void _ClearData()
        {
            _reuse_grid.ClearItem();
            _material_cell_datas.Clear();
        }

        /// <summary>
        /// Copies each node's id, icon and shop flag into a new cell and wires the selection
        /// callback. It then refreshes every cell once and resets the scroll position to the start.
        /// </summary>
        private void _InitData(ref List<MaterialGetNode> material_get_node_list)
        {
            for (int i = 0; i < material_get_node_list.Count; ++i)
            {
                MaterialGetCellData cell_data = new MaterialGetCellData();
                cell_data.MaterialGetContentsID = material_get_node_list[i].MaterialGetContentsID;
                cell_data.MaterialGetContentsIcon = material_get_node_list[i].MaterialGetContentIcon;
                cell_data.IsShop = material_get_node_list[i].IsShop;
                cell_data.UpdateSlotAndButtonStateHandler = _UpdateSlotAndButtonState;
                _reuse_grid.AddItem(cell_data);
                _material_cell_datas.Add(cell_data);
            }

            _reuse_grid.UpdateAllCellData();
            _reuse_scroll_view.ResetPosition();
        }

        /// <summary>
        /// Called from Init and from cells through UpdateSlotAndButtonStateHandler. The fields are
        /// stored first because _UpdateSlotStates and _GetDungeonInfo read the fields, not these
        /// parameters.
        /// </summary>
        private void _UpdateSlotAndButtonState(int p_selected_material_get_contents_id, bool p_is_shop)
        {
            _current_selected_materialgetcontents_id = p_selected_material_get_contents_id;
            _is_current_selected_shop = p_is_shop;
            _UpdateSlotStates();
            _UpdateGotoContentsButton(_IsCanGotoContents(p_is_shop));
        }

        /// <summary>
        /// Decides whether the go-to button is enabled. A shop entry is enabled unless the selected
        /// id is 0. A dungeon entry needs its DungeonInfo row; a missing row gives false. Otherwise
        /// the result comes from the account's portal check at the main hero's level.
        /// </summary>
        private bool _IsCanGotoContents(bool is_shop)
        {
            bool state = false;
            if (is_shop)
            {
                // 상점 같은 경우 enterable_dungeon_portal, check_dungeon_open_time 확인 불필요
                if (_current_selected_materialgetcontents_id == 0)
                {
                    state = false;
                }
                else
                {
                    state = true;
                }
            }
            else
            {
                PParamData_One.Data_DungeonInfo data_dungeon_info = _GetDungeonInfo();
                if (data_dungeon_info == null)
                {
                    Logger.error("Dungeon Info가 Null 입니다.");
                    return false;
                }

                int dungeon_type = data_dungeon_info.Type;
                int main_hero_level = SingletonMB<World>.Instance.getMainHero().get().getLevel();

                if (dungeon_type == (int)PParamData_One.DungeonType.Daily)
                {
                    // DayOfWeek counts Sunday as 0, so the +1 maps Sunday to 1 and Saturday to 7.
                    // A daily dungeon with ContentsOpenParam 1 passes this test only on a UTC
                    // Sunday; on every other day it is disabled without running the portal check.
                    if (data_dungeon_info.ContentsOpenParam == (int)DateTime.UtcNow.DayOfWeek + 1)
                    {
                        state = Singleton<Account>.Instance.DungeonManager.EnterableDungeonPortalCheck((PParamData_One._ID_DungeonInfo)data_dungeon_info.ID, main_hero_level);
                    }
                    else
                    {
                        state = false;
                    }
                }
                else
                {
                    state = Singleton<Account>.Instance.DungeonManager.EnterableDungeonPortalCheck((PParamData_One._ID_DungeonInfo)data_dungeon_info.ID, main_hero_level);
                }
            }

            return state;
        }

        /// <summary>
        /// Turns on every cell whose id matches the selection. Each other cell is turned off and
        /// refreshed by its Index, and then the whole grid is refreshed.
        /// </summary>
        private void _UpdateSlotStates()
        {
            foreach (var data in _material_cell_datas)
            {
                if (data.MaterialGetContentsID == _current_selected_materialgetcontents_id)
                {
                    data.IsOn = true;
                }
                else
                {
                    data.IsOn = false;
                    int index = data.Index;
                    _reuse_grid.UpdateCellData(index);
                }
            }

            _reuse_grid.UpdateAllCellData();
        }

        /// <summary>
        /// Looks up the label and ButtonHandler on each call. It sets IsEnabled, rewrites the label
        /// in both states, and then lets Utility recolour the button sprite and label from the
        /// final IsEnabled value.
        /// </summary>
        private void _UpdateGotoContentsButton(bool p_button_state)
        {
            UILabel btn_label = _goto_contents_button.GetComponentInChildren<UILabel>();
            if (btn_label == null)
            {
                Logger.error("바로가기 버튼에서 Label을 얻어올 수 없습니다.");
                return;
            }

            ButtonHandler btn_handler = _goto_contents_button.GetComponent<ButtonHandler>();
            if (btn_handler == null)
            {
                Logger.error("바로가기 버튼에서 ButtonHandler를 얻어올 수 없습니다.");
                return;
            }

            if (p_button_state == true)
            {
                btn_handler.IsEnabled = true;
                btn_label.text = StringTable.GetString(50569);
            }
            else
            {
                btn_handler.IsEnabled = false;
                btn_label.text = StringTable.GetString(50569);
            }

            Utility.SetColorAtButtonSpriteAndLabel(_goto_contents_button, btn_handler.IsEnabled, true, ACTIVE_SPRITE_NAME, "button_1_2");
        }

        /// <summary>
        /// Works only in the Field and GuildTerritory game modes. In any other mode it pushes a
        /// system message and leaves the popup open. Otherwise it closes every window, opens the
        /// destination, and finally closes itself.
        /// </summary>
        private void _ClickGotoContentsButton(ButtonHandler p_button_handler)
        {
            if (global::PO.GameMode.Type.Field != SingletonMB<World>.Instance.getCurrentGameModeType() &&
                global::PO.GameMode.Type.GuildTerritory != SingletonMB<World>.Instance.getCurrentGameModeType())
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(213745);
                return;
            }

            // Every open window is closed before the destination window is opened below.
            _CloseMaterialGetReleatedWindow();
            if (_is_current_selected_shop)
            {
                int page = 0;
                int tapID = 0;

                bool found = false;

                // Looks through each ShopBase entry's comma-separated TabIDs for the selected id.
                // The entry key becomes the shop id and the position in the list becomes the page.
                // For example, TabIDs "7,12,30" with a selected id of 12 give page 1. The first
                // match stops both loops.
                foreach (var shopBase in PParam.Instance.GetAllData_ShopBase())
                {
                    string[] temp = shopBase.Value.TabIDs.Split(',');

                    for (int i = 0; i < temp.Length; ++i)
                    {
                        if (Utility.IntParse(temp[i]) == _current_selected_materialgetcontents_id)
                        {
                            tapID = shopBase.Key;
                            page = i;
                            found = true;
                            break;
                        }
                    }

                    if (found)
                        break;
                }

                // The first ShopGroup whose Link_1 to Link_7 contains tapID supplies its Index. A
                // value of 0 means no group matched, and it falls back to 1 with an error log.
                int groupIndex = 0;

                // When no tab matched, tapID stays 0 and no shop is opened; the popup is still
                // closed at the end.
                if (tapID != 0)
                {
                    foreach (KeyValuePair<int, PParamData_One.Data_ShopGroup> iter in PParam.Instance.GetAllData_ShopGroup())
                    {
                        var v = iter.Value;
                        if (v.Link_1 == tapID || v.Link_2 == tapID || v.Link_3 == tapID || v.Link_4 == tapID || v.Link_5 == tapID ||
                            v.Link_6 == tapID || v.Link_7 == tapID)
                        {
                            groupIndex = v.Index;
                            break;
                        }
                    }


                    if (groupIndex == 0)
                    {
                        Logger.error("ShopGroupIndex 값을 알아낼 수 없음. 일단 1로 설정, ShopBasdID : {0}", tapID);
                        groupIndex = 1;
                    }

                    global::PO.Logic.Shop.InitRelayShopAndOpenShop(tapID, page, groupIndex, false, true, WinID.RelayShop);
                }
            }
            else
            {
                PParamData_One.Data_DungeonInfo data_dungeon_info = _GetDungeonInfo();
                if (data_dungeon_info == null)
                {
                    Logger.error("Dungeon Info가 Null 입니다.");
                    return;
                }

                // Picks the window by dungeon type. Story, Daily and Elite windows first receive a
                // target array through InitGotoWidow when one is found, and are opened either way.
                // A type not listed opens nothing, but the popup still closes.
                switch ((PParamData_One.DungeonType)data_dungeon_info.Type)
                {
                    case PParamData_One.DungeonType.Story:
                        WinStory win_story = SingletonMB<World>.Instance.getMainUI().GetWindow<WinStory>(WinID.Story);
                        object[] goto_object_story = _FindTargetStoryDungeon(data_dungeon_info);
                        if (goto_object_story != null)
                        {
                            win_story.InitGotoWidow(goto_object_story);
                        }
                        win_story.Open(WinID.DungeonSelectAdventure, true);
                        break;
                    case PParamData_One.DungeonType.ChallengeTower:
                        Logic.ChallengeTower.OpenChallengeTowerWindow(PParam.Instance.GetData_DungeonRepresent(11));
                        break;
                    case PParamData_One.DungeonType.OrdealCave:
                        WinOrdealCave win_ordeal_cave = SingletonMB<World>.Instance.getMainUI().GetWindow<WinOrdealCave>(WinID.OrdealCave);
                        win_ordeal_cave.Open(WinID.DungeonSelectAdventure, true);
                        break;
                    case PParamData_One.DungeonType.GoldMine:
                        WinGoldMine win_gold_mine = SingletonMB<World>.Instance.getMainUI().GetWindow<WinGoldMine>(WinID.GoldMine);
                        win_gold_mine.Open(WinID.DungeonSelectAdventure, true);
                        break;
                    case PParamData_One.DungeonType.Daily:
                        WinDaily win_daily = SingletonMB<World>.Instance.getMainUI().GetWindow<WinDaily>(WinID.Daily);
                        object[] goto_object_daily = _FindTargetDailyDungeon(data_dungeon_info);
                        if (goto_object_daily != null)
                        {
                            win_daily.InitGotoWidow(goto_object_daily);
                        }
                        win_daily.Open(WinID.DungeonSelectAdventure, true);
                        break;
                    case PParamData_One.DungeonType.Elite:
                        WinEliteDungeon win_elite = SingletonMB<World>.Instance.getMainUI().GetWindow<WinEliteDungeon>(WinID.Elite);
                        object[] goto_object_elite = _FindTargetEliteDungeon(data_dungeon_info);
                        if (goto_object_elite != null)
                        {
                            win_elite.InitGotoWidow(goto_object_elite);
                        }
                        win_elite.Open(WinID.DungeonSelectAdventure, true);
                        break;
                    default:
                        break;
                }
            }
            _Close();
        }

        /// <summary>
        /// When the window manager cannot be obtained, the error is logged and the click flow
        /// continues without closing windows.
        /// </summary>
        private void _CloseMaterialGetReleatedWindow()
        {
            WindowManager window_manager = SingletonMB<World>.Instance.getMainUI().GetWindowManager();
            if (window_manager == null)
            {
                Logger.error("Window Manager를 얻어올 수 없습니다.");
                return;
            }
            window_manager.CloseWindowAll();
        }

        private void _ClickCloseButton(ButtonHandler p_button_handler)
        {
            _Close();
        }

        /// <summary>
        /// Returns {StoryDungeonList key, dungeon ID} for the first list entry whose Normal,
        /// Nightmare or Hell id equals the dungeon's ID. Because -1 marks "not found", a match
        /// stored under a negative key is also reported as not found and gives null.
        /// </summary>
        private object[] _FindTargetStoryDungeon(PParamData_One.Data_DungeonInfo p_dungeon_info)
        {
            if (p_dungeon_info == null)
            {
                Logger.error("Dungeon Info가 Null 입니다.");
                return null;
            }
            int target_index = -1;
            foreach (KeyValuePair<int, PParamData_One.Data_StoryDungeonList> storydungeonlist in PParam.Instance.GetAllData_StoryDungeonList())
            {
                if (p_dungeon_info.ID == storydungeonlist.Value.Normal || p_dungeon_info.ID == storydungeonlist.Value.Nightmare ||
                    p_dungeon_info.ID == storydungeonlist.Value.Hell)
                {
                    target_index = storydungeonlist.Key;
                    break;
                }
            }
            if (target_index < 0)
            {
                Logger.error("유효한 Story Dungeon List ID를 찾지 못했습니다.");
                return null;
            }

            return new object[] { target_index, p_dungeon_info.ID };
        }

        /// <summary>
        /// Daily windows receive only the dungeon ID.
        /// </summary>
        private object[] _FindTargetDailyDungeon(PParamData_One.Data_DungeonInfo p_dungeon_info)
        {
            if (p_dungeon_info == null)
            {
                Logger.error("Dungeon Info가 Null 입니다.");
                return null;
            }
            return new object[] { p_dungeon_info.ID };
        }

        /// <summary>
        /// Scans every DungeonInfo entry without stopping, so the PairMapID of the last entry with
        /// a matching ID is used. A negative PairMapID is treated as not found and gives null.
        /// </summary>
        private object[] _FindTargetEliteDungeon(PParamData_One.Data_DungeonInfo p_dungeon_info)
        {
            if (p_dungeon_info == null)
            {
                Logger.error("Dungeon Info가 Null 입니다.");
                return null;
            }
            int target_index = -1;
            foreach (KeyValuePair<int, PParamData_One.Data_DungeonInfo> dungeoninfo in PParam.Instance.GetAllData_DungeonInfo())
            {
                if (p_dungeon_info.ID == dungeoninfo.Value.ID)
                {
                    target_index = dungeoninfo.Value.PairMapID;
                }
            }
            if (target_index < 0)
            {
                Logger.error("유효한 정예 던전의 PairMapID를 찾지 못했습니다.");
                return null;
            }

            return new object[] { target_index };
        }

        /// <summary>
        /// With no selection (-1), uses the first cell's id; an empty list logs and returns null.
        /// Otherwise it looks up the selected id. Callers treat a null result as not able to go
        /// there.
        /// </summary>
        private PParamData_One.Data_DungeonInfo _GetDungeonInfo()
        {
            PParamData_One.Data_DungeonInfo data_dungeon_info = null;
            if (_current_selected_materialgetcontents_id == -1)
            {
                if (_material_cell_datas == null || _material_cell_datas.Count == 0)
                {
                    Logger.error("Material Data List가 비어있습니다.");
                }
                else
                {
                    data_dungeon_info = PParam.Instance.GetData_DungeonInfo(_material_cell_datas[0].MaterialGetContentsID);
                }
            }
            else
            {
                data_dungeon_info = PParam.Instance.GetData_DungeonInfo(_current_selected_materialgetcontents_id);
            }
            return data_dungeon_info;
        }
    }
}
