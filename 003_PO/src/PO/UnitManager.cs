/*
 * Tracks every live unit by integer handle and hands out weak references to them, so other code
 * does not hold a unit strongly. appear builds a Hero, Monster, Npc or Trap, starts it, stores it
 * in _unit_table and records a matching UnitRef in _unitRefList; both collections are updated
 * together on each removal. Removal is deferred: disappear and exclude only queue handles, and
 * cleanupDisappeared applies the queues, while lookups treat a handle queued for disappear as
 * already gone. The fixedUpdate, update and lateUpdate hooks forward the frame time to every
 * stored unit.
 */
using System.Collections.Generic;

namespace PO
{
    public class UnitManager : Singleton<UnitManager>
    {
        public void fixedUpdate(float elapsed_time)
		{
			// Adding or removing a table entry while this loop runs makes MoveNext throw
			// InvalidOperationException; disappear and exclude only queue handles, so they can be
			// called during it.
			var enumerator = _unit_table.GetEnumerator();
			while (enumerator.MoveNext())
			{
				enumerator.Current.Value.fixedUpdate(elapsed_time);
			}
		}

		public void update(float elapsed_time)
		{
			var enumerator = _unit_table.GetEnumerator();
			while (enumerator.MoveNext())
			{
				enumerator.Current.Value.update(elapsed_time);
			}
		}

		public void lateUpdate(float elapsed_time)
		{
			var enumerator = _unit_table.GetEnumerator();
			while (enumerator.MoveNext())
			{
				enumerator.Current.Value.lateUpdate(elapsed_time);
			}
		}

		/// <summary>
		/// Excludes run first: a handle queued for both is dropped from the table by _exclude, so
		/// _immediatelyDisappear then finds nothing and that unit's disappear is never called. A
		/// handle queued twice for disappear is handled once; the second pass finds no entry and
		/// does nothing.
		/// </summary>
		public void cleanupDisappeared()
		{
			for(int i=0; i<_reserved_exclude_list.Count; i++)
			{
				_exclude(_reserved_exclude_list[i]);
			}
			_reserved_exclude_list.Clear();

			for(int i=0; i<_reserved_disappear_list.Count; i++)
			{
				int handle = _reserved_disappear_list[i];
				_immediatelyDisappear(handle);
			}
			_reserved_disappear_list.Clear();
		}

		/// <summary>
		/// Returns UnitRef.Null instead of replacing when the handle is already in the table. In
		/// MultiRaid mode the queues are flushed first, so a handle such as 5 that is queued for
		/// disappear is removed and then created anew; in other modes it stays in the table until
		/// the next cleanupDisappeared and this call returns UnitRef.Null.
		/// </summary>
		public UnitRef appear(int handle, UnitType unit_type, UnitDescription desc, bool async, Unit.ModelLoadCompleteCallback callback=null)
		{
			if (_unit_table.ContainsKey(handle))
			{
				if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.MultiRaid)
					cleanupDisappeared();
				if (_unit_table.ContainsKey(handle))
					return UnitRef.Null;
			}

			Unit unit = null;

			switch (unit_type)
			{
				case UnitType.Hero:		unit = new Hero(handle);	break;
				case UnitType.Monster:	unit = new Monster(handle);	break;
				case UnitType.Npc:		unit = new Npc(handle);		break;
				case UnitType.Trap:     unit = new Trap(handle);    break;
			}

			// The unit is started before it is added to the table, with async and callback passed
			// through to its own appear.
			unit.appear(desc, async, callback);

            _unit_table.Add(handle, unit);
			
			// This UnitRef is the one kept in _unitRefList and returned by getAllUnits(); other
			// lookups build new refs around the same unit.
			var unitRef = new UnitRef(unit);
			_unitRefList.Add(unitRef);
			return unitRef;
		}

		/// <summary>
		/// Handle 0 is ignored. The unit keeps getting per-frame updates until cleanupDisappeared,
		/// but getUnit, getHero and the filtered list getters stop returning it at once.
		/// </summary>
		public void disappear(int handle)
		{
			if (handle == 0)
				return ;

			_reserveDisappear(handle);
		}

		/// <summary>
		/// Disappears every unit whose ExplicitDisappear is false right away, passing true to its
		/// disappear, and leaves the others in the table. The pending disappear queue is cleared
		/// first, so a queued unit kept here is not removed by the next cleanupDisappeared; the
		/// exclude queue is left as it is.
		/// </summary>
		public void disappearAll()
		{
			_reserved_disappear_list.Clear();
			var enumerator = _unit_table.GetEnumerator();

            // Handles are collected and removed after the loop because removing from a Dictionary
            // during enumeration makes the enumerator throw.
            List<int> listHandle = new List<int>();
			while (enumerator.MoveNext())
			{
				if (enumerator.Current.Value.ExplicitDisappear == false)
				{
				    enumerator.Current.Value.disappear(true);
                    listHandle.Add(enumerator.Current.Key); 
				}
			}
		    for (int i = 0; i < listHandle.Count; i++)
		    {
		        _unit_table.Remove(listHandle[i]);
                var unitRef = _unitRefList.Find(v => Ref.check(v) ? v.get().getHandle() == listHandle[i] : true);
                _unitRefList.Remove(unitRef);
            }
		}

