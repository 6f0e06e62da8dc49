/*
 * Shows one game-mode entry button whose look depends on whether its content is coming soon,
 * closed or open. UpdateContentsVersionUI works out that state from the ContentsVersionController
 * entry for the serialized contents type. It then sets the badge and the open-condition labels,
 * and for arena-style modes it sets a countdown. update() ticks that countdown once per
 * accumulated second. When the countdown runs out, it calls UpdateContentsVersionUI through a
 * one-shot flag. Touches on the button go to the callback stored by SetInfo, along with this
 * item's mode type.
 */
using System;
using System.Collections.Generic;
using PO;
using PParam3;
using Shared;
using ZENMERO;

namespace PO.UI
{
	public class ModeItem : ManagedMonoBehaviour
	{
		/// <summary>
		/// Only touchCallback is read, in SetInfo.
		/// </summary>
		public struct Info
		{
			public ModeItem.State modeState;

			public string acquireItem;

			public Action<ModeItem.ModeItemType> touchCallback;
		}

		public enum ModeItemType
		{
			None,
			Story_Dungeon,
			Gob_GoldMine,
			Ordeal_Cave,
			Challenge_Tower,
			Golem_Ruin,
			DeathMatch_PVP,
			Arena_RVRCapture,
			Elite_Dungeon,
			BattleZone,
			Glory_Narr,
			Arena_RVROccupy,
			Arena_TeamBattle,
			HeadBattle,
			Infinity_Tower,
			GuildDungeon
		}

		public enum State
		{
			ComingSoon,
			Open,
			Close
		}

		[UnityEngine.SerializeField]
		private ModeItem.ModeItemType _modeType;

		[UnityEngine.SerializeField]
		private UILabel _labelName;

		[UnityEngine.SerializeField]
		private UnityEngine.GameObject _objOpenState;

		[UnityEngine.SerializeField]
		private UILabel _labelStateTimer;

		[UnityEngine.SerializeField]
		private UISprite _spriteReadyStateBG;

		[UnityEngine.SerializeField]
		private UnityEngine.GameObject _objCloseState;

		[UnityEngine.SerializeField]
		private UILabel _labelOpenCondtion;

		[UnityEngine.SerializeField]
		private UILabel _labelOpenCondtion_2;

		[UnityEngine.SerializeField]
		private UnityEngine.GameObject _objComingState;

		[UnityEngine.SerializeField]
		private UIUseResourceManagerTexture _textureComingState;

		[UnityEngine.SerializeField]
		private UISprite _spriteEnterableSignal;

		[UnityEngine.SerializeField]
		private BadgeItem _badge;

		[UnityEngine.SerializeField]
		private ContentsVersionController.ContentsType contentsType;

		[UnityEngine.SerializeField]
		private UnityEngine.GameObject _obj_betaFlag;

		private Action<ModeItem.ModeItemType> _touchCallback;

		/// <summary>
		/// Accumulates frame time until a full second has passed, so the countdown moves once per
		/// second.
		/// </summary>
		private float _elapsedTime;

		/// <summary>
		/// Seconds left on the timer label. Zero means no countdown is running, and update() then
		/// only performs the one-time UI refresh.
		/// </summary>
		private int _timerModeRemainTimeSec;

		private int _timerTextID;

		private string _timerTextColor = "FFFFFF";

		/// <summary>
		/// Set by _CheckUpdateContentsVersionUI and never cleared in this class, so that path
		/// refreshes the UI at most once per component.
		/// </summary>
		private bool _isUpdateInActiveState;

		/// <summary>
		/// When true, update() stops counting down and the timer label stays hidden.
		/// </summary>
		private bool _alwaysOpen;

