/*
 * Binds one server entry of a reusable scroll list to its widgets. UpdateData copies the cell
 * data, then sets the selection and recommendation markers, the account-creation-limit marker and
 * the button's enabled state. It then shows one load or maintenance icon, the per-alliance hero
 * counts and a display name. UpdateData must run before a touch, because _OnTouch reads
 * _currentCellData and _isSaturation from the last bind. A touch on a saturated server only shows
 * a notice; otherwise the owning list decides whether the selection is accepted.
 */
using UnityEngine;
using System;

using PO.UI;

using FLOAT	= System.Single;
using PLAYER_LV	= System.Int32;
using BOOL	= System.Boolean;
using PLAYER_LV_EXP	= System.UInt64;
using ITEM_UNIQUE_KEY = System.UInt64;
using SLOT_ORDER	= System.Int32;
using ABIL	= System.Single;
using ACTOR_HP		= System.Int64;
using ACTOR_SP	= System.Int32;
using PLAYER_NAME	= System.String;
using BYTE	= System.Byte;
using POINT	= System.Int32;
using STRING_KEY	= System.UInt64;

using STRING_ID	= System.UInt32;
using PARAM_ID = System.Int32;
using ASSET_ID = System.Int32;

namespace PO.UI
{
	public class ServerItemInfo : UIReuseScrollViewCell
	{

		[SerializeField]
		private UILabel _serverName = null;

		[SerializeField]
		private GameObject _selectObject = null;

		[SerializeField]
		private GameObject _recommendObject = null;

		[SerializeField]
		private GameObject _congestionStateObject = null;

		[SerializeField]
		private GameObject _seamlesslyStateObject = null;

		[SerializeField]
		private GameObject _normalStateObject = null;

		[SerializeField]
		private GameObject _saturationStateObject = null;

		[SerializeField]
		private GameObject _maintenanceStateObject = null;

		[SerializeField]
		private GameObject _arkandImg = null;

		[SerializeField]
		private UILabel _hasHeroCount1 = null;

		[SerializeField]
		private GameObject _belzabubImg = null;

		[SerializeField]
		private UILabel _hasHeroCount2 = null;

		[SerializeField]
		private GameObject _limitedGenerateObject = null;


		public override int Index { get { return _currentCellData.Index; } }

		private WigServerList.ServerInfoCellData _currentCellData;

		/// <summary>
		/// Set only when the load rate lands in the saturated band; _OnTouch then shows a notice
		/// instead of selecting.
		/// </summary>
		private bool _isSaturation;

		void Awake()
		{
			// The whole cell acts as the button, and _SetButtonActive toggles this same handler.
			ButtonHandler btnHandler = ButtonHandler.Click(this.gameObject,this._OnTouch);
			btnHandler.UseOffset = false;
		}

		public override void UpdateData(IReuseCellData CellData)
		{
			// Cells are reused while scrolling, so every field below is rewritten from the new
			// data each time.
			_currentCellData = (WigServerList.ServerInfoCellData)CellData;

			_selectObject.SetActive(_currentCellData.isSelected);

			_recommendObject.SetActive(_currentCellData.serverGroupData.IsRecommand);

			// Cleared first so a recycled cell doesn't keep the saturated flag from a previous
			// server.
			_isSaturation = false;



			// This is the share of capacity in use: 300 of 1000 users gives 0.3. A MaxUser of 0
			// gives Infinity or NaN, and both fail every band check below, so they show as
			// saturated.
			float rate = (float)_currentCellData.serverGroupData.CurUser / (float)_currentCellData.serverGroupData.MaxUser;
			bool isBlocked = false;
			// With account creation limited, the entry stays usable only if the player already has
			// heroes of either alliance here.
			if (_currentCellData.serverGroupData.IsAccountCreateLimit == true)
			{
				_limitedGenerateObject.SetActive(true);

				// 블자, 아칸 둘다 없는 경우
				if (_currentCellData.myHeroserverInfoData.HeroCount == 0 && _currentCellData.myHeroserverInfoData.HeroCount_2 == 0)
				{
					// The maintenance and normal branches below keep this disabled through isBlocked.
					isBlocked = true;
					_SetButtonActive(false);
				}
			}
			else 
			{
				_limitedGenerateObject.SetActive(false);
				_SetButtonActive(true);
			}

			if (_currentCellData.serverGroupData.Maintenance == true)
			{
				_maintenanceStateObject.SetActive(true);
				_seamlesslyStateObject.SetActive(false);
				_normalStateObject.SetActive(false);
				_congestionStateObject.SetActive(false);
				_saturationStateObject.SetActive(false);

				// Maintenance doesn't disable the button by itself; only the account-limit block
				// does.
				_SetButtonActive(!isBlocked);
			}
			else
			{
				_maintenanceStateObject.SetActive(false);

				// Both branches end with this call, so the final enabled state always equals
				// !isBlocked, whatever the limit block set earlier.
				_SetButtonActive(!isBlocked);

				// The bands are tested from lowest to highest, so each Config maximum acts as an
				// upper bound. For example, if the seamless max is 0.5 and the normal max is 0.8,
				// a rate of 0.6 shows the normal icon.
				if (rate <= Config.ServerSeamlesslyStateMaxRate)
				{
					_seamlesslyStateObject.SetActive(true);
					_normalStateObject.SetActive(false);
					_congestionStateObject.SetActive(false);
					_saturationStateObject.SetActive(false);
				}
				else if (rate <= Config.ServerNormalStateMaxRate)
				{
					_seamlesslyStateObject.SetActive(false);
					_normalStateObject.SetActive(true);
					_congestionStateObject.SetActive(false);
					_saturationStateObject.SetActive(false);
				}
				else if (rate <= Config.ServerCongestionStateMaxRate)
				{
					_seamlesslyStateObject.SetActive(false);
					_normalStateObject.SetActive(false);
					_congestionStateObject.SetActive(true);
					_saturationStateObject.SetActive(false);
				}
				else
				{
					_seamlesslyStateObject.SetActive(false);
					_normalStateObject.SetActive(false);
					_congestionStateObject.SetActive(false);
					_saturationStateObject.SetActive(true);

					_isSaturation = true;
				}
			}

			// Runs after the state icons are set and is independent of them.
			_SetHeroCount();

			// 서버명 셋팅
			string hiveServerID = Singleton<Account>.Instance.CurrentRegionData.HiveServerID;
			string serverName = _currentCellData.serverGroupData.ServerName;
			// The name from the group data wins. An empty one is looked up in the parameter table
			// by matching ServerID to the group ID.
			if (string.IsNullOrEmpty(serverName) == true)
			{
				var ServerListInfo = PParam.Instance.GetAllData_ServerListInfo().Values.Find(x => x.ServerID == _currentCellData.serverGroupData.ID);
				if(ServerListInfo == null)
				{
					// If no table row matches, the name is built as the hive server ID, a dash and
					// the group ID, for example "R-7" for group 7.
					Logger.error(string.Format("서버명 세팅하려고 하는데 조건에 맞는 ServerListInfo를 찾지 못함. ServerGroupID:{0}", _currentCellData.serverGroupData.ID));

					// 조건에 맞는 ServerListInfo를 찾지 못했다면 기존 필드 기준으로 셋팅한다.
					serverName = string.Format("{0}-{1}", hiveServerID, _currentCellData.serverGroupData.ID);
				}
				else
				{
					serverName = ServerListInfo.Name;
				}
			}
			_serverName.text = serverName;
		}
        #region Private Methods

