/*
 * Turns incoming ProudNet messages with RMI IDs 27001 to 27016 into calls on typed handler methods
 * of the partial Stub class, one ProcessReceivedMessage method per ID. Each method follows the
 * same sequence. It builds an RmiContext from the ReceivedMessage, reads the arguments from the
 * message in a fixed order, and calls core.PostCheckReadMessage. It can then log through
 * NotifyCallFromStub and record a Before profiling summary, and it always calls the matching
 * handler. If the handler returns false, it shows a not-implemented warning. When profiling is
 * enabled, it finishes with an After summary that includes the elapsed milliseconds. The only
 * state these methods share is the two enable flags and the base core object.
 */
using Nettention.Proud;
using Shared;
namespace GameS2C
{
	public partial class Stub: RmiStub
	{
		/// <summary>
		/// Handles RMI 27001. It reads a PayRoleInfoMessage and then a CH_PayRoleInfo from the
		/// message body, and passes both, in that order, to Res_CH_PayRoleInfo together with the
		/// remote host and a fresh context.
		/// </summary>
		void ProcessReceivedMessage_Res_CH_PayRoleInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// A new context is built for every message and filled only from this packet and
			// hostTag, so the handler sees how this one message arrived: sender, relayed or
			// direct, and encryption and compression mode. No context is carried over between
			// calls.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			// Arguments are read one after another from the same message, so this order has to
			// match the order in which the sender wrote them. Swapping the two reads would decode
			// each type from the other's bytes.
			PayRoleInfoMessage infomsg;Shared.Marshaler.Read(__msg, out infomsg);
			CH_PayRoleInfo data;Shared.Marshaler.Read(__msg, out data);
			
