/*
 * Shows the chosen server in the title screen's server selector: its display name plus either
 * alliance markers or a recommended tag. Awake hides all three markers. ShowSelectedServer sets
 * them from the hero's alliance data and the server group data, then resolves the name and stores
 * it, so GetSelectedServerName returns the last name shown.
 */
using PO.UI;
using static PParam3.PParamData_One;
using SharedWeb;
using UnityEngine;

namespace PO.UI
{
    class WigTitleServerSelect : Widget
    {
        [SerializeField] private UILabel _selectedServerName;
        [SerializeField] private GameObject _arkandImg = null;
        [SerializeField] private GameObject _belzabubImg = null;
        [SerializeField] private GameObject _recommendText = null;

        [SerializeField] private UIGrid _grid;

        // 서버 명
        private string serverName = string.Empty;

        public WigTitleServerSelect() : base(UpdateType.None)
        {

        }

        protected override void Awake()
        {
            base.Awake();

            _arkandImg.SetActive(false);
            _belzabubImg.SetActive(false);
            _recommendText.SetActive(false);
        }

        public void ShowSelectedServer(int serverGroupID, ResGetServerGroupInfos_ServerGroupData serverGroupData, CNMyHeroServerInfoData myHeroServerInfoData)
        {
            // 진영 표시, 또는 추천 표시
            int allianceType = myHeroServerInfoData.AllianceType;
            AllianceType allianceType2 = (AllianceType)myHeroServerInfoData.AllianceType_2;

            // Either alliance field can set a flag, and both flags may be true at once, in which
            // case both images show.
            bool isArkand = allianceType == 1 || allianceType2 == AllianceType.Arkand;
            bool isBelzabub = allianceType == 2 || allianceType2 == AllianceType.Belzabue;

            // 서버에 아칸 or 벨저벱 표시.
            if (isArkand || isBelzabub)
            {
                _arkandImg.SetActive(isArkand);
                _belzabubImg.SetActive(isBelzabub);
                _recommendText.SetActive(false);
            }
            // 추천 서버 표시
            else
            {
                _arkandImg.SetActive(false);
                _belzabubImg.SetActive(false);
                // The recommended tag is only considered when no alliance applies, and follows the
                // group's IsRecommand flag.
                _recommendText.SetActive(serverGroupData.IsRecommand);
            }

            if (_grid != null)
            {
                // Re-lays the grid after the markers' active states change.
                _grid.Reposition();
            }

            // 하이브에서 제공하는 서버명을 우선 표시.
            string hiveServerId = Account.Instance.CurrentRegionData.HiveServerID;
            serverName = serverGroupData.ServerName;

            // Name fallback: the group's ServerName, else the local server list entry whose
            // ServerID equals serverGroupID, else HiveServerID and the group ID joined by a dash,
            // e.g. A and 12 give "A-12".
            if (string.IsNullOrEmpty(serverName))
            {
                // 로컬에 있는 vip서버명 체크
                Data_ServerListInfo serverListInfo = PParam.Instance.GetAllData_ServerListInfo().Values.Find(x => x.ServerID == serverGroupID);

                if (serverListInfo == null)
                {
                    Logger.error(string.Format("서버명 세팅하려고 하는데 조건에 맞는 ServerListInfo를 찾지 못함. ServerGroupID:{0}", serverGroupData.ID));
                    serverName = string.Format("{0}-{1}", hiveServerId, serverGroupData.ID);
                }
                else
                {
                    serverName = serverListInfo.Name;
                }
            }

            _selectedServerName.text = serverName;
        }

        public string GetSelectedServerName()
        {
            return serverName;
        }
    }
}
