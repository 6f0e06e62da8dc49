/*
 * Builds and sends remote-call messages for item handling, storage moves, storage expansion and
 * starting a single-player game. Each method creates a new Message, copies the core's
 * simple-packet setting onto it, writes a numeric RmiID header, marshals its arguments in a fixed
 * order, and passes everything to the inherited RmiSend. Nearly every request has two overloads:
 * one takes a single HostID and wraps it in a one-element array, and one takes a HostID array, so
 * both reach the same array-based RmiSend call. The receiver must read the fields in exactly the
 * order and widths written here, so argument order, types and RmiID values together form the wire
 * contract.
 */
namespace GameC2S
{
	public partial class Proxy : Nettention.Proud.RmiProxy 
	{
		/// <summary>
		/// Asks one host to equip the item identified by tryEquipItemIdx. The message carries RmiID
		/// 26028 followed by a single 64-bit index.
		/// </summary>
		public bool Req_EquipItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long tryEquipItemIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The setting is read from the core on every call, so changing the core's
			// simple-packet mode affects only messages built after the change. A message that is
			// already built keeps the value it was given.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// The ID is written before any argument so the receiver can choose a handler first.
			// The same number is passed again to RmiSend below; if you change an ID, change both
			// places together.
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26028;
			__msg.Write(rmiID);
			// Because the argument is a long, the receiver must read a 64-bit value straight after
			// the header.
			Nettention.Proud.Marshaler.Write(__msg, tryEquipItemIdx);
			// Wrapping the single host in a one-element array lets this overload use the same
			// array-based RmiSend call as the multicast form.
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			// Returns RmiSend's result unchanged. This method does not check remote or rmiContext
			// itself.
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26028);
		}
		
		/// <summary>
		/// Multicast form of the equip request. It writes the same bytes as the single-host
		/// overload and passes the whole remotes array to one RmiSend call.
		/// </summary>
		public bool Req_EquipItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long tryEquipItemIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26028;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, tryEquipItemIdx);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26028);
		}
		/// <summary>
		/// Unequip request, RmiID 26029. Its payload has the same shape as the equip request, one
		/// long index, so only the ID tells the two apart on the receiving side.
		/// </summary>
		public bool Req_UnEquipItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long tryUnEquipItemIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26029;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, tryUnEquipItemIdx);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26029);
		}
		
		/// <summary>
		/// Array form of the unequip request. Its payload must stay byte-for-byte identical to the
		/// single-host overload above.
		/// </summary>
		public bool Req_UnEquipItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long tryUnEquipItemIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26029;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, tryUnEquipItemIdx);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26029);
		}
		/// <summary>
		/// Sends the list of quick-slot IDs as the only argument, under RmiID 26030.
		/// </summary>
		public bool Req_ChangeItemQuickSlot( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<int> pparamIDs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26030;
			__msg.Write(rmiID);
			// The list is written by Shared.Marshaler rather than the Proud marshaler, so the
			// encoding of the list, including how an empty or null list is written, is decided by
			// that marshaler.
			Shared.Marshaler.Write(__msg,pparamIDs);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26030);
		}
		
		/// <summary>
		/// Array form of the quick-slot request, with the same Shared.Marshaler list encoding.
		/// </summary>
		public bool Req_ChangeItemQuickSlot( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<int> pparamIDs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26030;
			__msg.Write(rmiID);
			Shared.Marshaler.Write(__msg,pparamIDs);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26030);
		}
		/// <summary>
		/// Sells a stackable item. The item is identified by its PParamID, enchantLevel and Param1
		/// values instead of a 64-bit index, and the request also carries the stack count and an
		/// NPC id. For example, 1001, 3, 0, 5 and 2 go out as four ints followed by one byte, in
		/// that order.
		/// </summary>
		public bool Req_SellItem_Stackable( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int PParamID, int enchantLevel, int Param1, int sell_item_stack, byte npcPParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26031;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, PParamID);
			Nettention.Proud.Marshaler.Write(__msg, enchantLevel);
			Nettention.Proud.Marshaler.Write(__msg, Param1);
			Nettention.Proud.Marshaler.Write(__msg, sell_item_stack);
			// Written last, as a single byte, so the receiver must read a byte here and not an
			// int. Callers can only pass values from 0 to 255.
			Nettention.Proud.Marshaler.Write(__msg, npcPParamID);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26031);
		}
		
		/// <summary>
		/// Array form of the stackable sell request. The five fields follow the same order as the
		/// single-host overload.
		/// </summary>
		public bool Req_SellItem_Stackable( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int PParamID, int enchantLevel, int Param1, int sell_item_stack, byte npcPParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26031;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, PParamID);
			Nettention.Proud.Marshaler.Write(__msg, enchantLevel);
			Nettention.Proud.Marshaler.Write(__msg, Param1);
			Nettention.Proud.Marshaler.Write(__msg, sell_item_stack);
			Nettention.Proud.Marshaler.Write(__msg, npcPParamID);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26031);
		}
		/// <summary>
		/// Sells several items in one request, under RmiID 26032: a list of 64-bit item indices
		/// followed by one NPC id byte.
		/// </summary>
		public bool Req_MultiSellItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> sell_item_idxs, byte npcPParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26032;
			__msg.Write(rmiID);
			// The list is written before the byte, so the receiver reads the whole list before it
			// reads the NPC id.
			Shared.Marshaler.Write(__msg,sell_item_idxs);
			Nettention.Proud.Marshaler.Write(__msg, npcPParamID);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26032);
		}
		
		/// <summary>
		/// Array form of the multi-sell request, with the list first and the byte second.
		/// </summary>
		public bool Req_MultiSellItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> sell_item_idxs, byte npcPParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26032;
			__msg.Write(rmiID);
			Shared.Marshaler.Write(__msg,sell_item_idxs);
			Nettention.Proud.Marshaler.Write(__msg, npcPParamID);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26032);
		}
		/// <summary>
		/// Decompose request, RmiID 26033. Its only payload is a list of 64-bit item indices,
		/// written by Shared.Marshaler.
		/// </summary>
		public bool Req_DecomposeItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> itemIdxs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26033;
			__msg.Write(rmiID);
			Shared.Marshaler.Write(__msg,itemIdxs);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26033);
		}
		
		/// <summary>
		/// Array form of the decompose request.
		/// </summary>
		public bool Req_DecomposeItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> itemIdxs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26033;
			__msg.Write(rmiID);
			Shared.Marshaler.Write(__msg,itemIdxs);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26033);
		}
		/// <summary>
		/// Enchant request, RmiID 26034: the 64-bit item index followed by the int round.
		/// </summary>
		public bool Req_EnchantItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long itemIdx, int round)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26034;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemIdx);
			// round follows the index. The receiver reads 8 bytes of index and then an int, so the
			// two cannot be swapped on one side without the other.
			Nettention.Proud.Marshaler.Write(__msg, round);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26034);
		}
		
		/// <summary>
		/// Array form of the enchant request, with the same field order.
		/// </summary>
		public bool Req_EnchantItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long itemIdx, int round)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26034;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemIdx);
			Nettention.Proud.Marshaler.Write(__msg, round);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26034);
		}
		/// <summary>
		/// Limit-break request, RmiID 26035: two longs followed by an int table id.
		/// </summary>
		public bool Req_BreakItemlimit( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long itemIdx, long resourceItemIdx, int tableID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26035;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemIdx);
			// itemIdx and resourceItemIdx are both longs. A caller that swaps them still compiles
			// and sends without error, but the receiver will read the indices in the wrong roles.
			Nettention.Proud.Marshaler.Write(__msg, resourceItemIdx);
			Nettention.Proud.Marshaler.Write(__msg, tableID);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26035);
		}
		
		/// <summary>
		/// Array form of the limit-break request.
		/// </summary>
		public bool Req_BreakItemlimit( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long itemIdx, long resourceItemIdx, int tableID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26035;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemIdx);
			Nettention.Proud.Marshaler.Write(__msg, resourceItemIdx);
			Nettention.Proud.Marshaler.Write(__msg, tableID);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26035);
		}
		/// <summary>
		/// Promotion request, RmiID 26036, carrying a single 64-bit item index.
		/// </summary>
		public bool Req_PromotionItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long itemIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26036;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemIdx);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26036);
		}
		
		/// <summary>
		/// Array form of the promotion request.
		/// </summary>
		public bool Req_PromotionItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long itemIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26036;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemIdx);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26036);
		}
		/// <summary>
		/// Identify request, RmiID 26037. It mixes widths, an int, then a long, then an int, so
		/// reordering the writes would shift every later field on the receiving side.
		/// </summary>
		public bool Req_IdentifyItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int selectedIndex, long try_item_idx, int stack)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26037;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, selectedIndex);
			Nettention.Proud.Marshaler.Write(__msg, try_item_idx);
			Nettention.Proud.Marshaler.Write(__msg, stack);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26037);
		}
		
		/// <summary>
		/// Array form of the identify request, with the same int, long, int order.
		/// </summary>
		public bool Req_IdentifyItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int selectedIndex, long try_item_idx, int stack)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26037;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, selectedIndex);
			Nettention.Proud.Marshaler.Write(__msg, try_item_idx);
			Nettention.Proud.Marshaler.Write(__msg, stack);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26037);
		}
		/// <summary>
		/// Locks or unlocks a batch of items, RmiID 26038. One flag applies to every index in the
		/// list, so locking and unlocking share this single request.
		/// </summary>
		public bool Req_LockItemsInInventory( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool is_lock, System.Collections.Generic.List<long> lock_item_idxs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26038;
			__msg.Write(rmiID);
			// The bool is written before the list, so the receiver knows the direction before it
			// reads the indices.
			Nettention.Proud.Marshaler.Write(__msg, is_lock);
			Shared.Marshaler.Write(__msg,lock_item_idxs);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26038);
		}
		
		/// <summary>
		/// Array form of the lock request, with the same flag-then-list order.
		/// </summary>
		public bool Req_LockItemsInInventory( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool is_lock, System.Collections.Generic.List<long> lock_item_idxs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26038;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, is_lock);
			Shared.Marshaler.Write(__msg,lock_item_idxs);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26038);
		}
		/// <summary>
		/// Make-unique request, RmiID 26039: the target item index followed by the material item
		/// index, both 64-bit.
		/// </summary>
		public bool Req_MakeUniqueItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long itemIdx, long materialIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26039;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemIdx);
			// The material index comes second. Like the limit-break request, swapping the two
			// longs would not be caught when the message is sent.
			Nettention.Proud.Marshaler.Write(__msg, materialIdx);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26039);
		}
		
		/// <summary>
		/// Array form of the make-unique request.
		/// </summary>
		public bool Req_MakeUniqueItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long itemIdx, long materialIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26039;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemIdx);
			Nettention.Proud.Marshaler.Write(__msg, materialIdx);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26039);
		}
		/// <summary>
		/// Option-change request, RmiID 26040. It has the same two-long payload as the make-unique
		/// request, so only the RmiID header separates the two on the receiving side.
		/// </summary>
		public bool Req_ChangeUniqueItemOption( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long itemIdx, long materialIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26040;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemIdx);
			Nettention.Proud.Marshaler.Write(__msg, materialIdx);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26040);
		}
		
		/// <summary>
		/// Array form of the option-change request.
		/// </summary>
		public bool Req_ChangeUniqueItemOption( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long itemIdx, long materialIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26040;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemIdx);
			Nettention.Proud.Marshaler.Write(__msg, materialIdx);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26040);
		}
		/// <summary>
		/// Enchant-plus request, RmiID 26041, carrying only the 64-bit item index.
		/// </summary>
		public bool Req_EnchantPlusItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long itemIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26041;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemIdx);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26041);
		}
		
		/// <summary>
		/// Array form of the enchant-plus request.
		/// </summary>
		public bool Req_EnchantPlusItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long itemIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26041;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemIdx);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26041);
		}
		/// <summary>
		/// Asks for the warehouse item list under RmiID 26042. No arguments are marshaled, so the
		/// message consists of the header alone.
		/// </summary>
		public bool Req_ItemListInWarehouse( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26042;
			__msg.Write(rmiID);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26042);
		}
		
		/// <summary>
		/// Array form of the warehouse list request, which also has no payload.
		/// </summary>
		public bool Req_ItemListInWarehouse( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26042;
			__msg.Write(rmiID);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26042);
		}
		/// <summary>
		/// Moves an item between two storage states, RmiID 26043. Both ItemState values are written
		/// through Shared.Marshaler, source before destination, followed by the 64-bit item index
		/// and the int stack count.
		/// </summary>
		public bool Req_MoveItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ItemState in_item_state, Shared.ItemState out_item_state, long move_item_idx, int move_stack)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26043;
			__msg.Write(rmiID);
			Shared.Marshaler.Write(__msg,in_item_state);
			// out_item_state follows in_item_state. Both have the same type, so swapping them
			// would reverse the direction of the move without any error when the message is sent.
			Shared.Marshaler.Write(__msg,out_item_state);
			Nettention.Proud.Marshaler.Write(__msg, move_item_idx);
			Nettention.Proud.Marshaler.Write(__msg, move_stack);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26043);
		}
		
		/// <summary>
		/// Array form of the move request, with the same four fields in the same order.
		/// </summary>
		public bool Req_MoveItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.ItemState in_item_state, Shared.ItemState out_item_state, long move_item_idx, int move_stack)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26043;
			__msg.Write(rmiID);
			Shared.Marshaler.Write(__msg,in_item_state);
			Shared.Marshaler.Write(__msg,out_item_state);
			Nettention.Proud.Marshaler.Write(__msg, move_item_idx);
			Nettention.Proud.Marshaler.Write(__msg, move_stack);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26043);
		}
		/// <summary>
		/// Stackable move, RmiID 26044. Like the stackable sell request, it identifies the item by
		/// PParamID, EnchantLevel and Param1 instead of a 64-bit index, after the two ItemState
		/// values, and ends with the stack count.
		/// </summary>
		public bool Req_MoveItem_Stackable( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ItemState in_item_state, Shared.ItemState out_item_state, int ItemPParamID, int EnchantLevel, int Param1, int move_stack)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26044;
			__msg.Write(rmiID);
			Shared.Marshaler.Write(__msg,in_item_state);
			Shared.Marshaler.Write(__msg,out_item_state);
			Nettention.Proud.Marshaler.Write(__msg, ItemPParamID);
			Nettention.Proud.Marshaler.Write(__msg, EnchantLevel);
			Nettention.Proud.Marshaler.Write(__msg, Param1);
			Nettention.Proud.Marshaler.Write(__msg, move_stack);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26044);
		}
		
		/// <summary>
		/// Array form of the stackable move request.
		/// </summary>
		public bool Req_MoveItem_Stackable( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.ItemState in_item_state, Shared.ItemState out_item_state, int ItemPParamID, int EnchantLevel, int Param1, int move_stack)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26044;
			__msg.Write(rmiID);
			Shared.Marshaler.Write(__msg,in_item_state);
			Shared.Marshaler.Write(__msg,out_item_state);
			Nettention.Proud.Marshaler.Write(__msg, ItemPParamID);
			Nettention.Proud.Marshaler.Write(__msg, EnchantLevel);
			Nettention.Proud.Marshaler.Write(__msg, Param1);
			Nettention.Proud.Marshaler.Write(__msg, move_stack);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26044);
		}
		/// <summary>
		/// Account-level move, RmiID 26045. Its payload has exactly the same layout as the plain
		/// move request; only the header ID differs.
		/// </summary>
		public bool Req_AccountMoveItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ItemState in_item_state, Shared.ItemState out_item_state, long move_item_idx, int move_stack)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26045;
			__msg.Write(rmiID);
			Shared.Marshaler.Write(__msg,in_item_state);
			Shared.Marshaler.Write(__msg,out_item_state);
			Nettention.Proud.Marshaler.Write(__msg, move_item_idx);
			Nettention.Proud.Marshaler.Write(__msg, move_stack);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26045);
		}
		
		/// <summary>
		/// Array form of the account-level move request.
		/// </summary>
		public bool Req_AccountMoveItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.ItemState in_item_state, Shared.ItemState out_item_state, long move_item_idx, int move_stack)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26045;
			__msg.Write(rmiID);
			Shared.Marshaler.Write(__msg,in_item_state);
			Shared.Marshaler.Write(__msg,out_item_state);
			Nettention.Proud.Marshaler.Write(__msg, move_item_idx);
			Nettention.Proud.Marshaler.Write(__msg, move_stack);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26045);
		}
		/// <summary>
		/// Account-level stackable move, RmiID 26046. It has the same layout as the stackable move:
		/// two states, three identifying ints, then the stack count.
		/// </summary>
		public bool Req_AccountMoveItem_Stackable( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ItemState in_item_state, Shared.ItemState out_item_state, int ItemPParamID, int EnchantLevel, int Param1, int move_stack)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26046;
			__msg.Write(rmiID);
			Shared.Marshaler.Write(__msg,in_item_state);
			Shared.Marshaler.Write(__msg,out_item_state);
			Nettention.Proud.Marshaler.Write(__msg, ItemPParamID);
			Nettention.Proud.Marshaler.Write(__msg, EnchantLevel);
			Nettention.Proud.Marshaler.Write(__msg, Param1);
			Nettention.Proud.Marshaler.Write(__msg, move_stack);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26046);
		}
		
		/// <summary>
		/// Array form of the account-level stackable move request.
		/// </summary>
		public bool Req_AccountMoveItem_Stackable( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.ItemState in_item_state, Shared.ItemState out_item_state, int ItemPParamID, int EnchantLevel, int Param1, int move_stack)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26046;
			__msg.Write(rmiID);
			Shared.Marshaler.Write(__msg,in_item_state);
			Shared.Marshaler.Write(__msg,out_item_state);
			Nettention.Proud.Marshaler.Write(__msg, ItemPParamID);
			Nettention.Proud.Marshaler.Write(__msg, EnchantLevel);
			Nettention.Proud.Marshaler.Write(__msg, Param1);
			Nettention.Proud.Marshaler.Write(__msg, move_stack);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26046);
		}
		/// <summary>
		/// Storage expansion request, RmiID 26047: which storage to grow, as an ItemState written
		/// by Shared.Marshaler, followed by the int unit.
		/// </summary>
		public bool Req_ExtandItemStorage( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.ItemState item_state, int unit)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26047;
			__msg.Write(rmiID);
			Shared.Marshaler.Write(__msg,item_state);
			Nettention.Proud.Marshaler.Write(__msg, unit);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26047);
		}
		
		/// <summary>
		/// Array form of the storage expansion request.
		/// </summary>
		public bool Req_ExtandItemStorage( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.ItemState item_state, int unit)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26047;
			__msg.Write(rmiID);
			Shared.Marshaler.Write(__msg,item_state);
			Nettention.Proud.Marshaler.Write(__msg, unit);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26047);
		}
		/// <summary>
		/// Enter-dungeon request, RmiID 26048: the int dungeon id followed by clearCount as a
		/// single byte, which limits clearCount to values from 0 to 255.
		/// </summary>
		public bool Req_EnterSingleGame( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int dungeonPParamID, byte clearCount)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26048;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, dungeonPParamID);
			Nettention.Proud.Marshaler.Write(__msg, clearCount);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26048);
		}
		
		/// <summary>
		/// Array form of the enter-dungeon request.
		/// </summary>
		public bool Req_EnterSingleGame( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int dungeonPParamID, byte clearCount)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26048;
			__msg.Write(rmiID);
			Nettention.Proud.Marshaler.Write(__msg, dungeonPParamID);
			Nettention.Proud.Marshaler.Write(__msg, clearCount);
			return RmiSend(remotes,rmiContext,__msg,"",(Nettention.Proud.RmiID)26048);
		}
		/// <summary>
		/// Start signal, RmiID 26049, sent as the header alone with no arguments. Unlike the
		/// requests above, it is declared only with a single HostID, so it is wrapped in a
		/// one-element array before RmiSend.
		/// </summary>
		public bool Send_StartSingleGame( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID rmiID = (Nettention.Proud.RmiID)26049;
			__msg.Write(rmiID);
			Nettention.Proud.HostID[] __remote = new Nettention.Proud.HostID[1]{remote};
			return RmiSend(__remote,rmiContext,__msg,"",(Nettention.Proud.RmiID)26049);
		}
		

	}
	
}
