/*
 * Fills a preview of skill and stat changes by cloning template rows into four tables: new skill,
 * changed skill, new stats, and raised stats with an optional move-speed row. Each SetInfo call
 * first destroys the rows from the previous call, so the same panel can be refilled any number of
 * times. After spawning, tables without content are hidden and the rest are repositioned. The
 * parent table is then laid out, its colliders refreshed and the scroll view reset.
 */
using System.Collections.Generic;
using UnityEngine;
using PParam3;

namespace PO.UI
{
    public class ChangeEffectViewer : MonoBehaviour
    {
        [SerializeField]
        private UIScrollView _ScrollView = null;
        [SerializeField]
        private UITable _parentTable = null;
        [SerializeField]
        private UITable _newSkillTable = null;
        [SerializeField]
        private UITable _changeSkillTable = null;
        [SerializeField]
        private UITable _newStatTable = null;
        [SerializeField]
        private UITable _increseStatTable = null;

        [SerializeField]
        private GameObject _originalNewStatInfo = null;
        [SerializeField]
        private GameObject _originalIncreseStatInfo = null;
        [SerializeField]
        private GameObject _originalNewSkillInfo = null;
        [SerializeField]
        private GameObject _originalChangeSkillInfo = null;

        /// <summary>
        /// Holds every row spawned by SetInfo so the next call can remove it.
        /// </summary>
        private List<GameObject> _instanceList = new List<GameObject>();

        /// <summary>
        /// newStats and increseStats are enumerated and counted, so they must not be null.
        /// increaseMoveSpeed defaults to null, which leaves the move-speed row out.
        /// </summary>
        public void SetInfo(FairySkillInfo newFairySkill, FairySkillInfo changeFairySkill, Dictionary<PParamData_One._ID_StatInfo, int> newStats, Dictionary<PParamData_One._ID_StatInfo, int> increseStats, float? increaseMoveSpeed = null)
        {
            for(int i = 0; i < _instanceList.Count; ++i)
            {
                // Hidden first because Destroy takes effect only at the end of the frame.
                _instanceList[i].gameObject.SetActive(false);
                Destroy(_instanceList[i].gameObject);
            }
            _instanceList.Clear();

            // Skills are cloned from templates here rather than filled into fixed widgets, so they
            // are tracked and destroyed along with the stat rows.
            if(newFairySkill != null)
            {
                GameObject instance = Instantiate(_originalNewSkillInfo);
                instance.transform.SetParent(_newSkillTable.transform, false);
                instance.SetActive(true);
                _instanceList.Add(instance);

                var comp = instance.GetComponent<FairySkillInfoUI>();
                comp.SetFairySkillInfo(newFairySkill);
            }
            if(changeFairySkill != null)
            {
                GameObject instance = Instantiate(_originalChangeSkillInfo);
                instance.transform.SetParent(_changeSkillTable.transform, false);
                instance.SetActive(true);
                _instanceList.Add(instance);

                var comp = instance.GetComponent<FairySkillInfoUI>();
                comp.SetFairySkillInfo(changeFairySkill);
            }

            foreach(var stat in newStats)
            {
                GameObject instance = Instantiate(_originalNewStatInfo);
                instance.transform.SetParent(_newStatTable.transform, false);
                instance.SetActive(true);
                _instanceList.Add(instance);

                var comp = instance.GetComponent<StatInfo>();
                comp.SetInfo(stat.Key, stat.Value);
            }

            // Move speed uses the raised-stat template and is spawned before the other raised
            // stats. The 0 passed to SetInfo is replaced by the text, e.g. 3f becomes "3.00%".
            if(increaseMoveSpeed.HasValue)
            {
                GameObject instance = Instantiate(_originalIncreseStatInfo);
                instance.transform.SetParent(_increseStatTable.transform, false);
                instance.SetActive(true);
                _instanceList.Add(instance);

                var comp = instance.GetComponent<StatInfo>();
                comp.SetInfo(PParamData_One._ID_StatInfo.STAT_MoveSpeed, 0);
                comp.SetValueText($"{increaseMoveSpeed.Value:F2}%");
            }

            foreach (var stat in increseStats)
            {
                GameObject instance = Instantiate(_originalIncreseStatInfo);
                instance.transform.SetParent(_increseStatTable.transform, false);
                instance.SetActive(true);
                _instanceList.Add(instance);

                var comp = instance.GetComponent<StatInfo>();
                comp.SetInfo(stat.Key, stat.Value);
            }


            // The two skill tables may be left unassigned, in which case their visibility is not
            // touched. The stat tables and parent table below are used directly and must be
            // assigned.
            if (_newSkillTable != null)
            {
                if (newFairySkill != null)
                {
                    _newSkillTable.gameObject.SetActive(true);
                    _newSkillTable.Reposition();
                }
                else
                {
                    _newSkillTable.gameObject.SetActive(false);
                }
            }

            if (_changeSkillTable != null)
            {
                if (changeFairySkill != null)
                {
                    _changeSkillTable.gameObject.SetActive(true);
                    _changeSkillTable.Reposition();
                }
                else
                {
                    _changeSkillTable.gameObject.SetActive(false);
                }
            }

            if (newStats.Count > 0)
            {
                _newStatTable.gameObject.SetActive(true);
                _newStatTable.Reposition();
            }
            else
            {
                _newStatTable.gameObject.SetActive(false);
            }

            // Move speed alone keeps the raised-stat table visible when increseStats is empty.
            if (increseStats.Count > 0 || increaseMoveSpeed.HasValue)
            {
                _increseStatTable.gameObject.SetActive(true);
                _increseStatTable.Reposition();
            }
            else
            {
                _increseStatTable.gameObject.SetActive(false);
            }

            // The parent table is repositioned after the child tables so it stacks them at their
            // final sizes. Its collider is then resized, and the scroll view on this object, if
            // any, is reset.
            _parentTable.Reposition();
            NGUITools.UpdateWidgetCollider(_parentTable.gameObject);
            UIScrollView scroll = GetComponent<UIScrollView>();
            if (scroll != null)
                scroll.ResetPosition();
        }

        private void OnDisable()
        {
        }
    }
}
