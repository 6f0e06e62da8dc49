/*
 * Shows the death match result screen. SetResult picks the win, lose or draw sprite and fills the
 * streak, rank-score and medal counters. It then chains animation-step callbacks that reveal the
 * right-hand panel and start each counter in turn. SetGainGamePint must run before SetResult,
 * because SetResult reads the stored medal count when it fills that counter. SetTimer starts a
 * countdown that update draws in whole seconds. Leaving by the Exit button or the escape key
 * destroys this UI, stops auto-play, changes to the last field map and releases the escape
 * listener that Start registered.
 */
using PO;
using PO.UI;
using static PParam;
using System;
using UnityEngine;
using PParam3;

namespace PO.UI
{
    //! 데스매치 리절트 UI
    //! - 상태 : Invisible
    public class DeathMatchResult : ManagedMonoBehaviour, IEscapeKeyListener
    {
        /// <summary>
        /// Name passed to DestroyUI on exit, so it has to match the name this UI carries on the TOP
        /// layer.
        /// </summary>
        public const string GameObjectName = "UIPrefab_DeathMatchResult";

        [SerializeField]
        private UISprite _win = null;
        [SerializeField]
        private UISprite _spriteAniResult = null;
        [SerializeField]
        private UILabel _rank = null;
        
        //! 해당 시간 초 이후 자동으로 닫힙니다. (UI 오른쪽에 - 표시해줍니다.)
        [SerializeField]
        private UILabel _remainTime = null;
        
        [SerializeField]
        private Animation _animation = null;
        [SerializeField]
        private DungeonResult_AnimationController _animationController = null;
        [SerializeField]
        private GameObject _objRightForAnimation = null;
        [SerializeField]
        private AutoIncreaseNumber _labelWinningState = null;
        [SerializeField]
        private AutoIncreaseNumber _labelRankScore = null;
        [SerializeField]
        private AutoIncreaseNumber _labelGetMedal = null;
        [SerializeField]
        private GameObject _objMedalIcon = null;
        [SerializeField]
        private UITexture _textureMedalIcon = null;
        /// <summary>
        /// These values are handed to the animation controller as plain ints, so the order from
        /// VICTORY = 0 upward has to match the steps the controller reads from the Animation.
        /// </summary>
        public enum ANI_STEP
        {
            NONE = -1,
            VICTORY,
            FAIL,
            SHOW_UI_AND_RESULT_TEXT,
            GAIN_RANK,
            GAIN_RANK_SCORE,
            GAIN_MEDAL,
            GOTO_WORLD_LATER_AND_BUTTONS,
            MAX
        }
        /// <summary>
        /// Callback given to SetResult. It runs once when the victory or fail step ends and is then
        /// cleared, so a second step end cannot fire it again.
        /// </summary>
        private Action _callBackResultTextAniDone = null;
        /// <summary>
        /// Horizontal gap between the medal label and its icon, minus the estimated text width;
        /// computed once in Awake.
        /// </summary>
        private float _medalLabelAndIconDiff = 0f;
        private ButtonHandler _returnTownBtnhandler = null;

        /// <summary>
        /// Whole-second value of the countdown when SetTimer ran; update redraws the label when the
        /// truncated remaining time differs from it.
        /// </summary>
        private int _preRemainTimeToInt = 0;
        /// <summary>
        /// Auto-close countdown in seconds; 0 means no countdown, and the label is hidden.
        /// </summary>
        private float _remain_time = 0.0f;
        /// <summary>
        /// Medal count fed to the medal counter by SetResult; 0 unless SetGainGamePint ran first.
        /// </summary>
        private int _gainGamePoint = 0;
        private EscapeListenerInfo _escapeInfo = null;

        public DeathMatchResult() : base(UpdateType.Update)
        {
        }


        private void Awake()
        {
            // After leaving, the Exit button is re-enabled with its normal colour.
            _returnTownBtnhandler = ButtonHandler.Click(gameObject, "Exit", (ButtonHandler e) =>
            {
                _onClickExit(e);

                _returnTownBtnhandler.IsEnabledWithColor = true;
            });
            
            // 메달받은수 텍스트와 아이콘의 간격을 잡기위해 labelrect를 구한다. X사이즈는 한글자당 폰트사이즈의 0.4배만큼
            UILabel tmpMedalLabel = _labelGetMedal.gameObject.GetComponent<UILabel>();
            // Estimated text width is font size × 0.4 per character, e.g. size 20 with text "100"
            // gives 20 × 0.4 × 3 = 24.
            float tmpFontWidthSize = tmpMedalLabel.fontSize * 0.4f * tmpMedalLabel.text.Length;
            // With the label at x 60, the icon at x 10 and a width of 24, the gap is (60 − 10) −
            // 24 = 26.
            _medalLabelAndIconDiff = (tmpMedalLabel.gameObject.transform.localPosition.x - _objMedalIcon.gameObject.transform.localPosition.x) - tmpFontWidthSize;
            _SetCurrencyTexture();
        }

