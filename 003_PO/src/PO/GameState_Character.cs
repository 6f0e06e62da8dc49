/*
 * Runs the character lobby: enter hooks the static UI and camera callbacks to private handlers,
 * resets the shared systems and starts a heartbeat check, then gets hero data. _InitData rebuilds
 * the per-hero change flags. It then goes to _loadCharacterScene on first arrival, or to
 * _refreshHeroList after an account switch or a dormancy recovery. _refreshHeroList picks a hero
 * and passes it to _clickedHeroSlot, which spawns the display model and sets _state. The action,
 * back, create, rename, shape, delete and enter-world handlers branch on _state. Their server
 * replies update Account data and redraw the list.
 */
using PELLANIX;
using System;
using System.Collections;
using System.Collections.Generic;
using CinemaDirector;
using PParam3;
using static PO.Comparer;
using PO.Logic;
using PO.Network;
using PO.UI;
using Shared;
using SharedWeb;
using UnityEngine;
using UnityEngine.SceneManagement;
using HeroData = SharedWeb.HeroData;
using CostumeData = Shared.CostumeData;
using ZENMERO;

namespace PO
{
    public sealed partial class GameState_Character : GameState
    {
        // client varible
        private HeroRef _display_hero = HeroRef.Null;

        /// <summary>
        /// Set in _loadComplete after Manager.Setup builds the character UI. It is null before
        /// loading finishes and after leave, so _clickedBack, _refreshHeroList, _enterWorld's reply
        /// and _SelectAniElapsed check it before use.
        /// </summary>
        private CharacterSelectUI _character_ui;
        /// <summary>
        /// Parent GameObject named Character, created during loading. The map Root and every
        /// display hero are parented under it, so leave's DestroyImmediate removes the whole lobby
        /// scene content in one call.
        /// </summary>
        private GameObject _character_scene_root = null;
        /// <summary>
        /// The map's Root object, found by name once the DM_Character scene has loaded, then
        /// reparented under _character_scene_root.
        /// </summary>
        private GameObject _character_map_root = null;

        /// <summary>
        /// Server HIDX of the selected owned hero. It is 0 while an unowned slot is shown, and
        /// _clickedAction stops before entering the world when it is 0.
        /// </summary>
        private long _selected_hero_idx = 0;
        /// <summary>
        /// Hero type of the slot being shown. Customizing, motion buttons, equipment lookups,
        /// rename and shape change read it. It is reset to 0 in _InitData and after a successful
        /// create or shape change.
        /// </summary>
        private PParamData_One._ID_Hero _selected_hero_id;

        /// <summary>
        /// HIDX restored from PlayerPrefs key lastest_select_hero_idx and written back when
        /// entering the world or after creating a hero. _refreshHeroList selects this hero first
        /// when it is still in the current list.
        /// </summary>
        private long _lastest_selected_hero_idx = 0;

        /// <summary>
        /// Draft of a hero that does not exist yet. It is rebuilt when an unowned slot or an
        /// alliance is picked and set to null when an owned hero is selected; _createHeroFinaly
        /// refuses to send while it is null.
        /// </summary>
        private NewHeroData _new_hero_data = null;

        /// <summary>
        /// Select_Opened means an owned hero is shown, Select_Closed an unowned slot, and Creation
        /// the customizing screen. _clickedBack and _clickedAction branch on it.
        /// </summary>
        private State _state = State.Select_Opened;
        /// <summary>
        /// Facing of the display hero. Horizontal drags in _rotateCamera turn it, and each new
        /// selection resets it to face the camera side.
        /// </summary>
        private Vector3 _hero_direction = -Constants.MODEL_FORWARD;
        /// <summary>
        /// Set by the customizing look toggle. After the SELECT animation ends, update starts or
        /// stops the bone effector's camera follow based on this value every frame.
        /// </summary>
        private bool _bLook = true;

        /// <summary>
        /// UnitLight object. When present, update turns it each frame to look along the camera
        /// direction.
        /// </summary>
        private GameObject _light_root = null;

        /// <summary>
        /// One-shot callback armed in _clickedHeroSlot. update fires it once the current animation
        /// is past its first fifth, then sets it back to null.
        /// </summary>
        private System.Action _actionSelectAniTimeElapsed;

        /// <summary>
        /// Created in enter, inside the account-flag reply when that request is made. It is ticked
        /// in update, released in leave, and reports failures to _CallbackRecvInvalid.
        /// </summary>
        private Network_HeartBeatCheker _heartbeatChecker = null;
        
        /// <summary>
        /// Set by _setupHeroAfterCreated so update skips one frame before reading animation times
        /// from a freshly created model.
        /// </summary>
        private bool _skipFirstFrame = false;

        /// <summary>
        /// Change flags keyed by hero type. _InitData builds them from the account's HeroData list,
        /// and create, rename, shape-change and delete results update them. The UI's select call
        /// receives the entry for the shown hero, or null when there is none.
        /// </summary>
        private Dictionary<PParamData_One._ID_Hero, HeroChangeData> dicHeroChangeData = new Dictionary<PParamData_One._ID_Hero, HeroChangeData>(HeroIDComparer.Instance);

        /// <summary>
        /// True when the pre-reserve customizing event is on. It skips the alliance-select intro
        /// for accounts without heroes, selects CustomizingMode.PreReserve and triggers the event
        /// popup.
        /// </summary>
        private bool _isPreReserveCharacter = false;

        /// <summary>
        /// Set when the game-server-info reply reports FAILED_TIMEOUT. Any further call of that
        /// reply callback then returns at once.
        /// </summary>
        private bool _req_server_info_timeout_flag = false;
        
        /// <summary>
        /// Position of the current account in AccountDataList. _InitData falls back to 0 when the
        /// account is not found there, and account moves wrap it around the list.
        /// </summary>
        private int _currAccountListIdx = 0;
        /// <summary>
        /// Tells _InitData to refresh the hero list in the already loaded UI instead of loading the
        /// lobby scene. Account moves and dormancy recovery set it, and _InitData clears it.
        /// </summary>
        private bool _isAccountChange = false;
        
        /// <summary>
        /// True whenever AccountDataList has a count other than 1. It drives the account selector,
        /// the server name label and the representation account controls.
        /// </summary>
        private bool _showAccountSelector = false;
        /// <summary>
        /// True when the current account's ActiveState is 1 or 2. It turns the action button into
        /// recovery, keeps the slot click lock off and stops lobby models from being created.
        /// </summary>
        private bool _isDormancyAccount = false;

        /// <summary>
        /// True when the current account's AIDX equals Account.Instance.RepresentationAccountIDX.
        /// Clearing the last hero of that account resets it.
        /// </summary>
        private bool _isRepresentationAccount = false;
        
        /// <summary>
        /// Flags handed to CharacterSelectUI.select for one hero. IsRequireOwnerHeroNameChange
        /// comes from a duplicate-name mark, and in _InitData it also forces IsOwnerHeroNameChange
        /// on.
        /// </summary>
        public class HeroChangeData
        {
            public bool IsOwnerShapeDataChange { get; set; }
            public bool IsOwnerHeroNameChange { get; set; }
            
            public bool IsRequireOwnerHeroNameChange { get; set; }
        }
        
        /// <summary>
        /// Hero type, name and alliance gathered before creation; _createHeroFinaly sends exactly
        /// these three to the server.
        /// </summary>
        private class NewHeroData
        {
            public PParamData_One._ID_Hero HeroID { get; set; }
            public string Name { get; set; }
            public AllianceType Alliance { get; set; }
        }

        /// <summary>
        /// The values are added straight to the account list position, so Prev moves back one entry
        /// and Next forward one before wrapping.
        /// </summary>
        public enum AccountMove
        {
            Prev = -1,
            Next = 1,
        }

        public enum State
        {
            Select_Opened,
            Select_Closed,
            Creation,
        }

        /// <summary>
        /// Registers this state with the base class as Type.Character.
        /// </summary>
        public GameState_Character()
            : base(Type.Character)
        { }

        /// <summary>
        /// Returns false when the base refuses entry. Otherwise it shows loading, assigns the
        /// callbacks, resets the shared systems and starts data loading, which goes on
        /// asynchronously after this method returns true.
        /// </summary>
        public override bool enter(Type prev_type)
        {
            if (!base.enter(prev_type))
                return false;

            // The loading screen stays up until _refreshHeroList or _returnAllianceSelectUI hides
            // it on a 0.5 second timer.
            SingletonMB<Loading>.Instance.Show(Loading.Type.Normal);
            SingletonMB<Loading>.Instance.AddLoadingInfo("0%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_1));
            // These are static delegates shared by the UI classes, so each enter reassigns them to
            // this instance's handlers before any UI exists.
            CharacterSelectUI.OnClickHeroSlotCallback = _clickedHeroSlot;
            CharacterSelectUI.BackClicked = _clickedBack;
            CharacterSelectUI.ActionClicked = _clickedAction;
            CharacterSelectUI.OnClickCreateHero = _createHeroFinaly;
            CharacterSelectUI.OnChangeShape = _changeShape;

            CharacterSelectUI.ChangedName = _changedName;
            CharacterSelectUI.SelectAlliance = _OnSelectAlliance;

            // Drag and pinch input on the camera area go to _rotateCamera and _zoomInOutCamera;
            // both do nothing without a display hero.
            CameraControlArea.RotateFunc = _rotateCamera;
            CameraControlArea.ZoomInOutFunc = _zoomInOutCamera;

            CharacterSelectUI.MotionButtonClicked = _ClickMotionButton;
            CharacterSelectUI.ModeChangedHeroSelect = _OnModeChangedHeroSelect;
            CharacterSelectUI.OnChangeModeCharacterCreate = _OnChangeModeCharacterCreate;
            CharacterSelectUI.OnChangeCustomizingValue = _OnChangeCustomizingValue;
            CharacterSelectUI.ShapeChangeClicked = _OnShapeChangeClick;
            CharacterSelectUI.OnClickChangeName = _OnClickChangeName;
            CharacterSelectUI.OnClickCharacterDelete = _OnClickCharacterDelete;
            CharacterSelectUI.OnClickAccountMoveButtonCallback = _OnClickAccountMoveButtonCallback;
            CharacterSelectUI.OnClickDormancyRecoveryCallback = _RecoveryDormancy;
            CharacterSelectUI.OnClickRepresentationAccountButtonCallback = _OnClickRepresentationAccountButtonCallback;

            WigCharacterCustomizing.OnClickLookCallback = _OnClickLook;
            WigCharacterCustomizing.OnClickPoseCallback = _OnClickPose;
            WigCharacterCustomizing.OnClickEquipmentCallback = _OnClickEquipment;

            // -------------
            // 게임 옵션 초기화
            Options.initForPlaying();

            // -------------
            // 전 게임의 흔적 지우기
            Singleton<AreaManager>.Instance.clearAll();

            Singleton<ChatManager>.Instance.Init();

            SingletonMB<WebSocketMessenger>.Instance.Init();

            // Either the Main event switch or the account's pre-open customize flag turns on
            // pre-reserve mode.
            _isPreReserveCharacter = (Main.UseCustomizngPreReserveEvent || Account.Instance.IsPreOpenCustomize);
            // Players with PlayerInfo that is not marked Dev fetch account DB flags first. For
            // them the heartbeat checker is only created inside that reply, after the flags are
            // stored. In the other case it starts at once.
            if (HiveMain.PlayerInfo != null && !HiveMain.PlayerInfo.Dev)
            {
                Manager.Instance.ShowNetworkResponse();
                Interface.sender<ILoginSender>().ReqGetAccountFlag(HiveMain.PlayerInfo.playerToken, HiveMain.AppID, HiveMain.PlayerInfo.did, HiveMain.PlayerInfo.playerId, (ResGetAccountFlag result)=> {
                    // The network indicator shown just above is hidden before the reply is
                    // processed.
                    Manager.Instance.HideNetworkResponse();
                    
                    // The flags stored here are later read by _createHeroFinaly through
                    // Account.Instance.readFlag.
                    Account.Instance.DBFlag = result.Flags; 
                    _heartbeatChecker = new Network_HeartBeatCheker(Interface.sender<IContentsSender>(), _CallbackRecvInvalid);
                });
            }
            else
            {
                _heartbeatChecker = new Network_HeartBeatCheker(Interface.sender<IContentsSender>(), _CallbackRecvInvalid);
            }

            // 월드에서 돌아온 경우에는 서버에 HeroList를 요청해야 함
            if (prev_type == Type.World)
            {
                // Coming back from the world, the hero list is fetched again, and the local
                // per-account list is rebuilt from the reply before _InitData runs.
                Interface.sender<IContentsSender>().ReqGetHeroList(HiveMain.PlayerInfo.playerIDText, Account.Instance.AccountIDX, Account.Instance.LoginKey, (ResGetHeroList hero_list) =>
                {
                    // A missing reply, account entry or hero list is logged and sends the player
                    // to title through _GotoTitle; _InitData does not run in that case.
                    if (null == hero_list)
                    {
                        Logger.error("hero_list is null. playerID = {0}, AccountIDX = {1}, LoginKey = {2}", HiveMain.PlayerInfo.playerIDText, Account.Instance.AccountIDX, Account.Instance.LoginKey);
                        _GotoTitle();
                        return;
                    }

                    if (Account.Instance.AccountHeroDictionary.ContainsKey(Account.Instance.AccountIDX) == false)
                    {
                        Logger.error("AccountList에 존재하지 않는 AccountIDX. playerID = {0}, AccountIDX = {1}, LoginKey = {2}", HiveMain.PlayerInfo.playerIDText, Account.Instance.AccountIDX, Account.Instance.LoginKey);
                        _GotoTitle();
                        return;
                    }

                    if (null == hero_list.HeroList)
                    {
                        Logger.error("hero_list.HeroList is null. playerID = {0}, AccountIDX = {1}, LoginKey = {2}", HiveMain.PlayerInfo.playerIDText, Account.Instance.AccountIDX, Account.Instance.LoginKey);
                        _GotoTitle();
                        return;
                    }

                    // An existing cached list is cleared in place, so any other holder of the same
                    // List reference sees the new contents. A null entry gets a new list
                    // registered under the account.
                    Account.Instance.CurrentHeroList = Account.Instance.AccountHeroDictionary[Account.Instance.AccountIDX];
                    if (null != Account.Instance.CurrentHeroList)
                    {
                        Account.Instance.CurrentHeroList.Clear();
                    }
                    else
                    {
                        Account.Instance.CurrentHeroList = new List<HeroSimpleData2>();
                        Account.Instance.AccountHeroDictionary[Account.Instance.AccountIDX] = Account.Instance.CurrentHeroList;
                    }
                    
                    // The raw HeroData list feeds the change flags in _InitData, and the converted
                    // HeroSimpleData2 entries feed selection and display.
                    Account.Instance.CurrentAccountData.HeroList = hero_list.HeroList;
                    
                    for (int i = 0; i < hero_list.HeroList.Count; ++i)
                    {
                        Account.Instance.CurrentHeroList.Add(hero_list.HeroList[i].converter());
                    }

                    // 캐릭터 고유의 서버 데이터(uccounting, inventory, skill 등)를 요청해서 _loadCharacterScene로 넘어감
                    _InitData();
                });
            }
            else
            {
                // 캐릭터 고유의 서버 데이터(uccounting, inventory, skill 등)를 요청해서 _loadCharacterScene로 넘어감
                _InitData();
            }
            // This runs right after the requests above are sent, before their replies arrive.
            PacketManager.Clear();

            PlayerPrefs.SetInt("Is_First_Camera", 1);

            return true;
        }

        /// <summary>
        /// Returns HeroRef.Null when no hero has been created, or after leave.
        /// </summary>
        public HeroRef getDisplayHero()
        {
            return _display_hero;
        }
        
        #region Update
        /// <summary>
        /// Heartbeat failure handler. Result code 6 selects the T_DUPLILOGIN_POPUP_DESC1 text and
        /// any other code the connection-failure text; both the OK button and escape call
        /// Main.Restart.
        /// </summary>
        void _CallbackRecvInvalid(int resultCode)
        {
            string title = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE);
            string desc = String.Empty;
            if (resultCode == 6)
            {
                desc = StringTable.GetString(PParamData_One._ID_TextTable.T_DUPLILOGIN_POPUP_DESC1);
            }
            else
            {
                desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_BOX_CONNECT_FAIL);
            }
            
