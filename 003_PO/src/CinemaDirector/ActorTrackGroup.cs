/*
 * Drives an actor's transform during timeline playback and layers camera-style shake on top of the
 * base track group update. Shake queues a new PO.CameraShake. Each UpdateTrackGroup advances and
 * prunes the queue, then adds offset and rotation to the destination transform, and Stop empties
 * the queue. Initialize must run before updates, since it captures the shake destination from
 * Actor.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// CinemaDirector.ActorTrackGroup
    /// </summary>
    /// <seealso cref="UnityEngine.MonoBehaviour" />
    [TrackGroup("Actor Track Group", TimelineTrackGenre.ActorTrack)]
    public class ActorTrackGroup : TrackGroup
    {
        [SerializeField]
        private Transform actor;

        /// <summary>
        /// Captured once in Initialize, so assigning Actor afterward does not retarget shakes until
        /// Initialize runs again.
        /// </summary>
        protected Transform _shakeDestTr;

        public Transform Actor
        {
            set { actor = value; }
            get { return actor; }
        }

        public override void Initialize()
        {
            base.Initialize();

            _shakeDestTr = Actor;
        }

        public override void UpdateTrackGroup(float time, float deltaTime)
        {
            base.UpdateTrackGroup(time, deltaTime);

            // Shake runs before the scale hook, so a subclass's _UpdateScale sees the already
            // shaken transform.
            _UpdateShake(deltaTime);
            _UpdateScale(deltaTime);
        }

        public override void Stop()
        {
            base.Stop();

            _shakeList.Clear();
        }

        public void Shake(PO.CameraShakeData shakeData)
        {
            if (shakeData == null)
                return;

            PO.CameraShake newShake = new PO.CameraShake();
            newShake.start(shakeData);
            _shakeList.Add(newShake);
        }

        protected virtual void _UpdateShake(float deltaTime)
        {
            // update all the shakes
            for (int i = 0; i < _shakeList.Count; i++)
            {
                _shakeList[i].update(deltaTime);
                if (_shakeList[i].IsStateIdle() == true)
                {
                    _shakeList.Remove(_shakeList[i]);
                    // Stepping back revisits the index that the next shake shifted into after
                    // removal.
                    i--;
                }
            }

            // multiple cameras compare shaking
            if (_shakeList.Count > 1)
            {
                Vector3 offset = Vector3.zero;
                Quaternion rotate = Quaternion.identity;

                // Each adjacent pair applies its stronger offset and larger angle, so n shakes
                // apply n - 1 times; with offset magnitudes 1, 3, 2, the 3 offset is added twice.
                for (int i = 0; i < _shakeList.Count - 1; i++)
                {
                    // bigger magnitude first
                    if (_shakeList[i].Offset.magnitude > _shakeList[i + 1].Offset.magnitude)
                        offset = _shakeList[i].Offset;
                    else
                        offset = _shakeList[i + 1].Offset;

                    float srcAngle = 0.0f;
                    Vector3 srcAxis = Vector3.zero;
                    float nextAngle = 0.0f;
                    Vector3 nextAxis = Vector3.zero;
                    // ToAngleAxis gives the angle in degrees, which is used only to rank the two
                    // rotations.
                    _shakeList[i].Rotation.ToAngleAxis(out srcAngle, out srcAxis);
                    _shakeList[i + 1].Rotation.ToAngleAxis(out nextAngle, out nextAxis);

                    // bigger angle first
                    if (srcAngle > nextAngle)
                        rotate = _shakeList[i].Rotation;
                    else
                        rotate = _shakeList[i + 1].Rotation;

                    _shakeDestTr.localPosition += offset;
                    _shakeDestTr.localRotation *= rotate;
                }
            }
            else if (_shakeList.Count == 1)
            {
                _shakeDestTr.localPosition += _shakeList[0].Offset;
                _shakeDestTr.localRotation *= _shakeList[0].Rotation;
            }
        }

        /// <summary>
        /// Empty hook for subclasses, called on each update after the shake step.
        /// </summary>
        protected virtual void _UpdateScale(float deltaTime)
        {
        }

        protected List<PO.CameraShake> _shakeList = new List<PO.CameraShake>();
    }
}
