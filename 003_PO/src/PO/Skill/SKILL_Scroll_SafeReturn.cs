 /*
  * Follows the same casting flow as the return scroll: auto-play stops, the force-finish callback
  * is registered, UI runs only for the connected hero, and a normal attack cancels the cast.
  * Completion only marks the cast complete. finishProc then calls Req_SafeEscapeHero, or, for an
  * interrupted cast, resets the use-item result callbacks instead. Unlike the return scroll, its
  * constructor does not enable movement or combos.
  */
 using UnityEngine;

namespace PO.Skill
{
    public class SKILL_Scroll_SafeReturn : Object
    {
        #region CONSTRUCTOR
        public SKILL_Scroll_SafeReturn(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        #endregion // CONSTRUCTOR
        #region DATA

        PO.UI.WigCastingBar _wigCasting;
        float _elapsedCastingTime = 0f;
        bool _IsConnectedHeroIdx = false;
        Hero _hero = null;

        /// <summary>
        /// Set only in finishCasting; finishProc uses it to choose between the escape request and
        /// the callback reset.
        /// </summary>
        bool _isCompleCasting = false;

        #endregion // DATA
        #region INTERFACE
        public override void cast()
        {
            base.cast();
            if (SingletonMB<World>.Instance.isMyHero(_caster))
            {
                SingletonMB<World>.Instance.AutoPlayManager.StopAll(false);
            }
        }
        public override void startCasting()
        {
            base.startCasting();

            _caster.get().ResetSkillExecuteCallback();
            _caster.get().SetSkillExecuteCallback((skill) =>
            {
                forceFinish();
            });

            HeroRef hero_ref = _caster.asHero();
            _hero = hero_ref.get();
            // Non-connected heroes stop here and skip all UI work.
            _IsConnectedHeroIdx = (_hero.HeroIdx == Singleton<Account>.Instance.ConnectedHeroIdx);
            if (_IsConnectedHeroIdx == false)
                return;

            //_hero 에 최근 방향키 처리를 막기 위함.
            Singleton<HeroController>.Instance.stop();
            _hero.setState(UnitState.Type.Skill);

            string text = StringTable.GetString(298761);// 귀환하는 중...
            _wigCasting = SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigCastingBar>();
            _wigCasting.Enable(text, "gauge_bar_3", Property.CastingTime, true);

            PO.UI.WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
            PO.UI.WinBag win = main_ui.GetWindow<PO.UI.WinBag>(PO.UI.WinID.Bag);

            if (win.IsActive())
            {
                main_ui.DestroyUI<PO.UI.PotionDetailInfo>(PO.UI.Manager.Layer.MIDDLE, "PotionDetailInfo_Have");
                win.Close(false);
            }
        }

        protected override void _updateCasting(float elapsed_time)
        {
            base._updateCasting(elapsed_time);
            if (_is_finished)
                return;

            if (_IsConnectedHeroIdx == false)
                return;

            // Switching to a normal attack cancels the cast through forceFinish.
            if (_hero.getCurrentSkill() != null)
                if (_hero.getCurrentSkill().isNormalAttackSkill())
                {
                    forceFinish();
                    return;
                }

            // The bar shows the previous frame's elapsed time, because the increment comes after
            // this line.
            if (_wigCasting != null)
                _wigCasting.SetSliderBar(_elapsedCastingTime, Property.CastingTime);

            _elapsedCastingTime += elapsed_time;
        }

        public override void finishCasting()
        {
            base.finishCasting();

            if (_IsConnectedHeroIdx == false)
                return;

            _isCompleCasting = true;
        }

        public override void finishProc()
        {
            base.finishProc();

            if (_IsConnectedHeroIdx == false)
                return;

            // Hides and releases the bar before the callback cleanup.
            if (_wigCasting != null)
            {
                _wigCasting.Disable();
                _wigCasting = null;
            }
            _caster.get().ResetSkillExecuteCallback();
            // An interrupted cast resets the callbacks and returns without requesting the escape.
            if (!_isCompleCasting)
            {
                Singleton<Account>.Instance.ItemContainer.ResetUseItemResultCallback();
                return;
            }

            // Reached only for a local finish whose cast completed.
            Logic.Items.Req_SafeEscapeHero();
        }

        /// <summary>
        /// Caches and returns the motion end: true when the caster is gone, the skill has finished,
        /// or another skill is current; before Casting_End it waits for the caster to leave the
        /// Skill state, then it waits for _cur_ani_name, and an empty name counts as done.
        /// </summary>
        public override bool isMotionFinished()
        {
            if (Ref.check(_caster) == false)
                return true;

            if (_is_finished)
                return true;
            if (_is_motion_finished)
                return true;

            if (_caster.get().getCurrentSkill() != this)
            {
                _is_motion_finished = true;
                return true;
            }

            if (_state != Object.State.Casting_End)
            {
                if (_caster.get().getStateType() != UnitState.Type.Skill)
                {
                    _is_motion_finished = true;
                    return true;
                }
                return false;
            }

            if (string.IsNullOrEmpty(_cur_ani_name))
            {
                _is_motion_finished = true;
                return true;
            }
            _is_motion_finished = _caster.get().isAnimationFinished(_cur_ani_name);
            return _is_motion_finished;
        }
        #endregion // INTERFACE
    }
}
