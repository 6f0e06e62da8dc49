/*
 * Builds the client side of the content server's JSON requests: each public Req method copies its
 * arguments into a request object, serializes it with JsonWriter, appends an endpoint name to a
 * base URL and hands the URL, the JSON text and the caller's callback to the shared
 * Content_WebPostRequest singleton. Every Req method returns void, so results reach the caller
 * only through the callback types declared below. SetUrl has to come before any request, because
 * the stored base is simply concatenated with the endpoint name. The timeout is kept on the
 * singleton rather than on this object. ReqCNMaintenance is the one request that takes its base
 * URL from the caller instead of the stored one.
 */
using JsonFx.Json;
using PParam3;
using SharedWeb;

namespace PO.Network
{
	public sealed class ContentWebService
	{
		/// <summary>
		/// Client identifier recorded by Init; empty until Init is called.
		/// </summary>
		private string _client_guid = string.Empty;

		/// <summary>
		/// Base that every request method except ReqCNMaintenance prefixes to its endpoint name by
		/// plain concatenation, so it must carry its own trailing separator. A base of "base/"
		/// gives "base/ReqGetHeroList", while the empty default in effect before SetUrl leaves just
		/// "ReqGetHeroList".
		/// </summary>
		private string _url = string.Empty;

		private const string REQ_ACCOUNT_INFO_SUFFIX = "ReqAccountInfo";

		private const string REQ_GET_HERO_LIST_SUFFIX = "ReqGetHeroList";

		private const string REQ_GAME_SERVER_INFO_SUFFIX = "ReqGameServerInfo";

		private const string REQ_CHECK_DELETE_HERO = "ReqCheckDeleteHero";

		private const string REQ_DELETE_HERO = "ReqDeleteHero";

		private const string REQ_CREATE_HERO = "ReqCreateHero";

		private const string REQ_CONN_EVENT = "ReqConnEvent";

		private const string REQ_GAME_START_FROM_CS = "ReqGameStart_FromCS";

		private const string REQ_BUY_FROM_APPLE = "ReqBuyFromApple";

		private const string REQ_BUY_FROM_GOOGLE = "ReqBuyFromGoogle";

		private const string REQ_BUY_FROM_LEBI = "ReqBuyFromLEBI";

		private const string REQ_BUY_FROM_ONESTORE = "ReqBuyFromTestStore";

		private const string REQ_CHANGE_SHAPE_DATA = "ReqChangeShapeData";

		private const string REQ_CHANGE_HERO_NAME = "ReqChangeHeroName";

		private const string REQ_SVN_REVISION = "ReqGetSvnRevision";

		private const string REQ_GUILD_CHAT_LOG = "ReqGuildChatLog";

		private const string REQ_RECOVER_INACTIVE_ACCOUNT = "ReqRecoverInActiveAccount";

		private const string REQ_REPRESENTATION_ACCOUNT = "ReqRepresentationAccount";

		private const string REQ_ACCOUNT_DELETE = "ReqAccountDelete";

		private const string REQ_CN_PAY_ROLEINFO = "ReqCNPayRoleInfo";

		private const string REQ_CN_MAINTENANCE = "check";

		/// <summary>
		/// Each request method takes one of these delegates and passes it to the singleton along
		/// with the request, so the result is delivered through the delegate rather than returned.
		/// </summary>
		public delegate void ReqAccountInfoCallback(ResAccountInfo data);

		public delegate void ReqGetHeroListCallback(ResGetHeroList data);

		public delegate void ReqGameServerInfoCallback(ResGameServerInfo data);

		/// <summary>
		/// The check-delete, recover-account and representation requests report back with only an
		/// error value, not a result object.
		/// </summary>
		public delegate void ReqCheckDeleteHeroCallback(Error_ContetntsServer error);

		public delegate void ReqDeleteHeroCallback(ResDeleteHero data);

		public delegate void ReqCreateHeroCallback(ResHeroCreate data);

