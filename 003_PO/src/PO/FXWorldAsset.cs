/*
 * Turns the particle systems and trail renderers under a world effect on or off by the main
 * camera's distance, so effects far from the camera stop playing. Start finds the camera and the
 * child effects, picks a squared cull distance from the cull type, then runs UpdateLod once and
 * starts the CheckLod coroutine. The coroutine keeps comparing the squared camera distance with
 * that limit, or with the custom near and far band, and calls StartFx or StopFx only when the
 * shown state must change. OnEnable restarts this loop after Start has finished, and OnDisable
 * stops it.
 */
using UnityEngine;
using System.Collections;

namespace PO
{
    public class FXWorldAsset : MonoBehaviour
    {
        /// <summary>
        /// Near, Mid and Far map to the squared limits below; CustomDistance uses the two custom
        /// fields instead, and None skips the coroutine in Start.
        /// </summary>
        public eCullDistance _cullType = eCullDistance.Far;
        /// <summary>
        /// Used only with CustomDistance: the effect hides when the camera is closer than this many
        /// units.
        /// </summary>
        public int _customNearDistance = 0;
        /// <summary>
        /// Used only with CustomDistance: the effect hides when the camera is farther than this
        /// many units.
        /// </summary>
        public int _customFarDistance  = 20;
        float _duration = 1f;

        /// <summary>
        /// Constant not read by the methods in this class.
        /// </summary>
        const float _aliveCheckTime = 0.5f;
        const float _lodCheckTime = 1f;
        //max visible distance
        const float _visibleSqrDistance0 = 20 * 20;
        const float _visibleSqrDistance1 = 40 * 40;
        const float _visibleSqrDistance2 = 60 * 60;

        /// <summary>
        /// Set only at the end of a Start that found a camera; until then OnEnable does no work.
        /// </summary>
        bool _init = false;
        /// <summary>
        /// Tracks whether StartFx or StopFx ran last, so CheckLod only changes state on a
        /// transition.
        /// </summary>
        bool _show = true;

        Transform _transform;
        /// <summary>
        /// Stays at the Near value of 400 unless Start picks Mid or Far. UpdateLod and the
        /// non-custom branch of CheckLod compare against it.
        /// </summary>
        float _culldistance = _visibleSqrDistance0;
        ParticleSystem[] systems;
        TrailRenderer[] trails;

        Coroutine _coroutine = null;

        Transform m_cameraTransform;

        // return:  true - success
        bool InitCameraTransform()
        {
            if (Camera.main != null)
            {
                m_cameraTransform = Camera.main.transform;
                return true;
            }

            m_cameraTransform = null;
            gameObject.SetActive(false);

            return false;
        }

        public enum eCullDistance
        {
            Near,
            Mid,
            Far,
            None,
            CustomDistance,
        }

        // Enabled & Disabled
        void OnEnable()
        {
            // uiElement can enable this object before Awake() event
            if (_init == true)
            {
                // InitCameraTransform looks up the camera again on every enable, so a camera that
                // changed while the object was inactive is picked up.
                if (false == InitCameraTransform())
                {
                    gameObject.SetActive(false);
                    return;
                }

                // Sets the correct state at once; the coroutine's first check comes only after
                // several delays.
                UpdateLod();
                _coroutine = StartCoroutine(CheckLod(_lodCheckTime));
            }
        }

        void OnDisable()
        {
            if (_coroutine != null)
            {
                // Unity stops coroutines on a deactivated object anyway. Clearing the handle keeps
                // OnEnable and Start from tracking a stale coroutine.
                StopCoroutine(_coroutine);
                _coroutine = null;
            }
        }

