/*
 * Wraps a reusable grid and scroll view as an openable widget. Opening and closing toggle the
 * object's active state, and an optional ButtonClose child closes it. BuildHaveItemGrid fills the
 * grid and pads it with blank items up to a minimum size that depends on the column count. The
 * other methods wire callbacks onto the grid's cell objects, reset selection and check state, or
 * pass calls through to the grid and scroll view.
 */
#region using

using UnityEngine;
using System.Collections.Generic;
using System;

#endregion using

namespace PO.UI
{
  
public class WigScrollView : Widget
  {
    [SerializeField]
    private UIReuseGrid                                 uiReuseGrid;

    [SerializeField]
    private UIReuseScrollView                           uiReuseScrollView;

    /// <summary>
    /// These panels get consecutive depths in UpdatePanelDepth.
    /// </summary>
    [SerializeField]
    private List<UIPanel>                               _list_child_panel            = new List<UIPanel>();

    /// <summary>
    /// This reads activeSelf, so it can be true while a parent is inactive.
    /// </summary>
    public bool Is_Opened
    {
      get
      {
        return gameObject.activeSelf;
      }
    }

    GameObject                                          _go_btn_close                = null;

    /// <summary>
    /// Registers for Update, though update is empty.
    /// </summary>
    WigScrollView() : base( UpdateType.Update) { }

    protected override void Awake()
    {
      base.Awake();

      // References left unset in the inspector are searched for among children.
      if (uiReuseGrid == null)
        uiReuseGrid = GetComponentInChildren<UIReuseGrid>();

      if (uiReuseScrollView == null)
        uiReuseScrollView = GetComponentInChildren<UIReuseScrollView>();

      // The close button is optional; without it nothing is hooked.
      _go_btn_close = Utility.findChild(gameObject, "ButtonClose");
      if (_go_btn_close != null)
      {

        ButtonHandler.Click(_go_btn_close, delegate (ButtonHandler t)
        {
          Close();
        });
      }
    }

    public void Open()
    {
      gameObject.SetActive(true);
    }

    public void Close()
    {
      gameObject.SetActive(false);
    }

    public void UpdatePanelDepth(int depth)
    {
      for (int i = 0; i < _list_child_panel.Count; i++)
      {
        // For example, a depth of 10 with three panels gives 10, 11 and 12.
        _list_child_panel[i].depth = depth + i;
      }
    }

    public void BuildHaveItemGrid<T>(List<T> list_item_data)
      where T : IReuseCellData, new()
    {
      uiReuseGrid.ClearItem();

      int item_count = 0;
      if (list_item_data != null)
        item_count = list_item_data.Count;

      // One column uses exactly the item count. Two columns show at least 4 cells, so 3 items give
      // 4 and 6 items give 6. Four columns show at least 16 and otherwise round up to the next
      // full row: 17 gives 20, and 20 gives 24. Any other count logs an error and keeps column
      // times 4, so 3 columns give 12 cells and later items are not added.
      int column = uiReuseGrid.m_Column;
      int item_max = column * 4;

      if (column == 1)
      {
        item_max = item_count;
      }
      else if (column == 2)
      {
        item_max = column * 2;
        if (item_count > item_max)
        {
          item_max = item_count;
        }
      }
      else if (column == 4)
      {
        item_max = column * 4;
        if (item_count > item_max)
        {
          int n4 = item_count / column;
          item_max = (n4 + 1) * column;
        }
      }
      else
      {
        Logger.error("WigScrollview 는 현재 컬럼1 ~ 2개와 4개짜리만 지원..!!");
      }


      for (int i = 0; i < item_max; ++i)
      {
        T item = default(T);
        if (i < item_count)
        {
          item = list_item_data[i];
        }
        else
        {
          // Blank placeholders pad the grid up to item_max.
          item = new T();
        }

        // Index is overwritten with the position, which changes the caller's items.
        item.Index = i;
        uiReuseGrid.AddItem(item);
      }
    }

    /// <summary>
    /// Callbacks go onto the cell objects that exist now. The press callback is set only when
    /// given, so any earlier one stays.
    /// </summary>
    public void SetScrollviewSlotCallback(Action<UIReuseScrollViewCell, IReuseCellData> clickCallback, Action<UIReuseScrollViewCell, IReuseCellData> updateDataCallback, Action<UIReuseScrollViewCell, IReuseCellData> pressCallback = null)
    {
      if (uiReuseGrid == null)
        return;

      for (int i = 0; i < uiReuseGrid.CellListData.Length; ++i)
      {
        UIReuseScrollViewCell item = uiReuseGrid.CellListData[i];
        item.SetCallbackWhenTouch(clickCallback);
        item.SetCallbackWhenUpdateData(updateDataCallback);
        if (null != pressCallback)
        {
          item.SetCallbackWhenPressData(pressCallback);
        }
      }
    }

    public void SetSlotBtnCallback(eArgument argument, Action<ScrollViewSlot> callbackBtn)
    {
      if (uiReuseGrid == null)
        return;

      for (int i = 0; i < uiReuseGrid.CellListData.Length; ++i)
      {
        (uiReuseGrid.CellListData[i] as ScrollViewSlot).SetSlotBtnCallback(argument, callbackBtn);
      }
    }

    /// <summary>
    /// Clears the Selected flag in the data, so reused cells redraw unselected when scrolled, and
    /// also clears the selection on the visible cells.
    /// </summary>
    public void DeselectAll()
    {
      var list_cell_data = uiReuseGrid.GetAllCellData();
      if (list_cell_data != null && list_cell_data.Count > 0)
      {
        int n = list_cell_data.Count;
        for (int i = 0; i < n; ++i)
        {
          IReuseCellData cell_data = list_cell_data[i];
          if (cell_data != null)
          {
            cell_data.Selected = false;
          }
        }
      }

      for (int i = 0; i < uiReuseGrid.CellListData.Length; ++i)
      {
        uiReuseGrid.CellListData[i].SetSelected(false);
      }
    }

    /// <summary>
    /// Resets only the cell objects; the data is not changed.
    /// </summary>
    public void UnCheckedAll()
    {
      var ary_cell = uiReuseGrid.CellListData;
      if (ary_cell != null)
      {
        for (int i = 0; i < ary_cell.Length; ++i)
        {
          ary_cell[i].SetCellChecked(false);
        }
      }
    }

    public void ResetScrollViewPosition()
    {
      uiReuseGrid.m_ReuseScrollView.ResetPosition();
    }

    public void UpdateAllCellData()
    {
      uiReuseGrid.UpdateAllCellData();
    }

    public override void update(float elapsed_time)
    {

    }

    public void SetScrollEnable(bool is_scroll)
    {
      uiReuseScrollView.SetScrollEnable(is_scroll);
    }

    public void MoveRelative(Vector3 move_relative)
    {
      Vector3 before = uiReuseScrollView.bounds.max; //uiReuseScrollView 의 월드좌표 기준...
      uiReuseScrollView.MoveRelative(move_relative);
    }

    public List<IReuseCellData> GetAllCellData()
    {
      return uiReuseGrid.GetAllCellData();
    }

    public UIReuseScrollViewCell[] GetAllCell()
    {
      return uiReuseGrid.CellListData;
    }

    /// <summary>
    /// The cell height is truncated to an integer.
    /// </summary>
    public int GetCellHight()
    {
      return (int)uiReuseGrid.m_cellHeight;
    }

  }
}
