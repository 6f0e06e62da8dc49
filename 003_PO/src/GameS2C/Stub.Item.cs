/*
 * Unpacks sixteen server-to-client remote calls about occupation bombs, cheat replies, costs and
 * item operations, each in its own private method that takes one received message plus the
 * sender's host id and tag. Every method follows the same path: it builds a fresh RmiContext from
 * the received-packet info, reads that call's arguments from the message in a fixed order, calls
 * core.PostCheckReadMessage, and then calls the bool-returning member with the same name as the
 * call, passing the remote id, the context and the arguments. The shared switches
 * enableNotifyCallFromStub and enableStubProfiling decide whether each call is also reported as a
 * text line and timed with before and after summaries. The RMI ids run without gaps from 27063 to
 * 27078, one per method in file order, and each method repeats its id in three places and its name
 * string in five.
 */
using System.Collections.Generic;
using Nettention.Proud;
using GameS2C;

namespace GameS2C
{	
	public partial class Stub : Nettention.Proud.RmiStub
	{
		/// <summary>
		/// Handles the occupation bomb call, whose payload is three ints followed by a
		/// UnityEngine.Vector3. The ints go through the Proud marshaler and the vector goes through
		/// Shared.Marshaler, so both marshalers must agree with the sender on this layout.
		/// </summary>
		void ProcessReceivedMessage_Send_Occupy_BombAttack(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    // A new context is built on every call, so no per-message state carries over between
		    // calls. It copies the sender id, the relay flag, the caller's hostTag and the
		    // encryption and compression modes from pa, so the handler can see how this message
		    // arrived.
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			// The reads consume the message in sequence, so this order is the wire order:
			// occupierCode, teamCode, roundNumber, then pos. The three ints share a type, so
			// swapping two of these reads would still compile but would silently hand the handler
			// the wrong values.
			int occupierCode;
			Nettention.Proud.Marshaler.Read(__msg, out occupierCode);
			int teamCode;
			Nettention.Proud.Marshaler.Read(__msg, out teamCode);
			int roundNumber;
			Nettention.Proud.Marshaler.Read(__msg, out roundNumber);
			UnityEngine.Vector3 pos;
			Shared.Marshaler.Read(__msg, out pos);
		    // Runs after the last argument is read and before any notification, profiling or
		    // handler call. Its name string matches the one used in the other four places in this
		    // method.
		    core.PostCheckReadMessage(__msg, "S2C.Occupy_BombAttack");
			if(enableNotifyCallFromStub)
			{
				// Each value is appended with a trailing comma. For example, occupierCode 3,
				// teamCode 1 and roundNumber 2 give "3,1,2," followed by the vector's own text and
				// one final comma.
				string strBuf = "";
				strBuf = strBuf + occupierCode + ",";
				strBuf = strBuf + teamCode + ",";
				strBuf = strBuf + roundNumber + ",";
				strBuf = strBuf + pos + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27063, "S2C.Occupy_BombAttack", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				// The before-summary is built only when profiling is on and carries the same id
				// and name that the notification used.
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27063; // {0x000069b7}
				__info.rmiName = "S2C.Occupy_BombAttack";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			// The start time is taken whether or not profiling is enabled, but it is read again
			// only inside the after-summary block.
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // A false return from the handler only triggers the warning; it does not stop the
		    // after-summary. The warning runs before the end time is taken, so any time it costs
		    // counts in elapsedTime.
		    if( !Send_Occupy_BombAttack(remote, rmiContext			,occupierCode, teamCode, roundNumber, pos) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Occupy_BombAttack");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27063; // {0x000069b7}
				__info.rmiName = "S2C.Occupy_BombAttack";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				// The elapsed value is a plain millisecond difference. A start of 1000 and an end
				// of 1004 report 4, and a handler that finishes within the same millisecond
				// reports 0.
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// Handles the cheat-command reply, whose whole payload is one Shared.ErrorResult read
		/// through Shared.Marshaler.
		/// </summary>
		void ProcessReceivedMessage_Cheat_ResCheatCommand(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			Shared.ErrorResult command;
			Shared.Marshaler.Read(__msg, out command);
		    core.PostCheckReadMessage(__msg, "S2C.Cheat_ResCheatCommand");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				// The value enters the text through its own string conversion, so the notification
				// shows whatever ErrorResult produces for it.
				strBuf = strBuf + command + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27064, "S2C.Cheat_ResCheatCommand", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27064; // {0x000069b8}
				__info.rmiName = "S2C.Cheat_ResCheatCommand";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // The handler receives the result exactly as read; this method does not inspect it.
		    if( !Cheat_ResCheatCommand(remote, rmiContext			,command) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Cheat_ResCheatCommand");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27064; // {0x000069b8}
				__info.rmiName = "S2C.Cheat_ResCheatCommand";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// Reads a currency int through the Proud marshaler and then a CostData list through
		/// Shared.Marshaler, in that order. Both values are passed on together in one handler call.
		/// </summary>
		void ProcessReceivedMessage_Send_UpdateCostDataList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			int currency;
			Nettention.Proud.Marshaler.Read(__msg, out currency);
			List<Shared.CostData> costDataList;
			Shared.Marshaler.Read(__msg, out costDataList);
		    core.PostCheckReadMessage(__msg, "S2C.Send_UpdateCostDataList");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				strBuf = strBuf + currency + ",";
				// Concatenating a List<T> uses its default string conversion, which gives the
				// list's type name rather than its elements. If the list is null, nothing appears
				// before the comma.
				strBuf = strBuf + costDataList + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27065, "S2C.Send_UpdateCostDataList", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27065; // {0x000069b9}
				__info.rmiName = "S2C.Send_UpdateCostDataList";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // The handler receives currency first and the list second, the same order in which
		    // they were read.
		    if( !Send_UpdateCostDataList(remote, rmiContext			,currency, costDataList) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Send_UpdateCostDataList");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27065; // {0x000069b9}
				__info.rmiName = "S2C.Send_UpdateCostDataList";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// Takes a single ItemData list as its whole payload. The parse has the same shape as the
		/// equip, unequip, decompose and warehouse replies; only the id, the name string and the
		/// member called tell them apart.
		/// </summary>
		void ProcessReceivedMessage_Send_UpdateItemDataList(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			List<Shared.ItemData> itemDataList;
			Shared.Marshaler.Read(__msg, out itemDataList);
		    core.PostCheckReadMessage(__msg, "S2C.Send_UpdateItemDataList");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				// As with every list argument, the notification text holds the list's type name
				// and not its contents.
				strBuf = strBuf + itemDataList + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27066, "S2C.Send_UpdateItemDataList", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27066; // {0x000069ba}
				__info.rmiName = "S2C.Send_UpdateItemDataList";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // The list object read from the message is passed on as is, with no copy made here.
		    if( !Send_UpdateItemDataList(remote, rmiContext			,itemDataList) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Send_UpdateItemDataList");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27066; // {0x000069ba}
				__info.rmiName = "S2C.Send_UpdateItemDataList";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// Has the same payload as the item-list update: one ItemData list. When this method is
		/// used as a template, the id must change in all three places and the name string in all
		/// five.
		/// </summary>
		void ProcessReceivedMessage_Res_EquipItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			List<Shared.ItemData> itemDataList;
			Shared.Marshaler.Read(__msg, out itemDataList);
		    // The name string here has to match the one reported in the notification and in the
		    // profiling summaries, or logs for this call would disagree.
		    core.PostCheckReadMessage(__msg, "S2C.Res_EquipItem");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				strBuf = strBuf + itemDataList + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27067, "S2C.Res_EquipItem", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27067; // {0x000069bb}
				__info.rmiName = "S2C.Res_EquipItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // Passes the equip result list on unchanged. A missing implementation is reported
		    // under this call's name only.
		    if( !Res_EquipItem(remote, rmiContext			,itemDataList) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Res_EquipItem");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27067; // {0x000069bb}
				__info.rmiName = "S2C.Res_EquipItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// Same parse as the equip reply, with id 27068 in place of 27067 and a different target
		/// member.
		/// </summary>
		void ProcessReceivedMessage_Res_UnEquipItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			List<Shared.ItemData> itemDataList;
			Shared.Marshaler.Read(__msg, out itemDataList);
		    // Runs only after the single list read, as in every method here, so the handler never
		    // runs before this step.
		    core.PostCheckReadMessage(__msg, "S2C.Res_UnEquipItem");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				strBuf = strBuf + itemDataList + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27068, "S2C.Res_UnEquipItem", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27068; // {0x000069bc}
				__info.rmiName = "S2C.Res_UnEquipItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // A false return leads only to the warning. The message has already been fully read by
		    // this point.
		    if( !Res_UnEquipItem(remote, rmiContext			,itemDataList) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Res_UnEquipItem");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27068; // {0x000069bc}
				__info.rmiName = "S2C.Res_UnEquipItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// Reads a List&lt;int&gt; through Shared.Marshaler, whereas lone ints elsewhere in this
		/// class are read with the Proud marshaler. The sender has to write this argument with the
		/// matching list marshaler.
		/// </summary>
		void ProcessReceivedMessage_Res_ChangeItemQuickSlot(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			List<int> idList;
			Shared.Marshaler.Read(__msg, out idList);
		    core.PostCheckReadMessage(__msg, "S2C.Res_ChangeItemQuickSlot");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				// An int list also contributes only its type name to the text, so the ids do not
				// appear in the notification.
				strBuf = strBuf + idList + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27069, "S2C.Res_ChangeItemQuickSlot", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27069; // {0x000069bd}
				__info.rmiName = "S2C.Res_ChangeItemQuickSlot";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // The id list is handed on in the order it was read from the message.
		    if( !Res_ChangeItemQuickSlot(remote, rmiContext			,idList) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Res_ChangeItemQuickSlot");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27069; // {0x000069bd}
				__info.rmiName = "S2C.Res_ChangeItemQuickSlot";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// The currency int comes first, then the sold items' ItemData list. The layout matches the
		/// cost-list update, with ItemData in place of CostData.
		/// </summary>
		void ProcessReceivedMessage_Res_SellItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			int currency;
			Nettention.Proud.Marshaler.Read(__msg, out currency);
			List<Shared.ItemData> itemDataList;
			Shared.Marshaler.Read(__msg, out itemDataList);
		    core.PostCheckReadMessage(__msg, "S2C.Res_SellItem");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				strBuf = strBuf + currency + ",";
				// With currency 500 and a list, the text is "500," followed by the list's type
				// name and a comma.
				strBuf = strBuf + itemDataList + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27070, "S2C.Res_SellItem", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27070; // {0x000069be}
				__info.rmiName = "S2C.Res_SellItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // The handler receives both values together in one call, in read order.
		    if( !Res_SellItem(remote, rmiContext			,currency, itemDataList) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Res_SellItem");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27070; // {0x000069be}
				__info.rmiName = "S2C.Res_SellItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// Uses the same layout and handler signature as the single-sell reply. Only id 27071, the
		/// name string and the target member differ, so the wire format alone cannot tell the two
		/// apart.
		/// </summary>
		void ProcessReceivedMessage_Res_MultiSellItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			int currency;
			Nettention.Proud.Marshaler.Read(__msg, out currency);
			List<Shared.ItemData> itemDataList;
			Shared.Marshaler.Read(__msg, out itemDataList);
		    // Still called after both reads even though the layout is shared with the single-sell
		    // reply.
		    core.PostCheckReadMessage(__msg, "S2C.Res_MultiSellItem");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				strBuf = strBuf + currency + ",";
				strBuf = strBuf + itemDataList + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27071, "S2C.Res_MultiSellItem", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27071; // {0x000069bf}
				__info.rmiName = "S2C.Res_MultiSellItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // A false return reports "S2C.Res_MultiSellItem" and not the single-sell name.
		    if( !Res_MultiSellItem(remote, rmiContext			,currency, itemDataList) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Res_MultiSellItem");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27071; // {0x000069bf}
				__info.rmiName = "S2C.Res_MultiSellItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// Reads three lists in sequence: bytes, then ItemData, then CostData. All three go through
		/// Shared.Marshaler, and this order must match the sender exactly.
		/// </summary>
		void ProcessReceivedMessage_Res_EnchantItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			List<byte> byteList;
			Shared.Marshaler.Read(__msg, out byteList);
			List<Shared.ItemData> itemDataList;
			Shared.Marshaler.Read(__msg, out itemDataList);
			List<Shared.CostData> costDataList;
			Shared.Marshaler.Read(__msg, out costDataList);
		    // Runs after all three lists are consumed, so any mismatch in list count or order
		    // surfaces after the last read rather than between reads.
		    core.PostCheckReadMessage(__msg, "S2C.Res_EnchantItem");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				// The three list arguments yield three type names, each followed by a comma, so
				// the text has three comma-terminated fields.
				strBuf = strBuf + byteList + ",";
				strBuf = strBuf + itemDataList + ",";
				strBuf = strBuf + costDataList + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27072, "S2C.Res_EnchantItem", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27072; // {0x000069c0}
				__info.rmiName = "S2C.Res_EnchantItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // The arguments reach the handler in the same order as the reads: byteList,
		    // itemDataList, then costDataList.
		    if( !Res_EnchantItem(remote, rmiContext			,byteList, itemDataList, costDataList) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Res_EnchantItem");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27072; // {0x000069c0}
				__info.rmiName = "S2C.Res_EnchantItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// The decompose reply carries only an ItemData list, the same shape as the other
		/// single-list replies in this class.
		/// </summary>
		void ProcessReceivedMessage_Res_DecomposeItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			List<Shared.ItemData> itemDataList;
			Shared.Marshaler.Read(__msg, out itemDataList);
		    // The name string passed here is the same one used for this call's notification,
		    // profiling and warning.
		    core.PostCheckReadMessage(__msg, "S2C.Res_DecomposeItem");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				strBuf = strBuf + itemDataList + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27073, "S2C.Res_DecomposeItem", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27073; // {0x000069c1}
				__info.rmiName = "S2C.Res_DecomposeItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // The result list is passed through unchanged, and the handler's bool only decides
		    // whether the warning appears.
		    if( !Res_DecomposeItem(remote, rmiContext			,itemDataList) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Res_DecomposeItem");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27073; // {0x000069c1}
				__info.rmiName = "S2C.Res_DecomposeItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// A bool read through the Proud marshaler comes first, then an ItemData list and a
		/// CostData list. The flag is passed through without this method branching on it.
		/// </summary>
		void ProcessReceivedMessage_Res_BreakItemlimit(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			bool bSuccess;
			Nettention.Proud.Marshaler.Read(__msg, out bSuccess);
			List<Shared.ItemData> itemDataList;
			Shared.Marshaler.Read(__msg, out itemDataList);
			List<Shared.CostData> costDataList;
			Shared.Marshaler.Read(__msg, out costDataList);
		    core.PostCheckReadMessage(__msg, "S2C.Res_BreakItemlimit");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				// A bool converts to "True" or "False", so a successful reply's text begins
				// "True,".
				strBuf = strBuf + bSuccess + ",";
				strBuf = strBuf + itemDataList + ",";
				strBuf = strBuf + costDataList + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27074, "S2C.Res_BreakItemlimit", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27074; // {0x000069c2}
				__info.rmiName = "S2C.Res_BreakItemlimit";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // All three values go to the handler whatever bSuccess holds; this method never
		    // filters on it.
		    if( !Res_BreakItemlimit(remote, rmiContext			,bSuccess, itemDataList, costDataList) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Res_BreakItemlimit");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27074; // {0x000069c2}
				__info.rmiName = "S2C.Res_BreakItemlimit";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// Reads an ItemData list and then a CostData list. The second one is named itemCost here
		/// but has the same type as costDataList elsewhere.
		/// </summary>
		void ProcessReceivedMessage_Res_PromotionItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			List<Shared.ItemData> itemDataList;
			Shared.Marshaler.Read(__msg, out itemDataList);
			List<Shared.CostData> itemCost;
			Shared.Marshaler.Read(__msg, out itemCost);
		    core.PostCheckReadMessage(__msg, "S2C.Res_PromotionItem");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				strBuf = strBuf + itemDataList + ",";
				// Both list arguments appear in the text as type names, each followed by a comma.
				strBuf = strBuf + itemCost + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27075, "S2C.Res_PromotionItem", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27075; // {0x000069c3}
				__info.rmiName = "S2C.Res_PromotionItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // The handler's parameter order follows the reads, so the item list comes before
		    // itemCost.
		    if( !Res_PromotionItem(remote, rmiContext			,itemDataList, itemCost) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Res_PromotionItem");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27075; // {0x000069c3}
				__info.rmiName = "S2C.Res_PromotionItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// Reads three lists: ItemData, CostData, then TalismanData. This is the only call in this
		/// class that carries talisman data.
		/// </summary>
		void ProcessReceivedMessage_Res_IdentifyItem(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			List<Shared.ItemData> itemDataList;
			Shared.Marshaler.Read(__msg, out itemDataList);
			List<Shared.CostData> costDataList;
			Shared.Marshaler.Read(__msg, out costDataList);
			List<Shared.TalismanData> talismanList;
			Shared.Marshaler.Read(__msg, out talismanList);
		    // This check comes only after the talisman list, the last of the three reads.
		    core.PostCheckReadMessage(__msg, "S2C.Res_IdentifyItem");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				strBuf = strBuf + itemDataList + ",";
				strBuf = strBuf + costDataList + ",";
				strBuf = strBuf + talismanList + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27076, "S2C.Res_IdentifyItem", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27076; // {0x000069c4}
				__info.rmiName = "S2C.Res_IdentifyItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // A false return reports the warning under this call's name. The three lists have
		    // already been fully consumed.
		    if( !Res_IdentifyItem(remote, rmiContext			,itemDataList, costDataList, talismanList) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Res_IdentifyItem");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27076; // {0x000069c4}
				__info.rmiName = "S2C.Res_IdentifyItem";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// The lock reply carries no arguments, so no read happens before the post-read call.
		/// </summary>
		void ProcessReceivedMessage_Res_LockItemsInInventory(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
		    // Called even with an empty payload, immediately after the context is built.
		    core.PostCheckReadMessage(__msg, "S2C.Res_LockItemsInInventory");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				// With no arguments the buffer stays empty, so the notification carries an empty
				// text for id 27077.
				NotifyCallFromStub((Nettention.Proud.RmiID)27077, "S2C.Res_LockItemsInInventory", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27077; // {0x000069c5}
				__info.rmiName = "S2C.Res_LockItemsInInventory";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // The handler gets only the remote id and the context. Whatever result the call
		    // reports is carried by the call itself.
		    if( !Res_LockItemsInInventory(remote, rmiContext			) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Res_LockItemsInInventory");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27077; // {0x000069c5}
				__info.rmiName = "S2C.Res_LockItemsInInventory";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

		/// <summary>
		/// Reads the warehouse item list as a single ItemData list, the same shape as the inventory
		/// item-list update.
		/// </summary>
		void ProcessReceivedMessage_Res_ItemListInWarehouse(Nettention.Proud.Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
		    Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
		    rmiContext.sentFrom = pa.RemoteHostID;
		    rmiContext.relayed = pa.IsRelayed;
		    rmiContext.hostTag = hostTag;
		    rmiContext.encryptMode = pa.EncryptMode;
		    rmiContext.compressMode = pa.CompressMode;
			List<Shared.ItemData> itemDataList;
			Shared.Marshaler.Read(__msg, out itemDataList);
		    // The last of these calls in id order, 27078; it follows the same read-then-check
		    // sequence as the others.
		    core.PostCheckReadMessage(__msg, "S2C.Res_ItemListInWarehouse");
			if(enableNotifyCallFromStub)
			{
				string strBuf = "";
				strBuf = strBuf + itemDataList + ",";
				NotifyCallFromStub((Nettention.Proud.RmiID)27078, "S2C.Res_ItemListInWarehouse", strBuf);
			}

			// profiling API
			if(enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __info = new Nettention.Proud.BeforeRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27078; // {0x000069c6}
				__info.rmiName = "S2C.Res_ItemListInWarehouse";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				this.BeforeRmiInvocation(__info);
			}
			long __startTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs();

		    // The warehouse list goes to the handler unchanged. Profiling, when on, times this
		    // call together with any warning it triggers.
		    if( !Res_ItemListInWarehouse(remote, rmiContext			,itemDataList) )
			{
			    core.ShowNotImplementedRmiWarning("S2C.Res_ItemListInWarehouse");
			}
			if(enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __info = new Nettention.Proud.AfterRmiSummary();
				__info.rmiID = (Nettention.Proud.RmiID)27078; // {0x000069c6}
				__info.rmiName = "S2C.Res_ItemListInWarehouse";
				__info.hostID = remote;
				__info.hostTag = hostTag;
				__info.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs() - __startTime;
				this.AfterRmiInvocation(__info);
			}
		}

	}
}
