/*
 * Opens promotion and notice screens, either as webview popups through WebviewManager or as Hive
 * custom-content views keyed by a string. Each Hive view call first raises the waiting UI, and its
 * callback hides it again. Each callback that receives a PromotionEventType ends by passing that
 * event to _SetPowerSaveScreen. Static state is shared across calls: the badge callback slot, the
 * one-time news-after-banner flag, the probability-popup loaded flag, and WebviewManager's static
 * open and close callbacks. The notice popup and the probability popup both write those
 * WebviewManager callbacks.
 */
using System;
using System.Collections.Generic;
using JsonFx.Json;
using hive;
using UnityEngine;
using UnityEngine.Networking;
using PO;
using PO.UI;
using PO.Logic;

namespace PO
{
    public static class HivePromotion
    {
        /// <summary>
        /// Wraps isLoadedRandomInfo. The probability popup sets it when its open callback fires,
        /// and the close handler clears it.
        /// </summary>
        public static bool LoadedRandomInfo
        {
            get
            {
                return isLoadedRandomInfo;
            }
            set
            {
                isLoadedRandomInfo = value;
            }
        }

        //Hive 동작 시 PromotionEventType(팝업 동작)에 대한 callback은 
        //UI.Manager의 ShwoNetworkResponse(false, true); 과 HideNetworkResponse(); 쌍을 맞춰 호출해줘야 네트워크 응답 대기 UI가 정상적으로 뜨고 닫힘

        static bool NeedShowNewsAfterFrontBanner = true; //프론트 배너가 닫힌 후 Banner 소식을 열지 여부를 결정하는 플래그

        public static void init()
        {
        }

        public static void setEnableEngagement(bool flag)
        {
            
        }

        public static void showFrontBanner(bool force)
        {
        }

        public static void showNews(Action<bool> openCallback = null, Action closedCallback = null)
        {
            // The lookup always uses region 100, so the notice URL comes from that row whatever
            // server the player picked.
            int loginServerRegionId = 0;
            loginServerRegionId = 100;
            PParam3.PParamData_One.Data_LoginServerRegion data_loginServerRegion = PParam.Instance.GetData_LoginServerRegion(loginServerRegionId);
            
            // Each webview callback is replaced only when an argument is supplied. Passing null
            // keeps whatever WebviewManager already holds, including handlers left by the
            // probability popup.
            if (openCallback != null)
            {
                WebviewManager.OpenCallback = openCallback;
            }
            if (closedCallback != null)
            {
                WebviewManager.CloseCallback = closedCallback;
            }

            string noticeUrl = data_loginServerRegion.GameNoticeURL;
            string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_GUILD_NOTICE);

            WebviewManager.ShowUrlPopupMargins(noticeUrl, title, 0.1f, 0.1f, 0, 0, true, "#1E140C");
        }

        //Badge
        static Action<bool> NewsBadgeCallback = null;

        public static void checkNews(Action<bool> callback)
        {
            // The stored callback is invoked with true and cleared within this call. Callers
            // always see true, and the slot is empty again on return.
            NewsBadgeCallback = callback;
            NewsBadgeCallback(true);
            NewsBadgeCallback = null;
        }
        
        public static void showReview()
        {
            
        }
    
        public static bool isEnableOfferwall()
        {
            return false;
        }
    
        public static void showOfferwall()
        {
            
        }

        public static void showCommunity()
        {
            UI.Manager.Instance.ShowNetworkResponse(false, true);
            // The string key picks which Hive custom content is shown. The view and its callback
            // are otherwise handled like the other custom views here.
            hive.Promotion.showCustomContents(hive.PromotionCustomType.VIEW, "forum", _onCommunityCallback);
        }
        public static void showOpenSource()//공개 소프트웨어 웹뷰
        {
            UI.Manager.Instance.ShowNetworkResponse(false, true);
            hive.Promotion.showCustomContents(hive.PromotionCustomType.VIEW, "opensourcelicense", _onOpenSourceCallback);
        }

        public static void showRightToCancel()
        {
            UI.Manager.Instance.ShowNetworkResponse(false, true);
            hive.Promotion.showCustomContents(hive.PromotionCustomType.VIEW, "righttocancel", _onRightToCancelCallback);
        }

