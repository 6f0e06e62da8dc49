/*
 * Decodes incoming client-to-server remote calls and hands each one to a Req_ handler method on
 * this stub, with optional call logging and timing. Every handler runs the same sequence. It
 * copies the sender, relay, tag, encryption and compression details from the received packet into
 * a new RmiContext. It reads the arguments from the message in a fixed order and calls
 * core.PostCheckReadMessage. It then optionally reports the call text and a before-profile
 * summary, invokes the matching Req_ method, and optionally reports an after-profile summary with
 * the elapsed milliseconds. The enableNotifyCallFromStub and enableStubProfiling flags are checked
 * separately, so either hook can run without the other, and a false handler result is reported
 * through core.ShowNotImplementedRmiWarning instead of being thrown.
 */
using Nettention.Proud;

namespace GameC2S
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Handles Req_ExchangedPlusItem, whose single argument is a 64-bit long. The decoded
		/// value, the new context and the remote host id are all passed to Req_ExchangedPlusItem.
		/// </summary>
		private void ProcessReceivedMessage_Req_ExchangedPlusItem(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// A new context is built for each call, so nothing set on it during one message
			// carries over to the next. Its sentFrom comes from the received packet, while the
			// separate remote argument is what the handler and the profiling summaries receive.
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long reqExchangedPlus;
			// Arguments are read in wire order. If the sender's argument list changes, this read
			// sequence must change with it, or later values are taken from the wrong place in the
			// message.
			Marshaler.Read(__msg,out reqExchangedPlus);
			// Runs after the last argument read, so it receives the message positioned at the end
			// of the argument list, together with the RMI name for anything it reports.
			core.PostCheckReadMessage(__msg, RmiName_Req_ExchangedPlusItem);
		
			// The notify text is each argument's ToString followed by a comma, so a value of 42
			// yields "42,". Building the string is skipped entirely when the flag is off.
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=reqExchangedPlus.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_ExchangedPlusItem, RmiName_Req_ExchangedPlusItem, paramText); 
			}
			
			// The before-summary carries the id, name, host and tag but no timing. The same four
			// fields are repeated in the after-summary so the two records can be paired.
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_ExchangedPlusItem;
				beforeRmiSummary.rmiName = RmiName_Req_ExchangedPlusItem;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			// The start time is taken whether or not profiling is on. It is read just before the
			// handler call, so the measured span covers only the handler and not argument
			// decoding, the notify text or the before hook.
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// A false result means no implementation handled the call. The stub then calls
			// core.ShowNotImplementedRmiWarning with the RMI name and still continues to the
			// after-summary.
			if(!Req_ExchangedPlusItem(remote, rmiContext, reqExchangedPlus))
				core.ShowNotImplementedRmiWarning(RmiName_Req_ExchangedPlusItem);
			
			
			// If the handler throws, control leaves the method before this point, and no
			// after-summary is produced for that call.
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_ExchangedPlusItem;
				afterRmiSummary.rmiName = RmiName_Req_ExchangedPlusItem;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				// Elapsed time is the difference of two GetTimeMs readings. A start of 5000 and an
				// end of 5012 gives 12, and a handler that finishes within the same millisecond
				// reports 0.
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_QuickClearSingleGame_Infinity, with two int arguments read in the order
		/// clearGrade then clearWave.
		/// </summary>
		private void ProcessReceivedMessage_Req_QuickClearSingleGame_Infinity(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int clearGrade;
			Marshaler.Read(__msg,out clearGrade);
			// clearWave must be read second. Because both values are int, swapping the two reads
			// would hand each value to the other parameter without raising any error.
			int clearWave;
			Marshaler.Read(__msg,out clearWave);
			core.PostCheckReadMessage(__msg, RmiName_Req_QuickClearSingleGame_Infinity);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				// With clearGrade 3 and clearWave 15, the notify text becomes "3,15,", trailing
				// comma included.
				paramText+=clearGrade.ToString()+",";
				paramText+=clearWave.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_QuickClearSingleGame_Infinity, RmiName_Req_QuickClearSingleGame_Infinity, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_QuickClearSingleGame_Infinity;
				beforeRmiSummary.rmiName = RmiName_Req_QuickClearSingleGame_Infinity;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			// As in every handler here, the timed window starts immediately before the
			// Req_QuickClearSingleGame_Infinity call.
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// Both decoded values are passed in the order they were read, after the remote host id
			// and the context.
			if(!Req_QuickClearSingleGame_Infinity(remote, rmiContext, clearGrade, clearWave))
				core.ShowNotImplementedRmiWarning(RmiName_Req_QuickClearSingleGame_Infinity);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_QuickClearSingleGame_Infinity;
				afterRmiSummary.rmiName = RmiName_Req_QuickClearSingleGame_Infinity;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_ChannelMove, with one ushort channel number. Any value received therefore
		/// lies between 0 and 65535, and no further range check is made here.
		/// </summary>
		private void ProcessReceivedMessage_Req_ChannelMove(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			ushort targetChannelNo;
			// The read type must match what the sender wrote. Reading a different integer width
			// would take a different number of bytes from the message.
			Marshaler.Read(__msg,out targetChannelNo);
			core.PostCheckReadMessage(__msg, RmiName_Req_ChannelMove);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				// A channel number of 7 gives the notify text "7,".
				paramText+=targetChannelNo.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_ChannelMove, RmiName_Req_ChannelMove, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_ChannelMove;
				beforeRmiSummary.rmiName = RmiName_Req_ChannelMove;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_ChannelMove(remote, rmiContext, targetChannelNo))
				core.ShowNotImplementedRmiWarning(RmiName_Req_ChannelMove);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_ChannelMove;
				afterRmiSummary.rmiName = RmiName_Req_ChannelMove;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_ChannelInfo, which carries no arguments. The handler receives only the
		/// remote host id and the context.
		/// </summary>
		private void ProcessReceivedMessage_Req_ChannelInfo(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// PostCheckReadMessage is still called even though nothing was read, so an
			// argument-less message goes through the same post-read step as the others.
			core.PostCheckReadMessage(__msg, RmiName_Req_ChannelInfo);
		
			if(enableNotifyCallFromStub)
			{
				// With no arguments, the notify text stays the empty string.
				string paramText="";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_ChannelInfo, RmiName_Req_ChannelInfo, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_ChannelInfo;
				beforeRmiSummary.rmiName = RmiName_Req_ChannelInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_ChannelInfo(remote, rmiContext))
				core.ShowNotImplementedRmiWarning(RmiName_Req_ChannelInfo);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_ChannelInfo;
				afterRmiSummary.rmiName = RmiName_Req_ChannelInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_HeroDuelInvite, reading one long that is passed on as TargetAuthIdx.
		/// </summary>
		private void ProcessReceivedMessage_Req_HeroDuelInvite(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long TargetAuthIdx;
			Marshaler.Read(__msg,out TargetAuthIdx);
			core.PostCheckReadMessage(__msg, RmiName_Req_HeroDuelInvite);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				// A value of 100234 produces the notify text "100234,".
				paramText+=TargetAuthIdx.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_HeroDuelInvite, RmiName_Req_HeroDuelInvite, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_HeroDuelInvite;
				beforeRmiSummary.rmiName = RmiName_Req_HeroDuelInvite;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// TargetAuthIdx is passed exactly as received. This stub does not compare it with the
			// sender's own identity.
			if(!Req_HeroDuelInvite(remote, rmiContext, TargetAuthIdx))
				core.ShowNotImplementedRmiWarning(RmiName_Req_HeroDuelInvite);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_HeroDuelInvite;
				afterRmiSummary.rmiName = RmiName_Req_HeroDuelInvite;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_HeroDuelInviteAccept, with a single bool argument.
		/// </summary>
		private void ProcessReceivedMessage_Req_HeroDuelInviteAccept(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			bool BAccept;
			Marshaler.Read(__msg,out BAccept);
			core.PostCheckReadMessage(__msg, RmiName_Req_HeroDuelInviteAccept);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				// bool.ToString yields "True" or "False", so the notify text is either "True," or
				// "False,".
				paramText+=BAccept.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_HeroDuelInviteAccept, RmiName_Req_HeroDuelInviteAccept, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_HeroDuelInviteAccept;
				beforeRmiSummary.rmiName = RmiName_Req_HeroDuelInviteAccept;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The decoded flag goes straight to the handler. Nothing in this stub links it to an
			// earlier Req_HeroDuelInvite call.
			if(!Req_HeroDuelInviteAccept(remote, rmiContext, BAccept))
				core.ShowNotImplementedRmiWarning(RmiName_Req_HeroDuelInviteAccept);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_HeroDuelInviteAccept;
				afterRmiSummary.rmiName = RmiName_Req_HeroDuelInviteAccept;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_GetAllianceMoveEvent, an argument-less request. It follows the same context,
		/// post-read check, notify, profiling and dispatch sequence as the other handlers.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetAllianceMoveEvent(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg, RmiName_Req_GetAllianceMoveEvent);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_GetAllianceMoveEvent, RmiName_Req_GetAllianceMoveEvent, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_GetAllianceMoveEvent;
				beforeRmiSummary.rmiName = RmiName_Req_GetAllianceMoveEvent;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// Only the remote host id and the context are available to the handler. Any further
			// information it needs must come from its own state.
			if(!Req_GetAllianceMoveEvent(remote, rmiContext))
				core.ShowNotImplementedRmiWarning(RmiName_Req_GetAllianceMoveEvent);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_GetAllianceMoveEvent;
				afterRmiSummary.rmiName = RmiName_Req_GetAllianceMoveEvent;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_AllianceMove, also with no arguments. It differs from
		/// Req_GetAllianceMoveEvent only in the RMI id, name and handler it uses.
		/// </summary>
		private void ProcessReceivedMessage_Req_AllianceMove(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg, RmiName_Req_AllianceMove);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_AllianceMove, RmiName_Req_AllianceMove, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_AllianceMove;
				beforeRmiSummary.rmiName = RmiName_Req_AllianceMove;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_AllianceMove(remote, rmiContext))
				core.ShowNotImplementedRmiWarning(RmiName_Req_AllianceMove);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_AllianceMove;
				afterRmiSummary.rmiName = RmiName_Req_AllianceMove;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_GetEventProbControlInfo, with no arguments.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetEventProbControlInfo(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg, RmiName_Req_GetEventProbControlInfo);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				// The id passed here is the Common.Req_GetEventProbControlInfo constant cast to
				// RmiID, the same value used in both profiling summaries for this call.
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_GetEventProbControlInfo, RmiName_Req_GetEventProbControlInfo, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_GetEventProbControlInfo;
				beforeRmiSummary.rmiName = RmiName_Req_GetEventProbControlInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_GetEventProbControlInfo(remote, rmiContext))
				core.ShowNotImplementedRmiWarning(RmiName_Req_GetEventProbControlInfo);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_GetEventProbControlInfo;
				afterRmiSummary.rmiName = RmiName_Req_GetEventProbControlInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_ChangeSecondClass, reading one int that is passed on as secondClass.
		/// </summary>
		private void ProcessReceivedMessage_Req_ChangeSecondClass(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int secondClass;
			// The int is taken as sent. Any value, including 0 or a negative number, reaches the
			// handler unchanged.
			Marshaler.Read(__msg,out secondClass);
			core.PostCheckReadMessage(__msg, RmiName_Req_ChangeSecondClass);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=secondClass.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_ChangeSecondClass, RmiName_Req_ChangeSecondClass, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_ChangeSecondClass;
				beforeRmiSummary.rmiName = RmiName_Req_ChangeSecondClass;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// A false return triggers the not-implemented warning for Req_ChangeSecondClass. The
			// call is not retried.
			if(!Req_ChangeSecondClass(remote, rmiContext, secondClass))
				core.ShowNotImplementedRmiWarning(RmiName_Req_ChangeSecondClass);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_ChangeSecondClass;
				afterRmiSummary.rmiName = RmiName_Req_ChangeSecondClass;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_PassiveCardInfo, which has no arguments and hands the handler only the
		/// caller's host id and context.
		/// </summary>
		private void ProcessReceivedMessage_Req_PassiveCardInfo(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg, RmiName_Req_PassiveCardInfo);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_PassiveCardInfo, RmiName_Req_PassiveCardInfo, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_PassiveCardInfo;
				beforeRmiSummary.rmiName = RmiName_Req_PassiveCardInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_PassiveCardInfo(remote, rmiContext))
				core.ShowNotImplementedRmiWarning(RmiName_Req_PassiveCardInfo);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_PassiveCardInfo;
				afterRmiSummary.rmiName = RmiName_Req_PassiveCardInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_PassiveCardActivation, with two int arguments, passiveId then specialtyType.
		/// </summary>
		private void ProcessReceivedMessage_Req_PassiveCardActivation(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int passiveId;
			Marshaler.Read(__msg,out passiveId);
			int specialtyType;
			// The read order is passiveId then specialtyType. Req_PassiveCardReset and
			// Req_PassiveCardChange in this file begin with the same pair in the same order.
			Marshaler.Read(__msg,out specialtyType);
			core.PostCheckReadMessage(__msg, RmiName_Req_PassiveCardActivation);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				// For passiveId 12 and specialtyType 2, the notify text is "12,2,".
				paramText+=passiveId.ToString()+",";
				paramText+=specialtyType.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_PassiveCardActivation, RmiName_Req_PassiveCardActivation, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_PassiveCardActivation;
				beforeRmiSummary.rmiName = RmiName_Req_PassiveCardActivation;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_PassiveCardActivation(remote, rmiContext, passiveId, specialtyType))
				core.ShowNotImplementedRmiWarning(RmiName_Req_PassiveCardActivation);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_PassiveCardActivation;
				afterRmiSummary.rmiName = RmiName_Req_PassiveCardActivation;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_PassiveCardEnchant, with three int arguments: targetSkill, upCount and
		/// enchantId.
		/// </summary>
		private void ProcessReceivedMessage_Req_PassiveCardEnchant(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int targetSkill;
			Marshaler.Read(__msg,out targetSkill);
			int upCount;
			Marshaler.Read(__msg,out upCount);
			int enchantId;
			// All three values are int, so a reordering on either side would not be caught by
			// type. The order targetSkill, upCount, enchantId must match the sender.
			Marshaler.Read(__msg,out enchantId);
			core.PostCheckReadMessage(__msg, RmiName_Req_PassiveCardEnchant);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=targetSkill.ToString()+",";
				paramText+=upCount.ToString()+",";
				// With targetSkill 4, upCount 1 and enchantId 900, the text is "4,1,900,".
				paramText+=enchantId.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_PassiveCardEnchant, RmiName_Req_PassiveCardEnchant, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_PassiveCardEnchant;
				beforeRmiSummary.rmiName = RmiName_Req_PassiveCardEnchant;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_PassiveCardEnchant(remote, rmiContext, targetSkill, upCount, enchantId))
				core.ShowNotImplementedRmiWarning(RmiName_Req_PassiveCardEnchant);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_PassiveCardEnchant;
				afterRmiSummary.rmiName = RmiName_Req_PassiveCardEnchant;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_PassiveCardReset, with two ints followed by a Shared.PassiveCardResetType
		/// value.
		/// </summary>
		private void ProcessReceivedMessage_Req_PassiveCardReset(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int passiveId;
			Marshaler.Read(__msg,out passiveId);
			int specialtyType;
			Marshaler.Read(__msg,out specialtyType);
			Shared.PassiveCardResetType passiveCardResetType;
			// The enum is read through Shared.Marshaler rather than Marshaler, so its wire format
			// is whatever that class defines for the type. It is read last, after the two ints.
			Shared.Marshaler.Read(__msg,out passiveCardResetType);
			core.PostCheckReadMessage(__msg, RmiName_Req_PassiveCardReset);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=passiveId.ToString()+",";
				paramText+=specialtyType.ToString()+",";
				// Enum ToString gives the member name for a defined value and the numeric value
				// otherwise. An undefined reset type therefore still appears in the notify text,
				// as a number.
				paramText+=passiveCardResetType.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_PassiveCardReset, RmiName_Req_PassiveCardReset, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_PassiveCardReset;
				beforeRmiSummary.rmiName = RmiName_Req_PassiveCardReset;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// All three decoded values reach the handler in read order. The enum is not checked
			// against its defined members here.
			if(!Req_PassiveCardReset(remote, rmiContext, passiveId, specialtyType, passiveCardResetType))
				core.ShowNotImplementedRmiWarning(RmiName_Req_PassiveCardReset);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_PassiveCardReset;
				afterRmiSummary.rmiName = RmiName_Req_PassiveCardReset;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_PassiveCardChange, with passiveId and specialtyType. They are read in the
		/// same order as for activation but routed to Req_PassiveCardChange.
		/// </summary>
		private void ProcessReceivedMessage_Req_PassiveCardChange(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int passiveId;
			Marshaler.Read(__msg,out passiveId);
			int specialtyType;
			Marshaler.Read(__msg,out specialtyType);
			core.PostCheckReadMessage(__msg, RmiName_Req_PassiveCardChange);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=passiveId.ToString()+",";
				paramText+=specialtyType.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_PassiveCardChange, RmiName_Req_PassiveCardChange, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_PassiveCardChange;
				beforeRmiSummary.rmiName = RmiName_Req_PassiveCardChange;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_PassiveCardChange(remote, rmiContext, passiveId, specialtyType))
				core.ShowNotImplementedRmiWarning(RmiName_Req_PassiveCardChange);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_PassiveCardChange;
				afterRmiSummary.rmiName = RmiName_Req_PassiveCardChange;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_RestoreBeyondExpList, an argument-less request.
		/// </summary>
		private void ProcessReceivedMessage_Req_RestoreBeyondExpList(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg, RmiName_Req_RestoreBeyondExpList);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_RestoreBeyondExpList, RmiName_Req_RestoreBeyondExpList, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_RestoreBeyondExpList;
				beforeRmiSummary.rmiName = RmiName_Req_RestoreBeyondExpList;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// If Req_RestoreBeyondExpList returns false, the warning names this RMI and the method
			// still finishes its profiling step.
			if(!Req_RestoreBeyondExpList(remote, rmiContext))
				core.ShowNotImplementedRmiWarning(RmiName_Req_RestoreBeyondExpList);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_RestoreBeyondExpList;
				afterRmiSummary.rmiName = RmiName_Req_RestoreBeyondExpList;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Handles Req_RestoreBeyondExp: a long passed as UseHeroAuthIdx, then a
		/// Shared.RestoreBeyondExpCostType read by Shared.Marshaler.
		/// </summary>
		private void ProcessReceivedMessage_Req_RestoreBeyondExp(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long UseHeroAuthIdx;
			Marshaler.Read(__msg,out UseHeroAuthIdx);
			Shared.RestoreBeyondExpCostType costFlag;
			// costFlag is read after the long, matching the order the values sit in the message.
			// Reading it first would take its value from the bytes of the long.
			Shared.Marshaler.Read(__msg,out costFlag);
			core.PostCheckReadMessage(__msg, RmiName_Req_RestoreBeyondExp);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=UseHeroAuthIdx.ToString()+",";
				// costFlag appears by enum member name, or as a number if the value is not defined
				// in the enum.
				paramText+=costFlag.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)Common.Req_RestoreBeyondExp, RmiName_Req_RestoreBeyondExp, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_RestoreBeyondExp;
				beforeRmiSummary.rmiName = RmiName_Req_RestoreBeyondExp;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// Both values go to the handler in read order, and the after-summary below runs
			// whether the handler returned true or false.
			if(!Req_RestoreBeyondExp(remote, rmiContext, UseHeroAuthIdx, costFlag))
				core.ShowNotImplementedRmiWarning(RmiName_Req_RestoreBeyondExp);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)Common.Req_RestoreBeyondExp;
				afterRmiSummary.rmiName = RmiName_Req_RestoreBeyondExp;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
	}
}
