/*
 * Returns a pooled effect to FXContainer once its particles and trails should have finished. Awake
 * caches the child ParticleSystems and TrailRenderers, marks the effect as looping if any system
 * loops, and computes a duration. Each enable starts a coroutine that checks every half second
 * until it retrieves the object or OnDisable stops it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace PO
{
	// 초기에 초기화 값 세팅.
	public class FXAsset_AutoDeactivator : MonoBehaviour
	{
		float _duration = float.MinValue;
		bool _is_alive;
		float _accTime;
		bool _loop;

		ParticleSystem[] _systems;
		TrailRenderer[] _trails;

		private const float	_checkInterval = 0.5f;

		void Awake()
		{
			_systems = gameObject.GetComponentsInChildren<ParticleSystem>();
			_trails  = gameObject.GetComponentsInChildren<TrailRenderer>();
			
			for (int i = 0; i < _systems.Length; ++i)
			{
				if (_systems[i].main.loop == true)
				{
					_loop = true;
					break;
				}
			}

			CalcDuration();
		}

		public void CalcDuration()
		{
			if (!_loop)
			{
				for (int i = 0; i < _systems.Length; i++)
				{
					// Each system needs (duration + max start delay + max start lifetime + 0.1)
					// divided by simulation speed, for example (1 + 0 + 2 + 0.1) / 1 = 3.1 s.
					// Trails contribute their time, and the largest value wins. Looping effects
					// keep float.MinValue.
					_duration = Mathf.Max(_duration, (_systems[i].main.duration + _systems[i].main.startDelay.constantMax + _systems[i].main.startLifetime.constantMax + 0.1f) / _systems[i].main.simulationSpeed);
				}

				for (int i = 0; i < _trails.Length; i++)
				{
					_duration = Mathf.Max(_duration, _trails[i].time);
				}
			}
		}

		void OnEnable()
		{
			StartCoroutine("_check_alive");
		}

		void OnDisable()
		{
			// Stopping by name matches the coroutine started by name in
			// OnEnable.
			StopCoroutine("_check_alive");
		}

		private IEnumerator _check_alive()
		{
			var delay = YieldHelper.WaitForSeconds(_checkInterval);
			_is_alive = false;
			_accTime = 0f;

			for ( ; ; )
			{
				yield return delay;

				// A looping effect is retrieved only after no system has reported IsAlive for
				// _duration worth of checks. With _duration at float.MinValue, that happens on the
				// first check that finds none alive.
				if (_loop)
				{
					_is_alive = false;
					for (int i = 0; i < _systems.Length; ++i)
					{
						if (_systems[i] == null)
							continue;

						if (_systems[i].IsAlive() == true)
						{
							_is_alive = true;
							break;
						}
					}

					if (_is_alive)
						continue;

					_accTime += _checkInterval;
					if (_accTime < _duration)
						continue;

					_accTime = 0.0f;
					if (HideSingletonMB<FXContainer>.Instance != null)
						HideSingletonMB<FXContainer>.Instance.retriveFXAsset(gameObject);

					yield break;
				}

				// A non-looping effect is retrieved on the first check where _accTime has reached
				// _duration. With 3.1 s, that is the eighth check, about 4 s after enable.
				if (_accTime >= _duration)
				{
					_accTime += _checkInterval;
					if (_accTime < _duration)
						break;

					_accTime = 0.0f;
					if (HideSingletonMB<FXContainer>.Instance != null)
					HideSingletonMB<FXContainer>.Instance.retriveFXAsset(gameObject);

					yield break;
				}

				_accTime += _checkInterval;
			}
		}
	}
}
