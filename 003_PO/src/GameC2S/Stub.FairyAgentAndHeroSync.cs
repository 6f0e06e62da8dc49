/*
 * Unpacks fifteen kinds of incoming RMI message, named for fairy evolution, agents, boss events,
 * item succession, reconnection, dynamic channel zones and hero move and jump sync, and passes
 * each unpacked argument set to the Stub handler of the same name. Every ProcessReceivedMessage_
 * method runs the same steps in the same order. It builds an RmiContext from the ReceivedMessage,
 * reads the arguments in sequence from the Message, and calls core.PostCheckReadMessage. It can
 * then report the call through NotifyCallFromStub and BeforeRmiInvocation, times the handler call,
 * warns through core when the handler returns false, and can finally report AfterRmiInvocation.
 * The only state these methods share is the static RmiID table, the two enable flags and
 * this.core; nothing carries over from one message to the next.
 */
namespace GameC2S
{
    public partial class Stub : Nettention.Proud.RmiStub
    {
        /// <summary>
        /// One RmiID per handler below, running consecutively from 26163 to 26177. Each handler
        /// uses its own ID to label its NotifyCallFromStub call and both profiling summaries. The
        /// name passed alongside is always "", so the ID is the only thing in those reports that
        /// tells one call from another.
        /// </summary>
        static readonly Nettention.Proud.RmiID RmiID_Req_EvolutionFairy = (Nettention.Proud.RmiID)26163;
        static readonly Nettention.Proud.RmiID RmiID_Req_AgentDatas = (Nettention.Proud.RmiID)26164;
        static readonly Nettention.Proud.RmiID RmiID_Req_StartAgent = (Nettention.Proud.RmiID)26165;
        static readonly Nettention.Proud.RmiID RmiID_Req_RewardAgent = (Nettention.Proud.RmiID)26166;
        static readonly Nettention.Proud.RmiID RmiID_Req_BossEvents = (Nettention.Proud.RmiID)26167;
        static readonly Nettention.Proud.RmiID RmiID_Req_SuccessionItem = (Nettention.Proud.RmiID)26168;
        static readonly Nettention.Proud.RmiID RmiID_Req_SuccessionExtraItem = (Nettention.Proud.RmiID)26169;
        /// <summary>
        /// The IDs for the connection-related calls continue the same consecutive run as the fairy,
        /// agent and succession IDs above.
        /// </summary>
        static readonly Nettention.Proud.RmiID RmiID_Send_ReConnectionRequest = (Nettention.Proud.RmiID)26170;
        static readonly Nettention.Proud.RmiID RmiID_Send_ReqInfoOfDynamicChannelZones = (Nettention.Proud.RmiID)26171;
        /// <summary>
        /// The five HeroSyncData IDs after Prepare (MoveStart to JumpStop) label handlers that read
        /// the same three leading fields, followed by one Shared struct.
        /// </summary>
        static readonly Nettention.Proud.RmiID RmiID_Sync_HeroSyncData_Prepare = (Nettention.Proud.RmiID)26172;
        static readonly Nettention.Proud.RmiID RmiID_Sync_HeroSyncData_MoveStart = (Nettention.Proud.RmiID)26173;
        static readonly Nettention.Proud.RmiID RmiID_Sync_HeroSyncData_Move = (Nettention.Proud.RmiID)26174;
        static readonly Nettention.Proud.RmiID RmiID_Sync_HeroSyncData_MoveStop = (Nettention.Proud.RmiID)26175;
        static readonly Nettention.Proud.RmiID RmiID_Sync_HeroSyncData_JumpStart = (Nettention.Proud.RmiID)26176;
        static readonly Nettention.Proud.RmiID RmiID_Sync_HeroSyncData_JumpStop = (Nettention.Proud.RmiID)26177;

