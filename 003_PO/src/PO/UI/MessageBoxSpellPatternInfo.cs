using System;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// Detail dialog for one spell pattern stone: title, grade, icons, slot FX and up to three
	/// stats.
	/// </summary>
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
			// With no data row only the slot icon is shown; labels keep whatever they held before.
			if (data_SpellPattern != null)
			{
				string @string = StringTable.GetString(70, 0, data_SpellPattern.ID);
				// Colour table is indexed by grade / 2, so grades 4 and 5 share entry 2; the table
				// must cover the highest grade divided by two.
				Color color = Utility.hexToColor(Config.TxtGradeColors[data_SpellPattern.Grade / 2]);
				base.setTitle(@string);
				base.setTitleColor(color);
				this._gradeLabel.color = color;
				this._gradeNumber.color = color;
				this._gradeNumber.text = string.Format("{0}", data_SpellPattern.Grade);
				Texture icon = SingletonMB<ResourceManager>.Instance.GetIcon("Pattern/" + data_SpellPattern.Icon);
				bool flag = icon != null;
				if (flag)
				{
					this._slotIcon.mainTexture = icon;
				}
				// Grade icon name is zero padded to two digits, e.g. grade 7 loads
				// "Pattern/grade_pattern_07".
				Texture icon2 = SingletonMB<ResourceManager>.Instance.GetIcon("Pattern/grade_pattern_" + data_SpellPattern.Grade.ToString("00"));
				bool flag2 = icon2 != null;
				if (flag2)
				{
					this._gradeIcon.mainTexture = icon2;
				}
				bool flag3 = !string.IsNullOrEmpty(data_SpellPattern.FX);
				if (flag3)
				{
					string text = "FX/Prefabs/FXUI/" + data_SpellPattern.FX + "_Slot";
					// The spawned FX is kept so ClaerFX can destroy it; calling Init again without
					// ClaerFX leaves the earlier FX in place.
					this._gradeFXGO = FXUIHelper.GetFxUI(text, this._slotIcon.transform, this._slotIcon, 0, 0);
					bool flag4 = this._gradeFXGO != null;
					if (flag4)
					{
						this._gradeFXGO.SetActive(true);
					}
				}
				string empty = string.Empty;
				string empty2 = string.Empty;
				string text2 = "";
				string text3 = "";
				// Stats with value 0 are skipped. Later stats are joined with a blank line, so if
				// stat 1 is zero the text starts with "\n\n".
				bool flag5 = data_SpellPattern.StatValue_01 != 0;
				if (flag5)
				{
					Utility.GetStatNameAndValueToString((PParam3.PParamData_One._ID_StatInfo)data_SpellPattern.StatID_01, data_SpellPattern.StatValue_01, out empty, out empty2);
					text2 = empty;
					text3 = empty2;
				}
				bool flag6 = data_SpellPattern.StatValue_02 != 0;
				if (flag6)
				{
					Utility.GetStatNameAndValueToString((PParam3.PParamData_One._ID_StatInfo)data_SpellPattern.StatID_02, data_SpellPattern.StatValue_02, out empty, out empty2);
					text2 = text2 + "\n\n" + empty;
					text3 = text3 + "\n\n" + empty2;
				}
				bool flag7 = data_SpellPattern.StatValue_03 != 0;
				if (flag7)
				{
					Utility.GetStatNameAndValueToString((PParam3.PParamData_One._ID_StatInfo)data_SpellPattern.StatID_03, data_SpellPattern.StatValue_03, out empty, out empty2);
					text2 = text2 + "\n\n" + empty;
					text3 = text3 + "\n\n" + empty2;
				}
				this._statName.text = text2;
				this._statLabel.text = text3;
				this._slotPin.gameObject.SetActive(patternData.IsLock);
			}
			this._slotIcon.gameObject.SetActive(true);
			base.SetCallbackOpenFinished(new Action(delegate ()
			{
			}));
		}

		/// <summary>
		/// Destroys the slot FX made in Init; does nothing when none exists.
		/// </summary>
		public void ClaerFX()
		{
			bool flag = this._gradeFXGO != null;
			if (flag)
			{
				UnityEngine.Object.DestroyImmediate(this._gradeFXGO);
				this._gradeFXGO = null;
			}
		}
	}
}
