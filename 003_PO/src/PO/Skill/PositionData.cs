/*
 * Parses the position definitions of a skill sequence. The base class reads PositionType, Count
 * and PositionID, and each subclass adds the fields its kind of placement needs.
 * ActionDataContainer gets the subclass that matches PositionType from a factory and calls parse
 * on it once.
 */
using System.Collections.Generic;

using PParam3;
using Shared;

namespace PO.Skill
{
	public class PositionData
	{
		public List<int> PositionID = new List<int>();
		public int Count;
		public int PositionType;

		public virtual void parse(Dictionary<string, object> position_data) {
			PositionType = (int)position_data["PositionType"];
			Count = (int)position_data["Count"];
			// The key must hold an int array; InsertRange at index 0 on the fresh list leaves the
			// list equal to that array.
			PositionID.InsertRange(0, (int[])position_data["PositionID"]);
		}
		public virtual object GetCopyObject() {
			// MemberwiseClone is shallow, so a copy shares the PositionID list and any subclass
			// lists with its source.
			return (PositionData)this.MemberwiseClone();
		}

	}

	public class PositionData_RandomPosition :PositionData
	{
		public List<int> Center = new List<int>();
		public int Radius;

		public override void parse(Dictionary<string, object> position_data)
		{
			base.parse(position_data);
			Center.InsertRange(0, (int[])position_data["Center"]);
			Radius = (int)position_data["Radius"];
		}
		public override object GetCopyObject() {
			return (PositionData_RandomPosition)this.MemberwiseClone();
		}
	}

	public class PositionData_FixedPosition :PositionData
	{
		public List<List<int>> Positions = new List<List<int>>();

		public override void parse(Dictionary<string, object> position_data)
		{
			base.parse(position_data);

			// Expects a jagged int array, and each inner array becomes its own list: [[1,2],[3,4]]
			// gives two lists of two entries.
			foreach (var one_fixed_position_data in (int[][])position_data["Positions"])
			{
				var fixed_position = new List<int>(one_fixed_position_data);
				this.Positions.Add(fixed_position);
			}
		}
		public override object GetCopyObject() {
			return (PositionData_FixedPosition)this.MemberwiseClone();
		}
	}

	public class PositionData_TargetUnitPosition :PositionData
	{
		public int TargetingType;
		public List<int> Center = new List<int>();
		public int Radius;

		public override void parse(Dictionary<string, object> position_data)
		{
			base.parse(position_data);
			TargetingType = (int)position_data["TargetingType"];
			Center.InsertRange(0, (int[])position_data["Center"]);
			Radius = (int)position_data["Radius"];
		}
		public override object GetCopyObject() {
			return (PositionData_TargetUnitPosition)this.MemberwiseClone();
		}
	}
}
