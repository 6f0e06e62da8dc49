/*
 * Runs rides along fixed city flight paths for the local hero and for remote heroes. prepare loads
 * the path rows and registers one pooled path object per row with TimeoutPool; CreatePathObj
 * builds these objects and caches each route's total flight time. ReqGetOnPublicTransportation
 * checks the cost, unloads any mount, then asks the server to start. AttachFlyingComponent adds a
 * SplinePointSteering that follows the pooled path, and for the local hero also a follow camera.
 * When the steering ends, GetOffPublicTransportation removes it, recycles the path, restores the
 * camera and reports the landing position using the zone and route stored at request time.
 */
using SWS;
using PO.Logic;
using PO.Network;
using PO.UI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

namespace PO.Logic
{
	public static class CityFlight
	{
		private static IGameSender _game_sender = null;
		private static FlyingFollowCamera _flying_camera = null;

		/// <summary>
		/// Filled in table order in prepare; entry i is registered with route number i + 1.
		/// </summary>
		public static List<PParam3.PParamData_One.Data_CityFlightPathInfo> _list_path_info = new List<PParam3.PParamData_One.Data_CityFlightPathInfo>();

		/// <summary>
		/// Route number to PathManager.flightTotalTime, recorded only the first time that route's
		/// path object is created.
		/// </summary>
		private static Dictionary<int, float> _dic_route_flyingtimes = new Dictionary<int, float>();

		/// <summary>
		/// Reset to -1 on every boarding request; a positive value posts a quest message when the
		/// local hero lands.
		/// </summary>
		public static int CityFlightQuestPParamID { get; set; }

		public static bool IsMeCityFlying { get; set; }

		private static readonly string _res_folder_path = "GameData/CityFlight/";
		/// <summary>
		/// Lifetime handed to TimeoutPool.PrePush for each pooled path object.
		/// </summary>
		private const int PATH_OBJ_LIFE_TIME = 10;

		/// <summary>
		/// Zone and route of the last start request, reused by the finish report in
		/// GetOffPublicTransportation.
		/// </summary>
		private static int _main_hero_zone_idx = 0;
		private static int _main_hero_flight_route = 0;
		
		private static SplinePointSteering _main_hero_steering = null;

		public static void prepare()
		{
			_game_sender = Interface.sender<IGameSender>();
			_list_path_info = PParam.Instance.GetAllData_CityFlightPathInfo().Select(x => x.Value).ToList();
			for (int i = 0; i < _list_path_info.Count; ++i)
			{
				SingletonMB<TimeoutPool>.Instance.PrePush(_list_path_info[i].PathPrefabName, CreatePathObj, new Message_CityFlight() { route = i + 1 }, 1, PATH_OBJ_LIFE_TIME);
			}

			IsMeCityFlying = false;
		}

		private static void _SetFlyingBackObjectVisible(bool is_visible)
		{
			if (SingletonMB<World>.Instance.MapRoot.flyingBack != null)
			{
				SingletonMB<World>.Instance.MapRoot.flyingBack.SetActive(is_visible);
			}
		}

		private static GameObject CreatePathObj(string path_prefab_name, Message game_param)
		{
			// Prefab Load
			string path = string.Format("{0}{1}", _res_folder_path, path_prefab_name);
			// Exceptions from the resource load are caught, so gameObj stays null when the load
			// throws.
			GameObject gameObj = null;

			// 한번 리소스에서 불러오는 동안 오류나 빈값이들어온면 오류나는 대신에, FlyingRoute가 관리하는 리스트의 값보다 더 큰값이 들어오면 튕기는 문제가 있음
			try
			{
				gameObj = SingletonMB<ResourceManager>.Instance.Load(path) as GameObject;
			}
			catch (System.Exception ex)
			{
			}
			
			// 여정의 소요시간 구함
			Message_CityFlight msgCityFlight = game_param as Message_CityFlight;
			if (!_dic_route_flyingtimes.ContainsKey(msgCityFlight.route))
			{
				PathManager pathManager = gameObj.GetComponent<PathManager>();
				_dic_route_flyingtimes.Add(msgCityFlight.route, pathManager.flightTotalTime);
			}

			return gameObj;
		}

		public static void ReqGetOnPublicTransportation(int flightRoute, bool is_quest_flight, System.Action callback)
		{
			CityFlightQuestPParamID = -1;
			// The table is looked up with flightRoute as the key.
			PParam3.PParamData_One.Data_CityFlightPathInfo path_info = PParam.Instance.GetAllData_CityFlightPathInfo()[flightRoute];

			CurrencyType costType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)path_info.CostType, path_info.CostParam);
			HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();

			int ownedAmount = 0;
			// Item costs are counted from the item container, and every other cost type from the
			// currency container.
			if (costType == CurrencyType.Item)
			{
				// 아이템 타입 - 필요갯수
				PParam3.PParamData_One.Data_Item item_data = PParam.Instance.GetData_Item(path_info.CostParam);
				ownedAmount = Singleton<PO.Account>.Instance.ItemContainer.GetItemTotalCount(item_data.ID);
			}
			else
			{
				// 재화 타입 - 필요갯수
				ownedAmount = Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(costType);
			}

