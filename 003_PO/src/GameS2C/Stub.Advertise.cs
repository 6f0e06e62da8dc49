/*
 * Turns received messages into calls on the Stub's handler methods for fifteen remote calls,
 * numbered 27595 through 27609. Each ProcessReceivedMessage_ routine follows the same path. It
 * copies delivery details from the ReceivedMessage into a fresh RmiContext, reads the arguments
 * from the message in a fixed order and lets core check the read. It then optionally reports the
 * call as a text trace and optionally wraps the handler call in before and after profiling
 * summaries. Finally it calls the matching handler and shows a warning when that returns false.
 * The routines share only the Stub's core, its two flags and its hook methods, and keep no state
 * of their own between calls.
 */
namespace GameS2C {
    using System; // String
    using System.Collections; // ArrayList
    using System.Collections.Generic; // List<T>
    using Nettention.Proud;
    public partial class Stub : RmiStub
    {
        /// <summary>
        /// Decodes call 27595, reading a GuildActiveEnchantMessage, an Int32 activeTime and a list
        /// of GuildActiveEnchantData in that order, and hands them to Res_GuildActiveEnchant. The
        /// steps annotated here are repeated with only types, names and number changed in every
        /// routine below, so a change to one step usually has to be made in all fifteen.
        /// </summary>
        private void ProcessReceivedMessage_Res_GuildActiveEnchant(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            // A new context is built for each message, so no delivery detail carries over from an
            // earlier call; the handler receives it as its second argument.
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            // sentFrom comes from the packet itself, while the separate remote parameter is what
            // the handler gets first and what both profiling summaries record.
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            // Encryption and compression modes are copied so the handler can tell how this
            // particular message travelled.
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // Each Read takes the next value from __msg, so the reads must keep the order and
            // types the sender wrote; swapping two of them would decode one argument's bytes as
            // another's. Types from Shared go through Shared.Marshaler, plain numbers through the
            // library's Marshaler.
            Shared.GuildActiveEnchantMessage msg; Shared.Marshaler.Read(__msg, out msg);
				System.Int32 activeTime; Nettention.Proud.Marshaler.Read(__msg, out activeTime);
				System.Collections.Generic.List<Shared.GuildActiveEnchantData> data; Shared.Marshaler.Read(__msg, out data);
            // core checks the message once every argument has been read, before any value is
            // traced or handed to the handler.
            core.PostCheckReadMessage(__msg, "");
            // Declared outside the profiling blocks because the start stamp and the elapsed-time
            // sum sit in different blocks and both need it.
            long __stubProfileBeginningTime;
            // When tracing is on, each argument's ToString text is appended and followed by a
            // comma, so three arguments give three fields and a trailing comma; an activeTime of
            // 30 appears as ...,30, in the middle of the text.
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                strTemp = strTemp + msg.ToString() + ",";
strTemp = strTemp + activeTime.ToString() + ",";
// For a List, ToString yields the list's type name rather than its elements, so this field names
// the list type, not its contents.
strTemp = strTemp + data.ToString() + ",";
                // The same number is used here and in both profiling summaries; changing it in one
                // place only would make the trace and the profile of this call carry different
                // numbers.
                NotifyCallFromStub((Nettention.Proud.RmiID)27595, "", strTemp);
            }
            // The before hook fires ahead of the start stamp, so its own cost is not included in
            // the measured time.
            if (enableStubProfiling)
            {
                // The before and after summaries are separate objects, so each is filled with the
                // number, the remote host and its tag on its own.
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27595;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            // The stamp is taken whether or not profiling is on; only the after summary reads it.
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            // The handler's bool reports whether it handled the call; false leads only to a
            // warning, with no exception and no retry.
            if (!Res_GuildActiveEnchant(remote, rmiContext, msg, activeTime, data))
            {
                // Processing carries on after the warning, so the after summary below still runs
                // when profiling is on.
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27595;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                // Elapsed time covers the handler call and, on a false return, the warning; a
                // start of 1000 ms and an end of 1012 ms record 12.
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }



        /// <summary>
        /// Decodes call 27596: a GrowthItemMessage, then a list of ItemData and a list of CostData,
        /// handed on together to Res_GrowthItem.
        /// </summary>
        private void ProcessReceivedMessage_Res_GrowthItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // Items are read before costs, and the handler's parameters follow that same order.
            Shared.GrowthItemMessage msg; Shared.Marshaler.Read(__msg, out msg);
				System.Collections.Generic.List<Shared.ItemData> items; Shared.Marshaler.Read(__msg, out items);
				System.Collections.Generic.List<Shared.CostData> costs; Shared.Marshaler.Read(__msg, out costs);
            core.PostCheckReadMessage(__msg, "");
            long __stubProfileBeginningTime;
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                strTemp = strTemp + msg.ToString() + ",";
// As with any List argument, both list fields in this trace show type names, not the items
// themselves.
strTemp = strTemp + items.ToString() + ",";
strTemp = strTemp + costs.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27596, "", strTemp);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27596;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            // Arguments reach Res_GrowthItem in read order: message, items, costs.
            if (!Res_GrowthItem(remote, rmiContext, msg, items, costs))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27596;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }


        /// <summary>
        /// Decodes call 27597, whose only argument is an Int32 named msg, and passes it to
        /// Send_SecondClassReset.
        /// </summary>
        private void ProcessReceivedMessage_Send_SecondClassReset(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // A plain Int32 is read with the library's Marshaler; this call has no leading message
            // object, so the single read consumes the whole argument list.
            System.Int32 msg; Nettention.Proud.Marshaler.Read(__msg, out msg);
            core.PostCheckReadMessage(__msg, "");
            long __stubProfileBeginningTime;
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                // The trace here is just the integer text with a comma, for example 2, for a value
                // of 2.
                strTemp = strTemp + msg.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27597, "", strTemp);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27597;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            // The value reaches the handler unchanged; this routine applies no range check to it.
            if (!Send_SecondClassReset(remote, rmiContext, msg))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27597;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }



        /// <summary>
        /// Decodes call 27598: an AdvertiseMessage followed by a list of AdvertiseData named
        /// others, for Res_GetAdvertiseInfo.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetAdvertiseInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.AdvertiseMessage msg; Shared.Marshaler.Read(__msg, out msg);
				// The list's element type here is AdvertiseData, while the next routine reads
				// AdvertiseChoiceData after the same leading type; each routine must read exactly
				// its own types.
				System.Collections.Generic.List<Shared.AdvertiseData> others; Shared.Marshaler.Read(__msg, out others);
            core.PostCheckReadMessage(__msg, "");
            long __stubProfileBeginningTime;
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                strTemp = strTemp + msg.ToString() + ",";
strTemp = strTemp + others.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27598, "", strTemp);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27598;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            // The handler gets the message and the whole list; the stub itself does not look
            // inside either.
            if (!Res_GetAdvertiseInfo(remote, rmiContext, msg, others))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27598;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }


        /// <summary>
        /// Decodes call 27599, reading the same AdvertiseMessage first and then a list of
        /// AdvertiseChoiceData; apart from that list type, the number and the handler
        /// Res_GetAdvertiseChoiceInfo, it matches the routine above.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetAdvertiseChoiceInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.AdvertiseMessage msg; Shared.Marshaler.Read(__msg, out msg);
				System.Collections.Generic.List<Shared.AdvertiseChoiceData> others; Shared.Marshaler.Read(__msg, out others);
            core.PostCheckReadMessage(__msg, "");
            long __stubProfileBeginningTime;
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                strTemp = strTemp + msg.ToString() + ",";
strTemp = strTemp + others.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27599, "", strTemp);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27599;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            if (!Res_GetAdvertiseChoiceInfo(remote, rmiContext, msg, others))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27599;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }


        /// <summary>
        /// Decodes call 27600: an AdvertiseMessage and an Int32 AdvertiseCount, passed in that
        /// order to Res_StartAdvertise.
        /// </summary>
        private void ProcessReceivedMessage_Res_StartAdvertise(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.AdvertiseMessage msg; Shared.Marshaler.Read(__msg, out msg);
				// AdvertiseCount is read after the message object, so it must stay second to line
				// up with what the sender wrote.
				System.Int32 AdvertiseCount; Nettention.Proud.Marshaler.Read(__msg, out AdvertiseCount);
            core.PostCheckReadMessage(__msg, "");
            long __stubProfileBeginningTime;
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                strTemp = strTemp + msg.ToString() + ",";
// The count is traced as plain integer text after the message field; a count of 3 adds 3, to the
// text.
strTemp = strTemp + AdvertiseCount.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27600, "", strTemp);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27600;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            if (!Res_StartAdvertise(remote, rmiContext, msg, AdvertiseCount))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27600;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }


        /// <summary>
        /// Decodes call 27601: an AdvertiseMessage and a single AdvertiseData, not a list, for
        /// Res_EndAdvertise.
        /// </summary>
        private void ProcessReceivedMessage_Res_EndAdvertise(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.AdvertiseMessage msg; Shared.Marshaler.Read(__msg, out msg);
				Shared.AdvertiseData ad; Shared.Marshaler.Read(__msg, out ad);
            core.PostCheckReadMessage(__msg, "");
            long __stubProfileBeginningTime;
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                strTemp = strTemp + msg.ToString() + ",";
strTemp = strTemp + ad.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27601, "", strTemp);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27601;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            if (!Res_EndAdvertise(remote, rmiContext, msg, ad))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27601;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }


        /// <summary>
        /// Decodes call 27602 with the same two types as the routine above; only the number and the
        /// handler, Res_EndRestoreBeyondExpAdvertise, differ, so the number is the only thing that
        /// tells the two apart in traces and profiles.
        /// </summary>
        private void ProcessReceivedMessage_Res_EndRestoreBeyondExpAdvertise(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.AdvertiseMessage msg; Shared.Marshaler.Read(__msg, out msg);
				Shared.AdvertiseData ad; Shared.Marshaler.Read(__msg, out ad);
            core.PostCheckReadMessage(__msg, "");
            long __stubProfileBeginningTime;
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                strTemp = strTemp + msg.ToString() + ",";
strTemp = strTemp + ad.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27602, "", strTemp);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27602;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            if (!Res_EndRestoreBeyondExpAdvertise(remote, rmiContext, msg, ad))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27602;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }


        /// <summary>
        /// Decodes call 27603: an AdvertiseSkipMessage and an AdvertiseSkipData, for
        /// Res_AdvertiseSkipData.
        /// </summary>
        private void ProcessReceivedMessage_Res_AdvertiseSkipData(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.AdvertiseSkipMessage msg; Shared.Marshaler.Read(__msg, out msg);
				Shared.AdvertiseSkipData data; Shared.Marshaler.Read(__msg, out data);
            core.PostCheckReadMessage(__msg, "");
            long __stubProfileBeginningTime;
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                strTemp = strTemp + msg.ToString() + ",";
strTemp = strTemp + data.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27603, "", strTemp);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27603;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            if (!Res_AdvertiseSkipData(remote, rmiContext, msg, data))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27603;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }


        /// <summary>
        /// Decodes call 27604, which carries only an AdvertiseSkipData and no leading message
        /// object, for Send_AdvertiseSkipData; it shares that data type with the routine above but
        /// is a separate call with its own number.
        /// </summary>
        private void ProcessReceivedMessage_Send_AdvertiseSkipData(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.AdvertiseSkipData data; Shared.Marshaler.Read(__msg, out data);
            core.PostCheckReadMessage(__msg, "");
            long __stubProfileBeginningTime;
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                // With a single argument the trace holds one field and its trailing comma.
                strTemp = strTemp + data.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27604, "", strTemp);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27604;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            if (!Send_AdvertiseSkipData(remote, rmiContext, data))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27604;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }


        /// <summary>
        /// Decodes call 27605: an ItemOptionChangeMessage, a list of ItemData and a list of
        /// CostData, for Res_ItemRandomOptionAllChange. Its two lists match call 27596, but its
        /// leading type differs.
        /// </summary>
        private void ProcessReceivedMessage_Res_ItemRandomOptionAllChange(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.ItemOptionChangeMessage msg; Shared.Marshaler.Read(__msg, out msg);
				System.Collections.Generic.List<Shared.ItemData> items; Shared.Marshaler.Read(__msg, out items);
				System.Collections.Generic.List<Shared.CostData> costs; Shared.Marshaler.Read(__msg, out costs);
            core.PostCheckReadMessage(__msg, "");
            long __stubProfileBeginningTime;
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                strTemp = strTemp + msg.ToString() + ",";
strTemp = strTemp + items.ToString() + ",";
strTemp = strTemp + costs.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27605, "", strTemp);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27605;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            // Items and costs reach the handler as read; the stub neither checks nor pairs them.
            if (!Res_ItemRandomOptionAllChange(remote, rmiContext, msg, items, costs))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27605;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }


        /// <summary>
        /// Decodes call 27606, which reads the same three values as the routine above and then one
        /// more, an ItemOptionData, for Res_ItemRandomOptionSelectChange.
        /// </summary>
        private void ProcessReceivedMessage_Res_ItemRandomOptionSelectChange(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            Shared.ItemOptionChangeMessage msg; Shared.Marshaler.Read(__msg, out msg);
				System.Collections.Generic.List<Shared.ItemData> items; Shared.Marshaler.Read(__msg, out items);
				System.Collections.Generic.List<Shared.CostData> costs; Shared.Marshaler.Read(__msg, out costs);
				// This value is read last and must stay after the cost list, because reads consume
				// the message in sequence.
				Shared.ItemOptionData newItemOption; Shared.Marshaler.Read(__msg, out newItemOption);
            core.PostCheckReadMessage(__msg, "");
            long __stubProfileBeginningTime;
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                strTemp = strTemp + msg.ToString() + ",";
strTemp = strTemp + items.ToString() + ",";
strTemp = strTemp + costs.ToString() + ",";
// The extra option adds a fourth field, so this trace has four comma-ended fields where the
// routine above has three.
strTemp = strTemp + newItemOption.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27606, "", strTemp);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27606;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            if (!Res_ItemRandomOptionSelectChange(remote, rmiContext, msg, items, costs, newItemOption))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27606;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }


        /// <summary>
        /// Decodes call 27607 with a single Int32 abilityIndex for Res_BPBonusAbilityIndex; any
        /// range rule for the index is left to the handler.
        /// </summary>
        private void ProcessReceivedMessage_Res_BPBonusAbilityIndex(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Int32 abilityIndex; Nettention.Proud.Marshaler.Read(__msg, out abilityIndex);
            core.PostCheckReadMessage(__msg, "");
            long __stubProfileBeginningTime;
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                strTemp = strTemp + abilityIndex.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27607, "", strTemp);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27607;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            if (!Res_BPBonusAbilityIndex(remote, rmiContext, abilityIndex))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27607;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }


        /// <summary>
        /// Decodes call 27608 with a single Int32 RewardID for Res_GetViewRankReward; as with the
        /// other single-number calls, the trace is just that number and a comma.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetViewRankReward(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Int32 RewardID; Nettention.Proud.Marshaler.Read(__msg, out RewardID);
            core.PostCheckReadMessage(__msg, "");
            long __stubProfileBeginningTime;
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                strTemp = strTemp + RewardID.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27608, "", strTemp);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27608;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            if (!Res_GetViewRankReward(remote, rmiContext, RewardID))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27608;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }


        /// <summary>
        /// Decodes call 27609: an Int64 score followed by a Byte rank, both read with the library's
        /// Marshaler, for Send_NonPVP_Info.
        /// </summary>
        private void ProcessReceivedMessage_Send_NonPVP_Info(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Int64 nonPVP_Score; Nettention.Proud.Marshaler.Read(__msg, out nonPVP_Score);
				// The rank is a Byte, so it can only hold 0 through 255; swapping this read with
				// the Int64 one above would decode the wrong bytes for both values.
				System.Byte nonPVP_Rank; Nettention.Proud.Marshaler.Read(__msg, out nonPVP_Rank);
            core.PostCheckReadMessage(__msg, "");
            long __stubProfileBeginningTime;
            if (enableNotifyCallFromStub)
            {
                string strTemp = "";
                strTemp = strTemp + nonPVP_Score.ToString() + ",";
// Score and rank appear in that order in the trace; a score of 15000 and rank 3 give 15000,3, as
// the text.
strTemp = strTemp + nonPVP_Rank.ToString() + ",";
                NotifyCallFromStub((Nettention.Proud.RmiID)27609, "", strTemp);
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27609;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                BeforeRmiInvocation(summary);
            }
            __stubProfileBeginningTime = PreciseCurrentTime.GetTimeMs();
            // Both values are handed on in read order, score first and rank second, matching the
            // handler's parameters.
            if (!Send_NonPVP_Info(remote, rmiContext, nonPVP_Score, nonPVP_Rank))
            {
                core.ShowNotImplementedRmiWarning("");
            }
            if (enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
                summary.rmiID = (Nettention.Proud.RmiID)27609;
                summary.rmiName = "";
                summary.hostID = remote;
                summary.hostTag = hostTag;
                summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfileBeginningTime;
                AfterRmiInvocation(summary);
            }
        }


    }
}
