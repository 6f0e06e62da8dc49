/*
 * Builds and sends network messages for role payment info, cash shop purchases, chat state,
 * coupons, quests, zone entry and exit, sector visibility of heroes and monsters, and hero skill
 * results. Each send method creates a new message, copies the simple-packet flag from core, and
 * writes the message's RmiID from the nested RmiIDs table. It then writes the arguments in
 * parameter order and hands the message to RmiSend, returning its bool. Nearly every message has a
 * pair of overloads: one for a single host, which it wraps in a one-element array, and one for an
 * array of hosts, with the same payload. The only shared state is core and the constant ID table,
 * and the methods keep nothing between calls, so no call order is required.
 */
namespace GameS2C
{
    public partial class Proxy : Nettention.Proud.RmiProxy
    {
        /// <summary>
        /// Maps each message to the numeric RmiID written as the first field of its payload. That
        /// number is the only tag the payload carries, so a reader can tell messages apart only by
        /// it. Renaming a constant or method leaves the bytes unchanged, but changing or reusing a
        /// value changes which message the bytes announce.
        /// </summary>
        private static class RmiIDs
        {
            /// <summary>
            /// IDs run consecutively from 27001 to 27024, one per message. A new message needs a
            /// value that no other entry uses, because two messages sharing an ID would write
            /// identical headers and a reader could not tell them apart.
            /// </summary>
            public const Nettention.Proud.RmiID Res_CH_PayRoleInfo = (Nettention.Proud.RmiID)27001;
            public const Nettention.Proud.RmiID Send_PC_PurchaseShopGoods_Cash = (Nettention.Proud.RmiID)27002;
            public const Nettention.Proud.RmiID Send_CH_ChatState = (Nettention.Proud.RmiID)27003;
            public const Nettention.Proud.RmiID Res_CH_Use_Item_Coupon = (Nettention.Proud.RmiID)27004;
            public const Nettention.Proud.RmiID Res_CH_EventCouponInfo = (Nettention.Proud.RmiID)27005;
            /// <summary>
            /// Example: Res_QuestList is 27001 + 5 = 27006, the sixth entry. Both of its overloads
            /// write this value before the quest list.
            /// </summary>
            public const Nettention.Proud.RmiID Res_QuestList = (Nettention.Proud.RmiID)27006;
            public const Nettention.Proud.RmiID Res_QuestStart = (Nettention.Proud.RmiID)27007;
            public const Nettention.Proud.RmiID Res_QuestComplete = (Nettention.Proud.RmiID)27008;
            public const Nettention.Proud.RmiID Res_QuestGiveUp = (Nettention.Proud.RmiID)27009;
            public const Nettention.Proud.RmiID Send_QuestList = (Nettention.Proud.RmiID)27010;
            public const Nettention.Proud.RmiID Res_QuestMoveZone = (Nettention.Proud.RmiID)27011;
            public const Nettention.Proud.RmiID Res_QuestReturnZone = (Nettention.Proud.RmiID)27012;
            public const Nettention.Proud.RmiID Res_Gimmick = (Nettention.Proud.RmiID)27013;
            public const Nettention.Proud.RmiID Res_QuestNPCTalk = (Nettention.Proud.RmiID)27014;
            public const Nettention.Proud.RmiID Res_QuestTutorial = (Nettention.Proud.RmiID)27015;
            public const Nettention.Proud.RmiID Res_EnterGame = (Nettention.Proud.RmiID)27016;
            public const Nettention.Proud.RmiID Res_LeaveZone = (Nettention.Proud.RmiID)27017;
            public const Nettention.Proud.RmiID Send_EnterSector_HeroList = (Nettention.Proud.RmiID)27018;
            public const Nettention.Proud.RmiID Send_LeaveSector_HeroList = (Nettention.Proud.RmiID)27019;
            public const Nettention.Proud.RmiID Send_Respawn_MonsterList = (Nettention.Proud.RmiID)27020;
            public const Nettention.Proud.RmiID Send_EnterSector_MonsterList = (Nettention.Proud.RmiID)27021;
            public const Nettention.Proud.RmiID Send_LeaveSector_MonsterList = (Nettention.Proud.RmiID)27022;
            public const Nettention.Proud.RmiID Send_Enter_Leave_Remain_Sector_MonsterList = (Nettention.Proud.RmiID)27023;
            /// <summary>
            /// Last of the 24 IDs. Its send method below has only a single-host form, unlike the
            /// other 23 messages, which each have an array-of-hosts overload too.
            /// </summary>
            public const Nettention.Proud.RmiID Sync_HeroSkillFinishData = (Nettention.Proud.RmiID)27024;
        }