        /// <summary>
        /// Handles the message that carries a single long, evoFairyNo, and forwards it to
        /// Req_EvolutionFairy. Its step order is the template that every other method in this file
        /// repeats.
        /// </summary>
        void ProcessReceivedMessage_Req_EvolutionFairy(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            // The context is copied field by field from pa: sender host, relay flag, encryption
            // and compression mode, together with the caller's hostTag. The handler therefore sees
            // how the message arrived without receiving pa itself.
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // Arguments are read in the order they sit in the message body, so this one read
            // consumes the first eight bytes' worth of long that Marshaler encodes. Adding,
            // removing or reordering a read here shifts every later read and must be matched on
            // the sending side.
            long evoFairyNo;
            Nettention.Proud.Marshaler.Read(__msg, out evoFairyNo);
            // Called only after every argument has been read, so core gets the message in its
            // fully consumed state. The empty string is passed as the RMI name here and in every
            // other handler.
            this.core.PostCheckReadMessage(__msg,"");
            // The debug string is built only when notification is enabled, which avoids the string
            // concatenation on the normal path. Each argument is appended followed by a comma; for
            // evoFairyNo = 42 the string is "42,".
            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr+=evoFairyNo.ToString()+",";
                NotifyCallFromStub(RmiID_Req_EvolutionFairy, "", debugStr);
            }
            // The before-summary reports remote, the HostID parameter, not rmiContext.sentFrom,
            // which comes from pa. The two reach the hooks through separate paths.
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Req_EvolutionFairy;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            // The start time is taken whether or not profiling is on, so the elapsed time covers
            // only the handler call. The notification and before-hook have already run by this
            // point and are not included.
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler gets remote, the context and the unpacked arguments. The cast to HostID
            // leaves remote as it is because it already has that type. A false return is the only
            // result this method acts on.
            if (!this.Req_EvolutionFairy((Nettention.Proud.HostID) remote, rmiContext, evoFairyNo))
            {
                // On a false return the call is not retried or rejected; core just shows a
                // warning, and the profiling step below still runs.
                this.core.ShowNotImplementedRmiWarning("");
            }
            // The flag is read again here rather than remembered from the before-hook. If it
            // changes while the handler runs, one summary can be reported without the other.
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Req_EvolutionFairy;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                // Elapsed time is the difference of two GetTimeMs readings in the units that
                // method returns; readings of 5000 before and 5007 after give 7.
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }

        /// <summary>
        /// Handles a message with no arguments and calls Req_AgentDatas with only the host and
        /// context.
        /// </summary>
        void ProcessReceivedMessage_Req_AgentDatas(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // With nothing to read, PostCheckReadMessage is the first step after the context is
            // built, and it sees the message exactly as it arrived.
            this.core.PostCheckReadMessage(__msg,"");
            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                // debugStr stays "" here because there are no arguments to append.
                NotifyCallFromStub(RmiID_Req_AgentDatas, "", debugStr);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Req_AgentDatas;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler call differs from the one-argument handlers only by having no trailing
            // arguments; the false-result warning and timing are unchanged.
            if (!this.Req_AgentDatas((Nettention.Proud.HostID) remote, rmiContext))
            {
                this.core.ShowNotImplementedRmiWarning("");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Req_AgentDatas;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }

        /// <summary>
        /// Reads one byte, agentIndex, and forwards it to Req_StartAgent. Req_RewardAgent below has
        /// the same shape, differing only in the RmiID and the handler it calls.
        /// </summary>
        void ProcessReceivedMessage_Req_StartAgent(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // agentIndex is a byte, so whatever the sender put there arrives as a value from 0 to
            // 255. No range check is made here, and any narrower limit is left to the handler.
            byte agentIndex;
            Nettention.Proud.Marshaler.Read(__msg, out agentIndex);
            this.core.PostCheckReadMessage(__msg,"");
            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                // byte.ToString gives plain digits, so agentIndex 3 yields the debug string "3,".
                debugStr+=agentIndex.ToString()+",";
                NotifyCallFromStub(RmiID_Req_StartAgent, "", debugStr);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Req_StartAgent;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler's bool result decides whether core shows the not-implemented warning.
            // The byte is passed through unchanged.
            if (!this.Req_StartAgent((Nettention.Proud.HostID) remote, rmiContext, agentIndex))
            {
                this.core.ShowNotImplementedRmiWarning("");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Req_StartAgent;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }

        /// <summary>
        /// Same wire layout as the start-agent message, a single byte agentIndex, but reported
        /// under RmiID_Req_RewardAgent and dispatched to Req_RewardAgent.
        /// </summary>
        void ProcessReceivedMessage_Req_RewardAgent(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // The byte read must stay first and alone so that the read lines up with the single
            // field the sender writes.
            byte agentIndex;
            Nettention.Proud.Marshaler.Read(__msg, out agentIndex);
            this.core.PostCheckReadMessage(__msg,"");
            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr+=agentIndex.ToString()+",";
                NotifyCallFromStub(RmiID_Req_RewardAgent, "", debugStr);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Req_RewardAgent;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!this.Req_RewardAgent((Nettention.Proud.HostID) remote, rmiContext, agentIndex))
            {
                // As in every handler, a false result only triggers the warning and does not skip
                // the after-profiling step.
                this.core.ShowNotImplementedRmiWarning("");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Req_RewardAgent;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }

        /// <summary>
        /// Reads a byte eventMode followed by a List&lt;int&gt; and passes both to Req_BossEvents.
        /// It is the first handler here that mixes the two marshalers.
        /// </summary>
        void ProcessReceivedMessage_Req_BossEvents(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // eventMode is read with the Proud marshaler as a byte. It must come before the list
            // because both reads advance the same message cursor.
            byte eventMode;
            Nettention.Proud.Marshaler.Read(__msg, out eventMode);
            // The list is read with Shared.Marshaler, which supplies overloads for types beyond
            // the Proud primitives. It continues from wherever the byte read left the cursor.
            System.Collections.Generic.List<int> eventInts;
            Shared.Marshaler.Read(__msg, out eventInts);
            this.core.PostCheckReadMessage(__msg,"");
            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr+=eventMode.ToString()+",";
                // The list is appended through its own ToString, as the other arguments are; how
                // that renders depends on List<int>'s ToString rather than on the elements.
                debugStr+=eventInts.ToString()+",";
                NotifyCallFromStub(RmiID_Req_BossEvents, "", debugStr);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Req_BossEvents;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // eventMode and eventInts reach the handler in the same order they were read.
            if (!this.Req_BossEvents((Nettention.Proud.HostID) remote, rmiContext, eventMode, eventInts))
            {
                this.core.ShowNotImplementedRmiWarning("");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Req_BossEvents;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }

        /// <summary>
        /// Reads two longs and a bool, fairy, itemNo and isWindows, and forwards them to
        /// Req_SuccessionItem.
        /// </summary>
        void ProcessReceivedMessage_Req_SuccessionItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // The three reads follow the wire order fairy, itemNo, isWindows. Swapping the two
            // long reads would still parse without complaint but hand the handler each value in
            // the other's place, since both are longs.
            long fairy;
            Nettention.Proud.Marshaler.Read(__msg, out fairy);
            long itemNo;
            Nettention.Proud.Marshaler.Read(__msg, out itemNo);
            bool isWindows;
            Nettention.Proud.Marshaler.Read(__msg, out isWindows);
            this.core.PostCheckReadMessage(__msg,"");
            if (enableNotifyCallFromStub)
            {
                // bool.ToString renders as "True" or "False". With fairy 10, itemNo 20 and
                // isWindows true, the debug string is "10,20,True,".
                string debugStr = "";
                debugStr+=fairy.ToString()+",";
                debugStr+=itemNo.ToString()+",";
                debugStr+=isWindows.ToString()+",";
                NotifyCallFromStub(RmiID_Req_SuccessionItem, "", debugStr);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Req_SuccessionItem;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The arguments go to the handler in the order they were read, after the host and
            // context.
            if (!this.Req_SuccessionItem((Nettention.Proud.HostID) remote, rmiContext, fairy, itemNo, isWindows))
            {
                this.core.ShowNotImplementedRmiWarning("");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Req_SuccessionItem;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }

        /// <summary>
        /// Extends the succession layout with two more bools, isExtraItem and isCubeItem, read
        /// after the same fairy, itemNo and isWindows fields. All five go to
        /// Req_SuccessionExtraItem.
        /// </summary>
        void ProcessReceivedMessage_Req_SuccessionExtraItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            long fairy;
            Nettention.Proud.Marshaler.Read(__msg, out fairy);
            long itemNo;
            Nettention.Proud.Marshaler.Read(__msg, out itemNo);
            bool isWindows;
            Nettention.Proud.Marshaler.Read(__msg, out isWindows);
            // The two extra bools come after isWindows. The first three reads therefore line up
            // exactly with the plain succession message, and only the tail differs.
            bool isExtraItem;
            Nettention.Proud.Marshaler.Read(__msg, out isExtraItem);
            bool isCubeItem;
            Nettention.Proud.Marshaler.Read(__msg, out isCubeItem);
            // PostCheckReadMessage comes after all five reads; if it ran earlier, core would see
            // the message only partly consumed.
            this.core.PostCheckReadMessage(__msg,"");
            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr+=fairy.ToString()+",";
                debugStr+=itemNo.ToString()+",";
                debugStr+=isWindows.ToString()+",";
                debugStr+=isExtraItem.ToString()+",";
                // All five values are appended; for fairy 1, itemNo 2 and flags true, false, true,
                // false the string is "1,2,True,False,True,".
                debugStr+=isCubeItem.ToString()+",";
                NotifyCallFromStub(RmiID_Req_SuccessionExtraItem, "", debugStr);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Req_SuccessionExtraItem;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!this.Req_SuccessionExtraItem((Nettention.Proud.HostID) remote, rmiContext, fairy, itemNo, isWindows, isExtraItem, isCubeItem))
            {
                this.core.ShowNotImplementedRmiWarning("");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Req_SuccessionExtraItem;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }

        /// <summary>
        /// Reads a single long named time and passes it to Send_ReConnectionRequest. The value is
        /// handed on unchanged; this method does not interpret or compare it.
        /// </summary>
        void ProcessReceivedMessage_Send_ReConnectionRequest(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // time is read as a long in the same way as evoFairyNo, so any value the sender wrote,
            // including negative ones, comes through unchanged.
            long time;
            Nettention.Proud.Marshaler.Read(__msg, out time);
            this.core.PostCheckReadMessage(__msg,"");
            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr+=time.ToString()+",";
                NotifyCallFromStub(RmiID_Send_ReConnectionRequest, "", debugStr);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Send_ReConnectionRequest;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The Send_ prefix changes nothing in how the message is handled: it is dispatched and
            // timed like every Req_ handler.
            if (!this.Send_ReConnectionRequest((Nettention.Proud.HostID) remote, rmiContext, time))
            {
                this.core.ShowNotImplementedRmiWarning("");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Send_ReConnectionRequest;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }

        /// <summary>
        /// Takes no arguments and calls Send_ReqInfoOfDynamicChannelZones with only the host and
        /// context, in the same way as Req_AgentDatas.
        /// </summary>
        void ProcessReceivedMessage_Send_ReqInfoOfDynamicChannelZones(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // No reads precede this call because the message has no body to unpack.
            this.core.PostCheckReadMessage(__msg,"");
            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                NotifyCallFromStub(RmiID_Send_ReqInfoOfDynamicChannelZones, "", debugStr);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Send_ReqInfoOfDynamicChannelZones;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Even without arguments, the call is timed and a false result still produces the
            // not-implemented warning.
            if (!this.Send_ReqInfoOfDynamicChannelZones((Nettention.Proud.HostID) remote, rmiContext))
            {
                this.core.ShowNotImplementedRmiWarning("");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Send_ReqInfoOfDynamicChannelZones;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }

        /// <summary>
        /// Reads viewSequence as a uint, frameNum as a ulong, frameZip as an int and a
        /// Shared.SyncPrepare named sendWork, then hands all four to Sync_HeroSyncData_Prepare.
        /// </summary>
        void ProcessReceivedMessage_Sync_HeroSyncData_Prepare(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // The three numeric reads have different widths, uint, ulong and int. Each read must
            // keep its declared type or the cursor moves by the wrong amount for the next field.
            uint viewSequence;
            Nettention.Proud.Marshaler.Read(__msg, out viewSequence);
            ulong frameNum;
            Nettention.Proud.Marshaler.Read(__msg, out frameNum);
            int frameZip;
            Nettention.Proud.Marshaler.Read(__msg, out frameZip);
            // The struct is read last, by Shared.Marshaler, after the three Proud primitives.
            Shared.SyncPrepare sendWork;
            Shared.Marshaler.Read(__msg, out sendWork);
            this.core.PostCheckReadMessage(__msg,"");
            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr+=viewSequence.ToString()+",";
                debugStr+=frameNum.ToString()+",";
                debugStr+=frameZip.ToString()+",";
                // sendWork is rendered by whatever ToString SyncPrepare provides.
                debugStr+=sendWork.ToString()+",";
                NotifyCallFromStub(RmiID_Sync_HeroSyncData_Prepare, "", debugStr);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Sync_HeroSyncData_Prepare;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The four values go to the handler in read order. The second and third parameters
            // here are called frameNum and frameZip, while the later sync handlers use
            // serverFrameNum and controlFrameNum.
            if (!this.Sync_HeroSyncData_Prepare((Nettention.Proud.HostID) remote, rmiContext, viewSequence, frameNum, frameZip, sendWork))
            {
                this.core.ShowNotImplementedRmiWarning("");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Sync_HeroSyncData_Prepare;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }

        /// <summary>
        /// Same three leading fields as Prepare, followed by a Shared.SyncMoveStart, dispatched to
        /// Sync_HeroSyncData_MoveStart.
        /// </summary>
        void ProcessReceivedMessage_Sync_HeroSyncData_MoveStart(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // viewSequence, serverFrameNum and controlFrameNum use the same types, uint, ulong and
            // int, and the same order in all five move and jump handlers. Only the final struct
            // read differs between them.
            uint viewSequence;
            Nettention.Proud.Marshaler.Read(__msg, out viewSequence);
            ulong serverFrameNum;
            Nettention.Proud.Marshaler.Read(__msg, out serverFrameNum);
            int controlFrameNum;
            Nettention.Proud.Marshaler.Read(__msg, out controlFrameNum);
            // The struct type here must match what the sender wrote for this RmiID, because
            // Shared.Marshaler picks its read by the out parameter's type.
            Shared.SyncMoveStart moveStartSend;
            Shared.Marshaler.Read(__msg, out moveStartSend);
            this.core.PostCheckReadMessage(__msg,"");
            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr+=viewSequence.ToString()+",";
                debugStr+=serverFrameNum.ToString()+",";
                debugStr+=controlFrameNum.ToString()+",";
                debugStr+=moveStartSend.ToString()+",";
                NotifyCallFromStub(RmiID_Sync_HeroSyncData_MoveStart, "", debugStr);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Sync_HeroSyncData_MoveStart;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // A false result from the handler leads to the not-implemented warning, as in every
            // handler here.
            if (!this.Sync_HeroSyncData_MoveStart((Nettention.Proud.HostID) remote, rmiContext, viewSequence, serverFrameNum, controlFrameNum, moveStartSend))
            {
                this.core.ShowNotImplementedRmiWarning("");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Sync_HeroSyncData_MoveStart;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }

        /// <summary>
        /// Reads the shared three-field header and a Shared.SyncMove, then calls
        /// Sync_HeroSyncData_Move.
        /// </summary>
        void ProcessReceivedMessage_Sync_HeroSyncData_Move(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            uint viewSequence;
            Nettention.Proud.Marshaler.Read(__msg, out viewSequence);
            ulong serverFrameNum;
            Nettention.Proud.Marshaler.Read(__msg, out serverFrameNum);
            int controlFrameNum;
            Nettention.Proud.Marshaler.Read(__msg, out controlFrameNum);
            // moveSendEx is the only field that sets this message apart from MoveStart and
            // MoveStop at the read level.
            Shared.SyncMove moveSendEx;
            Shared.Marshaler.Read(__msg, out moveSendEx);
            this.core.PostCheckReadMessage(__msg,"");
            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr+=viewSequence.ToString()+",";
                debugStr+=serverFrameNum.ToString()+",";
                debugStr+=controlFrameNum.ToString()+",";
                debugStr+=moveSendEx.ToString()+",";
                NotifyCallFromStub(RmiID_Sync_HeroSyncData_Move, "", debugStr);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Sync_HeroSyncData_Move;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Timing starts just before this call, so elapsed time reflects only the handler and
            // not the reads or debug formatting.
            if (!this.Sync_HeroSyncData_Move((Nettention.Proud.HostID) remote, rmiContext, viewSequence, serverFrameNum, controlFrameNum, moveSendEx))
            {
                this.core.ShowNotImplementedRmiWarning("");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Sync_HeroSyncData_Move;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }

        /// <summary>
        /// Reads the shared header and a Shared.SyncMoveStop, then calls
        /// Sync_HeroSyncData_MoveStop.
        /// </summary>
        void ProcessReceivedMessage_Sync_HeroSyncData_MoveStop(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            uint viewSequence;
            Nettention.Proud.Marshaler.Read(__msg, out viewSequence);
            ulong serverFrameNum;
            Nettention.Proud.Marshaler.Read(__msg, out serverFrameNum);
            int controlFrameNum;
            Nettention.Proud.Marshaler.Read(__msg, out controlFrameNum);
            // The stop struct is read after controlFrameNum, following the same order as the other
            // move handlers.
            Shared.SyncMoveStop moveStopSend;
            Shared.Marshaler.Read(__msg, out moveStopSend);
            this.core.PostCheckReadMessage(__msg,"");
            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr+=viewSequence.ToString()+",";
                debugStr+=serverFrameNum.ToString()+",";
                debugStr+=controlFrameNum.ToString()+",";
                debugStr+=moveStopSend.ToString()+",";
                NotifyCallFromStub(RmiID_Sync_HeroSyncData_MoveStop, "", debugStr);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Sync_HeroSyncData_MoveStop;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!this.Sync_HeroSyncData_MoveStop((Nettention.Proud.HostID) remote, rmiContext, viewSequence, serverFrameNum, controlFrameNum, moveStopSend))
            {
                this.core.ShowNotImplementedRmiWarning("");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Sync_HeroSyncData_MoveStop;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }

        /// <summary>
        /// Reads the shared header and a Shared.SyncJumpStart, then calls
        /// Sync_HeroSyncData_JumpStart.
        /// </summary>
        void ProcessReceivedMessage_Sync_HeroSyncData_JumpStart(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            uint viewSequence;
            Nettention.Proud.Marshaler.Read(__msg, out viewSequence);
            ulong serverFrameNum;
            Nettention.Proud.Marshaler.Read(__msg, out serverFrameNum);
            int controlFrameNum;
            Nettention.Proud.Marshaler.Read(__msg, out controlFrameNum);
            // As in the move handlers, the struct read comes last, so the three header reads must
            // complete first.
            Shared.SyncJumpStart jumpStartSend;
            Shared.Marshaler.Read(__msg, out jumpStartSend);
            this.core.PostCheckReadMessage(__msg,"");
            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr+=viewSequence.ToString()+",";
                debugStr+=serverFrameNum.ToString()+",";
                debugStr+=controlFrameNum.ToString()+",";
                debugStr+=jumpStartSend.ToString()+",";
                NotifyCallFromStub(RmiID_Sync_HeroSyncData_JumpStart, "", debugStr);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Sync_HeroSyncData_JumpStart;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!this.Sync_HeroSyncData_JumpStart((Nettention.Proud.HostID) remote, rmiContext, viewSequence, serverFrameNum, controlFrameNum, jumpStartSend))
            {
                this.core.ShowNotImplementedRmiWarning("");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Sync_HeroSyncData_JumpStart;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }

        /// <summary>
        /// Reads the shared header and a Shared.SyncJumpStop, then calls
        /// Sync_HeroSyncData_JumpStop. It is the last of the fifteen handlers.
        /// </summary>
        void ProcessReceivedMessage_Sync_HeroSyncData_JumpStop(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            uint viewSequence;
            Nettention.Proud.Marshaler.Read(__msg, out viewSequence);
            ulong serverFrameNum;
            Nettention.Proud.Marshaler.Read(__msg, out serverFrameNum);
            int controlFrameNum;
            Nettention.Proud.Marshaler.Read(__msg, out controlFrameNum);
            // jumpStopSend is read after the header, matching the other sync handlers so that one
            // sender layout serves all five apart from the struct.
            Shared.SyncJumpStop jumpStopSend;
            Shared.Marshaler.Read(__msg, out jumpStopSend);
            this.core.PostCheckReadMessage(__msg,"");
            if (enableNotifyCallFromStub)
            {
                string debugStr = "";
                debugStr+=viewSequence.ToString()+",";
                debugStr+=serverFrameNum.ToString()+",";
                debugStr+=controlFrameNum.ToString()+",";
                debugStr+=jumpStopSend.ToString()+",";
                NotifyCallFromStub(RmiID_Sync_HeroSyncData_JumpStop, "", debugStr);
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary a=new Nettention.Proud.BeforeRmiSummary();
                a.rmiID = RmiID_Sync_HeroSyncData_JumpStop;
                a.rmiName = "";
                a.hostID = remote;
                a.hostTag = hostTag;
                this.BeforeRmiInvocation(a);
            }
            long __stubBeginTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // As with every handler above, the result only decides whether core warns, and the
            // after-profiling step runs either way.
            if (!this.Sync_HeroSyncData_JumpStop((Nettention.Proud.HostID) remote, rmiContext, viewSequence, serverFrameNum, controlFrameNum, jumpStopSend))
            {
                this.core.ShowNotImplementedRmiWarning("");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stubProfileInfo=new Nettention.Proud.AfterRmiSummary();
                __stubProfileInfo.rmiID = RmiID_Sync_HeroSyncData_JumpStop;
                __stubProfileInfo.rmiName = "";
                __stubProfileInfo.hostID = remote;
                __stubProfileInfo.hostTag = hostTag;
                __stubProfileInfo.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubBeginTime;
                this.AfterRmiInvocation(__stubProfileInfo);
            }
        }
    }
}
