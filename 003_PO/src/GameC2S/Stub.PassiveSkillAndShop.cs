/*
 * Decodes incoming remote calls for the Stub partial class, with one private handler per call that
 * always follows the same sequence. A handler copies the sender and transport details from the
 * ReceivedMessage into a new RmiContext. It then reads the call's parameters from the message in a
 * fixed order and calls core.PostCheckReadMessage once reading is done. Depending on two flags, it
 * reports the call through NotifyCallFromStub and raises the before and after profiling events
 * around the call to the member of the same name. When that member returns false, the handler
 * shows a not-implemented warning. Handlers keep nothing between calls, sharing only the two
 * flags, core and the profiling events.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
using UnityEngine;

namespace GameC2S
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Handles the call whose one parameter is an Int64 named sendUtcTime. The value is read
		/// from the message and forwarded unchanged, with no range or clock check here.
		/// </summary>
		private void ProcessReceivedMessage_Req_ReceiveFriendPoint(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			// A new context is built for every message, so the called member sees this message's
			// sender HostID, relay flag, host tag, and the encryption and compression modes it
			// arrived with.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// System.Int64 sendUtcTime;
			System.Int64 sendUtcTime;
			// The read takes the next value from the message, so this Int64 must be exactly what
			// the sender wrote first.
			Marshaler.Read(__msg,out sendUtcTime);
			// This runs only after every parameter has been read. Any new parameter needs its Read
			// placed above this call, in the sender's order.
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				// Each parameter is added as its ToString followed by a comma, so a sendUtcTime of
				// 1700 gives the trace text "1700,".
				temp = temp+sendUtcTime.ToString()+",";
				NotifyCallFromStub((RmiID)26096,"",temp);
			}
			if (enableStubProfiling)
			{
				// The before event fires before the start time is taken, so time spent in its
				// listeners is not counted in elapsedTime.
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26096;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			// The start time is taken even when profiling is off. It is read only if the after
			// summary is built.
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			// A false return triggers the not-implemented warning. A true return ends handling,
			// with no further look at what the member did.
			if(!Req_ReceiveFriendPoint(remote,rmiContext,sendUtcTime))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26096;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				// elapsedTime is the difference in milliseconds around the call alone; a start of
				// 1000 and an end of 1012 give 12.
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Handles a call with no parameters. Nothing is read before PostCheckReadMessage, and the
		/// trace text gets nothing appended.
		/// </summary>
		private void ProcessReceivedMessage_Req_ReceiveAllFriendPoint(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				NotifyCallFromStub((RmiID)26097,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26097;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			// Only the host ID and the context reach the member. The profiling flag is read again
			// afterwards, so whether the after event fires depends on the flag's value at that
			// moment.
			if(!Req_ReceiveAllFriendPoint(remote,rmiContext))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26097;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Handles another parameterless call. It differs from the previous handler only in the
		/// RmiID given to both the notify and profiling paths and in the member it calls.
		/// </summary>
		private void ProcessReceivedMessage_Req_ChallengeDungeonClearInfo(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				NotifyCallFromStub((RmiID)26098,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26098;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			// As in the other handlers, a false return here only produces the warning. The call is
			// not retried and no reply is sent from this method.
			if(!Req_ChallengeDungeonClearInfo(remote,rmiContext))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26098;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Reads two Int32 values, TargetInternalID and then ReviveLocationID. Reads are
		/// positional, so swapping the two Read calls would pass each value to the other parameter.
		/// </summary>
		private void ProcessReceivedMessage_Req_MoveHeroPortal(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// System.Int32 TargetInternalID;
			System.Int32 TargetInternalID;
			Marshaler.Read(__msg,out TargetInternalID);
			// System.Int32 ReviveLocationID;
			System.Int32 ReviveLocationID;
			Marshaler.Read(__msg,out ReviveLocationID);
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				temp = temp+TargetInternalID.ToString()+",";
				// The trace text joins the values in read order: a TargetInternalID of 5 and a
				// ReviveLocationID of 12 give "5,12,".
				temp = temp+ReviveLocationID.ToString()+",";
				NotifyCallFromStub((RmiID)26099,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26099;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			// Arguments are passed in the order they were read, which must also match the member's
			// parameter order.
			if(!Req_MoveHeroPortal(remote,rmiContext,TargetInternalID,ReviveLocationID))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26099;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Reads a List of Int32 through Shared.Marshaler, the reader this file uses for lists,
		/// vectors and ShopGoods. Plain Int32 and Int64 values go through Marshaler.
		/// </summary>
		private void ProcessReceivedMessage_Req_SetPassiveSkills(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// List<int> PassiveSkillIDs;
			System.Collections.Generic.List<System.Int32> PassiveSkillIDs;
			// The list goes to the member exactly as read. Its length, emptiness and any duplicate
			// IDs are not checked in this handler.
			Shared.Marshaler.Read(__msg,out PassiveSkillIDs);
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				// List<int>.ToString returns the type name rather than the elements. The trace
				// therefore shows the list's type and not the skill IDs it holds.
				temp = temp+PassiveSkillIDs.ToString()+",";
				NotifyCallFromStub((RmiID)26100,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26100;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			// The same list instance that was read is handed on, so any change the member makes to
			// it affects only this call's data.
			if(!Req_SetPassiveSkills(remote,rmiContext,PassiveSkillIDs))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26100;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Handles a parameterless call. Only the context and host ID reach the member, and the
		/// trace text carries no values.
		/// </summary>
		private void ProcessReceivedMessage_Req_ResetPassiveSkills(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				NotifyCallFromStub((RmiID)26101,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26101;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			// Any result from the member other than the boolean is not visible here. Only false is
			// acted on, by the warning.
			if(!Req_ResetPassiveSkills(remote,rmiContext))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26101;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Reads one Int32 named SkillInternalID and forwards it without validation. Checking that
		/// the ID exists is left to the called member.
		/// </summary>
		private void ProcessReceivedMessage_Req_PassiveSkillLevelUp(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// System.Int32 SkillInternalID;
			System.Int32 SkillInternalID;
			Marshaler.Read(__msg,out SkillInternalID);
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				// A SkillInternalID of 42 gives the trace text "42,".
				temp = temp+SkillInternalID.ToString()+",";
				NotifyCallFromStub((RmiID)26102,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26102;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			if(!Req_PassiveSkillLevelUp(remote,rmiContext,SkillInternalID))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26102;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Reads one Int32 named PointType. Which values are accepted is decided by the called
		/// member, not by this handler.
		/// </summary>
		private void ProcessReceivedMessage_Req_PurchasePassiveSkillPoint(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// System.Int32 PointType;
			System.Int32 PointType;
			Marshaler.Read(__msg,out PointType);
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				// The value is added to the trace as its decimal text plus a trailing comma, the
				// same format as every other Int32 parameter.
				temp = temp+PointType.ToString()+",";
				NotifyCallFromStub((RmiID)26103,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26103;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			if(!Req_PurchasePassiveSkillPoint(remote,rmiContext,PointType))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26103;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Reads one Int32 named Itemid and passes it straight through. A zero or negative value is
		/// forwarded like any other.
		/// </summary>
		private void ProcessReceivedMessage_Req_UseItem_MagicStone(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// System.Int32 Itemid;
			System.Int32 Itemid;
			Marshaler.Read(__msg,out Itemid);
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				temp = temp+Itemid.ToString()+",";
				NotifyCallFromStub((RmiID)26104,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26104;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			// The member gets the item ID exactly as it arrived. This handler does not touch any
			// inventory state.
			if(!Req_UseItem_MagicStone(remote,rmiContext,Itemid))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26104;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Reads one Int32 named end and forwards it. The handler places no limits on its range.
		/// </summary>
		private void ProcessReceivedMessage_Req_CityFlightStart(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// System.Int32 end;
			System.Int32 end;
			Marshaler.Read(__msg,out end);
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				temp = temp+end.ToString()+",";
				NotifyCallFromStub((RmiID)26105,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26105;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			// Profiling and notification use the same RmiID in every place within this handler,
			// which keeps the before and after summaries paired.
			if(!Req_CityFlightStart(remote,rmiContext,end))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26105;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Reads end as an Int32 through Marshaler, then target as a UnityEngine.Vector3 through
		/// Shared.Marshaler. The sender must write them in that same order.
		/// </summary>
		private void ProcessReceivedMessage_Send_CityFlightFinished(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// System.Int32 end;
			System.Int32 end;
			Marshaler.Read(__msg,out end);
			// UnityEngine.Vector3 target;
			UnityEngine.Vector3 target;
			// The vector is read by the shared reader as a whole value. Its components are not
			// range-checked here.
			Shared.Marshaler.Read(__msg,out target);
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				temp = temp+end.ToString()+",";
				// The vector's text comes from Vector3's own ToString and is followed by a comma,
				// like the Int32 before it.
				temp = temp+target.ToString()+",";
				NotifyCallFromStub((RmiID)26106,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26106;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			// Both decoded values reach the member in read order, end first and then target.
			if(!Send_CityFlightFinished(remote,rmiContext,end,target))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26106;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Reads a List of Int32 named id through Shared.Marshaler. The list is passed on
		/// unchecked, so an empty list or repeated IDs are forwarded as they are.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetShopGoodsList(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// List<int> id;
			System.Collections.Generic.List<System.Int32> id;
			Shared.Marshaler.Read(__msg,out id);
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				// As with the other list parameters, the trace text holds the list's type name,
				// not its values.
				temp = temp+id.ToString()+",";
				NotifyCallFromStub((RmiID)26107,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26107;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			if(!Req_GetShopGoodsList(remote,rmiContext,id))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26107;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Reads a Shared.ShopGoods through Shared.Marshaler and then an Int32 named value2 through
		/// Marshaler. Both go to the member in that order.
		/// </summary>
		private void ProcessReceivedMessage_Req_PurchasShopGoods(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// ShopGoods shopGoods;
			Shared.ShopGoods shopGoods;
			Shared.Marshaler.Read(__msg,out shopGoods);
			// System.Int32 value2;
			System.Int32 value2;
			Marshaler.Read(__msg,out value2);
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				// The ShopGoods contribution to the trace is whatever that type's ToString
				// returns.
				temp = temp+shopGoods.ToString()+",";
				temp = temp+value2.ToString()+",";
				NotifyCallFromStub((RmiID)26108,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26108;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			// The member receives the ShopGoods value as read and the separate value2. This
			// handler does not relate the two to each other.
			if(!Req_PurchasShopGoods(remote,rmiContext,shopGoods,value2))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26108;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Like the previous handler, but it reads only a ShopGoods, with no trailing Int32. The
		/// sender must not write a second value.
		/// </summary>
		private void ProcessReceivedMessage_Req_PurchasShopGoods_Cash(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// ShopGoods shopGoods;
			Shared.ShopGoods shopGoods;
			Shared.Marshaler.Read(__msg,out shopGoods);
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				temp = temp+shopGoods.ToString()+",";
				NotifyCallFromStub((RmiID)26109,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26109;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			// The member is passed the decoded ShopGoods alone, along with the usual host ID and
			// context.
			if(!Req_PurchasShopGoods_Cash(remote,rmiContext,shopGoods))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26109;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Reads a List of Int32 named shopGoodsIndex and forwards it without checking its count or
		/// contents.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetShopMissionList(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// List<int> shopGoodsIndex;
			System.Collections.Generic.List<System.Int32> shopGoodsIndex;
			Shared.Marshaler.Read(__msg,out shopGoodsIndex);
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				temp = temp+shopGoodsIndex.ToString()+",";
				NotifyCallFromStub((RmiID)26110,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26110;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			// A false return produces the same not-implemented warning as every other handler
			// here.
			if(!Req_GetShopMissionList(remote,rmiContext,shopGoodsIndex))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26110;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Handles a parameterless call. Only the sender's identity, carried in the context and
		/// host ID, reaches the member.
		/// </summary>
		private void ProcessReceivedMessage_Req_ShopMissionAttend(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				NotifyCallFromStub((RmiID)26111,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26111;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			if(!Req_ShopMissionAttend(remote,rmiContext))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26111;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
		/// <summary>
		/// Reads the same kind of list as the shop mission handler. It differs in the RmiID used
		/// for notification and profiling and in the member it calls.
		/// </summary>
		private void ProcessReceivedMessage_Req_GetShopGoodsListByIndex(Message __msg,ReceivedMessage pa,System.Object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// List<int> shopGoodsIndex;
			System.Collections.Generic.List<System.Int32> shopGoodsIndex;
			Shared.Marshaler.Read(__msg,out shopGoodsIndex);
			core.PostCheckReadMessage(__msg,"");
			if (enableNotifyCallFromStub )
			{
				System.String temp="";
				temp = temp+shopGoodsIndex.ToString()+",";
				NotifyCallFromStub((RmiID)26112,"",temp);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary summary = new BeforeRmiSummary();
				summary.rmiID=(RmiID)26112;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				BeforeRmiInvocation.Invoke(summary);
			}
			System.Int64 _raw_time=PreciseCurrentTime.GetTimeMs();
			// The list read above is passed unchanged. Any interpretation of the indexes is left
			// to the called member.
			if(!Req_GetShopGoodsListByIndex(remote,rmiContext,shopGoodsIndex))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling)
			{
				AfterRmiSummary summary = new AfterRmiSummary();
				summary.rmiID=(RmiID)26112;
				summary.rmiName="";
				summary.hostID=remote;
				summary.hostTag=hostTag;
				summary.elapsedTime=PreciseCurrentTime.GetTimeMs()-_raw_time;
				AfterRmiInvocation.Invoke(summary);
			}
		}
	}
}
