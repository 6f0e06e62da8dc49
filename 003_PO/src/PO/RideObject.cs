/*
 * Loads a mount model for a unit from the "Ride/" resource folder, and once the asset arrives it
 * sets up the animator, an optional timeline and the attachment to the owner. The constructors
 * only build the loader; StartModelLoading must be called to begin loading. Until the load
 * callback sets the completion flag, update, SetEnableRenderer and SetAnimation do nothing. When
 * loading finishes, city-flight info wins if it was given, then an external callback, and
 * otherwise the ride is attached to the owning hero. Each update advances the animator and the
 * timeline, and when slope tilting is on it eases the model's pitch toward the terrain slope under
 * the owner.
 */
using System;
using UnityEngine;
using Timeline;

namespace PO
{
	/// <summary>
	/// 몬스터, 영웅 탈 것 오브젝트
	/// </summary>
	public class RideObject
	{
		/// <summary>
		/// 도시 도착시 보내는 데이터 정의
		/// </summary>
		public class CityFlightInfo
		{
			/// <summary>
			/// Carries the route and remote unit index that are handed to the city flight logic
			/// once the model has loaded.
			/// </summary>
			public CityFlightInfo(int flightRoute, int remote_unit_idx)
			{
				_flightRoute = flightRoute;
				_remote_unit_idx = remote_unit_idx;
			}
			public int _flightRoute;
			public int _remote_unit_idx;
		}

		#region private member variable

		private GameObject _rideObject;
		private GameObject _objVehicleRideBone; // Vehicle형만 사용가능한 본. VehicleRideBone Component 참고
		private string _strName = string.Empty;
		private AssetLoader _assetLoader;
		private Action _loadCompleteExternCallback;
		private string _resourceName = string.Empty; // Ride/bear_Mount의 resource 이름. Ride/bear_Mount의 bear_를 가져옴.

		private UnitRef _owner;
		protected Timeline.System		_timeline;
		protected TimelineEventHandler	_timeline_event_handler;
		private AnimatorAgent _animatorAgent;
		private float _height;
		/// <summary>
		/// Set only by _loadCompleteCallback, and checked by update, SetEnableRenderer and
		/// SetAnimation before they touch the loaded asset or animator.
		/// </summary>
		private bool _bLoadComplete;

		/// <summary>
		/// Set only through the first constructor; when it is not null, load completion attaches
		/// the ride as a flying mount instead of calling the external callback or attaching to the
		/// hero.
		/// </summary>
		private CityFlightInfo _capitalFlightInfo;

		/// <summary>
		/// Yara2 들것 지형 따라 기울이기
		/// </summary>
		private bool _apply_slope;
		/// <summary>
		/// Angle that the slope code aims for; it is passed to Quaternion.AngleAxis as degrees, and
		/// _current_angle approaches it over time.
		/// </summary>
		private float _target_angle;
		private float _current_angle;	// 서서히 회전한다

		#endregion
		#region public property

		public string Name
		{
			get { return _strName; }
		}

		/// <summary>
		/// ride 오브젝트의 허리 높이를 가져온다.
		/// </summary>
		public float RideHeight
		{
			get { return _height; }
		}

		#endregion
		#region public method

		/// <summary>
		/// Used when the ride is summoned during preparation for a city arrival; the height stays 0
		/// and no external callback is kept.
		/// </summary>
		public RideObject(UnitRef owner, string resourceName, CityFlightInfo capitalFlightInfo)
		{
			_owner = owner;
			_strName = resourceName;
			_resourceName = resourceName;
			_animatorAgent = new AnimatorAgent();
			_height = 0f;
			_loadCompleteExternCallback = null;

			string resource_path = "Ride/" + resourceName;
			// Nothing is loaded here; StartModelLoading starts the load, and _loadCompleteCallback
			// runs once the asset is ready.
			_assetLoader = new AssetLoader(resource_path, "Items", true, _loadCompleteCallback, -1);

			_capitalFlightInfo = capitalFlightInfo;
		}
		/// <summary>
		/// Takes an explicit waist height and an optional callback; when given, the callback
		/// replaces the default hero attachment once loading finishes.
		/// </summary>
		public RideObject(UnitRef owner, string resourceName, float height, bool apply_slope, Action callback = null)
		{
			_owner = owner;
			_strName = resourceName;
			_resourceName = resourceName;
			_animatorAgent = new AnimatorAgent();
			_height = height;
			_loadCompleteExternCallback = callback;

			string resource_path = "Ride/" + resourceName;
			_assetLoader = new AssetLoader(resource_path, "Items", true, _loadCompleteCallback, -1);

			_capitalFlightInfo = null;
			_apply_slope = apply_slope;
			_apply_slope = false;
		}

