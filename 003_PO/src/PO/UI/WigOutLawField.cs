/*
 * Displays the outlaw field status: a remaining-time countdown, a second countdown with a day or
 * night icon, the current score and a short-lived score-change text. While _Enable has switched it
 * on, update counts both timers down by the elapsed time and rewrites the score label. The _Set
 * methods store new values from outside, and the _Get methods read them back. Touching the score
 * box requests exchange information and opens a scroll message box listing the gold and item
 * entries.
 */
using UnityEngine;
using PO.Logic;
using PParam3;
using Shared;

namespace PO.UI
{
    public class WigOutLawField : Widget
    {
        [SerializeField] private GameObject _contentsContainer;
        [SerializeField] private GameObject _expandContentsContainer;
        [SerializeField] private GameObject _expandButton;
        [SerializeField] private GameObject _scoreContentsBox;
        [SerializeField] private UILabel _remainTimer;
        [SerializeField] private UILabel _sharpTimer;
        [SerializeField] private UILabel _scoreText;
        [SerializeField] private UILabel _scoreChangedPoint;
        [SerializeField] private GameObject _sunIcon;
        [SerializeField] private GameObject _nightIcon;

        /// <summary>
        /// Gate for update; _Enable sets it together with the contents container's visibility.
        /// </summary>
        private bool _enable = false;

        private double _RemainTime_sec = 0;
        /// <summary>
        /// Last whole-second value written to the label, so the text is rewritten only when the
        /// shown second changes.
        /// </summary>
        private int _preRmainTime_sec = 0;

        private double _sharpTime_sec = 0;
        private int _preSharpTime_sec = 0;

        private int _score = 0;

        protected override void Awake()
        {
            base.Awake();

            // 000 버튼
            ButtonHandler.Click(this._expandButton, (e)=>
            {
                this._expandContentsContainer.SetActive(!this._expandContentsContainer.activeSelf);
            });

            // 정화 버튼
            ButtonHandler.Click(this._scoreContentsBox, this._OnTouchScoreContentsBox);


            // The change-point text starts empty until _SetScoreChangedPoint shows one.
            this._scoreChangedPoint.text = null;
        }

        public WigOutLawField() :
            base(UpdateType.None)
        {
            
        }

        public override void update(float elapsed_time)
        {
            // When disabled, neither timer counts down and the score label is not refreshed.
            if (!this._enable)
                return;

            //--[    잔여시간 타이머 계산  ]--
            if (this._RemainTime_sec > 0)
            {
                // Counts down and clamps at zero, after which this block is skipped. For example,
                // 10.5 seconds after a 0.6 second frame becomes 9.9, whose whole part 9 differs
                // from the cached 10, so the label is rewritten.
                this._RemainTime_sec -= elapsed_time;
                if (this._RemainTime_sec <= 0)
                    this._RemainTime_sec = 0;

                if (this._preRmainTime_sec != (int)(this._RemainTime_sec))
                {
                    this._preRmainTime_sec = (int)this._RemainTime_sec;

                    if (this._preRmainTime_sec >= 0)
                        this._remainTimer.text = Utility.GetRemainTime_Correction(this._preRmainTime_sec);
                }
            }

            //--[    날카로운 시간 타이머 계산 ]--
            if (this._sharpTime_sec > 0)
            {
                // Same countdown for the second timer, with its own whole-second cache.
                this._sharpTime_sec -= elapsed_time;
                if (this._sharpTime_sec <= 0)
                    this._sharpTime_sec = 0;

                if (this._preSharpTime_sec != (int)(this._sharpTime_sec))
                {
                    this._preSharpTime_sec = (int)this._sharpTime_sec;

                    if (this._preSharpTime_sec >= 0)
                        this._sharpTimer.text = Utility.GetRemainTime_Correction(this._preSharpTime_sec);
                }
            }

            //--[    점수 표시  ]--
            this._scoreText.text = this._score.ToString();
        }   

