/*
 * Lets the player tick daily quests and hand the ticked set to a performer object that plays them
 * automatically. Refresh rebuilds the grid cells from the quest list and keeps a parallel tick
 * list that survives rebuilds. The start button loads the performer and stores the ticked cells on
 * the world's AutoPlayManager. OnOpenWindow re-attaches to a performer already held there, and
 * update counts down to the daily reset. When the countdown reaches zero, update stops the run and
 * refreshes daily quests.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
	namespace UI
	{
		public class WinAutoProgressDailyQuest : WindowBase
		{
			[SerializeField]
			private UILabel _titleLabel;

			[SerializeField]
			private GameObject _autoProgressStartButton;

			[SerializeField]
			private BoxCollider _autoProgressStartButtonCollider;

			private UILabel _autoProgressStartButtonLabel;

			[SerializeField]
			private GameObject _autoProgressStopButton;

			private UILabel _autoProgressStopButtonLabel;

			[SerializeField]
			private GameObject _allQuestSelectBox;

			[SerializeField]
			private BoxCollider _allQuestSelectBoxCollider;

			[SerializeField]
			private GameObject _allQuestSelectBoxIcon;

			[SerializeField]
			private UIReuseScrollView _scrollView;

			[SerializeField]
			private UIReuseGrid reuseGrid;

			[SerializeField]
			private UILabel noticeMessage;

			[SerializeField]
			private GameObject _resetTimeContainer;

			[SerializeField]
			private UILabel _labelResetTime;

			/// <summary>
			/// Tick state per quest, indexed like the list passed to Refresh; null means the next
			/// Refresh rebuilds it from defaults.
			/// </summary>
			private List<QuestAutoProgressCellData> _checkAutoProcessQuestCellInfo = null;

			/// <summary>
			/// Cells that were ticked when the run started; Refresh matches against them by
			/// QuestPParamID while a performer runs.
			/// </summary>
			private List<QuestAutoProgressCellData> _autoProcessingQuestCellInfo;

			/// <summary>
			/// Non-null only while an automatic run is active; the start and stop handlers use it
			/// to tell the two states apart.
			/// </summary>
			private GameObject _autoProgressDailyQuestPerformer;

			private double _remainder_time;

			/// <summary>
			/// Starts at int.MaxValue so the first update always differs from the whole-second
			/// count and writes the label.
			/// </summary>
			private int _old_time = int.MaxValue;

			/// <summary>
			/// Seconds left in the grace period after the countdown hits zero, during which the
			/// label shows zero.
			/// </summary>
			private float _startResetTimer;

			private bool _setButtonStateFirst;

			private float _setButtonFirstTimer;

			public static Action<SimpleQuestInfo> AutoProgressQuestStartCallback
			{
				get;
				set;
			}

			public WinAutoProgressDailyQuest()
				: base(WinID.AutoProgressDailyQuest, UpdateType.Update)
			{
			}

			protected override void Awake()
			{
				base.Awake();
				if ((bool)_autoProgressStartButton && (bool)_autoProgressStopButton)
				{
					_autoProgressStartButtonLabel = Utility.findChildComponent<UILabel>(_autoProgressStartButton, "AutoProgressButtonLabel", true);
					if ((bool)_autoProgressStartButtonLabel)
					{
						_autoProgressStartButtonLabel.text = StringTable.GetString(320581);
					}
					_autoProgressStopButtonLabel = Utility.findChildComponent<UILabel>(_autoProgressStopButton, "AutoProgressStopButtonLabel", true);
					if ((bool)_autoProgressStopButtonLabel)
					{
						_autoProgressStopButtonLabel.text = StringTable.GetString(879150);
					}
					SetQuestStartButton(false);
					// Acts only when no run is active and at least one cell is ticked; otherwise
					// the click does nothing.
					ButtonHandler.Click(_autoProgressStartButton, delegate
					{
						if (_autoProgressDailyQuestPerformer == null)
						{
							List<SimpleQuestInfo> list = CheckAutoProgressQuestCell();
							// The ticked cells are also stored on AutoPlayManager so a later
							// window instance can restore them in OnOpenWindow.
							_autoProcessingQuestCellInfo = GetAutoProgressQuestCellData();
							if (list.Count > 0)
							{
								_autoProgressDailyQuestPerformer = (SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_AutoProgressQuestPerformer") as GameObject);
								AutoProgressDailyQuestPerformer component = _autoProgressDailyQuestPerformer.GetComponent<AutoProgressDailyQuestPerformer>();
								// The performer gets this window's game object and the ticked
								// quests in grid order.
								component._Init(base.gameObject, list);
								SetQuestStartButton(true);
								SingletonMB<World>.Instance.AutoPlayManager._autoProcessingQuestCellInfo = _autoProcessingQuestCellInfo;
								_WindowClose();
							}
						}
					});
					ButtonHandler.Click(_autoProgressStopButton, delegate
					{
						if (_autoProgressDailyQuestPerformer != null)
						{
							StopAutoProgressQuest();
						}
					});
				}
				if (_allQuestSelectBox != null && _allQuestSelectBoxIcon != null)
				{
					_allQuestSelectBoxIcon.SetActive(true);
					ButtonHandler.Click(_allQuestSelectBox, delegate
					{
						_allQuestSelectBoxIcon.SetActive(!_allQuestSelectBoxIcon.activeSelf);
						// Dropping the tick list makes the next Refresh rebuild every tick from
						// the new state of the select-all icon.
						_checkAutoProcessQuestCellInfo = null;
						Logic.Quest.RefreshQuestMenuWindow();
					});
				}
				if ((bool)_titleLabel)
				{
					_titleLabel.text = StringTable.GetString(879158);
				}
			}

			protected override void OnOpenWindow()
			{
				base.OnOpenWindow();
				if (_autoProgressDailyQuestPerformer == null)
				{
					// A run started by an earlier window instance is kept by AutoPlayManager, so
					// the buttons and tick set are restored from it.
					if (SingletonMB<World>.Instance.AutoPlayManager._autoProgressDailyPerformer != null)
					{
						_autoProgressDailyQuestPerformer = SingletonMB<World>.Instance.AutoPlayManager._autoProgressDailyPerformer;
						_autoProcessingQuestCellInfo = SingletonMB<World>.Instance.AutoPlayManager._autoProcessingQuestCellInfo;
						AutoProgressDailyQuestPerformer component = _autoProgressDailyQuestPerformer.GetComponent<AutoProgressDailyQuestPerformer>();
						component._GetCaller(base.gameObject);
						SetQuestStartButton(true);
					}
					else
					{
						_autoProcessingQuestCellInfo = null;
						_autoProcessingQuestCellInfo = new List<QuestAutoProgressCellData>();
						SetQuestStartButton(false);
						_allQuestSelectBoxIcon.SetActive(true);
						_checkAutoProcessQuestCellInfo = null;
					}
				}
			}

			public void _WindowClose()
			{
				_checkAutoProcessQuestCellInfo = null;
				Close();
			}

			public override void update(float elapsed_time)
			{
				_remainder_time -= elapsed_time;
				if (_remainder_time < 0.0)
				{
					_remainder_time = 0.0;
				}
				// Truncates toward zero, so 59.7 s left shows as 59 and the label changes once per
				// whole second.
				int remainSeconds = (int)_remainder_time;
				if (_old_time != remainSeconds)
				{
					// Arms a two-second grace period when the whole-second count changes to zero.
					if (remainSeconds == 0)
					{
						_startResetTimer = 2f;
					}
					_old_time = remainSeconds;
					_ResetTimer(_old_time);
				}
				if (_startResetTimer > 0f)
				{
					TimeSpan ts = TimeSpan.FromSeconds(0.0);
					_labelResetTime.text = Utility.GetRemainTimeToString(ts);
					_startResetTimer -= elapsed_time;
					// When the grace period ends, the run is stopped and daily quests are
					// refreshed.
					if (_startResetTimer <= 0f)
					{
						StopAutoProgressQuest();
						Logic.Quest.RerefshDailyQuest();
					}
				}
				// The first button-state check waits until 0.1 s of updates have passed while the
				// object is active. After that, Refresh updates the buttons directly.
				if (!_setButtonStateFirst && base.gameObject.activeSelf)
				{
					if (_setButtonFirstTimer < 0.1)
					{
						_setButtonFirstTimer += elapsed_time;
					}
					else
					{
						ChangeProgressQuestButtonState();
						_setButtonStateFirst = true;
					}
				}
			}

			private void _ResetTimer(float remainder_time)
			{
				if (remainder_time < 0f)
				{
					remainder_time = 0f;
				}
				TimeSpan ts = TimeSpan.FromSeconds(remainder_time);
				_labelResetTime.text = Utility.GetRemainTimeToString(ts);
			}

			/// <summary>
			/// Rebuilds all cells from the given quest list. With no run active, ticks come from
			/// the stored tick list, or from defaults when it is null. With a run active, only
			/// cells that were ticked at start and are still in progress are shown, and they cannot
			/// be touched.
			/// </summary>
			public void Refresh(List<SimpleQuestInfo> simpleInfoList)
			{
				// True when a tick list already exists, so stored ticks are reused instead of
				// defaults.
				bool isFirst = _checkAutoProcessQuestCellInfo != null;
				if (!isFirst)
				{
					_checkAutoProcessQuestCellInfo = new List<QuestAutoProgressCellData>();
				}
				DailyResetTimeInfo dailyResetTimeInfo = Singleton<Account>.Instance.TimeContainer.DailyResetTimeInfo;
				// Seconds until the next daily reset time of day, read from server time, restart
				// the countdown.
				TimeSpan closestRemainTime_TimeOfDay = Utility.GetClosestRemainTime_TimeOfDay(dailyResetTimeInfo.ServerTimeNow, dailyResetTimeInfo.DailyResetTime.Hour, dailyResetTimeInfo.DailyResetTime.Minute);
				_remainder_time = closestRemainTime_TimeOfDay.TotalSeconds;
				_ResetTimer((float)_remainder_time);
				_resetTimeContainer.SetActive(true);
				bool hadCells = false;
				Vector3 savedScrollPosition = Vector3.zero;
				// If cells were shown before, the scroll offset is saved so the rebuild keeps the
				// user's place.
				List<IReuseCellData> allCellData = reuseGrid.GetAllCellData();
				if (allCellData != null && allCellData.Count > 0)
				{
					savedScrollPosition = _scrollView.transform.localPosition;
					hadCells = true;
				}
				noticeMessage.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_NO_DAILY_QUEST);
				Clear();
				for (int i = 0; i < simpleInfoList.Count; i++)
				{
					QuestBase quest = Singleton<Account>.Instance.QuestContainer.Find(simpleInfoList[i]);
					QuestState questState = Logic.Quest.CheckQuestStateForUI(quest.GetTargetType(), quest.GetState());
					// Finished quests get no cell. On a fresh tick list they still add a
					// placeholder, so the tick list stays aligned with simpleInfoList indices.
					if (questState == QuestState.Completed || questState == QuestState.Achieve)
					{
						if (!isFirst)
						{
							_checkAutoProcessQuestCellInfo.Add(new QuestAutoProgressCellData());
						}
						continue;
					}
					QuestAutoProgressCellData questAutoProgressCellData = new QuestAutoProgressCellData();
					questAutoProgressCellData.Index = i;
					questAutoProgressCellData.SimpleInfo = simpleInfoList[i];
					questAutoProgressCellData.TabType = WinQuestMenu.TabType.Daily;
					questAutoProgressCellData.IsAutoProcessing = false;
					questAutoProgressCellData.EnableAutoProgress = ((Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand) ? PParam.Instance.GetData_QuestDaily_Arkand(questAutoProgressCellData.SimpleInfo.QuestPParamID).AutoProgress : PParam.Instance.GetData_QuestDaily_Belzebue(questAutoProgressCellData.SimpleInfo.QuestPParamID).AutoProgress);
					if (_autoProgressDailyQuestPerformer == null)
					{
						if (!isFirst)
						{
							// Default tick: the quest is in progress, allows auto progress (value
							// 1) and the select-all icon is on.
							questAutoProgressCellData.IsAutoProgress = (questState == QuestState.Progress && questAutoProgressCellData.EnableAutoProgress == 1 && _allQuestSelectBoxIcon.activeSelf);
							_checkAutoProcessQuestCellInfo.Add(questAutoProgressCellData);
						}
						else
						{
							// Reuses the stored tick at the same quest-list index; a quest that
							// has left the Progress state is unticked.
							questAutoProgressCellData.IsAutoProgress = (questState == QuestState.Progress && _checkAutoProcessQuestCellInfo[i].IsAutoProgress);
						}
						questAutoProgressCellData.EnableTouchButton = true;
					}
					else
					{
						if (_autoProcessingQuestCellInfo != null)
						{
							int sameInfoIndex = FindSameSimpleQuestInfoIndex(simpleInfoList[i]);
							if (sameInfoIndex != -1)
							{
								questAutoProgressCellData.IsAutoProgress = (questState == QuestState.Progress && _autoProcessingQuestCellInfo[sameInfoIndex].IsAutoProgress);
							}
							else
							{
								questAutoProgressCellData.IsAutoProgress = false;
							}
							if (!questAutoProgressCellData.IsAutoProgress)
							{
								// Quests not part of the running set are hidden while the run is
								// active.
								continue;
							}
						}
						// Marks the cell whose quest the performer is currently playing.
						if (_autoProgressDailyQuestPerformer.GetComponent<AutoProgressDailyQuestPerformer>()._GetProcessingQuestInfo().QuestPParamID == simpleInfoList[i].QuestPParamID)
						{
							questAutoProgressCellData.IsAutoProcessing = true;
						}
						questAutoProgressCellData.EnableTouchButton = false;
					}
					reuseGrid.AddItem(questAutoProgressCellData);
				}
				if (hadCells)
				{
					Vector3 localPosition = _scrollView.transform.localPosition;
					// Moves the scroll view back by the difference between the saved position and
					// its position after the rebuild.
					_scrollView.MoveRelative(savedScrollPosition - localPosition);
				}
				reuseGrid.UpdateAllCellData();
				// The notice shows when there is no quest or no cell survived filtering.
				noticeMessage.gameObject.SetActive(simpleInfoList.Count == 0 || !(reuseGrid.GetAllCellData().Count > 0));
				if (_setButtonStateFirst)
				{
					ChangeProgressQuestButtonState();
				}
			}

			public void Clear()
			{
				reuseGrid.RemoveCellAll();
				reuseGrid.InitData();
				reuseGrid.ClearItem();
			}

			/// <summary>
			/// Index is the grid cell index; the tick list is reached through the cell's own list
			/// index, since finished quests add tick entries but no cells.
			/// </summary>
			public void CheckAutoProgressQuest(bool checkAutoQuest, int index)
			{
				QuestAutoProgressCellData questAutoProgressCellData = (QuestAutoProgressCellData)reuseGrid.GetCellData(index);
				questAutoProgressCellData.IsAutoProgress = checkAutoQuest;
				reuseGrid.UpdateCellData(index, questAutoProgressCellData);
				if (_checkAutoProcessQuestCellInfo != null)
				{
					_checkAutoProcessQuestCellInfo[questAutoProgressCellData.Index].IsAutoProgress = checkAutoQuest;
				}
				ChangeProgressQuestButtonState();
			}

			/// <summary>
			/// With nothing ticked, the start button is disabled and the select-all icon is
			/// cleared. The select-all box stays usable only if some cell allows auto progress.
			/// Otherwise the icon is on only when every auto-capable cell is ticked. For example,
			/// with EnableAutoProgress 1, 1, 0 and only the first ticked, the icon turns off.
			/// </summary>
			private void ChangeProgressQuestButtonState()
			{
				List<SimpleQuestInfo> list = CheckAutoProgressQuestCell();
				if (list.Count <= 0)
				{
					_autoProgressStartButtonCollider.enabled = false;
					_allQuestSelectBoxIcon.SetActive(false);
					for (int i = 0; i < reuseGrid.GetAllCellData().Count; i++)
					{
						QuestAutoProgressCellData questAutoProgressCellData = (QuestAutoProgressCellData)reuseGrid.GetCellData(i);
						if (questAutoProgressCellData.EnableAutoProgress == 1)
						{
							_allQuestSelectBoxCollider.enabled = true;
							return;
						}
					}
					_allQuestSelectBoxCollider.enabled = false;
				}
				else
				{
					_autoProgressStartButtonCollider.enabled = true;
					_allQuestSelectBoxCollider.enabled = true;
					for (int j = 0; j < reuseGrid.GetAllCellData().Count; j++)
					{
						QuestAutoProgressCellData questAutoProgressCellData2 = (QuestAutoProgressCellData)reuseGrid.GetCellData(j);
						if (questAutoProgressCellData2.EnableAutoProgress == 1 && !questAutoProgressCellData2.IsAutoProgress)
						{
							_allQuestSelectBoxIcon.SetActive(false);
							return;
						}
					}
					_allQuestSelectBoxIcon.SetActive(true);
				}
			}

			/// <summary>
			/// Collects the quest info of ticked cells in grid order; an empty result means nothing
			/// can start.
			/// </summary>
			private List<SimpleQuestInfo> CheckAutoProgressQuestCell()
			{
				List<SimpleQuestInfo> list = new List<SimpleQuestInfo>();
				for (int i = 0; i < reuseGrid.GetAllCellData().Count; i++)
				{
					QuestAutoProgressCellData questAutoProgressCellData = (QuestAutoProgressCellData)reuseGrid.GetCellData(i);
					if (questAutoProgressCellData.IsAutoProgress)
					{
						list.Add(questAutoProgressCellData.SimpleInfo);
					}
				}
				return list;
			}

			private List<QuestAutoProgressCellData> GetAutoProgressQuestCellData()
			{
				List<QuestAutoProgressCellData> list = new List<QuestAutoProgressCellData>();
				for (int i = 0; i < reuseGrid.GetAllCellData().Count; i++)
				{
					QuestAutoProgressCellData questAutoProgressCellData = (QuestAutoProgressCellData)reuseGrid.GetCellData(i);
					if (questAutoProgressCellData.IsAutoProgress)
					{
						list.Add(questAutoProgressCellData);
					}
				}
				return list;
			}

			/// <summary>
			/// Returns the position in the ticked-at-start list of the entry with the same
			/// QuestPParamID, or -1 if none matches.
			/// </summary>
			public int FindSameSimpleQuestInfoIndex(SimpleQuestInfo simpleQuestInfo)
			{
				int result = -1;
				if (_autoProcessingQuestCellInfo.Find((QuestAutoProgressCellData e) => e.SimpleInfo.QuestPParamID == simpleQuestInfo.QuestPParamID) != null)
				{
					result = _autoProcessingQuestCellInfo.FindIndex((QuestAutoProgressCellData e) => e.SimpleInfo.QuestPParamID == simpleQuestInfo.QuestPParamID);
				}
				return result;
			}

			/// <summary>
			/// Stops the performer if one exists, then always clears the tick list and refreshes
			/// the quest menu so cells rebuild with defaults.
			/// </summary>
			private void StopAutoProgressQuest()
			{
				if ((bool)_autoProgressDailyQuestPerformer)
				{
					SingletonMB<World>.Instance.AutoPlayManager.DisableQuest();
					AutoProgressDailyQuestPerformer component = _autoProgressDailyQuestPerformer.GetComponent<AutoProgressDailyQuestPerformer>();
					component._StopQuestPlayCoroutine(false);
					_autoProgressDailyQuestPerformer = null;
				}
				_checkAutoProcessQuestCellInfo = null;
				Logic.Quest.RefreshQuestMenuWindow();
				SetQuestStartButton(false);
			}

			/// <summary>
			/// Start mode shows only the stop button and hides the select-all box; stop mode does
			/// the reverse.
			/// </summary>
			private void SetQuestStartButton(bool start)
			{
				if (_autoProgressStartButton != null && _autoProgressStopButton != null)
				{
					if (start)
					{
						_autoProgressStartButton.SetActive(false);
						_autoProgressStopButton.SetActive(true);
						_allQuestSelectBox.SetActive(false);
					}
					else
					{
						_autoProgressStartButton.SetActive(true);
						_autoProgressStopButton.SetActive(false);
						_allQuestSelectBox.SetActive(true);
					}
				}
			}
		}
	}
}
