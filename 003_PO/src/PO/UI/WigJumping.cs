/*
 * Jumping event widget with two reward buttons, main and replacement, plus a completed marker.
 * RefreshButton runs in Awake and after a successful replacement. It reads the account's
 * completion flag, binds both button handlers and greys both buttons out when complete, shows the
 * completed object, and sets all texts. The main reward passes CheckEnableReceiveReward, then two
 * confirmation boxes, then a request whose result picks a message. The replacement reward lists
 * every replacement row in an item-list box before requesting. On success it marks the event
 * complete locally and refreshes the badge and buttons. The owner supplies the badge refresh
 * through SetBadgeCallback.
 */
using System.Linq;
using PParam3;
using Shared;
using UnityEngine;

namespace PO.UI
{
    public class WigJumping : WigEvents
    {
        #region Fields

        [SerializeField] private GameObject receiveMainRewardBtnObj;
        private ButtonHandler receiveMainRewardBtn;
        [SerializeField] private UILabel receiveMainRewardBtnLabel;
        
        [SerializeField] private GameObject receiveCostRewardBtnObj;
        private ButtonHandler receiveCostRewardBtn;
        [SerializeField] private UILabel receiveCostRewardBtnLabel;

        [SerializeField] private GameObject receivedRewardCompleteBtnObj;
        
        [SerializeField] private UILabel eventNameLabel;
        
        [SerializeField] private UILabel eventDes_1;
        [SerializeField] private UILabel eventDes_2;
        
        private BadgeItem badge = null;
        /// <summary>
        /// Set by the owner and run by RefreshBadge; null means badge refreshes do nothing.
        /// </summary>
        private System.Action refreshBadgeCallback = null;

        #endregion

        #region @Interface

        public void SetBadgeCallback(System.Action callback)
        {
            refreshBadgeCallback = callback;
        }

        #endregion

        #region @Override
        
        protected override void Awake()
        {
            // The base Awake runs before buttons are bound and texts are filled.
            base.Awake();

            RefreshButton();

        }

        /// <summary>
        /// Only the badge callback runs here; button state is rebuilt only by Awake and by a
        /// successful replacement.
        /// </summary>
        public void Refresh()
        {
            RefreshBadge();
        }
        
        #endregion

        private void RefreshBadge()
        {
            if (refreshBadgeCallback != null)
            {
                refreshBadgeCallback.Invoke();
            }
        }
        
