/*
 * Makes the caster run at its pinned target and blow itself up. startInstant attaches a burning FX
 * to the caster, or ends at once if the target is gone or dead. Each update ends the skill if
 * either unit is gone or dead, and otherwise moves from the start animation to the loop. During
 * the loop the caster keeps moving toward the target until a 3-second timer runs out, the target
 * is within half the effect radius, or it is more than 50 units away. finishInstant removes the
 * burning FX, starts effect 0, plays the explosion FX and turns the caster into a corpse.
 */
using PO;
using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_Homunculus_Explosion : Object
    {
        private FXHelper _fireLoopFX = null;
        /// <summary>
        /// Counts down only during Instant_Loop.
        /// </summary>
        private float _explosionTimer = 3f;

        public SKILL_Homunculus_Explosion(UnitRef caster, CastingInfo casting_info, Property skill_property)
            : base(caster, casting_info, skill_property) {}

        public override void startInstant()
        {
            base.startInstant();
            
            UnitRef target = _casting_info.PinnedTarget;
            // A missing or dead target ends the skill before the burning FX is created, and
            // finishInstant still explodes the caster.
            if (!target.check() || target.get().isCorpse())
            {
                finishInstant();
                
                return;
            }
            
            _fireLoopFX = FXHelper.startFX(
                "FX_Mon_Homunculus_Bombing_Start", 
                _caster.get().getRootGameObject(), 
                Vector3.up * 1.2f, 
                FXHelper.GetLodLevel(_caster, true));
        }
        protected override void _updateInstant(float elapsed_time)
        {
            UnitRef target = _casting_info.PinnedTarget;
            if (!target.check() || target.get().isCorpse())
            {
                finishInstant();
                
                return;
            }
             
            if (!_caster.check() || _caster.get().isCorpse())
            {
                finishInstant();
                
                return;
            }
             
            if (_state == State.Instant_Start)
            {
                if (_caster.get().isAnimationFinished(_cur_ani_name))
                {
                    var aniNameLoop = _getAniName(1);
                    
                    if (!string.IsNullOrEmpty(aniNameLoop))
                    {
                        _cur_ani_name = _playAni(1, aniNameLoop, true);
                        _state = State.Instant_Loop;
                        
                        return;
                    }
                    
                    // With no loop animation the skill goes straight to Instant_End and plays the
                    // end animation if one is set.
                    _state = State.Instant_End;
                    
                    var aniNameEnd = _getAniName(2);
                    if (!string.IsNullOrEmpty(aniNameEnd))
                    {
                        _cur_ani_name = _playAni(2, aniNameEnd, false);
                    }
                }
            }
            else if (_state == State.Instant_Loop)
            {
                Vector3 targetPos = Vector3.zero;
                
                if (_casting_info.PinnedTarget.check())
                {
                    // The caster moves along its target direction on every loop update while the
                    // target reference is valid.
                    _caster.get().getMoveAgent().moveToDir(_caster.get().getTargetDirection());
                    
                    targetPos = _casting_info.PinnedTarget.get().getPosition();
                }
                
                float dist = Vector3.Distance(_caster.get().getPosition(), targetPos);
                
                _explosionTimer -= elapsed_time;
                
                // With an effect radius of 4, the caster detonates once it is 2 units away or
                // closer. Beyond 50 units it detonates where it stands.
                if (_explosionTimer <= 0f 
                    || dist <= Property.getEffects(0)[0].ApplyScopeParams[0] / 2
                    || dist > 50f)
                {
                    finishInstant();
                }
            }
        }
        public override void finishInstant()
        {
            base.finishInstant();
            
            // The FX is destroyed and then cleared, so a later call does not destroy it again.
            if (_fireLoopFX != null)
            {
                _fireLoopFX.destroy();
                
                _fireLoopFX = null;
            }
            
            // Effect 0 starts even if the caster reference is no longer valid. Only the explosion
            // FX and the corpse handling below need the caster.
            startEffect(0);
            
            if (!_caster.check())
            {
                return;
            }
            
            FXHelper.startFX("FX_Mon_Homunculus_Bombing_Fire", _caster.get().getPosition(), _caster, false);

            // Turns the caster into a corpse and hands it to MonsterManager to process and
            // schedule its disappearance.
            _caster.get().makeCorpse(null);
            Singleton<MonsterManager>.Instance.corpseProcessAndReserveDisappear(_caster.asMonster());
        }
    }
}
