/*
 * Loads game assets either from Unity Resources or from asset bundles described by a downloaded
 * manifest, clones them where needed, and keeps reference counts for cached textures. Callers must
 * set downloadedBundleManifest and call InitDependancyDictionary before bundle loads, because
 * every bundle lookup reads the dependency table that method builds. A load resolves a path to a
 * bundle key and asset name, then expands the key to the bundle plus its dependencies. It loads
 * those through AssetBundleOperation objects held in one dictionary keyed by path hash, and
 * releases them when the folder is configured for immediate unload or the caller forces it. Async
 * asset loads and scene loads run as coroutines on this singleton.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace PO
{
	public sealed class ResourceManager : SingletonMB<ResourceManager>
	{
		/// <summary>
		/// Receives a loading slot index, a progress value and a done flag; it is called only for
		/// loads given a loadingIndex other than -1, and each such load ends with (index, 1, true).
		/// </summary>
		public static System.Action<int, float, bool> LoadingProgressCallback;
		/// <summary>
		/// Manifest of the downloadable bundles; while it is null, IsExist returns false, the
		/// dependency table is not built and bundle path lists stay empty.
		/// </summary>
		public static AssetBundleManifest downloadedBundleManifest;

		public Dictionary<string, TextureRef> TextureList
		{
			get { return _texture_list; }
		}

		/// <summary>
		/// Set to true on every change to the texture cache; nothing in this class resets it, so
		/// whoever reads it must clear it.
		/// </summary>
		public bool IsTextureRefCountChange = false;

		private MemoryObserver _memObserver = null;
		/// <summary>
		/// Texture cache keyed by lowercase name (icons by file name only); TextureRef is a class,
		/// so RefCount changes made through a looked-up reference update the stored entry.
		/// </summary>
		private Dictionary<string, TextureRef> _texture_list = new Dictionary<string, TextureRef>();
		/// <summary>
		/// One AssetBundleOperation per bundle path, keyed by the path string's GetHashCode;
		/// entries are released but never removed.
		/// </summary>
		private Dictionary<int, AssetBundleOperation> _assetBundleOperDict = new Dictionary<int, AssetBundleOperation>();
		/// <summary>
		/// Maps a bundle name's hash code to that bundle followed by all its dependencies except
		/// the shader bundle; filled once by InitDependancyDictionary.
		/// </summary>
		private Dictionary<int, List<string>> _assetBundleDependancyDict = new Dictionary<int, List<string>>();
		private Dictionary<string, string> _extensionForPath = new Dictionary<string, string>();

		/// <summary>
		/// The shared shader bundle, loaded once in Init; dependency lists skip it, so per-asset
		/// releases never touch it.
		/// </summary>
		private AssetBundle _all_shader_bundle = null;

		private bool _useAssetBundle = false;



		void Awake()
		{
			// Copied once, so changing Config.USE_ASSET_BUNDLE after Awake has no effect on this
			// instance.
			_useAssetBundle = Config.USE_ASSET_BUNDLE;
		}

		public void Init()
		{
			// Both guards below make repeated Init calls create the memory observer and load the
			// shader bundle only once.
			transform.gameObject.hideFlags = HideFlags.HideInHierarchy;

			if (_memObserver == null)
			{
				GameObject t = new GameObject();
				_memObserver = t.AddComponent<MemoryObserver>();

				_memObserver.Init(Config.MemObserverIntervalCheckTime, Config.MemObserverWarningSizeKB);
				t.transform.parent = transform;
			}

			if (_all_shader_bundle == null)
			{
				// The shader bundle goes through a local operation that is not stored in
				// _assetBundleOperDict, so neither _AssetUnload nor ResetAsset ever releases it.
				AssetBundleOperation fileOper = new AssetBundleOperation("shader/shader", null);
				_all_shader_bundle = fileOper.AssetBundleLoadFromFile("shader/shader");
			}

			_extensionForPath = null;
		}

		/// <summary>
		/// Depth-first walk that adds assetPath before its dependencies, so the requested bundle is
		/// always first in the list. A dependency that is already in the result, or that names the
		/// shader bundle, is skipped, which also stops cycles. Example: A depends on B and C, and B
		/// depends on C. The walk adds A, recurses into B, which adds C, then skips C, giving [A,
		/// B, C].
		/// </summary>
		void _GetAllDependancyListForDictionary(ref List<string> result, string assetPath)
		{
			result.Add(assetPath);

			var dependencyArray = downloadedBundleManifest.GetAllDependencies(assetPath);
			for (int i = 0; i < dependencyArray.Length; i++)
			{
				if (dependencyArray[i].Contains("shader/shader") == true ||
					result.Exists(x => x == dependencyArray[i]) == true
				)
				{
					continue;
				}

				_GetAllDependancyListForDictionary(ref result, dependencyArray[i]);
			}
		}

		public void InitDependancyDictionary()
		{
			// Without a manifest the table stays empty, so every later _GetAllLoadAssetPathList
			// yields no bundles.
			if (downloadedBundleManifest == null)
			{
				Logger.error("InitDependancyDictionary 를 구축하려는데 Manifest 가 널이다!!!");
				return;
			}

			// Built only once: any entry means the table already exists, so later calls return
			// without refreshing it even if the manifest changed.
			if (0 < _assetBundleDependancyDict.Count)
			{
				return;
			}

			var containedAssetBundles = downloadedBundleManifest.GetAllAssetBundles();
			foreach (var bundle_name in containedAssetBundles)
			{
				// Keys are string hash codes, so two bundle names with the same hash would make
				// Add throw.
				var hashValue = bundle_name.GetHashCode();
				var dependencyArray = downloadedBundleManifest.GetAllDependencies(bundle_name);
				if (dependencyArray == null)
				{
					continue;
				}

				// A bundle with no dependencies, or whose only dependency is the shader bundle,
				// maps to a list holding just itself.
				if (0 == dependencyArray.Length)
				{
					_assetBundleDependancyDict.Add(hashValue, new List<string>() { bundle_name });
					continue;
				}
				else if (1 == dependencyArray.Length && dependencyArray[0].Contains("shader/shader"))
				{
					_assetBundleDependancyDict.Add(hashValue, new List<string>() { bundle_name });
					continue;
				}

				// The Add claims the key, throwing on a duplicate hash, before the walk builds the
				// full list that replaces it.
				_assetBundleDependancyDict.Add(hashValue, new List<string>());

				List<string> list = new List<string>();
				_GetAllDependancyListForDictionary(ref list, bundle_name);
				_assetBundleDependancyDict[hashValue] = list;
			}
		}


		/// <summary>
		/// Splits the full path into its directory (via Utility.GetDirectoryName) and its file name
		/// without extension, then uses the overload that tries Resources first.
		/// </summary>
		public UnityEngine.Object Load(string bundleFullPath, bool forceUnload = false)
		{
			var directory = Utility.GetDirectoryName(bundleFullPath);
			var bundleName = Path.GetFileNameWithoutExtension(bundleFullPath);

			return Load(directory, bundleName, forceUnload);
		}

		/// <summary>
		/// Gives the same result as Load but tries bundles first and Resources.Load second, so a
		/// name present in both comes from the bundle.
		/// </summary>
		public UnityEngine.Object LoadAssetBundleFirst(string bundleFullPath, bool forceUnload = false)
		{
			var directory = Utility.GetDirectoryName(bundleFullPath);
			var bundleName = Path.GetFileNameWithoutExtension(bundleFullPath);

			string fullpath = CombinePathAndAsset(directory, bundleName);
			fullpath = fullpath.ToLower();

			string outPath = "";
			string outAssetName = "";
			_GetValidPathAndAssetName(fullpath, out outPath, out outAssetName);

			if (_useAssetBundle)
			{
				List<string> assetList = new List<string>();
				// The list is the bundle followed by its dependencies; it is empty when the table
				// has no entry, and the code then goes straight to Resources.
				_GetAllLoadAssetPathList(ref assetList, outPath);

				if (0 < assetList.Count)
				{
					// Loads every bundle in the list synchronously, creating operations as needed;
					// no RefCount is taken here.
					_AssetLoadFromFile(assetList);

					UnityEngine.Object loaded_asset = null;
					int key = outPath.GetHashCode();

					AssetBundleOperation abOperation = null;
					if (_assetBundleOperDict.TryGetValue(key, out abOperation)
						&& abOperation != null
					)
					{
						loaded_asset = abOperation.GetAsset(outAssetName);
					}

					UnityEngine.Object instantiateobj = null;
					if (loaded_asset != null)
					{
						instantiateobj = _ObjInstantiate(loaded_asset);
					}

					// The unload rule is looked up by the parent of the directory: "fx/prefabs"
					// checks "fx", while a directory with no slash, or only a leading one, is used
					// whole.
					int last_path = directory.LastIndexOf('/');
					if (AssetBundleConfig.IsImmediatlyUnload(
						(last_path > 0) ? directory.Remove(last_path) : directory) || forceUnload
						)
					{
						// The bundles are released even when the asset was missing, before the
						// code falls back to Resources.
						for (int i = 0; i < assetList.Count; ++i)
						{
							_AssetUnload(assetList[i]);
						}
					}

					if (instantiateobj != null)
					{
						return instantiateobj;
					}
				}
			}

			// Reached when bundles are off, when no bundle list exists, or when the bundle lacked
			// the asset.
			var res = UnityEngine.Resources.Load(fullpath);
			if (res != null)
			{
				return _ObjInstantiate(res);
			}

			return _LoadInEditor(fullpath);
		}

		//--------------------------------------------------------------------------------------------
		// 에셋번들에 담겨진 리소스 로드
		public UnityEngine.Object Load(string assetResourcePath, string assetName, bool forceUnload = false)
		{
			// Resources is tried first with the lowercased "path/name"; the bundle path runs only
			// on a miss.
			string fullpath = CombinePathAndAsset(assetResourcePath, assetName);
			fullpath = fullpath.ToLower();

			var res = UnityEngine.Resources.Load(fullpath);
			if (res != null)
			{
				return _ObjInstantiate(res);
			}

			string outPath = "";
			string outAssetName = "";
			_GetValidPathAndAssetName(fullpath, out outPath, out outAssetName);
			if (_useAssetBundle)
			{
				List<string> assetList = new List<string>();
				_GetAllLoadAssetPathList(ref assetList, outPath);

				// As in LoadAssetBundleFirst, the bundles load synchronously without touching
				// RefCount.
				_AssetLoadFromFile(assetList);

				UnityEngine.Object loaded_asset = null;
				UnityEngine.Object instantiateobj = null;
				int key = outPath.GetHashCode();
				var instance_obj = (AssetBundleOperation)null;

				if (_assetBundleOperDict.TryGetValue(key, out instance_obj) == true)
				{
					if (instance_obj != null)
					{
						loaded_asset = instance_obj.GetAsset(outAssetName);
						if (null == loaded_asset)
						{
							return null;
						}
						instantiateobj = _ObjInstantiate(loaded_asset);
					}
				}

				// Same parent-directory rule as above: for "UI/Textures" the check uses "UI".
				int last_path = assetResourcePath.LastIndexOf('/');
				if (AssetBundleConfig.IsImmediatlyUnload(
					(last_path > 0) ? assetResourcePath.Remove(last_path) : assetResourcePath)
					|| forceUnload)
				{
					for (int i = 0; i < assetList.Count; ++i)
					{
						_AssetUnload(assetList[i]);
					}
				}

				// Null when no operation exists for the bundle key; with bundles on, there is no
				// further fallback after this point.
				return instantiateobj;
			}
			return _LoadInEditor(fullpath);
		}

		/// <summary>
		/// 폰트는 번들에 포함된 어셋 타입이 틀리므로 (UI_Atlas가 아닌 UIFont)
		/// 별도 로드 과정이 존재함
		/// </summary>
		public UIFont LoadFont(string bundleFullPath, bool no_logging = false)
		{
			// Splits the path as Load does and delegates to the private overload.
			var directory = Utility.GetDirectoryName(bundleFullPath);
			var bundleName = Path.GetFileNameWithoutExtension(bundleFullPath);
			return LoadFont(directory, bundleName, no_logging);
		}

		/// <summary>
		/// Returns the UIFont component on the prefab stored in the bundle, not a clone, and
		/// releases no bundles afterwards. Only the bundle key is always lowercased; the asset name
		/// keeps its case when the folder is an integrated one.
		/// </summary>
		private UIFont LoadFont(string fontPathName, string fontName, bool no_logging = false)
		{
			string fullpath = CombinePathAndAsset(fontPathName, fontName);

			UIFont fontObj = null;

			string outPath = "";
			string outAssetName = "";
			_GetValidPathAndAssetName(fullpath, out outPath, out outAssetName);

			// An empty bundle key or asset name ends the load with null.
			if (String.IsNullOrEmpty(outPath)
				|| String.IsNullOrEmpty(outAssetName))
			{
				// 에러.
				return null;
			}

			if (_useAssetBundle)
			{
				List<string> assetList = new List<string>();
				_GetAllLoadAssetPathList(ref assetList, outPath);

				_AssetLoadFromFile(assetList);

				int key = outPath.GetHashCode();
				var assetBundleOperation = (AssetBundleOperation)null;

				if (_assetBundleOperDict.TryGetValue(key, out assetBundleOperation) == true)
				{
					if (assetBundleOperation != null)
					{
						UnityEngine.GameObject font_gameobj = assetBundleOperation.GetAsset(outAssetName) as UnityEngine.GameObject;
						if (font_gameobj == null)
						{
							//에러.
							return null;
						}

						fontObj = font_gameobj.GetComponent<UIFont>();
						if (fontObj == null)
						{
							//에러.
							return null;
						}
					}
				}
				// Null when no operation exists for the bundle key.
				return fontObj;
			}

			fontObj = _LoadFontInEditor(fullpath, no_logging);

			return fontObj;
		}


		/// <summary>
		/// With bundles on, this takes a RefCount on each bundle in the list and starts async loads
		/// for those not already loading. The rest of the work goes to _CheckBundlesAndLoadAsset.
		/// The callback receives the instantiated object, or null on failure.
		/// </summary>
		public void LoadAsync(string fullPath, Action<UnityEngine.Object> completeCallback, bool forceUnload = false, int loadingIndex = -1)
		{
			string outPath;
			string outAssetName;
			_GetValidPathAndAssetName(fullPath, out outPath, out outAssetName);

			List<string> assetList = new List<string>();
			_GetAllLoadAssetPathList(ref assetList, outPath);

			if (_useAssetBundle)
			{
				// An empty bundle list leaves nothing to wait for, so the callback gets null at
				// once and the progress slot is marked done.
				if (assetList.Count == 0)
				{
					if (completeCallback != null)
					{
						completeCallback.Invoke(null);
						completeCallback = null;
					}
					if ((loadingIndex != -1) && (LoadingProgressCallback != null))
					{
						LoadingProgressCallback(loadingIndex, 1f, true);
					}
					return;
				}

				// Later new operations get a predecessor only when the operation for index 0, the
				// requested bundle itself, was newly created here; if that bundle already had an
				// operation, new dependency operations get null.
				AssetBundleOperation previousOper = null;
				for (int i = 0; i < assetList.Count; ++i)
				{
					int key = assetList[i].GetHashCode();
					if (_assetBundleOperDict.ContainsKey(key) == false)
					{
						var abOperation = new AssetBundleOperation(assetList[i], previousOper);
						_assetBundleOperDict.Add(key, abOperation);
						if (i == 0)
						{
							previousOper = abOperation;
						}
					}
					// Every bundle in the list gets one RefCount per request, including bundles
					// already loaded. _CoLoadAsync releases them when the asset came from
					// Resources or when the folder unloads immediately.
					_assetBundleOperDict[key].RefCount++;
				}

				for (int i = 0; i < assetList.Count; ++i)
				{
					int key = assetList[i].GetHashCode();
					// Skipping operations that are already loading lets concurrent requests for a
					// shared dependency share one load.
					if (_assetBundleOperDict[key].IsAsyncLoadProcessing() == false)
					{
						StartCoroutine(_assetBundleOperDict[key].AssetBundleLoadFromFileAsync());
					}
				}

				var async_info = new AsyncAssetInfo
				{
					destPath = outPath,
					destAssetName = outAssetName,
					destCompleteCallback = completeCallback,
					destForceUnload = forceUnload,
					destAssetList = assetList,
					destLoadingIndex = loadingIndex
				};

				StartCoroutine(_CheckBundlesAndLoadAsset(async_info));
			}
			else
			{
				// With bundles off the list is always empty, because _GetAllLoadAssetPathList
				// fills nothing, so this call does nothing.
				_AssetLoadFromFile(assetList);
				StartCoroutine(_CoLoadAsync(outPath, outAssetName, assetList, completeCallback, forceUnload, loadingIndex));
			}
		}

		public void LoadAsync
		(
			string path,
			string assetName,
			Action<UnityEngine.Object> completeCallback,
			bool forceUnload = false,
			int loadingIndex = -1
		)
		{
			// Joins the path and asset name into "path/name" and forwards it; the single-path
			// overload splits it again through _GetValidPathAndAssetName.
			string fullpath = CombinePathAndAsset(path, assetName);
			LoadAsync(fullpath, completeCallback, forceUnload, loadingIndex);
		}

		/// <summary>
		/// Carries one LoadAsync request into the coroutine that waits for its bundles.
		/// </summary>
		struct AsyncAssetInfo
		{
			public string destPath;
			public string destAssetName;
			public Action<UnityEngine.Object> destCompleteCallback;
			public bool destForceUnload;
			public List<string> destAssetList;
			public int destLoadingIndex;
		}

		/// <summary>
		/// Polls once per frame until every bundle in the list has a non-null Bundle, then starts
		/// the asset load; readiness here is judged by Bundle, unlike the scene loader, which
		/// checks LoadCompleted.
		/// </summary>
		IEnumerator _CheckBundlesAndLoadAsset(AsyncAssetInfo asyncInfo)
		{
			while (true)
			{
				var loadCompletedBundleCount = 0;
				for (int i = 0; i < asyncInfo.destAssetList.Count; ++i)
				{
					var key = asyncInfo.destAssetList[i].GetHashCode();
					if (_assetBundleOperDict[key].Bundle != null)
					{
						++loadCompletedBundleCount;
					}
				}

				if (loadCompletedBundleCount == asyncInfo.destAssetList.Count)
				{
					break;
				}

				yield return null;
			}

			// Started as a separate coroutine, so this one finishes as soon as the bundles are
			// ready.
			StartCoroutine(_CoLoadAsync(
				asyncInfo.destPath,
				asyncInfo.destAssetName,
				asyncInfo.destAssetList,
				asyncInfo.destCompleteCallback,
				asyncInfo.destForceUnload,
				asyncInfo.destLoadingIndex
				)
			);
		}

		/// <summary>
		/// path and assetName arrive already resolved and are resolved again from their
		/// combination; the bundle operation is looked up by the hash of path.
		/// </summary>
		IEnumerator _CoLoadAsync
		(
			string path,
			string assetName,
			List<string> assetList,
			Action<UnityEngine.Object> completeCallback,
			bool forceUnload = false,
			int loadingIndex = -1
		)
		{
			string fullpath = CombinePathAndAsset(path, assetName);
			string outPath;
			string outAssetName;
			_GetValidPathAndAssetName(fullpath, out outPath, out outAssetName);

			// Resources is checked first even after the bundles are loaded, and a hit there wins
			// over the bundle copy.
			ResourceRequest resourceReq = UnityEngine.Resources.LoadAsync(fullpath);

			yield return resourceReq;

			var key = path.GetHashCode();

			if (resourceReq.asset != null)
			{
				UnityEngine.Object callbackObj = _ObjInstantiate(resourceReq.asset);

				if (completeCallback != null)
				{
					completeCallback(callbackObj);
				}

				if ((loadingIndex != -1) && (LoadingProgressCallback != null))
				{
					LoadingProgressCallback(loadingIndex, 1f, true);
				}

				// Drops this request's hold on each bundle in the list even though the asset came
				// from Resources. This balances the RefCount taken in LoadAsync.
				for (int i = 0; i < assetList.Count; ++i)
				{
					_AssetUnload(assetList[i]);
				}
				yield break;
			}


			if (_useAssetBundle)
			{
				UnityEngine.Object outObj = null;
				// The asset arrives through the lambda; GetAssetAsync also gets the slot index and
				// the progress callback.
				yield return _assetBundleOperDict[key].GetAssetAsync(outAssetName, (UnityEngine.Object assetObj) =>
				{
					outObj = assetObj;
				}, loadingIndex, LoadingProgressCallback);

				// The object is cloned only when there is a callback to receive it.
				if (completeCallback != null)
				{
					outObj = (outObj != null) ? _ObjInstantiate(outObj) : null;
					completeCallback(outObj);
				}

				if ((loadingIndex != -1) && (LoadingProgressCallback != null))
				{
					LoadingProgressCallback(loadingIndex, 1f, true);
				}

				// The parent of the bundle path decides immediate unload; for example,
				// "fx/prefabs/hit" checks "fx/prefabs".
				int last_path = path.LastIndexOf('/');
				if (AssetBundleConfig.IsImmediatlyUnload(path.Remove(last_path)) || forceUnload)
				{
					for (int i = 0; i < assetList.Count; ++i)
					{ 
						_AssetUnload(assetList[i]);
					}
				}
			}
			else
			{
				UnityEngine.Object outObj = _LoadInEditor(fullpath);
				if (outObj == null)
				{
					Logger.error("어셋을 찾을 수 없다(Editor) : {0}, 찾을 수 없는게 정상인지 확인해보자~~", fullpath);
				}

				if (completeCallback != null)
				{
					completeCallback(outObj);
				}

				if ((loadingIndex != -1) && (LoadingProgressCallback != null))
				{
					LoadingProgressCallback(loadingIndex, 1f, true);
				}
			}
		}

		/// <summary>
		/// Texture2D, TextAsset and AudioClip are returned as the shared loaded asset. Every other
		/// type is cloned with Object.Instantiate and given the source name, which drops the
		/// "(Clone)" suffix Unity adds. The match is on the exact type, so subclasses of these
		/// types are cloned.
		/// </summary>
		UnityEngine.Object _ObjInstantiate(UnityEngine.Object originalObj)
		{
			Type _type = originalObj.GetType();
			if (_type == typeof(UnityEngine.Texture2D)
				|| _type == typeof(UnityEngine.TextAsset) //텍스트에셋 복사하면 문제는 없는 것 같은데 바뀌는 부분이 없음
				|| _type == typeof(UnityEngine.AudioClip) //씬을 재로딩할때 오류남, 
				)
			{
				return originalObj;
			}

			UnityEngine.Object instantiatedObj = (UnityEngine.Object)UnityEngine.Object.Instantiate(originalObj);

			instantiatedObj.name = originalObj.name;

			return instantiatedObj;
		}

		/// <summary>
		/// Runs as a coroutine; progress is reported only through LoadingProgressCallback, and only
		/// when loadingIndex is not -1.
		/// </summary>
		public void LoadLevelAsync(string sceneName, int loadingIndex = -1, bool immediatlyUnload = false)
		{
			StartCoroutine(_CoLoadLevelAsync(sceneName, loadingIndex, immediatlyUnload));
		}

		IEnumerator _CoLoadLevelAsync(string scenePath, int loadingIndex = -1, bool immediatlyUnload = false)
		{
			// For example, "WM_Field01" becomes the bundle key "maps/wm_field01".
			string sceneAssetPath = _ConvertSceneNameToAssetPath(scenePath);

			if (_useAssetBundle)
			{
				// Only scene names containing "WM_" or "DM_" get their bundles preloaded; other
				// scenes load straight through SceneManager.
				if (scenePath.Contains("WM_") || scenePath.Contains("DM_"))
				{
					List<string> assetList = new List<string>();
					_GetAllLoadAssetPathList(ref assetList, sceneAssetPath);

					AssetBundleOperation previousOper = null;
					for (int i = 0; i < assetList.Count; ++i)
					{
						int key = assetList[i].GetHashCode();
						if (_assetBundleOperDict.ContainsKey(key) == false)
						{
							AssetBundleOperation abOperation = new AssetBundleOperation(assetList[i], previousOper);
							_assetBundleOperDict.Add(key, abOperation);
							if (i == 0)
							{
								previousOper = abOperation;
							}
						}
						// One RefCount per bundle per scene load, as in LoadAsync.
						++_assetBundleOperDict[key].RefCount;
					}

					for (int i = 0; i < assetList.Count; ++i)
					{
						int key = assetList[i].GetHashCode();
						if (_assetBundleOperDict[key].IsAsyncLoadProcessing() == false)
						{
							StartCoroutine(_assetBundleOperDict[key].AssetBundleLoadFromFileAsync());
						}
					}

					// Waits until LoadCompleted is set on every bundle in the list before the
					// scene load starts.
					while (true)
					{
						int completeLoadedAssetBundleCount = 0;
						for (int i = 0; i < assetList.Count; ++i)
						{
							int key = assetList[i].GetHashCode();
							if (_assetBundleOperDict[key].LoadCompleted)
							{
								++completeLoadedAssetBundleCount;
							}
						}

						if (completeLoadedAssetBundleCount == assetList.Count)
						{
							break;
						}

						yield return null;
					}
				}
			}

			// Loads by the original scenePath, not by the lowercased bundle key.
			AsyncOperation asyncOper = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(scenePath);

			if (loadingIndex != -1)
			{
				float progress = 0;
				while (!asyncOper.isDone)
				{
					// Progress is reported only when it rises, so frames that stay at the same
					// value send nothing.
					if (asyncOper.progress > progress)
					{
						progress = asyncOper.progress;
						if (LoadingProgressCallback != null)
						{
							LoadingProgressCallback(loadingIndex, progress, false);
						}
					}
					yield return null;
				}
				if (LoadingProgressCallback != null)
				{
					LoadingProgressCallback(loadingIndex, 1f, true);
				}
			}
			else
			{
				yield return asyncOper;
			}

			// Waits one extra frame after the scene finishes before the scene bundle may be
			// released.
			yield return null;

			// Releases only the scene's own bundle; its dependencies are not released here.
			if (immediatlyUnload && _useAssetBundle)
			{
				_AssetUnload(sceneAssetPath);
			}
		}

		/// <summary>
		/// Joins with a single slash and no trimming: ("UI/Textures", "bg") gives "UI/Textures/bg".
		/// </summary>
		public string CombinePathAndAsset(string pathAndBundle, string assetName)
		{
			return string.Format("{0}/{1}", pathAndBundle, assetName);
		}

		public Texture2D GetIcon(string subPath, string iconName)
		{
			return GetIcon(string.Format("{0}/{1}", subPath, iconName));
		}

		/// <summary>
		/// Cache entries are keyed by the last path segment, so "item/sword" and "weapon/sword"
		/// share one TextureRef. A cache hit adds a reference, and a fresh load starts the count at
		/// 1.
		/// </summary>
		public Texture2D GetIcon(string iconSubPathAndName)
		{
			string picPath = iconSubPathAndName.ToLower();

			string[] splitArray = picPath.Split('/');
			string picName = string.Empty;

			string _resName = string.Format("icons/{0}", picPath);
			// A path missing from the manifest, or any path when bundles are off, falls back to
			// the placeholder "icons/item/tempicon", cached under the key "tempIcon".
			if (IsExist(_resName) == false)
			{
				picPath = "item/tempicon";
				picName = "tempIcon";
				_resName = string.Format("icons/{0}", picPath);
			}
			else
			{
				picName = splitArray[splitArray.Length - 1];
			}

			TextureRef _texRef;
			if (_texture_list.TryGetValue(picName, out _texRef) && _texRef.Texture != null)
			{
				_texRef.RefCount++;
				IsTextureRefCountChange = true;
				return _texRef.Texture;
			}

			Texture2D _outTexture = null;
			// The one-argument Load drops the extension and tries Resources before bundles.
			UnityEngine.Object loadedRes = Load(_resName);

			if (loadedRes != null)
			{
				_outTexture = loadedRes as Texture2D;
				// An existing entry that reaches this point has a null Texture, so it is replaced
				// rather than added.
				if (_texture_list.ContainsKey(picName))
				{
					_texture_list[picName] = new TextureRef() { RefCount = 1, Texture = _outTexture };
				}
				else
				{
					_texture_list.Add(picName, new TextureRef() { RefCount = 1, Texture = _outTexture });
				}
				IsTextureRefCountChange = true;
				return _outTexture;
			}

			return _outTexture;
		}

		public Texture2D GetMinimap(string minimap_name)
		{
			// Each call counts as a reference, as in GetIcon; the name is lowercased because
			// unloadTexture looks up the lowercased texture.name.
			string minimapName = minimap_name.ToLower();

			// texture injection
			TextureRef _texRef;
			if (_texture_list.TryGetValue(minimapName, out _texRef) && _texRef.Texture != null)
			{
				_texRef.RefCount++;
				IsTextureRefCountChange = true;
				return _texRef.Texture;
			}

			UnityEngine.Object loadedRes = Load("MiniMap", minimapName);
			if (loadedRes != null)
			{
				Texture2D _outTexture = loadedRes as Texture2D;

				// A stale entry with a null Texture under this name is replaced, as GetIcon does.
				_texture_list[minimapName] = new ResourceManager.TextureRef() { RefCount = 1, Texture = _outTexture };
				IsTextureRefCountChange = true;
				return _outTexture;
			}

			return null;
		}

		public Texture2D GetUITexture(string textureName)
		{
			// Same flow as GetMinimap but loads from UI/Textures, with the cache check done by
			// _getRegisteredTexture.
			string _textureName = textureName.ToLower();

			// texture injection
			Texture2D _registTexture = _getRegisteredTexture(_textureName);
			if (_registTexture != null)
			{
				return _registTexture;
			}

			UnityEngine.Object loadedRes = Load("UI/Textures", _textureName);
			if (loadedRes != null)
			{
				Texture2D _outTexture = loadedRes as Texture2D;

				_texture_list[_textureName] = new ResourceManager.TextureRef() { RefCount = 1, Texture = _outTexture };
				IsTextureRefCountChange = true;
				return _outTexture;
			}

			return null;
		}

		/// <summary>
		/// Returns a cached texture and counts the call as a new reference, or returns null with no
		/// change; entries with a null Texture count as misses.
		/// </summary>
		private Texture2D _getRegisteredTexture(string textureName)
		{
			string _textureName = textureName.ToLower();

			// texture injection
			TextureRef _texRef;
			if (_texture_list.TryGetValue(_textureName, out _texRef) && _texRef.Texture != null)
			{
				_texRef.RefCount++;
				IsTextureRefCountChange = true;
				return _texRef.Texture;
			}

			return null;
		}

		public void GetUITextureByAsync(string textureName, Action<UnityEngine.Object> completeCallback)
		{
			// The cache is checked twice, before the load starts and again in the callback,
			// because another load of the same name may finish first. In that case the callback
			// receives the cached texture, and the newly loaded one is not registered.
			string _textureName = textureName.ToLower();

			// texture injection
			Texture2D _registTexture = _getRegisteredTexture(_textureName);
			if (_registTexture != null)
			{
				if (completeCallback != null)
				{
					completeCallback(_registTexture);
				}
				return;
			}

			LoadAsync("UI/Textures", _textureName, loadedObj =>
			{

				Texture2D _registTexture2 = _getRegisteredTexture(_textureName);
				if (_registTexture2 != null) //비동기 로드시 char_base 처럼 수십번 로드하는데 겹칠 수 있음
				{
					if (completeCallback != null)
					{
						completeCallback(_registTexture2);
					}
					return;
				}


				if (loadedObj != null)
				{
					Texture2D _outTexture = loadedObj as Texture2D;

					// Add throws on an existing key; the re-check above covers entries that hold a
					// Texture.
					_texture_list.Add(_textureName, new ResourceManager.TextureRef() { RefCount = 1, Texture = _outTexture });
					IsTextureRefCountChange = true;
				}

				if (completeCallback != null)
				{
					completeCallback(loadedObj);
				}
			});
		}

		/// <summary>
		/// The result is not recorded in the texture cache, so release it with
		/// UnloadUnmanagedTexture; unloadTexture would find no entry and would not unload it.
		/// </summary>
		public Texture2D GetUnmanagedUITexture(string textureName)
		{
			string _textureName = textureName.ToLower();

			UnityEngine.Object loadedRes = Load("UI/Textures", _textureName);
			if (loadedRes != null)
			{
				return (loadedRes as Texture2D);
			}
			return null;
		}

		/// <summary>
		/// With async true the result goes only to the callback and null is returned; otherwise the
		/// callback is ignored.
		/// </summary>
		public GameObject GetFxObj(string fxName, bool async, Action<UnityEngine.Object> completeCallback)
		{
			if (async == true)
			{
				LoadAsync("FX/Prefabs", fxName, completeCallback);
				return null;
			}

			UnityEngine.Object obj = Load("FX/Prefabs", fxName);
			return obj as GameObject;
		}

		#region _____[ LOADING HELPER ]____
		/// <summary>
		/// Same contract as GetFxObj, loading from the Sound folder.
		/// </summary>
		public AudioClip GetAudioClip(string audioClipName, bool async, Action<UnityEngine.Object> completeCallback)
		{
			if (async == true)
			{
				LoadAsync("Sound", audioClipName, completeCallback);
				return null;
			}

			UnityEngine.Object obj = Load("Sound", audioClipName);
			return obj as AudioClip;
		}

		// 생성 문제로 '.txt', '.json' 파일만 Json Load 가능
		public T LoadJson<T>(string path, string fileName)
		{
			// Load splits "path/file.json" down to the asset "file", so the extension does not
			// affect the lookup. A missing asset returns default(T). On an empty name or a parse
			// error obj stays null, so reference types get null, while for a value-type T the
			// closing cast of null throws.
			object obj = null;
			if (string.IsNullOrEmpty(fileName) == false)
			{
				string searchStr = string.Format("{0}/{1}", path, fileName);
				TextAsset jsonTextAsset = Load(searchStr) as TextAsset;
				if (jsonTextAsset == null)
				{
					Logger.error("Json 파일을 찾을 수 없다. : {0}", fileName);
					return default(T);
				}

				try
				{
					obj = JsonFx.Json.JsonReader.Deserialize<T>(jsonTextAsset.text);
				}
				catch (Exception e)
				{
					Logger.error("Json 파일로드 실패 !! : 파일이름:{0} / e:{1}", fileName, e);
				}
			}
			else
			{
				Logger.error(string.Format("Json 연결명이 비었다 : '{0}'", fileName));
			}

			return (T)obj;
		}

		public static T LoadJsonByAssetDatabase<T>(string assetPath, string fileName)
		{
			return default(T);
		}

		public bool SaveJsonFile(string filename, object responseData)
		{
			if (responseData != null)
			{
				try
				{
					return true;
				}
				catch (Exception e)
				{
					Logger.error("Json 파일저장 실패 !! : 파일이름:{0} / e:{1}", filename, e);
				}
			}
			return false;
		}
		#endregion


		/// <summary>
		/// With bundles on, this is true only when the manifest gives a valid hash for this bundle
		/// name; with bundles off it logs an error and returns false.
		/// </summary>
		public bool IsExist(string resourceFullPath)
		{
			if (_useAssetBundle)
			{
				if (ResourceManager.downloadedBundleManifest == null)
				{
					return false;
				}

				Hash128 hashKey = ResourceManager.downloadedBundleManifest.GetAssetBundleHash(resourceFullPath);
				return hashKey.isValid;
			}
			else
			{
				Logger.error("ResourceManager::IsExist - 에디터 상황이 아닌데 번들사용을 안하는 경우는 뭔가???, {0}", resourceFullPath);
			}
			return false;
		}

		/// <summary>
		/// Runs only on device builds: unloads every cached texture whatever its RefCount and
		/// empties the cache, so a later unloadTexture for any of them finds no entry.
		/// </summary>
		public void unloadAllTextures()
		{
			if (Config.IS_DEVICE == true)
			{
				Dictionary<string, ResourceManager.TextureRef>.Enumerator e = _texture_list.GetEnumerator();
				while (e.MoveNext())
				{
					if (e.Current.Value.Texture != null)
						Resources.UnloadAsset(e.Current.Value.Texture);
				}
				_texture_list.Clear();
				IsTextureRefCountChange = true;
			}
		}

		/// <summary>
		/// Cleans up only the memory observer; bundles and textures are left as they are.
		/// </summary>
		public void Cleanup()
		{
			if (_memObserver != null)
			{
				_memObserver.Cleanup();
			}
		}

		/// <summary>
		/// Releases every bundle operation once without unloading loaded objects, but keeps the
		/// entries, so later loads reuse them.
		/// </summary>
		public void ResetAsset()
		{
			var e = _assetBundleOperDict.GetEnumerator();
			while (e.MoveNext())
			{
				var abOperInfo = e.Current.Value;

				abOperInfo.Release(false);
			}
		}

		#region _static helper functions


		/// <summary>
		/// A class rather than a struct, so the cached instance can be updated in place.
		/// </summary>
		public class TextureRef
		{
			public Texture2D Texture;
			public int RefCount;
		}

		/// <summary>
		/// Unloads the texture the property points to; the texture is not removed from the texture
		/// cache.
		/// </summary>
		public static void unloadTextureFromMaterial(Material material, string property_name)
		{
			if (material.HasProperty(property_name))
			{
				Resources.UnloadAsset(material.GetTexture(property_name));
			}
		}

		/// <summary>
		/// Unity's mesh getter may create a per-filter copy, so both that instance and the shared
		/// mesh are unloaded.
		/// </summary>
		public static void unloadMesh(GameObject asset)
		{
			MeshFilter[] ms = asset.GetComponentsInChildren<MeshFilter>();

			for (int i = 0; i < ms.Length; ++i)
			{
				if (ms[i].mesh != null)
				{
					Resources.UnloadAsset(ms[i].mesh);
				}

				if (ms[i].sharedMesh != null)
				{
					Resources.UnloadAsset(ms[i].sharedMesh);
				}
			}
		}

		/// <summary>
		/// A null material is ignored; DestroyImmediate is allowed to destroy assets, so a project
		/// material asset is destroyed too.
		/// </summary>
		public static void unloadMaterial(Material material, bool with_texture)
		{
			if (material == null)
			{
				return;
			}

			if (with_texture)
			{	
				Resources.UnloadAsset(material.mainTexture);
			}

			UnityEngine.Object.DestroyImmediate(material, true);
		}

		/// <summary>
		/// Registers a texture loaded elsewhere under its lowercased name, adding a reference if a
		/// live entry exists; the cast requires a Texture2D.
		/// </summary>
		public static void addLoadedTexture(Texture texture)
		{
			var _texture = (Texture2D)texture;
			string _textureName = texture.name.ToLower();

			TextureRef _texRef;
			if (Instance._texture_list.TryGetValue(_textureName, out _texRef) && _texRef.Texture != null)
			{
				_texRef.RefCount++;
			}
			else
			{
				Instance._texture_list.Add(_textureName, new ResourceManager.TextureRef() { RefCount = 1, Texture = _texture });
			}

			Instance.IsTextureRefCountChange = true;
		}

		public static void unloadTexture(Texture texture)
		{
			// The explicit cast makes a non-null Texture of another type throw.
			Texture2D tex2d = (Texture2D)texture;
			unloadTexture(tex2d);
		}
		/// <summary>
		/// Drops one reference; at zero or below, the entry is removed and the texture unloaded. A
		/// texture not in the cache is neither counted nor unloaded, yet the change flag is still
		/// set.
		/// </summary>
		public static void unloadTexture(Texture2D texture)
		{
			if (texture == null)
			{
				return;
			}

			string _textureName = texture.name.ToLower();
			TextureRef _texRef;
			if (Instance._texture_list.TryGetValue(_textureName, out _texRef))
			{
				_texRef.RefCount--;
				if (_texRef.RefCount <= 0)
				{
					Instance._texture_list.Remove(_textureName);
					Resources.UnloadAsset(texture);
				}
			}
			Instance.IsTextureRefCountChange = true;
		}

		public static void UnloadUnmanagedTexture(UnityEngine.Texture texture)
		{
			Resources.UnloadAsset(texture);
		}



		#region _____[ HELPER ]______________________________

		UnityEngine.Object _LoadInEditor(string fullpath)
		{
			return null;
		}

		UIFont _LoadFontInEditor(string fullpath, bool no_logging = false)
		{
			return null;
		}

		/// <summary>
		/// Splits a path into a bundle key and an asset name. With bundles on, a directory that
		/// AssetBundleConfig marks as integrated becomes one bundle named after its last folder, so
		/// directory "ui/atlas" gives key "ui/atlas/atlas". Otherwise the whole lowercased path is
		/// the key and its last segment is the asset name, so "fx/prefabs/hit" gives key
		/// "fx/prefabs/hit" and asset "hit". Without bundles, the key is the lowercased directory.
		/// </summary>
		void _GetValidPathAndAssetName(string fullPath, out string outPath, out string outAssetName)
		{
			if (_useAssetBundle)
			{
				string directory = Utility.GetDirectoryName(fullPath);
				if (AssetBundleConfig.IsIntegrationFolder(directory))
				{
					var splitArray = directory.Split('/');
					string bundleName = splitArray[splitArray.Length - 1];
					directory = CombinePathAndAsset(directory, bundleName);
					outPath = directory.ToLower();
					outAssetName = Path.GetFileNameWithoutExtension(fullPath);
				}
				else
				{
					outPath = fullPath.ToLower();
					var splitArray = outPath.Split('/');
					outAssetName = splitArray[splitArray.Length - 1];
				}
			}
			else
			{
				string directory = Utility.GetDirectoryName(fullPath);
				outPath = directory.ToLower();
				outAssetName = Path.GetFileNameWithoutExtension(fullPath);
			}
		}

		/// <summary>
		/// Throws if no operation exists for assetPath, so only paths loaded through this class may
		/// be released.
		/// </summary>
		void _AssetUnload(string assetPath, bool unloadAllLoadedObjects = false)
		{
			var key = assetPath.GetHashCode();
			_assetBundleOperDict[key].Release(unloadAllLoadedObjects);
		}

		/// <summary>
		/// Synchronously loads each path, creating and storing an operation with no predecessor
		/// when one is missing; returns only the bundles that loaded.
		/// </summary>
		List<AssetBundle> _AssetLoadFromFile(List<string> assetPathList)
		{
			var outBundleList = new List<AssetBundle>(assetPathList.Count);

			for (int i = 0; i < assetPathList.Count; ++i)
			{
				AssetBundle outBundle = null;
				string assetPath = assetPathList[i];
				int key = assetPath.GetHashCode();

				AssetBundleOperation abOperation = null;
				if (_assetBundleOperDict.TryGetValue(key, out abOperation))
				{
					outBundle = abOperation.AssetBundleLoadFromFile(assetPath);
				}
				else
				{
					var newOperation = new AssetBundleOperation(assetPath, null);
					_assetBundleOperDict.Add(key, newOperation);
					outBundle = newOperation.AssetBundleLoadFromFile(assetPath);
				}

				if (outBundle != null)
				{
					outBundleList.Add(outBundle);
				}
			}

			return outBundleList;
		}

		/// <summary>
		/// Loads the bundle and its dependencies, then lists every asset name in the bundle at
		/// outAssetPath; the list is empty when no operation exists for that key, and nothing is
		/// released.
		/// </summary>
		public List<string> GetAllFontNameOnAssetPathList(string outAssetPath)
		{
			List<string> list = new List<string>();

			List<string> path_list = new List<string>();
			_GetAllLoadAssetPathList(ref path_list, outAssetPath);

			_AssetLoadFromFile(path_list);

			int key = outAssetPath.GetHashCode();
			if (_assetBundleOperDict.ContainsKey(key) &&
				_assetBundleOperDict[key] != null)
			{
				var assets = _assetBundleOperDict[key].Bundle.GetAllAssetNames();
				int length = assets.Length;
				for (int i = 0; i < length; i++)
				{
					list.Add(assets[i]);
				}
			}

			return list;
		}

		/// <summary>
		/// On a hit, result is replaced by the list stored in the table itself, not a copy, so
		/// callers must not modify it; on a miss, result keeps the caller's list.
		/// </summary>
		void _GetAllLoadAssetPathList(ref List<string> result, string assetPath)
		{
			if (_useAssetBundle)
			{
				if (ResourceManager.downloadedBundleManifest == null)
				{
					return;
				}

				int hashKey = assetPath.GetHashCode();
				var outHashCodes = new List<string>();
				if (_assetBundleDependancyDict.TryGetValue(hashKey, out outHashCodes))
				{
					result = outHashCodes;
				}
			}
		}

		string _ConvertSceneNameToAssetPath(string sceneName)
		{
			// Only the scene name is lowercased; the "maps/" prefix is fixed.
			return string.Format("maps/{0}", sceneName.ToLower());
		}

		#endregion
		#endregion
	}
}
