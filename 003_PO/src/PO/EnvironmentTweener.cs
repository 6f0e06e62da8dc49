/*
 * Interpolates environment values over time. EnvironmentTweenValue advances a normalized time and
 * lerps a float, Color or Vector3 from a start to a target, optionally shaped by an
 * AnimationCurve. Each tween component is attached by its static Begin through GetOrAddComponent,
 * takes its start values from the live light, fog settings, material or terrain in Init, and every
 * frame advances its values and writes them back. A component removes itself once no value
 * advanced in a frame. Calling Begin again on an object that is already tweening reuses the
 * component and replaces its values, so the new tween starts from wherever the running one had
 * reached.
 */
using System;

using UnityEngine;



namespace PO
{
	// NOTE :
	// MonoBehavior를 상속받아서 불편하지만,
	// 트윈되는 동안 딜레이되지 않게하기위해


	public class EnvironmentTweenValue
	{
		/// <summary>
		/// Records which constructor was used, and so which of the three value pairs Update lerps.
		/// Every constructor sets a type other than None.
		/// </summary>
		enum Type
		{
			None = 0,
			Float,
			Color,
			Vector
		}

		float _currentValue = 0.0f;
		float _tartgetValue = 0.0f;
		Color _currentColor;
		Color _tartgetColor;
		Vector3 _currentVector;
		Vector3 _tartgetVector;

		Type _tweenType = Type.None;

		float _duration = 0.0f;
		/// <summary>
		/// Holds raw progress, which is not clamped. It grows by elapsed time over duration: with
		/// duration 2 and frames of 0.5 seconds it reads 0.25, 0.5, 0.75 and 1.0, and a long frame
		/// can push it past 1.
		/// </summary>
		float _t = 0.0f;

		public bool IsFinished { get; private set; }
		public float Value { get; private set; }
		public Color Color { get; private set; }
		public Vector3 Vector3 { get; private set; }
		AnimationCurve _curve = null;


		/// <summary>
		/// Value starts at the start value so it is valid before the first Update. The other two
		/// constructors do the same for Color and Vector3.
		/// </summary>
		public EnvironmentTweenValue(float currentValue, float targetValue, float duration, AnimationCurve curve = null)
		{
			_tweenType = Type.Float;
			_currentValue = currentValue;
			_tartgetValue = targetValue;
			_duration = duration;
			_curve = curve;
			// 초기값 세팅
			Value = currentValue;
		}

		public EnvironmentTweenValue(Color currentColor, Color targetColor, float duration, AnimationCurve curve = null)
		{
			_tweenType = Type.Color;
			_currentColor = currentColor;
			_tartgetColor = targetColor;
			_duration = duration;
			_curve = curve;
			// 초기값 세팅
			Color = currentColor;
		}

		public EnvironmentTweenValue(Vector3 currentVector, Vector3 targetVector, float duration, AnimationCurve curve = null)
		{
			_tweenType = Type.Vector;
			_currentVector = currentVector;
			_tartgetVector = targetVector;
			_duration = duration;
			_curve = curve;
			// 초기값 세팅
			Vector3 = currentVector;
		}

		public void Update(float elapsed_time)
		{
			if (IsFinished)
			{
				return;
			}

			// 예외처리
			if (_duration <= 0.0f)
			{
				// A zero or negative duration jumps straight to the end, so such a tween finishes
				// on its first Update.
				_t = 1.0f;
			}
			else
			{
				_t += elapsed_time / _duration;
			}

			float t = _t;
			// 트윈 커브 체크
			if (_curve != null)
			{
				// The curve maps raw progress to the lerp weight. With no curve, the weight is the
				// raw progress.
				t = _curve.Evaluate(_t);
			}

			switch (_tweenType)
			{
			default:
				break;
			case Type.Float:
				Value = (t >= 1.0f) ? _tartgetValue : Mathf.Lerp(_currentValue, _tartgetValue, t);
				// Completion needs the lerped value to equal the target exactly. The value is set
				// to the target once the eased t reaches 1. A curve whose end is below 1
				// never finishes.
				if (Value == _tartgetValue)
				{
					IsFinished = true;
				}
				break;
			case Type.Color:
				// Color.Lerp and Vector3.Lerp clamp the weight to the range 0 to 1, so once the
				// weight reaches 1 the result is the target.
				Color = Color.Lerp(_currentColor, _tartgetColor, t);
				if (Color == _tartgetColor)
				{
					IsFinished = true;
				}
				break;
			case Type.Vector:
				Vector3 = Vector3.Lerp(_currentVector, _tartgetVector, t);
				if (Vector3 == _tartgetVector)
				{
					IsFinished = true;
				}
				break;
			}
		}
	}


