/*
 * Sets up one map button in the alliance map list. On wake it reads the map's table row to fill
 * the name and a recommended-level label colored against the hero's level. On click it either
 * refuses with a message box or asks Logic.Map to change to that map. setCurrent is called from
 * outside to mark which button matches the current map.
 */
using UnityEngine;
using PO;

namespace PO.UI
{
	public class AllianceMapButton : MonoBehaviour
	{
		[SerializeField]
		private PParam3.PParamData_One._ID_Map mapID;

		[SerializeField]
		private UILabel nameLabel;

		[SerializeField]
		private UILabel openLevel;

		[SerializeField]
		GameObject objSelect;

		public PParam3.PParamData_One._ID_Map MapID { get { return this.mapID; } }

		void Awake()
		{
			PParam3.PParamData_One.Data_Map data = PParam.Instance.GetData_Map((int)this.mapID);
			var mapName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, (int)data.ID);
			this.nameLabel.text = mapName;
			ButtonHandler.Click(base.gameObject, delegate (ButtonHandler e)
			{
				this._onClickMapBtn();
			});
			int curLevel = Singleton<Account>.Instance.CurrentHeroData.Level;
			int recLv_min = data.RecommendLevelRange_Min;
			int recLv_max = data.RecommendLevelRange_Max;

			// Example with a range of 10 to 20: level 5 gives red, 25 gives gray, and 10 through
			// 20 give green.
			if (curLevel < recLv_min)
			{
				openLevel.color = Color.red;
			}
			else if (curLevel > recLv_max)
			{
				openLevel.color = Color.gray;
			}
			else
			{
				openLevel.color = Color.green;
			}
			string textOpenLevel = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_MAP_RECCOMMEND_LEVEL);
			openLevel.text = string.Format(textOpenLevel, recLv_min, recLv_max);
			openLevel.enabled = true;
			openLevel.gameObject.SetActive(true);

			if (objSelect != null)
				objSelect.SetActive(false);
		}

		public void setCurrent(PParam3.PParamData_One._ID_Map map_id)
		{
			// The matching button gets the highlight color and its selection object, and every
			// other button is reset, so calling this on each button moves the mark to the matching
			// one.
			if (mapID == map_id)
			{
				nameLabel.color = Utility.hexToColor("0CFCFF");

				if (objSelect != null)
					objSelect.SetActive(true);
			}
			else
			{
				nameLabel.color = Utility.hexToColor("FFFFFF");

				if (objSelect != null)
					objSelect.SetActive(false);
			}
		}

		void _onClickMapBtn()
		{
			PParam3.PParamData_One.Data_Map data = PParam.Instance.GetData_Map((int)this.mapID);
			// An AllianceType of 0 lets any alliance enter; any other value must equal the
			// player's current alliance, otherwise a message box is shown and the map is not
			// changed.
			if (data.AllianceType != 0 && data.AllianceType != (int)Singleton<Account>.Instance.CurrentAlliance)
			{
				SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_WAREHOUSE_MB_TITLE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_CANT_OTHER_ALLIANCE_MAP), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), null);
				return;
			}
			Logic.Map.ChangeMapAreaInfo(this.mapID);
		}
	}
}
