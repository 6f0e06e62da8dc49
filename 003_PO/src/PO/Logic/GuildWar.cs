/*
 * Drives the client side of the guild occupation war: it wires the apply/enter button, sends
 * apply, cancel, enter, member-count and occupation-info requests, reacts to server replies and
 * pushes, and builds the remaining-time label. prepare must run first, because every request goes
 * through the sender it stores. Init subscribes to open-event changes so the guild window
 * refreshes when the reservation or match-start event changes. A button press goes from
 * OnClickApplyOrEnter to a confirm box or an enter request, and most replies end in RefreshUI,
 * which refetches occupation info and redraws the guild window only while it is open.
 * PacketChecker locks, keyed by request type, throttle repeated requests and are shared by these
 * methods.
 */
using DG.Tweening;
using PO.Network;
using PO.UI;
using PParam3;
using Shared;
using System;
using System.Text;
using UnityEngine;

namespace PO.Logic
{
    // 길드전 로직 관리
    public static class GuildWar
    {
        /// <summary>
        /// Network sender resolved in prepare; it stays null until then, so every Req_ method here
        /// depends on prepare having run.
        /// </summary>
        private static IGameSender _game_Sender;

        /// <summary>
        /// Stores the sender and routes the guild war widget's apply/enter button to
        /// OnClickApplyOrEnter; call it before any request or click can occur.
        /// </summary>
        public static void prepare()
        {
            _game_Sender = Network.Interface.sender<IGameSender>();

            WigGuildWar.OnClickApplyOrEnterBtn = OnClickApplyOrEnter;
        }

        /// <summary>
        /// Registers for open-event changes so the guild window redraws when the reservation (Noty)
        /// or match-start event fires. Other event types and null infos are ignored, and without an
        /// OpenEventContainer it only logs and subscribes nothing.
        /// </summary>
        public static void Init()
        {
            // 길드전 컨텐츠 OpentEvent 체크를 위한 이벤트 구독
            if(Account.Instance.OpenEventContainer == null)
            {
                Logger.error("Logic_GuildWar.Init 실행시 OpenEventContainer = null 이다");
                return;
            }

            Account.Instance.OpenEventContainer.AddEventCallback((info) =>
            {
                if (info == null)
                    return;

                if (info.EventType == PParamData_One.OpenEventType.OET_GuildOccupy_Noty ||
                   info.EventType == PParamData_One.OpenEventType.OET_GuldOccupy_MatchStart)
                {
                    // 길드전 관련 이벤트가 발생했으면 UI리프레시
                    RefreshUI();
                }
            });
        }

        // 커뮤니티이벤트의 길드점령전 창 열렸음을 인식하기 위해 창 오픈시 호출되는 함수에 추가함
        public static void OpenGuildActiveWindow(WindowBase winbase)
        {
            // The window argument is not used; opening the guild activity window only triggers the
            // same refresh as any other change.
            RefreshUI();
        }

        public static void RefreshUI()
        {
            // Skips the refresh until the world UI is ready, since the window lookup below goes
            // through the world's main UI.
            if (!Manager.Instance.IsReadyWorldUI())
                return;

            _RefreshGuildActiveWindow();
        }

        /// <summary>
        /// Acts only while the guild activity window is open: it first fetches occupation info,
        /// then redraws the window from the stored data.
        /// </summary>
        static void _RefreshGuildActiveWindow()
        {
            var win = SingletonMB<World>.Instance.getMainUI().GetWindow<WinGuildActive>(WinID.GuildActive);
            if (win != null && win.IsActive())
            {
                Req_Guild_Occupy_Info(() =>
                {
                    // Checked again because the reply is asynchronous and the window may have
                    // closed while it was pending.
                    if (win != null && win.IsActive())
                    {
                        win.Refresh();
                    }
                }); //< 주기적으로 정보를 갱신하고 창을 업데이트해서 갱신된 정보를 UI에 출력해줌.
            }
        }

