/*
 * Title bar for a window. In Awake it finds the nearest WindowBase above it and wires the close,
 * back and help buttons to it. WindowBase.Open sets ActivePreWindowName to lay out an optional
 * previous-window label and back arrow before the title, and toggles the back button. The close
 * and back buttons call Close or Close(true) on that window, then restore the title captured the
 * first time WinName was changed. The help button links to advice chosen by a setter delegate, or
 * else by its QuickLink.
 */
using UnityEngine;
using System;
using PO.UI;

namespace PO.UI
{
  public class WindowFrame : MonoBehaviour {

    [SerializeField]
    GameObject objCloseButton = null;

    [SerializeField]
    GameObject objBackButton = null;

    [SerializeField]
    UILabel _labelPreWindowName = null;
    [SerializeField]
    UILabel _labelWindowName = null;
    [SerializeField]
    UISprite _spriteBackArrow = null;

    [SerializeField]
    private GameObject _helpBtn = null;

    /// <summary>
    /// When set, this delegate overrides the QuickLink's AdviceID in HelpAdviceID.
    /// </summary>
    private Func<PParam3.PParamData_One._ID_Advice> _helpAdviceIDSetter = null;
    public PParam3.PParamData_One._ID_Advice HelpAdviceID
    {
      get 
      {
        if (null != _helpAdviceIDSetter)
          return _helpAdviceIDSetter();

        // Assumes the help button carries a QuickLink.
        return _helpBtn.GetComponent<QuickLink>().AdviceID;
      }
    }


    public string WinName
    {
      get
      {
        return _labelWindowName.text;
      }
      // The first assignment snapshots the current label text as the original name, which
      // _ResetName later restores. A missing label is logged and the assignment is ignored.
      set
      {
        if (_labelWindowName == null)
        {
          Logger.error("WindowFrame::_labelWindowName 가 셋팅되어 있지 않음");
          return;
        }

        if (string.IsNullOrEmpty(_originalName))
        {
          _originalName = _labelWindowName.text;
        }

        _labelWindowName.text = value;
      }
    }

    public string WinOriginalName
    {
      get
      {
        return _originalName;
      }
    }

    private string _originalName = string.Empty;

    public string ActivePreWindowName
    {
      // Write-only. An empty value hides the label and arrow and puts the title back at its
      // original position. Otherwise the label sits at the title's original spot, the arrow 20
      // units past the label's printed width, and the title right after the arrow. Example: title
      // at x=0, label 100 wide and arrow 30 wide give the arrow x=120 and the title x=150. The
      // title moves only when an arrow sprite exists.
      set
      {
        if (string.IsNullOrEmpty(value))
        {
          if (_labelPreWindowName != null)
          {
            _labelPreWindowName.enabled = false;
            _labelPreWindowName.text = "";
            if (_spriteBackArrow != null)
              _spriteBackArrow.enabled = false;
          }

          if (_labelWindowName != null)
          {
            _labelWindowName.transform.localPosition = _originalNamePos;
          }
        }
        else
        {
          if (_labelPreWindowName != null)
          {
            _labelPreWindowName.enabled = true;
            _labelPreWindowName.transform.localPosition = _originalNamePos;
            _labelPreWindowName.text = value;

            if (_spriteBackArrow != null)
            {
              float prewidth = _labelPreWindowName.printedSize.x;
              _spriteBackArrow.enabled = true;
              _spriteBackArrow.transform.SetLocalPositionX(_labelPreWindowName.transform.localPosition.x + prewidth + 20f);

              float backarrowwidth = _spriteBackArrow.width;
              _labelWindowName.transform.SetLocalPositionX(_spriteBackArrow.transform.localPosition.x + backarrowwidth);
            }
          }
        }
      }
    }

    private Vector3 _originalNamePos = Vector3.zero;

    protected void Awake()
    {
      if (null != objCloseButton)
      {
        ButtonHandler.Click(objCloseButton, OnTouchClose);
      }

      if (null != objBackButton)
      {
        ButtonHandler.Click(objBackButton, OnTouchBack).UseOffset = false;
      }

      SetParentWindowBase();

      if (_labelWindowName != null)
      {
        _originalNamePos = _labelWindowName.transform.localPosition;
        // ResizeFreely makes printedSize report the full text width that ActivePreWindowName needs
        // for layout.
        _labelWindowName.overflowMethod = UILabel.Overflow.ResizeFreely;
      }

      if (_labelPreWindowName != null)
      {
        _labelPreWindowName.enabled = false;
        _labelPreWindowName.overflowMethod = UILabel.Overflow.ResizeFreely;
      }

      if (_spriteBackArrow != null)
      {
        _spriteBackArrow.enabled = false;
      }

      if (_helpBtn != null)
      {
        // Each click copies the current HelpAdviceID into the QuickLink before linking from this
        // window's ID.
        ButtonHandler.Click(_helpBtn, (ButtonHandler e) =>
        {
          WindowManager windowManager = SingletonMB<World>.Instance.getMainUI().GetWindowManager();
          if (windowManager != null)
          {
            QuickLink link = e.GetComponent<QuickLink>();
            if (link != null)
            {
              link.AdviceID = HelpAdviceID;
              link.Link(windowManager, _windowBase.GetID());
            }
          }
        });
      }
    }

    private PO.UI.WindowBase _windowBase = null;

    /// <summary>
    /// Only enables or disables the handler; the button stays visible.
    /// </summary>
    public void SetActiveTitleBackButton(bool active)
    {
      if (objBackButton != null)
      {
        ButtonHandler handler = objBackButton.GetComponent<ButtonHandler>();
        if (handler != null)
        {
          handler.IsEnabled = active;
        }
      }
    }

    private void OnTouchClose(ButtonHandler touchButton)
    {
      if (_windowBase != null)
      {
        _windowBase.Close();
      }

      _ResetName();
    }

    /// <summary>
    /// Passes true so the reserved window reopens once the close finishes.
    /// </summary>
    private void OnTouchBack(ButtonHandler touchButton)
    {
      if (_windowBase != null)
      {
        _windowBase.Close(true);
      }

      _ResetName();
    }

    /// <summary>
    /// Starts at the parent, not this object, and takes the nearest WindowBase. If none is found,
    /// the close and back buttons do nothing to a window.
    /// </summary>
    private void SetParentWindowBase()
    {
      Transform parent = this.transform.parent;

      while (parent != null)
      {
        WindowBase wndBase = parent.GetComponent<WindowBase>();
        if (wndBase == null)
        {
          parent = parent.parent;
          continue;
        }

        _windowBase = wndBase;

        break;
      }
    }

    public void SetActiveHelperIcon(bool active)
    {
      if (null != _helpBtn)
        _helpBtn.gameObject.SetActive(active);
    }

    public void SetHelpAdviceIDSetter(Func<PParam3.PParamData_One._ID_Advice> setter)
    {
      _helpAdviceIDSetter = setter;
    }

    private void _ResetName()
    {
      // Restores only when a name was captured by an earlier WinName assignment.
      if (!string.IsNullOrEmpty(_originalName))
      {
        _labelWindowName.text = _originalName;
      }
    }

    public void EnableCloseButton(bool is_enable)
    {
      objCloseButton.SetActive(is_enable);
    }
  }
}
