/*
 * Holds in the static FLAG whether this object is currently pressed; the flag is cleared on
 * enable.
 */
using UnityEngine;

namespace PO.UI
{
    public class JoypadCollide : MonoBehaviour
    {
        public static bool FLAG = false;
        void OnEnable()
        {
            FLAG = false;
        }
        void OnPress(bool press)
        {
            FLAG = press;
        }
    }
}
