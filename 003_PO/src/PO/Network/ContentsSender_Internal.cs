/*
 * Answers contents-server requests locally, with no connection, by building each response in code.
 * Every request method that answers hands a lambda to
 * HideSingletonMB<CoroutineDelegate>.Instance.nextFrame, and that lambda fills the response object
 * and invokes the caller's callback. The only state is the HeroIDX counter, which ReqGetHeroList
 * and ReqCreateHero both advance, so hero IDs keep rising across calls. ReqDeleteHero is the one
 * method that changes other state: it edits the Account singleton's CurrentHeroList. The four
 * store purchases and the shape, name and guild chat requests reply with failure codes; the
 * account, hero, game-start and event requests reply with success or fixed data.
 */
using System;
using System.Collections.Generic;
using SharedWeb;
using Shared;

using Nettention.Proud;
using PParam3;
using HeroData = SharedWeb.HeroData;


namespace PO.Network
{
    using WingData = Shared.WingData;
    /// <summary>
    /// Implements both sender interfaces with local replies. A caller can swap it in for a
    /// networked sender without changing how it passes callbacks.
    /// </summary>
    public sealed class ContentsSender_Internal : IContentsSender, ISender
    {
		/// <summary>
		/// Set only by the init overload that takes an object service; the RmiProxy overload leaves
		/// it null.
		/// </summary>
		LoggingCallback _logger;

		/// <summary>
		/// Last hero ID handed out. It starts at 0 and is incremented before use, so the first hero
		/// gets ID 1, and it is never reset for the life of this instance.
		/// </summary>
		long        HeroIDX = 0;

        public void init(RmiProxy proxy, IsConnected connected_callback, LoggingCallback logging_callback)
        {
        }

        /// <summary>
        /// Stores the logger and logs through it at once. A null logging_callback therefore throws
        /// NullReferenceException here, and the object is not usable.
        /// </summary>
        public void init(object service, IsConnected connected_callback, LoggingCallback logging_callback)
        {
            _logger = logging_callback;
            _logger("Internal Sender Initialized !!!");
        }

        public void setReceiver(IReceiver receiver)
		{
        }

		public void setTimeoutCallback(Action<int, Action> callback)
		{
        }

