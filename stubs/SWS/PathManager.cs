// Stand-in for SWS.PathManager (Simple Waypoint System): a path made of waypoint transforms (its children), with
// the take-off position and the measured flight time the project keeps on it.
using UnityEngine;

namespace SWS
{
	public class PathManager : MonoBehaviour
	{
		public Transform[] waypoints = new Transform[0];
		public float flightTotalTime;

		// Where a flight along this path starts: its first waypoint.
		public Vector3 InitPos
		{
			get { return waypoints != null && waypoints.Length > 0 ? waypoints[0].position : transform.position; }
		}

		public Transform GetWaypoint(int index) { return waypoints[index]; }

		// Takes the waypoints again from the children of parent (of this object when null), in order.
		public void Create(Transform parent)
		{
			if (parent == null) parent = transform;
			Transform[] points = new Transform[parent.childCount];
			for (int i = 0; i < points.Length; i++) points[i] = parent.GetChild(i);
			waypoints = points;
		}

		void Awake()
		{
			if ((waypoints == null || waypoints.Length == 0) && transform.childCount > 0) Create(null);
		}
	}
}
