/*
 * Window that collects every Agent panel among its children, fetches agent data when opened, and
 * pairs each panel with the list entry at the same index. A refresh passes each entry to its
 * panel's RefreshUI and calls Begin or End by IsDone, then picks a tip line from the furthest
 * stage among the running agents. Panels call back into it for the running count, the free-agent
 * check and a full redraw, and closing hides and stops every panel.
 */
namespace PO.UI
{
    using static PParam3.PParamData_One;
    using Shared;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using Logic;
    using DG.Tweening;

    public class WinAgent : WindowBase
    {
        [SerializeField] private UILabel _labelTip;
        /// <summary>
        /// Found in Awake including inactive children; panel i pairs with _agentDataList[i], so the
        /// list needs at least as many entries as there are panels.
        /// </summary>
        private Agent[] _agents;
        private List<AgentData> _agentDataList;
        /// <summary>
        /// Tip keys use a two-digit index, e.g. 7 gives "T_AGENT_MAINDESC_07"; the ranges are
        /// end-exclusive: Ready 1-3, Stage_0 4-6, Stage_1 7-9, Stage_2 10-11, Stage_3 12-13.
        /// </summary>
        private const string TIP_TEMPLATE = "T_AGENT_MAINDESC_{0:00}";
        private const int TIP_START_INDEX_READY = 1;
        private const int TIP_START_INDEX_STAGE_0 = 4;
        private const int TIP_START_INDEX_STAGE_1 = 7;
        private const int TIP_START_INDEX_STAGE_2 = 10;
        private const int TIP_START_INDEX_STAGE_3 = 12;
        private const int TIP_MAX_INDEX = 14;

        public WinAgent()
            : base(WinID.Agent)
        {

        }
        protected override void Awake()
        {
            base.Awake();

            _agents = GetComponentsInChildren<Agent>(true);
            for(int i = 0; i < _agents.Length; ++i)
            {
                _agents[i].Show(false);
            }
        }
        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();
            UpdateUI(true);
        }
        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();
            for(int i = 0; i < _agents.Length; ++i)
            {
                _agents[i].Show(false);
                _agents[i].End();
            }
        }
        public int GetAgentIndex(Agent agent)
        {
            return Array.IndexOf(_agents, agent);
        }

        /// <summary>
        /// With reqAgentDatas the list is fetched first; otherwise the panels redraw from the
        /// stored list.
        /// </summary>
        public void UpdateUI(bool reqAgentDatas = false)
        {
            if(reqAgentDatas)
            {
                // The failure callback refreshes using the previously held list, if there is one.
                Logic.Agent.ReqAgentDatas((list) =>
                {
                    _agentDataList = list;
                    _UpdateAgents();
                    _UpdateTip();
                }
                , () =>
                {
                    if (_agentDataList == null)
                    {
                        return;
                    }
                    _UpdateAgents();
                    _UpdateTip();
                });
            }
            else
            {
                _UpdateAgents();
                _UpdateTip();
            }
        }

        /// <summary>
        /// Counts the agents whose IsDone is true, the same flag that makes a panel Begin.
        /// </summary>
        public int GetActiveAgentsCount()
        {
            int count = 0;
            for (int i = 0; i < _agents.Length; ++i)
            {
                if (_agentDataList[i].IsDone)
                {
                    ++count;
                }
            }

            return count;
        }

        /// <summary>
        /// True when any running agent is free; Agent uses this to switch to the additional request
        /// button.
        /// </summary>
        public bool IsFreeAgentActive()
        {
            for(int i = 0; i < _agents.Length; ++i)
            {
                if(_agentDataList[i].IsFree && _agentDataList[i].IsDone)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// RefreshUI runs before Begin so the times that update reads are loaded first.
        /// </summary>
        private void _UpdateAgents()
        {
            for (int i = 0; i < _agents.Length; ++i)
            {
                _agents[i].RefreshUI(_agentDataList[i]);
                _agents[i].Show(true);
                if (_agentDataList[i].IsDone)
                {
                    _agents[i].Begin();
                }
                else
                {
                    _agents[i].End();
                }
            }
        }

        private void _UpdateTip()
        {
            // When no agent is running, a tip from the Ready range is picked.
            int tipIndex = -1;

            if( GetActiveAgentsCount() < 1 )
            {
                tipIndex = UnityEngine.Random.Range(TIP_START_INDEX_READY, TIP_START_INDEX_STAGE_0);
            }
            else
            {
                // Keeps the highest State among the panels by enum order; e.g. one agent in
                // Stage_1 and another in Stage_3 give Stage_3 tips.
                Agent.State state = Agent.State.Ready;
                for(int i = 0; i < _agentDataList.Count; ++i)
                {
                    if(state < _agents[i].GetState())
                    {
                        state = _agents[i].GetState();
                    }
                }

                switch (state)
                {
                    case Agent.State.Stage_0:
                        tipIndex = UnityEngine.Random.Range(TIP_START_INDEX_STAGE_0, TIP_START_INDEX_STAGE_1);
                        break;
                    case Agent.State.Stage_1:
                        tipIndex = UnityEngine.Random.Range(TIP_START_INDEX_STAGE_1, TIP_START_INDEX_STAGE_2);
                        break;
                    case Agent.State.Stage_2:
                        tipIndex = UnityEngine.Random.Range(TIP_START_INDEX_STAGE_2, TIP_START_INDEX_STAGE_3);
                        break;
                    case Agent.State.Stage_3:
                        tipIndex = UnityEngine.Random.Range(TIP_START_INDEX_STAGE_3, TIP_MAX_INDEX);
                        break;
                }
            }

            _ID_TextTable tipStrKey = (_ID_TextTable)Enum.Parse(typeof(_ID_TextTable), string.Format(TIP_TEMPLATE, tipIndex));
            _labelTip.text = StringTable.GetString(tipStrKey);
        }
    }
}
