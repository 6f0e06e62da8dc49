/*
 * Shows two ranking lists, one per side, plus a leader entry for each side. Init must run first:
 * it creates a fixed number of row items from a prefab under each side's grid. The refresh methods
 * then fill those rows in list order and blank the rest, so the row count never grows after Init.
 * Closing the window clears every row.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace PO.UI
{
    public class WigRVROccupyRank : Widget
    {
        [SerializeField]
        private UIGrid _grid_arkand;

        [SerializeField]
        private UIGrid _grid_belzabue;

        [SerializeField]
        private GameObject _prefabRankItem;

        [SerializeField]
        private RVROccupyRankItem _arkandLeaderItem;

        [SerializeField]
        private RVROccupyRankItem _belzabueLeaderItem;

        /// <summary>
        /// Filled by Init in grid order; the refresh methods map dataList[i] to the item at the
        /// same index.
        /// </summary>
        private List<RVROccupyRankItem> _arkandRankItemList = new List<RVROccupyRankItem>();
        private List<RVROccupyRankItem> _belzabueRankItemList = new List<RVROccupyRankItem>();

        public WigRVROccupyRank() : base(UpdateType.None) { }

        /// <summary>
        /// Each grid gets max_entry_number instances, named Item_0 upward, at unit local scale so
        /// they are not affected by the grid's scale.
        /// </summary>
        public void Init(int max_entry_number)
        {
            for (int i = 0; i < max_entry_number; i++)
            {
                var obj = UnityEngine.Object.Instantiate(_prefabRankItem);
                obj.transform.SetParent(_grid_arkand.transform);
                obj.name = string.Format("Item_{0}", i);
                obj.transform.localScale = Vector3.one;
                obj.SetActive(true);

                var item = obj.GetComponent<RVROccupyRankItem>();
                _arkandRankItemList.Add(item);
            }

            _grid_arkand.Reposition();

            for (int j = 0; j < max_entry_number; j++)
            {
                var obj = UnityEngine.Object.Instantiate(_prefabRankItem);
                obj.transform.SetParent(_grid_belzabue.transform);
                obj.name = string.Format("Item_{0}", j);
                obj.transform.localScale = Vector3.one;
                obj.SetActive(true);

                var item = obj.GetComponent<RVROccupyRankItem>();
                _belzabueRankItemList.Add(item);
            }

            // The template is deactivated only after both loops have copied it, so every copy
            // starts active while the template stays hidden.
            _prefabRankItem.SetActive(false);

            _grid_belzabue.Reposition();
        }

        /// <summary>
        /// Fills rows in the given order, and the list is not sorted here. For example, with 10
        /// rows and 3 entries, rows 0 to 2 get data and the touch callback, and rows 3 to 9 get
        /// null data and no callback. Entries beyond the row count are not shown. The leader slot
        /// takes the first entry flagged bLeader and is blanked when none is flagged.
        /// </summary>
        public void RefreshArkand(List<Shared.OccupyHeroResult> dataList, Action<long, string> touch_callback = null)
        {
            for (int i = 0; i < _arkandRankItemList.Count; i++)
            {
                var item = _arkandRankItemList[i];
                if (i < dataList.Count)
                {
                    item.SetData(dataList[i]);
                    item.SetTouchCallback(touch_callback);
                }
                else
                {
                    item.SetData(null);
                    item.SetTouchCallback(null);
                }
            }

            var leaderInfo = dataList.Find(v => v.bLeader);
            if (leaderInfo != null)
            {
                _arkandLeaderItem.SetData(leaderInfo);
                _arkandLeaderItem.SetTouchCallback(touch_callback);
            }
            else
            {
                _arkandLeaderItem.SetData(null);
                _arkandLeaderItem.SetTouchCallback(null);
            }
        }

        /// <summary>
        /// Same row and leader filling as RefreshArkand, applied to the Belzabue grid and leader
        /// item.
        /// </summary>
        public void RefreshBelzabue(List<Shared.OccupyHeroResult> dataList, Action<long, string> touch_callback = null)
        {
            for (int i = 0; i < _belzabueRankItemList.Count; i++)
            {
                var item = _belzabueRankItemList[i];
                if (i < dataList.Count)
                {
                    item.SetData(dataList[i]);
                    item.SetTouchCallback(touch_callback);
                }
                else
                {
                    item.SetData(null);
                    item.SetTouchCallback(null);
                }
            }

            var leaderInfo = dataList.Find(v => v.bLeader);
            if (leaderInfo != null)
            {
                _belzabueLeaderItem.SetData(leaderInfo);
                _belzabueLeaderItem.SetTouchCallback(touch_callback);
            }
            else
            {
                _belzabueLeaderItem.SetData(null);
                _belzabueLeaderItem.SetTouchCallback(null);
            }
            
        }

        /// <summary>
        /// Clears the rows on both sides so the next window opening starts blank.
        /// </summary>
        public override void OnCloseWindowDone()
        {
            // 일원화
            for (int i = 0; i < _arkandRankItemList.Count; i++)
            {
                _arkandRankItemList[i].Clear();
            }

            for (int j = 0; j < _belzabueRankItemList.Count; j++)
            {
                _belzabueRankItemList[j].Clear();
            }
        }
    }
}
