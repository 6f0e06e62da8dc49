/*
 * Keeps the list of downloadable patch files for one bundle release, with a major and minor
 * version, and converts it to and from comma-separated text. On the build side, VersioningDownFile
 * is called once for each produced file. ExportToInfoFile then sorts the list and writes a header
 * line plus one line per entry. In the app, ImportFromString parses that text back into the same
 * list and recomputes LastMinor for each DownloadOrder group. The lookup and size helpers read the
 * same _downFileInfoList.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace PO
{
    public class BundleVersionInfo
    {
        /// <summary>
        /// ExportToInfoFile writes these as the header line, and ImportFromString replaces them
        /// from the first line it reads.
        /// </summary>
        private int _RecentMajor = 0;
        private int _RecentMinor = 0;
        public int Major { get { return _RecentMajor; } }
        public int Minor { get { return _RecentMinor; } }
        
        /// <summary>
        /// ExportToInfoFile replaces this list with a sorted copy. GetDownloadFileInfoList returns
        /// the list itself, so changes a caller makes to the returned list change this instance.
        /// </summary>
        private List<DownloadFileInfo> _downFileInfoList = new List<DownloadFileInfo> ();

        /// <summary>
        /// 새롭게 배포 버전 만들 때 호출됨.
        /// </summary>
        public BundleVersionInfo()
        {
            _RecentMajor = 0;
            _RecentMinor = 0;
        }

        public BundleVersionInfo(int recentMajor, int recentMinor, bool reset)
        {
            _RecentMajor = recentMajor;
            _RecentMinor = recentMinor;
        }
        
        /// <summary>
        /// 번들 제작하는 쪽에서 사용. 파일 생성된 후 버전 높이면서 패치 파일로 만듬.
        /// </summary>
        /// <param name="downOrder">다운로드 순서. enum FileDownOrder 따름</param>
        /// <param name="minor">마이너 버전</param>
        /// <param name="fileSize">파일 사이즈</param>
        public void VersioningDownFile(int downOrder, int minor, long fileSize, string destFileName, long lastWriteTime, string fileHash)
        {
            // When the order group already has entries, each one whose LastMinor is lower than
            // minor is raised to it. For example, a group with LastMinor 2 on both of its entries,
            // called with minor 4, ends with LastMinor 4 on both.
            if (_downFileInfoList.Exists(v => v.DownloadOrder == downOrder))
            {
                List<DownloadFileInfo> findList = _downFileInfoList.FindAll(v => v.DownloadOrder == downOrder);
                for (int i = 0; i < findList.Count; i++)
                {
                    if (findList[i].LastMinor < minor)
                        findList[i].LastMinor = minor;
                }

                // A matching file name and minor means the same file was produced again, so its
                // size, write time and hash are overwritten in place and no second entry is added.
                // The same name with a different minor is added as a separate entry.
                DownloadFileInfo findInfo = findList.Find(v => v.FileName == destFileName && v.Minor == minor);
                if (findInfo != null)
                {
                    findInfo.FileSize = fileSize;
                    findInfo.FileName = destFileName;
                    findInfo.LastWriteTime = lastWriteTime;
                    findInfo.FileHash = fileHash;

                    return;
                }
            }
            
            // A new entry starts with LastMinor equal to its own minor and does not take the
            // group's existing LastMinor.
            DownloadFileInfo one = new DownloadFileInfo ();
            
            one.DownloadOrder = downOrder;
            one.FileName = destFileName;
            one.Minor = minor;
            one.LastMinor = minor;
            one.FileSize = fileSize;
            one.LastWriteTime = lastWriteTime;
            one.FileHash = fileHash;

            _downFileInfoList.Add (one);
        }

        public void ExportToInfoFile(string path, string fileName)
        {
            // Rebuilds the list by walking DownloadOrder -1 through 99 in ascending order and
            // sorting each group by Minor. Entries whose order is outside that range are neither
            // kept nor written. List.Sort is not stable, so entries with equal Minor may come out
            // in any order.
            List<DownloadFileInfo> sortList = new List<DownloadFileInfo>();

            for (int i = -1; i <= 99; i++)
            {
                List<DownloadFileInfo> listEach = _downFileInfoList.FindAll(v => v.DownloadOrder == i);

                if (listEach != null && listEach.Count > 0)
                {
                    listEach.Sort(_SortComparisonMinor);
                    sortList.AddRange(listEach);
                }
            }
            _downFileInfoList.Clear();
            _downFileInfoList = sortList;
            #region SAVE VERSION INFO FILE
            // The header is major,minor, and each entry line is
            // order,fileName,minor,fileSize,lastWriteTime,fileHash, which is the column layout
            // ImportFromString reads. Values are written as they are, so a comma inside a name
            // would shift the columns on import.
            StringBuilder stringBuilder = new StringBuilder ();            
            stringBuilder.AppendFormat ("{0},{1}\n", _RecentMajor, _RecentMinor);
                    
            // With no entries, the error is logged and no file is written, but _downFileInfoList
            // has already been replaced by the empty sorted list.
            if (_downFileInfoList.Count == 0) {
                Debug.LogError ("_FileInfoList 가 비었다!!!, Export 실패");
                return;
            }
                        
            for (int i = 0; i < _downFileInfoList.Count; ++i) {
                var v = _downFileInfoList [i];
                stringBuilder.AppendFormat ("{0},{1},{2},{3},{4},{5}\n", v.DownloadOrder, v.FileName, v.Minor, v.FileSize, v.LastWriteTime, v.FileHash);
            }
            
            if (!Directory.Exists (path)) {
                Directory.CreateDirectory (path);
            }                       
            File.WriteAllText (string.Format("{0}/{1}", path, fileName), stringBuilder.ToString());
            #endregion
        }


        /// <summary>
        /// 앱에서 Info 파일을 OpenFromInfoString 시킬 때 쓰임.
        /// </summary>
        /// <param name="infoString">Info string.</param>
        public void ImportFromString(string infoString)
        {
            Dictionary<int, List<DownloadFileInfo>> orderFileDic = new Dictionary<int, List<DownloadFileInfo>>();
            // Blank lines are skipped but still counted by i, so only a non-empty first line is
            // read as the header. Any number that fails to parse is logged and stays 0.
            string[] lines = infoString.Split ('\n');                    
            for (int i = 0; i < lines.Length; i++) {
                if (!string.IsNullOrEmpty (lines [i])) {
                    string [] column = lines [i].Split (',');
                    
                    if (i == 0) {
                        int recentMajor = 0;
                        if (!int.TryParse (column [0], out recentMajor)) {
                            Logger.error ("Major 얻기 실패 : line : {0}", i );
                        }
                        _RecentMajor = recentMajor;

                        int recentMinor = 0;
                        if (!int.TryParse (column [1], out recentMinor)) {
                            Logger.error ("Minor 얻기 실패 : line : {0}", i);
                        }
                        _RecentMinor = recentMinor;
                    } else {
                        // Columns 0 to 3 are required. The write time in column 4 and the hash in
                        // column 5 are read only when present; otherwise they stay 0 and the empty
                        // string.
                        DownloadFileInfo one = new DownloadFileInfo ();

                        int downOrder = 0;
                        if (!int.TryParse (column [0], out downOrder)) {
                            Logger.error ("Down Order 얻기 실패 : line:{0}, {1}", i, lines[i]);
                        }
                        one.DownloadOrder = downOrder;

                        //File Name
                        string fileName = column [1];
                        one.FileName = fileName;

                        int patchMinor = 0;
                        if (!int.TryParse (column [2], out patchMinor)) {
                            Logger.error ("Minor 얻기 실패 : line:{0}, {1}", i, lines[i]);
                        }
                        one.Minor = patchMinor;
                        one.LastMinor = patchMinor;

                        long fileSize = 0;
                        if (!long.TryParse (column [3], out fileSize)) {
                            Logger.error ("File Size 얻기 실패 : line:{0}, {1}", i, lines[i]);
                        }
                        one.FileSize = fileSize;
                        one.LastWriteTime = 0;
                        one.FileHash = "";
                        //v2에서는 모두 있어야한다. v1에는 없음..
                        if (5 <= column.Length)
                        {
						    long lastWriteTime = 0;
                            if (!long.TryParse (column [4], out lastWriteTime)) {
                                Logger.error ("File Write Time 얻기 실패 : line:{0}, {1}", i, lines[i]);
                            }
                            one.LastWriteTime = lastWriteTime;
                        }
                        //v3에서는 FileHash 까지 전부 있어야한다. v1에는 없음..
                        if (6 <= column.Length)
                        {
                            one.FileHash = column[5];
                        }

                        // Entries are appended to whatever the list already holds; it is not
                        // cleared first.
                        _downFileInfoList.Add (one);

                        //With Order Dictionary
                        if(!orderFileDic.ContainsKey(one.DownloadOrder))
                        {
                            orderFileDic.Add(one.DownloadOrder, new List<DownloadFileInfo>());
                        }
                        orderFileDic[one.DownloadOrder].Add(one);

                        //Get Last Minor of Group
                        if (one.LastMinor != 0)
                        {
                            // Only entries with a non-zero minor trigger this step. The group's
                            // largest non-zero Minor, starting from -1, is copied into every
                            // member's LastMinor. For example, order-1 lines with minors -1, 2 and
                            // 5 give LastMinor -1, then 2 on both entries, then 5 on all three.
                            int minor = -1;
                            List<DownloadFileInfo> downFileList = orderFileDic[one.DownloadOrder];
                            int count = downFileList.Count;
                            if( downFileList != null)
                            {
                                //Get Last Minor
                                for (int j = 0; j < count; j++)
                                {
                                    if (downFileList[j].Minor != 0 && minor < downFileList[j].Minor)
                                        minor = downFileList[j].Minor;
                                }

                                //Set Last Minor
                                for (int j = 0; j < count; j++)
                                {
                                    downFileList[j].LastMinor = minor;
                                }
                            }
                        }
                    }
                }
            }
            // Orders by DownloadOrder alone, so entries within one group are not guaranteed to
            // keep their Minor order.
            _downFileInfoList.Sort((x, y) => (x.DownloadOrder >= y.DownloadOrder) ? ((x.DownloadOrder <= y.DownloadOrder) ? 0 : 1) : -1);
        }

        public List<DownloadFileInfo> GetDownloadFileInfoList()
        {
            return _downFileInfoList;
        }

        /// <summary>
        /// 파일명으로 검색한 1개의 Info 값만 대입한다.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public DownloadFileInfo GetDownloadFileInfo(string fileName)
        {
            // Returns the first entry in list order with that FileName, or null when there is
            // none.
            return _downFileInfoList.Find(v => v.FileName.Equals(fileName));
        }

        /// <summary>
        /// 번들 전체 파일 바이트 사이즈 얻기
        /// </summary>
        /// <returns></returns>
        public long GetCompleteBundleSizeByte()
        {
            long bundleSize = 0;
            // Sums FileSize only over entries whose Minor is -1, and returns 0 when there are
            // none.
            var findInfo = _downFileInfoList.FindAll(v => v.Minor == -1);

            for (int i = 0; i < findInfo.Count; i++)
            {
                bundleSize += findInfo[i].FileSize;
            }

            return bundleSize;
        }

        /// <summary>
        /// XG-5163 CDN으로부터 패치 리스트를 받은 후 DownOrder별로, Minor순으로 정렬시키키 위함.
        /// 파일명을 Target과 Bundle로 나눔으로 인하여..
        /// </summary>
        /// <param name="fileList"></param>
        public static Dictionary<int, List<DownloadFileInfo>> GetDownloadFileGroupDictionary(List<DownloadFileInfo> fileList)
        {
            // Builds new lists per order that hold the same entry objects as fileList, then sorts
            // each by Minor. The input list is not reordered.
            Dictionary<int, List<DownloadFileInfo>> fileGroupDic = new Dictionary<int, List<DownloadFileInfo>>();

            for (int i = 0; i < fileList.Count; i++)
            {
                var info = fileList[i];
                if (!fileGroupDic.ContainsKey(info.DownloadOrder))
                {
                    fileGroupDic.Add(info.DownloadOrder, new List<DownloadFileInfo>());
                }
                fileGroupDic[info.DownloadOrder].Add(info);
            }

            var enumer = fileGroupDic.GetEnumerator();
            while (enumer.MoveNext())
            {
                enumer.Current.Value.Sort(_SortComparisonMinor);
            }

            return fileGroupDic;
        }

		/// <summary>
		/// Sorts by Minor ascending, so -1 entries come before minor 0 and positive minors.
		/// </summary>
		private static int _SortComparisonMinor(DownloadFileInfo left, DownloadFileInfo right)
        {
            if (left.Minor < right.Minor)
            {
                return -1;
            }
            else if(left.Minor > right.Minor)
            {
                return 1;
            }
            
            return 0;
        }
    }
}
