/*
 * Shows one guild donation option and works out what it grants and costs. Init stores the donation
 * record, wires the donate and info buttons to shared static callbacks, then fills the static
 * parts of the row through SetData. RefreshData later recolours the cost and enables or disables
 * the donate button by what the account holds. SetChainCount computes the war-point reward with a
 * chain bonus. SetComplete toggles the finished overlay. RefreshData and SetChainCount read the
 * record that Init stored, so Init must run first.
 */
using System;
using System.Text;
using PParam3;
using UnityEngine;

namespace PO.UI
{
    class WigGuildDonateItem : Widget
    {
        /// <summary>
        /// These are static, so every row shares one handler per action, and whoever assigned it
        /// last receives the clicks. Each row passes its own donation ID.
        /// </summary>
        public static Action<PParamData_One._ID_GuildDonationInfo> OnclickDonateCallback;
        public static Action<PParamData_One._ID_GuildDonationInfo> OnclickInfoPopupCallback;

        [SerializeField]
        private GameObject _gobComplete;
        [SerializeField]
        private GameObject _gobFreeDonate;
        [SerializeField]
        private GameObject _gobPaidDonate;
        [SerializeField]
        private GameObject _questionButton;
        [SerializeField]
        private UILabel _lblName;
        [SerializeField]
        private UILabel _lblGuildPowerValue;
        [SerializeField]
        private UILabel _lblGuildCoinValue;
        [SerializeField]
        private UILabel _lblGuildWarPointValue;
        [SerializeField]
        private UILabel _lblCostValue;
        [SerializeField]
        private UITexture _imgCostTop;
        [SerializeField]
        private UITexture _imgCostBottom;
        [SerializeField]
        private GameObject _btnDonate;

        /// <summary>
        /// Set only by Init. RefreshData, SetChainCount and the guide-button check in SetData all
        /// read this field instead of a parameter.
        /// </summary>
        private PParamData_One.Data_GuildDonationInfo _guildDonationInfo;

        public WigGuildDonateItem() : base(UpdateType.None)
        {
        }

        public void Init(PParamData_One.Data_GuildDonationInfo info)
        {           
            _guildDonationInfo = info;

            // The lambdas capture the info argument, so each row reports the ID it was initialised
            // with. The null check keeps clicks harmless while no handler is assigned.
            ButtonHandler.Click(_btnDonate, x =>
            {
                if (null != OnclickDonateCallback)
                {
                    OnclickDonateCallback((PParamData_One._ID_GuildDonationInfo)info.ID);
                }
            });
            ButtonHandler.Click(_questionButton, x =>
            {
                if (null != OnclickInfoPopupCallback)
                {
                    OnclickInfoPopupCallback((PParamData_One._ID_GuildDonationInfo)info.ID);
                }
            });
            SetData(info);
        }

        public void RefreshData()
        {
            // The cost type and its parameter are mapped to an account currency, and the amount
            // held is compared with the donation cost. For example, holding 900 against a cost of
            // 1,000 gives false.
            bool isEnable = Singleton<Account>.Instance.getCurrency(CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)_guildDonationInfo.DonationCostType, _guildDonationInfo.DonationCostParam)) >= _guildDonationInfo.DonationCostAmount;

            // NGUI colour markup: the amount shows white when affordable and red when not. N0 adds
            // group separators, for example 1,000.
            string valueText = "[FFFFFFFF]{0:N0}[-]";
            if (isEnable == false)
            {
                valueText = "[FE5D5DFF]{0:N0}[-]";
            }
            _lblCostValue.text = string.Format(Utility.GetCultureInfo(), valueText, _guildDonationInfo.DonationCostAmount);

            _btnDonate.GetComponent<ButtonHandler>().IsEnabledWithColor = isEnable;
            Utility.SetColorAtButtonSpriteAndLabel(_btnDonate, isEnable, true, "button_1_3", "button_1_2");

