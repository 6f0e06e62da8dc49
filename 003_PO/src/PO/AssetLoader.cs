using System;
using UnityEngine;

namespace PO
{
	/// <summary>
	/// Loads one prefab of a folder for a unit (equipment parts, wings, rides, fairies) through the
	/// ResourceManager, at once or asynchronously, once StartLoading is called; the loaded object
	/// can then be taken, shown, hidden or destroyed.
	/// </summary>
	public class AssetLoader
	{
		readonly string _prefabName;
		readonly string _folder;
		readonly bool _async;
		readonly Action _loadComplete;
		readonly int _loadingIndex;

		bool _started;
		bool _completed;
		bool _destroyed;
		bool _visible = true;
		GameObject _asset;

		/// <summary>
		/// The equipment element the object is for (0 when none).
		/// </summary>
		public readonly int _elementID;

		public AssetLoader(string prefabName, string folder, bool async = false, Action loadComplete = null, int loadingIndex = -1, int elementId = 0)
		{
			_prefabName = prefabName;
			_folder = folder;
			_async = async;
			_loadComplete = loadComplete;
			_loadingIndex = loadingIndex;
			_elementID = elementId;
		}

		public void StartLoading()
		{
			if (_started || _destroyed)
				return;
			_started = true;
			if (_async)
			{
				SingletonMB<ResourceManager>.Instance.LoadAsync(SingletonMB<ResourceManager>.Instance.CombinePathAndAsset(_folder, _prefabName), _onLoaded, false, _loadingIndex);
			}
			else
			{
				_onLoaded(SingletonMB<ResourceManager>.Instance.Load(_folder, _prefabName));
			}
		}

		void _onLoaded(UnityEngine.Object loaded)
		{
			GameObject asset = loaded as GameObject;
			if (_destroyed)
			{
				if (asset != null)
					UnityEngine.Object.Destroy(asset);
				return;
			}
			_asset = asset;
			if (_asset != null)
				_asset.SetActive(_visible);
			else
				Logger.error("AssetLoader: no '{0}/{1}'", _folder, _prefabName);
			_completed = true;
			if (_loadComplete != null)
				_loadComplete();
		}

		public bool isLoading()
		{
			return _started && _completed == false;
		}

		public bool isLoadCompleted()
		{
			return _completed;
		}

		public GameObject getAsset()
		{
			return _asset;
		}

		public void Show()
		{
			_visible = true;
			if (_asset != null)
				_asset.SetActive(true);
		}

		public void Hide()
		{
			_visible = false;
			if (_asset != null)
				_asset.SetActive(false);
		}

		/// <summary>
		/// Destroys the loaded object; one still loading is destroyed when it arrives.
		/// </summary>
		public void Destroy()
		{
			_destroyed = true;
			if (_asset != null)
				UnityEngine.Object.Destroy(_asset);
			_asset = null;
		}
	}
}
