/*
 * Shows the outcome of an exchange in a popup. SetResultInfo fills the title, the slot and the
 * item name from the resulting Item. It then shows either a text description (the DB path) or a
 * list of colored stat rows. Awake must run first, because it creates the looping effect that Open
 * turns on. Open also registers the popup for the escape key. Either the button or the escape key
 * leads to _Close, which hides the popup, destroys the stat rows, lifts the exchange window's
 * shield and releases the escape registration.
 */
using System.Collections.Generic;
using PO;
using UnityEngine;

namespace PO.UI
{
    public class WigExchangeEquipAndImmortalDBResult : Widget, IEscapeKeyListener
    {
        [SerializeField] private UILabel _title;
        [SerializeField] private UILabel _desc;
        [SerializeField] private Transform _slotTr;
        [SerializeField] private UILabel _itemName;

        [SerializeField] private GameObject _prefab_statInfo;
        [SerializeField] private UIGrid _statInfo_grid;

        [SerializeField] private GameObject _button;

        [SerializeField] private UIWidget _slot_back;       // 슬롯 뒷배경
        [SerializeField] private GameObject _slot_parent;   // 교환 연출 부모 오브젝트

        /// <summary>
        /// Created on the first SetResultInfo call under _slotTr and reused for every later result.
        /// </summary>
        private ItemSlot _slot;
        /// <summary>
        /// Instantiated once in Awake and only toggled after that; Open shows it, and nothing here
        /// hides it again.
        /// </summary>
        private GameObject _objExchangeLoopFX;

        // ESC키 이벤트
        private EscapeListenerInfo _escapeInfo;

        public WigExchangeEquipAndImmortalDBResult() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            // The confirm button and the escape key both end in the same _Close path.
            ButtonHandler.Click(_button, v =>
            {
                _Close();
            });

            // The effect is parented under the exchange-effect object and stays hidden until Open
            // runs.
            _objExchangeLoopFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Succeed_Trans_Enchant_01", _slot_parent.transform, _slot_back);
            _objExchangeLoopFX.SetActive(false);
        }

        public void Open()
        {
            gameObject.SetActive(true);
            _objExchangeLoopFX.SetActive(true);
            // The handle is kept so that _Close can release this listener again.
            _escapeInfo = World.Instance.EscapeManager.AddListner(this);
        }

