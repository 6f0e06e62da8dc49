/*
 * Opens the challenge tower window after refreshing all of its data from the server.
 * OpenChallengeTowerWindow clears local records and then chains four requests, each starting only
 * after the previous reply: the player's own tower info, dungeon clear info, the rank list and the
 * content reset data. Each private request shows the network-wait indicator, hides it when the
 * reply arrives, writes the result into the account's DungeonManager or RankContainer, and then
 * runs its callback. _game_sender must be set by prepare before any of these run.
 */
namespace PO.Logic
{
    using PO.UI;
    using Shared;
    using System;
    using System.Collections.Generic;

    public static class ChallengeTower
    {
        public const int ChallengeTower_Index = 11;
        private static PO.Network.IGameSender _game_sender = null;

        public static void prepare()
        {
            _game_sender = PO.Network.Interface.sender<PO.Network.IGameSender>();
        }

        /// <summary>
        /// An empty reply clears the tower list; otherwise each clear entry updates the enterable
        /// dungeons without clearing them first.
        /// </summary>
        private static void _Req_ChallengeDungeonClearInfo(Action<List<DungeonClearData>> callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            _game_sender.ReqChallengeDungeonClearInfo(delegate (List<DungeonClearData> clearList) {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                DungeonManager dungeonManager = Singleton<PO.Account>.Instance.DungeonManager;
                if (clearList.Count == 0)
                {
                    dungeonManager.ClearChallengeTowerList();
                }
                for (int i = 0; i < clearList.Count; i++)
                {
                    dungeonManager.UpdateEnterableDungeon(clearList[i]);
                }
                if (callback != null)
                {
                    callback(clearList);
                }
            });
        }

        private static void _Req_ChallengeDungeonRankList(Action callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            // Requests rankings with the fixed arguments 1 and 100; the stored list is cleared
            // before being refilled, so repeated opens do not duplicate entries.
            _game_sender.Req_TOC_RankPage(1, 100, delegate (List<TOCRankData> dataList) {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                Singleton<PO.Account>.Instance.RankContainer.ClearChallengeTowerRankList();
                for (int i = 0; i < dataList.Count; i++)
                {
                    Singleton<PO.Account>.Instance.RankContainer.AddChallengeTowerRankData(dataList[i]);
                }
                if (callback != null)
                {
                    callback();
                }
            });
        }

        private static void _Req_TOC_MyInfo(Action callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            _game_sender.Req_TOC_MyInfo(delegate (TOCData data) {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();
                Singleton<PO.Account>.Instance.RankContainer.SetMyChallengeTowerData(data);
                if (callback != null)
                {
                    callback();
                }
            });
        }

        public static void OpenChallengeTowerWindow(PParam3.PParamData_One.Data_DungeonRepresent representData)
        {
            // Records are cleared up front, so the window only shows data from this round of
            // requests.
            Singleton<PO.Account>.Instance.DungeonManager.ClearChallengeTowerRecords();
            _Req_TOC_MyInfo(delegate {
                _Req_ChallengeDungeonClearInfo(delegate (List<DungeonClearData> clearList) {
                    _Req_ChallengeDungeonRankList(delegate {
                        GameModeCommon.Req_ClosiongContentsData(ClosingContentsType.TOC, delegate (RankContainer.ResetData resetData) {
                            // The window opens only after every reply has arrived, receiving the
                            // represent data and the reset data.
                            SingletonMB<World>.Instance.getMainUI().GetWindow<WinChallengeTower>(WinID.ChallengeTower).Open(representData, resetData);
                        });
                    });
                });
            });
        }
    }
}
