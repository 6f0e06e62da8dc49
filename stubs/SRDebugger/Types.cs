// Stand-in for SRDebugger's PinAlignment, CircularBuffer and OptionDefinition: the types its service interfaces
// (held by the project) name.
using System.Collections;
using System.Collections.Generic;

namespace SRDebugger
{
	public enum PinAlignment { TopLeft, TopRight, BottomLeft, BottomRight, CenterLeft, CenterRight, TopCenter, BottomCenter }

	// Keeps the last Capacity items pushed; the oldest goes first when full.
	public class CircularBuffer<T> : IEnumerable<T>
	{
		readonly T[] mItems;
		int mStart;
		int mCount;

		public CircularBuffer(int capacity) { mItems = new T[capacity]; }

		public int Capacity { get { return mItems.Length; } }
		public int Count { get { return mCount; } }

		public T this[int index] { get { return mItems[(mStart + index) % mItems.Length]; } }

		public void PushBack(T item)
		{
			if (mItems.Length == 0) return;
			if (mCount < mItems.Length) mItems[(mStart + mCount++) % mItems.Length] = item;
			else { mItems[mStart] = item; mStart = (mStart + 1) % mItems.Length; }
		}

		public void Clear() { mStart = 0; mCount = 0; }

		public IEnumerator<T> GetEnumerator() { for (int i = 0; i < mCount; i++) yield return this[i]; }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}

namespace SRDebugger.Internal
{
	public class OptionDefinition
	{
		public string Name { get; private set; }
		public string Category { get; private set; }
		public int SortPriority { get; private set; }

		public OptionDefinition(string name, string category, int sortPriority)
		{
			Name = name;
			Category = category;
			SortPriority = sortPriority;
		}
	}
}