            // This runs after the affordability result on purpose. For DIA_03 it forces the button
            // off whenever the shared control constant is 0, even when the player can pay.
            if (_guildDonationInfo.ID == SharedConstants.GUILDDONATION_DIA_03 && SharedConstants.GUILDDONATION_DIA_03_ACTIVE_CONTROL == 0)
            {
                _btnDonate.GetComponent<ButtonHandler>().IsEnabledWithColor = false;
                Utility.SetColorAtButtonSpriteAndLabel(_btnDonate, false, true, "button_1_3", "button_1_2");
            }
        }

        /// <summary>
        /// Activates either the free or the paid panel and never deactivates the other. A reused
        /// row that switches type could therefore show both.
        /// </summary>
        public void SetData(PParamData_One.Data_GuildDonationInfo info)
        {
            if(info.DonationCostType == (int)PParamData_One.CostType.Free)
            {
                _gobFreeDonate.SetActive(true);
            }
            else
            {
                _gobPaidDonate.SetActive(true);

                // The amount is written uncoloured here, and RefreshData recolours it afterwards.
                _lblCostValue.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", info.DonationCostAmount);

                PParamData_One.Data_CostTypeInfo costInfo = CurrencyContainer.GetCostTypeInfo((PParamData_One.CostType)info.DonationCostType, info.DonationCostParam);
                Texture2D costIconTexture = ResourceManager.Instance.GetIcon(costInfo.Icon);

                Texture2D donateIconTexture = ResourceManager.Instance.GetIcon(info.IconName);

                // The top texture is the donation's own icon, and the bottom texture is the icon
                // of the currency being paid.
                _imgCostTop.mainTexture = donateIconTexture;
                _imgCostBottom.mainTexture = costIconTexture;
            }
            _lblName.text = StringTable.GetString((int)PParam._Table_ID.GuildDonationInfo, 0, info.ID);
            _lblGuildPowerValue.text = string.Format("+{0}", info.AddGuildPower.ToString());
            _lblGuildCoinValue.text = string.Format("+{0}", info.AddGuildCoin.ToString());

            // 가드페스타 가이드 버튼
            if (_guildDonationInfo.ID == SharedConstants.GUILDDONATION_DIA_02 || _guildDonationInfo.ID == SharedConstants.GUILDDONATION_DIA_03)
            {
                _questionButton.SetActive(true);
            }
            else
            {
                _questionButton.SetActive(false);
            }
        }

        /// <summary>
        /// Both bonus constants are ratios out of 10000. For example, with a bonus of 500 and
        /// chainCount 3 the bonus is 0.05 × 3 = 0.15, which is then capped at MAX / 10000.
        /// </summary>
        public void SetChainCount(int chainCount)
        {
            float chainBonus = (float)(SharedConstants.GUILDDONATION_WARPOINT_BONUS / 10000.0f) * (float)chainCount;
            float chainBonusMax = (float)SharedConstants.GUILDDONATION_WARPOINT_BONUS_MAX / 10000.0f;
            if (chainBonus > chainBonusMax)
                chainBonus = chainBonusMax;

            // The base war point depends on the class of the account's current hero alliance, with
            // separate gold and dia values.
            PParamData_One.Data_WarPointByClass aWarPointByClass = PParam.Instance.GetData_WarPointByClass(Singleton<Account>.Instance.CurrentHeroAllianceData.ClassesPParamID);
            int defaultWarpoint = 0;

            // The gold IDs listed use the gold base and the dia IDs use the dia base. GOLD_02 and
            // any unlisted ID leave the base at 0, so the label shows +0.
            switch (_guildDonationInfo.ID)
            {
                case SharedConstants.GUILDDONATION_GOLD_01:
                case SharedConstants.GUILDDONATION_GOLD_03:
                    // AddWarPointRatio is also out of 10000. For example, a gold base of 200 with
                    // a ratio of 5000 gives (int)(200 × 0.5) = 100.
                    defaultWarpoint = (int)((float)aWarPointByClass.DonationWarPoint_Gold * (_guildDonationInfo.AddWarPointRatio / 10000.0f));
                    break;
                case SharedConstants.GUILDDONATION_DIA_01:
                case SharedConstants.GUILDDONATION_DIA_02:
                case SharedConstants.GUILDDONATION_DIA_03:
                    defaultWarpoint = (int)((float)aWarPointByClass.DonationWarPoint_Dia * (_guildDonationInfo.AddWarPointRatio / 10000.0f));
                    break;
                case SharedConstants.GUILDDONATION_GOLD_02:
                default:
                    break;
            }

            // The bonus part is truncated separately. For example, a base of 100 with a bonus of
            // 0.15 gives 100 + 15 = 115.
            int totalWarPoint = defaultWarpoint + (int)(defaultWarpoint * chainBonus);
            _lblGuildWarPointValue.text = string.Format("+{0}", totalWarPoint.ToString());
        }

        public void SetComplete(bool bComplete = true)
        {
            _gobComplete.SetActive(bComplete);
        }
    }
}