	/// <summary>
	/// 환경 트윈 Fog
	/// </summary>
	public class EnvironmentTweenFog : MonoBehaviour
	{
		/// <summary>
		/// Slots are tied to fields by index in Update: 0 is the fog color, 1 the fog start
		/// distance and 2 the fog end distance.
		/// </summary>
		EnvironmentTweenValue[] _tweenValue = new EnvironmentTweenValue[3];

		/// <summary>
		/// 컴퍼넌트 추가
		/// </summary>
		public static EnvironmentTweenFog Begin(GameObject go, float duration, Color color, float fogStart, float fogEnd, AnimationCurve curve = null)
		{
			if (go == null)
			{
				Logger.error("TweenFog, 트윈 gameObject가 null");
				return null;
			}

			EnvironmentTweenFog vt = go.GetOrAddComponent<EnvironmentTweenFog>();
			vt.Init(go, duration, color, fogStart, fogEnd, curve);

			return vt;
		}

		/// <summary>
		/// 초기화
		/// </summary>
		public void Init(GameObject go, float duration, Color color, float fogStart, float fogEnd, AnimationCurve curve = null)
		{
			// Start values come from the current RenderSettings, so a tween begun while another is
			// running continues from the partly changed fog.
			_tweenValue[0] = new EnvironmentTweenValue(RenderSettings.fogColor, color, duration, curve);
			_tweenValue[1] = new EnvironmentTweenValue(RenderSettings.fogStartDistance, fogStart, duration, curve);
			_tweenValue[2] = new EnvironmentTweenValue(RenderSettings.fogEndDistance, fogEnd, duration, curve);
		}

		/// <summary>
		/// _tweenValue 컨테이너 안에 값이 남아있으면 루프
		/// </summary>
		void Update()
		{
			// Set to true whenever a value advanced this frame. It stays false only when every
			// slot is null or finished, and that is when the component removes itself.
			bool finished = false;
			for (int i = 0; i < _tweenValue.Length; i++)
			{
				EnvironmentTweenValue tweenValue = _tweenValue[i];
				if (tweenValue != null && tweenValue.IsFinished == false)
				{
					// Fog and light tweens use scaled Time.deltaTime, so they stall while
					// Time.timeScale is 0. Material and terrain tweens use unscaled time and keep
					// running.
					tweenValue.Update(Time.deltaTime);
					switch (i)
					{
					case 0:
						RenderSettings.fogColor = tweenValue.Color;
						break;
					case 1:
						RenderSettings.fogStartDistance = tweenValue.Value;
						break;
					case 2:
						RenderSettings.fogEndDistance = tweenValue.Value;
						break;
					}
					finished = true;
				}
			}

			// 트윈이 끝났으면 컴퍼넌트 제거
			if (finished == false)
			{
				Destroy(this);
			}
		}
	}

	/// <summary>
	/// 환경 트윈 Light
	/// </summary>
	public class EnvironmentTweenLight : MonoBehaviour
	{
		/// <summary>
		/// Slot 0 drives the light color and slot 1 its intensity.
		/// </summary>
		EnvironmentTweenValue[] _tweenValue = new EnvironmentTweenValue[2];
		Light _light;

		/// <summary>
		/// 컴퍼넌트 추가
		/// </summary>
		public static EnvironmentTweenLight Begin(GameObject go, float duration, Color color, float intensity, AnimationCurve curve = null)
		{
			if (go == null)
			{
				Logger.error("TweenLight, 트윈 gameObject가 null");
				return null;
			}

			EnvironmentTweenLight vt = go.GetOrAddComponent<EnvironmentTweenLight>();
			vt.Init(go, duration, color, intensity, curve);

			return vt;
		}

