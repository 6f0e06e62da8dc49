/*
 * Runs the in-battle quickslot panel. It passes frame time to the normal-attack, first skill,
 * secondary skill, party and optional infinity-tower slot buttons, and it handles the auto-battle,
 * PVP/PVE and target-lock buttons. Awake caches sprites and the secondary group's resting
 * position. Start wires the click handlers, picks the auto-play state from the game mode and
 * starts with the secondary bar closed. After that, update runs the auto-button cooldown fill and
 * stack-skill charging every frame. Quickslot IDs map to slots by fixed ranges: 1–4 first skills,
 * 10–13 secondary skills, 20 party, 22–25 infinity tower.
 */
using UnityEngine;
using System.Collections.Generic;
using PParam3;
using PO;
using PO.Skill;
using static PParam3.PParamData_One;


namespace PO.UI
{
    /// <summary>
    /// 게임 상 스킬 퀵슬롯 및 자동사냥 버튼 조작
    /// </summary>
    /// 
    public class WigBattleController : Widget
    {

        /// <summary>
        /// Destroyed at the start of Start, so it exists only until then; the secondary bar is
        /// opened through openSecondarySkillSlot instead.
        /// </summary>
        [SerializeField]
        private GameObject openSecondButton = null;
        /// <summary>
        /// Container that openSecondarySkillSlot and closeAllSecondarySlot show and slide; its
        /// local position at Awake is the resting point that both tweens use.
        /// </summary>
        [SerializeField]
        GameObject SecondarySkillGroup = null;
        /// <summary>
        /// Set while a secondary slide is running or while a close waits for its disappear timer.
        /// While it is true, open and close skip starting a new slide. Each slide's onFinished
        /// delegate or _DisappearSecondSkill sets it back to false.
        /// </summary>
        public bool _runSecondSkillDelay;

        /// <summary>
        /// Its own UISprite shows the cooldown through fillAmount, and its child
        /// "AutoBattleButtonBack" supplies the back sprite that _SetAutoButtonSprite recolours.
        /// </summary>
        [SerializeField]
        private GameObject _autoBattleButton;
        /// <summary>
        /// Kept out of the auto button's click area through SetExceptionWidget, and shown or hidden
        /// together with the button in SetActive.
        /// </summary>
        [SerializeField]
        private GameObject _autoBattleLabel;
        [SerializeField]
        private GameObject _pvp_Button;
        /// <summary>
        /// Shown only while SetTargetLock receives a valid hero and target. The on/off children
        /// below tell whether that target is the hero's pinned target.
        /// </summary>
        [SerializeField]
        private GameObject _targetLockButton;
        [SerializeField]
        private GameObject _sp_targetLockButton_on;
        [SerializeField]
        private GameObject _sp_targetLockButton_off;
        /// <summary>
        /// Filled once in Start from the text table.
        /// </summary>
        [SerializeField]
        UILabel SecondarySkillTitle;
        /// <summary>
        /// Written by openSecondarySkillSlot and SetSecondarySkillCount with the count they are
        /// given.
        /// </summary>
        [SerializeField]
        UILabel SecondarySkillCount;

        /// <summary>
        /// SetReservedSlot returns early for this slot's ID, so its reservation mark is never
        /// changed there.
        /// </summary>
        [SerializeField]
        private QuickslotButton normalAttackSlot;
        /// <summary>
        /// SetCoolTime, SetHideCoolTime and GetQuickslotCoolTime index this list by QuickslotID
        /// minus 1, so entry order must match IDs 1–4. It is also the only list searched for
        /// stack-skill display objects.
        /// </summary>
        [SerializeField]
        private List<QuickslotButton> skillQuickSlots = new List<QuickslotButton>();
        /// <summary>
        /// Indexed by QuickslotID minus 10 for IDs 10–13, so entry order must match those IDs.
        /// </summary>
        [SerializeField]
        private List<QuickslotButton> secondarySkillQuickSlots = new List<QuickslotButton>();
        /// <summary>
        /// Answers to QuickslotID._20. Awake hides it, and it is shown again only by
        /// setPartySkillQuickslotIcon for an AttackType 2 skill or by EnablePartySkillBtn.
        /// </summary>
        [SerializeField]
        private QuickslotButton partySkillSlot = null;

        /// <summary>
        /// Both tweens must be assigned for any slide to play. If either is null, open and close
        /// still change the open state and gray state but do not animate.
        /// </summary>
        [SerializeField]
        private TweenAlpha _tweenAlpha = null;
        [SerializeField]
        private TweenPosition _tweenPosition = null;
        /// <summary>
        /// Null until InitForInfifnityTower stores the list. Cooldown calls look these slots up by
        /// SlotID, but SetInfinityTowerSkillQuickslotIcon indexes them by position.
        /// </summary>
        private List<QuickslotButton> _infinityTowerQuickSlots = null;
        private UILabel _pvpLabel;
        private UISprite _spriteAuto;
        private UISprite _spriateAutoBack;
        private UISprite _spriteSecondarySkillGauge;
        private UISprite _spriteTargetLock;
        private ButtonHandler _buttonAutoBattle;

        private float _secondarySkillGaugeHeight;
        private float _secondarySkillGaugeOriginalHeight;

        /// <summary>
        /// The getter is private, so only this class invokes it. It receives 0 from Start,
        /// SetAutoBattle and option-originated clicks, 1 from a direct click, and 3 from
        /// DisableAutoBattleButton.
        /// </summary>
        public static System.Action<int> AutoBattleButtonCallback
        {
            private get;
            set;
        }

        public static System.Action BackButtonCallback
        {
            private get;
            set;
        }

        /// <summary>
        /// Invoked with the new PVP flag after every toggle or SetPVPButton call.
        /// </summary>
        public static System.Action<bool> PVP_ButtonCallback
        {
            private get;
            set;
        }

        /// <summary>
        /// True whenever AutoPlayManager's state is anything other than Off, re-read after each
        /// state change. DisableAutoBattleButton forces it false without touching the manager.
        /// </summary>
        private bool _bAuto;
        public bool IsAuto
        {
            get { return _bAuto; }
        }

        /// <summary>
        /// Set true by Awake, enable and Show; set false by disable and Hide.
        /// </summary>
        public bool IsEnabled
        {
            get;
            private set;
        }
        /// <summary>
        /// Starts from AutoPlayManager.IsEnablePVP_Battle in Start. It is flipped by the PVP button
        /// and overwritten by SetPVPButton; enable uses it to pick the label colour.
        /// </summary>
        private bool _bPVP;
        /// <summary>
        /// True from openSecondarySkillSlot until closeAllSecondarySlot. The close tween callback
        /// and the disappear timer check it to detect a reopen that happened during the close.
        /// </summary>
        private bool _isOpenSecondarySkill;

        /// <summary>
        /// Resting local position of the secondary group. A close slides from here to a point with
        /// x scaled by 2.5, and an open slides back here.
        /// </summary>
        private Vector3 _secondSkillOriginPos = UnityEngine.Vector3.zero;

        /// <summary>
        /// Hex colour string turned into a Color by Utility.hexToColor for the PVP label; the PVE
        /// label uses white.
        /// </summary>
        private const string _pvpLabelColor = "FF4545";
        #region 스택형 스킬
        /// <summary>
        /// 스택형스킬의 퀵슬롯 ID 리스트
        /// </summary>
        private List<QuickslotID> _stackSkill_SlotID_List;
        #endregion      // 스택형 스킬

        #region 자동사냥 버튼쿨 적용

