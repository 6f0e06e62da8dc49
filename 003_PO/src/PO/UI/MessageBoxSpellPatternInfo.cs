/*
 * Shows a spell pattern stone's details in a message box: a title and grade coloured by grade,
 * slot and grade icons, an optional slot effect, up to three stats and a lock pin. Init looks the
 * stone up by its PParamID, and if no data row exists it only activates the slot icon. The effect
 * object that Init creates is kept in _gradeFXGO so that ClaerFX can destroy it later.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	internal class MessageBoxSpellPatternInfo : MessageBox
	{
		private const string GradeIconPath = "Pattern/grade_pattern_";

		[SerializeField]
		private UITexture _slotIcon;

		[SerializeField]
		private UITexture _gradeIcon;

		[SerializeField]
		private UISprite _slotPin;

		[SerializeField]
		private UILabel _gradeLabel;

		[SerializeField]
		private UILabel _gradeNumber;

		[SerializeField]
		private UILabel _statName;

		[SerializeField]
		private UILabel _statLabel;

		private Shared.SpellPatternStone _patternData;

		private GameObject _gradeFXGO;

		public void Init(Shared.SpellPatternStone patternData)
		{
			PParam3.PParamData_One.Data_SpellPattern data_SpellPattern = PParam.Instance.GetData_SpellPattern(patternData.PParamID);
			if (data_SpellPattern != null)
			{
				string title = StringTable.GetString((int)PParam._Table_ID.SpellPattern, 0, data_SpellPattern.ID);
				// Two grades share one color entry: grade 5 and grade 4 both read index 2.
				Color color = Utility.hexToColor(Config.TxtGradeColors[data_SpellPattern.Grade / 2]);
				base.setTitle(title);
				base.setTitleColor(color);
				this._gradeLabel.color = color;
				this._gradeNumber.color = color;
				this._gradeNumber.text = string.Format("{0}", data_SpellPattern.Grade);
				Texture icon = SingletonMB<ResourceManager>.Instance.GetIcon("Pattern/" + data_SpellPattern.Icon);
				if (icon != null)
				{
					this._slotIcon.mainTexture = icon;
				}
				// The grade is zero-padded to two digits, so grade 5 loads
				// Pattern/grade_pattern_05.
				Texture gradeIcon = SingletonMB<ResourceManager>.Instance.GetIcon("Pattern/grade_pattern_" + data_SpellPattern.Grade.ToString("00"));
				if (gradeIcon != null)
				{
					this._gradeIcon.mainTexture = gradeIcon;
				}
				// The effect is built only when the row names one; its prefab path appends _Slot
				// to that name under FX/Prefabs/FXUI/.
				if (!string.IsNullOrEmpty(data_SpellPattern.FX))
				{
					string fxPath = "FX/Prefabs/FXUI/" + data_SpellPattern.FX + "_Slot";
					this._gradeFXGO = FXUIHelper.GetFxUI(fxPath, this._slotIcon.transform, this._slotIcon, 0, 0);
					if (this._gradeFXGO != null)
					{
						this._gradeFXGO.SetActive(true);
					}
				}
				string statName = string.Empty;
				string statValue = string.Empty;
				string statNames = "";
				string statValues = "";
				// Each stat is shown only when its value is nonzero, and later stats are joined
				// with a blank line; if only the second stat is set, the text begins with that
				// separator.
				if (data_SpellPattern.StatValue_01 != 0)
				{
					Utility.GetStatNameAndValueToString((PParam3.PParamData_One._ID_StatInfo)data_SpellPattern.StatID_01, data_SpellPattern.StatValue_01, out statName, out statValue);
					statNames = statName;
					statValues = statValue;
				}
				if (data_SpellPattern.StatValue_02 != 0)
				{
					Utility.GetStatNameAndValueToString((PParam3.PParamData_One._ID_StatInfo)data_SpellPattern.StatID_02, data_SpellPattern.StatValue_02, out statName, out statValue);
					statNames = statNames + "\n\n" + statName;
					statValues = statValues + "\n\n" + statValue;
				}
				if (data_SpellPattern.StatValue_03 != 0)
				{
					Utility.GetStatNameAndValueToString((PParam3.PParamData_One._ID_StatInfo)data_SpellPattern.StatID_03, data_SpellPattern.StatValue_03, out statName, out statValue);
					statNames = statNames + "\n\n" + statName;
					statValues = statValues + "\n\n" + statValue;
				}
				this._statName.text = statNames;
				this._statLabel.text = statValues;
				this._slotPin.gameObject.SetActive(patternData.IsLock);
			}
			this._slotIcon.gameObject.SetActive(true);
			base.SetCallbackOpenFinished(new Action(delegate ()
			{
			}));
		}

		/// <summary>
		/// Destroys the effect Init attached to the slot icon, if any, and clears the reference so
		/// that a second call does nothing.
		/// </summary>
		public void ClaerFX()
		{
			if (this._gradeFXGO != null)
			{
				UnityEngine.Object.DestroyImmediate(this._gradeFXGO);
				this._gradeFXGO = null;
			}
		}
	}
}
