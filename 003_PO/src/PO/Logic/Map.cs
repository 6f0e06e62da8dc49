/*
 * Coordinates client map transitions and map and dungeon queries through static methods. The
 * prepare* builders fill a ChangeMapInfo from the map table, most of them stop the hero, and all
 * of them lead into _processMoveField. That method sends Req_MoveZone and, when hero data returns,
 * resets account containers, shows loading and calls World.ChangeMap. Portal moves first call
 * ReqMoveHeroPortal to get the warp position, while single-dungeon entry and request-less
 * multi-map entry call World.ChangeMap directly. Every request uses the sender cached by
 * prepare(), which must run first, and PacketChecker locks on MoveZone and MoveHeroPortal drop
 * repeat requests while they are held.
 */
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using PO.Event;
using PO.Network;
using PO.UI;
using PO.GameMode;
using PParam3;
using Type = PO.GameMode.Type;

namespace PO.Logic
{
    /// <summary>
    /// Holds no instance state: the sender, retry counter, portal flag and dungeon-entry hook below
    /// are static, so every caller and every move in flight shares them.
    /// </summary>
    public static class Map
    {
        /// <summary>
        /// Counts FAILED_NOT_READY_ZONE replies seen by _processMoveField since the last SUCCESS,
        /// which resets it to 0. Each not-ready reply increments it. Once it passes 3, the fourth
        /// not-ready reply stops the retries and shows a message box whose button and escape touch
        /// both exit the world.
        /// </summary>
        public static int MOVEZONE_RETRY_COUNT = 0;

        /// <summary>
        /// Game request sender cached by prepare(). It starts null, so prepare() has to run before
        /// any method here that sends a request: zone moves, portal and warp requests, dungeon
        /// finish, count reset, quick-clear and record queries.
        /// </summary>
        private static IGameSender _game_sender = null;
        /// <summary>
        /// Optional hook that _prepareEnterSingleDungeon calls with the dungeon id, after showing
        /// the network indicator and before building the ChangeMapInfo. When it is null the call is
        /// skipped.
        /// </summary>
        public static Action<PParamData_One._ID_DungeonInfo> CallbackTouchEnterSingleDungeon;

        /// <summary>
        /// Set true just before a portal move request is sent. It is cleared by prepare() and by
        /// the hero-data callback of _processMoveField after World.ChangeMap, so it stays true
        /// across both the portal request and the zone move that follows.
        /// </summary>
        public static bool IsPrepareChangeFieldByPortal = false;

        #region CHANGE MAP 관련 프로세스

        /// <summary>
        /// Caches the game sender from Network.Interface and clears the portal flag; every request
        /// path below depends on the sender stored here.
        /// </summary>
        public static void prepare()
        {
            _game_sender = Network.Interface.sender<IGameSender>();
            IsPrepareChangeFieldByPortal = false;
        }

        /// <summary>
        /// Moves to a field for a quest using an explicit spawn position and direction, calling
        /// _processMoveField directly with MoveZoneType.Quest. Unlike prepareChangeField it does
        /// not stop or disable the hero, and it sets no completion callback. The hero-data reply
        /// later replaces SpawnPoint, SpawnDirection and GameModeType with server and table values.
        /// </summary>
        public static void prepareChangeFieldByQuestPortal(PParamData_One._ID_Map field_id, Vector3 spawn_point, Vector3 spawn_dir)
        {
            // The map row is read without a null check, so field_id must exist in the map table;
            // its ID is also the key for the localized map name.
            PParamData_One.Data_Map map_data      = PParam.Instance.GetData_Map(((int)field_id));

            // Scene, gimmick prefab, event system, BGM, ambient sound and minimap names are copied
            // straight from the row, and OvercrowdedMap is true for any non-zero Overcrowded
            // value; every builder below repeats this mapping.
            _processMoveField(
                new ChangeMapInfo()
                {
                    ResourceID = (int)field_id,
                    MapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, map_data.ID),
                    SceneFileName = map_data.SceneName,
                    GimmickPrefabName = map_data.GimmickPrefab,
                    EventSystemFileName = map_data.EventSystem,
                    BGM = map_data.BGM,
                    BGMRestartSec = map_data.BGMRestartSec,
                    AmbientSound = map_data.AmbientSound,
                    SpawnAreaName = string.Empty,       // 반드시 중간에 설정해줘야한다, !!
                    SpawnPoint = spawn_point,
                    SpawnDirection = spawn_dir,
                    MapType = MapType.Field,
                    NetworkMode = Network.Mode.Multi,
                    MiniMapNormal = map_data.MiniMapNormal,
                    MiniMapLarge = map_data.MiniMapLarge,
                    GameModeType = Type.Field,
                    OvercrowdedMap = map_data.Overcrowded != 0
                },
                MoveZoneType.Quest);
        }

