#pragma warning disable 1591

namespace GameC2S
{
    public partial class Stub : Nettention.Proud.RmiStub
    {
        /// <summary>
        /// Handles the call with identifier 26063, which carries one Int64. This method is the
        /// template for the others: only the parameter list, the identifier and the handler name
        /// change. Anything added to the shared steps here has to be added to each method to keep
        /// them alike.
        /// </summary>
        void ProcessReceivedMessage_Req_EvolutionRide(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            // A new context is made for every message, so a handler can keep or change its copy
            // without affecting later calls; the five fields copied are the sender's host ID,
            // whether the message was relayed, the host tag, and its encryption and compression
            // modes.
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // Parameters are read straight from the message stream in declaration order, so the
            // type and order here must match what the sender wrote; reading an Int32 where an
            // Int64 was written would shift every later field.
            System.Int64 index;
            Nettention.Proud.Marshaler.Read(__msg, out index);
            // Called only after the last parameter is read, so any check it makes on the message
            // covers the whole parameter list.
            base.core.PostCheckReadMessage(__msg, "");

            // When notification is on, each argument is turned into text followed by a comma; an
            // index of 42 gives the text "42,".
            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                __msgText+=index.ToString()+",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26063, "", __msgText);
            }

            // The before-summary goes out before the clock is read, so the time it takes is not
            // counted in the elapsed time reported afterwards.
            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26063;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            // The start tick is read even when profiling is off; it is only used inside the second
            // profiling block.
            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler gets the remote host, the context and the decoded arguments; a false
            // return leads only to the not-implemented warning, and the after-summary below is
            // still sent when profiling is on.
            if (!Req_EvolutionRide(remote, rmiContext, index))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26063;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                // Elapsed time is the difference of two millisecond readings; a start of 1000 and
                // an end of 1012 report 12, so the value covers the handler call and the warning
                // check.
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26064 with the same single Int64 parameter and the same steps as the method
        /// above; only the identifier and the handler differ.
        /// </summary>
        void ProcessReceivedMessage_Req_EnchantRide(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // One Int64 is the whole payload, so PostCheckReadMessage follows immediately after
            // this read.
            System.Int64 index;
            Nettention.Proud.Marshaler.Read(__msg, out index);
            base.core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                __msgText+=index.ToString()+",";
                // With an index of 7, the notification text is "7,".
                NotifyCallFromStub((Nettention.Proud.RmiID)26064, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26064;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The return value only decides whether the warning is shown; nothing else here
            // depends on it.
            if (!Req_EnchantRide(remote, rmiContext, index))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26064;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26065, whose payload is one Int64 followed by two Int32 values, read in
        /// that order.
        /// </summary>
        void ProcessReceivedMessage_Req_GradeUpRideEssence(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // The first field is eight bytes wide in the call's signature, while the two after it
            // are Int32; the sender has to write them with the same types and in the same order.
            System.Int64 index;
            Nettention.Proud.Marshaler.Read(__msg, out index);
            System.Int32 uptookey;
            Nettention.Proud.Marshaler.Read(__msg, out uptookey);
            System.Int32 downtookey;
            Nettention.Proud.Marshaler.Read(__msg, out downtookey);
            // Runs after all three reads, so it sees the message after its full parameter list.
            base.core.PostCheckReadMessage(__msg, "");

            // The three values are joined in read order, each with a trailing comma; index 5,
            // uptookey 1 and downtookey 2 give "5,1,2,".
            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                __msgText+=index.ToString()+",";
                __msgText+=uptookey.ToString()+",";
                __msgText+=downtookey.ToString()+",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26065, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26065;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The arguments go to the handler in the order they were read.
            if (!Req_GradeUpRideEssence(remote, rmiContext, index, uptookey, downtookey))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26065;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26066, whose payload is two Int32 values, slotKey and then posKey.
        /// </summary>
        void ProcessReceivedMessage_Req_GradeUpRideElement(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // slotKey comes before posKey on the wire; swapping these two reads would still
            // succeed, since both are Int32, but would give the handler the values the wrong way
            // round.
            System.Int32 slotKey;
            Nettention.Proud.Marshaler.Read(__msg, out slotKey);
            System.Int32 posKey;
            Nettention.Proud.Marshaler.Read(__msg, out posKey);
            base.core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                // slotKey 3 and posKey 9 produce the text "3,9,".
                __msgText+=slotKey.ToString()+",";
                __msgText+=posKey.ToString()+",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26066, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26066;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Both keys are passed unchanged; any range checking on them is up to the handler.
            if (!Req_GradeUpRideElement(remote, rmiContext, slotKey, posKey))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26066;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26067, which carries a single Int32 id.
        /// </summary>
        void ProcessReceivedMessage_Req_GetAchievementReward(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // This id is Int32, unlike the Int64 index read by several other methods here, so the
            // sender must write a four-byte integer.
            System.Int32 id;
            Nettention.Proud.Marshaler.Read(__msg, out id);
            base.core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                __msgText+=id.ToString()+",";
                // An id of 1200 is reported as "1200,".
                NotifyCallFromStub((Nettention.Proud.RmiID)26067, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26067;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // A false return from the reward handler only causes the not-implemented warning.
            if (!Req_GetAchievementReward(remote, rmiContext, id))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26067;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26068, which carries one Int64 index, laid out like the ride calls above.
        /// </summary>
        void ProcessReceivedMessage_Req_UseItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // The index is read as Int64, so any value of that range, negative ones included,
            // reaches the handler unchanged.
            System.Int64 index;
            Nettention.Proud.Marshaler.Read(__msg, out index);
            base.core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                __msgText+=index.ToString()+",";
                // The notification uses identifier 26068 so it can be told apart from the other
                // calls that also send a single index.
                NotifyCallFromStub((Nettention.Proud.RmiID)26068, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26068;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The decoded index is the only argument besides the remote host and the context.
            if (!Req_UseItem(remote, rmiContext, index))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26068;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26069, whose payload is a list of Int32 values read in a single call.
        /// </summary>
        void ProcessReceivedMessage_Req_ChangeSkillQuickSlot(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // The list is read with Shared.Marshaler rather than Nettention.Proud.Marshaler, so
            // its wire format is set by that Read overload and the sender must write it the
            // matching way.
            System.Collections.Generic.List<System.Int32> sendSkillDataList;
            Shared.Marshaler.Read(__msg, out sendSkillDataList);
            base.core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                __msgText+=sendSkillDataList.ToString()+",";
                // Unlike the other methods, the argument here is a collection, and its ToString
                // result is used directly as the notification text.
                NotifyCallFromStub((Nettention.Proud.RmiID)26069, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26069;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler receives the list object that was just read from the message.
            if (!Req_ChangeSkillQuickSlot(remote, rmiContext, sendSkillDataList))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26069;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26070, which carries one Int32 id, the same layout as call 26067.
        /// </summary>
        void ProcessReceivedMessage_Req_SkillLevelUp(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // Reading a single Int32 consumes the whole parameter list for this call.
            System.Int32 id;
            Nettention.Proud.Marshaler.Read(__msg, out id);
            base.core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                __msgText+=id.ToString()+",";
                // An id of 15 gives the text "15,".
                NotifyCallFromStub((Nettention.Proud.RmiID)26070, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26070;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Only a false return from the handler shows the warning.
            if (!Req_SkillLevelUp(remote, rmiContext, id))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26070;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26071, which has no parameters; the context and the call itself are all the
        /// handler receives.
        /// </summary>
        void ProcessReceivedMessage_Req_ResetSkillLevel(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // With nothing to read, the check runs as soon as the context is built.
            base.core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                // No arguments are appended, so the notification text stays empty.
                string __msgText="";
                NotifyCallFromStub((Nettention.Proud.RmiID)26071, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26071;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The handler is called with only the remote host and the context.
            if (!Req_ResetSkillLevel(remote, rmiContext))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26071;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26072, which also has no parameters and the same steps as call 26071.
        /// </summary>
        void ProcessReceivedMessage_Req_UpdateChargedCosts(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // No Read calls come first; a message that does carry extra bytes still reaches this
            // check directly.
            base.core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                // The notification is sent with empty argument text because this call has no
                // arguments.
                NotifyCallFromStub((Nettention.Proud.RmiID)26072, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26072;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Only the host and the context are passed to the handler.
            if (!Req_UpdateChargedCosts(remote, rmiContext))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26072;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26073, with a single Int64 index as its payload.
        /// </summary>
        void ProcessReceivedMessage_Req_InviteToParty(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // This is an Int64 like the item and ride indexes above, not the Int32 uid used by the
            // join and leave calls below.
            System.Int64 index;
            Nettention.Proud.Marshaler.Read(__msg, out index);
            base.core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                __msgText+=index.ToString()+",";
                // An index of 1001 is reported as "1001,".
                NotifyCallFromStub((Nettention.Proud.RmiID)26073, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26073;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The index is passed on unchanged.
            if (!Req_InviteToParty(remote, rmiContext, index))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26073;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26074, with a single Int32 uid.
        /// </summary>
        void ProcessReceivedMessage_Req_JoinToParty(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // Here uid is Int32, while the refuse, accept and turn-over calls read uid as Int64,
            // so each sender has to use the width its call declares.
            System.Int32 uid;
            Nettention.Proud.Marshaler.Read(__msg, out uid);
            base.core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                // A uid of 77 gives "77,".
                __msgText+=uid.ToString()+",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26074, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26074;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // The Int32 uid reaches the handler exactly as read.
            if (!Req_JoinToParty(remote, rmiContext, uid))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26074;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26075, with three parameters of different types: a Boolean, an Int64 and a
        /// Byte, read in that order.
        /// </summary>
        void ProcessReceivedMessage_Req_RefuseToParty(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // The Boolean is read first; if the sender writes the fields in any other order, every
            // value after the first mismatch is decoded from the wrong bytes.
            System.Boolean isBasicMatch;
            Nettention.Proud.Marshaler.Read(__msg, out isBasicMatch);
            System.Int64 uid;
            Nettention.Proud.Marshaler.Read(__msg, out uid);
            // uidType is a Byte, so it can only hold values from 0 to 255.
            System.Byte uidType;
            Nettention.Proud.Marshaler.Read(__msg, out uidType);
            base.core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                // Boolean.ToString gives "True" or "False", so true, 12 and 2 produce
                // "True,12,2,".
                __msgText+=isBasicMatch.ToString()+",";
                __msgText+=uid.ToString()+",";
                __msgText+=uidType.ToString()+",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26075, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26075;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // All three values are passed in read order after the context.
            if (!Req_RefuseToParty(remote, rmiContext, isBasicMatch, uid, uidType))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26075;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26076, with a Boolean followed by an Int64 uid; it has the same first two
        /// fields as call 26075 but no type byte.
        /// </summary>
        void ProcessReceivedMessage_Req_AcceptToParty(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // These two reads have to stay in the same order as the sender's writes, the same as
            // in the refuse call.
            System.Boolean isBasicMatch;
            Nettention.Proud.Marshaler.Read(__msg, out isBasicMatch);
            System.Int64 uid;
            Nettention.Proud.Marshaler.Read(__msg, out uid);
            base.core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                // false and 12 produce "False,12,".
                __msgText+=isBasicMatch.ToString()+",";
                __msgText+=uid.ToString()+",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26076, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26076;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // Both values go to the handler in the order they were read.
            if (!Req_AcceptToParty(remote, rmiContext, isBasicMatch, uid))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26076;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26077, with a single Int32 uid, the same layout as call 26074.
        /// </summary>
        void ProcessReceivedMessage_Req_LeaveFromParty(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // uid is read as Int32, so the sender must write four-byte integers here as well.
            System.Int32 uid;
            Nettention.Proud.Marshaler.Read(__msg, out uid);
            base.core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                // A uid of 5 is reported as "5,".
                __msgText+=uid.ToString()+",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26077, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26077;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // A false return leads only to the warning; the after-summary below is still sent when
            // profiling is on.
            if (!Req_LeaveFromParty(remote, rmiContext, uid))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26077;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

        /// <summary>
        /// Handles call 26078, whose payload is an Int32 premiumType followed by an Int64 uid.
        /// </summary>
        void ProcessReceivedMessage_Req_TurnOverPartyOwner(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
        {
            Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
            rmiContext.sentFrom = pa.RemoteHostID;
            rmiContext.relayed = pa.IsRelayed;
            rmiContext.hostTag = hostTag;
            rmiContext.encryptMode = pa.EncryptMode;
            rmiContext.compressMode = pa.CompressMode;
            // The Int32 is read before the Int64; since the two differ in width, the order decides
            // how the rest of the message is decoded.
            System.Int32 premiumType;
            Nettention.Proud.Marshaler.Read(__msg, out premiumType);
            System.Int64 uid;
            Nettention.Proud.Marshaler.Read(__msg, out uid);
            base.core.PostCheckReadMessage(__msg, "");

            if(enableNotifyCallFromStub)
            {
                string __msgText="";
                // premiumType 1 and uid 300 give "1,300,".
                __msgText+=premiumType.ToString()+",";
                __msgText+=uid.ToString()+",";
                NotifyCallFromStub((Nettention.Proud.RmiID)26078, "", __msgText);
            }

            if(enableStubProfiling)
            {
                Nettention.Proud.BeforeRmiSummary msgSummary=new Nettention.Proud.BeforeRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26078;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                this.BeforeRmiInvocation(msgSummary);
            }

            System.Int64 __profiler_tick=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
            // premiumType and uid are passed in read order; this is the last call handled in this
            // part of the class.
            if (!Req_TurnOverPartyOwner(remote, rmiContext, premiumType, uid))
            {
                base.core.ShowNotImplementedRmiWarning("");
            }

            if(enableStubProfiling)
            {
                // This final after-summary uses the same identifier as the before-summary above,
                // so the two can be matched up.
                Nettention.Proud.AfterRmiSummary msgSummary=new Nettention.Proud.AfterRmiSummary();
                msgSummary.rmiID=(Nettention.Proud.RmiID)26078;
                msgSummary.rmiName="";
                msgSummary.hostID=remote;
                msgSummary.hostTag=hostTag;
                msgSummary.elapsedTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__profiler_tick;
                this.AfterRmiInvocation(msgSummary);
            }
        }

    }
}

#pragma warning restore 1591
