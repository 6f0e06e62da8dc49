/*
 * Serializes and sends server-to-client remote calls that carry lists of Shared.ItemData,
 * Shared.CostData and Shared.TalismanData, plus a few results, counts and connection values,
 * through the ProudNet RMI proxy this partial class extends. Each method makes a fresh Message and
 * copies the core's simple-packet mode onto it. It then writes a fixed numeric RMI ID and its
 * arguments in parameter order, and hands the message to RmiSend with that same ID. Most calls
 * come as a pair: one overload takes a single HostID and wraps it in a one-element array, and the
 * other takes the array directly, so both put the same bytes on the wire. The methods keep no
 * state of their own beyond the inherited core and RmiSend, and each returns RmiSend's bool
 * unchanged.
 */
namespace GameS2C
{
    public partial class Proxy : Nettention.Proud.RmiProxy
    {
        /// <summary>
        /// Sends ID 27066 with one list of Shared.ItemData to every host in remotes. This is the
        /// only call here with no single-host overload, so a caller with one host must build the
        /// one-element array itself.
        /// </summary>
        public bool Send_UpdateItemDataList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> updateItemList)
        {
            // Each call builds its own Message, so nothing written by one send carries over into
            // the next, even when the same proxy is used for many sends in a row.
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            // The mode is copied from the core right after construction, before the ID and
            // arguments are written, so the whole message is built under the setting the core
            // reports at the time of this call.
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            // This number is used twice: it is the first value written into the message and the ID
            // passed to RmiSend below. The two uses must change together, and the receiving side
            // must expect the same number for this call.
            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27066;
            // The ID goes in before any argument, so it always heads the payload and the arguments
            // follow in the order written below.
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            // Lists of Shared types go through Shared.Marshaler. Primitive values in this file go
            // through the ProudNet marshaler instead. That split has to be kept if a parameter
            // changes type.
            Shared.Marshaler.Write(__msgSend, updateItemList);
            // Returns RmiSend's bool as is. Nothing here retries, logs or inspects a false result,
            // so any handling of a failed send belongs to the caller.
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27066 );
        }

        /// <summary>
        /// Single-host form of ID 27067. Its payload is one list of Shared.ItemData, identical to
        /// the array overload below.
        /// </summary>
        public bool Res_EquipItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> updateItemList)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            // Both Res_EquipItem overloads share ID 27067, so a receiver cannot tell from the
            // message which overload sent it.
            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27067;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, updateItemList);
            // Wrapping the one host in a one-element array lets this overload use the same RmiSend
            // path as the array form, so only the recipient list differs between the two.
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27067 );
		}

		/// <summary>
		/// Array form of ID 27067. It writes exactly what the single-host overload writes, so a
		/// change to the payload of one must be made to the other or the two will send different
		/// formats under the same ID.
		/// </summary>
		public bool Res_EquipItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> updateItemList)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27067;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, updateItemList);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27067 );
		}

        /// <summary>
        /// Single-host form of ID 27068. Like equip, it sends one Shared.ItemData list and nothing
        /// else.
        /// </summary>
        public bool Res_UnEquipItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> updateItemList)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27068;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, updateItemList);
            // Same one-element wrap as the other single-host overloads, giving RmiSend a one-host
            // array.
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27068 );
		}

		/// <summary>
		/// Array form of ID 27068. Its payload matches the single-host overload above field for
		/// field.
		/// </summary>
		public bool Res_UnEquipItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> updateItemList)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27068;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, updateItemList);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27068 );
		}

        /// <summary>
        /// Single-host form of ID 27069. Unlike its neighbours it carries a List of int rather than
        /// item data, still written through Shared.Marshaler.
        /// </summary>
        public bool Res_ChangeItemQuickSlot(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<int> pparamIDs)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27069;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            // The int list uses Shared.Marshaler, not the ProudNet marshaler used for single ints
            // elsewhere in this file, so the receiver must read it with the matching list reader.
            Shared.Marshaler.Write(__msgSend, pparamIDs);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27069 );
		}

		/// <summary>
		/// Array form of ID 27069, carrying the same int list as the single-host overload.
		/// </summary>
		public bool Res_ChangeItemQuickSlot(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<int> pparamIDs)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27069;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, pparamIDs);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27069 );
		}

        /// <summary>
        /// Single-host form of ID 27070. It writes gold first, then the item list, so a reader must
        /// take the int before the list.
        /// </summary>
        public bool Res_SellItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int gold , System.Collections.Generic.List<Shared.ItemData> updateItemList)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27070;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            // A single int goes through the ProudNet marshaler. For example, gold 500 with a
            // two-entry list puts ID 27070, then 500, then the two-entry list into the message.
            Nettention.Proud.Marshaler.Write(__msgSend, gold);
            Shared.Marshaler.Write(__msgSend, updateItemList);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27070 );
		}

		/// <summary>
		/// Array form of ID 27070, with the same gold-then-list order as the single-host overload.
		/// </summary>
		public bool Res_SellItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int gold , System.Collections.Generic.List<Shared.ItemData> updateItemList)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27070;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Nettention.Proud.Marshaler.Write(__msgSend, gold);
            Shared.Marshaler.Write(__msgSend, updateItemList);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27070 );
		}

        /// <summary>
        /// Single-host form of ID 27071. Its payload layout is the same as ID 27070, an int then an
        /// item list, but the ID differs, so the receiver dispatches it separately.
        /// </summary>
        public bool Res_MultiSellItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int gold , System.Collections.Generic.List<Shared.ItemData> updateItemList)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27071;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            // Gold is written before the list here too. Swapping these two writes would change the
            // wire layout while the ID stayed the same.
            Nettention.Proud.Marshaler.Write(__msgSend, gold);
            Shared.Marshaler.Write(__msgSend, updateItemList);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27071 );
		}

		/// <summary>
		/// Array form of ID 27071, matching the single-host overload's int-then-list order.
		/// </summary>
		public bool Res_MultiSellItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int gold , System.Collections.Generic.List<Shared.ItemData> updateItemList)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27071;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Nettention.Proud.Marshaler.Write(__msgSend, gold);
            Shared.Marshaler.Write(__msgSend, updateItemList);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27071 );
		}

        /// <summary>
        /// Single-host form of ID 27072. It sends three lists in a fixed order: the byte results,
        /// the item data, then the cost data.
        /// </summary>
        public bool Res_EnchantItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<byte> results , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27072;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            // The byte list is the first field after the ID and goes through Shared.Marshaler like
            // the two lists after it. All three must be read back in this same order.
            Shared.Marshaler.Write(__msgSend, results);
            Shared.Marshaler.Write(__msgSend, itemDatas);
            Shared.Marshaler.Write(__msgSend, costDatas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27072 );
		}

		/// <summary>
		/// Array form of ID 27072. Its three lists are written in the same results, items, costs
		/// order as the single-host overload.
		/// </summary>
		public bool Res_EnchantItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<byte> results , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27072;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, results);
            Shared.Marshaler.Write(__msgSend, itemDatas);
            Shared.Marshaler.Write(__msgSend, costDatas);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27072 );
		}

        /// <summary>
        /// Single-host form of ID 27073, carrying one Shared.ItemData list.
        /// </summary>
        public bool Res_DecomposeItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> itemDatas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27073;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, itemDatas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27073 );
		}

		/// <summary>
		/// Array form of ID 27073, with the same single-list payload.
		/// </summary>
		public bool Res_DecomposeItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> itemDatas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27073;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, itemDatas);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27073 );
		}

        /// <summary>
        /// Single-host form of ID 27074. A bool result comes first, then the item list and the cost
        /// list.
        /// </summary>
        public bool Res_BreakItemlimit(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool result , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27074;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            // The bool goes through the ProudNet marshaler because it is a primitive, while the
            // two lists that follow use Shared.Marshaler.
            Nettention.Proud.Marshaler.Write(__msgSend, result);
            Shared.Marshaler.Write(__msgSend, itemDatas);
            Shared.Marshaler.Write(__msgSend, costDatas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27074 );
		}

		/// <summary>
		/// Array form of ID 27074, writing the bool and both lists in the same order as above.
		/// </summary>
		public bool Res_BreakItemlimit(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , bool result , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27074;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Nettention.Proud.Marshaler.Write(__msgSend, result);
            Shared.Marshaler.Write(__msgSend, itemDatas);
            Shared.Marshaler.Write(__msgSend, costDatas);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27074 );
		}

        /// <summary>
        /// Single-host form of ID 27075. It sends an item list followed by a cost list, with no
        /// leading result field.
        /// </summary>
        public bool Res_PromotionItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27075;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            // Items come before costs. The receiver relies on this order, since the message holds
            // no field names.
            Shared.Marshaler.Write(__msgSend, itemDatas);
            Shared.Marshaler.Write(__msgSend, costDatas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27075 );
		}

		/// <summary>
		/// Array form of ID 27075, with the same items-then-costs layout.
		/// </summary>
		public bool Res_PromotionItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27075;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, itemDatas);
            Shared.Marshaler.Write(__msgSend, costDatas);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27075 );
		}

        /// <summary>
        /// Single-host form of ID 27076. Its three lists run items, costs, then
        /// Shared.TalismanData, making it the only call here that carries talisman data.
        /// </summary>
        public bool Res_IdentifyItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> update_item_list , System.Collections.Generic.List<Shared.CostData> cost_datas , System.Collections.Generic.List<Shared.TalismanData> talisman_datas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27076;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            // All three lists use Shared.Marshaler, written in parameter order. Inserting a new
            // field between them would shift every later field on the wire.
            Shared.Marshaler.Write(__msgSend, update_item_list);
            Shared.Marshaler.Write(__msgSend, cost_datas);
            Shared.Marshaler.Write(__msgSend, talisman_datas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27076 );
		}

		/// <summary>
		/// Array form of ID 27076, writing the same three lists in the same order.
		/// </summary>
		public bool Res_IdentifyItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> update_item_list , System.Collections.Generic.List<Shared.CostData> cost_datas , System.Collections.Generic.List<Shared.TalismanData> talisman_datas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27076;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, update_item_list);
            Shared.Marshaler.Write(__msgSend, cost_datas);
            Shared.Marshaler.Write(__msgSend, talisman_datas);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27076 );
		}

        /// <summary>
        /// Single-host form of ID 27077. It takes no payload parameters, so the message holds only
        /// the RMI ID.
        /// </summary>
        public bool Res_LockItemsInInventory(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            // With no arguments, the ID alone is the whole payload, and the receiver acts on its
            // arrival without reading further.
            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27077;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27077 );
		}

		/// <summary>
		/// Array form of ID 27077. It is likewise ID-only, so every host in remotes receives the
		/// same bare message.
		/// </summary>
		public bool Res_LockItemsInInventory(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27077;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27077 );
		}

        /// <summary>
        /// Single-host form of ID 27078, carrying one Shared.ItemData list named datas.
        /// </summary>
        public bool Res_ItemListInWarehouse(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> datas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27078;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, datas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27078 );
		}

		/// <summary>
		/// Array form of ID 27078, with the same one-list payload.
		/// </summary>
		public bool Res_ItemListInWarehouse(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> datas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27078;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, datas);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27078 );
		}

        /// <summary>
        /// Single-host form of ID 27079, sending update_item_list as its only field.
        /// </summary>
        public bool Res_MoveItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> update_item_list)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27079;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, update_item_list);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27079 );
		}

		/// <summary>
		/// Array form of ID 27079, with the same one-list payload as the single-host overload.
		/// </summary>
		public bool Res_MoveItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> update_item_list)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27079;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, update_item_list);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27079 );
		}

        /// <summary>
        /// Single-host form of ID 27080. Its payload has the same shape as ID 27079, one item list,
        /// but the separate ID lets the receiver handle it apart.
        /// </summary>
        public bool Res_MoveItem_Stackable(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> update_item_list)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27080;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, update_item_list);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27080 );
		}

		/// <summary>
		/// Array form of ID 27080, identical in payload to the single-host overload.
		/// </summary>
		public bool Res_MoveItem_Stackable(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> update_item_list)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27080;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, update_item_list);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27080 );
		}

        /// <summary>
        /// Single-host form of ID 27081. It also sends one item list, here named updateItems, under
        /// its own ID.
        /// </summary>
        public bool Res_MultiMoveItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> updateItems)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27081;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, updateItems);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27081 );
		}

		/// <summary>
		/// Array form of ID 27081, with the same payload.
		/// </summary>
		public bool Res_MultiMoveItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> updateItems)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27081;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, updateItems);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27081 );
		}

        /// <summary>
        /// Single-host form of ID 27082. It is the only call in this file whose sole field is a
        /// Shared.CostData list.
        /// </summary>
        public bool Res_ExtandItemStorage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.CostData> cost_datas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27082;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            // Only costs are written. No item list accompanies them, so the receiver must not
            // expect one after this field.
            Shared.Marshaler.Write(__msgSend, cost_datas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27082 );
		}

		/// <summary>
		/// Array form of ID 27082, sending the same cost list.
		/// </summary>
		public bool Res_ExtandItemStorage(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.CostData> cost_datas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27082;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, cost_datas);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27082 );
		}

        /// <summary>
        /// Single-host form of ID 27083. It sends an item list then a cost list, the same layout as
        /// IDs 27075 and 27084.
        /// </summary>
        public bool Res_MakeUniqueItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27083;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, itemDatas);
            Shared.Marshaler.Write(__msgSend, costDatas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27083 );
		}

		/// <summary>
		/// Array form of ID 27083, with the same items-then-costs order.
		/// </summary>
		public bool Res_MakeUniqueItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27083;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, itemDatas);
            Shared.Marshaler.Write(__msgSend, costDatas);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27083 );
		}

        /// <summary>
        /// Single-host form of ID 27084. It shares the items-then-costs layout with 27083 and
        /// differs only by ID.
        /// </summary>
        public bool Res_ChangeUniqueItemOption(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27084;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, itemDatas);
            Shared.Marshaler.Write(__msgSend, costDatas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27084 );
		}

		/// <summary>
		/// Array form of ID 27084, writing the same two lists in the same order.
		/// </summary>
		public bool Res_ChangeUniqueItemOption(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27084;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, itemDatas);
            Shared.Marshaler.Write(__msgSend, costDatas);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27084 );
		}

        /// <summary>
        /// Single-host form of ID 27085. Its first field is a Shared.Error_Extra value rather than
        /// a list, followed by item and cost lists.
        /// </summary>
        public bool Res_EnchantPlusItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Error_Extra results , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27085;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            // Error_Extra is a Shared type, so it goes through Shared.Marshaler even though it is
            // a single value. The receiver must read it before the two lists.
            Shared.Marshaler.Write(__msgSend, results);
            Shared.Marshaler.Write(__msgSend, itemDatas);
            Shared.Marshaler.Write(__msgSend, costDatas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27085 );
		}

		/// <summary>
		/// Array form of ID 27085, with the same Error_Extra, items, costs order.
		/// </summary>
		public bool Res_EnchantPlusItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Error_Extra results , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27085;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, results);
            Shared.Marshaler.Write(__msgSend, itemDatas);
            Shared.Marshaler.Write(__msgSend, costDatas);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27085 );
		}

        /// <summary>
        /// Single-host form of ID 27086. It mixes both marshalers, alternating between Shared and
        /// ProudNet across its four fields.
        /// </summary>
        public bool Res_EnterSingleGame(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.ErrorResult error_result , int dungeonPParamID , System.Collections.Generic.List<Shared.CostData> cost_datas , byte clearCount)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27086;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            // The order is ErrorResult, int, cost list, then byte. Each field uses the marshaler
            // for its type, and the receiver must follow this exact sequence.
            Shared.Marshaler.Write(__msgSend, error_result);
            Nettention.Proud.Marshaler.Write(__msgSend, dungeonPParamID);
            Shared.Marshaler.Write(__msgSend, cost_datas);
            // clearCount is a byte, so it goes through the ProudNet marshaler and must be read
            // back as a byte, not widened to int, or the reader would fall out of step.
            Nettention.Proud.Marshaler.Write(__msgSend, clearCount);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27086 );
		}

		/// <summary>
		/// Array form of ID 27086, writing the same four fields in the same order as the
		/// single-host overload.
		/// </summary>
		public bool Res_EnterSingleGame(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.ErrorResult error_result , int dungeonPParamID , System.Collections.Generic.List<Shared.CostData> cost_datas , byte clearCount)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27086;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Shared.Marshaler.Write(__msgSend, error_result);
            Nettention.Proud.Marshaler.Write(__msgSend, dungeonPParamID);
            Shared.Marshaler.Write(__msgSend, cost_datas);
            Nettention.Proud.Marshaler.Write(__msgSend, clearCount);
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27086 );
		}

        /// <summary>
        /// Single-host form of ID 27087. It carries six primitive fields, all through the ProudNet
        /// marshaler and none through Shared.Marshaler.
        /// </summary>
        public bool Send_EnterSingleGame(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string ip , int port , int zonePParamID , int zone_idx , long HIDX , int unit_idx)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27087;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            // Field order is ip as a string, port, zonePParamID and zone_idx as ints, HIDX as a
            // long, then unit_idx as an int. For example, ip, port 7000, zone values 3 and 1, HIDX
            // 42 and unit_idx 5 are written in exactly that sequence after ID 27087.
            Nettention.Proud.Marshaler.Write(__msgSend, ip);
            Nettention.Proud.Marshaler.Write(__msgSend, port);
            Nettention.Proud.Marshaler.Write(__msgSend, zonePParamID);
            Nettention.Proud.Marshaler.Write(__msgSend, zone_idx);
            // HIDX is the only long here. A reader that takes it as an int would misread both it
            // and unit_idx after it.
            Nettention.Proud.Marshaler.Write(__msgSend, HIDX);
            Nettention.Proud.Marshaler.Write(__msgSend, unit_idx);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1] { remote };
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27087 );
		}

		/// <summary>
		/// Array form of ID 27087. It writes the same six primitives in the same order, so every
		/// host in remotes receives one shared layout.
		/// </summary>
		public bool Send_EnterSingleGame(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string ip , int port , int zonePParamID , int zone_idx , long HIDX , int unit_idx)
        {
            Nettention.Proud.Message __msgSend = new Nettention.Proud.Message();
            __msgSend.SimplePacketMode = core.IsSimplePacketMode();

            Nettention.Proud.RmiID __msgSend_MethodID_for_BasicMarshaling = (Nettention.Proud.RmiID)27087;
            __msgSend.Write(__msgSend_MethodID_for_BasicMarshaling);

            Nettention.Proud.Marshaler.Write(__msgSend, ip);
            Nettention.Proud.Marshaler.Write(__msgSend, port);
            Nettention.Proud.Marshaler.Write(__msgSend, zonePParamID);
            Nettention.Proud.Marshaler.Write(__msgSend, zone_idx);
            Nettention.Proud.Marshaler.Write(__msgSend, HIDX);
            Nettention.Proud.Marshaler.Write(__msgSend, unit_idx);
            // As with every call here, the ID given to RmiSend repeats the one written at the head
            // of the message.
            return RmiSend(remotes, rmiContext, __msgSend, "", (Nettention.Proud.RmiID)27087 );
		}
    }
}
