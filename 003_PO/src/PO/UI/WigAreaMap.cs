/*
 * Draws the minimap for one area. SetMap loads the map texture, sizes it and records the
 * world-space rectangle it covers, and every marker added afterwards is converted into widget
 * coordinates from that rectangle by _calcPosition. Markers come in three groups with separate
 * lifetimes: the single hero marker, party markers keyed by hero index, and general objects in
 * _objectList, all drawing from one increasing handle counter. Navigator list entries are created
 * with the handle of a map object, so selecting either side can find and update its partner. The
 * Npc, Monster and Portal filter buttons decide which objects are visible and ask Logic.Map to
 * rebuild the navigator list, while fixedUpdate keeps the hero and party markers following their
 * world transforms.
 */
using System;
using System.Collections.Generic;
using PParam3;
using UnityEngine;


namespace PO.UI
{
    public class WigAreaMap : Widget
    {
        [SerializeField]
        private UILabel _areaName = null;

        /// <summary>
        /// Prefab cloned for every hero, party and object marker; each clone must carry a MapObject
        /// component.
        /// </summary>
        [SerializeField]
        private GameObject _mapObject = null;

        [SerializeField]
        private GameObject _mapObjectRoot = null;

        /// <summary>
        /// Parent of the navigator entries; it carries the UITable that Init and ClickMapMenuButton
        /// lay out again.
        /// </summary>
        [SerializeField]
        private GameObject _objectRoot = null;

        /// <summary>
        /// Prefab cloned by AddNavigator; each clone must carry a MapNavigator_Object component.
        /// </summary>
        [SerializeField]
        private GameObject _objectNavigator = null;

        /// <summary>
        /// Each of these is rotated around Z by the map's rotation angle in SetMap.
        /// </summary>
        [SerializeField]
        private List<GameObject> _rotateGO = null;

        [SerializeField]
        private UITexture _mapTexture = null;

        /// <summary>
        /// General markers in creation order, looked up by handle; hero and party markers are kept
        /// outside this list.
        /// </summary>
        private List<MapObject> _objectList = new List<MapObject>();

        /// <summary>
        /// Party markers keyed by hero index, kept apart from _objectList so type filtering and
        /// handle lookups never touch them.
        /// </summary>
        private Dictionary<long, MapObject> _partyObject = new Dictionary<long, MapObject>();

        /// <summary>
        /// Compared with the autoplay destination map so markers only show as selected on that map,
        /// and with the current map on close to decide whether the texture is unloaded.
        /// </summary>
        private PParamData_One._ID_Map _openedMapID = PParamData_One._ID_Map.NONE;
        public PParamData_One._ID_Map OpenedMapID { get { return _openedMapID; } set { _openedMapID = value; } }

        private MapObject _heroObject = null;

        private Transform _heroTrans = null;

        /// <summary>
        /// World-space corners of the mapped area on the XZ plane, set by SetMap; _leftUp holds the
        /// smaller X and the larger Z.
        /// </summary>
        private Vector3 _leftUp = Vector3.zero;

        private Vector3 _rightDown = Vector3.zero;

        /// <summary>
        /// Displayed side length of the square map after scaling and clamping; _calcPosition
        /// spreads positions across this width.
        /// </summary>
        private float _mapSize = 0f;

        /// <summary>
        /// Last handle given out; it is pre-incremented for each new marker, so the first handle is
        /// 1 and no value is handed out twice by this widget.
        /// </summary>
        private int _handle = 0;

        /// <summary>
        /// The texture size is multiplied by MapMagnification and then clamped between the two
        /// limits below; SetMap shows worked numbers.
        /// </summary>
        private const float MapMagnification = 1.3f;
        private const float MinimumMapSize = 233;
        private const float MaximunMapSize = 479.5f;

        private List<MapNavigator_Object> _navList = new List<MapNavigator_Object>();

        private MapNavigator_Filter _menuNpc;
        private MapNavigator_Filter _menuMonster;
        private MapNavigator_Filter _menuPortal;
        /// <summary>
        /// Degrees of rotation about Z, applied to the map objects and added to the hero icon's
        /// direction.
        /// </summary>
        private int _mapRotateAngle = 0;