		/// <summary>
		/// Builds a plain Unit that is never put in the table or _unitRefList, so this manager
		/// gives it no per-frame updates and cannot find it by handle.
		/// </summary>
		public UnitRef appear_fairy_dummy(int handle, UnitType unit_type, UnitRef ownerHero)
		{
			Unit unit = new Unit(handle, unit_type);
			unit.appear_fairy_dummy(handle, ownerHero);
			return new UnitRef(unit);
		}

		/// <summary>
		/// At the next cleanupDisappeared the handle leaves the table and list without the unit's
		/// disappear being called.
		/// </summary>
		public void exclude(int handle)
		{
			_reserved_exclude_list.Add(handle);
		}


		/// <summary>
		/// Returns the internal list itself, not a copy, and without the pending-disappear filter
		/// the other getters apply; changing it changes what _exclude and _immediatelyDisappear
		/// search.
		/// </summary>
		public List<UnitRef> getAllUnits()
		{
			return _unitRefList;
		}

		/// <summary>
		/// Each match gets a fresh UnitRef; handles queued for disappear are skipped, with a linear
		/// scan of the queue per unit.
		/// </summary>
		public List<UnitRef> getAllUnits<T>() where T : Unit
		{
			var rv = new List<UnitRef>();
			var enumerator = _unit_table.GetEnumerator();
			while (enumerator.MoveNext())
			{
				if (_reserved_disappear_list.Exists((int x) => x == enumerator.Current.Key))
					continue;

				if (enumerator.Current.Value is T)
				{
					rv.Add(new UnitRef(enumerator.Current.Value));
				}
			}
			return rv;
		}

		public List<HeroRef> getAllHeroes()
		{
			var rv = new List<HeroRef>();
			var enumerator = _unit_table.GetEnumerator();
			while (enumerator.MoveNext())
			{
				if (_reserved_disappear_list.Exists((int x) => x == enumerator.Current.Key))
					continue;

				if (enumerator.Current.Value is Hero)
				{
					rv.Add(new HeroRef(enumerator.Current.Value as Hero));
				}
			}
			return rv;
		}

		public List<MonsterRef> getAllMonsters()
		{
			var rv = new List<MonsterRef>();
			var enumerator = _unit_table.GetEnumerator();
			while (enumerator.MoveNext())
			{
				if (_reserved_disappear_list.Exists((int x) => x == enumerator.Current.Key))
					continue;

				if (enumerator.Current.Value is Monster)
				{
					rv.Add(new MonsterRef(enumerator.Current.Value as Monster));
				}
			}
			return rv;
		}

		public List<NpcRef> getAllNpcs()
		{
			var rv = new List<NpcRef>();
			var enumerator = _unit_table.GetEnumerator();
			while (enumerator.MoveNext())
			{
				if (_reserved_disappear_list.Exists((int x) => x == enumerator.Current.Key))
					continue;

				if (enumerator.Current.Value is Npc)
				{
					rv.Add(new NpcRef(enumerator.Current.Value as Npc));
				}
			}
			return rv;
		}

        public List<TrapRef> getAllTraps()
        {
            var rv = new List<TrapRef>();
            var enumerator = _unit_table.GetEnumerator();
            while(enumerator.MoveNext())
            {
                if (_reserved_disappear_list.Exists((int x) => x == enumerator.Current.Key))
                    continue;

                if (enumerator.Current.Value is Trap)
                {
                    rv.Add(new TrapRef(enumerator.Current.Value as Trap));
                }
            }
            return rv;
        }

        /// <summary>
        /// Never returns null: a missing or queued handle gives a UnitRef wrapping null, so callers
        /// should test the result with Ref.check.
        /// </summary>
        public UnitRef getUnit(int handle)
		{
			return new UnitRef(_getUnit(handle));
		}

		/// <summary>
		/// Searches by HeroIdx, a long that is separate from the table key.
		/// </summary>
		public HeroRef getHero(long hero_idx)
		{
			return new HeroRef(_getHero(hero_idx));
		}

