/*
 * Drives a hero's automatic fighting in arena mode as a two-level state machine. _setup registers
 * the Corpse, Nothing, Patrol and Engage high states with their low states and starts in Patrol.
 * Each update runs a fixed chain of guards: owner, death, hero controller, manual input, research,
 * joypad, crown and enabled. It reaches _CheckToPatrol only when every guard passes, and a failing
 * guard switches to Nothing or Corpse and returns. Enable and Disable flip the flag in the shared
 * Property, and message routes touch, taunt and controller events to handlers that change the
 * target and skill flags held there.
 */
using System;
using UnityEngine;

using PO.UI;

namespace PO.Auto
{
    public sealed class Arena : Object
    {
        /// <summary>
        /// Last joypad state seen while the battle button is active. It starts false, so the first
        /// time the move controller reads Manual, Disable runs. Enable and Disable fire only when
        /// this value changes, not every frame.
        /// </summary>
        private bool _usingJoypad = false;
        /// <summary>
        /// Set by _StartTaunt and cleared by _FinishTaunt. While it is true, update lets an owner
        /// holding the crown keep running instead of forcing Nothing.
        /// </summary>
        private bool _isTaunted = false;

        public Arena(Property property) : base(property)
        {
        }

        /// <summary>
        /// Corpse gets no low states, Nothing only Idle, Patrol adds Move and Engage adds Attack.
        /// Every changeState call in this class uses one of these four types.
        /// </summary>
        protected override void _setup()
        {
            // 시체 상태
            _PushHighState(new HighState_Coprse());
            _PopHighState();
            // 아무것도 하지 않음 상태
            _PushHighState(new HighState_Nothing());
            _AddLowState(new LowState_Idle());
            _PopHighState();
            // 배회 상태
            _PushHighState(new HighState_Patrol());
            _AddLowState(new LowState_Idle());
            _AddLowState(new LowState_Move());
            _PopHighState();
            // 교전 상태
            _PushHighState(new HighState_Engage());
            _AddLowState(new LowState_Idle());
            _AddLowState(new LowState_Move());
            _AddLowState(new LowState_Attack());
            _PopHighState();

            // 초기 상태 설정
            changeState(HighState.Type.Patrol, true);
        }

        public override void update(float elapsed_time)
        {
            // The base update runs first, before any guard below can return early.
            base.update(elapsed_time);

            // Without a live owner nothing else can be checked, so the current state is left as it
            // is.
            if (_property.Owner.check() == false)
                return;

            var owner = _property.Owner.get();
            if (owner.isCorpse() == true)
            {
                changeState(HighState.Type.Corpse);
                return;
            }

            if(Singleton<HeroController>.Instance.isEnabled() == false)
            {
                changeState(HighState.Type.Nothing);
                return;
            }

            // A held manual battle controller forces Nothing and restarts the manual input delay
            // every frame. After it is released, the state stays at Nothing while
            // _IsManualInputDelay still reports true.
            if (Singleton<HeroController>.Instance.GetBattleController() == HeroController.Controller.Manual)
            {
                changeState(HighState.Type.Nothing);

                _SetManualInputDelay();
                return;
            }
            else if(_IsManualInputDelay() == true)
            {
                changeState(HighState.Type.Nothing);

                return;
            }

            // Research on the owner, or the hero controller preparing one, also pauses automation.
            if (owner.getStateType() == UnitState.Type.Research || Singleton<HeroController>.Instance.PrepareResearching == true)
            {
                changeState(HighState.Type.Nothing);

                return;
            }

            // 조이패드 사용여부 체크
            if (World.Instance.AutoPlayManager.IsActiveBattleButton)
            {
                // This check is made only while the auto battle button is active. A manual move
                // controller means the player is steering, so automation is disabled. Releasing it
                // re-enables automation, which records a fresh start position.
                bool usingJoypad = Singleton<HeroController>.Instance.GetMoveController() == HeroController.Controller.Manual;
                if (_usingJoypad != usingJoypad)
                {
                    _usingJoypad = usingJoypad;
                    if (usingJoypad == true)
                        Disable();
                    else
                        Enable();
                }
            }

            var gameMode = World.Instance.getGameMode<GameMode.Arena>();
            // With the crown held, automation stays in Nothing unless a taunt is active. A null
            // game mode skips this guard.
            if (gameMode != null && gameMode.hasCrown() == true && _isTaunted == false)
            {
                changeState(HighState.Type.Nothing);

                return;
            }

            // This runs after the joypad toggle, so a Disable made in this same frame already
            // stops the update here.
            if (_property.IsEnabled == false)
            {
                changeState(HighState.Type.Nothing);
                return;
            }

            // All guards have passed, and the patrol check picks the next state.
            _CheckToPatrol();
        }

