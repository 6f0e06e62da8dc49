/*
 * Shows a hero's debuffs as a row of pooled icons with a tooltip. Awake creates
 * Config.TargetBuffCount hidden items under the grid. AddDebuffList rebuilds the whole row on each
 * call: it sorts by remaining time, keeps only buffs whose table entry is a debuff, keeps one per
 * parent skill and fills the items in order. Touching an item toggles a tooltip for that parent
 * skill, and lateUpdate keeps the tooltip's time text current while it is open.
 */
using PO;
using PO.Buff;
using System;
using System.Collections.Generic;
using UnityEngine;
using static PParam;
using PParam3;

namespace PO.UI
{
    /// <summary>
    /// 영웅 디버프 리스트
    /// <para>상태 : Visible</para>
    /// </summary>
    public class DebuffListUI : ManagedMonoBehaviour
    {
        [SerializeField]
        private UIGrid _grid = null;

        [SerializeField]
        private BuffTooltipUI _tooltip = null;

        [SerializeField]
        private GameObject _debuffItemPrefab = null;

        /// <summary>
        /// Debuffs currently shown, at most one per ParentSkillID, longest remaining time first.
        /// </summary>
        private List<Buff.Base> _debuffList = new List<Buff.Base>();
        /// <summary>
        /// Fixed pool built in Awake; items here are only shown or hidden, not created later.
        /// </summary>
        private List<BuffItem> _buffItemList = new List<BuffItem>();

        public DebuffListUI() : base(UpdateType.LateUpdate)
        {
        }

        private void Awake()
        {
            // The template is hidden so only its clones appear, and each clone starts inactive.
            _debuffItemPrefab.SetActive(false);
            _tooltip.Hide();

            for (int i = 0; i < Config.TargetBuffCount; i++)
            {
                GameObject obj = GameObject.Instantiate(_debuffItemPrefab) as GameObject;
                obj.transform.parent = _grid.transform;
                obj.transform.localScale = Vector3.one;
                obj.SetActive(false);

                BuffItem item = obj.GetComponent<BuffItem>();
                // Both callbacks receive the item's parent skill id, which links an item to
                // _debuffList and the tooltip.
                item.SetTouchCallback(OnTouchItem);
                item.SetDestroyCallback(DestroyChild);
                _buffItemList.Add(item);
            }

            _grid.Reposition();
        }

        public override void lateUpdate(float elapsed_time)
        {
            if (_tooltip.IsActive())
            {
                _setTooltipTime();
            }
        }

        public void AddDebuffList(List<Buff.Base> buffList)
        {
            // Every call is a full rebuild: all items are hidden and the previous list is dropped.
            Clear();

            // Sorts the caller's list in place, longest remaining time first.
            buffList.Sort(delegate(PO.Buff.Base a, PO.Buff.Base b)
            {
                if (a.GetRemainTime() > b.GetRemainTime())
                    return -1;
                else if (a.GetRemainTime() < b.GetRemainTime())
                    return 1;
                else
                    return 0;
            });

            List<Buff.Base> debuffs = new List<Buff.Base>();
            for (int i = 0; i < buffList.Count; i++)
            {
                // Whether a buff counts as a debuff comes from the buff table's BuffCase for that
                // buff's ID.
                if (Buff.Base.isDebuff((PParamData_One.BuffCase)PParam.Instance.GetData_Buff((int)buffList[i].Property.ID).BuffCase))
                    debuffs.Add(buffList[i]);
            }

            // Because of the sort, the first buff of a skill is its longest. For example, skill 7
            // at 5 s and then 3 s: 5 s is kept, and 3 s is skipped because 5 ≥ 3.
            for (int i = 0; i < debuffs.Count; i++)
            {
                // 이전에 존재하는 버프인지
                if (_debuffList.Exists( v => { return v.Property.ParentSkillID == debuffs[i].Property.ParentSkillID; }))
                {
                    // 이전 버프보다 이후 버프의 남은시간이 적으면 비교하지 않는다
                    Buff.Base prevBuff = _debuffList.Find(v => { return v.Property.ParentSkillID == debuffs[i].Property.ParentSkillID; });
                    if(prevBuff.GetRemainTime() >= debuffs[i].GetRemainTime())
                        continue;
                    // 이전 버프보다 이후 버프의 남은시간이 크면 이전 버프를 지운다
                    _debuffList.Remove(prevBuff);
                }
                _debuffList.Add(debuffs[i]);
            }

            for (int i = 0; i < _debuffList.Count; i++)
            {
                // Debuffs beyond the pool size are not shown.
                if (i >= Config.TargetBuffCount || i >= _buffItemList.Count)
                    break;

                BuffItem item = _buffItemList[i];
                item.gameObject.SetActive(true);
                
                PParamData_One.Data_Buff buffData = PParam.Instance.GetData_Buff( (int)_debuffList[i].Property.ID );

                item.SetBuff(   _debuffList[i].Property.ParentSkillID, 
                                _debuffList[i].Property.Icon, 
                                (PParamData_One.BuffCase)buffData.BuffCase, 
                                false);
                // The second time argument is read from effect parameter index 1, so the effect
                // data needs at least two parameters.
                item.SetTime(   _debuffList[i].GetRemainTime(), _debuffList[i].Property.EffectData.EffectParams[1]);
            }

            _grid.Reposition();
        }
        
        private void OnTouchItem(int parentsId)
        {
            // Touching the item whose tooltip is already open closes it instead of reopening it.
            if (_tooltip.IsActive() && (_tooltip.ParentsID == parentsId))
            {
                _tooltip.Hide();
                return;
            }
            
            Buff.Base buff = _debuffList.Find(v => { return (int)v.Property.ParentSkillID == parentsId; });

            _tooltip.Show(parentsId);
            // A buff with no positive duration gets empty time text.
            _tooltip.SetInfo( buff.Property.Name, buff.Property.Desc, (buff.Property.Duration <= 0.0f) ? "" : StringTable.GetString( (int)PParamData_One._ID_TextTable.T_COMMON_SKILL_PERIOD , Utility.GetRemainTime((int)buff.GetRemainTime())));
        }

        private void _setTooltipTime()
        {
            if (!_tooltip.IsActive())
                return;

            var buff = _debuffList.Find(v => { return (int)v.Property.ParentSkillID == _tooltip.ParentsID; });

            // The tooltip closes when its debuff is no longer in the list.
            if (buff == null)
            {
                _tooltip.Hide();
                return;
            }

            if (buff.Property.Duration <= 0.0f)
                return;

            _tooltip.SetTime(StringTable.GetString( (int)PParamData_One._ID_TextTable.T_COMMON_SKILL_PERIOD , Utility.GetRemainTime(buff.GetRemainTime())));
        }

        /// <summary>
        /// Hides the tooltip only when it belongs to the removed item, then closes the gap in the
        /// grid.
        /// </summary>
        private void DestroyChild(int parentsId)
        {
            if (parentsId == _tooltip.ParentsID)
            {
                _tooltip.Hide();
            }

            _grid.Reposition();
        }

        /// <summary>
        /// Leaves the tooltip as it is; lateUpdate hides it once its debuff is missing.
        /// </summary>
        private void Clear()
        {
            for (int i = 0; i < _buffItemList.Count; i++)
            {
                _buffItemList[i].gameObject.SetActive(false);
            }
            _debuffList.Clear();
        }
    }
}
