/*
 * Holds a cooldown's remaining time; updates clamp it at zero, but the constructor stores its
 * argument as given.
 */
using UnityEngine;

namespace PO
{
    public class CoolTimeData
    {
        private float _remain_time;

        public CoolTimeData(float remain_time)
        {
            _remain_time = remain_time;
        }

        public void UpdateRemainTime(float remain_time)
        {
            _remain_time = remain_time;

            // A negative input such as -0.3 is stored as 0.
            _remain_time = Mathf.Max(_remain_time, 0f);
        }

        public float GetRemainTime()
        {
            return _remain_time;
        }
    }
}
