/*
 * Turns screen touches into target changes for the main hero and keeps two touch options and two
 * cooldown timers. TouchUnit raycasts from the camera with other heroes' colliders briefly
 * enlarged and acts on the first hit that belongs to a unit. For a friendly or neutral hero that
 * is already the target, it also opens the other-hero menu; a touch that hits no unit clears the
 * target, at most once per GroundTouchReuseDelayTime. Each target setter first offers the change
 * to the active auto-play as a Message_TouchTarget and sets the hero's target directly only if
 * TargetedCallback was not invoked during that message. Update must run every frame for the timers
 * to count down.
 */
using System;
using PO.UI;
using UnityEngine;

namespace PO.Logic
{
  public static class Targeting
  {
    /// <summary>
    /// Whether touch-selected targets are pinned. Loaded by prepare and changed by
    /// SetOption_Game_TouchTarget.
    /// </summary>
    static bool _useTouchPin = true;
    static bool _useTouchClear = true;
    /// <summary>
    /// Seconds left in which IsTargetNullDelay reports true after SetTouchTarget_Null.
    /// </summary>
    static float _targetNullDelay_timer = 0.0f;

    /// <summary>
    /// Set only while one auto-play message is handled and null otherwise. If it is invoked during
    /// that message, the setter leaves the target change to the auto-play and does not set the
    /// hero's target directly.
    /// </summary>
    public static Action TargetedCallback
    {
      get;
      private set;
    }

    /// <summary>
    /// Cooldown for ground touches; while it is positive, touches that hit no unit do nothing.
    /// </summary>
    static float _groundTouchReuse_timer = 0.0f;