		public ModeItem() : base(UpdateType.Update)
		{
		}
		/// <summary>
		/// The timer label and the ready background start hidden; UpdateContentsVersionUI turns
		/// them on only when a countdown applies. The beta flag is shown per contents-control id.
		/// Mode types not listed in the switch fall back to ID_Story.
		/// </summary>
		private void Awake()
		{
			if (this._labelStateTimer != null)
			{
				this._labelStateTimer.enabled = false;
			}
			if (this._spriteReadyStateBG != null)
			{
				this._spriteReadyStateBG.enabled = false;
			}
			if (this._obj_betaFlag != null)
			{
				PParamData_One._ID_ContentsControll idContentsControll = PParamData_One._ID_ContentsControll.ID_Story;
				switch (this._modeType)
				{
				case ModeItem.ModeItemType.DeathMatch_PVP:
					idContentsControll = PParamData_One._ID_ContentsControll.ID_MT_DeathMatch;
					break;
				case ModeItem.ModeItemType.Arena_RVROccupy:
					idContentsControll = PParamData_One._ID_ContentsControll.ID_MT_RVROccupy;
					break;
				case ModeItem.ModeItemType.Arena_TeamBattle:
					idContentsControll = PParamData_One._ID_ContentsControll.ID_Arena;
					break;
				case ModeItem.ModeItemType.HeadBattle:
					idContentsControll = PParamData_One._ID_ContentsControll.ID_GreatBattle;
					break;
				}

				bool isActive = Singleton<ContentsVersionController>.Instance.IsDisplay_BetaTag(idContentsControll);
				_obj_betaFlag.SetActive(isActive);
			}
		}
		protected override void Start()
		{
			base.Start();
			// Every click is routed to _touchItem, which forwards it only if SetInfo has supplied
			// a callback.
			ButtonHandler.Click(base.gameObject, new ButtonHandler.listener(this._touchItem)).UseOffset = false;
			this._InitComingSoonTexture();
		}
		public ModeItem.ModeItemType Type
		{
			get
			{
				return this._modeType;
			}
		}
		public ContentsVersionController.ContentsType ContentsType
		{
			get
			{
				return this.contentsType;
			}
		}
		private void _InitComingSoonTexture()
		{
			// A null result leaves the coming-soon texture as set in the scene.
			string resourceLocalizationString = Utility.GetResourceLocalizationString(757527);
			if (resourceLocalizationString != null)
			{
				this._textureComingState.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(resourceLocalizationString);
			}
		}
		private void _CheckUpdateContentsVersionUI()
		{
			if (this._isUpdateInActiveState)
			{
				return;
			}
			this.UpdateContentsVersionUI();
			this._isUpdateInActiveState = true;
		}
		/// <summary>
		/// A zero countdown falls straight through to the one-time refresh. That check comes before
		/// the always-open check, so an always-open item with no timer still gets refreshed.
		/// Leftover time past one second is dropped when the accumulator resets. For example, 0.6 +
		/// 0.6 = 1.2 s resets to 0 and removes exactly one second.
		/// </summary>
		public override void update(float elapsed_time)
		{
			if (this._timerModeRemainTimeSec == 0)
			{
				this._CheckUpdateContentsVersionUI();
				return;
			}
			if (this._alwaysOpen)
			{
				return;
			}
			this._elapsedTime += elapsed_time;
			if (1f <= this._elapsedTime)
			{
				this._elapsedTime = 0f;
				this._timerModeRemainTimeSec--;
				// The countdown is clamped back to 0 so that the next frame takes the zero branch.
				// For example, an initial value of -5 becomes -6, then 0.
				if (this._timerModeRemainTimeSec <= 0)
				{
					this._labelStateTimer.enabled = false;
					this._CheckUpdateContentsVersionUI();
					this._timerModeRemainTimeSec = 0;
				}
				this._SetTimerDescription(this._timerTextID, this._timerModeRemainTimeSec, this._timerTextColor);
			}
		}

        public override void lateUpdate(float elapsed_time)
        {
        }