		/// <summary>
		/// Does nothing until the model has loaded; after that it ticks the animator, then the
		/// timeline, then the slope easing, in that order.
		/// </summary>
		public void update(float elapsed_time)
		{
			if (false == _bLoadComplete)
				return;

			if (null != _animatorAgent)
			{
				_animatorAgent.Update(elapsed_time);
			}

			if (_timeline != null)
			{
				_timeline.update();
			}

			if (_apply_slope)
			{
				_slope(elapsed_time);
			}
		}
		public void StartModelLoading()
		{
			// Does nothing while a load is in progress, so repeated calls do not restart it.
			if (_assetLoader != null
				&& _assetLoader.isLoading() == false)
			{
				_assetLoader.StartLoading();
			}
		}
		/// <summary>
		/// If the model never arrived, the loader itself is torn down; otherwise only the
		/// instantiated ride object is destroyed. In both cases the owner's managed effects are
		/// cleared when the owner is still valid.
		/// </summary>
		public void Destroy()
		{
			if (_rideObject == null)
			{
				_assetLoader.Destroy();
			}
			else
			{
				UnityEngine.Object.Destroy(_rideObject);
			}

			if (Ref.check(_owner)
				&& _owner.get().GetManagedFXController() != null)
			{
				_owner.get().GetManagedFXController().Clear();
			}
		}
		#endregion
		#region private method

		/// <summary>
		/// 모델 로드 완료시 호출되는 함수
		/// </summary>
		private void _loadCompleteCallback()
		{
			_bLoadComplete = true;
			_rideObject = _assetLoader.getAsset();
			// The loaded prefab is expected to carry a RideFindAttachBone and an Animator; the
			// bone is what vehicle-type mounts attach to.
			_objVehicleRideBone = _rideObject.GetComponent<RideFindAttachBone>().GetRideBone();

			Animator animator = _rideObject.GetComponent<Animator>();
			_animatorAgent.Init(animator);

			// Timeline data is looked up by the part before the underscore, and only for names
			// with exactly one underscore: "bear_Mount" gives "bear", while "bear" or "a_b_c" get
			// no timeline. Existence is checked with the lowercased name, but the fetch uses the
			// original casing.
			string[] resource_names = _strName.Split(new char[] { '_' });
			if (resource_names.Length == 2)
			{
				string resource_name = resource_names[0];
				if (TimeLineContainer.IsExistTimeLineResource(resource_name.ToLower()))
				{
					// 조작데이터 오픈
					var data = TimeLineContainer.GetTimeline(resource_name);
					if (data != null)
					{
						_timeline = new Timeline.System();
						_timeline_event_handler = new TimelineEventHandler_Ride(this);
						_timeline.initializeFromTrackData(data, _timeline_event_handler.callback, animator);

						// The "Setup" track runs right after initialization, before any later
						// SetAnimation calls switch tracks with changedTrack.
						_timeline.ExecuteTrack("Setup");
					}
				}
			}

			// 도시 도착 준비 중 탈 것 활성화 한 경우
			if (_capitalFlightInfo != null)
			{
				_owner.asHero().get().AttachFlying(this);
				Logic.CityFlight.AttachFlyingComponent(_owner.asHero(), _capitalFlightInfo._flightRoute, _capitalFlightInfo._remote_unit_idx);
			}
			else
			{
				if (_loadCompleteExternCallback != null)
				{
					_loadCompleteExternCallback();
					// Cleared so that the callback fires at most once.
					_loadCompleteExternCallback = null;
				}
				else
				{
					Hero hero = _owner.asHero().get();
					if (hero != null)
					{
						hero.AttachRide2(this);
					}
				}
			}

			// Matches the owner's current Show state; with no valid owner, the model is shown.
			if (Ref.check(_owner))
			{
				SetEnableRenderer(_owner.get().IsShow());
			}
			else
			{
				SetEnableRenderer(true);
			}


			// Snaps straight to the slope angle so the first frame does not ease in from zero.
			if (_apply_slope)
			{
				_applySlopeImmediately();
			}
		}
		#endregion
		#region skill editor가 사용

		/// <summary>
		/// Hero의 Show 상태와 상관없이 랜더러 상태를 설정한다.
		/// Show 상태와 관계없이 렌더러 기능만 변경함.
		/// </summary>
		public void SetEnableRenderer(bool bEnable)
		{
			if (false == _bLoadComplete)
				return;

			if (bEnable)
				_assetLoader.Show();
			else
				_assetLoader.Hide();
		}

