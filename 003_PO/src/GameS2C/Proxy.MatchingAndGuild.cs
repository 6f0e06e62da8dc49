/*
 * Builds and sends remote calls about matching, rankings, daily timing, saved chat and guild
 * contents through the Nettention.Proud RMI layer. Every method takes the same path: it creates a
 * fresh Message, copies the simple-packet flag from base.core, writes a numeric RmiID, marshals
 * its arguments in parameter order, and hands the message to RmiSend with that same RmiID. Most
 * calls come in pairs. One overload takes a single HostID and wraps it in a one-element array, and
 * the other takes an array, so both end in the same RmiSend call. Apart from what base.core holds,
 * no state is kept between calls. The IDs run from 27411 to 27433, and because the wire layout is
 * set purely by write order, the receiving side must read fields in exactly the order written
 * here.
 */
namespace GameS2C
{
	public partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// This call has only the array form, so a single recipient must be passed as a one-element
		/// HostID array. After RmiID 27411 it writes modeType, zonePParamID, groupIndex and then
		/// error_result. The first three fields match the start of Send_Matching_Cancel, but the
		/// last field differs.
		/// </summary>
		public bool Res_Matching_Cancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte modeType, int zonePParamID, int groupIndex, Shared.Error_GroupMatching error_result)
		{
			// A new Message is built on each call, so no buffer is shared between calls or between
			// the two overloads of a pair.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The flag is read from base.core each time a message is built. A change to the core's
			// setting therefore affects only messages built after it.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The ID is written first so it heads the payload. The same number is passed to
			// RmiSend again below, so changing one without the other makes the header and the send
			// disagree.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27411);
			__msg.Write(__rmiID);
			// Built-in types such as byte and int go through Nettention.Proud.Marshaler. Project
			// types such as Error_GroupMatching go through Shared.Marshaler. Both append to the
			// same message in call order.
			Nettention.Proud.Marshaler.Write(__msg,modeType);
			Nettention.Proud.Marshaler.Write(__msg,zonePParamID);
			Nettention.Proud.Marshaler.Write(__msg,groupIndex);
			Shared.Marshaler.Write(__msg,error_result);
			// The bool result comes straight from RmiSend; this method adds no checks of its own
			// before or after sending.
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27411) ;
		}
		/// <summary>
		/// In this single-host overload, the HostID is wrapped in a new one-element array so it can
		/// share the array form's send path. The payload is groupIndex followed by the room list,
		/// under RmiID 27412.
		/// </summary>
		public bool Send_MatchingRoomList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int groupIndex, System.Collections.Generic.List<Shared.MatchingRoomData> roomDataList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27412);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,groupIndex);
			// The list is passed to Shared.Marshaler as given. Nothing here checks it for null or
			// limits its count.
			Shared.Marshaler.Write(__msg,roomDataList);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27412) ;
		}

		/// <summary>
		/// The array overload writes the same fields in the same order as the single-host form
		/// above. The two must be edited together or the receiver will misread one of them.
		/// </summary>
		public bool Send_MatchingRoomList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int groupIndex, System.Collections.Generic.List<Shared.MatchingRoomData> roomDataList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27412);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,groupIndex);
			Shared.Marshaler.Write(__msg,roomDataList);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27412) ;
		}
		/// <summary>
		/// The payload shape is identical to Send_MatchingRoomList (groupIndex, then a list of
		/// MatchingRoomData), but it goes out under RmiID 27413. Only the ID tells the two messages
		/// apart.
		/// </summary>
		public bool Res_MatchingRoomList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int groupIndex, System.Collections.Generic.List<Shared.MatchingRoomData> roomDataList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27413);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,groupIndex);
			// The room list is the last field, so anything appended after it would need a matching
			// read after the list on the receiving side.
			Shared.Marshaler.Write(__msg,roomDataList);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27413) ;
		}

		/// <summary>
		/// This is the array form of Res_MatchingRoomList, with the same ID, the same fields and
		/// the same order as the single-host version.
		/// </summary>
		public bool Res_MatchingRoomList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int groupIndex, System.Collections.Generic.List<Shared.MatchingRoomData> roomDataList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27413);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,groupIndex);
			Shared.Marshaler.Write(__msg,roomDataList);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27413) ;
		}
		/// <summary>
		/// It shares the leading three fields of Res_Matching_Cancel (modeType, zonePParamID,
		/// groupIndex). It ends with a MatchGroupMemberInfo record instead of an error value and
		/// uses RmiID 27414.
		/// </summary>
		public bool Send_Matching_Cancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte modeType, int zonePParamID, int groupIndex, Shared.MatchGroupMemberInfo heroInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27414);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,modeType);
			Nettention.Proud.Marshaler.Write(__msg,zonePParamID);
			Nettention.Proud.Marshaler.Write(__msg,groupIndex);
			// heroInfo goes through Shared.Marshaler in one call. Its inner layout is therefore
			// whatever that marshaler writes for MatchGroupMemberInfo.
			Shared.Marshaler.Write(__msg,heroInfo);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27414) ;
		}

		/// <summary>
		/// This is the array form of Send_Matching_Cancel, and its four fields must stay in step
		/// with the single-host overload.
		/// </summary>
		public bool Send_Matching_Cancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte modeType, int zonePParamID, int groupIndex, Shared.MatchGroupMemberInfo heroInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27414);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,modeType);
			Nettention.Proud.Marshaler.Write(__msg,zonePParamID);
			Nettention.Proud.Marshaler.Write(__msg,groupIndex);
			Shared.Marshaler.Write(__msg,heroInfo);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27414) ;
		}
		/// <summary>
		/// error_result is written before modeType here. Send_Matching_Cancel_InMatchingRoom writes
		/// the same two kinds of value in the reverse order, so the two layouts are not
		/// interchangeable even though the field types match.
		/// </summary>
		public bool Send_MatchingRemovedRoom(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Error_GroupMatching error_result, byte modeType)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27415);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,error_result);
			Nettention.Proud.Marshaler.Write(__msg,modeType);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27415) ;
		}

		/// <summary>
		/// This is the array form of Send_MatchingRemovedRoom under ID 27415, with error_result
		/// first and modeType second.
		/// </summary>
		public bool Send_MatchingRemovedRoom(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Error_GroupMatching error_result, byte modeType)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27415);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,error_result);
			Nettention.Proud.Marshaler.Write(__msg,modeType);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27415) ;
		}
		/// <summary>
		/// It writes modeType and then MemberInfoList under RmiID 27416. The member list is the
		/// same element type that Send_Matching_Cancel sends one at a time.
		/// </summary>
		public bool Res_MatchingGroup_Info(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte modeType, System.Collections.Generic.List<Shared.MatchGroupMemberInfo> MemberInfoList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27416);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,modeType);
			// The whole list is marshaled in one Shared.Marshaler call. It is not counted or
			// checked for null here.
			Shared.Marshaler.Write(__msg,MemberInfoList);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27416) ;
		}

		/// <summary>
		/// This is the array form of Res_MatchingGroup_Info, with the mode byte first and the
		/// member list second.
		/// </summary>
		public bool Res_MatchingGroup_Info(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte modeType, System.Collections.Generic.List<Shared.MatchGroupMemberInfo> MemberInfoList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27416);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,modeType);
			Shared.Marshaler.Write(__msg,MemberInfoList);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27416) ;
		}
		/// <summary>
		/// The payload is a single error_result under RmiID 27417. Send_AllMatching_Cancel carries
		/// the identical field under 27418, so only the ID separates the two.
		/// </summary>
		public bool Res_AllMatching_Cancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Error_GroupMatching error_result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27417);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,error_result);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27417) ;
		}

		/// <summary>
		/// This is the array form of Res_AllMatching_Cancel. Its body is the ID followed by one
		/// error value.
		/// </summary>
		public bool Res_AllMatching_Cancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Error_GroupMatching error_result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27417);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,error_result);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27417) ;
		}
		/// <summary>
		/// It has the same single-field layout as Res_AllMatching_Cancel but uses RmiID 27418.
		/// </summary>
		public bool Send_AllMatching_Cancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Error_GroupMatching error_result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27418);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,error_result);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27418) ;
		}

		/// <summary>
		/// This is the array form of Send_AllMatching_Cancel under ID 27418.
		/// </summary>
		public bool Send_AllMatching_Cancel(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Error_GroupMatching error_result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27418);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,error_result);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27418) ;
		}
		/// <summary>
		/// It writes modeType first and then error_result, under RmiID 27419. This is the opposite
		/// order to Send_MatchingRemovedRoom.
		/// </summary>
		public bool Send_Matching_Cancel_InMatchingRoom(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , byte modeType, Shared.Error_GroupMatching error_result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27419);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,modeType);
			Shared.Marshaler.Write(__msg,error_result);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27419) ;
		}

		/// <summary>
		/// This is the array form of Send_Matching_Cancel_InMatchingRoom, with modeType first and
		/// the error second.
		/// </summary>
		public bool Send_Matching_Cancel_InMatchingRoom(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte modeType, Shared.Error_GroupMatching error_result)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27419);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,modeType);
			Shared.Marshaler.Write(__msg,error_result);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27419) ;
		}
		/// <summary>
		/// It sends eight ints in a fixed order: remainTime, localUnixTime, then the six tm_ fields
		/// in the listed order. Nothing here checks their ranges or whether localUnixTime agrees
		/// with the tm_ fields. For example, arguments (60, t, 0, 30, 12, 1, 0, 100) put 60 first
		/// and 100 last in the payload, after RmiID 27420.
		/// </summary>
		public bool Res_GetRemainTimeFromDailyResetTime(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int remainTime, int localUnixTime, int tm_sec, int tm_min, int tm_hour, int tm_mday, int tm_mon, int tm_year)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27420);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,remainTime);
			Nettention.Proud.Marshaler.Write(__msg,localUnixTime);
			// The tm_ values are written in parameter order. Swapping any two of these lines would
			// shift every later int on the reading side without any type mismatch to reveal it.
			Nettention.Proud.Marshaler.Write(__msg,tm_sec);
			Nettention.Proud.Marshaler.Write(__msg,tm_min);
			Nettention.Proud.Marshaler.Write(__msg,tm_hour);
			Nettention.Proud.Marshaler.Write(__msg,tm_mday);
			Nettention.Proud.Marshaler.Write(__msg,tm_mon);
			Nettention.Proud.Marshaler.Write(__msg,tm_year);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27420) ;
		}

		/// <summary>
		/// This is the array form of Res_GetRemainTimeFromDailyResetTime, and its eight ints must
		/// keep the same order as the single-host overload.
		/// </summary>
		public bool Res_GetRemainTimeFromDailyResetTime(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int remainTime, int localUnixTime, int tm_sec, int tm_min, int tm_hour, int tm_mday, int tm_mon, int tm_year)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27420);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,remainTime);
			Nettention.Proud.Marshaler.Write(__msg,localUnixTime);
			Nettention.Proud.Marshaler.Write(__msg,tm_sec);
			Nettention.Proud.Marshaler.Write(__msg,tm_min);
			Nettention.Proud.Marshaler.Write(__msg,tm_hour);
			Nettention.Proud.Marshaler.Write(__msg,tm_mday);
			Nettention.Proud.Marshaler.Write(__msg,tm_mon);
			Nettention.Proud.Marshaler.Write(__msg,tm_year);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27420) ;
		}
		/// <summary>
		/// The payload is a single bool, able, under RmiID 27421.
		/// </summary>
		public bool Res_CheckShopMissionRewardable(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , bool able)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27421);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,able);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27421) ;
		}

		/// <summary>
		/// This is the array form of Res_CheckShopMissionRewardable, carrying one bool.
		/// </summary>
		public bool Res_CheckShopMissionRewardable(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , bool able)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27421);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,able);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27421) ;
		}
		/// <summary>
		/// It sends one list of MatchingRule values as a single field under RmiID 27422.
		/// </summary>
		public bool Res_MatchingRule(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.MatchingRule> infos)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27422);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,infos);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27422) ;
		}

		/// <summary>
		/// This is the array form of Res_MatchingRule, with the list written in one
		/// Shared.Marshaler call.
		/// </summary>
		public bool Res_MatchingRule(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.MatchingRule> infos)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27422);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,infos);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27422) ;
		}
		/// <summary>
		/// This call takes no arguments. The message body holds only RmiID 27423, so the ID alone
		/// carries the meaning of the call.
		/// </summary>
		public bool Send_CheckConnEvent(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27423);
			__msg.Write(__rmiID);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27423) ;
		}

		/// <summary>
		/// This is the array form of Send_CheckConnEvent, also carrying nothing beyond the ID.
		/// </summary>
		public bool Send_CheckConnEvent(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27423);
			__msg.Write(__rmiID);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27423) ;
		}
		/// <summary>
		/// key is written as a uint and UTime as a ulong under RmiID 27424. Changing either
		/// parameter type changes which Marshaler.Write overload runs, and so the bytes put on the
		/// wire.
		/// </summary>
		public bool Res_TimeKey(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , uint key, ulong UTime)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27424);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27424) ;
		}

		/// <summary>
		/// This is the array form of Res_TimeKey, with key first and UTime second.
		/// </summary>
		public bool Res_TimeKey(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , uint key, ulong UTime)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27424);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,key);
			Nettention.Proud.Marshaler.Write(__msg,UTime);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27424) ;
		}
		/// <summary>
		/// Like Send_CheckConnEvent, this call carries no fields beyond its RmiID, 27425.
		/// </summary>
		public bool Res_UnPaidRankRewards(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27425);
			__msg.Write(__rmiID);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27425) ;
		}

		/// <summary>
		/// This is the array form of Res_UnPaidRankRewards; it has an empty payload after the ID.
		/// </summary>
		public bool Res_UnPaidRankRewards(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27425);
			__msg.Write(__rmiID);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27425) ;
		}
		/// <summary>
		/// Unlike most calls here, this one puts the list first and follows it with rank and then
		/// param, under RmiID 27426. param is the only signed 64-bit field among these calls.
		/// </summary>
		public bool Res_GetViewRankDatas(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ViewRankData> datas, int rank, long param)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27426);
			__msg.Write(__rmiID);
			// The list comes before the scalars, so the reader must fully consume the list before
			// it can reach rank.
			Shared.Marshaler.Write(__msg,datas);
			Nettention.Proud.Marshaler.Write(__msg,rank);
			Nettention.Proud.Marshaler.Write(__msg,param);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27426) ;
		}

		/// <summary>
		/// This is the array form of Res_GetViewRankDatas; it keeps the list, rank, param order.
		/// </summary>
		public bool Res_GetViewRankDatas(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.ViewRankData> datas, int rank, long param)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27426);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,datas);
			Nettention.Proud.Marshaler.Write(__msg,rank);
			Nettention.Proud.Marshaler.Write(__msg,param);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27426) ;
		}
		/// <summary>
		/// It writes two project-typed fields, error and then data, both through Shared.Marshaler,
		/// under RmiID 27427.
		/// </summary>
		public bool Res_Guild_Occupy_Info(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Error_GuildWar error, Shared.GuildOccupyData data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27427);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,error);
			Shared.Marshaler.Write(__msg,data);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27427) ;
		}

		/// <summary>
		/// This is the array form of Res_Guild_Occupy_Info, with error first and the occupy data
		/// second.
		/// </summary>
		public bool Res_Guild_Occupy_Info(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Error_GuildWar error, Shared.GuildOccupyData data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27427);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,error);
			Shared.Marshaler.Write(__msg,data);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27427) ;
		}
		/// <summary>
		/// It writes rank and then point as plain ints under RmiID 27428.
		/// </summary>
		public bool Res_Guild_Occupy_MyRank(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int rank, int point)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27428);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,rank);
			Nettention.Proud.Marshaler.Write(__msg,point);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27428) ;
		}

		/// <summary>
		/// This is the array form of Res_Guild_Occupy_MyRank; it uses the same two ints in the same
		/// order.
		/// </summary>
		public bool Res_Guild_Occupy_MyRank(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int rank, int point)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27428);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,rank);
			Nettention.Proud.Marshaler.Write(__msg,point);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27428) ;
		}
		/// <summary>
		/// It sends one list of GuildOccupyRankData as its only field under RmiID 27429.
		/// </summary>
		public bool Res_Guild_Occupy_RankPage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.GuildOccupyRankData> datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27429);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,datas);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27429) ;
		}

		/// <summary>
		/// This is the array form of Res_Guild_Occupy_RankPage.
		/// </summary>
		public bool Res_Guild_Occupy_RankPage(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.GuildOccupyRankData> datas)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27429);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,datas);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27429) ;
		}
		/// <summary>
		/// It sends chatList, a list of IntStringPair, as its only field under RmiID 27430. Each
		/// pair's layout is left to Shared.Marshaler.
		/// </summary>
		public bool Res_GetSaveChatList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.IntStringPair> chatList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27430);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,chatList);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27430) ;
		}

		/// <summary>
		/// This is the array form of Res_GetSaveChatList.
		/// </summary>
		public bool Res_GetSaveChatList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.IntStringPair> chatList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27430);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,chatList);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27430) ;
		}
		/// <summary>
		/// It sends infos, a list of BytePair, as its only field under RmiID 27431.
		/// </summary>
		public bool Res_Guild_ContentsInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.BytePair> infos)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27431);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,infos);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27431) ;
		}

		/// <summary>
		/// This is the array form of Res_Guild_ContentsInfo.
		/// </summary>
		public bool Res_Guild_ContentsInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Collections.Generic.List<Shared.BytePair> infos)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27431);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,infos);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27431) ;
		}
		/// <summary>
		/// It carries only an Error_GuildWar value under RmiID 27432. The paired
		/// Send_Apply_Guild_Contents under 27433 carries contents and an apply flag instead, so the
		/// two bodies differ entirely.
		/// </summary>
		public bool Res_Apply_Guild_Contents(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Error_GuildWar error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27432);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,error);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27432) ;
		}

		/// <summary>
		/// This is the array form of Res_Apply_Guild_Contents, carrying one error value.
		/// </summary>
		public bool Res_Apply_Guild_Contents(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Error_GuildWar error)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27432);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,error);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27432) ;
		}
		/// <summary>
		/// It writes contents through Shared.Marshaler and then the bool apply through
		/// Nettention.Proud.Marshaler, under RmiID 27433.
		/// </summary>
		public bool Send_Apply_Guild_Contents(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Guild_Contents contents, bool apply)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27433);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,contents);
			Nettention.Proud.Marshaler.Write(__msg,apply);
			return RmiSend(new Nettention.Proud.HostID[] { remote }, rmiContext, __msg, "", (Nettention.Proud.RmiID)27433) ;
		}

		/// <summary>
		/// This is the array form of Send_Apply_Guild_Contents, with contents first and apply
		/// second, matching the single-host overload.
		/// </summary>
		public bool Send_Apply_Guild_Contents(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Guild_Contents contents, bool apply)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(27433);
			__msg.Write(__rmiID);
			Shared.Marshaler.Write(__msg,contents);
			Nettention.Proud.Marshaler.Write(__msg,apply);
			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)27433) ;
		}

	}
}
