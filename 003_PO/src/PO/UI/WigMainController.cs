/*
 * Runs the main control HUD: it switches between the battle, NPC job and town panels, wires the
 * jump, talk, research and special move buttons, and forwards the Space and F keys. Two flags,
 * _enterTown and _focusedNpc, map onto four States through _ChangeState. That method skips
 * repeats, refuses changes during duel mode and reports each applied state through
 * ChangeStateCallback. The dodge skill's cooldown and stacks live in _dodgeProperty and are drawn
 * by Skill.StackSkill_PropertyController on four shared UI elements. They are ticked each update
 * and reset or adjusted by the public dodge methods. Button presses share one visual dip, guarded
 * by _JumpOffset.
 */
using UnityEngine;
using System.Collections.Generic;
using PO.Logic;
using static PParam3.PParamData_One;

namespace PO.UI
{

    public class WigMainController : Widget
    {
        /// <summary>
        /// Derived from the two flags: neither set gives Battle, town only gives TownOnly, NPC only
        /// gives NpcOnly, and both give TownAndNpc. None holds only until the first change.
        /// </summary>
        public enum State
        {
            None = 0,
            Battle,
            TownOnly,
            NpcOnly,
            TownAndNpc,
        }

        [SerializeField]
        private WigBattleController _wig_battleController = null;
        [SerializeField]
        private WigNpcJobController _wig_npcJobController = null;
        [SerializeField]
        private WigTownControlPad _wig_townControlPad = null;
        [SerializeField]
        private WigJoypad _wig_joypad = null;

        [SerializeField]
        private GameObject _btnJump = null;
        [SerializeField]
        private GameObject _btnTalk = null;
        [SerializeField]
        private GameObject _btnResearch = null;
        [SerializeField]
        private GameObject _btnSpecialMove = null;

        [SerializeField]
        private UITexture _specialMoveCooltime = null;
        [SerializeField]
        private UISprite _specialMoveStackCooltime = null;
        [SerializeField]
        private UISprite _specialMoveStack = null;
        [SerializeField]
        private UISprite _specialMoveStackNumber = null;

        private ButtonHandler _talkButton = null;
        private ButtonHandler _jumpButton = null;
        private ButtonHandler _specialMoveButton = null;

        
        /// <summary>
        /// True while a button is shown pressed. Any press during that time skips its own dip, so
        /// only one button dips at a time and _OriginPos is not taken from a lowered button.
        /// </summary>
        private bool _JumpOffset = false;

        /// <summary>
        /// Setter-only hooks: ChangeStateCallback runs after each applied state change, and
        /// ResearchButtonCallback runs on each research press.
        /// </summary>
        public System.Action<State> ChangeStateCallback { private get; set; }
        public System.Action ResearchButtonCallback { private get; set; }


        public WigMainController() : base(UpdateType.Update|UpdateType.WithAlwaysUpdate) {}
        

        protected override void Awake()
        {
            base.Awake();

            // _curr_state is still None here, so the battle panel is shown directly rather than
            // through _ChangeState.
            _wig_battleController.Show();
            // The joypad raycasts and maps screen points through this camera.
            _wig_joypad.UICamera = Singleton<Manager>.Instance.UICamera;
        }

        protected override void Start()
        {
            base.Start();

            // All four buttons get UseOffset off, because Talk, Research, jump and specialMove dip
            // the button themselves through _RunSimpleOffset. Jump and special move also have
            // their click sound turned off.
            ButtonHandler.Click(_btnResearch, (e) => Research()).UseOffset = false;
            _talkButton = ButtonHandler.Click(_btnTalk, (e) => Talk());
            _jumpButton = ButtonHandler.Click(_btnJump, (e) => jump());
            _specialMoveButton = ButtonHandler.Click(_btnSpecialMove, (e) => specialMove());
            _talkButton.UseOffset = false;
            _jumpButton.UseOffset = false;
            _jumpButton.UseSound = false;
            _specialMoveButton.UseOffset = false;
            _specialMoveButton.UseSound = false;

            // Looks up the current hero's dodge skill property in the H_Empty skill container,
            // stores it, and resets its cooldown and stack display before the ready effect is
            // created.
            var currHero = SingletonMB<World>.Instance.getSkillPropertyContainer(_ID_Hero.H_Empty).getProperty(Logic.Heroes.GetCurrentHeroDodgeSkillID());
            ReferencingDodgeSkill(currHero);
            resetSpecialMoveCooltime();
            _initSpecialMoveCooldownFx();

            // When this option is set, the jump and special move buttons are swapped once at
            // start.
            if (Options.GetOptionValue(GameOptionType.Option_Game_SwitchBetweenJumpAndSpecialMove) == 1)
            {
                SwitchBetweenJumpAndSpecialMove();
            }
        }


