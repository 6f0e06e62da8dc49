/*
 * Drives one customizing slider whose UISlider position from 0 to 1 is shown as 0 to 100 and
 * reported in an actual range taken from slider group data. SetData resolves the slider row, finds
 * the group row for the current hero, copies its Min and Max, places the thumb and writes the
 * label. Awake hides the widget when no group was found. Otherwise it wires the drag handler, the
 * minus and plus buttons and taps on the background, which each move the slider by one hundredth.
 * The drag handler refreshes the label and sends the actual value through OnChangeValue, and the
 * reset button restores the value given to SetInitValue.
 */
using PO;
using System;
using UnityEngine;

namespace PO.UI
{
    internal class WigCustomizingSlider : Widget
    {
        /// <summary>
        /// Called with the slider row's ID, which is not necessarily the widget id, and the value
        /// in the actual range.
        /// </summary>
        public Action<int, float> OnChangeValue { get; internal set; }

        [SerializeField] private UISlider _slider = null;
        [SerializeField] private UILabel _lblTitleAndValue = null;
        [SerializeField] private GameObject _btnMinus = null;
        [SerializeField] private GameObject _btnPlus = null;
        [SerializeField] private GameObject _btnReset = null;

        private PParam3.PParamData_One.Data_CustomizingSliderInfo _sliderData;
        private PParam3.PParamData_One.Data_CustomizingSliderGroupInfo _sliderGroupInfo;

        // Slider 값 조절을 할때 한번 눌렀을 경우 얼만큼 변화 할 것인지?
        private const float SLIDER_BTN_VALUE = 1f / 100f;

        // Slider Title에 표시되는 값은 0~100 까지 표시된다.
        private int _uiValueMin;
        /// <summary>
        /// Display range, set to 0 and 100 in SetData.
        /// </summary>
        private int _uiValueMax;

        /// <summary>
        /// Actual range copied from the group row's Min and Max.
        /// </summary>
        private int _actualValueMin;
        private int _actualValueMax;

        /// <summary>
        /// Clean시 원래대로 되돌리기 위한 초기값
        /// </summary>
        private float _initValue;

        public WigCustomizingSlider() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // Awake runs when the copy is first activated, which WigCustomizingSubMenu does after
            // SetData; a slider whose group was not found is hidden here with no handlers.
            if (_sliderGroupInfo == null)
            {
                gameObject.SetActive(false);
                return;
            }

            ///<summary>
            ///드래그 감지
            ///</summary>
            _slider.onChange.Add(new EventDelegate(() =>
               {
                   if (_sliderData != null)
                   {
                       // The same slider position is remapped twice, once for the label and once
                       // for the reported value.
                       float uiValue = _slider.value.ValueReMapping(0, 1, _uiValueMin, _uiValueMax);
                       float actualValue = _slider.value.ValueReMapping(0, 1, _actualValueMin, _actualValueMax);

                       string title = StringTable.GetString((int)PParam._Table_ID.CustomizingSliderInfo, 0, _sliderData.ID);
                       // The {1:0} format shows the display value with no decimals, so 25.7
                       // appears as 26.
                       _lblTitleAndValue.text = string.Format("{0}   [ffba00]{1:0}[-]", title, uiValue);

                       if (OnChangeValue != null)
                           OnChangeValue(_sliderData.ID, actualValue);
                   }
               }));

            ///<summary>
            /// 마이너스 버튼
            ///</summary>
            ButtonHandler.Click(_btnMinus, x =>
            {
                // One step is 0.01 of the slider, which is one display unit, and it is clamped to
                // 0 to 1.
                _slider.value = Mathf.Clamp01(_slider.value - SLIDER_BTN_VALUE);
            });

            ///<summary>
            /// 플러스 버튼
            ///</summary>
            ButtonHandler.Click(_btnPlus, x =>
            {
                _slider.value = Mathf.Clamp01(_slider.value + SLIDER_BTN_VALUE);
            });

            ButtonHandler.Click(_slider.backgroundWidget.gameObject, x =>
            {
                // The viewport x of the touch is compared with the thumb's; a touch left of the
                // thumb steps down, otherwise up.
                float touchPos = UICamera.currentCamera.WorldToViewportPoint(UICamera.lastWorldPosition).x;
                float thumbPos = UICamera.currentCamera.WorldToViewportPoint(_slider.thumb.position).x;

                float btnValue = SLIDER_BTN_VALUE;

                if (touchPos < thumbPos)
                    btnValue *= -1;

                // A tap moves the slider by one step toward the touch instead of jumping to it.
                _slider.value = Mathf.Clamp01((_slider.value + btnValue));
            }).UseOffset = false; // 실제 클릭한 포인트로 이동하게 하기 위한 값

            ///<summary>
            /// 사용자 위치로 슬라이드 할 수 있는 erp_toggle_dnd_bg 이미지의 스크립트를 끈다.
            ///</summary>
            _slider.UseCustomBackgroundEventListener = true;
        }

        public void SetData(int widgetID, float dnaValue)
        {
            ButtonHandler.Click(_btnReset, x =>
            {
                string msg = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_CUSTERMIZING_PART_DEFAULT), StringTable.GetString((int)PParam._Table_ID.CustomizingSliderInfo, 0, _sliderData.ID));
                var mb = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE), msg, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
                mb.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), () =>
                {
                    // The saved actual value is remapped back to 0 to 1. Setting it with notify
                    // true makes the onChange handler refresh the label and report the value.
                    float floatToValue = _initValue.ValueReMapping(_actualValueMin, _actualValueMax, 0f, 1f);
                    _slider.Set(floatToValue, true);
                });
                mb.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
            });

            _sliderData = PParam.Instance.GetData_CustomizingSliderInfo(widgetID);

            ///<summary>
            /// 초기값 설정
            ///</summary>
            ///
            _sliderGroupInfo = PParam.FindData<int, PParam3.PParamData_One.Data_CustomizingSliderGroupInfo>(PParam.Instance.GetAllData_CustomizingSliderGroupInfo(), x =>
            {
                var b = false;
                // The group row must match both the slider's SliderGroupInfo and the current hero.
                if (x.GroupID == _sliderData.SliderGroupInfo && x.Owner == (int)Singleton<Account>.Instance.CurrentHeroID)
                    b = true;

                return b;
            });

            // Without a group the ranges stay unset and the slider is not placed; Awake then hides
            // the widget.
            if (_sliderGroupInfo == null)
                return;

            // Build Slider Values and Information
            _uiValueMin = 0;
            _uiValueMax = 100;
            _actualValueMin = _sliderGroupInfo.Min;
            _actualValueMax = _sliderGroupInfo.Max;

            // For example, with a range of -50 to 50 a dnaValue of 0 sits at 0.5 and shows 50.
            float floatValue = dnaValue.ValueReMapping(_actualValueMin, _actualValueMax, 0f, 1f);
            int intValue = (int)Mathf.Round(dnaValue.ValueReMapping(_actualValueMin, _actualValueMax, _uiValueMin, _uiValueMax));

            _slider.Set(floatValue, true);

            string title = StringTable.GetString((int)PParam._Table_ID.CustomizingSliderInfo, 0, _sliderData.ID);
            // The label here uses the value rounded by Mathf.Round.
            _lblTitleAndValue.text = string.Format("{0}   [ffba00]{1}[-]", title, intValue);
        }

        /// <summary>
        /// 정리시 원래 옵션으로 복귀하기 위한 초기값을 설정 합니다.
        /// </summary>
        /// <param name="initValue"></param>
        public void SetInitValue(float initValue) { _initValue = initValue; }
    }
}
