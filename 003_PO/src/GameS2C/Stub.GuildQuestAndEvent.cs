/*
 * Decodes fourteen kinds of incoming remote calls for the partial Stub class, which derives from
 * Nettention.Proud.RmiStub. Each call is identified by one of the RmiID constants and handled by a
 * matching ProcessReceivedMessage_ method. Every such method follows the same path. It copies
 * transport details from the ReceivedMessage into a fresh RmiContext, reads the call's arguments
 * from the Message in a fixed order and calls core.PostCheckReadMessage. It can then report the
 * call through NotifyCallFromStub and the profiling hooks, invokes the same-named handler, and
 * warns through core when that handler returns false.
 */
using System.Security.Cryptography;
using System.Collections.Generic;
using Nettention.Proud;
namespace GameS2C
{
	public partial class Stub : Nettention.Proud.RmiStub
	{
		// RMI IDs of Res_TalismanLock ~ Res_GuildActiveEnchantDatas
		const Nettention.Proud.RmiID RmiID_Res_TalismanLock = (Nettention.Proud.RmiID)27581;
		/// <summary>
		/// The fourteen IDs run consecutively from 27581 to 27594, one per ProcessReceivedMessage_
		/// method below. Each method passes its own constant to NotifyCallFromStub and to both
		/// profiling summaries, so an ID changed here changes what those reports carry.
		/// </summary>
		const Nettention.Proud.RmiID RmiID_Res_GetEventPurchaseGoodsCumulate = (Nettention.Proud.RmiID)27582;
		const Nettention.Proud.RmiID RmiID_Send_EventPurchaseGoodsCumulate = (Nettention.Proud.RmiID)27583;
		const Nettention.Proud.RmiID RmiID_Res_GuildQuestList = (Nettention.Proud.RmiID)27584;
		const Nettention.Proud.RmiID RmiID_Send_GuildQuestList = (Nettention.Proud.RmiID)27585;
		const Nettention.Proud.RmiID RmiID_Res_GuildQuestRegist = (Nettention.Proud.RmiID)27586;
		const Nettention.Proud.RmiID RmiID_Res_GuildQuestRetrieve = (Nettention.Proud.RmiID)27587;
		const Nettention.Proud.RmiID RmiID_Res_GuildQuestCancel = (Nettention.Proud.RmiID)27588;
		const Nettention.Proud.RmiID RmiID_Send_GuildQuest_Message = (Nettention.Proud.RmiID)27589;
		const Nettention.Proud.RmiID RmiID_Send_GuildQuest_UpdateCostNItemDatas = (Nettention.Proud.RmiID)27590;
		const Nettention.Proud.RmiID RmiID_Res_GuildQuestPointDistributeChange = (Nettention.Proud.RmiID)27591;
		const Nettention.Proud.RmiID RmiID_Res_JumpingEvent = (Nettention.Proud.RmiID)27592;
		const Nettention.Proud.RmiID RmiID_Res_GetEventJumpingInfo = (Nettention.Proud.RmiID)27593;
		const Nettention.Proud.RmiID RmiID_Res_GuildActiveEnchantDatas = (Nettention.Proud.RmiID)27594;


