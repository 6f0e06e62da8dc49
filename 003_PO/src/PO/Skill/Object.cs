/*
 * Runs one skill cast by a unit from start to finish. cast() picks a start step by skill type, and
 * each update() call counts down delayed and chained effects, drops stopped sounds, advances that
 * type's start, loop and end state machine and, if enabled, turns the caster toward the closest
 * enemy. Each effect is resolved in one of two ways: locally, by collecting targets, calculating
 * results and applying them with hit FX, sound and buff messages, or by sending the collected
 * targets to the server through WorldSync. The delayed-effect list, the chained-effect list and
 * the previous-target list are shared between update, the startEffect overloads and the effect
 * calculation. Projectiles launched by the skill call back into collisionProjectile, which starts
 * the effect around the contact point.
 */
namespace PO.Skill
{
  using System.Collections.Generic;
  using UnityEngine;

  /// <summary>
  /// Subclasses override the virtual start, update and effect steps. applyEffect,
  /// applyEffectByActionSkill and the hitFXProc overloads are static and take the caster as an
  /// argument.
  /// </summary>
  public class Object
  {
    //
    // Member Methods
    //
    public Object(
      UnitRef caster, 
      CastingInfo casting_info, 
      Property property)
    {
      // The casting info stored here is the default target context for index-based effects. The
      // effect process type starts as None, so nothing is applied locally or sent to the server
      // until setEffectProcessType is called.
      _caster = caster;
      _casting_info = casting_info;
      this.Property = property;
    }

    public void SetStochasticSkillTargetPos(UnitRef unit)
    {
      // Stores a unit, not a position. StartStochasticSkillFX places its target FX on this unit
      // and skips that FX while the reference does not check.
      _stochasticSkill_target_unit = unit;
    }

    public virtual void update(float elapsed_time)
    {
      // Once forceFinish has set _is_finished, this method does nothing more: delayed effects,
      // chained effects, sound pruning, the state machine and rotation all stop.
      if(_is_finished) return;

      // The loop walks backward so that RemoveAt(i) never shifts entries still to be visited. The
      // replayed call passes delay 0, so it runs at once instead of queuing again, and each entry
      // fires exactly once.
      for (int i=_delayed_effect_list.Count-1; i>=0; --i)
      {
        // Example: an entry queued with delay 0.25 and updates of 0.1 drops to 0.15, then 0.05,
        // then -0.05, so it fires on the third update.
        _delayed_effect_list[i].Delay -= elapsed_time;
        if(0 >= _delayed_effect_list[i].Delay)
        {
          startEffect(
            _delayed_effect_list[i].EffectIndex,
            _delayed_effect_list[i].CastingInfo,
            _delayed_effect_list[i].ExeptUnitList,
            0.0f,
            _delayed_effect_list[i].MultipleHitCount,
            _delayed_effect_list[i].MultipleHitInterval);
          _delayed_effect_list.RemoveAt(i);
        }
      }

      // Chained effects queued by _addNextEffect count down the same way. If _startNextEffect
      // queues a further link, that link is appended at the end, past the backward index, so it is
      // first visited on the next update and RemoveAt(i) still removes the right entry.
      for (int i = _next_effect_data_list.Count - 1; i >= 0; --i)
      {
        _next_effect_data_list[i].ReminderTime -= elapsed_time;
        if (0 >= _next_effect_data_list[i].ReminderTime)
        {
          _startNextEffect(_next_effect_data_list[i].EffectData);
          _next_effect_data_list.RemoveAt(i);
        }
      }

      // Accumulates only while the skill is unfinished, because of the early return above. It is
      // read through TimeSinceStartup.
      _time_since_startup += elapsed_time;

      // Stopped sounds are dropped here, so _clearSound only has to fade out sounds that are still
      // playing.
      for (int i=_sounds.Count-1; i>=0; --i)
      {
        if(false == _sounds[i].isPlaying())
        {
          _sounds.RemoveAt(i);
        }
      }

      //스킬 타입에 따른 프로세스 처리
      if(PParam3.PParamData_One.SkillType.ST_Instant == this.Property.getSkillType())
      {
        // ST_Item, ST_Passive, ST_EventBuff and ST_Action have no per-update step in this chain.
        // Item, Passive and EventBuff skills already finish inside cast().
        this._updateInstant(elapsed_time);
      }
      else if(PParam3.PParamData_One.SkillType.ST_Casting == this.Property.getSkillType() || PParam3.PParamData_One.SkillType.ST_CastingItem == this.Property.getSkillType())
      {
        // ST_CastingItem uses the same casting timeline as ST_Casting.
        this._updateCasting(elapsed_time);
      }
      else if(PParam3.PParamData_One.SkillType.ST_Charge == this.Property.getSkillType())
      {
        this._updateCharge(elapsed_time);
      }
      else if(PParam3.PParamData_One.SkillType.ST_Channeling == this.Property.getSkillType())
      {
        this._updateChanneling(elapsed_time);
      }
      else if(PParam3.PParamData_One.SkillType.ST_Custom == this.Property.getSkillType())
      {
        this._updateCustom(elapsed_time);
      }

      //지정된 타겟으로 회전 처리
      if(this.Property.AlwaysRotateToTarget && _stop_rotate == false)
      {
        // Turns the caster on the horizontal plane only: y is zeroed before Normalize so the
        // caster never tilts. Example: an enemy at (3,2,4) and a caster at the origin give the
        // direction (0.6,0,0.8). Corpses are not tracked.
        if(Ref.check(this._casting_info.ClosestEnemy) && !this._casting_info.ClosestEnemy.@get().isCorpse())
        {
          Vector3 direction = this._casting_info.ClosestEnemy.@get().getPosition() - this._caster.@get().getPosition();
          direction.y = 0;
          direction.Normalize();
          this._caster.@get().setDirection(direction, false);
        }
      }
    }

    public virtual void lateUpdate(float elapsed_time)
    {

    }

    public void SetStochasticSkil(Shared.StochasticSkill stochasticSkill)
    {
      // Read by _requestDamageToServer, which sends it with the damage request when the property
      // marks the skill stochastic.
      _stochasticSkill = stochasticSkill;
    }

    public virtual void cast()
    {
      // This hero-only setup runs before the type dispatch. That way _damageCalcData already holds
      // the combo critical bonus and the always-critical flag when the first effect is calculated
      // through _calcOneEffectResult.
      if(_caster.@get() is Hero heroObject)
      {
        var disarmWeapon = this.Property.DisarmWeapon;

        var buffMgr = _caster.@get().getBuffManager();
        if(SingletonMB<World>.Instance.isMyHero(_caster))
        {
          // The combo critical bonus is added only when the caster is the local player's hero.
          var bonus = PO.Logic.Combat.GetComboCriticalBonus();
          _damageCalcData.AddComboCritical = bonus;
        }

        // A PerfectCritical buff with time remaining makes every later damage calculation of this
        // cast critical. Nothing in this class clears the flag again.
        var buff = buffMgr.getBuff(PParam3.PParamData_One._ID_Buff.BUFF_PerfectCritical);
        if(buff != null)
        {
          if(buff.GetRemainTime() > 0)
          {
            _damageCalcData.AlwaysCritical = true;
          }
        }

        // Sits inside the Hero check, so only hero casters spawn stochastic FX.
        StartStochasticSkillFX();
      }

      if(PParam3.PParamData_One.SkillType.ST_Instant == this.Property.getSkillType())
      {
        this.startInstant();
      }
      else if(PParam3.PParamData_One.SkillType.ST_Casting == this.Property.getSkillType() || PParam3.PParamData_One.SkillType.ST_CastingItem == this.Property.getSkillType())
      {
        this.startCasting();
      }
      else if(PParam3.PParamData_One.SkillType.ST_Charge == this.Property.getSkillType())
      {
        this.startCharge();
      }
      else if(PParam3.PParamData_One.SkillType.ST_Channeling == this.Property.getSkillType())
      {
        // The interval accumulator starts at a full interval, so the first channeling tick fires
        // on the first update rather than one interval later. Example: with interval 0.5 and an
        // update of 0.1, the accumulator reaches 0.6, one tick fires and 0.1 is carried over.
        this._channeling_interval = this.Property.ChannelingInterval;
        this.startChanneling();
      }
      else if(PParam3.PParamData_One.SkillType.ST_Item == this.Property.getSkillType())
      {
        // Item skills apply effect 0 at once and finish in the same call, with no animation state.
        this.startEffect(0);
        this.forceFinish();
      }
      else if(PParam3.PParamData_One.SkillType.ST_Passive == this.Property.getSkillType() || PParam3.PParamData_One.SkillType.ST_EventBuff == this.Property.getSkillType())
      {
        // Passive and event-buff skills affect only the caster, and startPassiveEffect acts only
        // under the Self process type.
        this.startPassiveEffect();
        this.forceFinish();
      }
      else if(PParam3.PParamData_One.SkillType.ST_Custom == this.Property.getSkillType())
      {
        this.startCustom();
      }
    }

    /// <summary>
    /// Spawns a caster FX and a target FX from the stochastic skill table row. Each is skipped when
    /// its FX name is empty or its unit reference does not check.
    /// </summary>
    public virtual void StartStochasticSkillFX()
    {
      if (this.Property.IsStochasticSkill == false)
      {
        return;
      }

      // The row is found by matching SkillID to this skill's ID. A missing row logs an error, and
      // neither FX is spawned.
      PParam3.PParamData_One.Data_StochasticSkill data = PParam.FindData(PParam.Instance.GetAllData_StochasticSkill(), x => x.SkillID == (int)this.Property.ID);
      if (data == null)
      {
        Logger.error("발동스킬이 발동되었는데 테이블에 없는 ID이다 {0}", this.Property.ID);
        return;
      }

      // One LOD level, taken from the caster, is used for both FX, including the one placed on the
      // target unit.
      var lodLevel = FXHelper.GetLodLevel(_caster);
      if (string.IsNullOrEmpty(data.CasterFXName) == false && Ref.check(_caster))
      {
        var fx = HideSingletonMB<FXContainer>.Instance.getFX_New(data.CasterFXName, lodLevel, false);
        if (fx != null)
        {
          // The placement rules, which the target block below repeats. With a bone type, the FX
          // attaches to that dummy (keeping its rotation if the attach type asks for it), or with
          // FAT_DontAttach it only moves to the dummy's position; a missing dummy falls back to
          // the unit position without attaching. Without a bone type, it attaches to the root
          // object unless FAT_DontAttach, and then always moves to the unit position.
          var attachType = (PParam3.PParamData_One.FXAttachType)data.CasterFXAttachType;
          var dummyBoneType = Utility.convertBoneType(data.CasterFXPosType);
          if (DummyBone.DummyBoneType.None != dummyBoneType)
          {
            var dummyObject = _caster.@get().getDummy(dummyBoneType);
            if (dummyObject != null)
            {
              if (PParam3.PParamData_One.FXAttachType.FAT_DontAttach != attachType)
              {
                fx.setParent(dummyObject);
                if (attachType == PParam3.PParamData_One.FXAttachType.FAT_AttachAndKeepRotation)
                {
                  fx.keepRotation();
                }
              }
              else
              {
                fx.setPosition(dummyObject.transform.position);
              }
            }
            else
            {
              fx.setPosition(_caster.@get().getPosition());
            }
          }
          else
          {
            if (PParam3.PParamData_One.FXAttachType.FAT_DontAttach != attachType)
            {
              fx.setParent(_caster.@get().getRootGameObject());
              if (attachType == PParam3.PParamData_One.FXAttachType.FAT_AttachAndKeepRotation)
              {
                fx.keepRotation();
              }
            }
            fx.setPosition(_caster.@get().getPosition());
          }
        }
      }

      // Same placement rules as the caster FX, applied to the unit stored by
      // SetStochasticSkillTargetPos.
      if (string.IsNullOrEmpty(data.TargetFXName) == false && Ref.check(_stochasticSkill_target_unit))
      {
        var fx = HideSingletonMB<FXContainer>.Instance.getFX_New(data.TargetFXName, lodLevel, false);
        if (fx != null)
        {
          var attachType = (PParam3.PParamData_One.FXAttachType)data.TargetFXAttachType;
          var dummyBoneType = Utility.convertBoneType(data.TargetFXPosType);
          if (DummyBone.DummyBoneType.None != dummyBoneType)
          {
            var dummyObject = _stochasticSkill_target_unit.@get().getDummy(dummyBoneType);
            if (dummyObject != null)
            {
              if (PParam3.PParamData_One.FXAttachType.FAT_DontAttach != attachType)
              {
                fx.setParent(dummyObject);
                if (attachType == PParam3.PParamData_One.FXAttachType.FAT_AttachAndKeepRotation)
                {
                  fx.keepRotation();
                }
              }
              else
              {
                fx.setPosition(dummyObject.transform.position);
              }
            }
            else
            {
              fx.setPosition(_stochasticSkill_target_unit.@get().getPosition());
            }
          }
          else
          {
            if (PParam3.PParamData_One.FXAttachType.FAT_DontAttach != attachType)
            {
              fx.setParent(_stochasticSkill_target_unit.@get().getRootGameObject());
              if (attachType == PParam3.PParamData_One.FXAttachType.FAT_AttachAndKeepRotation)
              {
                fx.keepRotation();
              }
            }
            fx.setPosition(_stochasticSkill_target_unit.@get().getPosition());
          }
        }
      }
    }

