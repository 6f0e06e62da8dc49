/*
 * Builds the challenge tower floor map and keeps its floors' lock and clear states up to date. On
 * the first Refresh, stage section prefabs are cloned until there are enough level items for the
 * dungeon list; each item gets a dungeon id in list order and a floor number starting at 1. Each
 * Refresh then reads clear ranks from the account's DungeonManager, locks every floor after the
 * first uncleared one, and remembers the highest open floor for the quick button. Centering on a
 * floor runs one frame later.
 */
using System.Collections.Generic;
using static PParam3.PParamData_One;
using UnityEngine;

namespace PO.UI
{
    public class WigChallengeTowerMap : Widget
    {
        [SerializeField]
        private GameObject _quickLevelBtn = null;
        [SerializeField]
        private UILabel _quickLevelBtnLabel = null;
        [SerializeField]
        private UICenterOnChild _uiCenterOnChild = null;
        [SerializeField]
        private ChallengeTowerMapItem[] _stagePrefab = null;

        /// <summary>
        /// Highest floor found open by the last refresh; the quick button and the Refresh fallback
        /// both use it, and it stays 0 until a refresh finds an open floor.
        /// </summary>
        private _ID_DungeonInfo _lastOpenedDungeonId = (_ID_DungeonInfo)0;
        /// <summary>
        /// Filled once by _PrepareLevelItems, in dungeon order; later Refresh calls reuse these
        /// items even if a different dungeon list is passed.
        /// </summary>
        private List<ChallengeTowerLevelItem> _levelItemList = new List<ChallengeTowerLevelItem>();

