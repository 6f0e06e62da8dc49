/*
 * Shows a choose-one reward box as a scrolling row of slots. Open activates the widget and stores
 * a close callback. Init registers an escape-key listener, clears the grid, resolves the box item
 * into its reward group, drops rows not flagged for the current hero, spawns a ChoiceRewardSlot
 * for each remaining row and lays the row out. Close can come from the close button or the escape
 * key; it hides the widget, releases the listener and runs the stored callback once.
 */
using PParam3;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigChoiceReward : Widget, IEscapeKeyListener
    {
        #region Inspector

        [SerializeField]
        private UIGrid _grid;

        [SerializeField]
        private UIScrollView _scrollView;

        [SerializeField]
        private GameObject _btnClose;

        #endregion Inspector

        /// <summary>
        /// Set by Open and cleared by Close just before it is invoked.
        /// </summary>
        private Action _closeCallback;
        private EscapeListenerInfo _escapeInfo;
        private List<int> _itemIDList = new List<int>();
        private readonly int GRID_CENTER_X = -53;
        private readonly int GRID_TOPLEFT_X = -290;
        private Vector2 _clipOffset = Vector2.zero;
        private Vector3 _originPos = Vector3.zero;
        

        public WigChoiceReward() : base(PO.UpdateType.None)
        {
            
        }

        protected override void Awake()
        {
            base.Awake();

            // The close button is wired once in Awake, so the same handler serves every later Open
            // and Init cycle.
            ButtonHandler.Click(_btnClose, delegate (ButtonHandler v) { Close(); });

        }
        public void Open(Action closeCallback)
        {
            this.gameObject.SetActive(true);            
            _closeCallback = closeCallback;
        }

        public void Init(long boxIdx)
        {
            // The returned handle is kept so that Close can release this registration.
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);

            _ClearGridAll();
            // The box is looked up by its inventory index. Its PParamID selects the
            // unidentified-item info, and that info's Group1 chooses which reward-group rows are
            // offered.
            var itemData = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(boxIdx);

            // 유니크 상자 아이템 정보 얻기
            var rewardData = PParam.Instance.GetData_UnidentifiedItemInfo(itemData.PParamID);

            // 리워드 그룹 데이터 얻기
            var rewardGroupDataList = PParam.FindDataList(PParam.Instance.GetAllData_RewardGroupInfo(), v => v.Group == rewardData.Group1);

            // 직업별 필터링
            _itemIDList = null;

            // Keeps only rows whose prop field for the current hero class is exactly 10000000; for
            // a warrior, a row with WarriorProp 5000 is removed. After each removal, i-- makes the
            // loop revisit the same index, which now holds the element that moved down into it.
            for (int i = 0; i < rewardGroupDataList.Count; i++)
            {
                if (Singleton<Account>.Instance.CurrentHeroID == PParamData_One._ID_Hero.H_Warrior && rewardGroupDataList[i].WarriorProp != 10000000)
                {
                    rewardGroupDataList.Remove(rewardGroupDataList[i]);
                    i--;
                }
                if (Singleton<Account>.Instance.CurrentHeroID == PParamData_One._ID_Hero.H_Assassin && rewardGroupDataList[i].AssassinProp != 10000000)
                {
                    rewardGroupDataList.Remove(rewardGroupDataList[i]);
                    i--;
                }
                if (Singleton<Account>.Instance.CurrentHeroID == PParamData_One._ID_Hero.H_Mage && rewardGroupDataList[i].MageProp != 10000000)
                {
                    rewardGroupDataList.Remove(rewardGroupDataList[i]);
                    i--;
                }
                if (Singleton<Account>.Instance.CurrentHeroID == PParamData_One._ID_Hero.H_Gunslinger && rewardGroupDataList[i].GunslingerProp != 10000000)
                {
                    rewardGroupDataList.Remove(rewardGroupDataList[i]);
                    i--;
                }
            }

            // Rows whose RewardParam has no item data get no slot. The layout below still counts
            // them, because it uses rewardGroupDataList.Count.
            for (int i = 0; i < rewardGroupDataList.Count; i++)
            {
                var itemData2 = PParam.Instance.GetData_Item(rewardGroupDataList[i].RewardParam);
                if (itemData2 != null)
                {
                    // The loaded object is parented under the grid and placed at the grid origin;
                    // Reposition later assigns its real cell position.
                    var prefab = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component/UIPrefab_ChoiceRewardSlot", false) as GameObject;
                    prefab.transform.parent = _grid.transform;
                    // Slot scale follows this widget's own local x and y scale, with z fixed at 1.
                    prefab.transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 1f);
                    prefab.transform.localPosition = Vector3.zero;
                    var comp = prefab.GetComponent<ChoiceRewardSlot>();

                    comp.SetInfo(rewardGroupDataList[i].Ceiling, boxIdx, rewardGroupDataList[i].RewardParam, rewardGroupDataList[i].RewardMin);
                    // Giving each slot a UIDragScrollView bound to _scrollView lets a drag that
                    // starts on a slot scroll the list.
                    var drag = comp.GetOrAddComponent<UIDragScrollView>();
                    if (drag != null)
                    {
                        drag.scrollView = _scrollView;
                    }
                }
            }

            // Three or fewer rows are centred at x 0; more are left-pivoted from the panel's left
            // edge. For example, a panel width of 600 and a cellWidth of 200 give 600/2*-1+200/2 =
            // -200, so the first cell's centre sits half a cell inside the left edge.
            _grid.transform.SetLocalPositionX(rewardGroupDataList.Count <= 3 ? 0.0f : _scrollView.panel.width / 2 * -1 + _grid.cellWidth / 2);
            _grid.pivot = rewardGroupDataList.Count <= 3 ? UIWidget.Pivot.Center : UIWidget.Pivot.Left;
            _grid.Reposition();

            // Resets the scroll view's horizontal offset so that a reopened list starts at its
            // left end.
            FocusFormerPos(_originPos, _clipOffset);
        }

        /// <summary>
        /// DestroyImmediate removes the children at once. This keeps the Reposition here, and the
        /// slots Init adds afterwards, from seeing old children that Destroy would leave in place
        /// until the end of the frame.
        /// </summary>
        private void _ClearGridAll()
        {
            if (_grid != null)
            {
                var childList = _grid.GetChildList();

                for (int i = 0; i < childList.Count; ++i)
                {
                    GameObject.DestroyImmediate(childList[i].gameObject);
                }

                _grid.Reposition();
            }
        }

        /// <summary>
        /// Both arguments are overwritten from the scroll view's current values before use. Only
        /// the x of the local position and the x of the clip offset are zeroed; y keeps its current
        /// value.
        /// </summary>
        public void FocusFormerPos(Vector2 clipOffset, Vector3 localPos)
        {
            if (_grid != null)
            {
                if (_scrollView != null)
                {
                    localPos = _scrollView.transform.localPosition;
                    clipOffset = _scrollView.panel.clipOffset;

                    localPos.x = 0.0f;
                    clipOffset.x = 0.0f;

                    if (_scrollView.panel != null)
                    {
                        _scrollView.panel.clipOffset = clipOffset;
                        _scrollView.transform.localPosition = localPos;
                    }
                }
            }
        }
        /// <summary>
        /// Reached through the listener registered in Init; it does exactly what the close button
        /// does.
        /// </summary>
        public void OnTouchEscapeKey()
        {
            Close();
        }

        /// <summary>
        /// Every step is guarded, so a second Close releases nothing more and does not run the
        /// callback again.
        /// </summary>
        public void Close()
        {
            this.gameObject.SetActive(false);

            if (_scrollView != null)
            {
                _scrollView.DisableSpring();
            }

            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }

            if (_closeCallback != null)
            {
                // The callback is cleared before it runs, so a Close reached from inside it does
                // not invoke it a second time.
                var callback = _closeCallback;
                _closeCallback = null;
                callback();
            }
        }
    }
}