            MessageBox msb = SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01");
            msb.setButtonInfo(MessageBox.ButtonType._1, () => { 
                Main.Restart();
            });
            msb.SetCallbackTouchEscape(() =>
            {
                Main.Restart();
            });
        }

        /// <summary>
        /// Per-frame order: camera anchor, light, unit cleanup and update, display hero
        /// look-follow, the select callback, and finally the heartbeat.
        /// </summary>
        public override void update(float elapsed_time, float unscaled_elasped_time)
        {
            if (null != CameraAnchor.Instance)
            {
                CameraAnchor.Instance.update(elapsed_time);
                // While the movie camera is active, the hero's camera look distance is reset each
                // frame.
                if (CameraAnchor.Instance.IsMovieCamera() && Ref.check(_display_hero))
                {
                    _display_hero.get().getBoneEffector().ResetCameraLookDistance();
                }


                if (_light_root != null)
                    _light_root.transform.LookAt(CameraAnchor.Instance.getDirection(), Vector3.up);
            }
            
            // Units removed through disappear, such as a replaced display hero, are cleaned up
            // before the unit update runs.
            Singleton<UnitManager>.Instance.cleanupDisappeared();
            Singleton<UnitManager>.Instance.update(elapsed_time);

            // Without a display hero the method returns here, which also skips the heartbeat tick
            // below.
            if (false == Ref.check(_display_hero))
                return;

            if (_display_hero.get().isLoadCompleted())
            {
                // Camera look-follow is only toggled once the SELECT animation has finished, so it
                // does not start during the entry pose.
                if (_display_hero.get().isAnimationFinished("SELECT"))
                {
                    UnitBoneEffector effector = _display_hero.get().getBoneEffector();

                    if (null != effector)
                    {
                        if (_bLook)
                            effector.startCameraLookupFollow();
                        else
                            effector.stopCameraLookupFollow();
                    }

                }
                if (null != _actionSelectAniTimeElapsed)
                {
                    // The first frame after a model is created is skipped before its animation
                    // times are read.
                    if (_skipFirstFrame)
                    {
                        _skipFirstFrame = false;
                    }
                    else
                    {
                        // Remaining time divided by total clip time. For example, a 2.0 s clip
                        // with 1.5 s left gives 0.75, which is below 0.8, so the callback fires
                        // once about a fifth of the clip has played.
                        float aniTimeRatio = _display_hero.get().getRemaindAniTime() / _display_hero.get().getAniTime(_display_hero.get().getCurrentAniName());
                        // _GetCustomizing logs an error and returns null when the hero ref is
                        // invalid, which holds the callback until a valid customizing exists.
                        if (_GetCustomizing() != null && aniTimeRatio < 0.8f)
                        {
                            _actionSelectAniTimeElapsed();
                            _actionSelectAniTimeElapsed = null;
                        }
                    }
                }
                

            }
            if (null != _heartbeatChecker)
                _heartbeatChecker.Update(elapsed_time);
        }

        /// <summary>
        /// Mirrors update: the camera anchor and unit manager get their late tick.
        /// </summary>
        public override void lateUpdate(float elapsed_time, float unscaled_elasped_time)
        {
            if (null != CameraAnchor.Instance)
                CameraAnchor.Instance.lateUpdate(elapsed_time);

            Singleton<UnitManager>.Instance.lateUpdate(elapsed_time);
        }

        public override void fixedUpdate(float elapsed_time, float unscaled_elasped_time)
        {
            Singleton<UnitManager>.Instance.fixedUpdate(elapsed_time);
        }

        /// <summary>
        /// The escape key follows the same path as the back button.
        /// </summary>
        public override void OnEscapeKey()
        {
            _clickedBack();
        }
        public override void OnAppPause(bool pause)
        { }

        #endregion

        #region Destroy

        /// <summary>
        /// Tears down in order: click locks, sounds, effects, the camera, areas, units, the UI, the
        /// scene root, resources and the heartbeat. The resource cleanup runs after the scene
        /// objects have been destroyed.
        /// </summary>
        public override bool leave()
        {
            if (!base.leave())
                return false;

            // Clearing the locks keeps character_hero_clicked and the rename lock from carrying
            // into the next state.
            ClickLock.Clear();

            if (Singleton<SoundManager>.Instance != null)
            {
                Singleton<SoundManager>.Instance.retriveAll();
            }

            if (null != HideSingletonMB<FXContainer>.Instance)
                HideSingletonMB<FXContainer>.Instance.retriveAllHelper();

            // The lobby camera anchor is destroyed here, and _loadCharacterScene creates it again
            // on the next entry.
            SingletonMB<CameraAnchor>._destroySingleton();

            if (Singleton<AreaManager>.Instance != null)
            {
                Singleton<AreaManager>.Instance.clearAll();
            }

            if (Singleton<UnitManager>.Instance != null)
            {
                Singleton<UnitManager>.Instance.disappearAll();
            }

            // The ref is dropped after disappearAll has removed the unit it points to.
            _display_hero = HeroRef.Null;

            if (null != _character_ui)
            {
                // The UI gets OnStateLeave before its GameObject is destroyed.
                _character_ui.OnStateLeave();
                UnityEngine.Object.Destroy(_character_ui.gameObject);
                _character_ui = null;
            }

            if (null != _character_scene_root)
            {
                // DestroyImmediate removes the map and hero hierarchy within this call, before
                // ResourceManager.Cleanup runs below.
                UnityEngine.Object.DestroyImmediate(_character_scene_root);
                _character_scene_root = null;
            }

            SingletonMB<ResourceManager>.Instance.Cleanup();

            if (null != _heartbeatChecker)
            {
                // Release is called before the reference is cleared, so update no longer ticks it.
                _heartbeatChecker.Release();
                _heartbeatChecker = null;
            }

            return true;
        }

        #endregion

        #region set item, equipment, costume
        
        /// <summary>
        /// Bound to a lobby button in _loadComplete when Main.UseLobbyItemSet is on; it passes six
        /// equipment slot names to _setOriginalMat.
        /// </summary>
        private void _changeOriginalMat()
        {
            _setOriginalMat("neck");
            _setOriginalMat("head");
            _setOriginalMat("chest");
            _setOriginalMat("face");
            _setOriginalMat("boots");
            _setOriginalMat("glove");
        }

