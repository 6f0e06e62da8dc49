/*
 * Forwards account, hero, purchase, chat-log and maintenance requests to a ContentWebService,
 * logging each one through the supplied logger. Results come back only through the callback passed
 * to the service. init(object, ...) must be called first with the object that Contents.webService
 * returns, since every request dereferences _service and invokes _logger; the RmiProxy overload
 * stores nothing. Apart from the game-server info, connection-event and test-store requests, which
 * add or reshape arguments, each method passes its parameters through unchanged.
 */
using System;

namespace PO.Network
{
    public sealed class ContentsSender : IContentsSender
    {
		/// <summary>
		/// Store code sent with every test-store purchase, in place of a caller-supplied store
		/// type.
		/// </summary>
		private const byte TEST_STORE_CODE = 6;

		private ContentWebService _service;
		/// <summary>
		/// Invoked on every request, so a null logging_callback makes each request throw
		/// NullReferenceException.
		/// </summary>
		private LoggingCallback _logger;
		/// <summary>
		/// Called by IsRequestEnableCondition to learn whether the content link is up.
		/// </summary>
		private IsConnected _connected;
		private System.Action<int , System.Action> _timeout_callback;

		public void init(Nettention.Proud.RmiProxy proxy , IsConnected connected_callback, LoggingCallback logging_callback)
		{
		}
		
		public void init(object service , IsConnected connected_callback, LoggingCallback logging_callback)
		{
			// Explicit cast: any object other than a ContentWebService throws
			// InvalidCastException. A null service is accepted here and surfaces as a
			// NullReferenceException on the first request.
			_service = (ContentWebService)( service);
			_connected = connected_callback;
			_logger = logging_callback;
		}

		public void setReceiver(IReceiver receiver)
		{
		}

		public void setTimeoutCallback(Action<int , Action> callback)
		{
			_timeout_callback = callback;
		}
	    
        public void ReqAccountInfo( string playerID , int nLoginKey, ContentWebService.ReqAccountInfoCallback callback )
	    {
		    _service.ReqAccountInfo( playerID , nLoginKey, callback );
		    // Unlike the other requests, this log line is written after the request is handed to
		    // the service. It also includes the URL the service currently targets.
		    _logger( "계정 정보 요청 : {0}-{1} URL = {2}" , playerID, nLoginKey, _service.GetUrl());
	    }

	    public void ReqGetHeroList( string playerID , long nAccountIDX , int nLoginKey, ContentWebService.ReqGetHeroListCallback callback)
	    {
		    _logger( "히어로 리스트 요청 : {0}-{1}" , nAccountIDX , nLoginKey);
		    _service.ReqGetHeroList(  playerID, nAccountIDX , nLoginKey, callback);
	    }
	    
	    public void ReqGameServerInfo(string playerID, long nAccountIDX , int nLoginKey, AllianceType allianceType, ContentWebService.ReqGameServerInfoCallback callback)
	    {
		    _logger("게임 서버 정보 요청 : {0}-{1}", nAccountIDX, nLoginKey);

		    // Packs the arguments into one SharedWeb.ReqGameServerInfo, adds the client build
		    // number from Version, and narrows the alliance enum to a byte.
		    var request = new SharedWeb.ReqGameServerInfo()
		    {
			    AIDX = nAccountIDX,
			    LoginKey = nLoginKey,
			    PlayerID = playerID,
				Version = Version.BuildNumber,
			    Alliance = (byte)allianceType
		    };

		    _service.ReqGameServerInfo(request, callback);
	    }
	    
	    public void ReqCheckDeleteHero(string playerID, long nAccountIDX , int nLoginKey, long nHeroIDX, ContentWebService.ReqCheckDeleteHeroCallback callback )
	    {
		    _logger( "히어로 삭제 선체크 요청 : {0}-{1}-{2}" , nAccountIDX , nLoginKey, nHeroIDX );
		    _service.ReqCheckDeleteHero(playerID , nAccountIDX , nLoginKey, nHeroIDX , callback);
	    }

	    public void ReqDeleteHero(string playerId, long nAccountIDX , int nLoginKey, long nHeroIDX, AllianceType alliance, ContentWebService.ReqDeleteHeroCallback callback)
	    {
		    _logger( "히어로 삭제 요청 : {0}-{1}-{2}" , nAccountIDX , nLoginKey, nHeroIDX );
		    _service.ReqDeleteHero(playerId, nAccountIDX, nLoginKey, nHeroIDX, alliance, callback);
	    }

