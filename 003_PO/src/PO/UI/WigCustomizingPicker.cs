/*
 * Builds an icon grid for one customizing picker entry and reports the chosen item as a 1-based
 * index through the OnChangeValue event. SetData keeps the resource rows of the picker's group
 * owned by the current hero, sorted by Order, and creates one icon item per row. For widget ids
 * 151674 and 151673 the flow differs: clicks go through OnClickPresetItem, the reset button is
 * hidden, and the starting selection depends on the static state of WigCharacterCustomizing. An
 * index of -1 hides the selector.
 */
using PO;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    internal class WigCustomizingPicker : Widget
    {
        public event Action<int, float> OnChangeValue;

        /// <summary>
        /// Receives the widget id and an action that applies the selection; nothing changes unless
        /// the handler invokes that action. If the handler is null, clicks on those two ids do
        /// nothing.
        /// </summary>
        public Action<int, Action> OnClickPresetItem = null;

        [SerializeField] private UIGrid _grid = null;
        [SerializeField] private UILabel _lblTitle = null;
        [SerializeField] private GameObject _pickerItem = null;
        [SerializeField] private GameObject _selector = null;
        [SerializeField] private GameObject _btnReset = null;

        /// <summary>
        /// Index restored by the reset button; 0 is treated as the first item.
        /// </summary>
        private float _initValue = 0f;

        public WigCustomizingPicker() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
        }

        public void SetData(int widgetID, float dnaValue)
        {
            PParam3.PParamData_One.Data_CustomizingPickerInfo pickerData = PParam.Instance.GetData_CustomizingPickerInfo(widgetID);

            _lblTitle.text = StringTable.GetString((int)PParam._Table_ID.CustomizingPickerInfo, 0, pickerData.ID);

            ButtonHandler.Click(_btnReset, x =>
            {
                string msg = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_CUSTERMIZING_PART_DEFAULT), StringTable.GetString((int)PParam._Table_ID.CustomizingPickerInfo, 0, pickerData.ID));
                var mb = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE), msg, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
                mb.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), () =>
                {
                    // The stored value is truncated and 0 maps to 1.
                    int valueToSet = (((int)_initValue) == 0 ? 1 : (int)_initValue);
                    if (OnChangeValue != null)
                        OnChangeValue(widgetID, (float)valueToSet);
                    _SelectItem(valueToSet);
                });
                mb.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
            });

            // 데이터 얻어오기
            List<PParam3.PParamData_One.Data_CustomizingResourceInfo> resourceInfo = PParam.FindDataList<int, PParam3.PParamData_One.Data_CustomizingResourceInfo>(PParam.Instance.GetAllData_CustomizingResourceInfo(), x =>
            {
                var b = false;
                // Only rows of this picker's resource group that belong to the current hero become
                // items.
                if (x.GroupID == pickerData.ResourceGroupID && x.Owner == (int)Singleton<Account>.Instance.CurrentHeroID)
                    b = true;

                return b;
            });
            resourceInfo.Sort((x, y) =>
            {
                return x.Order.CompareTo(y.Order);
            });

            // 파츠 생성
            for (int i = 0; i < resourceInfo.Count; i++)
            {
                // A per-iteration copy, so each click lambda keeps its own index instead of the
                // shared loop variable.
                int localIndex = i + 1;

                var icon = resourceInfo[i].Icon;
                // An empty icon name stops creation of this item and of all later ones.
                if (icon == string.Empty)
                    break;

                GameObject goPartItem = GameObject.Instantiate(_pickerItem);
                goPartItem.transform.SetParent(_grid.transform, false);
                goPartItem.SetActive(true);

                // 아이템 표시
                var texture = SingletonMB<ResourceManager>.Instance.GetIcon(icon);
                // If the icon is not found, the item keeps the prefab's texture but still exists
                // and counts for indexing.
                if (texture != null)
                    goPartItem.GetComponent<UITexture>().mainTexture = texture;

                ButtonHandler.Click(goPartItem, x =>
                {
                    if (widgetID == 151674 || widgetID == 151673)
                    {
                        if (OnClickPresetItem != null)
                        {
                            // Selection and notification are deferred until the handler calls the
                            // action back.
                            OnClickPresetItem(widgetID, () =>
                            {
                                _SelectItem(localIndex);

                                if (OnChangeValue != null)
                                    OnChangeValue(widgetID, (float)localIndex);
                            });
                        }
                    }
                    else
                    {
                        _SelectItem(localIndex); 

                        if (OnChangeValue != null)
                            OnChangeValue(widgetID, (float)localIndex);
                    }
                }).UseOffset = false;
            }

            // For example, a dnaValue of 0 selects item 1 and 3.0 selects item 3.
            int valueToSet2 = (int)dnaValue == 0 ? 1 : (int)dnaValue;

            // 얼굴, 몸 텍스쳐인 경우 프리셋 값이 유효하지 않을 경우
            if (widgetID == 151674 || widgetID == 151673)
            {
                if (_btnReset.activeSelf)
                    _btnReset.SetActive(false);

                // Before WigCharacterCustomizing.InitializeDone, the callback fires only when
                // dnaValue is exactly 1. After it, no callback fires, and the selector is hidden
                // if either preset index is -1.
                if (!WigCharacterCustomizing.InitializeDone)
                {
                    if (dnaValue == 1f && OnChangeValue != null)
                        OnChangeValue(widgetID, (float)valueToSet2);
                }
                else
                {
                    if (WigCharacterCustomizing.CurrentFacePresetIndex == -1 || WigCharacterCustomizing.CurrentBodyPresetIndex == -1)
                        valueToSet2 = -1;
                }
            }
            else
            {
                // All other ids report their starting index once on load.
                if (OnChangeValue != null)
                    OnChangeValue(widgetID, (float)valueToSet2);
            }

            _SelectItem(valueToSet2);
            _grid.Reposition();
        }

        private void _SelectItem(int idx)
        {
            // -1 hides the selector, so no item is marked.
            if (idx == -1)
            {
                _selector.gameObject.SetActive(false);
                return;
            }

            _selector.gameObject.SetActive(true);
            // idx is 1-based and must not exceed the number of items created.
            _selector.transform.SetParent(_grid.transform.GetChild(idx - 1), false);
            _selector.transform.localPosition = Vector3.zero;
        }

        /// <summary>
        /// 정리시 원래 옵션으로 복귀하기 위한 초기값을 설정 합니다.
        /// </summary>
        /// <param name="initValue"></param>
        public void SetInitValue(float initValue) { _initValue = initValue; }
    }
}