        /// <summary>
        /// The 2-second default is replaced in Awake by SharedConstants.AUTOBATTLE_COOLTIME. It is
        /// the full cooldown used both to restart the timer and as the denominator of the fill
        /// ratio.
        /// </summary>
        private float COOLTIME_AUTOBATTLEBTN = 2f;
        /// <summary>
        /// Seconds left before the auto button accepts another click. ClickAutoBattle returns while
        /// this is above 0, and update counts it down and clamps it at 0.
        /// </summary>
        private float _cooltime_remain_autobattlebtn;

        #endregion

        /// <summary>
        /// Registers with the base Widget using both the Update and WithAlwaysUpdate flags.
        /// </summary>
        public WigBattleController()
            : base(UpdateType.Update | UpdateType.WithAlwaysUpdate)
        {
        }
        protected override void Awake()
        {
            // Hides the party slot first; it stays hidden until a party skill with AttackType 2 is
            // set or EnablePartySkillBtn shows it.
            base.Awake();

            if (partySkillSlot != null)
            {
                partySkillSlot.SetPartySkillFx(false);
                partySkillSlot.gameObject.SetActive(false);
            }

            // Must be read before any tween moves the group, because open and close both slide
            // relative to this saved point.
            _secondSkillOriginPos = SecondarySkillGroup.transform.localPosition;

            IsEnabled = true;

            #region 쿨타임 관련
            // Both the button sprite and its named "AutoBattleButtonBack" child are needed before
            // update and _SetAutoButtonSprite touch them; the lookup runs only when the button is
            // assigned.
            if (_spriteAuto == null
                && _autoBattleButton != null)
            {
                _spriteAuto = _autoBattleButton.GetComponent<UISprite>();
                _spriateAutoBack = Utility.findChild(_autoBattleButton, "AutoBattleButtonBack").GetComponent<UISprite>();
            }
            #endregion

            if (_spriteTargetLock == null && _targetLockButton != null)
            {
                _spriteTargetLock = _targetLockButton.GetComponent<UISprite>();
            }
            // Starts the target-lock button with the main hero and no target.
            SetTargetLock(World.Instance.getMainHero(), null);

            // Replaces the field default, so every later cooldown restart and fill ratio uses the
            // shared constant.
            COOLTIME_AUTOBATTLEBTN = SharedConstants.AUTOBATTLE_COOLTIME;

        }

        /// <summary>
        /// 각 버튼 초기화
        /// </summary>
        protected override void Start()
        {
            // Runs after Awake, so the cached sprites exist when _SetAutoButtonSprite runs below.
            base.Start();

            SecondarySkillTitle.text = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 173509);

            UnityEngine.Object.Destroy(openSecondButton);

            // Registered with a null click action only so that the press makes no sound and
            // applies no offset; the skill slots below get the same setup.
            ButtonHandler buttonHandler = ButtonHandler.Click(normalAttackSlot.gameObject, null);
            buttonHandler.UseSound = false;
            buttonHandler.UseOffset = false;

            // Direct clicks pass fromOption as false, so the callback receives 1. Clicks on the
            // label are excluded from the button.
            _buttonAutoBattle = ButtonHandler.Click(_autoBattleButton, (handler) => ClickAutoBattle());
            _buttonAutoBattle.SetExceptionWidget(_autoBattleLabel.GetComponent<UIWidget>());

            GameMode.Type type = World.Instance.getCurrentGameModeType();

            // Arena, single or elite dungeon and PVP modes switch to UseSkill if the last recorded
            // type was field or auto was off, and otherwise resume the last dungeon state. For
            // example, entering Dungeon_Single from the field gives UseSkill whatever the field
            // state was.
            if (type == GameMode.Type.Arena || type == GameMode.Type.Dungeon_Single ||
                type == GameMode.Type.Dungeon_Elite || type == GameMode.Type.PVP_Multi || type == GameMode.Type.PVP_Single)
            {
                if (World.Instance.AutoPlayManager.LastTypeIsField || World.Instance.AutoPlayManager.AutoState == AutoButtonState.Off)
                {
                    World.Instance.AutoPlayManager.SetAutoState(AutoButtonState.UseSkill);
                }
                else
                {
                    World.Instance.AutoPlayManager.SetAutoState(World.Instance.AutoPlayManager.LastAutoStateDungeon);
                }
            }
            else if (type == GameMode.Type.RVROccupy || type == GameMode.Type.HeadBattle)
            {
                World.Instance.AutoPlayManager.SetAutoState(AutoButtonState.Off);
            }
            else
            {
                // Every other mode restores the last state saved for the field.
                World.Instance.AutoPlayManager.SetAutoState(World.Instance.AutoPlayManager.LastAutoStateField);
            }

            // _bAuto is derived only after SetAutoState above, so it matches the state just
            // chosen.
            if (World.Instance.AutoPlayManager.AutoState == AutoButtonState.Off)
            {
                _bAuto = false;
            }
            else
            {
                _bAuto = true;
            }

            _SetAutoButtonSprite(World.Instance.AutoPlayManager.AutoState);

            if (AutoBattleButtonCallback != null)
                AutoBattleButtonCallback(0);

            // Runs only after the mode branch above has read LastTypeIsField.
            World.Instance.AutoPlayManager.SetLastType();

            _bPVP = World.Instance.AutoPlayManager.IsEnablePVP_Battle;
            // SetPVPButton and _ClickPVP_Button write to this cached label, so they depend on
            // Start having run.
            _pvpLabel =  _pvp_Button.GetComponentInChildren<UILabel>();
            if (_bPVP)
            {
                _pvpLabel.text = "PVP";
                _pvpLabel.color = Utility.hexToColor(_pvpLabelColor);
            }
            else
            {
                _pvpLabel.text = "PVE";
                _pvpLabel.color = Color.white;
            }

            ButtonHandler.Click(_pvp_Button, e => _ClickPVP_Button());

            // Same setup as the normal attack slot: silent, no press offset, no click action
            // attached here.
            for (int i = 0; i < skillQuickSlots.Count; i++)
            {
                ButtonHandler handler = ButtonHandler.Click(skillQuickSlots[i].gameObject, null);
                handler.UseSound = false;
                handler.UseOffset = false;
            }

            secondarySkillQuickSlots.ForEach((x) =>
            {
                ButtonHandler handler = ButtonHandler.Click(x.gameObject, null);
                handler.UseSound = false;
                handler.UseOffset = false;
            });
            ButtonHandler handlerForParty = ButtonHandler.Click(partySkillSlot.gameObject, null);
            handlerForParty.UseSound = false;
            handlerForParty.UseOffset = false;


            // Opens the battle with the secondary bar closed and grayed; when both tweens are set,
            // it also schedules the slide-out.
            closeAllSecondarySlot();

            ButtonHandler.Click(_targetLockButton, e => _ClickTargetLock());


        }