        public WigAreaMap() : base(UpdateType.FixUpdate)
        {
        }
        protected override void Awake()
        {
            base.Awake();
            // The three filter buttons are found by child name, and each click routes to
            // ClickMapMenuButton with its object type.
            _menuNpc = Utility.findChildComponent<MapNavigator_Filter>(gameObject, "Menu_Npc", true);
            _menuMonster = Utility.findChildComponent<MapNavigator_Filter>(gameObject, "Menu_Monster", true);
            _menuPortal = Utility.findChildComponent<MapNavigator_Filter>(gameObject, "Menu_Portal", true);
            ButtonHandler.Click(_menuNpc.gameObject, (x) => { ClickMapMenuButton(eMapObjectType.Npc); }).UseOffset = false;
            ButtonHandler.Click(_menuMonster.gameObject, (x) => { ClickMapMenuButton(eMapObjectType.Monster); }).UseOffset = false;
            ButtonHandler.Click(_menuPortal.gameObject, (x) => { ClickMapMenuButton(eMapObjectType.Portal); }).UseOffset = false;
        }

        public void Init()
        {
            // Monster is the default filter each time the area tab is initialised; the table is
            // flagged to reposition on its next update.
            ClickMapMenuButton(eMapObjectType.Monster);
            _objectRoot.GetComponent<UITable>().repositionNow = true;
        }

        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();

            // Navigator entries are always destroyed on close, but the texture is unloaded only
            // when the shown map differs from the map the player is on; while OpenedMapID is still
            // NONE nothing is unloaded.
            ClearAllNavList();

            var currentMapResourceID = (PParamData_One._ID_Map)World.Instance.CurrentMapResourceID;
            if (OpenedMapID != PParamData_One._ID_Map.NONE && OpenedMapID != currentMapResourceID)
            {
                UnloadMapTexture();
            }
        }

        public void Clear()
        {
            // Removes general, hero and navigator markers; party markers stay until
            // RemoveAllPartyObject or RemovePartyObject removes them.
            ClearOtherObject();
            ClearHeroObject();

            ClearAllNavList();
        }

        public void UnloadMapTexture()
        {
            ResourceManager.unloadTexture(_mapTexture.mainTexture);
        }

        public void ClearAllNavList()
        {
            for (int i = 0; i < _navList.Count; ++i)
            {
                _navList[i].Destroy();
            }
            _navList.Clear();
        }

        /// <summary>
        /// Makes the navigator with this handle the only active one and the map object with the
        /// same handle the only selected one. Returns that navigator's name, an empty string when
        /// none matches, or the last match's name if several share the handle.
        /// </summary>
        public string SelectNavigator(int handle)
        {
            string navigator_name = "";

            for (int i = 0; i < _navList.Count; ++i)
            {
                if (_navList[i].GetHandle == handle)
                {
                    _navList[i].ActiveButton();
                    navigator_name = _navList[i].GetName;
                }
                else
                {
                    _navList[i].DeactiveButton();
                }
            }

            for (int i = 0; i < _objectList.Count; ++i)
            {
                _objectList[i].SetSelect(_objectList[i].GetHandle == handle);
            }

            return navigator_name;
        }