        private void _SetCurrencyTexture()
        {
            // The medal icon is the AllianceCoin entry's icon from the cost-type table.
            PParamData_One.Data_CostTypeInfo tmpCost = CurrencyContainer.GetCostTypeInfo(CurrencyType.AllianceCoin);
            Texture2D tmpTexture = ResourceManager.Instance.GetIcon(tmpCost.Icon); ;
            _textureMedalIcon.mainTexture = tmpTexture;
        }

        /// <summary>
        /// Without an Animation, all three counters start at once and no step callbacks are
        /// registered. Otherwise each step's end triggers the next part of the reveal.
        /// </summary>
        private void _InitAniData(bool isClear)
        {
            if (_animation == null)
            {
                _labelWinningState.Increase();
                _labelGetMedal.Increase();
                _labelRankScore.Increase();
                return;
            }
            
           
            // The controller must be initialised before the SkipAni call and the callback
            // registrations below.
            _animationController.InitAniData(_animation);

            // On a non-clear result one step (VICTORY) is skipped, so the FAIL step plays.
            if (!isClear)
            {
                // 탈락시에는 패배애니 스킵해줌
                _animationController.SkipAni((int)ANI_STEP.FAIL);
            }

            // The large result sprite shows first, and the right panel stays hidden until the
            // victory or fail step ends.
            _spriteAniResult.enabled = true;
            _objRightForAnimation.SetActive(false);

            SoundHelper.startSound("SndUI_Result_List_01_panel");

            // 승리 or 패배 결과를 보여준 이후에 보이게 될 UI
            _animationController.AddAniStepEndCallback((int)ANI_STEP.VICTORY, () =>
            {
                // 승리한 경우만 가능
                if (!isClear)
                {
                    return;
                }

                _objRightForAnimation.SetActive(true);
                _spriteAniResult.enabled = false;
                
                if (null != _callBackResultTextAniDone)
                {
                    _callBackResultTextAniDone();
                    _callBackResultTextAniDone = null;
                }
                
                _animationController.NextAniStep();
                _animationController.SkipAni((int)ANI_STEP.FAIL);
            });

            // 승리 or 패배 결과를 보여준 이후에 보이게 될 UI
            _animationController.AddAniStepEndCallback((int)ANI_STEP.FAIL, () =>
            {
                // 패배면 가능
                if (isClear)
                {
                    return;
                }

                _objRightForAnimation.SetActive(true);
                _spriteAniResult.enabled = false;

                if (null != _callBackResultTextAniDone)
                {
                    _callBackResultTextAniDone();
                    _callBackResultTextAniDone = null;
                }
            });

            // 우측에 '승리 d회' UI 보여지고 숫자 증가, 조건:  승리이면서 연승이 1이상 승리시만
            _animationController.AddAniStepEndCallback((int)ANI_STEP.SHOW_UI_AND_RESULT_TEXT, () =>
            {
                // Each later step end starts one counter and plays its sound: the streak here, the
                // rank score after GAIN_RANK, and the medals after GAIN_RANK_SCORE.
                _labelWinningState.Increase();
                SoundHelper.startSound("SndUI_Result_List_01_item");
            });

            // 랭킹 UI
            _animationController.AddAniStepEndCallback((int)ANI_STEP.GAIN_RANK, () =>
            {
                SoundHelper.startSound("SndUI_Result_List_01_gol");
                _labelRankScore.Increase();
            });

            // 현재 랭킹 점수 증가
            _animationController.AddAniStepEndCallback((int)ANI_STEP.GAIN_RANK_SCORE, () =>
            {
                SoundHelper.startSound("SndUI_Result_List_01_exp");
                _labelGetMedal.Increase();
            });

            // 2초 이후 월드로 돌아감. 버튼들 잠시뒤에 (0.5초?) 활성화
            _animationController.AddAniStepEndCallback((int)ANI_STEP.GOTO_WORLD_LATER_AND_BUTTONS, () =>
            {
                SoundHelper.startSound("SndUI_Result_List_01_woosh");
            });
        }

        protected override void Start()
        {
            base.Start();

            Manager.RecalculatePanelDepth(gameObject);

            UIResolutionSupport.SetResolutionModify(gameObject);

            _escapeInfo = World.Instance.EscapeManager.AddListner(this);
        }

        public override void update(float elapsed_time)
        {
            if (_remain_time > 0.0f)
            {
                _remain_time -= elapsed_time;
                // Truncation toward zero, so 4.7 s left shows as 4, and anything under 1 s shows
                // as 0 and hides the label.
                int remain = (int)_remain_time;

                // Clamped so that a large frame time cannot leave a negative value; the else
                // branch then keeps the label hidden.
                if (_remain_time <= 0.0f)
                {
                    _remain_time = 0.0f;
                }

                if (_preRemainTimeToInt != remain)
                {
                    string remainTimeSecond = StringTable.GetString(PParamData_One._ID_TextTable.T_DEATHMATCH_RESULT_AUTO_CLOSE_TIME);
                    _remainTime.text = string.Format(remainTimeSecond, remain);
                    _remainTime.enabled = true;

                    if (remain == 0)
                    {
                        _remainTime.enabled = false;
                    }
                }
            }
            else
            {
                _remainTime.enabled = false;
            }
        }

