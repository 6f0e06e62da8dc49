/*
 * Plain data for one reusable list cell: the index and selection state IReuseCellData needs, plus
 * fields for an entry's table index, timer, level and target hero.
 */
using UnityEngine;
using Shared;
using PO.Logic;

namespace PO.UI
{
	public class RestoreBeyondExpCellData : IReuseCellData
	{
		private int index;
		public int Index { get { return index; } set { index = value; } }
		public bool Selected { get; set; }

		public long			TableIndex;
		public int			RemainTime;
		public int			BeyondLevel;
		public long			TargetHeroIDX;
		public string		TargetHeroName;
		public int			TargetHeroPParamID;
		public int			MonsterPParamID;
	}
}