        private void RefreshButton()
        {
            bool isJumpingComplete = Account.Instance.EventContainer.JumpingEvent_IsJumpingComplete;
            
            // The handler references are reassigned from ButtonHandler.Click on every
            // RefreshButton call.
            receiveMainRewardBtn = ButtonHandler.Click(receiveMainRewardBtnObj, ReceiveMainRewardCallback);
            receiveCostRewardBtn = ButtonHandler.Click(receiveCostRewardBtnObj, ReceiveReplaceRewardCallback);
            
            // When the event is complete, both buttons are disabled with their disabled colour and
            // the completed object is shown instead.
            receiveMainRewardBtn.IsEnabledWithColor = !isJumpingComplete;
            receiveCostRewardBtn.IsEnabledWithColor = !isJumpingComplete;
            receivedRewardCompleteBtnObj.SetActive(isJumpingComplete);
            
            receiveMainRewardBtnLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_UI_BUTTON_2022_JUMPING_01);
            receiveCostRewardBtnLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_UI_BUTTON_2022_JUMPING_02);
            eventNameLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_UI_TITLE_2022_JUMPING);
            eventDes_1.text = StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_UI_DESC_2022_JUMPING_01);
            eventDes_2.text = StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_UI_DESC_2022_JUMPING_02);
        }

        private void ReceiveMainRewardCallback(ButtonHandler btn)
        {
            // CheckEnableReceiveReward shows its own message on failure, so this just returns
            // without a prompt.
            if (CheckEnableReceiveReward() == false)
                return;

            // Runs only when the first box's Yes is pressed. It opens a second yes/no box whose
            // Yes builds and sends the request.
            System.Action yesCallBack = () =>
            {
                var attemptUseJumpingEventMsb = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                                                                             StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_POPUP_DESC_JUMPING_USE_02),
                                                                                             eMessageBox.YesNo, "SndUI_Popup_01", TitleType.NoticeGlossary, true, 980);
                System.Action checkYesCallBack = () =>
                {
                    // false asks for the main reward, while the replacement flow passes true.
                    // Results other than the three handled here show no message.
                    Logic.Events.ReqReceiveJumpingReward(false, (JumpingEventMessage result) =>
                    {
                        if (result == JumpingEventMessage.JUMPING_EVENT_SUCCESS)
                        {
                            SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                                                         StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_POPUP_DESC_JUMPING_USE_03),
                                                                         eMessageBox.OK, "SndUI_Popup_01", TitleType.NoticeGlossary, true, 980)
                                .setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
                                {
                                    // After a successful jump, confirming the message exits the
                                    // World.
                                    SingletonMB<World>.Instance.exit();
                                });
                        }
                        else if (result == JumpingEventMessage.JUMPING_EVENT_FAILED_CAN_NOT_HERO_LV_OVER)
                        {
                            SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                                                         StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_POPUP_DESC_JUMPING_USE_IMPOSSIBLE_01),
                                                                         eMessageBox.OK, "SndUI_Popup_01", TitleType.NoticeGlossary, true, 980)
                                .setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM));
                        }
                        else if (result == JumpingEventMessage.JUMPING_EVENT_FAILED_CAN_NOT_HERO_LV_UNDER)
                        {
                            SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                                                         StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_POPUP_DESC_JUMPING_USE_IMPOSSIBLE_02),
                                                                         eMessageBox.OK, "SndUI_Popup_01", TitleType.NoticeGlossary, true, 980)
                                .setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM));
                        }
                    });
                    // The second box's No button is assigned only inside checkYesCallBack, which
                    // runs after that box's Yes is pressed.
                    attemptUseJumpingEventMsb.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO));
                };
                
                attemptUseJumpingEventMsb.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES), checkYesCallBack);
            };

            // The first prompt names the current hero and shows its level text and its hero table
            // name.
            var msb = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                                                   StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_POPUP_DESC_JUMPING_USE_01,
                                                                                         Account.Instance.CurrentHeroData.HeroName,
                                                                                         StringTable.GetString(PParamData_One._ID_TextTable.T_TEXT_LEVEL_TEXT_DEFAULT, Account.Instance.CurrentHeroData.Level),
                                                                                         StringTable.GetString((int)PParam._Table_ID.Hero, (int)PParam_Hero._Column.Name, Account.Instance.CurrentHeroData.PParamID)),
                                                                   eMessageBox.YesNo, "SndUI_Popup_01", TitleType.NoticeGlossary, true, 980);
            msb.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES), yesCallBack);
            msb.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO));
        }
        
        private void ReceiveReplaceRewardCallback(ButtonHandler btn)
        {
            // The query is deferred; every replacement row is mapped to a CostSet, with RewardType
            // cast to byte, when ToList runs below.
            var rewardItems = from rewardInfo in PParam.Instance.GetAllData_Jumping_ReplaceReward().Values
                              select new Shared.CostSet() { Type =(byte)rewardInfo.RewardType, Param = rewardInfo.RewardParam, Amount = rewardInfo.Value };

            var msbItemListYesNo = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemListYesNo>(eMessageBox.ItemListYesNo, "SndUI_Popup_01", TitleType.Notice, true, 980);
            msbItemListYesNo.setTitle(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE));
            msbItemListYesNo.setDesc(StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_POPUP_DESC_REPLACE_REWARD_USE_01));
            msbItemListYesNo.SetData(rewardItems.ToList());
            msbItemListYesNo.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES), () =>
            {
                Logic.Events.ReqReceiveJumpingReward(true, (JumpingEventMessage result) =>
                {
                    if (result == JumpingEventMessage.JUMPING_EVENT_SUCCESS)
                    {
                        // The Value of the replacement row whose JumpingType is ETC is formatted
                        // into the success message.
                        var costValue = PParam.FindData<int, PParamData_One.Data_Jumping_ReplaceReward>(PParam.Instance.GetAllData_Jumping_ReplaceReward(), v => v.JumpingType == (int)eJumpingType.ETC).Value;
                        SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                                                     StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_POPUP_DESC_REPLACE_REWARD_USE_02, costValue),
                                                                     eMessageBox.OK, "SndUI_Popup_01", TitleType.NoticeGlossary, true, 980)
                            .setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM));

                        // Completion is recorded locally once the request succeeds. RefreshButton
                        // then greys out both buttons and shows the completed object.
                        Account.Instance.EventContainer.JumpingEvent_IsJumpingComplete = true;
                        Logic.Events.CheckBadge_JumpingEvent();
                        RefreshBadge();
                        RefreshButton();
                    }
                });
            });
            
            // Other results of the replacement request show no message and leave the buttons
            // unchanged.
            msbItemListYesNo.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO));
        }

        /// <summary>
        /// Returns true only when the current hero is below the jumping level and some other hero
        /// reaches it. With a level of 50, a current hero at 55 fails with IMPOSSIBLE_01. A current
        /// hero at 20 with another hero at 50 passes. A current hero at 20 with no other hero at
        /// 50, including an account holding only that hero, fails with IMPOSSIBLE_02.
        /// </summary>
        private bool CheckEnableReceiveReward()
        {
            // The CharacterLevel of the jumping row whose type is ETC is the threshold for both
            // checks below.
            var limit = PParam.FindData<int, PParamData_One.Data_Jumping_CRLevel>(PParam.Instance.GetAllData_Jumping_CRLevel(),v => v.JumpingType == (int)eJumpingType.ETC);
            var jumpingLevel = limit.CharacterLevel;

            //영웅 레벨 제한
            if (Account.Instance.CurrentHeroData.Level >= jumpingLevel)
            {
                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                                             StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_POPUP_DESC_JUMPING_USE_IMPOSSIBLE_01),
                                                             eMessageBox.OK, "SndUI_Popup_01", TitleType.NoticeGlossary, true, 980)
                    .setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM)); 
                return false;
            }
            
            bool canGetJumpingReward = false;
            foreach (var item in Account.Instance.CurrentHeroList)
            {
                // The current hero is skipped by HIDX, and the others are checked by their list
                // entry levels; the comparison is inclusive.
                if (Account.Instance.CurrentHeroData.HIDX != item.HIDX)
                {
                    if (item.Level >= jumpingLevel)
                    {
                        canGetJumpingReward = true;
                        break;
                    }
                }
            }
            
            if (!canGetJumpingReward)
            {
                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE),
                                                             StringTable.GetString(PParamData_One._ID_TextTable.T_EVENT_POPUP_DESC_JUMPING_USE_IMPOSSIBLE_02),
                                                             eMessageBox.OK, "SndUI_Popup_01", TitleType.NoticeGlossary, true, 980)
                    .setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM));
                return false;
            }

            return true;
        }
    }
}
