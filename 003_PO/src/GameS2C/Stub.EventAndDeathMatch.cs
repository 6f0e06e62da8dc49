/*
 * Decodes sixteen kinds of incoming messages and turns each one into a call on a handler method of
 * the partial Stub class. Every ProcessReceivedMessage_ method follows the same path: it copies
 * transport details from the ReceivedMessage into a new RmiContext and reads the parameters from
 * __msg in a fixed order. It then lets core check the read, can report the call as a text string,
 * can wrap the handler in before and after profiling summaries, and finally invokes the handler.
 * The only shared state these methods use is the enableNotifyCallFromStub and enableStubProfiling
 * flags and the core object.
 */
using System.Collections.Generic;
using Nettention.Proud;

namespace GameS2C
{
    // S2C의 Stub. CS모드에서 server가 호출한 것을 클라이언트가 받아 처리
    public partial class Stub : RmiStub
    {
        /// <summary>
        /// Reads one list of Shared.IntPair from the message and passes it to
        /// Res_GetEventHotTimeBuffInfo. remote and hostTag go unchanged to the handler and to both
        /// profiling summaries, while the sender recorded in the context comes from pa.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetEventHotTimeBuffInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            // A new context is built for every message, so no values from an earlier call carry
            // over into this one. The handler receives it together with remote.
            RmiContext __ctx = new RmiContext();
            // sentFrom is taken from the packet's RemoteHostID. The following lines let the
            // handler see whether the message was relayed and which encryption and compression
            // modes it arrived with.
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            // Each Marshaler read consumes __msg in sequence, so the order of the reads in every
            // method must match the order in which the server wrote the fields.
            System.Collections.Generic.List<Shared.IntPair> hotTimeInfos; Shared.Marshaler.Read(__msg,out hotTimeInfos);
            // Called once, after the last parameter is read and before any notification, profiling
            // or handler step.
            core.PostCheckReadMessage(__msg,"");

