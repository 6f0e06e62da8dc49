/*
 * Manages a row of hero slot items. Each item is locked or unlocked by whether the account owns
 * that hero, and one item at a time is highlighted by a single shared selection effect. Awake
 * creates the effect once and attaches a click handler to each item. A click goes through
 * SelectSlot and then through the static OnClickHeroSlotCallback, carrying that slot's hero ID.
 * Hero IDs and slot indices convert through a fixed four-entry mapping, and _currSelectIdx records
 * the highlighted slot so that repeat clicks on it are ignored.
 */
using System;
using System.Collections.Generic;
using static PParam3.PParamData_One;
using UnityEngine;

namespace PO.UI
{
  internal class WigCharacterHeroSlot : Widget
  {
    /// <summary>
    /// Static, so one handler serves every instance. It is invoked only after the slot has already
    /// been selected locally, and a null value simply skips the notification.
    /// </summary>
    public static Action<_ID_Hero> OnClickHeroSlotCallback { get; set; }

    [SerializeField]
    private List<WigCharacterHeroSlotItem> _listSlotItem;

    private GameObject _fxSelectItem;

    private RenderQueueModifier _fxRenderQueueModifier;

    /// <summary>
    /// -1 means nothing is selected yet, so the first click on any slot, including slot 0, passes
    /// the repeat-click check.
    /// </summary>
    private int _currSelectIdx = -1;

    public WigCharacterHeroSlot()
      : base(UpdateType.None)
    {
    }

    protected override void Awake()
    {
      base.Awake();
      // One effect instance is shared by all slots and moved to whichever slot is selected. It
      // stays hidden until _SetSelectFX first runs.
      this._fxSelectItem = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Select_box_01",
        this.transform, (UIWidget) null, 0, 0);
      this._fxSelectItem.transform.localPosition = Vector3.zero;
      this._fxSelectItem.SetActive(false);
      this._fxRenderQueueModifier = this._fxSelectItem.GetComponent<RenderQueueModifier>();
      for (int i = 0; i < this._listSlotItem.Count; ++i)
      {
        // Copies the loop variable so each closure captures its own slot index rather than the
        // final loop value.
        int idx = i;
        ButtonHandler.Click(
          this._listSlotItem[i].gameObject,
          (ButtonHandler.listener) (x =>
          {
            // While the named click lock is held, clicks on slots do nothing, so the selection
            // cannot change.
            if (ClickLock.IsLock("character_hero_clicked"))
              return;
            if (this._currSelectIdx == idx)
              return;
            // Converting the index to a hero ID and back in SelectSlot returns the same index for
            // slots 0 to 3. A slot beyond 3 becomes H_Empty, which is not among the mapped cases
            // and so selects slot 0.
            this.SelectSlot(this._GetSlotIdxToHeroID(idx));
            if (WigCharacterHeroSlot.OnClickHeroSlotCallback == null)
              return;
            WigCharacterHeroSlot.OnClickHeroSlotCallback(this._GetSlotIdxToHeroID(idx));
          }))
        .UseOffset = false;
      }
    }

    public void Init(List<Shared.HeroSimpleData2> hero_list)
    {
      // Every slot is first reset to unselected and locked, so only heroes present in hero_list
      // end up unlocked. The shared selection effect is not hidden here.
      for (int index = 0; index < this._listSlotItem.Count; ++index)
      {
        this._listSlotItem[index].SetSelected(false);
        this._listSlotItem[index].SetLocked(true);
      }
      for (int index = 0; index < hero_list.Count; ++index)
      {
        // Hero IDs outside the four mapped ones convert to 0 and so unlock slot 0. The count check
        // skips indices past the end of the list; for example, a mage maps to index 2 and is
        // skipped when only two items exist.
        int slotIdx = this._GetHeroIDToSlotIdx((_ID_Hero) hero_list[index].PParamID);
        if (this._listSlotItem.Count > slotIdx)
          this._listSlotItem[slotIdx].SetLocked(false);
      }
    }

    public void InitHeroSlot()
    {
    }

    /// <summary>
    /// Called both by the click handler and by WigCharacterSelectHero. It updates _currSelectIdx,
    /// so later clicks on the same slot are ignored.
    /// </summary>
    public void SelectSlot(_ID_Hero heroID)
    {
      this._currSelectIdx = this._GetHeroIDToSlotIdx(heroID);
      for (int index = 0; index < this._listSlotItem.Count; ++index)
        this._listSlotItem[index].SetSelected(index == this._currSelectIdx);
      this._SetSelectFX(this._currSelectIdx);
    }

    private void _SetSelectFX(int idx)
    {
      // Leaves the effect as it is if either the effect or the target item is missing or
      // destroyed.
      if (!((UnityEngine.Object) this._fxSelectItem != (UnityEngine.Object) null) ||
          !((UnityEngine.Object) this._listSlotItem[idx] != (UnityEngine.Object) null))
        return;
      this._fxSelectItem.SetActive(true);
      // Uses world position because the effect is parented to this widget, not to the item.
      this._fxSelectItem.transform.position = this._listSlotItem[idx].transform.position;
      if ((UnityEngine.Object) this._fxRenderQueueModifier == (UnityEngine.Object) null)
        return;
      // Points the render-queue modifier at the item's pivot widget. That widget differs between
      // the locked and unlocked states, so the target follows whichever state is visible.
      this._fxRenderQueueModifier.m_target = this._listSlotItem[idx].GetFxPivot();
    }

    private int _GetHeroIDToSlotIdx(_ID_Hero heroID)
    {
      // Any hero ID not listed below, such as H_Empty, yields slot 0.
      int heroIdxToSlotIdx = 0;
      switch (heroID)
      {
        case _ID_Hero.H_Warrior:
          heroIdxToSlotIdx = 0;
          break;
        case _ID_Hero.H_Assassin:
          heroIdxToSlotIdx = 1;
          break;
        case _ID_Hero.H_Mage:
          heroIdxToSlotIdx = 2;
          break;
        case _ID_Hero.H_Gunslinger:
          heroIdxToSlotIdx = 3;
          break;
      }
      return heroIdxToSlotIdx;
    }

    private _ID_Hero _GetSlotIdxToHeroID(int idx)
    {
      // Inverse of _GetHeroIDToSlotIdx for indices 0 to 3; any other index returns H_Empty.
      switch (idx)
      {
        case 0:
          return _ID_Hero.H_Warrior;
        case 1:
          return _ID_Hero.H_Assassin;
        case 2:
          return _ID_Hero.H_Mage;
        case 3:
          return _ID_Hero.H_Gunslinger;
        default:
          return _ID_Hero.H_Empty;
      }
    }
  }
}
