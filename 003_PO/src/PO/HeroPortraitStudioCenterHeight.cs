/*
 * Exposes five public float fields on a MonoBehaviour, so that each object can set its own values
 * in the Unity inspector.
 */
namespace PO
{
    using UnityEngine;

    public class HeroPortraitStudioCenterHeight : MonoBehaviour
    {
        public float Height = 0f;
        public float MiniPortraitU = 0.45f;
        public float MiniPortraitV = 0.45f;
        public float MiniPortraitWidth = 0.250f;
        public float MiniPortraitHeight = 0.250f;
    }
}
