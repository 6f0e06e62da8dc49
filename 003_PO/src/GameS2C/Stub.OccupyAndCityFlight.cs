/*
 * Decodes incoming remote calls about occupation, gimmick objects, PvP system messages and city
 * flight, and passes each one to the handler whose name matches it without the
 * ProcessReceivedMessage_ prefix. Every method follows the same sequence. It copies transport
 * details from the ReceivedMessage into a new RmiContext and reads the arguments from the Message
 * in a fixed order. It then runs PostCheckReadMessage, optionally reports the call with its
 * arguments as text, and optionally records profiling summaries around the handler. If a handler
 * returns false, core shows a not-implemented warning. The methods share only the instance's
 * notify and profiling flags and core, so each message is decoded independently.
 */
using System.Collections.Generic;
#pragma warning disable 1591
namespace GameS2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Reads one argument, a List of Shared.GimmickState, and dispatches it under RMI ID 27216.
		/// Throughout this file, primitive values (int, byte, long, string) go through
		/// Nettention.Proud.Marshaler, and Shared game types and lists of them go through
		/// Shared.Marshaler.
		/// </summary>
		private void ProcessReceivedMessage_Send_State_GimmickList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			// The context gives the handler the sender host ID, the relay flag, the host tag, and
			// the encryption and compression modes the packet arrived with. The handler can see
			// how the call reached this host without receiving the ReceivedMessage itself.
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			System.Collections.Generic.List<Shared.GimmickState> __listState;
			// Each read advances the message's read position. Arguments must be read in exactly
			// the order the sender wrote them, or this and every later read decodes the wrong
			// bytes.
			Shared.Marshaler.Read(__msg,out __listState);
			// Called only after the last argument is read, so it sees the message's final read
			// position.
			core.PostCheckReadMessage(__msg, "");
			// Only when enabled is a text built from each argument's ToString, each followed by a
			// comma. For a List this gives the list type's name, not its elements.
			if(enableNotifyCallFromStub)
			{
				string __comment = "";
				__comment += ((System.Object) __listState).ToString() + ",";
				// The same RMI ID must appear in the notify call and in both profiling summaries,
				// so that they all describe this one message.
				NotifyCallFromStub((Nettention.Proud.RmiID) 27216, "", __comment);
			}
			if(enableStubProfiling)
			{
				// The before-summary records the ID, the remote host and the host tag, but not the
				// arguments.
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27216;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			// The start time is taken whether or not profiling is on, and only the after-summary
			// uses it.
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the remote host, the context and the decoded list. A false
			// result means the handler did not take the call, which triggers the warning below.
			// Profiling still completes afterwards.
			if(Send_State_GimmickList(remote,__ctx,__listState)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27216;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				// Elapsed time covers only the handler call, in milliseconds. Example: a start of
				// 5000 and an end of 5012 give 12.
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
		/// <summary>
		/// Reads six values in this order: object type, object ID and zone index as int, the state
		/// as a byte, a Shared.Obj_Handing_State, and __epsiodeID as int. Dispatches them under ID
		/// 27217.
		/// </summary>
		private void ProcessReceivedMessage_Send_Obj_StateUpdate(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			int __objType;
			Nettention.Proud.Marshaler.Read(__msg,out __objType);
			int __objID;
			Nettention.Proud.Marshaler.Read(__msg,out __objID);
			int __zoneIndex;
			Nettention.Proud.Marshaler.Read(__msg,out __zoneIndex);
			byte __objState;
			// The state is a single byte placed between int fields. Reading it with any other type
			// would shift every read after it.
			Nettention.Proud.Marshaler.Read(__msg,out __objState);
			Shared.Obj_Handing_State __handingState;
			// The handing state is a Shared type, so it goes through Shared.Marshaler even though
			// it sits between primitive reads.
			Shared.Marshaler.Read(__msg,out __handingState);
			int __epsiodeID;
			Nettention.Proud.Marshaler.Read(__msg,out __epsiodeID);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __comment = "";
				__comment += ((System.Object) __objType).ToString() + ",";
				__comment += ((System.Object) __objID).ToString() + ",";
				__comment += ((System.Object) __zoneIndex).ToString() + ",";
				__comment += ((System.Object) __objState).ToString() + ",";
				// The handing state appears in the text through its own ToString, in the same
				// position it was read.
				__comment += ((System.Object) __handingState).ToString() + ",";
				__comment += ((System.Object) __epsiodeID).ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID) 27217, "", __comment);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27217;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The six decoded values are passed in read order after the remote host and the
			// context.
			if(Send_Obj_StateUpdate(remote,__ctx,__objType,__objID,__zoneIndex,__objState,__handingState,__epsiodeID)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27217;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
		/// <summary>
		/// Reads object type and ID as int, then a Shared.Obj_Handing_Action, then a
		/// Shared.ErrorResult error code. Dispatches them under ID 27218.
		/// </summary>
		private void ProcessReceivedMessage_Res_Obj_Handling_Action(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			int __objType;
			Nettention.Proud.Marshaler.Read(__msg,out __objType);
			int __objID;
			Nettention.Proud.Marshaler.Read(__msg,out __objID);
			Shared.Obj_Handing_Action __action;
			// In this message the action comes directly after the object ID. In the message
			// handled below, __epsiodeID comes between them, so the two layouts cannot be
			// exchanged.
			Shared.Marshaler.Read(__msg,out __action);
			Shared.ErrorResult __errCode;
			// The error code is the last field, so it is read last and passed as the handler's
			// last argument.
			Shared.Marshaler.Read(__msg,out __errCode);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __comment = "";
				__comment += ((System.Object) __objType).ToString() + ",";
				__comment += ((System.Object) __objID).ToString() + ",";
				__comment += ((System.Object) __action).ToString() + ",";
				__comment += ((System.Object) __errCode).ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID) 27218, "", __comment);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27218;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if(Res_Obj_Handling_Action(remote,__ctx,__objType,__objID,__action,__errCode)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27218;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
		/// <summary>
		/// Reads object type, object ID and __epsiodeID as int, then a Shared.Obj_Handing_Action.
		/// It has no error code and dispatches under ID 27219.
		/// </summary>
		private void ProcessReceivedMessage_Send_Obj_Handling_Action(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			int __objType;
			Nettention.Proud.Marshaler.Read(__msg,out __objType);
			int __objID;
			Nettention.Proud.Marshaler.Read(__msg,out __objID);
			int __epsiodeID;
			// __epsiodeID is read before the action here, which is the reverse of the field order
			// ending the 27218 message.
			Nettention.Proud.Marshaler.Read(__msg,out __epsiodeID);
			Shared.Obj_Handing_Action __action;
			Shared.Marshaler.Read(__msg,out __action);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __comment = "";
				__comment += ((System.Object) __objType).ToString() + ",";
				__comment += ((System.Object) __objID).ToString() + ",";
				__comment += ((System.Object) __epsiodeID).ToString() + ",";
				__comment += ((System.Object) __action).ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID) 27219, "", __comment);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27219;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler gets __epsiodeID as its fifth argument and the action last, matching the
			// read order.
			if(Send_Obj_Handling_Action(remote,__ctx,__objType,__objID,__epsiodeID,__action)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27219;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
		/// <summary>
		/// Reads a string gimmick name, a List of Shared.OccupyResult, __epsiodeID as int and a
		/// Shared.Guild_Contents value, then dispatches them under ID 27220.
		/// </summary>
		private void ProcessReceivedMessage_Send_Occupy_Result(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			string __gimmickName;
			Nettention.Proud.Marshaler.Read(__msg,out __gimmickName);
			System.Collections.Generic.List<Shared.OccupyResult> ___listResult;
			// The result list is a Shared type, so it needs Shared.Marshaler, while the string
			// before it and the int after it use Nettention.Proud.Marshaler.
			Shared.Marshaler.Read(__msg,out ___listResult);
			int __epsiodeID;
			Nettention.Proud.Marshaler.Read(__msg,out __epsiodeID);
			Shared.Guild_Contents __fieldType;
			Shared.Marshaler.Read(__msg,out __fieldType);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __comment = "";
				__comment += ((System.Object) __gimmickName).ToString() + ",";
				// For the list this adds only its type name to the notify text, so individual
				// results are not visible there.
				__comment += ((System.Object) ___listResult).ToString() + ",";
				__comment += ((System.Object) __epsiodeID).ToString() + ",";
				__comment += ((System.Object) __fieldType).ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID) 27220, "", __comment);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27220;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Arguments reach the handler in read order: name, results, episode, then field type.
			if(Send_Occupy_Result(remote,__ctx,__gimmickName,___listResult,__epsiodeID,__fieldType)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27220;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
		/// <summary>
		/// Reads a Shared.ErrorResult first, then two lists: occupy results and
		/// Shared.GimmickSimpleData entries. Dispatches them under ID 27221.
		/// </summary>
		private void ProcessReceivedMessage_Send_Occupy_PlayingInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			Shared.ErrorResult __errCode;
			// The error code is read before the lists, so the handler receives it as its first
			// decoded argument.
			Shared.Marshaler.Read(__msg,out __errCode);
			System.Collections.Generic.List<Shared.OccupyResult> ___listResult;
			Shared.Marshaler.Read(__msg,out ___listResult);
			System.Collections.Generic.List<Shared.GimmickSimpleData> ___listGate;
			// The second list follows the first directly in the message, so the first list must be
			// read in full before this read starts.
			Shared.Marshaler.Read(__msg,out ___listGate);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __comment = "";
				__comment += ((System.Object) __errCode).ToString() + ",";
				__comment += ((System.Object) ___listResult).ToString() + ",";
				__comment += ((System.Object) ___listGate).ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27221, "", __comment);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27221;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Both lists are passed as read, after the error code.
			if(Send_Occupy_PlayingInfo(remote,__ctx,__errCode,___listResult,___listGate)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27221;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
		/// <summary>
		/// Reads a Shared.ErrorResult followed by a Shared.Occupy_PlayPoint, then dispatches them
		/// under ID 27222.
		/// </summary>
		private void ProcessReceivedMessage_Res_Occupy_PlayPoint(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			Shared.ErrorResult __errCode;
			Shared.Marshaler.Read(__msg,out __errCode);
			Shared.Occupy_PlayPoint __playInfo;
			// The play-point data is a Shared type and is read right after the error code.
			Shared.Marshaler.Read(__msg,out __playInfo);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __comment = "";
				__comment += ((System.Object) __errCode).ToString() + ",";
				__comment += ((System.Object) __playInfo).ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID) 27222, "", __comment);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27222;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the error code and then the play info, in read order.
			if(Res_Occupy_PlayPoint(remote,__ctx,__errCode,__playInfo)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27222;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
		/// <summary>
		/// Reads two 64-bit IDs, __killderID first and then __destroyedID, and dispatches them
		/// under ID 27223.
		/// </summary>
		private void ProcessReceivedMessage_Send_Occupy_KillLog(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			long __killderID;
			// Both IDs are long. Reading either one as int would take fewer bytes and misplace the
			// second read.
			Nettention.Proud.Marshaler.Read(__msg,out __killderID);
			long __destroyedID;
			Nettention.Proud.Marshaler.Read(__msg,out __destroyedID);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __comment = "";
				__comment += ((System.Object) __killderID).ToString() + ",";
				__comment += ((System.Object) __destroyedID).ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27223, "", __comment);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27223;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The two IDs are passed in the same order they were read.
			if(Send_Occupy_KillLog(remote,__ctx,__killderID,__destroyedID)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27223;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
		/// <summary>
		/// Takes no arguments. The post-read check runs immediately after the context is built, and
		/// the handler gets only the remote host and the context under ID 27224.
		/// </summary>
		private void ProcessReceivedMessage_Res_UseItem_MagicStone(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				// No arguments are appended, so the notify text stays as initialised.
				string __comment = "";
				NotifyCallFromStub((Nettention.Proud.RmiID) 27224, "", __comment);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27224;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// With no payload, the handler's boolean result is the only thing that decides whether
			// the warning appears.
			if(Res_UseItem_MagicStone(remote,__ctx)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27224;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
		/// <summary>
		/// Reads two ints, the skill model ID first and then the search range, and dispatches them
		/// under ID 27225.
		/// </summary>
		private void ProcessReceivedMessage_Send_UseItem_MagicStone_ToAREA(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			int ___skillModelID;
			Nettention.Proud.Marshaler.Read(__msg,out ___skillModelID);
			int __searchRange;
			// The search range is the second int and must be read after the skill model ID,
			// matching the sender's order.
			Nettention.Proud.Marshaler.Read(__msg,out __searchRange);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __comment = "";
				__comment += ((System.Object) ___skillModelID).ToString() + ",";
				__comment += ((System.Object) __searchRange).ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27225, "", __comment);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27225;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Both values are forwarded in read order after the context.
			if(Send_UseItem_MagicStone_ToAREA(remote,__ctx,___skillModelID,__searchRange)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27225;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
		/// <summary>
		/// Reads six values in this order: a byte faction, a string user name, a byte occupy
		/// command, an int gimmick model ID, a byte gimmick civil value and an int zone index.
		/// Dispatches them under ID 27226.
		/// </summary>
		private void ProcessReceivedMessage_Send_SystemMessage_PVP(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			byte ___faction;
			Nettention.Proud.Marshaler.Read(__msg,out ___faction);
			string ___userName;
			Nettention.Proud.Marshaler.Read(__msg,out ___userName);
			byte ___occupyCommand;
			// The byte and string widths alternate in this layout, so every read type must match
			// the sender's writes for the later int and byte fields to line up.
			Nettention.Proud.Marshaler.Read(__msg,out ___occupyCommand);
			int __gimmickModelID;
			Nettention.Proud.Marshaler.Read(__msg,out __gimmickModelID);
			byte __gimmickCivil;
			Nettention.Proud.Marshaler.Read(__msg,out __gimmickCivil);
			int __zoneIndex;
			Nettention.Proud.Marshaler.Read(__msg,out __zoneIndex);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __comment = "";
				__comment += ((System.Object) ___faction).ToString() + ",";
				__comment += ((System.Object) ___userName).ToString() + ",";
				__comment += ((System.Object) ___occupyCommand).ToString() + ",";
				__comment += ((System.Object) __gimmickModelID).ToString() + ",";
				__comment += ((System.Object) __gimmickCivil).ToString() + ",";
				__comment += ((System.Object) __zoneIndex).ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27226, "", __comment);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27226;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the six values in exactly the order they were decoded.
			if(Send_SystemMessage_PVP(remote,__ctx,___faction,___userName,___occupyCommand,__gimmickModelID,__gimmickCivil,__zoneIndex)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27226;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
		/// <summary>
		/// Reads two strings, the ranker's user name and then the victim's name, and dispatches
		/// them under ID 27227.
		/// </summary>
		private void ProcessReceivedMessage_Send_SystemMessage_RankerKill(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			string ___rankerUserName;
			Nettention.Proud.Marshaler.Read(__msg,out ___rankerUserName);
			string __victimName;
			// The victim name follows the ranker name, so swapping these reads would swap the two
			// names given to the handler.
			Nettention.Proud.Marshaler.Read(__msg,out __victimName);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __comment = "";
				__comment += ((System.Object) ___rankerUserName).ToString() + ",";
				__comment += ((System.Object) __victimName).ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27227, "", __comment);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27227;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if(Send_SystemMessage_RankerKill(remote,__ctx,___rankerUserName,__victimName)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27227;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
		/// <summary>
		/// Like the magic-stone response, this takes no arguments. The handler under ID 27228 gets
		/// only the remote host and the context.
		/// </summary>
		private void ProcessReceivedMessage_Res_CityFlightStart(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			// Checked right away, because there are no arguments to read before the check.
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __comment = "";
				NotifyCallFromStub((Nettention.Proud.RmiID) 27228, "", __comment);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27228;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if(Res_CityFlightStart(remote,__ctx)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27228;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
		/// <summary>
		/// Reads an int hero ID and then a Shared.ZoneHeroData, and dispatches them under ID 27229.
		/// </summary>
		private void ProcessReceivedMessage_Send_CityFlightStart(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			int ___heroID;
			Nettention.Proud.Marshaler.Read(__msg,out ___heroID);
			Shared.ZoneHeroData __data;
			// The hero data is a Shared type, so it is read with Shared.Marshaler after the
			// primitive hero ID.
			Shared.Marshaler.Read(__msg,out __data);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __comment = "";
				__comment += ((System.Object) ___heroID).ToString() + ",";
				__comment += ((System.Object) __data).ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27229, "", __comment);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27229;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the hero ID and the hero data in read order.
			if(Send_CityFlightStart(remote,__ctx,___heroID,__data)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27229;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
		/// <summary>
		/// Reads a long user ID, an int hero ID, an int end point and a byte city flight value,
		/// then dispatches them under ID 27230.
		/// </summary>
		private void ProcessReceivedMessage_Send_CityFlightFinished(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext __ctx = new Nettention.Proud.RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
			__ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;
			long ___userID;
			// The user ID is read as long while the hero ID after it is int, so the widths must
			// match the sender for the following reads to line up.
			Nettention.Proud.Marshaler.Read(__msg,out ___userID);
			int __heroID;
			Nettention.Proud.Marshaler.Read(__msg,out __heroID);
			int __endPoint;
			Nettention.Proud.Marshaler.Read(__msg,out __endPoint);
			byte __cityFlight;
			// The city flight value is a single byte and is the last field read before the
			// post-read check.
			Nettention.Proud.Marshaler.Read(__msg,out __cityFlight);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string __comment = "";
				__comment += ((System.Object) ___userID).ToString() + ",";
				__comment += ((System.Object) __heroID).ToString() + ",";
				__comment += ((System.Object) __endPoint).ToString() + ",";
				__comment += ((System.Object) __cityFlight).ToString() + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27230, "", __comment);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary bs = new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID = (Nettention.Proud.RmiID)27230;
				bs.rmiName = "";
				bs.hostID = remote;
				bs.hostTag = hostTag;
				BeforeRmiInvocation(bs);
			}
			long startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// All four values reach the handler in read order after the remote host and the
			// context.
			if(Send_CityFlightFinished(remote,__ctx,___userID,__heroID,__endPoint,__cityFlight)==false)
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary a = new Nettention.Proud.AfterRmiSummary();
				a.rmiID = (Nettention.Proud.RmiID)27230;
				a.rmiName = "";
				a.hostID = remote;
				a.hostTag = hostTag;
				// The elapsed time again covers only the handler call, measured from the start
				// time taken just before it.
				a.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - startTime;
				AfterRmiInvocation(a);
			}
		}
	}

}
#pragma warning restore 1591