		/// <summary>
		/// 초기화
		/// </summary>
		public void Init(GameObject go, float duration, Color color, float intensity, AnimationCurve curve = null)
		{
			_light = go.GetComponent<Light>();
			// Without a Light on the object, no values are created and Update returns at its first
			// check.
			if (_light != null)
			{
				_tweenValue[0] = new EnvironmentTweenValue(_light.color, color, duration, curve);
				_tweenValue[1] = new EnvironmentTweenValue(_light.intensity, intensity, duration, curve);
			}
			else
			{
				Logger.error("TweenLight, GameObejct에서 트윈할 Light를 찾을수 없다, gameObject:{0}", go);
			}
		}

		/// <summary>
		/// _tweenValue 컨테이너 안에 값이 남아있으면 루프
		/// </summary>
		void Update()
		{
			if (_light == null)
			{
				return;
			}

			bool finished = false;
			for (int i = 0; i < _tweenValue.Length; i++)
			{
				EnvironmentTweenValue tweenValue = _tweenValue[i];
				if (tweenValue != null && tweenValue.IsFinished == false)
				{
					tweenValue.Update(Time.deltaTime);
					switch (i)
					{
					case 0:
						_light.color = tweenValue.Color;
						break;
					case 1:
						_light.intensity = tweenValue.Value;
						break;
					}
					finished = true;
				}
			}

			// 트윈이 끝났으면 컴퍼넌트 제거
			if (finished == false)
			{
				Destroy(this);
			}
		}
	}

	/// <summary>
	/// 환경 트윈 Material
	/// </summary>
	public class EnvironmentTweenMaterial : MonoBehaviour
	{
		/// <summary>
		/// Slot 0 tweens the color property and slot 1 the float property. Both Init overloads
		/// overwrite _material, so one component serves a single material.
		/// </summary>
		EnvironmentTweenValue[] _tweenValue = new EnvironmentTweenValue[2];
		Material _material = null;
		string _colorProperty = string.Empty;
		string _valueProperty = string.Empty;

		/// <summary>
		/// 컴퍼넌트 추가
		/// </summary>
		public static EnvironmentTweenMaterial Begin(GameObject go, float duration, Material mat, string colorProperty, Color color, AnimationCurve curve = null)
		{
			if (go == null)
			{
				Logger.error("TweenMaterial, 트윈 gameObject가 null");
				return null;
			}

			EnvironmentTweenMaterial vt = go.GetOrAddComponent<EnvironmentTweenMaterial>();
			vt.Init(go, duration, mat, colorProperty, color, curve);

			return vt;
		}

		/// <summary>
		/// 컴퍼넌트 추가
		/// </summary>
		public static EnvironmentTweenMaterial Begin(GameObject go, float duration, Material mat, string valueProperty, float value, AnimationCurve curve = null)
		{
			if (go == null)
			{
				Logger.error("TweenMaterial, 트윈 gameObject가 null");
				return null;
			}

			EnvironmentTweenMaterial vt = go.GetOrAddComponent<EnvironmentTweenMaterial>();
			vt.Init(go, duration, mat, valueProperty, value, curve);

			return vt;
		}

		/// <summary>
		/// 컴퍼넌트 추가
		/// </summary>
		public static EnvironmentTweenMaterial Begin(GameObject go, float duration, Material mat, string colorProperty, Color color, string valueProperty, float value, AnimationCurve curve = null)
		{
			if (go == null)
			{
				Logger.error("TweenMaterial, 트윈 gameObject가 null");
				return null;
			}

			EnvironmentTweenMaterial vt = go.GetOrAddComponent<EnvironmentTweenMaterial>();
			// Both slots are filled on the same component, so one object can tween a color and a
			// float of the same material at once.
			vt.Init(go, duration, mat, colorProperty, color, curve);
			vt.Init(go, duration, mat, valueProperty, value, curve);

			return vt;
		}

