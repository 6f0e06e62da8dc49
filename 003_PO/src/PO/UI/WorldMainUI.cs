/*
 * Builds and owns the main world HUD. Awake first instantiates the inspector-listed child prefabs
 * through UIPrefabContainer, registers their widgets and caches widget references. It then creates
 * a WindowManager in the middle layer, fills it with the WinID-to-prefab table, unlocks input, and
 * builds an inactive container used for hiding. The hide methods move loaded children into that
 * container and record their old parents so ShowGameObjAll can restore them. CreateUI, GetUI and
 * DestroyUI handle non-window UI placed on the Manager singleton's layers. That UI is tracked so
 * it can be cleared or told about server connection changes along with the window manager's
 * children.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PO.Logic;

namespace PO.UI
{
    public class WorldMainUI : Base
    {
        /// <summary>
        /// One instance per distinct prefab name; the hide methods find children here by GameObject
        /// name.
        /// </summary>
        private List<GameObject> _loadedChildObjList = new List<GameObject>();
        /// <summary>
        /// Read once by _SetupChildGameObj and then cleared, so it is empty after Awake.
        /// </summary>
        [ShowOnlyAttribute]
        [SerializeField]
        private List<GameObject> _childPrefabList;

        /// <summary>
        /// Filled by CreateUI. Entries leave through DestroyUI or ClearAllNotWindowUIs, and the
        /// list is walked for reconnect and disconnect notifications.
        /// </summary>
        private List<GameObject> _createdNotWindowObjList = new List<GameObject>();

        /// <summary>
        /// Key is the hidden child and value its parent before hiding. ShowGameObjAll uses the
        /// value to put the child back.
        /// </summary>
        private Dictionary<GameObject,Transform> _hiddenObjList = new Dictionary<GameObject,Transform>();

        private GameObject _objInputLockArea;
        private WigRideQuickButton _rideQuickButton;
        /// <summary>
        /// This container is inactive, so any child moved under it stops being active in the
        /// hierarchy without its own active flag changing.
        /// </summary>
        private GameObject _hided_container;

        /// <summary>
        /// These widget references are set once in _SetupChildGameObj by GetWidget lookups. Callers
        /// such as Show and Hide check WigJoypad for null before using it.
        /// </summary>
        public WigJoypad WigJoypad
        {
            private set;
            get;
        }
        public WigMainController WigMainController
        {
            private set;
            get;
        }
        public WigBattleController WigBattleController
        {
            private set;
            get;
        }
        public WigNpcJobController WigNpcJobController
        {
            private set;
            get;
        }
        public WigTownControlPad WigTownControlPad
        {
            private set;
            get;
        }
        public WigHeroPortrait WigHeroPortrait
        {
            private set;
            get;
        }
        public WigExpAndPhoneInfo WigExpAndPhoneInfo
        {
            private set;
            get;
        }
        public WigMainMenu WigMainMenu
        {
            get;
            private set;
        }
        public InfoTooltip Tooltip { get; set; }

        private WindowManager _winManager;
        private HelperCardManager _helperCardManager;

        protected override void Awake()
        {
            base.Awake();
            // Runs first so the widgets registered by the loaded children already exist when
            // GetWidget is called further down.
            _SetupChildGameObj();

            if(_winManager == null)
            {
                // The WindowManager component is added when the GameObject is constructed. The
                // object is then attached to the middle layer at depth 0.
                GameObject winObj = new GameObject("WindowManager", new Type[]{ typeof(WindowManager) });
                Singleton<Manager>.Instance.AttachToChild(winObj, Manager.Layer.MIDDLE, 0);
                _winManager = winObj.GetComponent<WindowManager>();

                // Each line maps a WinID to the prefab name the window manager will use for that
                // window; a new window id needs its entry added here.
                _winManager.RegisterWindowPrefab(WinID.Bag, "UIPrefab_WinBag");
                _winManager.RegisterWindowPrefab(WinID.ItemWork, "UIPrefab_WinItemWork");
                _winManager.RegisterWindowPrefab(WinID.SpellPattern, "UIPrefab_WinSpellPattern");
                _winManager.RegisterWindowPrefab(WinID.ItemGradeSelector, "UIPrefab_WinItemGradeSeletor");
                _winManager.RegisterWindowPrefab(WinID.QuestInfo, "UIPrefab_WinQuestInfo");
                _winManager.RegisterWindowPrefab(WinID.QuestMenu, "UIPrefab_WinQuestMenu");
                _winManager.RegisterWindowPrefab(WinID.NpcQuestList, "UIPrefab_WinNpcQuestList");
                _winManager.RegisterWindowPrefab(WinID.AutoProgressDailyQuest, "UIPrefab_AutoProgressDailyQuest");
                _winManager.RegisterWindowPrefab(WinID.Skill, "UIPrefab_WinSkill");
                _winManager.RegisterWindowPrefab(WinID.Map, "UIPrefab_WinMap");
                _winManager.RegisterWindowPrefab(WinID.Chatting, "UIPrefab_WinChatting");
                _winManager.RegisterWindowPrefab(WinID.OtherHeroInfo, "UIPrefab_WinOtherHeroInfo");
                _winManager.RegisterWindowPrefab(WinID.Friend, "UIPrefab_WinFriend"); 
                _winManager.RegisterWindowPrefab(WinID.Wing, "UIPrefab_WinWingUI");
                _winManager.RegisterWindowPrefab(WinID.Alliance, "UIPrefab_WinAlliance");
                _winManager.RegisterWindowPrefab(WinID.WareHouse, "UIPrefab_WinWareHouse");
                _winManager.RegisterWindowPrefab(WinID.AmountSelector, "UIPrefab_WinAmountSelector");
                _winManager.RegisterWindowPrefab(WinID.ShopAmountSelector, "UIPrefab_WinShopAmountSelector");
                _winManager.RegisterWindowPrefab(WinID.PartyQuickMessage, "UIPrefab_WinPartyQuickMessage");
                _winManager.RegisterWindowPrefab(WinID.PartyFind, "UIPrefab_WinPartyFind");
                _winManager.RegisterWindowPrefab(WinID.PartySetting, "UIPrefab_WinPartySetting"); 
                _winManager.RegisterWindowPrefab(WinID.Achievement, "UIPrefab_WinAchievement"); 
                _winManager.RegisterWindowPrefab(WinID.OnedayMission, "UIPrefab_WinOnedayMission");
                _winManager.RegisterWindowPrefab(WinID.ChallengeTower, "UIPrefab_WinChallengeTower");
                _winManager.RegisterWindowPrefab(WinID.GoldMine, "UIPrefab_WinGoldMine");
                _winManager.RegisterWindowPrefab(WinID.Daily, "UIPrefab_WinDaily");
                _winManager.RegisterWindowPrefab(WinID.OrdealCave, "UIPrefab_WinOrdealCave");
                _winManager.RegisterWindowPrefab(WinID.Elite, "UIPrefab_WinEliteDungeon");
                _winManager.RegisterWindowPrefab(WinID.Mail, "UIPrefab_WinMail");
                _winManager.RegisterWindowPrefab(WinID.Costume, "UIPrefab_WinCostume");
                _winManager.RegisterWindowPrefab(WinID.Ride, "UIPrefab_WinRideUI");
                _winManager.RegisterWindowPrefab(WinID.RideEssenceItem, "UIPrefab_WinRideEssenceItem");
                _winManager.RegisterWindowPrefab(WinID.RideEvolution, "UIPrefab_WinRideEvolution");
                _winManager.RegisterWindowPrefab(WinID.Guild, "UIPrefab_WinGuild");
                _winManager.RegisterWindowPrefab(WinID.Deathmatch, "UIPrefab_WinDeathmatch");
                _winManager.RegisterWindowPrefab(WinID.DeathmatchReward, "UIPrefab_WinDeathmatchReward");
                _winManager.RegisterWindowPrefab(WinID.RVROccupy, "UIPrefab_WinRVROccupy");
                _winManager.RegisterWindowPrefab(WinID.RVROccupyEntry, "UIPrefab_WinRVROccupyEntry");
                _winManager.RegisterWindowPrefab(WinID.Story, "UIPrefab_WinStory");
                _winManager.RegisterWindowPrefab(WinID.Title, "UIPrefab_WinTitle");
                _winManager.RegisterWindowPrefab(WinID.Options, "UIPrefab_WinOptions");
                _winManager.RegisterWindowPrefab(WinID.OptionChat, "UIPrefab_WinOptionChat");
                _winManager.RegisterWindowPrefab(WinID.Advice, "UIPrefab_WinAdvice");
                _winManager.RegisterWindowPrefab(WinID.Event, "UIPrefab_WinEvent");
                _winManager.RegisterWindowPrefab(WinID.FieldBoss, "UIPrefab_WinFieldBoss");
                _winManager.RegisterWindowPrefab(WinID.FieldRaidInfo, "UIPrefab_WinFieldRaidInfo");
                _winManager.RegisterWindowPrefab(WinID.FieldRaidResult, "UIPrefab_WinFieldRaidResult");
                _winManager.RegisterWindowPrefab(WinID.CityFlight, "UIPrefab_WinCityFlight");
                _winManager.RegisterWindowPrefab(WinID.RelayShop, "UIPrefab_WinRelayShop");
                _winManager.RegisterWindowPrefab(WinID.Shop, "UIPrefab_WinShop");
                _winManager.RegisterWindowPrefab(WinID.PopupShop, "UIPrefab_WinPopupShop");
                _winManager.RegisterWindowPrefab(WinID.ShopPreview3DModel, "UIPrefab_WinShopPreview3DModel");
                _winManager.RegisterWindowPrefab(WinID.DungeonSelectAdventure, "UIPrefab_WinDungeonSelectAdventure");
                _winManager.RegisterWindowPrefab(WinID.DungeonSelectChallenge, "UIPrefab_WinDungeonSelectChallenge");
                _winManager.RegisterWindowPrefab(WinID.SuppressionResult, "UIPrefab_WinSuppressionResult");
                _winManager.RegisterWindowPrefab(WinID.MultiMatchingList, "UIPrefab_WinMultiMatchingList");
                _winManager.RegisterWindowPrefab(WinID.Relic, "UIPrefab_WinRelic");
                _winManager.RegisterWindowPrefab(WinID.Credit, "UIPrefab_WinCredit");
                _winManager.RegisterWindowPrefab(WinID.Fairy, "UIPrefab_WinFairyUI");
                _winManager.RegisterWindowPrefab(WinID.FairyUpgrade, "UIPrefab_WinFairyUpgrade");
                _winManager.RegisterWindowPrefab(WinID.Arena, "UIPrefab_WinArena");
                _winManager.RegisterWindowPrefab(WinID.ArenaResult, "UIPrefab_WinArenaResult");
                _winManager.RegisterWindowPrefab(WinID.Agent, "UIPrefab_WinAgent");
                _winManager.RegisterWindowPrefab(WinID.PowerSave, "UIPrefab_WinPowerSaveMode");
                _winManager.RegisterWindowPrefab(WinID.Guide, "UIPrefab_WinGuide");
                _winManager.RegisterWindowPrefab(WinID.Ranking, "UIPrefab_WinRanking");
                _winManager.RegisterWindowPrefab(WinID.GuildActive, "UIPrefab_WinGuildActive");
                _winManager.RegisterWindowPrefab(WinID.GuildRaidBoss, "UIPrefab_WinGuildRaidBoss");
                _winManager.RegisterWindowPrefab(WinID.EventSpecial, "UIPrefab_WinEventSpecial");
                _winManager.RegisterWindowPrefab(WinID.HallOfHero, "UIPrefab_WinHallOfHero");
                _winManager.RegisterWindowPrefab(WinID.Exchange, "UIPrefab_WinExchange");
                _winManager.RegisterWindowPrefab(WinID.HeadBattle, "UIPrefab_WinHeadBattle");
                _winManager.RegisterWindowPrefab(WinID.HeadBattleState, "UIPrefab_WinHeadBattle_State");
                _winManager.RegisterWindowPrefab(WinID.Jewellery, "UIPrefab_WinJewellery");
                _winManager.RegisterWindowPrefab(WinID.EventDungeon, "UIPrefab_WinEventDungeon");
                _winManager.RegisterWindowPrefab(WinID.InfinityTower, "UIPrefab_WinInfinityTower");
                _winManager.RegisterWindowPrefab(WinID.GuildDungeon, "UIPrefab_WinGuildDungeon");
                _winManager.RegisterWindowPrefab(WinID.ContentsNavi, "UIPrefab_WinContentsNavi");
                _winManager.RegisterWindowPrefab(WinID.DamageMeter, "UIPrefab_WinDamageMeter");
                _winManager.RegisterWindowPrefab(WinID.Channel, "UIPrefab_WinChannelSelector");
                _winManager.RegisterWindowPrefab(WinID.ClassChange, "UIPrefab_WinChangeHeroClass");
                _winManager.RegisterWindowPrefab(WinID.RestoreBeyondExp, "UIPrefab_WinRestoreBeyondExp");
                _winManager.RegisterWindowPrefab(WinID.Dev_Balance, "UIPrefab_WinDevBalance");
                
                _winManager.RegisterWindowPrefab(WinID.Collection, "UIPrefab_WinCollection");
                _winManager.RegisterWindowPrefab(WinID.Collection_Detail, "UIPrefab_WinCollection_Detail");
                _winManager.RegisterWindowPrefab(WinID.Talisman, "UIPrefab_Talisman");
                _winManager.RegisterWindowPrefab(WinID.EquipGrowth, "UIPrefab_WinEquipGrowth");
                _winManager.RegisterWindowPrefab(WinID.AdReward, "UIPrefab_WinAdReward");
            }
            // Deactivates the input lock area so the HUD starts out accepting input.
            Unlock();


            WigMainHelper helperCard = GetWidget<WigMainHelper>();
            // The helper card manager exists only when a WigMainHelper widget was found, so
            // GetHelperCardManager can return null, and OnStateLeave checks for that.
            if(helperCard != null)
            {
                _helperCardManager = new HelperCardManager();
                _helperCardManager.Init(helperCard.HelperGrid);                
            }


            // The container gets an identity local transform under this object, so widgets moved
            // into it keep sensible local values while they are hidden.
            _hided_container = new GameObject();
            _hided_container.name = "HideWidgets";
            _hided_container.transform.parent = this.gameObject.transform;
            _hided_container.transform.localPosition = Vector3.zero;
            _hided_container.transform.localScale = Vector3.one;
            _hided_container.transform.localRotation = Quaternion.identity;
            _hided_container.SetActive(false);            
        }

        /// <summary>
        /// Only each serialized prefab's name is used; the instance comes from
        /// UIPrefabContainer.getPrefab under that name. Null list entries are skipped, and a name
        /// the container cannot supply is logged and skipped. A second entry with the same name is
        /// still parented and its widgets registered, but it is not added to _loadedChildObjList,
        /// so the hide methods never move it.
        /// </summary>
        private void _SetupChildGameObj()
        {
            Dictionary<string, GameObject> createdObjMap = new Dictionary<string, GameObject>();

            for(int i = 0; i < _childPrefabList.Count; ++i)
            {
                GameObject prefab = _childPrefabList[i];
                if(prefab == null)
                {
                    continue;
                }

                string name = prefab.name;

                GameObject loadObj = SingletonMB<UIPrefabContainer>.Instance.getPrefab(name);

                if(loadObj == null)
                {
                    Logger.error("Main UI,   프리팹을 불러올수 없다(UIPrefabContainer에 등록되있는지 확인하세요) - {0}", name);
                    continue;
                }

                // Setting transform.parent directly keeps the object's world position rather than
                // its local one.
                loadObj.transform.parent = this.transform;

                // Passing true includes inactive children, so widgets on objects that start hidden
                // are registered too.
                foreach(Widget widget in loadObj.GetComponentsInChildren<Widget>(true))
                {
                    widget.RegisterWidget();
                }

                if(!createdObjMap.ContainsKey(name))
                {
                    createdObjMap.Add(name, loadObj);
                    _loadedChildObjList.Add(loadObj);
                }
                else
                {
                    Logger.error("이미 포함된 객체 중복사용, GameObject:{0}", name);
                }
            }

            WigJoypad = GetWidget<WigJoypad>();            
            WigMainController = this.GetWidget<WigMainController>();
            WigBattleController = this.GetWidget<WigBattleController>();
            WigNpcJobController = this.GetWidget<WigNpcJobController>();
            WigTownControlPad = this.GetWidget<WigTownControlPad>();
            WigHeroPortrait = GetWidget<WigHeroPortrait>();
            WigExpAndPhoneInfo = this.GetWidget<WigExpAndPhoneInfo>();
            WigMainMenu = GetWidget<WigMainMenu>();
            // The lock area stays null if the input lock prefab was not in the list
            // or did not load.
            createdObjMap.TryGetValue("UIPrefab_InputLockArea", out _objInputLockArea);
            _rideQuickButton = GetWidget<WigRideQuickButton>();

            var subheroskillQuickSlot = GetWidget<WigSubHeroSkillQuickSlot>();
            // The sub-hero skill quick slot is shown only in the infinity tower. There it also
            // hands its buttons to the battle controller; everywhere else it is deactivated.
            if(subheroskillQuickSlot != null)
            {
                if(World.Instance.CurrentInifinityTower())
                {
                    subheroskillQuickSlot.gameObject.SetActive(true);
                    WigBattleController.InitForInfifnityTower(subheroskillQuickSlot.GetQuickSlotButtonList());
                }
                else
                {
                    subheroskillQuickSlot.gameObject.SetActive(false);
                }
            }

            _childPrefabList.Clear();
        }

        /// <summary>
        /// Anything hidden earlier is restored first, so each call replaces the hidden set instead
        /// of adding to it. For example, HideGameObj("A") followed by HideGameObj("B") leaves A
        /// shown and B hidden. Names that match no loaded child are ignored.
        /// </summary>
        public void HideGameObj(params string[] hideList)
        {
            if(_hiddenObjList.Count > 0)
            {
                ShowGameObjAll();
            }
            for(int i = 0; i < hideList.Length; ++i)
            {
                GameObject go = _loadedChildObjList.Find(v => v.name == hideList[i]);
                if(go != null)
                {
                    _hiddenObjList.Add(go, go.transform.parent);
                    go.transform.parent = _hided_container.transform;
                }
            }
        }

        /// <summary>
        /// This is the inverse of HideGameObj: every loaded child whose name is not in the list is
        /// hidden. An empty list hides all loaded children, and previously hidden ones are restored
        /// first.
        /// </summary>
        public void HideGameObj_ExceptObjs(params string[] excludeHiddenList)
        {
            if(_hiddenObjList.Count > 0)
            {
                ShowGameObjAll();
            }

            for(int i = 0; i < _loadedChildObjList.Count; ++i)
            {
                GameObject go = _loadedChildObjList[i];
                bool isExcludedObj = false;

                for(int j = 0; j < excludeHiddenList.Length; ++j)
                {
                    if(go.name == excludeHiddenList[j])
                    {
                        isExcludedObj = true;
                        break;
                    }
                }

                if(isExcludedObj == false)
                {
                    _hiddenObjList.Add(go, go.transform.parent);
                    go.transform.parent = _hided_container.transform;
                }
            }
        }

        /// <summary>
        /// Each child is reparented to its recorded parent before the map is cleared, so calling
        /// this with nothing hidden does nothing.
        /// </summary>
        public void ShowGameObjAll()
        {
            foreach(var itr in _hiddenObjList)
            {
                itr.Key.transform.parent = itr.Value;
            }
            _hiddenObjList.Clear();
        }

        public override void Refresh()
        {
            
        }

        /// <summary>
        /// Closes UI that should not stay up after a dungeon: message boxes, windows through
        /// CloseWindowAll with WinID.PowerSave as its argument, the main menu, the other-hero menu,
        /// and the die/revive UI.
        /// </summary>
        public void HideUIWhenDungeonEnd()
        {
            if(SingletonMB<MessageBoxManager>.Instance != null)
            {
                SingletonMB<MessageBoxManager>.Instance.Clear();
            }

            if(_winManager != null)
            {
                _winManager.CloseWindowAll(WinID.PowerSave);
            }

            if(WigMainMenu != null)
            {
                WigMainMenu.CloseMainMenu();
            }

            PO.Logic.RefreshUI.CloseOtherHeroMenu();

            // The die/revive UI is looked up by type in the middle layer with no name, so the
            // first match found is hidden.
            HeroDieAndReviveUI ui = World.Instance.getMainUI().GetUI<HeroDieAndReviveUI>(Manager.Layer.MIDDLE, "");
            if(ui != null)
            {
                ui.Hide();            
            }
        }

        public WindowManager GetWindowManager()
        {
            return _winManager;
        }
        public WindowBase GetWindow(WinID id)
        {
            return _winManager.GetWindow(id);
        }
        /// <summary>
        /// Returns null both when the window is missing and when it is not a T. Only a null window
        /// manager is logged.
        /// </summary>
        public T GetWindow<T>(WinID id) where T : WindowBase
        {
            if(_winManager != null)
            {
                WindowBase win = _winManager.GetWindow(id);
                if(win != null && win is T)
                {
                    return win as T;
                }
            }
            else
            {
                Logger.error("_winManager 가 null");
            }
            
            return null;
        }
        public bool IsActiveWindow(WinID id)
        {
            return _winManager.IsActiveWindow(id);
        }

        /// <summary>
        /// The window manager is cleared before its GameObject is destroyed. Helper cards are
        /// cleared only if Awake created them.
        /// </summary>
        public override void OnStateLeave()
        {
            _winManager.Clear();
            GameObject.Destroy(_winManager.gameObject);
            if(_helperCardManager != null)
            {
                _helperCardManager.Clear();
            }
        }

        /// <summary>
        /// Lock and Unlock toggle the input lock area's active state and do nothing if that prefab
        /// was not loaded.
        /// </summary>
        public override void Lock()
        {
            if(_objInputLockArea != null)
            {
                _objInputLockArea.SetActive(true);
            }
        }
        public override void Unlock()
        {
            if(_objInputLockArea != null)
            {
                _objInputLockArea.SetActive(false);
            }
        }

        /// <summary>
        /// The object is renamed to newObjName, or to prefabName when newObjName is empty, so GetUI
        /// and DestroyUI can find it by that name. A nonzero depth is used as given. Otherwise the
        /// depth is derived: 10 above the top window's panel when one exists, else the prefab's own
        /// UIPanel depth, else 0. For example, a top window at depth 30 puts the new UI at 40.
        /// </summary>
        public T CreateUI<T>(string prefabName, Manager.Layer attachLayer = Manager.Layer.MIDDLE, int depth = 0, string newObjName = "") where T : UnityEngine.MonoBehaviour
        {
            GameObject obj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/" + prefabName, true) as GameObject;
            if(string.IsNullOrEmpty(newObjName) == false)
            {
                obj.name = newObjName;    
            }
            else
            {
                obj.name = prefabName;
            }
            
            
            int reCalcDepth = depth;
            if(depth == 0)
            {
                WindowBase topWnd = GetWindowManager().GetTopWindow();
                if(topWnd == null)
                {                    
                    var prefabPanel = obj.GetComponent<UIPanel>();
                    if(prefabPanel != null)
                    {
                        reCalcDepth = prefabPanel.depth;
                    }
                }
                else
                {
                    reCalcDepth = topWnd.GetComponent<UIPanel>().depth + 10;
                }
            }

            Singleton<Manager>.Instance.AttachToChild(obj, attachLayer, reCalcDepth);
            _createdNotWindowObjList.Add(obj);

            // Only the T component is checked for IBackShieldHelper, not other components on the
            // object.
            IBackShieldHelper createdBackShield = obj.GetComponent<T>() as IBackShieldHelper;
            if(createdBackShield != null)
            {
                Singleton<Manager>.Instance.OnShieldHelperAppear(createdBackShield);
            }

            // When pinned or andromeda UI lists are present, the Manager decides whether this new
            // UI must be hidden because of their position.
            if(Singleton<Manager>.Instance.HasPinnedUIList() || Singleton<Manager>.Instance.HasAndromedaUIList())
            {
                Singleton<Manager>.Instance.HideUI_ByAndromedaPosition(obj);
            }

            return obj.GetComponent<T>();
        }

        /// <summary>
        /// Uses GetUI with the same layer and name, so it removes the first match found by GetUI's
        /// search order. The Manager is notified after Destroy is requested, and the component can
        /// still be cast because Unity destroys objects at the end of the frame.
        /// </summary>
        public void DestroyUI<T>(Manager.Layer layer = Manager.Layer.MIDDLE, string objName = "") where T : UnityEngine.MonoBehaviour
        {
            T ui = GetUI<T>(layer, objName);
            if(ui != null)
            {
                _createdNotWindowObjList.Remove(ui.gameObject);
                GameObject.Destroy(ui.gameObject);

                IBackShieldHelper destroyedUIBackShield = ui as IBackShieldHelper;
                if(destroyedUIBackShield != null)
                {
                    Singleton<Manager>.Instance.OnShieldHelperDisappear(destroyedUIBackShield);
                }
            }
        }
        /// <summary>
        /// Searches the requested layer first, then the pinned layer if the Manager has pinned UI,
        /// then the andromeda layer if it has andromeda UI. The first hit is returned, or null if
        /// there is none. An empty objName returns the first T among children, including inactive
        /// ones; otherwise the object is matched by name through Utility.findChildComponent.
        /// </summary>
        public T GetUI<T>(Manager.Layer layer = Manager.Layer.MIDDLE, string objName = "") where T : UnityEngine.MonoBehaviour
        {
            GameObject parentObj = null;
            if(layer == Manager.Layer.TOP)
            {
                parentObj = Singleton<Manager>.Instance.LayerTop;
            }
            else if(layer == Manager.Layer.MIDDLE)
            {
                parentObj = Singleton<Manager>.Instance.LayerMiddle;
            }
            else if(layer == Manager.Layer.BOTTOM)
            {
                parentObj = Singleton<Manager>.Instance.LayerBottom;
            }

            T ui = null;
            if(string.IsNullOrEmpty(objName))
            {
                ui = parentObj.GetComponentInChildren<T>(true);
            }
            else
            {
                ui = Utility.findChildComponent<T>(parentObj, objName);
            }

            if(ui != null)
            {
                return ui;
            }

            if(Singleton<Manager>.Instance.HasPinnedUIList())
            {
                parentObj = Singleton<Manager>.Instance.LayerPinned;

                if(string.IsNullOrEmpty(objName))
                {
                    ui = parentObj.GetComponentInChildren<T>(true);
                }
                else
                {
                    ui = Utility.findChildComponent<T>(parentObj, objName);
                }

                if(ui != null)
                {
                    return ui;
                }
            }

            if(Singleton<Manager>.Instance.HasAndromedaUIList())
            {
                parentObj = Singleton<Manager>.Instance.LayerAndromeda;

                if(string.IsNullOrEmpty(objName))
                {
                    ui = parentObj.GetComponentInChildren<T>(true);
                }
                else
                {
                    ui = Utility.findChildComponent<T>(parentObj, objName);
                }
            }

            return ui;
        }

        /// <summary>
        /// Each tracked object's shield helper is reported as gone before the object is destroyed,
        /// and the list is emptied afterwards. This check looks at any IBackShieldHelper component,
        /// not only the one created as T.
        /// </summary>
        public void ClearAllNotWindowUIs()
        {
            for(int i = 0; i < _createdNotWindowObjList.Count; ++i)
            {
                IBackShieldHelper createdBackShield = _createdNotWindowObjList[i].GetComponent<IBackShieldHelper>();
                if(createdBackShield != null)
                {
                    Singleton<Manager>.Instance.OnShieldHelperDisappear(createdBackShield);
                }

                GameObject.Destroy(_createdNotWindowObjList[i]);
            }
            _createdNotWindowObjList.Clear();
        }

        /// <summary>
        /// Notifies one IConnectListner per tracked non-window UI (the one GetComponent returns).
        /// It then notifies every listener under the window manager, inactive ones included.
        /// OnDisconnectedGameServer follows the same order.
        /// </summary>
        public void OnReconnectedGameServer()
        {
            for(int i = 0; i < _createdNotWindowObjList.Count; ++i)
            {
                IConnectListner listner = _createdNotWindowObjList[i].GetComponent<IConnectListner>();
                if(listner != null)
                {
                    listner.OnReconnectedGameServer();
                }
            }

            var winList = _winManager.GetComponentsInChildren<IConnectListner>(true);
            foreach(var listner in winList)
            {
                listner.OnReconnectedGameServer();
            }
        }

        public void OnDisconnectedGameServer()
        {
            for(int i = 0; i < _createdNotWindowObjList.Count; ++i)
            {

                IConnectListner listner = _createdNotWindowObjList[i].GetComponent<IConnectListner>();
                if(listner != null)
                {
                    listner.OnDisconnectedGameServer();
                }
            }

            var winList = _winManager.GetComponentsInChildren<IConnectListner>(true);
            foreach(var listner in winList)
            {
                listner.OnDisconnectedGameServer();
            }
        }

        public HelperCardManager GetHelperCardManager()
        {
            return _helperCardManager;
        }

        /// <summary>
        /// The joypad's active state follows Show and Hide on top of whatever the base class does.
        /// </summary>
        public override void Show()
        {
            base.Show();
            if(WigJoypad != null)
            {
                WigJoypad.gameObject.SetActive(true);
            }
        }

        public override void Hide()
        {
            base.Hide();
            if(WigJoypad != null)
            {
                WigJoypad.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// The ride quick button is active only while the account has an equipped ride, and nothing
        /// happens if the widget was not loaded.
        /// </summary>
        public void ShowOrHideRideQuickButton()
        {
            if(_rideQuickButton == null)
            {
                return;
            }
            _rideQuickButton.gameObject.SetActive(Account.Instance.RideContainer.EquippedRideData != null);
        }
        public void ChangeEnableRide()
        {
            if(_rideQuickButton == null)
            {
                return;
            }
            _rideQuickButton.ChangeEnableRide();
        }   
    }
}
