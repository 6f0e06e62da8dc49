/*
 * Base component for a UI window that opens and closes itself, optionally with animation. Open
 * notifies the WindowManager and runs OnOpenWindow. That method either scales the window with a
 * TweenScale, plays the "WindowOpen" Animation clip and polls it, or finishes at once, and every
 * path ends in OnOpenWindowDone. Close mirrors this down to OnCloseWindowDone, which deactivates
 * the object and may reopen a reserved return window. While an animation runs, all buttons are
 * locked through SetClickLock, and the Done handlers release the lock and notify the registered
 * child widgets. Open adds an escape-key registration and Close releases it. Close reports to
 * m_wndManager, so Init must have run before a window is closed.
 */
using UnityEngine;
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using PO.UI;

namespace PO.UI
{
  public class WindowBase : MonoBehaviour, IUpdateListener, IEscapeKeyListener, IBackShieldHelper
  {
    /// <summary>
    /// Set by the constructor, returned by GetID and written into error logs.
    /// </summary>
    protected WinID eWindowID;
    public int UniqueID { get; set; }

    /// <summary>
    /// One-shot callbacks: they are combined with += and may stack, Open or Close invokes them
    /// once, and then they are cleared.
    /// </summary>
    protected Action<WindowBase> _callback_open;
    protected Action<WindowBase> _callback_close;

    /// <summary>
    /// Mirrors whether SetClickLock has currently locked all buttons, so repeated lock or unlock
    /// requests are ignored rather than calling ButtonHandler again.
    /// </summary>
    bool _bProcessed;
    /// <summary>
    /// Set by Close. OnCloseWindowDone reopens the reserved window only while this is true, then
    /// resets it.
    /// </summary>
    bool _backClose;
    protected bool IsBackClose { get { return _backClose; } set { _backClose = value; } }

    protected const bool _DestroyWhenClose = false;
    /// <summary>
    /// Window to reopen after a back close, set by Open through ReserverOpenWhenClose. NONE means
    /// there is nothing to return to.
    /// </summary>
    protected WinID _openReserveWhenClose;
    protected int _openReserveUniqueIdWhenClose;

    TweenScale _tweenScale;
    /// <summary>
    /// Scale captured in Awake before the transform is forced to one; the open tween grows to it
    /// and the close tween shrinks from it.
    /// </summary>
    Vector3 _originalScale;
    Animation _anim;

    EscapeListenerInfo _escapeInfo;

    #region IUpdateListener
    public UpdateType UpdateType { get; set; }
    #endregion


    protected WindowManager m_wndManager;
    protected List<Widget> _widgetListInChildren = new List<Widget>();

    protected WindowFrame _winFrame;



    /// <summary>
    /// UniqueID starts at 0. The update type decides which of update, lateUpdate or fixedUpdate the
    /// Updater calls; the base versions only log an error.
    /// </summary>
    public WindowBase(WinID winID, UpdateType type = UpdateType.None)
    {
      eWindowID = winID;
      this.UniqueID = 0;

      this.UpdateType = type;
    }

