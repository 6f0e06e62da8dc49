/*
 * Unpacks fifteen incoming remote calls, with consecutive RMI IDs from 27110 to 27124, and hands
 * each one to a matching handler method of this partial Stub. Every ProcessReceivedMessage_ method
 * follows the same path. It copies the sender, relay flag, host tag, encryption and compression
 * modes from the received packet into a fresh RmiContext, then reads the arguments from the
 * message in a fixed order and lets core check the read. It optionally reports the call and its
 * timing, then calls the handler with the remote host, the context and the arguments. A false
 * return from a handler produces a not-implemented warning rather than an exception. The
 * enableNotifyCallFromStub and enableStubProfiling fields switch the reporting steps on or off for
 * each call.
 */
using System.Collections.Generic;
using Nettention.Proud;
using Shared;

namespace GameS2C
{
    public partial class Stub : RmiStub
    {
        #region send 구현부
        /// <summary>
        /// Dispatches RMI 27110, whose only argument is a list of ints read with the Shared
        /// marshaler. Every other method in this region repeats the same sequence of steps with a
        /// different argument list, so changing the shape of one step usually means making the same
        /// change in all of them.
        /// </summary>
        void ProcessReceivedMessage_Send_SkillQuickSlots( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            // A new context is built for each call, so a handler may keep or alter it without
            // affecting later messages. Its fields are copied straight from the received packet.
            // sentFrom therefore comes from pa.RemoteHostID, while the separate remote parameter
            // is what the handler and the profiling summaries receive.
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            List<int> a1;
            // Arguments must be read in exactly the order and with exactly the types the sender
            // wrote them; reading a different type or skipping one shifts every later value. Lists
            // and game types go through Shared.Marshaler, while plain ints, longs and strings use
            // the library's own Nettention.Proud.Marshaler.
            Shared.Marshaler.Read(__msg, out a1);
    
            // Runs only after every argument has been read, so whatever core checks about the
            // message sees its final read position under this RMI name.
            core.PostCheckReadMessage(__msg, RmiName_Send_SkillQuickSlots);
            
            if(enableNotifyCallFromStub)
            {
                // The trace text is each argument's ToString followed by a comma, so the string
                // always ends in a comma. For a List<int>, the standard ToString yields the type
                // name rather than the element values, so the trace shows which call arrived but
                // not the slots it carried.
                string comment_ = "";
                comment_ += a1.ToString() + ",";
                NotifyCallFromStub((RmiID)27110,RmiName_Send_SkillQuickSlots,comment_);
            }
            
            if(enableStubProfiling)
            {
                // The before-summary carries the numeric RMI ID, the name, the remote host and the
                // host tag. It is sent before the clock is read below, so time spent inside
                // BeforeRmiInvocation is not counted in elapsedTime.
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27110;
                beforeRmiSummary_.rmiName = RmiName_Send_SkillQuickSlots;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            // The start time is taken whether or not profiling is on; it is used only inside the
            // later profiling block.
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // The handler receives the remote host, the context and the decoded list. A false
            // return means it did not handle the call, and the stub reports that through core
            // instead of throwing.
            if(!Send_SkillQuickSlots(remote, rmiContext, a1) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_SkillQuickSlots);
            }
            
            // The flag is read again here rather than reusing the earlier check, so whether an
            // after-summary is sent depends on its value once the handler has returned.
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27110;
                afterRmiSummary_.rmiName = RmiName_Send_SkillQuickSlots;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                // Elapsed time is the difference of two millisecond readings; for example, a start
                // of 5000 and an end of 5012 gives 12. It covers the handler call and, when the
                // handler returned false, the warning as well.
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    
        /// <summary>
        /// Handles RMI 27111, which carries an int followed by a list of ItemData; the handler
        /// receives them in that order as a1 and a2.
        /// </summary>
        void ProcessReceivedMessage_Send_ChangeEquipped( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            int a1;
            // The int comes first on the wire, so it is read before the list; swapping these two
            // reads would make the list reader start inside the int's bytes.
            Nettention.Proud.Marshaler.Read(__msg, out a1);
            List<ItemData> a2;	Shared.Marshaler.Read(__msg, out a2);
    
            // The name passed here and in the summaries below must be this call's own RmiName
            // constant; otherwise warnings and profiles would be filed under another RMI.
            core.PostCheckReadMessage(__msg, RmiName_Send_ChangeEquipped);
            
            if(enableNotifyCallFromStub)
            {
                string comment_ = "";
                // With a1 equal to 3, the trace begins "3," and continues with the list's ToString
                // text and a final comma.
                comment_ += a1.ToString() + ",";
                comment_ += a2.ToString() + ",";
                NotifyCallFromStub((RmiID)27111,RmiName_Send_ChangeEquipped,comment_);
            }
            
            if(enableStubProfiling)
            {
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                // The ID cast here is the same 27111 used for the notify call and the
                // after-summary. All three must stay equal so the before and after records for one
                // call can be matched.
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27111;
                beforeRmiSummary_.rmiName = RmiName_Send_ChangeEquipped;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // Both values are passed exactly as decoded; no range or null check is made on them
            // here, so any validation belongs in the handler.
            if(!Send_ChangeEquipped(remote, rmiContext, a1, a2) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_ChangeEquipped);
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27111;
                afterRmiSummary_.rmiName = RmiName_Send_ChangeEquipped;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    
        /// <summary>
        /// Handles RMI 27112: an int followed by a single RideData value. It is the only call in
        /// this region whose second argument is a lone ride structure rather than a list.
        /// </summary>
        void ProcessReceivedMessage_Send_EquippedRide( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            int a1;
            Nettention.Proud.Marshaler.Read(__msg, out a1);
            // RideData is decoded by the Shared marshaler immediately after the int, so its wire
            // form starts right where the int's bytes end.
            RideData a2;	Shared.Marshaler.Read(__msg, out a2);
    
            core.PostCheckReadMessage(__msg, RmiName_Send_EquippedRide);
            
            if(enableNotifyCallFromStub)
            {
                string comment_ = "";
                comment_ += a1.ToString() + ",";
                // RideData's ToString decides what this part of the trace shows; unless that type
                // overrides it, the standard result is the type name.
                comment_ += a2.ToString() + ",";
                NotifyCallFromStub((RmiID)27112,RmiName_Send_EquippedRide,comment_);
            }
            
            if(enableStubProfiling)
            {
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27112;
                beforeRmiSummary_.rmiName = RmiName_Send_EquippedRide;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // Passes the int and the ride value to the handler. Whatever the handler does runs on
            // the thread that called this method, before the after-summary is built.
            if(!Send_EquippedRide(remote, rmiContext, a1, a2) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_EquippedRide);
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27112;
                afterRmiSummary_.rmiName = RmiName_Send_EquippedRide;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    
        /// <summary>
        /// Handles RMI 27113, whose whole payload is one ExpLevelData value read by the Shared
        /// marshaler.
        /// </summary>
        void ProcessReceivedMessage_Send_UpdateExpAndLevel( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // Declaration and read share one line; with only one argument, the post-read check
            // runs straight after this single read.
            ExpLevelData a1;	Shared.Marshaler.Read(__msg, out a1);
    
            core.PostCheckReadMessage(__msg, RmiName_Send_UpdateExpAndLevel);
            
            if(enableNotifyCallFromStub)
            {
                string comment_ = "";
                // The trace for this call therefore holds one entry followed by a trailing comma.
                comment_ += a1.ToString() + ",";
                NotifyCallFromStub((RmiID)27113,RmiName_Send_UpdateExpAndLevel,comment_);
            }
            
            if(enableStubProfiling)
            {
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27113;
                beforeRmiSummary_.rmiName = RmiName_Send_UpdateExpAndLevel;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // a1 goes to the handler as decoded; no experience or level rules are applied at this
            // step.
            if(!Send_UpdateExpAndLevel(remote, rmiContext, a1) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_UpdateExpAndLevel);
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27113;
                afterRmiSummary_.rmiName = RmiName_Send_UpdateExpAndLevel;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    
        /// <summary>
        /// Handles RMI 27114 with four arguments and three lists, the most of any call here: a list
        /// of DropItemData, an int, a list of ItemData and a list of CostData.
        /// </summary>
        void ProcessReceivedMessage_Send_DropItemDatasFromMonsterKill_ToMe( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // Wire order is list, int, list, list. The int in the middle is read with the library
            // marshaler while the three lists use the Shared one, so adding a field means placing
            // it at the matching position on both the sending and receiving side.
            List<DropItemData> a1;	Shared.Marshaler.Read(__msg, out a1);
            int a2;
            Nettention.Proud.Marshaler.Read(__msg, out a2);
            List<ItemData> a3;	Shared.Marshaler.Read(__msg, out a3);
            List<CostData> a4;	Shared.Marshaler.Read(__msg, out a4);
    
            // The check runs once, after all four reads, not after each one.
            core.PostCheckReadMessage(__msg, RmiName_Send_DropItemDatasFromMonsterKill_ToMe);
            
            if(enableNotifyCallFromStub)
            {
                string comment_ = "";
                // Three of the four trace entries are lists and so show type names; only the int
                // in second position prints its value.
                comment_ += a1.ToString() + ",";
                comment_ += a2.ToString() + ",";
                comment_ += a3.ToString() + ",";
                comment_ += a4.ToString() + ",";
                NotifyCallFromStub((RmiID)27114,RmiName_Send_DropItemDatasFromMonsterKill_ToMe,comment_);
            }
            
            if(enableStubProfiling)
            {
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27114;
                beforeRmiSummary_.rmiName = RmiName_Send_DropItemDatasFromMonsterKill_ToMe;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // The four values are passed by position. Because a1 holds DropItemData and a3 holds
            // ItemData, the compiler rejects a swap of these two lists at the call site.
            if(!Send_DropItemDatasFromMonsterKill_ToMe(remote, rmiContext, a1, a2, a3, a4) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_DropItemDatasFromMonsterKill_ToMe);
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27114;
                afterRmiSummary_.rmiName = RmiName_Send_DropItemDatasFromMonsterKill_ToMe;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    
        /// <summary>
        /// Handles RMI 27115: an int, a list of DropItemData and a second int, in that order.
        /// </summary>
        void ProcessReceivedMessage_Send_DropItemDatasFromMonsterKill_ToArea( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            int a1;
            // Both ints have the same type, so unlike the lists, the compiler cannot catch a swap
            // between a1 and a3; their read order must match the sender's write order exactly.
            Nettention.Proud.Marshaler.Read(__msg, out a1);
            List<DropItemData> a2;	Shared.Marshaler.Read(__msg, out a2);
            int a3;
            Nettention.Proud.Marshaler.Read(__msg, out a3);
    
            core.PostCheckReadMessage(__msg, RmiName_Send_DropItemDatasFromMonsterKill_ToArea);
            
            if(enableNotifyCallFromStub)
            {
                string comment_ = "";
                comment_ += a1.ToString() + ",";
                comment_ += a2.ToString() + ",";
                // With a1 = 2 and a3 = 9, the trace is "2,", then the list's ToString text and a
                // comma, then "9,".
                comment_ += a3.ToString() + ",";
                NotifyCallFromStub((RmiID)27115,RmiName_Send_DropItemDatasFromMonsterKill_ToArea,comment_);
            }
            
            if(enableStubProfiling)
            {
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27115;
                beforeRmiSummary_.rmiName = RmiName_Send_DropItemDatasFromMonsterKill_ToArea;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // The handler receives the arguments in read order, so a1 and a3 keep their wire
            // positions.
            if(!Send_DropItemDatasFromMonsterKill_ToArea(remote, rmiContext, a1, a2, a3) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_DropItemDatasFromMonsterKill_ToArea);
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27115;
                afterRmiSummary_.rmiName = RmiName_Send_DropItemDatasFromMonsterKill_ToArea;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    
        /// <summary>
        /// Handles RMI 27116, the largest payload in this region at seven arguments: a string, two
        /// ints, a MapPoint, a list of HeroSimpleData2, a long and a final int.
        /// </summary>
        void ProcessReceivedMessage_Send_EnterDeathMatch( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            string a1;
            // The string, the ints and the long all go through the library marshaler; only
            // MapPoint and the hero list need the Shared one.
            Nettention.Proud.Marshaler.Read(__msg, out a1);
            int a2;
            Nettention.Proud.Marshaler.Read(__msg, out a2);
            int a3;
            Nettention.Proud.Marshaler.Read(__msg, out a3);
            MapPoint a4;	Shared.Marshaler.Read(__msg, out a4);
            List<HeroSimpleData2> a5;	Shared.Marshaler.Read(__msg, out a5);
            long a6;
            // a6 is the only 64-bit value in this call; reading it with a different width would
            // misalign the final int a7.
            Nettention.Proud.Marshaler.Read(__msg, out a6);
            int a7;
            Nettention.Proud.Marshaler.Read(__msg, out a7);
    
            // By this point seven reads have advanced through the message in order, and the check
            // runs once on the result.
            core.PostCheckReadMessage(__msg, RmiName_Send_EnterDeathMatch);
            
            if(enableNotifyCallFromStub)
            {
                string comment_ = "";
                comment_ += a1.ToString() + ",";
                comment_ += a2.ToString() + ",";
                comment_ += a3.ToString() + ",";
                comment_ += a4.ToString() + ",";
                comment_ += a5.ToString() + ",";
                comment_ += a6.ToString() + ",";
                // The trace holds seven comma-terminated entries in read order, so its last entry
                // is a7.
                comment_ += a7.ToString() + ",";
                NotifyCallFromStub((RmiID)27116,RmiName_Send_EnterDeathMatch,comment_);
            }
            
            if(enableStubProfiling)
            {
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27116;
                beforeRmiSummary_.rmiName = RmiName_Send_EnterDeathMatch;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // All seven values go to the handler in wire order; the handler's signature must list
            // the same types in the same positions.
            if(!Send_EnterDeathMatch(remote, rmiContext, a1, a2, a3, a4, a5, a6, a7) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_EnterDeathMatch);
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27116;
                afterRmiSummary_.rmiName = RmiName_Send_EnterDeathMatch;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    
        /// <summary>
        /// Handles RMI 27117 with six arguments. It has the same leading string and two ints as RMI
        /// 27116, then a single AI_HeroData where that call has a MapPoint and a hero list,
        /// followed by a long and an int.
        /// </summary>
        void ProcessReceivedMessage_Send_EnterDeathMatch_AI( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            string a1;
            Nettention.Proud.Marshaler.Read(__msg, out a1);
            int a2;
            Nettention.Proud.Marshaler.Read(__msg, out a2);
            int a3;
            Nettention.Proud.Marshaler.Read(__msg, out a3);
            // AI_HeroData is one structure, not a list, and is read by the Shared marshaler
            // between the second int and the long.
            AI_HeroData a4;	Shared.Marshaler.Read(__msg, out a4);
            long a5;
            // The long-then-int tail matches the end of RMI 27116, but here the values are a5 and
            // a6 because one fewer argument precedes them.
            Nettention.Proud.Marshaler.Read(__msg, out a5);
            int a6;
            Nettention.Proud.Marshaler.Read(__msg, out a6);
    
            core.PostCheckReadMessage(__msg, RmiName_Send_EnterDeathMatch_AI);
            
            if(enableNotifyCallFromStub)
            {
                string comment_ = "";
                comment_ += a1.ToString() + ",";
                comment_ += a2.ToString() + ",";
                comment_ += a3.ToString() + ",";
                comment_ += a4.ToString() + ",";
                comment_ += a5.ToString() + ",";
                comment_ += a6.ToString() + ",";
                NotifyCallFromStub((RmiID)27117,RmiName_Send_EnterDeathMatch_AI,comment_);
            }
            
            if(enableStubProfiling)
            {
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27117;
                beforeRmiSummary_.rmiName = RmiName_Send_EnterDeathMatch_AI;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // Six values are passed. The handlers for 27116 and this call are separate methods, so
            // a change to one does not carry over to the other.
            if(!Send_EnterDeathMatch_AI(remote, rmiContext, a1, a2, a3, a4, a5, a6) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_EnterDeathMatch_AI);
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27117;
                afterRmiSummary_.rmiName = RmiName_Send_EnterDeathMatch_AI;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    
        /// <summary>
        /// Handles RMI 27118: a string followed by one DeathMatchResult value.
        /// </summary>
        void ProcessReceivedMessage_Send_DeathMatch_Result( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            string a1;
            Nettention.Proud.Marshaler.Read(__msg, out a1);
            // The result structure is read right after the string, using the Shared marshaler.
            DeathMatchResult a2;	Shared.Marshaler.Read(__msg, out a2);
    
            core.PostCheckReadMessage(__msg, RmiName_Send_DeathMatch_Result);
            
            if(enableNotifyCallFromStub)
            {
                string comment_ = "";
                comment_ += a1.ToString() + ",";
                // In the trace, the string prints as its own text, followed by whatever
                // DeathMatchResult's ToString returns.
                comment_ += a2.ToString() + ",";
                NotifyCallFromStub((RmiID)27118,RmiName_Send_DeathMatch_Result,comment_);
            }
            
            if(enableStubProfiling)
            {
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27118;
                beforeRmiSummary_.rmiName = RmiName_Send_DeathMatch_Result;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // Both values reach the handler unchanged; the stub does nothing with the result
            // itself.
            if(!Send_DeathMatch_Result(remote, rmiContext, a1, a2) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_DeathMatch_Result);
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27118;
                afterRmiSummary_.rmiName = RmiName_Send_DeathMatch_Result;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    
        /// <summary>
        /// Handles RMI 27119: a long, an int and an AI_HeroData. This is the same structure type
        /// carried by RMI 27117, but here it is the last argument.
        /// </summary>
        void ProcessReceivedMessage_Res_DeathMatchAIInfo( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            long a1;
            // This call starts with a long rather than a string, so its layout differs from the
            // 27117 order even though both carry AI_HeroData.
            Nettention.Proud.Marshaler.Read(__msg, out a1);
            int a2;
            Nettention.Proud.Marshaler.Read(__msg, out a2);
            AI_HeroData a3;	Shared.Marshaler.Read(__msg, out a3);
    
            // Uses this call's own name constant, which keeps its check and profile records apart
            // from the death-match entry calls.
            core.PostCheckReadMessage(__msg, RmiName_Res_DeathMatchAIInfo);
            
            if(enableNotifyCallFromStub)
            {
                string comment_ = "";
                comment_ += a1.ToString() + ",";
                comment_ += a2.ToString() + ",";
                comment_ += a3.ToString() + ",";
                NotifyCallFromStub((RmiID)27119,RmiName_Res_DeathMatchAIInfo,comment_);
            }
            
            if(enableStubProfiling)
            {
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27119;
                beforeRmiSummary_.rmiName = RmiName_Res_DeathMatchAIInfo;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // The handler name starts with Res_, like the other Res_ calls here, but the stub
            // treats it exactly as it treats the Send_ calls.
            if(!Res_DeathMatchAIInfo(remote, rmiContext, a1, a2, a3) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Res_DeathMatchAIInfo);
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27119;
                afterRmiSummary_.rmiName = RmiName_Res_DeathMatchAIInfo;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    
        /// <summary>
        /// Handles RMI 27120: a DeathMatch_ModeState value followed by an int.
        /// </summary>
        void ProcessReceivedMessage_Send_DeathMatch_Progress_State( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // The mode state is read first, by the Shared marshaler, and only then the int, by the
            // library marshaler.
            DeathMatch_ModeState a1;	Shared.Marshaler.Read(__msg, out a1);
            int a2;
            Nettention.Proud.Marshaler.Read(__msg, out a2);
    
            core.PostCheckReadMessage(__msg, RmiName_Send_DeathMatch_Progress_State);
            
            if(enableNotifyCallFromStub)
            {
                string comment_ = "";
                // If DeathMatch_ModeState is an enum, its standard ToString gives the member name;
                // otherwise its own ToString decides the text.
                comment_ += a1.ToString() + ",";
                comment_ += a2.ToString() + ",";
                NotifyCallFromStub((RmiID)27120,RmiName_Send_DeathMatch_Progress_State,comment_);
            }
            
            if(enableStubProfiling)
            {
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27120;
                beforeRmiSummary_.rmiName = RmiName_Send_DeathMatch_Progress_State;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // The handler receives the state and the int in wire order; the state's value is not
            // checked before the call.
            if(!Send_DeathMatch_Progress_State(remote, rmiContext, a1, a2) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_DeathMatch_Progress_State);
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27120;
                afterRmiSummary_.rmiName = RmiName_Send_DeathMatch_Progress_State;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    
        /// <summary>
        /// Handles RMI 27121: a single list of CostData, the same element type that appears as the
        /// fourth argument of RMI 27114.
        /// </summary>
        void ProcessReceivedMessage_Res_UpdateChargedCosts( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // The list is the only value in the message, so nothing else is read before the
            // post-read check.
            List<CostData> a1;	Shared.Marshaler.Read(__msg, out a1);
    
            core.PostCheckReadMessage(__msg, RmiName_Res_UpdateChargedCosts);
            
            if(enableNotifyCallFromStub)
            {
                string comment_ = "";
                comment_ += a1.ToString() + ",";
                NotifyCallFromStub((RmiID)27121,RmiName_Res_UpdateChargedCosts,comment_);
            }
            
            if(enableStubProfiling)
            {
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27121;
                beforeRmiSummary_.rmiName = RmiName_Res_UpdateChargedCosts;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // Whatever list the Shared marshaler produced is handed to the handler without
            // inspection.
            if(!Res_UpdateChargedCosts(remote, rmiContext, a1) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Res_UpdateChargedCosts);
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27121;
                afterRmiSummary_.rmiName = RmiName_Res_UpdateChargedCosts;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    
        /// <summary>
        /// Handles RMI 27122: a PartyUpdateType, a list of PartyMemberData and an int.
        /// </summary>
        void ProcessReceivedMessage_Send_UpdatePartyMemberDatas( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // PartyUpdateType is read by the Shared marshaler, the same path as the lists, rather
            // than by the library marshaler used for plain ints.
            PartyUpdateType a1;	Shared.Marshaler.Read(__msg, out a1);
            List<PartyMemberData> a2;	Shared.Marshaler.Read(__msg, out a2);
            int a3;
            // The trailing int is read last; because it follows the list, its position in the
            // message depends on the list's encoded length.
            Nettention.Proud.Marshaler.Read(__msg, out a3);
    
            core.PostCheckReadMessage(__msg, RmiName_Send_UpdatePartyMemberDatas);
            
            if(enableNotifyCallFromStub)
            {
                string comment_ = "";
                comment_ += a1.ToString() + ",";
                comment_ += a2.ToString() + ",";
                comment_ += a3.ToString() + ",";
                NotifyCallFromStub((RmiID)27122,RmiName_Send_UpdatePartyMemberDatas,comment_);
            }
            
            if(enableStubProfiling)
            {
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27122;
                beforeRmiSummary_.rmiName = RmiName_Send_UpdatePartyMemberDatas;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // The three values go to the handler in read order, update type first.
            if(!Send_UpdatePartyMemberDatas(remote, rmiContext, a1, a2, a3) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_UpdatePartyMemberDatas);
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27122;
                afterRmiSummary_.rmiName = RmiName_Send_UpdatePartyMemberDatas;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    
        /// <summary>
        /// Handles RMI 27123: an Error_Party value followed by an int.
        /// </summary>
        void ProcessReceivedMessage_Res_InviteToParty( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // Error_Party is decoded by the Shared marshaler before the int, and both reads happen
            // before the post-read check.
            Error_Party a1;	Shared.Marshaler.Read(__msg, out a1);
            int a2;
            Nettention.Proud.Marshaler.Read(__msg, out a2);
    
            core.PostCheckReadMessage(__msg, RmiName_Res_InviteToParty);
            
            if(enableNotifyCallFromStub)
            {
                string comment_ = "";
                comment_ += a1.ToString() + ",";
                // The trace shows Error_Party's ToString text and then the int's value; with an
                // int of 4, the trace ends in "4,".
                comment_ += a2.ToString() + ",";
                NotifyCallFromStub((RmiID)27123,RmiName_Res_InviteToParty,comment_);
            }
            
            if(enableStubProfiling)
            {
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27123;
                beforeRmiSummary_.rmiName = RmiName_Res_InviteToParty;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // The error value and the int are passed unchanged; the stub does not branch on the
            // error value itself.
            if(!Res_InviteToParty(remote, rmiContext, a1, a2) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Res_InviteToParty);
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27123;
                afterRmiSummary_.rmiName = RmiName_Res_InviteToParty;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    
        /// <summary>
        /// Handles RMI 27124, the last in this block, whose single argument is a HeroZoneData
        /// value. It shares the invite name with RMI 27123 but has a different ID and payload.
        /// </summary>
        void ProcessReceivedMessage_Send_InviteToParty( Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa , object hostTag , Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = (Nettention.Proud.HostID) pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // A single Shared-marshaler read makes up the whole payload.
            HeroZoneData a1;	Shared.Marshaler.Read(__msg, out a1);
    
            core.PostCheckReadMessage(__msg, RmiName_Send_InviteToParty);
            
            if(enableNotifyCallFromStub)
            {
                string comment_ = "";
                comment_ += a1.ToString() + ",";
                NotifyCallFromStub((RmiID)27124,RmiName_Send_InviteToParty,comment_);
            }
            
            if(enableStubProfiling)
            {
                BeforeRmiSummary beforeRmiSummary_ = new BeforeRmiSummary();
                beforeRmiSummary_.rmiID = (Nettention.Proud.RmiID)27124;
                beforeRmiSummary_.rmiName = RmiName_Send_InviteToParty;
                beforeRmiSummary_.hostID = remote;
                beforeRmiSummary_.hostTag = hostTag;
                BeforeRmiInvocation(beforeRmiSummary_);
            }
            long beginTimeMs_=PreciseCurrentTime.GetTimeMs();
            // As with every call here, a false return leads to the not-implemented warning, and
            // the after-summary is still sent when profiling is on.
            if(!Send_InviteToParty(remote, rmiContext, a1) )
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_InviteToParty);
            }
            
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary afterRmiSummary_ = new Nettention.Proud.AfterRmiSummary();
                afterRmiSummary_.rmiID = (Nettention.Proud.RmiID)27124;
                afterRmiSummary_.rmiName = RmiName_Send_InviteToParty;
                afterRmiSummary_.hostID = remote;
                afterRmiSummary_.hostTag = hostTag;
                afterRmiSummary_.elapsedTime = PreciseCurrentTime.GetTimeMs() - beginTimeMs_;
                AfterRmiInvocation(afterRmiSummary_);
            }
        }
    #endregion
    }
}
