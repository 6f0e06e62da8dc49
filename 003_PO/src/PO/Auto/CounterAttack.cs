/*
 * Keeps a hero fighting back against one given target. _setup registers Nothing, Corpse and Engage
 * and starts in Engage, and each update re-enters Engage until a guard stops it. Manual battle
 * control or a pending manual input delay idles it in Nothing. The auto play manager is asked to
 * disable the counterattack when the move controller turns manual or the target is missing or
 * dead. Unlike the battle variants, it does not patrol and records no start position.
 */
using UnityEngine;

namespace PO.Auto
{
    public sealed class CounterAttack : Object
    {
        /// <summary>
        /// Last seen move controller state. Only a change to manual triggers DisableCounterAttack;
        /// a change back just updates this flag.
        /// </summary>
        private bool _usingJoypad = false;

        public CounterAttack(Property property) : base(property)
        {
        }

        protected override void _setup()
        {
            // 아무것도 하지 않음 상태
            _PushHighState(new HighState_Nothing());
            _AddLowState(new LowState_Idle());
            _PopHighState();
            // 시체 상태
            _PushHighState(new HighState_Coprse());
            _PopHighState();
            // 반격 상태
            _PushHighState(new HighState_Engage());
            _AddLowState(new LowState_Idle());
            _AddLowState(new LowState_Move());
            _AddLowState(new LowState_Attack());
            _PopHighState();

            changeState(HighState.Type.Engage);
        }

        public override void update(float elapsed_time)
        {
            base.update(elapsed_time);

            // Manual input is checked before the owner, so it applies even when there is no live
            // owner.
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

            // Unlike the battle variants, this check is not limited to an active battle button.
            bool usingJoypad = Singleton<HeroController>.Instance.GetMoveController() == HeroController.Controller.Manual;
            if (_usingJoypad != usingJoypad)
            {
                _usingJoypad = usingJoypad;
                if (usingJoypad == true)
                {
                    World.Instance.AutoPlayManager.DisableCounterAttack();
                    return;
                }
            }

            if (_property.Owner.check() == false)
            {
                changeState(HighState.Type.Nothing);
                return;
            }

            if (_property.Owner.get().isCorpse() == true)
            {
                changeState(HighState.Type.Corpse);
                return;
            }

            // The owner's death is checked before this, so a dead owner stays in Corpse. Otherwise
            // a missing or dead target ends the counterattack.
            if (_property.TargetUnit.check() == false || _property.TargetUnit.get().isCorpse() == true)
            {
                World.Instance.AutoPlayManager.DisableCounterAttack();
                return;
            }

            // Every frame that passes all the guards re-enters Engage.
            changeState(HighState.Type.Engage);
        }

        /// <summary>
        /// Only sets the flag; no start position is recorded.
        /// </summary>
        public override void Enable()
        {
            if (_property.IsEnabled == true)
                return;

            _property.SetEnable(true);
        }

        public override void Disable()
        {
            if (_property.IsEnabled == false)
                return;

            _property.SetEnable(false);
            changeState(HighState.Type.Nothing);

            Singleton<HeroController>.Instance.stop();
        }

        public override void message(Message msg_data)
        {
            // 자동진행이 아니여도 콜백이 날라옴
            // 사람 상태도 체크해줘야 한다.

            switch (msg_data.ThisType)
            {
            case Message.Type.TouchTarget: _TouchTarget(msg_data as Message_TouchTarget); break;
            case Message.Type.ChangeController: _ChangeController(msg_data as Message_ChangeController); break;
            }
        }

        /// <summary>
        /// Touches are handled whether or not automation is enabled. Touching nothing clears the
        /// target and idles in Nothing. Any other touch replaces the target with ForceTarget,
        /// unless a taunt lock in Property blocks it.
        /// </summary>
        private void _TouchTarget(Message_TouchTarget msg)
        {
            // 타겟 해제
            if (msg.Target.check() == false)
            {
                _property.SetTargetUnit(null);

                changeState(HighState.Type.Nothing, true);

                return;
            }

            // 타겟 공격
            _property.SetTargetUnit(msg.Target, msg.ForceTarget);
        }

        /// <summary>
        /// Manual battle control idles the machine and starts the input delay. The joypad decision
        /// reads the move controller from the shared HeroController, not from the message.
        /// </summary>
        private void _ChangeController(Message_ChangeController controllerState)
        {
            HeroController.Controller battleController = controllerState.Controller;
            if (battleController == HeroController.Controller.Manual)
            {
                changeState(HighState.Type.Nothing);

                _SetManualInputDelay();
            }

            bool usingJoypad = Singleton<HeroController>.Instance.GetMoveController() == HeroController.Controller.Manual;
            if (_usingJoypad != usingJoypad)
            {
                _usingJoypad = usingJoypad;
                if (usingJoypad == true)
                    World.Instance.AutoPlayManager.DisableCounterAttack();
            }
        }
    }
}
