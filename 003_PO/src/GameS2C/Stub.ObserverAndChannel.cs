/*
 * Decodes fifteen kinds of incoming Proud RMI messages into typed arguments and passes each to a
 * handler method of the same name on this Stub. Every method runs the same sequence. It copies the
 * sender, relay, encryption and compression details from the ReceivedMessage into a fresh
 * RmiContext, then reads the arguments from the Message in a fixed order and calls
 * core.PostCheckReadMessage. It then optionally reports and profiles the call around the handler
 * invocation. All of them share the core object and the enableNotifyCallFromStub and
 * enableStubProfiling flags, and each tags its records with its own constant RmiID, from 27508
 * through 27522. A handler returning false leads only to core.ShowNotImplementedRmiWarning.
 */
using System.Collections.Generic;
using Nettention.Proud;

namespace GameS2C
{
    public partial class Stub : RmiStub
    {
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Send_PartyRaid_CharBelong(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // A new context is built for each message from the received packet's sender, relay
            // flag and encrypt and compress modes, plus the hostTag argument, and it goes to the
            // handler as its second argument so the handler can see how this call arrived.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            int raidState;
            // The single int argument is read straight from the message; reads must follow the
            // order in which the sending side wrote the fields, or every later value would be
            // taken from the wrong bytes.
            Nettention.Proud.Marshaler.Read(__msg, out raidState);
            // Called only after every argument has been read, and before any notify, profiling or
            // handler step runs.
            core.PostCheckReadMessage(__msg, "");
            
            
            // When notification is on, each argument is turned into text and followed by a comma,
            // so a raidState of 3 gives "3,"; the same RmiID is used here and in both profiling
            // summaries.
            if (enableNotifyCallFromStub)
            {
                string a="";
                a += raidState.ToString()+",";
                NotifyCallFromStub((RmiID)27508,"",a);
            }
            // The Before summary is issued before the start time is sampled, so building and
            // sending it falls outside the measured span.
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27508, rmiName = "", hostID = remote, hostTag = hostTag });
            // The start time is taken even when profiling is off; it is only read again by the
            // After summary below.
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // The handler receives the remote host, the context and the decoded arguments; a false
            // return leads only to a warning, and the stub neither retries nor throws.
            if (!Send_PartyRaid_CharBelong(remote,rmiContext,raidState ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            // elapsedTime covers just the handler call, as milliseconds: a start of 1000 and a
            // finish of 1012 give 12.
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27508, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Send_CostRevialCount(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // Same context build as every method here; sentFrom comes from the packet, while the
            // separate remote parameter is what the handler and the profiling summaries receive.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            int Dia;
            // Dia is the only argument of this message and is read with the Proud marshaler as a
            // plain int.
            Nettention.Proud.Marshaler.Read(__msg, out Dia);
            core.PostCheckReadMessage(__msg, "");
            
            
            if (enableNotifyCallFromStub)
            {
                string a="";
                // A Dia of 50 yields the notify text "50,".
                a += Dia.ToString()+",";
                NotifyCallFromStub((RmiID)27509,"",a);
            }
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27509, rmiName = "", hostID = remote, hostTag = hostTag });
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // Dia is passed through unchanged; nothing in the stub checks its range.
            if (!Send_CostRevialCount(remote,rmiContext,Dia ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27509, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Res_UseItem_ResetSkillLevel(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // Context built as in the other methods, before any argument is read.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            List<Shared.ItemData> items;
            // The item list is read with Shared.Marshaler, which covers the project's own types,
            // and it comes first on the wire; the int Error after it uses the Proud marshaler.
            Shared.Marshaler.Read(__msg, out items);
            int Error;
            Nettention.Proud.Marshaler.Read(__msg, out Error);
            core.PostCheckReadMessage(__msg, "");
            
            
            if (enableNotifyCallFromStub)
            {
                string a="";
                // For a list, the text is whatever its ToString returns, and for List<T> that is
                // the type name rather than the items.
                a += items.ToString()+",";
                a += Error.ToString()+",";
                NotifyCallFromStub((RmiID)27510,"",a);
            }
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27510, rmiName = "", hostID = remote, hostTag = hostTag });
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // Arguments reach the handler in wire order, list then error code.
            if (!Res_UseItem_ResetSkillLevel(remote,rmiContext,items,Error ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27510, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Send_DeathMatch_Last_Match_Step_Inquire(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // Context built as in the other methods even though this message carries no arguments.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // With no fields to read, the post-read call follows the context build directly.
            core.PostCheckReadMessage(__msg, "");
            
            
            if (enableNotifyCallFromStub)
            {
                // With nothing to report, the notify text stays empty and only the RmiID 27511
                // identifies the call.
                string a="";
                NotifyCallFromStub((RmiID)27511,"",a);
            }
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27511, rmiName = "", hostID = remote, hostTag = hostTag });
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // Only the remote host and context are passed, since the message has no payload.
            if (!Send_DeathMatch_Last_Match_Step_Inquire(remote,rmiContext ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27511, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Res_Observer_GameRoomList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // Context built as in the other methods.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            byte GameMode;
            // Three fields arrive in order: a byte GameMode, an int NextToken, then an int list
            // read by Shared.Marshaler; swapping any two reads would shift every value after them.
            Nettention.Proud.Marshaler.Read(__msg, out GameMode);
            int NextToken;
            Nettention.Proud.Marshaler.Read(__msg, out NextToken);
            List<int> ZoneList;
            Shared.Marshaler.Read(__msg, out ZoneList);
            core.PostCheckReadMessage(__msg, "");
            
            
            if (enableNotifyCallFromStub)
            {
                string a="";
                // A GameMode of 2 and a NextToken of 10 give "2,10," followed by the list's text
                // and a comma.
                a += GameMode.ToString()+",";
                a += NextToken.ToString()+",";
                a += ZoneList.ToString()+",";
                NotifyCallFromStub((RmiID)27512,"",a);
            }
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27512, rmiName = "", hostID = remote, hostTag = hostTag });
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // The handler gets the three fields in the order they were read.
            if (!Res_Observer_GameRoomList(remote,rmiContext,GameMode,NextToken,ZoneList ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27512, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Res_Observer_EnterZone(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // Context built as in the other methods.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            byte GameMode;
            // The byte and int come first through the Proud marshaler; the position and result
            // after them use Shared.Marshaler.
            Nettention.Proud.Marshaler.Read(__msg, out GameMode);
            int SectorIdx;
            Nettention.Proud.Marshaler.Read(__msg, out SectorIdx);
            UnityEngine.Vector3 pos;
            // The position is read as a UnityEngine.Vector3, so the stub depends on the Unity
            // types being available to this assembly.
            Shared.Marshaler.Read(__msg, out pos);
            Shared.Error_MoveZone result;
            Shared.Marshaler.Read(__msg, out result);
            core.PostCheckReadMessage(__msg, "");
            
            
            if (enableNotifyCallFromStub)
            {
                string a="";
                a += GameMode.ToString()+",";
                a += SectorIdx.ToString()+",";
                // Unity's Vector3.ToString renders the components with commas of their own, such
                // as "(1.0, 2.0, 3.0)", so this notify string cannot be split on commas back into
                // its four arguments.
                a += pos.ToString()+",";
                a += result.ToString()+",";
                NotifyCallFromStub((RmiID)27513,"",a);
            }
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27513, rmiName = "", hostID = remote, hostTag = hostTag });
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // The Error_MoveZone result is passed as the last argument, after the position.
            if (!Res_Observer_EnterZone(remote,rmiContext,GameMode,SectorIdx,pos,result ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27513, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Res_GetPParamVersion(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // Context built as in the other methods.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            int globalVersion;
            // Three ints are read in the fixed order global, enemy, item.
            Nettention.Proud.Marshaler.Read(__msg, out globalVersion);
            int enemyVersion;
            Nettention.Proud.Marshaler.Read(__msg, out enemyVersion);
            int itemVersion;
            Nettention.Proud.Marshaler.Read(__msg, out itemVersion);
            core.PostCheckReadMessage(__msg, "");
            
            
            if (enableNotifyCallFromStub)
            {
                string a="";
                // Versions 1, 2 and 3 produce the notify text "1,2,3,".
                a += globalVersion.ToString()+",";
                a += enemyVersion.ToString()+",";
                a += itemVersion.ToString()+",";
                NotifyCallFromStub((RmiID)27514,"",a);
            }
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27514, rmiName = "", hostID = remote, hostTag = hostTag });
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // The three versions reach the handler in the same order they were read.
            if (!Res_GetPParamVersion(remote,rmiContext,globalVersion,enemyVersion,itemVersion ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27514, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Res_Unity_SkipPacketRecvTime(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // Context built as in the other methods; this is the second argument-free message in
            // the group.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // No arguments, so the post-read call follows the context build directly.
            core.PostCheckReadMessage(__msg, "");
            
            
            if (enableNotifyCallFromStub)
            {
                string a="";
                // The notify text is empty here, as for the other argument-free message.
                NotifyCallFromStub((RmiID)27515,"",a);
            }
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27515, rmiName = "", hostID = remote, hostTag = hostTag });
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // Only the remote host and context are passed to the handler.
            if (!Res_Unity_SkipPacketRecvTime(remote,rmiContext ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27515, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Send_MatchingRecruitInviteHero(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // Context built as in the other methods.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            byte gameMode;
            // The byte game mode is read first, followed by two ints, the target and the hero id.
            Nettention.Proud.Marshaler.Read(__msg, out gameMode);
            int targetUserDBAutoNo;
            Nettention.Proud.Marshaler.Read(__msg, out targetUserDBAutoNo);
            int heroCID;
            Nettention.Proud.Marshaler.Read(__msg, out heroCID);
            core.PostCheckReadMessage(__msg, "");
            
            
            if (enableNotifyCallFromStub)
            {
                string a="";
                // A gameMode of 1, a target of 500 and a heroCID of 7 give "1,500,7,".
                a += gameMode.ToString()+",";
                a += targetUserDBAutoNo.ToString()+",";
                a += heroCID.ToString()+",";
                NotifyCallFromStub((RmiID)27516,"",a);
            }
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27516, rmiName = "", hostID = remote, hostTag = hostTag });
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // The arguments reach the handler in the same byte, int, int order.
            if (!Send_MatchingRecruitInviteHero(remote,rmiContext,gameMode,targetUserDBAutoNo,heroCID ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27516, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Res_MatchingRecruitInviteHero(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // Context built as in the other methods.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_GroupMatching result;
            // The single Shared.Error_GroupMatching value is read with Shared.Marshaler, not the
            // Proud one.
            Shared.Marshaler.Read(__msg, out result);
            core.PostCheckReadMessage(__msg, "");
            
            
            if (enableNotifyCallFromStub)
            {
                string a="";
                // The result's text comes from its own ToString.
                a += result.ToString()+",";
                NotifyCallFromStub((RmiID)27517,"",a);
            }
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27517, rmiName = "", hostID = remote, hostTag = hostTag });
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // Only the result follows the remote host and context.
            if (!Res_MatchingRecruitInviteHero(remote,rmiContext,result ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27517, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Send_ActiveAncientPower(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // Context built as in the other methods.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            int dia;
            Nettention.Proud.Marshaler.Read(__msg, out dia);
            bool bFisrtAct;
            // The bool sits between the two ints on the wire, so it must be read second.
            Nettention.Proud.Marshaler.Read(__msg, out bFisrtAct);
            int activePower;
            Nettention.Proud.Marshaler.Read(__msg, out activePower);
            core.PostCheckReadMessage(__msg, "");
            
            
            if (enableNotifyCallFromStub)
            {
                string a="";
                a += dia.ToString()+",";
                // bool.ToString gives "True" or "False", so a dia of 5, true and an activePower of
                // 7 produce "5,True,7,".
                a += bFisrtAct.ToString()+",";
                a += activePower.ToString()+",";
                NotifyCallFromStub((RmiID)27518,"",a);
            }
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27518, rmiName = "", hostID = remote, hostTag = hostTag });
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // The three values reach the handler in wire order.
            if (!Send_ActiveAncientPower(remote,rmiContext,dia,bFisrtAct,activePower ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27518, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Res_ExchangedPlusItem(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // Context built as in the other methods.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.Error_Extra result;
            // The Error_Extra result is read first, then the obtained item list and then the cost
            // list, all through Shared.Marshaler.
            Shared.Marshaler.Read(__msg, out result);
            List<Shared.ItemData> obtainedItems;
            Shared.Marshaler.Read(__msg, out obtainedItems);
            List<Shared.CostData> consumeItems;
            Shared.Marshaler.Read(__msg, out consumeItems);
            core.PostCheckReadMessage(__msg, "");
            
            
            if (enableNotifyCallFromStub)
            {
                string a="";
                a += result.ToString()+",";
                // Both lists contribute their ToString text, not their elements.
                a += obtainedItems.ToString()+",";
                a += consumeItems.ToString()+",";
                NotifyCallFromStub((RmiID)27519,"",a);
            }
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27519, rmiName = "", hostID = remote, hostTag = hostTag });
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // The result and both lists are passed in the same order they were read.
            if (!Res_ExchangedPlusItem(remote,rmiContext,result,obtainedItems,consumeItems ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27519, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Res_QuickClearSingleGame_Infinity(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // Context built as in the other methods.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.GameResult gameResult;
            // The game result is read before the reward list, both through Shared.Marshaler.
            Shared.Marshaler.Read(__msg, out gameResult);
            List<Shared.QuickClearReward> rewardList;
            Shared.Marshaler.Read(__msg, out rewardList);
            core.PostCheckReadMessage(__msg, "");
            
            
            if (enableNotifyCallFromStub)
            {
                string a="";
                a += gameResult.ToString()+",";
                // The list's ToString text is added here as for the other list arguments.
                a += rewardList.ToString()+",";
                NotifyCallFromStub((RmiID)27520,"",a);
            }
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27520, rmiName = "", hostID = remote, hostTag = hostTag });
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // The game result and reward list reach the handler in that order.
            if (!Res_QuickClearSingleGame_Infinity(remote,rmiContext,gameResult,rewardList ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27520, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Send_UpdateChannelInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // Context built as in the other methods.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            int versionCode;
            Nettention.Proud.Marshaler.Read(__msg, out versionCode);
            ushort channelCount;
            // channelCount is read as its own ushort, apart from the list that follows it; the
            // stub passes both on without comparing the count to the list's length.
            Nettention.Proud.Marshaler.Read(__msg, out channelCount);
            List<Shared.ChannelInfo> channelInfos;
            Shared.Marshaler.Read(__msg, out channelInfos);
            core.PostCheckReadMessage(__msg, "");
            
            
            if (enableNotifyCallFromStub)
            {
                string a="";
                a += versionCode.ToString()+",";
                // A versionCode of 4 and a channelCount of 3 give "4,3," followed by the list's
                // text.
                a += channelCount.ToString()+",";
                a += channelInfos.ToString()+",";
                NotifyCallFromStub((RmiID)27521,"",a);
            }
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27521, rmiName = "", hostID = remote, hostTag = hostTag });
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // All three values reach the handler in wire order.
            if (!Send_UpdateChannelInfo(remote,rmiContext,versionCode,channelCount,channelInfos ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27521, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
        // RMI stub function the remote(proxy) peer calls.
        void ProcessReceivedMessage_Res_ChannelMove(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {    
            // Context built as in the other methods.
            RmiContext rmiContext = new RmiContext(); 
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            Shared.ChannelMoveResult result;
            // The ChannelMoveResult is read through Shared.Marshaler first, then the ushort
            // channelId through the Proud marshaler; the mixed marshalers still have to follow the
            // wire order.
            Shared.Marshaler.Read(__msg, out result);
            ushort channelId;
            Nettention.Proud.Marshaler.Read(__msg, out channelId);
            core.PostCheckReadMessage(__msg, "");
            
            
            if (enableNotifyCallFromStub)
            {
                string a="";
                a += result.ToString()+",";
                // A channelId of 12 adds "12," after the result's text.
                a += channelId.ToString()+",";
                NotifyCallFromStub((RmiID)27522,"",a);
            }
            if (enableStubProfiling)
                BeforeRmiInvocation(new BeforeRmiSummary { rmiID = (RmiID)27522, rmiName = "", hostID = remote, hostTag = hostTag });
            long stubProfileHandlerStartTime = PreciseCurrentTime.GetTimeMs();
            // The result comes before the channel id, matching the read order.
            if (!Res_ChannelMove(remote,rmiContext,result,channelId ))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            // As in every method here, the After summary carries the same RmiID, host and tag as
            // the Before summary, plus the measured handler time.
            if (enableStubProfiling)
                AfterRmiInvocation(new AfterRmiSummary { rmiID = (RmiID)27522, rmiName = "", hostID = remote, hostTag = hostTag, elapsedTime = PreciseCurrentTime.GetTimeMs() - stubProfileHandlerStartTime });
        }
    };
};
