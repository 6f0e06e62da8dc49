/*
 * Represents one numbered dungeon entry in a scroll list. Init binds a dungeon ID, a zero-based
 * position and a click callback, and OnClick reports that bound ID back to the callback. The lock,
 * select and badge setters only swap the visible sprites and labels.
 */
namespace PO.UI
{
    using PParam3;
    using System;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class DungeonListScrollItem : MonoBehaviour
    {
        [SerializeField]
        private UILabel _dungeonNumber;
        [SerializeField]
        private UISprite _frame;
        [SerializeField]
        private UISprite _lockImg;
        [SerializeField]
        private BadgeItem _badge;
        private PParamData_One._ID_DungeonInfo _deungeonID;
        /// <summary>
        /// Stays -1 until Init runs, so Index reads -1 for an item that was never initialised.
        /// </summary>
        private int _index = -1;
        private Action<PParamData_One._ID_DungeonInfo> _onClickDungeonScrollItem;

        public PParamData_One._ID_DungeonInfo GetDungeonID()
        {
            return this._deungeonID;
        }

        public float GetItemWidth()
        {
            return (float) this._frame.width;
        }

        public void Init(PParamData_One._ID_DungeonInfo dungeonID, int index, Action<PParamData_One._ID_DungeonInfo> onClickCallback)
        {
            this._index = index;
            this._deungeonID = dungeonID;
            // Shows a one-based number with N0 formatting, so index 0 reads 1 and index 999 reads
            // 1,000 in cultures that group by thousands.
            this._dungeonNumber.text = (index + 1).ToString("N0");
            this._onClickDungeonScrollItem = onClickCallback;
        }

        public void OnClick()
        {
            if (this._onClickDungeonScrollItem != null)
            {
                this._onClickDungeonScrollItem(this._deungeonID);
            }
        }

        public void SetBadge(bool active)
        {
            // The badge is optional, so an item without one ignores this call.
            if (this._badge != null)
            {
                this._badge.SetBadge(active ? BadgeState.New : BadgeState.Hide);
            }
        }

        public void SetLock(bool isLock)
        {
            // The lock image and the dungeon number are never shown at the same time.
            this._lockImg.enabled = isLock;
            this._dungeonNumber.enabled = !isLock;
        }

        public void SetSelect(bool isSelected)
        {
            if (isSelected)
            {
                this._frame.spriteName = "window_select_12";
                this._lockImg.spriteName = "button_lock_on_2";
            }
            else
            {
                this._frame.spriteName = "button_tap_8";
                this._lockImg.spriteName = "button_lock_on";
            }
        }

        public int Index
        {
            get
            {
                return this._index;
            }
        }
    }
}
