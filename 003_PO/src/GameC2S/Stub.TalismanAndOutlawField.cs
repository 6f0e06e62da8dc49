/*
 * Decodes sixteen incoming remote calls from a client and hands each to its matching Req_ member
 * of the Stub partial class, one ProcessReceivedMessage_ method per call with RMI IDs 26356
 * through 26371. Every method follows the same path: build an RmiContext from the received-message
 * info, read the arguments from the message in a fixed order, call core.PostCheckReadMessage, then
 * optionally notify and profile around the handler call. The enableNotifyCallFromStub and
 * enableStubProfiling flags decide whether the notification text and the before/after summaries
 * are built at all. A handler that returns false triggers core.ShowNotImplementedRmiWarning with
 * the call's name, and the method then carries on to its profiling step. No state is kept between
 * calls; everything a call needs lives in locals.
 */
namespace GameC2S
{
    public partial class Stub :Nettention.Proud.RmiStub
    {
        /// <summary>
        /// Handles RMI 26356, which carries no arguments. Its steps fix the layout the other
        /// fifteen handlers repeat: build the context, check the message, notify, send a
        /// before-summary, time the handler call, warn on a false result, and send an
        /// after-summary.
        /// </summary>
        private void ProcessReceivedMessage_Req_OutlawField_Time(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            // The context gathers the sender, the relay flag, the encryption and compression modes
            // and the host tag, so the Req_ handler can see how the message arrived without
            // touching pa itself.
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            // With nothing to unmarshal, the read check comes right after the context is built. It
            // still runs before the notify and profiling steps, so those only see a message whose
            // reads have been checked.
            core.PostCheckReadMessage( __msg , "") ;


            // There are no parameters, so the notification text stays empty. The name argument is
            // also an empty string, with the name given only in the inline comment, so a listener
            // has to tell calls apart by the RmiID.
            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                NotifyCallFromStub((Nettention.Proud.RmiID)26356 /* Req_OutlawField_Time */,"" /*Req_OutlawField_Time*/,copyOfParameters);
            }
            // The before-summary carries the same ID, name, host and tag as the after-summary
            // further down, so a profiler can pair the two records for one call.
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26356;
                beforeRmiSummary.rmiName = "Req_OutlawField_Time";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            // The timestamp is taken after BeforeRmiInvocation has returned. The elapsed time
            // therefore leaves out that hook but includes the handler and any not-implemented
            // warning.
            long time48234 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Only a false return from the handler leads to the warning. A true return skips it,
            // and in both cases execution goes on to the after-summary.
            if(!Req_OutlawField_Time
            (remote, rmiContext )) {
                core.ShowNotImplementedRmiWarning( "Req_OutlawField_Time" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26356;
                afterRmiSummary.rmiName = "Req_OutlawField_Time";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                // Both readings come from GetTimeMs. For example, a start of 50000 and an end of
                // 50012 store 12 as elapsedTime.
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48234);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26357 with no arguments. Its steps match the 26356 handler, and only the ID,
        /// the name strings and the Req_ member called are different.
        /// </summary>
        private void ProcessReceivedMessage_Req_OutlawField_StayRemainTime(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            // The read check runs at once because this call puts no fields on the wire.
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                // The ID 26357 is written as a literal three times in this method, in the
                // notification and in both summaries. All three must stay equal or the records
                // will not match the call.
                NotifyCallFromStub((Nettention.Proud.RmiID)26357 /* Req_OutlawField_StayRemainTime */,"" /*Req_OutlawField_StayRemainTime*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26357;
                beforeRmiSummary.rmiName = "Req_OutlawField_StayRemainTime";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            // Each handler keeps its own timing local, so timings from different calls never mix.
            long time48235 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The call passes only the remote host and the context, because the message has no
            // payload.
            if(!Req_OutlawField_StayRemainTime
            (remote, rmiContext )) {
                core.ShowNotImplementedRmiWarning( "Req_OutlawField_StayRemainTime" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26357;
                afterRmiSummary.rmiName = "Req_OutlawField_StayRemainTime";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48235);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26358 with no arguments, using the same context, check, notify, profile and
        /// dispatch steps as the handlers above.
        /// </summary>
        private void ProcessReceivedMessage_Req_OutlawField_OutlawPoint(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            // The check here sees a message from which nothing has been read.
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                // The parameter text stays empty, and the call is told apart only by the ID 26358.
                NotifyCallFromStub((Nettention.Proud.RmiID)26358 /* Req_OutlawField_OutlawPoint */,"" /*Req_OutlawField_OutlawPoint*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26358;
                beforeRmiSummary.rmiName = "Req_OutlawField_OutlawPoint";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            // Timing starts after the before-summary has been sent, so only the handler call and
            // the possible warning are measured.
            long time48236 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // remote is the HostID the caller passed in, while rmiContext.sentFrom is taken from
            // pa. The handler receives both values.
            if(!Req_OutlawField_OutlawPoint
            (remote, rmiContext )) {
                core.ShowNotImplementedRmiWarning( "Req_OutlawField_OutlawPoint" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26358;
                afterRmiSummary.rmiName = "Req_OutlawField_OutlawPoint";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48236);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26359, the first call in this group with a payload: a single int read before
        /// the check runs.
        /// </summary>
        private void ProcessReceivedMessage_Req_GetShopGoodsListOutlaw(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            // enableStubProfiling and enableNotifyCallFromStub are not consulted until after this
            // value is read, so the read happens on every call, whatever the flags are.
            int enumType;
            // The value is read with the library's int overload. The sender must have written
            // exactly one int first, or every later read would be out of line.
            Nettention.Proud.Marshaler.Read(__msg,out enumType);
            // The check now runs after the last read, so it covers the position just past
            // enumType.
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                // Every value is followed by a comma, so an enumType of 7 gives the text "7,",
                // with a trailing comma.
                copyOfParameters = copyOfParameters +enumType.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26359 /* Req_GetShopGoodsListOutlaw */,"" /*Req_GetShopGoodsListOutlaw*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26359;
                beforeRmiSummary.rmiName = "Req_GetShopGoodsListOutlaw";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            long time48237 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The decoded value is passed after remote and the context, in the same position it
            // had on the wire.
            if(!Req_GetShopGoodsListOutlaw
            (remote, rmiContext , enumType)) {
                core.ShowNotImplementedRmiWarning( "Req_GetShopGoodsListOutlaw" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26359;
                afterRmiSummary.rmiName = "Req_GetShopGoodsListOutlaw";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                // As in the other handlers, the after-summary repeats the ID and name of the
                // before-summary and adds only the elapsed milliseconds.
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48237);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26360 with three fields: an int, a Shared.ShopGoods value and a second int.
        /// They are read in that order, and the order must mirror the sender's write order exactly.
        /// </summary>
        private void ProcessReceivedMessage_Req_PurchasShopGoodsOutlaw(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            int enumType;
            // The first field is the int enumType, read with the library marshaler.
            Nettention.Proud.Marshaler.Read(__msg,out enumType);

            Shared.ShopGoods shopGoodsData;
            // ShopGoods is a project type, so the Shared.Marshaler overload for it is used instead
            // of the library one. That overload decides how many bytes it takes before
            // purchaseCount is read.
            Shared.Marshaler.Read(__msg,out shopGoodsData);

            int purchaseCount;
            // purchaseCount is the last field, so the check follows right after it.
            Nettention.Proud.Marshaler.Read(__msg,out purchaseCount);
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                copyOfParameters = copyOfParameters +enumType.ToString() + ",";
                // The text for the goods is whatever ShopGoods.ToString returns.
                copyOfParameters = copyOfParameters +shopGoodsData.ToString() + ",";
                // With an enumType of 2 and a count of 5, the text becomes "2,", then the goods
                // text and a comma, then "5,".
                copyOfParameters = copyOfParameters +purchaseCount.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26360 /* Req_PurchasShopGoodsOutlaw */,"" /*Req_PurchasShopGoodsOutlaw*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26360;
                beforeRmiSummary.rmiName = "Req_PurchasShopGoodsOutlaw";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            long time48238 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // All three decoded values go to the handler in wire order after remote and the
            // context.
            if(!Req_PurchasShopGoodsOutlaw
            (remote, rmiContext , enumType , shopGoodsData , purchaseCount)) {
                core.ShowNotImplementedRmiWarning( "Req_PurchasShopGoodsOutlaw" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26360;
                afterRmiSummary.rmiName = "Req_PurchasShopGoodsOutlaw";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48238);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26361 with no arguments, following the same steps as the other payload-free
        /// handlers.
        /// </summary>
        private void ProcessReceivedMessage_Req_OutlawField_Point_Exchanged_Item_Info(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            // Nothing is read, so the check runs directly on the received message.
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                // This is the 26361 notification with empty parameter text.
                NotifyCallFromStub((Nettention.Proud.RmiID)26361 /* Req_OutlawField_Point_Exchanged_Item_Info */,"" /*Req_OutlawField_Point_Exchanged_Item_Info*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26361;
                beforeRmiSummary.rmiName = "Req_OutlawField_Point_Exchanged_Item_Info";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            // The timestamp brackets only the handler and the warning path.
            long time48239 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // A false result from this handler leads to the warning naming
            // Req_OutlawField_Point_Exchanged_Item_Info.
            if(!Req_OutlawField_Point_Exchanged_Item_Info
            (remote, rmiContext )) {
                core.ShowNotImplementedRmiWarning( "Req_OutlawField_Point_Exchanged_Item_Info" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26361;
                afterRmiSummary.rmiName = "Req_OutlawField_Point_Exchanged_Item_Info";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48239);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26362, a payload-free call, in the same way as the other handlers without
        /// arguments.
        /// </summary>
        private void ProcessReceivedMessage_Req_TalismanListInStorage(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            // The check runs with no prior reads.
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                // This call is identified to listeners only by ID 26362.
                NotifyCallFromStub((Nettention.Proud.RmiID)26362 /* Req_TalismanListInStorage */,"" /*Req_TalismanListInStorage*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26362;
                beforeRmiSummary.rmiName = "Req_TalismanListInStorage";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            long time48240 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Only the remote host and the context are forwarded.
            if(!Req_TalismanListInStorage
            (remote, rmiContext )) {
                core.ShowNotImplementedRmiWarning( "Req_TalismanListInStorage" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26362;
                afterRmiSummary.rmiName = "Req_TalismanListInStorage";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48240);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26363, which carries the most fields in this group. It reads two
        /// Shared.TalismanStorageType values, an int, three bytes and a long, in that order, and
        /// passes all seven to the handler in the same order.
        /// </summary>
        private void ProcessReceivedMessage_Req_TalismanMoveItem(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            Shared.TalismanStorageType nBeforeType;
            // The first storage type is read with Shared.Marshaler, because the type belongs to
            // the project and not to the library.
            Shared.Marshaler.Read(__msg,out nBeforeType);

            Shared.TalismanStorageType nAfterType;
            // The second storage type follows directly, read the same way.
            Shared.Marshaler.Read(__msg,out nAfterType);

            int nAfterSlot;
            // nAfterSlot is read as an int, unlike the three slot values that follow, which are
            // bytes. Each declared type picks its own Read overload, so changing a type here
            // changes how the rest of the message is decoded.
            Nettention.Proud.Marshaler.Read(__msg,out nAfterSlot);

            byte beforeSlotStart;
            // As a byte, beforeSlotStart can only hold 0 to 255.
            Nettention.Proud.Marshaler.Read(__msg,out beforeSlotStart);

            byte beforeSlotEnd;
            // beforeSlotEnd is also a byte, limited to 0 to 255.
            Nettention.Proud.Marshaler.Read(__msg,out beforeSlotEnd);

            byte afterSlotStart;
            // afterSlotStart is the third byte field, with the same 0 to 255 range.
            Nettention.Proud.Marshaler.Read(__msg,out afterSlotStart);

            long monsterPtr;
            // monsterPtr is a 64-bit long and is the last field, so the check comes right after
            // it.
            Nettention.Proud.Marshaler.Read(__msg,out monsterPtr);
            // The check sees the read position after all seven fields have been consumed.
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                copyOfParameters = copyOfParameters +nBeforeType.ToString() + ",";
                copyOfParameters = copyOfParameters +nAfterType.ToString() + ",";
                copyOfParameters = copyOfParameters +nAfterSlot.ToString() + ",";
                copyOfParameters = copyOfParameters +beforeSlotStart.ToString() + ",";
                copyOfParameters = copyOfParameters +beforeSlotEnd.ToString() + ",";
                copyOfParameters = copyOfParameters +afterSlotStart.ToString() + ",";
                // The seven values are joined with commas in wire order. For example, the types,
                // then 4, 0, 3, 10, and a monsterPtr of 99 end the text with "4,0,3,10,99,".
                copyOfParameters = copyOfParameters +monsterPtr.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26363 /* Req_TalismanMoveItem */,"" /*Req_TalismanMoveItem*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26363;
                beforeRmiSummary.rmiName = "Req_TalismanMoveItem";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            long time48241 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The arguments follow the read order exactly. Reordering them here without changing
            // the handler's parameters would still compile wherever adjacent types match, such as
            // the two storage types or the two byte pairs.
            if(!Req_TalismanMoveItem
            (remote, rmiContext , nBeforeType , nAfterType , nAfterSlot , beforeSlotStart , beforeSlotEnd , afterSlotStart , monsterPtr)) {
                core.ShowNotImplementedRmiWarning( "Req_TalismanMoveItem" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26363;
                afterRmiSummary.rmiName = "Req_TalismanMoveItem";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48241);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26364 with three fields: a long, a List&lt;long&gt; read by
        /// Shared.Marshaler, and an int. They are forwarded in that order.
        /// </summary>
        private void ProcessReceivedMessage_Req_TalismanEnchant(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            long src;
            // src is a single long read with the library marshaler.
            Nettention.Proud.Marshaler.Read(__msg,out src);

            System.Collections.Generic.List<long> target;
            // The list is read with the Shared.Marshaler overload, which alone decides how its
            // length and elements are laid out on the wire.
            Shared.Marshaler.Read(__msg,out target);

            int indexForUI;
            // indexForUI is the final int before the check.
            Nettention.Proud.Marshaler.Read(__msg,out indexForUI);
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                copyOfParameters = copyOfParameters +src.ToString() + ",";
                // List<long>.ToString returns the type name, not the elements, so this part of the
                // text names the list's type rather than its contents.
                copyOfParameters = copyOfParameters +target.ToString() + ",";
                copyOfParameters = copyOfParameters +indexForUI.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26364 /* Req_TalismanEnchant */,"" /*Req_TalismanEnchant*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26364;
                beforeRmiSummary.rmiName = "Req_TalismanEnchant";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            long time48242 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The list instance created by the read is passed to the handler as it is.
            if(!Req_TalismanEnchant
            (remote, rmiContext , src , target , indexForUI)) {
                core.ShowNotImplementedRmiWarning( "Req_TalismanEnchant" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26364;
                afterRmiSummary.rmiName = "Req_TalismanEnchant";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48242);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26365 with four fields: two longs, an int and a list of
        /// Shared.TalismanExchangeOptionData, read in that order.
        /// </summary>
        private void ProcessReceivedMessage_Req_TalismanSuccession(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            long src;
            Nettention.Proud.Marshaler.Read(__msg,out src);

            long target;
            // target is a single long here, while the 26364 handler reads a field of the same name
            // as a list. Each handler's reads follow its own layout.
            Nettention.Proud.Marshaler.Read(__msg,out target);

            int itemCost;
            // itemCost is an int and is read before the list.
            Nettention.Proud.Marshaler.Read(__msg,out itemCost);

            System.Collections.Generic.List<Shared.TalismanExchangeOptionData> selectedOption;
            // The option list comes last and is decoded by Shared.Marshaler.
            Shared.Marshaler.Read(__msg,out selectedOption);
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                copyOfParameters = copyOfParameters +src.ToString() + ",";
                copyOfParameters = copyOfParameters +target.ToString() + ",";
                copyOfParameters = copyOfParameters +itemCost.ToString() + ",";
                // As with the other lists, the list part of the notification text is the list's
                // type name.
                copyOfParameters = copyOfParameters +selectedOption.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26365 /* Req_TalismanSuccession */,"" /*Req_TalismanSuccession*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26365;
                beforeRmiSummary.rmiName = "Req_TalismanSuccession";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            long time48243 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The four values reach the handler in read order.
            if(!Req_TalismanSuccession
            (remote, rmiContext , src , target , itemCost , selectedOption)) {
                core.ShowNotImplementedRmiWarning( "Req_TalismanSuccession" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26365;
                afterRmiSummary.rmiName = "Req_TalismanSuccession";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48243);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26366, whose only field is a List&lt;long&gt; read with Shared.Marshaler.
        /// </summary>
        private void ProcessReceivedMessage_Req_TalismanDecompose(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            System.Collections.Generic.List<long> src;
            Shared.Marshaler.Read(__msg,out src);
            // The check follows the single list read.
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                // The text contains the list's type name followed by a comma.
                copyOfParameters = copyOfParameters +src.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26366 /* Req_TalismanDecompose */,"" /*Req_TalismanDecompose*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26366;
                beforeRmiSummary.rmiName = "Req_TalismanDecompose";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            long time48244 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The decoded list is the only argument after remote and the context.
            if(!Req_TalismanDecompose
            (remote, rmiContext , src)) {
                core.ShowNotImplementedRmiWarning( "Req_TalismanDecompose" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26366;
                afterRmiSummary.rmiName = "Req_TalismanDecompose";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48244);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26367 with the same single-list layout as the 26366 handler. Only the ID,
        /// the names and the handler called are different.
        /// </summary>
        private void ProcessReceivedMessage_Req_TalismanSell(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            System.Collections.Generic.List<long> src;
            // The single List<long> is decoded by Shared.Marshaler.
            Shared.Marshaler.Read(__msg,out src);
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                copyOfParameters = copyOfParameters +src.ToString() + ",";
                // The ID 26367 is what tells this call apart from the 26366 call with the same
                // layout.
                NotifyCallFromStub((Nettention.Proud.RmiID)26367 /* Req_TalismanSell */,"" /*Req_TalismanSell*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26367;
                beforeRmiSummary.rmiName = "Req_TalismanSell";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            long time48245 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The list goes to Req_TalismanSell, and a false result names that handler in the
            // warning.
            if(!Req_TalismanSell
            (remote, rmiContext , src)) {
                core.ShowNotImplementedRmiWarning( "Req_TalismanSell" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26367;
                afterRmiSummary.rmiName = "Req_TalismanSell";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48245);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26368 with two fields, a Shared.TalismanStorageType and a ushort.
        /// </summary>
        private void ProcessReceivedMessage_Req_TalismanExtendStorage(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            Shared.TalismanStorageType nBeforeType;
            // The storage type is read first, with the Shared marshaler.
            Shared.Marshaler.Read(__msg,out nBeforeType);

            ushort nAfterSlot;
            // nAfterSlot is a ushort, so it holds 0 to 65535. The 26363 handler reads a field of
            // the same name as an int, and each handler follows its own layout.
            Nettention.Proud.Marshaler.Read(__msg,out nAfterSlot);
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                copyOfParameters = copyOfParameters +nBeforeType.ToString() + ",";
                // A storage type of some value and a slot of 20 end the text with "20,".
                copyOfParameters = copyOfParameters +nAfterSlot.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26368 /* Req_TalismanExtendStorage */,"" /*Req_TalismanExtendStorage*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26368;
                beforeRmiSummary.rmiName = "Req_TalismanExtendStorage";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            long time48246 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Both values are passed to the handler in read order.
            if(!Req_TalismanExtendStorage
            (remote, rmiContext , nBeforeType , nAfterSlot)) {
                core.ShowNotImplementedRmiWarning( "Req_TalismanExtendStorage" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26368;
                afterRmiSummary.rmiName = "Req_TalismanExtendStorage";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48246);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26369 with a bool followed by a List&lt;long&gt;.
        /// </summary>
        private void ProcessReceivedMessage_Req_TalismanLock(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            bool isLocked;
            // The bool is read first, and the sender must write it before the list for the list to
            // decode correctly.
            Nettention.Proud.Marshaler.Read(__msg,out isLocked);

            System.Collections.Generic.List<long> src;
            Shared.Marshaler.Read(__msg,out src);
            // The check comes after the list, the last field.
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                // bool.ToString gives "True" or "False", so the text starts with "True," or
                // "False,".
                copyOfParameters = copyOfParameters +isLocked.ToString() + ",";
                copyOfParameters = copyOfParameters +src.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26369 /* Req_TalismanLock */,"" /*Req_TalismanLock*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26369;
                beforeRmiSummary.rmiName = "Req_TalismanLock";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            long time48247 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The flag and the list are passed to the handler in wire order.
            if(!Req_TalismanLock
            (remote, rmiContext , isLocked , src)) {
                core.ShowNotImplementedRmiWarning( "Req_TalismanLock" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26369;
                afterRmiSummary.rmiName = "Req_TalismanLock";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48247);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26370 with no arguments, in the same way as the other payload-free handlers.
        /// </summary>
        private void ProcessReceivedMessage_Req_GetEventPurchaseGoodsCumulate(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            // The check runs directly, because there is no payload to read.
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                // This notification carries empty parameter text and ID 26370.
                NotifyCallFromStub((Nettention.Proud.RmiID)26370 /* Req_GetEventPurchaseGoodsCumulate */,"" /*Req_GetEventPurchaseGoodsCumulate*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26370;
                beforeRmiSummary.rmiName = "Req_GetEventPurchaseGoodsCumulate";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            long time48248 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // A false result from this handler names Req_GetEventPurchaseGoodsCumulate in the
            // warning.
            if(!Req_GetEventPurchaseGoodsCumulate
            (remote, rmiContext )) {
                core.ShowNotImplementedRmiWarning( "Req_GetEventPurchaseGoodsCumulate" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26370;
                afterRmiSummary.rmiName = "Req_GetEventPurchaseGoodsCumulate";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48248);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }

        /// <summary>
        /// Handles RMI 26371, the last ID in this group and another call without arguments.
        /// </summary>
        private void ProcessReceivedMessage_Req_GuildQuestList(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote) 
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID ;
            rmiContext.relayed = pa.IsRelayed ;
            rmiContext.hostTag = hostTag ;
            rmiContext.encryptMode = pa.EncryptMode ;
            rmiContext.compressMode = pa.CompressMode ;

            // The check runs on the message with nothing read from it.
            core.PostCheckReadMessage( __msg , "") ;


            if(enableNotifyCallFromStub)
            {
                string copyOfParameters="";
                // The call is identified by ID 26371 and has no parameter text.
                NotifyCallFromStub((Nettention.Proud.RmiID)26371 /* Req_GuildQuestList */,"" /*Req_GuildQuestList*/,copyOfParameters);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary beforeRmiSummary = new Nettention.Proud.BeforeRmiSummary();
                beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)26371;
                beforeRmiSummary.rmiName = "Req_GuildQuestList";
                beforeRmiSummary.hostID = remote;
                beforeRmiSummary.hostTag = hostTag;
                this.BeforeRmiInvocation(beforeRmiSummary);
            }

            long time48249 = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Only the remote host and the context are forwarded, and profiling follows whatever
            // the handler returns.
            if(!Req_GuildQuestList
            (remote, rmiContext )) {
                core.ShowNotImplementedRmiWarning( "Req_GuildQuestList" ); 
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary.rmiID = (Nettention.Proud.RmiID)26371;
                afterRmiSummary.rmiName = "Req_GuildQuestList";
                afterRmiSummary.hostID = remote;
                afterRmiSummary.hostTag = hostTag;
                // The elapsed time is computed the same way as in every other handler, as the end
                // reading minus the start reading in milliseconds.
                afterRmiSummary.elapsedTime = (Nettention.Proud.PreciseCurrentTime.GetTimeMs() - time48249);
                this.AfterRmiInvocation(afterRmiSummary);
            }
        }
    }
}
