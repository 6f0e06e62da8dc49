/*
 * Displays one party member as a reusable scroll-list row, with portrait, level, name, zone,
 * battle power, a leader mark and the Kick, Mandate or Leave button that fits the viewer.
 * UpdateData finds the member in the account's party member list by the cell's hero index. It then
 * picks the buttons by whether the row is the viewer's own or the viewer leads the party, and
 * finally records the member's party and hero indices. The click handlers registered in Awake read
 * RefHeroIdx only when pressed, so they act on whichever member the row last displayed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PO.Logic;
using PParam3;

namespace PO.UI
{
	public class ListLine_PartyManagementParty : UIReuseScrollViewCell
	{
		[SerializeField]
		private UITexture _texHeroFace;

		[SerializeField]
		private UILabel _labelHeroLevel;

		[SerializeField]
		private GameObject _objIcon_Leader;

		[SerializeField]
		private UILabel _labelHeroName;

		[SerializeField]
		private UILabel _labelZoneName;

		[SerializeField]
		private UILabel _labelPower;

		[SerializeField]
		private GameObject _objButton_Kick;

		[SerializeField]
		private GameObject _objButton_Mandate;

		[SerializeField]
		private GameObject _objButton_Leave;

		[SerializeField]
		private GameObject _objButton_Self;

		private Action<long> _touchSelfCallback;

		private int RefPartyIdx;

		/// <summary>
		/// Hero index of the member last shown. UpdateData sets it only after the member is found,
		/// so an early return leaves the previous member's value in place for the buttons.
		/// </summary>
		private long RefHeroIdx;

		private void Awake()
		{
			ButtonHandler.Click(this._objButton_Kick, delegate(ButtonHandler e)
			{
				// The member is looked up again at click time only to get a display name; if the
				// member has left the list, an empty name is passed to the kick request.
				PartyData partyData = Singleton<Account>.Instance.PartyDataContainer.GetMemberDataList().Find((PartyData v) => v.heroIdx == this.RefHeroIdx);
				string heroName = string.Empty;
				if (partyData != null)
				{
					heroName = partyData.heroName;
				}
				Party.KickPartyMember(this.RefHeroIdx, heroName);
			});
			ButtonHandler.Click(this._objButton_Mandate, delegate(ButtonHandler e)
			{
				PartyData partyData = Singleton<Account>.Instance.PartyDataContainer.GetMemberDataList().Find((PartyData v) => v.heroIdx == this.RefHeroIdx);
				string heroName = string.Empty;
				if (partyData != null)
				{
					heroName = partyData.heroName;
				}
				// Hands over leadership the same way Kick works: the hero index from this row,
				// plus a name taken from a fresh lookup.
				Party.MandatePartyLeader(this.RefHeroIdx, heroName);
			});
			ButtonHandler.Click(this._objButton_Leave, delegate(ButtonHandler e)
			{
				// Leaving does not depend on which row was tapped, so no hero index is passed.
				Party.ReqPartyLeavePopup();
			});
			ButtonHandler.Click(this._objButton_Self, delegate(ButtonHandler e)
			{
				// The self button does nothing until SetButtonsCallback has supplied a callback.
				if (this._touchSelfCallback != null)
				{
					this._touchSelfCallback(this.RefHeroIdx);
				}
			}).UseOffset = false;
		}

		/// <summary>
		/// Builds the portrait icon name from the hero param ID, cast to the hero enum, together
		/// with the second class ID, then loads that icon. The level is printed as a plain integer.
		/// </summary>
		public void SetHeroPortrait(int pparamID, int heroLevel, int secondClassID)
		{
			string heroPortraitIconName = Heroes.GetHeroPortraitIconName((PParamData_One._ID_Hero)pparamID, secondClassID);
			this._texHeroFace.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(heroPortraitIconName);
			this._labelHeroLevel.text = heroLevel.ToString();
		}

		public void SetButtonsCallback(Action<long> selfTouchCallback)
		{
			this._touchSelfCallback = selfTouchCallback;
		}

		public override void UpdateData(IReuseCellData CellData)
		{
			PartyListCellData partyListCellData = CellData as PartyListCellData;
			List<PartyData> memberDataList = Singleton<Account>.Instance.PartyDataContainer.GetMemberDataList();
			// With no members the cell returns untouched, so a recycled row keeps whatever it
			// showed before.
			if (memberDataList.Count.Equals(0))
			{
				return;
			}
			// Matches by hero index rather than by cell position, so a reordered member list still
			// maps each row to its member.
			PartyData partyData = memberDataList.Find((PartyData v) => v.heroIdx == partyListCellData.refHeroIdx);
			if (partyData == null)
			{
				return;
			}
			long hidx = Singleton<Account>.Instance.CurrentHeroData.HIDX;
			// The viewer's own row shows only Leave.
			if (hidx == partyListCellData.refHeroIdx)
			{
				this._objButton_Kick.SetActive(false);
				this._objButton_Mandate.SetActive(false);
				this._objButton_Leave.SetActive(true);
			}
			else if (Singleton<Account>.Instance.PartyDataContainer.IsPartyLeader(hidx))
			{
				// The viewer leads and this row is someone else, so Kick and Mandate show. Kick
				// stays visible but is greyed when MultiRaid reports the member cannot be kicked.
				this._objButton_Kick.SetActive(true);
				bool kickable = MultiRaid.KickablePartyMember(partyListCellData.refHeroIdx);
				ButtonHandler kickButton = this._objButton_Kick.GetComponentInChildren<ButtonHandler>();
				if (kickButton != null)
				{
					kickButton.IsEnabledWithColor = kickable;
				}
				else
				{
					// With no ButtonHandler under the kick object, there is nothing to grey out,
					// so the object is hidden instead.
					this._objButton_Kick.gameObject.SetActive(false);
				}
				this._objButton_Mandate.SetActive(true);
				this._objButton_Leave.SetActive(false);
			}
			else
			{
				// An ordinary member viewing another member's row gets no action buttons.
				this._objButton_Kick.SetActive(false);
				this._objButton_Mandate.SetActive(false);
				this._objButton_Leave.SetActive(false);
			}
			// The leader mark reflects the member in this row, not the viewer.
			bool isLeader = Singleton<Account>.Instance.PartyDataContainer.IsPartyLeader(partyListCellData.refHeroIdx);
			this._objIcon_Leader.SetActive(isLeader);
			this.SetHeroPortrait(partyData.heroType, partyData.heroLv, partyData.partyInfo.OwnerHeroSecondClassID);
			// The state portrait is optional; rows without a PartyMemberPortrait child skip the
			// state display.
			PartyMemberPortrait portrait = base.GetComponentInChildren<PartyMemberPortrait>();
			if (portrait != null)
			{
				portrait.ChangeState(partyData.state);
			}
			PParamData_One.Data_Map data_Map = PParam.Instance.GetData_Map(partyData.zonePParamID);
			bool myInfo = hidx == partyListCellData.refHeroIdx;
			string zoneName = string.Empty;
			// The zone name is read from the Map table's Name column. A zone ID with no map data
			// shows the placeholder "- - -" instead.
			if (data_Map != null)
			{
				zoneName = StringTable.GetString((int)PParam._Table_ID.Map, (int)PParam_Map._Column.Name, data_Map.ID);
			}
			else
			{
				zoneName = "- - -";
			}
			this._SetHeroInfo(myInfo, partyData.heroName, zoneName, partyData.battlePower);
			// Indices are stored last, after every display step has succeeded.
			this.RefPartyIdx = partyData.partyIDX;
			this.RefHeroIdx = partyData.heroIdx;
		}

		/// <summary>
		/// Tints the viewer's own row orange and every other row white. Power is formatted with
		/// group separators from Utility's culture, so 1234567 becomes "1,234,567" under a
		/// comma-grouping culture.
		/// </summary>
		private void _SetHeroInfo(bool myInfo, string name, string zoneName, int power)
		{
			if (myInfo)
			{
				Color color = Utility.hexToColor("ff8a00");
				this._labelHeroName.color = color;
				this._labelZoneName.color = color;
				this._labelPower.color = color;
			}
			else
			{
				this._labelHeroName.color = Color.white;
				this._labelZoneName.color = Color.white;
				this._labelPower.color = Color.white;
			}
			this._labelHeroName.text = name;
			this._labelZoneName.text = zoneName;
			this._labelPower.text = power.ToString("#,##0", Utility.GetCultureInfo());
		}
	}
}
