/*
 * Runs a charged area explosion as a state machine stepped on each update. READY waits for the
 * selection animation to end. CHARGE loops animation slot 1 for _chargeTime seconds. EXPLOSION
 * plays slot 2 and spawns the configured FX at the caster. GROGGY loops slot 3 for the configured
 * groggy time. STAND_UP waits for the stand-up animation and then reports Instant_End. The
 * constructor reads the groggy time and FX name from the caster's AI variables. Leaving EXPLOSION
 * removes the buff whose ID SKILL_GodScrap_SwordRecover checks before it starts.
 */
using PO.AI;
using PParam3;
using UnityEngine;

namespace PO.Skill
{
    public sealed class SKILL_GodScrap_DimExplosion : Object
    {
        enum AttackStep
        {
            NONE,     //아무것도 안함
            READY,      //선택공격 모션 입력에서 Idle 모션으로 돌아감, 사용할 수 있는 상태
            CHARGE,
            EXPLOSION,  //폭발 모션, 범위의 맵 에리어어 활성화
            GROGGY,     //그로기 유지
            STAND_UP,   //그로기에서 일어남
        };

        AttackStep _currentAttackStep = AttackStep.NONE;
        /// <summary>
        /// Not read from data, so the charge always lasts 4 seconds.
        /// </summary>
        float _chargeTime = 4.0f;  //전조증상 유지 시간
        float _chargeElapsedTime = 0f;
        float _groggyTime = 4.0f;
        float _groggyElapsedTime = 0f;

        private GameObject buffDebugObj;
        private string _explosionFXName = string.Empty;

        public SKILL_GodScrap_DimExplosion(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
            var monster = _caster.asMonster();
            monster.get().getAI().getVariable("GroggyTime_DimExplosion").getValue(out _groggyTime);
            // If the variable gives an empty name, no explosion FX is spawned.
            monster.get().getAI().getVariable("DimExplosionFX").getValue(out _explosionFXName);
        }
        public override void startInstant()
        {
            base.startInstant();
            
            // The step stays NONE until this call, so _updateInstant does nothing before
            // startInstant has run.
            _currentAttackStep = AttackStep.READY; //선택된 공격
        }
        protected override void _updateInstant(float deltaTime)
        {
            // Each case advances at most one step per update, so every transition takes at least
            // one frame.
            switch (_currentAttackStep)
            { 
                case AttackStep.READY:
                    {
                        if (_caster.get().isAnimationFinished())
                        {
                            _currentAttackStep = AttackStep.CHARGE;
                            // The charge animation loops until the charge timer runs out.
                            _cur_ani_name = _playAni(1, _getAniName(1), true);
                        }
                    }
                    break;
                case AttackStep.CHARGE:
                    {
                        _chargeElapsedTime += deltaTime;

                        // Elapsed time accumulates, so with _chargeTime 4 and updates of 0.5 s the
                        // explosion starts on the eighth update.
                        if (_chargeTime <= _chargeElapsedTime)
                        {
                            _currentAttackStep = AttackStep.EXPLOSION;
                            _cur_ani_name = _playAni(2, _getAniName(2), false);

                            if (!string.IsNullOrEmpty(_explosionFXName))
                            {
                                // _GetFX may return null, in which case no FX is placed.
                                FXHelper fx = _GetFX(_explosionFXName, false);

                                if(fx != null)
                                {
                                    fx.setPosition( _caster.get().getPosition() );
                                }
                            }
                        }
                    }
                    break;
                case AttackStep.EXPLOSION:
                    {
                        //스킬 종료 타이밍
                        if (_caster.get().isAnimationFinished())
                        {
                            _currentAttackStep = AttackStep.GROGGY;
                            _cur_ani_name = _playAni(3, _getAniName(3), true);

                            // Removes the same sword recover buff ID that SKILL_GodScrap_DimCut
                            // removes when it enters groggy.
                            _caster.get().getBuffManager().deactivate(PParamData_One._ID_Buff.BUFF_GodScrap_SwordRecover, 0);
                        }
                    }
                    break;
                case AttackStep.GROGGY:
                    {
                        _groggyElapsedTime += deltaTime;

                        if (_groggyTime <= _groggyElapsedTime)
                        {
                            // The stand-up plays once on slot 3 by a fixed name instead of from
                            // the skill's animation table.
                            _cur_ani_name = _playAni(3, "Groggy_StandUp", false);
                            _currentAttackStep = AttackStep.STAND_UP;
                        }
                    }
                    break;
                case AttackStep.STAND_UP:
                    {
                        if (_caster.get().isAnimationFinished())
                        {
                            _state = Object.State.Instant_End;
                            _currentAttackStep = AttackStep.NONE;
                        }
                    }
                    break;
            }
        }
        public override void finishInstant()
        {
            base.finishInstant();
        }
        public override void finishProc()
        {
            base.finishProc();
        }
        void _CreateWarning()
        {
            // Builds a flat cyan disc 15 units wide at the caster's position and removes its
            // collider, so it only marks the explosion area visually.
            buffDebugObj = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            buffDebugObj.name = "debugPoint";
            buffDebugObj.layer = LayerMask.NameToLayer("Monster");
            buffDebugObj.transform.localScale = new Vector3(15f, 0.1f, 15f);
            buffDebugObj.transform.position = _caster.get().getPosition();
            buffDebugObj.RemoveComponent<Collider>();

            buffDebugObj.GetComponent<MeshRenderer>().material.color = Color.cyan;
        }
        void _DestroryWarning()
        {
            // Does nothing if no disc was created.
            if (buffDebugObj != null)
                GameObject.Destroy(buffDebugObj);
        }
    }
}