			// Quest flights skip the cost check entirely.
			if (is_quest_flight == false && ownedAmount < path_info.CostValue)
			{
				SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835),
															StringTable.GetString(204616),
															eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				return;
			}

			try
			{
				_main_hero_zone_idx = Interface.client<IGame>().ZoneIdx;
				_main_hero_flight_route = flightRoute;

				// A mounted hero is unloaded first, and the start is sent from the unload
				// callback. When riding with no equipped ride data, it returns without a request
				// and the callback is never called.
				if (Ref.check(heroRef) && heroRef.get().GetRideMode() == UnitState.RideMode.On)
				{
					Shared.RideData rideData = Singleton<PO.Account>.Instance.RideContainer.EquippedRideData;
					if (rideData == null)
					{
						return;
					}

					Ride.ReqUnLoadRide(rideData.Idx, () =>
					{
						_ReqCityFlightStart(flightRoute, callback, heroRef);
					});
				}
				else
				{
					_ReqCityFlightStart(flightRoute, callback, heroRef);
				}
			}
			catch (System.Exception ex)
			{
			}
		}

		public static string GetPath(int flightRoute)
		{
			string xx_path = string.Empty;

			try
			{
				// Takes the first row whose ID equals the route. When there is none, the exception
				// from FirstOrDefault returning null is caught and an empty string is returned.
				xx_path = _list_path_info.Where(x => x.ID.Equals(flightRoute)).FirstOrDefault().PathPrefabName;
			}
			catch (System.Exception ex)
			{
			}

			return xx_path;
		}

		private static void _ReqCityFlightStart(int flightRoute, System.Action callback, HeroRef heroRef)
		{
			// 네트워크 응답 대기중
			Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();

			_game_sender.ReqCityFlightStart(_main_hero_zone_idx, _main_hero_flight_route, () =>
			{
				// 로딩창 제거
				Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

				// The flight is reserved on the hero only after the server replies, and the flying
				// background object is shown along with it.
				heroRef.get().ReserveCapitalFlight(flightRoute, -1);
				_SetFlyingBackObjectVisible(true);

				if (callback != null)
				{
					callback();
				}
			});
		}

		public static void AttachFlyingComponent(HeroRef heroRef, int flightRoute, int remote_unit_idx)
		{
			var hero = heroRef.get();

			// Sets flying mode before anything else; the catch below sets the mode back to Off and
			// undoes any partial setup.
			hero.SetRideMode(UnitState.RideMode.flying);

			// 동맹 이팩트 보여주기
			Alliance.RefreshAliianceFX(heroRef);

			SplinePointSteering _steering = null;
			GameObject rootGameObject = null;
			PathManager pathManager = null;

			string path = GetPath(flightRoute);

			// 한번 리소스에서 불러오는 동안 오류나 빈값이들어온면 오류나는 대신에, FlyingRoute가 관리하는 리스트의 값보다 더 큰값이 들어오면 튕기는 문제가 있음
			try
			{
				rootGameObject = hero.getRootGameObject();
				_steering = rootGameObject.AddComponent<SplinePointSteering>();

				splineMove _move = _steering.GetComponent<splineMove>();
				// The spline mover runs linearly, plays once without looping, and starts on its
				// own.
				_move.easeType = DG.Tweening.Ease.Linear;
				_move.loopType = splineMove.LoopType.none;
				_move.onStart = true;
				_move.lookAhead = 0.01f;

				_steering.SetHero(heroRef);
				// The path object is popped from the pool by its prefab name, as registered in
				// prepare.
				pathManager = SingletonMB<TimeoutPool>.Instance.Pop<PathManager>(path);
				RideObject rideObject = hero.GetTransportObject();

				_steering.Init(pathManager, rideObject);
			}
			catch (System.Exception ex)
			{
				// Rollback order mirrors the setup: recycle the pooled path, remove the steering,
				// leave flying mode and refresh the alliance effect.
				if (pathManager != null) pathManager.GetComponent<IPoolObject>().Recycle();
				if (_steering != null) rootGameObject.RemoveComponent<SplinePointSteering>();
				hero.SetRideMode(UnitState.RideMode.Off);
				Alliance.RefreshAliianceFX(heroRef);
				return;
			}

			// 자신이 동석하는 마차의 레이더 이미지 끄기
			hero.hideUnitTag(UnitTagVisibleKey.CityFlight);

			// 도착하면 탐승객 하차 처리
			_steering.WhenFlyEnd = _SteeringLandCallback;


			// FlyingCamera 설정 (내캐릭이면 카메라 따라가고, 남이면 ㄴㄴ)
			if (Ref.check(heroRef) && SingletonMB<World>.Instance.isMyHero(heroRef))
			{
				IsMeCityFlying = true;

				_main_hero_steering = _steering;

				_flying_camera = SingletonMB<CameraAnchor>.Instance.gameObject.GetComponentInChildren<Camera>().gameObject.GetOrAddComponent<FlyingFollowCamera>();
				_steering.SetCamera(_flying_camera);
				_flying_camera.SetTarget(rootGameObject.transform);

				_steering.InitCurveMove();
				var collider = SingletonMB<CameraAnchor>.Instance.gameObject.GetComponent<Collider>();
				if (collider != null) collider.enabled = false;

				ChangeFlyingFollowCamera();
			}
			else
			{
				_steering.InitCurveMove(remote_unit_idx);
			}
		}

		private static void _SteeringLandCallback(SplinePointSteering sterring_land, HeroRef hero_ref)
		{
			var hero = hero_ref.get();
			// WhenFlyEnd is cleared first, so this callback cannot run twice for the same
			// steering.
			sterring_land.WhenFlyEnd = null;
			GetOffPublicTransportation(hero_ref);
			hero.showUnitTag(UnitTagVisibleKey.CityFlight);
		}

		public static void GetOffPublicTransportation(HeroRef heroRef)
		{
			var hero = heroRef.get();

			hero.SetRideMode(UnitState.RideMode.Off);
			// 동맹 이팩트 보여주기
			Alliance.RefreshAliianceFX(heroRef);

			GameObject heroObject = null;
			Vector3 last_position = Vector3.zero;

			// Exceptions in the teardown are caught, so the camera and state restoration below
			// still run.
			try
			{
				heroObject = hero.getRootGameObject();
				SplinePointSteering _steering = heroObject.GetComponent<SplinePointSteering>();

				// The hero is placed at the steering's last position before the steering is
				// stopped and removed.
				last_position = _steering.GetPosition();
				hero.setPosition(last_position);
				
				_steering.StopMove();
				heroObject.RemoveComponent<SplinePointSteering>();

				hero.DettachFlying();

				_steering.GetPathManager().GetComponent<IPoolObject>().Recycle();
			}
			catch (System.Exception ex)
			{
			}

			if (Ref.check(heroRef))
			{
				if (SingletonMB<World>.Instance.isMyHero(heroRef))
				{
					// 1-) 카메라 알아서 돌아가게하고 
					IsMeCityFlying = false;
					
					WinCityFlight.ShowUIandCamFixed();
					var collider = SingletonMB<CameraAnchor>.Instance.gameObject.GetComponent<Collider>();
					if (collider != null) collider.enabled = true;

					GameObject.Destroy(SingletonMB<CameraAnchor>.Instance.gameObject.GetComponentInChildren<FlyingFollowCamera>());
					SingletonMB<CameraAnchor>.Instance.enableUpdate();
					// Turns the hero to face the camera anchor's position as seen from the landing
					// point.
					heroObject.transform.rotation = Quaternion.LookRotation(SingletonMB<CameraAnchor>.Instance.transform.position - last_position);
					_flying_camera = null;

					SingletonMB<CameraAnchor>.Instance.setFollowTarget(SingletonMB<World>.Instance.getMainHero(), true);
					SingletonMB<CameraAnchor>.Instance.setDofHeroFocus(SingletonMB<World>.Instance.getMainHero().get());

					// Reports the landing with the zone and route stored when the flight was
					// requested.
					_game_sender.SendCityFlightFinished(_main_hero_zone_idx, _main_hero_flight_route, last_position);

					_SetFlyingBackObjectVisible(false);

					hero.playAni("N_IDLE", true);

					if (Singleton<HeroController>.Instance.isEnabled() == false)
					{
						Singleton<HeroController>.Instance.enable(false);
					}
					
					// Issues a move along the hero's facing one frame later and stops it two
					// frames later.
					HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
					{					
						Singleton<HeroController>.Instance.move(heroObject.transform.forward);
					});

					HideSingletonMB<CoroutineDelegate>.Instance.frame(2, () =>
					{
						Singleton<HeroController>.Instance.stop();
					});

					if (CityFlightQuestPParamID > 0)
					{
						Singleton<MessageCenter>.Instance.Post<Message_CityFlight_Quest>(null,
														new Message_CityFlight_Quest() { QuestPParamID = CityFlightQuestPParamID });
					}
				}
			}

			SoundHelper.startSound("SndPI_DragonRide_N_Walk_End_3", hero.getRootGameObject());
		}

		/// <summary>
		/// Does nothing when no flying camera is active. Otherwise it switches control back to the
		/// camera anchor; ChangeFlyingFollowCamera below does the reverse.
		/// </summary>
		public static void ChangeFreeCamera()
		{
			if (_flying_camera == null) return;

			_flying_camera.enabled = false;
			SingletonMB<CameraAnchor>.Instance.enableUpdate();
		}

		public static void ChangeFlyingFollowCamera()
		{
			if (_flying_camera == null) return;

			_flying_camera.enabled = true;
			SingletonMB<CameraAnchor>.Instance.disableUpdate();
		}
	}
}
