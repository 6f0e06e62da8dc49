/*
 * Runs automatic field fighting with the same four-state layout and guard chain as the arena
 * variant. It adds a town check, drops the crown check and does not check for research being
 * prepared. update reaches _CheckToPatrol only after the owner, death, hero controller, manual
 * input, research, town, joypad and enabled checks all pass. Touch and taunt messages change the
 * target and skill flags stored in the shared Property. A manual touch is accepted even while
 * automation is off.
 */
using UnityEngine;
using UnityEngine.AI;

namespace PO.Auto
{
    public sealed class Camp : Object
    {
        /// <summary>
        /// Joypad state last seen while the battle button is active. Enable and Disable run only
        /// when it changes.
        /// </summary>
        private bool _usingJoypad = false;
        /// <summary>
        /// Set by _StartTaunt and cleared by _FinishTaunt.
        /// </summary>
        private bool _isTaunted = false;

        public Camp(Property property) : base(property)
        {
        }

        /// <summary>
        /// Corpse has no low states, Nothing only Idle, Patrol Idle and Move, and Engage adds
        /// Attack. The machine starts in Patrol.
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
            base.update(elapsed_time);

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

            // A held manual battle controller keeps restarting the manual input delay. After it is
            // released, the state stays at Nothing while _IsManualInputDelay reports true.
            if (Singleton<HeroController>.Instance.GetBattleController() == HeroController.Controller.Manual)
            {
                changeState(HighState.Type.Nothing);

                _SetManualInputDelay();
                return;
            }
            else if (_IsManualInputDelay() == true)
            {
                changeState(HighState.Type.Nothing);

                return;
            }

            if (owner.getStateType() == UnitState.Type.Research)
            {
                changeState(HighState.Type.Nothing);

                return;
            }

            // While the player is in town, automation stays in Nothing.
            if (World.Instance.IsInTown == true)
            {
                changeState(HighState.Type.Nothing);

                return;
            }

            // 조이패드 사용여부 체크
            if (World.Instance.AutoPlayManager.IsActiveBattleButton)
            {
                // This toggle is edge-triggered. A manual move controller disables automation, and
                // releasing it re-enables automation, which records a new start position.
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

            // This runs after the joypad toggle, so a Disable made in this frame already stops the
            // update here.
            if (_property.IsEnabled == false)
            {
                changeState(HighState.Type.Nothing);
                return;
            }

            _CheckToPatrol();
        }

        /// <summary>
        /// Only a real change from off to on records a new start position.
        /// </summary>
        public override void Enable()
        {
            if (_property.IsEnabled == true)
                return;

            _property.SetEnable(true);
            _StartNewCamp();
        }

        /// <summary>
        /// Only a real change from on to off parks the machine in Nothing and stops the hero
        /// controller.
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
        /// Saves the owner's position as the start position, taking only the y from a navigation
        /// point found with 5f. For example, (10, 3.2, 4) becomes (10, 2.9, 4) for a point at y
        /// 2.9. Without a point, the raw position is kept.
        /// </summary>
        private void _StartNewCamp()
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
        /// Unlisted types are ignored. The as casts give null when a message's class does not match
        /// its type.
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
        /// A touch marked Menual goes on even while automation is disabled. An automatic touch
        /// while disabled only clears the target, and only when nothing was touched. Target changes
        /// have no effect while a taunt lock is held, because Property.SetTargetUnit returns early.
        /// </summary>
        private void _TouchTarget(Message_TouchTarget msg)
        {
            if (msg.Menual == false && IsEnabled() == false)
            {
                if (msg.Target.check() == false)
                    _property.SetTargetUnit(null);

                return;
            }

            // 타겟 해제
            if (msg.Target.check() == false)
            {
                // Touching nothing clears the target and returns to Patrol.
                _property.SetTargetUnit(null);
                changeState(HighState.Type.Patrol, true);
                return;
            }

            // 타겟 공격
            if (_property.TargetUnit.check() == false || _property.TargetUnit.Equals((ReadOnlyWeakRef<Unit>)msg.Target) == false)
            {
                if(msg.Target.Is<Monster>() == true || msg.Target.Is<Hero>() == true)
                {
                    // An enemy starts an attack: a new start position, a force-stop of any move or
                    // normal approach, and the target set with ForceTarget. Any other relation
                    // pushes a system message.
                    if (Target.checkRelation(_property.Owner, msg.Target) == PParam3.PParamData_One.FactionRelationType.FRT_Enemy)
                    {
                        _StartNewCamp();

                        if (Singleton<HeroController>.Instance.IsMoveOrNormalApproach() == true)
                            Singleton<HeroController>.Instance.ForceStop();

                        _property.SetTargetUnit(msg.Target, msg.ForceTarget);

                        // AFK Count 시간 안올라감 강제로 리셋 시킴
                        changeState(HighState.Type.Nothing);
                    }
                    else 
                        World.Instance.SystemMsgDeliverer.PushMessage(308947);
                }
                else if(msg.Target.Is<Npc>() == true && msg.Target.asNpc().get().IsInteractionNpc() == true)
                {
                    // An interaction NPC hands auto play over from battle to touching that NPC.
                    World.Instance.AutoPlayManager.DisableBattle();
                    World.Instance.AutoPlayManager.EnableTouchNpc(msg.Target);
                }
            }
        }

        /// <summary>
        /// A taunt in the field always allows only the normal skill. The lock is released before
        /// the target is set so an earlier taunt does not block it, then taken again until
        /// _FinishTaunt.
        /// </summary>
        private void _StartTaunt(Message_StartTaunt msg)
        {
            if (IsEnabled() == false)
                return;

            if (msg.Target.check() == true)
            {
                _property.SetSkillTypeFlag(Property.SkillTypeFlag.SKILL_NORMAL);
                _property.UnlockTargetUnit(Property.TargetLockType.Taunt);
                _property.SetTargetUnit(msg.Target, true);
                _property.LockTargetUnit(Property.TargetLockType.Taunt);

                changeState(HighState.Type.Engage, true);
                _isTaunted = true;
            }
        }

        /// <summary>
        /// Only undoes an active taunt: it restores all skills, removes the lock and then clears
        /// the target. Unlike the arena variant, it leaves the current state and the hero's
        /// movement alone.
        /// </summary>
        private void _FinishTaunt(Message_FinishTaunt msg)
        {
            if (IsEnabled() == false && _isTaunted == false)
                return;

            if (_isTaunted == false)
                return;

            _property.SetSkillTypeFlag(Property.SkillTypeFlag.ALL);
            _property.UnlockTargetUnit(Property.TargetLockType.Taunt);
            _property.SetTargetUnit(null);
            _isTaunted = false;
        }

        /// <summary>
        /// Manual battle control stops automation at once and starts the input delay. The joypad
        /// toggle uses the controller value from the message.
        /// </summary>
        private void _ChangeController(Message_ChangeController controllerState)
        {
            HeroController.Controller battleController = controllerState.Controller;
            if (battleController == HeroController.Controller.Manual)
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
