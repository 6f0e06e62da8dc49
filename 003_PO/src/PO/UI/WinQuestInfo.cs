/*
 * Shows a quest window. Open fills in the title, description and rewards, then _OpenWithOption
 * sets the back shield, the auto-accept box and an optional countdown before showing the window.
 * The accept and complete buttons are hidden until ShowAcceptButton or ShowCompleteButton queues
 * one, and update reveals it after a short delay. The auto-accept choice is kept in PlayerPrefs
 * and pushed to AutoPlayManager; when it is on, a countdown clicks the visible button at zero.
 * Each click reports to ButtonCallback and closes the window, and closing releases the quest info
 * the window holds.
 */
namespace PO.UI
{
    public class WinQuestInfo : WindowBase
    {
        /// <summary>
        /// The button reveal waiting in update; None means nothing is queued.
        /// </summary>
        private enum ButtonState
        {
            None,
            Accept,
            Completed,
        }

        #region Profile
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject btnClose = default;
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject btnProgress = default;
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject btnComplete = default;
        [UnityEngine.SerializeField]
        private UILabel labelTitle = default;
        [UnityEngine.SerializeField]
        private UISprite titleFrame = default;
        [UnityEngine.SerializeField]
        private UILabel labelDesc = default;

        [UnityEngine.SerializeField]
        private UIGrid rewardGrid = default;
        [UnityEngine.SerializeField]
        private UIAtlas atlas_1 = default;
        [UnityEngine.SerializeField]
        private UIAtlas atlas_2 = default;
        /// <summary>
        /// Three slots are created in Awake under _rewardGrid and passed in this order to
        /// SetupQuestRewardData.
        /// </summary>
        private ItemSlot[] _rewardSlot = new ItemSlot[3];
        [UnityEngine.SerializeField]
        private UITexture rewardGold = default;
        [UnityEngine.SerializeField]
        private UISprite rewardExp = default;
        [UnityEngine.SerializeField]
        private UISprite rewardOverExp = default;
        [UnityEngine.SerializeField]
        private UILabel labelRewardExp = default;
        [UnityEngine.SerializeField]
        private UILabel labelRewardBeyondExp = default;
        [UnityEngine.SerializeField]
        private UILabel labelRewardGold = default;
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject subContainer = default;
        /// <summary>
        /// This grid is separate from rewardGrid: it holds the item slots, while only rewardGrid
        /// has its cell width changed in Open.
        /// </summary>
        [UnityEngine.SerializeField]
        private UIGrid _rewardGrid = default;
        [UnityEngine.SerializeField]
        private UIPanel _scrollviewPanel = default;
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject _completeUI = default;
        [UnityEngine.SerializeField]
        private UITexture textureComplete = default;

        [UnityEngine.SerializeField]
        private UnityEngine.GameObject _checkBox = default;
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject _checkBoxMark = default;
        #endregion

        private SimpleQuestInfo _simpleInfo;
        /// <summary>
        /// Captured in Awake and restored by _OnAppearWindow after update has moved the container
        /// off screen.
        /// </summary>
        private UnityEngine.Vector3 _originPos;

        /// <summary>
        /// Both flags are set by _VisibleCloseButton when it hides the close button, and they only
        /// decide whether _OpenWithOption asks for a dark backdrop.
        /// </summary>
        private bool _isAutoAccept;
        private bool _isAutoComplete;

        /// <summary>
        /// Taken from quest.IsOpenBackCover; without it _GetBackShieldDisplayInfo returns no shield
        /// outside cutscenes.
        /// </summary>
        private bool _blockInput;
        private bool _showBlackImg;

        /// <summary>
        /// Seconds left before the queued _showButtonState is revealed.
        /// </summary>
        private float _button_ani_delay_timer;
        private ButtonState _showButtonState;

