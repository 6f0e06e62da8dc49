using System;
using UnityEngine;
using PO.Logic;
using PParam3;

namespace PO.UI
{
	/// <summary>
	/// Displays one recommended hero the viewer can invite, as a reusable list row. UpdateData
	/// finds the hero by index in the recommendation list, falling back to the search result list.
	/// It then fills in the portrait, name, zone and power, and enables Invite only if no invite or
	/// join request is already pending. Tapping Invite greys the button out right away, then calls
	/// the invite callback with RefHeroIdx. The hero menu button calls the self callback with
	/// RefHeroIdx.
	/// </summary>
	public class ListLine_PartyRecommandHero : UIReuseScrollViewCell
	{
		[SerializeField]
		private GameObject _objButtonInvite;

		[SerializeField]
		private UITexture _texHeroFace;

		[SerializeField]
		private UILabel _labelHeroLevel;

		[SerializeField]
		private UILabel _labelHeroName;

		[SerializeField]
		private UILabel _labelZoneName;

		[SerializeField]
		private UILabel _labelPower;

		[SerializeField]
		private GameObject _objButton_HeroMenu;

		private Action<long> _touchSelfCallback;

		private Action<long> _touchInviteCallback;

		/// <summary>
		/// Set from the displayed entry in UpdateData and read by both button handlers when
		/// clicked.
		/// </summary>
		public long RefHeroIdx { get; private set; }

		private void Awake()
		{
			ButtonHandler.Click(this._objButtonInvite, delegate(ButtonHandler e)
			{
				// The button is disabled before the callback runs, so the row already shows the
				// request as sent.
				this._Active(false);
				if (this._touchInviteCallback != null)
				{
					this._touchInviteCallback(this.RefHeroIdx);
				}
			});
			ButtonHandler.Click(this._objButton_HeroMenu, delegate(ButtonHandler e)
			{
				if (this._touchSelfCallback != null)
				{
					this._touchSelfCallback(this.RefHeroIdx);
				}
			}).UseOffset = false;
		}

		public void SetHeroPortrait(int pparamID, int heroLevel, int secondClassID)
		{
			string heroPortraitIconName = Heroes.GetHeroPortraitIconName((PParamData_One._ID_Hero)pparamID, secondClassID);
			this._texHeroFace.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(heroPortraitIconName);
			this._labelHeroLevel.text = heroLevel.ToString();
		}

		public void SetHeroInfo(string name, string zoneName, int power)
		{
			this._labelHeroName.text = name;
			this._labelZoneName.text = zoneName;
			this._labelPower.text = power.ToString("#,##0", Utility.GetCultureInfo());
		}

		public void SetButtonsCallback(Action<long> callbackSelfTouch, Action<long> callbackInviteTouch)
		{
			this._touchSelfCallback = callbackSelfTouch;
			this._touchInviteCallback = callbackInviteTouch;
		}

		public override void UpdateData(IReuseCellData CellData)
		{
			PartyListCellData partyListCellData = CellData as PartyListCellData;
			System.Collections.Generic.List<PartyData> recommandHeroListDataList = Singleton<Account>.Instance.PartyDataContainer.GetRecommandHeroListDataList();
			PartyData partyData = null;
			if (!recommandHeroListDataList.Count.Equals(0))
			{
				// The recommendation list is searched first. A miss, or an empty list, falls
				// through to the find list.
				partyData = recommandHeroListDataList.Find((PartyData v) => v.heroIdx == partyListCellData.refHeroIdx);
			}
			if (partyData == null)
			{
				partyData = Singleton<Account>.Instance.PartyDataContainer.GetFindList().Find((PartyData v) => v.heroIdx == partyListCellData.refHeroIdx);
			}
			// The code below expects one of the two lists to contain the hero and the hero's zone
			// to have map data.
			this.SetHeroPortrait(partyData.heroType, partyData.heroLv, partyData.partyInfo.OwnerHeroSecondClassID);
			PParamData_One.Data_Map data_Map = PParam.Instance.GetData_Map(partyData.zonePParamID);
			string zoneName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, data_Map.ID);
			this.SetHeroInfo(partyData.heroName, zoneName, partyData.battlePower);
			this.RefHeroIdx = partyData.heroIdx;
			// A hero already invited or already asking to join starts with the button disabled.
			this._Active(!partyData.inviteOrJoinRequested);
		}

		/// <summary>
		/// Keeps the enabled flag and the grey disabled colour in step: true enables the button
		/// with normal colour, false disables it and greys it.
		/// </summary>
		private void _Active(bool active)
		{
			this._objButtonInvite.GetComponent<ButtonHandler>().IsEnabled = active;
			this._objButtonInvite.GetComponent<ButtonHandler>().IsDisableColor = !active;
		}
	}
}
