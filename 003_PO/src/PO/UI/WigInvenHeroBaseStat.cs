/*
 * Shows a hero summary panel: the main hero's name, level or awaken level, exp ratio, class,
 * title, guild and alliance, a row of currency counts, battle power, per-stat values, and a
 * scrollable list of battle-power bonus rewards. Awake wires the clicks, resets the drop-downs and
 * builds the bonus grid from param data. It also subscribes ChangeCurrency to eight currency
 * notifications, which Remove unsubscribes. Three panels slide between a closed offset and zero
 * with 0.2 second tweens. The hero and battle panels share open flags so that opening one closes
 * the other. SetStats fills the stat values and then asks the server which bonus entry applies, so
 * it can highlight that entry and scroll to it.
 */
using UnityEngine;
using System;
using PParam3;
using System.Collections.Generic;
using PO;
using PO.Logic;
using PO.UI;

namespace PO.UI
{
    public class WigInvenHeroBaseStat : Widget
    {
        /// <summary>
        /// Full-area catcher that is shown only while the hero or battle panel is open. Touching it
        /// closes whichever panel is open.
        /// </summary>
        [SerializeField]
        private GameObject TouchBackground;

        /// <summary>
        /// HeroInfo and BattleInfo are the headers whose clicks toggle HeroInfoDrop and
        /// BattleInfoDrop.
        /// </summary>
        [SerializeField]
        private GameObject HeroInfo;
        [SerializeField]
        private GameObject BattleInfo;

        [SerializeField]
        private GameObject HeroInfoDrop;
        [SerializeField]
        private GameObject BattleInfoDrop;
        [SerializeField]
        private GameObject BattlePowerBonusInfoDrop;

        /// <summary>
        /// Each arrow is flipped vertically while its panel is closed and unflipped while it is
        /// open.
        /// </summary>
        [SerializeField]
        private UISprite HeroInfoArrow;
        [SerializeField]
        private UISprite BattleInfoArrow;
        [SerializeField]
        private UISprite BattlePowerBonusInfoArrow;

        /// <summary>
        /// The two charge buttons are shown on window open only when the currency's cost info has a
        /// nonzero TabNum and a non-empty ShopBase.
        /// </summary>
        [SerializeField]
        private GameObject HeroInfo_DiaChargeBtn;
        [SerializeField]
        private GameObject HeroInfo_GoldChargeBtn;

        /// <summary>
        /// Offense and defence objects are hidden while the battle panel is open and shown again
        /// when it closes.
        /// </summary>
        [SerializeField]
        private GameObject OffenseObj;
        [SerializeField]
        private GameObject DefenceObj;

        /// <summary>
        /// Button for the bonus panel. It is visible only while the battle panel is open, and
        /// update hides it whenever the content check returns false.
        /// </summary>
        [SerializeField]
        private GameObject BattlePowerBonusInfo;


        [SerializeField]
        private GameObject TitleObj;

        /// <summary>
        /// Closed local positions. HeroInfoDrop rests at y -530, while BattleInfoDrop and
        /// BattlePowerBonusInfoDrop both rest at y -700. Every panel opens to Vector3.zero.
        /// </summary>
        Vector3 _HeroInfoVector = new Vector3(0, -530f, 0);
        Vector3 _BattleInfoVector = new Vector3(0, -700f, 0);

        /// <summary>
        /// Open-state flags read by the toggles. The first two are cleared by _InitDropInfo; the
        /// bonus flag is cleared only by _InitBattlePowerBonusInfo.
        /// </summary>
        bool _OpenHeroInfo = false;
        bool _OpenBattleInfo = false;
        bool _OpenBattlePowerBonusInfo = false;

        [SerializeField]
        private UILabel _BattlePowerLabel = null;

        [SerializeField]
        private UILabel _Name = null;

        [SerializeField]
        private UILabel _Level = null;

        [SerializeField]
        private GameObject _objAwakenGroup = null;
        [SerializeField]
        private UILabel _labelAwakenLevel = null;

        [SerializeField]
        private UILabel _ExpLabel;
        [SerializeField]
        private UIProgressBar _ExpProgressbar;

        [SerializeField]
        private UILabel _label_ClassName;

