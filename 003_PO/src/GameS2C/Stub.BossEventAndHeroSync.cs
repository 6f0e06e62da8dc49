/*
 * Handles sixteen incoming remote calls for arena connection state, boss events, item succession,
 * reconnection, dynamic channel zones and hero movement sync, numbered 27308 through 27323. For
 * each call a delegate type fixes the handler signature, and a private ProcessReceivedMessage_
 * method unpacks the message. Each of those methods copies the packet's sender, relay, tag,
 * encryption and compression details into a new RmiContext. It then reads the parameters in their
 * wire order and calls core.PostCheckReadMessage. After optional notification and a
 * before-profiling hook, it calls the member with the call's own name and reports a warning if
 * that returns false, then runs the after-profiling hook.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Nettention.Proud;
using Shared;

namespace GameS2C
{
	public partial class Stub: RmiStub
	{
		/// <summary>
		/// Handler signature for call 27308: the remote host and its context come first, then a
		/// long and a ConnectState in the same order the stub reads them from the message.
		/// </summary>
		public delegate bool Send_Arena_ConnectStateDelegate(
			HostID remote,
			RmiContext rmiContext,
			long ElapsedTime , // 경과 시간
			ConnectState ConnectState);// 현재 접속상황
		/// <summary>
		/// Unpacks call 27308 and passes it on. The other ProcessReceivedMessage_ methods in this
		/// class follow the same sequence of steps, so a change to the sequence here should be made
		/// in all of them.
		/// </summary>
		private void ProcessReceivedMessage_Send_Arena_ConnectState(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{

			// A new context per message, so a handler that keeps the reference never sees it
			// overwritten by a later call.
			RmiContext rmiContext = new RmiContext();
			// RemoteHostID is the packet's sender, which can differ from the remote parameter when
			// the message was relayed; relayed records which case applies.
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			// Encryption and compression modes are copied as they arrived, so a handler can tell
			// how this particular message travelled.
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// 경과 시간
			long p0;
			// The long is read first with the library marshaler; the sender must write it first
			// too, because the stream has no field tags and a reordered write would shift every
			// later read.
			Nettention.Proud.Marshaler.Read(__msg, out p0);
			// 현재 접속상황
			ConnectState p1;
			// ConnectState goes through Shared.Marshaler rather than the library one, so its wire
			// layout is whatever that project-side overload writes and reads.
			Shared.Marshaler.Read(__msg, out p1);
   
			// Called once every parameter has been read and before any notification or dispatch,
			// so the core checks the message only after the full read.
			core.PostCheckReadMessage(__msg,"");


			// Only when notification is on does the stub build the text below, so the string
			// concatenation costs nothing otherwise.
			if(enableNotifyCallFromStub)
			{
				 // Each argument is turned into text with its ToString and followed by a comma.
				 // For example, p0 = 1500 gives "1500," followed by p1's text and another comma,
				 // so the string always ends in a trailing comma.
				 string stringForNotify="";
				 stringForNotify+= p0+",";
				 stringForNotify+= p1+",";

				 // The id 27308 and the name here must match the ones in both profiling summaries
				 // below; editing one copy alone would report this call under two identities.
				 NotifyCallFromStub((RmiID)(27308), "Send_Arena_ConnectState", stringForNotify);
			}
			if (enableStubProfiling)
			{
				// The before hook runs ahead of the start time being taken, so its own cost is not
				// counted in the elapsed time.
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27308);
				beforeSummary.rmiName = "Send_Arena_ConnectState";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			// Taken even when profiling is off, because the after block needs a start value and
			// the flag is checked again separately there.
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// A false return does not stop processing: the warning is shown and the
			// after-profiling hook still runs.
			if (Send_Arena_ConnectState(remote,rmiContext,p0,p1) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Send_Arena_ConnectState");
			}

			// The flag is read again here rather than cached, so the after hook runs only if
			// profiling is on at this point.
			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27308;
				afterSummary.rmiName = "Send_Arena_ConnectState";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				// Elapsed time is a plain millisecond difference: a start of 1000 and an end of
				// 1004 give 4, and it covers the handler call together with the warning when one
				// is shown.
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27309: two lists, the items used in the boss fight and the
		/// currency deducted on entry, per the parameter notes.
		/// </summary>
		public delegate bool Res_SuccessionItemDelegate(
			HostID remote,
			RmiContext rmiContext ,
			List<ItemData> vUsedItem,/* 보스전에 사용된 아이템들 */
			List<CostData> vCostData);/* 보스 입장시 차감된 재화 */
		/// <summary>
		/// Unpacks call 27309 and hands both lists to Res_SuccessionItem.
		/// </summary>
		private void ProcessReceivedMessage_Res_SuccessionItem(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			// The same context fields are filled as in every other method here, so handlers can
			// rely on all five being set.
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			List<ItemData> p0;
			// Both lists are read through Shared.Marshaler, so how their counts and elements are
			// encoded depends on that code, not on this method.
			Shared.Marshaler.Read(__msg, out p0);
			List<CostData> p1;
			// The cost list is read second; the sender must write the item list first.
			Shared.Marshaler.Read(__msg, out p1);
			// Runs after both lists are read, ahead of the notification and profiling steps.
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 // A List<T> has no custom ToString, so the notify text shows the list's type name
				 // rather than its contents; a null list adds just the comma, because string
				 // concatenation treats null as empty.
				 stringForNotify+= p0+",";
				 stringForNotify+= p1+",";

				 // Id 27309 here, in the before summary and in the after summary must stay equal.
				 NotifyCallFromStub((RmiID)(27309), "Res_SuccessionItem", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27309);
				beforeSummary.rmiName = "Res_SuccessionItem";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// Res_SuccessionItem receives the lists exactly as read; the stub makes no copy of
			// them.
			if (Res_SuccessionItem(remote,rmiContext,p0,p1) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Res_SuccessionItem");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27309;
				afterSummary.rmiName = "Res_SuccessionItem";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				// Milliseconds spent from just after the before hook to just before this line.
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27310, with the same two list parameters as 27309; only the
		/// id and the target member differ.
		/// </summary>
		public delegate bool Res_SuccessionExtraItemDelegate(
			HostID remote,
			RmiContext rmiContext ,
			List<ItemData> vUsedItem,/* 보스전에 사용된 아이템들 */
			List<CostData> vCostData);/* 보스 입장시 차감된 재화 */
		/// <summary>
		/// Unpacks call 27310 and hands both lists to Res_SuccessionExtraItem.
		/// </summary>
		private void ProcessReceivedMessage_Res_SuccessionExtraItem(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			List<ItemData> p0;
			// The wire layout is identical to 27309, but the two are read separately, so changing
			// one layout does not change the other.
			Shared.Marshaler.Read(__msg, out p0);
			List<CostData> p1;
			Shared.Marshaler.Read(__msg, out p1);
			// Runs after both list reads, in the same position as in every other method here.
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 stringForNotify+= p0+",";
				 stringForNotify+= p1+",";

				 // The name string passed here is what notification and profiling report, so it
				 // must match the member that is actually called.
				 NotifyCallFromStub((RmiID)(27310), "Res_SuccessionExtraItem", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27310);
				beforeSummary.rmiName = "Res_SuccessionExtraItem";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// The call goes to Res_SuccessionExtraItem, not Res_SuccessionItem, even though the
			// arguments have the same types.
			if (Res_SuccessionExtraItem(remote,rmiContext,p0,p1) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Res_SuccessionExtraItem");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27310;
				afterSummary.rmiName = "Res_SuccessionExtraItem";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				// The elapsed value uses the start time taken at the line just before the
				// dispatch.
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27311, carrying a whole list of BossEventData.
		/// </summary>
		public delegate bool Res_BossEventsDelegate(
			HostID remote,
			RmiContext rmiContext ,
			List<BossEventData> BossEvents /* 이벤트 아이디 */);
		/// <summary>
		/// Unpacks call 27311; it differs from 27312 in carrying a list instead of one record.
		/// </summary>
		private void ProcessReceivedMessage_Res_BossEvents(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			List<BossEventData> p0;
			// The single parameter is read with Shared.Marshaler's List<BossEventData> overload.
			Shared.Marshaler.Read(__msg, out p0);
			// With one parameter, the check follows directly after that one read.
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 // The list's type name and a trailing comma are the whole notify text here.
				 stringForNotify+= p0+",";

				 NotifyCallFromStub((RmiID)(27311), "Res_BossEvents", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27311);
				beforeSummary.rmiName = "Res_BossEvents";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// Res_BossEvents gets the list as read; an empty list is passed on unchanged, since
			// nothing here checks the count.
			if (Res_BossEvents(remote,rmiContext,p0) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Res_BossEvents");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27311;
				afterSummary.rmiName = "Res_BossEvents";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				// The after hook gets a fresh summary each time, as the existing comment on its
				// creation line notes.
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27312, one BossEventData record.
		/// </summary>
		public delegate bool Send_BossEventDelegate(
			HostID remote,
			RmiContext rmiContext ,
			BossEventData rBossEvent /* 이벤트 아이디 */);
		/// <summary>
		/// Unpacks call 27312 and passes the single record to Send_BossEvent.
		/// </summary>
		private void ProcessReceivedMessage_Send_BossEvent(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			BossEventData p0;
			// The record is read with Shared.Marshaler; its field order on the wire is set by that
			// overload.
			Shared.Marshaler.Read(__msg, out p0);
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 // How the record shows in the notify text depends on its ToString.
				 stringForNotify+= p0+",";

				 NotifyCallFromStub((RmiID)(27312), "Send_BossEvent", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27312);
				beforeSummary.rmiName = "Send_BossEvent";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// Send_BossEvent receives the record as read; the stub does no validation of its
			// contents.
			if (Send_BossEvent(remote,rmiContext,p0) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Send_BossEvent");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27312;
				afterSummary.rmiName = "Send_BossEvent";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27313: a message type and a dice number, both int, per the
		/// parameter notes.
		/// </summary>
		public delegate bool Send_BossEventMsgNotifyDelegate(
			HostID remote,
			RmiContext rmiContext ,
			int nType,/* 메세지 타입 */
			int nNumber);/* 주사위 숫자 */
		/// <summary>
		/// Unpacks call 27313 and passes both ints to Send_BossEventMsgNotify.
		/// </summary>
		private void ProcessReceivedMessage_Send_BossEventMsgNotify(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			int p0;
			// nType is read first. Both parameters are int, so if the sender swapped them nothing
			// would fail; the type and the number would simply arrive exchanged.
			Nettention.Proud.Marshaler.Read(__msg, out p0);
			int p1;
			// nNumber is read second, with the same library int reader.
			Nettention.Proud.Marshaler.Read(__msg, out p1);
			// Runs once both ints have been read.
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 // For example, nType 2 and nNumber 5 give the notify text "2,5,".
				 stringForNotify+= p0+",";
				 stringForNotify+= p1+",";

				 NotifyCallFromStub((RmiID)(27313), "Send_BossEventMsgNotify", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27313);
				beforeSummary.rmiName = "Send_BossEventMsgNotify";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// Send_BossEventMsgNotify receives the two ints with no range check here.
			if (Send_BossEventMsgNotify(remote,rmiContext,p0,p1) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Send_BossEventMsgNotify");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27313;
				afterSummary.rmiName = "Send_BossEventMsgNotify";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27314, one ReConnectionSyncData record.
		/// </summary>
		public delegate bool Send_ReConnectionSuccessfulDelegate(
			HostID remote,
			RmiContext rmiContext ,
			ReConnectionSyncData rData);/* 히어로 */
		/// <summary>
		/// Unpacks call 27314 and passes the record to Send_ReConnectionSuccessful.
		/// </summary>
		private void ProcessReceivedMessage_Send_ReConnectionSuccessful(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			ReConnectionSyncData p0;
			// The record is read with Shared.Marshaler; its wire layout depends on that overload.
			Shared.Marshaler.Read(__msg, out p0);
			// Runs once the record has been read.
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 stringForNotify+= p0+",";

				 NotifyCallFromStub((RmiID)(27314), "Send_ReConnectionSuccessful", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27314);
				beforeSummary.rmiName = "Send_ReConnectionSuccessful";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// Send_ReConnectionSuccessful receives the record as read.
			if (Send_ReConnectionSuccessful(remote,rmiContext,p0) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Send_ReConnectionSuccessful");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27314;
				afterSummary.rmiName = "Send_ReConnectionSuccessful";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27315, carrying one string named as JSON.
		/// </summary>
		public delegate bool Send_InfoOfDynamicChannelZonesDelegate(
			HostID remote,
			RmiContext rmiContext ,
			string strJson);
		/// <summary>
		/// Unpacks call 27315; the string is passed on without being parsed.
		/// </summary>
		private void ProcessReceivedMessage_Send_InfoOfDynamicChannelZones(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			string p0;
			// The string is read with the library marshaler, so its length encoding is the
			// library's own.
			Nettention.Proud.Marshaler.Read(__msg, out p0);
			// The check runs once the string has been read.
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 // The whole string goes into the notify text, so a long payload gives equally
				 // long notification output.
				 stringForNotify+= p0+",";

				 NotifyCallFromStub((RmiID)(27315), "Send_InfoOfDynamicChannelZones", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27315);
				beforeSummary.rmiName = "Send_InfoOfDynamicChannelZones";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// Send_InfoOfDynamicChannelZones receives the raw text; any JSON parsing is left to
			// that member.
			if (Send_InfoOfDynamicChannelZones(remote,rmiContext,p0) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Send_InfoOfDynamicChannelZones");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27315;
				afterSummary.rmiName = "Send_InfoOfDynamicChannelZones";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27316: an object serial number followed by a SyncPrepare
		/// record. The seven hero-sync delegates after it share this shape, with a different record
		/// type each.
		/// </summary>
		public delegate bool Sync_HeroSyncData_PrepareDelegate(
			HostID remote,
			RmiContext rmiContext ,
			int nObjectSN,
			SyncPrepare syncData);
		/// <summary>
		/// Unpacks call 27316 and passes the serial number and record to Sync_HeroSyncData_Prepare.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSyncData_Prepare(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			int p0;
			// In every hero-sync call the int serial number is read first with the library
			// marshaler, and the record second with Shared.Marshaler.
			Nettention.Proud.Marshaler.Read(__msg, out p0);
			SyncPrepare p1;
			Shared.Marshaler.Read(__msg, out p1);
			// Runs after both the serial number and the record have been read.
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 // For example, serial 42 gives notify text beginning "42," and then the record's
				 // text with its own comma.
				 stringForNotify+= p0+",";
				 stringForNotify+= p1+",";

				 NotifyCallFromStub((RmiID)(27316), "Sync_HeroSyncData_Prepare", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27316);
				beforeSummary.rmiName = "Sync_HeroSyncData_Prepare";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// Sync_HeroSyncData_Prepare gets the serial number and record exactly as read.
			if (Sync_HeroSyncData_Prepare(remote,rmiContext,p0,p1) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Sync_HeroSyncData_Prepare");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27316;
				afterSummary.rmiName = "Sync_HeroSyncData_Prepare";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27317, an object serial number and a SyncMoveStart record.
		/// </summary>
		public delegate bool Sync_HeroSyncData_MoveStartDelegate(
			HostID remote,
			RmiContext rmiContext ,
			int nObjectSN,
			SyncMoveStart syncData);
		/// <summary>
		/// Unpacks call 27317 and passes both values to Sync_HeroSyncData_MoveStart.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSyncData_MoveStart(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			int p0;
			Nettention.Proud.Marshaler.Read(__msg, out p0);
			SyncMoveStart p1;
			// The record type must be SyncMoveStart here; reading it with a different sync type's
			// overload would misread the stream.
			Shared.Marshaler.Read(__msg, out p1);
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 stringForNotify+= p0+",";
				 stringForNotify+= p1+",";

				 NotifyCallFromStub((RmiID)(27317), "Sync_HeroSyncData_MoveStart", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27317);
				beforeSummary.rmiName = "Sync_HeroSyncData_MoveStart";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// Receives the values as read, with no check on the serial number.
			if (Sync_HeroSyncData_MoveStart(remote,rmiContext,p0,p1) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Sync_HeroSyncData_MoveStart");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27317;
				afterSummary.rmiName = "Sync_HeroSyncData_MoveStart";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27318, an object serial number and a SyncMove record.
		/// </summary>
		public delegate bool Sync_HeroSyncData_MoveDelegate(
			HostID remote,
			RmiContext rmiContext ,
			int nObjectSN,
			SyncMove syncData);
		/// <summary>
		/// Unpacks call 27318 and passes both values to Sync_HeroSyncData_Move.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSyncData_Move(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			int p0;
			Nettention.Proud.Marshaler.Read(__msg, out p0);
			SyncMove p1;
			// SyncMove is read with its own Shared.Marshaler overload, after the serial number.
			Shared.Marshaler.Read(__msg, out p1);
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 stringForNotify+= p0+",";
				 stringForNotify+= p1+",";

				 NotifyCallFromStub((RmiID)(27318), "Sync_HeroSyncData_Move", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27318);
				beforeSummary.rmiName = "Sync_HeroSyncData_Move";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// Sync_HeroSyncData_Move is called once for each received message.
			if (Sync_HeroSyncData_Move(remote,rmiContext,p0,p1) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Sync_HeroSyncData_Move");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27318;
				afterSummary.rmiName = "Sync_HeroSyncData_Move";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27319, an object serial number and a SyncMoveStop record.
		/// </summary>
		public delegate bool Sync_HeroSyncData_MoveStopDelegate(
			HostID remote,
			RmiContext rmiContext ,
			int nObjectSN,
			SyncMoveStop syncData);
		/// <summary>
		/// Unpacks call 27319 and passes both values to Sync_HeroSyncData_MoveStop.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSyncData_MoveStop(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			int p0;
			Nettention.Proud.Marshaler.Read(__msg, out p0);
			SyncMoveStop p1;
			// SyncMoveStop is read after the serial number, in the same order as every other
			// hero-sync call.
			Shared.Marshaler.Read(__msg, out p1);
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 stringForNotify+= p0+",";
				 stringForNotify+= p1+",";

				 NotifyCallFromStub((RmiID)(27319), "Sync_HeroSyncData_MoveStop", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27319);
				beforeSummary.rmiName = "Sync_HeroSyncData_MoveStop";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// A false return brings the not-implemented warning under this call's name.
			if (Sync_HeroSyncData_MoveStop(remote,rmiContext,p0,p1) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Sync_HeroSyncData_MoveStop");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27319;
				afterSummary.rmiName = "Sync_HeroSyncData_MoveStop";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27320, an object serial number and a SyncJumpStart record.
		/// </summary>
		public delegate bool Sync_HeroSyncData_JumpStartDelegate(
			HostID remote,
			RmiContext rmiContext ,
			int nObjectSN,
			SyncJumpStart syncData);
		/// <summary>
		/// Unpacks call 27320 and passes both values to Sync_HeroSyncData_JumpStart.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSyncData_JumpStart(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			int p0;
			Nettention.Proud.Marshaler.Read(__msg, out p0);
			SyncJumpStart p1;
			// SyncJumpStart is read with its Shared.Marshaler overload after the serial number.
			Shared.Marshaler.Read(__msg, out p1);
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 stringForNotify+= p0+",";
				 stringForNotify+= p1+",";

				 NotifyCallFromStub((RmiID)(27320), "Sync_HeroSyncData_JumpStart", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27320);
				beforeSummary.rmiName = "Sync_HeroSyncData_JumpStart";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// Receives the serial number and record unchanged.
			if (Sync_HeroSyncData_JumpStart(remote,rmiContext,p0,p1) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Sync_HeroSyncData_JumpStart");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27320;
				afterSummary.rmiName = "Sync_HeroSyncData_JumpStart";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27321, an object serial number and a SyncJumpStop record.
		/// </summary>
		public delegate bool Sync_HeroSyncData_JumpStopDelegate(
			HostID remote,
			RmiContext rmiContext ,
			int nObjectSN,
			SyncJumpStop syncData);
		/// <summary>
		/// Unpacks call 27321 and passes both values to Sync_HeroSyncData_JumpStop.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSyncData_JumpStop(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			int p0;
			Nettention.Proud.Marshaler.Read(__msg, out p0);
			SyncJumpStop p1;
			// SyncJumpStop is read second, after the int serial number.
			Shared.Marshaler.Read(__msg, out p1);
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 stringForNotify+= p0+",";
				 stringForNotify+= p1+",";

				 NotifyCallFromStub((RmiID)(27321), "Sync_HeroSyncData_JumpStop", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27321);
				beforeSummary.rmiName = "Sync_HeroSyncData_JumpStop";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// Sync_HeroSyncData_JumpStop is the member called for id 27321.
			if (Sync_HeroSyncData_JumpStop(remote,rmiContext,p0,p1) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Sync_HeroSyncData_JumpStop");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27321;
				afterSummary.rmiName = "Sync_HeroSyncData_JumpStop";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27322, an object serial number and a SyncApproachStart
		/// record.
		/// </summary>
		public delegate bool Sync_HeroSyncData_ApproachStartDelegate(
			HostID remote,
			RmiContext rmiContext ,
			int nObjectSN,
			SyncApproachStart syncData);
		/// <summary>
		/// Unpacks call 27322 and passes both values to Sync_HeroSyncData_ApproachStart.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSyncData_ApproachStart(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			int p0;
			Nettention.Proud.Marshaler.Read(__msg, out p0);
			SyncApproachStart p1;
			// SyncApproachStart is read after the serial number with its Shared.Marshaler
			// overload.
			Shared.Marshaler.Read(__msg, out p1);
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 stringForNotify+= p0+",";
				 stringForNotify+= p1+",";

				 NotifyCallFromStub((RmiID)(27322), "Sync_HeroSyncData_ApproachStart", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27322);
				beforeSummary.rmiName = "Sync_HeroSyncData_ApproachStart";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// Receives the serial number and record as read.
			if (Sync_HeroSyncData_ApproachStart(remote,rmiContext,p0,p1) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Sync_HeroSyncData_ApproachStart");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27322;
				afterSummary.rmiName = "Sync_HeroSyncData_ApproachStart";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

		/// <summary>
		/// Handler signature for call 27323, the highest id in this group: an object serial number
		/// and a SyncApproachConvertDash record.
		/// </summary>
		public delegate bool Sync_HeroSyncData_ApproachConvertDashDelegate(
			HostID remote,
			RmiContext rmiContext ,
			int nObjectSN,
			SyncApproachConvertDash syncData);
		/// <summary>
		/// Unpacks call 27323 and passes both values to Sync_HeroSyncData_ApproachConvertDash.
		/// </summary>
		private void ProcessReceivedMessage_Sync_HeroSyncData_ApproachConvertDash(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
		{
			// Create RmiContext to expose extra information.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			int p0;
			Nettention.Proud.Marshaler.Read(__msg, out p0);
			SyncApproachConvertDash p1;
			// SyncApproachConvertDash is the second and last read, after the serial number.
			Shared.Marshaler.Read(__msg, out p1);
			core.PostCheckReadMessage(__msg,"");


			if(enableNotifyCallFromStub)
			{
				 string stringForNotify="";
				 stringForNotify+= p0+",";
				 stringForNotify+= p1+",";

				 NotifyCallFromStub((RmiID)(27323), "Sync_HeroSyncData_ApproachConvertDash", stringForNotify);
			}
			if (enableStubProfiling)
			{
				BeforeRmiSummary beforeSummary = new BeforeRmiSummary();// Create each time because the handler can store it.
				beforeSummary.rmiID = (RmiID)(27323);
				beforeSummary.rmiName = "Sync_HeroSyncData_ApproachConvertDash";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			long __stubProfilingStartTime = PreciseCurrentTime.GetTimeMs();

			// Receives the serial number and record as read; a false return brings the warning.
			if (Sync_HeroSyncData_ApproachConvertDash(remote,rmiContext,p0,p1) == false )
			{
				// The virtual function should return true generally.
				core.ShowNotImplementedRmiWarning(@"Sync_HeroSyncData_ApproachConvertDash");
			}

			if (enableStubProfiling)
			{
				AfterRmiSummary afterSummary = new AfterRmiSummary();// Create each time because the handler can store it.
				afterSummary.rmiID = (RmiID)27323;
				afterSummary.rmiName = "Sync_HeroSyncData_ApproachConvertDash";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				// The elapsed milliseconds cover this call's handler, together with the warning
				// when one is shown.
				afterSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stubProfilingStartTime;
				AfterRmiInvocation(afterSummary);
			}
		}

	}
}