        /// <summary>
        /// Picks the action from whichever open event is live: the reservation event leads to apply
        /// or cancel, the match-start event leads to entering. Reservation is tested first, so if
        /// both events are open the press is treated as apply or cancel; if neither is open,
        /// nothing happens.
        /// </summary>
        public static void OnClickApplyOrEnter()
        {
            // 열린컨텐츠로 동작할 컨텐츠판단 (이벤트 구분필요)
                // 줒 Reserve : 신청, 신청취소
                // 줗 MatchStart : 입장

            bool isEvent_GuildWarReserve = Account.Instance.OpenEventContainer.IsOpendContents(PParamData_One.OpenEventType.OET_GuildOccupy_Noty);
            bool isEvent_GuildWarMatchStart = Account.Instance.OpenEventContainer.IsOpendContents(PParamData_One.OpenEventType.OET_GuldOccupy_MatchStart);
            // The state stored by Req_Guild_Occupy_Info decides the next step; without that data
            // the press is only logged.
            var info = Account.Instance.GuildWarContainer.GuildWarOccupyData;
            if (info == null)
            {
                Logger.error("길드전 등록/취소/입장 버튼을 눌렀는데 길드전컨테이너의 데이터가 널이다.");
                return;
            }

            if (isEvent_GuildWarReserve)
            {
                // 길드전 신청/신청취소
                _onClickRegister(info.State);
            }
            else if (isEvent_GuildWarMatchStart)
            {
                // 길드전 입장
                _onClickEnter(info.State);
            }
        }

        // 길드전 입장 버튼을 눌렀을 때
        static void _onClickEnter(GuildMatchType state)
        {
            // Only Finish and Playing are acted on; any other state leaves the press without
            // effect. Finish shows the same message id as the not-enterable-time entry error.
            if (state == GuildMatchType.Finish)
            {
                // 점령전 끝남
                string war_name = GetWarName(Guild_Contents.Occupy);
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735060, war_name);
            }
            else if (state == GuildMatchType.Playing)
            {
                // 길드점령전 입장
                Req_GuildWar_Enter(Guild_Contents.Occupy);
            }
        }

