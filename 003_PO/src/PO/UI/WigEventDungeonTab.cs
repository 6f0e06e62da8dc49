/*
 * Builds one tab per event dungeon and moves a single selector object onto the chosen tab. Tab
 * buttons are cloned from child templates found by each dungeon's tab prefab name, filled by the
 * tab item, and laid out in a grid. A click reports the tab index through OnClickTab and then
 * moves the selector. The selector is detached before tabs are destroyed so it survives rebuilds,
 * and it is destroyed only when the window finishes closing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigEventDungeonTab : Widget
    {
        public WigEventDungeonTab() : base(UpdateType.None)
        {

        }
        
        [SerializeField] UIGrid _grid;
        [SerializeField] GameObject _selectorItem;

        public Action<int> OnClickTab;
        
        private GameObject _selector;
        /// <summary>
        /// Holds the created tabs in data order, so a tab index equals the dungeon's index in the
        /// list passed to CreateTabList.
        /// </summary>
        private List<GameObject> _tabItems = new List<GameObject>();
        
        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();
            
            _ClearAllTab();
            
            if (_selector != null)
            {
                GameObject.Destroy(_selector);
                _selector = null;
            }
        }
        
        public void CreateTabList(List<Logic.EventDungeon.EventDungeonData> eventDungeonData)
        {
            _ClearAllTab();
            
            if (_selector == null)
            {
                _selector = GameObject.Instantiate(_selectorItem);
                _selector.transform.localPosition = Vector3.zero;
                _selector.SetActive(true);
            }
            
            for (int i = 0; i < eventDungeonData.Count; i++)
            {
                int idx = i;
                // Looks up the template among this widget's children by name for every dungeon,
                // and activates each clone explicitly.
                var tabButton = GameObject.Instantiate(transform.FindInChild(eventDungeonData[idx].EventDungeonTabPrefabName).gameObject);
                tabButton.gameObject.SetActive(true);
                
                tabButton.GetComponent<WigEventDungeonTabItem>().SetData(eventDungeonData[idx]);

                ButtonHandler.Click(tabButton.gameObject,
                        (x) =>
                        {
                            // Without a listener, a click does nothing; it does not even move the
                            // selector.
                            if (OnClickTab != null)
                            {
                                OnClickTab(idx);
                                SelectTab(idx);
                            }
                        })
                    .UseOffset = false;

                // The tab is parented after setup with its local values kept, then recorded so
                // SelectTab can find it by index.
                tabButton.transform.SetParent(_grid.transform, false);
                _tabItems.Add(tabButton);
            }

            _Reposition();
        }

        public void SelectTab(int tabIdx)
        {
            // Reparents the selector under the tab with its local position kept, so it sits at the
            // same offset on every tab. tabIdx must be within the tab list.
            _selector.transform.SetParent(_tabItems[tabIdx].transform, false);
        }

        void _Reposition()
        {
            _grid.Reposition();
            
            UIScrollView scrollView = _grid.transform.parent.GetComponent<UIScrollView>();
            if (scrollView != null)
            {
                scrollView.ResetPosition();
            }
        }

        void _ClearAllTab()
        {
            if (_selector != null)
            {
                // Detaching the selector first keeps it out of the destroy loop below, since it
                // may be a child of a tab.
                _selector.transform.SetParent(null, false);
            }
            
            List<Transform> tabItemList = _grid.GetChildList();
            for (int i = 0; i < tabItemList.Count; i++)
            {
                tabItemList[i].gameObject.SetActive(false);
                Destroy(tabItemList[i].gameObject);
            }
            
            _tabItems.Clear();
        }
    }
}
