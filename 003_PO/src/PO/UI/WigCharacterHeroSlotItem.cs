/*
 * Shows one hero slot in either a locked or an unlocked visual state, plus an independent selected
 * overlay, and supplies the widget that the selection effect should follow.
 */
using UnityEngine;

namespace PO.UI
{
  internal class WigCharacterHeroSlotItem : Widget
  {
    [SerializeField]
    private GameObject _lockState;

    [SerializeField]
    private GameObject _unlockState;

    [SerializeField]
    private GameObject _selectState;

    private readonly string PIVOT_TARGET_NAME = "imgBack";

    /// <summary>
    /// Starts as locked, so GetFxPivot searches the locked state object until SetLocked is first
    /// called.
    /// </summary>
    private bool _isLock = true;

    public WigCharacterHeroSlotItem()
      : base(UpdateType.None)
    {
    }

    public void SetSelected(bool isSelect)
    {
      this._selectState.SetActive(isSelect);
    }

    public void SetLocked(bool isLock)
    {
      this._isLock = isLock;
      this._lockState.SetActive(this._isLock);
      this._unlockState.SetActive(!this._isLock);
    }

    public UIWidget GetFxPivot()
    {
      UIWidget fxPivot = (UIWidget) null;
      if (this._isLock)
        fxPivot = this._FindTargetUIWidget(this._lockState);
      else
        fxPivot = this._FindTargetUIWidget(this._unlockState);
      return fxPivot;
    }

    private UIWidget _FindTargetUIWidget(GameObject target)
    {
      // Looks only among the direct children of the state object for the one named by
      // PIVOT_TARGET_NAME.
      return target.transform.Find(this.PIVOT_TARGET_NAME).GetComponent<UIWidget>();
    }
  }
}