    public static void prepare()
    {
      // An option value of exactly 1 turns the flag on; any other value turns it off.
      _useTouchPin = Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Game_PinnedTargetByTouch) == 1;
      _useTouchClear = Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Game_ClearTargetByScreen) == 1;
    }

    /// <summary>
    /// Timers may drop below zero; only whether they are positive is ever read.
    /// </summary>
    public static void Update(float elapsed_time)
    {
      if(_groundTouchReuse_timer > 0.0f)
      {
        _groundTouchReuse_timer -= elapsed_time;
      }

      if(_targetNullDelay_timer > 0.0f)
      {
        _targetNullDelay_timer -= elapsed_time;
      }
    }

    public static void TouchUnit(Vector3 mousePos)
    {
      if (World.Instance == null) return;

      HeroRef InstMainHero = World.Instance.getMainHero();
      if (!Ref.check(InstMainHero)) return;
      if (CameraAnchor.Instance == null || CameraAnchor.Instance.CurrentCamera == null || World.Instance.AutoPlayManager == null) return;
      // Positions outside the screen rectangle are ignored, for example x equal to Screen.width.
      if (mousePos.x < 0 || mousePos.x >= Screen.width || mousePos.y < 0 || mousePos.y >= Screen.height) return;

      // A main hero under the taunt buff can't change target by touch.
      if (InstMainHero.get().getBuffManager().HasBuff(PParam3.PParamData_One._ID_Buff.BUFF_Taunt)) return;

      RaycastHit[] raycastHits = _GetHits(mousePos, InstMainHero);
      for (int i = 0; i < raycastHits.Length; i++)
      {
        UnitColliderData unitColData = raycastHits[i].collider.transform.GetComponent<UnitColliderData>();
        if (unitColData != null)
        {
          // Only the first hit with UnitColliderData counts. If its unit is invalid, hidden or
          // excluded from searching, the touch ends without trying later hits or the ground
          // branch.
          if (!Ref.check(unitColData.OwnerUnit)) return;
          if (unitColData.OwnerUnit.get().IsForceHidden() || unitColData.OwnerUnit.get().isExcludedSearching()) return;
          if (World.Instance == null) return;

          float dist;
          Vector3 mainToTarget = InstMainHero.get().getPosition() - unitColData.OwnerUnit.get().getPosition();
          dist = mainToTarget.sqrMagnitude;
          // Compared squared: with TargetKeepDist 15, units farther than 15 (225 squared) can't be
          // selected by touch.
          float maxdist = Config.TargetKeepDist * Config.TargetKeepDist;
          if (maxdist < dist) return;

          switch (unitColData.OwnerUnit.get().getType())
          {
            case UnitType.Hero:
              HeroRef InstTargetHero = unitColData.OwnerUnit.asHero();

              // Own heroes, and any hero while CurrentInifinityTower() is true, can't be targeted
              // by touch.
              if (World.Instance.isMyHero(InstTargetHero))
                return;
              if (World.Instance.CurrentInifinityTower())
                return;

              // True when the two alliance types differ. Combined with either side being in a
              // Non-PvP faction group, it keeps the menu from opening.
              bool isAllianceTarget = InstMainHero.get().GetAllianceType() != InstTargetHero.get().GetAllianceType();
              bool isNonPvpTarget = unitColData.OwnerUnit.get().getFaction() == PParam3.PParamData_One.FactionGroupType.FGT_Non_PvP_1
                                  || unitColData.OwnerUnit.get().getFaction() == PParam3.PParamData_One.FactionGroupType.FGT_Non_PvP_2
                                  || InstMainHero.get().getFaction() == PParam3.PParamData_One.FactionGroupType.FGT_Non_PvP_1
                                  || InstMainHero.get().getFaction() == PParam3.PParamData_One.FactionGroupType.FGT_Non_PvP_2;
              bool isIgnoreTarget = isAllianceTarget && isNonPvpTarget;

              // Touching the hero that is already the main target opens the menu only if the
              // relation is friendly or neutral and the centers are within TargetHeroTouchDist.
              // The touch target is set again in every case below.
              if (unitColData.OwnerUnit.Equals(InstMainHero.get().getMainTargetUnit()) && isIgnoreTarget == false)
              {
                PParam3.PParamData_One.FactionRelationType type = PO.Target.checkRelation(InstTargetHero, InstMainHero);
                if (type == PParam3.PParamData_One.FactionRelationType.FRT_Friendly || type == PParam3.PParamData_One.FactionRelationType.FRT_Neutrality)
                {
                  mainToTarget = InstMainHero.get().getCenter() - InstTargetHero.get().getCenter();
                  dist = mainToTarget.sqrMagnitude;
                  maxdist = Config.TargetHeroTouchDist * Config.TargetHeroTouchDist;
                  if (maxdist >= dist)
                  {
                    bool isEnabled = true;
                    PParam3.PParamData_One.Data_Map mapData = PParam.Instance.GetData_Map(World.Instance.CurrentMapResourceID);
                    // On maps with DesignatedFaction 12, and on the listed map types, the menu
                    // opens with isEnabled false for a hero of a different alliance type.
                    if (mapData.DesignatedFaction == 12)
                    {
                      if (InstMainHero.get().GetAllianceType() != InstTargetHero.get().GetAllianceType())
                        isEnabled = false;
                    }
                    else
                    {
                      switch ((PParam3.PParamData_One.MapType)PParam.Instance.GetData_Map(mapData.ID).Type)
                      {
                        case PParam3.PParamData_One.MapType.MT_DeathMatch:
                        case PParam3.PParamData_One.MapType.MT_Occupy:
                        case PParam3.PParamData_One.MapType.MT_Arena:
                        case PParam3.PParamData_One.MapType.MT_GreatBattle:
                        case PParam3.PParamData_One.MapType.MT_GuildOccupy:
                          if(InstMainHero.get().GetAllianceType() != InstTargetHero.get().GetAllianceType())
                            isEnabled = false;
                          break;
                      }
                    }

                    RefreshUI.OtherHeroMenu(InstTargetHero.get().HeroIdx, InstTargetHero.get().Name, Vector3.zero, OtherHeroMenu.Pivot.Center, isEnabled);
                  }
                }
              }

              SetTouchTarget(InstMainHero, unitColData.OwnerUnit);
              break;
            case UnitType.Monster:
            case UnitType.Boss:
              SetTouchTarget(InstMainHero, unitColData.OwnerUnit);
              break;
          }
          return;
        }
      }

      // Clears the target only if the touch is above a quarter of Screen.height (Unity screen y
      // grows upward) and only once per GroundTouchReuseDelayTime. The cooldown restarts even for
      // touches in the lower quarter.
      if(_groundTouchReuse_timer <= 0.0f)
      {
        _groundTouchReuse_timer = Config.GroundTouchReuseDelayTime;
        if(mousePos.y > Screen.height * 0.25f && mousePos.y < Screen.height)
          SetTouchTarget_Null(InstMainHero, false, 0.30f);
      }
    }

    /// <summary>
    /// Multiplies every other hero's collider radius by 2.75 and height by 2 for one RaycastAll,
    /// then divides them back, so heroes are easier to tap. RaycastAll does not sort hits by
    /// distance, so TouchUnit reads them in the order returned.
    /// </summary>
    static RaycastHit[] _GetHits(Vector3 mousePos, HeroRef mainHero)
    {
      int mainHeroUnitIdx = mainHero.get().UnitIdx;
      var heroList = Singleton<UnitManager>.Instance.getAllHeroes();
      heroList.ForEach(v =>
      {
        if(!Ref.check(v)) return;
        Hero hero = v.get();
        if (mainHeroUnitIdx != hero.UnitIdx)
        {
          var collider = hero.getCollider();
          collider.radius *= 2.75f;
          collider.height *= 2.0f;
        }
      });

      //객체에 광선을 쏜다.
      RaycastHit[] hits = Physics.RaycastAll(CameraAnchor.Instance.CurrentCamera.ScreenPointToRay(mousePos));

      heroList.ForEach(v =>
      {
        if (!Ref.check(v)) return;
        Hero hero = v.get();
        if (mainHeroUnitIdx != hero.UnitIdx)
        {
          var collider = hero.getCollider();
          collider.radius /= 2.75f;
          collider.height /= 2.0f;
        }
      });
      return hits;
    }

    /// <summary>
    /// With pinning off, touching the currently pinned target keeps it pinned, while touching any
    /// other unit clears the pin before the new target is set.
    /// </summary>
    public static void SetTouchTarget(HeroRef mainHero, UnitRef target)
    {
      bool isUsePinned = _useTouchPin;
      if (isUsePinned == false)
      {
        if (target.Equals(mainHero.get().GetPinnedTarget()))
        {
          isUsePinned = true;
        }
        else
        {
          mainHero.get().ClearPinnedTarget();
        }
      }

      bool is_targeted = false;
      var ap = World.Instance.AutoPlayManager.GetAutoPlay();
      if (ap != null)
      {
        // The callback captures the local is_targeted, so it has an effect only if invoked during
        // ap.message.
        TargetedCallback = () => { is_targeted = true; };
        ap.message(new Auto.Message_TouchTarget(target, isUsePinned, false));
      }
      if (!is_targeted)
        mainHero.get().setMainTargetUnit(target, isUsePinned, true);
      TargetedCallback = null;
    }

    /// <summary>
    /// Same flow as SetTouchTarget, but never pins and leaves the pinned target untouched.
    /// </summary>
    public static void SetMenualTarget(UnitRef mainHero, UnitRef target)
    {
      bool is_targeted = false;
      var ap = World.Instance.AutoPlayManager.GetAutoPlay();
      if(ap != null)
      {
        TargetedCallback = () => { is_targeted = true; };
        ap.message(new Auto.Message_TouchTarget(target, false, true));
      }
      if (!is_targeted)
        mainHero.get().setMainTargetUnit(target, false, isFocused: true);
      TargetedCallback = null;
    }

    /// <summary>
    /// Does nothing while the clear-by-screen option is off, unless force is true. Otherwise it
    /// clears the target and starts the null-delay window: 0.3 seconds by default, and 0.30 when
    /// called from TouchUnit.
    /// </summary>
    public static void SetTouchTarget_Null(HeroRef mainHero, bool force = false, float targetNullDelay = 0.3f)
    {
      if (!force && !_useTouchClear)
      {
        return;
      }
      bool is_targeted = false;
      var ap = World.Instance.AutoPlayManager.GetAutoPlay();
      if (ap != null)
      {
        TargetedCallback = () => { is_targeted = true; };
        ap.message(new Auto.Message_TouchTarget(null, false, false));
      }
      if (!is_targeted)
        mainHero.get().setMainTargetUnit(null, false, isFocused: true);
      TargetedCallback = null;
      _targetNullDelay_timer = targetNullDelay;
    }

    /// <summary>
    /// Drops owner's target once it is farther than TargetKeepDist, unless the target has the arena
    /// crown buff, which keeps it targeted at any distance.
    /// </summary>
    public static void CheckTargetNullByDistance(Unit owner, UnitRef target)
    {
      float dist;
      Vector3 mainToTarget = owner.getPosition() - target.get().getPosition();
      dist = mainToTarget.sqrMagnitude;
      float maxdist = Config.TargetKeepDist * Config.TargetKeepDist;
      if (maxdist < dist)
      {
        if (target.get().getBuffManager().HasBuff(PParam3.PParamData_One._ID_Buff.BUFF_Arena_Crown))
          return;
        owner.setMainTargetUnit(null, false, isFocused: true);
      }
    }

    /// <summary>
    /// Saves the value in PlayerPrefs under the option's enum name and updates the cached flag.
    /// Convert.ToBoolean treats any nonzero value as on, while prepare needs exactly 1.
    /// </summary>
    public static void SetOption_Game_TouchTarget(PParam3.PParamData_One.GameOptionType type, int value)
    {
      PlayerPrefs.SetInt(type.ToString(), value);

      var instMainUI = World.Instance.getMainUI();
      var instBattleController = instMainUI.WigBattleController;

      switch (type)
      {
        case PParam3.PParamData_One.GameOptionType.Option_Game_PinnedTargetByTouch:
          _useTouchPin = Convert.ToBoolean(value);
        break;
        case PParam3.PParamData_One.GameOptionType.Option_Game_ClearTargetByScreen:
          _useTouchClear = Convert.ToBoolean(value);
        break;
        default: Logger.error("알수없는 터치옵션, {0}", type); break;
      }
    }

    public static bool UseTouchPin()
    {
      return _useTouchPin;
    }

    public static bool UseTouchClear()
    {
      return _useTouchClear;
    }

    /// <summary>
    /// True for targetNullDelay seconds after SetTouchTarget_Null, as counted down by Update.
    /// </summary>
    public static bool IsTargetNullDelay()
    {
      return _targetNullDelay_timer > 0.0f;
    }
  }
}
