/*
 * Caches one UnitStat prototype per unit param ID in a static map shared by all callers, until
 * clear empties it.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO
{
	public static class UnitStatContainer
	{
		private static Dictionary<int, UnitStat> _prototypes = new Dictionary<int, UnitStat>();
		
		public static UnitStat get(int unit_pparam_id)
		{
			UnitStat stat;
			if(_prototypes.TryGetValue(unit_pparam_id, out stat))
				return stat;

			return null;
		}

		public static void add(int unit_pparam_id, UnitStat stat)
		{
			// The first stat added for an ID is kept, and later adds for that ID are ignored.
			if(_prototypes.ContainsKey(unit_pparam_id) == false)
				_prototypes.Add(unit_pparam_id, stat);
		}

		public static void clear()
		{
			_prototypes.Clear();
		}
	}
	
}
