/*
 * Builds and runs the result screen shown when a single-player dungeon ends. SetResultInfo
 * receives a DungeonResult.Data and picks one of two reward layouts, depending on whether
 * beyond-level experience was gained. It then fills the name, play time, rank, reward grid, ticket
 * counter and buttons, and registers step-end callbacks on an animation controller; those
 * callbacks start the counting labels and the experience bar in sequence. Each time the bar
 * finishes, _progressRunDone applies one level-up, places the level-up popup over the hero and
 * reruns the bar with the leftover experience. Button taps, a 30-second auto-exit timer and an
 * optional auto-repeat countdown read from PlayerPrefs all lead to next floor, regame or exit, and
 * the shared _packetlock flag lets only one of them act. SetResultInfo reads _currInfinityTower,
 * which Awake sets, so it relies on Awake having already run.
 */
namespace PO.UI
{
    using PO;
    using PO.GameMode;
    using PParam3;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using UnityEngine;

    /// <summary>
    /// The fields _resultData, _escapeInfo and _excessExpForProgress are used here without being
    /// declared in this class, so they are inherited from DungeonResult and shared with it.
    /// </summary>
    public class DungeonResult_Single : DungeonResult
    {
        /// <summary>
        /// Hidden while the result intro animation plays, and shown again by whichever clear or
        /// fail step-end callback runs.
        /// </summary>
        [SerializeField]
        private GameObject _objRightForAnimation;
        [SerializeField]
        private GameObject _btnRegame = null;
        [SerializeField]
        private GameObject _btnExit = null;
        [SerializeField]
        private GameObject _btnNextFloor = null;

        [SerializeField]
        private UITexture _textureCurrencyIcon = null;
        [SerializeField]
        private UILabel _labelCurrency = null;
        [SerializeField]
        private UILabel _labelDungeonName;
        [SerializeField]
        private ItemSlot[] itemList;
        [SerializeField]
        private GameObject _objGroupRank = null;
        [SerializeField]
        private UISprite _spriteRank = null;
        [SerializeField]
        private UISprite _spriteNewRecord = null;
        [SerializeField]
        private UISprite _spriteTimeOver = null;

        // SEt 1
        [SerializeField]
        private AutoIncreaseNumber _labelPlayTime;
        /// <summary>
        /// _resultGroup1 and _resultGroup2 are alternative reward layouts. SetResultInfo activates
        /// exactly one of them, and most later code branches on which one is active in the
        /// hierarchy. Group 2 adds a beyond-level experience counter and its buff and rate markers.
        /// </summary>
        [SerializeField]
        private GameObject _resultGroup1;
        [SerializeField]
        private GameObject _resultGroup2;
        [SerializeField]
        private AutoIncreaseNumber _labelGetGold_Group1 = null;
        [SerializeField]
        private AutoIncreaseNumber _labelGetExp_Group1 = null;
        [SerializeField]
        private AutoIncreaseNumber _labelGetTowerPoint_Group1 = null;
        [SerializeField]
        private UITexture _textureGold_Group1 = null;
        [SerializeField]
        private GameObject _objGroupTowerPoint_Group1;
        [SerializeField]
        private UISprite _spriteIsHotTimeGoldBuff_Group1;
        [SerializeField]
        private UISprite _spriteIsHotTimeExpBuff_Group1;
        [SerializeField]
        private UILabel _labelGoldRate_Group1 = null;
        [SerializeField]
        private UILabel _labelExpRate_Group1 = null;
        [SerializeField]
        private UILabel _labelPointRate_Group1 = null;

        // Set2
        [SerializeField]
        private AutoIncreaseNumber _labelGetGold_Group2;
        [SerializeField]
        private AutoIncreaseNumber _labelGetExp_Group2 = null;
        [SerializeField]
        private AutoIncreaseNumber _labelGetBeyondExp_Group2 = null;
        [SerializeField]
        private AutoIncreaseNumber _labelGetTowerPoint_Group2 = null;
        [SerializeField]
        private UITexture _textureGold_Group2 = null;
        [SerializeField]
        private GameObject _objGroupTowerPoint_Group2;
        [SerializeField]
        private UISprite _spriteIsHotTimeGoldBuff_Group2;
        [SerializeField]
        private UISprite _spriteIsHotTimeExpBuff_Group2;
        [SerializeField]
        private UISprite _spriteIsHotTimeBeyondExpBuff_Group2;
        [SerializeField]
        private UILabel _labelGoldRate_Group2 = null;
        [SerializeField]
        private UILabel _labelExpRate_Group2 = null;
        [SerializeField]
        private UILabel _labelOverExpRate_Group2 = null;
        [SerializeField]
        private UILabel _labelPointRate_Group2 = null;

        //item Label
        [SerializeField]
        private UILabel _labelItemRate = null;

        /// <summary>
        /// The experience bar whose UIProgressBarRunner component drives the level-up chain through
        /// _progressRunDone.
        /// </summary>
        [SerializeField]
        private UIProgressBar _progressExp;

        [SerializeField]
        private Animation _animation = null;
        [SerializeField]
        private UITexture _textureResultText = null;
        [SerializeField]
        private UISprite _spriteIsHotTime;
        /// <summary>
        /// Invoked at most once, when the clear or fail intro step ends, and nulled right after so
        /// a repeated step end cannot run it twice.
        /// </summary>
        private System.Action _clearOrFailAniEndCallback = null;
        /// <summary>
        /// _levelupFXCallback and _awakenLevelupFXCallback receive the new normal or awakening
        /// level each time _progressRunDone applies a level-up.
        /// </summary>
        private System.Action<int> _levelupFXCallback = null;
        private System.Action<int> _awakenLevelupFXCallback = null;

        [SerializeField]
        private UIReuseGrid _uiReuseGrid = null;
        [SerializeField]
        private UIReuseScrollView _uiReuseScrollView = null;
        [SerializeField]
        private UIPanel _panel;
        [SerializeField]
        private LevelupContainer _levelUpContainer;
        [SerializeField]
        private UIPanel _panelSkipAni;
        [SerializeField]
        private UILabel _labelAutoRepeat;
        /// <summary>
        /// True when the finished dungeon has a next dungeon. For the challenge tower it is further
        /// limited by the configured top floor, and _OnActiveButtons and _autoBtnProc read it.
        /// </summary>
        private bool _existNext;
        [SerializeField]
        private DungeonResult_AnimationController _animationController;

        [SerializeField]
        private GameObject _nextBtnRoot;
        [SerializeField]
        private GameObject _nextBtn;
        [SerializeField]
        private GameObject _nextBtnIcon;
        [SerializeField]
        private GameObject _restartBtnRoot;
        [SerializeField]
        private GameObject _restartBtn;
        [SerializeField]
        private GameObject _restartBtnIcon;
        [SerializeField]
        private UIGrid _autoBtnGrid = null;
        [SerializeField]
        private GameObject _autoBtnRoot;

        [Space(16)]
        [SerializeField] private GameObject _objPlayTimeRoot = null;
        [SerializeField] private GameObject _objSuccessAndFailRoot = null;


        /// <summary>
        /// Name under which the UI manager holds this screen; _OnExit passes it to DestroyUI to
        /// remove the screen.
        /// </summary>
        public const string GameObjectName = "UIPrefab_DungeonResult_Single";

        /// <summary>
        /// Current challenge-tower auto mode. It is loaded from PlayerPrefs in _OnActiveButtons,
        /// toggled by the next and restart buttons, and written back to the same key.
        /// </summary>
        private ChallengeTowerAuto _autoBtnType = ChallengeTowerAuto.None;

        private PParamData_One.DungeonType _currentDungeonType = PParamData_One.DungeonType.Story;

        /// <summary>
        /// Seconds the screen stays up with no input. SetResultInfo and the auto-mode buttons reset
        /// the countdown to this value, and Update calls _OnExit when it reaches zero.
        /// </summary>
        private const float AUTO_EXIT_TIME = 30f;
        private float _auto_exit_timer = 0f;

        /// <summary>
        /// Effect objects are created lazily by _InitUIFX and reused across calls. Each is switched
        /// off and on again to restart its effect.
        /// </summary>
        private GameObject _objDungeonClearTextFX;
        private GameObject _objDungeonFailTextFX;
        private GameObject _objRankSFX;
        private GameObject _objRankNormalFX;
        private GameObject _objRnakFFX;
        private GameObject _objLevelUpBarFX;

        /// <summary>
        /// Grid cells with an Index below this value are reward currencies taken from
        /// GainRewardList. Cells at or above it are items taken from GainItemList at Index minus
        /// this value. Example: with 2 rewards and 3 items, cells 0 and 1 are currencies and cells
        /// 2 to 4 map to items 0 to 2.
        /// </summary>
        private int _firstStartItemListIndex = 0;
        /// <summary>
        /// Set by the first of next floor, regame or exit to act, so later taps, the auto-repeat
        /// countdown and the auto-exit timer do nothing.
        /// </summary>
        private bool _packetlock = false;
        private bool _currInfinityTower = false;

        /// <summary>
        /// Becomes true after the first ReqDungeonClearInfo response, so later regame attempts call
        /// the entry callback directly without another request.
        /// </summary>
        private bool _isResponseDungeonInfo = false;
        /// <summary>
        /// Value of Time.realtimeSinceStartup at which Update fires the automatic next floor or
        /// regame. Zero means no countdown has been scheduled.
        /// </summary>
        private float _autoRepeatStartTime = 0f;
        private float _autoRepeatPreRemainTime = 0f;
        /// <summary>
        /// _isEnableRegame and _isEnableNextGame cache the entry checks from _OnActiveButtons.
        /// _isEnableNextDungeon decides whether the auto action goes to the next floor (true) or
        /// replays the dungeon (false).
        /// </summary>
        private bool _isEnableRegame = false;
        private bool _isEnableNextDungeon = false;
        private bool _isEnableNextGame = false;

