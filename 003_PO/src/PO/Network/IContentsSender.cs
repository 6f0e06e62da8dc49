/*
 * Declares requests to a content web service, each finishing through a matching ContentWebService
 * callback delegate instead of a return value. It covers account info, hero listing, creation,
 * deletion and renaming, game server lookup, game start, store purchases, guild chat logs, and
 * account recovery, representation and deletion. Most requests carry a player id and a login key.
 * ReqGetSvnRevision takes only its callback, and ReqCNMaintenance takes a URL, dID and client
 * version.
 */
using PParam3;
using SharedWeb;

namespace PO.Network
{
	public interface IContentsSender : ISender
	{
		void ReqAccountInfo(string playerID, int nLoginKey, ContentWebService.ReqAccountInfoCallback callback);

		void ReqGetHeroList(
			string playerID, long nAccountIDX, int nLoginKey, ContentWebService.ReqGetHeroListCallback callback);

		void ReqGameServerInfo(
			string playerID,
			long nAccountIDX,
			int nLoginKey,
			AllianceType allianceType,
			ContentWebService.ReqGameServerInfoCallback callback);

		/// <summary>
		/// Checking and deleting are separate calls, and only the delete call also takes the hero's
		/// alliance.
		/// </summary>
		void ReqCheckDeleteHero(
			string playerID,
			long nAccountIDX,
			int nLoginKey,
			long nHeroIDX,
			ContentWebService.ReqCheckDeleteHeroCallback callback);

		void ReqDeleteHero(
			string playerId,
			long nAccountIDX,
			int nLoginKey,
			long nHeroIDX,
			AllianceType alliance,
			ContentWebService.ReqDeleteHeroCallback callback);

		/// <summary>
		/// Creation takes the hero id, name, alliance, a market type byte and HeroShapeData, which
		/// is the same shape type that ReqChangeShapeData accepts later.
		/// </summary>
		void ReqCreateHero(
			string playerId,
			long nAccountIDX,
			int nLoginKey,
			int nHeroID,
			string sHeroName,
			AllianceType nAllianceType,
			byte nMarketType,
			HeroShapeData HeroShapeData,
			ContentWebService.ReqCreateHeroCallback callback);

		/// <summary>
		/// Takes the account index as a uint, while every other request here that has one takes a
		/// long.
		/// </summary>
		void ReqGameStart_FromCS(
			uint nAccountIDX, int nLoginKey, ContentWebService.ReqGameStart_FromCSCallback callback);

		void ReqConnEvent(
			long nAccountIDX, int nLoginKey, long nHeroIDX, string playerID, ContentWebService.ReqConnEventCallback callback);

		/// <summary>
		/// The Apple, Google and OneStore purchase requests share one parameter list: identity, a
		/// store type byte, the product id, purchase bypass info, and currency and price as
		/// strings.
		/// </summary>
		void ReqBuyFromApple(
			string playerId,
			long nAccountIDX,
			int nLoginKey,
			long nHeroIDX,
			byte btStoreType,
			string pid,
			string purchaseBypassInfo,
			string currency,
			string price,
			ContentWebService.ReqBuyFromAppleCallback callback);

		void ReqBuyFromGoogle(
			string playerId,
			long nAccountIDX,
			int nLoginKey,
			long nHeroIDX,
			byte btStoreType,
			string pid,
			string purchaseBypassInfo,
			string currency,
			string price,
			ContentWebService.ReqBuyFromGoogleCallback callback);

		void ReqBuyFromOneStore(
			string playerId,
			long nAccountIDX,
			int nLoginKey,
			long nHeroIDX,
			byte btStoreType,
			string pid,
			string purchaseBypassInfo,
			string currency,
			string price,
			ContentWebService.ReqBuyFromOneStoreCallback callback);

		/// <summary>
		/// Takes no store type or currency, and completes through the same callback type as
		/// ReqBuyFromOneStore.
		/// </summary>
		void ReqBuyFromTestStore(
			string playerId,
			long nAccountIDX,
			int nLoginKey,
			long nHeroIDX,
			string pid,
			string price,
			ContentWebService.ReqBuyFromOneStoreCallback callback);

		void ReqChangeShapeData(
			string playerID,
			int nLoginKey,
			long heroIDX,
			HeroShapeData HeroShapeData,
			ContentWebService.ReqChangeShapeDataCallback callback);

		void ReqChangeHeroName(
			string playerID,
			int nLoginKey,
			long heroIDX,
			string newHeroName,
			ContentWebService.ResChangeHeroNameDataCallback callback);

		void ReqGetSvnRevision(ContentWebService.ReqGetSvnRevisionCallback callback);

		/// <summary>
		/// Parallels IChatSender.ReqGuildChatLog, but this one is keyed by player id and login key
		/// and finishes through a web-service callback.
		/// </summary>
		void ReqGuildChatLog(
			string playerID,
			int loginKey,
			long guildIdx,
			long chatIndx,
			ContentWebService.ReqGuildChatLogCallback callback);

		void ReqRecoverInActiveAccount(
			string playerID, long AIDX, int loginKey, ContentWebService.ReqRecoverInActiveAccountCallback callback);

		void ReqRepresentationAccount(
			string playerID,
			long AIDX,
			int loginKey,
			int serviceGroupID,
			ContentWebService.ReqRepresentationAccountCallback callback);

		/// <summary>
		/// Besides playerID and the login key, this also takes appID, dID and playerToken.
		/// </summary>
		void ReqAccountDelete(
			string appID,
			string dID,
			string playerID,
			string playerToken,
			int loginKey,
			long accountIDX,
			ContentWebService.ReqAccountDeleteCallback callback);

		void ReqCNPayRoleInfo(
			string playerID, int loginKey, long hIdx, long aIdx, ContentWebService.ReqCNPayRoleInfoCallback callback);

		void ReqCNMaintenance(string url, string did, string clientVersion, ContentWebService.ReqCNMaintenanceCallback callback);
	}
}
