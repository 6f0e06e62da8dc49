/*
 * Rebuilds a scrollable panel that compares skill and stat effects. Each SetInfo call destroys the
 * rows spawned by the previous call, then clones template objects into tables and grids. A new
 * skill is shown through a fixed FairySkillInfoUI widget. A raised skill shows the next skill info
 * with the current level passed alongside. New stats go into one table. Raised stats and an
 * optional move-speed change are spawned in pairs, the current value in one grid and the next
 * value in the other, so both grids get the same number of rows. Empty sections are hidden, inner
 * layouts are repositioned before outer ones, and the scroll view is reset.
 */
using System.Collections.Generic;
using UnityEngine;
using PParam3;
using Newtonsoft.Json.Linq;

namespace PO.UI
{
    public class ChangeEffectResultViewer : MonoBehaviour
    {
        [SerializeField]
        private UITable _parentTable = null;
        [SerializeField]
        private UITable _newSkillInfoParentTable = null;
        [SerializeField]
        private FairySkillInfoUI _newSkillInfo = null;
        [SerializeField]
        private UITable _increseSkillInfoParentTable = null;
        [SerializeField]
        private FairySkillInfoUI _increseSkillInfo = null;
        [SerializeField]
        private UITable _newStatInfoParentTable = null;
        [SerializeField]
        private UITable _newStatInfoTable = null;
        [SerializeField]
        private UITable _increseStatInfoParentTable = null;
        [SerializeField]
        private UITable _increseStatInfoTable = null;
        [SerializeField]
        private UIGrid _increseCurrentStatInfoGrid = null;
        [SerializeField]
        private UIGrid _increseNextStatInfoGrid = null;

        [SerializeField]
        private GameObject _originalNewStatInfo = null;
        [SerializeField]
        private GameObject _originalIncreaseCurrentStatInfo = null;
        [SerializeField]
        private GameObject _originalIncreaseNextStatInfo = null;

        /// <summary>
        /// Every row cloned by SetInfo is tracked here so the next call can destroy it; the fixed
        /// skill info widgets are not in this list.
        /// </summary>
        private List<GameObject> _instanceList = new List<GameObject>();

