/*
 * Loads each prefab listed in prefabPathList from the move-data resource folder at Start, parents
 * it under this object and indexes its AniMoveData by the last path segment. get looks one up and
 * returns null for unknown names or before Start has run. Entries that fail to load or lack the
 * component are skipped.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO
{
    public sealed class AniMoveDataHolder : HideSingletonMB<AniMoveDataHolder>
    {
        [SerializeField]
        public bool hideHierarchy = false;
        [SerializeField]
        public List<string> prefabPathList = new List<string>();
        Dictionary<string, AniMoveData> _table = new Dictionary<string, AniMoveData>();

        void Start()
        {
            _prepare();
        }

        public AniMoveData get(string name)
        {
            if (_table.ContainsKey(name))
            {
                return _table[name];
            }
            return null;
        }

        void _prepare()
        {
            for (int i = 0; i < prefabPathList.Count; ++i)
            {
                // For "Run/Fast" the last slash is at index 3, so the key becomes "Fast"; a path
                // without a slash is used whole.
                int index = prefabPathList[i].LastIndexOf("/");
                string filename = prefabPathList[i];
                if (index >= 0)
                {
                    filename = prefabPathList[i].Remove(0, index + 1);
                }
                GameObject go = SingletonMB<ResourceManager>.Instance.Load("Characters/SetupData/MoveData", this.prefabPathList[i], false) as GameObject;
                if (go == null) continue;

                AniMoveData data = go.GetComponent<AniMoveData>();
                if (data == null) continue;

                go.transform.parent = this.gameObject.transform;
                // Dictionary.Add throws on a repeated key, so two paths with the same final name
                // raise an exception and the remaining paths are not loaded.
                _table.Add(filename, data);

                if (hideHierarchy)
                    go.hideFlags = HideFlags.HideInHierarchy;
            }
        }
    }
}
