/*
 * Lists guild quests in a reusable grid and counts down to their reset. Refresh takes the quest
 * list and sets the countdown from the guild's quest expiry time. It then updates or rebuilds the
 * grid while keeping the scroll position and shows the remaining reward count. update lowers the
 * countdown by the elapsed time. When the countdown reaches zero or jumps upward, update waits
 * briefly and then calls Logic.Quest.RefreshGuildQuest, as Init does.
 */
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using PParam3;

namespace PO.UI
{
    public class WigGuildQuest : Widget
    {
		public static Action<SimpleQuestInfo> TrackButtonCallback { set; get; }

		[SerializeField]
		UIReuseScrollView _scrollView;
		[SerializeField]
		UIReuseGrid reuseGrid;
		[SerializeField]
		UILabel noticeMessage;
		[SerializeField]
		UILabel _labelResetTime;

		[SerializeField]
		UILabel _labelRewardRemainCount;

		/// <summary>
		/// Seconds left until reset; set by Refresh and lowered by update.
		/// </summary>
		double _remainder_time;
		/// <summary>
		/// Delay in seconds before a refresh is requested; while above zero it also holds the label
		/// at zero.
		/// </summary>
		float _startResetTimer;

		int _rewardCount;
		int _division_min;

		/// <summary>
		/// Last whole-second value shown. Starting at int.MaxValue makes the first update redraw
		/// the label without starting a delay.
		/// </summary>
		int _old_time = int.MaxValue;

		public WigGuildQuest() : base(UpdateType.Update) { }

		protected override void Awake()
		{
			base.Awake();

			_division_min = PParam.Instance.GetData_ShareConstant(891552).Value;
		}

		protected override void OnEnable()
		{
			base.OnEnable();
		}

		public void Init()
		{
			Logic.Quest.RefreshGuildQuest();
		}

		public override void update(float elapsed_time)
		{
			_remainder_time -= elapsed_time;
			if (_remainder_time < 0)
				_remainder_time = 0;

			// Truncation means the label changes once per whole second; 12.7 and 12.1 both give
			// 12.
			int remainder_time = (int)_remainder_time;

			if (_old_time != remainder_time)
			{
				if (remainder_time == 0)
				{
					_startResetTimer = 2f;  //갱신후 0이 되는 순간 신호를 받고 있으면 잠시 기다린다.
				}
				else if (_old_time < remainder_time)
				{
					_startResetTimer = 0.5f;  //갱신후 0초에서 30초로 변경되는 코드가 생기면 잠시 기다린다.
				}

				_old_time = remainder_time;

				_ResetTimer(_old_time);
			}

			// The refresh request goes out once, on the call that brings the delay to zero or
			// below. Later calls skip this block until a new delay is set.
			if (_startResetTimer > 0)
			{
				TimeSpan ts = TimeSpan.FromSeconds(0);
				_labelResetTime.text = StringTable.GetString(PParamData_One._ID_TextTable.T_DIVISON_TIMER_01, ts.Days, ts.Hours, ts.Minutes, ts.Seconds);
				_startResetTimer -= elapsed_time;
				if (_startResetTimer <= 0)
				{
					Logic.Quest.RefreshGuildQuest();
				}
			}
		}

		void _ResetTimer(float remainder_time)
		{
			if (remainder_time < 0)
				remainder_time = 0;

			TimeSpan ts = TimeSpan.FromSeconds(remainder_time);
			_labelResetTime.text = StringTable.GetString(PParamData_One._ID_TextTable.T_DIVISON_TIMER_01, ts.Days, ts.Hours, ts.Minutes, ts.Seconds);
		}

		public void Refresh(List<SimpleQuestInfo> simpleInfoList)
		{
			// The expiry is compared with UtcNow. A past expiry gives a negative value, which
			// update clamps to zero.
			var remainder_time = Account.Instance.GuildContainer.ExpireTime_GuildQuest - DateTime.UtcNow;
			_remainder_time = remainder_time.TotalSeconds;

			_ResetTimer((float)_remainder_time);

			noticeMessage.gameObject.SetActive(simpleInfoList.Count == 0);

			//갱신전의 스크롤 위치 저장
			bool enableScroll = false;
			Vector3 old_pos = Vector3.zero;
			var all_cell_data = reuseGrid.GetAllCellData();
			if (all_cell_data != null && all_cell_data.Count > 0)
			{
				old_pos = _scrollView.transform.localPosition; //갱신전에 위치가져오고
				enableScroll = true;
			}

			var allCellData = reuseGrid.GetAllCellData();
			// With an equal count the existing cell data objects are reused in place, which
			// requires them to be QuestMenuGuildCellData; otherwise the grid is cleared and
			// rebuilt.
			if (allCellData.Count == simpleInfoList.Count)
			{
				for (int i = 0; i < simpleInfoList.Count; ++i)
				{
					var cellData = allCellData[i] as QuestMenuGuildCellData;
					cellData.Index = i;
					cellData.SimpleQuestInfo = simpleInfoList[i];
					// QuestData is the guild's quest entry whose PParam ID matches this quest.
					cellData.QuestData =
						Account.Instance.GuildContainer.GetGuildQuestList().Find(x => x.GuildQuestPParamID == simpleInfoList[i].QuestPParamID);
				}

				reuseGrid.UpdateAllCellData();
			}
			else
			{
				Clear();

				for (int i = 0; i < simpleInfoList.Count; ++i)
				{
					var newQuestData = new QuestMenuGuildCellData();
					newQuestData.Index = i;
					newQuestData.SimpleQuestInfo = simpleInfoList[i];
					newQuestData.QuestData =
						Account.Instance.GuildContainer.GetGuildQuestList().Find(x => x.GuildQuestPParamID == simpleInfoList[i].QuestPParamID);

					reuseGrid.AddItem(newQuestData);
				}
				reuseGrid.UpdateAllCellData(false);
			}

			// Updating the grid can move the scroll view, so the difference from the saved
			// position is applied back. This runs only when the grid had cells before.
			if (enableScroll) //갱신후 원래의 위치로 스크롤 이동
			{
				var new_pos = _scrollView.transform.localPosition;
				var diff = old_pos - new_pos;
				_scrollView.MoveRelative(diff);
			}

			_Set_RemainCount(Account.Instance.GuildContainer.GetGuildQuestRewardRemainCount());
		}

		private void _Set_RemainCount(int remainCount)
		{
			// The maximum comes from a shared constant and is shown next to the remaining count.
			var guild_quest_max_count = PParam.Instance.GetData_ShareConstant(887998);
			_labelRewardRemainCount.text = StringTable.GetString(PParamData_One._ID_TextTable.T_DESC_REWARD_OBTAIN_COUNT, remainCount, guild_quest_max_count.Value);
		}

		public void Clear()
		{
			// Removes the cells, resets the grid data, then clears its item list.
			reuseGrid.RemoveCellAll();
			reuseGrid.InitData();
			reuseGrid.ClearItem();
		}
	}
}