    public State getState() { return _state; }

    public virtual void startInstant()
    {
      // Each start, loop and finish step returns early when already in its own state, so repeated
      // calls never restart the animation.
      if(State.Instant_Start == _state)
      {
        return;
      }

      _state = State.Instant_Start;
      string ani_name = _getAniName(0);
      if(false == string.IsNullOrEmpty(ani_name))
      {
        // Only the instant start animation scales with the caster's attack speed; every other
        // _playAni call in this class uses speed 1.
        float ani_speed = _caster.@get().getAttackSpeed();
        
        // 물리 스킬의 경우 에디터에서 설정한 애니메이션 루프 규칙에 따르지 않도록 고정한다.
        _cur_ani_name = _playAni(0, ani_name, false, ani_speed);
      }
      else
      {
        // When there is no start animation, the first effect runs right away instead of waiting on
        // an animation.
        startEffect(0);
      }
    }

    public virtual void finishInstant()
    {
      if(State.Instant_End == _state)
      {
        return;
      }

      // Instant_End is the state that isMotionFinished requires for instant skills. This step
      // plays animation index 1 once, if that entry has a name.
      _state = State.Instant_End;
      string ani_name = _getAniName(1);
      if (false == string.IsNullOrEmpty(ani_name))
      {
        _cur_ani_name = _playAni(1, ani_name, false, 1.0f);
      }
    }

    /// <summary>
    /// Casting, charge and channeling follow one pattern. The start step plays animation index 0
    /// once, the loop step plays index 1 on repeat, and the end step plays index 2 once; any step
    /// whose entry has no name only changes the state.
    /// </summary>
    public virtual void startCasting()
    {
      if(State.Casting_Start == _state)
      {
        return;
      }

      _state = State.Casting_Start;
      string ani_name = _getAniName(0);
      if(false == string.IsNullOrEmpty(ani_name))
      {
        _cur_ani_name = _playAni(0, ani_name, false, 1.0f);
      }
    }

    /// <summary>
    /// Reached from _updateCasting once the start animation has finished.
    /// </summary>
    public virtual void loopCasting()
    {
      if(State.Casting_Loop == _state)
      {
        return;
      }

      _state = State.Casting_Loop;
      string ani_name = _getAniName(1);
      if(false == string.IsNullOrEmpty(ani_name))
      {
        _cur_ani_name = _playAni(1, ani_name, true, 1.0f);
      }
    }

    /// <summary>
    /// Called by _updateCasting when the accumulated casting time reaches Property.CastingTime.
    /// Once in Casting_End, casting time stops accumulating.
    /// </summary>
    public virtual void finishCasting()
    {
      if(State.Casting_End == _state)
      {
        return;
      }

      _state = State.Casting_End;
      string ani_name = _getAniName(2);
      if(false == string.IsNullOrEmpty(ani_name))
      {
        _cur_ani_name = _playAni(2, ani_name, false, 1.0f);
      }
    }

    /// <summary>
    /// _updateCharge never moves a charge to Charge_End. It only caps the charge time and flags max
    /// charge, so reaching the end is left to whoever calls finishCharge.
    /// </summary>
    public virtual void startCharge()
    {
      if(State.Charge_Start == _state)
      {
        return;
      }

      _state = State.Charge_Start;
      string ani_name = _getAniName(0);
      if(false == string.IsNullOrEmpty(ani_name))
      {
        _cur_ani_name = _playAni(0, ani_name, false, 1.0f);
      }
    }

    public virtual void loopCharge()
    {
      if(State.Charge_Loop == _state)
      {
        return;
      }

      _state = State.Charge_Loop;
      string ani_name = _getAniName(1);
      if(false == string.IsNullOrEmpty(ani_name))
      {
        _cur_ani_name = _playAni(1, ani_name, true, 1.0f);
      }
    }

    public virtual void finishCharge()
    {
      if(State.Charge_End == _state)
      {
        return;
      }

      _state = State.Charge_End;
      string ani_name = _getAniName(2);
      if(false == string.IsNullOrEmpty(ani_name))
      {
        _cur_ani_name = _playAni(2, ani_name, false, 1.0f);
      }
    }

    /// <summary>
    /// The channeling interval accumulator is primed in cast() just before this call.
    /// </summary>
    public virtual void startChanneling()
    {
      if(State.Channeling_Start == _state)
      {
        return;
      }

      _state = State.Channeling_Start;
      string ani_name = _getAniName(0);
      if(false == string.IsNullOrEmpty(ani_name))
      {
        _cur_ani_name = _playAni(0, ani_name, false, 1.0f);
      }
    }

    public virtual void loopChanneling()
    {
      if(State.Channeling_Loop == _state)
      {
        return;
      }

      _state = State.Channeling_Loop;
      string ani_name = _getAniName(1);
      if(false == string.IsNullOrEmpty(ani_name))
      {
        _cur_ani_name = _playAni(1, ani_name, true, 1.0f);
      }
    }

    /// <summary>
    /// Called by _updateChanneling when the elapsed time reaches ChannelingTime. From then on,
    /// getCastingTime reports ChannelingTime minus the elapsed time.
    /// </summary>
    public virtual void finishChanneling()
    {
      if(State.Channeling_End == _state)
      {
        return;
      }

      _state = State.Channeling_End;
      string ani_name = _getAniName(2);
      if(false == string.IsNullOrEmpty(ani_name))
      {
        _cur_ani_name = _playAni(2, ani_name, false, 1.0f);
      }
    }

    /// <summary>
    /// Empty hook. ST_Custom skills get their start and per-update behaviour only through overrides
    /// of startCustom and _updateCustom.
    /// </summary>
    public virtual void startCustom()
    {

    }

    public virtual void receivedSyncData(SyncDataType data_type, params object[] args)
    {

    }

    /// <summary>
    /// Must be set before effects run: startEffect, startPassiveEffect and _startNextEffect all
    /// branch on this value.
    /// </summary>
    public void setEffectProcessType(EffectProcessType type) { _effect_process_type = type; }

    /// <summary>
    /// Only matters under the Server process type. There, the main startEffect collects and sends
    /// targets only once this flag is set.
    /// </summary>
    public void delegateTargetCollecting() { _targeting_delegation = true; }

    /// <summary>
    /// _updateCharge calls this the first time the charge cap is hit. The flag stops it from
    /// calling again on later updates.
    /// </summary>
    public virtual void maxCharged() { _max_charged = true; }

    /// <summary>
    /// Makes every startEffect overload return before doing anything, including queuing delayed
    /// effects and invoking the end-point callback.
    /// </summary>
    public virtual void disableEffect() { _disabled_skill_effect = true; }

    /// <summary>
    /// Stops _playAni from applying animation-move data to the caster.
    /// </summary>
    public virtual void disableAniMove() { _disabled_ani_move = true; }

    /// <summary>
    /// finishProc invokes this callback with the skill ID, and its guard flag means that happens at
    /// most once.
    /// </summary>
    public void setFinishPointCallback(FinishPointCallback callback) { _finish_point_callback = callback; }

    public void setStartedCooltimeCallback(StartedCooltimeCallback callback) { _started_cooltime_callback = callback; }

    public void setEffectStartPointCallback(EffectPointCallback callback) { _effect_start_point_callback = callback; }

    /// <summary>
    /// Invoked at the end of the main startEffect overload. It does not run when the effect is
    /// disabled, only queued with a delay, or routed to the server on the Self monster path.
    /// </summary>
    public void setEffectEndPointCallback(EffectPointCallback callback) { _effect_end_point_callback = callback; }

    public void startPassiveEffect()
    {
      // Calculates effect index 0 with no excluded units and applies it with attack ID 0, without
      // drawing a new ID from generateAttackID.
      if(EffectProcessType.Self == _effect_process_type)
      {
        List<SkillEffectResult> effect_result_list = null;
        _calcEffectResult(_caster, 0, _casting_info, new List<int>(), out effect_result_list);
        applyEffect(_caster, 0, this.getID(), 0, effect_result_list);
      }
    }

    public virtual void startEffect(PParam3.PParamData_One._ID_SkillEffect skill_effect_id, UnitRef target, Vector3 effectPos)
    {
      // Picks one effect by ID rather than by index and aims it at a forced target at effectPos.
      // Under Self it sends the collected targets to the server instead of calculating locally.
      // Under Server it returns before collecting, and under None it collects targets but sends
      // nothing.
      if(_disabled_skill_effect)
      {
        return;
      }

      if (Object.EffectProcessType.Server == _effect_process_type)
      {
        return;
      }

      // An attack ID is consumed even when no target is found below.
      int attackId = generateAttackID();

      // Replaces _casting_info, so index-based effects started later in this cast also use this
      // forced target.
      _casting_info = CastingInfo.createForceTarget(_caster, target, effectPos, _caster.@get().getDirection());
      EffectPParamData effect_data = PO.Skill.Property.convertEffectData((int)skill_effect_id);

      List<UnitRef> target_unit_list = _collectTargetOneEffect(
        _caster, _casting_info,
        new List<int>(), new List<int>(),
        effect_data);

      if(0 >= target_unit_list.Count)
      {
        return;
      }

      if(Object.EffectProcessType.Self == _effect_process_type)
      {
        // The default effect ID goes in the sub-effect slot, just as
        // _collectTargetAndRequestDamageToServer does when an index has only one effect row.
        _requestDamageToServer(attackId, skill_effect_id, default(PParam3.PParamData_One._ID_SkillEffect), target_unit_list);
      }
    }

