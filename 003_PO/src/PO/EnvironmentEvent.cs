/*
 * Drives map-wide environment changes. EnvironmentEvent components placed under a map hold target
 * light, sky, fog, terrain and prop values. EnvironmentManager collects them in Init, records the
 * current scene values as a "Default" event, and on ChangeEnvironment starts tweens toward the
 * chosen event. Each part the chosen event does not flag is tweened back to the recorded values,
 * but only when some event in the map uses that part. Init must run before ChangeEnvironment or
 * update, since both read the MapRoot it stores; Clear restores prop colors and drops that
 * reference. Each update also moves or swaps the map's volumetric fog to follow the hero, the
 * camera or a cutscene camera.
 */
using System.Collections.Generic;

using UnityEngine;

namespace PO
{
	/// <summary>
	/// 환경이벤트를 주고, 맵에서 처리할수있게 만듬
	/// </summary>
	public class EnvironmentEvent : MonoBehaviour
	{
		//------------------------------------------------------------------------------
		// defines.
		//------------------------------------------------------------------------------

		/// <summary>
		/// 기본 이벤트 이름 값
		/// </summary>
		public const string DEFAULT_EVENT_NAME = "Default";

		/// <summary>
		/// 이벤트 이름
		/// </summary>
		public string EventName = string.Empty;
		// 트윈 커브
		public AnimationCurve Curve = AnimationCurve.Linear(0.0f, 0.0f, 1.0f, 1.0f);
		// 이펙트 지속 시간
		public float Duration = 0.0f;

		// 초기값 체크
		public bool IsLight = false; // 라이트
		public bool IsSky = false; // 스카이
		public bool IsFog = false; // 포그
		public bool IsTerrin = false; // 터레인
		public bool IsProp = false; // 프랍
		public bool IsCubeMap = false;

		// 라이트 색생, 강도
		public Color LightColor = Color.white;
		/// <summary>
		/// The light fields are read only when IsLight is set. ChangeEnvironment tweens the map's
		/// main light to this color and intensity with this event's Curve, and light is the only
		/// part that passes Curve to its tween.
		/// </summary>
		public float LightIntensity = 0.0f;
		// 스카이 효과
		public float SkySunColorIntensity = 0.0f;
		public Color SkySunColor = Color.white;
		// 포그 효과
		public Color FogColor = Color.white;
		public float FogStart = 0.0f;
		public float FogEnd = 0.0f;
		// 터레인 효과
		public Color TerrainColor = Color.white;
		public Color TerrainGrassTintColor = Color.white;
		// 프랍 색상
		public Color PropColor = Color.white;
	}

	/// <summary>
	/// 지속시간 되면 환경이벤트를 되돌려주는 클래스
	/// </summary>
	public class EnvironmentManager
	{
		//------------------------------------------------------------------------------
		// defines.
		//------------------------------------------------------------------------------
		// 환경에벤트 리스트
		private List<EnvironmentEvent> _eventList = new List<EnvironmentEvent>();
		// 원본 값(EnvironmentEvent 컴퍼넌트가 없다면 라이트, 스카이 쉐이더, 포그 세팅 참조)
		private EnvironmentEvent _originalEvent = null;
		/// <summary>
		/// Holds the duration of the last non-default event, and every tween uses it. Switching
		/// back to "Default" therefore reverts over the time of the event that was applied: "Rain"
		/// with Duration 3 followed by "Default" restores the values over 3 seconds. Calling
		/// "Default" before any other event uses 0 and applies on the first tween frame.
		/// </summary>
		private float _lastEventDuration = 0.0f;
		private MapRoot _mapRoot = null;
		// 맵 포그가 컷씬 카메라를 따라가고 있는지
		private bool _volumeFogFollowsCutscene = false;

		/// <summary>
		/// Holds the map prop objects from MapRoot.eventSystemMapProb, keyed by GameObject name.
		/// For a duplicate name the error is logged and the first object is kept.
		/// </summary>
		private Dictionary<string, GameObject> _eventSystemMapProbTable = new Dictionary<string, GameObject>();