        /// <summary>
        /// Each call first clears the navigator list. The chosen filter's Select() result decides
        /// whether Logic.Map refills it for that type, the other filters are switched off and moved
        /// later in sibling order, then object visibility follows the type, the table is laid out
        /// again and the scroll view returns to its start.
        /// </summary>
        public void ClickMapMenuButton(eMapObjectType menutype)
        {
            ClearAllNavList();

            switch (menutype)
            {
                case eMapObjectType.Npc:
                    if (_menuNpc.Select())
                    {
                        Logic.Map.AddNevigatorList(menutype);
                    }
                    _menuMonster.DeactiveButton();
                    _menuPortal.DeactiveButton();
                    // Monster is moved last and then Portal, so Portal ends up as the final
                    // sibling.
                    _menuMonster.transform.SetAsLastSibling();
                    _menuPortal.transform.SetAsLastSibling();
                    break;
                case eMapObjectType.Monster:
                    if (_menuMonster.Select())
                    {
                        Logic.Map.AddNevigatorList(menutype);
                    }
                    _menuNpc.DeactiveButton();
                    _menuPortal.DeactiveButton();
                    _menuPortal.transform.SetAsLastSibling();
                    break;
                case eMapObjectType.Portal:
                    if (_menuPortal.Select())
                    {
                        Logic.Map.AddNevigatorList(menutype);
                    }
                    _menuNpc.DeactiveButton();
                    _menuMonster.DeactiveButton();
                    break;
                // None switches every filter off; ShowObjectByType then hides each non-event
                // object whose type is not None.
                case eMapObjectType.None:
                    _menuNpc.DeactiveButton();
                    _menuMonster.DeactiveButton();
                    _menuPortal.DeactiveButton();
                    ClearAllNavList();
                    break;
                default:
                    break;
            }

            ShowObjectByType(menutype);

            _objectRoot.GetComponent<UITable>().Reposition();

            // Only the first UIScrollView among the children is reset, and the step is skipped
            // when there is none.
            UIScrollView scrollView = GetComponentInChildren<UIScrollView>();
            if (scrollView != null)
            {
                scrollView.ResetPosition();
            }

        }

        /// <summary>
        /// Flag form of the filter step: true asks Logic.Map to fill navigators of the type, false
        /// destroys all current entries.
        /// </summary>
        private void _addNavigatorByLogic(bool add, eMapObjectType menutype)
        {
            if (add == true)
            {
                Logic.Map.AddNevigatorList(menutype);
            }
            else
            {
                ClearAllNavList();
            }
        }

        public override void fixedUpdate(float elapsed_time)
        {
            // Nothing is tracked until AddHeroObject has stored both the hero marker and its
            // transform.
            if ((null == _heroObject) || (null == _heroTrans))
                return;

            Vector2 pos = _calcPosition(_heroTrans.position, _leftUp, _rightDown);
            _heroObject.SetPosition(pos);

            // Heading on the XZ plane in degrees, measured from +X toward +Z; a hero facing +Z
            // gives 90, and with a map rotation of 0 the added offset brings the icon angle to 0.
            float target_direction = Mathf.Atan2(_heroTrans.forward.z, _heroTrans.forward.x) * Mathf.Rad2Deg;

            target_direction += _mapRotateAngle - 90;

            _heroObject.SetHeroDirection(target_direction);

            var party_enumer = _partyObject.GetEnumerator();
            while (party_enumer.MoveNext())
            {
                // Each party entry searches the full hero list for its HeroIdx; a member no longer
                // found keeps its last marker position.
                HeroRef heroRef = Singleton<UnitManager>.Instance.getAllHeroes().Find((v) => v.get().HeroIdx == party_enumer.Current.Key);
                if (heroRef != null)
                {
                    Vector2 party_pos = _calcPosition(heroRef.get().getRootTransform().position, _leftUp, _rightDown);
                    party_enumer.Current.Value.SetPosition(party_pos);
                }
            }
        }

        /// <summary>
        /// MONSTER_NORMAL and any unlisted type use the plain monster sprite; MONSTER_BOSS,
        /// MONSTER_UNIQUE, MONSTER_YAGGI, MONSTER_UNIQUE_INFECT and MONSTER_RAID share the boss
        /// sprite.
        /// </summary>
        public string GetMosterMapIcon(PParamData_One.MonsterType type)
        {
            string mapObjectIcon = string.Empty;

            switch (type)
            {
                case PParamData_One.MonsterType.MONSTER_NORMAL:
                    mapObjectIcon = "minimap_monster";
                    break;
                case PParamData_One.MonsterType.MONSTER_BOSS:
                case PParamData_One.MonsterType.MONSTER_UNIQUE:
                case PParamData_One.MonsterType.MONSTER_YAGGI:
                case PParamData_One.MonsterType.MONSTER_UNIQUE_INFECT:
                case PParamData_One.MonsterType.MONSTER_RAID:
                    mapObjectIcon = "minimap_boss";
                    break;
                default:
                    mapObjectIcon = "minimap_monster";
                    break;
            }

            return mapObjectIcon;
        }

