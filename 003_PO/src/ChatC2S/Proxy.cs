/*
Warning: do not modify this file! When you re-generate Proxy/Stub, this code will be replaced.
*/
#pragma warning disable 1591

namespace ChatC2S
{
	/// <summary>
	/// Holds the numeric RMI identifiers for every call Proxy can send. Each value is also written
	/// as a literal inside the matching Proxy method, once in the message header and once as the
	/// RmiSend argument. Changing an identifier therefore means changing it in three places, or
	/// sender and receiver will disagree.
	/// </summary>
	public class Common
	{
		/// <summary>
		/// Identifiers run consecutively from 11001 to 11017, one per remote call. The identifier
		/// is the first value each message carries. Two calls sharing a value could not be told
		/// apart by whoever reads the message.
		/// </summary>
		public const Nettention.Proud.RmiID Req_Test = (Nettention.Proud.RmiID)11001;
		public const Nettention.Proud.RmiID ReqEnterChat = (Nettention.Proud.RmiID)11002;
		public const Nettention.Proud.RmiID ReqChat = (Nettention.Proud.RmiID)11003;
		public const Nettention.Proud.RmiID ReqWhisperChat = (Nettention.Proud.RmiID)11004;
		public const Nettention.Proud.RmiID SendProud = (Nettention.Proud.RmiID)11005;
		public const Nettention.Proud.RmiID Req_Join = (Nettention.Proud.RmiID)11006;
		public const Nettention.Proud.RmiID Req_Area = (Nettention.Proud.RmiID)11007;
		public const Nettention.Proud.RmiID Req_Whisper = (Nettention.Proud.RmiID)11008;
		public const Nettention.Proud.RmiID Req_Alliance = (Nettention.Proud.RmiID)11009;
		public const Nettention.Proud.RmiID Req_Party = (Nettention.Proud.RmiID)11010;
		public const Nettention.Proud.RmiID Req_Guild = (Nettention.Proud.RmiID)11011;
		public const Nettention.Proud.RmiID Req_GuildChatLog = (Nettention.Proud.RmiID)11012;
		public const Nettention.Proud.RmiID Send_JoinParty = (Nettention.Proud.RmiID)11013;
		public const Nettention.Proud.RmiID Send_LeftParty = (Nettention.Proud.RmiID)11014;
		public const Nettention.Proud.RmiID Send_JoinGuild = (Nettention.Proud.RmiID)11015;
		public const Nettention.Proud.RmiID Send_LeftGuild = (Nettention.Proud.RmiID)11016;
		public const Nettention.Proud.RmiID Send_JoinArea = (Nettention.Proud.RmiID)11017;

		/// <summary>
		/// Lists all 17 identifiers in the same order as the constants above. The field is static
		/// and not readonly. Proxy.GetRmiIDList returns this same array instance, so anything that
		/// assigns to the field or writes into the array changes what the proxy reports.
		/// </summary>
		public static Nettention.Proud.RmiID[] RmiIDList = new Nettention.Proud.RmiID[]{
		Req_Test,
		ReqEnterChat,
		ReqChat,
		ReqWhisperChat,
		SendProud,
		Req_Join,
		Req_Area,
		Req_Whisper,
		Req_Alliance,
		Req_Party,
		Req_Guild,
		Req_GuildChatLog,
		Send_JoinParty,
		Send_LeftParty,
		Send_JoinGuild,
		Send_LeftGuild,
		Send_JoinArea,
		};
	}; // class Common