        public override void update(float elapsed_time)
        {
            // Uses the same four display elements as _Get_DodgeSlot_DisplayObjects, plus
            // Action_OnCharged so that a charged stack plays the ready effect. The copies built by
            // the public dodge methods leave that action unset.
            var obj = new Skill.StackSkill_PropertyController.DisplayObjects();
            obj.Tex_FastTouchBlockTime = _specialMoveCooltime;
            obj.Sprite_ParentStackNumber = _specialMoveStack;
            obj.Sprite_StackChargeWaitTime = _specialMoveStackCooltime;
            obj.Sprite_RemainStackNumber = _specialMoveStackNumber;
            obj.Action_OnCharged = _showSpecialMoveCooldownFx;

            // If ReferencingDodgeSkill was given null, the stack display is not ticked.
            if (_dodgeProperty != null)
            {
                Skill.StackSkill_PropertyController.UpdateStack(_dodgeProperty, elapsed_time, obj);
            }

            // Keys are ignored while chat is open, so typing a space or F does not jump or dodge.
            if (ChatManager.OpenedChatUI == false)
            {
                if (Input.GetKeyDown(KeyCode.Space) == true)
                    jump();

                if (Input.GetKeyDown(KeyCode.F) == true)
                    specialMove();
            }

        }
        
        /// <summary>
        /// Replaces the property that the dodge display and specialMove work on. The display is not
        /// reset here.
        /// </summary>
        public void ReferencingDodgeSkill(Skill.Property destDodgeProperty)
        {
            _dodgeProperty = destDodgeProperty;
        }

		/// <summary>
		/// Example: with an NPC focused, EnterTown gives TownAndNpc; a later ExitNpc gives
		/// TownOnly, and ExitTown then gives Battle.
		/// </summary>
		public void EnterTown()
		{
            _enterTown = true;
			if( _focusedNpc ) {
                _ChangeState(State.TownAndNpc);
			} else {
                _ChangeState(State.TownOnly);
			}
		}
		
		public void ExitTown()
		{
            _enterTown = false;
			if( _focusedNpc ) {
                _ChangeState(State.NpcOnly);
			} else {
                _ChangeState(State.Battle);
			}
		}

        public void EnterNpc()
        {
            _focusedNpc = true;
            if( _enterTown ) {
                _ChangeState(State.TownAndNpc);
            } else {
                _ChangeState(State.NpcOnly);
            }
        }

        public void ExitNpc()
        {
            _focusedNpc = false;
            if( _enterTown ) {
                _ChangeState(State.TownOnly);
            } else {
                _ChangeState(State.Battle);
            }
        }
		
		public void EnterDuelMode()
		{
            // Battle is applied before _isDuelmode is set. The saved state is what ExitDuelMode
            // restores, and if the duel starts from Battle the change is a no-op.
            _prev_state = _curr_state;
            _ChangeState(State.Battle);
            _isDuelmode = true;
		}
		
		public void ExitDuelMode()
		{
            // The flag clears first, since _ChangeState refuses changes while it is set. Town and
            // NPC changes made during the duel are not applied here.
            _isDuelmode = false;
            _ChangeState( _prev_state );
		}
        
