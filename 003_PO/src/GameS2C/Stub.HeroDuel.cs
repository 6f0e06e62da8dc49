/*
 * Turns each incoming server-to-client message for duels, HP sync, channel info, alliance moves,
 * event control lists, second-class changes and passive cards into a typed call on this stub.
 * Every private method follows the same sequence: it copies the transport details from pa into a
 * new RmiContext, reads the arguments from __msg in a fixed order, runs the core's post-read
 * check, and builds an optional trace string. It then calls the before-profiling hook, times the
 * matching handler call with the remote HostID and context, and calls the after-profiling hook.
 * The methods share the stub's core plus the enableNotifyCallFromStub and enableStubProfiling
 * flags, which switch tracing and profiling independently. A handler that returns false only
 * triggers a not-implemented warning.
 */
using Nettention.Proud;

namespace GameS2C
{
	/// <summary>
	/// S2C stub
	/// </summary>
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// A function that handles received Remote Method Invocation of Res_ChannelInfo.
		/// </summary>
		private void ProcessReceivedMessage_Res_ChannelInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			// Stores the transport facts of the received message in a new context for the handler:
			// sender, relay flag, host tag, encryption mode and compression mode. None of this
			// depends on the message body, so it is set before any argument is read.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			Shared.ChannelInfoResult result;
			// Each Read takes the next value from __msg, so result, curSupportMap and the
			// ChannelInfo list must be read in the same order the sender wrote them. Swapping two
			// reads would misread every value after them. Project types and lists go through
			// Shared.Marshaler, and the plain int goes through the library's Marshaler.
			Shared.Marshaler.Read(__msg, out result );
			int curSupportMap;
			Nettention.Proud.Marshaler.Read(__msg, out curSupportMap );
			System.Collections.Generic.List<Shared.ChannelInfo> infos;
			Shared.Marshaler.Read(__msg, out infos );

