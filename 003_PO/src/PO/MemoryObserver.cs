/*
 * Forces a full garbage collection and then unloads unused Unity assets inside a coroutine. A flag
 * blocks a new cleanup while one is still running. Init stores the check interval, the warning
 * threshold and a fixed GC delta, and AddIntervalAction collects callbacks into one multicast
 * delegate.
 */
namespace PO
{
    using System;
    using System.Collections;
    using UnityEngine;
    using UnityEngine.Profiling;

    public class MemoryObserver : MonoBehaviour
    {
        private float _intervalCheckTime;
        private int _warnMemSizeKB;
        private int _lastMemSizeKB_WhenGC;
        private int _deltaMemSizeKB_ForGC;
        /// <summary>
        /// Set for the whole run of the coroutine, so repeated Cleanup calls within that time
        /// return at once.
        /// </summary>
        private bool _cleaning;

        private enum State
        {
            Stable,
            Warning
        }
        private State _currentMemState;
        private Action _intervalActionInWarnState;
        public void Init(float intervalCheckTime = 10.0f, int WarnMemSizeKB = 450000)
        {
            _intervalCheckTime = intervalCheckTime;
            _warnMemSizeKB = WarnMemSizeKB;
            _deltaMemSizeKB_ForGC = 50000;
        }

        public void AddIntervalAction(Action intervalAction)
        {
            // Combines delegates with +=, so adding the same callback twice makes it run twice.
            _intervalActionInWarnState += intervalAction;
        }

        public void update(float deltaTime)
        {
        }

        public void Cleanup()
        {
            if (_cleaning)
            {
                return;
            }

            Utility.bytesToMegaBytes(UnityEngine.Profiling.Profiler.GetTotalAllocatedMemoryLong());
            StartCoroutine(_CleanUp());
        }

        /// <summary>
        /// The order matters: first the managed heap is collected, then one frame is yielded, and
        /// only then are unused assets unloaded once managed references are released.
        /// </summary>
        IEnumerator _CleanUp()
        {
            _cleaning = true;
            // 시스템 레벨에서 안 사라져서 강제로 제거
            System.GC.Collect(2, System.GCCollectionMode.Forced);
            yield return null;
            // 사라져야하는 애셋 번들들이 남아있어서 강제로 제거
            yield return Resources.UnloadUnusedAssets();
            // Cleared only after the unload operation finishes, which allows the next Cleanup to
            // start.
            _cleaning = false;
            Utility.bytesToMegaBytes(UnityEngine.Profiling.Profiler.GetTotalAllocatedMemoryLong());
        }
    }
}