        /// <summary>
        /// Quest move that names a spawn area instead of coordinates. SpawnPoint is zero and
        /// SpawnDirection is Constants.MODEL_FORWARD as placeholders, and MapChangeCompleteCallback
        /// is cleared explicitly. Like the overload above, it goes straight to _processMoveField as
        /// MoveZoneType.Quest without stopping the hero.
        /// </summary>
        public static void prepareChangeFieldByQuestPortal(PParamData_One._ID_Map field_id, string spawn_point_name)
        {
            PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map(((int)field_id));

            _processMoveField(
                new ChangeMapInfo()
                {
                    ResourceID = (int)field_id,
                    MapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, map_data.ID),
                    SceneFileName = map_data.SceneName,
                    GimmickPrefabName = map_data.GimmickPrefab,
                    EventSystemFileName = map_data.EventSystem,
                    BGM = map_data.BGM,
                    BGMRestartSec = map_data.BGMRestartSec,
                    AmbientSound = map_data.AmbientSound,
                    SpawnAreaName = spawn_point_name,
                    SpawnPoint = Vector3.zero,
                    SpawnDirection = Constants.MODEL_FORWARD,
                    MapType = MapType.Field,
                    NetworkMode = Network.Mode.Multi,
                    MiniMapNormal = map_data.MiniMapNormal,
                    MiniMapLarge = map_data.MiniMapLarge,
                    GameModeType = Type.Field,
                    OvercrowdedMap = map_data.Overcrowded != 0,

                    MapChangeCompleteCallback = null
                },
                MoveZoneType.Quest);
        }

        /// <summary>
        /// Builds a teleport move to field_id with no spawn area name assigned and a game mode
        /// taken from GetFieldGameModeTypeByMapID, then hands it to the ChangeMapInfo overload
        /// below.
        /// </summary>
        public static void prepareChangeTeleport(PParamData_One._ID_Map field_id)
        {
            PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map(((int)field_id));

            prepareChangeTeleport(
                       new ChangeMapInfo()
                       {
                           ResourceID = (int)field_id,
                           MapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, map_data.ID),
                           SceneFileName = map_data.SceneName,
                           GimmickPrefabName = map_data.GimmickPrefab,
                           EventSystemFileName = map_data.EventSystem,
                           BGM = map_data.BGM,
                           BGMRestartSec = map_data.BGMRestartSec,
                           AmbientSound = map_data.AmbientSound,
                           SpawnPoint = Vector3.zero,
                           SpawnDirection = Constants.MODEL_FORWARD,
                           MapType = MapType.Field,
                           NetworkMode = Network.Mode.Multi,
                           MiniMapNormal = map_data.MiniMapNormal,
                           MiniMapLarge = map_data.MiniMapLarge,
                           GameModeType = GetFieldGameModeTypeByMapID(field_id),
                           OvercrowdedMap = map_data.Overcrowded != 0
                       }
                       );
        }

        /// <summary>
        /// Teleport entry point that ends in _processMoveField with MoveZoneType.Item. The callback
        /// is copied only when it is non-null, so a callback already stored on change_map_info
        /// survives a call made without one.
        /// </summary>
        public static void prepareChangeTeleport(ChangeMapInfo change_map_info, System.Action mapChangeCompleteCallback = null)
        {
            if (mapChangeCompleteCallback != null)
            {
                change_map_info.MapChangeCompleteCallback = mapChangeCompleteCallback;
            }

            // The network indicator goes up before the hero is stopped; one of the reply handlers
            // in _processMoveField hides it again.
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();

            // The hero is force-stopped, disabled and blocked from moving before the request, so
            // no input acts on it while the move is pending. The sub-error failure path in
            // _processMoveField calls enable(false) and EnableMove to give control back.
            Singleton<HeroController>.Instance.ForceStop();
            Singleton<HeroController>.Instance.disable();
            Singleton<HeroController>.Instance.DisableMove();

            _processMoveField(change_map_info, MoveZoneType.Item);
        }

        /// <summary>
        /// - GM커멘드 영웅관련 테스트가 아닐 때 마을 최초 진입 때 위치 초기화가 될 때 사용한다.
        /// - 방에서 던전으로 넘어갈때
        /// </summary>
        public static void prepareChangeField(PParamData_One._ID_Map field_id, string spawn_point_name = "")
        {
            PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map((int)field_id);

            // Builds an ordinary field move. With the default empty spawn_point_name no spawn area
            // is named, and the zero position and MODEL_FORWARD direction act as placeholders
            // until the hero-data reply supplies the server position.
            prepareChangeField(
                       new ChangeMapInfo()
                       {
                           ResourceID = (int)field_id,
                           MapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, map_data.ID),
                           SceneFileName = map_data.SceneName,
                           GimmickPrefabName = map_data.GimmickPrefab,
                           EventSystemFileName = map_data.EventSystem,
                           BGM = map_data.BGM,
                           BGMRestartSec = map_data.BGMRestartSec,
                           AmbientSound = map_data.AmbientSound,
                           SpawnAreaName = spawn_point_name,
                           SpawnPoint = Vector3.zero,
                           SpawnDirection = Constants.MODEL_FORWARD,
                           MapType = MapType.Field,
                           NetworkMode = Network.Mode.Multi,
                           MiniMapNormal = map_data.MiniMapNormal,
                           MiniMapLarge = map_data.MiniMapLarge,
                           GameModeType = GetFieldGameModeTypeByMapID(field_id),
                           OvercrowdedMap = map_data.Overcrowded != 0
                       }
                       );
        }

        /// <summary>
        /// Common entry for ordinary field moves, also used by _exitSingleDungeon with
        /// World.LastestFieldMapInfo. It runs the same stop-and-send sequence as the teleport
        /// overload but sends MoveZoneType.Normal.
        /// </summary>
        public static void prepareChangeField(ChangeMapInfo change_map_info, System.Action mapChangeCompleteCallback = null)
        {
            if (mapChangeCompleteCallback != null)
            {
                change_map_info.MapChangeCompleteCallback = mapChangeCompleteCallback;
            }

            UI.Manager.Instance.ShowNetworkResponse();

            Singleton<HeroController>.Instance.ForceStop();
            Singleton<HeroController>.Instance.disable();
            Singleton<HeroController>.Instance.DisableMove();

            _processMoveField(change_map_info, MoveZoneType.Normal);
        }

        /// <summary>
        /// Portal move by map id. The caller chooses the game mode type, and spawn_point_name goes
        /// both into SpawnAreaName and, through the overload below, into the portal request itself.
        /// </summary>
        public static void prepareChangeFieldByPortal(PParamData_One._ID_Map field_id, int portal_id, string spawn_point_name, Type type)
        {
            PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map((int)field_id);

            prepareChangeFieldByPortal(
                        new ChangeMapInfo()
                        {
                            ResourceID = (int)field_id,
                            MapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, map_data.ID),
                            SceneFileName = map_data.SceneName,
                            GimmickPrefabName = map_data.GimmickPrefab,
                            EventSystemFileName = map_data.EventSystem,
                            BGM = map_data.BGM,
                            BGMRestartSec = map_data.BGMRestartSec,
                            AmbientSound = map_data.AmbientSound,
                            SpawnAreaName = spawn_point_name,
                            SpawnPoint = Vector3.zero,
                            SpawnDirection = Constants.MODEL_FORWARD,
                            MapType = MapType.Field,
                            NetworkMode = Network.Mode.Multi,
                            MiniMapNormal = map_data.MiniMapNormal,
                            MiniMapLarge = map_data.MiniMapLarge,
                            GameModeType = type,
                            OvercrowdedMap = map_data.Overcrowded != 0
                        },
                        portal_id, spawn_point_name);
        }

        /// <summary>
        /// Disables the hero first, then checks whether the destination allows riding. If the hero
        /// is mounted and the destination map has Rideable 0, the equipped ride is unloaded and the
        /// move resumes in the unload callback; otherwise the move continues at once. With no
        /// equipped ride data the method returns without sending any request.
        /// </summary>
        public static void prepareChangeFieldByPortal(ChangeMapInfo change_map_info, int portal_id, string spawn_point_name, System.Action mapChangeCompleteCallback = null)
        {
            Singleton<HeroController>.Instance.disable();

            PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map(change_map_info.ResourceID);
            HeroRef eRef = SingletonMB<World>.Instance.getMainHero();
            // Rideable 0 marks a map where riding is not allowed. Ref.check guards the hero
            // reference before GetRideMode is read, and RideMode.Off means the hero is on foot, so
            // no unload is needed.
            if (map_data.Rideable == 0 && Ref.check(eRef) && eRef.get().GetRideMode() != UnitState.RideMode.Off)
            {
                Shared.RideData rideData = Account.Instance.RideContainer.EquippedRideData;
                if (rideData == null)
                {
                    return;
                }

                // ReqUnLoadRide is asynchronous: the move resumes in its callback and the method
                // returns right after, so the move is sent once, and only after the ride is gone.
                Ride.ReqUnLoadRide(rideData.Idx,
                delegate ()
                {
                    _prepareChangeFieldByPortal(change_map_info, portal_id, spawn_point_name, mapChangeCompleteCallback);
                });

                return;
            }

            _prepareChangeFieldByPortal(change_map_info, portal_id, spawn_point_name, mapChangeCompleteCallback);
        }

        /// <summary>
        /// Guild territory move by map id. GetFieldGameModeTypeByMapID gives Type.GuildTerritory
        /// for the two guild territory maps and Type.Field for any unlisted id.
        /// </summary>
        public static void prepareChangeGuildTerritory(PParamData_One._ID_Map field_id)
        {
            PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map((int)field_id);

            prepareChangeGuildTerritory(
                       new ChangeMapInfo()
                       {
                           ResourceID = (int)field_id,
                           MapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, map_data.ID),
                           SceneFileName = map_data.SceneName,
                           GimmickPrefabName = map_data.GimmickPrefab,
                           EventSystemFileName = map_data.EventSystem,
                           BGM = map_data.BGM,
                           BGMRestartSec = map_data.BGMRestartSec,
                           AmbientSound = map_data.AmbientSound,
                           SpawnPoint = Vector3.zero,
                           SpawnDirection = Constants.MODEL_FORWARD,
                           MapType = MapType.Field,
                           NetworkMode = Network.Mode.Multi,
                           MiniMapNormal = map_data.MiniMapNormal,
                           MiniMapLarge = map_data.MiniMapLarge,
                           GameModeType = GetFieldGameModeTypeByMapID(field_id),
                           OvercrowdedMap = map_data.Overcrowded != 0
                       }
                       );
        }

        /// <summary>
        /// Same stop-and-send sequence as prepareChangeField, sent as MoveZoneType.GuildTerritory.
        /// </summary>
        public static void prepareChangeGuildTerritory(ChangeMapInfo change_map_info, System.Action mapChangeCompleteCallback = null)
        {
            if (mapChangeCompleteCallback != null)
            {
                change_map_info.MapChangeCompleteCallback = mapChangeCompleteCallback;
            }

            Singleton<UI.Manager>.Instance.ShowNetworkResponse();

            Singleton<HeroController>.Instance.ForceStop();
            Singleton<HeroController>.Instance.disable();
            Singleton<HeroController>.Instance.DisableMove();

            _processMoveField(change_map_info, MoveZoneType.GuildTerritory);
        }

        /// <summary>
        /// First stage of a portal move. It asks the server to pass through portal_id into the
        /// destination map. On success it copies the returned warp position and direction into
        /// change_map_info, then runs the second stage, the zone move in _processMoveField with
        /// MoveZoneType.Portal.
        /// </summary>
        private static void _prepareChangeFieldByPortal(ChangeMapInfo change_map_info, int portal_id, string spawn_point_name, System.Action mapChangeCompleteCallback = null)
        {
            // While a MoveHeroPortal lock is held the call is ignored, so repeated portal touches
            // during a pending portal request send nothing.
            if (PacketChecker.Instance.IsLock(PacketCheckType.MoveHeroPortal))
            {
                return;
            }

            // The portal lock is taken with 30f, against 2f for the MoveZone lock. This method
            // does not release it on the success path, so the lock also covers the zone move that
            // follows. This class releases it explicitly on FAILED_BELONG_ZONE and in the
            // sub-error callback of _processMoveField.
            PacketChecker.Instance.Lock(PacketCheckType.MoveHeroPortal, 30f);

            if (mapChangeCompleteCallback != null)
            {
                change_map_info.MapChangeCompleteCallback = mapChangeCompleteCallback;
            }

            Singleton<UI.Manager>.Instance.ShowNetworkResponse();

            Singleton<HeroController>.Instance.ForceStop();
            Singleton<HeroController>.Instance.disable();
            Singleton<HeroController>.Instance.DisableMove();

            IsPrepareChangeFieldByPortal = true;

            // The reply carries the result code, portal type, warp position, a byte-encoded
            // direction and a zone id; spawn_point_name is passed as the last argument of the
            // request.
            _game_sender.ReqMoveHeroPortal(change_map_info.ResourceID, portal_id, delegate (Error_MoveZone error_result, PortalType portal_type, Vector3 warp_pos, byte warp_dir, int zone_pparam_id)
            {
                // The indicator is hidden on every result; the success path shows it again at once
                // when it enters _processMoveField.
                Singleton<UI.Manager>.Instance.HideNetworkResponse();

                switch (error_result)
                {
                    // SUCCESS and FAILED_BELONG_ZONE share a label, and the check below splits
                    // them, so only SUCCESS reaches the zone move.
                    case Error_MoveZone.SUCCESS:
                    case Error_MoveZone.FAILED_BELONG_ZONE:
                        // 방에서 Main 타운으로 넘어가기 시도했을때 이미 방을 참여하고 있으면 여기가 반드시 불린다.
                        if (error_result == Error_MoveZone.FAILED_BELONG_ZONE)
                        {
                            // Stores a timestamp five seconds past the realtime clock in
                            // MultiRaid.delayForMultiRaid, so a clock of 120.0 stores 125.0. It
                            // then pushes a system message by its table id.
                            MultiRaid.delayForMultiRaid = Time.realtimeSinceStartup + 5;
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(813133);

                            // The MoveHeroPortal lock taken in _prepareChangeFieldByPortal is
                            // released on this path so the next portal touch is handled.
                            PacketChecker.Instance.UnLock(PacketCheckType.MoveHeroPortal);
                            // No map change follows on this path, so the hero disabled before the
                            // request is re-enabled and allowed to move.
                            Singleton<HeroController>.Instance.enable(false);
                            Singleton<HeroController>.Instance.EnableMove();
                            return;
                        }

                        // The server decides the spawn: warp_pos is used as is, and
                        // Utility.ConvertDir_ByteToVector turns the byte direction into a vector.
                        change_map_info.SpawnPoint = warp_pos;
                        change_map_info.SpawnDirection = Utility.ConvertDir_ByteToVector(warp_dir);

                        _processMoveField(change_map_info, MoveZoneType.Portal);
                        break;
                    // Any other result shows an error popup whose close action exits the world. It
                    // also logs the result with the portal type and warp data, and stops play at
                    // once.
                    default:
                        // 여기서는 팝업메시지로 보이도록 한다.
                        PacketResult.ShowErrorResult(error_result
                            , delegate
                            {
                                SingletonMB<World>.Instance.exit();
                            });
                        Logger.error("포탈 이동중 에러!! - {0}, portalType : {1}, warpPos : {2}, warpDIr : {3} ", error_result, portal_type, warp_pos, warp_dir);
                        SingletonMB<World>.Instance.StopPlaying();
                        break;
                }
            }, spawn_point_name);
        }

        /// <summary>
        /// Sends the zone move request and drives the rest of the map change. The first callback
        /// handles the result code: success, a not-ready retry, or failure. The second callback
        /// receives the hero data and performs the change itself: account hero data, spawn from the
        /// hero's last position, game mode from the map id, container reset, loading screen, then
        /// World.ChangeMap.
        /// </summary>
        private static void _processMoveField(ChangeMapInfo change_map_info, MoveZoneType move_type)
        {
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();

            // A MoveZone lock still held from an earlier request makes this call a no-op, so a
            // second move cannot be sent while the lock lasts.
            if (PacketChecker.Instance.IsLock(PacketCheckType.MoveZone) == true)
            {
                return;
            }

            // The 2f lock covers the request; the retry path unlocks it explicitly before
            // resending.
            PacketChecker.Instance.Lock(PacketCheckType.MoveZone, 2f);

            // This callback ends by storing unit_idx from the reply in Account.CurrentUnitIdx,
            // unless one of the early-return branches exits first.
            _game_sender.Req_MoveZone(change_map_info.ResourceID, move_type, delegate (Error_MoveZone error_result, SubError_MoveZone subError_result, int unit_idx)
            {
                if (error_result == Shared.Error_MoveZone.SUCCESS)
                {
                    // On success this callback only hides the indicator and resets the retry
                    // count; the map change itself is done by the hero-data callback below.
                    Singleton<UI.Manager>.Instance.HideNetworkResponse();

                    MOVEZONE_RETRY_COUNT = 0;

                    // 무법 지대 특수처리 [AZA-77394]
                    if (SingletonMB<World>.Instance.getCurrentGameModeType() == Type.OutLawField)
                    {
                        // The check reads the game mode the player is in before the change. When
                        // it is the outlaw field, a delegate is stored in
                        // OutLawField._change_Map_Complete_Callback. That delegate requests the
                        // latest exchange points and shows a settlement popup from the reply.
                        OutLawField._change_Map_Complete_Callback = delegate ()
                        {
                            // The reply is a list of exchanged entries; an empty list shows
                            // nothing at all.
                            OutLawField.Req_OutlawField_Latest_Exchange_Point(delegate (List<OutlawFieldExchangeItem> outlawFieldExchangeItems)
                            {
                                if (outlawFieldExchangeItems.Count > 0)
                                {
                                    List<MessageBoxExchangeItemScroll.MessageExchangeItemSlotData> inout_slotList = new List<MessageBoxExchangeItemScroll.MessageExchangeItemSlotData>();

                                    int totalPoint = 0;

                                    foreach (var item in outlawFieldExchangeItems)
                                    {
                                        // Entries with a count of zero or less are skipped and
                                        // contribute no points.
                                        if (item.ItemCount <= 0)
                                        {
                                            continue;
                                        }

                                        MessageBoxExchangeItemScroll.MessageExchangeItemSlotData messageExchangeItemSlotData = new MessageBoxExchangeItemScroll.MessageExchangeItemSlotData();

                                        // Only item and gold cost types produce a slot: items are
                                        // named from the item table and gold by the common gold
                                        // text. The continue in the default case skips the rest of
                                        // the loop body, so other cost types add neither a slot
                                        // nor points.
                                        switch (item.CostType)
                                        {
                                            case (byte)PParamData_One.CostType.CT_Item: // 아이템 정보 얻어오기
                                                PParamData_One.Data_Item item_data = PParam.Instance.GetData_Item(item.ItemPParamID);
                                                messageExchangeItemSlotData.itemName = item_data.Name;
                                                break;

                                            case (byte)PParamData_One.CostType.CT_Gold: // 골드 정보 얻어오기
                                                messageExchangeItemSlotData.itemName = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_GOLD);
                                                break;

                                            default:
                                                continue;
                                        }

                                        // totalPoint sums outlawFieldPoint over the listed entries
                                        // only. For example, an item entry worth 10 points, a gold
                                        // entry worth 5 and an entry with ItemCount 0 worth 7 give
                                        // two slots and a total of 15.
                                        totalPoint += item.outlawFieldPoint;

                                        messageExchangeItemSlotData.itemCnt = item.ItemCount.ToString();

                                        inout_slotList.Add(messageExchangeItemSlotData);
                                    }

                                    // If every entry was filtered out, a plain message box with
                                    // one confirm button is shown in place of the list.
                                    if (inout_slotList.Count > 0)
                                    {
                                        MessageBoxExchangeItemScroll messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxExchangeItemScroll>(eMessageBox.ExchangeItemScrollList, "SndUI_Popup_01");

                                        messageBox.setTitle(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TITLE_OUTLAW_CACULATE));
                                        messageBox.setDesc(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_OUTLAW_CACULATE_02, totalPoint));
                                        messageBox.Input_Datas(inout_slotList);
                                    }
                                    else // 혹시모를 예외처리
                                    {
                                        MessageBox msgBox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TITLE_OUTLAW_CACULATE), StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TITLE_OUTLAW_POINT_EXCHANGE_FAIL), eMessageBox.OK, "SndUI_Popup_01");   // 확인 버튼을 하나 가진 타입
                                        msgBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM), null); // 왼쪽(첫번째)의 버튼을 지칭  버튼 정보에 들어갈 내용은 화면에 표시될 문자열, 처리할 이벤트 정보(선택)
                                    }
                                }
                            });
                        };
                    }
                }
                else if (error_result == Error_MoveZone.FAILED_NOT_READY_ZONE)
                {
                    // Not-ready replies are retried. The first one sets the count to 1 and
                    // schedules a retry one second later. The fourth one before any success sets
                    // it to 4, which is greater than 3, and ends the attempts.
                    MOVEZONE_RETRY_COUNT++;

                    if (MOVEZONE_RETRY_COUNT > 3)
                    {
                        Singleton<UI.Manager>.Instance.HideNetworkResponse();

                        // Title and body come from the string table by id. The button and the
                        // escape touch both exit the world, and the return skips storing unit_idx.
                        var title = StringTable.GetString(14835);
                        var body = StringTable.GetString(207732);
                        var messageBox = SingletonMB<MessageBoxManager>.Instance.Show(title, body, eMessageBox.OK, "SndUI_Popup_01");
                        messageBox.setButtonInfo(MessageBox.ButtonType._1, SingletonMB<World>.Instance.exit);
                        messageBox.SetCallbackTouchEscape(SingletonMB<World>.Instance.exit);
                        return;
                    }

                    // The retry goes back through _processMoveField with the same ChangeMapInfo
                    // and move type. The MoveZone lock is released first, so the 2-second lock
                    // taken by the previous attempt does not block the retry.
                    HideSingletonMB<CoroutineDelegate>.Instance.startTimer(1.0f, delegate ()
                    {
                        PacketChecker.Instance.UnLock(PacketCheckType.MoveZone);
                        _processMoveField(change_map_info, move_type);
                    });
                }
                else
                {
                    // Remaining failures hide the indicator and show the error through
                    // PacketResult.
                    Singleton<UI.Manager>.Instance.HideNetworkResponse();

                    // With a non-zero sub-error the player stays where they are. The popup's close
                    // action exits the world unless the current mode is Type.Field, then releases
                    // both the MoveZone and MoveHeroPortal locks and re-enables the hero. The hero
                    // is also re-enabled right away, before the popup is closed.
                    if (subError_result != 0)
                    {
                        PacketResult.ShowErrorResult(error_result, subError_result, delegate ()
                        {
                            if (SingletonMB<World>.Instance.getCurrentGameModeType() != Type.Field)
                            {
                                SingletonMB<World>.Instance.exit();
                            }

                            PacketChecker.Instance.UnLock(PacketCheckType.MoveZone);
                            PacketChecker.Instance.UnLock(PacketCheckType.MoveHeroPortal);
                            Singleton<HeroController>.Instance.enable(false);
                            Singleton<HeroController>.Instance.EnableMove();
                        });

                        Singleton<HeroController>.Instance.enable(false);
                        Singleton<HeroController>.Instance.EnableMove();
                        return;
                    }

                    // With sub-error 0, closing the error popup exits the world; this path then
                    // falls through to store unit_idx.
                    PacketResult.ShowErrorResult(error_result, subError_result, new System.Action(SingletonMB<World>.Instance.exit));
                }

                // Reached for SUCCESS, for a not-ready reply that schedules a retry, and for
                // failures whose sub-error is 0.
                Account.Instance.CurrentUnitIdx = unit_idx;
            }
            , delegate (HeroData hero_data)
            {
                // Second callback: the hero's remaining charge-item time for the ultimate gauge is
                // restored as a one-entry reminder cooltime list before the hero data is stored.
                Account.Instance.ItemContainer.setReminderCooltimes(new List<float>() { hero_data.UltimateGaugeChargeItemRemainTime });

                Account.Instance.CurrentHeroData = hero_data;
                Account.Instance.CurrentHeroID = (PParamData_One._ID_Hero)hero_data.PParamID;

                // Any spawn set by the caller or by the portal reply is replaced here by the
                // hero's last X/Z position and stored direction from the server.
                change_map_info.SpawnPoint = Utility.ConvertPos_XZToVector(hero_data.LastPosX, hero_data.LastPosZ);
                change_map_info.SpawnDirection = Utility.ConvertDir_ByteToVector(hero_data.LastDirAngle);
                // The game mode is derived again from the map id. This overrides the Type.Field
                // set by the quest builders and the type chosen for a portal move; for example,
                // WM_Arena becomes Type.Arena.
                change_map_info.GameModeType = GetFieldGameModeTypeByMapID(((PParamData_One._ID_Map)change_map_info.ResourceID));

                Singleton<UI.Manager>.Instance.HideNetworkResponse();

                // Resettable server data flags are prepared and the account containers reset
                // before the new map loads.
                Account.Instance.prepareResettableServerDataFlags();
                Account.Instance.resetContainers();

                // The loading screen gets the destination id, and the five AddLoadingInfo calls
                // pair the labels 0%, 20%, 40%, 60% and 90% with loading texts.
                UI.NormalLoadingData normalLoadingData = new UI.NormalLoadingData();
                normalLoadingData.DestinationMapID = change_map_info.ResourceID;

                // 로딩 시작.
                SingletonMB<Loading>.Instance.Show(Loading.Type.Normal, true, normalLoadingData);
                SingletonMB<Loading>.Instance.AddLoadingInfo("0%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_1));
                SingletonMB<Loading>.Instance.AddLoadingInfo("20%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_2));
                SingletonMB<Loading>.Instance.AddLoadingInfo("40%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_3));
                SingletonMB<Loading>.Instance.AddLoadingInfo("60%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_4));
                SingletonMB<Loading>.Instance.AddLoadingInfo("90%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_5));

                SingletonMB<World>.Instance.ChangeMap(change_map_info);

                // The flag is cleared only after ChangeMap has been called, which ends the portal
                // state set by _prepareChangeFieldByPortal.
                IsPrepareChangeFieldByPortal = false;

            });
        }

        /// <summary>
        /// Warps the hero within the current map. The fade-out takes half of WarpTime and the
        /// fade-in the other half, so WarpTime 1.0 gives 0.5 s each. Everything else happens in the
        /// fade-out callback, guarded by a 2f MoveHeroPortal lock.
        /// </summary>
        public static void PrepareWarp(WarpInfo warpInfo)
        {
            Singleton<UI.Manager>.Instance.ShowFadingCover(false, warpInfo.WarpTime / 2.0f, delegate ()
            {
                // A pending portal or warp request turns this warp into a no-op.
                if (PacketChecker.Instance.IsLock(PacketCheckType.MoveHeroPortal) == true)
                {
                    return;
                }

                PacketChecker.Instance.Lock(PacketCheckType.MoveHeroPortal, 2f);

                // The hero stays disabled for the warp and is re-enabled when the cover is hidden,
                // either in _Warp or on the error path.
                Singleton<HeroController>.Instance.disable();

                HeroRef hero = SingletonMB<World>.Instance.getMainHero();

                // The linked area is resolved first, but its position and direction are used only
                // when the current map is not a field.
                Area warpArea = Singleton<AreaManager>.Instance.getArea(warpInfo.LinkedAreaName);

                MoveAgent moveAgent = hero.get().getMoveAgent();
                // A jump in progress is ended before the hero is repositioned.
                if (moveAgent.isNowJumping() == true)
                {
                    moveAgent.ForceJumpEnd();
                }

                // On field maps the server decides the warp target through a portal request that
                // carries the linked area name; on other maps the local Area data is used
                // directly.
                if (World.Instance.MapType == MapType.Field)
                {
                    _game_sender.ReqMoveHeroPortal(SingletonMB<World>.Instance.CurrentMapResourceID, warpInfo.PortalID, delegate (Error_MoveZone error_result, PortalType portal_type, Vector3 warp_pos, byte warp_dir, int zone_pparam_id)
                    {
                        // The lock is released on every reply, whether it succeeded or failed.
                        PacketChecker.Instance.UnLock(PacketCheckType.MoveHeroPortal);

                        // On failure the cover fades back in over the other half of WarpTime, then
                        // the hero is re-enabled and the error is shown.
                        if (error_result != Error_MoveZone.SUCCESS)
                        {
                            Logger.error("워프 이동하는 도중 에러 발생, {0}", error_result);
                            Singleton<UI.Manager>.Instance.HideFadingCover(warpInfo.WarpTime / 2.0f, delegate ()
                            {
                                Singleton<HeroController>.Instance.enable(false);
                                PacketResult.ShowErrorResult(error_result, null);
                            });
                            return;
                        }

                        // The server position is set to the navigation mesh height at its X/Z
                        // before the warp.
                        float yH = Utility.getHeightOnNavi(warp_pos.x, warp_pos.z);
                        warp_pos.y = yH;

                        Vector3 warp_dir_vector3 = Utility.ConvertDir_ByteToVector(warp_dir);
                        _Warp(hero, warp_pos, warp_dir_vector3, warpInfo.WarpTime / 2.0f);
                    }, warpInfo.LinkedAreaName);
                }
                else
                {
                    _Warp(hero, warpArea.getPosition(), warpArea.getDirection(), warpInfo.WarpTime / 2.0f);
                }
            });
        }

        /// <summary>
        /// Places target on the navigation mesh near pos and finishes the warp. It returns false
        /// without moving the hero when no navigation point lies within 3.0 units. Otherwise it
        /// sets position and direction, turns and re-targets the camera, calls
        /// WorldSync.sendPrepare, and fades the cover back in over remainWarpTime before
        /// re-enabling the hero.
        /// </summary>
        private static bool _Warp(HeroRef target, Vector3 pos, Vector3 dir, float remainWarpTime)
        {
            Vector3 vT = Vector3.zero;
            if (Utility.closestPointOnNavi(pos, 3.0f, ref vT) == true)
            {
                // Only the height comes from the navigation point; X and Z stay as requested.
                pos = new Vector3(pos.x, vT.y, pos.z);
            }
            else
            {
                Logger.error("워프할 수 있는 가까운 네비를 찾을 수 없다");
                return false;
            }

            target.get().setPosition(pos, true);
            target.get().setDirection(dir, true);
            SingletonMB<CameraAnchor>.Instance.setDirection(dir, 0.0f, true);

            // [AZA-60035] [RVR]워프시 영웅 위치가 서버 틱과 틀어져 2칸 다른맵에 시야 잡히는 버그 수정
            SingletonMB<CameraAnchor>.Instance.setFollowTarget(World.Instance.getMainHero(), true);

            // [AZA-100246][찌꺼기남김] 워프이동을하면, 다른 유저 바운딩박스가 일정시간 남아있는상황이 발생합니다.
            WorldSync.sendPrepare();

            // The hero regains control only after the fade-in completes.
            Singleton<UI.Manager>.Instance.HideFadingCover(remainWarpTime, delegate ()
            {
                Singleton<HeroController>.Instance.enable(false);
            });

            return true;
        }

        /// <summary>
        /// 맵이동용 UI를 보여주지 않음.
        /// </summary>
        public static void prepareEnterMultiMapWithoutRequest(PParamData_One._ID_Map mapID, Type gameMode, long hero_idx, int unit_idx, Shared.HeroData hero_data, System.Action mapLoadCompleteCallback)
        {
            // Enters a multi map when no zone request is to be sent: the caller supplies unit_idx
            // and hero data directly. The ride check matches the portal path and uses the target
            // map's Rideable flag.
            PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map(((int)mapID));

            HeroRef eRef = SingletonMB<World>.Instance.getMainHero();
            if (map_data.Rideable == 0 && Ref.check(eRef) && eRef.get().GetRideMode() != UnitState.RideMode.Off)
            {
                Shared.RideData rideData = Account.Instance.RideContainer.EquippedRideData;
                if (rideData == null)
                {
                    return;
                }

                Ride.ReqUnLoadRide(rideData.Idx,
                delegate ()
                {
                    _prepareEnterMultiMapWithoutRequest(mapID, gameMode, hero_idx, unit_idx, hero_data, mapLoadCompleteCallback);
                });

                return;
            }

            _prepareEnterMultiMapWithoutRequest(mapID, gameMode, hero_idx, unit_idx, hero_data, mapLoadCompleteCallback);
        }

        /// <summary>
        /// Shows the indicator, stores unit_idx as the current unit, then runs the loading
        /// procedure.
        /// </summary>
        private static void _prepareEnterMultiMapWithoutRequest(PParamData_One._ID_Map mapID, Type gameMode, long hero_idx, int unit_idx, Shared.HeroData hero_data, System.Action mapLoadCompleteCallback)
        {
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();

            Account.Instance.CurrentUnitIdx = unit_idx;

            _multiMapLoadingProc(mapID, gameMode, hero_data, mapLoadCompleteCallback);
        }

        /// <summary>
        /// Builds the ChangeMapInfo for a multi map from the table row and heroData, then calls
        /// World.ChangeMap with no server request and no loading screen. Unlike the hero-data
        /// callback of _processMoveField, GameModeType is the gameMode passed in, and the
        /// completion callback is mapLoadCompleteCallback.
        /// </summary>
        public static void _multiMapLoadingProc(PParamData_One._ID_Map mapID, Type gameMode, Shared.HeroData heroData, System.Action mapLoadCompleteCallback)
        {
            Account.Instance.ItemContainer.setReminderCooltimes(new List<float>() { heroData.UltimateGaugeChargeItemRemainTime });

            Account.Instance.CurrentHeroData = heroData;
            Account.Instance.CurrentHeroID = (PParamData_One._ID_Hero)heroData.PParamID;

            PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map(((int)mapID));


            ChangeMapInfo change_map_info = new ChangeMapInfo();

            // 추후 통합을 한다 하더라도 이 값들은 파라미터로 반드시 받아야 한다
            change_map_info.ResourceID = (int)mapID;

            change_map_info.MapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, map_data.ID);
            change_map_info.SceneFileName = map_data.SceneName;
            change_map_info.GimmickPrefabName = map_data.GimmickPrefab;
            change_map_info.EventSystemFileName = map_data.EventSystem;

            change_map_info.BGM = map_data.BGM;
            change_map_info.BGMRestartSec = map_data.BGMRestartSec;
            change_map_info.AmbientSound = map_data.AmbientSound;

            change_map_info.MapType = MapType.Field;
            change_map_info.NetworkMode = Network.Mode.Multi;
            change_map_info.SpawnAreaName = string.Empty;

            // The spawn is the hero's last server position and direction, converted the same way
            // as in _processMoveField.
            change_map_info.SpawnPoint = Utility.ConvertPos_XZToVector(heroData.LastPosX, heroData.LastPosZ);
            change_map_info.SpawnDirection = Utility.ConvertDir_ByteToVector(heroData.LastDirAngle);

            change_map_info.MiniMapNormal = map_data.MiniMapNormal;
            change_map_info.MiniMapLarge = map_data.MiniMapLarge;

            change_map_info.OvercrowdedMap = map_data.Overcrowded != 0;

            change_map_info.MapChangeCompleteCallback = mapLoadCompleteCallback;

            change_map_info.GameModeType = gameMode;

            Account.Instance.prepareResettableServerDataFlags();
            Account.Instance.resetContainers();

            // When the player is leaving a field or RVR tutorial map that is neutral or belongs to
            // their alliance, the latest hero position and direction are first written into
            // World.LastestFieldMapInfo.
            Type mode = SingletonMB<World>.Instance.getCurrentGameModeType();
            if ((mode == Type.Field || mode == Type.RVROccupyTutorial)
                && Map.IsOurAllianceMap(SingletonMB<World>.Instance.CurrentMapInfo.ResourceID))
            {
                SingletonMB<World>.Instance.LastestFieldMapInfo.SpawnPoint = SingletonMB<World>.Instance.LastestHeroPosition;
                SingletonMB<World>.Instance.LastestFieldMapInfo.SpawnDirection = SingletonMB<World>.Instance.LastestHeroDirection;
            }

            SingletonMB<World>.Instance.ChangeMap(change_map_info);
        }

        #endregion


        #region DUNGEON 관련 프로세스

        /// <summary>
        /// Enters a single-player dungeon after an optional ride unload, using the dungeon row's
        /// Rideable flag where the other paths use a map row.
        /// </summary>
        public static void prepareEnterSingleDungeon(PParamData_One._ID_DungeonInfo dungeon_id, System.Action prepareDoneCallback)
        {
            PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo((int)dungeon_id);

            HeroRef eRef = SingletonMB<World>.Instance.getMainHero();
            if (dungeonData.Rideable == 0 && Ref.check(eRef) && eRef.get().GetRideMode() != UnitState.RideMode.Off)
            {
                Shared.RideData rideData = Account.Instance.RideContainer.EquippedRideData;
                if (rideData == null)
                {
                    return;
                }

                Ride.ReqUnLoadRide(rideData.Idx,
                delegate ()
                {
                    _prepareEnterSingleDungeon(dungeon_id, prepareDoneCallback);
                });

                return;
            }

            _prepareEnterSingleDungeon(dungeon_id, prepareDoneCallback);
        }

        /// <summary>
        /// Builds and loads a single-player dungeon locally; no zone move request is sent here.
        /// ResourceID holds the dungeon id rather than a map id, the map type is Dungeon with
        /// Network.Mode.Single, and OvercrowdedMap is forced false.
        /// </summary>
        private static void _prepareEnterSingleDungeon(PParamData_One._ID_DungeonInfo dungeon_id, System.Action prepareDoneCallback)
        {
            UI.Manager.Instance.ShowNetworkResponse();

            if (CallbackTouchEnterSingleDungeon != null)
            {
                CallbackTouchEnterSingleDungeon(dungeon_id);
            }

            PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo((int)dungeon_id);

            ChangeMapInfo change_map_info = new ChangeMapInfo();

            change_map_info.ResourceID = (int)dungeon_id;
            // The dungeon name comes from the row's Name text id, not from the map table's name
            // column.
            change_map_info.MapName = StringTable.GetString(dungeonData.Name);
            change_map_info.SceneFileName = dungeonData.SceneName;
            change_map_info.GimmickPrefabName = dungeonData.GimmickPrefab;
            change_map_info.BGM = dungeonData.BGM;
            change_map_info.BGMRestartSec = dungeonData.BGMRestartSec;
            change_map_info.AmbientSound = dungeonData.AmbientSound;
            change_map_info.EventSystemFileName = dungeonData.EventSystem;
            change_map_info.SpawnAreaName = string.Empty;
            change_map_info.MapType = MapType.Dungeon;
            change_map_info.MiniMapNormal = dungeonData.MiniMapNormal;
            change_map_info.MiniMapLarge = dungeonData.MiniMapLarge;
            change_map_info.GameModeType = Type.Dungeon_Single;
            change_map_info.NetworkMode = Network.Mode.Single;
            change_map_info.OvercrowdedMap = false;

            // When running without a server the ticket spend is applied locally. One mode-ticket
            // cost entry with Param 1 is passed to Items.updateCurrency with the dungeon's action
            // id. Its Amount is the current ticket balance minus EnterCostAmount, so 5 tickets and
            // a cost of 1 give 4.
            if (Main.PlayWithoutServer)
            {
                List<Shared.CostData> cost_datas = new List<Shared.CostData>();

                CurrencyType currencyType_UseCost = CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, 1);
                CostSet origin_useCost = new CostSet()
                {
                    Type = (byte)CurrencyContainer.ConvertToCostType(currencyType_UseCost).Key,
                    Param = 1, // 티켓 재화는 항상 param이 1이다.
                    Amount = Account.Instance.CurrencyContainer.GetCurrency(currencyType_UseCost) - dungeonData.EnterCostAmount
                };

                Shared.CostData calcCost = new Shared.CostData();
                calcCost.CostSet = origin_useCost;

                cost_datas.Add(calcCost);

                int dungeonResourceID = (int)dungeonData.Action_id;
                Logic.Items.updateCurrency(cost_datas, (PParamData_One._ID_IMS_Action_ID)dungeonResourceID, 0);
            }

            UI.Manager.Instance.HideNetworkResponse();

            // prepareDoneCallback runs after the indicator is hidden and before auto play is
            // stopped and the loading screen appears.
            if (prepareDoneCallback != null)
            {
                prepareDoneCallback();
            }

            // 던전 입장하기 전에 미리 끕니다.
            SingletonMB<World>.Instance.AutoPlayManager.StopAll(false);

            Account.Instance.prepareResettableServerDataFlags();
            Account.Instance.resetContainers();

            UI.NormalLoadingData normalLoadingData = new UI.NormalLoadingData();
            normalLoadingData.DestinationMapID = change_map_info.ResourceID;

            // 로딩 시작.
            SingletonMB<Loading>.Instance.Show(Loading.Type.Normal, true, normalLoadingData);
            SingletonMB<Loading>.Instance.AddLoadingInfo("0%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_1));
            SingletonMB<Loading>.Instance.AddLoadingInfo("20%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_2));
            SingletonMB<Loading>.Instance.AddLoadingInfo("40%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_3));
            SingletonMB<Loading>.Instance.AddLoadingInfo("60%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_4));
            SingletonMB<Loading>.Instance.AddLoadingInfo("90%", StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LOADING_5));

            // ChangeMap runs before the last-dungeon key is saved with the current hero id and the
            // dungeon's type.
            SingletonMB<World>.Instance.ChangeMap(change_map_info);

            SaveLastDungeonKey(Account.Instance.AccountIDX, Account.Instance.CurrentHeroID, (PParamData_One.DungeonType)dungeonData.Type, dungeonData.ID);
        }

        /// <summary>
        /// Stores the last entered dungeon per account, hero and dungeon type in PlayerPrefs. The
        /// key joins the account index, the hero id as string.Format renders it, and the type as an
        /// integer. Account 42 and type 2 give Dungeon_42_&lt;hero&gt;_2. RemoveLastDungeonKey and
        /// GetlastDungeonID build the same string, so the three formats must stay identical.
        /// </summary>
        public static void SaveLastDungeonKey(long accountIdx, PParamData_One._ID_Hero heroId, PParamData_One.DungeonType type, int dungeonId)
        {
            PlayerPrefs.SetInt(string.Format("Dungeon_{0}_{1}_{2}", accountIdx, heroId, (int)type), dungeonId);
        }

        /// <summary>
        /// 해당 캐릭터가 가지는 모든 종류의 최종 접속 던전 정보를 리셋한다.
        /// </summary>
        public static void RemoveLastDungeonKeyAll(long accountIdx, PParamData_One._ID_Hero heroId)
        {
            // Walks the integer values from 0 up to, but not including, DungeonType.NONE and
            // removes the key for each; types valued at or above NONE are not touched.
            for (int i = 0; i < (int)PParamData_One.DungeonType.NONE; ++i)
            {
                RemoveLastDungeonKey(accountIdx, heroId, (PParamData_One.DungeonType)i);
            }
        }

        /// <summary>
        /// 해당 캐릭터의 해당 던전 종류에 대한 최종 접속 던전 정보를 리셋한다.
        /// </summary>
        public static void RemoveLastDungeonKey(long accountIdx, PParamData_One._ID_Hero heroId, PParamData_One.DungeonType type)
        {
            // Deleting a key that does not exist leaves PlayerPrefs unchanged.
            PlayerPrefs.DeleteKey(string.Format("Dungeon_{0}_{1}_{2}", accountIdx, heroId, (int)type));
        }


        public static int GetlastDungeonID(long accountIdx, PParamData_One._ID_Hero heroId, PParamData_One.DungeonType type)
        {
            // PlayerPrefs.GetInt returns 0 when the key is absent, so 0 means no dungeon is
            // recorded for that account, hero and type.
            return PlayerPrefs.GetInt(string.Format("Dungeon_{0}_{1}_{2}", accountIdx, heroId, (int)type));
        }

        /// <summary>
        /// Re-enters the current single dungeon from its result screen. The current map info's
        /// ResourceID holds the dungeon id for single dungeons, and it is used to find the dungeon
        /// row. The result UI is destroyed and the chosen clear count stored. Then either a counter
        /// popup lets the player lower the count, or the game is requested directly.
        /// </summary>
        public static void restartSingleDungeon()
        {
            PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo(SingletonMB<World>.Instance.CurrentMapInfo.ResourceID);

            Singleton<UI.Manager>.Instance.GetUIBase<UI.WorldMainUI>().DestroyUI<UI.DungeonResult_Single>(UI.Manager.Layer.TOP, "UIPrefab_DungeonResult_Single");

            DungeonManager dungeon_manager = Account.Instance.DungeonManager;
            dungeon_manager.SetCurrentDungeonTicketClearCount(dungeonData, GameMode.Dungeon_Single.CurrDungeon_ClearCount);
            int enterRemainCount = dungeon_manager.GetEnterableDungeonInfo(((PParamData_One._ID_DungeonInfo)dungeonData.ID)).enterRemainCount;

            PParamData_One.DungeonType dungeonType = (PParamData_One.DungeonType)dungeonData.Type;
            // Only these four dungeon types are limited by remaining entries; for the others only
            // the ticket balance is compared.
            bool isCountingEnterCount = (dungeonType == PParamData_One.DungeonType.Daily
                                       || dungeonType == PParamData_One.DungeonType.OrdealCave
                                       || dungeonType == PParamData_One.DungeonType.Story
                                       || dungeonType == PParamData_One.DungeonType.GoldMine);

            CurrencyType ticketType = CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, dungeonData.EnterCost);
            // The popup appears when tickets fall short of the stored clear count, or, for a
            // counting type, when remaining entries do. With 2 tickets, 5 entries left and a count
            // of 3, the popup's maximum is min(2, 5) = 2.
            if (Account.Instance.getCurrency(ticketType) < dungeon_manager.GetCurrentDungeonTicketClearCount(dungeonData)
                || (isCountingEnterCount && enterRemainCount < dungeon_manager.GetCurrentDungeonTicketClearCount(dungeonData)))
            {
                string dungeonName = StringTable.GetString((PParamData_One._ID_TextTable)dungeonData.Name);
                string difficulty = StringTable.GetString((PParamData_One._ID_TextTable)dungeonData.DifficultyText);
                string messageBody = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_DUNGEON_TICKET_MULTIPLE_USE, dungeonName, difficulty);

                MessageBoxCounter popup = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxCounter>
                    (StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), messageBody, eMessageBox.Counter, "SndUI_Popup_01");
                
                // 입장 가능 횟수를 넘지 않도록 조절한다.
                int maxCount = Mathf.Min(Account.Instance.getCurrency(ticketType), enterRemainCount);
                popup.Init(messageBody, maxCount, ticketType);
                popup.setButtonInfo(
                    MessageBox.ButtonType._1,
                    delegate () {
                        // Confirm stores the counter value as the new clear count, in both the
                        // game mode and the dungeon manager, before requesting the game.
                        GameMode.Dungeon_Single.CurrDungeon_ClearCount = popup.GetCurrentValue();
                        dungeon_manager.SetCurrentDungeonTicketClearCount(dungeonData, GameMode.Dungeon_Single.CurrDungeon_ClearCount);

                        Dungeon_Single.Request_SingleGame(dungeonData.ID);
                    });
                popup.setButtonInfo(
                    MessageBox.ButtonType._2,
                    delegate () {
                        // Cancel leaves the dungeon through the MonsterKill path, which finishes
                        // the game on the server and then moves back to the last field.
                        exitSingleDungeon(Dungeon_Single.OverReason.MonsterKill);
                    });
            }
            else
            {
                Dungeon_Single.Request_SingleGame(dungeonData.ID);
            }
        }

        /// <summary>
        /// Moves on to the dungeon named by the current dungeon's NextDungeonID; if the next row is
        /// missing the call ends. The ride check uses the next dungeon's Rideable flag.
        /// </summary>
        public static void nextSingleDungeon()
        {
            PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo(SingletonMB<World>.Instance.CurrentMapInfo.ResourceID);
            PParamData_One.Data_DungeonInfo nextDungeonData = PParam.Instance.GetData_DungeonInfo(dungeonData.NextDungeonID);

            if (nextDungeonData == null)
            {
                return;
            }

            HeroRef eRef = SingletonMB<World>.Instance.getMainHero();
            if (nextDungeonData.Rideable == 0 && Ref.check(eRef) && eRef.get().GetRideMode() != UnitState.RideMode.Off)
            {
                Shared.RideData rideData = Account.Instance.RideContainer.EquippedRideData;
                if (rideData == null)
                {
                    return;
                }

                Ride.ReqUnLoadRide(rideData.Idx,
                delegate ()
                {
                    _nextSingleDungeon();
                });

                return;
            }

            _nextSingleDungeon();
        }

        /// <summary>
        /// Looks both rows up again because it may run later, from the ride-unload callback. When
        /// entry is not possible, checkEnterDungeon shows its own message and the request is not
        /// sent.
        /// </summary>
        public static void _nextSingleDungeon()
        {
            PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo(SingletonMB<World>.Instance.CurrentMapInfo.ResourceID);

            PParamData_One.Data_DungeonInfo nextDungeonData = PParam.Instance.GetData_DungeonInfo(dungeonData.NextDungeonID);
            if (nextDungeonData == null)
            {
                return;
            }

            if (checkEnterDungeon((PParamData_One._ID_DungeonInfo)nextDungeonData.ID) == false)
            {
                return;
            }

            Dungeon_Single.Request_SingleGame(nextDungeonData.ID);
        }

        /// <summary>
        /// Leaves a single dungeon for the last field map. When running without a server and no
        /// field info is stored, a development field info is created first so LastestFieldMapInfo
        /// can be read. The ride check uses that field map's Rideable flag.
        /// </summary>
        public static void exitSingleDungeon(Dungeon_Single.OverReason exitReason)
        {
            if(Main.PlayWithoutServer && SingletonMB<World>.Instance.LastestFieldMapInfo == null)
            {
                SingletonMB<World>.Instance.makeDevLastestFieldMapInfo();
            }
            PParamData_One.Data_Map mapData = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.LastestFieldMapInfo.ResourceID);
            HeroRef eRef = SingletonMB<World>.Instance.getMainHero();
            if (mapData.Rideable == 0 && Ref.check(eRef) && eRef.get().GetRideMode() != UnitState.RideMode.Off)
            {
                Shared.RideData rideData = Account.Instance.RideContainer.EquippedRideData;
                if (rideData == null)
                {
                    return;
                }

                Ride.ReqUnLoadRide(rideData.Idx,
                    delegate ()
                    {
                        _exitSingleDungeon(exitReason);
                    });

                return;
            }

            _exitSingleDungeon(exitReason);
        }

        /// <summary>
        /// Maps special field map ids to the game mode they run. RVR field maps give
        /// RVROccupyTutorial, guild territories GuildTerritory and the great battle map HeadBattle.
        /// Raid dungeon maps give MultiRaid, guild dungeon maps Dungeon_Guild, the arena Arena, and
        /// one battlefield OutLawField. Every other id gives Type.Field.
        /// </summary>
        public static Type GetFieldGameModeTypeByMapID(PParamData_One._ID_Map fieldTypeMapId)
        {
            Type resultType;

            switch (fieldTypeMapId)
            {
                case PParamData_One._ID_Map.WM_RVRFIELD_01:
                case PParamData_One._ID_Map.WM_B_RVRFIELD_01:
                    resultType = Type.RVROccupyTutorial;
                    break;
                case PParamData_One._ID_Map.WM_GuildTerritory_01:
                case PParamData_One._ID_Map.WM_B_GuildTerritory_01:
                    resultType = Type.GuildTerritory;
                    break;
                case PParamData_One._ID_Map.WM_GreatBattle:
                    resultType = Type.HeadBattle;
                    break;
                case PParamData_One._ID_Map.WM_RaidDungeon_01:
                case PParamData_One._ID_Map.WM_RaidDungeon_02:
                case PParamData_One._ID_Map.WM_RaidDungeon_03:
                    resultType = Type.MultiRaid;
                    break;
                case PParamData_One._ID_Map.WM_Arena:
                    resultType = Type.Arena;
                    break;
                case PParamData_One._ID_Map.WM_GuildDungeon_01:
                case PParamData_One._ID_Map.WM_GuildDungeon_02:
                case PParamData_One._ID_Map.WM_GuildDungeon_03:
                case PParamData_One._ID_Map.WM_GuildDungeon_04:
                case PParamData_One._ID_Map.WM_GuildDungeon_05:
                    resultType = Type.Dungeon_Guild;
                    break;
                case PParamData_One._ID_Map.WM_Battlefield_02:
                    resultType = Type.OutLawField;
                    break;
                default:
                    resultType = Type.Field;
                    break;
            }

            return resultType;
        }

        /// <summary>
        /// Finishes the single game according to the exit reason and returns to
        /// World.LastestFieldMapInfo through prepareChangeField. The indicator is shown first.
        /// After the switch the BGM is stopped for every reason, including unlisted reasons, which
        /// otherwise do nothing.
        /// </summary>
        private static void _exitSingleDungeon(Dungeon_Single.OverReason exitReason)
        {
            UI.Manager.Instance.ShowNetworkResponse();

            //게임결과에 따른 처리.
            switch (exitReason)
            {
                case GameMode.Dungeon_Single.OverReason.TimeOver:
                case GameMode.Dungeon_Single.OverReason.MonsterKill:        // 몬스터 전멸로 인한 클리어.
                    // TimeOver and MonsterKill wait for ReqFinishSingleGame and then move,
                    // whatever error result comes back.
                    _game_sender.ReqFinishSingleGame(
                        delegate (Shared.ErrorResult errorFinishResult)
                        {
                            Logic.Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo);
                        });
                    break;
                // Giving up a single game follows the same finish-then-move sequence.
                case GameMode.Dungeon_Single.OverReason.GiveUpSingle: // 포기
                    _game_sender.ReqFinishSingleGame(
                        delegate (Shared.ErrorResult errorFinishResult)
                        {
                            Logic.Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo);
                        });
                    break;
                case GameMode.Dungeon_Single.OverReason.GiveUpMulti:        // 포기.
                    // Giving up a multi game sends no finish request. A mode-end message is posted
                    // first, the move to the last field starts at once, and the dungeon timer is
                    // ended.
                    Singleton<MessageCenter>.Instance.Post(SingletonMB<World>.Instance, new Message_ModeEnd());
                    Logic.Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo);
                    Account.Instance.DungeonManager.EndDungeonTimer();
                    break;
                default:
                    break;
            }

            // 던전에서 나갈때 BGM을 끕니다.
            Singleton<SoundManager>.Instance.stopBGM();
        }

        #endregion
        #region Check Map Info

        /// <summary>
        /// Decides whether mapID can be reached from the current field through the world link data.
        /// Non-field maps give false and the current map itself gives true. Otherwise the current
        /// map must be neutral or ours, and the target must exist and be neutral or of the player's
        /// alliance, before the link table is consulted.
        /// </summary>
        public static bool IsLinkedMap(PParamData_One._ID_Map mapID)
        {
            if (SingletonMB<World>.Instance.MapType != MapType.Field)
            {
                return false;
            }

            if ((SingletonMB<World>.Instance.CurrentMapInfo != null) && SingletonMB<World>.Instance.CurrentMapInfo.ResourceID == ((int)mapID))
            {
                return true;
            }

            if (IsOurAllianceMap() == false)
            {
                return false;
            }

            PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map((int)mapID);
            if (map_data == null)
            {
                return false;
            }

            if (map_data.AllianceType != 0 && map_data.AllianceType != (int)Account.Instance.CurrentAlliance)
            {
                return false;
            }

            // The final answer comes from the world link data between the current map and mapID.
            return SingletonMB<World>.Instance.GetWorldLinkData().IsLinkedMap((PParamData_One._ID_Map)SingletonMB<World>.Instance.CurrentMapResourceID, mapID);
        }

        /// <summary>
        /// True when the current map is a field map that is neutral or belongs to the player's
        /// alliance; non-field maps give false.
        /// </summary>
        public static bool IsOurAllianceMap()
        {
            ChangeMapInfo change_map_info = SingletonMB<World>.Instance.CurrentMapInfo;
            if (change_map_info.MapType != MapType.Field)
            {
                return false;
            }

            return IsOurAllianceMap(change_map_info.ResourceID);
        }

        /// <summary>
        /// True only for a field map whose row exists and whose non-zero AllianceType differs from
        /// the player's alliance. A neutral map (AllianceType 0) is therefore never an enemy map,
        /// and IsOurAllianceMap counts it as ours.
        /// </summary>
        public static bool IsEnemyAllianceMap()
        {
            ChangeMapInfo change_map_info = SingletonMB<World>.Instance.CurrentMapInfo;
            if (change_map_info.MapType != MapType.Field)
            {
                return false;
            }

            PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map(change_map_info.ResourceID);
            if (map_data == null)
            {
                return false;
            }

            if (map_data.AllianceType == 0)
            {
                return false;
            }

            if ((int)Account.Instance.CurrentAlliance == map_data.AllianceType)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// AllianceType 0 marks a neutral map and counts as ours, and a missing row gives false.
        /// With player alliance 1, a map of alliance 2 gives false, while alliance 0 or 1 gives
        /// true.
        /// </summary>
        public static bool IsOurAllianceMap(int mapID)
        {
            PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map(mapID);
            if (map_data == null)
            {
                return false;
            }

            if (map_data.AllianceType != 0 && (int)Account.Instance.CurrentAlliance != map_data.AllianceType)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only for the seven listed dark map ids; every other id gives false.
        /// </summary>
        public static bool IsAbyssMap(PParamData_One._ID_Map mapID)
        {
            switch (mapID)
            {
                case PParamData_One._ID_Map.WM_Desert_02_Dark:
                case PParamData_One._ID_Map.WM_B_Desert_02_Dark:
                case PParamData_One._ID_Map.WM_Swamp_Dark:
                case PParamData_One._ID_Map.WM_B_Desert_01_Dark:
                case PParamData_One._ID_Map.WM_Battlefield_01_Dark:
                case PParamData_One._ID_Map.WM_Swamp_02_Dark:
                case PParamData_One._ID_Map.WM_B_Swamp_02_Dark:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Decides whether a portal on mapID is usable by this player. The map must exist and be
        /// neutral or ours. On a neutral map the portal must be undedicated or dedicated to our
        /// alliance, and its linked map must exist and be neutral or ours. On a map of our alliance
        /// the portal is accepted without further checks.
        /// </summary>
        public static bool IsOutPortal(PParamData_One._ID_Map mapID, PortalInfo portalInfo)
        {
            PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map((int)mapID);
            if (map_data == null)
            {
                return false;
            }

            if (map_data.AllianceType != 0 && map_data.AllianceType != (int)Account.Instance.CurrentAlliance)
            {
                return false;
            }

            // 포탈을 설치한 맵이 진영에 속하지 않는 중립지역인데,
            // 중립포탈인경우라면 포탈을 넣고, 진영포탈인 경우는 해당 진영이익치 않다면 넣지 않는다.
            // 목적지 역시 중립지역이여한다.
            if (map_data.AllianceType == 0)
            {
                if (portalInfo.DedicatedPortal != AllianceType.None && portalInfo.DedicatedPortal != Account.Instance.CurrentAlliance)
                {
                    return false;
                }

                PParamData_One.Data_Map destMapData = PParam.Instance.GetData_Map((int)portalInfo.LinkedMapID);
                if (destMapData == null)
                {
                    return false;
                }

                if (destMapData.AllianceType != 0 && destMapData.AllianceType != (int)Account.Instance.CurrentAlliance)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns whether riding is allowed on the current map. Field maps read the map row and
        /// dungeons the dungeon row, allowing a ride only when Rideable is 1; any other map type
        /// allows it.
        /// </summary>
        public static bool IsEnabelEquipedRide()
        {
            bool eRide = true;

            ChangeMapInfo change_map_info = SingletonMB<World>.Instance.CurrentMapInfo;
            if (change_map_info.MapType == MapType.Field)
            {
                PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map(change_map_info.ResourceID);
                eRide = map_data.Rideable == 1;
            }
            else if (change_map_info.MapType == MapType.Dungeon)
            {
                PParamData_One.Data_DungeonInfo map_data = PParam.Instance.GetData_DungeonInfo(change_map_info.ResourceID);
                eRide = map_data.Rideable == 1;
            }

            return eRide;
        }

        #endregion
        #region dungeon

        /// <summary>
        /// Runs the entry checks in order and stops at the first failure, which shows a message box
        /// and returns false. The checks are: a duel in progress, a dead hero outside a single
        /// dungeon, gold at its cap, no free storage slot, then DungeonManager.IsEnableEntrance.
        /// </summary>
        public static bool checkEnterDungeon(PParamData_One._ID_DungeonInfo dungeon_id)
        {
            if (DuelPVP.IsDuel())
            {
                SingletonMB<UI.MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_UNABLE_GUILD_MOVE_INBATTLE), eMessageBox.OK, "SndUI_Popup_01");
                return false;
            }

            HeroRef my_hero_ref = SingletonMB<World>.Instance.getMainHero();
            // The corpse check is skipped while the current mode is Type.Dungeon_Single.
            if (SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.Dungeon_Single && my_hero_ref.get().isCorpse())
            {
                string te = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                string ce = StringTable.GetString(182426, StringTable.GetString(14846));                 // "하임의 축복으로 생명을 구한 상태에서는 {@그대} 이용할 수 없습니다."
                SingletonMB<UI.MessageBoxManager>.Instance.Show(te, ce, eMessageBox.OK, "SndUI_Popup_01");
                return false;
            }

            if (Account.Instance.CurrencyContainer.IsCurrencyFull(CurrencyType.Gold) == true)
            {
                string messag_body = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_GOLD_MAX_TITLE);          // 골드가 가득찼습니다.
                string messag_title = StringTable.GetString(182430, StringTable.GetString(14846));
                SingletonMB<UI.MessageBoxManager>.Instance.Show(messag_body, messag_title, eMessageBox.OK, "SndUI_Popup_01");
                return false;
            }

            // A GetRemainStorageCount(true) of zero or less blocks entry.
            if (Account.Instance.ItemContainer.GetRemainStorageCount(true) <= 0)
            {
                // 알림.
                string strTitle = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                string strMessage = StringTable.GetString(182429, StringTable.GetString(14846));

                SingletonMB<UI.MessageBoxManager>.Instance.Show(strTitle, strMessage, UI.eMessageBox.OK, "SndUI_Popup_01");
                return false;
            }

            DungeonManager.ResultCantEnter errorCode;
            if (Account.Instance.DungeonManager.IsEnableEntrance(dungeon_id, out errorCode) == false)
            {
                PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo((int)dungeon_id);

                string strTitle = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                string strMessage = string.Empty;

                // An error code with no case here leaves the message empty, and the box is still
                // shown.
                switch (errorCode)
                {
                    case DungeonManager.ResultCantEnter.NotOpen:
                        strMessage = StringTable.GetString(197142);
                        break;

                    case DungeonManager.ResultCantEnter.HaveNotCurrency:
                        // For missing currency, the ticket type is named through the cost-type
                        // info for the dungeon's EnterCost. For a missing item, the item name
                        // comes from the item table by the same EnterCost value.
                        PParamData_One.Data_CostTypeInfo costData = CurrencyContainer.GetCostTypeInfo(PParamData_One.CostType.CT_ModeTicket, dungeonData.EnterCost);
                        strMessage = StringTable.GetString(182428, StringTable.GetString(costData.Name));
                        break;

                    case DungeonManager.ResultCantEnter.HaveNotItem:
                        string needItem = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, dungeonData.EnterCost);
                        strMessage = StringTable.GetString(182428, needItem);
                        break;

                    case DungeonManager.ResultCantEnter.HaveNotEnterCount:
                        strMessage = StringTable.GetString(182427);
                        break;
                }

                // 알림.
                SingletonMB<UI.MessageBoxManager>.Instance.Show(strTitle, strMessage, UI.eMessageBox.OK, "SndUI_Popup_01");
                return false;
            }

            return true;
        }

        #endregion
        #region Dungeon Init Count

        /// <summary>
        /// Asks the player to confirm resetting a dungeon's entry count for diamonds. The cost is
        /// StartCountResetNeedDia times StartCountReset, so 50 and 2 give 100. The cost text is
        /// colored by whether the player can afford it, and the request is sent only when
        /// confirmed, affordable and still allowed.
        /// </summary>
        public static void RequestDungeonEnterCountInit(PParamData_One._ID_DungeonInfo dungeonID)
        {
            DungeonManager dungeon_manager = Account.Instance.DungeonManager;
            // Nothing is shown when the dungeon manager does not allow a reset.
            if (dungeon_manager.IsEnableInitEnterCount(dungeonID) == false)
            {
                return;
            }

            PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
            int needDia = (dungeonData.StartCountResetNeedDia * dungeonData.StartCountReset);

            UI.MessageBoxUseCost msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost, "SndUI_Popup_01");
            string useCostMessage = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ENTERCOUNT_RESETCONFIRM);
            msgBox.setTitle(StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_ENTERCOUNT_RESET));
            msgBox.init(CurrencyType.Dia, needDia, useCostMessage, true);

            if (Account.Instance.getCurrency(CurrencyType.Dia) >= needDia)
            {
                msgBox.SetCostTextColor(Color.white);
            }
            else
            {
                msgBox.SetCostTextColor(Color.red);
            }

            msgBox.setButtonInfo(
                MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM),
                delegate ()
                {
                    // 다이아 부족-->다이아 구입 유도
                    if (Account.Instance.getCurrency(CurrencyType.Dia) < needDia)
                    {
                        // If diamonds are short when the player confirms, a yes/no box offers the
                        // diamond shop and the request is not sent.
                        MessageBox askChargeDiaBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01");
                        askChargeDiaBox.setTitleAndDesc(StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE), StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));
                        askChargeDiaBox.setButtonInfo(
                                        MessageBox.ButtonType._1,
                                        StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES),
                                        delegate ()
                                        {
                                            Shop.OpenCurrencyShop(CurrencyType.Dia);
                                        });
                        askChargeDiaBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO), null);
                        return;
                    }

                    // The allowance is checked again at confirm time, because the box can stay
                    // open while state changes.
                    if (dungeon_manager.IsEnableInitEnterCount(dungeonID) == false)
                    {
                        return;
                    }

                    UI.Manager.Instance.ShowNetworkResponse();

                    // No callback is passed; ReceiveDungeonEnterCountInit hides the indicator
                    // shown just above and applies a reset result.
                    _game_sender.ReqResetSingleGameLimitStartCount(dungeonData.ID);
                });
            msgBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);

            // Once the box finishes opening, its confirm button is enabled with its normal color.
            msgBox.SetCallbackOpenFinished(
                () =>
                {
                    msgBox.setButtonEnabledWithColor(UI.MessageBox.ButtonType._1, true);
                });
        }

        /// <summary>
        /// Applies a reset result. The indicator is hidden on every result, and a failure shows the
        /// raw error name. Success resets the count locally, updates currencies from the returned
        /// costs and shows a completion message.
        /// </summary>
        public static void ReceiveDungeonEnterCountInit(Shared.ErrorResult error_result, int dungeon_pparam_id, List<Shared.CostData> cost_datas)
        {
            DungeonManager dungeon_manager = Account.Instance.DungeonManager;

            UI.Manager.Instance.HideNetworkResponse();

            if (error_result != Shared.ErrorResult.SUCCESS)
            {
                SingletonMB<MessageBoxManager>.Instance.Show("Error", error_result.ToString(), UI.eMessageBox.OK, "SndUI_Popup_01");
                return;
            }

            dungeon_manager.InitDungeonEnterCount((PParamData_One._ID_DungeonInfo)dungeon_pparam_id);

            // 화폐 정보 갱신.
            Items.updateCurrency(cost_datas, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_NONE);

            string messageTitle = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_ENTERCOUNT_RESET);
            string messageBody = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ENTERCOUNT_RESETCOMPLETE);
            SingletonMB<MessageBoxManager>.Instance.Show(messageTitle, messageBody, UI.eMessageBox.OK, "SndUI_Popup_01");
        }

        #endregion
        #region Dungeon Suppression

        /// <summary>
        /// Quick-clears a dungeon suppressCount times. It returns false after showing a message
        /// when gold is at its cap or the dungeon manager refuses. It returns true once the request
        /// is sent, before the result is known. The callback receives experience, beyond
        /// experience, the gold gained and the reward list.
        /// </summary>
        public static bool RequestDungeonSuppression(PParamData_One._ID_DungeonInfo dungeonID, int suppressCount, System.Action<int, int, int, List<QuickClearReward>> clearCompleteCallback)
        {
            DungeonManager dungeon_manager = Account.Instance.DungeonManager;
            HeroRef myHeroRef = SingletonMB<World>.Instance.getMainHero();

            if (Account.Instance.CurrencyContainer.IsCurrencyFull(CurrencyType.Gold) == true)
            {
                string messag_body = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_CANTENTER_SUPPRESS_GOLD_MAX_TITLE);          // 골드가 가득찼습니다.
                string messag_title = StringTable.GetString(188877);    // 초월한 상태로는 {@그대} 입장할 수 없습니다. 보유한 재화를 줄여주세요.
                SingletonMB<UI.MessageBoxManager>.Instance.Show(messag_body, messag_title, eMessageBox.OK, "SndUI_Popup_01");
                return false;
            }

            DungeonManager.ReasonCantSuppression cantReason = DungeonManager.ReasonCantSuppression.None;
            if (dungeon_manager.IsEnableSuppression(dungeonID, suppressCount, out cantReason) == false)
            {
                string strTitle = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                string strMessage = string.Empty;

                switch (cantReason)
                {
                    case DungeonManager.ReasonCantSuppression.NotEnterable:
                        strMessage = StringTable.GetString(197142);
                        break;
                    case DungeonManager.ReasonCantSuppression.HaveNotCurrency:
                        PParamData_One.Data_DungeonInfo dungeoninfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
                        PParamData_One.Data_CostTypeInfo costData = CurrencyContainer.GetCostTypeInfo(PParamData_One.CostType.CT_ModeTicket, dungeoninfo.EnterCost);
                        strMessage = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_NEED_CURRENCY, StringTable.GetString(costData.Name));
                        break;
                    case DungeonManager.ReasonCantSuppression.HaveNotItem:
                        PParamData_One.Data_DungeonInfo dungeoninfo2 = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
                        string needItem = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, dungeoninfo2.EnterCost);
                        strMessage = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_NEED_ITEM, needItem);
                        break;
                    case DungeonManager.ReasonCantSuppression.HaveNotEnterCount:
                        strMessage = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_NEED_ENTERREMAINCOUNT);
                        break;
                    case DungeonManager.ReasonCantSuppression.NotClearSRank:
                        strMessage = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_NEED_SRANKCLEAR);
                        break;
                    case DungeonManager.ReasonCantSuppression.HaveNotTicket:
                        strMessage = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_HAVE_NOT_QUICKCLEAR_TICKET);
                        break;
                    case DungeonManager.ReasonCantSuppression.DisableSuppression:
                        strMessage = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_CANT_QUICKCLEAR_DUNGEON);
                        break;
                }

                // 알림.
                SingletonMB<UI.MessageBoxManager>.Instance.Show(strTitle, strMessage, UI.eMessageBox.OK, "SndUI_Popup_01");

                return false;
            }

            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqQuickClearSingleGame((int)dungeonID, suppressCount, delegate (Shared.ErrorResult errorResult, GameResult gameResult, List<QuickClearReward> uiRewardList)
            {
                UI.Manager.Instance.HideNetworkResponse();

                // On failure the raw error name is shown and the callback does not run.
                if (errorResult != Shared.ErrorResult.SUCCESS)
                {
                    SingletonMB<UI.MessageBoxManager>.Instance.Show("Error", errorResult.ToString(), UI.eMessageBox.OK, "SndUI_Popup_01");
                    return;
                }

                // Gold gained is the balance after applying the result minus the balance before,
                // so 1000 before and 1250 after give 250. Both reads must bracket
                // ReceiveDungeonResult and UpdateGameResult.
                int currencyGold = 0;

                currencyGold = Account.Instance.getCurrency(CurrencyType.Gold);

                Logic.Heroes.ReceiveDungeonResult(gameResult);

                dungeon_manager.UpdateGameResult(gameResult);

                currencyGold = Account.Instance.getCurrency(CurrencyType.Gold) - currencyGold;

                if (clearCompleteCallback != null)
                {
                    clearCompleteCallback(gameResult.AcquireExp, gameResult.AcquireBeyondExp, currencyGold, uiRewardList);
                }
            });

            return true;
        }
        #endregion
        #region Dungeon Record

        /// <summary>
        /// Requests a dungeon's best clear record. On an error a message box is shown, but
        /// processing continues: the stored record is left unchanged and receiveCallback is still
        /// called with the raw reply values.
        /// </summary>
        public static void RequestDungeonRecord(PParamData_One._ID_DungeonInfo dungeonPparamID, System.Action<int, string, int, int, int> receiveCallback)
        {
            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.ReqDungeonRecodInfo((int)dungeonPparamID,
                delegate (Shared.ErrorResult errorResult, int resultDungeonPParamID, int heroType, string userName, int level, int recordTime, int secondClassID)
                {
                    UI.Manager.Instance.HideNetworkResponse();

                    if (errorResult != Shared.ErrorResult.SUCCESS)
                    {
                        SingletonMB<MessageBoxManager>.Instance.Show("ReqDungeonRecordInfo Error", errorResult.ToString(), UI.eMessageBox.OK, "SndUI_Popup_01");
                    }

                    DungeonManager.EnterableDungeonInfo info = Account.Instance.DungeonManager.GetEnterableDungeonInfo(dungeonPparamID);

                    if (info != null)
                    {
                        // An empty user name is stored as a dash placeholder in the local record;
                        // the callback gets the name as received.
                        string passName = userName == "" ? "- - -" : userName;

                        if (errorResult == Shared.ErrorResult.SUCCESS)
                        {
                            info.heroPParamID = heroType;
                            info.recordUserName = passName;
                            info.recordClearTime = recordTime;
                            info.recordHeroLevel = level;
                            info.secondClassID = secondClassID;
                        }
                    }

                    if (receiveCallback != null)
                    {
                        receiveCallback(heroType, userName, level, recordTime, secondClassID);
                    }
                });
        }
        #endregion

        /// <summary>
        /// Refreshes charged currencies from the server. Balances are updated first, then each
        /// cost's remaining charge time is recorded for its currency type. UpdatingDone is called
        /// once after the loop, even when the list is empty.
        /// </summary>
        public static void RequestUpdateChargedCosts(System.Action callback)
        {
            _game_sender.ReqUpdateChargedCosts(delegate (List<Shared.CostData> charged_cost_datas)
            {
                DungeonManager dungeon_manager = Account.Instance.DungeonManager;
                Logic.Items.updateCurrency(charged_cost_datas, PParamData_One._ID_IMS_Action_ID.IMS_ACTION_EQUIPMENT_UPGRADE);

                for (int cost_idx = 0; cost_idx < charged_cost_datas.Count; ++cost_idx)
                {
                    Shared.CostData charged_cost_data = charged_cost_datas[cost_idx];

                    CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)charged_cost_data.CostSet.Type, charged_cost_data.CostSet.Param);
                    // Cost entries that convert to an undefined CurrencyType are logged and
                    // skipped.
                    if (System.Enum.IsDefined(typeof(CurrencyType), currencyType) == false)
                    {
                        Logger.error("정의되지 않은 costtype 이 있다, type : index:{0} type:{1}", cost_idx, currencyType);
                        continue;
                    }
                    dungeon_manager.UpdateChargedRemainTime(currencyType, charged_cost_data.ChargedRemainTime);
                }
                dungeon_manager.UpdatingDone();

                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Requests clear data for all dungeons and updates each entry in the dungeon manager. With
        /// no World instance or no dungeon manager it returns early and never invokes callback.
        /// </summary>
        public static void ReqDungeonClearInfo(System.Action callback)
        {
            if (SingletonMB<World>.Instance == null)
            {
                return;
            }
            DungeonManager dungeonManager = Account.Instance.DungeonManager;
            if (dungeonManager == null)
            {
                return;
            }
            _game_sender.ReqDungeonClearInfos(delegate (List<DungeonClearData> clearData)
            {
                for (int i = 0; i < clearData.Count; ++i)
                {
                    dungeonManager.UpdateEnterableDungeon(clearData[i]);
                }

                if (callback != null)
                {
                    callback();
                }
            });
        }

        /// <summary>
        /// Sends the infinity quick-clear without a callback;
        /// Received_QuickClearSingleGame_Infinity hides the indicator shown here.
        /// </summary>
        public static void Request_QuickClearSingleGame_Infinity(int dungeon_pparam_id, int stage)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_sender.Req_QuickClearSingleGame_Infinity(dungeon_pparam_id, stage);
        }

        /// <summary>
        /// Handles the infinity quick-clear result only after the infinity dungeon clear infos are
        /// requested again: the work is wrapped in successAction and passed to
        /// Request_InfinityDungeonClearInfos. It applies the result, shows the first reward entry's
        /// rewards when the list is non-empty, and refreshes the tower floor buttons.
        /// </summary>
        public static void Received_QuickClearSingleGame_Infinity(GameResult gameResult, List<QuickClearReward> uiRewardList)
        {
            System.Action successAction = delegate ()
            {
                UI.Manager.Instance.HideNetworkResponse();

                Logic.Heroes.ReceiveDungeonResult(gameResult);

                Account.Instance.DungeonManager.UpdateGameResult(gameResult);

                if (0 < uiRewardList.Count)
                {
                    MessageBoxItemList msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemList>(eMessageBox.ItemList, "SndUI_Popup_01", 1);
                    msgBox.setTitle(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_STORY_SUPPRESSION_RESULT_TITLE));
                    msgBox.setDesc(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_GET_ITEM));
                    msgBox.SetData(uiRewardList[0].Rewards);
                    msgBox.ShowFX("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_L");
                }
                else
                {
                    Logger.error("심연미궁 토벌보상 리스트가 0 !!!");
                }

                SingletonMB<World>.Instance.getMainUI().GetWindow<WinInfinityTower>(WinID.InfinityTower).RefreshFloorButton();
            };

            Logic.Heroes.Request_InfinityDungeonClearInfos(successAction);
        }

        /// <summary>
        /// Only the player's own hero updates the town flag and area name and notifies the main
        /// widget; other units are ignored.
        /// </summary>
        public static void EnterTown(UnitRef unit, string areaName)
        {
            if (SingletonMB<World>.Instance.isMyHero(unit))
            {
                SingletonMB<World>.Instance.IsInTown = true;
                SingletonMB<World>.Instance.InTownAreaName = areaName;
                SingletonMB<World>.Instance.getMainUI().WigMainController.EnterTown();
            }
        }

        public static void ExitTown(UnitRef unit)
        {
            if (SingletonMB<World>.Instance.isMyHero(unit))
            {
                SingletonMB<World>.Instance.IsInTown = false;
                SingletonMB<World>.Instance.InTownAreaName = string.Empty;
                SingletonMB<World>.Instance.getMainUI().WigMainController.ExitTown();
            }
        }

        /// <summary>
        /// Looks up another character's zone and position. On success the callback gets both. The
        /// two listed errors push a system message, and any other error is ignored without a
        /// message.
        /// </summary>
        public static void ReqOtherCharacterLocationInfo(long otherHeroIdx, System.Action<int, Vector3> callback)
        {
            UI.Manager.Instance.ShowNetworkResponse();

            _game_sender.Send_ReqOtherCharacterLocationInfo(otherHeroIdx
                , delegate (Error_Remote error, int zonePParamId, Vector3 destPosition)
                {
                    UI.Manager.Instance.HideNetworkResponse();
                    if (error == Error_Remote.SUCCESS)
                    {
                        if (callback != null)
                        {
                            callback(zonePParamId, destPosition);
                        }
                    }
                    else
                    {
                        switch(error)
                        {
                            case Error_Remote.FAILED_AUTOPLAY_TARGET_NOT_REACHABLE:
                                {
                                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(262204);
                                }
                                break;
                            case Error_Remote.FAILED_AUTOPLAY_TARGET_LOGOUT:
                                {
                                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(147044);
                                }
                                break;
                        }
                    }
                });
        }

        /// <summary>
        /// Opens the map window only in Field, GuildTerritory and OutLawField modes; in any other
        /// mode a notice is shown instead. The window opens in the callback of the field boss
        /// on-time event request.
        /// </summary>
        public static void OpenMapWindow(ButtonHandler handler)
        {
            if (SingletonMB<World>.Instance == null)
            {
                return;
            }

            if ((SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.Field)
                && (SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.GuildTerritory)
                && (SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.OutLawField))
            {
                SingletonMB<UI.MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParamData_One._ID_TextTable.T_AREAMAP_MESSAGE_DISABLE_LOCATE), eMessageBox.OK, "SndUI_Popup_01");
                return;
            }

            FieldBoss.Req_BossOntimeEvent(PParamData_One.BossEventType.BET_FIELD_BOSS, () =>
                {
                    SingletonMB<World>.Instance.getMainUI().GetWindow<WinMap>(WinID.Map).Open();
                });
        }

        #region Navigator control

        /// <summary>
        /// Starts auto navigation toward targetPos on mapID; destCheckRadius defaults to 2.0 and is
        /// passed to CreateNavMove with the other arguments.
        /// </summary>
        public static void SetNavigator(PParamData_One._ID_Map mapID, Vector3 targetPos, string targetName = "", float destCheckRadius = 2.0f, bool followUser = false, System.Action<bool> reachCallback = null)
        {
            SingletonMB<World>.Instance.AutoPlayManager.CreateNavMove(mapID, targetPos, targetName, destCheckRadius, followUser, reachCallback);
        }

        /// <summary>
        /// 지역맵에 있는 오브젝트의 리스트를 보고 네비게이터를 추가하는 함수
        /// </summary>
        public static void AddNevigatorList(eMapObjectType objectType)
        {
            // Registers a navigator for each area-map object of the given type. Monsters use their
            // navigator name in place of their display name, and portals get a distance of 4 where
            // other objects get 2.
            WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
            WinMap _win_map = mainUI.GetWindow<WinMap>(WinID.Map);
            List<MapObject> objectList = _win_map.WigAreaMap.GetObjectList(objectType);
            for (int i = 0; i < objectList.Count; ++i)
            {
                string navigatorName = objectList[i].GetName;
                if (objectType == eMapObjectType.Monster)
                {
                    navigatorName = objectList[i].GetNavigatorName;
                }

                _win_map.WigAreaMap.AddNavigator(objectList[i].GetHandle, navigatorName, objectList[i].GetAreaPosition, (targetPos, handle) =>
                {
                    float distance = objectType == eMapObjectType.Portal ? 4f : 2f;
                    SetNavigator(_win_map.WigAreaMap.OpenedMapID, targetPos, _win_map.WigAreaMap.SelectNavigator(handle), distance);
                });
            }
        }

        /// <summary>
        /// 거점 이동
        /// </summary>
        public static void CharacterEscape( Vector3 Pos )
        {
            // Moves the hero to Pos behind a fade. After the fade-out of Config.EscapeFadeOut,
            // Pos.y becomes the navigation height at its X/Z, the hero is placed and the camera
            // follows. An open options window is refreshed, and the cover fades in over
            // Config.EscapeFadeIn.
            Singleton<UI.Manager>.Instance.ShowFadingCover(false, Config.EscapeFadeOut, delegate ()
            {
                HeroRef myHero = SingletonMB<World>.Instance.getMainHero();
                Pos.y  = Utility.getHeightOnNavi(Pos.x, Pos.z);
                myHero.get().setPosition(Pos, false);
                SingletonMB<CameraAnchor>.Instance.setFollowTarget(myHero, true);

                WinOptions win = (WinOptions)SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.Options);
                if (win != null && win.isActiveAndEnabled)
                {
                    win.Refresh();
                }
            
                Singleton<UI.Manager>.Instance.HideFadingCover(Config.EscapeFadeIn);
            });
 
        }

        /// <summary>
        /// Moves the hero's move agent to the hero position plus vCheckPos and asks for a path to
        /// vTargetPos. When a path exists the agent's position is returned, otherwise vTargetPos
        /// itself. Either way the agent's position stays changed.
        /// </summary>
        private static Vector3 _checkEscapePosition(Vector3 vTargetPos, Vector3 vCheckPos)
        {
            HeroRef myHero = SingletonMB<World>.Instance.getMainHero();
            MoveAgent agent = myHero.get().getMoveAgent();
            agent.SetPosition( myHero.get().getPosition() + vCheckPos );

            if (agent.calculatePath(vTargetPos) != null)
            {
                return agent.getPosition();
            }

            return vTargetPos;
        }

        /// <summary>
        /// Switches the map window to the alliance tab, selects the given alliance and marks the
        /// current map there.
        /// </summary>
        public static void ChangeAlliance(AllianceType alliance)
        {
            WinMap map = SingletonMB<World>.Instance.getMainUI().GetWindow<WinMap>(WinID.Map);
            map.SelectTab(WinMap.MapTabType.Alliance);
            map.WigAlliance.SelectAlliance(alliance);
            map.WigAlliance.SetCurrentMap((PParamData_One._ID_Map)SingletonMB<World>.Instance.CurrentMapResourceID);
        }

        #endregion
        #region Map Area Info

        /// <summary>
        /// Fills the area-map widget for mapID. Map bounds come from the scene's MapCollider.
        /// Monsters, important NPCs, portals and dungeon gates are parsed from the map gimmicks and
        /// event table, each with a navigator action. For the current map the live gimmicks are
        /// parsed and a hero marker added; for another map the gimmick prefab is loaded, then
        /// destroyed at the end.
        /// </summary>
        public static void ChangeMapAreaInfo(PParamData_One._ID_Map mapID)
        {
            WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
            WinMap _win_map = mainUI.GetWindow<WinMap>(WinID.Map);

            PParamData_One.Data_Map map_data = PParam.Instance.GetData_Map((int)mapID);
            if (map_data == null)
            {
                return;
            }

            // 맵 콜리더 정보..
            MapCollider mapCollider = MapCollider.Create(map_data.SceneName);
            // A missing row or collider ends the call before the widget is cleared.
            if (mapCollider == null)
            {
                return;
            }

            // When switching maps, the previous texture is unloaded unless nothing was open or it
            // belongs to the map the player is on, which stays loaded.
            if (_win_map.WigAreaMap.OpenedMapID != mapID)
            {
                PParamData_One._ID_Map curr_mapID = (PParamData_One._ID_Map)SingletonMB<World>.Instance.CurrentMapResourceID;
                if (_win_map.WigAreaMap.OpenedMapID != PParamData_One._ID_Map.NONE && _win_map.WigAreaMap.OpenedMapID != curr_mapID)
                {
                    _win_map.WigAreaMap.UnloadMapTexture();
                }

                _win_map.WigAreaMap.OpenedMapID = mapID;
                string mapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, map_data.ID);
                _win_map.WigAreaMap.SetMap(mapName, map_data.MiniMapNormal, mapCollider.GetCenter(), mapCollider.GetSize(), map_data.MapRoateAngle);
            }

            // The collider is needed only for its center and size, so it is destroyed right after
            // the map is set.
            GameObject.DestroyImmediate(mapCollider.gameObject);
            mapCollider = null;


            #region 0. World 에서 얻어온다.
            GameObject uiMapGimmicks = null;
            Area_RepresentationMonster[] monster_reps = null;
            List<Event.NpcInfo> npc_infos = null;
            List<PortalInfo> portal_infos = null;
            List<DungeonGateInfo> dungeon_gate_infos = null;
            List<WarpInfo> warp_gate_infos = null;

            // The event table is loaded by the map's EventSystem name and passed to the gimmick
            // parser with either gimmick source.
            Dictionary<string, object> eventTable = SingletonMB<ResourceManager>.Instance.LoadJson<Dictionary<string, object>>("GameData/MapEvent", map_data.EventSystem);
            #endregion
            #region 1. World Gimmick Parsing

            bool bLoadMapgimmick = false;
            // The widget is cleared before any objects are added, so each call replaces the
            // previous map's markers.
            _win_map.WigAreaMap.Clear();
            if (SingletonMB<World>.Instance.CurrentMapResourceID == (int)mapID)
            {
                uiMapGimmicks = SingletonMB<World>.Instance.getCurrentMapGimmicksGO();
                PO.Event.Helper.GimmcikParse(uiMapGimmicks, eventTable, out npc_infos, out portal_infos, out dungeon_gate_infos, out warp_gate_infos);
                monster_reps = uiMapGimmicks.GetComponentsInChildren<Area_RepresentationMonster>();
                HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
                if (Ref.check(mainHero))
                {
                    _win_map.WigAreaMap.AddHeroObject("minimap_point", "", mainHero.get().getRootTransform());
                }
            }
            else
            {
                string map_gimmicks_name = string.Format("GameData/MapGimmicks/{0}", map_data.GimmickPrefab);
                uiMapGimmicks = SingletonMB<ResourceManager>.Instance.Load(map_gimmicks_name, false) as GameObject;
                PO.Event.Helper.GimmcikParse(uiMapGimmicks, eventTable, out npc_infos, out portal_infos, out dungeon_gate_infos, out warp_gate_infos);
                monster_reps = uiMapGimmicks.GetComponentsInChildren<Area_RepresentationMonster>();

                bLoadMapgimmick = true;
            }
            #endregion
            #region Monster Parsing

            // Representative monsters are sorted by ShowLevel ascending before they are added.
            monster_reps = _sort_MonsterLevel(monster_reps);

            for (int i = 0; i < monster_reps.Length; ++i)
            {
                PParamData_One.Data_Monster monster = PParam.Instance.GetData_Monster((int)monster_reps[i].MonsterID);
                if (monster != null)
                {
                    // Navigator Name...
                    string navigator_name = StringTable.GetString((int)PParam._Table_ID.Monster, 0, monster.ID);
                    // The label takes the form [level text] monster name, with the level formatted
                    // into a string-table pattern.
                    string show_level = string.Format(StringTable.GetString(300500), monster.ShowLevel);
                    string objectName = string.Format("[{0}] {1}", show_level, navigator_name);

                    string event_name = string.Empty;
                    // Boss on-time monsters pass their GameObject name as the event name; others
                    // pass an empty string.
                    if (monster_reps[i].IsBossOnTimeEvent)
                    {
                        event_name = monster_reps[i].name;
                    }

                    // 몬스터 미니맵 아이콘 광역으로 처리
                    string iconmap = _win_map.WigAreaMap.GetMosterMapIcon((PParamData_One.MonsterType)monster.Type);

                    _win_map.WigAreaMap.AddObject(eMapObjectType.Monster, event_name, iconmap, navigator_name
                                                                     , monster_reps[i].transform.position, monster.Location
                                                                     , (targetPos, handle) =>
                                                                     {
                                                                         // The arrival distance is the monster's Radius
                                                                         // scaled by Constants.DIVIDE_VALUE.
                                                                         SetNavigator(_win_map.WigAreaMap.OpenedMapID, targetPos, objectName, monster.Radius * Constants.DIVIDE_VALUE);
                                                                         _win_map.WigAreaMap.SelectNavigator(handle);
                                                                     }, "FFFFFF", objectName);
                }
                else
                {
                    Logger.error("{0}맵 의 대표몬스터 중 알수 알 수 없는 몬스터가 있다. monsterID : {1}", mapID, monster_reps[i].MonsterID);
                }
            }
            #endregion
            #region Npc Parsing

            // NPCs are ordered by DisplayOrder; a pair where either row is missing compares as
            // equal.
            npc_infos.Sort(
                delegate (NpcInfo npc1, NpcInfo npc2)
                {
                    PParamData_One.Data_Npc npcData1 = PParam.Instance.GetData_Npc((int)npc1.NpcID);
                    PParamData_One.Data_Npc npcData2 = PParam.Instance.GetData_Npc((int)npc2.NpcID);
                    if (npcData1 == null || npcData2 == null)
                    {
                        return 0;
                    }
                    return npcData1.DisplayOrder.CompareTo(npcData2.DisplayOrder);
                });

            for (int i = 0; i < npc_infos.Count; ++i)
            {
                // Hidden NPCs, NPCs of another alliance and NPCs missing from the table are
                // skipped; AllianceType None and All both pass the alliance filter.
                if (npc_infos[i].Hide)
                {
                    continue;
                }

                if (npc_infos[i].AllianceType != AllianceType.None
                    && npc_infos[i].AllianceType != AllianceType.All
                    && npc_infos[i].AllianceType != Account.Instance.CurrentAlliance)
                {
                    continue;
                }

                PParamData_One.Data_Npc npc_data = PParam.Instance.GetData_Npc((int)npc_infos[i].NpcID);
                if (npc_data == null)
                {
                    Logger.error("미니맵 정보에 NPC를 등록하는 중인데 NpcID : {0} 는 테이블에 없는 값이다.", npc_infos[i].NpcID);
                    continue;
                }

                string iconmap = _win_map.WigAreaMap.GetNpcMapIcon((PParamData_One._ID_Npc)npc_data.ID, (PParamData_One._ID_NpcJob)npc_data.JobID_1);
                // 중요 시설만 등록하고 나머지는 지형에 표시합니다.
                if (npc_data.Important == 1)
                {
                    // Only NPCs with Important 1 get a marker. When the row has a title, it is put
                    // in front of the name.
                    string npcName = StringTable.GetString((int)PParam._Table_ID.Npc, (int)PParam_Npc._Column.Name, npc_data.ID);
                    if (npc_data.Title != string.Empty)
                    {
                        string title = StringTable.GetString((int)PParam._Table_ID.Npc, (int)PParam_Npc._Column.Title, npc_data.ID);
                        npcName = string.Format("{0} {1}", title, npcName);
                    }

                    _win_map.WigAreaMap.AddObject(eMapObjectType.Npc, string.Empty, iconmap, npcName
                                                                    , npc_infos[i].NpcPosition, npc_data.Location
                                                                    , (targetPos, handle) =>
                                                                    {
                                                                        // The arrival distance is InteractionStopRadius
                                                                        // scaled by Constants.DIVIDE_VALUE, and NPCs with a
                                                                        // job (JobID_1 > 0) get a different tint string.
                                                                        SetNavigator(_win_map.WigAreaMap.OpenedMapID, targetPos, npcName, npc_data.InteractionStopRadius * Constants.DIVIDE_VALUE);
                                                                        _win_map.WigAreaMap.SelectNavigator(handle);
                                                                    }, npc_data.JobID_1 > 0 ? "FFEB7F" : "FFFFFF");
                }
            }
            #endregion
            #region Portal Parsing

            for (int i = 0; i < portal_infos.Count; ++i)
            {
                PParamData_One.Data_Map linkedMapdata = PParam.Instance.GetData_Map((int)portal_infos[i].LinkedMapID);

                // A portal is skipped when its destination belongs to another alliance, when it is
                // dedicated to another alliance, or when its destination content is hidden.
                if (linkedMapdata.AllianceType != 0
                        && linkedMapdata.AllianceType != (int)Account.Instance.CurrentAlliance)
                {
                    continue;
                }

                if (portal_infos[i].DedicatedPortal != AllianceType.None
                        && portal_infos[i].DedicatedPortal != Account.Instance.CurrentAlliance)
                {
                    continue;
                }

                // 이펙트 오픈조건이 되지 않을때는 포탈을 등록하지 않습니다.
                if (GetContentHidePortalOpend(portal_infos[i]) == false)
                    continue;

                string map_name = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, linkedMapdata.ID);
                map_name = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_MAP_PORTAL, map_name);
                // Portal markers use a fixed distance of 4 and a label built from the destination
                // map name.
                _win_map.WigAreaMap.AddObject(eMapObjectType.Portal, string.Empty, "minimap_worldportal", map_name
                                                              , portal_infos[i].PortalPosition, portal_infos[i].InfoLocation
                                                              , (targetPos, handle) =>
                                                              {
                                                                  SetNavigator(_win_map.WigAreaMap.OpenedMapID, targetPos, map_name, 4f);
                                                                  _win_map.WigAreaMap.SelectNavigator(handle);
                                                              }, "FFFFFF");
            }
            #endregion
            #region Dungeon Gate Parsing

            for (int i = 0; i < dungeon_gate_infos.Count; ++i)
            {
                string dungeonName = string.Empty;
                // A gate is named after the first dungeon in its list; gates with an empty list or
                // hidden content get no marker.
                if (dungeon_gate_infos[i].DungeonIdList.Count > 0)
                {
                    PParamData_One.Data_DungeonInfo dungeon_data = PParam.Instance.GetData_DungeonInfo((int)dungeon_gate_infos[i].DungeonIdList.GetFirst());
                    dungeonName = StringTable.GetString(dungeon_data.Name);
                    dungeonName = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_MAP_DUNGEON, dungeonName);

                    // 이펙트 오픈조건이 되지 않을때는 포탈을 등록하지 않습니다.
                    if (GetContentHidePortalOpend(dungeon_data) == false)
                        continue;

                    _win_map.WigAreaMap.AddObject(eMapObjectType.Portal, string.Empty, "minimap_dungeonportal", dungeonName
                                                                  , dungeon_gate_infos[i].GatePosition, dungeon_gate_infos[i].InfoLocation
                                                                  , (targetPos, handle) =>
                                                                  {
                                                                      SetNavigator(_win_map.WigAreaMap.OpenedMapID, targetPos, dungeonName, 4f);
                                                                      _win_map.WigAreaMap.SelectNavigator(handle);
                                                                  }, "FFFFFF");
                }

            }
            #endregion
            #region UI

            // If the alliance tab was showing, the window switches to the area tab so the
            // refreshed map is visible.
            if (_win_map.CurrentTab == WinMap.MapTabType.Alliance)
            {
                _win_map.SelectTab(WinMap.MapTabType.Area);
            }
            #endregion
            // Party markers are refreshed after every other object has been added.
            Party.RefreshAllMapPartyObject();
            #region 0. 제거

            // Only a prefab loaded in this call is destroyed; the live world gimmicks used for the
            // current map stay in place.
            if (bLoadMapgimmick)
            {
                GameObject.DestroyImmediate(uiMapGimmicks);
                uiMapGimmicks = null;
            }

            #endregion
        }

        #endregion
        #region PVP

        /// <summary>
        /// Without is_from_ui, HiveMain.showExit is called and nothing else happens. From the UI, a
        /// yes/no box asks to exit. Yes during a duel pushes a system message and keeps the player
        /// in the world, otherwise it exits; No runs cancelCallback.
        /// </summary>
        public static void CheckAndExitWorld(bool is_from_ui = false, System.Action cancelCallback = null)
        {
            if (is_from_ui == false)
            {
                HiveMain.showExit();
                return;
            }

            string strYes = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES);
            string strNo = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO);
            string strTitle = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
            string strMessage = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKEXITWORLD);

            MessageBox messageBox = SingletonMB<MessageBoxManager>.Instance.Show(strTitle, strMessage, eMessageBox.YesNo, "SndUI_Popup_01", 2);

            messageBox.setButtonInfo(MessageBox.ButtonType._1, strYes, delegate ()
            {
                if (DuelPVP.IsDuel())
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_CANT_LOGOUT_DURING_DUEL), "");
                    return;
                }
                else
                {
                    SingletonMB<World>.Instance.exit();
                }
            }
            );

            messageBox.setButtonInfo(MessageBox.ButtonType._2, strNo, cancelCallback);
        }

        /// <summary>
        /// True when the player has a guild (GIDX above 0) and refHeroIdx is a member of it.
        /// </summary>
        public static bool IsValidGuildTerritory(long refHeroIdx)
        {
            return Account.Instance.GuildContainer.MyGuildData.GIDX > 0L && Account.Instance.GuildContainer.IsGuildMember(refHeroIdx);
        }

        /// <summary>
        /// Shows or hides the channel info widget, but only when both the main UI and the widget
        /// exist.
        /// </summary>
        public static void ShowChannelInfo(bool show)
        {
            WorldMainUI mainUI = Singleton<UI.Manager>.Instance.GetUIBase<WorldMainUI>();
            if (mainUI != null)
            {
                UI.WigChannelInfo info = mainUI.GetWidget<UI.WigChannelInfo>();
                if (info != null)
                {
                    info.gameObject.SetActive(show);
                }
            }
        }

        #endregion
        #region PortalOpent Conditions
        /// <summary>
        /// 던전데이터 정보로 해당 포탈 이펙트가 로딩되는지 여부 
        /// </summary>
        private static bool GetContentHidePortalOpend(PParamData_One.Data_DungeonInfo dataDungeonInfo)
        {
            // Maps specific dungeon ids to content-open flags: the listed guild dungeons follow
            // the guild dungeon flag, and each raid dungeon follows its own party raid flag. Any
            // other dungeon counts as open. All four flags are read before the switch.
            bool IsGuildDungeonOpened = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_GuildDungeon);
            bool IsPartyRaid01Opened = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_PartyRaid_01);
            bool IsPartyRaid02Opened = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_PartyRaid_02);
            bool IsPartyRaid03Opened = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_PartyRaid_03);

            switch (dataDungeonInfo.ID)
            {
                case 873292:    // 길드던전 1
                case 873293:    // 길드 던전 2
                case 873294:    // 길드던전 3
                case 873295:    // 길드 던전 4
                case 873296:    // 길드 던전 5
                    return IsGuildDungeonOpened;
                case 812960:    // 레이드 던전
                    return IsPartyRaid01Opened;
                case 871671:    // 레이드 던전 2
                    return IsPartyRaid02Opened;
                case 871672:    // 레이드 던전 3
                    return IsPartyRaid03Opened;
                default:
                    return true;
            }
        }
        /// <summary>
        /// 포탈정보 정보로 해당 포탈 이펙트가 로딩되는지 여부 
        /// </summary>
        private static bool GetContentHidePortalOpend(PortalInfo portalInfo)
        {
            // Makes the same decision keyed by the portal's linked map id, with the outlaw
            // battlefield added under its own flag; unlisted maps count as open.
            bool IsGuildDungeonOpened = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_GuildDungeon);
            bool IsPartyRaid01Opened = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_PartyRaid_01);
            bool IsPartyRaid02Opened = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_PartyRaid_02);
            bool IsPartyRaid03Opened = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_PartyRaid_03);
            bool IsOutLawFieldOpened = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_OutLaw);

            switch (portalInfo.LinkedMapID)
            {
                case PParamData_One._ID_Map.WM_GuildDungeon_01:     // 길드던전 1
                case PParamData_One._ID_Map.WM_GuildDungeon_02:     // 길드 던전 2
                case PParamData_One._ID_Map.WM_GuildDungeon_03:     // 길드 던전 3
                case PParamData_One._ID_Map.WM_GuildDungeon_04:     // 길드 던전 4
                case PParamData_One._ID_Map.WM_GuildDungeon_05:     // 길드 던전 5
                    return IsGuildDungeonOpened;
                case PParamData_One._ID_Map.WM_RaidDungeon_01:      // 레이드 던전
                    return IsPartyRaid01Opened;
                case PParamData_One._ID_Map.WM_RaidDungeon_02:      // 레이드 던전
                    return IsPartyRaid02Opened;
                case PParamData_One._ID_Map.WM_RaidDungeon_03:      // 레이드 던전
                    return IsPartyRaid03Opened;
                case PParamData_One._ID_Map.WM_Battlefield_02:      // 무법지대
                    return IsOutLawFieldOpened;
                default:
                    return true;
            }
        }
        #endregion
        #region Sort Monster

        /// <summary>
        /// Bubble-sorts the array in place by monster ShowLevel ascending and returns the same
        /// array. For [30, 10, 20], the first pass swaps 30 with 10 and then with 20, giving [10,
        /// 20, 30]. An entry whose monster row is missing never takes part in a swap, so it keeps
        /// its index and the others are ordered separately on each side of it.
        /// </summary>
        private static Area_RepresentationMonster[] _sort_MonsterLevel(Area_RepresentationMonster[] monsterList)
        {
            Area_RepresentationMonster tempMonster = null;

            for (int outIndex = 0; outIndex < monsterList.Length; outIndex++)
            {
                // Each of the Length outer passes compares every adjacent pair once, so the order
                // is complete after at most Length passes.
                for (int inIndex = 0; inIndex < monsterList.Length - 1; inIndex++)
                {
                    // 앞에꺼
                    PParamData_One.Data_Monster monsterData = PParam.Instance.GetData_Monster((int)monsterList[inIndex].MonsterID);
                    if(monsterData == null)
                    {
                        continue;
                    }

                    PParamData_One.Data_Monster nextMonsterData = PParam.Instance.GetData_Monster((int)monsterList[inIndex + 1].MonsterID);
                    // 뒤에꺼가 앞에꺼보다 작으면
                    if (nextMonsterData != null && monsterData.ShowLevel > nextMonsterData.ShowLevel)
                    {
                        // 정렬한다.
                        tempMonster = monsterList[inIndex];
                        monsterList[inIndex] = monsterList[inIndex + 1];
                        monsterList[inIndex + 1] = tempMonster;
                    }
                }
            }

            return monsterList;
        }

        #endregion
    }
}
