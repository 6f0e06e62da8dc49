/*
 * Decodes twelve kinds of incoming remote calls, RmiIDs 27610 through 27621, and passes each one's
 * values to its matching overridable handler on Stub. Every ProcessReceivedMessage_ method follows
 * the same path. It copies the sender, relay flag, encryption and compression modes from the
 * ReceivedMessage, plus hostTag, into a fresh RmiContext. It reads the parameters from the Message
 * in a fixed order and runs core.PostCheckReadMessage. It may build a log string and a "before"
 * profiling summary, then calls the handler and may record an "after" summary with the elapsed
 * milliseconds. The methods share only the enableNotifyCallFromStub and enableStubProfiling flags
 * and the core object, so one call leaves nothing behind for the next.
 */
using Nettention.Proud;
using PParamDTO;
using System;
using System.Collections.Generic;
using Shared;

namespace GameS2C
{
    public partial class Stub : RmiStub
    {
        /// <summary>
        /// Handles RmiID 27610. It reads an Int64, a Byte, a Vector3 and a Byte, then hands them,
        /// with the sender and context, to Send_NonPVP_End_Postion_Info.
        /// </summary>
        private void ProcessReceivedMessage_Send_NonPVP_End_Postion_Info(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            // A new RmiContext is built for every message, so the handler sees only this call's
            // sender, relay flag, encryption and compression. The hostTag passed in by the caller
            // rides along unchanged.
            RmiContext __rmiContext = new RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;

            // Reads consume __msg sequentially, so this order is the wire layout: uid, heroType,
            // vector, mapNum. The sender must write the same types in the same order. Changing one
            // type, say heroType from Byte to int, shifts every later read.
            Int64 uid;
            Nettention.Proud.Marshaler.Read(__msg, out uid);

            Byte heroType;
            Nettention.Proud.Marshaler.Read(__msg, out heroType);

            // The Vector3 is read through Shared.Marshaler while the primitive fields use
            // Nettention.Proud.Marshaler. Both read from the same __msg position, so switching
            // marshaler between fields does not change the order.
            UnityEngine.Vector3 vector;
            Shared.Marshaler.Read(__msg, out vector);

            Byte mapNum;
            Nettention.Proud.Marshaler.Read(__msg, out mapNum);

            // Called only after the last parameter has been read. Any field added to this call
            // must be read above this line, or this check runs before the message is fully
            // consumed.
            core.PostCheckReadMessage(__msg, "");

            // Each value is followed by a comma, the last one too. For example, uid 5, heroType 2
            // and mapNum 3 give "5,2,<vector text>,3,". Unity's Vector3 text holds its own commas,
            // so splitting this string on commas yields more than four pieces.
            if(enableNotifyCallFromStub)
            {
                string __msgText = "";
                __msgText += uid.ToString() + ",";
                __msgText += heroType.ToString() + ",";
                __msgText += vector.ToString() + ",";
                __msgText += mapNum.ToString() + ",";
                this.NotifyCallFromStub((RmiID)27610, "", __msgText);
            }

            // The before summary carries the same rmiID and the same hostID (remote) as the after
            // summary below, so a profiler can pair them. All three uses of 27610 in this method
            // must stay equal.
            if(enableStubProfiling)
            {
                BeforeRmiSummary __beforeRmi = new BeforeRmiSummary();
                __beforeRmi.rmiID = (RmiID)27610;
                __beforeRmi.rmiName = "";
                __beforeRmi.hostID = remote;
                __beforeRmi.hostTag = hostTag;
                this.BeforeRmiInvocation(__beforeRmi);
            }

            // The start time is taken even when profiling is off, but only the after summary reads
            // it. Elapsed time is end minus start in milliseconds: a start of 1000 and an end of
            // 1012 give 12.
            long __rmiSimulationID = PreciseCurrentTime.GetTimeMs();
            // The handler receives remote as a separate argument besides __rmiContext.sentFrom. A
            // false return is reported through core.ShowNotImplementedRmiWarning, and the after
            // summary still runs.
            if(!Send_NonPVP_End_Postion_Info(remote, __rmiContext , uid, heroType, vector, mapNum ))
            {
                core.ShowNotImplementedRmiWarning("");
            };

            if(enableStubProfiling)
            {
                AfterRmiSummary __afterRmi = new AfterRmiSummary();
                __afterRmi.rmiID = (RmiID)27610;
                __afterRmi.rmiName = "";
                __afterRmi.hostID = remote;
                __afterRmi.hostTag = hostTag;
                // The end time is read after the warning call, so when the handler returns false
                // the elapsed time includes that call too.
                __afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiSimulationID;
                this.AfterRmiInvocation(__afterRmi);
            }

        }

