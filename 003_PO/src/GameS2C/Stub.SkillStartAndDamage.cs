/*
 * Decodes incoming server-to-client messages about hero skill starts, skill-start failures, unit
 * damage lists, another character's location and guild queries, and passes each one to its
 * matching handler method on Stub. Every ProcessReceivedMessage_ method follows the same sequence:
 * build an RmiContext from the received packet, read the parameters in a fixed wire order,
 * post-check the message, optionally emit notify text, optionally report before-profiling, call
 * the handler, warn if the handler returns false, then optionally report after-profiling. Beyond
 * their arguments, the methods read only the Stub's enableNotifyCallFromStub and
 * enableStubProfiling flags and its core object. Each method uses one RmiID throughout, running
 * from 27339 to 27353 in file order.
 */
using UnityEngine;
using System.Collections.Generic;
using Shared;
using Nettention.Proud;
using GameS2C;
namespace GameS2C
{
	#region stub and proxy
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Handles RmiID 27339 by reading roomIndex and then a HeroSkillStartData_AniIndex, and
		/// hands both to Sync_HeroSkillStartData_AniIndex together with the sender's context.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSkillStartData_AniIndex( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			// The context copies the sender host, relay flag, hostTag, and encrypt and compress
			// modes from pa so the handler can tell how the message arrived; it is rebuilt for
			// each message, so nothing carries over between calls.
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			int roomIndex;
			// Reads must follow the order in which the sender wrote the fields; the int roomIndex
			// comes first here, so swapping these two reads would misparse both values.
			__msg.Read(out roomIndex);

			HeroSkillStartData_AniIndex data;
			Shared.Marshaler.Read(__msg, out data);

