/*
 * Drives fixed update, update and late update on a shared list of updatables and removes them
 * lazily. remove only flags an entry. lateUpdate walks the list backwards so that RemoveAt does
 * not skip items, and it drops the flagged entries there.
 */
using System.Collections.Generic;

namespace PO.UI
{
    public class NGUIUpdater : Singleton<NGUIUpdater>
    {
		private List<IUpdatable> _list = new List<IUpdatable>();
		public void fixedUpdate(float elapsed_time)
		{
			for (int i = 0; i < this._list.Count; i++)
			{
				if (!this._list[i].IsRemoved)
				{
					this._list[i].fixedUpdate(elapsed_time);
				}
			}
		}
		public void update(float elapsed_time)
		{
			for (int i = 0; i < this._list.Count; i++)
			{
				if (!this._list[i].IsRemoved)
				{
					this._list[i].update(elapsed_time);
				}
			}
		}
		public void lateUpdate(float elapsed_time)
		{
			for (int i = this._list.Count - 1; i >= 0; i--)
			{
				if (!this._list[i].IsRemoved)
				{
					this._list[i].lateUpdate(elapsed_time);
				}
				else
				{
					this._list.RemoveAt(i);
				}
			}
		}
		public void add(IUpdatable updatable)
		{
			bool isAdded = updatable.IsAdded;
			if (!isAdded)
			{
				updatable.IsAdded = true;
				// An entry that is removed and then re-added before the next lateUpdate is still
				// in the list, so it is only unflagged and not added twice.
				bool isPending = updatable.IsRemoved && this._list.Contains(updatable);
				updatable.IsRemoved = false;
				if (!isPending)
				{
					this._list.Add(updatable);
				}
			}
		}
		public void remove(IUpdatable updatable)
		{
			updatable.IsAdded = false;
			updatable.IsRemoved = true;
		}
	}
}
