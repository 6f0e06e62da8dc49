/*
 * Shows kill announcements in a fixed pool of KillLogItem rows laid out by a UIGrid, used as a
 * ring buffer. A new entry takes the slot after the active ones, and entries beyond the pool size
 * wait in a queue. Each frame the grid slides upward toward a target height so hidden rows scroll
 * away smoothly. The oldest (focused) row is hidden once its time is over, and KillLogItem reports
 * the finished hide through a static callback that frees the slot and advances the ring start.
 * Clear resets all of this state and runs on Awake, enable and disable.
 */
using System.Collections.Generic;
using PO.Logic;
using UnityEngine;

namespace PO.UI
{
	public class WigKillLog : Widget
	{
		public class LogData
		{
			public string KillMark_Icon_Name;
			public string Left_Icon_Name;
			public string Left_Hero_Name;
			public string Right_Icon_Name;
			public string Right_Hero_Name;

			public LogData(string killMark_Icon_Name, string left_Icon_Name, string left_Hero_Name, string right_Icon_Name, string right_Hero_Name)
			{
				KillMark_Icon_Name = killMark_Icon_Name;
				Left_Icon_Name = left_Icon_Name;
				Left_Hero_Name = left_Hero_Name;
				Right_Icon_Name = right_Icon_Name;
				Right_Hero_Name = right_Hero_Name;
			}
		}

		[SerializeField] private UIGrid _logItemGrid = null;
		[SerializeField] private List<KillLogItem> _logItemList = null;
		private Queue<WigKillLog.LogData> _reservedLogData = new Queue<WigKillLog.LogData>();

		private int _handingItemIndex;
		private int _activeItemCount;
		private int _activeItemCountMax;

		private float _currentHeight;
		private float _targetHeight;

		private KillLogItem _focusedLogItem;

		public WigKillLog() : base(UpdateType.Update | UpdateType.WithAlwaysUpdate)
		{
			// NOP;
		}

		protected override void Awake()
		{
			base.Awake();

			// The callback is static, so every KillLogItem reports to whichever WigKillLog
			// assigned it last in Awake.
			KillLogItem.HideCompleteCallback = _logHideComplete;
			Clear();
		}

		private bool _enable;
		protected override void OnEnable()
		{
			base.OnEnable();

			_enable = true;

			Clear();
		}

		protected override void OnDisable()
		{
			base.OnDisable();

			_enable = false;

			Clear();
		}

		public void Clear()
		{
			_focusedLogItem = null;

			_handingItemIndex = 0;
			_activeItemCount = 0;
			_activeItemCountMax = _logItemList.Count;

			_currentHeight = 0;
			_targetHeight = 0;

			for (int i = 0; i < _logItemList.Count; ++i)
			{
				// Each item gets its list index as the handle it later passes back to
				// _logHideComplete.
				_logItemList[i].Init(i);
				_logItemList[i].Clear();
				_logItemList[i].transform.SetAsLastSibling();
			}

			_reservedLogData.Clear();

			_logItemGrid.transform.localPosition = Vector3.zero;
			_logItemGrid.Reposition();
		}

		public void AddKillLog(string IconName_KillMark, string IconName_killer, string heroName_killer, string IconName_dead, string heroName_dead)
		{
			// While disabled, new logs are dropped rather than queued.
			if (!_enable)
				return;

			LogData logData =
				new LogData(IconName_KillMark, IconName_killer, heroName_killer, IconName_dead, heroName_dead);

			// When every slot is in use, the entry waits in the queue and update shows it once a
			// slot frees.
			if (_activeItemCount >= _activeItemCountMax)
				_reservedLogData.Enqueue(logData);
			else
				_showLog(logData);
		}

		public override void update(float elapsed_time)
		{
			if (!_enable)
				return;

			if (_currentHeight < _targetHeight)
			{
				// The grid rises at one cell height per KillLog_DisappearDuration seconds. For
				// example, cellHeight 40 and duration 0.5 give 80 units per second, so one hidden
				// row scrolls away in 0.5 s; the clamp below stops it at the target.
				_currentHeight += elapsed_time * _logItemGrid.cellHeight / Config.KillLog_DisappearDuration;

				if (_currentHeight >= _targetHeight)
					_currentHeight = _targetHeight;
			}

			if (_logItemGrid.transform.localPosition.y != _currentHeight)
				_logItemGrid.transform.localPosition = Vector3.up * _currentHeight;

			if (_focusedLogItem == null)
				return;

			if (_focusedLogItem.IsTimeOver())
			{
				var powerSaveMode = PowerSaveMode.IsPowerSaveModeOn() || WigMainMenu.IsMenuOpen;
				// Hide's result decides whether the grid scrolls up by one row; the flag passed in
				// is true in power-save mode or while the main menu is open.
				if (_focusedLogItem.Hide(powerSaveMode))
					_targetHeight += _logItemGrid.cellHeight;
			}

			// With a backlog and no free slot, the focused row is skipped so its slot frees
			// sooner.
			if (_reservedLogData.Count >= 1)
			{
				if (_activeItemCount < _activeItemCountMax)
					_showLog(_reservedLogData.Dequeue());
				else
					_focusedLogItem.Skip();
			}
		}

		private void _showLog(WigKillLog.LogData logData)
		{
			// The slot is the ring start plus the active count, wrapped by capacity; for example
			// start 3, 2 active and capacity 4 give slot 1.
			int handling = (_handingItemIndex + _activeItemCount) % _activeItemCountMax;

			KillLogItem item = _logItemList[handling];
			item.Show(logData.KillMark_Icon_Name,
				logData.Left_Icon_Name, logData.Left_Hero_Name,
				logData.Right_Icon_Name, logData.Right_Hero_Name);

			item.transform.localPosition = Vector3.zero;

			_logItemGrid.Reposition();
			// Lowering the grid and both heights by one cell keeps update from pulling the grid
			// back up for the new row; only hidden rows raise the target.
			_logItemGrid.transform.localPosition += Vector3.down * _logItemGrid.cellHeight;

			_currentHeight -= _logItemGrid.cellHeight;
			_targetHeight -= _logItemGrid.cellHeight;

			++_activeItemCount;

			// The first row shown into an empty log becomes the focused one.
			if (_focusedLogItem == null)
				_focusedLogItem = item;
		}

		private void _logHideComplete(int handle)
		{
			if (!_enable)
				return;

			Component logItem = _logItemList[handle];

			// The freed item moves to the end of the sibling order before being deactivated.
			logItem.transform.SetAsLastSibling();
			logItem.gameObject.SetActive(false);

			--_activeItemCount;
			// The ring start moves past the freed slot and wraps to zero; for example handle 3
			// with capacity 4 gives 0.
			_handingItemIndex = handle + 1;

			if (_handingItemIndex >= _activeItemCountMax)
				_handingItemIndex = 0;


			// The next oldest row takes focus, or none when the log is empty.
			if (_activeItemCount > 0)
				_focusedLogItem = _logItemList[_handingItemIndex];
			else
				_focusedLogItem = null;
		}
	}
}