    public virtual void startEffect(SkillEffectPoint timeline_data)
    {
      // A timeline point's SplitCount and DisplayInterval become the multi-hit count and display
      // interval.
      startEffect(timeline_data.EffectIndex, timeline_data.Delay, timeline_data.SplitCount, timeline_data.DisplayInterval);
    }

    public virtual void startEffect(int effect_index, float delay = 0.0f, int split_count = 0, float dispaly_interval = 0.0f)
    {
      // Uses the cast's current casting info and a fresh, empty exclusion list.
      startEffect(effect_index, _casting_info, new List<int>(), delay, split_count, dispaly_interval);
    }

    public virtual bool startEffect(
      int effect_index, 
      CastingInfo casting_info, 
      List<int> exept_unit_handle,
      float delay = 0.0f,
      int split_count = 0,
      float dispaly_interval = 0.0f)
    {
      // Returns true only when targets were actually sent to the server. The disabled, queued,
      // None and local Self paths all return false.
      var isTargetRequestToServer = false;
      if(_disabled_skill_effect)
      {
        return isTargetRequestToServer;
      }

      // A positive delay stores every argument for update to replay with delay 0. The end-point
      // callback then fires during that replay, not now.
      if (delay > 0.0f)
      {
        DelayedSkillEffect delayed_data = new DelayedSkillEffect();
        delayed_data.EffectIndex = effect_index;
        delayed_data.CastingInfo = casting_info;
        delayed_data.ExeptUnitList = exept_unit_handle;
        delayed_data.Delay = delay;
        delayed_data.MultipleHitCount = split_count;
        delayed_data.MultipleHitInterval = dispaly_interval;
        _delayed_effect_list.Add(delayed_data);
        
        return isTargetRequestToServer;
      }

      switch (_effect_process_type)
      {
        case EffectProcessType.None:
          {

          }
          break;

        case EffectProcessType.Self:
          {
            //주인공이 소몹같은 경우 서버로 대미지 처리
            if (Main.PlayWithoutServer == false && this._caster.Is<PO.Monster>() &&
                (PO.GameMode.Type.Dungeon_Single == SingletonMB<World>.Instance.getGameMode().Type) &&
                !SingletonMB<World>.Instance.CurrentInifinityTower())
            {
              // A monster cast in a single-player dungeon, with a server and outside the infinity
              // tower, is resolved by the server even under Self. This path returns before local
              // calculation and before the end-point callback.
              isTargetRequestToServer = this._collectTargetAndRequestDamageToServer(_caster, effect_index, casting_info, exept_unit_handle, split_count, dispaly_interval);
              return isTargetRequestToServer;
            }

            List<SkillEffectResult> effect_result_list = null;

            // On the local path, one new attack ID ties together the multi-hit display, the
            // applied results and the combo attack ID.
            int attack_id = generateAttackID();

            if(1 < split_count)
            {
              // 분할타격이 필요한 경우
              if(SingletonMB<World>.Instance.isMyHero(_caster))
              {
                // The multi-hit display is prepared only for split counts above 1 and only when
                // the caster is the local player's hero. Example: split_count 3 with interval 0.1
                // readies the display for this attack ID with count 3 and interval 0.1.
                MultipleDamageDisplay.ready(
                  _caster.@get().UnitIdx,
                  attack_id,
                  this.Property.ID,
                  split_count,
                  dispaly_interval);
              }
            }

            this._calcEffectResult(_caster, effect_index, casting_info, exept_unit_handle, out effect_result_list);

            // Every result of this call is marked with whether it belongs to the cast's first
            // effect. The flag drops to false after the first local application, so later effects
            // are marked false.
            for (int i=0; i<effect_result_list.Count; ++i)
            {
              effect_result_list[i].IsFirstEffect = _is_first_skill_effect;
            }
            applyEffect(_caster, attack_id, this.getID(), effect_index, effect_result_list);

            // Clears the static display IDs that applyEffect set while applying these results.
            MultipleDamageDisplay.CurrentAttackID = 0;
            MultipleDamageDisplay.CurrentEffectID = 0;

            _is_first_skill_effect = false;
          }
          break;

        case EffectProcessType.Server:
          {
            // Under Server, the client sends targets only when targeting has been delegated to it;
            // otherwise this case does nothing.
            if(_targeting_delegation)
            {
              isTargetRequestToServer = this._collectTargetAndRequestDamageToServer(_caster, effect_index, casting_info, exept_unit_handle, split_count, dispaly_interval);
            }
          }
          break;
      }

      if(null != _effect_end_point_callback)
      {
        _effect_end_point_callback();
      }

      return isTargetRequestToServer;
    }

    /// <summary>
    /// 액션배틀 스킬 이펙트 적용 함수
    /// </summary>
    public static void applyEffectByActionSkill(UnitRef caster, int attack_id, PParam3.PParamData_One._ID_Skill skillID, EffectPParamData effectData, List<SkillEffectResult> effect_result_list)
    {
      // Applies results exactly as applyEffect does, except that hit FX come from the single
      // effectData passed in rather than from every effect row at a skill and effect index.
      bool isMyHero = SingletonMB<World>.Instance.isMyHero(caster);
      bool useMagicStone = isMyHero && Account.Instance.UseMagicStone;
      List<int> hit_effected_unit_indices = new List<int>();
      SkillEffectResult effect_result = null;
      UnitRef target_unit = null;
      UnitRef caster_target = UnitRef.Null;
      // Starts at -int.MaxValue so that the first landed damage value always replaces it.
      int attack_damage = -int.MaxValue;
      bool effect_success = false;

      for (int i = 0; i < effect_result_list.Count; ++i)
      {
        effect_result = effect_result_list[i];

        if (null == effect_result.EffectData) continue;

        target_unit = effect_result.TargetUnit;
        if (Ref.check(target_unit))
        {
          MultipleDamageDisplay.CurrentAttackID = attack_id;
          Combo.setAttackID(attack_id);

          bool is_multiple_damage_display = false;
          if (isMyHero && MultipleDamageDisplay.check(caster.@get().UnitIdx, attack_id))
          {
            is_multiple_damage_display = true;
            MultipleDamageDisplay.CurrentEffectID = (int)effect_result.EffectData.ID;
          }

          SkillEffectProcessor.apply(caster, skillID, effect_result);

          if (false == effect_result.IsEvade)
          {
            if (effect_result.EffectType == PParam3.PParamData_One.SkillEffectType.SET_DamageHP)
            {
              effect_success = true;
              target_unit.@get().getBuffManager().sendMessage(PO.Buff.Message.Hit, caster, effect_result.EffectValue);
              if (attack_damage < effect_result.EffectValue)
              {
                attack_damage = effect_result.EffectValue;
                caster_target = target_unit;
              }
              if (is_multiple_damage_display) continue;
            }
            if (false == hit_effected_unit_indices.Contains(target_unit.@get().UnitIdx))
            {
              Skill.Object.hitFXProc(caster, target_unit, effectData, useMagicStone, effect_result.IsCritical);
              hit_effected_unit_indices.Add(target_unit.@get().UnitIdx);
            }
          }
        }
      }

      if (effect_success)
      {
        if (caster.Is<Hero>())
        {
          Singleton<PO.MessageCenter>.Instance.Post(
             caster,
             new PO.Message_HeroSkill_Hit
             {
               Caster = caster,
               SkillID = skillID
             });
        }

        if (Ref.check(caster_target))
        {
          caster.@get().getBuffManager().sendMessage(PO.Buff.Message.Attack, caster_target, attack_damage);
        }
      }
    }

    //
    // Static Methods
    //
    public static void applyEffect(UnitRef caster, int attack_id, PParam3.PParamData_One._ID_Skill skill_id, int effect_index, List<SkillEffectResult> effect_result_list)
    {
      // Results are applied in list order. Before SkillEffectProcessor.apply runs for each valid
      // target, the static MultipleDamageDisplay attack ID and the Combo attack ID are set to this
      // attack.
      bool isMyHero = SingletonMB<World>.Instance.isMyHero(caster);
      bool useMagicStone = isMyHero && Account.Instance.UseMagicStone;
      List<int> hit_effected_unit_indices = new List<int>();
      SkillEffectResult effect_result = null;
      UnitRef target_unit = null;
      EffectPParamData effect_data = null;
      // Hit FX for a target are spawned once for every effect row at this skill and index, not
      // only for the row that produced the result.
      List<EffectPParamData> effect_data_list = PO.Skill.Property.getEffects(skill_id, effect_index);
      UnitRef caster_target = UnitRef.Null;
      int attack_damage = -int.MaxValue;
      bool effect_success = false;

      for (int i=0; i<effect_result_list.Count; ++i)
      {
        effect_result = effect_result_list[i];

        // Results without effect data are skipped entirely: they are not applied, spawn no FX and
        // send no messages.
        if(null == effect_result.EffectData) continue;

        target_unit = effect_result.TargetUnit;
        if(Ref.check(target_unit))
        {
          MultipleDamageDisplay.CurrentAttackID = attack_id;
          Combo.setAttackID(attack_id);

          bool is_multiple_damage_display = false;
          // When the local hero's attack has a multi-hit display ready, the effect ID is recorded
          // for it. For damage results, the continue below then skips the hit FX step.
          if(isMyHero && MultipleDamageDisplay.check(caster.@get().UnitIdx, attack_id))
          {
            is_multiple_damage_display = true;
            MultipleDamageDisplay.CurrentEffectID = (int)effect_result.EffectData.ID;
          }

          SkillEffectProcessor.apply(caster, skill_id, effect_result);

          // Evaded results have still gone through SkillEffectProcessor.apply above, but they send
          // no Hit message and spawn no hit FX.
          if (false == effect_result.IsEvade)
          {
            if(effect_result.EffectType == PParam3.PParamData_One.SkillEffectType.SET_DamageHP)
            {
              effect_success = true;
              // Each landed damage result sends a Hit message to the target's buffs, and the
              // largest damage so far decides which unit the caster's Attack message names.
              // Example: results of 120 on unit A and 300 on unit B send Hit to both, then Attack
              // naming B with 300 to the caster.
              target_unit.@get().getBuffManager().sendMessage(PO.Buff.Message.Hit, caster, effect_result.EffectValue);
              if (attack_damage < effect_result.EffectValue)
              {
                attack_damage = effect_result.EffectValue;
                caster_target = target_unit;
              }
              if(is_multiple_damage_display) continue;
            }
            // Hit FX and sound run once per unit per call, even when several results land on that
            // unit. Landed non-damage results also get hit FX.
            if(false == hit_effected_unit_indices.Contains(target_unit.@get().UnitIdx))
            {
              for (int k = 0; k < effect_data_list.Count; ++k)
              {
                effect_data = effect_data_list[k];
                Skill.Object.hitFXProc(caster, target_unit, effect_data, useMagicStone, effect_result.IsCritical);
              }
              hit_effected_unit_indices.Add(target_unit.@get().UnitIdx);
            }
          }
        }
      }

      // The hero-hit message and the caster's Attack buff message go out once per call, and only
      // when some damage result landed. A call carrying only non-damage results sends neither.
      if(effect_success)
      {
        if(caster.Is<Hero>())
        {
          Singleton<PO.MessageCenter>.Instance.Post(
             caster,
             new PO.Message_HeroSkill_Hit
             {
               Caster = caster,
               SkillID = skill_id
             });
        }

        if (Ref.check(caster_target))
        {
          caster.@get().getBuffManager().sendMessage(PO.Buff.Message.Attack, caster_target, attack_damage);
        }
      }
    }

