/*
 * Shows the result of an item promotion: the resulting item's slot, its name, its coloured grade,
 * and one row per stat comparing the old and new values. SetBeforeStat has to be called before
 * SetResultInfo so the comparison can see the old values. Open shows the widget and registers it
 * for the escape key. ActiveWorkEffect reveals the looping effect that Awake creates. Closing
 * hides the widget, destroys the stat rows, clears the saved stats, lifts the ItemWork window's
 * shield, runs the close callback, and releases the escape registration.
 */
using System;
using System.Collections.Generic;
using PParam3;
using UnityEngine;

namespace PO.UI
{
    public class WigPromotionResult : Widget, IEscapeKeyListener
    {
        [SerializeField] private Transform _slotTr;
        [SerializeField] private UILabel _itemName;
        [SerializeField] private UILabel _gradeLabel;
        [SerializeField] private GameObject _prefab_statInfo;
        [SerializeField] private UIGrid _statInfo_grid;
        [SerializeField] private GameObject _button;
        [SerializeField] private UIWidget _slot_back;
        [SerializeField] private GameObject _slot_parent;

        /// <summary>
        /// Created on the first SetResultInfo and reused afterwards.
        /// </summary>
        private ItemSlot _slot = null;
        /// <summary>
        /// Holds the old stat entries in its own list, so removals during the comparison leave the
        /// caller's list untouched.
        /// </summary>
        private List<ItemStatInfo> _beforeStatList = new List<ItemStatInfo>();
        private GameObject _objPromotionLoopFX;
        private Action _closeCallback;
        private EscapeListenerInfo _escapeInfo;

        public WigPromotionResult()
            : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            ButtonHandler.Click(_button, v =>
            {
                Close();
            });
            // The row template stays hidden; only instantiated copies are shown.
            _prefab_statInfo.SetActive(false);

            Init();
        }

        private void Init()
        {
            // The effect is parented under _slot_parent and kept hidden until ActiveWorkEffect.
            _objPromotionLoopFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Gear_Upgrade_Slot_Result", _slot_parent.transform, _slot_back);
            _objPromotionLoopFX.SetActive(false);
        }

        public void ActiveWorkEffect()
        {
            _objPromotionLoopFX.SetActive(true);
        }

        /// <summary>
        /// The rows and saved stats are cleared before the callback runs, so the next result starts
        /// empty.
        /// </summary>
        private void Close()
        {
            gameObject.SetActive(false);
            _clearStat();
            SingletonMB<World>.Instance.getMainUI().GetWindow<WinItemWork>(WinID.ItemWork).SetShield(false);
            
            if (_closeCallback != null)
                _closeCallback();

            if (_escapeInfo != null)
                _escapeInfo.Release();
        }

        /// <summary>
        /// Copies the entries rather than keeping the caller's list, because the comparison removes
        /// entries from it.
        /// </summary>
        public void SetBeforeStat(List<ItemStatInfo> statList)
        {
            _beforeStatList.Clear();
            for (int i = 0; i < statList.Count; ++i)
                _beforeStatList.Add(statList[i]);
        }

        public void SetResultInfo(Item resultItem)
        {
            // A null result closes the widget straight away without filling anything.
            if (resultItem == null)
            {
                Close();
                return;
            }

            if (_slot == null)
                _slot = ItemHelper.CreateItemSlot(_slotTr, 0.8f);

            _slot.SetInfo(
                resultItem.Idx,
                resultItem.SubGrade,
                resultItem.Data,
                resultItem.ItemStack,
                resultItem.EnchantLV,
                (int)resultItem.ExtraLevel,
                ItemHelper.IsEnchantMax(resultItem));

            _itemName.text = _slot.GetName();
            _slot.SetLock(resultItem.IsLock);
            _slot.SetNowEquip(resultItem.IsEquipped());
            _slot.SetSockets(resultItem);

            // 등급색 설정
            int gradeIndex = ItemHelper.GetItemGradeNumberZeroBase((PParamData_One.ItemGrade)resultItem.Data.Grade);
            // The zero-based grade number indexes Config.TxtGradeColors.
            string colorCode = Config.TxtGradeColors[gradeIndex];

            string gradeStr = ItemHelper.GetStringGrade((PParamData_One.ItemGrade)resultItem.Data.Grade);
            // Wraps the grade text in NGUI colour tags. For example, code "FFFFFF" and grade text
            // "Rare" give "[FFFFFF]Rare[-]".
            _gradeLabel.text = string.Format("[{0}]{1}[-]", colorCode, gradeStr);

            List<ItemStatInfo> resultStatList = new List<ItemStatInfo>();
            // Base stats come before bonus stats, so the base count passed below separates the two
            // groups by index.
            resultStatList.AddRange(resultItem.GetBaseStatInfoList());
            resultStatList.AddRange(resultItem.GetBonusStatInfoList());

            _compareStatInfo(_beforeStatList, resultStatList, resultItem.GetBaseStatInfoList().Count);
        }

