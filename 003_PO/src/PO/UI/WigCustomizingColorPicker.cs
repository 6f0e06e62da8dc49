/*
 * Builds a grid of color swatches for one customizing color-picker entry and reports the chosen
 * swatch as a 1-based index through OnChangeValue. SetData reads the picker row by widget id and
 * keeps the color rows of its group that are owned by the current hero, sorted by Order. It
 * creates one tinted swatch per row and selects the swatch given by dnaValue. The reset button
 * asks for confirmation and then reapplies the value stored by SetInitValue. The selector object
 * is moved under the chosen swatch so that it marks it.
 */
using PO;
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace PO.UI
{
    internal class WigCustomizingColorPicker : Widget
    {
        /// <summary>
        /// Called with the widget id and the selected 1-based index as a float.
        /// </summary>
        public Action<int, float> OnChangeValue { get; internal set; }

        [SerializeField] private UIGrid _grid = null;
        [SerializeField] private UILabel _lblTitle = null;
        [SerializeField] private GameObject _colorPickerItem = null;
        [SerializeField] private GameObject _selector = null;
        [SerializeField] private GameObject _btnReset = null;

        /// <summary>
        /// Index restored by the reset button; a value of 0 is treated as the first swatch.
        /// </summary>
        private float _initValue = 0f;

        public WigCustomizingColorPicker() : base(UpdateType.None)
        {
        }

        public void SetData(int widgetID, float dnaValue)
        {
            PParam3.PParamData_One.Data_CustomizingColorPickerInfo colorPickerData = PParam.Instance.GetData_CustomizingColorPickerInfo(widgetID);

            _lblTitle.text = StringTable.GetString((int)PParam._Table_ID.CustomizingColorPickerInfo, 0, colorPickerData.ID);

            ButtonHandler.Click(_btnReset, x =>
            {
                string msg = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_CUSTERMIZING_PART_DEFAULT), StringTable.GetString((int)PParam._Table_ID.CustomizingColorPickerInfo, 0, colorPickerData.ID));
                var mb = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE), msg, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
                mb.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), () =>
                {
                    // The stored value is truncated and 0 maps to 1; for example, 3.7 selects the
                    // third swatch.
                    int valueToSet = ((int)_initValue == 0 ? 1 : (int)_initValue);
                    if ( OnChangeValue != null )
                        OnChangeValue(widgetID, (float)valueToSet);
                    _SelectItem(valueToSet);
                });
                mb.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
            });

            // 데이터 얻어오기
            List<PParam3.PParamData_One.Data_CustomizingColorInfo> colorInfo = PParam.FindDataList<int, PParam3.PParamData_One.Data_CustomizingColorInfo>(PParam.Instance.GetAllData_CustomizingColorInfo(), x =>
            {
                var b = false;
                // Only rows of this picker's color group that belong to the current hero become
                // swatches.
                if (x.GroupID == colorPickerData.ColorGroupID && x.Owner == (int)Singleton<Account>.Instance.CurrentHeroID)
                    b = true;

                return b;
            });
            // The sort order fixes both the layout and the index, so swatch i+1 is the (i+1)th row
            // by Order.
            colorInfo.Sort((x, y) =>
            {
                return x.Order.CompareTo(y.Order);
            });

            // 파츠 생성
            for (int i = 0; i < colorInfo.Count; i++)
            {
                // A per-iteration copy, because the click lambda would otherwise capture the
                // shared loop variable and see its final value.
                int localIndex = i + 1;

                string color = colorInfo[i].Color;
                // An empty color string stops creation of this swatch and of all later ones, so
                // higher indices have no child.
                if (color == string.Empty)
                    break;

                GameObject goPartItem = GameObject.Instantiate(_colorPickerItem);
                goPartItem.transform.SetParent(_grid.transform, false);
                goPartItem.SetActive(true);

                // 색깔 입히기
                goPartItem.GetComponent<UITexture>().color = new Color32(byte.Parse(color.Substring(0, 2), NumberStyles.HexNumber),
                                                                         byte.Parse(color.Substring(2, 2), NumberStyles.HexNumber),
                                                                         byte.Parse(color.Substring(4, 2), NumberStyles.HexNumber),
                                                                         byte.Parse(color.Substring(6, 2), NumberStyles.HexNumber));

                // 선택 기능
                ButtonHandler.Click(goPartItem, x =>
                   {
                       // A click moves the selector first and then reports the new index.
                       _SelectItem(localIndex);
                       if (OnChangeValue != null)
                           OnChangeValue(widgetID, (float)localIndex);
                   }).UseOffset = false;
            }

            // Default는 1번으로 설정
            int valueToSet2 = ((int)dnaValue == 0 ? 1 : (int)dnaValue);
            // A dnaValue of 0 selects the first swatch, and 2.0 selects the second. The callback
            // that follows fires once on load, so listeners receive the starting index without any
            // click.
            _SelectItem(valueToSet2);

            //로드 완료 상태
            if (OnChangeValue != null)
                OnChangeValue(widgetID, (float)valueToSet2);

            // The grid lays out its children only after all swatches have been added.
            _grid.Reposition();
        }

        /// <summary>
        /// 선택 색상 표시
        /// </summary>
        /// <param name="idx">Index.</param>
        public void SelectItem(int idx)
        {
            // Moves the selector without raising OnChangeValue.
            _SelectItem(idx);
        }

        private void _SelectItem(int idx)
        {
            _selector.gameObject.SetActive(true);
            // idx is 1-based and must be between 1 and the number of swatches created. Because
            // worldPositionStays is false and the local position is then zeroed, the selector is
            // centred on the swatch.
            _selector.transform.SetParent(_grid.transform.GetChild(idx - 1), false);
            _selector.transform.localPosition = Vector3.zero;
        }

        /// <summary>
        /// Clean시 원래대로 되돌리기 위한 초기값
        /// </summary>
        /// <param name="initValue">Init value.</param>
        public void SetInitValue(float initValue) { _initValue = initValue; }
    }
}
