using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// A long list shown with a few pooled cells: the grid keeps every row's data, creates only as
	/// many cells (from m_ScrollViewPrefab) as its scroll view can show plus a spare line at each end,
	/// and as the view scrolls puts those cells on the rows in view and hands each its row's data.
	/// Rows run downward (m_Column cells a row) in a vertical scroll view and rightward (m_Column
	/// cells a column) in a horizontal one.
	/// </summary>
	public class UIReuseGrid : MonoBehaviour
	{
		public GameObject m_ScrollViewPrefab;
		public UIReuseScrollView m_ReuseScrollView;
		public int m_Column = 1;
		public float m_cellWidth = 100f;
		public float m_cellHeight = 100f;

		private readonly List<IReuseCellData> _dataList = new List<IReuseCellData>();
		private UIReuseScrollViewCell[] _cells = new UIReuseScrollViewCell[0];
		private int _firstLine = -1;

		public UIReuseScrollViewCell[] CellListData { get { InitData(); return _cells; } }

		public int MaxCellData { get { return _dataList.Count; } }

		private bool Horizontal
		{
			get { return m_ReuseScrollView != null && m_ReuseScrollView.movement == UIScrollView.Movement.Horizontal; }
		}

		private int PerLine { get { return Mathf.Max(1, m_Column); } }

		/// <summary>
		/// Creates the pooled cells, once (on first use when no owner calls it); onCellCreated is told
		/// of each new cell.
		/// </summary>
		public void InitData(Action<UIReuseScrollViewCell> onCellCreated = null)
		{
			if (m_ReuseScrollView == null)
				m_ReuseScrollView = GetComponentInParent<UIReuseScrollView>();
			if (_cells.Length > 0 || m_ScrollViewPrefab == null)
				return;

			int lines = 1;
			UIPanel panel = m_ReuseScrollView != null ? m_ReuseScrollView.panel : null;
			if (panel != null)
			{
				Vector2 view = panel.GetViewSize();
				float lineSize = Horizontal ? m_cellWidth : m_cellHeight;
				float viewSize = Horizontal ? view.x : view.y;
				lines = lineSize > 0f ? Mathf.CeilToInt(viewSize / lineSize) : 1;
			}
			int count = (lines + 2) * PerLine;

			_cells = new UIReuseScrollViewCell[count];
			for (int i = 0; i < count; ++i)
			{
				GameObject go = Instantiate(m_ScrollViewPrefab) as GameObject;
				go.transform.parent = transform;
				go.transform.localScale = Vector3.one;
				go.transform.localRotation = Quaternion.identity;
				go.name = m_ScrollViewPrefab.name + "_" + i;
				UIReuseScrollViewCell cell = go.GetComponent<UIReuseScrollViewCell>();
				if (cell == null)
					cell = go.AddComponent<UIReuseScrollViewCell>();
				cell.Index = -1;
				go.SetActive(false);
				_cells[i] = cell;
				if (onCellCreated != null)
					onCellCreated(cell);
			}
			_firstLine = -1;
		}

		public void AddItem(IReuseCellData data, bool update = true)
		{
			_dataList.Add(data);
			if (update)
				UpdateAllCellData(true);
		}

		public void RemoveItem(IReuseCellData data, bool update = true)
		{
			if (_dataList.Remove(data) && update)
				UpdateAllCellData(true);
		}

		public void ClearItem(bool update = true)
		{
			_dataList.Clear();
			if (update)
				UpdateAllCellData(false);
		}

		/// <summary>
		/// Drops every cell and every row; InitData makes the cells again.
		/// </summary>
		public void RemoveCellAll()
		{
			foreach (UIReuseScrollViewCell cell in _cells)
			{
				if (cell == null)
					continue;
				cell.transform.parent = null;
				Destroy(cell.gameObject);
			}
			_cells = new UIReuseScrollViewCell[0];
			_dataList.Clear();
			_firstLine = -1;
		}

		public List<IReuseCellData> GetAllCellData()
		{
			return _dataList;
		}

		public IReuseCellData GetCellData(int index)
		{
			if (index < 0 || index >= _dataList.Count)
				return null;
			return _dataList[index];
		}

		/// <summary>
		/// Shows the rows again. keepPosition leaves the view where it is (kept inside the list);
		/// otherwise the view goes back to the first row.
		/// </summary>
		public void UpdateAllCellData(bool keepPosition = false)
		{
			if (m_ReuseScrollView != null)
			{
				if (keepPosition)
					m_ReuseScrollView.RestrictWithinBounds(true);
				else if (_dataList.Count > 0)
					m_ReuseScrollView.ResetPosition();
				else if (m_ReuseScrollView.panel != null)
				{
					// With no rows there is nothing to align to: the view goes back to where it started.
					Vector2 offset = m_ReuseScrollView.panel.clipOffset;
					m_ReuseScrollView.MoveRelative(new Vector3(offset.x, offset.y, 0f));
				}
			}
			_firstLine = -1;
			RefreshVisibleCells();
		}

		/// <summary>
		/// Hands the cell showing the row its data again, if that row is in view.
		/// </summary>
		public void UpdateCellData(int index)
		{
			foreach (UIReuseScrollViewCell cell in _cells)
			{
				if (cell != null && cell.Index == index && cell.gameObject.activeSelf)
					cell.UpdateData(_dataList[index]);
			}
		}

		public void UpdateCellData(int index, IReuseCellData data)
		{
			if (index < 0 || index >= _dataList.Count)
				return;
			_dataList[index] = data;
			UpdateCellData(index);
		}

		/// <summary>
		/// Where the row of the given position sits, in the grid's space (cells are centred on it).
		/// </summary>
		public Vector3 GetCellLocalPosition(int index)
		{
			int line = index / PerLine;
			int inLine = index % PerLine;
			if (Horizontal)
				return new Vector3(line * m_cellWidth, -inLine * m_cellHeight, 0f);
			return new Vector3(inLine * m_cellWidth, -line * m_cellHeight, 0f);
		}

		/// <summary>
		/// The area all rows take, in the space of relativeTo.
		/// </summary>
		public Bounds CalculateContentBounds(Transform relativeTo)
		{
			Vector3 origin = relativeTo.InverseTransformPoint(transform.position);
			int lines = (_dataList.Count + PerLine - 1) / PerLine;
			int across = Mathf.Min(PerLine, Mathf.Max(1, _dataList.Count));
			float w = Horizontal ? lines * m_cellWidth : across * m_cellWidth;
			float h = Horizontal ? across * m_cellHeight : lines * m_cellHeight;
			if (_dataList.Count == 0)
				return new Bounds(origin, Vector3.zero);
			Vector3 min = new Vector3(origin.x - m_cellWidth * 0.5f, origin.y + m_cellHeight * 0.5f - h, origin.z);
			Bounds b = new Bounds(min, Vector3.zero);
			b.Encapsulate(new Vector3(min.x + w, min.y + h, origin.z));
			return b;
		}

		/// <summary>
		/// Puts the pooled cells on the rows now in view and hands each its row's data.
		/// </summary>
		public void RefreshVisibleCells()
		{
			InitData();
			if (_cells.Length == 0)
				return;
			int first = FirstVisibleLine();
			if (first == _firstLine)
				return;
			_firstLine = first;
			for (int i = 0; i < _cells.Length; ++i)
			{
				UIReuseScrollViewCell cell = _cells[i];
				int index = first * PerLine + i;
				if (index >= _dataList.Count)
				{
					cell.Index = -1;
					cell.gameObject.SetActive(false);
					continue;
				}
				cell.transform.localPosition = GetCellLocalPosition(index);
				cell.Index = index;
				cell.gameObject.SetActive(true);
				cell.UpdateData(_dataList[index]);
			}
		}

		private int FirstVisibleLine()
		{
			UIPanel panel = m_ReuseScrollView != null ? m_ReuseScrollView.panel : null;
			if (panel == null || panel.clipping == UIDrawCall.Clipping.None)
				return 0;
			Vector4 clip = panel.finalClipRegion;
			Vector3 origin = panel.transform.InverseTransformPoint(transform.position);
			float offset = Horizontal
				? ((clip.x - clip.z * 0.5f) - origin.x) / Mathf.Max(1f, m_cellWidth)
				: (origin.y - (clip.y + clip.w * 0.5f)) / Mathf.Max(1f, m_cellHeight);
			int lines = (_dataList.Count + PerLine - 1) / PerLine;
			int visibleLines = _cells.Length / PerLine;
			int first = Mathf.FloorToInt(offset + 0.5f) - 1;
			return Mathf.Clamp(first, 0, Mathf.Max(0, lines - visibleLines));
		}
	}
}
