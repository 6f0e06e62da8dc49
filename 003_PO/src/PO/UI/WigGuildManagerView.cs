/*
 * Guild settings panel with these controls: join-method toggles, a minimum join level input, an
 * introduction field with an edit popup, the guild ID, a Save button and a leave or disband
 * button. A join-method click writes IsAutoAccepted at once. Edits to the limit level and the
 * introduction only raise the static OnChangeGuildSettingCallback with true. Save writes the field
 * values into the guild data and sends a change request; the reply raises the callback with false
 * and fires ApplicantListChange. Init must run each time the panel opens, so that texts, values
 * and the guild-master-only controls match the current role.
 */
using PParam3;
using Shared;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace PO.UI
{
    internal class WigGuildManagerView : Widget
    {
        public WigGuildManagerView() : base(UpdateType.None)
        {
            
        }

        protected override void Awake()
        {
            base.Awake();
            // Switches to auto-accept only if it is not already on, so clicking the selected tab
            // raises no change.
            ButtonHandler.Click(_btnPassive, (x) =>
            {
                if (Singleton<Account>.Instance.GuildContainer.MyGuildData.IsAutoAccepted == false)
                {
                    Singleton<Account>.Instance.GuildContainer.MyGuildData.IsAutoAccepted = true;
                    if (OnChangeGuildSettingCallback != null)
                    {
                        OnChangeGuildSettingCallback(true);
                    }
                }
            }).UseTab(null, "SpriteDecoActive", "LabelButton");
            // Switches auto-accept off, again only when it is currently on.
            ButtonHandler.Click(_btnActive, (x) =>
            {
                if (Singleton<Account>.Instance.GuildContainer.MyGuildData.IsAutoAccepted == true)
                {
                    Singleton<Account>.Instance.GuildContainer.MyGuildData.IsAutoAccepted = false;
                    if (OnChangeGuildSettingCallback != null)
                    {
                        OnChangeGuildSettingCallback(true);
                    }
                }
            }).UseTab(null, "SpriteDecoActive", "LabelButton");
            // Makes this view the single receiver of the introduction popup's Apply. The popup has
            // already written the text into the guild data; this copies it into the display field
            // and marks the settings as changed.
            WigGuildIntroduceEdit.OnClickIntroduceApply = (introduce) =>
              {
                  _tblIntro.value = introduce;
                  if (OnChangeGuildSettingCallback != null)
                  {
                      OnChangeGuildSettingCallback(true);
                  }
              };
            // Both bounds are read once, in Awake, so the maximum hero level is the value at that
            // moment.
            var minLevel = SharedConstants.MIN_USE_GUILD_CONTENTS_LEVEL;
            var maxLevel = Logic.Account.GetHeroMaxLevel();
            // Checked when the field loses focus. Non-numeric input falls back to the stored
            // limit. Out-of-range input is clamped in the field and returns without raising a
            // change. Example: with bounds 10 to 60, typing 5 leaves 10 in the field. Only an
            // in-range value that differs from the stored limit raises the change callback.
            _tbLimitLevel.onDeselect.Add(new EventDelegate( () =>
            {
                int limitLv = 0;
                if (int.TryParse(_tbLimitLevel.value, out limitLv) == false)
                {
                    limitLv = Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildLimitLevel;
                }
                if (limitLv < minLevel)
                {
                    _tbLimitLevel.value = minLevel.ToString();
                    return;
                }
                if (limitLv > maxLevel)
                {
                    _tbLimitLevel.value = maxLevel.ToString();
                    return;
                }
                if (Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildLimitLevel != limitLv)
                {
                    if (OnChangeGuildSettingCallback != null)
                    {
                        OnChangeGuildSettingCallback(true);
                    }
                }
            }));
            ButtonHandler.Click(_btnLeave, (x) =>
                {
                    _OnClickLeave();
                });
            ButtonHandler.Click(_btnSave, (x) =>
                {
                    _OnClickSaveGuildSetting();

                });
            ButtonHandler.Click(_btnIntroEdit, (x) =>
                {
                    _wigGuildIntroduceEdit.Init();
                });
        }

        /// <summary>
        /// Join method, role-dependent strings, current values and then the guild-master-only
        /// control states are refreshed in turn.
        /// </summary>
        public void Init()
        {
            _SetJoinMethodToggle();
            _TextRefresh();
            _SetData();
            _SetMode();

        }

        public void Leave()
        {
            // Clears the manager-tab badge flag and recomputes the guild badge.
            UnityEngine.PlayerPrefs.SetInt("badge_guild_tab_manager", 0);
            Logic.Guild.RefreshGuildBadge();
        }

        public void SaveGuildSetting()
        {
            _OnClickSaveGuildSetting();
        }

        private void _SetMode()
        {
            // Only the guild master can edit the introduction, the join method, the limit level
            // and save. For everyone else the controls are disabled, and the limit input loses its
            // collider.
            _btnIntroEdit.SetActive(Singleton<Account>.Instance.GuildContainer.IsGuildMaster);
            _btnPassive.GetComponent<ButtonHandler>().IsEnabled = Singleton<Account>.Instance.GuildContainer.IsGuildMaster;
            _btnActive.GetComponent<ButtonHandler>().IsEnabled = Singleton<Account>.Instance.GuildContainer.IsGuildMaster;
            _tbLimitLevel.GetComponent<BoxCollider>().enabled = Singleton<Account>.Instance.GuildContainer.IsGuildMaster;
            ButtonHandler btnSave = _btnSave.GetComponent<ButtonHandler>();
            btnSave.IsEnabledWithColor = Singleton<Account>.Instance.GuildContainer.IsGuildMaster;
            // The Save button's sprite and label colour follow whatever IsEnabled ended up as
            // after the assignment above.
            Utility.SetColorAtButtonSpriteAndLabel(_btnSave, btnSave.IsEnabled);
        }

        /// <summary>
        /// Caches three strings for _OnClickLeave: the button label, the phrase the user must type,
        /// and the confirmation text. The guild master gets disband texts. A member's description
        /// embeds the phrase wrapped in a red colour tag.
        /// </summary>
        private void _TextRefresh()
        {
            if (Singleton<Account>.Instance.GuildContainer.IsGuildMaster)
            {
                _btnLeaveLabel = StringTable.GetString(38187);
                _confirmString = StringTable.GetString(38189);
                _messageBoxDesc = StringTable.GetString(38194);
            }
            else
            {
                _btnLeaveLabel = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_GUILD_LEAVE);
                _confirmString = StringTable.GetString(38188);
                _messageBoxDesc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_GUILD_MSG_ASK_LEAVE, string.Format("[ff0000]{0}[-]", _confirmString));
            }

            _lblbtnLeave.text = _btnLeaveLabel;
        }


        private void _SetData()
        {
            var data = Singleton<Account>.Instance.GuildContainer.MyGuildData;
            _tbLimitLevel.value = data.GuildLimitLevel.ToString();
            _tblIntro.value = data.Introduction;
            _lblPrimeryID.text = data.GIDX.ToString();
        }

        /// <summary>
        /// Only administrators save. The field values are written into the local guild data first,
        /// and both callbacks fire only after the change request replies.
        /// </summary>
        private void _OnClickSaveGuildSetting()
        {
            if (Singleton<Account>.Instance.GuildContainer.IsAdministrator)
            {
                Singleton<Account>.Instance.GuildContainer.MyGuildData.GuildLimitLevel = Utility.IntParse(_tbLimitLevel.value);
                Singleton<Account>.Instance.GuildContainer.MyGuildData.Introduction = _tblIntro.value;

                Logic.Guild.ReqChangeGuildInfomation(
                    () =>
                     {
                         if (OnChangeGuildSettingCallback != null)
                         {
                             OnChangeGuildSettingCallback(false);
                         }
                         if(ApplicantListChange != null)
                         {
                             ApplicantListChange();
                         }
                     });
            }
        }

        private void _OnClickLeave()
        {
            // A guild master can disband only once GUILD_DISBAND_DELAY_TIME hours have passed
            // since creation, and only as the sole member. Example: with a 24-hour delay and a
            // guild created 10 hours ago, the message shows about 14 hours remaining.
            if (Singleton<Account>.Instance.GuildContainer.IsGuildMaster)
            {
                DateTime create = Utility.UnixTimeStampToDateTime(Singleton<Account>.Instance.GuildContainer.MyGuildData.CreateUnixTime);
                var diff = DateTime.UtcNow - create;
                if (diff.TotalHours < SharedConstants.GUILD_DISBAND_DELAY_TIME)
                {
                    World.Instance.SystemMsgDeliverer.PushMessage(100665, Utility.GetRemainTime((new TimeSpan(SharedConstants.GUILD_DISBAND_DELAY_TIME, 0, 0) - diff).TotalSeconds));
                    return;
                }

                if (Singleton<Account>.Instance.GuildContainer.MyGuildData.MemberCount != 1)
                {
                    World.Instance.SystemMsgDeliverer.PushMessage(100664);
                    return;
                }
            }
            else
            {
                // For a member, a positive ApplyRemainTime blocks leaving, and the remaining
                // seconds are shown instead.
                if (Singleton<Account>.Instance.GuildContainer.ApplyRemainTime > 0)
                {
                    World.Instance.SystemMsgDeliverer.PushMessage(100666, Utility.GetRemainTime(TimeSpan.FromSeconds(Singleton<Account>.Instance.GuildContainer.ApplyRemainTime).TotalSeconds));
                    return;
                }
            }
            // Fresh guild-war occupy info is requested before deciding, and the remaining steps
            // run in its reply.
            Logic.GuildWar.Req_Guild_Occupy_Info(() =>
            {
                bool isPlyingTime = false;
                bool isNotFindTime = false;

                if (Singleton<Account>.Instance.GuildWarContainer.GuildWarOccupyData != null)
                {
                    isPlyingTime = PO.Singleton<Account>.Instance.OpenEventContainer.IsOpendContents(PParamData_One.OpenEventType.OET_GuldOccupy_MatchStart);
                    isNotFindTime = PO.Singleton<Account>.Instance.OpenEventContainer.IsOpendContents(PParamData_One.OpenEventType.OET_GuildOccupy_Noty);
                    var eState = Singleton<Account>.Instance.GuildWarContainer.GuildWarOccupyData.State;

                    // Since && binds tighter than ||, leaving is blocked in two cases: during the
                    // Apply state while the notice event is open, or during the Playing state
                    // while the match-start event is open. If no occupy data exists, an error is
                    // logged and leaving continues.
                    if (isNotFindTime && eState == GuildMatchType.Apply || isPlyingTime && eState == GuildMatchType.Playing )
                    {
                        int errorID = 0;
                        if (Singleton<Account>.Instance.GuildContainer.IsGuildMaster)
                        {
                            errorID = 735953;
                        }
                        else
                        {
                            errorID = 735951;
                        }
                        World.Instance.SystemMsgDeliverer.PushMessage(errorID);
                        return;
                    }

                }
                else
                {
                    Logger.error("PO.Account.Instance.GuildWarContainer.GuildWarOccupyData is null");
                }

                // The user must type the cached phrase into this box to confirm.
                MessageBoxConfirmString msbConfirmstring = MessageBoxManager.Instance.Show<MessageBoxConfirmString>(_btnLeaveLabel, _messageBoxDesc, eMessageBox.ConfirmString, "SndUI_Popup_01", 6, true, 980);
                msbConfirmstring.SetConfirmString(_confirmString);
                msbConfirmstring.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
                {
                    // Input containing special characters is rejected first. After that, an exact
                    // match with the phrase disbands the guild for the master or leaves it for a
                    // member. Any other input shows the same role-specific error box.
                    if (Utility.CheckString(msbConfirmstring.GetConfirmString(), CheckValidString.CHECK_SPECIAL_CHARACTER) == CheckValidString.CHECK_SPECIAL_CHARACTER)
                    {
                        int errorID = 0;
                        if (Singleton<Account>.Instance.GuildContainer.IsGuildMaster)
                        {
                            errorID = 107439;
                        }
                        else
                        {
                            errorID = 107438;
                        }
                        var title = StringTable.GetString(14835);
                        var desc = StringTable.GetString(errorID);
                        MessageBoxManager.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                        return;
                    }
                    if (msbConfirmstring.EqualsConfirmString())
                    {
                        if (Singleton<Account>.Instance.GuildContainer.IsGuildMaster)
                        {
                            Logic.Guild.ReqDisbandGuild();
                        }
                        else
                        {
                            Logic.Guild.ReqLeaveGuild();
                        }
                    }
                    else
                    {
                        var title = StringTable.GetString(14835);
                        int errorID = 107438;
                        if (Singleton<Account>.Instance.GuildContainer.IsGuildMaster)
                        {
                            errorID = 107439;
                        }
                        var desc = StringTable.GetString(errorID);
                        MessageBoxManager.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    }

                });
                // Cancel has no action and only closes the box.
                msbConfirmstring.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
            });
        }

        /// <summary>
        /// Selects the toggle that matches the stored join method, calling Set with true for both
        /// arguments.
        /// </summary>
        private void _SetJoinMethodToggle()
        {
            if (Singleton<Account>.Instance.GuildContainer.MyGuildData.IsAutoAccepted == true)
            {
                _btnPassive.GetComponent<UIToggle>().Set(true, true);
            }
            else
            {
                _btnActive.GetComponent<UIToggle>().Set(true, true);
            }
        }

        [SerializeField]
        private GameObject _btnPassive;
        [SerializeField]
        private GameObject _btnActive;
        [SerializeField]
        private UIInput _tbLimitLevel;
        [SerializeField]
        private UIInput _tblIntro;
        [SerializeField]
        private GameObject _btnIntroEdit;
        [SerializeField]
        private WigGuildIntroduceEdit _wigGuildIntroduceEdit;
        [SerializeField]
        private UILabel _lblPrimeryID;
        [SerializeField]
        private GameObject _btnLeave;
        [SerializeField]
        private UILabel _lblbtnLeave;
        [SerializeField]
        private GameObject _btnSave;
        /// <summary>
        /// Set by WigGuildManager to refresh the applicant list after a successful save.
        /// </summary>
        public Action ApplicantListChange;
        private string _btnLeaveLabel;
        private string _confirmString;
        private string _messageBoxDesc;

        /// <summary>
        /// Raised with true when a setting is edited and with false after a save reply. Being
        /// static, it is shared by every instance.
        /// </summary>
        public static Action<bool> OnChangeGuildSettingCallback;
    }
}
