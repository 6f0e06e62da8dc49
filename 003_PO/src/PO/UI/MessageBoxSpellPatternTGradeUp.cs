/*
 * Shows a grade-up confirmation that compares the current and next grade and one stat's current
 * and next value, all passed in as ready-made strings. The description comes from a fixed text
 * entry, and the first button is enabled once opening finishes.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	internal class MessageBoxSpellPatternTGradeUp : MessageBox
	{
		[SerializeField]
		private UILabel _gradeLabel;

		[SerializeField]
		private UILabel _gradeNumber;

		[SerializeField]
		private UILabel _nextGradeNumber;

		[SerializeField]
		private UILabel _statName;

		[SerializeField]
		private UILabel _statLabel;

		[SerializeField]
		private UILabel _nextStatLabel;

		public void Init(string prevLevel, string nextLevel, string statName, string prevStat, string nextStat)
		{
			base.setDesc(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.WINDOW_SPELLPATTERN_ALLGRADEUP));
			this._gradeNumber.text = prevLevel;
			this._nextGradeNumber.text = nextLevel;
			this._statName.text = statName;
			this._statLabel.text = prevStat;
			this._nextStatLabel.text = nextStat;
			base.SetCallbackOpenFinished(new Action(delegate ()
			{
				base.setButtonEnabledWithColor(PO.UI.MessageBox.ButtonType._1, true);
			}));
		}
	}
}
