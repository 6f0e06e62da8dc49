/*
 * Builds and sends outgoing remote-call messages for hero skill-start sync, a lookup of another
 * character's location, and a range of guild requests. Every method follows one pattern: create a
 * Message, copy the core's simple-packet setting onto it, write a numeric RmiID, write the
 * arguments in parameter order, and pass the message with its target hosts to the inherited
 * RmiSend. Most call names come in a single-host form and a host-array form that share one RmiID.
 * The single-host form wraps its host in a one-element array, so both forms reach RmiSend the same
 * way. Each method returns RmiSend's bool unchanged, and these methods keep no state of their own
 * between calls.
 */
using System;
using Nettention.Proud;
using Shared;
using Marshaler = Nettention.Proud.Marshaler;

namespace GameC2S
{
	/// <summary>
	/// Proxy
	/// Stub(S2C)의 상대이며 C2S 인터페이스의 구현체입니다.
	/// </summary>
	public partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Sends AniIndex skill-start data to every host in remotes under RmiID 26193. To reach a
		/// single target with this method, pass a one-element array.
		/// </summary>
		public bool Sync_HeroSkillStartData_AniIndex(HostID[] remotes, RmiContext rmiContext , System.UInt32 key , System.UInt64 UTime , Shared.HeroSkillStartData_AniIndex skillStartDataAniIndex)
		{
			Message __msg = new Message();
			// The mode is read from the core on each call rather than cached, so a message built
			// after the core's setting changes follows the new setting.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The ID is written ahead of every argument. The IDs in this file run from 26193 to
			// 26216, one per call name, and both overloads of a name use the same number.
			RmiID __msgid = (RmiID)26193;
			__msg.Write(__msgid);
			// In every skill-start sync method, key and UTime come before the payload struct.
			// Whatever decodes the message must read the UInt32, then the UInt64, then the struct,
			// in that order, or every later field is read from the wrong position.
			Marshaler.Write(__msg, key);
			Marshaler.Write(__msg, UTime);
			// The struct goes through Shared.Marshaler. Plain Marshaler, used for key and UTime,
			// resolves through the alias at the top of the file to Nettention.Proud.Marshaler.
			// When editing, keep each value on the marshaler it uses now.
			Shared.Marshaler.Write(__msg, skillStartDataAniIndex);
						
			// RmiSend's result is returned as is. A false result is not retried or recorded here;
			// the caller decides what to do with it.
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Single-host Direction sync under RmiID 26194. Its body matches the array form below
		/// except for the wrapping step before sending.
		/// </summary>
		public bool Sync_HeroSkillStartData_Direction(HostID remote, RmiContext rmiContext , System.UInt32 key , System.UInt64 UTime , Shared.HeroSkillStartData_Direction skillStartDataDirection)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26194;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, key);
			Marshaler.Write(__msg, UTime);
			Shared.Marshaler.Write(__msg, skillStartDataDirection);
			// Wrapping the single remote lets this form share the array-based RmiSend call. For
			// remote h the array is [h], and the rest of the send path is the same as the
			// host-array form.
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array Direction sync. One Message is built once, and the whole remotes array is
		/// handed to RmiSend with it, so every listed host is addressed by the same message object.
		/// </summary>
		public bool Sync_HeroSkillStartData_Direction(HostID[] remotes, RmiContext rmiContext , System.UInt32 key , System.UInt64 UTime , Shared.HeroSkillStartData_Direction skillStartDataDirection)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26194;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, key);
			Marshaler.Write(__msg, UTime);
			Shared.Marshaler.Write(__msg, skillStartDataDirection);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// StackCnt skill-start sync for one host, RmiID 26195. The layout after the ID is key,
		/// UTime, then the StackCnt struct.
		/// </summary>
		public bool Sync_HeroSkillStartData_StackCnt(HostID remote, RmiContext rmiContext , System.UInt32 key , System.UInt64 UTime , Shared.HeroSkillStartData_StackCnt skillStartDataStackCnt)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26195;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, key);
			Marshaler.Write(__msg, UTime);
			Shared.Marshaler.Write(__msg, skillStartDataStackCnt);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of the StackCnt sync. It has the same layout and ID, and remotes reaches
		/// RmiSend unchanged.
		/// </summary>
		public bool Sync_HeroSkillStartData_StackCnt(HostID[] remotes, RmiContext rmiContext , System.UInt32 key , System.UInt64 UTime , Shared.HeroSkillStartData_StackCnt skillStartDataStackCnt)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26195;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, key);
			Marshaler.Write(__msg, UTime);
			Shared.Marshaler.Write(__msg, skillStartDataStackCnt);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Combined AniIndex and Direction sync, RmiID 26196. Both parts travel inside one struct,
		/// so the message still holds exactly three values after the ID.
		/// </summary>
		public bool Sync_HeroSkillStartData_AniIndex_Direction(HostID remote, RmiContext rmiContext , System.UInt32 key , System.UInt64 UTime , Shared.HeroSkillStartData_AniIndex_Direction skillStartDataAniIdxDir)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26196;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, key);
			Marshaler.Write(__msg, UTime);
			Shared.Marshaler.Write(__msg, skillStartDataAniIdxDir);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of the AniIndex and Direction sync, with the same three-value layout
		/// under 26196.
		/// </summary>
		public bool Sync_HeroSkillStartData_AniIndex_Direction(HostID[] remotes, RmiContext rmiContext , System.UInt32 key , System.UInt64 UTime , Shared.HeroSkillStartData_AniIndex_Direction skillStartDataAniIdxDir)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26196;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, key);
			Marshaler.Write(__msg, UTime);
			Shared.Marshaler.Write(__msg, skillStartDataAniIdxDir);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// AniIndex plus StackCnt sync for one host, RmiID 26197. Its argument list matches the
		/// other variants in shape, so the ID is what tells a decoder which struct type follows key
		/// and UTime.
		/// </summary>
		public bool Sync_HeroSkillStartData_AniIndex_StackCnt(HostID remote, RmiContext rmiContext , System.UInt32 key , System.UInt64 UTime , Shared.HeroSkillStartData_AniIndex_StackCnt skillStartDataAniIdxStackCnt)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26197;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, key);
			Marshaler.Write(__msg, UTime);
			Shared.Marshaler.Write(__msg, skillStartDataAniIdxStackCnt);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of the AniIndex plus StackCnt sync under 26197.
		/// </summary>
		public bool Sync_HeroSkillStartData_AniIndex_StackCnt(HostID[] remotes, RmiContext rmiContext , System.UInt32 key , System.UInt64 UTime , Shared.HeroSkillStartData_AniIndex_StackCnt skillStartDataAniIdxStackCnt)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26197;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, key);
			Marshaler.Write(__msg, UTime);
			Shared.Marshaler.Write(__msg, skillStartDataAniIdxStackCnt);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Direction plus StackCnt sync for one host, RmiID 26198. It has the same key, UTime,
		/// struct layout as its neighbours.
		/// </summary>
		public bool Sync_HeroSkillStartData_Direction_StackCnt(HostID remote, RmiContext rmiContext , System.UInt32 key , System.UInt64 UTime , Shared.HeroSkillStartData_Direction_StackCnt skillStartDataDirStackCnt)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26198;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, key);
			Marshaler.Write(__msg, UTime);
			Shared.Marshaler.Write(__msg, skillStartDataDirStackCnt);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of the Direction plus StackCnt sync under 26198.
		/// </summary>
		public bool Sync_HeroSkillStartData_Direction_StackCnt(HostID[] remotes, RmiContext rmiContext , System.UInt32 key , System.UInt64 UTime , Shared.HeroSkillStartData_Direction_StackCnt skillStartDataDirStackCnt)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26198;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, key);
			Marshaler.Write(__msg, UTime);
			Shared.Marshaler.Write(__msg, skillStartDataDirStackCnt);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Simple skill-start sync, RmiID 26199, the last ID in the skill-start block. The layout
		/// is key, UTime, then the Simple struct.
		/// </summary>
		public bool Sync_HeroSkillStartData_Simple(HostID remote, RmiContext rmiContext , System.UInt32 key , System.UInt64 UTime , Shared.HeroSkillStartData_Simple skillStartDataSimple)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26199;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, key);
			Marshaler.Write(__msg, UTime);
			Shared.Marshaler.Write(__msg, skillStartDataSimple);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of the Simple sync. The message is built once for all targets.
		/// </summary>
		public bool Sync_HeroSkillStartData_Simple(HostID[] remotes, RmiContext rmiContext , System.UInt32 key , System.UInt64 UTime , Shared.HeroSkillStartData_Simple skillStartDataSimple)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26199;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, key);
			Marshaler.Write(__msg, UTime);
			Shared.Marshaler.Write(__msg, skillStartDataSimple);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Asks about another character by its Int64 index, RmiID 26200. The message is the ID
		/// followed by that one value; unlike the sync calls above, it carries no key or timestamp.
		/// </summary>
		public bool Send_ReqOtherCharacterLocationInfo(HostID remote, RmiContext rmiContext , System.Int64 otherHIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26200;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, otherHIDX);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of the location request. It writes the same single Int64 after 26200.
		/// </summary>
		public bool Send_ReqOtherCharacterLocationInfo(HostID[] remotes, RmiContext rmiContext , System.Int64 otherHIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26200;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, otherHIDX);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// The guild requests start here at RmiID 26201. This one takes no argument, so the message
		/// is only the ID; which guild is meant is not carried in the message.
		/// </summary>
		public bool Req_GetMyGuildInfo(HostID remote, RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26201;
			__msg.Write(__msgid);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of the my-guild request. The message again holds only the ID.
		/// </summary>
		public bool Req_GetMyGuildInfo(HostID[] remotes, RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26201;
			__msg.Write(__msgid);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Recommended-guild-list request, RmiID 26202. It carries no arguments, so the ID alone
		/// makes up the message.
		/// </summary>
		public bool Req_GetRecommendGuildList(HostID remote, RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26202;
			__msg.Write(__msgid);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of the recommended-list request under 26202.
		/// </summary>
		public bool Req_GetRecommendGuildList(HostID[] remotes, RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26202;
			__msg.Write(__msgid);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Guild search, RmiID 26203, with one string argument. The string goes to the marshaler as
		/// given; this method does not check it for null or empty.
		/// </summary>
		public bool Req_SearchGuild(HostID remote, RmiContext rmiContext , System.String like_guild_name)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26203;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, like_guild_name);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of the guild search. The string is written once after 26203.
		/// </summary>
		public bool Req_SearchGuild(HostID[] remotes, RmiContext rmiContext , System.String like_guild_name)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26203;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, like_guild_name);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Member-list request for the sender's guild, RmiID 26204. It has no arguments.
		/// </summary>
		public bool Req_GetMyGuildMemberList(HostID remote, RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26204;
			__msg.Write(__msgid);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of the member-list request under 26204.
		/// </summary>
		public bool Req_GetMyGuildMemberList(HostID[] remotes, RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26204;
			__msg.Write(__msgid);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Applicant-list request, RmiID 26205. Like the other list requests, it writes only the
		/// ID.
		/// </summary>
		public bool Req_GetMyGuildApplicantList(HostID remote, RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26205;
			__msg.Write(__msgid);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of the applicant-list request under 26205.
		/// </summary>
		public bool Req_GetMyGuildApplicantList(HostID[] remotes, RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26205;
			__msg.Write(__msgid);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Create-guild request, RmiID 26206. The name is written first, then the emblem symbol,
		/// then the background. For example, ("Alpha", 3, 7) produces 26206, "Alpha", 3, 7 in that
		/// order. Swapping the two Int32 arguments at a call site would still compile but would
		/// swap their meaning when read.
		/// </summary>
		public bool Req_CreateGuild(HostID remote, RmiContext rmiContext , System.String guild_name , System.Int32 emblem_symbol , System.Int32 emblem_background)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26206;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, guild_name);
			Marshaler.Write(__msg, emblem_symbol);
			Marshaler.Write(__msg, emblem_background);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of create-guild. It writes the same three values in the same order.
		/// </summary>
		public bool Req_CreateGuild(HostID[] remotes, RmiContext rmiContext , System.String guild_name , System.Int32 emblem_symbol , System.Int32 emblem_background)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26206;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, guild_name);
			Marshaler.Write(__msg, emblem_symbol);
			Marshaler.Write(__msg, emblem_background);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Join request by guild index, RmiID 26207. Cancel-apply below has the identical
		/// single-Int64 layout, so only the ID tells the two calls apart.
		/// </summary>
		public bool Req_JoinToGuild(HostID remote, RmiContext rmiContext , System.Int64 GIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26207;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, GIDX);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of the join request under 26207.
		/// </summary>
		public bool Req_JoinToGuild(HostID[] remotes, RmiContext rmiContext , System.Int64 GIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26207;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, GIDX);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Cancel-apply request, RmiID 26208, carrying one guild index.
		/// </summary>
		public bool Req_CancelGuildApply(HostID remote, RmiContext rmiContext , System.Int64 GIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26208;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, GIDX);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of cancel-apply. It writes the same Int64 after 26208.
		/// </summary>
		public bool Req_CancelGuildApply(HostID[] remotes, RmiContext rmiContext , System.Int64 GIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26208;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, GIDX);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Accept request by applicant index, RmiID 26209. Decline below uses the same layout with
		/// 26210, so a wrong ID here would turn an accept into a decline on the wire.
		/// </summary>
		public bool Req_AcceptGuildApplication(HostID remote, RmiContext rmiContext , System.Int64 applicantHIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26209;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, applicantHIDX);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of accept under 26209.
		/// </summary>
		public bool Req_AcceptGuildApplication(HostID[] remotes, RmiContext rmiContext , System.Int64 applicantHIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26209;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, applicantHIDX);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Decline request for one applicant, RmiID 26210, carrying the applicant index.
		/// </summary>
		public bool Req_DeclineGuildApplication(HostID remote, RmiContext rmiContext , System.Int64 applicantHIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26210;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, applicantHIDX);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of decline under 26210.
		/// </summary>
		public bool Req_DeclineGuildApplication(HostID[] remotes, RmiContext rmiContext , System.Int64 applicantHIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26210;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, applicantHIDX);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// All-decline request, RmiID 26211. It carries no applicant index, in contrast to the
		/// single decline above.
		/// </summary>
		public bool Req_AllDeclineGuildApplication(HostID remote, RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26211;
			__msg.Write(__msgid);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of all-decline. The message is the ID only.
		/// </summary>
		public bool Req_AllDeclineGuildApplication(HostID[] remotes, RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26211;
			__msg.Write(__msgid);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Leave-guild request, RmiID 26212. The prefix string is the only argument written.
		/// </summary>
		public bool Req_LeaveGuild(HostID remote, RmiContext rmiContext , System.String prefix)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26212;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, prefix);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of leave-guild. It writes the prefix after 26212.
		/// </summary>
		public bool Req_LeaveGuild(HostID[] remotes, RmiContext rmiContext , System.String prefix)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26212;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, prefix);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Expel request by member index, RmiID 26213. The layout is the same single Int64 as
		/// accept and decline.
		/// </summary>
		public bool Req_ExpelGuildMember(HostID remote, RmiContext rmiContext , System.Int64 memberHIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26213;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, memberHIDX);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of expel under 26213.
		/// </summary>
		public bool Req_ExpelGuildMember(HostID[] remotes, RmiContext rmiContext , System.Int64 memberHIDX)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26213;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, memberHIDX);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Disband request, RmiID 26214. It has no arguments, so the message is the ID only.
		/// </summary>
		public bool Req_DisbandGuild(HostID remote, RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26214;
			__msg.Write(__msgid);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of disband under 26214.
		/// </summary>
		public bool Req_DisbandGuild(HostID[] remotes, RmiContext rmiContext )
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26214;
			__msg.Write(__msgid);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Notice-change request, RmiID 26215. The new notice string is the only value after the
		/// ID.
		/// </summary>
		public bool Req_ChangeGuildNotice(HostID remote, RmiContext rmiContext , System.String notice)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26215;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, notice);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of the notice change under 26215.
		/// </summary>
		public bool Req_ChangeGuildNotice(HostID[] remotes, RmiContext rmiContext , System.String notice)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26215;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, notice);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Guild-settings change, RmiID 26216, the highest ID in this file. It writes a bool, an
		/// Int32 and a string in parameter order. For example, (true, 30, "hi") produces 26216,
		/// true, 30, "hi".
		/// </summary>
		public bool Req_ChangeGuildInfomation(HostID remote, RmiContext rmiContext , System.Boolean auto_accept , System.Int32 limit_level , System.String introduction)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26216;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, auto_accept);
			Marshaler.Write(__msg, limit_level);
			Marshaler.Write(__msg, introduction);
			HostID[] __msgvect = new HostID[1];__msgvect[0] = remote;
						
			return RmiSend(__msgvect, rmiContext, __msg, "" , __msgid );
		}
		
		/// <summary>
		/// Host-array form of the settings change. It keeps the bool, Int32, string order after
		/// 26216.
		/// </summary>
		public bool Req_ChangeGuildInfomation(HostID[] remotes, RmiContext rmiContext , System.Boolean auto_accept , System.Int32 limit_level , System.String introduction)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID __msgid = (RmiID)26216;
			__msg.Write(__msgid);
			Marshaler.Write(__msg, auto_accept);
			Marshaler.Write(__msg, limit_level);
			Marshaler.Write(__msg, introduction);
						
			return RmiSend(remotes, rmiContext, __msg, "" , __msgid );
		}
	};

}
