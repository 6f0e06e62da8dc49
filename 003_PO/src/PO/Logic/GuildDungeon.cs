namespace PO.Logic {
using System;
using System.Collections.Generic;
using PO;
using PO.UI;
using PO.Network;
using PO.Skill;
using static PParam3.PParamData_One;
using Newtonsoft.Json;
using JsonFx.Json;
using System.Text;
using UnityEngine.SceneManagement;
using Shared;
using GimmickType = PO.GimmickType;

    /// <summary>
    /// Static client-side entry point for guild dungeon traffic. prepare() must run before any Req_
    /// method, because every request goes through _game_sender.
    /// </summary>
    public static class GuildDungeon
    {

        /// <summary>
        /// Tracks the map and dungeon pair of the dungeon being played. SetCurrentDungeoID fills
        /// it, and prepare replaces it unless a reconnect is restoring the zone.
        /// </summary>
        public static MultiRaid.PairIDInfo CurrentPairIDInfo = null;

        public static float delayForGuildDungeon = 0f;
        /// <summary>
        /// Set to true once the zone reports the Finish state. Nothing in this class ever sets it
        /// back to false.
        /// </summary>
        public static bool IsProcessingReward = false;

        private static IGameSender _game_sender;

        /// <summary>
        /// Upper bound in seconds for the result UI. No method in this class reads it.
        /// </summary>
        const float LIMIT_SEC_RESULT_UI = 30f;

        /// <summary>
        /// Call this on zone setup. During an automatic reconnect the pair info is kept, so the
        /// restored zone still knows its DungeonID.
        /// </summary>
        public static void prepare()
        {
            _game_sender = Network.Interface.sender<IGameSender>();

            delayForGuildDungeon = 0;
            if (SingletonMB<World>.Instance.AutoReconnEnterZone == false)
            {
                CurrentPairIDInfo = new MultiRaid.PairIDInfo();
                _ClearData();
            }
        }

        private static void _ClearData()
        {
            if (CurrentPairIDInfo != null)
                CurrentPairIDInfo.Clear();
        }

        /// <summary>
        /// Returns the dungeon's TimeOverTime from the DungeonInfo table. Returns 0 when there is
        /// no pair info or no table row, which callers then treat as "no time left".
        /// </summary>
        public static int _GetCurrentDungeonLimitTime()
        {
            if (GuildDungeon.CurrentPairIDInfo != null)
            {
                var dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)GuildDungeon.CurrentPairIDInfo.DungeonID);

                if (dungeonInfo != null)
                    return dungeonInfo.TimeOverTime;
            }

            return 0;
        }

        /// <summary>
        /// Fetches the guild dungeon status. The dungeon counts as open only when the server sends
        /// both a positive dungeonID and remaining time. For example, dungeonID 3 with remainTim 0
        /// is stored as closed.
        /// </summary>
        public static void Req_GuildRaidDungeonInfo(bool fistReq, Action callback)
        {
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();

            _game_sender.Req_GuildRaidDungeonInfo(fistReq, (resultReq,dungeonID,remainTim, tributePoint, rewardCount,enterCount) =>
            {
                Singleton<UI.Manager>.Instance.HideNetworkResponse();
                Singleton<PO.Account>.Instance.GuildDungeonContainer.SetGuildDungeonInfo(dungeonID, remainTim, tributePoint, rewardCount, enterCount);
                Singleton<PO.Account>.Instance.GuildDungeonContainer.SetGuildDungeonState(dungeonID > 0 && remainTim > 0);
                // The "dungeon is open" system message is shown only on the first request. The
                // World and deliverer checks matter because this can run before the world exists.
                if (fistReq && Singleton<PO.Account>.Instance.GuildDungeonContainer.IsOpen == true && SingletonMB<World>.Instance != null && SingletonMB<World>.Instance.SystemMsgDeliverer != null)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(872773);
                }

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// On failure the error is logged, the container state is left unchanged, and the callback
        /// is never invoked. Callers must not rely on it to close their UI.
        /// </summary>
        public static void Req_GuildRaidDungeonOpen(int dungeonID, Action callback)
        {
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();

            _game_sender.Req_GuildRaidDungeonOpen(dungeonID, (Error_GuildRaidDungeon result) =>
            {
                Singleton<UI.Manager>.Instance.HideNetworkResponse();

                if (result != Shared.Error_GuildRaidDungeon.SUCCESS)
                {
                    Logger.error("길드 던전 열기에 실패했습니다!, Error Result : {0}", result);
                    return;
                }

                Singleton<PO.Account>.Instance.GuildDungeonContainer.SetGuildDungeonState(true);

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Asks the server whether the player may enter. A true result means the cost was already
        /// charged, and the returned cost list is applied to the local currency.
        /// </summary>
        public static void Req_GuildRaidDungeonEnterEnableCheck(int dungeonID, bool useDia, Action<bool> callback)
        {
            Singleton<UI.Manager>.Instance.ShowNetworkResponse();

            _game_sender.Req_GuildRaidDungeonEnterEnableCheck(dungeonID, useDia, (result,costDataList) =>
            {
                Singleton<UI.Manager>.Instance.HideNetworkResponse();

                if (result != Shared.Error_GuildRaidDungeon.SUCCESS)
                {
					// The only failure that reaches the callback with false, and only after the
					// player confirms the popup. Every other failure returns without calling back.
					if( result == Error_GuildRaidDungeon.FAILED_NOT_EXIST_DUNGEON )
					{
						string sTitle		 = StringTable.GetString( 14835 );
						string sDescription  = StringTable.GetString( 872774 ); 
						
						MessageBox msgBox = SingletonMB<MessageBoxManager>.Instance.Show(	sTitle, 									
																		sDescription,
																		eMessageBox.OK,
																		"SndUI_Popup_01",
																		6, true, 980 );
		
						msgBox.setButtonInfo( MessageBox.ButtonType._1, delegate(){
															if( callback != null ) callback( false );
						} );
						return;
					}

                    Logger.error("길드 입장 체크에 실패했습니다!");
                    return;
                }

                // Currency is updated from the server's cost list, not computed locally, so the
                // client matches whatever the server deducted.
                Items.updateCurrency(costDataList, _ID_IMS_Action_ID.IMS_ACTION_ITEM_USE);

                if (callback != null)
                    callback(true);
            });
        }

        /// <summary>
        /// Sends a gimmick interaction using the hero's x and z position. It needs a live main
        /// hero, because get() is dereferenced without a check.
        /// </summary>
        public static void Req_Obj_Handling_Action(int gimmickIdx, int gimmickPParamId, Obj_Handing_Action actionType, Action<ErrorResult> callback)
        {
            if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupyTutorial)
            {
                Logger.error("임시에러로그 튜토리얼모드에서도 이함수 호출되면 안된다. ~~~~");
                return;
            }

			Unit hero = SingletonMB<World>.Instance.getMainHero().get();

            Singleton<UI.Manager>.Instance.ShowNetworkResponse();

            _game_sender.Req_Obj_Handling_Action(gimmickIdx, gimmickPParamId, actionType, hero.getPosition().x, hero.getPosition().z, (errorResult) =>
            {
                Singleton<UI.Manager>.Instance.HideNetworkResponse();

                if (errorResult == ErrorResult.SUCCESS)
                {
                    // Any action other than COMPLATE leaves the gimmick marked active. Completion
                    // switches it off.
                    bool active = ((actionType == Obj_Handing_Action.COMPLATE) ? false : true);   //active = 기믹을 발동해도 되는가? 동작중인가? isInvoke|interaction...
                    //기믹 상태변경
                    Gimmick_Raid gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Raid>(gimmickIdx, gimmickPParamId);
                    if (gimmick != null)   //서버에서 처리하지만 클라이언트 상태를 정확하게 하자.
                        gimmick.SetGimmickState(active);
                }
                else if (errorResult == ErrorResult.FAILED_HANDING_OTHERCHAR_USEING)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(106794);
                }
                else if (errorResult == ErrorResult.FAILED_MODE_NOT_STARTING)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(114908);
                }

                if (callback != null)
                    callback(errorResult);
            });
        }

        /// <summary>
        /// Server broadcast for anyone's interaction. The result flag is true only when the acting
        /// unit is the local character, which gates the research cancel and complete calls.
        /// </summary>
        public static void Received_Obj_Handling_Action(int unitIdx, int gimmickIdx, int gimmickPParamId, Obj_Handing_Action actionType)
        {
            bool result = (unitIdx == Singleton<PO.Account>.Instance.CurrentUnitIdx);

            Gimmick_Raid gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Raid>(gimmickIdx, gimmickPParamId);
            // The gimmick is dereferenced without a null check, so an unknown index or id throws
            // before the game mode check runs.
            bool isStatue = gimmick.GetGimmickType() == GimmickType.BasePoint;

            // The event is forwarded to the gimmick before the mode check, so it still happens
            // even when the error below is logged.
            gimmick.HandleEvent(unitIdx, actionType);

            if (SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Guild>() == null)      //이함수 호출되었다면 게임모드가 길드보스여야만한다.
            {
                Logger.error("기믹 핸들링 업데이트가 왔는데 게임모드가 GameMode.GuildDungeon 아닌 {0}이다", SingletonMB<World>.Instance.getCurrentGameModeType());
                return;
            }

            //행동을 시작할 때
            if (actionType == Obj_Handing_Action.START)
            {
                var unit = Singleton<UnitManager>.Instance.getUnit(unitIdx);

                if (Ref.check(unit) == false)
                    return;

                var hero_ = SingletonMB<World>.Instance.getMainHero();

                if (Ref.check(hero_) == false)
                    return;

                var unitRelation = Target.checkRelation(hero_.asUnit(), unit);
                if (unitRelation == FactionRelationType.FRT_Enemy)   //동작한 놈이 적이면
                {
                    switch (gimmick.GetGimmickType())
                    {
                        case GimmickType.BasePoint:
                            break;
                    }
                }
                else if (unitRelation == FactionRelationType.FRT_Friendly || unitRelation == FactionRelationType.FRT_Self)
                {

                }
            }
            //행동을 취소했을 때
            else if (actionType == Obj_Handing_Action.CANCEL)
            {
                if (result == true)
                {
                    Singleton<HeroController>.Instance.CancelResearch();
                }
            }
            //행동을 완료헀을 때
            else if (actionType == Obj_Handing_Action.COMPLATE)
            {
                if (result == true)
                {
                    Singleton<HeroController>.Instance.CompleteResearch();
                }

                //기믹 상태변경
                Gimmick_Raid gimmick_ = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Raid>(gimmickIdx, gimmickPParamId);
                if (gimmick_ != null)
                    gimmick_.SetGimmickState(false);
            }
        }

        /// <summary>
        /// Start of the mode. The full play_time becomes the limit, because nothing has elapsed
        /// yet. The message and camera shake run even when the mode type is wrong.
        /// </summary>
        public static void ReceivedModeStart(byte zone_type, int zone_idx, int play_time)
        {
            var gameMode = SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Guild>();

            if (gameMode != null)
            {
                gameMode.SetModeState(zone_type, zone_idx, play_time, 1, 0);

                var dungeonManager = Singleton<PO.Account>.Instance.DungeonManager;

                if (dungeonManager != null)
                {
                    dungeonManager.InitDungeonLimitTime(play_time);
                    dungeonManager.StartDungeonTimer();
                    dungeonManager.TimeGo();
                }
            }
            else
            {
                Logger.error(" ReceivedModeStart 받았는데 월드 모드타입이 길드 던전이 아니다 현재 : {0}", SingletonMB<World>.Instance.getCurrentGameModeType());
            }

            SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(813293), "", true);
            SingletonMB<CameraAnchor>.Instance.shake("CameraShake_StatueAwakening");
        }

        /// <summary>
        /// Resync sent on entry or reconnect. The remaining time is derived from the server totals.
        /// </summary>
        public static void ReceivedModeCurrentState(byte mapType, int zoneIDX, byte zone_state, int total_time, int elapsed_time)
        {


            var gameMode = SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Guild>();

            if (gameMode != null)
            {
                gameMode.SetModeState(mapType, zoneIDX, total_time, zone_state, elapsed_time);

                var dungeonManager = Singleton<PO.Account>.Instance.DungeonManager;
                var wigRightTopDungeon = SingletonMB<World>.Instance.getMainUI().GetWidget<WigRightTopDungeon>();

                if (zone_state == (byte)PO.GameMode.ModeState.Start)
                {
                    // For example, total 600 with elapsed 150 restarts the local timer at 450
                    // seconds.
                    dungeonManager.InitDungeonLimitTime(total_time - elapsed_time);
                    dungeonManager.StartDungeonTimer();
                    dungeonManager.TimeGo();
                }
                else if (zone_state == (byte)PO.GameMode.ModeState.Finish)
                {
                    dungeonManager.EndDungeonTimer();
                    dungeonManager.TimeStop();

                    // After Finish, the limit is reset to the table value, which becomes the
                    // countdown shown for the result phase.
                    dungeonManager.InitDungeonLimitTime(_GetCurrentDungeonLimitTime());

                    gameMode.SetRemainTime(dungeonManager.RemainTime);

                    if (wigRightTopDungeon != null)
                        wigRightTopDungeon.SetMultiRaidResultButton(gameMode.IsReceiveResult == false);

                    IsProcessingReward = true;
                }
                else
                {
                    dungeonManager.InitDungeonLimitTime(0);

                    gameMode.SetRemainTime(0);

                    if (wigRightTopDungeon != null)
                    {
                        wigRightTopDungeon.ResetTimeZero();
                    }
                }
            }
            else
            {
                Logger.error("ReceivedModeCurrentState 받았는데 월드 모드타입이 길드 던전이 아니다 현재 : {0}", SingletonMB<World>.Instance.getCurrentGameModeType());
            }
        }

        /// <summary>
        /// Bulk gimmick state sync. Entries with no local gimmick are skipped silently.
        /// </summary>
        public static void ReceivedMultiGimmickState(List<GimmickState> gimmickList)
        {
            for (int i = 0; i < gimmickList.Count; i++)
            {
                Gimmick_Raid gimmick = Singleton<GimmickManager>.Instance.FindGimmick<Gimmick_Raid>(gimmickList[i].gimmickIDX, gimmickList[i].gimmickType);
                if (gimmick != null)
                    gimmick.SetGimmickState(gimmickList[i].bState);
            }
        }

        /// <summary>
        /// Leaving is blocked while the hero is in battle stance. Otherwise the exit skill is cast,
        /// and when it finishes the map changes.
        /// </summary>
        public static void ExitGuildDungeon()
        {
            #region 전투스탠스여부 센드한다
            UnitRef hero = SingletonMB<World>.Instance.getMainHero().asUnit();
            if (hero.get().getBattleStance() == BattleStance.Battle)
            {
                int msg = 183977; //    <STR key="T_SYSTEM_GUILDDUNGEON_FLAGUE_EXIT">길드 던전에서 나갈 수 없는 상태입니다.</STR>
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(msg);
                return;
            }
            #endregion

            Skill.Property data = new Skill.Property(PParam.Instance.GetData_Skill(96128));
            data.CalcTotalSkillAniLength(hero);

            // If validation fails, the portal callback is cleared so that a stale callback from an
            // earlier exit cannot change the field.
            if (Executor.checkValidate(hero, data) != Executor.CheckResult.Success)
            {
                Skill.SKILL_InvasionPortal.FinishedCallback = null;
                return;
            }

            var dungeonData = PParam.Instance.GetData_DungeonInfo((int)CurrentPairIDInfo.DungeonID);
            // The destination is the last zone recorded on the account, not anything taken from
            // dungeonData.
            int zoneIDX = Singleton<PO.Account>.Instance.LastZonePParamID; //Skill은 서버에서 viirtualGoto 기능을 쓰는데 destination 들이 각 기능별로 다르다. enterstatue는 tileIDX였다가 ZoneIDX로 바뀜
            Skill.SKILL_InvasionPortal.FinishedCallback = delegate ()
            {
                Map.prepareChangeField((_ID_Map)zoneIDX);
            };
            var castingInfo = CastingInfo.createForceTarget(hero, hero);
            Executor.execute(hero, castingInfo, data, true, true, Skill.Object.EffectProcessType.Self);
            WorldSync.sendHeroSkillStart(castingInfo.ClosestEnemy, data.ID, 0, hero.get().getPosition(), hero.get().getDirection());
        }

        /// <summary>
        /// Finds the dungeon whose PairMapID matches the map and stops at the first match. If
        /// nothing matches, the previous DungeonID is kept.
        /// </summary>
        public static void SetCurrentDungeoID(Data_Map mapData)
        {
            if (CurrentPairIDInfo == null)
            {
                CurrentPairIDInfo = new MultiRaid.PairIDInfo();
            }

            CurrentPairIDInfo.MapID = (_ID_Map)mapData.ID;

            var infoList = PParam.Instance.GetAllData_DungeonInfo();

            if (infoList != null)
            {
                foreach (var pair in infoList)
                {
                    if (pair.Value.PairMapID == mapData.ID)
                    {
                        CurrentPairIDInfo.DungeonID = (_ID_DungeonInfo)pair.Value.ID;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Ignored unless the world UI is ready and the mode is Dungeon_Guild. The result screen is
        /// shown through the game mode after a 0.5 second delay.
        /// </summary>
        public static void ReceivedGuildDungeonResult( GuildDungeonResult result )
        {
            if( Singleton<Manager>.Instance.IsReadyWorldUI() == false )
                return;

            if( SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.Dungeon_Guild )
                return;

            var gameMode = SingletonMB<World>.Instance.getGameMode<PO.GameMode.Dungeon_Guild>();

            gameMode.SetGuildRaidDungeonResultTime(0.5f);
            gameMode.SetGuildRaidDungeonResultCallback(delegate(){

                var mui = Singleton<Manager>.Instance.GetUIBase<UI.WorldMainUI>();

                if (mui == null)
                {
                    Logger.error("mainUI 가 null");
                    return;
                }

                mui.GetWindowManager().CloseWindowAll(UI.WinID.PowerSave);

                // If the main menu is open, this call only closes it. The result window is not
                // created on this pass, although the mail refresh below is skipped as well.
                if (UI.WigMainMenu.IsMenuOpen)
                {
                    var mainMenu = mui.WigMainMenu;

                    if (mainMenu != null)
                    {
                        mainMenu.CloseMainMenu();
                        return;
                    }
                }

                SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<PO.Account>.Instance.CurrentHeroID, CameraMode.DungeonFinish);
                SingletonMB<CameraAnchor>.Instance.SetFocusDirectionAtCombatResult(CameraOffset_DungeonFinish.FOCUS_DIRECTION.CENTER);

                var newWindow = mui.CreateUI<FieldRaidSimpleResult>("UIPrefab_FieldRaidSimpleResult", UI.Manager.Layer.TOP, 900, "");

                if (newWindow != null)
                {
                    newWindow.Show(result, delegate ()
                    {
                        var worldUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();

                        if (worldUI == null)
                        {
                            return;
                        }
                        else
                        {
                            worldUI.Show();
                            Singleton<UI.Manager>.Instance.UnitLabelManager.ShowAll();
                            Singleton<UI.Manager>.Instance.QuestMarkManager.ShowAll();
                        }
                        // This restores the UI and camera that the result screen hid. It uses the
                        // camera mode that was saved before it switched to DungeonFinish.
                        SingletonMB<World>.Instance.EnemyRootGO.GetComponent<UnitTopRoot>().Activation(true);
                        SingletonMB<CameraAnchor>.Instance.changeMode(Singleton<PO.Account>.Instance.CurrentHeroID, SingletonMB<CameraAnchor>.Instance.getLastCameraMode());
                        Singleton<HeroController>.Instance.enable(false);
                    });
                    DungeonResult.DisplayType create = DungeonResult.DisplayType.Result;
                    if (result.isClear)
                    {
                        create = DungeonResult.DisplayType.Clear;
                    }
                    else
                    {
                        create = DungeonResult.DisplayType.Fail;
                    }

                    HeroRef hero = SingletonMB<World>.Instance.getMainHero();
                    // The result animation is skipped for a dead hero.
                    if (hero != null && !hero.get().isCorpse())
                    {
                        Heroes.PlayCombatResultAnimation(create);
                    }


                }

                Mail.RequestGetMailList(delegate ()
                {
                    Mail.RefreshBadgeAndButton(false);
                });
            } );
            }

        public static void ReceivedGuildRaidOpenInfo(GuildDungeonOpenType openType, string heroName, int dungeonID )
        {
            switch( openType )
            {
                case Shared.GuildDungeonOpenType.Open:
                    {
                        var data = PParam.Instance.GetData_GuildDungeonInfo(dungeonID);

                        if( SingletonMB<World>.Instance != null && SingletonMB<World>.Instance.SystemMsgDeliverer != null )
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(872772, heroName, data.DungeonLv);
                    }
                    break;
                case Shared.GuildDungeonOpenType.Close:
                    {
                        if( SingletonMB<World>.Instance != null && SingletonMB<World>.Instance.SystemMsgDeliverer != null )
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(872774);
                    }
                    
                    break;
            }
        }

        /// <summary>
        /// Marks the mode as bound and stores the revive count. It does nothing outside a guild
        /// dungeon.
        /// </summary>
        public static void SetUsedCashReveiveCount(int count)
        {
            var gamemode = SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Guild>();
            if (gamemode != null)
            {
                gamemode.IsBinded = true;
                gamemode.ReviveCount = count;
            }
        }

    }

}
