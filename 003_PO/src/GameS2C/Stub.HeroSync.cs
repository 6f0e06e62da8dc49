/*
 * Unpacks incoming remote calls for one group of messages and hands each one to a matching handler
 * method on the same Stub. Each ProcessReceivedMessage_ method builds a fresh RmiContext from the
 * received packet. It then reads the arguments from the message in a fixed order and has the core
 * check the message. After that it calls the handler with the same name minus the prefix. Two
 * instance flags shared by every method decide the extra steps: enableNotifyCallFromStub reports
 * the call and its argument text, and enableStubProfiling wraps the handler call in before and
 * after summaries. A false return from any handler makes the core show a not-implemented warning,
 * and the call still finishes normally.
 */
namespace GameS2C
{
#pragma warning disable 1591

	public partial class Stub : Nettention.Proud.RmiStub
	{
/// <summary>
/// Handles one ApproachStop message. The caller supplies the raw message, the received-packet
/// wrapper, the host tag and the sender's HostID. This method unpacks an int and a
/// Shared.SyncApproachStop and passes them, with a new RmiContext, to
/// Sync_HeroSyncData_ApproachStop.
/// </summary>
void ProcessReceivedMessage_Sync_HeroSyncData_ApproachStop(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
// A new context is made for every call, so nothing set here carries over between messages. Its
// fields copy the packet's sender, relay flag, encryption mode and compression mode, plus the host
// tag, so the handler can see how the message arrived.
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
int uniqueid;
// Arguments are read from the message one after another, so this int must be read before data.
// Reading them in a different order from the one the sender wrote them would shift every later
// field.
Nettention.Proud.Marshaler.Read(__msg, out uniqueid);
Shared.SyncApproachStop data;
Shared.Marshaler.Read(__msg, out data);

			// This runs only after every argument has been read and before any notify, profiling
			// or handler step, so those steps see fully unpacked values.
			base.core.PostCheckReadMessage(__msg, "");
			
			// Starts at zero but is overwritten just before the handler runs, so the elapsed time
			// below leaves out the notify and before-profiling steps.
			long __stubProfileBeforeTime=0;

				
			if(enableNotifyCallFromStub){
				string s = "";
				// Each argument's text is followed by a comma, including the last one. A uniqueid
				// of 7 and a data text of "X" give "7,X,".
				s += uniqueid.ToString()+",";
				s += data.ToString()+",";
				// The same numeric RmiID appears in the notify call and in both profiling
				// summaries of this method, so the three records for one message can be matched.
				NotifyCallFromStub((Nettention.Proud.RmiID)27324, "", s);
			}
			
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27324;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				// This hook runs before the clock is read, so time spent inside it is not counted
				// in elapsedTime.
				BeforeRmiInvocation(before);
			}
			
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			// Only a false return leads to the warning. Either way the method goes on to the
			// after-profiling step.
			if(!Sync_HeroSyncData_ApproachStop(remote,rmiContext , uniqueid, data)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27324;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				// If the clock reads 1000 before the handler and 1012 after, elapsedTime is 12.
				// That span covers the handler and any warning, in whatever unit GetTimeMs
				// returns.
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
/// <summary>
/// Runs the same sequence as the ApproachStop handler. Here an int and a
/// Shared.SyncChangedStance_BattleToNormal are dispatched to
/// Sync_HeroSyncData_ChangedStance_BattleToNormal under their own RmiID.
/// </summary>
void ProcessReceivedMessage_Sync_HeroSyncData_ChangedStance_BattleToNormal(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
// sentFrom comes from the packet, while the handler also receives remote, the HostID the caller
// passed in. Both are forwarded unchanged and are not compared here.
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
int uniqueid;
Nettention.Proud.Marshaler.Read(__msg, out uniqueid);
Shared.SyncChangedStance_BattleToNormal data;
// The payload type here differs from the other HeroSyncData messages, so the sender must have
// written exactly this type after the int.
Shared.Marshaler.Read(__msg, out data);

			base.core.PostCheckReadMessage(__msg, "");
			
			long __stubProfileBeforeTime=0;

				
			if(enableNotifyCallFromStub){
				string s = "";
				s += uniqueid.ToString()+",";
				s += data.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27325, "", s);
			}
			
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27325;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				BeforeRmiInvocation(before);
			}
			
