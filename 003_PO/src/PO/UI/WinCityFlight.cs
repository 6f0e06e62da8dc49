/*
 * Runs the window for flying from the focused NPC to other points in the city. OnOpenWindow first
 * resets all per-open state and checks whether a main-quest flight applies. It then loads every
 * path row whose NpcID matches the focused NPC and reads each path prefab's waypoints into world
 * positions, which are projected onto a 500-unit minimap. The grid list, the minimap point icons
 * and the path lines all select through _OnSelectFlightPoint. That method records _selctIndex and
 * enables the confirm button when the player can pay or a quest flight is active. Confirm opens a
 * yes/no box whose yes sends a transport request and closes the window once the request completes.
 */
namespace PO.UI
{
    using Shared;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    public sealed class WinCityFlight : WindowBase
    {
        [SerializeField]
        private UIReuseGrid _grid;
        [SerializeField]
        private UITexture _minimap;
        [SerializeField]
        private UILabel _lblMapName;
        [SerializeField]
        private UILabel _lblCurrPoint;
        [SerializeField]
        private GameObject _gobjPointIcon;
        [SerializeField]
        private GameObject _gobjPathLine;
        [SerializeField]
        private GameObject _gobjPathSelector;
        [SerializeField]
        private UISprite _quest_blink;
        /// <summary>
        /// Path rows of the focused NPC, in the table's enumeration order. Row i is grid slot i,
        /// point icon i+1 and path line i.
        /// </summary>
        private List<PParam3.PParamData_One.Data_CityFlightPathInfo> _listCurrNpcPathData;
        private const int MAX_MAP_SIZE = 500;
        /// <summary>
        /// Entry 0 is the shared start point, the first waypoint of the first path. Entry i+1 is
        /// the last waypoint of path i, so this list holds one more entry than
        /// _listCurrNpcPathData.
        /// </summary>
        private List<Vector3> _listWorldPos;
        /// <summary>
        /// Minimap-local positions, parallel to _listWorldPos and filled by _GetIconLocalPosition.
        /// </summary>
        private List<Vector3> _listUIPos;
        private ChangeMapInfo _map_info;
        private float _map_rotation_degree;
        private ButtonHandler _btnHdlConfirm;
        /// <summary>
        /// Maps a point-icon index (starting at 1) to the ID of the path row that ends at that
        /// icon.
        /// </summary>
        private Dictionary<int, int> _dicIconIdxToLinkID;
        private List<GameObject> _listPathLine;
        /// <summary>
        /// -1 means nothing is selected; _ShowMessageBox then shows the no-target message instead
        /// of a confirmation.
        /// </summary>
        private int _selctIndex;
        /// <summary>
        /// Set by _Hack_Process_MainQuest. While true, only the path to _quest_dest_npc_id can be
        /// selected, and rows whose quest check matches are free.
        /// </summary>
        private bool _is_quest_city_flight;
        private PParam3.PParamData_One._ID_Npc _quest_dest_npc_id;
        private PParam3.PParamData_One._ID_QuestMain_Arkand _quest_main_akand;
        private PParam3.PParamData_One._ID_QuestMain_Belzebue _quest_main_belzebue;
        /// <summary>
        /// Index into _listUIPos where _Hack_QuestBlink places the quest marker.
        /// </summary>
        private int _blink_index_ui_pos;

        public WinCityFlight() : base(WinID.CityFlight, PO.UpdateType.None)
        {
            this._listCurrNpcPathData = new List<PParam3.PParamData_One.Data_CityFlightPathInfo>();
            this._listWorldPos = new List<Vector3>();
            this._listUIPos = new List<Vector3>();
            this._dicIconIdxToLinkID = new Dictionary<int, int>();
            this._listPathLine = new List<GameObject>();
            this._selctIndex = -1;
            this._quest_dest_npc_id = PParam3.PParamData_One._ID_Npc.N_WM_Grass_01_Ark_Lusia;
            this._quest_main_akand = PParam3.PParamData_One._ID_QuestMain_Arkand.QM_A_0101001;
            this._quest_main_belzebue = PParam3.PParamData_One._ID_QuestMain_Belzebue.QM_B_0101001;
        }

        private void _Hack_Process_MainQuest()
        {
            // Parks the marker under the grid and hides it first. It stays hidden unless a branch
            // below sets the flag and _Hack_QuestBlink later moves it onto the minimap.
            this._quest_blink.transform.parent = this._grid.transform;
            this._quest_blink.enabled = false;
            this._is_quest_city_flight = false;
            // Each branch needs both a specific main quest in progress and a specific focused NPC.
            // The first match sets the quest fields and returns. With no match the flag stays
            // false, and the destination and quest IDs keep their earlier values.
            if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
            {
                if (PO.Logic.Quest.IsProgressMainQuest(0x1c75c, true) && (Singleton<NpcManager>.Instance.FocusedNpc.@get().PParamID == 0x184b0))
                {
                    this._is_quest_city_flight = true;
                    this._blink_index_ui_pos = 1;
                    this._quest_dest_npc_id = PParam3.PParamData_One._ID_Npc.N_WM_Castle_01_Ark_Dragonfootman_3;
                    this._quest_main_akand = PParam3.PParamData_One._ID_QuestMain_Arkand.QM_A_0208002;
                    return;
                }
                if (PO.Logic.Quest.IsProgressMainQuest(0x1c75e, true) && (Singleton<NpcManager>.Instance.FocusedNpc.@get().PParamID == 0x184b2))
                {
                    this._is_quest_city_flight = true;
                    this._blink_index_ui_pos = 1;
                    this._quest_dest_npc_id = PParam3.PParamData_One._ID_Npc.N_WM_Castle_01_Ark_Dragonfootman;
                    this._quest_main_akand = PParam3.PParamData_One._ID_QuestMain_Arkand.QM_A_0208004;
                    return;
                }
            }
            else if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Belzabue)
            {
                if (PO.Logic.Quest.IsProgressMainQuest(0x1c91a, true) && (Singleton<NpcManager>.Instance.FocusedNpc.@get().PParamID == 0x18895))
                {
                    this._is_quest_city_flight = true;
                    this._blink_index_ui_pos = 2;
                    this._quest_dest_npc_id = PParam3.PParamData_One._ID_Npc.N_WM_Castle_01_Bel_Dragonfootman_3;
                    this._quest_main_belzebue = PParam3.PParamData_One._ID_QuestMain_Belzebue.QM_B_0208002;
                    return;
                }
                if (PO.Logic.Quest.IsProgressMainQuest(0x1c91c, true) && (Singleton<NpcManager>.Instance.FocusedNpc.@get().PParamID == 0x18897))
                {
                    this._is_quest_city_flight = true;
                    this._blink_index_ui_pos = 1;
                    this._quest_dest_npc_id = PParam3.PParamData_One._ID_Npc.N_WM_Castle_01_Bel_Dragonfootman;
                    this._quest_main_belzebue = PParam3.PParamData_One._ID_QuestMain_Belzebue.QM_B_0208004;
                }
            }
        }