        public string GetNpcMapIcon(PParamData_One._ID_Npc npcID, PParamData_One._ID_NpcJob jobID = PParamData_One._ID_NpcJob.JOB_NONE)
        {
            var icon = "";
            var markerType = Singleton<Manager>.Instance.QuestMarkManager.GetQuestMarkType(npcID);
            // Gray quest marks are treated as hidden, so such NPCs fall through to the plain NPC
            // sprite in _setQuestMark.
            if (markerType == QuestMarkType.GrayExclamation || markerType == QuestMarkType.GrayQuestion)
            {
                markerType = QuestMarkType.Hide;
            }
            icon = _setQuestMark(markerType);

            //NPC TYPE이 Job일 경우 뱃지 아이콘으로 대체
            if (jobID > PParamData_One._ID_NpcJob.JOB_NONE)
                icon = "minimap_npc_2";

            return icon;
        }

        /// <summary>
        /// Yellow and blue question or exclamation marks each get their own sprite; every other
        /// mark, including Hide, gives the plain NPC sprite.
        /// </summary>
        private string _setQuestMark(QuestMarkType markerType)
        {
            string text = string.Empty;

            switch (markerType)
            {
                case QuestMarkType.YellowQuestion:
                    text = "minimap_quest_2";
                    break;
                case QuestMarkType.YellowExclamation:
                    text = "minimap_quest_1";
                    break;
                case QuestMarkType.BlueQuestion:
                    text = "minimap_quest_4";
                    break;
                case QuestMarkType.BlueExclamation:
                    text = "minimap_quest_3";
                    break;
                default:
                    text = "minimap_npc_1";
                    break;
            }

            return text;
        }

        private void _drawLine(Vector3 startPos, Vector3 endPos)
        {

        }
        public void ClearOtherObject()
        {
            for (int i = 0; i < _objectList.Count; ++i)
            {
                _objectList[i].Destroy();
            }

            _objectList.Clear();
        }

        /// <summary>
        /// Also drops the hero transform, so fixedUpdate stops tracking until AddHeroObject runs
        /// again.
        /// </summary>
        public void ClearHeroObject()
        {
            if (null != _heroObject)
            {
                _heroObject.Destroy();
                _heroObject = null;
                _heroTrans = null;
            }
        }

        /// <summary>
        /// Must run before markers are added, because _calcPosition reads the corners and _mapSize
        /// stored here.
        /// </summary>
        public void SetMap(string mapName, string mapTextureName, Vector3 center, Vector3 size, int mapRotateAngle)
        {
            _areaName.text = mapName;

            // Example: center (100, 0, 50) and size (200, 0, 80) give _leftUp (0, 0, 90) and
            // _rightDown (200, 0, 10); the Y parts are ignored.
            _leftUp = new Vector3(center.x - (size.x / 2), 0, center.z + (size.z / 2));
            _rightDown = new Vector3(center.x + (size.x / 2), 0, center.z - (size.z / 2));

            _mapRotateAngle = mapRotateAngle;

            // Falls back to the minimap named Default; if that is missing too, the method returns
            // with name, corners and angle already updated but the previous texture, size and
            // object rotations kept.
            Texture2D mapTexture = SingletonMB<ResourceManager>.Instance.GetMinimap(mapTextureName);
            if (null == mapTexture)
            {
                mapTexture = SingletonMB<ResourceManager>.Instance.GetMinimap("Default");
            }

            if (null == mapTexture)
            {
                return;
            }

            _mapTexture.mainTexture = mapTexture;
            _mapTexture.MakePixelPerfect();
            // The chained assignment copies the pixel-perfect height into width and takes that
            // value as the side length, so the map is drawn square.
            float mapTextureSize = _mapTexture.width = _mapTexture.height;

            // Example: a 256 pixel texture gives 332.8, inside the limits, so width and height
            // become 332; 128 gives 166.4, raised to 233; 512 gives 665.6, lowered to 479.5 and
            // stored as 479.
            _mapSize = mapTextureSize * MapMagnification;
            _mapSize = Mathf.Clamp(_mapSize, MinimumMapSize, MaximunMapSize);

            _mapTexture.width = (int)_mapSize;
            _mapTexture.height = (int)_mapSize;

            // Rotate Transform
            for (int count = 0; count < _rotateGO.Count; count++)
            {
                _rotateGO[count].transform.localRotation = Quaternion.Euler(0, 0, _mapRotateAngle);
            }
        }