		/// <summary>
		/// Decodes a Res_TalismanLock call, which carries a Shared.TalismanMessage followed by a
		/// list of Shared.TalismanData, and passes both to the Res_TalismanLock handler. Every
		/// method in this class uses the same layout, so the notes on its steps here apply to the
		/// other thirteen as well.
		/// </summary>
		void ProcessReceivedMessage_Res_TalismanLock(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			// A new context is built for each message, so nothing from one call carries over into
			// the next. Its five fields are copied from pa: the sending host ID, the relayed flag,
			// encryption and compression modes, plus the hostTag passed in.
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.TalismanMessage __info;
			// Arguments are read from __msg one after another in the order the sender wrote them.
			// Swapping two reads, or reading a different type, would hand every later read the
			// wrong bytes. Game types and lists are read through Shared.Marshaler, and plain
			// numbers and flags through Nettention.Proud.Marshaler.
			Shared.Marshaler.Read(__msg,out __info);
			 System.Collections.Generic.List<Shared.TalismanData> _talismanOnGrid;
			Shared.Marshaler.Read(__msg,out _talismanOnGrid);
			// This comes after the last read, so it sees the message once every argument has been
			// taken from it. Any argument added to this call must be read above this line, in the
			// sender's order.
			core.PostCheckReadMessage(__msg,"");

			// Declared here but set only just before the handler call. It is read solely inside
			// the second profiling block, which always runs after that assignment.
			long __stub_begin_time;
			// The argument text is built only when call notification is switched on, so the
			// ToString calls cost nothing otherwise. Every argument is followed by a comma, the
			// last one included. For instance, an int argument 3 and a bool argument true become
			// "3,True,".
			if(enableNotifyCallFromStub)
			{
				string args="";
				args+=__info.ToString()+",";
				// For a List<T>, ToString returns the type name, so the text shows which kind of
				// list arrived but not its elements.
				args+=_talismanOnGrid.ToString()+",";
				NotifyCallFromStub(RmiID_Res_TalismanLock,"Res_TalismanLock",args);
			}
			// The before-summary takes its hostID from the remote parameter, while the context's
			// sentFrom comes from pa.RemoteHostID. The rmiName string has to match the handler
			// name for the two summaries of one call to read alike.
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary beforeSummary=new Nettention.Proud.BeforeRmiSummary();
				beforeSummary.rmiID = RmiID_Res_TalismanLock;
				beforeSummary.rmiName = "Res_TalismanLock";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			// The clock starts after BeforeRmiInvocation returns, so the time spent in that hook
			// is left out of elapsedTime.
			__stub_begin_time=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives the remote host, the new context and the decoded arguments in
			// read order. When it returns false, core.ShowNotImplementedRmiWarning is called with
			// the handler's name; the call is not retried or passed on anywhere else.
			if(!Res_TalismanLock(remote,rmiContext , __info,_talismanOnGrid))
			{
				core.ShowNotImplementedRmiWarning(@"Res_TalismanLock");
			}
			// elapsedTime is in milliseconds and covers the handler and any warning. For example,
			// a start at 1000 and an end at 1012 give 12. It is sent only when profiling is on at
			// this point; if the flag changes during the handler, a before-summary may have no
			// matching after-summary.
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterSummary=new Nettention.Proud.AfterRmiSummary();
				afterSummary.rmiID = RmiID_Res_TalismanLock;
				afterSummary.rmiName = "Res_TalismanLock";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_begin_time;
				AfterRmiInvocation(afterSummary);
			}
		}


