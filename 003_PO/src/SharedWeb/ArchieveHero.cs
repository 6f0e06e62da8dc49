using PParamDTO;

namespace SharedWeb
{
    public class ReqInActiveAccount    // Client to server
    {
        public long AIDX;         // 계정 idx
        public int LoginKey;      // LOGIN키
        public string PlayerID = string.Empty;
    }
    public class ResInActiveAccount    // server to client
    {
        /// <summary>
        /// Only 0 and 1 are defined: 0 means nothing changed and 1 means the account went inactive.
        /// </summary>
        public byte Value;        // 결과 0 : 값 반영 안됨 / 1 : 정상처리 됨
    }
}