        /// <summary>
        /// Binds the three buttons, hides regame until _OnActiveButtons decides, sets the gold
        /// icons and caches whether the current content is the infinity tower.
        /// </summary>
        private void Awake()
        {
            ButtonHandler.Click(_btnRegame, e =>
            {
                _OnRegame();
            });
            ButtonHandler.Click(_btnExit, e =>
            {
                _OnExit();
            });
            ButtonHandler.Click(_btnNextFloor, e =>
            {
                _OnTouchNextTowerFloor();
            });
            // Regame starts hidden; _OnActiveButtons later turns it on only when entry, dungeon
            // type and revive settings all allow it.
            _btnRegame.SetActive(false);
            _SetCurrencyTexture();

            // Asks the main UI's window manager to close windows, passing WinID.PowerSave, so the
            // result screen is not covered when it opens.
            WindowManager win = World.Instance.getMainUI().GetWindowManager();
            if (win != null)
            {
                win.CloseWindowAll(WinID.PowerSave);
            }

            // The auto-repeat label stays hidden until _autoBtnProc or an auto-mode button
            // schedules a countdown. Update treats an inactive label as "no countdown".
            if (_labelAutoRepeat != null)
            {
                _labelAutoRepeat.gameObject.SetActive(false);
            }

            _InitNewRecord();

            // Read later by _SetCommonResultInfo to show the success or fail text instead of play
            // time, and by _autoBtnProc to turn auto buttons off.
            _currInfinityTower = World.Instance.CurrentInifinityTower();
        }


        /// <summary>
        /// The sprite name is replaced only when the lookup returns a string; on null the sprite
        /// keeps the name set on the prefab.
        /// </summary>
        private void _InitNewRecord()
        {
            string newRecord = Utility.GetResourceLocalizationString(757526);
            if (newRecord != null)
            {
                _spriteNewRecord.spriteName = newRecord;
            }
        }

        /// <summary>
        /// Both groups get the same gold icon because either group may be the one SetResultInfo
        /// activates.
        /// </summary>
        private void _SetCurrencyTexture()
        {
            PParamData_One.Data_CostTypeInfo goldInfo = CurrencyContainer.GetCostTypeInfo(CurrencyType.Gold);
            Texture2D goldTexture = SingletonMB<ResourceManager>.Instance.GetIcon(goldInfo.Icon);

            _textureGold_Group1.mainTexture = goldTexture;
            _textureGold_Group2.mainTexture = goldTexture;
        }

        /// <summary>
        /// Each effect is created only when its field is still null, so calling SetResultInfo again
        /// reuses the existing objects. The clear and fail text effects attach to the result text
        /// texture, the three rank effects to the rank sprite, and the level-up bar effect to the
        /// experience bar.
        /// </summary>
        private void _InitUIFX()
        {
            if (_objDungeonClearTextFX == null)
                _objDungeonClearTextFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Clear", transform, _textureResultText, 0, -1);

            if (_objDungeonFailTextFX == null)
                _objDungeonFailTextFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Fail", transform, _textureResultText, 0, -1);

            if (_objRankSFX == null)
                _objRankSFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Rank_S", _spriteRank.transform, _spriteRank, 0, 1);

            if (_objRankNormalFX == null)
                _objRankNormalFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Rank_Normal", _spriteRank.transform, _spriteRank, 0, 1);

            if (_objRnakFFX == null)
                _objRnakFFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_Rank_F", _spriteRank.transform, _spriteRank, 0, 1);

            if (_objLevelUpBarFX == null)
                _objLevelUpBarFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Dungeon_LevelUp_Bar", _progressExp.transform, _progressExp.GetComponent<UISprite>(), 0, 1);
            // The bar effect starts hidden; _progressRunDone turns it off and on for each level-up
            // to replay it.
            if (_objLevelUpBarFX != null)
                _objLevelUpBarFX.SetActive(false);
        }

        /// <summary>
        /// Without an Animation component every counter and the bar start at once and the method
        /// returns. Otherwise it registers step-end callbacks that form a chain: the end of RANK
        /// starts play time, NEW_RECORD starts gold, GAIN_GOLD starts experience, GAIN_EXP starts
        /// tower points, THIRD_CURRENCY runs the bar, and BUTTON snaps every counter to its final
        /// value.
        /// </summary>
        private void _SetAniData(bool isClear)
        {
            if (_animation == null)
            {
                _progressExp.GetComponent<UIProgressBarRunner>().Run();
                _labelPlayTime.Increase();

                // Only the visible layout's counters are started, so the hidden group's labels
                // never animate.
                if (_resultGroup1.activeInHierarchy)
                {
                    _labelGetGold_Group1.Increase();
                    _labelGetExp_Group1.Increase();
                    _labelGetTowerPoint_Group1.Increase();
                }

                if (_resultGroup2.activeInHierarchy)
                {
                    _labelGetGold_Group2.Increase();
                    _labelGetExp_Group2.Increase();
                    _labelGetBeyondExp_Group2.Increase();
                    _labelGetTowerPoint_Group2.Increase();
                }

                return;
            }

            // Captured now so the clear or fail callbacks can later raise the skip panel to this
            // panel's depth.
            int thisPanelDepth = this.GetComponent<UIPanel>().depth;
            _animationController.InitAniData(_animation);
            _textureResultText.enabled = true;
            if (isClear == false)
                _animationController.SkipAni((int)ANI_STEP.RESULT_FAIL);

            // The right-hand side stays hidden until the clear or fail intro step ends.
            _objRightForAnimation.SetActive(false);

            // Both outcomes play the same panel sound and reset the background music. They differ
            // only in which track then starts.
            if (isClear == true)
            {
                SoundHelper.startSound("SndUI_Result_List_01_panel");
                Singleton<SoundManager>.Instance.stopBGM();
                Singleton<SoundManager>.Instance.ResetBgm();
                Singleton<SoundManager>.Instance.startBGM("Snd_BGM_DungeonClear", false, 0f, 0f);
            }
            else
            {
                SoundHelper.startSound("SndUI_Result_List_01_panel");
                Singleton<SoundManager>.Instance.stopBGM();
                Singleton<SoundManager>.Instance.ResetBgm();
                Singleton<SoundManager>.Instance.startBGM("Snd_BGM_Dead", false, 0f, 0f);
            }
            // The bar is hidden during the intro and shown again in the clear or fail callback,
            // before it runs.
            _progressExp.gameObject.SetActive(false);

            // Callbacks are registered for both the clear and the fail step. Each one returns at
            // once when the outcome does not match, so only one body runs. The clear path also
            // advances the controller with NextAniStep, which the fail path does not.
            _animationController.AddAniStepEndCallback((int)ANI_STEP.RESULT_CLEAR, () =>
            {
                if (isClear == false) return;
                // Turns off dynamic occlusion on the hero's skinned meshes once the result is
                // shown; every exit path turns it back on.
                _SetDynamicOcluded(false);
                if (_clearOrFailAniEndCallback != null)
                {
                    _clearOrFailAniEndCallback();
                    _clearOrFailAniEndCallback = null;
                }

                _objRightForAnimation.SetActive(true);
                _panelSkipAni.depth = thisPanelDepth;
                _textureResultText.enabled = false;
                _animationController.NextAniStep();
                _animationController.SkipAni((int)ANI_STEP.RESULT_FAIL);
                _progressExp.gameObject.SetActive(true);
                // Auto-repeat is decided only after the intro. By then _OnActiveButtons, called
                // after _SetAniData in _SetCommonResultInfo, has set the button roots and entry
                // flags that _autoBtnProc reads.
                _autoBtnProc();
            });
            _animationController.AddAniStepEndCallback((int)ANI_STEP.RESULT_FAIL, () =>
            {
                if (isClear == true) return;
                _SetDynamicOcluded(false);
                if (_clearOrFailAniEndCallback != null)
                {
                    _clearOrFailAniEndCallback();
                    _clearOrFailAniEndCallback = null;
                }
                
                _objRightForAnimation.SetActive(true);
                _panelSkipAni.depth = thisPanelDepth;
                _textureResultText.enabled = false;
                _progressExp.gameObject.SetActive(true);
                _autoBtnProc();
            });
            // Each callback starts the counter for the stage that follows the step that just
            // ended, and plays that stage's sound.
            _animationController.AddAniStepEndCallback((int)ANI_STEP.RANK, () =>
            {
                _labelPlayTime.Increase();
                SoundHelper.startSound("SndUI_Result_List_01_Time");
            });

            _animationController.AddAniStepEndCallback((int)ANI_STEP.NEW_RECORD, () =>
            {
                if (_resultGroup1.activeInHierarchy)
                {
                    _labelGetGold_Group1.Increase();
                }

                if (_resultGroup2.activeInHierarchy)
                {
                    _labelGetGold_Group2.Increase();
                }
                SoundHelper.startSound("SndUI_Result_List_01_gol");
            });

            _animationController.AddAniStepEndCallback((int)ANI_STEP.GAIN_GOLD, () =>
            {
                _labelGetExp_Group1.Increase();
                SoundHelper.startSound("SndUI_Result_List_01_exp");
            });

            // When the tower-point row is missing or hidden, as outside the challenge tower, the
            // bar runs here and the controller jumps straight to SHOW_ITEM. Otherwise the bar
            // waits for the end of THIRD_CURRENCY.
            _animationController.AddAniStepEndCallback((int)ANI_STEP.GAIN_EXP,
                () =>
                {
                    UIProgressBarRunner progressBarRunner = _progressExp.GetComponent<UIProgressBarRunner>();
                    if (_resultGroup1.activeInHierarchy)
                    {
                        _labelGetTowerPoint_Group1.Increase();

                        if (_objGroupTowerPoint_Group1 == null || !_objGroupTowerPoint_Group1.activeInHierarchy)
                        {
                            progressBarRunner.Run();
                            _animationController.JumpToAniStep((int)ANI_STEP.SHOW_ITEM);
                        }
                    }
                    if (_resultGroup2.activeInHierarchy)
                    {
                        _labelGetTowerPoint_Group2.Increase();
                        if (_objGroupTowerPoint_Group2 == null || !_objGroupTowerPoint_Group2.activeInHierarchy)
                        {
                            progressBarRunner.Run();
                            _animationController.JumpToAniStep((int)ANI_STEP.SHOW_ITEM);
                        }
                    }
                });

            _animationController.AddAniStepEndCallback((int)ANI_STEP.THIRD_CURRENCY, () =>
            {
                SoundHelper.startSound("SndUI_Result_List_01_item");
                UIProgressBarRunner progressBarRunner = _progressExp.GetComponent<UIProgressBarRunner>();
                progressBarRunner.Run();
            });

            // SetComplete forces each counter to its target, so a skipped or short animation still
            // ends with the exact numbers.
            _animationController.AddAniStepEndCallback((int)ANI_STEP.BUTTON, () =>
            {
                SoundHelper.startSound("SndUI_Result_List_01_woosh");
                _labelPlayTime.SetComplete();
                if (_resultGroup1.activeInHierarchy)
                {
                    _labelGetExp_Group1.SetComplete();
                    _labelGetGold_Group1.SetComplete();
                }

                if (_resultGroup2.activeInHierarchy)
                {
                    _labelGetExp_Group2.SetComplete();
                    _labelGetBeyondExp_Group2.SetComplete();
                    _labelGetGold_Group2.SetComplete();
                }
            });

            UIResolutionSupport.SetResolutionModify(gameObject);
        }

