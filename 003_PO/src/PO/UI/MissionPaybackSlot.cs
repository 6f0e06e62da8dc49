/*
 * Displays one premium-shop mission row. UpdateData(mission) stores the table row, and the
 * parameterless UpdateData fills title, description and icon from it. It then reads the account's
 * mission state and shows the dim and complete overlays only once the reward has been received.
 * Awake sets the complete overlay's localized texture once.
 */
using PParam3;
using Shared;
using System;
using UnityEngine;

namespace PO.UI
{
	public class MissionPaybackSlot : MonoBehaviour
	{
		[SerializeField]
		private UILabel _title;

		[SerializeField]
		private UILabel _desc;

		[SerializeField]
		private UITexture _icon;

		[SerializeField]
		private GameObject _dim;

		[SerializeField]
		private GameObject _complete;

		private PParamData_One.Data_PrimiumShopMissionList _currentMissionData;

		private void Awake()
		{
			if (this._complete != null)
			{
				UITexture component = this._complete.GetComponent<UITexture>();
				if (component != null)
				{
					// Both the overlay and its UITexture are null-checked before the localized
					// texture is assigned.
					string resourceLocalizationString = Utility.GetResourceLocalizationString(757499);
					component.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(resourceLocalizationString);
				}
			}
		}

		public void UpdateData(PParamData_One.Data_PrimiumShopMissionList missionData)
		{
			this._currentMissionData = missionData;
			this.UpdateData();
		}

		/// <summary>
		/// Requires an earlier UpdateData(mission) call, since _currentMissionData is used without
		/// a null check.
		/// </summary>
		public void UpdateData()
		{
			// With the same table and mission Index, argument 0 supplies the title text and 1 the
			// description.
			this._title.text = StringTable.GetString((int)PParam._Table_ID.PrimiumShopMissionList, 0, this._currentMissionData.Index);
			this._desc.text = StringTable.GetString((int)PParam._Table_ID.PrimiumShopMissionList, 1, this._currentMissionData.Index);
			this._icon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(this._currentMissionData.GoodsImage);
			ShopMissionData shopMissionsData = Singleton<Account>.Instance.ShopDataContainer.GetShopMissionsData(this._currentMissionData.Index);
			// With no server data for this mission, the mission title is logged and both overlays
			// are hidden.
			if (shopMissionsData == null)
			{
				string str = StringTable.GetString((int)PParam._Table_ID.PrimiumShopMissionList, 0, this._currentMissionData.Index);
				Debug.LogFormat("상점로그 - UI 업데이트시 서버에 데이터가 존재하지 샵미션 : {0}", new object[]
				{
					str
				});
				this._dim.SetActive(false);
				this._complete.SetActive(false);
				return;
			}
			this._dim.SetActive(shopMissionsData.State == AchievementState.Received);
			this._complete.SetActive(shopMissionsData.State == AchievementState.Received);
		}
	}
}
