/*
 * Shows the totals of stat bonuses granted by completed collections, writing each total into a
 * StatInfo display configured in the scene. Awake indexes the serialized StatInfo list by stat
 * type and caches every child UIPanel. Each OnEnable starts a coroutine that waits for the end of
 * the frame and then lifts those panels above the nearest parent panel. UpdateStat must be called
 * explicitly. It rebuilds the per-stat sums from the account's collection records and the
 * CollectionInfo table, pushes each sum to its display, and logs stat types that have no display.
 * When the game runs without a server, UpdateStat does nothing.
 */
namespace PO.UI
{
    using PParam3;
    using Shared;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;

    public class WigStat : Widget
    {
        /// <summary>
        /// Depth offset above the parent panel; _UpdatePanelDepth adds the same amount, 5, as a
        /// literal.
        /// </summary>
        private const int ADDED_UI_DEPTH = 5;
        [SerializeField]
        private List<StatInfo> _list_stat_info;
        /// <summary>
        /// Per-stat sums. UpdateStat clears this first on each call, so repeated calls don't add
        /// onto earlier totals.
        /// </summary>
        private Dictionary<PParamData_One._ID_StatInfo, int> _dic_stat_value = new Dictionary<PParamData_One._ID_StatInfo, int>();
        private List<UIPanel> _list_child_ui_panels = new List<UIPanel>();
        private Dictionary<PParamData_One._ID_StatInfo, StatInfo> _dic_stat_info = new Dictionary<PParamData_One._ID_StatInfo, StatInfo>();

        public WigStat() : base(PO.UpdateType.Update)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            // Passing true includes inactive children, so panels that are disabled at Awake still
            // have their depth raised later.
            this._list_child_ui_panels.AddRange(base.GetComponentsInChildren<UIPanel>(true));
            foreach (StatInfo info in this._list_stat_info)
            {
                // Dictionary.Add throws ArgumentException on a repeated key, so each stat type may
                // appear only once in _list_stat_info.
                this._dic_stat_info.Add((PParamData_One._ID_StatInfo) info.GetStatType, info);
            }
        }

        private IEnumerator _UpdatePanelDepth()
        {
            // Waits for the end of the frame before reading the parent panel's depth, so changes
            // made to it earlier in that frame are seen.
            yield return new WaitForEndOfFrame();
            UIPanel parentComponent = Utility.GetParentComponent<UIPanel>(base.transform) as UIPanel;
            using (List<UIPanel>.Enumerator enumerator = this._list_child_ui_panels.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    // Every child panel gets the same depth. For example, a parent at depth 10
                    // puts all of them at 15.
                    enumerator.Current.depth = parentComponent.depth + 5;
                }
            }
        }

        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();
        }

        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            base.StartCoroutine(this._UpdatePanelDepth());
        }

        public override void Remove()
        {
            base.Remove();
        }

        public override void RegisterWidget()
        {
            base.RegisterWidget();
        }

        protected override void Start()
        {
            base.Start();
        }

        public virtual void UpdateStat()
        {
            // Without a server there are no account collection records, so the displays keep
            // whatever they showed before.
            if (!Main.PlayWithoutServer)
            {
                this._dic_stat_value.Clear();
                using (List<Shared.Collection>.Enumerator enumerator = Singleton<PO.Account>.Instance.CollectionContainer.GetDBCollectionList().GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        Shared.Collection current = enumerator.Current;
                        // Only completed collections count toward the totals.
                        if (current.complete)
                        {
                            int index = current.index;
                            PParamData_One.Data_CollectionInfo dataCollectionInfo = PParam.Instance.GetData_CollectionInfo(index);
                            // Rows missing from the table, and rows with StatID 0 or below, give
                            // no stat and are skipped.
                            if ((dataCollectionInfo != null) && (dataCollectionInfo.StatID > 0))
                            {
                                PParamData_One._ID_StatInfo key = (PParamData_One._ID_StatInfo) dataCollectionInfo.StatID;
                                if (this._dic_stat_value.ContainsKey(key))
                                {
                                    // Sums per stat type. For example, two completed collections
                                    // that both grant stat 3, with values 10 and 5, leave 15 under
                                    // stat 3.
                                    this._dic_stat_value[key] += dataCollectionInfo.StatValue;
                                }
                                else
                                {
                                    this._dic_stat_value.Add(key, dataCollectionInfo.StatValue);
                                }
                            }
                        }
                    }
                }
                using (Dictionary<PParamData_One._ID_StatInfo, int>.Enumerator enumerator2 = this._dic_stat_value.GetEnumerator())
                {
                    while (enumerator2.MoveNext())
                    {
                        KeyValuePair<PParamData_One._ID_StatInfo, int> current2 = enumerator2.Current;
                        // A stat type from the table with no matching StatInfo is logged and
                        // skipped rather than throwing KeyNotFoundException.
                        if (!this._dic_stat_info.ContainsKey(current2.Key))
                        {
                            object[] args = new object[] { current2.Key };
                            Logger.error("엑셀 Collection.xlsx 에 있는 {0} 값은 UIPrefab_WinCollection > WigStat 에 등록되어 있지 않다. 엑셀 확인 필요", args);
                        }
                        else
                        {
                            // Displays whose stat has no completed collection are not reset here
                            // and keep their earlier value.
                            this._dic_stat_info[current2.Key].SetValue(current2.Value);
                        }
                    }
                }
            }
        }

        public override void update(float elapsed_time)
        {
        }
    }
}