		//------------------------------------------------------------------------------
		// member methods.
		//------------------------------------------------------------------------------
		/// <summary>
		/// 초기화하는 함수
		/// </summary>
		public void Init(MapRoot mapRoot)
		{
			_mapRoot = mapRoot;

			for (int j = 0; j < mapRoot.eventSystemMapProb.Count; j++)
			{
				GameObject preloadEventMapProb = mapRoot.eventSystemMapProb[j];
				if (_eventSystemMapProbTable.ContainsKey(preloadEventMapProb.name) == false)
					_eventSystemMapProbTable.Add(preloadEventMapProb.name, preloadEventMapProb);
				else
					Logger.error("MapRoot 동일한 프랍리스트를 추가했다, {0}, GameObejct를 고유한이름으로 수정바랍니다", preloadEventMapProb.name);

			}

			// Without environment events, only the prop table is filled. The event list stays
			// empty and ChangeEnvironment returns at its own matching check.
			if (_mapRoot.HasEnvironmetEvent == false)
			{
				return;
			}

			_eventList = Utility.findChildrenToList<EnvironmentEvent>(_mapRoot.gameObject, true);
			// These problems are only logged. Components without a name or with zero Duration stay
			// in the list, and a zero Duration makes that event's tweens finish on their first
			// frame.
			if (_eventList.Exists(v => string.IsNullOrEmpty(v.EventName)))
			{
				Logger.error("환경이벤트, EventName 이 없는 컴퍼넌트가 있다.");
			}

			if (_eventList.Exists(v => v.Duration == 0.0f && v.EventName != EnvironmentEvent.DEFAULT_EVENT_NAME))
			{
				Logger.error("환경이벤트, Duration 값이 0 인 컴퍼넌트가 있다.");
			}

			if (_eventList.Count > 0)
			{
				_SetOriginalEnvironment();
			}
		}
		/// <summary>
		/// 맵이 해제되면 호출
		/// </summary>
		public void Clear()
		{
			// Prop materials are reset to MapRoot's original color only when the recorded event
			// has IsProp set. The material list on MapRoot is then emptied.
			if (_originalEvent != null && _originalEvent.IsProp == true)
			{
				for (int i = 0; i < _mapRoot.mapPropMaterials.Count; i++)
				{
					if (_mapRoot.mapPropMaterials[i] != null)
						_mapRoot.mapPropMaterials[i].SetColor("_Color", _mapRoot.mapPropOriginalColor);
				}
				_mapRoot.mapPropMaterials.Clear();
			}
			_mapRoot = null;
			_eventSystemMapProbTable.Clear();
		}
		/// <summary>
		/// 업데이트 함수
		/// </summary>
		public void update(float elapsed_time)
		{
			_UpdateVolumeFog();
		}

		public GameObject GetEventSystemMapProb(string name)
		{
			GameObject preLoad;
			if (_eventSystemMapProbTable.TryGetValue(name, out preLoad))
				return preLoad;

			return null;
		}


		/// <summary>
		/// 환경을 바꾸는 함수
		/// </summary>
		public void ChangeEnvironment(string eventName)
		{
			if (_mapRoot.HasEnvironmetEvent == false)
			{
				return;
			}

			EnvironmentEvent evt = null;
			if (eventName == EnvironmentEvent.DEFAULT_EVENT_NAME)
			{
				evt = _originalEvent;
			}
			else
			{
				evt = _eventList.Find(v => v.EventName == eventName);
			}

			if (evt != null)
			{
				if (eventName != EnvironmentEvent.DEFAULT_EVENT_NAME)
				{
					_lastEventDuration = evt.Duration;
				}

				// Each part is touched only when at least one event uses it. It then goes to the
				// chosen event's value or back to the recorded one, so switching from a fog event
				// to a light-only event also undoes the fog change.
				if (_eventList.Exists(v => v.IsLight))
				{
					if (evt.IsLight) _ChangeLight(evt);
					else _ChangeLight(_originalEvent);
				}

				if (_eventList.Exists(v => v.IsSky))
				{
					if (evt.IsSky) _ChangeSky(evt);
					else _ChangeSky(_originalEvent);
				}

				if (_eventList.Exists(v => v.IsFog))
				{
					if (evt.IsFog) _ChangeFog(evt);
					else _ChangeFog(_originalEvent);
				}

				if (_eventList.Exists(v => v.IsTerrin))
				{
					if (evt.IsTerrin)
					{
						_ChangeTerrain(evt);
						_ChangeTerrainDetail(evt);
					}
					else
					{
						_ChangeTerrain(_originalEvent);
						_ChangeTerrainDetail(_originalEvent);
					}
				}

				if (_eventList.Exists(v => v.IsProp))
				{
					if (evt.IsProp) _ChangeProp(evt);
					else _ChangeProp(_originalEvent);
				}
			}
			else
			{
				Logger.error("해당맵 환경이벤트에 리스트에 준비되지 않은 이벤트를 호출함, {0}", eventName);
			}
		}

