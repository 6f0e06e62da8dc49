/*
 * Handles server-to-client RMI calls for entering, leaving and moving between zones, and keeps
 * remote heroes and monsters, factions, HP, movement and skill state in step with the server.
 * Request responses release the matching ResponseLock key, then run a one-shot callback stored on
 * this receiver and clear it. Sector packets add or remove heroes and monsters through WorldSync
 * and UnitManager, and most of them first check that a World exists. Movement and skill sync
 * packets are tagged with a Synchronizer.DataType and forwarded to WorldSync. Damage packets are
 * rebuilt into UnitDamagedData lists before being passed on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shared;
using PO;
using PO.Event;
using Nettention.Proud;
using PO.UI;
using PO.GameMode;
using PO.Logic;

namespace PO.Network
{
    public sealed partial class GameReceiver : IReceiver
    {
        /// <summary>
        /// Ignores the sender it is given; this receiver keeps no reference to it.
        /// </summary>
        public void setSender(ISender sender)
        {
            // 이건 안쓸꺼 같은데.
        }

        ///////////////////////////////////////////////////////////////////////////////////
        // logging ////////////////////////////////////////////////////////////////////////
        [System.Diagnostics.Conditional("ENABLE_LOG")]
        void _LOG(string msg, params object[] args)
        {
            // Because of the Conditional attribute, every call to _LOG, arguments included, is
            // compiled out unless ENABLE_LOG is defined; with the symbol defined, messages are
            // dropped silently when no logger callback is set.
            if (_logger_callback != null)
            {
                _logger_callback(msg, args);
            }
        }
        /// <summary>
        /// Unlike _LOG, this is not conditional, so error messages reach the error callback in
        /// every build that has one set.
        /// </summary>
        void _LOG_ERROR(string msg, params object[] args)
        {
            if (_logger_error_callback != null)
            {
                _logger_error_callback(msg, args);
            }
        }

        ///////////////////////////////////////////////////////////////////////////////////
        // Reliable-C2S-RMI, Receive/////////////////////////////////////////////////////////

        // 게임 입장에 관한 Receiver ///////////////////////////////////////////////////
        public bool ResEnterGame(HostID remote, RmiContext rmiContext, ErrorResult error_result, int unit_idx)
        {
            // Releases the lock for this response type before the callback runs, so the callback
            // can issue the next request under the same key.
            ResponseLock.Unlock(GameS2C.Common.Res_EnterGame);

            ResEnterGameCallback(error_result, unit_idx);
            // Clearing after the call makes each registered callback one-shot; a later response of
            // the same type needs a freshly assigned callback.
            ResEnterGameCallback = null;

            return true;
        }

        // 광장(Zone)에서 퇴장 응답 /////////////////////////////////////////
        public bool ResLeaveZone(HostID remote, RmiContext rmiContext)
        {
            // Same unlock-then-invoke-then-clear sequence as ResEnterGame, for the zone leave
            // response.
            ResponseLock.Unlock(GameS2C.Common.Res_LeaveZone);

            ResLeaveZoneCallback();
            ResLeaveZoneCallback = null;
            return true;
        }

        /// <summary>
        /// Portal move response: it passes the error, portal type, warp position, byte-encoded
        /// facing angle and zone parameter id straight to the stored one-shot callback.
        /// </summary>
        public bool ResMoveHeroPortal(HostID remote, RmiContext rmiContext, Error_MoveZone error_result, PortalType portal_type, Vector3 warp_pos, byte warpDirAngle, int zone_pparam_id)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_MoveHeroPortal);

            ResMoveHeroPortalCallback(error_result, portal_type, warp_pos, warpDirAngle, zone_pparam_id);
            ResMoveHeroPortalCallback = null;

            return true;
        }

        // 게임 로드 완료 ///////////////////////////////////////////////////////////
        public bool Send_ServerLoadComplete(HostID remote, RmiContext rmiContext, HeroData heroData, System.Guid modeGuid)
        {
            // Load-complete is the point where the server grants entry, so the shared Account
            // state is updated here before the hero data reaches the callback.
            ResponseLock.Unlock(GameS2C.Common.Send_ServerLoadComplete);

            // 클라이언트의 집입 허가가 나면 Mode_GUID가 유효해진다.
            // Mode_GUID는 PVP 상대 인증에 사용된다.
            Account.Instance.Mode_GUID = modeGuid;
            // Entry has been granted, so the account no longer waits to enter a multi match.
            Account.Instance.IsWaitEnterMultiMatch = false;

            // The callback sees the updated Mode_GUID and wait flag, because they are set first.
            Send_ServerLoadCompleteCallback(heroData);
            Send_ServerLoadCompleteCallback = null;
            return true;
        }

        /// <summary>
        /// Records why the server is expelling this client; no lock or callback is involved, and
        /// the stored Setting values are left for other code to read.
        /// </summary>
        public bool Send_ExpelErrorCode(HostID remote, RmiContext rmiContext, ClientExpelReason errorCode, string comment)
        {
            Logger.error("Send_ExpelErrorCode !!!! - {0}-{1}", errorCode.ToString(), comment);

            Setting.ExpelCode = errorCode;
            Setting.ExpelComment = comment;
            return true;
        }

        // 지역 이동에 관한 Receiver ///////////////////////////////////////////////////
        public bool Res_MoveZone(HostID remote, RmiContext rmiContext, Error_MoveZone error_result, SubError_MoveZone subError, int unit_idx)
        {
            // Move-zone response: unlocks, then hands the main error, sub error and unit index to
            // the one-shot callback.
            ResponseLock.Unlock(GameS2C.Common.Res_MoveZone);

            ResMoveZoneCallback(error_result, subError, unit_idx);
            ResMoveZoneCallback = null;
            return true;
        }

        ///////////////////////////////////////////////////////////////////////////////////
        // Unreliable-S2C-Notify-Broadcast, Receive ///////////////////////////////////////

        // [유닛] 플레이어(=Hero) 출현, 소멸/////////////////////////////////////////////
        public bool Send_EnterSector_HeroList(HostID remote, RmiContext rmiContext, List<ZoneHeroData> hero_datas)
        {
            // Sector packets can arrive while no World exists, for example during scene changes;
            // they are logged and dropped, and true is still returned.
            if (SingletonMB<World>.Instance == null)
            {
                Logger.error("World 가 존재 하지 않는 상황에서 Hero EnterSector 패킷 !!!");
                return true;
            }

            // In an elite dungeon that has already ended, newly entering heroes are ignored so no
            // remote heroes appear on the result screen.
            if (World.Instance.getGameMode().Type == GameMode.Type.Dungeon_Elite)
            {
                var eliteDungeon = World.Instance.getGameMode<GameMode.Dungeon_Elite>();
                if (eliteDungeon != null && eliteDungeon.IsGameEnd())
                {
                    return true;
                }
            }

            // Creates or updates every listed remote hero in one call.
            WorldSync.appearRemoteHeroes(hero_datas);

            return true;
        }

        /// <summary>
        /// Removes each listed hero by its object index; an empty list does nothing.
        /// </summary>
        public bool Send_LeaveSector_HeroList(HostID remote, RmiContext rmiContext, List<HeroLeaveSectorData> hero_datas)
        {
            if (SingletonMB<World>.Instance == null)
            {
                Logger.error("World 가 존재 하지 않는 상황에서 Hero LeaveSector 패킷 !!!");
                return true;
            }

            // Heroes are removed one by one in the order the server listed them.
            for (int i = 0; i < hero_datas.Count; i++)
            {
                WorldSync.disappearRemoteHero(hero_datas[i].ObjectIDX);
            }

            return true;
        }

        // 몬스터 스폰
        public void spawnMonster(List<MonsterSpawnData> monster_list)
        {
            // If any incoming unit index is still waiting in the disappear list, the whole list is
            // flushed once before spawning, so an old entry with the same index does not collide
            // with the new unit; the loop stops at the first hit.
            for (int i = 0; i < monster_list.Count; i++)
            {
                if (Singleton<UnitManager>.Instance.IsAlreadyExistDisappearList(monster_list[i].UnitIdx))
                {
                    Singleton<UnitManager>.Instance.cleanupDisappeared();
                    break;
                }
            }

            // Single dungeons take a separate path: a monster spawns only when the dungeon holds
            // spawn info for its ExtDataIndexInDungeon, and position, direction, tag, team and
            // group come from that info rather than from the packet.
            if (SingletonMB<World>.Instance != null && World.Instance.getGameMode().Type == PO.GameMode.Type.Dungeon_Single)
            {
                // 특수 던전의 경우 추가적인 스폰 정보를 참고 한다.
                for (int i = 0; i < monster_list.Count; i++)
                {
                    // Pulling the spawn info consumes it, so a repeated spawn for the same index
                    // finds nothing and is skipped.
                    var spawnInfo = Singleton<MonsterManager>.Instance.PullSpawnPostInfoInDungeon(monster_list[i].ExtDataIndexInDungeon);
                    if (spawnInfo != null)
                    {
                        // Current HP from the packet is not applied on this path; only buffs, the
                        // respawn effect and the pending event action follow.
                        MonsterRef monster = Singleton<MonsterManager>.Instance.spawn((PParam3.PParamData_One._ID_Monster)monster_list[i].PParamID, monster_list[i].UnitIdx, spawnInfo.SpawnPos, spawnInfo.SpawnDir, false, (PParam3.PParamData_One.FactionGroupType)monster_list[i].FactionGroupType, spawnInfo.Tag, spawnInfo.TeamIndex, spawnInfo.GroupId);

                        for (int j = 0; j < monster_list[i].BuffList.Count; j++)
                        {
                            // Buffs listed in the packet are reapplied so a monster spawned
                            // mid-fight shows the server's active effects.
                            Buff.Manager.AddBuff(monster.asUnit(), monster_list[i].BuffList[j]);
                        }

                        // Every monster spawned on this path plays the respawn effect, whatever
                        // its State.
                        WorldSync.PlayRespawnFX(monster);

                        // 이벤트 조건 검토
                        Singleton<Register>.Instance.DoneActionForDelayExec(spawnInfo.OwnerCondition, spawnInfo.SpawnAction);
                    }
                }
                // Single dungeons return here, so the generic spawn loop below never runs for
                // them, even for entries that had no spawn info.
                return;
            }
            else if (SingletonMB<World>.Instance != null && World.Instance.getGameMode().Type == PO.GameMode.Type.Dungeon_Elite)
            {
                // An ended elite dungeon drops the spawn, but the disappear list flush above has
                // already happened.
                var eliteDungeon = World.Instance.getGameMode<GameMode.Dungeon_Elite>();
                if (eliteDungeon != null && eliteDungeon.IsGameEnd())
                {
                    return;
                }
            }

            // 그외의 일반 던전은 이쪽을 통과
            for (int i = 0; i < monster_list.Count; i++)
            {
                // Generic path for every other mode: WorldSync builds the monster from the packet
                // data, and the result is checked before use because the spawn may yield no unit.
                var monster = WorldSync.spawnedMonster(monster_list[i], false);
                if (Ref.check(monster))
                {
                    // Big-HP monsters take their max HP from the field boss HP table instead of
                    // the normal stat; both factors are widened to long before multiplying, e.g.
                    // 2,000,000,000 × 3 = 6,000,000,000, which would overflow an int.
                    if (PParam.Instance.GetData_Monster(monster.get().PParamID).UseBigSizeHP == 1)
                    {
                        // Looks up the same table entry twice, once for MonsterHP and once for
                        // MonsterHP_Ratio, matching on the monster's PParamID.
                        long hp = (long)PParam.Instance.GetAllData_FieldBossHpInfo().Find(v => v.Value.MonsterID == monster.get().PParamID).Value.MonsterHP *
                                (long)PParam.Instance.GetAllData_FieldBossHpInfo().Find(v => v.Value.MonsterID == monster.get().PParamID).Value.MonsterHP_Ratio;

                        // Max HP is overridden before the packet's current HP is applied on the
                        // next step.
                        monster.get().getStat().overriding(PParam3.PParamData_One._ID_StatInfo.STAT_MaxHP, hp);
                    }
                    
                    //HP설정
                    monster.get().setHP(monster_list[i].CurrentHP);

                    // As on the single-dungeon path, the server's buff list is applied to the new
                    // unit.
                    for (int j = 0; j < monster_list[i].BuffList.Count; j++)
                    {
                        Buff.Manager.AddBuff(monster.asUnit(), monster_list[i].BuffList[j]);
                    }

                    // Only State 0 plays the respawn effect; monsters sent in any other state
                    // appear without it.
                    if (monster_list[i].State == 0)
                    {
                        WorldSync.PlayRespawnFX(monster);
                    }
                }
            }
        }

        /// <summary>
        /// Removes each listed monster through UnitManager by unit index; an empty list does
        /// nothing.
        /// </summary>
        public void removeMonster(List<int> monster_list)
        {
            for (int i = 0; i < monster_list.Count; ++i)
            {
                Singleton<UnitManager>.Instance.disappear(monster_list[i]);
            }
        }

        // [몬스터] 부활
        public bool Send_Respawn_MonsterList(HostID remote, RmiContext rmiContext, List<MonsterSpawnData> monster_list)
        {
            // Respawn packets are dropped when no World exists, then go through the same
            // spawnMonster logic as sector entry.
            if (SingletonMB<World>.Instance == null)
            {
                Logger.error("World 가 존재 하지 않는 상황에서 몬스터 Respawn 패킷 !!!");
                return true;
            }

            spawnMonster(monster_list);
            return true;
        }

        // [몬스터] 출현, 소멸 /////////////////////////////////////////////////////////
        public bool Send_EnterSector_MonsterList(HostID remote, RmiContext rmiContext, List<MonsterSpawnData> add_monster_datas)
        {
            if (SingletonMB<World>.Instance == null)
            {
                Logger.error("World 가 존재 하지 않는 상황에서 몬스터 Enter 패킷 !!!");
                return true;
            }

            // A spawn arriving during loading is dropped; per the comment below, the monsters are
            // spawned again later rather than queued here.
            if (SingletonMB<Loading>.Instance.NowLoading())
            {
                // SC 더블체크 시스템 추가로 인해 텔레콤 퀘스트의 경우 : Client 는 로딩 중
                // Scenario 는 상황을 간파하고 이벤트(몹 추가 소환)를 발생. Client 는 로딩 중이라서 처리 못함 
                // 일단 막고 다시 스폰 시키는 방식으로 대처
                return true;
            }

            // 특정 조건 참(몬스터 문구)이면 이벤트(조건 or 스폰 조정) 중지.
            var dungeon = World.Instance.getGameMode<GameMode.Dungeon_Single>();
            // The Dungeon_Single lookup yields null in other modes, so this stop only applies when
            // a single dungeon reports an over reason.
            if (dungeon != null && dungeon.IsExistOverReason())
            {
                return true;
            }

            // The MultiRaid messages below run after spawnMonster, so the monsters they refer to
            // are already spawned.
            spawnMonster(add_monster_datas);

            if (World.Instance.getCurrentGameModeType() == GameMode.Type.MultiRaid)
            {
                for (int i = 0; i < add_monster_datas.Count; i++)
                {
                    // Runs the raid message for each spawned monster by its parameter id and unit
                    // index.
                    PO.Logic.MultiRaid.ExcuteMultiRaidMsg(add_monster_datas[i].PParamID, add_monster_datas[i].UnitIdx);
                }
            }

            return true;
        }
        /// <summary>
        /// Leave-sector packets are dropped without a World and otherwise despawn each listed unit
        /// index.
        /// </summary>
        public bool Send_LeaveSector_MonsterList(HostID remote, RmiContext rmiContext, List<int> monster_datas)
        {
            if (SingletonMB<World>.Instance == null)
            {
                Logger.error("World 가 존재 하지 않는 상황에서 몬스터 Leave 패킷 !!!");
                return true;
            }

            removeMonster(monster_datas);
            return true;
        }

        /// <summary>
        /// Combined sector update: spawns the add list, despawns the leave list, then reconciles
        /// the remaining live monsters against what the server says should still exist.
        /// </summary>
        public bool Send_Enter_Leave_Remain_Sector_MonsterList(HostID remote, RmiContext rmiContext, List<MonsterSpawnData> add_datas, List<int> leave_datas, List<int> remain_datas)
        {
            if (SingletonMB<World>.Instance == null)
            {
                Logger.error("World 가 존재 하지 않는 상황에서 몬스터 Enter_Leave_Remain 패킷 !!!");
                return true;
            }

            // Adds run before removals; an index present in both lists ends up removed.
            spawnMonster(add_datas);

            removeMonster(leave_datas);

            // 여기서 결과가 잘못 되었다고 판단되는 몬스터는 별도 리스트에 등록 해 둔다.
            List<int> not_found_in_remain_list = new List<int>();

            // Reconciliation pass: any local monster that is alive (not a corpse and not already
            // disappeared) and absent from both remain_datas and add_datas is scheduled for
            // removal. Example: local live {5, 7, 9}, add {9}, remain {5} gives 7 removed.
            List<MonsterRef> currentAllMonsters = Singleton<UnitManager>.Instance.getAllMonsters();
            for (int i = 0; i < currentAllMonsters.Count; i++)
            {
                // Corpses and already disappeared units are skipped, so dead monsters still
                // playing out are left alone even when the server no longer lists them.
                if (Ref.check(currentAllMonsters[i]) && !currentAllMonsters[i].get().isCorpse() && !currentAllMonsters[i].get().isDisappeared())
                {
                    int idx = currentAllMonsters[i].get().UnitIdx;

                    // Each check scans the lists linearly, so the cost grows with local monsters
                    // times list length.
                    if (!remain_datas.Exists(x => x == idx))
                    {
                        if (!add_datas.Exists(x => x.UnitIdx == idx))
                        {
                            // 잔존 몬스터 리스트 안에 들어 있지 않고, 추가된 몬스터 리스트안에도 들어가 있지 않는다면
                            // 루틴이 잘못 되었거나, 서버의 잘못된 통신임.
                            not_found_in_remain_list.Add(idx);
                        }
                    }                        
                }            
            }

            // Removal is done after the scan so the monster list is not changed while it is being
            // walked.
            if (not_found_in_remain_list.Count > 0)
            {
                for (int i = 0; i < not_found_in_remain_list.Count; i++)
                {
                    // 잔존하지 못하는 몬스터 이지만 이곳에서 처리 실패하여 UnitManager 에 남아 있는 몬스터는 소멸 시킨다.
                    Singleton<UnitManager>.Instance.disappear(not_found_in_remain_list[i]);
                }
            }

            return true;
        }
        /// <summary>
        /// Faction change for any unit; it is ignored when there is no World, the world has not
        /// finished loading, or the unit is unknown.
        /// </summary>
        public bool Send_Unit_FactionChanged(HostID remote, RmiContext rmiContext, int unit_idx, byte faction_group_type)
        {
            if (SingletonMB<World>.Instance == null)
            {
                return true;
            }

            if (!World.Instance.LoadCompleted)
            {
                return true;
            }

            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(unit_idx);
            if (!Ref.check(unit))
            {
                return true;
            }

            // 역할군 변경을 바로 수행 한다.
            PO.Logic.Combat.factionChanged(unit, (PParam3.PParamData_One.FactionGroupType)faction_group_type);

            return true;
        }

        /// <summary>
        /// Non-PVP toggle for a hero: applies the new faction, recolours every hero label, and
        /// drops UI or targeting that involves the affected hero.
        /// </summary>
        public bool Send_NonPVP_Info(HostID remote, RmiContext rmiContext, long HIDX, byte factionGroupType)
        {
            if (SingletonMB<World>.Instance == null)
            {
                return true;
            }

            if (!World.Instance.LoadCompleted)
            {
                return true;
            }

            // Heroes not known locally are ignored; nothing is queued for later.
            HeroRef hero = Singleton<UnitManager>.Instance.getHero(HIDX);
            if (!Ref.check(hero))
            {
                return true;
            }

            // 역할군 변경을 바로 수행 한다.
            HeroRef mainHero = World.Instance.getMainHero();
            // mainHero is fetched before the faction change and reused for the menu and target
            // checks below.
            PO.Logic.Combat.factionChanged(hero.asUnit(), (PParam3.PParamData_One.FactionGroupType)factionGroupType);

            // Every hero's label colour is refreshed, not just the changed one's, so all labels
            // are recomputed after the faction change.
            foreach (HeroRef allHeroes in Singleton<UnitManager>.Instance.getAllHeroes())
            {
                Singleton<UI.Manager>.Instance.UnitLabelManager.UpdateLabelColor(allHeroes.get().GetUnitTagIdx());
            }

            // The other-hero menu is closed when the change concerns either this client's hero or
            // the hero the menu is showing.
            OtherHeroMenu otherHeroMenu = World.Instance.getMainUI().GetUI<OtherHeroMenu>(PO.UI.Manager.Layer.MIDDLE);
            if (otherHeroMenu != null)
            {
                if (HIDX == mainHero.get().HeroIdx || HIDX == otherHeroMenu.GetMenuHeroIdx())
                {
                    otherHeroMenu.Close();
                }
            }
            // 이미 타겟팅이 되어 있는지, 방금  Non-PVP 하는 유저인지 비교.
            if (mainHero.get().getMainTargetUnit() != null && mainHero.get().getMainTargetUnit().asHero() != null)
            {
                // Clears the main target and the touch target when this client's hero changed, or
                // when its current hero target is the one that changed; a non-hero target is kept.
                if (HIDX == mainHero.get().HeroIdx || HIDX == mainHero.get().getMainTargetUnit().asHero().get().HeroIdx)
                {
                    mainHero.get().setMainTargetUnit(UnitRef.Null);
                    PO.Logic.Targeting.SetTouchTarget_Null(mainHero);
                }
            }

            return true;
        }

        /// <summary>
        /// End of non-PVP: applies the faction and label refresh like Send_NonPVP_Info, but does
        /// not wait for LoadCompleted, and also moves this client's hero to the given position.
        /// </summary>
        public bool Send_NonPVP_End_Postion_Info(HostID remote, RmiContext rmiContext, long HIDX, byte factionGroupType, Vector3 postion, byte dirAngle)
        {
            if (SingletonMB<World>.Instance == null)
            {
                return true;
            }

            // An unknown hero index ends the handler before any change.
            HeroRef hero = Singleton<UnitManager>.Instance.getHero(HIDX);
            if (!Ref.check(hero))
            {
                return true;
            }

            // 역할군 변경을 바로 수행 한다.
            PO.Logic.Combat.factionChanged(hero.asUnit(), (PParam3.PParamData_One.FactionGroupType)factionGroupType);

            foreach (HeroRef allHeroes in Singleton<UnitManager>.Instance.getAllHeroes())
            {
                Singleton<UI.Manager>.Instance.UnitLabelManager.UpdateLabelColor(allHeroes.get().GetUnitTagIdx());
            }

            // Only this client's hero is teleported; for other heroes the handler ends after the
            // faction and label update.
            if (HIDX == World.Instance.getMainHero().get().HeroIdx)
            {
                //효과와 별개로 AFK 종료를 패킷으로 수신한 뒤에 최초 한번만 위치 이동시킴
                UI.Manager.Instance.ShowFadingCover(false, SharedConstants.NON_PVP_FADEIN_TIME, () =>
                {
                    // Input and the auto-battle button are disabled while the cover is up, so the
                    // player cannot move during the teleport.
                    Singleton<HeroController>.Instance.disable();
                    World.Instance.getMainUI().WigBattleController.DisableAutoBattleButton();

                    // The facing comes as one byte and is turned into a direction vector; Y of the
                    // target position is replaced by the navigation height at its x/z so the hero
                    // lands on the ground.
                    Vector3 forward = Utility.ConvertDir_ByteToVector(dirAngle);
                    float height = Utility.getHeightOnNavi(postion.x, postion.z);

                    // postion is the captured parameter copy, so changing its y only affects the
                    // position used below.
                    postion.y = height;

                    // Direction is set before position, and the camera is turned to the same
                    // facing without blending, then made to follow the main hero again.
                    hero.get().setDirection(forward);
                    hero.get().setPosition(postion, true);
                    CameraAnchor.Instance.setDirection(forward, 0.0f, true);
                    CameraAnchor.Instance.setFollowTarget(World.Instance.getMainHero());

                    // Sends a prepare sync so the server learns the new position after the snap.
                    PO.Logic.WorldSync.sendPrepare();

                    // Control returns only after the fade-out ends, then the system message
                    // reports that the non-PVP state has ended.
                    UI.Manager.Instance.HideFadingCover(SharedConstants.NON_PVP_FADEOUT_TIME, () =>
                    {
                        Singleton<HeroController>.Instance.enable();

                        World.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_NON_PVP_POTION_END), "", true);
                    });
                });
            }

            return true;
        }

        /////////////////////////////////////////////////////////////////////////////////////
        // 유닛 동기화 관련 Sync Recieve ////////////////////////////////////////////////////

        // ## Hero 위치 동기화 패킷 Receiver.
        public bool Sync_HeroSyncData_Prepare(HostID remote, RmiContext rmiContext, int unit_idx, SyncPrepare sync_data)
        {
            // Each movement sync handler forwards the payload with a DataType tag naming its kind;
            // WorldSync tells the kinds apart by that tag, so a new packet needs its own tag.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_Prepare, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_MoveStart(HostID remote, RmiContext rmiContext, int unit_idx, SyncMoveStart sync_data)
        {
            // Movement start for the unit.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_MoveStart, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_Move(HostID remote, RmiContext rmiContext, int unit_idx, SyncMove sync_data)
        {
            // Ongoing movement update.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_Move, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_MoveStop(HostID remote, RmiContext rmiContext, int unit_idx, SyncMoveStop sync_data)
        {
            // Movement stop.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_MoveStop, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_JumpStart(HostID remote, RmiContext rmiContext, int unit_idx, SyncJumpStart sync_data)
        {
            // Jump start.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_JumpStart, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_JumpStop(HostID remote, RmiContext rmiContext, int unit_idx, SyncJumpStop sync_data)
        {
            // Jump stop.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_JumpStop, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_ApproachStart(HostID remote, RmiContext rmiContext, int unit_idx, SyncApproachStart sync_data)
        {
            // Approach start.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_ApproachStart, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_ApproachConvertDash(HostID remote, RmiContext rmiContext, int unit_idx, SyncApproachConvertDash sync_data)
        {
            // Approach converted to a dash.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_ApproachConvertDash, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_ApproachStop(HostID remote, RmiContext rmiContext, int unit_idx, SyncApproachStop sync_data)
        {
            // Approach stop.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_ApproachStop, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_ChangedStance_BattleToNormal(HostID remote, RmiContext rmiContext, int unit_idx, SyncChangedStance_BattleToNormal sync_data)
        {
            // Battle stance back to normal stance.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_ChangedStance_BattleToNormal, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_SpecialMoveStart(HostID remote, RmiContext rmiContext, int unit_idx, SyncSpecialMoveStart sync_data)
        {
            // Special move start.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_SpecialMoveStart, sync_data);
            return true;
        }
        public bool Sync_HeroSyncData_SpecialMoveStop(HostID remote, RmiContext rmiContext, int unit_idx, SyncSpecialMoveStop sync_data)
        {
            // Special move stop.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_SpecialMoveStop, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_SpecialMoveStopAndMove(HostID remote, RmiContext rmiContext, int unit_idx, SyncSpecialMoveStopAndMove sync_data)
        {
            // Special move stop followed by a move, sent as one payload.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_SpecialMoveStopAndMove, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_InteractionResearch(HostID remote, RmiContext rmiContext, int unit_idx, SyncInteractionResearch sync_data)
        {
            // Interaction packets use the Hero_Research_* tags; this one is the normal research.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_Research_Normal, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_InteractionDestroy(HostID remote, RmiContext rmiContext, int unit_idx, SyncInteractionDestroy sync_data)
        {
            // Destroy interaction.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_Research_Destroy, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_InteractionMount(HostID remote, RmiContext rmiContext, int unit_idx, SyncInteractionMount sync_data)
        {
            // Mount interaction.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_Research_Mount, sync_data);
            return true;
        }

        public bool Sync_HeroSyncData_InteractionFinish(HostID remote, RmiContext rmiContext, int unit_idx, SyncInteractionFinish sync_data)
        {
            // Interaction finish.
            WorldSync.receivedMoveSyncData(unit_idx, Synchronizer.DataType.Hero_Research_Finish, sync_data);
            return true;
        }


        // ## 스킬 시작 패킷 Receiver.
        public bool Sync_HeroSkillStartData_Full(HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_Full skill_start_data)
        {
            // Skill start variants carry different subsets of fields (animation index, direction,
            // stack count); the DataType tag tells WorldSync which fields are present.
            WorldSync.receivedHeroSkillStartData(unit_idx, Network.Synchronizer.DataType.Skill_Start_Full, skill_start_data);
            return true;
        }

        public bool Sync_HeroSkillStartData_AniIndex(HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_AniIndex skill_start_data)
        {
            // Skill start with only the animation index.
            WorldSync.receivedHeroSkillStartData(unit_idx, Network.Synchronizer.DataType.Skill_Start_AniIndex, skill_start_data);
            return true;
        }

        public bool Sync_HeroSkillStartData_Direction(HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_Direction skill_start_data)
        {
            // Skill start with only the direction.
            WorldSync.receivedHeroSkillStartData(unit_idx, Network.Synchronizer.DataType.Skill_Start_Direction, skill_start_data);
            return true;
        }

        public bool Sync_HeroSkillStartData_StackCnt(HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_StackCnt skill_start_data)
        {
            // Skill start with only the stack count.
            WorldSync.receivedHeroSkillStartData(unit_idx, Network.Synchronizer.DataType.Skill_Start_StackCnt, skill_start_data);
            return true;
        }

        public bool Sync_HeroSkillStartData_AniIndex_Direction(HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_AniIndex_Direction skill_start_data)
        {
            // Skill start with animation index and direction.
            WorldSync.receivedHeroSkillStartData(unit_idx, Network.Synchronizer.DataType.Skill_Start_AniIndex_Direction, skill_start_data);
            return true;
        }

        public bool Sync_HeroSkillStartData_AniIndex_StackCnt(HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_AniIndex_StackCnt skill_start_data)
        {
            // Skill start with animation index and stack count.
            WorldSync.receivedHeroSkillStartData(unit_idx, Network.Synchronizer.DataType.Skill_Start_AniIndex_StackCnt, skill_start_data);
            return true;
        }

        public bool Sync_HeroSkillStartData_Direction_StackCnt(HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_Direction_StackCnt skill_start_data)
        {
            // Skill start with direction and stack count.
            WorldSync.receivedHeroSkillStartData(unit_idx, Synchronizer.DataType.Skill_Start_Direction_StackCnt, skill_start_data);
            return true;
        }

        public bool Sync_HeroSkillStartData_Simple(HostID remote, RmiContext rmiContext, int unit_idx, HeroSkillStartData_Simple skill_start_data)
        {
            // Minimal skill start with none of the extra fields.
            WorldSync.receivedHeroSkillStartData(unit_idx, Network.Synchronizer.DataType.Skill_Start_Simple, skill_start_data);
            return true;
        }

        public bool Sync_StochasticSkillStart(HostID remote, RmiContext rmiContext, int unit_idx, StochasticSkill_Start skill_start_data)
        {
            // Stochastic skill starts go through the same hero skill start path with their own
            // tag.
            WorldSync.receivedHeroSkillStartData(unit_idx, Network.Synchronizer.DataType.Skill_Start_Stochastic, skill_start_data);
            return true;
        }

        // Hero skill cool time sync
        public bool Sync_HeroSkillCoolTime(HostID remote, RmiContext rmiContext, long hero_idx, int skill_pparamID, int stack_cnt, int max_stack_cnt, int remainTime)
        {
            // Cooldowns are keyed by the hero index (long), not by the unit index the movement
            // packets use.
            WorldSync.receivedHeroSkillCoolTime(hero_idx, skill_pparamID, stack_cnt, max_stack_cnt, remainTime);
            return true;
        }

        // ## 스킬 종료 패킷 Receiver.
        public bool Sync_HeroSkillFinishData(HostID remote, RmiContext rmiContext, long hero_idx, int unit_idx, HeroSkillFinishData skill_finish_data)
        {
            // hero_idx is received but only unit_idx is passed on.
            WorldSync.receivedHeroSkillFinish(unit_idx, skill_finish_data);
            return true;
        }

        /// <summary>
        /// Applies a server HP value to any known unit and mirrors it to either this client's HUD
        /// or the party data.
        /// </summary>
        public bool Send_CurHP_Sync_ToArea(HostID remote, RmiContext rmiContext, int objectIdx, long curHP)
        {
            if (SingletonMB<World>.Instance == null)
            {
                return true;
            }

            // Unknown units are ignored, so HP for units outside the local view is discarded.
            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(objectIdx);
            if (!Ref.check(unit))
            {
                return true;
            }

            // HP is applied to the unit first, so the UI refresh reads the new value.
            unit.get().setHP(curHP);

            // For this client's hero the HUD and cached hero data are updated; the cached HP is
            // cast to int, so values beyond int range are truncated.
            if (World.Instance.isMyHero(unit))
            {
                RefreshUI.mainHeroHP();

                // The account copy of the hero data keeps the int HP used elsewhere in the client.
                Account.Instance.CurrentHeroData.HP = (int)curHP;
            }
            else
            {
                // 다른 클라이언트의 캐릭터
                Party.UpdatePartyMemberHpData(objectIdx, (int)curHP);
            }


            return true;
        }

        // 스킬 실패 Receiver
        public bool Sync_HeroSkillStart_Failed(HostID remote, RmiContext rmiContext, int skillPParamID, FAILED_Skill result)
        {
            WorldSync.Receive_HeroSkillStart_Failed(skillPParamID, result);
            return true;
        }

        //---------------------- 새 버전 대미지
        public bool Send_Unit_DamagedData_Base(HostID remote, RmiContext rmiContext,
            int AttackUnitIdx, List<UnitDamagedDataBase> damaged_data_list)
        {
            // Rebuilds each per-target entry into a full UnitDamagedData that shares the attacker
            // index and has SkillPParamID 0, then passes the whole list on in one call.
            List<UnitDamagedData> base_list = new List<UnitDamagedData>();

            // One output entry per input entry, in the same order; an empty input passes an empty
            // list on.
            for (int i = 0; i < damaged_data_list.Count; i++)
            {
                UnitDamagedData base_data = new UnitDamagedData();

                base_data.AttackUnitIdx = AttackUnitIdx;
                // No skill is attached to this packet kind, so the skill id is always 0.
                base_data.SkillPParamID = 0;

                // The rest of each entry is filled from the received base data.
                _Set_DamagedData_Base(base_data, damaged_data_list[i]);

                base_list.Add(base_data);
            }

            // All entries go to the shared damage handler together.
            _Send_Unit_DamagedData(base_list);
            return true;
        }

        /// <summary>
        /// Same rebuild as Send_Unit_DamagedData_Base, except that every entry also gets the
        /// packet's AttackID.
        /// </summary>
        public bool Send_Unit_DamagedData_AttackID(HostID remote, RmiContext rmiContext,
            int AttackUnitIdx, int AttackID, List<UnitDamagedDataBase> damaged_data_list)
        {
            // A fresh list per packet, so entries from one packet never mix with another's.
            List<UnitDamagedData> base_list = new List<UnitDamagedData>();

            // Order and count follow damaged_data_list exactly.
            for (int i = 0; i < damaged_data_list.Count; i++)
            {
                UnitDamagedData base_data = new UnitDamagedData();

                base_data.AttackUnitIdx = AttackUnitIdx;
                base_data.SkillPParamID = 0;
                // Only this variant sets AttackID; in the Base variant it keeps the new object's
                // default.
                base_data.AttackID = AttackID;

                // Per-target fields are copied the same way in both damage variants.
                _Set_DamagedData_Base(base_data, damaged_data_list[i]);

                base_list.Add(base_data);
            }

            // The finished list goes to the same shared handler used by the Base variant.
            _Send_Unit_DamagedData(base_list);
            return true;
        }
    }
}
