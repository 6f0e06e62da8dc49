/*
 * Plain settings passed to appear when a unit spawns, such as model and timeline files, spawn
 * point, scale and pooling.
 */
using UnityEngine;

namespace PO
{
	public class UnitDescription
	{
		public string Name { get; set; }

		public string ModelFileName { get; set; }
		public string TimelineFileName { get; set; }
		public string SpawnPointName { get; set; }
		public float Radius { get; set; }
		public float Scale { get; set; }
		public long DBUniqueIdx { get; set; }
		public int InstantIdx { get; set; }
		public int PParamID { get; set; }
		public int rideID { get; set; }
		public bool UsePool { get; set; }
	}
}