		public delegate void ReqGameStart_FromCSCallback(ResGameStart_FromCS data);

		public delegate void ReqBuyFromAppleCallback(ResBuyFrom data);

		public delegate void ReqBuyFromGoogleCallback(ResBuyFrom data);

		public delegate void ReqBuyFromLEBICallback(ResBuyFrom data);

		public delegate void ReqBuyFromOneStoreCallback(ResBuyFrom data);

		public delegate void ReqConnEventCallback(ResConnEvent data);

		public delegate void ReqChangeShapeDataCallback(ResChangeShapeData data);

		public delegate void ResChangeHeroNameDataCallback(ResChangeHeroName data);

		/// <summary>
		/// The revision arrives as a bare int rather than inside a response object.
		/// </summary>
		public delegate void ReqGetSvnRevisionCallback(int revision);

		public delegate void ReqGuildChatLogCallback(ResGuildChatLog chatLogDataInfo);

		public delegate void ReqRecoverInActiveAccountCallback(Error_ContetntsServer error);

		public delegate void ReqRepresentationAccountCallback(Error_ContetntsServer error);

		/// <summary>
		/// Account deletion reports a numeric result code and a message instead of a response
		/// object.
		/// </summary>
		public delegate void ReqAccountDeleteCallback(int resultCode, string resultMessage);

		public delegate void ReqCNPayRoleInfoCallback(ResCNPayRoleInfo cnPayRoleInfo);

		public delegate void ReqCNMaintenanceCallback(ResCNMaintenanceInfo cnMaintenanceInfo);

		/// <summary>
		/// Only records the identifier; it leaves the base URL and the shared sender untouched, so
		/// SetUrl is still required before any request.
		/// </summary>
		public void Init(string client_guid)
		{
			_client_guid = client_guid;
		}

		/// <summary>
		/// Replaces the base for later requests only. Each request method concatenates its URL at
		/// call time, so requests already handed to the singleton keep the URL they were built
		/// with.
		/// </summary>
		public void SetUrl(string url)
		{
			_url = url;
		}

		public string GetUrl()
		{
			return _url;
		}

		/// <summary>
		/// The value is set on the singleton, so it applies to every request sent through that
		/// instance, including those from other ContentWebService objects.
		/// </summary>
		public void SetTimeout(int timeout)
		{
			SingletonMB<Content_WebPostRequest>.Instance.SetTimeout(timeout);
		}

		/// <summary>
		/// The methods below all follow the same steps: fill a fresh request object, build the URL,
		/// serialize, then forward. Serialization finishes before forwarding, so changing an
		/// argument object after the call does not alter the JSON that was built.
		/// </summary>
		public void ReqAccountInfo(string playerID, int nLoginKey, ReqAccountInfoCallback callback)
		{
			ReqAccountInfo reqAccountInfo = new ReqAccountInfo();
			reqAccountInfo.PlayerID = playerID;
			reqAccountInfo.LoginKey = nLoginKey;
			string url = _url + "ReqAccountInfo";
			string reqJsonData = JsonWriter.Serialize(reqAccountInfo);
			SingletonMB<Content_WebPostRequest>.Instance.ReqAccountInfo(url, reqJsonData, callback);
		}

		public void ReqGetHeroList(string playerID, long AIDX, int nLoginKey, ReqGetHeroListCallback callback)
		{
			ReqGetHeroList reqGetHeroList = new ReqGetHeroList();
			reqGetHeroList.PlayerID = playerID;
			reqGetHeroList.AIDX = AIDX;
			reqGetHeroList.LoginKey = nLoginKey;
			string url = _url + "ReqGetHeroList";
			string reqJsonData = JsonWriter.Serialize(reqGetHeroList);
			SingletonMB<Content_WebPostRequest>.Instance.ReqGetHeroList(url, reqJsonData, callback);
		}

