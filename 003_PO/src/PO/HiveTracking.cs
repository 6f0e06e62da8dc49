/*
 * Offers one static method taking a type string; calling it has no effect.
 */
using UnityEngine;
using hive;
using PO.UI;

namespace PO
{
    public static class HiveTracking
    {
        public static void send(string type)
        {
        }
    }
}
