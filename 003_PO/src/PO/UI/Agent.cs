/*
 * Drives one agent panel of the agent window. It shows the name, level, speed boost, experience
 * bar and a random talk line, and while a request runs it shows three reward boxes whose bars and
 * effects fill as time passes. WinAgent passes each panel an AgentData through RefreshUI, then
 * calls Begin or End depending on IsDone; while begun, update reads the remaining time from
 * Logic.Agent and redraws the bars. RefreshUI must run before GetState or the time UI, because it
 * loads the level's Data_AgentInfo and turns its three completion times into seconds and fractions
 * of the last one. Touching the reward area maps the current stage to a warning or a reward
 * confirmation, and both the request and reward calls go through Logic.Agent and then ask the
 * window to redraw all panels.
 */
namespace PO.UI
{
    using Logic;
    using static PParam3.PParamData_One;

    using Shared;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class Agent : ManagedMonoBehaviour
    {
        [SerializeField] private AgentType _agentType;
        [SerializeField] private GameObject _contents;
        [SerializeField] private UILabel _labelName;
        [SerializeField] private UILabel _labelLevel;
        [SerializeField] private UILabel _labelAgentSpeed;
        [SerializeField] private UISlider _sliderExp;
        [SerializeField] private GameObject _talk;
        [SerializeField] private UILabel _talkLabel;
        [SerializeField] private GameObject _btnRequest;
        [SerializeField] private GameObject _btnAdditionalRequest;
        [SerializeField] private UITexture _costTypeTexture;
        [SerializeField] private UILabel _amountLabel;
        [SerializeField] private GameObject _groupRequest;
        [SerializeField] private UILabel _progressTImeLabel;
        [SerializeField] private List<UITexture> _itemTextureList = new List<UITexture>();
        [SerializeField] private List<GameObject> _itemFXList = new List<GameObject>();
        [SerializeField] private List<UILabel> _itemTimeLabelList = new List<UILabel>();
        [SerializeField] private List<UISlider> _itemTimeBarList = new List<UISlider>();
        [SerializeField] private List<BadgeItem> _badgeList;
        [SerializeField] private GameObject _touchArea;
        [SerializeField] private GameObject _openState;

        /// <summary>
        /// The table row for this agent's type and current level, set only by _UpdateAgentInfoData.
        /// </summary>
        private Data_AgentInfo _agentInfoData;
        private AgentData _agentData;

        /// <summary>
        /// Each template takes an index and forms an _ID_TextTable member name that _ShowTalk
        /// parses; e.g. index 2 with the mine template gives "T_KIKIASSIST_MINE_2".
        /// </summary>
        private const string TALK_MINE_TEMPLATE = "T_KIKIASSIST_MINE_{0}";
        private const string TALK_HUNT_TEMPLATE = "T_KIKIASSIST_HUNT_{0}";
        private const string TALK_CLOTH_TEMPLATE = "T_KIKIASSIST_CLOTH_{0}";
        private const string TALK_ACADEMY_TEMPLATE = "T_KIKIASSIST_ACADEMY_{0}";
        /// <summary>
        /// UnityEngine.Random.Range with ints excludes the upper bound, so talk indices 1, 2 and 3
        /// can be picked and 4 is not.
        /// </summary>
        private const int TALK_START_INDEX = 1;
        private const int TALK_MAX_INDEX = 4;
        /// <summary>
        /// Effect id passed to every message box opened from this panel.
        /// </summary>
        private const int TOUCH_FX_ID = 6;

        /// <summary>
        /// Set by Begin and cleared by End; update does nothing while it is false.
        /// </summary>
        private bool _isAgentStarted;
        /// <summary>
        /// Each rate is a completion time divided by _completeTime_3, so rate 3 is 1 whenever the
        /// total is nonzero; e.g. 60, 120 and 240 minutes give 0.25, 0.5 and 1.
        /// </summary>
        private float _rewardCompleteRate_1;
        private float _rewardCompleteRate_2;
        private float _rewardCompleteRate_3;
        /// <summary>
        /// Completion times in seconds, converted from the table's minutes.
        /// </summary>
        private int _completeTime_1;
        private int _completeTime_2;
        private int _completeTime_3;

        /// <summary>
        /// One spawned reward-box effect per box; a non-null slot marks that box as activated and
        /// stops _Activate from spawning it twice.
        /// </summary>
        private GameObject[] _fxGO = new GameObject[3];
        /// <summary>
        /// Registers for UpdateType.Update so ManagedMonoBehaviour drives the update override
        /// below.
        /// </summary>
        public Agent()
            : base(UpdateType.Update)
        {

        }
        /// <summary>
        /// Button handlers are bound once here; the touch area's collider is switched on only while
        /// a request runs (see _SetGroupRequest).
        /// </summary>
        private void Awake()
        {
            ButtonHandler.Click(_btnRequest, _OnTouchBtnRequest);
            ButtonHandler.Click(_btnAdditionalRequest, _OnTouchBtnAdditionalRequest);
            ButtonHandler.Click(_touchArea, _OnTouchArea).UseOffset = false;
        }
        public void Begin()
        {
            _isAgentStarted = true;
        }

        public void End()
        {
            _isAgentStarted = false;
        }
        /// <summary>
        /// Elapsed seconds are the total minus what Logic.Agent reports left; e.g. 9000 s total
        /// with 3000 s left gives 6000 s, and zero left counts as complete.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (!_isAgentStarted)
            {
                return;
            }

            int remainTime = Logic.Agent.GetAgentRemainTime(_agentType);
            int elapsedTime = _completeTime_3 - remainTime;
            _RefreshTimeRelatedUI(elapsedTime, (remainTime == 0));
        }
        /// <summary>
        /// Stores the data and reloads the level row first, because GetState and the time UI read
        /// the fields that step fills.
        /// </summary>
        public void RefreshUI(AgentData data)
        {
            _agentData = data;

            _UpdateAgentInfoData(data);
            // Ready means IsDone is false: the talk line shows, plus either the normal request
            // button or, when a free agent is already running, the additional request button with
            // its cost.
            if (GetState() == State.Ready)
            {
                _SetGroupRequest(false);
                _ShowTalk(true);
                if (Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinAgent>(WinID.Agent).IsFreeAgentActive())
                {
                    _btnRequest.SetActive(false);
                    _btnAdditionalRequest.SetActive(true);
                    _openState.SetActive(true);
                    _SetAdditionalRequestCost();
                    
                }
                else
                {
                    _btnRequest.SetActive(true);
                    _btnAdditionalRequest.SetActive(false);
                    _openState.SetActive(false);
                }
            }
            else
            {
                // Running: both buttons hide, the reward boxes and progress show, the bars are
                // drawn from data.RemainTime, and each box gets its level-1 time label.
                _btnRequest.SetActive(false);
                _btnAdditionalRequest.SetActive(false);
                _SetGroupRequest(true);
                _openState.SetActive(false);
                _ShowTalk(false);
                _RefreshTimeRelatedUI(_completeTime_3 - data.RemainTime, (data.RemainTime == 0));
                _SetTimeToTake();
            }

            int level = data.Level;
            _labelLevel.text = string.Format(StringTable.GetString(_ID_TextTable.T_KIKIASSIST_LEVEL), level);

            // The boost is how much shorter this level's final time is than level 1's, as a whole
            // percent truncated toward zero; e.g. 240 and 200 minutes give (240-200)/240*100 = 16.
            if (data.Level > 1)
            {
                Data_AgentInfo firstAgentInfoData = _GetFirstAgentInfoData();
                int boostRate = (int)((float)(firstAgentInfoData.CompleteTime_3 - _agentInfoData.CompleteTime_3) / (float)firstAgentInfoData.CompleteTime_3 * 100.0f);
                _labelAgentSpeed.text = string.Format(StringTable.GetString(_ID_TextTable.T_KIKIASSIST_BOOST), boostRate);
                _labelAgentSpeed.gameObject.SetActive(true);
            }
            else
            {
                _labelAgentSpeed.gameObject.SetActive(false);
            }

            // A RequireExp of zero marks the top level, so the bar is filled and the rest of the
            // method is skipped.
            if (_agentInfoData.RequireExp == 0)
            {
                _sliderExp.Set(1.0f, true); // MAX
                return;
            } 

            // The bar shows progress within the current level, measured from the previous level's
            // threshold; level 1 starts from 0.
            int prevLevel = data.Level - 1;
            int prevExp;
            if(data.Level - 1 < 1)
            {
                prevLevel = 1;
                prevExp = 0;
            }
            else
            {
                prevExp = PParam.FindData<int, Data_AgentInfo>(PParam.Instance.GetAllData_AgentInfo(), v => v.Type == data.Type && v.Level == prevLevel).RequireExp;
            }
 
            // e.g. previous threshold 100, this level's 300 and Exp 250 give (250-100)/(300-100) =
            // 0.75.
            float progressRate = (float)(data.Exp - prevExp) / (float)(_agentInfoData.RequireExp - prevExp);
            _sliderExp.Set(progressRate, true);
        }

