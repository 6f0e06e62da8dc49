/*
 * Tracks ad request state behind a singleton component, though the public calls do no ad work:
 * InitAd and LoadAd are empty, IsLoadedAd returns false, and PlayAd answers unloaded at once. The
 * private listeners and _loadAd share two fields. _loadRequestable is cleared by _loadAd when a
 * request starts and set again by the load-result listeners. _log is overwritten at each step. A
 * callback stored by SetAdResponCallback receives play_fail or play_success from the show-failure
 * and reward listeners, and GetLog hands out the latest message once.
 */
using System.Runtime.CompilerServices;
using System;

namespace PO
{
    public class AdManager : SingletonMB<AdManager>
    {
        private Action<eAdResponState> _adResponCallback = null;
        private string _log = "";
        /// <summary>
        /// Starts true. Only OnAdLoadedCallback and OnAdFailedToLoadCallback set it back, so once
        /// _loadAd clears it, every later _loadAd returns early until one of those runs.
        /// </summary>
        private bool _loadRequestable = true;  // 광고 중복 요청을 막는 변수
        private string _appId = "NotSuport";
        private string _rewardVideoUnitID = "NotSuport";

        public UpdateType UpdateType { get; set; }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void InitAd()
        {
            
        }
        
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void _loadAd()
        {
            // 광고 플랫폼에서 요청을 보낸와야 하는데 현재 중복 요청 중이거나 요청 + 로드가 끝난 경우 요청 메서드를 종료
            if (!_loadRequestable || IsLoadedAd())
            {
                // Because IsLoadedAd always returns false, this branch is taken only when the flag
                // is already false.
                _log = string.Format($"이미 광고가 요청중이거나 이미 광고가 불러와있다. _loadRequestable : {_loadRequestable} | IsLoadedAd : {IsLoadedAd()}");
                return;
            }

            _loadRequestable = false; // 광고 로드 요청 시작 이제 부터 중복 요청을 방지 한다.
            _log = string.Format($"광고 로드 요청 _loadRequestable : {_loadRequestable}");
        }
                
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void LoadAd()
        {

        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void PlayAd(eAdType adType = eAdType.None, Action<eAdResponState> callback = null)
        {
            // adType is ignored, and the callback runs synchronously before PlayAd returns; with a
            // null callback the call does nothing.
            if (callback != null) callback(eAdResponState.unloaded);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool IsLoadedAd()
        {
            return false;
        }

        public void SetAdResponCallback(Action<eAdResponState> callback)
        {
            _adResponCallback = callback;
        }

        public void ClearAdResponCallback()
        {
            _adResponCallback = null;
        }

        #region Listener
        private void OnAdLoadedCallback()
        {
            // isSuccess is fixed at false, so the log always records a failed load, while the flag
            // is still reset.
            bool isSuccess = false;
            _log = isSuccess ? string.Format($"OnAdLoadedCallback 호출 : 광고 로드 성공") : string.Format($"OnAdLoadedCallback 호출 : 광고 로드 실패");
            _loadRequestable = true;
        }

        private void OnAdOpeningCallback() 
        {
            _log = string.Format($"광고 OPEN");
        }

        private void OnAdClosedCallback()
        {
            _log = string.Format($"광고 CLOSE");
            // Closing an ad starts the next load request, then hides the network-wait UI only if
            // UI.Manager reports it is waiting.
            _loadAd();

            if (Singleton<UI.Manager>.Instance.IsWaitingNetworkResponse())
                Singleton<UI.Manager>.Instance.HideNetworkResponse();
        }

        private void OnAdFailedToLoadCallback(int args)
        {
            _log = string.Format($"광고 로드 실패 error : {args}");
            _loadRequestable = true;
        }

        private void OnAdFailedToShowCallback()
        {
            _log = string.Format($"광고 재생 실패");
            // The null-conditional call makes this a no-op when nothing is registered or after
            // ClearAdResponCallback.
            _adResponCallback?.Invoke(eAdResponState.play_fail);
        }

        private void OnAdRewardCallback()
        {
            _log = string.Format($"광고 보상 지급 가능");
            _adResponCallback?.Invoke(eAdResponState.play_success);
        }

        #endregion
        public string GetLog()
        {
            // Read-and-clear: a second call returns an empty string until a listener or _loadAd
            // writes again. Only the newest message survives, because each write replaces the
            // last.
            string tempLog = _log;
            _log = string.Empty;
            return tempLog;
        }
    }
}