        /// <summary>
        /// Only the touch callback is taken from the info struct; the open-condition text is
        /// cleared until UpdateContentsVersionUI fills it.
        /// </summary>
        public void SetInfo(ModeItem.Info modeInfo)
		{
			this._labelOpenCondtion.text = string.Empty;
			this._touchCallback = modeInfo.touchCallback;
		}
		public void UpdateContentsVersionUI()
		{
			ContentsInfo contentsInfo = null;
			// ContentsType.None is never looked up, so such an item is always ComingSoon.
			if (this.contentsType != ContentsVersionController.ContentsType.None)
			{
				contentsInfo = Singleton<ContentsVersionController>.Instance.contentsInfos[this.contentsType];
			}
			ModeItem.State state = ModeItem.State.Open;
			// The precedence is: no info or not server-open gives ComingSoon; server-open but not
			// open, or the player being in the OutLawField game mode, gives Close; anything else
			// is Open.
			if (contentsInfo == null || !contentsInfo.isServerOpen)
			{
				state = ModeItem.State.ComingSoon;
			}
			else if (!contentsInfo.isOpen || SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.OutLawField)
			{
				state = ModeItem.State.Close;
			}
			string signalSpriteName = string.Empty;
			UITexture uITexture = Utility.findChildComponent<UITexture>(base.gameObject, "TexBG", true);
			// The second condition label is hidden on every call and reshown only by the quest
			// branch below.
			this._labelOpenCondtion_2.gameObject.SetActive(false);
			if (state == ModeItem.State.Open)
			{
				signalSpriteName = "icon_entry_on";
				uITexture.SetGray(false);
				bool hasNewContents = BadgeManager.Contain(BadgeType.Contents, (int)this.contentsType);
				bool hasActiveBadge = this._getActiveBadge();
				// Priority is New when there is new content or a per-mode badge. Otherwise it is
				// Always when the player holds the mode's ticket, and otherwise Hide.
				bool showNewBadge = hasNewContents || hasActiveBadge;
				bool hasTicket = this._checkTicketByMode(this._modeType);
				BadgeState badgeState = BadgeState.Hide;
				if (showNewBadge)
				{
					badgeState = BadgeState.New;
				}
				else if (hasTicket)
				{
					badgeState = BadgeState.Always;
				}
				this._badge.SetBadge(badgeState);
				this._labelOpenCondtion.enabled = false;
				this._labelName.color = UnityEngine.Color.white;
				// A countdown is computed only for these six arena-style modes. Arena_RVRCapture
				// and Glory_Narr keep OET_NoneType and leave _alwaysOpen unchanged.
				if (contentsInfo != null && (this._modeType == ModeItem.ModeItemType.Arena_TeamBattle || this._modeType == ModeItem.ModeItemType.Arena_RVROccupy || this._modeType == ModeItem.ModeItemType.Arena_RVRCapture || this._modeType == ModeItem.ModeItemType.Glory_Narr || this._modeType == ModeItem.ModeItemType.DeathMatch_PVP || this._modeType == ModeItem.ModeItemType.HeadBattle))
				{
					// Server time from the daily reset info is preferred; if that info is missing,
					// an error is logged and device UTC is used instead.
					DateTime utcNow = DateTime.UtcNow;
					DailyResetTimeInfo dailyResetTimeInfo = Singleton<Account>.Instance.TimeContainer.DailyResetTimeInfo;
					if (dailyResetTimeInfo == null)
					{
						Logger.error("ModeItem :: DailyResetTimeInfo 를 찾을수 없다, 일단 UtcNow로 할당");
					}
					else
					{
						utcNow = dailyResetTimeInfo.ServerTimeNow;
					}
					PParamData_One.OpenEventType openEventType = PParamData_One.OpenEventType.OET_NoneType;
					if (this._modeType == ModeItem.ModeItemType.Arena_RVROccupy)
					{
						openEventType = PParamData_One.OpenEventType.OET_Occupy;
						this._alwaysOpen = Singleton<Account>.Instance.MultiMatchContainer.IsAllTimeOpen(PParamData_One.MapType.MT_Occupy);
					}
					else if (this._modeType == ModeItem.ModeItemType.Arena_TeamBattle)
					{
						openEventType = PParamData_One.OpenEventType.OET_Arena;
						this._alwaysOpen = Singleton<Account>.Instance.MultiMatchContainer.IsAllTimeOpen(PParamData_One.MapType.MT_Arena);
					}
					else if (this._modeType == ModeItem.ModeItemType.DeathMatch_PVP)
					{
						openEventType = PParamData_One.OpenEventType.OET_Deathmatch;
						this._alwaysOpen = Singleton<Account>.Instance.MultiMatchContainer.IsAllTimeOpen(PParamData_One.MapType.MT_DeathMatch);
					}
					else if (this._modeType == ModeItem.ModeItemType.HeadBattle)
					{
						openEventType = PParamData_One.OpenEventType.OET_GreatBattle;
						this._alwaysOpen = Singleton<Account>.Instance.MultiMatchContainer.IsAllTimeOpen(PParamData_One.MapType.MT_GreatBattle);
					}
					OpenEventInfo openEventInfo = Singleton<Account>.Instance.OpenEventContainer.FindOpenEventInfo(openEventType);
					if (openEventInfo != null)
					{
						// While the event is open, the countdown runs to its NextDestTime with one
						// text and colour. Otherwise it runs to the next start with another text
						// and the ready background.
						if (openEventInfo.EventState == OpenEventState.Open)
						{
							// The fractional part of the seconds is truncated by the cast; a time
							// already in the past yields a negative count, which update() clamps
							// to 0.
							this._timerModeRemainTimeSec = (int)((openEventInfo.NextDestTime - utcNow).TotalSeconds);
							this._timerTextID = 113735;
							this._timerTextColor = "FF6600";
							this._SetTimerDescription(this._timerTextID, this._timerModeRemainTimeSec, this._timerTextColor);
							this._labelStateTimer.enabled = !this._alwaysOpen;
							this._spriteReadyStateBG.enabled = false;
						}
						else
						{
							this._timerModeRemainTimeSec = (int)((openEventInfo.NextDestTime - utcNow).TotalSeconds);
							this._timerTextID = 113734;
							this._timerTextColor = "FFFF00";
							this._SetTimerDescription(this._timerTextID, this._timerModeRemainTimeSec, this._timerTextColor);
							this._labelStateTimer.enabled = !this._alwaysOpen;
							this._spriteReadyStateBG.enabled = true;
						}
					}
					else
					{
						// With no live event, the static open-event table is searched for this
						// event type to find its next scheduled start.
						List<PParamData_One.Data_OpenEventInfo> list = PParam.FindDataList<int, PParamData_One.Data_OpenEventInfo>(PParam.GetAllData_OpenEventInfo(), (PParamData_One.Data_OpenEventInfo v) => v.Type == (int)openEventType);
						bool hasScheduledEvents = list != null && 0 < list.Count;
						if (openEventType != PParamData_One.OpenEventType.OET_NoneType & hasScheduledEvents)
						{
							DateTime nextEventTime = Singleton<Account>.Instance.OpenEventContainer.GetNextEventTime(list);
							this._timerModeRemainTimeSec = (int)((nextEventTime - utcNow).TotalSeconds);
							this._timerTextID = 113734;
							this._timerTextColor = "FFFF00";
							this._SetTimerDescription(this._timerTextID, this._timerModeRemainTimeSec, this._timerTextColor);
							this._labelStateTimer.enabled = !this._alwaysOpen;
							this._spriteReadyStateBG.enabled = true;
						}
						else
						{
							// Neither a live event nor a schedule exists, so no timer is shown.
							this._labelStateTimer.enabled = false;
							this._spriteReadyStateBG.enabled = false;
						}
					}
				}
			}
			else if (state == ModeItem.State.Close)
			{
				signalSpriteName = "icon_entry_off";
				uITexture.SetGray(true);
				this._badge.SetBadge(BadgeState.Hide);
				this._labelName.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f);
				// An unmet quest requirement takes priority over an unmet level requirement. If
				// both are met, the condition label is left as it is.
				if (!contentsInfo.IsCheckQuest)
				{
					string arg = string.Empty;
					string questTitle = string.Empty;
					// Only the two alliances are handled. Any other alliance keeps an empty quest
					// number and title, so the formatted condition gets an empty title.
					if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
					{
						PParamData_One.Data_QuestMain_Arkand data_QuestMain_Arkand = PParam.Instance.GetData_QuestMain_Arkand(contentsInfo.RequireQuestID);
						arg = data_QuestMain_Arkand.QuestNum;
						questTitle = StringTable.GetString((int)PParam._Table_ID.QuestMain_Arkand, (int)PParam_QuestMain_Arkand._Column.Title, data_QuestMain_Arkand.ID);
					}
					else if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Belzabue)
					{
						PParamData_One.Data_QuestMain_Belzebue data_QuestMain_Belzebue = PParam.Instance.GetData_QuestMain_Belzebue(contentsInfo.RequireQuestID);
						arg = data_QuestMain_Belzebue.QuestNum;
						questTitle = StringTable.GetString((int)PParam._Table_ID.QuestMain_Belzebue, (int)PParam_QuestMain_Belzebue._Column.Title, data_QuestMain_Belzebue.ID);
					}
					string openCondition = string.Format(StringTable.GetString(113634), questTitle);
					// When a quest number exists, it goes in the first label and the full
					// condition moves to the second label.
					if (string.IsNullOrEmpty(arg))
					{
						this._labelOpenCondtion.text = openCondition;
					}
					else
					{
						this._labelOpenCondtion.text = arg;
						this._labelOpenCondtion_2.text = openCondition;
						this._labelOpenCondtion_2.gameObject.SetActive(true);
					}
					this._labelOpenCondtion.enabled = true;
				}
				else if (!contentsInfo.IsCheckLevel)
				{
					if (this._modeType == ModeItem.ModeItemType.GuildDungeon)
					{
						string conditionText = StringTable.GetString(PParamData_One._ID_TextTable.T_BUTTON_GUILD_DUNGEON_CONDITION_DISCORD);
						this._labelOpenCondtion.text = conditionText;
					}
					else if (this._modeType == ModeItem.ModeItemType.Infinity_Tower)
					{
						this._labelOpenCondtion.text = StringTable.GetString(PParamData_One._ID_TextTable.T_INFINITYDUNGEON_FIRST_OPEN_CONDITION);
					}
					else
					{
						// For example, a RequireOpenLevel of 30 is inserted into the
						// level-condition text.
						string openCondition = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_CONTENTS_OPEN_CONDITION_LEVEL), contentsInfo.RequireOpenLevel);
						this._labelOpenCondtion.text = openCondition;
					}
					this._labelOpenCondtion.enabled = true;
				}
			}
			else
			{
				signalSpriteName = "icon_entry_off";
				uITexture.SetGray(true);
				this._badge.SetBadge(BadgeState.Hide);
				this._labelName.color = new UnityEngine.Color(0.5f, 0.5f, 0.5f);
			}
			this._spriteEnterableSignal.spriteName = signalSpriteName;
			// Exactly one of the three state objects is left active, and GetState reads this back.
			this._objOpenState.SetActive(ModeItem.State.Open == state);
			this._objCloseState.SetActive(ModeItem.State.Close == state);
			this._objComingState.SetActive(state == ModeItem.State.ComingSoon);
		}
		/// <summary>
		/// Reflects the last UpdateContentsVersionUI call. If neither the Open nor the Close object
		/// is active, it reports ComingSoon.
		/// </summary>
		public ModeItem.State GetState()
		{
			if (this._objOpenState.activeSelf)
			{
				return ModeItem.State.Open;
			}
			if (this._objCloseState.activeSelf)
			{
				return ModeItem.State.Close;
			}
			return ModeItem.State.ComingSoon;
		}
		/// <summary>
		/// Drops any partial second, so the countdown restarts its one-second cycle cleanly.
		/// </summary>
		public void Close()
		{
			this._elapsedTime = 0f;
		}
		private void _SetTimerDescription(int textTableID, int remainTimeSec, string strColor)
		{
			// The text-table string is expected to contain a {0} slot for the formatted remaining
			// time.
			string remainTime = Utility.GetRemainTime((float)remainTimeSec);
			this._labelStateTimer.text = string.Format(StringTable.GetString(textTableID), remainTime);
			this._labelStateTimer.color = Utility.hexToColor(strColor);
		}
		private void _touchItem(ButtonHandler btn)
		{
			if (this._touchCallback != null)
			{
				this._touchCallback(this._modeType);
			}
		}

        public ContentsVersionController.ContentsType GetContentsType()
        {
            return contentsType;
        }

        /// <summary>
        /// Story dungeons count only badge entries that are actually story dungeons. Gold mine,
        /// cave and golem ruin count any badge entry of their type, and every other mode returns
        /// false.
        /// </summary>
        private bool _getActiveBadge()
		{
			if (this._modeType == ModeItem.ModeItemType.Story_Dungeon)
			{
				List<long> dataList = BadgeManager.GetDataList(BadgeType.Dungeon_Story);
				for (int i = 0; i < dataList.Count; i++)
				{
					if (DungeonHelper.IsStoryDungeon((int)dataList[i]))
					{
						return true;
					}
				}
				return false;
			}
			if (this._modeType == ModeItem.ModeItemType.Gob_GoldMine)
			{
				return BadgeManager.GetDataCount(BadgeType.Dungeon_Gold) > 0;
			}
			if (this._modeType == ModeItem.ModeItemType.Ordeal_Cave)
			{
				return BadgeManager.GetDataCount(BadgeType.Dungeon_Cave) > 0;
			}
			return this._modeType == ModeItem.ModeItemType.Golem_Ruin && BadgeManager.GetDataCount(BadgeType.Dungeon_Daily) > 0;
		}
		/// <summary>
		/// Modes without a ticket mapping never report a ticket; otherwise any positive ticket
		/// currency counts.
		/// </summary>
		private bool _checkTicketByMode(ModeItem.ModeItemType modeType)
		{
			PParamData_One.ModeTicketType modeTicketType = this.ModeItemTypeToModeTicketType(modeType);
			if (modeTicketType == PParamData_One.ModeTicketType.MTT_None)
			{
				return false;
			}
			CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, (int)modeTicketType);
			int currency = Singleton<Account>.Instance.getCurrency(currencyType);
			return currency > 0;
		}
		/// <summary>
		/// Only these five dungeon modes have tickets; every other type maps to MTT_None.
		/// </summary>
		private PParamData_One.ModeTicketType ModeItemTypeToModeTicketType(ModeItem.ModeItemType modeType)
		{
			switch (modeType)
			{
			case ModeItem.ModeItemType.Story_Dungeon:
				return PParamData_One.ModeTicketType.MTT_BloodWings;
			case ModeItem.ModeItemType.Gob_GoldMine:
				return PParamData_One.ModeTicketType.MTT_GoldTicket;
			case ModeItem.ModeItemType.Ordeal_Cave:
				return PParamData_One.ModeTicketType.MTT_ExpTicket;
			case ModeItem.ModeItemType.Challenge_Tower:
				return PParamData_One.ModeTicketType.MTT_ChallengeTicket;
			case ModeItem.ModeItemType.Golem_Ruin:
				return PParamData_One.ModeTicketType.MTT_GolemTicket;
			}
			return PParamData_One.ModeTicketType.MTT_None;
		}
		private void _SetHideContentRaidDungeon()
		{
		}
	}
}
