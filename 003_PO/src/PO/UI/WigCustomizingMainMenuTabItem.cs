/*
 * One foldable category tab with a name label, a background sprite and a grid holding its menu
 * items. SetFolding swaps the background between the selected and deselected sprites and hides or
 * shows the grid, and GetUIGrid hands the grid to the owning menu so that it can fill it.
 */
using PO;
using UnityEngine;

namespace PO.UI
{
    internal class WigCustomizingMainMenuTabItem : Widget
    {
        [SerializeField] private UISprite _imgBack = null;
        [SerializeField] private UILabel _lblName = null;
        [SerializeField] private UIGrid _grid = null;

        private readonly string SELECT_BACK_IMAGE = "select_back_02";
        private readonly string DESELECT_BACK_IMAGE = "select_back_01";

        public WigCustomizingMainMenuTabItem() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
        }

        /// <summary>
        /// Sets the folding.
        /// </summary>
        /// <param name="isFolding">If set to <c>true</c> is folding.</param>
        public void SetFolding(bool isFolding)
        {
            string backName = string.Empty;

            // Folding
            if (isFolding)
            {
                backName = DESELECT_BACK_IMAGE;
                // Deactivating the grid hides every menu item inside it together with it.
                _grid.gameObject.SetActive(false);
            }
            // Unfolding
            else
            {
                backName = SELECT_BACK_IMAGE;
                _grid.gameObject.SetActive(true);
            }

            _imgBack.spriteName = backName;
            // The grid is repositioned in both states, so its layout is current whenever it is
            // shown again.
            _grid.Reposition();
        }

        /// <summary>
        /// Sets the name of the tab.
        /// </summary>
        /// <param name="name">Name.</param>
        public void SetTabName(string name)
        {
            _lblName.text = name;
        }

        public UIGrid GetUIGrid()
        {
            return _grid;
        }
    }
}
