/*
 * Makes every NavMeshObstacle under this object pulse in size. Awake records each obstacle's
 * original size by array index. Update then switches, every two seconds of unscaled time, between
 * that size and the size grown by 0.1 on each axis.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

namespace PO
{
    public class NavMeshObstacleWave : MonoBehaviour
    {
        private Dictionary<int, Vector3> _navObstacleSize = new Dictionary<int, Vector3>();

        const float WAVE_REPEAT_TIME = 2.0f;

        NavMeshObstacle[] _navObstacleList;
        bool _change_size_flag = false;
        float _change_size_elapsed_time;

        void Awake()
        {
            // Only obstacles present at Awake are handled. Children added later are never resized.
            _navObstacleList = GetComponentsInChildren<NavMeshObstacle>();

            // store original shape.
            for (int _loop_count = 0; _loop_count < _navObstacleList.Length; _loop_count++)
            {
                _navObstacleSize.Add(_loop_count, _navObstacleList[_loop_count].size);
            }
        }

        void Update()
        {
            if (null != _navObstacleList)
            {
                // Unscaled time keeps the pulse going while Time.timeScale is zero.
                _change_size_elapsed_time += Time.unscaledDeltaTime;
                if (WAVE_REPEAT_TIME < _change_size_elapsed_time)
                {
                    // Resetting to zero drops any overshoot, so each phase lasts a little over two
                    // seconds.
                    _change_size_elapsed_time = 0.0f;

                    if (_change_size_flag == true)
                    {
                        for (int _loop_count = 0; _loop_count < _navObstacleList.Length; _loop_count++)
                        {
                            _navObstacleList[_loop_count].size = _navObstacleSize[_loop_count];
                        }
                    }
                    else
                    {
                        for (int _loop_count = 0; _loop_count < _navObstacleList.Length; _loop_count++)
                        {
                            // Always adds to the stored original, not to the current size, so the
                            // growth does not build up. For example, a size of (1,1,1) becomes
                            // (1.1,1.1,1.1) and then goes back to (1,1,1) on the next switch.
                            _navObstacleList[_loop_count].size = _navObstacleSize[_loop_count] + new Vector3(0.1f, 0.1f, 0.1f);
                        }
                    }
                    _change_size_flag = !_change_size_flag;
                }
            }
        }
    }
}
