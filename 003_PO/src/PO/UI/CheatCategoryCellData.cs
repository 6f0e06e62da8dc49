/*
 * Holds one category row for a reusable scroll list: its name, list index and selection flag.
 */
using System;

namespace PO.UI
{			
	public class CheatCategoryCellData : IReuseCellData
	{
		public string category = string.Empty;

		private int index;
		public int Index
		{
			get { return this.index; }
			set { this.index = value; }
		}

		public bool Selected { get; set; }

		public Action autoCheatCommandAction;
	}
}