    /// <summary>
    /// Picks the hit sound from the effect's HitSfxList: for monsters by their skin type, for
    /// heroes the fixed entry at index 5, and none in power-save mode or for other unit types. It
    /// then spawns the hit FX and, on a critical hit, an extra critical FX at the same computed hit
    /// point.
    /// </summary>
    public static void hitFXProc(UnitRef caster, UnitRef hit_unit, EffectPParamData effect_data, bool useMagicStone, bool isCritical = false)
    {
      if (hit_unit.@get().getType() == UnitType.Pet) { return; } //펫은 피격FX 없음

      string hit_sfx = string.Empty;
      if (PO.Logic.PowerSaveMode.IsPowerSaveModeOn() == false)
      {
        if (UnitType.Monster == hit_unit.@get().getType())
        {
          MonsterRef monster = hit_unit.asMonster();
          hit_sfx = effect_data.HitSfxList[monster.@get().getMonsterData().SkinType];
        }
        else if (UnitType.Hero == hit_unit.@get().getType())
        {
          HeroRef hero = hit_unit.asHero();
          hit_sfx = effect_data.HitSfxList[5];
        }
      }

      Skill.Object.hitFXProc(
        caster, 
        hit_unit, 
        effect_data.HitFX, 
        effect_data.HitFXHasParent,
        effect_data.HitFXPosType,
        effect_data.HitFXRandomMinAngle, 
        effect_data.HitFXRandomMaxAngle, 
        hit_sfx, 
        useMagicStone);

      // The critical FX is only positioned, never attached. It is requested even in power-save
      // mode and even when the target is hidden.
      if (isCritical == true)
      {
        FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel(caster);
        FXHelper criticalHitFX = HideSingletonMB<FXContainer>.Instance.getFX("FX_Hit_Critical", lodLevel);
        if (criticalHitFX != null)
        {
          Vector3 position = _GetFXPosition(caster, hit_unit, effect_data.HitFXPosType);
          criticalHitFX.setPosition(position);
        }
      }
    }

    /// <summary>
    /// Spawns the hit FX and plays the hit sound for one target. Magic-stone FX are turned off in
    /// power-save mode and while the main menu is open, so those cases fall back to the regular FX.
    /// When hit_fx is non-empty, a hidden target gets neither FX nor sound, because the early
    /// return also skips the sound block.
    /// </summary>
    public static void hitFXProc(UnitRef caster, UnitRef hit_unit, string hit_fx, PParam3.PParamData_One.FXAttachType hitFXHasParent, PParam3.PParamData_One.FXPosType pos_type, float random_angle_min, float random_angle_max, string hit_sfx, bool isMagicStoneFX)
    {
      if (!Ref.check(hit_unit)) { return; }
      if (hit_unit.@get().getType() == UnitType.Pet) { return; } //펫은 피격FX 없음
      if (PO.Logic.PowerSaveMode.IsPowerSaveModeOn() || PO.UI.WigMainMenu.IsMenuOpen) { isMagicStoneFX = false; }
      if (false == string.IsNullOrEmpty(hit_fx))
      {
        //대상 객체가 보이지 않으면 상위 레벨에서 사용하지 않는 경우 대응 차원에서 체크
        if (hit_unit.@get().IsShow() == false)
        {
          return;
        }

        if (false == isMagicStoneFX)
        {
          FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel(caster);
          FXHelper hitFX = HideSingletonMB<FXContainer>.Instance.getFX_New(
                  hit_fx,
                  lodLevel);
          if (hitFX != null)
          {
            // Applies the LOD level taken from the caster to the spawned FX.
            hitFX.SetLod(true, lodLevel);

            if(pos_type == PParam3.PParamData_One.FXPosType.FPT_WeaponBoth)
            {
              Skill.Object._SetFX(caster, hit_unit, hitFX, hitFXHasParent, PParam3.PParamData_One.FXPosType.FPT_WeaponLeft);
              Skill.Object._SetFX(caster, hit_unit, hitFX, hitFXHasParent, PParam3.PParamData_One.FXPosType.FPT_WeaponRight);
            }
            else
            {
              Skill.Object._SetFX(caster, hit_unit, hitFX, hitFXHasParent, pos_type);
            }

            if(0.0f < random_angle_max)
            {
              // The random tilt is applied only when a max angle is set. Pitch and roll lie
              // between half the min and half the max angle, and yaw can be any heading. Example:
              // min 10 and max 40 keep pitch and roll between 5 and 20.
              float pitch = Mathf.Lerp(random_angle_min * 0.5f, random_angle_max * 0.5f, Random.Range(-1.0f, 1.0f));
              float yaw = Random.Range(0.0f, 360.0f);
              float roll = Mathf.Lerp(random_angle_min * 0.5f, random_angle_max * 0.5f, Random.Range(-1.0f, 1.0f));
              hitFX.setRotation(Quaternion.Euler(pitch, yaw, roll));
            }
          }
        }
        else
        {
          // The magic-stone path replaces the configured hit FX with the HitFX of the effect named
          // by Effect_1_1 on the skill of the caster's magic-stone item. The local hero reads the
          // quick-slot entry at index 1, other heroes ask the item container by unit index, and
          // any other caster leaves the item ID at 0.
          int item_id = 0;
          if (Ref.check(caster))
          {
            if (SingletonMB<World>.Instance.isMyHero(caster))
            {
              item_id = Account.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[1];
            }
            else if (UnitType.Hero == caster.@get().getType())
            {
              item_id = Account.Instance.ItemContainer.GetUseMagicStonePParamID(caster.@get().UnitIdx);
            }
          }

          PParam3.PParamData_One.Data_Item item_data = PParam.Instance.GetData_Item(item_id);
          if (item_data != null)
          {
            PParam3.PParamData_One.Data_Skill skill_data = PParam.Instance.GetData_Skill(item_data.SkillID);
            if (skill_data == null)
            {
              return;
            }
            EffectPParamData effect_data = PO.Skill.Property.convertEffectData(skill_data.Effect_1_1);

            FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel(caster);
            FXHelper hitFX = HideSingletonMB<FXContainer>.Instance.getFX(
                  effect_data.HitFX,
                  lodLevel);
            if (hitFX != null)
            {
              // This FX is only positioned, never attached to the target.
              Vector3 position = _GetFXPosition(caster, hit_unit, pos_type);
              hitFX.setPosition(position);
            }
          }
        }
      }

      // Sound rules. For a hero hitting another unit, only the PHRAY_ASSASSIN and FRICK_WARRIOR
      // hero IDs get a sound: a random entry from the shared list, with hit_sfx as a fallback when
      // that sound fails to start. A hero hitting itself and any non-hero caster play hit_sfx
      // directly, if it is set.
      if (PO.Logic.PowerSaveMode.IsPowerSaveModeOn() == false && Ref.check(caster))
      {
        if (UnitType.Hero == caster.@get().getType())
        {
          if (false == caster.Equals((ReadOnlyWeakRef<PO.Unit>)hit_unit))
          {
            string[] targetSounds = null;
            PParam3.PParamData_One._ID_Hero _hero_id = caster.asHero().@get().HeroID;
            switch (_hero_id)
            {
              case PParam3.PParamData_One._ID_Hero.PHRAY_ASSASSIN:
              case PParam3.PParamData_One._ID_Hero.FRICK_WARRIOR:
                targetSounds = Constants.WARRIOR_ASSASSIN_HIT_SOUND_LIST;
                break;

            }

            if (null != targetSounds)
            {
              // Random.Range with int bounds excludes the upper bound, so the index always stays
              // inside the list.
              string randomTargetSoundPath = targetSounds[UnityEngine.Random.Range(0, targetSounds.Length)];
              if (SoundHelper.startSound(randomTargetSoundPath, hit_unit.@get().getRootGameObject(), default) == null)
              {
                if (false == string.IsNullOrEmpty(hit_sfx))
                {
                  SoundHelper.startSound(hit_sfx, hit_unit.@get().getRootGameObject());
                }
              }
            }
          }
          else
          {
            if (false == string.IsNullOrEmpty(hit_sfx))
            {
              SoundHelper.startSound(hit_sfx, hit_unit.@get().getRootGameObject());
            }
          }
        }
        else
        {
          if (false == string.IsNullOrEmpty(hit_sfx))
          {
            SoundHelper.startSound(hit_sfx, hit_unit.@get().getRootGameObject());
          }
        }
      }
    }

    public virtual void customPoint(SkillCustomPoint point)
    {
      // Only the "PhaseEffect" string is handled here, and only while the caster exists and is not
      // a corpse. It shows a white cover over 0.1 whose callback hides it again over 0.3.
      if(Ref.check(_caster) && false == _caster.@get().isCorpse())
      {
        if(point.StringParam_1 == "PhaseEffect")
        {
          PO.UI.Manager.Instance.ShowFadingCover(false, Color.white, 0.1f, () => {
            PO.UI.Manager.Instance.HideFadingCover(0.3f);
          });
        }
      }
    }

    public virtual void launchProjectile(LaunchProjectileForSkill launch_data)
    {
      // Aims a projectile that starts at a bone plus offset. Hits come back through
      // collisionProjectile, which reads the EffectIndex and IgnoreEffectIndex copied onto the
      // projectile below.
      if (null == launch_data) return;
      if (!Ref.check(_caster)) return;
      if (string.IsNullOrEmpty(launch_data.PrefabName)) return;

      Vector3 start_pos = this._getProjectileStartPos(launch_data.BoneName, launch_data.Offset);

      Vector3 direction = _caster.@get().getDirection();
      Vector3 end_pos;
      GameObject target_object = null;
      UnitRef target = null;
      if (Ref.check(_casting_info.ClosestEnemy))
      {
        // Units flagged IsInAndromeda are aimed at their root object; all others are aimed at
        // their damage dummy. If neither object exists, nothing is launched.
        if (_casting_info.ClosestEnemy.@get().IsInAndromeda)
        {
          target_object = _casting_info.ClosestEnemy.@get().getRootGameObject();
        }
        else
        {
          target_object = _casting_info.ClosestEnemy.@get().getDummy(DummyBone.DummyBoneType.Damage);
        }
        target = _casting_info.ClosestEnemy;

        if (null == target_object) return;
        end_pos = target_object.transform.position;

        Vector3 to_target_dir = end_pos - start_pos;
        // The projectile turns toward the target only when the dot product is positive, meaning
        // the target is in front of the caster's facing. Example: facing (0,0,1) and a target
        // offset of (1,0,-2) give -2, so the original facing is kept.
        if (Mathf.Clamp(Vector3.Dot(direction, to_target_dir), -1.0f, 1.0f) > 0.0f)
        {
          direction = to_target_dir;
          direction.Normalize(); 
        }
      }
      else
      {
        // With no closest enemy, the projectile flies along the caster's facing toward a point
        // 1000 units away, and no target object is given.
        end_pos = start_pos + direction * 1000.0f;
      }

      if(Singleton<PO.ProjectileLauncher>.Instance != null)
      {
        // The caster's center dummy position is passed separately from the bone start position.
        // The launcher is skipped entirely when its instance is null.
        Projectile projectile = Singleton<PO.ProjectileLauncher>.Instance.launch(
          launch_data.PrefabName,
          _caster.@get().getDummyPosition(DummyBone.DummyBoneType.Center),
          start_pos, direction,
          end_pos, target_object, target, _caster,
          PParam3.PParamData_One.FactionRelationType.FRT_Friendly,
          collisionProjectile);
        if (projectile != null)
        {
          projectile.EffectIndex = launch_data.EffectIndex;
          projectile.IgnoreEffectIndex = launch_data.IgnoreEffectIndex;
        }
      }
    }