        private System.Action<bool> _callbackButton;
        /// <summary>
        /// The callback receives true from the progress and complete buttons and false from close,
        /// and OnCloseWindow clears it.
        /// </summary>
        public System.Action<bool> ButtonCallback { private get { return _callbackButton; } set { _callbackButton = value; } }

        /// <summary>
        /// Starts at -1, which a truncated non-negative timer never equals, so the first counted
        /// frame always rewrites the labels.
        /// </summary>
        private int _old_autoCountTime = -1;
        private bool _showCount;
        private float _autoCountTimer;
        private string _str_progress = string.Empty;
        private string _str_complted = string.Empty;
        /// <summary>
        /// Non-null while the window is pushed off screen, so that it is restored exactly once when
        /// it can reappear.
        /// </summary>
        private System.Action _actionAppear;

        private UILabel _label_progress;
        private UILabel _label_complted;

        private bool _saved_auto_accept;
        /// <summary>
        /// True from Open until one frame after OnCloseWindowDone.
        /// </summary>
        private bool _isEnabled = default;

        /// <summary>
        /// Cell width used when labelRewardBeyondExp has text; REWARD_GRID_WIDTH_2 is used when it
        /// is empty.
        /// </summary>
        private const int REWARD_GRID_WIDTH_1 = 130;
        private const int REWARD_GRID_WIDTH_2 = 200;

        public WinQuestInfo()
            : base(WinID.QuestInfo, PO.UpdateType.Update)
        {

        }

        protected override void Awake()
        {
            base.Awake();

            // Must be read before update can move the container to -10000.
            _originPos = subContainer.transform.localPosition;

            for (int i = 0; i < _rewardSlot.Length; ++i)
            {
                _rewardSlot[i] = ItemHelper.CreateItemSlot(_rewardGrid.transform, 0.8f);
            }

            _rewardGrid.Reposition();


            // The complete overlay starts hidden, and Open and OnCloseWindowDone hide it again.
            _ShowCompleteUI(false);


            _InitComplete();

            _label_progress = Utility.findChildComponent<UILabel>(btnProgress, "Label", true);
            _label_complted = Utility.findChildComponent<UILabel>(btnComplete, "Label", true);

            _str_progress = string.Format(StringTable.GetString(192297));
            _str_complted = string.Format(StringTable.GetString(14853/*완료*/));

            // Stored as 0 or 1, so a missing key (default 0) means auto-accept is off; any
            // non-zero value reads as true.
            _saved_auto_accept = System.Convert.ToBoolean(UnityEngine.PlayerPrefs.GetInt("PLAYER_PREFS__QUEST_AUTO_ACCEPT", 0));
            _checkBoxMark.SetActive(_saved_auto_accept);
        }


        protected override void Start()
        {
            base.Start();

            ButtonHandler.Click(btnClose, (v) => { this._ClickClose(); });
            // These two buttons have their default click sound turned off; their handlers play
            // their own sound, and only when a callback is set.
            ButtonHandler.Click(btnProgress, (v) => { this._ClickProgress(); }).UseSound = false;
            ButtonHandler.Click(btnComplete, (v) => { this._ClickComplete(); }).UseSound = false;
            ButtonHandler.Click(_checkBox, (v) => { this._ClickAutoAcceptCheckBox(); });

            // 퀘스트 창을 열었을 때 자동연속진행 상태로 설정
            SingletonMB<World>.Instance.AutoPlayManager.SetAutoAccept(_saved_auto_accept);
        }