        public void SetGainGamePint(int gamePoint)
        {
            _gainGamePoint = gamePoint;
        }

        /// <summary>
        /// Starts or restarts the countdown and records its whole-second start value for update.
        /// </summary>
        public void SetTimer(float remain_time)
        {
            _remain_time = remain_time;
            _preRemainTimeToInt = (int)_remain_time;
        }

        /// <summary>
        /// Fills every part of the result screen and builds the animation chain; call
        /// SetGainGamePint first.
        /// </summary>
        public void SetResult(Shared.DeathMatchResult deathMatchResult, Action firstAniStepDonCallback = null)
        {
            _callBackResultTextAniDone = firstAniStepDonCallback;

            // 승리(윈텍스트) or 패배(펄트텍스트) 출력
            string winSpriteName = string.Empty;
            // ClearType is cast to the table enum. Any value other than win, lose or draw is
            // logged, and both sprites get an empty name.
            PParamData_One.GameClearType gameClear = (PParamData_One.GameClearType)deathMatchResult.ClearType;
            if (PParamData_One.GameClearType.GCT_Win == gameClear)
                winSpriteName = "Victory_txt";
            else if (PParamData_One.GameClearType.GCT_Lose == gameClear)
                winSpriteName = "Defeat_txt";
            else if (PParamData_One.GameClearType.GCT_Draw == gameClear)
                winSpriteName = "Draw_txt";
            else
            {
                Logger.error("데스매치 결과 - 클리어 타입이 {0}로 날라왔다", gameClear);
            }

            _spriteAniResult.spriteName = winSpriteName;
            _win.spriteName = winSpriteName;
            _win.MakePixelPerfect();

            
            // 우측 - 승리: {연승}회. 조건이 되면 보여짐..
            int winningStreakCount = deathMatchResult.Winningstreak;
            _labelWinningState.SetData(winningStreakCount, 0.5f);
            // The streak label shows only for a streak of at least 2: a win with Winningstreak 3
            // gives 3 − 1 = 2 > 0 and uses the success format. A streak of 1, or a draw, falls to
            // the else branch.
            if ((PParamData_One.GameClearType.GCT_Win == gameClear) && ((winningStreakCount - 1) > 0))
            {
                _labelWinningState.enabled = true;
                _labelWinningState.SetCustomFormat(
                    StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DM_WINNINGSTREAK_SUCCESS)
                );
            }
            else if ((PParamData_One.GameClearType.GCT_Lose == gameClear) && ((winningStreakCount - 1) > 0))
            {
                _labelWinningState.enabled = true;
                _labelWinningState.SetCustomFormat(
                    StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DM_WINNINGSTREAK_FAIL)
                );
            }
            else
            {
                // For the hidden case the label text is still set to the none string, so stale
                // streak text does not remain.
                _labelWinningState.enabled = false;
                UILabel tmpWinningStateLabel = _labelWinningState.GetComponent<UILabel>();
                if (null != tmpWinningStateLabel)
                {
                    tmpWinningStateLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DM_WINNINGSTREAK_NONE);
                }
            }

            // 랭킹 점수
            RankContainer rankInfo = Singleton<Account>.Instance.RankContainer;
            rankInfo.GetMyDeathMatchRecordData();

            int tRankScore = deathMatchResult.ClearPoint;
            string sign = string.Empty;
            // The counter gets the absolute value, so the sign is kept in the format. ClearPoint
            // −15 gives format "-{0}" with value 15, and 0 counts as "+".
            if (tRankScore < 0)
            {
                sign = "-";
            }
            else
            {
                sign = "+";
            }
            // "{0}" is passed as an argument, so the placeholder survives formatting and the
            // counter can fill it later, e.g. "+{0}".
            _labelRankScore.SetCustomFormat(string.Format("{0}{1}", sign, "{0}"));
            _labelRankScore.SetData(Math.Abs(tRankScore), 0.5f);

            // 획득 메달 수
            _labelGetMedal.SetData(_gainGamePoint, 0.5f);

            // The animation is built with isClear = (ClearType == GCT_Win). Lose and draw are
            // both treated as not cleared.
            _InitAniData((PParamData_One.GameClearType.GCT_Win == gameClear));
        }

        /// <summary>
        /// The escape key leaves exactly as the Exit button does.
        /// </summary>
        public void OnTouchEscapeKey()
        {
            _onClickExit(_returnTownBtnhandler);

            _returnTownBtnhandler.IsEnabledWithColor = true;
        }

        /// <summary>
        /// Destroys the UI first, then stops auto-play and changes the field.
        /// </summary>
        private void _onClickExit(ButtonHandler btnhandler)
        {
            WorldMainUI worldMainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
            worldMainUI.DestroyUI<DeathMatchResult>(Manager.Layer.TOP, GameObjectName);

            World.Instance.AutoPlayManager.StopAll(false);
            Logic.Map.prepareChangeField(World.Instance.LastestFieldMapInfo);

            // The listener is released once and the field is cleared, so a second exit does not
            // release it again.
            if (null != _escapeInfo)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }
        }
    }
}