		/// <summary>
		/// Ignores its arguments and returns one account with AIDX 1, awaken level 1 and awaken exp
		/// 0, flagged as success.
		/// </summary>
		public void ReqAccountInfo(string playerID, int nLoginKey, ContentWebService.ReqAccountInfoCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                SharedWeb.ResAccountInfo account_Info = new SharedWeb.ResAccountInfo();
                account_Info.ErrorResult = Error_ContetntsServer.SUCCESS;

                SharedWeb.AccountData new_ACCInfo = new SharedWeb.AccountData();
                new_ACCInfo.AwakenExp = 0;
                new_ACCInfo.AIDX = 1;
                new_ACCInfo.AwakenLevel = 1;

                account_Info.AccountDataList = new List<SharedWeb.AccountData>();
                account_Info.AccountDataList.Add(new_ACCInfo);

                callback(account_Info);
            });

        }

		/// <summary>
		/// Adds the four hero types in the array order only when Main.AllHeroReady is true.
		/// Otherwise the callback gets a response with nothing added to HeroList.
		/// </summary>
		public void ReqGetHeroList(string playerID, long nAccountIDX, int nLoginKey, ContentWebService.ReqGetHeroListCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {

                ResGetHeroList res = new ResGetHeroList();

                if (Main.AllHeroReady)
                {
                    PParamData_One._ID_Hero[] all_hero_type = new PParamData_One._ID_Hero[]
                    {
                        PParamData_One._ID_Hero.H_Warrior,
                        PParamData_One._ID_Hero.H_Assassin,
                        PParamData_One._ID_Hero.H_Mage,
                        PParamData_One._ID_Hero.H_Gunslinger
                    };

                    HeroData heroListData = null;

                    // Each call creates four new heroes with fresh IDs. For example, the first
                    // call yields HIDX 1 to 4 and a second call yields 5 to 8, so heroes from
                    // earlier calls are never reused.
                    for (int i = 0; i < all_hero_type.Length; i++)
                    {
                        this.HeroIDX++;

                        heroListData = new HeroData();

                        heroListData.HIDX = this.HeroIDX;
                        heroListData.PParamID = (int)all_hero_type[i];
                        // The name is a fixed prefix plus the ID, so the hero with HIDX 3 is named
                        // that prefix followed by "3".
                        heroListData.HeroName = "히어로_" + this.HeroIDX;
                        heroListData.AllianceType = 1;
                        heroListData.Level = 50;
                        heroListData.EXP = 0;
                        heroListData.LastZonePParamID = 1478;

                        heroListData.EquippedWingData = new SharedWeb.WingData();
                        heroListData.EquippedWingData.IsEquipped = false;
                        // WingUID is the loop index 0 to 3, which restarts on every call. Unlike
                        // HIDX, it repeats across calls.
                        heroListData.EquippedWingData.WingUID = i;
                        heroListData.EquippedWingData.PParamID = 124980;
                        heroListData.EquippedWingData.AccEther = 100;

                        heroListData.HeroShapeData = new HeroShapeData();
		                // The shape data carries the same ID as its hero, so lookups by HIDX on
		                // either object agree.
		                heroListData.HeroShapeData.HIDX = this.HeroIDX;
                        res.HeroList.Add(heroListData);
                    }
                }
				
                callback(res);
            });
        }

		/// <summary>
		/// Replies with a freshly constructed ResGameServerInfo whose fields are left unset.
		/// </summary>
		public void ReqGameServerInfo(string playerID, long nAccountIDX, int nLoginKey, AllianceType allianceType, ContentWebService.ReqGameServerInfoCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                SharedWeb.ResGameServerInfo res_server_info = new SharedWeb.ResGameServerInfo();
                callback(res_server_info);
            });
        }

		/// <summary>
		/// Always reports SUCCESS, so any hero is treated as deletable.
		/// </summary>
		public void ReqCheckDeleteHero(string playerID, long nAccountIDX, int nLoginKey, long nHeroIDX, ContentWebService.ReqCheckDeleteHeroCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                Error_ContetntsServer error_code = Error_ContetntsServer.SUCCESS;
                callback(error_code);
            });

        }

		/// <summary>
		/// Removes the first hero in the account's CurrentHeroList whose HIDX matches, then reports
		/// SUCCESS with no alliance limits. The reply does not depend on whether a hero matched.
		/// </summary>
		public void ReqDeleteHero(string playerId, long nAccountIDX, int nLoginKey, long nHeroIDX, AllianceType alliance, ContentWebService.ReqDeleteHeroCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                // Find returns the first match, or null when no hero has that HIDX.
                var removed_hero = Singleton<Account>.Instance.CurrentHeroList.Find(x =>
                {
                    if (x.HIDX == nHeroIDX)
                        return true;

                    return false;
                });
                
                Singleton<Account>.Instance.CurrentHeroList.Remove(removed_hero);
                var res = new ResDeleteHero();
                res.ErrorResult = Error_ContetntsServer.SUCCESS;
                res.IsLimetedArkandAliiance   = false;
                res.IsLimetedBelzabueAliiance = false;
                res.RecommendedAlliance       = 0;

                callback(res);
            });
        }

		/// <summary>
		/// Takes the next ID from the same counter used by ReqGetHeroList. For example, after one
		/// hero-list call has used IDs 1 to 4, the created hero gets 5.
		/// </summary>
		public void ReqCreateHero(string playerId, long nAccountIDX, int nLoginKey, int nHeroID, string sHeroName, AllianceType nAllianceType, byte nMarketType, HeroShapeData HeroShapeData, ContentWebService.ReqCreateHeroCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                HeroIDX++;

                var hero_create = new SharedWeb.ResHeroCreate();
                hero_create.ErrorResult = SharedWeb.Error_ContetntsServer.SUCCESS;
                hero_create.HeroData.HIDX = HeroIDX;
                hero_create.HeroData.PParamID = nHeroID;
                hero_create.HeroData.HeroName = sHeroName;
                hero_create.HeroData.AllianceType = (byte)nAllianceType;
                hero_create.HeroData.Level = 1;
                hero_create.HeroData.EXP = 0;
                // Arkand heroes get one starting zone ID; every other alliance value gets the
                // other.
                hero_create.HeroData.LastZonePParamID = nAllianceType == AllianceType.Arkand ? 1478 : 15465;
                hero_create.HeroData.EquippedWingData.WingUID = 0;
                // Stores the caller's HeroShapeData object itself, so later changes to that object
                // show through this hero.
                hero_create.HeroData.HeroShapeData = HeroShapeData;

                callback(hero_create);

            });
        }

		/// <summary>
		/// Reports SUCCESS with no other fields set.
		/// </summary>
		public void ReqGameStart_FromCS(uint nAccountIDX, int nLoginKey, ContentWebService.ReqGameStart_FromCSCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                SharedWeb.ResGameStart_FromCS reqGameStart = new SharedWeb.ResGameStart_FromCS();
                reqGameStart.ErrorResult = Error_ContetntsServer.SUCCESS;
                callback(reqGameStart);
            });
        }

        /// <summary>
        /// Reports SUCCESS with no other fields set.
        /// </summary>
        public void ReqConnEvent(long nAccountIDX, int nLoginKey, long nHeroIDX, string playerId, ContentWebService.ReqConnEventCallback callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                SharedWeb.ResConnEvent resEvent = new SharedWeb.ResConnEvent();
                resEvent.ErrorResult = SharedWeb.Error_ContetntsServer.SUCCESS;
                callback(resEvent);
            });
        }

        /// <summary>
        /// Each store purchase method, this one and the three after it, reports
        /// BillingResultCode.Failed with HIVEResult 1 and ignores its purchase details.
        /// </summary>
        public void ReqBuyFromApple(string playerId, long nAccountIDX, int nLoginKey, long nHeroIDX, byte btStoreType, string pid, string purchaseBypassInfo, string currency, string price, ContentWebService.ReqBuyFromAppleCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                var buy_Ph = new ResBuyFrom();
                buy_Ph.ErrorResult = BillingResultCode.Failed;
                buy_Ph.HIVEResult = 1;
                callback(buy_Ph);
			});
        }

		public void ReqBuyFromGoogle(string playerId, long nAccountIDX, int nLoginKey, long nHeroIDX, byte btStoreType, string pid, string purchaseBypassInfo, string currency, string price, ContentWebService.ReqBuyFromGoogleCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                var buy_Ph = new ResBuyFrom();
                buy_Ph.ErrorResult = BillingResultCode.Failed;
                buy_Ph.HIVEResult = 1;
                callback(buy_Ph);
            });
        }

		public void ReqBuyFromOneStore(string playerId, long nAccountIDX, int nLoginKey, long nHeroIDX, byte btStoreType, string pid, string purchaseBypassInfo, string currency, string price, ContentWebService.ReqBuyFromOneStoreCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                var buy_Ph = new ResBuyFrom();
                buy_Ph.ErrorResult = BillingResultCode.Failed;
                buy_Ph.HIVEResult = 1;
                callback(buy_Ph);
            });

		}

		public void ReqBuyFromTestStore(string playerId, long nAccountIDX, int nLoginKey, long nHeroIDX, string pid, string price, ContentWebService.ReqBuyFromOneStoreCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                var buy_Ph = new ResBuyFrom();
                buy_Ph.ErrorResult = BillingResultCode.Failed;
                buy_Ph.HIVEResult = 1;
                callback(buy_Ph);
            });

		}

		/// <summary>
		/// Reports FAILED_ETC, so callers see every shape change refused.
		/// </summary>
		public void ReqChangeShapeData(string playerID, int nLoginKey, long heroIDX, HeroShapeData HeroShapeData, ContentWebService.ReqChangeShapeDataCallback callback)
        {
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                ResChangeShapeData resChangeShapeData = new ResChangeShapeData();
                resChangeShapeData.ErrorResult = Error_ContetntsServer.FAILED_ETC;
                callback(resChangeShapeData);
            });
        }

		/// <summary>
		/// Reports FAILED_ETC, so callers see every name change refused.
		/// </summary>
		public void ReqChangeHeroName(string playerID, int nLoginKey, long heroIDX, string newHeroName, ContentWebService.ResChangeHeroNameDataCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                ResChangeHeroName resChangeHeroName = new ResChangeHeroName();
                resChangeHeroName.ErrorResult = Error_ContetntsServer.FAILED_ETC;
                callback(resChangeHeroName);
            });
        }

		public void SendWriteAccountFlags(int accountIDX, byte flags)
		{
        }

		public void ReqGetSvnRevision(ContentWebService.ReqGetSvnRevisionCallback callback)
		{
        }


		/// <summary>
		/// Reports FAILED_ETC with List set to null. Callback code must check the error before
		/// reading List.
		/// </summary>
		public void ReqGuildChatLog(string playerID, int loginKey, long guildIdx, long chatIndx, ContentWebService.ReqGuildChatLogCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                ResGuildChatLog res = new ResGuildChatLog();
                res.ErrorResult = Error_ContetntsServer.FAILED_ETC;
                res.List = null;
                callback(res);
            });
        }

		/// <summary>
		/// Reports SUCCESS without changing any account state.
		/// </summary>
		public void ReqRecoverInActiveAccount(string playerID, long AIDX, int loginKey, ContentWebService.ReqRecoverInActiveAccountCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                Error_ContetntsServer resCode = Error_ContetntsServer.SUCCESS;
                callback(resCode);
            });
        }

		/// <summary>
		/// Reports SUCCESS without changing any account state.
		/// </summary>
		public void ReqRepresentationAccount(string playerID, long AIDX, int loginKey, int serviceGroupID, ContentWebService.ReqRepresentationAccountCallback callback)
		{
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
                Error_ContetntsServer resCode = Error_ContetntsServer.SUCCESS;
                callback(resCode);
            });
        }

		public void ReqAccountDelete(string appID, string dID, string playerID, string playerToken, int loginKey, long accountIDX, ContentWebService.ReqAccountDeleteCallback callback)
		{
		}

		public void ReqCNPayRoleInfo(string playID, int loginKey, long hIdx, long aIdx, ContentWebService.ReqCNPayRoleInfoCallback callback)
		{
		}

		public void ReqCNMaintenance(string url, string playerID, string clientVersion, ContentWebService.ReqCNMaintenanceCallback callback)
		{
		}
    }
}