        [SerializeField]
        private UILabel _Title;

        [SerializeField]
        private UILabel _Guild;

        [SerializeField]
        private UILabel _Alliance;

        /// <summary>
        /// Each entry carries its own currency type. Awake, SetCurrency and the click handlers all
        /// walk this list.
        /// </summary>
        [SerializeField]
        private List<UIHaveCurrencyItem> _haveCurrencyList;

        /// <summary>
        /// Not serialized; it stays null until SetGameObjectSimpleExplanation runs. Both drop
        /// toggles and _ShowSimpleExplanation call SetActive on it, so it must be assigned before
        /// any of those clicks happen.
        /// </summary>
        GameObject _objSimpleExplanation = null;
        [SerializeField]
        UILabel _labelSimpeExplanation = null;
        [SerializeField]
        GameObject _objBackShield = null;

        [SerializeField]
        UILabel _BotOffense;
        [SerializeField]
        UILabel _BotDefence;
        /// <summary>
        /// Stat rows keyed by their GetStatType value. The BattlePower row is located by that value
        /// in SetBattlePower.
        /// </summary>
        [SerializeField]
        private List<StatInfo> _statInfoList;

        /// <summary>
        /// Single shared help button. Awake hides it, and SetStats re-attaches it to each stat
        /// whose LimitValue is positive.
        /// </summary>
        [SerializeField]
        GameObject _statHelpButton = null;
        /// <summary>
        /// Popup that shows a stat's limit. It is hidden on window open and when the battle panel
        /// is closed through the background.
        /// </summary>
        [SerializeField]
        StatLimitInfo _stat_limit_info = null;

        [SerializeField]
        UIReuseScrollView _bpBonusScrollView = null;
        [SerializeField]
        UIReuseGrid _battlePowerBonusInfoGrid = null;
        
        /// <summary>
        /// Assigned to the bonus scroll view's panel depth in OnOpenWindowDone.
        /// </summary>
        const int BP_BONUS_STAT_INFO_DROP_DEPTH = 665;
        /// <summary>
        /// Base offset that _SetAppliedBonusStat adds when scrolling to the applied bonus row.
        /// </summary>
        const float BP_BONUS_STAT_INFO_DROP_DEFAULT_Y = -9f;
        /// <summary>
        /// Upper bound on the scroll target, so a late bonus entry never scrolls past 1040.
        /// </summary>
        const float BP_BONUS_STAT_INFO_DROP_Max_Y = 1040f;

        public WigInvenHeroBaseStat() : base(UpdateType.Update) { }

        /// <summary>
        /// Each click lambda in the loop captures the item variable declared inside that iteration,
        /// so every handler acts on its own currency entry. Textures are initialised before the
        /// handlers are bound. Charge clicks are bound only for items whose GetEnableCharge is
        /// true, while the explanation click is bound for every item.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(TouchBackground, v => { _OnTouchBackground(); });
            ButtonHandler.Click(HeroInfo, v => { _DropHeroInfo(); });
            ButtonHandler.Click(BattleInfo, v => { _DropBattleInfo(); });
            ButtonHandler.Click(BattlePowerBonusInfo, v => { _ShowBattlePowerBonusInfo(); });

            _InitDropInfo();
            _InitBattlePowerBonusInfo();

            ButtonHandler.Click(TitleObj, v => { _TouchTitle(); });

            SetCurrencyTexutre();
            for (int i = 0; i < _haveCurrencyList.Count; ++i)
            {
                UIHaveCurrencyItem item = _haveCurrencyList[i];
                if (item.GetEnableCharge())
                {
                    ButtonHandler.Click(item.GetChargeButton().gameObject, v => { _openShop(item.GetCurrencyType()); });
                }
                ButtonHandler.Click(item.gameObject, v => { _ShowSimpleExplanation(item); }).UseOffset = false;
            }
            
