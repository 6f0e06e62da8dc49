/*
 * Keeps a small fixed list of the enemy heroes nearest the main hero and pushes it to an on-screen
 * widget. Init checks the game mode and map lists and either turns the feature off or allocates
 * the shared static slot array and distance cache. Update reruns _SearchForEnemies each time its
 * countdown expires, while OnTargetChanged only marks the newly targeted enemy in the existing
 * slots. A search fills the slots nearest-first within Config.TargetAutoDisplayDistance, forces in
 * the arena crown holder, and then tries to keep the player's current target in a slot. All state
 * is static, so Init must run before Update or OnTargetChanged, and Clear releases the arrays
 * afterwards.
 */
using System;
using System.Collections.Generic;
using PO;
using PO.GameMode;
using UnityEngine;

namespace PO.Logic
{
  public static class TargetAutoDisplay
  {
    /// <summary>
    /// One display slot: the enemy hero shown, its squared distance to the main hero as stored in
    /// _distanceCache, and whether it is the player's current target.
    /// </summary>
    public class DisaplayData
    {
      public HeroRef Hero;
      public float Distance;
      public bool IsTarget;
    }
    /// <summary>
    /// Number of slots Init allocates; the same slot objects are reused by every search instead of
    /// being recreated.
    /// </summary>
    public const int MAX_ITEMS = 3;
    public const int INVALID_ITEM_INDEX = -1;

    /// <summary>
    /// UnitIdx of the enemy the player targeted last; 0 means no target. Each search uses it to
    /// keep that enemy in a slot.
    /// </summary>
    static int _targetUnitIdx = 0;
    /// <summary>
    /// Slot index that holds the target, or INVALID_ITEM_INDEX.
    /// </summary>
    static int _targetItemIndex = INVALID_ITEM_INDEX;
    static DisaplayData[] _dataList = null;
    /// <summary>
    /// Squared distance from the main hero for each enemy UnitIdx, rebuilt by each search. Only
    /// heroes that passed the enemy filter have entries, and the sort and all later lookups read
    /// from it.
    /// </summary>
    static Dictionary<int, float> _distanceCache = null;
    /// <summary>
    /// Counts down in Update. When it reaches zero or below, a search runs and the timer is
    /// reloaded from Config.TargetAutoDisplayTime.
    /// </summary>
    static float _checkTimer = 0.0f;
    /// <summary>
    /// Widget found lazily by _UpdateUI and cached until Init or Clear resets it.
    /// </summary>
    static PO.UI.WigTargetAutoDisplay _wigTargetAutoDisplay = null;
    /// <summary>
    /// Set by Init for the listed game modes or maps. When true, the public entry points return
    /// before touching the slot array, which is never allocated in that case.
    /// </summary>
    static bool _isDisabled = false;
    /// <summary>
    /// UnitIdx of the arena crown holder from the last arena search, or 0. Only Init and arena
    /// searches set it.
    /// </summary>
    public static int CrownUnitIdx
    {
      get;
      private set;
    }
    /// <summary>
    /// Enemy hero chosen last through OnTargetChanged. A search writes this exact hero into the
    /// target slot while it is still a cached enemy.
    /// </summary>
    static HeroRef _TouchTargetHero = null;

    public static void Init()
    {
      // Recomputed from false on each call, so a mode or map that allows the display turns it back
      // on.
      _isDisabled = false;
      PO.GameMode.Type gameModeType = World.Instance.getCurrentGameModeType();
      for (int i = 0; i < Config.TargetAutoDisplayDisabledMode.Count; ++i)
      {
        if (gameModeType == Config.TargetAutoDisplayDisabledMode[i])
        {
          _isDisabled = true;
          break;
        }
      }

      int mapResourceId = World.Instance.CurrentMapResourceID;
      for(int i = 0; i < Config.TargetAutoDisplayDisabledMap.Count; ++i)
      {
        if(mapResourceId == (int)Config.TargetAutoDisplayDisabledMap[i])
        {
          _isDisabled = true;
          break;
        }
      }

      // When disabled, the widget is hidden and the slot array is not allocated, so every later
      // call depends on the _isDisabled check.
      if (_isDisabled)
      {
        PO.UI.WorldMainUI worldMainUI = PO.UI.Manager.Instance.GetUIBase<PO.UI.WorldMainUI>();
        if (worldMainUI != null)
        {
          PO.UI.WigTargetAutoDisplay wigTargetAutoDisplay = worldMainUI.GetWidget<PO.UI.WigTargetAutoDisplay>();
          if(wigTargetAutoDisplay != null)
          {
            wigTargetAutoDisplay.gameObject.SetActive(false);
          }
        }

        return;
      }

      _dataList = new DisaplayData[TargetAutoDisplay.MAX_ITEMS];
      for (int i = 0; i < _dataList.Length; ++i)
      {
        _dataList[i] = new DisaplayData();
      }
      _distanceCache = new Dictionary<int, float>();
      CrownUnitIdx = 0;
      _targetUnitIdx = 0;
      _targetItemIndex = INVALID_ITEM_INDEX;
      _wigTargetAutoDisplay = null;
      _TouchTargetHero = null;
      // Resets the crown and target fields and clears the new slots, so nothing from a previous
      // map carries over.
      _ClearData();
    }

