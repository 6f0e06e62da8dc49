/*
 * Runs a channelled ray attack: a casting phase that tracks the pinned target with a ground line
 * FX, a firing phase that applies effect 0 at a fixed interval while the caster keeps facing the
 * target, and an end clip. startInstant stops the caster, reads delay, duration and hit interval
 * from the monster AI's variables and spawns the line FX. update replaces the per-frame path and
 * walks clips 1 to 4 by _state. finishInstant, finishProc and isMotionFinished returning true all
 * call _destroyFX, so both effects are released on those paths.
 */
using UnityEngine;

namespace PO.Skill
{
    /// <summary>
    /// SkillData (MonsterSkill/Mon13_MT_S1000_DarkRayAttack)
    /// </summary>
    public sealed class SKILL_DarkMage_DarkRay : Object
    {
        /// <summary>
        /// 스킬 시전 딜레이.
        /// DarkRayCastingDelay
        /// </summary>
        private float _castingDelay;
        /// <summary>
        /// 스킬 유지 시간.
        /// DarkRayMaintainTime
        /// </summary>
        private float _maintainTime;
        /// <summary>
        /// 다크레이 발사 중 회전 속도.
        /// </summary>
        private float _rotateSpeed = 30f;
        /// <summary>
        /// 다크레이 타격 간격.
        /// </summary>
        private float _hitInterval = 0.5f;
        /// <summary>
        /// 다크레이 타격 처리 간격.
        /// </summary>
        private float _curHitIntervalTime;

        /// <summary>
        /// Set once the looped firing clip starts; damage ticks only begin after that.
        /// </summary>
        private bool _hitCheck;

        /// <summary>
        /// 시전 이펙트.
        /// </summary>
        private FXHelper _lineFX;
        /// <summary>
        /// 파이어 차지 이펙트.
        /// </summary>
        private FXHelper _fireFX;

        public SKILL_DarkMage_DarkRay(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }

        public override void startInstant()
        {
            base.startInstant();

            var monster = _caster.asMonster().get();

            // The caster stands still for the whole ray; only its facing changes.
            monster.getMoveAgent().stop();

            monster.getAI().getVariable("DarkRayCastingDelay").getValue(out _castingDelay);
            monster.getAI().getVariable("DarkRayMaintainTime").getValue(out _maintainTime);
            // Overrides the 0.5 default with the AI's value.
            monster.getAI().getVariable("DarkRayHitInterval").getValue(out _hitInterval);

            _lineFX = FXHelper.startFX("FX_Mon_DarkMage_DarkRay_Ground", monster.getPosition(), _caster);
            if(_lineFX != null)
            {
                // The FX is placed at the monster and given its facing, so the line points along
                // the ray's initial aim.
                _lineFX.setPosition(monster.getPosition());
                _lineFX.setDirection(monster.getDirection());
            }
        }

        /// <summary>
        /// Overrides update rather than _updateInstant, so this method alone advances the states; a
        /// dead caster triggers finishInstant.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if(_caster.get().isCorpse())
            {
                finishInstant();
            }