    protected virtual void Awake()
    {
      _originalScale = this.gameObject.transform.localScale;
      _tweenScale = this.gameObject.GetComponent<TweenScale>();
      if (null != _tweenScale)
      {
        // Disabled so the tween runs only when WindowAnimation re-enables it.
        _tweenScale.enabled = false;
      }

      // ngui의 anchor에 카메라 셋팅을 해줌
      UIAnchor[] anchors = this.gameObject.GetComponentsInChildren<UIAnchor>();
      foreach (UIAnchor anchor in anchors)
      {
        // Every NGUI anchor under the window, inactive ones excluded, is pointed at the shared UI
        // camera.
        anchor.uiCamera = Singleton<Manager>.Instance.GetUICamera();
      }

      Widget[] widgets = this.gameObject.GetComponentsInChildren<Widget>();
      for (int nCnt = 0; nCnt < widgets.Length; ++nCnt)
      {
        if (!_widgetListInChildren.Contains(widgets[nCnt]))
          _widgetListInChildren.Add(widgets[nCnt]);
      }

      {
        // Added only when absent. It is kinematic and ignores gravity, so physics never moves the
        // window.
        if (null == GetComponent<Rigidbody>())
        {
          Rigidbody rb = this.gameObject.AddComponent<Rigidbody>();
          rb.useGravity = false;
          rb.isKinematic = true;
        }
      }

      UIRoot root = GetComponent<UIRoot>();
      if (root)
      {
        // A UIRoot rescales its own transform, so it is destroyed and the scale is reset to one
        // just below.
        GameObject.Destroy(root);
      }

      this.transform.localScale = Vector3.one;


      _anim = GetComponent<Animation>();
      if (_anim != null)
      {
        // Clips then play only when WindowAnimation calls Play.
        _anim.playAutomatically = false;
      }

      _winFrame = GetComponentInChildren<WindowFrame>();
    }

    public void Init(WindowManager wndManager)
    {
      m_wndManager = wndManager;
    }

    /// <summary>
    /// Duplicates are ignored. Registered widgets receive the open/close Done notifications and are
    /// searched by FindWidgetInChildren.
    /// </summary>
    public void RegisterWidget(Widget widget)
    {
      if (_widgetListInChildren.Contains(widget))
        return;

      _widgetListInChildren.Add(widget);
    }

    public void UnRegisterWidget(Widget widget)
    {
      _widgetListInChildren.Remove(widget);
    }

    /// <summary>
    /// OnEnable, Start, OnDisable and OnDestroy pair the Updater's Add, Start, Stop and Remove with
    /// the object's lifecycle.
    /// </summary>
    protected virtual void OnEnable()
    {
      Singleton<Updater>.Instance.Add(this);
    }

    protected virtual void Start()
    {
      Singleton<Updater>.Instance.Start(this);
    }

    protected virtual void OnDisable()
    {
      Singleton<Updater>.Instance.Stop(this);
    }

    protected virtual void OnDestroy()
    {
      Singleton<Updater>.Instance.Remove(this);

      // The true argument includes inactive children, so their textures are unloaded too.
      TextureUnloader[] texs = GetComponentsInChildren<TextureUnloader>(true);
      foreach (TextureUnloader tex in texs)
      {
        tex.Unload();
      }
    }

    /// <summary>
    /// Calls Remove on every Widget below, inactive ones included; _widgetListInChildren is left
    /// unchanged.
    /// </summary>
    public void RefCut_Children_Widget()
    {
      Widget[] objs = GetComponentsInChildren<Widget>(true);
      foreach (Widget obj in objs)
      {
        obj.Remove();
      }
    }

    public virtual void update(float elapsed_time)
    {
      Logger.error("설정한 UpdateType으로 호출되지 않어야 하는 Update 가 호출되었다, override 해줘야 한다. {0}", this);
    }

    public virtual void lateUpdate(float elapsed_time)
    {
      Logger.error("설정한 UpdateType으로 호출되지 않어야 하는 Update 가 호출되었다, override 해줘야 한다. {0}", this);
    }

    public virtual void fixedUpdate(float elapsed_time)
    {
      Logger.error("설정한 UpdateType으로 호출되지 않어야 하는 Update 가 호출되었다, override 해줘야 한다. {0}", this);
    }

    /// <summary>
    /// 특정 Window로 바로 갈 때 이전 창을 Intit 해야 할 경우 사용 
    /// </summary>
    public virtual void InitGotoWidow(params object[] parms)
    {
    }

    /// <summary>
    /// Only toggles activity, with no manager notice, animation, escape registration or callbacks.
    /// </summary>
    public virtual void JustShow()
    {
      gameObject.SetActive(true);
    }

    public virtual void JustHide()
    {
      gameObject.SetActive(false);
    }

    public WinID GetID()
    {
      return eWindowID;
    }

