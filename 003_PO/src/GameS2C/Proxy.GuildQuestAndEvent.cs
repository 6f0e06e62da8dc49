/*
 * Serializes server-side replies and pushes into Proud RMI messages and hands them to RmiSend. The
 * topics are talismans, cumulative-purchase and jumping events, guild quests, guild activity
 * enchants, item growth, second-class reset and advertising. Every method follows one sequence:
 * create a Message, copy the core's simple-packet mode onto it, write a fixed RmiID, write each
 * argument in parameter order, then send. Game-defined types and lists go through
 * Shared.Marshaler, and primitives go through the library's own marshaler. Most calls come in
 * pairs with the same ID and payload: one takes a single HostID and the other an array of
 * recipients. The only shared state read is the core's packet-mode flag, and each call builds its
 * own fresh message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Nettention.Proud;
using Shared;

namespace GameS2C
{
    public partial class Proxy : RmiProxy
    {
		/// <summary>
		/// Sends ID 27579 to every host in remotes with a talisman result, two storage sizes and a
		/// cost list. Both sizes are Int16, so a caller holding an int must narrow it explicitly;
		/// for example, 40000 cast to Int16 becomes -25536 before it is ever written.
		/// </summary>
		public bool Res_TalismanExtendStorage(HostID[] remotes, RmiContext rmiContext, Shared.TalismanMessage message, Int16 equipInvenSize, Int16 invenSize, System.Collections.Generic.List<Shared.CostData> cost_datas){
			
			Message __msg = new Message();
			// The mode is copied from the core before the first Write, so every field of this
			// payload is written under the mode the core reports at this moment.
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27579;
			// The ID is written first so the receiving side can pick a handler before reading any
			// argument. Everything after it is read back by position, so reordering, inserting or
			// removing a Write changes the wire layout for every peer that reads the old order.
			__msg.Write(__rmiID);
			// Game-defined values such as the talisman result and the cost list use
			// Shared.Marshaler, while the two Int16 sizes between them use the library's primitive
			// writer; the reader must alternate the same way.
			Shared.Marshaler.Write(__msg,message);
			Nettention.Proud.Marshaler.Write(__msg,equipInvenSize);
			Nettention.Proud.Marshaler.Write(__msg,invenSize);
			Shared.Marshaler.Write(__msg,cost_datas);

			// The bool from RmiSend is returned unchanged; this method adds no checks of its own,
			// so a failed send shows up only in this result.
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Pushes the equipped and inventory talisman lists to one host under ID 27580. The
		/// equipped list is written first, so passing the two arguments the other way round swaps
		/// them on the receiver without any error.
		/// </summary>
		public bool Send_UpdateTalismanDataList(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.TalismanData> equipTalismandatas, System.Collections.Generic.List<Shared.TalismanData> invenTalismandatas){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27580;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,equipTalismandatas);
			Shared.Marshaler.Write(__msg,invenTalismandatas);

			// A one-element recipient array lets the single-host form reuse the same RmiSend call
			// as the multicast form, so the bytes are the same as calling the array overload with
			// just this host.
			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Same ID 27580 and the same two-list layout as the single-host overload; one message is
		/// built and sent to all hosts in remotes.
		/// </summary>
		public bool Send_UpdateTalismanDataList(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.List<Shared.TalismanData> equipTalismandatas, System.Collections.Generic.List<Shared.TalismanData> invenTalismandatas){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27580;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,equipTalismandatas);
			Shared.Marshaler.Write(__msg,invenTalismandatas);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Replies under ID 27581 with a talisman result followed by the talisman list; both
		/// overloads write these two fields in the same order and must be changed together.
		/// </summary>
		public bool Res_TalismanLock(HostID remote, RmiContext rmiContext, Shared.TalismanMessage message, System.Collections.Generic.List<Shared.TalismanData> talismandatas){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27581;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Shared.Marshaler.Write(__msg,talismandatas);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the single-host lock reply, with an identical ID and field order.
		/// </summary>
		public bool Res_TalismanLock(HostID[] remotes, RmiContext rmiContext, Shared.TalismanMessage message, System.Collections.Generic.List<Shared.TalismanData> talismandatas){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27581;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Shared.Marshaler.Write(__msg,talismandatas);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Replies under ID 27582 with an event error value, the Int32 eventRemainTimeSec and the
		/// list of cumulative purchase entries, in that order.
		/// </summary>
		public bool Res_GetEventPurchaseGoodsCumulate(HostID remote, RmiContext rmiContext, Shared.Error_Event error, Int32 eventRemainTimeSec, System.Collections.Generic.List<Shared.PurchaseGoodsCumulate> lists){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27582;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,error);
			// This primitive Int32 sits between two fields written by Shared.Marshaler, so the
			// reader has to switch marshalers in this same order to decode the list that follows.
			Nettention.Proud.Marshaler.Write(__msg,eventRemainTimeSec);
			Shared.Marshaler.Write(__msg,lists);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the reply above; it writes the error, time and list in the same
		/// sequence under the same ID.
		/// </summary>
		public bool Res_GetEventPurchaseGoodsCumulate(HostID[] remotes, RmiContext rmiContext, Shared.Error_Event error, Int32 eventRemainTimeSec, System.Collections.Generic.List<Shared.PurchaseGoodsCumulate> lists){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27582;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,error);
			Nettention.Proud.Marshaler.Write(__msg,eventRemainTimeSec);
			Shared.Marshaler.Write(__msg,lists);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Push form under its own ID 27583, without the error field: eventRemainTimeSec first,
		/// then the cumulative entries, then a list of Int32 indexes.
		/// </summary>
		public bool Send_EventPurchaseGoodsCumulate(HostID remote, RmiContext rmiContext, Int32 eventRemainTimeSec, System.Collections.Generic.List<Shared.PurchaseGoodsCumulate> purchaseGoodsCumulateLists, System.Collections.Generic.List<System.Int32> completeIndexLists){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27583;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,eventRemainTimeSec);
			Shared.Marshaler.Write(__msg,purchaseGoodsCumulateLists);
			// This list holds plain Int32 values, yet it is written by Shared.Marshaler rather
			// than the library writer, so its encoding follows the game-side list format like the
			// other lists here.
			Shared.Marshaler.Write(__msg,completeIndexLists);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the push above, with the same ID and the same three fields in the same
		/// order.
		/// </summary>
		public bool Send_EventPurchaseGoodsCumulate(HostID[] remotes, RmiContext rmiContext, Int32 eventRemainTimeSec, System.Collections.Generic.List<Shared.PurchaseGoodsCumulate> purchaseGoodsCumulateLists, System.Collections.Generic.List<System.Int32> completeIndexLists){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27583;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,eventRemainTimeSec);
			Shared.Marshaler.Write(__msg,purchaseGoodsCumulateLists);
			Shared.Marshaler.Write(__msg,completeIndexLists);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Replies under ID 27584 with five fields: the quest list, an Int32 ResetRemainTimeSec, a
		/// Byte RewardRemainCount, an Int32 seasonIDX and a Byte guildPointDistribute. The two Byte
		/// fields only carry 0 to 255, so a caller holding an int must cast, and 256 would arrive
		/// as 0.
		/// </summary>
		public bool Res_GuildQuestList(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.GuildQuestData> questDatas, Int32 ResetRemainTimeSec, Byte RewardRemainCount, Int32 seasonIDX, Byte guildPointDistribute){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27584;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,questDatas);
			Nettention.Proud.Marshaler.Write(__msg,ResetRemainTimeSec);
			Nettention.Proud.Marshaler.Write(__msg,RewardRemainCount);
			Nettention.Proud.Marshaler.Write(__msg,seasonIDX);
			Nettention.Proud.Marshaler.Write(__msg,guildPointDistribute);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the list reply. It keeps the same five-field order; the reader decodes
		/// by position, so swapping the two Int32 fields here would go unnoticed on the wire.
		/// </summary>
		public bool Res_GuildQuestList(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.List<Shared.GuildQuestData> questDatas, Int32 ResetRemainTimeSec, Byte RewardRemainCount, Int32 seasonIDX, Byte guildPointDistribute){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27584;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,questDatas);
			Nettention.Proud.Marshaler.Write(__msg,ResetRemainTimeSec);
			Nettention.Proud.Marshaler.Write(__msg,RewardRemainCount);
			Nettention.Proud.Marshaler.Write(__msg,seasonIDX);
			Nettention.Proud.Marshaler.Write(__msg,guildPointDistribute);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Writes exactly the same five fields as Res_GuildQuestList, but under ID 27585. On the
		/// wire the two messages differ only by that ID, so a field added to one and not the other
		/// makes them drift apart.
		/// </summary>
		public bool Send_GuildQuestList(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.GuildQuestData> questDatas, Int32 ResetRemainTimeSec, Byte RewardRemainCount, Int32 seasonIDX, Byte guildPointDistribute){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27585;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,questDatas);
			Nettention.Proud.Marshaler.Write(__msg,ResetRemainTimeSec);
			Nettention.Proud.Marshaler.Write(__msg,RewardRemainCount);
			Nettention.Proud.Marshaler.Write(__msg,seasonIDX);
			Nettention.Proud.Marshaler.Write(__msg,guildPointDistribute);

			// The single recipient is wrapped in an array just as in every other single-host
			// overload here.
			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the push above, under ID 27585 with the same layout.
		/// </summary>
		public bool Send_GuildQuestList(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.List<Shared.GuildQuestData> questDatas, Int32 ResetRemainTimeSec, Byte RewardRemainCount, Int32 seasonIDX, Byte guildPointDistribute){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27585;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,questDatas);
			Nettention.Proud.Marshaler.Write(__msg,ResetRemainTimeSec);
			Nettention.Proud.Marshaler.Write(__msg,RewardRemainCount);
			Nettention.Proud.Marshaler.Write(__msg,seasonIDX);
			Nettention.Proud.Marshaler.Write(__msg,guildPointDistribute);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Replies under ID 27586 in this order: a guild-quest result, an Int32 value, the quest
		/// list and seasonIDX. The extra Int32 after the result is what sets this layout apart from
		/// the retrieve and cancel replies.
		/// </summary>
		public bool Res_GuildQuestRegist(HostID remote, RmiContext rmiContext, Shared.GuildQuestMessage message, Int32 value, System.Collections.Generic.List<Shared.GuildQuestData> questDatas, Int32 seasonIDX){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27586;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Nettention.Proud.Marshaler.Write(__msg,value);
			Shared.Marshaler.Write(__msg,questDatas);
			Nettention.Proud.Marshaler.Write(__msg,seasonIDX);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the register reply, with the same four fields in the same order.
		/// </summary>
		public bool Res_GuildQuestRegist(HostID[] remotes, RmiContext rmiContext, Shared.GuildQuestMessage message, Int32 value, System.Collections.Generic.List<Shared.GuildQuestData> questDatas, Int32 seasonIDX){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27586;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Nettention.Proud.Marshaler.Write(__msg,value);
			Shared.Marshaler.Write(__msg,questDatas);
			Nettention.Proud.Marshaler.Write(__msg,seasonIDX);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Replies under ID 27587 with the result, the quest list and seasonIDX. Cancel uses the
		/// identical layout under 27588, so only the ID tells the two apart.
		/// </summary>
		public bool Res_GuildQuestRetrieve(HostID remote, RmiContext rmiContext, Shared.GuildQuestMessage message, System.Collections.Generic.List<Shared.GuildQuestData> questDatas, Int32 seasonIDX){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27587;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Shared.Marshaler.Write(__msg,questDatas);
			Nettention.Proud.Marshaler.Write(__msg,seasonIDX);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the retrieve reply.
		/// </summary>
		public bool Res_GuildQuestRetrieve(HostID[] remotes, RmiContext rmiContext, Shared.GuildQuestMessage message, System.Collections.Generic.List<Shared.GuildQuestData> questDatas, Int32 seasonIDX){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27587;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Shared.Marshaler.Write(__msg,questDatas);
			Nettention.Proud.Marshaler.Write(__msg,seasonIDX);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Replies under ID 27588 with the same three fields as the retrieve reply: the result, the
		/// quest list, then seasonIDX.
		/// </summary>
		public bool Res_GuildQuestCancel(HostID remote, RmiContext rmiContext, Shared.GuildQuestMessage message, System.Collections.Generic.List<Shared.GuildQuestData> questDatas, Int32 seasonIDX){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27588;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Shared.Marshaler.Write(__msg,questDatas);
			Nettention.Proud.Marshaler.Write(__msg,seasonIDX);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the cancel reply.
		/// </summary>
		public bool Res_GuildQuestCancel(HostID[] remotes, RmiContext rmiContext, Shared.GuildQuestMessage message, System.Collections.Generic.List<Shared.GuildQuestData> questDatas, Int32 seasonIDX){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27588;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Shared.Marshaler.Write(__msg,questDatas);
			Nettention.Proud.Marshaler.Write(__msg,seasonIDX);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Pushes under ID 27589 only a guild-quest result and an Int32 value. These are the same
		/// two leading fields as the register reply, but without the quest list or season.
		/// </summary>
		public bool Send_GuildQuest_Message(HostID remote, RmiContext rmiContext, Shared.GuildQuestMessage message, Int32 value){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27589;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Nettention.Proud.Marshaler.Write(__msg,value);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the push above, so one result and value can reach several hosts in a
		/// single send.
		/// </summary>
		public bool Send_GuildQuest_Message(HostID[] remotes, RmiContext rmiContext, Shared.GuildQuestMessage message, Int32 value){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27589;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Nettention.Proud.Marshaler.Write(__msg,value);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Pushes under ID 27590 in this order: the cost list, the item list, then two Int32
		/// values, addedGuildActivePoint and resultGuildActivePoint. Costs come before items here,
		/// while Res_GrowthItem writes items before costs, so the two readers are not
		/// interchangeable.
		/// </summary>
		public bool Send_GuildQuest_UpdateCostNItemDatas(HostID remote, RmiContext rmiContext, System.Collections.Generic.List<Shared.CostData> costs, System.Collections.Generic.List<Shared.ItemData> items, Int32 addedGuildActivePoint, Int32 resultGuildActivePoint){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27590;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,costs);
			Shared.Marshaler.Write(__msg,items);
			Nettention.Proud.Marshaler.Write(__msg,addedGuildActivePoint);
			Nettention.Proud.Marshaler.Write(__msg,resultGuildActivePoint);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the cost and item update, with the same four-field order.
		/// </summary>
		public bool Send_GuildQuest_UpdateCostNItemDatas(HostID[] remotes, RmiContext rmiContext, System.Collections.Generic.List<Shared.CostData> costs, System.Collections.Generic.List<Shared.ItemData> items, Int32 addedGuildActivePoint, Int32 resultGuildActivePoint){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27590;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,costs);
			Shared.Marshaler.Write(__msg,items);
			Nettention.Proud.Marshaler.Write(__msg,addedGuildActivePoint);
			Nettention.Proud.Marshaler.Write(__msg,resultGuildActivePoint);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Replies under ID 27591 with a guild-quest result and the new Byte guildPointDistribute,
		/// which is the same Byte field carried by the quest-list messages.
		/// </summary>
		public bool Res_GuildQuestPointDistributeChange(HostID remote, RmiContext rmiContext, Shared.GuildQuestMessage message, Byte guildPointDistribute){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27591;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Nettention.Proud.Marshaler.Write(__msg,guildPointDistribute);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the distribution-change reply.
		/// </summary>
		public bool Res_GuildQuestPointDistributeChange(HostID[] remotes, RmiContext rmiContext, Shared.GuildQuestMessage message, Byte guildPointDistribute){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27591;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Nettention.Proud.Marshaler.Write(__msg,guildPointDistribute);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Replies under ID 27592 with a jumping-event result followed by a Boolean isCostReward
		/// written by the library's primitive marshaler.
		/// </summary>
		public bool Res_JumpingEvent(HostID remote, RmiContext rmiContext, Shared.JumpingEventMessage message, Boolean isCostReward){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27592;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Nettention.Proud.Marshaler.Write(__msg,isCostReward);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the jumping-event reply.
		/// </summary>
		public bool Res_JumpingEvent(HostID[] remotes, RmiContext rmiContext, Shared.JumpingEventMessage message, Boolean isCostReward){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27592;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Nettention.Proud.Marshaler.Write(__msg,isCostReward);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Replies under ID 27593 with an Error_Event value and a Boolean isJumping. Its first
		/// field uses the same Error_Event type as the purchase-cumulation reply, not a
		/// jumping-event result type.
		/// </summary>
		public bool Res_GetEventJumpingInfo(HostID remote, RmiContext rmiContext, Shared.Error_Event error, Boolean isJumping){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27593;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,error);
			Nettention.Proud.Marshaler.Write(__msg,isJumping);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the jumping-info reply.
		/// </summary>
		public bool Res_GetEventJumpingInfo(HostID[] remotes, RmiContext rmiContext, Shared.Error_Event error, Boolean isJumping){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27593;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,error);
			Nettention.Proud.Marshaler.Write(__msg,isJumping);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Replies under ID 27594 with an enchant result, the Int32 GuildActivePoint and the
		/// enchant entry list. Res_GuildActiveEnchant writes the identical layout under 27595.
		/// </summary>
		public bool Res_GuildActiveEnchantDatas(HostID remote, RmiContext rmiContext, Shared.GuildActiveEnchantMessage message, Int32 GuildActivePoint, System.Collections.Generic.List<Shared.GuildActiveEnchantData> guildActiveEnchantDatas){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27594;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Nettention.Proud.Marshaler.Write(__msg,GuildActivePoint);
			Shared.Marshaler.Write(__msg,guildActiveEnchantDatas);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the enchant-data reply.
		/// </summary>
		public bool Res_GuildActiveEnchantDatas(HostID[] remotes, RmiContext rmiContext, Shared.GuildActiveEnchantMessage message, Int32 GuildActivePoint, System.Collections.Generic.List<Shared.GuildActiveEnchantData> guildActiveEnchantDatas){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27594;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Nettention.Proud.Marshaler.Write(__msg,GuildActivePoint);
			Shared.Marshaler.Write(__msg,guildActiveEnchantDatas);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Same three fields in the same order as Res_GuildActiveEnchantDatas, but under ID 27595.
		/// A layout change made to one of these two replies is not picked up by the other.
		/// </summary>
		public bool Res_GuildActiveEnchant(HostID remote, RmiContext rmiContext, Shared.GuildActiveEnchantMessage message, Int32 GuildActivePoint, System.Collections.Generic.List<Shared.GuildActiveEnchantData> guildActiveEnchantDatas){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27595;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Nettention.Proud.Marshaler.Write(__msg,GuildActivePoint);
			Shared.Marshaler.Write(__msg,guildActiveEnchantDatas);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the enchant reply.
		/// </summary>
		public bool Res_GuildActiveEnchant(HostID[] remotes, RmiContext rmiContext, Shared.GuildActiveEnchantMessage message, Int32 GuildActivePoint, System.Collections.Generic.List<Shared.GuildActiveEnchantData> guildActiveEnchantDatas){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27595;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Nettention.Proud.Marshaler.Write(__msg,GuildActivePoint);
			Shared.Marshaler.Write(__msg,guildActiveEnchantDatas);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Replies under ID 27596 with a growth result, the item list, then the cost list. This
		/// items-then-costs order is the reverse of the cost and item update push.
		/// </summary>
		public bool Res_GrowthItem(HostID remote, RmiContext rmiContext, Shared.GrowthItemMessage message, System.Collections.Generic.List<Shared.ItemData> itemDatas, System.Collections.Generic.List<Shared.CostData> costDatas){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27596;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Shared.Marshaler.Write(__msg,itemDatas);
			Shared.Marshaler.Write(__msg,costDatas);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the growth reply, with the same result, items, costs order.
		/// </summary>
		public bool Res_GrowthItem(HostID[] remotes, RmiContext rmiContext, Shared.GrowthItemMessage message, System.Collections.Generic.List<Shared.ItemData> itemDatas, System.Collections.Generic.List<Shared.CostData> costDatas){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27596;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Shared.Marshaler.Write(__msg,itemDatas);
			Shared.Marshaler.Write(__msg,costDatas);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Pushes under ID 27597 a single Int32 secondClassID, the smallest payload in this group.
		/// </summary>
		public bool Send_SecondClassReset(HostID remote, RmiContext rmiContext, Int32 secondClassID){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27597;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,secondClassID);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Multicast twin of the second-class reset push.
		/// </summary>
		public bool Send_SecondClassReset(HostID[] remotes, RmiContext rmiContext, Int32 secondClassID){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27597;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,secondClassID);

			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}

		/// <summary>
		/// Replies under ID 27598 to one host with an advertise result followed by the advertise
		/// entry list, following the same build, mode, ID, fields and send sequence as the other
		/// methods.
		/// </summary>
		public bool Res_GetAdvertiseInfo(HostID remote, RmiContext rmiContext, Shared.AdvertiseMessage message, System.Collections.Generic.List<Shared.AdvertiseData> advertiseDataList){
			
			Message __msg = new Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			var __rmiID = (RmiID)27598;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,message);
			Shared.Marshaler.Write(__msg,advertiseDataList);

			var remotes = new HostID[]{ remote };
			return this.RmiSend(remotes, rmiContext, __msg,"", __rmiID);
		}
	}
}
