/*
 * A horizontal NGUI scroll view that treats the first registered cell found within half its
 * MinWidth of the panel's clip offset as selected, reporting its handle to a callback and calling
 * Select or DeSelect on every cell. Each frame, Update runs that check. If a target handle is set,
 * it also scrolls toward that cell at a speed that grows with the distance. After movement settles
 * on a new selection, UICenterOnChild snaps that cell to the centre, and its onFinished handler
 * clears the auto-scroll state and re-enables dragging. Start caches the panel, table and centring
 * component, so it must run before Update uses them. Handle 0 means no target and no previous
 * selection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// Special scroll view.
	/// </summary>
	public class SpecialScrollView : UIScrollView
	{
		/// <summary>
		/// Holds no duplicates. Once a target is set, Update reads MinWidth from element 0 for
		/// every cell, so the list needs at least one cell by then.
		/// </summary>
		private List<FlexibleCell> _cellList = new List<FlexibleCell>();
		private Action<int> _selectCallback;
		public float ScrollSpeed = 40.0f;

		private int _selectedItemHandle;
		/// <summary>
		/// The last selection the view came to rest on; 0 means none.
		/// </summary>
		private int _preSelectedItemHandle = 0;
		private UIPanel _rootPanel;
		private UITable _contentsTable;
		private UICenterOnChild _centerOnChild;

		private bool _isScrolling = false;
		private int _targetHandle = 0;
		private Transform _targetCellTrans = null;
		/// <summary>
		/// Set by ScrollTargetHandle and cleared only when centring finishes; while set, new
		/// targets and the drag-finished snap are ignored.
		/// </summary>
		private bool _autoScroll = false;

		private void Start()
		{
			_rootPanel = GetComponent<UIPanel>();
			_contentsTable = GetComponentInChildren<UITable>();
            _centerOnChild = _contentsTable.GetComponent<UICenterOnChild>();

			// After a user drag, forget the settled selection and, if nothing is still moving,
			// snap back to the current cell.
			onDragFinished += (() =>
			{
				if(_autoScroll)
					return;
				_preSelectedItemHandle = 0;
				if (!_isScrolling)
					ScrollTargetHandle(_selectedItemHandle);
			});

			onDragStarted += (() =>
			{
				_isScrolling = true;
			});

			onMomentumMove += (() =>
			{
				_isScrolling = true;
			});

			onStoppedMoving += (() =>
			{
				_isScrolling = false;
			});

			_centerOnChild.onCenter += delegate (GameObject go)
			{
				_isScrolling = true;
			};

			_centerOnChild.onFinished += (() =>
			{
				_centerOnChild.enabled = false;
				_isScrolling = false;
				_autoScroll = false;
				for (int i = 0; i < _cellList.Count; ++i)
				{
					_cellList[i].EnableDrag();
				}
			});
		}

		public void SetSelectCallback(Action<int> selectCallback)
		{
			_selectCallback = selectCallback;
		}

		public void AddCell(FlexibleCell cell)
		{
			if (_cellList.Contains(cell))
				return;
			_cellList.Add(cell);
		}

		public void Update()
		{
			if (_cellList == null)
				return;

			_cellUpdate();

			if (_targetHandle != 0)
			{
				float tempClipOffsetDelta = _targetCellTrans.localPosition.x - _rootPanel.clipOffset.x;
				float direction = tempClipOffsetDelta > 0 ? 1 : -1;
				// With 5 cells of MinWidth 100 the divisor is 250, so a target 125 units away
				// gives percent 0.5 and a step of deltaTime times 20.
				float percent = Mathf.Abs(tempClipOffsetDelta) / (_cellList.Count*_cellList[0].MinWidth/2f);
				Scroll(Time.unscaledDeltaTime * ScrollSpeed * percent * direction);
				// _cellUpdate has made the target the selected cell, so momentum is cleared and
				// centring takes over the final alignment.
				if (_targetHandle == _selectedItemHandle)
				{
					_targetHandle = 0;
					_targetCellTrans = null;
					mMomentum = Vector3.zero;
					mScroll = 0f;
				}
				_autoScroll = true;
			}

            //드래그 중이 아닐 때 셀의 중심에 나가게 되면 다음으로 넘어가도록 하기 때문에 
            //셀 아이템이 기존 선택 개체와 다를때
            if (_preSelectedItemHandle != _selectedItemHandle && !isDragging)
            {
                bool isClearMomentum = false;

                // Near-zero momentum or scroll counts as stopped.
                if (Mathf.Abs(mMomentum.x) <= 0.001f)
                {
                    mMomentum = Vector3.zero;
                    isClearMomentum = true;
                }

                if (Mathf.Abs(mScroll) <= 0.01f)
                {
                    mScroll = 0f;
                    isClearMomentum = true;
                }

                if (isClearMomentum)
                {
                    //스크롤 되고 있는 중인가
                    if (_isScrolling)
                    {
                        if (_targetHandle == 0)
                        {
                            var c = _getCellByHandle(_selectedItemHandle);
                            _centerOnChild.CenterOn(c.transform);
                            _centerOnChild.enabled = true;
                        }
                    }
                    else
                    {
                        // The view is at rest, so this selection becomes the settled one.
                        _preSelectedItemHandle = _selectedItemHandle;
                    }
                }
            }

            if (_isScrolling)
            {
                // Reposition every moving frame so the alignment chosen in _cellUpdate takes
                // effect.
                _contentsTable.Reposition();
            }
        }

		private void _cellUpdate()
		{
			bool isChanegedHandle = false;
			for (int i = 0; i < _cellList.Count; ++i)
			{
				// The current cell is skipped; the first other cell within half its width of the
				// clip offset wins, and the loop stops there.
				if (_cellList[i].Handle != _selectedItemHandle )
				{
					float tempClipOffsetDelta = _cellList[i].transform.localPosition.x - _rootPanel.clipOffset.x;

					if (Mathf.Abs(tempClipOffsetDelta) <= _cellList[i].MinWidth / 2f)
					{
						if (_preSelectedItemHandle != 0)
						{
							// Right pivot when the settled handle is higher than the outgoing
							// selection, otherwise Left.
							_contentsTable.cellAlignment = _preSelectedItemHandle > _selectedItemHandle ? 
								UIWidget.Pivot.Right : UIWidget.Pivot.Left;
						}
						isChanegedHandle = true;
						_selectedItemHandle = _cellList[i].Handle;
						if (_selectCallback != null)
						{
							_selectCallback(_selectedItemHandle);
						}
						break;
					}
				}
			}

			if (isChanegedHandle)
			{
				for (int i = 0; i < _cellList.Count; ++i)
				{
					if (_cellList[i].Handle == _selectedItemHandle)
					{
						_cellList[i].Select();
					}
					else
					{
						_cellList[i].DeSelect();
					}
				}
			}
		}

        public void ScrollTargetHandle(int targetCellHandle)
        {
			// Retargeting the current cell only re-fires the callback and refreshes the cell
			// states.
			if(targetCellHandle == _selectedItemHandle)
			{
				ReSelect();
				return;
			}

			if (_autoScroll)
				return;
			_autoScroll = true;

            // The handle must belong to a registered cell, because its transform is read below.
            var cell = _getCellByHandle(targetCellHandle);

			_targetHandle = targetCellHandle;
			_targetCellTrans = cell.transform;

			for (int i = 0; i < _cellList.Count; ++i)
			{
				_cellList[i].DisableDrag();
			}
        }

        private FlexibleCell _getCellByHandle(int handle)
        {
            // Returns the first cell with a matching handle, or null.
            return _cellList.Find((x) => { return x.Handle == handle; });
        }

        /// <summary>
        /// Re-sends the current selection to the callback and reapplies Select or DeSelect without
        /// moving the view.
        /// </summary>
        public void ReSelect()
        {
			for (int i = 0; i < _cellList.Count; ++i)
			{
				if (_cellList[i].Handle == _selectedItemHandle)
				{
					if (_selectCallback != null)
					{
						_selectCallback(_selectedItemHandle);
					}
					_cellList[i].Select();
				}
				else
				{
					_cellList[i].DeSelect();
				}
			}
        }
	}
}
