/*
 * The response holds one CNMyHeroServerInfoData per server group, each with two alliance and
 * hero-count pairs; its constructor creates the list, so an empty reply has an empty list rather
 * than null.
 */
using System.Collections.Generic;

namespace SharedWeb
{
    public class CNMyHeroServerInfoData
    {
        //그룹
        public short ServerGroupID;
        public int AllianceType;
        public int HeroCount;
        public int AllianceType_2;
        public int HeroCount_2;
    }

    public class ReqCNMyHeroServerInfos
    {
        public string PlayerID = string.Empty;
    }

    public class ResCNMyHeroServerInfos
    {
        public List<CNMyHeroServerInfoData> cnMyHeroServerInfoList;

        public ResCNMyHeroServerInfos()
        {
            cnMyHeroServerInfoList = new List<CNMyHeroServerInfoData>();
        }
    }
}