        /// <summary>
        /// Entry point that fills the whole screen from resultData and keeps the three callbacks
        /// for later stages. It chooses the layout, buff markers, result text strip and effects,
        /// then hands off to _SetCommonResultInfo, which also starts the animation and the button
        /// setup.
        /// </summary>
        public void SetResultInfo(DungeonResult.Data resultData, 
            System.Action clearOrFailAniEndcallback = null, 
            System.Action<int> levelUpFXCallback = null, 
            System.Action<int> awakenLevelUpFXCallback = null)
        {
            PO.Buff.Manager buffManager = World.Instance.getMainHero().get().getBuffManager();
            bool isHotTimeExpBuff = buffManager.HasBuff(PParamData_One._ID_Buff.BUFF_HotTime_ExpBoost);
            bool isHotTimeBeyondExpBuff = buffManager.HasBuff(PParamData_One._ID_Buff.BUFF_HotTime_BeyondExpBoost);
            bool isHotTimeGoldBuff = buffManager.HasBuff((PParamData_One._ID_Buff.BUFF_HotTime_GoldBoost));
            // The general hot-time marker reflects only the experience and gold buffs; the
            // beyond-experience buff is shown only in group 2.
            _spriteIsHotTime.gameObject.SetActive(isHotTimeExpBuff || isHotTimeGoldBuff);

            _resultData = resultData;

           
            // Layout choice example: GainBeyondExp 0 selects group 1 (gold, exp, tower points);
            // GainBeyondExp 120 selects group 2, which adds the beyond-experience counter.
            if (_resultData.GainBeyondExp > 0)
            {
                _resultGroup1.SetActive(false);
                _resultGroup2.SetActive(true);
            }
            else
            {
                _resultGroup1.SetActive(true);
                _resultGroup2.SetActive(false);
            }

            // Buff markers are set only for the group just activated, using the buff flags read
            // above.
            if (_resultGroup1.activeInHierarchy)
            {
                _spriteIsHotTimeExpBuff_Group1.gameObject.SetActive(isHotTimeExpBuff);
                _spriteIsHotTimeGoldBuff_Group1.gameObject.SetActive(isHotTimeGoldBuff);
            }
            else
            {
                _spriteIsHotTimeExpBuff_Group2.gameObject.SetActive(isHotTimeExpBuff);
                _spriteIsHotTimeBeyondExpBuff_Group2.gameObject.SetActive(isHotTimeBeyondExpBuff);
                _spriteIsHotTimeGoldBuff_Group2.gameObject.SetActive(isHotTimeGoldBuff);
            }


            _clearOrFailAniEndCallback = clearOrFailAniEndcallback;
            _levelupFXCallback = levelUpFXCallback;
            _awakenLevelupFXCallback = awakenLevelUpFXCallback;
            // The effects must exist before the toggles below and the rank effect toggles in
            // _SetCommonResultInfo use them.
            _InitUIFX();

            // Same key format that _autoBtnProc reads for non-tower dungeons. Any result other
            // than Clear stores 0 under it, which turns plain auto-repeat off for this account and
            // hero.
            string autoRepeatPrefsKey = string.Format("AutoRepeat_{0}_{1}", Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroID);

            string uiResHoldingTextPath = Utility.GetResourceLocalizationString(757656);
            if (uiResHoldingTextPath != null)
            {
                _textureResultText.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(uiResHoldingTextPath);
            }
            // uvRect selects a quarter-height strip of the result text texture: Clear uses the
            // strip starting at v 0.75, any other display type the strip starting at 0.5. The
            // chosen effect is switched off and then on so it replays even if it was already
            // active.
            if (resultData.DisplayType == DungeonResult.DisplayType.Clear)
            {
                _textureResultText.uvRect = new Rect(0, 0.75f, 1.0f, 0.25f);
                _objDungeonFailTextFX.SetActive(false);
                _objDungeonClearTextFX.SetActive(false);
                _objDungeonClearTextFX.SetActive(true);
            }
            else
            {
                _textureResultText.uvRect = new Rect(0, 0.5f, 1.0f, 0.25f);
                _objDungeonClearTextFX.SetActive(false);
                _objDungeonFailTextFX.SetActive(false);
                _objDungeonFailTextFX.SetActive(true);
                PlayerPrefs.SetInt(autoRepeatPrefsKey, 0);
            }
            _SetResultTextWidth(resultData.DisplayType);
            if (resultData.DisplayType == DungeonResult.DisplayType.Clear)
            {
                _SetCommonResultInfo(resultData, resultData.Rank);
            }
            else
            {
                if (resultData.DisplayType == DungeonResult.DisplayType.Result)
                {
                    _SetCommonResultInfo(resultData, resultData.Rank);
                }
                else
                {
                    _SetCommonResultInfo(resultData, resultData.Rank);
                }
            }

            // Starts the 30-second auto-exit countdown that Update runs down.
            _auto_exit_timer = AUTO_EXIT_TIME;
        }
        /// <summary>
        /// Sets allowOcclusionWhenDynamic on every SkinnedMeshRenderer under the main hero's root.
        /// It does nothing when the hero reference fails Ref.check.
        /// </summary>
        private void _SetDynamicOcluded(bool flag)
        {
            HeroRef mainHero = World.Instance.getMainHero();
            if (Ref.check(mainHero))
            {
                var meshRender = mainHero.get().getRootGameObject().GetComponentsInChildren<SkinnedMeshRenderer>();
                if (meshRender != null)
                {
                    for (int i = 0; i < meshRender.Length; ++i)
                    {
                        meshRender[i].allowOcclusionWhenDynamic = flag;
                    }
                }
            }
        }

        /// <summary>
        /// Tries to enter the next dungeon after the current map's dungeon. Called by the
        /// next-floor button and by Update when the auto countdown for the next floor ends.
        /// </summary>
        private void _OnTouchNextTowerFloor()
        {
            // _packetlock lets only one of next floor, regame or exit act per screen. It is
            // cleared only when there is no next dungeon or the entry check fails.
            if (_packetlock == true)
            {
                return;
            }
            // Taken before any lookup so a second tap in the same frame returns at once.
            _packetlock = true;

            PParamData_One.Data_DungeonInfo curDungeonData = PParam.Instance.GetData_DungeonInfo(World.Instance.CurrentMapInfo.ResourceID);
            // nextDungeonData can be null; the lock is then released and nothing else happens.
            PParamData_One.Data_DungeonInfo nextDungeonData = PParam.Instance.GetData_DungeonInfo(curDungeonData.NextDungeonID);
            if (nextDungeonData == null)
            {
                _packetlock = false;
                return;
            }

            if(nextDungeonData != null)
            {
                // The lock is released when entry is refused, so the player can still choose
                // regame or exit.
                if (!PO.Logic.Map.checkEnterDungeon((PParamData_One._ID_DungeonInfo)nextDungeonData.ID))
                {
                    _packetlock = false;
                    return;
                }
            } 

            // Before moving on, sets the next dungeon's ticket clear count to that dungeon's
            // per-entry cost amount.
            Singleton<Account>.Instance.DungeonManager.SetCurrentDungeonTicketClearCount(nextDungeonData, nextDungeonData.EnterCostAmount);

            // Hero meshes get dynamic occlusion back before the scene changes. The lock is left
            // set, so nothing else on this screen acts afterwards.
            _SetDynamicOcluded(true);
            PO.Logic.Map.nextSingleDungeon();
        }

