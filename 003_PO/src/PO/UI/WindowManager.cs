using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static PO.Comparer;


/// <summary>
/// 플레이중인 게임에서 쓰이게 될 대부분의 윈도우 클래스를 갖는다.
/// 월드상에서 윈도우가 확실히 <b>열리고(Open), 닫히는(Close) 부분 관리</b>를 담당한다.
/// </summary>
namespace PO.UI
{
	/// <summary>
	/// Keeps four lists of window ids: registered (loaded and initialised), opened (drawing order,
	/// last is top), force-hidden, and still loading. An id can be registered without being open.
	/// </summary>
	public class WindowManager : MonoBehaviour
	{
		#region Member Variable//

		/// <summary> 윈도우 정보 (키:아이디, 값:윈도우) </summary>
		Dictionary<WinID, WindowBase> _registeredWindows = new Dictionary<WinID, WindowBase>(WinIDComparer.Instance);


		/// <summary> 윈도우 프리팹 이름을 보관 하는 딕셔너리 </summary>
		Dictionary<WinID, string> _prefabWinNameDict = new Dictionary<WinID, string>(WinIDComparer.Instance);

		/// <summary> 윈도우 스택 (맨 뒤부터 탐색). 열린 순서대로 여기에 쌓인다 </summary>
		List<WinID> _openedWindowList = new List<WinID>();

		/// <summary> 뎁스를 강제로 숨기기 한 윈도우 목록 </summary>
		List<WinID> _justHidingWinList = new List<WinID>();

		/// <summary> 준비중인 윈도우 목록 </summary>
		List<WinID> _preparing_windows = new List<WinID>();

		/// <summary> 같이 오픈 버튼을 눌렀지만, 다른 윈도우가 오픈 중이라며 못연 경우 저장해 뒀따가 바로 열어주기 위한 딕셔너리</summary>
		Dictionary<WinID, WinID> _openReserve_WinID_Dict_ForDestroyed = new Dictionary<WinID, WinID>(WinIDComparer.Instance);
        #endregion




		/// <summary>
		/// 윈도우 전부 제거 ( 진짜로 delete 함 )
		/// </summary>
		public void Clear()
		{
            IEnumerator windowsEnumerator = _registeredWindows.GetEnumerator();
			
			while(windowsEnumerator.MoveNext())
			{
                
                // The non-generic enumerator boxes each pair, so the cast back to KeyValuePair is
                // required.
                KeyValuePair<WinID, WindowBase> window = (KeyValuePair<WinID, WindowBase>)windowsEnumerator.Current;
				if (window.Value != null)
				{
					// OnDisappear runs before Destroy so each window can release what it holds
					// while its object still exists.
					window.Value.OnDisappear();
					Destroy(window.Value.gameObject);
				}
			}
			// The preparing list and the reserve dictionary are not cleared here, so a load still
			// in flight can register a window after Clear.
			_registeredWindows.Clear();
			_prefabWinNameDict.Clear();
			_openedWindowList.Clear();
			_justHidingWinList.Clear();
		}



		/// <summary>
		  /// 윈도우 관리자 객체가 특정 윈도우 프리팹의 이름을 기억 해 둘 수 있도록 등록한다.
		  /// </summary>
		  /// <param name="id">윈도우 아이디</param>
		  /// <param name="prefabName">윈도우 게임 오브젝트로 쓰일 프리팹 이름</param>
		public void RegisterWindowPrefab(WinID id, string prefabName)
		{
			// The first name registered for an id wins; later calls for the same id are ignored.
			if ( _prefabWinNameDict.ContainsKey(id))
				return;

			_prefabWinNameDict.Add(id, prefabName);
		}


		private void OnLoadedWindow( WindowBase wndBase )
		{
            IEnumerator windowsEnumerator = _registeredWindows.GetEnumerator();
            while (windowsEnumerator.MoveNext())
			{
                KeyValuePair<WinID, WindowBase> window = (KeyValuePair<WinID, WindowBase>)windowsEnumerator.Current;
                if (window.Value != null)
				{
					// Every registered window is told, including the new one itself, since it was
					// added before this loop runs.
					window.Value.OnLoadedWindow(wndBase);
				}
			}
		}