            // These eight registrations must stay matched one-for-one with the Unregister calls in
            // Remove.
            ValueNotification.Register(ValueNotification.Type.Dia, ChangeCurrency);
            ValueNotification.Register(ValueNotification.Type.Gold, ChangeCurrency);
            ValueNotification.Register(ValueNotification.Type.AllianceCoin, ChangeCurrency);
            ValueNotification.Register(ValueNotification.Type.GuildCoin, ChangeCurrency);
            ValueNotification.Register(ValueNotification.Type.Ruby, ChangeCurrency);
            ValueNotification.Register(ValueNotification.Type.FieldBossCoin, ChangeCurrency);
            ValueNotification.Register(ValueNotification.Type.FriendPoint, ChangeCurrency);
            ValueNotification.Register(ValueNotification.Type.Mileage, ChangeCurrency);

            if (_statHelpButton != null)
                _statHelpButton.SetActive(false);
        }

        /// <summary>
        /// The back-shield click hides both the shield and the popup, so one touch outside the
        /// explanation dismisses it.
        /// </summary>
        public void SetGameObjectSimpleExplanation(GameObject gameObject)
        {
            _objSimpleExplanation = gameObject;
            ButtonHandler.Click(_objBackShield, v =>
            {
                _objBackShield.SetActive(false);
                _objSimpleExplanation.SetActive(false);
            });
        }
        /// <summary>
        /// Moves the popup to the currency icon, fills it with the cost-type description, and sizes
        /// it around the label. For example, a label height of 40 gives a widget height of 55. With
        /// integer division, labelPosY is 27 - 20 = 7, so the label's local y becomes 6.
        /// </summary>
        void _ShowSimpleExplanation(UIHaveCurrencyItem item)
        {
            _objSimpleExplanation.transform.position = item.GetIconCenterPosition();

            PParamData_One.Data_CostTypeInfo info = CurrencyContainer.GetCostTypeInfo(item.GetCurrencyType());
            _labelSimpeExplanation.text = StringTable.GetString(info.Desc);

            _objBackShield.SetActive(true);
            // The label height is read after the text is assigned, so it reflects the new
            // description.
            int lineCount = _labelSimpeExplanation.height;
            UIWidget uiwidget = _objSimpleExplanation.GetComponent<UIWidget>();
            uiwidget.height = lineCount + 15;
            _objSimpleExplanation.SetActive(true);
            float labelPosY = uiwidget.height / 2 - lineCount / 2;
            _labelSimpeExplanation.transform.SetLocalPositionY(labelPosY - 1);

        }

