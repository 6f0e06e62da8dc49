/*
 * Builds and sends outgoing remote calls over Nettention.Proud, one method per call, each for
 * costume, fairy, block-list, agent, item-update or monster-direction data. Every method follows
 * the same path: it creates a new Message, copies the packet mode from the shared core, writes a
 * fixed RmiID, marshals its arguments in parameter order and passes the message to RmiSend. Most
 * calls come as a pair of overloads, one for a single HostID and one for an array; the single form
 * only wraps its host in a one-element array, so both put the same bytes on the wire. IDs run in
 * order from 27280 to 27301, one per call name. Res_EnchantCostume has only the array form here
 * and Res_StartAgent only the single-host form.
 */
namespace GameS2C
{
    using System.Collections.Generic;
    using UnityEngine;
	using Nettention.Proud;

    using Shared;

    public partial class Proxy : Nettention.Proud.RmiProxy
    {
	    ///해당 RMI프로토콜은 아바타 코스튬을 강화합니다.
		public  bool Res_EnchantCostume( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.CostumeData costumeData , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas )
		{
			// A new Message is made on every call and is never kept in a field, so concurrent
			// sends from this proxy do not share a buffer. The payload is the enhanced costume,
			// then the item list, then the cost list.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The mode is read from core each time a message is built, so a change to core's
			// packet mode takes effect from the next message onward, not for messages already
			// built.
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			// The same ID is written into the message body and passed again to RmiSend below; both
			// must stay 27280 or the header and the send call would disagree.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27280;

			// The ID goes in first, ahead of any payload, so a receiver can read it and choose how
			// to decode the remaining fields.
			__msg.Write(__rmiID);
			// Custom types go through Shared.Marshaler, while plain ints, bools, longs and bytes
			// elsewhere in this class go through Nettention.Proud.Marshaler. The read side has to
			// decode these three fields in exactly this order: costume, items, costs.
			Shared.Marshaler.Write(__msg, costumeData);
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, costDatas);
			// The bool from RmiSend is returned unchanged; this method adds no retry or error
			// handling of its own.
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27280);
		}

		///해당 RMI프로토콜은 아바타 코스튬 장착을 요청 합니다.
		public  bool Res_EquipCostume( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.CostumeData> costumeDatas )
		{
			// The single-host equip overload, ID 27281. Its payload is just the costume list, with
			// no items or costs, unlike the enhancement call above.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27281;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, costumeDatas);
			// Wrapping the single remote in an array lets both overloads end in the same RmiSend
			// call. For example, one HostID h becomes { h } and yields the same message as calling
			// the array overload with { h }.
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27281);
		}
		/// <summary>
		/// This array overload writes the same bytes as the single-host form; only the list of
		/// recipients differs.
		/// </summary>
		public  bool Res_EquipCostume( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.CostumeData> costumeDatas )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27281;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, costumeDatas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27281);
		}

		///해당 RMI프로토콜은 아바타 코스튬 해제를 요청 합니다.
		public  bool Res_UnEquipCostume( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.CostumeData> costumeDatas )
		{
			// Unequip uses 27282 but carries the same payload shape as equip, a list of
			// CostumeData. The ID alone tells the two calls apart, so swapping the IDs would make
			// receivers apply equip as unequip.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27282;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, costumeDatas);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27282);
		}
		/// <summary>
		/// The array form of unequip sends one identical message to every host in remotes.
		/// </summary>
		public  bool Res_UnEquipCostume( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.CostumeData> costumeDatas )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27282;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, costumeDatas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27282);
		}

		///해당 RMI 요청은 코스튬을 변경했음을 주위에 알려줍니다.
		public  bool Send_EquippedCostume( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , int actorUnitIdx , Shared.CostumeData equippedCoustume , System.Collections.Generic.List<Shared.ItemData> equippedItems )
		{
			// Carries an actor's unit index together with the costume and item list, so that other
			// hosts can apply the new appearance to that unit.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27283;

			__msg.Write(__rmiID);
			// actorUnitIdx is a plain int written with the library marshaler, ahead of the two
			// custom-typed fields; the order is int, costume, items.
			Nettention.Proud.Marshaler.Write(__msg, actorUnitIdx);
			Shared.Marshaler.Write(__msg, equippedCoustume);
			Shared.Marshaler.Write(__msg, equippedItems);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27283);
		}
		/// <summary>
		/// Array form of 27283, the form to use when the same equipment change goes to several
		/// nearby hosts at once.
		/// </summary>
		public  bool Send_EquippedCostume( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , int actorUnitIdx , Shared.CostumeData equippedCoustume , System.Collections.Generic.List<Shared.ItemData> equippedItems )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27283;

			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, actorUnitIdx);
			Shared.Marshaler.Write(__msg, equippedCoustume);
			Shared.Marshaler.Write(__msg, equippedItems);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27283);
		}

		///해당 RMI 요청은 [대리상인]을 이용한 물품 거래 후 캐릭터 아바타 목록에 변화가 있음을 알림
		public  bool Send_UpdateCostNItemDatas( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.ItemUpdateType type , System.Collections.Generic.List<Shared.CostData> costs , System.Collections.Generic.List<Shared.ItemData> items , System.Collections.Generic.List<Shared.WingData> wings , System.Collections.Generic.List<Shared.RideData> rides , System.Collections.Generic.List<Shared.CostumeData> costumes , System.Collections.Generic.List<Shared.FairyData> fairyDatas , System.Collections.Generic.List<Shared.CostSet> uiResult , System.Collections.Generic.List<Shared.TalismanData> talismanDatas )
		{
			// The largest payload in this class is an update type followed by eight lists.
			// Reordering any one of them shifts every later field for the reader.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27284;

			__msg.Write(__rmiID);
			// The ItemUpdateType is written first, so a reader knows the kind of update before it
			// decodes the lists.
			Shared.Marshaler.Write(__msg, type);
			Shared.Marshaler.Write(__msg, costs);
			Shared.Marshaler.Write(__msg, items);
			Shared.Marshaler.Write(__msg, wings);
			Shared.Marshaler.Write(__msg, rides);
			Shared.Marshaler.Write(__msg, costumes);
			Shared.Marshaler.Write(__msg, fairyDatas);
			// uiResult, a list of CostSet, sits between the fairy list and the talisman list; new
			// fields belong at the end rather than in between.
			Shared.Marshaler.Write(__msg, uiResult);
			Shared.Marshaler.Write(__msg, talismanDatas);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27284);
		}
		/// <summary>
		/// Array form of 27284 with the same nine fields in the same order.
		/// </summary>
		public  bool Send_UpdateCostNItemDatas( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.ItemUpdateType type , System.Collections.Generic.List<Shared.CostData> costs , System.Collections.Generic.List<Shared.ItemData> items , System.Collections.Generic.List<Shared.WingData> wings , System.Collections.Generic.List<Shared.RideData> rides , System.Collections.Generic.List<Shared.CostumeData> costumes , System.Collections.Generic.List<Shared.FairyData> fairyDatas , System.Collections.Generic.List<Shared.CostSet> uiResult , System.Collections.Generic.List<Shared.TalismanData> talismanDatas )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27284;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, type);
			Shared.Marshaler.Write(__msg, costs);
			Shared.Marshaler.Write(__msg, items);
			Shared.Marshaler.Write(__msg, wings);
			Shared.Marshaler.Write(__msg, rides);
			Shared.Marshaler.Write(__msg, costumes);
			Shared.Marshaler.Write(__msg, fairyDatas);
			Shared.Marshaler.Write(__msg, uiResult);
			Shared.Marshaler.Write(__msg, talismanDatas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27284);
		}

		///해당 RMI프로토콜은 캐릭터의 차단리스트를 불러옵니다.
		public  bool Res_BlockedHeroes( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.BlockedData> datas )
		{
			// Sends a whole list of BlockedData under ID 27285; an empty list still sends the ID
			// and an empty list encoding.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27285;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27285);
		}
		/// <summary>
		/// Array form of the block-list response.
		/// </summary>
		public  bool Res_BlockedHeroes( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.BlockedData> datas )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27285;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27285);
		}

		///해당 RMI프로토콜은 대상을 차단(Res_BlockedHeroes에 표시됨) or 해제 합니다.
		public  bool Res_BlockHero( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.Error_Remote error , Shared.BlockedData data )
		{
			// Reply to a block or unblock, ID 27286: the Error_Remote result comes first, then the
			// affected BlockedData, so a reader can check the outcome before the data.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27286;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			Shared.Marshaler.Write(__msg, data);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27286);
		}
		/// <summary>
		/// Array form of 27286 with the same error-then-data order.
		/// </summary>
		public  bool Res_BlockHero( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.Error_Remote error , Shared.BlockedData data )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27286;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, error);
			Shared.Marshaler.Write(__msg, data);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27286);
		}

		///해당 RMI프로토콜은 캐릭터의 차단리스트를 불러옵니다.
		public  bool Send_BlockHero( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , bool block , long fromHIDX )
		{
			// Two primitives under ID 27287. For example, block = true and fromHIDX = 42 write the
			// ID, then a bool true, then a long 42.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27287;

			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, block);
			Nettention.Proud.Marshaler.Write(__msg, fromHIDX);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27287);
		}
		/// <summary>
		/// Array form of 27287; the bool and long are written in the same order.
		/// </summary>
		public  bool Send_BlockHero( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , bool block , long fromHIDX )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27287;

			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, block);
			Nettention.Proud.Marshaler.Write(__msg, fromHIDX);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27287);
		}

		///S: \n[출연진침범] R: 캐릭터 연결정보를 얻어옵니다.연결된 정보랑 캐릭터의 정보를 비교
		public  bool Res_GetConnectDatas( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.HeroConnectData> datas )
		{
			// Sends a list of HeroConnectData under ID 27288 to the given host.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27288;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27288);
		}
		public  bool Res_GetConnectDatas( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.HeroConnectData> datas )
		{
			// Array form; identical list payload to every remote.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27288;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27288);
		}

		///S: \n[출연진침범] 캐릭터가 보유한 페어리를 얻어옵니다.
		public  bool Res_GetFairyList( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.FairyData> fairylist )
		{
			// Sends the fairy list under ID 27289; the FairyData list is the whole payload.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27289;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, fairylist);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27289);
		}
		public  bool Res_GetFairyList( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.FairyData> fairylist )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27289;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, fairylist);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27289);
		}

		///S: \n[출연진침범] 페어리를 소환합니다.
		public  bool Res_ActiveFairy( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.FairyData fairyData , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas )
		{
			// Summon result, ID 27290. It has the same fairy, items, costs shape as the fairy
			// enhance (27294) and evolution (27295) calls, so only the ID separates them.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27290;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, fairyData);
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, costDatas);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27290);
		}
		public  bool Res_ActiveFairy( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.FairyData fairyData , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas )
		{
			// Array form of 27290, same three fields in the same order.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27290;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, fairyData);
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, costDatas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27290);
		}

		///S: \n[출연진침범] 아바타에 페어리로 장착시키기
		public  bool Res_EquipFairy( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.FairyData> FairyDatas )
		{
			// Equip-fairy response, ID 27291, carrying a FairyData list.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27291;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, FairyDatas);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27291);
		}
		public  bool Res_EquipFairy( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.FairyData> FairyDatas )
		{
			// Array form of 27291.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27291;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, FairyDatas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27291);
		}

		///S: \n[출연진침범] 아바타에 페어리로 장착해제시키기
		public  bool Res_UnEquipFairy( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.FairyData> FairyDatas )
		{
			// Unequip-fairy response, ID 27292, with the same list payload as equip; the ID
			// decides the meaning.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27292;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, FairyDatas);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27292);
		}
		public  bool Res_UnEquipFairy( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.FairyData> FairyDatas )
		{
			// Array form of 27292.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27292;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, FairyDatas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27292);
		}

		///S: \n[출연진침범] 페어리에 먹이 주기
		public  bool Res_FeedFairy( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.FairyData> FairyDatas , System.Collections.Generic.List<Shared.ItemData> itemDatas )
		{
			// Feed response, ID 27293: the fairy list, then the item list, with no cost list,
			// unlike summon, enhance and evolution.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27293;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, FairyDatas);
			Shared.Marshaler.Write(__msg, itemDatas);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27293);
		}
		public  bool Res_FeedFairy( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.FairyData> FairyDatas , System.Collections.Generic.List<Shared.ItemData> itemDatas )
		{
			// Array form of 27293; the fairies-then-items order must match the single-host form.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27293;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, FairyDatas);
			Shared.Marshaler.Write(__msg, itemDatas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27293);
		}

		///S: \n[출연진침범] 페어리의 강화를 시도합니다.(재료아이템이 필요)
		public  bool Res_EnchantFairy( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.FairyData fairyData , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas )
		{
			// Fairy enhancement result, ID 27294: the fairy, then the items, then the costs.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27294;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, fairyData);
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, costDatas);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27294);
		}
		public  bool Res_EnchantFairy( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.FairyData fairyData , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas )
		{
			// Array form of 27294.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27294;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, fairyData);
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, costDatas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27294);
		}

		///S: \n[출연진침범] 페어리의 진급을 시도합니다.(재료아이템이 필요)
		public  bool Res_EvolutionFairy( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.FairyData fairyData , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas )
		{
			// Fairy evolution result, ID 27295, laid out in the same three-field order as
			// enhancement.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27295;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, fairyData);
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, costDatas);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27295);
		}
		public  bool Res_EvolutionFairy( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.FairyData fairyData , System.Collections.Generic.List<Shared.ItemData> itemDatas , System.Collections.Generic.List<Shared.CostData> costDatas )
		{
			// Array form of 27295.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27295;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, fairyData);
			Shared.Marshaler.Write(__msg, itemDatas);
			Shared.Marshaler.Write(__msg, costDatas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27295);
		}

		///S: \n[출연진침범] 페어리의 강화가 완료되었음을 주변에 알립니다.
		public  bool Send_EquippedFairy( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , int actorUnitIdx , Shared.FairyData equippedFairy )
		{
			// Carries an actor unit index and a single FairyData under ID 27296. Unlike the
			// costume broadcast 27283, no item list follows.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27296;

			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, actorUnitIdx);
			Shared.Marshaler.Write(__msg, equippedFairy);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27296);
		}
		public  bool Send_EquippedFairy( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , int actorUnitIdx , Shared.FairyData equippedFairy )
		{
			// Array form of 27296, used when several hosts need the same fairy state for one
			// actor.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27296;

			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, actorUnitIdx);
			Shared.Marshaler.Write(__msg, equippedFairy);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27296);
		}

		///S: \n[출연진침범] 페어리 스킬이 발동하였을 경우 알린다.
		public  bool Send_Fairy_StartSkill( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , Shared.FairyAttackData attack_data )
		{
			// The whole payload is one FairyAttackData, under ID 27297.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27297;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, attack_data);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27297);
		}
		public  bool Send_Fairy_StartSkill( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , Shared.FairyAttackData attack_data )
		{
			// Array form of 27297.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27297;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, attack_data);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27297);
		}

		///S: \n[출연진침범] 페어리 강화 동기화
		public  bool Send_SyncEnchantEvolutionFairy( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , int actorUnitIdx , Shared.FairyData enchantEvolutionFairy )
		{
			// Same int-then-FairyData layout as 27296 but sent as 27298, so receivers can handle
			// enhancement and evolution sync apart from equipping.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27298;

			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, actorUnitIdx);
			Shared.Marshaler.Write(__msg, enchantEvolutionFairy);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27298);
		}
		public  bool Send_SyncEnchantEvolutionFairy( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , int actorUnitIdx , Shared.FairyData enchantEvolutionFairy )
		{
			// Array form of 27298.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27298;

			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, actorUnitIdx);
			Shared.Marshaler.Write(__msg, enchantEvolutionFairy);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27298);
		}

		///해당 RMI프로토콜은 몬스터이 방향을 전환하고 , 다른 유저들과 동기화 한다.
		public  bool Send_Mob_SetDirection( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , int nUnitIDX , byte dirAngle )
		{
			// Sends a unit index and a one-byte direction under ID 27299. Because dirAngle is a
			// byte, it holds 0 to 255; a caller narrowing a larger int with an unchecked cast gets
			// a wrapped value, for example (byte)300 is 44.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27299;

			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, nUnitIDX);
			// The byte goes through the library marshaler after the int index; the order is index,
			// then direction.
			Nettention.Proud.Marshaler.Write(__msg, dirAngle);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27299);
		}
		public  bool Send_Mob_SetDirection( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , int nUnitIDX , byte dirAngle )
		{
			// Array form of 27299 with the same index-then-byte layout.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27299;

			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, nUnitIDX);
			Nettention.Proud.Marshaler.Write(__msg, dirAngle);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27299);
		}

		///S: \n[출연진침범] 대리인 리스트를 얻어온다.
		public  bool Res_AgentDatas( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.AgentData> datas )
		{
			// Sends an AgentData list under ID 27300.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27300;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27300);
		}
		public  bool Res_AgentDatas( Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.AgentData> datas )
		{
			// Array form of 27300.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27300;

			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, datas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27300);
		}

		///S: \n[출연진침범] 대리인 파견
		public  bool Res_StartAgent( Nettention.Proud.HostID remote , Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.CostData> costDatas , Shared.AgentData data )
		{
			// Dispatch response, ID 27301. Here the cost list comes before the AgentData, the
			// reverse of the fairy calls, which put the main object first; a reader has to follow
			// this order.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = this.core.IsSimplePacketMode();
			
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)27301;

			__msg.Write(__rmiID);
			// Costs are written first, then the single agent record, and the message goes only to
			// the one host.
			Shared.Marshaler.Write(__msg, costDatas);
			Shared.Marshaler.Write(__msg, data);
			Nettention.Proud.HostID[] remotes = { remote };
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27301);
		}
	}
}
