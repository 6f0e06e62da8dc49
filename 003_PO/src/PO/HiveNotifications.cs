/*
 * Schedules and clears local push notifications for agents, relic slots and the BloodWing ticket
 * refill, and keeps the player's remote push consent. Each setter looks up push definitions in the
 * PParam push table. Type 1 definitions are cleared with agents and Type 2 with relics, and relic
 * slots 0 to 3 map to four fixed push IDs. With isCreate true a push is created using the
 * remaining time of the matching game object as its delay; with false the matching pushes are
 * cleared. CreateLocalPush checks that the push ID exists and reads its two text columns from the
 * string table.
 */
using System.Collections.Generic;
using hive;
using PO.Logic;

namespace PO {

	/// <summary>
	/// Adds a Dev marker and a Notification switch to the remote push consent: the parameterless
	/// constructor marks a Dev instance, the other copies the notice and night flags and turns
	/// Notification on.
	/// </summary>
	public class NotificationInfo : RemotePush {
		public readonly bool Dev;
		
		public bool Notification;
		
		public NotificationInfo() {
			Dev = true;
		}
		
		/// <summary>
		/// A null remotePushInfo still gives Notification true but leaves both consent flags at
		/// their defaults.
		/// </summary>
		public NotificationInfo(RemotePush remotePushInfo) {
			Dev = false;
			
			Notification = true;
			
			if(remotePushInfo != null) {
				isAgreeNotice = remotePushInfo.isAgreeNotice;
				isAgreeNight = remotePushInfo.isAgreeNight;
			}
		}
	}
	
	public static class HiveNotifications {
		
		/// <summary>
		/// Stays null until the first successful remote push callback creates it; later successes
		/// only overwrite the two consent flags.
		/// </summary>
		public static NotificationInfo PlayerPushInfo { get; private set; }
		
		public static void GetRemotePushInfo() {
		}

		public static void SetUserRemotePush(PParam3.PParamData_One.GameOptionType type, bool isOn) {
		}
		
		public static void SetAndroidAllowPush(bool isOn) {
		}

		/// <summary>
		/// A fresh enumerator is taken for each agent with time left, so every such agent is
		/// matched against all entries.
		/// </summary>
		public static void SetLocalPush_Agent(bool isCreate) {
			List<Shared.AgentData> _agentDataList = null;
			
			// This first enumerator is walked only by the clear branch; the create branch takes
			// new ones inside the asynchronous callback.
			var localPushDatas = PParam.Instance.GetAllData_PushInfo().GetEnumerator();
			
			if(isCreate) {
				// The agent list arrives asynchronously, so scheduling happens inside the
				// callback; a null list schedules nothing and agents with no remaining time are
				// skipped.
				Agent.ReqAgentDatas((List<Shared.AgentData> list) => {
					_agentDataList = list;

					if(_agentDataList != null) {
						for(int i = 0; i < _agentDataList.Count; i++) {
							if(_agentDataList[i].RemainTime > 0) {
								localPushDatas = PParam.Instance.GetAllData_PushInfo().GetEnumerator();
								while (localPushDatas.MoveNext()) {
									PParam3.PParamData_One.Data_PushInfo p_info = localPushDatas.Current.Value;
									if(p_info.LinkData == _agentDataList[i].Type) {
										// Only Type 1 definitions linked to this agent's Type are
										// scheduled, with the agent's remaining time as the delay.
										if(p_info.Type == 1) {
											int remain_time = _agentDataList[i].RemainTime;

											CreateLocalPush(p_info.PushID, 0, remain_time);
										}
									}
								}
							}
						}
					}
				});
			} else {
				while (localPushDatas.MoveNext()) {
					PParam3.PParamData_One.Data_PushInfo p_info = localPushDatas.Current.Value;
					// Clearing removes every Type 1 push, not only those tied to agents that are
					// still running.
					if (p_info.Type == 1) {
						ClearLocalPush(p_info.PushID);
					}
				}
			}
		}
		
