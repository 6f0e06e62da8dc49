/*
 * Decodes item-related request messages received from a remote host into typed arguments and hands
 * them to handler members, one dispatcher method per request kind. Every dispatcher follows the
 * same path: build an RmiContext from the received-message info, read the arguments in a fixed
 * wire order, run the post-read check, optionally send a readable argument trace, optionally
 * record a before-summary, call the handler, then optionally record an after-summary with the
 * elapsed time. The dispatchers share only the stub's core object and its enableNotifyCallFromStub
 * and enableStubProfiling flags. Each request kind has its own RmiID, running from 26032 to 26046
 * in file order.
 */
using System.Collections.Generic;
using Nettention.Proud;

namespace GameC2S
{
    public partial class Stub : Nettention.Proud.RmiStub
    {
        #region secure

		#region delegates
		/// <summary>
		/// Handler shape for the multi-sell request. The handler gets the sender's host id, the
		/// context built from the received message, then the item key list and the byte sell type
		/// in the order they are read off the wire. Returning false makes the dispatcher log a
		/// not-implemented warning.
		/// </summary>
		public delegate bool Req_MultiSellItemDelegate(HostID remote, RmiContext rmiContext, List<long> itemList, byte sellType);

		/// <summary>
		/// Handler shape for the decompose request, which carries only a list of item keys after
		/// the common host id and context.
		/// </summary>
		public delegate bool Req_DecomposeItemDelegate(HostID remote, RmiContext rmiContext, List<long> itemList);

		/// <summary>
		/// Handler shape for the enchant request: one item key followed by an int scroll id,
		/// matching the read order in its dispatcher.
		/// </summary>
		public delegate bool Req_EnchantItemDelegate(HostID remote, RmiContext rmiContext, long itemKey, int scrollID);

		/// <summary>
		/// Handler shape for the break-limit request. It takes two item keys and a scroll id, and
		/// the two keys arrive in exactly this order, so swapping them in the handler changes which
		/// item is which.
		/// </summary>
		public delegate bool Req_BreakItemlimitDelegate(HostID remote, RmiContext rmiContext, long itemKey, long itemKey2, int scrollID);

		/// <summary>
		/// Handler shape for the promotion request, which carries a single item key.
		/// </summary>
		public delegate bool Req_PromotionItemDelegate(HostID remote, RmiContext rmiContext, long itemKey);

		/// <summary>
		/// Handler shape for the identify request. The int type comes first, then the long key of
		/// the item being used, then an int item id, as read in its dispatcher.
		/// </summary>
		public delegate bool Req_IdentifyItemDelegate(HostID remote, RmiContext rmiContext, int identifyType, long useItemKey, int additemID);

		/// <summary>
		/// Handler shape for the lock request. The bool flag precedes the key list on the wire, the
		/// reverse of the list-first layout of the sell and decompose requests.
		/// </summary>
		public delegate bool Req_LockItemsInInventoryDelegate(HostID remote, RmiContext rmiContext, bool isWarehouseItem, List<long> futureItemList);

		/// <summary>
		/// Handler shape for the make-unique request, carrying two item keys, with makeItemKey read
		/// first.
		/// </summary>
		public delegate bool Req_MakeUniqueItemDelegate(HostID remote, RmiContext rmiContext, long makeItemKey, long itemKey);

		/// <summary>
		/// Handler shape for the unique-option change request, carrying two item keys, with
		/// changeItemKey read first.
		/// </summary>
		public delegate bool Req_ChangeUniqueItemOptionDelegate(HostID remote, RmiContext rmiContext, long changeItemKey, long itemKey);

		/// <summary>
		/// Handler shape for the plus-enchant request, which carries a single item key.
		/// </summary>
		public delegate bool Req_EnchantPlusItemDelegate(HostID remote, RmiContext rmiContext, long itemKey);

		/// <summary>
		/// Handler shape for the warehouse list request, which carries no arguments beyond host id
		/// and context.
		/// </summary>
		public delegate bool Req_ItemListInWarehouseDelegate(HostID remote, RmiContext rmiContext);

		/// <summary>
		/// Handler shape for moving a keyed item between item states. The previous state, new
		/// state, item key and target slot index are passed in wire order.
		/// </summary>
		public delegate bool Req_MoveItemDelegate(HostID remote, RmiContext rmiContext, Shared.ItemState exItemState, Shared.ItemState newItemState, long itemKey, int slotIndex);