        /// <summary>
        /// 매 프레임마다 쿨타임이 돌아가도록 갱신
        /// </summary>
        public override void update(float elapsed_time)
        {
            #region 쿨타임 관련
            // Fill is 1 minus remaining over total. With a total of 2 and 0.5 seconds left after
            // the subtraction, fillAmount is 0.75. Once the time runs out, the else branch shows a
            // full button.
            if (_cooltime_remain_autobattlebtn > 0f)
            {
                _cooltime_remain_autobattlebtn -= elapsed_time;
                _spriteAuto.fillAmount = (1f - (_cooltime_remain_autobattlebtn / COOLTIME_AUTOBATTLEBTN));
            }
            else
            {
                _spriteAuto.fillAmount = 1f;
            }

            // Clamps an overshoot such as -0.01 back to 0, so the timer never goes negative and
            // the ClickAutoBattle gate opens.
            _cooltime_remain_autobattlebtn = System.Math.Max(_cooltime_remain_autobattlebtn, 0f);
            #endregion

            // Every slot button receives the frame time here so its own cooldown display advances.
            normalAttackSlot.update(elapsed_time);

            for (int i = 0; i < skillQuickSlots.Count; i++)
            {
                skillQuickSlots[i].update(elapsed_time);
            }

            for (int i = 0; i < secondarySkillQuickSlots.Count; i++)
            {
                secondarySkillQuickSlots[i].update(elapsed_time);
            }

            partySkillSlot.update(elapsed_time);

            if (_spriteSecondarySkillGauge != null)
            {
                // Shrinks by one fifth of the original height per second. With an original height
                // of 100 and a frame of 0.1 seconds, the height drops by 2 each frame.
                _secondarySkillGaugeHeight -= _secondarySkillGaugeOriginalHeight / 5f * elapsed_time;
                _spriteSecondarySkillGauge.height = (int)_secondarySkillGaugeHeight;
            }
            // Present only after InitForInfifnityTower.
            if (_infinityTowerQuickSlots != null)
            {
                for (int i = 0; i < _infinityTowerQuickSlots.Count; i++)
                    _infinityTowerQuickSlots[i].update(elapsed_time);
            }

            // For each slot recorded by SetStackIncreaseSkill, the skill property is read from
            // container 0, paired with its first-slot display objects and advanced by UpdateStack.
            if (_stackSkill_SlotID_List != null && World.Instance != null)
            {
                for (int i = 0; i < _stackSkill_SlotID_List.Count; i++)
                {
                    QuickslotID qSlotID = _stackSkill_SlotID_List[i];
                    Property property = World.Instance.getSkillPropertyContainer(0).getProperty(qSlotID);

                    StackSkill_PropertyController.DisplayObjects displayObjects = _Get_FirstSkillSlot_DisplayObjects(qSlotID);
                    // The lambda captures this iteration's property. In the infinity tower it
                    // reports used stacks (max minus remaining), max stacks and the remaining
                    // stack cooldown in milliseconds. For example, max 3, 1 remaining and 0.75
                    // seconds give 2, 3 and 750.
                    displayObjects.Action_OnCharged = () =>
                    {
                        if (!World.Instance.CurrentInifinityTower())
                            return;

                        // 충전될때마다 hero.cooltime 변경하기
                        PO.Logic.WorldSync.receivedHeroSkillCoolTime(World.Instance.getMainHero().get().HeroIdx,
                                                                                    property.getRawSkillData().ID,
                                                                                    property.MaxStackCount - property.RemainStackCount,
                                                                                    property.MaxStackCount,
                                                                                    (int)(property.Remainder_Stack_Cooltime * 1000f));
                    };
                    StackSkill_PropertyController.UpdateStack(property, elapsed_time, displayObjects);
                }
            }
        }

        /// <summary>
        /// Toggles only the auto button and its label; the slots and the rest of the widget stay as
        /// they are.
        /// </summary>
        public void SetActive(bool active)
        {
            _autoBattleButton.SetActive(active);
            _autoBattleLabel.SetActive(active);
        }
        /// <summary>
        /// Only the PVP button's active state changes; _bPVP and the label are left as they are.
        /// </summary>
        public void SetActivePVPButton(bool active)
        {
            _pvp_Button.SetActive(active);
        }
        public void enable()
        {
            // Re-enables every slot except the infinity-tower ones. If the PVP button has a
            // ButtonHandler, its label colour is restored from _bPVP, since disable greys the
            // button through IsEnabledWithColor.
            normalAttackSlot.Enable();
            for (int i = 0; i < skillQuickSlots.Count; i++)
            {
                skillQuickSlots[i].Enable();
            }
            for (int i = 0; i < secondarySkillQuickSlots.Count; i++)
            {
                secondarySkillQuickSlots[i].Enable();
            }
            partySkillSlot.Enable();

            ButtonHandler handler = _pvp_Button.GetComponent<ButtonHandler>();
            if (handler != null)
            {
                handler.IsEnabledWithColor = true;
                _pvpLabel = _pvp_Button.GetComponentInChildren<UILabel>();
                if (_bPVP)
                {
                    _pvpLabel.color = Utility.hexToColor(_pvpLabelColor);
                }
                else
                {
                    _pvpLabel.color = Color.white;
                }
            }
            IsEnabled = true;
        }
        public void disable()
        {
            // Mirrors enable: disables the same slots and turns off the PVP handler's colour, but
            // leaves the label colour as it is.
            normalAttackSlot.Disable();
            for (int i = 0; i < skillQuickSlots.Count; i++)
            {
                skillQuickSlots[i].Disable();
            }
            for (int i = 0; i < secondarySkillQuickSlots.Count; i++)
            {
                secondarySkillQuickSlots[i].Disable();
            }
            partySkillSlot.Disable();

            ButtonHandler handler = _pvp_Button.GetComponent<ButtonHandler>();
            if (handler != null)
            {
                handler.IsEnabledWithColor = false;
            }
            IsEnabled = false;
        }

        public void Show()
        {
            // Moves the widget along local z instead of deactivating it, so the GameObject stays
            // active; Hide pushes it to -10000 and Show brings it back to 0.
            transform.SetLocalPositionZ(0.0f);
            IsEnabled = true;
        }

        public void Hide()
        {
            transform.SetLocalPositionZ(-10000.0f);
            IsEnabled = false;
        }

        /// <summary>
        /// 자동 사냥 버튼 클릭함수
        /// </summary>
        public void ClickAutoBattle(bool fromOption = false)
        {
            #region 쿨타임 관련
            // While the cooldown runs, clicks do nothing at all, including the callback below.
            if (_cooltime_remain_autobattlebtn > 0f)
            {
                return;
            }

            #endregion

            // Outside active play the click is ignored and no cooldown starts.
            if (!World.Instance.NowPlaying)
            {
                return;
            }

            // The callback runs first and _bAuto is read from AutoPlayManager afterwards, so any
            // state change the callback makes is reflected here. Option-originated clicks pass 0
            // and direct clicks pass 1.
            if (AutoBattleButtonCallback != null)
                AutoBattleButtonCallback(fromOption ? 0 : 1);

            if (World.Instance.AutoPlayManager != null)
            {
                if (World.Instance.AutoPlayManager.AutoState == AutoButtonState.Off)
                {
                    _bAuto = false;
                }
                else
                {
                    _bAuto = true;
                }
            }
            else
            {
                Logger.error("battleController에서 자동 전투를 눌렀는데 AutoPlayManager가 null이라 리턴 ");
                return;
            }

            #region 쿨타임 적용

            // The cooldown restarts only after a click got past the checks above.
            _cooltime_remain_autobattlebtn = COOLTIME_AUTOBATTLEBTN;

            #endregion 쿨타임 적용

            _SetAutoButtonSprite(World.Instance.AutoPlayManager.AutoState);

            // Messages are suppressed while the Options window is open. In town with Options open,
            // the switch below still runs, but every branch skips its message.
            bool isOption = World.Instance.getMainUI().IsActiveWindow(WinID.Options);

            if (_bAuto)
            {
                if (World.Instance.IsInTown && isOption == false)
                { // 마을에서 전투 불가 메세지
                    World.Instance.SystemMsgDeliverer.PushMessage(316971);
                }
                else
                {
                    switch (World.Instance.AutoPlayManager.AutoState)
                    {
                        case AutoButtonState.UseSkill:
                            if (!isOption) World.Instance.SystemMsgDeliverer.PushMessage(805258);
                            break;
                        case AutoButtonState.WithoutSkill:
                            if (!isOption) World.Instance.SystemMsgDeliverer.PushMessage(805259);
                            break;
                        default:
                            Logger.error("USE_SKILLS/USE_NORMAL외에 다른 것이 넘어왔다. 넘어온것 {0}", World.Instance.AutoPlayManager.AutoState);
                            break;
                    }
                }
            }
            else
            {
                // Turning auto off also clears any reserved slot: SetReservedSlot with delete set
                // marks every non-normal slot unreserved.
                if (!isOption) World.Instance.SystemMsgDeliverer.PushMessage(805257);
                SetReservedSlot(QuickslotID.None, true);
            }
        }