		/// <summary>
		/// 게임 윈도우 객체를 초기화 한다.
		/// Res_Windows_Load 에서 로딩한 윈도우 GO를 Window manager 의 자식으로 만들때, 
		/// 모든 GO의 OnEnable이후 Init을 호출 하기때문에, 
		/// 윈도우의 자식 윈도우의 경우 모든 Width의 Init 함수 호출전에 LateStart 함수를 호출한다.
		/// Init때 셋팅하는것을 바꾸고 이곳은 사용하지 않게 바꾼다.
		///  ( OnEnable 에서 초기화 시킨다.)
		/// </summary>
		/// <param name="wndBase"></param>
		public bool RegisterWindow(WindowBase wndBase)
		{
			// Dictionary.Add throws if the id is already registered, for example when the async
			// load in prepareWindow has already added it.
			_registeredWindows.Add(wndBase.GetID(), wndBase);
			
			// 윈도우가 준비가 되었다고 알려 주자.
			OnLoadedWindow( wndBase );
			
			return true;
		}

		public bool IsRegisterWindow(WinID eID)
		{
			if (_registeredWindows.ContainsKey(eID))
			{
				return true;
			}
			return false;
		}


		public int GetOpenWindowsCount()
		{
            return _openedWindowList.Count;
        }

		//! 윈도우를 준비 시킨다.
		//! @brief ui_button_user_alert_notify 와 pp_window_preparing 을 처리하기 위해 추가
		public void prepareWindow(WinID wnd_id)
		{
			// A second call for an id that is still loading returns at once, so one prefab is
			// never requested twice.
			if(_preparing_windows.Exists(( x) => {
				return x == wnd_id;
			}))
			{
				//! 이미 로딩 중.
				return;
			}

			if ( IsRegisterWindow( wnd_id ) )
			{
				//! 이미 윈도우 준비됨
				return;
			}

			if( !_prefabWinNameDict.ContainsKey(wnd_id) )
			{
				//! 프리팹 이름 없음. 유저 보고 고치라고 해야함.
				return;
			}

			// The id is marked as loading before the async request, so isDonePrepareWindows stays
			// false until the callback finishes.
			_preparing_windows.Add( wnd_id);
			string prefabPath = string.Format("UI/Prefabs/{0}", _prefabWinNameDict[wnd_id]);
			SingletonMB<ResourceManager>.Instance.LoadAsync(prefabPath, (UnityEngine.Object obj) => 
			{
				// On a failed load the id is never taken off _preparing_windows, so
				// isDonePrepareWindows stays false and later prepare calls for it return early.
				if( obj == null || !(obj is GameObject) )
				{
					Logger.error("WindowPrefab Load Error - PrefabPath : {0}", prefabPath);
					return;
				}
				
				GameObject new_born_obj = obj as GameObject;

				// The parent is set before Init because Init activates the object and may rely on
				// the hierarchy.
				new_born_obj.transform.parent = gameObject.transform;	//! 상권과 연동되는 웹윈도우 기능 떄문에 pparam init 에서 active false 보다 parent 셋팅 앞쪽으로 벼경
				new_born_obj.transform.localPosition = UnityEngine.Vector3.zero;
				new_born_obj.transform.localScale =  UnityEngine.Vector3.one; // 피벗 조절 없는 LB window대응
				
				UIResolutionSupport.SetResolutionModify( new_born_obj );

				//! Init 에서 active on 시키기 때문에.. 
				new_born_obj.SetActive( false ); 

				WindowBase new_born_wnd_base = new_born_obj.GetComponent<WindowBase>();
				if(new_born_wnd_base == null)
				{
					// This path also leaves the id in _preparing_windows.
					Logger.error("윈도우 오브젝트에 WindowBase 스크립트가 없다고??? {0} {1}", wnd_id.ToString(), new_born_obj.name);
					return;
				}
				
				// AddChild 문제의 해결을 위해  윈도우베이스가 부모에게 껴달라고 하는식으로 바꾼다.
				if ( _registeredWindows.ContainsKey( wnd_id ) )
				{
					Destroy( new_born_obj );
					_preparing_windows.Remove( wnd_id );
					return;
				}
				_registeredWindows.Add(wnd_id, new_born_wnd_base);
				
				
				// OnInit의 수정으로 manager 를 받기 위해 넘겨준다.
				new_born_wnd_base.Init(this);
				
				
				_preparing_windows.Remove( wnd_id );
			}
			);
		}

		
		public int preparingWindowCount()
		{
			return _preparing_windows.Count;
		}
		
