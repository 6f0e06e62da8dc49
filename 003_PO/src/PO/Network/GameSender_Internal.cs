/*
 * Implements the game sender interfaces without a network connection: each request is answered
 * in-process by building the response data locally and calling the matching handler on the
 * GameReceiver set through setReceiver, with HostID_None and the fast encrypted reliable context
 * in every such call here. Most request methods store the caller's callback in a static
 * GameReceiver field and then call the receiver from a delegate queued with
 * CoroutineDelegate.nextFrame, so the answer comes after the request method has returned; the two
 * cost requests answer inline instead. Zone entry and zone moves take two queued steps: first the
 * entry response, then a HeroData built from the account's connected hero, sent as the
 * server-load-complete message. Item and currency answers come from the local Account containers
 * or from fixed amounts, and many sync methods do nothing. setReceiver must run before any request
 * that reaches _receiver.
 */
using Nettention.Proud;
using PO;
using PO.Skill;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using Guid = System.Guid;

namespace PO.Network
{
    public sealed partial class GameSender_Internal : IGameSender, ISender
    {
        /// <summary>
        /// Set only by the RmiProxy overload of init; the object overload leaves it null.
        /// </summary>
        private LoggingCallback _logger;
        /// <summary>
        /// Set by setReceiver and used by every request that produces a response; those requests
        /// throw NullReferenceException if it is still null when their queued work runs.
        /// </summary>
        GameReceiver _receiver;
        float[] _agentStartTimes = new float[] { 0, 0, -3, 0, -2, 0, 0, 0, 0, 0, 0 };

        public void init(RmiProxy proxy, IsConnected connected_callback, LoggingCallback logging_callback)
        {
            // The logger is stored before it is invoked, and a null logging_callback makes the
            // Invoke below throw NullReferenceException; proxy and connected_callback are not
            // kept.
            _logger = logging_callback;

            _logger.Invoke("Internal Sender Initialized !!!");
        }

        /// <summary>
        /// Stores nothing, so after this overload _logger and _receiver keep whatever values they
        /// had before.
        /// </summary>
        public void init(object service, IsConnected connected_callback, LoggingCallback logging_callback)
        {

        }

        /// <summary>
        /// The mode is ignored; the same local answers are given whatever mode is requested.
        /// </summary>
        public void changeMode(Mode mode)
        {
        }

        public void setReceiver(IReceiver receiver)
        {
            // The direct cast throws InvalidCastException for any IReceiver that is not a
            // GameReceiver, so a wrong receiver fails here rather than at the first request.
            _receiver = (GameReceiver)receiver;
        }

        /// <summary>
        /// No timeouts can occur, because every answer is produced locally, so the callback is
        /// dropped and never invoked.
        /// </summary>
        public void setTimeoutCallback(Action<int, Action> callback)
        {
            // do nothing
        }

        /// <summary>
        /// Answers in two queued steps: one frame later the enter-game response is delivered, and a
        /// frame after that the hero data follows as the server-load-complete message, so the
        /// caller sees them in that order.
        /// </summary>
        public void ReqEnterGame(long accountIDX, long hero_idx, int zonePParamID, Action<ErrorResult, int> callback, Action<HeroData> ServerLoadCompleteCallback)
        {
            CoroutineDelegate.Instance.nextFrame(() =>
            {
                // Both callbacks are stored in static GameReceiver fields before the handler is
                // called, so they are already in place when ResEnterGame runs and when
                // Send_ServerLoadComplete runs a frame later.
                GameReceiver.ResEnterGameCallback = callback;
                GameReceiver.Send_ServerLoadCompleteCallback = ServerLoadCompleteCallback;

                _receiver.ResEnterGame(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS,
                        UnitCreator.GET_INSTANT_HANDLE);

                // The second nextFrame keeps the load-complete message out of the same frame as
                // the enter-game response.
                CoroutineDelegate.Instance.nextFrame(() =>
                {
                    // Picks the first hero in the account's list whose HIDX equals the connected
                    // hero index; the data below is copied from that entry.
                    HeroSimpleData2 hero = Singleton<Account>.Instance.CurrentHeroList.Find(x => { if (x.HIDX == Singleton<Account>.Instance.ConnectedHeroIdx) return true; return false; });

                    Shared.HeroData hero_data = new HeroData();

                    hero_data.HIDX = hero.HIDX;
                    hero_data.PParamID = hero.PParamID;
                    hero_data.HeroName = hero.HeroName;
                    hero_data.AllianceType = hero.AllianceType;
                    // Level is narrowed to short to fit HeroData.Level.
                    hero_data.Level = (short)hero.Level;
                    hero_data.BeyondLevel = hero.BeyondLevel;
                    hero_data.Exp = hero.Exp;
                    hero_data.BeyondExp = hero.BeyondExp;
                    hero_data.LastZonePParamID = hero.LastZonePParamID;
                    // On entry HP is a fixed 400 and position and facing are zero, unlike
                    // Req_MoveZone, which takes HP from the live main hero; FactionGroupType is
                    // not set here.
                    hero_data.HP = 400;
                    hero_data.LastPosX = 0f;
                    hero_data.LastPosZ = 0f;
                    hero_data.LastDirAngle = 0;

                    // Items and skills are added to hero_data before it is sent, so the receiver
                    // gets the complete hero in one message.
                    _setupHeroItems(hero_data);
                    _setupHeroSkills(hero_data);

                    _receiver.Send_ServerLoadComplete(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, hero_data, new Guid());
                });
            });
        }