		/// <summary>
		/// Unlike the other methods, this one takes a request object the caller has already filled
		/// and serializes it exactly as given.
		/// </summary>
		public void ReqGameServerInfo(ReqGameServerInfo info, ReqGameServerInfoCallback callback)
		{
			string url = _url + "ReqGameServerInfo";
			string reqJsonData = JsonWriter.Serialize(info);
			SingletonMB<Content_WebPostRequest>.Instance.ReqGameServerInfo(url, reqJsonData, callback);
		}

		/// <summary>
		/// Sends the same identity fields as ReqDeleteHero but no alliance, and reports back with
		/// only an error value.
		/// </summary>
		public void ReqCheckDeleteHero(string playerID, long AIDX, int nLoginKey, long HIDX, ReqCheckDeleteHeroCallback callback)
		{
			ReqCheckDeleteHero reqCheckDeleteHero = new ReqCheckDeleteHero();
			reqCheckDeleteHero.PlayerID = playerID;
			reqCheckDeleteHero.AIDX = AIDX;
			reqCheckDeleteHero.LoginKey = nLoginKey;
			reqCheckDeleteHero.HIDX = HIDX;
			string url = _url + "ReqCheckDeleteHero";
			string reqJsonData = JsonWriter.Serialize(reqCheckDeleteHero);
			SingletonMB<Content_WebPostRequest>.Instance.ReqCheckDeleteHero(url, reqJsonData, callback);
		}

		public void ReqDeleteHero(string playrerId, long AIDX, int nLoginKey, long HIDX, AllianceType alliance, ReqDeleteHeroCallback callback)
		{
			ReqDeleteHero reqDeleteHero = new ReqDeleteHero();
			reqDeleteHero.PlayerID = playrerId;
			reqDeleteHero.AIDX = AIDX;
			reqDeleteHero.LoginKey = nLoginKey;
			reqDeleteHero.HIDX = HIDX;
			// The enum goes into the request as a single byte, so its underlying value has to fit
			// in 0–255; in an unchecked context larger values would wrap.
			reqDeleteHero.AllianceType = (byte)alliance;
			string url = _url + "ReqDeleteHero";
			string reqJsonData = JsonWriter.Serialize(reqDeleteHero);
			SingletonMB<Content_WebPostRequest>.Instance.ReqDeleteHero(url, reqJsonData, callback);
		}

		/// <summary>
		/// Every hero attribute is supplied by the caller and copied into the request unchanged;
		/// nothing is validated or defaulted here.
		/// </summary>
		public void ReqCreateHero(string playerId, long AIDX, int nLoginKey, int nHeroPParamID, string sHeroName, AllianceType nAllianceType, byte nMarketType, HeroShapeData HeroShapeData, ReqCreateHeroCallback callback)
		{
			ReqHeroCreate reqHeroCreate = new ReqHeroCreate();
			reqHeroCreate.PlayerID = playerId;
			reqHeroCreate.AIDX = AIDX;
			reqHeroCreate.LoginKey = nLoginKey;
			reqHeroCreate.PParamID = nHeroPParamID;
			reqHeroCreate.HeroName = sHeroName;
			// The alliance is narrowed to a byte here in the same way as in ReqDeleteHero.
			reqHeroCreate.AllianceType = (byte)nAllianceType;
			reqHeroCreate.MarketType = nMarketType;
			// The shape object is referenced by the request object and then serialized in this
			// same call, so its state at this moment is what gets sent.
			reqHeroCreate.HeroShapeData = HeroShapeData;
			string url = _url + "ReqCreateHero";
			string reqJsonData = JsonWriter.Serialize(reqHeroCreate);
			SingletonMB<Content_WebPostRequest>.Instance.ReqCreateHero(url, reqJsonData, callback);
		}

