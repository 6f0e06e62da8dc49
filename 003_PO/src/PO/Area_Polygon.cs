/*
 * Holds a polygon whose corners are this object's direct children, in child order, and switches it
 * on and off by activating the GameObject. Register caches the child transforms. GetPolygonPoint
 * reads their current world positions on each call, so moving a child later changes the result.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO
{
    public sealed class Area_Polygon : Area
    {
        private Transform[] _pointTransList;

        public override void Register()
        {
            Singleton<AreaManager>.Instance.addArea(this);

            _pointTransList = _FindTransformInChildren();
        }

        private void Update()
        {
        }

        public override void activate()
        {
            base.activate();

            gameObject.SetActive(true);
        }

        public override void deactivate()
        {
            base.deactivate();

            gameObject.SetActive(false);
        }

        public List<Vector3> GetPolygonPoint()
        {
            List<Vector3> pointList = new List<Vector3>();
            // Register must have run first; before that the cached array is null and this loop
            // throws NullReferenceException.
            for (int i = 0; i < _pointTransList.Length; ++i)
            {
                pointList.Add(_pointTransList[i].position);
            }
            return pointList;
        }

        private Transform[] _FindTransformInChildren()
        {
            List<Transform> transformList = new List<Transform>();
            for (int i = 0; i < transform.childCount; ++i)
            {
                transformList.Add(transform.GetChild(i));
            }
            return transformList.ToArray();
        }
    }
}
