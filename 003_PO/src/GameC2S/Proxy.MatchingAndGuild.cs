/*
 * Builds and sends client-to-server remote calls for matching, ranking, guild and chat requests
 * over the Proud networking library. Every public method follows the same path: it creates a fresh
 * Message, copies the simple-packet flag from the inherited core, writes the call's fixed RmiID,
 * marshals its arguments in parameter order, and hands the message to RmiSend, returning its bool
 * as is. The methods keep no state of their own beyond that core, and they do not need to be
 * called in any order. Most calls come in pairs: one takes a single HostID and wraps it in a
 * one-element array, and the other passes a HostID array straight through.
 */
namespace GameC2S
{
	using Nettention.Proud;
	#region C2S Proxy

	public partial class Proxy : Nettention.Proud.RmiProxy
	{

		/// <summary>
		/// Sends the closing-contents request, ID 26243, to every host in remotes. Its one argument
		/// is a Shared type, so it is written with Shared.Marshaler rather than the unqualified
		/// Marshaler that this class uses for primitive values.
		/// </summary>
		public bool Req_ClosiongContentsDatas( HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.ClosingContentsType type )
		{

			// Each call builds its own Message, so values written here cannot end up in another
			// call's payload.
			Message __msg = new Message( );
			// The flag is copied from the core before the ID or any argument is written, so the
			// whole message is built under the core's current packet mode.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			// The ID is the first value in the payload and is passed again to RmiSend. Both
			// literals must hold the same number, 26243 here, to tie this payload to this call.
			RmiID rmiId = (RmiID)26243;
			__msg.Write( rmiId );

			// After the ID, the payload holds only this one value.
			Shared.Marshaler.Write( __msg , type );

			// RmiSend's bool is returned unchanged, so a false result reaches the caller directly
			// and nothing here retries.
			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26243 );

		}