        void Start()
        {
            if (false == InitCameraTransform())
            {
                return;
            }

            _transform = this.transform;

            // Collected once; effects added under this object later are not controlled.
            systems = this.gameObject.GetComponentsInChildren<ParticleSystem>();
            trails = this.gameObject.GetComponentsInChildren<TrailRenderer>();

            // A band with near at or above far could never show. Example: near 30 and far 20
            // becomes near 0, so the effect shows from 0 to 20 units.
            if (_customNearDistance >= _customFarDistance)
            {
                _customNearDistance = 0;
            }

            if (_cullType == eCullDistance.Near)
            {
                _culldistance = _visibleSqrDistance0;
            }
            else if (_cullType == eCullDistance.Mid)
            {
                _culldistance = _visibleSqrDistance1;
            }
            else if (_cullType == eCullDistance.Far)
            {
                _culldistance = _visibleSqrDistance2;
            }

            // With None no distance loop starts here, but UpdateLod below still applies the
            // default 400 limit once.
            if (_cullType != eCullDistance.None)
            {
                _coroutine = StartCoroutine(CheckLod(_lodCheckTime));
            }

            _init = true;
            // Runs after _transform is set and after _init, so that this first distance test has
            // its inputs.
            UpdateLod();
        }

        public static void UpdateCamera()
        {
        }

        /// <summary>
        /// Uses only _culldistance, even for CustomDistance; a missing camera hides the effect.
        /// </summary>
        void UpdateLod()
        {
            if (m_cameraTransform != null)
            {
                float dist = ( m_cameraTransform.position - _transform.position).sqrMagnitude;
                if (dist <= _culldistance)
                {
                    StartFx();
                }
                else
                {
                    StopFx();
                }
            }
            else
            {
                StopFx();
            }
        }

        void StartFx()
        {
            // A null entry logs the object name and stops the loop, so any entries after it are
            // left as they were.
            for (int i = 0; i < systems.Length; i++)
            {
                if (systems[i] == null)
                {
                    Logger.error("check file" + gameObject.name);
                    break;
                }
                systems[i].Play(false);
            }
            for (int i = 0; i < trails.Length; i++)
            {
                if (trails[i] == null)
                {
                    Logger.error("check file" + gameObject.name);
                    break;
                }
                trails[i].enabled = true;
            }
            _show = true;
        }

        void StopFx()
        {
            for (int i = 0; i < systems.Length; i++)
            {
                if (systems[i] == null)
                {
                    Logger.error("check file" + gameObject.name);
                    break;
                }
                systems[i].Stop(false);
            }
            for (int i = 0; i < trails.Length; i++)
            {
                if (trails[i] == null)
                {
                    Logger.error("check file" + gameObject.name);
                    break;
                }
                trails[i].enabled = false;
            }
            _show = false;
        }

        /// <summary>
        /// Each wait adds checkTime to accTime, and a check runs only once accTime exceeds
        /// checkTime. With checkTime 1, accTime goes 0 to 1 to 2, and the check runs on the third
        /// wait, about every three seconds.
        /// </summary>
        IEnumerator CheckLod(float checkTime)
        {
            WaitForSeconds delay = YieldHelper.WaitForSeconds(checkTime);

            float accTime = 0f;
            while (true)
            {
                yield return delay;

                if ( accTime > checkTime )
                {
                    if (m_cameraTransform != null)
                    {
                        float dist_sq = (m_cameraTransform.position - _transform.position).sqrMagnitude;
                        // Custom mode shows the effect only when near² ≤ dist² ≤ far²; with near 5
                        // and far 20, the squared distance must be between 25 and 400.
                        if (_cullType == eCullDistance.CustomDistance)
                        {
                            if (dist_sq < _customNearDistance * _customNearDistance)
                            {
                                if (_show)
                                {
                                    StopFx();
                                }
                            }
                            else if (dist_sq > _customFarDistance * _customFarDistance)
                            {
                                if (_show)
                                {
                                    StopFx();
                                }
                            }
                            else if (!_show)
                            {
                                StartFx();
                            }
                        }
                        else
                        {
                            if (dist_sq > _culldistance)
                            {
                                if (_show)
                                {
                                    StopFx();
                                }
                            }
                            else if (!_show)
                            {
                                StartFx();
                            }
                        }
                    }
                    else if (!_show)
                    {
                        StartFx();
                    }
                    accTime = 0f;
                }
                else
                {
                    accTime += checkTime;
                }
            }
        }
    }
}
