using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO 
{
	/// <summary>
	/// FX 관리자
	/// </summary>
	public class FXContainer : HideSingletonMB<FXContainer>, IUpdateListener
	{
        /// <summary>
        /// Update 주기 설정
        /// </summary>
        public UpdateType UpdateType { get;set; }

		#region Member

		/// <summary>
		/// fx 프리팹 패스 리스트
		/// </summary>
		[SerializeField]
		public List<string> prefabPathList = new List<string>();
		/// <summary>
		/// fx 프로토 타입 패스 리스트
		/// </summary>
		[SerializeField]
		public List<string> prototypePathList = new List<string>();

		/// <summary>
		/// heple콤포넌트 리스트
		/// </summary>
		private Queue<FXHelper> _preloaded_helper = new Queue<FXHelper>();
		/// <summary>
		/// 사용중인 helper리스트
		/// </summary>
		private List<FXHelper> _using_helpers = new List<FXHelper>();

		/// <summary>
		/// 프리펩 리스트
		/// </summary>
		private Dictionary<string, GameObject> _protoptypes = new Dictionary<string, GameObject>();
		/// <summary>
		/// 이펙트 이름에 해당하는 패스 정보를 가지고 있는 딕셔너리
		/// </summary>
		private Dictionary<string, string> _path_dic = new Dictionary<string, string>();
		private Dictionary<string, List<int>> _fx_scales_by_name = new Dictionary<string, List<int>>();

		private bool _hideObjectsInHierarchy;

		/// <summary>
		/// FxHelper 인스턴스들의 숫자 체크를 주기적으로 하고, 일정수를 없애는 타이머
		/// </summary>
		private float _helper_count_check_timer;

        private Transform _transform;

        public static string PrototypePackageName = "FXPrototypePackage";
        public static bool Loaded = false;

        #endregion

        /// <summary>
        /// The container is driven only by LateUpdate; update and fixedUpdate log an error if they
        /// are ever called.
        /// </summary>
        public FXContainer()
        {
            UpdateType = UpdateType.LateUpdate;
        }

        #region Unity CallBack

        #region LifeCycle

        private void OnEnable ()
		{
			Singleton<Updater>.Instance.Add (this);
		}


        void Start()
		{
			Singleton<Updater>.Instance.Start (this);

			// Helpers made by _addHelper are not hidden in the hierarchy by this flag.
			_hideObjectsInHierarchy = false;

			// 패스 수집
			_collectPath ();
			// fx 스케일 정보 수집
			_collectScaleInfo ();

            // 사전 필요 숫자의 fxhelper를 생성
            for (int i = 0; i < Config.FxHelperPreloadCount; i++)
            {
                // Preloaded helpers live under DontDestroyOnLoad, so the pool outlives scene
                // changes.
                var helper = _addHelper();
                _preloaded_helper.Enqueue(helper);
            }

            _transform = this.transform;
        }


        private void OnDisable () 
		{
			Singleton<Updater>.Instance.Stop (this);
		}


		private void OnDestroy () 
		{
			Singleton<Updater>.Instance.Remove (this);
		}
		#endregion

		#region Updates
		/// <summary>
		/// Update
		/// </summary>
		/// <param name="elapsed_time">Elapsed_time.</param>
		public void update (float elapsed_time) 
		{
			Logger.error ("설정한 UpdateType으로 호출되지 않어야 하는 Update 가 호출되었다, {0}", this);
		}


		/// <summary>
		/// LateUpdate
		/// </summary>
		/// <param name="elapsed_time">Elapsed_time.</param>
		public void lateUpdate (float elapsed_time) 
		{
            // 매 프레임마다 불리는 곳이므로 조건 검사 최소화
            _helper_count_check_timer += elapsed_time;
			// Trimming runs once per check interval rather than every frame. Once the idle pool
			// reaches the maximum, it shrinks back to the preload count.
			if (_helper_count_check_timer >= Config.FxHelperCountCheckTime) 
			{
				_helper_count_check_timer = 0f;

                // 넘은 만큼 제거
                if (Config.FxHelperMaxPreloadCount <= _preloaded_helper.Count)
                {
                    // For example, with a preload of 10 and 25 idle helpers, 15 are destroyed.
                    int helperCount = _preloaded_helper.Count - Config.FxHelperPreloadCount;
                    for (int i = 0; i < helperCount; i++)
                    {
                        _preloaded_helper.Dequeue().perfectlyDestroy();
                    }
                }
            }
		}


		/// <summary>
		/// FixedUpdate
		/// </summary>
		/// <param name="elapsed_time">Elapsed_time.</param>
		public void fixedUpdate (float elapsed_time) 
		{
			Logger.error ("설정한 UpdateType으로 호출되지 않어야 하는 Update 가 호출되었다, {0}", this);
		}
		#endregion

		#endregion

		#region Custom Method

		public void preparePrototypes (bool useLoading = true) 
		{
			// 기존 것들 정리
			cleanupPrototype ();

            if (useLoading == true)
            {
                // loading
                SingletonMB<Loading>.Instance.ResourceLoad("FX/Prefabs", FXContainer.PrototypePackageName, (UnityEngine.Object prototypePackage) =>
                {
                    GameObject objectRoot = (GameObject)prototypePackage;
                    if (objectRoot == null)
                    {
                        Logger.error("FX프로토 타입 프리펩 로드실패 prefabName : {0}", FXContainer.PrototypePackageName);
                        return;
                    }
                    int iChildCount = objectRoot.transform.childCount;
                    for (int iIndex = 0; iIndex < iChildCount; iIndex++)
                    {
                        Transform obj = objectRoot.transform.GetChild(iIndex);
                        // Add throws on a duplicate child name, so child names in the package must
                        // be unique and the old entries must be cleared first.
                        _protoptypes.Add(obj.name, obj.gameObject);
                    }
                    // Parenting the package under the container lets cleanupPrototype find it by
                    // name and destroy it.
                    objectRoot.transform.SetParent(transform);
                });
            }
            else
            {
                // ResourceManager
                // 로딩의 경우 멀티쓰레드로 처리되지만 ResourceMagr는 메인 쓰레드를 막아서 로딩하기 때문이다. 
                // 그래서 이런 경우는 Async로 처리되도록 해줘야 된다. 로딩 주기를 gate에서 체크하지 않는 씬도 있기 때문에 loading의 ResourceLoad를 통해 로딩을 할 수 없다
                // 그래서 ResourceManager.LoadAsync()를 통해 로딩하며 loading의 로딩 주기 체크를 우회 하는 것이다

                SingletonMB<ResourceManager>.Instance.LoadAsync("FX/Prefabs", FXContainer.PrototypePackageName, (UnityEngine.Object prototypePackage) =>
                {
                    // Unlike the loading path, this callback does not check for a null result
                    // before using it.
                    GameObject objectRoot = (GameObject)prototypePackage;
                    int iChildCount = objectRoot.transform.childCount;
                    for (int iIndex = 0; iIndex < iChildCount; iIndex++)
                    {
                        Transform obj = objectRoot.transform.GetChild(iIndex);
                        _protoptypes.Add(obj.name, obj.gameObject);
                    }
                    objectRoot.transform.SetParent(transform);
                });
            }
		}


		public void cleanupPrototype () 
		{
			// 기존에 생성된 것들이 있을 경우
			GameObject source = Utility.findChild (gameObject, PrototypePackageName);
			if (source != null)
			{
				Destroy (source);
			}

			_protoptypes.Clear ();
		}



		/// <summary>
		/// 이펙트 helper 얻기
		/// </summary>
		/// <returns>The fx.</returns>
		/// <param name="name">Name.</param>
		public FXHelper getFX(string name, FXHelper.eFxLodLevel lodLevel, bool force = false)
		{
            if(force == false && PO.Logic.PowerSaveMode.IsPowerSaveModeOn() == true)
            {
                return null;
            }

            // 만약 메인 메뉴가 켜져있으면 파티클시스템을 찾지 못함으로 에러가 발생 및 리소스가 없는 경우 유닛 리소스 언로드트리거까지 매다는 바람에.....
            if(force == false && PO.UI.WigMainMenu.IsMenuOpen == true)
            {
                return null;
            }

			// Only the power-save and menu checks happen here; getFX_New repeats them and adds the
			// LOD and cutscene checks.
			return getFX_New(name, lodLevel, force);
		}

		/// <summary>
		/// 이펙트 helper 얻기
		/// </summary>
		/// <returns>The fx.</returns>
		/// <param name="name">Name.</param>
		public FXHelper getFX_Old(string name, float scale, bool force = false)
		{
            if(force == false && PO.Logic.PowerSaveMode.IsPowerSaveModeOn() == true)
            {
                return null;
            }

            // 만약 메인 메뉴가 켜져있으면 파티클시스템을 찾지 못함으로 에러가 발생 및 리소스가 없는 경우 유닛 리소스 언로드트리거까지 매다는 바람에.....
            if(force == false && PO.UI.WigMainMenu.IsMenuOpen == true)
            {
                return null;
            }

            // 컷씬 재생 중에는 이펙트를 생성하지 않는다
            if (force == false && World.Instance != null)
            {
                CinemaDirector.CutsceneManager cutsceneManager = World.Instance.CutsceneManager;
                if (cutsceneManager != null && cutsceneManager.IsPlayingCutScene() == true)
                {
                    return null;
                }
            }

            // 원하는 스케일 값과 근접한 데이터 이펙트를 가져온다
            int fxScale = (int)Mathf.Floor((int)(scale * 100) / 10f + 0.5f) * 10;
			string fxName = string.Empty;
			// An exact 100 uses the base name with no lookup; any other value snaps to the closest
			// scale recorded for this name.
			if (fxScale == 100)
			{
				fxName = name;
			}
			else
			{
				// 기본은 100 (fxScale == 0)
				int targetScale = 0;

				if (_fx_scales_by_name.ContainsKey( name ) == true)
				{
					// On a tie the earlier list entry wins, because only a strictly smaller
					// difference replaces the pick.
					int diff = int.MaxValue;
					for (int i = 0; i < _fx_scales_by_name[name].Count; i++)
					{
						var tempDiff = Math.Abs(_fx_scales_by_name [name] [i] - fxScale);
						if (tempDiff < diff)
						{
							diff = tempDiff;
							targetScale = _fx_scales_by_name [name] [i];
						}
					}
				}

                // Zero means the name has no scale entry, and 100 is the unscaled prefab; both
                // fall back to the plain name.
                switch (targetScale)
                {
                    case 0:
                    case 100:
                        fxName = name;
                        break;
                    default:
                        // The variant name follows the "_x" suffix read by _collectScaleInfo, so
                        // 80 gives "name_x80".
                        fxName = string.Format("{0}_x{1}", name, targetScale.ToString());
                        break;
                }
			}

			// A helper is taken and registered as in use even when no prefab is found, so callers
			// here get a helper with no asset rather than null.
			FXHelper helper = null;

            // 프리로드 된 헬퍼가 없으면 새로 생성해 준다. 있으면 있는 것을 꺼낸다
            if (_preloaded_helper.Count == 0)
            {
                helper = _addHelper ();
            }
            else
            {
                helper = _preloaded_helper.Dequeue ();
            }

			GameObject fx = null;

            // 프로토 타입에서 가져오거나
            GameObject prototype_fx = null;
            if (_protoptypes.TryGetValue(fxName, out prototype_fx) == true)
            {
                fx = GameObject.Instantiate(prototype_fx);
            }
            else
            {
                // 패스를 통해 새롭게 생성한다
                string path = null;
                if (_path_dic.TryGetValue(fxName, out path) == true)
                {
                    fx = (SingletonMB<ResourceManager>.Instance.Load("FX/Prefabs", path, false) as GameObject);
                }
            }
            // 해당하는 프리팹에 패스에서 찾을 수 없는 경우에는 null
            if (fx != null)
			{
				helper._setFX (fx);
			}

			// 사용중인 리스트에 추가해준다
			_using_helpers.Add (helper);

			return helper;
		}

        /// <summary>
        /// 이펙트 helper 얻기
        /// </summary>
        /// <returns>The fx.</returns>
        /// <param name="name">Name.</param>
        public FXHelper getFX_New(string name, FXHelper.eFxLodLevel lodLevel, bool force = false)
        {
            if(force == false && PO.Logic.PowerSaveMode.IsPowerSaveModeOn() == true)
            {
                return null;
            }

            // 만약 메인 메뉴가 켜져있으면 파티클시스템을 찾지 못함으로 에러가 발생 및 리소스가 없는 경우 유닛 리소스 언로드트리거까지 매다는 바람에.....
            if(force == false && PO.UI.WigMainMenu.IsMenuOpen == true)
            {
                return null;
            }

            // None means the effect is not shown at this LOD, unless force is set.
            if (force == false && lodLevel == FXHelper.eFxLodLevel.None)
            {
                return null;
            }

            // 컷씬 재생 중에는 이펙트를 생성하지 않는다
            if (force == false && World.Instance != null)
            {
                CinemaDirector.CutsceneManager cutsceneManager = World.Instance.CutsceneManager;
                if (cutsceneManager != null && cutsceneManager.IsPlayingCutScene() == true)
                {
                    return null;
                }
            }

            FXHelper helper = null;
            GameObject fx = null;
            GameObject prototype_fx = null;
            if (lodLevel == FXHelper.eFxLodLevel.Low)
            {
                // The low variant of a prefab uses the same name with a trailing '@'. If it is
                // missing, the base name is tried next.
                string fxName = name + "@";
                // 프로토 타입에서 가져오거나
                if (_protoptypes.TryGetValue(fxName, out prototype_fx) == true)
                {
                    fx = GameObject.Instantiate(prototype_fx);
                }
                else
                {
                    // 패스를 통해 새롭게 생성한다
                    string path = null;
                    if (_path_dic.TryGetValue(fxName, out path) == true)
                    {
                        fx = (SingletonMB<ResourceManager>.Instance.Load("FX/Prefabs", path, false) as GameObject);
                    }
                }
            }
            
            // 프로토 타입에서 가져오거나
            if (fx == null)
            {
                if (_protoptypes.TryGetValue(name, out prototype_fx) == true)
                {
                    fx = GameObject.Instantiate(prototype_fx);
                }
                else
                {
                    // 패스를 통해 새롭게 생성한다
                    string path = null;
                    if (_path_dic.TryGetValue(name, out path) == true)
                    {
                        fx = (SingletonMB<ResourceManager>.Instance.Load ("FX/Prefabs", path, false) as GameObject);
                    }
                }
            }

            // 해당하는 프리팹에 패스에서 찾을 수 없는 경우에는 null
            if (fx != null)
            {
                // 프리로드 된 헬퍼가 없으면 새로 생성해 준다. 있으면 있는 것을 꺼낸다
                if (_preloaded_helper.Count == 0) {
                    helper = _addHelper();
                } else {
                    helper = _preloaded_helper.Dequeue();
                }

                helper._setFX(fx);
                
                // 사용중인 리스트에 추가해준다
                _using_helpers.Add(helper);
            }

            return helper;
        }

		/// <summary>
		/// 해당하는 fxhelper 회수
		/// </summary>
		/// <param name="helper">Helper.</param>
		public void retriveHelper(FXHelper helper)
		{
			if (helper == null)
			{
				Logger.error ("FXHelper 가 이미 null 인데, retrive 시도함");
				return;
			}

			// retrive 되었다는 플래그 true
			helper._setRetrived ();

            helper.destroy(false);

            // 원래 살던 곳으로 돌아간다
            _preloaded_helper.Enqueue (helper);

            // 돌아왔으면 사용중인 리스트는 없앤다
            _using_helpers.Remove (helper);
		}

        public void RemoveUsingHelper( FXHelper helper )
        {
            _using_helpers.Remove(helper);
        }

		/// <summary>
		/// 이펙트 애셋 회수 (프리펩)
		/// </summary>
		/// <param name="asset"></param>
		public void retriveFXAsset (GameObject asset)
		{
			if (asset == null)
			{
				return;
			}

			Destroy (asset);
		}

		public void retriveAllHelper ()
		{
			// 이펙트 헬퍼 모두 회수
			for (int i = _using_helpers.Count - 1; 0 <= i; i--)
			{
                retriveHelper(_using_helpers[i]);
			}

            _using_helpers.Clear();
		}

		/// <summary>
		/// This returns the live list, so changes made by the caller alter the container's
		/// bookkeeping.
		/// </summary>
		public List<FXHelper> getFXUsingHelpers ()
		{
			return _using_helpers;
		}

		public void clear ()
		{
			// In-use helpers are returned first, so the loop below destroys every helper the
			// container owns.
			retriveAllHelper ();

			foreach (FXHelper helper in _preloaded_helper)
			{
				GameObject.Destroy (helper.gameObject);
			}	
			_preloaded_helper.Clear ();
		}

		#region Private Method

		/// <summary>
		/// 이펙트 프리팹 폴더 이름과, 파일 이름 저장
		/// </summary>
		private void _collectPath () 
		{
			// Only the file name after the last '/' is the key; a second path with the same file
			// name is dropped and the first one kept.
			for (int index = 0; index < prefabPathList.Count; index++)
			{
				// 패스에서 이름만 추려낸다
				int lastIndex = prefabPathList [index].LastIndexOf ("/");
				string tempName = prefabPathList [index];
				if (lastIndex >= 0)
				{
					tempName = prefabPathList [index].Remove (0, lastIndex + 1);
				}

				if (!_path_dic.ContainsKey (tempName)) 
				{
					_path_dic.Add (tempName, prefabPathList[index]);
				}
			}

			// The serialized list is cleared once it has been read, so calling this again adds
			// nothing.
			prefabPathList.Clear ();
		}


		private void _collectScaleInfo ()
		{
			var enumerator = _path_dic.GetEnumerator ();
			while (enumerator.MoveNext ())
			{
				var key = enumerator.Current.Key;

				// 스케일 정보가 있으면
				if (key.Contains ("_x")) 
				{
					// LastIndexOf splits on the final "_x", so a name that has "_x" earlier still
					// parses its trailing number.
					var first_index = key.LastIndexOf ("_x");
					var second = key.Remove (0, first_index + 2);
					int scale;
					// A key holding "_x" with no number after it is not registered under any name,
					// not even as scale 100.
					if (int.TryParse (second, out scale)) 
					{
						var name = key.Remove (first_index);

						// fx_scales_by_name 에 넣어준다
						List<int> scales = null;
						if (!_fx_scales_by_name.TryGetValue (name, out scales)) 
						{
							scales = new List<int> ();
							_fx_scales_by_name.Add (name, scales);
						}

						scales.Add (scale);
					}
				} 
				else 
				{
					List<int> scales = null;
					if (!_fx_scales_by_name.TryGetValue (key, out scales)) 
					{
						scales = new List<int> ();
						_fx_scales_by_name.Add (key, scales);
					}

					// A plain name counts as scale 100, so a lookup with scales 80 and 120 can
					// still choose the unscaled prefab.
					scales.Add (100);
				}
			}
		}


		/// <summary>
		/// fx helper를 추가해준다
		/// </summary>
		/// <returns>The helper.</returns>
		private FXHelper _addHelper () 
		{
			GameObject obj = new GameObject ();
			obj.name = "FXHelper";

			FXHelper helper = obj.AddComponent<FXHelper> ();

            // 씬 바꿀 때에도 파괴되지 않도록
            UnityEngine.Object.DontDestroyOnLoad(obj);

            return helper;
		}
		#endregion

		#endregion
	}
}
