/*
 * Client-side logic for the guild territory and its raid bosses. The request methods send through
 * the game sender that prepare fetches, so prepare must run first, and their replies are written
 * into the account's GuildTerritoryContainer. The Receive methods apply server pushes to the same
 * container. After raid info changes, a Message_CheckGuildLevel with the guild level and stage is
 * posted through MessageCenter. ShowOpenMessage is false when the info was requested and true when
 * it was pushed. Boss monster data is resolved by stage step through Area_GuildRaidBossSpawn
 * areas.
 */
namespace PO.Logic {

using System.Collections.Generic;
using UnityEngine;
using PO;
using PO.UI;
using PO.Network;
using JsonFx.Json;
using Shared;
using static PParam3.PParamData_One;
using System;
using GuildRaidBossInfo = Shared.GuildRaidBossInfo;

    public static class GuildTerritory
    {
        static IGameSender _game_Sender;

        /// <summary>
        /// Run by Send_ReservedTerritoryEnter when it is set.
        /// </summary>
        private static Action _reserveGuildTerritoryEnterFinishCallback;

        public static void prepare()
        {
            _game_Sender = Network.Interface.sender<IGameSender>();
        }

        /// <summary>
        /// Refreshes the guild boss window, rate-limited by the GuildRaidBoss packet lock. When
        /// unlocked, it locks for 2 seconds, re-requests boss info and refreshes after the reply.
        /// While locked, it refreshes at once from the container's cached list. Any other window
        /// type is logged and ignored.
        /// </summary>
        public static void RefreshRaidBossWindow(WindowBase win)
        {
            var winBoss = win as WinGuildRaidBoss;
            if (winBoss == null)
            {
                Logger.error("길드보스 윈도우가 아니다");
                return;
            }


            if (Singleton<Network.PacketChecker>.Instance.IsLock(PacketCheckType.GuildRaidBoss) == false)
            {
                Singleton<Network.PacketChecker>.Instance.Lock(PacketCheckType.GuildRaidBoss, 2f);

                Req_GuildRaidBossInfo(delegate ()
                {
                    winBoss.Refresh(Singleton<PO.Account>.Instance.GuildTerritoryContainer.GetGuildRaidBossInfoList(), true);
                });
            }
            else
            {
                winBoss.Refresh(Singleton<PO.Account>.Instance.GuildTerritoryContainer.GetGuildRaidBossInfoList(), true);
            }
        }

        /// <summary>
        /// Asks the server to leave the territory. On success the client changes field to the zone
        /// ID the server returns; otherwise the error result is shown.
        /// </summary>
        public static void ReqEscapeGuildTerritory()
        {
            Singleton<Manager>.Instance.ShowNetworkResponse();

            _game_Sender.Req_EscapeGuildTerritory(delegate (ErrorResult errorResult, int escapeZonePParamID)
            {
                if (errorResult == ErrorResult.SUCCESS)
                {
                    Map.prepareChangeField((_ID_Map)escapeZonePParamID);
                }
                else
                {
                    PacketResult.ShowErrorResult(errorResult);
                }
            });
        }