        //Proxy send method

        public bool Res_CH_PayRoleInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.PayRoleInfoMessage message , Shared.CH_PayRoleInfo payRoleInfo )
        {
            // A fresh Message per call means nothing written by one send can carry into another,
            // and two sends running at once never share a buffer.
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            // Set before anything is written, so the whole payload, ID included, is built under
            // the mode core reports at this moment.
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_CH_PayRoleInfo;
            // The ID must come first: the fields after it carry no tags and are read by position,
            // so the ID is the only thing that says how to read the rest.
            __msg.Write(__msg_rmiID);
            // Arguments are written in parameter order, message then payRoleInfo. Swapping these
            // two writes swaps the payload layout even though the method signature stays the same.
            Shared.Marshaler.Write(__msg,message);
            Shared.Marshaler.Write(__msg,payRoleInfo);
            // Wraps the one host in a one-element array so the single-host overload goes through
            // the same RmiSend path as the array overload.
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            // Returns RmiSend's result unchanged. This method adds no checks of its own, so any
            // false comes from RmiSend.
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Same write sequence as the single-host form, but the caller's array goes straight to
        /// RmiSend, so one built message serves every listed host.
        /// </summary>
        public bool Res_CH_PayRoleInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.PayRoleInfoMessage message , Shared.CH_PayRoleInfo payRoleInfo )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_CH_PayRoleInfo;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,message);
            Shared.Marshaler.Write(__msg,payRoleInfo);
            // The caller's array itself is handed on; no copy is made here, and the same message
            // object is used for all listed hosts.
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Both errorResult and shopGoods are written whatever errorResult holds, so the goods
        /// field is in the payload even when the purchase reports an error.
        /// </summary>
        public bool Send_PC_PurchaseShopGoods_Cash(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Error_Shop errorResult , Shared.ShopGoods shopGoods )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_PC_PurchaseShopGoods_Cash;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,errorResult);
            Shared.Marshaler.Write(__msg,shopGoods);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form of the purchase result. It keeps the same field order, errorResult then
        /// shopGoods, so both overloads produce one layout.
        /// </summary>
        public bool Send_PC_PurchaseShopGoods_Cash(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Error_Shop errorResult , Shared.ShopGoods shopGoods )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_PC_PurchaseShopGoods_Cash;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,errorResult);
            Shared.Marshaler.Write(__msg,shopGoods);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Carries only the chat state value after the ID, written by Shared.Marshaler.
        /// </summary>
        public bool Send_CH_ChatState(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.ChatState chatState )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_CH_ChatState;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,chatState);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form: the same single-field chat state payload for each listed host.
        /// </summary>
        public bool Send_CH_ChatState(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.ChatState chatState )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_CH_ChatState;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,chatState);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// The coupon outcome travels as one Shared.UseCouponResult value with no other fields.
        /// </summary>
        public bool Res_CH_Use_Item_Coupon(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.UseCouponResult useCouponResult )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_CH_Use_Item_Coupon;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,useCouponResult);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form of the coupon result, with the same one-field layout.
        /// </summary>
        public bool Res_CH_Use_Item_Coupon(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.UseCouponResult useCouponResult )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_CH_Use_Item_Coupon;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,useCouponResult);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Although the parameter is named message, the only field written is a Shared.Error_Event
        /// value.
        /// </summary>
        public bool Res_CH_EventCouponInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Error_Event message )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_CH_EventCouponInfo;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,message);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form with the same single Error_Event field.
        /// </summary>
        public bool Res_CH_EventCouponInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Error_Event message )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_CH_EventCouponInfo;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,message);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// The whole questDatas list is written as one field by Shared.Marshaler, so the quests
        /// sent are exactly what the list holds at call time.
        /// </summary>
        public bool Res_QuestList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.HeroQuestData> questDatas )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,questDatas);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form: the same list payload for every listed host from one message build.
        /// </summary>
        public bool Res_QuestList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.HeroQuestData> questDatas )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,questDatas);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Layout: error, questType, questPParamID. The error goes through Shared.Marshaler and the
        /// byte and int through Nettention.Proud.Marshaler. Changing a parameter type, for example
        /// questType from byte to int, changes the bytes written and so the layout a reader must
        /// expect.
        /// </summary>
        public bool Res_QuestStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Error_Quest error , System.Byte questType , System.Int32 questPParamID )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestStart;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,error);
            // Primitive fields go through the library's own marshaler, while project types such as
            // Error_Quest go through Shared.Marshaler.
            Nettention.Proud.Marshaler.Write(__msg,questType);
            Nettention.Proud.Marshaler.Write(__msg,questPParamID);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form: it must keep the same three writes in the same order as the single-host
        /// form, and it does.
        /// </summary>
        public bool Res_QuestStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Error_Quest error , System.Byte questType , System.Int32 questPParamID )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestStart;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,error);
            Nettention.Proud.Marshaler.Write(__msg,questType);
            Nettention.Proud.Marshaler.Write(__msg,questPParamID);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Carries only the quest error code after the ID.
        /// </summary>
        public bool Res_QuestComplete(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Error_Quest error )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestComplete;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,error);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form of the quest completion result.
        /// </summary>
        public bool Res_QuestComplete(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Error_Quest error )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestComplete;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,error);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// No arguments, so the payload is just the ID. The message's meaning rests entirely on the
        /// value of RmiIDs.Res_QuestGiveUp.
        /// </summary>
        public bool Res_QuestGiveUp(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestGiveUp;
            __msg.Write(__msg_rmiID);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form of the ID-only give-up message.
        /// </summary>
        public bool Res_QuestGiveUp(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestGiveUp;
            __msg.Write(__msg_rmiID);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Two lists in a fixed order, questDatas then removes. Both are written on every call, so
        /// an update with nothing to remove still includes the removes field.
        /// </summary>
        public bool Send_QuestList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.HeroQuestData> questDatas, System.Collections.Generic.List<Shared.IntPair> removes )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_QuestList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,questDatas);
            // Written after questDatas; reversing these two writes would make a positional reader
            // take one list for the other.
            Shared.Marshaler.Write(__msg,removes);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form with the same two-list layout.
        /// </summary>
        public bool Send_QuestList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.HeroQuestData> questDatas, System.Collections.Generic.List<Shared.IntPair> removes )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_QuestList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,questDatas);
            Shared.Marshaler.Write(__msg,removes);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Layout: error_result, then mapId and pawnPointName through the library marshaler. All
        /// three are written regardless of what error_result reports.
        /// </summary>
        public bool Res_QuestMoveZone(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.ErrorResult error_result , System.Int32 mapId , System.String pawnPointName )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestMoveZone;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,error_result);
            Nettention.Proud.Marshaler.Write(__msg,mapId);
            // The string is the last field, so anything appended later must be written after it to
            // keep the earlier offsets readable in the same order.
            Nettention.Proud.Marshaler.Write(__msg,pawnPointName);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form of the zone-move result, with the same three fields.
        /// </summary>
        public bool Res_QuestMoveZone(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.ErrorResult error_result , System.Int32 mapId , System.String pawnPointName )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestMoveZone;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,error_result);
            Nettention.Proud.Marshaler.Write(__msg,mapId);
            Nettention.Proud.Marshaler.Write(__msg,pawnPointName);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// mapPParamID goes first through the library marshaler, then position and direction as two
        /// Vector3 values through Shared.Marshaler. Position and direction share a type, so
        /// swapping them at a call site still compiles but sends them swapped.
        /// </summary>
        public bool Res_QuestReturnZone(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int32 mapPParamID , UnityEngine.Vector3 position , UnityEngine.Vector3 direction )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestReturnZone;
            __msg.Write(__msg_rmiID);
            Nettention.Proud.Marshaler.Write(__msg,mapPParamID);
            // Vector3 is a Unity type, so it goes through Shared.Marshaler rather than the library
            // marshaler used for the int before it.
            Shared.Marshaler.Write(__msg,position);
            Shared.Marshaler.Write(__msg,direction);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form with the same int-then-two-vectors layout.
        /// </summary>
        public bool Res_QuestReturnZone(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Int32 mapPParamID , UnityEngine.Vector3 position , UnityEngine.Vector3 direction )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestReturnZone;
            __msg.Write(__msg_rmiID);
            Nettention.Proud.Marshaler.Write(__msg,mapPParamID);
            Shared.Marshaler.Write(__msg,position);
            Shared.Marshaler.Write(__msg,direction);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// ID-only message, like Res_QuestGiveUp, Res_QuestNPCTalk, Res_QuestTutorial and
        /// Res_LeaveZone.
        /// </summary>
        public bool Res_Gimmick(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_Gimmick;
            __msg.Write(__msg_rmiID);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form of the ID-only gimmick message.
        /// </summary>
        public bool Res_Gimmick(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_Gimmick;
            __msg.Write(__msg_rmiID);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// ID only; no data follows the header.
        /// </summary>
        public bool Res_QuestNPCTalk(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestNPCTalk;
            __msg.Write(__msg_rmiID);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form of the ID-only NPC talk message.
        /// </summary>
        public bool Res_QuestNPCTalk(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestNPCTalk;
            __msg.Write(__msg_rmiID);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// ID only; no data follows the header.
        /// </summary>
        public bool Res_QuestTutorial(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestTutorial;
            __msg.Write(__msg_rmiID);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form of the ID-only tutorial message.
        /// </summary>
        public bool Res_QuestTutorial(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_QuestTutorial;
            __msg.Write(__msg_rmiID);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Layout: error_result then unit_idx. unit_idx is written even when error_result reports a
        /// failure, so both fields are always present for this ID.
        /// </summary>
        public bool Res_EnterGame(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.ErrorResult error_result , System.Int32 unit_idx )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_EnterGame;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,error_result);
            Nettention.Proud.Marshaler.Write(__msg,unit_idx);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form of the enter-game result, with the same two fields.
        /// </summary>
        public bool Res_EnterGame(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.ErrorResult error_result , System.Int32 unit_idx )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_EnterGame;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,error_result);
            Nettention.Proud.Marshaler.Write(__msg,unit_idx);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// ID only; no data follows the header.
        /// </summary>
        public bool Res_LeaveZone(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_LeaveZone;
            __msg.Write(__msg_rmiID);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form of the ID-only leave-zone message.
        /// </summary>
        public bool Res_LeaveZone(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Res_LeaveZone;
            __msg.Write(__msg_rmiID);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Sends a list of Shared.ZoneHeroData. The leave counterpart uses a different element
        /// type, HeroLeaveSectorData, so the two lists cannot be swapped at a call site.
        /// </summary>
        public bool Send_EnterSector_HeroList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ZoneHeroData> hero_datas )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_EnterSector_HeroList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,hero_datas);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form: one hero list message built once for all listed hosts.
        /// </summary>
        public bool Send_EnterSector_HeroList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ZoneHeroData> hero_datas )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_EnterSector_HeroList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,hero_datas);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Carries HeroLeaveSectorData records rather than the ZoneHeroData used when heroes enter.
        /// </summary>
        public bool Send_LeaveSector_HeroList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.HeroLeaveSectorData> hero_datas )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_LeaveSector_HeroList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,hero_datas);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form of the hero leave list.
        /// </summary>
        public bool Send_LeaveSector_HeroList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.HeroLeaveSectorData> hero_datas )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_LeaveSector_HeroList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,hero_datas);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Uses the same element type, MonsterSpawnData, as Send_EnterSector_MonsterList. Only the
        /// ID, 27020 against 27021, tells the two payloads apart.
        /// </summary>
        public bool Send_Respawn_MonsterList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.MonsterSpawnData> monster_datas )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_Respawn_MonsterList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,monster_datas);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form of the respawn list.
        /// </summary>
        public bool Send_Respawn_MonsterList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.MonsterSpawnData> monster_datas )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_Respawn_MonsterList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,monster_datas);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Same element type as the respawn list; the header ID is the only difference in the
        /// bytes.
        /// </summary>
        public bool Send_EnterSector_MonsterList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.MonsterSpawnData> add_monster_datas )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_EnterSector_MonsterList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,add_monster_datas);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form of the monster enter list.
        /// </summary>
        public bool Send_EnterSector_MonsterList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.MonsterSpawnData> add_monster_datas )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_EnterSector_MonsterList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,add_monster_datas);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Unlike the enter and respawn lists, this one carries plain Int32 values rather than
        /// MonsterSpawnData records.
        /// </summary>
        public bool Send_LeaveSector_MonsterList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<System.Int32> monster_datas )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_LeaveSector_MonsterList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,monster_datas);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form of the monster leave list of Int32 values.
        /// </summary>
        public bool Send_LeaveSector_MonsterList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<System.Int32> monster_datas )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_LeaveSector_MonsterList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,monster_datas);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Three lists in one message, written as add_datas, leave_datas, remain_datas. add_datas
        /// holds MonsterSpawnData and the other two hold Int32 values. Because leave_datas and
        /// remain_datas share a type, passing them in swapped order compiles but sends them
        /// swapped. Example: 2 add records, 1 leave value and 3 remain values become three
        /// consecutive list fields in that order.
        /// </summary>
        public bool Send_Enter_Leave_Remain_Sector_MonsterList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.MonsterSpawnData> add_datas, System.Collections.Generic.List<System.Int32> leave_datas, System.Collections.Generic.List<System.Int32> remain_datas )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_Enter_Leave_Remain_Sector_MonsterList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,add_datas);
            Shared.Marshaler.Write(__msg,leave_datas);
            // Last of the three lists; a reader must take the add and leave lists before reaching
            // this one.
            Shared.Marshaler.Write(__msg,remain_datas);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }
        /// <summary>
        /// Array form: one message carrying all three lists for every listed host.
        /// </summary>
        public bool Send_Enter_Leave_Remain_Sector_MonsterList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.MonsterSpawnData> add_datas, System.Collections.Generic.List<System.Int32> leave_datas, System.Collections.Generic.List<System.Int32> remain_datas )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Send_Enter_Leave_Remain_Sector_MonsterList;
            __msg.Write(__msg_rmiID);
            Shared.Marshaler.Write(__msg,add_datas);
            Shared.Marshaler.Write(__msg,leave_datas);
            Shared.Marshaler.Write(__msg,remain_datas);
            return RmiSend(remotes,rmiContext,__msg,"",__msg_rmiID);
        }

        /// <summary>
        /// Layout: HIDX as Int64, unit_idx as Int32, then skill_finish_data through
        /// Shared.Marshaler. There is only a single-host form, so reaching several hosts takes one
        /// call per host, and each call builds its own message.
        /// </summary>
        public bool Sync_HeroSkillFinishData(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int64 HIDX, System.Int32 unit_idx, Shared.HeroSkillFinishData skill_finish_data )
        {
            Nettention.Proud.Message __msg=new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __msg_rmiID=RmiIDs.Sync_HeroSkillFinishData;
            __msg.Write(__msg_rmiID);
            // HIDX and unit_idx have different integer types, so changing either parameter's type
            // changes the layout the skill-finish data follows.
            Nettention.Proud.Marshaler.Write(__msg,HIDX);
            Nettention.Proud.Marshaler.Write(__msg,unit_idx);
            Shared.Marshaler.Write(__msg,skill_finish_data);
            Nettention.Proud.HostID[] __msg_to = new Nettention.Proud.HostID[1] {remote};
            // The single host is wrapped like the other single-host sends, and RmiSend's bool is
            // returned as is.
            return RmiSend(__msg_to,rmiContext,__msg,"",__msg_rmiID);
        }

    }
}
