using System.Collections.Generic;

#if UNITY_64 || UNITY_EDITOR_64
using NumericType = System.UInt64;
#else
using NumericType = System.UInt32;
#endif

namespace GameS2C
{
    public partial class Stub : Nettention.Proud.RmiStub
    {
        void ProcessReceivedMessage_Send_GuildRaidOpenInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.GuildDungeonOpenType dungeonType;
            Shared.Marshaler.Read(__msg, out dungeonType);
            string heroId;
            Nettention.Proud.Marshaler.Read(__msg, out heroId);
            int partyNum;
            Nettention.Proud.Marshaler.Read(__msg, out partyNum);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += dungeonType.ToString() + ",";
                debugStr += heroId.ToString() + ",";
                debugStr += partyNum.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27552, "S2C.GuildRaidOpenInfo", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27552;
                __st_rmiSummary.rmiName = "S2C.GuildRaidOpenInfo";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Send_GuildRaidOpenInfo(remote, rmiContext, dungeonType,heroId,partyNum))
            {
                core.ShowNotImplementedRmiWarning("S2C.GuildRaidOpenInfo");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27552;
                __st_rmiSummary.rmiName = "S2C.GuildRaidOpenInfo";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
        void ProcessReceivedMessage_Send_GuildDungeonRaidResult(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.GuildDungeonResult result;
            Shared.Marshaler.Read(__msg, out result);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += result.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27553, "S2C.GuildDungeonRaidResult", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27553;
                __st_rmiSummary.rmiName = "S2C.GuildDungeonRaidResult";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Send_GuildDungeonRaidResult(remote, rmiContext, result))
            {
                core.ShowNotImplementedRmiWarning("S2C.GuildDungeonRaidResult");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27553;
                __st_rmiSummary.rmiName = "S2C.GuildDungeonRaidResult";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
        void ProcessReceivedMessage_Res_GuildRaidDungeonEnterEnableCheck(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.Error_GuildRaidDungeon error;
            Shared.Marshaler.Read(__msg, out error);
            System.Collections.Generic.List<Shared.CostData> costs;
            Shared.Marshaler.Read(__msg, out costs);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += error.ToString() + ",";
                debugStr += costs.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27554, "S2C.Res_GuildRaidDungeonEnterEnableCheck", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27554;
                __st_rmiSummary.rmiName = "S2C.Res_GuildRaidDungeonEnterEnableCheck";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Res_GuildRaidDungeonEnterEnableCheck(remote, rmiContext, error,costs))
            {
                core.ShowNotImplementedRmiWarning("S2C.Res_GuildRaidDungeonEnterEnableCheck");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27554;
                __st_rmiSummary.rmiName = "S2C.Res_GuildRaidDungeonEnterEnableCheck";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
        void ProcessReceivedMessage_Res_ExtraExchangedItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.Error_Exchange error;
            Shared.Marshaler.Read(__msg, out error);
            System.Collections.Generic.List<Shared.ItemData> datas;
            Shared.Marshaler.Read(__msg, out datas);
            System.Collections.Generic.List<Shared.CostData> newCosts;
            Shared.Marshaler.Read(__msg, out newCosts);
            System.Collections.Generic.List<Shared.ExtraExchangeHistory> histories;
            Shared.Marshaler.Read(__msg, out histories);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += error.ToString() + ",";
                debugStr += datas.ToString() + ",";
                debugStr += newCosts.ToString() + ",";
                debugStr += histories.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27555, "S2C.Res_ExtraExchangedItem", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27555;
                __st_rmiSummary.rmiName = "S2C.Res_ExtraExchangedItem";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Res_ExtraExchangedItem(remote, rmiContext, error,datas,newCosts,histories))
            {
                core.ShowNotImplementedRmiWarning("S2C.Res_ExtraExchangedItem");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27555;
                __st_rmiSummary.rmiName = "S2C.Res_ExtraExchangedItem";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
        void ProcessReceivedMessage_Res_CollectionInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Collections.Generic.List<Shared.Collection> infos;
            Shared.Marshaler.Read(__msg, out infos);
            int rank;
            Nettention.Proud.Marshaler.Read(__msg, out rank);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += infos.ToString() + ",";
                debugStr += rank.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27556, "S2C.Res_CollectionInfo", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27556;
                __st_rmiSummary.rmiName = "S2C.Res_CollectionInfo";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Res_CollectionInfo(remote, rmiContext, infos,rank))
            {
                core.ShowNotImplementedRmiWarning("S2C.Res_CollectionInfo");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27556;
                __st_rmiSummary.rmiName = "S2C.Res_CollectionInfo";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
        void ProcessReceivedMessage_Res_ApplyCollection(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.Error_Collection error;
            Shared.Marshaler.Read(__msg, out error);
            System.Collections.Generic.List<Shared.CostData> costs;
            Shared.Marshaler.Read(__msg, out costs);
            System.Collections.Generic.List<Shared.ItemData> rewardItems;
            Shared.Marshaler.Read(__msg, out rewardItems);
            System.Collections.Generic.List<Shared.TalismanData> talismans;
            Shared.Marshaler.Read(__msg, out talismans);
            System.Collections.Generic.List<Shared.Collection> infos;
            Shared.Marshaler.Read(__msg, out infos);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += error.ToString() + ",";
                debugStr += costs.ToString() + ",";
                debugStr += rewardItems.ToString() + ",";
                debugStr += talismans.ToString() + ",";
                debugStr += infos.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27557, "S2C.Res_ApplyCollection", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27557;
                __st_rmiSummary.rmiName = "S2C.Res_ApplyCollection";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Res_ApplyCollection(remote, rmiContext, error,costs,rewardItems,talismans,infos))
            {
                core.ShowNotImplementedRmiWarning("S2C.Res_ApplyCollection");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27557;
                __st_rmiSummary.rmiName = "S2C.Res_ApplyCollection";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
        void ProcessReceivedMessage_Send_CollectionInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Collections.Generic.List<Shared.Collection> infos;
            Shared.Marshaler.Read(__msg, out infos);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += infos.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27558, "S2C.CollectionInfo", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27558;
                __st_rmiSummary.rmiName = "S2C.CollectionInfo";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Send_CollectionInfo(remote, rmiContext, infos))
            {
                core.ShowNotImplementedRmiWarning("S2C.CollectionInfo");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27558;
                __st_rmiSummary.rmiName = "S2C.CollectionInfo";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
        void ProcessReceivedMessage_Res_ExtraExchangePurchaseInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Collections.Generic.List<Shared.ExtraExchangeHistory> histories;
            Shared.Marshaler.Read(__msg, out histories);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += histories.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27559, "S2C.Res_ExtraExchangePurchaseInfo", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27559;
                __st_rmiSummary.rmiName = "S2C.Res_ExtraExchangePurchaseInfo";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Res_ExtraExchangePurchaseInfo(remote, rmiContext, histories))
            {
                core.ShowNotImplementedRmiWarning("S2C.Res_ExtraExchangePurchaseInfo");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27559;
                __st_rmiSummary.rmiName = "S2C.Res_ExtraExchangePurchaseInfo";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
        void ProcessReceivedMessage_Res_QuickClearQuest(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.Error_Quest error;
            Shared.Marshaler.Read(__msg, out error);
            System.Collections.Generic.List<Shared.HeroQuestData> datas;
            Shared.Marshaler.Read(__msg, out datas);
            System.Collections.Generic.List<Shared.ItemData> datas2;
            Shared.Marshaler.Read(__msg, out datas2);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += error.ToString() + ",";
                debugStr += datas.ToString() + ",";
                debugStr += datas2.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27560, "S2C.Res_QuickClearQuest", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27560;
                __st_rmiSummary.rmiName = "S2C.Res_QuickClearQuest";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Res_QuickClearQuest(remote, rmiContext, error,datas,datas2))
            {
                core.ShowNotImplementedRmiWarning("S2C.Res_QuickClearQuest");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27560;
                __st_rmiSummary.rmiName = "S2C.Res_QuickClearQuest";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
        void ProcessReceivedMessage_Res_OutlawField_Latest_Exchange_Point(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Collections.Generic.List<Shared.OutlawFieldExchangeItem> exchagedItems;
            Shared.Marshaler.Read(__msg, out exchagedItems);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += exchagedItems.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27561, "S2C.Res_OutlawField_Latest_Exchange_Point", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27561;
                __st_rmiSummary.rmiName = "S2C.Res_OutlawField_Latest_Exchange_Point";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Res_OutlawField_Latest_Exchange_Point(remote, rmiContext, exchagedItems))
            {
                core.ShowNotImplementedRmiWarning("S2C.Res_OutlawField_Latest_Exchange_Point");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27561;
                __st_rmiSummary.rmiName = "S2C.Res_OutlawField_Latest_Exchange_Point";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
        void ProcessReceivedMessage_Res_OutlawField_Time(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Boolean isClear;
            Nettention.Proud.Marshaler.Read(__msg, out isClear);
            System.UInt32 time;
            Nettention.Proud.Marshaler.Read(__msg, out time);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += isClear.ToString() + ",";
                debugStr += time.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27562, "S2C.Res_OutlawField_Time", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27562;
                __st_rmiSummary.rmiName = "S2C.Res_OutlawField_Time";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Res_OutlawField_Time(remote, rmiContext, isClear,time))
            {
                core.ShowNotImplementedRmiWarning("S2C.Res_OutlawField_Time");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27562;
                __st_rmiSummary.rmiName = "S2C.Res_OutlawField_Time";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
        void ProcessReceivedMessage_Send_OutlawField_Time(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Boolean isClear;
            Nettention.Proud.Marshaler.Read(__msg, out isClear);
            System.UInt32 time;
            Nettention.Proud.Marshaler.Read(__msg, out time);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += isClear.ToString() + ",";
                debugStr += time.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27563, "S2C.Send_OutlawField_Time", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27563;
                __st_rmiSummary.rmiName = "S2C.Send_OutlawField_Time";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Send_OutlawField_Time(remote, rmiContext, isClear,time))
            {
                core.ShowNotImplementedRmiWarning("S2C.Send_OutlawField_Time");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27563;
                __st_rmiSummary.rmiName = "S2C.Send_OutlawField_Time";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
        void ProcessReceivedMessage_Res_OutlawField_StayRemainTime(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.Outlaw_Message stageType;
            Shared.Marshaler.Read(__msg, out stageType);
            System.UInt32 remainTime;
            Nettention.Proud.Marshaler.Read(__msg, out remainTime);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += stageType.ToString() + ",";
                debugStr += remainTime.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27564, "S2C.Res_OutlawField_StayRemainTime", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27564;
                __st_rmiSummary.rmiName = "S2C.Res_OutlawField_StayRemainTime";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Res_OutlawField_StayRemainTime(remote, rmiContext, stageType,remainTime))
            {
                core.ShowNotImplementedRmiWarning("S2C.Res_OutlawField_StayRemainTime");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27564;
                __st_rmiSummary.rmiName = "S2C.Res_OutlawField_StayRemainTime";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
        void ProcessReceivedMessage_Send_OutlawField_StayRemainTime(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.UInt32 remainTime;
            Nettention.Proud.Marshaler.Read(__msg, out remainTime);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += remainTime.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27565, "S2C.Send_OutlawField_StayRemainTime", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27565;
                __st_rmiSummary.rmiName = "S2C.Send_OutlawField_StayRemainTime";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Send_OutlawField_StayRemainTime(remote, rmiContext, remainTime))
            {
                core.ShowNotImplementedRmiWarning("S2C.Send_OutlawField_StayRemainTime");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27565;
                __st_rmiSummary.rmiName = "S2C.Send_OutlawField_StayRemainTime";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
        void ProcessReceivedMessage_Send_OutlawField_LeaveZone(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            int bufNum=0;
            Nettention.Proud.Marshaler.Read(__msg, out bufNum);
            core.PostCheckReadMessage(__msg, "");

            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr += bufNum.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27566, "S2C.Send_OutlawField_LeaveZone", debugStr);
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary  __st_rmiSummary = new Nettention.Proud.BeforeRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27566;
                __st_rmiSummary.rmiName = "S2C.Send_OutlawField_LeaveZone";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(__st_rmiSummary);
            }

            long __ust_SendTimeMs = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Send_OutlawField_LeaveZone(remote, rmiContext, bufNum))
            {
                core.ShowNotImplementedRmiWarning("S2C.Send_OutlawField_LeaveZone");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __st_rmiSummary = new Nettention.Proud.AfterRmiSummary();
                __st_rmiSummary.rmiID = (Nettention.Proud.RmiID)27566;
                __st_rmiSummary.rmiName = "S2C.Send_OutlawField_LeaveZone";
                __st_rmiSummary.hostID = remote;
                __st_rmiSummary.hostTag = hostTag;
                __st_rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ust_SendTimeMs;
                this.AfterRmiInvocation(__st_rmiSummary);
            }
        }
    }
}
