/*
 * Serializes outgoing remote calls into Nettention.Proud messages and hands them to the base
 * RmiProxy's RmiSend. Each call builds a fresh Message, sets its SimplePacketMode from the core,
 * writes the call's RmiID from Common first and then the arguments in parameter order, and sends
 * it tagged with that same id. Most calls come as a pair: one overload wraps a single HostID in a
 * one-element array, and the other passes the caller's HostID array through unchanged, so both
 * produce the same bytes. The bool from RmiSend is returned as is, and no method keeps state
 * between calls; everything lives in locals.
 */
namespace GameC2S
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Sends the whole IDs list in one message. After the id, the list is written with
		/// Shared.Marshaler rather than the Proud one, so the receiving side must read it back with
		/// the matching Shared reader for List&lt;int&gt;.
		/// </summary>
		public bool Req_SetPassiveSkills(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<int> IDs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The packet mode is copied from the core before anything is written, so every message
			// follows the core's current setting instead of whatever a new Message starts with.
			// Every method here repeats this step in the same place.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_SetPassiveSkills;
			// The RmiID must be the first value in the message because the receiver dispatches on
			// it before reading any argument. Writing an argument ahead of it would shift the
			// whole layout.
			__msg.Write(__rmiID);
			// Arguments follow in parameter order. The message is a sequential stream, so the
			// reading side must take the values in exactly this order.
			Shared.Marshaler.Write(__msg, IDs);

			// Wrapping the single host in a one-element array lets this overload use the same
			// array-based RmiSend call as the multi-host overload. The message itself is identical
			// either way.
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			// The RmiID passed here must stay equal to the one written at the head of __msg, and
			// every method in this class keeps the two in step. The empty string is passed
			// unchanged in every call, and the result of RmiSend is returned directly.
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_SetPassiveSkills);
		}

		/// <summary>
		/// Multi-target form: the caller's remotes array goes to RmiSend as given, so one
		/// serialized message is built once and addressed to every host in it.
		/// </summary>
		public bool Req_SetPassiveSkills(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<int> IDs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_SetPassiveSkills;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, IDs);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_SetPassiveSkills);
		}

		/// <summary>
		/// Carries no arguments. The message holds only the RmiID, so the id by itself tells the
		/// receiver which request this is.
		/// </summary>
		public bool Req_ResetPassiveSkills(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_ResetPassiveSkills;
			__msg.Write(__rmiID);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_ResetPassiveSkills);
		}

		/// <summary>
		/// Same id-only message as the single-host form, addressed to every entry of remotes.
		/// </summary>
		public bool Req_ResetPassiveSkills(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_ResetPassiveSkills;
			__msg.Write(__rmiID);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_ResetPassiveSkills);
		}

		/// <summary>
		/// The single int goes through Nettention.Proud.Marshaler, not Shared.Marshaler. For
		/// example, ID = 5 yields a message of the RmiID followed by the int 5.
		/// </summary>
		public bool Req_PassiveSkillLevelUp(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int ID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_PassiveSkillLevelUp;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, ID);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_PassiveSkillLevelUp);
		}

		/// <summary>
		/// Identical layout to the single-host overload: the id, then ID as one int.
		/// </summary>
		public bool Req_PassiveSkillLevelUp(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int ID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_PassiveSkillLevelUp;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, ID);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_PassiveSkillLevelUp);
		}

		/// <summary>
		/// Payload after the id is the single int point, written with the Proud marshaler. The
		/// value is passed on exactly as given, with no range check on this side.
		/// </summary>
		public bool Req_PurchasePassiveSkillPoint(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int point)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_PurchasePassiveSkillPoint;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, point);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_PurchasePassiveSkillPoint);
		}

		/// <summary>
		/// Same one-int layout, sent to every host in remotes.
		/// </summary>
		public bool Req_PurchasePassiveSkillPoint(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int point)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_PurchasePassiveSkillPoint;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, point);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_PurchasePassiveSkillPoint);
		}

		/// <summary>
		/// Writes itemPParamID as one int after the id. Req_UseItem_QuickSlot further down has the
		/// same one-int shape but is told apart only by its different RmiID.
		/// </summary>
		public bool Req_UseItem_MagicStone(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int itemPParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_UseItem_MagicStone;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemPParamID);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_UseItem_MagicStone);
		}

		/// <summary>
		/// Multi-host form of the same one-int message.
		/// </summary>
		public bool Req_UseItem_MagicStone(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int itemPParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_UseItem_MagicStone;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemPParamID);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_UseItem_MagicStone);
		}

		/// <summary>
		/// Payload is the flightRoute int alone. Send_CityFlightFinished writes the same int first,
		/// followed by a position.
		/// </summary>
		public bool Req_CityFlightStart(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int flightRoute)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_CityFlightStart;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, flightRoute);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_CityFlightStart);
		}

		/// <summary>
		/// Same single-int layout, addressed to the remotes array.
		/// </summary>
		public bool Req_CityFlightStart(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int flightRoute)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_CityFlightStart;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, flightRoute);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_CityFlightStart);
		}

		/// <summary>
		/// Two fields follow the id: flightRoute through the Proud marshaler, then position through
		/// Shared.Marshaler. The reader must take the int before the Vector3, and swapping the two
		/// writes would misalign everything after the id.
		/// </summary>
		public bool Send_CityFlightFinished(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int flightRoute, UnityEngine.Vector3 position)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Send_CityFlightFinished;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, flightRoute);
			Shared.Marshaler.Write(__msg, position);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Send_CityFlightFinished);
		}

		/// <summary>
		/// Same int-then-Vector3 order as the single-host overload. A change to either field must
		/// be made in both overloads and on the reading side.
		/// </summary>
		public bool Send_CityFlightFinished(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int flightRoute, UnityEngine.Vector3 position)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Send_CityFlightFinished;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, flightRoute);
			Shared.Marshaler.Write(__msg, position);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Send_CityFlightFinished);
		}

		/// <summary>
		/// Sends the tabIndexs list as one Shared-marshaled List&lt;int&gt; after the id. Several
		/// indices travel in a single message rather than one call per tab.
		/// </summary>
		public bool Req_GetShopGoodsList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<int> tabIndexs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_GetShopGoodsList;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, tabIndexs);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_GetShopGoodsList);
		}

		/// <summary>
		/// Same list payload, one message to every host in remotes.
		/// </summary>
		public bool Req_GetShopGoodsList(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<int> tabIndexs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_GetShopGoodsList;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, tabIndexs);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_GetShopGoodsList);
		}

		/// <summary>
		/// Field order after the id is shopGoods, written with Shared.Marshaler, then shopGroup,
		/// written as an int with the Proud marshaler. Both overloads keep this order, and the
		/// reader must mirror it.
		/// </summary>
		public bool Req_PurchasShopGoods(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , Shared.ShopGoods shopGoods, int shopGroup)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_PurchasShopGoods;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, shopGoods);
			Nettention.Proud.Marshaler.Write(__msg, shopGroup);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_PurchasShopGoods);
		}

		/// <summary>
		/// Multi-host form with the same shopGoods-then-shopGroup order.
		/// </summary>
		public bool Req_PurchasShopGoods(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , Shared.ShopGoods shopGoods, int shopGroup)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_PurchasShopGoods;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, shopGoods);
			Nettention.Proud.Marshaler.Write(__msg, shopGroup);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_PurchasShopGoods);
		}

		/// <summary>
		/// Carries only shopGoods, with no shopGroup int, so its layout differs from
		/// Req_PurchasShopGoods. Its distinct RmiID is what lets the receiver tell the two apart.
		/// </summary>
		public bool Req_PurchasShopGoods_Cash(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , Shared.ShopGoods shopGoods)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_PurchasShopGoods_Cash;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, shopGoods);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_PurchasShopGoods_Cash);
		}

		/// <summary>
		/// Same single-field layout, addressed to the remotes array.
		/// </summary>
		public bool Req_PurchasShopGoods_Cash(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , Shared.ShopGoods shopGoods)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_PurchasShopGoods_Cash;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, shopGoods);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_PurchasShopGoods_Cash);
		}

		/// <summary>
		/// The indexs list is written with Shared.Marshaler, the same way as in
		/// Req_GetShopGoodsListByIndex. Only the RmiID separates the two messages on the wire.
		/// </summary>
		public bool Req_GetShopMissionList(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<int> indexs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_GetShopMissionList;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, indexs);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_GetShopMissionList);
		}

		/// <summary>
		/// Multi-host form of the same list message.
		/// </summary>
		public bool Req_GetShopMissionList(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<int> indexs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_GetShopMissionList;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, indexs);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_GetShopMissionList);
		}

		/// <summary>
		/// No arguments: the RmiID alone makes up the message.
		/// </summary>
		public bool Req_ShopMissionAttend(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_ShopMissionAttend;
			__msg.Write(__rmiID);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_ShopMissionAttend);
		}

		/// <summary>
		/// Id-only message sent to every host in remotes.
		/// </summary>
		public bool Req_ShopMissionAttend(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_ShopMissionAttend;
			__msg.Write(__rmiID);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_ShopMissionAttend);
		}

		/// <summary>
		/// Its wire shape matches Req_GetShopGoodsList and Req_GetShopMissionList: an id followed
		/// by one List&lt;int&gt;. Keeping the Common ids distinct is therefore the only way the
		/// receiver separates them.
		/// </summary>
		public bool Req_GetShopGoodsListByIndex(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<int> indexs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_GetShopGoodsListByIndex;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, indexs);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_GetShopGoodsListByIndex);
		}

		/// <summary>
		/// Same list payload for each host in remotes.
		/// </summary>
		public bool Req_GetShopGoodsListByIndex(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<int> indexs)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_GetShopGoodsListByIndex;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, indexs);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_GetShopGoodsListByIndex);
		}

		/// <summary>
		/// The Shared.Occupy_Role value goes through Shared.Marshaler rather than the Proud one, so
		/// its encoding is whatever Shared defines for that type.
		/// </summary>
		public bool Req_Occupy_Role_Select(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , Shared.Occupy_Role nSelectRoleID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Occupy_Role_Select;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, nSelectRoleID);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_Occupy_Role_Select);
		}

		/// <summary>
		/// Multi-host form with the same single Occupy_Role field.
		/// </summary>
		public bool Req_Occupy_Role_Select(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , Shared.Occupy_Role nSelectRoleID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Occupy_Role_Select;
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg, nSelectRoleID);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_Occupy_Role_Select);
		}

		/// <summary>
		/// changeHIDX is written as a long. The reader must therefore take a 64-bit value here, not
		/// the int that most calls in this class carry.
		/// </summary>
		public bool Req_Occupy_Leader_Change(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , long changeHIDX)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Occupy_Leader_Change;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, changeHIDX);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_Occupy_Leader_Change);
		}

		/// <summary>
		/// Same single-long layout, sent to the remotes array.
		/// </summary>
		public bool Req_Occupy_Leader_Change(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , long changeHIDX)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Occupy_Leader_Change;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, changeHIDX);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_Occupy_Leader_Change);
		}

		/// <summary>
		/// Id-only message with no arguments.
		/// </summary>
		public bool Req_Occupy_Leader_Require(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Occupy_Leader_Require;
			__msg.Write(__rmiID);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_Occupy_Leader_Require);
		}

		/// <summary>
		/// Id-only message, multi-host form.
		/// </summary>
		public bool Req_Occupy_Leader_Require(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Occupy_Leader_Require;
			__msg.Write(__rmiID);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_Occupy_Leader_Require);
		}

		/// <summary>
		/// Two fields follow the id: newLeaderHIDX as a long, then bAnswer as a bool, both through
		/// the Proud marshaler. The reader must take the long first.
		/// </summary>
		public bool Req_Occupy_Leader_Require_Ans(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , long newLeaderHIDX, bool bAnswer)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Occupy_Leader_Require_Ans;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, newLeaderHIDX);
			Nettention.Proud.Marshaler.Write(__msg, bAnswer);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_Occupy_Leader_Require_Ans);
		}

		/// <summary>
		/// Same long-then-bool order as the single-host overload.
		/// </summary>
		public bool Req_Occupy_Leader_Require_Ans(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , long newLeaderHIDX, bool bAnswer)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Occupy_Leader_Require_Ans;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, newLeaderHIDX);
			Nettention.Proud.Marshaler.Write(__msg, bAnswer);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_Occupy_Leader_Require_Ans);
		}

		/// <summary>
		/// Three fields in order: nGimmickIdx and nObj as ints through the Proud marshaler, then
		/// nOrder through Shared.Marshaler. For example, (3, 7, order) puts the id, then 3, then 7,
		/// then order.
		/// </summary>
		public bool Req_Occupy_Order(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int nGimmickIdx, int nObj, Shared.Occupy_Order nOrder)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Occupy_Order;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, nGimmickIdx);
			Nettention.Proud.Marshaler.Write(__msg, nObj);
			Shared.Marshaler.Write(__msg, nOrder);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_Occupy_Order);
		}

		/// <summary>
		/// Same three-field order, addressed to every host in remotes.
		/// </summary>
		public bool Req_Occupy_Order(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int nGimmickIdx, int nObj, Shared.Occupy_Order nOrder)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Occupy_Order;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, nGimmickIdx);
			Nettention.Proud.Marshaler.Write(__msg, nObj);
			Shared.Marshaler.Write(__msg, nOrder);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_Occupy_Order);
		}

		/// <summary>
		/// Five fields follow the id: nGimmickIdx, nTargetPParamID, eAction through
		/// Shared.Marshaler, then fX and fZ as separate floats. Only two coordinates are sent here,
		/// whereas Req_Occupy_BombAttack sends a full Vector3.
		/// </summary>
		public bool Req_Obj_Handling_Action(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int nGimmickIdx, int nTargetPParamID, Shared.Obj_Handing_Action eAction, float fX, float fZ)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Obj_Handling_Action;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, nGimmickIdx);
			Nettention.Proud.Marshaler.Write(__msg, nTargetPParamID);
			Shared.Marshaler.Write(__msg, eAction);
			Nettention.Proud.Marshaler.Write(__msg, fX);
			Nettention.Proud.Marshaler.Write(__msg, fZ);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_Obj_Handling_Action);
		}

		/// <summary>
		/// Multi-host form. The five writes must stay in the same order as in the single-host
		/// overload.
		/// </summary>
		public bool Req_Obj_Handling_Action(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int nGimmickIdx, int nTargetPParamID, Shared.Obj_Handing_Action eAction, float fX, float fZ)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Obj_Handling_Action;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, nGimmickIdx);
			Nettention.Proud.Marshaler.Write(__msg, nTargetPParamID);
			Shared.Marshaler.Write(__msg, eAction);
			Nettention.Proud.Marshaler.Write(__msg, fX);
			Nettention.Proud.Marshaler.Write(__msg, fZ);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_Obj_Handling_Action);
		}

		/// <summary>
		/// Payload is objIdx alone, written as one int after the id.
		/// </summary>
		public bool Req_Occupy_PlayPoint(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int objIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Occupy_PlayPoint;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, objIdx);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_Occupy_PlayPoint);
		}

		/// <summary>
		/// Same single-int message for the remotes array.
		/// </summary>
		public bool Req_Occupy_PlayPoint(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int objIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Occupy_PlayPoint;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, objIdx);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_Occupy_PlayPoint);
		}

		/// <summary>
		/// The two ints nGimmickIdx and nTargetPParamID come first, then position through
		/// Shared.Marshaler. This is the same leading pair as Req_Obj_Handling_Action, but followed
		/// by a Vector3 instead of an action and two floats.
		/// </summary>
		public bool Req_Occupy_BombAttack(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int nGimmickIdx, int nTargetPParamID, UnityEngine.Vector3 position)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Occupy_BombAttack;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, nGimmickIdx);
			Nettention.Proud.Marshaler.Write(__msg, nTargetPParamID);
			Shared.Marshaler.Write(__msg, position);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_Occupy_BombAttack);
		}

		/// <summary>
		/// Same int, int, Vector3 order as the single-host overload.
		/// </summary>
		public bool Req_Occupy_BombAttack(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int nGimmickIdx, int nTargetPParamID, UnityEngine.Vector3 position)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_Occupy_BombAttack;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, nGimmickIdx);
			Nettention.Proud.Marshaler.Write(__msg, nTargetPParamID);
			Shared.Marshaler.Write(__msg, position);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_Occupy_BombAttack);
		}

		/// <summary>
		/// No arguments: the message holds only the RmiID.
		/// </summary>
		public bool Req_OpenedEvents(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_OpenedEvents;
			__msg.Write(__rmiID);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_OpenedEvents);
		}

		/// <summary>
		/// Id-only message, multi-host form.
		/// </summary>
		public bool Req_OpenedEvents(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_OpenedEvents;
			__msg.Write(__rmiID);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_OpenedEvents);
		}

		/// <summary>
		/// One int, itemPParamID, after the id. It has the same layout as Req_UseItem_MagicStone
		/// and is distinguished only by its RmiID.
		/// </summary>
		public bool Req_UseItem_QuickSlot(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int itemPParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_UseItem_QuickSlot;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemPParamID);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_UseItem_QuickSlot);
		}

		/// <summary>
		/// Same single-int layout, sent to every host in remotes.
		/// </summary>
		public bool Req_UseItem_QuickSlot(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int itemPParamID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_UseItem_QuickSlot;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, itemPParamID);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_UseItem_QuickSlot);
		}

		/// <summary>
		/// zonePParamID is written as an int first, then moveZoneType through Shared.Marshaler. The
		/// reader must take the int before the MoveZoneType value.
		/// </summary>
		public bool Req_MoveZone(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext , int zonePParamID, Shared.MoveZoneType moveZoneType)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_MoveZone;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Shared.Marshaler.Write(__msg, moveZoneType);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Req_MoveZone);
		}

		/// <summary>
		/// Same int-then-MoveZoneType order, addressed to the remotes array.
		/// </summary>
		public bool Req_MoveZone(Nettention.Proud.HostID[] remotes,Nettention.Proud.RmiContext rmiContext , int zonePParamID, Shared.MoveZoneType moveZoneType)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Req_MoveZone;
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg, zonePParamID);
			Shared.Marshaler.Write(__msg, moveZoneType);

			return RmiSend(remotes,rmiContext,__msg,"",Common.Req_MoveZone);
		}

		/// <summary>
		/// Id-only message with no arguments. Unlike the other calls in this class, it has only a
		/// single-host overload.
		/// </summary>
		public bool Send_ZoneLoadingStart(Nettention.Proud.HostID remote,Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = Common.Send_ZoneLoadingStart;
			__msg.Write(__rmiID);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext,__msg,"",Common.Send_ZoneLoadingStart);
		}


	}
}
