/*
 * Moves a projectile along an arc. start fixes the launch point, a heading and an up vector
 * perpendicular to that heading. Each calculate then advances along the heading at a constant
 * speed and adds a height that rises and then falls over time. It also records the direction of
 * travel between frames. start must run before calculate, because it sets every vector calculate
 * uses.
 */
namespace PO
{
    using System;
    using UnityEngine;

    public sealed class Trajectory_Parabola : Trajectory
    {
        public Trajectory_Parabola(TrajectoryData data) : base(data)
        {
            // The as cast leaves _data null if the origin data is not parabola data.
            this._data = base._origin_data as TrajectoryData_Parabola;
        }

        public override void calculate(float elapsed_time)
        {
            this._elapsed_time += elapsed_time;
            // With zero speed only the elapsed time grows; the position and arc clock stay put.
            if (Mathf.Approximately(0f, this._data.Speed))
            {
                return;
            }
            float speedRate = 1f;
            float speed = this._data.Speed * speedRate;
            // Distance along the heading grows by speed × frame time. For example, speed 5 at 0.1
            // s adds 0.5.
            this._dist += speed * elapsed_time;
            base._current = this._start_pos + (this._flying_direction * this._dist);
            this._gravity_t += elapsed_time;
            // With Power 10 and Angle 30°, the height after 1 s is 10 × 0.5 × 1 − 4.905 × 1 × 1 =
            // 0.095.
            float height = (this._data.Power * (Mathf.Sin(this._radian) * this._gravity_t)) - ((4.905f * this._gravity_t) * this._gravity_t);
            base._current += this._up * height;
            // The direction is the frame's displacement, so it tilts up while rising and down
            // while falling.
            base._direction = base._current - this._last_pos;
            base._direction.Normalize();
            this._last_pos = base._current;
        }

        public override void start(Vector3 start, Vector3 start_direction, Vector3 target_pos, UnityEngine.GameObject target_go)
        {
            this._start_pos = start;
            base._current = this._start_pos;
            if (target_go != null)
            {
                // A target object's position replaces target_pos. Without one, target_pos is
                // ignored and the heading is start_direction.
                target_pos = target_go.transform.position;
                this._flying_direction = target_pos - this._start_pos;
                this._flying_direction.Normalize();
                // If the target lies behind start_direction (negative dot product), the projectile
                // keeps the given direction.
                if (Mathf.Clamp(Vector3.Dot(start_direction, this._flying_direction), -1f, 1f) < 0f)
                {
                    this._flying_direction = start_direction;
                }
            }
            else
            {
                this._flying_direction = start_direction;
            }
            this._last_pos = this._start_pos;
            // These two cross products give the vector perpendicular to the heading within its
            // vertical plane. It is world up for a level heading.
            Vector3 lhs = Vector3.Cross(this._flying_direction, Vector3.up);
            this._up = Vector3.Cross(lhs, this._flying_direction);
            this._up.Normalize();
            this._radian = this._data.Angle * Mathf.Deg2Rad;
            // An empty speed curve is given two flat keys of 1, so it always has keys after start.
            if (this._data.SpeedCurve.keys.Length == 0)
            {
                this._data.SpeedCurve.AddKey(0f, 1f);
                this._data.SpeedCurve.AddKey(1f, 1f);
            }
        }

        // Like the direct trajectory, the arc keeps its course once started: it has nothing to
        // finish and does not follow a new target.
        public override void finish()
        {
        }

        public override void changeTarget(Vector3 pos)
        {
        }

        public override void changeTarget(UnityEngine.GameObject target_go)
        {
        }

        private const float GRAVITY = 9.81f;
        private TrajectoryData_Parabola _data;
        private float _radian;
        private float _gravity_t;
        private float _dist;
        private float _elapsed_time;
        private Vector3 _start_pos = Vector3.zero;
        private Vector3 _last_pos = Vector3.zero;
        private Vector3 _up = Vector3.zero;
        private Vector3 _flying_direction = Vector3.zero;
    }
}
