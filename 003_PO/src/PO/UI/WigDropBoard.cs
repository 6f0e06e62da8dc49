/*
 * Runs a grid board of BoardSlot cells onto which dragged items are dropped as blocks, plus a stat
 * info panel that slides open and closed. Awake numbers the slots in row-major order and wires
 * click and long-press on them. OnOpenWindowDone and OnCloseWindowDone register and unregister
 * OnDrag and OnDrop with the shared DragUIObject. OnDrag checks whether the dragged item's width
 * by height footprint fits at the hovered slot. OnDrop writes the item's info into every covered
 * slot and spawns its prefab at the origin slot, stored by item Idx in _dic_block. Slot info and
 * the block dictionary are kept in step by SetBoard, _RemoveSlot, _RemoveBlock and
 * RemoveAllBlockSlot.
 */
using PO;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigDropBoard : Widget
    {
        [SerializeField]
        private List<BoardSlot> _list_slot;

        [SerializeField]
        private UILabel _label_guide_desc;

        private GameObject _setBoard_drop_obj;

        [SerializeField]
        private GameObject _touchBackground;

        [SerializeField]
        private GameObject _statInfoBtn;

        [SerializeField]
        private GameObject _statInfoDrop;

        [SerializeField]
        private UISprite _statInfoArrow;

        /// <summary>
        /// Grid width in slots; used both to number slots in Awake and for the bounds checks in
        /// OnDrag.
        /// </summary>
        [SerializeField]
        private int _column_size = 5;

        /// <summary>
        /// Grid height in slots; only OnDrag's bounds check reads it.
        /// </summary>
        [SerializeField]
        private int _row_size = 5;

        /// <summary>
        /// Gets the hovered slot's x and y and whether the dragged item fits there; gets (-1, -1,
        /// false) when the hovered object is not a slot.
        /// </summary>
        private Action<int, int, bool> _event_drag;

        /// <summary>
        /// Gets the origin slot and the item after the item's info is written into the covered
        /// slots, but before its block prefab is created.
        /// </summary>
        private Action<int, int, DragUIBaseInfo> _event_drop;

        private Action<DragUIBaseInfo> _event_click;

        private Action<DragUIBaseInfo> _event_long_press;

        private Action<DragUIBaseInfo> _event_block_remove;

        /// <summary>
        /// Local position of the stat panel when closed; Vector3.zero is its open position.
        /// </summary>
        private Vector3 _StatInfoVector = new Vector3(0f, -700f, 0f);

        /// <summary>
        /// Invoked each time the panel opens and on each _InitInfoDrop, so the stat grid is rebuilt
        /// before it is shown.
        /// </summary>
        public Action Build_statInfo_grid_callback;

        private bool _isOpenStatInfo;

        /// <summary>
        /// One spawned block per placed item, keyed by item Idx. Dictionary.Add throws on a
        /// duplicate key, which is why _CreateBlockByDrop calls _RemoveBlock first.
        /// </summary>
        private Dictionary<long, DragBlock> _dic_block = new Dictionary<long, DragBlock>();

        /// <summary>
        /// Block of the item being dragged, set by OnDrag only when the placement fits; update
        /// restores its colour once the drag ends.
        /// </summary>
        private DragBlock _cur_dragging_block;

        private readonly Color DRGGING_BLOCK_COLOR = new Color(0f, 0f, 1f, 0.5f);

        public WigDropBoard() : base(PO.UpdateType.Update)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            // The stat button toggles the panel, while the background tap only closes it.
            ButtonHandler.Click(this._statInfoBtn, (ButtonHandler e) => this._DropStatInfo());
            ButtonHandler.Click(this._touchBackground, (ButtonHandler e) => this._OnTouchBackground());
            for (int i = 0; i < this._list_slot.Count; i++)
            {
                BoardSlot boardSlot = this._list_slot[i];
                // Row and column both come from the column size, matching row-major order (5
                // columns: slot 7 gives x 2, y 1).
                int row = i / this._column_size;
                int column = i % this._column_size;
                boardSlot.SetXY(column, row);
                // The click and long-press handlers read the slot's drag info, so a tap on an
                // empty slot does nothing.
                ButtonHandler.Click(boardSlot.gameObject, new ButtonHandler.listener(this.OnClick));
                ButtonHandler.LongPress(boardSlot.gameObject, new ButtonHandler.listener(this.OnLongPress), "");
            }
            // Starts with the stat panel closed.
            this._InitInfoDrop();
        }

        /// <summary>
        /// Replaces any block already spawned for the item: loads the item's prefab, parents it to
        /// the given slot and records its DragBlock under info.Idx. Callers pass the footprint's
        /// top-left slot.
        /// </summary>
        private void _CreateBlockByDrop(BoardSlot board_slot, DragUIBaseInfo info)
        {
            this._RemoveBlock(info);
            GameObject gameObject = SingletonMB<ResourceManager>.Instance.Load(info.PrefabPath, false) as GameObject;
            if (null == gameObject)
            {
                Logger.error(string.Concat("_CreateBlockByDrop : ", info.PrefabPath, " 가 잘못됨"), new object[0]);
            }
            // localPosition is set before SetParent with worldPositionStays false, so the zero
            // offset is kept and the block sits on the slot's origin.
            gameObject.transform.localPosition = Vector3.zero;
            gameObject.transform.SetParent(board_slot.transform, false);
            this._dic_block.Add(info.Idx, gameObject.GetComponent<DragBlock>());
        }

        /// <summary>
        /// Flips the open flag and tweens the panel for 0.2 seconds. Closing moves it to
        /// _StatInfoVector and flips the arrow vertically; opening moves it to zero, clears the
        /// flip and rebuilds the grid through the callback.
        /// </summary>
        private void _DropStatInfo()
        {
            this._isOpenStatInfo = !this._isOpenStatInfo;
            Vector3 position;
            if (!this._isOpenStatInfo)
            {
                position = this._StatInfoVector;
                this._statInfoArrow.flip = UIBasicSprite.Flip.Vertically;
            }
            else
            {
                position = Vector3.zero;
                this._statInfoArrow.flip = UIBasicSprite.Flip.Nothing;
                if (this.Build_statInfo_grid_callback != null)
                {
                    this.Build_statInfo_grid_callback();
                }
            }
            // The touch background is active only while the panel is open, so a tap outside it
            // closes the panel.
            this._touchBackground.SetActive(this._isOpenStatInfo);
            TweenPosition.Begin(this._statInfoDrop, 0.2f, position);
        }

        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();
            // New delegates that wrap the same method on this instance compare equal, so this
            // removes the handlers added in OnOpenWindowDone.
            DragUIObject.Inst.UnRegisterDragDropCallback(new Action<GameObject>(this.OnDrag), new Action<GameObject>(this.OnDrop));
            // Resets the panel to closed, so the next opening starts collapsed.
            this._InitInfoDrop();
        }

        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();
            DragUIObject.Inst.RegisterDragDropCallback(new Action<GameObject>(this.OnDrag), new Action<GameObject>(this.OnDrop));
        }

        /// <summary>
        /// Forwards the clicked slot's item to listeners and ignores slots that hold no item.
        /// </summary>
        private void OnClick(ButtonHandler buttonHandle)
        {
            if (this._event_click != null)
            {
                BoardSlot component = buttonHandle.GetComponent<BoardSlot>();
                if (component.GetDragInfo() == null)
                {
                    return;
                }
                this._event_click(component.GetDragInfo());
            }
        }

        private void _OnTouchBackground()
        {
            if (this._isOpenStatInfo)
            {
                this._DropStatInfo();
            }
        }

        /// <summary>
        /// Checks placement of the dragged item with its top-left corner on the hovered slot.
        /// Example: with 5 columns, an item of width 2 at x 4 gives 4 + 2 &gt; 5, so false is
        /// reported. Every covered cell must be empty or already hold this same item, so an item
        /// can shift over its own cells, and must be unlocked. Only on success is the dragged block
        /// picked and tinted.
        /// </summary>
        private void OnDrag(GameObject drag_go)
        {
            if (this._event_drag != null)
            {
                BoardSlot component = drag_go.GetComponent<BoardSlot>();
                if (component == null)
                {
                    this._event_drag(-1, -1, false);
                    return;
                }
                int x = component.GetX();
                int y = component.GetY();
                DragUIBaseInfo info = DragUIObject.Inst.GetInfo();
                if (info == null)
                {
                    this._event_drag(x, y, false);
                    return;
                }
                int width = info.Width;
                int height = info.Height;
                if (x + width > this._column_size || y + height > this._row_size)
                {
                    this._event_drag(x, y, false);
                    return;
                }
                for (int i = y; i < y + height; i++)
                {
                    for (int j = x; j < x + width; j++)
                    {
                        BoardSlot item = this._list_slot[i * this._column_size + j];
                        // && binds tighter than ||, so a locked slot rejects the item even when it
                        // is empty or holds this item.
                        if (item.GetDragInfo() != null && info.Idx != item.GetDragInfo().Idx || item.LockState)
                        {
                            this._event_drag(x, y, false);
                            return;
                        }
                    }
                }
                this._event_drag(x, y, true);
                // Only an item that already has a block on this board gets tinted; otherwise the
                // current block is null and SetDraggingBlockColor skips it.
                this.SetCurrentDraggingSlot();
                this.SetDraggingBlockColor(this.DRGGING_BLOCK_COLOR);
            }
        }

        /// <summary>
        /// An item already on this board that is dropped onto something that is not one of its
        /// slots is removed from the board. Otherwise, if the drag system allows the drop and the
        /// target is a slot, the item's old cells are cleared, its footprint is filled, listeners
        /// are told and its block is spawned again at the new origin.
        /// </summary>
        private void OnDrop(GameObject drop_go)
        {
            if (DragUIObject.Inst == null)
            {
                return;
            }
            DragUIBaseInfo info = DragUIObject.Inst.GetInfo();
            if (info == null || !DragUIObject.Inst.IsVisible())
            {
                return;
            }
            // Slots are matched by GameObject name, so any other object with a slot's name would
            // count as a slot here.
            if (this._list_slot.Find((BoardSlot t) => t.name.Equals(drop_go.name)) == null && this._dic_block.ContainsKey(info.Idx))
            {
                this._RemoveBlock(info);
                this._RemoveSlot(info.Idx);
                this._event_block_remove(info);
                return;
            }
            if (!DragUIObject.Inst.IsDropPossible() || !DragUIObject.Inst.IsVisible())
            {
                return;
            }
            if (this._event_drop != null)
            {
                BoardSlot component = drop_go.GetComponent<BoardSlot>();
                if (component != null)
                {
                    int x = component.GetX();
                    int y = component.GetY();
                    // Clearing by Idx first frees the cells of the item's previous position, so
                    // moving a placed item leaves no old entries behind.
                    this._RemoveSlot(info.Idx);
                    int width = info.Width;
                    for (int i = y; i < y + info.Height; i++)
                    {
                        for (int j = x; j < x + width; j++)
                        {
                            this._list_slot[i * this._column_size + j].SetDrgInfo(info);
                        }
                    }
                    this._event_drop(x, y, info);
                    this._CreateBlockByDrop(component, info);
                }
            }
        }

        private void OnLongPress(ButtonHandler buttonHandle)
        {
            if (this._event_long_press != null)
            {
                BoardSlot component = buttonHandle.GetComponent<BoardSlot>();
                if (component.GetDragInfo() == null)
                {
                    return;
                }
                this._event_long_press(component.GetDragInfo());
            }
        }

        /// <summary>
        /// These are multicast delegates, so registering the same callbacks twice makes each event
        /// fire twice; UnRegisterBoardCallback removes them again.
        /// </summary>
        public void RegisterBoardCallback(Action<DragUIBaseInfo> click_callback, Action<DragUIBaseInfo> long_press_callback, Action<DragUIBaseInfo> block_remove_callback)
        {
            this._event_click += click_callback;
            this._event_long_press += long_press_callback;
            this._event_block_remove += block_remove_callback;
        }

        public void RegisterDragDropCallback(Action<int, int, bool> drag_callback, Action<int, int, DragUIBaseInfo> drop_callback)
        {
            this._event_drag += drag_callback;
            this._event_drop += drop_callback;
        }

        /// <summary>
        /// Destroys every spawned block and clears every slot's info. Keys are collected first and
        /// removed after the loop, since changing a Dictionary while enumerating it throws.
        /// </summary>
        public void RemoveAllBlockSlot()
        {
            List<long> nums = new List<long>();
            foreach (KeyValuePair<long, DragBlock> _dicBlock in this._dic_block)
            {
                UnityEngine.Object.Destroy(_dicBlock.Value.gameObject);
                nums.Add(_dicBlock.Key);
            }
            foreach (BoardSlot boardSlot in this._list_slot)
            {
                boardSlot.SetDrgInfo(null);
            }
            foreach (long num in nums)
            {
                this._dic_block.Remove(num);
            }
        }

        /// <summary>
        /// Clears every slot that holds the item with this Idx and leaves its block object alone;
        /// _RemoveBlock removes the block.
        /// </summary>
        public void _RemoveSlot(long itemIdx)
        {
            foreach (BoardSlot boardSlot in this._list_slot)
            {
                DragUIBaseInfo dragInfo = boardSlot.GetDragInfo();
                if (dragInfo == null || dragInfo.Idx != itemIdx)
                {
                    continue;
                }
                boardSlot.SetDrgInfo(null);
            }
        }

        /// <summary>
        /// Places items at stored positions: list_coordinate[i] is the top-left cell of
        /// dragUIBaseInfo[i], so both lists are read by the same index. Each item is cleared from
        /// its earlier cells, written into its width by height cells and given a new block at the
        /// origin. Example: with 5 columns, a 2x1 item at x 1, y 3 fills slots 16 and 17 and spawns
        /// at 16.
        /// </summary>
        public void SetBoard(List<DragUIBaseInfo> dragUIBaseInfo, List<BoardCoordinate> list_coordinate)
        {
            for (int i = 0; i < dragUIBaseInfo.Count; i++)
            {
                int x = list_coordinate[i].x;
                int y = list_coordinate[i].y;
                this._RemoveSlot(dragUIBaseInfo[i].Idx);
                int width = dragUIBaseInfo[i].Width;
                for (int j = y; j < y + dragUIBaseInfo[i].Height; j++)
                {
                    for (int k = x; k < x + width; k++)
                    {
                        int slotIndex = j * this._column_size + k;
                        this._list_slot[slotIndex].SetDrgInfo(dragUIBaseInfo[i]);
                    }
                }
                int originIndex = y * this._column_size + x;
                this._CreateBlockByDrop(this._list_slot[originIndex], dragUIBaseInfo[i]);
            }
        }

        public void SetDesc(string desc)
        {
            this._label_guide_desc.text = desc;
        }

        private void SetDraggingBlockColor(Color col)
        {
            if (this._cur_dragging_block != null)
            {
                this._cur_dragging_block.SetColor(col);
            }
        }

        /// <summary>
        /// Picks the block of the item being dragged, or null when nothing is being dragged or the
        /// item has no block on this board.
        /// </summary>
        private void SetCurrentDraggingSlot()
        {
            DragUIBaseInfo info = DragUIObject.Inst.GetInfo();
            if (info == null)
            {
                this._cur_dragging_block = null;
                return;
            }
            if (this._dic_block.ContainsKey(info.Idx))
            {
                this._cur_dragging_block = this._dic_block[info.Idx];
                return;
            }
            this._cur_dragging_block = null;
        }

        /// <summary>
        /// Unlocks the first openSlotCnt slots in row-major order and locks the rest; with 5
        /// columns, 7 opens the whole top row and the first two slots of the second row. Zero or
        /// less locks all.
        /// </summary>
        public void SetSlotLock(int openSlotCnt)
        {
            for (int i = 0; i < this._list_slot.Count; i++)
            {
                this._list_slot[i].SetLockState(i >= openSlotCnt);
            }
        }

        /// <summary>
        /// Puts the panel straight into its closed state, without a tween, and rebuilds the grid.
        /// </summary>
        private void _InitInfoDrop()
        {
            if (this.Build_statInfo_grid_callback != null)
            {
                this.Build_statInfo_grid_callback();
            }
            this._statInfoDrop.SetActive(true);
            this._statInfoDrop.transform.localPosition = this._StatInfoVector;
            this._statInfoArrow.flip = UIBasicSprite.Flip.Vertically;
            this._touchBackground.SetActive(false);
            this._isOpenStatInfo = false;
        }

        /// <summary>
        /// Destroys and forgets the item's block if one exists; the slot info is left to
        /// _RemoveSlot.
        /// </summary>
        private void _RemoveBlock(DragUIBaseInfo info)
        {
            if (this._dic_block.ContainsKey(info.Idx))
            {
                UnityEngine.Object.Destroy(this._dic_block[info.Idx].gameObject);
                this._dic_block.Remove(info.Idx);
            }
        }

        /// <summary>
        /// Counts occupied cells, not items: a 2x2 item adds 4.
        /// </summary>
        public int OnUsedBoardSlotCount()
        {
            List<BoardSlot> boardSlots = new List<BoardSlot>();
            foreach (BoardSlot boardSlot in this._list_slot)
            {
                if (boardSlot.GetDragInfo() == null)
                {
                    continue;
                }
                boardSlots.Add(boardSlot);
            }
            return boardSlots.Count;
        }

        /// <summary>
        /// Returns each slot that has a DragBlock below it. Blocks are parented only to an item's
        /// origin slot, so this yields one slot per placed item, not every covered cell.
        /// </summary>
        public List<GameObject> GetFindDragBlockList()
        {
            List<GameObject> gameObjects = new List<GameObject>();
            for (int i = 0; i < this._list_slot.Count; i++)
            {
                if (this._list_slot[i].transform.GetComponentInChildren<DragBlock>() != null)
                {
                    gameObjects.Add(this._list_slot[i].gameObject);
                }
            }
            return gameObjects;
        }

        /// <summary>
        /// Once the drag ends or the drag visual is hidden, restores the last tinted block's normal
        /// colour. Since _cur_dragging_block is not cleared here, this repeats on every update
        /// while no drag is active.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (DragUIObject.Inst.GetInfo() == null || !DragUIObject.Inst.IsVisible())
            {
                if (this._cur_dragging_block != null)
                {
                    this._cur_dragging_block.SetBasicColor();
                }
            }
        }

        public void UnRegisterBoardCallback(Action<DragUIBaseInfo> click_callback, Action<DragUIBaseInfo> long_press_callback, Action<DragUIBaseInfo> block_remove_callback)
        {
            this._event_click -= click_callback;
            this._event_long_press -= long_press_callback;
            this._event_block_remove -= block_remove_callback;
        }

        public void UnRegisterDragDropCallback(Action<int, int, bool> drag_callback, Action<int, int, DragUIBaseInfo> drop_callback)
        {
            this._event_drag -= drag_callback;
            this._event_drop -= drop_callback;
        }

        /// <summary>
        /// Puts the new talisman data on each slot that holds the item with the matching ItemIdx.
        /// The explicit cast throws InvalidCastException if that slot's info is not a
        /// DragUITalismanInfo.
        /// </summary>
        public void ChangeData(TalismanData talismanData)
        {
            foreach (BoardSlot boardSlot in this._list_slot)
            {
                DragUIBaseInfo dragInfo = boardSlot.GetDragInfo();
                if (dragInfo == null || dragInfo.Idx != talismanData.ItemIdx)
                {
                    continue;
                }
                DragUITalismanInfo talismanInfo = (DragUITalismanInfo)dragInfo;
                talismanInfo.TalismanData = talismanData;
                boardSlot.SetDrgInfo(talismanInfo);
            }
        }
    }
}