        public void ReqLeaveZone(Action leave_zone_callback)
        {
            CoroutineDelegate.Instance.nextFrame(() =>
            {
                // The callback is stored inside the queued delegate, just before ResLeaveZone
                // runs, so it is set only once the frame has passed.
                GameReceiver.ResLeaveZoneCallback = leave_zone_callback;
                _receiver.ResLeaveZone(HostID.HostID_None, RmiContext.FastEncryptedReliableSend);
            });
        }

        /// <summary>
        /// Answers a portal move with a spawn position and facing read from the destination map's
        /// gimmick prefab, a portal type taken from the current World, and the requested map id.
        /// </summary>
        public void ReqMoveHeroPortal(int link_mapPParamID, int portal_id,MoveHeroPortalCallback callback, string spawn_point_name)
        {
            CoroutineDelegate.Instance.nextFrame(() =>
            {
                GameReceiver.ResMoveHeroPortalCallback = callback;

                // The map data for the destination id supplies the gimmick prefab name, which is
                // joined to the GameData/MapGimmicks folder to form the resource path.
                var link_mapPParam = PParam.Instance.GetData_Map(link_mapPParamID);
                string prefabPath = string.Format("GameData/MapGimmicks/{0}", link_mapPParam.GimmickPrefab);

                GameObject reference = SingletonMB<ResourceManager>.Instance.Load(prefabPath, false) as GameObject;
                Area area_point = null;
                // The first Area_Point whose GameObject name equals spawn_point_name is chosen,
                // and the search stops there; if none matches, area_point stays null.
                var area_Points = reference.GetComponentsInChildren<Area_Point>();
                foreach (Area_Point point in area_Points)
                {
                    if (point.gameObject.name == spawn_point_name)
                    {
                        area_point = point;
                        break;
                    }
                }

                // The portal id is checked against the current World's portal list first and its
                // warp list second, so an id found in both reports Portal, and an id found in
                // neither reports None.
                var portal_type = PortalType.None;

                if (SingletonMB<World>.Instance.GetPortalList().Exists(v => v.PortalID == portal_id) == true)
                {
                    portal_type = PortalType.Portal;
                }
                else if (SingletonMB<World>.Instance.GetWarpList().Exists(v => v.PortalID == portal_id) == true)
                {
                    portal_type = PortalType.Warp;
                }

                // Position and facing are read from the chosen point's transform; the facing is
                // its rotation applied to Constants.MODEL_FORWARD, then packed into a byte by
                // Utility.ConvertDir_VectorToByte.
                _receiver.ResMoveHeroPortal(HostID.HostID_None, RmiContext.FastEncryptedReliableSend,
                     Shared.Error_MoveZone.SUCCESS, portal_type, area_point.transform.position, Utility.ConvertDir_VectorToByte(area_point.transform.rotation * Constants.MODEL_FORWARD), link_mapPParamID);

                // The loaded prefab is destroyed only after the handler call has been given the
                // point's position and rotation, so the Destroy must stay below that call.
                GameObject.DestroyImmediate(reference);
            });
        }

        /// <summary>
        /// Does nothing, so the callback is never invoked and no teleport answer arrives.
        /// </summary>
        public void ReqMapTeleport(int mapPPramID, Action<Error_MoveZone, SubError_MoveZone, int> callback)
        {

        }

