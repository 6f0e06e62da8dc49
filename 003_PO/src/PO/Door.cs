/*
 * Base for map gimmick doors. Each door registers itself with DoorManager in Awake. Init then
 * finds the model named _targetDoor under the map root and caches its NavMeshObstacles with their
 * original sizes. Open and Close set the door state; when _offObstacleWhenOpen is set, they turn
 * the obstacles off after _offObstacleDelay or back on at once. When it is not set, update keeps
 * alternating the obstacle sizes while the door is open, and subclasses add the visual change on
 * top of these calls.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

namespace PO
{
    /// <summary>
    /// 맵 상에 등장하는 모든 기믹 도어의 베이스 클래스
    /// </summary>
    public abstract class Door : MonoBehaviour
    {
        #region Variables

        /// <summary>
        /// true일경우 문이 열릴 때 네비매쉬 장애물을 비활성화 합니다.
        /// </summary>
        [SerializeField]
        private bool _offObstacleWhenOpen = true;
        [SerializeField]
        private string _targetDoor;
        [SerializeField]
        private float _offObstacleDelay = 0f;   //장애물 꺼지는 딜레이
        private NavMeshObstacle[] _navObstacleList;
        /// <summary>
        /// Keyed by the obstacle's index in _navObstacleList, so it must stay in step with that
        /// array.
        /// </summary>
        private Dictionary<int, Vector3> _navObstacleSize = new Dictionary<int, Vector3>();

        private GameObject _linkedModelRoot;
        private bool _isOpenDoor;

        /// <summary>
        /// Tracks whether the obstacles currently have the enlarged size; flipped every time update
        /// changes them.
        /// </summary>
        private bool _change_size_flag = false;
        private float _change_size_elapsed_time = 0;

        #endregion

        #region LifeCycle

        protected virtual void Awake()
        {
            // Registration is by GameObject name, so it must happen before DoorManager.Init for
            // this door to be initialized.
            DoorManager.Instance.AddDoor(this);
        }

        public virtual void Init(GameObject map_root)
        {
            _linkedModelRoot = Utility.findChild(map_root, _targetDoor);
            _navObstacleList = _linkedModelRoot.GetComponentsInChildren<NavMeshObstacle>();
            // Uses Add with keys 0..n-1, so Init can run only once per door; a second call throws
            // on the repeated keys.
            for (int i = 0; i < _navObstacleList.Length; i++) _navObstacleSize.Add(i, _navObstacleList[i].size);
        }

        public virtual void update(float elapsed_time)
        {
            // Runs only for an open door whose obstacles stay enabled. Example: with elapsed_time
            // 0.5 per call the sum passes 2.0 on the fifth call, and from then on the sizes
            // alternate between the original and the original plus 0.1 on each axis.
            if (_navObstacleList != null && _navObstacleList.Length > 0 && !_offObstacleWhenOpen && _isOpenDoor)
            {
                _change_size_elapsed_time += elapsed_time;
                if(_change_size_elapsed_time > 2.0f){
                    _change_size_elapsed_time = 0;
                    if (_change_size_flag)
                    {
                        for (int i = 0; i < _navObstacleList.Length; i++)
                            _navObstacleList[i].size = _navObstacleSize[i];
                    }
                    else
                    {
                        for (int i = 0; i < _navObstacleList.Length; i++)
                            _navObstacleList[i].size = _navObstacleSize[i] + new Vector3(0.1f, 0.1f, 0.1f);
                    }
                    _change_size_flag = !_change_size_flag;
                }
            }
        }

        #endregion

        #region Functions

        public virtual void Open()
        {
            _isOpenDoor = true;
            
            if (_offObstacleWhenOpen)
            {
                // Invoke calls the method by name after the delay in seconds, so this string must
                // match _DisableNavObstacle.
                Invoke("_DisableNavObstacle", _offObstacleDelay);
            }
        }

        public virtual void Close()
        {
            _isOpenDoor = false;

            if (_offObstacleWhenOpen)
            {
                // Cancels a pending disable, so closing before the delay has run leaves the
                // obstacles enabled.
                CancelInvoke("_DisableNavObstacle");
                _EnableNavObstacle();
            }
        }

        private void _EnableNavObstacle()
        {
            for (int i = 0; i < _navObstacleList.Length; ++i)
            {
                _navObstacleList[i].enabled = true;
            }
        }

        private void _DisableNavObstacle()
        {
            for (int i = 0; i < _navObstacleList.Length; ++i)
            {
                _navObstacleList[i].enabled = false;
            }
        }


        #endregion

        #region GetSetter

        public bool IsOpenDoor()
        {
            return _isOpenDoor;
        }

        public string GetDoorName()
        {
            return gameObject.name;
        }

        /// <summary>
        /// Subclasses reuse this delay as the duration of their open and close fades.
        /// </summary>
        public float GetOffDealyTime()
        {
            return _offObstacleDelay;
        }

        public GameObject GetLinkedModelRoot()
        {
            return _linkedModelRoot;
        }

        #endregion
    }
}
