/*
 * Decodes sixteen kinds of incoming RMI messages for the Stub class and passes each one's
 * parameters to a bool-returning handler of the same name. Every ProcessReceivedMessage method
 * follows the same path: build an RmiContext from the ReceivedMessage, read the parameters from
 * the Message in wire order, hand the message to the core's post-read check, optionally report the
 * call as text, optionally send a before-summary, run the handler, warn through the core if it
 * returns false, and optionally send an after-summary with the elapsed milliseconds. The methods
 * share the inherited core and two inherited flags, enableNotifyCallFromStub and
 * enableStubProfiling. Each method uses one fixed RmiID for its notification and both summaries.
 */
namespace GameS2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Reads a byte and then a list of MatchGroupMemberInfo, and forwards both to
		/// Res_MatchingGroup_Info. The two reads must stay in the order the sender wrote them,
		/// because the Message is consumed sequentially.
		/// </summary>
		private void ProcessReceivedMessage_Res_MatchingGroup_Info(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// A fresh context per message carries the sender, relay, tag, encryption and
			// compression details to the handler. The handler only learns how the message arrived
			// through this context.
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			// sentFrom comes from the received packet, while the summaries below use the remote
			// argument. A change to one source does not change the other.
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			// Primitive values go through the Proud marshaler, while the list of shared types goes
			// through Shared.Marshaler. Each Read takes the next bytes of __msg, so inserting a
			// read shifts every later value.
			byte __u_MatchInfo;
			 Nettention.Proud.Marshaler.Read(__msg, out __u_MatchInfo);
			System.Collections.Generic.List<Shared.MatchGroupMemberInfo> __u_Members;
			Shared.Marshaler.Read(__msg, out __u_Members);
			// Runs only after every parameter has been read and before any notification or handler
			// sees the values. A new parameter must be read above this call.
			base.core.PostCheckReadMessage(__msg, "");
			
			// Builds a comma-terminated text of the arguments. For a byte of 3 it gives "3,"
			// followed by the list's ToString, which for List<T> is the type name rather than the
			// elements. The string is only built when the flag is on.
			if(enableNotifyCallFromStub)
			{
				string __i_str_paramInfo = "";
				__i_str_paramInfo += __u_MatchInfo.ToString() + ","; 
				__i_str_paramInfo += __u_Members.ToString() + ","; 
				// The same RmiID cast is repeated in the before-summary and the after-summary.
				// Changing it in one place means changing all three.
				NotifyCallFromStub((Nettention.Proud.RmiID)27416, "", __i_str_paramInfo);
			}

			// The before-summary is sent ahead of the start time being taken, so time spent in
			// BeforeRmiInvocation is not counted in the elapsed time.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27416;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			// The start time is read even when profiling is off. It is only used by the
			// after-summary.
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler reports whether it handled the call. Returning false makes the core show
			// its not-implemented warning, and execution then continues into profiling as usual.
			if( !Res_MatchingGroup_Info(remote, __rmiContext, __u_MatchInfo,__u_Members) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27416;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				// Elapsed milliseconds include both the handler and any warning call. For example,
				// a start of 1000 and an end of 1012 give 12.
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Reads a single Error_GroupMatching code and forwards it to Res_AllMatching_Cancel. The
		/// enum is read through Shared.Marshaler, so its wire form depends on that marshaler, not
		/// the Proud one.
		/// </summary>
		void ProcessReceivedMessage_Res_AllMatching_Cancel(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			Shared.Error_GroupMatching __u_ErrCode;
			// This is the only parameter, so the post-read check follows immediately.
			Shared.Marshaler.Read(__msg, out __u_ErrCode);
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				string __i_str_paramInfo = "";
				// Notification text uses the enum's ToString, which gives the member name when the
				// value is defined and the number otherwise.
				__i_str_paramInfo += __u_ErrCode.ToString() + ","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)27417, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27417;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The context and error code are passed unchanged. Any action on the code is left to
			// the handler.
			if( !Res_AllMatching_Cancel(remote, __rmiContext, __u_ErrCode) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27417;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Reads exactly the same single Error_GroupMatching parameter as the
		/// Res_AllMatching_Cancel method. Only the RmiID and the handler differ, so those are what
		/// distinguish the two in notifications and profiling.
		/// </summary>
		void ProcessReceivedMessage_Send_AllMatching_Cancel(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			Shared.Error_GroupMatching __u_ErrCode;
			// The read must match the sender's layout of one error code. Anything more in the
			// message is not read here.
			Shared.Marshaler.Read(__msg, out __u_ErrCode);
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				string __i_str_paramInfo = "";
				__i_str_paramInfo += __u_ErrCode.ToString() + ","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)27418, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27418;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Send_AllMatching_Cancel receives the remote host, the context and the code. A false
			// return leads to the core's warning.
			if( !Send_AllMatching_Cancel(remote, __rmiContext, __u_ErrCode) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27418;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Reads a byte member index followed by an Error_GroupMatching code and forwards both to
		/// Send_Matching_Cancel_InMatchingRoom. The byte comes first on the wire, so swapping the
		/// two reads would misparse the message.
		/// </summary>
		void ProcessReceivedMessage_Send_Matching_Cancel_InMatchingRoom(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			byte __u_MemberIdx;
			 // The index is a byte, so it can only hold 0 to 255.
			 Nettention.Proud.Marshaler.Read(__msg, out __u_MemberIdx);
			Shared.Error_GroupMatching __u_ErrCode;
			Shared.Marshaler.Read(__msg, out __u_ErrCode);
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				string __i_str_paramInfo = "";
				// For index 2 and a code whose name is X, the text becomes "2,X,".
				__i_str_paramInfo += __u_MemberIdx.ToString() + ","; 
				__i_str_paramInfo += __u_ErrCode.ToString() + ","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)27419, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27419;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Arguments are passed in the order they were read: index, then error code.
			if( !Send_Matching_Cancel_InMatchingRoom(remote, __rmiContext, __u_MemberIdx,__u_ErrCode) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27419;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Reads eight ints in a fixed order and forwards them to
		/// Res_GetRemainTimeFromDailyResetTime. All eight share one type, so reordering reads would
		/// silently move values between parameters with no read failure.
		/// </summary>
		void ProcessReceivedMessage_Res_GetRemainTimeFromDailyResetTime(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			int __u_remainTimeForResetSec;
			 // First of the eight int reads. Each later read depends on this one consuming exactly
			 // its bytes.
			 Nettention.Proud.Marshaler.Read(__msg, out __u_remainTimeForResetSec);
			int __u_remainTimeForResetHour;
			 Nettention.Proud.Marshaler.Read(__msg, out __u_remainTimeForResetHour);
			int __u_remainTimeForResetDay;
			 Nettention.Proud.Marshaler.Read(__msg, out __u_remainTimeForResetDay);
			int __u_remainTimeForResetMonth;
			 Nettention.Proud.Marshaler.Read(__msg, out __u_remainTimeForResetMonth);
			int __u_remainTimeForResetDayOfWeek;
			 Nettention.Proud.Marshaler.Read(__msg, out __u_remainTimeForResetDayOfWeek);
			int __u_remainTimeForResetWeekOfMonth;
			 Nettention.Proud.Marshaler.Read(__msg, out __u_remainTimeForResetWeekOfMonth);
			int __u_remainTimeForResetYear;
			 Nettention.Proud.Marshaler.Read(__msg, out __u_remainTimeForResetYear);
			// ResetType is read last, after the seven remaining-time values, and is passed last to
			// the handler as well.
			int __u_ResetType;
			 Nettention.Proud.Marshaler.Read(__msg, out __u_ResetType);
			// The check runs after all eight ints, so a sender writing fewer values would be
			// caught here, not at the handler.
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				// The text lists the eight values in read order, each followed by a comma. For
				// example, all zeros give "0,0,0,0,0,0,0,0,".
				string __i_str_paramInfo = "";
				__i_str_paramInfo += __u_remainTimeForResetSec.ToString() + ","; 
				__i_str_paramInfo += __u_remainTimeForResetHour.ToString() + ","; 
				__i_str_paramInfo += __u_remainTimeForResetDay.ToString() + ","; 
				__i_str_paramInfo += __u_remainTimeForResetMonth.ToString() + ","; 
				__i_str_paramInfo += __u_remainTimeForResetDayOfWeek.ToString() + ","; 
				__i_str_paramInfo += __u_remainTimeForResetWeekOfMonth.ToString() + ","; 
				__i_str_paramInfo += __u_remainTimeForResetYear.ToString() + ","; 
				__i_str_paramInfo += __u_ResetType.ToString() + ","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)27420, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27420;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The argument order here must mirror the read order above. The handler receives sec,
			// hour, day, month, day of week, week of month, year and then type.
			if( !Res_GetRemainTimeFromDailyResetTime(remote, __rmiContext, __u_remainTimeForResetSec,__u_remainTimeForResetHour,__u_remainTimeForResetDay,__u_remainTimeForResetMonth,__u_remainTimeForResetDayOfWeek,__u_remainTimeForResetWeekOfMonth,__u_remainTimeForResetYear,__u_ResetType) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27420;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Reads one bool result and forwards it to Res_CheckShopMissionRewardable.
		/// </summary>
		void ProcessReceivedMessage_Res_CheckShopMissionRewardable(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			bool __u_Result;
			 Nettention.Proud.Marshaler.Read(__msg, out __u_Result);
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				string __i_str_paramInfo = "";
				// bool.ToString yields "True" or "False", so the text is "True," or "False,".
				__i_str_paramInfo += __u_Result.ToString() + ","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)27421, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27421;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The result is passed through without interpretation. Any decision based on it is the
			// handler's.
			if( !Res_CheckShopMissionRewardable(remote, __rmiContext, __u_Result) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27421;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Reads a list of MatchingRule through Shared.Marshaler and forwards it to
		/// Res_MatchingRule.
		/// </summary>
		void ProcessReceivedMessage_Res_MatchingRule(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			System.Collections.Generic.List<Shared.MatchingRule> __u_matchingRules;
			// The list is built by Shared.Marshaler. Its element count and layout come from that
			// marshaler's encoding.
			Shared.Marshaler.Read(__msg, out __u_matchingRules);
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				string __i_str_paramInfo = "";
				// List ToString gives the type name, so the notification does not show how many
				// rules arrived.
				__i_str_paramInfo += __u_matchingRules.ToString() + ","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)27422, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27422;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if( !Res_MatchingRule(remote, __rmiContext, __u_matchingRules) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27422;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Send_CheckConnEvent carries no parameters, so nothing is read before the post-read
		/// check.
		/// </summary>
		void ProcessReceivedMessage_Send_CheckConnEvent(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			// With no reads, this check runs on the message exactly as received.
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				// The parameter text stays empty because there is nothing to append.
				string __i_str_paramInfo = "";
				NotifyCallFromStub((Nettention.Proud.RmiID)27423, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27423;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Only the remote host and context reach the handler.
			if( !Send_CheckConnEvent(remote, __rmiContext) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27423;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Reads a uint followed by a ulong and forwards both to Res_TimeKey. The wire order is the
		/// 32-bit room number first, then the 64-bit key.
		/// </summary>
		void ProcessReceivedMessage_Res_TimeKey(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			uint __u_InMatchRoomNo;
			 Nettention.Proud.Marshaler.Read(__msg, out __u_InMatchRoomNo);
			ulong __u_TimeKey;
			 // The key is unsigned 64-bit, so its full range is kept. Narrowing it to a smaller
			 // type in the handler would lose bits.
			 Nettention.Proud.Marshaler.Read(__msg, out __u_TimeKey);
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				string __i_str_paramInfo = "";
				__i_str_paramInfo += __u_InMatchRoomNo.ToString() + ","; 
				// ulong.ToString prints the full decimal value, so a large key appears in the text
				// without truncation.
				__i_str_paramInfo += __u_TimeKey.ToString() + ","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)27424, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27424;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Room number and key are passed in read order.
			if( !Res_TimeKey(remote, __rmiContext, __u_InMatchRoomNo,__u_TimeKey) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27424;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Res_UnPaidRankRewards has no parameters, and its body matches the Send_CheckConnEvent
		/// method except for the RmiID and handler.
		/// </summary>
		void ProcessReceivedMessage_Res_UnPaidRankRewards(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			// Nothing is read, so this check sees the message unchanged.
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				string __i_str_paramInfo = "";
				NotifyCallFromStub((Nettention.Proud.RmiID)27425, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27425;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler is called with only the remote host and context.
			if( !Res_UnPaidRankRewards(remote, __rmiContext) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27425;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Reads a list of ViewRankData, then an int index, then a long member count, and forwards
		/// all three to Res_GetViewRankDatas.
		/// </summary>
		void ProcessReceivedMessage_Res_GetViewRankDatas(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			System.Collections.Generic.List<Shared.ViewRankData> __u_viewRankDatas;
			// The list is read first through Shared.Marshaler. The two primitives that follow
			// depend on it consuming exactly its encoded length.
			Shared.Marshaler.Read(__msg, out __u_viewRankDatas);
			int __u_index;
			 Nettention.Proud.Marshaler.Read(__msg, out __u_index);
			long __u_GroupMemberCount;
			 // The count is read as a long, so it can exceed the int range that the index uses.
			 Nettention.Proud.Marshaler.Read(__msg, out __u_GroupMemberCount);
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				string __i_str_paramInfo = "";
				__i_str_paramInfo += __u_viewRankDatas.ToString() + ","; 
				// For an index of 5 and a count of 40, the text ends "5,40,", after the list's
				// type name.
				__i_str_paramInfo += __u_index.ToString() + ","; 
				__i_str_paramInfo += __u_GroupMemberCount.ToString() + ","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)27426, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27426;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The three arguments are passed in read order: list, index, count.
			if( !Res_GetViewRankDatas(remote, __rmiContext, __u_viewRankDatas,__u_index,__u_GroupMemberCount) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27426;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Reads an Error_GuildWar code and then a GuildOccupyData value, both through
		/// Shared.Marshaler, and forwards them to Res_Guild_Occupy_Info.
		/// </summary>
		void ProcessReceivedMessage_Res_Guild_Occupy_Info(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			Shared.Error_GuildWar __u_ErrCode;
			// The error code comes first. The data is read after it whatever the code's value, so
			// the sender must always write both.
			Shared.Marshaler.Read(__msg, out __u_ErrCode);
			Shared.GuildOccupyData __u_data;
			Shared.Marshaler.Read(__msg, out __u_data);
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				string __i_str_paramInfo = "";
				__i_str_paramInfo += __u_ErrCode.ToString() + ","; 
				// The data's text depends on GuildOccupyData's ToString.
				__i_str_paramInfo += __u_data.ToString() + ","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)27427, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27427;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Both values are handed over together, and it is up to the handler whether it checks
			// the code before using the data.
			if( !Res_Guild_Occupy_Info(remote, __rmiContext, __u_ErrCode,__u_data) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27427;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Reads two ints, the rank and then the point value, and forwards them to
		/// Res_Guild_Occupy_MyRank.
		/// </summary>
		void ProcessReceivedMessage_Res_Guild_Occupy_MyRank(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			int __u_myRank;
			 // The rank is read before the point. Both are ints, so swapping the reads would
			 // exchange the values without any error.
			 Nettention.Proud.Marshaler.Read(__msg, out __u_myRank);
			int __u_point;
			 Nettention.Proud.Marshaler.Read(__msg, out __u_point);
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				string __i_str_paramInfo = "";
				__i_str_paramInfo += __u_myRank.ToString() + ","; 
				// For rank 7 and 1200 points, the text is "7,1200,".
				__i_str_paramInfo += __u_point.ToString() + ","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)27428, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27428;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Rank then point, matching the read order.
			if( !Res_Guild_Occupy_MyRank(remote, __rmiContext, __u_myRank,__u_point) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27428;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Reads a list of GuildOccupyRankData and forwards it to Res_Guild_Occupy_RankPage.
		/// </summary>
		void ProcessReceivedMessage_Res_Guild_Occupy_RankPage(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			System.Collections.Generic.List<Shared.GuildOccupyRankData> __u_rankDatas;
			// The only parameter, decoded by Shared.Marshaler.
			Shared.Marshaler.Read(__msg, out __u_rankDatas);
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				string __i_str_paramInfo = "";
				__i_str_paramInfo += __u_rankDatas.ToString() + ","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)27429, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27429;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The list reaches the handler as read, with no filtering here.
			if( !Res_Guild_Occupy_RankPage(remote, __rmiContext, __u_rankDatas) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27429;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Reads a list of IntStringPair and forwards it to Res_GetSaveChatList.
		/// </summary>
		void ProcessReceivedMessage_Res_GetSaveChatList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			System.Collections.Generic.List<Shared.IntStringPair> __u_saveLists;
			// The pair layout on the wire is defined by Shared.Marshaler's read for this type.
			Shared.Marshaler.Read(__msg, out __u_saveLists);
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				string __i_str_paramInfo = "";
				// The notification shows the list's type name, not its pairs.
				__i_str_paramInfo += __u_saveLists.ToString() + ","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)27430, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27430;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// A false return triggers the core's not-implemented warning, as in every method here.
			if( !Res_GetSaveChatList(remote, __rmiContext, __u_saveLists) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27430;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}

		/// <summary>
		/// Reads a list of BytePair and forwards it to Res_Guild_ContentsInfo, as the last of the
		/// sixteen processors.
		/// </summary>
		void ProcessReceivedMessage_Res_Guild_ContentsInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;
			System.Collections.Generic.List<Shared.BytePair> __u_localState;
			// Single list parameter, read through Shared.Marshaler before the post-read check.
			Shared.Marshaler.Read(__msg, out __u_localState);
			base.core.PostCheckReadMessage(__msg, "");
			
			if(enableNotifyCallFromStub)
			{
				string __i_str_paramInfo = "";
				__i_str_paramInfo += __u_localState.ToString() + ","; 
				// As with the other lists, the text holds the type name followed by a comma.
				NotifyCallFromStub((Nettention.Proud.RmiID)27431, "", __i_str_paramInfo);
			}

			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary s = new Nettention.Proud.BeforeRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27431;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				BeforeRmiInvocation(s);
			}
			
			long __stubProfilingStartTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The list is passed as localState, the name used for the read variable.
			if( !Res_Guild_ContentsInfo(remote, __rmiContext, __u_localState) )
			{
				base.core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary s = new Nettention.Proud.AfterRmiSummary();
				s.rmiID = (Nettention.Proud.RmiID)27431;
				s.rmiName = "";
				s.hostID = remote;
				s.hostTag = hostTag;
				// Elapsed time is measured from just before the handler call, so it covers the
				// handler and any warning but not the before-summary.
				s.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(s);
			}
		}
	}
}