        /// <summary>
        /// Switches the progress time, the touch area's collider and every child of the Grid
        /// together; rewardBoxes is used only to reach its children.
        /// </summary>
        private void _SetGroupRequest(bool active)
        {
            var progressTime = Utility.findChild(_groupRequest, "ProgressTime", true, false);
            var rewardBoxes = Utility.findChild(_groupRequest, "RewardBoxes", true, false);
            var fxContainer = Utility.findChild(rewardBoxes, "FXContainer", true); // FX Container는 켜지 않는다.
            var grid = Utility.findChildComponent<UIGrid>(Utility.findChild(rewardBoxes, "ItemContainer", true), "Grid", true);
            _touchArea.GetComponent<BoxCollider>().enabled = active;
            progressTime.SetActive(active);
            foreach(var transform in grid.GetChildList())
            {
                transform.gameObject.SetActive(active);
            }
        }

        public void Show(bool show = true)
        {
            if (show)
            {
                _contents.SetActive(true);
            }
            else
            {
                _contents.SetActive(false);
            }
        }

        /// <summary>
        /// Reads the live remaining time, not the stored data; e.g. with 9000 s total and rates 0.2
        /// and 0.6, 1000 s elapsed is Stage_0, 5000 s Stage_1, 8000 s Stage_2, and 9000 s or more
        /// Stage_3.
        /// </summary>
        public State GetState()
        {
            if (!_agentData.IsDone)
            {
                return State.Ready;
            }

            int currentTime = PO.Logic.Agent.GetAgentRemainTime(_agentType);
            int elapsedTime = _completeTime_3 - currentTime;
            if ( elapsedTime < _completeTime_3 * _rewardCompleteRate_1 ) // 0.2f
            {
                return State.Stage_0;
            }
            else if( elapsedTime < _completeTime_3 * _rewardCompleteRate_2) // 0.6f
            {
                return State.Stage_1;
            }
            else if( elapsedTime < _completeTime_3 * _rewardCompleteRate_3 ) // 1.0f
            {
                return State.Stage_2;
            }
            else
            {
                return State.Stage_3;
            }
        }

