/*
 * Holds a settable log text and an integer count.
 */
using UnityEngine;

namespace PO
{
    public class ScreenLog
    {
        public string Log { get; set; }

        public int Count { get; set; }
    }
}
