/*
 * Decodes incoming remote calls from the Message buffer and hands each one to a handler method
 * with the same name on this class. Every ProcessReceivedMessage_ method runs the same sequence:
 * copy the transport details into an RmiContext, read the arguments in wire order, run
 * core.PostCheckReadMessage, optionally report the call as text, and optionally record a
 * before-summary. It then calls the handler, warns through core if the handler returns false, and
 * optionally records an after-summary with the elapsed milliseconds. The enableNotifyCallFromStub
 * and enableStubProfiling flags and the core object are class state that every method here reads.
 * Arguments are read by position, so their order and types must match what the sending side
 * writes.
 */
using System;
using Nettention.Proud;

namespace GameC2S
{
    public partial class Stub : RmiStub
    {
        /// <summary>
        /// Reads an ItemState and an int count from __msg, then passes both to
        /// Req_ExtandItemStorage together with the remote host and a context built from pa.
        /// </summary>
        void ProcessReceivedMessage_Req_ExtandItemStorage(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            // The context takes the sender, relay flag, encryption and compression modes from the
            // ReceivedMessage and hostTag from the caller, so the handler can see how the call
            // arrived without touching pa.
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			Shared.ItemState stateItem;
			// ItemState is read through Shared.Marshaler rather than the Marshaler used for the
			// int, so its decoding depends on the Read overload defined there; it must stay first
			// because the sender writes it before extandCount.
			Shared.Marshaler.Read(__msg, out stateItem);
			int extandCount;
			Marshaler.Read(__msg, out extandCount);
            
			// The check runs only after every argument has been read and before any notification
			// or handler call, so it sees the read position at the end of the expected payload.
			core.PostCheckReadMessage(__msg, RmiName_Req_ExtandItemStorage);
			// __ts is declared here but assigned only after the optional before-summary, so the
			// time spent in BeforeRmiInvocation is not counted in the elapsed time.
			long __ts;
			if(enableNotifyCallFromStub)
			{
				// Each argument is appended with a trailing comma, so a stateItem whose ToString
				// gives "S" and an extandCount of 5 produce the text "S,5,"; the text is built
				// only when notification is on.
				string __text = "";
				__text += stateItem.ToString() + ",";
				__text += extandCount.ToString() + ",";
				NotifyCallFromStub(Common.Req_ExtandItemStorage, RmiName_Req_ExtandItemStorage, __text);
			}
            
			if(enableStubProfiling)
			{
				// The before-summary carries the numeric id and the name of the call, the host it
				// came from and the caller's hostTag, and is recorded before the handler runs.
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Req_ExtandItemStorage;
				__before_summary.rmiName = RmiName_Req_ExtandItemStorage;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			// The timestamp is taken whether or not profiling is on; it is only read back inside
			// the second profiling block.
			__ts = PreciseCurrentTime.GetTimeMs();

            // A false return from the handler triggers the not-implemented warning, but the method
            // still goes on to the after-summary, so profiling records the call either way.
            if(!Req_ExtandItemStorage(remote,__ctx, stateItem, extandCount ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Req_ExtandItemStorage);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Req_ExtandItemStorage;
				__after_summary.rmiName = RmiName_Req_ExtandItemStorage;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				// Elapsed time is the difference of two millisecond readings, so a handler entered
				// at 5000 ms and finished at 5012 ms reports 12; it also includes the warning call
				// when the handler returned false.
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Reads an int dungeon id followed by a byte chance type and passes them to
        /// Req_EnterSingleGame, wrapped in the same notify and profiling steps as the other
        /// handlers.
        /// </summary>
        void ProcessReceivedMessage_Req_EnterSingleGame(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			int enterDungeonID;
			// The int is read before the byte; if the two are swapped, the bytes on the wire are
			// split at the wrong point and both values come out wrong.
			Marshaler.Read(__msg, out enterDungeonID);
			byte chanceType;
			Marshaler.Read(__msg, out chanceType);
            
			core.PostCheckReadMessage(__msg, RmiName_Req_EnterSingleGame);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// With enterDungeonID 1001 and chanceType 2 the notification text becomes
				// "1001,2,"; the byte is formatted as a plain number.
				__text += enterDungeonID.ToString() + ",";
				__text += chanceType.ToString() + ",";
				NotifyCallFromStub(Common.Req_EnterSingleGame, RmiName_Req_EnterSingleGame, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Req_EnterSingleGame;
				__before_summary.rmiName = RmiName_Req_EnterSingleGame;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			// Timing starts here, after BeforeRmiInvocation, and covers the handler call plus any
			// warning.
			__ts = PreciseCurrentTime.GetTimeMs();

            // The handler receives the decoded values directly; the context carries only transport
            // details, not the arguments.
            if(!Req_EnterSingleGame(remote,__ctx, enterDungeonID, chanceType ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Req_EnterSingleGame);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Req_EnterSingleGame;
				__after_summary.rmiName = RmiName_Req_EnterSingleGame;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Handles a call that carries no arguments: nothing is read from __msg before the
        /// post-read check, and Send_StartSingleGame gets only the remote host and the context.
        /// </summary>
        void ProcessReceivedMessage_Send_StartSingleGame(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;


			// With no arguments read, the check is made at the start of the payload, so any extra
			// bytes the sender added would still be present at this point.
			core.PostCheckReadMessage(__msg, RmiName_Send_StartSingleGame);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				// With no arguments the notification text stays empty, so observers receive "" for
				// this call.
				string __text = "";
				NotifyCallFromStub(Common.Send_StartSingleGame, RmiName_Send_StartSingleGame, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Send_StartSingleGame;
				__before_summary.rmiName = RmiName_Send_StartSingleGame;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			__ts = PreciseCurrentTime.GetTimeMs();

            // A false return leads only to a warning; nothing is sent back to the remote host from
            // this method.
            if(!Send_StartSingleGame(remote,__ctx ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_StartSingleGame);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Send_StartSingleGame;
				__after_summary.rmiName = RmiName_Send_StartSingleGame;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Takes no arguments, like the start call: it goes straight from building the context to
        /// the post-read check and then dispatches Req_FinishSingleGame.
        /// </summary>
        void ProcessReceivedMessage_Req_FinishSingleGame(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;


			core.PostCheckReadMessage(__msg, RmiName_Req_FinishSingleGame);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				// The text passed on is the empty string, because there are no fields to append.
				string __text = "";
				NotifyCallFromStub(Common.Req_FinishSingleGame, RmiName_Req_FinishSingleGame, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Req_FinishSingleGame;
				__before_summary.rmiName = RmiName_Req_FinishSingleGame;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			__ts = PreciseCurrentTime.GetTimeMs();

            // Both the warning and the profiling entries use the same RmiName_Req_FinishSingleGame
            // constant, so log lines and timing records for this call can be matched by name.
            if(!Req_FinishSingleGame(remote,__ctx ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Req_FinishSingleGame);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Req_FinishSingleGame;
				__after_summary.rmiName = RmiName_Req_FinishSingleGame;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Reads two ints and a byte (clear level, revive count, chance type) in that order and
        /// forwards them to Req_ClearSingleGame.
        /// </summary>
        void ProcessReceivedMessage_Req_ClearSingleGame(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			int clearGameLevel;
			// The read order is clearGameLevel, then reviveCount, then chanceType; the handler
			// call lists them in the same order.
			Marshaler.Read(__msg, out clearGameLevel);
			int reviveCount;
			Marshaler.Read(__msg, out reviveCount);
			byte chanceType;
			// chanceType is a single byte here, the same as in the enter call, so both calls read
			// the same width for this field.
			Marshaler.Read(__msg, out chanceType);
            
			core.PostCheckReadMessage(__msg, RmiName_Req_ClearSingleGame);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// For level 3, revive count 1 and chance type 0 the notification text is "3,1,0,".
				__text += clearGameLevel.ToString() + ",";
				__text += reviveCount.ToString() + ",";
				__text += chanceType.ToString() + ",";
				NotifyCallFromStub(Common.Req_ClearSingleGame, RmiName_Req_ClearSingleGame, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Req_ClearSingleGame;
				__before_summary.rmiName = RmiName_Req_ClearSingleGame;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			__ts = PreciseCurrentTime.GetTimeMs();

            // The three decoded values are passed on without any range check, so a negative revive
            // count or any byte value reaches the handler as received.
            if(!Req_ClearSingleGame(remote,__ctx, clearGameLevel, reviveCount, chanceType ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Req_ClearSingleGame);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Req_ClearSingleGame;
				__after_summary.rmiName = RmiName_Req_ClearSingleGame;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Reads a single int and forwards it to Req_GiveUpSingleGame; the parameter keeps the
        /// spelling revieveCount in both the read and the call.
        /// </summary>
        void ProcessReceivedMessage_Req_GiveUpSingleGame(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			int revieveCount;
			// Only one int is read, so the check that follows expects the payload to end right
			// after these four bytes.
			Marshaler.Read(__msg, out revieveCount);
            
			core.PostCheckReadMessage(__msg, RmiName_Req_GiveUpSingleGame);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// A count of 2 produces the text "2,".
				__text += revieveCount.ToString() + ",";
				NotifyCallFromStub(Common.Req_GiveUpSingleGame, RmiName_Req_GiveUpSingleGame, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Req_GiveUpSingleGame;
				__before_summary.rmiName = RmiName_Req_GiveUpSingleGame;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			__ts = PreciseCurrentTime.GetTimeMs();

            // The warning is shown only when the handler returns false; an exception from the
            // handler would skip both the warning and the after-summary.
            if(!Req_GiveUpSingleGame(remote,__ctx, revieveCount ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Req_GiveUpSingleGame);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Req_GiveUpSingleGame;
				__after_summary.rmiName = RmiName_Req_GiveUpSingleGame;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Reads two ints, the normal ticket amount and then the event ticket amount, and forwards
        /// them to Req_QuickClearSingleGame.
        /// </summary>
        void ProcessReceivedMessage_Req_QuickClearSingleGame(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			int needQuickClearTicket;
			// needQuickClearTicket must come first on the wire; the two fields have the same type,
			// so a swapped order would not be caught by the read and would pass the amounts in the
			// wrong places.
			Marshaler.Read(__msg, out needQuickClearTicket);
			int needQuickClearEventTicket;
			Marshaler.Read(__msg, out needQuickClearEventTicket);
            
			core.PostCheckReadMessage(__msg, RmiName_Req_QuickClearSingleGame);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// With 1 ticket and 0 event tickets the notification text is "1,0,".
				__text += needQuickClearTicket.ToString() + ",";
				__text += needQuickClearEventTicket.ToString() + ",";
				NotifyCallFromStub(Common.Req_QuickClearSingleGame, RmiName_Req_QuickClearSingleGame, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Req_QuickClearSingleGame;
				__before_summary.rmiName = RmiName_Req_QuickClearSingleGame;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			__ts = PreciseCurrentTime.GetTimeMs();

            // Both amounts are passed to the handler exactly as read, with no check that they are
            // non-negative.
            if(!Req_QuickClearSingleGame(remote,__ctx, needQuickClearTicket, needQuickClearEventTicket ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Req_QuickClearSingleGame);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Req_QuickClearSingleGame;
				__after_summary.rmiName = RmiName_Req_QuickClearSingleGame;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Reads one int ticket amount and passes it to Req_ResetSingleGameLimitStartCount under
        /// the same notify and profiling wrapper as the others.
        /// </summary>
        void ProcessReceivedMessage_Req_ResetSingleGameLimitStartCount(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			int needResetTicket;
			// The whole payload of this call is this single int; nothing else is read before the
			// check.
			Marshaler.Read(__msg, out needResetTicket);
            
			core.PostCheckReadMessage(__msg, RmiName_Req_ResetSingleGameLimitStartCount);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// An amount of 1 produces the text "1,".
				__text += needResetTicket.ToString() + ",";
				NotifyCallFromStub(Common.Req_ResetSingleGameLimitStartCount, RmiName_Req_ResetSingleGameLimitStartCount, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Req_ResetSingleGameLimitStartCount;
				__before_summary.rmiName = RmiName_Req_ResetSingleGameLimitStartCount;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			__ts = PreciseCurrentTime.GetTimeMs();

            // The call id in Common and the name constant used in the summaries and the warning
            // must belong to the same call, or profiling records would be filed under another
            // call.
            if(!Req_ResetSingleGameLimitStartCount(remote,__ctx, needResetTicket ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Req_ResetSingleGameLimitStartCount);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Req_ResetSingleGameLimitStartCount;
				__after_summary.rmiName = RmiName_Req_ResetSingleGameLimitStartCount;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Reads a single int id and dispatches it to Req_DungeonRecodInfo; the name is used as it
        /// stands, for the constants and the handler alike.
        /// </summary>
        void ProcessReceivedMessage_Req_DungeonRecodInfo(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			int id;
			// id is a 4-byte int, unlike the item serials read by the ride calls below, which are
			// longs.
			Marshaler.Read(__msg, out id);
            
			core.PostCheckReadMessage(__msg, RmiName_Req_DungeonRecodInfo);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// An id of 7 gives the notification text "7,".
				__text += id.ToString() + ",";
				NotifyCallFromStub(Common.Req_DungeonRecodInfo, RmiName_Req_DungeonRecodInfo, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Req_DungeonRecodInfo;
				__before_summary.rmiName = RmiName_Req_DungeonRecodInfo;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			__ts = PreciseCurrentTime.GetTimeMs();

            // As in every method here, the context built above is passed to the handler after the
            // remote host and before the decoded arguments.
            if(!Req_DungeonRecodInfo(remote,__ctx, id ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Req_DungeonRecodInfo);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Req_DungeonRecodInfo;
				__after_summary.rmiName = RmiName_Req_DungeonRecodInfo;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Reads one cMonListSingleGame value through Shared.Marshaler and forwards it to
        /// Send_MonListSingleGame.
        /// </summary>
        void ProcessReceivedMessage_Send_MonListSingleGame(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			Shared.cMonListSingleGame monList;
			// How the list is decoded, and what an empty list looks like on the wire, depends on
			// the Read overload for this type in Shared.Marshaler.
			Shared.Marshaler.Read(__msg, out monList);
            
			core.PostCheckReadMessage(__msg, RmiName_Send_MonListSingleGame);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// The list goes into the text through its ToString, so what observers see depends
				// on that type's override, or on the default type name if it has none.
				__text += monList.ToString() + ",";
				NotifyCallFromStub(Common.Send_MonListSingleGame, RmiName_Send_MonListSingleGame, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Send_MonListSingleGame;
				__before_summary.rmiName = RmiName_Send_MonListSingleGame;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			__ts = PreciseCurrentTime.GetTimeMs();

            // The decoded list object is handed to the handler; this method keeps no reference to
            // it afterwards.
            if(!Send_MonListSingleGame(remote,__ctx, monList ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_MonListSingleGame);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Send_MonListSingleGame;
				__after_summary.rmiName = RmiName_Send_MonListSingleGame;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Reads a hash and a player index, both ints, and forwards them to
        /// Send_RemoveDamageImmuneTrigger_Single.
        /// </summary>
        void ProcessReceivedMessage_Send_RemoveDamageImmuneTrigger_Single(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			int hash;
			// hash is read before playerIndex; both are ints, so a sender that swapped them would
			// pass the read without error and deliver each value in the other's place.
			Marshaler.Read(__msg, out hash);
			int playerIndex;
			Marshaler.Read(__msg, out playerIndex);
            
			core.PostCheckReadMessage(__msg, RmiName_Send_RemoveDamageImmuneTrigger_Single);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// A hash of 12345 and player index 0 produce the text "12345,0,".
				__text += hash.ToString() + ",";
				__text += playerIndex.ToString() + ",";
				NotifyCallFromStub(Common.Send_RemoveDamageImmuneTrigger_Single, RmiName_Send_RemoveDamageImmuneTrigger_Single, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Send_RemoveDamageImmuneTrigger_Single;
				__before_summary.rmiName = RmiName_Send_RemoveDamageImmuneTrigger_Single;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			__ts = PreciseCurrentTime.GetTimeMs();

            // playerIndex is passed on without a bounds check, so any int, including a negative
            // one, reaches the handler.
            if(!Send_RemoveDamageImmuneTrigger_Single(remote,__ctx, hash, playerIndex ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Send_RemoveDamageImmuneTrigger_Single);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Send_RemoveDamageImmuneTrigger_Single;
				__after_summary.rmiName = RmiName_Send_RemoveDamageImmuneTrigger_Single;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Reads one long item serial and passes it to Req_EquipRide; the load and unload methods
        /// below read the same single long.
        /// </summary>
        void ProcessReceivedMessage_Req_EquipRide(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			long itemSid;
			// itemSid is read as a 64-bit long, so the sender must write eight bytes here; writing
			// a 4-byte int instead would leave the check below short of data.
			Marshaler.Read(__msg, out itemSid);
            
			core.PostCheckReadMessage(__msg, RmiName_Req_EquipRide);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// A serial of 9000000001 is written into the text as "9000000001,".
				__text += itemSid.ToString() + ",";
				NotifyCallFromStub(Common.Req_EquipRide, RmiName_Req_EquipRide, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Req_EquipRide;
				__before_summary.rmiName = RmiName_Req_EquipRide;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			__ts = PreciseCurrentTime.GetTimeMs();

            // Only the serial travels on the wire; whatever else the handler needs must come from
            // the remote host id or from state it holds.
            if(!Req_EquipRide(remote,__ctx, itemSid ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Req_EquipRide);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Req_EquipRide;
				__after_summary.rmiName = RmiName_Req_EquipRide;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Same payload as the equip call, a single long serial, but it is dispatched to
        /// Req_UnEquipRide and logged and profiled under its own id and name.
        /// </summary>
        void ProcessReceivedMessage_Req_UnEquipRide(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			long itemSid;
			// The payload layout matches the equip call, so only the call id keeps the two apart.
			Marshaler.Read(__msg, out itemSid);
            
			core.PostCheckReadMessage(__msg, RmiName_Req_UnEquipRide);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += itemSid.ToString() + ",";
				NotifyCallFromStub(Common.Req_UnEquipRide, RmiName_Req_UnEquipRide, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Req_UnEquipRide;
				__before_summary.rmiName = RmiName_Req_UnEquipRide;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			__ts = PreciseCurrentTime.GetTimeMs();

            // A false return from Req_UnEquipRide produces the warning under
            // RmiName_Req_UnEquipRide, kept separate from the equip call's name.
            if(!Req_UnEquipRide(remote,__ctx, itemSid ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Req_UnEquipRide);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Req_UnEquipRide;
				__after_summary.rmiName = RmiName_Req_UnEquipRide;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Reads a single long serial and forwards it to Req_LoadRide under the standard notify and
        /// profiling steps.
        /// </summary>
        void ProcessReceivedMessage_Req_LoadRide(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			long itemSid;
			// The serial is the only argument, so the check below runs after exactly eight bytes
			// of payload.
			Marshaler.Read(__msg, out itemSid);
            
			core.PostCheckReadMessage(__msg, RmiName_Req_LoadRide);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// The notification text holds just the serial followed by a comma.
				__text += itemSid.ToString() + ",";
				NotifyCallFromStub(Common.Req_LoadRide, RmiName_Req_LoadRide, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Req_LoadRide;
				__before_summary.rmiName = RmiName_Req_LoadRide;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			__ts = PreciseCurrentTime.GetTimeMs();

            // Timing for this call begins at the __ts reading just above and ends when the
            // after-summary is built.
            if(!Req_LoadRide(remote,__ctx, itemSid ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Req_LoadRide);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Req_LoadRide;
				__after_summary.rmiName = RmiName_Req_LoadRide;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Mirrors the load call with a single long serial, dispatched to Req_UnLoadRide.
        /// </summary>
        void ProcessReceivedMessage_Req_UnLoadRide(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			long itemSid;
			// The read is the same as in the load call; only the id and the name used for the
			// check, notification and profiling differ.
			Marshaler.Read(__msg, out itemSid);
            
			core.PostCheckReadMessage(__msg, RmiName_Req_UnLoadRide);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				__text += itemSid.ToString() + ",";
				NotifyCallFromStub(Common.Req_UnLoadRide, RmiName_Req_UnLoadRide, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Req_UnLoadRide;
				__before_summary.rmiName = RmiName_Req_UnLoadRide;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			__ts = PreciseCurrentTime.GetTimeMs();

            // The handler's bool result is used only to decide whether to warn; it is not returned
            // or stored.
            if(!Req_UnLoadRide(remote,__ctx, itemSid ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Req_UnLoadRide);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Req_UnLoadRide;
				__after_summary.rmiName = RmiName_Req_UnLoadRide;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
        /// <summary>
        /// Reads one int unit id, not a long item serial, and passes it to Req_ActiveRide.
        /// </summary>
        void ProcessReceivedMessage_Req_ActiveRide(Message __msg, ReceivedMessage pa, System.Object hostTag, Nettention.Proud.HostID remote)
        {
            RmiContext __ctx = new RmiContext();
			__ctx.sentFrom = pa.RemoteHostID;
			__ctx.relayed = pa.IsRelayed;
            __ctx.hostTag = hostTag;
			__ctx.encryptMode = pa.EncryptMode;
			__ctx.compressMode = pa.CompressMode;

			int unitId;
			// unitId is a 4-byte int, so the sender must write an int here rather than the long
			// serial used by the equip and load calls.
			Marshaler.Read(__msg, out unitId);
            
			core.PostCheckReadMessage(__msg, RmiName_Req_ActiveRide);
			long __ts;
			if(enableNotifyCallFromStub)
			{
				string __text = "";
				// A unit id of 3 produces the text "3,".
				__text += unitId.ToString() + ",";
				NotifyCallFromStub(Common.Req_ActiveRide, RmiName_Req_ActiveRide, __text);
			}
            
			if(enableStubProfiling)
			{
				BeforeRmiSummary __before_summary = new BeforeRmiSummary();
				__before_summary.rmiID = Common.Req_ActiveRide;
				__before_summary.rmiName = RmiName_Req_ActiveRide;
				__before_summary.hostID = remote;
				__before_summary.hostTag = hostTag;
				BeforeRmiInvocation(__before_summary);
			}
			__ts = PreciseCurrentTime.GetTimeMs();

            // The after-summary below still records the elapsed time when this handler returns
            // false, since the warning does not end the method.
            if(!Req_ActiveRide(remote,__ctx, unitId ))
            {
                core.ShowNotImplementedRmiWarning(RmiName_Req_ActiveRide);
            }
            
			if(enableStubProfiling)
			{
				AfterRmiSummary __after_summary = new AfterRmiSummary();
				__after_summary.rmiID = Common.Req_ActiveRide;
				__after_summary.rmiName = RmiName_Req_ActiveRide;
				__after_summary.hostID = remote;
				__after_summary.hostTag = hostTag;
				__after_summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __ts;
				AfterRmiInvocation(__after_summary);
			}
		}
    }
}
