/*
 * The request is keyed by LoginKey, PlayerID, HIDX and AIDX. The response returns hero and server
 * details, with creation and level-up times as int Unix-time values and remaining currency as an
 * int.
 */
using PParamDTO;


namespace SharedWeb
{
    public class ReqCNPayRoleInfo
    {
        public int LoginKey;
        public string PlayerID = string.Empty;
        public long HIDX;
        public long AIDX;
    }

    public class ResCNPayRoleInfo
    {
        public Error_ContetntsServer ErrorResult;

        public string ServerName = string.Empty;
        public short Level;
        public int ServerID;
        public int CreateHeroUnixTime;
        public int HeroLevelUpUnixTime;
        public int RemainDia;
        public string PayNoticeURL = string.Empty;
        public string PartyName = string.Empty;
    }
}