        private void _Close()
        {
            gameObject.SetActive(false);
            // _SetStatInfo only ever adds rows, so without this clear each result would stack its
            // rows under the previous ones.
            _ClearStat();

            {
                var ui = World.Instance.getMainUI();
                if (ui)
                {
                    // 교환 창 쉴드 해제.
                    var exWin = ui.GetWindow(WinID.Exchange) as WinExchange;
                    // The exchange window stays shielded while the result is shown; closing the
                    // popup hands input back to it.
                    exWin.SetShield(false);
                }
            }

            // Nulling the handle after release means a second _Close, for example from
            // SetResultInfo with a null item, does not release it again.
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }
        }

        public void SetResultInfo(Item resultItem, bool isDB)
        {
            // A null result shows nothing and just runs the close path.
            if (resultItem == null)
            {
                _Close();
                return;
            }

            if (_slot == null)
            {
                _slot = ItemHelper.CreateItemSlot(_slotTr);
            }

            if (isDB)
            {
                // DB path: the title comes from a text-table entry and the description from the
                // item's own Desc column.
                _title.text = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 871407);
                string str = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Desc, resultItem.PParamID);
                //불멸 무기일 경우
                if (resultItem.MiddleCategory == PParam3.PParamData_One.ItemMiddleCategory.IC_Middle_Unique_Immortal_Wea)
                {
                    // For immortal weapons, a blank line is added, then the skill name on one line
                    // and the skill description below it, both read through the option row's
                    // Skill.
                    str += "\n\n";

                    var tbDBImmortalWeaResult = PParam.Instance.GetData_ImmortalDragonBloodWeaOption(resultItem.PParamID);

                    if(tbDBImmortalWeaResult != null)
                    {
                        str += StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, tbDBImmortalWeaResult.Skill) + "\n";

                        str += StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Desc, tbDBImmortalWeaResult.Skill);
                    }
                    else
                    {
                        // When the option row is missing, an error is logged and the description
                        // keeps the item text plus the two line breaks.
                        Logger.error("ImmortalDragonBloodWeaOption 테이블에서 PParam : {0} 에 해당하는 데이터를 불러올 수 없습니다!!", resultItem.PParamID);
                    }                                      
                }

                _desc.text = str;
                _desc.enabled = true;
            }
            else
            {
                _title.text = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 826069);
                _desc.enabled = false;

                // Base stats come first and bonus stats after them; the base count tells
                // _SetStatInfo where the color changes.
                List<ItemStatInfo> resultStatList = new List<ItemStatInfo>(resultItem.GetBaseStatInfoList());  // 변환된 스탯
                // 믹서 스탯 추가
                resultStatList.AddRange(resultItem.GetBonusStatInfoList());
                _SetStatInfo(resultStatList, resultItem.GetBaseStatInfoList().Count);
            }

            // The slot is filled on both paths, after the text is set.
            _slot.SetInfo(resultItem.Idx, resultItem.SubGrade, resultItem.Data, resultItem.ItemStack, resultItem.EnchantLV, resultItem.ExtraLevel, ItemHelper.IsEnchantMax(resultItem));
            _itemName.text = _slot.GetName();
            _slot.SetLock(resultItem.IsLock);
            _slot.SetNowEquip(resultItem.IsEquipped());
            _slot.SetSockets(resultItem);
        }

        /// <summary>
        /// Adds one prefab row per entry whose type is not STAT_None. The color depends on the list
        /// index, not on how many rows were made. For example, with 3 base and 2 bonus stats,
        /// indices 0–2 get FFFFFF and indices 3–4 get 41B98F, even if one of them was skipped.
        /// </summary>
        private void _SetStatInfo(List<ItemStatInfo> resultStatList, int baseStatCount)
        {
            for (int i = 0; i < resultStatList.Count; i++)
            {
                if (resultStatList[i]._type != PParam3.PParamData_One._ID_StatInfo.STAT_None)
                {
                    GameObject statInfo = Instantiate(_prefab_statInfo);
                    statInfo.name = string.Format("statInfo_{0}", resultStatList[i]._type);
                    // The row is parented to the grid and its local position and scale are reset,
                    // so that only Reposition decides where it sits.
                    statInfo.transform.parent = _statInfo_grid.transform;
                    statInfo.transform.localPosition = Vector3.zero;
                    statInfo.transform.localScale = Vector3.one;

                    string statName = string.Empty;
                    string statValue = string.Empty;
                    Utility.GetStatNameAndValueToString(resultStatList[i]._type, resultStatList[i]._value, out statName, out statValue);

                    UILabel lbl01 = Utility.findChildComponent<UILabel>(statInfo, "Name", true);     // 스탯명
                    UILabel lbl02 = Utility.findChildComponent<UILabel>(statInfo, "After", true);    // 변환된 수치

                    lbl01.text = statName;
                    lbl01.color = Utility.hexToColor(baseStatCount > i ? "FFFFFF" : "41B98F");
                    lbl02.text = statValue;
                    statInfo.SetActive(true);
                }
            }

            // Lays out the rows just added.
            _statInfo_grid.Reposition();
        }

        private void _ClearStat()
        {
            List<Transform> childList = _statInfo_grid.GetChildList();
            // Walks backward, removing each row from the list and destroying it at once. This way
            // the grid has no stale children if rows are rebuilt in the same frame.
            for (int i = childList.Count - 1; i >= 0; i--)
            {
                Transform child = childList[i];
                childList.Remove(child);
                DestroyImmediate(child.gameObject);
            }
        }


        #region IEscapeKeyListener
        
        /// <summary>
        /// Escape behaves exactly like the close button.
        /// </summary>
        public void OnTouchEscapeKey()
        {
            _Close();
        }
        
        #endregion
    }
}
