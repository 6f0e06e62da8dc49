/*
 * Abstract base for the camera offset modes. setup stores the camera, the offset object's
 * transform and the shared CameraValues, and starts the direction at the negated model forward;
 * setViewPoint records a point and vertical offset. Each subclass supplies its own per-frame
 * update, rotation, direction and target-distance handling.
 */
using UnityEngine;

namespace PO
{
    public abstract class CameraOffset
    {
        public Transform Transform
        {
            get { return _transform; }
        }

        public Transform CameraTransform
        {
            get { return _camera_transform; }
        }

        protected Camera _camera;
		/// <summary>
		/// Kept negated: the subclasses' setDirection stores -direction and getDirection returns
		/// -_direction, so callers see the un-negated value.
		/// </summary>
		protected Vector3 _direction = Vector3.zero;
        protected Vector3 _view_point = Vector3.zero;
        protected float _offset_y;
        protected float _target_to_dist;
        protected CameraValues _values;
        protected Transform _transform;
        protected Transform _camera_transform;

        public abstract void update(float elapsed_time);
        public abstract void rotate(float x_angle, float y_angle);
        public abstract void stopRotate();
		public abstract void setDirection(Vector3 direction, float speed, bool immediately = false);
        public abstract Vector3 getDirection();
        public abstract float GetTargetToDist();
        public abstract void SetTargetToDist(float dist);

        /// <summary>
        /// Subclasses call this first through base.setup, because their own setup then reads
        /// _values, _transform and _camera.
        /// </summary>
        public virtual void setup(Camera camera, GameObject offset_go, CameraValues values)
        {
            this._camera = camera;
			this._direction = -Constants.MODEL_FORWARD;
            this._transform = offset_go.transform;
            this._camera_transform = _camera.transform;
            this._values = values;
        }

        public void setViewPoint(Vector3 point, float offset_y)
        {
            this._view_point = point;
            this._offset_y = offset_y;
        }
    }
}
