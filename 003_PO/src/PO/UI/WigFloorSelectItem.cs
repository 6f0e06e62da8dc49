/*
 * Drives one row of a floor picker: either a numbered floor or a border row that marks the top or
 * bottom of the scrollable range. SetFloorInfo decides which child widgets appear for a given
 * floor value, and SetState colors the floor label and toggles the lock icon for the open/closed
 * and selected/deselected combinations. SetRewardInfo only stores a target floor and reward list;
 * the CoroBuildRewardSlot coroutine later turns that list into up to four icon-only slots in the
 * reward grid, one per frame, and then drops the list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WigFloorSelectItem : MonoBehaviour
    {
        /// <summary>
        /// Combines open/closed with selected/deselected; SetState maps each of the four values to
        /// a label color.
        /// </summary>
        public enum State
        {
            OPEN_DESELECT,
            OPEN_SELECT,
            CLOSE_DESELECT,
            CLOSE_SELECT,
        }

        /// <summary>
        /// Negative sentinel floor values that SetFloorInfo recognizes; only the two border values
        /// get a visible row, and any other value of 0 or below, including FloorEmptyDummy, leaves
        /// the row fully hidden.
        /// </summary>
        public const int FloorTopBorder = -1;
        public const int FloorBottomBorder = -2;
        public const int FloorEmptyDummy = -3;

        [SerializeField]
        UISprite _sprite_BG;

        [SerializeField]
        UISprite _sprite_LockIcon;

        [SerializeField]
        UILabel _label_FixFloor;

        [SerializeField]
        UILabel _labelFloor;

        [SerializeField]
        UILabel _label_Border;

        [SerializeField]
        UIGrid _uiGrid_Reward;

        [SerializeField]
        GameObject _prefab_rewardSlot;


        /// <summary>
        /// Holds the last value passed to SetFloorInfo, so it can also be one of the negative
        /// sentinels.
        /// </summary>
        public int floor { get; private set; }

        public State CurrState { get; private set; }

        void Awake()
        {
            floor = 0;
        }

        /// <summary>
        /// The lock icon shows only for the two CLOSE states and stays hidden when lastFloor is
        /// set. CLOSE_SELECT on the last floor takes the same color as OPEN_SELECT instead of its
        /// own.
        /// </summary>
        public void SetState(State state, bool lastFloor = false)
        {
            CurrState = state;

            // The lock icon is optional here, so a missing reference skips only the icon logic;
            // the label color is still applied.
            if (_sprite_LockIcon != null)
            {
                if (state == State.CLOSE_DESELECT ||
                    state == State.CLOSE_SELECT)
                {
                    if(lastFloor)
                    {
                        _sprite_LockIcon.gameObject.SetActive(false);
                    }
                    else
                    {
                        _sprite_LockIcon.gameObject.SetActive(true);
                    }
                }
                else
                {
                    _sprite_LockIcon.gameObject.SetActive(false);
                }

            }

            var targetColor = Color.white;
            switch (state)
            {
                case State.OPEN_DESELECT:
                    targetColor = Utility.hexToColor("ffffff");
                    break;
                case State.OPEN_SELECT:
                    targetColor = Utility.hexToColor("ffff00");
                    break;
                case State.CLOSE_DESELECT:
                    targetColor = Utility.hexToColor("808080");
                    break;
                case State.CLOSE_SELECT:
                    if(lastFloor)
                    {
                        targetColor = Utility.hexToColor("ffff00");
                    }
                    else
                    {
                        targetColor = Utility.hexToColor("FE5D5D");
                    }

                    break;
            }

            _labelFloor.color = targetColor;
        }

        /// <summary>
        /// Hides all four widgets first, so a reused row never keeps content from its previous
        /// floor; each branch then turns on only what it needs.
        /// </summary>
        public void SetFloorInfo(int floor, bool lastFloor)
        {
            this.floor = floor;

            _label_FixFloor.gameObject.SetActive(false);
            _labelFloor.gameObject.SetActive(false);
            _sprite_BG.gameObject.SetActive(false);
            _label_Border.gameObject.SetActive(false);

            // Border rows show only the border label. At the bottom, lastFloor selects the
            // alternative message.
            if (floor == FloorTopBorder
                || floor == FloorBottomBorder)
            {
                _label_Border.gameObject.SetActive(true);
                if (floor == FloorTopBorder)
                {
                    _label_Border.text = StringTable.GetString(_ID_TextTable.T_WINDOW_INFINITY_CANT_SCROLL_UP);
                }
                else
                {
                    if(lastFloor)
                    {
                        _label_Border.text = StringTable.GetString(_ID_TextTable.T_WINDOW_INFINITY_CANT_SCROLL_DOWN_2);
                    }
                    else
                    {
                        _label_Border.text = StringTable.GetString(_ID_TextTable.T_WINDOW_INFINITY_CANT_SCROLL_DOWN);
                    }
                }
                return;
            }
            else if(floor <= 0)
            {
                return;
            }

            

            _label_FixFloor.gameObject.SetActive(true);
            _labelFloor.gameObject.SetActive(true);
            _sprite_BG.gameObject.SetActive(true);

            string stageString = Utility.GetInfinityTowerFloorName(floor, false);
            _labelFloor.text = stageString;

            // Puts the lock icon 20 units to the left of the fixed label's width measured back
            // from its x. Example: label at x 100 with width 60 gives icon x = 100 - 60 - 20 = 20.
            _sprite_LockIcon.transform.SetLocalPositionX(_label_FixFloor.transform.localPosition.x - _label_FixFloor.width - 20.0f);
        }


        List<Data_RewardGroupInfo> _rewardGroupDataList;
        int _destFloor;
        /// <summary>
        /// Only stores its inputs; nothing is built until CoroBuildRewardSlot runs, so call this
        /// first.
        /// </summary>
        public void SetRewardInfo(int destFloor, List<Data_RewardGroupInfo> rewardGroupDataList)
        {
            _destFloor = destFloor;
            _rewardGroupDataList = rewardGroupDataList;
        }

        /// <summary>
        /// Rebuilds the reward grid only when a non-empty list was stored; the grid is repositioned
        /// in either case.
        /// </summary>
        public IEnumerator CoroBuildRewardSlot()
        {

            PParam.GetInfinityRewardData(_destFloor);
            if (_rewardGroupDataList != null &&
                0 < _rewardGroupDataList.Count)
            {
                int settingCount = 0;

                // Walks the children backwards so the remaining indices stay valid while each one
                // is detached. Detaching matters because Destroy completes only at the end of the
                // frame, and Reposition would otherwise still lay out the old slots.
                for (int c = _uiGrid_Reward.transform.childCount - 1; c >= 0; c--)
                {
                    Transform oldSlot = _uiGrid_Reward.transform.GetChild(c);
                    oldSlot.gameObject.SetActive(false);
                    oldSlot.parent = null;
                    Destroy(oldSlot.gameObject);
                }

                for (int i = 0; i < _rewardGroupDataList.Count; i++)
                {
                    GameObject clone = Instantiate<GameObject>(_prefab_rewardSlot);

                    var labels = clone.GetComponentsInChildren<UILabel>();

                    // Hides every label in the slot so only the reward icon remains visible.
                    foreach (var label in labels)
                    {
                        label.gameObject.SetActive(false);
                    }

                    // Turns off drag scrolling, the slot component and its button, so the slot is
                    // a display-only icon.
                    var reuseComps = clone.GetComponent<UIReuseDragScrollView>();
                    reuseComps.enabled = false;

                    clone.transform.parent = _uiGrid_Reward.transform;
                    clone.transform.localScale = Vector3.one;
                    clone.SetActive(true);
                    
                    ItemSlot itemSlot = clone.GetComponent<ItemSlot>();
                    itemSlot.enabled = false;
                    itemSlot.GetButtonHandler().IsEnabled = false;

                    var rewardGroupInfo = _rewardGroupDataList[i];
                    Logic.Items.SetReward_OnlyIcon(
                        itemSlot,
                        (CostType)rewardGroupInfo.RewardType,
                        rewardGroupInfo.RewardParam,
                        rewardGroupInfo.RewardMax);

                    // Dims the reward when the account's current tower floor is at or below the
                    // target floor.
                    itemSlot.SetDimmed(Singleton<Account>.Instance.CurrentInfinityTowerFloor <= _destFloor);
                    // Counts the slots built; the loop stops once four exist, so at most four are
                    // built, and the fourth skips the yield. Every earlier slot waits one frame
                    // before the next is built.
                    if (4 <= (++settingCount)) break;
                    yield return null;
                }
            }

            if (_uiGrid_Reward != null)
            {
                _uiGrid_Reward.Reposition();

                // Toggles the grid off and on so it refreshes after the reposition.
                _uiGrid_Reward.gameObject.SetActive(false);
                _uiGrid_Reward.gameObject.SetActive(true);
            }

            // Clears the stored list; running again without a new SetRewardInfo call leaves the
            // existing slots in place.
            _rewardGroupDataList = null;
        }
    }
}
