/*
 * Shows the player's own guild as a panel: emblem, name, master, creation date, member count,
 * power against the level cap, level, notice, battle-power rank, occupation rank and countdown,
 * war points and activity points. Init chains three server requests and, only when the innermost
 * one calls back, runs _SetData, which turns on the child widgets and fills every label from the
 * Account.Instance containers and the PParam guild-level table. While the panel runs, update
 * redraws the occupation countdown about once a second and hides the activity-point block when
 * that content is hidden. Button handlers open sub-widgets or message boxes, and after server
 * replies they call _SetData or narrower refresh helpers. The emblem editor replaces this panel,
 * and the _useChangeEmblem flag lets OnCloseWindowDone bring the panel back if the window closes
 * meanwhile.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Shared;
using PO.Skill;

namespace PO.UI
{
    /// <summary>
    /// Guild information panel. Its children start disabled in Awake and stay hidden until _SetData
    /// runs after Init's request chain completes. Leave disables them again.
    /// </summary>
    internal class WigGuildInfo : Widget
    {
        #region SerializeField Variables
        [SerializeField]
        private GameObject _btnGuildLevelUp;

        [SerializeField]
        private GameObject _btnEmblemSetting;

        [SerializeField]
        private GameObject _btnEditNotice;

        [SerializeField]
        private GameObject _btnGuildLevelGuide;

        [SerializeField]
        private GameObject _btnGuildZone;

        [SerializeField]
        private GameObject _btnGuildWarPointRankRewardQuestion;

        [SerializeField]
        private GameObject _btnGuildActivityPointQuestion;

        [SerializeField]
        private GameObject _btnTabNotice;

        [SerializeField]
        private GameObject _btnTabNews;

        [SerializeField]
        private GameObject _wigGuildInfoView;

        /// <summary>
        /// Board container toggled together with the info view, ranking, shop and guild-zone button
        /// by _SetWidgetEnable.
        /// </summary>
        [SerializeField]
        private GameObject _borad;

        [SerializeField]
        private GameObject _wigGuildRanking;

        /// <summary>
        /// Notice tab content, shown or hidden by the notice tab's UseTab callback set in Awake.
        /// </summary>
        [SerializeField]
        private GameObject _wigGuildNotice;

        /// <summary>
        /// News tab content. Init, Leave and Refresh are forwarded to it alongside this panel's own
        /// lifecycle.
        /// </summary>
        [SerializeField]
        private WigGuildNews _wigGuildNews;

        [SerializeField]
        private WigGuildShop _wigGuildShop;

        /// <summary>
        /// Emblem editor that temporarily replaces this panel. Its Init callback reports whether
        /// the emblem was changed.
        /// </summary>
        [SerializeField]
        private WigGuildEmblemChange _wigGuildEmblemChange;

        [SerializeField]
        private WigGuildNoticeEdit _wigGuildNoticeEdit;

        [SerializeField]
        private WigGuildLevelGuildPopup _wigGuildLevelGuildPopup;

        [SerializeField]
        private WigGuildLevelUpSuccess _wigGuildLevelUpSuccess;

        [SerializeField]
        private WigGuildWarPointRankReward _wigGuildWarPointRankReward;

        [SerializeField]
        private WigGuildActivityInfoPopup _wigGuildActivityInfoPopup;

        /// <summary>
        /// Grid holding the ranking rows. It is repositioned after the activity-point row is hidden
        /// so the remaining rows close the gap.
        /// </summary>
        [SerializeField]
        private UIGrid _grid_wigGuildRanking;

        [SerializeField]
        private GameObject _obj_guildRanking;

        [SerializeField]
        private GameObject _obj_warPointRanking;

        [SerializeField]
        private GameObject _obj_guildWar;

        /// <summary>
        /// Activity-point block, deactivated by _SetHideContentGuildActivePoint when the
        /// guild-quest content is reported hidden.
        /// </summary>
        [SerializeField]
        private GameObject _obj_guildActivityPoint;

        [SerializeField]
        private UITexture _imgEmblem;

        [SerializeField]
        private UITexture _imgEmblemBack;

        [SerializeField]
        private UILabel _lblGuildName;

        [SerializeField]
        private UILabel _lblGuildMaster;

        [SerializeField]
        private UILabel _lblGuildCreateDate;

        [SerializeField]
        private UILabel _lblGuildMemberCount;

        [SerializeField]
        private UILabel _lblGuildPower;

        [SerializeField]
        private UILabel _lblGuildLevel;

        [SerializeField]
        private UILabel _lblGuildNotice;

        [SerializeField]
        private UILabel _lblGuildRank;

        [SerializeField]
        private UILabel _lblGuildBattlePower;

        [SerializeField]
        private UILabel _lblGuildOccupyRank;

        [SerializeField]
        private UILabel _lblGuildOccupyRemainTime;

        [SerializeField]
        private UILabel _lblGuildOccupyOnGoing;

        /// <summary>
        /// Fill ratio of current guild power to the current level's MaxGuildPower.
        /// </summary>
        [SerializeField]
        private UIProgressBar _progressBar;

        [SerializeField]
        private UILabel _lblGuildWarPointRank;

        [SerializeField]
        private UILabel _lblGuildWarPoint;

        [SerializeField]
        private UILabel _lblGuildActivityPoint;

        [SerializeField]
        private UISprite _imgGuildActivityPoint;

        /// <summary>
        /// Level-up badge. _refreshBadge tolerates it being unassigned.
        /// </summary>
        [SerializeField]
        private BadgeItem _badgeGuildLevelUp;

        /// <summary>
        /// Info button for the master-takeover rule. _CheckUsurpGuildMasterButton shows exactly one
        /// of this button and _btnUsurpGuildMaster.
        /// </summary>
        [SerializeField]
        private GameObject _btnUsurpGuildMasterInfoPopup;

        [SerializeField]
        private GameObject _btnUsurpGuildMaster;

        /// <summary>
        /// Takeover info popup. Clicking anywhere on it closes it, and OnCloseWindowDone also hides
        /// it.
        /// </summary>
        [SerializeField]
        private GameObject _usurpGuildMasterInfoPopup;

        /// <summary>
        /// Notice of the level needed for the guild territory. It is shown only while the guild
        /// level is below SharedConstants.GUILD_TERRITORY_OPEN_LEVEL.
        /// </summary>
        [SerializeField]
        private UILabel _lblGuildTerritoryReqLevel;

        /// <summary>
        /// Rename button, shown only to the guild master when the name contains '@'.
        /// </summary>
        [SerializeField]
        private GameObject _btnChangeGuildName;

        [SerializeField]
        private UILabel _lblDuplicateGuildName;
        #endregion

        #region private Variables
        /// <summary>
        /// True while the emblem editor is open in place of this panel. Both the editor's callback
        /// and OnCloseWindowDone clear it and reactivate this panel.
        /// </summary>
        private bool _useChangeEmblem = false;
        /// <summary>
        /// Seconds accumulated since the last occupation-countdown redraw. update keeps only its
        /// fractional part after each redraw.
        /// </summary>
        private float _currRefreshTime = 0f;
        #endregion

        #region Readonly Variables
        /// <summary>
        /// Placeholder text for ranks or totals that are zero or absent.
        /// </summary>
        private readonly string DATA_NOT_EXISTS_MESSAGE = "-";
        /// <summary>
        /// Seconds between occupation-countdown redraws in update.
        /// </summary>
        private readonly float REFRESH_INTERVAL = 1f;
        #endregion

        /// <summary>
        /// Passes UpdateType.Update to the base Widget, so that update(float) below is driven with
        /// elapsed frame time.
        /// </summary>
        public WigGuildInfo() : base(UpdateType.Update)
        {
        }

        /// <summary>
        /// Wires every button and tab once, sets the static notice-apply callback, fills the
        /// territory level text and hides the children until data arrives.
        /// </summary>
        override protected void Awake()
        {
            base.Awake();

            // Static hook on WigGuildNoticeEdit. It updates only this panel's label text with the
            // applied notice, so the panel that woke most recently receives it.
            WigGuildNoticeEdit.OnClickNoticeApply = (notice) =>
            {
                _lblGuildNotice.text = notice;
            };

            ButtonHandler.Click(_btnGuildLevelUp, (x) => { _OnClickGuildLevelUp(); });
            ButtonHandler.Click(_btnEmblemSetting, (x) => { _OnClickChangeEmblem(); });
            ButtonHandler.Click(_btnEditNotice, (x) => { _OnClickEditNotice(); });
            ButtonHandler.Click(_btnGuildLevelGuide, (x) => { _OnClickLevelGuide(); });
            ButtonHandler.Click(_btnGuildZone, (x) => { _OnClickGuildZone(); });
            ButtonHandler.Click(_btnGuildWarPointRankRewardQuestion, (x) => { _OnClickGuildWarPointRankRewardQuestion(); });
            ButtonHandler.Click(_btnGuildActivityPointQuestion, (x) => { _OnClickGuildActivityPointQuestion(); });             // 길드활동력 물음표
            ButtonHandler.Click(_btnUsurpGuildMasterInfoPopup, (x) => { _OnClickUsurpGuildMasterInfo(); });                     // 길드장 탈취 정보 팝업
            ButtonHandler.Click(_btnUsurpGuildMaster, (x) => { _OnClickUsurpGuildMaster(); });                                  // 길드장 탈취
            ButtonHandler.Click(_btnChangeGuildName, (x) => { _OnClickChangeGuildName(); });                                    // 길드 이름 바꾸기
            // Tab buttons have no click action of their own. UseTab calls the lambda with the
            // tab's enabled state, showing or hiding the matching content, and names the sprite
            // and label child that mark the active tab.
            ButtonHandler.Click(_btnTabNotice, null).UseTab((bool enable) => { _wigGuildNotice.SetActive(enable); }, "SpriteDecoActive", "LabelButton");
            ButtonHandler.Click(_btnTabNews, null).UseTab((bool enable) => { _wigGuildNews.gameObject.SetActive(enable); }, "SpriteDecoActive", "LabelButton");
            // A click on the popup itself closes it. UseOffset is turned off for this handler
            // only.
            ButtonHandler.Click(_usurpGuildMasterInfoPopup, (ButtonHandler) => { _usurpGuildMasterInfoPopup.SetActive(false); }).UseOffset = false;

            // The string table entry is a format string that receives the territory open level as
            // {0}.
            _lblGuildTerritoryReqLevel.text = string.Format(StringTable.GetString(38247), SharedConstants.GUILD_TERRITORY_OPEN_LEVEL);

            // Children stay hidden so that no stale or empty labels show before _SetData.
            _SetWidgetEnable(false);
        }

        /// <summary>
        /// Called with the frame's elapsed seconds. It throttles the occupation text, but the
        /// activity-point visibility check runs on every call.
        /// </summary>
        public override void update(float elapsed_time)
        {
            _currRefreshTime += elapsed_time;
            if (_currRefreshTime >= REFRESH_INTERVAL)
            {
                // Drops the whole seconds and keeps the remainder. For example, 1.3 becomes 0.3 so
                // the next redraw comes 0.7 s later, and a long frame reaching 2.4 becomes 0.4
                // with only one redraw.
                _currRefreshTime -= (int)_currRefreshTime;

                _SetGuildOccupyMessage();
            }

            _SetHideContentGuildActivePoint();
        }

        /// <summary>
        /// When the window finishes closing while the emblem editor is up, the editor is hidden and
        /// this panel is reactivated, so the next opening shows the info view. The level guide and
        /// takeover popups are also closed.
        /// </summary>
        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();

            if (_useChangeEmblem)
            {
                _useChangeEmblem = false;
                _wigGuildEmblemChange.SetActive(false);
                gameObject.SetActive(true);
            }

            _wigGuildLevelGuildPopup.gameObject.SetActive(false);
            _usurpGuildMasterInfoPopup.gameObject.SetActive(false);
        }

        /// <summary>
        /// Entry point when the guild info tab opens. It activates the panel, then requests news,
        /// occupation info and battle-power ranking in sequence.
        /// </summary>
        public void Init()
        {
            if (!gameObject.activeInHierarchy)
                gameObject.SetActive(true);

            // Each request starts only from the previous one's callback, so _SetData reads
            // containers that all three replies have updated. If a callback never fires, the
            // children remain hidden.
            Logic.Guild.ReqGetMyGuildNewsList(() =>
            {
                // 점령정보 갱신
                Logic.Ranking.Req_MyGuildOccupyInfo(() =>
                {
                    // 길드전투력 랭킹 정보 갱신
                    Logic.Guild.ReqGuildRankBattlePowerData(() =>
                    {
                        _SetData();
                    });
                });
            });
            // Runs right away, without waiting for the request chain above.
            _wigGuildNews.Init();
        }

        /// <summary>
        /// Called when leaving the tab. It clears the guild buff refresh callback, lets the news
        /// widget leave, and hides the children so the next Init starts hidden.
        /// </summary>
        public void Leave()
        {
            // 길드버프 핸들러 제거
            Logic.Guild.ActivatedBuffRefreshCallback = null;
            _wigGuildNews.Leave();

            _SetWidgetEnable(false);
        }

        /// <summary>
        /// Shows or hides the main child widgets together. The territory label shown here is then
        /// overridden by _CheckGuildZoneButton according to guild level.
        /// </summary>
        private void _SetWidgetEnable(bool enable)
        {
            _wigGuildInfoView.SetActive(enable);
            _borad.SetActive(enable);
            _wigGuildRanking.SetActive(enable);
            _wigGuildShop.gameObject.SetActive(enable);
            _btnGuildZone.SetActive(enable);
            _lblGuildTerritoryReqLevel.gameObject.SetActive(enable);
        }


        /// <summary>
        /// Fills the whole panel from Account.Instance.GuildContainer and the guild-level table,
        /// then re-evaluates the zone, level-up, takeover and rename buttons, the badge and the
        /// occupation text. It is called after Init, level-up and takeover.
        /// </summary>
        private void _SetData()
        {
            // Children are enabled before the guild check, so they become visible even when the
            // early return below is taken.
            _SetWidgetEnable(true);

            GuildData myGuildData = Account.Instance.GuildContainer.MyGuildData;
            // A null MyGuildData or a GIDX of 0 is treated as having no guild, and the labels are
            // left as they were.
            if (myGuildData == null || myGuildData.GIDX == 0)
                return;

            _SetEmblem(myGuildData.EmblemSymbol, myGuildData.EmblemBackground);

            // SET Guild Info
            _lblGuildName.text = myGuildData.GuildName;
            _lblGuildMaster.text = myGuildData.MasterName;
            // CreateUnixTime is seconds since the Unix epoch. For example, 86400 gives 1970/1/2;
            // month and day are not zero-padded.
            DateTime valueDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            DateTime createTime = valueDateTime.AddSeconds(myGuildData.CreateUnixTime);
            _lblGuildCreateDate.text = string.Format("{0}/{1}/{2}", createTime.Year, createTime.Month, createTime.Day);
            // GetAllData_GuildLevelInfo is a dictionary keyed by guild level, so the current
            // GuildLevel must be present as a key.
            _lblGuildMemberCount.text = string.Format("{0} / {1}", myGuildData.MemberCount, PParam.Instance.GetAllData_GuildLevelInfo()[myGuildData.GuildLevel].MaxGuildMember);

            System.Globalization.CultureInfo culture = Utility.GetCultureInfo();
            // N0 formats with group separators and no decimals for the user's culture. For
            // example, 1234567 becomes "1,234,567" under an English culture.
            string guildPower = String.Format(culture, "{0:N0}", myGuildData.GuildPower);
            string maxGuildPower = String.Format(culture, "{0:N0}", PParam.Instance.GetAllData_GuildLevelInfo()[myGuildData.GuildLevel].MaxGuildPower);
            _lblGuildPower.text = string.Format("{0} / {1}", guildPower, maxGuildPower);
            _lblGuildLevel.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_GUILD_LEVEL), myGuildData.GuildLevel);
            _lblGuildNotice.text = myGuildData.Notices;


            // Level row reused for the progress bar.
            PParam3.PParamData_One.Data_GuildLevelInfo CurGuildLvData = PParam.Instance.GetAllData_GuildLevelInfo()[myGuildData.GuildLevel];
            if (CurGuildLvData != null)
            {
                // The float cast avoids integer division. With 500 power and a 1000 cap the bar
                // reads 0.5, where int division would give 0.
                _progressBar.value = (float)myGuildData.GuildPower / CurGuildLvData.MaxGuildPower;
            }

            _CheckGuildZoneButton(myGuildData);
            _CheckGuildLevelUpButton();
            _CheckUsurpGuildMasterButton();
            _CheckDuplicateGuildName(myGuildData.GuildName);

            _wigGuildNews.Refresh();

            // 수정,레벨업,엠블럼 정보
            _btnEditNotice.SetActive(Account.Instance.GuildContainer.IsAdministrator);
            // Only the guild master may change the emblem, while any administrator may edit the
            // notice.
            _btnEmblemSetting.SetActive(Account.Instance.GuildContainer.IsGuildMaster);

            // 레벨업 배지
            _refreshBadge();

            // 전투력정보
            IntPair guildBattlePower = Account.Instance.RankContainer.GetMyGuildBattlePowerData();

            // First is the guild's battle-power rank and Second its battle power. Either shows
            // DATA_NOT_EXISTS_MESSAGE when it is 0.
            if (guildBattlePower != null)
            {
                string myRank = DATA_NOT_EXISTS_MESSAGE;
                string powerText = DATA_NOT_EXISTS_MESSAGE;

                if (guildBattlePower.First != 0)
                {
                    myRank = guildBattlePower.First.ToString();
                }
                if (guildBattlePower.Second != 0)
                {
                    powerText = string.Format(Utility.GetCultureInfo(), "{0:N0}", guildBattlePower.Second);
                }
                _lblGuildRank.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_RANKING), myRank);

                string titleString = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_RANKING_GUILD_CP);
                _lblGuildBattlePower.text = string.Format(titleString + " : " + powerText);
            }

            // occuppyRank
            IntPair guildOccupy = Account.Instance.GuildWarContainer.GetMyGuildOccupySimpleData();
            if (guildOccupy != null)
            {
                // A rank of 0 or below means unranked and is shown as "-".
                string myOccupyRank = (guildOccupy.First <= 0 ? "-" : guildOccupy.First.ToString());
                _lblGuildOccupyRank.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_RANKING), myOccupyRank);
            }

            // totalRemainTime
            _SetGuildOccupyMessage();

            // 길드명성 랭킹 보상
            string warPointRank = (myGuildData.WarRanking <= 0 ? DATA_NOT_EXISTS_MESSAGE : myGuildData.WarRanking.ToString());
            // Unlike the other rank labels, warPointRank is passed to StringTable.GetString as an
            // argument rather than to string.Format.
            _lblGuildWarPointRank.text = String.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_RANKING, warPointRank));


            string warTotalPointTitle = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_GUILD_WARPOINT_SUM);
            // A total of 0 or below is shown as the placeholder instead of a number.
            string warTotalPoint = myGuildData.WarTotalPoint <= 0 ? DATA_NOT_EXISTS_MESSAGE : myGuildData.WarTotalPoint.ToString();
            _lblGuildWarPoint.text = String.Format(warTotalPointTitle + " : " + warTotalPoint);


            _lblGuildActivityPoint.text = myGuildData.GuildActivePoint.ToString("N0", culture);
            // Re-evaluates the sprite's anchors after the label text above has changed.
            _imgGuildActivityPoint.ResetAnchors();

            // Clears the static current toggle, then selects the notice tab, so every refresh
            // shows the notice content through the UseTab callback.
            UIToggle.current = null;
            _btnTabNotice.GetComponent<UIToggle>().Set(true);
        }

        /// <summary>
        /// A guild name containing '@' is treated as a duplicate that needs renaming. The warning
        /// label is shown to everyone, while the rename button is shown only to the master.
        /// </summary>
        void _CheckDuplicateGuildName(string guildName)
        {
            bool isDuplicate = false;
            if (guildName.Contains("@"))
                isDuplicate = true;

            _btnChangeGuildName.SetActive(isDuplicate && Account.Instance.GuildContainer.IsGuildMaster);
            _lblDuplicateGuildName.gameObject.SetActive(isDuplicate);
        }

        /// <summary>
        /// Looks up the symbol's icon in the emblem table. A background id of 0 means no
        /// background, and that texture is hidden instead of looked up.
        /// </summary>
        void _SetEmblem(int emblemSymbol, int emblemBackground)
        {
            _imgEmblem.mainTexture = ResourceManager.Instance.GetIcon(PParam.Instance.GetData_GuildEmblemInfo(emblemSymbol).EmblemImage);
            if (emblemBackground == 0)
            {
                _imgEmblemBack.gameObject.SetActive(false);
            }
            else
            {
                _imgEmblemBack.gameObject.SetActive(true);
                _imgEmblemBack.mainTexture = ResourceManager.Instance.GetIcon(PParam.Instance.GetData_GuildEmblemInfo(emblemBackground).EmblemImage);
            }
        }

        /// <summary>
        /// Hides this panel while the emblem editor is open. The editor's callback restores it and,
        /// if the emblem changed, re-reads MyGuildData to update power, progress, emblem and the
        /// level-up button.
        /// </summary>
        void _OnClickChangeEmblem()
        {
            _useChangeEmblem = true;
            gameObject.SetActive(false);
            _wigGuildEmblemChange.Init((isChange) =>
            {
                _useChangeEmblem = false;
                gameObject.SetActive(true);

                if (isChange)
                {
                    GuildData myGuildData = Account.Instance.GuildContainer.MyGuildData;
                    if (myGuildData == null || myGuildData.GIDX == 0)
                        return;

                    // The emblem change may alter guild power, so the bar, the power label and the
                    // level-up check are recomputed.
                    PParam3.PParamData_One.Data_GuildLevelInfo CurGuildLvData = PParam.Instance.GetAllData_GuildLevelInfo()[myGuildData.GuildLevel];
                    if (CurGuildLvData != null)
                    {
                        _progressBar.value = (float)myGuildData.GuildPower / CurGuildLvData.MaxGuildPower;
                    }
                    _lblGuildPower.text = string.Format("{0} / {1}", myGuildData.GuildPower, CurGuildLvData.MaxGuildPower);

                    _SetEmblem(Account.Instance.GuildContainer.MyGuildData.EmblemSymbol, Account.Instance.GuildContainer.MyGuildData.EmblemBackground);
                    _CheckGuildLevelUpButton();
                }
            });
        }

        void _OnClickEditNotice()
        {
            _wigGuildNoticeEdit.Init();
        }

        /// <summary>
        /// Disables the button at once so repeated taps cannot send another request while one is
        /// pending. After the level-up reply, the guild info is re-fetched, and _SetData then
        /// re-evaluates the button from the new data.
        /// </summary>
        void _OnClickGuildLevelUp()
        {
            _btnGuildLevelUp.GetComponent<ButtonHandler>().IsEnabledWithColor = false;
            Utility.SetColorAtButtonSpriteAndLabel(_btnGuildLevelUp, false);
            Logic.Guild.ReqLevelUpGuild(() =>
            {
                // errorResult is not inspected. The panel is refreshed and the success widget
                // opened whenever this callback runs.
                Logic.Guild.ReqGetMyGuildInfo((Error_Guild errorResult) =>
                {
                    _SetData();
                    _wigGuildLevelUpSuccess.Init();

                    // 길드 레벨 체크(컨텐츠 오픈 확인)
                    if (Account.Instance.GuildContainer.MyGuildData != null && Account.Instance.GuildContainer.MyGuildData.GIDX != 0
                        && Account.Instance.GuildContainer.MyGuildData.GuildLevel >= 11)
                    {
                        Message_CheckGuildLevel msg = new Message_CheckGuildLevel();
                        msg.GuildLevel = Account.Instance.GuildTerritoryContainer.GuildRaidInfo.GuildLevel;
                        msg.StageStep = Account.Instance.GuildTerritoryContainer.GuildRaidInfo.CurrentStage;
                        msg.ShowOpenMessage = true;
                        MessageCenter.Instance.Post(null, msg);
                    }
                });
            });
        }

        /// <summary>
        /// Opens the guide popup for the current level. The title string is formatted with the
        /// level number, and the description comes from the same level row.
        /// </summary>
        void _OnClickLevelGuide()
        {
            PParam3.PParamData_One.Data_GuildLevelInfo currGuildLevelInfo = PParam.Instance.GetAllData_GuildLevelInfo()[Account.Instance.GuildContainer.MyGuildData.GuildLevel];

            string title = StringTable.GetString(currGuildLevelInfo.LevelGuideTitle, Account.Instance.GuildContainer.MyGuildData.GuildLevel);
            string guideText = StringTable.GetString(currGuildLevelInfo.LevelGuideDesc);

            _wigGuildLevelGuildPopup.SetData(title, guideText);
        }

        /// <summary>
        /// Teleports the hero to the guild territory by casting a portal skill. It refuses while
        /// the hero is in battle stance, while on either territory map, or outside field mode.
        /// </summary>
        void _OnClickGuildZone()
        {
            var myheroUnit = World.Instance.getMainHero().asUnit();
            if (myheroUnit.get().getBattleStance() == BattleStance.Battle)
            {
                int errMsgKey = 738298;
                World.Instance.SystemMsgDeliverer.PushMessage(errMsgKey);
                return;
            }

            World curWorld = World.Instance;
            if( curWorld!= null )
            {
                // These two map IDs are the same destinations chosen by alliance in the portal
                // callback below, so entry is refused while already on one of them.
                if (curWorld.CurrentMapInfo.ResourceID == 325600 || curWorld.CurrentMapInfo.ResourceID == 738312)
                {
                    // 죽음의메아리 필드 입장 불가 메시지
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(738297), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    return;
                }
                else if (curWorld.getCurrentGameModeType() != GameMode.Type.Field)
                {
                    //길드 영지 입장 불가 
                    SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(740607), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                    return;
                }
            }
                        

            // Confirmation box. Only the Yes button is given an action here.
            SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835)
                , StringTable.GetString(738297), eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980).setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), () =>
                {
                    // The owner window closes before the cast, whether or not validation then
                    // passes.
                    _ownerWindow.Close();

                    // Builds the skill property from table skill 96128 and computes its animation
                    // length for the hero before validation.
                    PO.Skill.Property p = new Property(PParam.Instance.GetData_Skill(96128));
                    p.CalcTotalSkillAniLength(myheroUnit);
                    if (Executor.checkValidate(myheroUnit, p) != Executor.CheckResult.Success)
                    {
                        // The static portal callback is cleared on a failed check, so a callback
                        // left from an earlier cast cannot fire.
                        PO.Skill.SKILL_InvasionPortal.FinishedCallback = null;
                        return;
                    }

                    // Set before execution so that the map change happens when the portal skill
                    // reports it has finished. Arkand heroes go to map 325600 and all others to
                    // 738312.
                    PO.Skill.SKILL_InvasionPortal.FinishedCallback = () =>
                    {
                        Logic.Map.prepareChangeGuildTerritory(Account.Instance.CurrentAlliance == AllianceType.Arkand ?
                                                            (PParam3.PParamData_One._ID_Map)325600 : (PParam3.PParamData_One._ID_Map)738312);
                    };

                    CastingInfo castingInfo = CastingInfo.createForceTarget(myheroUnit, myheroUnit);
                    Executor.execute(myheroUnit, castingInfo, p, true, true, PO.Skill.Object.EffectProcessType.Self);

                    // Tells the server the hero started this skill, using the cast's position and
                    // direction.
                    Logic.WorldSync.sendHeroSkillStart(castingInfo.ClosestEnemy, p.ID, 0, myheroUnit.get().getPosition(), myheroUnit.get().getDirection());
                });
        }

        void _OnClickGuildWarPointRankRewardQuestion()
        {
            _wigGuildWarPointRankReward.Open();
        }

        /// <summary>
        /// Passes the seconds until the guild quest expires, measured against UtcNow. The value is
        /// negative once ExpireTime_GuildQuest has passed.
        /// </summary>
        void _OnClickGuildActivityPointQuestion()
        {
            TimeSpan span = Account.Instance.GuildContainer.ExpireTime_GuildQuest - DateTime.UtcNow;
            float remainTime = Convert.ToSingle(span.TotalSeconds);

            _wigGuildActivityInfoPopup.ShowPopup(remainTime);
        }

        /// <summary>
        /// Two-step confirmation for taking over the guild master role. The first box's confirm
        /// button opens a second box, whose confirm button sends the request, refreshes the panel
        /// and shows a result box, while its cancel button shows a separate message.
        /// </summary>
        void _OnClickUsurpGuildMaster()
        {
            SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(739796)
                       , StringTable.GetString(739797)
                       , eMessageBox.YesNo
                       , "SndUI_Popup_01", 6, true, 980)
                       .setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_BUTTON_GUILD_LEADER_BRING), () =>
                       {
                           MessageBox confirmBox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835)
                           , StringTable.GetString(739799)
                           , eMessageBox.YesNo
                           , "SndUI_Popup_01", 6, true, 980);
                           confirmBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_BUTTON_GUILD_LEADER_BRING), () =>
                           {
                               Logic.Guild.ReqUsurpTheGuildMaster(() =>
                               {
                                   _SetData();
                                   SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835)
                                   , StringTable.GetString(739800)
                                   , eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                               });
                           });
                           confirmBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), () =>
                           {
                               SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835)
                               , StringTable.GetString(739801)
                               , eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                           });
                       });
        }

        void _OnClickUsurpGuildMasterInfo()
        {
            _usurpGuildMasterInfoPopup.SetActive(true);
        }
        /// <summary>
        /// Asks for a new name in a text-input message box. On confirm it sends the rename request,
        /// and on success it updates only the name label and the duplicate-name state.
        /// </summary>
        void _OnClickChangeGuildName()
        {
            string content = string.Format("{0}\n\n{1}"
                    , StringTable.GetString(775743)
                    , StringTable.GetString(775744));

            MessageBoxConfirmString msbConfirmstring = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxConfirmString>(StringTable.GetString(775742)
                , content, eMessageBox.ConfirmString, "SndUI_Popup_01", 6, true, 980);
            msbConfirmstring.SetDefaultString(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_CHARACTER_CREATE_DEFALUT_TEXT));
            msbConfirmstring.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), () =>
            {
                string newGuildName = msbConfirmstring.GetConfirmString();
                // newGuildName is captured before the request, so the success callback shows
                // exactly the text that was sent.
                Logic.Guild.ReqChangeGuildName(newGuildName, () =>
                {
                    // 바꾼이름으로 처리
                    _lblGuildName.text = newGuildName;
                    _CheckDuplicateGuildName(newGuildName);
                });
            });
            msbConfirmstring.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);

        }

        /// <summary>
        /// The button stays visible but is greyed and disabled below
        /// SharedConstants.GUILD_TERRITORY_OPEN_LEVEL, and the required-level label is shown only
        /// in that case.
        /// </summary>
        void _CheckGuildZoneButton(GuildData myGuildData)
        {
            bool enable = false;
            if (myGuildData.GuildLevel >= SharedConstants.GUILD_TERRITORY_OPEN_LEVEL)
                enable = true;

            _lblGuildTerritoryReqLevel.gameObject.SetActive(!enable);
            _btnGuildZone.GetComponent<ButtonHandler>().IsEnabledWithColor = enable;
        }

        /// <summary>
        /// Enabled only for the guild master, when power has reached the level's MaxGuildPower and
        /// the level is not the last. The last level is taken as equal to the table's row count;
        /// for example, with 10 rows a level-10 guild stays disabled.
        /// </summary>
        void _CheckGuildLevelUpButton()
        {
            GuildData guildData = Account.Instance.GuildContainer.MyGuildData;
            Dictionary<int, PParam3.PParamData_One.Data_GuildLevelInfo> guildLevelInfo = PParam.Instance.GetAllData_GuildLevelInfo();

            bool enable = false;
            if (Account.Instance.GuildContainer.IsGuildMaster &&
               guildData.GuildPower >= guildLevelInfo[guildData.GuildLevel].MaxGuildPower &&
               guildData.GuildLevel != guildLevelInfo.Count)
            {
                enable = true;
            }

            _btnGuildLevelUp.GetComponent<ButtonHandler>().IsEnabledWithColor = enable;
            Utility.SetColorAtButtonSpriteAndLabel(_btnGuildLevelUp, enable);
        }


        /// <summary>
        /// Only administrators can take over, and only when the master's member entry has a nonzero
        /// UnixTime. That time is read as the last login and must be at least
        /// GUILD_LEADER_BANISH_TIME seconds before UtcNow.
        /// </summary>
        void _CheckUsurpGuildMasterButton()
        {
            bool enable = false;
            if (Account.Instance.GuildContainer.IsAdministrator)
            {
                long masterIDX = Account.Instance.GuildContainer.MyGuildData.MasterHIDX;
                GuildMemberData memberdata = Account.Instance.GuildContainer.GetGuildMemberList().Find(x => x.HeroDisplayData.HIDX == masterIDX);
                if (memberdata != null)
                {
                    if (memberdata.UnixTime != 0)
                    {
                        DateTime logintime = Utility.UnixTimeStampToDateTime(memberdata.UnixTime);

                        if ((DateTime.UtcNow - logintime).TotalSeconds >= SharedConstants.GUILD_LEADER_BANISH_TIME)
                            enable = true;
                    }
                }
            }
            // Exactly one of the info button and the takeover button is visible at any time.
            _btnUsurpGuildMasterInfoPopup.SetActive(!enable);
            _btnUsurpGuildMaster.SetActive(enable);
        }

        /// <summary>
        /// 길드 점령전 정보를 갱신해준다
        /// </summary>
        /// <returns></returns>
        public string _SetGuildOccupyMessage()
        {
            // Time comes from ServerTimeNow when daily reset info exists, and otherwise from
            // UtcNow. The match state defaults to None without occupy data. Both labels are reset
            // first, so any branch that sets no text keeps the previous countdown text visible. A
            // missing notice event logs an error and returns an empty string. Otherwise the
            // formatted time, possibly empty, is returned; update and _SetData ignore it.
            DailyResetTimeInfo resettimeInfo = Account.Instance.TimeContainer.DailyResetTimeInfo;
            DateTime now = DateTime.UtcNow;

            Shared.GuildMatchType type = Shared.GuildMatchType.None;
            if (Account.Instance.GuildWarContainer != null && Account.Instance.GuildWarContainer.GuildWarOccupyData != null)
            {
                type = Account.Instance.GuildWarContainer.GuildWarOccupyData.State;
            }

            string time = string.Empty;
            if (resettimeInfo != null)
            {
                now = resettimeInfo.ServerTimeNow;
            }

            _lblGuildOccupyRemainTime.gameObject.SetActive(true);
            _lblGuildOccupyOnGoing.gameObject.SetActive(false);

            // OET_GuldOccupy_MatchStart타입이 오픈이면 실제 진행시간확인
            if (Account.Instance.OpenEventContainer.IsOpendContents(PParam3.PParamData_One.OpenEventType.OET_GuldOccupy_MatchStart))
            {
                // OET_GuldOccupy_MatchStart오픈하고 매치가 없으면,OET_GuildOccupy_Noty 알림 시간으로 계산
                if (type == Shared.GuildMatchType.None || type == Shared.GuildMatchType.Finish || type == Shared.GuildMatchType.Failed)
                {
                    time = _GetNextRemainTime(now, PParam3.PParamData_One.OpenEventType.OET_GuildOccupy_Noty);
                    time = StringTable.GetString(106587, time);

                    string titleString = StringTable.GetString(29893);
                    _lblGuildOccupyRemainTime.text = String.Format(titleString + " : " + time);
                }
                else if (type == Shared.GuildMatchType.Playing)
                {
                    _lblGuildOccupyRemainTime.gameObject.SetActive(false);
                    _lblGuildOccupyOnGoing.gameObject.SetActive(true);
                }
                else if (type == Shared.GuildMatchType.Apply)
                {
                    _lblGuildOccupyRemainTime.gameObject.SetActive(false);
                    _lblGuildOccupyOnGoing.gameObject.SetActive(true);
                }
            }
            // OET_GuldOccupy_MatchStart타입이 아직 닫이면,OET_GuildOccupy_Noty 알림 시간으로 계산
            else if (Account.Instance.OpenEventContainer.IsOpendContents(PParam3.PParamData_One.OpenEventType.OET_GuildOccupy_Noty))
            {
                // Before matches start, an applied guild counts down to the match-start event.
                if (type == Shared.GuildMatchType.Apply)
                {
                    time = _GetNextRemainTime(now, PParam3.PParamData_One.OpenEventType.OET_GuldOccupy_MatchStart);
                    time = StringTable.GetString(106587, time);

                    string titleString = StringTable.GetString(738266);
                    _lblGuildOccupyRemainTime.text = String.Format(titleString + " : " + time);
                }
                else
                {
                    OpenEventInfo activeOpenEvent = Account.Instance.OpenEventContainer.FindOpenEventInfo(PParam3.PParamData_One.OpenEventType.OET_GuildOccupy_Noty);
                    if (activeOpenEvent == null)
                    {
                        Logger.error("WigGuildInfo::_SetGuildOccupyMessage() , OET_GuildOccupy_Noty 이벤트정보가 없는데...확인요망!");
                        return time;
                    }
                    // Seconds until the active notice event's NextDestTime. For example, 90 s
                    // ahead shows a countdown of 90, while 0 or less switches to the in-progress
                    // label.
                    int remainTime = (int)(activeOpenEvent.NextDestTime - now).TotalSeconds;

                    if (remainTime > 0)
                    {
                        time = Utility.GetRemainTime(remainTime);
                        time = StringTable.GetString(106587, time);

                        string titleString = StringTable.GetString(29893);
                        _lblGuildOccupyRemainTime.text = String.Format(titleString + " : " + time);
                    }
                    else
                    {
                        _lblGuildOccupyRemainTime.gameObject.SetActive(false);
                        _lblGuildOccupyOnGoing.gameObject.SetActive(true);
                    }
                }
            }
            // OET_GuildOccupy_Noty타입도 닫이면, OET_GuildOccupy_Noty 타입으로 시간을 계산
            else
            {
                // With neither event open, the countdown targets the next notice event.
                time = _GetNextRemainTime(now, PParam3.PParamData_One.OpenEventType.OET_GuildOccupy_Noty);
                time = StringTable.GetString(106587, time);

                string titleString = StringTable.GetString(29893);
                _lblGuildOccupyRemainTime.text = String.Format(titleString + " : " + time);
            }

            return time;
        }

        /// <summary>
        /// Collects the table rows whose Type equals the event type and measures from nowTime to
        /// the next event time computed from them. Fractions are truncated, so 59.9 s becomes 59.
        /// An empty string is returned when no row matches.
        /// </summary>
        private string _GetNextRemainTime(DateTime nowTime, PParam3.PParamData_One.OpenEventType openEventType)
        {
            string strTime = string.Empty;
            List<PParam3.PParamData_One.Data_OpenEventInfo> openEventList = PParam.FindDataList(PParam.GetAllData_OpenEventInfo(), (PParam3.PParamData_One.Data_OpenEventInfo v) => { return v.Type == (int)openEventType; });
            if (openEventList != null && openEventList.Count > 0)
            {
                TimeSpan tmpRemainTime = Account.Instance.OpenEventContainer.GetNextEventTime(openEventList) - nowTime;
                strTime = Utility.GetRemainTime((int)tmpRemainTime.TotalSeconds);
            }

            return strTime;
        }

        /// <summary>
        /// Shows the badge only to an administrator when power has reached the level cap and the
        /// level is below the table's row count. It is skipped while the button is inactive in the
        /// hierarchy or no badge is assigned.
        /// </summary>
        public void _refreshBadge()
        {
            if (_btnGuildLevelUp.activeInHierarchy == false || _badgeGuildLevelUp == null)
                return;

            GuildData guildData = Account.Instance.GuildContainer.MyGuildData;
            bool isAdmin = Account.Instance.GuildContainer.IsAdministrator;
            bool isUpgradable = guildData.GuildPower >= PParam.Instance.GetData_GuildLevelInfo(guildData.GuildLevel).MaxGuildPower;

            // At or above the last level, an upgrade is never offered, whatever the power.
            if (guildData.GuildLevel >= PParam.Instance.GetAllData_GuildLevelInfo().Count)
                isUpgradable = false;

            bool show = (isAdmin && isUpgradable);

            _badgeGuildLevelUp.SetBadge(show ? BadgeState.New : BadgeState.Hide);
        }

        /// <summary>
        /// Runs every frame from update. While GetContentHideInfo returns false for guild quests,
        /// it hides the activity-point block and repositions the ranking grid; the block is never
        /// reactivated here.
        /// </summary>
        void _SetHideContentGuildActivePoint()
        {
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_GuildQuest) == false)
            {
                _obj_guildActivityPoint.SetActive(false);
                _grid_wigGuildRanking.Reposition();
            }
        }
    }
}
