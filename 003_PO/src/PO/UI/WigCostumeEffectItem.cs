/*
 * Shows one costume stat effect. Null data shows a value of 0.
 */
using UnityEngine;
using ZENMERO;

namespace PO
{
	namespace UI
	{
		internal class WigCostumeEffectItem : Widget
		{
			[SerializeField] private StatInfo _StatInfo = null;
			[SerializeField] private UITable _table;
			[SerializeField] private UISprite _imgIcon;

			public WigCostumeEffectItem() : base(UpdateType.None)
			{
			}

			public void SetData(CostumeEffectData costumeEffectData)
			{
				if (costumeEffectData == null)
				{
					_StatInfo.SetValue(0);
				}
				else
				{
					// Battle power entries also show the icon and re-lay the table. No path here
					// hides the icon again.
					if (costumeEffectData.statPParamID == (int)PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower)
					{
						_imgIcon.gameObject.SetActive(true);
						_table.Reposition();
					}
					_StatInfo.SetInfo((PParam3.PParamData_One._ID_StatInfo)costumeEffectData.statPParamID, costumeEffectData.statValue);
				}
            }
		}
	}
}