        /// <summary>
        /// Repeated calls do nothing. Only a real change from off to on records a new start
        /// position through _StartNewArena.
        /// </summary>
        public override void Enable()
        {
            if (_property.IsEnabled == true)
                return;

            _property.SetEnable(true);
            _StartNewArena();
        }

        /// <summary>
        /// Repeated calls do nothing. A real change from on to off parks the machine in Nothing and
        /// stops the hero controller so no movement keeps running.
        /// </summary>
        public override void Disable()
        {
            if (_property.IsEnabled == false)
                return;

            _property.SetEnable(false);
            changeState(HighState.Type.Nothing);

            Singleton<HeroController>.Instance.stop();
        }

        /// <summary>
        /// Stores the owner's position as Property.StartPos, with only the y taken from the
        /// navigation point found with 5f. For example, an owner at (10, 3.2, 4) with a point at y
        /// 2.9 gives (10, 2.9, 4). When no point is found, the raw position is kept.
        /// </summary>
        private void _StartNewArena()
        {
            // 농장의 시작 위치 업데이트
            var curPos = _property.Owner.get().getPosition();
            // navi 에게 적합한 y좌표를 체크
            Vector3 projectdPos = Vector3.zero;
            if (Utility.closestPointOnNavi(curPos, 5f, ref projectdPos) == true)
                curPos = new Vector3(curPos.x, projectdPos.y, curPos.z);

            _property.SetStartPos(curPos);
            return;
        }

        /// <summary>
        /// Dispatches on ThisType and ignores types not listed. Each handler gets the message cast
        /// with as, so a message whose class does not match its type arrives as null.
        /// </summary>
        public override void message(Message msg_data)
        {
            // 자동진행이 아니여도 콜백이 날라옴
            // 사람 상태도 체크해줘야 한다.

            switch (msg_data.ThisType)
            {
            case Message.Type.TouchTarget: _TouchTarget(msg_data as Message_TouchTarget); break;
            case Message.Type.StartTaunt: _StartTaunt(msg_data as Message_StartTaunt); break;
            case Message.Type.FinishTaunt: _FinishTaunt(msg_data as Message_FinishTaunt); break;
            case Message.Type.ChangeController: _ChangeController(msg_data as Message_ChangeController); break;
            }
        }

        /// <summary>
        /// Runs the same edge-triggered joypad toggle as update, reading the move controller from
        /// the shared HeroController.
        /// </summary>
        private void _ChangeHerocontrollerState()
        {
            if (World.Instance.AutoPlayManager.IsActiveBattleButton)
            {
                bool usingJoypad = Singleton<HeroController>.Instance.GetMoveController() == HeroController.Controller.Manual;
                if (_usingJoypad != usingJoypad)
                {
                    _usingJoypad = usingJoypad;
                    if (usingJoypad == true)
                        Disable();
                    else
                        Enable();
                }
            }
        }

        /// <summary>
        /// While automation is disabled, a touch is ignored, except that touching nothing still
        /// clears the target. Property.SetTargetUnit returns without change while a taunt lock is
        /// held, so the sets and clears in this method have no effect during a taunt.
        /// </summary>
        private void _TouchTarget(Message_TouchTarget msg)
        {
            if (IsEnabled() == false)
            {
                if (msg.Target.check() == false)
                    _property.SetTargetUnit(null);

                return;
            }

            // 타겟 해제
            if (msg.Target.check() == false)
            {
                // Touching empty space drops the target and returns to Patrol.
                _property.SetTargetUnit(null);
                changeState(HighState.Type.Patrol, true);
                return;
            }

            // 타겟 공격
            if (_property.TargetUnit.check() == false || _property.TargetUnit.Equals((ReadOnlyWeakRef<Unit>)msg.Target) == false)
            {
                if(msg.Target.Is<Monster>() == true || msg.Target.Is<Hero>() == true)
                {
                    // Only an enemy faction relation starts an attack. Any other relation pushes a
                    // system message and leaves the target unchanged.
                    if (Target.checkRelation(_property.Owner, msg.Target) == PParam3.PParamData_One.FactionRelationType.FRT_Enemy)
                    {
                        // The start position moves to where the attack begins. A running move or
                        // normal approach is force-stopped so it does not pull the hero away.
                        _StartNewArena();

                        if (Singleton<HeroController>.Instance.IsMoveOrNormalApproach() == true)
                            Singleton<HeroController>.Instance.ForceStop();

                        _property.SetTargetUnit(msg.Target, msg.ForceTarget);

                        // 교전중 공격누를시 AFK시간이 잘못 계산되는 문제
                        changeState(HighState.Type.Nothing);
                    }
                    else    
                        World.Instance.SystemMsgDeliverer.PushMessage(308947);
                }
                else if(msg.Target.Is<Npc>() == true && msg.Target.asNpc().get().IsInteractionNpc() == true)
                {
                    // An interaction NPC switches auto play out of battle and into touching that
                    // NPC.
                    World.Instance.AutoPlayManager.DisableBattle();
                    World.Instance.AutoPlayManager.EnableTouchNpc(msg.Target);
                }  
            }
        }

