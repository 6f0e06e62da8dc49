/*
 * Receives guild-related replies over a ProudNet RMI connection and hands each one to a matching
 * Res_ method of this partial Stub. Every handler follows the same path: it builds an RmiContext
 * from the received packet, reads that reply's arguments from the message in wire order, and calls
 * the core's PostCheckReadMessage. It then optionally reports the call as text through
 * NotifyCallFromStub, invokes the Res_ method, and optionally wraps that invocation in
 * Before/After profiling summaries. The two optional steps are controlled by the instance flags
 * enableNotifyCallFromStub and enableStubProfiling. Each handler uses one fixed RmiID for its
 * notify call and both summaries. A false return from the Res_ method produces a not-implemented
 * warning rather than an exception.
 */
namespace GameS2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Handles the search reply, whose only argument is a list of guild records read with the
		/// project's Shared.Marshaler rather than the library's own marshaler.
		/// </summary>
		private void ProcessReceivedMessage_Res_SearchGuild(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// The context carries transport facts about this packet (sender, relay flag,
			// encryption and compression modes) plus the caller's hostTag, so the Res_ method can
			// inspect how the reply arrived without seeing the raw ReceivedMessage.
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.GuildData> guildList;
			// Reads consume the message sequentially, so this read must stay before
			// PostCheckReadMessage; any added argument has to be read in the same position the
			// sender wrote it.
			Shared.Marshaler.Read(__msg,out guildList);

			// Called only after every argument has been read, so the core's check covers the whole
			// payload before any handler logic runs.
			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";
				// List<T>.ToString returns the type name, not the elements, so the notify text
				// shows only the list's type; each argument is followed by a trailing comma,
				// including the last.
				__stringOut += guildList.ToString()+",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27354,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				// The Before summary is built and sent before the clock is read, so its cost is
				// not counted in the elapsed time reported later.
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27354;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			// The start time is taken whether or not profiling is on; it is only used when
			// enableStubProfiling is true at the After step.
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The Res_ method returns true when it handled the reply; false means no handling was
			// provided, and the core only warns, so processing continues normally.
			if(!this.Res_SearchGuild(remote,rmiContext,guildList))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				// The After summary repeats the same RmiID, host and tag as the Before summary, so
				// a profiler can pair the two calls.
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27354;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				// Elapsed time covers the Res_ call and the warning, if one is shown; for example,
				// a start of 5000 ms and a current time of 5012 ms give 12.
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;

				AfterRmiInvocation(__summary);
			}
		}
		/// <summary>
		/// Handles the reply listing the caller's guild members; its single argument is a list of
		/// member records, read the same way as the search results.
		/// </summary>
		private void ProcessReceivedMessage_Res_GetMyGuildMemberList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.GuildMemberData> profiles;
			// This is the only read, so a payload holding more or fewer fields than the sender
			// wrote is for PostCheckReadMessage to judge, not this method.
			Shared.Marshaler.Read(__msg,out profiles);

			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";
				// As with every list argument here, only the type name reaches the notify text.
				__stringOut += profiles.ToString()+",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27355,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27355;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The member list is passed unchanged; any filtering or sorting belongs to the Res_
			// method.
			if(!this.Res_GetMyGuildMemberList(remote,rmiContext,profiles))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27355;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;

				AfterRmiInvocation(__summary);
			}
		}
		/// <summary>
		/// Handles the applicant list reply; it reads the same member record type as the member
		/// list but under its own RmiID and Res_ method.
		/// </summary>
		private void ProcessReceivedMessage_Res_GetMyGuildApplicantList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<Shared.GuildMemberData> applicants;
			// Applicants are read as member records, so any change to that record's marshaling
			// affects this reply and the member list reply alike.
			Shared.Marshaler.Read(__msg,out applicants);

			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";
				__stringOut += applicants.ToString()+",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27356,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27356;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// A false return here, as in the other handlers, leads only to
			// ShowNotImplementedRmiWarning, not a failure.
			if(!this.Res_GetMyGuildApplicantList(remote,rmiContext,applicants))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27356;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;

				AfterRmiInvocation(__summary);
			}
		}
		/// <summary>
		/// Handles the create reply, which carries three arguments read in a fixed order: a guild
		/// error code, a 64-bit asset value, and a list of cost records.
		/// </summary>
		private void ProcessReceivedMessage_Res_CreateGuild(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.Error_Guild err;
			// The error code comes first; the two values after it are still read even when it
			// reports a failure, because the sender writes them regardless.
			Shared.Marshaler.Read(__msg,out err);

			long myAssetValue;
			// This value is read with the library's own marshaler for long, unlike the project
			// types on either side of it; swapping the reads would shift every following byte.
			Nettention.Proud.Marshaler.Read(__msg,out myAssetValue);

			System.Collections.Generic.List<Shared.CostData> myCostList;
			// The cost list is the final argument, so it is the last read before the completeness
			// check.
			Shared.Marshaler.Read(__msg,out myCostList);

			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";
				// Notify text lists the three arguments in read order, each followed by a comma;
				// the long prints its number, the list only its type name.
				__stringOut += err.ToString()+",";
				__stringOut += myAssetValue.ToString()+",";
				__stringOut += myCostList.ToString()+",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27357,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27357;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The Res_ method receives the arguments in the same order they were read from the
			// message.
			if(!this.Res_CreateGuild(remote,rmiContext,err,myAssetValue,myCostList))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27357;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;

				AfterRmiInvocation(__summary);
			}
		}
		/// <summary>
		/// Handles the join reply: an error code followed by a single guild record.
		/// </summary>
		private void ProcessReceivedMessage_Res_JoinToGuild(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.Error_Guild err;
			Shared.Marshaler.Read(__msg,out err);

			Shared.GuildData guild;
			// The guild record is always read after the error code, so the Res_ method gets a
			// record even when the error code reports a failure.
			Shared.Marshaler.Read(__msg,out guild);

			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";
				__stringOut += err.ToString()+",";
				// The guild record's ToString is used as-is; what it prints depends on that type.
				__stringOut += guild.ToString()+",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27358,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27358;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The Res_ method receives the error code and guild record together, so it can decide
			// from the code whether to use the record.
			if(!this.Res_JoinToGuild(remote,rmiContext,err,guild))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27358;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;

				AfterRmiInvocation(__summary);
			}
		}
		/// <summary>
		/// Handles the reply to withdrawing an application; its only argument is the guild error
		/// code.
		/// </summary>
		private void ProcessReceivedMessage_Res_CancelGuildApply(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.Error_Guild err;
			// Single-argument replies like this one read just the error code; the same shape
			// recurs in several handlers below, each with its own RmiID.
			Shared.Marshaler.Read(__msg,out err);

			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";
				__stringOut += err.ToString()+",";

				// Only the error code's text, followed by a comma, is reported for this reply.
				NotifyCallFromStub((Nettention.Proud.RmiID)27359,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27359;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!this.Res_CancelGuildApply(remote,rmiContext,err))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27359;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;

				AfterRmiInvocation(__summary);
			}
		}
		/// <summary>
		/// Handles the reply to accepting an application; like the previous handler, it carries
		/// only an error code.
		/// </summary>
		private void ProcessReceivedMessage_Res_AcceptGuildApplication(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.Error_Guild err;
			Shared.Marshaler.Read(__msg,out err);

			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";
				__stringOut += err.ToString()+",";

				// The RmiID here differs from the neighbouring handlers, so notify and profiling
				// output for this reply can be told apart even though the payloads have the same
				// shape.
				NotifyCallFromStub((Nettention.Proud.RmiID)27360,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27360;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The outcome of the accept is conveyed solely through err; no member data travels
			// with this reply.
			if(!this.Res_AcceptGuildApplication(remote,rmiContext,err))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27360;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;

				AfterRmiInvocation(__summary);
			}
		}
		/// <summary>
		/// Handles the reply to declining a single application, again carrying only an error code.
		/// </summary>
		private void ProcessReceivedMessage_Res_DeclineGuildApplication(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.Error_Guild err;
			Shared.Marshaler.Read(__msg,out err);

			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";
				__stringOut += err.ToString()+",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27361,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27361;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// A missing handler for this reply is reported through the same not-implemented
			// warning as the others.
			if(!this.Res_DeclineGuildApplication(remote,rmiContext,err))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27361;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;

				AfterRmiInvocation(__summary);
			}
		}
		/// <summary>
		/// Handles the reply to declining all applications at once; its payload matches the single
		/// decline reply, with only the RmiID and target Res_ method differing.
		/// </summary>
		private void ProcessReceivedMessage_Res_AllDeclineGuildApplication(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.Error_Guild err;
			Shared.Marshaler.Read(__msg,out err);

			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";
				__stringOut += err.ToString()+",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27362,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27362;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The caller learns the result only from err; no count or list of declined applicants
			// is read.
			if(!this.Res_AllDeclineGuildApplication(remote,rmiContext,err))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27362;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;

				AfterRmiInvocation(__summary);
			}
		}
		/// <summary>
		/// Handles the leave reply, carrying only an error code.
		/// </summary>
		private void ProcessReceivedMessage_Res_LeaveGuild(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.Error_Guild err;
			Shared.Marshaler.Read(__msg,out err);

			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";
				__stringOut += err.ToString()+",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27363,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27363;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// err is the sole result delivered to the Res_ method for this reply.
			if(!this.Res_LeaveGuild(remote,rmiContext,err))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27363;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;

				AfterRmiInvocation(__summary);
			}
		}
		/// <summary>
		/// Handles the expel reply: an error code followed by two 32-bit integers passed through to
		/// the Res_ method.
		/// </summary>
		private void ProcessReceivedMessage_Res_ExpelGuildMember(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.Error_Guild err;
			Shared.Marshaler.Read(__msg,out err);

			int accountDBID;
			// Both integers are read with the library's int marshaler, directly after the error
			// code.
			Nettention.Proud.Marshaler.Read(__msg,out accountDBID);

			int guildDBID;
			// Its position after accountDBID is fixed by the wire order; reading the two in the
			// other order would swap their values without any error.
			Nettention.Proud.Marshaler.Read(__msg,out guildDBID);

			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";
				__stringOut += err.ToString()+",";
				__stringOut += accountDBID.ToString()+",";
				// Both integers print as decimal numbers in the notify text, e.g. "0,12,7," once
				// err, accountDBID and guildDBID have been formatted, assuming err prints as 0.
				__stringOut += guildDBID.ToString()+",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27364,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27364;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The integers are handed to the Res_ method in read order, after err.
			if(!this.Res_ExpelGuildMember(remote,rmiContext,err,accountDBID,guildDBID))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27364;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;

				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles the disband reply, which carries no arguments; the handler still runs the
		/// completeness check, notify and profiling steps.
		/// </summary>
		private void ProcessReceivedMessage_Res_DisbandGuild(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// With nothing to read, this check runs on an unread message, so any payload bytes
			// sent here would be left for the core to judge.
			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				// With no arguments, the notify text stays empty.
				string __stringOut = "";

				NotifyCallFromStub((Nettention.Proud.RmiID)27365,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27365;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The Res_ method receives only the remote host and context, because the reply has no
			// payload.
			if(!this.Res_DisbandGuild(remote,rmiContext))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27365;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles the reply to changing the guild notice, carrying only an error code.
		/// </summary>
		private void ProcessReceivedMessage_Res_ChangeGuildNotice(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.Error_Guild err;
			Shared.Marshaler.Read(__msg,out err);

			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";
				__stringOut += err.ToString()+",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27366,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27366;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The new notice text is not part of this reply; only err reaches the Res_ method.
			if(!this.Res_ChangeGuildNotice(remote,rmiContext,err))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27366;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;

				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles the reply to changing guild information; like the disband reply, it has no
		/// arguments.
		/// </summary>
		private void ProcessReceivedMessage_Res_ChangeGuildInfomation(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";

				NotifyCallFromStub((Nettention.Proud.RmiID)27367,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27367;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// Only remote and rmiContext are passed, matching the empty payload.
			if(!this.Res_ChangeGuildInfomation(remote,rmiContext))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27367;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles the reply to handing over guild mastership, carrying only an error code.
		/// </summary>
		private void ProcessReceivedMessage_Res_TurnOverGuildMaster(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.Error_Guild err;
			Shared.Marshaler.Read(__msg,out err);

			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";
				__stringOut += err.ToString()+",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27368,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27368;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// Any change of the caller's role has to be derived from err alone, since no member
			// data is read.
			if(!this.Res_TurnOverGuildMaster(remote,rmiContext,err))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27368;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;

				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles the reply to changing a guild admin, the last handler here, carrying only an
		/// error code.
		/// </summary>
		private void ProcessReceivedMessage_Res_ChangeGuildAdmin(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.Error_Guild err;
			Shared.Marshaler.Read(__msg,out err);

			base.core.PostCheckReadMessage(__msg,"");

			if(this.enableNotifyCallFromStub)
			{
				string __stringOut = "";
				__stringOut += err.ToString()+",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27369,"",__stringOut);
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __summary = new Nettention.Proud.BeforeRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27369;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;

				BeforeRmiInvocation(__summary);
			}
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// As in the other handlers, the profiling After summary below is sent whether or not
			// this call returns true.
			if(!this.Res_ChangeGuildAdmin(remote,rmiContext,err))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}

			if(this.enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __summary = new Nettention.Proud.AfterRmiSummary();
				__summary.rmiID = (Nettention.Proud.RmiID)27369;
				__summary.rmiName = "";
				__summary.hostID = remote;
				__summary.hostTag = hostTag;
				__summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;

				AfterRmiInvocation(__summary);
			}
		}
	}
}
