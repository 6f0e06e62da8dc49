/**
 * ネットワーク関連のコールバックをまとめて.
 */

using System.Collections.Generic;
using Shared;

namespace PO
{
	//! チャット種別
	public enum ChatMsgType : int
	{
		/// <summary>
		/// NONE is 0; ALL is there only for the chat UI and is not a message channel.
		/// </summary>
		NONE = 0,
		
		MEGAPHONE,      // メガホン(GmChat)
		ALLIANCE,       // chat
		FIELD,          // chat
		WHISPER,        // 귓속말(귓속말)
		PARTY,          // 파티(chat)
		GUILD,          // 길드(chat)

		SYSTEM,         // 시스템적인 메시지
		
		NOTICE,
		
		// チャットのUI上のための項目
		ALL,
        
        /// <summary>
        /// Max counts the entries before it and must stay last.
        /// </summary>
        Max,
	}
	
	// ! 접속 상태
	public enum ConnectionStatus : int
	{
		DISCONNECT,				// 접속 끊어진 상태
		WIFI,					// Wifi 접속 상태
		MOBILE,					// 3G/LTE 접속 상태
	}
}

namespace PO.Network
{
	//! CI리스폰스 에러
	public enum CIWebError : int
	{
		/// <summary>
		/// ETC is 0 and covers any status without its own entry; the other names follow HTTP status
		/// codes.
		/// </summary>
		ETC,					// 에러 종류 기타
		E400,					// Bad Request
		E401,					// Unauthorized 허가 없음. 인증 불능
		E403,					// Forbidden 액세스 금지
		E404,					// Not Found 찾을 수 없음
		E500,					// Internal Server Error 내부 서버 에러
		E502,					// Bad Gateway
		E503,					// Service Unavailable 서비스 이용 불능
		E504,					// Gateway Timeout 게이트 웨이가 Timeout
		/// <summary>
		/// A communication timeout, separate from the HTTP 504 gateway timeout.
		/// </summary>
		TIME_OUT,				// 통신 Timeout
	}
	
	public enum DisconnectedPostProcessing : int
	{
		/// <summary>
		/// Nothing is 0, the default value.
		/// </summary>
		Nothing,

		Go_CI,
		Go_TitleState,
		Go_CharacterState,
		Escape_CurrentState,
	}
	
	public enum DisconnectionMsg
	{
	    /// <summary>
	    /// The values are given explicitly, so new messages take 6 and up.
	    /// </summary>
	    Lobby_ConnectFail = 0, //!< 로비 서버에 접속 실패
	    World_ConnectFail = 1, //!< 월드 서버에 접속 실패
	    ResponsePacket_Timeout = 2, //!< ResponsePacket 을 기다리다가 Timeout에 걸렸음 (Proud에서 보내주는 에러)
	    CS_Version_Difference = 3, //!< CS버전 불일치에 의한 접속 실패
	    Reconnection_Fail = 4, //!< Reconnection 실패
	    End = 6,
	    Disconnected_While_Loading = 5, //!< 로딩 도중 ConnectingServer가 끊김에 의한 에러
    }

	/**
	 * 업적 리워드 입력 완료 처리를 하는 콜백 함수.
	 */
	public delegate void AchievementRewardCallback( bool is_post, List<CostData> cost_datas, List<ItemData> update_item_list, int rewardTitleID );

	/**
	 * 던전 기록 패킷 수신시 처리.
	 */
	public delegate void DungeonRecordRecvCallback( ErrorResult error_result,int dungeonPParamId, int heroType, string name, int level, int clearTime, int secondClassID );
}