		/// <summary>
		/// 초기화 (Color)
		/// </summary>
		public void Init(GameObject go, float duration, Material mat, string property, Color color, AnimationCurve curve = null)
		{
			_material = mat;
			_colorProperty = property;
			// A property the shader lacks is only logged, and that slot is left as it was.
			if (mat.HasProperty(property))
			{
				_tweenValue[0] = new EnvironmentTweenValue(mat.GetColor(property), color, duration, curve);
			}
			else
			{
				Logger.error("쉐이더에서 트윈할 속성을 찾을수 없다, property:{0}", property);
			}
		}

		/// <summary>
		/// 초기화 (Float)
		/// </summary>
		public void Init(GameObject go, float duration, Material mat, string property, float value, AnimationCurve curve = null)
		{
			_material = mat;
			_valueProperty = property;
			if (mat.HasProperty(property))
			{
				_tweenValue[1] = new EnvironmentTweenValue(mat.GetFloat(property), value, duration, curve);
			}
			else
			{
				Logger.error("쉐이더에서 트윈할 속성을 찾을수 없다, property:{0}", property);
			}
		}

		/// <summary>
		/// _tweenValue 컨테이너 안에 값이 남아있으면 루프
		/// </summary>
		void Update()
		{
			bool finished = false;
			for (int i = 0; i < _tweenValue.Length; i++)
			{
				EnvironmentTweenValue tweenValue = _tweenValue[i];
				if (tweenValue != null && tweenValue.IsFinished == false)
				{
					tweenValue.Update(Time.unscaledDeltaTime);
					switch (i)
					{
					case 0:
						_material.SetColor(_colorProperty, tweenValue.Color);
						break;
					case 1:
						_material.SetFloat(_valueProperty, tweenValue.Value);
						break;
					}
					finished = true;
				}
			}

			// 트윈이 끝났으면 컴퍼넌트 제거
			if (finished == false)
			{
				Destroy(this);
			}
		}
	}

	/// <summary>
	/// 환경 트윈 Terrain
	/// </summary>
	public class EnvironmentTweenTerrain : MonoBehaviour
	{
		/// <summary>
		/// The single slot tweens terrainData.wavingGrassTint. Init passes no curve, so the tint
		/// changes linearly.
		/// </summary>
		EnvironmentTweenValue[] _tweenValue = new EnvironmentTweenValue[1];
		string _valueProperty = string.Empty;
		Terrain _terrain;

		/// <summary>
		/// 컴퍼넌트 추가
		/// </summary>
		public static EnvironmentTweenTerrain Begin(GameObject go, float duration, Terrain terrain, EnvironmentEvent env)
		{
			if (go == null || terrain == null)
			{
				Logger.error("TweenMaterial, 트윈 gameObject가 null");
				return null;
			}

			EnvironmentTweenTerrain vt = go.GetOrAddComponent<EnvironmentTweenTerrain>();
			vt.Init(duration, terrain, env);

			return vt;
		}
		/// <summary>
		/// 초기화
		/// </summary>
		public void Init(float duration, Terrain terrain, EnvironmentEvent env)
		{
			_terrain = terrain;
			if (_terrain != null)
			{
				// 풀에 색 입히기
				_tweenValue[0] = new EnvironmentTweenValue(_terrain.terrainData.wavingGrassTint, env.TerrainGrassTintColor, duration);
			}
			else
			{
				Logger.error("Terrain 을 찾을수 없다, property");
			}
		}

		/// <summary>
		/// _tweenValue 컨테이너 안에 값이 남아있으면 루프
		/// </summary>
		void Update()
		{
			bool finished = false;
			for (int i = 0; i < _tweenValue.Length; i++)
			{
				EnvironmentTweenValue tweenValue = _tweenValue[i];
				// When the terrain is gone, nothing advances, so finished stays false and the
				// component removes itself.
				if (tweenValue != null && _terrain != null && tweenValue.IsFinished == false)
				{
					tweenValue.Update(Time.unscaledDeltaTime);
					if (i == 0)
					{
						_terrain.terrainData.wavingGrassTint = tweenValue.Color;
					}
					finished = true;
				}
			}

			// 트윈이 끝났으면 컴퍼넌트 제거
			if (finished == false)
			{
				Destroy(this);
			}
		}
	}
}