		//! 로딩중인 윈도우가 없으면 true.
		public bool isDonePrepareWindows()
		{
			if( _preparing_windows.Count == 0)
				return true;
			
			return false;
		}

		/// <summary>
		/// 인자로 받은 정보의 윈도우를 갖는다.
		/// (미등록 윈도우의 경우 윈도우 리소스를 로드하는 선에서 실패한다. )
		/// (보통 윈도우의 로드/삭제 처리는 메인 메뉴에서 관리하기 때문.)
		/// </summary>
		/// <param name="wnd_id">윈도우 아이디</param>
		/// <returns>해당 아이디의 윈도우 객체</returns>
		public WindowBase GetWindow(WinID wnd_id)
		{
			
			// An unregistered window is loaded synchronously and initialised here, so callers get
			// a ready window or null.
			if( !IsRegisterWindow( wnd_id ) )
			{
				string prefabName;
				if( !_prefabWinNameDict.TryGetValue(wnd_id, out prefabName) )
				{
					return null;
				}

				string prefabPath = string.Format("UI/Prefabs/{0}", prefabName);
				GameObject resourceObj = SingletonMB<ResourceManager>.Instance.Load(prefabPath, false) as GameObject;
                
				if(resourceObj == null)
				{
					Logger.error("WindowPrefab Load Error - PrefabPath : {0}", prefabPath);
					return null;
				}

				GameObject new_born_obj = resourceObj;
				new_born_obj.transform.parent = gameObject.transform;
				new_born_obj.transform.localPosition = UnityEngine.Vector3.zero;
				new_born_obj.transform.localScale = UnityEngine.Vector3.one;
				
				UIResolutionSupport.SetResolutionModify( new_born_obj );

				//! Init 에서 active on 시키기 때문에.. 
				new_born_obj.SetActive( false ); 
				
				WindowBase new_born_wnd_base = new_born_obj.GetComponent<WindowBase>();
				if(new_born_wnd_base  == null)
				{
					Logger.error("윈도우 오브젝트에 WindowBase 스크립트가 없다고??? {0} {1}", wnd_id.ToString(), new_born_obj.name);
					return null;
				}
				
				_registeredWindows.Add(wnd_id, new_born_wnd_base);
				
				
				// OnInit의 수정으로 manager 를 받기 위해 넘겨준다.
				new_born_wnd_base.Init(this);
				
				return new_born_wnd_base;
			}
            
			return _registeredWindows[wnd_id];
		}