        /// <summary>
        /// After loading completes, sets up mode-specific data for the current game mode through a
        /// zero-delay timer instead of running it inline.
        /// </summary>
        public void Send_LoadCompleted()
        {
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(0f, () =>
            {
                // Only RVROccupy, and Field on one map resource id, get setup; any other mode type
                // falls through the switch and nothing is sent.
                switch (SingletonMB<World>.Instance.getCurrentGameModeType())
                {
                    case PO.GameMode.Type.RVROccupy:
                        {
                            _SetupRVROccupy(_receiver);
                        }
                        break;
                    case PO.GameMode.Type.Field:
                        {
                            // Field raid info is set up only when the current map resource id
                            // equals 16929; any other field map gets nothing.
                            if (SingletonMB<World>.Instance.CurrentMapResourceID == 16929)
                            {
                                _SetupFieldRaidInfo(_receiver);
                            }
                        }
                        break;
                }
            });
        }

        /// <summary>
        /// Follows the same two-step order as ReqEnterGame: the move-zone response first, then one
        /// frame later the hero data as the server-load-complete message.
        /// </summary>
        public void Req_MoveZone(int zonePParamID, MoveZoneType move_type, Action<Error_MoveZone, SubError_MoveZone, int> move_zone_callback, Action<HeroData> server_loadcompleted_callback)
        {
            CoroutineDelegate.Instance.nextFrame(() =>
            {
                GameReceiver.ResMoveZoneCallback = move_zone_callback;
                GameReceiver.Send_ServerLoadCompleteCallback = server_loadcompleted_callback;
                // The move always reports SUCCESS with FAILED_NONE and the account's current unit
                // index; the requested zone and move_type are not checked.
                _receiver.Res_MoveZone(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_MoveZone.SUCCESS, SubError_MoveZone.FAILED_NONE, Singleton<Account>.Instance.CurrentUnitIdx);

                CoroutineDelegate.Instance.nextFrame(() =>
                {
                    HeroSimpleData2 hero = Singleton<Account>.Instance.CurrentHeroList.Find(x => { if (x.HIDX == Singleton<Account>.Instance.ConnectedHeroIdx) return true; return false; });

                    Shared.HeroData hero_data = new HeroData();

                    hero_data.HIDX = hero.HIDX;
                    hero_data.PParamID = hero.PParamID;
                    hero_data.HeroName = hero.HeroName;
                    hero_data.AllianceType = hero.AllianceType;
                    hero_data.Level = (short)hero.Level;
                    hero_data.BeyondLevel = hero.BeyondLevel;
                    hero_data.Exp = hero.Exp;
                    hero_data.BeyondExp = hero.BeyondExp;
                    hero_data.LastZonePParamID = hero.LastZonePParamID;
                    // HP comes from the live main hero and is truncated to int, so a hero at 123.9
                    // HP is sent with 123.
                    hero_data.HP = (int)SingletonMB<World>.Instance.getMainHero().get().getHP();
                    // Heroes whose AllianceType equals Belzabue get FGT_PC_2; every other alliance
                    // value gets FGT_PC_1.
                    hero_data.FactionGroupType = hero.AllianceType == (int)AllianceType.Belzabue ? (byte)PParam3.PParamData_One.FactionGroupType.FGT_PC_2 : (byte)PParam3.PParamData_One.FactionGroupType.FGT_PC_1;

                    // Zone 211 gets the fixed start position (53.6, 77.84); every other zone is
                    // given (0, 0); the facing is 0 in both cases.
                    if (zonePParamID == 211)
                    {
                        hero_data.LastPosX = 53.6f;
                        hero_data.LastPosZ = 77.84f;
                        hero_data.LastDirAngle = 0;
                    }
                    else
                    {
                        hero_data.LastPosX = 0f;
                        hero_data.LastPosZ = 0f;
                        hero_data.LastDirAngle = 0;
                    }

                    _setupHeroItems(hero_data);
                    _setupHeroSkills(hero_data);

                    _receiver.Send_ServerLoadComplete(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, hero_data, new Guid());
                });
            });
        }

        /// <summary>
        /// Loading start and end notices need no answer here, so both methods return without
        /// acting.
        /// </summary>
        public void Send_ZoneLoadingStart()
        {
        }

        public void Send_ZoneLoadingEnd()
        {
        }

