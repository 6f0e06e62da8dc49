/*
 * Fills one reusable scroll-list cell for a premium shop mission. UpdateData casts the cell data
 * and writes the mission title from the string table. It then runs one local routine three times
 * to fill the reward slots, repositions the grid, and reads the account's mission record to choose
 * between the reward grid and the completed stamp. The cell is reused for different rows, so every
 * slot and toggle is set again on each call instead of relying on what the previous row left.
 * Awake only sets the stamp's sprite name, once.
 */
using PO;
using PParam3;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class ShopMissionSlot : UIReuseScrollViewCell {
        [SerializeField]
        private UILabel _title;
        [SerializeField]
        private List<UIPrefabInstantiater> _rewardItemSlotInstantiaters;
        [SerializeField]
        private GameObject _complete;
        [SerializeField]
        private UIGrid _rewardItemGrid;

        /// <summary>
        /// Data of the row this cell currently shows; each UpdateData call replaces it.
        /// </summary>
        private WinShop.ShopMissionSlotCellData _currentCellData;

        /// <summary>
        /// Runs once per instance, so the stamp's sprite name is resolved from the localization
        /// resource string before any row is shown. A missing stamp object or sprite component is
        /// skipped.
        /// </summary>
        private void Awake()
        {
            if (_complete != null)
            {
                var sprite = _complete.GetComponent<UISprite>();
                if (sprite != null)
                {
                    sprite.spriteName = Utility.GetResourceLocalizationString(757859);
                }
            }
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            _currentCellData = (WinShop.ShopMissionSlotCellData)CellData;

            _title.text = StringTable.GetString((int)PParam._Table_ID.PrimiumShopMissionList, 0, _currentCellData.pparamData.Index);

            // Fills the reward slot at the given list position from one reward column. A cost type
            // of CT_None hides the slot. Otherwise the type and param become a currency type and
            // one branch fills the slot and returns: items get full item info and a touch popup,
            // while wings, rides, costumes and fairies get only an icon and count with no touch
            // handler. Any other currency falls through to the generic display at the end.
            var applyRewardActinon = new System.Action<int, int, int, int>((index, rewardCostType, rewardParam, rewardAmount) =>
            {
                if (rewardCostType == (int)PParamData_One.CostType.CT_None)
                {
                    //나가지 않은 보상은 보이지 않도록
                    _rewardItemSlotInstantiaters[index].gameObject.SetActive(false);
                    return;
                }
                else
                {
                    _rewardItemSlotInstantiaters[index].gameObject.SetActive(true);
                    var itemSlot = _rewardItemSlotInstantiaters[index].instance.GetComponent<ItemSlot>();

                    var currencyType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)rewardCostType, rewardParam);

                    if (currencyType == CurrencyType.Item)
                    {
                        var rewardItemData = PParam.Instance.GetData_Item(rewardParam);

                        // Clearing first matters because the same ItemSlot may still hold the
                        // previous row's reward.
                        itemSlot.EmptySlot();
                        itemSlot.SetInfo(rewardItemData, rewardAmount);
                        itemSlot.SetCallbackWhenTouch((_itemSlot) =>
                        {
                            ItemHelper.ShowSimpleView(CurrencyType.Item, rewardParam, rewardAmount);
                        });

                        return;
                    }
                    else if (currencyType == CurrencyType.Wing)
                    {
                        var rewardItemData = PParam.Instance.GetData_WingInfo(rewardParam);

                        itemSlot.EmptySlot();
                        itemSlot.SetIcon(rewardItemData.IconName);
                        itemSlot.SetCountLabel(rewardAmount);
                        // Passing null removes any touch handler left from an earlier row that
                        // showed an item.
                        itemSlot.SetCallbackWhenTouch(null);

                        return;
                    }
                    else if (currencyType == CurrencyType.Ride)
                    {
                        var rewardItemData = PParam.Instance.GetData_RideInfo(rewardParam);

                        itemSlot.EmptySlot();
                        itemSlot.SetIcon(rewardItemData.IconName);
                        itemSlot.SetCountLabel(rewardAmount);
                        itemSlot.SetCallbackWhenTouch(null);

                        return;
                    }
                    else if (currencyType == CurrencyType.Costume)
                    {
                        var rewardItemData = PParam.Instance.GetData_CostumeInfo(rewardParam);

                        itemSlot.EmptySlot();
                        itemSlot.SetIcon(rewardItemData.IconName);
                        itemSlot.SetCountLabel(rewardAmount);
                        itemSlot.SetCallbackWhenTouch(null);

                        return;
                    }
                    else if (currencyType == CurrencyType.Fairy)
                    {
                        var rewardItemData = PParam.Instance.GetData_Fairy(rewardParam);
                        itemSlot.EmptySlot();
                        itemSlot.SetIcon(rewardItemData.IconName);
                        itemSlot.SetCountLabel(rewardAmount);
                        itemSlot.SetCallbackWhenTouch(null);

                        return;
                    }

                    // Reached only for currency types not handled by the branches above; the
                    // currency type is passed as its int value.
                    itemSlot.EmptySlot();
                    itemSlot.SetInfo((int)currencyType, rewardAmount);
                    itemSlot.SetCallbackWhenTouch((_itemSlot) =>
                    {
                        ItemHelper.ShowSimpleView(currencyType, rewardParam, rewardAmount);
                    });
                }
            });

            // Reward columns are written in reverse order: column 1 goes to slot 2 and column 3 to
            // slot 0, so _rewardItemSlotInstantiaters needs at least three entries.
            applyRewardActinon(2, _currentCellData.pparamData.RewardType_1, _currentCellData.pparamData.RewardParam_1, _currentCellData.pparamData.RewardAmount_1);
            applyRewardActinon(1, _currentCellData.pparamData.RewardType_2, _currentCellData.pparamData.RewardParam_2, _currentCellData.pparamData.RewardAmount_2);
            applyRewardActinon(0, _currentCellData.pparamData.RewardType_3, _currentCellData.pparamData.RewardParam_3, _currentCellData.pparamData.RewardAmount_3);
            // Repositions after slots were shown or hidden, so the grid layout matches the rewards
            // that are now active.
            _rewardItemGrid.Reposition();

            var data = Singleton<Account>.Instance.ShopDataContainer.GetShopMissionsData(_currentCellData.pparamData.Index);
            // No server record exists for this mission: the rewards are shown, the stamp is
            // hidden, and the title key is logged before returning.
            if (data == null)
            {
                _complete.SetActive(false);
                _rewardItemGrid.gameObject.SetActive(true);

                var key = StringTable.GetString((int)PParam._Table_ID.PrimiumShopMissionList, 0, _currentCellData.pparamData.Index);

                Debug.LogFormat("상점로그 - UI 업데이트시 서버에 데이터가 존재하지 샵미션 : {0}", key);
                return;
            }

            // Only Received swaps the reward grid for the completed stamp; New, Proceeding and
            // Completed keep the rewards visible. A state not listed here leaves both objects as
            // the previous row set them.
            switch (data.State)
            {
                case Shared.AchievementState.New:
                case Shared.AchievementState.Proceeding:
                    _rewardItemGrid.gameObject.SetActive(true);
                    _complete.SetActive(false);
                    break;
                case Shared.AchievementState.Completed:
                    _rewardItemGrid.gameObject.SetActive(true);
                    _complete.SetActive(false);
                    break;
                case Shared.AchievementState.Received:
                    _rewardItemGrid.gameObject.SetActive(false);
                    _complete.SetActive(true);
                    break;
            }

            var shopMissionKey = StringTable.GetString((int)PParam._Table_ID.PrimiumShopMissionList, 0, data.Index);
            Debug.LogFormat("상점로그 - UI 업데이트시 최종 샵 미션 상태 : {0} - {1}", shopMissionKey, data.State.ToString());
        }
    }

}
