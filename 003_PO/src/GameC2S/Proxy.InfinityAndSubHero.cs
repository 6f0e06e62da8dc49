/*
 * Sends client-to-server remote calls by turning each call into one Nettention.Proud message and
 * handing it to RmiSend. Each method creates a fresh Message, copies the simple-packet setting
 * from core, writes a fixed RmiID, appends its arguments in declaration order and sends the
 * message. Calls come in pairs: one overload takes a single HostID and wraps it in a one-element
 * array, and the other passes a caller-supplied HostID array straight through. The IDs run in
 * sequence from 26294 to 26319, one per remote call. The bool returned by RmiSend is passed back
 * to the caller unchanged.
 */
using System.Collections.Generic;
using Shared;
using Nettention.Proud;
using Marshaler = Nettention.Proud.Marshaler;

namespace GameC2S
{
public partial class Proxy : Nettention.Proud.RmiProxy
{

		/// <summary>
		/// Sends a call that carries only its RmiID and no arguments. The message body is just the
		/// ID, so the receiver can tell which call arrived only from that number.
		/// </summary>
		public bool Req_GreatBattle_Result(HostID remote , RmiContext rmiContext)
		{
			// A new Message is built for each call, so no buffer is shared between sends and
			// concurrent calls do not write into each other's payload.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The mode is read from core on every call rather than stored, so a change to the
			// core's setting applies to the next message built.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26294L);
			// The RmiID is written before any argument; the receiver reads the ID first to pick
			// which call the remaining bytes belong to.
			__msg.Write(__rmiID);

			
			// RmiSend takes an array of targets, so the single remote is placed in a one-element
			// array to share the multicast send path.
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			// The same ID literal is also passed to RmiSend beside the message; the two copies
			// must be changed together or the send would be tagged with a different ID than the
			// one written into the body.
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26294L));
		}

		/// <summary>
		/// Multicast overload: the caller's array is passed on as given, so its length decides how
		/// many hosts are targeted and nothing here checks it for null or duplicates.
		/// </summary>
		public bool Req_GreatBattle_Result(HostID[] remotes , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26294L);
			__msg.Write(__rmiID);

			
			// The result is whatever RmiSend reports for the whole target array; no per-host
			// outcome is returned.
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26294L));
		}

		/// <summary>
		/// Argument-free call with ID 26295, built the same way as the call above with only the
		/// number changed.
		/// </summary>
		public bool Send_GiveUpEliteDungeon(HostID remote , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26295L);
			__msg.Write(__rmiID);

			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26295L));
		}

		/// <summary>
		/// Same message as the single-remote version with ID 26295, sent to every host in the
		/// supplied array.
		/// </summary>
		public bool Send_GiveUpEliteDungeon(HostID[] remotes , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26295L);
			__msg.Write(__rmiID);

			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26295L));
		}

		/// <summary>
		/// Argument-free call with ID 26296; only the ID separates it from the two calls before it
		/// on the wire.
		/// </summary>
		public bool Send_GiveUpEventDungeon(HostID remote , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26296L);
			__msg.Write(__rmiID);

			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26296L));
		}

		/// <summary>
		/// Multicast form of ID 26296; body and send path match the single-remote overload.
		/// </summary>
		public bool Send_GiveUpEventDungeon(HostID[] remotes , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26296L);
			__msg.Write(__rmiID);

			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26296L));
		}

		/// <summary>
		/// The four values are written after the ID in parameter order: two bytes, then two ints.
		/// For example, arguments 1, 2, 3 and 10 produce ID 26297 followed by byte 1, byte 2, int
		/// 3, int 10.
		/// </summary>
		public bool Req_GetRankPerModeWinCountList(HostID remote , RmiContext rmiContext , byte category, byte mapType, int starNum, int count)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26297L);
			__msg.Write(__rmiID);
			// Marshaler here resolves to the Nettention.Proud one through the alias at the top of
			// the file, which keeps the name unambiguous while the Shared namespace is also
			// imported.
			Marshaler.Write(__msg,category);
			Marshaler.Write(__msg,mapType);
			Marshaler.Write(__msg,starNum);
			// Field order is the wire format: the reader takes values back in sequence, so
			// reordering or retyping these writes would shift every later field.
			Marshaler.Write(__msg,count);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26297L));
		}

		/// <summary>
		/// Multicast version of ID 26297; the four fields are written in the same order as the
		/// single-remote overload so either form decodes the same way.
		/// </summary>
		public bool Req_GetRankPerModeWinCountList(HostID[] remotes , RmiContext rmiContext , byte category, byte mapType, int starNum, int count)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26297L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,category);
			Marshaler.Write(__msg,mapType);
			Marshaler.Write(__msg,starNum);
			Marshaler.Write(__msg,count);
			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26297L));
		}

		/// <summary>
		/// Argument-free call with ID 26298.
		/// </summary>
		public bool Req_Occupy_Board(HostID remote , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26298L);
			__msg.Write(__rmiID);

			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26298L));
		}

		public bool Req_Occupy_Board(HostID[] remotes , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26298L);
			__msg.Write(__rmiID);

			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26298L));
		}

		/// <summary>
		/// Argument-free call with ID 26299.
		/// </summary>
		public bool Req_CollaboEvents(HostID remote , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26299L);
			__msg.Write(__rmiID);

			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26299L));
		}

		public bool Req_CollaboEvents(HostID[] remotes , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26299L);
			__msg.Write(__rmiID);

			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26299L));
		}

		/// <summary>
		/// Argument-free call with ID 26300.
		/// </summary>
		public bool Req_DisplayItemInfo(HostID remote , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26300L);
			__msg.Write(__rmiID);

			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26300L));
		}

		public bool Req_DisplayItemInfo(HostID[] remotes , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26300L);
			__msg.Write(__rmiID);

			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26300L));
		}

		/// <summary>
		/// Sends an ItemType value followed by a long under ID 26301.
		/// </summary>
		public bool Req_ChangeDisplayItem(HostID remote , RmiContext rmiContext , ItemType ItemType, long DisplayItemIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26301L);
			__msg.Write(__rmiID);
			// ItemType goes through Shared.Marshaler, not the Proud one, because it is a type from
			// the Shared namespace; the long that follows uses the library's own overload.
			Shared.Marshaler.Write(__msg,ItemType);
			Marshaler.Write(__msg,DisplayItemIdx);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26301L));
		}

		/// <summary>
		/// Multicast form of ID 26301 with the same two fields in the same order.
		/// </summary>
		public bool Req_ChangeDisplayItem(HostID[] remotes , RmiContext rmiContext , ItemType ItemType, long DisplayItemIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26301L);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,ItemType);
			Marshaler.Write(__msg,DisplayItemIdx);
			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26301L));
		}

		/// <summary>
		/// Argument-free call with ID 26302.
		/// </summary>
		public bool Req_SubHeroDatas(HostID remote , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26302L);
			__msg.Write(__rmiID);

			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26302L));
		}

		public bool Req_SubHeroDatas(HostID[] remotes , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26302L);
			__msg.Write(__rmiID);

			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26302L));
		}

		/// <summary>
		/// Sends a single int after ID 26303.
		/// </summary>
		public bool Req_RevivalSubHero(HostID remote , RmiContext rmiContext , int dia)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26303L);
			__msg.Write(__rmiID);
			// The int is the only payload, so the body is the ID followed by that one value.
			Marshaler.Write(__msg,dia);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26303L));
		}

		public bool Req_RevivalSubHero(HostID[] remotes , RmiContext rmiContext , int dia)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26303L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,dia);
			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26303L));
		}

		/// <summary>
		/// Argument-free call with ID 26304.
		/// </summary>
		public bool Req_InfinityDungeonInfo(HostID remote , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26304L);
			__msg.Write(__rmiID);

			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26304L));
		}

		public bool Req_InfinityDungeonInfo(HostID[] remotes , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26304L);
			__msg.Write(__rmiID);

			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26304L));
		}

		/// <summary>
		/// Sends two ints after ID 26305, startNum first and count second.
		/// </summary>
		public bool Req_Infinity_RankPage(HostID remote , RmiContext rmiContext , int startNum, int count)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26305L);
			__msg.Write(__rmiID);
			// Swapping these two writes would not change the message size, so the receiver would
			// read the values into each other's places without any decoding error.
			Marshaler.Write(__msg,startNum);
			Marshaler.Write(__msg,count);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26305L));
		}

		public bool Req_Infinity_RankPage(HostID[] remotes , RmiContext rmiContext , int startNum, int count)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26305L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,startNum);
			Marshaler.Write(__msg,count);
			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26305L));
		}

		/// <summary>
		/// Sends one int after ID 26306.
		/// </summary>
		public bool Req_EnterSingleGame_Infinity(HostID remote , RmiContext rmiContext , int stage)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26306L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,stage);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26306L));
		}

		public bool Req_EnterSingleGame_Infinity(HostID[] remotes , RmiContext rmiContext , int stage)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26306L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,stage);
			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26306L));
		}

		/// <summary>
		/// Sends two ints after ID 26307, index written before SkillID.
		/// </summary>
		public bool Req_Infinity_UseFairySkill(HostID remote , RmiContext rmiContext , int index, int SkillID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26307L);
			__msg.Write(__rmiID);
			// Both fields are ints, so their order is the only thing that tells them apart on the
			// wire.
			Marshaler.Write(__msg,index);
			Marshaler.Write(__msg,SkillID);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26307L));
		}

		public bool Req_Infinity_UseFairySkill(HostID[] remotes , RmiContext rmiContext , int index, int SkillID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26307L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,index);
			Marshaler.Write(__msg,SkillID);
			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26307L));
		}

		/// <summary>
		/// Sends one string after ID 26308.
		/// </summary>
		public bool Req_GuildReName(HostID remote , RmiContext rmiContext , string GuildName)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26308L);
			__msg.Write(__rmiID);
			// The string is written through the Proud marshaler's string overload; how it is
			// encoded and length-prefixed is decided there, not in this method.
			Marshaler.Write(__msg,GuildName);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26308L));
		}

		public bool Req_GuildReName(HostID[] remotes , RmiContext rmiContext , string GuildName)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26308L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,GuildName);
			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26308L));
		}

		/// <summary>
		/// Sends one int after ID 26309.
		/// </summary>
		public bool Req_UseEmotion(HostID remote , RmiContext rmiContext , int emotionID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26309L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,emotionID);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26309L));
		}

		public bool Req_UseEmotion(HostID[] remotes , RmiContext rmiContext , int emotionID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26309L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,emotionID);
			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26309L));
		}

		/// <summary>
		/// Argument-free call with ID 26310.
		/// </summary>
		public bool Req_SyncArena(HostID remote , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26310L);
			__msg.Write(__rmiID);

			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26310L));
		}

		public bool Req_SyncArena(HostID[] remotes , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26310L);
			__msg.Write(__rmiID);

			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26310L));
		}

		/// <summary>
		/// Sends two ints after ID 26311, pparamID written before stack.
		/// </summary>
		public bool Req_UseItem_Ether(HostID remote , RmiContext rmiContext , int pparamID, int stack)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26311L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,pparamID);
			Marshaler.Write(__msg,stack);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26311L));
		}

		/// <summary>
		/// Multicast form of ID 26311 with the same field order.
		/// </summary>
		public bool Req_UseItem_Ether(HostID[] remotes , RmiContext rmiContext , int pparamID, int stack)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26311L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,pparamID);
			Marshaler.Write(__msg,stack);
			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26311L));
		}

		/// <summary>
		/// Argument-free call with ID 26312.
		/// </summary>
		public bool Req_ContentNavigationInfo(HostID remote , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26312L);
			__msg.Write(__rmiID);

			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26312L));
		}

		public bool Req_ContentNavigationInfo(HostID[] remotes , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26312L);
			__msg.Write(__rmiID);

			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26312L));
		}

		/// <summary>
		/// Sends a byte and then an int after ID 26313.
		/// </summary>
		public bool Req_Receive_ContentNavigation(HostID remote , RmiContext rmiContext , byte GroupIndex, int BlockIndex)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26313L);
			__msg.Write(__rmiID);
			// The byte overload is chosen because GroupIndex is declared as byte, so it takes a
			// different width on the wire than the int that follows.
			Marshaler.Write(__msg,GroupIndex);
			Marshaler.Write(__msg,BlockIndex);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26313L));
		}

		public bool Req_Receive_ContentNavigation(HostID[] remotes , RmiContext rmiContext , byte GroupIndex, int BlockIndex)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26313L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,GroupIndex);
			Marshaler.Write(__msg,BlockIndex);
			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26313L));
		}

		/// <summary>
		/// Sends one Shared.StochasticSkill_Start value after ID 26314.
		/// </summary>
		public bool Sync_StochasticSkillStart(HostID remote , RmiContext rmiContext , Shared.StochasticSkill_Start data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26314L);
			__msg.Write(__rmiID);
			// The struct is written through Shared.Marshaler, so its field layout on the wire is
			// set by that overload rather than here.
			Shared.Marshaler.Write(__msg,data);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26314L));
		}

		public bool Sync_StochasticSkillStart(HostID[] remotes , RmiContext rmiContext , Shared.StochasticSkill_Start data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26314L);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,data);
			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26314L));
		}

		/// <summary>
		/// Sends three values after ID 26315: a skill, a Unity position and a list of ints.
		/// </summary>
		public bool Sync_StochasticSkillAttackList(HostID remote , RmiContext rmiContext , Shared.StochasticSkill skill, UnityEngine.Vector3 effectPos, List<int> targetList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26315L);
			__msg.Write(__rmiID);
			// All three writes go through Shared.Marshaler, since none of these types is one of
			// the primitives written with the Proud marshaler in this file.
			Shared.Marshaler.Write(__msg,skill);
			Shared.Marshaler.Write(__msg,effectPos);
			// The list comes last; the receiver must read the skill and the position before it, in
			// this order.
			Shared.Marshaler.Write(__msg,targetList);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26315L));
		}

		/// <summary>
		/// Multicast form of ID 26315; the three fields are written in the same order as the
		/// single-remote overload.
		/// </summary>
		public bool Sync_StochasticSkillAttackList(HostID[] remotes , RmiContext rmiContext , Shared.StochasticSkill skill, UnityEngine.Vector3 effectPos, List<int> targetList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26315L);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,skill);
			Shared.Marshaler.Write(__msg,effectPos);
			Shared.Marshaler.Write(__msg,targetList);
			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26315L));
		}

		/// <summary>
		/// Sends one int after ID 26316.
		/// </summary>
		public bool Req_MapTeleport(HostID remote , RmiContext rmiContext , int mapPParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26316L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,mapPParamID);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26316L));
		}

		public bool Req_MapTeleport(HostID[] remotes , RmiContext rmiContext , int mapPParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26316L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,mapPParamID);
			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26316L));
		}

		/// <summary>
		/// Argument-free call with ID 26317.
		/// </summary>
		public bool Req_UseItem_ResetSkillLevel(HostID remote , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26317L);
			__msg.Write(__rmiID);

			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26317L));
		}

		public bool Req_UseItem_ResetSkillLevel(HostID[] remotes , RmiContext rmiContext)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26317L);
			__msg.Write(__rmiID);

			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26317L));
		}

		/// <summary>
		/// Sends a byte and then an int after ID 26318, modeType before zonePParamID.
		/// </summary>
		public bool Req_Observer_GameRoomList(HostID remote , RmiContext rmiContext , byte modeType, int zonePParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26318L);
			__msg.Write(__rmiID);
			// modeType is marshaled as a byte because of its declared type, so its wire width
			// differs from the int written next.
			Marshaler.Write(__msg,modeType);
			Marshaler.Write(__msg,zonePParamID);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26318L));
		}

		public bool Req_Observer_GameRoomList(HostID[] remotes , RmiContext rmiContext , byte modeType, int zonePParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26318L);
			__msg.Write(__rmiID);
			Marshaler.Write(__msg,modeType);
			Marshaler.Write(__msg,zonePParamID);
			
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26318L));
		}

		/// <summary>
		/// Sends a byte and two ints after ID 26319. For example, arguments 2, 5 and 0 produce ID
		/// 26319 followed by byte 2, int 5, int 0, and the single remote is wrapped in a
		/// one-element array as in the other single-remote calls.
		/// </summary>
		public bool Req_Observer_EnterZone(HostID remote , RmiContext rmiContext , byte ModeType, int zonePParamID, int roomIndex)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)(26319L);
			__msg.Write(__rmiID);
			// The three fields follow parameter order; the receiver reads them back byte, int,
			// int.
			Marshaler.Write(__msg,ModeType);
			Marshaler.Write(__msg,zonePParamID);
			Marshaler.Write(__msg,roomIndex);
			
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes,rmiContext,__msg,"", (RmiID)(26319L));
		}
};
}
