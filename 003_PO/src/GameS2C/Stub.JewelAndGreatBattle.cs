/*
 * Turns each of fourteen kinds of incoming remote calls into a call on a matching handler of the
 * same Stub. Every ProcessReceivedMessage_ method follows the same path. It copies the received
 * message's metadata into a fresh RmiContext and reads the parameters off the message in a fixed
 * order. It then passes the message to the core's post-read check and, if enabled, emits a text
 * trace of the values. Finally it calls the handler between optional before and after profiling
 * hooks, and warns through the core if the handler returns false. The methods share only the core
 * object and the enableNotifyCallFromStub and enableStubProfiling flags, which each method checks
 * every time it runs.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace GameS2C
{
	public partial class Stub : RmiStub
	{
		/// <summary>
		/// Decodes a message that carries a single error value and passes it to
		/// Res_ForceSpawnGuildRaidBoss. The remote argument is the host the message came from, and
		/// it is forwarded unchanged as the handler's first argument and recorded in both profiling
		/// summaries.
		/// </summary>
		private void ProcessReceivedMessage_Res_ForceSpawnGuildRaidBoss(Message __msg, ReceivedMessage pa , object hostTag , HostID remote)
		{
			// A new context is built for each message, so nothing from one call carries into the
			// next. It records the sender's host ID, whether the message was relayed, the hostTag
			// given to this method, and the encryption and compression modes the message arrived
			// with, all taken from pa.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// ---- Read param values.
			Shared.Error_ForceSpawnGuildRaid error_ForceSpawnGuildRaid_ ;
			// Project-defined types such as this error enum are read through Shared.Marshaler,
			// while built-in types elsewhere in this class go through Nettention.Proud.Marshaler.
			// Each read moves forward through the message, so the read order must match the order
			// in which the sender wrote the values.
			Shared.Marshaler.Read(__msg, out error_ForceSpawnGuildRaid_);

			// This runs only after every parameter has been consumed, so a parameter added to this
			// message must be read above this line.
			core.PostCheckReadMessage(__msg,"");
			// The trace string is built only when the flag is set, so none of this concatenation
			// costs anything otherwise. Every value is followed by a comma, including the last
			// one.
			if(enableNotifyCallFromStub)
			{
				String __text="";
				__text += error_ForceSpawnGuildRaid_.ToString() + ",";
				NotifyCallFromStub((RmiID)27463, "", __text);
			}

			// The before hook runs ahead of the start-time stamp, so the time it takes is not
			// counted in elapsedTime.
			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = (RmiID)27463;
				before.rmiName = "";
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}
			// The start time is taken whether or not profiling is on, but only the after-summary
			// below uses it.
			long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
			// The handler receives the sender, the context and the decoded values. If it returns
			// false, the core shows a not-implemented warning, and the method still carries on to
			// the after-summary.
			if (!Res_ForceSpawnGuildRaidBoss(
				remote,
				rmiContext
				, error_ForceSpawnGuildRaid_))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			// elapsedTime is the difference in milliseconds between the stamp and the handler's
			// return. For example, a stamp of 5000 and a reading of 5012 give 12. If the handler
			// throws, this block is never reached and no after-summary is produced for that call.
			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = (RmiID)27463;
				after.rmiName = "";
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
				AfterRmiInvocation(after);
			}
		}

		/// <summary>
		/// Decodes six values in order: a string, two Int32 values, a byte, an Int64 and a final
		/// Int32. All of them go to Send_EnterGreatBattle in that same order.
		/// </summary>
		private void ProcessReceivedMessage_Send_EnterGreatBattle(Message __msg, ReceivedMessage pa , object hostTag , HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// ---- Read param values.
			string result__;
			// The single byte npcFade__ sits between 32-bit and 64-bit reads. Reordering or
			// retyping any read here would shift every value after it, because the message is
			// consumed strictly in sequence.
			Nettention.Proud.Marshaler.Read(__msg, out result__);
			System.Int32 RemainTime__;
			Nettention.Proud.Marshaler.Read(__msg, out RemainTime__);
			System.Int32 Board_Update_Cycle__;
			Nettention.Proud.Marshaler.Read(__msg, out Board_Update_Cycle__);
			System.Byte npcFade__;
			Nettention.Proud.Marshaler.Read(__msg, out npcFade__);
			System.Int64 bossLastHP__;
			Nettention.Proud.Marshaler.Read(__msg, out bossLastHP__);
			System.Int32 Board_Exp_Add_Cycle__;
			Nettention.Proud.Marshaler.Read(__msg, out Board_Exp_Add_Cycle__);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				String __text="";
				// Casting the string to object still calls string's own ToString, so the text
				// value goes into the trace as is.
				__text += ((object)result__).ToString() + ",";
				__text += RemainTime__.ToString() + ",";
				__text += Board_Update_Cycle__.ToString() + ",";
				__text += npcFade__.ToString() + ",";
				__text += bossLastHP__.ToString() + ",";
				__text += Board_Exp_Add_Cycle__.ToString() + ",";
				NotifyCallFromStub((RmiID)27464, "", __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = (RmiID)27464;
				before.rmiName = "";
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}
			long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
			// The argument order here mirrors the read order above. A parameter added to the
			// message must be inserted in both places at the same position.
			if (!Send_EnterGreatBattle(
				remote,
				rmiContext
				, result__, RemainTime__, Board_Update_Cycle__, npcFade__, bossLastHP__, Board_Exp_Add_Cycle__))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = (RmiID)27464;
				after.rmiName = "";
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
				AfterRmiInvocation(after);
			}
		}

		/// <summary>
		/// Decodes two bytes and an Int32 for Sync_ModeState. With mode 2, state 1 and remain 30,
		/// the trace text becomes "2,1,30,".
		/// </summary>
		private void ProcessReceivedMessage_Sync_ModeState(Message __msg, ReceivedMessage pa , object hostTag , HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// ---- Read param values.
			System.Byte ColoesseumModeType__;
			// In this message the mode type arrives as a raw byte. Res_GreatBattle_Board reads a
			// field of the same name as Shared.GreatBattle_ModeState, so the two handlers take
			// different parameter types for it.
			Nettention.Proud.Marshaler.Read(__msg, out ColoesseumModeType__);
			System.Byte state__;
			Nettention.Proud.Marshaler.Read(__msg, out state__);
			System.Int32 remain__;
			Nettention.Proud.Marshaler.Read(__msg, out remain__);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				String __text="";
				__text += ColoesseumModeType__.ToString() + ",";
				__text += state__.ToString() + ",";
				__text += remain__.ToString() + ",";
				NotifyCallFromStub((RmiID)27465, "", __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = (RmiID)27465;
				before.rmiName = "";
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}
			long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
			if (!Sync_ModeState(
				remote,
				rmiContext
				, ColoesseumModeType__, state__, remain__))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = (RmiID)27465;
				after.rmiName = "";
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
				AfterRmiInvocation(after);
			}
		}

		/// <summary>
		/// Decodes an error value followed by two lists, items and then costs. It uses RmiID 27466
		/// for both the trace and the profiling summaries.
		/// </summary>
		private void ProcessReceivedMessage_Res_Jewel_Socket_Open(Message __msg, ReceivedMessage pa , object hostTag , HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// ---- Read param values.
			Shared.Error_Jewel error_Jewel_;
			Shared.Marshaler.Read(__msg, out error_Jewel_);
			List<Shared.ItemData> items_;
			// Lists of project types are read whole by Shared.Marshaler, so the element count
			// comes from the message itself rather than from any count in this method.
			Shared.Marshaler.Read(__msg, out items_);
			List<Shared.CostData> _costs;
			Shared.Marshaler.Read(__msg, out _costs);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				String __text="";
				__text += error_Jewel_.ToString() + ",";
				// The lists are cast to object and passed to ToString. List<T>.ToString from the
				// base library returns the type name rather than the elements, so the trace shows
				// which list type arrived but not its length or contents.
				__text += ((object)items_).ToString() + ",";
				__text += ((object)_costs).ToString() + ",";
				NotifyCallFromStub((RmiID)27466, "", __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = (RmiID)27466;
				before.rmiName = "";
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}
			long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
			if (!Res_Jewel_Socket_Open(
				remote,
				rmiContext
				, error_Jewel_, items_, _costs))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = (RmiID)27466;
				after.rmiName = "";
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
				AfterRmiInvocation(after);
			}
		}

		/// <summary>
		/// Uses the same error type as the other jewel replies, but reads only one list after it
		/// and no cost list. The value is read into item_, which is a List even though its name is
		/// singular.
		/// </summary>
		private void ProcessReceivedMessage_Res_Jewel_Insert_Socket(Message __msg, ReceivedMessage pa , object hostTag , HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// ---- Read param values.
			Shared.Error_Jewel error_Jewel_;
			Shared.Marshaler.Read(__msg, out error_Jewel_);
			List<Shared.ItemData> item_;
			// With only two reads, sending a cost list in this message would leave bytes unread
			// past this point.
			Shared.Marshaler.Read(__msg, out item_);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				String __text="";
				__text += error_Jewel_.ToString() + ",";
				__text += ((object)item_).ToString() + ",";
				NotifyCallFromStub((RmiID)27467, "", __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = (RmiID)27467;
				before.rmiName = "";
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}
			long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
			if (!Res_Jewel_Insert_Socket(
				remote,
				rmiContext
				, error_Jewel_, item_))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = (RmiID)27467;
				after.rmiName = "";
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
				AfterRmiInvocation(after);
			}
		}

		/// <summary>
		/// Has the same wire layout as Res_Jewel_Socket_Open (error, item list, cost list) but
		/// carries its own RmiID, 27468, and goes to a different handler. Sharing one decoder
		/// between the two would still require keeping the IDs and handlers separate.
		/// </summary>
		private void ProcessReceivedMessage_Res_Jewel_Item_extract(Message __msg, ReceivedMessage pa , object hostTag , HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// ---- Read param values.
			Shared.Error_Jewel error_Jewel_;
			Shared.Marshaler.Read(__msg, out error_Jewel_);
			List<Shared.ItemData> _items;
			Shared.Marshaler.Read(__msg, out _items);
			List<Shared.CostData> _costs;
			Shared.Marshaler.Read(__msg, out _costs);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				String __text="";
				__text += error_Jewel_.ToString() + ",";
				__text += ((object)_items).ToString() + ",";
				__text += ((object)_costs).ToString() + ",";
				NotifyCallFromStub((RmiID)27468, "", __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = (RmiID)27468;
				before.rmiName = "";
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}
			long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
			if (!Res_Jewel_Item_extract(
				remote,
				rmiContext
				, error_Jewel_, _items, _costs))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = (RmiID)27468;
				after.rmiName = "";
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
				AfterRmiInvocation(after);
			}
		}

		/// <summary>
		/// Unlike the other jewel replies, this message starts with a List&lt;byte&gt; rather than
		/// a single Error_Jewel, followed by the usual item and cost lists.
		/// </summary>
		private void ProcessReceivedMessage_Res_Enchant_Jewel(Message __msg, ReceivedMessage pa , object hostTag , HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// ---- Read param values.
			List<System.Byte> enchant_result_;
			// Even this list of bytes is read through Shared.Marshaler rather than the Proud
			// marshaler used for plain bytes elsewhere.
			Shared.Marshaler.Read(__msg, out enchant_result_);
			List<Shared.ItemData> _items;
			Shared.Marshaler.Read(__msg, out _items);
			List<Shared.CostData> _costs;
			Shared.Marshaler.Read(__msg, out _costs);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				String __text="";
				// The byte list is traced by type name only, so the individual result bytes do not
				// appear in the trace text.
				__text += ((object)enchant_result_).ToString() + ",";
				__text += ((object)_items).ToString() + ",";
				__text += ((object)_costs).ToString() + ",";
				NotifyCallFromStub((RmiID)27469, "", __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = (RmiID)27469;
				before.rmiName = "";
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}
			long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
			if (!Res_Enchant_Jewel(
				remote,
				rmiContext
				, enchant_result_, _items, _costs))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = (RmiID)27469;
				after.rmiName = "";
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
				AfterRmiInvocation(after);
			}
		}

		/// <summary>
		/// Decodes four parts: an error, an item list, a cost list, and a second item list,
		/// new_items_, read last. The handler receives the two item lists as separate parameters in
		/// that order.
		/// </summary>
		private void ProcessReceivedMessage_Res_Jewel_Synthesis(Message __msg, ReceivedMessage pa , object hostTag , HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// ---- Read param values.
			Shared.Error_Jewel error_Jewel_;
			Shared.Marshaler.Read(__msg, out error_Jewel_);
			List<Shared.ItemData> _items;
			Shared.Marshaler.Read(__msg, out _items);
			List<Shared.CostData> _costs;
			Shared.Marshaler.Read(__msg, out _costs);
			List<Shared.ItemData> new_items_;
			// new_items_ must stay after _costs. Moving it ahead would make the marshaler read
			// cost bytes as item data.
			Shared.Marshaler.Read(__msg, out new_items_);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				String __text="";
				__text += error_Jewel_.ToString() + ",";
				__text += ((object)_items).ToString() + ",";
				__text += ((object)_costs).ToString() + ",";
				__text += ((object)new_items_).ToString() + ",";
				NotifyCallFromStub((RmiID)27470, "", __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = (RmiID)27470;
				before.rmiName = "";
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}
			long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
			if (!Res_Jewel_Synthesis(
				remote,
				rmiContext
				, error_Jewel_, _items, _costs, new_items_))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = (RmiID)27470;
				after.rmiName = "";
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
				AfterRmiInvocation(after);
			}
		}

		/// <summary>
		/// Decodes an Int32 team type and a byte uParty for Send_Unit_FactionChanged. A team type
		/// of 1 with uParty 0 traces as "1,0,".
		/// </summary>
		private void ProcessReceivedMessage_Send_Unit_FactionChanged(Message __msg, ReceivedMessage pa , object hostTag , HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// ---- Read param values.
			System.Int32 teamType__;
			Nettention.Proud.Marshaler.Read(__msg, out teamType__);
			System.Byte uParty__;
			Nettention.Proud.Marshaler.Read(__msg, out uParty__);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				String __text="";
				__text += teamType__.ToString() + ",";
				__text += uParty__.ToString() + ",";
				NotifyCallFromStub((RmiID)27471, "", __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = (RmiID)27471;
				before.rmiName = "";
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}
			long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
			if (!Send_Unit_FactionChanged(
				remote,
				rmiContext
				, teamType__, uParty__))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = (RmiID)27471;
				after.rmiName = "";
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
				AfterRmiInvocation(after);
			}
		}

		/// <summary>
		/// Decodes five values: the mode as a Shared enum, an Int32 remaining time, a list of
		/// pairs, an Int64 own rank and a list of other ranks.
		/// </summary>
		private void ProcessReceivedMessage_Res_GreatBattle_Board(Message __msg, ReceivedMessage pa , object hostTag , HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// ---- Read param values.
			Shared.GreatBattle_ModeState ColoesseumModeType__;
			// Here the mode is read with the Shared enum type, while Sync_ModeState and
			// Res_GreatBattle_Result read a field of the same name as a byte.
			Shared.Marshaler.Read(__msg, out ColoesseumModeType__);
			System.Int32 remainTime__;
			Nettention.Proud.Marshaler.Read(__msg, out remainTime__);
			List<Shared.IntLongPair> intLongPair_;
			Shared.Marshaler.Read(__msg, out intLongPair_);
			System.Int64 Board_myRank__;
			// The own rank is an Int64 here, while Res_GreatBattle_Result reads my_rank__ as an
			// Int32. The two handlers' rank parameters therefore differ in width.
			Nettention.Proud.Marshaler.Read(__msg, out Board_myRank__);
			List<Shared.GreatBattle_Board_Rank> Board_otherRank_;
			Shared.Marshaler.Read(__msg, out Board_otherRank_);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				String __text="";
				__text += ColoesseumModeType__.ToString() + ",";
				__text += remainTime__.ToString() + ",";
				__text += ((object)intLongPair_).ToString() + ",";
				__text += Board_myRank__.ToString() + ",";
				__text += ((object)Board_otherRank_).ToString() + ",";
				NotifyCallFromStub((RmiID)27472, "", __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = (RmiID)27472;
				before.rmiName = "";
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}
			long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
			if (!Res_GreatBattle_Board(
				remote,
				rmiContext
				, ColoesseumModeType__, remainTime__, intLongPair_, Board_myRank__, Board_otherRank_))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = (RmiID)27472;
				after.rmiName = "";
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
				AfterRmiInvocation(after);
			}
		}

		/// <summary>
		/// Has the longest layout in this class, with twelve values. Single values and lists are
		/// interleaved, so the read sequence must match the sender exactly for every later field to
		/// line up.
		/// </summary>
		private void ProcessReceivedMessage_Res_GreatBattle_Result(Message __msg, ReceivedMessage pa , object hostTag , HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// ---- Read param values.
			string result__;
			Nettention.Proud.Marshaler.Read(__msg, out result__);
			System.Byte ColoesseumModeType__;
			Nettention.Proud.Marshaler.Read(__msg, out ColoesseumModeType__);
			System.Int32 remainTime__;
			Nettention.Proud.Marshaler.Read(__msg, out remainTime__);
			List<Shared.IntLongPair> intLongPair_;
			Shared.Marshaler.Read(__msg, out intLongPair_);
			Shared.GreatBattle_Board_Point my_point_;
			// my_point_ is a single GreatBattle_Board_Point, while Sync_GreateBattle_TargetKill
			// reads a list of the same type.
			Shared.Marshaler.Read(__msg, out my_point_);
			List<Shared.GreatBattle_Board_Rank> Board_otherRank_;
			Shared.Marshaler.Read(__msg, out Board_otherRank_);
			System.Int32 my_rank__;
			Nettention.Proud.Marshaler.Read(__msg, out my_rank__);
			System.Int32 exp_reward_set__;
			Nettention.Proud.Marshaler.Read(__msg, out exp_reward_set__);
			List<Shared.CostSet> costs_;
			Shared.Marshaler.Read(__msg, out costs_);
			System.Int32 box_value__;
			Nettention.Proud.Marshaler.Read(__msg, out box_value__);
			Shared.CostSet over_cost__;
			// over_cost__ is a single CostSet read by the same Shared marshaler as the costs_ list
			// above. The two differ only in being one value versus a list.
			Shared.Marshaler.Read(__msg, out over_cost__);
			System.Boolean reward_limit__;
			// The boolean is the final read. Anything appended to this message must come after it
			// on both the sending and the receiving side.
			Nettention.Proud.Marshaler.Read(__msg, out reward_limit__);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				String __text="";
				__text += ((object)result__).ToString() + ",";
				__text += ColoesseumModeType__.ToString() + ",";
				__text += remainTime__.ToString() + ",";
				__text += ((object)intLongPair_).ToString() + ",";
				// my_point_ and over_cost__ are printed through their own ToString, whereas the
				// surrounding lists show only their type names.
				__text += my_point_.ToString() + ",";
				__text += ((object)Board_otherRank_).ToString() + ",";
				__text += my_rank__.ToString() + ",";
				__text += exp_reward_set__.ToString() + ",";
				__text += ((object)costs_).ToString() + ",";
				__text += box_value__.ToString() + ",";
				__text += over_cost__.ToString() + ",";
				__text += reward_limit__.ToString() + ",";
				NotifyCallFromStub((RmiID)27473, "", __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = (RmiID)27473;
				before.rmiName = "";
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}
			long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
			// The handler receives all twelve values in read order. A mismatch in position here
			// would compile only if the swapped parameters happened to share a type.
			if (!Res_GreatBattle_Result(
				remote,
				rmiContext
				, result__, ColoesseumModeType__, remainTime__, intLongPair_, my_point_, Board_otherRank_, my_rank__, exp_reward_set__, costs_, box_value__, over_cost__, reward_limit__))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = (RmiID)27473;
				after.rmiName = "";
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
				AfterRmiInvocation(after);
			}
		}

		/// <summary>
		/// Decodes two Int32 values, team type and id, and then a list of GreatBattle_Board_Point
		/// for Sync_GreateBattle_TargetKill.
		/// </summary>
		private void ProcessReceivedMessage_Sync_GreateBattle_TargetKill(Message __msg, ReceivedMessage pa , object hostTag , HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// ---- Read param values.
			System.Int32 teamType__;
			Nettention.Proud.Marshaler.Read(__msg, out teamType__);
			System.Int32 id__;
			Nettention.Proud.Marshaler.Read(__msg, out id__);
			List<Shared.GreatBattle_Board_Point> otherCharactorPoint_;
			// The point list is read after both integers. An empty list still occupies its place
			// in the message and reaches the handler as a list.
			Shared.Marshaler.Read(__msg, out otherCharactorPoint_);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				String __text="";
				__text += teamType__.ToString() + ",";
				__text += id__.ToString() + ",";
				__text += ((object)otherCharactorPoint_).ToString() + ",";
				NotifyCallFromStub((RmiID)27474, "", __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = (RmiID)27474;
				before.rmiName = "";
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}
			long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
			if (!Sync_GreateBattle_TargetKill(
				remote,
				rmiContext
				, teamType__, id__, otherCharactorPoint_))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = (RmiID)27474;
				after.rmiName = "";
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
				AfterRmiInvocation(after);
			}
		}

		/// <summary>
		/// Decodes an Int32 team type and an Int64 total damage. The 64-bit read lets a total such
		/// as 2500000000, which exceeds the Int32 maximum of 2147483647, arrive intact.
		/// </summary>
		private void ProcessReceivedMessage_Sync_GreateBattle_BossDamage(Message __msg, ReceivedMessage pa , object hostTag , HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// ---- Read param values.
			System.Int32 teamType__;
			Nettention.Proud.Marshaler.Read(__msg, out teamType__);
			System.Int64 totalDamage__;
			Nettention.Proud.Marshaler.Read(__msg, out totalDamage__);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				String __text="";
				__text += teamType__.ToString() + ",";
				// For team 1 and damage 2500000000, the trace text becomes "1,2500000000,".
				__text += totalDamage__.ToString() + ",";
				NotifyCallFromStub((RmiID)27475, "", __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = (RmiID)27475;
				before.rmiName = "";
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}
			long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
			if (!Sync_GreateBattle_BossDamage(
				remote,
				rmiContext
				, teamType__, totalDamage__))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = (RmiID)27475;
				after.rmiName = "";
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
				AfterRmiInvocation(after);
			}
		}

		/// <summary>
		/// Has the shortest layout: a single byte mode type read through the Proud marshaler. A
		/// value of 3 traces as "3,".
		/// </summary>
		private void ProcessReceivedMessage_Sync_ModeEnterCompleted(Message __msg, ReceivedMessage pa , object hostTag , HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// ---- Read param values.
			System.Byte ColoesseumModeType__;
			Nettention.Proud.Marshaler.Read(__msg, out ColoesseumModeType__);

			core.PostCheckReadMessage(__msg,"");
			if(enableNotifyCallFromStub)
			{
				String __text="";
				__text += ColoesseumModeType__.ToString() + ",";
				NotifyCallFromStub((RmiID)27476, "", __text);
			}

			if(enableStubProfiling)
			{
				BeforeRmiSummary before = new BeforeRmiSummary();
				before.rmiID = (RmiID)27476;
				before.rmiName = "";
				before.hostID = remote;
				before.hostTag = hostTag;
				BeforeRmiInvocation(before);
			}
			long __profilingStartTime = PreciseCurrentTime.GetTimeMs();
			// Like every handler here, a false return only triggers the core warning. The method
			// does not retry, and it returns normally.
			if (!Sync_ModeEnterCompleted(
				remote,
				rmiContext
				, ColoesseumModeType__))
			{
				core.ShowNotImplementedRmiWarning("");
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary after = new AfterRmiSummary();
				after.rmiID = (RmiID)27476;
				after.rmiName = "";
				after.hostID = remote;
				after.hostTag = hostTag;
				after.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profilingStartTime;
				AfterRmiInvocation(after);
			}
		}
	}
}
