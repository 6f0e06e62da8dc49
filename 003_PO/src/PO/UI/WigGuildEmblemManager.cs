/*
 * Drives the guild emblem picker in two modes: selection, which shows the guild creation gold
 * cost, and change, which charges guild power. SetMode splits the emblem table into a symbol list
 * and a background list, applies mode-specific text and cost, resets the chosen pair and opens the
 * symbol tab. Row clicks arrive through the static list callback, which resolves a symbol and
 * background pair. _SetEmblemData writes that pair into Account.GuildContainer, which acts as
 * shared selection state, and refreshes the preview. In change mode it also decides whether a paid
 * change is pending. The function button checks guild power and the guild name before invoking the
 * caller's action.
 */
using System;
using System.Collections.Generic;
using PParam3;
using UnityEngine;


namespace PO.UI
{
    class WigGuildEmblemManager : Widget
    {
        public enum Mode
        {
            EmblemSelect,
            EmblemChange,
        }

        public enum ListShowType
        {
            Emblem,
            EmblemBack,
        };

        /// <summary>
        /// Supplied by SetMode. It is called only when the guild-power check passes and the name
        /// check reports no flagged problem.
        /// </summary>
        private Action _OnClickFuctionCallback;

        [SerializeField]
        private GameObject _btnEmblem;
        [SerializeField]
        private GameObject _btnEmblemBg;
        [SerializeField]
        private GameObject _btnFunction;
        [SerializeField]
        private GameObject _btnReset;

        [SerializeField]
        private UITexture _imgEmblem;
        [SerializeField]
        private UITexture _imgEmblemBack;
        [SerializeField]
        private UIInput _tbGuildName;

        [SerializeField]
        private UILabel _lblCost;
        [SerializeField]
        private UILabel _lblCostValue;
        [SerializeField]
        private UILabel _lblFuction;
        [SerializeField]
        private WigGuildEmblemList _wigEmblemList;

        /// <summary>
        /// EmblemType 0 goes only to the symbol list and 1 only to the background list. Any other
        /// type goes to both, so such an emblem can be picked from either tab.
        /// </summary>
        List<PParamData_One.Data_GuildEmblemInfo> _listEmblem = new List<PParamData_One.Data_GuildEmblemInfo>();
        List<PParamData_One.Data_GuildEmblemInfo> _listEmblemBg = new List<PParamData_One.Data_GuildEmblemInfo>();

        private Mode _currMode;
        private ListShowType _showType;
        private ButtonHandler _bhBtnFuction;

        /// <summary>
        /// True in change mode when the previewed pair differs from the guild's saved emblem. It
        /// drives the function button's enabled state, the reset button's visibility and the
        /// displayed cost.
        /// </summary>
        private bool _bEmblemChange = false;
        /// <summary>
        /// Written by _SetCostValue only outside selection mode. It otherwise keeps its last value,
        /// starting at 0, so the power check passes in a fresh selection-mode manager.
        /// </summary>
        private int _needGuildPower = 0;
        public string GuildName { get { return _tbGuildName.value; } }

        public WigGuildEmblemManager() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // Each tab button rebuilds the list for its kind. The tab callbacks style the labels.
            ButtonHandler.Click(_btnEmblem, x =>
            {
                _SetEmblemList(ListShowType.Emblem);
            }).UseTab(state =>
            {
                _ChagneTabCallback(_btnEmblem, state);
            }, "SpriteDecoActive", "LabelButton");

            ButtonHandler.Click(_btnEmblemBg, x =>
            {
                _SetEmblemList(ListShowType.EmblemBack);
            }).UseTab(state =>
            {
                _ChagneTabCallback(_btnEmblemBg, state);
            }, "SpriteDecoActive", "LabelButton");

            // The power check comes before name validation, so a short guild never sees name
            // errors. For example, needing 100 power with 80 only pushes the guild-power message
            // and returns.
            _bhBtnFuction = ButtonHandler.Click(_btnFunction, x =>
            {
                if (_needGuildPower > Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildPower)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParamData_One._ID_TextTable.T_GuildPower_PopUp);
                    return;
                }

                // The leading-digit and special-character checks are requested. The result selects
                // one error box, or none.
                CheckValidString resultCode = Utility.CheckString(_tbGuildName.value, CheckValidString.CHECK_NUMBER_ON_FIRST | CheckValidString.CHECK_SPECIAL_CHARACTER, false);

                string title = string.Empty;
                string message = string.Empty;