		/// <summary>
		/// Only the account index and login key are sent; this request carries no player ID or hero
		/// index.
		/// </summary>
		public void ReqGameStart_FromCS(long AIDX, int nLoginKey, ReqGameStart_FromCSCallback callback)
		{
			ReqGameStart_FromCS reqGameStart_FromCS = new ReqGameStart_FromCS();
			reqGameStart_FromCS.AIDX = AIDX;
			reqGameStart_FromCS.LoginKey = nLoginKey;
			string url = _url + "ReqGameStart_FromCS";
			string reqJsonData = JsonWriter.Serialize(reqGameStart_FromCS);
			SingletonMB<Content_WebPostRequest>.Instance.ReqGameStart_FromCS(url, reqJsonData, callback);
		}

		/// <summary>
		/// The purchase methods all fill the same ReqBuyFrom fields. They differ in the endpoint
		/// name they append and in the singleton method that receives the request.
		/// </summary>
		public void ReqBuyFromApple(string playerID, long AIDX, int nLoginKey, long HIDX, byte btStoreType, string pid, string purchaseBypassInfo, string currency, string price, ReqBuyFromAppleCallback callback)
		{
			ReqBuyFrom reqBuyFrom = new ReqBuyFrom();
			reqBuyFrom.PlayerID = playerID;
			reqBuyFrom.AIDX = AIDX;
			reqBuyFrom.LoginKey = nLoginKey;
			reqBuyFrom.HIDX = HIDX;
			// The byte is cast straight to StoreType. The cast accepts any byte value, including
			// one that matches no declared member, because nothing checks it here.
			reqBuyFrom.StoreType = (StoreType)btStoreType;
			reqBuyFrom.PID = pid;
			reqBuyFrom.PurchaseBypassInfo = purchaseBypassInfo;
			reqBuyFrom.Currency = currency;
			// Currency and price are passed on as the caller's strings, with no parsing or
			// formatting, so the caller decides their text form.
			reqBuyFrom.Price = price;
			string url = _url + "ReqBuyFromApple";
			string reqJsonData = JsonWriter.Serialize(reqBuyFrom);
			SingletonMB<Content_WebPostRequest>.Instance.ReqBuyFromApple(url, reqJsonData, callback);
		}

		/// <summary>
		/// Same request body as ReqBuyFromApple, sent to the Google endpoint through the
		/// singleton's Google method.
		/// </summary>
		public void ReqBuyFromGoogle(string playerID, long AIDX, int nLoginKey, long HIDX, byte btStoreType, string pid, string purchaseBypassInfo, string currency, string price, ReqBuyFromGoogleCallback callback)
		{
			ReqBuyFrom reqBuyFrom = new ReqBuyFrom();
			reqBuyFrom.PlayerID = playerID;
			reqBuyFrom.AIDX = AIDX;
			reqBuyFrom.LoginKey = nLoginKey;
			reqBuyFrom.HIDX = HIDX;
			reqBuyFrom.StoreType = (StoreType)btStoreType;
			reqBuyFrom.PID = pid;
			reqBuyFrom.PurchaseBypassInfo = purchaseBypassInfo;
			reqBuyFrom.Currency = currency;
			reqBuyFrom.Price = price;
			string url = _url + "ReqBuyFromGoogle";
			string reqJsonData = JsonWriter.Serialize(reqBuyFrom);
			SingletonMB<Content_WebPostRequest>.Instance.ReqBuyFromGoogle(url, reqJsonData, callback);
		}

