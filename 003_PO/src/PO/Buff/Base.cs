/*
 * Runs one timed status effect on a unit, plus static checks that sort buff data into
 * crowd-control, debuff and stat-change groups. activate reads a Property and then, in order,
 * plays start and loop FX, sets stack and duration, attaches features and applies any stat change.
 * update runs the interval effects, counts down the duration and advances features. deactivate
 * plays end FX and effects, disables and drops features, reverses the stat change and posts a
 * deactivation message. message routes hit and attack events into the same effect pipeline, which
 * works out every result before applying any of them.
 */
using System.Collections.Generic;
using static PParam3.PParamData_One;
using PO.Buff;
using PO.Buff.Feature;
using PO.Skill;
using static PO.Skill.Object;
using PO.Network;
using UnityEngine;

namespace PO.Buff
{
    public class Base
    {
        /// <summary>
        /// Checks the feature types listed in buff data before any buff exists; true as soon as one
        /// of the eight crowd-control features is found, false for an empty list.
        /// </summary>
        public static bool isMesmerize(Property property)
        {
            for(int i = 0; i < property.FeatureList.Count; i++)
            {
                BuffFeature feature = property.FeatureList[i];
                if(feature == BuffFeature.BF_Knockback ||
                   feature == BuffFeature.BF_KnockbackDown ||
                   feature == BuffFeature.BF_Knockdown ||
                   feature == BuffFeature.BF_Fear ||
                   feature == BuffFeature.BF_Hold ||
                   feature == BuffFeature.BF_Pull ||
                   feature == BuffFeature.BF_Stun ||
                   feature == BuffFeature.BF_Taunt)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same test as the Property overload, but it reads the features actually attached to a
        /// live buff. A null buff counts as not mesmerized, and a deactivated buff has an empty
        /// feature list, so it also returns false.
        /// </summary>
        public static bool isMesmerize(Base buff)
        {
            if(buff == null)
                return false;
            List<Feature.Base> features = buff.getFeatures();
            for(int i = 0; i < features.Count; i++)
            {
                BuffFeature feature = features[i].ThisType;
                if(feature == BuffFeature.BF_Knockback ||
                   feature == BuffFeature.BF_KnockbackDown ||
                   feature == BuffFeature.BF_Knockdown ||
                   feature == BuffFeature.BF_Fear ||
                   feature == BuffFeature.BF_Hold ||
                   feature == BuffFeature.BF_Pull ||
                   feature == BuffFeature.BF_Stun ||
                   feature == BuffFeature.BF_Taunt)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Eleven buff cases count as harmful. BC_STAT_Increase does not, so a stat buff is a
        /// debuff only when it decreases.
        /// </summary>
        public static bool isDebuff(BuffCase buffcase)
        {
            if(buffcase == BuffCase.BC_STAT_Decrease ||
                buffcase == BuffCase.BC_Stun ||
                buffcase == BuffCase.BC_KnockDown ||
                buffcase == BuffCase.BC_KnockBackDown ||
                buffcase == BuffCase.BC_KnockBack ||
                buffcase == BuffCase.BC_Pulling ||
                buffcase == BuffCase.BC_Push ||
                buffcase == BuffCase.BC_DoT ||
                buffcase == BuffCase.BC_Flee ||
                buffcase == BuffCase.BC_Statue ||
                buffcase == BuffCase.BC_TAUNTED)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Features of these four types are enabled with the Property's CustomPosition and Customs
        /// rather than with no arguments, and only when the buff runs under EffectProcessType.Self.
        /// Knockdown, Hold, Stun and Taunt are mesmerizing but need no such data.
        /// </summary>
        public static bool needAdditionalData(BuffFeature type)
        {
            if(type == BuffFeature.BF_Knockback ||
                type == BuffFeature.BF_KnockbackDown ||
                type == BuffFeature.BF_Fear ||
                BuffFeature.BF_Pull == type)
            {
                return true;
            }

            return false;
        }

        public static bool isStatChange(Property property)
        {
            return isStatChange(property.BuffCase);
        }

        public static bool isStatChange(BuffCase buffcase)
        {
            if(buffcase == BuffCase.BC_STAT_Increase ||
                buffcase == BuffCase.BC_STAT_Decrease)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The unit carrying the buff. It is the stat target, the FX anchor, and the defender on
        /// Hit events.
        /// </summary>
        protected UnitRef _owner;
        public Property Property { get; private set; }
        public int Stack { get; protected set; } // 버프 중첩 단계
        public bool IsDeactivated { get; protected set; }

        /// <summary>
        /// The unit that applied the buff. It is the source for all effect calculations, and no
        /// effects run once it no longer passes Ref.check.
        /// </summary>
        protected UnitRef _caster;

        /// <summary>
        /// Seconds left before expiry. With ManualControl it keeps falling below zero until a
        /// deactivate call arrives from outside.
        /// </summary>
        protected float _remain_duration;
        /// <summary>
        /// Time gathered toward the next interval tick. The leftover carries over between frames,
        /// so ticks are not lost when frame times vary.
        /// </summary>
        protected float _interval_elapsed;

        /// <summary>
        /// Handles for looping FX, which _endProc stops. Entries may be null when a loop FX has no
        /// prefab name.
        /// </summary>
        protected List<FXHelper> _listLoopFx = new List<FXHelper>();

        protected DamageCalcData _damageCalcData = new DamageCalcData();

        protected List<Feature.Base> _features = new List<Feature.Base>();

        public Base(UnitRef owner, UnitRef caster)
        {
            _owner = owner;
            _caster = caster;
        }

        /// <summary>
        /// Tick order is interval effects, then expiry check, then feature updates. If deactivate
        /// fires this frame, the feature list is already cleared, so the last loop does nothing.
        /// </summary>
        public virtual void update(float elapsed_time)
        {
            if(IsDeactivated)
                return;

            if(!IsDeactivated && Property.Interval > 0.0f)
            {
                _interval_elapsed += elapsed_time;

                // A long frame can fire several ticks. For example, with Interval 1.0 and a
                // carried 0.7 s, a 1.6 s frame makes 2.3 s, two _intervalProc calls, and leaves
                // 0.3 s.
                while(_interval_elapsed >= Property.Interval)
                {
                    _interval_elapsed -= Property.Interval;
                    _intervalProc();
                }
            }

            if(Property.Duration > 0f)
            {
                _remain_duration -= elapsed_time;

                if(_remain_duration <= 0f && !Property.ManualControl) // ManualControl 가 true 인 경우는 별도의 해제 메시지가 온 경우만 버프가 제거된다.
                {
                    deactivate();
                }
            }
            else
            {
                // A buff with no positive duration ends only when every attached feature reports
                // finished. With no features at all this never happens by itself.
                if(this._isAllFinishedFeature())
                {
                    deactivate();
                }
            }

            for(int i = 0; i < _features.Count; i++)
            {
                if(!_features[i].isFinished())
                {
                    _features[i].update(elapsed_time);
                }
            }
        }

        /// <summary>
        /// Property must be assigned first because every later step reads it. The stat change uses
        /// Property.Level, so deactivate later reverses exactly the amount applied here.
        /// </summary>
        public virtual void activate(Property property)
        {
            Property = property;

            _startProc();

            changeStack(property.Stack);
            resetDuration();

            _attachAllFeature();

            _activateStat();

            IsDeactivated = false;
        }

        /// <summary>
        /// Safe to call twice: the guard makes later calls do nothing. _endProc runs before the
        /// flag is set, while Property and the loop FX are still in use.
        /// </summary>
        public virtual void deactivate()
        {
            if(IsDeactivated)
                return;

            _endProc();

            IsDeactivated = true;

            for(int i = 0; i < _features.Count; i++)
            {
                _features[i].disable();
            }
            _features.Clear();

            _deactivateStat();
            // Tells listeners which buff ID ended on which unit. It is posted after features and
            // stats have been torn down.
            Singleton<MessageCenter>.Instance.Post<Message_DeactivatedBuff>(this, new Message_DeactivatedBuff { BuffID = Property.ID, Unit = _owner });
        }

        public virtual void UpdateFromServer(Shared.BuffData buff_data)
        {

        }

        /// <summary>
        /// Stacking one more time also restarts the full duration.
        /// </summary>
        public virtual void increaseStack()
        {
            changeStack(Stack + 1);

            resetDuration();
        }

        public virtual void changeStack(int stack)
        {
            Stack = stack;
        }

        /// <summary>
        /// A nonzero DecrescenceDuration takes priority over Duration. For example, Duration 10 and
        /// DecrescenceDuration 4 gives a 4-second countdown.
        /// </summary>
        public virtual void resetDuration()
        {
            if(Property.DecrescenceDuration == 0f)
                _remain_duration = Property.Duration;
            else
                _remain_duration = Property.DecrescenceDuration;
        }

        /// <summary>
        /// Sets the countdown directly without changing the stack.
        /// </summary>
        public void setRemainderTime(float remainder_sec)
        {
            _remain_duration = remainder_sec;
        }

        //스킬에서 호출한다.
        public virtual void resetMez(Property property)
        {
            // Re-enables the features already attached without creating new ones. The Self check
            // uses this buff's stored Property, but the position and custom data come from the
            // property argument.
            for(int i = 0; i < _features.Count; i++)
            {
                if(!needAdditionalData(_features[i].ThisType))
                {
                    _features[i].enable();
                }
                else
                {
                    //EffectProcessType.Self에서만 추가 데이터가 필요한 버프
                    if(Property.EffectProcessType == EffectProcessType.Self)
                    {
                        _features[i].enable(property.CustomPosition, property.Customs);
                    }
                }
            }
        }

        public List<Feature.Base> getFeatures()
        {
            return _features;
        }

        public bool hasFeature(BuffFeature type)
        {
            return _features.Exists(x => x.ThisType == type);
        }

        /// <summary>
        /// Returns null if a feature of this type is already attached or the factory makes nothing.
        /// Because of this, a type listed twice in FeatureList is attached and enabled only once.
        /// </summary>
        public Feature.Base attachFeature(BuffFeature type)
        {
            if(hasFeature(type))
                return null;

            Feature.Base feature = Feature.Factory.create(type, Property.ID, Property.Duration, _owner, _caster, Property.EffectProcessType);
            if(feature != null)
                _features.Add(feature);
            return feature;
        }

        /// <summary>
        /// Removes only the first feature of that type; asking for a type that is not attached does
        /// nothing.
        /// </summary>
        public void disableFeature(BuffFeature type)
        {
            Feature.Base feature = getFeature(type);
            if(feature == null)
            {
                return;
            }

            feature.disable();
            _features.Remove(feature);
        }

        public Feature.Base getFeature(BuffFeature type)
        {
            return _features.Find(x => x.ThisType == type);
        }

        /// <summary>
        /// parameters are positional: for Hit and Attack, [0] must be the other UnitRef and [1] an
        /// int value, otherwise the casts throw.
        /// </summary>
        public virtual void message(Message msg, params object[] parameters)
        {
            switch(msg)
            {
                case Message.Hit:
                    {
                        if(Property.BuffEventType_1 != BuffEvent.BE_Hit)
                            break;

                        // On Hit, the other unit is the attacker and the owner is the defender.
                        UnitRef attacker = (UnitRef)parameters[0];
                        int input_value = (int)parameters[1];
                        _eventProc(attacker, _owner, input_value);
                        break;
                    }
                case Message.Attack:
                    {
                        if(Property.BuffEventType_1 != BuffEvent.BE_Attack)
                            break;

                        UnitRef defender = (UnitRef)parameters[0];
                        int input_value = (int)parameters[1];
                        // On Attack the roles swap: the owner attacks and the other unit defends.
                        _eventProc(_owner, defender, input_value);
                        break;
                    }
                case Message.BeforeAttack:
                    {
                        if(Property.BuffEventType_1 != BuffEvent.BE_BeforeAttack)
                            break;

                        _eventProc(null, null, 0, Property.EventEffectList_1);
                        break;
                    }
                case Message.AfterAttack:
                    {
                        // AfterAttack is matched against the second event slot and its effect
                        // list; the other three messages use slot 1.
                        if(Property.BuffEventType_2 != BuffEvent.BE_AfterAttack)
                            break;

                        _eventProc(null, null, 0, Property.EventEffectList_2);
                        break;
                    }
            }
        }

        /// <summary>
        /// Applies a stat change only for STAT_Increase and STAT_Decrease buffs, and only when the
        /// stat id is set.
        /// </summary>
        protected virtual void _activateStat()
        {
            if(!isStatChange(Property))
                return;

            // Buffs whose parent skill has stochastic-skill data do not change stats locally in
            // multi-player maps.
            if(PParam.Instance.GetData_StochasticSkill((int)Property.ParentSkillID) != null &&
                SingletonMB<World>.Instance.CurrentMapInfo != null &&
                SingletonMB<World>.Instance.CurrentMapInfo.NetworkMode == Mode.Multi)
            {
                return;
            }

            _ID_StatInfo stat_id = (_ID_StatInfo)Property.EffectData.EffectParams_INT[3];

            if(stat_id == _ID_StatInfo.STAT_None)
                return;

            // The amount grows linearly with level. For example, base 20, per-level 5 and Level 3
            // give 20 + 5 × 2 = 30.
            int value = Property.EffectData.EffectParams_INT[4] + Property.EffectData.EffectAddParams_INT[4] * (Property.Level - 1);

            UnitStat stat = _owner.get().getStat();
            if(Property.BuffCase == BuffCase.BC_STAT_Increase)
            {
                stat.increase(stat_id, value);
            }
            else if(Property.BuffCase == BuffCase.BC_STAT_Decrease)
            {
                stat.decrease(stat_id, value);
            }
            stat.calculate();
        }

        /// <summary>
        /// Mirrors _activateStat with the operations swapped, so the same conditions and amount
        /// cancel out the earlier change.
        /// </summary>
        protected virtual void _deactivateStat()
        {
            if(!isStatChange(Property))
                return;

            if(PParam.Instance.GetData_StochasticSkill((int)Property.ParentSkillID) != null &&
                SingletonMB<World>.Instance.CurrentMapInfo != null &&
                SingletonMB<World>.Instance.CurrentMapInfo.NetworkMode == Mode.Multi)
            {
                return;
            }

            _ID_StatInfo stat_id = (_ID_StatInfo)Property.EffectData.EffectParams_INT[3];

            if(stat_id == _ID_StatInfo.STAT_None)
                return;

            int value = Property.EffectData.EffectParams_INT[4] + Property.EffectData.EffectAddParams_INT[4] * (Property.Level - 1);

            UnitStat stat = _owner.get().getStat();
            if(Property.BuffCase == BuffCase.BC_STAT_Increase)
            {
                stat.decrease(stat_id, value);
            }
            else if(Property.BuffCase == BuffCase.BC_STAT_Decrease)
            {
                stat.increase(stat_id, value);
            }
            stat.calculate();
        }

        /// <summary>
        /// Features that need extra data stay attached but not enabled when the buff does not run
        /// as Self.
        /// </summary>
        protected virtual void _attachAllFeature ()
        {
            for(int i = 0; i < Property.FeatureList.Count; i++)
            {
                Feature.Base feature = attachFeature(Property.FeatureList[i]);
                if(feature != null)
                {
                    if(needAdditionalData(Property.FeatureList[i]))
                    {
                        //EffectProcessType.Self에서만 추가 데이터가 필요한 버프
                        if(Property.EffectProcessType == EffectProcessType.Self)
                        {
                            feature.enable(Property.CustomPosition, Property.Customs);
                        }
                    }
                    else
                    {
                        feature.enable();
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for an empty list, so a buff with no features is never treated as
        /// finished.
        /// </summary>
        private bool _isAllFinishedFeature()
        {
            if(_features.Count == 0)
                return false;
            for(int i = 0; i < _features.Count; i++)
            {
                if(!_features[i].isFinished())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Plays both event FX slots, then runs the given effect list, or EventEffectList_1 when
        /// none is given.
        /// </summary>
        protected virtual void _eventProc(UnitRef attacker, UnitRef defender, int input_value, List<EffectPParamData> eventEffectList = null)
        {
            _startFX(Property.EventFX_1, false);
            _startFX(Property.EventFX_2, false);

            if(eventEffectList == null)
                _effectProc(Property.EventEffectList_1, attacker, defender, input_value);
            else
                _effectProc(eventEffectList, attacker, defender, input_value);
        }

        protected virtual void _startProc()
        {
            _startFX(Property.StartFX_1, false);
            _startFX(Property.StartFX_2, false);
            _startFX(Property.LoopFX_1, true);
            _startFX(Property.LoopFX_2, true);
        }

        /// <summary>
        /// Runs once per elapsed interval, with no attacker or defender and an input value of 0.
        /// </summary>
        protected virtual void _intervalProc()
        {
            _startFX(Property.IntervalFX_1, false);
            _startFX(Property.IntervalFX_2, false);

            _effectProc(Property.IntervalEffectList);
        }

        /// <summary>
        /// Stops every loop FX started by _startProc, then runs the end effects.
        /// </summary>
        protected virtual void _endProc()
        {
            _startFX(Property.EndFX_1, false);
            _startFX(Property.EndFX_2, false);

            for(int i = 0; i < _listLoopFx.Count; i++)
            {
                if(_listLoopFx[i] != null)
                    _listLoopFx[i].stop();
            }
            _listLoopFx.Clear();

            _effectProc(Property.EndEffectList);
        }

        protected virtual CastingInfo _createCastingInfo()
        {
            return CastingInfo.create(_caster, _owner, 1.0f, 1.0f);
        }

        protected void _effectProc(List<EffectPParamData> effect_list)
        {
            _effectProc(effect_list, UnitRef.Null, UnitRef.Null, 0);
        }

        /// <summary>
        /// Works in two passes: it first calculates results for all effect entries, then applies
        /// them. Nothing is done unless the caster is still valid and the buff runs as Self.
        /// </summary>
        protected void _effectProc(List<EffectPParamData> effect_list, UnitRef attacker, UnitRef defender, int input_value)
        {
            if(!Ref.check(_caster))
                return;
            if(Property.EffectProcessType != EffectProcessType.Self)
                return;

            CastingInfo caster_casting_info = _createCastingInfo();

            List<UnitRef> prev_target_list = null;

            List<List<SkillEffectResult>> result_list = new List<List<SkillEffectResult>>();
            for(int i = 0; i < effect_list.Count; i++)
            {
                EffectPParamData effect_pparam = effect_list[i];

                // Skipped entries do not change prev_target_list, so a later PrevTarget entry uses
                // the targets of the last entry that was processed.
                if(effect_pparam.EffectType == SkillEffectType.SET_None)
                    continue;

                Target target = Target.make(_caster, caster_casting_info, attacker, defender, effect_pparam.ApplyType, effect_pparam.ApplyScope, effect_pparam.ApplyMaxCount,
                                            effect_pparam.ApplyScopeParams, new List<int>(), effect_pparam.ID);
                List<float> effect_param_list = new List<float>();
                for(int j = 0; j < effect_pparam.EffectParams.Count; j++)
                {
                    // Each parameter uses the same level scaling as stats: base plus per-level
                    // value × (Level − 1).
                    float value = effect_pparam.EffectParams[j] + effect_pparam.EffectAddParams[j] * (Property.Level - 1);
                    effect_param_list.Add(value);
                }

                List<UnitRef> targets = target.getTargetUnitList();
                // A PrevTarget scope ignores its own target search and reuses the previous entry's
                // unit list.
                if(effect_pparam.ApplyScope == SkillEffectApplyScope.SEAS_PrevTarget)
                {
                    targets = prev_target_list;
                }

                // The buff's Level and current Stack are passed to the calculation, so stacking
                // can change the results.
                List<SkillEffectResult> results = SkillEffectProcessor.calculate(Property.Level, _caster, targets, effect_pparam, effect_param_list,
                                                                                 input_value, effect_pparam.Probability, _getDeviation(), 0, 1, true, true, false, Stack, _damageCalcData);
                result_list.Add(results);

                prev_target_list = targets;
            }

            List<int> index_list = new List<int>();          // 중복 타겟 FX 처리 방지

            for(int i = 0; i < result_list.Count; i++)
            {
                for(int j = 0; j < result_list[i].Count; j++)
                {
                    SkillEffectProcessor.apply(_caster, _ID_Skill.Skill_Attack, result_list[i][j]);

                    UnitRef target = result_list[i][j].TargetUnit;
                    // Hit FX is shown once per target unit. The first time a unit appears among
                    // the results, it gets the hit FX of every entry in the list.
                    if(!index_list.Contains(target.get().UnitIdx))
                    {
                        for(int index = 0; index < effect_list.Count; index++)
                        {
                            EffectPParamData effect_pparam = effect_list[index];
                            PO.Skill.Object.hitFXProc(_caster, target, effect_pparam, false);
                            index_list.Add(target.get().UnitIdx);
                        }
                    }
                }
            }
        }

        protected virtual void _customEffect(List<UnitRef> target_unit_list, List<float> effect_params)
        {
            
        }

        /// <summary>
        /// FPT_WeaponBoth starts two copies, one on each weapon bone. For a loop, both copies are
        /// recorded and later stopped.
        /// </summary>
        protected virtual void _startFX(Property.FXData fx_data, bool is_loop)
        {
            if(fx_data.FXPosType == FXPosType.FPT_WeaponBoth)
            {
                _startFX(fx_data.PrefabName, FXPosType.FPT_WeaponLeft, fx_data.FxAttachType, is_loop, fx_data.Force);
                _startFX(fx_data.PrefabName, FXPosType.FPT_WeaponRight, fx_data.FxAttachType, is_loop, fx_data.Force);
            }
            else
            {
                _startFX(fx_data.PrefabName, fx_data.FXPosType, fx_data.FxAttachType, is_loop, fx_data.Force);
            }
        }

        protected void _startFX(string prefabName, FXPosType fxPosType, FXAttachType fxAttachType, bool is_loop, bool is_force)
        {
            FXHelper fx_helper = null;
            if(!string.IsNullOrEmpty(prefabName))
            {
                fx_helper = _GetFX(prefabName, is_force);

                // With a prefab name set, a missing helper or asset returns before anything is
                // recorded. Only an empty name adds a null entry to the loop list.
                if(null == fx_helper || null == fx_helper.GetFXAsset())
                    return;

                DummyBone.DummyBoneType type = Utility.convertBoneType(fxPosType);
                // With no dummy bone, an attached FX is parented to the root and still moved to
                // the owner's position.
                if(type == DummyBone.DummyBoneType.None)
                {
                    if(fxAttachType != FXAttachType.FAT_None)
                    {
                        fx_helper.setParent(_owner.get().getRootGameObject());
                        if(fxAttachType == FXAttachType.FAT_AttachAndKeepRotation)
                            fx_helper.keepRotation();
                    }
                    fx_helper.setPosition(_owner.get().getPosition());
                }
                else
                {
                    // When the bone's dummy object is missing, the FX is placed at the owner's
                    // position and is not parented.
                    GameObject dummy = _owner.get().getDummy(type);
                    if(dummy != null)
                    {
                        if(fxAttachType != FXAttachType.FAT_None)
                        {
                            fx_helper.setParent(dummy);
                            if(fxAttachType == FXAttachType.FAT_AttachAndKeepRotation)
                                fx_helper.keepRotation();
                        }
                        else
                        {
                            fx_helper.setPosition(dummy.transform.position);
                        }
                    }
                    else
                    {
                        fx_helper.setPosition(_owner.get().getPosition());
                    }
                }
            }

            if(is_loop)
            {
                _listLoopFx.Add(fx_helper);
            }
        }

        protected virtual float _getDeviation()
        {
            return SharedConstants.ATTACK_DAMAGE_DEVIATION;
        }


        /// <summary>
        /// Unless force is set, no FX is made for an owner that is not shown or not valid. The LOD
        /// level comes from the owner.
        /// </summary>
        protected FXHelper _GetFX(string name, bool force = false)
        {
            if(!force && !_IsOwnerShow())
                return null;
            FXHelper.eFxLodLevel lodlevel = FXHelper.GetLodLevel(_owner);
            return HideSingletonMB<FXContainer>.Instance.getFX(name, lodlevel, force);
        }

        protected FXHelper _GetFX(string name, float scale, bool force = false)
        {
            if(!force && !_IsOwnerShow())
                return null;
            FXHelper.eFxLodLevel lodlevel = FXHelper.GetLodLevel(_owner);
            // This overload uses getFX_New and applies the scale only when a helper was returned.
            FXHelper fxHelper = HideSingletonMB<FXContainer>.Instance.getFX_New(name, lodlevel, force);
            if(fxHelper != null)
            {
                fxHelper.SetScale(scale);
            }

            return fxHelper;
        }

        protected FXHelper _StartFX(string name, GameObject parent, Vector3 offset, bool force = false)
        {
            if(!force && !_IsOwnerShow())
                return null;
            return FXHelper.startFX(name, parent, offset, FXHelper.GetLodLevel(_owner), force);
        }

        /// <summary>
        /// Unlike the other overloads, this one passes the caster instead of an owner LOD level.
        /// </summary>
        protected FXHelper _StartFX(string name, Vector3 position, bool force = false)
        {
            if(!force && !_IsOwnerShow())
                return null;
            return FXHelper.startFX(name, position, _caster, force);
        }

        protected FXHelper _StartFX(string name, Vector3 position, Vector3 direction, bool force = false)
        {
            if(!force && !_IsOwnerShow())
                return null;
            return FXHelper.startFX(name, position, direction, FXHelper.GetLodLevel(_owner), force);
        }

        private bool _IsOwnerShow()
        {
            if(!Ref.check(_owner))
                return false;

            return _owner.get().IsShow();
        }

        //남은시간을 반환함 (언리얼최적화  -  불필요한 데미지, 회복 계산을 방지하기 위함)
        public float GetRemainTime()
        {
            return _remain_duration;
        }

    }
}