		//------------------------------------------------------------------------------
		// helper methods.
		//------------------------------------------------------------------------------
		/// <summary>
		/// 원본 환경을 세팅하는 함수
		/// </summary>
		private void _SetOriginalEnvironment()
		{
			// 이벤트 리스트중 EVENT_NAME_DEFAULT 컴퍼넌트가 있는지 확인
			if (_originalEvent == null)
			{
				// A "Default" component placed in the map takes precedence and is used as
				// authored. In that case none of the checks below run and no scene values are
				// read.
				_originalEvent = _eventList.Find(v => v.EventName == EnvironmentEvent.DEFAULT_EVENT_NAME);
				if (_originalEvent != null)
				{
					return;
				}
			}

			// 원본 값이 없는 경우(라이트, 스카이, 포그, 터레인, 프랍 매터리얼중에 하나라도 키값이 있으면)
			_originalEvent = _mapRoot.gameObject.AddComponent<EnvironmentEvent>();
			_originalEvent.EventName = EnvironmentEvent.DEFAULT_EVENT_NAME;

			// 라이트 값 체크
			if (_eventList.Exists(v => v.IsLight))
			{
				if (_mapRoot.mainLight != null)
				{
					_originalEvent.IsLight = true;
					_originalEvent.LightColor = _mapRoot.mainLight.color;
					_originalEvent.LightIntensity = _mapRoot.mainLight.intensity;
				}
				else
				{
					Logger.error("환경이벤트(라이트), 조명을 찾을 수 없다.");
					for (int i = 0; i < _eventList.Count; i++)
					{
						_eventList[i].IsLight = false;
					}
				}
			}

			// 스카이 값 체크
			if (_eventList.Exists(v => v.IsSky))
			{
				if (_mapRoot.skyDome.GetComponent<MeshRenderer>().material != null)
				{
					_originalEvent.IsSky = true;
					_originalEvent.SkySunColor = _mapRoot.skyDome.GetComponent<MeshRenderer>().material.GetColor("g_vSunColor");
					_originalEvent.SkySunColorIntensity = _mapRoot.skyDome.GetComponent<MeshRenderer>().material.GetFloat("SunColorIntensity");
				}
				else
				{
					Logger.error("환경이벤트(스카이), 스카이 매터리얼을 찾을 수 없다.");
					for (int i = 0; i < _eventList.Count; i++)
					{
						_eventList[i].IsSky = false;
					}
				}
			}

			// 포그 체크
			if (_eventList.Exists(v => v.IsFog))
			{
				if (RenderSettings.fog == true)
				{
					_originalEvent.IsFog = true;
					_originalEvent.FogColor = RenderSettings.fogColor;
					_originalEvent.FogStart = RenderSettings.fogStartDistance;
					_originalEvent.FogEnd = RenderSettings.fogEndDistance;
				}
				else
				{
					Logger.error("환경이벤트(포그), 포그 활성이 꺼져있다.");
					for (int i = 0; i < _eventList.Count; i++)
					{
						_eventList[i].IsFog = false;
					}
				}
			}

			// 터레인
			if (_eventList.Exists(v => v.IsTerrin))
			{
				if (_mapRoot.terrain.materialTemplate != null)
				{
					_originalEvent.IsTerrin = true;
					_originalEvent.TerrainColor = _mapRoot.terrain.materialTemplate.color;
				}
				else
				{
					Logger.error("환경이벤트(터레인), 커스텀 매터리얼을 찾을 수 없다.");
					for (int i = 0; i < _eventList.Count; i++)
					{
						_eventList[i].IsTerrin = false;
					}
				}
			}
			// The flags are checked again after the block above, so the grass tint is captured
			// only when the terrain part survived the material check.
			if (_eventList.Exists(v => v.IsTerrin))
			{
				_originalEvent.TerrainGrassTintColor = _mapRoot.terrain.terrainData.wavingGrassTint;
			}

			// 프랍(m_hWildFlower)
			if (_eventList.Exists(v => v.IsProp))
			{
				// Prop colors are not read back from the materials. Each one is set to
				// MapRoot.mapPropOriginalColor here, and the recorded PropColor keeps its field
				// default.
				if (_mapRoot.mapPropMaterials.Count > 0)
				{
					_originalEvent.IsProp = true;
					for (int i = 0; i < _mapRoot.mapPropMaterials.Count; i++)
					{
						Material mat = _mapRoot.mapPropMaterials[i];
						if (mat != null)
						{
							mat.SetColor("_Color", _mapRoot.mapPropOriginalColor);
						}
						else
						{
							Logger.error("환경이벤트(Prop), 매터리얼중에 빈값이 있다.");
						}
					}
				}
				else
				{
					Logger.error("환경이벤트(Porb), 세팅된 프랍 개수가 0이다.");
					for (int i = 0; i < _eventList.Count; i++)
					{
						_eventList[i].IsProp = false;
					}
				}
			}
		}