		/// <summary>
		/// Same request body as ReqBuyFromApple, sent through the singleton's LEBI method.
		/// </summary>
		public void ReqBuyFromLEBI(string playerID, long AIDX, int nLoginKey, long HIDX, byte btStoreType, string pid, string purchaseBypassInfo, string currency, string price, ReqBuyFromLEBICallback callback)
		{
			ReqBuyFrom reqBuyFrom = new ReqBuyFrom();
			reqBuyFrom.PlayerID = playerID;
			reqBuyFrom.AIDX = AIDX;
			reqBuyFrom.LoginKey = nLoginKey;
			reqBuyFrom.HIDX = HIDX;
			reqBuyFrom.StoreType = (StoreType)btStoreType;
			reqBuyFrom.PID = pid;
			reqBuyFrom.PurchaseBypassInfo = purchaseBypassInfo;
			reqBuyFrom.Currency = currency;
			reqBuyFrom.Price = price;
			string url = _url + "ReqBuyFromLEBI";
			string reqJsonData = JsonWriter.Serialize(reqBuyFrom);
			SingletonMB<Content_WebPostRequest>.Instance.ReqBuyFromLEBI(url, reqJsonData, callback);
		}

		/// <summary>
		/// Same request body as ReqBuyFromApple, passed to the singleton's OneStore method.
		/// </summary>
		public void ReqBuyFromOneStore(string playerID, long AIDX, int nLoginKey, long HIDX, byte btStoreType, string pid, string purchaseBypassInfo, string currency, string price, ReqBuyFromOneStoreCallback callback)
		{
			ReqBuyFrom reqBuyFrom = new ReqBuyFrom();
			reqBuyFrom.PlayerID = playerID;
			reqBuyFrom.AIDX = AIDX;
			reqBuyFrom.LoginKey = nLoginKey;
			reqBuyFrom.HIDX = HIDX;
			reqBuyFrom.StoreType = (StoreType)btStoreType;
			reqBuyFrom.PID = pid;
			reqBuyFrom.PurchaseBypassInfo = purchaseBypassInfo;
			reqBuyFrom.Currency = currency;
			reqBuyFrom.Price = price;
			string url = _url + "ReqBuyFromLEBI";
			string reqJsonData = JsonWriter.Serialize(reqBuyFrom);
			SingletonMB<Content_WebPostRequest>.Instance.ReqBuyFromOneStore(url, reqJsonData, callback);
		}

		/// <summary>
		/// Callers pass the OneStore callback type here; there is no separate test-store delegate.
		/// </summary>
		public void ReqBuyFromTestStore(string playerID, long AIDX, int nLoginKey, long HIDX, byte btStoreType, string pid, string purchaseBypassInfo, string currency, string price, ReqBuyFromOneStoreCallback callback)
		{
			ReqBuyFrom reqBuyFrom = new ReqBuyFrom();
			reqBuyFrom.PlayerID = playerID;
			reqBuyFrom.AIDX = AIDX;
			reqBuyFrom.LoginKey = nLoginKey;
			reqBuyFrom.HIDX = HIDX;
			reqBuyFrom.StoreType = (StoreType)btStoreType;
			reqBuyFrom.PID = pid;
			reqBuyFrom.PurchaseBypassInfo = purchaseBypassInfo;
			reqBuyFrom.Currency = currency;
			reqBuyFrom.Price = price;
			string url = _url + "ReqBuyFromTestStore";
			string reqJsonData = JsonWriter.Serialize(reqBuyFrom);
			SingletonMB<Content_WebPostRequest>.Instance.ReqBuyFromTestStore(url, reqJsonData, callback);
		}

		/// <summary>
		/// The only request that carries a language code. It is sent exactly as given, together
		/// with the hero index and player ID.
		/// </summary>
		public void ReqConnEvent(long AIDX, int nLoginKey, long HIDX, string languageCode, string playerId, ReqConnEventCallback callback)
		{
			ReqConnEvent reqConnEvent = new ReqConnEvent();
			reqConnEvent.AIDX = AIDX;
			reqConnEvent.LoginKey = nLoginKey;
			reqConnEvent.HIDX = HIDX;
			reqConnEvent.LanguageCode = languageCode;
			reqConnEvent.PlayerID = playerId;
			string url = _url + "ReqConnEvent";
			string reqJsonData = JsonWriter.Serialize(reqConnEvent);
			SingletonMB<Content_WebPostRequest>.Instance.ReqConnEvent(url, reqJsonData, callback);
		}