        /// <summary>
        /// 챌린지 모드에서 스킬 쓰는 상태로 바꾸기
        /// </summary>
        public void SetAutoBattle()
        {
            // Forces UseSkill before any check, so the state changes even when play is not
            // running. The rest matches ClickAutoBattle without the cooldown gate or restart, and
            // the callback gets 0.
            World.Instance.AutoPlayManager.SetAutoState(AutoButtonState.UseSkill);

            if (!World.Instance.NowPlaying)
            {
                return;
            }

            if (AutoBattleButtonCallback != null)
                AutoBattleButtonCallback(0);

            if (World.Instance.AutoPlayManager != null)
            {
                if (World.Instance.AutoPlayManager.AutoState == AutoButtonState.Off)
                {
                    _bAuto = false;
                }
                else
                {
                    _bAuto = true;
                }
            }
            else
            {
                Logger.error("battleController에서 자동 전투를 눌렀는데 AutoPlayManager가 null이라 리턴 ");
                return;
            }

            _SetAutoButtonSprite(World.Instance.AutoPlayManager.AutoState);

            bool isOption = World.Instance.getMainUI().IsActiveWindow(WinID.Options);

            if (_bAuto)
            {
                if (World.Instance.IsInTown && isOption == false)
                { // 마을에서 전투 불가 메세지
                    World.Instance.SystemMsgDeliverer.PushMessage(316971);
                }
                else
                {
                    switch (World.Instance.AutoPlayManager.AutoState)
                    {
                        case AutoButtonState.UseSkill:
                            if (!isOption) World.Instance.SystemMsgDeliverer.PushMessage(805258);
                            break;
                        case AutoButtonState.WithoutSkill:
                            if (!isOption) World.Instance.SystemMsgDeliverer.PushMessage(805259);
                            break;
                        default:
                            Logger.error("USE_SKILLS/USE_NORMAL외에 다른 것이 넘어왔다. 넘어온것 {0}", World.Instance.AutoPlayManager.AutoState);
                           break;
                    }
                }
            }
            else
            {
                if (!isOption) World.Instance.SystemMsgDeliverer.PushMessage(805257);
                SetReservedSlot(QuickslotID.None, true);
            }
        }

        public void SetPVPButton(bool bPVP)
        {
            // Sets the flag outright rather than toggling it. The label, the message and the
            // callback are all applied even when the value has not changed.
            _bPVP = bPVP;

            if (_bPVP)
            {
                _pvpLabel.text = "PVP";
                _pvpLabel.color = Utility.hexToColor(_pvpLabelColor);
                World.Instance.SystemMsgDeliverer.PushMessage(312598);
            }
            else
            {
                _pvpLabel.text = "PVE";
                _pvpLabel.color = Color.white;
                World.Instance.SystemMsgDeliverer.PushMessage(312599);
            }
            if (PVP_ButtonCallback != null) PVP_ButtonCallback(_bPVP);
        }


        /// <summary>
        /// UseSkill and Off share the same sprites; only WithoutSkill switches the front sprite to
        /// the base image.
        /// </summary>
        private void _SetAutoButtonSprite(AutoButtonState state)
        {
            switch (World.Instance.AutoPlayManager.AutoState)
            {
                case AutoButtonState.UseSkill:
                    _spriteAuto.spriteName = "button_auto_2";
                    _spriateAutoBack.spriteName = "button_auto_2";
                    break;
                case AutoButtonState.Off:
                    _spriteAuto.spriteName = "button_auto_2";
                    _spriateAutoBack.spriteName = "button_auto_2";
                    break;
                case AutoButtonState.WithoutSkill:
                    _spriteAuto.spriteName = "button_auto_base";
                    _spriateAutoBack.spriteName = "button_auto_2";
                    break;
                default:
                    Logger.error("자동버튼 이미지 바꾸려는데 규격외의 무언가가 넘어왔다. 넘어온것 {0}", World.Instance.AutoPlayManager.AutoState);
                    break;
            }


            // The disable colour follows !_bAuto. The back sprite is white when auto is off and
            // gray when auto is on.
            if (_buttonAutoBattle != null)
            {
                _buttonAutoBattle.IsDisableColor = !_bAuto;
                _spriateAutoBack.color = _buttonAutoBattle.IsDisableColor ? Color.white : Color.gray;
            }
        }
        private void _ClickPVP_Button()
        {
            // With a valid main hero, a taunt buff blocks the toggle and the touch target is
            // cleared before switching. Without a hero, the toggle goes ahead with no check.
            HeroRef mainHero = World.Instance.getMainHero();
            if (Ref.check(mainHero))
            {
                if (mainHero.get().getBuffManager().HasBuff(PParam3.PParamData_One._ID_Buff.BUFF_Taunt))
                {
                    return;     // 도발시 리턴
                }
                PO.Logic.Targeting.SetTouchTarget_Null(mainHero, true);
            }

            _bPVP = !_bPVP;
            if (_bPVP)
            {
                _pvpLabel.text = "PVP";
                _pvpLabel.color = Utility.hexToColor(_pvpLabelColor);
                World.Instance.SystemMsgDeliverer.PushMessage(312598);
            }
            else
            {
                _pvpLabel.text = "PVE";
                _pvpLabel.color = Color.white;
                World.Instance.SystemMsgDeliverer.PushMessage(312599);
            }

            if (PVP_ButtonCallback != null) PVP_ButtonCallback(_bPVP);
        }

        /// <summary>
        /// 드래그 할 때 버튼 기능 상실
        /// </summary>
        public void DisableAutoBattleButton()
        {
            // Only this widget's view is changed: _bAuto and the disable colour. AutoPlayManager's
            // state is left alone, and the callback receives 3.
            _bAuto = false;
            if (_buttonAutoBattle != null)
                _buttonAutoBattle.IsDisableColor = !_bAuto;

            if (AutoBattleButtonCallback != null)
                AutoBattleButtonCallback(3);
        }