        public AgentType GetAgentType()
        {
            return _agentType;
        }

        public AgentData GetAgentData()
        {
            return _agentData;
        }

        /// <summary>
        /// The row matching this data's type and level is loaded; times are given in minutes and
        /// stored in seconds, e.g. 30 becomes 1800.
        /// </summary>
        private void _UpdateAgentInfoData(AgentData data)
        {
            _agentInfoData = PParam.FindData<int, Data_AgentInfo>(PParam.Instance.GetAllData_AgentInfo(), v => v.Type == data.Type && v.Level == data.Level);

            _completeTime_1 = _agentInfoData.CompleteTime_1 * 60;
            _completeTime_2 = _agentInfoData.CompleteTime_2 * 60;
            _completeTime_3 = _agentInfoData.CompleteTime_3 * 60;
            _rewardCompleteRate_1 = (float)_completeTime_1 / (float)_completeTime_3;
            _rewardCompleteRate_2 = (float)_completeTime_2 / (float)_completeTime_3;
            _rewardCompleteRate_3 = (float)_completeTime_3 / (float)_completeTime_3;
        }

        /// <summary>
        /// The chosen template plus the random index is parsed into _ID_TextTable, so each such
        /// name must exist as an enum member.
        /// </summary>
        private void _ShowTalk(bool show = true)
        {
            if (show)
            {
                _talk.SetActive(true);

                string template = string.Empty;
                switch (_agentType)
                {
                    case AgentType.AgentType_Mine:
                        template = TALK_MINE_TEMPLATE;
                        break;
                    case AgentType.AgentType_Hunt:
                        template = TALK_HUNT_TEMPLATE;
                        break;
                    case AgentType.AgentType_Cloth:
                        template = TALK_CLOTH_TEMPLATE;
                        break;
                    case AgentType.AgentType_Academy:
                        template = TALK_ACADEMY_TEMPLATE;
                        break;
                }
                
                int talkIndex = UnityEngine.Random.Range(TALK_START_INDEX, TALK_MAX_INDEX);
                _ID_TextTable talkStrKey = (_ID_TextTable)Enum.Parse(typeof(_ID_TextTable), string.Format(template, talkIndex));
                _talkLabel.text = StringTable.GetString(talkStrKey);
            }
            else
            {
                _talk.SetActive(false);
            }
        }