	    public void ReqCreateHero(string playerId, long nAccountIDX , int nLoginKey , int nHeroID , string sHeroName , AllianceType nAllianceType , byte nMarketType , SharedWeb.HeroShapeData HeroShapeData, ContentWebService.ReqCreateHeroCallback callback)
	    {
		    _logger( "히어로 생성 요청 : {0}-{1}-{2}" , nAccountIDX , nLoginKey , nHeroID);
		    _service.ReqCreateHero(playerId, nAccountIDX , nLoginKey , nHeroID , sHeroName , nAllianceType , nMarketType , HeroShapeData , callback);
	    }

	    public void ReqGameStart_FromCS(uint nAccountIDX , int nLoginKey , ContentWebService.ReqGameStart_FromCSCallback callback)
	    {
		    _logger( "게임 시작 요청 : {0}-{1}-{2}" , nAccountIDX , nLoginKey );
		    _service.ReqGameStart_FromCS(nAccountIDX , nLoginKey , callback);
	    }
	    
	    public void ReqConnEvent(long nAccountIDX , int nLoginKey , long nHeroIDX , string playerId , ContentWebService.ReqConnEventCallback callback)
	    {
		    _logger( "ReqConnEvent 보냄");
		    // Adds the current option language, converted by Options, as an extra argument between
		    // the hero index and the player id.
		    _service.ReqConnEvent(nAccountIDX , nLoginKey , nHeroIDX, Options.TransCurLanguageTypeToHiveLanguageCode(), playerId, callback);
	    }
	    
	    /// <summary>
	    /// The Apple, Google and OneStore methods take the same argument order and differ only in
	    /// the service call and callback type.
	    /// </summary>
	    public void ReqBuyFromApple( string playerId , long nAccountIDX , int nLoginKey , long nHeroIDX , byte btStoreType , string pid, string purchaseBypassInfo, string currency, string price, ContentWebService.ReqBuyFromAppleCallback callback)
	    {
		    _logger( "상품 구매 요청(애플) : {0}-{1}-{2}-{3}-{4}" , nAccountIDX , nLoginKey , nHeroIDX , btStoreType , pid);
		    _service.ReqBuyFromApple(playerId, nAccountIDX , nLoginKey , nHeroIDX , btStoreType , pid, purchaseBypassInfo, currency, price, callback);
	    }
	    
	    public void ReqBuyFromGoogle( string playerId , long nAccountIDX , int nLoginKey , long nHeroIDX , byte btStoreType , string pid , string purchaseBypassInfo, string currency, string price, ContentWebService.ReqBuyFromGoogleCallback callback)
	    {
		    _logger( "상품 구매 요청(구글) : {0}-{1}-{2}-{3}-{4}" , nAccountIDX , nLoginKey , nHeroIDX , btStoreType , pid);
		    _service.ReqBuyFromGoogle(playerId, nAccountIDX , nLoginKey , nHeroIDX , btStoreType , pid , purchaseBypassInfo, currency, price, callback);
	    }
	    
	    public void ReqBuyFromOneStore( string playerId , long nAccountIDX , int nLoginKey , long nHeroIDX , byte btStoreType , string pid , string purchaseBypassInfo, string currency, string price, ContentWebService.ReqBuyFromOneStoreCallback callback)
	    {
		    _logger( "상품 구매 요청(구글) : {0}-{1}-{2}-{3}-{4}" , nAccountIDX , nLoginKey , nHeroIDX , btStoreType , pid);
		    _service.ReqBuyFromOneStore(playerId, nAccountIDX , nLoginKey , nHeroIDX , btStoreType , pid , purchaseBypassInfo, currency, price, callback);
	    }

	    public void ReqBuyFromTestStore( string playerId , long nAccountIDX , int nLoginKey , long nHeroIDX , string pid , string price, ContentWebService.ReqBuyFromOneStoreCallback callback)
	    {
		    _logger( "상품 구매 요청(테스트) : {0}-{1}-{2}-{3}" , nAccountIDX , nLoginKey , nHeroIDX , pid);
		    // Purchase bypass info and currency are sent as empty strings, and the store type is
		    // fixed to TEST_STORE_CODE.
		    _service.ReqBuyFromTestStore(playerId, nAccountIDX , nLoginKey , nHeroIDX , TEST_STORE_CODE, pid , string.Empty, string.Empty, price, callback);
	    }
	    