        public void setNormalAttack(_ID_Skill id, float remainCooltime)
        {
            // The normal attack slot gets the same icon, cooldown and learn-level setup as the
            // other slots.
            _setSkillIcon(id, normalAttackSlot, remainCooltime);
        }
        public void setFirstQuickslotIcon(List<_ID_Skill> list, List<float> remainCooltimes)
        {
            // list[i] goes into skillQuickSlots[i], so list must not be longer than the slot list.
            // A missing cooldown entry defaults to 0, and the stack number is hidden until the
            // step below shows it again.
            for (int i = 0; i < list.Count; i++)
            {
                float remainCooltime = 0f;
                if (remainCooltimes.Count > i)
                    remainCooltime = remainCooltimes[i];

                _setSkillIcon(list[i], skillQuickSlots[i], remainCooltime);
                skillQuickSlots[i].HideStackNumber();
            }

            // After the icons, the skills whose stack count is raised get their stack display and
            // their entry in the list that update drives.
            Dictionary<_ID_Skill, int> skillID_Dict = PO.Logic.Combat.Check_SkillCount_Increase_Activation();
            if (skillID_Dict != null && 0 < skillID_Dict.Count)
                SetStackIncreaseSkill(skillID_Dict);
        }
        public void setSecondaryQuickslotIcon(List<_ID_Skill> list, List<float> remainCooltimes)
        {
            // Same pairing by index as the first slots, but with no stack handling.
            for (int i = 0; i < list.Count; i++)
            {
                float remainCooltime = 0f;
                if (remainCooltimes.Count > i)
                    remainCooltime = remainCooltimes[i];

                _setSkillIcon(list[i], secondarySkillQuickSlots[i], remainCooltime);
            }
        }
        public void setPartySkillQuickslotIcon(_ID_Skill skillID, float remainCooltime)
        {
            _setSkillIcon(skillID, partySkillSlot, remainCooltime);

            // AttackType 2 shows the slot with its FX, and any other type hides both. If the skill
            // data is missing, visibility is left unchanged.
            Data_Skill raw_data = PParam.Instance.GetData_Skill((int)skillID);
            if (raw_data != null)
            {
                bool enable = (raw_data.AttackType == 2);
                partySkillSlot.gameObject.SetActive(enable);
                partySkillSlot.SetPartySkillFx(enable);
            }
        }
        public void setPartySkillQuickslotIcon(_ID_Buff buffID)
        {
            _setSkillIcon(buffID, partySkillSlot);
        }
        public void clearPartySkillQuickslotIcon()
        {
            _clearSkillIcon(partySkillSlot);
        }

        public void InitForInfifnityTower(List<QuickslotButton> slotList)
        {
            // Stores the caller's list itself, so later cooldown and reservation calls act on
            // whatever that list holds.
            _infinityTowerQuickSlots = slotList;
        }

        public void SetInfinityTowerSkillQuickslotIcon(int index, _ID_Skill skillID, float remainCooltime = 0f)
        {
            // Indexes 4 and above are logged and ignored; index is a position in the stored list,
            // not a QuickslotID.
            if (4 <= index)
            {
                Logger.error("SetInfinityTowerSkillQuickslotIcon::슬롯 인덱스는 3까지만!! 입력인자:{0}, {1}", index, skillID.ToString());
                return;
            }
            QuickslotButton slot = _infinityTowerQuickSlots[index];
            _setSkillIcon(skillID, slot, remainCooltime);
        }

        public void LockAllSkillSlot()
        {
            // Locks the normal, first, secondary and party slots; infinity-tower slots are not
            // touched.
            normalAttackSlot.@lock();
            for (int i = 0; i < skillQuickSlots.Count; i++)
                skillQuickSlots[i].@lock();

            for (int i = 0; i < secondarySkillQuickSlots.Count; i++)
                secondarySkillQuickSlots[i].@lock();

            partySkillSlot.@lock();
        }
        public void UnlockNormalAttackSlot()
        {
            normalAttackSlot.unlock();
        }
        public void EnablePartySkillBtn(bool enable)
        {
            partySkillSlot.gameObject.SetActive(enable);
        }
        public void lockFirstSkillSlot(QuickslotID slot_id)
        {
            // Stops at the first slot whose SlotID matches; an ID with no slot does nothing.
            for (int i = 0; i < skillQuickSlots.Count; i++)
            {
                if (skillQuickSlots[i].SlotID == slot_id)
                {
                    skillQuickSlots[i].@lock();
                    return;
                }
            }
        }
        public void unlockFirstSkillSlot(QuickslotID slot_id)
        {
            for (int i = 0; i < skillQuickSlots.Count; i++)
            {
                if (skillQuickSlots[i].SlotID == slot_id)
                {
                    skillQuickSlots[i].unlock();
                    return;
                }
            }
        }
        public void lockSecondSkillSlot(QuickslotID slot_id)
        {
            for (int i = 0; i < secondarySkillQuickSlots.Count; i++)
            {
                if (secondarySkillQuickSlots[i].SlotID == slot_id)
                {
                    secondarySkillQuickSlots[i].@lock();
                    return;
                }
            }
        }
        public void unlockSecondSkillSlot(QuickslotID slot_id)
        {
            for (int i = 0; i < secondarySkillQuickSlots.Count; i++)
            {
                if (secondarySkillQuickSlots[i].SlotID == slot_id)
                {
                    secondarySkillQuickSlots[i].unlock();
                    return;
                }
            }
        }
        public void SetReservedSlot(QuickslotID slot_id, bool delete = false)
        {
            // 일반 스킬 아이콘 건들지 마라
            if (slot_id == normalAttackSlot.SlotID)
                return;

            // 예약 슬롯 있는지 체크하기 위해 리스트로 만듬
            List<QuickslotButton> tempList = new List<QuickslotButton>();
            // Collects first, secondary, infinity-tower (when present) and party slots into one
            // list, so a single pass can mark one slot reserved and clear all the others.
            tempList.AddRange(skillQuickSlots);
            tempList.AddRange(secondarySkillQuickSlots);

            if (_infinityTowerQuickSlots != null && 0 < _infinityTowerQuickSlots.Count)
                tempList.AddRange(_infinityTowerQuickSlots);
            
            tempList.Add(partySkillSlot);

            // Every slot with a matching ID is marked, and all others are cleared. With slot_id
            // 11, the secondary slot with ID 11 is set and all others are cleared; with delete
            // set, every slot is cleared.
            for (int i = 0, count = tempList.Count; i < count; i++)
            {
                if (tempList[i].SlotID == slot_id && !delete)
                    tempList[i].SetReservedSlot(true);
                else
                    tempList[i].SetReservedSlot(false);
            }
        }
        public void lockPartySkillSlot()
        {
            // Unlike the other lock calls, the party slot is locked with an argument of true.
            partySkillSlot.@lock(true);
        }
        public void unlockPartySkillSlot()
        {
            partySkillSlot.unlock();
        }

        public void refreshChargeCount(int current, int max)
        {
            // Charge gauge data goes only to the normal attack slot.
            normalAttackSlot.setChargeGauge(current, max);
        }
        public void openSecondarySkillSlot(int count)
        {
            #region 스킬슬롯 변경 중인 상태 (Combat 참조)
            // Combat.ChangingSkillQuickSlot is set around the slot reset, and _secondarySkillOpen
            // sets it back to false once the slots are restored.
            Logic.Combat.ChangingSkillQuickSlot = true;
            #endregion     // 스킬슬롯 변경 중인 상태 (Combat 참조)

            _isOpenSecondarySkill = true;
            SecondarySkillCount.text = count.ToString();
            _secondarySkillOpen();

            // The availability sound plays only when the group was inactive in the hierarchy, so
            // reopening an already visible bar stays silent.
            if (SecondarySkillGroup.activeInHierarchy == false)
            {
                SoundHelper.startSound("SndUI_SpecialSkill_Available");

            }
            SecondarySkillGroup.SetActive(true);

            // A slide already in progress is left alone. Otherwise the group tweens from wherever
            // it is to its resting point, and the finish handler clears the flag and removes
            // itself.
            if (!_runSecondSkillDelay)
            {
                if (_tweenAlpha != null && _tweenPosition != null)
                {
                    _runSecondSkillDelay = true;
                    _tweenPosition.from = SecondarySkillGroup.transform.localPosition;
                    _tweenPosition.to = _secondSkillOriginPos;
                    _tweenPosition.onFinished.Add(new EventDelegate(() =>
                    {
                        _runSecondSkillDelay = false;
                        _tweenPosition.onFinished.Clear();
                    }));

                    _SlideSecondSkill(true);
                }
            }
        }

