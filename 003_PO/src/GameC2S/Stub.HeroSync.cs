/*
 * Decodes incoming remote calls for the Proud networking stub. Each ProcessReceivedMessage_ method
 * builds an RmiContext from the received-message metadata, reads its arguments from __msg in a
 * fixed order, runs the core's post-read check, then calls the matching handler with the sender's
 * HostID, the context and the decoded values. The eleven Sync_HeroSyncData_ decoders share one
 * layout: a uint type, a ulong targetID, an int syncIndex and a Shared payload struct. They differ
 * only in payload type, handler and RmiID. The three Req_ decoders read plain values. Two stub
 * flags gate optional work: enableNotifyCallFromStub builds comma-joined argument text for
 * NotifyCallFromStub, and enableStubProfiling fires BeforeRmiInvocation and AfterRmiInvocation
 * with an elapsed time in milliseconds.
 */
using System.Linq;
namespace GameC2S
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Handles RmiID 26178 by decoding a Sync message whose payload is Shared.SyncApproachStart
		/// and passing it to Sync_HeroSyncData_ApproachStart. The same ID literal appears in the
		/// notify call and in both profiler summaries, so changing it means changing all three
		/// places.
		/// </summary>
		void ProcessReceivedMessage_Sync_HeroSyncData_ApproachStart(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// A fresh context is built for every message. It copies the sender's HostID, whether
			// the message was relayed, the host tag, and the encryption and compression modes, so
			// the handler can act on how the message arrived, not only on what it holds.
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID; 
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			uint type;
			// The arguments are read one after another from the same message in the order type,
			// targetID, syncIndex, data. Reordering these reads would make each one take the bytes
			// meant for another field and hand the handler wrong values.
			Nettention.Proud.Marshaler.Read(__msg, out type);
			ulong targetID;
			Nettention.Proud.Marshaler.Read(__msg, out targetID);
			int syncIndex;
			Nettention.Proud.Marshaler.Read(__msg, out syncIndex);
			Shared.SyncApproachStart data;
			// The payload struct is read through the project's Shared.Marshaler overload for
			// SyncApproachStart, unlike the three plain fields, which use the Proud Marshaler.
			Shared.Marshaler.Read(__msg, out data);
		// This runs only after every argument has been read and before any logging or dispatch. It
		// is given the call's display name.
		core.PostCheckReadMessage(__msg, "S2C.Sync(HeroSyncData data)");
			long __elapsedTimeForProfile;
			// The argument text is built only when notify is on. Each value's ToString is followed
			// by a comma, so the text always ends in one. For example, type 3, targetID 42 and
			// syncIndex 7 give "3,42,7," followed by the payload's text and a final comma.
			if (enableNotifyCallFromStub) {
				string __msgText = "";
				__msgText=__msgText + type.ToString() +","; 
				__msgText=__msgText + targetID.ToString() +","; 
				__msgText=__msgText + syncIndex.ToString() +","; 
				__msgText=__msgText + data.ToString() +","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)26178, "S2C.Sync(HeroSyncData data)", __msgText);
			}
			// The before-call summary carries the same ID, name, host and tag that the after-call
			// summary repeats below, so profiling listeners see matching values on both sides of
			// the call.
			if (enableStubProfiling) {
				// profiler notification
				Nettention.Proud.BeforeRmiSummary bs=new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID=(Nettention.Proud.RmiID)26178; 
				bs.rmiName="S2C.Sync(HeroSyncData data)"; 
				bs.hostID=remote; // message comes from this remote host.
				bs.hostTag=hostTag;
					BeforeRmiInvocation.Invoke(bs);
			}
			// The start time is taken whether profiling is on or off. Because it is taken after
			// BeforeRmiInvocation returns, time spent in that listener is not counted in the
			// elapsed value.
			__elapsedTimeForProfile=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
			// The handler receives both remote and rmiContext. Its bool result is used only to
			// decide whether the not-implemented warning below is shown.
			bool __fastCallSucceed = Sync_HeroSyncData_ApproachStart(remote,rmiContext,type,targetID,syncIndex,data );
	
			// A false return is reported under this call's display name. Either way, processing
			// goes on to the after-call profiling step.
			if (!__fastCallSucceed)
			{
				base.core.ShowNotImplementedRmiWarning("S2C.Sync(HeroSyncData data)");
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary af=new Nettention.Proud.AfterRmiSummary();
				af.rmiID=(Nettention.Proud.RmiID)26178; 
				af.rmiName="S2C.Sync(HeroSyncData data)"; 
				af.hostID=remote;
				af.hostTag=hostTag;
				// The elapsed time covers the handler and, after a false return, the warning call
				// as well. For example, a start of 1000 ms and an end of 1004 ms report 4.
				af.elapsedTime=(Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForProfile); // milliseconds unit
				AfterRmiInvocation.Invoke(af);
			}
		}
		/// <summary>
		/// Handles RmiID 26179 with a Shared.SyncApproachConvertDash payload and dispatches to
		/// Sync_HeroSyncData_ApproachConvertDash. Every Sync decoder passes the same rmiName,
		/// "S2C.Sync(HeroSyncData data)", so in notify text and profiler summaries these calls
		/// differ only by rmiID.
		/// </summary>
		void ProcessReceivedMessage_Sync_HeroSyncData_ApproachConvertDash(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// The context fields are filled from pa, while remote is a separate parameter. The
			// handler gets both, and the profiler summaries use remote for hostID.
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID; 
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			uint type;
			Nettention.Proud.Marshaler.Read(__msg, out type);
			ulong targetID;
			Nettention.Proud.Marshaler.Read(__msg, out targetID);
			int syncIndex;
			Nettention.Proud.Marshaler.Read(__msg, out syncIndex);
			Shared.SyncApproachConvertDash data;
			// Only this read's overload changes between Sync decoders; the three fields read
			// before it are the same in all of them.
			Shared.Marshaler.Read(__msg, out data);
		core.PostCheckReadMessage(__msg, "S2C.Sync(HeroSyncData data)");
			long __elapsedTimeForProfile;
			if (enableNotifyCallFromStub) {
				string __msgText = "";
				__msgText=__msgText + type.ToString() +","; 
				__msgText=__msgText + targetID.ToString() +","; 
				__msgText=__msgText + syncIndex.ToString() +","; 
				__msgText=__msgText + data.ToString() +","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)26179, "S2C.Sync(HeroSyncData data)", __msgText);
			}
			if (enableStubProfiling) {
				// profiler notification
				Nettention.Proud.BeforeRmiSummary bs=new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID=(Nettention.Proud.RmiID)26179; 
				bs.rmiName="S2C.Sync(HeroSyncData data)"; 
				bs.hostID=remote; // message comes from this remote host.
				bs.hostTag=hostTag;
					BeforeRmiInvocation.Invoke(bs);
			}
			__elapsedTimeForProfile=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
			// The decoded type, targetID and syncIndex are passed through unchanged. Any meaning
			// they have for a dash conversion is left to the handler.
			bool __fastCallSucceed = Sync_HeroSyncData_ApproachConvertDash(remote,rmiContext,type,targetID,syncIndex,data );
	
			if (!__fastCallSucceed)
			{
				base.core.ShowNotImplementedRmiWarning("S2C.Sync(HeroSyncData data)");
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary af=new Nettention.Proud.AfterRmiSummary();
				af.rmiID=(Nettention.Proud.RmiID)26179; 
				af.rmiName="S2C.Sync(HeroSyncData data)"; 
				af.hostID=remote;
				af.hostTag=hostTag;
				af.elapsedTime=(Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForProfile); // milliseconds unit
				AfterRmiInvocation.Invoke(af);
			}
		}
		/// <summary>
		/// Handles RmiID 26180 by decoding a Shared.SyncApproachStop payload for
		/// Sync_HeroSyncData_ApproachStop. The steps match the other Sync decoders: build the
		/// context, read four values, post-check, optionally notify, optionally profile, dispatch,
		/// then warn on a false return.
		/// </summary>
		void ProcessReceivedMessage_Sync_HeroSyncData_ApproachStop(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID; 
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			uint type;
			// type, targetID and syncIndex come first in every Sync message whatever the payload,
			// so a sender writing these fields in another order would break every Sync decoder
			// alike.
			Nettention.Proud.Marshaler.Read(__msg, out type);
			ulong targetID;
			Nettention.Proud.Marshaler.Read(__msg, out targetID);
			int syncIndex;
			Nettention.Proud.Marshaler.Read(__msg, out syncIndex);
			Shared.SyncApproachStop data;
			Shared.Marshaler.Read(__msg, out data);
		core.PostCheckReadMessage(__msg, "S2C.Sync(HeroSyncData data)");
			long __elapsedTimeForProfile;
			if (enableNotifyCallFromStub) {
				string __msgText = "";
				__msgText=__msgText + type.ToString() +","; 
				__msgText=__msgText + targetID.ToString() +","; 
				__msgText=__msgText + syncIndex.ToString() +","; 
				__msgText=__msgText + data.ToString() +","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)26180, "S2C.Sync(HeroSyncData data)", __msgText);
			}
			if (enableStubProfiling) {
				// profiler notification
				Nettention.Proud.BeforeRmiSummary bs=new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID=(Nettention.Proud.RmiID)26180; 
				bs.rmiName="S2C.Sync(HeroSyncData data)"; 
				bs.hostID=remote; // message comes from this remote host.
				bs.hostTag=hostTag;
					BeforeRmiInvocation.Invoke(bs);
			}
			// The timestamp is in milliseconds from PreciseCurrentTime. It is subtracted from a
			// second reading after the handler returns.
			__elapsedTimeForProfile=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
			bool __fastCallSucceed = Sync_HeroSyncData_ApproachStop(remote,rmiContext,type,targetID,syncIndex,data );
	
			if (!__fastCallSucceed)
			{
				base.core.ShowNotImplementedRmiWarning("S2C.Sync(HeroSyncData data)");
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary af=new Nettention.Proud.AfterRmiSummary();
				af.rmiID=(Nettention.Proud.RmiID)26180; 
				af.rmiName="S2C.Sync(HeroSyncData data)"; 
				af.hostID=remote;
				af.hostTag=hostTag;
				af.elapsedTime=(Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForProfile); // milliseconds unit
				AfterRmiInvocation.Invoke(af);
			}
		}
		/// <summary>
		/// Handles RmiID 26181 with a Shared.SyncChangedStance_BattleToNormal payload and calls
		/// Sync_HeroSyncData_ChangedStance_BattleToNormal.
		/// </summary>
		void ProcessReceivedMessage_Sync_HeroSyncData_ChangedStance_BattleToNormal(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID; 
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			uint type;
			Nettention.Proud.Marshaler.Read(__msg, out type);
			ulong targetID;
			Nettention.Proud.Marshaler.Read(__msg, out targetID);
			int syncIndex;
			Nettention.Proud.Marshaler.Read(__msg, out syncIndex);
			Shared.SyncChangedStance_BattleToNormal data;
			Shared.Marshaler.Read(__msg, out data);
		core.PostCheckReadMessage(__msg, "S2C.Sync(HeroSyncData data)");
			long __elapsedTimeForProfile;
			if (enableNotifyCallFromStub) {
				string __msgText = "";
				__msgText=__msgText + type.ToString() +","; 
				__msgText=__msgText + targetID.ToString() +","; 
				__msgText=__msgText + syncIndex.ToString() +","; 
				// The payload's ToString supplies its part of the notify text, so what appears
				// there depends on how Shared.SyncChangedStance_BattleToNormal formats itself.
				__msgText=__msgText + data.ToString() +","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)26181, "S2C.Sync(HeroSyncData data)", __msgText);
			}
			if (enableStubProfiling) {
				// profiler notification
				Nettention.Proud.BeforeRmiSummary bs=new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID=(Nettention.Proud.RmiID)26181; 
				bs.rmiName="S2C.Sync(HeroSyncData data)"; 
				bs.hostID=remote; // message comes from this remote host.
				bs.hostTag=hostTag;
					BeforeRmiInvocation.Invoke(bs);
			}
			__elapsedTimeForProfile=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
			// The handler's result is kept only in __fastCallSucceed and is not returned, because
			// this decoder returns void.
			bool __fastCallSucceed = Sync_HeroSyncData_ChangedStance_BattleToNormal(remote,rmiContext,type,targetID,syncIndex,data );
	
			if (!__fastCallSucceed)
			{
				base.core.ShowNotImplementedRmiWarning("S2C.Sync(HeroSyncData data)");
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary af=new Nettention.Proud.AfterRmiSummary();
				af.rmiID=(Nettention.Proud.RmiID)26181; 
				af.rmiName="S2C.Sync(HeroSyncData data)"; 
				af.hostID=remote;
				af.hostTag=hostTag;
				af.elapsedTime=(Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForProfile); // milliseconds unit
				AfterRmiInvocation.Invoke(af);
			}
		}
		/// <summary>
		/// Handles RmiID 26182 with a Shared.SyncSpecialMoveStart payload and calls
		/// Sync_HeroSyncData_SpecialMoveStart.
		/// </summary>
		void ProcessReceivedMessage_Sync_HeroSyncData_SpecialMoveStart(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID; 
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			uint type;
			Nettention.Proud.Marshaler.Read(__msg, out type);
			ulong targetID;
			Nettention.Proud.Marshaler.Read(__msg, out targetID);
			int syncIndex;
			Nettention.Proud.Marshaler.Read(__msg, out syncIndex);
			Shared.SyncSpecialMoveStart data;
			Shared.Marshaler.Read(__msg, out data);
		core.PostCheckReadMessage(__msg, "S2C.Sync(HeroSyncData data)");
			long __elapsedTimeForProfile;
			if (enableNotifyCallFromStub) {
				// The text starts empty and grows by one value plus a comma for each of the four
				// arguments, so it holds four comma-terminated parts.
				string __msgText = "";
				__msgText=__msgText + type.ToString() +","; 
				__msgText=__msgText + targetID.ToString() +","; 
				__msgText=__msgText + syncIndex.ToString() +","; 
				__msgText=__msgText + data.ToString() +","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)26182, "S2C.Sync(HeroSyncData data)", __msgText);
			}
			if (enableStubProfiling) {
				// profiler notification
				Nettention.Proud.BeforeRmiSummary bs=new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID=(Nettention.Proud.RmiID)26182; 
				bs.rmiName="S2C.Sync(HeroSyncData data)"; 
				bs.hostID=remote; // message comes from this remote host.
				bs.hostTag=hostTag;
					// Listeners subscribed to BeforeRmiInvocation run synchronously here, before
					// the handler is called.
					BeforeRmiInvocation.Invoke(bs);
			}
			__elapsedTimeForProfile=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
			bool __fastCallSucceed = Sync_HeroSyncData_SpecialMoveStart(remote,rmiContext,type,targetID,syncIndex,data );
	
			if (!__fastCallSucceed)
			{
				base.core.ShowNotImplementedRmiWarning("S2C.Sync(HeroSyncData data)");
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary af=new Nettention.Proud.AfterRmiSummary();
				af.rmiID=(Nettention.Proud.RmiID)26182; 
				af.rmiName="S2C.Sync(HeroSyncData data)"; 
				af.hostID=remote;
				af.hostTag=hostTag;
				af.elapsedTime=(Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForProfile); // milliseconds unit
				AfterRmiInvocation.Invoke(af);
			}
		}
		/// <summary>
		/// Handles RmiID 26183 with a Shared.SyncSpecialMoveStop payload and calls
		/// Sync_HeroSyncData_SpecialMoveStop.
		/// </summary>
		void ProcessReceivedMessage_Sync_HeroSyncData_SpecialMoveStop(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID; 
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			uint type;
			Nettention.Proud.Marshaler.Read(__msg, out type);
			ulong targetID;
			Nettention.Proud.Marshaler.Read(__msg, out targetID);
			int syncIndex;
			Nettention.Proud.Marshaler.Read(__msg, out syncIndex);
			Shared.SyncSpecialMoveStop data;
			Shared.Marshaler.Read(__msg, out data);
		// The post-read check comes before the notify text is built, so the logged values are
		// those already read from the message.
		core.PostCheckReadMessage(__msg, "S2C.Sync(HeroSyncData data)");
			long __elapsedTimeForProfile;
			if (enableNotifyCallFromStub) {
				string __msgText = "";
				__msgText=__msgText + type.ToString() +","; 
				__msgText=__msgText + targetID.ToString() +","; 
				__msgText=__msgText + syncIndex.ToString() +","; 
				__msgText=__msgText + data.ToString() +","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)26183, "S2C.Sync(HeroSyncData data)", __msgText);
			}
			if (enableStubProfiling) {
				// profiler notification
				Nettention.Proud.BeforeRmiSummary bs=new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID=(Nettention.Proud.RmiID)26183; 
				bs.rmiName="S2C.Sync(HeroSyncData data)"; 
				bs.hostID=remote; // message comes from this remote host.
				bs.hostTag=hostTag;
					BeforeRmiInvocation.Invoke(bs);
			}
			__elapsedTimeForProfile=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
			bool __fastCallSucceed = Sync_HeroSyncData_SpecialMoveStop(remote,rmiContext,type,targetID,syncIndex,data );
	
			if (!__fastCallSucceed)
			{
				base.core.ShowNotImplementedRmiWarning("S2C.Sync(HeroSyncData data)");
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary af=new Nettention.Proud.AfterRmiSummary();
				af.rmiID=(Nettention.Proud.RmiID)26183; 
				af.rmiName="S2C.Sync(HeroSyncData data)"; 
				af.hostID=remote;
				af.hostTag=hostTag;
				af.elapsedTime=(Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForProfile); // milliseconds unit
				// After-call listeners get the elapsed milliseconds with the same ID, name, host
				// and tag as the before-call summary for this message.
				AfterRmiInvocation.Invoke(af);
			}
		}
		/// <summary>
		/// Handles RmiID 26184 with a Shared.SyncSpecialMoveStopAndMove payload and calls
		/// Sync_HeroSyncData_SpecialMoveStopAndMove. This payload type differs from the
		/// SpecialMoveStop one, so the two messages cannot be decoded by each other's readers.
		/// </summary>
		void ProcessReceivedMessage_Sync_HeroSyncData_SpecialMoveStopAndMove(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID; 
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			uint type;
			Nettention.Proud.Marshaler.Read(__msg, out type);
			ulong targetID;
			Nettention.Proud.Marshaler.Read(__msg, out targetID);
			int syncIndex;
			Nettention.Proud.Marshaler.Read(__msg, out syncIndex);
			Shared.SyncSpecialMoveStopAndMove data;
			Shared.Marshaler.Read(__msg, out data);
		core.PostCheckReadMessage(__msg, "S2C.Sync(HeroSyncData data)");
			long __elapsedTimeForProfile;
			if (enableNotifyCallFromStub) {
				string __msgText = "";
				__msgText=__msgText + type.ToString() +","; 
				__msgText=__msgText + targetID.ToString() +","; 
				__msgText=__msgText + syncIndex.ToString() +","; 
				__msgText=__msgText + data.ToString() +","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)26184, "S2C.Sync(HeroSyncData data)", __msgText);
			}
			if (enableStubProfiling) {
				// profiler notification
				Nettention.Proud.BeforeRmiSummary bs=new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID=(Nettention.Proud.RmiID)26184; 
				bs.rmiName="S2C.Sync(HeroSyncData data)"; 
				bs.hostID=remote; // message comes from this remote host.
				bs.hostTag=hostTag;
					BeforeRmiInvocation.Invoke(bs);
			}
			__elapsedTimeForProfile=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
			// The handler is called whether or not notify or profiling is on; the two flags only
			// add work around this call.
			bool __fastCallSucceed = Sync_HeroSyncData_SpecialMoveStopAndMove(remote,rmiContext,type,targetID,syncIndex,data );
	
			if (!__fastCallSucceed)
			{
				base.core.ShowNotImplementedRmiWarning("S2C.Sync(HeroSyncData data)");
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary af=new Nettention.Proud.AfterRmiSummary();
				af.rmiID=(Nettention.Proud.RmiID)26184; 
				af.rmiName="S2C.Sync(HeroSyncData data)"; 
				af.hostID=remote;
				af.hostTag=hostTag;
				af.elapsedTime=(Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForProfile); // milliseconds unit
				AfterRmiInvocation.Invoke(af);
			}
		}
		/// <summary>
		/// Handles RmiID 26185 with a Shared.SyncInteractionResearch payload and calls
		/// Sync_HeroSyncData_InteractionResearch.
		/// </summary>
		void ProcessReceivedMessage_Sync_HeroSyncData_InteractionResearch(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID; 
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			uint type;
			Nettention.Proud.Marshaler.Read(__msg, out type);
			ulong targetID;
			Nettention.Proud.Marshaler.Read(__msg, out targetID);
			int syncIndex;
			Nettention.Proud.Marshaler.Read(__msg, out syncIndex);
			Shared.SyncInteractionResearch data;
			// The out variable's declared type, Shared.SyncInteractionResearch, selects which
			// Shared.Marshaler.Read overload runs.
			Shared.Marshaler.Read(__msg, out data);
		core.PostCheckReadMessage(__msg, "S2C.Sync(HeroSyncData data)");
			long __elapsedTimeForProfile;
			if (enableNotifyCallFromStub) {
				string __msgText = "";
				__msgText=__msgText + type.ToString() +","; 
				__msgText=__msgText + targetID.ToString() +","; 
				__msgText=__msgText + syncIndex.ToString() +","; 
				__msgText=__msgText + data.ToString() +","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)26185, "S2C.Sync(HeroSyncData data)", __msgText);
			}
			if (enableStubProfiling) {
				// profiler notification
				Nettention.Proud.BeforeRmiSummary bs=new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID=(Nettention.Proud.RmiID)26185; 
				bs.rmiName="S2C.Sync(HeroSyncData data)"; 
				bs.hostID=remote; // message comes from this remote host.
				bs.hostTag=hostTag;
					BeforeRmiInvocation.Invoke(bs);
			}
			__elapsedTimeForProfile=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
			bool __fastCallSucceed = Sync_HeroSyncData_InteractionResearch(remote,rmiContext,type,targetID,syncIndex,data );
	
			if (!__fastCallSucceed)
			{
				// The warning uses the shared Sync display name, so the warning text alone does
				// not say which Sync handler returned false.
				base.core.ShowNotImplementedRmiWarning("S2C.Sync(HeroSyncData data)");
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary af=new Nettention.Proud.AfterRmiSummary();
				af.rmiID=(Nettention.Proud.RmiID)26185; 
				af.rmiName="S2C.Sync(HeroSyncData data)"; 
				af.hostID=remote;
				af.hostTag=hostTag;
				af.elapsedTime=(Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForProfile); // milliseconds unit
				AfterRmiInvocation.Invoke(af);
			}
		}
		/// <summary>
		/// Handles RmiID 26186 with a Shared.SyncInteractionDestroy payload and calls
		/// Sync_HeroSyncData_InteractionDestroy.
		/// </summary>
		void ProcessReceivedMessage_Sync_HeroSyncData_InteractionDestroy(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID; 
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			uint type;
			Nettention.Proud.Marshaler.Read(__msg, out type);
			ulong targetID;
			Nettention.Proud.Marshaler.Read(__msg, out targetID);
			int syncIndex;
			Nettention.Proud.Marshaler.Read(__msg, out syncIndex);
			Shared.SyncInteractionDestroy data;
			Shared.Marshaler.Read(__msg, out data);
		core.PostCheckReadMessage(__msg, "S2C.Sync(HeroSyncData data)");
			long __elapsedTimeForProfile;
			if (enableNotifyCallFromStub) {
				string __msgText = "";
				__msgText=__msgText + type.ToString() +","; 
				__msgText=__msgText + targetID.ToString() +","; 
				__msgText=__msgText + syncIndex.ToString() +","; 
				__msgText=__msgText + data.ToString() +","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)26186, "S2C.Sync(HeroSyncData data)", __msgText);
			}
			if (enableStubProfiling) {
				// profiler notification
				Nettention.Proud.BeforeRmiSummary bs=new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID=(Nettention.Proud.RmiID)26186; 
				bs.rmiName="S2C.Sync(HeroSyncData data)"; 
				bs.hostID=remote; // message comes from this remote host.
				bs.hostTag=hostTag;
					BeforeRmiInvocation.Invoke(bs);
			}
			// Placing the timestamp after the before-call block keeps the listener's cost out of
			// the measured handler time, as in the other decoders.
			__elapsedTimeForProfile=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
			bool __fastCallSucceed = Sync_HeroSyncData_InteractionDestroy(remote,rmiContext,type,targetID,syncIndex,data );
	
			if (!__fastCallSucceed)
			{
				base.core.ShowNotImplementedRmiWarning("S2C.Sync(HeroSyncData data)");
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary af=new Nettention.Proud.AfterRmiSummary();
				af.rmiID=(Nettention.Proud.RmiID)26186; 
				af.rmiName="S2C.Sync(HeroSyncData data)"; 
				af.hostID=remote;
				af.hostTag=hostTag;
				af.elapsedTime=(Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForProfile); // milliseconds unit
				AfterRmiInvocation.Invoke(af);
			}
		}
		/// <summary>
		/// Handles RmiID 26187 with a Shared.SyncInteractionMount payload and calls
		/// Sync_HeroSyncData_InteractionMount.
		/// </summary>
		void ProcessReceivedMessage_Sync_HeroSyncData_InteractionMount(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID; 
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			uint type;
			Nettention.Proud.Marshaler.Read(__msg, out type);
			ulong targetID;
			Nettention.Proud.Marshaler.Read(__msg, out targetID);
			int syncIndex;
			Nettention.Proud.Marshaler.Read(__msg, out syncIndex);
			Shared.SyncInteractionMount data;
			Shared.Marshaler.Read(__msg, out data);
		core.PostCheckReadMessage(__msg, "S2C.Sync(HeroSyncData data)");
			long __elapsedTimeForProfile;
			if (enableNotifyCallFromStub) {
				string __msgText = "";
				__msgText=__msgText + type.ToString() +","; 
				__msgText=__msgText + targetID.ToString() +","; 
				__msgText=__msgText + syncIndex.ToString() +","; 
				__msgText=__msgText + data.ToString() +","; 
				// The notify call receives the ID, the shared Sync display name and the argument
				// text, so ID 26187 is what marks these entries as mount calls.
				NotifyCallFromStub((Nettention.Proud.RmiID)26187, "S2C.Sync(HeroSyncData data)", __msgText);
			}
			if (enableStubProfiling) {
				// profiler notification
				Nettention.Proud.BeforeRmiSummary bs=new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID=(Nettention.Proud.RmiID)26187; 
				bs.rmiName="S2C.Sync(HeroSyncData data)"; 
				bs.hostID=remote; // message comes from this remote host.
				bs.hostTag=hostTag;
					BeforeRmiInvocation.Invoke(bs);
			}
			__elapsedTimeForProfile=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
			bool __fastCallSucceed = Sync_HeroSyncData_InteractionMount(remote,rmiContext,type,targetID,syncIndex,data );
	
			if (!__fastCallSucceed)
			{
				base.core.ShowNotImplementedRmiWarning("S2C.Sync(HeroSyncData data)");
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary af=new Nettention.Proud.AfterRmiSummary();
				af.rmiID=(Nettention.Proud.RmiID)26187; 
				af.rmiName="S2C.Sync(HeroSyncData data)"; 
				af.hostID=remote;
				af.hostTag=hostTag;
				af.elapsedTime=(Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForProfile); // milliseconds unit
				AfterRmiInvocation.Invoke(af);
			}
		}
		/// <summary>
		/// Handles RmiID 26188 with a Shared.SyncInteractionFinish payload and calls
		/// Sync_HeroSyncData_InteractionFinish. It is the last of the Sync decoders, whose IDs run
		/// from 26178 to 26188.
		/// </summary>
		void ProcessReceivedMessage_Sync_HeroSyncData_InteractionFinish(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID; 
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			uint type;
			Nettention.Proud.Marshaler.Read(__msg, out type);
			ulong targetID;
			Nettention.Proud.Marshaler.Read(__msg, out targetID);
			int syncIndex;
			Nettention.Proud.Marshaler.Read(__msg, out syncIndex);
			Shared.SyncInteractionFinish data;
			Shared.Marshaler.Read(__msg, out data);
		core.PostCheckReadMessage(__msg, "S2C.Sync(HeroSyncData data)");
			long __elapsedTimeForProfile;
			if (enableNotifyCallFromStub) {
				string __msgText = "";
				__msgText=__msgText + type.ToString() +","; 
				__msgText=__msgText + targetID.ToString() +","; 
				__msgText=__msgText + syncIndex.ToString() +","; 
				__msgText=__msgText + data.ToString() +","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)26188, "S2C.Sync(HeroSyncData data)", __msgText);
			}
			if (enableStubProfiling) {
				// profiler notification
				Nettention.Proud.BeforeRmiSummary bs=new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID=(Nettention.Proud.RmiID)26188; 
				bs.rmiName="S2C.Sync(HeroSyncData data)"; 
				bs.hostID=remote; // message comes from this remote host.
				bs.hostTag=hostTag;
					BeforeRmiInvocation.Invoke(bs);
			}
			__elapsedTimeForProfile=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
			// As in the other Sync decoders, the handler gets four decoded values after remote and
			// rmiContext, in the order they were read.
			bool __fastCallSucceed = Sync_HeroSyncData_InteractionFinish(remote,rmiContext,type,targetID,syncIndex,data );
	
			if (!__fastCallSucceed)
			{
				base.core.ShowNotImplementedRmiWarning("S2C.Sync(HeroSyncData data)");
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary af=new Nettention.Proud.AfterRmiSummary();
				af.rmiID=(Nettention.Proud.RmiID)26188; 
				af.rmiName="S2C.Sync(HeroSyncData data)"; 
				af.hostID=remote;
				af.hostTag=hostTag;
				af.elapsedTime=(Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForProfile); // milliseconds unit
				AfterRmiInvocation.Invoke(af);
			}
		}
		/// <summary>
		/// Handles RmiID 26189, whose only argument is a string msg, and calls Req_Megaphone. Its
		/// display name "Req.Megaphone(string msg)" is used in the post-read check, the notify
		/// call, both profiler summaries and the warning.
		/// </summary>
		void ProcessReceivedMessage_Req_Megaphone(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID; 
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			string msg;
			// The string is read through the Proud Marshaler's string overload, the only read for
			// this message.
			Nettention.Proud.Marshaler.Read(__msg, out msg);
		core.PostCheckReadMessage(__msg, "Req.Megaphone(string msg)");
			long __elapsedTimeForProfile;
			if (enableNotifyCallFromStub) {
				string __msgText = "";
				// msg is cast to object before ToString, then followed by a comma like every other
				// logged argument. For example, "hi" gives "hi,".
				__msgText=__msgText + ((object)msg).ToString() +","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)26189, "Req.Megaphone(string msg)", __msgText);
			}
			if (enableStubProfiling) {
				// profiler notification
				Nettention.Proud.BeforeRmiSummary bs=new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID=(Nettention.Proud.RmiID)26189; 
				bs.rmiName="Req.Megaphone(string msg)"; 
				bs.hostID=remote; // message comes from this remote host.
				bs.hostTag=hostTag;
					BeforeRmiInvocation.Invoke(bs);
			}
			__elapsedTimeForProfile=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
			// The handler receives just the sender, the context and the decoded string.
			bool __fastCallSucceed = Req_Megaphone(remote,rmiContext,msg );
	
			if (!__fastCallSucceed)
			{
				base.core.ShowNotImplementedRmiWarning("Req.Megaphone(string msg)");
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary af=new Nettention.Proud.AfterRmiSummary();
				af.rmiID=(Nettention.Proud.RmiID)26189; 
				af.rmiName="Req.Megaphone(string msg)"; 
				af.hostID=remote;
				af.hostTag=hostTag;
				af.elapsedTime=(Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForProfile); // milliseconds unit
				AfterRmiInvocation.Invoke(af);
			}
		}
		/// <summary>
		/// Handles RmiID 26190 with three int arguments read as id, difficulty and damage, and
		/// calls Req_RaidBossMyHeroDamage.
		/// </summary>
		void ProcessReceivedMessage_Req_RaidBossMyHeroDamage(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID; 
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int id;
			// The three ints must be read in the order id, difficulty, damage. Swapping two reads
			// would silently swap their values, since all three have the same type.
			Nettention.Proud.Marshaler.Read(__msg, out id);
			int difficulty;
			Nettention.Proud.Marshaler.Read(__msg, out difficulty);
			int damage;
			Nettention.Proud.Marshaler.Read(__msg, out damage);
		core.PostCheckReadMessage(__msg, "Req.RaidBossMyHeroDamage(int id,int difficulty,int damage)");
			long __elapsedTimeForProfile;
			if (enableNotifyCallFromStub) {
				string __msgText = "";
				// For example, id 5, difficulty 2 and damage 1500 give the notify text
				// "5,2,1500,".
				__msgText=__msgText + id.ToString() +","; 
				__msgText=__msgText + difficulty.ToString() +","; 
				__msgText=__msgText + damage.ToString() +","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)26190, "Req.RaidBossMyHeroDamage(int id,int difficulty,int damage)", __msgText);
			}
			if (enableStubProfiling) {
				// profiler notification
				Nettention.Proud.BeforeRmiSummary bs=new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID=(Nettention.Proud.RmiID)26190; 
				bs.rmiName="Req.RaidBossMyHeroDamage(int id,int difficulty,int damage)"; 
				bs.hostID=remote; // message comes from this remote host.
				bs.hostTag=hostTag;
					BeforeRmiInvocation.Invoke(bs);
			}
			__elapsedTimeForProfile=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
			// The values go to the handler in read order, and its bool result only decides whether
			// the warning below is shown.
			bool __fastCallSucceed = Req_RaidBossMyHeroDamage(remote,rmiContext,id,difficulty,damage );
	
			if (!__fastCallSucceed)
			{
				base.core.ShowNotImplementedRmiWarning("Req.RaidBossMyHeroDamage(int id,int difficulty,int damage)");
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary af=new Nettention.Proud.AfterRmiSummary();
				af.rmiID=(Nettention.Proud.RmiID)26190; 
				af.rmiName="Req.RaidBossMyHeroDamage(int id,int difficulty,int damage)"; 
				af.hostID=remote;
				af.hostTag=hostTag;
				af.elapsedTime=(Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForProfile); // milliseconds unit
				AfterRmiInvocation.Invoke(af);
			}
		}
		/// <summary>
		/// Handles RmiID 26191, whose single argument is a long userUuid, and calls
		/// Req_RemoteHeroInfo.
		/// </summary>
		void ProcessReceivedMessage_Req_RemoteHeroInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID; 
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long userUuid;
			// userUuid is read as a signed 64-bit long, and the handler receives the same type.
			Nettention.Proud.Marshaler.Read(__msg, out userUuid);
		core.PostCheckReadMessage(__msg, "Req.RemoteHeroInfo(long userUuid)");
			long __elapsedTimeForProfile;
			if (enableNotifyCallFromStub) {
				string __msgText = "";
				// The long is printed with its default ToString. For example, 123456789 gives
				// "123456789,".
				__msgText=__msgText + userUuid.ToString() +","; 
				NotifyCallFromStub((Nettention.Proud.RmiID)26191, "Req.RemoteHeroInfo(long userUuid)", __msgText);
			}
			if (enableStubProfiling) {
				// profiler notification
				Nettention.Proud.BeforeRmiSummary bs=new Nettention.Proud.BeforeRmiSummary();
				bs.rmiID=(Nettention.Proud.RmiID)26191; 
				bs.rmiName="Req.RemoteHeroInfo(long userUuid)"; 
				bs.hostID=remote; // message comes from this remote host.
				bs.hostTag=hostTag;
					BeforeRmiInvocation.Invoke(bs);
			}
			__elapsedTimeForProfile=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
	
			// As in every decoder here, a false return leads to a not-implemented warning under
			// "Req.RemoteHeroInfo(long userUuid)".
			bool __fastCallSucceed = Req_RemoteHeroInfo(remote,rmiContext,userUuid );
	
			if (!__fastCallSucceed)
			{
				base.core.ShowNotImplementedRmiWarning("Req.RemoteHeroInfo(long userUuid)");
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary af=new Nettention.Proud.AfterRmiSummary();
				af.rmiID=(Nettention.Proud.RmiID)26191; 
				af.rmiName="Req.RemoteHeroInfo(long userUuid)"; 
				af.hostID=remote;
				af.hostTag=hostTag;
				af.elapsedTime=(Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__elapsedTimeForProfile); // milliseconds unit
				AfterRmiInvocation.Invoke(af);
			}
		}
	}
}
