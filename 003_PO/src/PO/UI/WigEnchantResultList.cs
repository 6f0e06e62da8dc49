/*
 * Rebuilds a scrollable grid with one cloned row per EnchantResultInfo. SetData destroys the
 * existing grid children, instantiates the _listItem template under the grid for each entry, and
 * fills each row. It then repositions the grid and resets the scroll view found in Awake.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace PO.UI
{
    class WigEnchantResultList : Widget
    {

        /*** Member Variables ***/

        [SerializeField] UIGrid _grid;
        [SerializeField] GameObject _listItem;

        UIScrollView _scrollView;



        /*** Constructors ***/
        public WigEnchantResultList() : base() { }



        /*** Override Methods***/
        protected override void Awake()
        {
            base.Awake();
            _scrollView = GetComponentInChildren<UIScrollView>();
        }



        /*** Methods***/
        public void SetData(List<EnchantResultInfo> resultInfoList)
        {
            _RemoveGridChildAll();

            for (int i = 0; i < resultInfoList.Count; ++i)
            {
                GameObject goListItem = UnityEngine.Object.Instantiate<GameObject>(_listItem);
                goListItem.transform.SetParent(_grid.transform, false);
                // The clone is activated explicitly, so an inactive template still yields visible
                // rows.
                goListItem.SetActive(true);

                goListItem.GetComponent<WigEnchantResultListItem>().SetData(resultInfoList[i].bSuccess, resultInfoList[i].strEnchantResult,
                    resultInfoList[i].strEnchantProb, resultInfoList[i].strEnchantLevel);
            }

            _grid.Reposition();
            _scrollView.ResetPosition();
        }

        public UIWidget GetUIWidget()
        {
            // Reads the first grid child, so SetData must have produced at least one row before
            // this is called.
            return _grid.GetChildList()[0].GetComponent<WigEnchantResultListItem>().GetUIWidget();
        }

        void _RemoveGridChildAll()
        {
            List<Transform> gridChildList = _grid.GetChildList();
            for (int i = 0; i < gridChildList.Count; ++i)
            {
                // DestroyImmediate removes the old rows at once, so the following Reposition lays
                // out only the new ones; plain Destroy would leave them until the end of the
                // frame.
                UnityEngine.Object.DestroyImmediate(gridChildList[i].gameObject);
            }
        }

    }
}