        /// <summary>
        /// Returns true only when an open explanation was closed, so the caller can tell whether
        /// anything was dismissed.
        /// </summary>
        public bool CloseSimpleExplanation()
        {
            if (_objBackShield.activeInHierarchy)
            {
                _objBackShield.SetActive(false);
                _objSimpleExplanation.SetActive(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Charge buttons are re-evaluated on every open. For each of Dia and Gold, a TabNum of 0
        /// or an empty ShopBase hides the button; otherwise it is shown.
        /// </summary>
        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            PParamData_One.Data_CostTypeInfo diaInfo = CurrencyContainer.GetCostTypeInfo(CurrencyType.Dia);
            if(diaInfo.TabNum == 0 || diaInfo.ShopBase.Equals(string.Empty) == true)
            {
                HeroInfo_DiaChargeBtn.SetActive(false);
            }
            else
            {
                HeroInfo_DiaChargeBtn.SetActive(true);
            }

            PParamData_One.Data_CostTypeInfo goldInfo = CurrencyContainer.GetCostTypeInfo(CurrencyType.Gold);
            if(goldInfo.TabNum == 0 || goldInfo.ShopBase.Equals(string.Empty) == true)
            {
                HeroInfo_GoldChargeBtn.SetActive(false);
            }
            else
            {
                HeroInfo_GoldChargeBtn.SetActive(true);
            }

            // Clears any limit popup left from an earlier visit before the panel is seen.
            if(_stat_limit_info != null)
            {
                _stat_limit_info.gameObject.SetActive(false);
            }

            //스크롤뷰 뎁스 맞춰주기
            _bpBonusScrollView.panel.depth = BP_BONUS_STAT_INFO_DROP_DEPTH;
        }

        /// <summary>
        /// Closing the window snaps both panels shut without tweens, so the next open starts
        /// collapsed.
        /// </summary>
        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();

            CloseDropInfo();
        }

        
        /// <summary>
        /// The bonus button is hidden before _InitDropInfo runs, because that call clears
        /// _OpenBattleInfo and does not touch the button itself. The explanation popup is closed
        /// only if its back shield is active.
        /// </summary>
        public void CloseDropInfo()
        {
            if (_OpenBattleInfo == true)
                BattlePowerBonusInfo.SetActive(false);

            _InitDropInfo();
                        
            if (_objBackShield.activeInHierarchy)
            {
                _objBackShield.SetActive(false);
                _objSimpleExplanation.SetActive(false);
            }
        }

        public override void Remove()
        {
            base.Remove();
            ValueNotification.Unregister(ValueNotification.Type.Dia, ChangeCurrency);
            ValueNotification.Unregister(ValueNotification.Type.Gold, ChangeCurrency);
            ValueNotification.Unregister(ValueNotification.Type.AllianceCoin, ChangeCurrency);
            ValueNotification.Unregister(ValueNotification.Type.GuildCoin, ChangeCurrency);
            ValueNotification.Unregister(ValueNotification.Type.Ruby, ChangeCurrency);
            ValueNotification.Unregister(ValueNotification.Type.FieldBossCoin, ChangeCurrency);
            ValueNotification.Unregister(ValueNotification.Type.FriendPoint, ChangeCurrency);
            ValueNotification.Unregister(ValueNotification.Type.Mileage, ChangeCurrency);
        }

        /// <summary>
        /// At or above the account's hero max level, the awaken group replaces the level label and
        /// the exp bar switches to the awaken sprite. Otherwise the formatted level is shown with
        /// the normal bar.
        /// </summary>
        public void SetHeroInfo(HeroRef mainHero)
        {
            _Name.text = mainHero.get().Name;

            if (mainHero.get().getLevel() >= PO.Logic.Account.GetHeroMaxLevel())
            {
                _Level.gameObject.SetActive(false);
                _objAwakenGroup.SetActive(true);
                _labelAwakenLevel.text = Singleton<Account>.Instance.AwakenData.AwakenLevel.ToString();
                var foregroundSprite = _ExpProgressbar.foregroundWidget as UISprite;
                if (foregroundSprite != null)
                {
                    foregroundSprite.spriteName = "awaken_exp_bar";
                }
            }
            else
            {
                _Level.gameObject.SetActive(true);

                _Level.text = string.Format(StringTable.GetString((int)Global.idOf.ID_COMMON_LV), mainHero.get().getLevel());
                _objAwakenGroup.SetActive(false);
                var foregroundSprite = _ExpProgressbar.foregroundWidget as UISprite;
                if (foregroundSprite != null)
                {
                    foregroundSprite.spriteName = "exp_bar";
                }
            }
            // The exp ratio is read from the main UI's exp widget and falls back to 0 when that
            // widget is absent. For example, 0.375 becomes "37.5%" and a bar value of 0.375.
            WigExpAndPhoneInfo wigExp = World.Instance.getMainUI().WigExpAndPhoneInfo;
            float expratio = 0;
            if(wigExp != null)
            {
                expratio = wigExp.GetHeroExpSliderValue();
            }
            _ExpLabel.text = ((float)(expratio * 100)).ToString() + "%";
            _ExpProgressbar.value = expratio;

            if (_label_ClassName != null)
            {                
                // The class name combines the hero's HeroID with the account's current second
                // class id.
                string classStr = Heroes.GetHeroClassName(mainHero.get().HeroID, Singleton<PO.Account>.Instance.CurrentHeroData.SecondClassID);
                _label_ClassName.text = classStr;
            }

            if (Singleton<Account>.Instance.TitleContainer.GetCurrentTitle() == null)
                _Title.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTHING);
            else
                _Title.text = Singleton<Account>.Instance.TitleContainer.GetCurrentTitle().Name;

            // A missing guild record and a GIDX of 0 both leave the guild label blank.
            if (Singleton<Account>.Instance.GuildContainer.MyGuildData == null || Singleton<Account>.Instance.GuildContainer.MyGuildData.GIDX == 0)
            {
                _Guild.text = "";
            }
            else
            {
                _Guild.text = Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildName;
            }
            string allianceStr = string.Empty;
            // Only the two listed alliances produce text; any other value clears the label.
            switch (Singleton<Account>.Instance.CurrentAlliance)
            {
                case AllianceType.Arkand:
                    allianceStr = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_ALLIANCE_AKAND_TTILE);
                    break;
                case AllianceType.Belzabue:
                    allianceStr = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_ALLIANCE_BELZAV_TITLE);
                    break;
                default:
                    allianceStr = "";
                    break;
            }
            _Alliance.text = allianceStr;
        }

        /// <summary>
        /// Called once from Awake, before any click handlers are bound.
        /// </summary>
        void SetCurrencyTexutre()
        {
            
            for (int i = 0; i < _haveCurrencyList.Count; ++i)
            {
                _haveCurrencyList[i].InitTexture();
                
            }
        }

        /// <summary>
        /// Counts come from the account's currency container using each item's own type, so list
        /// order does not matter.
        /// </summary>
        public void SetCurrency()
        {
            for (int i = 0; i < _haveCurrencyList.Count; ++i)
            {
                CurrencyType type = _haveCurrencyList[i].GetCurrencyType();
                _haveCurrencyList[i].SetCurrencyCount(Singleton<Account>.Instance.CurrencyContainer.GetCurrency(type));
            }
        }

        /// <summary>
        /// The amount argument is ignored and every item is refreshed. Unity's overloaded == treats
        /// a destroyed object as null, so notifications that arrive after destruction do nothing.
        /// </summary>
        public void ChangeCurrency(int amount)
        {
            if (this.gameObject == null)
                return;

            SetCurrency();
        }

        /// <summary>
        /// The "#,##0" format groups thousands using Utility's culture. For example, 1234567
        /// becomes "1,234,567" in a comma-grouping culture. The matching stat row is updated too,
        /// if the list contains one.
        /// </summary>
        public void SetBattlePower(int stat)
        {
            _BattlePowerLabel.text = stat.ToString("#,##0", Utility.GetCultureInfo());

            StatInfo bpInfo = _statInfoList.Find(v => v.GetStatType == (int)PParamData_One._ID_StatInfo.STAT_BattlePower);
            if (null != bpInfo)
            {
                bpInfo.SetValue(stat);
            }
        }

        /// <summary>
        /// Greys out and disables only the two drop headers; the bonus button is left as it is.
        /// </summary>
        public void SetButtonEnable(bool bEnable)
        {
            HeroInfo.GetComponent<ButtonHandler>().IsEnabledWithColor = bEnable;
            BattleInfo.GetComponent<ButtonHandler>().IsEnabledWithColor = bEnable;
        }

        /// <summary>
        /// Battle power is taken from the main hero's GetBattlePowerSync rather than from heroStat.
        /// That value is used both for the header label and for the BattlePower row inside the
        /// loop.
        /// </summary>
        public void SetStats(UnitStat heroStat)
        {
            int bp = (int)World.Instance.getMainHero().get().GetBattlePowerSync();
            
            SetBattlePower(bp);

            var cinfo = Utility.GetCultureInfo();

            _BotOffense.text = heroStat.getStat(PParamData_One._ID_StatInfo.STAT_Attack).ToString("#,##0", cinfo); ;
            _BotDefence.text = heroStat.getStat(PParamData_One._ID_StatInfo.STAT_Defence).ToString("#,##0", cinfo);

            for (int i = 0; i < _statInfoList.Count; ++i)
            {
                StatInfo statInfo = _statInfoList[i];
                PParamData_One._ID_StatInfo eStatType = (PParamData_One._ID_StatInfo)statInfo.GetStatType;
                // The int cast truncates any fraction, and negative results are shown as 0.
                int value = (int)heroStat.getStat(eStatType);
                if (value < 0)
                    value = 0;

                //유저가 전투력 보너스 제거 이슈로
                //CalculateBattlePower마다 헤더 전투력을 갱신해주는데
                //갱신된 전투력은 버프 없거나 전부 적용이 안된 상태의 전투력으로 적용될 수 있다. 
                //그래서 전투력 스텟의 경우 위에서 처럼 미리 전투력을 계산한 상위의 전투력을 보여주는에 hero얻어서 표시하는것보다
                //각 스텟에 바인드된 정보를 통해 표시하도록 수정
                if (eStatType == PParamData_One._ID_StatInfo.STAT_BattlePower)
                {
                    //계산하기전에 메모리에 저장한 값
                    value = bp;
                }

                statInfo.SetValue(value);

                // The help button is attached only when the stat's LimitValue is positive;
                // otherwise the row's help button is deactivated.
                PParamData_One.Data_StatInfo statData = PParam.Instance.GetData_StatInfo((int)eStatType);
                if (0 < statData.LimitValue)
                {
                    statInfo.AttachHelpButton(_statHelpButton, _Action_OnTouchHelpButton);
                    statInfo.ActiveHelpButton();
                }
                else
                {
                    statInfo.DeactiveHelpButton();
                }
            }

            _SetAppliedBonusStat();
        }

        /// <summary>
        /// The server replies with a 1-based index, while cell indices start at 0. A reply of 5
        /// therefore marks the cell with Index 4. Integer division by 2 gives that cell's row, so
        /// with a cell height of 100 the target is min(2 * 100, 1040) = 200. If no cell matches,
        /// every flag is cleared and the target stays 0. The grid is refreshed before the scroll
        /// view is moved by -9, plus the clip offset y, plus the target.
        /// </summary>
        void _SetAppliedBonusStat()
        {
            //서버에서 적용된 스텟인덱스 받아오기
            Heroes.ReqBPBonusAbilityIndex((myBPBounusIndex) =>
            {
                float targetPosY = 0.0f;
                
                foreach (IReuseCellData data in _battlePowerBonusInfoGrid.GetAllCellData())
                {
                    BattlePowerBonusStatCellData fData = data as BattlePowerBonusStatCellData;

                    if (fData != null)
                    {
                        if (fData.Index == myBPBounusIndex-1)
                        {
                            //Default값 : 각아이템 높이 * (인덱스+1) / 인덱스*(열의갯수) == (인덱스+1)/2) + 스크롤뷰 clip 높이
                            targetPosY = Mathf.Min((fData.Index / 2 * _battlePowerBonusInfoGrid.m_cellHeight), BP_BONUS_STAT_INFO_DROP_Max_Y);                            
                            fData.isMyBPBonusData = true;
                        }
                        else
                        {
                            fData.isMyBPBonusData = false;
                        }
                    }
                }
                _battlePowerBonusInfoGrid.UpdateAllCellData(false);
                _bpBonusScrollView.MoveRelative(new Vector3(0.0f, BP_BONUS_STAT_INFO_DROP_DEFAULT_Y + _bpBonusScrollView.panel.clipOffset.y + targetPosY,0.0f));                
            });            
        }

        /// <summary>
        /// Places the limit popup at the touched button, then shifts it 22 units right in local
        /// space. The limit is formatted with n0, so 50000 becomes "50,000" in a comma-grouping
        /// culture.
        /// </summary>
        void _Action_OnTouchHelpButton(GameObject touchObj, PParamData_One._ID_StatInfo type)
        {
            if(_stat_limit_info != null)
            {
                _stat_limit_info.gameObject.SetActive(true);
                _stat_limit_info.transform.position = touchObj.transform.position;
                _stat_limit_info.transform.localPosition = _stat_limit_info.transform.localPosition + new Vector3(22.0f, 0, 0);

                string statName = PParam.GetStatName(type);
                PParamData_One.Data_StatInfo statData = PParam.Instance.GetData_StatInfo((int)type);
                string limitValueInfo = string.Format(Utility.GetCultureInfo(), "{0:n0}", statData.LimitValue);
                _stat_limit_info.SetInfo(statName, limitValueInfo);
            }
        }

        /// <summary>
        /// Snaps both panels closed without tweening. It restores the offense and defence objects,
        /// hides the background and clears both flags. The bonus panel and its flag are not
        /// touched.
        /// </summary>
        void _InitDropInfo()
        {
            HeroInfoDrop.SetActive(true);
            BattleInfoDrop.SetActive(true);

            HeroInfoDrop.transform.localPosition = _HeroInfoVector;
            BattleInfoDrop.transform.localPosition = _BattleInfoVector;

            HeroInfoArrow.flip = UIBasicSprite.Flip.Vertically;
            BattleInfoArrow.flip = UIBasicSprite.Flip.Vertically;

            OffenseObj.SetActive(true);
            DefenceObj.SetActive(true);

            TouchBackground.SetActive(false);

            _OpenHeroInfo = false;
            _OpenBattleInfo = false;
        }

        /// <summary>
        /// Rebuilds the grid with one cell per bonus reward entry, in the dictionary's enumeration
        /// order. The Index values assigned here, 0, 1, 2 and so on, are what _SetAppliedBonusStat
        /// compares against the server's reply. The bonus panel starts closed at the battle panel's
        /// offset, and its button starts hidden.
        /// </summary>
        void _InitBattlePowerBonusInfo()
        {
            _battlePowerBonusInfoGrid.RemoveCellAll();
            _battlePowerBonusInfoGrid.InitData(null);
            _battlePowerBonusInfoGrid.ClearItem(true);

            BattlePowerBonusInfoDrop.SetActive(true);            
            BattlePowerBonusInfoDrop.transform.localPosition = _BattleInfoVector;
            BattlePowerBonusInfoArrow.flip = UIBasicSprite.Flip.Vertically;
            BattlePowerBonusInfo.SetActive(false);

            _OpenBattlePowerBonusInfo = false;

            Dictionary<int, PParamData_One.Data_BattlePowerBonusReward> battlePowerBonusList = PParam.Instance.GetAllData_BattlePowerBonusReward();
            int cnt = 0;
            foreach (KeyValuePair<int, PParamData_One.Data_BattlePowerBonusReward> item in battlePowerBonusList)
            {
                BattlePowerBonusStatCellData cellData = new BattlePowerBonusStatCellData();
                cellData.Index = cnt;
                cellData.isMyBPBonusData = false;
                cellData.battlePowerBonusRewardData = item.Value;

                _battlePowerBonusInfoGrid.AddItem(cellData, false);

                ++cnt;
            }
            
            _battlePowerBonusInfoGrid.UpdateAllCellData(false);
        }
        
        /// <summary>
        /// Destroys every child of the given grid immediately, rather than at the end of the frame.
        /// </summary>
        void _clearGrid(UIGrid grid)
        {
            List<Transform> childList = grid.GetChildList();

            for (int i = 0; i < childList.Count; ++i)
            {
                GameObject.DestroyImmediate(childList[i].gameObject);
            }
        }

        /// <summary>
        /// Closes whichever panel is open. The limit popup is hidden only when it is the battle
        /// panel that closes.
        /// </summary>
        void _OnTouchBackground()
        {
            if (_OpenHeroInfo == true)
                _DropHeroInfo();
            if (_OpenBattleInfo == true)
            {
                _DropBattleInfo();

                if(_stat_limit_info != null)
                {
                    _stat_limit_info.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Opening this panel closes the battle panel by calling _DropBattleInfo. That nested call
        /// leaves TouchBackground inactive, but it runs before the SetActive below, so the
        /// background ends up shown. The nested call takes its closing branch, so it cannot recurse
        /// back into this method.
        /// </summary>
        void _DropHeroInfo()
        {
            _OpenHeroInfo = !_OpenHeroInfo;

            Vector3 pos;
            if (_OpenHeroInfo == true)
            {
                pos = Vector3.zero;
                HeroInfoArrow.flip = UIBasicSprite.Flip.Nothing;

                if (_OpenBattleInfo == true)
                    _DropBattleInfo();
            }
            else
            {
                pos = _HeroInfoVector;
                HeroInfoArrow.flip = UIBasicSprite.Flip.Vertically;
            }
            TouchBackground.SetActive(_OpenHeroInfo);
            TweenPosition.Begin(HeroInfoDrop, 0.2f, pos);

            // Hides the explanation popup but leaves its back shield as it is.
            _objSimpleExplanation.SetActive(false);
        }

        /// <summary>
        /// Mirrors _DropHeroInfo. Opening also swaps the offense and defence objects for the bonus
        /// button, and closing restores them.
        /// </summary>
        void _DropBattleInfo()
        {
            _OpenBattleInfo = !_OpenBattleInfo;

            Vector3 pos;
            if (_OpenBattleInfo == true)
            {
                pos = Vector3.zero;
                BattleInfoArrow.flip = UIBasicSprite.Flip.Nothing;
                
                OffenseObj.SetActive(false);
                DefenceObj.SetActive(false);
                
                BattlePowerBonusInfo.SetActive(true);

                if (_OpenHeroInfo == true)
                    _DropHeroInfo();

            }
            else
            {
                pos = _BattleInfoVector;
                BattleInfoArrow.flip = UIBasicSprite.Flip.Vertically;

                OffenseObj.SetActive(true);
                DefenceObj.SetActive(true);
                BattlePowerBonusInfo.SetActive(false);
            }
            TouchBackground.SetActive(_OpenBattleInfo);
            TweenPosition.Begin(BattleInfoDrop, 0.2f, pos);

            _objSimpleExplanation.SetActive(false);
        }

        /// <summary>
        /// Toggled independently of the battle panel. Closing the battle panel hides only the
        /// button, so this panel keeps its open state and position.
        /// </summary>
        void _ShowBattlePowerBonusInfo()
        {
            _OpenBattlePowerBonusInfo = !_OpenBattlePowerBonusInfo;

            Vector3 pos;
            if (_OpenBattlePowerBonusInfo == true)
            {
                pos = Vector3.zero;
                BattlePowerBonusInfoArrow.flip = UIBasicSprite.Flip.Nothing;
            }
            else
            {
                pos = _BattleInfoVector;
                BattlePowerBonusInfoArrow.flip = UIBasicSprite.Flip.Vertically;
            }
            
            TweenPosition.Begin(BattlePowerBonusInfoDrop, 0.2f, pos);
        }

        /// <summary>
        /// First removes the two item-detail popups and closes the top window. It then looks up the
        /// shop group with any of its eight links equal to the currency's ShopBase. If one is
        /// found, the relay shop opens at tab TabNum - 1, so a TabNum of 1 opens tab 0. If none is
        /// found, nothing opens.
        /// </summary>
        void _openShop(CurrencyType currencyType)
        {
            // Back 이슈로 리스트 생성전 체크
            var baseui = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();

            baseui.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
            baseui.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip");

            WindowBase topWindow = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindowManager().GetTopWindow();
            if (topWindow != null)
            {
                topWindow.Close(false);
            }

            PParamData_One.Data_CostTypeInfo currencyData = CurrencyContainer.GetCostTypeInfo(currencyType);

            var group = PParam.FindData<int, PParamData_One.Data_ShopGroup>(PParam.Instance.GetAllData_ShopGroup(),
                x => x.Link_1 == currencyData.ShopBase || x.Link_2 == currencyData.ShopBase ||
                x.Link_3 == currencyData.ShopBase || x.Link_4 == currencyData.ShopBase ||
                x.Link_5 == currencyData.ShopBase || x.Link_6 == currencyData.ShopBase ||
                x.Link_7 == currencyData.ShopBase || x.Link_8 == currencyData.ShopBase);

            if (group != null)
            {
                PO.Logic.Shop.InitRelayShopAndOpenShop(currencyData.ShopBase, currencyData.TabNum - 1, group.Index, false, true, WinID.RelayShop, null);
            }
        }

        /// <summary>
        /// Opens the Title window, passing WinID.Bag as its first argument.
        /// </summary>
        void _TouchTitle()
        {
            (_ownerBase as WorldMainUI).GetWindow(WinID.Title).Open(WinID.Bag, true, 0, false);
        }

        /// <summary>
        /// Reports whether the battle-power bonus content is shown; update reads it.
        /// </summary>
        bool _CheckContentHideInfo()
        {
			return Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_BattlePowerBonus);
		}

        /// <summary>
        /// When the content check returns false, the bonus button is forced off on every update,
        /// overriding _DropBattleInfo showing it.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if(_CheckContentHideInfo() == false)
            {
                BattlePowerBonusInfo.SetActive(false);
            }
        }

        
    }
}