    public virtual void stopRotate() { _stop_rotate = true; }

    public virtual void restoreRotate() { _stop_rotate = false; }

    public virtual bool collisionProjectile(CollisionData collision_data)
    {
      // Returns false for a penetrating hit on a unit, whether new or already damaged. It returns
      // true in every other case, including a missing caster and a null casting info from
      // CastingInfo.create.
      if (!Ref.check(_caster)) return true;

      var restoreCollision = true;
      if(Ref.check(collision_data.Unit) && collision_data.ThisProjectile.IsPenetration)
      {
        if (collision_data.ThisProjectile.isDamagedUnit(collision_data.Unit.@get().getHandle()))
        {
          return false; //이미 처리한 유닛과는 무시
        }

        restoreCollision = false;
      }

      // The impact position becomes _target_position, which later damage requests send as the
      // target point.
      this._target_position = collision_data.ThisProjectile.getPosition();
      collision_data.ThisProjectile.playEndFX(collision_data.ContactPoint);
      if (false == collision_data.ThisProjectile.IgnoreEffectIndex)
      {
        // The casting info is rebuilt around the struck unit and the contact point, so effect
        // targeting centres on the impact. The projectile's damaged-unit handles become the
        // exclusion list.
        CastingInfo casting_info = CastingInfo.create(
          _caster,
          collision_data.Unit,
          collision_data.ContactPoint,
          Config.TargetSearchDist,
          Config.TargetSearchDist_Y);
        if(null == casting_info) { return true; }

        startEffect(collision_data.ThisProjectile.EffectIndex, casting_info, collision_data.ThisProjectile.getDamagedUnitHandle());

        // The unit is recorded only after its effect has run, so it is not excluded from its own
        // hit, only from later ones.
        if (Ref.check(collision_data.Unit) && collision_data.ThisProjectile.IsPenetration)
        {
          collision_data.ThisProjectile.addDamagedUnitHandle(collision_data.Unit.@get().getHandle());
        }
      }
      return restoreCollision;
    }

    public virtual void forceFinish()
    {
      // After this call, update becomes a no-op and isMotionFinished returns true. isFinished can
      // still wait for chained effects.
      _is_finished = true;
      _is_motion_finished = true;
      finishProc();
    }

    public virtual void forceFinishMotion()
    {
      // Ends only the motion. The skill is not marked finished, so update keeps running delayed
      // and chained effects.
      _is_motion_finished = true;
    }

    public virtual void finishProc()
    {
      // The cleanup runs once, because of the completion flag. For physical skills that cannot be
      // revoked, the move agent is stopped only while this object is still the caster's current
      // skill, so a newer skill's movement is left alone. Sounds then fade out and the finish
      // callback receives the skill ID.
      if (!Ref.check(_caster)) return;

      if (_is_completed_finish_proc)
      {
        return;
      }

      if (isPhysicalSkill())
      {
        MoveAgent moveAgent = _caster.@get().getMoveAgent();
        if (null != moveAgent && false == this.Property.Revocable)
        {
          if (_caster.@get().getCurrentSkill() == this)
          {
            moveAgent.stop();
          }
        }

        var disarmWeapon = this.Property.DisarmWeapon;
      }

      _clearSound();
      if(null != _finish_point_callback)
      {
        _finish_point_callback(this.getID());
      }
      _is_completed_finish_proc = true;
    }

    public virtual bool isMotionFinished()
    {
      // Reports the motion as finished at once when the caster is gone, the skill was forced to
      // finish, or another skill has become current. Otherwise the type's end state must be
      // reached first, and then the current animation must end.
      if (!Ref.check(_caster)) return true;

      if(_is_finished)
      {
        return true;
      }

      if(_is_motion_finished)
      {
        return true;
      }

      if(_caster.@get().getCurrentSkill() != this)
      {
        // Cached, so once another skill becomes current this skill keeps reporting its motion as
        // finished.
        _is_motion_finished = true;
        return true;
      }

      //스킬 타입에 따른 프로세스 처리
      if(PParam3.PParamData_One.SkillType.ST_Instant == this.Property.getSkillType())
      {
        if(State.Instant_End != _state)
        {
          return false;
        }
      }
      else if(PParam3.PParamData_One.SkillType.ST_Casting == this.Property.getSkillType() || PParam3.PParamData_One.SkillType.ST_CastingItem == this.Property.getSkillType())
      {
        if(State.Casting_End != _state)
        {
          return false;
        }
      }
      else if(PParam3.PParamData_One.SkillType.ST_Charge == this.Property.getSkillType())
      {
        if(State.Charge_End != _state)
        {
          return false;
        }
      }
      else if(PParam3.PParamData_One.SkillType.ST_Channeling == this.Property.getSkillType())
      {
        if(State.Channeling_End != _state)
        {
          return false;
        }
      }
      else if(PParam3.PParamData_One.SkillType.ST_Item == this.Property.getSkillType())
      {
        // Item skills count as finished immediately, whatever their state. Passive and custom
        // types go straight on to the animation check below.
        _is_motion_finished = true;
        return true;
      }

      //에니메이션 종료 체크
      if(string.IsNullOrEmpty(_cur_ani_name))
      {
        // No current animation name means there is nothing left to wait for.
        _is_motion_finished = true;
        return true;
      }
      // The result is stored, so later calls return early once it is true.
      _is_motion_finished = _caster.@get().isAnimationFinished(_cur_ani_name);

      return _is_motion_finished;
    }

    public virtual bool isFinished()
    {
      if (!Ref.check(_caster)) return true;

      // Chained effects still counting down keep the skill unfinished, even after its motion has
      // ended.
      if(_next_effect_data_list.Count > 0) { return false; }
      return _is_motion_finished;
    }

    public virtual PParam3.PParamData_One._ID_Skill getID() { return this.Property.ID; }

    public int getLevel() { return this.Property.getLevel(); }

    public CastingInfo getCastingInfo() { return _casting_info; }

    public bool isNormalAttackSkill() { return this.Property.IsNormalAttack; }

    public bool isRevocable() { return this.Property.Revocable; }

    public void enableNextSkill() { _enabled_next_skill = true; }

    public bool isEnabledNextSkill() { return _enabled_next_skill; }

    public void enableNextSkillCombo() { _enabled_next_normal_skill = true; }

    public bool isEnabledNextSkillCombo() { return _enabled_next_normal_skill; }

    public void enableMove() { _enable_move = true; }

    public bool isEnableMove() { return _enable_move; }

    public void enableDodge() { _enable_dodge = true; }

    public void disableDodge() { _enable_dodge = false; }

    public bool isEnableDodge() { return _enable_dodge; }

    public void stopDash()
    {
      MoveAgent moveAgent = _caster.@get().getMoveAgent();
      if (null != moveAgent) { moveAgent.stop(); }
    }

    public bool hasAni()
    {
      // ST_Action counts as animated even when it has zero animation entries.
      if (PParam3.PParamData_One.SkillType.ST_Action == this.Property.getSkillType())
      {
        return true;
      }

      return this.Property.AniCount > 0;
    }

    public bool isPhysicalSkill()
    {
      // Types not listed here, including ST_Item, ST_Passive and ST_EventBuff, return false.
      // finishProc uses this result to decide whether to stop the caster's movement.
      if(PParam3.PParamData_One.SkillType.ST_Instant == this.Property.getSkillType() ||
        PParam3.PParamData_One.SkillType.ST_Casting == this.Property.getSkillType() ||
        PParam3.PParamData_One.SkillType.ST_CastingItem == this.Property.getSkillType() ||
        PParam3.PParamData_One.SkillType.ST_Charge == this.Property.getSkillType() ||
        PParam3.PParamData_One.SkillType.ST_Channeling == this.Property.getSkillType() ||
        PParam3.PParamData_One.SkillType.ST_Custom == this.Property.getSkillType() ||
        PParam3.PParamData_One.SkillType.ST_Action == this.Property.getSkillType())
      {
        return true;
      }

      return false;
    }

    public int getAniIndex()
    {
      return this.Property.getSequentialAniIndex();
    }

    public float getCastingTime()
    {
      // Channeling returns the remaining time: ChannelingTime 3 after 1.2 elapsed gives 1.8. Other
      // types return the elapsed time, which for charge skills is capped at MaxChargeTime.
      if(PParam3.PParamData_One.SkillType.ST_Channeling == this.Property.getSkillType())
      {
        return this.Property.ChannelingTime - _casting_time;
      }
      return _casting_time;
    }

    public bool isFinishedCasting()
    {
      // Instant_End is not included, so this is never true for instant skills.
      return State.Casting_End == _state || State.Charge_End == _state || State.Channeling_End == _state;
    }

    //
    // Methods
    //
    protected virtual void _updateInstant(float elapsed_time)
    {
      // Moves start to loop to end as each animation finishes. Without a loop animation at index
      // 1, it goes straight to Instant_End and plays index 2 if present. Nothing further happens
      // once Instant_End is reached.
      if (!Ref.check(_caster)) return;

      if(State.Instant_Start == _state)
      {
        bool current_ani_finished = _caster.@get().isAnimationFinished(_cur_ani_name);
        if(current_ani_finished)
        {
          string loop_ani_name = _getAniName(1);
          if(false == string.IsNullOrEmpty(loop_ani_name))
          {
            _cur_ani_name = _playAni(1, loop_ani_name, false, 1.0f);
            _state = State.Instant_Loop;
          }
          else
          {
            _state = State.Instant_End;
            string end_ani_name = _getAniName(2);
            if(false == string.IsNullOrEmpty(end_ani_name))
            {
              _cur_ani_name = _playAni(2, end_ani_name, false, 1.0f);
            }
          }
        }
      }
      else if(State.Instant_Loop == _state)
      {
        bool current_ani_finished = _caster.@get().isAnimationFinished(_cur_ani_name);
        if(current_ani_finished)
        {
          _state = State.Instant_End;

          string end_ani_name = _getAniName(2);
          if(false == string.IsNullOrEmpty(end_ani_name))
          {
            _cur_ani_name = _playAni(2, end_ani_name, false, 1.0f);
          }
        }
      }
    }

    protected virtual void _updateCasting(float elapsed_time)
    {
      // Casting time accumulates from the first update, whatever animation is playing, so a long
      // start animation uses up part of the cast time. Example: CastingTime 2 with updates of 0.5
      // calls finishCasting on the fourth update.
      if (!Ref.check(_caster)) return;

      if(State.Casting_Start == _state)
      {
        bool current_ani_finished = _caster.@get().isAnimationFinished(_cur_ani_name);
        if(current_ani_finished)
        {
          this.loopCasting();
        }
      }

      if(State.Casting_End != _state)
      {
        _casting_time += elapsed_time;

        if (_casting_time >= this.Property.CastingTime)
        {
          finishCasting();
        }
      }
    }

    protected virtual void _updateCharge(float elapsed_time)
    {
      // Example: with MaxChargeTime 1.5 and updates of 0.4, the fourth update pushes the sum to
      // 1.6, so the time is capped at 1.5 and maxCharged runs once. Later updates keep it at 1.5.
      if (!Ref.check(_caster)) return;

      if(State.Charge_Start == _state)
      {
        bool current_ani_finished = _caster.@get().isAnimationFinished(_cur_ani_name);
        if(current_ani_finished)
        {
          this.loopCharge();
        }
      }

      if(State.Charge_End != _state)
      {
        _casting_time += elapsed_time;
        if(_casting_time > this.Property.MaxChargeTime)
        {
          _casting_time = this.Property.MaxChargeTime;
          if(false == _max_charged)
          {
            this.maxCharged();
          }
        }
      }
    }

