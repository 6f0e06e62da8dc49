using System.Collections.Generic;
using Shared;

namespace PO.UI
{
	/// <summary>
	/// End screen of the guild capture battle: the capture result screen with the guild points
	/// shown in place of the reward item.
	/// </summary>
	public class RVRGuildOccupyResult : RVROccupyResult
	{
		public void SetData(string guid_matchid, List<OccupyResult> result, int playTimeSec)
		{
			SetData(guid_matchid, result, playTimeSec, true);
		}
	}
}
