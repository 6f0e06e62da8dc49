/*
 * Provides static wrappers for the advertisement requests sent through the game network sender.
 * prepare must run first, because it fetches the IGameSender that every request method uses. Each
 * request forwards its arguments to the sender and passes the server reply to the caller's
 * callback, skipping the callback when it is null. The advertisement skip data from the latest
 * skip-data reply, or from Send_AdvertiseSkipData, is cached in adSkipData for later reads.
 */
using System;
using System.Collections.Generic;
using PO.Network;

namespace PO.Logic
{
	public static class AdReward {
		private static IGameSender _game_sender;

		/// <summary>
		/// Must be called before any request method, since they all dereference _game_sender.
		/// </summary>
		public static void prepare() {
			_game_sender = Interface.sender<IGameSender>();
		}

		//광고 정보
		public static void Req_GetAdvertiseInfo(Shared.AdvertiseType adType, Action<Shared.AdvertiseMessage, List<Shared.AdvertiseData>> callback) {
			_game_sender.Req_GetAdvertiseInfo(adType, (msg, advertiseDataList)=> {
				if(callback != null) callback(msg, advertiseDataList);
			});
		}

		// 광고 시작
		public static void Req_StartAdvertise(Shared.AdvertiseData adData, Action<Shared.AdvertiseMessage, int> callback) {
			_game_sender.Req_StartAdvertise(adData, (msg, adKey)=> {
				if(callback != null) callback(msg, adKey);
			});
		}

		// 광고 마치기( 서버에 리젠 받고 처리 함 )
		public static void Req_EndAdvertise(Shared.AdvertiseData adData, int adKey, List<int> choiceRewardIDs, Action<Shared.AdvertiseMessage, Shared.AdvertiseData> callback) {
			_game_sender.Req_EndAdvertise(adData, adKey, choiceRewardIDs, (msg, res_adData)=> {
				if(callback != null) callback(msg, res_adData);
			});
		}

		public static void Req_EndRestoreBeyondExpAdvertise(Shared.AdvertiseData adData, int serialKey, long selectIdx, Shared.RestoreBeyondExpCostType costType, Action<Shared.AdvertiseMessage, Shared.AdvertiseData> callback) {
			_game_sender.Req_EndRestoreBeyondExpAdvertise(adData, serialKey, selectIdx, costType, (msg, res_adData)=> {
				if(callback != null) callback(msg, res_adData);
			});
		}

		//보상 선택형 광고 정보
		public static void Req_GetAdvertiseChoiceInfo(Action<Shared.AdvertiseMessage, List<Shared.AdvertiseChoiceData>> callback) {
			_game_sender.Req_GetAdvertiseChoiceInfo((msg, adChoiceDataList)=> {
				if(callback != null) callback(msg, adChoiceDataList);
			});
		}

		/// <summary>
		/// Holds whichever skip data arrived last, either from the Req_AdvertiseSkipData reply or
		/// from Send_AdvertiseSkipData; it stays null until one of them runs.
		/// </summary>
		public static Shared.AdvertiseSkipData adSkipData { get; private set; }
		/// <summary>
		/// Reports true only when the choice list is non-null, the content-hide lookup for the
		/// advertise content returns true, and the list has at least one entry; otherwise it
		/// reports false. With a null callback, no request is sent.
		/// </summary>
		public static void SetChoiceAdBtn(Action<bool> callback) {
			if(callback == null) return;
			_game_sender.Req_GetAdvertiseChoiceInfo((msg, adChoiceDataList) =>{
				if(adChoiceDataList == null){
					callback(false);
					return;
				}

				if(Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_Advertise)){
					int count = adChoiceDataList.Count;
					callback(count >= 1 );
					return;
				}
				callback(false);
			});
		}

		public static void Req_AdvertiseSkipData(Action<Shared.AdvertiseSkipMessage, Shared.AdvertiseSkipData> callback) {
			_game_sender.Req_AdvertiseSkipData((skipMessage, advertiseSkipData)=> {
				// The cache is updated before the callback runs, so the callback already sees the
				// new adSkipData.
				adSkipData = advertiseSkipData;
				if(callback != null) callback(skipMessage, advertiseSkipData);
			});
		}
	
		public static void Send_AdvertiseSkipData(Shared.AdvertiseSkipData advertiesSkipData) {
			adSkipData = advertiesSkipData;
		}
	}
}
