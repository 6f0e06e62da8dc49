/*
 * Opens the guild management tab, showing the settings view and the applicant list view together.
 * How the applicant list is prepared depends on the role. For non-administrators it is simply
 * refreshed. Administrators with manual approval first request their applicant list and show the
 * views only in the reply. Administrators with auto-accept clear the stored list before
 * refreshing. The settings view's ApplicantListChange is wired to refresh the list after a save.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace PO.UI
{
    internal class WigGuildManager : Widget
    {
        public WigGuildManager() : base(UpdateType.None)
        {

        }

        public void Init()
        {
            if (!base.gameObject.activeInHierarchy)
            {
                base.gameObject.SetActive(true);
            }
            if (!Singleton<Account>.Instance.GuildContainer.IsAdministrator)
            {
                _wigGuildManagerView.gameObject.SetActive(true);
                _wigGuildApplicantListView.gameObject.SetActive(true);
                _wigGuildManagerView.Init();
                _wigGuildApplicantListView.Refresh();
            }
            else if (!Singleton<Account>.Instance.GuildContainer.MyGuildData.IsAutoAccepted)
            {
                // In this branch both views stay hidden until the applicant-list reply arrives.
                Logic.Guild.ReqGetMyGuildApplicantList(() =>
                {
                    _wigGuildManagerView.gameObject.SetActive(true);
                    _wigGuildApplicantListView.gameObject.SetActive(true);
                    _wigGuildManagerView.Init();
                    _wigGuildApplicantListView.Refresh();
                });
            }
            else
            {
                _wigGuildManagerView.gameObject.SetActive(true);
                _wigGuildApplicantListView.gameObject.SetActive(true);
                _wigGuildManagerView.Init();
                // With auto-accept on, any applicants held locally are dropped before the list
                // view redraws.
                Singleton<Account>.Instance.GuildContainer.ClearGuildApplicantList();
                _wigGuildApplicantListView.Refresh();
            }
            // This is assigned on every Init and replaces the previous handler. In the request
            // branch it is already set before the reply arrives.
            _wigGuildManagerView.ApplicantListChange = () =>
              {
                  _wigGuildApplicantListView.Refresh();
              };     

        }

        public void Leave()
        {
            _wigGuildManagerView.Leave();
            _wigGuildManagerView.gameObject.SetActive(false);
            _wigGuildApplicantListView.gameObject.SetActive(false);
        }

        /// <summary>
        /// Lets the owning window save the settings through the same path as the Save button.
        /// </summary>
        public void SaveGuildSetting()
        {
            _wigGuildManagerView.SaveGuildSetting();
        }

        [SerializeField]
        private WigGuildManagerView _wigGuildManagerView;

        [SerializeField]
        private WigGuildApplicantListView _wigGuildApplicantListView;
     
    }
}
