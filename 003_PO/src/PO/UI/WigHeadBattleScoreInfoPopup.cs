/*
 * Builds a popup that lists MVP rewards by rank. On Awake it wires the close button and reads
 * every RVRMVPReward row whose RVRReward matches a fixed ID. It sorts those rows by rank and
 * instantiates one WigHeadBattleMVPRewardListItem per row, each showing its rank, a coin amount
 * and optionally an item. Open registers with the world's escape manager and shows the popup. The
 * close button, the escape key and window-close all lead to _Close, which resets scrolling,
 * releases the escape registration and hides the popup.
 */
using UnityEngine;
using PParam3;
using System.Collections.Generic;

namespace PO.UI
{
    /// <summary>
    /// One rank row. Each SetReward call appends another reward entry to its grid, so Reposition
    /// must follow the last call.
    /// </summary>
    class WigHeadBattleMVPRewardListItem : Widget
    {
        [SerializeField] GameObject _rewardItem;
        [SerializeField] UIGrid _grid;
        [SerializeField] UILabel _lblRank;

        readonly string NUMBER_FORMAT = "{0:N0}";

        public WigHeadBattleMVPRewardListItem() : base(PO.UpdateType.None) { }
        protected override void Awake()
        {
            base.Awake();
            
        }

        /// <summary>
        /// The string for ID 211472 is used as a format string, with the rank as its argument.
        /// </summary>
        public void SetRank(int rank)
        {
            _lblRank.text = string.Format(StringTable.GetString(211472), rank);
        }

        /// <summary>
        /// Clones the _rewardItem template under the grid. With null itemData only the amount label
        /// is filled, and the template's imgIcon stays as authored; the popup uses this for the
        /// coin entry. With an item, imgIcon is hidden and an item slot scaled to 0.4 is placed at
        /// ItemSlotPosition.
        /// </summary>
        public void SetReward(PParamData_One.Data_Item itemData, int amount)
        {
            GameObject obj = GameObject.Instantiate(_rewardItem);
            obj.transform.SetParent(_grid.transform, false);
            obj.SetActive(true);

            // The template must contain children named ItemSlotPosition, imgIcon and lblAmount. If
            // one is missing, Find returns null and the GetComponent call on it fails.
            Transform iconPosition = obj.transform.Find("ItemSlotPosition").GetComponent<Transform>();
            UITexture uiIcon = obj.transform.Find("imgIcon").GetComponent<UITexture>();
            UILabel lblAmount = obj.transform.Find("lblAmount").GetComponent<UILabel>();

            if (itemData != null)
            {
                uiIcon.gameObject.SetActive(false);
                ItemSlot itemSlot = ItemHelper.CreateItemSlot(iconPosition, 1.0f);
                itemSlot.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                // The slot gets amount 0; lblAmount shows the quantity instead.
                Logic.Items.SetReward(itemSlot, PParamData_One.CostType.CT_Item, itemData.ID, 0, false);
            }
            
            if(lblAmount != null)
            {
                System.Globalization.CultureInfo culture = Utility.GetCultureInfo();
                lblAmount.text = string.Format(culture, NUMBER_FORMAT, amount);
            }
        }

        public void Reposition()
        {
            _grid.Reposition();
        }
    }

    class WigHeadBattleScoreInfoPopup : Widget , IEscapeKeyListener
    {
        [SerializeField] private WigHeadBattleMVPRewardListItem _rewardListItem;
        [SerializeField] private GameObject _content; 
        [SerializeField] private GameObject _btnClose;
        [SerializeField] private UIGrid _rewardGrid;
        [SerializeField] private UIScrollView _scrollview;

        EscapeListenerInfo _escape_info = null;
        public WigHeadBattleScoreInfoPopup() : base(PO.UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_btnClose, (ButtonHandler x) => { _Close(); });
            _SetContent();
        }

        private void _SetContent()
        {
            // Keeps only rows tied to reward ID 760671, the same ID the result tab uses for its
            // invite reward.
            List<PParamData_One.Data_RVRMVPReward> rewardDataList = PParam.FindDataList<int, PParamData_One.Data_RVRMVPReward>(PParam.Instance.GetAllData_RVRMVPReward(), (PParamData_One.Data_RVRMVPReward x) => { return (x.RVRReward == 760671); });
            rewardDataList.Sort((PParamData_One.Data_RVRMVPReward x, PParamData_One.Data_RVRMVPReward y) => { return x.Rank.CompareTo(y.Rank); }); // rank를 기준으로 오름차순 정렬

            // Every row gets its coin entry first. The item entry is added only when RewardItemID
            // is non-zero and the item table has that ID.
            for (int i=0; i<rewardDataList.Count; ++i)
            {
                WigHeadBattleMVPRewardListItem listItem = GameObject.Instantiate(_rewardListItem);
                listItem.transform.SetParent(_rewardGrid.transform, false);
                listItem.gameObject.SetActive(true);

                listItem.SetRank(rewardDataList[i].Rank);
                listItem.SetReward(null, rewardDataList[i].RewardCoin);
                
                if(rewardDataList[i].RewardItemID != 0)
                {
                    PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(rewardDataList[i].RewardItemID);
                    if (itemData != null)
                    {
                        listItem.SetReward(itemData, rewardDataList[i].RewardItemAmount);
                    }
                }

                listItem.Reposition();
            }

            // The outer grid and the content collider are updated only after all rows exist, so
            // the scroll area covers the full list.
            _rewardGrid.Reposition();
            NGUITools.UpdateWidgetCollider(_content);
        }

        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();

            _Close();
        }

        public void Open()
        {
            // The listener handle is kept so _Close can release it.
            _escape_info = World.Instance.EscapeManager.AddListner(this, 0);
            this.gameObject.SetActive(true);
        }

        public void OnTouchEscapeKey()
        {
            _Close();
        }
        
        /// <summary>
        /// The null check and reset let several close paths run this one after another without
        /// releasing the escape listener twice.
        /// </summary>
        private void _Close()
        {
            _scrollview.ResetPosition();

            if (_escape_info != null)
            {
                _escape_info.Release();
                _escape_info = null;
            }

            this.gameObject.SetActive(false); 
        }
    }
}