			// Called after every argument has been read and before logging or the handler. Any
			// check it makes on the message therefore happens before user code sees the values.
			base.core.PostCheckReadMessage(__msg,"");
			// The log string is each argument's ToString() followed by a comma, so values printing
			// as "A" and "B" give "A,B,". It is built only when the flag is set, so no string work
			// is done otherwise.
			if(enableNotifyCallFromStub)
			{
				string __log="";
				__log += infomsg.ToString()+",";
				__log += data.ToString()+",";
				NotifyCallFromStub((RmiID)27001, "", __log);
			}
			if(enableStubProfiling)
			{
				// The Before and After summaries carry the same rmiID, name, host and tag so a
				// profiler can pair them. hostID here comes from the remote parameter, while the
				// context's sentFrom comes from pa.RemoteHostID.
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27001;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			// The start time is taken after the Before callback returns, so the measured time
			// leaves out that profiler hook.
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// A false return means the handler did not process the call. The stub then raises a
			// warning through core but still goes on to the After profiling step rather than
			// returning early.
			if(!Res_CH_PayRoleInfo( remote, __rmiContext, infomsg,data ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27001;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				// The elapsed milliseconds cover the handler call plus any warning shown after it.
				// For example, a start of 5000 and a current time of 5007 give an elapsedTime of
				// 7.
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27002. It reads an Error_Shop result followed by a ShopGoods value and hands
		/// both to Send_PC_PurchaseShopGoods_Cash.
		/// </summary>
		void ProcessReceivedMessage_Send_PC_PurchaseShopGoods_Cash(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			// Both arguments are project types read through Shared.Marshaler. result must come
			// before goods, matching the sender's write order.
			Error_Shop result;Shared.Marshaler.Read(__msg, out result);
			ShopGoods goods;Shared.Marshaler.Read(__msg, out goods);
			
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string __log="";
				__log += result.ToString()+",";
				__log += goods.ToString()+",";
				NotifyCallFromStub((RmiID)27002, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27002;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// The handler receives result first and goods second, the same order in which they
			// were read.
			if(!Send_PC_PurchaseShopGoods_Cash( remote, __rmiContext, result,goods ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27002;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				// Same timing rule as every other method here: the span runs from just before the
				// handler call to just after any warning.
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27003. It carries a single ChatState value, which is read, logged and passed
		/// to Send_CH_ChatState.
		/// </summary>
		void ProcessReceivedMessage_Send_CH_ChatState(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			// With only one argument, the log string holds one entry followed by a trailing comma.
			ChatState state;Shared.Marshaler.Read(__msg, out state);
			
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string __log="";
				__log += state.ToString()+",";
				NotifyCallFromStub((RmiID)27003, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27003;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// The context and remote host are passed ahead of the state value, the same leading
			// pair every handler in this class receives.
			if(!Send_CH_ChatState( remote, __rmiContext, state ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27003;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27004. Its only argument is a UseCouponResult, passed to
		/// Res_CH_Use_Item_Coupon.
		/// </summary>
		void ProcessReceivedMessage_Res_CH_Use_Item_Coupon(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			UseCouponResult result;Shared.Marshaler.Read(__msg, out result);
			
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string __log="";
				__log += result.ToString()+",";
				NotifyCallFromStub((RmiID)27004, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27004;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// As in the other methods, a false return only produces the warning. The decoded
			// result is not used any further here.
			if(!Res_CH_Use_Item_Coupon( remote, __rmiContext, result ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27004;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27005. Its only argument is an Error_Event value, which reaches
		/// Res_CH_EventCouponInfo as error.
		/// </summary>
		void ProcessReceivedMessage_Res_CH_EventCouponInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			Error_Event error;Shared.Marshaler.Read(__msg, out error);
			
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string __log="";
				__log += error.ToString()+",";
				NotifyCallFromStub((RmiID)27005, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27005;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// The handler gets the error value exactly as decoded, with no checks on it in this
			// stub.
			if(!Res_CH_EventCouponInfo( remote, __rmiContext, error ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27005;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27006. It reads a single List&lt;HeroQuestData&gt; and passes it to
		/// Res_QuestList.
		/// </summary>
		void ProcessReceivedMessage_Res_QuestList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			// The list is decoded by Shared.Marshaler, which produces the whole collection from
			// the message in one call before the handler runs.
			System.Collections.Generic.List<HeroQuestData> retList;	Shared.Marshaler.Read(__msg, out retList);
			
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string __log="";
				__log += retList.ToString()+",";
				NotifyCallFromStub((RmiID)27006, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27006;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// The handler receives the list instance produced by the read above.
			if(!Res_QuestList( remote, __rmiContext, retList ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27006;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27007. It reads three values in order: an Error_Quest result, a byte
		/// questType and an int questTableId. All three go to Res_QuestStart.
		/// </summary>
		void ProcessReceivedMessage_Res_QuestStart(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			Error_Quest result;Shared.Marshaler.Read(__msg, out result);
			// Primitive values such as byte, int and string are read through
			// Nettention.Proud.Marshaler, and project types through Shared.Marshaler. The same
			// split appears in every method here that reads a primitive.
			byte questType;	Nettention.Proud.Marshaler.Read(__msg, out questType);
			int questTableId;	Nettention.Proud.Marshaler.Read(__msg, out questTableId);
			
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string __log="";
				__log += result.ToString()+",";
				__log += questType.ToString()+",";
				// Three entries give a log such as "R,1,100," for a result printing R, type 1 and
				// table id 100.
				__log += questTableId.ToString()+",";
				NotifyCallFromStub((RmiID)27007, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27007;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// Argument order matches the read order: result, then questType, then questTableId.
			if(!Res_QuestStart( remote, __rmiContext, result,questType,questTableId ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27007;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27008. Its only argument is an Error_Quest result, passed to
		/// Res_QuestComplete.
		/// </summary>
		void ProcessReceivedMessage_Res_QuestComplete(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			Error_Quest result;Shared.Marshaler.Read(__msg, out result);
			
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string __log="";
				__log += result.ToString()+",";
				NotifyCallFromStub((RmiID)27008, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27008;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// The handler is called in the same way whether profiling is on or off. Only the
			// surrounding summaries depend on the flag.
			if(!Res_QuestComplete( remote, __rmiContext, result ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27008;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27009. It carries no arguments, so nothing is read before
		/// PostCheckReadMessage, and the handler gets only the remote host and context.
		/// </summary>
		void ProcessReceivedMessage_Res_QuestGiveUp(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			
			// The check runs even though no argument was read, so the same post-read step applies
			// to empty messages.
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				// With no arguments the log string stays empty, and NotifyCallFromStub receives ""
				// as the parameter text.
				string __log="";
				NotifyCallFromStub((RmiID)27009, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27009;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// The handler gets nothing beyond the remote host and context.
			if(!Res_QuestGiveUp( remote, __rmiContext ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27009;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27010. It reads a List&lt;HeroQuestData&gt; and then a List&lt;IntPair&gt;,
		/// and passes both to Send_QuestList. The first list is the same type that RMI 27006
		/// carries.
		/// </summary>
		void ProcessReceivedMessage_Send_QuestList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			System.Collections.Generic.List<HeroQuestData> retList;	Shared.Marshaler.Read(__msg, out retList);
			// The second list is read only after the first has been fully decoded, so the sender
			// has to write the quest list before the progress list.
			System.Collections.Generic.List<IntPair> retProgress;	Shared.Marshaler.Read(__msg, out retProgress);
			
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string __log="";
				__log += retList.ToString()+",";
				__log += retProgress.ToString()+",";
				NotifyCallFromStub((RmiID)27010, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27010;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// Handler arguments follow the read order: retList, then retProgress.
			if(!Send_QuestList( remote, __rmiContext, retList,retProgress ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27010;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27011. It reads an ErrorResult, an int portalTableId and a string
		/// zoneSceneName, and passes them in that order to Res_QuestMoveZone.
		/// </summary>
		void ProcessReceivedMessage_Res_QuestMoveZone(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			ErrorResult result;Shared.Marshaler.Read(__msg, out result);
			int portalTableId;	Nettention.Proud.Marshaler.Read(__msg, out portalTableId);
			// The string is read through Nettention.Proud.Marshaler, like the other primitives in
			// this class.
			string zoneSceneName;	Nettention.Proud.Marshaler.Read(__msg, out zoneSceneName);
			
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string __log="";
				__log += result.ToString()+",";
				__log += portalTableId.ToString()+",";
				// ToString() is called on the decoded string only when call logging is enabled.
				__log += zoneSceneName.ToString()+",";
				NotifyCallFromStub((RmiID)27011, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27011;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// The handler gets result, portalTableId and zoneSceneName in read order.
			if(!Res_QuestMoveZone( remote, __rmiContext, result,portalTableId,zoneSceneName ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27011;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27012. It reads an int stageId followed by two UnityEngine.Vector3 values,
		/// pos and dir, and passes all three to Res_QuestReturnZone.
		/// </summary>
		void ProcessReceivedMessage_Res_QuestReturnZone(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			int stageId;	Nettention.Proud.Marshaler.Read(__msg, out stageId);
			// Vector3 values are read through Shared.Marshaler. pos comes before dir, so the
			// sender has to write position before direction.
			UnityEngine.Vector3 pos;Shared.Marshaler.Read(__msg, out pos);
			UnityEngine.Vector3 dir;Shared.Marshaler.Read(__msg, out dir);
			
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string __log="";
				__log += stageId.ToString()+",";
				__log += pos.ToString()+",";
				__log += dir.ToString()+",";
				NotifyCallFromStub((RmiID)27012, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27012;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// The handler receives stageId, pos and dir in the order they were read.
			if(!Res_QuestReturnZone( remote, __rmiContext, stageId,pos,dir ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27012;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27013. It carries no arguments, and its handler Res_Gimmick receives only
		/// the remote host and context.
		/// </summary>
		void ProcessReceivedMessage_Res_Gimmick(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string __log="";
				NotifyCallFromStub((RmiID)27013, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27013;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// A false return here also triggers the not-implemented warning before profiling ends.
			if(!Res_Gimmick( remote, __rmiContext ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27013;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27014. It carries no arguments and calls Res_QuestNPCTalk with only the
		/// remote host and context.
		/// </summary>
		void ProcessReceivedMessage_Res_QuestNPCTalk(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string __log="";
				NotifyCallFromStub((RmiID)27014, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27014;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// The return value is used only to decide whether to show the warning.
			if(!Res_QuestNPCTalk( remote, __rmiContext ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27014;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27015. It carries no arguments and calls Res_QuestTutorial with only the
		/// remote host and context.
		/// </summary>
		void ProcessReceivedMessage_Res_QuestTutorial(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string __log="";
				NotifyCallFromStub((RmiID)27015, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27015;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// As with the other methods that take no arguments, an empty log string is passed to
			// NotifyCallFromStub.
			if(!Res_QuestTutorial( remote, __rmiContext ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27015;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}
		/// <summary>
		/// Handles RMI 27016. It reads an ErrorResult and then an int stageId, and passes both to
		/// Res_EnterGame.
		/// </summary>
		void ProcessReceivedMessage_Res_EnterGame(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			ErrorResult result;Shared.Marshaler.Read(__msg, out result);
			// stageId is read after result, so the sender has to write the result first.
			int stageId;	Nettention.Proud.Marshaler.Read(__msg, out stageId);
			
			base.core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				string __log="";
				__log += result.ToString()+",";
				__log += stageId.ToString()+",";
				NotifyCallFromStub((RmiID)27016, "", __log);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary __stubProfilingInfo = new BeforeRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27016;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				BeforeRmiInvocation(__stubProfilingInfo);
			}
			long __stubStartTime = PreciseCurrentTime.GetTimeMs();
			// The handler gets result and then stageId, matching the read order.
			if(!Res_EnterGame( remote, __rmiContext, result,stageId ))
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary __stubProfilingInfo = new AfterRmiSummary();
				__stubProfilingInfo.rmiID = (RmiID)27016;
				__stubProfilingInfo.rmiName = "";
				__stubProfilingInfo.hostID = remote;
				__stubProfilingInfo.hostTag = hostTag;
				// For RMI 27016 the same rule holds: elapsedTime is the current time minus the
				// start time taken just before Res_EnterGame.
				__stubProfilingInfo.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubStartTime;
				AfterRmiInvocation(__stubProfilingInfo);
			}

		}

	}
}
