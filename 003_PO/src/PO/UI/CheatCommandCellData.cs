/*
 * Holds one cheat command row for a reusable scroll list: several descriptive text fields, an
 * example and a default command string, its list index and its selection flag.
 */
using System;

namespace PO.UI
{			
	public class CheatCommandCellData : IReuseCellData
	{
		public string description = string.Empty;
		public string classification = string.Empty;
        public string cheatCommandExample = string.Empty;
        public string defaultcheatCommand = string.Empty;
		public string explanation = string.Empty;
		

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
