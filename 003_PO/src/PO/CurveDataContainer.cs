/*
 * Loads each curve prefab listed in prefabPathList once, at Start, and stores its CurveData under
 * the file name after the last slash. Later lookups use that name. Entries that fail to load or
 * have no CurveData are skipped, and the path list is emptied after the pass.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    public class CurveDataContainer : HideSingletonMB<CurveDataContainer>
    {
        [SerializeField]
        public List<string> prefabPathList = new List<string>();
        private Dictionary<string, CurveData> _curves = new Dictionary<string, CurveData>();


        /// <summary>
        /// 遊戲開始時，預載入曲線資料
        /// </summary>
        void Start()
        {
            _preload();
        }

        /// <summary>
        /// Returns null for an unknown name, and for any name asked for before Start has run.
        /// </summary>
        public CurveData getCurve(string name)
        {
            CurveData rst = null;
            if (_curves.TryGetValue(name, out rst))
            {
                return rst;
            }
            return null;
        }

        void _preload()
        {
            for (int i = 0; i < prefabPathList.Count; ++i)
            {
                int index = prefabPathList[i].LastIndexOf("/");
                string name = prefabPathList[i];
                if (index >= 0)
                {
                    // Example: "Skill/Fire/arc01" becomes "arc01"; a path without a slash is used
                    // whole.
                    name = prefabPathList[i].Remove(0, index + 1);
                }

                GameObject go = ResourceManager.Instance.Load("GameData/Curve", prefabPathList[i], false) as GameObject;
                if (go == null) { continue; }

                CurveData data = go.GetComponent<CurveData>();
                if (data == null) { continue; }

                // The loaded object is renamed to its key and parented under this container.
                go.name = name;
                go.transform.SetParent(gameObject.transform);

                // Dictionary.Add throws on a duplicate key, so two paths that end in the same file
                // name stop the loop at the second one.
                _curves.Add(name, data);
            }
            prefabPathList.Clear();
        }
    }
}
