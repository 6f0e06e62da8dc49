/*
 * Renders one row of the guild applicant list in a reused scroll cell and sends accept or reject
 * requests for that applicant. Awake wires the buttons once. UpdateData then binds the cell to an
 * applicant read from the account's guild container by the cell's index, and stores the callbacks
 * and button state from the cell data. The accept and reject callbacks run only from the server
 * request's completion callback.
 */
using System;
using UnityEngine;
using PO;
namespace PO.UI
{
    class WigGuildApplicantListItem : UIReuseScrollViewCell
    {
        [SerializeField] private UITexture imgHero;
        [SerializeField] private UILabel   lblHeroName;
        [SerializeField] private UILabel   lblHeroLevel;
        [SerializeField] private UILabel   lblHeroCombatPower;
        [SerializeField] private UILabel   lblApplicationDate;
        [SerializeField] private GameObject _btnReject;
        [SerializeField] private GameObject _btnAccept;
        [SerializeField] private GameObject _btnHeroMenu;
        [SerializeField] private BadgeItem  _badge;

        /// <summary>
        /// Replaced on every UpdateData; the applicant list view sets both to its Refresh.
        /// </summary>
        private System.Action                   _onClickAccept { get; set; }
        private System.Action                   _onClickReject { get; set; }
        /// <summary>
        /// The applicant currently shown; the button handlers read its HIDX at click time, so a
        /// reused cell acts on the applicant it was last bound to.
        /// </summary>
        private Shared.GuildMemberData          _refGuildApplicantData;
        private bool                            _isButtonEnable;
        
        public void Awake()
        {
            ButtonHandler.Click(_btnReject, x =>
            {
                // The request is keyed by the applicant's HIDX, and the reject callback runs when
                // it completes.
                PO.Logic.Guild.ReqDeclineGuildApplication(_refGuildApplicantData.HeroDisplayData.HIDX, () =>
                {
                    if (_onClickReject != null)
                        _onClickReject();
                });
            });

            ButtonHandler.Click(_btnAccept, x =>
            {
                PO.Logic.Guild.ReqAcceptGuildApplication(_refGuildApplicantData.HeroDisplayData.HIDX, () =>
                {
                    if (_onClickAccept != null)
                        _onClickAccept();
                });
            });

            ButtonHandler.Click(_btnHeroMenu, x =>
            {
                PO.Logic.Guild.ShowSubMenu(_refGuildApplicantData);
            }).UseOffset = false;
        }
        public override void UpdateData(IReuseCellData CellData)
        {
            // The applicant comes from the guild container by index, not from the cell data, so
            // the index must match the list the view was built from.
            var guildApplicantData = Singleton<Account>.Instance.GuildContainer.GetGuildApplicantList(CellData.Index);
            // Cast with as, so cell data of another type gives null here.
            var guildApplicantItemData = CellData as GuildApplicantListItemData;
            _isButtonEnable = guildApplicantItemData.ButtonEnable;
            _onClickAccept = guildApplicantItemData.OnClickAccept;
            _onClickReject = guildApplicantItemData.OnClickReject;


            // When no applicant exists at that index, the callbacks and button state are still
            // replaced but the labels keep the previous applicant's data.
            if (guildApplicantData != null)
            {
                _refGuildApplicantData = guildApplicantData;
                _SetData();
            }
        }
        void _SetData()
        {
            string heroPortraitTexName = PO.Logic.Heroes.GetHeroPortraitIconName((PParam3.PParamData_One._ID_Hero)_refGuildApplicantData.HeroDisplayData.HeroPParamID, _refGuildApplicantData.HeroDisplayData.SecondClassID);
            imgHero.mainTexture = ResourceManager.Instance.GetIcon(heroPortraitTexName);

            lblHeroName.text = _refGuildApplicantData.HeroDisplayData.HeroName;
            lblHeroLevel.text = _refGuildApplicantData.HeroDisplayData.HeroLevel.ToString();
            lblHeroCombatPower.text = _refGuildApplicantData.BattlePower.ToString("N0", Utility.GetCultureInfo());

            DateTime dateTime    = Utility.UnixTimeStampToDateTime(_refGuildApplicantData.UnixTime);
            // The stored Unix time is converted and subtracted from the current UTC time, and the
            // elapsed seconds are shown in short form.
            TimeSpan elapsedTime = DateTime.UtcNow - dateTime;

            string elapsedTimeString = Utility.GetRemainTime_Short(elapsedTime.TotalSeconds);
            lblApplicationDate.text  = elapsedTimeString;

            _SetButtonEnble(_isButtonEnable);

            // The badge shows New until BadgeManager holds this applicant's HIDX under
            // GuildRequest.
            bool isNew = !BadgeManager.Contain(BadgeType.GuildRequest, _refGuildApplicantData.HeroDisplayData.HIDX);
            _badge.SetBadge(isNew ? BadgeState.New : BadgeState.Hide);        }

        /// <summary>
        /// Only accept and reject are toggled; the hero menu button stays usable.
        /// </summary>
        private void _SetButtonEnble(bool enable)
        {
            _btnAccept.GetComponent<ButtonHandler>().IsEnabledWithColor = enable;
            _btnReject.GetComponent<ButtonHandler>().IsEnabledWithColor = enable;
        }
    }
}
