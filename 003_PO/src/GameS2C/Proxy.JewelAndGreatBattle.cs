/*
 * Server-to-client remote calls are serialized here and sent over ProudNet. Each call has two
 * overloads, one for a single HostID and one for an array of them. Every method builds a fresh
 * Message and copies the simple-packet setting from `core` into it. It then writes the call's
 * RmiID followed by each argument in declaration order, and hands the message to RmiSend with that
 * same ID. The single-remote overload only differs by wrapping its HostID in a one-element array
 * first, so both overloads put identical bytes on the wire. The receiving stub must read fields in
 * exactly this order, because nothing in the message marks field boundaries.
 */
using System.Collections.Generic; 
using Nettention.Proud; 

#pragma warning disable CS1591  /// "Compiler Warning (level 4) CS1591"---Missing XML comment for publicly visible type or member
#pragma warning disable CS0219  /// "Compiler Warning (level 3) CS0219"---The variable 'variable' is assigned but its value is never used

namespace GameS2C
{
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Single-target form of the call with RmiID 27456, whose payload is only the item list; it
		/// returns whatever RmiSend reports for the send attempt.
		/// </summary>
		public bool Res_UseChangeHeroNameItem(HostID remote, RmiContext rmiContext, List<global::Shared.ItemData> itemDatas)
		{
			Message __msg = new Message();
			// The message takes the packet mode from the shared `core` so its framing matches how
			// the core is configured to send; a mismatched mode would misformat the bytes for the
			// receiver.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27456;
			// The ID is written before any argument so the receiver can pick the matching handler
			// before it decodes the payload; moving it later would make the first bytes unreadable
			// as an ID.
			__msg.Write(__id);
			// Lists of Shared types go through the Shared marshaler rather than the ProudNet one,
			// which only handles the primitive arguments seen elsewhere in this class.
			global::Shared.Marshaler.Write(__msg, itemDatas);
			
			// Sends always go out through the array-taking RmiSend, so one target is wrapped as
			// `[remote]`, for example a single HostID becomes an array of length 1.
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			// The RmiID is passed again alongside the already-written message, and the same value
			// must appear in both places; the empty string is forwarded unchanged.
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27456);

		}
		
		/// <summary>
		/// Multi-target form: the message is built once and the whole `remotes` array goes to
		/// RmiSend, so every listed host receives the same bytes.
		/// </summary>
		public bool Res_UseChangeHeroNameItem(HostID[] remotes, RmiContext rmiContext, List<global::Shared.ItemData> itemDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27456;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27456);

		}
		
		/// <summary>
		/// Sends RmiID 27457 carrying a list of spell pattern records, serialized by the Shared
		/// marshaler.
		/// </summary>
		public bool Res_GetSpellPatterns(HostID remote, RmiContext rmiContext, List<global::Shared.SpellPatternData> infos)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27457;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, infos);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27457);

		}
		
		/// <summary>
		/// Same payload as the single-target form, addressed to every HostID in `remotes`.
		/// </summary>
		public bool Res_GetSpellPatterns(HostID[] remotes, RmiContext rmiContext, List<global::Shared.SpellPatternData> infos)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27457;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, infos);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27457);

		}
		
		/// <summary>
		/// The payload is a single Error_SpellPattern value and carries no item or cost data.
		/// </summary>
		public bool Res_LockSpellPattern(HostID remote, RmiContext rmiContext, global::Shared.Error_SpellPattern error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27458;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, error);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27458);

		}
		
		/// <summary>
		/// Broadcast variant of the lock result; the error value is written once and shared by all
		/// recipients.
		/// </summary>
		public bool Res_LockSpellPattern(HostID[] remotes, RmiContext rmiContext, global::Shared.Error_SpellPattern error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27458;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27458);

		}
		
		/// <summary>
		/// Three fields follow the ID: the pattern record, then the item list, then the cost list.
		/// A receiver reading the lists in swapped order would misparse both of them.
		/// </summary>
		public bool Res_TurnSpellPatterns(HostID remote, RmiContext rmiContext, global::Shared.SpellPatternData data, List<global::Shared.ItemData> itemDatas, List<global::Shared.CostData> costDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27459;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, data);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			global::Shared.Marshaler.Write(__msg, costDatas);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27459);

		}
		
		public bool Res_TurnSpellPatterns(HostID[] remotes, RmiContext rmiContext, global::Shared.SpellPatternData data, List<global::Shared.ItemData> itemDatas, List<global::Shared.CostData> costDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27459;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, data);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			global::Shared.Marshaler.Write(__msg, costDatas);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27459);

		}
		
		/// <summary>
		/// RmiID 27460 carries one SpellPatternData record, the same type that leads the payload of
		/// the call with ID 27459.
		/// </summary>
		public bool Send_SpellPatternData(HostID remote, RmiContext rmiContext, global::Shared.SpellPatternData data)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27460;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, data);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27460);

		}
		
		/// <summary>
		/// Multi-target form of the spell pattern push; the field layout matches the single-target
		/// overload.
		/// </summary>
		public bool Send_SpellPatternData(HostID[] remotes, RmiContext rmiContext, global::Shared.SpellPatternData data)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27460;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, data);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27460);

		}
		
		/// <summary>
		/// The parameter named `Error` is written first, before the item and cost lists, giving the
		/// same three-part shape as the jewel socket-open response.
		/// </summary>
		public bool Res_ExchangedPieceItem(HostID remote, RmiContext rmiContext, global::Shared.Error_Exchange Error, List<global::Shared.ItemData> itemDatas, List<global::Shared.CostData> costDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27461;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, Error);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			global::Shared.Marshaler.Write(__msg, costDatas);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27461);

		}
		
		/// <summary>
		/// Broadcast overload for RmiID 27461; the field order is unchanged.
		/// </summary>
		public bool Res_ExchangedPieceItem(HostID[] remotes, RmiContext rmiContext, global::Shared.Error_Exchange Error, List<global::Shared.ItemData> itemDatas, List<global::Shared.CostData> costDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27461;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, Error);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			global::Shared.Marshaler.Write(__msg, costDatas);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27461);

		}
		
		/// <summary>
		/// The payload is one list of GuildRaidBossInfo entries; an empty list still produces a
		/// valid message that holds only the list encoding.
		/// </summary>
		public bool Res_GuildRaidBossInfo(HostID remote, RmiContext rmiContext, List<global::Shared.GuildRaidBossInfo> Infos)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27462;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, Infos);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27462);

		}
		
		public bool Res_GuildRaidBossInfo(HostID[] remotes, RmiContext rmiContext, List<global::Shared.GuildRaidBossInfo> Infos)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27462;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, Infos);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27462);

		}
		
		/// <summary>
		/// Sends RmiID 27463 with only an Error_ForceSpawnGuildRaid value after the ID.
		/// </summary>
		public bool Res_ForceSpawnGuildRaidBoss(HostID remote, RmiContext rmiContext, global::Shared.Error_ForceSpawnGuildRaid error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27463;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, error);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27463);

		}
		
		/// <summary>
		/// Multi-target form of the force-spawn result.
		/// </summary>
		public bool Res_ForceSpawnGuildRaidBoss(HostID[] remotes, RmiContext rmiContext, global::Shared.Error_ForceSpawnGuildRaid error)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27463;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, error);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27463);

		}
		
		/// <summary>
		/// Every argument here is primitive, so all six go through the ProudNet marshaler in this
		/// order: ip, port, zone_idx, mapType, HIDX, unit_idx. The receiver must read a string, an
		/// int, an int, a byte, a long and an int in that sequence.
		/// </summary>
		public bool Send_EnterGreatBattle(HostID remote, RmiContext rmiContext, string ip, int port, int zone_idx, byte mapType, long HIDX, int unit_idx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27464;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg, ip);
			Nettention.Proud.Marshaler.Write(__msg, port);
			Nettention.Proud.Marshaler.Write(__msg, zone_idx);
			Nettention.Proud.Marshaler.Write(__msg, mapType);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27464);

		}
		
		/// <summary>
		/// Broadcast variant; the six primitive fields are written in the same order as the
		/// single-target overload.
		/// </summary>
		public bool Send_EnterGreatBattle(HostID[] remotes, RmiContext rmiContext, string ip, int port, int zone_idx, byte mapType, long HIDX, int unit_idx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27464;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg, ip);
			Nettention.Proud.Marshaler.Write(__msg, port);
			Nettention.Proud.Marshaler.Write(__msg, zone_idx);
			Nettention.Proud.Marshaler.Write(__msg, mapType);
			Nettention.Proud.Marshaler.Write(__msg, HIDX);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27464);

		}
		
		/// <summary>
		/// Three primitives follow ID 27465: mapType and state as single bytes, then remainSec as
		/// an int.
		/// </summary>
		public bool Sync_ModeState(HostID remote, RmiContext rmiContext, byte mapType, byte state, int remainSec)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27465;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg, mapType);
			Nettention.Proud.Marshaler.Write(__msg, state);
			Nettention.Proud.Marshaler.Write(__msg, remainSec);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27465);

		}
		
		/// <summary>
		/// Multi-target form of the mode-state sync, with the same byte, byte, int layout.
		/// </summary>
		public bool Sync_ModeState(HostID[] remotes, RmiContext rmiContext, byte mapType, byte state, int remainSec)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27465;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg, mapType);
			Nettention.Proud.Marshaler.Write(__msg, state);
			Nettention.Proud.Marshaler.Write(__msg, remainSec);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27465);

		}
		
		/// <summary>
		/// First of the jewel responses, with IDs running from 27466 to 27470. It writes an
		/// Error_Jewel value, then the item list, then the cost list.
		/// </summary>
		public bool Res_Jewel_Socket_Open(HostID remote, RmiContext rmiContext, global::Shared.Error_Jewel errorResult, List<global::Shared.ItemData> itemDatas, List<global::Shared.CostData> costDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27466;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, errorResult);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			global::Shared.Marshaler.Write(__msg, costDatas);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27466);

		}
		
		public bool Res_Jewel_Socket_Open(HostID[] remotes, RmiContext rmiContext, global::Shared.Error_Jewel errorResult, List<global::Shared.ItemData> itemDatas, List<global::Shared.CostData> costDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27466;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, errorResult);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			global::Shared.Marshaler.Write(__msg, costDatas);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27466);

		}
		
		/// <summary>
		/// Unlike its jewel siblings, this response carries no cost list, only the error value and
		/// the items, so a shared reader expecting costs would run past the payload.
		/// </summary>
		public bool Res_Jewel_Insert_Socket(HostID remote, RmiContext rmiContext, global::Shared.Error_Jewel errorResult, List<global::Shared.ItemData> itemDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27467;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, errorResult);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27467);

		}
		
		public bool Res_Jewel_Insert_Socket(HostID[] remotes, RmiContext rmiContext, global::Shared.Error_Jewel errorResult, List<global::Shared.ItemData> itemDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27467;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, errorResult);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27467);

		}
		
		/// <summary>
		/// Same three-field layout as the socket-open response: an Error_Jewel value, the item
		/// list, then the cost list.
		/// </summary>
		public bool Res_Jewel_Item_extract(HostID remote, RmiContext rmiContext, global::Shared.Error_Jewel errorResult, List<global::Shared.ItemData> itemDatas, List<global::Shared.CostData> costDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27468;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, errorResult);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			global::Shared.Marshaler.Write(__msg, costDatas);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27468);

		}
		
		public bool Res_Jewel_Item_extract(HostID[] remotes, RmiContext rmiContext, global::Shared.Error_Jewel errorResult, List<global::Shared.ItemData> itemDatas, List<global::Shared.CostData> costDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27468;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, errorResult);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			global::Shared.Marshaler.Write(__msg, costDatas);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27468);

		}
		
		/// <summary>
		/// Here the error result is a List&lt;byte&gt; rather than a single Error_Jewel, and it
		/// goes through the Shared marshaler like the item and cost lists. The receiver therefore
		/// has to decode a list in the first slot.
		/// </summary>
		public bool Res_Enchant_Jewel(HostID remote, RmiContext rmiContext, List<byte> errorResult, List<global::Shared.ItemData> itemDatas, List<global::Shared.CostData> costDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27469;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, errorResult);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			global::Shared.Marshaler.Write(__msg, costDatas);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27469);

		}
		
		public bool Res_Enchant_Jewel(HostID[] remotes, RmiContext rmiContext, List<byte> errorResult, List<global::Shared.ItemData> itemDatas, List<global::Shared.CostData> costDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27469;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, errorResult);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			global::Shared.Marshaler.Write(__msg, costDatas);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27469);

		}
		
		/// <summary>
		/// Four fields follow the ID: the error, `itemDatas`, `costDatas`, then `resultitemDatas`.
		/// The two ItemData lists share a type, so only their position tells the receiver which is
		/// which.
		/// </summary>
		public bool Res_Jewel_Synthesis(HostID remote, RmiContext rmiContext, global::Shared.Error_Jewel errorResult, List<global::Shared.ItemData> itemDatas, List<global::Shared.CostData> costDatas, List<global::Shared.ItemData> resultitemDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27470;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, errorResult);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			global::Shared.Marshaler.Write(__msg, costDatas);
			global::Shared.Marshaler.Write(__msg, resultitemDatas);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27470);

		}
		
		public bool Res_Jewel_Synthesis(HostID[] remotes, RmiContext rmiContext, global::Shared.Error_Jewel errorResult, List<global::Shared.ItemData> itemDatas, List<global::Shared.CostData> costDatas, List<global::Shared.ItemData> resultitemDatas)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27470;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, errorResult);
			global::Shared.Marshaler.Write(__msg, itemDatas);
			global::Shared.Marshaler.Write(__msg, costDatas);
			global::Shared.Marshaler.Write(__msg, resultitemDatas);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27470);

		}
		
		/// <summary>
		/// Two primitives follow ID 27471: unit_idx as an int and faction_group_type as a byte.
		/// </summary>
		public bool Send_Unit_FactionChanged(HostID remote, RmiContext rmiContext, int unit_idx, byte faction_group_type)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27471;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, faction_group_type);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27471);

		}
		
		public bool Send_Unit_FactionChanged(HostID[] remotes, RmiContext rmiContext, int unit_idx, byte faction_group_type)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27471;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);
			Nettention.Proud.Marshaler.Write(__msg, faction_group_type);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27471);

		}
		
		/// <summary>
		/// The two marshalers alternate by argument type. `state`, `bossHPs` and `ranks` use the
		/// Shared marshaler, while `remainTime` and `bossMaxHP` are primitives written by the
		/// ProudNet one, and the order between them is fixed.
		/// </summary>
		public bool Res_GreatBattle_Board(HostID remote, RmiContext rmiContext, global::Shared.GreatBattle_ModeState state, int remainTime, List<global::Shared.IntLongPair> bossHPs, long bossMaxHP, List<global::Shared.GreatBattle_Board_Rank> ranks)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27472;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, state);
			Nettention.Proud.Marshaler.Write(__msg, remainTime);
			global::Shared.Marshaler.Write(__msg, bossHPs);
			Nettention.Proud.Marshaler.Write(__msg, bossMaxHP);
			global::Shared.Marshaler.Write(__msg, ranks);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27472);

		}
		
		/// <summary>
		/// Broadcast form of the board update, with the five fields written in the same interleaved
		/// order.
		/// </summary>
		public bool Res_GreatBattle_Board(HostID[] remotes, RmiContext rmiContext, global::Shared.GreatBattle_ModeState state, int remainTime, List<global::Shared.IntLongPair> bossHPs, long bossMaxHP, List<global::Shared.GreatBattle_Board_Rank> ranks)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27472;
			__msg.Write(__id);
			global::Shared.Marshaler.Write(__msg, state);
			Nettention.Proud.Marshaler.Write(__msg, remainTime);
			global::Shared.Marshaler.Write(__msg, bossHPs);
			Nettention.Proud.Marshaler.Write(__msg, bossMaxHP);
			global::Shared.Marshaler.Write(__msg, ranks);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27472);

		}
		
		/// <summary>
		/// The largest payload here has twelve fields after ID 27473. The string, byte and int
		/// values, the two reward ints, `mvpRewardCoin` and the closing bool use the ProudNet
		/// marshaler, and the lists, `myPoint` and `mvpReward` use the Shared one. Inserting a
		/// field anywhere shifts every later field for the receiver.
		/// </summary>
		public bool Res_GreatBattle_Result(HostID remote, RmiContext rmiContext, string modeGuid, byte gameClearType, int playTimeSec, List<global::Shared.IntLongPair> bossHPs, global::Shared.GreatBattle_Board_Point myPoint, List<global::Shared.GreatBattle_Board_Rank> ranks, int RewardExp, int RewardBeyondExp, List<global::Shared.CostSet> Rewards, int mvpRewardCoin, global::Shared.CostSet mvpReward, bool isRecruitInvited)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27473;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg, modeGuid);
			Nettention.Proud.Marshaler.Write(__msg, gameClearType);
			Nettention.Proud.Marshaler.Write(__msg, playTimeSec);
			global::Shared.Marshaler.Write(__msg, bossHPs);
			global::Shared.Marshaler.Write(__msg, myPoint);
			global::Shared.Marshaler.Write(__msg, ranks);
			Nettention.Proud.Marshaler.Write(__msg, RewardExp);
			Nettention.Proud.Marshaler.Write(__msg, RewardBeyondExp);
			global::Shared.Marshaler.Write(__msg, Rewards);
			Nettention.Proud.Marshaler.Write(__msg, mvpRewardCoin);
			global::Shared.Marshaler.Write(__msg, mvpReward);
			Nettention.Proud.Marshaler.Write(__msg, isRecruitInvited);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27473);

		}
		
		/// <summary>
		/// Multi-target form of the result message, with the twelve fields in the same order as the
		/// single-target overload.
		/// </summary>
		public bool Res_GreatBattle_Result(HostID[] remotes, RmiContext rmiContext, string modeGuid, byte gameClearType, int playTimeSec, List<global::Shared.IntLongPair> bossHPs, global::Shared.GreatBattle_Board_Point myPoint, List<global::Shared.GreatBattle_Board_Rank> ranks, int RewardExp, int RewardBeyondExp, List<global::Shared.CostSet> Rewards, int mvpRewardCoin, global::Shared.CostSet mvpReward, bool isRecruitInvited)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27473;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg, modeGuid);
			Nettention.Proud.Marshaler.Write(__msg, gameClearType);
			Nettention.Proud.Marshaler.Write(__msg, playTimeSec);
			global::Shared.Marshaler.Write(__msg, bossHPs);
			global::Shared.Marshaler.Write(__msg, myPoint);
			global::Shared.Marshaler.Write(__msg, ranks);
			Nettention.Proud.Marshaler.Write(__msg, RewardExp);
			Nettention.Proud.Marshaler.Write(__msg, RewardBeyondExp);
			global::Shared.Marshaler.Write(__msg, Rewards);
			Nettention.Proud.Marshaler.Write(__msg, mvpRewardCoin);
			global::Shared.Marshaler.Write(__msg, mvpReward);
			Nettention.Proud.Marshaler.Write(__msg, isRecruitInvited);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27473);

		}
		
		/// <summary>
		/// The two unit indices come first as ints, dead unit then killer, followed by the list of
		/// board point updates.
		/// </summary>
		public bool Sync_GreateBattle_TargetKill(HostID remote, RmiContext rmiContext, int deathUnitIDX, int killUnitIDX, List<global::Shared.GreatBattle_Board_Point> updates)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27474;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg, deathUnitIDX);
			Nettention.Proud.Marshaler.Write(__msg, killUnitIDX);
			global::Shared.Marshaler.Write(__msg, updates);
			
			HostID[] __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes,rmiContext,__msg,"",(RmiID)27474);

		}
		
		/// <summary>
		/// Broadcast overload for RmiID 27474, the highest ID sent by this class, with the same
		/// layout.
		/// </summary>
		public bool Sync_GreateBattle_TargetKill(HostID[] remotes, RmiContext rmiContext, int deathUnitIDX, int killUnitIDX, List<global::Shared.GreatBattle_Board_Point> updates)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __id = (RmiID)27474;
			__msg.Write(__id);
			Nettention.Proud.Marshaler.Write(__msg, deathUnitIDX);
			Nettention.Proud.Marshaler.Write(__msg, killUnitIDX);
			global::Shared.Marshaler.Write(__msg, updates);
			return RmiSend(remotes,rmiContext,__msg,"",(RmiID)27474);

		}

	}
}
#pragma warning restore CS1591
#pragma warning restore CS0219