    /// <summary>
    /// Releases the slot array and cache and forgets the widget and the touched hero; _isDisabled
    /// and _targetUnitIdx keep their values.
    /// </summary>
    public static void Clear()
    {
      if(_dataList != null)
      {
        for(int i = 0; i < _dataList.Length; ++i)
        {
          _dataList[i] = null;
        }
        _dataList = null;
      }
      if(_distanceCache != null)
      {
        _distanceCache.Clear();
        _distanceCache = null;
      }
      _wigTargetAutoDisplay = null;
      _TouchTargetHero = null;
    }

    /// <summary>
    /// Handles a target change without a new search. An invalid unit clears all target marks. An
    /// enemy hero without IsRTTHero becomes the target and is marked in whichever slot already
    /// holds it. Other units leave the state as it was, but the widget is still refreshed with
    /// resetAll false.
    /// </summary>
    public static void OnTargetChanged(UnitRef unit)
    {
      if (_isDisabled)
        return;

      if(!Ref.check(unit))
      {
        _TouchTargetHero = null;
        for(int i = 0; i < _dataList.Length; ++i)
          _dataList[i].IsTarget = false;
        _targetItemIndex = INVALID_ITEM_INDEX;
        _targetUnitIdx = 0;
      }
      else if(unit.Is<Hero>() == true)
      {
        HeroRef myHero = World.Instance.getMainHero();
        if(!Ref.check(myHero)) return;
        if(!Ref.check(unit)) return;
        HeroRef targetHero = unit.asHero();
        if (targetHero.get().IsRTTHero) return;

        PParam3.PParamData_One.FactionRelationType type = Target.checkRelation(targetHero.asUnit(), myHero.asUnit());
        if(type == PParam3.PParamData_One.FactionRelationType.FRT_Enemy)
        {
          _TouchTargetHero = targetHero;
          int unitIdx = _TouchTargetHero.get().UnitIdx;
          _targetUnitIdx = unitIdx;
          // If no slot holds this hero, no slot is marked and _targetItemIndex keeps its old value
          // until the next search places the hero.
          for (int i = 0; i < _dataList.Length; ++i)
          {
            if (Ref.check(_dataList[i].Hero))
            {
              if (_dataList[i].Hero.get().UnitIdx == unitIdx)
              {
                _dataList[i].IsTarget = true;
                _targetItemIndex = i;
              }
              else
              {
                _dataList[i].IsTarget = false;
              }
            }
          }
        }
      }
      _UpdateUI(_dataList, false);
    }

    /// <summary>
    /// Example: with TargetAutoDisplayTime 0.5 and 0.2-second frames, the timer goes 0.3, 0.1,
    /// -0.1, so a search runs on every third frame. Any amount below zero is discarded when the
    /// timer is reloaded.
    /// </summary>
    public static void Update(float delta_time)
    {
      if (_isDisabled)
        return;

      _checkTimer -= delta_time;
      if(_checkTimer <= 0.0f)
      {
        _checkTimer = Config.TargetAutoDisplayTime;
        DisaplayData[] result = _SearchForEnemies();
        _UpdateUI(result, true);
      }
    }