        private void _Hack_QuestBlink()
        {
            // Deferred to the next frame, after OnOpenWindow has filled _listUIPos. Nothing
            // happens if Ref.check on the focused NPC fails.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate {
                if (Ref.check(Singleton<NpcManager>.Instance.FocusedNpc))
                {
                    if (this._is_quest_city_flight)
                    {
                        this._quest_blink.transform.parent = this._minimap.transform;
                        this._quest_blink.enabled = true;
                        // The marker moves onto the minimap at a point position. For example,
                        // _blink_index_ui_pos 1 puts it on the end point of the first path row.
                        this._quest_blink.transform.localPosition = this._listUIPos[this._blink_index_ui_pos];
                    }
                    else
                    {
                        this._quest_blink.enabled = false;
                    }
                }
            });
        }

        /// <summary>
        /// Shows the fixed-camera widget and hides every main UI object except the camera control
        /// area and that widget. ShowUIandCamFixed undoes this.
        /// </summary>
        public static void HideUIandCamFixed()
        {
            SingletonMB<World>.Instance.getMainUI().GetWidget<WigFixedCam>().Show();
            SingletonMB<World>.Instance.getMainUI().HideGameObj_ExceptObjs(new string[] { "UIPrefab_CameraControlArea", "UIPrefab_WigFixedCam" });
        }

        private void _InitData()
        {
            this._map_info = SingletonMB<PO.World>.Instance.CurrentMapInfo;
            foreach (KeyValuePair<int, PParam3.PParamData_One.Data_CityFlightPathInfo> pair in PParam.Instance.GetAllData_CityFlightPathInfo())
            {
                // Reads the focused NPC's PParamID once per table row, so a focused NPC has to be
                // present when the window opens.
                if (pair.Value.NpcID == Singleton<NpcManager>.Instance.FocusedNpc.@get().PParamID)
                {
                    this._listCurrNpcPathData.Add(pair.Value);
                }
            }
            int i = 0;
            while (i < this._listCurrNpcPathData.Count)
            {
                // Loads the path prefab by name from GameData/CityFlight and reads the waypoints
                // of its SWS.PathManager.
                SWS.PathManager pathManager = (SingletonMB<ResourceManager>.Instance.Load("GameData/CityFlight", this._listCurrNpcPathData[i].PathPrefabName, false) as GameObject).GetComponent<SWS.PathManager>();
                // Only the first path contributes its start waypoint. Every path is treated as
                // sharing that start, and _SetPathLine draws every line from _listUIPos[0].
                if (i == 0)
                {
                    this._listWorldPos.Add(pathManager.waypoints[0].position);
                }
                this._listWorldPos.Add(pathManager.waypoints[pathManager.waypoints.Length - 1].position);
                i++;
            }
            for (i = 0; i < this._listWorldPos.Count; i++)
            {
                this._listUIPos.Add(this._GetIconLocalPosition(this._listWorldPos[i]));
                if (i != 0)
                {
                    // With three paths, icons 1, 2 and 3 map to the IDs of rows 0, 1 and 2. Icon 0
                    // is the start point and has no entry.
                    this._dicIconIdxToLinkID.Add(i, this._listCurrNpcPathData[i - 1].ID);
                }
            }
        }

        private void _InitMinimap()
        {
            PParam3.PParamData_One.Data_Map map = PParam.Instance.GetData_Map(this._map_info.ResourceID);
            this._lblMapName.text = StringTable.GetString(0x11, 0, map.ID);
            this._minimap.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(this._map_info.MiniMapLarge);
            this._minimap.transform.rotation = Quaternion.Euler(0f, 0f, (float) map.MapRoateAngle);
            this._map_rotation_degree = (float) map.MapRoateAngle;
            // Scales the minimap uniformly so its width becomes MAX_MAP_SIZE while the aspect
            // ratio is kept. For example, a 1000x800 widget becomes 500x400, matching the ±250
            // range that _GetIconLocalPosition maps into.
            float scale = 500f / ((float) this._minimap.width);
            this._minimap.width = (int) (this._minimap.width * scale);
            this._minimap.height = (int) (this._minimap.height * scale);
            // Icons and lines are built from _listUIPos, so _InitData has to run before this.
            this._SetPointIcon(this._map_info.ResourceID);
            this._SetPathLine();
        }

        private void _InitScrollView()
        {
            this._grid.InitData(null);
            this._grid.ClearItem(false);
            // The current-point label uses the start name (column 0) of row 0, so the focused NPC
            // needs at least one path row, or the index is out of range.
            string pointName = StringTable.GetString((int)PParam._Table_ID.CityFlightPathInfo, 0, this._listCurrNpcPathData[0].ID);
            this._lblCurrPoint.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CITY_FLIGHT_CURRENT_POSITION, new object[] { pointName });
            for (int i = 0; i < this._listCurrNpcPathData.Count; i++)
            {
                CityFlightSlotInfo slotInfo = new CityFlightSlotInfo();
                slotInfo.Index = i;
                slotInfo.startPointName = StringTable.GetString((int)PParam._Table_ID.CityFlightPathInfo, 0, this._listCurrNpcPathData[i].ID);
                slotInfo.destPointName = StringTable.GetString((int)PParam._Table_ID.CityFlightPathInfo, 1, this._listCurrNpcPathData[i].ID);
                slotInfo.costType = this._listCurrNpcPathData[i].CostType;
                slotInfo.costParam = this._listCurrNpcPathData[i].CostParam;
                slotInfo.costValue = this._listCurrNpcPathData[i].CostValue;
                // A slot is free only during a quest flight, and only when the row's Arkand or
                // Belzebue quest check equals the stored quest ID; otherwise it shows its cost.
                if (!(this._is_quest_city_flight && ((this._listCurrNpcPathData[i].CheckQuestID_Arkand == ((int) this._quest_main_akand)) || (this._listCurrNpcPathData[i].CheckQuestID_Belzebue == ((int) this._quest_main_belzebue)))))
                {
                    slotInfo.IsFree = false;
                }
                else
                {
                    slotInfo.IsFree = true;
                }
                // Every slot routes selection back through _OnSelectFlightPoint using its row
                // index.
                slotInfo.slotSelectCallback = new Action<int>(this._OnSelectFlightPoint);
                this._grid.AddItem(slotInfo, false);
            }
            this._grid.UpdateAllCellData(false);
        }

        private void _OnSelectFlightPoint(int index)
        {
            // During a quest flight, a row whose target NPC isn't the quest destination is
            // ignored, and the previous selection stays as it was.
            if (!this._is_quest_city_flight || (this._listCurrNpcPathData[index].TargetNpcID == ((int) this._quest_dest_npc_id)))
            {
                this._selctIndex = index;
                this._gobjPathSelector.SetActive(true);
                // Places the selector on the grid child with the same index, so the grid's
                // children have to follow slot order.
                this._gobjPathSelector.transform.position = this._grid.transform.GetChild(index).position;
                this._ChangePathLineSprite(index);
                // Converts the row's cost type and parameter into a currency type and reads the
                // player's balance. Quest flights enable confirm whatever the balance is.
                int currency = Singleton<Account>.Instance.getCurrency(CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType) this._listCurrNpcPathData[index].CostType, this._listCurrNpcPathData[index].CostParam));
                if (this._is_quest_city_flight)
                {
                    this._btnHdlConfirm.IsEnabledWithColor = true;
                }
                else
                {
                    this._btnHdlConfirm.IsEnabledWithColor = currency >= this._listCurrNpcPathData[index].CostValue;
                }
            }
        }

        private void _SetPointIcon(int mapResourceID)
        {
            // Removes earlier icons and lines before rebuilding. The quest marker survives because
            // _Hack_Process_MainQuest, which runs earlier in OnOpenWindow, has moved it back under
            // the grid.
            NGUITools.DestroyChildren(this._minimap.transform);
            for (int i = 0; i < this._listWorldPos.Count; i++)
            {
                // Copied on each iteration so that each click closure keeps its own icon index.
                int pointIdx = i;
                GameObject box = UnityEngine.Object.Instantiate<GameObject>(this._gobjPointIcon);
                box.name = string.Format("Point_{0}", i);
                box.SetActive(true);
                box.transform.SetParent(this._minimap.transform, false);
                box.transform.localPosition = this._listUIPos[i];
                box.transform.Rotate(Vector3.forward, (this._map_rotation_degree - 180f));
                // Icon 0 is the start point: it keeps the prefab sprite and gets no click handler.
                if (i != 0)
                {
                    box.GetComponent<UISprite>().spriteName = "icon_airplane_2";
                    ButtonHandler.Click(box, delegate {
                        // Looks the row up by ID. This gives the same index as pointIdx-1, because
                        // _dicIconIdxToLinkID stores row i-1 under icon i.
                        int index = this._listCurrNpcPathData.FindIndex(delegate (PParam3.PParamData_One.Data_CityFlightPathInfo y) {
                            return y.ID == this._dicIconIdxToLinkID[pointIdx];
                        });
                        this._OnSelectFlightPoint(index);
                    }).UseOffset = false;
                }
            }
        }

        private void _SetPathLine()
        {
            for (int i = 0; i < (this._listCurrNpcPathData.Count); i++)
            {
                // Each line starts at the shared start point and runs toward the end point of path
                // i.
                Vector3 start = this._listUIPos[0];
                Vector3 direction = this._listUIPos[i + 1] - start;
                float magnitude = direction.magnitude;
                direction.Normalize();
                GameObject box = UnityEngine.Object.Instantiate<GameObject>(this._gobjPathLine);
                box.name = string.Format("Path_{0}", i);
                box.SetActive(true);
                box.transform.SetParent(this._minimap.transform, false);
                // The direction is turned by the map angle before it becomes the sprite's right
                // axis, so the line follows the rotated minimap.
                box.transform.right = (Quaternion.Euler(0f, 0f, this._map_rotation_degree) * direction);
                int margin = 20;
                // For example, a 200-unit gap gives a sprite 160 wide that starts 20 units out
                // from the start point, leaving a 20-unit margin at each end.
                int width = ((int) magnitude) - (margin * 2);
                box.GetComponent<UISprite>().width = width;
                box.transform.localPosition = start + (direction * margin);
                // Copied for the closure, so a click on line i selects row i.
                int idx = i;
                ButtonHandler.Click(box, delegate (ButtonHandler bh)
                {
                    this._OnSelectFlightPoint(idx);
                }).UseOffset = false;
                this._listPathLine.Add(box);
            }
        }

        private void _ShowMessageBox()
        {
            if (this._selctIndex < 0)
            {
                SingletonMB<MessageBoxManager>.Instance.Show(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_CITY_FLIGHT_TITLE, PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_CITY_FLIGHT_NO_TARGET, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
            }
            else
            {
                // The destination name comes from column 1 of the selected row.
                string pointName = StringTable.GetString((int)PParam._Table_ID.CityFlightPathInfo, 1, this._listCurrNpcPathData[this._selctIndex].ID);
                MessageBox box = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_CITY_FLIGHT_TITLE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_CITY_FLIGHT_TRANSPORT, new object[] { pointName }), eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
                box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), delegate
                {
                    // Reads the selection when yes is pressed, not when the box opened.
                    int id = this._listCurrNpcPathData[this._selctIndex].ID;
                    HeroRef mainHero = SingletonMB<PO.World>.Instance.getMainHero();
                    // The request is sent only when the hero is out of battle and has HP above
                    // zero; otherwise pressing yes sends nothing.
                    if ((mainHero.@get().getBattleStance() != BattleStance.Battle) && (mainHero.@get().getHP() > 0L))
                    {
                        // When the request completes, the callback hides the UI behind the fixed
                        // camera and closes this window.
                        PO.Logic.CityFlight.ReqGetOnPublicTransportation(id, this._is_quest_city_flight, delegate {
                            WinCityFlight.HideUIandCamFixed();
                            this.Close(false);
                        });
                    }
                });
                box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
            }
        }

        private void _ChangePathLineSprite(int index)
        {
            for (int i = 0; i < this._listPathLine.Count; i++)
            {
                // Highlights only the selected line. Line index equals row index because
                // _SetPathLine adds one line per row, in order.
                string spriteName = "icon_flow_1";
                if (i == index)
                {
                    spriteName = "icon_flow_2";
                }
                this._listPathLine[i].GetComponent<UISprite>().spriteName = spriteName;
            }
        }

        private Vector3 _GetIconLocalPosition(Vector3 worldPos)
        {
            Vector3 center = SingletonMB<PO.World>.Instance.MapCollider.GetCenter();
            Vector3 size = SingletonMB<PO.World>.Instance.MapCollider.GetSize();
            // Builds the map's corners on the XZ plane from the collider's center and size.
            Vector3 topLeft = new Vector3(center.x - (size.x / 2f), 0f, center.z + (size.z / 2f));
            Vector3 bottomRight = new Vector3(center.x + (size.x / 2f), 0f, center.z - (size.z / 2f));
            // Divides by the bottom-right x and the top-left z, then maps each ratio to
            // 500*ratio-250. For example, a collider centered at (500, 500) with size 1000 gives a
            // divisor of 1000 on both axes, so world (500, y, 250) becomes (0, -125).
            Vector2 ratio = new Vector2(worldPos.x / bottomRight.x, worldPos.z / topLeft.z);
            return new Vector3((500f * ratio.x) - 250f, (500f * ratio.y) - 250f, 0f);
        }

        protected override void Awake()
        {
            base.Awake();
            ButtonHandler.Click(base.gameObject, "CloseButton", delegate (ButtonHandler e) {
                this.Close(false);
            });
            // The handler is kept so that selection can enable or disable the confirm button.
            this._btnHdlConfirm = ButtonHandler.Click(base.gameObject, "ConfirmButton", delegate (ButtonHandler e) {
                this._ShowMessageBox();
            });
        }

        protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
        {
            UIPanel component = base.GetComponent<UIPanel>();
            // The back shield sits at this window's panel depth and is not fully transparent.
            return new UIBackShield.DisplayInfo { 
                Depth = component.depth,
                AlphaZero = false
             };
        }

        public override void InitGotoWidow(params object[] parms)
        {
            base.InitGotoWidow(parms);
        }

        public override void JustHide()
        {
            base.JustHide();
        }

        public override void JustShow()
        {
            base.JustShow();
        }

        public override void OnCloseOtherWindow(WindowBase closeOtherWnd)
        {
            base.OnCloseOtherWindow(closeOtherWnd);
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();
        }

        protected override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();
        }

        public override void OnLoadedWindow(WindowBase wndBase)
        {
            base.OnLoadedWindow(wndBase);
        }

        public override void OnOpenOtherWindow(WindowBase openOtherWnd)
        {
            base.OnOpenOtherWindow(openOtherWnd);
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();
            Singleton<Manager>.Instance.CloseViewMode();
            // Quest state has to be set before _InitScrollView, which uses it to mark free slots.
            this._Hack_Process_MainQuest();
            this._btnHdlConfirm.IsEnabledWithColor = false;
            this._selctIndex = -1;
            this._gobjPathSelector.SetActive(false);
            // Clears per-open state so a reopened window doesn't append to the previous open's
            // data. The old line objects are destroyed later by _SetPointIcon.
            this._listCurrNpcPathData.Clear();
            this._listWorldPos.Clear();
            this._listUIPos.Clear();
            this._dicIconIdxToLinkID.Clear();
            this._listPathLine.Clear();
            // This order is needed: the scroll view and the minimap both read lists that _InitData
            // fills.
            this._InitData();
            this._InitScrollView();
            this._InitMinimap();
            int unitIdx = Singleton<NpcManager>.Instance.FocusedNpc.@get().UnitIdx;
            WindowManager windowManager = SingletonMB<World>.Instance.getMainUI().GetWindowManager();
            if (windowManager != null)
            {
                windowManager.CloseWindowAll(WinID.CityFlight);
            }
            // Queued after the minimap is built, so the marker's position is read from the freshly
            // filled _listUIPos.
            this._Hack_QuestBlink();
            SingletonMB<World>.Instance.AutoPlayManager.StopAll(true);
        }

        protected override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();
        }

        public override bool OnTouchBackButton()
        {
            return base.OnTouchBackButton();
        }

        public static void ShowUIandCamFixed()
        {
            SingletonMB<World>.Instance.getMainUI().GetWidget<WigFixedCam>().Hide();
            SingletonMB<World>.Instance.getMainUI().ShowGameObjAll();
        }

        /// <summary>
        /// Shows or hides only the fixed-camera widget, leaving the rest of the main UI as it is.
        /// </summary>
        public void SetLockIcon(bool bShow)
        {
            WigFixedCam widget = SingletonMB<World>.Instance.getMainUI().GetWidget<WigFixedCam>();
            if (bShow)
            {
                widget.Show();
            }
            else
            {
                widget.Hide();
            }
        }

        /// <summary>
        /// Per-row data handed to the reuse grid. Index is the row index, and slotSelectCallback
        /// points at _OnSelectFlightPoint, which expects that row index.
        /// </summary>
        public sealed class CityFlightSlotInfo : IReuseCellData
        {
            public string startPointName;
            public string destPointName;
            public int costType;
            public int costParam;
            public int costValue;
            /// <summary>
            /// Set by _InitScrollView when a quest flight matches this row's quest check.
            /// </summary>
            public bool IsFree;
            public Action<int> slotSelectCallback;
            private int _index;

            public int Index
            {
                get
                {
                    return this._index;
                }
                set
                {
                    this._index = value;
                }
            }

            public bool Selected { get; set; }
        }
    }
}
