using UnityEngine;
using System.Collections.Generic;

namespace PO
{
    /// <summary>
    /// Holds every FOV zoom data asset, keyed by file name without folders, loaded once on Start.
    /// </summary>
    public sealed class CameraFOVZoomContainer : HideSingletonMB<CameraFOVZoomContainer>
    {
        /// <summary> 데이터 가진 에셋 경로 목록 </summary>
        [SerializeField]
        public List<string> prefabPathList = new List<string>();

        /// <summary> 카메라 시야각 변경 데이터(이름, 컴포넌트) </summary>
        Dictionary<string, CameraFOVZoomData> _fovZoom_data = new Dictionary<string, CameraFOVZoomData>();

        void Start()
        {
            // 프리로드 진행
            _preload();
        }

        /// <summary>
        /// 시야각 변경 데이터 가져오기
        /// </summary>
        /// <param name="name">이름</param>
        /// <returns>CameraFOVZoomData</returns>
        public CameraFOVZoomData getData(string name)
        {
            CameraFOVZoomData result = null;
            // Returns null for unknown names, including any asked for before Start has run.
            if (_fovZoom_data.TryGetValue(name, out result) == true)
            {
                return result;
            }

            return null;
        }

        /// <summary>
        /// 프리로드
        /// </summary>
        void _preload()
        {
            for (int i = 0; i < prefabPathList.Count; i++)
            {
                // 파일명으로 할목적으로 분리
                int lastPathIndex = prefabPathList[i].LastIndexOf("/");
                string findStr = prefabPathList[i];
                if (lastPathIndex >= 0)
                {
                    findStr = prefabPathList[i].Remove(0, lastPathIndex + 1);
                }

                // 위치를 가지고 있으니까 리소스 매니져에서 로드
                GameObject loadData = SingletonMB<ResourceManager>.Instance.Load("GameData/CameraFOVZoom", prefabPathList[i], false) as GameObject;
                if (loadData == null)
                {
                    continue;
                }

                // 로드한 에셋에서 컴포넌트 가져오기
                CameraFOVZoomData fovZoomData = loadData.GetComponent<CameraFOVZoomData>();
                if (fovZoomData == null)
                {
                    continue;
                }

                // 가져온 컴포넌트 사전에 추가(이름, 컴포넌트)
                loadData.name = findStr;
                loadData.transform.SetParent(gameObject.transform);
                // Two paths ending in the same file name throw here, since Add rejects a duplicate
                // key.
                _fovZoom_data.Add(findStr, fovZoomData);
            }

            // 리스트 비우기(더이상 쓰지 않음 메모리 절약)
            prefabPathList.Clear();
        }
    }
}