        /// <summary>
        /// Ignored unless automation is enabled and the taunt target is valid. With the crown held,
        /// all skills are turned off and the owner's stance is set to Normal; otherwise only the
        /// normal skill is allowed.
        /// </summary>
        private void _StartTaunt(Message_StartTaunt msg)
        {
            if (IsEnabled() == false)
                return;

            if (msg.Target.check() == true)
            {
                var gameMode = World.Instance.getGameMode<GameMode.Arena>();
                if(gameMode.hasCrown())
                {
                    // 크라운 상태일때 도발은 필드에서나 적용될 것
                    _property.SetSkillTypeFlag(Property.SkillTypeFlag.NONE);
                    _property.Owner.get().setBattleStance(BattleStance.Normal);
                }
                else
                {
                    _property.SetSkillTypeFlag(Property.SkillTypeFlag.SKILL_NORMAL);
                }

                // Unlocking first keeps an earlier taunt lock from blocking SetTargetUnit. Setting
                // the target with force and then re-locking it stops later touches from replacing
                // it until _FinishTaunt.
                _property.UnlockTargetUnit(Property.TargetLockType.Taunt);
                _property.SetTargetUnit(msg.Target, true);
                _property.LockTargetUnit(Property.TargetLockType.Taunt);

                changeState(HighState.Type.Engage, true);
                // update reads this flag so that a crowned owner keeps fighting.
                _isTaunted = true;
            }
        }

        /// <summary>
        /// Ignored unless automation is enabled and a taunt is active. It restores all skills and
        /// removes the lock before clearing the target, because a locked SetTargetUnit would ignore
        /// the null. It then drops to Nothing and force-stops the hero.
        /// </summary>
        private void _FinishTaunt(Message_FinishTaunt msg)
        {
            if (IsEnabled() == false)
                return;

            if (_isTaunted == false)
                return;

            var gameMode = World.Instance.getGameMode<GameMode.Arena>();

            _property.SetSkillTypeFlag(Property.SkillTypeFlag.ALL);
            _property.UnlockTargetUnit(Property.TargetLockType.Taunt);
            _property.SetTargetUnit(null);
            changeState(HighState.Type.Nothing, true);

            Singleton<HeroController>.Instance.ForceStop();
            _isTaunted = false;

            // With the crown held, the jump, special move, battle controller and auto buttons are
            // switched off, but only if the main UI controller exists.
            if (gameMode.hasCrown())
            {
                //UI 끈다.
                WigMainController wig = World.Instance.getMainUI().WigMainController;
                if (wig != null)
                {
                    wig.SetEnableJumpButton(false);
                    wig.SetEnableSpecialMoveButton(false);
                    wig.SetEnableBattleController(false);
                    wig.SetActiveAutoButton(false);
                }
            }
        }

        /// <summary>
        /// A switch to manual battle control stops automation at once and starts the manual input
        /// delay, as update does. The joypad toggle here takes its manual or auto value from the
        /// message's controller instead of reading the move controller.
        /// </summary>
        private void _ChangeController(Message_ChangeController controllerState)
        {
            HeroController.Controller battleController = controllerState.Controller;
            if(battleController == HeroController.Controller.Manual)
            {
                changeState(HighState.Type.Nothing);

                _SetManualInputDelay();
            }

            if (World.Instance.AutoPlayManager.IsActiveBattleButton)
            {
                bool usingJoypad = battleController == HeroController.Controller.Manual;
                if (_usingJoypad != usingJoypad)
                {
                    _usingJoypad = usingJoypad;
                    if (usingJoypad == true)
                        Disable();
                    else
                        Enable();
                }
            }
        }
    };
}