        public static void showProbabilityPopup()
        {
            _showProbabilityPopup();
        }

        private static string url_random_info = "http://item-probability-table.example:41000";

        /// <summary>
        /// Set when the probability popup's open callback fires, and reset by
        /// _CloseTermsWebViewCallback.
        /// </summary>
        private static bool isLoadedRandomInfo = false;
        /// <summary>
        /// Installs the open handler before showing the popup, so the handler is in place by the
        /// time WebviewManager reports the load result.
        /// </summary>
        private static void _showProbabilityPopup()
        {
            //최초 접속시 load 후 callback을 등록한다.
            WebviewManager.OpenCallback = (bool success) =>
            {
                // On success, cleanup is deferred until the popup closes. On failure, cleanup runs
                // at once because no close event follows a failed load.
                if (success == true)
                {
                    WebviewManager.CloseCallback = _CloseTermsWebViewCallback;
                }
                else
                {
                    _CloseTermsWebViewCallback();

                    Logger.error("아이템 랜덤 확률 웹뷰를 불러오는데 실패했다.");
                }
                // This runs after both branches. On failure it comes after the cleanup reset it to
                // false, so the flag is true once the open callback has fired, whichever way the
                // load went.
                isLoadedRandomInfo = true;
            };
            WebviewManager.ShowUrlPopupMargins(url_random_info, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_SHOP_RANDOM_RATE_TITLE_BUTTON), 0.05f, 0.05f, 0, 0.3f, false, "#1E140C");
        }

        /// <summary>
        /// Clears both shared WebviewManager callbacks so they cannot fire for a later webview such
        /// as the notice popup, then clears the loaded flag.
        /// </summary>
        private static void _CloseTermsWebViewCallback()
        {
            WebviewManager.OpenCallback = null;
            WebviewManager.CloseCallback = null;
            isLoadedRandomInfo = false;
        }

        /// <summary>
        /// contentsKey is passed through unchanged, so any custom content key gets the same
        /// waiting-UI and power-save handling.
        /// </summary>
        public static void showMercuryEvent(string contentsKey)
        {
            UI.Manager.Instance.ShowNetworkResponse(false, true);
            hive.Promotion.showCustomContents(hive.PromotionCustomType.VIEW, contentsKey, _onMercuryEventCallback);
        }

        public static void showGuildWarSchedulePopup()
        {
            hive.Promotion.showCustomContents(hive.PromotionCustomType.VIEW, "guild", _onGuildWarScheduleCallback);
        }

        #region Callbacks

        static void _onFrontBannerCallback(hive.ResultAPI result_api, hive.PromotionEventType promotion_type)
        {
            UI.Manager.Instance.HideNetworkResponse();

            int err = (int)result_api.errorCode;

            //프론트 배너가 닫힌 후 Banner 소식을 열지 여부 처리
            if (promotion_type == PromotionEventType.CLOSE && NeedShowNewsAfterFrontBanner)
            {
                // showNews is deferred one frame so the banner's close handling finishes before
                // the next webview opens.
                CoroutineDelegate.Instance.nextFrame(() =>
                    {
                        showNews();
                    }
                );

                // Clearing the flag here keeps later banner closes from reopening the news popup.
                NeedShowNewsAfterFrontBanner = false;
            }

            _SetPowerSaveScreen(promotion_type);
        }

        static void _onNewsCallback(hive.ResultAPI result_api, hive.PromotionEventType promotion_type)
        {
            UI.Manager.Instance.HideNetworkResponse();

            int err = (int)result_api.errorCode;

            _SetPowerSaveScreen(promotion_type);
        }

        static void _onPromotionBadgeCallback(hive.ResultAPI result_api, List<hive.PromotionBadgeInfo> badge_info_list)
        {
            if(result_api == null) Logger.error("HivePromotion result_api is null");
            // A null list returns before the waiting UI is hidden and before the stored badge
            // callback is used, so that callback stays registered.
            if (badge_info_list == null) return;
            if (UI.Manager.Instance == null)
            {
                Logger.error("_onPromotionBadgeCallback 에서 UI.Manager.Instance 이 null 이다. 번들을 제대로 못받아서 에러가 발생했거나, 뭔가 초기화가 잘 안되어서 발생할 가능성이 있음");
            }
            UI.Manager.Instance.HideNetworkResponse();

            bool hasPromotionBadge = false;

            // The list is scanned only on SUCCESS; any other result reports no badge. Example:
            // targets [EVENT, NOTICE] find NOTICE at index 1 and report true.
            if (result_api.errorCode == hive.ResultAPI.ErrorCode.SUCCESS)
            {
                for (int i = 0; i < badge_info_list.Count; i++)
                {
                    if (badge_info_list[i].target == hive.PromotionBadgeTarget.NOTICE)
                    {
                        hasPromotionBadge = true;
                        break;
                    }
                }
            }

            if (NewsBadgeCallback == null) Logger.error("NewsBadgeCallback is null");
            // The callback is invoked once and then cleared, so each badge check needs a fresh
            // registration.
            NewsBadgeCallback(hasPromotionBadge);
            NewsBadgeCallback = null;
        }

        static void _onReviewCallback(hive.ResultAPI result_api, hive.PromotionEventType promotion_type)
        {
            UI.Manager.Instance.HideNetworkResponse();

            int err = (int)result_api.errorCode;

            _SetPowerSaveScreen(promotion_type);
        }

        static void _onOfferwallCallback(hive.ResultAPI result_api, hive.PromotionEventType promotion_type)
        {
            UI.Manager.Instance.HideNetworkResponse();

            int err = (int)result_api.errorCode;

            _SetPowerSaveScreen(promotion_type);
        }

        static void _onCommunityCallback(hive.ResultAPI result_api, hive.PromotionEventType promotion_type)
        {
            UI.Manager.Instance.HideNetworkResponse();

            result_api.isSuccess();

            _SetPowerSaveScreen(promotion_type);
        }

        static void _onOpenSourceCallback(hive.ResultAPI result_api, hive.PromotionEventType promotion_type)//공개 소프트웨어 웹뷰
        {
            UI.Manager.Instance.HideNetworkResponse();

            result_api.isSuccess();
            _SetPowerSaveScreen(promotion_type);
        }
        static void _onRightToCancelCallback(hive.ResultAPI result_api, hive.PromotionEventType promotion_type)
        {
            UI.Manager.Instance.HideNetworkResponse();

            result_api.isSuccess();

            _SetPowerSaveScreen(promotion_type);
        }

        static void _onProbabilityPopupProCallback(hive.ResultAPI result_api, hive.PromotionEventType promotion_type)
        {
            UI.Manager.Instance.HideNetworkResponse();

            result_api.isSuccess();

            _SetPowerSaveScreen(promotion_type);
        }

        static void _onMercuryEventCallback(hive.ResultAPI result_api, hive.PromotionEventType promotion_type)
        {
            UI.Manager.Instance.HideNetworkResponse();

            result_api.isSuccess();

            _SetPowerSaveScreen(promotion_type);
        }
        static void _onGuildWarScheduleCallback(hive.ResultAPI result_api, hive.PromotionEventType promotion_type)
        {
            UI.Manager.Instance.HideNetworkResponse();

            result_api.isSuccess();

            _SetPowerSaveScreen(promotion_type);
        }
        #endregion

        // ps. 핸드폰 Low Power Mode 시 이벤트 팝업에 대응하기 위한 처리 코드
        static void _SetPowerSaveScreen(hive.PromotionEventType _EventType)
        {
            // Only CLOSE and OPEN change PowerSaveMode; any other event type leaves its timing as
            // it is.
            switch (_EventType)
            {
                case hive.PromotionEventType.CLOSE:
                    PowerSaveMode.InitRequireTime();
                    break;

                case hive.PromotionEventType.OPEN:
                    // Low 상태에서 이벤트 팝업 열 시 갱신 시간 0으로 해서 갱신 체크 속도 높임
                    PowerSaveMode.RequireTime = 0f;
                    break;
            }
        }

    }
}
