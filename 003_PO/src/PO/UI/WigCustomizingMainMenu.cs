/*
 * Builds a two-level customizing menu: each category is a foldable tab in a UITable, and each
 * tab's grid holds icon items for its menus. Awake calls _CreateCategory, which sorts all
 * categories by Order, creates one tab each and gathers the category-group rows that match the
 * category's group. Those rows, sorted by Order, become menu items through _CreateMenuItem. Three
 * dictionaries link category ids to tabs, menu ids to items and menu ids to categories; SelectMenu
 * relies on them to set the camera pivot, fold every other tab and highlight one item. Clicking a
 * tab selects its first menu, while clicking an item only highlights it and moves the camera; both
 * report the id through OnClickMenu.
 */
using PO;
using PO.UI;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    internal class WigCustomizingMainMenu : Widget
    {
        [SerializeField] private UITable _table = null;
        [SerializeField] private GameObject _categoryItem = null;
        [SerializeField] private GameObject _menuItem = null;

        /// <summary>
        /// Category id to its tab component, filled once in Awake.
        /// </summary>
        private Dictionary<int, WigCustomizingMainMenuTabItem> _dictCategoryItem = new Dictionary<int, WigCustomizingMainMenuTabItem>();
        /// <summary>
        /// Menu id to its item; only the first item created for a given menu id is stored.
        /// </summary>
        private Dictionary<int, GameObject> _dictMenuItem = new Dictionary<int, GameObject>();
        /// <summary>
        /// Lets SelectMenu find the tab to unfold; a menu id not created here makes that lookup
        /// throw KeyNotFoundException.
        /// </summary>
        private Dictionary<int, int> _dictMenuToCategory = new Dictionary<int, int>();

        /// <summary>
        /// Each menu item prefab needs a child with this name, because _OnClickMenuButton toggles
        /// it to show the highlight.
        /// </summary>
        private readonly string SELECTED_OBJECT_NAME = "imgSelected";

        /// <summary>
        /// Raised with the menu id after a tab or item click, but not by SelectMenu itself.
        /// </summary>
        public Action<int> OnClickMenu;

        public WigCustomizingMainMenu() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            // The menu is built once here, so SelectMenu finds empty dictionaries before Awake has
            // run.
            _CreateCategory();
        }

        /// <summary>
        /// Select the menu.
        /// </summary>
        /// <param name="menuID">Menu identifier.</param>
        public void SelectMenu(int menuID)
        {
            _SetCameraMode(menuID);
            _SelectMenuTab(_dictMenuToCategory[menuID]);
            _OnClickMenuButton(menuID);
            // Folding changes the tab heights, so the table is laid out again.
            _table.Reposition();
        }

        /// <summary>
        /// Sets the camera mode.
        /// </summary>
        /// <param name="pivotType">Pivot type.</param>
        public void SetCameraMode(PParam3.PParamData_One.CustomizingCameraPivotType pivotType)
        {
            // Sets the pivot directly, without looking up a menu row.
            SingletonMB<CameraAnchor>.Instance.GetCameraOffset<CameraOffset_Customizing>().SetPivotType(pivotType);
        }

        /// <summary>
        /// Sets the camera mode.
        /// </summary>
        /// <param name="menuID">Menu identifier.</param>
        private void _SetCameraMode(int menuID)
        {
            PParam3.PParamData_One.Data_CustomizingMenuInfo menuData = PParam.Instance.GetData_CustomizingMenuInfo(menuID);
            // The stored integer is cast to the pivot enum.
            SingletonMB<CameraAnchor>.Instance.GetCameraOffset<CameraOffset_Customizing>().SetPivotType((PParam3.PParamData_One.CustomizingCameraPivotType)menuData.CameraPivotType);
        }

        /// <summary>
        /// Selects the menu tab.
        /// </summary>
        /// <param name="categoryID">Category identifier.</param>
        private void _SelectMenuTab(int categoryID)
        {
            var enumerator = _dictCategoryItem.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Only the matching category is unfolded; an unknown id folds every tab.
                enumerator.Current.Value.SetFolding(enumerator.Current.Key == categoryID ? false : true);
            }
        }

        /// <summary>
        /// Raises the click menu button event.
        /// </summary>
        /// <param name="menuID">Menu identifier.</param>
        private void _OnClickMenuButton(int menuID)
        {
            var enumerator = _dictMenuItem.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // The highlight is shown on the matching item and hidden on all others.
                enumerator.Current.Value.transform.Find(SELECTED_OBJECT_NAME).gameObject.SetActive(enumerator.Current.Key == menuID ? true : false);
            }
        }

        /// <summary>
        /// Creates the category.
        /// </summary>
        private void _CreateCategory()
        {
            List<PParam3.PParamData_One.Data_CustomizingCategoryInfo> paramCategoryList = new List<PParam3.PParamData_One.Data_CustomizingCategoryInfo>();
            var enumeratorInCategory = PParam.Instance.GetAllData_CustomizingCategoryInfo().GetEnumerator();
            while (enumeratorInCategory.MoveNext())
            {
                // The values are copied into a list so that they can be sorted by Order.
                paramCategoryList.Add(enumeratorInCategory.Current.Value);
            }

            paramCategoryList.Sort((x, y) =>
            {
                return x.Order.CompareTo(y.Order);
            });

            Dictionary<int, PParam3.PParamData_One.Data_CustomizingCategoryGroupInfo> categoryGroupInfoDict = PParam.Instance.GetAllData_CustomizingCategoryGroupInfo();


            for (int iter = 0; iter < paramCategoryList.Count; ++iter)
            {
                GameObject item = GameObject.Instantiate<GameObject>(_categoryItem);
                item.transform.SetParent(_table.transform, false);
                item.SetActive(true);

                var categoryInfo = paramCategoryList[iter];

                // Add throws if two categories share an id.
                _dictCategoryItem.Add(categoryInfo.ID, item.GetComponent<WigCustomizingMainMenuTabItem>());

                var name = StringTable.GetString((int)PParam._Table_ID.CustomizingCategoryInfo, 0, categoryInfo.ID);
                _dictCategoryItem[categoryInfo.ID].SetTabName(name);

                List<PParam3.PParamData_One.Data_CustomizingCategoryGroupInfo> listCategoryGroupInfo = PParam.FindDataList<int, PParam3.PParamData_One.Data_CustomizingCategoryGroupInfo>(categoryGroupInfoDict, x =>
                {
                    // Rows belong to this category when their Group equals the category's
                    // CategoryGroup.
                    return x.Group == categoryInfo.CategoryGroup;
                });
                listCategoryGroupInfo.Sort((x, y) =>
                {
                    return x.Order.CompareTo(y.Order);
                });

                // The lambda captures this iteration's categoryInfo and row list. A click selects
                // the first row's menu, so a category with no rows throws
                // ArgumentOutOfRangeException when clicked.
                ButtonHandler.Click(item, x =>
                {
                    int menuID = listCategoryGroupInfo[0].CustomizingMenuInfoID;
                    SelectMenu(menuID);

                    if (OnClickMenu != null)
                        OnClickMenu(menuID);
                }).UseOffset = false;

                // The menu items go into this tab's own grid.
                _CreateMenuItem(categoryInfo.ID, listCategoryGroupInfo, _dictCategoryItem[categoryInfo.ID].GetUIGrid());
            }

            _table.Reposition();
        }

        /// <summary>
        /// Creates the menu item.
        /// </summary>
        /// <param name="CategoryID">Category identifier.</param>
        /// <param name="listCategoryGroupInfo">List category group info.</param>
        /// <param name="grid">Grid.</param>
        private void _CreateMenuItem(int CategoryID, List<PParam3.PParamData_One.Data_CustomizingCategoryGroupInfo> listCategoryGroupInfo, UIGrid grid)
        {
            for (int i = 0; i < listCategoryGroupInfo.Count; ++i)
            {
                GameObject item = GameObject.Instantiate<GameObject>(_menuItem);
                item.transform.SetParent(grid.transform, false);
                item.SetActive(true);

                PParam3.PParamData_One.Data_CustomizingMenuInfo menuInfo = PParam.Instance.GetData_CustomizingMenuInfo(listCategoryGroupInfo[i].CustomizingMenuInfoID);

                // A menu listed under more than one category keeps its first category and item.
                // Later copies are still created and clickable but are never highlighted.
                if (!_dictMenuToCategory.ContainsKey(menuInfo.ID))
                {
                    _dictMenuToCategory.Add(menuInfo.ID, CategoryID);
                    _dictMenuItem.Add(menuInfo.ID, item);
                }

                item.GetComponent<UISprite>().spriteName = menuInfo.MenuIcon;
                // An item click neither folds the tabs nor repositions the table, unlike
                // SelectMenu.
                ButtonHandler.Click(item, x =>
                {
                    _OnClickMenuButton(menuInfo.ID);
                    _SetCameraMode(menuInfo.ID);

                    if (OnClickMenu != null)
                        OnClickMenu(menuInfo.ID);
                });
            }

            grid.Reposition();
        }
    }
}
