using Nettention.Proud;

namespace GameC2S
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Decodes one Req_ExchangedPlusItem message and hands its value to the
		/// Req_ExchangedPlusItem handler. Every ProcessReceivedMessage_ method here keeps the same
		/// order: context, reads, read check, optional call log, optional profiling, handler,
		/// optional profiling.
		/// </summary>
		private void ProcessReceivedMessage_Req_ExchangedPlusItem(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// The context is rebuilt for every message from the received packet. A handler
			// therefore sees the sender, relay flag, host tag, encryption and compression mode of
			// this call only.
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long reqExchangedPlus;
			// Parameters are read in the exact order and type the sender wrote them, here one
			// long. A type or order change on one side only shifts every later read and corrupts
			// the values.
			Marshaler.Read(__msg,out reqExchangedPlus);
			// This check runs after the last parameter read. Any new parameter must be read above
			// it, or the check sees a partly consumed message.
			core.PostCheckReadMessage(__msg, StubConstants.Req_ExchangedPlusItemName);
		
			// The log text is built only when call notification is on, so the string work costs
			// nothing otherwise.
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				// Every value is followed by a comma, so a value of 42 is logged as "42,".
				paramText+=reqExchangedPlus.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_ExchangedPlusItem, StubConstants.Req_ExchangedPlusItemName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_ExchangedPlusItem;
				beforeRmiSummary.rmiName = StubConstants.Req_ExchangedPlusItemName;
				// Both summaries record the remote argument of this method, while the context
				// takes its sender from pa.RemoteHostID.
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			// The start time is taken even when profiling is off. It is only read inside the
			// profiling block after the handler call.
			long beforeCallTime=0;
			// Timing starts after BeforeRmiInvocation. The reported time covers only the handler
			// call and any warning, not the decoding, the call log or the before-hook.
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// A false return means no handler is set for this call. The stub then warns with the
			// call name and still runs the after-profiling step.
			if(!Req_ExchangedPlusItem(remote, rmiContext, reqExchangedPlus))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_ExchangedPlusItemName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_ExchangedPlusItem;
				afterRmiSummary.rmiName = StubConstants.Req_ExchangedPlusItemName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				// This is the difference between two millisecond clock readings. For example, a
				// start of 1500 and an end of 1503 gives an elapsedTime of 3.
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				// If the handler throws, this hook is never reached because nothing in this method
				// catches the exception. A Before summary can then be left without its matching
				// After summary.
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_QuickClearSingleGame_Infinity, which carries two ints: clear grade first,
		/// then clear wave.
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
			int clearWave;
			// The wave is read second because the sender writes it after the grade. Reversing the
			// reads would swap the two numbers silently, since both are ints.
			Marshaler.Read(__msg,out clearWave);
			core.PostCheckReadMessage(__msg, StubConstants.Req_QuickClearSingleGame_InfinityName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=clearGrade.ToString()+",";
				// With a grade of 2 and a wave of 15, the log text becomes "2,15,".
				paramText+=clearWave.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_QuickClearSingleGame_Infinity, StubConstants.Req_QuickClearSingleGame_InfinityName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_QuickClearSingleGame_Infinity;
				beforeRmiSummary.rmiName = StubConstants.Req_QuickClearSingleGame_InfinityName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// Arguments go to the handler in the order they were read.
			if(!Req_QuickClearSingleGame_Infinity(remote, rmiContext, clearGrade, clearWave))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_QuickClearSingleGame_InfinityName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_QuickClearSingleGame_Infinity;
				afterRmiSummary.rmiName = StubConstants.Req_QuickClearSingleGame_InfinityName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_ChannelMove, which carries the target channel number as a single ushort.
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
			// The channel number is read as a ushort, range 0 to 65535. The sender must write the
			// same 16-bit unsigned type for the read to line up.
			Marshaler.Read(__msg,out targetChannelNo);
			core.PostCheckReadMessage(__msg, StubConstants.Req_ChannelMoveName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=targetChannelNo.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_ChannelMove, StubConstants.Req_ChannelMoveName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_ChannelMove;
				beforeRmiSummary.rmiName = StubConstants.Req_ChannelMoveName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_ChannelMove(remote, rmiContext, targetChannelNo))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_ChannelMoveName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_ChannelMove;
				afterRmiSummary.rmiName = StubConstants.Req_ChannelMoveName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_ChannelInfo, which carries no parameters. Only the read check touches the
		/// message.
		/// </summary>
		private void ProcessReceivedMessage_Req_ChannelInfo(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// Nothing is read before this check, because this call carries no parameters.
			core.PostCheckReadMessage(__msg, StubConstants.Req_ChannelInfoName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				// paramText stays empty for calls without parameters, so the log carries only the
				// id and name.
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_ChannelInfo, StubConstants.Req_ChannelInfoName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_ChannelInfo;
				beforeRmiSummary.rmiName = StubConstants.Req_ChannelInfoName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_ChannelInfo(remote, rmiContext))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_ChannelInfoName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_ChannelInfo;
				afterRmiSummary.rmiName = StubConstants.Req_ChannelInfoName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_HeroDuelInvite, which carries one 64-bit TargetAuthIdx.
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
			// TargetAuthIdx is read as a long, so the sender must write a 64-bit value.
			Marshaler.Read(__msg,out TargetAuthIdx);
			core.PostCheckReadMessage(__msg, StubConstants.Req_HeroDuelInviteName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=TargetAuthIdx.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_HeroDuelInvite, StubConstants.Req_HeroDuelInviteName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_HeroDuelInvite;
				beforeRmiSummary.rmiName = StubConstants.Req_HeroDuelInviteName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_HeroDuelInvite(remote, rmiContext, TargetAuthIdx))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_HeroDuelInviteName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_HeroDuelInvite;
				afterRmiSummary.rmiName = StubConstants.Req_HeroDuelInviteName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_HeroDuelInviteAccept, which carries a single bool BAccept.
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
			core.PostCheckReadMessage(__msg, StubConstants.Req_HeroDuelInviteAcceptName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				// bool.ToString() gives "True" or "False", so this entry logs as "True," or
				// "False,".
				paramText+=BAccept.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_HeroDuelInviteAccept, StubConstants.Req_HeroDuelInviteAcceptName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_HeroDuelInviteAccept;
				beforeRmiSummary.rmiName = StubConstants.Req_HeroDuelInviteAcceptName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_HeroDuelInviteAccept(remote, rmiContext, BAccept))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_HeroDuelInviteAcceptName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_HeroDuelInviteAccept;
				afterRmiSummary.rmiName = StubConstants.Req_HeroDuelInviteAcceptName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_GetAllianceMoveEvent, which carries no parameters.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetAllianceMoveEvent(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg, StubConstants.Req_GetAllianceMoveEventName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_GetAllianceMoveEvent, StubConstants.Req_GetAllianceMoveEventName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_GetAllianceMoveEvent;
				beforeRmiSummary.rmiName = StubConstants.Req_GetAllianceMoveEventName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_GetAllianceMoveEvent(remote, rmiContext))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_GetAllianceMoveEventName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_GetAllianceMoveEvent;
				afterRmiSummary.rmiName = StubConstants.Req_GetAllianceMoveEventName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_AllianceMove, which carries no parameters. The handler gets only the remote
		/// and the context.
		/// </summary>
		private void ProcessReceivedMessage_Req_AllianceMove(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg, StubConstants.Req_AllianceMoveName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_AllianceMove, StubConstants.Req_AllianceMoveName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_AllianceMove;
				beforeRmiSummary.rmiName = StubConstants.Req_AllianceMoveName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_AllianceMove(remote, rmiContext))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_AllianceMoveName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_AllianceMove;
				afterRmiSummary.rmiName = StubConstants.Req_AllianceMoveName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_GetEventProbControlInfo, which carries no parameters.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetEventProbControlInfo(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg, StubConstants.Req_GetEventProbControlInfoName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_GetEventProbControlInfo, StubConstants.Req_GetEventProbControlInfoName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_GetEventProbControlInfo;
				beforeRmiSummary.rmiName = StubConstants.Req_GetEventProbControlInfoName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_GetEventProbControlInfo(remote, rmiContext))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_GetEventProbControlInfoName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_GetEventProbControlInfo;
				afterRmiSummary.rmiName = StubConstants.Req_GetEventProbControlInfoName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_ChangeSecondClass, which carries one int secondClass.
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
			Marshaler.Read(__msg,out secondClass);
			core.PostCheckReadMessage(__msg, StubConstants.Req_ChangeSecondClassName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=secondClass.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_ChangeSecondClass, StubConstants.Req_ChangeSecondClassName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_ChangeSecondClass;
				beforeRmiSummary.rmiName = StubConstants.Req_ChangeSecondClassName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_ChangeSecondClass(remote, rmiContext, secondClass))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_ChangeSecondClassName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_ChangeSecondClass;
				afterRmiSummary.rmiName = StubConstants.Req_ChangeSecondClassName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_PassiveCardInfo, which carries no parameters.
		/// </summary>
		private void ProcessReceivedMessage_Req_PassiveCardInfo(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg, StubConstants.Req_PassiveCardInfoName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_PassiveCardInfo, StubConstants.Req_PassiveCardInfoName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_PassiveCardInfo;
				beforeRmiSummary.rmiName = StubConstants.Req_PassiveCardInfoName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_PassiveCardInfo(remote, rmiContext))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_PassiveCardInfoName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_PassiveCardInfo;
				afterRmiSummary.rmiName = StubConstants.Req_PassiveCardInfoName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_PassiveCardActivation: passiveId, then specialtyType, both ints.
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
			// specialtyType must stay second. Both values are ints, so a swapped order would not
			// fail to read and would silently exchange them.
			Marshaler.Read(__msg,out specialtyType);
			core.PostCheckReadMessage(__msg, StubConstants.Req_PassiveCardActivationName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=passiveId.ToString()+",";
				paramText+=specialtyType.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_PassiveCardActivation, StubConstants.Req_PassiveCardActivationName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_PassiveCardActivation;
				beforeRmiSummary.rmiName = StubConstants.Req_PassiveCardActivationName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_PassiveCardActivation(remote, rmiContext, passiveId, specialtyType))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_PassiveCardActivationName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_PassiveCardActivation;
				afterRmiSummary.rmiName = StubConstants.Req_PassiveCardActivationName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_PassiveCardEnchant: targetSkill, upCount and enchantId, all ints, in that
		/// order.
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
			// enchantId is the last of three ints. All three share a type, so any reordering on
			// one side would pass the reads and hand the handler the wrong values.
			Marshaler.Read(__msg,out enchantId);
			core.PostCheckReadMessage(__msg, StubConstants.Req_PassiveCardEnchantName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=targetSkill.ToString()+",";
				paramText+=upCount.ToString()+",";
				// With targetSkill 3, upCount 2 and enchantId 10, the log text becomes "3,2,10,".
				paramText+=enchantId.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_PassiveCardEnchant, StubConstants.Req_PassiveCardEnchantName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_PassiveCardEnchant;
				beforeRmiSummary.rmiName = StubConstants.Req_PassiveCardEnchantName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_PassiveCardEnchant(remote, rmiContext, targetSkill, upCount, enchantId))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_PassiveCardEnchantName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_PassiveCardEnchant;
				afterRmiSummary.rmiName = StubConstants.Req_PassiveCardEnchantName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_PassiveCardReset: two ints, passiveId then specialtyType, followed by a
		/// PassiveCardResetType enum.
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
			// The reset type is the third value, after the two ints. It is decoded by
			// Shared.Marshaler rather than by the Marshaler used for the ints, so the sender must
			// write it third with the matching type.
			Shared.Marshaler.Read(__msg,out passiveCardResetType);
			core.PostCheckReadMessage(__msg, StubConstants.Req_PassiveCardResetName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=passiveId.ToString()+",";
				paramText+=specialtyType.ToString()+",";
				// Enum ToString gives the member name, or the bare number when the wire value
				// matches no member. An unexpected value is therefore still logged rather than
				// rejected here.
				paramText+=passiveCardResetType.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_PassiveCardReset, StubConstants.Req_PassiveCardResetName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_PassiveCardReset;
				beforeRmiSummary.rmiName = StubConstants.Req_PassiveCardResetName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_PassiveCardReset(remote, rmiContext, passiveId, specialtyType, passiveCardResetType))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_PassiveCardResetName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_PassiveCardReset;
				afterRmiSummary.rmiName = StubConstants.Req_PassiveCardResetName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_PassiveCardChange. It has the same two-int layout as
		/// Req_PassiveCardActivation: passiveId, then specialtyType.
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
			core.PostCheckReadMessage(__msg, StubConstants.Req_PassiveCardChangeName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=passiveId.ToString()+",";
				paramText+=specialtyType.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_PassiveCardChange, StubConstants.Req_PassiveCardChangeName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_PassiveCardChange;
				beforeRmiSummary.rmiName = StubConstants.Req_PassiveCardChangeName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_PassiveCardChange(remote, rmiContext, passiveId, specialtyType))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_PassiveCardChangeName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_PassiveCardChange;
				afterRmiSummary.rmiName = StubConstants.Req_PassiveCardChangeName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_RestoreBeyondExpList, which carries no parameters.
		/// </summary>
		private void ProcessReceivedMessage_Req_RestoreBeyondExpList(Nettention.Proud.Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext=new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg, StubConstants.Req_RestoreBeyondExpListName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_RestoreBeyondExpList, StubConstants.Req_RestoreBeyondExpListName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_RestoreBeyondExpList;
				beforeRmiSummary.rmiName = StubConstants.Req_RestoreBeyondExpListName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			if(!Req_RestoreBeyondExpList(remote, rmiContext))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_RestoreBeyondExpListName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_RestoreBeyondExpList;
				afterRmiSummary.rmiName = StubConstants.Req_RestoreBeyondExpListName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
		
		/// <summary>
		/// Decodes Req_RestoreBeyondExp: a 64-bit UseHeroAuthIdx, then a RestoreBeyondExpCostType
		/// enum.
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
			// The cost type is read after the 64-bit hero index and through Shared.Marshaler.
			// Swapping the two on either side breaks both values.
			Shared.Marshaler.Read(__msg,out costFlag);
			core.PostCheckReadMessage(__msg, StubConstants.Req_RestoreBeyondExpName);
		
			if(enableNotifyCallFromStub)
			{
				string paramText="";
				paramText+=UseHeroAuthIdx.ToString()+",";
				// The cost type logs as its enum member name, or as a number if the value matches
				// no member.
				paramText+=costFlag.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)RmiID.Req_RestoreBeyondExp, StubConstants.Req_RestoreBeyondExpName, paramText); 
			}
			
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary=new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_RestoreBeyondExp;
				beforeRmiSummary.rmiName = StubConstants.Req_RestoreBeyondExpName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long beforeCallTime=0;
			beforeCallTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();

			// The hero index and cost type reach the handler in read order.
			if(!Req_RestoreBeyondExp(remote, rmiContext, UseHeroAuthIdx, costFlag))
				core.ShowNotImplementedRmiWarning(StubConstants.Req_RestoreBeyondExpName);
			
			
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary=new AfterRmiSummary();
				afterRmiSummary.rmiID = (Nettention.Proud.RmiID)RmiID.Req_RestoreBeyondExp;
				afterRmiSummary.rmiName = StubConstants.Req_RestoreBeyondExpName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-beforeCallTime;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	
	}
}
