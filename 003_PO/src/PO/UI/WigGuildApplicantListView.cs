/*
 * Lists pending guild applicants in a reusable grid. Refresh rebuilds it from the guild container:
 * it clears the grid, updates the empty label and the count, and adds one item per applicant keyed
 * by its index. It also enables the all-reject button only for the guild master.
 */
using System.Collections.Generic;
using UnityEngine;
using PO;

namespace PO.UI
{
    class WigGuildApplicantListView : Widget
    {
        [SerializeField] private UIReuseGrid        _grid;
        [SerializeField] private UILabel            _lblApplicantCount;
        [SerializeField] private UITable            _tableApplicant;
        [SerializeField] private GameObject         _btnAllReject;
        [SerializeField] private UILabel            _lblGuildEmpty;
        public WigGuildApplicantListView() : base(UpdateType.None) { }

        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_btnAllReject, x =>
            {
                // The request is sent only when there is at least one applicant; the list
                // refreshes after the response whatever its result.
                if (Singleton<Account>.Instance.GuildContainer.GetGuildApplicantList().Count > 0)
                {
                    PO.Logic.Guild.ReqAllDeclineGuildApplication((errorResult) =>
                    {
                        Refresh();
                    });
                }
            });
        }
        void _ClearGrid()
        {
            _grid.RemoveCellAll();
            _grid.InitData(null);
            _grid.ClearItem(true);
        }

        public void Refresh()
        {
            // Clearing first leaves no cells or data from the previous call.
            _ClearGrid();

            List<Shared.GuildMemberData> list = Singleton<Account>.Instance.GuildContainer.GetGuildApplicantList();

            _lblGuildEmpty.gameObject.SetActive(list.Count == 0);
            _lblApplicantCount.text  = string.Format("{0} / {1}", list.Count, SharedConstants.MAX_APPLY_TO_GUILD);
            _tableApplicant.Reposition();

            for (int i = 0; i < list.Count; i++)
            {
                GuildApplicantListItemData itemData = new GuildApplicantListItemData();
                // The cell looks its applicant up again by this index.
                itemData.Index        = i;
                itemData.HeroIdx      = list[i].HeroDisplayData.HIDX;
                // Accept and reject are enabled for administrators, and both callbacks rebuild
                // this list.
                itemData.ButtonEnable = Singleton<Account>.Instance.GuildContainer.IsAdministrator;
                itemData.OnClickAccept = Refresh;
                itemData.OnClickReject = Refresh;

                // Added without an immediate update; UpdateAllCellData then fills every cell once.
                _grid.AddItem(itemData, false);

            }
            _grid.UpdateAllCellData();
            _btnAllReject.GetComponent<ButtonHandler>().IsEnabledWithColor = Singleton<Account>.Instance.GuildContainer.IsGuildMaster;
        }
    }
}
