/*
 * Builds and manages the scrollable list of emblem rows. Init destroys whatever is under the
 * table, instantiates one row per emblem record from the template, lays the rows out and moves the
 * selector onto the requested index. Clicking a row reports its index through the static
 * SelectEmblemItemCallback before moving the selector. Leave hides the selector and destroys the
 * rows. Indices refer to positions in the list passed to the latest Init.
 */
using System;
using System.Collections.Generic;
using PParam3;
using UnityEngine;

namespace PO.UI
{
    class WigGuildEmblemList : Widget
    {
        /// <summary>
        /// This is a single static slot rather than an event, so only the last handler assigned is
        /// notified.
        /// </summary>
        public static Action<int> SelectEmblemItemCallback;

        [SerializeField]
        private UITable _table;
        [SerializeField]
        private GameObject _gobEmblemItem;
        [SerializeField]
        private GameObject _Selector;

        /// <summary>
        /// Holds the created rows in creation order, so entry i matches record i of the list given
        /// to Init.
        /// </summary>
        private List<Transform> _listEmblem = new List<Transform>();

        public WigGuildEmblemList() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            _Selector.SetActive(false);
        }

        /// <summary>
        /// DestroyImmediate removes the old rows at once, so the table's children and sibling
        /// indices are settled before new rows are added. SelectItemIdx must be a valid index into
        /// listEmblem.
        /// </summary>
        public void Init(List<PParamData_One.Data_GuildEmblemInfo> listEmblem, int SelectItemIdx = 0)
        {
            // 기존 리스트
            List<Transform> childList = _table.GetChildList();

            for (int i = 0; i < childList.Count; ++i)
            {
                DestroyImmediate(childList[i].gameObject);
            }
            _listEmblem.Clear();

            _CreateEmblemList(listEmblem);
            _SelectEmblemItem(SelectItemIdx);
        }

        /// <summary>
        /// Destroy is deferred to the end of the frame, unlike the immediate removal in Init.
        /// </summary>
        public void Leave()
        {
            _Selector.SetActive(false);

            for (int i = 0; i < _listEmblem.Count; ++i)
            {
                Destroy(_listEmblem[i].gameObject);
            }
            _listEmblem.Clear();
        }

        private void _CreateEmblemList(List<PParamData_One.Data_GuildEmblemInfo> listEmblem)
        {
            for (int i = 0; i < listEmblem.Count; ++i)
            {
                GameObject emblemItem = Instantiate(_gobEmblemItem);
                emblemItem.transform.SetParent(_table.transform, false);
                emblemItem.GetComponent<WigGuildEmblemItem>().SetData(listEmblem[i]);
                emblemItem.SetActive(true);

                _listEmblem.Add(emblemItem.transform);

                // Add button event
                ButtonHandler.Click(emblemItem, x =>
                {
                    // The row's index is its sibling position minus one, so the code expects
                    // exactly one sibling ahead of the rows. For example, the row at sibling index
                    // 1 reports 0.
                    int emblemItemIdx = emblemItem.transform.GetSiblingIndex() - 1;

                    // Listeners are told about the choice before the selector moves.
                    if (null != SelectEmblemItemCallback)
                    {
                        SelectEmblemItemCallback(emblemItemIdx);
                    }

                    _SelectEmblemItem(emblemItemIdx);
                }).UseOffset = false;
            }
            // Repositioning once after all rows exist lays out the whole grid.
            _table.Reposition();
        }

        private void _SelectEmblemItem(int SelectItemIdx = 0)
        {
            _Selector.SetActive(true);
            // The selector is placed at the row's world position, which depends on Reposition
            // having already arranged the rows.
            _Selector.transform.position = _listEmblem[SelectItemIdx].position;
        }
    }
}
