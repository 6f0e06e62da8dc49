/*
 * Request and response holders for account, hero and server-entry calls. Most requests carry
 * LoginKey and PlayerID, and most responses lead with an Error_ContetntsServer field. Nested data
 * reuses AccountData, HeroData and HeroShapeData, and each constructor here creates those nested
 * objects or lists, so a new instance holds empty data rather than null. String fields default to
 * string.Empty.
 */
using System.Collections.Generic;
using PParamDTO;

namespace SharedWeb
{
    public class ReqAccountInfo
    {
        public int LoginKey; //LOGIN키
        public string PlayerID = string.Empty;
    }

    /// <summary>
    /// IsPreOpenCustomize and IsCollaboration_Ultraman are bytes rather than bools, so readers
    /// compare them with 0 instead of testing them directly.
    /// </summary>
    public class ResAccountInfo
    {
        public Error_ContetntsServer ErrorResult;
        public int LoginKey;
        public byte IsPreOpenCustomize; //피(제작하기)오픈 여부 //  byte
        public byte IsCollaboration_Ultraman; //울트라맨 콜라보레이션 오픈 여부 // byte
        public bool IsLimetedArkandAliiance; //아크 진영 제한
        public bool IsLimetedBelzabueAliiance; //벨자브 진영 제한
        public byte RecommendedAlliance; // 벨자브=15, 아크=16
        public long RepresentationAccountIDX;
        public int RepresentationServerGroupID;
        public List<AccountData> AccountDataList;

        public ResAccountInfo()
        {
            AccountDataList = new List<AccountData>();
        }
    }

    public class ReqGetHeroList
    {
        public long AIDX;
        public int LoginKey;
        public string PlayerID = string.Empty;
    }

    public class ResGetHeroList
    {
        public Error_ContetntsServer ErrorResult;
        public bool IsLimetedArkandAliiance; //아크 진영 제한
        public bool IsLimetedBelzabueAliiance; //벨자브 진영 제한
        public byte RecommendedAlliance; // 벨자브=15, 아크=16
        public byte AllianceType; //영웅을 선택하지 않으면 플레이어 기준 진영.
        public List<HeroData> HeroList;

        /// <summary>
        /// HeroList is created empty; AllianceType here is a single byte that stands apart from
        /// each hero's own AllianceType.
        /// </summary>
        public ResGetHeroList()
        {
            HeroList = new List<HeroData>();
        }
    }

    public class ReqRepresentationAccount
    {
        public int LoginKey; //LOGIN키
        public long AIDX; //계정 키
        public int ServiceGroupID; //로그인한 서버
        public string PlayerID = string.Empty;
    }

    public class ResRepresentationAccount
    {
        public byte Value;
    }

    public class ReqChangeShapeData
    {
        public int LoginKey; // LOGIN키
        public long HIDX;
        /// <summary>
        /// Created in the constructor, so the three shape lists exist but stay empty until the
        /// caller fills them.
        /// </summary>
        public HeroShapeData HeroShapeData;
        public string PlayerID = string.Empty;

        public ReqChangeShapeData()
        {
            HeroShapeData = new HeroShapeData();
        }
    }

    public class ResChangeShapeData
    {
        public Error_ContetntsServer ErrorResult;
    }

    public class ReqChangeHeroName
    {
        public int LoginKey; // LOGIN키
        public long HIDX;
        public string HeroName = string.Empty;
        public string PlayerID = string.Empty;
    }

    public class ResChangeHeroName
    {
        public Error_ContetntsServer ErrorResult;
    }

    public class ReqHeroCreate
    {
        public long AIDX; // 계정 번호             
        public int LoginKey;
        public int PParamID; // 원본 캐릭 테이블 id
        public string HeroName = string.Empty; // 할당된 캐릭명
        public byte AllianceType; //영웅 진영 1:천마  2:뱀파이어
        public HeroShapeData HeroShapeData;
        public byte MarketType;
        public string PlayerID = string.Empty;

        public ReqHeroCreate()
        {
            HeroShapeData = new HeroShapeData();
        }
    }

    public class ReqCheckDeleteHero
    {
        public long AIDX;
        public int LoginKey;
        public long HIDX;
        public string PlayerID = string.Empty;
    }

    public class ResCheckDeleteHero
    {
        public Error_ContetntsServer ErrorResult;
    }

    public class ResHeroCreate
    {
        public Error_ContetntsServer ErrorResult;
        public long RepresentationHIDX;
        public HeroData HeroData; //생성한 영웅 정보

        /// <summary>
        /// The response always carries a HeroData; if none is assigned, its HIDX is 0 and its lists
        /// are empty.
        /// </summary>
        public ResHeroCreate()
        {
            HeroData = new HeroData();
        }
    }

    public class ReqGameServerInfo
    {
        public long AIDX;
        public int LoginKey; //LOGIN키
        public byte Alliance;
        public string PlayerID = string.Empty;
        public int Version;
    }

    /// <summary>
    /// Holds two endpoints, each an IP string with an int port, plus zone and hero identifiers and
    /// a LoginKey returned with them.
    /// </summary>
    public class ResGameServerInfo
    {
        public Error_ContetntsServer ErrorResult;//로그인 처리 상태
        // 게임서버 정보
        public int GameServerPort; // 포트
        public int ChatServerPort; // 포트
        public byte MapType;

        public string GameServerIp = string.Empty; //접속할 게임서버의 IP
        public string ChatServerIp = string.Empty; // 접속할 걷팅서버 IP
        public int ZoneLinkID;
        public int ZoneIDX;
        public long HIDX;
        public int LoginKey;
    }

    /// <summary>
    /// Carries only AIDX and LoginKey, unlike the other requests in this file, which also send
    /// PlayerID.
    /// </summary>
    public class ReqGameStart_FromCS
    {
        public long AIDX;
        public int LoginKey;
    }

    public class ResGameStart_FromCS
    {
        public Error_ContetntsServer ErrorResult;
    }

    public class ReqConnEvent
    {
        public long AIDX;
        public int LoginKey;
        public long HIDX;
        public string LanguageCode = string.Empty;
        public string PlayerID = string.Empty;
    }

    public class ResConnEvent
    {
        public Error_ContetntsServer ErrorResult;
        /// <summary>
        /// A byte count, so it ranges from 0 to 255.
        /// </summary>
        public byte ConnEventCnt;
    }
}
