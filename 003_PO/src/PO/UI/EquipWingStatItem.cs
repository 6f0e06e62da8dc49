/*
 * Shows one wing stat row: its name and value, plus an icon comparing it with the same stat on the
 * currently equipped wing effect, or a lock icon and gray text when the stat is not open. SetStat
 * fills the row and stores the click callback. The whole row is a button that is enabled only
 * while the stat is locked, and a click reports the stat's open grade and the icon's world
 * position.
 */
using UnityEngine;

namespace PO.UI
{
	public class EquipWingStatItem : MonoBehaviour
	{
		[SerializeField]
		private UILabel _stat_name;

		[SerializeField]
		private UILabel _stat_value;

		[SerializeField]
		private UISprite _stat_compare;

		private int _openGrade;
		private ButtonHandler _statLockBtn;
		private System.Action<int, Vector3> _onClickEquipStatItem;

		private void Awake()
		{
			_statLockBtn = ButtonHandler.Click(gameObject, _onClick);
		}

		private void _onClick(ButtonHandler btnHandler)
		{
			if (_onClickEquipStatItem != null)
			{
				_onClickEquipStatItem(_openGrade, _stat_compare.transform.position);
			}
		}

		public void SetStat(WingStatInfo_Equip wingStatInfo, System.Action<int, Vector3> onClickEquipStatItem)
		{
			string icon_name = string.Empty;
			// Looks up the equipped wing's stat of the same type. For example, if the equipped
			// value is 100, this row's 120 gives "icon_up" and 80 gives "icon_down"; a stat the
			// equipped wing lacks counts as a rise.
			WingStatInfo preInfo = Singleton<Account>.Instance.WingContainer.GetEquipWingEffect().Find(x => x.StatType == wingStatInfo.StatType);
			if (preInfo != null)
			{
				if( wingStatInfo.Value > preInfo.Value )
				{
					icon_name = "icon_up";
				}
				else if( wingStatInfo.Value < preInfo.Value )
				{
					icon_name = "icon_down";
				}
				else
				{
					icon_name = "icon_equal";
				}
			}
			else
			{
				icon_name = "icon_up";
			}

			// A locked stat replaces whichever comparison icon was chosen above.
			if (!wingStatInfo.IsOpen)
			{
				icon_name = "icon_lock_3";
			}

			_openGrade = wingStatInfo.OpenGrade;
			_setStat(wingStatInfo.StatType, wingStatInfo.Value, icon_name, wingStatInfo.IsOpen);

			_statLockBtn.IsEnabled = !wingStatInfo.IsOpen;

			_onClickEquipStatItem = onClickEquipStatItem;
		}

		private void _setStat(PParam3.PParamData_One._ID_StatInfo statType, int value, string iconName, bool IsOpen)
		{
			string stat_name = string.Empty;
			string stat_value = string.Empty;
			Utility.GetStatNameAndValueToString(statType, value, out stat_name, out stat_value);
			_stat_name.text = stat_name;
			_stat_value.text = stat_value;

            Color color = Color.white;
            if (!IsOpen)
            {
				color = Utility.hexToColor("787878");
            }
            _stat_name.color = color;
			_stat_value.color = color;

			_stat_compare.spriteName = iconName;
			_stat_compare.MakePixelPerfect();
		}
	}
}
