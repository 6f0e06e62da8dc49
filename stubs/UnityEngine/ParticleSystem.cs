// Stands in for Unity's engine: ParticleSystem and its modules (values kept; nothing is simulated).
using System;

namespace UnityEngine
{
	public enum ParticleSystemStopBehavior
	{
		StopEmittingAndClear = 0,
		StopEmitting = 1
	}

	public enum ParticleSystemCurveMode
	{
		Constant = 0,
		Curve = 1,
		TwoCurves = 2,
		TwoConstants = 3
	}

	public sealed class ParticleSystem : Component
	{
		public struct MinMaxCurve
		{
			public ParticleSystemCurveMode mode { get; set; }
			public float constant { get; set; }
			public float constantMin { get; set; }
			public float constantMax { get; set; }
			public MinMaxCurve(float constant) : this()
			{
				this.constant = constant;
				constantMax = constant;
			}
			public MinMaxCurve(float min, float max) : this()
			{
				mode = ParticleSystemCurveMode.TwoConstants;
				constantMin = min;
				constantMax = max;
			}
			public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
		}

		// The modules are views onto the system's own settings, as in the engine.
		[Serializable]
		internal sealed class Settings
		{
			public float duration = 5f;
			public bool loop = true;
			public MinMaxCurve startLifetime = 5f;
			public MinMaxCurve startDelay = 0f;
			public Color startColor = Color.white;
			public float startRotationXMultiplier, startRotationYMultiplier, startRotationZMultiplier;
			public float simulationSpeed = 1f;
			public int maxParticles = 1000;
			public bool playOnAwake = true;
			public bool emissionEnabled = true;
			public MinMaxCurve rateOverTime = 10f;
			public bool shapeEnabled = true;
			public float radius = 1f;
			public float angle = 25f;
		}

		public struct MainModule
		{
			internal Settings s;
			public float duration { get { return s.duration; } set { s.duration = value; } }
			public bool loop { get { return s.loop; } set { s.loop = value; } }
			public MinMaxCurve startLifetime { get { return s.startLifetime; } set { s.startLifetime = value; } }
			public MinMaxCurve startDelay { get { return s.startDelay; } set { s.startDelay = value; } }
			public Color startColor { get { return s.startColor; } set { s.startColor = value; } }
			public float startRotationXMultiplier { get { return s.startRotationXMultiplier; } set { s.startRotationXMultiplier = value; } }
			public float startRotationYMultiplier { get { return s.startRotationYMultiplier; } set { s.startRotationYMultiplier = value; } }
			public float startRotationZMultiplier { get { return s.startRotationZMultiplier; } set { s.startRotationZMultiplier = value; } }
			public float simulationSpeed { get { return s.simulationSpeed; } set { s.simulationSpeed = value; } }
			public int maxParticles { get { return s.maxParticles; } set { s.maxParticles = value; } }
			public bool playOnAwake { get { return s.playOnAwake; } set { s.playOnAwake = value; } }
		}

		public struct EmissionModule
		{
			internal Settings s;
			public bool enabled { get { return s.emissionEnabled; } set { s.emissionEnabled = value; } }
			public MinMaxCurve rateOverTime { get { return s.rateOverTime; } set { s.rateOverTime = value; } }
		}

		public struct ShapeModule
		{
			internal Settings s;
			public bool enabled { get { return s.shapeEnabled; } set { s.shapeEnabled = value; } }
			public float radius { get { return s.radius; } set { s.radius = value; } }
			public float angle { get { return s.angle; } set { s.angle = value; } }
		}

		Settings m_Settings = new Settings();
		/// <summary>
		/// playOnAwake is never acted on: the system stays stopped until Play, whereas Unity starts
		/// it itself.
		/// </summary>
		float m_StartTime = -1f;
		bool m_Paused;

		public MainModule main { get { return new MainModule { s = m_Settings }; } }
		public EmissionModule emission { get { return new EmissionModule { s = m_Settings }; } }
		public ShapeModule shape { get { return new ShapeModule { s = m_Settings }; } }
		public float time { get { return m_StartTime < 0f ? 0f : Time.time - m_StartTime; } set { m_StartTime = Time.time - value; } }
		public bool isPlaying { get { return m_StartTime >= 0f && !m_Paused && (m_Settings.loop || time < m_Settings.duration); } }
		public bool isStopped { get { return m_StartTime < 0f; } }

		public void Play() { Play(true); }
		public void Play(bool withChildren)
		{
			// Paused time keeps running and Play after Pause restarts at zero; Unity freezes time
			// on Pause and resumes it.
			if (m_StartTime < 0f || !isPlaying) m_StartTime = Time.time;
			m_Paused = false;
			if (withChildren) ForChildren(p => p.Play(false));
		}
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren) { Stop(withChildren, ParticleSystemStopBehavior.StopEmitting); }
		public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior)
		{
			// stopBehavior is ignored; Unity's StopEmitting keeps live particles, so IsAlive stays
			// true a while.
			m_StartTime = -1f;
			m_Paused = false;
			if (withChildren) ForChildren(p => p.Stop(false, stopBehavior));
		}
		public void Pause() { Pause(true); }
		public void Pause(bool withChildren)
		{
			m_Paused = true;
			if (withChildren) ForChildren(p => p.Pause(false));
		}
		public void Clear() { }
		public void Clear(bool withChildren) { }
		public bool IsAlive() { return IsAlive(true); }
		public bool IsAlive(bool withChildren)
		{
			if (isPlaying) return true;
			if (!withChildren) return false;
			foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>())
				if (p != this && p.isPlaying) return true;
			return false;
		}
		void ForChildren(Action<ParticleSystem> action)
		{
			foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>())
				if (p != this) action(p);
		}
	}

	public sealed class ParticleSystemRenderer : Renderer
	{
	}
}