        /// <summary>
        /// Hides the network-wait indicator first, then runs the reserved enter callback if one is
        /// set.
        /// </summary>
        public static void Send_ReservedTerritoryEnter()
        {
            Singleton<Manager>.Instance.HideNetworkResponse();

            if (_reserveGuildTerritoryEnterFinishCallback != null)
            {
                _reserveGuildTerritoryEnterFinishCallback();
            }
        }
        /// <summary>
        /// Requests raid info. On success it is stored; a missing guild is a normal case and is not
        /// logged, while other errors are logged.
        /// </summary>
        public static void Req_GuildRaidInfo()
        {
            Singleton<Manager>.Instance.ShowNetworkResponse();

            _game_Sender.Req_GuildRaidInfo(delegate (Error_GuildRaidInfo error, GuildRaidInfo info)
            {
                Singleton<Manager>.Instance.HideNetworkResponse();

                if (error == Error_GuildRaidInfo.SUCCESS)
                {
                    Singleton<PO.Account>.Instance.GuildTerritoryContainer.SetGuildRaidInfo(info);
                }
                else if (error != Error_GuildRaidInfo.FAILED_NOT_EXIST_GUILD) //길드가 없는 정상케이스라 에러로그는 제외
                {
                    Logger.error("Req_GuildRaidInfo 요청실패했는데 예상외의 에러타입, {0}", error);
                }

                // The level message is posted on every reply, including failures, using whatever
                // GuildRaidInfo the container holds at that point.
                Message_CheckGuildLevel message = new Message_CheckGuildLevel();
                message.GuildLevel = Singleton<PO.Account>.Instance.GuildTerritoryContainer.GuildRaidInfo.GuildLevel;
                message.StageStep = Singleton<PO.Account>.Instance.GuildTerritoryContainer.GuildRaidInfo.CurrentStage;
                message.ShowOpenMessage = false;
                MessageCenter.Instance.Post<Message_CheckGuildLevel>(null, message);
            });
        }

        /// <summary>
        /// Applies pushed raid info with the same checks as the request reply. The difference is
        /// that the posted message asks for the open message to be shown.
        /// </summary>
        public static void Receive_GuildRaidInfo(Error_GuildRaidInfo error, GuildRaidInfo info)
        {
            if (error == Error_GuildRaidInfo.SUCCESS)
            {
                Singleton<PO.Account>.Instance.GuildTerritoryContainer.SetGuildRaidInfo(info);
            }
            else if (error != Error_GuildRaidInfo.FAILED_NOT_EXIST_GUILD) //길드가 없는 정상케이스라 에러로그는 제외
            {
                Logger.error("Req_GuildRaidInfo 요청실패했는데 예상외의 에러타입, {0}", error.ToString());
            }

            Message_CheckGuildLevel message = new Message_CheckGuildLevel();
            message.GuildLevel = Singleton<PO.Account>.Instance.GuildTerritoryContainer.GuildRaidInfo.GuildLevel;
            message.StageStep = Singleton<PO.Account>.Instance.GuildTerritoryContainer.GuildRaidInfo.CurrentStage;
            message.ShowOpenMessage = true;
            MessageCenter.Instance.Post<Message_CheckGuildLevel>(null, message);
        }

        /// <summary>
        /// Announces a raid boss entering battle or dying, with the monster name taken from the
        /// stage's boss data. It is ignored until the world UI is ready. A stage without boss data,
        /// or any other state, is only logged.
        /// </summary>
        public static void Receive_GuildRaidMessage(int stageStep, GuildRaidState guildRaidState)
        {
            if (Singleton<Manager>.Instance.IsReadyWorldUI() == false)
                return;

            var data = GetBossMonsterData(stageStep);

            if (data != null)
            {
                if (guildRaidState == GuildRaidState.Battle)
                {
                    string monsterName = StringTable.GetString((int)PParam._Table_ID.Monster, 0, data.ID);
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(739567, monsterName);
                    return;
                }
                else if (guildRaidState == GuildRaidState.Dead)
                {
                    string monsterName = StringTable.GetString((int)PParam._Table_ID.Monster, 0, data.ID);
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(739568, monsterName);
                    return;
                }

                Logger.error("Receive_GuildRaidMessage 예상외의 길드상태, {0}", guildRaidState);
            }
            else
            {
                Logger.error("Receive_GuildRaidMessage 몬스터데이타를 찾을수 없다, {0}/{1}", stageStep, guildRaidState);
            }
        }

        /// <summary>
        /// Fetches boss info and stores each entry in the container in list order, then calls
        /// callback. An empty list leaves the container as it was.
        /// </summary>
        public static void Req_GuildRaidBossInfo(Action callback)
        {
            Singleton<Manager>.Instance.ShowNetworkResponse();

            _game_Sender.Req_GuildRaidBossInfo(delegate (List<GuildRaidBossInfo> dataList)
            {
                Singleton<Manager>.Instance.HideNetworkResponse();

                for (int i = 0; i < dataList.Count; i++)
                {
                    GuildRaidBossInfo info = dataList[i];
                    Singleton<PO.Account>.Instance.GuildTerritoryContainer.SetGuildRaidBossInfo(info);
                }

                if (callback != null)
                    callback();
            });
        }