        void _secondarySkillOpen()
        {
            // Every secondary slot is moved back to its position and un-grayed;
            // closeAllSecondarySlot is what grays them.
            for (int i = 0; i < secondarySkillQuickSlots.Count; i++)
            {
                secondarySkillQuickSlots[i].ResetSlotPosition();
                secondarySkillQuickSlots[i].SetTextureGray(false);
            }

            #region 스킬슬롯 변경 중인 상태 (Combat 참조)
            Logic.Combat.ChangingSkillQuickSlot = false;
            #endregion     // 스킬슬롯 변경 중인 상태 (Combat 참조)
        }

        public void closeAllSecondarySlot()
        {
            #region 스킬슬롯 변경 중인 상태 (Combat 참조)
            Logic.Combat.ChangingSkillQuickSlot = true;
            #endregion     // 스킬슬롯 변경 중인 상태 (Combat 참조)

            // Cleared before the slots are grayed, so a pending tween callback or timer sees the
            // bar as closed.
            _isOpenSecondarySkill = false;

            for (int i = 0; i < secondarySkillQuickSlots.Count; i++)
            {
                secondarySkillQuickSlots[i].SetTextureGray(true);
            }

            if (!_runSecondSkillDelay)
            {
                // The flag is raised before the slide is scheduled, so an open that arrives during
                // the wait skips its own slide; _DisappearSecondSkill then sees the reopen.
                _runSecondSkillDelay = true;
                if (_tweenAlpha != null && _tweenPosition != null)
                {
                    _tweenPosition.from = _secondSkillOriginPos;
                    var moveDest = _secondSkillOriginPos;
                    // The off-screen target scales only x. A resting x of 100 slides out to 250,
                    // while y and z stay the same.
                    moveDest.x *= 2.5f;
                    _tweenPosition.to = moveDest;

                    _tweenPosition.onFinished.Add(new EventDelegate(() =>
                    {
                        _runSecondSkillDelay = false;
                        // When the slide-out ends with the bar still closed, any reservation in
                        // slots 10–13 is cleared from the UI and GetReservedQuickSlot is called
                        // with true. A reopen skips this, and the listener stays registered.
                        if (SecondarySkillGroup != null && _isOpenSecondarySkill == false)
                        {
                            QuickslotID _reservedSlotID = Singleton<HeroController>.Instance.GetReservedQuickSlot(false);
                            if (_reservedSlotID >= QuickslotID._10 && _reservedSlotID <= QuickslotID._13)
                            {
                                this.SetReservedSlot(_reservedSlotID, true);
                                Singleton<HeroController>.Instance.GetReservedQuickSlot(true);
                            }

                            _tweenPosition.onFinished.Clear();
                        }
                    }));

                    // The slide-out starts only after Config.SecondSkillDisappearTerm, through
                    // _DisappearSecondSkill.
                    HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Config.SecondSkillDisappearTerm, _DisappearSecondSkill);
                }
            }