    public virtual void ReOpen()
    {
    }

    public void Open(
    WinID returnWinID = WinID.NONE,
    bool recvEscape = true,
    int escapeGroupIndex = 0,
    bool useEmptyEscape = false)
    {
      // Stores returnWinID, paired with this window's UniqueID, as the window a later back close
      // reopens. WinID.NONE clears any earlier reservation.
      this.ReserverOpenWhenClose(returnWinID, UniqueID);

      string preWindowName = "";
      // The previous window's title is looked up only when a return target is given, and stays
      // empty if the manager has no such window.
      if (returnWinID != WinID.NONE)
      {
        WindowBase wndBase = m_wndManager.GetWindow(returnWinID);
        if (wndBase != null)
        {
          preWindowName = wndBase.GetWindowTitleName();
        }
      }


      // Only an inactive window runs the open sequence. Calling Open on an active window just
      // invokes WigMainMenu's callback and does not replay the animation.
      if (!this.gameObject.activeSelf)
      {
        if (m_wndManager != null)
        {
          m_wndManager.NotifyWindowOpen(this);
        }

        OnOpenWindow();
      }
      else
      {
        if (WigMainMenu.OnWindowOpenCallback != null)
          WigMainMenu.OnWindowOpenCallback(this);
      }




      switch (returnWinID)
      {
        // NONE and MAX both mean there is no return target, so the previous name is cleared and
        // the title back button is disabled.
        case WinID.NONE:
        case WinID.MAX:
          {
            if (_winFrame != null)
            {
              _winFrame.ActivePreWindowName = "";
              _winFrame.SetActiveTitleBackButton(false);
            }
            break;
          }
        default:
          {
            if (_winFrame != null)
            {
              _winFrame.ActivePreWindowName = preWindowName;
              _winFrame.SetActiveTitleBackButton(true);
            }
            else
            {
              Logger.error("WindowBase::Open, _winFrame == NULL, {0}", eWindowID);
            }
            break;
          }
      }

      // An earlier registration is released first, so reopening never leaves two escape listeners
      // for this window.
      if (_escapeInfo != null)
      {
        _escapeInfo.Release();
        _escapeInfo = null;
      }

      if (recvEscape)
      {
        // With useEmptyEscape, an EmptyEscapeListener is registered in that group instead of this
        // window, so escape presses there do not reach OnEscapeKeyByListner.
        if (useEmptyEscape)
        {
          if (SingletonMB<World>.Instance != null)
          {
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(new EmptyEscapeListener(), escapeGroupIndex);
          }
        }
        else if (SingletonMB<World>.Instance != null && SingletonMB<World>.Instance.EscapeManager != null)
        {
          _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, escapeGroupIndex);
        }
      }

      // Runs just after OnOpenWindow has started, which may be before an open animation finishes.
      if (_callback_open != null)
      {
        _callback_open(this);
        _callback_open = null;
      }

      // Invoked on every Open, whether or not the open sequence ran.
      if (null != QuickslotButton.Released)
        QuickslotButton.Released(QuickslotID._0);
    }

    public void Close(bool backClose = false)
    {
      if (!this.gameObject.activeSelf) return;

      // Stored before OnCloseWindow, because OnCloseWindowDone, which may run synchronously inside
      // it, reads the flag.
      _backClose = backClose;

      m_wndManager.NotifyWindowClose(this);
      OnCloseWindow();

      if (_escapeInfo != null)
      {
        _escapeInfo.Release();
        _escapeInfo = null;
      }

      if (_callback_close != null)
      {
        _callback_close(this);
        _callback_close = null;
      }
    }

    public string GetWindowTitleName()
    {
      if (_winFrame != null)
      {
        return _winFrame.WinName;
      }

      return "";
    }

    public void SetWindowTitleName(string name)
    {
      if (_winFrame != null)
      {
        _winFrame.WinName = name;
      }
    }

