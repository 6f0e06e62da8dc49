/*
 * Displays one pending party or guild invite or join request as a list row, with the sender's
 * portrait, the message text and a countdown until the request is removed. UpdateData reads either
 * the join list or the invite list, depending on the cell's type, and takes the entry by position.
 * SetRemainTime turns the remaining time into an absolute target time. The update override,
 * enabled by passing UpdateType.Update to the base, recomputes the countdown from that target
 * time. The Accept, Refuse and hero menu buttons each pass the stored hero index to the callback
 * supplied through SetButtonsCallback.
 */
using System;
using UnityEngine;
using PO.Logic;
using PParam3;

namespace PO.UI
{
	public class ListLine_PartyQuickMessage : UIReuseScrollViewCell
	{
		[SerializeField]
		private GameObject _objButtonAccept;

		[SerializeField]
		private GameObject _objButtonRefuse;

		[SerializeField]
		private UITexture _texHeroFace;

		[SerializeField]
		private UILabel _labelHeroLevel;

		[SerializeField]
		private UILabel _labelMsg_Name;

		[SerializeField]
		private UILabel _labelMsg_ContentsType;

		[SerializeField]
		private UILabel _labelMsg_MsgType;

		[SerializeField]
		private UILabel _labelRemainTimeToDelete;

		/// <summary>
		/// The local clock time at which the countdown reaches zero. SetRemainTime writes it and
		/// update reads it.
		/// </summary>
		private DateTime _TargetTimeWhenDelete;

		[SerializeField]
		private GameObject _btn_heroMenu;

		private Action<long> _acceptCallback;

		private Action<long> _refuseCallback;

		private Action<long> _heroMenuCallback;

		private long _refHeroIdx;

		public ListLine_PartyQuickMessage() : base(UpdateType.Update)
		{
		}

		private void Awake()
		{
			ButtonHandler.Click(this._objButtonAccept, new ButtonHandler.listener(this._OnTouchAccept));
			ButtonHandler.Click(this._objButtonRefuse, new ButtonHandler.listener(this._OnTouchRefuse));
			ButtonHandler.Click(this._btn_heroMenu, delegate(ButtonHandler e)
			{
				if (this._heroMenuCallback != null)
				{
					this._heroMenuCallback(this._refHeroIdx);
				}
			});
		}

		/// <summary>
		/// Returns the hero index of the entry last loaded by UpdateData, or 0 if nothing has been
		/// loaded yet.
		/// </summary>
		public long GetRefHeroIdx()
		{
			return this._refHeroIdx;
		}

		public void SetHeroPortrait(int pparamID, int heroLevel, int secondClassID)
		{
			string heroPortraitIconName = Heroes.GetHeroPortraitIconName((PParamData_One._ID_Hero)pparamID, secondClassID);
			this._texHeroFace.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(heroPortraitIconName);
			this._labelHeroLevel.text = heroLevel.ToString();
		}

