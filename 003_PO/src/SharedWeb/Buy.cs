/*
 * Purchase request and result holders. Price and Currency are kept as strings, so no numeric
 * parsing happens here, and the result pairs an enum code with a separate int result and two
 * string identifiers.
 */
using PParamDTO;

namespace SharedWeb
{
    public class ReqBuyFrom
    {
        public long AIDX; //계정 
        public long HIDX;
        public int LoginKey; //LOGIN키
        public StoreType StoreType;
        public string PlayerID = string.Empty; //계정 
        public string PID = string.Empty;
        public string PurchaseBypassInfo = string.Empty;
        public string Currency = string.Empty;
        public string Price = string.Empty;
    }

    public class ResBuyFrom
    {
        public BillingResultCode ErrorResult;
        public int HIVEResult;
        public string HIVEMarketPID = string.Empty;
        public string HIVETransactionID = string.Empty;
    }
}
