/*
 * Client-side wrappers for content navigation requests that keep the account singleton's
 * navigation container in sync with the server. prepare caches the game sender and initializes the
 * container, and must run before either request method, because both call through that sender.
 * ReqContentNavigationInfo writes every reward entry returned by the server into the container and
 * then sets its all-completed flag. ReqReciveContentNavigation claims one block's reward; on
 * success it updates the container, the navigation window and the badge, then shows a delayed
 * reward popup, and on a known failure code it shows a notice. Each request shows a
 * network-response indicator that the server callback hides.
 */
using System.Linq;
using System.Collections.Generic;
using Shared;

namespace PO.Logic
{
    public static class ContentsNavi
    {
        /// <summary>
        /// Null until prepare runs.
        /// </summary>
        private static Network.IGameSender _game_Sender;
        public static void prepare()
        {
            _game_Sender = Network.Interface.sender<Network.IGameSender>();
            Singleton<PO.Account>.Instance.ContentsNaviContainer.Init();
        }

        public static void ReqContentNavigationInfo(System.Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.Req_ContentNavigationInfo((List<NavigationRewardInfo> list)=>
            {
                UI.Manager.Instance.HideNetworkResponse();
                // Holds one flag per callback raised by UpdateContentsNaviReward; AllCompleted is
                // computed after the loop, so a callback raised later than that is not counted.
                var isAllCompleteds = new List<bool>();
                for(int i=0; i< list.Count; i++)
                {
                    Singleton<PO.Account>.Instance.ContentsNaviContainer.UpdateContentsNaviReward((int)list[i].Group, list[i].Index, (isAllCompleted)=>
                    {
                        isAllCompleteds.Add(isAllCompleted);
                    });
                }

                // True when no collected flag is false, including when none were collected:
                // [true,true] gives true, [true,false] gives false, [] gives true.
                Singleton<PO.Account>.Instance.ContentsNaviContainer.AllCompleted = !isAllCompleteds.Any(x =>!x);

                if(callback != null) callback();
            });
        }

        public static void ReqReciveContentNavigation(int groupIndex, int blockIndex, int rewardType, int rewardParam, int rewardAmount, System.Action callback = null)
        {
            UI.Manager.Instance.ShowNetworkResponse();
            _game_Sender.Req_Receive_ContentNavigation(groupIndex, blockIndex, (error)=>
            {
                UI.Manager.Instance.HideNetworkResponse();
                if(error == Error_Navigation.SUCCESS)
                {
                    var group = Singleton<PO.Account>.Instance.ContentsNaviContainer.ContentsNaviGroups[groupIndex];
                    // Read before the update, while next is read after it, so the window receives
                    // the newly completed range; if endCompletedContentsBlockIndex goes from 2 to
                    // 4, the window gets (3, 4).
                    var before = group.endCompletedContentsBlockIndex + 1;

                    Singleton<PO.Account>.Instance.ContentsNaviContainer.UpdateContentsNaviReward(groupIndex, blockIndex, null);
                    var next = group.endCompletedContentsBlockIndex;
                    UI.Manager.Instance.GetUIBase<UI.WorldMainUI>().GetWindow<UI.WinContentsNavi>(UI.WinID.ContentsNavi).UpdateReceiveContentNavigation(before, next);

                    if(RefreshUI.ContentsNaviBadge != null)RefreshUI.ContentsNaviBadge(Singleton<PO.Account>.Instance.ContentsNaviContainer.IsRewardable()? UI.BadgeState.New : UI.BadgeState.Hide);

                    // The popup is deferred by a 1f timer, so the callback below runs before the
                    // popup appears.
                    CoroutineDelegate.Instance.startTimer(1f, () =>
                    {
                        var costlist = new List<CostSet>();
                        // The reward shown comes from the caller's arguments, not from the server
                        // reply; rewardType is narrowed to a byte.
                        costlist.Add(new CostSet(){Type = (byte)rewardType, Param = rewardParam, Amount = rewardAmount});
                        var boxItem = UI.MessageBoxManager.Instance.Show<UI.MessageBoxItemList>(UI.eMessageBox.ItemList,"SndUI_Popup_01", depth:980);
                        boxItem.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE));
                        boxItem.setDesc(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_SHOP_MISSION_REWARD_DESC));
                        boxItem.SetData(costlist, null);
                        boxItem.ShowFX("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_L");       
                    });
                    // The callback runs only on success; error codes not listed below show no
                    // message and leave the container unchanged.
                    if(callback != null) callback();
                }
                else if(error == Error_Navigation.FAILED_ALREADY_RECEIVED)
                {
                    string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                    string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_EVENT_REFRESH_DATA);		
                    UI.MessageBoxManager.Instance.Show(title, message, UI.eMessageBox.OK, "SndUI_Popup_01", depth:980);
                }
                else if(error == Error_Navigation.FAILED_RECEIVE_POSSIBLE)
                {
                    string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                    string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CONTENETS_NAVI_REWARD_IMPOSSIBLE);		
                    UI.MessageBoxManager.Instance.Show(title, message, UI.eMessageBox.OK, "SndUI_Popup_01", depth:980);
                }
                else if(error == Error_Navigation.FAILED_ETC)
                {
                    string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                    string message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_TEXT_FRIEND_TIME_ERROR);		
                    UI.MessageBoxManager.Instance.Show(title, message, UI.eMessageBox.OK, "SndUI_Popup_01", depth:980);
                }
            });
        }
    }
}