        public override void update(float elapsed_time)
        {

            // A queued reveal counts down the 0.7 s set by ShowAcceptButton or ShowCompleteButton.
            // The button appears on the first frame the summed elapsed time reaches it, and the
            // state returns to None so the reveal happens once.
            if (ButtonState.None != _showButtonState)
            {
                _button_ani_delay_timer -= elapsed_time;

                if (_button_ani_delay_timer <= 0.0f)
                {
                    _button_ani_delay_timer = 0.0f;

                    _ShowQuestButton(_showButtonState);
                    _showButtonState = ButtonState.None;
                }
            }

            // Since && binds tighter than ||, this reads as menu open, or (World exists and a
            // cutscene plays). The window is hidden by moving it to y -10000 rather than
            // deactivating it, and _actionAppear records that it must be put back.
            if (WigMainMenu.IsMenuOpen || SingletonMB<World>.Instance != null && SingletonMB<World>.Instance.IsPlayingCutscene())
            {
                subContainer.transform.SetLocalPositionY(-10000f);
                if (null == _actionAppear)
                        _actionAppear = _OnAppearWindow;
            }
            else
            {
                // 다시 왔을 때
                if (null != _actionAppear)
                {
                    _actionAppear.Invoke();
                    _actionAppear = null;
                }
            }

            if (_showCount)
            {
                // The countdown runs on UnityEngine.Time.deltaTime, not elapsed_time, and is
                // clamped at zero.
                _autoCountTimer -= UnityEngine.Time.deltaTime;

                if (_autoCountTimer < 0)
                    _autoCountTimer = 0;

                // The labels change only when the whole-second value changes. For example,
                // starting at 3, a timer of 2.97 truncates to 2 and shows "(2)". When it reaches 0
                // the count is dropped, and because it stays at 0 the auto-click below runs only
                // once.
                if (_old_autoCountTime != (int)_autoCountTimer)
                {
                    _old_autoCountTime = (int)_autoCountTimer;


                    if (_old_autoCountTime > 0)
                    {
                        _label_progress.text = string.Format("{0} ({1})", _str_progress, _old_autoCountTime);
                        _label_complted.text = string.Format("{0} ({1})", _str_complted, _old_autoCountTime);
                    }
                    else
                    {
                        _label_progress.text = _str_progress;
                        _label_complted.text = _str_complted;

                        // 자동으로 버튼 처리
                        if (btnProgress.activeSelf == true && btnComplete.activeSelf == false)
                        {
                            _ClickProgress();
                        }
                        else if (btnProgress.activeSelf == false && btnComplete.activeSelf == true)
                        {
                            _ClickComplete();
                        }
                        else
                        {
                            Logger.error("알수 없는 자동연속진행 상태, btnProgress:{0}/btnComplete:{1}", btnProgress.activeSelf, btnComplete.activeSelf);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Open resets _showButtonState, so ShowAcceptButton and ShowCompleteButton must be called
        /// after it, or their reveal is lost.
        /// </summary>
        public void Open(QuestBase quest)
        {
            _isEnabled = true;

            _ShowCompleteUI(false);

            // Held until OnCloseWindow hands it back through ReleaseHoldingQuest.
            _simpleInfo = quest.GetSimpleInfo();

            btnProgress.SetActive(false);
            btnComplete.SetActive(false);

            _button_ani_delay_timer = 0.0f;
            _showButtonState = ButtonState.None;

            // Reset here because _VisibleCloseButton may set them, and _OpenWithOption reads them
            // later in this method.
            _isAutoAccept = false;
            _isAutoComplete = false;

            _VisibleCloseButton(quest);
            _SetDescription(quest);

            bool isGuildQuest = quest.GetQuestType() == QuestType.Guild;
            // Non-zero only for guild quests; it is passed as the last argument of
            // SetupQuestRewardData.
            int questId = isGuildQuest ? quest.GetSimpleInfo().QuestPParamID : 0;

            // 길드 퀘스트일 경우 경험치, 소울보석,
            // 아이템 칸 추가 소울보석 , 표시 안함.
            if (isGuildQuest == true)
            {
                // Guild quests swap the atlases, so the exp slot shows the over-exp icon and the
                // over-exp slot shows a guild point icon.
                rewardExp.atlas = atlas_2;
                rewardExp.spriteName = "Icon_OverExp";

                rewardOverExp.atlas = atlas_1;
                rewardOverExp.spriteName = "ETC_Guild_Active_Point_s";

                // Gold and exp are hidden once no guild quest rewards remain, that is, when the
                // remaining count is zero or less.
                bool isVisibleGuildRewardCount = Singleton<Account>.Instance.GuildContainer.GetGuildQuestRewardRemainCount() > 0;

                rewardGold.gameObject.SetActive(isVisibleGuildRewardCount);
                rewardExp.gameObject.SetActive(isVisibleGuildRewardCount);
            }
            else
            {
                rewardExp.atlas = atlas_1;
                rewardExp.spriteName = "ETC_Exp";

                rewardOverExp.atlas = atlas_2;
                rewardOverExp.spriteName = "Icon_OverExp";

                rewardGold.gameObject.SetActive(true);
                rewardExp.gameObject.SetActive(true);
            }

            PO.Logic.Quest.SetupQuestRewardData(_rewardSlot[0], _rewardSlot[1], _rewardSlot[2], _rewardGrid, labelRewardGold, labelRewardExp, labelRewardBeyondExp, quest.GetRewardIndex(), questId);


            // Runs after SetupQuestRewardData has filled labelRewardBeyondExp: an empty label
            // gives 200-wide cells, otherwise 130.
            if (rewardGrid != null)
            {
                if (string.IsNullOrEmpty(labelRewardBeyondExp.text))
                {
                    rewardGrid.cellWidth = REWARD_GRID_WIDTH_2;
                }
                else
                {
                    rewardGrid.cellWidth = REWARD_GRID_WIDTH_1;
                }

                rewardGrid.repositionNow = true;
            }


            // The fade is set up before _OpenWithOption calls the base Open.
            _OpenAnimation();



            _OpenWithOption(quest);

            // Reset after the description has been filled so the scroll view starts at the top of
            // the new text.
            _scrollviewPanel.GetComponent<UIScrollView>().ResetPosition();
        }

        private void _InitComplete()
        {
            // If the lookup returns null the texture is left unchanged.
            string resourcePath = Utility.GetResourceLocalizationString(757499);		
            if (resourcePath != null)
            {
                textureComplete.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(resourcePath);
            }
        }

        private void _OnAppearWindow()
        {
            subContainer.transform.localPosition = _originPos;
            // The shield is refreshed because the window's position and visibility changed.
            Manager.Instance.RefreshShieldHelper(this);
        }


        private void _OpenWithOption(QuestBase quest)
        {
            // Back Shield UI 세팅
            _blockInput = quest.IsOpenBackCover();
            // The black image is suppressed while the Quest talk box is open.
            _showBlackImg = !SingletonMB<TalkBoxManager>.Instance.IsBoxOpen(eTalkBoxType.Quest);

            // 자동 진행 옵션 UI
            if (quest.ShowAutoAcceptBox() == true)
            {
                _checkBox.SetActive(true);
            }
            else
            {
                _checkBox.SetActive(false);
            }

            // Count
            if (_saved_auto_accept == true && quest.ShowAutoCount() == true)
            {
                _showCount = true;
                _autoCountTimer = Config.AutoPlayAutoCountTime;
                _old_autoCountTime = -1;


                _label_progress.text = string.Format("{0} ({1})", _str_progress, _autoCountTimer);
                _label_complted.text = string.Format("{0} ({1})", _str_complted, _autoCountTimer);
            }
            else
            {
                _showCount = false;
                _label_progress.text = _str_progress;
                _label_complted.text = _str_complted;
            }

            // The screen is darkened only when the black image is allowed and the close button was
            // hidden for an auto accept or auto complete.
            bool useDark = _showBlackImg == true && (_isAutoAccept == true || _isAutoComplete == true);
            Open(WinID.NONE, true, 0, useDark);

            // The panel sits at depth 605 and the scroll view at 606 so the text draws above it;
            // the back shield in _GetBackShieldDisplayInfo also uses 605.
            base.gameObject.GetComponent<UIPanel>().depth = 605;
            Manager.Instance.RestoreRenderQueue(gameObject);
            Manager.Instance.RefreshShieldHelper(this);

            _scrollviewPanel.depth = 606;
        }


        public override void JustShow()
        {
            base.JustShow();

            if (_blockInput == true)
            {
                Manager.Instance.RefreshShieldHelper(this);
            }
        }

        /// <summary>
        /// During a cutscene the shield is returned at depth 0 with zero alpha. Otherwise, with
        /// _blockInput set, it is at depth 605 and made transparent when the black image is
        /// suppressed. In every other case null is returned.
        /// </summary>
        protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
        {
            if (SingletonMB<World>.Instance.CutsceneManager != null && SingletonMB<World>.Instance.CutsceneManager.IsPlayingCutScene())
            {
                return new UIBackShield.DisplayInfo()
                {
                    Depth = 0,
                    AlphaZero = true
                };
            }
            else
            {
                if (_blockInput == true)
                {
                    return new UIBackShield.DisplayInfo()
                    {
                        Depth = 605,
                        AlphaZero = !_showBlackImg
                    };
                }
                else
                {
                    return null;
                }
                
            }
        }


        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            // The panel is made invisible at once, and _OpenAnimation fades it in again from zero.
            GetComponent<UIPanel>().alpha = 0.0f;


            // Clearing the callback and the count stops a later countdown or click from reaching
            // the previous caller.
            _callbackButton = null;
            _showCount = false;

            if (_simpleInfo != null)
            {
                // The field is cleared before the release, so GetSimpleQuestInfo returns null once
                // the window has closed.
                SimpleQuestInfo simpleInfo = _simpleInfo;
                _simpleInfo = null;
                Singleton<Account>.Instance.QuestContainer.ReleaseHoldingQuest(simpleInfo);
            }
        }

        private void _VisibleCloseButton(QuestBase quest)
        {
            // The close button is hidden for a Ready quest with Auto or UserManual acceptance, or
            // an Achieve quest with complete NPC id 0. Any other state shows it, so a window from
            // the previous quest doesn't leave it hidden.
            if(quest.GetState() == QuestState.Ready)
            {
                // 자동 or 수동 수락인 경우
                // 닫기 버튼을 숨김니다.
                if(quest.GetAcceptType() == QuestAcceptType.Auto ||
                    quest.GetAcceptType() == QuestAcceptType.UserManual)
                {
                    btnClose.SetActive(false);
                    _isAutoAccept = true;
                }
                else
                {
                    btnClose.SetActive(true);
                }
            }
            else if(quest.GetState() == QuestState.Achieve)
            {
                // 자동 or 수동 완료인 경우
                // 닫기 버튼을 숨김니다.
                if(quest.GetCompleteNpcID() == 0)
                {
                    btnClose.SetActive(false);
                    _isAutoComplete = true;
                }
                else
                {
                    btnClose.SetActive(true);
                }
            }
            else
            {
                // 의미없이 켜서 겹치는 경우 방어
                btnClose.SetActive(true);
            }
        }


        private void _SetDescription(QuestBase quest)
        {
            labelTitle.text = quest.GetTitle();

            // Types not listed keep the title color and frame left by the previously opened quest.
            switch (quest.GetQuestType())
            {
                case QuestType.Main:
                case QuestType.DungeonAuto:
                    labelTitle.color = Constants.COLOR_QUEST_MAIN;
                    titleFrame.spriteName = "window_line_14";
                    titleFrame.color = UnityEngine.Color.white;
                    break;
                case QuestType.Sub:
                    labelTitle.color = Constants.COLOR_QUEST_SUB;
                    titleFrame.spriteName = "window_line_11";
                    titleFrame.color = UnityEngine.Color.white;
                    break;
                case QuestType.Daily:
                    labelTitle.color = Constants.COLOR_QUEST_DAILY;
                    titleFrame.spriteName = "window_line_13";
                    titleFrame.color = UnityEngine.Color.white;
                    break;
                case QuestType.Repeat:
                    labelTitle.color = Constants.COLOR_QUEST_REPEAT;
                    titleFrame.spriteName = "window_line_13";
                    titleFrame.color = Constants.COLOR_QUEST_REPEAT;
                    break;
                case QuestType.Event:
                    labelTitle.color = Constants.COLOR_QUEST_EVENT;
                    titleFrame.spriteName = "window_line_12";
                    titleFrame.color = Constants.COLOR_QUEST_EVENT;
                    break;
                case QuestType.Guild:
                    labelTitle.color = Constants.COLOR_QUEST_GUILD;
                    titleFrame.spriteName = "window_line_12";
                    titleFrame.color = Constants.COLOR_QUEST_GUILD;
                    break;
            }


            labelDesc.text = quest.GetDescription();
            
            string objectiveStr = "";
            // 길드 퀘스트의 경우 목표값을 따로 관리 하지 않음.
            if (quest.GetQuestType() == QuestType.Guild)
            {
                // A guild quest passes its target value for both placeholders, so a target of 5
                // shows as 5 of 5.
                objectiveStr = string.Format(quest.GetTargetDesc(), quest.GetTargetValue(), quest.GetTargetValue());
            }
            else
            {
                objectiveStr = string.Format(quest.GetTargetDesc(), quest.CurrentTargetValue(), quest.GetTargetValue());
            }
            string objectiveTitle = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_QUEST_OBJECTIVE);
            string mapTitle = "";


            if (quest.GetTargetType() == QuestTargetType.Tutorial)
            {
                mapTitle = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_QUEST_TUTORIAL);
            }
            else
            {
                // The map name is read from the Map table's Name column by the quest's target map
                // id.
                mapTitle = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, quest.GetTargetMapID());
            }

            var txt = new System.Text.StringBuilder();
            txt.AppendFormat("{0}\n\n", quest.GetDescription());

            // 목표 과 맵 이름이 없는 경우 출력하지 말자.
            if (quest.GetTargetType() == QuestTargetType.Tutorial ||
                quest.GetTargetMapID() != 0)
            {
                txt.AppendFormat("{0} [{1}]\n", objectiveTitle, mapTitle);
            }
            else
            {
                txt.AppendFormat("{0} \n", objectiveTitle);
            }


            txt.AppendFormat("{0}\n\n", objectiveStr);

            // The level line appears only when the recommended level is above 1. It uses the NGUI
            // [RRGGBB]…[-] color markup, red when above the hero's level: recommended 30 with hero
            // level 25 gives [FF0000]30[-].
            if (quest.GetRecommandLevel() > 1)
            {
                string recommendTitle = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LIMIT_LEVEL);
                string recommendColor = "";
                int myLevel = SingletonMB<World>.Instance.getMainHero().@get().getLevel();
                if (quest.GetRecommandLevel() > myLevel)
                {
                    recommendColor = "FF0000";
                }
                else
                {
                    recommendColor = "FFFFFF";
                }


                txt.AppendFormat("{0} [{1}]{2}[-]", recommendTitle, recommendColor, quest.GetRecommandLevel());
            }
            

            labelDesc.text = txt.ToString();
        }


