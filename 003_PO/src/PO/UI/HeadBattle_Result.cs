/*
 * Builds and runs the result screen shown when a head battle ends. Awake wires the exit and tab
 * buttons and creates three hidden result FX objects. Start registers for the escape key and
 * starts a timer that exits on its own. SetData is the public entry: it maps the clear type to a
 * sprite name, selects the result tab, registers the animation step callbacks, turns on the
 * matching FX, and fills the result and detail tabs. The exit button, the escape key and the timer
 * all lead to _onClickExit, which the _isTermination flag limits to a single run.
 */
using System;
using System.Collections.Generic;
using PO.GameMode;
using PO.UI;
using PParam3;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// 새로운 게임의 결과 UI이다.
    /// </summary>
    public class HeadBattle_Result : MonoBehaviour, IEscapeKeyListener
    {
        /// <summary>
        /// Seconds passed to SetSpeedGauzeBar and SetSpeedTeamScoreNumber when the result-text
        /// animation step ends; it can be set in the Inspector.
        /// </summary>
        [SerializeField] private int _playTimeAndGauzeBarUpSec = 5;

        /// <summary>
        /// These three sprite names serve both the main result text and the two side images on the
        /// detail tab.
        /// </summary>
        private readonly string SPRITE_NAME_WIN = "Victory_txt";
        private readonly string SPRITE_NAME_LOSE = "Defeat_txt";
        private readonly string SPRITE_NAME_DRAW = "Draw_txt";
        
        /// <summary>
        /// N0 groups thousands and drops decimals, so 12345 is shown as "12,345" under an en-US
        /// culture.
        /// </summary>
        private readonly string NUMBER_FORMAT = "{0:N0}";
        
        /// <summary>
        /// Step indices handed to the animation controller; only RESULT_TEXT_WIN, RESULT_TEXT_LOSE
        /// and SHOW_UI get end callbacks here.
        /// </summary>
        public enum ANI_STEP: int
        {
            NONE = -1,
            RESULT_TEXT_WIN = 0,
            RESULT_TEXT_LOSE = 1,
            SHOW_UI = 2,
            ACTIVE_SCORE = 3,
            SHOW_REWARD = 4,
            BUTTON = 5,
        }

        public const string GameObjectName = "UIPrefab_HeadBattleResult";

        [SerializeField] private DungeonResult_AnimationController _animationController;
        [SerializeField] private Animation _animation;
        [SerializeField] private GameObject _objExitButton;
        [SerializeField] private GameObject _objDetailTab;
        [SerializeField] private GameObject _objResultTab;
        [SerializeField] private UISprite _spriteResultText;
        [SerializeField] private GameObject _objButtonResultTab;
        [SerializeField] private GameObject _objButtonDetailTab;
        [SerializeField] private UILabel _labelResultTab;
        [SerializeField] private UILabel _labelDetailTab;
        [SerializeField] private UISprite _spriteResultTabSelected;
        [SerializeField] private UISprite _spriteDetailTabSelected;
        [SerializeField] private WigHeadBattle_Result_BasicTab _wigResultTab;
        [SerializeField] private WigHeadBattle_Result_HeroRecordTab _wigDetailTab;
        [SerializeField] private GameObject _objFullWindow;
        [SerializeField] private UIPanel _objFullWindowPanel;
        [SerializeField] private UIPanel _panelSkipAni;

        /// <summary>
        /// Created in Awake and kept inactive until _SetGameClearTypeFX turns exactly one of them
        /// on.
        /// </summary>
        private GameObject _objDrawFX;
        private GameObject _objVictoryFX;
        private GameObject _objDefeatFX;
        /// <summary>
        /// Escape-key registration handle from Start; it is released and set to null on exit.
        /// </summary>
        private EscapeListenerInfo _escapeInfo;
        /// <summary>
        /// Set on the first exit so the field change and cleanup run once, even if the button, the
        /// escape key and the timer all fire.
        /// </summary>
        private bool _isTermination = false;

        protected void Awake()
        {
            ButtonHandler.Click(_objExitButton, v => _onClickExit());
            ButtonHandler.Click(_objButtonDetailTab, e => _OnClickDetailTab());
            ButtonHandler.Click(_objButtonResultTab, e => _OnClickResultTab());
            // Each FX is created under this transform against _spriteResultText and deactivated at
            // once, so none shows before SetData picks one.
            _objDrawFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_RVR_Draw", this.transform, _spriteResultText, 0, 1);
            _objDrawFX.SetActive(false);
            _objDefeatFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_RVR_Defeat", this.transform, _spriteResultText, 0, 1);
            _objDefeatFX.SetActive(false);
            _objVictoryFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_RVR_Victory", this.transform, _spriteResultText,0,-1);
            _objVictoryFX.SetActive(false);
        }

        private void Start()
        {
            // The returned handle is kept so _onClickExit can unregister this listener.
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);

            // Auto-exit after RVR_GREATBATTLE_TIME_TERMINATION; if the player has already left,
            // _isTermination turns this call into a no-op.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(SharedConstants.RVR_GREATBATTLE_TIME_TERMINATION, 
                () => _onClickExit());
        }

        public void OnTouchEscapeKey()
        {
            _onClickExit();
        }

        /// <summary>
        /// Order matters: the result tab is made visible and the animation callbacks are registered
        /// before either page is filled.
        /// </summary>
        public void SetData(HeadBattle.ResultInfo resultInfo)
        {
            // An int outside Win/Lose/Draw gives an empty sprite name from _GetSpriteName and
            // falls through to the draw FX and draw images.
            var myGameClearType     = (PParamData_One.GameClearType)resultInfo.gameClearType;
            var myGameClearTypeName = _GetSpriteName(myGameClearType);
            // One culture object is passed down so every formatted number on the result page uses
            // the same separators.
            var culture_info        = Utility.GetCultureInfo();
            _OnClickResultTab();
            _SetAniData(myGameClearType);

            _spriteResultText.spriteName = myGameClearTypeName;
            _SetGameClearTypeFX(myGameClearType);

            _SetResultPage(resultInfo, myGameClearTypeName, culture_info);
            _SetDetailPage(resultInfo, myGameClearType);
        }

        /// <summary>
        /// Turns the player's own outcome into one image per faction. Example: a win while in
        /// FGT_PC_1 gives Victory to the first image and Defeat to the second, while a win in any
        /// other faction gives the reverse. Any result that is neither win nor lose shows Draw on
        /// both.
        /// </summary>
        private void _SetDetailPage(HeadBattle.ResultInfo resultInfo, PParamData_One.GameClearType myGameClearType)
        {
            var acupName = string.Empty;
            var barcaName = string.Empty;
            if(myGameClearType == PParamData_One.GameClearType.GCT_Win)
            {
                // The account's current faction decides which of the two images receives the
                // player's own result.
                if(Account.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_1)
                {
                    acupName = SPRITE_NAME_WIN;
                    barcaName = SPRITE_NAME_LOSE;
                }
                else
                {
                    acupName = SPRITE_NAME_LOSE;
                    barcaName = SPRITE_NAME_WIN;
                }
            }
            else if(myGameClearType == PParamData_One.GameClearType.GCT_Lose)
            {
                if(Account.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_1)
                {
                    acupName = SPRITE_NAME_LOSE;
                    barcaName = SPRITE_NAME_WIN;
                }
                else
                {
                    acupName = SPRITE_NAME_WIN;
                    barcaName = SPRITE_NAME_LOSE;
                }
            }
            else
            {
                acupName = SPRITE_NAME_DRAW;
                barcaName = SPRITE_NAME_DRAW;
            }
            _wigDetailTab.SetGameClearTypeImage(acupName, barcaName);

            // The rank list from the server is passed through unchanged.
            _wigDetailTab.SetRankList(resultInfo.ranks);
        }

        /// <summary>
        /// Fills the result tab: clear image, play time, boss info, exp with its hot-time flag,
        /// buff icons, reward items, the optional invite reward, and the score breakdown.
        /// </summary>
        private void _SetResultPage(HeadBattle.ResultInfo resultInfo, string myGameClearTypeSpriteName, System.Globalization.CultureInfo
            culture_info)
        {
            _wigResultTab.SetGameClearTypeImage(myGameClearTypeSpriteName);
            _wigResultTab.SetPlayTime(resultInfo.playTimeSec);
            _wigResultTab.SetBossInfo();
            
            #region Exp
            // The hot-time flag depends only on a positive beyond-exp reward, not on the buffs
            // checked below.
            bool isHotTime = false;
            if (resultInfo.RewardBeyondExp > 0)
                isHotTime = true;
            _wigResultTab.SetExp(string.Format(culture_info, NUMBER_FORMAT, resultInfo.RewardExp),
                                 string.Format(culture_info, NUMBER_FORMAT, resultInfo.RewardBeyondExp),
                                 isHotTime);

            // If there is no main hero, or it has no buff manager, both buff icon flags stay
            // false.
            var hero = SingletonMB<World>.Instance.getMainHero();
            PO.Buff.Manager buffManager = null;
            if (hero != null)
                buffManager = hero.get().getBuffManager();
            
            bool isHotTimeExp = false;
            bool isHotTimeBeyondExp = false;
            if (buffManager != null)
            {
                isHotTimeExp = buffManager.HasBuff(PParamData_One._ID_Buff.BUFF_HotTime_ExpBoost);
                isHotTimeBeyondExp = buffManager.HasBuff(PParamData_One._ID_Buff.BUFF_HotTime_BeyondExpBoost);
            }
            _wigResultTab.SetBuffIconState(isHotTimeExp, isHotTimeBeyondExp);
            #endregion
            

            _wigResultTab.SetRewardItem(_GetRewardItems(resultInfo));

            // The invite reward is set only when the recruit-invite flag is set.
            if (resultInfo.isRecruitInvited)
                _wigResultTab.SetInviteReward();

            // Each score is a count times its per-action constant; for example, 3 kills with a
            // kill constant of 10 give 30.
            int killScore           = resultInfo.myPoint.PlayerKill * SharedConstants.RVR_GREATBATTLE_TALION_KILL_POINT;
            int assistScore         = resultInfo.myPoint.PlayerAssist * SharedConstants.RVR_GREATBATTLE_TALION_ASSIST_POINT;
            int eliteKillScore      = resultInfo.myPoint.NpcKill * SharedConstants.RVR_GREATBATTLE_ELITE_KILL_POINT;
            int eliteAssistScore    = resultInfo.myPoint.NpcAssist * SharedConstants.RVR_GREATBATTLE_ELITE_ASSIST_POINT;

            // Boss damage is scaled by DIVIDE_VALUE and floored, so a product of 12.7 is shown as
            // 12 rather than being rounded to 13 by N0.
            float bossScore = resultInfo.myPoint.BossDamage * Constants.DIVIDE_VALUE;
            bossScore = Mathf.Floor(bossScore);

            // The sum of the five component scores is computed as a float and shown as the total
            // in the same format.
            float totalDamage = killScore + assistScore + eliteKillScore + eliteAssistScore + bossScore;

            _wigResultTab.SetScore(string.Format(culture_info, NUMBER_FORMAT, killScore),
                                   string.Format(culture_info, NUMBER_FORMAT, assistScore),
                                   string.Format(culture_info, NUMBER_FORMAT, eliteKillScore),
                                   string.Format(culture_info, NUMBER_FORMAT, eliteAssistScore),
                                   string.Format(culture_info, NUMBER_FORMAT, bossScore),
                                   string.Format(culture_info, NUMBER_FORMAT, totalDamage));
        }

        /// <summary>
        /// Appends each boss's remaining HP as a percentage to the caller's list; for example, hp
        /// 2500 of max 10000 gives 25. Max HP is taken from the game mode by position i, so the
        /// bossHPs order must match the mode's boss order. If the current mode is not HeadBattle,
        /// it logs and leaves the list untouched. Because the division is in float, a max HP of 0
        /// gives a non-finite rate.
        /// </summary>
        private void _GetBossHP(HeadBattle.ResultInfo resultInfo, List<float> bossHPRateList)
        {
            var HeadBattle = SingletonMB<World>.Instance.getGameMode<HeadBattle>();
            if (HeadBattle == null)
            {
                Logger.error("Logic_HeadBattle::Received_GreatBattle_Board, 현재 게임모드가 대전투가 아니다! ");
                return;
            }

            for (int i = 0; i < resultInfo.bossHPs.Count; ++i)
            {
                var id              = resultInfo.bossHPs[i].First;
                var hp              = resultInfo.bossHPs[i].Second;
                var maxHP           = HeadBattle.GetBossHP(i).MaxHP;
                var currentHPRate   = (float)(((float)hp / (float)maxHP) * 100.0f);
                
                bossHPRateList.Add(currentHPRate);
            }
        }

        /// <summary>
        /// Order of the result: the base rewards, then the MVP reward if its Param is nonzero, then
        /// the MVP coin as a crystal entry. For example, two base rewards plus mvpRewardCoin 50
        /// give three entries, the last with Type CostByValue, Param Crystal and Amount 50.
        /// </summary>
        private List<Shared.CostSet> _GetRewardItems(HeadBattle.ResultInfo resultInfo)
        {
            var result = new List<Shared.CostSet>();
            // The items are copied into a new list so the appends below do not change
            // resultInfo.Rewards.
            result.AddRange(resultInfo.Rewards);

            if (resultInfo.mvpReward.Param != 0)
                result.Add(resultInfo.mvpReward);

            if (resultInfo.mvpRewardCoin != 0)
            {
                var costByValue = new Shared.CostSet();
                costByValue.Type = (int)PParamData_One.RewardType.CostByValue;
                costByValue.Param = (int)PParamData_One.MoneyType.Crystal;
                costByValue.Amount = resultInfo.mvpRewardCoin;

                result.Add(costByValue);
            }

            return result;
        }

        /// <summary>
        /// Exactly one FX is activated; any type other than win or lose gets the draw FX.
        /// </summary>
        private void _SetGameClearTypeFX(PParamData_One.GameClearType myGameClearType)
        {
            if (myGameClearType == PParamData_One.GameClearType.GCT_Win)
                _objVictoryFX.gameObject.SetActive(true);
            else if (myGameClearType == PParamData_One.GameClearType.GCT_Lose)
                _objDefeatFX.gameObject.SetActive(true);
            else
                _objDrawFX.gameObject.SetActive(true);
        }

        /// <summary>
        /// Shared by the exit button, the escape key and the termination timer.
        /// </summary>
        private void _onClickExit()
        {
            if (_isTermination == false)
            {
                _isTermination = true;
                
                if(SingletonMB<World>.Instance != null)
                {
                    // Prepares the move back to the last recorded field map; if World is gone,
                    // this step is only logged, but the cleanup below still runs.
                    Logic.Map.prepareChangeField(SingletonMB<World>.Instance.LastestFieldMapInfo, null);
                }
                else
                {
                    Logger.error("World.Instance가 null 이다!!!");
                }

                // Each cleanup step is null-checked on its own, so a missing widget or handle does
                // not stop the others.
                if (_wigResultTab != null)
                    _wigResultTab.Leave();

                if (_escapeInfo != null)
                {
                    _escapeInfo.Release();
                    // Setting the handle to null keeps a later path from releasing the same handle
                    // twice.
                    _escapeInfo = null;
                }
            }
        }

        /// <summary>
        /// This is the mirror of _OnClickResultTab: the shown tab gets a white label (FFFFFF) and
        /// its selected sprite, and the other tab gets gray (787878) with its sprite off.
        /// </summary>
        private void _OnClickDetailTab()
        {
            _objDetailTab.SetActive(true);
            _objResultTab.SetActive(false);
            _labelResultTab.color = Utility.hexToColor("787878");
            _labelDetailTab.color = Utility.hexToColor("FFFFFF");

            _spriteDetailTabSelected.enabled = true;
            _spriteResultTabSelected.enabled = false;
        }

        private void _OnClickResultTab()
        {
            _objDetailTab.SetActive(false);
            _objResultTab.SetActive(true);
            _labelResultTab.color = Utility.hexToColor("FFFFFF");
            _labelDetailTab.color = Utility.hexToColor("787878");

            _spriteDetailTabSelected.enabled = false;
            _spriteResultTabSelected.enabled = true;
        }

        private void OnDestroy()
        {
        }

        /// <summary>
        /// Does nothing when no Animation is assigned, so in that case the full window is not
        /// hidden and no step callbacks are registered.
        /// </summary>
        private void _SetAniData(PParamData_One.GameClearType resultType)
        {
            if (_animation == null)
            {
                return;
            }
            
            // The full window stays hidden until a result-text step callback reveals it.
            _objFullWindow.SetActive(false);
            _animationController.InitAniData(_animation);

            // 패배시 단계 스킵
            if (resultType != PParamData_One.GameClearType.GCT_Win)
            {
                // For any non-win result, one step is skipped right away, before any callback
                // runs.
                _animationController.SkipAni(1);
            }
            
            // PanelDepth   
            var thisPanelDepth = GetComponent<UIPanel>().depth;

            // Both result-text callbacks are always registered, but each returns unless the result
            // type matches, so only one of them reveals the window. The win version also advances
            // to the next step and skips one more.
            _animationController.AddAniStepEndCallback((int)ANI_STEP.RESULT_TEXT_WIN, () =>
            {
                // 승리시
                if (resultType != PParamData_One.GameClearType.GCT_Win)
                {
                    return;
                }
                
                _spriteResultText.gameObject.SetActive(false);
                _panelSkipAni.depth = thisPanelDepth;
                _objFullWindow.SetActive(true);

                _wigResultTab.SetCompletePlayTime();        // 시간 초기화 
                _wigResultTab.IncreasePlayTime();           // 시간 가속증가
                _wigResultTab.IncreaseGauzeBar();           // 게이지바 가속증가
                _wigResultTab.SetSpeedGauzeBar(_playTimeAndGauzeBarUpSec);
                _wigResultTab.IncreaseTeamScoreNumber();    // 팀 점수 가속증가
                _wigResultTab.SetSpeedTeamScoreNumber(_playTimeAndGauzeBarUpSec);

                _animationController.NextAniStep();

                // 연출 스킵
                _animationController.SkipAni(1);
            });

            // This is the non-win reveal (lose or draw); it is the same as the win callback except
            // that it does not advance or skip any steps.
            _animationController.AddAniStepEndCallback((int)ANI_STEP.RESULT_TEXT_LOSE, () =>
            {
                // 승리시
                if (resultType == PParamData_One.GameClearType.GCT_Win)
                {
                    return;
                }
                
                _spriteResultText.gameObject.SetActive(false);
                _panelSkipAni.depth = thisPanelDepth;
                _objFullWindow.SetActive(true);

                _wigResultTab.SetCompletePlayTime();        // 시간 초기화 
                _wigResultTab.IncreasePlayTime();           // 시간 가속증가
                _wigResultTab.IncreaseGauzeBar();           // 게이지바 가속증가
                _wigResultTab.SetSpeedGauzeBar(_playTimeAndGauzeBarUpSec);
                _wigResultTab.IncreaseTeamScoreNumber();    // 팀 점수 가속증가
                _wigResultTab.SetSpeedTeamScoreNumber(_playTimeAndGauzeBarUpSec);
            });
            
            // After SHOW_UI, only a draw needs its image repositioned.
            _animationController.AddAniStepEndCallback((int)ANI_STEP.SHOW_UI, () =>
            {
                // 드로우시
                if (resultType != PParamData_One.GameClearType.GCT_Draw)
                {
                    return;
                }
                
                _wigResultTab.SetPositionDrawImage();
            });
        }

        /// <summary>
        /// An unknown type is logged and yields an empty string, which SetData still assigns to the
        /// result sprite.
        /// </summary>
        private string _GetSpriteName(PParamData_One.GameClearType clearType)
        {
            if (clearType == PParamData_One.GameClearType.GCT_Win)
            {
                return SPRITE_NAME_WIN;
            }
            else if (clearType == PParamData_One.GameClearType.GCT_Lose)
            {
                return SPRITE_NAME_LOSE;
            }
            else if (clearType == PParamData_One.GameClearType.GCT_Draw)
            {
                return SPRITE_NAME_DRAW;
            }
            else
            {
                Logger.error("Head Battle 알수없는 승리타입, {0}", clearType);
                return String.Empty;
            }
        }
    }
}