	    public void ReqChangeShapeData( string playerID , int nLoginKey , long heroIDX , SharedWeb.HeroShapeData HeroShapeData , ContentWebService.ReqChangeShapeDataCallback callback)
	    {
		    _logger( "히어로 외형변경 요청");
		    _service.ReqChangeShapeData( playerID , nLoginKey , heroIDX , HeroShapeData , callback );
	    }
	    
	    public void ReqChangeHeroName( string playerID , int nLoginKey , long heroIDX , string newHeroName , ContentWebService.ResChangeHeroNameDataCallback callback)
	    {
		    _logger( "히어로 이름변경 요청");  
		    _service.ReqChangeHeroName( playerID , nLoginKey , heroIDX , newHeroName , callback );
	    }

	    public void ReqGetSvnRevision(ContentWebService.ReqGetSvnRevisionCallback callback)
	    {
		    _logger( "ReqGetSvnRevision");
		    _service.ReqGetSvnRevision(callback);
	    }

	    public void ReqGuildChatLog(string playerID, int loginKey,  long guildIdx, long chatIndx, ContentWebService.ReqGuildChatLogCallback callback)
	    {
		    _logger( "웹 서버 길드 채팅 히스토리 요청!! {0}" ,  chatIndx);
		    _service.ReqGuildChatLog(playerID, loginKey, guildIdx, chatIndx, callback);
	    }

	    public void ReqRecoverInActiveAccount(string playerID, long AIDX, int loginKey, ContentWebService.ReqRecoverInActiveAccountCallback callback)
	    {
		    _logger( "휴면 계정 복구 요청 playerID = {0}, AIDX = {1}, loginKey = {2}" , playerID, AIDX, loginKey);
		    _service.ReqRecoverInActiveAccount(playerID, AIDX, loginKey, callback);
	    }
	    
	    public void ReqRepresentationAccount(string playerID, long AIDX, int loginKey, int serviceGroupID, ContentWebService.ReqRepresentationAccountCallback callback)
	    {
		    _logger( "ReqRepresentationAccount 요청 playerID = {0}, AIDX = {1}, loginKey = {2}, serviceGroupID = {3}" , playerID, AIDX, loginKey, serviceGroupID);
		    _service.ReqRepresentationAccount(playerID, AIDX, loginKey, serviceGroupID , callback);
	    }
	    
	    /// <summary>
	    /// Returns true only when the connection callback reports connected and ResponseLock.Lock
	    /// returns false for lockRmiId.
	    /// </summary>
	    private bool IsRequestEnableCondition(Nettention.Proud.RmiID lockRmiId)
	    {
		    var isConnected = _connected();	// 실제 접속 중인지 확인 후 요청해야 하는지 판단한다 
		    // Both values are computed before the test below, so Lock is called even when the
		    // connection check has already failed.
		    var isLocked = ResponseLock.Lock( lockRmiId );
            
		    if(isConnected == false | isLocked == true)
		    {
				return false;			    
		    }
		    return true;
	    }
	    
	    public void ReqAccountDelete(
            string appID, string dID, string playerID, string playerToken, int loginKey, long accountIDX, ContentWebService.ReqAccountDeleteCallback callback)
        {
            {
                // The log carries every argument except playerToken; accountIDX is converted to
                // text first.
                _logger("계정 삭제 요청 appID = {0}, dID = {1}, playerID = {2}, loginKey = {3}, accountIDX = {4}",
                    appID, dID, playerID, loginKey, accountIDX.ToString());
                _service.ReqAccountDelete(appID, dID, playerID, playerToken, loginKey, accountIDX, callback);
            }
	    }
	    
	    public void ReqCNPayRoleInfo(string playerID, int loginKey, long hIdx, long aIdx, ContentWebService.ReqCNPayRoleInfoCallback callback)
	    {
		    // The numeric ids are converted to strings before being passed to the logger.
		    _logger("중국 신규 캐릭터 생성 정보 요청. playID = {0}, loginKey = {1}, hIdx = {2}, aIdx = {3}",playerID, loginKey.ToString(), hIdx.ToString(), aIdx.ToString());
		    _service.ReqCNPayRoleInfo(playerID, loginKey, hIdx, aIdx, callback);
	    }

	    public void ReqCNMaintenance(string url, string did, string clientVersion, ContentWebService.ReqCNMaintenanceCallback callback)
	    {
		    _logger("중국 서버 점검 상태 정보 요청. playerID = {0}, clientVersion = {1}", did, clientVersion);
		    // Passes its own url argument through to the service, together with the device id and
		    // the client version.
		    _service.ReqCNMaintenance(url, did, clientVersion, callback);
	    }
    }
}