		/// <summary>
		/// <see cref="NotifyWindowClose"/>
		/// </summary>
		/// <param name="openWindow"></param>
        public void NotifyWindowOpen(WindowBase openWindow)
		{
            IEnumerator windowsEnumerator = _registeredWindows.GetEnumerator();
            while(windowsEnumerator.MoveNext())
			{
                KeyValuePair<WinID, WindowBase> wndKeyPair = (KeyValuePair<WinID, WindowBase>)windowsEnumerator.Current;
                WindowBase wnd = wndKeyPair.Value;
				if (wnd.GetID() != openWindow.GetID())
				{
					wnd.OnOpenOtherWindow(openWindow);
				}
			}

            // QuestInfo goes to the bottom of the stack so it never becomes the top window and is
            // the last one CloseWindowAll closes.
            if (openWindow.GetID() == WinID.QuestInfo)
            {
                _openedWindowList.Insert(0, openWindow.GetID());
            }
            else
            {
                _openedWindowList.Add(openWindow.GetID());
            }

			if (WigMainMenu.OnWindowOpenCallback != null)
			{
				WigMainMenu.OnWindowOpenCallback(openWindow);
			}

			int maxDepth = 0;
			// The scan stops at the first id that is not registered, so windows after it do not
			// count toward the maximum depth.
			for (int i = 0; i < _openedWindowList.Count; i++)
			{
				WinID id = _openedWindowList[i];
				if (_registeredWindows.Count == 0 || _registeredWindows.ContainsKey(id) == false)
				{
					break;
				}

				int depth = _registeredWindows[id].GetComponent<UIPanel>().depth;
				if (maxDepth < depth)
				{
					maxDepth = depth;
				}
			}

			// New windows always draw at depth 660 or above, 10 over the highest open panel.
			// Example: open panels at 650 and 700 put the new one at 710.
			int windowDepthStart = 650;
			if (maxDepth < windowDepthStart)
			{
				maxDepth = windowDepthStart;
			}

			int targetDepth = maxDepth + 10;
			if (Singleton<Manager>.Instance != null)
			{
				Singleton<Manager>.Instance.SetDepth(openWindow.gameObject, targetDepth);
				Singleton<Manager>.Instance.SetStartingRenderQueue(openWindow.gameObject, targetDepth);
			}
		}

		/// <summary>
		/// 인자로 받은 윈도우에서 애니메이션 등이 끝나고 윈도우가 닫혔음을 공지한다.
		/// </summary>
		/// <param name="closeWindow">닫은 윈도우</param>
		public void NotifyWindowClose(WindowBase closeWindow)
		{
			// The id is removed before others are notified, so GetTopWindowID already reports the
			// window below during OnCloseOtherWindow.
			_openedWindowList.Remove(closeWindow.GetID());
			
            IEnumerator windowsEnumerator = _registeredWindows.GetEnumerator();
            while(windowsEnumerator.MoveNext())
			{
                KeyValuePair<WinID, WindowBase> wndKeyPair = (KeyValuePair<WinID, WindowBase>)windowsEnumerator.Current;
                WindowBase window = wndKeyPair.Value;
				if (window.GetID() != closeWindow.GetID())
				{
					window.OnCloseOtherWindow(closeWindow);
				}
			}

			if (WigMainMenu.OnWindowCloseCallback != null)
			{
				WigMainMenu.OnWindowCloseCallback(closeWindow);
			}
		}

		/// <summary>
		/// 인자 윈도우가 현재 사용중인 윈도우인지 확인한다.
		/// 배틀메뉴 UI 처리시 바탕화면이 중첩되는 부분이 있어 추가
		/// </summary>
		/// <param name="eID"></param>
		/// <returns></returns>
		public bool IsActiveWindow(WinID eID)
		{
			if (IsRegisterWindow(eID) == false)
			{
				return false;
			}

			// Uses activeSelf, so a window whose parent is inactive can still count as active.
			return _registeredWindows[eID].gameObject.activeSelf;
		}




		// 윈도우를 전환한다.
		// 한번에 하나의 윈도우를 보여줄 수 있는 상황에서만 사용가능.
		// _openedWindowList 를 체크 할 필요가 없이 윈도우를 전환한다.
		//!@arg immediately : 이전창 종료후, 이 시점에서 즉시 새창을 열면서 깜빡임 발생 가능성이 있을시 전달. 모든 프레임이 지난 후 생성을 한다. 
		public void SwitchWindow(WinID from, WinID to)
		{
			WindowBase window_from		= GetWindow(from);
			WindowBase window_to		= GetWindow(to);
			if(window_from != null && window_to != null)
				SwitchWindow( window_from, window_to );
			return;
		}
		public void SwitchWindow(WindowBase from, WindowBase to, bool immediately = true)
		{
			StartCoroutine( _ISwitchWindow( from, to, immediately ) );
		}