        void _OpenAnimation()
        {
            float delayTime = 0f;

            // When the first main quest is ready, the fade starts after 3 s.
            if (PO.Logic.Quest.IsFirstMainQuestReady() == true)
            {
                delayTime = 3f;
            }

            GetComponent<UIPanel>().alpha = 0.0f;

            // Fades alpha to 1 over 0.35 s with CubicOut, following the game time scale.
            TweenAlpha tweenAlpha = TweenAlpha.Begin(gameObject, 0.35f, 1.0f, delayTime);
            tweenAlpha.method = UITweener.Method.CubicOut;
            tweenAlpha.ignoreTimeScale = false;
        }


        private void _ClickClose()
        {
            // Reports false to the caller before closing.
            if (_callbackButton != null)
                _callbackButton(false);
            Close(false);
        }


        private void _ClickProgress()
        {
            if (_callbackButton != null)
            {
                // The accept sound plays only when a caller is listening; the window closes either
                // way.
                _callbackButton(true);

                SoundHelper.startSound("SndUI_Quest_Accept_01", null, transform.position, false, 0f, true, true);
            }
            Close(false);
        }


        private void _ClickComplete()
        {
            if (_callbackButton != null)
            {
                // Same as progress, with the complete sound.
                _callbackButton(true);

                SoundHelper.startSound("SndUI_Quest_Complete_01", null, transform.position, false, 0f, true, true);
            }
            Close(false);
        }