        /// <summary>
        /// Restarts the same dungeon. Called by the regame button and by Update when the auto
        /// countdown for regame ends.
        /// </summary>
        private void _OnRegame()
        {
            if (_packetlock == true)
            {
                return;
            }
            _packetlock = true;

            _SetDynamicOcluded(true);

            PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo(World.Instance.CurrentMapInfo.ResourceID);

            // Checks entry for the current map's dungeon, releases the lock if entry is refused,
            // and otherwise releases _escapeInfo before restarting so it does not outlive the old
            // run.
            System.Action callback = () =>
            {
                if (!PO.Logic.Map.checkEnterDungeon((PParamData_One._ID_DungeonInfo)dungeonData.ID))
                {
                    _packetlock = false;
                    return;
                }

                if (_escapeInfo != null)
                {
                    _escapeInfo.Release();
                    _escapeInfo = null;
                }

                PO.Logic.Map.restartSingleDungeon();
            };

            // The first call waits for the server's clear info and runs the callback inside the
            // response. Later calls skip the request because the flag is already true.
            if (_isResponseDungeonInfo == false)
            {
                Logic.Map.ReqDungeonClearInfo(() =>
                {
                    callback();
                    _isResponseDungeonInfo = true;
                });
            }
            else
            {
                callback();
            }
        }

        /// <summary>
        /// When true, _OnExit sends the player back to the last field map instead of going through
        /// the normal dungeon exit.
        /// </summary>
        private bool _isExitBeforStartGame = false;
        public void SetIsExitBeforStart( bool state )
        {
            _isExitBeforStartGame = state;
        }

        /// <summary>
        /// Leaves the result screen: releases _escapeInfo, destroys this UI on the TOP layer,
        /// clears WigMainMenu.ExitClickAction when the main menu widget exists, then changes map.
        /// Update's auto-exit also calls it, and the lock makes it do nothing after next floor or
        /// regame has already acted.
        /// </summary>
        protected override void _OnExit()
        {
            if (_packetlock == true)
            {
                return;
            }
            _packetlock = true;
            _SetDynamicOcluded(true);

            // Released and nulled before leaving so a later _OnRegame on the same object finds
            // nothing to release.
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }

            // 결과 창 제거
            Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<DungeonResult_Single>(Manager.Layer.TOP, GameObjectName);

            // The menu's static exit action is cleared only when the main menu widget is present.
            if (World.Instance.getMainUI().WigMainMenu != null)
            {
                WigMainMenu.ExitClickAction = null;
            }

            // 타운 이동
            if (_isExitBeforStartGame == true)
            {
                // Passing the last field map with a null second argument goes straight to that
                // field. The other branch exits the dungeon with the MonsterKill reason.
                Logic.Map.prepareChangeField(World.Instance.LastestFieldMapInfo, null);
            }
            else
            {
                Logic.Map.exitSingleDungeon(PO.GameMode.Dungeon_Single.OverReason.MonsterKill);
            }
        }

