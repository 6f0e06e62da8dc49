/*
 * Shows two ad-reward offers, a base reward and an additional reward the player picks, and runs
 * the ad-watching flow for each. When the window opens, the offer data is fetched from the server
 * into _currAdChoiceDataDic. That data is then used to build both item grids from the
 * ChoiceRewardGroup table and to set each play button to Playable, Ready, CoolTime or Complete.
 * update counts down any active cooldown and re-enables the button when it ends. Pressing a play
 * button runs a chain of requests: skip check, start, ad play (unless skipped), then end with the
 * selected item ID. A reward popup then closes the owner window. The dictionary is cleared on
 * window close, so every open starts from fresh server data.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
namespace UI
{
	public class WigAdRewardGrowthMatApply : Widget 
	{
        #region ENUM
        /// <summary>
        /// Button looks applied by _setAdPlayBtnState. Playable shows the icon and enables the
        /// button. Ready, CoolTime and Complete show the text child and disable it. Ready and
        /// Complete write a fixed string, while CoolTime leaves the text to the countdown in
        /// _updateAdPlayBtnCoolTime.
        /// </summary>
        public enum eAdState
        {
            Playable = 0,
            Ready,
            CoolTime,
            Complete,
        }
        #endregion

        #region FIELD
        [Header("Basic Reward")]
        [SerializeField] private WigScrollView _wig_basicRewardItemArea = null;
        [SerializeField] private GameObject _obj_basicReward_playBtn = null;

        [Header("Addition Reward")]
        [SerializeField] private WigScrollView _wig_additionalRewardItemArea = null;
        [SerializeField] private GameObject _obj_additionReward_playBtn = null;

        /// <summary>
        /// Seconds left on the base ad cooldown, taken from the server remainTime in
        /// _checkCoolTime. Only positive values are counted down by update.
        /// </summary>
        private float _baseAd_remainTime = 0.0f;
        private float _choiceAd_remainTime = 0.0f;
        /// <summary>
        /// Item ID of the chosen additional reward. It is sent as the single entry of the choice
        /// list for a Choice ad. INVALID_ITEM_IDX means nothing is chosen and makes the Choice play
        /// stop before any request.
        /// </summary>
        private int _selectItemID = Constants.INVALID_ITEM_IDX;

        /// <summary>
        /// Server ad data keyed by offer type. _req_GetAdvertiseChoiceInfo clears it before
        /// refilling, and window close clears it again. The grids and _onTouchPlayButton need both
        /// CAT_Base and CAT_Choice entries.
        /// </summary>
        Dictionary<Shared.AdvertiseChoiceType, Shared.AdvertiseChoiceData> _currAdChoiceDataDic = new Dictionary<Shared.AdvertiseChoiceType, Shared.AdvertiseChoiceData>();
        #endregion

        #region Method

        /// <summary>
        /// Passes UpdateType.Update to the base; the cooldown countdown lives in the update
        /// override below.
        /// </summary>
        public WigAdRewardGrowthMatApply() : base(UpdateType.Update)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // Both buttons share one handler and differ only by the offer type they pass.
            ButtonHandler.Click(_obj_basicReward_playBtn, e => _onTouchPlayButton(Shared.AdvertiseChoiceType.CAT_Base));
            ButtonHandler.Click(_obj_additionReward_playBtn, e => _onTouchPlayButton(Shared.AdvertiseChoiceType.CAT_Choice));
        }

        protected override void Start()
        {
            base.Start();
        }

        /// <summary>
        /// Each cooldown is stepped only while positive, and the label is refreshed on every call.
        /// Example: start at 120, subtract each frame's elapsed time; once a subtraction lands at
        /// or below zero, the button is set Playable once. Later calls skip the block because the
        /// value is no longer positive.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (0.0f < _baseAd_remainTime)
            {
                _baseAd_remainTime -= elapsed_time;
                _updateAdPlayBtnCoolTime(_obj_basicReward_playBtn, _baseAd_remainTime);

                if (_baseAd_remainTime <= 0.0f)
                    _setAdPlayBtnState(_obj_basicReward_playBtn, eAdState.Playable);
            }

            if (0.0f < _choiceAd_remainTime)
            {
                _choiceAd_remainTime -= elapsed_time;
                _updateAdPlayBtnCoolTime(_obj_additionReward_playBtn, _choiceAd_remainTime);

                if (_choiceAd_remainTime <= 0.0f)
                    _setAdPlayBtnState(_obj_additionReward_playBtn, eAdState.Playable);
            }
        }

        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            // Data is reloaded on every open; the close handler below empties the dictionary.
            _Init();
        }

        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();

            _ClearAdData();
        }

        /// <summary>
        /// Enables scrolling, then requests the offers. The callback runs only on AD_SUCCESS, so on
        /// a failed request the grids and buttons keep whatever state they had.
        /// </summary>
        private void _Init()
        {
            _wig_basicRewardItemArea.SetScrollEnable(true);
            _wig_additionalRewardItemArea.SetScrollEnable(true);

            _req_GetAdvertiseChoiceInfo(() =>
            {
                // 보상 형태별 아이템 리스트 세팅
                BuildRewardItemGrid();

                // 로드된 광고가 없다면 버튼상태 ready로 세팅 후 광고 로드
                if (SingletonMB<AdManager>.Instance.IsLoadedAd() == false)
                {
                    // While the AdManager has no loaded ad, both buttons are shown as Ready and a
                    // load is requested.
                    _setAllButtonState(eAdState.Ready);
                    SingletonMB<AdManager>.Instance.LoadAd();
                }
                else // 로드되었다면 버튼 쿨타임 체크 필요 쿨타임 돌 때 또는 끝났을 때는 로드 필요 X
                {
                    // Order matters: _checkCoolTime sets each button from counts and cooldown,
                    // then _checkAdCount overrides the look of types whose watch count is used up.
                    _checkCoolTime();
                    _checkAdCount();
                }
            });
        }

        /// <summary>
        /// Needs both offer types, otherwise it marks both buttons Ready and builds nothing. Base
        /// rows are all rows of the base reward group, with Value as the shown count. Choice rows
        /// are only rows of the choice group with IsChoiceReward == 1, with ChoiceValue as the
        /// count. Index is the position within its own list.
        /// </summary>
        public void BuildRewardItemGrid()
        {
            if (_currAdChoiceDataDic == null || _currAdChoiceDataDic.ContainsKey(Shared.AdvertiseChoiceType.CAT_Base) == false
                || _currAdChoiceDataDic.ContainsKey(Shared.AdvertiseChoiceType.CAT_Choice) == false)
            {
                _setAllButtonState(eAdState.Ready);
                return;
            }

            int baseRewardGroupIdx = _currAdChoiceDataDic[Shared.AdvertiseChoiceType.CAT_Base].RewardGroupIndex;
            int choiceRewardGroupIdx = _currAdChoiceDataDic[Shared.AdvertiseChoiceType.CAT_Choice].RewardGroupIndex;

            var baseRewardList = PParam.FindDataList(PParam.Instance.GetAllData_ChoiceRewardGroup(), x => x.RewardGroupIndex == baseRewardGroupIdx);
            var choiceRewardList = PParam.FindDataList(PParam.Instance.GetAllData_ChoiceRewardGroup(), x => (x.RewardGroupIndex == choiceRewardGroupIdx) && (x.IsChoiceReward == 1));

            // 보상그룹에 해당하는 인덱스정보로 보상 데이터 리스트 만든다.
            List<ItemCellData> baseRewardItemList = new List<ItemCellData>();
            List<ItemCellData> choiceRewardItemList = new List<ItemCellData>();
            for (int i = 0; i < baseRewardList.Count; i++)
            {
                ItemCellData itemCellData = new ItemCellData();
                itemCellData.pParamID = (PParam3.PParamData_One._ID_Item)baseRewardList[i].RewardParam;
                itemCellData.Index = i;
                itemCellData.have_count = baseRewardList[i].Value;
                baseRewardItemList.Add(itemCellData);
            }
            for (int i = 0; i < choiceRewardList.Count; i++)
            {
                ItemCellData itemCellData = new ItemCellData();
                itemCellData.pParamID = (PParam3.PParamData_One._ID_Item)choiceRewardList[i].RewardParam;
                itemCellData.Index = i;
                itemCellData.have_count = choiceRewardList[i].ChoiceValue;
                choiceRewardItemList.Add(itemCellData);
            }

            _wig_basicRewardItemArea.gameObject.SetActive(true);
            _wig_basicRewardItemArea.BuildHaveItemGrid(baseRewardItemList);

            _wig_additionalRewardItemArea.gameObject.SetActive(true);
            _wig_additionalRewardItemArea.BuildHaveItemGrid(choiceRewardItemList);

            // The base grid gets no touch-select callback, so only additional-reward items can be
            // chosen; both grids open item info on press.
            _wig_basicRewardItemArea.SetScrollviewSlotCallback(null, _updateDataSlotCallback, _pressSlotShowInfoCallback);
            _wig_additionalRewardItemArea.SetScrollviewSlotCallback(_touchSlotSelectCallback, _updateDataSlotCallback, _pressSlotShowInfoCallback);

            _wig_basicRewardItemArea.UpdateAllCellData();
            _wig_additionalRewardItemArea.UpdateAllCellData();

            // With no choice rows there is nothing to select, so the ID is reset and a Choice play
            // will be refused.
            if (choiceRewardItemList == null || choiceRewardItemList.Count <= 0)
            {
                _selectItemID = Constants.INVALID_ITEM_IDX;
                return;
            }

            // Preselects the first choice row: its ID is stored, and each cell is cast to ItemSlot
            // with only the first one checked and selected.
            _selectItemID = (int)choiceRewardItemList[0].pParamID;
            var cells = _wig_additionalRewardItemArea.GetAllCell();
            for (int i = 0; i < cells.Length; i++)
            {
                bool selected = i == 0;
                var slot = cells[i] as ItemSlot;
                slot.SetChecked(selected);
                slot.SetSelected(selected);
            }
        }

        /// <summary>
        /// For each type: curCount at or above maxCount gives Complete; else a remainTime of 3 or
        /// more gives CoolTime and starts the countdown; else Playable; a missing entry gives
        /// Ready. Example: curCount 2, maxCount 5, remainTime 90 starts a 90-second cooldown.
        /// remainTime 2 makes the button Playable at once.
        /// </summary>
        private void _checkCoolTime()
        {
            // 쿨타임 체크
            if (_currAdChoiceDataDic.ContainsKey(Shared.AdvertiseChoiceType.CAT_Base))
            {
                var adData = _currAdChoiceDataDic[Shared.AdvertiseChoiceType.CAT_Base].advertiseData;
                var remainTime = adData.remainTime;

                if (adData.curCount >= adData.maxCount)
                {
                    _setPlayButton(Shared.AdvertiseChoiceType.CAT_Base, eAdState.Complete);
                }
                else
                {
                    if (remainTime >= 3) // 쿨타임 체크
                    {
                        _setPlayButton(Shared.AdvertiseChoiceType.CAT_Base, eAdState.CoolTime);
                        _baseAd_remainTime = remainTime;
                    }
                    else
                    {
                        _setPlayButton(Shared.AdvertiseChoiceType.CAT_Base, eAdState.Playable);
                    }
                }
            }
            else
            {
                _setPlayButton(Shared.AdvertiseChoiceType.CAT_Base, eAdState.Ready);
            }

            if (_currAdChoiceDataDic.ContainsKey(Shared.AdvertiseChoiceType.CAT_Choice))
            {
                var adData = _currAdChoiceDataDic[Shared.AdvertiseChoiceType.CAT_Choice].advertiseData;
                var remainTime = adData.remainTime;

                if (adData.curCount >= adData.maxCount)
                {
                    _setPlayButton(Shared.AdvertiseChoiceType.CAT_Choice, eAdState.Complete);
                    // This return only skips the rest of the Choice block, which is the last step
                    // of the method.
                    return;
                }

                if (remainTime >= 3) // 쿨타임 체크
                {
                    _setPlayButton(Shared.AdvertiseChoiceType.CAT_Choice, eAdState.CoolTime);
                    _choiceAd_remainTime = remainTime;
                }
                else
                {
                    _setPlayButton(Shared.AdvertiseChoiceType.CAT_Choice, eAdState.Playable);
                }
            }
            else
            {
                _setPlayButton(Shared.AdvertiseChoiceType.CAT_Choice, eAdState.Ready);
            }
        }

        /// <summary>
        /// Looks at the first two dictionary entries in enumeration order. For each one whose count
        /// is used up, it zeroes that type's countdown so update leaves the button alone, then
        /// applies CoolTime. CoolTime writes no text, so the label keeps the completion string that
        /// _checkCoolTime's Complete state already set, and the button stays disabled.
        /// </summary>
        private void _checkAdCount()
        {
            int index = 0;
            foreach (var adChoice in _currAdChoiceDataDic)
            {
                if (index <= 1)
                {
                    bool isComplete = adChoice.Value.advertiseData.curCount >= adChoice.Value.advertiseData.maxCount;
                    Shared.AdvertiseChoiceType adChoiceType = adChoice.Key;
                    if (isComplete)
                    {
                        if (adChoiceType == Shared.AdvertiseChoiceType.CAT_Choice)
                            _choiceAd_remainTime = 0.0f;
                        else
                            _baseAd_remainTime = 0.0f;

                        _setPlayButton(adChoiceType, eAdState.CoolTime);
                    }
                    ++index;
                }
            }
        }

        /// <summary>
        /// Adds or replaces, so if the server list holds one type twice the later entry wins.
        /// </summary>
        private void _SetAdData(Shared.AdvertiseChoiceType rewardType, Shared.AdvertiseChoiceData newAdData)
        {
            if (!_currAdChoiceDataDic.ContainsKey(rewardType))
            {
                _currAdChoiceDataDic.Add(rewardType, newAdData);
            }
            else
            {
                _currAdChoiceDataDic[rewardType] = newAdData;
            }
        }

        private void _ClearAdData()
        {
            _currAdChoiceDataDic.Clear();
        }

        private void _setAllButtonState(eAdState state)
        {
            _setPlayButton(Shared.AdvertiseChoiceType.CAT_Base, state);
            _setPlayButton(Shared.AdvertiseChoiceType.CAT_Choice, state);
        }

        /// <summary>
        /// Types other than CAT_Base and CAT_Choice change no button.
        /// </summary>
        private void _setPlayButton(Shared.AdvertiseChoiceType rewardType, eAdState state)
        {
            switch (rewardType)
            {
                case Shared.AdvertiseChoiceType.CAT_Base:
                    _setAdPlayBtnState(_obj_basicReward_playBtn, state);
                    break;
                case Shared.AdvertiseChoiceType.CAT_Choice:
                    _setAdPlayBtnState(_obj_additionReward_playBtn, state);
                    break;
            }
        }

        /// <summary>
        /// Finds the "icon" and "Text" children on every call and expects both to exist, together
        /// with a ButtonHandler on the button and a UILabel on the text.
        /// </summary>
        private void _setAdPlayBtnState(GameObject btnObj, eAdState state)
        {
            if (btnObj == null)
                return;

            ButtonHandler btnHandle = btnObj.GetComponent<ButtonHandler>();
            GameObject iconObj = Utility.findChild(btnObj, "icon", true);
            GameObject textObj = Utility.findChild(btnObj, "Text", true);
            UILabel textLabel = textObj.GetComponent<UILabel>();
            switch (state)
            {
                case eAdState.Playable:
                    iconObj.SetActive(true);
                    textObj.SetActive(false);

                    btnHandle.IsEnabledWithColor = true;
                    break;
                case eAdState.Complete:
                    iconObj.SetActive(false);
                    textObj.SetActive(true);
                    textLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_BUTTON_DESC_ADVERTISE_WATCH_COMPLETE);
                    btnHandle.IsEnabledWithColor = false;
                    break;
                case eAdState.CoolTime:
                    iconObj.SetActive(false);
                    textObj.SetActive(true);

                    btnHandle.IsEnabledWithColor = false;
                    break;
                case eAdState.Ready:
                    iconObj.SetActive(false);
                    textObj.SetActive(true);
                    textLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_ADVERTISE_PREPARING);

                    btnHandle.IsEnabledWithColor = false;
                    break;
            }
        }

        /// <summary>
        /// Shows the remaining time truncated to whole seconds, e.g. 59.7 is formatted from 59.
        /// </summary>
        private void _updateAdPlayBtnCoolTime(GameObject btnObj, float remainTime)
        {
            if (btnObj == null)
                return;

            ButtonHandler btnHandle = btnObj.GetComponent<ButtonHandler>();
            GameObject iconObj = Utility.findChild(btnObj, "icon", true);
            GameObject textObj = Utility.findChild(btnObj, "Text", true);
            UILabel textLabel = textObj.GetComponent<UILabel>();

            textLabel.text = Utility.GetRecordTimeStringFromSec((int)remainTime);
        }

        /// <summary>
        /// Opens the simple item detail popup for the pressed slot. It does nothing for empty slots
        /// or when no WorldMainUI is found.
        /// </summary>
        private void _pressSlotShowInfoCallback(UIReuseScrollViewCell cell, IReuseCellData data)
        {
            ItemCellData itemCellData = data as ItemCellData;
            ItemSlot itemSlot = cell as ItemSlot;
            if (itemSlot.RefItemCellData == null || itemSlot.RefItemCellData.isEmpty)
                return;

            PParam3.PParamData_One.Data_Item item = PParam.Instance.GetData_Item((int)itemCellData.pParamID);
            WorldMainUI worldMainUi = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
            if (worldMainUi != null)
            {
                var potionDetail = worldMainUi.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE);
                potionDetail.SetPotionSimpleInfo(item, 0);
                potionDetail.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_SIMPLE);

                potionDetail.HideLockButtonObject(false);
            }
        }

        /// <summary>
        /// Keeps selection single. An item ID of 0 is rejected and marked unselected. Otherwise
        /// every mark in the additional grid is cleared before this slot is marked and its ID
        /// stored.
        /// </summary>
        private void _touchSlotSelectCallback(UIReuseScrollViewCell cell, IReuseCellData data)
        {
            ItemCellData itemCellData = data as ItemCellData;
            ItemSlot itemSlot = cell as ItemSlot;
            if ((int)itemCellData.pParamID == 0)
            {
                itemCellData.selected = false;
                return;
            }

            itemCellData.selected = true;
            _wig_additionalRewardItemArea.DeselectAll();
            _wig_additionalRewardItemArea.UnCheckedAll();

            itemSlot.SetSelected(itemCellData.selected);
            itemSlot.SetChecked(itemCellData.selected);
            _selectItemID = (int)itemCellData.pParamID;
        }

        /// <summary>
        /// Fills a slot from the item table by ID with have_count as the amount; an ID with no item
        /// data gives an empty slot.
        /// </summary>
        private void _updateDataSlotCallback(UIReuseScrollViewCell cell, IReuseCellData data)
        {
            ItemCellData itemData = data as ItemCellData;
            ItemSlot slot = cell as ItemSlot;

            var item_data = PParam.Instance.GetData_Item((int)itemData.pParamID);
            if (item_data != null)
            {
                slot.SetInfo(item_data.ID, itemData.have_count);
            }
            else
            {
                slot.EmptySlot();
            }
        }

        /// <summary>
        /// With fewer than two entries it calls _Init, whose server request finishes in a callback,
        /// so the lookups below use whatever the dictionary holds at this moment.
        /// </summary>
        private void _onTouchPlayButton(Shared.AdvertiseChoiceType adChoiceType)
        {
            if (_currAdChoiceDataDic == null || _currAdChoiceDataDic.Count < 2)
                _Init();

            List<int> choiceRewardIDList = new List<int>();
            Shared.AdvertiseData adData = new Shared.AdvertiseData();
            switch (adChoiceType)
            {
                case Shared.AdvertiseChoiceType.CAT_Base:
                    // A missing entry yields a null adData through ?., which the null check below
                    // turns into a silent return.
                    adData = _currAdChoiceDataDic.Find(x => x.Key == adChoiceType).Value?.advertiseData;
                    break;
                case Shared.AdvertiseChoiceType.CAT_Choice:
                    adData = _currAdChoiceDataDic.Find(x => x.Key == adChoiceType).Value?.advertiseData;
                    // A Choice ad needs a chosen item; without one it logs and sends no request.
                    if (_selectItemID == Constants.INVALID_ITEM_IDX)
                    {
                        Logger.error($"추가 선택 보상 광고인데 추가 선택된 아이템이 없다. selectItemID : {_selectItemID}");
                        return;
                    }
                    choiceRewardIDList.Add(_selectItemID);
                    break;
            }

            if (adData == null)
                return;

            // A Choice ad first shows a Yes/No guide popup; only button 1 starts the ad, and
            // button 2 just closes it.
            if (adChoiceType == Shared.AdvertiseChoiceType.CAT_Choice)
            {
                MessageBox adChoiceGuideMSG = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_ADVERTISE_CHOICE_GUIDE), eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
                adChoiceGuideMSG.setButtonInfo(MessageBox.ButtonType._1, () =>
                {
                    _req_StartAdvertise(adData, adChoiceType, choiceRewardIDList);
                });
                adChoiceGuideMSG.setButtonInfo(MessageBox.ButtonType._2, () =>
                {
                });
            }
            else
            {
                _req_StartAdvertise(adData, adChoiceType, choiceRewardIDList);
            }
        }

        /// <summary>
        /// Asks for skip data first. If the server reports an active skip, a notice is shown, and
        /// its confirm starts the ad on the server and goes straight to the reward without playing
        /// anything. In any other case, including a failed skip request, the ad is started on the
        /// server and then played. The reward is claimed only on play_success, using the adKey from
        /// the start reply. The network indicator is shown before each request and hidden in each
        /// result branch.
        /// </summary>
        private void _req_StartAdvertise(Shared.AdvertiseData adData, Shared.AdvertiseChoiceType adChoiceType, List<int> choiceRewardIDList)
        {
            if (adChoiceType == Shared.AdvertiseChoiceType.None)
            {
                Logger.error($"시청 요청한 광고의 타입이 잘못되었다. : {adChoiceType}");
                return;
            }

            Singleton<Manager>.Instance.ShowNetworkResponse();
            PO.Logic.AdReward.Req_AdvertiseSkipData((skipMsg, skipData) =>
            {
                Singleton<Manager>.Instance.HideNetworkResponse();
                if (skipMsg == Shared.AdvertiseSkipMessage.AD_SUCCESS && skipData.IsSkip)
                {
                    string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                    // Base ads use the SKIP_02 text; any other type gets SKIP_01.
                    string desc = adChoiceType switch
                    {
                        Shared.AdvertiseChoiceType.CAT_Base => StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_SKIP_02),
                        _ => StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_SKIP_01),
                    };

                    MessageBox stillBlockMsg = SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    stillBlockMsg.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
                    {
                        Singleton<Manager>.Instance.ShowNetworkResponse();
                        PO.Logic.AdReward.Req_StartAdvertise(adData, (msg, adKey) =>
                        {
                            if (msg == Shared.AdvertiseMessage.AD_SUCCESS)
                            {
                                Singleton<Manager>.Instance.HideNetworkResponse();
                                _receiveAdvertiseChoiceItem(adData, adKey, choiceRewardIDList, adChoiceType);
                            }
                            else
                            {
                                Singleton<Manager>.Instance.HideNetworkResponse();
                                _showErrorMessage(msg);
                            }
                        });
                    });
                }
                else
                {
                    Singleton<Manager>.Instance.ShowNetworkResponse();
                    PO.Logic.AdReward.Req_StartAdvertise(adData, (msg, adKey) =>
                    {
                        if (msg == Shared.AdvertiseMessage.AD_SUCCESS)
                        {
                            Singleton<Manager>.Instance.HideNetworkResponse();
                            // A different indicator call is kept up while the ad plays and is
                            // hidden in both play-result branches.
                            Singleton<Manager>.Instance.ShowNetworkResponse(false, true);

                            // Maps the offer type to the AdManager ad type. None cannot reach here
                            // because it is rejected at the top.
                            eAdType adType = eAdType.None;
                            switch (adChoiceType)
                            {
                                case Shared.AdvertiseChoiceType.CAT_Base:
                                    adType = eAdType.Choice_Base;
                                    break;
                                case Shared.AdvertiseChoiceType.CAT_Choice:
                                    adType = eAdType.Choice_AddChoice;
                                    break;
                            }

                            SingletonMB<AdManager>.Instance.PlayAd(adType, (eAdResponState state) =>
                            {
                                if (state == eAdResponState.play_success)
                                {
                                    Singleton<Manager>.Instance.HideNetworkResponse();
                                    _receiveAdvertiseChoiceItem(adData, adKey, choiceRewardIDList, adChoiceType);
                                }
                                else // 광고 시청 실패
                                {
                                    Singleton<Manager>.Instance.HideNetworkResponse();
                                    MessageBox adPlayMsg = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                                    string title = string.Empty;
                                    string desc = string.Empty;
                                    title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                                    desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_ADVERTISE_PLAY_FAIL);
                                    adPlayMsg.setTitleAndDesc(title, desc);
                                }
                            });
                        }
                        else
                        {
                            Singleton<Manager>.Instance.HideNetworkResponse();
                            _showErrorMessage(msg);
                        }
                    });
                }
            });
        }

        /// <summary>
        /// Ends the ad on the server with the start key and the choice IDs, which are empty for
        /// Base. On success, confirming the reward popup closes the owner window. On failure, only
        /// a notice is shown and the window stays open.
        /// </summary>
        private void _receiveAdvertiseChoiceItem(Shared.AdvertiseData adData, int adKey, List<int> choiceRewardIDList, Shared.AdvertiseChoiceType adChoiceType)
        {
            Singleton<Manager>.Instance.ShowNetworkResponse();
            PO.Logic.AdReward.Req_EndAdvertise(adData, adKey, choiceRewardIDList, (endMsg, resultAdData) =>
            {
                Singleton<Manager>.Instance.HideNetworkResponse();
                MessageBox adReceiveItemMsg = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                string title = string.Empty;
                string desc = string.Empty;
                if (endMsg == Shared.AdvertiseMessage.AD_SUCCESS) // 광고 시청 완료
                {
                    title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                    desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_ADVERTISE_GET_REWARD);
                    adReceiveItemMsg.setTitleAndDesc(title, desc);
                    adReceiveItemMsg.setButtonInfo(MessageBox.ButtonType._1, () =>
                    {
                        _ownerWindow.Close(false);
                    });
                }
                else
                {
                    title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                    desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_TEXT_FRIEND_TIME_ERROR);
                    adReceiveItemMsg.setTitleAndDesc(title, desc);
                }
            });
        }

        /// <summary>
        /// Each listed failure code gets its own notice popup; any other code, including success,
        /// shows nothing.
        /// </summary>
        private void _showErrorMessage(Shared.AdvertiseMessage message)
        {
            switch (message)
            {
                case Shared.AdvertiseMessage.AD_FAILED:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DESC_UNKNOWN_ERROR), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                case Shared.AdvertiseMessage.AD_ALREADY_WATCHED:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_ALREADY_WATCHED), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                case Shared.AdvertiseMessage.AD_OVER_WATCH_COUNT:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_OVER_WATCH_COUNT), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                case Shared.AdvertiseMessage.AD_FAILED_NOT_MATCH_KEY:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_FAILED_NOT_MATCH_KEY), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                case Shared.AdvertiseMessage.AD_FAILED_NOT_EXIST_ADTYPE:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_FAILED_NOT_EXIST_ADTYPE), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                case Shared.AdvertiseMessage.AD_FAIED_COLLTIME:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_STILL_COOLTIME), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                case Shared.AdvertiseMessage.AD_FAIED_WATCHED_TIME:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_EXCESSIVE_LENGTH), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                case Shared.AdvertiseMessage.AD_FAIED_HERO_DEATH:
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_AD_CHARACTER_DEATH), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The dictionary is cleared before the result is checked, so a failed request leaves it
        /// empty and never runs the callback. Each entry is keyed by the type cast from its own
        /// advertiseData.
        /// </summary>
        private void _req_GetAdvertiseChoiceInfo(System.Action callback = null)
        {
            PO.Logic.AdReward.Req_GetAdvertiseChoiceInfo((msg, adChoiceDataList) =>
            {
                _ClearAdData();

                if (msg == Shared.AdvertiseMessage.AD_SUCCESS)
                {
                    for (int i = 0; i < adChoiceDataList.Count; ++i)
                    {
                        _SetAdData((Shared.AdvertiseChoiceType)adChoiceDataList[i].advertiseData.advertiseChoiceType, adChoiceDataList[i]);
                    }

                    callback?.Invoke();
                }
                else
                {
                    Logger.error($"서버로부터 선택형 광고 데이터를 받지 못했다. {msg}");
                }
            });
        }
        #endregion
    }//class WigAdRewardGrowthMatApply
}//namespace UI
}//namespace PO
