/*
 * A widget that lists name and description pairs as rows in a scrolling grid. Awake finds the
 * scroll view, grid and template NameDescSlot by child name when the inspector leaves them unset,
 * and Start hides the template. Input_Slot_datas destroys the rows from the previous call and then
 * clones the template once per dictionary entry. It places the rows in the dictionary's
 * enumeration order and then repositions the grid.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigItemInfo : Widget
    {
        [SerializeField]
        UIGrid _grid;
        [SerializeField]
        UIScrollView _scrollView;
        [SerializeField]
        NameDescSlot _slot;
        private List<NameDescSlot> _list_created_slot = new List<NameDescSlot>();

        public WigItemInfo() : base(UpdateType.None) { }

        public override void RegisterWidget()
        {
            base.RegisterWidget();
        }

        protected override void Awake()
        {
            base.Awake();

            // The grid and the template are searched under the scroll view, so the scroll view has
            // to be resolved first.
            var obj_scroll_group = Utility.findChild(this.gameObject, "ItemInfoScrollGroup", true, false);           
            if (null == this._scrollView)
                this._scrollView = Utility.findChildComponent<UIScrollView>(obj_scroll_group, "ItemInfoScrollView", true);
            if (null == this._grid)
                this._grid = Utility.findChildComponent<UIGrid>(this._scrollView.gameObject, "Grid", true);
            if (null == this._slot)
                this._slot = Utility.findChildComponent<NameDescSlot>(this._scrollView.gameObject, "NameDescSlot", true);          
        }

        protected override void Start()
        {
            base.Start();
            this._slot.gameObject.SetActive(false);
        }

        public void Input_Slot_datas(Dictionary<string,string> dic_item_info = null)
        {
            foreach (var ele in this._list_created_slot)
            {
                var ele_component = ele as Component;
                // Unparenting takes the old row out of the grid at once, while Destroy only takes
                // effect at the end of the frame.
                ele_component.transform.SetParent(null);
                GameObject.Destroy(ele_component.gameObject);
            }
            this._list_created_slot.Clear();

            this._Instantiate_Slot(dic_item_info);
        }

        private void _Instantiate_Slot(Dictionary<string,string> dic_item_info = null)
        {
            // A null dictionary leaves the list empty after the clear.
            if (null == dic_item_info)
                return;

            int idx = 0;
            foreach (var ele in dic_item_info)
            {
                string title = ele.Key;
                string desc = ele.Value;

                var created_slot = GameObject.Instantiate(this._slot);
                created_slot.transform.localPosition = Vector3.zero;
                // The template is inactive after Start, and each clone copies that state, so it
                // must be turned on here.
                created_slot.gameObject.SetActive(true);
                created_slot.Input_Data(idx++, title, desc);
                // Passing false keeps the zero local position set above, and Reposition then
                // places the row.
                created_slot.transform.SetParent(this._grid.transform, false);

                this._list_created_slot.Add(created_slot);
            }

            this._grid.repositionNow = true;
            this._grid.Reposition();
        }

        protected override void OnEnable()
        {
            base.OnEnable();
        }

        public override void update(float elapsed_time)
        {
            base.update(elapsed_time);
        }
        public override void lateUpdate(float elapsed_time)
        {
            base.lateUpdate(elapsed_time);
        }
        public override void fixedUpdate(float elapsed_time)
        {
            base.fixedUpdate(elapsed_time);
        }
    }
}
