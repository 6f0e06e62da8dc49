/*
 * Turns incoming messages into typed calls on the stub's handler methods, with one private
 * dispatch method for each message kind: mail, hero revival, shape drawing, alliance info and
 * ranking, a skill gauge, system messages, HP and raid boss values. Every dispatch method runs the
 * same steps in the same order. It copies transport details into an RmiContext, reads the
 * arguments in wire order, runs the core's post-read check, optionally reports the call as text,
 * and optionally emits a before-profiling summary. It then times the handler call, warns if the
 * handler returns false, and optionally emits an after-profiling summary. The two enable flags,
 * both profiling callbacks and base.core are shared by all of them.
 */
namespace GameS2C
{
    using Nettention.Proud;
    using System;
    using System.Runtime.CompilerServices;
    using UnityEngine;
    using Shared;

    public partial class Stub : RmiStub
    {
        /// <summary>
        /// Identifiers for the fifteen messages handled here, running consecutively from 27247 to
        /// 27261. Each dispatch method below passes its own identifier to NotifyCallFromStub and
        /// stamps it on both profiling summaries, so a method given the wrong constant would report
        /// under another message's identifier.
        /// </summary>
        private const RmiID RmiID_Res_ReceiveServerMail = (RmiID)27247;
        private const RmiID RmiID_Res_ReceiveServerMail_All = (RmiID)27248;
        private const RmiID RmiID_Send_NewServerMailInfo = (RmiID)27249;
        private const RmiID RmiID_Res_RevivalHero = (RmiID)27250;
        private const RmiID RmiID_Sync_RevivalHero = (RmiID)27251;
        private const RmiID RmiID_Draw_Circle = (RmiID)27252;
        private const RmiID RmiID_Draw_Arc = (RmiID)27253;
        private const RmiID RmiID_Draw_Rectangle = (RmiID)27254;
        private const RmiID RmiID_Res_AllianceInfo = (RmiID)27255;
        private const RmiID RmiID_Res_GetAllianceRankDataList = (RmiID)27256;
        private const RmiID RmiID_Res_GetMyAllianceRankData = (RmiID)27257;
        private const RmiID RmiID_Sync_UseSecondSkillGauge = (RmiID)27258;
        private const RmiID RmiID_Send_SystemMsgInfo = (RmiID)27259;
        private const RmiID RmiID_Send_CurHP_Sync_ToArea = (RmiID)27260;
        private const RmiID RmiID_Send_RaidBossInfo = (RmiID)27261;

        /// <summary>
        /// Handles a message that carries no arguments: nothing is read before the post-read check,
        /// and the handler receives only the sender and the context.
        /// </summary>
        private void ProcessReceivedMessage_Res_ReceiveServerMail(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            // The context copies what the transport recorded about this message from pa: the
            // sending host, whether it was relayed, and the encryption and compression modes.
            // hostTag comes from the caller's parameter instead. The handler sees only this
            // object, not pa.
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // Runs only after every argument read (none here), so it sees the message at its final
            // read position; in the other methods it must stay after the last Read call.
            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                // With no arguments the description stays empty, yet NotifyCallFromStub is still
                // called, so a listener sees the call with an empty argument string.
                System.String arg0 = "";

                NotifyCallFromStub(RmiID_Res_ReceiveServerMail,"", arg0);
            }

            if((bool)(this.enableStubProfiling))
            {
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Res_ReceiveServerMail;
                profilingSummary_0.rmiName = "Res_ReceiveServerMail";
                // The profiling summaries take the host from the remote parameter, whereas the
                // context took it from pa.RemoteHostID; the two come from separate sources.
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                // The before-callback runs before the start timestamp is taken, so time spent
                // inside it is not counted in elapsedTime.
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            // The start time is read whether or not profiling is enabled; only the after-summary
            // below uses it.
            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler reports through its bool result whether it dealt with the message. A
            // false result produces a warning naming the message, and the after-profiling step
            // runs in both cases.
            if (!this.Res_ReceiveServerMail(remote, rmiContext))
            {
                base.core.ShowNotImplementedRmiWarning("Res_ReceiveServerMail");
            }

            // The flag is read again here rather than cached from the before-block, so if it
            // changes while the handler runs, one summary can be emitted without the other.
            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Res_ReceiveServerMail;
                profilingSummary_1.rmiName = "Res_ReceiveServerMail";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                // Elapsed time is the difference of two millisecond readings taken around the
                // handler call only. A start of 5000 and an end of 5012 give 12, which leaves out
                // argument reading, notification and the before-callback.
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }

