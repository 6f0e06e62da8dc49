/*
 * Plain settable holder for one navmesh query outcome: hit flag, distance, mask, normal and
 * position.
 */
using UnityEngine;

namespace PO
{
	public class NavMeshHitResult
	{
		public float	distance	{ get; set; }
		public bool 	hit			{ get; set; }
		public int 		mask		{ get; set; }
		public Vector3 	normal		{ get; set; }
		public Vector3	position	{ get; set; }
	}
}
