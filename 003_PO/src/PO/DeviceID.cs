/*
 * Returns Unity's unique device identifier through one static accessor.
 */
namespace PO
{
    using UnityEngine;

    public static class DeviceID
    {
        public static string GetDeviceUniqueIdentifier()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }
    }
}