        private void _ChangeState(State change_state)
        {
            // A repeated state returns before the callback, so ChangeStateCallback fires only on
            // real changes.
            if (_curr_state == change_state)
                return;

            if (_isDuelmode)
                return;

            _curr_state = change_state;

            // The talk button is hidden in Battle and shown in the other states, but it is drawn
            // usable only when an NPC is focused. IsEnabledTalkButton reads that colour flag.
            if( change_state == State.Battle )
            {
                _wig_battleController.Show();
                _wig_npcJobController.Hide();
                _wig_townControlPad.Hide();
                _talkButton.IsDisableColor = true;
                _btnTalk.SetActive(false);
            }
            else if (change_state == State.TownOnly)
            {
                _wig_battleController.Hide();
                _wig_npcJobController.Hide();
                _wig_townControlPad.Show();
                _talkButton.IsDisableColor = true;
                _btnTalk.SetActive(true);
            }
            else if (change_state == State.NpcOnly)
            {
                _wig_battleController.Hide();
                _wig_npcJobController.Show();
                _wig_townControlPad.Hide();
                _talkButton.IsDisableColor = false;
                _btnTalk.SetActive(true);
            }
            else if (change_state == State.TownAndNpc)
            {
                _wig_battleController.Hide();
                _wig_npcJobController.Show();
                _wig_townControlPad.Show();
                _talkButton.IsDisableColor = false;
                _btnTalk.SetActive(true);
            }

            // Reports the new state after all panels have been switched.
            if (ChangeStateCallback != null)
            {
                ChangeStateCallback(_curr_state);
            }
        }

		public State CurrentState() { return _curr_state; }

        public void SetActiveResearchButton(bool active)
        {
            _btnResearch.SetActive(active);
        }

        public void SetActiveJumpButton(bool active)
        {
            _btnJump.SetActive(active);
        }

        public void SetEnableSpecialMoveButton(bool enable)
        {
            _specialMoveButton.IsEnabledWithColor = enable;
        }
                
        public void SetEnableJumpButton(bool enable)
        {
            _jumpButton.IsEnabledWithColor = enable;
        }

        /// <summary>
        /// Forwards to the joypad's enable or disable, which keeps the joypad object active but
        /// blocks its input and resets the stick. SetActiveJoypad switches the whole object
        /// instead.
        /// </summary>
        public void SetEnableJoypad( bool enable = true )
        {
            if( enable )    _wig_joypad.enable();
            else            _wig_joypad.disable();
        }

        public void SetActiveJoypad(bool isActive)
        {
            _wig_joypad.gameObject.SetActive(isActive);
        }
        
        public void SetEnableBattleController(bool enable = true)
        {
            if (enable)
                _wig_battleController.enable();
            else
                _wig_battleController.disable();
        }

        public void SetActiveAutoButton(bool active)
        {
            _wig_battleController.SetActive(active);
        }

        public void SetActivePVPButton(bool active)
        {
            _wig_battleController.SetActivePVPButton(active);
        }

        public bool IsEnabledTalkButton()
        {
            return _talkButton.IsDisableColor == false;
        }

        public bool IsEnabledResearchButton()
        {
            return _btnResearch.activeSelf;
        }

		public void Talk()
		{
            // The NPC callback runs on every press; only the visual dip depends on _JumpOffset.
            NPC.NpcTalkButtonCallback();

            if (!_JumpOffset && _btnTalk != null)
            {
                _OriginPos = _btnTalk.transform.localPosition;
                _RunSimpleOffset(_btnTalk, _OriginPos);
            }
		}
		
		public void Research()
		{
            if (ResearchButtonCallback != null)
                ResearchButtonCallback();

            if (!_JumpOffset && _btnResearch != null)
            {
                _OriginPos = _btnResearch.transform.localPosition;
                _RunSimpleOffset(_btnResearch, _OriginPos);
            }
		}

		public void jump()
		{
            // A disabled joypad also blocks jumping. The Jump and Corpse check only decides
            // whether the button dips; HeroController.jump is called either way.
            if (_wig_joypad.IsEnable())
            {
                var state = Singleton<HeroController>.Instance.GetUnitStateType();
                bool jumpAble = (state != UnitState.Type.Jump);
                jumpAble = jumpAble && (state != UnitState.Type.Corpse);

                if (!_JumpOffset && _btnJump != null)
                {
                    if (jumpAble)
                    {
                        _OriginPos = _btnJump.transform.localPosition;
                        _RunSimpleOffset(_btnJump, _OriginPos);
                    }
                }
                
                Singleton<HeroController>.Instance.jump();
            }
        }
		
		public void specialMove()
		{
            // The checks run in order: an active cooldown returns silently, an empty stack pushes
            // a system message, and only then does the joypad's enable state matter. Unlike jump,
            // the hero acts before the button dips.
            if (_dodgeProperty.Remainder_Cooltime > 0.0f)
                return;

            if (_dodgeProperty.RemainStackCount == 0)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(147041);
				return;
			}
            if (_wig_joypad.IsEnable())
            {
                Singleton<HeroController>.Instance.specialMove();

                if (!_JumpOffset && _btnSpecialMove != null)
                {
                    _OriginPos = _btnSpecialMove.transform.localPosition;
                    _RunSimpleOffset(_btnSpecialMove, _OriginPos);
                }
            }
		}