        private void _ClickAutoAcceptCheckBox()
        {
            // The toggle is saved as 0 or 1 and pushed to AutoPlayManager, so it also applies to
            // windows opened later.
            _saved_auto_accept = !_saved_auto_accept;
            _checkBoxMark.SetActive(_saved_auto_accept);

            UnityEngine.PlayerPrefs.SetInt("PLAYER_PREFS__QUEST_AUTO_ACCEPT", System.Convert.ToInt32(_saved_auto_accept));
            SingletonMB<World>.Instance.AutoPlayManager.SetAutoAccept(_saved_auto_accept);


            // Turning auto-accept off stops any running countdown and removes the number from both
            // labels.
            if (_saved_auto_accept == false)
            {
                // 카운트 계속 유지 + 체크 풀린 상태로 버튼 클릭하면 값이 돌게 되지
                _showCount = false;
                _autoCountTimer = 0.0f;

                _label_progress.text = _str_progress;
                _label_complted.text = _str_complted;
            }
        }

        protected override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();

            _ShowCompleteUI(false);

            // _isEnabled stays true until the next frame, so IsEnabled still reports true during
            // the frame the close finishes.
            CoroutineDelegate.Instance.nextFrame(() =>
            {
                _isEnabled = false;
            });
        }

        public void ShowAcceptButton()
        {
            _showButtonState = ButtonState.Accept;
            // The button appears 0.7 s later, in update.
            _button_ani_delay_timer = 0.7f;
        }