    /// <summary>
    /// Rebuilds the slots in place and returns the same _dataList array. It clears the slots,
    /// filters and measures enemies, sorts them by squared distance, and fills slots until the next
    /// enemy is out of range or all slots are full. It then makes room for the arena crown holder
    /// and finally fits in the player's target.
    /// </summary>
    static DisaplayData[] _SearchForEnemies()
    {
      _ClearData();

      List<HeroRef> heroList = Singleton<UnitManager>.Instance.getAllHeroes();
      // With exactly one hero in the list, the search stops and returns the emptied slots.
      if(heroList.Count == 1)
      {
        return _dataList;
      }

      HeroRef myHero = World.Instance.getMainHero();
      if (!Ref.check(myHero)) return _dataList;

      var myPos = myHero.get().getPosition2D();
      var myHeroUnit = myHero.asUnit();
      // The cache is filled inside the FindAll predicate, so it holds exactly the enemies kept in
      // the list.
      _distanceCache.Clear();
      List<HeroRef> enemies = heroList.FindAll(v =>
      {
        if (!Ref.check(v)) return false;
        Hero hero = v.get();
        // Corpses and heroes with IsRTTHero set are never shown.
        if (hero.isCorpse())
          return false;
        if (hero.IsRTTHero)
          return false;

        PParam3.PParamData_One.FactionRelationType type = Target.checkRelation(v.asUnit(), myHeroUnit);
        if (type == PParam3.PParamData_One.FactionRelationType.FRT_Enemy)
        {
          float sqrMagnitude = (myPos - hero.getPosition2D()).sqrMagnitude;
          _distanceCache.Add(hero.UnitIdx, sqrMagnitude);
          return true;
        }
        return false;
      });

      if (enemies.Count == 0)
      {
        return _dataList;
      }

      // Sorts ascending by cached squared distance, for example 25, 64, 400.
      enemies.Sort((hero1, hero2) =>
      {
        int firstId = hero1.get().UnitIdx;
        int secondId = hero2.get().UnitIdx;
        if(firstId == secondId)
        {
          return 0;
        }
        float firstDist = _distanceCache[firstId];
        float secondDist = _distanceCache[secondId];
        if(firstDist > secondDist)
        {
          return 1;
        }
        return -1;
      });

      // Squared to match the cached values. A range of 10 gives 100, so an enemy at 12 units (144)
      // ends the loop, and because the list is sorted, every later enemy is farther still.
      var maxdist = Config.TargetAutoDisplayDistance * Config.TargetAutoDisplayDistance;
      for (int i = 0; i < enemies.Count; ++i)
      {
        int unitIdx = enemies[i].get().UnitIdx;
        float dist = _distanceCache[unitIdx];
        if(dist > maxdist)
        {
          break;
        }
        // The slots were cleared at the start, so they fill in order 0, 1, 2 and the loop stops
        // after MAX_ITEMS enemies.
        int emptyItem = _FindEmptyItem();
        if(emptyItem == INVALID_ITEM_INDEX)
        {
          break;
        }
        _dataList[emptyItem].Hero = enemies[i];
        _dataList[emptyItem].Distance = dist;
      }

      // In arena the crown holder must appear. If it missed the nearest-in-range cut, it takes a
      // free slot or replaces the last one, whatever its distance.
      if (World.Instance.getCurrentGameModeType() == PO.GameMode.Type.Arena)
      {
        GameMode.Arena arena = World.Instance.getGameMode<GameMode.Arena>();
        long crownHeroIdx = arena.CurrentCrownHeroIdx;
        CrownUnitIdx = 0;
        if (crownHeroIdx != 0L)
        {
          CrownUnitIdx = 0;
          for (int i = 0; i < _dataList.Length; ++i)
          {
            if(Ref.check(_dataList[i].Hero))
            {
              if(_dataList[i].Hero.get().HeroIdx == crownHeroIdx)
              {
                CrownUnitIdx = _dataList[i].Hero.get().UnitIdx;
                break;
              }
            }
          }

          // The crown holder is not in a slot yet, for example because it is the fourth nearest or
          // out of range, so all filtered enemies are searched. If it is not an enemy,
          // CrownUnitIdx stays 0.
          if (CrownUnitIdx == 0)
          {
            for (int i = 0; i < enemies.Count; ++i)
            {
              if (enemies[i].get().HeroIdx == crownHeroIdx)
              {
                CrownUnitIdx = enemies[i].get().UnitIdx;
                float dist = _distanceCache[CrownUnitIdx];
                int emptyItem = _FindEmptyItem();
                if(emptyItem != INVALID_ITEM_INDEX)
                {
                  _dataList[emptyItem].Hero = enemies[i];
                  _dataList[emptyItem].Distance = dist;
                }
                else
                {
                  _dataList[_dataList.Length - 1].Hero = enemies[i];
                  _dataList[_dataList.Length - 1].Distance = dist;
                }
                break;
              }
            }
          }
        }
      }
      
      // Keeps the player's target visible, starting with a check of the filled slots.
      if(_targetUnitIdx != 0)
      {
        _targetItemIndex = INVALID_ITEM_INDEX;
        for (int i = 0; i < _dataList.Length; ++i)
        {
          if (Ref.check(_dataList[i].Hero) && _dataList[i].Hero.get().UnitIdx == _targetUnitIdx)
          {
            _targetItemIndex = i;
            break;
          }
        }
        bool isTargetInList = _targetItemIndex != INVALID_ITEM_INDEX;
        // With a crown holder shown, the target is placed so that the crown's hero is not dropped.
        if(CrownUnitIdx != 0)
        {
          if(isTargetInList == false && _distanceCache.ContainsKey(_targetUnitIdx))
          {
            // A target not cached as an enemy in this pass, for example when it has become a
            // corpse, is dropped by _UpdateTarget instead.
            float crownDist = _distanceCache[CrownUnitIdx];
            float targetDist = _distanceCache[_targetUnitIdx];
            int crownItemIdx = INVALID_ITEM_INDEX;
            for (int i = 0; i < _dataList.Length; ++i)
            {
              if (Ref.check(_dataList[i].Hero) && _dataList[i].Hero.get().UnitIdx == CrownUnitIdx)
              {
                crownItemIdx = i;
                break;
              }
            }
            // Target nearer than the crown holder. If the crown is in slot 0, the target takes
            // slot 0 and the crown is copied into slot 1. With full slots [A, Crown, B], the
            // target goes to slot 0 and replaces A.
            if(crownDist > targetDist)
            {
              if(crownItemIdx == 0)
              {
                _targetItemIndex = crownItemIdx;
                _dataList[crownItemIdx + 1].Hero = _dataList[crownItemIdx].Hero;
                _dataList[crownItemIdx + 1].Distance = _dataList[crownItemIdx].Distance;
              }
              else
              {
                int emptyItem = _FindEmptyItem();
                if(emptyItem != INVALID_ITEM_INDEX)
                {
                  _targetItemIndex = crownItemIdx;
                  _dataList[crownItemIdx + 1].Hero = _dataList[crownItemIdx].Hero;
                  _dataList[crownItemIdx + 1].Distance = _dataList[crownItemIdx].Distance;
                }
                else
                {
                  _targetItemIndex = crownItemIdx - 1;
                }
              }
            }
            else
            {
              // Target farther than the crown holder: it takes a free slot or else the last slot.
              // With full slots [A, B, Crown], the crown is first copied into slot 1 and the
              // target takes slot 2.
              int emptyIdx = _FindEmptyItem();
              if (emptyIdx != INVALID_ITEM_INDEX)
              {
                _targetItemIndex = emptyIdx;
              }
              else
              {
                if(crownItemIdx == _dataList.Length - 1)
                {
                  _targetItemIndex = crownItemIdx;
                  _dataList[crownItemIdx - 1].Hero = _dataList[crownItemIdx].Hero;
                  _dataList[crownItemIdx - 1].Distance = _dataList[crownItemIdx].Distance;
                }
                else
                {
                  _targetItemIndex = _dataList.Length - 1;
                }
              }
            }
            // The touched hero is written in only if it is still a cached enemy; otherwise that
            // slot is left as it is. Without a touched hero, _UpdateTarget looks the target up by
            // _targetUnitIdx.
            if(Ref.check(_TouchTargetHero))
            {
              float result;
              if(_distanceCache.TryGetValue(_TouchTargetHero.get().UnitIdx, out result))
              {
                _dataList[_targetItemIndex].Hero = _TouchTargetHero;
                _dataList[_targetItemIndex].Distance = result;
                _dataList[_targetItemIndex].IsTarget = true;
              }
            }
            else
            {
              _UpdateTarget(enemies);
            }
          }
          else
          {
            _UpdateTarget(enemies);
          }
        }
        else
        {
          // Without a crown holder, the target takes a free slot or replaces the last slot, which
          // holds the farthest enemy kept because the list was sorted nearest-first.
          if(isTargetInList == false)
          {
            int emptyIdx = _FindEmptyItem();
            if (emptyIdx != INVALID_ITEM_INDEX)
            {
              _targetItemIndex = emptyIdx;
            }
            else
            {
              _targetItemIndex = _dataList.Length - 1;
            }
            if (Ref.check(_TouchTargetHero))
            {
              float result;
              if (_distanceCache.TryGetValue(_TouchTargetHero.get().UnitIdx, out result))
              {
                _dataList[_targetItemIndex].Hero = _TouchTargetHero;
                _dataList[_targetItemIndex].Distance = result;
                _dataList[_targetItemIndex].IsTarget = true;
              }
            }
            else
            {
              _UpdateTarget(enemies);
            }
          }
          else
          {
            _UpdateTarget(enemies);
          }
        }
      }
      return _dataList;
    }

