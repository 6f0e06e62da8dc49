/*
 * Event widget for moving to another alliance. Refresh fills a reward slot with a fixed item and
 * shows the required hero level. The button runs three checks in order. The event's remaining
 * count must be non-zero. At least one hero must reach the limit level. The player must then
 * confirm in a yes/no box, and only the Yes answer sends the move request. Each failed check shows
 * its own message box and stops there.
 */
using PParam3;
using Shared;
using UnityEngine;

namespace PO.UI
{
    public class WigAllianceMove : WigEvents
    {
        [SerializeField] private UIPrefabInstantiater rewardItemSlot;
        [SerializeField] private GameObject allianceMoveButton;
        [SerializeField] private UILabel levelDesc;

        private void Awake()
        {
            ButtonHandler.Click(allianceMoveButton, _OnAllianceMove);
        }

        public void Refresh()
        {
            // The reward slot is the ItemSlot component on the instantiated prefab, filled with a
            // fixed item id and amount 0.
            Logic.Items.SetReward(rewardItemSlot.instance.GetComponent<ItemSlot>(), PParamData_One.CostType.CT_Item, 847375, 0, false);
            levelDesc.text = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_ALLIANCE_SWAP_CONDITION_DESC), Account.Instance.EventContainer.CurrentAllianceMoveEventInfo.LimitLevel);
        }

        private void _OnAllianceMove(ButtonHandler buttonHandler)
        {
            // A LimitCount of zero ends the flow with the generic failure message, before any
            // level check.
            if (Account.Instance.EventContainer.CurrentAllianceMoveEventInfo.LimitCount == 0)
            {
                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_ALLIANCE_SWAP_INFO),
                                                             StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ALLIANCE_SWAP_FAIL),
                                                             eMessageBox.OK, "SndUI_Popup_01", 
                                                             TitleType.NoticeGlossary, true, 980);
            }
            else
            {
                bool isPassed = false;
                foreach (var heroData in Account.Instance.CurrentHeroList)
                {
                    int level = heroData.Level;

                    // For the current hero the live CurrentHeroData level is used instead of the
                    // list entry. With a limit of 30, a list entry at 28 whose current data says
                    // 31 passes.
                    if (Account.Instance.CurrentHeroData.HIDX == heroData.HIDX)
                    {
                        level = Account.Instance.CurrentHeroData.Level;
                    }

                    // The comparison is inclusive, so a hero exactly at LimitLevel passes; the
                    // first passing hero ends the search.
                    if (level >= Account.Instance.EventContainer.CurrentAllianceMoveEventInfo.LimitLevel)
                    {
                        isPassed = true;
                        break;
                    }
                }

                if (!isPassed)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_ALLIANCE_SWAP_INFO),
                                                                 string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ALLIANCE_SWAP_FAIL_LEVEL), Account.Instance.EventContainer.CurrentAllianceMoveEventInfo.LimitLevel),
                                                                 eMessageBox.OK, "SndUI_Popup_01", TitleType.NoticeGlossary,
                                                                 true, 980);
                    return;
                }

                string strYes = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_YES);
                string strNo = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NO);
                string strMsgTitle = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_TITLE_ALLIANCE_SWAP_INFO);
                string strMessage = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_ALLIANCE_SWAP_COMPLETE_CONF);
                var msgbox = SingletonMB<MessageBoxManager>.Instance.Show(strMsgTitle, strMessage,
                                                                          eMessageBox.YesNo, "SndUI_Popup_01", TitleType.NoticeGlossary,
                                                                          true, 980);
                msgbox.setButtonInfo(MessageBox.ButtonType._1, strYes,
                                     () =>
                                     {
                                         Logic.Events.ReqAllianceMove();
                                     });
                // The No button gets an empty action, so declining sends nothing.
                msgbox.setButtonInfo(MessageBox.ButtonType._2, strNo, () => { });
            }
        }
    }
}
