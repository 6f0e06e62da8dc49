namespace SharedWeb
{
    public class ReqRecoverInActiveAccount    // Client to server
	{
        // 계정 복구에 필요한 값                        
        public long AIDX;         // 복구 계정 idx
		public int LoginKey;      // LOGIN키
        public string PlayerID = string.Empty;
    }
	public class ResRecoverInActiveAccount    // server to client
	{
		/// <summary>
		/// Only 0 and 1 are defined: 0 means nothing changed and 1 means the account was recovered.
		/// </summary>
		public byte Value;		// 결과 0 : 값 반영 안됨 / 1 : 정상처리 됨
	}
}
