/*
 * Packs game calls into Nettention.Proud messages and hands them to the inherited RmiSend. The
 * calls cover hero movement, jump, approach, stance, special-move and interaction sync, a
 * megaphone request, a raid boss damage request, a remote hero info request and hero skill start
 * data. Every method builds a new Message, copies the packet mode from core, writes its RMI ID and
 * then its arguments in parameter order, and returns whatever RmiSend returns. Most calls come as
 * a pair: the HostID overload wraps its one target in a one-element array, and the HostID[]
 * overload passes the caller's array on unchanged. No field is written here, so calls do not
 * depend on one another's order.
 */
namespace GameC2S
{
	public partial class Proxy:Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Sends a move-stop sync to one host. The body is the RMI ID 26175, then key, UTime and
		/// unit_idx through the Proud marshaler, then the SyncMoveStop value through
		/// Shared.Marshaler. The bool result is RmiSend's, returned unchanged.
		/// </summary>
		public  bool Sync_HeroSyncData_MoveStop(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncMoveStop syncMoveStop) {
			// A new message is created on each call, so nothing written by an earlier call can
			// carry over into this one.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The packet mode is read from core on every call rather than stored, so a change in
			// core's mode applies to the next message built by any method here.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// The ID is written before any argument, so it heads the body. The same value 26175 is
			// passed again to RmiSend below, and the two must stay equal if either is edited.
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26175;
			__msg.Write(rmiID);
			// The three scalar fields are written in a fixed order: uint key, ulong UTime, int
			// unit_idx. Whatever reads this message has to take them in the same order and widths,
			// so reordering or retyping these parameters changes the wire layout.
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			// The SyncMoveStop struct goes through the Shared.Marshaler overload for its type,
			// after the three scalars. Any change to how that overload writes the struct changes
			// this message's bytes too.
			Shared.Marshaler.Write(__msg,syncMoveStop);
			// Wrapping the single target in an array lets this overload use the same RmiSend call
			// shape as the array overload.
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			// The method name string and the ID are handed over with the message. This method adds
			// no check or retry of its own: a false return from RmiSend reaches the caller as is.
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSyncData_MoveStop" ,(Nettention.Proud.RmiID)26175);
		}
		/// <summary>
		/// Multi-target move stop. It writes the same bytes as the single-host version, but remotes
		/// goes to RmiSend as given, so one call with an array of three hosts produces one RmiSend
		/// call naming all three.
		/// </summary>
		public  bool Sync_HeroSyncData_MoveStop(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncMoveStop syncMoveStop) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26175;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncMoveStop);
			// Both overloads pass the identical name and ID, so the single and multi-target forms
			// are the same call on the wire.
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSyncData_MoveStop" ,(Nettention.Proud.RmiID)26175);
		}
		/// <summary>
		/// Jump-start sync, ID 26176, one above the move-stop ID. The layout is the same three
		/// scalars followed by a SyncJumpStart payload.
		/// </summary>
		public  bool Sync_HeroSyncData_JumpStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncJumpStart syncJumpStart) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26176;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			// Only this last field differs from the move-stop message. Every Sync_HeroSyncData
			// call in this class shares the key, UTime, unit_idx prefix.
			Shared.Marshaler.Write(__msg,syncJumpStart);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSyncData_JumpStart" ,(Nettention.Proud.RmiID)26176);
		}
		/// <summary>
		/// Multi-target jump start. The caller keeps ownership of the remotes array, and this
		/// method passes it on without copying it.
		/// </summary>
		public  bool Sync_HeroSyncData_JumpStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncJumpStart syncJumpStart) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26176;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncJumpStart);
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSyncData_JumpStart" ,(Nettention.Proud.RmiID)26176);
		}
		/// <summary>
		/// Jump-stop sync to one host, ID 26177, payload SyncJumpStop after the shared three-field
		/// prefix.
		/// </summary>
		public  bool Sync_HeroSyncData_JumpStop(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncJumpStop syncJumpStop) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26177;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncJumpStop);
			// A new one-element array is allocated on every single-target call. This is the only
			// allocation besides the message itself.
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSyncData_JumpStop" ,(Nettention.Proud.RmiID)26177);
		}
		/// <summary>
		/// Array form of the jump stop. The array reaches RmiSend exactly as supplied.
		/// </summary>
		public  bool Sync_HeroSyncData_JumpStop(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncJumpStop syncJumpStop) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26177;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncJumpStop);
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSyncData_JumpStop" ,(Nettention.Proud.RmiID)26177);
		}
		/// <summary>
		/// Approach-start sync, ID 26178. It carries a SyncApproachStart payload behind key, UTime
		/// and unit_idx.
		/// </summary>
		public  bool Sync_HeroSyncData_ApproachStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncApproachStart syncApproachStart) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26178;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			// The payload type decides which Shared.Marshaler overload runs, so passing a
			// different struct type would not compile here rather than silently writing other
			// bytes.
			Shared.Marshaler.Write(__msg,syncApproachStart);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSyncData_ApproachStart" ,(Nettention.Proud.RmiID)26178);
		}
		/// <summary>
		/// Multi-target approach start. Its bytes and ID are the same as the single-host form
		/// above.
		/// </summary>
		public  bool Sync_HeroSyncData_ApproachStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncApproachStart syncApproachStart) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26178;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncApproachStart);
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSyncData_ApproachStart" ,(Nettention.Proud.RmiID)26178);
		}
		/// <summary>
		/// Approach-to-dash conversion sync, ID 26179, with a SyncApproachConvertDash payload.
		/// </summary>
		public  bool Sync_HeroSyncData_ApproachConvertDash(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncApproachConvertDash syncApproachConvertDash) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26179;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			// The struct is appended after unit_idx, so it is the last field a reader reaches.
			Shared.Marshaler.Write(__msg,syncApproachConvertDash);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSyncData_ApproachConvertDash" ,(Nettention.Proud.RmiID)26179);
		}
		/// <summary>
		/// Array overload of the dash conversion. It does not build a local target array.
		/// </summary>
		public  bool Sync_HeroSyncData_ApproachConvertDash(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncApproachConvertDash syncApproachConvertDash) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26179;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncApproachConvertDash);
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSyncData_ApproachConvertDash" ,(Nettention.Proud.RmiID)26179);
		}
		/// <summary>
		/// Approach-stop sync, ID 26180. Its payload is SyncApproachStop.
		/// </summary>
		public  bool Sync_HeroSyncData_ApproachStop(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncApproachStop syncApproachStop) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26180;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			// Start, convert and stop for approach use three separate IDs, 26178 to 26180, so each
			// step is a distinct call rather than a flag inside one payload.
			Shared.Marshaler.Write(__msg,syncApproachStop);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSyncData_ApproachStop" ,(Nettention.Proud.RmiID)26180);
		}
		/// <summary>
		/// Multi-target approach stop, passing remotes straight through.
		/// </summary>
		public  bool Sync_HeroSyncData_ApproachStop(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncApproachStop syncApproachStop) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26180;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncApproachStop);
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSyncData_ApproachStop" ,(Nettention.Proud.RmiID)26180);
		}
		/// <summary>
		/// Stance change from battle to normal, ID 26181, with the SyncChangedStance_BattleToNormal
		/// payload after the common prefix.
		/// </summary>
		public  bool Sync_HeroSyncData_ChangedStance_BattleToNormal(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncChangedStance_BattleToNormal syncChangedStance_BattleToNormal) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26181;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			// This is the only stance-change call in this class, and it covers only the
			// battle-to-normal direction.
			Shared.Marshaler.Write(__msg,syncChangedStance_BattleToNormal);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSyncData_ChangedStance_BattleToNormal" ,(Nettention.Proud.RmiID)26181);
		}
		/// <summary>
		/// Array form of the stance change. Its message body is identical to the single-host one.
		/// </summary>
		public  bool Sync_HeroSyncData_ChangedStance_BattleToNormal(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncChangedStance_BattleToNormal syncChangedStance_BattleToNormal) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26181;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncChangedStance_BattleToNormal);
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSyncData_ChangedStance_BattleToNormal" ,(Nettention.Proud.RmiID)26181);
		}
		/// <summary>
		/// Special-move start sync, ID 26182, payload SyncSpecialMoveStart.
		/// </summary>
		public  bool Sync_HeroSyncData_SpecialMoveStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncSpecialMoveStart syncSpecialMoveStart) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26182;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			// The payload follows the same ordering rule as every hero sync call: the three
			// scalars first, the struct last.
			Shared.Marshaler.Write(__msg,syncSpecialMoveStart);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSyncData_SpecialMoveStart" ,(Nettention.Proud.RmiID)26182);
		}
		/// <summary>
		/// Multi-target special-move start.
		/// </summary>
		public  bool Sync_HeroSyncData_SpecialMoveStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncSpecialMoveStart syncSpecialMoveStart) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26182;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncSpecialMoveStart);
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSyncData_SpecialMoveStart" ,(Nettention.Proud.RmiID)26182);
		}
		/// <summary>
		/// Special-move stop sync, ID 26183, payload SyncSpecialMoveStop.
		/// </summary>
		public  bool Sync_HeroSyncData_SpecialMoveStop(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncSpecialMoveStop syncSpecialMoveStop) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26183;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			// The stop payload has its own struct type, so a stop cannot be sent by reusing the
			// start struct.
			Shared.Marshaler.Write(__msg,syncSpecialMoveStop);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSyncData_SpecialMoveStop" ,(Nettention.Proud.RmiID)26183);
		}
		/// <summary>
		/// Array overload of the special-move stop.
		/// </summary>
		public  bool Sync_HeroSyncData_SpecialMoveStop(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncSpecialMoveStop syncSpecialMoveStop) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26183;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncSpecialMoveStop);
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSyncData_SpecialMoveStop" ,(Nettention.Proud.RmiID)26183);
		}
		/// <summary>
		/// Combined stop-and-move for special moves, ID 26184. It is its own call with a
		/// SyncSpecialMoveStopAndMove payload, not a stop followed by a move.
		/// </summary>
		public  bool Sync_HeroSyncData_SpecialMoveStopAndMove(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncSpecialMoveStopAndMove syncSpecialMoveStopAndMove) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26184;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			// One message carries both parts, so a receiver gets them together in a single call
			// rather than as two messages that could be split.
			Shared.Marshaler.Write(__msg,syncSpecialMoveStopAndMove);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSyncData_SpecialMoveStopAndMove" ,(Nettention.Proud.RmiID)26184);
		}
		/// <summary>
		/// Multi-target form of the combined stop-and-move.
		/// </summary>
		public  bool Sync_HeroSyncData_SpecialMoveStopAndMove(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncSpecialMoveStopAndMove syncSpecialMoveStopAndMove) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26184;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncSpecialMoveStopAndMove);
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSyncData_SpecialMoveStopAndMove" ,(Nettention.Proud.RmiID)26184);
		}
		/// <summary>
		/// Interaction research sync, ID 26185, payload SyncInteractionResearch. The interaction
		/// calls take IDs 26185 through 26188 in sequence.
		/// </summary>
		public  bool Sync_HeroSyncData_InteractionResearch(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncInteractionResearch syncInteractionResearch) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26185;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			// As in the other hero sync calls, unit_idx precedes the struct, so the unit index is
			// available before the payload is read.
			Shared.Marshaler.Write(__msg,syncInteractionResearch);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSyncData_InteractionResearch" ,(Nettention.Proud.RmiID)26185);
		}
		/// <summary>
		/// Array overload of interaction research.
		/// </summary>
		public  bool Sync_HeroSyncData_InteractionResearch(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncInteractionResearch syncInteractionResearch) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26185;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncInteractionResearch);
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSyncData_InteractionResearch" ,(Nettention.Proud.RmiID)26185);
		}
		/// <summary>
		/// Interaction destroy sync, ID 26186, payload SyncInteractionDestroy.
		/// </summary>
		public  bool Sync_HeroSyncData_InteractionDestroy(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncInteractionDestroy syncInteractionDestroy) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26186;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncInteractionDestroy);
			// The single-target path differs from the array path only in this wrapping line. The
			// bytes sent are the same.
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSyncData_InteractionDestroy" ,(Nettention.Proud.RmiID)26186);
		}
		/// <summary>
		/// Multi-target interaction destroy.
		/// </summary>
		public  bool Sync_HeroSyncData_InteractionDestroy(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncInteractionDestroy syncInteractionDestroy) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26186;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncInteractionDestroy);
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSyncData_InteractionDestroy" ,(Nettention.Proud.RmiID)26186);
		}
		/// <summary>
		/// Interaction mount sync, ID 26187, payload SyncInteractionMount.
		/// </summary>
		public  bool Sync_HeroSyncData_InteractionMount(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncInteractionMount syncInteractionMount) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26187;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			// The mount payload is written by its own Shared.Marshaler overload after the three
			// scalars.
			Shared.Marshaler.Write(__msg,syncInteractionMount);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSyncData_InteractionMount" ,(Nettention.Proud.RmiID)26187);
		}
		/// <summary>
		/// Array form of interaction mount.
		/// </summary>
		public  bool Sync_HeroSyncData_InteractionMount(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncInteractionMount syncInteractionMount) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26187;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncInteractionMount);
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSyncData_InteractionMount" ,(Nettention.Proud.RmiID)26187);
		}
		/// <summary>
		/// Interaction finish sync, ID 26188, payload SyncInteractionFinish. It is the last call
		/// here to use the key, UTime, unit_idx prefix.
		/// </summary>
		public  bool Sync_HeroSyncData_InteractionFinish(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncInteractionFinish syncInteractionFinish) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26188;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			// This struct closes the interaction group of four IDs, 26185 to 26188.
			Shared.Marshaler.Write(__msg,syncInteractionFinish);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSyncData_InteractionFinish" ,(Nettention.Proud.RmiID)26188);
		}
		/// <summary>
		/// Multi-target interaction finish.
		/// </summary>
		public  bool Sync_HeroSyncData_InteractionFinish(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, int unit_idx,Shared.SyncInteractionFinish syncInteractionFinish) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26188;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Nettention.Proud.Marshaler.Write(__msg,unit_idx);
			Shared.Marshaler.Write(__msg,syncInteractionFinish);
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSyncData_InteractionFinish" ,(Nettention.Proud.RmiID)26188);
		}
		/// <summary>
		/// Megaphone request, ID 26189. Unlike the sync calls, it carries no key, UTime or
		/// unit_idx, just one string after the ID.
		/// </summary>
		public  bool Req_Megaphone(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,string content) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26189;
			__msg.Write(rmiID);
			// The content string is the whole payload. It is written by the Proud marshaler's
			// string overload exactly as passed in, with no length or content check in this
			// method.
			Nettention.Proud.Marshaler.Write(__msg,content);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Req_Megaphone" ,(Nettention.Proud.RmiID)26189);
		}
		/// <summary>
		/// Array form of the megaphone request, with the same single-string body.
		/// </summary>
		public  bool Req_Megaphone(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,string content) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26189;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,content);
			return RmiSend(remotes,rmiContext, __msg, "Req_Megaphone" ,(Nettention.Proud.RmiID)26189);
		}
		/// <summary>
		/// Raid boss damage request, ID 26190. Three ints follow the ID in the order BossEventID,
		/// BossPParamID, round.
		/// </summary>
		public  bool Req_RaidBossMyHeroDamage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int BossEventID, int BossPParamID, int round) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26190;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,BossEventID);
			Nettention.Proud.Marshaler.Write(__msg,BossPParamID);
			// round is written last. Swapping any two of these same-typed ints would still compile
			// but would change which value a reader takes for each field.
			Nettention.Proud.Marshaler.Write(__msg,round);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Req_RaidBossMyHeroDamage" ,(Nettention.Proud.RmiID)26190);
		}
		/// <summary>
		/// Multi-target form of the raid boss damage request.
		/// </summary>
		public  bool Req_RaidBossMyHeroDamage(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int BossEventID, int BossPParamID, int round) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26190;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,BossEventID);
			Nettention.Proud.Marshaler.Write(__msg,BossPParamID);
			Nettention.Proud.Marshaler.Write(__msg,round);
			return RmiSend(remotes,rmiContext, __msg, "Req_RaidBossMyHeroDamage" ,(Nettention.Proud.RmiID)26190);
		}
		/// <summary>
		/// Remote hero info request, ID 26191. The only argument is the long HIDX.
		/// </summary>
		public  bool Req_RemoteHeroInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,long HIDX) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26191;
			__msg.Write(rmiID);
			// HIDX is written as a 64-bit long, unlike the int indexes used elsewhere in this
			// class.
			Nettention.Proud.Marshaler.Write(__msg,HIDX);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Req_RemoteHeroInfo" ,(Nettention.Proud.RmiID)26191);
		}
		/// <summary>
		/// Array overload of the remote hero info request.
		/// </summary>
		public  bool Req_RemoteHeroInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,long HIDX) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26191;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,HIDX);
			return RmiSend(remotes,rmiContext, __msg, "Req_RemoteHeroInfo" ,(Nettention.Proud.RmiID)26191);
		}
		/// <summary>
		/// Full skill-start sync, ID 26192. It writes key and UTime, then a HeroSkillStartData_Full
		/// struct, with no unit_idx in between.
		/// </summary>
		public  bool Sync_HeroSkillStartData_Full(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, Shared.HeroSkillStartData_Full skillStartDataFull) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26192;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			// Because unit_idx is absent, the struct starts directly after UTime, so this layout
			// is not interchangeable with the hero sync messages above.
			Shared.Marshaler.Write(__msg,skillStartDataFull);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSkillStartData_Full" ,(Nettention.Proud.RmiID)26192);
		}
		/// <summary>
		/// Multi-target form of the full skill-start sync.
		/// </summary>
		public  bool Sync_HeroSkillStartData_Full(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, Shared.HeroSkillStartData_Full skillStartDataFull) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26192;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			Shared.Marshaler.Write(__msg,skillStartDataFull);
			return RmiSend(remotes,rmiContext, __msg, "Sync_HeroSkillStartData_Full" ,(Nettention.Proud.RmiID)26192);
		}
		/// <summary>
		/// Skill-start sync carrying a HeroSkillStartData_AniIndex struct, ID 26193. It uses the
		/// same key and UTime prefix as the full variant but a different payload type.
		/// </summary>
		public  bool Sync_HeroSkillStartData_AniIndex(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,uint key, ulong UTime, Shared.HeroSkillStartData_AniIndex skillStartDataAniIndex) {
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26193;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			// The AniIndex struct is written last through its own Shared.Marshaler overload.
			Shared.Marshaler.Write(__msg,skillStartDataAniIndex);
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[]{remote};
			// Sent to the single host wrapped above. The ID passed here must match the 26193
			// written at the head of the message.
			return RmiSend(__sendTo,rmiContext, __msg, "Sync_HeroSkillStartData_AniIndex" ,(Nettention.Proud.RmiID)26193);
		}
	}
}
