/*
 * Models loading work as a queue of weighted items held by a LoadingStep. Each item is a one-shot
 * method call, an asynchronous scene load or a batch of asynchronous resource loads, and each
 * keeps its own 0..1 progress and finished flag. LoadingStep rescales the item weights to sum to
 * 100, moves through the queue one item at a time as nextItemCheckAndExecute is polled, and maps
 * the current item's progress onto that item's slice of the step's total progress. Outside code
 * feeds progress back through UpdateProgress, MethodUpdate and MethodUpdateComplete, and
 * cancelling flags every item and empties the queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PO.Logic;
using PO.UI;
using UnityEngine;

namespace PO
{
	#region LoadingGUI

	#region LoadingItems

	/// <summary>
	/// One weighted unit of loading work: _percentage is its share of its step, and subclasses set
	/// _progress in the range 0..1.
	/// </summary>
	public abstract class LoadingItem
	{
		public enum Type
		{
			None,
			Mehtod,
			Scene,
			Resources,
		}

		protected Type _type;
		protected int _percentage;
		protected float _progress;
		
		public Type LoadingItemType {
			get {
				return _type;
			}
		}
		
		public int Percentage {
			get {
				return _percentage;
			}
		}
		
		/// <summary>
		/// index picks an entry only in resource items; the method and scene items ignore it.
		/// </summary>
		public abstract void UpdateProgress(int index, float progress, bool loadComplete);
		/// <summary>
		/// Polled repeatedly by LoadingStep while the item is current, so each subclass starts its
		/// work on the first call and does nothing on later calls.
		/// </summary>
		public abstract void NextCheckAndExecute();
		public abstract bool IsFinished();
		public abstract void Cancel();

		public LoadingItem(Type type, int loadingPercentage)
		{
			_type = type;
			_percentage = loadingPercentage;
		}

		/// <summary>
		/// Replaces the weight given at construction once SetStepPercent has rescaled all weights
		/// in the step.
		/// </summary>
		public void Normalize(int loadingPercent) {
			_percentage = loadingPercent;
		}
		
		public float GetProgress() {
			return _progress;
		}
	}
	
	/// <summary>
	/// Runs a caller-supplied action once, then counts progress reports as ticks against a target
	/// count until MethodUpdateComplete marks it done.
	/// </summary>
	public class LoadingItem_Method : LoadingItem
	{
		private System.Action _coroutinAction;

		private int _currentUpdateCount;
		/// <summary>
		/// int.MaxValue keeps the computed progress near zero until SetUpdateCount supplies a real
		/// target.
		/// </summary>
		private int _destUpdateCount = int.MaxValue;

		bool _started;
		bool _methodUpdateComplete;

		bool _canceled;

		public LoadingItem_Method(int loadingPercentage, System.Action coroutinAction) : base(Type.Mehtod, loadingPercentage)
		{
			_coroutinAction = coroutinAction;
		}
		
		/// <summary>
		/// All three conditions must hold; MethodUpdateComplete sets the count equal to the target,
		/// so reaching the tick count alone never finishes the item.
		/// </summary>
		public override bool IsFinished() 
		{
			if (!_started) 
			{
				return false;
			}
			
			if (!this._methodUpdateComplete)
				return false;
				
			if (_currentUpdateCount < this._destUpdateCount)
				return false;

			return true;
		}

		/// <summary>
		/// Also restarts the counter, so with a count of 4 the next four reports give 0.25, 0.5,
		/// 0.75 and 1.0.
		/// </summary>
		public void SetUpdateCount(int count)
		{
			_destUpdateCount = count;
			_currentUpdateCount = 0;
		}

		public override void UpdateProgress(int index, float progress, bool loadComplete) 
		{
			if (this._canceled)
				return;
		
			if (!_started) 
			{
				return;
			}
			
			if (_methodUpdateComplete)
			{
				return;
			}


			// Every accepted report counts as one tick whatever progress value it carries.
			_currentUpdateCount++;

			// Extra ticks past the target hold progress at 1.0, but the item still waits for
			// MethodUpdateComplete.
			if (_currentUpdateCount > _destUpdateCount) {
				_progress = 1.0f;
				return;
			}
		
			_progress = (float)_currentUpdateCount / _destUpdateCount;
		}

		public void MethodUpdateComplete()
		{
			if (this._canceled)
				return;
			
			_currentUpdateCount = _destUpdateCount;

			_methodUpdateComplete = true;
			
			_progress = 1.0f;
		}
		
		public override void NextCheckAndExecute()
		{
			if (this._canceled)
				return;
			
			if (_started) 
			{
				return;
			}
	
			_started = true;

			// Nulling the action after the call means it runs at most once.
			if (_coroutinAction != null)
			{
				_coroutinAction();
				_coroutinAction = null;
			}
		}

		public override void Cancel()
		{
			this._canceled = true;
		}
	}
	
	/// <summary>
	/// Runs an action that registers resource requests, then requests each registered resource
	/// asynchronously, passing its list position as the index that later progress reports use.
	/// </summary>
	public class LoadingItem_Resources : LoadingItem
	{

		public class ResourceData
		{
			public string Path;
			public string Name;
			
			public bool LoadComplete;
			public float Progress;

			public Action<UnityEngine.Object> CompleteCallback;
			
			public ResourceData(string path, string name, Action<UnityEngine.Object> completeCallback)
			{
				Path = path;
				Name = name;

				Progress = 0.0f;
				LoadComplete = false;

				CompleteCallback = completeCallback;
			}
		}
		
		private System.Action _resourceAction;
		/// <summary>
		/// List position is the index given to LoadAsync and later matched by UpdateProgress, so
		/// entries must not be reordered.
		/// </summary>
		private List<ResourceData> _reservedDataList = new List<ResourceData>();
		private bool _canceled;
		
		public LoadingItem_Resources(int loadingPercentage, System.Action resourceAction) : base(Type.Resources, loadingPercentage)
		{
			_resourceAction = resourceAction;
		}
		
		public void AddResources(string path, string name, System.Action<UnityEngine.Object> completeCallback)
		{
			_reservedDataList.Add(new ResourceData(path, name, completeCallback));
		}
		
		/// <summary>
		/// An empty list counts as finished straight away.
		/// </summary>
		public override bool IsFinished()
		{
			if (_reservedDataList.FindAll( x => x.LoadComplete == false).Count > 0)
				return false;
			
			return true;
		}
	
		public override void UpdateProgress(int index, float progress, bool loadComplete) 
		{	
			if (this._canceled)
				return;

			if (_reservedDataList.Count <= index)
				return;
			
			// Reports with zero or negative progress are dropped whole, including any completion
			// flag they carry.
			if (progress <= 0.0f)
				return;
			
			_reservedDataList[index].Progress = progress;
			_reservedDataList[index].LoadComplete = loadComplete;

			float totalProgress = 0.0f;
			
			for (int i = 0; i < _reservedDataList.Count; i++)
				totalProgress += _reservedDataList[i].Progress;

			// Averages over every entry: two entries at 1.0 and 0.5 give 0.75.
			this._progress = totalProgress / _reservedDataList.Count;
		}
		
		public override void NextCheckAndExecute()
		{
			if (this._canceled)
				return;
			
			if (_resourceAction != null)
			{
				// The action runs before the loop, while this item is current in its step, so
				// LoadingStep.ResourceLoad calls made inside it fill the list the loop then
				// requests.
				_resourceAction();
				_resourceAction = null;
				
				for (int i = 0; i < _reservedDataList.Count; i++)
					ResourceManager.Instance.LoadAsync(_reservedDataList[i].Path, _reservedDataList[i].Name, _reservedDataList[i].CompleteCallback, true, i);
			}
		}
		
		public override void Cancel()
		{
			this._canceled = true;
		}
	}
	
	/// <summary>
	/// Starts one asynchronous scene load by name and finishes when a progress report carries
	/// loadComplete.
	/// </summary>
	public class LoadingItem_Scene : LoadingItem
	{
		private string _sceneName = string.Empty;
		
		bool _started;
		bool _loadComplete;
		bool _canceled;

		public LoadingItem_Scene(int loadingPercentage, string sceneName) : base(Type.Scene, loadingPercentage)
		{
			_sceneName = sceneName;
		}
		
		public override bool IsFinished() 
		{
			if (!_started)
				return false;

			if (!_loadComplete) 
				return false;
			
			return true;
		}

		public override void UpdateProgress(int index, float progress, bool loadComplete) 
		{
			
			if (this._canceled)
				return;
				
			// Progress only ever rises; lower reports are ignored.
			if (_progress < progress)
				_progress = progress;
			
			if (loadComplete) {
				_loadComplete = true;
				_progress = 1.0f;
			}
		}
		
		public override void NextCheckAndExecute()
		{
			
			if (this._canceled)
				return;
			
			if (_started)
			{
				return;
			}
			
			_started = true;
				
			ResourceManager.Instance.LoadLevelAsync(_sceneName, 0, false);
		}

		public override void Cancel()
		{
			this._canceled = true;
		}
	}
	
	#endregion
	
	/// <summary>
	/// Ordered group of loading items that covers StartLimitPercent to FinishLimitPercent of the
	/// overall load; its own total progress comes from each item's progress placed within that
	/// item's slice.
	/// </summary>
	public class LoadingStep
	{
		public int StartLimitPercent;
		public int FinishLimitPercent;

		Queue<LoadingItem> _loadingItemList = new Queue<LoadingItem>();

		LoadingItem _currentLoadingItem;
		System.Action _completeCallback;

		bool _isFinished;
		bool _lastStep = false;		
		
		float _totalProgress;
		
		/// <summary>
		/// Start and end of the current item's slice of the step's progress.
		/// </summary>
		float _preItemPercentage;
		float _curItemPercentage;
		
		
		public void AddMethodItem(int percent, System.Action methodAction)
		{
			LoadingItem_Method methodItem = new LoadingItem_Method(percent, methodAction);
			
			_loadingItemList.Enqueue(methodItem);	
		}

		public void AddSceneItem(int percent, string sceneName)
		{
			LoadingItem_Scene sceneItem = new LoadingItem_Scene(percent, sceneName);
			
			_loadingItemList.Enqueue(sceneItem);
		}
		
		public void AddResourcesItem(int percent, System.Action resourceAction)
		{
			LoadingItem_Resources resouceItem = new LoadingItem_Resources(percent, resourceAction);
			
			_loadingItemList.Enqueue(resouceItem);
		}
		
		/// <summary>
		/// Call this after adding every item, because the rescaling covers only items already
		/// queued. Weights 1, 1 and 1 sum to 3, so each becomes floor(1 × 33.33) = 33, and the
		/// leftover 1 goes to the last item, giving 33, 33 and 34.
		/// </summary>
		public void SetStepPercent(int startPercent, int finishPercent, System.Action completeCallback)
		{
			this.StartLimitPercent = startPercent;
			this.FinishLimitPercent = finishPercent;

			this._completeCallback = completeCallback;

			// Only a finish value of exactly 100 marks the step as the last one.
			if (finishPercent == 100)
			{
				this._lastStep = true;
			}

			// 퍼센테이지 보정
			{
				int totalPercent = 0;
				foreach (LoadingItem item in _loadingItemList)
				{
					totalPercent += item.Percentage;
				}
				
				// 100%가 아니라면 나눠준다
				if (totalPercent != 100) 
				{
					float numerator = 100.0f / totalPercent;

					int normalized = 100;
					
					int i = 0;

					foreach (LoadingItem item in this._loadingItemList)
					{
						int temp = Mathf.FloorToInt(item.Percentage * numerator);
						
						normalized -= temp;

						// The final item absorbs what flooring lost, so the weights sum to exactly
						// 100.
						if (++i >= this._loadingItemList.Count)
						{
							if (normalized > 0)
								temp += normalized;
						}
						
						item.Normalize(temp);
					}
				}
			}
		}

		/// <summary>
		/// Has an effect only while a Mehtod item is current.
		/// </summary>
		public void SetMethodUpdateCount(int updateCount)
		{
			if (_currentLoadingItem == null)
				return;

			if (_currentLoadingItem.LoadingItemType != LoadingItem.Type.Mehtod)
				return;

			(_currentLoadingItem as LoadingItem_Method).SetUpdateCount(updateCount);
		}
		
		/// <summary>
		/// Sends the current item one report; a method item counts it as a tick, while a scene
		/// item, or the first entry of a resource item, would take it as complete.
		/// </summary>
		public void MethodUpdate()
		{
			this._progressUpdate(0, 1.0f, true);
		}
		
		public void MethodUpdateComplete()
		{
			  if (_currentLoadingItem == null)
				  	return;

			  LoadingItem_Method method = _currentLoadingItem as LoadingItem_Method;
			  
			  if (method == null)
				  return;
			  
			  method.MethodUpdateComplete();
		}
	
		/// <summary>
		/// Adds an entry to the current item only when it is a resource item; otherwise the call is
		/// ignored.
		/// </summary>
		public void ResourceLoad(string path, string name, Action<UnityEngine.Object> loadCompleteCallback)
		{
			if (_currentLoadingItem == null)
				return;

			LoadingItem_Resources resourceItem = _currentLoadingItem as LoadingItem_Resources;
			
			if (resourceItem == null)
				return;
			
			resourceItem.AddResources(path, name, loadCompleteCallback);
		}
		
		public void UpdateProgress(int index, float progress, bool loadComplete) 
		{
			if (_currentLoadingItem == null)
				return;

			this._progressUpdate(index, progress, loadComplete);
		}

		private void _progressUpdate(int index, float progress, bool loadComplete)
		{
			if (_currentLoadingItem == null)
				return;

			_currentLoadingItem.UpdateProgress(index, progress, loadComplete);
			this._calcLoadingProgress();
		}
		
		/// <summary>
		/// Each call does one thing: marks the step finished when nothing is current or queued,
		/// dequeues the next item, or starts the current item and drops it once it reports
		/// finished. Starting a dequeued item therefore takes a second call.
		/// </summary>
		public void nextItemCheckAndExecute()
		{
			if (this._currentLoadingItem == null)
			{
				if (_loadingItemList.Count <= 0)
				{
					_isFinished = true;
					return;
				}
				else
				{
					this._executeNextLoadingItem();
					return;
				}			
			}

			this._currentLoadingItem.NextCheckAndExecute();

			if (this._currentLoadingItem.IsFinished())
			{
				this._currentLoadingItem = null;
			}
		}
		
		void _executeNextLoadingItem()
		{
			_currentLoadingItem = _loadingItemList.Dequeue();

			_preItemPercentage = _curItemPercentage;
			_curItemPercentage = _preItemPercentage + ((float)_currentLoadingItem.Percentage * Constants.DIVIDE_VALUE_HUNDRED);
			
			// Total progress jumps to the start of the new slice before the item reports anything.
			_totalProgress = _preItemPercentage;
		}

		void _calcLoadingProgress()
		{
			// Linear interpolation inside the slice: with pre 0.3, cur 0.5 and item progress 0.5
			// the total is 0.4.
			_totalProgress = _preItemPercentage + (_curItemPercentage - _preItemPercentage) * _currentLoadingItem.GetProgress();
		}

		public bool IsFinished()
		{
			return _isFinished;
		}

		public bool IsLastStep()
		{
			return this._lastStep;
		}
	
		/// <summary>
		/// The step's callback runs at most once.
		/// </summary>
		public void StepComplete()
		{
			if (_completeCallback != null)
			{
				_completeCallback();
				_completeCallback = null;
			}
		}
		
		public float GetLoadingProgress()
		{
			return _totalProgress;
		}
	
		/// <summary>
		/// Cancels the current item and every queued item, then empties the queue.
		/// </summary>
		public void Cancel()
		{
			if (_currentLoadingItem != null)
				_currentLoadingItem.Cancel();
			
			foreach (LoadingItem loadingItem in this._loadingItemList)
			{
				loadingItem.Cancel();
			}
			
			_loadingItemList.Clear();
		}
	}

	#endregion
}
