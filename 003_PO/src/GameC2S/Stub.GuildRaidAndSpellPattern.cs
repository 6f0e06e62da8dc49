/*
 * Turns received messages into calls on handler delegates, with one ProcessReceivedMessage method
 * per remote call. The calls cover guild raid and territory requests, special event attendance,
 * spell pattern locking and turning, item exchange and jewel sockets. Each method follows one
 * sequence: copy the received packet's transport details into a new RmiContext, read the arguments
 * in a fixed order, run core.PostCheckReadMessage, optionally report the call as text, optionally
 * raise the before-invocation profiling event, call the handler, warn through core if the handler
 * returns false, and optionally raise the after-invocation event with the elapsed time. The
 * methods share the Stub's core object, the enableNotifyCallFromStub and enableStubProfiling flags
 * and the BeforeRmiInvocation and AfterRmiInvocation delegates, and keep only local state.
 */
namespace GameC2S
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Unpacks a call carrying a long remotePid and an int value and passes both, after remote
		/// and the context, to Req_UseAwakenBonusExp. The same fixed RmiID appears in the
		/// notification and in both profiling summaries, so changing it means changing all three
		/// places together.
		/// </summary>
		void ProcessReceivedMessage_Req_UseAwakenBonusExp(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// A fresh context per message, filled from pa, lets the handler see the sending host,
			// whether the call was relayed, and the encryption and compression modes it arrived
			// with.
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			// Arguments are read in the order the caller wrote them; swapping these two reads
			// would make the long consume the int's bytes and leave both values wrong.
			long remotePid;
			Nettention.Proud.Marshaler.Read(__msg,out remotePid);
			int value;
			Nettention.Proud.Marshaler.Read(__msg,out value);
			// Runs only after every argument has been read, so the check sees the message at its
			// final read position.
			core.PostCheckReadMessage(__msg,"");
			// Each argument is appended as text followed by a comma, so remotePid 5 and value 10
			// give "5,10," with a trailing comma.
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				userContent += remotePid.ToString() + ",";
				userContent += value.ToString() + ",";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26274,"",userContent);
			}
			// The before summary is raised ahead of the start time being taken, so time spent in
			// BeforeRmiInvocation listeners is not counted in elapsedTime.
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26274;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			// The start time is taken even when profiling is off; it is only read again inside the
			// after-profiling block.
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// A false return does not stop processing: core only shows a warning, and the
			// after-profiling summary is still raised.
			if ( Req_UseAwakenBonusExp.Invoke(remote,__rmiContext , remotePid , value ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26274;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				// Elapsed time is in milliseconds and spans the handler call and the warning, for
				// example a start of 1000 and an end of 1012 yield 12.
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// Reads no arguments, so PostCheckReadMessage runs directly after the context is built,
		/// and only remote and the context reach Req_GuildRaidInfo.
		/// </summary>
		void ProcessReceivedMessage_Req_GuildRaidInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				// No argument text is appended here, so the notification carries only the ID.
				NotifyCallFromStub ((Nettention.Proud.RmiID)26275,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26275;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// As in every handler here, the call goes through a delegate field, so the code that
			// runs is whatever was assigned to Req_GuildRaidInfo on this Stub.
			if ( Req_GuildRaidInfo.Invoke(remote,__rmiContext ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26275;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// Same no-argument shape as the guild raid info handler; Req_EscapeGuildTerritory receives
		/// only the remote host and the context, so nothing else it needs can come from this
		/// message.
		/// </summary>
		void ProcessReceivedMessage_Req_EscapeGuildTerritory(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26276,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26276;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_EscapeGuildTerritory.Invoke(remote,__rmiContext ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26276;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// Another no-argument call. Req_UsurpTheGuildMaster sees the sender in two places from
		/// different sources: remote comes from this method's parameter, and __rmiContext.sentFrom
		/// comes from pa.RemoteHostID.
		/// </summary>
		void ProcessReceivedMessage_Req_UsurpTheGuildMaster(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26277,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26277;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_UsurpTheGuildMaster.Invoke(remote,__rmiContext ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26277;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// A no-argument request for Req_GetEventSpecial; nothing is read, so PostCheckReadMessage
		/// sees the message at its starting read position.
		/// </summary>
		void ProcessReceivedMessage_Req_GetEventSpecial(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26278,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26278;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_GetEventSpecial.Invoke(remote,__rmiContext ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26278;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// Reads a single int level and forwards it to Req_AttendEventSpecial; no range is checked
		/// here, so any int, including zero or a negative, reaches the handler as sent.
		/// </summary>
		void ProcessReceivedMessage_Req_AttendEventSpecial(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			int level;
			Nettention.Proud.Marshaler.Read(__msg,out level);
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				// For level 3 the reported content is "3,".
				userContent += level.ToString() + ",";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26279,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26279;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_AttendEventSpecial.Invoke(remote,__rmiContext , level ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26279;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// Reads only the long remotePid, which is a separate value from the remote HostID
		/// parameter; both are passed to Req_ReserveGuildTerritoryEnter.
		/// </summary>
		void ProcessReceivedMessage_Req_ReserveGuildTerritoryEnter(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			long remotePid;
			Nettention.Proud.Marshaler.Read(__msg,out remotePid);
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				userContent += remotePid.ToString() + ",";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26280,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26280;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// remotePid follows the context, matching the order in which the arguments were read.
			if ( Req_ReserveGuildTerritoryEnter.Invoke(remote,__rmiContext , remotePid ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26280;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// Reads no arguments for Req_UseChangeHeroNameItem; the handler receives only remote and
		/// the context.
		/// </summary>
		void ProcessReceivedMessage_Req_UseChangeHeroNameItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26281,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26281;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_UseChangeHeroNameItem.Invoke(remote,__rmiContext ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26281;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// A no-argument request forwarded to Req_GetSpellPatterns after the usual context setup
		/// and post-read check.
		/// </summary>
		void ProcessReceivedMessage_Req_GetSpellPatterns(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26282,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26282;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_GetSpellPatterns.Invoke(remote,__rmiContext ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26282;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// Reads two bytes, then a bool, in that order, and forwards them unchanged to
		/// Req_LockSpellPattern; because they are bytes, slotSeq and cellSeq can only range from 0
		/// to 255.
		/// </summary>
		void ProcessReceivedMessage_Req_LockSpellPattern(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			byte slotSeq;
			Nettention.Proud.Marshaler.Read(__msg,out slotSeq);
			byte cellSeq;
			Nettention.Proud.Marshaler.Read(__msg,out cellSeq);
			bool lockValue;
			Nettention.Proud.Marshaler.Read(__msg,out lockValue);
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				// bool.ToString yields "True" or "False", so slotSeq 2, cellSeq 5 and lockValue
				// true are reported as "2,5,True,".
				string userContent = "";
				userContent += slotSeq.ToString() + ",";
				userContent += cellSeq.ToString() + ",";
				userContent += lockValue.ToString() + ",";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26283,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26283;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the values in the order they were read: slot, cell, then lock
			// flag.
			if ( Req_LockSpellPattern.Invoke(remote,__rmiContext , slotSeq , cellSeq , lockValue ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26283;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// Reads a byte slot size with the library marshaler, then a Shared.SpellPatternCost with
		/// Shared.Marshaler. That overload has to consume exactly the bytes the sender's matching
		/// write produced, or the post-read check runs at the wrong position.
		/// </summary>
		void ProcessReceivedMessage_Req_TurnSpellPatterns(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			byte spellPatternSlotSize;
			Nettention.Proud.Marshaler.Read(__msg,out spellPatternSlotSize);
			Shared.SpellPatternCost spellPatternCost;
			Shared.Marshaler.Read(__msg,out spellPatternCost);
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				userContent += spellPatternSlotSize.ToString() + ",";
				// How spellPatternCost appears in the reported text depends on the ToString of the
				// Shared.SpellPatternCost type.
				userContent += spellPatternCost.ToString() + ",";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26284,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26284;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// spellPatternSlotSize arrives as a byte, so this message cannot express a slot size
			// above 255.
			if ( Req_TurnSpellPatterns.Invoke(remote,__rmiContext , spellPatternSlotSize , spellPatternCost ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26284;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// Reads three ints in order: npcID, currencyItemID and eqItemID. Because all three share
		/// one type, a swapped read would not fail; it would pass the wrong IDs to
		/// Req_ExchangedPieceItem.
		/// </summary>
		void ProcessReceivedMessage_Req_ExchangedPieceItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			int npcID;
			Nettention.Proud.Marshaler.Read(__msg,out npcID);
			int currencyItemID;
			Nettention.Proud.Marshaler.Read(__msg,out currencyItemID);
			int eqItemID;
			Nettention.Proud.Marshaler.Read(__msg,out eqItemID);
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				userContent += npcID.ToString() + ",";
				userContent += currencyItemID.ToString() + ",";
				userContent += eqItemID.ToString() + ",";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26285,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26285;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The three IDs are passed by position, so the handler's parameters must be ordered
			// npcID, currencyItemID, eqItemID.
			if ( Req_ExchangedPieceItem.Invoke(remote,__rmiContext , npcID , currencyItemID , eqItemID ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26285;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// A no-argument request for Req_GuildRaidBossInfo, handled the same way as the other
		/// parameterless calls in this class.
		/// </summary>
		void ProcessReceivedMessage_Req_GuildRaidBossInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26286,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26286;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_GuildRaidBossInfo.Invoke(remote,__rmiContext ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26286;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// Reads one int bossId and forwards it to Req_ForceSpawnGuildRaidBoss; the stub passes the
		/// value on without checking it.
		/// </summary>
		void ProcessReceivedMessage_Req_ForceSpawnGuildRaidBoss(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			int bossId;
			Nettention.Proud.Marshaler.Read(__msg,out bossId);
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				// For bossId 12 the reported content is "12,".
				userContent += bossId.ToString() + ",";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26287,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26287;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_ForceSpawnGuildRaidBoss.Invoke(remote,__rmiContext , bossId ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26287;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// Reads a long remotePid, then a List&lt;int&gt; through Shared.Marshaler, which decides
		/// how the list's length and elements are decoded. The list built by that read is handed to
		/// Req_Jewel_Socket_Open.
		/// </summary>
		void ProcessReceivedMessage_Req_Jewel_Socket_Open(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			long remotePid;
			Nettention.Proud.Marshaler.Read(__msg,out remotePid);
			System.Collections.Generic.List<int> itemIdList;
			Shared.Marshaler.Read(__msg,out itemIdList);
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				userContent += remotePid.ToString() + ",";
				userContent += itemIdList.ToString() + ",";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26288,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26288;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_Jewel_Socket_Open.Invoke(remote,__rmiContext , remotePid , itemIdList ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26288;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
		/// <summary>
		/// Reads remotePid, slotSeq and jewelItemId in that order and forwards all three, with
		/// remote and the context, to Req_Jewel_Insert_Socket; slotSeq is limited to 0 to 255 by
		/// its byte type.
		/// </summary>
		void ProcessReceivedMessage_Req_Jewel_Insert_Socket(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			long remotePid;
			Nettention.Proud.Marshaler.Read(__msg,out remotePid);
			byte slotSeq;
			Nettention.Proud.Marshaler.Read(__msg,out slotSeq);
			long jewelItemId;
			Nettention.Proud.Marshaler.Read(__msg,out jewelItemId);
			core.PostCheckReadMessage(__msg,"");
			if ( enableNotifyCallFromStub )
			{
				string userContent = "";
				userContent += remotePid.ToString() + ",";
				userContent += slotSeq.ToString() + ",";
				// With remotePid 7, slotSeq 1 and jewelItemId 900, the reported content is
				// "7,1,900,".
				userContent += jewelItemId.ToString() + ",";
				NotifyCallFromStub ((Nettention.Proud.RmiID)26289,"",userContent);
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.BeforeRmiSummary __rmiSummary = new Nettention.Proud.BeforeRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26289;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(__rmiSummary);
			}
			long __ticks = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if ( Req_Jewel_Insert_Socket.Invoke(remote,__rmiContext , remotePid , slotSeq , jewelItemId ) == false )
			{
				core.ShowNotImplementedRmiWarning(@"");
			}
			if ( enableStubProfiling )
			{
				Nettention.Proud.AfterRmiSummary __rmiSummary = new Nettention.Proud.AfterRmiSummary();
				__rmiSummary.rmiID = (Nettention.Proud.RmiID)26289;
				__rmiSummary.rmiName = "";
				__rmiSummary.hostID = remote;
				__rmiSummary.hostTag = hostTag;
				__rmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __ticks;
				AfterRmiInvocation.Invoke(__rmiSummary);
			}
		}
	}
}
