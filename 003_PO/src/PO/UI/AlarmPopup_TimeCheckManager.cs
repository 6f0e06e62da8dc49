/*
 * Schedules chat broadcasts and corner alert popups for three timed multiplayer events (Occupy,
 * Arena, Deathmatch), driven by a host that calls update with elapsed time. UpdateOpenEvent
 * rebuilds the schedules whenever the account's open-event data changes. For always-open content,
 * CheckAlwaysOpenContents fills the broadcast list. For timed content, SetOpenEventData fills the
 * remaining-time list. Roughly once a second, update runs CheckAlarmRemainTime and
 * CheckOnGoingEvent. These compare each entry's next show time with Time.realtimeSinceStartup,
 * emit the message and push the time forward by the entry's interval. When a timed entry's end
 * passes, it is dropped and UpdateOpenEvent runs again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZENMERO;

namespace PO.UI {
public class AlarmPopup_TimeCheckManager : MonoBehaviour
{
	/// <summary>
	/// Repeating "ongoing" broadcast for always-open content; times are in
	/// Time.realtimeSinceStartup seconds, and contentsType holds the ContentsType as an int.
	/// </summary>
	public class BroadCastTimeCheck {
		public float   interval;
		public float   broadCastingNextShowTime;
		public int  eventParamID;
		public int contentsType;

	}

	/// <summary>
	/// Countdown toward alarmEndTime for a timed event; alarmState selects which message
	/// CheckAlarmRemainTime sends.
	/// </summary>
	public class AlarmTimeCheck {
		public float interval;
		public float alramPopupNextShowTime;
		public float alarmEndTime;
		public ContentsVersionController.ContentsType contentsType;
		public int      eventParamID;
		public AlarmState alarmState;
	}

	public enum AlarmState {
		COMMING,
		OPEN,
	}

	private float _oldTime = 0f;
	private float _currentTime = 0f;

	// 남은 시간 체크 리스트, 무조건 열리는 종류의 행사는 이 체크 리스트에 넣지 않는다
	private List<AlarmTimeCheck> _remainTimeCheckerList = new List<AlarmTimeCheck>();
	// 시작 메시지 체크리스트
	private List<BroadCastTimeCheck>  _broadCastingTimeCheckList = new List<BroadCastTimeCheck>();
	

	/// <summary>
	/// Rebuilds schedules on each open-event update and empties both lists when the account
	/// container is cleared.
	/// </summary>
	void  Awake() {
		Singleton<Account>.Instance.OpenEventContainer.AddEventCallback(openEventInfo => { UpdateOpenEvent(); });
		Singleton<Account>.Instance.OpenEventContainer.AddClearCallback(Clear);
	}

	/// <summary>
	/// Throttles the checks to about once a second. _oldTime stays 0, so the checks fire when the
	/// accumulated time reaches 1 s: for example, 0.4 + 0.4 + 0.3 = 1.1 s gives int 1, the checks
	/// run and the accumulator restarts at 0.
	/// </summary>
	public void update(float elasped_time) {
		_currentTime += elasped_time;
		if( (int)_currentTime != _oldTime ) {
			CheckAlarmRemainTime();
			CheckOnGoingEvent();
			_currentTime = 0f;
			_oldTime = (int)_currentTime;
		}
	}

	/// <summary>
	/// Registered in Awake as the account container's clear callback; both schedules start empty
	/// afterwards.
	/// </summary>
	public void Clear() {
		for(int i = 0; i < _remainTimeCheckerList.Count; i++) {
			_remainTimeCheckerList[i] = null;
		}
		for(int i = 0; i < _broadCastingTimeCheckList.Count; i++) {
			_broadCastingTimeCheckList[i] = null;
		}
		_remainTimeCheckerList.Clear();
		_broadCastingTimeCheckList.Clear();
		return;
	}

	/// <summary>
	/// Sends the ongoing message twice: once as a system chat line and once as an ON_GOING corner
	/// alert with no remaining-time value (-1).
	/// </summary>
	private void _ShowRvROnGoing(int eventParamID, int contentsType) {
		string contentsName = StringTable.GetString((PParam3.PParamData_One._ID_TextTable)Singleton<ContentsVersionController>.Instance.contentsInfos[(ContentsVersionController.ContentsType)contentsType].dataContentsControll.ContentsName);
		
		// Deathmatch takes its title from a fixed text entry instead of the contents table name.
		if( contentsType == (int) ContentsVersionController.ContentsType.MT_DeathMatch ) {
			contentsName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MODE_TITLE_DEATHMATCH);
		}
		var dataOpenEventInfo = PParam.GetData_OpenEventInfo( eventParamID );

		string broadCastText = string.Empty;
		broadCastText = StringTable.GetString( dataOpenEventInfo.OngoingMessageID, new object[]{ contentsName } );

		string key = string.Empty;

		Singleton<ChatManager>.Instance.ReceivedMessageSystem(broadCastText, ChatMsgType.SYSTEM, out key, 580);
		//진행 중 공지
		Singleton<Manager>.Instance.AlarmPopupManager.AddRVRReadyAlert(AlertPopup_RVRReady.ALERT_STATE.ON_GOING, dataOpenEventInfo.StartLayer, dataOpenEventInfo.ContentsIcon, -1, dataOpenEventInfo.OngoingMessageID, contentsName);
	}

	/// <summary>
	/// Walks the broadcast list and fires each entry whose next show time has been reached.
	/// </summary>
	private void CheckOnGoingEvent() {
		for(int i = 0; i <_broadCastingTimeCheckList.Count; ++i) {
			BroadCastTimeCheck temp = _broadCastingTimeCheckList[i];
			if( temp == null ) {
				_broadCastingTimeCheckList.RemoveAt(i);
				continue;
			}

			if( Time.realtimeSinceStartup < temp.broadCastingNextShowTime ) {
				continue;
			}

			if( PParam.GetData_OpenEventInfo( temp.eventParamID ).StartMessageID <= 0 ) {
				return;
			}

			// Advancing by a fixed interval rather than from now keeps the cadence steady even
			// when a tick arrives late.
			temp.broadCastingNextShowTime += temp.interval;

			_ShowRvROnGoing(temp.eventParamID, temp.contentsType );
		}
	}


	/// <summary>
	/// Called from update about once a second. It expires timed entries and emits countdown alerts
	/// for entries that are due.
	/// </summary>
	public void CheckAlarmRemainTime() {
		// Iterates backwards so RemoveAt does not shift entries that are still to be visited.
		for(int i = _remainTimeCheckerList.Count - 1; i >= 0; i--) {
			AlarmTimeCheck temp = _remainTimeCheckerList[i];
			if (temp == null)
				continue;

			// The countdown has ended. The entry is removed and the schedules are rebuilt, which
			// can add a follow-up entry for the same content, for example an OPEN one. The mode
			// icon is also refreshed.
			if( Time.realtimeSinceStartup > temp.alarmEndTime ) {
				_remainTimeCheckerList.RemoveAt(i);
				UpdateOpenEvent();
				WorldMainUI ui = SingletonMB<World>.Instance.getMainUI();
				if (ui != null && ui.GetWidget<WigModeIcon>() != null)
				{
					ui.GetWidget<WigModeIcon>().UpdateEnterRVRState();
				}
				continue;
			}
			
			// Skips entries whose first or next notice time has not come yet.
			if( Time.realtimeSinceStartup < temp.alramPopupNextShowTime ) {
				continue;
			}
			var dataOpenEventInfo = PParam.GetData_OpenEventInfo( temp.eventParamID );

			if( dataOpenEventInfo.StartMessageID <= 0 ) {
				continue;
			}

			// Remaining minutes rounded up by truncating and adding one: 150 s gives 2 + 1 = 3,
			// and exactly 120 s also gives 3.
			int remainTime = (int)((temp.alarmEndTime - Time.realtimeSinceStartup) / 60f) + 1;
			temp.alramPopupNextShowTime += temp.interval;

			string contentsName = StringTable.GetString((PParam3.PParamData_One._ID_TextTable)Singleton<ContentsVersionController>.Instance.contentsInfos[temp.contentsType].dataContentsControll.ContentsName);
			if( temp.contentsType == ContentsVersionController.ContentsType.MT_DeathMatch ) {
				contentsName = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MODE_TITLE_DEATHMATCH);
			}

			// OPEN entries produce both a chat broadcast and a corner alert. COMMING entries
			// produce only the corner alert, using the notice message.
			if( temp.alarmState == AlarmState.OPEN ) {
				string broadCastText = StringTable.GetString( dataOpenEventInfo.BroadcastText, new object[] { remainTime, contentsName } );
				string key = string.Empty;
				Singleton<ChatManager>.Instance.ReceivedMessageSystem(broadCastText, ChatMsgType.SYSTEM, out key, 580);
				// 우상단 공지, 알림
				Singleton<Manager>.Instance.AlarmPopupManager.AddRVRReadyAlert(AlertPopup_RVRReady.ALERT_STATE.OPEN, dataOpenEventInfo.NoticeLayer, dataOpenEventInfo.ContentsIcon, remainTime, dataOpenEventInfo.BroadcastText, contentsName);
			} else if( temp.alarmState == AlarmState.COMMING ) {
				// 우상단 공지, 알림
				Singleton<Manager>.Instance.AlarmPopupManager.AddRVRReadyAlert(AlertPopup_RVRReady.ALERT_STATE.COMMING, dataOpenEventInfo.NoticeLayer, dataOpenEventInfo.ContentsIcon, remainTime, dataOpenEventInfo.NoticeMessageID, contentsName);
			}
		}
	}

	//------------------------------------------
	// 무조건 열리는 타입 행사
	//------------------------------------------
	private void CheckAlwaysOpenContents(PParam3.PParamData_One.OpenEventType openEventType) {
		// Handles content that is open at all times; timed content is dropped here and scheduled
		// by SetOpenEventData instead.
		ContentsVersionController.ContentsType contentsType = Utility.GetConstantType(openEventType);
		ContentsInfo info = Singleton<ContentsVersionController>.Instance.contentsInfos[contentsType];
		// 열린 콘텐츠가 아니거나 레벨이 부족할 경우 
		bool isAllTimeOpen = Singleton<Account>.Instance.MultiMatchContainer.IsAllTimeOpen(Utility.GetMapType(openEventType));
		// Bails out when the content is unavailable, closed, below the level requirement, or not
		// always open.
		if ((info == null || info.isOpen == false || info.IsCheckLevel == false) ||
		    (isAllTimeOpen == false)) {
			// Always open but not playable for this account: any ongoing broadcast for it is
			// withdrawn.
			if( isAllTimeOpen == true ) {
				RemeveOnGoingAlarm((int)contentsType);
			}
			return;
		}

		// 남은시간이 있으면 제거한다
		RemoveRemainTimeContentsAlarm(contentsType);
		
		// 이 타입의 행사 데이터를 서버 데이터에서 찾는다.
		KeyValuePair<int, PParam3.PParamData_One.Data_OpenEventInfo> data = PParam.GetAllData_OpenEventInfo().Find(x => x.Value.Type == (int)openEventType);
		// Content with no start message gets no ongoing broadcast.
		if( data.Value.StartMessageID <= 0 ) {
			RemeveOnGoingAlarm((int)contentsType);
			return;
		}
		BroadCastTimeCheck temp = new BroadCastTimeCheck();
		temp.eventParamID = data.Value.ID;
		// BroadcastRepeat is in minutes. With 10, the interval is 600 s and the first broadcast is
		// 600 s from now.
		temp.interval = data.Value.BroadcastRepeat * 60f;
		temp.broadCastingNextShowTime = Time.realtimeSinceStartup + temp.interval;
		temp.contentsType = (int)contentsType;


		// Adds the entry only when none exists for this content, so an existing cadence survives
		// repeated UpdateOpenEvent calls.
		if (_broadCastingTimeCheckList.Find(x => x.contentsType == (int)contentsType ) == null) {
			_broadCastingTimeCheckList.Add(temp);
		}
		
	}

	/// <summary>
	/// Collects the matches first and then removes them, so the list is not changed while FindAll
	/// is walking it.
	/// </summary>
	private void RemeveOnGoingAlarm(int contentsType) {
		List<BroadCastTimeCheck> list = new List<BroadCastTimeCheck>();
		list = _broadCastingTimeCheckList.FindAll(x => x != null && x.contentsType == contentsType);
		for(int i  = 0; i < list.Count; i++) {
			_broadCastingTimeCheckList.Remove(list[i]);
		}
	}

	/// <summary>
	/// Removes only the first entry for this content type.
	/// </summary>
	private void RemoveRemainTimeContentsAlarm(ContentsVersionController.ContentsType contentsType) {
		var remain = _remainTimeCheckerList.Find( x => x.contentsType == contentsType );
		if( remain != null ) _remainTimeCheckerList.Remove( remain );
	}

	// 시작시, 로그인시 이벤트 정보 갱신시 호출
	// 모든 행사 시간을 조사해서 진행여부확인( 무한차단,시간차단,X ),
	public void UpdateOpenEvent() {
		// Always-open handling runs first for all three types, then timed scheduling runs only for
		// types that are not always open.
		CheckAlwaysOpenContents(PParam3.PParamData_One.OpenEventType.OET_Occupy);
		CheckAlwaysOpenContents(PParam3.PParamData_One.OpenEventType.OET_Arena);
		CheckAlwaysOpenContents(PParam3.PParamData_One.OpenEventType.OET_Deathmatch);

		if( Singleton<Account>.Instance.MultiMatchContainer.IsAllTimeOpen(Utility.GetMapType(PParam3.PParamData_One.OpenEventType.OET_Occupy)) == false)
			SetOpenEventData(PParam3.PParamData_One.OpenEventType.OET_Occupy);

		if( Singleton<Account>.Instance.MultiMatchContainer.IsAllTimeOpen(Utility.GetMapType(PParam3.PParamData_One.OpenEventType.OET_Arena)) == false)
			SetOpenEventData(PParam3.PParamData_One.OpenEventType.OET_Arena);
		
		if( Singleton<Account>.Instance.MultiMatchContainer.IsAllTimeOpen(Utility.GetMapType(PParam3.PParamData_One.OpenEventType.OET_Deathmatch)) == false)
			SetOpenEventData(PParam3.PParamData_One.OpenEventType.OET_Deathmatch);
	}

	/// <summary>
	/// Computes the time left until the event's next transition and adds or tightens a
	/// remaining-time entry for the content. Skipped when quest or level requirements are unmet.
	/// </summary>
	public void SetOpenEventData(PParam3.PParamData_One.OpenEventType eventType) {
		ContentsVersionController.ContentsType contentsType = Utility.GetConstantType(eventType);
		ContentsInfo info = Singleton<ContentsVersionController>.Instance.contentsInfos[contentsType];
		if(info== null || info.IsCheckQuest == false || info.IsCheckLevel == false) {
			return;
		}

		// Server time comes from the daily reset info when it is present, so remaining times share
		// the server's reference point; otherwise local UTC is used and an error is logged.
		DateTime serverTimeNow = DateTime.UtcNow;
		// 시간체크 중복되지 안도록 서버시간 받아온 시점부터 계산. 남은 시간을 가져올 때 기준점이 다를 경우 참조하도록 가져온다.
		DailyResetTimeInfo dailyTimeInfo = Singleton<Account>.Instance.TimeContainer.DailyResetTimeInfo;
		if (dailyTimeInfo != null)
		{
			serverTimeNow = dailyTimeInfo.ServerTimeNow;
		}
		else {
			Logger.error("AlarmPopup_TimeCheckManager:: DailyResetTimeInfo 를 찾을수 없다, 일단 UtcNow로 할당");
		}
				
		float remainTime = 0f;

		// 서버로 부터 받은 행사 정보를 찾아 본다
		OpenEventInfo openEventInfo = Singleton<Account>.Instance.OpenEventContainer.FindOpenEventInfo(eventType);

		//  행사 상태가 Cloae 일 경우 (운영툴, DB 로 PParamData_One.Data_OpenEventInfo 내용이 수정되어 서버에 다른 데이터가 존재할 수 있음.)
		//      OR
		//  행사 정보가 Null 일 경우
		if (openEventInfo != null && openEventInfo.EventState != Shared.OpenEventState.Close)
		{
			// 서버에서 받은 다음 행사 시간이랑 현재 시간 차를 계산해처 초로 표현
			remainTime = (int)(openEventInfo.NextDestTime - serverTimeNow).TotalSeconds;	
		}
		else
		{	// PParamData_One.Data_OpenEventInfo 기준 다음행사 정보 구하기. 
			// With no usable server record, the next time is derived from every table row of this
			// type. This expects at least one row, because data[0] is read. The result is stored
			// in the container as a COMMING event and then read back.
			List<PParam3.PParamData_One.Data_OpenEventInfo> data = PParam.FindDataList<int, PParam3.PParamData_One.Data_OpenEventInfo>(PParam.GetAllData_OpenEventInfo(), v => v.Type == (int)eventType);

			var remainDt = Singleton<Account>.Instance.OpenEventContainer.GetNextEventTime(data);

			var eventdata = new Shared.OpenEventData();
			eventdata.EventID = data[0].ID;
			eventdata.OpenEventState = Shared.OpenEventState.Comming;
			eventdata.RemainTime = (int)(remainDt - serverTimeNow).TotalSeconds;

			Singleton<Account>.Instance.OpenEventContainer.OpenEventInfoUpdate(eventdata);
			
			openEventInfo = Singleton<Account>.Instance.OpenEventContainer.FindOpenEventInfo(eventType);
		}

		// 행사 정보가 여전히 Null 이면 리턴
		if (openEventInfo == null)
		{
			Logger.error("AlarmPopup_TimeCheckManager:: OpenEventInfo == null");
			return;
		}


		// A timed event carries no ongoing broadcast, so any such entry for this content is
		// dropped.
		RemeveOnGoingAlarm((int)contentsType );

		var dataOpenEventInfo = PParam.GetData_OpenEventInfo(openEventInfo.EventID);
		if( dataOpenEventInfo == null ) {
			Logger.error("AlarmPopup_TimeCheckManager:: Data_OpenEventInfo == null");
			return;
		}
		

		// 서버에서 받은 행사 정보의 EventState가 Comming
		if (openEventInfo.EventState == Shared.OpenEventState.Comming)
		{
			AlarmTimeCheck temp = new AlarmTimeCheck();
			// 공지시간 횟수가 0이면 1로 보정해준다. 0으로 나누거나 0곱셈이될 경우를 방지
			if( dataOpenEventInfo.NoticeCount == 0 ) {
				dataOpenEventInfo.NoticeCount = 1;
			}
			// 공지시간을 나타내준다.
			temp.interval = (dataOpenEventInfo.NoticeMinute / (float)dataOpenEventInfo.NoticeCount) * 60f;
			// 행사가 열리기 까지 남은 시간은 현재시간 + 남은시간이다. PParamData_One.Data_OpenEventInfo 에 보정된 정보가 들어가 있으니
			temp.alarmEndTime = (int)(Time.realtimeSinceStartup + remainTime);
			temp.eventParamID = openEventInfo.EventID;
			// 행사가 열리기까지 남은 Tick 을 계산
			temp.alramPopupNextShowTime = temp.alarmEndTime - (dataOpenEventInfo.NoticeMinute * 60f);
			temp.contentsType = contentsType;
			temp.alarmState = AlarmState.COMMING;
			// 공지시간이 경과되었을 경우 경과된시간에 대한 보정 처리
            if (temp.alramPopupNextShowTime < Time.realtimeSinceStartup) {
                // Catch-up when the first notice is already in the past. It jumps by whole
                // intervals to the first slot after now: with now 1000, next show 100 and interval
                // 600, fix is 1, so 1200 is added, giving 1300.
                int   fix             = (int) ((Time.realtimeSinceStartup - temp.alramPopupNextShowTime) / temp.interval);
                float fixAlarmEndTime = (temp.interval * (fix + 1));
                temp.alramPopupNextShowTime += fixAlarmEndTime;
            }

			// 무조건 오픈 행사가 아닐 경우다
			AlarmTimeCheck check = _remainTimeCheckerList.Find(x => x.contentsType == temp.contentsType && x.alarmState == temp.alarmState);
			// At most one entry per content and state. An existing entry is replaced only when the
			// new end time is earlier.
			if( check != null ) 
			{
				// 기존의 체크보다 남은 시간이 더 짧은건지 아닌지 체크 할 필요가 있다.
				if( check.alarmEndTime > temp.alarmEndTime ) {
					check.alarmEndTime = temp.alarmEndTime;
					check.interval = temp.interval;
					check.alramPopupNextShowTime = temp.alramPopupNextShowTime;
				}
			} else {
				// Before adding, any entry for this content in the other state is dropped.
				RemoveRemainTimeContentsAlarm(contentsType);
				_remainTimeCheckerList.Add(temp);
			}

        } 
		else if (openEventInfo.EventState == Shared.OpenEventState.Open) {
			// 행사가 현재 열린 상태에 있다. 
			AlarmTimeCheck temp = new AlarmTimeCheck();
			// 공지시간 횟수가 0이면 1로 보정해준다. 0으로 나누거나 0곱셈이될 경우를 방지
			if( dataOpenEventInfo.NoticeCount == 0 ) {
				// Same correction as the COMMING branch; it also mutates the table row.
				dataOpenEventInfo.NoticeCount = 1;
			}
			// 공지시간을 나타내준다.
			temp.interval = (dataOpenEventInfo.NoticeMinute / (float)dataOpenEventInfo.NoticeCount) * 60f;
			// 행사가 열리기 까지 남은 시간은 현재시간 + 남은시간이다. PParamData_One.Data_OpenEventInfo 에 보정된 정보가 들어가 있으니
			temp.alarmEndTime = (int)(Time.realtimeSinceStartup + remainTime);
			// Uses the same timing math as the COMMING branch; CheckAlarmRemainTime sends both a
			// chat broadcast and a popup for these OPEN entries.
			temp.eventParamID = openEventInfo.EventID;
			// 행사 종료까지 남은 Tick 을 게산
			temp.alramPopupNextShowTime = temp.alarmEndTime - (dataOpenEventInfo.NoticeMinute * 60f);
			temp.contentsType = contentsType;
			// OPEN makes CheckAlarmRemainTime use BroadcastText with the remaining minutes and
			// content name.
			temp.alarmState = AlarmState.OPEN;
			// 공지시간이 경과되었을 경우 경과된시간에 대한 보정 처리
            if (temp.alramPopupNextShowTime < Time.realtimeSinceStartup) {
                // Same whole-interval catch-up as in the COMMING branch.
                int   fix             = (int) ((Time.realtimeSinceStartup - temp.alramPopupNextShowTime) / temp.interval);
                float fixAlarmEndTime = (temp.interval * (fix + 1));
                temp.alramPopupNextShowTime += fixAlarmEndTime;
            }

			// 무조건 오픈 행사가 아닐 경우다
			AlarmTimeCheck check = _remainTimeCheckerList.Find(x => x.contentsType == temp.contentsType && x.alarmState == temp.alarmState);
			// Same merge rule as the COMMING branch: add when absent, otherwise keep whichever end
			// time comes first.
			if (check == null) {
				RemoveRemainTimeContentsAlarm(contentsType);
				_remainTimeCheckerList.Add(temp);
			}
			else
			{
				if (check.alarmEndTime > temp.alarmEndTime)
				{
					check.alarmEndTime = temp.alarmEndTime;
					check.interval = temp.interval;
					check.alramPopupNextShowTime = temp.alramPopupNextShowTime;
				}
			}
		} 
	}
}
}