    /// <summary>
    /// Writes the enemy whose UnitIdx is _targetUnitIdx into slot _targetItemIndex and marks it. If
    /// that hero is no longer among the filtered enemies, for example because it became a corpse,
    /// the target is forgotten, so later searches stop placing it.
    /// </summary>
    static void _UpdateTarget(List<HeroRef> heros)
    {
      HeroRef targetHero = heros.Find(v =>
      {
        if (v.get().UnitIdx == _targetUnitIdx) return true;
        return false;
      });

      if(Ref.check(targetHero))
      {
        float targetDist = _distanceCache[targetHero.get().UnitIdx];
        _dataList[_targetItemIndex].Hero = targetHero;
        _dataList[_targetItemIndex].Distance = targetDist;
        _dataList[_targetItemIndex].IsTarget = true;
      }
      else
      {
        _targetUnitIdx = 0;
        _targetItemIndex = INVALID_ITEM_INDEX;
      }
    }

    /// <summary>
    /// Finds the widget once through the main UI and caches it. No update is sent while the widget
    /// is missing or inactive.
    /// </summary>
    static void _UpdateUI(DisaplayData[] dataList, bool resetAll)
    {
      if(_wigTargetAutoDisplay == null)
      {
        PO.UI.WorldMainUI worldMainUI = PO.UI.Manager.Instance.GetUIBase<PO.UI.WorldMainUI>();
        if(worldMainUI != null)
        {
          _wigTargetAutoDisplay = worldMainUI.GetUI<PO.UI.WigTargetAutoDisplay>(PO.UI.Manager.Layer.MIDDLE, "UIPrefab_WigTargetAutoDisplay");
        }
      }
      if(_wigTargetAutoDisplay != null && _wigTargetAutoDisplay.isActiveAndEnabled)
      {
        _wigTargetAutoDisplay.UpdateUI(dataList, resetAll);
      }
    }

    /// <summary>
    /// First slot with no hero, or INVALID_ITEM_INDEX when all MAX_ITEMS slots are filled.
    /// </summary>
    static int _FindEmptyItem()
    {
      for (int i = 0; i < _dataList.Length; ++i)
      {
        if (_dataList[i].Hero == null)
        {
          return i;
        }
      }
      return INVALID_ITEM_INDEX;
    }

    /// <summary>
    /// Distance is left as it was; emptiness is judged only by Hero being null.
    /// </summary>
    static void _ClearData()
    {
      for (int i = 0; i < _dataList.Length; ++i)
      {
        _dataList[i].Hero = null;
        _dataList[i].IsTarget = false;
      }
    }

    /// <summary>
    /// Returns the UnitIdx, not the HeroIdx, of the marked slot's hero, or 0 when no slot is marked
    /// or the list is not allocated.
    /// </summary>
    public static int GetTargetHeroIdx()
    {
      if (_dataList != null)
      {
        for(int i = 0; i < _dataList.Length; ++i)
        {
          if(_dataList[i].IsTarget)
          {
            return _dataList[i].Hero.get().UnitIdx;
          }
        }
      }
      return 0;
    }
  }
}