		/// <summary>
		/// Takes no arguments beyond routing, so the payload of ID 26244 is the ID alone. The
		/// single remote is wrapped into an array, so both overloads reach RmiSend the same way.
		/// </summary>
		public bool Req_GetAchievementList_OneDay( HostID remote, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26244;
			__msg.Write( rmiId );

			// The expression new HostID[] { remote } builds a new one-element array on every call.
			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26244 );

		}

		/// <summary>
		/// Builds the same message as the single-host overload, but the array form sends one built
		/// message to several hosts in a single RmiSend call.
		/// </summary>
		public bool Req_GetAchievementList_OneDay( HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26244;
			__msg.Write( rmiId );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26244 );

		}

		/// <summary>
		/// Sends ID 26245 followed by modeType, zonePParamID and isImmediateStart. For example,
		/// modeType 1, zonePParamID 5 and isImmediateStart true give a payload of 26245, 1, 5, true
		/// in that order.
		/// </summary>
		public bool Req_MatchingGroup_Create( HostID remote, Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , bool isImmediateStart )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26245;
			__msg.Write( rmiId );

			// The write order fixes the wire layout. Reordering these three lines moves each
			// value, so whatever reads ID 26245 must read a byte, an int and a bool in this same
			// order.
			Marshaler.Write( __msg , modeType );
			Marshaler.Write( __msg , zonePParamID );
			Marshaler.Write( __msg , isImmediateStart );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26245 );

		}

		/// <summary>
		/// Array overload of the same call; its payload matches the single-host form field for
		/// field.
		/// </summary>
		public bool Req_MatchingGroup_Create( HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , bool isImmediateStart )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26245;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , modeType );
			Marshaler.Write( __msg , zonePParamID );
			Marshaler.Write( __msg , isImmediateStart );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26245 );

		}

		/// <summary>
		/// ID 26246 carries four values after the ID: modeType, zonePParamID, prepareGroupID and
		/// isAccept. Compared with the create call, it adds prepareGroupID and replaces
		/// isImmediateStart with isAccept.
		/// </summary>
		public bool Req_MatchingGroup_Create_Inquire( HostID remote, Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , int prepareGroupID , bool isAccept )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26246;
			__msg.Write( rmiId );

			// modeType is a byte, so only values 0 to 255 can be sent, and the caller must narrow
			// any wider value before the call compiles.
			Marshaler.Write( __msg , modeType );
			Marshaler.Write( __msg , zonePParamID );
			Marshaler.Write( __msg , prepareGroupID );
			Marshaler.Write( __msg , isAccept );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26246 );

		}

		/// <summary>
		/// Array form of ID 26246, with the same four-field layout.
		/// </summary>
		public bool Req_MatchingGroup_Create_Inquire( HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , int prepareGroupID , bool isAccept )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26246;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , modeType );
			Marshaler.Write( __msg , zonePParamID );
			Marshaler.Write( __msg , prepareGroupID );
			Marshaler.Write( __msg , isAccept );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26246 );

		}

		/// <summary>
		/// The cancel call, ID 26247, names its target by modeType, zonePParamID and groupIndex,
		/// written in that order after the ID.
		/// </summary>
		public bool Req_Matching_Cancel( HostID remote, Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , int groupIndex )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26247;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , modeType );
			Marshaler.Write( __msg , zonePParamID );
			// groupIndex is written as a plain int with no range check here, so any index,
			// including a negative one, is sent as given.
			Marshaler.Write( __msg , groupIndex );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26247 );

		}

		/// <summary>
		/// Array form of the cancel call, with the same three-field layout as the single-host
		/// version.
		/// </summary>
		public bool Req_Matching_Cancel( HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , int groupIndex )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26247;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , modeType );
			Marshaler.Write( __msg , zonePParamID );
			Marshaler.Write( __msg , groupIndex );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26247 );

		}

		/// <summary>
		/// ID 26248 carries the longest payload in this class: modeType, zonePParamID, groupIndex,
		/// roomIndex and isAccept. For example, modeType 2, zone 7, group 3, room 0 and isAccept
		/// false give the payload 26248, 2, 7, 3, 0, false.
		/// </summary>
		public bool Req_MatchedGame_Start_Accept( HostID remote, Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , int groupIndex , int roomIndex , bool isAccept )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26248;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , modeType );
			Marshaler.Write( __msg , zonePParamID );
			Marshaler.Write( __msg , groupIndex );
			// roomIndex sits between groupIndex and isAccept. Both are ints, so swapping these two
			// writes would not change the payload's size, and a mismatch in order would not show
			// up in the length.
			Marshaler.Write( __msg , roomIndex );
			Marshaler.Write( __msg , isAccept );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26248 );

		}

		/// <summary>
		/// Array form of ID 26248, with the same five fields in the same order.
		/// </summary>
		public bool Req_MatchedGame_Start_Accept( HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte modeType , int zonePParamID , int groupIndex , int roomIndex , bool isAccept )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26248;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , modeType );
			Marshaler.Write( __msg , zonePParamID );
			Marshaler.Write( __msg , groupIndex );
			Marshaler.Write( __msg , roomIndex );
			Marshaler.Write( __msg , isAccept );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26248 );

		}

		/// <summary>
		/// ID 26249 takes no arguments, so the payload is only the ID.
		/// </summary>
		public bool Req_MatchingRoomList( HostID remote, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26249;
			__msg.Write( rmiId );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26249 );

		}

		public bool Req_MatchingRoomList( HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26249;
			__msg.Write( rmiId );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26249 );

		}

		/// <summary>
		/// ID 26250 sends one byte, modeType, after the ID.
		/// </summary>
		public bool Req_MatchingGroup_Info( HostID remote, Nettention.Proud.RmiContext rmiContext , byte modeType )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26250;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , modeType );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26250 );

		}

		public bool Req_MatchingGroup_Info( HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte modeType )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26250;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , modeType );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26250 );

		}

		/// <summary>
		/// ID 26251 takes no arguments beyond routing, unlike ID 26247, which names one group by
		/// three fields.
		/// </summary>
		public bool Req_AllMatching_Cancel( HostID remote, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26251;
			__msg.Write( rmiId );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26251 );

		}

		public bool Req_AllMatching_Cancel( HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26251;
			__msg.Write( rmiId );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26251 );

		}

		/// <summary>
		/// ID 26252 carries only the ID.
		/// </summary>
		public bool Req_GetRemainTimeFromDailyResetTime( HostID remote, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26252;
			__msg.Write( rmiId );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26252 );

		}

		public bool Req_GetRemainTimeFromDailyResetTime( HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26252;
			__msg.Write( rmiId );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26252 );

		}

		/// <summary>
		/// ID 26253 carries only the ID.
		/// </summary>
		public bool Req_CheckShopMissionRewardable( HostID remote, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26253;
			__msg.Write( rmiId );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26253 );

		}

		public bool Req_CheckShopMissionRewardable( HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26253;
			__msg.Write( rmiId );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26253 );

		}

		/// <summary>
		/// ID 26254 sends one byte, modeType, in the same layout as ID 26250. Only the ID number
		/// tells these two calls apart.
		/// </summary>
		public bool Req_MatchingRule( HostID remote, Nettention.Proud.RmiContext rmiContext , byte modeType )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26254;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , modeType );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26254 );

		}

		public bool Req_MatchingRule( HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte modeType )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26254;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , modeType );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26254 );

		}

		/// <summary>
		/// ID 26255 sends UTime as a ulong, the only 64-bit value written in this class.
		/// </summary>
		public bool Req_TimeKey( HostID remote, Nettention.Proud.RmiContext rmiContext , ulong UTime )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26255;
			__msg.Write( rmiId );

			// UTime is unsigned, so it cannot carry a negative value, and the caller must convert
			// any signed time before calling.
			Marshaler.Write( __msg , UTime );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26255 );

		}

		public bool Req_TimeKey( HostID[] remotes, Nettention.Proud.RmiContext rmiContext , ulong UTime )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26255;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , UTime );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26255 );

		}

		/// <summary>
		/// ID 26256 carries only the ID.
		/// </summary>
		public bool Req_UnPaidRankRewards( HostID remote, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26256;
			__msg.Write( rmiId );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26256 );

		}

		public bool Req_UnPaidRankRewards( HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26256;
			__msg.Write( rmiId );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26256 );

		}

		/// <summary>
		/// ID 26257 sends type as a byte, then starNum and count as ints. For example, type 0,
		/// starNum 1 and count 20 give the payload 26257, 0, 1, 20.
		/// </summary>
		public bool Req_GetViewRankDatas( HostID remote, Nettention.Proud.RmiContext rmiContext , byte type , int starNum , int count )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26257;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , type );
			Marshaler.Write( __msg , starNum );
			// count is written as given, and this method does not reject zero or negative values.
			Marshaler.Write( __msg , count );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26257 );

		}

		public bool Req_GetViewRankDatas( HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte type , int starNum , int count )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26257;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , type );
			Marshaler.Write( __msg , starNum );
			Marshaler.Write( __msg , count );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26257 );

		}

		/// <summary>
		/// ID 26258 carries only the ID.
		/// </summary>
		public bool Req_Guild_Occupy_Info( HostID remote, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26258;
			__msg.Write( rmiId );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26258 );

		}

		public bool Req_Guild_Occupy_Info( HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26258;
			__msg.Write( rmiId );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26258 );

		}

		/// <summary>
		/// ID 26259 carries only the ID.
		/// </summary>
		public bool Req_Guild_Occupy_MyRank( HostID remote, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26259;
			__msg.Write( rmiId );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26259 );

		}

		public bool Req_Guild_Occupy_MyRank( HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26259;
			__msg.Write( rmiId );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26259 );

		}

		/// <summary>
		/// ID 26260 sends startNum and then count. It has the same two-int layout as ID 26268, so
		/// only the ID tells the two calls apart.
		/// </summary>
		public bool Req_Guild_Occupy_RankPage( HostID remote, Nettention.Proud.RmiContext rmiContext , int startNum , int count )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26260;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , startNum );
			Marshaler.Write( __msg , count );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26260 );

		}

		public bool Req_Guild_Occupy_RankPage( HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int startNum , int count )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26260;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , startNum );
			Marshaler.Write( __msg , count );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26260 );

		}

		/// <summary>
		/// ID 26261 carries only the ID.
		/// </summary>
		public bool Req_GetSaveChatList( HostID remote, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26261;
			__msg.Write( rmiId );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26261 );

		}

		public bool Req_GetSaveChatList( HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26261;
			__msg.Write( rmiId );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26261 );

		}

		/// <summary>
		/// ID 26262 sends idx as a byte and then chat as a string; this is the only string argument
		/// in this class.
		/// </summary>
		public bool Send_Save_SaveChat( HostID remote, Nettention.Proud.RmiContext rmiContext , byte idx , string chat )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26262;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , idx );
			// chat follows idx, so the fixed-size byte comes before the variable-length string.
			Marshaler.Write( __msg , chat );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26262 );

		}

		public bool Send_Save_SaveChat( HostID[] remotes, Nettention.Proud.RmiContext rmiContext , byte idx , string chat )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26262;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , idx );
			Marshaler.Write( __msg , chat );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26262 );

		}

		/// <summary>
		/// ID 26263 carries only the ID.
		/// </summary>
		public bool Req_Guild_ContentsInfo( HostID remote, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26263;
			__msg.Write( rmiId );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26263 );

		}

		public bool Req_Guild_ContentsInfo( HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26263;
			__msg.Write( rmiId );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26263 );

		}

		/// <summary>
		/// ID 26264 uses both marshalers: contents is written through Shared.Marshaler and apply
		/// through the unqualified Marshaler, in that order.
		/// </summary>
		public bool Req_Apply_Guild_Contents( HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Guild_Contents contents , bool apply )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26264;
			__msg.Write( rmiId );

			Shared.Marshaler.Write( __msg , contents );
			Marshaler.Write( __msg , apply );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26264 );

		}

		public bool Req_Apply_Guild_Contents( HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Guild_Contents contents , bool apply )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26264;
			__msg.Write( rmiId );

			Shared.Marshaler.Write( __msg , contents );
			Marshaler.Write( __msg , apply );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26264 );

		}

		/// <summary>
		/// ID 26265 carries only the ID.
		/// </summary>
		public bool Req_EscapeEmergency( HostID remote, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26265;
			__msg.Write( rmiId );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26265 );

		}

		public bool Req_EscapeEmergency( HostID[] remotes, Nettention.Proud.RmiContext rmiContext )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26265;
			__msg.Write( rmiId );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26265 );

		}

		/// <summary>
		/// ID 26266 sends one Shared.Guild_Contents value, written through Shared.Marshaler.
		/// </summary>
		public bool Req_GuildWar_MatchCount( HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Guild_Contents contents )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26266;
			__msg.Write( rmiId );

			Shared.Marshaler.Write( __msg , contents );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26266 );

		}

		public bool Req_GuildWar_MatchCount( HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Guild_Contents contents )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26266;
			__msg.Write( rmiId );

			Shared.Marshaler.Write( __msg , contents );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26266 );

		}

		/// <summary>
		/// ID 26267 has the same single-field layout as ID 26266; only the ID differs.
		/// </summary>
		public bool Req_GuildWar_Enter( HostID remote, Nettention.Proud.RmiContext rmiContext , Shared.Guild_Contents contents )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26267;
			__msg.Write( rmiId );

			Shared.Marshaler.Write( __msg , contents );

			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26267 );

		}

		public bool Req_GuildWar_Enter( HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Shared.Guild_Contents contents )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26267;
			__msg.Write( rmiId );

			Shared.Marshaler.Write( __msg , contents );

			return RmiSend( remotes , rmiContext , __msg , @"" , (RmiID)26267 );

		}

		/// <summary>
		/// ID 26268 sends startNum and then count after the ID. For example, startNum 0 and count
		/// 10 give the payload 26268, 0, 10.
		/// </summary>
		public bool Req_GuildRankDatas( HostID remote, Nettention.Proud.RmiContext rmiContext , int startNum , int count )
		{

			Message __msg = new Message( );
			__msg.SimplePacketMode = base.core.IsSimplePacketMode( );
			RmiID rmiId = (RmiID)26268;
			__msg.Write( rmiId );

			Marshaler.Write( __msg , startNum );
			Marshaler.Write( __msg , count );

			// The single remote is wrapped into a one-element array, just as in every other
			// single-host overload.
			return RmiSend( new HostID[] { remote} , rmiContext , __msg , @"" , (RmiID)26268 );

		}
	}
	#endregion //C2S Proxy
}