			// Runs only after every parameter has been read and before any callback or handler
			// runs, so it sees the message at its final read position.
			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				// The text is each parameter's ToString followed by a comma, so a roomIndex of 3
				// yields "3," then the data's text and another trailing comma.
				string __text = "";
				__text += roomIndex.ToString() + ",";
				__text += data.ToString() + ",";
				NotifyCallFromStub((RmiID)27339, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27339,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			// The start time is taken after BeforeRmiInvocation, so the before-callback is left
			// out of the measurement; it is taken even when profiling is off.
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			if(!Sync_HeroSkillStartData_AniIndex(remote, __rmiContext, roomIndex, data))
			{
				// A false return does not abort processing: only the warning is raised, and the
				// after-summary still follows when profiling is on.
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				// elapsedTime is computed in the initializer before AfterRmiInvocation runs; for
				// example, a start of 1000 ms and a current time of 1004 ms give 4, which covers
				// the handler and any not-implemented warning.
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27339,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Same flow under RmiID 27340, with a HeroSkillStartData_Direction payload passed to
		/// Sync_HeroSkillStartData_Direction.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSkillStartData_Direction( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			int roomIndex;
			__msg.Read(out roomIndex);

			HeroSkillStartData_Direction data;
			// Composite types go through Shared.Marshaler.Read, while plain ints use __msg.Read
			// directly; the type read here must match the one the sender marshaled.
			Shared.Marshaler.Read(__msg, out data);

			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += roomIndex.ToString() + ",";
				__text += data.ToString() + ",";
				NotifyCallFromStub((RmiID)27340, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27340,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			if(!Sync_HeroSkillStartData_Direction(remote, __rmiContext, roomIndex, data))
			{
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27340,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Same flow under RmiID 27341, carrying a HeroSkillStartData_StackCnt payload to
		/// Sync_HeroSkillStartData_StackCnt.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSkillStartData_StackCnt( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			int roomIndex;
			__msg.Read(out roomIndex);

			HeroSkillStartData_StackCnt data;
			Shared.Marshaler.Read(__msg, out data);

			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += roomIndex.ToString() + ",";
				__text += data.ToString() + ",";
				NotifyCallFromStub((RmiID)27341, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27341,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// The handler receives both the remote argument given to this method and the context,
			// whose sentFrom was taken from pa instead.
			if(!Sync_HeroSkillStartData_StackCnt(remote, __rmiContext, roomIndex, data))
			{
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27341,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles RmiID 27342, where the combined AniIndex_Direction variant arrives as one
		/// payload after roomIndex.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSkillStartData_AniIndex_Direction( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			int roomIndex;
			__msg.Read(out roomIndex);

			HeroSkillStartData_AniIndex_Direction data;
			// The combined variant is read as a single HeroSkillStartData_AniIndex_Direction
			// value, not as the AniIndex and Direction payloads read one after the other.
			Shared.Marshaler.Read(__msg, out data);

			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += roomIndex.ToString() + ",";
				__text += data.ToString() + ",";
				NotifyCallFromStub((RmiID)27342, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27342,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			if(!Sync_HeroSkillStartData_AniIndex_Direction(remote, __rmiContext, roomIndex, data))
			{
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27342,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles RmiID 27343 with a single HeroSkillStartData_AniIndex_StackCnt payload after
		/// roomIndex, otherwise matching the other skill-start handlers step for step.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSkillStartData_AniIndex_StackCnt( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			int roomIndex;
			__msg.Read(out roomIndex);

			HeroSkillStartData_AniIndex_StackCnt data;
			Shared.Marshaler.Read(__msg, out data);

			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += roomIndex.ToString() + ",";
				__text += data.ToString() + ",";
				NotifyCallFromStub((RmiID)27343, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27343,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// Each handler takes roomIndex before the payload, in the same order the two values
			// were read from the message.
			if(!Sync_HeroSkillStartData_AniIndex_StackCnt(remote, __rmiContext, roomIndex, data))
			{
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27343,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles RmiID 27344, reading roomIndex and one HeroSkillStartData_Direction_StackCnt
		/// value for Sync_HeroSkillStartData_Direction_StackCnt.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSkillStartData_Direction_StackCnt( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			int roomIndex;
			__msg.Read(out roomIndex);

			HeroSkillStartData_Direction_StackCnt data;
			Shared.Marshaler.Read(__msg, out data);

			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += roomIndex.ToString() + ",";
				__text += data.ToString() + ",";
				NotifyCallFromStub((RmiID)27344, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27344,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			if(!Sync_HeroSkillStartData_Direction_StackCnt(remote, __rmiContext, roomIndex, data))
			{
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27344,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles RmiID 27345, whose HeroSkillStartData_Simple payload follows roomIndex like the
		/// other skill-start variants.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSkillStartData_Simple( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			int roomIndex;
			__msg.Read(out roomIndex);

			HeroSkillStartData_Simple data;
			Shared.Marshaler.Read(__msg, out data);

			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += roomIndex.ToString() + ",";
				__text += data.ToString() + ",";
				NotifyCallFromStub((RmiID)27345, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27345,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			if(!Sync_HeroSkillStartData_Simple(remote, __rmiContext, roomIndex, data))
			{
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27345,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles RmiID 27346, reading roomIndex and a FAILED_Skill value and passing them to
		/// Sync_HeroSkillStart_Failed, whose name does not follow the Sync_HeroSkillStartData_
		/// pattern of its neighbours.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSkillStart_Failed( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			int roomIndex;
			__msg.Read(out roomIndex);

			FAILED_Skill data;
			Shared.Marshaler.Read(__msg, out data);

			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += roomIndex.ToString() + ",";
				__text += data.ToString() + ",";
				NotifyCallFromStub((RmiID)27346, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27346,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			if(!Sync_HeroSkillStart_Failed(remote, __rmiContext, roomIndex, data))
			{
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27346,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles RmiID 27347, reading roomIndex and then a whole List of UnitDamagedDataBase in
		/// one Marshaler call, and passing both to Send_Unit_DamagedData_Base.
		/// </summary>
		private void ProcessReceivedMessage_Send_Unit_DamagedData_Base( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			int roomIndex;
			__msg.Read(out roomIndex);

			List<UnitDamagedDataBase> pGarray;
			Shared.Marshaler.Read(__msg, out pGarray);

			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += roomIndex.ToString() + ",";
				// List<T> does not override ToString, so the notify text shows the list's type
				// name rather than its elements or count.
				__text += pGarray.ToString() + ",";
				NotifyCallFromStub((RmiID)27347, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27347,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			if(!Send_Unit_DamagedData_Base(remote, __rmiContext, roomIndex, pGarray))
			{
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27347,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles RmiID 27348, where an int AID sits on the wire between roomIndex and the damage
		/// list.
		/// </summary>
		private void ProcessReceivedMessage_Send_Unit_DamagedData_AttackID( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			int roomIndex;
			__msg.Read(out roomIndex);

			int AID;
			// AID must be read before the list; the handler receives it in the same position.
			__msg.Read(out AID);

			List<UnitDamagedDataBase> pGarray;
			Shared.Marshaler.Read(__msg, out pGarray);

			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += roomIndex.ToString() + ",";
				__text += AID.ToString() + ",";
				__text += pGarray.ToString() + ",";
				NotifyCallFromStub((RmiID)27348, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27348,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			if(!Send_Unit_DamagedData_AttackID(remote, __rmiContext, roomIndex, AID, pGarray))
			{
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27348,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles RmiID 27349, which matches the AttackID variant except that an int skillid takes
		/// the place of AID between roomIndex and the list.
		/// </summary>
		private void ProcessReceivedMessage_Send_Unit_DamagedData_Buff( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			int roomIndex;
			__msg.Read(out roomIndex);

			int skillid;
			__msg.Read(out skillid);

			List<UnitDamagedDataBase> pGarray;
			Shared.Marshaler.Read(__msg, out pGarray);

			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += roomIndex.ToString() + ",";
				__text += skillid.ToString() + ",";
				__text += pGarray.ToString() + ",";
				NotifyCallFromStub((RmiID)27349, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27349,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			// The handler argument order mirrors the read order: roomIndex, skillid, then the
			// list.
			if(!Send_Unit_DamagedData_Buff(remote, __rmiContext, roomIndex, skillid, pGarray))
			{
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27349,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles RmiID 27350, which carries the most fields of the damage messages: roomIndex,
		/// skillid, AID and then the list.
		/// </summary>
		private void ProcessReceivedMessage_Send_Unit_DamagedData_Full( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			int roomIndex;
			__msg.Read(out roomIndex);

			int skillid;
			__msg.Read(out skillid);

			int AID;
			// In this variant AID follows skillid, so the read order differs from the AttackID
			// handler, where AID comes directly after roomIndex.
			__msg.Read(out AID);

			List<UnitDamagedDataBase> pGarray;
			Shared.Marshaler.Read(__msg, out pGarray);

			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += roomIndex.ToString() + ",";
				__text += skillid.ToString() + ",";
				__text += AID.ToString() + ",";
				__text += pGarray.ToString() + ",";
				NotifyCallFromStub((RmiID)27350, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27350,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			if(!Send_Unit_DamagedData_Full(remote, __rmiContext, roomIndex, skillid, AID, pGarray))
			{
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27350,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles RmiID 27351, which has no roomIndex; an Error_Remote value df is read first,
		/// then an int guid and a Vector3 loc.
		/// </summary>
		private void ProcessReceivedMessage_Send_ResOtherCharacterLocationInfo( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			Error_Remote df;
			Shared.Marshaler.Read(__msg, out df);

			int guid;
			__msg.Read(out guid);

			UnityEngine.Vector3 loc;
			// The Vector3 goes through Shared.Marshaler, while only the int guid uses __msg.Read.
			Shared.Marshaler.Read(__msg, out loc);

			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += df.ToString() + ",";
				__text += guid.ToString() + ",";
				// Unity's Vector3 ToString puts the components in parentheses with their own
				// commas, so the notify text's commas do not cleanly separate the three
				// parameters.
				__text += loc.ToString() + ",";
				NotifyCallFromStub((RmiID)27351, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27351,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			if(!Send_ResOtherCharacterLocationInfo(remote, __rmiContext, df, guid, loc))
			{
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27351,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles RmiID 27352, reading an Error_Guild df, then GuildData, then an int requesttype,
		/// and handing all three to Res_GetMyGuildInfo.
		/// </summary>
		private void ProcessReceivedMessage_Res_GetMyGuildInfo( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			Error_Guild df;
			Shared.Marshaler.Read(__msg, out df);

			GuildData data;
			Shared.Marshaler.Read(__msg, out data);

			int requesttype;
			// The int comes last on the wire here, after both composite values, unlike the damage
			// messages, where ints precede the list.
			__msg.Read(out requesttype);

			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += df.ToString() + ",";
				__text += data.ToString() + ",";
				__text += requesttype.ToString() + ",";
				NotifyCallFromStub((RmiID)27352, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27352,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			if(!Res_GetMyGuildInfo(remote, __rmiContext, df, data, requesttype))
			{
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27352,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}

		/// <summary>
		/// Handles RmiID 27353, whose only parameter is a List of GuildData, with no room index or
		/// error value read before it.
		/// </summary>
		private void ProcessReceivedMessage_Res_GetRecommendGuildList( Message __msg, ReceivedMessage pa, object hostTag, HostID remote )
		{
			RmiContext __rmiContext = new RmiContext();
			__rmiContext.sentFrom = pa.RemoteHostID;
			__rmiContext.relayed = pa.IsRelayed;
			__rmiContext.hostTag = hostTag;
			__rmiContext.encryptMode = pa.EncryptMode;
			__rmiContext.compressMode = pa.CompressMode;

			List<GuildData> pGarray;
			Shared.Marshaler.Read(__msg, out pGarray);

			core.PostCheckReadMessage(__msg, "");

			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// As with the damage lists, this text shows the List type's name rather than the
				// guilds it holds.
				__text += pGarray.ToString() + ",";
				NotifyCallFromStub((RmiID)27353, "", __text);
			}
			long __elapsedTime = 0;

			if (enableStubProfiling) {
				var __summary = new BeforeRmiSummary(){rmiID=(RmiID)27353,rmiName="",hostID=remote, hostTag = hostTag};
				BeforeRmiInvocation(__summary);
			}
			__elapsedTime = PreciseCurrentTime.GetTimeMs();
			if(!Res_GetRecommendGuildList(remote, __rmiContext, pGarray))
			{
				core.ShowNotImplementedRmiWarning( "" );
			}
			if (enableStubProfiling) {
				var __summary = new AfterRmiSummary(){rmiID=(RmiID)27353,rmiName="",hostID=remote, elapsedTime=PreciseCurrentTime.GetTimeMs()-__elapsedTime, hostTag = hostTag};
				AfterRmiInvocation(__summary);
			}
		}
	}
	#endregion
}