        public void ShowCompleteButton()
        {
            _showButtonState = ButtonState.Completed;
            _button_ani_delay_timer = 0.7f;
            // The complete overlay and greyed text show at once, while the button waits for the
            // delay.
            _ShowCompleteUI(true);
        }


        private void _ShowQuestButton(ButtonState state)
        {
            switch(state)
            {
                case ButtonState.Accept:
                    btnProgress.SetActive(true);
                    // The button pops in from scale 1.5 down to 1 over 0.15 s.
                    btnProgress.transform.localScale = new UnityEngine.Vector3(1.5f, 1.5f, 1.5f);
                    TweenScale.Begin(btnProgress, 0.15f, UnityEngine.Vector3.one);
                    break;
                case ButtonState.Completed:
                    btnComplete.SetActive(true);
                    btnComplete.transform.localScale = new UnityEngine.Vector3(1.5f, 1.5f, 1.5f);
                    TweenScale.Begin(btnComplete, 0.15f, UnityEngine.Vector3.one);
                    break;
            }
        }


        private void _ShowCompleteUI(bool bShow)
        {
            _completeUI.SetActive(bShow);

            // The text is reset to white first, so hiding the overlay always undoes the 606060
            // grey.
            labelDesc.color = UnityEngine.Color.white;

            if(bShow == true)
            {
                labelDesc.color = Utility.hexToColor("606060");
            }
        }

        public bool IsEnabled()
        {
            return _isEnabled;
        }

        public SimpleQuestInfo GetSimpleQuestInfo()
        {
            return _simpleInfo;
        }
    }
}