		/// <summary>
		/// 라이드 오브젝트에 애니메이션 연결.
		/// Ride owner 없을 수 있음
		/// </summary>
		/// <param name="aniName"></param>
		/// <param name="isLoop"></param>
		public void SetAnimation(string aniName, bool isLoop)
		{
			if (false == _bLoadComplete)
				return;

			_animatorAgent.PlayAni(aniName, isLoop);

			// If there is a timeline, it switches to the track with the same name as the
			// animation.
			if (null != _timeline)
			{
				_timeline.changedTrack(aniName);
			}
		}

		public void SetLocalRotation(Quaternion rotation)
		{
			if (_rideObject != null)
			{
				_rideObject.transform.localRotation = rotation;
			}
		}

		public GameObject GetRideGameObject()
		{
			return _rideObject;
		}
		public GameObject GetVehicleRideBone()
		{
			return _objVehicleRideBone;
		}
		/// <summary>
		/// Returns the prefix up to the first underscore plus "_", so "bear_Mount" gives "bear_".
		/// The first call cuts the field down, so later calls take the no-underscore branch and
		/// return the same value. A name without an underscore just gets "_" appended.
		/// </summary>
		public string GetResourceName()
		{
			if (_resourceName.Contains("_"))
			{
				int index = _resourceName.IndexOf("_");
				_resourceName = _resourceName.Substring(0, index);
				return _resourceName + "_";
			}
			return _resourceName + "_";
		}
		#endregion

		public UnitRef GetOwner()
		{
			return _owner;
		}

		/// <summary>
		/// Samples the navmesh height 0.2 units ahead of and behind the owner along its facing. It
		/// builds an up vector from those two points and the sideways axis, then eases
		/// _current_angle toward the signed tilt. It returns early while the owner is invalid, has
		/// no move agent or is jumping, which leaves the last angle in place.
		/// </summary>
		private void _slope(float elapsed_time)
		{
			if (false == Ref.check(_owner)) return;

			MoveAgent move = _owner.get().getMoveAgent();
			if (null == move) return;

			if (move.isNowJumping()) return;


			Vector3 owner_pos = _owner.get().getPosition();
			Vector3 owner_dir = _owner.get().getDirection();

			Vector3 cross_dir = Vector3.Cross(owner_dir, Vector3.up).normalized;

			Vector3 front = owner_pos + owner_dir * 0.2f;
			Vector3 back = owner_pos - owner_dir * 0.2f;

			front.y = Utility.getHeightOnNavi(front.x, front.z);
			back.y = Utility.getHeightOnNavi(back.x, back.z);

			// The sign depends only on which sample is higher: -1 when the front is above the
			// back, and +1 otherwise, including on flat ground.
			float direction = 1f;
			// 앞쪽 지형이 더 낮으면 음수로 한다
			if (front.y > back.y)
				direction = -1f;

			Vector3 slope_dir = (front - back).normalized;
			Vector3 up_dir = Vector3.Cross(cross_dir, slope_dir);

			_target_angle = Utility.rotationAngle(Vector3.up, up_dir) * direction;

			// Each frame closes the fraction elapsed_time * RideSlopeSpeed of the remaining gap.
			// For example, with target 10, current 0, elapsed 0.02 and speed 5, the angle moves by
			// 1 to reach 1.
			float delta = (_target_angle - _current_angle) * (elapsed_time * Config.RideSlopeSpeed);
			_current_angle = _current_angle + delta;

			// Tilts about the local X axis, which replaces any other local rotation set on the
			// ride object.
			SetLocalRotation(Quaternion.AngleAxis(_current_angle, Vector3.right));
		}

		/// <summary>
		/// Uses the same sampling as _slope, but sets the current angle directly to the target
		/// instead of easing toward it.
		/// </summary>
		private void _applySlopeImmediately()
		{
			Vector3 owner_pos = _owner.get().getPosition();
			Vector3 owner_dir = _owner.get().getDirection();

			Vector3 cross_dir = Vector3.Cross(owner_dir, Vector3.up).normalized;

			Vector3 front = owner_pos + owner_dir * 0.2f;
			Vector3 back = owner_pos - owner_dir * 0.2f;

			front.y = Utility.getHeightOnNavi(front.x, front.z);
			back.y = Utility.getHeightOnNavi(back.x, back.z);

			float direction = 1f;
			// 앞쪽 지형이 더 낮으면 음수로 한다
			if (front.y > back.y)
				direction = -1f;

			Vector3 slope_dir = (front - back).normalized;
			Vector3 up_dir = Vector3.Cross(cross_dir, slope_dir);

			_target_angle = Utility.rotationAngle(Vector3.up, up_dir) * direction;
			_current_angle = _target_angle;

			SetLocalRotation(Quaternion.AngleAxis(_current_angle, Vector3.right));
		}

	}
}
