/*
 * Keeps a local record of each agent's type, level, remaining time and done flag, and drives a
 * main-menu badge from it. Server replies from the request methods are merged into this list
 * through _updateCompleteTime, which adds an entry the first time a type appears. Update counts
 * real elapsed time, lowers the remaining time of entries flagged done once a whole second has
 * passed, and tests each entry against the agent table. The badge is refreshed only when that
 * result changes. prepare must run before the other members, since it creates the list and fetches
 * the sender.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PO.UI;
using PO.Network;
using Shared;
using PParam3;

namespace PO.Logic
{
    public static class Agent
    {
        private static IGameSender _game_sender;
        private static List<AgentData> _agent_list;
        /// <summary>
        /// Seconds accumulated but not yet subtracted from remaining times; it always holds a
        /// fraction below one after a tick.
        /// </summary>
        private static float _elapsedTime;
        /// <summary>
        /// Last badge state pushed to the menu, compared against each tick's result so RefreshBadge
        /// runs only on a change.
        /// </summary>
        private static bool _current_badge;

        /// <summary>
        /// Startup-relative timestamp of the previous Update, used to measure real elapsed time.
        /// </summary>
        private static float _lastStartupTime = 0f;

        public static void prepare()
        {
            _game_sender = Network.Interface.sender<IGameSender>();
            _agent_list = new List<AgentData>();
            _lastStartupTime = UnityEngine.Time.realtimeSinceStartup;
            _current_badge = false;
        }
		
        /// <summary>
        /// The delta_time argument is not used; elapsed time comes from realtimeSinceStartup, so it
        /// counts real time regardless of time scale.
        /// </summary>
        public static void Update(float delta_time)
        {
            float realDt = UnityEngine.Time.realtimeSinceStartup - _lastStartupTime;
            _lastStartupTime = UnityEngine.Time.realtimeSinceStartup;

            _elapsedTime = _elapsedTime + realDt;

            if (_elapsedTime >= 1.0f)
            {
                // Only whole seconds are applied and the fraction is kept. For example, an
                // accumulated 2.3 subtracts 2 from each done entry and leaves 0.3 for the next
                // tick.
                int passTime = (int)_elapsedTime;
                _elapsedTime -= passTime;

                bool isBadge = false;
                for (int i = 0; i < _agent_list.Count; i++)
                {
                    if (_agent_list[i].IsDone)
                    {
                        _agent_list[i].RemainTime -= passTime;
                        if (_agent_list[i].RemainTime < 0)
                            _agent_list[i].RemainTime = 0;

                        // Once one entry matches, the table lookup is skipped for the rest, but
                        // remaining times are still lowered for every done entry.
                        if (!isBadge)
                        {
                            if (_checkCompleteTime(_agent_list[i]))
                                isBadge = true;
                        }
                    }
                }

                if (_current_badge != isBadge)
                {
                    _current_badge = isBadge;
                    RefreshBadge();
                }
            }
        }

        public static void ReqAgentDatas(Action<List<AgentData>> callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            _game_sender.ReqAgentDatas((List<AgentData> list) => {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                for (int i = 0; i < list.Count; i++)
                {
                    _updateCompleteTime(list[i]);
                }

                if (callback != null)
                    callback(list);
            });
        }

        /// <summary>
        /// If the Agent packet type is locked, this calls onLocked and returns without sending.
        /// Otherwise it locks that type for 5f before sending. Apart from that, it works like the
        /// single-argument overload.
        /// </summary>
        public static void ReqAgentDatas(Action<List<AgentData>> callback, Action onLocked)
        {
            if (Singleton<PacketChecker>.Instance.IsLock(PacketCheckType.Agent))
            {
                if (onLocked != null)
                    onLocked();

                return;
            }

            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            Singleton<PacketChecker>.Instance.Lock(PacketCheckType.Agent, 5f);
            _game_sender.ReqAgentDatas((List<AgentData> list) => {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                for(int i=0;i<list.Count; i++)
                {
                    _updateCompleteTime(list[i]);
                }

                if (callback != null)
                    callback(list);
            });
        }

        public static void ReqStartAgent(PO.UI.Agent agent, Action callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            // In the reply, the UI agent's own data is updated field by field, and the local list
            // is merged separately through _updateCompleteTime.
            _game_sender.ReqStartAgent(agent.GetAgentType(), (List<CostData> costDatas, AgentData agentData) => {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                var data = agent.GetAgentData();
                if (data != null)
                {
                    data.Exp = agentData.Exp;
                    data.IsDone = agentData.IsDone;
                    data.IsFree = agentData.IsFree;
                    data.Level = agentData.Level;
                    data.RemainTime = agentData.RemainTime;
                }

                Items.updateCurrency(costDatas, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_KIKIASSIST, 0);

                _updateCompleteTime(agentData);

                // The push option defaults to 1 when no preference is stored, so a local push is
                // scheduled unless it was explicitly turned off. Only the first push info whose
                // LinkData equals the agent type is used, with the reply's remaining time as the
                // delay in seconds.
                if (PlayerPrefs.GetInt(PParam3.PParamData_One.GameOptionType.Option_Push_Game.ToString(), 1) == 1){			// 푸쉬 켜있으면
					foreach (var each in PParam.Instance.GetAllData_PushInfo()){
                        var pushInfo = each.Value;
                        if (pushInfo.LinkData == agentData.Type) {
                            int remainTime = agentData.RemainTime;
                            HiveNotifications.CreateLocalPush(pushInfo.PushID, TIME.SECOND, remainTime);
                            break;
                        }
                    }
				}
                if (callback != null)
                    callback();
            });
        }

        public static void ReqRewardAgent(PO.UI.Agent agent, Action callback)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
            _game_sender.ReqRewardAgent(agent.GetAgentType(), (byte level, int exp, bool isMail, List<ItemData> itemDatas, List<CostData> costDatas) => {
                Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

                // A reply with level 0, exp 0, no mail flag, and empty or null item and cost lists
                // is treated as nothing to receive. It shows the cannot-get message, runs the
                // callback and returns, leaving local data and pushes untouched.
                if (level == 0 && exp == 0 && !isMail)
                {
                    if (itemDatas == null || itemDatas.Count == 0)
                    {
                        if (costDatas == null || costDatas.Count == 0)
                        {
                            SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                                StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_KIKIASSIST_TITLE_CANTGET),
                                StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_KIKIASSIST_DESC_CANTGET),
                                eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);

                            if (callback != null)
                                callback();

                            return;
                        }
                    }
                }

                if (isMail)
                {
                    SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_KIKIASSIST_TITLE_REWARD),
                        StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_KIKIASSIST_DESC_REWARD_POST),
                        eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                }
                else
                {
                    _ShowAgentResult(itemDatas, costDatas);
                    Items.ReceiveItemList(itemDatas);
                }

                // After a reward, the agent is reset to not done with zero remaining time, and
                // takes the level and exp from the reply.
                var data = agent.GetAgentData();
                if (data != null)
                {
                    data.Level = level;
                    data.IsDone = false;
                    data.RemainTime = 0;
                    data.Exp = exp;
                }

                if (data != null)
                    _updateCompleteTime(data);

				// This clears the first matching push without checking the push option preference.
				foreach (var each in PParam.Instance.GetAllData_PushInfo()){
                    var pushInfo = each.Value;
                    if (pushInfo.LinkData == (byte)(int)agent.GetAgentType())
                    {
                        HiveNotifications.ClearLocalPush(pushInfo.PushID);
                        break;
                    }
                }

                if (callback != null)
                    callback();
            });
        }

        private static void _ShowAgentResult(List<ItemData> itemDataList, List<CostData> costDataList)
        {
            MessageBoxItemList mb_itemlist = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxItemList>(eMessageBox.ItemList, "SndUI_Popup_01", 1, true, 980);
            mb_itemlist.ShowFX("FX/Prefabs/FXUI/FX_UI_KiKiAssist_Reward_L");
            mb_itemlist.setTitle(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_KIKI_OPEN_RESULT));
            mb_itemlist.setDesc(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_KIKI_OPEN_RESULT_TEXT));
            mb_itemlist.SetData(Items.ConvertToCostSetForUIResult(itemDataList, costDataList), null);
        }

        /// <summary>
        /// Expects an entry for this type to be in the local list already, for example after
        /// ReqAgentDatas or ReqStartAgent has merged it.
        /// </summary>
        public static int GetAgentRemainTime(PParam3.PParamData_One.AgentType agentType)
        {
            AgentData data = _agent_list.Find((AgentData v) => v.Type == (byte)(int)agentType);
            return data.RemainTime;
        }

        /// <summary>
        /// Only Level, RemainTime and IsDone are copied into the local entry. Exp and other fields
        /// of the incoming data are not kept here.
        /// </summary>
        private static void _updateCompleteTime(AgentData agent_data)
        {
            AgentData data = _agent_list.Find((AgentData v) => v.Type == agent_data.Type);

            if(data == null) // new!
            {
                data = new AgentData();
                data.Type = agent_data.Type;
                _agent_list.Add(data);
            }

            data.Level = agent_data.Level;
            data.RemainTime = agent_data.RemainTime;
            data.IsDone = agent_data.IsDone;
        }

        private static bool _checkCompleteTime(AgentData agent_data)
        {
            // Looks up the table row matching both the agent's type and level. If no row matches,
            // the entry never counts toward the badge.
            PParam3.PParamData_One.Data_AgentInfo data = PParam.FindData<int, PParam3.PParamData_One.Data_AgentInfo>(PParam.Instance.GetAllData_AgentInfo(), (PParam3.PParamData_One.Data_AgentInfo v) => { return v.Type == agent_data.Type && v.Level == agent_data.Level; });

            if (data == null)
                return false;

            float totalTime = (float)data.CompleteTime_1 * 60f;
            float oldTime = (float)data.CompleteTime_3 * 60f;
            float curTime = (float)agent_data.RemainTime;
            // Table values are multiplied by 60, while RemainTime is used as it stands. For
            // example, with CompleteTime_1 = 30, CompleteTime_3 = 60 and RemainTime = 1800, delta
            // = 1800 - (3600 - 1800) = 0, which gives true. With RemainTime = 1900, delta = 100,
            // which gives false.
            float delta = totalTime - (oldTime - curTime);

            return delta <= 0f;
        }

        public static void RefreshBadge()
        {
            // Does nothing until the world and its main UI exist, so a badge change made earlier
            // is not shown until the next change triggers another refresh.
            if (SingletonMB<World>.Instance == null || SingletonMB<World>.Instance.getMainUI() == null)
                return;

			BadgeState state = BadgeState.Hide;
            if(_current_badge)
				state = BadgeState.Always;

			PO.UI.WigMainMenu mainMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
			// Agent 뱃지
			if (mainMenu != null){
				mainMenu.SetAgentBadge(state);
			}
        }

	}
}