        //
        // 길드전 신청 및 신청취소 요청
        //
        static void _onClickRegister(GuildMatchType state)
        {
            // State Apply means this guild has already applied, so the prompt offers cancellation;
            // every other state offers applying.
            string content = string.Empty;

            if (state == GuildMatchType.Apply)
            {
                // 신청 중에 신청하기를 누른거라면 신청취소 묻기
                content = StringTable.GetString(734881);
            }
            else
            {
                // 그렇지 않다면 신청하기 묻기
                content = StringTable.GetString(734880);
            }

            SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(734856), content, eMessageBox.YesNo, "SndUI_Popup_01", 6).setButtonInfo(MessageBox.ButtonType._1, ()=>
            {
                // state was captured when the box opened, so Yes acts on that state even if the
                // stored data changes before the press.
                if (state == GuildMatchType.Apply)
                {
                    // 신청취소
                    Req_Apply_Guild_Contents(Guild_Contents.Occupy, false);
                }
                else
                {
                    Req_Apply_Guild_Contents(Guild_Contents.Occupy, true);
                }
            });
        }

        // 매칭전 신청 / 취소 요청
        public static void Req_Apply_Guild_Contents(Guild_Contents contentsType, bool apply)
        {
            // Sends an apply request (apply true) or a cancel request (false) unless the matching
            // cooldown lock is active. If it is, a timer box shows the lock's remaining time and
            // nothing is sent. The name is resolved first so every failure message can include it.
            string war_name = GetWarName(contentsType);

            if (apply)
            {
                // A successful cancel sets the apply lock for 60 seconds, and a successful apply
                // sets the cancel lock, so switching straight back is blocked. For example, after
                // a cancel succeeds, an apply attempt inside those 60 seconds shows the timer box
                // instead of sending anything.
                if (PacketChecker.Instance.IsLock(PacketCheckType.GuildWarApply))
                {
                    float remainTime = PacketChecker.Instance.GetRemainTime(PacketCheckType.GuildWarApply);

                    var msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxGameModeTimer>(eMessageBox.GameModeTimer, "SndUI_Popup_03");
                    string title = StringTable.GetString(734879); // 확인
                    string desc = StringTable.GetString(736030); // 잠시 후에 신청시도 해주세요.
                    msgBox.SetInfo(title, desc, remainTime, true, true, null);
                    return;
                }
            }
            else
            {
                if (PacketChecker.Instance.IsLock(PacketCheckType.GuildWarApplyCancel))
                {
                    float remainTime = PacketChecker.Instance.GetRemainTime(PacketCheckType.GuildWarApplyCancel);

                    var msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxGameModeTimer>(eMessageBox.GameModeTimer, "SndUI_Popup_03");
                    string title = StringTable.GetString(734879); // 확인
                    string desc = StringTable.GetString(736031); // 잠시 후에 신청취소 해주세요.
                    msgBox.SetInfo(title, desc, remainTime, true, true, null);
                    return;
                }
            }

            // The busy indicator shown here is hidden first thing in the reply, whatever the
            // result.
            Manager.Instance.ShowNetworkResponse();
            _game_Sender.Req_Apply_Guild_Contents(contentsType, apply, (errorResult) =>
            {
                Manager.Instance.HideNetworkResponse();

                if (apply)
                {
                    switch (errorResult)
                    {
                        case Error_GuildWar.SUCCESS:
                            // After a successful apply, cancelling is blocked for 60 seconds
                            // through the cancel lock.
                            PacketChecker.Instance.Lock(PacketCheckType.GuildWarApplyCancel, 60f);
                            break;
                        case Error_GuildWar.FAILED_NOT_GUILD_ADMIN:
                            // "권한이 없음"
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735036, war_name);
                            break;
                        case Error_GuildWar.FAILED_NOT_EXIST_GUILD:
                            // "길드가 존재하지 않음"
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735039, war_name);
                            break;
                        case Error_GuildWar.FAILED_NOT_ENOUGH_GUILD_MEMBER:
                            // "길드원 부족"
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735038, war_name);
                            break;
                        case Error_GuildWar.FAILED_NOT_TIME_GUILD_OCCUPY:
                            // "신청 가능 시간이 아님"
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735037, war_name);
                            break;
                        // Already-applied is shown as a modal OK box rather than a system message.
                        case Error_GuildWar.FAILED_ALREDY_APPLIED_STATE:
                            // "이미 신청한" 메세지박스
                            {
                                string title = StringTable.GetString(734879); // 확인
                                string desc = StringTable.GetString(736046); // 이미 매칭 신청이 접수되었습니다.
                                SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01");
                            }
                            break;
                        // Unlisted errors are logged with their value and shown with a generic
                        // apply-failure message.
                        default:
                            // 기타 에러
                            Logger.error("길드전 매칭신청 요청에 실패했는데 예상외의 에러타입, {0}", errorResult);
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735040, war_name);
                            break;
                    }
                }
                else
                {
                    switch (errorResult)
                    {
                        case Error_GuildWar.SUCCESS:
                            // After a successful cancel, re-applying is blocked for 60 seconds.
                            PacketChecker.Instance.Lock(PacketCheckType.GuildWarApply, 60f);
                            break;
                        case Error_GuildWar.FAILED_ALREADY_CALCELED:
                            // "이미 신청 취소"
                            {
                                string title = StringTable.GetString(734879); // 확인
                                string desc = StringTable.GetString(736047); // 이미 신청취소 되었습니다.
                                SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01");
                            }
                            break;
                        default:
                            // 기타에러
                            Logger.error("길드전 매칭신청취소 요청에 실패했는데 예상외의 에러타입, {0}", errorResult);
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735041, war_name);
                            break;
                    }
                }

                // Runs after every outcome, success or failure, so the window reflects the
                // server's current state.
                RefreshUI();
            });
        }

        // 매칭전 신청 혹은 취소 되었다는 메세지 받음
        public static void Received_Apply_Guild_Contents(Guild_Contents contentsType, bool apply)
        {
            // Server push telling members that an apply or cancel happened. Only Occupy has
            // messages; other content types are logged. The refresh at the end runs in every case.
            string war_name = GetWarName(contentsType);

            //
            // 매칭신청 됐을 때
            //
            if (apply)
            {
                if (contentsType == Guild_Contents.Occupy)
                {
                    // 길드점령전 매칭 신청 됐을 때
                    // [대상] 신청 맴버
                    // [종류] 출력메세지
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735042, war_name);
                }
                else
                {
                    Logger.error("Received_Apply_Guild_Contents(), 예상외 타입, {0}", contentsType);
                }
            }
            //
            // 매칭신청 취소 됐을 때   
            //
            else
            {
                if (contentsType == Guild_Contents.Occupy)
                {
                    // 길드점령전 매칭 신청취소 됐을 때
                    // [대상] 신청 맴버
                    // [종류] 출력메세지
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735043, war_name);
                }
                else
                {
                    Logger.error("Received_Apply_Guild_Contents(), 예상외 타입, {0}", contentsType);
                }
            }

            RefreshUI();
        }

        // 길드전 컨텐츠별 인원정보
        public static void Req_GuildWar_MatchCount(Guild_Contents contentsType, Action<int, int, int, int> callback)
        {
            // 같은 프레임에 요청이 하도 들어와서 쿨타임 걸어둠.
            if (PacketChecker.Instance.IsLock(PacketCheckType.GuildWarMemberCount))
            {
                // While a request is in flight, a new call returns at once and its callback is
                // never invoked, so callers must handle getting no answer.
                return;
            }

            // ForceLock holds until UnLock in the reply below, so at most one count request is
            // outstanding.
            PacketChecker.Instance.ForceLock(PacketCheckType.GuildWarMemberCount);

            _game_Sender.Req_GuildWar_MatchCount(contentsType, (ourData, enemyData) =>
            {
                PacketChecker.Instance.UnLock(PacketCheckType.GuildWarMemberCount);

                if (callback != null)
                {
                    // Arguments are our current count, our maximum, the enemy current count and
                    // the enemy maximum, each narrowed to int.
                    callback((int)ourData.CurCount, (int)ourData.MaxCount, (int)enemyData.CurCount, (int)enemyData.MaxCount);
                }
            });
        }

        // 길드전 입장 시도을 요청
        // 성공이던 실패던, 호출자에게 방송
        public static void Req_GuildWar_Enter(Guild_Contents contentsType)
        {
            // Before sending, auto play is stopped and the hero is halted and cut off from input
            // and movement, so nothing moves while matching runs.
            string war_name = GetWarName(contentsType);

            // 자동진행 임시정지
            SingletonMB<World>.Instance.AutoPlayManager.StopAll(false);
            //월드 중심이
            Singleton<HeroController>.Instance.stop();      //완전히 멈추고
            Singleton<HeroController>.Instance.disable();   //조작까지 차단
            Singleton<HeroController>.Instance.DisableMove();

            Manager.Instance.ShowNetworkResponse();
            _game_Sender.Req_GuildWar_Enter(contentsType, (errorResult) =>
            {
                Manager.Instance.HideNetworkResponse();

                //-- 매칭까지 지난 후, 입장 실패 or 성공 == 전투/관전 로딩 넘어가기 직전
                Singleton<HeroController>.Instance.enable(false);   //다시 조작 푼다. (월드로 다시 돌아온다는 가정하에) => 월드에 돌아만 왔다해도 patch가 끝난 이후에 조작->배틀에 있지 않고서야 무방(GlobalUpdater-4에 patch풀림)
                Singleton<HeroController>.Instance.EnableMove();

                // Input and movement were re-enabled just above for every result. On success, the
                // matching-complete box is shown with the war name formatted into it, and the
                // multi-match container is cleared.
                if (errorResult == Error_GuildWar.SUCCESS)
                {
                    var msgbox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.MatchingComplete, "SndUI_Popup_03", 0, false, 980);
                    string strContent = StringTable.GetString(204410);// [%s] 매칭이 완료되었습니다.
                    strContent = String.Format(strContent, war_name);
                    string strDesc = StringTable.GetString(735064); // 입장합니다.
                    msgbox.setTitleAndDesc(strContent, strDesc);
                    // 입장에 성공해 길드점령전 진입했으면 자동 매칭 횟수 초기화
                    Account.Instance.MultiMatchContainer.Clear();
                    // 전투/관전씬으로 넘어갈건데 여기서 딱히 처리할거없다
                }
                else
                {
                    // FAILED_NOT_EXIST_GUILD and unlisted errors reuse the same entry-failure
                    // message, 735045, as FAILED_FAIL.
                    switch (errorResult)
                    {
                        case Error_GuildWar.FAILED_MEMBER_IS_FULL:
                            // "인원이 꽉 참 입장" 메세지
                            // 실패메세지 출력 후 넘어감
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735044, war_name);
                            break;
                        case Error_GuildWar.FAILED_NOT_ENABLE_ENTER_TIME:
                            // "입장 가능 시간이 아님" 메세지
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735060, war_name);
                            break;
                        case Error_GuildWar.FAILED_FAIL:
                            // "입장불가" 메세지
                            // 실패메세지 출력 후 넘어감
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735045, war_name);
                            break;
                        case Error_GuildWar.FAILED_ENTER_NOT_IN_FIELD:
                            // "길드전 외 필드에서 입장 불가" 메세지
                            // 실패메세지 출력 후 넘어감
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735062, war_name);
                            break;
                        case Error_GuildWar.FAILED_NOT_EXIST_GUILD:
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735045, war_name);
                            break;
                        default:
                            // 기타 에러
                            Logger.error("길드전 매칭입장 요청에 실패했는데 예상외의 에러타입, {0}", errorResult);
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735045, war_name);
                            break;
                    }
                }
                // The refresh runs after both success and failure.
                RefreshUI();
            });
        }

        // 길드점령 정보를 얻어옴
        public static void Req_Guild_Occupy_Info(Action callback)
        {
            // 우리길드가 길드가 없을때
            if (Account.Instance.GuildContainer.MyGuildData.GIDX == 0)
            {
                // Without a guild (GIDX 0), no request is sent. Empty data with state None is
                // stored, including nested guild objects, so readers of the stored data find
                // objects rather than nulls. The callback then runs at once.
                GuildOccupyData data = new GuildOccupyData();
                data.OurGuildData = new GuildOccupySimpleData();
                data.OurGuildData.GuildSimpleData = new GuildSimpleData();
                data.EnemyGuildData = new GuildOccupySimpleData();
                data.EnemyGuildData.GuildSimpleData = new GuildSimpleData();
                data.State = GuildMatchType.None;
                Account.Instance.GuildWarContainer.SetGuildWarOccupyData(data);
                if (callback != null)
                {
                    callback();
                }
                return;
            }

            // While an info request is in flight, the callback runs straight away on the data
            // already stored, and an open guild window also gets RefreshReserve. When called from
            // _RefreshGuildActiveWindow, this means the window gets both Refresh and
            // RefreshReserve.
            if (PacketChecker.Instance.IsLock(PacketCheckType.GuildWarInfo))
            {
                if (callback != null)
                {
                    callback();
                }

                var win = SingletonMB<World>.Instance.getMainUI().GetWindow<WinGuildActive>(WinID.GuildActive);
                if (win != null && win.IsActive())
                {
                    win.RefreshReserve();
                }
                return;
            }

            // The reply releases the lock and hides the busy indicator before it stores the
            // received data and runs the callback.
            PacketChecker.Instance.ForceLock(PacketCheckType.GuildWarInfo);
            Manager.Instance.ShowNetworkResponse();
            
            _game_Sender.Req_Guild_Occupy_Info((result, data) =>
            {
                PacketChecker.Instance.UnLock(PacketCheckType.GuildWarInfo);
                Manager.Instance.HideNetworkResponse();
                
                // The data is stored without checking result, so whatever the reply carries
                // replaces the state read by OnClickApplyOrEnter and GetTimeText.
                Account.Instance.GuildWarContainer.SetGuildWarOccupyData(data);
                if (callback != null)
                {
                    callback();
                }
            });
        }

        // 길드전 매칭 진입 결과를 서버에서 받음
        public static void Receive_Matching_Guild_Contents(Guild_Contents contentsType, Error_GuildWar error)
        {
            // Server push with the matching result: success maps to one message and any error to
            // another, then the window refreshes.
            string war_name = GetWarName(contentsType);

            if (error == Error_GuildWar.SUCCESS)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735912, war_name);
            }
            else
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(735913, war_name);
            }

            RefreshUI();
        }
        
        public static string GetTimeText()
        {
            // Builds the remaining-time label for the guild window from the stored match state; an
            // empty string means no label. The practice flag only changes the wording in the
            // Playing and idle branches.
            bool isPracticeGame = Account.Instance.GuildWarContainer.IsPracticeGame;

            DailyResetTimeInfo resetTimeInfo = Account.Instance.TimeContainer.DailyResetTimeInfo;
            DateTime now = DateTime.UtcNow;
            GuildMatchType state = GuildMatchType.None;

            if (Account.Instance.GuildWarContainer != null && Account.Instance.GuildWarContainer.GuildWarOccupyData != null)
            {
                state = Account.Instance.GuildWarContainer.GuildWarOccupyData.State;
            }
            string strTime = string.Empty;

            if (resetTimeInfo == null)
            {
                Logger.error("길드전 남은시간 표시 - TimeContainer.DailyResetTimeInfo = null, 일단 UtcNow로 할당");
            }
            else
            {
                // Server time is preferred; the local UTC clock is only a fallback when reset-time
                // info is missing.
                now = resetTimeInfo.ServerTimeNow;
            }

            // 예약기간이라면 다음 일정의 매칭신청 시간검사
            if (state == GuildMatchType.Apply)
            {
                // During Apply, the label counts down to the next match-start event. For example,
                // 3600 seconds away gives text 741843 holding GetRemainTime(3600).
                strTime = _GetNextRemainTime(now, PParamData_One.OpenEventType.OET_GuldOccupy_MatchStart);
                if (!string.IsNullOrEmpty(strTime))
                {
                    strTime = StringTable.GetString(741843, strTime);//741843	매칭시작까지 {0}
                }
            }
            else if(state == GuildMatchType.Playing)
            {
                //입장가능기간이라면 다음 입장가능시간 
                OpenEventInfo infoMatchStart = Account.Instance.OpenEventContainer.FindOpenEventInfo(PParamData_One.OpenEventType.OET_GuldOccupy_MatchStart);
                // Missing event info or missing event data leaves the label empty.
                if (infoMatchStart == null)
                    return strTime;

                var data = PParam.GetData_OpenEventInfo(infoMatchStart.EventID);
                if (data == null)
                    return strTime;

                //창이 잠깐 안열린 상황이라면, 남은 시간을 정확하게 계산하지 못한다.
                int totalMinute = data.OpenDuration * 60;
                // NextDestTime is treated here as the moment the match-start window closes, so the
                // seconds still to go are shown, capped at the window length. Example: OpenDuration
                // 30 gives 1800; with 600 seconds to go the result is 600. If NextDestTime has
                // already passed, the result is zero or less.
                int minus = (int)(infoMatchStart.NextDestTime - now).TotalSeconds;
                {
                    totalMinute = Math.Min(totalMinute, minus);
                }
                // A remaining time of zero or less leaves the label empty.
                if (0 < totalMinute)
                {
                    strTime = Utility.GetRemainTime(totalMinute);
                    if (isPracticeGame)
                    {
                        strTime = StringTable.GetString(760974, strTime);   // 연습전 {0}
                    }
                    else
                    {
                        strTime = StringTable.GetString(760975, strTime);   // 입장마감 {0}
                    }
                }
            }
            else if (Account.Instance.OpenEventContainer.IsOpendContents(PParamData_One.OpenEventType.OET_GuildOccupy_Noty))
            {
                //예약이 진행중일때, 다음 연습기간시작까지만 검사해준다
                OpenEventInfo info = Account.Instance.OpenEventContainer.FindOpenEventInfo(PParamData_One.OpenEventType.OET_GuildOccupy_Noty);
                if (info == null)
                    return strTime;
                // Seconds until the open reservation event's NextDestTime. For example, 90 seconds
                // ahead gives text 741842 with GetRemainTime(90), while zero or less switches to
                // text 203896.
                int minus = (int)(info.NextDestTime - now).TotalSeconds;
                if (minus > 0)
                {
                    strTime = Utility.GetRemainTime(minus);
                    strTime = StringTable.GetString(741842, strTime);   // 예약신청 {0}
                }
                else
                {
                    strTime = StringTable.GetString(203896);    // 실시간
                }
            }
            //그 외는, 다음 연습기간시작시간 
            else
            {
                // Idle case: counts down to the next reservation event; an empty result (no event
                // configured, or its time already past) leaves the label empty.
                strTime = _GetNextRemainTime(now, PParamData_One.OpenEventType.OET_GuildOccupy_Noty);
                if (!string.IsNullOrEmpty(strTime))
                {
                    if (isPracticeGame)
                    {
                        strTime = StringTable.GetString(760976, strTime);   // 연습전 {0}
                    }
                    else
                    {
                        strTime = StringTable.GetString(760977, strTime);   // 예약신청 {0}
                    }
                }
            }

            return strTime;
        }
        
        // 다음 활성기간에 진입할때까지 걸리는 시간 추출
        // nowTime : 현재 서버 시간(UTC)
        static string _GetNextRemainTime(DateTime nowTime, PParamData_One.OpenEventType openEventType)
        {
            // Collects every configured open event of the given type and lets OpenEventContainer
            // pick the next start among them. No configured events, or a next time already past,
            // both return empty, which callers treat as no label.
            string time = string.Empty;
            var list = PParam.FindDataList(PParam.GetAllData_OpenEventInfo(), x => x.Type == (int)openEventType);
            if (list.Count > 0)
            {
                int restTime = (int)(Account.Instance.OpenEventContainer.GetNextEventTime(list) - nowTime).TotalSeconds;
                if (restTime < 0)
                {
                    return string.Empty;
                }

                time = Utility.GetRemainTime(restTime);
            }
            return time;
        }

        public static string GetWarName(Guild_Contents contentsType)
        {
            // Only the occupation war has a name; other content types give an empty string, so
            // messages built with it show no name.
            if (contentsType == Guild_Contents.Occupy)
            {
                //길드 점령전
                return StringTable.GetString(734856);
            }
            return string.Empty;
        }
    }
}