            // The diagnostic string is built only when notification is enabled, so the
            // concatenation costs nothing otherwise.
            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                // For a List, ToString returns the type name rather than the elements, so the
                // notified text is System.Collections.Generic.List`1[Shared.IntPair] followed by a
                // comma.
                s_parameterString += hotTimeInfos.ToString() + ",";
                // 27386 is the RmiID this method uses for the notification and for both profiling
                // summaries. Each method in this file uses its own value, from 27386 here up to
                // 27401 in the last one.
                NotifyCallFromStub((Nettention.Proud.RmiID)27386,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                // The before summary has no elapsed time. It identifies the call by ID, host and
                // tag so that BeforeRmiInvocation can run before the handler does.
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27386;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            // The start time is taken whether or not profiling is on. The measured span covers the
            // handler call and the possible warning, not the decoding above.
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // The handler's bool result only decides whether a warning is shown. The
                // parameters and the context are fully prepared before this call.
                if(Res_GetEventHotTimeBuffInfo(remote,__ctx,hotTimeInfos))
                {
                }
                else
                {
                    // Reached when the handler returns false, which this class treats as an RMI
                    // that has not been implemented.
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            // The flag is read again here instead of reusing the earlier result, so it is checked
            // twice for each message.
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27386;
                s.rmiName = "";
                s.hostID = remote;
                // This is the milliseconds since __rmiProfileStart: a start of 5000 and a reading
                // of 5012 give an elapsedTime of 12.
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads an Error_Event and then an int amount, and passes both, in that order, to
        /// Res_GetEventOfflineReward under RmiID 27387.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetEventOfflineReward(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            Shared.Error_Event errorType; Shared.Marshaler.Read(__msg,out errorType);
            // The amount comes after errorType in the message, so it can only be read once
            // errorType has been consumed.
            int getOfflineRewardAmount; Marshaler.Read(__msg,out getOfflineRewardAmount);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                s_parameterString += errorType.ToString() + ",";
                // An amount of 150 is appended as "150," after the errorType text and its comma,
                // giving two comma-terminated entries.
                s_parameterString += getOfflineRewardAmount.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27387,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27387;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // The handler receives errorType and the amount in the same order they were read.
                if(Res_GetEventOfflineReward(remote,__ctx,errorType,getOfflineRewardAmount))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            // The after summary repeats ID, host and tag from the before summary and adds the
            // elapsed milliseconds.
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27387;
                s.rmiName = "";
                s.hostID = remote;
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads a single Error_Event and hands it to Res_ReceiveEventOfflineReward under RmiID
        /// 27388. Unlike the method above, it carries no amount.
        /// </summary>
        private void ProcessReceivedMessage_Res_ReceiveEventOfflineReward(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            // This is the only field in the message, so PostCheckReadMessage follows immediately.
            Shared.Error_Event errorType; Shared.Marshaler.Read(__msg,out errorType);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                s_parameterString += errorType.ToString() + ",";
                // The parameter string holds a single entry, the errorType text with a trailing
                // comma.
                NotifyCallFromStub((Nettention.Proud.RmiID)27388,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27388;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // A false result here produces the same not-implemented warning as in every other
                // method in this file.
                if(Res_ReceiveEventOfflineReward(remote,__ctx,errorType))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27388;
                s.rmiName = "";
                s.hostID = remote;
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads a list of Shared.ItemData and passes it to Res_UseChangeCustomizingItem under
        /// RmiID 27389.
        /// </summary>
        private void ProcessReceivedMessage_Res_UseChangeCustomizingItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            // The whole list is read in one call. The list object is then passed to the handler
            // without being copied by this method.
            System.Collections.Generic.List<Shared.ItemData> items; Shared.Marshaler.Read(__msg,out items);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                // As with the other list parameters, the notified text shows the list's type name,
                // not the item count or contents.
                s_parameterString += items.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27389,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27389;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // The handler is given the same list instance that the notification step converted
                // to text.
                if(Res_UseChangeCustomizingItem(remote,__ctx,items))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27389;
                s.rmiName = "";
                s.hostID = remote;
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads a list of Shared.EventAttendData and passes it to Res_GetEventAttendInfos under
        /// RmiID 27390.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetEventAttendInfos(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            // This is the only field read, so the handler sees exactly one list per message.
            System.Collections.Generic.List<Shared.EventAttendData> eventAttendDatas; Shared.Marshaler.Read(__msg,out eventAttendDatas);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                s_parameterString += eventAttendDatas.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27390,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27390;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // Timing for the profiling summary starts just before this call.
                if(Res_GetEventAttendInfos(remote,__ctx,eventAttendDatas))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27390;
                s.rmiName = "";
                s.hostID = remote;
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads one Error_Event and passes it to Res_ReceiveEventAttendReward under RmiID 27391.
        /// Its decoding is the same as the Error_Event-only method at 27388; only the ID and the
        /// handler differ.
        /// </summary>
        private void ProcessReceivedMessage_Res_ReceiveEventAttendReward(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            Shared.Error_Event errorType; Shared.Marshaler.Read(__msg,out errorType);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                s_parameterString += errorType.ToString() + ",";
                // 27391 is also set on both profiling summaries below, so the notification and the
                // profiling records for this call share one ID.
                NotifyCallFromStub((Nettention.Proud.RmiID)27391,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27391;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // Whether a warning is shown depends only on the bool returned by the handler.
                if(Res_ReceiveEventAttendReward(remote,__ctx,errorType))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27391;
                s.rmiName = "";
                s.hostID = remote;
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads a list of Shared.EventConnectedTimeData followed by an int, and passes both to
        /// Res_GetEventConnectedTimeInfo under RmiID 27392.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetEventConnectedTimeInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            System.Collections.Generic.List<Shared.EventConnectedTimeData> connectedTimeInfos; Shared.Marshaler.Read(__msg,out connectedTimeInfos);
            // The int follows the list in the message, so it is read only after the whole list has
            // been consumed.
            int todayConnectedTime; Marshaler.Read(__msg,out todayConnectedTime);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                s_parameterString += connectedTimeInfos.ToString() + ",";
                // With a todayConnectedTime of 3600, the string ends in "3600,", after the list's
                // type name and its comma.
                s_parameterString += todayConnectedTime.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27392,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27392;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // The arguments reach the handler in the order they were read: the list first,
                // then the int.
                if(Res_GetEventConnectedTimeInfo(remote,__ctx,connectedTimeInfos,todayConnectedTime))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27392;
                s.rmiName = "";
                s.hostID = remote;
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads one Error_Event and passes it to Res_ReceiveConnectedTimeReward under RmiID 27393.
        /// </summary>
        private void ProcessReceivedMessage_Res_ReceiveConnectedTimeReward(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            Shared.Error_Event errorType; Shared.Marshaler.Read(__msg,out errorType);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                s_parameterString += errorType.ToString() + ",";
                // Only the errorType text and a comma are sent with the notification.
                NotifyCallFromStub((Nettention.Proud.RmiID)27393,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27393;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // The handler gets remote separately from __ctx.sentFrom. The first is the
                // parameter given to this method, the second was copied from pa.
                if(Res_ReceiveConnectedTimeReward(remote,__ctx,errorType))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27393;
                s.rmiName = "";
                s.hostID = remote;
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads four values in sequence, a byte, a bool and two ints, and passes them in that
        /// order to Send_ModePauseState under RmiID 27394. It is the only method in this file that
        /// reads more than two fields.
        /// </summary>
        private void ProcessReceivedMessage_Send_ModePauseState(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            // modePause is a single byte and must be read first. Every later read depends on this
            // one having consumed exactly one byte.
            byte modePause; Marshaler.Read(__msg,out modePause);
            // pauseState is read second, before the two int counters.
            bool pauseState; Marshaler.Read(__msg,out pauseState);
            // curModePause and maxModePause are read as separate ints in the order they appear
            // here. This method does not compare or range-check them.
            int curModePause; Marshaler.Read(__msg,out curModePause);
            int maxModePause; Marshaler.Read(__msg,out maxModePause);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                // For modePause 2, pauseState true, curModePause 1 and maxModePause 3, the
                // finished string is "2,True,1,3," because bool.ToString gives "True".
                s_parameterString += modePause.ToString() + ",";
                s_parameterString += pauseState.ToString() + ",";
                s_parameterString += curModePause.ToString() + ",";
                s_parameterString += maxModePause.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27394,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27394;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // All four decoded values go to the handler unchanged, along with remote and the
                // context.
                if(Send_ModePauseState(remote,__ctx,modePause,pauseState,curModePause,maxModePause))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27394;
                s.rmiName = "";
                s.hostID = remote;
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads one Shared.DeathMatchData and passes it to Res_DeathMatch_MyInfo under RmiID
        /// 27395.
        /// </summary>
        private void ProcessReceivedMessage_Res_DeathMatch_MyInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            Shared.DeathMatchData data; Shared.Marshaler.Read(__msg,out data);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                // The text comes from DeathMatchData's own ToString, whatever that type returns.
                s_parameterString += data.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27395,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27395;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // The data object that was read is passed as is. This method does not inspect its
                // fields.
                if(Res_DeathMatch_MyInfo(remote,__ctx,data))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27395;
                s.rmiName = "";
                s.hostID = remote;
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads a list of Shared.DeathMatchRankData and passes it to Res_DeathMatch_RankPage under
        /// RmiID 27396.
        /// </summary>
        private void ProcessReceivedMessage_Res_DeathMatch_RankPage(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            // The page is one list read in a single call. Any paging of the list is not handled in
            // this method.
            System.Collections.Generic.List<Shared.DeathMatchRankData> page; Shared.Marshaler.Read(__msg,out page);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                s_parameterString += page.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27396,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27396;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // A false return leads to the same core warning as in the other methods.
                if(Res_DeathMatch_RankPage(remote,__ctx,page))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27396;
                s.rmiName = "";
                s.hostID = remote;
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads one Shared.ErrorResult and passes it to Res_DeathMatch_SearchStep under RmiID
        /// 27397.
        /// </summary>
        private void ProcessReceivedMessage_Res_DeathMatch_SearchStep(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            // ErrorResult is a different type from the Error_Event read by the event-related
            // methods above, and it is read through its own Shared.Marshaler overload.
            Shared.ErrorResult error; Shared.Marshaler.Read(__msg,out error);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                s_parameterString += error.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27397,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27397;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // The handler receives only the error value. No other payload accompanies it in
                // this message.
                if(Res_DeathMatch_SearchStep(remote,__ctx,error))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27397;
                s.rmiName = "";
                s.hostID = remote;
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads one Shared.TOCData and passes it to Res_TOC_MyInfo under RmiID 27398.
        /// </summary>
        private void ProcessReceivedMessage_Res_TOC_MyInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            Shared.TOCData data; Shared.Marshaler.Read(__msg,out data);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                s_parameterString += data.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27398,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27398;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // The decoded data goes straight to the handler with remote and the context.
                if(Res_TOC_MyInfo(remote,__ctx,data))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27398;
                s.rmiName = "";
                s.hostID = remote;
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads a list of Shared.TOCRankData and passes it to Res_TOC_RankPage under RmiID 27399.
        /// </summary>
        private void ProcessReceivedMessage_Res_TOC_RankPage(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            System.Collections.Generic.List<Shared.TOCRankData> page; Shared.Marshaler.Read(__msg,out page);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                // Like the other list parameters, this shows up in the notification as the list's
                // type name.
                s_parameterString += page.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27399,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27399;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                if(Res_TOC_RankPage(remote,__ctx,page))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27399;
                s.rmiName = "";
                s.hostID = remote;
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads one Shared.ErrorResult and passes it to Cheat_ResChangeStats under RmiID 27400.
        /// Its decoding is the same as the 27397 method, and only the handler and the ID differ.
        /// </summary>
        private void ProcessReceivedMessage_Cheat_ResChangeStats(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            Shared.ErrorResult error; Shared.Marshaler.Read(__msg,out error);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                s_parameterString += error.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27400,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27400;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // This handler does not use the Res_ prefix, but its return value is treated in
                // the same way.
                if(Cheat_ResChangeStats(remote,__ctx,error))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27400;
                s.rmiName = "";
                s.hostID = remote;
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

        /// <summary>
        /// Reads one Shared.ClosingContentsData and passes it to Res_ClosiongContentsDatas under
        /// RmiID 27401, the highest ID in this file.
        /// </summary>
        private void ProcessReceivedMessage_Res_ClosiongContentsDatas(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;

            // A single object is read despite the plural variable name, and it is passed on
            // unchanged.
            Shared.ClosingContentsData closingContentsDatas; Shared.Marshaler.Read(__msg,out closingContentsDatas);
            core.PostCheckReadMessage(__msg,"");

            if (enableNotifyCallFromStub)
            {
                string s_parameterString = "";
                s_parameterString += closingContentsDatas.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27401,"",s_parameterString);
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27401;
                s.rmiName = "";
                s.hostID = remote;
                s.hostTag = hostTag;
                this.BeforeRmiInvocation(s);
            }
            long __rmiProfileStart = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            {
                // The handler's name is used here exactly as it is declared elsewhere in the
                // class.
                if(Res_ClosiongContentsDatas(remote,__ctx,closingContentsDatas))
                {
                }
                else
                {
                    core.ShowNotImplementedRmiWarning("");
                }
            }
            if (this.enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
                s.rmiID = (Nettention.Proud.RmiID)27401;
                s.rmiName = "";
                s.hostID = remote;
                // The elapsed time covers the handler call and any warning it triggers, measured
                // in milliseconds.
                s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __rmiProfileStart;
                s.hostTag = hostTag;
                this.AfterRmiInvocation(s);
            }

        }

    }

}