        /// <summary>
        /// newStats, increseCurrentStats and increseNextStats are enumerated without null checks,
        /// so callers pass empty dictionaries rather than null. The two move-speed values are only
        /// shown when both are set.
        /// </summary>
        public void SetInfo(FairySkillInfo newFairySkillInfo, FairySkillInfo increseCurrentFairySkillInfo, FairySkillInfo increseNextFairySkillInfo,
            Dictionary<PParamData_One._ID_StatInfo, int> newStats, Dictionary<PParamData_One._ID_StatInfo, int> increseCurrentStats, Dictionary<PParamData_One._ID_StatInfo, int> increseNextStats, float? increaseCurrentMoveSpeed, float? increaseNextMoveSpeed)
        {
            for (int i = 0; i < _instanceList.Count; ++i)
            {
                // The row is deactivated before Destroy because Unity removes destroyed objects
                // only at the end of the frame, and this keeps the old row from showing until
                // then.
                _instanceList[i].gameObject.SetActive(false);
                Destroy(_instanceList[i].gameObject);
            }
            _instanceList.Clear();

            // A parent table left unassigned means this section is not managed at all.
            if (_newSkillInfoParentTable != null)
            {
                if (newFairySkillInfo != null)
                {
                    _newSkillInfoParentTable.gameObject.SetActive(true);
                    _newSkillInfoParentTable.Reposition();
                    _newSkillInfo.SetFairySkillInfo(newFairySkillInfo);
                }
                else
                {
                    _newSkillInfoParentTable.gameObject.SetActive(false);
                }
            }

            if (_increseSkillInfoParentTable != null)
            {
                // Both halves are required; if only one side of a raised skill is given, the
                // section is hidden.
                if (increseCurrentFairySkillInfo != null && increseNextFairySkillInfo != null)
                {
                    _increseSkillInfoParentTable.gameObject.SetActive(true);
                    _increseSkillInfoParentTable.Reposition();
                    // Only the next skill info is rendered; the current info contributes only its
                    // Level.
                    _increseSkillInfo.SetFairySkillInfo(increseNextFairySkillInfo, 1.0f, increseCurrentFairySkillInfo.Level);
                }
                else
                {
                    _increseSkillInfoParentTable.gameObject.SetActive(false);
                }
            }

            foreach (var stat in newStats)
            {
                GameObject instance = Instantiate(_originalNewStatInfo);
                instance.transform.SetParent(_newStatInfoTable.transform, false);
                instance.SetActive(true);
                _instanceList.Add(instance);

                var comp = instance.GetComponent<StatInfo>();
                comp.SetInfo(stat.Key, stat.Value);
            }

            // The move-speed pair is spawned before the other raised stats, and like them it adds
            // one row to each grid.
            if (increaseCurrentMoveSpeed.HasValue && increaseNextMoveSpeed.HasValue)
            {
                GameObject instanceCurrent = Instantiate(_originalIncreaseCurrentStatInfo);
                instanceCurrent.transform.SetParent(_increseCurrentStatInfoGrid.transform, false);
                instanceCurrent.SetActive(true);
                _instanceList.Add(instanceCurrent);

                var compCurrent = instanceCurrent.GetComponent<StatInfo>();
                // The 0 passed here only selects the stat; the shown number is then replaced by
                // the float with two decimals and a percent sign, e.g. 12.5f shows as "12.50%".
                compCurrent.SetInfo(PParamData_One._ID_StatInfo.STAT_MoveSpeed, 0);
                compCurrent.SetValueText($"{increaseCurrentMoveSpeed.Value:F2}%");

                GameObject instanceNext = Instantiate(_originalIncreaseNextStatInfo);
                instanceNext.transform.SetParent(_increseNextStatInfoGrid.transform, false);
                instanceNext.SetActive(true);
                _instanceList.Add(instanceNext);

                var compNext = instanceNext.GetComponent<StatInfo>();
                compNext.SetInfo(PParamData_One._ID_StatInfo.STAT_MoveSpeed, 0);
                compNext.SetValueText($"{increaseNextMoveSpeed.Value:F2}%");
            }

            foreach (var stat in increseCurrentStats)
            {
                // A stat found only in the current set is skipped, and one found only in the next
                // set is never visited, so each spawned pair always has both values.
                if (increseNextStats.ContainsKey(stat.Key))
                {
                    GameObject instanceCurrent = Instantiate(_originalIncreaseCurrentStatInfo);
                    instanceCurrent.transform.SetParent(_increseCurrentStatInfoGrid.transform, false);
                    instanceCurrent.SetActive(true);
                    _instanceList.Add(instanceCurrent);

                    var compCurrent = instanceCurrent.GetComponent<StatInfo>();
                    compCurrent.SetInfo(stat.Key, stat.Value);

                    GameObject instanceNext = Instantiate(_originalIncreaseNextStatInfo);
                    instanceNext.transform.SetParent(_increseNextStatInfoGrid.transform, false);
                    instanceNext.SetActive(true);
                    _instanceList.Add(instanceNext);

                    var compNext = instanceNext.GetComponent<StatInfo>();
                    compNext.SetInfo(stat.Key, increseNextStats[stat.Key]);
                }
            }


            // Visibility is decided after spawning; with an empty dictionary no rows were added
            // and the section is simply hidden.
            if (newStats.Count > 0)
            {
                _newStatInfoParentTable.gameObject.SetActive(true);
                _newStatInfoTable.Reposition();
                _newStatInfoParentTable.Reposition();
            }
            else
            {
                _newStatInfoParentTable.gameObject.SetActive(false);
            }

            // Move speed alone is enough to show the raised-stat section when increseCurrentStats
            // is empty.
            if (increseCurrentStats.Count > 0 || (increaseCurrentMoveSpeed.HasValue && increaseNextMoveSpeed.HasValue))
            {
                _increseStatInfoParentTable.gameObject.SetActive(true);
                // Grids first, then the table holding them, then the section table, so each
                // container lays out children that already have their final positions.
                _increseCurrentStatInfoGrid.Reposition();
                _increseNextStatInfoGrid.Reposition();
                _increseStatInfoTable.Reposition();
                _increseStatInfoParentTable.Reposition();
            }
            else
            {
                _increseStatInfoParentTable.gameObject.SetActive(false);
            }

            // The outer table goes last so it stacks the sections at their final sizes. Colliders
            // are then refreshed to match, and the scroll view on this object, if there is one, is
            // reset.
            _parentTable.Reposition();
            NGUITools.UpdateWidgetCollider(_parentTable.gameObject);
            UIScrollView scroll = GetComponent<UIScrollView>();
            if (scroll != null)
                scroll.ResetPosition();
        }
    }
}
