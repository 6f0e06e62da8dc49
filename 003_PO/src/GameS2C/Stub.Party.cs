/*
 * Turns incoming party messages into calls on handler methods of the Stub class, with one private
 * ProcessReceivedMessage_ method per message type. Every one of those methods follows the same
 * path. It copies the sender's delivery details into a new RmiContext, reads the arguments out of
 * the message in a fixed order and lets the core check the read. It then optionally logs the
 * arguments through NotifyCallFromStub, optionally wraps the handler call in before and after
 * profiling callbacks, and finally calls the handler with the remote host ID, the context and the
 * arguments. The enableNotifyCallFromStub and enableStubProfiling flags and base.core are shared
 * by all fifteen methods.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace GameS2C
{
    public partial class Stub : RmiStub 
    {

        /// <summary>
        /// Message IDs for the fifteen handlers below, running consecutively from 27125 to 27139.
        /// Each handler passes its own ID to NotifyCallFromStub and to both profiling summaries, so
        /// a peer sending these messages has to use the same number for the same argument layout.
        /// </summary>
        private const RmiID RmiId_Res_JoinToParty = (RmiID)27125;
        private const RmiID RmiId_Send_JoinToParty = (RmiID)27126;
        private const RmiID RmiId_Res_RefuseToParty = (RmiID)27127;
        private const RmiID RmiId_Send_RefuseToParty = (RmiID)27128;
        private const RmiID RmiId_Res_AcceptToParty = (RmiID)27129;
        private const RmiID RmiId_Res_LeaveFromParty = (RmiID)27130;
        private const RmiID RmiId_Res_TurnOverPartyOwner = (RmiID)27131;
        private const RmiID RmiId_Res_ExpelFromParty = (RmiID)27132;
        private const RmiID RmiId_Res_GetRecommendPartyHero = (RmiID)27133;
        private const RmiID RmiId_Res_FindPartyHeroByName = (RmiID)27134;
        private const RmiID RmiId_Res_GetRecommendParty = (RmiID)27135;
        private const RmiID RmiId_Res_GetRecommendPartyByComment = (RmiID)27136;
        private const RmiID RmiId_Res_PartySetting = (RmiID)27137;
        private const RmiID RmiId_Send_PartySettingData = (RmiID)27138;
        private const RmiID RmiId_Send_SyncPartyMember = (RmiID)27139;

        /// <summary>
        /// Handles Res_JoinToParty, whose payload is a single Shared.Error_Party value. That value
        /// is passed to Res_JoinToParty together with the remote host ID and the context built
        /// here.
        /// </summary>
        private void ProcessReceivedMessage_Res_JoinToParty(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            // A fresh context is built for each message, so nothing carries over between calls.
            // The handler can see who sent the message, whether it came by relay, the host tag
            // given to this dispatch, and the encryption and compression modes it arrived with.
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            // sentFrom is taken from the received message's RemoteHostID, while the separate
            // remote parameter is what is passed to the handler and recorded in the profiling
            // summaries.
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Party error;
            // Arguments must be read in the order the sender wrote them. Project types such as
            // Error_Party go through Shared.Marshaler, while built-in types like bool, byte,
            // string and the integer types go through Nettention.Proud.Marshaler.
            Shared.Marshaler.Read(__msg, out error);
            // Runs only after the last argument has been read, so the core's check sees the read
            // position at the end of the payload. It also comes before any logging or handler
            // call.
            base.core.PostCheckReadMessage(__msg, "");
            // When stub call logging is on, the arguments are joined into one string, each
            // followed by a comma. For a single error value E the text is "E,", and the second
            // argument to NotifyCallFromStub is always an empty string in these handlers.
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                str = str + error.ToString() + ",";
                NotifyCallFromStub(RmiId_Res_JoinToParty, "", str);
            }

            // Starts at 0 so it is definitely assigned. It only gets a real time when profiling is
            // on, and it is only read under the same flag after the handler returns.
            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Res_JoinToParty;
                __stub_bs.rmiName = "Res_JoinToParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                // BeforeRmiInvocation is called before the clock is read, so the time spent in
                // that callback is not counted in elapsedTime.
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // The handler's bool result only decides whether a not-implemented warning is shown. A
            // false return does not skip the after-profiling summary that follows.
            if (!Res_JoinToParty(remote,rmiContext , error ))
            {
                base.core.ShowNotImplementedRmiWarning("Res_JoinToParty");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Res_JoinToParty;
                __stub_bs.rmiName = "Res_JoinToParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                // elapsedTime is the difference of two millisecond readings, so a start of 1000
                // and an end of 1012 give 12. It covers the handler call plus any warning, but not
                // the argument reading or logging that happened before the clock started.
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                // AfterRmiInvocation runs after elapsedTime is fixed, so its own cost is not
                // included.
                AfterRmiInvocation(__stub_bs); 
            }
        }

        /// <summary>
        /// Handles Send_JoinToParty, whose payload is one Shared.HeroZoneData value. Unlike the
        /// Res_ handlers in this file, it has no Error_Party in front, so the payload starts
        /// directly with HeroZoneData.
        /// </summary>
        private void ProcessReceivedMessage_Send_JoinToParty(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.HeroZoneData heroZoneData;
            // HeroZoneData is a project type, so it is read through Shared.Marshaler like
            // Error_Party.
            Shared.Marshaler.Read(__msg, out heroZoneData);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                // The logged text is whatever HeroZoneData.ToString returns, followed by a comma.
                str = str + heroZoneData.ToString() + ",";
                NotifyCallFromStub(RmiId_Send_JoinToParty, "", str);
            }

            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Send_JoinToParty;
                __stub_bs.rmiName = "Send_JoinToParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // On a false return the warning names Send_JoinToParty, the same text used as rmiName
            // in both summaries, so log and profiling entries for this message can be matched up.
            if (!Send_JoinToParty(remote,rmiContext , heroZoneData ))
            {
                base.core.ShowNotImplementedRmiWarning("Send_JoinToParty");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Send_JoinToParty;
                __stub_bs.rmiName = "Send_JoinToParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                AfterRmiInvocation(__stub_bs); 
            }
        }

        /// <summary>
        /// Handles Res_RefuseToParty, whose payload is an Error_Party, then a bool, then a byte,
        /// read in that order.
        /// </summary>
        private void ProcessReceivedMessage_Res_RefuseToParty(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Party error;
            Shared.Marshaler.Read(__msg, out error);
            System.Boolean flag;
            // The bool and byte come after the error value. If they are read in a different order
            // than they were written, every later field is taken from the wrong place in the
            // payload.
            Nettention.Proud.Marshaler.Read(__msg, out flag);
            System.Byte option;
            Nettention.Proud.Marshaler.Read(__msg, out option);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                // As a worked example, error E, flag true and option 2 give the logged text
                // "E,True,2,", because bool.ToString yields True or False and byte.ToString yields
                // its decimal value.
                str = str + error.ToString() + ",";
                str = str + flag.ToString() + ",";
                str = str + option.ToString() + ",";
                NotifyCallFromStub(RmiId_Res_RefuseToParty, "", str);
            }

            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Res_RefuseToParty;
                __stub_bs.rmiName = "Res_RefuseToParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // The arguments are passed to Res_RefuseToParty in the same order they were read,
            // after remote and rmiContext.
            if (!Res_RefuseToParty(remote,rmiContext , error , flag , option ))
            {
                base.core.ShowNotImplementedRmiWarning("Res_RefuseToParty");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Res_RefuseToParty;
                __stub_bs.rmiName = "Res_RefuseToParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                AfterRmiInvocation(__stub_bs); 
            }
        }

        /// <summary>
        /// Handles Send_RefuseToParty, whose payload is a bool, a byte and a string, with no error
        /// value. Unlike Res_RefuseToParty, which starts with an Error_Party, the bool comes first
        /// here and a name string is added at the end.
        /// </summary>
        private void ProcessReceivedMessage_Send_RefuseToParty(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Boolean flag;
            Nettention.Proud.Marshaler.Read(__msg, out flag);
            System.Byte option;
            Nettention.Proud.Marshaler.Read(__msg, out option);
            System.String name;
            // The string is the last field read, so the check on the next line runs once the name
            // has been consumed.
            Nettention.Proud.Marshaler.Read(__msg, out name);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                str = str + flag.ToString() + ",";
                str = str + option.ToString() + ",";
                // With flag false, option 0 and name N, the logged text is "False,0,N,".
                str = str + name.ToString() + ",";
                NotifyCallFromStub(RmiId_Send_RefuseToParty, "", str);
            }

            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Send_RefuseToParty;
                __stub_bs.rmiName = "Send_RefuseToParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // flag, option and name are handed to Send_RefuseToParty in read order.
            if (!Send_RefuseToParty(remote,rmiContext , flag , option , name ))
            {
                base.core.ShowNotImplementedRmiWarning("Send_RefuseToParty");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Send_RefuseToParty;
                __stub_bs.rmiName = "Send_RefuseToParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                AfterRmiInvocation(__stub_bs); 
            }
        }

        /// <summary>
        /// Handles Res_AcceptToParty, whose payload is an Error_Party followed by two bools named
        /// firstFlag and secondFlag.
        /// </summary>
        private void ProcessReceivedMessage_Res_AcceptToParty(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Party error;
            Shared.Marshaler.Read(__msg, out error);
            System.Boolean firstFlag;
            Nettention.Proud.Marshaler.Read(__msg, out firstFlag);
            System.Boolean secondFlag;
            // The two bools are told apart only by position. The first one read becomes firstFlag
            // and the second becomes secondFlag, and they reach the handler in that order.
            Nettention.Proud.Marshaler.Read(__msg, out secondFlag);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                str = str + error.ToString() + ",";
                // With error E, firstFlag true and secondFlag false, the logged text is
                // "E,True,False,".
                str = str + firstFlag.ToString() + ",";
                str = str + secondFlag.ToString() + ",";
                NotifyCallFromStub(RmiId_Res_AcceptToParty, "", str);
            }

            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Res_AcceptToParty;
                __stub_bs.rmiName = "Res_AcceptToParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // If a handler swapped the meaning of the two flags, nothing here would detect it,
            // because only their order carries the difference.
            if (!Res_AcceptToParty(remote,rmiContext , error , firstFlag , secondFlag ))
            {
                base.core.ShowNotImplementedRmiWarning("Res_AcceptToParty");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Res_AcceptToParty;
                __stub_bs.rmiName = "Res_AcceptToParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                AfterRmiInvocation(__stub_bs); 
            }
        }

        /// <summary>
        /// Handles Res_LeaveFromParty, whose payload is only an Error_Party. Res_JoinToParty,
        /// Res_TurnOverPartyOwner, Res_ExpelFromParty and Res_PartySetting use the same
        /// single-value layout.
        /// </summary>
        private void ProcessReceivedMessage_Res_LeaveFromParty(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Party error;
            Shared.Marshaler.Read(__msg, out error);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                str = str + error.ToString() + ",";
                // The ID passed here is what lets logs tell this message apart from the other
                // error-only results that share its layout.
                NotifyCallFromStub(RmiId_Res_LeaveFromParty, "", str);
            }

            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Res_LeaveFromParty;
                __stub_bs.rmiName = "Res_LeaveFromParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // The context and error are passed as is. The handler's return value matters only for
            // the warning below.
            if (!Res_LeaveFromParty(remote,rmiContext , error ))
            {
                base.core.ShowNotImplementedRmiWarning("Res_LeaveFromParty");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Res_LeaveFromParty;
                __stub_bs.rmiName = "Res_LeaveFromParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                AfterRmiInvocation(__stub_bs); 
            }
        }

        /// <summary>
        /// Handles Res_TurnOverPartyOwner by reading one Error_Party and handing it to
        /// Res_TurnOverPartyOwner.
        /// </summary>
        private void ProcessReceivedMessage_Res_TurnOverPartyOwner(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Party error;
            Shared.Marshaler.Read(__msg, out error);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                str = str + error.ToString() + ",";
                NotifyCallFromStub(RmiId_Res_TurnOverPartyOwner, "", str);
            }

            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Res_TurnOverPartyOwner;
                __stub_bs.rmiName = "Res_TurnOverPartyOwner";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // The rmiName strings in both summaries and the warning text all read
            // Res_TurnOverPartyOwner, so entries for this message line up across logging and
            // profiling.
            if (!Res_TurnOverPartyOwner(remote,rmiContext , error ))
            {
                base.core.ShowNotImplementedRmiWarning("Res_TurnOverPartyOwner");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Res_TurnOverPartyOwner;
                __stub_bs.rmiName = "Res_TurnOverPartyOwner";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                AfterRmiInvocation(__stub_bs); 
            }
        }

        /// <summary>
        /// Handles Res_ExpelFromParty, another Error_Party-only payload read through
        /// Shared.Marshaler.
        /// </summary>
        private void ProcessReceivedMessage_Res_ExpelFromParty(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Party error;
            Shared.Marshaler.Read(__msg, out error);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                str = str + error.ToString() + ",";
                // The notify text for this message is the error's ToString result followed by a
                // comma, tagged with RmiId_Res_ExpelFromParty.
                NotifyCallFromStub(RmiId_Res_ExpelFromParty, "", str);
            }

            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Res_ExpelFromParty;
                __stub_bs.rmiName = "Res_ExpelFromParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // remote, rmiContext and error are handed to Res_ExpelFromParty. A false return shows
            // a warning named Res_ExpelFromParty.
            if (!Res_ExpelFromParty(remote,rmiContext , error ))
            {
                base.core.ShowNotImplementedRmiWarning("Res_ExpelFromParty");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Res_ExpelFromParty;
                __stub_bs.rmiName = "Res_ExpelFromParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                AfterRmiInvocation(__stub_bs); 
            }
        }

        /// <summary>
        /// Handles Res_GetRecommendPartyHero, whose payload is an Error_Party followed by a List of
        /// Shared.PartyHeroRecommendData, both read through Shared.Marshaler.
        /// Res_FindPartyHeroByName uses the same layout.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetRecommendPartyHero(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Party error;
            Shared.Marshaler.Read(__msg, out error);
            System.Collections.Generic.List<Shared.PartyHeroRecommendData> heroes;
            // The list is read after the error value. How its length and elements are encoded is
            // decided by Shared.Marshaler's overload for this list type, and the sender has to
            // write it the same way.
            Shared.Marshaler.Read(__msg, out heroes);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                str = str + error.ToString() + ",";
                // List<T> does not override ToString, so the logged text holds the list's type
                // name rather than its elements.
                str = str + heroes.ToString() + ",";
                NotifyCallFromStub(RmiId_Res_GetRecommendPartyHero, "", str);
            }

            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Res_GetRecommendPartyHero;
                __stub_bs.rmiName = "Res_GetRecommendPartyHero";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // The list object produced by the read is passed on to the handler as is, and no copy
            // is made here.
            if (!Res_GetRecommendPartyHero(remote,rmiContext , error , heroes ))
            {
                base.core.ShowNotImplementedRmiWarning("Res_GetRecommendPartyHero");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Res_GetRecommendPartyHero;
                __stub_bs.rmiName = "Res_GetRecommendPartyHero";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                AfterRmiInvocation(__stub_bs); 
            }
        }

        /// <summary>
        /// Handles Res_FindPartyHeroByName with the same Error_Party plus PartyHeroRecommendData
        /// list layout as Res_GetRecommendPartyHero. Only the ID, the name strings and the handler
        /// called differ.
        /// </summary>
        private void ProcessReceivedMessage_Res_FindPartyHeroByName(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Party error;
            Shared.Marshaler.Read(__msg, out error);
            System.Collections.Generic.List<Shared.PartyHeroRecommendData> heroes;
            Shared.Marshaler.Read(__msg, out heroes);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                str = str + error.ToString() + ",";
                // As in Res_GetRecommendPartyHero, this logs the list's type name, not the heroes
                // it holds.
                str = str + heroes.ToString() + ",";
                NotifyCallFromStub(RmiId_Res_FindPartyHeroByName, "", str);
            }

            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Res_FindPartyHeroByName;
                __stub_bs.rmiName = "Res_FindPartyHeroByName";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // The error and the list reach Res_FindPartyHeroByName in read order.
            if (!Res_FindPartyHeroByName(remote,rmiContext , error , heroes ))
            {
                base.core.ShowNotImplementedRmiWarning("Res_FindPartyHeroByName");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Res_FindPartyHeroByName;
                __stub_bs.rmiName = "Res_FindPartyHeroByName";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                AfterRmiInvocation(__stub_bs); 
            }
        }

        /// <summary>
        /// Handles Res_GetRecommendParty, whose payload is an Error_Party then a List of
        /// Shared.PartyInfoData. Res_GetRecommendPartyByComment reads the same two fields.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetRecommendParty(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Party error;
            Shared.Marshaler.Read(__msg, out error);
            System.Collections.Generic.List<Shared.PartyInfoData> parties;
            // The list of PartyInfoData is read through Shared.Marshaler right after the error
            // value, in the same way as the hero lists above.
            Shared.Marshaler.Read(__msg, out parties);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                str = str + error.ToString() + ",";
                // The log shows the List type name, not the individual parties.
                str = str + parties.ToString() + ",";
                NotifyCallFromStub(RmiId_Res_GetRecommendParty, "", str);
            }

            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Res_GetRecommendParty;
                __stub_bs.rmiName = "Res_GetRecommendParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // The error and the parties list reach Res_GetRecommendParty in read order.
            if (!Res_GetRecommendParty(remote,rmiContext , error , parties ))
            {
                base.core.ShowNotImplementedRmiWarning("Res_GetRecommendParty");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Res_GetRecommendParty;
                __stub_bs.rmiName = "Res_GetRecommendParty";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                AfterRmiInvocation(__stub_bs); 
            }
        }

        /// <summary>
        /// Handles Res_GetRecommendPartyByComment, whose layout is identical to
        /// Res_GetRecommendParty: an Error_Party followed by a List of Shared.PartyInfoData.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetRecommendPartyByComment(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Party error;
            Shared.Marshaler.Read(__msg, out error);
            System.Collections.Generic.List<Shared.PartyInfoData> parties;
            Shared.Marshaler.Read(__msg, out parties);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                str = str + error.ToString() + ",";
                str = str + parties.ToString() + ",";
                // RmiId_Res_GetRecommendPartyByComment is the only thing in the log entry that
                // separates this message from Res_GetRecommendParty, because both payloads format
                // the same way.
                NotifyCallFromStub(RmiId_Res_GetRecommendPartyByComment, "", str);
            }

            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Res_GetRecommendPartyByComment;
                __stub_bs.rmiName = "Res_GetRecommendPartyByComment";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // A false return shows the warning with the name Res_GetRecommendPartyByComment.
            if (!Res_GetRecommendPartyByComment(remote,rmiContext , error , parties ))
            {
                base.core.ShowNotImplementedRmiWarning("Res_GetRecommendPartyByComment");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Res_GetRecommendPartyByComment;
                __stub_bs.rmiName = "Res_GetRecommendPartyByComment";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                AfterRmiInvocation(__stub_bs); 
            }
        }

        /// <summary>
        /// Handles Res_PartySetting, another result whose payload is only an Error_Party.
        /// </summary>
        private void ProcessReceivedMessage_Res_PartySetting(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Party error;
            Shared.Marshaler.Read(__msg, out error);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                str = str + error.ToString() + ",";
                NotifyCallFromStub(RmiId_Res_PartySetting, "", str);
            }

            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Res_PartySetting;
                __stub_bs.rmiName = "Res_PartySetting";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // The error value is handed to Res_PartySetting together with the remote host ID and
            // the context.
            if (!Res_PartySetting(remote,rmiContext , error ))
            {
                base.core.ShowNotImplementedRmiWarning("Res_PartySetting");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Res_PartySetting;
                __stub_bs.rmiName = "Res_PartySetting";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                AfterRmiInvocation(__stub_bs); 
            }
        }

        /// <summary>
        /// Handles Send_PartySettingData, whose whole payload is one Shared.PartyInfoBase read
        /// through Shared.Marshaler, with no error value in front of it.
        /// </summary>
        private void ProcessReceivedMessage_Send_PartySettingData(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.PartyInfoBase partyInfo;
            Shared.Marshaler.Read(__msg, out partyInfo);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                // The log entry is PartyInfoBase.ToString followed by a comma.
                str = str + partyInfo.ToString() + ",";
                NotifyCallFromStub(RmiId_Send_PartySettingData, "", str);
            }

            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Send_PartySettingData;
                __stub_bs.rmiName = "Send_PartySettingData";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // The PartyInfoBase value read above is passed to Send_PartySettingData as is.
            if (!Send_PartySettingData(remote,rmiContext , partyInfo ))
            {
                base.core.ShowNotImplementedRmiWarning("Send_PartySettingData");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Send_PartySettingData;
                __stub_bs.rmiName = "Send_PartySettingData";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                AfterRmiInvocation(__stub_bs); 
            }
        }

        /// <summary>
        /// Handles Send_SyncPartyMember, the largest payload in this file. It holds an Int64 id, an
        /// Int16 code, three Int32 values, a UnityEngine.Vector3 position and a fourth Int32, in
        /// exactly that order.
        /// </summary>
        private void ProcessReceivedMessage_Send_SyncPartyMember(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            System.Int64 id;
            // The integer fields use Nettention.Proud.Marshaler's overloads for their declared
            // types. The sender must write Int64, Int16 and Int32 in the same positions, or every
            // later field is read from the wrong place.
            Nettention.Proud.Marshaler.Read(__msg, out id);
            System.Int16 code;
            Nettention.Proud.Marshaler.Read(__msg, out code);
            System.Int32 firstValue;
            Nettention.Proud.Marshaler.Read(__msg, out firstValue);
            System.Int32 secondValue;
            Nettention.Proud.Marshaler.Read(__msg, out secondValue);
            System.Int32 thirdValue;
            Nettention.Proud.Marshaler.Read(__msg, out thirdValue);
            UnityEngine.Vector3 position;
            // Vector3 is a Unity type, so it goes through Shared.Marshaler like the project's own
            // types. It sits between thirdValue and fourthValue in the payload.
            Shared.Marshaler.Read(__msg, out position);
            System.Int32 fourthValue;
            Nettention.Proud.Marshaler.Read(__msg, out fourthValue);
            base.core.PostCheckReadMessage(__msg, "");
            if (enableNotifyCallFromStub)
            {
                System.String str;
                str = "";
                str = str + id.ToString() + ",";
                str = str + code.ToString() + ",";
                str = str + firstValue.ToString() + ",";
                str = str + secondValue.ToString() + ",";
                str = str + thirdValue.ToString() + ",";
                str = str + position.ToString() + ",";
                // With id 42, code 3, values 1, 2 and 3, position P and fourthValue 5, the logged
                // text is "42,3,1,2,3,P,5,", where P is whatever Vector3.ToString produces.
                str = str + fourthValue.ToString() + ",";
                NotifyCallFromStub(RmiId_Send_SyncPartyMember, "", str);
            }

            long __stub_startStopWatch = 0; 
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary __stub_bs = new Nettention.Proud.BeforeRmiSummary();
                __stub_bs.rmiID = RmiId_Send_SyncPartyMember;
                __stub_bs.rmiName = "Send_SyncPartyMember";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                BeforeRmiInvocation(__stub_bs); 
                __stub_startStopWatch = PreciseCurrentTime.GetTimeMs(); 
            }
            // The seven values are passed to Send_SyncPartyMember in read order, after remote and
            // rmiContext.
            if (!Send_SyncPartyMember(remote,rmiContext , id , code , firstValue , secondValue , thirdValue , position , fourthValue ))
            {
                base.core.ShowNotImplementedRmiWarning("Send_SyncPartyMember");
            }
            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary __stub_bs = new Nettention.Proud.AfterRmiSummary();
                __stub_bs.rmiID = RmiId_Send_SyncPartyMember;
                __stub_bs.rmiName = "Send_SyncPartyMember";
                __stub_bs.hostID = remote;
                __stub_bs.hostTag = hostTag;
                // As in the other handlers, this elapsed time covers only the Send_SyncPartyMember
                // call and any warning, not the seven reads above.
                __stub_bs.elapsedTime = PreciseCurrentTime.GetTimeMs()-__stub_startStopWatch;
                AfterRmiInvocation(__stub_bs); 
            }
        }
    }
}