            if (_state == State.Instant_Start)
            {
                // When the start clip ends, clip 1 loops while the casting delay runs out.
                if (_caster.get().isAnimationFinished(_cur_ani_name))
                {
                    var aniName = _getAniName(1);
                    if (!string.IsNullOrEmpty(aniName))
                    {
                        _cur_ani_name = _playAni(1, aniName, true, 1f);
                    }
                }

                // Example: a delay of 1.5 at 60 frames per second switches to the firing phase
                // after about 90 frames, playing clip 2 and removing the ground line.
                if(_castingDelay > 0f)
                {
                    _castingDelay -= elapsed_time;
                    if(_castingDelay <= 0f)
                    {
                        _castingDelay = 0f;
                        _state = State.Instant_Loop;

                        var aniName = _getAniName(2);
                        if (!string.IsNullOrEmpty(aniName))
                        {
                            _cur_ani_name = _playAni(2, aniName, false, 1f);
                        }

                        if (_lineFX != null)
                        {
                            _lineFX.destroy();
                        }
                    }
                }

                // 시전중에 타겟을 본다.
                _caster.get().setDirection((_casting_info.PinnedTarget.get().getPosition() - _caster.get().getPosition()).normalized);
                if (_lineFX != null)
                {
                    _lineFX.setDirection(_caster.get().getDirection());
                }
            }
            else if (_state == State.Instant_Loop)
            {
                // When the charge clip 2 ends, the looped firing clip 3 starts, the fire FX is
                // attached 1.5 units above the caster's root, and the caster's rotate speed is set
                // to _rotateSpeed.
                if (_caster.get().isAnimationFinished(_cur_ani_name))
                {
                    var aniName = _getAniName(3);
                    if (!string.IsNullOrEmpty(aniName))
                    {
                        _cur_ani_name = _playAni(3, aniName, true, 1f);

                        // The null check keeps a single fire FX even if this branch is reached
                        // again.
                        if(_fireFX == null)
                        {
                            _fireFX = FXHelper.startFX("FX_Mon_DarkMage_DarkRay_Fire", _caster.get().getRootGameObject(), Vector3.up * 1.5f, FXHelper.GetLodLevel(_caster));
                        }
                        _hitCheck = true;
                        _caster.get().setRotateSpeed(_rotateSpeed);
                    }
                }

                if (_hitCheck)
                {
                    // _curHitIntervalTime starts at 0, so the first tick fires effect 0 at once;
                    // later ticks fire every _hitInterval seconds.
                    _curHitIntervalTime -= elapsed_time;
                    if (_curHitIntervalTime <= 0f)
                    {
                        _curHitIntervalTime = _hitInterval;
                        startEffect(0, 0f, 0);
                    }
                }

                // The aim keeps following the pinned target throughout the firing phase.
                _caster.get().setDirection((_casting_info.PinnedTarget.get().getPosition() - _caster.get().getPosition()).normalized);

                // The duration starts counting as soon as the firing phase begins, including the
                // charge clip, not only once hits start.
                if(_maintainTime > 0f)
                {
                    _maintainTime -= elapsed_time;
                    if(_maintainTime <= 0f)
                    {
                        _maintainTime = 0f;
                        _state = State.Instant_End;

                        // The fire FX is destroyed and the default rotate speed restored only when
                        // clip 4 has a name.
                        var aniName = _getAniName(4);
                        if (!string.IsNullOrEmpty(aniName))
                        {
                            _cur_ani_name = _playAni(4, aniName, false, 1f);

                            if (_fireFX != null)
                            {
                                _fireFX.destroy();
                            }
                            _caster.get().setRotateSpeed(Config.UnitDefaultRotateSpeed);
                        }
                    } 
                }
            }
            else if (_state == State.Instant_End)
            {
                // finishInstant is called once the end clip finishes.
                if (_caster.get().isAnimationFinished(_cur_ani_name))
                {
                    finishInstant();
                }
            }
        }

        /// <summary>
        /// When the base reports the motion finished, both FX are removed as well.
        /// </summary>
        public override bool isMotionFinished()
        {
            var bRet = base.isMotionFinished();
            if (bRet)
            {
                _destroyFX();
            }

            return bRet;
        }

        public override void finishInstant()
        {
            base.finishInstant();
            _destroyFX();
        }

        public override void finishProc()
        {
            base.finishProc();
            _destroyFX();
        }

        /// <summary>
        /// Each field is nulled after being destroyed, so repeated calls from the finish paths do
        /// nothing further.
        /// </summary>
        private void _destroyFX()
        {
            if (_lineFX != null)
            {
                _lineFX.destroy();
                _lineFX = null;
            }

            if(_fireFX != null)
            {
                _fireFX.destroy();
                _fireFX = null;
            }
        }
    }
}