        /// <summary>
        /// The hero sync calls from here through InteractionFinish send nothing and call no
        /// receiver handler, so movement, jump, approach, stance, special-move and interaction
        /// updates are dropped.
        /// </summary>
        public void Sync_HeroSyncData_Prepare(int unit_idx, SyncPrepare syncPrepare)
        {
        }

        public void Sync_HeroSyncData_MoveStart(int unit_idx, SyncMoveStart syncMoveStart)
        {
        }

        public void Sync_HeroSyncData_Move(int unit_idx, SyncMove syncMove)
        {
        }

        public void Sync_HeroSyncData_MoveStop(int unit_idx, SyncMoveStop syncMoveStop)
        {
        }

        public void Sync_HeroSyncData_JumpStart(int unit_idx, SyncJumpStart syncJumpStart)
        {
        }

        public void Sync_HeroSyncData_JumpStop(int unit_idx, SyncJumpStop syncJumpStop)
        {
        }

        public void Sync_HeroSyncData_ApproachStart(int unit_idx, SyncApproachStart syncApproachStart)
        {
        }

        public void Sync_HeroSyncData_ApproachConvertDash(int unit_idx, SyncApproachConvertDash syncApproachConvertDash)
        {
        }

        public void Sync_HeroSyncData_ApproachStop(int unit_idx, SyncApproachStop syncApproachStop)
        {
        }

        public void Sync_HeroSyncData_ChangedStance_BattleToNormal(int unit_idx, SyncChangedStance_BattleToNormal data)
        {
        }

        public void Sync_HeroSyncData_SpecialMoveStart(int unit_idx, SyncSpecialMoveStart syncSpecialMoveStart)
        {
        }

        public void Sync_HeroSyncData_SpecialMoveStop(int unit_idx, SyncSpecialMoveStop syncSpecialMoveStop)
        {
        }

        public void Sync_HeroSyncData_SpecialMoveStopAndMove(int unit_idx, SyncSpecialMoveStopAndMove syncSpecialMoveStopAndMove)
        {
        }

        public void Sync_HeroSyncData_InteractionResearch(int unit_idx, SyncInteractionResearch syncInteractionResearch)
        {
        }

        public void Sync_HeroSyncData_InteractionDestroy(int unit_idx, SyncInteractionDestroy syncInteractionDestroy)
        {
        }

        public void Sync_HeroSyncData_InteractionMount(int unit_idx, SyncInteractionMount syncInteractionMount)
        {
        }

        public void Sync_HeroSyncData_InteractionFinish(int unit_idx, SyncInteractionFinish syncInteractionFinish)
        {
        }

