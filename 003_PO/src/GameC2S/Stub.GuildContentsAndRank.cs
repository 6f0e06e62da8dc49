/*
 * Unpacks seventeen incoming remote calls, numbered 26257 through 26273, with one receive method
 * per call. Each method builds a call context from the received-message metadata and reads the
 * call's arguments from the message in a fixed order. It then calls PostCheckReadMessage and, when
 * enableNotifyCallFromStub is set, logs the arguments through NotifyCallFromStub. Next it calls
 * the typed handler of the same name, bracketed by BeforeRmiInvocation and AfterRmiInvocation when
 * enableStubProfiling is set. A false return from the handler raises a not-implemented warning
 * through core. All methods share the two flags and core, and none of them keeps state between
 * calls.
 */
namespace GameC2S
{
    public partial class Stub : Nettention.Proud.RmiStub
    {
        /// <summary>
        /// Handles call 26257. It reads one byte and two ints, then passes them with the sender's
        /// host ID and a fresh context to Req_GetViewRankDatas.
        /// </summary>
        void ProcessReceivedMessage_Req_GetViewRankDatas(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            // A new context is built for every call, so no handler sees another call's values. Its
            // sender, relay flag, encryption mode and compression mode come from pa, and hostTag
            // comes straight from the caller's argument.
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            // The arguments are read one after another from the same message, so this order (byte,
            // int, int) must match the order the sender wrote them. Swapping two reads would hand
            // the handler values taken from the wrong bytes.
            byte getType;
            Nettention.Proud.Marshaler.Read(__msg, out getType);
            int getMyguildRank;
            Nettention.Proud.Marshaler.Read(__msg, out getMyguildRank);
            int getMyguildBattlePower;
            Nettention.Proud.Marshaler.Read(__msg, out getMyguildBattlePower);
            // Runs once the last argument is read and before logging or the handler, so the
            // handler is only reached after this call returns. The message name argument is passed
            // as an empty string here and in every other method.
            core.PostCheckReadMessage(__msg,"");
            



            // Logging is skipped entirely when the flag is off. When it is on, each argument is
            // turned into text and followed by a comma. For example, type 2, rank 15 and power
            // 98000 give "2,15,98000,", with a trailing comma after the last value.
            if (enableNotifyCallFromStub)
            {
                string strLog = "";
                strLog += getType.ToString() + ",";
                strLog += getMyguildRank.ToString() + ",";
                strLog += getMyguildBattlePower.ToString() + ",";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26257, "Req_GetViewRankDatas", strLog);
            }
            // Starts at zero and is overwritten below whether or not profiling is on, so it always
            // holds a real timestamp by the time it is subtracted.
            long __begin = 0;

            // The before-summary carries the call ID, name, remote host ID and host tag but no
            // elapsed time, because nothing has run yet.
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26257;
                summary.rmiName = "Req_GetViewRankDatas";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            // The start time is taken after the before-hook returns, so time spent in
            // BeforeRmiInvocation is not counted in the measured elapsed time.
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler receives the remote host ID, the context and the three arguments in read
            // order. A false return means the call was not handled and triggers the warning below;
            // a true return does nothing further here.
            if (!Req_GetViewRankDatas(remote, __ctx, getType, getMyguildRank, getMyguildBattlePower))
            {
                core.ShowNotImplementedRmiWarning(@"Req_GetViewRankDatas");
            }

