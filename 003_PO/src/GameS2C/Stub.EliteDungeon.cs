/*
 * Receives the elite-dungeon, event-dungeon and hero-title messages for the partial Stub class and
 * turns each one into a call on the handler method of the same name. Each ProcessReceivedMessage_
 * method copies the packet's delivery details into a new RmiContext, reads its arguments from the
 * message in a fixed order, and calls core.PostCheckReadMessage after the last read. It then
 * traces the arguments through NotifyCallFromStub when enableNotifyCallFromStub is set, and wraps
 * the handler in BeforeRmiInvocation and AfterRmiInvocation when enableStubProfiling is set. If
 * the handler returns false, the core shows a not-implemented warning. The flags, core and
 * handlers are shared members of the class, and every method here uses the same order of steps.
 */
namespace GameS2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Unpacks message 27140 into a long match key, a byte enemy level, an int player count and
		/// an EliteDungeon_EnterType. It passes them, with the sender's HostID and the context, to
		/// Send_EliteDungeonEnterAsk.
		/// </summary>
		void ProcessReceivedMessage_Send_EliteDungeonEnterAsk(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// Each message gets its own context, so the handler sees only this packet's origin,
			// relay flag and encryption and compression modes. Nothing is carried over from an
			// earlier message.
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// Fields must be read in exactly the order and width the sender wrote them. Swapping
			// two reads, or reading a byte as an int, shifts every later field by the difference.
			long _matchInstanceKey; Nettention.Proud.Marshaler.Read(__msg, out _matchInstanceKey);
			byte _enemyLevel; Nettention.Proud.Marshaler.Read(__msg, out _enemyLevel);
			int _playerCount; Nettention.Proud.Marshaler.Read(__msg, out _playerCount);
			// Enum arguments go through Shared.Marshaler, while primitive fields use the library's
			// own Marshaler overloads.
			Shared.EliteDungeon_EnterType _enterType; Shared.Marshaler.Read(__msg, out _enterType);
			// Called only after every field has been read and before any tracing or handler code
			// runs, so the handler never sees a message whose reads have not been checked.
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				// Joins the argument values into one text, with each value followed by a comma. A
				// match key of 42, level 3 and count 2 start the text with "42,3,2,", and the
				// enter type's text and a trailing comma come after.
				string localNotifyCommentString = "";
				localNotifyCommentString +=_matchInstanceKey.ToString() + ",";
				localNotifyCommentString +=_enemyLevel.ToString() + ",";
				localNotifyCommentString +=_playerCount.ToString() + ",";
				localNotifyCommentString +=_enterType.ToString() + ",";

				// The trace is tagged only by the numeric RmiID, because the name argument is
				// empty.
				NotifyCallFromStub((Nettention.Proud.RmiID)27140, "", localNotifyCommentString);
			}

			// The before-summary carries the same RmiID as the trace, plus the remote HostID and
			// host tag. rmiName is left empty, so profiling output also tells calls apart only by
			// ID.
			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27140;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			// The start time is taken after deserialization and tracing, so elapsedTime measures
			// only the handler call. It is read even when profiling is off.
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// A false return from the handler only triggers the core warning. The method then goes
			// on to the after-summary; nothing is retried or thrown here.
			if (!Send_EliteDungeonEnterAsk(remote,rmiContext,_matchInstanceKey,_enemyLevel,_playerCount,_enterType))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27140;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Elapsed time is the difference between two millisecond readings. A start of 1000
				// and an end of 1012 record 12.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Unpacks message 27141 into a long owner ID, a byte enemy level, an int answer and two
		/// enums, enter type then accept type. It hands them to Send_EliteDungeonAnswer.
		/// </summary>
		void ProcessReceivedMessage_Send_EliteDungeonAnswer(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// The wire order here is owner, level, answer, enter type, accept type, and the
			// handler's parameters follow the same order.
			long _ownerID; Nettention.Proud.Marshaler.Read(__msg, out _ownerID);
			byte _enemyLevel; Nettention.Proud.Marshaler.Read(__msg, out _enemyLevel);
			int _answer; Nettention.Proud.Marshaler.Read(__msg, out _answer);
			Shared.EliteDungeon_EnterType _enterType; Shared.Marshaler.Read(__msg, out _enterType);
			// The second enum is read right after the first, so both must be written back to back
			// by the sender.
			Shared.EliteDungeon_AcceptType _acceptType; Shared.Marshaler.Read(__msg, out _acceptType);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string localNotifyCommentString = "";
				// The trace lists the five values in read order, each followed by a comma.
				localNotifyCommentString +=_ownerID.ToString() + ",";
				localNotifyCommentString +=_enemyLevel.ToString() + ",";
				localNotifyCommentString +=_answer.ToString() + ",";
				localNotifyCommentString +=_enterType.ToString() + ",";
				localNotifyCommentString +=_acceptType.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27141, "", localNotifyCommentString);
			}

			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27141;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the sender and context first, then the arguments in the order
			// they were read.
			if (!Send_EliteDungeonAnswer(remote,rmiContext,_ownerID,_enemyLevel,_answer,_enterType,_acceptType))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27141;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				// Same measurement as the other handlers: only the time spent inside
				// Send_EliteDungeonAnswer is counted.
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Unpacks message 27142, which carries only a byte enemy level followed by an int play
		/// count, and calls Send_EliteDungeonCancel.
		/// </summary>
		void ProcessReceivedMessage_Send_EliteDungeonCancel(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// Unlike the enter-ask message, there is no match key here; the level is the first
			// field on the wire.
			byte _enemyLevel; Nettention.Proud.Marshaler.Read(__msg, out _enemyLevel);
			int _playCount; Nettention.Proud.Marshaler.Read(__msg, out _playCount);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string localNotifyCommentString = "";
				// For level 5 and count 1 the trace text is "5,1,".
				localNotifyCommentString +=_enemyLevel.ToString() + ",";
				localNotifyCommentString +=_playCount.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27142, "", localNotifyCommentString);
			}

			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27142;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler gets no key, so it must identify what to cancel from the remote HostID,
			// the context or its own state.
			if (!Send_EliteDungeonCancel(remote,rmiContext,_enemyLevel,_playCount))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27142;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Unpacks message 27143: a sector address string, an int port, a battle server index, a
		/// session ID, a long match key and an enemy level. It hands all six to
		/// Send_EnterEliteDungeon.
		/// </summary>
		void ProcessReceivedMessage_Send_EnterEliteDungeon(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// The string is read first; its length is consumed by the string read, so the later
			// int fields line up only if the sender wrote the same string form.
			string _sector_ip; Nettention.Proud.Marshaler.Read(__msg, out _sector_ip);
			int _sector_port; Nettention.Proud.Marshaler.Read(__msg, out _sector_port);
			int _battleServerIndex; Nettention.Proud.Marshaler.Read(__msg, out _battleServerIndex);
			int _sessionID; Nettention.Proud.Marshaler.Read(__msg, out _sessionID);
			long _matchInstanceKey; Nettention.Proud.Marshaler.Read(__msg, out _matchInstanceKey);
			// The enemy level is read as an int in this message, where the other elite-dungeon
			// messages in this file read it as a byte; the sender of 27143 must write the wider
			// form.
			int _enemyLevel; Nettention.Proud.Marshaler.Read(__msg, out _enemyLevel);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string localNotifyCommentString = "";
				// The trace starts with the address text, then the numbers, so an address with a
				// comma in it would make the trace ambiguous to split.
				localNotifyCommentString +=_sector_ip.ToString() + ",";
				localNotifyCommentString +=_sector_port.ToString() + ",";
				localNotifyCommentString +=_battleServerIndex.ToString() + ",";
				localNotifyCommentString +=_sessionID.ToString() + ",";
				localNotifyCommentString +=_matchInstanceKey.ToString() + ",";
				localNotifyCommentString +=_enemyLevel.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27143, "", localNotifyCommentString);
			}

			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27143;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the connection details as separate values; nothing here
			// combines the address and port.
			if (!Send_EnterEliteDungeon(remote,rmiContext,_sector_ip,_sector_port,_battleServerIndex,_sessionID,_matchInstanceKey,_enemyLevel))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27143;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Unpacks message 27144: a string stat UID, a byte enemy level, an int count of cleared
		/// waves and a list of EliteDungeonResult. It passes them to Send_EliteDungeonResult.
		/// </summary>
		void ProcessReceivedMessage_Send_EliteDungeonResult(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			string _statUID; Nettention.Proud.Marshaler.Read(__msg, out _statUID);
			byte _enemyLevel; Nettention.Proud.Marshaler.Read(__msg, out _enemyLevel);
			int _cleared_wave; Nettention.Proud.Marshaler.Read(__msg, out _cleared_wave);
			// The list is read last through Shared.Marshaler, so its encoding decides how many
			// bytes remain for PostCheckReadMessage to check.
			System.Collections.Generic.List<Shared.EliteDungeonResult> _resultList; Shared.Marshaler.Read(__msg, out _resultList);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string localNotifyCommentString = "";
				localNotifyCommentString +=_statUID.ToString() + ",";
				localNotifyCommentString +=_enemyLevel.ToString() + ",";
				localNotifyCommentString +=_cleared_wave.ToString() + ",";
				// Calling ToString on a List gives its type name, not its elements, so the trace
				// shows which type arrived rather than the results themselves.
				localNotifyCommentString +=_resultList.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27144, "", localNotifyCommentString);
			}

			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27144;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The list is handed over as the instance that was just read; this method keeps no
			// reference to it afterwards.
			if (!Send_EliteDungeonResult(remote,rmiContext,_statUID,_enemyLevel,_cleared_wave,_resultList))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27144;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Unpacks message 27145, whose only field is an int count, and calls
		/// Send_EliteDungeonMatchingCancel with it.
		/// </summary>
		void ProcessReceivedMessage_Send_EliteDungeonMatchingCancel(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int _count; Nettention.Proud.Marshaler.Read(__msg, out _count);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string localNotifyCommentString = "";
				// With a count of 0 the trace text is "0,".
				localNotifyCommentString +=_count.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27145, "", localNotifyCommentString);
			}

			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27145;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The count is passed through unchecked; any range checks, including on zero or
			// negative values, are the handler's job.
			if (!Send_EliteDungeonMatchingCancel(remote,rmiContext,_count))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27145;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Unpacks message 27146: an EliteDungeon_ModeState enum read first, then an int wave. It
		/// calls Send_EliteDungeon_Progress_State.
		/// </summary>
		void ProcessReceivedMessage_Send_EliteDungeon_Progress_State(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// Here the state comes before the wave; the wave-info message below uses the opposite
			// order, and each must match its own sender.
			Shared.EliteDungeon_ModeState _state; Shared.Marshaler.Read(__msg, out _state);
			int _wave; Nettention.Proud.Marshaler.Read(__msg, out _wave);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string localNotifyCommentString = "";
				localNotifyCommentString +=_state.ToString() + ",";
				localNotifyCommentString +=_wave.ToString() + ",";

				// The progress trace carries the state's text and the wave number in read order.
				NotifyCallFromStub((Nettention.Proud.RmiID)27146, "", localNotifyCommentString);
			}

			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27146;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// State and wave reach the handler in read order.
			if (!Send_EliteDungeon_Progress_State(remote,rmiContext,_state,_wave))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27146;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Unpacks message 27147: an int wave first, then an EliteDungeon_WaveState. It calls
		/// Send_EliteDungeon_WaveInfo.
		/// </summary>
		void ProcessReceivedMessage_Send_EliteDungeon_WaveInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// Reading the enum first here would take its bytes from the wave field, because the
			// order is reversed from message 27146.
			int _wave; Nettention.Proud.Marshaler.Read(__msg, out _wave);
			Shared.EliteDungeon_WaveState _state; Shared.Marshaler.Read(__msg, out _state);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string localNotifyCommentString = "";
				localNotifyCommentString +=_wave.ToString() + ",";
				localNotifyCommentString +=_state.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27147, "", localNotifyCommentString);
			}

			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27147;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler's parameters keep the wave-then-state order of the wire.
			if (!Send_EliteDungeon_WaveInfo(remote,rmiContext,_wave,_state))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27147;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Unpacks message 27148. Its layout matches the elite-dungeon entry message up to the
		/// match key, but its last field is an int id instead of an enemy level. It calls
		/// Send_EnterEventDungeon.
		/// </summary>
		void ProcessReceivedMessage_Send_EnterEventDungeon(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			string _sector_ip; Nettention.Proud.Marshaler.Read(__msg, out _sector_ip);
			int _sector_port; Nettention.Proud.Marshaler.Read(__msg, out _sector_port);
			int _battleServerIndex; Nettention.Proud.Marshaler.Read(__msg, out _battleServerIndex);
			int _sessionID; Nettention.Proud.Marshaler.Read(__msg, out _sessionID);
			long _matchInstanceKey; Nettention.Proud.Marshaler.Read(__msg, out _matchInstanceKey);
			// The final int is the only field that differs from message 27143, so both entry
			// senders can share all earlier writes.
			int _id; Nettention.Proud.Marshaler.Read(__msg, out _id);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string localNotifyCommentString = "";
				localNotifyCommentString +=_sector_ip.ToString() + ",";
				localNotifyCommentString +=_sector_port.ToString() + ",";
				localNotifyCommentString +=_battleServerIndex.ToString() + ",";
				localNotifyCommentString +=_sessionID.ToString() + ",";
				localNotifyCommentString +=_matchInstanceKey.ToString() + ",";
				// The trace for this entry lists the same six kinds of value as the elite-dungeon
				// entry, ending with the id.
				localNotifyCommentString +=_id.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27148, "", localNotifyCommentString);
			}

			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27148;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The connection details and the id go to the handler as separate values, in read
			// order.
			if (!Send_EnterEventDungeon(remote,rmiContext,_sector_ip,_sector_port,_battleServerIndex,_sessionID,_matchInstanceKey,_id))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27148;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Unpacks message 27149: a string stat UID, a byte id, an int cleared-wave count and a
		/// list of EventDungeonResult. It calls Send_EventDungeonResult.
		/// </summary>
		void ProcessReceivedMessage_Send_EventDungeonResult(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			string _statUID; Nettention.Proud.Marshaler.Read(__msg, out _statUID);
			// The id is read as a byte here, while the event entry message reads its id as an int.
			// Each read must match what its own sender writes.
			byte _id; Nettention.Proud.Marshaler.Read(__msg, out _id);
			int _cleared_wave; Nettention.Proud.Marshaler.Read(__msg, out _cleared_wave);
			System.Collections.Generic.List<Shared.EventDungeonResult> _resultList; Shared.Marshaler.Read(__msg, out _resultList);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string localNotifyCommentString = "";
				localNotifyCommentString +=_statUID.ToString() + ",";
				localNotifyCommentString +=_id.ToString() + ",";
				localNotifyCommentString +=_cleared_wave.ToString() + ",";
				// As with the elite result, only the list's type name appears in the trace.
				localNotifyCommentString +=_resultList.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27149, "", localNotifyCommentString);
			}

			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27149;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The result list is passed to the handler as read; this method does not look inside
			// it.
			if (!Send_EventDungeonResult(remote,rmiContext,_statUID,_id,_cleared_wave,_resultList))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27149;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Unpacks message 27150: an EventDungeon_ModeState enum followed by an int wave, the same
		/// order as the elite progress message. It calls Send_EventDungeon_Progress_State.
		/// </summary>
		void ProcessReceivedMessage_Send_EventDungeon_Progress_State(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// This read uses the event-dungeon enum, not the elite one; the two messages differ on
			// the wire only in which enum the sender wrote.
			Shared.EventDungeon_ModeState _state; Shared.Marshaler.Read(__msg, out _state);
			int _wave; Nettention.Proud.Marshaler.Read(__msg, out _wave);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string localNotifyCommentString = "";
				localNotifyCommentString +=_state.ToString() + ",";
				localNotifyCommentString +=_wave.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27150, "", localNotifyCommentString);
			}

			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27150;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the state and wave in read order.
			if (!Send_EventDungeon_Progress_State(remote,rmiContext,_state,_wave))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27150;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Unpacks message 27151: an int wave followed by an EventDungeon_WaveState. It calls
		/// Send_EventDungeon_WaveInfo.
		/// </summary>
		void ProcessReceivedMessage_Send_EventDungeon_WaveInfo(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// Wave first, then state, as in the elite wave-info message.
			int _wave; Nettention.Proud.Marshaler.Read(__msg, out _wave);
			Shared.EventDungeon_WaveState _state; Shared.Marshaler.Read(__msg, out _state);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string localNotifyCommentString = "";
				localNotifyCommentString +=_wave.ToString() + ",";
				localNotifyCommentString +=_state.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27151, "", localNotifyCommentString);
			}

			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27151;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The wave and state reach the handler in the same order they were read.
			if (!Send_EventDungeon_WaveInfo(remote,rmiContext,_wave,_state))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27151;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Unpacks message 27152: a list of int title values read through Shared.Marshaler,
		/// followed by an int selected title. It calls Res_GetHeroTitleList.
		/// </summary>
		void ProcessReceivedMessage_Res_GetHeroTitleList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			System.Collections.Generic.List<int> _heroTitleList; Shared.Marshaler.Read(__msg, out _heroTitleList);
			// The selected title is read after the list, so the list's encoded length must be
			// correct for this int to be read from the right place.
			int _selectedTitle; Nettention.Proud.Marshaler.Read(__msg, out _selectedTitle);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string localNotifyCommentString = "";
				// A List<int> prints as its type name, so the trace shows the list's type and then
				// the selected title, each followed by a comma.
				localNotifyCommentString +=_heroTitleList.ToString() + ",";
				localNotifyCommentString +=_selectedTitle.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27152, "", localNotifyCommentString);
			}

			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27152;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Nothing here checks that the selected title appears in the list; that relation, if
			// needed, is left to the handler.
			if (!Res_GetHeroTitleList(remote,rmiContext,_heroTitleList,_selectedTitle))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27152;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Unpacks message 27153, which carries only a list of int title values, and calls
		/// Send_HeroTitleList with it.
		/// </summary>
		void ProcessReceivedMessage_Send_HeroTitleList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// The list is the whole payload, so its encoding is the only thing
			// PostCheckReadMessage checks against.
			System.Collections.Generic.List<int> _heroTitleList; Shared.Marshaler.Read(__msg, out _heroTitleList);
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				string localNotifyCommentString = "";
				localNotifyCommentString +=_heroTitleList.ToString() + ",";

				NotifyCallFromStub((Nettention.Proud.RmiID)27153, "", localNotifyCommentString);
			}

			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27153;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the list just as it was read.
			if (!Send_HeroTitleList(remote,rmiContext,_heroTitleList))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27153;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}

		/// <summary>
		/// Handles message 27154, which has no arguments. It still builds a context, checks the
		/// message, traces and profiles before calling Res_SelectTitle.
		/// </summary>
		void ProcessReceivedMessage_Res_SelectTitle(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// Called even though no field is read, so a 27154 message that carries a payload still
			// goes through the same check.
			core.PostCheckReadMessage(__msg, "");
			if(enableNotifyCallFromStub)
			{
				// With no arguments, the trace text stays empty and only the RmiID tells calls
				// apart.
				string localNotifyCommentString = "";

				NotifyCallFromStub((Nettention.Proud.RmiID)27154, "", localNotifyCommentString);
			}

			if (enableStubProfiling) {
				Nettention.Proud.BeforeRmiSummary summary = new Nettention.Proud.BeforeRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27154;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				BeforeRmiInvocation(summary);
			}
			long beginTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler gets only the sender's HostID and the context, so any result of the
			// title selection is not sent with this message.
			if (!Res_SelectTitle(remote,rmiContext))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if (enableStubProfiling) {
				Nettention.Proud.AfterRmiSummary summary = new Nettention.Proud.AfterRmiSummary();
				summary.rmiID = (Nettention.Proud.RmiID)27154;
				summary.rmiName = "";
				summary.hostID = remote;
				summary.hostTag = hostTag;
				summary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - beginTime;
				AfterRmiInvocation(summary);
			}
		}
	}
}
