/*
 * Lays out the UIWidgets found on this object and its children in one horizontal row centered on
 * the origin. It keeps each widget's last known width in a dictionary. Start calls Reposition,
 * which rebuilds that dictionary and places the widgets at once. While auto-update is on, each
 * update tick compares stored and current widths and, if any differ, stores the new widths and
 * places every widget again. Widgets added or removed later are only picked up by another
 * Reposition call.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 자동으로 가운데 정렬 시켜 주는 유틸리티
    /// widget의 pivot은 left 상태로 사용해주세요.
    /// </summary>
    class AutoUIWidgetCenterAlignment : ManagedMonoBehaviour
    {
        public bool EnableAutoUpdate
        {
            set
            {
                _autoUpdate = value;
            }
        }

        [SerializeField] private bool _autoUpdate = true;
        [SerializeField] private float _padding = 0f;
        /// <summary>
        /// Widget-to-width map that drives the layout and is the baseline for change detection; row
        /// order follows the dictionary's enumeration order.
        /// </summary>
        private Dictionary<UIWidget, int> _dictWidgetWidth = new Dictionary<UIWidget, int>();

        public AutoUIWidgetCenterAlignment() : base(UpdateType.Update)
        {
        }

        protected override void Start()
        {
            base.Start();
            Reposition();
        }

        public override void update(float elapsed_time)
        {
            if (!_autoUpdate)
            {
                return;
            }

            if (_CheckWidgetWidthChange())
            {
                _SetWidgetPosition();
            }
        }

        private bool _CheckWidgetWidthChange()
        {
            bool isChanged = false;

            var it = _dictWidgetWidth.GetEnumerator();
            List<UIWidget> listChangeArray = new List<UIWidget>();
            while (it.MoveNext())
            {
                int prvWidth = it.Current.Value;
                int currentWidth = it.Current.Key.width;

                if (prvWidth != currentWidth)
                {
                    listChangeArray.Add(it.Current.Key);
                }
            }

            // New widths are written in a second pass because assigning to the dictionary while
            // enumerating it would invalidate the enumerator.
            for (int i = 0; i < listChangeArray.Count; ++i)
            {
                _dictWidgetWidth[listChangeArray[i]] = listChangeArray[i].width;
            }

            if (listChangeArray.Count != 0) isChanged = true;

            return isChanged;
        }

        private int _GetTotalWidth()
        {
            int totalWidth = 0;

            var it = _dictWidgetWidth.GetEnumerator();
            while (it.MoveNext())
            {
                totalWidth += it.Current.Value;
            }

            return totalWidth;
        }

        private void _SetWidgetPosition()
        {
            // Half the summed widths, without padding. Example: widths 100 and 60 with padding 0
            // give 80, so left-pivot widgets land at x = -80 and x = 20.
            float totalWidth = (float)_GetTotalWidth() * 0.5f;
            float startPosX = 0;

            var it = _dictWidgetWidth.GetEnumerator();
            while (it.MoveNext())
            {
                // The width times pivotOffset.x term keeps each widget's left edge at startPosX
                // minus the half width whatever its pivot; for a left pivot the term is 0. Y is
                // reset to 0.
                it.Current.Key.transform.localPosition = new Vector3(startPosX - totalWidth + it.Current.Value * it.Current.Key.pivotOffset.x, 0f);
                startPosX += it.Current.Value + _padding;
            }
        }

        public void Reposition()
        {
            _dictWidgetWidth.Clear();

            var objs = GetComponentsInChildren<UIWidget>();

            for (int i = 0; i < objs.Length; ++i)
            {
                _dictWidgetWidth.Add(objs[i], objs[i].width);
            }

            _SetWidgetPosition();
        }
    }
}