    protected virtual void _updateChanneling(float elapsed_time)
    {
      // The end check runs before the ticks, so the update that reaches ChannelingTime still fires
      // the ticks it has due. The while loop can fire several ticks in one update: an accumulator
      // of 0.05 plus a 0.5 update with interval 0.2 fires two ticks and carries 0.15.
      if (!Ref.check(_caster)) return;

      if(State.Channeling_Start == _state)
      {
        bool current_ani_finished = _caster.@get().isAnimationFinished(_cur_ani_name);
        if(current_ani_finished)
        {
          this.loopChanneling();
        }
      }

      if(State.Channeling_End != _state)
      {
        _casting_time += elapsed_time;
        if(_casting_time >= this.Property.ChannelingTime)
        {
          this.finishChanneling();
        }

        if(0.0f < this.Property.ChannelingInterval)
        {
          _channeling_interval += elapsed_time;
          while(_channeling_interval >= this.Property.ChannelingInterval)
          {
            _channeling_interval -= this.Property.ChannelingInterval;
            this._channelingInterval();
          }
        }
      }
    }

    protected virtual void _updateCustom(float elapsed_time)
    {

    }

    protected virtual void _startNextEffect(EffectPParamData effect_data)
    {
      // Applies one chained effect row locally, and only under Self. A SEAS_PrevTarget scope
      // reuses the units of the effect calculated just before. Unlike applyEffect, this sends no
      // buff messages, no hero-hit message and sets no multi-hit display IDs.
      if(EffectProcessType.Self != _effect_process_type) return;

      List<SkillEffectResult> effect_result_list = _calcOneEffectResult(
        _caster, _casting_info,
        Utility.EmptyIntList,
        Utility.EmptyIntList,
        effect_data);

      List<SkillEffectResult> _effect_result_list = new List<SkillEffectResult>();
      _effect_result_list.AddRange(effect_result_list);

      SkillEffectResult effect_result = null;
      List<int> hit_effected_unit_indices = new List<int>();
      UnitRef target_unit = null;
      for (int i=0; i < _effect_result_list.Count; ++i)
      {
        effect_result = _effect_result_list[i];
        target_unit = effect_result.TargetUnit;
        if (Ref.check(target_unit))
        {
          SkillEffectProcessor.apply(_caster, this.getID(), effect_result);

          if (false == effect_result.IsEvade)
          {
            if (false == hit_effected_unit_indices.Contains(target_unit.@get().UnitIdx))
            {
              if (string.Empty == effect_data.HitFX) continue;

              string hit_sfx = string.Empty;
              if (UnitType.Monster == target_unit.@get().getType())
              {
                MonsterRef monster = target_unit.asMonster();
                // Only monster targets get a hit sound here, chosen by skin type. The magic-stone
                // FX is always off on this path.
                hit_sfx = effect_data.HitSfxList[monster.@get().getMonsterData().SkinType];
              }

              Skill.Object.hitFXProc(
                _caster, target_unit,
                effect_data.HitFX,
                effect_data.HitFXHasParent,
                effect_data.HitFXPosType,
                effect_data.HitFXRandomMinAngle, 
                effect_data.HitFXRandomMaxAngle, 
                hit_sfx,
                false);
            }
            hit_effected_unit_indices.Add(target_unit.@get().UnitIdx);
          }
        }
      }

      // A chained row can queue its own next row, so a chain advances one link each time a
      // countdown ends.
      if(default(PParam3.PParamData_One._ID_SkillEffect) != effect_data.NextEffectID)
      {
        _addNextEffect(effect_data.NextEffectID, effect_data.NextEffectDelayTime);
      }
    }

    /// <summary>
    /// 스킬 이펙트 프로세스 타입 반환
    /// </summary>
    public EffectProcessType GetEffectProcessType()
    {
      return _effect_process_type;
    }

    protected virtual List<UnitRef> _collectTargetOneEffect(UnitRef caster, CastingInfo casting_info, List<int> exept_unit_handles, List<int> evade_unit_handles, EffectPParamData effect_data)
    {
      // SEAS_PrevTarget reuses the units left by the previous calculation, dropping any that are
      // gone or that evaded an earlier row, and yields an empty list when there were none. Every
      // other scope asks Target.make. Whatever is returned is also stored as the previous targets
      // for the next row.
      List<UnitRef> target_unit_list = new List<UnitRef>();

      if(effect_data.ApplyScope == PParam3.PParamData_One.SkillEffectApplyScope.SEAS_PrevTarget)
      {
        if(null != _prev_target_unit_list)
        {
          for (int i = 0; i < _prev_target_unit_list.Count; ++i)
          {
            if(Ref.check(_prev_target_unit_list[i]) && 
              false == evade_unit_handles.Exists(x => { return x == _prev_target_unit_list[i].@get().UnitIdx; }))
            {
              target_unit_list.Add(_prev_target_unit_list[i]);
            }
          }
        }
      }
      else
      {
        target_unit_list = Target.make(
          caster, 
          casting_info, 
          effect_data.ApplyType, 
          effect_data.ApplyScope, 
          effect_data.ApplyMaxCount, 
          effect_data.ApplyScopeParams, 
          exept_unit_handles,
          effect_data.ID).getTargetUnitList();
      }

      if (effect_data.ApplyType == PParam3.PParamData_One.SkillEffectApplyType.SEAT_Friendly ||
          effect_data.ApplyType == PParam3.PParamData_One.SkillEffectApplyType.SEAT_FriendlyExceptCaster)
      {
        if(target_unit_list != null && 1 < target_unit_list.Count)
        { 
          // Friendly sorting applies only to two or more targets. It keeps just the local hero,
          // party-member heroes and other friendly heroes, in that order, so non-hero units drop
          // out of the list.
          List<UnitRef> friendlyUnitList = _Sort_Friendly_TargetList(effect_data.ApplyType, ref target_unit_list);
          _prev_target_unit_list = friendlyUnitList;
          return friendlyUnitList;
        }
      }
      _prev_target_unit_list = target_unit_list;
      return target_unit_list;
    }

    protected virtual List<SkillEffectResult> _calcOneEffectResult(UnitRef caster, CastingInfo casting_info, List<int> exept_unit_handles, List<int> evade_unit_handles, EffectPParamData effect_data)
    {
      // Scales each effect parameter by skill level as base plus add times (level minus 1).
      // Example: base 100, add 15 and level 4 give 145. EffectAddParams is indexed in step with
      // EffectParams, so it needs at least as many entries.
      int skill_level = this.getLevel();

      List<float> effect_params = new List<float>();
      for(int i=0; i<effect_data.EffectParams.Count; ++i)
      {
        float param = effect_data.EffectParams[i] + (effect_data.EffectAddParams[i] * (skill_level - 1));
        effect_params.Add(param);
      }

      List<UnitRef> target_unit_list =
        this._collectTargetOneEffect(
          caster, casting_info,
          exept_unit_handles, evade_unit_handles,
          effect_data);

      // Normal attacks pass 1 then 0 in the two flag slots, and other skills pass 0 then 1.
      // _damageCalcData carries the critical settings that cast() prepared.
      List<SkillEffectResult> _effect_result_list =
        SkillEffectProcessor.calculate(
          skill_level, caster,
          target_unit_list, effect_data, effect_params,
          0,
          effect_data.Probability,
          this._getDeviation(),
          this.Property.IsNormalAttack ? 1 : 0,
          this.Property.IsNormalAttack ? 0 : 1,
          false,
          !this.Property.IsRangeSkill,
          this.Property.IsEvadeImpossible,
          1,
          _damageCalcData);

      // _prev_target_unit_list 를 결정하기 위하여, NextEffects에 아무런 영향을 끼치지 않도록 옵션을 따로 처리한다.
      _prev_target_unit_list = target_unit_list;

      return _effect_result_list;
    }

    public virtual void _calcEffectResult(UnitRef caster, int effect_index, CastingInfo casting_info, List<int> exept_unit_handles, out List<SkillEffectResult> effect_result_list)
    {
      // Always hands back a list, which is empty when there is no effect data for this index.
      effect_result_list = new List<SkillEffectResult>();

      List<EffectPParamData> effect_data_list = PO.Skill.Property.getEffects(this.getID(), effect_index);
      if(null == effect_data_list) return;

      // Effect index 0 clears the previous targets, so the first effect of a cast never inherits
      // targets from an earlier cast.
      if(effect_index == 0)
      {
        _prev_target_unit_list = null;
      }

      List<int> evade_unit_handles = new List<int>();
      // Rows are calculated in order. Units that evade one row are passed to the later rows as
      // evaded, which SEAS_PrevTarget rows then skip. Rows with the default effect type are
      // skipped, and each row's NextEffectID queues a chained effect.
      for (int i=0; i<effect_data_list.Count; ++i)
      {
        EffectPParamData effect_data = effect_data_list[i];

        if(default(PParam3.PParamData_One.SkillEffectType) == effect_data.EffectType) continue;

        List<SkillEffectResult> _effect_result_list = _calcOneEffectResult(caster, casting_info, exept_unit_handles, evade_unit_handles, effect_data);
        for (int j=0; j<_effect_result_list.Count; ++j)
        {
          if(Ref.check(_effect_result_list[j].TargetUnit) && _effect_result_list[j].IsEvade)
          {
            evade_unit_handles.Add(_effect_result_list[j].TargetUnit.@get().UnitIdx);
          }
        }
        effect_result_list.AddRange(_effect_result_list);

        if(default(PParam3.PParamData_One._ID_SkillEffect) != effect_data.NextEffectID)
        {
          _addNextEffect(effect_data.NextEffectID, effect_data.NextEffectDelayTime);
        }
      }
    }

    protected virtual bool _collectTargetAndRequestDamageToServer(UnitRef caster, int effect_index, CastingInfo casting_info, List<int> exept_unit_handle, int split_count = 0, float dispaly_interval = 0.0f)
    {
      bool isTargetRequestToServer = false;
      // Only the first effect row at this index is targeted. When there are exactly two rows, the
      // second row's ID is sent along as the sub-effect.
      List<EffectPParamData> effect_data_list = PO.Skill.Property.getEffects(this.getID(), effect_index);
      if(null == effect_data_list) return isTargetRequestToServer;

      //캐스터 위치 정보는 효과 적용시점을 가지고 싱크용 패킷을 별도로 보낼때 보정하기 때문에 현재 상태를 잠그는 코드
      PO.Network.TimeKey.keep();

      if(effect_index == 0)
      {
        _prev_target_unit_list = null;
      }

      // An attack ID is consumed even when nothing ends up being sent.
      int attack_id = generateAttackID();

      bool multipleDamage = false;
      List<int> evade_unit_handles = new List<int>();

      if(0 < effect_data_list.Count)
      {
        EffectPParamData effect_data = effect_data_list[0];
        if(default(PParam3.PParamData_One.SkillEffectType) != effect_data.EffectType)
        {
          List<UnitRef> target_unit_list = this._collectTargetOneEffect(
            caster, casting_info,
            exept_unit_handle, evade_unit_handles,
            effect_data);

          if(null != target_unit_list && 0 < target_unit_list.Count)
          {
            PParam3.PParamData_One._ID_SkillEffect subEffectId = default(PParam3.PParamData_One._ID_SkillEffect);
            if(2 == effect_data_list.Count)
            {
              subEffectId = effect_data_list[1].ID;
            }
            this._requestDamageToServer(attack_id, effect_data.ID, subEffectId, target_unit_list);
            isTargetRequestToServer = true;

            if (effect_data.EffectType == PParam3.PParamData_One.SkillEffectType.SET_DamageHP)
            {
              multipleDamage = true;
            }
          }
        }
      }

      // Here the multi-hit display is readied for any caster, but only when a damage row was sent
      // and the split count is above 1.
      if(multipleDamage)
      {
        //인자값으로 넘어온 분할타격 횟수가 1보다 큰가?
        if (1 < split_count)
        {
          MultipleDamageDisplay.ready(
            caster.@get().UnitIdx,
            attack_id,
            this.Property.ID,
            split_count,
            dispaly_interval);
        }
      }

      return isTargetRequestToServer;
    }

