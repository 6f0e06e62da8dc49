using System.Collections.Generic;

namespace PO
{
	/// <summary>
	/// Dispatches update, late and fixed update to registered listeners; removal is deferred and
	/// state is kept as flag bits inside each listener's UpdateType.
	/// </summary>
	public class Updater : Singleton<Updater>
	{
		// UpdateType 타입변수의 값에서 사용할 상태 플래그 비트
		private readonly UpdateType IS_ADDED = UpdateType.AddedFlagBit;
		private readonly UpdateType IS_STARTED = UpdateType.StartedFlagBit;
		private readonly UpdateType IS_RESERVE_REMOVE = UpdateType.ReserveRemoveFlagBit;

		private List<IUpdateListener> _updateList = new List<IUpdateListener>();
		private List<IUpdateListener> _lateUpdateList = new List<IUpdateListener>();
		private List<IUpdateListener> _fixedUpdateList = new List<IUpdateListener>();

		public void Add(IUpdateListener listener)
		{
			_Add(listener);
		}

		public void Start(IUpdateListener listener)
		{
			_Add(listener);

			// Only started listeners get update calls; one added with Add stays in the lists but
			// is skipped until Start.
			listener.UpdateType |= IS_STARTED;
		}

		public void Stop(IUpdateListener listener)
		{
			// Listeners carrying all WithAlwaysUpdate bits ignore Stop and leave only through
			// Remove.
			if ((listener.UpdateType & UpdateType.WithAlwaysUpdate) != UpdateType.WithAlwaysUpdate)
			{
				_Remove(listener);
			}
		}

		public void Remove(IUpdateListener listener)
		{
			_Remove(listener);
		}

		private void _Add(IUpdateListener listener)
		{
			// Listeners of type None are never listed, so add and remove do nothing for them.
			if (listener.UpdateType == UpdateType.None)
				return;

			if ((listener.UpdateType & IS_ADDED) == IS_ADDED)
			{
				// 이미추가되어있는데 이번에도 등록요청이 들어온 경우 목록에선 제거예약 되어있는 상태
				if ((listener.UpdateType & IS_RESERVE_REMOVE) == IS_RESERVE_REMOVE)
				{
					// 제거예약 해제
					listener.UpdateType &= ~IS_RESERVE_REMOVE;
				}

				// 이미 목록에 추가되어있으므로 더이상 진행하지 않음.
				return;
			}

			// A listener may sit in several lists at once, one per update bit it carries.
			if ((listener.UpdateType & UpdateType.Update) == UpdateType.Update)
			{
				_updateList.Add(listener);
			}

			if ((listener.UpdateType & UpdateType.LateUpdate) == UpdateType.LateUpdate)
			{
				_lateUpdateList.Add(listener);
			}

			if ((listener.UpdateType & UpdateType.FixUpdate) == UpdateType.FixUpdate)
			{
				_fixedUpdateList.Add(listener);
			}

			listener.UpdateType |= IS_ADDED;
		}

		private void _Remove(IUpdateListener listener)
		{
			if (listener.UpdateType == UpdateType.None)
				return;

			// Removing something not added is a no-op, so double Remove is harmless.
			if ((listener.UpdateType & IS_ADDED) == IS_ADDED) // 추가된 상태에서만 제거예약 붙여줌
			{
				// 추가된 상태에서는 바로 제거하지 않고 예약으로만 돌림.
				// 업데이트시 한 프레임씩 밀리되, 하나씩만 업데이트를 호출하여 End를 정상적으로 호출하기 위함.
				listener.UpdateType |= IS_RESERVE_REMOVE;
			}
		}

		/// <summary>
		/// Pulls the listener from all three lists at once, so the first loop to meet the reserved
		/// flag removes it everywhere.
		/// </summary>
		private void _RemoveListener(IUpdateListener listener)
		{
			// UpdateFlag Off
			listener.UpdateType &= ~IS_ADDED;
			listener.UpdateType &= ~IS_RESERVE_REMOVE;

			_updateList.Remove(listener);
			_lateUpdateList.Remove(listener);
			_fixedUpdateList.Remove(listener);
		}

		public void update(float elapsed_time)
		{
			// Iterates backwards so removing the current entry, or listeners added during a call,
			// never skips or repeats an index.
			for (int i = _updateList.Count - 1; i >= 0; i--)
			{
				IUpdateListener updateListener = _updateList[i];

				// 제거예약된 녀석은 완전히 제거함.
				if ((updateListener.UpdateType & IS_RESERVE_REMOVE) == IS_RESERVE_REMOVE)
				{
					_RemoveListener(updateListener);
				}
				// 리스트에 추가되어있고, 시작된 녀석만 Update 호출함.
				else if ((updateListener.UpdateType & IS_STARTED) == IS_STARTED)
				{
					updateListener.update(elapsed_time);
				}
			}
		}

		public void lateUpdate(float elapsed_time)
		{
			for (int i = _lateUpdateList.Count - 1; i >= 0; i--)
			{
				IUpdateListener updateListener = _lateUpdateList[i];

				// 제거예약된 녀석은 완전히 제거함.
				if ((updateListener.UpdateType & IS_RESERVE_REMOVE) == IS_RESERVE_REMOVE)
				{
					_RemoveListener(updateListener);
				}
				// 리스트에 추가되어있고, 시작된 녀석만 Update 호출함.
				else if ((updateListener.UpdateType & IS_STARTED) == IS_STARTED)
				{
					updateListener.lateUpdate(elapsed_time);
				}
			}
		}

		public void fixedUpdate(float elapsed_time)
		{
			for (int i = _fixedUpdateList.Count - 1; i >= 0; i--)
			{
				IUpdateListener updateListener = _fixedUpdateList[i];

				// 제거예약된 녀석은 완전히 제거함.
				if ((updateListener.UpdateType & IS_RESERVE_REMOVE) == IS_RESERVE_REMOVE)
				{
					_RemoveListener(updateListener);
				}
				// 리스트에 추가되어있고, 시작된 녀석만 Update 호출함.
				else if ((updateListener.UpdateType & IS_STARTED) == IS_STARTED)
				{
					updateListener.fixedUpdate(elapsed_time);
				}
			}
		}
	}
}