        /// <summary>
        /// Only the first call creates the marker and stores heroTrans; later calls just move the
        /// existing marker to the stored transform's position and ignore the new arguments.
        /// </summary>
        public void AddHeroObject(string icon_name, string objectInfo, Transform heroTrans, Action<Vector3, int> touchCallback = null)
        {
            if (null == _heroObject)
            {
                GameObject newObj = UnityEngine.Object.Instantiate(_mapObject);
                newObj.transform.SetParent(_mapObjectRoot.transform);
                newObj.transform.localScale = Vector3.one;
                newObj.transform.localPosition = Vector3.zero;

                _heroTrans = heroTrans;
                Vector2 pos = _calcPosition(_heroTrans.position, _leftUp, _rightDown);

                MapObject mapObj = newObj.GetComponent<MapObject>();
                mapObj.InitObject(eMapObjectType.MyHero, ++_handle, icon_name, objectInfo, pos, _heroTrans.position, 0, touchCallback, "FFFFFF", null);
                _heroObject = mapObj;
            }
            else
            {
                Vector2 pos = _calcPosition(_heroTrans.position, _leftUp, _rightDown);
                _heroObject.SetPosition(pos);
            }
        }

        /// <summary>
        /// Creates a general marker with the next handle, wires its click, shows it selected when
        /// it is the current autoplay destination, then applies boss-event visibility. The returned
        /// handle is what GetMapObject, DeleteObject and navigator entries use to refer back to it.
        /// </summary>
        public int AddObject(eMapObjectType mapObjectType, string boss_on_time_event_spawnobj, string icon_name, string objectInfo, Vector3 objectPos, int location, Action<Vector3, int> touchCallback, string nameColor = "FFFFFF", string customNavigatorName = null)
        {

            GameObject newObj = UnityEngine.Object.Instantiate(_mapObject);
            newObj.transform.SetParent(_mapObjectRoot.transform);
            newObj.transform.localScale = Vector3.one;
            // Parked at 10000 on each axis before InitObject receives the computed map position.
            newObj.transform.localPosition = Vector3.one * 10000;

            Vector3 objectPos2D = _calcPosition(objectPos, _leftUp, _rightDown);

            MapObject mapObj = newObj.GetComponent<MapObject>();
            mapObj.InitObject(mapObjectType, ++_handle, icon_name, objectInfo, objectPos2D, objectPos, location, touchCallback, nameColor, customNavigatorName);
            mapObj.BossOnTimeEventSpawnobj = boss_on_time_event_spawnobj;

            ButtonHandler mapButtonHandler = ButtonHandler.Click(newObj,
            (handler) =>
            {
                // Clicking a selected marker cancels autoplay navigation and switches off its
                // navigator entry; otherwise the marker's own Touch handles the click.
                if (mapObj.GetSelect() == true)
                {
                    mapObj.SetSelect(false);
                    World.Instance.AutoPlayManager.DisableNavMove();
                    if (GetNavigator(mapObj.GetHandle) != null)
                    {
                        GetNavigator(mapObj.GetHandle).DeactiveButton();
                    }
                }
                else
                {
                    mapObj.Touch();
                }
            });

            mapButtonHandler.UseOffset = false;
            mapButtonHandler.UseSound = false;

            // Selected only while navigation runs, this map is the destination map and the
            // object's world position equals the destination; Unity's Vector3 equality allows a
            // tiny tolerance.
            if (World.Instance.AutoPlayManager.IsEnabledNavMove() && OpenedMapID == World.Instance.AutoPlayManager.GetAutoPlay().GetDestNavPointInfo().MapID && objectPos == World.Instance.AutoPlayManager.GetAutoPlay().GetDestNavPointInfo().Position)
            {
                mapObj.SetSelect(true);
            }

            _objectList.Add(mapObj);

            _SetActiveBossOntimeEventObject(mapObj);

            return _handle;
        }