		/// <summary>
		/// With immediately false, the new window opens only after the current frame ends.
		/// </summary>
		private IEnumerator _ISwitchWindow(WindowBase from, WindowBase to, bool immediately = true)
		{
			if ( null != from )
			{
				from.Close(false); 
			}
			if ( !immediately)
				yield return YieldHelper.WaitForEndOfFrame;
			
			if ( null != to )
				to.Open(WinID.NONE, true, 0, false);
		}


		/// <summary>
		/// 가장 마지막에 열린 윈도우를 반환한다.
		/// </summary>
		/// <returns>_registeredWindows 에 존재하지 않을 경우 null 을 반환한다.</returns>
		public WindowBase GetTopWindow()
		{
			WinID topWindowID = GetTopWindowID();
			
			WindowBase retVal;
			if (_registeredWindows.TryGetValue(topWindowID, out retVal))
			{
				return retVal;
			}
			return null;
		}

		/// <summary>
		/// 가장 마지막에 열린 윈도우의 아이디를 반환한다.
		/// </summary>
		/// <returns>없을 경우 <see cref="WinID.NONE"/> 을 반환한다.</returns>
		public WinID GetTopWindowID()
		{
			if (_openedWindowList.Count < 1)
			{
				return WinID.NONE;
			}
			return _openedWindowList[_openedWindowList.Count - 1];
		}


		/// <summary>
		/// 윈도우 전부 닫기( gameObject 지우지는 않음 )
		/// </summary>
		public void CloseWindowAll()
		{ 
			// Walks backwards because CloseWindow removes entries from the same list.
			for ( int i = _openedWindowList.Count - 1; i >= 0; i-- )
			{
				WinID wnd_id = _openedWindowList[ i ];
				CloseWindow( wnd_id );
			}
		}


		/// <summary>
		/// 열려있는 윈도우 목록을 반환한다.
		/// </summary>
		public List<WinID> GetOpenWindowList()
		{
			// Returns the live list, not a copy; callers that change it change the stack.
			return _openedWindowList;
		}

		// 대부분의 예외 윈도우는 최상단으로 
		// (원래는 최상단 예외윈도우가 다른 오픈창보다 위에있으면 무시)
		// (그리고 최상단 윈도우가 열리면 뒤에 닫을 수 있는 윈도우를 전부 닫음.)
		public void CloseWindowAll(WinID exceptionWindowId)
		{ 
			// Backwards for the same reason; the excepted window stays open at whatever position
			// it had.
			for ( int i = _openedWindowList.Count - 1; i >= 0; i-- )
			{
				WinID wnd_id = _openedWindowList[ i ];
				
				if ( wnd_id == exceptionWindowId )
					continue;
				
				
				CloseWindow( wnd_id );
			}
		}

		public bool CloseWindow( WindowBase wndBase )
		{	
			return true;
		}


		/// <summary>
		/// 인자로 받은 윈도우를 제거한다.(ID로)
		/// </summary>
		/// <param name="wndID">제거할 윈도우ID</param>
		public bool CloseWindow(WinID wndID)
		{				
			// Only windows on the open stack are closed; anything else returns false without
			// touching the window.
			if (FindHistoryWindow(wndID) < 0)
			{
				return false; // 닫힌 창 네요...
			}

			_openedWindowList.Remove(wndID);
			_registeredWindows[wndID].Close(false);
			
			return true;
		}




		/// <summary>
		/// 스택에 windowId가 있는지 찾는다.
		/// </summary>
		/// <param name="windowId"></param>
		/// <returns></returns>
		public int FindHistoryWindow(WinID windowId)
		{
			return _openedWindowList.FindIndex((p) => { return p == windowId; });
		}