        /// <summary>
        /// Reads an ErrorResult and then a list of Int64 values, both through the shared project
        /// marshaler, and passes them to the handler in that order.
        /// </summary>
        private void ProcessReceivedMessage_Res_ReceiveServerMail_All(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // Each Read consumes the next part of the same message, so these lines must stay in
            // the sender's order; swapping them would decode one argument's bytes as the other.
            ErrorResult arg0; Shared.Marshaler.Read(__msg, out arg0);
            System.Collections.Generic.List<System.Int64> arg1; Shared.Marshaler.Read(__msg, out arg1);

            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                System.String arg2 = "";
                // Each argument's text is followed by a comma, the last one included: two
                // arguments printing as A and B build "A,B,".
                arg2 += arg0.ToString() + ",";
                arg2 += arg1.ToString() + ",";

                // The rmi name passed to NotifyCallFromStub is an empty string in every method
                // here, so only the identifier and the argument text tell calls apart.
                NotifyCallFromStub(RmiID_Res_ReceiveServerMail_All,"", arg2);
            }

            if((bool)(this.enableStubProfiling))
            {
                // Like the context, each summary is a new object for every message; nothing is
                // reused between calls.
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Res_ReceiveServerMail_All;
                profilingSummary_0.rmiName = "Res_ReceiveServerMail_All";
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Both decoded values reach the handler unchanged; this method does not check the
            // error value or the list contents.
            if (!this.Res_ReceiveServerMail_All(remote, rmiContext, arg0, arg1))
            {
                base.core.ShowNotImplementedRmiWarning("Res_ReceiveServerMail_All");
            }

            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Res_ReceiveServerMail_All;
                profilingSummary_1.rmiName = "Res_ReceiveServerMail_All";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }

        /// <summary>
        /// Decodes a single ServerMailData value with the shared marshaler and hands it to the
        /// handler; the description holds that value's ToString text and one comma.
        /// </summary>
        private void ProcessReceivedMessage_Send_NewServerMailInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            ServerMailData arg0; Shared.Marshaler.Read(__msg, out arg0);

            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                System.String arg1 = "";
                arg1 += arg0.ToString() + ",";

                NotifyCallFromStub(RmiID_Send_NewServerMailInfo,"", arg1);
            }

            if((bool)(this.enableStubProfiling))
            {
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Send_NewServerMailInfo;
                profilingSummary_0.rmiName = "Send_NewServerMailInfo";
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The decoded mail value is passed exactly as read; nothing in this method keeps a
            // reference to it after the call.
            if (!this.Send_NewServerMailInfo(remote, rmiContext, arg0))
            {
                base.core.ShowNotImplementedRmiWarning("Send_NewServerMailInfo");
            }

            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Send_NewServerMailInfo;
                profilingSummary_1.rmiName = "Send_NewServerMailInfo";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }

        /// <summary>
        /// Reads four values in a fixed order: an Error_Revival and a Vector3 through the shared
        /// marshaler, then a Byte and an Int32 through the library marshaler. Project types and
        /// Vector3 go through the shared marshaler, and primitives go through the library one.
        /// </summary>
        private void ProcessReceivedMessage_Res_RevivalHero(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // If the sender's layout changes, these four reads and the handler's parameter list
            // must change together, since position alone decides which value lands in which
            // argument.
            Error_Revival arg0; Shared.Marshaler.Read(__msg, out arg0);
            UnityEngine.Vector3 arg1; Shared.Marshaler.Read(__msg, out arg1);
            System.Byte arg2; Nettention.Proud.Marshaler.Read(__msg, out arg2);
            System.Int32 arg3; Nettention.Proud.Marshaler.Read(__msg, out arg3);

            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                System.String arg4 = "";
                // Values printing as E, the Vector3's own (x, y, z) text, 3 and 40 build "E," then
                // the vector text, then "3,40,"; the comma inside the vector text is not escaped.
                arg4 += arg0.ToString() + ",";
                arg4 += arg1.ToString() + ",";
                arg4 += arg2.ToString() + ",";
                arg4 += arg3.ToString() + ",";

                NotifyCallFromStub(RmiID_Res_RevivalHero,"", arg4);
            }