		/// <summary>
		/// Decodes a Res_GetEventPurchaseGoodsCumulate call in three parts: a Shared.Error_Event
		/// result, an int slot number and a list of Shared.PurchaseGoodsCumulate. They are passed
		/// to the handler in that order.
		/// </summary>
		void ProcessReceivedMessage_Res_GetEventPurchaseGoodsCumulate(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.Error_Event _result;
			// The result comes first on the wire, ahead of the slot number and the list, and the
			// reads must keep that position.
			Shared.Marshaler.Read(__msg,out _result);
			int _slotNum;
			Nettention.Proud.Marshaler.Read(__msg,out _slotNum);
			 System.Collections.Generic.List<Shared.PurchaseGoodsCumulate> _purchaseGoodsCumulates;
			Shared.Marshaler.Read(__msg,out _purchaseGoodsCumulates);
			core.PostCheckReadMessage(__msg,"");

			long __stub_begin_time;
			if(enableNotifyCallFromStub)
			{
				string args="";
				args+=_result.ToString()+",";
				args+=_slotNum.ToString()+",";
				// As with the other lists, only the list's type name ends up in the notification
				// text.
				args+=_purchaseGoodsCumulates.ToString()+",";
				NotifyCallFromStub(RmiID_Res_GetEventPurchaseGoodsCumulate,"Res_GetEventPurchaseGoodsCumulate",args);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary beforeSummary=new Nettention.Proud.BeforeRmiSummary();
				beforeSummary.rmiID = RmiID_Res_GetEventPurchaseGoodsCumulate;
				beforeSummary.rmiName = "Res_GetEventPurchaseGoodsCumulate";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			__stub_begin_time=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Handler arguments follow the wire order: result, slot number, then the list.
			if(!Res_GetEventPurchaseGoodsCumulate(remote,rmiContext , _result,_slotNum,_purchaseGoodsCumulates))
			{
				core.ShowNotImplementedRmiWarning(@"Res_GetEventPurchaseGoodsCumulate");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterSummary=new Nettention.Proud.AfterRmiSummary();
				afterSummary.rmiID = RmiID_Res_GetEventPurchaseGoodsCumulate;
				afterSummary.rmiName = "Res_GetEventPurchaseGoodsCumulate";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_begin_time;
				AfterRmiInvocation(afterSummary);
			}
		}


		/// <summary>
		/// Decodes Send_EventPurchaseGoodsCumulate, which carries an int event index, a list of
		/// Shared.PurchaseGoodsCumulate and a list of int. It shares the list type with
		/// Res_GetEventPurchaseGoodsCumulate but has its own leading field and a second list.
		/// </summary>
		void ProcessReceivedMessage_Send_EventPurchaseGoodsCumulate(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int _eventIndex;
			Nettention.Proud.Marshaler.Read(__msg,out _eventIndex);
			 System.Collections.Generic.List<Shared.PurchaseGoodsCumulate> _purchaseGoodsCumulates;
			Shared.Marshaler.Read(__msg,out _purchaseGoodsCumulates);
			 System.Collections.Generic.List<int> _cumulateLv;
			// The int list is read through Shared.Marshaler, like the other list arguments, even
			// though its elements are a plain type.
			Shared.Marshaler.Read(__msg,out _cumulateLv);
			core.PostCheckReadMessage(__msg,"");

			long __stub_begin_time;
			if(enableNotifyCallFromStub)
			{
				string args="";
				args+=_eventIndex.ToString()+",";
				args+=_purchaseGoodsCumulates.ToString()+",";
				args+=_cumulateLv.ToString()+",";
				NotifyCallFromStub(RmiID_Send_EventPurchaseGoodsCumulate,"Send_EventPurchaseGoodsCumulate",args);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary beforeSummary=new Nettention.Proud.BeforeRmiSummary();
				beforeSummary.rmiID = RmiID_Send_EventPurchaseGoodsCumulate;
				beforeSummary.rmiName = "Send_EventPurchaseGoodsCumulate";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			__stub_begin_time=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The two lists reach the handler in wire order. Nothing here checks that they have
			// the same length.
			if(!Send_EventPurchaseGoodsCumulate(remote,rmiContext , _eventIndex,_purchaseGoodsCumulates,_cumulateLv))
			{
				core.ShowNotImplementedRmiWarning(@"Send_EventPurchaseGoodsCumulate");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterSummary=new Nettention.Proud.AfterRmiSummary();
				afterSummary.rmiID = RmiID_Send_EventPurchaseGoodsCumulate;
				afterSummary.rmiName = "Send_EventPurchaseGoodsCumulate";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_begin_time;
				AfterRmiInvocation(afterSummary);
			}
		}


		/// <summary>
		/// Decodes Res_GuildQuestList. It carries five arguments: a list of Shared.GuildQuestData,
		/// an int, a byte, another int and another byte. Send_GuildQuestList below reads exactly
		/// the same layout, so a change to one of the two layouts does not carry over to the other.
		/// </summary>
		void ProcessReceivedMessage_Res_GuildQuestList(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			 System.Collections.Generic.List<Shared.GuildQuestData> _guildQuestDataList;
			Shared.Marshaler.Read(__msg,out _guildQuestDataList);
			int _guildPersonalPoint;
			Nettention.Proud.Marshaler.Read(__msg,out _guildPersonalPoint);
			byte _done;
			// A byte holds 0 to 255, and its ToString in the notification text gives a decimal
			// number such as "1". The same applies to the second byte below.
			Nettention.Proud.Marshaler.Read(__msg,out _done);
			int _ictTotalPoint;
			Nettention.Proud.Marshaler.Read(__msg,out _ictTotalPoint);
			byte _ictDone;
			Nettention.Proud.Marshaler.Read(__msg,out _ictDone);
			core.PostCheckReadMessage(__msg,"");

			long __stub_begin_time;
			if(enableNotifyCallFromStub)
			{
				string args="";
				args+=_guildQuestDataList.ToString()+",";
				args+=_guildPersonalPoint.ToString()+",";
				args+=_done.ToString()+",";
				args+=_ictTotalPoint.ToString()+",";
				args+=_ictDone.ToString()+",";
				NotifyCallFromStub(RmiID_Res_GuildQuestList,"Res_GuildQuestList",args);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary beforeSummary=new Nettention.Proud.BeforeRmiSummary();
				beforeSummary.rmiID = RmiID_Res_GuildQuestList;
				beforeSummary.rmiName = "Res_GuildQuestList";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			__stub_begin_time=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// All five values go to the handler in wire order. The method does not read or change
			// the two byte flags itself.
			if(!Res_GuildQuestList(remote,rmiContext , _guildQuestDataList,_guildPersonalPoint,_done,_ictTotalPoint,_ictDone))
			{
				core.ShowNotImplementedRmiWarning(@"Res_GuildQuestList");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterSummary=new Nettention.Proud.AfterRmiSummary();
				afterSummary.rmiID = RmiID_Res_GuildQuestList;
				afterSummary.rmiName = "Res_GuildQuestList";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_begin_time;
				AfterRmiInvocation(afterSummary);
			}
		}


		/// <summary>
		/// Decodes Send_GuildQuestList with the same five-argument layout as Res_GuildQuestList.
		/// Only its RmiID constant, its name strings and its handler are different.
		/// </summary>
		void ProcessReceivedMessage_Send_GuildQuestList(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			 System.Collections.Generic.List<Shared.GuildQuestData> _guildQuestDataList;
			Shared.Marshaler.Read(__msg,out _guildQuestDataList);
			int _guildPersonalPoint;
			Nettention.Proud.Marshaler.Read(__msg,out _guildPersonalPoint);
			byte _done;
			Nettention.Proud.Marshaler.Read(__msg,out _done);
			int _ictTotalPoint;
			Nettention.Proud.Marshaler.Read(__msg,out _ictTotalPoint);
			byte _ictDone;
			Nettention.Proud.Marshaler.Read(__msg,out _ictDone);
			core.PostCheckReadMessage(__msg,"");

			long __stub_begin_time;
			if(enableNotifyCallFromStub)
			{
				string args="";
				args+=_guildQuestDataList.ToString()+",";
				args+=_guildPersonalPoint.ToString()+",";
				args+=_done.ToString()+",";
				args+=_ictTotalPoint.ToString()+",";
				args+=_ictDone.ToString()+",";
				NotifyCallFromStub(RmiID_Send_GuildQuestList,"Send_GuildQuestList",args);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary beforeSummary=new Nettention.Proud.BeforeRmiSummary();
				beforeSummary.rmiID = RmiID_Send_GuildQuestList;
				beforeSummary.rmiName = "Send_GuildQuestList";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			__stub_begin_time=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// Passes the five values in the same order as Res_GuildQuestList. A handler that deals
			// with both calls can therefore treat the argument lists alike.
			if(!Send_GuildQuestList(remote,rmiContext , _guildQuestDataList,_guildPersonalPoint,_done,_ictTotalPoint,_ictDone))
			{
				core.ShowNotImplementedRmiWarning(@"Send_GuildQuestList");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterSummary=new Nettention.Proud.AfterRmiSummary();
				afterSummary.rmiID = RmiID_Send_GuildQuestList;
				afterSummary.rmiName = "Send_GuildQuestList";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_begin_time;
				AfterRmiInvocation(afterSummary);
			}
		}


		/// <summary>
		/// Decodes Res_GuildQuestRegist. It carries a Shared.GuildQuestMessage, an int assign
		/// value, a list of Shared.GuildQuestData and an int quest time, in that order.
		/// </summary>
		void ProcessReceivedMessage_Res_GuildQuestRegist(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.GuildQuestMessage __info;
			Shared.Marshaler.Read(__msg,out __info);
			int _assign;
			Nettention.Proud.Marshaler.Read(__msg,out _assign);
			 System.Collections.Generic.List<Shared.GuildQuestData> _guildQuestDataList;
			Shared.Marshaler.Read(__msg,out _guildQuestDataList);
			int _quest_time;
			// _quest_time is read as a plain int. No unit or range is checked here, and the
			// handler receives it as it arrives.
			Nettention.Proud.Marshaler.Read(__msg,out _quest_time);
			core.PostCheckReadMessage(__msg,"");

			long __stub_begin_time;
			if(enableNotifyCallFromStub)
			{
				string args="";
				args+=__info.ToString()+",";
				args+=_assign.ToString()+",";
				args+=_guildQuestDataList.ToString()+",";
				args+=_quest_time.ToString()+",";
				NotifyCallFromStub(RmiID_Res_GuildQuestRegist,"Res_GuildQuestRegist",args);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary beforeSummary=new Nettention.Proud.BeforeRmiSummary();
				beforeSummary.rmiID = RmiID_Res_GuildQuestRegist;
				beforeSummary.rmiName = "Res_GuildQuestRegist";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			__stub_begin_time=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The four arguments reach the handler in the order they were read, with the message
			// first.
			if(!Res_GuildQuestRegist(remote,rmiContext , __info,_assign,_guildQuestDataList,_quest_time))
			{
				core.ShowNotImplementedRmiWarning(@"Res_GuildQuestRegist");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterSummary=new Nettention.Proud.AfterRmiSummary();
				afterSummary.rmiID = RmiID_Res_GuildQuestRegist;
				afterSummary.rmiName = "Res_GuildQuestRegist";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_begin_time;
				AfterRmiInvocation(afterSummary);
			}
		}


		/// <summary>
		/// Decodes Res_GuildQuestRetrieve, which carries a Shared.GuildQuestMessage, a list of
		/// Shared.GuildQuestData and an int slot. Res_GuildQuestCancel below reads the same layout.
		/// </summary>
		void ProcessReceivedMessage_Res_GuildQuestRetrieve(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.GuildQuestMessage __info;
			Shared.Marshaler.Read(__msg,out __info);
			 System.Collections.Generic.List<Shared.GuildQuestData> _guildQuestDataList;
			Shared.Marshaler.Read(__msg,out _guildQuestDataList);
			int _slot;
			// The slot is the last field read. It is not checked against the list's count, so any
			// int value reaches the handler.
			Nettention.Proud.Marshaler.Read(__msg,out _slot);
			core.PostCheckReadMessage(__msg,"");

			long __stub_begin_time;
			if(enableNotifyCallFromStub)
			{
				string args="";
				args+=__info.ToString()+",";
				args+=_guildQuestDataList.ToString()+",";
				args+=_slot.ToString()+",";
				NotifyCallFromStub(RmiID_Res_GuildQuestRetrieve,"Res_GuildQuestRetrieve",args);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary beforeSummary=new Nettention.Proud.BeforeRmiSummary();
				beforeSummary.rmiID = RmiID_Res_GuildQuestRetrieve;
				beforeSummary.rmiName = "Res_GuildQuestRetrieve";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			__stub_begin_time=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The arguments are passed in wire order: message, quest list, slot.
			if(!Res_GuildQuestRetrieve(remote,rmiContext , __info,_guildQuestDataList,_slot))
			{
				core.ShowNotImplementedRmiWarning(@"Res_GuildQuestRetrieve");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterSummary=new Nettention.Proud.AfterRmiSummary();
				afterSummary.rmiID = RmiID_Res_GuildQuestRetrieve;
				afterSummary.rmiName = "Res_GuildQuestRetrieve";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_begin_time;
				AfterRmiInvocation(afterSummary);
			}
		}


		/// <summary>
		/// Decodes Res_GuildQuestCancel using the same message, list and slot layout as
		/// Res_GuildQuestRetrieve, under its own ID and handler.
		/// </summary>
		void ProcessReceivedMessage_Res_GuildQuestCancel(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.GuildQuestMessage __info;
			Shared.Marshaler.Read(__msg,out __info);
			 System.Collections.Generic.List<Shared.GuildQuestData> _guildQuestDataList;
			Shared.Marshaler.Read(__msg,out _guildQuestDataList);
			int _slot;
			Nettention.Proud.Marshaler.Read(__msg,out _slot);
			core.PostCheckReadMessage(__msg,"");

			long __stub_begin_time;
			if(enableNotifyCallFromStub)
			{
				string args="";
				args+=__info.ToString()+",";
				args+=_guildQuestDataList.ToString()+",";
				args+=_slot.ToString()+",";
				NotifyCallFromStub(RmiID_Res_GuildQuestCancel,"Res_GuildQuestCancel",args);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary beforeSummary=new Nettention.Proud.BeforeRmiSummary();
				beforeSummary.rmiID = RmiID_Res_GuildQuestCancel;
				beforeSummary.rmiName = "Res_GuildQuestCancel";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			__stub_begin_time=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler gets the same three kinds of values as Res_GuildQuestRetrieve, in the
			// same order.
			if(!Res_GuildQuestCancel(remote,rmiContext , __info,_guildQuestDataList,_slot))
			{
				core.ShowNotImplementedRmiWarning(@"Res_GuildQuestCancel");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterSummary=new Nettention.Proud.AfterRmiSummary();
				afterSummary.rmiID = RmiID_Res_GuildQuestCancel;
				afterSummary.rmiName = "Res_GuildQuestCancel";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_begin_time;
				AfterRmiInvocation(afterSummary);
			}
		}


		/// <summary>
		/// Decodes Send_GuildQuest_Message, which carries a Shared.GuildQuestMessage and an int
		/// quest index. It is the smallest payload among the guild quest calls here.
		/// </summary>
		void ProcessReceivedMessage_Send_GuildQuest_Message(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.GuildQuestMessage __info;
			Shared.Marshaler.Read(__msg,out __info);
			int _questIndex;
			Nettention.Proud.Marshaler.Read(__msg,out _questIndex);
			core.PostCheckReadMessage(__msg,"");

			long __stub_begin_time;
			if(enableNotifyCallFromStub)
			{
				string args="";
				args+=__info.ToString()+",";
				args+=_questIndex.ToString()+",";
				NotifyCallFromStub(RmiID_Send_GuildQuest_Message,"Send_GuildQuest_Message",args);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary beforeSummary=new Nettention.Proud.BeforeRmiSummary();
				beforeSummary.rmiID = RmiID_Send_GuildQuest_Message;
				beforeSummary.rmiName = "Send_GuildQuest_Message";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			__stub_begin_time=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The quest index reaches the handler exactly as read, with no check on its range.
			if(!Send_GuildQuest_Message(remote,rmiContext , __info,_questIndex))
			{
				core.ShowNotImplementedRmiWarning(@"Send_GuildQuest_Message");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterSummary=new Nettention.Proud.AfterRmiSummary();
				afterSummary.rmiID = RmiID_Send_GuildQuest_Message;
				afterSummary.rmiName = "Send_GuildQuest_Message";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_begin_time;
				AfterRmiInvocation(afterSummary);
			}
		}


		/// <summary>
		/// Decodes Send_GuildQuest_UpdateCostNItemDatas. It carries a list of Shared.CostData, a
		/// list of Shared.ItemData, an int point and an int quest type, in that order.
		/// </summary>
		void ProcessReceivedMessage_Send_GuildQuest_UpdateCostNItemDatas(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			 System.Collections.Generic.List<Shared.CostData> _costDatas;
			Shared.Marshaler.Read(__msg,out _costDatas);
			 System.Collections.Generic.List<Shared.ItemData> _itemDatas;
			// Both lists must be read before the two ints, because that is the order they follow
			// on the wire.
			Shared.Marshaler.Read(__msg,out _itemDatas);
			int _point;
			Nettention.Proud.Marshaler.Read(__msg,out _point);
			int _questType;
			Nettention.Proud.Marshaler.Read(__msg,out _questType);
			core.PostCheckReadMessage(__msg,"");

			long __stub_begin_time;
			if(enableNotifyCallFromStub)
			{
				string args="";
				args+=_costDatas.ToString()+",";
				args+=_itemDatas.ToString()+",";
				args+=_point.ToString()+",";
				args+=_questType.ToString()+",";
				NotifyCallFromStub(RmiID_Send_GuildQuest_UpdateCostNItemDatas,"Send_GuildQuest_UpdateCostNItemDatas",args);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary beforeSummary=new Nettention.Proud.BeforeRmiSummary();
				beforeSummary.rmiID = RmiID_Send_GuildQuest_UpdateCostNItemDatas;
				beforeSummary.rmiName = "Send_GuildQuest_UpdateCostNItemDatas";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			__stub_begin_time=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The handler receives both lists and then the point and quest type. Nothing here ties
			// the two lists' lengths to each other.
			if(!Send_GuildQuest_UpdateCostNItemDatas(remote,rmiContext , _costDatas,_itemDatas,_point,_questType))
			{
				core.ShowNotImplementedRmiWarning(@"Send_GuildQuest_UpdateCostNItemDatas");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterSummary=new Nettention.Proud.AfterRmiSummary();
				afterSummary.rmiID = RmiID_Send_GuildQuest_UpdateCostNItemDatas;
				afterSummary.rmiName = "Send_GuildQuest_UpdateCostNItemDatas";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_begin_time;
				AfterRmiInvocation(afterSummary);
			}
		}


		/// <summary>
		/// Decodes Res_GuildQuestPointDistributeChange, which carries a Shared.GuildQuestMessage
		/// followed by a byte point.
		/// </summary>
		void ProcessReceivedMessage_Res_GuildQuestPointDistributeChange(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.GuildQuestMessage __info;
			Shared.Marshaler.Read(__msg,out __info);
			// The point is a single byte here, so only values from 0 to 255 can arrive. In
			// Send_GuildQuest_UpdateCostNItemDatas, by contrast, the point is an int.
			byte _point;
			Nettention.Proud.Marshaler.Read(__msg,out _point);
			core.PostCheckReadMessage(__msg,"");

			long __stub_begin_time;
			if(enableNotifyCallFromStub)
			{
				string args="";
				args+=__info.ToString()+",";
				args+=_point.ToString()+",";
				NotifyCallFromStub(RmiID_Res_GuildQuestPointDistributeChange,"Res_GuildQuestPointDistributeChange",args);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary beforeSummary=new Nettention.Proud.BeforeRmiSummary();
				beforeSummary.rmiID = RmiID_Res_GuildQuestPointDistributeChange;
				beforeSummary.rmiName = "Res_GuildQuestPointDistributeChange";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			__stub_begin_time=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The byte is handed on unchanged; it is not widened or scaled before the handler sees
			// it.
			if(!Res_GuildQuestPointDistributeChange(remote,rmiContext , __info,_point))
			{
				core.ShowNotImplementedRmiWarning(@"Res_GuildQuestPointDistributeChange");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterSummary=new Nettention.Proud.AfterRmiSummary();
				afterSummary.rmiID = RmiID_Res_GuildQuestPointDistributeChange;
				afterSummary.rmiName = "Res_GuildQuestPointDistributeChange";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_begin_time;
				AfterRmiInvocation(afterSummary);
			}
		}


		/// <summary>
		/// Decodes Res_JumpingEvent, which carries a Shared.JumpingEventMessage and a bool
		/// completion flag.
		/// </summary>
		void ProcessReceivedMessage_Res_JumpingEvent(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.JumpingEventMessage __info;
			Shared.Marshaler.Read(__msg,out __info);
			bool _isComplete;
			// The bool is read through Nettention.Proud.Marshaler. In the notification text it
			// appears as "True" or "False", the standard bool ToString form.
			Nettention.Proud.Marshaler.Read(__msg,out _isComplete);
			core.PostCheckReadMessage(__msg,"");

			long __stub_begin_time;
			if(enableNotifyCallFromStub)
			{
				string args="";
				args+=__info.ToString()+",";
				args+=_isComplete.ToString()+",";
				NotifyCallFromStub(RmiID_Res_JumpingEvent,"Res_JumpingEvent",args);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary beforeSummary=new Nettention.Proud.BeforeRmiSummary();
				beforeSummary.rmiID = RmiID_Res_JumpingEvent;
				beforeSummary.rmiName = "Res_JumpingEvent";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			__stub_begin_time=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// The message and the flag go to the handler in wire order.
			if(!Res_JumpingEvent(remote,rmiContext , __info,_isComplete))
			{
				core.ShowNotImplementedRmiWarning(@"Res_JumpingEvent");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterSummary=new Nettention.Proud.AfterRmiSummary();
				afterSummary.rmiID = RmiID_Res_JumpingEvent;
				afterSummary.rmiName = "Res_JumpingEvent";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_begin_time;
				AfterRmiInvocation(afterSummary);
			}
		}


		/// <summary>
		/// Decodes Res_GetEventJumpingInfo, which carries a Shared.Error_Event and a bool. The
		/// Error_Event type is shared with Res_GetEventPurchaseGoodsCumulate.
		/// </summary>
		void ProcessReceivedMessage_Res_GetEventJumpingInfo(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.Error_Event _Error;
			Shared.Marshaler.Read(__msg,out _Error);
			bool _isFail;
			// Both values are passed on as read. This method draws no link between the error value
			// and the bool.
			Nettention.Proud.Marshaler.Read(__msg,out _isFail);
			core.PostCheckReadMessage(__msg,"");

			long __stub_begin_time;
			if(enableNotifyCallFromStub)
			{
				string args="";
				args+=_Error.ToString()+",";
				args+=_isFail.ToString()+",";
				NotifyCallFromStub(RmiID_Res_GetEventJumpingInfo,"Res_GetEventJumpingInfo",args);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary beforeSummary=new Nettention.Proud.BeforeRmiSummary();
				beforeSummary.rmiID = RmiID_Res_GetEventJumpingInfo;
				beforeSummary.rmiName = "Res_GetEventJumpingInfo";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			__stub_begin_time=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			if(!Res_GetEventJumpingInfo(remote,rmiContext , _Error,_isFail))
			{
				core.ShowNotImplementedRmiWarning(@"Res_GetEventJumpingInfo");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterSummary=new Nettention.Proud.AfterRmiSummary();
				afterSummary.rmiID = RmiID_Res_GetEventJumpingInfo;
				afterSummary.rmiName = "Res_GetEventJumpingInfo";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_begin_time;
				AfterRmiInvocation(afterSummary);
			}
		}


		/// <summary>
		/// Decodes Res_GuildActiveEnchantDatas, which carries a Shared.GuildActiveEnchantMessage,
		/// an int enchant level and a list of Shared.GuildActiveEnchantData.
		/// </summary>
		void ProcessReceivedMessage_Res_GuildActiveEnchantDatas(Nettention.Proud.Message __msg,Nettention.Proud.ReceivedMessage pa,object hostTag,Nettention.Proud.HostID remote)
		{
			Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			Shared.GuildActiveEnchantMessage _guildActiveEnchantMessage;
			Shared.Marshaler.Read(__msg,out _guildActiveEnchantMessage);
			int _enchantLevel;
			// The enchant level sits between the message and the list on the wire, so it has to be
			// read in that middle position.
			Nettention.Proud.Marshaler.Read(__msg,out _enchantLevel);
			 System.Collections.Generic.List<Shared.GuildActiveEnchantData> _guildActiveEnchantList;
			Shared.Marshaler.Read(__msg,out _guildActiveEnchantList);
			core.PostCheckReadMessage(__msg,"");

			long __stub_begin_time;
			if(enableNotifyCallFromStub)
			{
				string args="";
				args+=_guildActiveEnchantMessage.ToString()+",";
				args+=_enchantLevel.ToString()+",";
				args+=_guildActiveEnchantList.ToString()+",";
				NotifyCallFromStub(RmiID_Res_GuildActiveEnchantDatas,"Res_GuildActiveEnchantDatas",args);
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary beforeSummary=new Nettention.Proud.BeforeRmiSummary();
				beforeSummary.rmiID = RmiID_Res_GuildActiveEnchantDatas;
				beforeSummary.rmiName = "Res_GuildActiveEnchantDatas";
				beforeSummary.hostID = remote;
				beforeSummary.hostTag = hostTag;
				BeforeRmiInvocation(beforeSummary);
			}
			__stub_begin_time=Nettention.Proud.PreciseCurrentTime.GetTimeMs();
			// This is the last handler in this part of the class. As in every method here, a false
			// return leads only to core's warning; the profiling after-summary is still recorded
			// when profiling is on.
			if(!Res_GuildActiveEnchantDatas(remote,rmiContext , _guildActiveEnchantMessage,_enchantLevel,_guildActiveEnchantList))
			{
				core.ShowNotImplementedRmiWarning(@"Res_GuildActiveEnchantDatas");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary afterSummary=new Nettention.Proud.AfterRmiSummary();
				afterSummary.rmiID = RmiID_Res_GuildActiveEnchantDatas;
				afterSummary.rmiName = "Res_GuildActiveEnchantDatas";
				afterSummary.hostID = remote;
				afterSummary.hostTag = hostTag;
				afterSummary.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__stub_begin_time;
				AfterRmiInvocation(afterSummary);
			}
		}


	};
}
