/*
 * Holds one vertical offset, limited to -1..1 in the inspector.
 */
using UnityEngine;

namespace PO.UI
{
    public class UnitNameOffset : MonoBehaviour
    {
        [Range(-1f, 1f)]
        public float offsetY;
    }
}
