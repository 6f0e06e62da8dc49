/*
 * Draws one achievement row in a reusable scroll view and sends a reward claim when its button is
 * pressed. Awake builds the reward slot under the grid, wires the reward button and removes the
 * cheat button. The scroll view then calls UpdateData for each binding. It stores the
 * achievement's PParamID for the button, fills in the category icon, text, progress and reward,
 * and then shows either the reward button (Completed) or the progress label (any other state).
 */
using PO.Logic;
using UnityEngine;

namespace PO.UI
{
    public class AchivementItem : UIReuseScrollViewCell
    {
        [SerializeField] private UITexture _categoryIcon;
        [SerializeField] private UILabel _title;
        [SerializeField] private UILabel _description;
        [SerializeField] private UISlider _progressSlider;
        [SerializeField] private UISprite _progressForground;
        [SerializeField] private UILabel _progressRate;
        [SerializeField] private UILabel _progressState;
        [SerializeField] private UIGrid _rewardSlotGrid;
        [SerializeField] private GameObject _rewardButton;
        [SerializeField] private GameObject _progressLabel;
        [SerializeField] private GameObject _cheatButton;


        /// <summary>
        /// The array has one element. Awake fills it, and _SetReward only ever uses index 0.
        /// </summary>
        private ItemSlot[] _rewardSlot = new ItemSlot[1];
        /// <summary>
        /// Cells are reused, so this value is overwritten on every UpdateData. A click always
        /// claims the achievement the cell currently shows.
        /// </summary>
        private int _achivementPParamId;

        void Awake()
        {
            for (int i = 0; i < _rewardSlot.Length; i++)
            {
                _rewardSlot[i] = ItemHelper.CreateItemSlot(_rewardSlotGrid.transform);
            }

            _rewardSlotGrid.Reposition();

            ButtonHandler.Click(_rewardButton, (e) => { _receivedReward(); });
            // The cheat button is destroyed as soon as the cell wakes, so it is never shown.
            Destroy(_cheatButton);
        }

        private void _receivedReward()
        {
            Logic.Achievement.Req_AchievementReward(_achivementPParamId);
        }

        public override void UpdateData(IReuseCellData CellData)
        {
            // The data must be an AchievementCellData. Any other type makes the "as" cast yield
            // null, and reading AchievementInfo then throws.
            AchievementInfo info = (CellData as AchievementCellData).AchievementInfo;
            _achivementPParamId = info.PParamID;
            _SetIcon(info.Category);
            // Formats the amount with the culture's digit grouping, for example 10000 becomes
            // "10,000" under an English culture. The result is substituted into the {0}
            // placeholder of Desc.
            var countText = string.Format(Utility.GetCultureInfo(), "{0:N0}", info.ConditionAmount);
            _SetDescriptioin(info.Title, string.Format(info.Desc, countText));
            _SetProgressRate(info.State, info.ProgressCount, info.ConditionAmount);
            _SetReward(info.RewardType, info.RewardParamID, info.RewardAmount, info.RewardTitleID);

            if (info.State == Shared.AchievementState.Completed)
            {
                _rewardButton.SetActive(true);
                _progressLabel.SetActive(false);
            }
            else
            {
                _rewardButton.SetActive(false);
                _progressLabel.SetActive(true);
            }
        }

        void _SetIcon(PParam3.PParamData_One.AchievementCategory category)
        {
            // A category outside the four cases keeps string.Empty as the key passed to GetIcon.
            string iconKey = string.Empty;
            switch (category)
            {
                case PParam3.PParamData_One.AchievementCategory.AG_Growth:
                    iconKey = "ETC/achievement_icon_01";
                    break;
                case PParam3.PParamData_One.AchievementCategory.AG_Item:
                    iconKey = "ETC/achievement_icon_02";
                    break;
                case PParam3.PParamData_One.AchievementCategory.AG_Battle:
                    iconKey = "ETC/achievement_icon_03";
                    break;
                case PParam3.PParamData_One.AchievementCategory.AG_Adventure:
                    iconKey = "ETC/achievement_icon_04";
                    break;
            }
            _categoryIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(iconKey);
        }

        void _SetDescriptioin(string title, string desc)
        {
            _title.text = title;
            _description.text = desc;
        }

        void _SetProgressRate(Shared.AchievementState state, int progressCount, int targetCount)
        {
            // The ratio is not clamped. For example, 30 of 120 gives 0.25 and "25%", and 150 of
            // 100 gives a rate text of "150%".
            var per = (float)progressCount / targetCount;
            _progressSlider.value = per;
            // The cast truncates rather than rounds, so 0.999 shows as "99%".
            _progressRate.text = string.Format("{0}%", (int)(per * 100f));
            var culture = Utility.GetCultureInfo();
            var progressCountText = string.Format(culture, "{0:N0}", progressCount);
            var targetCountText = string.Format(culture, "{0:N0}", targetCount);
            // Both branches write the same count text. Only the foreground sprite differs:
            // window_17 when completed, window_15 otherwise.
            if (state == Shared.AchievementState.Completed)
            {
                _progressState.text = string.Format("{0}  /  {1}", progressCountText, targetCountText);
                _progressForground.spriteName = "window_17";
                return;
            }
            else
            {
                _progressState.text = string.Format("{0}  /  {1}", progressCountText, targetCountText);
                _progressForground.spriteName = "window_15";
            }
        }

        /// <summary>
        /// Picks one of three displays. Item rewards use the item's data. Non-item rewards with a
        /// positive title id show that title's icon. All other rewards show the currency type with
        /// its amount.
        /// </summary>
        void _SetReward(CurrencyType rewardType, int rewardId, int amount, int rewardTitleID = 0)
        {
            if (rewardType == CurrencyType.Item)
            {
                // Each touch callback captures this call's parameters, so the popup shows the
                // reward that was bound when the callback was set.
                _rewardSlot[0].SetInfo(PParam.Instance.GetData_Item(rewardId), amount);
                _rewardSlot[0].SetCallbackWhenTouch((slot) =>
                {
                    ItemHelper.ShowSimpleView(rewardType, rewardId, amount, true, WinID.Achievement);
                });
            }
            else
            {
                if(rewardTitleID > 0)
                {
                    // 칭호 슬롯처리
                    TitleInfo titleInfo = Singleton<Account>.Instance.TitleContainer.GetTitleByID(rewardTitleID);
                    // If the account has no title with this id, the method returns before touching
                    // the slot. A reused cell then keeps whatever the slot showed for its previous
                    // achievement.
                    if (titleInfo == null)
                        return;

                    // 칭호 아이콘명 얻어오기
                    string iconName = Logic.Title.GetIconName(titleInfo.Category);
                    _rewardSlot[0].SetIcon(iconName, false);
                    // Title rewards have no amount, so the count is set to 0 and the popup is
                    // opened with an amount of 0.
                    _rewardSlot[0].SetCountLabel(0, "FFFFFFFF", false);

                    _rewardSlot[0].SetCallbackWhenTouch((slot) =>
                    {
                        ItemHelper.ShowSimpleView(rewardType, rewardTitleID, 0, true, WinID.Achievement);
                    });
                }
                else
                {
                    // The currency type's numeric value is passed as the slot's id.
                    _rewardSlot[0].SetInfo((int)rewardType, amount);
                    _rewardSlot[0].SetCallbackWhenTouch((slot) =>
                    {
                        ItemHelper.ShowSimpleView(rewardType, rewardId, amount, true, WinID.Achievement);
                    });
                }
            }
        }
    }
}
