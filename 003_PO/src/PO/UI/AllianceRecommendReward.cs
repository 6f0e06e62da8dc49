/*
 * Shows a reward panel for a recommended alliance. Awake hooks up the confirm button and the fixed
 * label texts, and Init fills the reward slot and item name from parameter data; touching the slot
 * opens a tooltip. Control passes onward through a stored one-shot callback. Either the confirm
 * button runs it, or CheckAllianceRecommendUI does, which closes the tooltip first, then the
 * panel, and otherwise falls through to the caller's callback.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class AllianceRecommendReward : MonoBehaviour
    {
        [SerializeField]
        private UILabel Title = null;
        [SerializeField]
        private ItemSlot RewardItem = null;
        [SerializeField]
        private UILabel RewardItemName = null;
        [SerializeField]
        private UILabel Description = null;
        [SerializeField]
        private GameObject ConfirmButton = null;
        [SerializeField]
        private UILabel ConfirmButtonText = null;
        [SerializeField]
        private RecommendRewardToolTip ToolTip = null;
        /// <summary>
        /// Runs once when the panel closes and is then cleared, so a second close does not run it
        /// again.
        /// </summary>
        private Action _OpenUICallback = null;

        private void Awake()
        {
            ButtonHandler.Click(ConfirmButton, _ClickConfirmButton);

            _SetStaticText();
        }

        public void Init()
        {
            // 아이템 데이터 갱신
            PParam3.PParamData_One.Data_PostInfo reward_post_data = PParam.Instance.GetData_PostInfo(739000);     // 추천 연맹 보상 데이터
            // When either lookup fails, Init logs and returns, leaving the slot, the name and the
            // touch handler as they were.
            if (reward_post_data == null)
            {
                Logger.error("추천 연맹 보상 데이터를 얻어올 수 없습니다. ID : Post_RecommendUnion");
                return;
            }

            PParam3.PParamData_One.Data_Item reward_item_data = PParam.Instance.GetData_Item(reward_post_data.ItemID);
            if (reward_item_data == null)
            {
                Logger.error("추천 연맹 보상 아이템 데이터를 얻어올 수 없습니다. ID : Post_RecommendUnion");
                return;
            }

            RewardItem.SetInfo(reward_post_data.ItemID, reward_post_data.ItemAmount);
            // The handler captures reward_item_data from this Init call, so the tooltip shows the
            // item looked up here.
            RewardItem.SetCallbackWhenTouch((ItemSlot slot) =>
            {
                ToolTip.gameObject.SetActive(true);
                ToolTip.SetPotionSimpleInfo(reward_item_data);
                ToolTip.SetMode();
            });
            RewardItemName.text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, reward_post_data.ItemID);
        }

        public void SetOpenUICallback(Action _open_ui_callback)
        {
            _OpenUICallback = _open_ui_callback;
        }

        /// <summary>
        /// Handles one back step per call, in this order: an open tooltip is closed and the shield
        /// hidden. Otherwise a visible panel is closed and the stored callback runs. Only when
        /// neither is shown does _callback run.
        /// </summary>
        public void CheckAllianceRecommendUI(Action _callback)
        {
            if(ToolTip.gameObject.activeInHierarchy == true)
            {
                ToolTip.gameObject.SetActive(false);
                Singleton<Manager>.Instance.HideShield();
            }
            else if (gameObject.activeInHierarchy == true)
            {
                gameObject.SetActive(false);

                if (_OpenUICallback != null)
                {
                    _OpenUICallback();
                    _OpenUICallback = null;
                }
            }
            else if (_callback != null)
            {
                _callback();
            }
        }

        private void _SetStaticText()
        {
            Title.text = StringTable.GetString(738998);
            Description.text = StringTable.GetString(738999);
            ConfirmButtonText.text = StringTable.GetString(738998);
        }

        /// <summary>
        /// Takes the same close path as the second branch of CheckAllianceRecommendUI.
        /// </summary>
        private void _ClickConfirmButton(ButtonHandler _button_handler)
        {
            gameObject.SetActive(false);

            if (_OpenUICallback != null)
            {
                _OpenUICallback();
                _OpenUICallback = null;
            }
        }
    }
}
