/*
 * Keeps a skill's display values as a copy of the source dictionary's entries; adding a key that
 * is already present throws ArgumentException, and GetCopyObject shares the same Data dictionary.
 */
using System.Collections.Generic;

using PParam3;

namespace PO.Skill
{
	public class DisplayData
	{
		public Dictionary<string, object> Data = new Dictionary<string, object>();

		public virtual void parse(Dictionary<string, object> data) {
			var dicEnum = data.GetEnumerator();
			while (dicEnum.MoveNext())
			{
				Data.Add(dicEnum.Current.Key, dicEnum.Current.Value);
			}
		}
		public virtual object GetCopyObject() {
			return this.MemberwiseClone();
		}

	}
}
