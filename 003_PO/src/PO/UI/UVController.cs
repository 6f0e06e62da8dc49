/*
 * Every period seconds, toggles the UITexture's UV x offset between 0 and 0.47, keeping its y
 * offset and size.
 */
using UnityEngine;

namespace PO.UI
{
    public class UVController : ManagedMonoBehaviour
    {
        private float _currTime;
        private UITexture _tex;
        public float period = 1f;

        public UVController() : base(UpdateType.Update)
        {
        }

        protected override void Start()
        {
            base.Start();

            _tex = GetComponent<UITexture>();
        }

        public override void update(float elapsed_time)
        {
            _currTime += elapsed_time;
            if (_currTime >= period)
            {
                // Subtracting the period rather than zeroing keeps the leftover time. With a
                // period of 1, a total of 1.2 seconds leaves 0.2, so flips stay on schedule.
                _currTime -= period;
                _tex.uvRect = new Rect(_tex.uvRect.x > 0 ? 0f : 0.47f, _tex.uvRect.y, _tex.uvRect.width, _tex.uvRect.height);
            }
        }
    }
}
