/*
 * Declares PathData, a record of a handle, a list of points and a distance. WorldPathManager keeps
 * a dictionary keyed by handle, stores the hero transform passed to Init, and issues handles from
 * a static counter. GetRemainDist returns 0 and GetPathList returns a new empty list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    public class PathData
    {
        public int Handle;
        public List<Vector3> PathList;
        public float Distance;
    }

    public class WorldPathManager
    {
        private Dictionary<int, PathData> _pathDataList = new Dictionary<int, PathData>();

        /// <summary>
        /// Each read lowers the shared counter first, giving -1, -2, -3 and so on; these values
        /// never overlap zero or positive handles.
        /// </summary>
        public static int GET_INSTANT_HANDLE
        {
            get
            {
                _instant_handle--;
                return _instant_handle;
            }
        }
        /// <summary>
        /// Static, so every manager instance shares one handle sequence.
        /// </summary>
        private static int _instant_handle = 0;
        private Transform _myHeroTrans;

        public void Init(Transform myHeroTrans)
        {
            _myHeroTrans = myHeroTrans;
        }

        public void AddPath(int handle, Vector3 destPos)
        {

        }

        public void Update(float elasped_time)
        {

        }

        public void ClearPath(int handle)
        {
            
        }

        public void ClearAll()
        {
            
        }

        public float GetRemainDist(int handle)
        {
            return 0f;
        }

        public List<Vector3> GetPathList()
        {
            return new List<Vector3>();
        }
    }
}
