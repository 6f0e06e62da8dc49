/*
 * Builds and sends request messages for the jewellery box, jewel enchanting and ranker buff over
 * the Proud RMI layer. Every method follows the same path: create a Message, copy the core's
 * simple packet mode onto it, write the RMI ID taken from Common, append the parameters in
 * declaration order, then hand the message to RmiSend with the target host IDs. Overloads taking
 * one HostID wrap it in a one-element array and otherwise build the same message as the array
 * form.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using Nettention.Proud;


namespace GameC2S
{
	/// <summary>
	/// RMI stub class that wraps sending RMI message.
	/// </summary>
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Carries nothing after the RMI ID, so the ID alone tells the receiver what is asked; only
		/// the array-of-hosts form exists for this request.
		/// </summary>
		public bool Req_DeployRankerBuff(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg = new Message();
			// The mode is read from the core on every call rather than stored, so a change on the
			// core takes effect for the next message built.
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();

			// The Common constant is cast to RmiID once and used twice: written as the message
			// header and passed to RmiSend.
			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)Common.Req_DeployRankerBuff;
			__msg.Write(__msgid);
			// The result is whatever RmiSend returns; every method here passes string.Empty in the
			// same position.
			return this.RmiSend(remotes, rmiContext, __msg, string.Empty, __msgid);
		}
		public bool Req_JewelleryBoxData(HostID remote,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)Common.Req_JewelleryBoxData;
			__msg.Write(__msgid);
			// Wrapping the single host lets this overload share the same RmiSend call as the array
			// form.
			HostID[] remotes = new HostID[]{remote};
			return this.RmiSend(remotes, rmiContext, __msg, string.Empty, __msgid);
		}
		public bool Req_JewelleryBoxData(HostID[] remotes,RmiContext rmiContext)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)Common.Req_JewelleryBoxData;
			__msg.Write(__msgid);
			return this.RmiSend(remotes, rmiContext, __msg, string.Empty, __msgid);
		}
		public bool Req_JewelleryInsertBox(HostID remote,RmiContext rmiContext,long ItemUID,byte Page)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)Common.Req_JewelleryInsertBox;
			__msg.Write(__msgid);
			// Fields go out in a fixed order after the ID, here the long ItemUID and then the byte
			// Page, so reordering these writes changes the message layout the reader must match.
			Marshaler.Write(__msg, ItemUID);
			Marshaler.Write(__msg, Page);
			HostID[] remotes = new HostID[]{remote};
			return this.RmiSend(remotes, rmiContext, __msg, string.Empty, __msgid);
		}
		public bool Req_JewelleryInsertBox(HostID[] remotes,RmiContext rmiContext,long ItemUID,byte Page)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)Common.Req_JewelleryInsertBox;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, ItemUID);
			Marshaler.Write(__msg, Page);
			return this.RmiSend(remotes, rmiContext, __msg, string.Empty, __msgid);
		}
		public bool Req_JewelleryExtractBox(HostID remote,RmiContext rmiContext,long ItemUID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)Common.Req_JewelleryExtractBox;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, ItemUID);
			HostID[] remotes = new HostID[]{remote};
			return this.RmiSend(remotes, rmiContext, __msg, string.Empty, __msgid);
		}
		public bool Req_JewelleryExtractBox(HostID[] remotes,RmiContext rmiContext,long ItemUID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)Common.Req_JewelleryExtractBox;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, ItemUID);
			return this.RmiSend(remotes, rmiContext, __msg, string.Empty, __msgid);
		}
		public bool Req_JewelleryBoxSizeUp(HostID remote,RmiContext rmiContext,int JewelleryBoxSize)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)Common.Req_JewelleryBoxSizeUp;
			__msg.Write(__msgid);
			// The requested size is written as an int, with no range check on this side.
			Marshaler.Write(__msg, JewelleryBoxSize);
			HostID[] remotes = new HostID[]{remote};
			return this.RmiSend(remotes, rmiContext, __msg, string.Empty, __msgid);
		}
		public bool Req_JewelleryBoxSizeUp(HostID[] remotes,RmiContext rmiContext,int JewelleryBoxSize)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)Common.Req_JewelleryBoxSizeUp;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, JewelleryBoxSize);
			return this.RmiSend(remotes, rmiContext, __msg, string.Empty, __msgid);
		}
		public bool Req_Confirmed_Enchant_Jewel(HostID remote,RmiContext rmiContext,long enchantJewelIdx,List<long> enchantJewelStuffIdx,List<long> enchantProtectStuffIdx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)Common.Req_Confirmed_Enchant_Jewel;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, enchantJewelIdx);
			// The two lists are written through Shared.Marshaler, unlike the scalar index, and
			// follow the index in this order: stuff list first, protect list second.
			Shared.Marshaler.Write(__msg, enchantJewelStuffIdx);
			Shared.Marshaler.Write(__msg, enchantProtectStuffIdx);
			HostID[] remotes = new HostID[]{remote};
			return this.RmiSend(remotes, rmiContext, __msg, string.Empty, __msgid);
		}
		public bool Req_Confirmed_Enchant_Jewel(HostID[] remotes,RmiContext rmiContext,long enchantJewelIdx,List<long> enchantJewelStuffIdx,List<long> enchantProtectStuffIdx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();

			Nettention.Proud.RmiID __msgid = (Nettention.Proud.RmiID)Common.Req_Confirmed_Enchant_Jewel;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, enchantJewelIdx);
			Shared.Marshaler.Write(__msg, enchantJewelStuffIdx);
			Shared.Marshaler.Write(__msg, enchantProtectStuffIdx);
			return this.RmiSend(remotes, rmiContext, __msg, string.Empty, __msgid);
		}
		/// <summary>
		/// Reports Common.RmiIDList as the set of RMI IDs this proxy belongs to.
		/// </summary>
		public override Nettention.Proud.RmiID[] GetRmiIDList() { return Common.RmiIDList; }

	}
}