    public void SetPreWindowTitleName(string name)
    {
      if (_winFrame != null)
      {
        _winFrame.ActivePreWindowName = name;
      }
    }

    /// <summary>
    /// The flag keeps lock and unlock balanced: locking twice calls LockAll once, and one unlock
    /// releases it.
    /// </summary>
    protected void SetClickLock(bool bFlag)
    {
      if (_bProcessed == bFlag) return;

      _bProcessed = bFlag;

      if(bFlag)
        ButtonHandler.LockAll();
      else
        ButtonHandler.UnlockAll();
    }

    private IEnumerator WindowAnimation(bool isOpen)
    {
      // Open starts from a near-zero scale and close from one. The one-frame wait lets the new
      // scale apply before clicks are locked.
      this.transform.localScale = isOpen ? new Vector3(0.01f, 0.01f, 1f) : Vector3.one;
      yield return null;

      SetClickLock(true);

      if (this._tweenScale != null)
      {
        this._tweenScale.duration = 0.15f;
        // Clearing first stops the previous direction's Done handler from firing as well.
        this._tweenScale.onFinished.Clear();
        if (isOpen)
        {
          this._tweenScale.from = new Vector3(0.01f, 0.01f, this._originalScale.z);
          this._tweenScale.to = this._originalScale;
          this._tweenScale.method = UITweener.Method.EaseIn;
          this._tweenScale.onFinished.Add(new EventDelegate(this.OnOpenWindowDone));
        }
        else
        {
          this._tweenScale.from = this._originalScale;
          this._tweenScale.to = new Vector3(0.01f, 0.01f, this._originalScale.z);
          this._tweenScale.method = UITweener.Method.EaseOut;
          this._tweenScale.onFinished.Add(new EventDelegate(this.OnCloseWindowDone));
        }
        // The transform jumps to the start value before ResetToBeginning, so the first drawn frame
        // already matches the tween.
        transform.localScale = this._tweenScale.from;
        this._tweenScale.ResetToBeginning();
        this._tweenScale.enabled = true;
      }
      else if (this._anim != null)
      {
        // The Animation is used only when no TweenScale exists, and a clip plays only if the
        // component has it.
        this._anim.Rewind();
        if (isOpen)
        {
          if (this._anim.GetClip(ClipNameOpen) != null)
          {
            this._anim.Play(ClipNameOpen);
            this.StartCoroutine(CoUpdateWindowMotion(true));
          }
        }
        else
        {
          if (this._anim.GetClip(ClipNameClose) != null)
          {
            this._anim.Play(ClipNameClose);
            this.StartCoroutine(CoUpdateWindowMotion(false));
          }
        }
      }
    }

    /// <summary>
    /// Waits one frame so Play has taken effect, then checks each frame and calls the matching Done
    /// handler once playback stops.
    /// </summary>
    IEnumerator CoUpdateWindowMotion(bool isOpen)
    {
      yield return null;
      while (true)
      {
        if (_anim != null && !_anim.isPlaying)
        {
          if (isOpen)
            OnOpenWindowDone();
          else
            OnCloseWindowDone();

          break;
        }

        yield return null;
      }
    }

    private const string ClipNameOpen = "WindowOpen";
    private const string ClipNameClose = "WindowClose";

    /// <summary>
    /// 열리고 난후 최종 호출
    /// </summary>
    protected virtual void OnOpenWindowDone()
    {
      // Releases the lock taken by WindowAnimation or by the immediate path of OnOpenWindow.
      SetClickLock(false);

      for (int i = 0; i < _widgetListInChildren.Count; i++)
      {
        _widgetListInChildren[i].OnOpenWindowDone();
      }

      if (Singleton<Manager>.Instance != null)
      {
        Singleton<Manager>.Instance.OnShieldHelperAppear(this);
      }
    }