    private void _requestDamageToServer(int attackID, PParam3.PParamData_One._ID_SkillEffect effectID, PParam3.PParamData_One._ID_SkillEffect subEffectID, List<UnitRef> targetUnitList)
    {
      // A monster caster in a single-player dungeon sends only a target point: the last projectile
      // impact, or the first target's position while _target_position is still zero. Callers pass
      // a non-empty list, and that fallback relies on it. All other casters send the whole target
      // list.
      if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.Dungeon_Single && _caster.@get().getType() == UnitType.Monster)
      {
        Vector3 _target_pos = _target_position;
        if (_target_position == Vector3.zero) _target_pos = targetUnitList[0].@get().getPosition();
        _requestDamageToServerSingleMonster(attackID, effectID, subEffectID, _target_pos);
        return;
      }

      _requestDamageToServer(attackID, effectID, subEffectID, targetUnitList, _target_position);
    }

    protected virtual void _requestDamageToServer(int attack_id, PParam3.PParamData_One._ID_SkillEffect effect_id, PParam3.PParamData_One._ID_SkillEffect subEffect_id, List<UnitRef> target_list, Vector3 target_pos)
    {
      // Stochastic skills send the stochastic data without the attack or effect IDs. Other skills
      // send the attack ID, the effect and sub-effect IDs and the first-effect flag. Either way,
      // the first-effect flag is cleared after the first request.
      if(Property.IsStochasticSkill)
      {
        PO.Logic.WorldSync.requestHeroSkillDamage(_caster, this.getID(), target_list, target_pos, _stochasticSkill);
      }
      else
      {
        PO.Logic.WorldSync.requestHeroSkillDamage(attack_id, _caster, this.getID(), effect_id, subEffect_id, _is_first_skill_effect, target_list, target_pos);
      }
      if (_is_first_skill_effect)
      {
        _is_first_skill_effect = false;
      }
    }

    protected virtual void _requestDamageToServerSingleMonster(int attack_id, PParam3.PParamData_One._ID_SkillEffect effect_id, PParam3.PParamData_One._ID_SkillEffect subEffect_id, Vector3 target_position)
    {
      PO.Logic.WorldSync.requestMonsterSkillDamage(attack_id, _caster, this.getID(), effect_id, subEffect_id, _is_first_skill_effect, target_position);
      _is_first_skill_effect = false;
    }

    private void _addNextEffect(PParam3.PParamData_One._ID_SkillEffect effect_id, float delayed_time)
    {
      // The ID is converted to effect data when the effect is queued. update then counts
      // ReminderTime down and hands the data to _startNextEffect.
      NextSkillEffectData next_effect_data = new NextSkillEffectData();
      next_effect_data.EffectData = PO.Skill.Property.convertEffectData((int)effect_id);
      next_effect_data.ReminderTime = delayed_time;
      _next_effect_data_list.Add(next_effect_data);
    }

    public int generateAttackID()
    {
      // _attack_id is static and shared by all skill objects. The post-increment returns the
      // current value, so from the starting value 1 the first two calls return 1 and 2.
      return _attack_id++;
    }

    protected virtual string _playAni(int index, string ani_name, bool loop, float speed = 1.0f)
    {
      if (!Ref.check(_caster)) return string.Empty;

      // Plays the animation with its entry's NoBlend setting, then applies the entry's
      // animation-move data at the same speed unless animation moves are disabled. Returns the
      // name so that callers can store it as _cur_ani_name.
      Unit caster_object = _caster.@get();
      AniData ani_data = this.Property.getAniData(index);
      caster_object.playAni(ani_name, loop, speed, true, ani_data.NoBlend);

      if(false == _disabled_ani_move)
      {
        bool applyAniMove = false;
        // For normal attacks, the move is skipped when the main target is already in range on the
        // ground plane: 0.6 plus both radii for hero targets, 1.1 plus both radii otherwise.
        // Example: two units of radius 0.5 give a range of 2.1, so a squared distance up to 4.41
        // skips the move.
        if (this.Property.IsNormalAttack)
        {
          UnitRef main_target_unit = caster_object.getMainTargetUnit();
          if (Ref.check(main_target_unit))
          {
            Vector3 to_target_dir = main_target_unit.@get().getPosition2D() - caster_object.getPosition2D();
            float sqr_dist = to_target_dir.sqrMagnitude;
            float target_radius = main_target_unit.@get().getRadius();
            float caster_radius = caster_object.getRadius();
            float norm_attack_animove_range = main_target_unit.Is<Hero>() ? 0.6f + target_radius + caster_radius : 1.1f + target_radius + caster_radius;
            if (sqr_dist <= norm_attack_animove_range * norm_attack_animove_range)
            {
              applyAniMove = true;
            }
          }
        }

        AniMoveData ani_move_data = null;
        if (false == applyAniMove && false == string.IsNullOrEmpty(ani_data.AniMoveFileName))
        {
          ani_move_data = HideSingletonMB<AniMoveDataHolder>.Instance.get(ani_data.AniMoveFileName);
          if (null != ani_move_data)
          {
            caster_object.aniMove(ani_move_data, speed, !ani_data.NoAniMoveCollision);
          }
        }
      }
      return ani_name;
    }

    protected virtual string _getAniName()
    {
      // Picks a random animation entry instead of an indexed one, and returns an empty name when
      // there is none.
      AniData ani_data = this.Property.getRandomAniData();
      if (null != ani_data)
      {
        return ani_data.AniName;
      }
      return string.Empty;
    }

    protected virtual string _getAniName(int index)
    {
      AniData ani_data = this.Property.getAniData(index);
      if (null != ani_data)
      {
        return ani_data.AniName;
      }
      return string.Empty;
    }

    protected void _addCustomParam(float value)
    {
      // The list is created on first use, so _custom_params stays null until a value is added.
      if (null == _custom_params)
      {
        _custom_params = new List<float>();
      }
      _custom_params.Add(value);
    }

    protected virtual void _customEffect(List<UnitRef> target_unit_list, List<float> effect_params)
    {

    }

    protected virtual Vector3 _getProjectileStartPos(string bone_name, Vector3 offset)
    {
      // Starts at the named bone, looked up by the string's hash code, or at the caster position
      // when no such bone exists. It then adds the offset rotated by the caster's rotation.
      // Example: an offset of (0,1,0.5) on a caster turned 90 degrees about y adds (0.5,1,0).
      if(!Ref.check(_caster)) return Vector3.zero;

      Vector3 start_pos = _caster.@get().getPosition();

      GameObject bone = _caster.@get().getBone(bone_name.GetHashCode());
      if (bone != null)
      {
        start_pos = bone.transform.position;
      }

      start_pos += _caster.@get().getRotation() * offset;

      return start_pos;
    }

    protected virtual float _getDeviation()
    {
      // Overridable damage deviation, passed to SkillEffectProcessor.calculate.
      return SharedConstants.ATTACK_DAMAGE_DEVIATION;
    }

    protected virtual void _addSound(SoundHelper sound)
    {
      _sounds.Add(sound);
    }

    protected virtual void _clearSound()
    {
      // Starts a 0.5 fade-out on every sound, then empties the list in one step.
      for (int i=0; i<_sounds.Count; ++i)
      {
        _sounds[i].stopFadeOut(0.5f);
      }
      _sounds.Clear();
    }

    protected virtual void _channelingInterval()
    {
      // Each channeling tick re-applies effect index 0 through the normal startEffect path,
      // including delay and process-type handling.
      startEffect(0);
    }

    protected FXHelper _GetFX(string name, bool force = false)
    {
      // Unless forced, no FX is created while the caster is hidden or gone. The _StartFX overloads
      // below follow the same rule.
      if (!force)
      {
        if (!_IsCasterShow())
        {
          return null;
        }
      }

      FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel(_caster);
      return HideSingletonMB<FXContainer>.Instance.getFX(name, lodLevel, force);
    }

    protected FXHelper _GetFX(string name, float scale, bool force = false)
    {
      if (!force)
      {
        if (!_IsCasterShow())
        {
          return null;
        }
      }

      FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel(_caster);
      // Uses getFX_New, unlike the overload above, and sets the scale only when an FX was
      // returned.
      FXHelper fx = HideSingletonMB<FXContainer>.Instance.getFX_New(name, lodLevel, force);
      if (fx != null)
      {
        fx.SetScale(scale);
      }
      return fx;
    }

    protected FXHelper _StartFX(string name, GameObject parent, Vector3 offset, bool force = false)
    {
      if (!force)
      {
        if (!_IsCasterShow())
        {
          return null;
        }
      }

      return FXHelper.startFX(name, parent, offset, FXHelper.GetLodLevel(_caster), force);
    }

    protected FXHelper _StartFX(string name, Vector3 position, bool force = false)
    {
      if (!force)
      {
        if (!_IsCasterShow())
        {
          return null;
        }
      }

      return FXHelper.startFX(name, position, _caster, force);
    }

    protected FXHelper _StartFX(string name, Vector3 position, Vector3 direction, bool force = false)
    {
      if (!force)
      {
        if (!_IsCasterShow())
        {
          return null;
        }
      }

      return FXHelper.startFX(name, position, direction, FXHelper.GetLodLevel(_caster), force);
    }

    private bool _IsCasterShow()
    {
      if(!Ref.check(_caster)) return false;
      return _caster.@get().IsShow();
    }

    private List<UnitRef> _Sort_Friendly_TargetList(PParam3.PParamData_One.SkillEffectApplyType applyType, ref List<UnitRef> targetList)
    {
      // Builds a new list: the local hero first, then party-member heroes, then other heroes
      // friendly to the main hero. SEAT_FriendlyExceptCaster then removes the main hero's unit
      // reference. Units in none of these groups are left out.
      List<UnitRef> newFriendlyList = new List<UnitRef>(targetList.Count);

      UnitRef myUnit = SingletonMB<World>.Instance.getMainHero().asUnit();

      if(null == SingletonMB<World>.Instance)
      {
        Logger.error("%%% World.Instance is null");
      }

      if(null == PO.Account.Instance)
      {
        Logger.error("%%% PO.Account.Instance is null");
      }

      if(null == targetList)
      {
        Logger.error("%%% targetList is null");
      }
      // 나
      UnitRef findMyUnit = targetList.Find((v) => SingletonMB<World>.Instance.isMyHero(v));
      if(Ref.check(findMyUnit))
      {
        newFriendlyList.Add(findMyUnit);
      }

      // 파티원

        List<UnitRef> findPartyUnitList = targetList.FindAll((v) =>
        !SingletonMB<World>.Instance.isMyHero(v) &&
        Ref.check(v.asHero()) &&
        Account.Instance.PartyDataContainer.IsPartyMember(v.asHero().@get().HeroIdx));
      if (null != findPartyUnitList && 0 < findPartyUnitList.Count)
      {
        newFriendlyList.AddRange(findPartyUnitList);
      }


      // 파티 유닛을 제외한 나의 우호 타겟들
      List<UnitRef> findFriendlyUnitList = targetList.FindAll(v =>
      !SingletonMB<World>.Instance.isMyHero(v) &&
      Ref.check(v.asHero()) &&
      !Account.Instance.PartyDataContainer.IsPartyMember(v.asHero().@get().HeroIdx) &&
      Target.checkRelation(myUnit, v) == PParam3.PParamData_One.FactionRelationType.FRT_Friendly);
      if(null != findFriendlyUnitList && 0 < findFriendlyUnitList.Count)
      {
        newFriendlyList.AddRange(findFriendlyUnitList);
      }

      // 자신을 제외해야 하면 자신 제외.
      if(applyType == PParam3.PParamData_One.SkillEffectApplyType.SEAT_FriendlyExceptCaster)
      {
        newFriendlyList.Remove(myUnit);
      }

      return newFriendlyList;
    }

