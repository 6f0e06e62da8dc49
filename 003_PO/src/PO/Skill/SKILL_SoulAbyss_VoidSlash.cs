/*
 * Plays a three-slash combo on the pinned target: a ready animation, attack animations at indices
 * 1 to 3, then a finishing animation at index 4 followed by the idle loop. Each custom point
 * spawns a slash effect at the target, and each sync of type 1 swaps the oldest slash effect for
 * an explosion. The skill finishes only after three explosions have been synced, regardless of the
 * animations. finishProc returns any leftover slash effects to the FX container.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Skill
{
	public sealed class SKILL_SoulAbyss_VoidSlash : Skill.Object
	{
        enum Step
        {
            NONE = 0,
            READY,
            ATTACK,
            ATTACK_DONE,
            DONE,
        };
        Step _currentStep;
        
        List<FXHelper> _slashFXList;
        
        /// <summary>
        /// Starts at 0 and is incremented before each attack animation, giving indices 1, 2 and 3.
        /// </summary>
        int _atkAniIndex;

        string _slashFXName = "FX_PC_Wr_Skill_04_hand";
        string _explosionFXName = "FX_Buff_PC_Skill";
        /// <summary>
        /// Counts the attack animations still to finish; reaching 0 switches to the finishing
        /// animation.
        /// </summary>
        int _slashCount = 3;
        /// <summary>
        /// isFinished waits for this to reach 0, so three type-1 syncs are needed to end the skill.
        /// </summary>
        int _explosionCount = 3;

		public SKILL_SoulAbyss_VoidSlash(UnitRef caster, CastingInfo casting_info, Property skill_property) : base (caster, casting_info, skill_property)
		{
            _slashFXList = new List<FXHelper>();
        }

        public override void startCustom()
		{
            {
                string ani_name = _getAniName(0);
                _cur_ani_name = _playAni(0, ani_name, false, 1f);
            }
            _currentStep = Step.READY;
        }

        public override void receivedSyncData(SyncDataType data_type, params object[] args)
        {
            base.receivedSyncData(data_type, args);
			
			int sync_data_type_value = (int)args[0];
			if (sync_data_type_value == 1) {

                // Slash effects are retired oldest first, in the order customPoint added them.
                HideSingletonMB<FXContainer>.Instance.retriveHelper(_slashFXList[0]);
                _slashFXList[0] = null;
                _slashFXList.RemoveAt(0);

                var fx = _GetFX(_explosionFXName, false);
                if (fx != null) 
                    fx.setPosition(_casting_info.PinnedTarget.get().getCenter());
                _explosionCount--;
            }
        }

        public override bool isFinished()
        {
            if (_next_effect_data_list.Count > 0)
                return false;

            if (_explosionCount == 0)
                return true;

            return false;
        }
        public override void finishProc()
        {
            base.finishProc();

            if (_slashFXList.Count > 0) {
                for (int i = 0; i < _slashFXList.Count; i++) {
                    HideSingletonMB<FXContainer>.Instance.retriveHelper(_slashFXList[i]);
                    _slashFXList[i] = null;
                }
                _slashFXList.Clear();
            }
        }

        protected override void _updateCustom(float elapsed_time)
        {
            if (_state == Object.State.Instant_End)
                return;

            if (_currentStep == Step.READY)
            {
                if (_caster.get().isAnimationFinished(_cur_ani_name))
                {
                    _currentStep = Step.ATTACK;
                    _atkAniIndex++;
                    _cur_ani_name = _playAni(_atkAniIndex, _getAniName(_atkAniIndex), false, 1f);
                }
            }
            else if (_currentStep == Step.ATTACK)
            {
                if (_caster.get().isAnimationFinished(_cur_ani_name))
                {
                    // After animation 1 the count drops to 2 and animation 2 plays. After
                    // animation 2 it is 1 and animation 3 plays. After animation 3 it is 0 and
                    // animation 4 plays.
                    _slashCount--;
                    if (_slashCount == 0) {
                        _cur_ani_name = _playAni(4, _getAniName(4), false, 1f);
                        _currentStep = Step.ATTACK_DONE;
                    } else {
                        _atkAniIndex++;
                        _cur_ani_name = _playAni(_atkAniIndex, _getAniName(_atkAniIndex), false, 1f);
                    }
                }
            }
            else if (_currentStep == Step.ATTACK_DONE)
            { 
                if (_caster.get().isAnimationFinished(_cur_ani_name))
                {
                    _state = Object.State.Instant_End;
                    _caster.get().playAni("B_IDLE", true, 1f, false, false, null, 0f);
                }
            }
        }
        public override void customPoint(SkillCustomPoint point)
        {
            base.customPoint(point);

            var fx = _GetFX(_slashFXName, false);
            if (fx != null)
                fx.setPosition(_casting_info.PinnedTarget.get().getCenter());
            // Added even if _GetFX returned null, so each custom point takes one slot in the
            // oldest-first list.
            _slashFXList.Add(fx);
        }
    }
}