        /// <summary>
        /// Clears the item buttons and adds one weapon button for each item whose MiddleCategory
        /// equals 1 and whose EquipHero matches the selected hero type. The button index counts
        /// only the matches.
        /// </summary>
        public void onWeaponSelectFunc()
        {
            _character_ui.AllButtonClear();

            int idx = 0;
            Dictionary<int, PParamData_One.Data_Item>.Enumerator iter = PParam.Instance.GetAllData_Item().GetEnumerator();
            while (iter.MoveNext())
            {
                if (iter.Current.Value.MiddleCategory == 1)
                {
                    if (iter.Current.Value.EquipHero == (int)_selected_hero_id)
                    {
                        PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(iter.Current.Key);
                        _character_ui.AddWeaponButton(_display_hero, itemData, idx++);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one button per set item of the selected hero type; a click routes to
        /// _changeItemToLobbyItem.
        /// </summary>
        public void SetItemSelectFunc()
        {
            _character_ui.AllButtonClear();

            List<int> setitemList = ItemHelper.GetSetItemList(_selected_hero_id);

            for (int i = 0; i < setitemList.Count; i++)
            {
                _character_ui.AddSetItemButton(PParam.Instance.GetData_SetItemInfo(setitemList[i]), _changeItemToLobbyItem, i);
            }
        }

        /// <summary>
        /// Filters costume info by OwnerHero equal to the selected hero type, and a click routes to
        /// _ChangeCostumeToLobby.
        /// </summary>
        public void onClickCostumeSelect()
        {
            _character_ui.AllButtonClear();

            List<PParamData_One.Data_CostumeInfo> CostumeList = PParam.FindDataList(PParam.Instance.GetAllData_CostumeInfo(),
                                                                    (PParamData_One.Data_CostumeInfo x) => { return x.OwnerHero == (int)_selected_hero_id; });
            for (int i = 0; i < CostumeList.Count; i++)
            {
                _character_ui.AddCostumeButton(CostumeList[i], _ChangeCostumeToLobby, i);
            }
        }

        /// <summary>
        /// Equips the costume on the display hero. When equipping is done it plays COSTUME_MOTION,
        /// then queues N_IDLE as a loop.
        /// </summary>
        private void _ChangeCostumeToLobby(PParamData_One.Data_CostumeInfo costumeInfo)
        {
            Costume.EquipCostume(costumeInfo.ID, null, _display_hero, true, 0, true, () =>
            {
                _display_hero.get().playAni("COSTUME_MOTION");
                _display_hero.get().nextAni("N_IDLE", true);
            });
        }

        /// <summary>
        /// Gathers the boots, chest, glove and head items named by the set and equips the four
        /// together on the display hero.
        /// </summary>
        private void _changeItemToLobbyItem(PParamData_One.Data_SetItemInfo setItemInfo)
        {
            List<PParamData_One.Data_Item> itemData = new List<PParamData_One.Data_Item>();

            PParamData_One.Data_Item tempData = PParam.Instance.GetData_Item(setItemInfo.SetBoots);
            itemData.Add(tempData);

            tempData = PParam.Instance.GetData_Item(setItemInfo.SetChest);
            itemData.Add(tempData);

            tempData = PParam.Instance.GetData_Item(setItemInfo.SetGlove);
            itemData.Add(tempData);

            tempData = PParam.Instance.GetData_Item(setItemInfo.SetHead);
            itemData.Add(tempData);

            ItemHelper.equipItems(_display_hero, itemData, true, () => { });
        }

        private void _setOriginalMat(string copyMatname)
        {
        }

        #endregion

        #region event from net, ui

        /// <summary>
        /// Points CurrentHeroList at the current account's cached heroes, rebuilds the change flags
        /// and works out the alliance, dormancy and account-list position. First arrival then loads
        /// the scene; later calls refresh the already loaded UI.
        /// </summary>
        private void _InitData()
        {
            // An AccountIDX missing from AccountHeroDictionary, a null account, or a null hero
            // list each log and send the player to title.
            if (Account.Instance.AccountHeroDictionary.ContainsKey(Account.Instance.AccountIDX) == true)
            {
                Account.Instance.CurrentHeroList = Account.Instance.AccountHeroDictionary[Account.Instance.AccountIDX];
            }
            else
            {
                Logger.error("AccountList에 존재하지 않는 AccountIDX = {0}", Account.Instance.AccountIDX);
                _GotoTitle();
                return;
            }

            if (Account.Instance.CurrentAccountData == null)
            {
                Logger.error("Account.Instance.CurrentAccountData is null AccountIDX = {0}", Account.Instance.AccountIDX);
                _GotoTitle();
                return;                
            }
            
            List<HeroData> herolist = Account.Instance.CurrentAccountData.HeroList;
            if (null == herolist)
            {
                Logger.error("Account.Instance.CurrentAccountData.HeroList is null AccountIDX = {0}", Account.Instance.AccountIDX);
                _GotoTitle();
                return;              
            }

            // Rebuilt from scratch, so flags of heroes on a previous account do not remain.
            dicHeroChangeData.Clear();

            for (int i = 0; i < herolist.Count; i++)
            {
                HeroChangeData data = new HeroChangeData();
                // Example: IsOwnerShapeDataChange 1 gives true, and IsDuplicateHeroName true with
                // IsOwnerHeroNameChange 0 still sets both name flags to true.
                data.IsOwnerShapeDataChange = (herolist[i].IsOwnerShapeDataChange == 1) ? true : false;
                data.IsRequireOwnerHeroNameChange = (herolist[i].IsDuplicateHeroName == true) ? true : false;
                data.IsOwnerHeroNameChange = (herolist[i].IsOwnerHeroNameChange == 1 || data.IsRequireOwnerHeroNameChange == true) ? true : false;

                // Keyed by hero type, so a later entry with the same PParamID overwrites an
                // earlier one.
                dicHeroChangeData[(PParamData_One._ID_Hero)herolist[i].PParamID] = data;
            }

            // The first hero's alliance becomes the account alliance. With no heroes, pre-reserve
            // mode defaults to Arkand; otherwise the current alliance is left as it is.
            if (herolist.Count > 0)
            {
                Account.Instance.CurrentAlliance = (AllianceType)herolist[0].AllianceType;
            }
            else if (_isPreReserveCharacter)
            {
                Account.Instance.CurrentAlliance = AllianceType.Arkand;
            }

            _selected_hero_id = (PParamData_One._ID_Hero)0;

            // ActiveState 1 or 2 marks a dormant account; _refreshHeroList treats 1 as recoverable
            // at once and 2 as locked.
            _isDormancyAccount = (Account.Instance.CurrentAccountData.ActiveState == 1 || Account.Instance.CurrentAccountData.ActiveState == 2) ? true : false;

            // The account is matched by AIDX. A result of -1 when it is not found is replaced by 0
            // below.
            _currAccountListIdx = Account.Instance.AccountDataList.FindIndex((SharedWeb.AccountData x) => { return x.AIDX == Account.Instance.AccountIDX; });
            _isRepresentationAccount = Account.Instance.RepresentationAccountIDX == Account.Instance.CurrentAccountData.AIDX;
            

            if (_currAccountListIdx == -1)
            {
                _currAccountListIdx = 0;
            }
            
            //서버 계정 변경해서 다시 들어왔을 경우임.
            if (!_isAccountChange)
            {
                _loadCharacterScene();
            }
            else
            {
                _isAccountChange = false;
                // The UI already exists on this path, so only the alliance display and the hero
                // list are refreshed; isFirst false skips the intro cutscene.
                _character_ui.SetAlliance();
                _refreshHeroList(false);
            }
        }

        /// <summary>
        /// Shows a reconnect-failure popup and moves to title only after the popup has finished
        /// closing.
        /// </summary>
        private void _GotoTitle()
        {
            MessageBox msg = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_BOX_ERROR_TITLE), StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_FAIL_RECONNECT_TO_SERVER), eMessageBox.OK, "SndUI_Popup_01");
            msg.SetCallbackCloseFinished(() =>
            {
                PO.Logic.MaintenancePopup.gotoTitle();
            });
        }

        /// <summary>
        /// Only hides the network indicator shown for the delete request.
        /// </summary>
        internal void afterHeroDelete(ResDeleteHero result)
        {
            Manager.Instance.HideNetworkResponse();
        }
        /// <summary>
        /// Handles the create-hero reply. On success it appends the new hero to both hero lists and
        /// its flags to the change data, then refreshes so the new hero is selected. Failures show
        /// a popup.
        /// </summary>
        public void onCreateHero(ResHeroCreate result)
        {
            Manager.Instance.HideNetworkResponse();

            SharedWeb.Error_ContetntsServer error_code = result.ErrorResult;
            ((IClient)Interface.client<IContents>()).logging("캐릭터 생성 받음 : {0}", error_code);
            // Name errors, duplicates, bad words and unlisted errors leave the player on the
            // creation screen. Maintenance, black list, duplicate login and an existing hero type
            // send the player to title after the popup.
            switch (error_code)
            {
            case SharedWeb.Error_ContetntsServer.SUCCESS:
                // InfoClearCheck
                _display_hero.get().getBoneEffector().SetUseCameraLookup(true);

                _character_ui.RemoveTempCustomingData();
                _character_ui.LeaveCharacterCustomizing();
                    
                int orginalCount = Account.Instance.CurrentAccountData.HeroList.Count;
                // The existing entries are copied and the new hero appended, so
                // CurrentAccountData.HeroList gets a new List instance instead of the old one
                // growing.
                List<HeroData> newList = new List<HeroData>();
                for (int i = 0 ; i < Account.Instance.CurrentAccountData.HeroList.Count; i++)
                {
                    newList.Add(Account.Instance.CurrentAccountData.HeroList[i]);
                }
                
                newList.Add(result.HeroData);
                Account.Instance.CurrentAccountData.HeroList = newList;

                HeroSimpleData2 heroSimpleData = result.HeroData.converter();
                HeroChangeData changeData = new HeroChangeData();
                changeData.IsOwnerShapeDataChange = (result.HeroData.IsOwnerShapeDataChange == 1) ? true : false;
                // Flags come straight from the server's data for the new hero; the duplicate-name
                // requirement is not read here.
                changeData.IsOwnerHeroNameChange = (result.HeroData.IsOwnerHeroNameChange == 1) ? true : false;

                dicHeroChangeData[(PParamData_One._ID_Hero)result.HeroData.PParamID] = changeData;

                Account.Instance.CurrentHeroList.Add(heroSimpleData);

                // Setting the latest index to the new HIDX makes _refreshHeroList select the newly
                // created hero.
                _selected_hero_id = (PParamData_One._ID_Hero)0;
                _lastest_selected_hero_idx = heroSimpleData.HIDX;

                _refreshHeroList(false);
                    
                string authKey = Main.LoginAuthKey;
                int loginKey = Account.Instance.LoginKey;
                long accountIdx = Account.Instance.AccountIDX;
                long heroIdx = heroSimpleData.HIDX;
                    
                // A pay role info request for the new hero; on success its role info is stored on
                // PlayerInfo and passed to QYPluginManager, and on failure the error is only
                // logged.
                Interface.sender<IContentsSender>().ReqCNPayRoleInfo(authKey, loginKey, heroIdx, accountIdx, (ResCNPayRoleInfo res_info)=> {    
                    if (res_info != null && res_info.ErrorResult == SharedWeb.Error_ContetntsServer.SUCCESS)
                    {
                        HiveMain.PlayerInfo.SetQYRoleInfo(res_info, heroIdx, result.HeroData.HeroName);
                        QYPluginManager.SetRoleInfo(HiveMain.PlayerInfo, HivePlayerInfo.QYInfoType.CHARACTER_CREATE);
                    }
                    else
                    {
                        Logger.error(string.Format("신규 캐릭터 생성 정보 수신에 실패! Error : {0}", (res_info != null) ? res_info.ErrorResult.ToString() : "null"));
                    }
                });
                break;
            case SharedWeb.Error_ContetntsServer.FAILED_INCORRECT_DATA:
                MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_MB_MESSAGE_NAME_WORD_ERROR, () =>
                {
                    return;
                });
                break;
            case SharedWeb.Error_ContetntsServer.FAILED_DURING_MAINTENANCE:
                MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_MB_DURING_MAINTENANCE_GOTO_TITLE, () =>
                {
                    MaintenancePopup.gotoTitle();
                });
                break;
            case SharedWeb.Error_ContetntsServer.FAILED_IN_BLACK_LIST:
                MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_MESSAGE_BOX_BLOCKED_USER, () =>
                {
                    MaintenancePopup.gotoTitle();
                });
                break;
            case SharedWeb.Error_ContetntsServer.FAILED_DUPLICATION_LOGIN:
                MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_DUPLILOGIN_POPUP_DESC2, () =>
                {
                    MaintenancePopup.gotoTitle();
                });
                break;
            case SharedWeb.Error_ContetntsServer.FAILED_DUPLICATE_NAME:
                MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_MB_MESSAGE_USED_HERO_NAME_ERROR, () =>
                {
                    return;
                });
                break;
            case SharedWeb.Error_ContetntsServer.FAILED_USE_BAD_WORD:
                MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_MB_MESSAGE_CANT_CREATE_BADNAME, () =>
                {
                    return;
                });
                break;
            case SharedWeb.Error_ContetntsServer.FAILED_ALREADY_EXISTS_HERO_TYPE:
                MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_MB_ALREADY_EXISTS_HERO_TYPE, () =>
                {
                    MaintenancePopup.gotoTitle();
                });
                break;
            default:
                MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_MB_FAILED_CREATE_HERO, () =>
                {
                    return;
                });
                break;   
            }
        }

        /// <summary>
        /// Restores the last selected hero, creates the lobby camera and queues the loading steps.
        /// When loading finishes, _refreshHeroList(true) runs, which may play the alliance intro.
        /// </summary>
        void _loadCharacterScene()
        {
            // TryParse writes the parsed value into the field directly, and the ternary resets it
            // to 0 when the stored string does not parse; the default string is "0".
            _lastest_selected_hero_idx = (long.TryParse(PlayerPrefs.GetString("lastest_select_hero_idx", 0.ToString()), out _lastest_selected_hero_idx) == false) ? 0 : _lastest_selected_hero_idx;
            
            // Created before loading so that _changeCamera in _loadComplete finds a camera anchor.
            SingletonMB<CameraAnchor>._createSingleton("Prefabs", "CameraAnchor_CharacterLobby");

            if (Config.IsEmptySceneInsert == true)
                SingletonMB<Loading>.Instance.AddItem_Scene("8%", "Scene_Empty");

            // Loaded is set before the step is queued, so a later entry into this state skips
            // preparing audio prototypes again.
            if (AudioSourceContainer.Loaded == false)
            {
                AudioSourceContainer.Loaded = true;
                SingletonMB<Loading>.Instance.AddItem_Resources("45%", () => AudioSourceContainer.PreparePrototypes(true));
            }
            SingletonMB<Loading>.Instance.AddItem_Scene("23%", "DM_Character");
            // The coroutine object is created here but runs as a method step inside the loading
            // sequence, after the DM_Character scene item.
            SingletonMB<Loading>.Instance.AddItem_Method("13%", _loadComplete());

            SingletonMB<Loading>.Instance.LoadStart("100%", () =>
            {
                _refreshHeroList(true);
            });
        }

        /// <summary>
        /// Each yield returns for one frame between steps, and MethodUpdateProgress advances the
        /// loading bar once per step.
        /// </summary>
        IEnumerator _loadComplete()
        {
            Loading loading = SingletonMB<Loading>.Instance;

            // Seven MethodUpdateProgress calls follow, matching this count, before
            // MethodUpdateComplete ends the step.
            loading.SetMethodUpdateCount(7); 

            
            // -------------
            // 초기 옵션 로드
            Options.initForPlaying();

            // create character scene root
            _character_scene_root = new GameObject();
            // Named Character so the root is recognizable in the scene hierarchy.
            _character_scene_root.name = "Character";
            loading.MethodUpdateProgress();
            yield return null;

            // map 로드가 완료되고 불러와야함.
            _character_map_root = GameObject.Find("Root");
            // UnitLight may be absent; update checks _light_root for null before using it.
            _light_root = GameObject.Find("UnitLight");

            // Reparenting the map under the scene root lets leave destroy both with one
            // DestroyImmediate.
            _character_scene_root.AddChild(_character_map_root);
            loading.MethodUpdateProgress();
            yield return null;

            foreach (Area area in _character_map_root.GetComponentsInChildren<Area>())
            {
                // Registering the map's areas fills AreaManager, which _setupHeroAfterCreated
                // later asks for a start point.
                area.Register();
            }
            loading.MethodUpdateProgress();
            yield return null;

            Manager.Instance.Setup(Manager.UIType.Character);
            // _character_ui becomes non-null from here on, which the guards in _refreshHeroList
            // rely on.
            _character_ui = Manager.Instance.GetUIBase<CharacterSelectUI>();
			loading.MethodUpdateProgress();
            yield return null;

			loading.MethodUpdateProgress();
            yield return null;
            // A Warrior camera is set up before any hero is chosen; later selections call
            // _changeCamera with their own hero type.
            _changeCamera(PParamData_One._ID_Hero.H_Warrior);
            loading.MethodUpdateProgress();
            yield return null;

            Options.initForStartup();
            
            Singleton<SoundManager>.Instance.changeBGM("Snd_BGM_Lobby01");

            // Extra lobby buttons for weapons, set items, costumes and original materials are
            // added only when Main.UseLobbyItemSet is on.
            if (Main.UseLobbyItemSet == true)
            {
                _character_ui.AddWeaponSelectButton(onWeaponSelectFunc);
                _character_ui.AddSetitemSelectButton(SetItemSelectFunc);
                _character_ui.AddCostumeSelectButton(onClickCostumeSelect);
                _character_ui.AddChangeOrigMatButton(_changeOriginalMat);

                ItemHelper.BuildSetItemDictionary();
            }

            // Pre-reserve mode passes false.
            _character_ui.SetAlliance(!_isPreReserveCharacter);

            // Any count other than 1, including 0, turns the selector on.
            _showAccountSelector = (Account.Instance.AccountDataList.Count == 1) ? false : true;
            _character_ui.SetAccountSelector(_showAccountSelector);
            _character_ui.SetRepresentationAccount(_showAccountSelector);

            // 캐릭터 선택창에 들어오면 게임서버와의 연결을 끊음
            try
            {
                // An exception while disconnecting is logged and not rethrown, so the loading step
                // still completes.
                Game game = Interface.client<IGame>() as Game;
                if (null != game)
                    game.ForceDisconnect();
            }
            catch (Exception e)
            {
                Logger.error("강제로 게임서버 연결끊기 실패:{0}", e.Message);
            }
            loading.MethodUpdateProgress();
            yield return null;

            // The time interval check is told the map is ready before loading is marked complete.
            HideSingletonMB<TimeIntervalEventCheck>.Instance.MapLoadComplete();
            loading.MethodUpdateComplete();
        }

        /// <summary>
        /// Sends a connection event and then asks for game server info. On success it fills login,
        /// game and chat server details, records the connected hero and moves to the World state.
        /// Failures show popups.
        /// </summary>
        private void _enterWorld()
        {
            Account.Instance.CurrentHeroList.Find(x => x.HIDX == _lastest_selected_hero_idx);
            // The connection event's reply is ignored.
            Interface.sender<IContentsSender>().ReqConnEvent(Account.Instance.AccountIDX, Account.Instance.LoginKey, _selected_hero_idx, HiveMain.PlayerInfo.playerIDText, (ResConnEvent event_result) =>
            {
            });

            // Reset before each request so an earlier timeout does not block this reply.
            _req_server_info_timeout_flag = false;
            Interface.sender<IContentsSender>().ReqGameServerInfo(HiveMain.PlayerInfo.playerIDText, Account.Instance.AccountIDX, Account.Instance.LoginKey, Account.Instance.CurrentAlliance, (ResGameServerInfo result) =>
            {
                Manager.Instance.HideNetworkResponse();

                // Once a FAILED_TIMEOUT reply has been handled, any further call of this callback
                // returns here.
                if (_req_server_info_timeout_flag == true)
                {
                    return;
                }

                if (_character_ui != null)
                {
                    PO.Logic.MaintenancePopup.HidePopup();
                }
		
                // The Contents client's timeout callback is cleared so it does not fire after the
                // reply.
                Contents contents = Interface.client<IContents>() as Contents;
                if (contents != null)
                    contents.clearTimeoutCallback();
        
                SharedWeb.Error_ContetntsServer error_code = result.ErrorResult;
                ((IClient)Interface.client<IContents>()).logging("게임서버 정보 받음 : Result:{0}, {1}:{2}", error_code, result.GameServerIp, result.GameServerPort);

                switch (error_code)
                {
                case SharedWeb.Error_ContetntsServer.SUCCESS:
                    // Server data flags and containers are prepared before the World state starts
                    // loading its data.
                    Account.Instance.prepareInitialServerDataFlags();
                    Account.Instance.prepareResettableServerDataFlags();
                    Account.Instance.prepareContainers(false);

                    // The reply's login key replaces the stored one; later requests use the new
                    // key.
                    Account.Instance.LoginKey = result.LoginKey;

                    Interface.client<IGame>().IP = result.GameServerIp;
                    Interface.client<IGame>().Port = result.GameServerPort;
                    Interface.client<IGame>().ZoneIdx = 0;

                    ChatManager.serverIP = result.ChatServerIp;
                    ChatManager.serverPort = result.ChatServerPort;

                    // The connected hero is looked up by _selected_hero_idx, which _clickedAction
                    // has checked is non-zero.
                    HeroSimpleData2 hero_data = Account.Instance.CurrentHeroList.Find(x => x.HIDX == _selected_hero_idx);
                    Account.Instance.ConnectedHeroIdx = hero_data.HIDX;
                    Account.Instance.LastZonePParamID = hero_data.LastZonePParamID;

                    GameStateManager.Instance.changeState(Type.World);
                    break;

                case SharedWeb.Error_ContetntsServer.FAILED_DISCARD_VERSION:
                    //버전 강제 업데이트
                    MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_MB_TITLE_LOGIN_DISCARD_VERSION, () =>
                    {
                        // A discarded client version restarts the app through Main.Restart after
                        // the popup.
                        Main.Restart();
                    });
                    break;

                case SharedWeb.Error_ContetntsServer.FAILED_LOGINKEY:
                    MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_MB_INVALID_LOGIN_KEY, () =>
                    {
                        MaintenancePopup.gotoTitle();
                    });
                    break;

                case SharedWeb.Error_ContetntsServer.FAILED_DURING_MAINTENANCE:
                    MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_MB_DURING_MAINTENANCE_GOTO_TITLE, () =>
                    {
                        MaintenancePopup.gotoTitle();
                    });
                    break;

                case SharedWeb.Error_ContetntsServer.FAILED_IN_BLACK_LIST:
                    MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_MESSAGE_BOX_BLOCKED_USER, () =>
                    {
                        MaintenancePopup.gotoTitle();
                    });
                    break;
                    
                case SharedWeb.Error_ContetntsServer.FAILED_DUPLICATION_LOGIN:
                    MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_DUPLILOGIN_POPUP_DESC2, () =>
                    {
                        MaintenancePopup.gotoTitle();
                    });
                    break;
                case SharedWeb.Error_ContetntsServer.FAILED_TIMEOUT:
                    MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_MB_CONTENTS_CANNOT_RECEIVE_GAME_SERVER_INFO_NETWORK_TIMEOUT, () =>
                    {
                    });
                    // The timeout popup has no follow-up action; the lock is released so the
                    // player can press the action button again.
                    _req_server_info_timeout_flag = true;
                    ClickLock.Unlock("character_hero_clicked");
                    break;

                default:
                    // Other failures release the click lock and show a generic popup without
                    // leaving the lobby.
                    ClickLock.Unlock("character_hero_clicked");
                    MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result.ErrorResult, PParamData_One._ID_TextTable.T_MB_CANNOT_RECEIVE_GAME_SERVER_INFO, () =>
                    {
                    });
                    break;
                }
            });
        }

        /// <summary>
        /// Handles back in priority order: close the option widget, run the UI's escape hook,
        /// handle the screen state, and finally offer logout to title.
        /// </summary>
        private void _clickedBack()
        {
            if (Manager.Instance.UIBase == null)
                return;

            if (_character_ui == null)
                return;

            WigSimpleOption optionWig = Manager.Instance.UIBase.GetWidget<WigSimpleOption>();
            if (optionWig != null && optionWig.isActiveAndEnabled)
            {
                optionWig.Close();
                return;
            }

            // When the UI has registered its own escape handler, that handler takes over and
            // nothing else runs.
            if (null != CharacterSelectUI.OnTouchEscapeKey)
            {
                CharacterSelectUI.OnTouchEscapeKey();
                return;
            }

            if (_state == State.Select_Opened || _state == State.Select_Closed)
            {
                //생성창으로 보내기
                if (_character_ui.CurrentMode() != CharacterSelectUI.Mode.AllianceSelect && _isPreReserveCharacter == false && Account.Instance.CurrentHeroList.Count == 0 && _isDormancyAccount == false)
                {
                    _character_ui.changeMode(CharacterSelectUI.Mode.AllianceSelect);
                    _state = State.Select_Closed;
                    return;
                }

                // In select states, back also turns look-follow back on before the logout prompt
                // below.
                _bLook = true;
            }
            else if (_state == State.Creation)
            {
                if (false == Ref.check(_display_hero))
                    return;

                UnitBoneEffector effector = _display_hero.get().getBoneEffector();
                if (null != effector)
                    effector.SetUseCameraLookup(true);


                _character_ui.LeaveCharacterCustomizing();
                _character_ui.changeMode(CharacterSelectUI.Mode.HeroSelect);

                if (_new_hero_data != null)
                    _refreshNewHeroData(_new_hero_data.HeroID);

                return;
            }

            // 최상위 화면 이므로 뒤돌리기로 닫는다.
            string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
            string content = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_ACCOUNT_LOGOUT_POPUP_DESC);
            MessageBox msg = SingletonMB<MessageBoxManager>.Instance.Show(title, content, eMessageBox.YesNo);
            if (msg != null)
            {
                msg.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES), () =>
                    {
                        // Yes goes to the Title state; No has no callback and just closes the box.
                        GameStateManager.Instance.changeState(Type.Title);
                    });
                msg.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO), null);
            }
        }

        /// <summary>
        /// Selects a hero slot: shows the owned model or an unowned lobby model, sets _state, and
        /// disables the action button until _SelectAniElapsed runs.
        /// </summary>
        private void _clickedHeroSlot(PParamData_One._ID_Hero hero_id)
        {
            // IDs go through HeroPParamCompat first, so the lookups below compare resolved values
            // on both sides.
            hero_id = HeroPParamCompat.ResolveHeroID(hero_id);

            // Clicks are ignored until the previous selection's animation releases the lock.
            if (ClickLock.IsLock("character_hero_clicked") == true)
                return;

            // Dormant accounts skip the lock, since no lobby model is spawned for them.
            if (_isDormancyAccount == false)
            {
                ClickLock.Lock("character_hero_clicked");
            }
            
            Account.Instance.CurrentHeroID = hero_id;
            _selected_hero_id = hero_id;
            _character_ui.SetEnableActionButton(false, false);
            // update fires this callback once the new model's animation is partly played, which
            // unlocks slots and re-enables the action button.
            _actionSelectAniTimeElapsed = _SelectAniElapsed;
            HeroSimpleData2 hero_data = Account.Instance.CurrentHeroList.Find(x => HeroPParamCompat.ResolveHeroPParamID(x.PParamID) == (int)hero_id);
            String heroNameText = String.Empty;
            // An owned hero opens the slot for entering the world; an unowned one closes it and
            // shows the hero type's table name.
            if (null != hero_data)
            {
                _selectedOwnHero(hero_data);
                heroNameText = hero_data.HeroName;

                _state = State.Select_Opened;
            }
            else
            {
                _selectedNotOwnHero(hero_id);
                PParamData_One.Data_Hero heroData = PParam.Instance.GetData_Hero((int)hero_id);
                heroNameText = StringTable.GetString((int)PParam._Table_ID.Hero, (int)PParam_Hero._Column.Name, (int)hero_id);
                _state = State.Select_Closed;
            }

            // Unowned heroes usually have no entry, so the UI receives null change data for them.
            HeroChangeData changeData = null;
            if (dicHeroChangeData.ContainsKey(hero_id))
            {
                changeData = dicHeroChangeData[hero_id];
            }

            _character_ui.select(hero_id, _state, changeData);
        }

        /// <summary>
        /// The action button recovers dormancy, opens creation for an unowned slot, or enters the
        /// world with the selected owned hero.
        /// </summary>
        private void _clickedAction()
        {
            if (_isDormancyAccount == true)
            {
                _RecoveryDormancy();
                return;
            }

            //계정 이동 후 1초도 안돼는 시간동안 클릭되는 경우가 있음.
            if (ClickLock.IsLock("character_hero_clicked") == true)
            {
                // While locked, the click only goes through when heroes exist and AutoGameStart is
                // on. This lets the automatic _clickedAction from _refreshHeroList pass right
                // after _clickedHeroSlot has taken the lock.
                if (Account.Instance.CurrentHeroList.Count == 0 || Main.AutoGameStart == false)
                    return;
            }

            // goto character create mode
            if (_state == State.Select_Closed)
            {
                // Creation mode begins here; the UI's create-mode change then calls
                // _OnChangeModeCharacterCreate to start customizing.
                _character_ui.changeMode(CharacterSelectUI.Mode.Create);
                _state = State.Creation;
                return;

            }

            if (_state == State.Select_Opened)
            {
                // Locked before the network call so repeated presses do not send a second request.
                ClickLock.Lock("character_hero_clicked");

                if (_selected_hero_idx == 0)
                    return;

                // 마지막 세션 월드 들어오기 
                _lastest_selected_hero_idx = _selected_hero_idx;
                // The hero and account are saved before the request, so the next lobby entry
                // preselects them even if entering fails.
                PlayerPrefs.SetString("lastest_select_hero_idx", _lastest_selected_hero_idx.ToString());
                PlayerPrefs.SetString("lastest_select_account_idx", Account.Instance.CurrentAccountData.AIDX.ToString());
                                
                Manager.Instance.ShowNetworkResponse();
                _enterWorld();
            }
        }

        /// <summary>
        /// Marks the dormancy widget as in progress, shows the network indicator and requests
        /// recovery; the result goes to _ProcessReqRecoverInActiveAccount.
        /// </summary>
        private void _RecoveryDormancy()
        {
            _character_ui.SetDormancyAccountState(WigDormancyAccount.State.Progress);
            Manager.Instance.ShowNetworkResponse();

            _ReqRecoverInActiveAccount((SharedWeb.Error_ContetntsServer result) =>
            {
                _ProcessReqRecoverInActiveAccount(result);
            });
        }

        /// <summary>
        /// Sends the recovery request for the current account and forwards the server result to
        /// callback when it is non-null.
        /// </summary>
        private void _ReqRecoverInActiveAccount(Action<SharedWeb.Error_ContetntsServer> callback)
        {
            Interface.sender<IContentsSender>().ReqRecoverInActiveAccount(HiveMain.PlayerInfo.playerIDText, Account.Instance.AccountIDX, Account.Instance.LoginKey, (SharedWeb.Error_ContetntsServer result) =>
            {
                if (null != callback)
                    callback(result);
            });
        }

        /// <summary>
        /// On success the account is marked active, its heroes are fetched again, and _InitData
        /// refreshes the list in place. Active state 1 shows a notice, and other results lock the
        /// dormancy widget and log the error.
        /// </summary>
        private void _ProcessReqRecoverInActiveAccount(SharedWeb.Error_ContetntsServer result)
        {
            if (result == SharedWeb.Error_ContetntsServer.SUCCESS)
            {
                _isDormancyAccount = false;
                // The local ActiveState is set to 0, so _InitData below computes
                // _isDormancyAccount as false.
                Account.Instance.CurrentAccountData.ActiveState = 0;
                
                Interface.sender<IContentsSender>().ReqGetHeroList(HiveMain.PlayerInfo.playerIDText, Account.Instance.AccountIDX, Account.Instance.LoginKey, (ResGetHeroList hero_list) => {
                    Manager.Instance.HideNetworkResponse();
                    
                    // The cached list is cleared and refilled in place, so CurrentHeroList, which
                    // refers to the same list, stays valid.
                    Account.Instance.AccountHeroDictionary[Account.Instance.AccountIDX].Clear();
                    Account.Instance.CurrentAccountData.HeroList = hero_list.HeroList;

                    for (int i = 0; i < hero_list.HeroList.Count; ++i)
                    {
                        Account.Instance.AccountHeroDictionary[Account.Instance.AccountIDX].Add(hero_list.HeroList[i].converter());
                    }

                    // Locks are cleared and _isAccountChange set so _InitData refreshes the
                    // existing UI instead of loading the scene again.
                    ClickLock.Clear();
                    _isAccountChange = true;
                    _InitData();
                });
            }
            else if (result == SharedWeb.Error_ContetntsServer.FAILED_ACCOUNT_ACTIVE_STATE_1)
            {
                Manager.Instance.HideNetworkResponse();
                MessageBox msg = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                StringTable.GetString(PParamData_One._ID_TextTable.T_LOBBY_ACCOUNT_ACTIVE_STATE_1), eMessageBox.OK, "SndUI_Popup_01");
            }
            else
            {
                Manager.Instance.HideNetworkResponse();
                _character_ui.SetDormancyAccountState(WigDormancyAccount.State.Lock);
                Logger.error("error ReqRecoverInActiveAccount result = {0}", result.ToString());
            }
        }

        /// <summary>
        /// Plays the lobby skill animation tied to a motion button, then queues B_IDLE, B_CHANGE
        /// and a looping N_IDLE.
        /// </summary>
        private void _ClickMotionButton(int idx)
        {
            if (Ref.check(_display_hero))
            {
                PParamData_One.Data_Hero heroData = PParam.Instance.GetData_Hero((int)_selected_hero_id);
                if (heroData != null)
                {
                    // The field is read by reflection from the button index: idx 0 reads
                    // LobbySkill_01 and idx 2 reads LobbySkill_03.
                    int skillID = (int)heroData.GetType().GetField(string.Format("LobbySkill_0{0}", idx + 1)).GetValue(heroData);

                    // A skill ID of 0 means the button has no skill for this hero type, and
                    // nothing plays.
                    if (skillID != 0)
                    {
                        PParamData_One.Data_Skill skillData = PParam.Instance.GetData_Skill(skillID);
                        if (skillData != null)
                        {
                            _display_hero.get().playAni(skillData.AniName_1);
                            _display_hero.get().nextAni("B_IDLE");
                            _display_hero.get().nextAni("B_CHANGE");
                            _display_hero.get().nextAni("N_IDLE", true);
                        }
                    }
                }
            }
        }
        #endregion

        #region select character UI control
        /// <summary>
        /// Builds the owned hero's model, fills in battle power when it is 0, stores its HIDX and
        /// switches the action button to Enter.
        /// </summary>
        private void _selectedOwnHero(HeroSimpleData2 hero_data)
        {
            hero_data.Normalize();

            // The draft is discarded because an existing hero is shown.
            _new_hero_data = null;

            _createDisplayHero(hero_data);

            // When model creation fails, the slot lock is released here, because update's select
            // callback will not run without a model.
            if (false == Ref.check(_display_hero))
            {
                ClickLock.Unlock("character_hero_clicked");
                return;
            }

            // A battle power of 0 is computed locally: base stats at level 1, option skills
            // gathered from the equipped items, and level plus beyond level as the level, so Level
            // 60 with BeyondLevel 5 uses 65.
            if (hero_data.BattlePower == 0)
            {
                PParamData_One._ID_BaseStat baseStatType = (PParamData_One._ID_BaseStat)PParam.Instance.GetData_Hero(hero_data.PParamID).BaseStatID;
                UnitStat.initCorrectionData();
                UnitStat tmp2 = new UnitStat();
                tmp2.setup(1, baseStatType);

                List<OptionSkillData> optionSkillList = new List<OptionSkillData>();
                for (int i = 0; i < hero_data.EquippedItemList.Count; i++)
                {
                    if (hero_data.EquippedItemList[i].OptionSkillDataList.Count > 0)
                    {
                        optionSkillList.AddRange(hero_data.EquippedItemList[i].OptionSkillDataList);
                    }
                }
                int level = hero_data.Level + hero_data.BeyondLevel;
                BattlePower.CalculateBattlePower((PParamData_One._ID_Hero)hero_data.PParamID, level, tmp2, optionSkillList, hero_data.EquippedItemList);
                hero_data.BattlePower = (int)tmp2.getStat(PParamData_One._ID_StatInfo.STAT_BattlePower);
            }

            _selected_hero_idx = hero_data.HIDX;
            _hero_direction = -Constants.MODEL_FORWARD;

            // The camera follows the created model's own PParamID.
            _changeCamera((PParamData_One._ID_Hero)_display_hero.get().PParamID);

            _character_ui.changeActionMode(CharacterSelectUI.ActionButtonMode.Enter);
        }
        /// <summary>
        /// Shows an unowned hero type: clears the selected HIDX, starts a fresh draft, spawns the
        /// lobby model and switches the action button to Create.
        /// </summary>
        private void _selectedNotOwnHero(PParamData_One._ID_Hero hero_id)
        {
            _selected_hero_idx = 0;

            _refreshNewHeroData(hero_id);

            _createDisplayHero(hero_id);

            _hero_direction = -Constants.MODEL_FORWARD;

            _changeCamera(hero_id);

            _character_ui.changeActionMode(CharacterSelectUI.ActionButtonMode.Create);
        }

        /// <summary>
        /// Updates the draft name only when it changed, then validates it with popups; the
        /// validation result is not used here.
        /// </summary>
        private void _changedNewHeroName(string name)
        {
            if (_new_hero_data.Name.Equals(name))
                return;

            _new_hero_data.Name = name;

            _checkNameAndNotify(name);
        }

        /// <summary>
        /// Stores the typed name in the draft without validation; _createHeroFinaly validates it
        /// before sending.
        /// </summary>
        private void _changedName(string name)
        {
            _new_hero_data.Name = name;
        }

        /// <summary>
        /// Choosing an alliance closes the slot, stores the alliance and shows a Warrior draft and
        /// model in that alliance's lobby outfit.
        /// </summary>
        private void _OnSelectAlliance(AllianceType selectAlliance)
        {
            _state = State.Select_Closed;

            Account.Instance.CurrentAlliance = selectAlliance;

            _refreshNewHeroData(PParamData_One._ID_Hero.H_Warrior);

            _createDisplayHero(PParamData_One._ID_Hero.H_Warrior);

            _character_ui.SetAlliance();
        }

        /// <summary>
        /// Validates the draft name and the hero count, converts the current customizing into shape
        /// data and sends the create request; onCreateHero handles the reply.
        /// </summary>
        private void _createHeroFinaly(string heroName)
        {
            if(_new_hero_data == null)
            {
                Logger.error("생성완료 하고 싶은데 생성 데이터가 없음");
                return;
            }

            _new_hero_data.Name = heroName;
            // A false result has already shown the matching popup, so the method just stops.
            if (_checkNameAndNotify(_new_hero_data.Name) == false)
                return;

            // The number of owned heroes is capped at the number of hero table rows. With five
            // hero types and five heroes, creation is refused.
            if (Account.Instance.CurrentHeroList.Count >= PParam.Instance.GetAllData_Hero().Count)
            {
                SingletonMB<MessageBoxManager>.Instance.Show(
                    PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE,
                    PParamData_One._ID_TextTable.T_MB_MESSAGE_CANT_CREATE_HERO_ANYMORE,
                    eMessageBox.OK,
                    "SndUI_Popup_01"
                );

                return;
            }

            HeroShapeData HIDX = new HeroShapeData();
            // The shape data carries the connected hero index, and DescriptionToHeroShapeData
            // fills in the rest from the current customizing.
            HIDX.HIDX = (int)Account.Instance.ConnectedHeroIdx;
            CustomizingDNAValueConverter.DescriptionToHeroShapeData(_GetCustomizing(), HIDX);

            // The first character creation on an account is tracked once, then recorded in the
            // account flag so it is not sent again.
            if (Account.Instance.readFlag(DBFlagPerAccount.FLAG_FirstCharacterCreation) == false)
            {
                HiveTracking.send("Character Creation");
                Account.Instance.writeFlagAndSendPacket(DBFlagPerAccount.FLAG_FirstCharacterCreation, true);
            }
            byte multyPlayCount = 0;

            multyPlayCount = 100;
            
            Manager.Instance.ShowNetworkResponse();
            Interface.sender<IContentsSender>().ReqCreateHero(HiveMain.PlayerInfo.playerIDText, Account.Instance.AccountIDX,
                Account.Instance.LoginKey, (int)_new_hero_data.HeroID,
                _new_hero_data.Name, _new_hero_data.Alliance, multyPlayCount, HIDX, onCreateHero);
        }

        /// <summary>
        /// Maps the result of Utility.CheckString to a popup and returns false; EXCEPTION returns
        /// false without a popup, and any result not listed returns true.
        /// </summary>
        private bool _checkNameAndNotify(string name)
        {
            CheckValidString error = CheckValidString.CHECK_EMPTY;
            error = Utility.CheckString(name, (CheckValidString)32159);

            string title = String.Empty;
            string desc = String.Empty;

            switch (error)
            {
            case CheckValidString.CHECK_EMPTY:
                title = StringTable.GetString(14835);
                desc = StringTable.GetString(203897);

                SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01");
                return false;
            case CheckValidString.CHECK_SPACE: 
                title = StringTable.GetString(14835);
                desc = StringTable.GetString(203898);

                SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01");
                return false;
            case CheckValidString.CHECK_NUMBER_ON_FIRST:
                title = StringTable.GetString(14835);
                desc = StringTable.GetString(112262);

                SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01");
                return false;
            // Special characters and em-size characters share one message.
            case CheckValidString.CHECK_SPECIAL_CHARACTER:
            case CheckValidString.CHECK_EM_SIZE_CHARACTER:
                title = StringTable.GetString(14835);
                desc = StringTable.GetString(112266);

                SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01");
                return false;
            case CheckValidString.CHECK_VALID_RANGE:
                title = StringTable.GetString(14835);
                desc = StringTable.GetString(316969);

                SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01");
                return false;
            case CheckValidString.CHECK_MAXIMUM_NICKNAME_LENGTH:
                SingletonMB<MessageBoxManager>.Instance.Show(
                    StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE),
                    StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_NICNAME_LENGTH_OVERFLOW),
                    eMessageBox.OK,
                    "SndUI_Popup_01"
                );
                return false;
            case CheckValidString.CHECK_GUILDNAME_MINIMUM_LENGTH:
                SingletonMB<MessageBoxManager>.Instance.Show(
                    StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE),
                    StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_GUILD_MSG_NEED_NAME),
                    eMessageBox.OK,
                    "SndUI_Popup_01"
                );
                return false;
            // Both bad-word results show the same cannot-create message.
            case CheckValidString.CHECK_BAD_WORD:
            case CheckValidString.CHECK_NAME_BAD_WORD:
                SingletonMB<MessageBoxManager>.Instance.Show(
                    StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE),
                    StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_CANT_CREATE_BADNAME),
                    eMessageBox.OK,
                    "SndUI_Popup_01"
                );
                return false;
            case CheckValidString.CHECK_VALID_LANGUAGE:
                title = StringTable.GetString(14835);
                desc = StringTable.GetString(203899);

                SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01");
                return false;
            case CheckValidString.CHECK_HAS_WHITE_SPACE_CHARACTER:
                SingletonMB<MessageBoxManager>.Instance.Show(
                    StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE),
                    StringTable.GetString(PParamData_One._ID_TextTable.T_MB_FRIEND_SEARCH_ERROR_USESPACE),
                    eMessageBox.OK,
                    "SndUI_Popup_01"
                );
                return false;
            case CheckValidString.CHECK_COMPLETION_TYPE:
                SingletonMB<MessageBoxManager>.Instance.Show(
                    StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE),
                    StringTable.GetString(PParamData_One._ID_TextTable.T_MB_FRIEND_SEARCH_ERROR_SPECIALCHARACTERS),
                    eMessageBox.OK,
                    "SndUI_Popup_01"
                );
                return false;
            case CheckValidString.EXCEPTION:
                return false;
            default:
                break;
            }

            return true;
        }

        /// <summary>
        /// Builds the model of an owned hero from its server data: shape DNA, helmet, wing and
        /// valid costumes. It then plays SELECT, or a costume motion, before looping N_IDLE.
        /// </summary>
        private void _createDisplayHero(HeroSimpleData2 hero_data)
        {
            if (null == hero_data)
            {
                Logger.error("히어로 데이터 없음.");
                return;
            }

            hero_data.Normalize();

            // The previous model is removed through UnitManager before the new one is made.
            if (Ref.check(_display_hero))
            {
                Singleton<UnitManager>.Instance.disappear(_display_hero.get().getHandle());
                _display_hero = null;
            }

            // A hero type missing from the hero table is logged and no new model is made.
            if (null == PParam.Instance.GetData_Hero(hero_data.PParamID))
            {
                Logger.error("현재 PParam에서 히어로 데이터를 찾을 수 없음, {0}/{1}", hero_data.PParamID, hero_data.HeroName);
                return;
            }

            int helmetViewOption = Options.GetOptionValue(PParamData_One.GameOptionType.Option_Game_HelmetView);
            // A helmet view option value of 1 shows helmets.
            bool showHelmet = (helmetViewOption == 1) ? true : false;

            // Missing visibility data is filled from the local helmet, wing and second class dress
            // options; existing data is kept as it is.
            if (hero_data.HeroVisibleData == null)
            {
                hero_data.HeroVisibleData = new HeroVisibleData();
                hero_data.HeroVisibleData.ShowHelmet = (byte)helmetViewOption;
                hero_data.HeroVisibleData.ShowWing = (byte)Options.GetOptionValue(PParamData_One.GameOptionType.Option_Game_WingView);
                hero_data.HeroVisibleData.ShowSecondClassDress = (byte)Options.GetOptionValue(PParamData_One.GameOptionType.Option_Game_SecondClassDressView);
            }

            _display_hero = UnitCreator.createSimpleHero(hero_data, true, false, showHelmet, (UnitRef unit) => { });
            if (false == Ref.check(_display_hero))
            {
                Logger.error("히어로 유닛 생성 실패, UnitIdx:{0}/{1}", hero_data.HIDX, hero_data.HeroName);
                return;
            }

            // The stored shape is applied as a DNA description. Its callback first shows the
            // customized hair, then hides it again for each equipped item with SubCategory 4 when
            // helmets are shown.
            _display_hero.get().ReservedDNADescription(CustomizingDNAValueConverter.HeroShapeDataToDescription(hero_data.HeroShapeData), () =>
            {
                //아머 셋 적용전에
                _display_hero.get().HelmetViewInfo.IsViewCustomizingHair = true;
                if (showHelmet)
                {
                    for (int i = 0; i < hero_data.EquippedItemList.Count; ++i)
                    {
                        if (PParam.Instance.GetData_Item(hero_data.EquippedItemList[i].PParamID).SubCategory == 4)
                        {
                            _display_hero.get().HelmetViewInfo.IsView = showHelmet;
                            _display_hero.get().HelmetViewInfo.PParamID = (PParamData_One._ID_Item)hero_data.EquippedItemList[i].PParamID;
                            _display_hero.get().HelmetViewInfo.IsViewCustomizingHair = false;
                            ItemHelper.equipItem(_display_hero, (PParamData_One._ID_Item)hero_data.EquippedItemList[i].PParamID, false);
                        }
                    }
                }
            });
            // Positioning, camera lookup and parenting happen here, after the DNA request has been
            // made.
            _setupHeroAfterCreated();
            _display_hero.get().enableBaseDynamicBones();

            // The wing is shown only when the wing option is 1 and the hero has one equipped.
            if (Options.GetOptionValue(PParamData_One.GameOptionType.Option_Game_WingView) == 1 && hero_data.EquippedWingData != null)
                Wing.EquipWingObject(_display_hero, (PParamData_One._ID_WingInfo)hero_data.EquippedWingData.PParamID);

            // Costumes not valid for this model are filtered out before equipping.
            List<CostumeData> validList = Costume.ConvertValidCostumeData(_display_hero, hero_data.EquippedCostumeList);
            
            // Without valid costumes the usual SELECT entry plays, then N_IDLE loops.
            if (validList.Count == 0)
            {
                _display_hero.get().playAni("SELECT");
                _display_hero.get().nextAni("N_IDLE", true);
                return;
            }
            bool isCostumeMotion = false;

            for (int i = 0; i < validList.Count; ++i)
            {
                PParamData_One.Data_CostumeInfo costumeData = PParam.Instance.GetData_CostumeInfo(validList[i].PParamID);
                if (costumeData == null)
                {
                    // A costume ID with no costume info is logged and skipped so the others still
                    // equip.
                    Logger.error("Skip invalid equipped costume. HIDX:{0}, CostumeIdx:{1}, PParamID:{2}", hero_data.HIDX, validList[i].CostumeIdx, validList[i].PParamID);
                    continue;
                }

                System.Action exitCallback = null;
                // 착용하자마자 모션을 하는 코스튬이면 N_IDLE 모션을 못하게 막는다
                if (costumeData.Type == 2)
                {
                    isCostumeMotion = true;
                    exitCallback = () =>
                    {
                        // 모델 회전을 해제해준다
                        _display_hero.get().Model.transform.localRotation = Quaternion.identity;
                        
                        _display_hero.get().playAni("COSTUME_MOTION");
                        _display_hero.get().nextAni("N_IDLE", true);
                    };
                }

                // 코스튬 장착
                Costume.EquipCostume(
                    validList[i].PParamID,
                    hero_data.EquippedItemList,
                    _display_hero,
                    true,
                    validList[i].EnchantLevel,
                    true,
                    exitCallback);
            }
            if (isCostumeMotion == false)
            {
                _display_hero.get().playAni("SELECT");
                _display_hero.get().nextAni("N_IDLE", true);
            }
        }

        /// <summary>
        /// Builds the lobby preview for an unowned hero type with a default face preset and the
        /// alliance's lobby head piece.
        /// </summary>
        private void _createDisplayHero(PParamData_One._ID_Hero hero_id)
        {
            // With no alliance chosen it returns before the previous model is removed.
            if(Account.Instance.CurrentAlliance == AllianceType.None)
                return;

            if (Ref.check(_display_hero))
            {
                Singleton<UnitManager>.Instance.disappear(_display_hero.get().getHandle());
                _display_hero = HeroRef.Null;
            }
            
            // Dormant accounts end up with no model: the old one is removed and no new one is
            // made.
            if(_isDormancyAccount)
                return;

            _display_hero = UnitCreator.createLobbyHero(hero_id, true, (UnitRef unit) => { }, () => { });
            if (false == Ref.check(_display_hero))
            {
                Logger.error("히어로 유닛 생성 실패, hero_id:{0}", hero_id);
                return;
            }

            // Face preset 1 of the Create_Det_Face widget is applied. Its callback equips the head
            // piece after the DNA is set.
            _display_hero.get().ReservedDNADescription(CustomizingDNAValueConverter.GetDNADescription((int)PParamData_One._ID_Widget.Create_Det_Face, 1), () =>
                {
                    // The head piece is looked up by _selected_hero_id, which _clickedHeroSlot
                    // sets before calling this overload.
                    PParamData_One.Data_Hero heroData = PParam.Instance.GetData_Hero((int)_selected_hero_id);
                    List<PParamData_One.Data_Item> headList = PParam.FindDataList(PParam.Instance.GetAllData_Item(), v => v.EquipHero == heroData.ID);
                    
                    // Arkand takes the _1 head prefab and any other alliance the _2 prefab.
                    string lobbyHeadPrefabName = Account.Instance.CurrentAlliance == AllianceType.Arkand ?
                        heroData.Lobby_Head_Alliance_1 : heroData.Lobby_Head_Alliance_2;
                    
                    // The item is matched by SubCategory 4 and the prefab name. Without a match,
                    // the element ID falls back to the model's HeroID, and no helmet item ID is
                    // recorded.
                    PParamData_One.Data_Item lobbyHeadItem = headList.Find(v => v.SubCategory == 4 && v.PrefabName == lobbyHeadPrefabName);
                    
                    EquipElementInfo headElementInfo = new EquipElementInfo() {                                        
                        prefabName = lobbyHeadPrefabName,
                        elementID = (lobbyHeadItem == null) ? (int)_display_hero.get().HeroID : lobbyHeadItem.ID,
                        equipType = DisplayEquipType.Head,
                        isDefaultItem = false,
                    };
                    if (lobbyHeadItem != null)
                        _display_hero.get().HelmetViewInfo.PParamID = (PParamData_One._ID_Item)(lobbyHeadItem.ID);
                    ItemHelper.equipItem(_display_hero, headElementInfo, false);
                }
            );

            _setupHeroAfterCreated();
             
            _display_hero.get().playAni("SELECT");
            _display_hero.get().nextAni("N_IDLE", true);   
        }
        
        /// <summary>
        /// Places a new model at the registered start point, keeps it animating, hooks camera
        /// lookup to the current camera, and parents it under the scene root.
        /// </summary>
        private void _setupHeroAfterCreated()
        {
            // Without a start point, the model stands at the origin facing Vector3.back.
            Area start_point = Singleton<AreaManager>.Instance.getStartPoint(AllianceType.None);
            Vector3 start_point_pos = Vector3.zero;
            Vector3 start_point_dir = Vector3.back;
            if (null != start_point)
            {
                start_point_pos = start_point.getPosition();
                start_point_dir = start_point.getDirection();
            }
            
            _display_hero.get().setPosition(start_point_pos);
            _display_hero.get().setDirection(start_point_dir);
            _display_hero.get().enableAlwaysAnimate();

            // The effector's camera lookup is bound to the current camera object; update's
            // look-follow toggle works through this effector.
            UnitBoneEffector effector = _display_hero.get().attachBoneEffector();
            if (null != effector)
                effector.enableCameraLookupFeature(CameraAnchor.Instance.CurrentCamera.gameObject, 0);

            _display_hero.get().setParent(_character_scene_root);

            // Makes update skip one frame before it reads animation times on this model.
            _skipFirstFrame = true;
        }

        /// <summary>
        /// Starts a fresh draft for a hero type with an empty name and the account's current
        /// alliance.
        /// </summary>
        private void _refreshNewHeroData(PParamData_One._ID_Hero hero_id)
        {
            PParamData_One.Data_Hero heroData = PParam.Instance.GetData_Hero((int)hero_id);

            _new_hero_data = new NewHeroData();
            _new_hero_data.HeroID = hero_id;
            _new_hero_data.Name = string.Empty;
            _new_hero_data.Alliance = Account.Instance.CurrentAlliance;
        }

        /// <summary>
        /// Converts the current customizing into shape data and sends it for the selected hero. On
        /// success it stores the shape locally, leaves customizing and refreshes the list.
        /// </summary>
        private void _changeShape()
        {
            HeroShapeData HIDX = new HeroShapeData();
            HIDX.HIDX = (int)Account.Instance.ConnectedHeroIdx;
            CustomizingDNAValueConverter.DescriptionToHeroShapeData(_GetCustomizing(), HIDX);

            Manager.Instance.ShowNetworkResponse();
            Interface.sender<IContentsSender>().ReqChangeShapeData(HiveMain.PlayerInfo.playerIDText, Account.Instance.LoginKey, _selected_hero_idx, HIDX, (ResChangeShapeData ResChangeShapeData) => {
                Manager.Instance.HideNetworkResponse();
                SharedWeb.Error_ContetntsServer result = ResChangeShapeData.ErrorResult;

                switch (result)
                {
                case SharedWeb.Error_ContetntsServer.SUCCESS:
                    HeroSimpleData2 hero_data = Account.Instance.CurrentHeroList.Find(x => x.PParamID == (int)_selected_hero_id);
                    // The pending shape-change flag is cleared so the UI no longer offers the
                    // change for this hero.
                    if (dicHeroChangeData.ContainsKey(_selected_hero_id))
                    {
                        dicHeroChangeData[_selected_hero_id].IsOwnerShapeDataChange = false;
                    }
                    
                    // The new shape is stored on the hero's local data, so rebuilding the model
                    // shows it without fetching data again.
                    hero_data.HeroShapeData = CustomizingDNAValueConverter.DescriptionToHeroShapeData(_GetCustomizing().GetDNADescription());

                    _character_ui.RemoveTempCustomingData();
                    _character_ui.LeaveCharacterCustomizing();
                        
                    // The selected type is reset, then _refreshHeroList selects the latest hero
                    // again and rebuilds its model.
                    _selected_hero_id = (PParamData_One._ID_Hero)0;
                    _refreshHeroList(false);

                    break;

                case SharedWeb.Error_ContetntsServer.FAILED_DURING_MAINTENANCE:
                    MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, ResChangeShapeData.ErrorResult, PParamData_One._ID_TextTable.T_MB_DURING_MAINTENANCE_GOTO_TITLE, () => {
                        MaintenancePopup.gotoTitle();
                    });
                    break;

                case SharedWeb.Error_ContetntsServer.FAILED_IN_BLACK_LIST:
                    MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, ResChangeShapeData.ErrorResult, PParamData_One._ID_TextTable.T_MESSAGE_BOX_BLOCKED_USER, () => {
                        MaintenancePopup.gotoTitle();
                    });
                    break;

                case SharedWeb.Error_ContetntsServer.FAILED_DUPLICATION_LOGIN:
                    MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result, PParamData_One._ID_TextTable.T_DUPLILOGIN_POPUP_DESC2, () =>
                    {
                        MaintenancePopup.gotoTitle();
                    });
                    break;

                default:
                    MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, ResChangeShapeData.ErrorResult, PParamData_One._ID_TextTable.T_MB_FAILED_CHANGE_SHAPE, () =>
                    {
                        return;
                    });
                    break;
                }
            });
        }

        /// <summary>
        /// Switches the UI to alliance select and hides the loading screen after a 0.5 second
        /// timer.
        /// </summary>
        private void _returnAllianceSelectUI()
        {
            _character_ui.Setup(CharacterSelectUI.Mode.AllianceSelect);

            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(0.5f, () =>
            {
                if (SingletonMB<Loading>.Instance != null)
                {
                    SingletonMB<Loading>.Instance.Hide();
                }
                else
                {
                    Logger.error("Loading.Instance가 null 이다!!!");
                }
            });
        }

        /// <summary>
        /// Sets up the UI mode, hides loading, picks the hero to show and sets up the account
        /// selector and dormancy state; it may also start the game at once. isFirst allows the
        /// alliance intro on first entry.
        /// </summary>
        private void _refreshHeroList(bool isFirst)
        {
            // A null hero list or UI falls back to alliance select so the loading screen is still
            // hidden.
            if (Account.Instance.CurrentHeroList == null)
            {
                Logger.error("_refreshHeroList가 호출 되었는데 Account.Instance.HeroList = Null 이다.");
                _returnAllianceSelectUI();
                return;
            }

            if (_character_ui == null)
            {
                Logger.error("_refreshHeroList가 호출 되었는데 _character_ui = Null 이다.");
                _returnAllianceSelectUI();
                return;
            }

            // A first entry with no heroes, outside pre-reserve mode and for an active account,
            // starts alliance select, through the intro cutscene unless Main.IntroSkip is set.
            if (_isPreReserveCharacter == false && Account.Instance.CurrentHeroList.Count == 0 && isFirst == true && _isDormancyAccount == false)
            {
                if (Main.IntroSkip)
                {
                    _returnAllianceSelectUI();
                }
                else
                {
                    // Any failure to load or wire the cutscene falls back to the plain alliance
                    // select UI.
                    GameObject cutsceneObject = SingletonMB<ResourceManager>.Instance.Load("Cutscene/Prefabs/AllianceSelect_Cutscene") as GameObject;
                    if (cutsceneObject == null)
                    {
                        Logger.error("_refreshHeroList가 호출 되었는데 Cutscene/Prefabs/AllianceSelect_Cutscene 컨씬 프리펩 로드에 실패했다.");
                        _returnAllianceSelectUI();
                        return;
                    }

                    GameObject cutsceneParent = Utility.findChild(cutsceneObject, "CutsceneManager");

                    if (cutsceneParent == null)
                    {
                        _returnAllianceSelectUI();

                        return;
                    }

                    CutsceneManager cutsceneManager = cutsceneParent.GetComponent<CutsceneManager>();
                    Cutscene cutscene = cutsceneObject.GetComponentInChildren<Cutscene>(true);

                    cutsceneManager.AddCutScene(cutscene);
                    cutscene.Start();
                    // The alliance select UI is set up only after the cutscene's completion
                    // callback.
                    cutsceneManager.Play_CharacterSelect("AllianceSelect_Cutscene", ()=> {
                        _character_ui.Setup(CharacterSelectUI.Mode.AllianceSelect);
                    }, true);
                }
            }
            else
            {
                _character_ui.Setup(CharacterSelectUI.Mode.HeroSelect);

                if(_isPreReserveCharacter == true)
                {
                    // Pre-reserve mode shows the event popup on top of hero select.
                    _character_ui.ShowEventPopup();
                }
                
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(0.5f, () =>
                {
                    if (SingletonMB<Loading>.Instance != null)
                    {
                        SingletonMB<Loading>.Instance.Hide();
                    }
                    else
                    {
                        Logger.error("Loading.Instance가 null 이다!!!");
                    }
                });
            }



            PParamData_One._ID_Hero hero_id = (PParamData_One._ID_Hero)0;
            String heroNameText = String.Empty;

            // Preference order: the last selected HIDX, then the first hero in the list, then an
            // unowned Warrior slot.
            HeroSimpleData2 hero_data = Account.Instance.CurrentHeroList.Find(x => x.HIDX == _lastest_selected_hero_idx);
            if (null != hero_data)
            {
                hero_id = (PParamData_One._ID_Hero)HeroPParamCompat.ResolveHeroPParamID(hero_data.PParamID);
                heroNameText = hero_data.HeroName;
                
                _state = State.Select_Opened;
            }
            else if (Account.Instance.CurrentHeroList.Count > 0)
            {
                hero_id = (PParamData_One._ID_Hero)HeroPParamCompat.ResolveHeroPParamID(Account.Instance.CurrentHeroList[0].PParamID);
                heroNameText = Account.Instance.CurrentHeroList[0].HeroName;

                _state = State.Select_Opened;
            }
            else
            {

                hero_id = PParamData_One._ID_Hero.H_Warrior;
                heroNameText = StringTable.GetString((int)PParam._Table_ID.Hero, (int)PParam_Hero._Column.Name, (int)hero_id);
                _state = State.Select_Closed;
            }

            HeroChangeData changeData = null;
            if (dicHeroChangeData.ContainsKey(hero_id))
            {
                changeData = dicHeroChangeData[hero_id];
            }

            // The UI is told first, then _clickedHeroSlot builds the model and may set _state
            // again from ownership.
            _character_ui.select(hero_id, _state, changeData);
            _clickedHeroSlot(hero_id);

            if (_showAccountSelector == true)
            {
                // The server name comes from the server list table row matching the account's
                // service group and the region's server ID; without a row it stays empty and an
                // error is logged.
                string serverGroupID = Account.Instance.CurrentRegionData.HiveServerID;
                PParamData_One.Data_ServerListInfo serverListInfo = PParam.GetServerListInfoData(Account.Instance.CurrentAccountData.ServiceGroupID, serverGroupID);
                string serverName = string.Empty;

                if (serverListInfo == null)
                {
                    Logger.error("Data_ServerListInfo가 테이블에 존재 하지 않는다. ServiceGroupID = {0}", Account.Instance.CurrentAccountData.ServiceGroupID);
                }
                else
                {
                    serverName = StringTable.GetString((int)PParam._Table_ID.ServerListInfo, 0, serverListInfo.Index);
                }

                _character_ui.SetAccountSelectorServerName(serverName);

                // The representation control appears only for accounts with heroes.
                if(Account.Instance.CurrentAccountData.HeroList.Count == 0)
                {
                    _character_ui.SetRepresentationAccount(false);
                }
                else
                {
                    _character_ui.SetRepresentationAccount(true);
                    
                    // When no representation account has been set, a popup asks for one, and its
                    // OK sends the request for the current account.
                    if(Account.Instance.RepresentationAccountIDX == 0)
                    {
                        MessageBox msb = SingletonMB<MessageBoxManager>.Instance.Show(
                            PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE,
                            PParamData_One._ID_TextTable.T_MB_MESSAGE_MAIN_SLOT_01,
                            eMessageBox.OK,
                            "SndUI_Popup_01"
                        );
                        msb.setButtonInfo(MessageBox.ButtonType._1, _ReqRepresentationAccount);
                    }
                    else
                    {
                        _character_ui.SetupRepresentationAccount(_isRepresentationAccount);
                    }
                }
                
                
            }

            if (_isDormancyAccount == true)
            {
                _character_ui.changeActionMode(CharacterSelectUI.ActionButtonMode.DormancyAccount);

                // ActiveState 1 starts recovery at once; ActiveState 2 re-enables the action
                // button and shows the locked widget.
                if (Account.Instance.CurrentAccountData.ActiveState == 1)
                {
                    _RecoveryDormancy();
                }
                else if (Account.Instance.CurrentAccountData.ActiveState == 2)
                {
                    _character_ui.SetEnableActionButton(true, false); 
                    _character_ui.SetDormancyAccountState(WigDormancyAccount.State.Lock);
                }
            }
            else
            {
                _character_ui.SetDormancyAccountState(WigDormancyAccount.State.Complete);
            }


            if (Main.AutoGameStart == true)
            {
                // With AutoGameStart on, the action is triggered right after selection;
                // _clickedAction lets it past the slot lock.
                _clickedAction();
            }
        }
        /// <summary>
        /// Called when the UI returns to hero select. It picks the hero by the same order as
        /// _refreshHeroList, without setting up the UI or hiding loading.
        /// </summary>
        void _OnModeChangedHeroSelect()
        {
            PParamData_One._ID_Hero hero_id = (PParamData_One._ID_Hero)0;
            String heroNameText = String.Empty;

            HeroSimpleData2 hero_data = Account.Instance.CurrentHeroList.Find(x => x.HIDX == _lastest_selected_hero_idx);
            if (null != hero_data)
            {
                hero_id = (PParamData_One._ID_Hero)HeroPParamCompat.ResolveHeroPParamID(hero_data.PParamID);
                heroNameText = hero_data.HeroName;
                _state = State.Select_Opened;
            }
            else if (Account.Instance.CurrentHeroList.Count > 0)
            {
                hero_id = (PParamData_One._ID_Hero)HeroPParamCompat.ResolveHeroPParamID(Account.Instance.CurrentHeroList[0].PParamID);
                heroNameText = Account.Instance.CurrentHeroList[0].HeroName;
                _state = State.Select_Opened;
            }
            else
            {
                hero_id = PParamData_One._ID_Hero.H_Warrior;
                heroNameText = StringTable.GetString((int)PParam._Table_ID.Hero, (int)PParam_Hero._Column.Name, (int)hero_id);
                _state = State.Select_Closed;
            }

            HeroChangeData changeData = null;
            if (dicHeroChangeData.ContainsKey(hero_id))
            {
                changeData = dicHeroChangeData[hero_id];
            }

            _character_ui.select(hero_id, _state, changeData);
            _clickedHeroSlot(hero_id);
        }
        #endregion

        #region Set Customizing
        /// <summary>
        /// PreReserve is used for creation in pre-reserve mode, Create for normal creation and
        /// Change for reshaping an owned hero.
        /// </summary>
        public enum CustomizingMode
        {
            Create,
            Change,
            PreReserve,
        }

        /// <summary>
        /// Turns the display hero into the customizing subject: camera lookup off, customizing
        /// camera, UI setup, customizing animations, and the default armor set. The stored DNA is
        /// applied once equipping ends.
        /// </summary>
        void _InitCharacterCustomizing(CustomizingMode mode)
        {
            // Stops here when no valid display hero exists, since _GetCustomizing returns null
            // then.
            if (_GetCustomizing() == null)
                return;

            _display_hero.get().getBoneEffector().SetUseCameraLookup(false);
            CameraAnchor.Instance.changeMode(_selected_hero_id, CameraMode.Customzing);
            CameraAnchor.Instance.GetCameraOffset<CameraOffset_Customizing>().SetTarget(_display_hero);
            _character_ui.InitCharacterCustomizing(mode, _GetCustomizing());

            _display_hero.get().ChangeAnimatorController();
            _display_hero.get().playAni("IDLE_customizing_start", false, 1f, false);
            _display_hero.get().nextAni("IDLE_customizing_loop", true);
            // gotoAndromeda is paired with returnFromAndromeda in the equip-done callback below.
            _display_hero.get().gotoAndromeda();
            
            // The weapon and its enchant effect are hidden during customizing.
            _display_hero.get().SetVisibleWeapon(false);
            _display_hero.get().DetachWeaponEnchantFX();
            _EquipDefaultSetItem(() =>
            {
                _display_hero.get().returnFromAndromeda();
                _display_hero.get().ApplyDNADNADescription();
            });
            
            _display_hero.get().HelmetViewInfo.IsViewCustomizingHair = true;
        }
        /// <summary>
        /// 캐릭터 커스터마이징 진입시 호출
        /// </summary>
        void _OnChangeModeCharacterCreate()
        {
            // Pre-reserve mode opens creation in PreReserve customizing mode; otherwise Create
            // mode is used.
            if (_isPreReserveCharacter)
            {
                _InitCharacterCustomizing(CustomizingMode.PreReserve);
            }
            else
            {
                _InitCharacterCustomizing(CustomizingMode.Create);
            }
        }
        /// <summary>
        /// 캐릭터 커스터마이징 체인지 모드 진입시 호출
        /// </summary>
        void _OnShapeChangeClick()
        {
            // Entering Creation makes back leave customizing and return to hero select.
            _state = State.Creation;
            _InitCharacterCustomizing(CustomizingMode.Change);
        }

        /// <summary>
        /// Opens a rename popup. Confirm validates the name and sends the change, then updates both
        /// hero lists and the change flags on success.
        /// </summary>
        void _OnClickChangeName()
        {
            MessageBoxConfirmString msg = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxConfirmString>(
                PParamData_One._ID_TextTable.ITEM_RENAMETICKET_POPUP_NOTICE, 
                PParamData_One._ID_TextTable.ITEM_RENAMETICKET_POPUP_EXPLAIN,
                eMessageBox.ConfirmString);
            msg.SetDefaultString(StringTable.GetString(PParamData_One._ID_TextTable.ITEM_RENAMETICKET_POPUP_EDITOR_NOTICE));
            msg.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
            {
                HeroSimpleData2 hero_data = Account.Instance.CurrentHeroList.Find(x => x.PParamID == (int)_selected_hero_id);
                string newHeroName = msg.GetConfirmString();

                // Keeping the current name is refused unless a rename is required.
                if(dicHeroChangeData[_selected_hero_id].IsRequireOwnerHeroNameChange == false && hero_data.HeroName.Equals(newHeroName))
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParamData_One._ID_TextTable.ITEM_RENAMETICKET_POPUP_CANT_USE_NAMECURRENT), eMessageBox.OK, "SndUI_Popup_01");
                    return;
                }

                if (_checkNameAndNotify(newHeroName) == false)
                    return;

                Manager.Instance.ShowNetworkResponse();
                Interface.sender<IContentsSender>().ReqChangeHeroName(HiveMain.PlayerInfo.playerIDText, 
                    Account.Instance.LoginKey, _selected_hero_idx, newHeroName, (SharedWeb.ResChangeHeroName result) => 
                {
                    Manager.Instance.HideNetworkResponse();
                    SharedWeb.Error_ContetntsServer error = result.ErrorResult;
                    if(error == SharedWeb.Error_ContetntsServer.SUCCESS)
                    {
                        // Releasing RequireChangeNameClickLockName lets _SelectAniElapsed
                        // re-enable the action button on later selections.
                        ClickLock.Unlock("RequireChangeNameClickLockName");
                        hero_data.HeroName = newHeroName;
                        dicHeroChangeData[_selected_hero_id].IsOwnerHeroNameChange = false;
                        dicHeroChangeData[_selected_hero_id].IsRequireOwnerHeroNameChange = false;

                        // The raw HeroData entries are also updated, so a later _InitData rebuild
                        // keeps both name flags false.
                        List<SharedWeb.HeroData> herolist = Account.Instance.CurrentAccountData.HeroList;
                        for (int i = 0; i < herolist.Count; i++)
                        {
                            if (herolist[i].HIDX == _selected_hero_idx)
                            {
                                herolist[i].IsDuplicateHeroName = false;
                                herolist[i].IsOwnerHeroNameChange = 0;
                            }
                        }

                        // The hero is reselected with its cleared flags, and the action button is
                        // enabled directly.
                        _character_ui.select(_selected_hero_id, State.Select_Opened, dicHeroChangeData[_selected_hero_id]);
                        _character_ui.SetEnableActionButton(true, false);

                        SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParamData_One._ID_TextTable.ITEM_RENAMETICKET_POPUP_USE_SUCCESS), eMessageBox.OK, "SndUI_Popup_01");
                    }
                    else
                    {
                        PacketResult.ShowErrorResult(error, null);
                    }
                });
            });
            msg.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
            // The input length limit is applied once the popup has finished opening.
            msg.SetCallbackOpenFinished(() =>
                {
                    msg.SetLimitConfirmString(Config.NickNameLimit);
                });
        }


        /// <summary>
        /// Asks the server whether the hero can be deleted, showing a popup for each failure kind;
        /// _OnClickCharacterDelete continues only when the callback receives true.
        /// </summary>
        private void _IsCharacterDeletable(long heroIDX, Action<bool> callback)
        {
            Manager.Instance.ShowNetworkResponse();

            Interface.sender<IContentsSender>().ReqCheckDeleteHero(HiveMain.PlayerInfo.playerIDText, Account.Instance.AccountIDX, Account.Instance.LoginKey, heroIDX, (SharedWeb.Error_ContetntsServer result_code) =>
            {
                Manager.Instance.HideNetworkResponse();
           
                switch (result_code)
                {
                    case SharedWeb.Error_ContetntsServer.SUCCESS:
                        if (callback != null)
                        {
                            callback(true);
                        }
                        
                        break;
    
                    case SharedWeb.Error_ContetntsServer.FAILED_LOGINKEY:
                        // An invalid login key, maintenance, a black list entry or a duplicate
                        // login sends the player to title after the popup.
                        MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result_code, PParamData_One._ID_TextTable.T_MB_INVALID_LOGIN_KEY, () =>
                        {
                            MaintenancePopup.gotoTitle();
                        });
                        break;
    
                    case SharedWeb.Error_ContetntsServer.FAILED_DURING_MAINTENANCE:
                        MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result_code, PParamData_One._ID_TextTable.T_MB_DURING_MAINTENANCE_GOTO_TITLE, () =>
                        {
                            MaintenancePopup.gotoTitle();
                        });
                        break;
    
                    case SharedWeb.Error_ContetntsServer.FAILED_IN_BLACK_LIST:
                        MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result_code, PParamData_One._ID_TextTable.T_MESSAGE_BOX_BLOCKED_USER, () =>
                        {
                            MaintenancePopup.gotoTitle();
                        });
                        break;
                    
                    case SharedWeb.Error_ContetntsServer.FAILED_INFORMATION_REMAINS:
                        MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result_code, PParamData_One._ID_TextTable.T_CHARACTER_NOT_DELETE_REASON, () =>
                        {
                            return;
                        });
                        break;

                    // 캐릭터 삭제 가능 시간까지 남았으면,
                    case SharedWeb.Error_ContetntsServer.FAILED_HERO_DELETE_TIME_NOT_REACHED:
                        SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), "未到删除时间，暂时无法删除角色。", eMessageBox.OK, "SndUI_Popup_01");
                        break;

                    case SharedWeb.Error_ContetntsServer.FAILED_DUPLICATION_LOGIN:
                        MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result_code, PParamData_One._ID_TextTable.T_DUPLILOGIN_POPUP_DESC2, () =>
                        {
                            MaintenancePopup.gotoTitle();
                        });
                        break;

                    default:
                        MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, result_code, PParamData_One._ID_TextTable.T_MB_CANNOT_DELETE_HERO, () =>
                        {
                            return;
                        });
                        break;
                    }

                if (callback != null)
                {
                    callback(false);
                }
            });
            
        }

        /// <summary>
        /// Two-step confirmation: a yes/no box, then a box that asks the player to type a random
        /// six-digit code before _requestDeleteCharacter runs.
        /// </summary>
        private void _CharacterDelete(HeroSimpleData2 deleteHeroSimpleData)
        {
            MessageBox msg = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(298937), StringTable.GetString(298938), eMessageBox.YesNo);
            
            msg.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES), () =>
            {
                // Range's upper bound is exclusive for ints, so the code is 0 to 999999, and D6
                // pads it, so 42 is shown as 000042.
                int randomNumber = UnityEngine.Random.Range(0, 1000000);
                string findNumber = string.Format("{0:D6}", randomNumber);

                MessageBoxConfirmString msbConfirmstring = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxConfirmString>(StringTable.GetString(298939), StringTable.GetString(298940, findNumber), eMessageBox.ConfirmString);
                msbConfirmstring.SetConfirmString(findNumber);
                msbConfirmstring.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES), () =>
                {
                    // A matching code sends the delete request; a mismatch only shows a popup and
                    // sends nothing.
                    if (msbConfirmstring.EqualsConfirmString())
                    {
                        _requestDeleteCharacter(deleteHeroSimpleData);
                    }
                    else
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(298941), StringTable.GetString(301932), eMessageBox.OK, "SndUI_Popup_01");
                    }
                });
                
                msbConfirmstring.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO), null);
            });
            
            msg.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO), null);
        }

        /// <summary>
        /// Sends the delete request. On success it removes the hero locally and, once the notice
        /// closes, updates the hero data and refreshes the list; failures show popups.
        /// </summary>
        private void _requestDeleteCharacter(HeroSimpleData2 deleteHeroSimpleData)
        {
            Manager.Instance.ShowNetworkResponse();

            Interface.sender<IContentsSender>().ReqDeleteHero(HiveMain.PlayerInfo.playerIDText, Account.Instance.AccountIDX, Account.Instance.LoginKey, deleteHeroSimpleData.HIDX, Account.Instance.CurrentAlliance, (SharedWeb.ResDeleteHero result) =>
            {
                Manager.Instance.HideNetworkResponse();

                SharedWeb.Error_ContetntsServer resultCode = result.ErrorResult;

                switch (resultCode)
                {
                    case SharedWeb.Error_ContetntsServer.SUCCESS:
                        // The hero is removed by reference from the cached list, and the slot lock
                        // is released.
                        Account.Instance.CurrentHeroList.Remove(deleteHeroSimpleData);
                        
                        ClickLock.Unlock("character_hero_clicked");
                        MessageBox msg = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(298941), StringTable.GetString(298942), eMessageBox.OK, "SndUI_Popup_01");
						
                        // Stored last-dungeon keys for this account and hero type are removed.
                        Map.RemoveLastDungeonKeyAll(Account.Instance.AccountIDX, (PParamData_One._ID_Hero)deleteHeroSimpleData.PParamID);

                        msg.SetCallbackCloseFinished(() =>
                        {
                            // The change data entry under _selected_hero_id is replaced with
                            // cleared flags.
                            dicHeroChangeData[_selected_hero_id] = new HeroChangeData();

                            // When the last hero is gone, the alliance select limits and
                            // recommendation come from the reply, the raw list becomes empty and
                            // the representation account is cleared.
                            if(Account.Instance.CurrentHeroList.Count < 1)
                            {
                                WigCharacterSelectAlliance.IslimitArkandAlliance = result.IsLimetedArkandAliiance;
                                WigCharacterSelectAlliance.IslimitBelzabueAlliance = result.IsLimetedBelzabueAliiance;
                                WigCharacterSelectAlliance.recommendAlliance = (AllianceType)result.RecommendedAlliance;

                                Account.Instance.CurrentAccountData.HeroList = new List<HeroData>();
                                if(_isRepresentationAccount == true)
                                {
                                    _isRepresentationAccount = false;
                                    Account.Instance.RepresentationAccountIDX = 0;
                                    Account.Instance.RepresentationServerGroupID = 0;
                                }
                                
                                
                            }
                            else
                            {
                                // Otherwise a new raw list is built without the deleted HIDX, so
                                // CurrentAccountData.HeroList becomes a new instance.
                                List<HeroData> newList = new List<HeroData>();
                                for (int i = 0; i < Account.Instance.CurrentAccountData.HeroList.Count; i++)
                                {
                                    if(Account.Instance.CurrentAccountData.HeroList[i].HIDX != deleteHeroSimpleData.HIDX)
                                    {
                                        newList.Add(Account.Instance.CurrentAccountData.HeroList[i]);
                                    }
                                }
                                Account.Instance.CurrentAccountData.HeroList = newList;
                            }
                            
                            
                            // isFirst is false, so an account left with no heroes does not play
                            // the intro cutscene again.
                            _refreshHeroList(false);
                        });

                        break;

                    case SharedWeb.Error_ContetntsServer.FAILED_LOGINKEY:
                        MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, resultCode, PParamData_One._ID_TextTable.T_MB_INVALID_LOGIN_KEY, () =>
                        {
                            MaintenancePopup.gotoTitle();
                        });
                        break;

                    case SharedWeb.Error_ContetntsServer.FAILED_DURING_MAINTENANCE:
                        MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, resultCode, PParamData_One._ID_TextTable.T_MB_DURING_MAINTENANCE_GOTO_TITLE, () =>
                        {
                            MaintenancePopup.gotoTitle();
                        });
                        break;

                    case SharedWeb.Error_ContetntsServer.FAILED_IN_BLACK_LIST:
                        MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, resultCode, PParamData_One._ID_TextTable.T_MESSAGE_BOX_BLOCKED_USER, () =>
                        {
                            MaintenancePopup.gotoTitle();
                        });
                        break;
                    
                    case SharedWeb.Error_ContetntsServer.FAILED_DUPLICATION_LOGIN:
                        MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, resultCode, PParamData_One._ID_TextTable.T_DUPLILOGIN_POPUP_DESC2, () =>
                        {
                            MaintenancePopup.gotoTitle();
                        });
                        break;

                    case SharedWeb.Error_ContetntsServer.FAILED_HERO_DELETE_TIME_NOT_REACHED:
                        SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), "未到删除时间，暂时无法删除角色。", eMessageBox.OK, "SndUI_Popup_01");
                        break;

                    default:
                        MaintenancePopup.ShowPopup(MessageBoxErrorLogOK.Sector.Character, resultCode, PParamData_One._ID_TextTable.T_MB_FAILED_DELETE_HERO, () =>
                        {
                            return;
                        });
                        break;
                }
            });
        }
        /// <summary>
        /// Finds the hero matching Account.Instance.CurrentHeroID, then checks with the server
        /// before showing the confirmation boxes.
        /// </summary>
        void _OnClickCharacterDelete()
        {
            HeroSimpleData2 deleteHeroSimpleData = Account.Instance.CurrentHeroList.Find(y => y.PParamID == (int)Account.Instance.CurrentHeroID);
            
            _IsCharacterDeletable(deleteHeroSimpleData.HIDX, (bool deletable) =>
            {
                if (deletable == false)
                    return;

                _CharacterDelete(deleteHeroSimpleData);
            });
        }

        /// <summary>
        /// Moves to the previous or next account with wrap-around, makes it current along with its
        /// awaken data, then reruns _InitData in refresh mode.
        /// </summary>
        private void _OnClickAccountMoveButtonCallback(AccountMove accountMove)
        {
            // Ignored while a slot selection is still holding the lock.
            if (ClickLock.IsLock("character_hero_clicked") == true)
                return;

            _isAccountChange = true;
            int serverCount = Account.Instance.AccountDataList.Count;
            // Adding the count keeps the sum positive before the modulo. With 3 accounts at
            // position 0, Prev gives (3 + 0 - 1) % 3 = 2, and Next from position 2 gives (3 + 2 +
            // 1) % 3 = 0.
            _currAccountListIdx = (serverCount + _currAccountListIdx + (int)accountMove) % serverCount;
            _currAccountListIdx = (_currAccountListIdx < 0) ? 0 : _currAccountListIdx;

            Account.Instance.CurrentAccountData = Account.Instance.AccountDataList[_currAccountListIdx];
            Account.Instance.AwakenData.AwakenLevel = Account.Instance.CurrentAccountData.AwakenLevel;
            Account.Instance.AwakenData.AwakenExp = Account.Instance.CurrentAccountData.AwakenExp;

            // Awaken experience is recalculated for the new account's awaken level before the
            // account index changes.
            PO.Logic.Account.CalculateAwakenExp(Account.Instance.CurrentAccountData.AwakenLevel);
            Account.Instance.AccountIDX = Account.Instance.CurrentAccountData.AIDX;

            // _isAccountChange is already true, so _InitData refreshes the existing UI instead of
            // loading the scene.
            _InitData();
        }

        /// <summary>
        /// Confirms making the current account the representation one, naming its server; without a
        /// server list row nothing is shown.
        /// </summary>
        private void _OnClickRepresentationAccountButtonCallback()
        {
            string serverGroupID = Account.Instance.CurrentRegionData.HiveServerID;
            PParamData_One.Data_ServerListInfo serverListInfo = PParam.GetServerListInfoData(Account.Instance.CurrentAccountData.ServiceGroupID, serverGroupID);
            
            if (serverListInfo != null)
            {
                string serverName = StringTable.GetString((int)PParam._Table_ID.ServerListInfo, 0, serverListInfo.Index);

                MessageBox msb = SingletonMB<MessageBoxManager>.Instance.Show(
                    StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                    StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_MAIN_SLOT_SELECT, serverName),
                     eMessageBox.YesNo,
                    "SndUI_Popup_01"
                );
                
                if (msb != null)
                {
                    msb.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES), _ReqRepresentationAccount);
                    msb.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO), null);
                }
            }
        }

        /// <summary>
        /// Sends the representation request for the current account and service group. On success
        /// it records both as the representation account and updates the UI; failures are only
        /// logged.
        /// </summary>
        private void _ReqRepresentationAccount()
        {
            Manager.Instance.ShowNetworkResponse();

            Interface.sender<IContentsSender>().ReqRepresentationAccount(HiveMain.PlayerInfo.playerIDText, Account.Instance.AccountIDX, Account.Instance.LoginKey,
                Account.Instance.CurrentAccountData.ServiceGroupID, (SharedWeb.Error_ContetntsServer result) =>
                {
                    Manager.Instance.HideNetworkResponse();
                    if (result == SharedWeb.Error_ContetntsServer.SUCCESS)
                    {
                        Account.Instance.RepresentationAccountIDX = Account.Instance.AccountIDX;
                        Account.Instance.RepresentationServerGroupID = Account.Instance.CurrentAccountData.ServiceGroupID;
                        _isRepresentationAccount = true;
                        _character_ui.SetupRepresentationAccount(_isRepresentationAccount);
                    }
                    else
                    {
                        Logger.error("result = {0}", result.ToString());
                    }
                }
            );
        }

        /// <summary>
        /// Applies color index 1 of each color picker entry to its makeup type on the current
        /// customizing; it skips entries while no customizing exists.
        /// </summary>
        private void _InitCustomizngColor()
        {
            Dictionary<int, PParamData_One.Data_CustomizingColorPickerInfo>.Enumerator it = PParam.Instance.GetAllData_CustomizingColorPickerInfo().GetEnumerator();
            while (it.MoveNext())
            {
                PParamData_One.MakeupDNAType type = (PParamData_One.MakeupDNAType)it.Current.Value.MakeupDNAType;
                Customizing customizing = _GetCustomizing();
                if (customizing != null)
                {
                    customizing.ChangeMakeupColor(type, (Color)CustomizingDNAValueConverter.GetColor(it.Current.Key, type, 1));
                }
            }
        }

        /// <summary>
        /// Routes a customizing widget change. The face and body preset widgets apply a whole
        /// preset, and other widgets set one face, body or makeup value.
        /// </summary>
        private void _OnChangeCustomizingValue(int widgetID, System.Type dnaType, int dnaTypeValue, float value)
        {
            // For the two preset widgets, value is the preset index passed to GetDNADescription; a
            // null description changes nothing.
            if (widgetID == (int)PParamData_One._ID_Widget.Create_Det_Type || widgetID == (int)PParamData_One._ID_Widget.Create_Det_Face)
            {
                DNADescription dnaDescription = CustomizingDNAValueConverter.GetDNADescription(widgetID, (int)value);
                if (dnaDescription != null)
                {
                    switch (widgetID)
                    {
                    // 이목구비
                    case (int)PParamData_One._ID_Widget.Create_Det_Face:
                        _SetPresetDNAValue<PParamData_One.FaceDNAType>(dnaDescription);
                        break;
                    // 체형
                    case (int)PParamData_One._ID_Widget.Create_Det_Type:
                        _SetPresetDNAValue<PParamData_One.BodyDNAType>(dnaDescription);
                        break;
                    }
                }
                return;
            }
            
            if (dnaType == typeof(PParamData_One.FaceDNAType))
            {
                PParamData_One.FaceDNAType type = (PParamData_One.FaceDNAType)dnaTypeValue;
                // Face values are passed through unchanged.
                _GetCustomizing().SetEachDNA(type, value);
            }
            else if (dnaType == typeof(PParamData_One.BodyDNAType))
            {
                PParamData_One.BodyDNAType type = (PParamData_One.BodyDNAType)dnaTypeValue;
                // Body sliders report 0 to 200, and the value is remapped into the 0 to 2 range
                // before reaching the body DNA.
                float mapTo0_2 = value.ValueReMapping(0, 200, 0, 2);

                _GetCustomizing().SetEachDNA(type, mapTo0_2);
            }
            else if (dnaType == typeof(PParamData_One.MakeupDNAType))
            {
                PParamData_One.MakeupDNAType type = (PParamData_One.MakeupDNAType)dnaTypeValue;
                
                // The makeup kind is chosen from the enum name: names containing Color set a
                // color, and names containing Index set an index.
                if(type.ToString().Contains("Color"))
                {
                    _GetCustomizing().ChangeMakeupColor(type, (Color)CustomizingDNAValueConverter.GetColor(widgetID, type, (int)value));
                }
                else if (type.ToString().Contains("Index"))
                {
                    _GetCustomizing().ChangeMakeupDNA(type, (int)value);
                }
            }
        }

        
        /// <summary>
        /// 프리셋 DNA 값 적용
        /// </summary>
        private void _SetPresetDNAValue<T>(DNADescription dnaDescription)
        {
            // Applies every entry of the enum T from the preset, skipping names that contain None
            // or Max.
            string[] typeNameList = System.Enum.GetNames(typeof(T));
            for (int i = 0; i < typeNameList.Length; ++i)
            {
                if (typeNameList[i].Contains("None") == false && typeNameList[i].Contains("Max") == false)
                {
                    if (typeof(T) == typeof(PParamData_One.FaceDNAType))
                    {
                        PParamData_One.FaceDNAType type = (PParamData_One.FaceDNAType)System.Enum.Parse(typeof(PParamData_One.FaceDNAType), typeNameList[i]);
                        _GetCustomizing().SetEachDNA(type, dnaDescription.GetEachDNA(type));
                    }
                    else if (typeof(T) == typeof(PParamData_One.BodyDNAType))
                    {
                        PParamData_One.BodyDNAType type = (PParamData_One.BodyDNAType)System.Enum.Parse(typeof(PParamData_One.BodyDNAType), typeNameList[i]);
                        _GetCustomizing().SetEachDNA(type, dnaDescription.GetEachDNA(type));
                    }
                    else if (typeof(T) == typeof(PParamData_One.MakeupDNAType))
                    {
                        PParamData_One.MakeupDNAType type = (PParamData_One.MakeupDNAType)System.Enum.Parse(typeof(PParamData_One.MakeupDNAType), typeNameList[i]);
                        if (typeNameList[i].Contains("Color"))
                        {
                            _GetCustomizing().ChangeMakeupColor(type, dnaDescription.GetMakeUpColor(type));
                        }
                        else if (typeNameList[i].Contains("Index"))
                        {
                            _GetCustomizing().ChangeMakeupDNA(type, dnaDescription.GetMakeUpDNAIndex(type));
                        }

                    }
                }
            }

            // 눈썹, 수염, 머리카락 같은경우 체형이 눈썹 ,수염을 갖고있지 않아서 얼굴에도 설정해준다.
            if (typeof(T) == typeof(PParamData_One.FaceDNAType))
            {
                // The nested call runs with T set to MakeupDNAType, which does not recurse again.
                _SetPresetDNAValue<PParamData_One.MakeupDNAType>(dnaDescription);
            }
        }

        void _OnClickEquipment(int idx)
        {
            // Index -1 restores the default armor; any other index selects the alliance set whose
            // ButtonID is idx + 1.
            if (idx == -1)
            {
                _EquipDefaultSetItem();
            }
            else
            {
                _EquipAllienceSetItem(idx);
            }
        }

        void _OnClickPose(bool bPose)
        {
            // Pose on plays the customizing end animation into N_IDLE; off returns to the
            // customizing loop.
            if(bPose)
            {
                _display_hero.get().playAni("IDLE_customizing_end");
                _display_hero.get().nextAni("N_IDLE", true);
            }
            else
            {
                _display_hero.get().playAni("IDLE_customizing_start", false, 1, false);
                _display_hero.get().nextAni("IDLE_customizing_loop", true);
            }
        }

        /// <summary>
        /// Only stores the flag; update applies it once the SELECT animation has finished.
        /// </summary>
        void _OnClickLook(bool bLook)
        {
            _bLook = bLook;
        }
        #endregion

        #region Update

        public override void _onSceneLoadComplete(Scene scene)
        { }
        #endregion

        #region Help method for Character

        /// <summary>
        /// Points the camera at the hero type's character framing, with follow target at the origin
        /// and direction forward. Without a camera anchor it logs an error and does nothing.
        /// </summary>
        private void _changeCamera(PParamData_One._ID_Hero hero_id)
        {
            if (null == CameraAnchor.Instance)
            {
                Logger.error("CameraAnchor.Instance = null인데  _changeCamera({0})가 호출이 됬다.", hero_id);
                return;
            }

            CameraAnchor.Instance.changeMode(hero_id, CameraMode.Character);
            CameraAnchor.Instance.setFollowTarget(Vector3.zero, true);
            CameraAnchor.Instance.setDirection(Vector3.forward, 0f, true);
            CameraAnchor.Instance.enableUpdate();
        }

        private void _rotateCamera(float x_delta, float y_delta)
        {
            if (false == Ref.check(_display_hero))
                return;

            // The larger axis wins: a mostly horizontal drag turns the hero, and a mostly vertical
            // drag tilts the camera. An x_delta of 10 turns the hero by -4 degrees.
            if (Mathf.Abs(x_delta) > Mathf.Abs(y_delta))
            {
                _hero_direction = Quaternion.Euler(0, -x_delta * 0.4f, 0) * _hero_direction;
                _display_hero.get().setDirection(_hero_direction, true);
            }
            else
            {
                CameraAnchor.Instance.rotate(0f, y_delta);
            }
        }

        /// <summary>
        /// Zoom is ignored while there is no display hero.
        /// </summary>
        private void _zoomInOutCamera(float value)
        {
            if (false == Ref.check(_display_hero))
                return;

            CameraAnchor.Instance.zoom(value);
        }

        /// <summary>
        /// Fired from update during the select animation. It releases the slot lock and enables the
        /// action button unless a forced rename still holds its lock.
        /// </summary>
        void _SelectAniElapsed()
        {
            ClickLock.Unlock("character_hero_clicked");

            if (ClickLock.IsLock("RequireChangeNameClickLockName") == true)
                return;

            if (null != _character_ui)
                _character_ui.SetEnableActionButton(true, false);
        }

        /// <summary>
        /// Equips the hero type's default chest, boots and gloves, marked as default items. When
        /// equipping ends it reapplies DNA, turns off shadow receiving and calls the optional
        /// callback.
        /// </summary>
        void _EquipDefaultSetItem(System.Action callbackEquipDone = null)
        {
            int heroPParamID = (int)_selected_hero_id;
            PParamData_One.Data_Hero heroData = PParam.Instance.GetData_Hero(heroPParamID);
            List<EquipElementInfo> equipElementInfoList = new List<EquipElementInfo>();
            EquipElementInfo elementInfo = new EquipElementInfo() { 
                prefabName = heroData.Default_Chest, 
                elementID = (int)_display_hero.get().HeroID, 
                equipType = DisplayEquipType.Chest,
                isDefaultItem = true };
            equipElementInfoList.Add(elementInfo);
            EquipElementInfo bootsInfo = new EquipElementInfo() {
                prefabName = heroData.Default_Boots, 
                elementID = (int)_display_hero.get().HeroID, 
                equipType = DisplayEquipType.Boots,
                isDefaultItem = true };
            equipElementInfoList.Add(bootsInfo);
            EquipElementInfo glovesInfo = new EquipElementInfo() { 
                prefabName = heroData.Default_Gloves, 
                elementID = (int)_display_hero.get().HeroID, 
                equipType = DisplayEquipType.Gloves,
                isDefaultItem = true };
            equipElementInfoList.Add(glovesInfo);

            ItemHelper.equipItems(_display_hero, equipElementInfoList, true, () => {

                // 착용 완료 시에만 라이팅 효과가 나타나도록 설정 해제한다...
                _display_hero.get().ApplyDNADNADescription(false);
                _display_hero.get().getRenderManager().SetShaowReceiveMode(false);

                if (callbackEquipDone != null)
                    callbackEquipDone();
            });
        }
        /// <summary>
        /// Equips the alliance's lobby chest, boots and gloves for the customizing equip row whose
        /// ButtonID is idx + 1, so idx 0 uses ButtonID 1.
        /// </summary>
        void _EquipAllienceSetItem(int idx)
        {
            int heroPParamID = (int)_selected_hero_id;
            PParamData_One.Data_CustomizingEquip equipData = PParam.Instance.GetAllData_CustomizingEquip().Find(x => x.Value.HeroType == heroPParamID && x.Value.ButtonID == (idx + 1)).Value;

            List<EquipElementInfo> equipElementInfoList = new List<EquipElementInfo>();
            // Items are gathered once for the hero type and then matched per piece by SubCategory
            // and prefab name.
            List<PParamData_One.Data_Item> itemList = PParam.FindDataList(PParam.Instance.GetAllData_Item(), v => v.EquipHero == equipData.HeroType);

            // 갑옷
            string lobbyChestPrefabName = Account.Instance.CurrentAlliance == AllianceType.Arkand ?
                equipData.Lobby_Chest_Alliance_1 : equipData.Lobby_Chest_Alliance_2;
            // The chest prefab is matched by SubCategory 5 among this hero type's items. Without a
            // match, the element ID falls back to the selected hero type.
            PParamData_One.Data_Item lobbyChestItem = itemList.Find(v => v.SubCategory == 5 && v.PrefabName == lobbyChestPrefabName);
            EquipElementInfo chestElementInfo = new EquipElementInfo() {
                prefabName = lobbyChestPrefabName, 
                elementID = (lobbyChestItem == null) ? (int)_selected_hero_id : lobbyChestItem.ID, 
                equipType = DisplayEquipType.Chest };
            equipElementInfoList.Add(chestElementInfo);
            
            // 신발
            string lobbyBootsPrefabName = Account.Instance.CurrentAlliance == AllianceType.Arkand ?
                equipData.Lobby_Boots_Alliance_1 : equipData.Lobby_Boots_Alliance_2;
            // Boots are matched by SubCategory 7, with the same fallback to the hero type ID.
            PParamData_One.Data_Item lobbyBootsItem = itemList.Find(v=> v.SubCategory == 7 && v.PrefabName == lobbyBootsPrefabName);
            EquipElementInfo bootsElementInfo = new EquipElementInfo() {
                prefabName = lobbyBootsPrefabName, 
                elementID = (lobbyBootsItem == null) ? (int)_selected_hero_id : lobbyBootsItem.ID, 
                equipType = DisplayEquipType.Boots };
            equipElementInfoList.Add(bootsElementInfo);

            // 장갑
            string lobbyGlovesPrefabName = Account.Instance.CurrentAlliance == AllianceType.Arkand ?
                equipData.Lobby_Gloves_Alliance_1 : equipData.Lobby_Gloves_Alliance_2;
            // Gloves are matched by SubCategory 6, with the same fallback to the hero type ID.
            PParamData_One.Data_Item lobbyGlovesItem = itemList.Find(v => v.SubCategory == 6 && v.PrefabName == lobbyGlovesPrefabName);
            EquipElementInfo glovesElementInfo = new EquipElementInfo() {
                prefabName = lobbyGlovesPrefabName, 
                elementID = (lobbyGlovesItem == null) ? (int)_selected_hero_id : lobbyGlovesItem.ID,
                equipType = DisplayEquipType.Gloves };
            equipElementInfoList.Add(glovesElementInfo);

            // After equipping, DNA is reapplied and shadow receiving turned off, as in
            // _EquipDefaultSetItem, without a done callback.
            ItemHelper.equipItems(_display_hero, equipElementInfoList, true, () => {
                // 착용 완료 시에만 라이팅 효과가 나타나도록 설정 해제한다...
                _display_hero.get().ApplyDNADNADescription(false);
                _display_hero.get().getRenderManager().SetShaowReceiveMode(false);
            });
        }

        /// <summary>
        /// Returns the display hero's customizing component, or logs and returns null when the hero
        /// ref is not valid; several callers rely on that null to skip work.
        /// </summary>
        private Customizing _GetCustomizing()
        {
            if (Ref.check(_display_hero) == false)
            {
                Logger.error(" GameState_Character: _display_hero.get().GetCustomizing() == null");
                return null;
            }

            return _display_hero.get().GetCustomizing();
        }
        #endregion
    }
}