        public void SetFreeJoypad(bool free)
        {
            _wig_joypad.SetFreeJoypad(free);
        }

        /// <summary>
        /// Swaps the world positions of jump and special move. The research button is moved onto
        /// the special move's old spot, which is where jump now sits.
        /// </summary>
        public void SwitchBetweenJumpAndSpecialMove()
        {
            Vector3 jumpPos = _btnJump.transform.position;
            Vector3 specialMovePos = _btnSpecialMove.transform.position;

            _btnJump.transform.position = specialMovePos;
            _btnResearch.transform.position = specialMovePos;

            _btnSpecialMove.transform.position = jumpPos;
        }

        #region _Methods_For_DodgeSkill
        
        /// <summary>
        /// Starts the cooldown and then calls UseStack on the dodge property, redrawing through
        /// freshly built display objects.
        /// </summary>
        public void startSpecialMoveCooltime()
        {
            Skill.StackSkill_PropertyController.DisplayObjects displayerObject = _Get_DodgeSlot_DisplayObjects();
            Skill.StackSkill_PropertyController.StartCooltime(_dodgeProperty, displayerObject);
            Skill.StackSkill_PropertyController.UseStack(_dodgeProperty, displayerObject);
        }

        /// <summary>
        /// Resets both cooldown and stacks. Start calls this once the dodge property is set.
        /// </summary>
        public void resetSpecialMoveCooltime()
        {
            Skill.StackSkill_PropertyController.DisplayObjects displayerObject = _Get_DodgeSlot_DisplayObjects();
            Skill.StackSkill_PropertyController.ResetCooltime(_dodgeProperty, displayerObject);
            Skill.StackSkill_PropertyController.ResetStack(_dodgeProperty, displayerObject);
        }

        public void resetSpecialMoveStack()
        {
            Skill.StackSkill_PropertyController.DisplayObjects displayerObject = _Get_DodgeSlot_DisplayObjects();
            Skill.StackSkill_PropertyController.ResetStack(_dodgeProperty, displayerObject);
        }

        public void useSpecialMoveStack()
        {
            Skill.StackSkill_PropertyController.DisplayObjects displayerObject = _Get_DodgeSlot_DisplayObjects();
            Skill.StackSkill_PropertyController.UseStack(_dodgeProperty, displayerObject);
        }

        public void chargeSpecialMoveStack(float remaintime = 0.0f)
        {
            Skill.StackSkill_PropertyController.DisplayObjects displayerObject = _Get_DodgeSlot_DisplayObjects();
            Skill.StackSkill_PropertyController.ChargeStack(_dodgeProperty, remaintime, displayerObject);
        }

        public void setSpecialMoveMaxStack(int max_stack_cnt)
        {
            Skill.StackSkill_PropertyController.DisplayObjects displayerObject = _Get_DodgeSlot_DisplayObjects();
            Skill.StackSkill_PropertyController.SetMaxStack(_dodgeProperty, max_stack_cnt, displayerObject);
        }

        public void setSpecialMoveStack(int used_stackCnt, float remaintime)
        {
            Skill.StackSkill_PropertyController.DisplayObjects displayerObject = _Get_DodgeSlot_DisplayObjects();
            Skill.StackSkill_PropertyController.SetStack(_dodgeProperty, used_stackCnt, remaintime, displayerObject);
        }

        /// <summary>
        /// Restores the max stack to StackCnt from the skill's raw data, undoing
        /// setSpecialMoveMaxStack.
        /// </summary>
        public void ResetSpecialMoveMaxStack()
        {
            Skill.StackSkill_PropertyController.DisplayObjects displayerObject = _Get_DodgeSlot_DisplayObjects();
            int stack_cnt = _dodgeProperty.getRawSkillData().StackCnt;
            Skill.StackSkill_PropertyController.SetMaxStack(_dodgeProperty, stack_cnt, displayerObject);
        }

