/*
 * Builds and sends outgoing remote calls through the Nettention.Proud RMI layer, with one method
 * per message kind covering shop missions, events, quick-slot items, zone moves, mail, hero
 * revival, debug shapes and alliance ranking. Each method makes a fresh Message and copies the
 * packet mode from core. It then writes a fixed RmiID first, writes the arguments in parameter
 * order, and hands the message to the inherited RmiSend, returning whatever RmiSend reports. Most
 * kinds come as a pair: the single-HostID form wraps its target in a one-element array and the
 * array form passes the caller's array through, so both produce the same bytes. Calls share
 * nothing but core and the base class.
 */
using Nettention.Proud;

// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming
namespace GameS2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Only the array form exists for this ID here, so a caller with one target has to wrap it
		/// in an array itself. The payload after the ID is just the Error_Shop value.
		/// </summary>
		public bool Res_ShopMissionAttend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Error_Shop errorResult)
		{
			var __msg = new Nettention.Proud.Message();
			// The mode is read from core on every call rather than kept in a field, so each
			// message follows the core's setting at the moment it is built.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27235;
			// The ID has to be the first value in the message because the receiver reads it before
			// any argument to choose the handler. The same number is passed to RmiSend below, and
			// the two must match.
			__msg.Write(__rmiID);
			
			// Shared types go through Shared.Marshaler and primitives through
			// Nettention.Proud.Marshaler. Which writer handles a type fixes its encoding, so
			// switching one changes the bytes a reader expects.
			Shared.Marshaler.Write(__msg, errorResult);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27235);
		}

		/// <summary>
		/// Pushes the shop mission list to one host; the overload below sends the same message to
		/// many hosts.
		/// </summary>
		public bool Send_UpdateShopMissionList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ShopMissionData> datas)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27236;
			__msg.Write(__rmiID);
			
			// How the list length, an empty list or a null list is encoded is decided by the
			// Shared.Marshaler overload for this list type, not by this method.
			Shared.Marshaler.Write(__msg, datas);

			// A single target becomes a one-element array, for example remote 5 becomes [5], so
			// both overloads end in the same RmiSend call.
			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27236);
		}

		/// <summary>
		/// The message is built once and sent to every host in the array as given, so the array
		/// contents at call time decide the recipients.
		/// </summary>
		public bool Send_UpdateShopMissionList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ShopMissionData> datas)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27236;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, datas);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27236);
		}

		/// <summary>
		/// Layout after ID 27237: the event list first, then regionCode as a plain int.
		/// </summary>
		public bool Res_OpenedEvents(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.OpenEventData> datas, int regionCode)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27237;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, datas);
			// regionCode must stay after the list, because a reader takes fields in sequence and
			// swapping the two writes would shift every byte it reads.
			Nettention.Proud.Marshaler.Write(__msg, regionCode);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27237);
		}

		/// <summary>
		/// Same layout as the single-target form; only the recipient array differs.
		/// </summary>
		public bool Res_OpenedEvents(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.OpenEventData> datas, int regionCode)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27237;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, datas);
			Nettention.Proud.Marshaler.Write(__msg, regionCode);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27237);
		}

		/// <summary>
		/// Sends one OpenEventData under ID 27238, as opposed to the full list that 27237 carries.
		/// </summary>
		public bool Send_OpenEvent(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.OpenEventData data)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27238;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, data);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27238);
		}

		public bool Send_OpenEvent(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.OpenEventData data)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27238;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, data);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27238);
		}

		/// <summary>
		/// The error code goes before the goods list, so a reader has the status before parsing the
		/// list. The list is written whatever the error value is.
		/// </summary>
		public bool Res_GetShopGoodsListByIndex(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Error_Shop errorResult, System.Collections.Generic.List<Shared.ShopGoods> shopGoodsList)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27239;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, errorResult);
			// shopGoodsList is written even when errorResult reports a failure, so the reader must
			// always consume it to keep its position in the message right.
			Shared.Marshaler.Write(__msg, shopGoodsList);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27239);
		}

		public bool Res_GetShopGoodsListByIndex(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Error_Shop errorResult, System.Collections.Generic.List<Shared.ShopGoods> shopGoodsList)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27239;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, errorResult);
			Shared.Marshaler.Write(__msg, shopGoodsList);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27239);
		}

		/// <summary>
		/// The order here is the reverse of the shop responses: updated items first, then
		/// errorResult. Readers must not assume that the error value leads every message.
		/// </summary>
		public bool Res_UseItem_QuickSlot(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> updateItems, Shared.ErrorResult errorResult)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27240;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, updateItems);
			Shared.Marshaler.Write(__msg, errorResult);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27240);
		}

		public bool Res_UseItem_QuickSlot(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ItemData> updateItems, Shared.ErrorResult errorResult)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27240;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, updateItems);
			Shared.Marshaler.Write(__msg, errorResult);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27240);
		}

		/// <summary>
		/// Layout example: ID 27241, then mainError, then subError, then unit_idx as an int. Both
		/// error values go through Shared.Marshaler and unit_idx goes through the primitive writer.
		/// </summary>
		public bool Res_MoveZone(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Error_MoveZone mainError, Shared.SubError_MoveZone subError,  int unit_idx)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27241;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, mainError);
			Shared.Marshaler.Write(__msg, subError);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27241);
		}

		/// <summary>
		/// Same payload as the single-target form, sent to every host in remotes.
		/// </summary>
		public bool Res_MoveZone(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Error_MoveZone mainError, Shared.SubError_MoveZone subError,  int unit_idx)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27241;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, mainError);
			Shared.Marshaler.Write(__msg, subError);
			Nettention.Proud.Marshaler.Write(__msg, unit_idx);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27241);
		}

		/// <summary>
		/// Carries three fields in order: the mail list, totalCount and the advertise mail list.
		/// totalCount is a Shared.IntPair written by Shared.Marshaler, not a plain int.
		/// </summary>
		public bool Res_GetMailList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.MailData> mailDatas, Shared.IntPair totalCount, System.Collections.Generic.List<Shared.AdvertiseMailData> advertiseMailDataList)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27242;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, mailDatas);
			Shared.Marshaler.Write(__msg, totalCount);
			// The advertise list comes last, so a reader must finish mailDatas and totalCount
			// before it can reach this list.
			Shared.Marshaler.Write(__msg, advertiseMailDataList);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27242);
		}

		public bool Res_GetMailList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.MailData> mailDatas, Shared.IntPair totalCount, System.Collections.Generic.List<Shared.AdvertiseMailData> advertiseMailDataList)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27242;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, mailDatas);
			Shared.Marshaler.Write(__msg, totalCount);
			Shared.Marshaler.Write(__msg, advertiseMailDataList);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27242);
		}

		/// <summary>
		/// Carries no arguments: the message holds only ID 27243, so the receiver learns of the
		/// event from the ID alone.
		/// </summary>
		public bool Res_ReceiveMail(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27243;
			__msg.Write(__rmiID);
			

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27243);
		}

		/// <summary>
		/// Array form of the empty-payload message; every host in remotes gets only the ID.
		/// </summary>
		public bool Res_ReceiveMail(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27243;
			__msg.Write(__rmiID);
			

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27243);
		}

		/// <summary>
		/// Writes errorResult, then the indexes of the mails handled, as a list of long.
		/// </summary>
		public bool Res_ReceiveMail_All(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.ErrorResult errorResult, System.Collections.Generic.List<long> successMailIdxs)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27244;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, errorResult);
			// The index list is written whatever errorResult holds, so a reader must always
			// consume it after the error.
			Shared.Marshaler.Write(__msg, successMailIdxs);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27244);
		}

		public bool Res_ReceiveMail_All(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.ErrorResult errorResult, System.Collections.Generic.List<long> successMailIdxs)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27244;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, errorResult);
			Shared.Marshaler.Write(__msg, successMailIdxs);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27244);
		}

		/// <summary>
		/// Sends a single MailData under ID 27245; the full list comes from Res_GetMailList under
		/// 27242.
		/// </summary>
		public bool Send_NewMailInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.MailData mail_data)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27245;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, mail_data);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27245);
		}

		public bool Send_NewMailInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.MailData mail_data)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27245;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, mail_data);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27245);
		}

		/// <summary>
		/// Unlike Res_GetMailList, totalCount here is a plain int written by the primitive writer,
		/// so the two count fields are encoded differently.
		/// </summary>
		public bool Res_GetServerMailList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ServerMailData> mailDatas, int totalCount)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27246;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, mailDatas);
			Nettention.Proud.Marshaler.Write(__msg, totalCount);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27246);
		}

		public bool Res_GetServerMailList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ServerMailData> mailDatas, int totalCount)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27246;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, mailDatas);
			Nettention.Proud.Marshaler.Write(__msg, totalCount);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27246);
		}

		/// <summary>
		/// Another ID-only message, 27247, with the same shape as 27243 but a separate handler on
		/// the receiving side.
		/// </summary>
		public bool Res_ReceiveServerMail(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27247;
			__msg.Write(__rmiID);
			

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27247);
		}

		public bool Res_ReceiveServerMail(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27247;
			__msg.Write(__rmiID);
			

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27247);
		}

		/// <summary>
		/// The layout matches ID 27244 (error, then a list of long indexes), so a reader can tell
		/// the two apart only by the ID.
		/// </summary>
		public bool Res_ReceiveServerMail_All(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.ErrorResult errorResult, System.Collections.Generic.List<long> successMailIdxs)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27248;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, errorResult);
			Shared.Marshaler.Write(__msg, successMailIdxs);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27248);
		}

		public bool Res_ReceiveServerMail_All(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.ErrorResult errorResult, System.Collections.Generic.List<long> successMailIdxs)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27248;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, errorResult);
			Shared.Marshaler.Write(__msg, successMailIdxs);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27248);
		}

		/// <summary>
		/// Sends one ServerMailData under ID 27249, the single-item counterpart of the 27246 list.
		/// </summary>
		public bool Send_NewServerMailInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.ServerMailData sendData)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27249;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, sendData);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27249);
		}

		public bool Send_NewServerMailInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.ServerMailData sendData)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27249;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, sendData);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27249);
		}

		/// <summary>
		/// Order after the ID: error, the Vector3 position, the facing as one byte, then current HP
		/// as an int. The byte type limits dirAngle to 0 through 255, so a caller holding a wider
		/// angle must scale it to that range before calling.
		/// </summary>
		public bool Res_RevivalHero(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Error_Revival error, UnityEngine.Vector3 Pos,  byte dirAngle,  int nCurHp)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27250;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, error);
			// Vector3 goes through Shared.Marshaler, since it is not a primitive type.
			Shared.Marshaler.Write(__msg, Pos);
			Nettention.Proud.Marshaler.Write(__msg, dirAngle);
			Nettention.Proud.Marshaler.Write(__msg, nCurHp);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27250);
		}

		public bool Res_RevivalHero(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Error_Revival error, UnityEngine.Vector3 Pos,  byte dirAngle,  int nCurHp)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27250;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, error);
			Shared.Marshaler.Write(__msg, Pos);
			Nettention.Proud.Marshaler.Write(__msg, dirAngle);
			Nettention.Proud.Marshaler.Write(__msg, nCurHp);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27250);
		}

		/// <summary>
		/// Shares its tail (Pos, dirAngle, nCurHp) with Res_RevivalHero but leads with unitIdx
		/// where that one leads with an error. The ID 27251 is what tells a reader which of the two
		/// layouts to expect.
		/// </summary>
		public bool Sync_RevivalHero(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int unitIdx, UnityEngine.Vector3 Pos,  byte dirAngle,  int nCurHp)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27251;
			__msg.Write(__rmiID);
			
			Nettention.Proud.Marshaler.Write(__msg, unitIdx);
			Shared.Marshaler.Write(__msg, Pos);
			Nettention.Proud.Marshaler.Write(__msg, dirAngle);
			Nettention.Proud.Marshaler.Write(__msg, nCurHp);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27251);
		}

		public bool Sync_RevivalHero(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int unitIdx, UnityEngine.Vector3 Pos,  byte dirAngle,  int nCurHp)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27251;
			__msg.Write(__rmiID);
			
			Nettention.Proud.Marshaler.Write(__msg, unitIdx);
			Shared.Marshaler.Write(__msg, Pos);
			Nettention.Proud.Marshaler.Write(__msg, dirAngle);
			Nettention.Proud.Marshaler.Write(__msg, nCurHp);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27251);
		}

		/// <summary>
		/// Sends a single float radius under ID 27252 and nothing else.
		/// </summary>
		public bool Draw_Circle(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , float radius)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27252;
			__msg.Write(__rmiID);
			
			Nettention.Proud.Marshaler.Write(__msg, radius);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27252);
		}

		public bool Draw_Circle(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , float radius)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27252;
			__msg.Write(__rmiID);
			
			Nettention.Proud.Marshaler.Write(__msg, radius);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27252);
		}

		/// <summary>
		/// radius is written before angle. Both are floats of the same size, so swapping them would
		/// still parse but would give the reader the wrong values.
		/// </summary>
		public bool Draw_Arc(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , float radius,  float angle)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27253;
			__msg.Write(__rmiID);
			
			Nettention.Proud.Marshaler.Write(__msg, radius);
			Nettention.Proud.Marshaler.Write(__msg, angle);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27253);
		}

		public bool Draw_Arc(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , float radius,  float angle)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27253;
			__msg.Write(__rmiID);
			
			Nettention.Proud.Marshaler.Write(__msg, radius);
			Nettention.Proud.Marshaler.Write(__msg, angle);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27253);
		}

		/// <summary>
		/// Sends a list of Vector3 points. The number of points is not checked here, so any count,
		/// including zero, is passed on to the marshaler as given.
		/// </summary>
		public bool Draw_Rectangle(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<UnityEngine.Vector3> pos)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27254;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, pos);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27254);
		}

		public bool Draw_Rectangle(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<UnityEngine.Vector3> pos)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27254;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, pos);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27254);
		}

		/// <summary>
		/// Sends one AllianceData under ID 27255, encoded entirely by Shared.Marshaler.
		/// </summary>
		public bool Res_AllianceInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.AllianceData data)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27255;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, data);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27255);
		}

		public bool Res_AllianceInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.AllianceData data)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27255;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, data);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27255);
		}

		/// <summary>
		/// Sends the alliance ranking list under ID 27256; the caller's own entry comes separately
		/// under 27257.
		/// </summary>
		public bool Res_GetAllianceRankDataList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.AllianceRankData> datas)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27256;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, datas);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27256);
		}

		public bool Res_GetAllianceRankDataList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.AllianceRankData> datas)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27256;
			__msg.Write(__rmiID);
			
			Shared.Marshaler.Write(__msg, datas);

			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27256);
		}

		/// <summary>
		/// Writes five ints in this order: rank, classesPParmaID, lastHonor, totalCount and
		/// closingUnixTime. They all share one type, so a change in order would not break parsing
		/// but would silently mix the values up on the reader's side.
		/// </summary>
		public bool Res_GetMyAllianceRankData(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int rank, int classesPParmaID, int lastHonor, int totalCount, int closingUnixTime)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27257;
			__msg.Write(__rmiID);
			
			// These five writes define the wire order, and any reader must take the same five ints
			// in the same sequence.
			Nettention.Proud.Marshaler.Write(__msg, rank);
			Nettention.Proud.Marshaler.Write(__msg, classesPParmaID);
			Nettention.Proud.Marshaler.Write(__msg, lastHonor);
			Nettention.Proud.Marshaler.Write(__msg, totalCount);
			Nettention.Proud.Marshaler.Write(__msg, closingUnixTime);

			var __remotes = new HostID[1];
			__remotes[0] = remote;
			return RmiSend(__remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27257);
		}

		/// <summary>
		/// Same five-int payload as the single-target form, sent to every host in remotes.
		/// </summary>
		public bool Res_GetMyAllianceRankData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int rank, int classesPParmaID, int lastHonor, int totalCount, int closingUnixTime)
		{
			var __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27257;
			__msg.Write(__rmiID);
			
			Nettention.Proud.Marshaler.Write(__msg, rank);
			Nettention.Proud.Marshaler.Write(__msg, classesPParmaID);
			Nettention.Proud.Marshaler.Write(__msg, lastHonor);
			Nettention.Proud.Marshaler.Write(__msg, totalCount);
			Nettention.Proud.Marshaler.Write(__msg, closingUnixTime);

			// The result is RmiSend's return value, passed back unchanged as for every method
			// here.
			return RmiSend(remotes, rmiContext, __msg, @"", (Nettention.Proud.RmiID)27257);
		}
	}
}
