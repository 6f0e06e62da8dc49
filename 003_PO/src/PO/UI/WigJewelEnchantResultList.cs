/*
 * Fills a scrollable grid with one row per jewel enchant result. SetData destroys the existing
 * rows, makes a copy of the _listItem template for each JewelEnchantResultInfo, passes it the
 * success flag and the result, probability and level strings, then repositions the grid and
 * scrolls back to the start.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    class WigJewelEnchantResultList : Widget
    {
        [SerializeField] UIGrid _grid;
        [SerializeField] GameObject _listItem;
        [SerializeField] UIScrollView _scrollView;
        public WigJewelEnchantResultList() : base(UpdateType.None)
        {
        }
        public void SetData(List<JewelEnchantResultInfo> resultInfoList)
        {
            _RemoveGridChildAll();
            for (int i = 0; i < resultInfoList.Count; ++i)
            {
                // The template can stay inactive; each copy is switched on, and SetParent with
                // false keeps the template's local transform under the grid.
                GameObject go = Instantiate(_listItem);
                go.transform.SetParent(_grid.transform, false);
                go.SetActive(true);
                go.GetComponent<JewelEnchantResultListItem>().SetData(resultInfoList[i].bSuccess, resultInfoList[i].strEnchantResult, 
                    resultInfoList[i].strEnchantProb, resultInfoList[i].strEnchantLevel);
            }
            _grid.Reposition();
            // Returns the scroll view to its start so the first rows are in view.
            _scrollView.ResetPosition();
        }
        /// <summary>
        /// Throws when the grid has no children.
        /// </summary>
        public UIWidget GetUIWidget()
        {
            return _grid.GetChildList()[0].GetComponent<JewelEnchantResultListItem>().GetUIWidget();
        }
        private void _RemoveGridChildAll()
        {
            var list = _grid.GetChildList();
            for (int i = 0; i < list.Count; ++i)
            {
                // Removed at once so the rows created right after are the only children when the
                // grid repositions.
                DestroyImmediate(list[i].gameObject);
            }
        }
    }
}
