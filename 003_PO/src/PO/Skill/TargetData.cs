/*
 * Parses one target definition of a skill sequence and treats all four keys as required;
 * GetCopyObject is shallow, so copies share the Center list.
 */
using System.Collections.Generic;
using UnityEngine;

using Shared;

namespace PO.Skill
{
	public class TargetData
	{
		public int ID;
		public int TargetingType;
		public List<int> Center = new List<int>();
		public int Radius;

		public virtual void parse(Dictionary<string, object> target_data)
		{
			ID = (int)target_data["ID"];
			TargetingType = (int)target_data["TargetingType"];
			Center.InsertRange(0, (int[])target_data["Center"]);
			Radius = (int)target_data["Radius"];
		}
		public virtual object GetCopyObject() {
			return this.MemberwiseClone();
		}
	}
}