            // Elapsed time is the current millisecond clock minus __begin. For example, a start of
            // 1000 and an end of 1004 gives 4. The measurement also includes the warning call when
            // the handler returned false.
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26257;
                summary.rmiName = "Req_GetViewRankDatas";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26258, which carries no arguments. Only the remote host ID and the context
        /// reach Req_Guild_Occupy_Info.
        /// </summary>
        void ProcessReceivedMessage_Req_Guild_Occupy_Info(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            // With no arguments to read, the post-read check follows immediately after the context
            // is filled in.
            core.PostCheckReadMessage(__msg,"");
            



            // No arguments are appended, so NotifyCallFromStub receives an empty string as its
            // argument log.
            if (enableNotifyCallFromStub)
            {
                string strLog = "";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26258, "Req_Guild_Occupy_Info", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26258;
                summary.rmiName = "Req_Guild_Occupy_Info";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            // Timing starts after the before-hook for the same reason as in every other method:
            // only the handler call and any warning are measured.
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // When the handler returns false, the warning names this call by its literal name, not
            // by its ID.
            if (!Req_Guild_Occupy_Info(remote, __ctx))
            {
                core.ShowNotImplementedRmiWarning(@"Req_Guild_Occupy_Info");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26258;
                summary.rmiName = "Req_Guild_Occupy_Info";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26259, again with no arguments. Its body matches the previous method except
        /// for the ID, the name and the handler it calls.
        /// </summary>
        void ProcessReceivedMessage_Req_Guild_Occupy_MyRank(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            // The post-read check still runs even though nothing was read, keeping the same step
            // order as the methods that do read arguments.
            core.PostCheckReadMessage(__msg,"");
            



            if (enableNotifyCallFromStub)
            {
                // The empty log string is passed as is; the name and the ID 26259 are what tell
                // this call apart in the notification.
                string strLog = "";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26259, "Req_Guild_Occupy_MyRank", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26259;
                summary.rmiName = "Req_Guild_Occupy_MyRank";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler's boolean result is the only outcome this stub uses; anything else the
            // handler does stays inside it.
            if (!Req_Guild_Occupy_MyRank(remote, __ctx))
            {
                core.ShowNotImplementedRmiWarning(@"Req_Guild_Occupy_MyRank");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26259;
                summary.rmiName = "Req_Guild_Occupy_MyRank";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26260. It reads two ints, a starting index and a count, and passes them in
        /// that order to Req_Guild_Occupy_RankPage.
        /// </summary>
        void ProcessReceivedMessage_Req_Guild_Occupy_RankPage(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            // The index is read first and the count second. A sender writing them the other way
            // round would have its index taken as the count and its count as the index.
            int getRankingCaptureIndex;
            Nettention.Proud.Marshaler.Read(__msg, out getRankingCaptureIndex);
            int getRankingCaptureCount;
            Nettention.Proud.Marshaler.Read(__msg, out getRankingCaptureCount);
            core.PostCheckReadMessage(__msg,"");
            



            if (enableNotifyCallFromStub)
            {
                // For example, an index of 0 and a count of 20 log as "0,20,".
                string strLog = "";
                strLog += getRankingCaptureIndex.ToString() + ",";
                strLog += getRankingCaptureCount.ToString() + ",";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26260, "Req_Guild_Occupy_RankPage", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26260;
                summary.rmiName = "Req_Guild_Occupy_RankPage";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The stub only forwards the index and count. It places no bounds on them, so any
            // range check on negative or large values is the handler's job.
            if (!Req_Guild_Occupy_RankPage(remote, __ctx, getRankingCaptureIndex, getRankingCaptureCount))
            {
                core.ShowNotImplementedRmiWarning(@"Req_Guild_Occupy_RankPage");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26260;
                summary.rmiName = "Req_Guild_Occupy_RankPage";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26261, which carries no arguments, and forwards only the remote host ID and
        /// the context to Req_GetSaveChatList.
        /// </summary>
        void ProcessReceivedMessage_Req_GetSaveChatList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            core.PostCheckReadMessage(__msg,"");
            



            if (enableNotifyCallFromStub)
            {
                // The empty string passed here is the complete argument log for a call with no
                // parameters.
                string strLog = "";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26261, "Req_GetSaveChatList", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26261;
                summary.rmiName = "Req_GetSaveChatList";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The context built above is the handler's only source for the sender ID, relay flag
            // and encryption and compression modes of this message.
            if (!Req_GetSaveChatList(remote, __ctx))
            {
                core.ShowNotImplementedRmiWarning(@"Req_GetSaveChatList");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26261;
                summary.rmiName = "Req_GetSaveChatList";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26262. It reads a byte followed by a string and passes both to
        /// Send_Save_SaveChat.
        /// </summary>
        void ProcessReceivedMessage_Send_Save_SaveChat(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            // The byte must be read before the string because both come from the same message, in
            // the order the sender wrote them.
            byte getType;
            Nettention.Proud.Marshaler.Read(__msg, out getType);
            string getData;
            Nettention.Proud.Marshaler.Read(__msg, out getData);
            // The check runs after the string is read, so the whole payload has been consumed by
            // the time it is called.
            core.PostCheckReadMessage(__msg,"");
            



            // When logging is on, the string is written into the log unchanged. Its own commas
            // therefore cannot be told apart from the separators; for a type of 1 and text "a,b"
            // the log reads "1,a,b,".
            if (enableNotifyCallFromStub)
            {
                string strLog = "";
                strLog += getType.ToString() + ",";
                strLog += getData.ToString() + ",";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26262, "Send_Save_SaveChat", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26262;
                summary.rmiName = "Send_Save_SaveChat";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The type byte and the text are forwarded exactly as read; the stub does not inspect
            // the text or check its length.
            if (!Send_Save_SaveChat(remote, __ctx, getType, getData))
            {
                core.ShowNotImplementedRmiWarning(@"Send_Save_SaveChat");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26262;
                summary.rmiName = "Send_Save_SaveChat";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26263, which carries no arguments, and forwards only the remote host ID and
        /// the context to Req_Guild_ContentsInfo.
        /// </summary>
        void ProcessReceivedMessage_Req_Guild_ContentsInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            core.PostCheckReadMessage(__msg,"");
            



            // Only the call name and the ID 26263 identify this call in the notification, since
            // the argument log is empty.
            if (enableNotifyCallFromStub)
            {
                string strLog = "";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26263, "Req_Guild_ContentsInfo", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26263;
                summary.rmiName = "Req_Guild_ContentsInfo";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // If this handler returns false, the stub logs the warning and carries on with
            // profiling; it does not stop or report anything back to the sender itself.
            if (!Req_Guild_ContentsInfo(remote, __ctx))
            {
                core.ShowNotImplementedRmiWarning(@"Req_Guild_ContentsInfo");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26263;
                summary.rmiName = "Req_Guild_ContentsInfo";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26264. It reads a Shared.Guild_Contents value and then a bool, and passes
        /// both to Req_Apply_Guild_Contents.
        /// </summary>
        void ProcessReceivedMessage_Req_Apply_Guild_Contents(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            // The Shared.Guild_Contents value is read through Shared.Marshaler, while the bool
            // after it uses the library marshaler. Both read from the same message, so the shared
            // reader must consume exactly the bytes the sender wrote for that value, or the bool
            // is read from the wrong place.
            Shared.Guild_Contents contents;
            Shared.Marshaler.Read(__msg, out contents);
            bool value;
            Nettention.Proud.Marshaler.Read(__msg, out value);
            core.PostCheckReadMessage(__msg,"");
            



            if (enableNotifyCallFromStub)
            {
                // The log text for contents is whatever that type's ToString returns, and the bool
                // prints as True or False. For example, the log might read "X,True," where X is
                // the ToString of contents.
                string strLog = "";
                strLog += contents.ToString() + ",";
                strLog += value.ToString() + ",";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26264, "Req_Apply_Guild_Contents", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26264;
                summary.rmiName = "Req_Apply_Guild_Contents";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Both values are forwarded in read order. The stub itself does nothing different for
            // true and false.
            if (!Req_Apply_Guild_Contents(remote, __ctx, contents, value))
            {
                core.ShowNotImplementedRmiWarning(@"Req_Apply_Guild_Contents");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26264;
                summary.rmiName = "Req_Apply_Guild_Contents";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26265, which carries no arguments, and forwards only the remote host ID and
        /// the context to Req_EscapeEmergency.
        /// </summary>
        void ProcessReceivedMessage_Req_EscapeEmergency(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            // With an empty payload, the post-read check is the first step after the context is
            // built.
            core.PostCheckReadMessage(__msg,"");
            



            if (enableNotifyCallFromStub)
            {
                string strLog = "";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26265, "Req_EscapeEmergency", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26265;
                summary.rmiName = "Req_EscapeEmergency";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler's work is timed by the profiling block that follows, which measures from
            // __begin until after any warning.
            if (!Req_EscapeEmergency(remote, __ctx))
            {
                core.ShowNotImplementedRmiWarning(@"Req_EscapeEmergency");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26265;
                summary.rmiName = "Req_EscapeEmergency";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26266. It reads one Shared.Guild_Contents value and passes it to
        /// Req_GuildWar_MatchCount.
        /// </summary>
        void ProcessReceivedMessage_Req_GuildWar_MatchCount(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            // This payload has the same layout as call 26267 below. Only the call ID and the
            // handler differ, so the argument alone cannot tell the two calls apart.
            Shared.Guild_Contents value;
            Shared.Marshaler.Read(__msg, out value);
            core.PostCheckReadMessage(__msg,"");
            



            if (enableNotifyCallFromStub)
            {
                string strLog = "";
                // A single value is logged, followed by its trailing comma.
                strLog += value.ToString() + ",";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26266, "Req_GuildWar_MatchCount", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26266;
                summary.rmiName = "Req_GuildWar_MatchCount";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The value is forwarded as read; the stub does no range or membership check on it.
            if (!Req_GuildWar_MatchCount(remote, __ctx, value))
            {
                core.ShowNotImplementedRmiWarning(@"Req_GuildWar_MatchCount");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26266;
                summary.rmiName = "Req_GuildWar_MatchCount";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26267. It reads one Shared.Guild_Contents value, exactly as call 26266
        /// does, and passes it to Req_GuildWar_Enter.
        /// </summary>
        void ProcessReceivedMessage_Req_GuildWar_Enter(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            // As elsewhere, the read goes through Shared.Marshaler because the type is not read by
            // the library's own marshaler in this code.
            Shared.Guild_Contents value;
            Shared.Marshaler.Read(__msg, out value);
            core.PostCheckReadMessage(__msg,"");
            



            if (enableNotifyCallFromStub)
            {
                string strLog = "";
                strLog += value.ToString() + ",";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26267, "Req_GuildWar_Enter", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26267;
                summary.rmiName = "Req_GuildWar_Enter";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // A false return from this handler produces a warning naming Req_GuildWar_Enter. The
            // call is not retried.
            if (!Req_GuildWar_Enter(remote, __ctx, value))
            {
                core.ShowNotImplementedRmiWarning(@"Req_GuildWar_Enter");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26267;
                summary.rmiName = "Req_GuildWar_Enter";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26268. Its payload of two ints, an index then a count, has the same layout
        /// as call 26260; here the values go to Req_GuildRankDatas.
        /// </summary>
        void ProcessReceivedMessage_Req_GuildRankDatas(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            // The read order, index first and count second, must match the sender's. An index of
            // 10 and a count of 5 arrive here as 10 and 5 only if written in that order.
            int getRankingCaptureIndex;
            Nettention.Proud.Marshaler.Read(__msg, out getRankingCaptureIndex);
            int getRankingCaptureCount;
            Nettention.Proud.Marshaler.Read(__msg, out getRankingCaptureCount);
            core.PostCheckReadMessage(__msg,"");
            



            if (enableNotifyCallFromStub)
            {
                string strLog = "";
                // For example, an index of 10 and a count of 5 log as "10,5,".
                strLog += getRankingCaptureIndex.ToString() + ",";
                strLog += getRankingCaptureCount.ToString() + ",";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26268, "Req_GuildRankDatas", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26268;
                summary.rmiName = "Req_GuildRankDatas";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // No validation is applied to either int before the handler is called.
            if (!Req_GuildRankDatas(remote, __ctx, getRankingCaptureIndex, getRankingCaptureCount))
            {
                core.ShowNotImplementedRmiWarning(@"Req_GuildRankDatas");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26268;
                summary.rmiName = "Req_GuildRankDatas";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26269, which carries no arguments, and forwards only the remote host ID and
        /// the context to Req_GuildRankBattlePowerData.
        /// </summary>
        void ProcessReceivedMessage_Req_GuildRankBattlePowerData(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            core.PostCheckReadMessage(__msg,"");
            



            if (enableNotifyCallFromStub)
            {
                string strLog = "";
					
                // The log string stays empty because there are no arguments to append.
                NotifyCallFromStub((Nettention.Proud.RmiID)26269, "Req_GuildRankBattlePowerData", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26269;
                summary.rmiName = "Req_GuildRankBattlePowerData";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The remote host ID passed here is the receive method's own argument. The context's
            // sentFrom comes separately from pa.RemoteHostID.
            if (!Req_GuildRankBattlePowerData(remote, __ctx))
            {
                core.ShowNotImplementedRmiWarning(@"Req_GuildRankBattlePowerData");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26269;
                summary.rmiName = "Req_GuildRankBattlePowerData";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26270, which carries no arguments, and forwards only the remote host ID and
        /// the context to Req_GetEventShopInfo.
        /// </summary>
        void ProcessReceivedMessage_Req_GetEventShopInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            // The post-read check runs even on an empty payload, keeping every method's step order
            // the same.
            core.PostCheckReadMessage(__msg,"");
            



            if (enableNotifyCallFromStub)
            {
                string strLog = "";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26270, "Req_GetEventShopInfo", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26270;
                summary.rmiName = "Req_GetEventShopInfo";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Profiling, when enabled, records this handler's duration under ID 26270.
            if (!Req_GetEventShopInfo(remote, __ctx))
            {
                core.ShowNotImplementedRmiWarning(@"Req_GetEventShopInfo");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26270;
                summary.rmiName = "Req_GetEventShopInfo";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26271. It reads one Shared.EventShopGoods value through Shared.Marshaler
        /// and passes it to Req_PurchasEventShopGoods.
        /// </summary>
        void ProcessReceivedMessage_Req_PurchasEventShopGoods(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            // This is the only read of this type in this code. It must consume the value's full
            // layout, because nothing else is read after it before the post-read check.
            Shared.EventShopGoods storeData;
            Shared.Marshaler.Read(__msg, out storeData);
            core.PostCheckReadMessage(__msg,"");
            



            if (enableNotifyCallFromStub)
            {
                string strLog = "";
                // The logged text is the ToString of the EventShopGoods value, followed by a
                // comma.
                strLog += storeData.ToString() + ",";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26271, "Req_PurchasEventShopGoods", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26271;
                summary.rmiName = "Req_PurchasEventShopGoods";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The value is forwarded as read; the stub does no checks on it before the handler is
            // called.
            if (!Req_PurchasEventShopGoods(remote, __ctx, storeData))
            {
                core.ShowNotImplementedRmiWarning(@"Req_PurchasEventShopGoods");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26271;
                summary.rmiName = "Req_PurchasEventShopGoods";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26272, which carries no arguments, and forwards only the remote host ID and
        /// the context to Req_HollOfHeros.
        /// </summary>
        void ProcessReceivedMessage_Req_HollOfHeros(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            core.PostCheckReadMessage(__msg,"");
            



            if (enableNotifyCallFromStub)
            {
                // An empty argument log is passed, as in every call here that has no parameters.
                string strLog = "";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26272, "Req_HollOfHeros", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26272;
                summary.rmiName = "Req_HollOfHeros";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The warning text uses the same literal name as the handler, so a false return is
            // reported under Req_HollOfHeros.
            if (!Req_HollOfHeros(remote, __ctx))
            {
                core.ShowNotImplementedRmiWarning(@"Req_HollOfHeros");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26272;
                summary.rmiName = "Req_HollOfHeros";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
        /// <summary>
        /// Handles call 26273. It reads two ints, a slot then an index, and passes them in that
        /// order to Req_ReceiveAwakenReward.
        /// </summary>
        void ProcessReceivedMessage_Req_ReceiveAwakenReward(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
            __ctx.sentFrom = pa.RemoteHostID;
            __ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
            __ctx.encryptMode = pa.EncryptMode;
            __ctx.compressMode = pa.CompressMode;
            // Slot is read before index. Since both are ints, a sender writing them in the other
            // order would not cause a read error, only swapped values.
            int slot;
            Nettention.Proud.Marshaler.Read(__msg, out slot);
            int index;
            Nettention.Proud.Marshaler.Read(__msg, out index);
            core.PostCheckReadMessage(__msg,"");
            



            if (enableNotifyCallFromStub)
            {
                // For example, a slot of 3 and an index of 1 log as "3,1,".
                string strLog = "";
                strLog += slot.ToString() + ",";
                strLog += index.ToString() + ",";
					
                NotifyCallFromStub((Nettention.Proud.RmiID)26273, "Req_ReceiveAwakenReward", strLog);
            }
            long __begin = 0;

            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26273;
                summary.rmiName = "Req_ReceiveAwakenReward";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __begin = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Both ints are forwarded unchecked, so a negative slot or index reaches the handler
            // as is.
            if (!Req_ReceiveAwakenReward(remote, __ctx, slot, index))
            {
                core.ShowNotImplementedRmiWarning(@"Req_ReceiveAwakenReward");
            }

            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)26273;
                summary.rmiName = "Req_ReceiveAwakenReward";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __begin;
                AfterRmiInvocation(summary);
            }
        }
    }
}
