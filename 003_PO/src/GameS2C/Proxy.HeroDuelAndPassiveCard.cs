/*
 * Packs game replies and notices into ProudNet RMI messages and sends them to one or more remote
 * hosts. Every method takes the same path: it creates a Message, copies the proxy core's
 * simple-packet setting onto it, writes a fixed RmiID, marshals each argument in parameter order,
 * and then passes the message and the same ID to RmiSend, returning that call's bool unchanged.
 * Most calls come as a pair of overloads that differ only in the target. The single-HostID form
 * wraps its host in a one-element array, while the array form passes the caller's array straight
 * through. The receiver must read the fields in exactly the order and with the same marshaler
 * types used here, so reordering or retyping a parameter changes the wire layout.
 */
using System.Collections.Generic;

namespace GameS2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Builds message 27519 with three fields: the Error_Extra result, then the item list, then
		/// the cost list. It goes to every host in the caller's array. The shown code has no
		/// single-host overload for this ID.
		/// </summary>
		public bool Res_ExchangedPlusItem(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.Error_Extra results,System.Collections.Generic.List<Shared.ItemData> itemDatas,System.Collections.Generic.List<Shared.CostData> costDatas)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			// The flag is read from core each time a message is built rather than cached, so a
			// change to core's mode applies to the next message any method here creates.
			__send.SimplePacketMode = core.IsSimplePacketMode();
			// The RmiID is written first in the payload, ahead of every argument. The same
			// constant is repeated in the RmiSend call below, so changing one without the other
			// makes the payload header and the send call disagree.
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27519;
			__send.Write(__msgguid);
			// Field order on the wire is result, itemDatas, costDatas. A receiver reading 27519
			// must take them in that order.
			Shared.Marshaler.Write(__send, results);
			Shared.Marshaler.Write(__send, itemDatas);
			Shared.Marshaler.Write(__send, costDatas);
			// The boolean from RmiSend is returned as is. This method adds no success or failure
			// logic of its own.
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27519);
		}
	
		/// <summary>
		/// Single-host form of message 27520. It carries the GameResult first and then the list of
		/// QuickClearReward entries.
		/// </summary>
		public bool Res_QuickClearSingleGame_Infinity(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.GameResult game_result,System.Collections.Generic.List<Shared.QuickClearReward> uiRewards)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27520;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, game_result);
			Shared.Marshaler.Write(__send, uiRewards);
			// A fresh one-element array is allocated on each call, so every single-host overload
			// here costs one small allocation beyond the message itself.
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27520);
		}
	
		/// <summary>
		/// Array form of 27520. Its payload is byte-for-byte the same as the single-host form for
		/// the same arguments; only the recipient set differs.
		/// </summary>
		public bool Res_QuickClearSingleGame_Infinity(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.GameResult game_result,System.Collections.Generic.List<Shared.QuickClearReward> uiRewards)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27520;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, game_result);
			Shared.Marshaler.Write(__send, uiRewards);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27520);
		}
	
		/// <summary>
		/// Message 27521 with three fields. For example, zonePParamID 5, currentChannelIndex 2 and
		/// a channel list produce this payload: ID 27521, int 5, ushort 2, then the list.
		/// </summary>
		public bool Send_UpdateChannelInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int zonePParamID,ushort currentChannelIndex,System.Collections.Generic.List<Shared.ChannelInfo> channelList)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27521;
			__send.Write(__msgguid);
			// Plain numbers such as this int and the ushort go through Nettention.Proud.Marshaler.
			// Game types and lists go through Shared.Marshaler. That split holds for every method
			// in this file.
			Nettention.Proud.Marshaler.Write(__send, zonePParamID);
			Nettention.Proud.Marshaler.Write(__send, currentChannelIndex);
			Shared.Marshaler.Write(__send, channelList);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27521);
		}
	
		/// <summary>
		/// Array form of 27521. The ushort index limits the channel index to the range 0 to 65535
		/// at the type level.
		/// </summary>
		public bool Send_UpdateChannelInfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int zonePParamID,ushort currentChannelIndex,System.Collections.Generic.List<Shared.ChannelInfo> channelList)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27521;
			__send.Write(__msgguid);
			Nettention.Proud.Marshaler.Write(__send, zonePParamID);
			Nettention.Proud.Marshaler.Write(__send, currentChannelIndex);
			Shared.Marshaler.Write(__send, channelList);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27521);
		}
	
		/// <summary>
		/// Message 27522 puts the ChannelMoveResult enum first and the ushort channelIndex second.
		/// Nothing here makes the index depend on the result; both are written whatever their
		/// values.
		/// </summary>
		public bool Res_ChannelMove(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.ChannelMoveResult result,ushort channelIndex)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27522;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, result);
			// The index follows the result, so a receiver must read the enum before the ushort.
			Nettention.Proud.Marshaler.Write(__send, channelIndex);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27522);
		}
	
		/// <summary>
		/// Array form of 27522, with the same two-field payload as the single-host version.
		/// </summary>
		public bool Res_ChannelMove(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.ChannelMoveResult result,ushort channelIndex)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27522;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, result);
			Nettention.Proud.Marshaler.Write(__send, channelIndex);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27522);
		}
	
		/// <summary>
		/// Message 27523 has a different layout from 27521, even though both end in an int zone
		/// value and a channel list. Here a ChannelInfoResult comes first, and there is no ushort
		/// channel index.
		/// </summary>
		public bool Res_ChannelInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.ChannelInfoResult result,int zonePParamID,System.Collections.Generic.List<Shared.ChannelInfo> channelList)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27523;
			__send.Write(__msgguid);
			// The result goes first and is followed by the zone value and the channel list. This
			// order is the wire contract for 27523.
			Shared.Marshaler.Write(__send, result);
			Nettention.Proud.Marshaler.Write(__send, zonePParamID);
			Shared.Marshaler.Write(__send, channelList);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27523);
		}
	
		/// <summary>
		/// Array form of 27523.
		/// </summary>
		public bool Res_ChannelInfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.ChannelInfoResult result,int zonePParamID,System.Collections.Generic.List<Shared.ChannelInfo> channelList)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27523;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, result);
			Nettention.Proud.Marshaler.Write(__send, zonePParamID);
			Shared.Marshaler.Write(__send, channelList);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27523);
		}
	
		/// <summary>
		/// Message 27524 carries an int object index and two 64-bit values. For example, objectIDX
		/// 7, hp 1200 and maxHp 5000 produce ID 27524, 7, 1200, 5000. This method does not check
		/// that hp is at most maxHp.
		/// </summary>
		public bool Sync_ObjectHP(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int objectIDX,long hp,long maxHp)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27524;
			__send.Write(__msgguid);
			Nettention.Proud.Marshaler.Write(__send, objectIDX);
			// hp is written before maxHp, and both are long, so passing them in swapped order at a
			// call site compiles without complaint but inverts the meaning.
			Nettention.Proud.Marshaler.Write(__send, hp);
			Nettention.Proud.Marshaler.Write(__send, maxHp);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27524);
		}
	
		/// <summary>
		/// Array form of 27524. The same HP payload reaches every host in the array.
		/// </summary>
		public bool Sync_ObjectHP(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int objectIDX,long hp,long maxHp)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27524;
			__send.Write(__msgguid);
			Nettention.Proud.Marshaler.Write(__send, objectIDX);
			Nettention.Proud.Marshaler.Write(__send, hp);
			Nettention.Proud.Marshaler.Write(__send, maxHp);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27524);
		}
	
		/// <summary>
		/// Message 27525 carries only an Error_HeroDuel value.
		/// </summary>
		public bool Res_HeroDuelInvite(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.Error_HeroDuel result)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27525;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, result);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27525);
		}
	
		/// <summary>
		/// Array form of 27525.
		/// </summary>
		public bool Res_HeroDuelInvite(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.Error_HeroDuel result)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27525;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, result);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27525);
		}
	
		/// <summary>
		/// Message 27526 carries one long, inviteHIDX. It has its own ID, separate from the 27525
		/// reply, so a receiver tells them apart by ID and not by payload.
		/// </summary>
		public bool Send_HeroDuelInvite(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,long inviteHIDX)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27526;
			__send.Write(__msgguid);
			Nettention.Proud.Marshaler.Write(__send, inviteHIDX);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27526);
		}
	
		/// <summary>
		/// Array form of 27526, which sends the same invite value to every listed host.
		/// </summary>
		public bool Send_HeroDuelInvite(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,long inviteHIDX)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27526;
			__send.Write(__msgguid);
			Nettention.Proud.Marshaler.Write(__send, inviteHIDX);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27526);
		}
	
		/// <summary>
		/// Message 27527 has the same payload as 27525: a single Error_HeroDuel. Only the RmiID
		/// separates the two on the wire.
		/// </summary>
		public bool Res_HeroDuelInviteAccept(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.Error_HeroDuel result)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27527;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, result);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27527);
		}
	
		/// <summary>
		/// Array form of 27527.
		/// </summary>
		public bool Res_HeroDuelInviteAccept(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.Error_HeroDuel result)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27527;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, result);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27527);
		}
	
		/// <summary>
		/// Message 27528 carries six fields: the Error_HeroDuel result, two floats for the X and Z
		/// position, an int remainSecond, and two long values FirstHIDX and SecondHIDX.
		/// </summary>
		public bool Send_HeroDuelStart(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.Error_HeroDuel result,float DuelPosX,float DuelkPosZ,int remainSecond,long FirstHIDX,long SecondHIDX)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27528;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, result);
			// X is written before Z. A receiver that reads the floats the other way round would
			// swap the coordinates, and nothing in the payload would flag it.
			Nettention.Proud.Marshaler.Write(__send, DuelPosX);
			Nettention.Proud.Marshaler.Write(__send, DuelkPosZ);
			// remainSecond is a plain int with no range check here, so any value the caller
			// passes, including zero or a negative number, is sent as given.
			Nettention.Proud.Marshaler.Write(__send, remainSecond);
			Nettention.Proud.Marshaler.Write(__send, FirstHIDX);
			Nettention.Proud.Marshaler.Write(__send, SecondHIDX);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27528);
		}
	
		/// <summary>
		/// Array form of 27528. When both duel participants are listed, they get the same start
		/// payload.
		/// </summary>
		public bool Send_HeroDuelStart(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.Error_HeroDuel result,float DuelPosX,float DuelkPosZ,int remainSecond,long FirstHIDX,long SecondHIDX)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27528;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, result);
			Nettention.Proud.Marshaler.Write(__send, DuelPosX);
			Nettention.Proud.Marshaler.Write(__send, DuelkPosZ);
			Nettention.Proud.Marshaler.Write(__send, remainSecond);
			Nettention.Proud.Marshaler.Write(__send, FirstHIDX);
			Nettention.Proud.Marshaler.Write(__send, SecondHIDX);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27528);
		}
	
		/// <summary>
		/// Message 27529 writes isDraw, then WinHIDX, then LoseHIDX. The method does not branch on
		/// isDraw, so both long values are sent even when isDraw is true.
		/// </summary>
		public bool Send_HeroDuelEnd(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,bool isDraw,long WinHIDX,long LoseHIDX)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27529;
			__send.Write(__msgguid);
			Nettention.Proud.Marshaler.Write(__send, isDraw);
			Nettention.Proud.Marshaler.Write(__send, WinHIDX);
			Nettention.Proud.Marshaler.Write(__send, LoseHIDX);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27529);
		}
	
		/// <summary>
		/// Array form of 27529.
		/// </summary>
		public bool Send_HeroDuelEnd(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,bool isDraw,long WinHIDX,long LoseHIDX)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27529;
			__send.Write(__msgguid);
			Nettention.Proud.Marshaler.Write(__send, isDraw);
			Nettention.Proud.Marshaler.Write(__send, WinHIDX);
			Nettention.Proud.Marshaler.Write(__send, LoseHIDX);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27529);
		}
	
		/// <summary>
		/// Message 27530 pairs a HeroDuel_Message enum with one int Value. The enum is marshaled by
		/// Shared.Marshaler and the int by the Proud marshaler.
		/// </summary>
		public bool Send_HeroDuel_Message(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.HeroDuel_Message messageType,int Value)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27530;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, messageType);
			Nettention.Proud.Marshaler.Write(__send, Value);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27530);
		}
	
		/// <summary>
		/// Array form of 27530.
		/// </summary>
		public bool Send_HeroDuel_Message(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.HeroDuel_Message messageType,int Value)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27530;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, messageType);
			Nettention.Proud.Marshaler.Write(__send, Value);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27530);
		}
	
		/// <summary>
		/// Message 27531 carries one EventAllianceMove value. Message 27532 below carries the same
		/// type and shape, so only the ID tells them apart.
		/// </summary>
		public bool Res_GetAllianceMoveEvent(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.EventAllianceMove info)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27531;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, info);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27531);
		}
	
		/// <summary>
		/// Array form of 27531.
		/// </summary>
		public bool Res_GetAllianceMoveEvent(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.EventAllianceMove info)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27531;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, info);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27531);
		}
	
		/// <summary>
		/// Message 27532 has the same single EventAllianceMove field as 27531 but a different ID.
		/// </summary>
		public bool Send_AllianceMoveEvent(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.EventAllianceMove info)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27532;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, info);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27532);
		}
	
		/// <summary>
		/// Array form of 27532. The same event object is marshaled once and then sent to every host
		/// in the array.
		/// </summary>
		public bool Send_AllianceMoveEvent(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.EventAllianceMove info)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27532;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, info);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27532);
		}
	
		/// <summary>
		/// Message 27533 carries only an Error_AllianceMove value.
		/// </summary>
		public bool Res_AllianceMove(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.Error_AllianceMove error)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27533;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, error);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27533);
		}
	
		/// <summary>
		/// Array form of 27533.
		/// </summary>
		public bool Res_AllianceMove(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.Error_AllianceMove error)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27533;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, error);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27533);
		}
	
		/// <summary>
		/// Message 27534 carries a list of ints. The list is written through Shared.Marshaler, not
		/// the Proud marshaler, even though its elements are plain ints, so the receiver must use
		/// the matching list reader.
		/// </summary>
		public bool Res_GetEventProbControlInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<int> eventIDs)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27534;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, eventIDs);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27534);
		}
	
		/// <summary>
		/// Array form of 27534.
		/// </summary>
		public bool Res_GetEventProbControlInfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<int> eventIDs)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27534;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, eventIDs);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27534);
		}
	
		/// <summary>
		/// Message 27535 writes actorUnitIdx first and secondClassID second. Both are int, so
		/// arguments passed in swapped order at a call site compile but arrive in the wrong fields.
		/// </summary>
		public bool Send_ChangeSecondClass(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,int actorUnitIdx,int secondClassID)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27535;
			__send.Write(__msgguid);
			Nettention.Proud.Marshaler.Write(__send, actorUnitIdx);
			Nettention.Proud.Marshaler.Write(__send, secondClassID);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27535);
		}
	
		/// <summary>
		/// Array form of 27535.
		/// </summary>
		public bool Send_ChangeSecondClass(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,int actorUnitIdx,int secondClassID)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27535;
			__send.Write(__msgguid);
			Nettention.Proud.Marshaler.Write(__send, actorUnitIdx);
			Nettention.Proud.Marshaler.Write(__send, secondClassID);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27535);
		}
	
		/// <summary>
		/// Message 27536 has the same three-part layout as 27519: an error value, the item list and
		/// the cost list. Only the error's type, Error_ChangeSecondClass, and the ID differ.
		/// </summary>
		public bool Res_ChangeSecondClass(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,Shared.Error_ChangeSecondClass error,System.Collections.Generic.List<Shared.ItemData> itemDatas,System.Collections.Generic.List<Shared.CostData> costDatas)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27536;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, error);
			Shared.Marshaler.Write(__send, itemDatas);
			Shared.Marshaler.Write(__send, costDatas);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27536);
		}
	
		/// <summary>
		/// Array form of 27536.
		/// </summary>
		public bool Res_ChangeSecondClass(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,Shared.Error_ChangeSecondClass error,System.Collections.Generic.List<Shared.ItemData> itemDatas,System.Collections.Generic.List<Shared.CostData> costDatas)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27536;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, error);
			Shared.Marshaler.Write(__send, itemDatas);
			Shared.Marshaler.Write(__send, costDatas);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27536);
		}
	
		/// <summary>
		/// Message 27537 carries a single list of PassiveCard entries.
		/// </summary>
		public bool Res_PassiveCardInfo(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.PassiveCard> PassiveCardList)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27537;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, PassiveCardList);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27537);
		}
	
		/// <summary>
		/// Array form of 27537.
		/// </summary>
		public bool Res_PassiveCardInfo(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.PassiveCard> PassiveCardList)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27537;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, PassiveCardList);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27537);
		}
	
		/// <summary>
		/// Message 27538 writes three lists in this order: passive cards, item data and cost data.
		/// </summary>
		public bool Res_PassiveCardActivation(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.PassiveCard> PassiveCardList,System.Collections.Generic.List<Shared.ItemData> ItemDatas,System.Collections.Generic.List<Shared.CostData> CostDatas)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27538;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, PassiveCardList);
			Shared.Marshaler.Write(__send, ItemDatas);
			Shared.Marshaler.Write(__send, CostDatas);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27538);
		}
	
		/// <summary>
		/// Array form of 27538.
		/// </summary>
		public bool Res_PassiveCardActivation(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.PassiveCard> PassiveCardList,System.Collections.Generic.List<Shared.ItemData> ItemDatas,System.Collections.Generic.List<Shared.CostData> CostDatas)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27538;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, PassiveCardList);
			Shared.Marshaler.Write(__send, ItemDatas);
			Shared.Marshaler.Write(__send, CostDatas);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27538);
		}
	
		/// <summary>
		/// Message 27539 writes four lists. An IntPair list comes first, followed by the same card,
		/// item and cost lists that 27538 uses.
		/// </summary>
		public bool Res_PassiveCardEnchant(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.IntPair> Result,System.Collections.Generic.List<Shared.PassiveCard> PassiveCardList,System.Collections.Generic.List<Shared.ItemData> ItemDatas,System.Collections.Generic.List<Shared.CostData> CostDatas)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27539;
			__send.Write(__msgguid);
			// The IntPair list goes ahead of the card list, so a reader that shares its parsing
			// with 27538 has to consume this extra leading list first.
			Shared.Marshaler.Write(__send, Result);
			Shared.Marshaler.Write(__send, PassiveCardList);
			Shared.Marshaler.Write(__send, ItemDatas);
			Shared.Marshaler.Write(__send, CostDatas);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27539);
		}
	
		/// <summary>
		/// Array form of 27539.
		/// </summary>
		public bool Res_PassiveCardEnchant(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.IntPair> Result,System.Collections.Generic.List<Shared.PassiveCard> PassiveCardList,System.Collections.Generic.List<Shared.ItemData> ItemDatas,System.Collections.Generic.List<Shared.CostData> CostDatas)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27539;
			__send.Write(__msgguid);
			Shared.Marshaler.Write(__send, Result);
			Shared.Marshaler.Write(__send, PassiveCardList);
			Shared.Marshaler.Write(__send, ItemDatas);
			Shared.Marshaler.Write(__send, CostDatas);
			return RmiSend(remotes, rmiContext, __send, "", (Nettention.Proud.RmiID)27539);
		}
	
		/// <summary>
		/// Message 27540, single-host form only. Its payload has the same three-list layout as
		/// 27538, with cards, items and costs, so only the ID tells the two apart.
		/// </summary>
		public bool Res_PassiveCardReset(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext,System.Collections.Generic.List<Shared.PassiveCard> PassiveCardList,System.Collections.Generic.List<Shared.ItemData> ItemDatas,System.Collections.Generic.List<Shared.CostData> CostDatas)
		{ 
			Nettention.Proud.Message __send = new Nettention.Proud.Message();
			__send.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgguid = (Nettention.Proud.RmiID)27540;
			__send.Write(__msgguid);
			// The lists are written in the same order as in 27538: cards, then items, then costs.
			Shared.Marshaler.Write(__send, PassiveCardList);
			Shared.Marshaler.Write(__send, ItemDatas);
			Shared.Marshaler.Write(__send, CostDatas);
			return RmiSend(new Nettention.Proud.HostID[] {remote}, rmiContext, __send, "", (Nettention.Proud.RmiID)27540);
		}
	
	}
}
