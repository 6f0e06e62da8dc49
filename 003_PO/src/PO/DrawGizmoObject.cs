/*
 * Plain data holders: a queued debug shape, red and lasting one second by default, and a spawned
 * marker with its remaining lifetime.
 */
using UnityEngine;

namespace PO
{
    public class DrawGizmoObject
    {
        public ShapeType shapeType;
        public Vector3 startPosition;
        public Vector3 forward;
        public float radius;
        public float distance;
        public float angle;
        public float duration = 1;
        public Color color = Color.red;
    }

    public class PointObject
    {
        public GameObject Point;
        public GameObject Line;
        public float RemainTime;
    }
}