		/// <summary>
		/// 라이트 트윈
		/// </summary>
		private void _ChangeLight(EnvironmentEvent evt)
		{
			// If a tween is already running on the light's object, it is reused and restarted from
			// the light's current values.
			EnvironmentTweenLight.Begin(_mapRoot.mainLight.gameObject, _lastEventDuration, evt.LightColor, evt.LightIntensity, evt.Curve);
		}

		/// <summary>
		/// 스카이 트윈
		/// </summary>
		private void _ChangeSky(EnvironmentEvent evt)
		{
			Material mat = _mapRoot.skyDome.GetComponent<MeshRenderer>().material;
			EnvironmentTweenMaterial.Begin(_mapRoot.skyDome, _lastEventDuration, mat, "g_vSunColor", evt.SkySunColor, "SunColorIntensity", evt.SkySunColorIntensity);
		}

		/// <summary>
		/// 포그 트윈
		/// </summary>
		private void _ChangeFog(EnvironmentEvent evt)
		{
			EnvironmentTweenFog.Begin(_mapRoot.gameObject, _lastEventDuration, evt.FogColor, evt.FogStart, evt.FogEnd);
		}

		/// <summary>
		/// 터레인 트윈
		/// </summary>
		private void _ChangeTerrain(EnvironmentEvent evt)
		{
			// The terrain gets a fresh copy of its material template on every call, so the tween
			// writes into that copy instead of the material assigned before.
			_mapRoot.terrain.materialTemplate = new Material(_mapRoot.terrain.materialTemplate);
			EnvironmentTweenMaterial.Begin(_mapRoot.terrain.gameObject, _lastEventDuration, _mapRoot.terrain.materialTemplate, "_Color", evt.TerrainColor);
		}

		/// <summary>
		/// 터레인 디테일 트윈
		/// </summary>
		private void _ChangeTerrainDetail(EnvironmentEvent evt)
		{
			EnvironmentTweenTerrain.Begin(_mapRoot.terrain.gameObject, _lastEventDuration, _mapRoot.terrain, evt);
		}

		/// <summary>
		/// _ChangeProp 트윈
		/// </summary>
		private void _ChangeProp(EnvironmentEvent evt)
		{
			for (int i = 0; i < _mapRoot.mapPropMaterials.Count; i++)
			{
				Material mat = _mapRoot.mapPropMaterials[i];
				// One material tween component holds only one material. Each prop material
				// therefore gets its own temporary GameObject, which is destroyed after the tween
				// duration.
				GameObject tempGo = new GameObject();
				EnvironmentTweenMaterial.Begin(tempGo, _lastEventDuration, mat, "_Color", evt.PropColor);
				GameObject.Destroy(tempGo, _lastEventDuration);
			}
		}

