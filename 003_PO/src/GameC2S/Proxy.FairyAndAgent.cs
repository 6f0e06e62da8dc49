/*
 * Packs remote calls into ProudNet messages and sends them to one or more hosts. Each public
 * method follows the same steps: create a Message, copy the core's simple-packet setting onto it,
 * write the call's RmiID, write the arguments in parameter order, then pass the message and a
 * destination array to RmiSend and return its bool. Each call has two overloads. One takes a
 * single HostID and wraps it in a one-element array; the other takes a HostID array and passes it
 * through unchanged. Scalars go through Nettention.Proud.Marshaler, while lists and Shared structs
 * go through Shared.Marshaler. The order of the Write calls is the wire layout the receiver reads
 * back. The only state the methods share is the inherited core and the ID constants below.
 */
using System.Collections.Generic;
using GameC2S;

namespace GameC2S
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Message IDs that are written as the first field of every message and passed again to
		/// RmiSend. The receiver reads this number before any argument to choose a handler, so a
		/// value changed here without a matching change on the other end misroutes the call. The
		/// values run consecutively from 26151 to 26174, one for each overload pair below.
		/// </summary>
		private const Nettention.Proud.RmiID RmiID_Req_BlockedHeroes = (Nettention.Proud.RmiID)26151;
		private const Nettention.Proud.RmiID RmiID_Req_BlockHero = (Nettention.Proud.RmiID)26152;
		private const Nettention.Proud.RmiID RmiID_Sync_OptionFlags = (Nettention.Proud.RmiID)26153;
		private const Nettention.Proud.RmiID RmiID_Req_GetConnectDatas = (Nettention.Proud.RmiID)26154;
		private const Nettention.Proud.RmiID RmiID_Send_Invisible_Start = (Nettention.Proud.RmiID)26155;
		private const Nettention.Proud.RmiID RmiID_Send_Invisible_End = (Nettention.Proud.RmiID)26156;
		private const Nettention.Proud.RmiID RmiID_Req_GetFairyList = (Nettention.Proud.RmiID)26157;
		private const Nettention.Proud.RmiID RmiID_Req_ActiveFairy = (Nettention.Proud.RmiID)26158;
		private const Nettention.Proud.RmiID RmiID_Req_EquipFairy = (Nettention.Proud.RmiID)26159;
		private const Nettention.Proud.RmiID RmiID_Req_UnEquipFairy = (Nettention.Proud.RmiID)26160;
		private const Nettention.Proud.RmiID RmiID_Req_FeedFairy = (Nettention.Proud.RmiID)26161;
		private const Nettention.Proud.RmiID RmiID_Req_EnchantFairy = (Nettention.Proud.RmiID)26162;
		private const Nettention.Proud.RmiID RmiID_Req_EvolutionFairy = (Nettention.Proud.RmiID)26163;
		private const Nettention.Proud.RmiID RmiID_Req_AgentDatas = (Nettention.Proud.RmiID)26164;
		private const Nettention.Proud.RmiID RmiID_Req_StartAgent = (Nettention.Proud.RmiID)26165;
		private const Nettention.Proud.RmiID RmiID_Req_RewardAgent = (Nettention.Proud.RmiID)26166;
		private const Nettention.Proud.RmiID RmiID_Req_BossEvents = (Nettention.Proud.RmiID)26167;
		private const Nettention.Proud.RmiID RmiID_Req_SuccessionItem = (Nettention.Proud.RmiID)26168;
		private const Nettention.Proud.RmiID RmiID_Req_SuccessionExtraItem = (Nettention.Proud.RmiID)26169;
		private const Nettention.Proud.RmiID RmiID_Send_ReConnectionRequest = (Nettention.Proud.RmiID)26170;
		private const Nettention.Proud.RmiID RmiID_Send_ReqInfoOfDynamicChannelZones = (Nettention.Proud.RmiID)26171;
		private const Nettention.Proud.RmiID RmiID_Sync_HeroSyncData_Prepare = (Nettention.Proud.RmiID)26172;
		private const Nettention.Proud.RmiID RmiID_Sync_HeroSyncData_MoveStart = (Nettention.Proud.RmiID)26173;
		private const Nettention.Proud.RmiID RmiID_Sync_HeroSyncData_Move = (Nettention.Proud.RmiID)26174;

		/// <summary>
		/// Sends a message that holds only its ID and no arguments, so the receiver learns what is
		/// being asked from RmiID_Req_BlockedHeroes alone. The return value is whatever RmiSend
		/// reports for this single destination.
		/// </summary>
		public bool Req_BlockedHeroes( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// Set before anything is written, so the message follows the core's current
			// simple-packet setting. Every method in this class repeats this step.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_BlockedHeroes;
			// The ID has to be the first thing in the buffer because the receiver reads it before
			// any argument; a field written ahead of it would be read as the ID.
			__msg.Write(__msgid);

			// RmiSend takes an array of destinations, so the single-host overload wraps remote in
			// a one-element array. This wrapping is the only difference from the array overload
			// that follows.
			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			// The ID is given to RmiSend as well as written into the message. Both copies come
			// from the same constant, so they cannot disagree unless only one of them is edited.
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_BlockedHeroes);
			return __ret;
		}

		/// <summary>
		/// Array overload: the same message goes to every host in remotes through a single RmiSend
		/// call. Nothing here checks the array before it is passed on.
		/// </summary>
		public bool Req_BlockedHeroes( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_BlockedHeroes;
			__msg.Write(__msgid);

			// Unlike the single-host overload, no new array is built; the caller's array goes
			// straight to RmiSend.
			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_BlockedHeroes);
			return __ret;
		}

		/// <summary>
		/// The payload is block followed by HIDX, so the receiver must read a bool and then a long.
		/// Swapping the two Write calls shifts every field the receiver reads.
		/// </summary>
		public bool Req_BlockHero( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool block, long HIDX )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_BlockHero;
			__msg.Write(__msgid);

			// Scalar arguments use the library's Marshaler. The list and struct arguments further
			// down use Shared.Marshaler instead.
			Nettention.Proud.Marshaler.Write(__msg,  block);
			Nettention.Proud.Marshaler.Write(__msg,  HIDX);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_BlockHero);
			return __ret;
		}

		/// <summary>
		/// Writes the same two fields in the same order as the single-host overload, so both
		/// overloads produce identical payloads for the same arguments.
		/// </summary>
		public bool Req_BlockHero( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool block, long HIDX )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_BlockHero;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  block);
			Nettention.Proud.Marshaler.Write(__msg,  HIDX);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_BlockHero);
			return __ret;
		}

		/// <summary>
		/// The only payload is a byte list, written by Shared.Marshaler as one value. The list is
		/// written as passed; nothing here checks its contents or length.
		/// </summary>
		public bool Sync_OptionFlags( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<byte> flags )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Sync_OptionFlags;
			__msg.Write(__msgid);

			// Encoding the element count and bytes of List<byte> is left to
			// Shared.Marshaler.Write, so an empty list is sent as whatever that overload produces
			// for zero elements.
			Shared.Marshaler.Write(             __msg,
					 flags);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Sync_OptionFlags);
			return __ret;
		}

		/// <summary>
		/// Array overload of Sync_OptionFlags: the same flags payload goes to every listed host
		/// through one RmiSend call.
		/// </summary>
		public bool Sync_OptionFlags( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<byte> flags )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Sync_OptionFlags;
			__msg.Write(__msgid);

			Shared.Marshaler.Write(             __msg,
					 flags);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Sync_OptionFlags);
			return __ret;
		}

		/// <summary>
		/// Sends a list of long HIDX values as the only argument. Shared.Marshaler handles the
		/// whole list, including how many entries are sent.
		/// </summary>
		public bool Req_GetConnectDatas( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> HIDXs )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_GetConnectDatas;
			__msg.Write(__msgid);

			// No de-duplication or bounds check happens before writing, so repeated or empty HIDXs
			// reach the receiver exactly as passed.
			Shared.Marshaler.Write(             __msg,
					 HIDXs);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_GetConnectDatas);
			return __ret;
		}

		/// <summary>
		/// Same payload as the single-host overload above; only the destination handling differs.
		/// </summary>
		public bool Req_GetConnectDatas( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<long> HIDXs )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_GetConnectDatas;
			__msg.Write(__msgid);

			Shared.Marshaler.Write(             __msg,
					 HIDXs);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_GetConnectDatas);
			return __ret;
		}

		/// <summary>
		/// Has no arguments; the call is identified only by RmiID_Send_Invisible_Start. The
		/// matching End call below uses the next ID, 26156, so the receiver tells the two apart by
		/// ID alone.
		/// </summary>
		public bool Send_Invisible_Start( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Send_Invisible_Start;
			__msg.Write(__msgid);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Send_Invisible_Start);
			return __ret;
		}

		/// <summary>
		/// Array overload with no payload; it sends the bare ID to every host in remotes.
		/// </summary>
		public bool Send_Invisible_Start( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Send_Invisible_Start;
			__msg.Write(__msgid);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Send_Invisible_Start);
			return __ret;
		}

		/// <summary>
		/// Identical in shape to Send_Invisible_Start; only the ID constant differs. Passing the
		/// wrong constant here would run the other handler on the receiver.
		/// </summary>
		public bool Send_Invisible_End( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Send_Invisible_End;
			__msg.Write(__msgid);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Send_Invisible_End);
			return __ret;
		}

		/// <summary>
		/// Array overload of Send_Invisible_End, again with no payload beyond the ID.
		/// </summary>
		public bool Send_Invisible_End( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Send_Invisible_End;
			__msg.Write(__msgid);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Send_Invisible_End);
			return __ret;
		}

		/// <summary>
		/// Carries no arguments. The same ID sent to several hosts through the array overload below
		/// results in one identical message per host.
		/// </summary>
		public bool Req_GetFairyList( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_GetFairyList;
			__msg.Write(__msgid);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_GetFairyList);
			return __ret;
		}

		/// <summary>
		/// Array overload; the message body is just RmiID_Req_GetFairyList.
		/// </summary>
		public bool Req_GetFairyList( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_GetFairyList;
			__msg.Write(__msgid);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_GetFairyList);
			return __ret;
		}

		/// <summary>
		/// The single argument is an int. The fairy calls that follow take a long fairyIdx instead,
		/// so the receiver's handler for this ID must read an int here, not a long.
		/// </summary>
		public bool Req_ActiveFairy( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int fairyPParamID )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_ActiveFairy;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  fairyPParamID);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_ActiveFairy);
			return __ret;
		}

		/// <summary>
		/// Array overload of Req_ActiveFairy; it writes the same int argument.
		/// </summary>
		public bool Req_ActiveFairy( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int fairyPParamID )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_ActiveFairy;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  fairyPParamID);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_ActiveFairy);
			return __ret;
		}

		/// <summary>
		/// Sends one long fairyIdx. The value is written unchanged, with no range check, so zero or
		/// negative indexes reach the receiver as given.
		/// </summary>
		public bool Req_EquipFairy( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long fairyIdx )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_EquipFairy;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  fairyIdx);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_EquipFairy);
			return __ret;
		}

		/// <summary>
		/// Array overload of Req_EquipFairy with the same single long payload.
		/// </summary>
		public bool Req_EquipFairy( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long fairyIdx )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_EquipFairy;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  fairyIdx);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_EquipFairy);
			return __ret;
		}

		/// <summary>
		/// Has exactly the same payload shape as Req_EquipFairy, one long fairyIdx. The receiver
		/// can distinguish equip from unequip only through the ID, 26160 versus 26159.
		/// </summary>
		public bool Req_UnEquipFairy( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long fairyIdx )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_UnEquipFairy;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  fairyIdx);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_UnEquipFairy);
			return __ret;
		}

		/// <summary>
		/// Array overload of Req_UnEquipFairy.
		/// </summary>
		public bool Req_UnEquipFairy( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long fairyIdx )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_UnEquipFairy;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  fairyIdx);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_UnEquipFairy);
			return __ret;
		}

		/// <summary>
		/// Mixes both marshalers in one message. fairyIdx is written first by the library
		/// Marshaler, then the feed list by Shared.Marshaler. The receiver must read them in this
		/// order and with the matching marshalers.
		/// </summary>
		public bool Req_FeedFairy( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long fairyIdx, System.Collections.Generic.List<Shared.FairyFeedItemData> fairyFeedItemDatas )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_FeedFairy;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  fairyIdx);

			// The whole List<FairyFeedItemData> is written in one call. How each element is laid
			// out is decided by Shared.Marshaler's overload for this element type.
			Shared.Marshaler.Write(             __msg,
					 fairyFeedItemDatas);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_FeedFairy);
			return __ret;
		}

		/// <summary>
		/// Array overload: writes the same fairyIdx-then-list sequence for every destination.
		/// </summary>
		public bool Req_FeedFairy( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long fairyIdx, System.Collections.Generic.List<Shared.FairyFeedItemData> fairyFeedItemDatas )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_FeedFairy;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  fairyIdx);

			Shared.Marshaler.Write(             __msg,
					 fairyFeedItemDatas);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_FeedFairy);
			return __ret;
		}

		/// <summary>
		/// The payload is fairyIdx (long) followed by count (int). count is not range-checked here,
		/// so a zero or negative count is sent unchanged.
		/// </summary>
		public bool Req_EnchantFairy( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long fairyIdx, int count )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_EnchantFairy;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  fairyIdx);
			Nettention.Proud.Marshaler.Write(__msg,  count);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_EnchantFairy);
			return __ret;
		}

		/// <summary>
		/// Array overload of Req_EnchantFairy with the same two fields in the same order.
		/// </summary>
		public bool Req_EnchantFairy( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long fairyIdx, int count )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_EnchantFairy;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  fairyIdx);
			Nettention.Proud.Marshaler.Write(__msg,  count);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_EnchantFairy);
			return __ret;
		}

		/// <summary>
		/// Sends one long fairyIdx, the same shape as the equip calls; only
		/// RmiID_Req_EvolutionFairy sets it apart.
		/// </summary>
		public bool Req_EvolutionFairy( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long fairyIdx )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_EvolutionFairy;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  fairyIdx);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_EvolutionFairy);
			return __ret;
		}

		/// <summary>
		/// Array overload of Req_EvolutionFairy.
		/// </summary>
		public bool Req_EvolutionFairy( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long fairyIdx )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_EvolutionFairy;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  fairyIdx);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_EvolutionFairy);
			return __ret;
		}

		/// <summary>
		/// Carries no arguments beyond its ID.
		/// </summary>
		public bool Req_AgentDatas( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_AgentDatas;
			__msg.Write(__msgid);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_AgentDatas);
			return __ret;
		}

		/// <summary>
		/// Array overload of Req_AgentDatas, with no payload.
		/// </summary>
		public bool Req_AgentDatas( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_AgentDatas;
			__msg.Write(__msgid);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_AgentDatas);
			return __ret;
		}

		/// <summary>
		/// agentType is a byte, so callers can only pass 0 through 255. The value is written as is,
		/// without any check against known types.
		/// </summary>
		public bool Req_StartAgent( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte agentType )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_StartAgent;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  agentType);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_StartAgent);
			return __ret;
		}

		/// <summary>
		/// Array overload of Req_StartAgent with the same byte argument.
		/// </summary>
		public bool Req_StartAgent( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte agentType )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_StartAgent;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  agentType);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_StartAgent);
			return __ret;
		}

		/// <summary>
		/// Same single-byte payload as Req_StartAgent; the two differ only by ID, 26166 versus
		/// 26165.
		/// </summary>
		public bool Req_RewardAgent( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte agentType )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_RewardAgent;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  agentType);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_RewardAgent);
			return __ret;
		}

		/// <summary>
		/// Array overload of Req_RewardAgent.
		/// </summary>
		public bool Req_RewardAgent( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte agentType )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_RewardAgent;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  agentType);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_RewardAgent);
			return __ret;
		}

		/// <summary>
		/// Writes BossEventType as a byte through the library Marshaler, then BossPParamIDList
		/// through Shared.Marshaler. The receiver reads the byte first and the list second.
		/// </summary>
		public bool Req_BossEvents( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, byte BossEventType, System.Collections.Generic.List<int> BossPParamIDList )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_BossEvents;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  BossEventType);
			// The int list is written in one call. An empty list is still written and sent;
			// nothing skips the send when it has no entries.
			Shared.Marshaler.Write(             __msg,
					 BossPParamIDList);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_BossEvents);
			return __ret;
		}

		/// <summary>
		/// Array overload of Req_BossEvents, with the same byte-then-list layout.
		/// </summary>
		public bool Req_BossEvents( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, byte BossEventType, System.Collections.Generic.List<int> BossPParamIDList )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_BossEvents;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  BossEventType);
			Shared.Marshaler.Write(             __msg,
					 BossPParamIDList);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_BossEvents);
			return __ret;
		}

		/// <summary>
		/// Writes three fields in this order: itemIDX (long), resourceItemIDX (long), useStone
		/// (bool). The two longs have the same type, so swapping them would not show as a type
		/// mismatch, only as swapped values on the receiver.
		/// </summary>
		public bool Req_SuccessionItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long itemIDX, long resourceItemIDX, bool useStone )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_SuccessionItem;
			__msg.Write(__msgid);

			// The order of these three Write calls is the contract with the receiver: first long,
			// second long, then bool.
			Nettention.Proud.Marshaler.Write(__msg,  itemIDX);
			Nettention.Proud.Marshaler.Write(__msg,  resourceItemIDX);
			Nettention.Proud.Marshaler.Write(__msg,  useStone);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_SuccessionItem);
			return __ret;
		}

		/// <summary>
		/// Array overload of Req_SuccessionItem with the same three fields.
		/// </summary>
		public bool Req_SuccessionItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long itemIDX, long resourceItemIDX, bool useStone )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_SuccessionItem;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  itemIDX);
			Nettention.Proud.Marshaler.Write(__msg,  resourceItemIDX);
			Nettention.Proud.Marshaler.Write(__msg,  useStone);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_SuccessionItem);
			return __ret;
		}

		/// <summary>
		/// Starts with the same three fields in the same order as Req_SuccessionItem, then appends
		/// two more bools, keepState and keepBlood. Because the ID differs (26169 versus 26168),
		/// the receiver knows to read the two extra fields.
		/// </summary>
		public bool Req_SuccessionExtraItem( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long itemIDX, long resourceItemIDX, bool useStone, bool keepState, bool keepBlood )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_SuccessionExtraItem;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  itemIDX);
			Nettention.Proud.Marshaler.Write(__msg,  resourceItemIDX);
			Nettention.Proud.Marshaler.Write(__msg,  useStone);
			// The two extra flags follow useStone. Three bools in a row can be reordered without
			// any type error, so their sequence must match the reader's exactly.
			Nettention.Proud.Marshaler.Write(__msg,  keepState);
			Nettention.Proud.Marshaler.Write(__msg,  keepBlood);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Req_SuccessionExtraItem);
			return __ret;
		}

		/// <summary>
		/// Array overload of Req_SuccessionExtraItem, writing the same five fields.
		/// </summary>
		public bool Req_SuccessionExtraItem( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long itemIDX, long resourceItemIDX, bool useStone, bool keepState, bool keepBlood )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Req_SuccessionExtraItem;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  itemIDX);
			Nettention.Proud.Marshaler.Write(__msg,  resourceItemIDX);
			Nettention.Proud.Marshaler.Write(__msg,  useStone);
			Nettention.Proud.Marshaler.Write(__msg,  keepState);
			Nettention.Proud.Marshaler.Write(__msg,  keepBlood);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Req_SuccessionExtraItem);
			return __ret;
		}

		/// <summary>
		/// Sends one long accountIDX. It is written without any check, so zero or negative values
		/// go out unchanged.
		/// </summary>
		public bool Send_ReConnectionRequest( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, long accountIDX )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Send_ReConnectionRequest;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  accountIDX);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Send_ReConnectionRequest);
			return __ret;
		}

		/// <summary>
		/// Array overload of Send_ReConnectionRequest.
		/// </summary>
		public bool Send_ReConnectionRequest( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long accountIDX )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Send_ReConnectionRequest;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  accountIDX);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Send_ReConnectionRequest);
			return __ret;
		}

		/// <summary>
		/// Carries no arguments; the ID alone identifies the request.
		/// </summary>
		public bool Send_ReqInfoOfDynamicChannelZones( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Send_ReqInfoOfDynamicChannelZones;
			__msg.Write(__msgid);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Send_ReqInfoOfDynamicChannelZones);
			return __ret;
		}

		/// <summary>
		/// Array overload of Send_ReqInfoOfDynamicChannelZones, with no payload.
		/// </summary>
		public bool Send_ReqInfoOfDynamicChannelZones( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Send_ReqInfoOfDynamicChannelZones;
			__msg.Write(__msgid);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Send_ReqInfoOfDynamicChannelZones);
			return __ret;
		}

		/// <summary>
		/// Opens with a three-field header, key (uint), UTime (ulong) and unit_idx (int), followed
		/// by a SyncPrepare struct. MoveStart and Move below use the same header with a different
		/// trailing struct, so the receiver decides how to read the last field from the ID.
		/// </summary>
		public bool Sync_HeroSyncData_Prepare( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, uint key, ulong UTime, int unit_idx, Shared.SyncPrepare syncPrepare )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Sync_HeroSyncData_Prepare;
			__msg.Write(__msgid);

			// These three header fields are written in the same order in all three
			// Sync_HeroSyncData calls. Changing the order in one method without the others would
			// make that message's header disagree with the rest.
			Nettention.Proud.Marshaler.Write(__msg,  key);
			Nettention.Proud.Marshaler.Write(__msg,  UTime);
			Nettention.Proud.Marshaler.Write(__msg,  unit_idx);

			// The trailing struct goes through Shared.Marshaler, which decides its field layout.
			// The header before it is written by the library Marshaler.
			Shared.Marshaler.Write(             __msg,
					 syncPrepare);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Sync_HeroSyncData_Prepare);
			return __ret;
		}

		/// <summary>
		/// Array overload of Sync_HeroSyncData_Prepare; it writes the same header and SyncPrepare
		/// body.
		/// </summary>
		public bool Sync_HeroSyncData_Prepare( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, uint key, ulong UTime, int unit_idx, Shared.SyncPrepare syncPrepare )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Sync_HeroSyncData_Prepare;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  key);
			Nettention.Proud.Marshaler.Write(__msg,  UTime);
			Nettention.Proud.Marshaler.Write(__msg,  unit_idx);

			Shared.Marshaler.Write(             __msg,
					 syncPrepare);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Sync_HeroSyncData_Prepare);
			return __ret;
		}

		/// <summary>
		/// Same key/UTime/unit_idx header as Prepare, followed by a SyncMoveStart struct. The ID
		/// 26173 tells the receiver which struct type follows the header.
		/// </summary>
		public bool Sync_HeroSyncData_MoveStart( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, uint key, ulong UTime, int unit_idx, Shared.SyncMoveStart syncMoveStart )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Sync_HeroSyncData_MoveStart;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  key);
			Nettention.Proud.Marshaler.Write(__msg,  UTime);
			Nettention.Proud.Marshaler.Write(__msg,  unit_idx);

			// Only this Write differs from Prepare: it serializes a SyncMoveStart instead of a
			// SyncPrepare.
			Shared.Marshaler.Write(             __msg,
					 syncMoveStart);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Sync_HeroSyncData_MoveStart);
			return __ret;
		}

		/// <summary>
		/// Array overload of Sync_HeroSyncData_MoveStart.
		/// </summary>
		public bool Sync_HeroSyncData_MoveStart( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, uint key, ulong UTime, int unit_idx, Shared.SyncMoveStart syncMoveStart )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Sync_HeroSyncData_MoveStart;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  key);
			Nettention.Proud.Marshaler.Write(__msg,  UTime);
			Nettention.Proud.Marshaler.Write(__msg,  unit_idx);

			Shared.Marshaler.Write(             __msg,
					 syncMoveStart);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Sync_HeroSyncData_MoveStart);
			return __ret;
		}

		/// <summary>
		/// Same header again, followed by a SyncMove struct under ID 26174. If a fourth sync type
		/// were added, it would need both a new ID and a matching Shared.Marshaler overload for its
		/// struct.
		/// </summary>
		public bool Sync_HeroSyncData_Move( Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, uint key, ulong UTime, int unit_idx, Shared.SyncMove syncMove )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Sync_HeroSyncData_Move;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  key);
			Nettention.Proud.Marshaler.Write(__msg,  UTime);
			Nettention.Proud.Marshaler.Write(__msg,  unit_idx);

			// Serializes the SyncMove body after the shared header, again through
			// Shared.Marshaler.
			Shared.Marshaler.Write(             __msg,
					 syncMove);

			Nettention.Proud.HostID[] __remotes = new Nettention.Proud.HostID[1];
			__remotes[0] = remote;
			bool __ret = RmiSend(__remotes, rmiContext, __msg, @"", RmiID_Sync_HeroSyncData_Move);
			return __ret;
		}

		/// <summary>
		/// Array overload of Sync_HeroSyncData_Move. Like every array overload here, it sends one
		/// message to all listed hosts through a single RmiSend call.
		/// </summary>
		public bool Sync_HeroSyncData_Move( Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, uint key, ulong UTime, int unit_idx, Shared.SyncMove syncMove )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = RmiID_Sync_HeroSyncData_Move;
			__msg.Write(__msgid);

			Nettention.Proud.Marshaler.Write(__msg,  key);
			Nettention.Proud.Marshaler.Write(__msg,  UTime);
			Nettention.Proud.Marshaler.Write(__msg,  unit_idx);

			Shared.Marshaler.Write(             __msg,
					 syncMove);

			bool __ret = RmiSend(remotes, rmiContext, __msg, @"", RmiID_Sync_HeroSyncData_Move);
			return __ret;
		}
	}
} // namespace GameC2S
