/*
 * Decodes incoming client-to-server remote calls for server mail, hero revival, alliance ranking,
 * wings and time slots, and passes each call to its handler with debug and profiling hooks around
 * it. Each ProcessReceivedMessage_ method does the same steps in order: it builds an RmiContext
 * from the received packet, reads the call's arguments from the message, calls
 * core.PostCheckReadMessage, and optionally reports the call through NotifyCallFromStub and
 * BeforeRmiInvocation. It then calls the handler with the remote host, the context and the decoded
 * arguments. A false return makes core.ShowNotImplementedRmiWarning report the RMI name. When
 * enableStubProfiling is set, the handler's elapsed milliseconds go to AfterRmiInvocation, and the
 * delegate types below give the handler signatures.
 */
namespace GameC2S
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// These seventeen RMI identifiers run consecutively from 26129 to 26145, one for each
		/// ProcessReceivedMessage_ method below. In the shown code a method uses its constant only
		/// as the rmiID in NotifyCallFromStub and in the Before and After summaries, so logs and
		/// profiles can tell the calls apart.
		/// </summary>
		private const Nettention.Proud.RmiID Rmi_Req_GetServerMailListID = (Nettention.Proud.RmiID)26129;
		private const Nettention.Proud.RmiID Rmi_Req_ReceiveServerMailID = (Nettention.Proud.RmiID)26130;
		private const Nettention.Proud.RmiID Rmi_Req_ReceiveServerMail_AllID = (Nettention.Proud.RmiID)26131;
		private const Nettention.Proud.RmiID Rmi_Req_RevivalHeroID = (Nettention.Proud.RmiID)26132;
		private const Nettention.Proud.RmiID Rmi_Sync_C2S_CompleteRevivalHeroID = (Nettention.Proud.RmiID)26133;
		private const Nettention.Proud.RmiID Rmi_Req_AllianceInfoID = (Nettention.Proud.RmiID)26134;
		private const Nettention.Proud.RmiID Rmi_Req_GetAllianceRankDataListID = (Nettention.Proud.RmiID)26135;
		private const Nettention.Proud.RmiID Rmi_Req_GetMyAllianceRankDataID = (Nettention.Proud.RmiID)26136;
		private const Nettention.Proud.RmiID Rmi_Req_WingListID = (Nettention.Proud.RmiID)26137;
		private const Nettention.Proud.RmiID Rmi_Req_EnchantWingID = (Nettention.Proud.RmiID)26138;
		private const Nettention.Proud.RmiID Rmi_Req_PromotionWingID = (Nettention.Proud.RmiID)26139;
		private const Nettention.Proud.RmiID Rmi_Req_EquipWingID = (Nettention.Proud.RmiID)26140;
		private const Nettention.Proud.RmiID Rmi_Req_UnEquipWingID = (Nettention.Proud.RmiID)26141;
		private const Nettention.Proud.RmiID Rmi_Req_GetTimeSlotDatasID = (Nettention.Proud.RmiID)26142;
		private const Nettention.Proud.RmiID Rmi_Req_SetItemInTimeSlotID = (Nettention.Proud.RmiID)26143;
		private const Nettention.Proud.RmiID Rmi_Req_OpenTimeSlotID = (Nettention.Proud.RmiID)26144;
		private const Nettention.Proud.RmiID Rmi_Req_ExtandTimeSlotID = (Nettention.Proud.RmiID)26145;

		/// <summary>
		/// Handles Req_GetServerMailList, which carries no arguments, so nothing is read from __msg
		/// before the post-read check. The handler gets only the remote host and the context.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetServerMailList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// A fresh context is built for every call and filled from the packet's metadata, so
			// the handler can see who sent the call, whether it was relayed, and how it was
			// encrypted and compressed.
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			// sentFrom comes from the packet's RemoteHostID, while the summaries and the handler
			// use the separate remote parameter; both are passed along unchanged.
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_GetServerMailList,params={}");
			if(enableNotifyCallFromStub)
			{
				// With no arguments, the debug text passed to NotifyCallFromStub stays empty.
				string debugString="";
				NotifyCallFromStub(Rmi_Req_GetServerMailListID, "Req_GetServerMailList", debugString);
			}
			if(enableStubProfiling)
			{
				// The before-summary names the call, its ID, the remote host and the host tag, and
				// it is built only when profiling is on.
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_GetServerMailListID;
				summary.rmiName = "Req_GetServerMailList";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			// The start time is read whether or not profiling is enabled; it turns into an elapsed
			// time only inside the later profiling block.
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler's bool result only chooses whether the not-implemented warning is
			// logged. The after-summary below is still produced when it returns false.
			if (!this.Req_GetServerMailList(remote, rmiContext) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_GetServerMailList");
			}
			if(enableStubProfiling)
			{
			// The start timestamp is replaced by the difference. For example, a start of 5000 ms
			// and a finish of 5012 ms give an elapsedTime of 12.
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_GetServerMailListID;
				summary.rmiName = "Req_GetServerMailList";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_GetServerMailList. Its parameters match the call in the method
		/// above, and returning false triggers the not-implemented warning there.
		/// </summary>
		public delegate bool Req_GetServerMailListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// <summary>
		/// Handles Req_ReceiveServerMail by reading one long mail id, then passing it to the
		/// handler after the host and context.
		/// </summary>
		private void ProcessReceivedMessage_Req_ReceiveServerMail(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// The in_ prefix is kept as declared; the value reaches the handler as its mailId
			// argument.
			long in_mailId;
			// This is the only read, so the message must hold exactly one long before
			// PostCheckReadMessage runs; the existing comment forbids touching __msg after that.
			Nettention.Proud.Marshaler.Read(__msg, out in_mailId );
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_ReceiveServerMail,params={" + "mailId=long" + "}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				// Each argument is appended followed by a comma, so a mail id of 42 gives the
				// debug text "42,".
				debugString = debugString + in_mailId + ",";
				NotifyCallFromStub(Rmi_Req_ReceiveServerMailID, "Req_ReceiveServerMail", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_ReceiveServerMailID;
				summary.rmiName = "Req_ReceiveServerMail";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The decoded id is passed through without range checks; zero or negative ids reach
			// the handler as they are.
			if (!this.Req_ReceiveServerMail(remote, rmiContext, in_mailId) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_ReceiveServerMail");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_ReceiveServerMailID;
				summary.rmiName = "Req_ReceiveServerMail";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_ReceiveServerMail; mailId is the long read from the message.
		/// </summary>
		public delegate bool Req_ReceiveServerMailDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long mailId);

		/// <summary>
		/// Handles Req_ReceiveServerMail_All, whose single argument is a list of long ids read with
		/// Shared.Marshaler rather than the Nettention.Proud one.
		/// </summary>
		private void ProcessReceivedMessage_Req_ReceiveServerMail_All(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.Collections.Generic.List<long> in_idArray;
			// The list is read through Shared.Marshaler.Read, so the wire format of the list comes
			// from that shared helper, not from the library's built-in readers.
			Shared.Marshaler.Read(__msg, out in_idArray );
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_ReceiveServerMail_All,params={" + "idArray=System.Collections.Generic.List`1[System.Int64]" + "}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				// String concatenation calls the list's ToString, which for List<long> yields the
				// type name System.Collections.Generic.List`1[System.Int64] rather than the ids,
				// followed by a comma.
				debugString = debugString + in_idArray + ",";
				NotifyCallFromStub(Rmi_Req_ReceiveServerMail_AllID, "Req_ReceiveServerMail_All", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_ReceiveServerMail_AllID;
				summary.rmiName = "Req_ReceiveServerMail_All";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The same list instance that was read is handed to the handler; an empty list is
			// passed through without any check here.
			if (!this.Req_ReceiveServerMail_All(remote, rmiContext, in_idArray) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_ReceiveServerMail_All");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_ReceiveServerMail_AllID;
				summary.rmiName = "Req_ReceiveServerMail_All";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_ReceiveServerMail_All, taking the decoded list of ids.
		/// </summary>
		public delegate bool Req_ReceiveServerMail_AllDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> idArray);

		/// <summary>
		/// Handles Req_RevivalHero, reading one bool that reaches the handler as useAdsReward.
		/// </summary>
		private void ProcessReceivedMessage_Req_RevivalHero(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			bool useAdsReward;
			// A single bool is read; if more readers are ever added, they must follow the order in
			// which the arguments were written.
			Nettention.Proud.Marshaler.Read(__msg, out useAdsReward );
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_RevivalHero,params={" + "useAdsReward=bool" + "}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				// Concatenating a bool uses bool.ToString, so true is recorded as "True,".
				debugString = debugString + useAdsReward + ",";
				NotifyCallFromStub(Rmi_Req_RevivalHeroID, "Req_RevivalHero", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_RevivalHeroID;
				summary.rmiName = "Req_RevivalHero";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The flag is forwarded unchanged; this method does not act on its value.
			if (!this.Req_RevivalHero(remote, rmiContext, useAdsReward) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_RevivalHero");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_RevivalHeroID;
				summary.rmiName = "Req_RevivalHero";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_RevivalHero; useAdsReward is the bool read from the message.
		/// </summary>
		public delegate bool Req_RevivalHeroDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool useAdsReward);

		/// <summary>
		/// Handles Sync_C2S_CompleteRevivalHero, a call with no arguments; its steps match
		/// Req_GetServerMailList apart from the ID and name.
		/// </summary>
		private void ProcessReceivedMessage_Sync_C2S_CompleteRevivalHero(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Sync_C2S_CompleteRevivalHero,params={}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				NotifyCallFromStub(Rmi_Sync_C2S_CompleteRevivalHeroID, "Sync_C2S_CompleteRevivalHero", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Sync_C2S_CompleteRevivalHeroID;
				summary.rmiName = "Sync_C2S_CompleteRevivalHero";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Only the host and context are passed; a false result logs the not-implemented
			// warning under this RMI's name.
			if (!this.Sync_C2S_CompleteRevivalHero(remote, rmiContext) )
			{
				this.core.ShowNotImplementedRmiWarning("Sync_C2S_CompleteRevivalHero");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Sync_C2S_CompleteRevivalHeroID;
				summary.rmiName = "Sync_C2S_CompleteRevivalHero";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Sync_C2S_CompleteRevivalHero, with no call-specific parameters.
		/// </summary>
		public delegate bool Sync_C2S_CompleteRevivalHeroDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// <summary>
		/// Handles Req_AllianceInfo, another call with no arguments that goes straight from the
		/// context build to the post-read check.
		/// </summary>
		private void ProcessReceivedMessage_Req_AllianceInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_AllianceInfo,params={}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				NotifyCallFromStub(Rmi_Req_AllianceInfoID, "Req_AllianceInfo", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_AllianceInfoID;
				summary.rmiName = "Req_AllianceInfo";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler runs between the two profiling points, so the time it takes is what
			// elapsedTime measures.
			if (!this.Req_AllianceInfo(remote, rmiContext) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_AllianceInfo");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_AllianceInfoID;
				summary.rmiName = "Req_AllianceInfo";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_AllianceInfo.
		/// </summary>
		public delegate bool Req_AllianceInfoDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// <summary>
		/// Handles Req_GetAllianceRankDataList, reading two ints, startIndex and then count, in
		/// that order.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetAllianceRankDataList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int startIndex;
			// startIndex is read first and count second; swapping these reads would hand each
			// value to the other parameter, because both are ints and nothing distinguishes them
			// on read.
			Nettention.Proud.Marshaler.Read(__msg, out startIndex );
			int count;
			Nettention.Proud.Marshaler.Read(__msg, out count );
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_GetAllianceRankDataList,params={" + "startIndex=int" + "count=int" + "}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				// Both values are appended in read order, so startIndex 0 and count 20 give
				// "0,20,".
				debugString = debugString + startIndex + ",";
				debugString = debugString + count + ",";
				NotifyCallFromStub(Rmi_Req_GetAllianceRankDataListID, "Req_GetAllianceRankDataList", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_GetAllianceRankDataListID;
				summary.rmiName = "Req_GetAllianceRankDataList";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Neither value is range-checked here; a negative or very large startIndex or count
			// reaches the handler unchanged.
			if (!this.Req_GetAllianceRankDataList(remote, rmiContext, startIndex, count) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_GetAllianceRankDataList");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_GetAllianceRankDataListID;
				summary.rmiName = "Req_GetAllianceRankDataList";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_GetAllianceRankDataList; the parameter order matches the read
		/// order above.
		/// </summary>
		public delegate bool Req_GetAllianceRankDataListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int startIndex, int count);

		/// <summary>
		/// Handles Req_GetMyAllianceRankData, which takes no arguments beyond the host and context.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetMyAllianceRankData(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_GetMyAllianceRankData,params={}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				NotifyCallFromStub(Rmi_Req_GetMyAllianceRankDataID, "Req_GetMyAllianceRankData", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_GetMyAllianceRankDataID;
				summary.rmiName = "Req_GetMyAllianceRankData";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// A false return logs the not-implemented warning, and the profiling summary is still
			// recorded after it.
			if (!this.Req_GetMyAllianceRankData(remote, rmiContext) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_GetMyAllianceRankData");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_GetMyAllianceRankDataID;
				summary.rmiName = "Req_GetMyAllianceRankData";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_GetMyAllianceRankData.
		/// </summary>
		public delegate bool Req_GetMyAllianceRankDataDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// <summary>
		/// Handles Req_WingList, a call with no arguments.
		/// </summary>
		private void ProcessReceivedMessage_Req_WingList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_WingList,params={}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				NotifyCallFromStub(Rmi_Req_WingListID, "Req_WingList", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_WingListID;
				summary.rmiName = "Req_WingList";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler gets the remote host passed into this method, not the packet's
			// RemoteHostID, which is only stored in rmiContext.sentFrom.
			if (!this.Req_WingList(remote, rmiContext) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_WingList");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_WingListID;
				summary.rmiName = "Req_WingList";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_WingList.
		/// </summary>
		public delegate bool Req_WingListDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// <summary>
		/// Handles Req_EnchantWing, reading a long wingId followed by an int useCount.
		/// </summary>
		private void ProcessReceivedMessage_Req_EnchantWing(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long wingId;
			// wingId is read as a long and useCount as an int; the types and order must both match
			// what was written, or the values will be misread.
			Nettention.Proud.Marshaler.Read(__msg, out wingId );
			int useCount;
			Nettention.Proud.Marshaler.Read(__msg, out useCount );
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_EnchantWing,params={" + "wingId=long" + "useCount=int" + "}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				debugString = debugString + wingId + ",";
				// With wingId 7 and useCount 3, the debug text becomes "7,3,".
				debugString = debugString + useCount + ",";
				NotifyCallFromStub(Rmi_Req_EnchantWingID, "Req_EnchantWing", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_EnchantWingID;
				summary.rmiName = "Req_EnchantWing";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// useCount is forwarded without a check, so zero or negative counts reach the handler.
			if (!this.Req_EnchantWing(remote, rmiContext, wingId, useCount) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_EnchantWing");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_EnchantWingID;
				summary.rmiName = "Req_EnchantWing";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_EnchantWing; wingId comes before useCount, as in the reads.
		/// </summary>
		public delegate bool Req_EnchantWingDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long wingId, int useCount);

		/// <summary>
		/// Handles Req_PromotionWing, reading one long wingId.
		/// </summary>
		private void ProcessReceivedMessage_Req_PromotionWing(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long wingId;
			Nettention.Proud.Marshaler.Read(__msg, out wingId );
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_PromotionWing,params={" + "wingId=long" + "}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				debugString = debugString + wingId + ",";
				NotifyCallFromStub(Rmi_Req_PromotionWingID, "Req_PromotionWing", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_PromotionWingID;
				summary.rmiName = "Req_PromotionWing";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The id is passed on unchecked; this method does not validate whether it exists.
			if (!this.Req_PromotionWing(remote, rmiContext, wingId) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_PromotionWing");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_PromotionWingID;
				summary.rmiName = "Req_PromotionWing";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_PromotionWing.
		/// </summary>
		public delegate bool Req_PromotionWingDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long wingId);

		/// <summary>
		/// Handles Req_EquipWing, which has the same single long wingId layout as Req_PromotionWing
		/// and Req_UnEquipWing but its own ID and name.
		/// </summary>
		private void ProcessReceivedMessage_Req_EquipWing(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long wingId;
			Nettention.Proud.Marshaler.Read(__msg, out wingId );
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_EquipWing,params={" + "wingId=long" + "}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				// A wingId of 15 is recorded as "15,".
				debugString = debugString + wingId + ",";
				NotifyCallFromStub(Rmi_Req_EquipWingID, "Req_EquipWing", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_EquipWingID;
				summary.rmiName = "Req_EquipWing";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The decoded id goes to the handler along with the context built above.
			if (!this.Req_EquipWing(remote, rmiContext, wingId) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_EquipWing");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_EquipWingID;
				summary.rmiName = "Req_EquipWing";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_EquipWing.
		/// </summary>
		public delegate bool Req_EquipWingDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long wingId);

		/// <summary>
		/// Handles Req_UnEquipWing, reading one long wingId.
		/// </summary>
		private void ProcessReceivedMessage_Req_UnEquipWing(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long wingId;
			Nettention.Proud.Marshaler.Read(__msg, out wingId );
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_UnEquipWing,params={" + "wingId=long" + "}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				debugString = debugString + wingId + ",";
				NotifyCallFromStub(Rmi_Req_UnEquipWingID, "Req_UnEquipWing", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_UnEquipWingID;
				summary.rmiName = "Req_UnEquipWing";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// A false result logs the warning under the name Req_UnEquipWing; the call's other
			// effects depend only on the handler.
			if (!this.Req_UnEquipWing(remote, rmiContext, wingId) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_UnEquipWing");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_UnEquipWingID;
				summary.rmiName = "Req_UnEquipWing";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_UnEquipWing.
		/// </summary>
		public delegate bool Req_UnEquipWingDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long wingId);

		/// <summary>
		/// Handles Req_GetTimeSlotDatas, a call with no arguments.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetTimeSlotDatas(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_GetTimeSlotDatas,params={}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				NotifyCallFromStub(Rmi_Req_GetTimeSlotDatasID, "Req_GetTimeSlotDatas", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_GetTimeSlotDatasID;
				summary.rmiName = "Req_GetTimeSlotDatas";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Only the remote host and the context reach the handler.
			if (!this.Req_GetTimeSlotDatas(remote, rmiContext) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_GetTimeSlotDatas");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_GetTimeSlotDatasID;
				summary.rmiName = "Req_GetTimeSlotDatas";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_GetTimeSlotDatas.
		/// </summary>
		public delegate bool Req_GetTimeSlotDatasDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);

		/// <summary>
		/// Handles Req_SetItemInTimeSlot, reading a byte slotIndex and then a long itemUid.
		/// </summary>
		private void ProcessReceivedMessage_Req_SetItemInTimeSlot(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			byte slotIndex;
			// slotIndex is a byte, so it can only hold 0 to 255; it must be read before itemUid to
			// match the argument order.
			Nettention.Proud.Marshaler.Read(__msg, out slotIndex );
			long itemUid;
			Nettention.Proud.Marshaler.Read(__msg, out itemUid );
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_SetItemInTimeSlot,params={" + "slotIndex=byte" + "itemUid=long" + "}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				// Byte and long both print as plain numbers, so slot 2 with item 9001 gives
				// "2,9001,".
				debugString = debugString + slotIndex + ",";
				debugString = debugString + itemUid + ",";
				NotifyCallFromStub(Rmi_Req_SetItemInTimeSlotID, "Req_SetItemInTimeSlot", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_SetItemInTimeSlotID;
				summary.rmiName = "Req_SetItemInTimeSlot";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The slot index and item uid are forwarded without checking that the slot exists.
			if (!this.Req_SetItemInTimeSlot(remote, rmiContext, slotIndex, itemUid) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_SetItemInTimeSlot");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_SetItemInTimeSlotID;
				summary.rmiName = "Req_SetItemInTimeSlot";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_SetItemInTimeSlot; slotIndex comes before itemUid.
		/// </summary>
		public delegate bool Req_SetItemInTimeSlotDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte slotIndex, long itemUid);

		/// <summary>
		/// Handles Req_OpenTimeSlot, reading a byte slotIndex and then a bool useOpenTicket.
		/// </summary>
		private void ProcessReceivedMessage_Req_OpenTimeSlot(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			byte slotIndex;
			// The byte is read before the bool; reversing the reads would misread both arguments.
			Nettention.Proud.Marshaler.Read(__msg, out slotIndex );
			bool useOpenTicket;
			Nettention.Proud.Marshaler.Read(__msg, out useOpenTicket );
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_OpenTimeSlot,params={" + "slotIndex=byte" + "useOpenTicket=bool" + "}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				debugString = debugString + slotIndex + ",";
				// The bool prints as "True" or "False", so slot 1 with the ticket flag set gives
				// "1,True,".
				debugString = debugString + useOpenTicket + ",";
				NotifyCallFromStub(Rmi_Req_OpenTimeSlotID, "Req_OpenTimeSlot", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_OpenTimeSlotID;
				summary.rmiName = "Req_OpenTimeSlot";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Both values are forwarded exactly as decoded.
			if (!this.Req_OpenTimeSlot(remote, rmiContext, slotIndex, useOpenTicket) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_OpenTimeSlot");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_OpenTimeSlotID;
				summary.rmiName = "Req_OpenTimeSlot";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_OpenTimeSlot.
		/// </summary>
		public delegate bool Req_OpenTimeSlotDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte slotIndex, bool useOpenTicket);

		/// <summary>
		/// Handles Req_ExtandTimeSlot, a call with no arguments; the spelling in its names is kept
		/// exactly as declared.
		/// </summary>
		private void ProcessReceivedMessage_Req_ExtandTimeSlot(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// marshaling succeeded. do not touch __msg after this!
			this.core.PostCheckReadMessage(__msg,"rmi name=Req_ExtandTimeSlot,params={}");
			if(enableNotifyCallFromStub)
			{
				string debugString="";
				NotifyCallFromStub(Rmi_Req_ExtandTimeSlotID, "Req_ExtandTimeSlot", debugString);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = Rmi_Req_ExtandTimeSlotID;
				summary.rmiName = "Req_ExtandTimeSlot";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long __stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// No slot is named in this call, so the handler receives only the host and the
			// context.
			if (!this.Req_ExtandTimeSlot(remote, rmiContext) )
			{
				this.core.ShowNotImplementedRmiWarning("Req_ExtandTimeSlot");
			}
			if(enableStubProfiling)
			{
			__stubProfilingTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingTime;
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = Rmi_Req_ExtandTimeSlotID;
				summary.rmiName = "Req_ExtandTimeSlot";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = __stubProfilingTime;
				AfterRmiInvocation(summary);
			}
		}
		/// <summary>
		/// Handler signature for Req_ExtandTimeSlot.
		/// </summary>
		public delegate bool Req_ExtandTimeSlotDelegate(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext);
	}
}
