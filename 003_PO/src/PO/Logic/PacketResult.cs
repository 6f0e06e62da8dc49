/*
 * Turns nonzero packet result codes into player-facing errors. Each overload finds an error-table
 * row by a result's type name and numeric code, and the row's Visual value picks a modal message
 * box (0) or a pushed system message (1). The optional callback runs when the box is dismissed, or
 * at once for a system message. The two-code overload also releases the MoveZone and
 * MoveHeroPortal packet locks when it shows nothing.
 */
using PO.Network;
using PO.UI;
using PParam3;
using System;

namespace PO.Logic {
    public static class PacketResult {
        public static void ShowErrorResult(object result, Action callback = null) {
            // Code zero returns before any lookup, so nothing is shown and the callback is never
            // invoked.
            if ((int) result == 0) {
                return;
            }
            Type packetType = result.GetType();

            // For a result of type X with code 3, the matching row needs a Packet value whose
            // PacketType name is X and an ErrorNumber of 3; with no match, nothing is shown and
            // the callback never runs.
            PParamData_One.Data_ErrorResultInfo data_ErrorResultInfo = PParam.FindData(PParam.Instance.GetAllData_ErrorResultInfo(), x => ((PParamData_One.PacketType)x.Packet).ToString() == packetType.Name &&  x.ErrorNumber == (int) result);
            if (data_ErrorResultInfo != null) {
                                                
                if (data_ErrorResultInfo.Visual == 0) {                    
                    MessageBoxErrorLogOK messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxErrorLogOK>(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(data_ErrorResultInfo.Message), eMessageBox.ErrorLogOK, "SndUI_Popup_01", 1, true, 980);
                    messageBox.SetErrorLog(packetType.Name, (int) result);

                    // The button and a touch outside the box both run the same callback, so the
                    // caller resumes however the box is closed.
                    messageBox.setButtonInfo(MessageBox.ButtonType._1, () => {
                        if (callback != null) {
                            callback();
                        }
                    });

                    messageBox.SetCallbackTouchEscape(() => {
                        if (callback != null) {
                            callback();
                        }
                    });
                }
                else if (data_ErrorResultInfo.Visual == 1) {
                    // A system message does not wait on the player, so the callback runs right
                    // after it is pushed.
                    World.Instance.SystemMsgDeliverer.PushMessage(data_ErrorResultInfo.Message);

                    if (callback != null) {
                        callback();
                    }
                }   
            }
        }

        public static void ShowErrorResult(object result, object subResult, Action callback = null) {
            // Returns only when both codes are zero; a zero result with a nonzero subResult still
            // goes on to the lookup.
            if ((int)result == 0 && (int)subResult == 0) {
                return;
            }
            Type packetType = result.GetType();
            Type subType = subResult.GetType();

            // Only subResult's type and code select the row; result appears only in the error log.
            PParamData_One.Data_ErrorResultInfo data_ErrorResultInfo = PParam.FindData(PParam.Instance.GetAllData_ErrorResultInfo(), x => ((PParamData_One.PacketType)x.Packet).ToString() == subType.Name && x.ErrorNumber == (int)subResult);
            if (data_ErrorResultInfo != null) {

                if (data_ErrorResultInfo.Visual == 0) {
                    MessageBoxErrorLogOK messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxErrorLogOK>(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE), StringTable.GetString(data_ErrorResultInfo.Message), eMessageBox.ErrorLogOK, "SndUI_Popup_01", 1, true, 980);
                    messageBox.SetErrorLog(packetType.Name, subType.Name, (int)result, (int)subResult);
                    messageBox.setButtonInfo(MessageBox.ButtonType._1, () => {
                        if (callback != null) {
                            callback();
                        }
                    });

                    messageBox.SetCallbackTouchEscape(() => {
                        if (callback != null) {
                            callback();
                        }
                    });
                }
                else if (data_ErrorResultInfo.Visual == 1) {
                    World.Instance.SystemMsgDeliverer.PushMessage(data_ErrorResultInfo.Message);

                    if (callback != null) {
                        callback();
                    }
                }
                else {
                    // A Visual value other than 0 or 1 shows nothing, releases the zone-move and
                    // hero-portal locks, and skips the callback.
                    PacketChecker.Instance.UnLock(PacketCheckType.MoveZone);
                    PacketChecker.Instance.UnLock(PacketCheckType.MoveHeroPortal);
                }
            }
            else {
                // The same locks are released when no row matches subResult, again without calling
                // the callback.
                PacketChecker.Instance.UnLock(PacketCheckType.MoveZone);
                PacketChecker.Instance.UnLock(PacketCheckType.MoveHeroPortal);
            }
        }
    }

    class AskingHeroInfo {
	    public long heroIdx;
		public string name;
	}
}