        /// <summary>
        /// 잔여시간 초 설정
        /// </summary>
        public void _SetRemainTimer(double sec)
        {
            // A positive value reaches the label only through update's countdown; only zero or
            // negative values write the label here.
            this._RemainTime_sec = sec;

            if (sec <= 0)
            {
                // [-] 값 임시처리 
                this._remainTimer.text = Utility.GetRemainTime_Correction(0d);
            }
        }

        /// <summary>
        /// 날카로운 시간 초 설정
        /// </summary>
        public void _SetSharpTimer(double sec, bool isDay)
        {
            this._sharpTime_sec = sec;

            if (this._sharpTime_sec <= 0)
            {
                // [-] 값 임시처리 
                this._sharpTimer.text = Utility.GetRemainTime_Correction(0d);
            }
            else
            {
                // Unlike _SetRemainTimer, the label is written right away for positive values too.
                this._sharpTimer.text = Utility.GetRemainTime_Correction(this._sharpTime_sec);
            }

            this._sunIcon.SetActive(isDay);
            this._nightIcon.SetActive(!isDay);
        }

        /// <summary>
        /// Only stores the score; the label follows on the next enabled update.
        /// </summary>
        public void _SetScore(int score)
        {
            this._score = score;
        }

        public double _GetResidualRemainTime()
        {
            return this._RemainTime_sec;
        }

        public double _GetSharpRemainTime()
        {
            return this._sharpTime_sec;
        }

        public int _GetScore()
        {
            return this._score;
        }

        public void _Enable(bool enable)
        {
            this._enable = enable;
            this._contentsContainer.SetActive(this._enable);
        }

        /// <summary>
        /// 증감점수 표시
        /// </summary>
        /// <param name="code_changedPoint">++,--</param>
        public void _SetScoreChangedPoint(string code_changedPoint, Color color)
        {
            this._scoreChangedPoint.text = code_changedPoint;
            this._scoreChangedPoint.color = color;
            // The coroutine timer clears the text one second later.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(1.0f, ()=>
            {
                _scoreChangedPoint.text = null;
            });
        }

        private void _OnTouchScoreContentsBox(ButtonHandler btnHandler)
        {
            // The reply builds one slot row for each entry whose cost type is 8 or 3, with a count
            // such as "3 / 10" taken from ItemCount and ItemMaxChangeCount. Entries of other cost
            // types are skipped.
            OutLawField.Req_OutlawField_Latest_Exchange_Point_Info(delegate(System.Collections.Generic.List<OutlawFieldPointExchangeItemInfo> ExchangeItemInfoList)
            {
                if (ExchangeItemInfoList.Count > 0)
                {
                    System.Collections.Generic.List<MessageBoxExchangeItemScroll.MessageExchangeItemSlotData> slotDataList = new System.Collections.Generic.List<MessageBoxExchangeItemScroll.MessageExchangeItemSlotData>();
                    foreach (OutlawFieldPointExchangeItemInfo item in ExchangeItemInfoList)
                    {
                        MessageBoxExchangeItemScroll.MessageExchangeItemSlotData data = new MessageBoxExchangeItemScroll.MessageExchangeItemSlotData();
                        // 코스튬
                        if (item.CostType == 8)
                        {
                            data.itemName = PParam.Instance.GetData_Item(item.ItemPParamID).Name;
                        }
                        // 코인
                        else if (item.CostType == 3)
                        {
                            data.itemName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_GOLD);
                        }
                        else
                        {
                            continue;
                        }
                        data.itemCnt = item.ItemCount.ToString() + " / " + item.ItemMaxChangeCount.ToString();
                        slotDataList.Add(data);
                    }
                    // The message box opens only when at least one entry produced a row, so an
                    // empty or fully skipped list shows nothing.
                    if (slotDataList.Count > 0)
                    {
                        MessageBoxExchangeItemScroll scrollBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxExchangeItemScroll>
                            (eMessageBox.ExchangeItemScrollList, "SndUI_Popup_01", 6, true, 980);
                        scrollBox.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_OUTLAW_POINT_EXCHANGE_RULE));
                        scrollBox.setDesc(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_OUTLAW_POINT_EXCHANGE_RULE));

                        scrollBox.Input_Datas(slotDataList);
                    }

                }
            });
        }
    }
}