        public WigChallengeTowerMap() : base(UpdateType.None)
		{
		}

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_quickLevelBtn, e =>
            {
                // Sends the last open floor to the window's static callback, if one is set.
                if(WinChallengeTower.SelectLevelItemCallback != null)
                {
                    WinChallengeTower.SelectLevelItemCallback(_lastOpenedDungeonId);
                }
			});
        }

        public void Refresh(List<_ID_DungeonInfo> dungeonIdList, _ID_DungeonInfo focusedDungeonId)
        {
            // The items are built only when the list is empty, so the dungeon list is only read on
            // the first call.
            if (_levelItemList.Count == 0)
            {
                _PrepareLevelItems(dungeonIdList);
            }

            _RefreshLevelItems();

            // Centering waits one frame through CoroutineDelegate; a focusedDungeonId of 0 means
            // no floor was asked for, and the last open floor is centered instead.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                if (focusedDungeonId != (_ID_DungeonInfo)0)
                {
                    CenterOnLevelItem(focusedDungeonId);
                }
                else
                {
                    CenterOnLevelItem(_lastOpenedDungeonId);
                }
            });
        }

        /// <summary>
        /// Every item gets FocusOn, true only for the matching dungeon; after centering on that
        /// item, UICenterOnChild is disabled. An id with no matching item unfocuses all items and
        /// centers nothing.
        /// </summary>
        public void CenterOnLevelItem(_ID_DungeonInfo focusDungeonId)
        {
            for (int i = 0; i < _levelItemList.Count; ++i)
            {
                var item = _levelItemList[i];
                var isTarget = item.DungeonID == focusDungeonId;
                item.FocusOn(isTarget);
                if (isTarget)
                {
                    _uiCenterOnChild.CenterOn(item.transform);
                    _uiCenterOnChild.enabled = false;
                }
            }
        }

        void _PrepareLevelItems(List<_ID_DungeonInfo> dungeonIdList)
        {
            var levelItemCount = dungeonIdList.Count;

            // Every section is assumed to hold as many level items as the first prefab. With 23
            // dungeons and 5 per section, that gives 4 full sections plus a remainder of 3, so 5
            // sections.
            var levelItemsPerMapItem = _stagePrefab[0].GetLevelItemList().Count;
            var mapItemCount = levelItemCount / levelItemsPerMapItem;
            var modCount = levelItemCount % levelItemsPerMapItem;
            if (modCount > 0)
            {
                ++mapItemCount;
            }

            var dungeonIdCounter = 0;
            for (int mapItemIndex = 0; mapItemIndex < mapItemCount; ++mapItemIndex)
            {
                // Prefabs are used in turn by section index, and each one is deactivated first so
                // the clone is created inactive and turned on only after it is placed and named.
                var sourceItem = _stagePrefab[mapItemIndex % _stagePrefab.Length];
                sourceItem.gameObject.SetActive(false);
                var mapItem = GameObject.Instantiate(sourceItem);
                mapItem.transform.parent = sourceItem.transform.parent;
                mapItem.transform.localScale = Vector3.one;
                mapItem.transform.localPosition = Vector3.zero;
                // Names count down: with 5 sections, the first clone is "B_05" and the last is
                // "B_01".
                mapItem.name = string.Format("B_{0:00}", mapItemCount - mapItemIndex);
                mapItem.gameObject.SetActive(true);

                var levelItems = mapItem.GetLevelItemList();
                for (int levelItemIndex = 0; levelItemIndex < levelItems.Count; ++levelItemIndex)
                {
                    var item = levelItems[levelItemIndex];
                    // In the last section, only the first modCount items are used (3 in the
                    // example) and the rest are hidden; when the count divides evenly, every item
                    // is used.
                    if (mapItemIndex == mapItemCount - 1 &&
                        modCount != 0 &&
                        levelItemIndex >= modCount)
                    {
                        item.gameObject.SetActive(false);
                        continue;
                    }
                    item.SetDungeonID(dungeonIdList[dungeonIdCounter]);
                    ++dungeonIdCounter;
                    // The counter has already been incremented, so the first floor is 1 and the
                    // floor number matches the dungeon's position in the list plus one.
                    item.SetStageLevel(dungeonIdCounter);
                    _levelItemList.Add(item);
                }
            }

            if(mapItemCount < _stagePrefab.Length)
            {
                for(int i = 0; i < _stagePrefab.Length; ++i)
                {
                    if(_stagePrefab[i].gameObject.activeSelf)
                    {
                        _stagePrefab[i].gameObject.SetActive(false);
                    }
                }

                _uiCenterOnChild.GetComponent<UIGrid>().Reposition();
            }
        }

        void _RefreshLevelItems()
        {
            var dungeonMgr = Account.Instance.DungeonManager;
            var isLock = false;

            for (int i = 0; i < _levelItemList.Count; ++i)
            {
                var item = _levelItemList[i];
                var enterableInfo = dungeonMgr.GetEnterableDungeonInfo(item.DungeonID);
                if (enterableInfo == null)
                {
                    // A dungeon with no enterable info gets a new one, which is added to the
                    // manager before it is read.
                    enterableInfo = dungeonMgr.GetNewEnterableDungeonInfo(item.DungeonID);
                    dungeonMgr.AddEnterableDungeonInfo(enterableInfo);
                }

                // The first uncleared floor is shown open with no rank, and isLock then stays
                // true, so every floor after it is locked whatever its rank. With floors 1 to 3
                // cleared, floor 4 is open and floors 5 and up are locked.
                if ((int)enterableInfo.clearRank == 0)
                {
                    item.SetData(isLock, ClearRankType.Rank_None);
                    isLock = true;
                }
                else
                {
                    item.SetData(isLock, enterableInfo.clearRank);
                }
            }

            // 마지막에 열린 스테이지를 찾는다
            for (int i = 0; i < _levelItemList.Count; ++i)
            {
                var item = _levelItemList[i];
                // Goes through every item without stopping, so the last open item in list order is
                // kept, and its floor number goes into the quick button label.
                if (item.IsLock == false)
                {
                    _lastOpenedDungeonId = item.DungeonID;
                    _quickLevelBtnLabel.text = StringTable.GetString(_ID_TextTable.T_WINDOW_CHALLENGETOWER_LAST_FLOOR, item.StageLevel);
                }
            }
        }

        public _ID_DungeonInfo GetLastOepnDungeonId()
        {
            return _lastOpenedDungeonId;
        }

        /// <summary>
        /// Returns the list held by this widget, so changes made by callers change the map's own
        /// list.
        /// </summary>
        public List<ChallengeTowerLevelItem> GetLevelItemList()
        {
            return _levelItemList;
        }
    }

}
