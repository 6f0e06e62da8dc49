/*
 * Runs the networked deathmatch. Hero control is forced off every frame until the countdown has
 * started, the map is set to multi network mode, and the popup manager is marked to return to
 * deathmatch.
 */
using System;

namespace PO.GameMode
{
	public sealed class PVP_Multi : PVP
	{
		public PVP_Multi() : base(Type.PVP_Multi)
		{
		}

		public override void update(float elapsed_time)
		{
			if (!this._started)
			{
				Singleton<HeroController>.Instance.disable();
				return;
			}
		}

		public override void prepare()
		{
			base.prepare();
			SingletonMB<World>.Instance.CurrentMapInfo.NetworkMode = PO.Network.Mode.Multi;
		}

		public override void clear()
		{
			base.clear();
		}

		public override void mapLoadCompleted()
		{
			base.mapLoadCompleted();
			Singleton<BMPopupManager>.Instance.ReserveBMPopupInfo.IsReturnDeathMatch = true;
		}
	}
}
