/*
 * The response carries an update flag and one maintenance entry per group ID; the constructor
 * creates the list, so a response with no groups has an empty, non-null list.
 */
using System.Collections.Generic;

namespace SharedWeb
{
    public class ReqCNMaintenanceInfo
    {
        public string PlayerID = string.Empty;
        public string ClientVersion = string.Empty;
    }

    public class CNMaintenanceData
    {
        public int groupID;
        public bool isMaintenance;
    }

    public class ResCNMaintenanceInfo
    {
        public bool requireLatestUpdate;
        public List<CNMaintenanceData> cnMaintenanceInfoList;

        public ResCNMaintenanceInfo()
        {
            cnMaintenanceInfoList = new List<CNMaintenanceData>();
        }
    }
}