    private static Vector3 _GetFXPosition(UnitRef caster, UnitRef hit_unit, PParam3.PParamData_One.FXPosType posType)
    {
      // Without a bone type, the point is the unit's position. Otherwise it is the dummy position,
      // lowered to the caster's center height when it sits higher than that.
      Vector3 position = Vector3.zero;

      DummyBone.DummyBoneType dummyBoneType = Utility.convertBoneType(posType);
      if (DummyBone.DummyBoneType.None == dummyBoneType)
      {
        position = hit_unit.@get().getPosition();
      }
      else
      {
        position = hit_unit.@get().getDummyPosition(dummyBoneType);
        if (Ref.check(caster) && position.y > caster.@get().getCenter().y)
        {
          position.y = caster.@get().getCenter().y;
        }
      }

      // FPT_DamageWithRadius pulls the point toward the caster by the hit unit's radius, on the
      // ground plane only. Example: a point at the origin, radius 1 and a caster at (4,0,3) give
      // (0.8,0,0.6).
      if (posType == PParam3.PParamData_One.FXPosType.FPT_DamageWithRadius
          && Ref.check(caster))
      {
        Vector3 toCasterDir = caster.@get().getPosition() - position;
        toCasterDir.y = 0f;
        toCasterDir.Normalize();
        position += toCasterDir * hit_unit.@get().getRadius();
      }

      return position;
    }

    private static void _SetFX(UnitRef caster, UnitRef hit_unit, FXHelper fx, PParam3.PParamData_One.FXAttachType hitFXHasParent, PParam3.PParamData_One.FXPosType posType)
    {
      // Parents the FX to the root object or to the dummy bone unless FAT_DontAttach is set. A
      // missing bone is logged, and the FX stays unparented. The computed position is applied last
      // in every case, after any parenting.
      Vector3 position = _GetFXPosition(caster, hit_unit, posType);
      DummyBone.DummyBoneType dummyBoneType = Utility.convertBoneType(posType);

      if (PParam3.PParamData_One.FXAttachType.FAT_DontAttach != hitFXHasParent)
      {
        if (DummyBone.DummyBoneType.None == dummyBoneType)
        {
          fx.setParent(hit_unit.@get().getRootGameObject());
          if (hitFXHasParent == PParam3.PParamData_One.FXAttachType.FAT_AttachAndKeepRotation)
          {
            fx.keepRotation();
          }
        }
        else
        {
          GameObject dummyObject = hit_unit.@get().getDummy(dummyBoneType);
          if (dummyObject != null)
          {
            fx.setParent(dummyObject);
            if (hitFXHasParent == PParam3.PParamData_One.FXAttachType.FAT_AttachAndKeepRotation)
            {
              fx.keepRotation();
            }
          }
          else
          {
            // 여러가지 이유로 Hit FX가 제대로 어태치 되지 않는 케이스가 잦아지만
            // 여러가지 상황을 뜯어 고치기 보단 로그를 통해 원인을 찾아내는 것을 유도
            Logger.error("HitFX를 붙이려는 대상의 Bone이 없다, {0}/{1}", hit_unit.@get().Name, dummyBoneType);
          }
        }
      }
      fx.setPosition(position);
    }

    // 공격 ID(공격 횟수가 여러번인 스킬의 경우 임의의 id로 공격 번호 부여)
    private static int _attack_id = 1;

    // 지연 스킬 효과 적용
    public class DelayedSkillEffect
    {
      /// <summary>
      /// Holds the arguments of a deferred startEffect call. update counts Delay down by
      /// elapsed_time and replays the call with delay 0.
      /// </summary>
      public int EffectIndex;
      public CastingInfo CastingInfo;
      /// <summary>
      /// The same exclusion list object passed in is kept and reused in the replay.
      /// </summary>
      public List<int> ExeptUnitList;
      public float Delay;
      public int MultipleHitCount;
      public float MultipleHitInterval;
    }

    // 지연 스킬 효과 적용2
    public class NextSkillEffectData
    {
      /// <summary>
      /// Counted down by elapsed_time in update. At zero or below, EffectData goes to
      /// _startNextEffect.
      /// </summary>
      public float ReminderTime;
      public EffectPParamData EffectData;
    }

    /// <summary>
    /// The end-point callback is invoked with no arguments by the main startEffect.
    /// </summary>
    public delegate void EffectPointCallback(params object[] args);

    /// <summary>
    /// Index into the skill's animation list: start, release (the loop) and end, in the order the
    /// base casting and charge steps play them.
    /// </summary>
    public enum ActionType
    {
      Start = 0,
      Release = 1,
      End = 2,
    }

    // 스킬 이펙트 프로세스 타입
    public enum EffectProcessType
    {
      /// <summary>
      /// None applies nothing. Self calculates and applies effects locally, except for the monster
      /// case routed to the server. Server only sends targets, and only when targeting is
      /// delegated.
      /// </summary>
      None = 0,
      Self = 1,
      Server = 2,
    }

    public delegate void FinishPointCallback(PParam3.PParamData_One._ID_Skill skill_id);

    public delegate void StartedCooltimeCallback(PParam3.PParamData_One._ID_Hero destHeroID, PParam3.PParamData_One._ID_Skill skill_id);

    // 스킬 진행 상태
    public enum State
    {
      /// <summary>
      /// Each skill type moves forward within its own group of states. None is the state before any
      /// start step has run.
      /// </summary>
      None        = 0,
      Instant_Start   = 1,
      Instant_Loop    = 2,
      Instant_End     = 3,
      Casting_Start   = 4,
      Casting_Loop    = 5,
      Casting_End     = 6,
      Charge_Start    = 7,
      Charge_Loop     = 8,
      Charge_End      = 9,
      Channeling_Start  = 10,
      Channeling_Loop   = 11,
      Channeling_End    = 12,
    }

    protected UnitRef                   _caster;                      // 캐스터
    protected CastingInfo               _casting_info;                // 캐스팅 정보
    /// <summary>
    /// Set once by the constructor.
    /// </summary>
    public Property                     Property { get; private set; }
    public float                        TimeSinceStartup { get { return _time_since_startup; } }
    protected string                    _cur_ani_name = string.Empty; // 현재 실행 중인 에니메이션명
    protected List<SoundHelper>         _sounds = new List<SoundHelper>();                          // 재생 중인 사운드들
    /// <summary>
    /// A zero value makes single-dungeon monster requests fall back to the first target's position.
    /// </summary>
    protected Vector3                   _target_position = Vector3.zero;                            // 타격된 위치
    protected EffectProcessType         _effect_process_type = Object.EffectProcessType.None;       // 스킬 이펙트 프로세스 타입
    protected bool                      _targeting_delegation;                                      // 타게팅을 서버에 위임했는지 체크
    protected bool                      _is_finished;                                               // 스킬이 종료되었고, 해당 스킬란 캐스팅 정보가 초기화됨
    /// <summary>
    /// Also set by isMotionFinished, forceFinish and forceFinishMotion. isFinished returns it once
    /// no chained effects remain.
    /// </summary>
    public    bool                      _is_motion_finished = false;                                // 스킬 모션이 끝났나?
    protected bool                      _is_completed_finish_proc = false;                          // 스킬 종료 프로세스를 실행했는지 체크
    protected float                     _time_since_startup = 0.0f;                                 // 스킬이 시작된 후 시간값
    protected float                     _casting_time = 0.0f;                                       // 캐스팅 누적 시간
    protected float                     _channeling_interval = 0.0f;                                // 채널링 틱 계산을 위한 누적 시간
    protected bool                      _max_charged = false;                                       // 차지 스킬의 최대 차지 도달 여부
    protected State                     _state = State.None;                                        // 현재 진행중인 스킬 state
    // 지연 발생 스킬 이펙트 정보
    protected List<DelayedSkillEffect>  _delayed_effect_list = new List<DelayedSkillEffect>();
    /// <summary>
    /// Filled by _addNextEffect and drained by update. isFinished waits for it to be empty.
    /// </summary>
    protected List<NextSkillEffectData> _next_effect_data_list = new List<NextSkillEffectData>();

    // 스킬 상태 변경 시 알려줄 콜백
    protected FinishPointCallback         _finish_point_callback = null;
    // 스킬 쿨타임 시작 시 알려줄 콜백
    protected StartedCooltimeCallback     _started_cooltime_callback = null;
    // 이펙트 적용 구간에서 알려줄 콜백
    protected EffectPointCallback         _effect_start_point_callback = null;
    protected EffectPointCallback         _effect_end_point_callback = null;
    // 추가적인 스킬 설정에 사용하는 전달인자
    protected List<float> _custom_params = null;
    // 일부 조건에서 다음 스킬 사용을 가능하도록 처리하는 예외 플래그
    protected bool _enabled_next_skill;
    protected bool _enabled_next_normal_skill = false;
    // 일부 조건에서 스킬 사용 중 이동을 가능하도록 처리하는 예외 플래그
    protected bool _enable_move = false;
    // 일부 조건에서 스킬 사용 중 회전을 하지 않도록 처리하는 예외 플래그
    protected bool _stop_rotate = false;
    // 일부 조건에서 스킬 이펙트의 대미지 계산을 하지 않도록 처리하는 예외 플래그
    protected bool _disabled_skill_effect = false;
    // 일부 조건에서 스킬 사용 중 이동을 하지 않도록 애니 이동을 처리하지 않는 예외 플래그
    protected bool _disabled_ani_move = false;
    // 이전 스킬 이펙트에 사용된 타겟 정보
    protected List<UnitRef> _prev_target_unit_list = null;
    // 일부 조건에서 스킬 사용 중 후딜레이 이펙트로 회피를 가능하도록 활성화 처리
    protected bool _enable_dodge = false;
    // 분할처리 장비스킬을 위해 처리 되는 대미지 계산 블럭. Object 클래스 하나가 가지고 있어야 할 필요성이 의심됩니다.
    protected DamageCalcData    _damageCalcData = new DamageCalcData();
    // 첫 번째 스킬 이펙트 적용 여부
    public bool _is_first_skill_effect = true;
    /// <summary>
    /// Starts as a fresh StochasticSkill and is replaced by SetStochasticSkil.
    /// </summary>
    private Shared.StochasticSkill _stochasticSkill = new Shared.StochasticSkill();
    /// <summary>
    /// 발동 스킬 때문에 필요한 스킬 효과 지점
    /// </summary>
    protected UnitRef _stochasticSkill_target_unit = null;
  }
}