			// The clock is read after the optional before-summary, so only the handler and the
			// warning fall inside the measured span.
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			if(!Sync_HeroSyncData_ChangedStance_BattleToNormal(remote,rmiContext , uniqueid, data)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27325;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
/// <summary>
/// Unpacks an int and a Shared.SyncSpecialMoveStart and forwards them to
/// Sync_HeroSyncData_SpecialMoveStart. Its steps are ordered like the other handlers in this class.
/// </summary>
void ProcessReceivedMessage_Sync_HeroSyncData_SpecialMoveStart(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
int uniqueid;
// The int comes first on the wire, so it is read before the payload.
Nettention.Proud.Marshaler.Read(__msg, out uniqueid);
Shared.SyncSpecialMoveStart data;
Shared.Marshaler.Read(__msg, out data);

			base.core.PostCheckReadMessage(__msg, "");
			
			long __stubProfileBeforeTime=0;

				
			// The argument text is built only when notification is on, so ToString on the payload
			// costs nothing otherwise.
			if(enableNotifyCallFromStub){
				string s = "";
				s += uniqueid.ToString()+",";
				s += data.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27326, "", s);
			}
			
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27326;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				BeforeRmiInvocation(before);
			}
			
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			// A false return triggers the core's not-implemented warning.
			if(!Sync_HeroSyncData_SpecialMoveStart(remote,rmiContext , uniqueid, data)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27326;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
/// <summary>
/// Unpacks an int and a Shared.SyncSpecialMoveStop for Sync_HeroSyncData_SpecialMoveStop. The ID
/// 27327 it uses for notify and profiling sits one above the SpecialMoveStart handler's ID.
/// </summary>
void ProcessReceivedMessage_Sync_HeroSyncData_SpecialMoveStop(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
int uniqueid;
Nettention.Proud.Marshaler.Read(__msg, out uniqueid);
Shared.SyncSpecialMoveStop data;
// Shared.Marshaler reads this project type, while the leading int goes through
// Nettention.Proud.Marshaler. Throughout this class, built-in numbers use the library marshaler
// and project types and lists use Shared.Marshaler.
Shared.Marshaler.Read(__msg, out data);

			base.core.PostCheckReadMessage(__msg, "");
			
			long __stubProfileBeforeTime=0;

				
			if(enableNotifyCallFromStub){
				string s = "";
				s += uniqueid.ToString()+",";
				s += data.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27327, "", s);
			}
			
			// The before-summary carries the ID, the caller's HostID and the host tag but no
			// timing. The after-summary is the only one that gets an elapsed time.
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27327;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				BeforeRmiInvocation(before);
			}
			
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			if(!Sync_HeroSyncData_SpecialMoveStop(remote,rmiContext , uniqueid, data)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27327;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
/// <summary>
/// Unpacks an int and a Shared.SyncSpecialMoveStopAndMove and passes them to
/// Sync_HeroSyncData_SpecialMoveStopAndMove with a per-call context.
/// </summary>
void ProcessReceivedMessage_Sync_HeroSyncData_SpecialMoveStopAndMove(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
int uniqueid;
Nettention.Proud.Marshaler.Read(__msg, out uniqueid);
Shared.SyncSpecialMoveStopAndMove data;
Shared.Marshaler.Read(__msg, out data);

			// This check sits between reading and dispatch, so an added argument has to be read
			// above this line to be covered by it.
			base.core.PostCheckReadMessage(__msg, "");
			
			long __stubProfileBeforeTime=0;

				
			if(enableNotifyCallFromStub){
				string s = "";
				s += uniqueid.ToString()+",";
				s += data.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27328, "", s);
			}
			
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27328;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				BeforeRmiInvocation(before);
			}
			
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			// A false return from the handler triggers the warning. The after-summary is still
			// recorded when profiling is on.
			if(!Sync_HeroSyncData_SpecialMoveStopAndMove(remote,rmiContext , uniqueid, data)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27328;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
/// <summary>
/// Unpacks an int and a Shared.SyncInteractionResearch for Sync_HeroSyncData_InteractionResearch,
/// following the same read, check, notify, profile and dispatch order.
/// </summary>
void ProcessReceivedMessage_Sync_HeroSyncData_InteractionResearch(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
int uniqueid;
Nettention.Proud.Marshaler.Read(__msg, out uniqueid);
Shared.SyncInteractionResearch data;
Shared.Marshaler.Read(__msg, out data);

			base.core.PostCheckReadMessage(__msg, "");
			
			long __stubProfileBeforeTime=0;

				
			if(enableNotifyCallFromStub){
				string s = "";
				s += uniqueid.ToString()+",";
				s += data.ToString()+",";
				// The argument text ends with a trailing comma, as in every notify call in this
				// class.
				NotifyCallFromStub((Nettention.Proud.RmiID)27329, "", s);
			}
			
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27329;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				BeforeRmiInvocation(before);
			}
			
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			// The handler gets the context built above, not the raw packet, so any packet detail
			// it needs has to be copied into rmiContext first.
			if(!Sync_HeroSyncData_InteractionResearch(remote,rmiContext , uniqueid, data)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27329;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
/// <summary>
/// Unpacks an int and a Shared.SyncInteractionDestroy and forwards them to
/// Sync_HeroSyncData_InteractionDestroy.
/// </summary>
void ProcessReceivedMessage_Sync_HeroSyncData_InteractionDestroy(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
int uniqueid;
Nettention.Proud.Marshaler.Read(__msg, out uniqueid);
Shared.SyncInteractionDestroy data;
// The int and the payload must match the sender's write order, or both values come out wrong.
Shared.Marshaler.Read(__msg, out data);

			base.core.PostCheckReadMessage(__msg, "");
			
			long __stubProfileBeforeTime=0;

				
			if(enableNotifyCallFromStub){
				string s = "";
				s += uniqueid.ToString()+",";
				s += data.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27330, "", s);
			}
			
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27330;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				BeforeRmiInvocation(before);
			}
			
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			if(!Sync_HeroSyncData_InteractionDestroy(remote,rmiContext , uniqueid, data)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27330;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				// Both clock readings come from PreciseCurrentTime, so the difference is taken on
				// a single time source.
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
/// <summary>
/// Unpacks an int and a Shared.SyncInteractionMount for Sync_HeroSyncData_InteractionMount under
/// RmiID 27331.
/// </summary>
void ProcessReceivedMessage_Sync_HeroSyncData_InteractionMount(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
int uniqueid;
Nettention.Proud.Marshaler.Read(__msg, out uniqueid);
Shared.SyncInteractionMount data;
Shared.Marshaler.Read(__msg, out data);

			base.core.PostCheckReadMessage(__msg, "");
			
			long __stubProfileBeforeTime=0;

				
			if(enableNotifyCallFromStub){
				string s = "";
				s += uniqueid.ToString()+",";
				s += data.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27331, "", s);
			}
			
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27331;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				BeforeRmiInvocation(before);
			}
			
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			// Once the handler returns, nothing here uses its result except to choose whether to
			// show the warning.
			if(!Sync_HeroSyncData_InteractionMount(remote,rmiContext , uniqueid, data)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27331;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
/// <summary>
/// Unpacks an int and a Shared.SyncInteractionFinish and dispatches them to
/// Sync_HeroSyncData_InteractionFinish. This is the last of the HeroSyncData handlers in this
/// class.
/// </summary>
void ProcessReceivedMessage_Sync_HeroSyncData_InteractionFinish(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
int uniqueid;
Nettention.Proud.Marshaler.Read(__msg, out uniqueid);
Shared.SyncInteractionFinish data;
Shared.Marshaler.Read(__msg, out data);

			base.core.PostCheckReadMessage(__msg, "");
			
			long __stubProfileBeforeTime=0;

				
			if(enableNotifyCallFromStub){
				string s = "";
				s += uniqueid.ToString()+",";
				s += data.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27332, "", s);
			}
			
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27332;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				BeforeRmiInvocation(before);
			}
			
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			// A false return triggers the core's warning, and the call still finishes normally.
			if(!Sync_HeroSyncData_InteractionFinish(remote,rmiContext , uniqueid, data)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27332;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
/// <summary>
/// Unpacks three values in order: a Shared.ErrorResult, a list of Shared.ItemData and a list of
/// Shared.CostData. It passes all three to Res_Megaphone whatever the error value is, because the
/// stub itself does not branch on it.
/// </summary>
void ProcessReceivedMessage_Res_Megaphone(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
Shared.ErrorResult error;
// The error comes first on the wire, so both lists are read after it.
Shared.Marshaler.Read(__msg, out error);
System.Collections.Generic.List<Shared.ItemData> setItems;
Shared.Marshaler.Read(__msg, out setItems);
System.Collections.Generic.List<Shared.CostData> setCosts;
Shared.Marshaler.Read(__msg, out setCosts);

			base.core.PostCheckReadMessage(__msg, "");
			
			long __stubProfileBeforeTime=0;

				
			if(enableNotifyCallFromStub){
				string s = "";
				s += error.ToString()+",";
				// List.ToString returns the list's type name rather than its items. The notify
				// text therefore shows something like
				// System.Collections.Generic.List`1[Shared.ItemData] instead of the item contents.
				s += setItems.ToString()+",";
				s += setCosts.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27333, "", s);
			}
			
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27333;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				BeforeRmiInvocation(before);
			}
			
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			// The handler receives all three unpacked values in the order they were read.
			if(!Res_Megaphone(remote,rmiContext , error, setItems, setCosts)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27333;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
/// <summary>
/// Unpacks four numbers, three ints and then a long, and passes them in that order to
/// Res_RaidBossMyHeroDamage.
/// </summary>
void ProcessReceivedMessage_Res_RaidBossMyHeroDamage(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
int heroUniqueid;
Nettention.Proud.Marshaler.Read(__msg, out heroUniqueid);
int maxDamage;
Nettention.Proud.Marshaler.Read(__msg, out maxDamage);
int balance;
Nettention.Proud.Marshaler.Read(__msg, out balance);
long timestamp;
// The timestamp is the only 64-bit value here and is read last. A sender writing it anywhere else
// would corrupt the ints read before it.
Nettention.Proud.Marshaler.Read(__msg, out timestamp);

			base.core.PostCheckReadMessage(__msg, "");
			
			long __stubProfileBeforeTime=0;

				
			if(enableNotifyCallFromStub){
				string s = "";
				s += heroUniqueid.ToString()+",";
				s += maxDamage.ToString()+",";
				s += balance.ToString()+",";
				// With heroUniqueid 3, maxDamage 500, balance 20 and timestamp 99, the notify text
				// is "3,500,20,99,".
				s += timestamp.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27334, "", s);
			}
			
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27334;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				BeforeRmiInvocation(before);
			}
			
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			// Arguments are forwarded in read order. Swapping maxDamage and balance here would
			// compile, since both are ints, but the handler would get the wrong values.
			if(!Res_RaidBossMyHeroDamage(remote,rmiContext , heroUniqueid, maxDamage, balance, timestamp)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27334;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
/// <summary>
/// Unpacks one list of Shared.MatchingRule and passes it to Send_UpdateMatchingRule.
/// </summary>
void ProcessReceivedMessage_Send_UpdateMatchingRule(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
System.Collections.Generic.List<Shared.MatchingRule> matchingRuleInfos;
// The whole message holds this one list, so it is the only read before the core's check.
Shared.Marshaler.Read(__msg, out matchingRuleInfos);

			base.core.PostCheckReadMessage(__msg, "");
			
			long __stubProfileBeforeTime=0;

				
			if(enableNotifyCallFromStub){
				string s = "";
				// As with the other lists, only the type name reaches the notify text, not the
				// rules themselves.
				s += matchingRuleInfos.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27335, "", s);
			}
			
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27335;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				BeforeRmiInvocation(before);
			}
			
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			if(!Send_UpdateMatchingRule(remote,rmiContext , matchingRuleInfos)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27335;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
/// <summary>
/// Unpacks a byte rule type, a Shared.Error_GroupMatching and a list of
/// Shared.MatchGroupMemberInfo, and dispatches them to Send_MatchingEnterFail.
/// </summary>
void ProcessReceivedMessage_Send_MatchingEnterFail(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
byte ruleType;
// The single byte is read through the library marshaler, then the error and member list through
// Shared.Marshaler. The order must match the sender.
Nettention.Proud.Marshaler.Read(__msg, out ruleType);
Shared.Error_GroupMatching error;
Shared.Marshaler.Read(__msg, out error);
System.Collections.Generic.List<Shared.MatchGroupMemberInfo> memberInfos;
Shared.Marshaler.Read(__msg, out memberInfos);

			base.core.PostCheckReadMessage(__msg, "");
			
			long __stubProfileBeforeTime=0;

				
			if(enableNotifyCallFromStub){
				string s = "";
				// byte.ToString gives the decimal value, so a rule type of 2 appears as "2," at
				// the start of the notify text.
				s += ruleType.ToString()+",";
				s += error.ToString()+",";
				s += memberInfos.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27336, "", s);
			}
			
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27336;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				BeforeRmiInvocation(before);
			}
			
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			// The error value is passed through without being checked, so a success value and a
			// failure value take the same path here.
			if(!Send_MatchingEnterFail(remote,rmiContext , ruleType, error, memberInfos)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27336;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
/// <summary>
/// Unpacks a Shared.Error_Remote and a Shared.RemoteData and passes both to Res_RemoteHeroInfo.
/// </summary>
void ProcessReceivedMessage_Res_RemoteHeroInfo(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
Shared.Error_Remote errorCode;
Shared.Marshaler.Read(__msg, out errorCode);
Shared.RemoteData data;
// The data is read even when errorCode reports a failure, since the stub reads every argument
// regardless of earlier values.
Shared.Marshaler.Read(__msg, out data);

			base.core.PostCheckReadMessage(__msg, "");
			
			long __stubProfileBeforeTime=0;

				
			if(enableNotifyCallFromStub){
				string s = "";
				s += errorCode.ToString()+",";
				s += data.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27337, "", s);
			}
			
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27337;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				BeforeRmiInvocation(before);
			}
			
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			// The handler decides what to do with data based on errorCode. A false return only
			// triggers the warning.
			if(!Res_RemoteHeroInfo(remote,rmiContext , errorCode, data)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27337;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
/// <summary>
/// Unpacks an int skill id and a Shared.HeroSkillStartData_Full and forwards them to
/// Sync_HeroSkillStartData_Full under RmiID 27338. Its steps are ordered like every other handler
/// in this class.
/// </summary>
void ProcessReceivedMessage_Sync_HeroSkillStartData_Full(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
{
Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
rmiContext.sentFrom = pa.RemoteHostID;
rmiContext.relayed = pa.IsRelayed;
rmiContext.hostTag = hostTag;
rmiContext.encryptMode = pa.EncryptMode;
rmiContext.compressMode = pa.CompressMode;
int skillUniqueid;
// The skill id comes before the payload on the wire, just as the other two-argument messages put
// the int first.
Nettention.Proud.Marshaler.Read(__msg, out skillUniqueid);
Shared.HeroSkillStartData_Full data;
Shared.Marshaler.Read(__msg, out data);

			base.core.PostCheckReadMessage(__msg, "");
			
			long __stubProfileBeforeTime=0;

				
			if(enableNotifyCallFromStub){
				string s = "";
				s += skillUniqueid.ToString()+",";
				s += data.ToString()+",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27338, "", s);
			}
			
			if(enableStubProfiling){
				Nettention.Proud.BeforeRmiSummary before = new Nettention.Proud.BeforeRmiSummary();
				before.rmiID=(Nettention.Proud.RmiID)27338;
				before.rmiName="";
				before.hostID=remote;
				before.hostTag=hostTag;
				BeforeRmiInvocation(before);
			}
			
			__stubProfileBeforeTime=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
				
			// A false return shows the not-implemented warning. The after-summary is still sent
			// when profiling is enabled.
			if(!Sync_HeroSkillStartData_Full(remote,rmiContext , skillUniqueid, data)){
				base.core.ShowNotImplementedRmiWarning("");
			}
			
					
			if(enableStubProfiling){
				Nettention.Proud.AfterRmiSummary after = new Nettention.Proud.AfterRmiSummary();
				after.rmiID=(Nettention.Proud.RmiID)27338;
				after.rmiName="";
				after.hostID=remote;
				after.hostTag=hostTag;
				// As in every method here, elapsedTime is the clock after the handler minus the
				// value taken just before it.
				after.elapsedTime= Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __stubProfileBeforeTime;
				AfterRmiInvocation(after);
			}
		}
}

#pragma warning restore 1591
} // namespace GameS2C
