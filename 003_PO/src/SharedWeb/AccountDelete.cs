/*
 * Plain request and result holders with public fields only; string fields start as string.Empty
 * rather than null, and numeric fields start at zero.
 */
using PParamDTO;

namespace SharedWeb
{
    public class ReqAccountDelete
    {
        public long AIDX;//계정
        public int LoginKey; //LOGIN키
        public string AppID = string.Empty;
        public string DID = string.Empty;
        public string PlayerID = string.Empty;
        public string PlayerToken = string.Empty;
    }

    public class ResAccountDelete
    {
        public int ResultCode;
        public string ResultMsg = string.Empty;
    }
}