        /// <summary>
        /// Fills everything shared by both layouts: name, play time, infinity-tower text,
        /// next-dungeon flag, tower points, rank, the bar's start and end, the counters, the reward
        /// grid and the ticket counter. It finishes by starting the animation and the button setup.
        /// </summary>
        private void _SetCommonResultInfo(DungeonResult.Data resultData, PParamData_One.ClearRankType resultRank)
        {
            PParamData_One.Data_DungeonInfo currentDungeonData = PParam.Instance.GetData_DungeonInfo(resultData.DungeonID);

            // On time-over the recorded play time is replaced by the dungeon's time limit, so the
            // label shows the limit. Example: a TimeOverTime of 180 becomes 180000 ms here and
            // shows as 180.
            if (resultData.IsTimeOver)
                resultData.PlayTime = (int)(currentDungeonData.TimeOverTime * 1000); // 초(PParam) => 밀리초(Data) 변환

            _SetDungeonName(currentDungeonData);

            // Every counter on this screen counts up over the same 3 seconds.
            float duration = 3.0f;

            // Milliseconds become whole seconds by truncation. Example: a PlayTime of 95400 gives
            // 95.4, and the cast makes it 95.
            _labelPlayTime.SetData((int)(resultData.PlayTime / 1000.0f), duration);

            // The success or fail sprite is shown only in the infinity tower, where the play time
            // row is hidden. Clear uses one sprite name, Fail another, and any other display type
            // gets an empty name.
            _objSuccessAndFailRoot.SetActive(_currInfinityTower);
            if(_currInfinityTower)
            {
                _objPlayTimeRoot.SetActive(false);
                UISprite resultText = _objSuccessAndFailRoot.GetComponent<UISprite>();
                if(resultData.DisplayType == DungeonResult.DisplayType.Clear)
                {
                    resultText.spriteName = "Sucess_txt";
                }
                else if (resultData.DisplayType == DungeonResult.DisplayType.Fail)
                {
                    resultText.spriteName = "Fail_txt";
                }
                else
                {
                    resultText.spriteName = "";
                }
            }

            PParamData_One.Data_DungeonInfo _currendDungeonData = PParam.Instance.GetData_DungeonInfo(resultData.DungeonID);
            _currentDungeonType = (PParamData_One.DungeonType)_currendDungeonData.Type;
            // A NextDungeonID above zero means a next dungeon is configured.
            _existNext = _currendDungeonData.NextDungeonID > 0;

            //현재 도전의 탑 최대 층수 확인
            int top_max_floor = Singleton<ContentsHideInfo>.Instance.GetContentHideInfoCustomValue1(PParamData_One.ContentName.CN_ChallengeTower);
            // The tower cap applies only when the configured top floor is positive and the dungeon
            // is a challenge tower.
            if(top_max_floor > 0 && _currentDungeonType == PParamData_One.DungeonType.ChallengeTower)
            {
                // Every non-digit character is removed from the dungeon ID's enum name and the
                // rest is parsed as the floor. Example: a name ending in 012 gives 12, and with a
                // top floor of 20 the next floor exists. Digits from separate parts of the name
                // are joined, and a name with no digits makes int.Parse throw FormatException.
                string cuurent_floor = Regex.Replace(((PParamData_One._ID_DungeonInfo)_currendDungeonData.ID).ToString(), @"\D", "");
                int floor_num = int.Parse(cuurent_floor);
                _existNext = floor_num < top_max_floor;
            }

            // The tower-point row is shown only for challenge-tower dungeons. Its visibility also
            // decides whether the GAIN_GOLD and GAIN_EXP callbacks skip ahead.
            if (_resultGroup1.activeInHierarchy)
            {
                _objGroupTowerPoint_Group1.SetActive(_currendDungeonData.Type == (int)PParamData_One.DungeonType.ChallengeTower);
                _labelGetTowerPoint_Group1.SetData(resultData.GainTowerPoint, duration);
            }
            else
            {
                _objGroupTowerPoint_Group2.SetActive(_currendDungeonData.Type == (int)PParamData_One.DungeonType.ChallengeTower);
                _labelGetTowerPoint_Group2.SetData(resultData.GainTowerPoint, duration);
            }

            // A positive IsRank shows the rank. In each branch all three rank effects are switched
            // off before the chosen one is switched on, so that effect restarts: S, F, or the
            // normal effect for every other rank.
            if (0 < _currendDungeonData.IsRank)
            {
                _objGroupRank.SetActive(true);
                _spriteRank.spriteName = DungeonHelper.GetRankSpriteName(resultRank);

                if(resultRank == PParamData_One.ClearRankType.Rank_S)
                {
                    _objRankNormalFX.SetActive(false);
                    _objRnakFFX.SetActive(false);
                    _objRankSFX.SetActive(false);

                    _objRankSFX.SetActive(true);
                }
                else if(resultRank == PParamData_One.ClearRankType.Rank_F)
                {
                    _objRankNormalFX.SetActive(false);
                    _objRnakFFX.SetActive(false);
                    _objRankSFX.SetActive(false);

                    _objRnakFFX.SetActive(true);
                }
                else
                {
                    _objRankNormalFX.SetActive(false);
                    _objRnakFFX.SetActive(false);
                    _objRankSFX.SetActive(false);

                    _objRankNormalFX.SetActive(true);
                }
            }
            else
            {
                _objGroupRank.SetActive(false);
            }

            UIProgressBarRunner progBar = _progressExp.GetComponent<UIProgressBarRunner>();
            // Before the maximum level the bar uses the awakening bar sprite and its background
            // sprite; otherwise it uses the normal experience bar sprites.
            if (resultData.IsPreMaxLevel)
            {
                UISprite sprite = progBar.GetSpriteCurrentProgBar();
                if (null != sprite)
                {
                    sprite.spriteName = "awaken_exp_bar";
                }

                UISprite sprite2 = _progressExp.foregroundWidget as UISprite;
                if (null != sprite2)
                {
                    sprite2.spriteName = "window_32";
                }
            }
            else
            {
                UISprite sprite = progBar.GetSpriteCurrentProgBar();
                if (null != sprite)
                {
                    sprite.spriteName = "exp_bar";
                }

                UISprite sprite2 = _progressExp.foregroundWidget as UISprite;
                if (null != sprite2)
                {
                    sprite2.spriteName = "window_17";
                }
            }

            // The number of experience-table entries is treated as the level cap. At or above it
            // the bar advances by GainBeyondExp, below it by GainExp.
            Dictionary<int, PParamData_One.Data_ExpTable> maxLevelData = PParam.Instance.GetAllData_ExpTable();
            int addedExp = 0;
            if (resultData.CurrentLv >= maxLevelData.Count)
            {
                addedExp = resultData.GainBeyondExp;
            }
            else
            {
                addedExp = resultData.GainExp;
            }
            // Leftover past the current level's bound. Example: StartExp 800, GainExp 500,
            // BoundExp 1000 gives a bar from 800 to 1300 against 1000 and a leftover of 300, so
            // _progressRunDone applies a level-up. If StartExp plus the gain stays at or below the
            // bound, the leftover is zero or less and the done callback returns at once.
            _excessExpForProgress = resultData.StartExp + addedExp - resultData.BoundExp;
            progBar.SetValues((float)resultData.StartExp, (float)(resultData.StartExp + addedExp), (float)resultData.BoundExp);
            // The done callback starts the level-up chain, and each later rerun of the bar sets
            // the same callback again.
            progBar.SetDoneCallback(_progressRunDone);

            if (_resultGroup1.activeInHierarchy)
            {
                _labelGetExp_Group1.SetData(resultData.GainExp, duration);
                _labelGetGold_Group1.SetData(resultData.GainGold, duration);
            }
            else
            {
                _labelGetExp_Group2.SetData(resultData.GainExp, duration);
                _labelGetBeyondExp_Group2.SetData(resultData.GainBeyondExp, duration);
                _labelGetGold_Group2.SetData(resultData.GainGold, duration);
            }

            // The grid is cleared and rebuilt: reward currencies take cells 0 to n-1, and items
            // follow from n onward. refItemIdx holds the cost type for currencies and the item
            // index for items.
            _uiReuseGrid.InitData(null);
            _uiReuseGrid.ClearItem();
            for (int i = 0; i < resultData.GainRewardList.Count; i++)
            {
                CurrencyType currency = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)resultData.GainRewardList[i].Type
                                                                                , resultData.GainRewardList[i].Param);
                ItemCellData cellData = new ItemCellData();
                cellData.Index = i;
                cellData.refItemIdx = resultData.GainRewardList[i].Type;
                cellData.pParamID = (PParamData_One._ID_Item)(resultData.GainRewardList[i].Param);
                cellData.isEmpty = false;
                _uiReuseGrid.AddItem(cellData);
            }

            // 아이템이 있다 말았다 = Usual 값이 일정하지 않아서 슬롯 초기화필요.
            _firstStartItemListIndex = resultData.GainRewardList.Count;
            // Item cells are numbered from _firstStartItemListIndex so the slot callbacks can tell
            // the two kinds apart by Index alone.
            for ( int i = 0; i < resultData.GainItemList.Count; ++i )
            {
                if ( resultData.GainItemList.Count == 0 )
                    break;
                Item item = new Item(resultData.GainItemList[i]);
                ItemCellData cellData = new ItemCellData();
                cellData.Index = i + _firstStartItemListIndex;
                cellData.refItemIdx = resultData.GainItemList[i].ItemIdx;
                cellData.pParamID = (PParamData_One._ID_Item)(resultData.GainItemList[i].PParamID);
                cellData.isEmpty = false;
                _uiReuseGrid.AddItem(cellData);
            }

            // Every cell gets the same three callbacks. The cast assumes the grid's cells are
            // ItemSlot components; a cell of another type would give null here.
            for (int i = 0; i < _uiReuseGrid.CellListData.Length; i++)
            {
                var cell = _uiReuseGrid.CellListData[i] as ItemSlot;
                cell.SetCallbackWhenTouch(_slotTouchCallbackInHaveItemArea);
                cell.SetCallbackWhenRefresh(_slotRefreshCallbackInHaveItemArea);
                cell.SetCallbackWhenUpdateData(_slotUpdateDataCallbackInHaveItemArea);
            }
            // Pushes the cell data into the cells, which runs
            // _slotUpdateDataCallbackInHaveItemArea for each filled slot. The scroll view then
            // returns to its start.
            _uiReuseGrid.UpdateAllCellData();
            _uiReuseScrollView.ResetPosition();

            // The ticket counter appears only when the dungeon has a positive EnterCost that
            // converts to a real currency; otherwise the icon and label are both hidden.
            PParamData_One.Data_DungeonInfo currCompleteDungeonData = PParam.Instance.GetData_DungeonInfo(resultData.DungeonID);
            if (0 < currCompleteDungeonData.EnterCost)
            {
                CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, currCompleteDungeonData.EnterCost);
                if (currencyType != CurrencyType.None)
                {
                    _textureCurrencyIcon.gameObject.SetActive(true);
                    _labelCurrency.gameObject.SetActive(true);
                    PParamData_One.Data_CostTypeInfo dungeonTicketInfo = CurrencyContainer.GetCostTypeInfo(currencyType);
                    _labelCurrency.text = string.Format("{0}/{1}", resultData.CurrentRemainCurrency, dungeonTicketInfo.ChargeCount);
                    Texture2D moneyIconTexture = SingletonMB<ResourceManager>.Instance.GetIcon(resultData.EnterCurrencyIconName);
                    _textureCurrencyIcon.mainTexture = moneyIconTexture;

                    // The icon is placed left of the label by half the font size per character
                    // plus 3. Example: label x 200, font size 20 and text "3/5" (3 characters)
                    // give 200 - 30 - 3 = 167.
                    float labelXPos = _labelCurrency.gameObject.transform.localPosition.x;
                    _textureCurrencyIcon.gameObject.transform.SetLocalPositionX(labelXPos - (_labelCurrency.fontSize * 0.5f * _labelCurrency.text.Length) - 3.0f);
                }
                else
                {
                    _textureCurrencyIcon.gameObject.SetActive(false);
                    _labelCurrency.gameObject.SetActive(false);
                }
            }
            else
            {
                _textureCurrencyIcon.gameObject.SetActive(false);
                _labelCurrency.gameObject.SetActive(false);
            }

            // The new-record and time-over sprites are only enabled or disabled, never hidden
            // through their GameObjects.
            _spriteNewRecord.enabled = resultData.NewRecord;
            _spriteTimeOver.enabled = resultData.IsTimeOver;

            // Must come after the counters and the bar have their values, because the no-animation
            // path starts them right away.
            _SetAniData(resultData.DisplayType == DungeonResult.DisplayType.Clear);

            // Computes the entry flags and button visibility that _autoBtnProc reads once the
            // intro ends.
            _OnActiveButtons();

            // The auto-repeat label and the auto-button row start hidden; _autoBtnProc decides
            // after the clear or fail step whether to show them.
            if (_labelAutoRepeat != null)
            {
                _labelAutoRepeat.gameObject.SetActive(false);
            }

            _autoBtnRoot.SetActive(false);
        }

        /// <summary>
        /// Empty slots have every mark cleared. Item slots rebuild an Item from the
        /// DungeonManager's result at the cell's offset index to show selection and lock state.
        /// Currency slots are left as they are.
        /// </summary>
        private void _slotRefreshCallbackInHaveItemArea(ItemSlot slot)
        {
            if (slot.RefItemCellData == null) { return; }
            if (slot.RefItemCellData.isEmpty)
            {
                slot.SetSelected(false);
                slot.SetLock(false);
                slot.SetChecked(false);
                slot.SetDimmed(false);
                slot.SetStatIncrement(false, 0);
                slot.SetBadge(BadgeState.Hide);
            }
            else
            {
                if (slot.RefItemCellData.Index >= _firstStartItemListIndex)
                {

                    DungeonResult.Data resultData = Singleton<Account>.Instance.DungeonManager.ResultData;
                    int refListIdx = slot.RefItemCellData.Index - _firstStartItemListIndex;
                    Item item = new Item(resultData.GainItemList[refListIdx]);
                    slot.SetSelected(slot.RefItemCellData.selected);
                    slot.SetChecked(false);
                    slot.SetDimmed(false);
                    slot.SetStatIncrement(false, 0);
                    slot.SetLock(item.IsLock);
                }
            }
        }

        /// <summary>
        /// Binds the cell data to the slot and fills it. Empty cells are cleared and refreshed.
        /// Item cells use GainItemList from the DungeonManager's result, and currency cells use
        /// GainRewardList from _resultData with the converted currency type and amount. Example:
        /// with 2 rewards, cell Index 3 reads GainItemList[1].
        /// </summary>
        private void _slotUpdateDataCallbackInHaveItemArea(ItemSlot slot, IReuseCellData cellData)
        {
            ItemCellData currentCellData = cellData as ItemCellData;

            slot.RefItemCellData = currentCellData;
            if (slot.RefItemCellData == null)
            {
                return;
            }

            if (slot.RefItemCellData.isEmpty)
            {
                slot.EmptySlot();
                slot.SetBadge(BadgeState.Hide);
                slot.SetNowEquip(false);
                slot.Refresh();
                return;
            }

            DungeonResult.Data resultData = Singleton<Account>.Instance.DungeonManager.ResultData;

            if (cellData.Index >= _firstStartItemListIndex)
            {
                int refListIdx = slot.RefItemCellData.Index - _firstStartItemListIndex;
                Item item = new Item(resultData.GainItemList[refListIdx]);
                slot.SetInfo(item.Idx, item.SubGrade, item.Data, item.ItemStack);
            }
            else
            {
                DungeonResult.Data dungeonResultData = _resultData;
                Shared.CostSet costSet = dungeonResultData.GainRewardList[cellData.Index];
                CurrencyType type = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)costSet.Type, costSet.Param);
                slot.SetInfo((int)type, costSet.Amount);
            }

            slot.Refresh();
        }

        /// <summary>
        /// Opens a simple detail view for the touched slot: a currency view with the reward's param
        /// and amount for indices below the item offset, or an item view for the rest. Empty or
        /// unbound slots are ignored.
        /// </summary>
        private void _slotTouchCallbackInHaveItemArea(ItemSlot slot)
        {
            if (slot.RefItemCellData == null || slot.RefItemCellData.isEmpty == true)
            {
                return;
            }
            WorldMainUI worldMainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
            int winDepth = _panel.depth;
            if (_firstStartItemListIndex > slot.RefItemCellData.Index)
            {
                DungeonResult.Data dungeonResultData = _resultData;
                Shared.CostSet costSet = dungeonResultData.GainRewardList[slot.RefItemCellData.Index];
                CurrencyType type = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)costSet.Type, costSet.Param);
                ItemHelper.ShowSimpleView(type
                    , costSet.Param
                    , costSet.Amount
                    , false
                    , WinID.NONE
                    , 955
                );
            }
            else
            {
                DungeonResult.Data resultData = Singleton<Account>.Instance.DungeonManager.ResultData;
                int refListIdx = slot.RefItemCellData.Index - _firstStartItemListIndex;
                Item item = new Item(resultData.GainItemList[refListIdx]);
                ItemHelper.ShowSimpleView(item.Data
                    , false
                    , WinID.NONE
                    , 955);
            }
        }

        /// <summary>
        /// Switching the container off and on restarts it. It then shows the awakening or normal
        /// level-up and replays the Levelup_01 state on layer 0 from time 0 when an Animator
        /// exists. A 2-second timer hides it again.
        /// </summary>
        private void _showLevelup(bool isAwakenLevelup)
        {
            _levelUpContainer.gameObject.SetActive(false);
            _levelUpContainer.gameObject.SetActive(true);
            if (isAwakenLevelup)
            {
                _levelUpContainer.ShowAwakenLevelup();
            }
            else
            {
                _levelUpContainer.ShowLevelup();
            }
            Animator animator = _levelUpContainer.GetComponent<Animator>();
            if (animator != null)
            {
                int generalHashCode = Animator.StringToHash("Levelup_01");
                animator.PlayInFixedTime(generalHashCode, 0, 0.0f);
            }

            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(2.0f, new CoroutineDelegate.Callback(_HideLevelUpContainer));
        }

        /// <summary>
        /// The timer fires 2 seconds later, so the null check keeps it from acting on a container
        /// that has been destroyed by then.
        /// </summary>
        private void _HideLevelUpContainer()
        {
            if (_levelUpContainer != null)
            {
                _levelUpContainer.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Runs each time the experience bar finishes. With leftover experience it raises the
        /// awakening or normal level, notifies the matching callback, replays the bar effect and
        /// applies the level on the hero. It then places and shows the popup and reruns the bar
        /// from 0 with the leftover against the next level's requirement. The rerun sets this
        /// method as its done callback again, so it repeats until the leftover reaches zero.
        /// </summary>
        private void _progressRunDone()
        {
            if (_excessExpForProgress <= 0)
            {
                return;
            }

            if (_resultData.IsPreMaxLevel)
            {
                _resultData.CurrentAwakenLv += 1;
                if (_awakenLevelupFXCallback != null)
                {
                    _awakenLevelupFXCallback(_resultData.CurrentAwakenLv);
                }
            }
            else
            {
                _resultData.CurrentLv += 1;
                // A normal level-up that reaches the hero's maximum level also raises the
                // awakening level when the account's awakening level is still below 1.
                if (_resultData.CurrentLv >= PO.Logic.Account.GetHeroMaxLevel() && Singleton<Account>.Instance.AwakenData.AwakenLevel < 1)
                {
                    _resultData.CurrentAwakenLv += 1;
                }

                if (_levelupFXCallback != null)
                {
                    _levelupFXCallback(_resultData.CurrentLv);
                }
            }

            _objLevelUpBarFX.SetActive(false);
            _objLevelUpBarFX.SetActive(true);

            Hero heroObject = World.Instance.getMainHero().get();
            // When heroLevelup reports false, the awakening level-up is applied instead with the
            // current awakening level.
            if (!PO.Logic.Heroes.heroLevelup(heroObject.UnitIdx, (short)_resultData.CurrentLv, false))
            {
                PO.Logic.Heroes.heroAwakenLevelup(heroObject.UnitIdx, (short)_resultData.CurrentAwakenLv, 0L, false);
            }

            // The popup is anchored above the head dummy and shifted by a per-class fraction of
            // the head-to-centre height: Assassin -0.02, Mage 0.3, Warrior 0.35, others 0.
            // Example: head y 2.0 and centre y 1.2 give 0.8, so a Mage gets +0.24 and y becomes
            // 2.24.
            Vector3 worldPos = heroObject.getDummyPosition(DummyBone.DummyBoneType.Headup);
            float headCenterDistance = worldPos.y - heroObject.getDummyPosition(DummyBone.DummyBoneType.Center).y;
            float additionalYOffset = 0.0f;
            PParamData_One._ID_Hero heroID = (PParamData_One._ID_Hero)heroObject.PParamID;
            if (heroID == PParamData_One._ID_Hero.H_Assassin)
            {
                additionalYOffset = headCenterDistance * -0.02f;
            }
            else if (heroID == PParamData_One._ID_Hero.H_Mage)
            {
                additionalYOffset = headCenterDistance * 0.3f;
            }
            else if (heroID == PParamData_One._ID_Hero.H_Warrior)
            {
                additionalYOffset = headCenterDistance * 0.35f;
            }
            worldPos.y += additionalYOffset;

            // Without a current camera the world position is used unconverted in the steps below.
            Camera uiCamera = SingletonMB<CameraAnchor>.Instance.CurrentCamera;
            if (uiCamera != null)
            {
                worldPos = uiCamera.WorldToScreenPoint(worldPos);
            }

            // The screen point is divided by this transform's scale, then x is mapped into a
            // 1280-wide space centred on 0 and y is offset by half the screen height. Example:
            // scale 1, Screen.width 1920 and x 960 give 640, then 0. Only x is rescaled; y keeps
            // pixel units.
            worldPos.y *= 1.0f / transform.localScale.y;
            worldPos.x *= 1.0f / transform.localScale.x;
            worldPos.x = (worldPos.x / Screen.width) * 1280.0f;
            worldPos.x = worldPos.x - 640.0f;
            worldPos.y = worldPos.y - Screen.height / 2;
            _levelUpContainer.transform.localPosition = worldPos;

            _showLevelup(_resultData.IsPreMaxLevel);

            // Experience needed for the next level. In awakening it is the end minus start value.
            // At or beyond the table's entry count it is the beyond-level demand indexed by how
            // far past the cap the level is. Otherwise it is the table difference. Example: table
            // Exp 5000 at the current level and 4200 at the one below gives 800.
            int excessExpForRun = 0;
            if (_resultData.IsPreMaxLevel)
            {
                excessExpForRun = (int)(PO.Logic.Account.GetAwakenEndExp() - PO.Logic.Account.GetAwakenStartExp());
            }
            else
            {
                Dictionary<int, PParamData_One.Data_ExpTable> maxLevelData = PParam.Instance.GetAllData_ExpTable();
                if (_resultData.CurrentLv >= maxLevelData.Count)
                {
                    excessExpForRun = PParam.Instance.GetData_BeyondLevel(_resultData.CurrentLv - maxLevelData.Count).DemandBeyondExp;
                }
                else
                {
                    PParamData_One.Data_ExpTable prevExpTable = PParam.Instance.GetData_ExpTable(_resultData.CurrentLv - 1);
                    excessExpForRun = PParam.Instance.GetData_ExpTable(_resultData.CurrentLv).Exp - prevExpTable.Exp;
                }
            }

            var progBar = _progressExp.GetComponent<UIProgressBarRunner>();
            // The bar runs from 0 to the leftover against that requirement. If the leftover is
            // smaller it does not fill, and the next done call finds zero and stops.
            progBar.SetValues(0.0f, _excessExpForProgress, (float)excessExpForRun);
            progBar.SetDoneCallback(_progressRunDone);
            progBar.Run();

            // Example: a leftover of 300 with a requirement of 200 leaves 100 for the next pass.
            // Then a requirement of 250 sets it to 0, which ends the chain.
            if (_excessExpForProgress < excessExpForRun)
            {
                _excessExpForProgress = 0;
            }
            else
            {
                _excessExpForProgress -= excessExpForRun;
            }
        }

        /// <summary>
        /// Decides, once the intro ends, whether to show the auto buttons and whether to schedule
        /// an automatic next floor or regame. Fail results and the infinity tower hide the auto row
        /// and stop here.
        /// </summary>
        private void _autoBtnProc()
        {
            if (_resultData.DisplayType == DungeonResult.DisplayType.Fail)
            {
                _autoBtnRoot.SetActive(false);
                return;
            }

            if (_currInfinityTower)
            {
                _autoBtnRoot.SetActive(false);
                return;
            }

            // True when a dungeon entry with the current map's resource ID exists with the
            // challenge-tower type. Only then is the auto-button row shown at all.
            bool isExistChallengeTowerDungeon = PParam.ExistsData(PParam.Instance.GetAllData_DungeonInfo(),
                                                               x => x.ID == World.Instance.CurrentMapResourceID && x.Type == (int)PParamData_One.DungeonType.ChallengeTower);

            bool isAutoRepeat = false;

            _autoBtnRoot.SetActive(isExistChallengeTowerDungeon);

            // 이어하기 버튼이 둘다 비활성화면 auto도 비활성화
            if (!_nextBtnRoot.activeSelf && !_restartBtnRoot.activeSelf)
            {
                // Even in the tower the row stays hidden when _OnActiveButtons left both the next
                // and restart roots inactive.
                _autoBtnRoot.SetActive(false);
            }


            // 현재 던전에 따라 prefs key를 달리한다
            if (isExistChallengeTowerDungeon)
            {
                string challengeTowerAutoBtnPrefsKey = string.Format("ChallengeTowerAutoBtn_{0}_{1}", Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroID);
                int ctAutoRepeat = PlayerPrefs.GetInt(challengeTowerAutoBtnPrefsKey, 0/* 0:None */);
                if (ctAutoRepeat == 1)
                {
                    _isEnableNextDungeon = true;
                }
                // A stored 1 (Next) targets the next floor. Any nonzero value, including 2
                // (Restart), counts as auto-repeat, and 2 leaves _isEnableNextDungeon false, so
                // the regame path is used.
                isAutoRepeat = ctAutoRepeat != 0;
            }
            else
            {
                string prefsKey = string.Format("AutoRepeat_{0}_{1}", Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroID);
                // Outside the tower only a stored 1 under the AutoRepeat key turns auto-repeat on;
                // SetResultInfo writes 0 there on non-clear results.
                isAutoRepeat = PlayerPrefs.GetInt(prefsKey, 0) == 1;
            }
            
            if (isAutoRepeat)
            {
                // When auto-repeat targets the next floor, the next-dungeon entry check decides;
                // otherwise the regame check decides. A refused check shows a message box and
                // schedules nothing. The next-floor message uses the end-floor text when
                // _existNext is false.
                bool isEnableDungeon = true; // 다음 던전이 선택된 다면 입장제한 상태에 따른다
                if (_isEnableNextDungeon)
                {
                    isEnableDungeon = _isEnableNextGame;
                    if(!isEnableDungeon)
                    {
                        var title = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_GOLD_MAX_TITLE);
                        var desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_NOTENOUGH_TICKET);
                        if (!_existNext)
                        {
                            desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_IS_ENDFLOOR);
                        }

                        SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                    }
                }
                else
                {
                    isEnableDungeon = _isEnableRegame;
                    if (!isEnableDungeon)
                    {
                        var title = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_GOLD_MAX_TITLE);
                        var desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_CANTENTER_MODE_NOTENOUGH_TICKET);

                        SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }
                }

                // Schedules the countdown that Update watches: it fires a configured number of
                // seconds from now, taken from the shared constant's Value, and the label is shown
                // so Update stops skipping it.
                if (isEnableDungeon)
                {
                    PParamData_One.Data_ShareConstant constantData = PParam.Instance.GetData_ShareConstant(320580);
                    _autoRepeatStartTime = Time.realtimeSinceStartup + constantData.Value;
                    if (_labelAutoRepeat != null)
                    {
                        _labelAutoRepeat.gameObject.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the auto-exit countdown every frame, then the auto-repeat countdown. Both end in an
        /// action guarded by _packetlock, so whichever acts first blocks the others.
        /// </summary>
        protected void Update()
        {
            // Example: the timer starts at 30 and loses Time.deltaTime per frame; the frame that
            // takes it to 0 or below clamps it to 0 and exits, and the check above keeps it from
            // firing again.
            if (_auto_exit_timer > 0.0f)
            {
                _auto_exit_timer -= Time.deltaTime;
                if (_auto_exit_timer <= 0.0f)
                {
                    _auto_exit_timer = 0.0f;
                    _OnExit();
                }
            }


            // There is no countdown when the label exists but is hidden, or when no start time has
            // been set. If the label field is null, only the start time is checked.
            if ((null != _labelAutoRepeat && false == _labelAutoRepeat.gameObject.activeSelf)
                || _autoRepeatStartTime == 0.0f)
            {
                return;
            }

            float timerValue = 0.0f;

            // 타이머제한
            if (Time.realtimeSinceStartup >= _autoRepeatStartTime)
            {
                // The countdown has ended: it goes to the next floor or regames depending on
                // _isEnableNextDungeon, then hides the label so later frames return early at the
                // check above.
                if (_isEnableNextDungeon)
                {
                    _OnTouchNextTowerFloor();
                }
                else
                {
                    _OnRegame();
                }
                if (_labelAutoRepeat != null)
                {
                    _labelAutoRepeat.gameObject.SetActive(false);
                }
                return;
            }
            // Seconds remaining, in real time since startup, so the countdown ignores time
            // scaling.
            timerValue = _autoRepeatStartTime - Time.realtimeSinceStartup;

            if ((int)_autoRepeatStartTime != (int)_autoRepeatPreRemainTime)
            {
                string timerString = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DUNGEON_AUTO_REPLAY_TIME);
                if (_isEnableNextDungeon)
                {
                    timerString = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DUNGEON_AUTO_CHALLENGE_TIME);
                }

                if (null != _labelAutoRepeat)
                {
                    // + 1의 이유는 0초 때 표시를 방지하기 위해서
                    _labelAutoRepeat.text = string.Format(timerString, (int)timerValue + 1);
                }
            }

            // Stores this frame's remaining time for the comparison above on the next frame.
            _autoRepeatPreRemainTime = timerValue;
        }

        private void _OnActiveButtons()
        {
            // 다시하기 버튼을 활성화 시킬것인지 검사한다
            DungeonManager.ResultCantEnter resultCantEnter;
            // Checks entry to the current map's dungeon and also returns the reason in
            // resultCantEnter.
            DungeonManager dungeonManager = Singleton<Account>.Instance.DungeonManager;
            PParamData_One._ID_DungeonInfo id = (PParamData_One._ID_DungeonInfo)World.Instance.CurrentMapInfo.ResourceID;
            bool isEnableDungeon = dungeonManager.IsEnableEntrance(id, out resultCantEnter);

            // Regame is offered only for these five dungeon types: Story, Daily, ChallengeTower,
            // GoldMine and OrdealCave.
            bool isEnableRegameDungeonType = (_currentDungeonType == PParamData_One.DungeonType.Story
                || _currentDungeonType == PParamData_One.DungeonType.Daily
                || _currentDungeonType == PParamData_One.DungeonType.ChallengeTower
                || _currentDungeonType == PParamData_One.DungeonType.GoldMine
                || _currentDungeonType == PParamData_One.DungeonType.OrdealCave);

            bool isChallengeTowerDungeon = _currentDungeonType == PParamData_One.DungeonType.ChallengeTower;

            // Next-dungeon entry is checked only when _existNext is true, using the finished
            // dungeon's NextDungeonID.
            PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo(_resultData.DungeonID);
            bool isEnableNextGame = false;
            if (_existNext)
            {
                DungeonManager.ResultCantEnter b;
                isEnableNextGame = dungeonManager.IsEnableEntrance((PParamData_One._ID_DungeonInfo)dungeonInfo.NextDungeonID, out b);
            }

            // Regame also requires a positive normal or cash revive value in the dungeon data. The
            // result is cached for _autoBtnProc.
            bool hasRevive = (0 < dungeonInfo.ReviveNormal || 0 < dungeonInfo.ReviveCash);
            _isEnableRegame = isEnableDungeon && isEnableRegameDungeonType && hasRevive;
            _btnRegame.SetActive(_isEnableRegame);

            _isEnableNextGame = isEnableNextGame;
            // With the next-floor button shown, regame and exit shrink to width 160 (label width
            // 150) and move to x 370 and 540 so all three fit.
            if (isEnableNextGame)
            {
                _btnNextFloor.SetActive(true);
                _btnRegame.GetComponent<UIWidget>().width = 160;
                _btnRegame.GetComponentInChildren<UILabel>().width = 150;
                _btnExit.GetComponent<UIWidget>().width = 160;
                _btnExit.GetComponentInChildren<UILabel>().width = 150;
                _btnRegame.transform.SetLocalPositionX(370);
                _btnExit.transform.SetLocalPositionX(540);
            }

            // Only the challenge tower binds the auto next and restart toggles, shows them
            // according to the entry flags, and loads the saved auto mode to show its icon.
            if (isChallengeTowerDungeon)
            {
                ButtonHandler.Click(_nextBtn, _ontouchNextBtn);
                ButtonHandler.Click(_restartBtn, _ontouchRestartBtn);
                _nextBtnRoot.SetActive(isEnableNextGame);
                _restartBtnRoot.SetActive(_isEnableRegame);

                string challengeTowerAutoBtnPrefsKey = string.Format("ChallengeTowerAutoBtn_{0}_{1}", Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroID);
                _autoBtnType = (ChallengeTowerAuto)PlayerPrefs.GetInt(challengeTowerAutoBtnPrefsKey, 0/* 0:None */);
                _refreshBtnIcon(_autoBtnType);
            }
            else
            {
                _nextBtnRoot.SetActive(false);
                _restartBtnRoot.SetActive(false);
            }

            // Repositions the grid so it lays out again after the button visibility changes above.
            _autoBtnGrid.Reposition();
        }

        /// <summary>
        /// A challenge tower shows its floor number from _GetDungeonFloor in the floor text. The
        /// infinity tower shows the account's selected floor name. Any other dungeon shows its
        /// name, followed by " : " and the difficulty when the difficulty text is not empty, for
        /// example "Forest : Hard".
        /// </summary>
        private void _SetDungeonName(PParamData_One.Data_DungeonInfo currentDungeonData)
        {
            string dungeonName = string.Empty;
            if (currentDungeonData.Type == (int)PParamData_One.DungeonType.ChallengeTower)
            {
                int floor = _GetDungeonFloor(currentDungeonData.ID);
                dungeonName = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_CHALLENGETOWER_FLOOR, floor);
            }
            else if (currentDungeonData.Type == (int)PParamData_One.DungeonType.InfinityTower)
            {
                dungeonName = Utility.GetInfinityTowerFloorName(Singleton<Account>.Instance.SelectInfinityTowerFloor, true);
            }
            else
            {
                dungeonName = StringTable.GetString(currentDungeonData.Name);
                string dungeonDifficulty = StringTable.GetString(currentDungeonData.DifficultyText);
                if (string.Empty != dungeonDifficulty)
                {
                    dungeonName = string.Format("{0} : {1}", dungeonName, dungeonDifficulty);
                }
            }
            _labelDungeonName.text = dungeonName;
        }

        /// <summary>
        /// Returns the 1-based position of dungeonID among challenge-tower entries, in the order
        /// FindDataList returns them, or 0 when it is not found. Example: the third tower entry
        /// gives floor 3.
        /// </summary>
        private int _GetDungeonFloor(int dungeonID)
        {
            List<PParamData_One.Data_DungeonInfo> challengeTowerDungeonList = PParam.FindDataList(PParam.Instance.GetAllData_DungeonInfo(), v => v.Type == (int)PParamData_One.DungeonType.ChallengeTower);
            for (int i = 0; i < challengeTowerDungeonList.Count; ++i)
            {
                if (challengeTowerDungeonList[i].ID == dungeonID)
                {
                    return i + 1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Shows at most one icon, marking which auto mode is active; None hides both.
        /// </summary>
        private void _refreshBtnIcon(ChallengeTowerAuto type)
        {
            switch (type)
            {
            case ChallengeTowerAuto.None:
                _nextBtnIcon.SetActive(false);
                _restartBtnIcon.SetActive(false);
                break;
            case ChallengeTowerAuto.Next:
                _nextBtnIcon.SetActive(true);
                _restartBtnIcon.SetActive(false);
                break;
            case ChallengeTowerAuto.Restart:
                _nextBtnIcon.SetActive(false);
                _restartBtnIcon.SetActive(true);
                break;
            default:
                break;
            }
        }

        /// <summary>
        /// Toggles the auto mode between Next and None. Turning it on sets the ticket clear count
        /// for the result's dungeon to its per-entry cost amount. The mode is saved and the
        /// countdown and auto-exit timer restart. The label is shown only while a mode is active,
        /// and when the label exists a hidden label stops Update's countdown.
        /// </summary>
        private void _ontouchNextBtn(ButtonHandler btnHandler)
        {
            if (_autoBtnType == ChallengeTowerAuto.Next)
            {
                _autoBtnType = ChallengeTowerAuto.None;
            }
            else
            {
                _autoBtnType = ChallengeTowerAuto.Next;

                DungeonManager dungeonManager = Singleton<Account>.Instance.DungeonManager;
                PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo(dungeonManager.ResultData.DungeonID);
                dungeonManager.SetCurrentDungeonTicketClearCount(dungeonData, dungeonData.EnterCostAmount);
            }

            _refreshBtnIcon(_autoBtnType);

            string challengeTowerAutoBtnPrefsKey = string.Format("ChallengeTowerAutoBtn_{0}_{1}", Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroID);
            PlayerPrefs.SetInt(challengeTowerAutoBtnPrefsKey, (int)_autoBtnType);

            PParamData_One.Data_ShareConstant constantData = PParam.Instance.GetData_ShareConstant(320580);
            _autoRepeatStartTime = Time.realtimeSinceStartup + constantData.Value;

            // Points the countdown at the next floor even when the mode was just switched off.
            // Update then does nothing only if the label exists and is hidden.
            _isEnableNextDungeon = true;

            if (_labelAutoRepeat != null)
            {
                _labelAutoRepeat.gameObject.SetActive(_autoBtnType != ChallengeTowerAuto.None);
            }

            _auto_exit_timer = AUTO_EXIT_TIME;
        }

        /// <summary>
        /// Toggles the restart auto mode. refresh_Btn_Timer saves the mode, restarts the countdown
        /// aimed at regame, shows the label only for a mode other than None, and resets the
        /// auto-exit timer.
        /// </summary>
        private void _ontouchRestartBtn(ButtonHandler btnHandler)
        {
            System.Action refresh_Btn_Timer = () => {
                _refreshBtnIcon(_autoBtnType);
                string challengeTowerAutoBtnPrefsKey = string.Format("ChallengeTowerAutoBtn_{0}_{1}", Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroID);
                PlayerPrefs.SetInt(challengeTowerAutoBtnPrefsKey, (int)_autoBtnType);

                PParamData_One.Data_ShareConstant constantData = PParam.Instance.GetData_ShareConstant(320580);
                _autoRepeatStartTime = Time.realtimeSinceStartup + constantData.Value;
                _isEnableNextDungeon = false;
                if (_labelAutoRepeat != null)
                {
                    _labelAutoRepeat.gameObject.SetActive(_autoBtnType != ChallengeTowerAuto.None);
                }

                _auto_exit_timer = AUTO_EXIT_TIME;
            };

            if (_autoBtnType == ChallengeTowerAuto.Restart)
            {
                _autoBtnType = ChallengeTowerAuto.None;
            }
            else
            {
                // Switching on does not set Restart yet. It opens a counter popup seeded with the
                // account's ticket amount, and the mode stays None until the player picks a count.
                _autoBtnType = ChallengeTowerAuto.None;
                DungeonManager dungeonManager = Singleton<Account>.Instance.DungeonManager;
                PParamData_One.Data_DungeonInfo dungeonData = PParam.Instance.GetData_DungeonInfo(dungeonManager.ResultData.DungeonID);
                CurrencyType dungeonTicketType = CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, dungeonData.EnterCost);
                string LBL_name = StringTable.GetString((PParamData_One._ID_TextTable)dungeonData.Name);
                string dungeonName = StringTable.GetString((PParamData_One._ID_TextTable)dungeonData.DifficultyText);
                string desc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_DESC_DUNGEON_TICKET_MULTIPLE_USE, LBL_name, dungeonName);
                MessageBoxCounter popup =
                    SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxCounter>
                    (
                    StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                    desc,
                    eMessageBox.Counter,
                    "SndUI_Popup_01",
                    6,
                    true,
                    980
                    );
                popup.Init(desc, Singleton<Account>.Instance.getCurrency(dungeonTicketType), dungeonTicketType);
                popup.setButtonInfo(MessageBox.ButtonType._1 // 다중 사용
                    , () => {
                        // The chosen count goes to Dungeon_Single.CurrDungeon_ClearCount and to
                        // the dungeon's ticket clear count. The mode then becomes Restart, and
                        // refresh_Btn_Timer runs again to save it and show the label.
                        PO.GameMode.Dungeon_Single.CurrDungeon_ClearCount = popup.GetCurrentValue();
                        dungeonManager.SetCurrentDungeonTicketClearCount(dungeonData, PO.GameMode.Dungeon_Single.CurrDungeon_ClearCount);

                        _autoBtnType = ChallengeTowerAuto.Restart;
                        refresh_Btn_Timer();
                    }
                    ); 
                popup.setButtonInfo(MessageBox.ButtonType._2 // 1회 사용
                    , () => {
                        // The other choice keeps a single entry cost and leaves the mode at None,
                        // so nothing is scheduled.
                        dungeonManager.SetCurrentDungeonTicketClearCount(dungeonData, dungeonData.EnterCostAmount);

                        _autoBtnType = ChallengeTowerAuto.None;
                    }
                    );
            }

            // Runs straight away in both branches. When the popup opens it saves None and hides
            // the label until a popup choice runs it again.
            refresh_Btn_Timer();
        }

        /// <summary>
        /// Width of the result text texture used by _SetResultTextWidth: 480 for most languages,
        /// and for Russian 550 on Clear and 600 otherwise.
        /// </summary>
        private const int RESULT_TEXT_BASE_WIDTH = 480;
        private const int RESULT_TEXT_WIDTH_TYPE1 = 550;
        private const int RESULT_TEXT_WIDTH_TYPE2 = 600;

        /// <summary>
        /// Only Russian gets a wider texture, and a different width for Clear than for the other
        /// display types.
        /// </summary>
        private void _SetResultTextWidth(DungeonResult.DisplayType display_type)
        {
            PParamData_One.LanguageType lang = Options.GetLanguageType();
            if (lang == PParamData_One.LanguageType.LT_Russian)
            {
                if (display_type == DungeonResult.DisplayType.Clear)
                {
                    _textureResultText.width = RESULT_TEXT_WIDTH_TYPE1;
                }
                else
                {
                    _textureResultText.width = RESULT_TEXT_WIDTH_TYPE2;
                }
            }
            else
            {
                _textureResultText.width = RESULT_TEXT_BASE_WIDTH;
            }
        }

        /// <summary>
        /// For a clearCount of 1 or less every rate label is empty. Otherwise each one shows a
        /// coloured multiplier, for example 3 gives "[FBC541]X3[-]", in both groups so it is right
        /// whichever layout is active.
        /// </summary>
        public void SetRewardMagnificationLabel(int clearCount)
        {
            string magnification_expression = clearCount <= 1 ? string.Empty : string.Format("[FBC541]X{0}[-]",clearCount);
            _labelGoldRate_Group1.text = magnification_expression;
            _labelExpRate_Group1.text = magnification_expression;
            _labelPointRate_Group1.text = magnification_expression;
            _labelGoldRate_Group2.text = magnification_expression;
            _labelExpRate_Group2.text = magnification_expression;
            _labelOverExpRate_Group2.text = magnification_expression;
            _labelPointRate_Group2.text = magnification_expression;

            // The item line uses the localized text filled with clearCount, wrapped in the same
            // colour tags, and is empty for a clearCount of 1 or less.
            string getItemText = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_DUNGEON_TICKET_MULTIPLE_USE_RESULT_01, clearCount);
            _labelItemRate.text = clearCount <= 1 ? string.Empty : string.Format("[FBC541]" + getItemText + "[-]");// X{0} 기본곱연산: 획득한 티켓횟수만큼 배로 나옴
        }

        /// <summary>
        /// Members are cast to int when passed to the animation controller, so RESULT_CLEAR is 0,
        /// BUTTON is 9 and NONE is -1. Reordering them changes which step each callback in
        /// _SetAniData is attached to.
        /// </summary>
        public enum ANI_STEP
        {
            NONE = -1,
            RESULT_CLEAR,
            RESULT_FAIL,
            RANK,
            PLAY_TIME,
            NEW_RECORD,
            GAIN_GOLD,
            GAIN_EXP,
            THIRD_CURRENCY,
            SHOW_ITEM,
            BUTTON,
            MAX
        }

        /// <summary>
        /// Stored in PlayerPrefs as an int: 0 None, 1 Next, 2 Restart. _autoBtnProc treats 1 as the
        /// next floor and any nonzero value as auto-repeat.
        /// </summary>
        public enum ChallengeTowerAuto
        {
            None = 0,
            Next,
            Restart
        }
    }
}