            #region 스킬슬롯 변경 중인 상태 (Combat 참조)
            Logic.Combat.ChangingSkillQuickSlot = false;
            #endregion     // 스킬슬롯 변경 중인 상태 (Combat 참조)
        }

        /// <summary>
        /// Runs when the close timer fires.
        /// </summary>
        void _DisappearSecondSkill()
        {
            // An open during the wait keeps the bar where it is and clears the delay flag instead
            // of hiding it.
            if (_runSecondSkillDelay)
            {
                if (_isOpenSecondarySkill)
                    _runSecondSkillDelay = false;
                else
                    _SlideSecondSkill(false);
            }
        }

        /// <summary>
        /// Durations and alpha direction come from Config: fading in goes from 0 to 1 and fading
        /// out from 1 to 0. Both tweens are reset, so each slide starts from its from value.
        /// </summary>
        void _SlideSecondSkill(bool isOn)
        {
            if (_tweenAlpha != null && _tweenPosition != null)
            {
                _tweenPosition.duration = isOn ? Config.SecondSkillSlideInTime : Config.SecondSkillSlideOutTime;
                _tweenAlpha.duration = isOn ? Config.SecondSkillFadeInTime : Config.SecondSkillFadeOutTime;
                _tweenAlpha.from = isOn ? 0.0f : 1.0f;
                _tweenAlpha.to = isOn ? 1.0f : 0.0f;

                _tweenPosition.ResetToBeginning();
                _tweenAlpha.ResetToBeginning();

                _tweenPosition.PlayForward();
                _tweenAlpha.PlayForward();
                // The ease method is assigned after PlayForward: BounceIn when opening, BounceOut
                // when closing.
                _tweenPosition.method = isOn ? UITweener.Method.BounceIn : UITweener.Method.BounceOut;
            }
        }

        public bool IsOpenSecondarySkill()
        {
            // Reads the flag set by open and cleared by close, regardless of whether the slide has
            // finished.
            return _isOpenSecondarySkill;
        }
        public void resetAllCooltimes()
        {
            // Only the first skill slots and the party slot are reset; secondary and
            // infinity-tower slots keep their cooldowns.
            for (int i = 0; i < skillQuickSlots.Count; i++)
            {
                skillQuickSlots[i].resetCooltime();
            }
            partySkillSlot.resetCooltime();
        }
        public void SetCoolTime(QuickslotID id, float coolTime)
        {
            // Relies on QuickslotID._1–_4 having the values 1–4 and _10–_13 the values 10–13; for
            // example, _12 maps to secondary index 2. IDs outside the listed ranges are ignored.
            if (id == QuickslotID._1 || id == QuickslotID._2 || id == QuickslotID._3 || id == QuickslotID._4)
            {
                int index = ((int)id) - 1;
                skillQuickSlots[index].StartCoolTime(coolTime);
            }
            else if (id == QuickslotID._10 || id == QuickslotID._11 || id == QuickslotID._12 || id == QuickslotID._13)
            {
                int index = ((int)id) - 10;
                secondarySkillQuickSlots[index].StartCoolTime(coolTime);
            }
            else if (id == QuickslotID._20)
            {
                partySkillSlot.StartCoolTime(coolTime);
            }
            else if  (id == QuickslotID._22 || id == QuickslotID._23 || id == QuickslotID._24 || id == QuickslotID._25)
            {
                if (_infinityTowerQuickSlots != null)
                {
                    QuickslotButton slotBtn = _infinityTowerQuickSlots.Find((QuickslotButton v) => { return v.SlotID == id; });
                    if (slotBtn != null)
                    {
                        // Infinity-tower slots are forced to show their cooldown before it starts,
                        // even if SetHideCoolTime hid it.
                        slotBtn.IsShowCooltime = true;//쿨타임 HIDE일때는 여기서 쿨타임 나타나도록 설정.
                        slotBtn.StartCoolTime(coolTime);
                    }
                    else
                        Logger.error("무한탑 스킬 쿨타임 설정하려는데 슬롯을 못찾음...{0}", id.ToString());
                }
            }
        }
        public void SetHideCoolTime(QuickslotID slotId, bool _enable)
        {
            // The value is written to IsShowCooltime, so passing true makes the cooldown visible.
            // The ID mapping is the same as in SetCoolTime.
            if (slotId == QuickslotID._1 || slotId == QuickslotID._2 || slotId == QuickslotID._3 || slotId == QuickslotID._4)
            {
                int index = ((int)slotId) - 1;
                skillQuickSlots[index].IsShowCooltime = _enable;
            }
            else if (slotId == QuickslotID._10 || slotId == QuickslotID._11 || slotId == QuickslotID._12 || slotId == QuickslotID._13)
            {
                int index = ((int)slotId) - 10;
                secondarySkillQuickSlots[index].IsShowCooltime = _enable;
            }
            else if (slotId == QuickslotID._20)
            {
                partySkillSlot.IsShowCooltime = _enable;
            }
            else if (slotId == QuickslotID._22 || slotId == QuickslotID._23 || slotId == QuickslotID._24 || slotId == QuickslotID._25)
            {
                if (_infinityTowerQuickSlots != null)
                {
                    QuickslotButton slotBtn = _infinityTowerQuickSlots.Find((QuickslotButton v) => { return v.SlotID == slotId; });
                    if (slotBtn != null)
                        slotBtn.IsShowCooltime = _enable;
                    else
                        Logger.error("무한탑 스킬 쿨타임 HIDE 설정 하려는데 슬롯을 못찾음...{0}", slotId.ToString());
                }
            }
        }

        public float GetQuickslotCoolTime(QuickslotID id)
        {
            // Uses the same ID-to-slot mapping. Unknown IDs, a missing tower list or an unmatched
            // tower slot all return 0.
            if (id == QuickslotID._1 || id == QuickslotID._2 || id == QuickslotID._3 || id == QuickslotID._4)
            {
                int index = ((int)id) - 1;
                return skillQuickSlots[index].GetRemainCoolTime();
            }
            else if (id == QuickslotID._10 || id == QuickslotID._11 || id == QuickslotID._12 || id == QuickslotID._13)
            {
                int index = ((int)id) - 10;
                return secondarySkillQuickSlots[index].GetRemainCoolTime();
            }
            else if (id == QuickslotID._20)
            {
                return partySkillSlot.GetRemainCoolTime();
            }
            else if (id == QuickslotID._22 || id == QuickslotID._23 || id == QuickslotID._24 || id == QuickslotID._25)
            {
                if (_infinityTowerQuickSlots != null)
                {
                    QuickslotButton slotBtn = _infinityTowerQuickSlots.Find((QuickslotButton v) => { return v.SlotID == id; });
                    if (slotBtn != null)
                    {
                        return slotBtn.GetRemainCoolTime();
                    }
                }
            }

            return 0f;
        }
        /// <summary>
        /// 퀵슬롯 쿨타임중인 스킬이 있는지
        /// </summary>
        /// <returns>쿨타임중이면 true</returns>
        public bool GetExistQuickSlotCooltime()
        {
            // Only the first skill slots and the party slot are checked; secondary and
            // infinity-tower cooldowns never make this true.
            foreach (QuickslotButton quickslot in skillQuickSlots)
                if (quickslot.ExistCooltime())
                    return true;

            if (partySkillSlot != null && partySkillSlot.ExistCooltime())
                return true;

            return false;
        }
        public void SetSecondarySkillCount(int count)
        {
            // Updates the label text only; it does not open or close the bar.
            SecondarySkillCount.text = count.ToString();
        }
        private void _setSkillIcon(_ID_Skill id, QuickslotButton slot, float remainCooltime = 0f)
        {
            // The icon comes from the skill data's Icon field through ResourceManager, and the
            // slot's UITexture is re-enabled in case _clearSkillIcon turned it off.
            Data_Skill raw_data = PParam.Instance.GetData_Skill((int)id);
            Texture2D texture = ResourceManager.Instance.GetIcon(raw_data.Icon);
            var icon = slot.GetObjSkillIcon().GetComponent<UITexture>();
            icon.enabled = true;
            icon.mainTexture = texture;

            // 리젼 입장했을시 쿨타임 리프레시
            if (World.Instance.AutoReconnEnterZone == false)
            {
                // Cooldown state is rebuilt only when AutoReconnEnterZone is false. A negative
                // remainCooltime leaves the slot reset, and the total is the data Cooltime
                // multiplied by Constants.DIVIDE_VALUE.
                slot.resetCooltime();
                if (0 <= remainCooltime)
                {
                    float coolTime = raw_data.Cooltime * Constants.DIVIDE_VALUE;
                    slot.SetCoolTimeData(remainCooltime, coolTime);
                }
            }

            // LearnLevel comes from the first learn entry whose SkillID matches. If none matches,
            // the slot keeps its previous LearnLevel.
            var skillLearnData = PParam.Instance.GetAllData_SkillLearnData();
            if (skillLearnData != null)
            {
                foreach (var data in skillLearnData)
                {
                    if (data.Value.SkillID == (int)id)
                    {
                        slot.LearnLevel = data.Value.LearnLevel;
                        break;
                    }
                }

            }
        }
        private void _setSkillIcon(_ID_Buff id, QuickslotButton slot)
        {
        }
        private void _clearSkillIcon(QuickslotButton slot)
        {
            // Clearing hides the icon texture, the slot object, the party FX and the stack number
            // all together.
            slot.GetObjSkillIcon().GetComponent<UITexture>().enabled = false;
            slot.gameObject.SetActive(false);
            slot.SetPartySkillFx(false);
            slot.HideStackNumber();
        }

        /// <summary>
        /// 타겟 고정 버튼 표시 설정
        /// </summary>
        /// <param name="mainHero"></param>
        /// <param name="target"></param>
        public void SetTargetLock(HeroRef mainHero, UnitRef target)
        {
            // Both refs must pass Ref.check for the button to show. It reads on with alpha 1 when
            // the target is the pinned target, and off with alpha 0.5 otherwise.
            if (Ref.check(mainHero) && Ref.check(target))
            {
                UnitRef pinnedTarget = mainHero.get().GetPinnedTarget();
                if (Ref.check(pinnedTarget) && pinnedTarget.Equals(target))
                {
                    _sp_targetLockButton_on.SetActive(true);
                    _sp_targetLockButton_off.SetActive(false);
                    _spriteTargetLock.alpha = 1.0f;
                }
                else
                {
                    _sp_targetLockButton_on.SetActive(false);
                    _sp_targetLockButton_off.SetActive(true);
                    _spriteTargetLock.alpha = 0.5f;
                }
                _targetLockButton.SetActive(true);
            }
            else
            {
                _targetLockButton.SetActive(false);
            }
        }
        /// <summary>
        /// 타겟 고정 버튼 클릭 이벤트
        /// </summary>
        void _ClickTargetLock()
        {
            // Ignored while the button is hidden, when there is no main hero, or when the hero has
            // no selected target.
            if (!(_targetLockButton.activeSelf == true))
            {
                return;
            }
            HeroRef mainHero = World.Instance.getMainHero();
            if (!Ref.check(mainHero))
            {
                return;
            }
            UnitRef selectTarget = mainHero.get().getMainTargetUnit();
            if (!Ref.check(selectTarget))
            {
                return;
            }
            UnitRef pinnedTarget = mainHero.get().GetPinnedTarget();
            // The button's on child decides the action. When on and the selection is the pinned
            // target, the pin is cleared; when off and the selection is not pinned, it is set
            // through setMainTargetUnit. Other combinations do nothing.
            if (_sp_targetLockButton_on.activeSelf == true)
            {
                //선택한 타겟으로 잠금이면 고정 해제
                if (selectTarget.Equals(pinnedTarget))
                {
                    mainHero.get().ClearPinnedTarget();
                    SetTargetLock(mainHero, selectTarget);
                }
            }
            else
            {
                //고정되어 있지 않는 상태에서 버튼 클릭하면 선택한 타겟 잠금
                if (!selectTarget.Equals(pinnedTarget))
                {
                    mainHero.get().setMainTargetUnit(selectTarget, true, true);
                    SetTargetLock(mainHero, selectTarget);
                }
            }
        }

        public void SetStackIncreaseSkill(Dictionary<_ID_Skill, int> skillID_Dict)
        {
            // Skill properties are read from container 0, the same container update uses.
            PropertyContainer skillPropertyContainer = World.Instance.getSkillPropertyContainer(0/*최상위 스킬확정 변수가 없어서.*/);

            // The list is rebuilt on every call, so only the skills in this dictionary keep
            // charging in update.
            if (_stackSkill_SlotID_List == null)
                _stackSkill_SlotID_List = new List<QuickslotID>();
            else
                _stackSkill_SlotID_List.Clear();


            var enumerator = skillID_Dict.GetEnumerator();
            while (enumerator.MoveNext())
            {
                _ID_Skill skillID = enumerator.Current.Key;
                int increaseValue = enumerator.Current.Value;
                QuickslotID destSlotID = skillPropertyContainer.getQuickslotID(skillID);
                Property property = skillPropertyContainer.getProperty(skillID);

                // Skills with no first-skill slot are skipped and never added to the list.
                QuickslotButton slot = skillQuickSlots.Find((v) => { return v.SlotID == destSlotID; });
                if (slot == null)
                    continue;

                // The stack maximum is applied before the number is shown; a server-locked
                // property keeps its number hidden but is still tracked.
                SetMaxStack(slot.SlotID, property, increaseValue);
                if(property.IsServerLock == false)
                    slot.ShowStackNumber();

                _stackSkill_SlotID_List.Add(destSlotID);
            }
        }
        public void HideAllStackNumber()
        {
            // Only first skill slots carry stack numbers here.
            for (int i = 0; i < skillQuickSlots.Count; i++)
            {
                skillQuickSlots[i].HideStackNumber();
            }
        }

        public void ResetStackMaxCount()
        {
            // Restores MaxStackCount of each equipped first skill to its data StackCnt, undoing
            // any raise from SetStackIncreaseSkill; the slot displays are not refreshed.
            PropertyContainer skillPropertyContainer = World.Instance.getSkillPropertyContainer(0);

            List<_ID_Skill> rootSkillIDList = skillPropertyContainer.GetFirstSkillIDList();       // 장착중인 스킬 ID 리스트
            for (int i = 0; i < rootSkillIDList.Count; i++)
            {
                Property property = skillPropertyContainer.getProperty(rootSkillIDList[i]);
                property.MaxStackCount = property.getRawSkillData().StackCnt;
            }
        }

        /// <summary>
        /// 스택형 스킬. 충전버틴 쿨타임 시작
        /// </summary>
        public void Start_StackSkill_Cooltime(QuickslotID qSlotID, Property destProperty)
        {
            // The cooldown starts on the property, with the first skill slot matching qSlotID
            // supplying the display.
            StackSkill_PropertyController.DisplayObjects displayObjects = _Get_FirstSkillSlot_DisplayObjects(qSlotID);

            StackSkill_PropertyController.StartCooltime(destProperty, displayObjects);
        }
        public void Reset_StackSkill_Cooltime(QuickslotID qSlotID, Property destProperty)
        {
            // The cooldown is reset before the stack, on the same display objects.
            StackSkill_PropertyController.DisplayObjects displayObjects = _Get_FirstSkillSlot_DisplayObjects(qSlotID);

            StackSkill_PropertyController.ResetCooltime(destProperty, displayObjects);
            StackSkill_PropertyController.ResetStack(destProperty, displayObjects);
        }
        /// <summary>
        /// 스택 리셋. 쿨타임 리셋안함
        /// </summary>
        public void ResetStack(QuickslotID qSlotID, Property destProperty)
        {
            // Resets only the stack count display and property; the running cooldown continues.
            StackSkill_PropertyController.DisplayObjects displayObjects = _Get_FirstSkillSlot_DisplayObjects(qSlotID);

            StackSkill_PropertyController.ResetStack(destProperty, displayObjects);
        }
        /// <summary>
        /// 스택형스킬 사용
        /// </summary>
        /// <param name="qSlotID"></param>
        /// <param name="destProperty"></param>
        public void UseStack(QuickslotID qSlotID, Property destProperty)
        {
            // Consuming a stack is delegated to the controller with this slot's display objects.
            StackSkill_PropertyController.DisplayObjects displayObjects = _Get_FirstSkillSlot_DisplayObjects(qSlotID);

            StackSkill_PropertyController.UseStack(destProperty, displayObjects);
        }
        /// <summary>
        /// 스택형스킬 충전
        /// </summary>
        public void ChargeStack(QuickslotID qSlotID, Property destProperty, float remaintime = 0f)
        {
            // remaintime defaults to 0 and is passed through to the controller unchanged.
            StackSkill_PropertyController.DisplayObjects displayObjects = _Get_FirstSkillSlot_DisplayObjects(qSlotID);

            StackSkill_PropertyController.ChargeStack(destProperty, remaintime, displayObjects);
        }
        public void SetMaxStack(QuickslotID qSlotID, Property destProperty, int max_stack_cnt)
        {
            // Also used by SetStackIncreaseSkill to apply the raised maximum.
            StackSkill_PropertyController.DisplayObjects displayObjects = _Get_FirstSkillSlot_DisplayObjects(qSlotID);

            StackSkill_PropertyController.SetMaxStack(destProperty, max_stack_cnt, displayObjects);
        }

        public void SetStack(QuickslotID qSlotID, Property destProperty, int used_stackCnt, float remaintime)
        {
            // Sets the used count and the remaining time together through the controller.
            StackSkill_PropertyController.DisplayObjects displayObjects = _Get_FirstSkillSlot_DisplayObjects(qSlotID);

            StackSkill_PropertyController.SetStack(destProperty, used_stackCnt, remaintime, displayObjects);
        }

        private StackSkill_PropertyController.DisplayObjects _Get_FirstSkillSlot_DisplayObjects(QuickslotID qSlotID)
        {
            // Only first skill slots are searched. If no slot matches, the returned object keeps
            // its default fields; the fast-touch and wait-time displays are always left null.
            StackSkill_PropertyController.DisplayObjects displayObjects = new StackSkill_PropertyController.DisplayObjects();

            QuickslotButton slot = skillQuickSlots.Find((v) => { return v.SlotID == qSlotID; });
            if (slot != null)
            {
                displayObjects.Tex_FastTouchBlockTime = null;
                displayObjects.Sprite_StackChargeWaitTime = null;
                displayObjects.Sprite_ParentStackNumber = slot.Sprite_Parent_StackNumber;
                displayObjects.Sprite_RemainStackNumber = slot.Sprite_Remain_StackNumber;
                displayObjects.Action_OnChanged_RemainStackCount = slot.OnChanged_StackNumber;
            }

            return displayObjects;
        }
    }

}
