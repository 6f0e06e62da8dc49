/*
 * Detail pane for the selected guild active enchant, together with its activate or rollback
 * button. Awake clears the display, registers _SelectEnchant as WigGuildActiveEnchant's static
 * selection callback and wires the button. _SelectEnchant fills in the name, icon, descriptions,
 * cost and level, then sets the button up either to activate or to roll back. Clicking the button
 * opens a yes/no box; on yes, a row that is not lifted has its guild points checked before the
 * callback passed to Init is called. Until Init has supplied that callback, the button does
 * nothing.
 */
namespace PO.UI
{
    using static PParam3.PParamData_One;
    using Shared;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class WigGuildActiveEnchantInfoView : Widget
    {
        [SerializeField]
        private UILabel _lblEnchantName;
        [SerializeField]
        private UITexture _imgEnchantIcon;
        [SerializeField]
        private UIScrollView _descScrollView;
        [SerializeField]
        private UILabel _lblEnchantEffectDesc;
        [SerializeField]
        private UILabel _lblEnchantDesc;
        [SerializeField]
        private UILabel _lblCostTitle;
        [SerializeField]
        private UILabel _lblRemainTimeTitle;
        [SerializeField]
        private UILabel _lblCost;
        [SerializeField]
        private UILabel _lblRemainTime;
        [SerializeField]
        private GameObject _btnActive;
        [SerializeField]
        private GameObject _lockState;
        [SerializeField]
        private UILabel _lblLevel;
        /// <summary>
        /// The last selected row and its type, both written by _SelectEnchant and read later by the
        /// button handler.
        /// </summary>
        private WigGuildActiveEnchant.GuildActiveEnchantItemInfo cur_new_enchantItemInfo;
        private int cur_new_enchant_type;
        private Action<int> _onClickActiveCallback;

        public WigGuildActiveEnchantInfoView() : base(PO.UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            this._SetEmptySlot();
            this.cur_new_enchantItemInfo = new WigGuildActiveEnchant.GuildActiveEnchantItemInfo();
            WigGuildActiveEnchant.SelectEnchantCallback = new Action<WigGuildActiveEnchant.GuildActiveEnchantItemInfo>(this._SelectEnchant);
            ButtonHandler.Click(this._btnActive, delegate (ButtonHandler x) {
                if (this._onClickActiveCallback != null)
                {
                    string pTitle = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
                    string pMessage = string.Empty;
                    string targetEnchantName = StringTable.GetString((int)PParam._Table_ID.GuildActiveEnchant, 0, this.cur_new_enchantItemInfo.data_guildActiveEnchant.Id);
                    // The guild's server data for the selected type. It is null when the guild has
                    // no entry for that type.
                    Shared.GuildActiveEnchantData cur_type_GAE_data = PO.Account.Instance.GuildContainer.GetGuildActiveEnchantDatas().Find(v => v.enchantType == (byte) this.cur_new_enchant_type);
                    // A lifted row gets a rollback message naming both the current enchant and the
                    // target; any other row gets a purchase message naming only the target.
                    if (this.cur_new_enchantItemInfo.isLifted)
                    {
                        string currentEnchantName = StringTable.GetString((int)PParam._Table_ID.GuildActiveEnchant, 0, cur_type_GAE_data.CurGAEnchantPParamID);
                        pMessage = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_GUILD_ACTIVE_ENCHANT_ROLLBACK_DESC_01, new object[] { currentEnchantName, targetEnchantName });
                    }
                    else
                    {
                        pMessage = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_GUILD_ACTIVE_ENCHANT_SHOP_DESC_01, new object[] { targetEnchantName });
                    }
                    SingletonMB<MessageBoxManager>.Instance.Show(pTitle, pMessage, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 0x3d4).setButtonInfo(MessageBox.ButtonType._1, delegate {
                        if (this._onClickActiveCallback != null)
                        {
                            // Only rows that are not lifted go on to the point check and the
                            // callback; for lifted rows the confirmation ends here.
                            if (!this.cur_new_enchantItemInfo.isLifted)
                            {
                                Data_GuildActiveEnchant data_guildActiveEnchant = (cur_type_GAE_data != null) ? PParam.Instance.GetData_GuildActiveEnchant(cur_type_GAE_data.MaxGAEnchantPParamID) : null;
                                // The code continues either when the guild has no data for this
                                // type, in which case the next level is 1, or when the max-level
                                // row was found; otherwise it logs an error.
                                if ((cur_type_GAE_data == null) || (data_guildActiveEnchant != null))
                                {
                                    // The next level is looked up by EnchantLevel within this
                                    // enchant type's group, and that level's cost is what is
                                    // checked against the guild points.
                                    int next_level = ((data_guildActiveEnchant != null) ? data_guildActiveEnchant.EnchantLevel : 0) + 1;
                                    // Example: if the guild's max level for this type is 3, the
                                    // row with the same group type and level 4 is found, and its
                                    // CostPoint is compared with GuildActivePoint.
                                    Data_GuildActiveEnchant data_guildActiveEnchant2 = PParam.Instance.GetAllData_GuildActiveEnchant().Find<KeyValuePair<int, Data_GuildActiveEnchant>>(y => y.Value.GroupType == this.cur_new_enchant_type && y.Value.EnchantLevel == next_level).Value;
                                    // When no row exists for the next level, the confirmation does
                                    // nothing.
                                    if (data_guildActiveEnchant2 != null)
                                    {
                                        if (Singleton<PO.Account>.Instance.GuildContainer.MyGuildData.GuildActivePoint >= data_guildActiveEnchant2.CostPoint)
                                        {
                                            this._onClickActiveCallback(this.cur_new_enchant_type);
                                        }
                                        else
                                        {
                                            World.Instance.SystemMsgDeliverer.PushMessage(0xd9ebb, new object[0]);
                                        }
                                    }
                                }
                                else
                                {
                                    Logger.error(string.Format("현재 강화하려는 EnchantType {0}의 pparam데이터 {1}이 유효하지 않다.", this.cur_new_enchant_type, cur_type_GAE_data.MaxGAEnchantPParamID), new object[0]);
                                }
                            }
                        }
                        else
                        {
                            Logger.error(string.Format("활성화 강화 콜백 {0}이 Null이다!", this._onClickActiveCallback.Method), new object[0]);
                        }
                    });
                }
            });
        }

        /// <summary>
        /// WigGuildActiveEnchant passes its _ActiveGuildEnchant here, which receives the enchant
        /// type.
        /// </summary>
        public void Init(Action<int> onClickActiveCallback)
        {
            this._onClickActiveCallback = onClickActiveCallback;
        }

        public void Leave()
        {
            this._SetEmptySlot();
        }

        /// <summary>
        /// Clears the texts and hides the icon and lock. The cost and remaining-time titles keep
        /// whatever visibility they had.
        /// </summary>
        private void _SetEmptySlot()
        {
            this._lblEnchantName.text = string.Empty;
            this._imgEnchantIcon.gameObject.SetActive(false);
            this._lblEnchantEffectDesc.text = string.Empty;
            this._lblEnchantDesc.text = string.Empty;
            this._lblCost.text = string.Empty;
            this._lockState.SetActive(false);
            this._lblLevel.text = string.Empty;
        }

        private void _SelectEnchant(WigGuildActiveEnchant.GuildActiveEnchantItemInfo enchantItemInfo)
        {
            this.cur_new_enchantItemInfo = enchantItemInfo;
            this._lblEnchantName.text = StringTable.GetString((int)PParam._Table_ID.GuildActiveEnchant, 0, enchantItemInfo.data_guildActiveEnchant.Id);
            this._imgEnchantIcon.gameObject.SetActive(true);
            this._imgEnchantIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(enchantItemInfo.data_guildActiveEnchant.IconName);
            this._lblEnchantEffectDesc.text = StringTable.GetString((int)PParam._Table_ID.GuildActiveEnchant, 2, enchantItemInfo.data_guildActiveEnchant.Id);
            this._lblEnchantDesc.text = StringTable.GetString((int)PParam._Table_ID.GuildActiveEnchant, 1, enchantItemInfo.data_guildActiveEnchant.Id);
            string format = string.Empty;
            // The cost is colored with NGUI markup when the guild has too few points: 800 points
            // against a cost of 1000 shows "[FE5D5D]1,000[-]", with digit grouping taken from
            // Utility's culture.
            if (PO.Account.Instance.GuildContainer.MyGuildData.GuildActivePoint < enchantItemInfo.data_guildActiveEnchant.CostPoint)
            {
                format = "[FE5D5D]{0:N0}[-]";
            }
            else
            {
                format = "{0:N0}";
            }
            this._lblCost.text = string.Format(Utility.GetCultureInfo(), format, enchantItemInfo.data_guildActiveEnchant.CostPoint);
            // A row can be activated if it is level 1, already lifted, or exactly one level above
            // the guild's max for its type. With the max at 3, level 4 qualifies and level 5 does
            // not.
            bool canActivateLevel = (enchantItemInfo.data_guildActiveEnchant.EnchantLevel == 1) || enchantItemInfo.isLifted;
            if (!canActivateLevel)
            {
                Shared.GuildActiveEnchantData data = PO.Account.Instance.GuildContainer.GetGuildActiveEnchantDatas().Find(x => x.enchantType == (byte) enchantItemInfo.type);
                if (data != null)
                {
                    Data_GuildActiveEnchant data_guildActiveEnchant = PParam.Instance.GetData_GuildActiveEnchant(data.MaxGAEnchantPParamID);
                    if (enchantItemInfo.data_guildActiveEnchant.EnchantLevel == (data_guildActiveEnchant.EnchantLevel + 1))
                    {
                        canActivateLevel = true;
                    }
                }
            }
            bool isEnabled = !enchantItemInfo.isActivated & canActivateLevel;
            // The button's label may sit on the button object itself or on one of its children.
            UILabel component = this._btnActive.GetComponent<UILabel>();
            if (component == null)
            {
                component = this._btnActive.GetComponentInChildren<UILabel>();
            }
            // Rows that are not activated show the cost, and activated rows show the
            // remaining-time fields instead.
            this._lblCostTitle.gameObject.SetActive(!enchantItemInfo.isActivated);
            this._lblCost.transform.parent.gameObject.SetActive(!enchantItemInfo.isActivated);
            this._lblRemainTimeTitle.gameObject.SetActive(enchantItemInfo.isActivated);
            this._lblRemainTime.gameObject.SetActive(enchantItemInfo.isActivated);
            if (!enchantItemInfo.isActivated)
            {
                // Only when the guild's MasterHIDX equals the current hero's HIDX can the activate
                // button be enabled.
                bool isGuildMaster = PO.Account.Instance.GuildContainer.MyGuildData.MasterHIDX == Singleton<PO.Account>.Instance.CurrentHeroData.HIDX;
                this._btnActive.GetComponent<ButtonHandler>().IsEnabledWithColor = isGuildMaster & isEnabled;
                Utility.SetColorAtButtonSpriteAndLabel(this._btnActive, isGuildMaster & isEnabled, true, "button_1_1", "button_1_2");
                component.text = StringTable.GetString(0x31f99);
            }
            else
            {
                // isActivated is only set true when the guild has data for this type, so an entry
                // is expected to be found here.
                Shared.GuildActiveEnchantData data2 = PO.Account.Instance.GuildContainer.GetGuildActiveEnchantDatas().Find(x => x.enchantType == (byte) enchantItemInfo.type);
                Data_GuildActiveEnchant data_guildActiveEnchant = PParam.Instance.GetData_GuildActiveEnchant(data2.CurGAEnchantPParamID);
                // Rollback is enabled only for rows below the current level whose RollBack flag is
                // 1. For example, with the current level at 4, a level-2 row with RollBack 1
                // qualifies.
                bool canRollBack = (enchantItemInfo.data_guildActiveEnchant.EnchantLevel < data_guildActiveEnchant.EnchantLevel) && (enchantItemInfo.data_guildActiveEnchant.RollBack == 1);
                this._btnActive.GetComponent<ButtonHandler>().IsEnabled = canRollBack;
                UISprite sprite = this._btnActive.GetComponent<UISprite>();
                if (sprite == null)
                {
                    sprite = this._btnActive.GetComponentInChildren<UISprite>();
                }
                sprite.spriteName = "button_1_5";
                component.color = Color.white;
                component.text = StringTable.GetString(0x4b4d9);
                if (data2 != null)
                {
                    // In this mode the remaining-time label shows the current level through
                    // T_GUILD_SHOP_LEVEL.
                    this._lblRemainTime.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_GUILD_SHOP_LEVEL, new object[] { data_guildActiveEnchant.EnchantLevel });
                }
            }
            this._lockState.SetActive(false);
            this._lblLevel.text = string.Format((string.Format("Lv.{0}", enchantItemInfo.data_guildActiveEnchant.EnchantLevel)), new object[0]);
            // The type is stored last; the click handler reads it to find the guild data and the
            // next level.
            this.cur_new_enchant_type = (int) enchantItemInfo.type;
        }
    }
}
