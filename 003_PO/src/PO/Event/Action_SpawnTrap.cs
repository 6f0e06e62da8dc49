/*
 * Spawns one trap, once, at a named area's position and direction, using the trap registration
 * found by tag.
 */
using UnityEngine;

namespace PO.Event
{
	public sealed class Action_SpawnTrap : Action
	{
		private string _areaName = string.Empty;
		private string _trap_tag = string.Empty;
		private TrapRegisterInfo _trapInfo = null;

		protected override void _SetupParameter()
		{
			Helper.ConvertToAreaName(_GetParameter(ParamIdx._1), ref _areaName);
			Helper.ConvertTo<string>(_GetParameter(ParamIdx._2), ref _trap_tag);
		}

		public override void PostCreated()
		{
			_SetExecuteOnce();

			// The Register entry is looked up once here, so the trap list must be filled before
			// PostCreated runs; an unknown tag leaves _trapInfo null.
			_trapInfo = Singleton<Register>.Instance.getTrapList().Find(v => v.Tag == _trap_tag);
		}

		protected override void _Execute(Message message)
		{
			var spawnArea = Singleton<AreaManager>.Instance.getArea(_areaName);
			// An unknown area name spawns nothing.
			if (spawnArea == null)
			{
				return;
			}

			Singleton<TrapManager>.Instance.Spawn(_trapInfo, spawnArea.getPosition(), spawnArea.getDirection());
		}
	}
}