	/// <summary>
	/// Each public method turns one call into a Message: it creates the message, copies the packet
	/// mode from core, writes the call's RmiID, then writes each argument in parameter order. The
	/// result goes to RmiSend, inherited from RmiProxy. Every call comes in two overloads, one
	/// taking a single HostID and one taking an array. Both build identical bytes and differ only
	/// in how the targets are handed to RmiSend.
	/// </summary>
	public class Proxy : Nettention.Proud.RmiProxy
	{
		public const string RmiName_Req_Test = "";
		public const string RmiName_ReqEnterChat = "";
		public const string RmiName_ReqChat = "";
		public const string RmiName_ReqWhisperChat = "";
		public const string RmiName_SendProud = "";
		public const string RmiName_Req_Join = "";
		public const string RmiName_Req_Area = "";
		public const string RmiName_Req_Whisper = "";
		public const string RmiName_Req_Alliance = "";
		public const string RmiName_Req_Party = "";
		public const string RmiName_Req_Guild = "";
		public const string RmiName_Req_GuildChatLog = "";
		public const string RmiName_Send_JoinParty = "";
		public const string RmiName_Send_LeftParty = "";
		public const string RmiName_Send_JoinGuild = "";
		public const string RmiName_Send_LeftGuild = "";
		public const string RmiName_Send_JoinArea = "";
		public const string RmiName_First = "";
		#region Proxy::Req_Test
		/// <summary>
		/// Single-target overload. It wraps remote in a one-element array, so both overloads share
		/// the same RmiSend path. The bool from RmiSend is returned unchanged.
		/// </summary>
		public bool Req_Test(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.String ping)
		{
			// A new Message is created on every call, so no buffer or state is shared between
			// sends.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The packet mode is read from core on each call rather than stored in the proxy. Each
			// message therefore matches whatever mode core reports at the moment of sending.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11001;
			// The identifier is written before any argument, so a reader can choose the handler
			// before decoding the payload. It must equal Common.Req_Test and the value passed to
			// RmiSend below.
			__msg.Write(__RmiID);
			// The ping string is the whole payload of this call. The library Marshaler supplies
			// the string overload.
			Nettention.Proud.Marshaler.Write(__msg, ping);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11001);
		}
		#endregion
		#region Proxy::Req_Test
		/// <summary>
		/// Array overload. The remotes array goes straight to RmiSend, so one message is built once
		/// and used for every target in the array.
		/// </summary>
		public bool Req_Test(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.String ping)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11001;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, ping);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11001);
		}
		#endregion

		#region Proxy::ReqEnterChat
		/// <summary>
		/// The payload is a single Shared.AudienceData. It is written through Shared.Marshaler, the
		/// project's own overload set for its types, so whoever reads the message must use the
		/// matching reader.
		/// </summary>
		public bool ReqEnterChat(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.AudienceData data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11002;
			__msg.Write(__RmiID);
			Shared.Marshaler.Write(__msg, data);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11002);
		}
		#endregion
		#region Proxy::ReqEnterChat
		/// <summary>
		/// Same layout as the single-target ReqEnterChat: the identifier 11002 followed by the
		/// AudienceData. Only the target list differs.
		/// </summary>
		public bool ReqEnterChat(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.AudienceData data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11002;
			__msg.Write(__RmiID);
			Shared.Marshaler.Write(__msg, data);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11002);
		}
		#endregion

		#region Proxy::ReqChat
		/// <summary>
		/// Writes chatType, then channelType, then content. The two enum arguments have different
		/// types, so swapping them at a call site does not compile. Reordering the Write lines,
		/// however, would silently change the layout the receiver expects.
		/// </summary>
		public bool ReqChat(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.ChatType chatType, Shared.ChannelType channelType, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11003;
			__msg.Write(__RmiID);
			// Both enum values go through Shared.Marshaler rather than the library Marshaler.
			// Their encoding is decided by the project's overloads, so changing an enum's
			// underlying type may change what is written.
			Shared.Marshaler.Write(__msg, chatType);
			Shared.Marshaler.Write(__msg, channelType);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11003);
		}
		#endregion
		#region Proxy::ReqChat
		/// <summary>
		/// Array overload of ReqChat. It writes the same three fields in the same order as the
		/// single-target version above it.
		/// </summary>
		public bool ReqChat(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.ChatType chatType, Shared.ChannelType channelType, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11003;
			__msg.Write(__RmiID);
			Shared.Marshaler.Write(__msg, chatType);
			Shared.Marshaler.Write(__msg, channelType);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11003);
		}
		#endregion

		#region Proxy::ReqWhisperChat
		/// <summary>
		/// Carries both a name string and an Int64 index for the recipient. Both are written as
		/// given. The proxy does not check that they refer to the same hero, and does not check
		/// either value for empty or zero.
		/// </summary>
		public bool ReqWhisperChat(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.String toHeroName, System.Int64 toHIDX, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11004;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, toHeroName);
			// toHIDX is written with the Int64 overload. If a call site passes an int, it is
			// widened to long before this point.
			Nettention.Proud.Marshaler.Write(__msg, toHIDX);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11004);
		}
		#endregion
		#region Proxy::ReqWhisperChat
		/// <summary>
		/// Array overload of ReqWhisperChat. It writes toHeroName, toHIDX and content in the same
		/// order as the single-target version.
		/// </summary>
		public bool ReqWhisperChat(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.String toHeroName, System.Int64 toHIDX, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11004;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, toHeroName);
			Nettention.Proud.Marshaler.Write(__msg, toHIDX);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11004);
		}
		#endregion

		#region Proxy::SendProud
		/// <summary>
		/// Writes four fields in parameter order. For example, SendProud(remote, ctx, 3, 1, 500,
		/// "x") writes 11005, then 3 as Int32, 1 as Byte, 500 as Int64, then "x". The Byte
		/// parameter forces call sites to pass a value in the range 0 to 255.
		/// </summary>
		public bool SendProud(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Byte SystemMessageType, System.Int64 value, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11005;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			// The parameter name starts with a capital letter, unlike the others. It is still
			// written by position, so the name has no effect on the wire.
			Nettention.Proud.Marshaler.Write(__msg, SystemMessageType);
			Nettention.Proud.Marshaler.Write(__msg, value);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11005);
		}
		#endregion
		#region Proxy::SendProud
		/// <summary>
		/// Array overload of SendProud, with the same four-field layout under identifier 11005.
		/// </summary>
		public bool SendProud(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Byte SystemMessageType, System.Int64 value, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11005;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, SystemMessageType);
			Nettention.Proud.Marshaler.Write(__msg, value);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11005);
		}
		#endregion

		#region Proxy::Req_Join
		/// <summary>
		/// Mixes two marshalers: serverId goes through the library Marshaler and data through
		/// Shared.Marshaler. The reader must follow the same order, the Int32 first and then the
		/// AudienceData.
		/// </summary>
		public bool Req_Join(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, Shared.AudienceData data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11006;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Shared.Marshaler.Write(__msg, data);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11006);
		}
		#endregion
		#region Proxy::Req_Join
		/// <summary>
		/// Array overload of Req_Join, writing serverId followed by AudienceData under identifier
		/// 11006.
		/// </summary>
		public bool Req_Join(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, Shared.AudienceData data)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11006;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Shared.Marshaler.Write(__msg, data);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11006);
		}
		#endregion

		#region Proxy::Req_Area
		/// <summary>
		/// Writes serverId, areaId and content. Both ids are Int32, so swapping them at a call site
		/// compiles and is sent without complaint.
		/// </summary>
		public bool Req_Area(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int32 areaId, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11007;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, areaId);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11007);
		}
		#endregion
		#region Proxy::Req_Area
		/// <summary>
		/// Array overload of Req_Area, with the same Int32, Int32, string layout.
		/// </summary>
		public bool Req_Area(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int32 areaId, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11007;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, areaId);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11007);
		}
		#endregion

		#region Proxy::Req_Whisper
		/// <summary>
		/// For example, Req_Whisper(remote, ctx, 2, 42, "hi") writes 11008, then 2 as Int32, 42 as
		/// Int64, then "hi". Unlike ReqWhisperChat, this call carries only the index and no name
		/// string.
		/// </summary>
		public bool Req_Whisper(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int64 hidx, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11008;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, hidx);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11008);
		}
		#endregion
		#region Proxy::Req_Whisper
		/// <summary>
		/// Array overload of Req_Whisper, with the same serverId, hidx, content layout under
		/// identifier 11008.
		/// </summary>
		public bool Req_Whisper(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int64 hidx, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11008;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, hidx);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11008);
		}
		#endregion

		#region Proxy::Req_Alliance
		/// <summary>
		/// alliance is a Byte, so the Byte overload of the library Marshaler is chosen. Widening it
		/// to a larger integer type would change which overload runs and what the reader must
		/// decode.
		/// </summary>
		public bool Req_Alliance(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Byte alliance, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11009;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, alliance);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11009);
		}
		#endregion
		#region Proxy::Req_Alliance
		/// <summary>
		/// Array overload of Req_Alliance, writing the Int32, Byte and string in the same order.
		/// </summary>
		public bool Req_Alliance(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Byte alliance, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11009;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, alliance);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11009);
		}
		#endregion

		#region Proxy::Req_Party
		/// <summary>
		/// partyId is an Int32 here, while guild ids elsewhere in this class are Int64. The width
		/// written follows each parameter's declared type.
		/// </summary>
		public bool Req_Party(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int32 partyId, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11010;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, partyId);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11010);
		}
		#endregion
		#region Proxy::Req_Party
		/// <summary>
		/// Array overload of Req_Party, with the same serverId, partyId, content order under
		/// identifier 11010.
		/// </summary>
		public bool Req_Party(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int32 partyId, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11010;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, partyId);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11010);
		}
		#endregion

		#region Proxy::Req_Guild
		/// <summary>
		/// guildId is an Int64, so it takes the long overload. Req_GuildChatLog and Send_JoinGuild
		/// also declare their guild id as Int64.
		/// </summary>
		public bool Req_Guild(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int64 guildId, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11011;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, guildId);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11011);
		}
		#endregion
		#region Proxy::Req_Guild
		/// <summary>
		/// Array overload of Req_Guild, writing serverId, guildId and content under identifier
		/// 11011.
		/// </summary>
		public bool Req_Guild(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int64 guildId, System.String content)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11011;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, guildId);
			Nettention.Proud.Marshaler.Write(__msg, content);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11011);
		}
		#endregion

		#region Proxy::Req_GuildChatLog
		/// <summary>
		/// Carries no text, only three numbers: serverId as Int32 and two Int64 values. chatIndex
		/// is written last, after guildId.
		/// </summary>
		public bool Req_GuildChatLog(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int64 guildId, System.Int64 chatIndex)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11012;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, guildId);
			Nettention.Proud.Marshaler.Write(__msg, chatIndex);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11012);
		}
		#endregion
		#region Proxy::Req_GuildChatLog
		/// <summary>
		/// Array overload of Req_GuildChatLog, with the same Int32, Int64, Int64 layout.
		/// </summary>
		public bool Req_GuildChatLog(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int64 guildId, System.Int64 chatIndex)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11012;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, guildId);
			Nettention.Proud.Marshaler.Write(__msg, chatIndex);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11012);
		}
		#endregion

		#region Proxy::Send_JoinParty
		/// <summary>
		/// Writes serverId and pidx, both Int32. The message is the identifier followed by these
		/// two numbers.
		/// </summary>
		public bool Send_JoinParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int32 pidx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11013;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, pidx);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11013);
		}
		#endregion
		#region Proxy::Send_JoinParty
		/// <summary>
		/// Array overload of Send_JoinParty under identifier 11013, with the same two fields.
		/// </summary>
		public bool Send_JoinParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int32 pidx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11013;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, pidx);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11013);
		}
		#endregion

		#region Proxy::Send_LeftParty
		/// <summary>
		/// Carries only serverId after the identifier. Nothing in the message names a party, so the
		/// single Int32 is the whole payload.
		/// </summary>
		public bool Send_LeftParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11014;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11014);
		}
		#endregion
		#region Proxy::Send_LeftParty
		/// <summary>
		/// Array overload of Send_LeftParty, writing only serverId after identifier 11014.
		/// </summary>
		public bool Send_LeftParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11014;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11014);
		}
		#endregion

		#region Proxy::Send_JoinGuild
		/// <summary>
		/// gidx is an Int64, matching guildId in Req_Guild, and is written after serverId.
		/// </summary>
		public bool Send_JoinGuild(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int64 gidx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11015;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, gidx);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11015);
		}
		#endregion
		#region Proxy::Send_JoinGuild
		/// <summary>
		/// Array overload of Send_JoinGuild, writing serverId then gidx under identifier 11015.
		/// </summary>
		public bool Send_JoinGuild(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int64 gidx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11015;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, gidx);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11015);
		}
		#endregion

		#region Proxy::Send_LeftGuild
		/// <summary>
		/// Like Send_LeftParty, this message holds only serverId after its identifier 11016.
		/// </summary>
		public bool Send_LeftGuild(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11016;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11016);
		}
		#endregion
		#region Proxy::Send_LeftGuild
		/// <summary>
		/// Array overload of Send_LeftGuild, with the same single-field payload.
		/// </summary>
		public bool Send_LeftGuild(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11016;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11016);
		}
		#endregion

		#region Proxy::Send_JoinArea
		/// <summary>
		/// The only call here with a System.Guid argument. modeId is written last through the
		/// library Marshaler's Guid overload, after the two Int32 ids.
		/// </summary>
		public bool Send_JoinArea(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int32 areaId, System.Guid modeId)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11017;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, areaId);
			// The reader must decode the Guid after serverId and areaId. Moving this line would
			// shift every field the reader sees.
			Nettention.Proud.Marshaler.Write(__msg, modeId);

			return RmiSend(new Nettention.Proud.HostID[1]{remote}, rmiContext, __msg, "", (Nettention.Proud.RmiID)11017);
		}
		#endregion
		#region Proxy::Send_JoinArea
		/// <summary>
		/// Array overload of Send_JoinArea, writing serverId, areaId and modeId under identifier
		/// 11017.
		/// </summary>
		public bool Send_JoinArea(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , System.Int32 serverId, System.Int32 areaId, System.Guid modeId)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __RmiID = (Nettention.Proud.RmiID)11017;
			__msg.Write(__RmiID);
			Nettention.Proud.Marshaler.Write(__msg, serverId);
			Nettention.Proud.Marshaler.Write(__msg, areaId);
			Nettention.Proud.Marshaler.Write(__msg, modeId);

			return RmiSend(remotes, rmiContext, __msg, "", (Nettention.Proud.RmiID)11017);
		}
		#endregion

		/// <summary>
		/// Reports every identifier this proxy can send by returning the shared Common.RmiIDList
		/// array itself. Its order and contents follow that list, so a call added to Proxy also
		/// needs its identifier added there.
		/// </summary>
		public override Nettention.Proud.RmiID[] GetRmiIDList()
		{
			return Common.RmiIDList;
		}
		
	};
};

#pragma warning restore 1591