        /// <summary>
        /// Shows the icon of the currency named by the fixed contents-cost entry, and the total
        /// additional request cost.
        /// </summary>
        private void _SetAdditionalRequestCost()
        {
            // 추가 협조 비용 획득
            Data_ContentsCostInfo contentsCostInfoData = PParam.Instance.GetData_ContentsCostInfo(154835);
            // The cost type row is the one whose main type equals the entry's CostType and whose
            // sub type equals its CostParam.
            Data_CostTypeInfo costTypeInfoData = PParam.FindData<int, Data_CostTypeInfo>(PParam.Instance.GetAllData_CostTypeInfo(), v => v.MainType == (int)contentsCostInfoData.CostType && v.SubType == contentsCostInfoData.CostParam);

            // 재화 아이콘
            Texture texture = SingletonMB<ResourceManager>.Instance.GetIcon(costTypeInfoData.Icon);
            _costTypeTexture.mainTexture = texture;

            // 비용
            int cost = _GetAdditionalRequestCost();
            _amountLabel.text = cost.ToString();
        }

        /// <summary>
        /// The box labels always use the level-1 times, not the current level's, converted from
        /// minutes to seconds for formatting.
        /// </summary>
        private void _SetTimeToTake()
        {
            Data_AgentInfo agentInfoData = _GetFirstAgentInfoData();

            string _1stImediate = Utility.GetHourMinTimeForSec(agentInfoData.CompleteTime_1 * 60);
            _itemTimeLabelList[0].text = _1stImediate;

            string _2ndImediate = Utility.GetHourMinTimeForSec(agentInfoData.CompleteTime_2 * 60);
            _itemTimeLabelList[1].text = _2ndImediate;

            string _3rdImediate = Utility.GetHourMinTimeForSec(agentInfoData.CompleteTime_3 * 60);
            _itemTimeLabelList[2].text = _3rdImediate;
        }

