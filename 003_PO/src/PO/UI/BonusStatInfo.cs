/*
 * Fills one bonus-stat row: an optional achievement label plus paired name and value labels, with
 * all text fetched from Utility for a given type and bonus index. SetInfo writes the text and
 * records how many pairs exist and which index is shown. SetApplyColor then tints every label
 * green-ish or white, using the pair count that SetInfo stored.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class BonusStatInfo : MonoBehaviour
	{
		[SerializeField]
		private UILabel			achievementLabel;
		[SerializeField]
		List<UILabel>			_nameLabel_List;
		[SerializeField]
		List<UILabel>			_valueLabel_List;

		[HideInInspector]
		public int				pparamIdx;
		
		private int				_labelCount = 0;

		public void SetInfo(int type, int bonusPparamIdx)
		{
			// The pair count comes from the name list alone, so the value list needs at least as
			// many entries or the loop below indexes past its end.
			_labelCount = _nameLabel_List.Count;

			if (achievementLabel != null)
			{
				string achievementStr;
				Utility.GetBonusStatAchivementNameAndValueToString(type, bonusPparamIdx, out achievementStr);
				achievementLabel.text = achievementStr;
			}

			string _nameStr;
			string _valueStr;
			for (int i = 0; i < _labelCount; ++i)
			{
				// The stat slot passed is 1-based: the first pair (i = 0) asks for slot 1, the
				// second for slot 2.
				Utility.GetBonusStatNameAndValueToString(type, bonusPparamIdx, i + 1, out _nameStr, out _valueStr);
				_nameLabel_List[i].text = _nameStr;
				_valueLabel_List[i].text = _valueStr;
			}
			pparamIdx = bonusPparamIdx;
		}

		/// <summary>
		/// As in SetInfo, achievementLabel is only used when it is assigned.
		/// </summary>
		public void SetApplyColor(bool isAppliedStatBonus)
		{
			if (isAppliedStatBonus == true)
			{
				if (achievementLabel != null)
					achievementLabel.color = Utility.hexToColor("41B98F");
				// _labelCount stays 0 until SetInfo has run, so calling this earlier recolors only
				// the achievement label.
				for (int i = 0; i < _labelCount; ++i)
				{
					_nameLabel_List[i].color = Utility.hexToColor("41B98F");
					_valueLabel_List[i].color = Utility.hexToColor("41B98F");
				}
			}
			else
			{
				if (achievementLabel != null)
					achievementLabel.color = Color.white;
				for (int i = 0; i < _labelCount; ++i)
				{
					_nameLabel_List[i].color = Color.white;
					_valueLabel_List[i].color = Color.white;
				}
			}
		}
	}
}