        /// <summary>
        /// Builds a new bundle of the four dodge display elements for each call, with
        /// Action_OnCharged left unset.
        /// </summary>
        private Skill.StackSkill_PropertyController.DisplayObjects _Get_DodgeSlot_DisplayObjects()
        {
            Skill.StackSkill_PropertyController.DisplayObjects displayerObject = new Skill.StackSkill_PropertyController.DisplayObjects();
            displayerObject.Tex_FastTouchBlockTime = _specialMoveCooltime;
            displayerObject.Sprite_ParentStackNumber = _specialMoveStack;
            displayerObject.Sprite_StackChargeWaitTime = _specialMoveStackCooltime;
            displayerObject.Sprite_RemainStackNumber = _specialMoveStackNumber;
            return displayerObject;
        }


        #endregion
        
        public void SetSeconarySkillCount(int count)
        {
            _wig_battleController.SetSecondarySkillCount(count);
        }

        #region [무소 소환 욱짓거리]
        /// <summary>
        /// Only the entry whose key is the current hero's dodge skill changes anything. Dictionary
        /// keys are unique, so at most one entry applies; for example, {dodge: 3, other: 5} sets
        /// the max stack to 3.
        /// </summary>
        public void SetStackIncreaseSkill(Dictionary<PParam3.PParamData_One._ID_Skill, int> skillID_Dict)
        {
            foreach (var skillInfo in skillID_Dict)
            {
                var skillID = skillInfo.Key;
                var stackCnt = skillInfo.Value;

                if (skillID == Logic.Heroes.GetCurrentHeroDodgeSkillID())
                {
                    setSpecialMoveMaxStack(stackCnt);
                }
            }
        }
        #endregion

        #region _Not_Public
        
        /// <summary>
        /// Saved by EnterDuelMode and restored by ExitDuelMode.
        /// </summary>
        State _prev_state = State.None;
        State _curr_state = State.None;
		bool _enterTown = false;
		bool _focusedNpc = false;
        bool _isDuelmode = false;
        private Skill.Property _dodgeProperty = null;


        /// <summary>
        /// The cooldown-ready effect under the special move button. It is null when FXUIHelper
        /// returns nothing, and the show and hide methods then do nothing.
        /// </summary>
        private GameObject _objSpecialMoveCooldownFX = null;


        private void _initSpecialMoveCooldownFx()
        {
            // Created hidden and placed 2 units below the button's local origin.
            _objSpecialMoveCooldownFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Skill_CooldownTme_End", _btnSpecialMove.transform, _btnSpecialMove.GetComponent<UIWidget>(), 0, 10);
            if (_objSpecialMoveCooldownFX != null)
            {
                _objSpecialMoveCooldownFX.SetActive(false);
                _objSpecialMoveCooldownFX.transform.localPosition = new Vector3(0f, -2f, 0f);
            }
        }

        private void _showSpecialMoveCooldownFx()
        {
            if (_objSpecialMoveCooldownFX == null)
                return;

            // The effect is turned off before on, so one that is already showing restarts. The
            // timer hides it after the duration that Utility.GetFXDuration reports.
            _objSpecialMoveCooldownFX.SetActive(false);
            _objSpecialMoveCooldownFX.SetActive(true);
            float duration = Utility.GetFXDuration(_objSpecialMoveCooldownFX);
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(duration, _HideSpecialMoveCooldownFX);

        }

        private void _HideSpecialMoveCooldownFX()
        {
            if (_objSpecialMoveCooldownFX != null)
                _objSpecialMoveCooldownFX.SetActive(false);
        }
        

        /// <summary>
        /// Drops the button 4 local units below OriginPos and sets _JumpOffset. The callback passed
        /// to frame(5, ...) restores the position and clears the flag.
        /// </summary>
        private void _RunSimpleOffset(GameObject button, Vector3 OriginPos)
        {
            Vector3 temp = OriginPos;
            temp.y = temp.y - 4;
            if (button != null) 
            {
                button.transform.localPosition = temp;
            }
            _JumpOffset = true;

            HideSingletonMB<CoroutineDelegate>.Instance.frame(5, () =>
            {
                if (button != null)
                {
                    button.transform.localPosition = OriginPos;
                    _JumpOffset = false;
                }
            });
        }

        /// <summary>
        /// The resting local position of the last pressed button, taken before it is lowered.
        /// </summary>
        private Vector3 _OriginPos = Vector3.zero;
        #endregion

    }

}