		/// <summary>
		/// Makes three independent choices. Party gets a blue Party label and any other contents
		/// type gets a red Guild label. Invite gets the Invite label and any other message type
		/// gets Apply. One of four sentences is then chosen, with the sender's name formatted in.
		/// </summary>
		public void SetMessage(string name, PartyData.PartyContentsType contentsType, PartyData.QuickMsgType msgType)
		{
			if (contentsType == PartyData.PartyContentsType.Party)
			{
				this._labelMsg_ContentsType.color = Utility.hexToColor("0054ff");
				this._labelMsg_ContentsType.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_PARTY);
			}
			else
			{
				this._labelMsg_ContentsType.color = Color.red;
				this._labelMsg_ContentsType.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_GUILD);
			}
			if (msgType == PartyData.QuickMsgType.Invite)
			{
				this._labelMsg_MsgType.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_INVITE);
			}
			else
			{
				this._labelMsg_MsgType.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_APPLY);
			}
			if (contentsType == PartyData.PartyContentsType.Party)
			{
				if (msgType == PartyData.QuickMsgType.Invite)
				{
					this._labelMsg_Name.text = StringTable.GetString(PParamData_One._ID_TextTable.T_HELPER_CARD_RECV_PARTY_INVITE, new object[]
					{
						name
					});
				}
				else
				{
					this._labelMsg_Name.text = StringTable.GetString(PParamData_One._ID_TextTable.T_HELPER_CARD_RECV_PARTY_ENTERREQUEST, new object[]
					{
						name
					});
				}
			}
			else if (msgType == PartyData.QuickMsgType.Invite)
			{
				this._labelMsg_Name.text = StringTable.GetString(PParamData_One._ID_TextTable.T_HELPER_CARD_RECV_GUILD_INVITE, new object[]
				{
					name
				});
			}
			else
			{
				this._labelMsg_Name.text = StringTable.GetString(PParamData_One._ID_TextTable.T_HELPER_CARD_RECV_GUILD_ENTERREQUEST, new object[]
				{
					name
				});
			}
		}

		/// <summary>
		/// The value goes into AddSeconds and GetRemainTime as a number of seconds. For example, 90
		/// sets the target 90 seconds from now and shows the text for 90 seconds.
		/// </summary>
		public void SetRemainTime(float milliSecTime)
		{
			this._TargetTimeWhenDelete = DateTime.Now.AddSeconds((double)milliSecTime);
			string format = StringTable.GetString(PParamData_One._ID_TextTable.T_DEATHMATCH_REMAINTIME);
			this._labelRemainTimeToDelete.text = string.Format(format, Utility.GetRemainTime(milliSecTime));
		}

		public void SetButtonsCallback(Action<long> acceptCallback, Action<long> refuseCallback, Action<long> heroMenuCallback)
		{
			this._acceptCallback = acceptCallback;
			this._refuseCallback = refuseCallback;
			this._heroMenuCallback = heroMenuCallback;
		}

		public override void update(float elapsed_time)
		{
			// Example: with the target at 12:00:30 and the clock at 12:00:10, this gives 20
			// seconds left.
			double totalSeconds = (this._TargetTimeWhenDelete - DateTime.Now).TotalSeconds;
			// Once the target has passed, the label is no longer updated and keeps its last shown
			// value instead of going negative.
			if (totalSeconds < 0.0)
			{
				return;
			}
			string format = StringTable.GetString(PParamData_One._ID_TextTable.T_DEATHMATCH_REMAINTIME);
			this._labelRemainTimeToDelete.text = string.Format(format, Utility.GetRemainTime(totalSeconds));
		}

		public override void UpdateData(IReuseCellData CellData)
		{
			PartyListCellData partyListCellData = CellData as PartyListCellData;
			System.Collections.Generic.List<PartyData> list = null;
			// Join cells read the join list; every other type reads the invite list.
			if (partyListCellData.type == PartyData.QuickMsgType.Join)
			{
				list = Singleton<Account>.Instance.PartyDataContainer.GetJoinDataList();
			}
			else
			{
				list = Singleton<Account>.Instance.PartyDataContainer.GetInviteDataList();
			}
			// An empty list leaves the row unchanged.
			if (list.Count.Equals(0))
			{
				return;
			}
			// Entries are taken by position, so the cell's Index must lie within the chosen list.
			// Unlike the member rows, there is no lookup by hero index.
			PartyData partyData = list[partyListCellData.Index];
			this.SetHeroPortrait(partyData.heroType, partyData.heroLv, partyData.partyInfo.OwnerHeroSecondClassID);
			this.SetRemainTime(partyData.remainMilliSecTime);
			this.SetMessage(partyData.heroName, partyData.partyContentsType, partyData.quickMessageType);
			this._refHeroIdx = partyData.heroIdx;
		}

		private void _OnTouchAccept(ButtonHandler touchButton)
		{
			if (this._acceptCallback != null)
			{
				this._acceptCallback(this._refHeroIdx);
			}
		}

		private void _OnTouchRefuse(ButtonHandler touchButton)
		{
			if (this._refuseCallback != null)
			{
				this._refuseCallback(this._refHeroIdx);
			}
		}
	}
}