        /// <summary>
        /// Clears the server lock on the started skill, but only for the local main hero; starts
        /// reported for any other hero index are ignored.
        /// </summary>
        public void Sync_HeroSkillStartData_Full(long hero_idx, HeroSkillStartData_Full skill_start_data)
        {
            if (SingletonMB<World>.Instance.getMainHero().get().HeroIdx == hero_idx)
            {
                // The skill property container is looked up with hero id 0 cast to the enum, and
                // the property with the start data's SkillPParamID as the skill id.
                Skill.Property property = SingletonMB<World>.Instance.getSkillPropertyContainer((PParam3.PParamData_One._ID_Hero)0).getProperty((PParam3.PParamData_One._ID_Skill)skill_start_data.SkillPParamID);

                // A skill id without a property in that container is skipped instead of throwing.
                if (property != null)
                    property.IsServerLock = false;
            }
        }
        /// <summary>
        /// Clears the main hero's server lock for the started skill in the same way as the Full
        /// variant; the animation index is not used.
        /// </summary>
        public void Sync_HeroSkillStartData_AniIndex(long hero_idx, HeroSkillStartData_AniIndex skill_start_data)
        {
            if (SingletonMB<World>.Instance.getMainHero().get().HeroIdx == hero_idx)
            {
                Skill.Property property = SingletonMB<World>.Instance.getSkillPropertyContainer((PParam3.PParamData_One._ID_Hero)0).getProperty((PParam3.PParamData_One._ID_Skill)skill_start_data.SkillPParamID);

                if (property != null)
                    property.IsServerLock = false;
            }
        }
        /// <summary>
        /// Clears the main hero's server lock for the started skill; the direction is not used.
        /// </summary>
        public void Sync_HeroSkillStartData_Direction(long hero_idx, HeroSkillStartData_Direction skill_start_data)
        {
            if (SingletonMB<World>.Instance.getMainHero().get().HeroIdx == hero_idx)
            {
                Skill.Property property = SingletonMB<World>.Instance.getSkillPropertyContainer((PParam3.PParamData_One._ID_Hero)0).getProperty((PParam3.PParamData_One._ID_Skill)skill_start_data.SkillPParamID);

                if (property != null)
                    property.IsServerLock = false;
            }
        }
        /// <summary>
        /// Clears the main hero's server lock for the started skill; the stack count is not used.
        /// </summary>
        public void Sync_HeroSkillStartData_StackCnt(long hero_idx, HeroSkillStartData_StackCnt skill_start_data)
        {
            if (SingletonMB<World>.Instance.getMainHero().get().HeroIdx == hero_idx)
            {
                Skill.Property property = SingletonMB<World>.Instance.getSkillPropertyContainer((PParam3.PParamData_One._ID_Hero)0).getProperty((PParam3.PParamData_One._ID_Skill)skill_start_data.SkillPParamID);

                if (property != null)
                    property.IsServerLock = false;
            }
        }
        /// <summary>
        /// Clears the main hero's server lock for the started skill; the animation index and
        /// direction are not used.
        /// </summary>
        public void Sync_HeroSkillStartData_AniIndex_Direction(long hero_idx, HeroSkillStartData_AniIndex_Direction skill_start_data)
        {
            if (SingletonMB<World>.Instance.getMainHero().get().HeroIdx == hero_idx)
            {
                Skill.Property property = SingletonMB<World>.Instance.getSkillPropertyContainer((PParam3.PParamData_One._ID_Hero)0).getProperty((PParam3.PParamData_One._ID_Skill)skill_start_data.SkillPParamID);

                if (property != null)
                    property.IsServerLock = false;
            }
        }
        /// <summary>
        /// Clears the main hero's server lock for the started skill; the animation index and stack
        /// count are not used.
        /// </summary>
        public void Sync_HeroSkillStartData_AniIndex_StackCnt(long hero_idx, HeroSkillStartData_AniIndex_StackCnt skill_start_data)
        {
            if (SingletonMB<World>.Instance.getMainHero().get().HeroIdx == hero_idx)
            {
                Skill.Property property = SingletonMB<World>.Instance.getSkillPropertyContainer((PParam3.PParamData_One._ID_Hero)0).getProperty((PParam3.PParamData_One._ID_Skill)skill_start_data.SkillPParamID);

                if (property != null)
                    property.IsServerLock = false;
            }
        }
        /// <summary>
        /// Clears the main hero's server lock for the started skill; the direction and stack count
        /// are not used.
        /// </summary>
        public void Sync_HeroSkillStartData_Direction_StackCnt(long hero_idx, HeroSkillStartData_Direction_StackCnt skill_start_data)
        {
            if (SingletonMB<World>.Instance.getMainHero().get().HeroIdx == hero_idx)
            {
                Skill.Property property = SingletonMB<World>.Instance.getSkillPropertyContainer((PParam3.PParamData_One._ID_Hero)0).getProperty((PParam3.PParamData_One._ID_Skill)skill_start_data.SkillPParamID);

                if (property != null)
                    property.IsServerLock = false;
            }
        }
        /// <summary>
        /// Clears the main hero's server lock for the started skill, keyed only on SkillPParamID
        /// like every other start variant.
        /// </summary>
        public void Sync_HeroSkillStartData_Simple(long hero_idx, HeroSkillStartData_Simple skill_start_data)
        {
            if (SingletonMB<World>.Instance.getMainHero().get().HeroIdx == hero_idx)
            {
                Skill.Property property = SingletonMB<World>.Instance.getSkillPropertyContainer((PParam3.PParamData_One._ID_Hero)0).getProperty((PParam3.PParamData_One._ID_Skill)skill_start_data.SkillPParamID);

                if (property != null)
                    property.IsServerLock = false;
            }
        }
        /// <summary>
        /// The stochastic start, the finish data and the attack lists below send nothing; only the
        /// start variants above have an effect.
        /// </summary>
        public void Sync_HeroSkillStartData_Stochastic(StochasticSkill_Start skill_start_data)
        {
        }
        public void Sync_StochasticSkillAttackList(StochasticSkill skill, Vector3 effectPos, List<int> targetList)
        {

        }
        public void Sync_HeroSkillFinishData(long hero_idx, int unit_idx, HeroSkillFinishData skill_finish_data)
        {

        }
        public void Sync_HeroSkillAttackList(long hero_idx, int attack_id, int skill_pparam_id, int effect_id, int subEffect_id, bool is_first_effect, List<int> target_unit_idx_List, UnityEngine.Vector3 target_pos)
        {
        }
        public void Sync_HeroSkillAttackList_Single(long hero_idx, int attack_id, int skill_pparam_id, int effect_id, int subEffect_id, bool is_first_effect, List<int> target_unit_idx_List, Vector3 target_pos, List<Vector3> unit_pos_List)
        {
        }

