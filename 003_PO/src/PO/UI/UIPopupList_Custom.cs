/*
 * Implements a dropdown list built from registered id/name entries. Entries and OnTouchedItem are
 * set up before Start, which shows the first default-selected entry's name and reports its id.
 * Show spawns one button per entry under the grid, sizes the background and marks the list open.
 * While the list is open, each frame's update closes it once the UI selection moves to anything
 * other than an item button or the object that opened it. Touching an item recovers its id from
 * the button's name, updates the label, reports the id and destroys the buttons.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace PO.UI
{
    public class UIPopupList_Custom : ManagedMonoBehaviour
    {
        /// <summary>
        /// ObjItem holds the spawned button only while the list is open. It is null before Show and
        /// after the list closes.
        /// </summary>
        private class PopupItemInfo
        {
            public int id;
            public bool DefaultSelect { get; set; }
            public string Name { get; set; }
            public GameObject ObjItem { get; set; }
        }

        List<PopupItemInfo> _popupItemList = new List<PopupItemInfo>();
        [SerializeField] UIGrid _gridForPopupItems;
        [SerializeField] GameObject _objPrefabPopupItem;
        [SerializeField]
        UILabel _labelSelectItem;

        [SerializeField] UISprite _spriteBG;
        /// <summary>
        /// Holds the object selected when Show ran. It blocks reopening from the same selection and
        /// counts as "still inside" when deciding whether to close.
        /// </summary>
        GameObject mSelection;
        /// <summary>
        /// The button name is this prefix followed by the id, and _OnTouchListItem strips the
        /// prefix to get the id back. For example, "PopupItem_7" gives 7.
        /// </summary>
        const string ItemNamePrefix = "PopupItem_";
        bool _listOpened;
        bool _touchedPopupList;

        public UIPopupList_Custom() : base(UpdateType.Update)
        {
        }

        void Awake()
        {

        }

        protected override void Start()
        {
            base.Start();

            // Only the first DefaultSelect entry in registration order is used. If no entry is
            // marked, the label and callback are left untouched. Entries registered after Start
            // never trigger this.
            for (int i = 0; i < _popupItemList.Count; i++)
            {
                if (_popupItemList[i].DefaultSelect)
                {
                    if (_labelSelectItem != null)
                        _labelSelectItem.text = _popupItemList[i].Name;

                    if (OnTouchedItem != null)
                        OnTouchedItem(_popupItemList[i].id);

                    break;
                }
            }

            if (_spriteBG != null)
                _spriteBG.enabled = false;
        }

        public override void update(float elapsed_time)
        {
            if (_listOpened == true)
            {
                _CloseIfUnselected();
            }
        }

        #region Data Related
        public Action<int> OnTouchedItem { get; set; }

        public void RegisterPopupItem(int id, string name, bool defaultSelect = false)
        {
            // A duplicate id logs an error and is ignored, so the first registration's name and
            // default flag win.
            bool hasKey = _popupItemList.Exists(v => v.id == id);

            if (hasKey)
            {
                PO.Logger.error("이미 등록된 아이디 : {0}", id);
                return;
            }

            PopupItemInfo info = new PopupItemInfo();
            info.DefaultSelect = defaultSelect;
            info.id = id;
            info.Name = name;
            info.ObjItem = null;
            _popupItemList.Add(info);
        }

        public void RemoveAllPopupItem()
        {
            // Drops the records only. It does not destroy any item buttons.
            _popupItemList.Clear();
        }
        #endregion

        #region Popup list related
        public void Show()
        {
            // Repeated Show calls from the same selected object return here, so buttons are not
            // spawned twice while the list is open.
            if (mSelection == UICamera.selectedObject)
                return;

            mSelection = UICamera.selectedObject;
            _CreatePopupItemObj();
            _CalulateListBG();

            if (_spriteBG)
                _spriteBG.enabled = true;

            _listOpened = true;
        }

        void _CreatePopupItemObj()
        {
            for (int i = 0; i < _popupItemList.Count; i++)
            {
                var temp = Instantiate(_objPrefabPopupItem, _gridForPopupItems.transform);
                // The name carries the id that _OnTouchListItem parses back when the button is
                // touched.
                temp.name = string.Format("{0}{1}", ItemNamePrefix, _popupItemList[i].id);
                temp.transform.localScale = Vector3.one;
                temp.SetActive(true);

                var temptemp = temp.GetComponentInChildren<UILabel>();
                temptemp.text = _popupItemList[i].Name;

                ButtonHandler.Click(temp, _OnTouchListItem);
                _popupItemList[i].ObjItem = temp;
            }

            // Repositions once after all clones exist, so the grid lays them out together.
            _gridForPopupItems.Reposition();
        }

        public void _DeleteAllPopupItemObj()
        {
            for (int i = 0; i < _popupItemList.Count; i++)
            {
                Destroy(_popupItemList[i].ObjItem);
                _popupItemList[i].ObjItem = null;
            }
        }

        void _OnTouchListItem(ButtonHandler touchedButton)
        {
            string idText = touchedButton.gameObject.name.Replace(ItemNamePrefix, "");
            // int.Parse throws a FormatException if the name does not end in an integer. This
            // relies on the names set in _CreatePopupItemObj.
            int selectedId = int.Parse(idText);

            PopupItemInfo info = _popupItemList.Find(v => v.id == selectedId);
            if (_labelSelectItem != null)
                _labelSelectItem.text = info.Name;

            // The callback fires before the buttons are destroyed and the open state is cleared.
            if (OnTouchedItem != null)
                OnTouchedItem(info.id);

            _DeleteAllPopupItemObj();
            if (_spriteBG)
                _spriteBG.enabled = false;
            _listOpened = false;
            mSelection = null;
        }

        void _CloseIfUnselected()
        {
            // Recomputed every frame from the current UI selection.
            _touchedPopupList = false;
            for (int i = 0; i < _popupItemList.Count; i++)
            {
                if (UICamera.selectedObject == _popupItemList[i].ObjItem)
                {
                    _touchedPopupList = true;
                    break;
                }
            }

            // For example, tapping empty space selects neither an item nor the opener, so the list
            // closes and mSelection is cleared for the next Show.
            if (_touchedPopupList == false && UICamera.selectedObject != mSelection)
            {
                _DeleteAllPopupItemObj();
                if (_spriteBG)
                    _spriteBG.enabled = false;
                _listOpened = false;
                mSelection = null;
            }
        }

        void _CalulateListBG()
        {
            if (_spriteBG != null)
            {
                // Width is the "ButtonListOpen" child's width plus 10. Height is |cellHeight|
                // times the entry count plus 8, so 3 entries with a cell height of 40 give 128.
                // Abs treats a negative cell height as positive.
                UISprite spriteList = Utility.findChildComponent<UISprite>(gameObject, "ButtonListOpen");
                _spriteBG.width = spriteList.width + 10;
                var bgCellHeight = (int)Mathf.Abs(_gridForPopupItems.cellHeight);
                _spriteBG.height = bgCellHeight * _popupItemList.Count + 8;
            }
        }
        #endregion
    }
}
