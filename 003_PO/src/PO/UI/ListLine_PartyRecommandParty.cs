using System;
using UnityEngine;
using PO.Logic;
using PParam3;

namespace PO.UI
{
	/// <summary>
	/// Displays one recommended party the viewer can ask to join, as a reusable list row. It shows
	/// the owner's portrait and name, the party comment, the level limit, the member count out of
	/// 4, and a raid icon. UpdateData finds the party by ID in the recommendation list, falling
	/// back to the find list. Tapping Join greys the button out and passes the party ID and the
	/// owner's hero index to the join callback. The hero menu button passes only the party ID.
	/// </summary>
	public class ListLine_PartyRecommandParty : UIReuseScrollViewCell
	{
		[SerializeField]
		private GameObject _objButtonJoin;

		[SerializeField]
		private UITexture _texHeroFace;

		[SerializeField]
		private UILabel _labelHeroLevel;

		[SerializeField]
		private UILabel _labelHeroName;

		[SerializeField]
		private UILabel _labelMemberCount;

		[SerializeField]
		private UILabel _labelLimitLevel;

		[SerializeField]
		private UILabel _labelComment;

		[SerializeField]
		private GameObject _objButton_HeroMenu;

		[SerializeField]
		private GameObject _objRaidIcon;

		private Action<int> _touchSelfCallback;

		private Action<int, long> _touchJoinCallback;

		/// <summary>
		/// Party ID of the displayed entry, passed to both callbacks.
		/// </summary>
		private int _refPartyId;

		/// <summary>
		/// The owner's hero index, needed only by the join callback.
		/// </summary>
		private long _partyHeroIdx;

		private void Awake()
		{
			ButtonHandler.Click(this._objButtonJoin, delegate(ButtonHandler e)
			{
				this._Active(false);
				if (this._touchJoinCallback != null)
				{
					this._touchJoinCallback(this._refPartyId, this._partyHeroIdx);
				}
			});
			ButtonHandler.Click(this._objButton_HeroMenu, delegate(ButtonHandler e)
			{
				if (this._touchSelfCallback != null)
				{
					this._touchSelfCallback(this._refPartyId);
				}
			}).UseOffset = false;
		}

		public void SetHeroPortrait(int pparamID, int heroLevel, int secondClassID)
		{
			string heroPortraitIconName = Heroes.GetHeroPortraitIconName((PParamData_One._ID_Hero)pparamID, secondClassID);
			this._texHeroFace.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(heroPortraitIconName);
			this._labelHeroLevel.text = heroLevel.ToString();
		}

		/// <summary>
		/// The level arrives already as a string. The member text is formatted with the current
		/// count and a fixed 4 as the maximum, so 3 members gives the format arguments (3, 4).
		/// </summary>
		public void SetHeroInfo(string name, string comment, string level, int currentMember)
		{
			this._labelHeroName.text = name;
			this._labelComment.text = comment;
			this._labelLimitLevel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_PARTYFIND_PARTY_LIMIT_LEVEL, new object[]
			{
				level
			});
			this._labelMemberCount.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_PARTYFIND_PARTY_MEMBER, new object[]
			{
				currentMember,
				4
			});
		}

		public void SetButtonsCallback(Action<int> selfTouchCallback, Action<int, long> joinCallback)
		{
			this._touchSelfCallback = selfTouchCallback;
			this._touchJoinCallback = joinCallback;
		}

		public override void UpdateData(IReuseCellData CellData)
		{
			PartyListCellData partyListCellData = CellData as PartyListCellData;
			System.Collections.Generic.List<PartyData> recommandPartyListDataList = Singleton<Account>.Instance.PartyDataContainer.GetRecommandPartyListDataList();
			PartyData partyData = null;
			if (!recommandPartyListDataList.Count.Equals(0))
			{
				// Parties are matched by party ID, not by hero. The find list is used when the
				// recommendation list is empty or lacks the ID.
				partyData = recommandPartyListDataList.Find((PartyData v) => v.partyIDX == partyListCellData.refPartyId);
			}
			if (partyData == null)
			{
				partyData = Singleton<Account>.Instance.PartyDataContainer.GetFindList().Find((PartyData v) => v.partyIDX == partyListCellData.refPartyId);
			}
			this.SetHeroPortrait(partyData.partyInfo.OwnerHeroPParamID, partyData.partyInfo.OwnerHeroLevel, partyData.partyInfo.OwnerHeroSecondClassID);
			this.SetHeroInfo(partyData.partyInfo.OwnerHeroName, partyData.partyInfo.PartyInfoBase.PartyComment, partyData.partyInfo.PartyInfoBase.AcceptableLevel.ToString(), partyData.partyInfo.PartyMemberCount);
			// The raid icon shows only when the party's MapType equals 1.
			bool active = partyData.partyInfo.PartyInfoBase.MapType == 1;
			this._objRaidIcon.SetActive(active);
			this._refPartyId = partyData.partyIDX;
			this._partyHeroIdx = partyData.partyInfo.OwnerHIDX;
			// A party with a pending join or invite request starts with the Join button disabled.
			this._Active(!partyData.inviteOrJoinRequested);
		}

		/// <summary>
		/// Sets the enabled flag and the grey colour as opposites, the same as in the hero
		/// recommendation row.
		/// </summary>
		private void _Active(bool active)
		{
			this._objButtonJoin.GetComponent<ButtonHandler>().IsEnabled = active;
			this._objButtonJoin.GetComponent<ButtonHandler>().IsDisableColor = !active;
		}
	}
}