		public static void SetLocalPush_Relic(bool isCreate) {
			if(isCreate) {
				List<ItemContainer.RelicTimeSlot> timeSlots = Singleton<Account>.Instance.ItemContainer.GetRelicRegisterSlots();
				
				if(timeSlots != null) {
					for(int i = 0; i < timeSlots.Count; i++) {
						// Slots are handled by index; the int cast drops the fraction of
						// RemainTime, e.g. 59.9 becomes 59, and indexes above 3 have no case and
						// are ignored.
						if(timeSlots[i].RemainTime > 0.0f) {
							int remain = 0;
							switch(i) {
								case 0:
									remain = (int)timeSlots[i].RemainTime;
									
									// Each slot's push ID is the one RemoveRelicPush clears for
									// that index; a missing definition skips the slot.
									PParam3.PParamData_One.Data_PushInfo slot1_p_info = PParam.Instance.GetData_PushInfo(204678);
									
									if(slot1_p_info != null) {
										CreateLocalPush(slot1_p_info.PushID, 0, remain);
									}
								break;
								case 1:
									 remain = (int)timeSlots[i].RemainTime;
									
									PParam3.PParamData_One.Data_PushInfo slot2_p_info = PParam.Instance.GetData_PushInfo(204679);
									
									if(slot2_p_info != null) {
										CreateLocalPush(slot2_p_info.PushID, 0, remain);
									}
								break;
								case 2: {
									remain = (int)timeSlots[i].RemainTime;
									
									PParam3.PParamData_One.Data_PushInfo slot3_p_info = PParam.Instance.GetData_PushInfo(204680);
									
									if(slot3_p_info != null) {
										CreateLocalPush(slot3_p_info.PushID, 0, remain);
									}
								}
								break;
								case 3:
									 remain = (int)timeSlots[i].RemainTime;
									
									PParam3.PParamData_One.Data_PushInfo slot4_p_info = PParam.Instance.GetData_PushInfo(204681);
									
									if(slot4_p_info != null) {
										CreateLocalPush(slot4_p_info.PushID, 0, remain);
									}
								break;
							}
						}
					}
				}
			} else {
					
					var localPushDatas = PParam.Instance.GetAllData_PushInfo().GetEnumerator();

					while (localPushDatas.MoveNext()) {
						PParam3.PParamData_One.Data_PushInfo p_info = localPushDatas.Current.Value;
						if (p_info.Type == 2) {
							ClearLocalPush(p_info.PushID);
						}
					}
			}
		}
		
		/// <summary>
		/// Clears the push for one relic slot; indexes outside 0 to 3 do nothing.
		/// </summary>
		public static void RemoveRelicPush(int slot_index) {
			switch(slot_index) {
				case 0:
					ClearLocalPush(204678);
				break;
				case 1:
					ClearLocalPush(204679);
				break;
				case 2:
					ClearLocalPush(204680);
				break;
				case 3:
					ClearLocalPush(204681);
				break;
			}
		}
		
		public static void SetLocalPush_Ticket(bool isCreate) {
			
			PParam3.PParamData_One.Data_CostTypeInfo backupInfo = CurrencyContainer.GetCostTypeInfo(CurrencyType.BloodWing);
			
			PParam3.PParamData_One.Data_PushInfo p_info = PParam.Instance.GetData_PushInfo(194716);
			
			// When the ticket push definition is missing, nothing is scheduled or cleared.
			if(p_info == null) {
				Logger.error("티켓 관련 push 데이터가 없습니다.");
				return;
			}
			
			DungeonManager dungeonManager = Singleton<Account>.Instance.DungeonManager;
			
			// 최대 개수
			int chargecount = backupInfo.ChargeCount;
			
			//재충전 되는 시간
			int backupTime = backupInfo.ChargeTime;
			
			//현재 개수
			int remainTicket = Singleton<Account>.Instance.getCurrency(CurrencyType.BloodWing);
			
			int remainTime = dungeonManager.GetRemainTimeChargeCurrency(CurrencyType.BloodWing);
			
			// Time until the tickets are full: what is left of the current charge plus one full
			// charge time for each further missing ticket. E.g. max 5, holding 2, charge time 600
			// and 120 left gives (5 - 2 - 1) * 600 + 120 = 1320.
			int notificationSignalTime = (chargecount - remainTicket - 1) * backupTime + remainTime;
			
			if(isCreate) {
				// A push is scheduled only while below the maximum; at or above it any pending
				// ticket push is cleared instead.
				if(remainTicket < chargecount) {
					CreateLocalPush(p_info.PushID, 0, notificationSignalTime);
				}
				else {
					ClearLocalPush(p_info.PushID);
				}
			} else {
				ClearLocalPush(p_info.PushID);
			}
		}
		
		/// <summary>
		/// Returns early with a log when pushId has no definition; the title and detail texts are
		/// columns 1 and 2 of the PushInfo string table for that ID.
		/// </summary>
		public static void CreateLocalPush(int pushId, int multiflyId, int delay_time) {
			
			PParam3.PParamData_One.Data_PushInfo p_info = PParam.Instance.GetData_PushInfo(pushId);
			
			if(p_info == null) {
				Logger.error("push 데이터가 없습니다. : {0}", pushId);
				return;
			}
			
			string text = StringTable.GetString((int)PParam._Table_ID.PushInfo, 1, pushId);

			string text_detail = StringTable.GetString((int)PParam._Table_ID.PushInfo, 2, pushId);
		}
		
		public static void ClearLocalPush(int pushId) {
		}
		
		/// <summary>
		/// A failed result leaves PlayerPushInfo unchanged.
		/// </summary>
		private static void OnRemotePushCallBack(ResultAPI result, RemotePush remotePush) {
			if(result.isSuccess()) {
				if(PlayerPushInfo != null) {
					PlayerPushInfo.isAgreeNotice = remotePush.isAgreeNotice;
					PlayerPushInfo.isAgreeNight = remotePush.isAgreeNight;
				} else {
					PlayerPushInfo = new NotificationInfo(remotePush);
				}
			}
		}
		
		private static void OnLocalPushCallBack(ResultAPI result, LocalPush loaclPush) {
			
			if(result.isSuccess()) {
				
			}
		}
	}
}