        private void _OnTouch(ButtonHandler buttonHandler)
		{
			// A saturated server can't be chosen; the popup is shown and the selection state is
			// left untouched.
			if (_isSaturation == true)
			{
				string notice = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
				string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SERVER_SATURATION_MESSAGE);
				SingletonMB<MessageBoxManager>.Instance.Show(notice, message, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				return;
			}

			// The parent list may refuse the index; only an accepted selection lights this cell's
			// marker.
			if (_currentCellData.parent.SelectedServer(_currentCellData.Index) == false)
				return;

			_currentCellData.isSelected = true;
			_selectObject.SetActive(_currentCellData.isSelected);
		}

		private void _SetHeroCount()
		{
			int allianceType_1 = _currentCellData.myHeroserverInfoData.AllianceType;
			int hasHeroCount_1 = _currentCellData.myHeroserverInfoData.HeroCount;

			AllianceType allianceType_2 = (AllianceType)_currentCellData.myHeroserverInfoData.AllianceType_2;
			int hasHeroCount_2 = _currentCellData.myHeroserverInfoData.HeroCount_2;

			// A row is shown when either alliance slot names it, with type value 1 or Arkand for
			// the first row and 2 or Belzabue for the second.
			bool bar1 = allianceType_1 == 1 || allianceType_2 == AllianceType.Arkand;
			bool bar2 = allianceType_1 == 2 || allianceType_2 == AllianceType.Belzabue;

			// The first slot takes priority. With AllianceType 2 and count 3, and AllianceType_2
			// Arkand with count 5, the Arkand row shows 5 and the other row shows 3.
			int arkandHasCount = 0;
			if (allianceType_1 == 1)
				arkandHasCount = hasHeroCount_1;
			else if (allianceType_2 == AllianceType.Arkand)
				arkandHasCount = hasHeroCount_2;
			else
				arkandHasCount = 0;

			int belzabbubHasCount = 0;
			if (allianceType_1 == 2)
				belzabbubHasCount = hasHeroCount_1;
			else if (allianceType_2 == AllianceType.Belzabue)
				belzabbubHasCount = hasHeroCount_2;
			else
				belzabbubHasCount = 0;

			// The image's parent object is toggled, which hides the icon and its row together.
			_arkandImg.transform.parent.gameObject.SetActive(bar1);
			_hasHeroCount1.text = arkandHasCount.ToString();

			_belzabubImg.transform.parent.gameObject.SetActive(bar2);
			_hasHeroCount2.text = belzabbubHasCount.ToString();

			// The grid is repositioned so the visible rows close up after one is hidden.
			var uiGrid = _arkandImg.transform.parent.parent.GetComponent<UIGrid>();
			if (uiGrid != null)
				uiGrid.Reposition();
		}

		private void _SetButtonActive(bool enable)
		{
			// Goes through the handler's IsEnabledWithColor, so the enabled state also changes how
			// the button looks.
			transform.GetComponent<ButtonHandler>().IsEnabledWithColor = enable;
		}
		#endregion
	}
}