		/// <summary>
		/// Linear scan; true from the first disappear call for the handle until cleanupDisappeared
		/// empties the queue.
		/// </summary>
		public bool IsAlreadyExistDisappearList(int handle)
		{
			int exclude_count = _reserved_disappear_list.Count;

			for(int i= 0; i< exclude_count; i++)
			{
				if (_reserved_disappear_list[i] == handle)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Goes through getAllMonsters, so monsters queued for disappear are left as they are.
		/// </summary>
		public void SetAllMonsterAIActive(bool active)
		{
			// 전체 몬스터들의 AI를 멈추거나 시작한다.
			var monsterRefs = this.getAllMonsters();
			for (int i = 0; i < monsterRefs.Count; i++)
			{
				var monsterRef = monsterRefs[i];
				if (Ref.check(monsterRef))
				{
					if (active)
					{
						monsterRef.get().resumeAI();
					}
					else
					{
						monsterRef.get().stopAI();
					}
				}
			}
		}

		Unit _getUnit(int handle)
		{
			if (_reserved_disappear_list.Exists((int x) => x == handle))
				return null;

			Unit rv = null;
			_unit_table.TryGetValue(handle, out rv);
			return rv;
		}

		/// <summary>
		/// Returns the first hero with the given HeroIdx in table order; if that hero's UnitIdx is
		/// queued for disappear it returns null at once rather than searching on.
		/// </summary>
		Hero _getHero(long hero_idx)
		{
			var enumerator = _unit_table.GetEnumerator();
			while (enumerator.MoveNext())
			{
				Unit unit = enumerator.Current.Value;
				if (unit is Hero)
				{
					Hero hero = unit as Hero;
					if (hero.HeroIdx == hero_idx)
					{
						if (_reserved_disappear_list.Exists((int x) => x == hero.UnitIdx))
							return null;

						return hero;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Passes false to the unit's disappear, unlike disappearAll, then removes the table entry
		/// and the stored UnitRef whose target has this handle. A handle not in the table does
		/// nothing.
		/// </summary>
		void _immediatelyDisappear(int handle)
		{
			Unit target = null;
			if (_unit_table.TryGetValue(handle, out target))
			{
				if (target != null)
				{
					target.disappear(false);
					target = null;
				}

				_unit_table.Remove(handle);

                var unitRef = _unitRefList.Find(v => Ref.check(v) && v.get().getHandle() == handle);
                _unitRefList.Remove(unitRef);
            }
		}

		void _reserveDisappear(int handle)
		{
			_reserved_disappear_list.Add(handle);
		}

		/// <summary>
		/// Removes the table entry and matching stored UnitRef without calling the unit's
		/// disappear.
		/// </summary>
		void _exclude(int handle)
		{
			_unit_table.Remove(handle);

            var unitRef = _unitRefList.Find(v => Ref.check(v) && v.get().getHandle() == handle);
            _unitRefList.Remove(unitRef);
        }

	    /// <summary>
	    /// Units queued for disappear are skipped.
	    /// </summary>
	    public void ApplyUnitShaderOption()
	    {
	        var enumerator = _unit_table.GetEnumerator();
	        while (enumerator.MoveNext())
	        {
	            if (_reserved_disappear_list.Exists((int x) => x == enumerator.Current.Key))
	                continue;

	            enumerator.Current.Value.ApplyUnitShaderOption();
	        }
	    }

	    /// <summary>
	    /// Keyed by the handle passed to appear; at most one unit per handle.
	    /// </summary>
	    Dictionary<int, Unit> _unit_table = new Dictionary<int, Unit>();
        /// <summary>
        /// Holds the refs created in appear, one per unit added there.
        /// </summary>
        List<UnitRef> _unitRefList = new List<UnitRef>();

		/// <summary>
		/// Handles waiting for cleanupDisappeared; duplicates are allowed.
		/// </summary>
		List<int> _reserved_disappear_list = new List<int>();
		List<int> _reserved_exclude_list = new List<int>();
	}



	/// <summary>
	/// Weak reference to a unit that also reports dead once the unit has disappeared, even while
	/// the object is still reachable.
	/// </summary>
	public class UnitRef : ReadOnlyWeakRef<Unit>
	{
		public UnitRef(Unit unit) : base(unit)
		{
		}


	    public UnitRef(System.WeakReference reference) : base(reference)
	    {
	    }


	    public override bool alive()
		{
            bool isAlive = base.alive();
            if (isAlive)
            {
                if (get().isDisappeared())
                {
                    // 죽어도 캐릭터가 남아있는 경우가 있다. ex)감정표현
                    return false;
                }
            }

            return isAlive;
		}

		public HeroRef asHero()
		{
			// When get() yields null or another unit kind, the shared Null instance comes back.
			// The typed ref reuses the same underlying weak reference, so both refs track the same
			// unit.
			if (get() is Hero == false)
			{
				return HeroRef.Null;
			}
			return new HeroRef(_reference);
		}

		public NpcRef asNpc()
		{
			if (get() is Npc == false)
			{
				return NpcRef.Null;
			}
			return new NpcRef(_reference);
		}

		public MonsterRef asMonster()
		{
			if (get() is Monster == false)
			{
				return MonsterRef.Null;
			}
			return new MonsterRef(_reference);
		}

        public TrapRef asTrap()
        {
            if (get() is Trap == false)
            {
                return TrapRef.Null;
            }
            return new TrapRef(_reference);
        }

        public bool Is<T>() where T : Unit
        {
            return get() is T;
        }


        /// <summary>
        /// Shared ref with no unit, returned by appear for a duplicate handle and by the as-casts
        /// on a mismatch; test with Ref.check rather than comparing to Null, since getUnit builds
        /// its own empty refs.
        /// </summary>
        public static readonly UnitRef Null = new UnitRef((Unit)(null));
	}

	/// <summary>
	/// Typed weak ref to a Hero with the same disappeared-means-dead rule as UnitRef; asUnit
	/// rewraps the same weak reference.
	/// </summary>
	public sealed class HeroRef : ReadOnlyWeakRef<Hero>
	{
		public HeroRef(Hero hero) : base(hero)
		{
		}


	    public HeroRef(System.WeakReference reference) : base(reference)
	    {
	    }


	    public override bool alive()
		{
            bool isAlive = base.alive();
            if (isAlive)
            {
                if (get().isDisappeared())
                {
                    // 죽어도 캐릭터가 남아있는 경우가 있다. ex)감정표현
                    return false;
                }
            }

            return isAlive;
		}

		public UnitRef asUnit()
		{
			return new UnitRef(_reference);
		}

		public static HeroRef Null = new HeroRef((Hero)(null));
	}

	/// <summary>
	/// Same pattern as HeroRef, for monsters.
	/// </summary>
	public sealed class MonsterRef : ReadOnlyWeakRef<Monster>
	{
		public MonsterRef(Monster monster) : base(monster)
		{
		}


	    public MonsterRef(System.WeakReference reference) : base(reference)
	    {
	    }


	    public override bool alive()
		{
            bool isAlive = base.alive();
            if (isAlive)
            {
                if (get().isDisappeared())
                {
                    // 죽어도 캐릭터가 남아있는 경우가 있다. ex)감정표현
                    return false;
                }
            }

            return isAlive;
		}

		public UnitRef asUnit()
		{
			return new UnitRef(_reference);
		}

		public static MonsterRef Null = new MonsterRef((Monster)(null));
	}

	public sealed class NpcRef : ReadOnlyWeakRef<Npc>
	{
		public NpcRef(Npc npc) : base(npc)
		{
		}


	    public NpcRef(System.WeakReference reference) : base(reference)
	    {
	    }


	    public override bool alive()
		{
            bool isAlive = base.alive();
            if (isAlive)
            {
                if (get().isDisappeared())
                {
                    // 죽어도 캐릭터가 남아있는 경우가 있다. ex)감정표현
                    return false;
                }
            }

            return isAlive;
		}

		public UnitRef asUnit()
		{
			return new UnitRef(_reference);
		}

		public static NpcRef Null = new NpcRef((Npc)(null));
	}

	public sealed class TrapRef : ReadOnlyWeakRef<Trap>
	{
		public TrapRef(Trap trap) : base(trap)
		{
		}


	    public TrapRef(System.WeakReference reference) : base(reference)
	    {
	    }


	    public override bool alive()
		{
            bool isAlive = base.alive();
            if (isAlive)
            {
                if (get().isDisappeared())
                {
                    // 죽어도 캐릭터가 남아있는 경우가 있다. ex)감정표현
                    return false;
                }
            }

            return isAlive;

		}

		public UnitRef asUnit()
		{
			return new UnitRef(_reference);
		}

		public static TrapRef Null = new TrapRef((Trap)(null));
	}


	/// <summary>
	/// A null ref and a dead ref both give false, so one call replaces a null check plus alive().
	/// </summary>
	public static class Ref
	{
		public static bool check(this UnitRef reference)
		{
			if (reference != null)
			{
				if (reference.alive())
				{
					return true;
				}
			}
			return false;
		}

		public static bool check(this HeroRef reference)
		{
			if (reference != null)
			{
				if (reference.alive())
				{
					return true;
				}
			}
			return false;
		}

		public static bool check(this MonsterRef reference)
		{
			if (reference != null)
			{
				if (reference.alive())
				{
					return true;
				}
			}
			return false;
		}

		public static bool check(this NpcRef reference)
		{
			if (reference != null)
			{
				if (reference.alive())
				{
					return true;
				}
			}
			return false;
		}

		public static bool check(this TrapRef reference)
		{
			if (reference != null)
			{
				if (reference.alive())
				{
					return true;
				}
			}
			return false;
		}

	}
}
