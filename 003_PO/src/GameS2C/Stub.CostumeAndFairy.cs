/*
 * Turns incoming server-to-client calls about costumes, fairies, hero blocking and connect data
 * into calls on the matching handler methods of Stub. Each ProcessReceivedMessage_ method here
 * takes the same path. It builds an RmiContext from the ReceivedMessage, reads its parameters from
 * the Message in a fixed order, and runs core.PostCheckReadMessage. It then optionally reports the
 * call, optionally raises before and after profiling events around the handler, and warns through
 * core when the handler returns false. They share the instance flags enableNotifyCallFromStub and
 * enableStubProfiling, the core object, and the BeforeRmiInvocation and AfterRmiInvocation events.
 * Every parameter is read before the check and the handler call, so a handler only ever sees a
 * fully read argument list.
 */
namespace GameS2C
{
    using Nettention.Proud;
    using System.Collections.Generic;
    using Shared;

    public partial class Stub : RmiStub
    {
        /// <summary>
        /// Receives a single costume list and hands it to Send_CostumeList. The RmiID constant used
        /// here appears in the notification, the before summary and the after summary, so all three
        /// reports for this call carry the same id.
        /// </summary>
        private void ProcessReceivedMessage_Send_CostumeList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            // A fresh context is built for every message, so handlers never share or keep context
            // state between calls. It carries the sender's host id, the relay flag, the caller's
            // hostTag and the encryption and compression modes of the received packet.
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            List<CostumeData> costumes;

            // This is the only value in the message body. Shared.Marshaler supplies the overload
            // for List<CostumeData>, and the read advances the message's read position.
            Shared.Marshaler.Read(__msg, out costumes);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            // Each argument's ToString result is appended with a trailing comma. One argument
            // yields "x," and three yield "x,y,z,".
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                stringtemp0 = stringtemp0 + costumes.ToString() + ",";
                
                NotifyCallFromStub((RmiID)0x6a8e, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                // The before summary is raised before beginTime0 is taken, so time spent in
                // BeforeRmiInvocation subscribers is not counted in the elapsed time.
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a8e;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            // This millisecond timestamp is paired with the second GetTimeMs call after the
            // handler returns.
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // A true return means the handler dealt with the call. A false return only produces
            // the not-implemented warning, and profiling still completes afterwards.
            if (!this.Send_CostumeList(remote, rmiContext, costumes))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            // The flag is read again here rather than cached. If it changes while the handler
            // runs, a before summary can be raised without an after summary, or the reverse.
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a8e;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                // Elapsed time covers only the handler call. For example, a begin time of 5000 and
                // an end time of 5012 give 12 ms.
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }


        /// <summary>
        /// Receives one costume together with item and cost lists, then passes all three to
        /// Res_ActiveCostume along with the remote host and context.
        /// </summary>
        private void ProcessReceivedMessage_Res_ActiveCostume(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            CostumeData costume;

            // The three reads must follow the sender's write order: costume, then items, then
            // costData. Each read continues where the previous one stopped, so swapping two reads
            // would decode the bytes as the wrong type.
            Shared.Marshaler.Read(__msg, out costume);
            List<ItemData> items;

            Shared.Marshaler.Read(__msg, out items);
            List<CostData> costData;

            Shared.Marshaler.Read(__msg, out costData);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                // With three arguments the reported text takes the form "costume,items,costData,".
                // Each piece is whatever that object's ToString returns.
                stringtemp0 = stringtemp0 + costume.ToString() + ",";
                stringtemp0 = stringtemp0 + items.ToString() + ",";
                stringtemp0 = stringtemp0 + costData.ToString() + ",";
                NotifyCallFromStub((RmiID)0x6a8f, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a8f;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Arguments are passed in the same order they were read. The handler signature and the
            // read order have to be changed together.
            if (!this.Res_ActiveCostume(remote, rmiContext, costume, items, costData))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            // Without the after summary, subscribers would see only the start of the call. If the
            // handler throws, this block is skipped, because no try/finally surrounds the call.
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a8f;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }
        /// <summary>
        /// Receives the same parameter shape as Res_ActiveCostume (costume, items, costData), but
        /// it is dispatched under its own RmiID and delivered to Res_EnchantCostume.
        /// </summary>
        private void ProcessReceivedMessage_Res_EnchantCostume(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            CostumeData costume;

            // The order is costume first, then the item list, then the cost list. A sender writing
            // these in any other order would make the later reads fail or misinterpret data.
            Shared.Marshaler.Read(__msg, out costume);
            List<ItemData> items;

            Shared.Marshaler.Read(__msg, out items);
            List<CostData> costData;

            Shared.Marshaler.Read(__msg, out costData);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                stringtemp0 = stringtemp0 + costume.ToString() + ",";
                stringtemp0 = stringtemp0 + items.ToString() + ",";
                stringtemp0 = stringtemp0 + costData.ToString() + ",";
                // This RmiID is repeated in both profiling summaries below. Changing the id in one
                // place only would make the notification and the timing data disagree.
                NotifyCallFromStub((RmiID)0x6a90, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a90;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler gets the deserialized objects directly. If it needs any of them after
            // returning, it owns those references from this point on.
            if (!this.Res_EnchantCostume(remote, rmiContext, costume, items, costData))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a90;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }
        /// <summary>
        /// Receives a single costume list and forwards it to Res_EquipCostume. It has the same
        /// single-read shape as Send_CostumeList but a separate id and handler.
        /// </summary>
        private void ProcessReceivedMessage_Res_EquipCostume(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            List<CostumeData> costumes;

            // There is only one parameter, so the message body is expected to contain exactly one
            // List<CostumeData> before the post-read check.
            Shared.Marshaler.Read(__msg, out costumes);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                stringtemp0 = stringtemp0 + costumes.ToString() + ",";
                
                NotifyCallFromStub((RmiID)0x6a91, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a91;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The remote argument is the HostID passed in by the caller of this method. The sender
            // id the handler sees in rmiContext.sentFrom comes from pa instead.
            if (!this.Res_EquipCostume(remote, rmiContext, costumes))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a91;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }
        /// <summary>
        /// Receives a costume list and forwards it to Res_UnEquipCostume. Its read and dispatch
        /// steps match Res_EquipCostume apart from the id and handler.
        /// </summary>
        private void ProcessReceivedMessage_Res_UnEquipCostume(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            List<CostumeData> costumes;

            // Reading fills costumes from the current read position of __msg. Nothing else is
            // expected in this message.
            Shared.Marshaler.Read(__msg, out costumes);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                stringtemp0 = stringtemp0 + costumes.ToString() + ",";
                
                NotifyCallFromStub((RmiID)0x6a92, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a92;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // When Res_UnEquipCostume reports false, the stub does not retry or drop anything
            // further. It only shows the warning through core.
            if (!this.Res_UnEquipCostume(remote, rmiContext, costumes))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a92;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }

        /// <summary>
        /// Receives a hero id, one costume and an item list, then calls Send_EquippedCostume with
        /// them in that order.
        /// </summary>
        private void ProcessReceivedMessage_Send_EquippedCostume(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            int heroId;

            // The int is read through Nettention.Proud.Marshaler, while the game types that follow
            // use Shared.Marshaler. Built-in types use the library's overloads, and game data
            // types use the Shared ones.
            var mtemp0 = Nettention.Proud.Marshaler.Read(__msg, out heroId);
            CostumeData costume;

            // The costume and items are read after heroId, so the sender must write the int first.
            Shared.Marshaler.Read(__msg, out costume);
            List<ItemData> items;

            Shared.Marshaler.Read(__msg, out items);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                // heroId appears first in the reported text, matching the read order. For example,
                // hero 7 begins the string with "7,".
                stringtemp0 = stringtemp0 + heroId.ToString() + ",";
                stringtemp0 = stringtemp0 + costume.ToString() + ",";
                stringtemp0 = stringtemp0 + items.ToString() + ",";
                NotifyCallFromStub((RmiID)0x6a93, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a93;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // All three values go to the handler alongside remote and rmiContext. Its return value
            // decides only whether the warning is shown.
            if (!this.Send_EquippedCostume(remote, rmiContext, heroId, costume, items))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a93;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }

        /// <summary>
        /// Receives an update type followed by eight lists covering costs, items, wings, rides,
        /// costumes, fairies, cost sets and talismans. The whole set is passed to
        /// Send_UpdateCostNItemDatas in a single call.
        /// </summary>
        private void ProcessReceivedMessage_Send_UpdateCostNItemDatas(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            ItemUpdateType type;

            // The ItemUpdateType value comes first in the body. Every list after it is read at a
            // position that depends on all earlier reads succeeding.
            Shared.Marshaler.Read(__msg, out type);
            List<CostData> costData;

            // The remaining reads run in this exact sequence: costData, itemData, wingData,
            // rideData, costumeData, fairyData, costSets, talismanDatas. Adding a list means
            // inserting its read at the same position the sender writes it.
            Shared.Marshaler.Read(__msg, out costData);
            List<ItemData> itemData;

            Shared.Marshaler.Read(__msg, out itemData);
            List<WingData> wingData;

            Shared.Marshaler.Read(__msg, out wingData);
            List<RideData> rideData;

            Shared.Marshaler.Read(__msg, out rideData);
            List<CostumeData> costumeData;

            Shared.Marshaler.Read(__msg, out costumeData);
            List<FairyData> fairyData;

            Shared.Marshaler.Read(__msg, out fairyData);
            List<CostSet> costSets;

            Shared.Marshaler.Read(__msg, out costSets);
            List<TalismanData> talismanDatas;

            Shared.Marshaler.Read(__msg, out talismanDatas);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            // The notification string concatenates nine pieces, each followed by a comma, so it
            // ends with a comma after talismanDatas.
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                stringtemp0 = stringtemp0 + type.ToString() + ",";
                stringtemp0 = stringtemp0 + costData.ToString() + ",";
                stringtemp0 = stringtemp0 + itemData.ToString() + ",";
                stringtemp0 = stringtemp0 + wingData.ToString() + ",";
                stringtemp0 = stringtemp0 + rideData.ToString() + ",";
                stringtemp0 = stringtemp0 + costumeData.ToString() + ",";
                stringtemp0 = stringtemp0 + fairyData.ToString() + ",";
                stringtemp0 = stringtemp0 + costSets.ToString() + ",";
                stringtemp0 = stringtemp0 + talismanDatas.ToString() + ",";
                NotifyCallFromStub((RmiID)0x6a94, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a94;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The eleven arguments follow the read order exactly, after remote and rmiContext. A
            // handler signature change must keep this alignment.
            if (!this.Send_UpdateCostNItemDatas(remote, rmiContext, type, costData, itemData, wingData, rideData, costumeData, fairyData, costSets, talismanDatas))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a94;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }

        /// <summary>
        /// Receives a list of BlockedData, stored in heroIds, and forwards it to Res_BlockedHeroes.
        /// </summary>
        private void ProcessReceivedMessage_Res_BlockedHeroes(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            List<BlockedData> heroIds;

            // The list's element type is BlockedData, so the Shared.Marshaler overload for
            // List<BlockedData> decides how each entry is decoded.
            Shared.Marshaler.Read(__msg, out heroIds);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                stringtemp0 = stringtemp0 + heroIds.ToString() + ",";
                
                NotifyCallFromStub((RmiID)0x6a95, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a95;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The stub passes the list on as read. Any filtering of blocked entries happens, if at
            // all, inside Res_BlockedHeroes.
            if (!this.Res_BlockedHeroes(remote, rmiContext, heroIds))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a95;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }


        /// <summary>
        /// Receives an Error_Remote value and one BlockedData, then calls Res_BlockHero with both.
        /// </summary>
        private void ProcessReceivedMessage_Res_BlockHero(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            Error_Remote err;

            // err is read before data. The stub reads data and calls the handler whatever err
            // contains, so the handler must check err itself.
            Shared.Marshaler.Read(__msg, out err);
            BlockedData data;

            Shared.Marshaler.Read(__msg, out data);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                // err is reported first, followed by data, using each value's ToString.
                stringtemp0 = stringtemp0 + err.ToString() + ",";
                stringtemp0 = stringtemp0 + data.ToString() + ",";
                NotifyCallFromStub((RmiID)0x6a96, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a96;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Both values reach the handler unchanged, in the order they were read.
            if (!this.Res_BlockHero(remote, rmiContext, err, data))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a96;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }

        /// <summary>
        /// Receives a bool and a long and forwards them to Send_BlockHero. Both are built-in types,
        /// so both are read with Nettention.Proud.Marshaler.
        /// </summary>
        private void ProcessReceivedMessage_Send_BlockHero(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            bool isBlock;

            // The bool is read first and contentDbIdx second. Reversing them would read eight
            // bytes' worth of long from where the bool sits.
            var mtemp0 = Nettention.Proud.Marshaler.Read(__msg, out isBlock);
            long contentDbIdx;

            var mtemp1 = Nettention.Proud.Marshaler.Read(__msg, out contentDbIdx);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                // bool.ToString yields "True" or "False". For example, true with index 42 reports
                // "True,42,".
                stringtemp0 = stringtemp0 + isBlock.ToString() + ",";
                stringtemp0 = stringtemp0 + contentDbIdx.ToString() + ",";
                NotifyCallFromStub((RmiID)0x6a97, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a97;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler receives isBlock and contentDbIdx as plain values, with no check made on
            // them here.
            if (!this.Send_BlockHero(remote, rmiContext, isBlock, contentDbIdx))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a97;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }

        /// <summary>
        /// Receives a list of HeroConnectData and forwards it to Res_GetConnectDatas.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetConnectDatas(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            List<HeroConnectData> heroConnectData;

            // This is the only parameter, read through the Shared.Marshaler overload for
            // List<HeroConnectData>.
            Shared.Marshaler.Read(__msg, out heroConnectData);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                stringtemp0 = stringtemp0 + heroConnectData.ToString() + ",";
                
                NotifyCallFromStub((RmiID)0x6a98, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a98;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // A false return from Res_GetConnectDatas leads to the same not-implemented warning as
            // every other handler in this class.
            if (!this.Res_GetConnectDatas(remote, rmiContext, heroConnectData))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a98;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }

        /// <summary>
        /// Receives a fairy list and forwards it to Res_GetFairyList. It has the single-list shape
        /// also used by the equip and unequip fairy messages, with its own id.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetFairyList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            List<FairyData> fairyData;

            // Shared.Marshaler decodes List<FairyData>. The same overload serves Res_EquipFairy
            // and Res_UnEquipFairy below.
            Shared.Marshaler.Read(__msg, out fairyData);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                stringtemp0 = stringtemp0 + fairyData.ToString() + ",";
                
                NotifyCallFromStub((RmiID)0x6a99, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a99;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The timing starts just before this call, so the after summary measures
            // Res_GetFairyList alone.
            if (!this.Res_GetFairyList(remote, rmiContext, fairyData))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a99;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }

        /// <summary>
        /// Receives one fairy with item and cost lists and passes them to Res_ActiveFairy. The
        /// shape mirrors Res_ActiveCostume, with FairyData in place of CostumeData.
        /// </summary>
        private void ProcessReceivedMessage_Res_ActiveFairy(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            FairyData fairy;

            // The fairy comes first, then items, then costData. The sender's write order must
            // match.
            Shared.Marshaler.Read(__msg, out fairy);
            List<ItemData> items;

            Shared.Marshaler.Read(__msg, out items);
            List<CostData> costData;

            Shared.Marshaler.Read(__msg, out costData);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                stringtemp0 = stringtemp0 + fairy.ToString() + ",";
                stringtemp0 = stringtemp0 + items.ToString() + ",";
                stringtemp0 = stringtemp0 + costData.ToString() + ",";
                NotifyCallFromStub((RmiID)0x6a9a, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a9a;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The three values are passed in read order, after remote and rmiContext.
            if (!this.Res_ActiveFairy(remote, rmiContext, fairy, items, costData))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a9a;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }

        /// <summary>
        /// Receives a fairy list and forwards it to Res_EquipFairy.
        /// </summary>
        private void ProcessReceivedMessage_Res_EquipFairy(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            List<FairyData> fairyData;

            // This is the single list in the message body. The post-read check runs right after
            // it.
            Shared.Marshaler.Read(__msg, out fairyData);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                stringtemp0 = stringtemp0 + fairyData.ToString() + ",";
                
                NotifyCallFromStub((RmiID)0x6a9b, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a9b;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Only the handler's boolean result is used here. A false return triggers the warning.
            if (!this.Res_EquipFairy(remote, rmiContext, fairyData))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a9b;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }

        /// <summary>
        /// Receives a fairy list and forwards it to Res_UnEquipFairy. It shares its parameter shape
        /// with Res_EquipFairy but is dispatched under a separate RmiID.
        /// </summary>
        private void ProcessReceivedMessage_Res_UnEquipFairy(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // 1. read parameter list
            List<FairyData> fairyData;

            // A single read fills fairyData. Nothing follows it in this message.
            Shared.Marshaler.Read(__msg, out fairyData);
            // 2. check validity of parameters
            core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub == true)
            {
                string stringtemp0 = ""; 
                stringtemp0 = stringtemp0 + fairyData.ToString() + ",";
                
                NotifyCallFromStub((RmiID)0x6a9c, "", stringtemp0);
            }
            if (enableStubProfiling == true)
            {
                BeforeRmiSummary beforermisec0 = new BeforeRmiSummary();
                beforermisec0.rmiID = (RmiID)0x6a9c;
                beforermisec0.rmiName = "";
                beforermisec0.hostID = remote;
                beforermisec0.hostTag = hostTag;
                BeforeRmiInvocation.Invoke(beforermisec0);
            }
            long beginTime0 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The profiling and warning steps around this call behave the same as in every other
            // handler shown, keyed by this method's RmiID.
            if (!this.Res_UnEquipFairy(remote, rmiContext, fairyData))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling == true)
            {
                AfterRmiSummary afterrmisec0 = new AfterRmiSummary();
                afterrmisec0.rmiID = (RmiID)0x6a9c;
                afterrmisec0.rmiName = "";
                afterrmisec0.hostID = remote;
                afterrmisec0.hostTag = hostTag;
                afterrmisec0.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime0;
                AfterRmiInvocation.Invoke(afterrmisec0);
            }
        }
    }
}