		/// <summary>
		/// VolumeFog 추가
		/// </summary>
		void _UpdateVolumeFog()
		{
			if (_mapRoot == null)
				return;

			if (_mapRoot.volumeFog == null)
				return;

			if (_mapRoot.volumeFogType == VolumeFogType.FollowHero ||
				_mapRoot.volumeFogType == VolumeFogType.FollowCamera)
			{
				// During a cutscene that has a camera, the fog is placed at the nav-mesh point
				// nearest the camera within 10 units, or at the camera itself. The normal follow
				// logic is skipped for that frame.
				if (SingletonMB<World>.Instance.CutsceneManager != null &&
					SingletonMB<World>.Instance.CutsceneManager.IsPlayingCutScene() == true)
				{
					CinemaDirector.Cutscene currentCutScene =
						SingletonMB<World>.Instance.CutsceneManager.CurrentCutscene();

					if (currentCutScene != null)
					{
						Camera cutSceneCam = currentCutScene.GetComponentInChildren<Camera>();
						if (cutSceneCam != null)
						{
							VolumetricFog fog = null;
							if (_mapRoot.cutsceneVolumeFog != null)
							{
								fog = _mapRoot.cutsceneVolumeFog;
								_mapRoot.volumeFog.gameObject.SetActive(false);
							}
							else
							{
								fog = _mapRoot.volumeFog;
								_volumeFogFollowsCutscene = true;
							}

							fog.gameObject.SetActive(true);

							fog.ThirdPerson = cutSceneCam.transform;
							Vector3 position = cutSceneCam.transform.position;
							Vector3 outPosition = Vector3.zero;
							if (Utility.closestPointOnNavi(position, 10.0f, ref outPosition))
							{
								fog.transform.position = outPosition;
							}
							else
							{
								fog.transform.position = position;
							}

							return;
						}
					}
				}
			}

			if (_mapRoot.volumeFog.gameObject.activeSelf == false)
			{
				_mapRoot.volumeFog.gameObject.SetActive(true);

				if (_mapRoot.cutsceneVolumeFog != null &&
					_mapRoot.cutsceneVolumeFog.gameObject.activeSelf == true)
				{
					_mapRoot.cutsceneVolumeFog.gameObject.SetActive(false);
				}
			}

			// When the map fog itself followed the cutscene camera, its target is cleared so the
			// normal follow target is set again below.
			if (_volumeFogFollowsCutscene == true)
			{
				_volumeFogFollowsCutscene = false;
				_mapRoot.volumeFog.ThirdPerson = null;
			}

			if (_mapRoot.volumeFog.View == VolumetricFog.ViewMode.ThirdPerson)
			{
				// Assigning a target and moving the fog happen on separate frames, because the
				// frame that sets ThirdPerson leaves the position untouched. When there is no
				// valid main hero yet, the lookup repeats on the next frame.
				if (_mapRoot.volumeFog.ThirdPerson == null)
				{
					if (_mapRoot.volumeFogType == VolumeFogType.FollowHero)
					{
						HeroRef hero = SingletonMB<World>.Instance.getMainHero();
						if (Ref.check(hero) == false)
						{
							return;
						}
						if (_mapRoot.ignoreJumpPosY == true)
							_mapRoot.volumeFog.ThirdPerson = hero.get().getMoveAgent().getRawAgent().transform;
						else
							_mapRoot.volumeFog.ThirdPerson = hero.get().getRootGameObject().transform;
					}
					else if (_mapRoot.volumeFogType == VolumeFogType.FollowCamera)
					{
						_mapRoot.volumeFog.ThirdPerson = SingletonMB<CameraAnchor>.Instance.CurrentCamera.transform;
					}
				}
				else
				{
					// The fog either keeps its own height and follows only x and z, or is placed
					// FogHeightFromThirdPerson above the target. For example, a target at y 5 with
					// an offset of 2 puts the fog at y 7.
					if (_mapRoot.ignoreFollowFogPosY == true)
					{
						Vector3 pos = _mapRoot.volumeFog.ThirdPerson.transform.position;
						pos.y = _mapRoot.volumeFog.transform.position.y;
						_mapRoot.volumeFog.transform.position = pos;
					}
					else
					{
						Vector3 pos = _mapRoot.volumeFog.ThirdPerson.transform.position;
						pos.y = pos.y + _mapRoot.volumeFog.FogHeightFromThirdPerson;
						_mapRoot.volumeFog.transform.position = pos;
					}
				}
			}
		}
	}
}