        public void Open()
        {
            gameObject.SetActive(true);

            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);
        }

        public void OnTouchEscapeKey()
        {
            Close();
        }

        public bool IsOpen()
        {
            return gameObject.activeSelf;
        }

        public void SetCloseCallback(Action callback)
        {
            _closeCallback = callback;
        }

        /// <summary>
        /// Builds one row for each new stat except STAT_None. Each row is paired with the first old
        /// entry of the same type; when none is found, 0 is shown as the old value and the New tag
        /// is turned on. Rows at indexes below baseStatCount get a white name, and the rest get
        /// 41B98F.
        /// </summary>
        private void _compareStatInfo(List<ItemStatInfo> beforeStatList, List<ItemStatInfo> afterStatList, int baseStatCount)
        {
            for (int i = 0; i < afterStatList.Count; ++i)
            {
                if (afterStatList[i]._type == PParamData_One._ID_StatInfo.STAT_None)
                    continue;

                GameObject stat_info = GameObject.Instantiate(_prefab_statInfo);
                stat_info.name = string.Format("statInfo_{0}", afterStatList[i]._type);
                stat_info.transform.parent = _statInfo_grid.transform;
                stat_info.transform.localPosition = Vector3.zero;
                stat_info.transform.localScale = Vector3.one;

                string stat_name = string.Empty;
                string new_stat = string.Empty;
                string before_stat = string.Empty;

                Utility.GetStatNameAndValueToString(afterStatList[i]._type, afterStatList[i]._value, out stat_name, out new_stat);

                ItemStatInfo beforeInfo = beforeStatList.Find(v =>
                {
                    return v._type == afterStatList[i]._type;
                });

                Utility.GetStatNameAndValueToString(afterStatList[i]._type, (beforeInfo != null ? beforeInfo._value : 0),
                    out stat_name, out before_stat);

                UILabel name_label = Utility.findChildComponent<UILabel>(stat_info, "Name");
                UILabel before_label = Utility.findChildComponent<UILabel>(stat_info, "Before");
                UILabel after_label = Utility.findChildComponent<UILabel>(stat_info, "After");
                GameObject new_tag = Utility.findChild(stat_info, "New");

                name_label.text = stat_name;
                name_label.color = Utility.hexToColor((baseStatCount > i ? "FFFFFF" : "41B98F"));
                before_label.text = before_stat;
                after_label.text = new_stat;
                new_tag.SetActive(beforeInfo == null);

                stat_info.SetActive(true);

                // Removing the matched entry lets a second stat of the same type pair with the
                // next old entry of that type. For example, two old and two new entries of one
                // type are paired first with first and second with second.
                if (beforeInfo != null)
                    beforeStatList.Remove(beforeInfo);
            }

            _statInfo_grid.Reposition();
        }

        /// <summary>
        /// Destroys the grid's children from last to first, immediately, so the grid is empty
        /// before the next result. It also drops the saved old stats, so SetBeforeStat is needed
        /// again before the next comparison.
        /// </summary>
        private void _clearStat()
        {
            List<Transform> list = _statInfo_grid.GetChildList();
            for (int j = list.Count - 1; j >= 0; --j)
            {
                Transform delItem = list[j];
                list.Remove(delItem);
                GameObject.DestroyImmediate(delItem.gameObject);
            }

            _beforeStatList.Clear();
        }
    }
}