		/// <summary>
		/// 윈도우 게임오브젝트를 삭제한다.
		/// </summary>
		/// <param name="destroyWndID"></param>
		public void DestroyWindowObj(WinID destroyWndID)
		{

			if (IsRegisterWindow(destroyWndID) == true)
			{
				// Closed first so the id leaves the open stack before the object is destroyed.
				CloseWindow(destroyWndID);
				
				_registeredWindows[destroyWndID].RefCut_Children_Widget();

				_registeredWindows[destroyWndID].OnDisappear();

				Destroy(_registeredWindows[destroyWndID].gameObject);

				_registeredWindows.Remove(destroyWndID);
			}
		}
		
		
		/// <summary>
		/// 강제로 감춰두었던 윈도우들을 다시 보여준다.
		/// </summary>
		public void JustShowAllWindow()
		{
			for (int i = 0; i < _justHidingWinList.Count; i++ )
			{
				// GetWindow may reload a window that was destroyed while hidden, and returns null
				// if no prefab name is registered.
				GetWindow(_justHidingWinList[ i ]).JustShow();
			}
			_justHidingWinList.Clear();
		}
		

		/// <summary>
		/// 현재 가장 위에 있는 윈도우들을 포함해서, 열려있는 모든 윈도우들을 강제로 감춘다.
		/// </summary>
		public void JustHideAllWindow()
		{
			for (int i = 0; i < _openedWindowList.Count; i++)
			{
				WindowBase wndBase = GetWindow(_openedWindowList[ i ]);
				// Ids are appended without checking, so calling this twice before
				// JustShowAllWindow lists a window twice.
				_justHidingWinList.Add(_openedWindowList[ i ]);
				wndBase.JustHide();
			}
		}
		
		

		
		/// <summary>
		/// 인자로 받은, 파괴된 윈도우를 오픈할 때, ( 즉시 사용하고 파괴하기로 되어 잇으므로.)
		/// 다시 열으려고 시도 한 창이 스택드로 닫히는 과정이 덜 끝나기 전이어서, 
		/// 윈도우가 열리지 않을 때는, 다시 열기를 reserve 해 놓았다가, 
		/// 스택상 닫기가 완료 된 후 다시 여는 방식으로 처리한다.
		/// </summary>
		/// <param name="destroyWinId"></param>
		/// <param name="reserveWinId"></param>
		public void Set_ReserveWindowID_ForDestroy(WinID destroyWinId, WinID reserveWinId)
		{
			// Passing NONE for an id that already has a reservation removes it; for a new id NONE
			// is stored as a value.
			if(_openReserve_WinID_Dict_ForDestroyed.ContainsKey(destroyWinId))
			{
				if(reserveWinId == WinID.NONE)
				{
					_openReserve_WinID_Dict_ForDestroyed.Remove(destroyWinId);	
				}
				else
				{
					_openReserve_WinID_Dict_ForDestroyed[destroyWinId] = reserveWinId;
				}
			}
			else
			{
				_openReserve_WinID_Dict_ForDestroyed.Add(destroyWinId, reserveWinId);
			}
		}
		
		
		public WinID Get_ReserveWindowID_ForDestroy(WinID openWinId)
		{
			if(Exist_ReserveWindowID_ForDestroy(openWinId))
			{
				return _openReserve_WinID_Dict_ForDestroyed[openWinId];
			}
			return WinID.NONE;
		}
		
		
		public bool Exist_ReserveWindowID_ForDestroy(WinID destWinId)
		{
			return _openReserve_WinID_Dict_ForDestroyed.ContainsKey(destWinId);
		}
		
		
		public static string CombineWindowName(WindowBase preWindow, WindowBase currWindow)
		{
			return string.Format("{0} < {1}", preWindow.GetWindowTitleName(), currWindow.GetWindowTitleName());
		}

	}
}