        /// <summary>
        /// Handles RmiID 27611. It reads two Bytes and a string in the order tier, rank, nickName,
        /// then passes them to Send_BPRankHeroEnterMsgNotify.
        /// </summary>
        private void ProcessReceivedMessage_Send_BPRankHeroEnterMsgNotify(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext __rmiContext = new RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;

            Byte tier;
            Nettention.Proud.Marshaler.Read(__msg, out tier);

            Byte rank;
            Nettention.Proud.Marshaler.Read(__msg, out rank);

            // The string is the last field, so its length and contents are decoded by
            // Nettention.Proud.Marshaler before the post-read check.
            string nickName;
            Nettention.Proud.Marshaler.Read(__msg, out nickName);

            core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText = "";
                __msgText += tier.ToString() + ",";
                __msgText += rank.ToString() + ",";
                // A string's ToString returns the string itself, so nickName appears verbatim in
                // the log text. A nickName that holds a comma blends into the separators.
                __msgText += nickName.ToString() + ",";
                this.NotifyCallFromStub((RmiID)27611, "", __msgText);
            }

            if(enableStubProfiling)
            {
                BeforeRmiSummary __beforeRmi = new BeforeRmiSummary();
                __beforeRmi.rmiID = (RmiID)27611;
                __beforeRmi.rmiName = "";
                __beforeRmi.hostID = remote;
                __beforeRmi.hostTag = hostTag;
                this.BeforeRmiInvocation(__beforeRmi);
            }

            // Timing works as in the other handlers: milliseconds from just before the handler
            // call to just after it, or after the warning on a false return.
            long __rmiSimulationID = PreciseCurrentTime.GetTimeMs();
            if(!Send_BPRankHeroEnterMsgNotify(remote, __rmiContext , tier, rank, nickName ))
            {
                core.ShowNotImplementedRmiWarning("");
            };

            if(enableStubProfiling)
            {
                AfterRmiSummary __afterRmi = new AfterRmiSummary();
                __afterRmi.rmiID = (RmiID)27611;
                __afterRmi.rmiName = "";
                __afterRmi.hostID = remote;
                __afterRmi.hostTag = hostTag;
                __afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiSimulationID;
                this.AfterRmiInvocation(__afterRmi);
            }

        }

        /// <summary>
        /// Handles RmiID 27612. It reads five fields: a string and Byte for the killer, a string
        /// and Byte for the dead hero, then a Byte for the dead hero's rank. The handler is
        /// Send_BPRankHeroKilledMsgNotify.
        /// </summary>
        private void ProcessReceivedMessage_Send_BPRankHeroKilledMsgNotify(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext __rmiContext = new RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;

            // The killer and dead pairs have identical types (string then Byte). If sender and
            // receiver disagreed on which pair comes first, the message would still decode without
            // error, with the pairs swapped. The read order is all that keeps killerHero and
            // deadHero apart.
            string killerHero;
            Nettention.Proud.Marshaler.Read(__msg, out killerHero);

            Byte killerTier;
            Nettention.Proud.Marshaler.Read(__msg, out killerTier);

            string deadHero;
            Nettention.Proud.Marshaler.Read(__msg, out deadHero);

            Byte deadTier;
            Nettention.Proud.Marshaler.Read(__msg, out deadTier);

            // deadRank is read last and has no killer counterpart, so the message carries five
            // fields, not six.
            Byte deadRank;
            Nettention.Proud.Marshaler.Read(__msg, out deadRank);

            core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText = "";
                __msgText += killerHero.ToString() + ",";
                __msgText += killerTier.ToString() + ",";
                __msgText += deadHero.ToString() + ",";
                __msgText += deadTier.ToString() + ",";
                // The text lists all five values in read order, for example "A,3,B,1,7," for
                // killer A of tier 3 and dead B of tier 1 and rank 7.
                __msgText += deadRank.ToString() + ",";
                this.NotifyCallFromStub((RmiID)27612, "", __msgText);
            }