        /// <summary>
        /// Objects tied to a boss spawn name start hidden and become visible only while a
        /// field-boss event with the same spawn name is Open; with no matching event they stay
        /// hidden. Objects without a spawn name are not changed here.
        /// </summary>
        static void _SetActiveBossOntimeEventObject(MapObject mapObj)
        {
            if (string.IsNullOrEmpty(mapObj.BossOnTimeEventSpawnobj) == false)
            {
                mapObj.gameObject.SetActive(false);
            }

            List<BossEventInfo> boss_event_info_list = Singleton<Account>.Instance.BossEventContainer.FindBossEventInfoList(PParamData_One.BossEventType.BET_FIELD_BOSS);
            foreach (var one in boss_event_info_list)
            {
                if (string.IsNullOrEmpty(one.PParamData.SpawnObj))
                    continue;

                if (one.PParamData.SpawnObj.Equals(mapObj.BossOnTimeEventSpawnobj))
                {
                    bool on = one.EventState == Shared.BossEventState.Open;
                    mapObj.gameObject.SetActive(on);
                    return;
                }
            }
        }

        /// <summary>
        /// One marker per hero index: a repeat call only moves the existing marker, while a new one
        /// gets the next handle and no click callback.
        /// </summary>
        public void AddPartyHeroObject(long heroIdx, string icon_name, Vector3 pos, string info)
        {
            if (_partyObject.ContainsKey(heroIdx))
            {
                Vector2 partyObjectPos = _calcPosition(pos, _leftUp, _rightDown);
                _partyObject[heroIdx].SetPosition(partyObjectPos);
            }
            else
            {
                GameObject newObj = UnityEngine.Object.Instantiate(_mapObject);
                newObj.transform.SetParent(_mapObjectRoot.transform);
                newObj.transform.localScale = Vector3.one;
                newObj.transform.localPosition = Vector3.zero;

                Vector2 partyObjectPos = _calcPosition(pos, _leftUp, _rightDown);

                MapObject mapObj = newObj.GetComponent<MapObject>();
                mapObj.InitObject(eMapObjectType.Party, ++_handle, icon_name, info, partyObjectPos, pos, 0, null, "FFFFFF", null);
                _partyObject.Add(heroIdx, mapObj);
            }
        }

        public void RemovePartyObject(long heroIdx)
        {
            if (_partyObject.ContainsKey(heroIdx))
            {
                _partyObject[heroIdx].Destroy();
                _partyObject.Remove(heroIdx);
            }
        }

        public void RemoveAllPartyObject()
        {
            var party_enumer = _partyObject.GetEnumerator();
            while (party_enumer.MoveNext())
            {
                party_enumer.Current.Value.Destroy();
            }

            _partyObject.Clear();
        }

        /// <summary>
        /// The marker is removed from the list before being destroyed; one not in the list is still
        /// destroyed.
        /// </summary>
        public void DeleteObject(MapObject mapObj)
        {
            _objectList.Remove(mapObj);
            mapObj.Destroy();
        }

        /// <summary>
        /// Does nothing when no general marker has the handle.
        /// </summary>
        public void DeleteObject(int handle)
        {
            MapObject mapObj = _objectList.Find((v) => v.GetHandle == handle);
            if (null != mapObj)
            {
                _objectList.Remove(mapObj);
                mapObj.Destroy();
            }
        }

        /// <summary>
        /// Builds a new list on each call with the general markers of one type; hero and party
        /// markers are never included.
        /// </summary>
        public List<MapObject> GetObjectList(eMapObjectType mapObjectType)
        {
            List<MapObject> type_object_list = new List<MapObject>();
            for (int i = 0; i < _objectList.Count; ++i)
            {
                if (_objectList[i].GetObjectType == mapObjectType)
                {
                    type_object_list.Add(_objectList[i]);
                }
            }

            return type_object_list;
        }