    /// <summary>
    /// 닫힌 후 최종 호출
    /// </summary>
    protected virtual void OnCloseWindowDone()
    {
      SetClickLock(false);

      gameObject.SetActive(false);

      for (int i = 0; i < _widgetListInChildren.Count; i++)
      {
        _widgetListInChildren[i].OnCloseWindowDone();
      }

      // Only a back close with a reservation reopens anything. WigMainMenu.TryOpenMainMenu gets
      // the first chance. Otherwise the reserved window opens with its own reservation as its
      // return target, or the manager's destroy reservation when one exists. Example: A opens B
      // with Open(A); a back close on B calls A.Open with A's own reservation, so repeated back
      // presses walk back the chain.
      if (WinID.NONE != _openReserveWhenClose && this._backClose)
      {
        WigMainMenu wigMainMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;

        if (wigMainMenu == null || !wigMainMenu.TryOpenMainMenu(_openReserveWhenClose, _openReserveUniqueIdWhenClose))
        {
          WindowBase wnd = m_wndManager.GetWindow(_openReserveWhenClose);
          if (wnd != null)
          {
            WinID reserveCommonWnd = wnd._openReserveWhenClose;
            if (m_wndManager.Exist_ReserveWindowID_ForDestroy(_openReserveWhenClose))
              reserveCommonWnd = m_wndManager.Get_ReserveWindowID_ForDestroy(_openReserveWhenClose);

            wnd.Open(reserveCommonWnd);
          }
        }
        this._backClose = false;
      }

      // Child panel depths are cut to one digit and this panel's depth goes to 0. This assumes a
      // UIPanel on the window itself.
      ResetDepthInChildrenPanel(false);
      GetComponent<UIPanel>().depth = 0;

      Singleton<Manager>.Instance.OnShieldHelperDisappear(this);
    }

    /// <summary>
    /// A null close callback leaves the existing delegate unchanged, because combining with null
    /// returns the original.
    /// </summary>
    public void addCallbacks(Action<WindowBase> callbackOpen, Action<WindowBase> callbackClose = null)
    {
      addOpenCallback(callbackOpen);
      addCloseCallback(callbackClose);
    }

    public void addOpenCallback(Action<WindowBase> callback)
    {
      _callback_open += callback;
    }
    public void addCloseCallback(Action<WindowBase> callback)
    {
      _callback_close += callback;
    }

    /// <summary>
    /// 열려질때 호출됨
    /// </summary>
    protected virtual void OnOpenWindow()
    {
      // A TweenScale takes priority over the clip. Without either, the window locks clicks and
      // OnOpenWindowDone unlocks them at once, so open completes synchronously inside Open.
      bool useToObject = _tweenScale != null;
      bool useAnimation = this._anim != null && this._anim.GetClip(ClipNameOpen) != null;
      if (useToObject || useAnimation)
      {
        gameObject.SetActive(true);
        StartCoroutine(WindowAnimation(true));
      }
      else
      {
        SetClickLock(true);

        gameObject.SetActive(true);
        OnOpenWindowDone();
      }

      // Runs after activation in both paths.
      Manager.RecalculatePanelDepth(gameObject);
    }

    /// <summary>
    /// 닫혀질때 호출됨
    /// </summary>
    protected virtual void OnCloseWindow()
    {
      // Without a tween or close clip, the close finishes, including deactivation and any reopen,
      // before Close returns.
      bool useToObject = _tweenScale != null;
      bool useAnimation = this._anim != null && this._anim.GetClip(ClipNameClose) != null;
      if (useToObject || useAnimation)
      {
        StartCoroutine(WindowAnimation(false));
      }
      else
      {
        SetClickLock(true);

        OnCloseWindowDone();
      }
    }

    public virtual void OnLoadedWindow(WindowBase wndBase)
    {
    }

    public virtual void OnOpenOtherWindow(WindowBase openOtherWnd)
    {
    }

    public virtual void OnCloseOtherWindow(WindowBase closeOtherWnd)
    {
    }