                switch (resultCode)
                {
                    case CheckValidString.CHECK_NUMBER_ON_FIRST:
                        title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_ERROR);
                        message = StringTable.GetString((int)PParamData_One._ID_TextTable.T_GUILD_CREATE_FAILD_NAME_IS_NUMBER);
                        SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.OK, "SndUI_Popup_01", (int)MBButton.MB_BTN_OK, true, 980);
                        break;

                    case CheckValidString.CHECK_SPECIAL_CHARACTER:
                        title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_ERROR);
                        message = StringTable.GetString((int)PParamData_One._ID_TextTable.T_GUILD_CREATE_FAILD_NAME_IS_SPECIAL);
                        SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.OK, "SndUI_Popup_01", (int)MBButton.MB_BTN_OK, true, 980);
                        break;

                    // An EXCEPTION result shows nothing and does not call the action.
                    case CheckValidString.EXCEPTION:
                        break;

                    // Any result other than the flagged ones and EXCEPTION counts as valid.
                    default:
                        if (null != _OnClickFuctionCallback)
                        {
                            _OnClickFuctionCallback();
                        }
                        break;

                }
            });

            // Plain assignment, so whichever manager ran Awake last receives all list selections.
            WigGuildEmblemList.SelectEmblemItemCallback = _OnSelectEmblemItem;

            // The reset button is optional. It drops the pending change, restores the starting
            // pair, rebuilds the current tab's list and shows zero cost.
            if (_btnReset != null)
            {
                ButtonHandler.Click(_btnReset, bh =>
                {
                    _bEmblemChange = false;
                    _initEmblem();
                    _SetEmblemList(_showType);                    
                    _SetCostValue(0);
                });
            }
        }

        public void Init()
        {
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Both toggles are forced back to the symbol tab, and the selection is restored before the
        /// list rows are destroyed.
        /// </summary>
        public void Leave()
        {
            gameObject.SetActive(false);

            _btnEmblemBg.GetComponent<UIToggle>().Set(false, true);
            _btnEmblem.GetComponent<UIToggle>().Set(true, true);

            _initEmblem();
            _wigEmblemList.Leave();
        }

        /// <summary>
        /// The lists are rebuilt from the full table on every call. The mode-specific setup runs
        /// before _initEmblem and the list build, because both read _currMode.
        /// </summary>
        public void SetMode(Mode mode, Action buttonCallback)
        {
            _currMode = mode;
            _OnClickFuctionCallback = buttonCallback;
            _btnEmblem.GetComponent<UIToggle>().Set(true, true);

            _listEmblem.Clear();
            _listEmblemBg.Clear();

            // Load data
            foreach (KeyValuePair<int, PParamData_One.Data_GuildEmblemInfo> item in PParam.Instance.GetAllData_GuildEmblemInfo())
            {
                PParamData_One.Data_GuildEmblemInfo info = new PParamData_One.Data_GuildEmblemInfo();
                info = item.Value;

                // 0 marks a symbol, 1 a background, and any other value an emblem usable as both.
                if (item.Value.EmblemType == 0)
                {
                    _listEmblem.Add(info);
                }
                else if (item.Value.EmblemType == 1)
                {
                    _listEmblemBg.Add(info);
                }
                else
                {
                    _listEmblem.Add(info);
                    _listEmblemBg.Add(info);
                }
            }

            switch (_currMode)
            {
                case Mode.EmblemSelect:
                    _tbGuildName.defaultText = StringTable.GetString(PParamData_One._ID_TextTable.T_GUILD_NAME_LIMIT_DEFAULT);
                    // Selection mode shows the guild creation cost from the contents cost table,
                    // compared against gold in _SetCostValue.
                    _SetCostValue(PParam.Instance.GetData_ContentsCostInfo((int)PParamData_One._DATA_ID_ETC.GuildCreateCost).CostAmount);
                    break;
                case Mode.EmblemChange:
                    // The existing guild name is shown and its collider disabled, so the name
                    // cannot be edited while changing the emblem.
                    _tbGuildName.value = Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildName;
                    _tbGuildName.gameObject.GetComponent<BoxCollider>().enabled = false;

                    _lblCost.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_GUILD_CHANGE_COST);
                    _lblFuction.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_GUILD_CHANGE_EMBLEM);
                    _SetEmblemData((PParamData_One._ID_GuildEmblemInfo)Singleton<Account>.Instance.GuildContainer.MyGuildData.EmblemSymbol, (PParamData_One._ID_GuildEmblemInfo)Singleton<Account>.Instance.GuildContainer.MyGuildData.EmblemBackground);
                    _SetCostValue(0);
                    break;
            }

            _initEmblem();
            _SetEmblemList(ListShowType.Emblem);
        }

        /// <summary>
        /// Remembers the tab and passes the current selection's position, so the selector lands on
        /// what is already chosen.
        /// </summary>
        private void _SetEmblemList(ListShowType showType)
        {
            _showType = showType;

            // Set emblem list
            switch (_showType)
            {
                case ListShowType.Emblem:
                    _wigEmblemList.Init(_listEmblem, _listEmblem.FindIndex(x => x.ID == (int)Singleton<Account>.Instance.GuildContainer.Emblem));
                    break;

                case ListShowType.EmblemBack:
                    int emblemBackIdx = 0;
                    // A background of 0 means no separate background is set, so the symbol's own
                    // ID is looked up in the background list, where both-type emblems also appear.
                    if(Singleton<Account>.Instance.GuildContainer.EmblemBack == 0)
                    {
                        emblemBackIdx = _listEmblemBg.FindIndex(x => x.ID == (int)Singleton<Account>.Instance.GuildContainer.Emblem);
                    }
                    else
                    {
                        emblemBackIdx = _listEmblemBg.FindIndex(x => x.ID == (int)Singleton<Account>.Instance.GuildContainer.EmblemBack);
                    }
                    
                    _wigEmblemList.Init(_listEmblemBg, emblemBackIdx);
                    break;
            }
        }

        /// <summary>
        /// Selection mode starts from the first entry of each list and needs both lists to be
        /// non-empty. Change mode restores the guild's saved pair.
        /// </summary>
        private void _initEmblem()
        {
            if (_currMode == Mode.EmblemSelect)
            {
                Singleton<Account>.Instance.GuildContainer.Emblem = (PParamData_One._ID_GuildEmblemInfo)_listEmblem[0].ID;
                Singleton<Account>.Instance.GuildContainer.EmblemBack = (PParamData_One._ID_GuildEmblemInfo)_listEmblemBg[0].ID;                
                SetButtonState();
                _SetEmblemData(Singleton<Account>.Instance.GuildContainer.Emblem, Singleton<Account>.Instance.GuildContainer.EmblemBack);
            }
            else if (_currMode == Mode.EmblemChange)
            {
                _SetEmblemData((PParamData_One._ID_GuildEmblemInfo)Singleton<Account>.Instance.GuildContainer.MyGuildData.EmblemSymbol, 
                    (PParamData_One._ID_GuildEmblemInfo)Singleton<Account>.Instance.GuildContainer.MyGuildData.EmblemBackground);
            }
        }

        /// <summary>
        /// idx indexes the list of the tab currently shown.
        /// </summary>
        private void _OnSelectEmblemItem(int idx)
        {
            switch (_showType)
            {
                case ListShowType.Emblem:
                {
                    PParamData_One._ID_GuildEmblemInfo emblemBackType = 0;
                    // A both-type symbol needs no separate background, so 0 is used and
                    // _SetEmblemData hides the background image.
                    if (_listEmblem[idx].EmblemType == (int)PParamData_One.GuildEmblemType.Both)
                    {
                        emblemBackType = 0;
                    }
                    else
                    {
                        // Otherwise the current background is kept, or Guild_Emblem_bg_1 is used
                        // when none is set.
                        if (Singleton<Account>.Instance.GuildContainer.EmblemBack == 0)
                        {
                            emblemBackType = PParamData_One._ID_GuildEmblemInfo.Guild_Emblem_bg_1;
                        }
                        else
                        {
                            emblemBackType = Singleton<Account>.Instance.GuildContainer.EmblemBack;
                        }
                    }
                    _SetEmblemData((PParamData_One._ID_GuildEmblemInfo)_listEmblem[idx].ID, emblemBackType);
                }                
                break;
                case ListShowType.EmblemBack:
                {
                    // A both-type entry picked in the background tab becomes the symbol, with no
                    // background.
                    if (_listEmblemBg[idx].EmblemType == (int)PParamData_One.GuildEmblemType.Both)
                    {
                        _SetEmblemData((PParamData_One._ID_GuildEmblemInfo)_listEmblemBg[idx].ID, 0);
                    }
                    else
                    {
                        PParamData_One._ID_GuildEmblemInfo emblemType = Singleton<Account>.Instance.GuildContainer.Emblem;

                        // 엠블램도 없는데 백그라운드 먼저 선택한 경우
                        // 첫번째 엠블램으로 해준다.
                        if (Singleton<Account>.Instance.GuildContainer.EmblemBack == 0)
                        {
                            emblemType = (PParamData_One._ID_GuildEmblemInfo)_listEmblem[0].ID;
                        }

                        _SetEmblemData(emblemType, (PParamData_One._ID_GuildEmblemInfo)_listEmblemBg[idx].ID);
                    }
                }
                break;
            }

            SetButtonState();
        }

        /// <summary>
        /// Writes the pair into GuildContainer only when it differs, then updates the preview. The
        /// background record is looked up even for 0 but is used only when the background is
        /// nonzero.
        /// </summary>
        private void _SetEmblemData(PParamData_One._ID_GuildEmblemInfo EmblemPParamId, PParamData_One._ID_GuildEmblemInfo EmblemBackPParamId)
        {
            PParamData_One.Data_GuildEmblemInfo emblemData = PParam.Instance.GetData_GuildEmblemInfo((int)EmblemPParamId);
            PParamData_One.Data_GuildEmblemInfo emblemBackData = PParam.Instance.GetData_GuildEmblemInfo((int)EmblemBackPParamId);

            // 엠블램 정보
            if (Singleton<Account>.Instance.GuildContainer.Emblem != EmblemPParamId)
            {
                Singleton<Account>.Instance.GuildContainer.Emblem = EmblemPParamId;
            }
            _imgEmblem.mainTexture = ResourceManager.Instance.GetIcon(emblemData.EmblemImage);

            // 엠블램 배경 업뎃
            if (Singleton<Account>.Instance.GuildContainer.EmblemBack != EmblemBackPParamId)
            {
                Singleton<Account>.Instance.GuildContainer.EmblemBack = EmblemBackPParamId;
            }

            // 0 means no separate background, so the background image is hidden.
            if (EmblemBackPParamId == 0)
            {
                _imgEmblemBack.gameObject.SetActive(false);
            }
            else
            {
                _imgEmblemBack.gameObject.SetActive(true);
                _imgEmblemBack.mainTexture = ResourceManager.Instance.GetIcon(emblemBackData.EmblemImage);
            }

            // 엠블럼 길드 변경 시
            if (_currMode == Mode.EmblemChange)
            {
                // 사용시 코스트 계산
                if (Singleton<Account>.Instance.GuildContainer.MyGuildData.EmblemSymbol != (int)Singleton<Account>.Instance.GuildContainer.Emblem ||
                    (Singleton<Account>.Instance.GuildContainer.MyGuildData.EmblemBackground != (int)Singleton<Account>.Instance.GuildContainer.EmblemBack && EmblemBackPParamId != 0))
                {
                    _bEmblemChange = true;
                }
                else
                {
                    _bEmblemChange = false;
                }

                SetButtonState();

                // 코스트 계산
                if (_bEmblemChange)
                {
                    _SetCostValue(SharedConstants.CHANGE_EMBLEM_GUILD_POWER);
                }
                else
                {
                    _SetCostValue(0);
                }
            }
        }

        /// <summary>
        /// Every branch sets the same opaque white, so neither mode nor tab state changes the label
        /// colour here.
        /// </summary>
        private void _ChagneTabCallback(GameObject gameObjectButton, bool state)
        {
            UILabel lblHighlight = gameObjectButton.GetComponentInChildren<UILabel>();

            if (_currMode == Mode.EmblemChange)
            {
                if (state)
                {
                    lblHighlight.color = Utility.hexToColor("ffffffff");
                }
                else
                {
                    lblHighlight.color = Utility.hexToColor("ffffffff");
                }
            }
            else
            {
                if (state)
                {
                    lblHighlight.color = Utility.hexToColor("ffffffff");
                }
                else
                {
                    lblHighlight.color = Utility.hexToColor("ffffffff");
                }
            }
        }

        /// <summary>
        /// The function button is gated only in change mode. In selection mode the reset button
        /// stays hidden unless a change was flagged.
        /// </summary>
        private void SetButtonState()
        {
            if (_currMode == Mode.EmblemChange)
            {
                _bhBtnFuction.IsEnabledWithColor = _bEmblemChange;
            }

            if (_btnReset != null)
            {
                _btnReset.SetActive(_bEmblemChange);
            }
        }

        /// <summary>
        /// Selection mode compares the cost with gold. Other modes store the cost as the required
        /// guild power and compare it with the guild's power. For example, a cost of 500 against
        /// 300 power shows a red 500.
        /// </summary>
        private void _SetCostValue(int costValue)
        {
            int currValue = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
            if (_currMode == Mode.EmblemSelect)
            {
                currValue = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
            }
            else
            {
                _needGuildPower = costValue;
                currValue = Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildPower;
            }

            string valueText = string.Empty;

            if (currValue < costValue)
            {
                valueText = "[FE5D5D]{0:N0}[-]";
            }
            else
            {
                valueText = "{0:N0}";
            }

            _lblCostValue.text = string.Format(Utility.GetCultureInfo(), valueText, costValue);
        }
    }
}