        public MapObject GetMapObject(int handle)
        {
            return _objectList.Find((v) => v.GetHandle == handle);
        }

        /// <summary>
        /// Only markers without a boss spawn name are filtered by type, so boss-event markers keep
        /// the visibility set by _SetActiveBossOntimeEventObject. Each filtered marker is
        /// reselected only if it is the current autoplay destination on the opened map.
        /// </summary>
        private void ShowObjectByType(eMapObjectType type)
        {
            for (int i = 0; i < _objectList.Count; ++i)
            {
                if (string.IsNullOrEmpty(_objectList[i].BossOnTimeEventSpawnobj))
                {
                    _objectList[i].gameObject.SetActive(_objectList[i].GetObjectType == type);

                    bool selected = World.Instance.AutoPlayManager.IsEnabledNavMove() && OpenedMapID == World.Instance.AutoPlayManager.GetAutoPlay().GetDestNavPointInfo().MapID && _objectList[i].GetAreaPosition == World.Instance.AutoPlayManager.GetAutoPlay().GetDestNavPointInfo().Position;
                    _objectList[i].SetSelect(selected);
                }
            }
        }

        /// <summary>
        /// Adds a list entry under the table root, linked to a map marker by handle. Clicking a
        /// selected entry cancels navigation and deselects its marker, otherwise the entry's Click
        /// runs; it starts active when targetPos is the current destination on the opened map.
        /// </summary>
        public void AddNavigator(int handle, string info, Vector3 targetPos, Action<Vector3, int> btnCallback)
        {
            GameObject newObj = UnityEngine.Object.Instantiate(_objectNavigator);
            newObj.transform.SetParent(_objectRoot.transform);
            newObj.transform.localScale = Vector3.one;
            newObj.transform.localPosition = Vector3.zero;

            MapNavigator_Object nav = newObj.GetComponent<MapNavigator_Object>();
            nav.InitButton(handle, info, targetPos, btnCallback);

            ButtonHandler.Click(newObj,
            (handler) =>
            {
                if (nav.GetIsSelect == true)
                {
                    nav.DeactiveButton();
                    World.Instance.AutoPlayManager.DisableNavMove();
                    if (GetMapObject(nav.GetHandle) != null)
                    {
                        GetMapObject(nav.GetHandle).SetSelect(false);
                    }
                }
                else
                {
                    nav.Click();
                }
            });

            if (World.Instance.AutoPlayManager.IsEnabledNavMove() && OpenedMapID == World.Instance.AutoPlayManager.GetAutoPlay().GetDestNavPointInfo().MapID && targetPos == World.Instance.AutoPlayManager.GetAutoPlay().GetDestNavPointInfo().Position)
            {
                nav.ActiveButton();
            }

            _navList.Add(nav);
        }
        public MapNavigator_Object GetNavigator(int handle)
        {
            return _navList.Find((v) => v.GetHandle == handle);
        }

        /// <summary>
        /// X runs from -_mapSize/2 at _leftUp to +_mapSize/2 at _rightDown, and world Z runs from
        /// +_mapSize/2 at the upper edge down to -_mapSize/2 at the lower edge.
        /// </summary>
        private Vector2 _calcPosition(Vector3 objectPos, Vector3 leftUp, Vector3 rightDown)
        {
            Vector2 resultPos = Vector2.zero;

            // Example: corners (-50, 0, 50) and (50, 0, -50), _mapSize 300 and object (25, 0, 25)
            // give fractions 0.75 and 0.25, so the result is (75, 75).
            resultPos.x = (objectPos.x - leftUp.x) / (rightDown.x - leftUp.x);
            resultPos.y = (objectPos.z - leftUp.z) / (rightDown.z - leftUp.z);

            Vector2 pos = Vector2.zero;

            pos.x = -_mapSize / 2 + (_mapSize) * resultPos.x;
            pos.y = _mapSize / 2 - (_mapSize) * resultPos.y;

            return pos;
        }
    }
}
