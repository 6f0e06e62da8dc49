/*
 * Turns server-side calls into outgoing remote-procedure messages for one host or a group of
 * hosts, covering an outlaw field, an outlaw shop, quick quest clearing, exchange history and a
 * talisman storage. Every method builds a fresh Nettention.Proud.Message, stamps it with a numeric
 * RmiID, appends its arguments in declaration order, and passes it to RmiSend from the RmiProxy
 * base class, returning that call's bool unchanged. The IDs run consecutively from 27559 to 27579,
 * one per message name, and the order of the writes is the wire layout the receiving side must
 * read back. Apart from the first and last messages, each comes as a pair: a single-host overload
 * that wraps its HostID in a one-element array, and a group overload that sends straight to the
 * array it is given. No state is kept between calls beyond the base class's core object.
 */
namespace GameS2C
{
    public partial class Proxy : Nettention.Proud.RmiProxy
    {
        /// <summary>
        /// Sends a list of Shared.ExtraExchangeHistory entries under ID 27559. Only the group
        /// overload exists for this message, so a caller with a single recipient must pass it as a
        /// one-element HostID array.
        /// </summary>
        public bool Res_ExtraExchangePurchaseInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.ExtraExchangeHistory> datas)
        {
            // Each call gets a new message, so calls stay independent and nothing from an earlier
            // send is reused or appended to.
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            // Copies the core's current simple-packet setting onto this message on every call, so
            // a change to that setting affects later sends without any change to these methods.
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            // The ID is written first so the receiver can pick a handler before it reads any
            // arguments. The same literal is also passed to RmiSend below, and both must stay
            // equal if the ID is ever changed.
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27559;
            __msg.Write(__id);
            // Game-specific types and their lists go through Shared.Marshaler, while bools and
            // integer primitives in this file go through Nettention.Proud.Marshaler. How a null or
            // empty list is encoded is decided inside Shared.Marshaler.
            Shared.Marshaler.Write(__msg,datas);
            // The bool from RmiSend is returned as it is, with no retry or logging here.
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27559);
        }
        /// <summary>
        /// Replies to a quick quest clear with an Error_Quest code followed by updated quest data
        /// and item data, written in that order under ID 27560.
        /// </summary>
        public bool Res_QuickClearQuest(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Quest error, System.Collections.Generic.List<Shared.HeroQuestData> questDatas, System.Collections.Generic.List<Shared.ItemData> datas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27560;
            __msg.Write(__id);
            // The error code comes first, and both lists are written after it whatever its value,
            // so the message has the same layout for every error value.
            Shared.Marshaler.Write(__msg,error);
            Shared.Marshaler.Write(__msg,questDatas);
            Shared.Marshaler.Write(__msg,datas);
            // The single-host form builds a one-element recipient array, so remote 7 becomes [7]
            // and both overloads reach the same RmiSend path. The rest of the body repeats the
            // group overload line for line, so any payload change must be made in both.
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27560);
        }
        /// <summary>
        /// This group overload shares ID 27560 and one reader with the single-host form, so it must
        /// write exactly the same fields in the same order.
        /// </summary>
        public bool Res_QuickClearQuest(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Quest error, System.Collections.Generic.List<Shared.HeroQuestData> questDatas, System.Collections.Generic.List<Shared.ItemData> datas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27560;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,error);
            Shared.Marshaler.Write(__msg,questDatas);
            Shared.Marshaler.Write(__msg,datas);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27560);
        }
        /// <summary>
        /// Sends a list of Shared.OutlawFieldExchangeItem under ID 27561. No status code goes with
        /// it; the list is the whole payload.
        /// </summary>
        public bool Res_OutlawField_Latest_Exchange_Point(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.OutlawFieldExchangeItem> datas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27561;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,datas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27561);
        }
        public bool Res_OutlawField_Latest_Exchange_Point(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.OutlawFieldExchangeItem> datas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27561;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,datas);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27561);
        }
        /// <summary>
        /// Carries a day flag and an unsigned count of seconds under ID 27562. Because the count is
        /// a uint, a caller holding a negative int must cast it, and in an unchecked context -1
        /// becomes 4294967295.
        /// </summary>
        public bool Res_OutlawField_Time(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool isDay, uint remainChangeTimeSec)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27562;
            __msg.Write(__id);
            // isDay is written before remainChangeTimeSec. Swapping these two lines would shift
            // the bytes the receiver reads for each field.
            Nettention.Proud.Marshaler.Write(__msg,isDay);
            Nettention.Proud.Marshaler.Write(__msg,remainChangeTimeSec);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27562);
        }
        public bool Res_OutlawField_Time(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool isDay, uint remainChangeTimeSec)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27562;
            __msg.Write(__id);
            Nettention.Proud.Marshaler.Write(__msg,isDay);
            Nettention.Proud.Marshaler.Write(__msg,remainChangeTimeSec);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27562);
        }
        /// <summary>
        /// Carries the same two fields as Res_OutlawField_Time, but under ID 27563, so the receiver
        /// can tell the two messages apart only by the ID and not by the payload.
        /// </summary>
        public bool Send_OutlawField_Time(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, bool isDay, uint remainChangeTimeSec)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            // The two literals inside this method must match each other. They are deliberately
            // different from the Res_ variant's 27562.
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27563;
            __msg.Write(__id);
            Nettention.Proud.Marshaler.Write(__msg,isDay);
            Nettention.Proud.Marshaler.Write(__msg,remainChangeTimeSec);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27563);
        }
        public bool Send_OutlawField_Time(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, bool isDay, uint remainChangeTimeSec)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27563;
            __msg.Write(__id);
            Nettention.Proud.Marshaler.Write(__msg,isDay);
            Nettention.Proud.Marshaler.Write(__msg,remainChangeTimeSec);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27563);
        }
        /// <summary>
        /// Sends an Outlaw_Message value followed by an unsigned seconds count under ID 27564.
        /// </summary>
        public bool Res_OutlawField_StayRemainTime(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Outlaw_Message messageType, uint remainTimeSec)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27564;
            __msg.Write(__id);
            // The enum goes through Shared.Marshaler and the uint through
            // Nettention.Proud.Marshaler. Because the two fields are encoded by different
            // marshalers, the receiver must mirror both choices.
            Shared.Marshaler.Write(__msg,messageType);
            Nettention.Proud.Marshaler.Write(__msg,remainTimeSec);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27564);
        }
        public bool Res_OutlawField_StayRemainTime(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Outlaw_Message messageType, uint remainTimeSec)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27564;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,messageType);
            Nettention.Proud.Marshaler.Write(__msg,remainTimeSec);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27564);
        }
        /// <summary>
        /// Unlike the Res_ variant at ID 27564, this message under ID 27565 holds only the seconds
        /// count and no message type, so its payload is one field shorter.
        /// </summary>
        public bool Send_OutlawField_StayRemainTime(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, uint remainTimeSec)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27565;
            __msg.Write(__id);
            Nettention.Proud.Marshaler.Write(__msg,remainTimeSec);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27565);
        }
        public bool Send_OutlawField_StayRemainTime(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, uint remainTimeSec)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27565;
            __msg.Write(__id);
            Nettention.Proud.Marshaler.Write(__msg,remainTimeSec);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27565);
        }
        /// <summary>
        /// Sends a single signed int zone parameter under ID 27566. The parameter name is part of
        /// the public signature, so renaming it breaks callers that use named arguments.
        /// </summary>
        public bool Send_OutlawField_LeaveZone(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int zonepparamID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27566;
            __msg.Write(__id);
            // This one int is the whole payload, so the message is just the ID followed by this
            // value.
            Nettention.Proud.Marshaler.Write(__msg,zonepparamID);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27566);
        }
        public bool Send_OutlawField_LeaveZone(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int zonepparamID)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27566;
            __msg.Write(__id);
            Nettention.Proud.Marshaler.Write(__msg,zonepparamID);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27566);
        }
        /// <summary>
        /// Sends the current outlaw point total as a uint under ID 27567.
        /// </summary>
        public bool Res_OutlawField_OutlawPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, uint outlawPoint)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27567;
            __msg.Write(__id);
            Nettention.Proud.Marshaler.Write(__msg,outlawPoint);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27567);
        }
        public bool Res_OutlawField_OutlawPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, uint outlawPoint)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27567;
            __msg.Write(__id);
            Nettention.Proud.Marshaler.Write(__msg,outlawPoint);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27567);
        }
        /// <summary>
        /// Sends the total plus a signed change under ID 27568. The change is an int so it can be
        /// negative, for example a total of 120 with a change of -30, while the total itself stays
        /// unsigned.
        /// </summary>
        public bool Send_OutlawField_OutlawPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, uint outlawPoint, int changedPoint)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27568;
            __msg.Write(__id);
            Nettention.Proud.Marshaler.Write(__msg,outlawPoint);
            // changedPoint is written after outlawPoint, so the receiver reads the uint first and
            // the int second.
            Nettention.Proud.Marshaler.Write(__msg,changedPoint);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27568);
        }
        public bool Send_OutlawField_OutlawPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, uint outlawPoint, int changedPoint)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27568;
            __msg.Write(__id);
            Nettention.Proud.Marshaler.Write(__msg,outlawPoint);
            Nettention.Proud.Marshaler.Write(__msg,changedPoint);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27568);
        }
        /// <summary>
        /// Sends an Outlaw_Message type plus one int Value under ID 27569. Value is written as
        /// given and is not checked against the message type here.
        /// </summary>
        public bool Send_Outlaw_Message(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Outlaw_Message messageType, int Value)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27569;
            __msg.Write(__id);
            // messageType goes through Shared.Marshaler like the other enums in this file, and
            // Value then goes through the Proud marshaler.
            Shared.Marshaler.Write(__msg,messageType);
            Nettention.Proud.Marshaler.Write(__msg,Value);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27569);
        }
        public bool Send_Outlaw_Message(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Outlaw_Message messageType, int Value)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27569;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,messageType);
            Nettention.Proud.Marshaler.Write(__msg,Value);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27569);
        }
        /// <summary>
        /// Replies with an Error_Shop result and the outlaw shop's goods list under ID 27570. The
        /// list is written after the result whatever the result's value.
        /// </summary>
        public bool Res_GetShopGoodsListOutlaw(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Shop errorResult, System.Collections.Generic.List<Shared.ShopGoods> shopGoodsList)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27570;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,errorResult);
            Shared.Marshaler.Write(__msg,shopGoodsList);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27570);
        }
        public bool Res_GetShopGoodsListOutlaw(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Shop errorResult, System.Collections.Generic.List<Shared.ShopGoods> shopGoodsList)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27570;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,errorResult);
            Shared.Marshaler.Write(__msg,shopGoodsList);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27570);
        }
        /// <summary>
        /// Replies to a purchase under ID 27571 with an Error_Shop result, a toMail flag and one
        /// ShopGoods entry.
        /// </summary>
        public bool Res_PurchasShopGoodsOutlaw(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.Error_Shop errorResult, bool toMail, Shared.ShopGoods shopGoods)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27571;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,errorResult);
            // toMail sits between the result and the goods entry, so inserting or moving a field
            // here changes where the receiver finds shopGoods.
            Nettention.Proud.Marshaler.Write(__msg,toMail);
            // A single ShopGoods, not a list, goes through Shared.Marshaler here. How a null value
            // is handled is left to that marshaler.
            Shared.Marshaler.Write(__msg,shopGoods);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27571);
        }
        public bool Res_PurchasShopGoodsOutlaw(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.Error_Shop errorResult, bool toMail, Shared.ShopGoods shopGoods)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27571;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,errorResult);
            Nettention.Proud.Marshaler.Write(__msg,toMail);
            Shared.Marshaler.Write(__msg,shopGoods);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27571);
        }
        /// <summary>
        /// Sends point-exchanged item info as a list of OutlawFieldPointExchangeItemInfo under ID
        /// 27572.
        /// </summary>
        public bool Res_OutlawField_Point_Exchanged_Item_Info(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.OutlawFieldPointExchangeItemInfo> datas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27572;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,datas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27572);
        }
        public bool Res_OutlawField_Point_Exchanged_Item_Info(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, System.Collections.Generic.List<Shared.OutlawFieldPointExchangeItemInfo> datas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27572;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,datas);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27572);
        }
        /// <summary>
        /// Sends the talisman storage state under ID 27573: a TalismanMessage code, the equipped
        /// list, the inventory list, and then two short sizes.
        /// </summary>
        public bool Res_TalismanListInStorage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.TalismanMessage message, System.Collections.Generic.List<Shared.TalismanData> equipTalismandatas, System.Collections.Generic.List<Shared.TalismanData> invenTalismandatas, short equipInvenSize, short invenSize)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27573;
            // Writes the ID. In every talisman reply in this file, the TalismanMessage code comes
            // right after it, so a reader can check the code before parsing any lists.
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,message);
            Shared.Marshaler.Write(__msg,equipTalismandatas);
            Shared.Marshaler.Write(__msg,invenTalismandatas);
            // The two sizes are short and are written after both lists, equipped size first. A
            // caller holding int sizes must cast them, and a value above 32767 does not fit the
            // type.
            Nettention.Proud.Marshaler.Write(__msg,equipInvenSize);
            Nettention.Proud.Marshaler.Write(__msg,invenSize);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27573);
        }
        public bool Res_TalismanListInStorage(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.TalismanMessage message, System.Collections.Generic.List<Shared.TalismanData> equipTalismandatas, System.Collections.Generic.List<Shared.TalismanData> invenTalismandatas, short equipInvenSize, short invenSize)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27573;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,message);
            Shared.Marshaler.Write(__msg,equipTalismandatas);
            Shared.Marshaler.Write(__msg,invenTalismandatas);
            Nettention.Proud.Marshaler.Write(__msg,equipInvenSize);
            Nettention.Proud.Marshaler.Write(__msg,invenSize);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27573);
        }
        /// <summary>
        /// Answers a talisman move under ID 27574 with a TalismanMessage code and a list of the
        /// affected TalismanData.
        /// </summary>
        public bool Res_TalismanMoveItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.TalismanMessage message, System.Collections.Generic.List<Shared.TalismanData> talismandatas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27574;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,message);
            Shared.Marshaler.Write(__msg,talismandatas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27574);
        }
        public bool Res_TalismanMoveItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.TalismanMessage message, System.Collections.Generic.List<Shared.TalismanData> talismandatas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27574;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,message);
            Shared.Marshaler.Write(__msg,talismandatas);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27574);
        }
        /// <summary>
        /// Answers an enchant under ID 27575 with a TalismanMessage code, a list of byte results,
        /// and then the talisman, item and cost lists.
        /// </summary>
        public bool Res_TalismanEnchant(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.TalismanMessage message, System.Collections.Generic.List<byte> results, System.Collections.Generic.List<Shared.TalismanData> talismandatas, System.Collections.Generic.List<Shared.ItemData> datas, System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27575;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,message);
            // results is a List<byte> and goes through Shared.Marshaler like the other lists. Each
            // entry is limited to the range 0 to 255 by its type.
            Shared.Marshaler.Write(__msg,results);
            Shared.Marshaler.Write(__msg,talismandatas);
            Shared.Marshaler.Write(__msg,datas);
            Shared.Marshaler.Write(__msg,costDatas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27575);
        }
        public bool Res_TalismanEnchant(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.TalismanMessage message, System.Collections.Generic.List<byte> results, System.Collections.Generic.List<Shared.TalismanData> talismandatas, System.Collections.Generic.List<Shared.ItemData> datas, System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27575;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,message);
            Shared.Marshaler.Write(__msg,results);
            Shared.Marshaler.Write(__msg,talismandatas);
            Shared.Marshaler.Write(__msg,datas);
            Shared.Marshaler.Write(__msg,costDatas);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27575);
        }
        /// <summary>
        /// Answers a succession under ID 27576. The layout matches Res_TalismanEnchant except that
        /// the second field is a TalismanSuccessionResult list instead of bytes.
        /// </summary>
        public bool Res_TalismanSuccession(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.TalismanMessage message, System.Collections.Generic.List<Shared.TalismanSuccessionResult> talismanSuccessionResults, System.Collections.Generic.List<Shared.TalismanData> talismandatas, System.Collections.Generic.List<Shared.ItemData> datas, System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27576;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,message);
            Shared.Marshaler.Write(__msg,talismanSuccessionResults);
            Shared.Marshaler.Write(__msg,talismandatas);
            Shared.Marshaler.Write(__msg,datas);
            Shared.Marshaler.Write(__msg,costDatas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27576);
        }
        public bool Res_TalismanSuccession(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.TalismanMessage message, System.Collections.Generic.List<Shared.TalismanSuccessionResult> talismanSuccessionResults, System.Collections.Generic.List<Shared.TalismanData> talismandatas, System.Collections.Generic.List<Shared.ItemData> datas, System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27576;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,message);
            Shared.Marshaler.Write(__msg,talismanSuccessionResults);
            Shared.Marshaler.Write(__msg,talismandatas);
            Shared.Marshaler.Write(__msg,datas);
            Shared.Marshaler.Write(__msg,costDatas);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27576);
        }
        /// <summary>
        /// Answers a decompose under ID 27577 with a TalismanMessage code followed by the talisman,
        /// item and cost lists, in that order.
        /// </summary>
        public bool Res_TalismanDecompose(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.TalismanMessage message, System.Collections.Generic.List<Shared.TalismanData> talismanDatas, System.Collections.Generic.List<Shared.ItemData> itemDatas, System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27577;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,message);
            Shared.Marshaler.Write(__msg,talismanDatas);
            Shared.Marshaler.Write(__msg,itemDatas);
            // costDatas is the last field in the enchant, succession and decompose replies alike,
            // so the three readers share that ending.
            Shared.Marshaler.Write(__msg,costDatas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27577);
        }
        public bool Res_TalismanDecompose(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.TalismanMessage message, System.Collections.Generic.List<Shared.TalismanData> talismanDatas, System.Collections.Generic.List<Shared.ItemData> itemDatas, System.Collections.Generic.List<Shared.CostData> costDatas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27577;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,message);
            Shared.Marshaler.Write(__msg,talismanDatas);
            Shared.Marshaler.Write(__msg,itemDatas);
            Shared.Marshaler.Write(__msg,costDatas);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27577);
        }
        /// <summary>
        /// Answers a sale under ID 27578 with a TalismanMessage code, an int gold amount and the
        /// updated talisman list.
        /// </summary>
        public bool Res_TalismanSell(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.TalismanMessage message, int gold, System.Collections.Generic.List<Shared.TalismanData> updateTalismanList)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27578;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,message);
            // gold is a signed int that sits between the code and the list. Moving it would shift
            // where the receiver finds updateTalismanList.
            Nettention.Proud.Marshaler.Write(__msg,gold);
            Shared.Marshaler.Write(__msg,updateTalismanList);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27578);
        }
        public bool Res_TalismanSell(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, Shared.TalismanMessage message, int gold, System.Collections.Generic.List<Shared.TalismanData> updateTalismanList)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27578;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,message);
            Nettention.Proud.Marshaler.Write(__msg,gold);
            Shared.Marshaler.Write(__msg,updateTalismanList);
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27578);
        }
        /// <summary>
        /// Answers a storage extension under ID 27579 with a TalismanMessage code, the new equipped
        /// and inventory sizes as shorts, and a cost list. Only this single-host overload exists,
        /// so sending to several hosts means calling it once per host.
        /// </summary>
        public bool Res_TalismanExtendStorage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, Shared.TalismanMessage message, short equipInvenSize, short invenSize, System.Collections.Generic.List<Shared.CostData> cost_datas)
        {
            Nettention.Proud.Message __msg = new Nettention.Proud.Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            Nettention.Proud.RmiID __id = (Nettention.Proud.RmiID)27579;
            __msg.Write(__id);
            Shared.Marshaler.Write(__msg,message);
            // Here the sizes come before cost_datas, unlike Res_TalismanListInStorage, where they
            // follow the lists. Each message's reader must follow that message's own order.
            Nettention.Proud.Marshaler.Write(__msg,equipInvenSize);
            Nettention.Proud.Marshaler.Write(__msg,invenSize);
            Shared.Marshaler.Write(__msg,cost_datas);
            Nettention.Proud.HostID[] remotes = new Nettention.Proud.HostID[1];
            // As in the other single-host forms, the lone remote is wrapped in a one-element array
            // because RmiSend takes an array of recipients.
            remotes[0] = remote;
            return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27579);
        }
    }
}
