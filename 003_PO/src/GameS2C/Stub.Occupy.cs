/*
 * Turns each incoming server-to-client message in this group into a typed call on this stub. Each
 * private ProcessReceivedMessage_ method works the same way. It builds an RmiContext from the
 * received message, reads the arguments in a fixed order, and has core check that the read
 * finished. It can then report the call as text and time it before and after. Between those steps
 * it calls the method of the same name with the remote host, the context and the decoded values. A
 * false return from that call makes core show a not-implemented warning for that message name.
 */
using Nettention.Proud;
using Shared;
using System;
using System.Collections.Generic;
namespace GameS2C
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Message IDs for this group, numbered in sequence from 27201 to 27215 with one ID per
		/// handler below. Each handler uses its ID only when reporting and profiling; the numbers
		/// themselves must match the ones the sender uses for the same messages.
		/// </summary>
		private const RmiID RmiID_Send_Stat_Sync_ToMe = (RmiID)27201;
		private const RmiID RmiID_Send_Occupy_Update_Red_Unit = (RmiID)27202;
		private const RmiID RmiID_Send_Occupy_Sys_Role_Info = (RmiID)27203;
		private const RmiID RmiID_Res_Occupy_Role_Select = (RmiID)27204;
		private const RmiID RmiID_Send_Occupy_Role_Select = (RmiID)27205;
		private const RmiID RmiID_Send_Occupy_Progress_State = (RmiID)27206;
		private const RmiID RmiID_Send_Occupy_Leader_Set = (RmiID)27207;
		private const RmiID RmiID_Res_Occupy_Leader_Change = (RmiID)27208;
		private const RmiID RmiID_Res_Occupy_Leader_Require = (RmiID)27209;
		private const RmiID RmiID_Send_Occupy_Leader_Require_ToLeader = (RmiID)27210;
		private const RmiID RmiID_Res_Occupy_Leader_Require_Ans = (RmiID)27211;
		private const RmiID RmiID_Send_Occupy_Leader_Require_ToUser = (RmiID)27212;
		private const RmiID RmiID_Res_Occupy_Order = (RmiID)27213;
		private const RmiID RmiID_Send_Occupy_Order = (RmiID)27214;
		private const RmiID RmiID_Send_Gimmick_HitUpdate = (RmiID)27215;
		/// <summary>
		/// Handles a message whose only payload is a list of StatBase entries. The list is decoded
		/// by Shared.Marshaler, not by the library's marshaler.
		/// </summary>
		private void ProcessReceivedMessage_Send_Stat_Sync_ToMe(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Copies sender, relay, encryption and compression details from the received message
			// so the handler can see how the message arrived; hostTag is passed through unchanged.
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			List<Shared.StatBase> datas;
			// Fields must be read in exactly the order the sender wrote them, because each Read
			// consumes bytes from the current position of __msg.
			Shared.Marshaler.Read(__msg,out datas);
			// Runs after every field has been read, so core can check the message state once all
			// arguments are consumed; it must stay after the last Read.
			core.PostCheckReadMessage(__msg, "");
			// Text reporting of the call is optional and only builds the description string when
			// enableNotifyCallFromStub is set, so normal traffic pays no string cost.
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				// Appending a list uses its ToString, which for List<T> gives the type name rather
				// than the elements, so the description shows the type and not the stats.
				tempRmiDesc += datas + ",";
				NotifyCallFromStub(RmiID_Send_Stat_Sync_ToMe, "Send_Stat_Sync_ToMe", tempRmiDesc);
			}
			// The before and after profiling summaries are only built when enableStubProfiling is
			// set; both carry the same ID, name, remote and hostTag so they can be paired.
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Send_Stat_Sync_ToMe;
				beforeRmiSummary.rmiName = "Send_Stat_Sync_ToMe";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			// The start time is taken even when profiling is off, because the timing has to
			// bracket only the handler call below.
			long begin = PreciseCurrentTime.GetTimeMs();
			// The decoded list goes to the handler; a false return means no handler for this
			// message.
			if (Send_Stat_Sync_ToMe(remote,rmiContext,datas) == false)
			{
				// A missing handler does not throw; core only shows a warning naming the message,
				// and profiling still runs afterwards.
				core.ShowNotImplementedRmiWarning("Send_Stat_Sync_ToMe");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Send_Stat_Sync_ToMe;
				afterRmiSummary.rmiName = "Send_Stat_Sync_ToMe";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				// Elapsed time in milliseconds covers only the handler call, for example a start
				// of 1000 and an end of 1003 gives 3.
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Handles a message with an int damage value followed by a bool isDead flag, both read
		/// with the library's own marshaler.
		/// </summary>
		private void ProcessReceivedMessage_Send_Occupy_Update_Red_Unit(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			int damage;
			// damage must be read before isDead; swapping the two reads would decode the bytes
			// under the wrong types.
			Nettention.Proud.Marshaler.Read(__msg,out damage);
			bool isDead;
			Nettention.Proud.Marshaler.Read(__msg,out isDead);
			core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				// With damage 30 and isDead true, the description becomes "30,True," because each
				// value is followed by a comma, including the last one.
				tempRmiDesc += damage + ",";
				tempRmiDesc += isDead + ",";
				NotifyCallFromStub(RmiID_Send_Occupy_Update_Red_Unit, "Send_Occupy_Update_Red_Unit", tempRmiDesc);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Send_Occupy_Update_Red_Unit;
				beforeRmiSummary.rmiName = "Send_Occupy_Update_Red_Unit";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long begin = PreciseCurrentTime.GetTimeMs();
			// Both values go to the handler in the order they were read.
			if (Send_Occupy_Update_Red_Unit(remote,rmiContext,damage,isDead) == false)
			{
				core.ShowNotImplementedRmiWarning("Send_Occupy_Update_Red_Unit");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Send_Occupy_Update_Red_Unit;
				afterRmiSummary.rmiName = "Send_Occupy_Update_Red_Unit";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Handles a message carrying two role-info lists, the red list first and then the blue
		/// list.
		/// </summary>
		private void ProcessReceivedMessage_Send_Occupy_Sys_Role_Info(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			List<Shared.Occupy_RoleInfo> redRoles;
			// The red list is read first; the blue list starts where the red list ends, so the two
			// reads cannot be reordered.
			Shared.Marshaler.Read(__msg,out redRoles);
			List<Shared.Occupy_RoleInfo> blueRoles;
			Shared.Marshaler.Read(__msg,out blueRoles);
			core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				tempRmiDesc += redRoles + ",";
				tempRmiDesc += blueRoles + ",";
				NotifyCallFromStub(RmiID_Send_Occupy_Sys_Role_Info, "Send_Occupy_Sys_Role_Info", tempRmiDesc);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Send_Occupy_Sys_Role_Info;
				beforeRmiSummary.rmiName = "Send_Occupy_Sys_Role_Info";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long begin = PreciseCurrentTime.GetTimeMs();
			// Passes both lists on separately; an empty list is passed as whatever
			// Shared.Marshaler produced for it.
			if (Send_Occupy_Sys_Role_Info(remote,rmiContext,redRoles,blueRoles) == false)
			{
				core.ShowNotImplementedRmiWarning("Send_Occupy_Sys_Role_Info");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Send_Occupy_Sys_Role_Info;
				afterRmiSummary.rmiName = "Send_Occupy_Sys_Role_Info";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Handles a reply made of an ErrorResult followed by an Occupy_Role, both decoded by
		/// Shared.Marshaler.
		/// </summary>
		private void ProcessReceivedMessage_Res_Occupy_Role_Select(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			Shared.ErrorResult result;
			// Here the result comes first in the message; other replies in this group place it
			// elsewhere, so each handler's read order must match its own message.
			Shared.Marshaler.Read(__msg,out result);
			Shared.Occupy_Role role;
			Shared.Marshaler.Read(__msg,out role);
			core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				tempRmiDesc += result + ",";
				tempRmiDesc += role + ",";
				NotifyCallFromStub(RmiID_Res_Occupy_Role_Select, "Res_Occupy_Role_Select", tempRmiDesc);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Res_Occupy_Role_Select;
				beforeRmiSummary.rmiName = "Res_Occupy_Role_Select";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long begin = PreciseCurrentTime.GetTimeMs();
			// The handler gets both the result and the role, so it can act on the role even when
			// the result reports an error.
			if (Res_Occupy_Role_Select(remote,rmiContext,result,role) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_Occupy_Role_Select");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Res_Occupy_Role_Select;
				afterRmiSummary.rmiName = "Res_Occupy_Role_Select";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Handles a message carrying a long userKey, an int serverIndex and an Occupy_Role, in
		/// that order.
		/// </summary>
		private void ProcessReceivedMessage_Send_Occupy_Role_Select(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			long userKey;
			// The two primitive fields use the library's marshaler and the role uses
			// Shared.Marshaler; the reads must follow the sender's field order.
			Nettention.Proud.Marshaler.Read(__msg,out userKey);
			int serverIndex;
			Nettention.Proud.Marshaler.Read(__msg,out serverIndex);
			Shared.Occupy_Role role;
			Shared.Marshaler.Read(__msg,out role);
			core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				tempRmiDesc += userKey + ",";
				tempRmiDesc += serverIndex + ",";
				// A sample description would be "12,0,<role>," with each field followed by a
				// comma.
				tempRmiDesc += role + ",";
				NotifyCallFromStub(RmiID_Send_Occupy_Role_Select, "Send_Occupy_Role_Select", tempRmiDesc);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Send_Occupy_Role_Select;
				beforeRmiSummary.rmiName = "Send_Occupy_Role_Select";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long begin = PreciseCurrentTime.GetTimeMs();
			// All three decoded values go to the handler in read order after the remote and
			// context.
			if (Send_Occupy_Role_Select(remote,rmiContext,userKey,serverIndex,role) == false)
			{
				core.ShowNotImplementedRmiWarning("Send_Occupy_Role_Select");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Send_Occupy_Role_Select;
				afterRmiSummary.rmiName = "Send_Occupy_Role_Select";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Handles a message with an Occupy_ModeState followed by an int time.
		/// </summary>
		private void ProcessReceivedMessage_Send_Occupy_Progress_State(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			Shared.Occupy_ModeState playMode;
			// The mode state is decoded by Shared.Marshaler before the int, which uses the
			// library's marshaler; the sender must write them in that order.
			Shared.Marshaler.Read(__msg,out playMode);
			int time;
			Nettention.Proud.Marshaler.Read(__msg,out time);
			core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				tempRmiDesc += playMode + ",";
				tempRmiDesc += time + ",";
				NotifyCallFromStub(RmiID_Send_Occupy_Progress_State, "Send_Occupy_Progress_State", tempRmiDesc);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Send_Occupy_Progress_State;
				beforeRmiSummary.rmiName = "Send_Occupy_Progress_State";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long begin = PreciseCurrentTime.GetTimeMs();
			// The handler gets the mode and time exactly as decoded; no range check is done on
			// time here.
			if (Send_Occupy_Progress_State(remote,rmiContext,playMode,time) == false)
			{
				core.ShowNotImplementedRmiWarning("Send_Occupy_Progress_State");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Send_Occupy_Progress_State;
				afterRmiSummary.rmiName = "Send_Occupy_Progress_State";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Handles a message with a long userKey and a single byte inType.
		/// </summary>
		private void ProcessReceivedMessage_Send_Occupy_Leader_Set(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			long userKey;
			Nettention.Proud.Marshaler.Read(__msg,out userKey);
			byte inType;
			// inType is read as one byte, so the sender must write a byte here; any other width
			// would shift the read position.
			Nettention.Proud.Marshaler.Read(__msg,out inType);
			core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				tempRmiDesc += userKey + ",";
				tempRmiDesc += inType + ",";
				NotifyCallFromStub(RmiID_Send_Occupy_Leader_Set, "Send_Occupy_Leader_Set", tempRmiDesc);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Send_Occupy_Leader_Set;
				beforeRmiSummary.rmiName = "Send_Occupy_Leader_Set";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long begin = PreciseCurrentTime.GetTimeMs();
			// The byte is passed as read; what its values mean is left to the handler.
			if (Send_Occupy_Leader_Set(remote,rmiContext,userKey,inType) == false)
			{
				core.ShowNotImplementedRmiWarning("Send_Occupy_Leader_Set");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Send_Occupy_Leader_Set;
				afterRmiSummary.rmiName = "Send_Occupy_Leader_Set";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Handles a reply with an ErrorResult followed by a long userKey.
		/// </summary>
		private void ProcessReceivedMessage_Res_Occupy_Leader_Change(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			Shared.ErrorResult result;
			// The result is read before the key, matching the order the sender writes them.
			Shared.Marshaler.Read(__msg,out result);
			long userKey;
			Nettention.Proud.Marshaler.Read(__msg,out userKey);
			core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				tempRmiDesc += result + ",";
				tempRmiDesc += userKey + ",";
				NotifyCallFromStub(RmiID_Res_Occupy_Leader_Change, "Res_Occupy_Leader_Change", tempRmiDesc);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Res_Occupy_Leader_Change;
				beforeRmiSummary.rmiName = "Res_Occupy_Leader_Change";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long begin = PreciseCurrentTime.GetTimeMs();
			// Result and key go to the handler together, so the key is delivered whatever the
			// result says.
			if (Res_Occupy_Leader_Change(remote,rmiContext,result,userKey) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_Occupy_Leader_Change");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Res_Occupy_Leader_Change;
				afterRmiSummary.rmiName = "Res_Occupy_Leader_Change";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Handles a reply whose only field is an ErrorResult.
		/// </summary>
		private void ProcessReceivedMessage_Res_Occupy_Leader_Require(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			Shared.ErrorResult result;
			// After this single read, PostCheckReadMessage runs on the message with no other
			// fields consumed.
			Shared.Marshaler.Read(__msg,out result);
			core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				tempRmiDesc += result + ",";
				NotifyCallFromStub(RmiID_Res_Occupy_Leader_Require, "Res_Occupy_Leader_Require", tempRmiDesc);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Res_Occupy_Leader_Require;
				beforeRmiSummary.rmiName = "Res_Occupy_Leader_Require";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long begin = PreciseCurrentTime.GetTimeMs();
			// Only the remote, context and result reach the handler.
			if (Res_Occupy_Leader_Require(remote,rmiContext,result) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_Occupy_Leader_Require");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Res_Occupy_Leader_Require;
				afterRmiSummary.rmiName = "Res_Occupy_Leader_Require";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Handles a message whose only field is a long userKey.
		/// </summary>
		private void ProcessReceivedMessage_Send_Occupy_Leader_Require_ToLeader(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			long userKey;
			// The key is read with the library's marshaler as a 64-bit value.
			Nettention.Proud.Marshaler.Read(__msg,out userKey);
			core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				tempRmiDesc += userKey + ",";
				NotifyCallFromStub(RmiID_Send_Occupy_Leader_Require_ToLeader, "Send_Occupy_Leader_Require_ToLeader", tempRmiDesc);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Send_Occupy_Leader_Require_ToLeader;
				beforeRmiSummary.rmiName = "Send_Occupy_Leader_Require_ToLeader";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long begin = PreciseCurrentTime.GetTimeMs();
			// The handler receives the key along with the remote and context.
			if (Send_Occupy_Leader_Require_ToLeader(remote,rmiContext,userKey) == false)
			{
				core.ShowNotImplementedRmiWarning("Send_Occupy_Leader_Require_ToLeader");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Send_Occupy_Leader_Require_ToLeader;
				afterRmiSummary.rmiName = "Send_Occupy_Leader_Require_ToLeader";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Handles a reply whose only field is an ErrorResult.
		/// </summary>
		private void ProcessReceivedMessage_Res_Occupy_Leader_Require_Ans(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			Shared.ErrorResult result;
			// Decoded by Shared.Marshaler, like the other ErrorResult fields in this group.
			Shared.Marshaler.Read(__msg,out result);
			core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				tempRmiDesc += result + ",";
				NotifyCallFromStub(RmiID_Res_Occupy_Leader_Require_Ans, "Res_Occupy_Leader_Require_Ans", tempRmiDesc);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Res_Occupy_Leader_Require_Ans;
				beforeRmiSummary.rmiName = "Res_Occupy_Leader_Require_Ans";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long begin = PreciseCurrentTime.GetTimeMs();
			// The result is passed on unchanged; this handler reads nothing else.
			if (Res_Occupy_Leader_Require_Ans(remote,rmiContext,result) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_Occupy_Leader_Require_Ans");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Res_Occupy_Leader_Require_Ans;
				afterRmiSummary.rmiName = "Res_Occupy_Leader_Require_Ans";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Handles a message whose only field is a plain bool named result, not an ErrorResult like
		/// the other replies.
		/// </summary>
		private void ProcessReceivedMessage_Send_Occupy_Leader_Require_ToUser(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			bool result;
			// Read with the library's marshaler, so the sender must write a bool here and not an
			// ErrorResult.
			Nettention.Proud.Marshaler.Read(__msg,out result);
			core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				// A true value is reported as "True," in the description.
				tempRmiDesc += result + ",";
				NotifyCallFromStub(RmiID_Send_Occupy_Leader_Require_ToUser, "Send_Occupy_Leader_Require_ToUser", tempRmiDesc);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Send_Occupy_Leader_Require_ToUser;
				beforeRmiSummary.rmiName = "Send_Occupy_Leader_Require_ToUser";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long begin = PreciseCurrentTime.GetTimeMs();
			// The bool goes to the handler as decoded.
			if (Send_Occupy_Leader_Require_ToUser(remote,rmiContext,result) == false)
			{
				core.ShowNotImplementedRmiWarning("Send_Occupy_Leader_Require_ToUser");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Send_Occupy_Leader_Require_ToUser;
				afterRmiSummary.rmiName = "Send_Occupy_Leader_Require_ToUser";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Handles a reply with two int indexes, an Occupy_Order and an ErrorResult, in that order.
		/// </summary>
		private void ProcessReceivedMessage_Res_Occupy_Order(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			int indexFrom;
			// indexFrom and indexTo are read before the order, and the result comes last, unlike
			// the replies above that start with it.
			Nettention.Proud.Marshaler.Read(__msg,out indexFrom);
			int indexTo;
			Nettention.Proud.Marshaler.Read(__msg,out indexTo);
			Shared.Occupy_Order order;
			Shared.Marshaler.Read(__msg,out order);
			Shared.ErrorResult result;
			// The ErrorResult is the last field, so it can only be decoded after all the other
			// fields.
			Shared.Marshaler.Read(__msg,out result);
			core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				tempRmiDesc += indexFrom + ",";
				tempRmiDesc += indexTo + ",";
				tempRmiDesc += order + ",";
				tempRmiDesc += result + ",";
				NotifyCallFromStub(RmiID_Res_Occupy_Order, "Res_Occupy_Order", tempRmiDesc);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Res_Occupy_Order;
				beforeRmiSummary.rmiName = "Res_Occupy_Order";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long begin = PreciseCurrentTime.GetTimeMs();
			// All four values reach the handler, so the indexes and order are available even when
			// the result reports an error.
			if (Res_Occupy_Order(remote,rmiContext,indexFrom,indexTo,order,result) == false)
			{
				core.ShowNotImplementedRmiWarning("Res_Occupy_Order");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Res_Occupy_Order;
				afterRmiSummary.rmiName = "Res_Occupy_Order";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Handles a message with the same first three fields as the order reply above but no
		/// ErrorResult.
		/// </summary>
		private void ProcessReceivedMessage_Send_Occupy_Order(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			int indexFrom;
			// indexFrom, indexTo and then the order must be read in this sequence to match the
			// sender.
			Nettention.Proud.Marshaler.Read(__msg,out indexFrom);
			int indexTo;
			Nettention.Proud.Marshaler.Read(__msg,out indexTo);
			Shared.Occupy_Order order;
			Shared.Marshaler.Read(__msg,out order);
			core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				tempRmiDesc += indexFrom + ",";
				tempRmiDesc += indexTo + ",";
				tempRmiDesc += order + ",";
				NotifyCallFromStub(RmiID_Send_Occupy_Order, "Send_Occupy_Order", tempRmiDesc);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Send_Occupy_Order;
				beforeRmiSummary.rmiName = "Send_Occupy_Order";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long begin = PreciseCurrentTime.GetTimeMs();
			// The handler receives the two indexes and the order exactly as read.
			if (Send_Occupy_Order(remote,rmiContext,indexFrom,indexTo,order) == false)
			{
				core.ShowNotImplementedRmiWarning("Send_Occupy_Order");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Send_Occupy_Order;
				afterRmiSummary.rmiName = "Send_Occupy_Order";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
		/// <summary>
		/// Handles a message of five ints: userMask, damage, searchType, beginOffset and endOffset.
		/// </summary>
		private void ProcessReceivedMessage_Send_Gimmick_HitUpdate(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			RmiContext rmiContext = new RmiContext
			{
				sentFrom = pa.RemoteHostID,
				relayed = pa.IsRelayed,
				hostTag = hostTag,
				encryptMode = pa.EncryptMode,
				compressMode = pa.CompressMode
			};
			int userMask;
			// All five are read with the library's marshaler, and their order fixes which value
			// each parameter gets.
			Nettention.Proud.Marshaler.Read(__msg,out userMask);
			int damage;
			Nettention.Proud.Marshaler.Read(__msg,out damage);
			int searchType;
			Nettention.Proud.Marshaler.Read(__msg,out searchType);
			int beginOffset;
			Nettention.Proud.Marshaler.Read(__msg,out beginOffset);
			int endOffset;
			// endOffset is the last field, after which the read is checked.
			Nettention.Proud.Marshaler.Read(__msg,out endOffset);
			core.PostCheckReadMessage(__msg, "");
			if (enableNotifyCallFromStub)
			{
				System.String tempRmiDesc = "";
				// With values 1, 50, 2, 0 and 3, the description becomes "1,50,2,0,3,".
				tempRmiDesc += userMask + ",";
				tempRmiDesc += damage + ",";
				tempRmiDesc += searchType + ",";
				tempRmiDesc += beginOffset + ",";
				tempRmiDesc += endOffset + ",";
				NotifyCallFromStub(RmiID_Send_Gimmick_HitUpdate, "Send_Gimmick_HitUpdate", tempRmiDesc);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = RmiID_Send_Gimmick_HitUpdate;
				beforeRmiSummary.rmiName = "Send_Gimmick_HitUpdate";
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeRmiSummary);
			}
			long begin = PreciseCurrentTime.GetTimeMs();
			// The five ints go to the handler in the order they were read; no relation between
			// beginOffset and endOffset is checked here.
			if (Send_Gimmick_HitUpdate(remote,rmiContext,userMask,damage,searchType,beginOffset,endOffset) == false)
			{
				core.ShowNotImplementedRmiWarning("Send_Gimmick_HitUpdate");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = RmiID_Send_Gimmick_HitUpdate;
				afterRmiSummary.rmiName = "Send_Gimmick_HitUpdate";
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				// Same timing as the other handlers: only the handler call is measured, in
				// milliseconds.
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - begin;
				AfterRmiInvocation(afterRmiSummary);
			}
		}
	}
}
