/*
 * Keeps a monster lying down after it spawns and later stands it up. The constructor reads a buff
 * ID from the first effect's first integer parameter, and reads from the monster's data whether
 * its name tag should show. startInstant loops one of the down animations, marks the unit
 * Abnormal, disables its root colliders and hides its tag. finishInstant, which finishProc also
 * reaches, re-enables the colliders and sets _awakening. update then plays the matching stand-up
 * animation; when it ends, the unit returns to Idle, the buff is removed, the AI switches to
 * Engage and the tag may show again. isFinished turns true only after the stand-up animation ends.
 */
using System.Collections.Generic;
using PO.AI;
using PParam3;
using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_GodScrap_SpawnDown : Object
    {
        string _standUpAniName = string.Empty;
        bool _isfinishAwakeAni = false;
        bool _awakening = false;
        bool _showNameTag = true;
        /// <summary>
        /// Left at its default value if the effect data has no integer parameter, and an error is
        /// logged in that case.
        /// </summary>
        PParamData_One._ID_Buff _buffID;

        public SKILL_GodScrap_SpawnDown(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            List<EffectPParamData> effects = skill_property.getEffects(0);
            if(0 < effects.Count )
            {
                EffectPParamData data = effects[0];
                if(0< data.EffectParams_INT.Count)
                {
                    _buffID = (PParamData_One._ID_Buff)data.EffectParams_INT[0];
                }
                else
                {
                    Logger.error("SKILL_GodScrap_SpawnDown 버프설정(EffectParam)이 없다");
                }
            }
            else
            {
                Logger.error("SKILL_GodScrap_SpawnDown 버프설정(EffectParam)이 없다");
            }

            PParamData_One.Data_Monster monsterData = PParam.Instance.GetData_Monster(caster.get().PParamID);
            if (monsterData == null)
            {
                Logger.error("[Monster 이름 설정] 유효하지 않은 Monster ID : {0}", caster.get().PParamID);
                // Returning here keeps _showNameTag at true, so the tag is shown again on wake-up.
                return;
            }

            _showNameTag = monsterData.OpenName == 1;
        }
        public override void startInstant()
        {
            base.startInstant();

            // Both lists share an index so the stand-up matches the down pose. Indexes 1 and 2
            // hold the same pair, which gives Down_02 two chances in three.
            List<string> animationTypes = new List<string>() { "Down_01", "Down_02", "Down_02" };
            List<string> standupTypes = new List<string>() { "Regen_01", "Regen_02", "Regen_02" };

            // Random.Range with int bounds excludes the upper bound, so randNum is 0, 1 or 2.
            int randNum = Random.Range(0, animationTypes.Count);
            string animationType = animationTypes[randNum];
            _standUpAniName = standupTypes[randNum];

            _caster.get().playAni(animationType, true);
            _caster.get().setState(UnitState.Type.Abnormal);

            // Only colliders on the root GameObject are switched off, and finishInstant re-enables
            // the same set.
            Collider[] colliders = _caster.get().getRootGameObject().GetComponents<Collider>();
            foreach (Collider collider in colliders)
            {
                collider.enabled = false;
            }

            _caster.get().hideUnitTag(UnitTagVisibleKey.GodScrap_SpawnDown);
        }
        public override void update(float elapsed_time)
        {
            if (!_caster.check() || _caster.get().isCorpse())
                return;

            // Movement is stopped on every update for as long as the skill is updated, including
            // while the unit is down.
            _caster.get().getMoveAgent().stop();

            if (_awakening)
            {
                // playAni is called on every update while awakening, and the non-looping stand-up
                // is then checked by name.
                _caster.get().playAni(_standUpAniName, false);

                _isfinishAwakeAni = _caster.get().isAnimationFinished(_standUpAniName);
                if(_isfinishAwakeAni)
                {
                    _awakening = false;
                    _caster.get().setState(UnitState.Type.Idle);

                    Buff.Manager manager = _caster.get().getBuffManager();
                    if (manager != null)
                        manager.deactivate(_buffID, 0);

                    PO.AI.Object ai = _caster.asMonster().get().getAI();
                    if (ai != null)
                        ai.changeState(HighState.Type.Engage);

                    if (_showNameTag)
                        _caster.get().showUnitTag(UnitTagVisibleKey.GodScrap_SpawnDown);
                }
            }
        }
        public override void finishProc()
        {
            base.finishProc();

            finishInstant();
        }
        public override void finishInstant()
        {
            // This guard makes the wake-up run only once, even when finishInstant is called again,
            // for example from finishProc.
            if (_state == State.Instant_End)
                return;

            _state = State.Instant_End;

            _awakening = true;

            Collider[] rootColliders = _caster.get().getRootGameObject().GetComponents<Collider>();
            foreach (Collider collider in rootColliders)
            {
                collider.enabled = true;
            }
        }
        public override bool isFinished()
        {
            return _isfinishAwakeAni;
        }
    }
}