        /// <summary>
        /// Requests an immediate boss spawn. Success announces the spawn with bossName. Lack of
        /// cost pushes a message and offers the dia shop. The short-reset, boss-alive and unknown
        /// errors each show an OK box with their own description under a shared title.
        /// </summary>
        public static void Req_ForceSpawnGuildRaidBoss(int guildRaidBossID, string bossName)
        {
            Singleton<Manager>.Instance.ShowNetworkResponse();

            _game_Sender.Req_ForceSpawnGuildRaidBoss(guildRaidBossID, (errorResult) =>
            {
                Singleton<Manager>.Instance.HideNetworkResponse();

                if (errorResult == Error_ForceSpawnGuildRaid.SUCCESS)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(756095, bossName);
                }
                else if (errorResult == Error_ForceSpawnGuildRaid.FAILED_LACK_COST_USE_CONTENTS)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(756096);
                    ShowBoxForMoveDiaShop();
                }
                else if (errorResult == Error_ForceSpawnGuildRaid.FAILED_SHORT_RESET_CLOSE_TIME)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980).setTitleAndDesc(StringTable.GetString(755961), StringTable.GetString(756866));
                }
                else if (errorResult == Error_ForceSpawnGuildRaid.FAILED_ALIVE_BOSS)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980).setTitleAndDesc(StringTable.GetString(755961), StringTable.GetString(756865));
                }
                else
                {
                    SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980).setTitleAndDesc(StringTable.GetString(755961), StringTable.GetString(756097));
                }


                //들어오자마자 타겟타입에 대한 정보가 준비되지 않았기 때문에 한번정도 리프레쉬 해주자.
                Req_GuildRaidBossInfo(delegate ()
                {
                    WinGuildRaidBoss winBoss = SingletonMB<World>.Instance.getMainUI().GetWindow<WinGuildRaidBoss>(WinID.GuildRaidBoss);
                    winBoss.Refresh(Singleton<PO.Account>.Instance.GuildTerritoryContainer.GetGuildRaidBossInfoList(), false);
                });
            });
        }

        /// <summary>
        /// Shows a Yes/No box that offers the charge shop. Yes opens the dia currency shop; No has
        /// no action and only closes the box.
        /// </summary>
        public static void ShowBoxForMoveDiaShop()
        {
            var mbox = SingletonMB<MessageBoxManager>.Instance.Show
                <MessageBox>(
                            eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980
                            );

            //5700317	캐시가 부족합니다.
            // 재화를 충전하시겠습니까?
            mbox.setTitleAndDesc(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE), StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));
            mbox.setButtonInfo(
                               MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_YES), delegate () {
                                   // 상점으로 이동
                                   Shop.OpenCurrencyShop(CurrencyType.Dia);
                               }
                               );
            mbox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_NO), null);
        }

        /// <summary>
        /// Finds the boss monster for a stage step. Step 0 returns null without searching.
        /// Otherwise the first Area_GuildRaidBossSpawn with that StageStep supplies the MonsterID
        /// for the monster row lookup.
        /// </summary>
        public static Data_Monster GetBossMonsterData(int stageStep)
        {
            if (stageStep == 0)
            {
                return null;
            }

            var bossSpawnData = Singleton<AreaManager>.Instance.getAreas<Area_GuildRaidBossSpawn>().Find(delegate (Area_GuildRaidBossSpawn v)
            {
                return v.StageStep == stageStep;
            });

            if (bossSpawnData != null)
            {
                return PParam.Instance.GetData_Monster((int)bossSpawnData.MonsterID);
            }
            // Reached when no spawn area has this stage step, so callers must handle null here as
            // well as for step 0.
            return null;
        }
    }
}