		/// <summary>
		/// The shape change is identified by player ID, login key and hero index; no account index
		/// is sent.
		/// </summary>
		public void ReqChangeShapeData(string playerID, int loginKey, long HIDX, HeroShapeData shapeData, ReqChangeShapeDataCallback callback)
		{
			ReqChangeShapeData reqChangeShapeData = new ReqChangeShapeData();
			reqChangeShapeData.PlayerID = playerID;
			reqChangeShapeData.LoginKey = loginKey;
			reqChangeShapeData.HIDX = HIDX;
			reqChangeShapeData.HeroShapeData = shapeData;
			string url = _url + "ReqChangeShapeData";
			string reqJsonData = JsonWriter.Serialize(reqChangeShapeData);
			SingletonMB<Content_WebPostRequest>.Instance.ReqChangeShapeData(url, reqJsonData, callback);
		}

		/// <summary>
		/// The new name is forwarded as given, with no length or character checks on this side.
		/// </summary>
		public void ReqChangeHeroName(string playerID, int loginKey, long HIDX, string heroName, ResChangeHeroNameDataCallback callback)
		{
			ReqChangeHeroName reqChangeHeroName = new ReqChangeHeroName();
			reqChangeHeroName.PlayerID = playerID;
			reqChangeHeroName.LoginKey = loginKey;
			reqChangeHeroName.HIDX = HIDX;
			reqChangeHeroName.HeroName = heroName;
			string url = _url + "ReqChangeHeroName";
			string reqJsonData = JsonWriter.Serialize(reqChangeHeroName);
			SingletonMB<Content_WebPostRequest>.Instance.ReqChangeHeroName(url, reqJsonData, callback);
		}

		/// <summary>
		/// The request object is created without setting any field, so the body is whatever
		/// JsonWriter produces for its default values.
		/// </summary>
		public void ReqGetSvnRevision(ReqGetSvnRevisionCallback callback)
		{
			ReqGetSvnRevision reqGetSvnRevision = new ReqGetSvnRevision();
			string url = _url + "ReqGetSvnRevision";
			string reqJsonData = JsonWriter.Serialize(reqGetSvnRevision);
			SingletonMB<Content_WebPostRequest>.Instance.ReqGetSvnRevision(url, reqJsonData, callback);
		}

		public void ReqGuildChatLog(string playerID, int loginKey, long guildIdx, long chatIndx, ReqGuildChatLogCallback callback)
		{
			// Unlike the other requests, this body uses the CReqGuildChatLog type, with the guild
			// index and chat index taken from the last two arguments.
			CReqGuildChatLog reqGuildChatLog = new CReqGuildChatLog();
			reqGuildChatLog.PlayerID = playerID;
			reqGuildChatLog.LoginKey = loginKey;
			reqGuildChatLog.GuildIDX = guildIdx;
			reqGuildChatLog.ChatIndex = chatIndx;
			string url = _url + "ReqGuildChatLog";
			string reqJsonData = JsonWriter.Serialize(reqGuildChatLog);
			SingletonMB<Content_WebPostRequest>.Instance.ReqGuildChatLog(url, reqJsonData, callback);
		}

		/// <summary>
		/// Identifies the account by player ID, account index and login key, and reports back with
		/// only an error value.
		/// </summary>
		public void ReqRecoverInActiveAccount(string playerID, long AIDX, int loginKey, ReqRecoverInActiveAccountCallback callback)
		{
			ReqRecoverInActiveAccount reqRecoverInActiveAccount = new ReqRecoverInActiveAccount();
			reqRecoverInActiveAccount.PlayerID = playerID;
			reqRecoverInActiveAccount.AIDX = AIDX;
			reqRecoverInActiveAccount.LoginKey = loginKey;
			string url = _url + "ReqRecoverInActiveAccount";
			string reqJsonData = JsonWriter.Serialize(reqRecoverInActiveAccount);
			SingletonMB<Content_WebPostRequest>.Instance.ReqRecoverInActiveAccount(url, reqJsonData, callback);
		}

