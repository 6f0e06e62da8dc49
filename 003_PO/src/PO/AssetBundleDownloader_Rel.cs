/*
 * Downloads asset bundles from a CDN, or reads them from the streaming folder, then unpacks them
 * and keeps a local version info file up to date. _DownloadBundleInfo fetches the remote version
 * info and calls _ArrangeDownloadDestFile. That method compares the remote info with local and
 * streaming info and fills _downDestFileInfoList and the byte total. _DownloadBundleGroups then
 * starts one worker coroutine per processor core. The workers share one list of files, resume
 * transfers through _StartWebRequest, unzip with ZipHelper and record each finished file. The
 * _hold, _stop and _downloadErrorOccur flags are polled by every loop, and OnApplicationQuit
 * aborts live requests and zip helpers.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;


namespace PO
{
    public class AssetBundleDownloader_Rel : AssetBundleDownloader
    {
        /// <summary>
        /// Set by _ArrangeDownloadDestFile: true when no local version info file exists.
        /// _ArrangeDownloadDestFileByGroup refuses to run while it is true.
        /// </summary>
        private bool _firstDownload = true;

        /// <summary>
        /// Set true before each unzip and cleared by the done or error callback; the worker waits
        /// on it together with the helper's thread state.
        /// </summary>
        private bool _unzipping;

        /// <summary>
        /// Requests in flight, added after send and removed before dispose, so OnApplicationQuit
        /// can abort whatever is still running.
        /// </summary>
        private List<UnityWebRequest> _webReqList = new List<UnityWebRequest>();
        /// <summary>
        /// Helpers currently unzipping; the mobile-data branch waits for this list to empty before
        /// raising OnActivatedMobileData.
        /// </summary>
        private List<ZipHelper> _zipHelperList = new List<ZipHelper>();
        /// <summary>
        /// Download orders claimed by some worker. A worker skips files whose order is listed, so
        /// files of one order are processed one at a time. An order is released after its file
        /// unzips successfully.
        /// </summary>
        private List<int> _workingDownOrderList = new List<int>();

        /// <summary>
        /// Checked only before each request attempt, so a hold pauses workers between attempts, not
        /// in the middle of a transfer.
        /// </summary>
        private bool _hold;
        /// <summary>
        /// Checked by the workers between steps and by the group wait loop; nothing in this class
        /// clears it once set.
        /// </summary>
        private bool _stop;

        //<다운로드 순서 :  그 순서 번호를 가지는 번들 개수>
        private Dictionary<int, int> _downOrderCount = new Dictionary<int, int>();

        //캐쉬된 VersionInfo 정보
        private BundleVersionInfo _cachedBundleVersionInfo;

        /// <summary>
        /// Raised after a failed request when the reconnect wait set no error and the device is on
        /// carrier data, but only once every running unzip has finished.
        /// </summary>
        public Action OnActivatedMobileData;
        /// <summary>
        /// Raised by _DownloadBundleGroups only after every worker coroutine has ended following
        /// Stop.
        /// </summary>
        public Action OnStoppedAllThread;

        public void Hold()
        {
            _hold = true;
        }

        public void Resume()
        {
            _hold = false;
        }

        public void Stop()
        {
            // The hold is cleared first so a paused worker can leave its wait loop and notice
            // _stop.
            Resume();
            _stop = true;
        }

        //정션 파일 다운로드
        protected override IEnumerator _DownloadBundleInfo(Action<WWW> completeCallback, Action<string> failCallback)
        {
            // On success the text is parsed into _cdnBundleVersionInfo, its Major and Minor are
            // cached, and the download list is built. Errors go only to failCallback.
            yield return StartCoroutine(_DownloadFromWWW(_GetVersionInfoURL(), (WWW www) =>
            {
                _cdnBundleVersionInfo = new BundleVersionInfo();
                _cdnBundleVersionInfo.ImportFromString(www.text);

                //캐쉬
                Major_Cache = _cdnBundleVersionInfo.Major;
                Minor_Cache = _cdnBundleVersionInfo.Minor;

                // Must run after _cdnBundleVersionInfo is assigned, because the arrangement
                // compares against its Major and file list.
                _ArrangeDownloadDestFile();

                if (completeCallback != null)
                    completeCallback(www);
            }
            , (string error) => {
                if (failCallback != null)
                    failCallback(error);
            }));
        }

        //실제 분류에 따른 그룹 다운 시작
        //groupDictionary[그룹히스토리의 키 = 순서번호] =>번들파일리스트 ex) [히스토리키1] = <멀티투어 공통.bundle, 멀티투어 중국.bundle>
        protected override IEnumerator _DownloadBundleGroups(Action<int> doneGroupCallback, Action doneAllCallback, Action<string> failCallback)
        {
            // Keys are download order numbers; each value holds that order's files to fetch.
            Dictionary<int, List<DownloadFileInfo>> groupDictionary = BundleVersionInfo.GetDownloadFileGroupDictionary(_downDestFileInfoList);

            if (doneGroupCallback != null)
            {
                // Every order from 1 to 99 that has nothing to download is reported as done before
                // any transfer starts. For example, if only orders 2 and 5 have files, the
                // callback fires for 1, 3, 4 and 6 to 99 here. Orders above 99 are never reported
                // by this loop.
                for (int idx = 1; idx <= 99; idx++)
                {
                    bool isCompleted = groupDictionary.ContainsKey(idx) == false;
                    if (isCompleted)
                        doneGroupCallback(idx);
                }
            }
            // The flattened list keeps the full count; workers append finished files to the done
            // list, and the wait loop compares the two counts.
            List<DownloadFileInfo> downDestFileList = new List<DownloadFileInfo>();
            List<DownloadFileInfo> downDoneFileList = new List<DownloadFileInfo>();

            var group_enum = groupDictionary.GetEnumerator();
            while (group_enum.MoveNext())
            {
                var file_enum = group_enum.Current.Value;
                for (int idx = 0; idx < file_enum.Count; idx++)
                {
                    downDestFileList.Add(file_enum[idx]);
                }

                //순서에 속한 번들의 개수를 저장하여 종료를 확인하는 기반으로 쓴다.
                _downOrderCount.Add(group_enum.Current.Key, file_enum.Count);
            }

            List<Coroutine> coroutineList = new List<Coroutine>();

            //다운스레드 개수는 CPU 코어개수.
            var downThreadCount = UnityEngine.SystemInfo.processorCount;
            // Guarantees at least one worker even if the reported core count is zero.
            if (downThreadCount == 0)
            {
                downThreadCount = 1;
            }

            // Workers remove items from this copy, while downDestFileList stays intact as the
            // target count.
            List<DownloadFileInfo> destList = new List<DownloadFileInfo>(downDestFileList);

            //코루틴으로 각각 파일들을 다운받는다.
            for (int idx = 0; idx < downThreadCount; idx++)
            {
                // All workers share destList, the done list and the flags. Coroutines run on the
                // main thread, so their list edits interleave only at yields.
                Coroutine coroutine = StartCoroutine(_bundleFilesDownload(destList, downDoneFileList, doneGroupCallback));
                coroutineList.Add(coroutine);
            }

            // Polls once per frame until every file is done, an error is flagged, or Stop was
            // called.
            while (true)
            {
                if (_downloadErrorOccur || _stop)
                    break;
                if (downDoneFileList.Count == downDestFileList.Count)
                {
                    downDestFileList.Clear();
                    downDoneFileList.Clear();
                    break;
                }

                yield return null;
            }

            // The remote version info is written locally only when at least one group had files;
            // otherwise the existing file is left as is.
            if (!_downloadErrorOccur && !_stop)
            {
                if (groupDictionary.Count > 0)
                {
                    _cdnBundleVersionInfo.ExportToInfoFile(_bundleDataPath, VersionInfoFileName);

                    //캐쉬
                    Major_Cache = _cdnBundleVersionInfo.Major;
                    Minor_Cache = _cdnBundleVersionInfo.Minor;
                }
                if (doneAllCallback != null)
                    doneAllCallback();
            }
            else
            {
                // On error or stop, waits for each worker coroutine to end before reporting. Stop
                // takes priority over failCallback.
                for (int idx = 0; idx < coroutineList.Count; idx++)
                    yield return coroutineList[idx];

                if (_stop)
                {
                    if (OnStoppedAllThread!=null)
                        OnStoppedAllThread();
                }
                else if (failCallback != null)
                    failCallback(_errorMessage);
            }

            GC.Collect();
        }

        //실질적으로 번들파일을 다운 받음
        private IEnumerator _bundleFilesDownload(List<DownloadFileInfo> downDestList, List<DownloadFileInfo> downDoneList, Action<int> downDoneGroupCallback)
        {
            // Each pass claims one file, resolves its source, records it, downloads it if needed,
            // unzips it and marks it done.
            while (true)
            {
                if (downDestList.Count == 0)
                    break;
                if (_downloadErrorOccur)
                    break;
                if (_stop)
                    break;

                DownloadFileInfo currentFileInfo = null;

                // Takes the first file whose order no worker holds. If every remaining file
                // belongs to a busy order, this worker exits and leaves those files to the workers
                // still running. For example, with two order-3 files left and order 3 claimed, the
                // second worker ends here.
                for (int idx = 0; idx < downDestList.Count; idx++)
                {
                    if (_workingDownOrderList.Contains(downDestList[idx].DownloadOrder) == false)
                    {
                        currentFileInfo = downDestList[idx];
                        break;
                    }
                }
                if (currentFileInfo == null)
                    break;

                // The file is removed and its order claimed before any yield, so no other worker
                // can pick the same file.
                downDestList.Remove(currentFileInfo);
                _workingDownOrderList.Add(currentFileInfo.DownloadOrder);

                string bundleName = currentFileInfo.FileName;
                bool bundleDownFromStreaming = false;

                //다운로드 파일 이름
                //정션 마이너 포함
                string strBundleFullName;
                string strBundleLocation = string.Empty;

                // A streaming-folder file is read in place. Minor -1 selects the complete set
                // under Major_n/Complete, and any other Minor selects that minor's patch folder.
                if (IsEnable_DownloadFromStreamingFolder() && currentFileInfo.FromStreamFolder)
                {
                    strBundleLocation = string.Format("{0}/{1}", BundleStreamingFolder, bundleName);
                    bundleDownFromStreaming = true;
                }
                else if (currentFileInfo.Minor == -1)
                {
                    // The base is _bundleURLInfo.BundleAddress plus a slash when that info exists,
                    // and URLToDefineTag() otherwise.
                    var URLToDefineTag_FIXME = (_bundleURLInfo!=null)? _bundleURLInfo.BundleAddress+"/" :URLToDefineTag();

                    //"Minor == -1"  정션이다. 이넘은 메이저+전체번들가지고있네?
                    //번들 다운로드 URL 생성.
                    strBundleLocation = string.Format("{0}Major_{1}/Complete/{2}/{3}"
                                                       , URLToDefineTag_FIXME
                                                       , _cdnBundleVersionInfo.Major
                                                       , Config.RuntimePlatformName()
                                                       , bundleName);
                }
                else
                {
                    var URLToDefineTag_FIXME = (_bundleURLInfo != null) ? _bundleURLInfo.BundleAddress + "/" : URLToDefineTag();

                    // Example: Major 7 and Minor 3 give "{base}Major_7/Minor_3/{platform}/{name}".
                    strBundleLocation = string.Format("{0}Major_{1}/Minor_{2}/{3}/{4}"
                                                       , URLToDefineTag_FIXME
                                                       , _cdnBundleVersionInfo.Major
                                                       , currentFileInfo.Minor
                                                       , Config.RuntimePlatformName()
                                                       , bundleName);
                }

                //응용폴더에 이미 존재하는 번들이라도, 
                //그룹 마이너 넘버루 버전인포를 갱신한다.
                _cachedBundleVersionInfo.VersioningDownFile(
                                           currentFileInfo.DownloadOrder
                                        , currentFileInfo.Minor
                                        , 0
                                        , currentFileInfo.FileName
                                        , currentFileInfo.LastWriteTime
                                        , currentFileInfo.FileHash);

                // The file is recorded and saved before transfer, with 0 where the finished record
                // later passes FileSize. _ArrangeDownloadDestFile skips a file only when the local
                // size equals the CDN size, so an interrupted file is picked up again on the next
                // run.
                _cachedBundleVersionInfo.ExportToInfoFile(_bundleDataPath, VersionInfoFileName);

                //다운 받은 번들 압축파일은 이곳에 저장된다.
                string storageZipPath = string.Empty;

                if (bundleDownFromStreaming)
                {
                    // A streaming-folder file needs no transfer: the zip is read from the
                    // streaming path, and the file's full download share is credited at once.
                    storageZipPath = strBundleLocation;
                    _AccumulateAllProgressRate(1f, 0);
                }
                else
                {
                    storageZipPath = ConvertStoragePath(bundleName);

                    //파일이어받기
                    if (currentFileInfo.FileOffset < currentFileInfo.FileSize)
                    {
                        // A transfer happens only while the stored offset is below the file size.
                        // _ArrangeDownloadDestFile sets the offset from the partial file's length,
                        // and when it already equals the size the existing zip goes straight to
                        // unzip.
                        WebRequestInfo reqInfo = new WebRequestInfo();
                        reqInfo.URL = strBundleLocation;
                        reqInfo.Offset = currentFileInfo.FileOffset;
                        reqInfo.StoragePath = storageZipPath;

                        {
                            // Retries the same request, resuming from the offset _StartWebRequest
                            // updates after each failure, until it succeeds or the error flag is
                            // set.
                            while (true)
                            {
                                //다운받는 동안 끊기면 그냥 에러를 내도록 변경.
                                while (true)
                                {
                                    // Holds here before each attempt until Resume or Stop clears
                                    // _hold.
                                    if (_hold)
                                    {
                                        yield return null;
                                        continue;
                                    }
                                    break;
                                }

                                if (_stop)
                                    break;

                                yield return StartCoroutine(_StartWebRequest(reqInfo));

                                // On a network or HTTP error, the first delegate clears the result
                                // and message so the loop sends another request. The second
                                // delegate sets the global error, which ends the loop below.
                                if (reqInfo.WorkDoneResult == WebRequestResult.Error_Network 
                                ||  reqInfo.WorkDoneResult == WebRequestResult.Error_HTTP)
                                {
                                    yield return StartCoroutine(_ReconnectWaiting(
                                                    delegate ()
                                                    {
                                                        reqInfo.WorkDoneResult = WebRequestResult.None;
                                                        reqInfo.ErrorMsg = string.Empty;
                                                    },
                                                    delegate ()
                                                    {
                                                        _downloadErrorOccur = true;
                                                        _errorMessage = reqInfo.ErrorMsg;
                                                    }));

                                    //모바일 통신인경우 
                                    if (!_downloadErrorOccur && Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                                    {
                                        //ZIP 해제작업 종료 하도록 변경. 왜냐면 시분할을 해주니까
                                        while (0 < _zipHelperList.Count)
                                        {
                                            // Waits for every worker's unzip to finish, not only
                                            // this one's, before raising OnActivatedMobileData.
                                            yield return null;
                                        }

                                        if (OnActivatedMobileData != null)
                                            OnActivatedMobileData();
                                    }
                                }

                                //받기 완료
                                if (reqInfo.WorkDoneResult == WebRequestResult.Success || _downloadErrorOccur)
                                    break;
                            }

                            // An error ends this worker; the group wait loop sees the same flag
                            // and stops waiting.
                            if (_downloadErrorOccur)
                            {
                                Logger.error("{0}", _errorMessage);
                                yield break;
                            }
                        }
                    }
                }//파일 오프셋 스킵

                // A stop after the transfer leaves the zip on disk without unzipping it.
                if (_stop)
                    break;

                //Unity 작업이라서 쓰레드 사용 불가능.
                //어쨌든 간에 Zip 해제작업을 한다. [다운로드]압축해제->쓰레드에서 i/o 블럭
                yield return YieldHelper.WaitForSeconds(0.1f);

                // Set only by the unzip error callback and checked once the helper has finished.
                bool unzipErrorOccur = false;
                string unzipErrorMsg = string.Empty;
                if (bundleDownFromStreaming)
                {
                    // A streaming-folder file gets its full unzip share credited at once.
                    _AccumulateAllProgressRate(0, 1f);
                }
                else
                {
                    // The progress callback reports cumulative progress, so only the change since
                    // the previous call is added. For example, reports of 0.25 and then 0.6 add
                    // 0.25 and then 0.35.
                    float preUnzipProgressRate = 0;
                    ZipHelper zipHelper = new ZipHelper();
                    _zipHelperList.Add(zipHelper);
                    _unzipping = true;
                    zipHelper.UnZip(storageZipPath
                                    , _bundleDataPath
                                    , (float progress) =>
                                    {
                                        float unzipDeltaRate = progress - preUnzipProgressRate;
                                        preUnzipProgressRate = progress;
                                        _AccumulateAllProgressRate(0, unzipDeltaRate);
                                    }
                                    , (string completeFile) =>
                                    {
                                    }
                                    , (string unzipDoneFile) =>
                                    {
                                        _unzipping = false;
                                    }
                                    , (string name, string error) =>
                                    {
                                        unzipErrorOccur = true;
                                        unzipErrorMsg = string.Format("{0} {1}::UnZip", name, error);

                                        _unzipping = false;
                                        Logger.error(string.Format("{0}", unzipErrorMsg));
                                    });

                    // Waits until a done or error callback has cleared _unzipping and the helper's
                    // thread has ended.
                    while (_unzipping || zipHelper.IsThreadAlive())
                    {
                        yield return null;
                    }
                    _zipHelperList.Remove(zipHelper);
                    zipHelper = null;

                    //압축파일을 바로 지워버려서 용량을 확보한다. 실패시 걍 무시
                    try
                    {
                        // The zip is deleted only in the download branch, never in the streaming
                        // folder; a failed delete is logged and ignored.
                        File.Delete(storageZipPath);
                    }
                    catch (Exception e)
                    {
                        Debug.LogErrorFormat("압축파일 지우지 못함 : {0} {1}", storageZipPath, e.Message);
                    }
                }

                _cacheStoredBundleZipCnt++;

                // The file is counted as done before the unzip result is checked, so the group
                // wait loop counts it even when unzip failed.
                downDoneList.Add(currentFileInfo);

                if (!unzipErrorOccur)
                {
                    // The final record passes FileSize and is written out, so the next arrangement
                    // sees a matching size and skips this file.
                    _cachedBundleVersionInfo.VersioningDownFile(
                                                currentFileInfo.DownloadOrder
                                                , currentFileInfo.Minor
                                                , currentFileInfo.FileSize
                                                , currentFileInfo.FileName
                                                , currentFileInfo.LastWriteTime
                                                , currentFileInfo.FileHash);

                    _cachedBundleVersionInfo.ExportToInfoFile(_bundleDataPath, VersionInfoFileName);

                    // Counts down this order's remaining files and reports the group once the
                    // count reaches zero. For example, an order with 3 files is reported after its
                    // third unzip.
                    _downOrderCount[currentFileInfo.DownloadOrder] -= 1;
                    if (_downOrderCount[currentFileInfo.DownloadOrder] <= 0 && downDoneGroupCallback != null)
                    {
                        downDoneGroupCallback(currentFileInfo.DownloadOrder);
                    }
                }
                else
                {
                    // An unzip error sets the shared error state and ends this worker.
                    Logger.error("파일 Unzip 처리 중 에러발생:{0} {1}", unzipErrorMsg, currentFileInfo.FileName);
                    _downloadErrorOccur = true;
                    _errorMessage = unzipErrorMsg;
                    yield break;
                }

                // Releasing the order lets another worker take the next file of the same order.
                _workingDownOrderList.Remove(currentFileInfo.DownloadOrder);
                currentFileInfo = null;
            }//while end

            yield return null;
        }

        //웹리퀘스트 시작
        private IEnumerator _StartWebRequest(WebRequestInfo webReqInfo)
        {
            // A random query value is appended to bypass caches, and the Range header resumes from
            // Offset.
            string realURL = string.Format("{0}?t={1}", webReqInfo.URL, UnityEngine.Random.Range(1, int.MaxValue));

            {
                UnityWebRequest webRequest = new UnityWebRequest(realURL);
                webRequest.SetRequestHeader("Cache-Control", "no-cache, no-store");
                webRequest.SetRequestHeader("Accept-Ranges", "bytes");
                webRequest.SetRequestHeader("Range", string.Format("bytes={0}-", webReqInfo.Offset));

                // True only at offset 0; it tells FileDownloadHandler whether the file is fresh or
                // a continuation.
                bool newCreate = (webReqInfo.Offset == 0) ? true : false;
                // A write failure sets the global error and marks the result Error_FileWrite. The
                // retry loop does not retry that result, and the error flag ends it.
                webRequest.downloadHandler = new FileDownloadHandler(new byte[262144] // 256kb 버퍼
                                                                     , webReqInfo.StoragePath
                                                                     , false
                                                                     , newCreate
                                                                     , delegate (string name, string error)
                                                                     {
                                                                         Logger.error("파일쓰기 중 에러발생:{0} {1}", name, error);
                                                                         _downloadErrorOccur = true;
                                                                         _errorMessage = "FileWriteFail::FileDownloadHandler";
                                                                         webReqInfo.WorkDoneResult = WebRequestResult.Error_FileWrite;
                                                                     });

                webRequest.SendWebRequest();

                _webReqList.Add(webRequest);

                webReqInfo.WorkDoneResult = WebRequestResult.Working;

                float preDownProgressRate = 0.0f;
                float currentProgressRate = 0.0f;
                // Each frame adds the progress change scaled by RemainCompleteRate, the share of
                // this file not yet counted. For example, with RemainCompleteRate 0.4 and progress
                // rising by 0.5, the total gains 0.2. Negative values are clamped to zero.
                while (!webRequest.isDone)
                {
                    currentProgressRate = webRequest.downloadProgress - preDownProgressRate;
                    preDownProgressRate = webRequest.downloadProgress;

                    if (currentProgressRate < 0.0f) currentProgressRate = 0.0f;
                    if (preDownProgressRate < 0.0f) preDownProgressRate = 0.0f;

                    float deltaDownRate = currentProgressRate * webReqInfo.RemainCompleteRate;
                    _AccumulateAllProgressRate(deltaDownRate, 0);

                    webReqInfo.AccumulateDeltaRate += deltaDownRate;

                    yield return null;
                }

                // Any status outside 200 to 299 counts as an HTTP error. A network error, checked
                // next, overwrites the result and message.
                bool responseError = (webRequest.responseCode < 200 || 300 <= webRequest.responseCode);
                if (responseError)
                {
                    webReqInfo.WorkDoneResult = WebRequestResult.Error_HTTP;
                    webReqInfo.ErrorMsg = string.Format("HTTP Response Code : - {0}\n- {1}", webRequest.responseCode, webReqInfo.URL);
                }

                bool networkError = webRequest.isNetworkError;
                if (networkError)
                {
                    webReqInfo.WorkDoneResult = WebRequestResult.Error_Network;
                    webReqInfo.ErrorMsg = string.Format("NetworkError : - {0}\n- {1}", webRequest.error, webReqInfo.URL);
                }

                // On failure the handler is cancelled, and the next attempt resumes at the
                // handler's LastStreamSize. The remaining share becomes 1 minus what was already
                // counted, so after 0.3 was counted a retry is scaled by 0.7.
                if (responseError || networkError)
                {
                    FileDownloadHandler dh = webRequest.downloadHandler as FileDownloadHandler;
                    dh.Cancel();

                    //다운로드하다 오류나, 네트워크 안되면, 해당 스트림의 옵셋.. 다운로드 한 만큼 리소스를 스킵한다.
                    webReqInfo.Offset = dh.LastStreamSize;
                    webReqInfo.RemainCompleteRate = 1.0f - webReqInfo.AccumulateDeltaRate;
                }
                else
                {
                    // Adds the progress of the last frame, which the loop above never counted.
                    currentProgressRate = webRequest.downloadProgress - preDownProgressRate;
                    _AccumulateAllProgressRate(currentProgressRate * webReqInfo.RemainCompleteRate, 0);
                    webReqInfo.WorkDoneResult = WebRequestResult.Success;
                }

                // A response code of 0 sets the global error regardless of the branch taken above,
                // so the retry loop ends after this attempt.
                if (webRequest.responseCode == 0) //치명적 오류
                {
                    _downloadErrorOccur = true;
                }

                _webReqList.Remove(webRequest);
                webRequest.Dispose();
            }
        }

        /// <summary>
        /// Callers pass deltas and keep their own previous values; one of the two arguments is
        /// always 0 here.
        /// </summary>
        private void _AccumulateAllProgressRate(float deltaDownProgressRate, float deltaUnzipProgressRate)
        {
            _currentDownProgressRate += deltaDownProgressRate;
            _currentUnZipProgressRate += deltaUnzipProgressRate;
        }

        protected override string _GetManifestURL()
        {
            var platformName = Config.RuntimePlatformName();

            // The platform name appears twice: once as the folder and once as the manifest file
            // name.
            string manifestURL = string.Format("{0}Major_{1}/Minor_{2}/{3}/{4}"
                            , GetBundleUrl()
                            , _cdnBundleVersionInfo.Major
                            , _cdnBundleVersionInfo.Minor
                            , platformName
                            , platformName
                            );

            return manifestURL;
        }

        private void _ArrangeDownloadDestFile()
        {
            // Fills _downDestFileInfoList, _downTotalSize and _totalBundleCnt with what still
            // needs fetching, using the local version info, the remote info and, when enabled, the
            // streaming folder's info.
            string bundleInfoPath = string.Format("{0}/{1}", _bundleDataPath, VersionInfoFileName);

            // Without a local info file, a fresh info with the remote Major and Minor -1 is used,
            // and the run counts as a first download.
            if (File.Exists(bundleInfoPath))
            {
                string bundleInfoTxt = File.ReadAllText(bundleInfoPath);

                _cachedBundleVersionInfo = new BundleVersionInfo();
                _cachedBundleVersionInfo.ImportFromString(bundleInfoTxt);

                _firstDownload = false;
            }
            else
            {
                _cachedBundleVersionInfo = new BundleVersionInfo(_cdnBundleVersionInfo.Major, -1, false);
                _firstDownload = true;
            }

            // The complete set (Minor -1) is chosen on a first download, when the local Major is
            // older, or when the local Minor is -1; otherwise only minor patches are considered.
            // For example, local Major 5 against remote Major 6 selects the complete set.
            bool majorDifferent = _cachedBundleVersionInfo.Major < _cdnBundleVersionInfo.Major;
            bool minorDifferent = _cachedBundleVersionInfo.Minor == -1;//전체번들로 변경된경우 접두사는 Minor_-1로 bundle.info에 기록됨.
            bool enableDownFromStreaming = IsEnable_DownloadFromStreamingFolder();

            List<DownloadFileInfo> localDownFileInfoList = _cachedBundleVersionInfo.GetDownloadFileInfoList();
            List<DownloadFileInfo> cdnDownFileInfoList = _cdnBundleVersionInfo.GetDownloadFileInfoList();
            List<DownloadFileInfo> downDestFileInfoList = null;

            if (_firstDownload || majorDifferent || minorDifferent)
            {
                downDestFileInfoList = cdnDownFileInfoList.FindAll(v => v.Minor == -1);
            }
            else
            {
                downDestFileInfoList = cdnDownFileInfoList.FindAll(v => v.Minor != -1);
            }

            int majorStream = _cdnBundleVersionInfo.Major;
            int minorStream = 0;
            List<DownloadFileInfo> streamingFolderInfoList = null;

            if (enableDownFromStreaming)
            {
                string bundleBuiltInStreamPath = string.Format("{0}/{1}", BundleStreamingFolder, VersionInfoFileName);
                // Reads the streaming folder's info file and keeps only its complete-set entries
                // for the per-file lookups below.
                string bundleInfoTxt = File.ReadAllText(bundleBuiltInStreamPath);

                BundleVersionInfo streamingBundleVersionInfo = new BundleVersionInfo();
                streamingBundleVersionInfo.ImportFromString(bundleInfoTxt);

                streamingFolderInfoList = streamingBundleVersionInfo.GetDownloadFileInfoList();
                streamingFolderInfoList = streamingFolderInfoList.FindAll(v => v.Minor == -1);

                //스트림폴더 번들의 메이저가 동일하면 파일 옵셋 연산시 복잡해진다.
                //따라서 일단 전체번들 다운수행 후 각각의 번들을 체크하는 방식으로 작업한다.
                minorStream = streamingBundleVersionInfo.Major;
                // minorStream holds the streaming info's Major. When it equals the remote Major,
                // the list is rebuilt from CDN files whose order matches a streaming entry and
                // whose Minor is at least that entry's LastMinor, added when that order and minor
                // are not yet listed.
                if (minorStream == majorStream)
                {
                    downDestFileInfoList.Clear();

                    List<DownloadFileInfo> streamList = streamingBundleVersionInfo.GetDownloadFileInfoList();

                    for (int idxStream = 0; idxStream < streamList.Count; idxStream++)
                    {
                        List<DownloadFileInfo> lastStreamMinorOverList = cdnDownFileInfoList.FindAll(v => streamList[idxStream].DownloadOrder == v.DownloadOrder
                                                                                                       && streamList[idxStream].LastMinor <= v.Minor);

                        for (int idxOver = 0; idxOver < lastStreamMinorOverList.Count; idxOver++)
                        {
                            if (!downDestFileInfoList.Exists(v => lastStreamMinorOverList[idxOver].DownloadOrder == v.DownloadOrder
                                                               && lastStreamMinorOverList[idxOver].Minor == v.Minor))
                            {
                                downDestFileInfoList.AddRange(lastStreamMinorOverList);
                            }
                        }
                    }
                }

                //요건 캐쉬
                AssetBundleDownloader.Major_Stream = streamingBundleVersionInfo.Major;
                AssetBundleDownloader.Minor_Stream = streamingBundleVersionInfo.Minor;
            }

            // Decides for each candidate whether to skip it, resume it or start it over, and adds
            // the bytes still needed to _downTotalSize.
            for (int cnt = 0; cnt < downDestFileInfoList.Count; cnt++)
            {
                DownloadFileInfo cdnFileInfo = downDestFileInfoList[cnt];
                // A local record matches only on the same order, minor and file name.
                DownloadFileInfo preLocalInfo = localDownFileInfoList.Find(v => v.DownloadOrder == cdnFileInfo.DownloadOrder && v.Minor == cdnFileInfo.Minor && v.FileName == cdnFileInfo.FileName);

                if (majorDifferent == false && preLocalInfo != null)
                {
                    // An equal size means the file was fully recorded after a successful unzip, so
                    // it is skipped.
                    if (preLocalInfo.FileSize == cdnFileInfo.FileSize)
                    {
                        continue;
                    }
                    if (enableDownFromStreaming)
                    {
                        DownloadFileInfo streamingFileInfo = null;
                        if (streamingFolderInfoList != null)
                        {
                            streamingFileInfo = streamingFolderInfoList.Find(v => v.FileName == cdnFileInfo.FileName);
                        }
                        // Skipped when the streaming folder holds the same file at the same last
                        // minor under the same Major.
                        if (streamingFileInfo != null
                            && minorStream == majorStream
                            && streamingFileInfo.LastMinor == cdnFileInfo.Minor
                            && streamingFileInfo.FileName == cdnFileInfo.FileName)
                        {
                            continue;
                        }
                    }

                    string savePath = ConvertStoragePath(cdnFileInfo.FileName);

                    // A leftover zip with the same LastWriteTime resumes from its length, and only
                    // the remainder is added. For example, with size 1000 and 400 bytes on disk,
                    // the offset becomes 400 and the total grows by 600. Otherwise the file is
                    // deleted and restarted.
                    if (File.Exists(savePath))
                    {
                        if (preLocalInfo.LastWriteTime == cdnFileInfo.LastWriteTime)
                        {
                            FileInfo fileInfo = new FileInfo(savePath);
                            cdnFileInfo.FileOffset = fileInfo.Length;
                            _downTotalSize += (cdnFileInfo.FileSize - fileInfo.Length);
                        }
                        else
                        {
                            File.Delete(savePath);
                            cdnFileInfo.FileOffset = 0;
                            _downTotalSize += cdnFileInfo.FileSize;
                        }
                    }
                    else
                    {
                        cdnFileInfo.FileOffset = 0;
                        _downTotalSize += cdnFileInfo.FileSize;
                    }
                }
                else
                {
                    // With no usable local record, or after a Major change, only the same
                    // streaming-folder match can skip the file; anything else is fetched in full.
                    if (enableDownFromStreaming)
                    {
                        DownloadFileInfo streamingFileInfo = null;
                        if (streamingFolderInfoList != null)
                        {
                            streamingFileInfo = streamingFolderInfoList.Find(v => v.FileName == cdnFileInfo.FileName);
                        }

                        if (streamingFileInfo != null
                            && minorStream == majorStream
                            && streamingFileInfo.LastMinor == cdnFileInfo.Minor
                            && streamingFileInfo.FileName == cdnFileInfo.FileName)
                        {
                            continue;
                        }
                    }

                    cdnFileInfo.FileOffset = 0;
                    _downTotalSize += cdnFileInfo.FileSize;
                }

                _downDestFileInfoList.Add(cdnFileInfo);
                _totalBundleCnt++;
            }

            // When the flag is set, order 1 must be part of the download, so its complete-set
            // entry is added if missing.
            if (AssetBundleDownloader.Need_InitBundle_Download)
            {
                bool containFirstOrderBundle = _downDestFileInfoList.Exists(v => v.DownloadOrder == 1);
                if (containFirstOrderBundle == false)
                {
                    DownloadFileInfo incompleteBundleInfo = cdnDownFileInfoList.Find(v => v.DownloadOrder == 1 && v.Minor == -1);
                    _downDestFileInfoList.Add(incompleteBundleInfo);
                    _downTotalSize += incompleteBundleInfo.FileSize;
                    _totalBundleCnt++;
                }
            }

            // Falls back to downloading the whole complete set when that costs fewer bytes than
            // the computed list. For example, a 120 MB incremental list against a 100 MB complete
            // set is replaced by the complete set.
            if (_cdnBundleVersionInfo.GetCompleteBundleSizeByte() < _downTotalSize)
            {
                _downTotalSize = 0;
                _downDestFileInfoList.Clear();
                _totalBundleCnt = 0;

                var minorCompleteList = cdnDownFileInfoList.FindAll(v => v.Minor == -1);
                for (int i = 0; i < minorCompleteList.Count; i++)
                {
                    var dfi = minorCompleteList[i];
                    _downTotalSize += dfi.FileSize;
                    _downDestFileInfoList.Add(dfi);
                    _totalBundleCnt++;
                }
            }
        }

        protected override void _ArrangeDownloadDestFileByGroup(List<int> groupNumberList)
        {
            // Rebuilds the download list from the local info file, taking the complete-set entries
            // of the given orders at full size. It does nothing on a first download or for an
            // empty list.
            if (_firstDownload)
            {
                Logger.error("첫 다운로드는 _ArrangeDownloadDestFile() 을 이용해야 한다.");
                return;
            }
            if (groupNumberList.Count == 0)
            {
                return;
            }

            _downTotalSize = 0;
            _downDestFileInfoList.Clear();
            _totalBundleCnt = 0;

            string bundleInfoPath = string.Format("{0}/{1}", _bundleDataPath, VersionInfoFileName);
            string bundleInfoTxt = File.ReadAllText(bundleInfoPath);

            BundleVersionInfo localInfo = new BundleVersionInfo();
            localInfo.ImportFromString(bundleInfoTxt);

            List<DownloadFileInfo> localDownFileInfoList = localInfo.GetDownloadFileInfoList();

            for (int orderIdx = 0; orderIdx < groupNumberList.Count; orderIdx++)
            {
                int orderIndex = groupNumberList[orderIdx];

                List<DownloadFileInfo> list = localDownFileInfoList.FindAll(v => v.DownloadOrder == orderIndex && v.Minor == -1);
                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        DownloadFileInfo dfi = list[i];
                        _downTotalSize += dfi.FileSize;
                        _downDestFileInfoList.Add(dfi);
                        _totalBundleCnt++;
                    }
                }
            }
        }

        /// <summary>
        /// Aborts and disposes every live request and tells each zip helper to quit, then empties
        /// both lists.
        /// </summary>
        void OnApplicationQuit()
        {
            for (int idx = 0; idx < _webReqList.Count; idx++)
            {
                _webReqList[idx].Abort();
                _webReqList[idx].Dispose();
                _webReqList[idx] = null;
            }
            _webReqList.Clear();

            for (int idx = 0; idx < _zipHelperList.Count; idx++)
            {
                _zipHelperList[idx].ApplicationQuit();
                _zipHelperList[idx] = null;
            }
            _zipHelperList.Clear();
        }
    }
}