            if((bool)(this.enableStubProfiling))
            {
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Res_RevivalHero;
                profilingSummary_0.rmiName = "Res_RevivalHero";
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The four values go to the handler in read order; the byte and the integer are not
            // range-checked here.
            if (!this.Res_RevivalHero(remote, rmiContext, arg0, arg1, arg2, arg3))
            {
                base.core.ShowNotImplementedRmiWarning("Res_RevivalHero");
            }

            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Res_RevivalHero;
                profilingSummary_1.rmiName = "Res_RevivalHero";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }

        /// <summary>
        /// Uses the same wire layout as the revival response above except for the first field,
        /// which is a plain Int32 here instead of an Error_Revival. A Vector3, a Byte and an Int32
        /// follow in the same order.
        /// </summary>
        private void ProcessReceivedMessage_Sync_RevivalHero(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            // The Int32 is read with the library marshaler and the Vector3 after it with the
            // shared one; both marshalers read from the same message in turn, so the field order
            // is the sender's order.
            System.Int32 arg0; Nettention.Proud.Marshaler.Read(__msg, out arg0);
            UnityEngine.Vector3 arg1; Shared.Marshaler.Read(__msg, out arg1);
            System.Byte arg2; Nettention.Proud.Marshaler.Read(__msg, out arg2);
            System.Int32 arg3; Nettention.Proud.Marshaler.Read(__msg, out arg3);

            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                System.String arg4 = "";
                arg4 += arg0.ToString() + ",";
                arg4 += arg1.ToString() + ",";
                arg4 += arg2.ToString() + ",";
                arg4 += arg3.ToString() + ",";

                NotifyCallFromStub(RmiID_Sync_RevivalHero,"", arg4);
            }

            if((bool)(this.enableStubProfiling))
            {
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Sync_RevivalHero;
                profilingSummary_0.rmiName = "Sync_RevivalHero";
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler's result is treated as in every other method here: only false triggers
            // the not-implemented warning.
            if (!this.Sync_RevivalHero(remote, rmiContext, arg0, arg1, arg2, arg3))
            {
                base.core.ShowNotImplementedRmiWarning("Sync_RevivalHero");
            }

            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Sync_RevivalHero;
                profilingSummary_1.rmiName = "Sync_RevivalHero";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }

        /// <summary>
        /// Decodes one Single and passes it on; this is the smallest payload among the three
        /// drawing messages.
        /// </summary>
        private void ProcessReceivedMessage_Draw_Circle(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Single arg0; Nettention.Proud.Marshaler.Read(__msg, out arg0);

            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                System.String arg1 = "";
                // A value of 2.5 produces the description "2.5,".
                arg1 += arg0.ToString() + ",";

                NotifyCallFromStub(RmiID_Draw_Circle,"", arg1);
            }

            if((bool)(this.enableStubProfiling))
            {
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Draw_Circle;
                profilingSummary_0.rmiName = "Draw_Circle";
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The warning text is a literal name string, kept identical to the rmiName used for
            // profiling; renaming this message means updating both literals and the constant.
            if (!this.Draw_Circle(remote, rmiContext, arg0))
            {
                base.core.ShowNotImplementedRmiWarning("Draw_Circle");
            }

            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Draw_Circle;
                profilingSummary_1.rmiName = "Draw_Circle";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }

        /// <summary>
        /// Reads two Single values. Their position in the message is the only thing that tells them
        /// apart, so the handler's first float is the first one read.
        /// </summary>
        private void ProcessReceivedMessage_Draw_Arc(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Single arg0; Nettention.Proud.Marshaler.Read(__msg, out arg0);
            System.Single arg1; Nettention.Proud.Marshaler.Read(__msg, out arg1);

            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                System.String arg2 = "";
                // Readings of 30 and 90 build "30,90,".
                arg2 += arg0.ToString() + ",";
                arg2 += arg1.ToString() + ",";

                NotifyCallFromStub(RmiID_Draw_Arc,"", arg2);
            }

            if((bool)(this.enableStubProfiling))
            {
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Draw_Arc;
                profilingSummary_0.rmiName = "Draw_Arc";
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!this.Draw_Arc(remote, rmiContext, arg0, arg1))
            {
                base.core.ShowNotImplementedRmiWarning("Draw_Arc");
            }

            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Draw_Arc;
                profilingSummary_1.rmiName = "Draw_Arc";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }

        /// <summary>
        /// Takes a list of Vector3 points through the shared marshaler; no count is checked here,
        /// so however many points the message holds reach the handler.
        /// </summary>
        private void ProcessReceivedMessage_Draw_Rectangle(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Collections.Generic.List<UnityEngine.Vector3> arg0; Shared.Marshaler.Read(__msg, out arg0);

            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                System.String arg1 = "";
                // Only one string is appended, the list's ToString result, which for List<Vector3>
                // is the type name and not the coordinates.
                arg1 += arg0.ToString() + ",";

                NotifyCallFromStub(RmiID_Draw_Rectangle,"", arg1);
            }

            if((bool)(this.enableStubProfiling))
            {
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Draw_Rectangle;
                profilingSummary_0.rmiName = "Draw_Rectangle";
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!this.Draw_Rectangle(remote, rmiContext, arg0))
            {
                base.core.ShowNotImplementedRmiWarning("Draw_Rectangle");
            }

            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Draw_Rectangle;
                profilingSummary_1.rmiName = "Draw_Rectangle";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }

        /// <summary>
        /// Decodes one AllianceData value with the shared marshaler; the context and this value are
        /// all the handler receives.
        /// </summary>
        private void ProcessReceivedMessage_Res_AllianceInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            AllianceData arg0; Shared.Marshaler.Read(__msg, out arg0);

            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                System.String arg1 = "";
                arg1 += arg0.ToString() + ",";

                NotifyCallFromStub(RmiID_Res_AllianceInfo,"", arg1);
            }

            if((bool)(this.enableStubProfiling))
            {
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Res_AllianceInfo;
                profilingSummary_0.rmiName = "Res_AllianceInfo";
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // When the handler returns false the warning is raised, but the message has already
            // been fully read and checked, so nothing is re-read or retried.
            if (!this.Res_AllianceInfo(remote, rmiContext, arg0))
            {
                base.core.ShowNotImplementedRmiWarning("Res_AllianceInfo");
            }

            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Res_AllianceInfo;
                profilingSummary_1.rmiName = "Res_AllianceInfo";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }

        /// <summary>
        /// Reads the whole list of AllianceRankData entries in one Read call; any per-entry
        /// decoding happens inside the shared marshaler, not in this method.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetAllianceRankDataList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Collections.Generic.List<AllianceRankData> arg0; Shared.Marshaler.Read(__msg, out arg0);

            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                System.String arg1 = "";
                arg1 += arg0.ToString() + ",";

                NotifyCallFromStub(RmiID_Res_GetAllianceRankDataList,"", arg1);
            }

            if((bool)(this.enableStubProfiling))
            {
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Res_GetAllianceRankDataList;
                profilingSummary_0.rmiName = "Res_GetAllianceRankDataList";
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!this.Res_GetAllianceRankDataList(remote, rmiContext, arg0))
            {
                base.core.ShowNotImplementedRmiWarning("Res_GetAllianceRankDataList");
            }

            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Res_GetAllianceRankDataList;
                profilingSummary_1.rmiName = "Res_GetAllianceRankDataList";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }

        /// <summary>
        /// Reads five Int32 values in a row with the library marshaler. They differ only by
        /// position, so arg0 through arg4 map in order onto the handler's five integer parameters.
        /// </summary>
        private void ProcessReceivedMessage_Res_GetMyAllianceRankData(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Int32 arg0; Nettention.Proud.Marshaler.Read(__msg, out arg0);
            System.Int32 arg1; Nettention.Proud.Marshaler.Read(__msg, out arg1);
            System.Int32 arg2; Nettention.Proud.Marshaler.Read(__msg, out arg2);
            System.Int32 arg3; Nettention.Proud.Marshaler.Read(__msg, out arg3);
            System.Int32 arg4; Nettention.Proud.Marshaler.Read(__msg, out arg4);

            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                System.String arg5 = "";
                // Values 1, 2, 3, 4 and 5 build "1,2,3,4,5,", with one append for each argument.
                arg5 += arg0.ToString() + ",";
                arg5 += arg1.ToString() + ",";
                arg5 += arg2.ToString() + ",";
                arg5 += arg3.ToString() + ",";
                arg5 += arg4.ToString() + ",";

                NotifyCallFromStub(RmiID_Res_GetMyAllianceRankData,"", arg5);
            }

            if((bool)(this.enableStubProfiling))
            {
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Res_GetMyAllianceRankData;
                profilingSummary_0.rmiName = "Res_GetMyAllianceRankData";
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // All five parameters share one type, so a mismatch between read order and handler
            // parameter order would not be caught by the compiler.
            if (!this.Res_GetMyAllianceRankData(remote, rmiContext, arg0, arg1, arg2, arg3, arg4))
            {
                base.core.ShowNotImplementedRmiWarning("Res_GetMyAllianceRankData");
            }

            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Res_GetMyAllianceRankData;
                profilingSummary_1.rmiName = "Res_GetMyAllianceRankData";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }

        /// <summary>
        /// Reads a Single, a Boolean and a Byte in that order, all through the library marshaler.
        /// </summary>
        private void ProcessReceivedMessage_Sync_UseSecondSkillGauge(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Single arg0; Nettention.Proud.Marshaler.Read(__msg, out arg0);
            System.Boolean arg1; Nettention.Proud.Marshaler.Read(__msg, out arg1);
            System.Byte arg2; Nettention.Proud.Marshaler.Read(__msg, out arg2);

            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                System.String arg3 = "";
                arg3 += arg0.ToString() + ",";
                // The Boolean prints as True or False, so values 0.5, true and 3 build
                // "0.5,True,3,".
                arg3 += arg1.ToString() + ",";
                arg3 += arg2.ToString() + ",";

                NotifyCallFromStub(RmiID_Sync_UseSecondSkillGauge,"", arg3);
            }

            if((bool)(this.enableStubProfiling))
            {
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Sync_UseSecondSkillGauge;
                profilingSummary_0.rmiName = "Sync_UseSecondSkillGauge";
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!this.Sync_UseSecondSkillGauge(remote, rmiContext, arg0, arg1, arg2))
            {
                base.core.ShowNotImplementedRmiWarning("Sync_UseSecondSkillGauge");
            }

            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Sync_UseSecondSkillGauge;
                profilingSummary_1.rmiName = "Sync_UseSecondSkillGauge";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }

        /// <summary>
        /// Decodes a single Int32 and forwards it; the description is that number followed by a
        /// comma.
        /// </summary>
        private void ProcessReceivedMessage_Send_SystemMsgInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Int32 arg0; Nettention.Proud.Marshaler.Read(__msg, out arg0);

            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                System.String arg1 = "";
                arg1 += arg0.ToString() + ",";

                NotifyCallFromStub(RmiID_Send_SystemMsgInfo,"", arg1);
            }

            if((bool)(this.enableStubProfiling))
            {
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Send_SystemMsgInfo;
                profilingSummary_0.rmiName = "Send_SystemMsgInfo";
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!this.Send_SystemMsgInfo(remote, rmiContext, arg0))
            {
                base.core.ShowNotImplementedRmiWarning("Send_SystemMsgInfo");
            }

            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Send_SystemMsgInfo;
                profilingSummary_1.rmiName = "Send_SystemMsgInfo";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }

        /// <summary>
        /// Reads an Int32 then an Int64. The declared type of each read decides how much of the
        /// payload it consumes, so changing either type shifts every later field.
        /// </summary>
        private void ProcessReceivedMessage_Send_CurHP_Sync_ToArea(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Int32 arg0; Nettention.Proud.Marshaler.Read(__msg, out arg0);
            System.Int64 arg1; Nettention.Proud.Marshaler.Read(__msg, out arg1);

            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                System.String arg2 = "";
                arg2 += arg0.ToString() + ",";
                // An Int32 of 7 and an Int64 of 1500 build "7,1500,".
                arg2 += arg1.ToString() + ",";

                NotifyCallFromStub(RmiID_Send_CurHP_Sync_ToArea,"", arg2);
            }

            if((bool)(this.enableStubProfiling))
            {
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Send_CurHP_Sync_ToArea;
                profilingSummary_0.rmiName = "Send_CurHP_Sync_ToArea";
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            if (!this.Send_CurHP_Sync_ToArea(remote, rmiContext, arg0, arg1))
            {
                base.core.ShowNotImplementedRmiWarning("Send_CurHP_Sync_ToArea");
            }

            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Send_CurHP_Sync_ToArea;
                profilingSummary_1.rmiName = "Send_CurHP_Sync_ToArea";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }

        /// <summary>
        /// Reads one Int32 followed by four Int64 values, all with the library marshaler, and
        /// passes the five values on in read order.
        /// </summary>
        private void ProcessReceivedMessage_Send_RaidBossInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
        {
            RmiContext rmiContext = new RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;

            System.Int32 arg0; Nettention.Proud.Marshaler.Read(__msg, out arg0);
            System.Int64 arg1; Nettention.Proud.Marshaler.Read(__msg, out arg1);
            System.Int64 arg2; Nettention.Proud.Marshaler.Read(__msg, out arg2);
            System.Int64 arg3; Nettention.Proud.Marshaler.Read(__msg, out arg3);
            System.Int64 arg4; Nettention.Proud.Marshaler.Read(__msg, out arg4);

            base.core.PostCheckReadMessage(__msg, "");

            long rmiElapsedTime;
            if((bool)(this.enableNotifyCallFromStub))
            {
                System.String arg5 = "";
                arg5 += arg0.ToString() + ",";
                arg5 += arg1.ToString() + ",";
                arg5 += arg2.ToString() + ",";
                arg5 += arg3.ToString() + ",";
                arg5 += arg4.ToString() + ",";

                NotifyCallFromStub(RmiID_Send_RaidBossInfo,"", arg5);
            }

            if((bool)(this.enableStubProfiling))
            {
                BeforeRmiSummary profilingSummary_0 = new BeforeRmiSummary();
                profilingSummary_0.rmiID = RmiID_Send_RaidBossInfo;
                profilingSummary_0.rmiName = "Send_RaidBossInfo";
                profilingSummary_0.hostID = remote;
                profilingSummary_0.hostTag = hostTag;
                this.BeforeRmiInvocation.Invoke(profilingSummary_0);
            }

            rmiElapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Four of the five arguments share the Int64 type, so a swap among them would still
            // compile; reads and handler parameters must be kept aligned by hand.
            if (!this.Send_RaidBossInfo(remote, rmiContext, arg0, arg1, arg2, arg3, arg4))
            {
                base.core.ShowNotImplementedRmiWarning("Send_RaidBossInfo");
            }

            // As in every method here, rmiID and rmiName match the before-summary, so both records
            // for this call carry the same identifiers.
            if((bool)(this.enableStubProfiling))
            {
                AfterRmiSummary profilingSummary_1 = new AfterRmiSummary();
                profilingSummary_1.rmiID = RmiID_Send_RaidBossInfo;
                profilingSummary_1.rmiName = "Send_RaidBossInfo";
                profilingSummary_1.hostID = remote;
                profilingSummary_1.hostTag = hostTag;
                profilingSummary_1.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-rmiElapsedTime;
                this.AfterRmiInvocation.Invoke(profilingSummary_1);
            }
        }
    }
}