		/// <summary>
		/// Adds the caller's service group ID to the usual account identity fields.
		/// </summary>
		public void ReqRepresentationAccount(string playerID, long AIDX, int loginKey, int serviceGroupID, ReqRepresentationAccountCallback callback)
		{
			ReqRepresentationAccount reqRepresentationAccount = new ReqRepresentationAccount();
			reqRepresentationAccount.PlayerID = playerID;
			reqRepresentationAccount.AIDX = AIDX;
			reqRepresentationAccount.LoginKey = loginKey;
			reqRepresentationAccount.ServiceGroupID = serviceGroupID;
			string url = _url + "ReqRepresentationAccount";
			string reqJsonData = JsonWriter.Serialize(reqRepresentationAccount);
			SingletonMB<Content_WebPostRequest>.Instance.ReqRepresentationAccount(url, reqJsonData, callback);
		}

		/// <summary>
		/// The only request whose body carries AppID, DID and PlayerToken along with the login key
		/// and account index.
		/// </summary>
		public void ReqAccountDelete(string appID, string dID, string playerID, string playerToken, int loginKey, long accountIDX, ReqAccountDeleteCallback callback)
		{
			ReqAccountDelete reqAccountDelete = new ReqAccountDelete();
			reqAccountDelete.AppID = appID;
			reqAccountDelete.DID = dID;
			reqAccountDelete.PlayerID = playerID;
			reqAccountDelete.PlayerToken = playerToken;
			reqAccountDelete.LoginKey = loginKey;
			reqAccountDelete.AIDX = accountIDX;
			string url = _url + "ReqAccountDelete";
			string reqJsonData = JsonWriter.Serialize(reqAccountDelete);
			SingletonMB<Content_WebPostRequest>.Instance.ReqAccountDelete(url, reqJsonData, callback);
		}

		/// <summary>
		/// The hero index comes before the account index in the parameter list. Both are long, so
		/// the compiler will not catch swapped arguments.
		/// </summary>
		public void ReqCNPayRoleInfo(string playerID, int loginKey, long hIdx, long aIdx, ReqCNPayRoleInfoCallback callback)
		{
			ReqCNPayRoleInfo reqCNPayRoleInfo = new ReqCNPayRoleInfo();
			reqCNPayRoleInfo.LoginKey = loginKey;
			reqCNPayRoleInfo.PlayerID = playerID;
			reqCNPayRoleInfo.AIDX = aIdx;
			reqCNPayRoleInfo.HIDX = hIdx;
			string url = _url + "ReqCNPayRoleInfo";
			string reqJsonData = JsonWriter.Serialize(reqCNPayRoleInfo);
			SingletonMB<Content_WebPostRequest>.Instance.ReqCNPayRoleInfo(url, reqJsonData, callback);
		}

		/// <summary>
		/// The url parameter supplies the base here, so the value stored by SetUrl plays no part in
		/// this request.
		/// </summary>
		public void ReqCNMaintenance(string url, string did, string clientVersion, ReqCNMaintenanceCallback callback)
		{
			ReqCNMaintenanceInfo reqCNMaintenanceInfo = new ReqCNMaintenanceInfo();
			// The device identifier argument goes into the PlayerID field; this request sends no
			// player ID of its own.
			reqCNMaintenanceInfo.PlayerID = did;
			reqCNMaintenanceInfo.ClientVersion = clientVersion;
			// Appends the endpoint name to the caller's URL and reuses the parameter for the
			// result, so the base must end with its own separator as in the other requests.
			url = string.Format(url + "check");
			string reqJsonData = JsonWriter.Serialize(reqCNMaintenanceInfo);
			SingletonMB<Content_WebPostRequest>.Instance.ReqCNMaintenance(url, reqJsonData, callback);
		}
	}
}
