/*
 * Turns incoming messages about the shop, shop missions, events, quick-slot item use, zone moves
 * and mail into calls on typed handler methods of Stub. Every ProcessReceivedMessage_ method takes
 * the same path: it copies the received packet's transport details into a fresh RmiContext, reads
 * the arguments from the message in a fixed order, and calls base.core.PostCheckReadMessage. It
 * can then report the call as summary text and as a before-profiling record, call the matching
 * handler with the remote host, the context and the arguments, call ShowNotImplementedRmiWarning
 * if the handler returns false, and report the elapsed milliseconds. The methods share only the
 * flags enableNotifyCallFromStub and enableStubProfiling and base.core. Each method uses one
 * RmiID, repeated in its notification and in both profiling summaries.
 */
using System.Collections.Generic;

namespace GameS2C
{
    public partial class Stub : Nettention.Proud.RmiStub
    {
        /// <summary>
        /// Handles the shop goods list reply: it reads a shop error code, the goods list and an
        /// advertisement list, then passes all three to Res_GetShopGoodsList. RmiID 27231 appears
        /// three times in this method, in the notification, the before-summary and the
        /// after-summary, so a change to it must be made in all three places or the records will
        /// disagree.
        /// </summary>
        void ProcessReceivedMessage_Res_GetShopGoodsList(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            // A new context is built for each message, so a handler never sees values left from an
            // earlier call. It holds the sending host, whether the message arrived relayed, the
            // host tag passed in by the caller, and the encryption and compression modes of the
            // packet.
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Shop res;
            // Arguments are taken off __msg one after another, so these three reads must keep the
            // order in which the sender wrote them: error code, goods list, advertisement list.
            // Reading a list before the error code would read the bytes as the wrong fields.
            Shared.Marshaler.Read(__msg, out res);
            System.Collections.Generic.List<Shared.ShopGoods> shopGoodsList;
            Shared.Marshaler.Read(__msg, out shopGoodsList);
            System.Collections.Generic.List<Shared.AdvertiseData> adlist;
            Shared.Marshaler.Read(__msg, out adlist);
            // This runs after the last argument is read and before any notification or handler
            // call, so the core checks the message only once it has been fully consumed.
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                // The summary joins each argument's ToString followed by a comma, so it always
                // ends in a comma. List<T>.ToString returns the type's name, so for shopGoodsList
                // and adlist the text names the list type rather than listing the goods.
                string __SummaryText = "";
                __SummaryText = __SummaryText + res.ToString() + ",";
                __SummaryText = __SummaryText + shopGoodsList.ToString() + ",";
                __SummaryText = __SummaryText + adlist.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27231, "", __SummaryText);
            }
            // Profiling is optional. When it is on, the before-summary carries the same RmiID, the
            // remote host and the host tag that the after-summary repeats, so the two records can
            // be paired.
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27231;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            // The start time is taken whether or not profiling is on, and only after the reads and
            // the before-summary, so elapsedTime measures just the handler call.
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler's bool return is its only signal back. False leads to
            // ShowNotImplementedRmiWarning, and true leads to no call. In both cases the
            // after-summary below still runs.
            if (!Res_GetShopGoodsList(remote,rmiContext,res,shopGoodsList,adlist))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27231;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                // elapsedTime is the difference of two millisecond readings. For example, a start
                // of 5000 and an end of 5012 give 12.
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles the goods purchase reply. It reads a shop error code, a bool isNewPurchase and
        /// the purchased goods item, and passes them to Res_PurchasShopGoods under RmiID 27232.
        /// </summary>
        void ProcessReceivedMessage_Res_PurchasShopGoods(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Shop res;
            Shared.Marshaler.Read(__msg, out res);
            bool isNewPurchase;
            // Primitive values such as this bool go through Nettention.Proud.Marshaler, while the
            // game's own types use Shared.Marshaler. Both read from the same __msg in turn, so the
            // bool must stay between the error code and the goods item.
            Nettention.Proud.Marshaler.Read(__msg, out isNewPurchase);
            Shared.ShopGoods goods;
            Shared.Marshaler.Read(__msg, out goods);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                string __SummaryText = "";
                __SummaryText = __SummaryText + res.ToString() + ",";
                // bool.ToString gives "True" or "False", so the middle field of this summary is
                // one of those two words, for example "True," for a new purchase.
                __SummaryText = __SummaryText + isNewPurchase.ToString() + ",";
                __SummaryText = __SummaryText + goods.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27232, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27232;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler gets the three values in the order they were read. Changing the
            // handler's parameter order needs a matching change here, because every argument
            // passed is also the value read off the message.
            if (!Res_PurchasShopGoods(remote,rmiContext,res,isNewPurchase,goods))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27232;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles the cash purchase reply. Unlike the goods purchase reply it has no isNewPurchase
        /// flag, so it reads only the error code and the goods item and passes them to
        /// Res_PurchasShopGoods_Cash under RmiID 27233.
        /// </summary>
        void ProcessReceivedMessage_Res_PurchasShopGoods_Cash(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Shop res;
            Shared.Marshaler.Read(__msg, out res);
            Shared.ShopGoods goods;
            Shared.Marshaler.Read(__msg, out goods);
            // With just two fields read, the core check runs straight after the goods item. Any
            // extra field the sender writes for this message would have to be read before this
            // line.
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                string __SummaryText = "";
                __SummaryText = __SummaryText + res.ToString() + ",";
                __SummaryText = __SummaryText + goods.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27233, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27233;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // A false return triggers the not-implemented warning, and the after-summary still
            // records the elapsed time of the call.
            if (!Res_PurchasShopGoods_Cash(remote,rmiContext,res,goods))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27233;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles the shop mission list reply. The message carries one list of mission data and no
        /// error code, so Res_GetShopMissionList receives only dataList under RmiID 27234.
        /// </summary>
        void ProcessReceivedMessage_Res_GetShopMissionList(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Collections.Generic.List<Shared.ShopMissionData> dataList;
            Shared.Marshaler.Read(__msg, out dataList);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                string __SummaryText = "";
                // dataList is the only field, so the summary text is that list's ToString plus one
                // comma.
                __SummaryText = __SummaryText + dataList.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27234, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27234;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The context passed here is the one filled from pa at the top of the method, so the
            // handler can check sentFrom or relayed for this exact packet.
            if (!Res_GetShopMissionList(remote,rmiContext,dataList))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27234;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles the reply to a shop mission attendance. Only a shop error code is read, and it
        /// goes to Res_ShopMissionAttend under RmiID 27235.
        /// </summary>
        void ProcessReceivedMessage_Res_ShopMissionAttend(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Shop res;
            Shared.Marshaler.Read(__msg, out res);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                string __SummaryText = "";
                // The summary holds one field, so a reply gives the error code's text followed by
                // a single comma.
                __SummaryText = __SummaryText + res.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27235, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27235;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // No data besides the error code reaches the handler. Any mission state it needs must
            // come from somewhere other than this message.
            if (!Res_ShopMissionAttend(remote,rmiContext,res))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27235;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles a mission list update under RmiID 27236. The method reads one list of
        /// ShopMissionData, the same element type as the mission list reply, and passes it to
        /// Send_UpdateShopMissionList.
        /// </summary>
        void ProcessReceivedMessage_Send_UpdateShopMissionList(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Collections.Generic.List<Shared.ShopMissionData> _missionData_List;
            // The local's name differs from the one in the reply handler, but the read is the
            // same. It takes one list from the message and nothing else.
            Shared.Marshaler.Read(__msg, out _missionData_List);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                string __SummaryText = "";
                __SummaryText = __SummaryText + _missionData_List.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27236, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27236;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // A false return from Send_UpdateShopMissionList is treated like any other handler
            // here and causes the not-implemented warning.
            if (!Send_UpdateShopMissionList(remote,rmiContext,_missionData_List))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27236;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles the opened events reply. It reads a list of OpenEventData and then an int
        /// pageMaxNum, and passes both to Res_OpenedEvents under RmiID 27237.
        /// </summary>
        void ProcessReceivedMessage_Res_OpenedEvents(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Collections.Generic.List<Shared.OpenEventData> list;
            Shared.Marshaler.Read(__msg, out list);
            int pageMaxNum;
            // pageMaxNum is an int and is read through Nettention.Proud.Marshaler, after the list.
            // Swapping these two reads would read list bytes as the int.
            Nettention.Proud.Marshaler.Read(__msg, out pageMaxNum);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                string __SummaryText = "";
                __SummaryText = __SummaryText + list.ToString() + ",";
                // int.ToString gives its decimal text, so a pageMaxNum of 3 adds "3," after the
                // list's type name.
                __SummaryText = __SummaryText + pageMaxNum.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27237, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27237;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!Res_OpenedEvents(remote,rmiContext,list,pageMaxNum))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27237;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles a single event notice under RmiID 27238. It reads one OpenEventData value and
        /// passes it to Send_OpenEvent.
        /// </summary>
        void ProcessReceivedMessage_Send_OpenEvent(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.OpenEventData data;
            Shared.Marshaler.Read(__msg, out data);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                string __SummaryText = "";
                // data.ToString is whatever OpenEventData defines, so the content of this summary
                // depends on that type.
                __SummaryText = __SummaryText + data.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27238, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27238;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The single event goes to the handler as read. The method neither checks it nor
            // changes it before the call.
            if (!Send_OpenEvent(remote,rmiContext,data))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27238;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles the goods-list-by-index reply under RmiID 27239. It reads the shop error code
        /// and a goods list, like the full goods list reply but without the advertisement list.
        /// </summary>
        void ProcessReceivedMessage_Res_GetShopGoodsListByIndex(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Shop res;
            Shared.Marshaler.Read(__msg, out res);
            System.Collections.Generic.List<Shared.ShopGoods> shopGoodsList;
            // Reading stops after the goods list. A sender that also wrote an advertisement list
            // for this message would leave bytes unread when the core check runs.
            Shared.Marshaler.Read(__msg, out shopGoodsList);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                string __SummaryText = "";
                __SummaryText = __SummaryText + res.ToString() + ",";
                __SummaryText = __SummaryText + shopGoodsList.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27239, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27239;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Res_GetShopGoodsListByIndex receives the error code and the list in that order,
            // matching the read order above.
            if (!Res_GetShopGoodsListByIndex(remote,rmiContext,res,shopGoodsList))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27239;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles the quick-slot item use reply under RmiID 27240. Here the list comes first and
        /// the result second: a list of ItemData, then an ErrorResult.
        /// </summary>
        void ProcessReceivedMessage_Res_UseItem_QuickSlot(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Collections.Generic.List<Shared.ItemData> itemList;
            Shared.Marshaler.Read(__msg, out itemList);
            Shared.ErrorResult result;
            // This result type is ErrorResult rather than Error_Shop, and it is read after the
            // item list. That is the opposite of the shop replies, where the error code is read
            // first.
            Shared.Marshaler.Read(__msg, out result);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                string __SummaryText = "";
                __SummaryText = __SummaryText + itemList.ToString() + ",";
                __SummaryText = __SummaryText + result.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27240, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27240;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Arguments reach the handler in read order, list then result. A handler written on
            // the pattern of the shop replies would have them the other way round.
            if (!Res_UseItem_QuickSlot(remote,rmiContext,itemList,result))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27240;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles the zone move reply under RmiID 27241. It reads a main result of type
        /// Error_MoveZone, a sub-result of type SubError_MoveZone and an int zoneID, and passes all
        /// three to Res_MoveZone.
        /// </summary>
        void ProcessReceivedMessage_Res_MoveZone(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_MoveZone res;
            Shared.Marshaler.Read(__msg, out res);
            Shared.SubError_MoveZone subResult;
            Shared.Marshaler.Read(__msg, out subResult);
            int zoneID;
            // zoneID is read last, through the library marshaler, after the two result values that
            // come from Shared.Marshaler.
            Nettention.Proud.Marshaler.Read(__msg, out zoneID);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                string __SummaryText = "";
                __SummaryText = __SummaryText + res.ToString() + ",";
                __SummaryText = __SummaryText + subResult.ToString() + ",";
                // The summary lists result, sub-result and zone ID in read order. A zoneID of 12,
                // for example, ends the text with "12,".
                __SummaryText = __SummaryText + zoneID.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27241, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27241;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // All three values are passed whatever the result code is. Whether zoneID has meaning
            // for a given result is up to the handler.
            if (!Res_MoveZone(remote,rmiContext,res,subResult,zoneID))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27241;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles the mail list reply under RmiID 27242. It reads the mail list, an IntPair
        /// pageInfo and a list of advertisement mails, then passes them to Res_GetMailList.
        /// </summary>
        void ProcessReceivedMessage_Res_GetMailList(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Collections.Generic.List<Shared.MailData> dataList;
            Shared.Marshaler.Read(__msg, out dataList);
            Shared.IntPair pageInfo;
            // pageInfo sits between the two lists on the wire, so it must be read after dataList
            // and before advertiseMailList.
            Shared.Marshaler.Read(__msg, out pageInfo);
            System.Collections.Generic.List<Shared.AdvertiseMailData> advertiseMailList;
            Shared.Marshaler.Read(__msg, out advertiseMailList);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                string __SummaryText = "";
                __SummaryText = __SummaryText + dataList.ToString() + ",";
                __SummaryText = __SummaryText + pageInfo.ToString() + ",";
                // Both lists show only their type names in this summary. Only pageInfo's ToString
                // can carry values, depending on how IntPair defines it.
                __SummaryText = __SummaryText + advertiseMailList.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27242, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27242;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler gets the mail list, the page info and the advertisement list in read
            // order.
            if (!Res_GetMailList(remote,rmiContext,dataList,pageInfo,advertiseMailList))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27242;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles the receive-mail reply under RmiID 27243. The message has no arguments, so the
        /// core check runs straight after the context is built.
        /// </summary>
        void ProcessReceivedMessage_Res_ReceiveMail(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                // With no arguments the summary text stays an empty string, but the notification
                // is still sent whenever the flag is set.
                string __SummaryText = "";
                NotifyCallFromStub((Nettention.Proud.RmiID)27243, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27243;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Only the remote host and the context reach Res_ReceiveMail. The handler learns about
            // the result from nothing but the fact that the message arrived.
            if (!Res_ReceiveMail(remote,rmiContext))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27243;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles the receive-all-mail reply under RmiID 27244. It reads an ErrorResult, then a
        /// list of long values, and passes both to Res_ReceiveMail_All.
        /// </summary>
        void ProcessReceivedMessage_Res_ReceiveMail_All(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.ErrorResult result;
            Shared.Marshaler.Read(__msg, out result);
            System.Collections.Generic.List<long> receivedMailList;
            // The long values are read with Shared.Marshaler, because the list as a whole is not a
            // primitive, even though its elements are.
            Shared.Marshaler.Read(__msg, out receivedMailList);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                string __SummaryText = "";
                __SummaryText = __SummaryText + result.ToString() + ",";
                __SummaryText = __SummaryText + receivedMailList.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27244, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27244;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The result and the list are passed in read order.
            if (!Res_ReceiveMail_All(remote,rmiContext,result,receivedMailList))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27244;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles a new-mail notice under RmiID 27245. It reads one MailData value and passes it
        /// to Send_NewMailInfo.
        /// </summary>
        void ProcessReceivedMessage_Send_NewMailInfo(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.MailData mail;
            Shared.Marshaler.Read(__msg, out mail);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                string __SummaryText = "";
                // MailData's own ToString decides what this summary shows.
                __SummaryText = __SummaryText + mail.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27245, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27245;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // One mail is passed per message, so several new mails arrive as separate calls, each
            // with its own context and profiling records.
            if (!Send_NewMailInfo(remote,rmiContext,mail))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27245;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
        /// <summary>
        /// Handles the server mail list reply under RmiID 27246. It reads a list of ServerMailData
        /// and an int pageMaxNum, following the same list-then-int layout as the opened events
        /// reply.
        /// </summary>
        void ProcessReceivedMessage_Res_GetServerMailList(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Collections.Generic.List<Shared.ServerMailData> mailList;
            Shared.Marshaler.Read(__msg, out mailList);
            int pageMaxNum;
            // pageMaxNum is read last through the library marshaler, so the sender must write it
            // after the mail list.
            Nettention.Proud.Marshaler.Read(__msg, out pageMaxNum);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                string __SummaryText = "";
                __SummaryText = __SummaryText + mailList.ToString() + ",";
                __SummaryText = __SummaryText + pageMaxNum.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27246, "", __SummaryText);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __summary0 = new Nettention.Proud.BeforeRmiSummary();
                __summary0.rmiID = (Nettention.Proud.RmiID)27246;
                __summary0.rmiName = "";
                __summary0.hostID = remote;
                __summary0.hostTag = hostTag;
                BeforeRmiInvocation(__summary0);
            }
            long __elapsedTime1 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler receives the list and the page count as read. Neither value is
            // range-checked before the call.
            if (!Res_GetServerMailList(remote,rmiContext,mailList,pageMaxNum))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __summary1 = new Nettention.Proud.AfterRmiSummary();
                __summary1.rmiID = (Nettention.Proud.RmiID)27246;
                __summary1.rmiName = "";
                __summary1.hostID = remote;
                __summary1.hostTag = hostTag;
                __summary1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTime1;
                AfterRmiInvocation(__summary1);
            }
        }
    }
}
