using System.Collections.Generic;
using UnityEngine;
namespace PO
{
    /// <summary>
    /// Shared yield instructions. A single instance can be yielded by many coroutines, which avoids
    /// allocating a new one per wait.
    /// </summary>
    public static class YieldHelper
    {
        /// <summary>
        /// For: yield return YieldHelper.WaitForEndOfFrame;
        /// </summary>
        public static readonly WaitForEndOfFrame WaitForEndOfFrame = new WaitForEndOfFrame();

        /// <summary>
        /// For: yield return YieldHelper.WaitForFixedUpdate;
        /// </summary>
        public static readonly WaitForFixedUpdate WaitForFixedUpdate = new WaitForFixedUpdate();
        
        /// <summary>
        /// Cache the result of WaitForSeconds:
        /// 
        /// You could use a Dictionary to cache the result of WaitForSeconds, 
        /// and will reduce the number of generated WaitForSeconds instance and GC.
        ///  
        /// OLD: yield return new WaitForSeconds (time);
        /// NEW: yield return YieldHelper.WaitForSeconds (time);
        /// </summary>
        static readonly Dictionary<float, WaitForSeconds> _timeInterval = new Dictionary<float, WaitForSeconds>();

        /// <summary>
        /// The cache is keyed by the exact float value, so values that differ by any amount get
        /// separate entries. Entries are never removed.
        /// </summary>
        public static WaitForSeconds WaitForSeconds(float seconds)
        {
            WaitForSeconds wfs;
            if (!_timeInterval.TryGetValue(seconds, out wfs))
                _timeInterval.Add(seconds, wfs = new WaitForSeconds(seconds));
            
            return wfs;
        }
    }
}
