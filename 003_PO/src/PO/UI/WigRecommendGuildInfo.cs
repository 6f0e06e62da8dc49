/*
 * Shows the details of the selected recommended guild, together with a join or cancel-application
 * button. Refresh reads GuildContainer.SelectedRecommendGuildIdx. When it is 0, it shows the empty
 * state with an alliance icon. Otherwise, _SetData looks up the guild, fills the emblem and
 * labels, and then sets the button. A click cancels when the player has already applied, and
 * otherwise sets up the join delay and raises OnClickJoin. The server requests themselves are made
 * by the parent widget.
 */
using System;
using PO.Logic;
using Shared;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
    internal class WigRecommendGuildInfo : Widget
    {
        #region Variables
        [SerializeField] private GameObject _selectGuildInfo;
        [SerializeField] private UITexture _imgGuildEmblemSymbol;
        [SerializeField] private UITexture _imgGuildEmblemBack;
        [SerializeField] private UILabel _lblGuildName;
        [SerializeField] private UILabel _lblGuildLevel;
        [SerializeField] private UILabel _lblGuildMaster;
        [SerializeField] private UILabel _lblGuildMemberCount;
        [SerializeField] private UILabel _lblGuildLimitLevel;
        [SerializeField] private UILabel _lblGuildJoinMethod;
        [SerializeField] private UILabel _lblGuildIntro;

        [SerializeField] private GameObject _notExistGuildInfo;
        [SerializeField] private UITexture _imgIcon;

        [SerializeField] private GameObject _btnJoin;

        /// <summary>
        /// Guild last drawn by _SetData; the join button handler reads it, so it holds data only
        /// after a Refresh with a nonzero selection.
        /// </summary>
        private GuildData _currSelectGuildData;
        #endregion

        #region Properties
        public Action OnClickJoin { get; set; }
        public Action OnClickJoinCancel { get; set; }
        #endregion

        #region Constructor
        public WigRecommendGuildInfo()
            : base(UpdateType.None)
        {
        }
        #endregion

        #region MonoBehaviour
        protected override void Awake()
        {
            base.Awake();

            // 가입신청
            ButtonHandler.Click(_btnJoin, x =>
            {
                // An existing application turns the button into a cancel action.
                if (_currSelectGuildData.IsApplicant)
                {
                    if (OnClickJoinCancel != null)
                        OnClickJoinCancel();
                }
                else
                {
                    // Registered before the join request, so the join delay that _SetJoinButton
                    // reads through IsJoinButtonDelay has this redraw callback.
                    Logic.Guild.RegisterJoinButtonDelay(_SetJoinButton);
                    if (OnClickJoin != null)
                        OnClickJoin();
                }
            });
        }
        #endregion

        #region Functions
        public void Init()
        {
            Refresh();
        }

        public void Leave()
        {

        }

        public void Refresh()
        {
            // 0 is the "nothing selected" value that WigRecommendGuild stores when its reply list
            // is empty.
            if (Account.Instance.GuildContainer.SelectedRecommendGuildIdx == 0)
            {
                _selectGuildInfo.SetActive(false);
                _notExistGuildInfo.SetActive(true);

                string symbolPath;
                if (Account.Instance.CurrentAlliance == AllianceType.Arkand)
                {
                    symbolPath = "ETC/Item_arkend_1";
                }
                else
                {
                    symbolPath = "ETC/Item_belzabub_1";
                }
                _imgIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(symbolPath);
            }
            else
            {
                _selectGuildInfo.SetActive(true);
                _notExistGuildInfo.SetActive(false);

                _SetData(Account.Instance.GuildContainer.SelectedRecommendGuildIdx);
            }
        }

        /// <summary>
        /// Both emblem objects are re-enabled first, so a background hidden for an earlier guild
        /// can show again. The symbol emblem is looked up without a null check, while a missing
        /// background entry hides the background image.
        /// </summary>
        private void _SetData(long guildIdx)
        {
            _currSelectGuildData = Account.Instance.GuildContainer.GetRecommendGuildList(guildIdx);

            _imgGuildEmblemSymbol.gameObject.SetActive(true);
            _imgGuildEmblemBack.gameObject.SetActive(true);

            _imgGuildEmblemSymbol.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(PParam.Instance.GetData_GuildEmblemInfo(_currSelectGuildData.EmblemSymbol).EmblemImage);
            var emblemBackInfo = PParam.Instance.GetData_GuildEmblemInfo(_currSelectGuildData.EmblemBackground);
            if (emblemBackInfo != null)
                _imgGuildEmblemBack.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(emblemBackInfo.EmblemImage);
            else
                _imgGuildEmblemBack.gameObject.SetActive(false);
            _lblGuildName.text = _currSelectGuildData.GuildName;
            _lblGuildLevel.text = string.Format("{0}", _currSelectGuildData.GuildLevel);
            _lblGuildMaster.text = _currSelectGuildData.MasterName;
            _lblGuildMemberCount.text = _currSelectGuildData.MemberCount.ToString();
            _lblGuildLimitLevel.text = _currSelectGuildData.GuildLimitLevel.ToString();
            _lblGuildJoinMethod.text = _currSelectGuildData.IsAutoAccepted ? StringTable.GetString(_ID_TextTable.T_GUILD_AUTOMATIC) : StringTable.GetString(_ID_TextTable.T_GUILD_BY_APPROVE);
            _lblGuildIntro.text = _currSelectGuildData.Introduction;
            _SetJoinButton();
        }

        private void _SetJoinButton()
        {
            // Skips all work while the panel is hidden; the check comes before
            // _currSelectGuildData is read.
            if (!gameObject.activeInHierarchy) return;

            var myLevel = Account.Instance.CurrentHeroData.Level;
            var buttonLevel = _currSelectGuildData.GuildLimitLevel;
            // Enabled only when the hero's level meets the guild's limit and no join delay is
            // running. For example, level 30 against a limit of 35 disables the button. The same
            // rule applies to the cancel label.
            bool isOverLevel = myLevel >= buttonLevel;
            bool isButtonDelay = Logic.Guild.IsJoinButtonDelay();
            bool isActiveButton = isOverLevel && !isButtonDelay;

            string labelText;
            if (_currSelectGuildData.IsApplicant)
            {
                labelText = StringTable.GetString(_ID_TextTable.T_GUILD_REJECT_ORD_L);
            }
            else
            {
                labelText = StringTable.GetString(_ID_TextTable.T_GUILD_JOIN);
            }
            
            _btnJoin.GetComponentInChildren<UILabel>().text = labelText;
            _btnJoin.GetComponent<ButtonHandler>().IsEnabledWithColor = isActiveButton;
            // Button state is set twice: through ButtonHandler, and then through a helper that
            // sets the button's sprite and label colour.
            Utility.SetColorAtButtonSpriteAndLabel(_btnJoin, isActiveButton);
        }
        #endregion
    }
}