			// Runs only after every argument has been read and before any tracing or handler call,
			// so the core checks the message once decoding is finished.
			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				// The trace text is each argument's ToString plus a comma, so it always ends with
				// a comma. For curSupportMap 2 the middle piece is "2,". For the list,
				// List<T>.ToString gives its type name, not its elements.
				string comment="";
				comment=string.Concat(comment,result.ToString() ,",");
				comment=string.Concat(comment,curSupportMap.ToString() ,",");
				comment=string.Concat(comment,infos.ToString() ,",");
				// The id 27523 is also used in both profiling summaries below, so trace and
				// profile entries for this message share one id.
				NotifyCallFromStub((RmiID)27523, "Res_ChannelInfo",comment);
			}

			if(enableStubProfiling)
			{
				// The before-hook gets the id, name, remote host and tag but no timing. It runs
				// before the clock is read, so its own cost is left out of the elapsed time.
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27523;
				summary.rmiName="Res_ChannelInfo";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// Passes the decoded arguments, the remote HostID and the context to the handler. A
			// false return is treated as no handler being implemented: it only produces a warning,
			// and the message is not re-read or rejected.
			if(!Res_ChannelInfo(remote,__rmiContext, result ,curSupportMap ,infos ))
			{
				core.ShowNotImplementedRmiWarning("Res_ChannelInfo");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27523;
				summary.rmiName="Res_ChannelInfo";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				// Elapsed time is the difference between two millisecond readings. For example, a
				// start of 1000 and an end of 1012 give 12. It covers only the handler call and
				// any warning.
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}
		
		/// <summary>
		/// A function that handles received Remote Method Invocation of Sync_ObjectHP.
		/// </summary>
		private void ProcessReceivedMessage_Sync_ObjectHP(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			int iD;
			// iD is read as an int, then hp and maxhp as longs, in that order. Nothing here
			// compares hp with maxhp or checks their range; the values reach the handler as read.
			Nettention.Proud.Marshaler.Read(__msg, out iD );
			long hp;
			Nettention.Proud.Marshaler.Read(__msg, out hp );
			long maxhp;
			Nettention.Proud.Marshaler.Read(__msg, out maxhp );

			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				string comment="";
				// For iD 7, hp 80 and maxhp 100, the finished trace text is "7,80,100,".
				comment=string.Concat(comment,iD.ToString() ,",");
				comment=string.Concat(comment,hp.ToString() ,",");
				comment=string.Concat(comment,maxhp.ToString() ,",");
				NotifyCallFromStub((RmiID)27524, "Sync_ObjectHP",comment);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27524;
				summary.rmiName="Sync_ObjectHP";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			// The clock is read even when profiling is off, but the value is only used inside the
			// enableStubProfiling block below.
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			if(!Sync_ObjectHP(remote,__rmiContext, iD ,hp ,maxhp ))
			{
				core.ShowNotImplementedRmiWarning("Sync_ObjectHP");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27524;
				summary.rmiName="Sync_ObjectHP";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}
		
		/// <summary>
		/// A function that handles received Remote Method Invocation of Res_HeroDuelInvite.
		/// </summary>
		private void ProcessReceivedMessage_Res_HeroDuelInvite(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			Shared.Error_HeroDuel result;
			// The only payload is a single Error_HeroDuel read through Shared.Marshaler, so the
			// post-read check comes right after it.
			Shared.Marshaler.Read(__msg, out result );

			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				string comment="";
				comment=string.Concat(comment,result.ToString() ,",");
				NotifyCallFromStub((RmiID)27525, "Res_HeroDuelInvite",comment);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27525;
				summary.rmiName="Res_HeroDuelInvite";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// The result is passed on unchanged. This method never branches on its value; any
			// meaning of success or failure is left to the handler.
			if(!Res_HeroDuelInvite(remote,__rmiContext, result ))
			{
				core.ShowNotImplementedRmiWarning("Res_HeroDuelInvite");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27525;
				summary.rmiName="Res_HeroDuelInvite";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}
		
		/// <summary>
		/// A function that handles received Remote Method Invocation of Send_HeroDuelInvite.
		/// </summary>
		private void ProcessReceivedMessage_Send_HeroDuelInvite(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			long charEntityId;
			// charEntityId is read here as a long, so the sender has to have written a long for
			// the post-read check and the handler to see the right value.
			Nettention.Proud.Marshaler.Read(__msg, out charEntityId );

			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				string comment="";
				comment=string.Concat(comment,charEntityId.ToString() ,",");
				NotifyCallFromStub((RmiID)27526, "Send_HeroDuelInvite",comment);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27526;
				summary.rmiName="Send_HeroDuelInvite";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// remote is the HostID given to this method, while __rmiContext.sentFrom comes from
			// pa.RemoteHostID. The handler receives both.
			if(!Send_HeroDuelInvite(remote,__rmiContext, charEntityId ))
			{
				core.ShowNotImplementedRmiWarning("Send_HeroDuelInvite");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27526;
				summary.rmiName="Send_HeroDuelInvite";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}
		
		/// <summary>
		/// A function that handles received Remote Method Invocation of Res_HeroDuelInviteAccept.
		/// </summary>
		private void ProcessReceivedMessage_Res_HeroDuelInviteAccept(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			Shared.Error_HeroDuel result;
			// Same payload as Res_HeroDuelInvite, one Error_HeroDuel. Only the id 27527 and the
			// handler that runs differ.
			Shared.Marshaler.Read(__msg, out result );

			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				string comment="";
				comment=string.Concat(comment,result.ToString() ,",");
				NotifyCallFromStub((RmiID)27527, "Res_HeroDuelInviteAccept",comment);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27527;
				summary.rmiName="Res_HeroDuelInviteAccept";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			if(!Res_HeroDuelInviteAccept(remote,__rmiContext, result ))
			{
				// The warning names the RMI with the same literal string used in the trace and in
				// both profiling summaries.
				core.ShowNotImplementedRmiWarning("Res_HeroDuelInviteAccept");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27527;
				summary.rmiName="Res_HeroDuelInviteAccept";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}
		
		/// <summary>
		/// A function that handles received Remote Method Invocation of Send_HeroDuelStart.
		/// </summary>
		private void ProcessReceivedMessage_Send_HeroDuelStart(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			Shared.Error_HeroDuel result;
			// Six values are read in a fixed order: result, delayTimeSec and hoseTimeSec as
			// floats, remainCount as an int, and requestSeq and roomNumber as longs. Because the
			// widths differ, reading them out of order would also shift the longs that follow.
			Shared.Marshaler.Read(__msg, out result );
			float delayTimeSec;
			Nettention.Proud.Marshaler.Read(__msg, out delayTimeSec );
			float hoseTimeSec;
			Nettention.Proud.Marshaler.Read(__msg, out hoseTimeSec );
			int remainCount;
			Nettention.Proud.Marshaler.Read(__msg, out remainCount );
			long requestSeq;
			Nettention.Proud.Marshaler.Read(__msg, out requestSeq );
			long roomNumber;
			Nettention.Proud.Marshaler.Read(__msg, out roomNumber );

			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				string comment="";
				// Each of the six pieces ends in a comma. For example, remainCount 3, requestSeq
				// 41 and roomNumber 1001 add "3,41,1001," to the end of the trace.
				comment=string.Concat(comment,result.ToString() ,",");
				comment=string.Concat(comment,delayTimeSec.ToString() ,",");
				comment=string.Concat(comment,hoseTimeSec.ToString() ,",");
				comment=string.Concat(comment,remainCount.ToString() ,",");
				comment=string.Concat(comment,requestSeq.ToString() ,",");
				comment=string.Concat(comment,roomNumber.ToString() ,",");
				NotifyCallFromStub((RmiID)27528, "Send_HeroDuelStart",comment);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27528;
				summary.rmiName="Send_HeroDuelStart";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// All six values reach the handler in the order they were read, after the remote
			// HostID and the context.
			if(!Send_HeroDuelStart(remote,__rmiContext, result ,delayTimeSec ,hoseTimeSec ,remainCount ,requestSeq ,roomNumber ))
			{
				core.ShowNotImplementedRmiWarning("Send_HeroDuelStart");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27528;
				summary.rmiName="Send_HeroDuelStart";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}
		
		/// <summary>
		/// A function that handles received Remote Method Invocation of Send_HeroDuelEnd.
		/// </summary>
		private void ProcessReceivedMessage_Send_HeroDuelEnd(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			bool isSuccess;
			// isSuccess is read as a bool, then roomNumber and reason as longs. The stub does not
			// interpret reason.
			Nettention.Proud.Marshaler.Read(__msg, out isSuccess );
			long roomNumber;
			Nettention.Proud.Marshaler.Read(__msg, out roomNumber );
			long reason;
			Nettention.Proud.Marshaler.Read(__msg, out reason );

			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				string comment="";
				// bool.ToString gives "True" or "False", so isSuccess true, room 1001 and reason 0
				// trace as "True,1001,0,".
				comment=string.Concat(comment,isSuccess.ToString() ,",");
				comment=string.Concat(comment,roomNumber.ToString() ,",");
				comment=string.Concat(comment,reason.ToString() ,",");
				NotifyCallFromStub((RmiID)27529, "Send_HeroDuelEnd",comment);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27529;
				summary.rmiName="Send_HeroDuelEnd";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// isSuccess is passed straight through; a false value is not treated as a failed
			// dispatch. Only the handler's own false return leads to the warning.
			if(!Send_HeroDuelEnd(remote,__rmiContext, isSuccess ,roomNumber ,reason ))
			{
				core.ShowNotImplementedRmiWarning("Send_HeroDuelEnd");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27529;
				summary.rmiName="Send_HeroDuelEnd";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}
		
		/// <summary>
		/// A function that handles received Remote Method Invocation of Send_HeroDuel_Message.
		/// </summary>
		private void ProcessReceivedMessage_Send_HeroDuel_Message(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			Shared.HeroDuel_Message inputData;
			// The structured HeroDuel_Message is read first through Shared.Marshaler, then the int
			// id, so id follows the whole encoded inputData in the message.
			Shared.Marshaler.Read(__msg, out inputData );
			int id;
			Nettention.Proud.Marshaler.Read(__msg, out id );

			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				string comment="";
				// inputData's ToString is used as is, so the trace shows whatever that type
				// prints, followed by a comma and the id.
				comment=string.Concat(comment,inputData.ToString() ,",");
				comment=string.Concat(comment,id.ToString() ,",");
				NotifyCallFromStub((RmiID)27530, "Send_HeroDuel_Message",comment);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27530;
				summary.rmiName="Send_HeroDuel_Message";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// inputData and id reach the handler in read order, after the remote HostID and the
			// context.
			if(!Send_HeroDuel_Message(remote,__rmiContext, inputData ,id ))
			{
				core.ShowNotImplementedRmiWarning("Send_HeroDuel_Message");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27530;
				summary.rmiName="Send_HeroDuel_Message";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}
		
		/// <summary>
		/// A function that handles received Remote Method Invocation of Res_GetAllianceMoveEvent.
		/// </summary>
		private void ProcessReceivedMessage_Res_GetAllianceMoveEvent(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			Shared.EventAllianceMove eventAllianceMove;
			// The single EventAllianceMove is read through Shared.Marshaler; with no other
			// argument, the post-read check follows right after.
			Shared.Marshaler.Read(__msg, out eventAllianceMove );

			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				string comment="";
				comment=string.Concat(comment,eventAllianceMove.ToString() ,",");
				NotifyCallFromStub((RmiID)27531, "Res_GetAllianceMoveEvent",comment);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27531;
				summary.rmiName="Res_GetAllianceMoveEvent";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// The handler receives the event object that the marshaler produced; this method
			// neither checks nor copies it.
			if(!Res_GetAllianceMoveEvent(remote,__rmiContext, eventAllianceMove ))
			{
				core.ShowNotImplementedRmiWarning("Res_GetAllianceMoveEvent");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27531;
				summary.rmiName="Res_GetAllianceMoveEvent";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}
		
		/// <summary>
		/// A function that handles received Remote Method Invocation of Send_AllianceMoveEvent.
		/// </summary>
		private void ProcessReceivedMessage_Send_AllianceMoveEvent(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			Shared.EventAllianceMove eventAllianceMove;
			// Same single EventAllianceMove payload as Res_GetAllianceMoveEvent. Only the id 27532
			// and the handler differ, so those two values decide which handler runs.
			Shared.Marshaler.Read(__msg, out eventAllianceMove );

			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				string comment="";
				comment=string.Concat(comment,eventAllianceMove.ToString() ,",");
				NotifyCallFromStub((RmiID)27532, "Send_AllianceMoveEvent",comment);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27532;
				summary.rmiName="Send_AllianceMoveEvent";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// A false return here leads to the warning named Send_AllianceMoveEvent, not the
			// warning of the response message above.
			if(!Send_AllianceMoveEvent(remote,__rmiContext, eventAllianceMove ))
			{
				core.ShowNotImplementedRmiWarning("Send_AllianceMoveEvent");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27532;
				summary.rmiName="Send_AllianceMoveEvent";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}
		
		/// <summary>
		/// A function that handles received Remote Method Invocation of Res_AllianceMove.
		/// </summary>
		private void ProcessReceivedMessage_Res_AllianceMove(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			Shared.Error_AllianceMove result;
			// The payload is one Error_AllianceMove value, read through Shared.Marshaler.
			Shared.Marshaler.Read(__msg, out result );

			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				string comment="";
				comment=string.Concat(comment,result.ToString() ,",");
				NotifyCallFromStub((RmiID)27533, "Res_AllianceMove",comment);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27533;
				summary.rmiName="Res_AllianceMove";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// As with the other result-only messages, the value is passed straight to the handler,
			// and only the handler's return value is checked.
			if(!Res_AllianceMove(remote,__rmiContext, result ))
			{
				core.ShowNotImplementedRmiWarning("Res_AllianceMove");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27533;
				summary.rmiName="Res_AllianceMove";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}
		
		/// <summary>
		/// A function that handles received Remote Method Invocation of Res_GetEventProbControlInfo.
		/// </summary>
		private void ProcessReceivedMessage_Res_GetEventProbControlInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			System.Collections.Generic.List<int> infos;
			// The int list is read through Shared.Marshaler. There is no length check here; the
			// handler receives the list as the marshaler built it.
			Shared.Marshaler.Read(__msg, out infos );

			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				string comment="";
				// List<int>.ToString gives the list's type name, so the trace records that a list
				// was received but not its contents.
				comment=string.Concat(comment,infos.ToString() ,",");
				NotifyCallFromStub((RmiID)27534, "Res_GetEventProbControlInfo",comment);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27534;
				summary.rmiName="Res_GetEventProbControlInfo";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// The handler receives this list object as produced by the read above.
			if(!Res_GetEventProbControlInfo(remote,__rmiContext, infos ))
			{
				core.ShowNotImplementedRmiWarning("Res_GetEventProbControlInfo");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27534;
				summary.rmiName="Res_GetEventProbControlInfo";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}
		
		/// <summary>
		/// A function that handles received Remote Method Invocation of Send_ChangeSecondClass.
		/// </summary>
		private void ProcessReceivedMessage_Send_ChangeSecondClass(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			int charEntityId;
			// charEntityId is read here as an int, unlike the long used by Send_HeroDuelInvite, so
			// the sender must write an int for this message. changeJob follows as an int.
			Nettention.Proud.Marshaler.Read(__msg, out charEntityId );
			int changeJob;
			Nettention.Proud.Marshaler.Read(__msg, out changeJob );

			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				string comment="";
				// For charEntityId 12 and changeJob 3, the trace text is "12,3,".
				comment=string.Concat(comment,charEntityId.ToString() ,",");
				comment=string.Concat(comment,changeJob.ToString() ,",");
				NotifyCallFromStub((RmiID)27535, "Send_ChangeSecondClass",comment);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27535;
				summary.rmiName="Send_ChangeSecondClass";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// Both ints reach the handler in read order. The stub does not check changeJob against
			// any set of jobs.
			if(!Send_ChangeSecondClass(remote,__rmiContext, charEntityId ,changeJob ))
			{
				core.ShowNotImplementedRmiWarning("Send_ChangeSecondClass");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27535;
				summary.rmiName="Send_ChangeSecondClass";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}
		
		/// <summary>
		/// A function that handles received Remote Method Invocation of Res_ChangeSecondClass.
		/// </summary>
		private void ProcessReceivedMessage_Res_ChangeSecondClass(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			Shared.Error_ChangeSecondClass result;
			// Three values are read in order: the Error_ChangeSecondClass result, then the
			// ItemData list, then the CostData list. All three go through Shared.Marshaler, and
			// the two lists must stay in this order because each read continues where the previous
			// one stopped.
			Shared.Marshaler.Read(__msg, out result );
			System.Collections.Generic.List<Shared.ItemData> infos;
			Shared.Marshaler.Read(__msg, out infos );
			System.Collections.Generic.List<Shared.CostData> costs;
			Shared.Marshaler.Read(__msg, out costs );

			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				string comment="";
				comment=string.Concat(comment,result.ToString() ,",");
				// Both lists trace by type name only, so the text holds the result, the two type
				// names and three commas.
				comment=string.Concat(comment,infos.ToString() ,",");
				comment=string.Concat(comment,costs.ToString() ,",");
				NotifyCallFromStub((RmiID)27536, "Res_ChangeSecondClass",comment);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27536;
				summary.rmiName="Res_ChangeSecondClass";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// The result and both lists are handed over together, so the handler sees the item and
			// cost lists next to the result that came with them.
			if(!Res_ChangeSecondClass(remote,__rmiContext, result ,infos ,costs ))
			{
				core.ShowNotImplementedRmiWarning("Res_ChangeSecondClass");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27536;
				summary.rmiName="Res_ChangeSecondClass";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// A function that handles received Remote Method Invocation of Res_PassiveCardInfo.
		/// </summary>
		private void ProcessReceivedMessage_Res_PassiveCardInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object __hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom=pa.RemoteHostID;
			__rmiContext.relayed=pa.IsRelayed;
			__rmiContext.hostTag = __hostTag;
			__rmiContext.encryptMode=pa.EncryptMode;
			__rmiContext.compressMode=pa.CompressMode;
			
			// C# to C++ conversion may not be perfect. So to be safe, let's create local variables.
			System.Collections.Generic.List<Shared.PassiveCard> infos;
			// The only payload is the PassiveCard list, read through Shared.Marshaler.
			Shared.Marshaler.Read(__msg, out infos );

			base.core.PostCheckReadMessage(__msg, "");

			long __elapsedTime;
			
			if(enableNotifyCallFromStub)
			{
				string comment="";
				comment=string.Concat(comment,infos.ToString() ,",");
				NotifyCallFromStub((RmiID)27537, "Res_PassiveCardInfo",comment);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary summary=new BeforeRmiSummary();
				summary.rmiID=(RmiID)27537;
				summary.rmiName="Res_PassiveCardInfo";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
                BeforeRmiInvocation(summary);
			}

			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// The handler receives the list with the remote HostID and the context, and a false
			// return produces the Res_PassiveCardInfo warning.
			if(!Res_PassiveCardInfo(remote,__rmiContext, infos ))
			{
				core.ShowNotImplementedRmiWarning("Res_PassiveCardInfo");
			}
			if(enableStubProfiling)
			{
				// The after-summary repeats the id 27537, the name, the host and the tag from the
				// before-summary and adds the elapsed milliseconds, so the two hooks can be
				// matched.
				AfterRmiSummary summary=new AfterRmiSummary();
				summary.rmiID=(RmiID)27537;
				summary.rmiName="Res_PassiveCardInfo";
				summary.hostID = remote;
				summary.hostTag = __hostTag;
				summary.elapsedTime=(PreciseCurrentTime.GetTimeMs()-__elapsedTime);
                AfterRmiInvocation(summary);
			}
		}
	};
}
