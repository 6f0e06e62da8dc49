/*
 * Tracks which packet types are currently blocked. Timed locks count down through update, and
 * force locks stay until UnLock or Clear. IsLock reports true for either kind. Timed locks expire
 * only if update is called with the elapsed time in the same unit as their duration, for example
 * seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PO.Network
{

    public class PacketChecker : Singleton<PacketChecker>
    {
        /// <summary>
        /// Holds at most one entry per type, because Lock reuses an existing entry instead of
        /// adding another.
        /// </summary>
        class PacketLockInfo
        {
            public PacketCheckType Type;
            public float Duration;
        }

        private const float DEFAULT_DURATION = 2f;

        private List<PacketLockInfo> _packetLockInfoList = new List<PacketLockInfo>();
        private List<PacketCheckType> _oncePacketList = new List<PacketCheckType>();

        public bool IsLock(PacketCheckType type)
        {
            // Find once packets.
            if (_oncePacketList.Contains(type)) return true;

            // Find time lock packets
            if (_packetLockInfoList.Exists(x => x.Type == type && x.Duration > 0f)) return true;
            else return false;
        }
        /// <summary>
        /// Looks only at timed locks. A type held by ForceLock returns 0 even though IsLock is true
        /// for it.
        /// </summary>
        public float GetRemainTime(PacketCheckType type)
        {
            PacketLockInfo lockInfo = _packetLockInfoList.Find(x => x.Type == type);

            if (lockInfo == null) return 0f;

            return lockInfo.Duration;
        }
        /// <summary>
        /// Locking again resets the remaining time rather than adding to it. A 2-second lock
        /// relocked after 1.5 seconds has 2 seconds left, not 2.5.
        /// </summary>
        public void Lock(PacketCheckType type, float duration = DEFAULT_DURATION)
        {
            PacketLockInfo packetLockInfo = _packetLockInfoList.Find(x => x.Type == type);

            if (packetLockInfo == null)
            {
                packetLockInfo = new PacketLockInfo();
                packetLockInfo.Type = type;
                packetLockInfo.Duration = duration;
                _packetLockInfoList.Add(packetLockInfo);
            }
            else
                packetLockInfo.Duration = duration;
        }
        /// <summary>
        /// Duplicates are ignored, so a single UnLock releases a force lock.
        /// </summary>
        public void ForceLock(PacketCheckType type)
        {
            if (_oncePacketList.Exists(x => x == type)) return;

            _oncePacketList.Add(type);
        }
        /// <summary>
        /// If a timed lock is active, only that lock is cleared and any force lock stays, so a
        /// second UnLock is needed. A zeroed entry is removed on the next update because 0 &lt;= 0.
        /// </summary>
        public void UnLock(PacketCheckType type)
        {
            PacketLockInfo packetLockInfo = _packetLockInfoList.Find(x => x.Type == type);

            if (packetLockInfo != null && packetLockInfo.Duration > 0f)
            {
                packetLockInfo.Duration = 0f;
            }

            else
            {
                if (_oncePacketList.Exists(x => x == type))
                    _oncePacketList.Remove(type);
            }
        }

        public void update(float elapsed_time)
        {
            // Iterating backwards lets entries be removed without skipping the next one.
            for (int i = _packetLockInfoList.Count - 1; i >= 0; i--)
            {
                var packetLockInfo = _packetLockInfoList[i];

                // For example, a 2-second lock updated four times with 0.5 reaches 0 and is
                // removed. A lock created with zero or negative duration never counts as locked
                // and is dropped on the next update.
                packetLockInfo.Duration -= elapsed_time;

                if (packetLockInfo.Duration <= 0f)
                {
                    _packetLockInfoList.Remove(packetLockInfo);
                }
            }
        }
        public void Clear()
        {
            _packetLockInfoList.Clear();
            _oncePacketList.Clear();
        }
    }
}
