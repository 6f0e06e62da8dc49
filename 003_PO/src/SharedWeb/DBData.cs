/*
 * Login, server-list, account-flag and event messages, with the small data types they nest. Both
 * login requests create their own DeviceInfo, so device fields, including the linked-account list,
 * are never null on a new request. ResGetServerGroupInfos_ServerGroupData is shared by both
 * server-list responses, and responses that hold lists build them in their constructors.
 * ReqVersion_Login carries no fields at all.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedWeb
{
    public class IntStringPair
    {
        public int First;
        public string Second = string.Empty;
    }

    public class DeviceInfo
    {
        public string DeviceID = string.Empty;
        public string HiveID = string.Empty;
        /// <summary>
        /// Created inline, so every new DeviceInfo has an empty, non-null list.
        /// </summary>
        public List<string> LinkedAccountInfo = new List<string>();
        public string DeviceInfoStr = string.Empty;
        public string ClientVer = string.Empty;
        public string OS = string.Empty;
        public string Country = string.Empty;
        public string GraphicsVersion = string.Empty;
    }

    public class ChatLogData
    {
        public long Index;
        public long HIDX;
        public string Name = string.Empty;
        public string Message = string.Empty;
    }

    /// <summary>
    /// An empty type: an instance carries no data, only its type.
    /// </summary>
    public class ReqVersion_Login
    {
    }

    public class ResVersion_Login
    {
        public string Result = string.Empty;
    }

    // 게임서버에서 캐릭을 로드 하기 전 계정을 먼저 인증하고 현재 서버정보를 획득한다. 
    public class ReqLogin
    {
        public LoginType LoginType;

        public string UserId = string.Empty;
        public int ServiceGroupID; //서버 그룹의 ID
        public string PlatformId = string.Empty;
        public string Timestamp = string.Empty;
        public string Sign = string.Empty;
        public int Version;
        /// <summary>
        /// Initialized inline, so UserDeviceInfo and its string fields start non-null without a
        /// constructor.
        /// </summary>
        public DeviceInfo UserDeviceInfo = new DeviceInfo();
        public string PssCrd = string.Empty;
        //Webman
        public string WebmanUserId = string.Empty;
        public string WebmanToken = string.Empty;
        public string WebmanDeviceId = string.Empty;
    }

    /// <summary>
    /// Has the same four fields, in the same order, as the second login response below.
    /// </summary>
    public class ResLogin
    {
        public Error_Login ErrorResult;
        public int LoginKey;
        public bool FirstLogin;
        public int ResponseCode;
    }


    public class ReqLoginByHIVE
    {
        /// <summary>
        /// PlayerID is a long here, while the content-server requests in ContentsServer.cs carry it
        /// as a string; converting between the two is left to the caller.
        /// </summary>
        public long PlayerID;
        public int ServiceGroupID; //서버 그룹의 ID
        public string Auth_Token = string.Empty;
        public string AppID = string.Empty;
        public string DID = string.Empty;
        public int Version;
        public DeviceInfo UserDeviceInfo = new DeviceInfo();
    }

    public class ResLoginByHIVE
    {
        public Error_Login ErrorResult;//로그인 처리 상태
        public int LoginKey;//성공시 이것으로 게임서버에 입장시 계정인증용으로 사용
        public bool FirstLogin;//성공시 최초 접속한 계정인지 여부 (자동으로 계정 생성처리 됨)
        public int ResponseCode; // HIVE Response Code : GetToken - 9002, GetAccountByToken  
    }

    public class ReqGetServerGroupInfosByHive
    {
        public long PlayerID;
        public string Token = string.Empty;
        public string AppID = string.Empty;
        public string DID = string.Empty;
    }

    /// <summary>
    /// Uses the same server-group entry type as ResGetServerGroupInfos but has no ResponseCode
    /// field.
    /// </summary>
    public class ResGetServerGroupInfosByHive
    {
        public short LastSGID;
        public byte BlockType = 0;
        public List<ResGetServerGroupInfos_ServerGroupData> ServerGroupList;

        public ResGetServerGroupInfosByHive()
        {
            ServerGroupList = new List<ResGetServerGroupInfos_ServerGroupData>();
        }
    }

    // 서버를 선택할때 보여줄 서버목록 획득
    public class ReqGetServerGroupInfos
    {
        public string PlayerID = string.Empty;
    }

    /// <summary>
    /// One entry per server group; it carries two alliance and hero-count pairs like
    /// CNMyHeroServerInfoData, plus the server's name, user counts and maintenance and
    /// account-limit flags.
    /// </summary>
    public class ResGetServerGroupInfos_ServerGroupData
    {
        public short ID;//서버그룹의 아이디
        public string URL = string.Empty;//이미지보여줄 웹서버 URL:http://중첩ip:/어드민이 올릴 이미지 폴더위치/
        public bool IsRecommand;//추천서버
        public int MaxUser;//최대 유저수
        public int CurUser;//현재 접속한 유저수
        public string HeroName = string.Empty;//현재 접속한 유저중 가장 높은 레벨의 유저
        public int AllianceType;
        public int HeroCount;
        public int AllianceType_2;
        public int HeroCount_2;
        public bool Maintenance;
        public bool IsAccountCreateLimit;
        public string ServerName = string.Empty;//서버이름
    } 

    public class ResGetServerGroupInfos
    {
        /// <summary>
        /// LastSGID is a short, matching the short ID of each server-group entry.
        /// </summary>
        public short LastSGID;
        public byte BlockType;
        public int ResponseCode;
        public List<ResGetServerGroupInfos_ServerGroupData> ServerGroupList;

        public ResGetServerGroupInfos()
        {
            ServerGroupList = new List<ResGetServerGroupInfos_ServerGroupData>();
        }
    }

    public class ReqMyAccountInfo
    {
        public long PlayerID;
    }

    /// <summary>
    /// ServerID is a byte here, while ServerGroupID elsewhere is an int and the server-list entries
    /// use a short ID.
    /// </summary>
    public class ResMyAccountInfo_MyAccount
    {
        public string ServiceName = string.Empty;
        public string Hero_Name = string.Empty;
        public byte ServerID;
        public short Hero_Level;
        public int BattlePower;
    }

    public class ResMyAccountInfo
    {
        public List<ResMyAccountInfo_MyAccount> List;

        public ResMyAccountInfo()
        {
            List = new List<ResMyAccountInfo_MyAccount>();
        }
    }


	public class ReqGetAccountFlag
	{
		public long PlayerID;
		public string Token = string.Empty;
		public string AppID = string.Empty;
		public string DID = string.Empty;
	}
	
	public class ResGetAccountFlag
	{
		/// <summary>
		/// Flags is a single byte, so at most eight flags fit; ReqWriteAccountFlag sends the whole
		/// byte rather than single bits.
		/// </summary>
		public byte Flags;
		public bool Result;
	}
	
	public class ReqWriteAccountFlag
	{
		public long PlayerID;
		public byte Flags;
		public string Token = string.Empty;
		public string AppID = string.Empty;
		public string DID = string.Empty;
	}


	public class ResWriteAccountFlag
	{
		public bool Result;
	}
	
	public class ReqMercuryEventInfo
	{
		public int ServiceGroupID; //서버 그룹의 ID
		public long PlayerID;
		public string Token = string.Empty;
		public string AppID = string.Empty;
		public string DID = string.Empty;
	}

	public class ResMercuryEventInfo_MercuryEventData
	{
		public string CustomViewID = string.Empty;
		public List<IntStringPair> NameTable;

		public ResMercuryEventInfo_MercuryEventData()
		{
			NameTable = new List<IntStringPair>();
		}
	}

	public class ResMercuryEventInfo
	{
		public Error_Login Result;//로그인 처리 상태//로그인 처리 상태

		/// <summary>
		/// Created in the constructor; each entry holds a view ID string and its own NameTable
		/// list, which is also created empty.
		/// </summary>
		public List<ResMercuryEventInfo_MercuryEventData> MercuryEventList;

		public ResMercuryEventInfo()
		{
			MercuryEventList = new List<ResMercuryEventInfo_MercuryEventData>();
		}
	}
}
