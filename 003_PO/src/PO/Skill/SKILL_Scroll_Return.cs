 /*
  * Runs a return-scroll cast. When the local hero casts it, auto-play stops. At casting start it
  * registers a force-finish callback. Only for the account's connected hero, it also stops the
  * hero controller, sets the Skill state, shows the casting bar and closes the bag. If the hero's
  * current skill becomes a normal attack, the cast is force-finished. On completion it runs the
  * pending use-item callback and queues a teleport to the reserved map. finishProc drops the
  * queued result callbacks when the cast did not complete.
  */
 using UnityEngine;

namespace PO.Skill
{
    sealed class SKILL_Scroll_Return : Object
    {
        #region CONSTRUCTOR
        public SKILL_Scroll_Return(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            // Runs in the constructor, so moving and combo chaining are allowed before casting
            // starts.
            enableMove();
            enableNextSkillCombo();

        }
        #endregion // CONSTRUCTOR
        #region DATA

        PO.UI.WigCastingBar _wigCasting;
        float _elapsedCastingTime = 0f;
        /// <summary>
        /// Gates all UI and item work; it compares the caster's HeroIdx with the account's
        /// connected hero, unlike cast, which uses isMyHero.
        /// </summary>
        bool _IsConnectedHeroIdx = false;
        Hero _hero = null;

        /// <summary>
        /// Set only by finishCasting, so finishProc can tell a completed cast from an interrupted
        /// one.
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

            // Resetting first leaves the force-finish lambda as the only skill-execute callback.
            _caster.get().ResetSkillExecuteCallback();
            _caster.get().SetSkillExecuteCallback((skill) =>
            {
                forceFinish();
            });

            // Assumes the caster is a hero; _hero is then used by the checks in _updateCasting.
            HeroRef hero_ref = _caster.asHero();
            _hero = hero_ref.get();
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

            // Also destroys the potion detail popup in the middle layer before closing the bag.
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

            // Switching to a normal attack cancels the return through forceFinish.
            if (_hero.getCurrentSkill() != null)
                if (_hero.getCurrentSkill().isNormalAttackSkill())
                {
                    forceFinish();
                    return;
                }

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

            // The map ID is read now and captured by the lambda, because the lambda itself clears
            // ReserveMoveMapID before teleporting.
            PParam3.PParamData_One._ID_Map fieldMapID = (PParam3.PParamData_One._ID_Map)Singleton<Account>.Instance.ReserveMoveMapID;
            Singleton<Account>.Instance.ItemContainer.ExecuteUseItemCallback();
            // The teleport is deferred until the use-item result callback runs.
            Singleton<Account>.Instance.ItemContainer.AddUseItemResultCallback(() =>
            {
                Singleton<Account>.Instance.ReserveMoveMapID = 0;
                PO.Logic.Map.prepareChangeTeleport(fieldMapID);
            });
        }

        public override void finishProc()
        {
            base.finishProc();

            if (_IsConnectedHeroIdx == false)
                return;

            if (_wigCasting != null)
            {
                _wigCasting.Disable();
                _wigCasting = null;
            }
            _caster.get().ResetSkillExecuteCallback();
            // An interrupted cast clears the pending use-item result callbacks, so the queued
            // teleport never runs.
            if(!_isCompleCasting)
            {
                Singleton<Account>.Instance.ItemContainer.ResetUseItemResultCallback();
            }
        }

        /// <summary>
        /// Ends the motion when the caster is gone, the skill has finished, or another skill is
        /// current. Before Casting_End it ends only when the caster leaves the Skill state; after
        /// that it follows _cur_ani_name, and an empty name counts as done.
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
