/*
 * Looks up UI prefabs by short name and loads them through ResourceManager. On Start, each
 * inspector path is keyed by its last path segment, prefixed with "UI/Prefabs/", and the inspector
 * list is emptied. getPrefab then maps a name to its path and loads it, returning null for names
 * it does not know.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class UIPrefabContainer : SingletonMB<UIPrefabContainer>
    {
        [SerializeField]
        public List<string> prefabPathList = new List<string>();

        // 키는 프리팹 이름, 밸류는 프리팹 경로
        private Dictionary<string, string> _path_dic = new Dictionary<string, string>();
        private Dictionary<string, GameObject> _prefabs = new Dictionary<string, GameObject>();

        /// <summary>
        /// Start creates this as an inactive object named "Collection".
        /// </summary>
        private GameObject _root;

        void Start()
        {
            _collectPath();

            _root = new GameObject("Collection");
            _root.SetActive(false);
        }

        public GameObject getPrefab(string name)
        {
            if (_path_dic.ContainsKey(name) == false)
            {
                return null;
            }

            return SingletonMB<ResourceManager>.Instance.Load(_path_dic[name]) as GameObject;
        }

        /// <summary>
        /// Returns default(T) for an unknown name, otherwise the loaded prefab's component of type
        /// T.
        /// </summary>
        public T getPrefab<T>(string name)
        {
            GameObject prefab = getPrefab(name);
            if (prefab == null)
            {
                return default(T);
            }

            return prefab.GetComponent<T>();
        }

        #region private methods
        private void _collectPath()
        {
            for (int i = 0; i < prefabPathList.Count; ++i)
            {
                // For example, "Popup/Shop/ShopWindow" gives the key "ShopWindow" and the path
                // "UI/Prefabs/Popup/Shop/ShopWindow". A string with no '/' is used whole as the
                // key.
                int last_index = prefabPathList[i].LastIndexOf("/");
                string prefab_name = prefabPathList[i];
                if (last_index >= 0)
                {
                    prefab_name = prefabPathList[i].Remove(0, last_index + 1);  // 가장 마지막 '/'을 기준으로 파일명만 추출.
                }

                // When two paths end in the same name, the first one is kept and later ones are
                // skipped.
                if (_path_dic.ContainsKey(prefab_name) == false)
                {
                    string path = $"UI/Prefabs/{prefabPathList[i]}";
                    _path_dic.Add(prefab_name, path);
                }
            }

            prefabPathList.Clear();
        }

        /// <summary>
        /// Starts an asynchronous load for every mapped path. Each non-null result is stored under
        /// its prefab name as it arrives.
        /// </summary>
        private void _preparePrefabs()
        {
            foreach (var temp in _path_dic)
            {
                SingletonMB<ResourceManager>.Instance.LoadAsync(temp.Value, (obj) =>
                {
                    if (obj != null)
                    {
                        _prefabs.Add(temp.Key, obj as GameObject);

                        var count = _path_dic.Count;
                        var pfC = _prefabs.Count;
                    }
                });
            }
        }
        #endregion
    }
}