        public void Sync_MobSkillAttackList_Single(long hero_idx, int attack_UnitIdx, int skill_pparam_id, int effect_id, int subEffect_id, bool is_first_effect, Vector3 skill_effect_Pos, Vector3 attackUnitPos, Vector3 attackUnitDir)
        {
        }

        /// <summary>
        /// Runs inline, not deferred, so the stored callback can fire before this method returns,
        /// depending on what ResUpdateChargedCosts does with it.
        /// </summary>
        public void ReqUpdateChargedCosts(System.Action<List<CostData>> updateChargedCostsCallback)
        {
            GameReceiver.ResUpdateChargedCostsCallback = updateChargedCostsCallback;

            CostData charged_data;
            KeyValuePair<PParam3.PParamData_One.CostType, int> convert_data;

            // All five charged currencies report the same 30 remaining time and an amount of 99.
            int charge_remain_time = 30;
            var costdata_result = new List<CostData>();
            // ConvertToCostType maps a currency to a pair; its key becomes the CostSet type byte
            // and its value the CostSet param.
            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.BloodWing);
            charged_data = new CostData();
            charged_data.ChargedRemainTime = charge_remain_time;
            charged_data.CostSet = new CostSet();
            charged_data.CostSet.Amount = 99;
            charged_data.CostSet.Type = (byte)convert_data.Key;
            charged_data.CostSet.Param = convert_data.Value;
            costdata_result.Add(charged_data);

            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.ChallengeTicket);
            charged_data = new CostData();
            charged_data.ChargedRemainTime = charge_remain_time;
            charged_data.CostSet = new CostSet();
            charged_data.CostSet.Amount = 99;
            charged_data.CostSet.Type = (byte)convert_data.Key;
            charged_data.CostSet.Param = convert_data.Value;
            costdata_result.Add(charged_data);

            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.GoldTicket);
            charged_data = new CostData();
            charged_data.ChargedRemainTime = charge_remain_time;
            charged_data.CostSet = new CostSet();
            charged_data.CostSet.Amount = 99;
            charged_data.CostSet.Type = (byte)convert_data.Key;
            charged_data.CostSet.Param = convert_data.Value;
            costdata_result.Add(charged_data);

            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.ExpTicket);
            charged_data = new CostData();
            charged_data.ChargedRemainTime = charge_remain_time;
            charged_data.CostSet = new CostSet();
            charged_data.CostSet.Amount = 99;
            charged_data.CostSet.Type = (byte)convert_data.Key;
            charged_data.CostSet.Param = convert_data.Value;
            costdata_result.Add(charged_data);

            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.GolemTicket);
            charged_data = new CostData();
            charged_data.ChargedRemainTime = charge_remain_time;
            charged_data.CostSet = new CostSet();
            charged_data.CostSet.Amount = 99;
            charged_data.CostSet.Type = (byte)convert_data.Key;
            charged_data.CostSet.Param = convert_data.Value;
            costdata_result.Add(charged_data);

            _receiver.ResUpdateChargedCosts(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, costdata_result);
        }

        /// <summary>
        /// Also runs inline; it returns a fixed wallet of 15 entries, each CostSet built from the
        /// currency's converted cost type and param with a fixed amount.
        /// </summary>
        public void ReqCostDatas(System.Action<List<CostData>> costDataCallback)
        {
            GameReceiver.ResCostDataCallback = costDataCallback;

            var costdata_result = new List<CostData>();
            KeyValuePair<PParam3.PParamData_One.CostType, int> convert_data;

            // Unlike ReqUpdateChargedCosts, these entries leave ChargedRemainTime at its default.
            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.Dia);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 9999 }
            });

            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.Ruby);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 9999 }
            });

            // Gold is reported as 99999999, while most tickets are 999 and both skill-point and
            // size entries use smaller fixed values.
            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.Gold);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 99999999 }
            });

            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.FirstSkillPoint);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 50 }
            });

            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.InventorySize);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 999 }
            });

            // Passive skill points are reported as 0.
            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.PassiveSkillPoint);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 0 }
            });

            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.BloodWing);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 999 }
            });

            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.ChallengeTicket);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 999 }
            });

            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.GoldTicket);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 999 }
            });

            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.ExpTicket);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 999 }
            });

            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.GolemTicket);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 999 }
            });

            // ExpTicket is converted and added a second time, so the list holds two ExpTicket
            // entries, both with amount 999.
            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.ExpTicket);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 999 }
            });

            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.InfinityTicket);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 999 }
            });

            // Warehouse size is reported as 5, and the friend-member limit below as 50.
            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.WarehouseSize);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 5 }
            });
            convert_data = CurrencyContainer.ConvertToCostType(CurrencyType.FriendMember);
            costdata_result.Add(new CostData()
            {
                CostSet = new CostSet() { Type = (byte)convert_data.Key, Param = convert_data.Value, Amount = 50 }
            });

            // The list is passed in the order the entries were added.
            _receiver.ResCostDatas(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, costdata_result);
        }

        /// <summary>
        /// Answers with the newly equipped item and, if one exists, the item it displaces, both
        /// built from the account's item container.
        /// </summary>
        public void ReqEquipItem(long try_equip_item_idx, Action<List<ItemData>> callback)
        {
            CoroutineDelegate.Instance.nextFrame(() =>
            {
                // The callback is stored inside the queued delegate, so it is set one frame later
                // than in ReqUnEquipItem, which stores it before queuing.
                GameReceiver.ResEquipItemCallback = callback;

                Item findItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(try_equip_item_idx);

                // An index not found in the container sends no response, so the stored callback is
                // not invoked by this request.
                if (findItem != null)
                {
                    var item_result = new Shared.ItemData();
                    item_result.ItemIdx = findItem.Idx;
                    item_result.PParamID = findItem.PParamID;
                    // The enchant level is narrowed to short, and sub-grade and acquire type to
                    // byte, to fit ItemData.
                    item_result.EnchantLevel = (short)findItem.EnchantLV;
                    // The option lists are assigned by reference from the container's item into
                    // the result.
                    item_result.itemOptionDataList = findItem.OptionList;
                    item_result.IsEquipped = true;
                    item_result.UniqueOptionDataList = findItem.UniqueOptionList;
                    item_result.OptionSkillDataList = findItem.UniqueOptionSkillList;
                    item_result.SubGrade = (byte)findItem.SubGrade;
                    item_result.AcquireType = (byte)findItem.AcquireType;
                    item_result.ExtraLevel = findItem.ExtraLevel;
                    item_result.ExtraEnchantPoint = findItem.ExtraEnchantPoint;

                    // The displaced item is the first equipped item with the same sub-category as
                    // the one being equipped; if the requested item is itself already equipped,
                    // this search can return it.
                    var unequip_itemdata = Singleton<Account>.Instance.ItemContainer.GetEquipItemList().Find(v => v.Data.SubCategory == findItem.Data.SubCategory);

                    var item_results = new List<ItemData>();
                    // The equipped item goes first in the list and the displaced item, if any,
                    // second.
                    item_results.Add(item_result);

                    if (unequip_itemdata != null)
                    {
                        var unequip_item = new Shared.ItemData();
                        unequip_item.ItemIdx = unequip_itemdata.Idx;
                        unequip_item.PParamID = unequip_itemdata.PParamID;
                        unequip_item.EnchantLevel = (short)unequip_itemdata.EnchantLV;
                        unequip_item.itemOptionDataList = unequip_itemdata.OptionList;
                        unequip_item.UniqueOptionDataList = unequip_itemdata.UniqueOptionList;
                        unequip_item.OptionSkillDataList = unequip_itemdata.UniqueOptionSkillList;
                        unequip_item.SubGrade = (byte)unequip_itemdata.SubGrade;
                        unequip_item.AcquireType = (byte)unequip_itemdata.AcquireType;
                        unequip_item.ExtraLevel = unequip_itemdata.ExtraLevel;
                        unequip_item.ExtraEnchantPoint = unequip_itemdata.ExtraEnchantPoint;
                        // The displaced entry is marked unequipped; its fields are copied the same
                        // way as the equipped item's, except ItemStack, which neither entry sets.
                        unequip_item.IsEquipped = false;
                        item_results.Add(unequip_item);
                    }

                    _receiver.ResEquipItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, item_results);
                }
            });
        }

        /// <summary>
        /// Answers with a single entry, the requested item marked unequipped; no replacement item
        /// is picked.
        /// </summary>
        public void ReqUnEquipItem(long try_unequip_item_idx, Action<List<ItemData>> unequipItemCallback)
        {
            // The callback is stored at once, before the frame wait, so it is in place even if no
            // response is ever sent.
            GameReceiver.ResUnEquipItemCallback = unequipItemCallback;

            CoroutineDelegate.Instance.nextFrame(() =>
            {
                Item findItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(try_unequip_item_idx);

                // An unknown index sends no response.
                if (findItem != null)
                {
                    var item_result = new Shared.ItemData();
                    item_result.ItemIdx = findItem.Idx;
                    item_result.PParamID = findItem.PParamID;
                    item_result.EnchantLevel = (short)findItem.EnchantLV;
                    item_result.itemOptionDataList = findItem.OptionList;
                    item_result.IsEquipped = false;
                    item_result.UniqueOptionDataList = findItem.UniqueOptionList;
                    item_result.OptionSkillDataList = findItem.UniqueOptionSkillList;
                    item_result.SubGrade = (byte)findItem.SubGrade;
                    item_result.AcquireType = (byte)findItem.AcquireType;
                    item_result.ExtraLevel = findItem.ExtraLevel;
                    item_result.ExtraEnchantPoint = findItem.ExtraEnchantPoint;

                    var item_results = new List<ItemData>();
                    item_results.Add(item_result);

                    _receiver.ResUnEquipItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, item_results);
                }
            });
        }

        /// <summary>
        /// The slot list is passed back unchanged, as the same list instance, one frame later.
        /// </summary>
        public void ReqChangeItemQuickSlot(List<int> pparam_ids)
        {
            CoroutineDelegate.Instance.nextFrame(() =>
            {
                _receiver.ResChangeItemQuickSlot(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, pparam_ids);
            });
        }

        /// <summary>
        /// Answers a sale with the new gold total and the item's remaining stack.
        /// </summary>
        public void ReqSellItem(long sell_item_idx, int sell_item_stack, byte npc_link_id)
        {
            CoroutineDelegate.Instance.nextFrame(() =>
            {
                int next_gold = 0;
                int next_stack = 0;
                Item findItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(sell_item_idx);

                // The new gold is the account's current gold plus the sell price times the sold
                // count; with 1000 gold, a price of 50 and 3 sold, next_gold is 1150.
                next_gold = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) + (findItem.Data.SellGoldPrice * sell_item_stack);
                // The remaining stack is the held stack minus the sold count; 10 held and 3 sold
                // leaves 7.
                next_stack = (findItem.ItemStack - sell_item_stack);

                var item_results = new List<ItemData>();
                // The result entry carries only the item index and new stack; its other fields
                // keep their defaults.
                var item_result = new Shared.ItemData();
                item_result.ItemIdx = sell_item_idx;
                item_result.ItemStack = next_stack;
                item_results.Add(item_result);

                _receiver.ResSellItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, next_gold, item_results);
            });
        }

        /// <summary>
        /// Sells each listed item's whole stack and answers with the summed sale value and one
        /// entry per item.
        /// </summary>
        public void ReqMultiSellItem(List<long> sell_item_idxs, byte npc_link_id)
        {
            CoroutineDelegate.Instance.nextFrame(() =>
            {
                // The total starts at zero and does not add the account's current gold, unlike
                // ReqSellItem.
                int next_gold = 0;

                var item_results = new List<ItemData>();
                for (int i = 0; i < sell_item_idxs.Count; ++i)
                {
                    Item findItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(sell_item_idxs[i]);

                    // Each item adds its sell price times its full stack; a price of 100 with 2
                    // held and a price of 10 with 5 held give 250.
                    next_gold += (findItem.Data.SellGoldPrice * findItem.ItemStack);

                    var item_result = new Shared.ItemData();
                    item_result.ItemIdx = findItem.Idx;
                    // The reported stack is the item's full current stack, not a remainder.
                    item_result.ItemStack = findItem.ItemStack;
                    item_results.Add(item_result);
                }

                _receiver.ResMultiSellItem(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, next_gold, item_results);
            });
        }
    }
}