    public virtual bool OnTouchBackButton()
    {
      // Not a back close, so no reserved window reopens. It returns true.
      this.Close(false);
      return true;
    }

    public T FindWidgetInChildren<T>() where T : Widget
    {
      // Returns the first registered widget of type T in registration order, or null if none
      // matches.
      Widget widget = _widgetListInChildren.Find((Widget v) => v is T);
      if (widget != null)
      {
        return widget as T;
      }
      return default(T);
    }

    /// <summary>
    /// Overwrites any earlier reservation.
    /// </summary>
    public void ReserverOpenWhenClose(WinID reserveOpenWinID, int reserveOpenUniqueID = 0)
    {
      _openReserveWhenClose = reserveOpenWinID;
      _openReserveUniqueIdWhenClose = reserveOpenUniqueID;
    }

    public WinID GetReserveWhenClose()
    {
      return _openReserveWhenClose;
    }

    public int GetReserveUniqueWhenClose()
    {
      return _openReserveUniqueIdWhenClose;
    }

    public bool IsActive()
    {
      // Unity's overloaded equality makes this true for a destroyed component, so the method
      // returns false instead of reaching gameObject.
      if (this == null)
        return false;

      if (this.gameObject == null)
        return false;

      return this.gameObject.activeSelf;
    }


    #region IBackShieldHelper
    virtual public void OnEscapeKeyByListner()
    {
      // Escape counts as a back close only when a return window is reserved, so it then returns to
      // that window.
      Close(_openReserveWhenClose != WinID.NONE);
    }

    public void OnTouchEscapeKey()
    {
      OnEscapeKeyByListner();
    }

    public virtual void OnDisappear()
    {
      Singleton<Manager>.Instance.OnShieldHelperDisappear(this);
    }

    public UIBackShield.DisplayInfo GetDisplayInfo()
    {
      return _GetBackShieldDisplayInfo();
    }

    /// <summary>
    /// When the world's main UI exists, the manager reports at least one open window and a main
    /// menu exists, the shield takes the main menu panel's depth with zero alpha. Otherwise it
    /// takes this window's panel depth and stays visible. No touch callback is set in either case.
    /// </summary>
    protected virtual UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
    {
      UIBackShield.DisplayInfo info = new UIBackShield.DisplayInfo();

      if (SingletonMB<World>.Instance != null)
      {
        WorldMainUI worldMainUI = SingletonMB<World>.Instance.getMainUI();
        if (worldMainUI != null)
        {
          int openWindowCnt = m_wndManager.GetOpenWindowsCount();
          if (openWindowCnt >= 1)
          {
            WigMainMenu mainMenuWindowBase = worldMainUI.WigMainMenu;
            if (mainMenuWindowBase != null)
            {
              info.Depth = mainMenuWindowBase.GetComponent<UIPanel>().depth;
              info.AlphaZero = true;
              info.CallbackTouch = null;

              return info;
            }
          }
        }
      }

      info.Depth = GetComponent<UIPanel>().depth;
      info.AlphaZero = false;
      info.CallbackTouch = null;

      return info;
    }
    #endregion

    /// <summary>
    /// 윈도우 구조물에 어떠한 큰 panel이 붙어 있을 경우, 따로 depth 를 조절을 해주어야 깨지지 않은 윈도우를 만들 수 있다.
    /// </summary>
    protected void ResetDepthInChildrenPanel(bool depthCheck = true)
    {
      // The search includes this object. Its own panel gets its render queue restored, and every
      // child panel keeps only the last digit of its depth: 37 becomes 7, and -13 becomes -3 under
      // C# remainder.
      UIPanel[] panels = GetComponentsInChildren<UIPanel>(true);
      for (int i = 0; i < panels.Length; i++)
      {
        if (panels[i].gameObject.Equals(gameObject))
        {
          Singleton<Manager>.Instance.RestoreRenderQueue(panels[i].gameObject);
          continue;
        }

        panels[i].depth = panels[i].depth % 10;
      }
    }
  }
}
