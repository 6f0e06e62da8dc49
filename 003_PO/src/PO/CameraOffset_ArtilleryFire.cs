/*
 * Fixed artillery camera: setup forces OffsetY to 0 and the target distance to
 * Config.ArtilleryCameraDist, then places and pitches the offset object once at InitAngle, and
 * update and rotation do nothing after that.
 */
using UnityEngine;

namespace PO
{
    public sealed class CameraOffset_ArtilleryFire : CameraOffset
    {
        public override void setup(Camera camera, GameObject offset_go, CameraValues values)
        {
            base.setup(camera, offset_go, values);

            values.OffsetY = 0f;
            values.TargetToDist = Config.ArtilleryCameraDist;

            // Places the offset on a circle of radius TargetToDist at elevation InitAngle, above
            // and behind the pivot; e.g. distance 10 and 30° give y = 5, z ≈ -8.66.
            _transform.localPosition = new Vector3(0f, _values.TargetToDist * Mathf.Sin(Mathf.Deg2Rad * _values.InitAngle), -_values.TargetToDist * Mathf.Cos(Mathf.Deg2Rad * _values.InitAngle));
            // A positive pitch about the right axis tilts the view down, toward the pivot.
            _transform.localRotation = Quaternion.AngleAxis(_values.InitAngle, Vector3.right);
        }

        public override void rotate(float x_angle, float y_angle)
        {
        }

        public override void stopRotate()
        {
        }

        public override void update(float elapsed_time)
        {
        }
        
        public override void setDirection(Vector3 direction, float speed, bool immediately = false)
        {
            // Stored negated to match getDirection, which negates it back.
            _direction = -direction;
        }

        public override Vector3 getDirection()
        {
            return -_direction;
        }

        public override float GetTargetToDist()
        {
            return _target_to_dist;
        }

        public override void SetTargetToDist(float dist)
        {
            _target_to_dist = dist;
        }
    }
}
