/*
 * Holds the client-to-server request senders for guild tribute, guild raid dungeons, extra
 * exchange, collections, quick quest clearing, the outlaw field, its shop and talismans. Every
 * method follows one recipe: it creates a new `Message`, copies the packet mode from `core`,
 * writes a numeric call ID, writes each argument in declaration order, and hands the packet to
 * `RmiSend`. The only shared state is `core`, which is read once per call for the packet mode.
 * Most calls come in two overloads that build the same packet; one takes a single `HostID` and
 * wraps it, the other takes an array of hosts. The bool returned is whatever `RmiSend` reports.
 */
namespace GameC2S
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Takes no payload, so the packet holds only the call ID. The single `remote` is wrapped
		/// into a one-element array so this overload reaches `RmiSend` the same way as the array
		/// form.
		/// </summary>
		public bool Req_GuildTributeInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			// Each call makes its own `Message`, so no packet content carries over from one call
			// or overload to the next.
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			// The mode is read from `core` before anything is written, so the whole packet, ID
			// included, is built under one setting.
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			// The ID is the first value in the packet, and the receiver uses it to choose the
			// handler that decodes the rest. Both overloads of a call must use the same ID.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26345);
			__pkt.Write(__rmiID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			// The ID is passed to `RmiSend` again next to the packet. Both copies must match, so
			// changing the ID means editing it in the packet write and here.
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26345);
		}

		/// <summary>
		/// The array form writes the same bytes as the single-host form and gives `remotes` to
		/// `RmiSend` unchanged, so one built packet goes to every listed host.
		/// </summary>
		public bool Req_GuildTributeInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26345);
			__pkt.Write(__rmiID);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26345);
		}

		/// <summary>
		/// The payload is the cost type followed by the item list. The receiver must read them in
		/// exactly that order and with the same types.
		/// </summary>
		public bool Req_GuildTributeDonationPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.TributeCostType CostType, System.Collections.Generic.List<Shared.TributeItemData> ItemList)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26346);
			__pkt.Write(__rmiID);
			// `Shared.Marshaler` serializes the game's own types and generic lists.
			// `Nettention.Proud.Marshaler` handles the plain `int`, `long`, `bool`, `byte` and
			// `ushort` values throughout this class.
			Shared.Marshaler.Write(__pkt, CostType);
			// The list is written after `CostType`. Swapping these two lines would make the
			// receiver decode the enum bytes as the list header.
			Shared.Marshaler.Write(__pkt, ItemList);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26346);
		}

		/// <summary>
		/// The array form shares the same layout: ID 26346, then `CostType`, then `ItemList`.
		/// </summary>
		public bool Req_GuildTributeDonationPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.TributeCostType CostType, System.Collections.Generic.List<Shared.TributeItemData> ItemList)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26346);
			__pkt.Write(__rmiID);
			Shared.Marshaler.Write(__pkt, CostType);
			Shared.Marshaler.Write(__pkt, ItemList);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26346);
		}

		/// <summary>
		/// The payload is one `bool`. A caller sending this to several hosts uses the array
		/// overload below, which writes the same single flag.
		/// </summary>
		public bool Req_GuildRaidDungeonInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool firstReq)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26347);
			__pkt.Write(__rmiID);
			// `firstReq` is written with the library marshaler because it is a plain `bool`, not a
			// `Shared` type.
			Nettention.Proud.Marshaler.Write(__pkt, firstReq);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26347);
		}

		/// <summary>
		/// The array overload builds a byte-for-byte identical packet, so every host in `remotes`
		/// receives the same flag.
		/// </summary>
		public bool Req_GuildRaidDungeonInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool firstReq)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26347);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, firstReq);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26347);
		}

		/// <summary>
		/// Carries one `int`, the dungeon ID. No range check is made here, so any `int`, including
		/// zero or a negative value, goes out as is.
		/// </summary>
		public bool Req_GuildRaidDungeonOpen(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int DungeonID)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26348);
			__pkt.Write(__rmiID);
			// Written directly after the call ID. The receiver's first read after dispatch must be
			// an `int`.
			Nettention.Proud.Marshaler.Write(__pkt, DungeonID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26348);
		}

		public bool Req_GuildRaidDungeonOpen(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int DungeonID)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26348);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, DungeonID);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26348);
		}

		/// <summary>
		/// Two fields follow the ID. For example, `DungeonID` 5 with `useDia` true writes ID 26349,
		/// then the `int` 5, then the `bool` true. The receiver reads an `int` and then a `bool` in
		/// that order.
		/// </summary>
		public bool Req_GuildRaidDungeonEnterEnableCheck(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int DungeonID, bool useDia)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26349);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, DungeonID);
			// `useDia` must come after `DungeonID`. Moving it first would shift every later read
			// on the receiving side.
			Nettention.Proud.Marshaler.Write(__pkt, useDia);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26349);
		}

		/// <summary>
		/// The multi-host form keeps the same two-field order, so the receiver's decoding does not
		/// depend on which overload sent the packet.
		/// </summary>
		public bool Req_GuildRaidDungeonEnterEnableCheck(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int DungeonID, bool useDia)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26349);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, DungeonID);
			Nettention.Proud.Marshaler.Write(__pkt, useDia);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26349);
		}

		/// <summary>
		/// Both arguments are `int`. Passing them in the wrong order compiles without complaint and
		/// is only caught, if at all, by the receiver, so callers must keep `ChangeIndex` first.
		/// </summary>
		public bool Req_ExtraExchangedItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int ChangeIndex, int ExchangeCount)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26350);
			__pkt.Write(__rmiID);
			// Written before `ExchangeCount`, matching the parameter order. The packet layout
			// follows the signature, so reordering parameters changes the wire format.
			Nettention.Proud.Marshaler.Write(__pkt, ChangeIndex);
			Nettention.Proud.Marshaler.Write(__pkt, ExchangeCount);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26350);
		}

		public bool Req_ExtraExchangedItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int ChangeIndex, int ExchangeCount)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26350);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, ChangeIndex);
			Nettention.Proud.Marshaler.Write(__pkt, ExchangeCount);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26350);
		}

		/// <summary>
		/// Takes no payload. Because the call ID alone picks the handler, the packet is complete
		/// after the ID write.
		/// </summary>
		public bool Req_CollectionInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26351);
			__pkt.Write(__rmiID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26351);
		}

		public bool Req_CollectionInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26351);
			__pkt.Write(__rmiID);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26351);
		}

		/// <summary>
		/// Four fields go out in signature order: `int`, `long`, `int`, `bool`. `ItemIDX` is the
		/// only 64-bit value, so the receiver must read eight bytes' worth of `long` between the
		/// two `int` reads.
		/// </summary>
		public bool Req_ApplyCollection(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int Index, long ItemIDX, int Count, bool UseDia)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26352);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, Index);
			// `ItemIDX` is a `long`. Narrowing it to `int` on either side would misalign `Count`
			// and `UseDia`.
			Nettention.Proud.Marshaler.Write(__pkt, ItemIDX);
			Nettention.Proud.Marshaler.Write(__pkt, Count);
			Nettention.Proud.Marshaler.Write(__pkt, UseDia);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26352);
		}

		/// <summary>
		/// The same four-field layout as the single-host form, sent to every entry of `remotes`.
		/// </summary>
		public bool Req_ApplyCollection(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int Index, long ItemIDX, int Count, bool UseDia)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26352);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, Index);
			Nettention.Proud.Marshaler.Write(__pkt, ItemIDX);
			Nettention.Proud.Marshaler.Write(__pkt, Count);
			Nettention.Proud.Marshaler.Write(__pkt, UseDia);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26352);
		}

		/// <summary>
		/// Takes no payload. Both overloads send only the call ID.
		/// </summary>
		public bool Req_ExtraExchangePurchaseInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26353);
			__pkt.Write(__rmiID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26353);
		}

		public bool Req_ExtraExchangePurchaseInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26353);
			__pkt.Write(__rmiID);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26353);
		}

		/// <summary>
		/// `QuestType` is a `byte`, so only values 0 to 255 fit. A caller holding a wider value
		/// must cast it, and anything out of range wraps or throws before it gets here.
		/// </summary>
		public bool Req_QuickClearQuest(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte QuestType, int QuestPParamID)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26354);
			__pkt.Write(__rmiID);
			// The byte goes first and the `int` second. The receiver's reads must use the same
			// widths in the same order.
			Nettention.Proud.Marshaler.Write(__pkt, QuestType);
			Nettention.Proud.Marshaler.Write(__pkt, QuestPParamID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26354);
		}

		public bool Req_QuickClearQuest(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte QuestType, int QuestPParamID)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26354);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, QuestType);
			Nettention.Proud.Marshaler.Write(__pkt, QuestPParamID);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26354);
		}

		/// <summary>
		/// This and the next three outlaw-field queries carry no payload, and each differs only in
		/// its call ID, 26355 through 26358. Copying one to make another therefore means changing
		/// the ID in both places.
		/// </summary>
		public bool Req_OutlawField_Latest_Exchange_Point(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26355);
			__pkt.Write(__rmiID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26355);
		}

		public bool Req_OutlawField_Latest_Exchange_Point(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26355);
			__pkt.Write(__rmiID);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26355);
		}

		/// <summary>
		/// Sends only ID 26356. No timing data leaves the client in this request.
		/// </summary>
		public bool Req_OutlawField_Time(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26356);
			__pkt.Write(__rmiID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26356);
		}

		public bool Req_OutlawField_Time(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26356);
			__pkt.Write(__rmiID);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26356);
		}

		/// <summary>
		/// Sends only ID 26357, built the same way as its neighbours.
		/// </summary>
		public bool Req_OutlawField_StayRemainTime(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26357);
			__pkt.Write(__rmiID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26357);
		}

		public bool Req_OutlawField_StayRemainTime(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26357);
			__pkt.Write(__rmiID);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26357);
		}

		/// <summary>
		/// Sends only ID 26358. The array overload below sends the identical packet to several
		/// hosts.
		/// </summary>
		public bool Req_OutlawField_OutlawPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26358);
			__pkt.Write(__rmiID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26358);
		}

		public bool Req_OutlawField_OutlawPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26358);
			__pkt.Write(__rmiID);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26358);
		}

		/// <summary>
		/// Carries one `int` after the ID. The array form writes the same single value.
		/// </summary>
		public bool Req_GetShopGoodsListOutlaw(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int npcPParamID)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26359);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, npcPParamID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26359);
		}

		public bool Req_GetShopGoodsListOutlaw(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int npcPParamID)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26359);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, npcPParamID);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26359);
		}

		/// <summary>
		/// Mixes both marshalers: `npcPParamID` and `shopGroup` are plain `int`s, while `shopGoods`
		/// is a `Shared` type written by `Shared.Marshaler`. The order is `int`, `ShopGoods`,
		/// `int`, and the receiver must read the structured value between the two integers.
		/// </summary>
		public bool Req_PurchasShopGoodsOutlaw(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int npcPParamID, Shared.ShopGoods shopGoods, int shopGroup)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26360);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, npcPParamID);
			// `shopGoods` sits in the middle of the packet. Its serialized size therefore decides
			// where `shopGroup` starts, so any change to how `ShopGoods` is marshaled also moves
			// this field.
			Shared.Marshaler.Write(__pkt, shopGoods);
			Nettention.Proud.Marshaler.Write(__pkt, shopGroup);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26360);
		}

		public bool Req_PurchasShopGoodsOutlaw(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int npcPParamID, Shared.ShopGoods shopGoods, int shopGroup)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26360);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, npcPParamID);
			Shared.Marshaler.Write(__pkt, shopGoods);
			Nettention.Proud.Marshaler.Write(__pkt, shopGroup);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26360);
		}

		/// <summary>
		/// Takes no payload; the ID 26361 alone identifies the request.
		/// </summary>
		public bool Req_OutlawField_Point_Exchanged_Item_Info(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26361);
			__pkt.Write(__rmiID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26361);
		}

		public bool Req_OutlawField_Point_Exchanged_Item_Info(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26361);
			__pkt.Write(__rmiID);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26361);
		}

		/// <summary>
		/// Takes no payload; only ID 26362 is written.
		/// </summary>
		public bool Req_TalismanListInStorage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26362);
			__pkt.Write(__rmiID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26362);
		}

		public bool Req_TalismanListInStorage(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26362);
			__pkt.Write(__rmiID);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26362);
		}

		/// <summary>
		/// Seven fields follow the ID. The destination storage type comes before the source, then
		/// the `int` index, three `byte`s, and the `long` UID. Because `toStorageType` and
		/// `fromStorageType` share a type, swapping them at the call site compiles but reverses the
		/// move.
		/// </summary>
		public bool Req_TalismanMoveItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.TalismanStorageType toStorageType, Shared.TalismanStorageType fromStorageType, int TalismanIndex, byte InvenPage, byte posX, byte posY, long moveItemUID)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26363);
			__pkt.Write(__rmiID);
			Shared.Marshaler.Write(__pkt, toStorageType);
			Shared.Marshaler.Write(__pkt, fromStorageType);
			Nettention.Proud.Marshaler.Write(__pkt, TalismanIndex);
			// `InvenPage`, `posX` and `posY` are bytes, so each position value is limited to 0 to
			// 255.
			Nettention.Proud.Marshaler.Write(__pkt, InvenPage);
			Nettention.Proud.Marshaler.Write(__pkt, posX);
			Nettention.Proud.Marshaler.Write(__pkt, posY);
			// The 64-bit UID is written last. The receiver reads it only after the three single
			// bytes.
			Nettention.Proud.Marshaler.Write(__pkt, moveItemUID);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26363);
		}

		/// <summary>
		/// Identical layout to the single-host form: two storage types, index, page, x, y, UID.
		/// </summary>
		public bool Req_TalismanMoveItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.TalismanStorageType toStorageType, Shared.TalismanStorageType fromStorageType, int TalismanIndex, byte InvenPage, byte posX, byte posY, long moveItemUID)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26363);
			__pkt.Write(__rmiID);
			Shared.Marshaler.Write(__pkt, toStorageType);
			Shared.Marshaler.Write(__pkt, fromStorageType);
			Nettention.Proud.Marshaler.Write(__pkt, TalismanIndex);
			Nettention.Proud.Marshaler.Write(__pkt, InvenPage);
			Nettention.Proud.Marshaler.Write(__pkt, posX);
			Nettention.Proud.Marshaler.Write(__pkt, posY);
			Nettention.Proud.Marshaler.Write(__pkt, moveItemUID);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26363);
		}

		/// <summary>
		/// The payload is the target UID, then a list of material UIDs via `Shared.Marshaler`, then
		/// the `int` `round`. With an empty material list the packet still carries the list header
		/// and `round`, and the shown code makes no check on list size.
		/// </summary>
		public bool Req_TalismanEnchant(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long enchantItemUID, System.Collections.Generic.List<long> materialItemUIDList, int round)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26364);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, enchantItemUID);
			// The list goes between two scalars. How `Shared.Marshaler` encodes its length
			// therefore determines where the receiver finds `round`.
			Shared.Marshaler.Write(__pkt, materialItemUIDList);
			Nettention.Proud.Marshaler.Write(__pkt, round);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26364);
		}

		public bool Req_TalismanEnchant(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long enchantItemUID, System.Collections.Generic.List<long> materialItemUIDList, int round)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26364);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, enchantItemUID);
			Shared.Marshaler.Write(__pkt, materialItemUIDList);
			Nettention.Proud.Marshaler.Write(__pkt, round);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26364);
		}

		/// <summary>
		/// Four fields in order: two `long` UIDs, an `int` item ID, and a list of
		/// `TalismanExchangeOptionData` written by `Shared.Marshaler`. The list is last, so its
		/// length does not shift any earlier field.
		/// </summary>
		public bool Req_TalismanSuccession(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long successionItemUID, long resourceItemUID, int successionProbUpItemID, System.Collections.Generic.List<Shared.TalismanExchangeOptionData> talismanExchangeOptionDatas)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26365);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, successionItemUID);
			Nettention.Proud.Marshaler.Write(__pkt, resourceItemUID);
			Nettention.Proud.Marshaler.Write(__pkt, successionProbUpItemID);
			// The option list is serialized after all the scalars, so the receiver can decode the
			// fixed-width part before the variable-length part.
			Shared.Marshaler.Write(__pkt, talismanExchangeOptionDatas);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26365);
		}

		/// <summary>
		/// The multi-host variant repeats the same four writes in the same order.
		/// </summary>
		public bool Req_TalismanSuccession(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long successionItemUID, long resourceItemUID, int successionProbUpItemID, System.Collections.Generic.List<Shared.TalismanExchangeOptionData> talismanExchangeOptionDatas)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26365);
			__pkt.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__pkt, successionItemUID);
			Nettention.Proud.Marshaler.Write(__pkt, resourceItemUID);
			Nettention.Proud.Marshaler.Write(__pkt, successionProbUpItemID);
			Shared.Marshaler.Write(__pkt, talismanExchangeOptionDatas);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26365);
		}

		/// <summary>
		/// The only payload is a list of UIDs. An empty list still produces a valid packet
		/// containing just the ID and the list encoding.
		/// </summary>
		public bool Req_TalismanDecompose(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> itemUIDs)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26366);
			__pkt.Write(__rmiID);
			Shared.Marshaler.Write(__pkt, itemUIDs);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26366);
		}

		/// <summary>
		/// Same single-list layout, sent to all of `remotes`.
		/// </summary>
		public bool Req_TalismanDecompose(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> itemUIDs)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26366);
			__pkt.Write(__rmiID);
			Shared.Marshaler.Write(__pkt, itemUIDs);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26366);
		}

		/// <summary>
		/// Identical in shape to the decompose request, a single `List&lt;long&gt;`, but under ID
		/// 26367. The receiver tells the two apart only by that ID.
		/// </summary>
		public bool Req_TalismanSell(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> sell_item_UIDs)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26367);
			__pkt.Write(__rmiID);
			Shared.Marshaler.Write(__pkt, sell_item_UIDs);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26367);
		}

		/// <summary>
		/// The array form writes the same list under the same ID.
		/// </summary>
		public bool Req_TalismanSell(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> sell_item_UIDs)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26367);
			__pkt.Write(__rmiID);
			Shared.Marshaler.Write(__pkt, sell_item_UIDs);
			return RmiSend(remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26367);
		}

		/// <summary>
		/// The storage type is written by `Shared.Marshaler`, then a `ushort` count by the library
		/// marshaler. `ExtendCount` is unsigned 16-bit, so it ranges from 0 to 65535 and cannot be
		/// negative.
		/// </summary>
		public bool Req_TalismanExtendStorage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.TalismanStorageType StorageType, ushort ExtendCount)
		{
			Nettention.Proud.Message __pkt = new Nettention.Proud.Message();
			__pkt.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(26368);
			__pkt.Write(__rmiID);
			Shared.Marshaler.Write(__pkt, StorageType);
			// The count follows the storage type. The receiver must read the enum first and then a
			// 16-bit unsigned value.
			Nettention.Proud.Marshaler.Write(__pkt, ExtendCount);
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes , rmiContext , __pkt,"",(Nettention.Proud.RmiID)26368);
		}

	}
}
