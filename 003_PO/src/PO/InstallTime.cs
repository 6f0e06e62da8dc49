/*
 * Holds a build number with a time string, and a static DateTime property.
 */
using System;
using UnityEngine;

namespace PO
{
    public class InstallTimeData
    {
        public Int32 BuildNumber;
        public string Time;
    }    

    public class InstallTime
    {
        public static DateTime Time { get; set; }
    }
}
