/*
 * Wraps a spawned effect object so its particle systems can be played, paused, resumed and torn
 * down as one unit. Init must run first. It attaches the object under a root, resets its local
 * transform and caches the child ParticleSystems in _particle. Every other public method returns
 * early while that cache is null. ClearFX either destroys the object at once or stops emission and
 * lets the _check_alive coroutine destroy it once no system is alive. DestroyFX ends that
 * coroutine and nulls the cache, so later calls do nothing.
 */
using System.Collections;
using UnityEngine;

namespace PO
{
    public sealed class EventFXAsset : MonoBehaviour
    {
        ParticleSystem[] _particle;
        Coroutine _coroutine;

        public void Init(Transform rootTrans)
        {
			gameObject.SetActive(true);
            transform.SetParent(rootTrans);

            transform.localPosition = Vector3.zero;
            transform.localRotation = Quaternion.identity;
            transform.localScale = Vector3.one;

            // GetComponentsInChildren includes this object's own ParticleSystem and, with the
            // default argument, skips children that are inactive at this moment.
            _particle = GetComponentsInChildren<ParticleSystem>();

            // 오토 디액티베이터 삭제
            FXAsset_AutoDeactivator fxAsset_AutoDeactivator = gameObject.GetComponentInChildren<FXAsset_AutoDeactivator>();
            if (fxAsset_AutoDeactivator != null)
            {
                // Removing the deactivator leaves the object's lifetime to ClearFX and DestroyFX
                // alone.
                Destroy(fxAsset_AutoDeactivator);
            }
        }

        public void StartFX()
        {
            if (_particle == null)
            {
                return;
            }

            for (int i = 0; i < _particle.Length; ++i)
            {
                _particle[i].Play();
            }
        }

        public void ClearFX(bool immediately = false)
        {
            if (_particle == null)
            {
                return;
            }

            if (immediately)
            {
                DestroyFX();
            }
            else
            {
                // Stop halts emission while live particles run out, and the coroutine below then
                // watches for the moment none remain.
                for (int i = 0; i < _particle.Length; ++i)
                {
                    _particle[i].Stop();
                }

                // A coroutine cannot be started on an inactive GameObject, so an inactive effect
                // is destroyed directly.
                if (gameObject.activeSelf)
                {
                    _coroutine = StartCoroutine (_check_alive ());
                }
                else
                {
                    DestroyFX();
                }
            }
        }

        public void PauseFX()
        {
            if (_particle == null)
            {
                return;
            }

            for (int i = 0; i < _particle.Length; ++i)
            {
                // Only emission is toggled, so particles already emitted keep moving and fading
                // while paused.
                ParticleSystem.EmissionModule emission = _particle[i].emission;
                emission.enabled = false;
            }
        }

        public void ResumeFX()
        {
            if (_particle == null)
            {
                return;
            }

            for (int i = 0; i < _particle.Length; ++i)
            {
                ParticleSystem.EmissionModule emission = _particle[i].emission;
                emission.enabled = true;
            }
        }

        IEnumerator _check_alive ()
        {
            WaitForSeconds delay = YieldHelper.WaitForSeconds (0.3f);
            while (true)
            {
                yield return delay;

                // Stays true only when no system reports IsAlive; a single live system keeps the
                // object for another 0.3-second check.
                bool alived = true;
                for (int i = 0; i < _particle.Length; ++i)
                {
                    if (_particle[i].IsAlive ())
                    {
                        alived = false;
                    }
                }

                if (alived)
                {
                    DestroyFX ();
                }
            }
        }

        public void DestroyFX()
        {
            if (_coroutine != null)
            {
                StopCoroutine (_coroutine);
                _coroutine = null;
            }

            Destroy(gameObject);
            _particle = null;
        }
    }
}
