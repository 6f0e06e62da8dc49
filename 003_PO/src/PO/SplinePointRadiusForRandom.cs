/*
 * Gives a spline point a random spot near where it started, and draws a wire sphere of that radius
 * in the editor when the point is selected.
 */
using UnityEngine;

namespace PO
{
    public sealed class SplinePointRadiusForRandom : MonoBehaviour
    {
        [Range(0.0f, 10.0f)]
        public float _radius = 0.5f;

        private Vector3 _init_pos = Vector3.zero;

        private void Awake()
        {
            // The position is captured once, so moving the object later does not move the random
            // area.
            _init_pos = transform.position;
        }

        void Start()
        {

        }

        public Vector3 GetRandomPos()
        {
            // Each axis is drawn on its own, so the result fills a cube with half-size _radius,
            // not the sphere the gizmo draws. With 0.5 each axis varies by ±0.5.
            return _init_pos + new Vector3(Random.Range(-_radius, _radius), Random.Range(-_radius, _radius), Random.Range(-_radius, _radius));
        }

        private void OnDrawGizmosSelected()
        {
            Gizmos.color = new Color(1f, 1f, 1f);
            Gizmos.DrawWireSphere(transform.position, _radius);
        }
    }
}