            if(enableStubProfiling)
            {
                BeforeRmiSummary __beforeRmi = new BeforeRmiSummary();
                __beforeRmi.rmiID = (RmiID)27612;
                __beforeRmi.rmiName = "";
                __beforeRmi.hostID = remote;
                __beforeRmi.hostTag = hostTag;
                this.BeforeRmiInvocation(__beforeRmi);
            }

            long __rmiSimulationID = PreciseCurrentTime.GetTimeMs();
            if(!Send_BPRankHeroKilledMsgNotify(remote, __rmiContext , killerHero, killerTier, deadHero, deadTier, deadRank ))
            {
                core.ShowNotImplementedRmiWarning("");
            };

            if(enableStubProfiling)
            {
                AfterRmiSummary __afterRmi = new AfterRmiSummary();
                __afterRmi.rmiID = (RmiID)27612;
                __afterRmi.rmiName = "";
                __afterRmi.hostID = remote;
                __afterRmi.hostTag = hostTag;
                __afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiSimulationID;
                this.AfterRmiInvocation(__afterRmi);
            }

        }

        /// <summary>
        /// Handles RmiID 27613. The first three fields match 27611 (tier, rank, nickName), followed
        /// by an int idx. The handler is Send_BPRankHeroBuffDeployMsgNotify.
        /// </summary>
        private void ProcessReceivedMessage_Send_BPRankHeroBuffDeployMsgNotify(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext __rmiContext = new RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;

            Byte tier;
            Nettention.Proud.Marshaler.Read(__msg, out tier);

            Byte rank;
            Nettention.Proud.Marshaler.Read(__msg, out rank);

            string nickName;
            Nettention.Proud.Marshaler.Read(__msg, out nickName);

            // idx is an int, unlike the Byte tier and rank. The sender must write it with the same
            // type, or this read and the post-read check see a different byte count.
            int idx;
            Nettention.Proud.Marshaler.Read(__msg, out idx);

            core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText = "";
                __msgText += tier.ToString() + ",";
                __msgText += rank.ToString() + ",";
                __msgText += nickName.ToString() + ",";
                __msgText += idx.ToString() + ",";
                this.NotifyCallFromStub((RmiID)27613, "", __msgText);
            }

            if(enableStubProfiling)
            {
                BeforeRmiSummary __beforeRmi = new BeforeRmiSummary();
                __beforeRmi.rmiID = (RmiID)27613;
                __beforeRmi.rmiName = "";
                __beforeRmi.hostID = remote;
                __beforeRmi.hostTag = hostTag;
                this.BeforeRmiInvocation(__beforeRmi);
            }

            // The handler's bool result only decides whether the warning fires. Nothing else in
            // this method depends on it.
            long __rmiSimulationID = PreciseCurrentTime.GetTimeMs();
            if(!Send_BPRankHeroBuffDeployMsgNotify(remote, __rmiContext , tier, rank, nickName, idx ))
            {
                core.ShowNotImplementedRmiWarning("");
            };

            if(enableStubProfiling)
            {
                AfterRmiSummary __afterRmi = new AfterRmiSummary();
                __afterRmi.rmiID = (RmiID)27613;
                __afterRmi.rmiName = "";
                __afterRmi.hostID = remote;
                __afterRmi.hostTag = hostTag;
                __afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiSimulationID;
                this.AfterRmiInvocation(__afterRmi);
            }

        }

        /// <summary>
        /// Handles RmiID 27614. It reads two lists, BPRankHeroBuffData then BPRankMyHeroBuffData,
        /// both through Shared.Marshaler, and gives them to Res_RankerBuffList.
        /// </summary>
        private void ProcessReceivedMessage_Res_RankerBuffList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext __rmiContext = new RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;

            List<BPRankHeroBuffData> buffList;
            // Each list's element count and per-element layout come from Shared.Marshaler's list
            // overloads. buffList must be read before myBuffList because that is the order in the
            // message.
            Shared.Marshaler.Read(__msg, out buffList);

            List<BPRankMyHeroBuffData> myBuffList;
            Shared.Marshaler.Read(__msg, out myBuffList);

            core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText = "";
                // List<T>.ToString returns the list's type name, not its elements. The log text
                // therefore names both list types rather than listing the buffs.
                __msgText += buffList.ToString() + ",";
                __msgText += myBuffList.ToString() + ",";
                this.NotifyCallFromStub((RmiID)27614, "", __msgText);
            }

            if(enableStubProfiling)
            {
                BeforeRmiSummary __beforeRmi = new BeforeRmiSummary();
                __beforeRmi.rmiID = (RmiID)27614;
                __beforeRmi.rmiName = "";
                __beforeRmi.hostID = remote;
                __beforeRmi.hostTag = hostTag;
                this.BeforeRmiInvocation(__beforeRmi);
            }

            long __rmiSimulationID = PreciseCurrentTime.GetTimeMs();
            if(!Res_RankerBuffList(remote, __rmiContext , buffList, myBuffList ))
            {
                core.ShowNotImplementedRmiWarning("");
            };

            if(enableStubProfiling)
            {
                AfterRmiSummary __afterRmi = new AfterRmiSummary();
                __afterRmi.rmiID = (RmiID)27614;
                __afterRmi.rmiName = "";
                __afterRmi.hostID = remote;
                __afterRmi.hostTag = hostTag;
                __afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiSimulationID;
                this.AfterRmiInvocation(__afterRmi);
            }

        }

        /// <summary>
        /// Handles RmiID 27615. It reads a single BPRankerBuffMessage through Shared.Marshaler and
        /// hands it to Res_GetAllActiveRankerBuff.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetAllActiveRankerBuff(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext __rmiContext = new RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;

            BPRankerBuffMessage myBuffMessage;
            Shared.Marshaler.Read(__msg, out myBuffMessage);

            // With a single field, this check follows that one read directly. A second field would
            // go between the read and this call.
            core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText = "";
                __msgText += myBuffMessage.ToString() + ",";
                this.NotifyCallFromStub((RmiID)27615, "", __msgText);
            }

            if(enableStubProfiling)
            {
                BeforeRmiSummary __beforeRmi = new BeforeRmiSummary();
                __beforeRmi.rmiID = (RmiID)27615;
                __beforeRmi.rmiName = "";
                __beforeRmi.hostID = remote;
                __beforeRmi.hostTag = hostTag;
                this.BeforeRmiInvocation(__beforeRmi);
            }

            long __rmiSimulationID = PreciseCurrentTime.GetTimeMs();
            if(!Res_GetAllActiveRankerBuff(remote, __rmiContext , myBuffMessage ))
            {
                core.ShowNotImplementedRmiWarning("");
            };

            if(enableStubProfiling)
            {
                AfterRmiSummary __afterRmi = new AfterRmiSummary();
                __afterRmi.rmiID = (RmiID)27615;
                __afterRmi.rmiName = "";
                __afterRmi.hostID = remote;
                __afterRmi.hostTag = hostTag;
                __afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiSimulationID;
                this.AfterRmiInvocation(__afterRmi);
            }

        }

        /// <summary>
        /// Handles RmiID 27616. It reads a BPRankerBuffMessage followed by the same two list types
        /// as 27614, so Res_DeployRankerBuff gets a message value together with both buff lists.
        /// </summary>
        private void ProcessReceivedMessage_Res_DeployRankerBuff(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext __rmiContext = new RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;

            BPRankerBuffMessage buffMessage;
            Shared.Marshaler.Read(__msg, out buffMessage);

            // buffData and myBuffData come in the same order as buffList and myBuffList in 27614.
            // A sender that writes one shape for both calls must still put the BPRankerBuffMessage
            // first here.
            List<BPRankHeroBuffData> buffData;
            Shared.Marshaler.Read(__msg, out buffData);

            List<BPRankMyHeroBuffData> myBuffData;
            Shared.Marshaler.Read(__msg, out myBuffData);

            core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText = "";
                __msgText += buffMessage.ToString() + ",";
                // As with the other lists, the log text shows list type names, not contents. Only
                // buffMessage's own ToString can contribute detail.
                __msgText += buffData.ToString() + ",";
                __msgText += myBuffData.ToString() + ",";
                this.NotifyCallFromStub((RmiID)27616, "", __msgText);
            }

            if(enableStubProfiling)
            {
                BeforeRmiSummary __beforeRmi = new BeforeRmiSummary();
                __beforeRmi.rmiID = (RmiID)27616;
                __beforeRmi.rmiName = "";
                __beforeRmi.hostID = remote;
                __beforeRmi.hostTag = hostTag;
                this.BeforeRmiInvocation(__beforeRmi);
            }

            long __rmiSimulationID = PreciseCurrentTime.GetTimeMs();
            if(!Res_DeployRankerBuff(remote, __rmiContext , buffMessage, buffData, myBuffData ))
            {
                core.ShowNotImplementedRmiWarning("");
            };

            if(enableStubProfiling)
            {
                AfterRmiSummary __afterRmi = new AfterRmiSummary();
                __afterRmi.rmiID = (RmiID)27616;
                __afterRmi.rmiName = "";
                __afterRmi.hostID = remote;
                __afterRmi.hostTag = hostTag;
                __afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiSimulationID;
                this.AfterRmiInvocation(__afterRmi);
            }

        }

        /// <summary>
        /// Handles RmiID 27617. It reads a JewellerySlotData list and then an int size, passed to
        /// Res_JewelleryBoxData.
        /// </summary>
        private void ProcessReceivedMessage_Res_JewelleryBoxData(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext __rmiContext = new RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;

            List<JewellerySlotData> jewelleryList;
            Shared.Marshaler.Read(__msg, out jewelleryList);

            // size travels as its own int after the list. Nothing here compares it with
            // jewelleryList.Count, so the handler receives both values exactly as sent.
            int size;
            Nettention.Proud.Marshaler.Read(__msg, out size);

            core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText = "";
                __msgText += jewelleryList.ToString() + ",";
                __msgText += size.ToString() + ",";
                this.NotifyCallFromStub((RmiID)27617, "", __msgText);
            }

            if(enableStubProfiling)
            {
                BeforeRmiSummary __beforeRmi = new BeforeRmiSummary();
                __beforeRmi.rmiID = (RmiID)27617;
                __beforeRmi.rmiName = "";
                __beforeRmi.hostID = remote;
                __beforeRmi.hostTag = hostTag;
                this.BeforeRmiInvocation(__beforeRmi);
            }

            long __rmiSimulationID = PreciseCurrentTime.GetTimeMs();
            if(!Res_JewelleryBoxData(remote, __rmiContext , jewelleryList, size ))
            {
                core.ShowNotImplementedRmiWarning("");
            };

            if(enableStubProfiling)
            {
                AfterRmiSummary __afterRmi = new AfterRmiSummary();
                __afterRmi.rmiID = (RmiID)27617;
                __afterRmi.rmiName = "";
                __afterRmi.hostID = remote;
                __afterRmi.hostTag = hostTag;
                __afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiSimulationID;
                this.AfterRmiInvocation(__afterRmi);
            }

        }

        /// <summary>
        /// Handles RmiID 27618. It reads a JewelleryBoxMessage, an ItemData list (deleteList) and a
        /// JewellerySlotData list, in that order, for Res_JewelleryInsertBox.
        /// </summary>
        private void ProcessReceivedMessage_Res_JewelleryInsertBox(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext __rmiContext = new RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;

            JewelleryBoxMessage jewelleryMessage;
            Shared.Marshaler.Read(__msg, out jewelleryMessage);

            // deleteList sits between the message and jewelleryList. The two lists have different
            // element types, so a sender that swaps them misreads both lists rather than silently
            // exchanging them.
            List<ItemData> deleteList;
            Shared.Marshaler.Read(__msg, out deleteList);

            List<JewellerySlotData> jewelleryList;
            Shared.Marshaler.Read(__msg, out jewelleryList);

            core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText = "";
                __msgText += jewelleryMessage.ToString() + ",";
                __msgText += deleteList.ToString() + ",";
                __msgText += jewelleryList.ToString() + ",";
                this.NotifyCallFromStub((RmiID)27618, "", __msgText);
            }

            if(enableStubProfiling)
            {
                BeforeRmiSummary __beforeRmi = new BeforeRmiSummary();
                __beforeRmi.rmiID = (RmiID)27618;
                __beforeRmi.rmiName = "";
                __beforeRmi.hostID = remote;
                __beforeRmi.hostTag = hostTag;
                this.BeforeRmiInvocation(__beforeRmi);
            }

            long __rmiSimulationID = PreciseCurrentTime.GetTimeMs();
            if(!Res_JewelleryInsertBox(remote, __rmiContext , jewelleryMessage, deleteList, jewelleryList ))
            {
                core.ShowNotImplementedRmiWarning("");
            };

            if(enableStubProfiling)
            {
                AfterRmiSummary __afterRmi = new AfterRmiSummary();
                __afterRmi.rmiID = (RmiID)27618;
                __afterRmi.rmiName = "";
                __afterRmi.hostID = remote;
                __afterRmi.hostTag = hostTag;
                __afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiSimulationID;
                this.AfterRmiInvocation(__afterRmi);
            }

        }

        /// <summary>
        /// Handles RmiID 27619. It has the same three types in the same order as 27618, with the
        /// ItemData list named itemList, and calls Res_JewelleryExtractBox.
        /// </summary>
        private void ProcessReceivedMessage_Res_JewelleryExtractBox(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext __rmiContext = new RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;

            JewelleryBoxMessage jewelleryMessage;
            Shared.Marshaler.Read(__msg, out jewelleryMessage);

            // Because 27618 and 27619 share one layout, the RmiID alone tells the client whether
            // the ItemData list is the deleteList of an insert or the itemList of an extract.
            List<ItemData> itemList;
            Shared.Marshaler.Read(__msg, out itemList);

            List<JewellerySlotData> jewelleryList;
            Shared.Marshaler.Read(__msg, out jewelleryList);

            core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText = "";
                __msgText += jewelleryMessage.ToString() + ",";
                __msgText += itemList.ToString() + ",";
                __msgText += jewelleryList.ToString() + ",";
                this.NotifyCallFromStub((RmiID)27619, "", __msgText);
            }

            if(enableStubProfiling)
            {
                BeforeRmiSummary __beforeRmi = new BeforeRmiSummary();
                __beforeRmi.rmiID = (RmiID)27619;
                __beforeRmi.rmiName = "";
                __beforeRmi.hostID = remote;
                __beforeRmi.hostTag = hostTag;
                this.BeforeRmiInvocation(__beforeRmi);
            }

            long __rmiSimulationID = PreciseCurrentTime.GetTimeMs();
            if(!Res_JewelleryExtractBox(remote, __rmiContext , jewelleryMessage, itemList, jewelleryList ))
            {
                core.ShowNotImplementedRmiWarning("");
            };

            if(enableStubProfiling)
            {
                AfterRmiSummary __afterRmi = new AfterRmiSummary();
                __afterRmi.rmiID = (RmiID)27619;
                __afterRmi.rmiName = "";
                __afterRmi.hostID = remote;
                __afterRmi.hostTag = hostTag;
                __afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiSimulationID;
                this.AfterRmiInvocation(__afterRmi);
            }

        }

        /// <summary>
        /// Handles RmiID 27620. It reads a JewelleryBoxMessage, an int boxSize and a CostData list,
        /// then passes them to Res_JewelleryBoxSizeUp.
        /// </summary>
        private void ProcessReceivedMessage_Res_JewelleryBoxSizeUp(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext __rmiContext = new RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;

            JewelleryBoxMessage jewelleryMessage;
            Shared.Marshaler.Read(__msg, out jewelleryMessage);

            // This primitive read through Nettention.Proud.Marshaler sits between two
            // Shared.Marshaler reads. Both continue from the current position in __msg, so the
            // three fields must arrive in exactly this order.
            int boxSize;
            Nettention.Proud.Marshaler.Read(__msg, out boxSize);

            List<CostData> cost;
            Shared.Marshaler.Read(__msg, out cost);

            core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText = "";
                __msgText += jewelleryMessage.ToString() + ",";
                __msgText += boxSize.ToString() + ",";
                // The log text joins the message text, the boxSize number and the CostData list's
                // type name. For a boxSize of 40 the middle part reads "40,".
                __msgText += cost.ToString() + ",";
                this.NotifyCallFromStub((RmiID)27620, "", __msgText);
            }

            if(enableStubProfiling)
            {
                BeforeRmiSummary __beforeRmi = new BeforeRmiSummary();
                __beforeRmi.rmiID = (RmiID)27620;
                __beforeRmi.rmiName = "";
                __beforeRmi.hostID = remote;
                __beforeRmi.hostTag = hostTag;
                this.BeforeRmiInvocation(__beforeRmi);
            }

            long __rmiSimulationID = PreciseCurrentTime.GetTimeMs();
            if(!Res_JewelleryBoxSizeUp(remote, __rmiContext , jewelleryMessage, boxSize, cost ))
            {
                core.ShowNotImplementedRmiWarning("");
            };

            if(enableStubProfiling)
            {
                AfterRmiSummary __afterRmi = new AfterRmiSummary();
                __afterRmi.rmiID = (RmiID)27620;
                __afterRmi.rmiName = "";
                __afterRmi.hostID = remote;
                __afterRmi.hostTag = hostTag;
                __afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiSimulationID;
                this.AfterRmiInvocation(__afterRmi);
            }

        }

        /// <summary>
        /// Handles RmiID 27621. It reads an Error_Jewel, an ItemData list and a CostData list, then
        /// passes them to Res_Confirmed_Enchant_Jewel.
        /// </summary>
        private void ProcessReceivedMessage_Res_Confirmed_Enchant_Jewel(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext __rmiContext = new RmiContext();
            __rmiContext.sentFrom = pa.RemoteHostID;
            __rmiContext.relayed = pa.IsRelayed;
            __rmiContext.hostTag = hostTag;
            __rmiContext.encryptMode = pa.EncryptMode;
            __rmiContext.compressMode = pa.CompressMode;

            // None of these reads depends on error. Every message of this kind must carry all
            // three fields whatever error holds, and the handler always gets both lists alongside
            // it.
            Error_Jewel error;
            Shared.Marshaler.Read(__msg, out error);

            List<ItemData> itemData;
            Shared.Marshaler.Read(__msg, out itemData);

            List<CostData> cost;
            Shared.Marshaler.Read(__msg, out cost);

            core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText = "";
                __msgText += error.ToString() + ",";
                __msgText += itemData.ToString() + ",";
                __msgText += cost.ToString() + ",";
                this.NotifyCallFromStub((RmiID)27621, "", __msgText);
            }

            if(enableStubProfiling)
            {
                BeforeRmiSummary __beforeRmi = new BeforeRmiSummary();
                __beforeRmi.rmiID = (RmiID)27621;
                __beforeRmi.rmiName = "";
                __beforeRmi.hostID = remote;
                __beforeRmi.hostTag = hostTag;
                this.BeforeRmiInvocation(__beforeRmi);
            }

            // The handler alone interprets error against itemData and cost. This method forwards
            // the three values unchanged, in read order.
            long __rmiSimulationID = PreciseCurrentTime.GetTimeMs();
            if(!Res_Confirmed_Enchant_Jewel(remote, __rmiContext , error, itemData, cost ))
            {
                core.ShowNotImplementedRmiWarning("");
            };

            if(enableStubProfiling)
            {
                AfterRmiSummary __afterRmi = new AfterRmiSummary();
                __afterRmi.rmiID = (RmiID)27621;
                __afterRmi.rmiName = "";
                __afterRmi.hostID = remote;
                __afterRmi.hostTag = hostTag;
                __afterRmi.elapsedTime = PreciseCurrentTime.GetTimeMs() - __rmiSimulationID;
                this.AfterRmiInvocation(__afterRmi);
            }

        }

        /// <summary>
        /// Overrides RmiStub's property with the array held by Common. Because Stub is partial,
        /// this single override serves every part of the class, not just the handlers above.
        /// </summary>
        public override RmiID[] GetRmiIDList { get { return Common.RmiIDList;}}
    }
}
