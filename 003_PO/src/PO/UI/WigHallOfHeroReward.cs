/*
 * Shows the two awaken-level rewards, low at index 0 and high at index 1 in every serialized
 * array, so each array needs at least two elements. Awake wires the two claim buttons and fills
 * the reward names from the item table. UpdateUI shows the counts and enables or disables each
 * button and badge.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace PO.UI
{
    /// <summary>
    /// 명예의 전당 UI 관련 코드 정리
    /// WinHallOfHero으로부터 명예의 전당 UI 정보를 가져와서 분리해서 처리한다.
    /// 
    /// 각성 레벨 보상 UI 처리 담당한다.
    /// </summary>
    public class WigHallOfHeroReward : Widget
    {
        public WigHallOfHeroReward() : base(UpdateType.None) { }


        [SerializeField]
        UILabel[] _labelRewards;

        [SerializeField]
        UILabel[] _labelCounts;

        [SerializeField]
        BadgeItem[] _BadgeItems;

        [SerializeField]
        GameObject[] _objButtons;


        protected override void Awake()
        {
            base.Awake();

            // Each button sends 1 in its own argument position and 0 in the other.
            ButtonHandler.Click(_objButtons[0], (v) =>
            {
                Logic.HallOfHero.ReqReceiveAwakenReward(1, 0);
            });

            ButtonHandler.Click(_objButtons[1], (v) =>
            {
                Logic.HallOfHero.ReqReceiveAwakenReward(0, 1);
            });


            _InitRewardText();
        }

        /// <summary>
        /// If the low item is missing, the method returns before the high label is set, so both
        /// labels are left without names.
        /// </summary>
        private void _InitRewardText()
        {
            var itemRewardLow = PParam.Instance.GetData_Item(SharedConstants.AWAKEN_REWARD_LOW_ITEM);
            if (itemRewardLow == null)
            {
                Logger.error("각성 레벨 보상이 없는 아이템이다 : {0}", SharedConstants.AWAKEN_REWARD_LOW_ITEM);
                return;
            }
            _labelRewards[0].text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, itemRewardLow.ID);

            var itemRewardHigh = PParam.Instance.GetData_Item(SharedConstants.AWAKEN_REWARD_HIGH_ITEM);
            if (itemRewardHigh == null)
            {
                Logger.error("각성 레벨 보상이 없는 아이템이다 : {0}", SharedConstants.AWAKEN_REWARD_HIGH_ITEM);
                return;
            }
            _labelRewards[1].text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, itemRewardHigh.ID);
        }

        /// <summary>
        /// Example: (2, 0) makes the first button active with sprite button_1_3 and an Always
        /// badge, and the second inactive with button_1_4 and a hidden badge.
        /// </summary>
        public void UpdateUI(int low, int high)
        {
            _labelCounts[0].text = low.ToString();
            _labelCounts[1].text = high.ToString();

            if (low > 0)
            {
                _objButtons[0].GetComponent<UISprite>().spriteName = "button_1_3";
                _objButtons[0].GetComponent<ButtonHandler>().IsEnabled = true;
                _BadgeItems[0].SetBadge(BadgeState.Always);
            }
            else
            {
                _objButtons[0].GetComponent<UISprite>().spriteName = "button_1_4";
                _objButtons[0].GetComponent<ButtonHandler>().IsEnabled = false;
                _BadgeItems[0].SetBadge(BadgeState.Hide);
            }

            if (high > 0)
            {
                _objButtons[1].GetComponent<UISprite>().spriteName = "button_1_3";
                _objButtons[1].GetComponent<ButtonHandler>().IsEnabled = true;
                _BadgeItems[1].SetBadge(BadgeState.Always);
            }
            else
            {
                _objButtons[1].GetComponent<UISprite>().spriteName = "button_1_4";
                _objButtons[1].GetComponent<ButtonHandler>().IsEnabled = false;
                _BadgeItems[1].SetBadge(BadgeState.Hide);
            }
        }
    }
}