		/// <summary>
		/// Handler shape for moving a stackable item. Instead of a unique key, it identifies the
		/// item by int id and int type and adds a move count after the slot index.
		/// </summary>
		public delegate bool Req_MoveItem_StackableDelegate(HostID remote, RmiContext rmiContext, Shared.ItemState exItemState, Shared.ItemState newItemState, int itemID, int itemType, int slotIndex, int moveCount);

		/// <summary>
		/// Handler shape for the account-level move. Its parameters match the keyed move exactly
		/// and differ only in which handler and RmiID are used.
		/// </summary>
		public delegate bool Req_AccountMoveItemDelegate(HostID remote, RmiContext rmiContext, Shared.ItemState exItemState, Shared.ItemState newItemState, long itemKey, int slotIndex);

		/// <summary>
		/// Handler shape for the account-level stackable move. Its parameters match the stackable
		/// move exactly.
		/// </summary>
		public delegate bool Req_AccountMoveItem_StackableDelegate(HostID remote, RmiContext rmiContext, Shared.ItemState exItemState, Shared.ItemState newItemState, int itemID, int itemType, int slotIndex, int moveCount);
		#endregion

		#region indication

		/// <summary>
		/// Dispatches a multi-sell request. The message must hold a key list followed by one byte,
		/// and the sender must have written them in that order, since each Read consumes the next
		/// value.
		/// </summary>
		void ProcessReceivedMessage_Req_MultiSellItem(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			// The context is filled from the received-message info so the handler can see who sent
			// the message, whether it was relayed, and the encryption and compression modes it
			// arrived with.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			// The list is read through Shared.Marshaler, while primitive values use
			// Nettention.Proud.Marshaler. Changing the argument order here without changing the
			// sender breaks decoding of every later value.
			System.Collections.Generic.List<long> itemList; 
			Shared.Marshaler.Read(__msg, out itemList);
			byte sellType; 
			Nettention.Proud.Marshaler.Read(__msg, out sellType);
			// Runs after all arguments have been read, so the core sees the message in its fully
			// consumed state.
			core.PostCheckReadMessage(__msg,"");

			// Starts at zero and is overwritten just before the handler call, so only the
			// handler's own run time is measured.
			long __elapsedTimeForProfiling = 0;
			// The trace string appends each argument's ToString followed by a comma. For example,
			// enchant arguments 5 and 2 would produce "5,2,", with the trailing comma kept.
			if (enableNotifyCallFromStub)
			{
				string __argsReadable="";
				
				__argsReadable += ((object)itemList).ToString() + ","; 
				__argsReadable += sellType.ToString() + ","; 
				NotifyCallFromStub((RmiID)26032,"",__argsReadable);
			}
			// The profiling flag is read separately before and after the handler call. If it
			// changes while the handler runs, only one of the two summaries is recorded for that
			// call.
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26032;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			// The start time is taken after tracing and the before-summary, so their cost is not
			// counted in the reported time.
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			// The handler's bool result is used only to decide whether to log the not-implemented
			// warning; nothing else in the dispatcher depends on it.
			if (!Req_MultiSellItem(remote,rmiContext,itemList,sellType))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			// elapsedTime is the second clock reading minus the first. For example, readings of
			// 1000 and 1012 report 12.
			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26032;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		/// <summary>
		/// Dispatches a decompose request, whose message holds only a key list. It uses RmiID 26033
		/// for tracing and both summaries.
		/// </summary>
		void ProcessReceivedMessage_Req_DecomposeItem(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			System.Collections.Generic.List<long> itemList; 
			// This is the only argument, so the post-read check follows directly after the list is
			// read.
			Shared.Marshaler.Read(__msg, out itemList);
			core.PostCheckReadMessage(__msg,"");

			long __elapsedTimeForProfiling = 0;
			if (enableNotifyCallFromStub)
			{
				string __argsReadable="";
				
				__argsReadable += ((object)itemList).ToString() + ","; 
				NotifyCallFromStub((RmiID)26033,"",__argsReadable);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26033;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			// The handler receives the same list instance that was read from the message.
			if (!Req_DecomposeItem(remote,rmiContext,itemList))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26033;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		/// <summary>
		/// Dispatches an enchant request: a long item key followed by an int scroll id, under RmiID
		/// 26034.
		/// </summary>
		void ProcessReceivedMessage_Req_EnchantItem(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			long itemKey; 
			// The long key must be read before the int id. Reading them the other way round would
			// misalign the bytes and yield wrong values for both.
			Nettention.Proud.Marshaler.Read(__msg, out itemKey);
			int scrollID; 
			Nettention.Proud.Marshaler.Read(__msg, out scrollID);
			core.PostCheckReadMessage(__msg,"");

			long __elapsedTimeForProfiling = 0;
			if (enableNotifyCallFromStub)
			{
				string __argsReadable="";
				
				__argsReadable += itemKey.ToString() + ","; 
				__argsReadable += scrollID.ToString() + ","; 
				NotifyCallFromStub((RmiID)26034,"",__argsReadable);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26034;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			// The handler receives the key and scroll id in the order they were decoded.
			if (!Req_EnchantItem(remote,rmiContext,itemKey,scrollID))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26034;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		/// <summary>
		/// Dispatches a break-limit request with two long keys and an int scroll id, under RmiID
		/// 26035.
		/// </summary>
		void ProcessReceivedMessage_Req_BreakItemlimit(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			long itemKey; 
			// itemKey is the first long on the wire and itemKey2 the second. The handler receives
			// them in that same order.
			Nettention.Proud.Marshaler.Read(__msg, out itemKey);
			long itemKey2; 
			Nettention.Proud.Marshaler.Read(__msg, out itemKey2);
			int scrollID; 
			Nettention.Proud.Marshaler.Read(__msg, out scrollID);
			core.PostCheckReadMessage(__msg,"");

			long __elapsedTimeForProfiling = 0;
			if (enableNotifyCallFromStub)
			{
				string __argsReadable="";
				
				// All three values appear in the trace. For example, keys 10 and 11 with scroll 3
				// would produce "10,11,3,".
				__argsReadable += itemKey.ToString() + ","; 
				__argsReadable += itemKey2.ToString() + ","; 
				__argsReadable += scrollID.ToString() + ","; 
				NotifyCallFromStub((RmiID)26035,"",__argsReadable);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26035;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			if (!Req_BreakItemlimit(remote,rmiContext,itemKey,itemKey2,scrollID))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26035;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		/// <summary>
		/// Dispatches a promotion request carrying a single long key, under RmiID 26036.
		/// </summary>
		void ProcessReceivedMessage_Req_PromotionItem(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			long itemKey; 
			Nettention.Proud.Marshaler.Read(__msg, out itemKey);
			core.PostCheckReadMessage(__msg,"");

			long __elapsedTimeForProfiling = 0;
			if (enableNotifyCallFromStub)
			{
				string __argsReadable="";
				
				__argsReadable += itemKey.ToString() + ","; 
				NotifyCallFromStub((RmiID)26036,"",__argsReadable);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26036;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			// The handler gets only the one decoded key besides host id and context.
			if (!Req_PromotionItem(remote,rmiContext,itemKey))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26036;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		/// <summary>
		/// Dispatches an identify request of int, long, int, under RmiID 26037.
		/// </summary>
		void ProcessReceivedMessage_Req_IdentifyItem(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			int identifyType; 
			// The int type is read first, then the long key, then the int item id. A sender
			// writing the key first would shift every later value.
			Nettention.Proud.Marshaler.Read(__msg, out identifyType);
			long useItemKey; 
			Nettention.Proud.Marshaler.Read(__msg, out useItemKey);
			int additemID; 
			Nettention.Proud.Marshaler.Read(__msg, out additemID);
			core.PostCheckReadMessage(__msg,"");

			long __elapsedTimeForProfiling = 0;
			if (enableNotifyCallFromStub)
			{
				string __argsReadable="";
				
				__argsReadable += identifyType.ToString() + ","; 
				__argsReadable += useItemKey.ToString() + ","; 
				__argsReadable += additemID.ToString() + ","; 
				NotifyCallFromStub((RmiID)26037,"",__argsReadable);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26037;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			// Arguments reach the handler in the same int, long, int order they were read.
			if (!Req_IdentifyItem(remote,rmiContext,identifyType,useItemKey,additemID))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26037;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		/// <summary>
		/// Dispatches a lock request, under RmiID 26038. The bool is read with the Proud marshaler
		/// before the list is read with the Shared marshaler.
		/// </summary>
		void ProcessReceivedMessage_Req_LockItemsInInventory(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			bool isWarehouseItem; 
			// Reading the flag first matches the wire layout. Reading the list first would
			// interpret the flag's bytes as part of the list.
			Nettention.Proud.Marshaler.Read(__msg, out isWarehouseItem);
			System.Collections.Generic.List<long> futureItemList; 
			Shared.Marshaler.Read(__msg, out futureItemList);
			core.PostCheckReadMessage(__msg,"");

			long __elapsedTimeForProfiling = 0;
			if (enableNotifyCallFromStub)
			{
				string __argsReadable="";
				
				// The bool's ToString produces "True" or "False" in the trace, followed by a
				// comma.
				__argsReadable += isWarehouseItem.ToString() + ","; 
				__argsReadable += ((object)futureItemList).ToString() + ","; 
				NotifyCallFromStub((RmiID)26038,"",__argsReadable);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26038;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			// The handler receives the flag together with the decoded list.
			if (!Req_LockItemsInInventory(remote,rmiContext,isWarehouseItem,futureItemList))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26038;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		/// <summary>
		/// Dispatches a make-unique request of two long keys, under RmiID 26039.
		/// </summary>
		void ProcessReceivedMessage_Req_MakeUniqueItem(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			long makeItemKey; 
			// makeItemKey is read first and itemKey second, and the handler receives them in that
			// order.
			Nettention.Proud.Marshaler.Read(__msg, out makeItemKey);
			long itemKey; 
			Nettention.Proud.Marshaler.Read(__msg, out itemKey);
			core.PostCheckReadMessage(__msg,"");

			long __elapsedTimeForProfiling = 0;
			if (enableNotifyCallFromStub)
			{
				string __argsReadable="";
				
				__argsReadable += makeItemKey.ToString() + ","; 
				__argsReadable += itemKey.ToString() + ","; 
				NotifyCallFromStub((RmiID)26039,"",__argsReadable);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26039;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			if (!Req_MakeUniqueItem(remote,rmiContext,makeItemKey,itemKey))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26039;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		/// <summary>
		/// Dispatches a unique-option change request of two long keys, under RmiID 26040.
		/// </summary>
		void ProcessReceivedMessage_Req_ChangeUniqueItemOption(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			long changeItemKey; 
			// changeItemKey precedes itemKey on the wire. The two are passed on unchanged and in
			// order.
			Nettention.Proud.Marshaler.Read(__msg, out changeItemKey);
			long itemKey; 
			Nettention.Proud.Marshaler.Read(__msg, out itemKey);
			core.PostCheckReadMessage(__msg,"");

			long __elapsedTimeForProfiling = 0;
			if (enableNotifyCallFromStub)
			{
				string __argsReadable="";
				
				__argsReadable += changeItemKey.ToString() + ","; 
				__argsReadable += itemKey.ToString() + ","; 
				NotifyCallFromStub((RmiID)26040,"",__argsReadable);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26040;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			if (!Req_ChangeUniqueItemOption(remote,rmiContext,changeItemKey,itemKey))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26040;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		/// <summary>
		/// Dispatches a plus-enchant request with one long key, under RmiID 26041. It has the same
		/// layout as the promotion request but a different id and handler.
		/// </summary>
		void ProcessReceivedMessage_Req_EnchantPlusItem(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			long itemKey; 
			Nettention.Proud.Marshaler.Read(__msg, out itemKey);
			core.PostCheckReadMessage(__msg,"");

			long __elapsedTimeForProfiling = 0;
			if (enableNotifyCallFromStub)
			{
				string __argsReadable="";
				
				__argsReadable += itemKey.ToString() + ","; 
				NotifyCallFromStub((RmiID)26041,"",__argsReadable);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26041;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			if (!Req_EnchantPlusItem(remote,rmiContext,itemKey))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26041;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		/// <summary>
		/// Dispatches a warehouse list request, under RmiID 26042. The message carries no
		/// arguments, so nothing is read before the post-read check.
		/// </summary>
		void ProcessReceivedMessage_Req_ItemListInWarehouse(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			// Called right after the context is built, because there are no arguments to read
			// first.
			core.PostCheckReadMessage(__msg,"");

			long __elapsedTimeForProfiling = 0;
			if (enableNotifyCallFromStub)
			{
				// With no arguments, the trace string stays as initialised and is sent as is.
				string __argsReadable="";
				NotifyCallFromStub((RmiID)26042,"",__argsReadable);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26042;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			// The handler is called with only host id and context.
			if (!Req_ItemListInWarehouse(remote,rmiContext))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26042;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		/// <summary>
		/// Dispatches a keyed move request, under RmiID 26043. Two item states are read with the
		/// Shared marshaler, then a long key and an int slot index are read with the Proud
		/// marshaler.
		/// </summary>
		void ProcessReceivedMessage_Req_MoveItem(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.ItemState exItemState; 
			// The previous state comes before the new state. Swapping them at either end would
			// reverse the direction of the move the handler sees.
			Shared.Marshaler.Read(__msg, out exItemState);
			Shared.ItemState newItemState; 
			Shared.Marshaler.Read(__msg, out newItemState);
			long itemKey; 
			Nettention.Proud.Marshaler.Read(__msg, out itemKey);
			int slotIndex; 
			Nettention.Proud.Marshaler.Read(__msg, out slotIndex);
			core.PostCheckReadMessage(__msg,"");

			long __elapsedTimeForProfiling = 0;
			if (enableNotifyCallFromStub)
			{
				string __argsReadable="";
				
				// Item states are written to the trace through their own ToString, like every
				// other argument.
				__argsReadable += exItemState.ToString() + ","; 
				__argsReadable += newItemState.ToString() + ","; 
				__argsReadable += itemKey.ToString() + ","; 
				__argsReadable += slotIndex.ToString() + ","; 
				NotifyCallFromStub((RmiID)26043,"",__argsReadable);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26043;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			// The handler receives both states, the key and the slot index in decode order.
			if (!Req_MoveItem(remote,rmiContext,exItemState,newItemState,itemKey,slotIndex))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26043;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		/// <summary>
		/// Dispatches a stackable move request, under RmiID 26044: two states followed by four ints
		/// (id, type, slot index, move count).
		/// </summary>
		void ProcessReceivedMessage_Req_MoveItem_Stackable(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.ItemState exItemState; 
			Shared.Marshaler.Read(__msg, out exItemState);
			Shared.ItemState newItemState; 
			Shared.Marshaler.Read(__msg, out newItemState);
			int itemID; 
			// The four ints are read in a fixed order. Since they share a type, a mismatch with
			// the sender would not fail to decode but would silently mix up id, type, slot and
			// count.
			Nettention.Proud.Marshaler.Read(__msg, out itemID);
			int itemType; 
			Nettention.Proud.Marshaler.Read(__msg, out itemType);
			int slotIndex; 
			Nettention.Proud.Marshaler.Read(__msg, out slotIndex);
			int moveCount; 
			Nettention.Proud.Marshaler.Read(__msg, out moveCount);
			core.PostCheckReadMessage(__msg,"");

			long __elapsedTimeForProfiling = 0;
			if (enableNotifyCallFromStub)
			{
				string __argsReadable="";
				
				__argsReadable += exItemState.ToString() + ","; 
				__argsReadable += newItemState.ToString() + ","; 
				__argsReadable += itemID.ToString() + ","; 
				__argsReadable += itemType.ToString() + ","; 
				__argsReadable += slotIndex.ToString() + ","; 
				// The move count is the last value in the trace. For example, id 7, type 1, slot 4
				// and count 20 end with "7,1,4,20,".
				__argsReadable += moveCount.ToString() + ","; 
				NotifyCallFromStub((RmiID)26044,"",__argsReadable);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26044;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			// The handler receives all six decoded values in wire order.
			if (!Req_MoveItem_Stackable(remote,rmiContext,exItemState,newItemState,itemID,itemType,slotIndex,moveCount))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26044;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		/// <summary>
		/// Dispatches an account-level keyed move, under RmiID 26045. It decodes the same state,
		/// state, long, int layout as the keyed move but calls a separate handler.
		/// </summary>
		void ProcessReceivedMessage_Req_AccountMoveItem(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.ItemState exItemState; 
			// The read order matches the keyed move, so a sender can write both requests the same
			// way as long as it uses the right id.
			Shared.Marshaler.Read(__msg, out exItemState);
			Shared.ItemState newItemState; 
			Shared.Marshaler.Read(__msg, out newItemState);
			long itemKey; 
			Nettention.Proud.Marshaler.Read(__msg, out itemKey);
			int slotIndex; 
			Nettention.Proud.Marshaler.Read(__msg, out slotIndex);
			core.PostCheckReadMessage(__msg,"");

			long __elapsedTimeForProfiling = 0;
			if (enableNotifyCallFromStub)
			{
				string __argsReadable="";
				
				__argsReadable += exItemState.ToString() + ","; 
				__argsReadable += newItemState.ToString() + ","; 
				__argsReadable += itemKey.ToString() + ","; 
				__argsReadable += slotIndex.ToString() + ","; 
				NotifyCallFromStub((RmiID)26045,"",__argsReadable);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26045;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			// The separate handler is the only thing that distinguishes this path from the keyed
			// move after decoding.
			if (!Req_AccountMoveItem(remote,rmiContext,exItemState,newItemState,itemKey,slotIndex))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			if (enableStubProfiling)
			{
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26045;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		/// <summary>
		/// Dispatches an account-level stackable move, under RmiID 26046. It has the same
		/// two-state, four-int layout as the stackable move.
		/// </summary>
		void ProcessReceivedMessage_Req_AccountMoveItem_Stackable(Message __msg, Nettention.Proud.ReceivedMessage pa, object hostTag, Nettention.Proud.HostID remote)
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;

			Shared.ItemState exItemState; 
			Shared.Marshaler.Read(__msg, out exItemState);
			Shared.ItemState newItemState; 
			Shared.Marshaler.Read(__msg, out newItemState);
			int itemID; 
			// As in the stackable move, the four same-typed ints rely entirely on matching order
			// with the sender.
			Nettention.Proud.Marshaler.Read(__msg, out itemID);
			int itemType; 
			Nettention.Proud.Marshaler.Read(__msg, out itemType);
			int slotIndex; 
			Nettention.Proud.Marshaler.Read(__msg, out slotIndex);
			int moveCount; 
			Nettention.Proud.Marshaler.Read(__msg, out moveCount);
			core.PostCheckReadMessage(__msg,"");

			long __elapsedTimeForProfiling = 0;
			if (enableNotifyCallFromStub)
			{
				string __argsReadable="";
				
				__argsReadable += exItemState.ToString() + ","; 
				__argsReadable += newItemState.ToString() + ","; 
				__argsReadable += itemID.ToString() + ","; 
				__argsReadable += itemType.ToString() + ","; 
				__argsReadable += slotIndex.ToString() + ","; 
				__argsReadable += moveCount.ToString() + ","; 
				// The trace carries the id 26046, which is how this call is told apart from the
				// non-account stackable move with the same argument layout.
				NotifyCallFromStub((RmiID)26046,"",__argsReadable);
			}
			if (enableStubProfiling)
			{
				Nettention.Proud.BeforeRmiSummary __bs = new Nettention.Proud.BeforeRmiSummary();
				__bs.rmiID = (RmiID)26046;
				__bs.rmiName = "";
				__bs.hostID = remote;
				__bs.hostTag = hostTag;
				BeforeRmiInvocation(__bs);
			}
			__elapsedTimeForProfiling = PreciseCurrentTime.GetTimeMs();
			// The handler receives the values in decode order, and a false return logs the
			// not-implemented warning.
			if (!Req_AccountMoveItem_Stackable(remote,rmiContext,exItemState,newItemState,itemID,itemType,slotIndex,moveCount))
			{
				core.ShowNotImplementedRmiWarning(@"");
			}

			if (enableStubProfiling)
			{
				// The after-summary repeats the same RmiID and host values as the before-summary,
				// so the two can be paired.
				Nettention.Proud.AfterRmiSummary __as = new Nettention.Proud.AfterRmiSummary();
				__as.rmiID = (RmiID)26046;
				__as.rmiName = "";
				__as.hostID = remote;
				__as.hostTag = hostTag;
				__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __elapsedTimeForProfiling;
				AfterRmiInvocation(__as);
			}
		} 
		#endregion


		#endregion
    }
}