        /// <summary>
        /// Asks with a yes/no box naming the agent; only the first button starts the request.
        /// </summary>
        private void _OnTouchBtnRequest(ButtonHandler handler)
        {
            SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_MB_KIKIASSIST_TITLE_REQUEST),
                                                         StringTable.GetString(_ID_TextTable.T_MB_KIKIASSIST_DESC_REQUEST, _labelName.text), 
                                                         eMessageBox.YesNo,
                                                         SoundManager.SOUND_UI_POPUP_01,
                                                         TOUCH_FX_ID)
                                                         .setButtonInfo(MessageBox.ButtonType._1, () =>
                                                         {
                                                             _Request();
                                                         });
        }

        /// <summary>
        /// Affordability is checked once when the box opens, against the account's balance in the
        /// cost's currency.
        /// </summary>
        private void _OnTouchBtnAdditionalRequest(ButtonHandler handler)
        {
            // 추가 협조 비용 획득
            Data_ContentsCostInfo contentsCostInfoData = PParam.Instance.GetData_ContentsCostInfo(154835);
            Data_CostTypeInfo costTypeInfoData = PParam.FindData<int, Data_CostTypeInfo>(PParam.Instance.GetAllData_CostTypeInfo(), v => v.MainType == contentsCostInfoData.CostType && v.SubType == contentsCostInfoData.CostParam);

            string currencyName = StringTable.GetString(costTypeInfoData.Name);
            int cost = _GetAdditionalRequestCost();

            // The cost text gets a different colour when the balance is short of the cost.
            Color color = Color.white;
            CurrencyType type = CurrencyContainer.ConvertToCurrencyType((CostType)costTypeInfoData.MainType, costTypeInfoData.SubType);
            bool canBuy = (cost <= Account.Instance.getCurrency(type)) ? true : false;
            if (!canBuy)
            {
                color = Utility.hexToColor("#fe5d5d");
            }

            MessageBoxUseCost msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost, SoundManager.SOUND_UI_POPUP_01, TOUCH_FX_ID);
            msgBox.setTitle(StringTable.GetString(_ID_TextTable.T_KIKIASSIST_TITLE_ADDITIONAL_REQUEST));
            msgBox.SetCostTextColor(color);
            msgBox.init((CurrencyType)CurrencyContainer.ConvertToCurrencyType((CostType)contentsCostInfoData.CostType, contentsCostInfoData.CostParam), 
                        cost, 
                        string.Format(StringTable.GetString(_ID_TextTable.T_KIKIASSIST_DESC_ADDITIONAL_REQUEST), currencyName));
            // When the player could not afford it, the confirm button offers the currency shop
            // instead of sending the request.
            msgBox.setButtonInfo(MessageBox.ButtonType._1, () =>
            {
                if (!canBuy)
                {
                    MessageBox msgPopup = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo,
                                                                                                   SoundManager.SOUND_UI_POPUP_01,
                                                                                                   TOUCH_FX_ID);
                    msgPopup.setTitleAndDesc(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE),
                                             StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));
                    msgPopup.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_YES), () =>
                    {
                        Logic.Shop.OpenCurrencyShop(CurrencyType.Dia);
                    });
                    msgPopup.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_NO), null);
                    return;
                }

                _Request();
            });

            // The confirm button is enabled only after the popup finishes opening.
            msgBox.SetCallbackOpenFinished(() => // 팝업 오픈 완료시
            {
                msgBox.setButtonEnabledWithColor(MessageBox.ButtonType._1, true);
            });
        }

        /// <summary>
        /// When complete, all three boxes are filled and activated. Otherwise every bar resets to 0
        /// and the boxes fill in order, each bar showing its share of its own segment; the method
        /// returns at the first unfinished box, so later boxes stay empty.
        /// </summary>
        private void _RefreshTimeRelatedUI(double elapsedTime, bool complete)
        {
            if (complete)
            {
                _progressTImeLabel.text = StringTable.GetString(_ID_TextTable.T_KIKIASSIST_PROGRESS_HOUR_END);
                _itemTimeBarList[0].Set(1f);
                _Activate(0);
                _itemTimeBarList[1].Set(1f);
                _Activate(1);
                _itemTimeBarList[2].Set(1f);
                _Activate(2);
            }
            else
            {
                string remainTime = string.Format(StringTable.GetString(_ID_TextTable.T_KIKIASSIST_PROGRESS_HOUR), Utility.GetRemainTime(elapsedTime));
                _progressTImeLabel.text = remainTime;
                for (int i = 0; i < _itemTimeBarList.Count; i++)
                {
                    _itemTimeBarList[i].Set(0f);
                }

                // e.g. times 1800, 5400 and 9000 s (rates 0.2 and 0.6) with 3600 s elapsed give a
                // rate of 0.4, so box 0 is full and bar 1 gets (0.4-0.2)*9000/(5400-1800) = 0.5.
                float elapsedTimeRate = (float)elapsedTime / _completeTime_3;
                if (elapsedTimeRate < _rewardCompleteRate_1)
                {
                    // Scales the rate to box 0's segment; e.g. rate 0.1 with rate 1 at 0.2 gives
                    // 0.1*5 = 0.5.
                    float x = elapsedTimeRate * ((float)_completeTime_3 / (float)_completeTime_1);
                    _itemTimeBarList[0].Set(x);
                    return;
                }
                else
                {
                    _itemTimeBarList[0].Set(1f);
                    _Activate(0);
                }

                if (elapsedTimeRate < _rewardCompleteRate_2)
                {
                    float x = (elapsedTimeRate - _rewardCompleteRate_1) * ((float)_completeTime_3 / (float)(_completeTime_2 - _completeTime_1));
                    _itemTimeBarList[1].Set(x);
                    return;
                }
                else
                {
                    _itemTimeBarList[1].Set(1f);
                    _Activate(1);
                }

                // Here box 2 is activated only once the rate reaches 1; a remaining time of zero
                // activates it through the complete branch.
                if (elapsedTimeRate < _rewardCompleteRate_3)
                {
                    float x = (elapsedTimeRate - _rewardCompleteRate_2) * ((float)_completeTime_3 / (float)(_completeTime_3 - _completeTime_2));
                    _itemTimeBarList[2].Set(x);
                }
                else
                {
                    _itemTimeBarList[2].Set(1f);
                    _Activate(2);
                }
            }
        }

        /// <summary>
        /// Activating spawns the effect under the box's FX object, ungrays the icon and shows the
        /// badge, but only if no effect is stored yet; deactivating undoes this only when an effect
        /// exists, so repeated calls have no further effect.
        /// </summary>
        private void _Activate(int index, bool active = true)
        {
            if (active)
            {
                if (_fxGO[index] == null)
                {
                    _fxGO[index] = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_KIKI_RewardBox", _itemFXList[index].transform, _itemFXList[index].GetComponent<UITexture>());
                    _itemTextureList[index].SetGray(false);
                    _badgeList[index].SetBadge(BadgeState.Always);
                }
            }
            else
            {
                if (_fxGO[index] != null)
                {
                    Destroy(_fxGO[index]);
                    _itemTextureList[index].SetGray(true);
                    _badgeList[index].SetBadge(BadgeState.Hide);
                }
            }
        }

        /// <summary>
        /// Passes this panel to Logic.Agent; on success the window redraws every panel from the
        /// list it already holds.
        /// </summary>
        private void _Request()
        {
            PO.Logic.Agent.ReqStartAgent(this, () =>
            {
                _UpdateAllUI();
            });
        }

        /// <summary>
        /// Stage_0 means no box is ready yet, so only a warning shows; later stages open a reward
        /// confirmation, and Ready falls to the default branch and logs an error.
        /// </summary>
        private void _OnTouchArea(ButtonHandler handler)
        {
            switch(GetState())
            {
                case State.Stage_0:
                    _Warn();
                    break;
                case State.Stage_1:
                    _GetReward(State.Stage_1);
                    break;
                case State.Stage_2:
                    _GetReward(State.Stage_2);
                    break;
                case State.Stage_3:
                    _GetReward(State.Stage_3);
                    break;
                default:
                    Logger.error("키키지원단 시작상태 오류 : {0}", GetState());
                    break;
            }
        }

        private void _Warn()
        {
            SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(StringTable.GetString(_ID_TextTable.T_KIKIASSIST_TITLE_CANTGET),
                                                                     StringTable.GetString(_ID_TextTable.T_KIKIASSIST_DESC_CANTGET),
                                                                     eMessageBox.OK,
                                                                     SoundManager.SOUND_UI_POPUP_01,
                                                                     TOUCH_FX_ID);
        }

        /// <summary>
        /// Stage_1 and Stage_2 show the level-1 time of the first or second box divided by 60 in
        /// integer maths, e.g. 90 becomes 1.
        /// </summary>
        private void _GetReward(State state)
        {
            MessageBox msgBox = null;
            switch (state)
            {
                case State.Stage_1:
                    msgBox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_KIKIASSIST_TITLE_REWARD), 
                                                                          StringTable.GetString(_ID_TextTable.T_KIKIASSIST_DESC_REWARD_UNDERTIME, _GetFirstAgentInfoData().CompleteTime_1 / 60),
                                                                          eMessageBox.YesNo,
                                                                          SoundManager.SOUND_UI_POPUP_01,
                                                                          TOUCH_FX_ID);
                    break;
                case State.Stage_2:
                    msgBox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_KIKIASSIST_TITLE_REWARD),
                                                                                StringTable.GetString(_ID_TextTable.T_KIKIASSIST_DESC_REWARD_UNDERTIME, _GetFirstAgentInfoData().CompleteTime_2 / 60),
                                                                                eMessageBox.YesNo,
                                                                                SoundManager.SOUND_UI_POPUP_01,
                                                                                TOUCH_FX_ID);
                    break;
                case State.Stage_3:
                    msgBox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_KIKIASSIST_TITLE_REWARD),
                                                                        StringTable.GetString(_ID_TextTable.T_KIKIASSIST_DESC_REWARD),
                                                                        eMessageBox.YesNo,
                                                                        SoundManager.SOUND_UI_POPUP_01,
                                                                        TOUCH_FX_ID);
                    break;
                default:
                    Logger.error("키키지원단 보상 오류 : {0}", state);
                    break;
            }

            msgBox.setButtonInfo(MessageBox.ButtonType._1, () =>
            {
                _GetRewardConfirmed();
            });
        }

        /// <summary>
        /// After the reward call succeeds, all box effects are cleared before the redraw, because
        /// _Activate would otherwise keep them on.
        /// </summary>
        private void _GetRewardConfirmed()
        {
            PO.Logic.Agent.ReqRewardAgent(this, () =>
            {
                _ClearFX();
                _UpdateAllUI();
            });
        }

        /// <summary>
        /// The level-1 row for this agent type, which is the base for the boost and the box times.
        /// </summary>
        private Data_AgentInfo _GetFirstAgentInfoData()
        {
            return PParam.FindData<int, Data_AgentInfo>(PParam.Instance.GetAllData_AgentInfo(), v => v.Type == (int)_agentType && v.Level == 1);
        }

        /// <summary>
        /// The cost grows with the number of running agents; e.g. an entry amount of 50 with 2
        /// running agents gives 100.
        /// </summary>
        private int _GetAdditionalRequestCost()
        {
            Data_ContentsCostInfo contentsCostInfoData = PParam.Instance.GetData_ContentsCostInfo(154835);
            WinAgent winAgent = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinAgent>(WinID.Agent);
            return contentsCostInfoData.CostAmount * winAgent.GetActiveAgentsCount();
        }

        private void _ClearFX()
        {
            _Activate(0, false);
            _Activate(1, false);
            _Activate(2, false);
        }

        private void _UpdateAllUI()
        {
            Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinAgent>(WinID.Agent).UpdateUI();
        }

        /// <summary>
        /// The order matters: WinAgent picks the highest stage by comparing values, and Ready is 0,
        /// below every stage.
        /// </summary>
        public enum State
        {
            Ready = 0,
            Stage_0,
            Stage_1,
            Stage_2,
            Stage_3
        }
    }
}
