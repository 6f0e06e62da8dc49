/*
 * Coordinates the friend feature between the server, the account's FriendContainer cache,
 * BadgeManager and the friend window. User actions such as selecting a tab, accepting, deleting,
 * gifting, searching or blocking send a request through _game_sender while the network-response
 * indicator is shown. Each reply callback hides the indicator, updates FriendContainer and then
 * redraws through RefreshUI or RefreshBlockUI, which do nothing unless the friend window exists
 * and is active. Server pushes (the Receive methods) follow the same path of cache update then
 * conditional redraw. PacketChecker locks keyed per list let a recently fetched list be redrawn
 * from the cache instead of fetched again. prepare must run before any method that sends a
 * request, because _game_sender stays null until then.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PO.Network;
using Shared;
using PO.UI;
using PParam3;
using static PParam3.PParamData_One;

namespace PO.Logic
{
	static public class Friend
	{
		/// <summary>
		/// Shared sender for every request in this class; it is assigned only in prepare.
		/// </summary>
		private static IGameSender _game_sender = null;

		/// <summary>
		/// Initialisation entry point: resolves the game sender and initialises the friend
		/// container, so it has to run once before any request or refresh here.
		/// </summary>
		static public void prepare()
		{
			Friend._game_sender = PO.Network.Interface.sender<PO.Network.IGameSender> ();
            Account.Instance.FriendContainer.Init();
		}

		#region RefreshBadge
		/// ------------------------------------------- Outer.
		/// <summary>업데이트 후 받아온 데이터의 배지 리프레쉬.</summary>
		static public void RefreshBadge()
		{
			// Shows the main-menu badge when either the Friend or the Request list holds a hero
			// not yet recorded in BadgeManager under the matching badge type. For example, with
			// friends 5 and 7 and only 5 recorded under FriendList, hero 7 counts as unseen and
			// the badge becomes New.
			List<FriendInfo> friend_info_list_of_friend_state = Account.Instance.FriendContainer.GetFriendInfoList(FriendState.Friend);
            List<FriendInfo> friend_info_list_of_request_state = Account.Instance.FriendContainer.GetFriendInfoList(FriendState.Request);

			// If either list is missing, the method returns before SetNewBadge, so the badge keeps
			// whatever state it already had.
			if(friend_info_list_of_friend_state == null)
			{
				return;
			}
			if(friend_info_list_of_request_state == null)
			{
				return;
			}

			// Contain(...) == false marks a hero whose entry has not been seen yet; one such hero
			// is enough for Exists to return true.
			bool friend_badge_state = friend_info_list_of_friend_state.Exists(v => BadgeManager.Contain (BadgeType.FriendList, v.HeroIdx) == false);
            bool request_badge_state = friend_info_list_of_request_state.Exists(v => BadgeManager.Contain (BadgeType.FriendRequest, v.HeroIdx) == false);

			SetNewBadge (friend_badge_state || request_badge_state);
		}

		static public void ResetFriendData(System.Action completeCallback)
		{
		}
		#endregion

		#region Update
		/// ------------------------------------------- Outer.
		/// <summary>Interval for friend data refresh</summary>
		static public void Update(float elapsed_time)
		{
            // Forwards the elapsed time to the container, which does its own time-based work;
            // nothing else happens here.
            Account.Instance.FriendContainer.Update (elapsed_time);
		}
		#endregion
		
		#region NewBadge
		/// <summary>
		/// Sets the friend badge on the main menu to New when active, otherwise to Hide. It
		/// silently does nothing when the main UI or its menu widget is not available yet.
		/// </summary>
		static public void SetNewBadge(bool active)
		{
			WorldMainUI main_ui = SingletonMB<World>.Instance.getMainUI();
			if (main_ui == null)
				return;

			WigMainMenu main_menu = main_ui.WigMainMenu;
			if (main_menu == null)
				return;

			if (active)
			{
				main_menu.SetFriendBadge(BadgeState.New);
				return;
			}
			
			main_menu.SetFriendBadge(BadgeState.Hide);
		}
		#endregion

		#region GetWindow
		/// <summary>
		/// Returns the friend window, or null when there is no main UI or no window registered
		/// under WinID.Friend, so every caller has to handle null.
		/// </summary>
		static WinFriend GetWinFriendUI ()
		{
			var main_ui = SingletonMB <World>.Instance.getMainUI ();
			if (main_ui == null)
				return null;
			
			var window = main_ui.GetWindow <WinFriend> (WinID.Friend);
			if (window == null)
				return null;

			return window;
		}
		#endregion
		#region SelectTab
		/// <summary>
		/// Maps a tab to its data refresh. Friend, Recommend and Request share _refreshDataList,
		/// Block has its own block-list path, and any other tab value does nothing.
		/// </summary>
		static public void Select_Tab (WinFriend.TAB_TYPE tab)
		{
			switch(tab)
			{
				case WinFriend.TAB_TYPE.FRIEND:
					Friend._refreshDataList (FriendState.Friend);
					break;
				
				case WinFriend.TAB_TYPE.RECOMMEND:
					Friend._refreshDataList (FriendState.Recommend);
					break;

				case WinFriend.TAB_TYPE.REQUEST:
					Friend._refreshDataList (FriendState.Request);
					break;

				case WinFriend.TAB_TYPE.BLOCK:
					Friend._refreshBlockDataList();
					break;
			}
		}
        /// <summary>
        /// Recomputes the per-tab badges inside the friend window using the same unseen-hero test
        /// as RefreshBadge. Unlike RefreshBadge, a missing list counts as "no badge" instead of
        /// aborting, and the main-menu badge is not touched.
        /// </summary>
        static private void _resetBadge()
        {
            // 배지 상태 리셋하는 루틴
            List<FriendInfo> friend_info_list_of_friend_state = Account.Instance.FriendContainer.GetFriendInfoList (FriendState.Friend);
            List<FriendInfo> friend_info_list_of_request_state = Account.Instance.FriendContainer.GetFriendInfoList(FriendState.Request);

            bool friend_badge_state = false;
            bool request_badge_state = false;

            if(friend_info_list_of_friend_state != null)
            {
                friend_badge_state = friend_info_list_of_friend_state.Exists (v => BadgeManager.Contain (BadgeType.FriendList, v.HeroIdx) == false);
            }
            if(friend_info_list_of_request_state != null)
            {
                request_badge_state = friend_info_list_of_request_state.Exists (v => BadgeManager.Contain (BadgeType.FriendRequest, v.HeroIdx) == false);
            }

            WinFriend win_friend = GetWinFriendUI();
            if(win_friend != null)
            {
                win_friend.SetFriendBadge (friend_badge_state);
                win_friend.SetRequestBadge (request_badge_state);
            }
        }

        /// <summary>현재 리스트 상태를 이전에 확인했다고 판단하고, 배지도 정리하고 다음 상태를 계산합니다.</summary>
        static public void UpdateBadgeData(WinFriend.TAB_TYPE prevTab, bool save = false)
        {
            // Called with the tab being left, and marks everything currently in that tab's list as
            // seen. The badge type is cleared first and every current HeroIdx is re-added, so
            // heroes who have left the list since are dropped from the record. For example, a
            // stored FriendList of {3,5} with current friends {5,8} becomes {5,8}.
            if(prevTab == WinFriend.TAB_TYPE.FRIEND)
            {
                BadgeManager.ClearBadge(BadgeType.FriendList);

                List<FriendInfo> friend_list = Account.Instance.FriendContainer.GetFriendInfoList (FriendState.Friend);
                for(int i_friend_data = 0; i_friend_data < friend_list.Count; i_friend_data++)
                {
                    BadgeManager.AddBadge(BadgeType.FriendList, friend_list[i_friend_data].HeroIdx);
                }
            }
            else if(prevTab == WinFriend.TAB_TYPE.REQUEST)
            {
                BadgeManager.ClearBadge(BadgeType.FriendRequest);

                List<FriendInfo> request_list = Account.Instance.FriendContainer.GetFriendInfoList(FriendState.Request);
                for(int i_ = 0; i_ < request_list.Count; i_++)
                {
                    BadgeManager.AddBadge(BadgeType.FriendRequest, request_list[i_].HeroIdx);
                }
            }
            // The main-menu badge is recomputed after the seen set changes, so leaving a tab can
            // hide it.
            RefreshBadge    ();

            // When save is set, both badge types are persisted whichever tab was left.
            if(save)
            {
                BadgeManager.SaveData(BadgeType.FriendList);
                BadgeManager.SaveData(BadgeType.FriendRequest);
            }
        }
		#endregion
		#region resetData
		/// <summary>
		/// Redraws the friend window for one list state. It returns early, logging an error, when
		/// the window cannot be found, and returns quietly when the window exists but is inactive.
		/// </summary>
		static public void RefreshUI(FriendState friendState, bool resetScrollPos = false)
		{
            WinFriend friend_win_ui = GetWinFriendUI ();
            if(friend_win_ui == null)
            {
                Logger.error ("친구의 RefreshUI가 호출됬는데 FriendWindow를 가져오는데 실패했다.");
                return;
            }
            if(friend_win_ui.IsActive() == false)
            {
                return;
            }

            // Every empty-list label is hidden first, so only the one chosen by the switch below
            // can end up shown.
            friend_win_ui.HideAllLabel();
			List<FriendInfo> friend_data_list = Account.Instance.FriendContainer.GetFriendInfoList(friendState);
			if(friend_data_list == null)
			{
				Logger.error ("친구의 RefreshUI가 호출됬는데 FriendContainer에 {0}타입의 데이터가 없다.", friendState);
				return;
			}

            // With resetScrollPos the cells are rebuilt from scratch out of the list. Otherwise
            // the current HeroIdx list is passed to RefreshCellDataByHeroIdxList without clearing
            // the contents first.
            if(resetScrollPos)
            {
                friend_win_ui.ClearContents();
                friend_win_ui.AddContentsByList(friend_data_list);
            }
            else
            {
                List<long> idxList = new List<long>();
                for(int i = 0; i < friend_data_list.Count; i++)
                {
                    idxList.Add(friend_data_list[i].HeroIdx);
                }
                friend_win_ui.RefreshCellDataByHeroIdxList(idxList);
            }
            friend_win_ui.AllCellUpdate();

            // Tab badges are recomputed after the cells update, so they reflect the list just
            // drawn.
            _resetBadge();

            // Each state shows its own empty-list label when its list has no entries. The Request
            // state also pushes the pending request count to the window.
            switch (friendState)
            {
            case FriendState.Friend:
                {
                    if (friend_data_list.Count == 0)
                    {
                        friend_win_ui.ShowNoFriendLabel();
                    }
                }
                break;

          case FriendState.Recommend:
                {
                    if (friend_data_list.Count == 0)
                    {
                        friend_win_ui.ShowNoRecommendLabel();
                    }
                }
                break;

          case FriendState.Request:
                {
                    if (friend_data_list.Count == 0)
                    {
                        friend_win_ui.ShowNoRequestLabel();
                    }

                    List<FriendInfo> request_list = Account.Instance.FriendContainer.GetFriendInfoList(FriendState.Request);
                    if(request_list != null)
                    {
                        friend_win_ui.SetRequestCount(request_list.Count);
                    }
                }
                break;

          case FriendState.Search:
                {
                    if (friend_data_list.Count == 0)
                    {
                        friend_win_ui.ShowNoSearchLabel();
                    }
                }
                break;
            }

            friend_win_ui.RefreshGiftButtonUI();

            // The friend count always comes from the Friend list, whichever state was drawn, so it
            // stays current on every tab.
            friend_win_ui.SetFriendCount (Account.Instance.FriendContainer.GetFriendInfoList (FriendState.Friend).Count);
        }
		/// <summary>
		/// Maps a list state to the PacketChecker key used to throttle connection-data fetches. Any
		/// state without a case here, such as Max, maps to PacketCheckType.None.
		/// </summary>
		public static PacketCheckType ConvertPacketTypeByFriendState(FriendState friendState)
		{
			PacketCheckType type = PacketCheckType.None;
			switch(friendState)
			{
			case FriendState.Friend:
				type = PacketCheckType.Friend_ConnectData_Friend;
				break;

			case FriendState.Recommend:
				type = PacketCheckType.Friend_ConnectData_Recommand;
				break;

			case FriendState.Request:
				type = PacketCheckType.Friend_ConnectData_Request;
				break;

			case FriendState.Search:
				type = PacketCheckType.Friend_ConnectData_Search;
				break;
			}
			return type;
		}

		static private void _refreshDataList(FriendState friendState)
		{
            // While the lock for this state is active, the list was fetched recently, so the
            // cached data is redrawn with a scroll reset and no request is sent.
            if(Network.PacketChecker.Instance.IsLock(ConvertPacketTypeByFriendState(friendState)))
            {
                RefreshUI(friendState, true);
                return;
            }

			switch(friendState)
			{
			case FriendState.Friend:
					// Friend and Request fetch fresh connection data, then sort by last play and
					// redraw with the scroll reset.
					_reqConnectData(friendState, () =>
						{
							Account.Instance.FriendContainer.SortByLastPlay(friendState);
							RefreshUI(friendState, true);
						});
				break;
			case FriendState.Request:
				{
						_reqConnectData(friendState, () =>
							{
								Account.Instance.FriendContainer.SortByLastPlay(friendState);
								RefreshUI(friendState, true);
							});
				}
				break;
			case FriendState.Recommend:
				//최초 한번만 가져오도록
				if(Account.Instance.FriendContainer.InitRecommendData == false)
				{
					_reqRecommendData ();
				}
				else
				{
					_reqConnectData(friendState, () =>
						{
							Account.Instance.FriendContainer.SortByLastPlay(friendState);
							RefreshUI(friendState, true);
						});
				}
				break;
			}
		}

		/// <summary>
		/// Manual refresh of recommendations, throttled by the Friend_UserList_Recommand lock whose
		/// length comes from the server in _reqRecommendData.
		/// </summary>
		static public void RecommendListUpdate ()
		{
			if (Network.PacketChecker.Instance.IsLock (PacketCheckType.Friend_UserList_Recommand))
				return;
			
			_reqRecommendData ();
		}

		/// <summary>
		/// Projects a state's list onto its HeroIdx values. It returns null when the container has
		/// no list for the state, and an empty list when the list has no entries.
		/// </summary>
		static private List<long> _getIdxList(FriendState friendState)
		{
			List<FriendInfo> friendInfoList = Account.Instance.FriendContainer.GetFriendInfoList(friendState);
			if(friendInfoList == null)
			{
				return null;
			}

			List<long> requestInfoIdxList = new List<long>();
			for(int infoIndex = 0; infoIndex < friendInfoList.Count; infoIndex++)
			{
				requestInfoIdxList.Add(friendInfoList[infoIndex].HeroIdx);
			}

			return requestInfoIdxList;
		}

		/// <summary>
		/// Requests recommendations. The reply only gives the remaining wait time, which becomes
		/// the lock duration before the Recommend tab is redrawn from the container.
		/// </summary>
		static private void _reqRecommendData()
		{
			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqGetRecommendFriendInfo((int remain_time) => { 
				Singleton<Manager>.Instance.HideNetworkResponse();
				PacketChecker.Instance.Lock (PacketCheckType.Friend_UserList_Recommand, remain_time);
				RefreshUI(FriendState.Recommend, true);
			});
		}

		/// <summary>
		/// Merges server friend records into the cache. Accepted maps to Friend and every other
		/// server state maps to Request. Nothing is removed and no UI is refreshed here.
		/// </summary>
		static public void ReceiveFriendDataList(List<FriendData> friend_data_list)
		{
			for (int data_Index = 0; data_Index < friend_data_list.Count; data_Index++)
			{
				//자자 데이터 파싱
				FriendData friend_data = friend_data_list [data_Index];
				//친구 상태 디비가 달라 우리 방식에 맞게 변환
				FriendState friend_state = FriendState.Request;
				if (friend_data.FriendState == Shared.FriendState.Accepted)
				{
					friend_state = FriendState.Friend;
				}

				Account.Instance.FriendContainer.FriendInfoUpdate(friend_state, friend_data);
			}
		}
		/// <summary>
		/// Replaces the recommendation list wholesale: the old entries are reset, and each incoming
		/// hero is added unless IsFriend reports them already a friend. Connection data is then
		/// fetched and the Recommend tab is redrawn with the scroll reset.
		/// </summary>
		static public void ReceiveRecommendList (List<FriendData> friend_data_list)
		{
			//기존 추천 데이터는 삭제
			Account.Instance.FriendContainer.ResetFriendData(FriendState.Recommend);
			//새로 받아온 데이터로 업데이트
			for(int data_Index = 0; data_Index < friend_data_list.Count; data_Index++)
			{
				//자자 데이터 파싱
				FriendData friend_data = friend_data_list [data_Index];
				if (Account.Instance.FriendContainer.IsFriend(friend_data.HeroDisplayData.HIDX) == false)
				{
					Account.Instance.FriendContainer.FriendInfoUpdate(FriendState.Recommend, friend_data);
				}
			}
			_reqConnectData(FriendState.Recommend, () =>
				{
					Account.Instance.FriendContainer.SortByLastPlay(FriendState.Recommend);
					RefreshUI(FriendState.Recommend, true);
				});
		}

		/// <summary>
		/// Fetches online/last-play data for every hero in a state's list, then runs callback.
		/// </summary>
		static private void _reqConnectData(FriendState friendState, System.Action callback)
		{
			List<long> idxList = _getIdxList(friendState);
			// With nothing to query, no request is sent, but callback still runs so the caller's
			// sort and redraw happen and empty-list labels appear.
			if(idxList == null || idxList.Count == 0)
			{
				//전무로부터 IsPlay의 정확한 언급이 없어 처리 추가
				if(callback != null)
				{
					//이 콜백으로 정렬을 하고 있음
					callback();
				}
				return;
			}
            // idx에 0이 끼어있으면 걸러낸다.
            for(int i = idxList.Count-1; i >=0 ; --i)
            {
                if (idxList[i] <= 0)
                {
                    idxList.RemoveAt(i);
                }
            }

			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqGetConnectDatas(idxList, (List<HeroConnectData> ConnectDataList) =>
			{
				Singleton<Manager>.Instance.HideNetworkResponse();
				// The state's lock is set with a value of 2. Until it expires, _refreshDataList
				// redraws from the cache instead of calling back here.
				PacketChecker.Instance.Lock (ConvertPacketTypeByFriendState(friendState), 2);

				//friend_info_list
				List<FriendInfo> friendInfoList = Account.Instance.FriendContainer.GetFriendInfoList(friendState);
				//remove없는거
				for(int friend_data_idx = friendInfoList.Count-1; 0 <= friend_data_idx; --friend_data_idx)
				{
					if(ConnectDataList.Exists(x => x.HIDX == friendInfoList[friend_data_idx].HeroIdx) == false)
					{
						friendInfoList.Remove(friendInfoList[friend_data_idx]);
					}
				}
				// Connection data is merged into the remaining entries and sorted before the
				// caller's callback runs.
				Account.Instance.FriendContainer.ConnectDataUpdate(friendState, ConnectDataList);
				Account.Instance.FriendContainer.SortByLastPlay(friendState);

				if(callback != null)
				{
					callback();
				}
			}
		);
		}

		/// <summary>
		/// Handles a pushed friend record. An existing Friend entry takes precedence over an
		/// existing Request entry, and both are updated in place and re-sorted.
		/// </summary>
		static public void ReceiveNewFriendInfo(FriendData friend_data)
		{
			bool is_friend_state = false;
			bool is_request_state = false;

			//친구	
			FriendInfo old_friend_info = Account.Instance.FriendContainer.GetFriendInfo(FriendState.Friend, friend_data.HeroDisplayData.HIDX);
			//요청
			FriendInfo old_request_info = Account.Instance.FriendContainer.GetFriendInfo(FriendState.Request, friend_data.HeroDisplayData.HIDX);
			if(old_friend_info != null)
			{
				Account.Instance.FriendContainer.FriendInfoUpdate(FriendState.Friend, friend_data);
				Account.Instance.FriendContainer.SortByLastPlay(FriendState.Friend);
			}
			else if (old_request_info != null)
			{
				Account.Instance.FriendContainer.FriendInfoUpdate(FriendState.Request, friend_data);
				Account.Instance.FriendContainer.SortByLastPlay(FriendState.Request);
			}
			else
			{
				// For a hero not yet cached, Accepted becomes Friend and Requested becomes
				// Request. Any other server state returns at once, skipping the recommendation
				// removal, badge and redraw below.
				FriendState friend_state = FriendState.Max;
				if (friend_data.FriendState == Shared.FriendState.Accepted)
				{
					is_friend_state = true;
					friend_state = FriendState.Friend;
				}
				else if (friend_data.FriendState == Shared.FriendState.Requested)
				{
					is_request_state = true;
					friend_state = FriendState.Request;
				}
				else
				{
					return;
				}

				Account.Instance.FriendContainer.FriendInfoUpdate(friend_state, friend_data);
				Account.Instance.FriendContainer.SortByLastPlay(friend_state);
			}

			//추천은 초기화
			Account.Instance.FriendContainer.DeleteFriendInfo(FriendState.Recommend, friend_data.HeroDisplayData.HIDX);

			// The flags are set only when a new entry was added. Updating an existing entry
			// therefore calls SetNewBadge(false), which hides the main-menu badge.
			SetNewBadge(is_friend_state || is_request_state);

			// Only an active window is refreshed. The Friend and Request tabs redraw without a
			// scroll reset, other tabs only recompute the tab badges, and the friend count is
			// updated on every tab except Block.
			WinFriend friend_win = GetWinFriendUI();
			if(friend_win != null && friend_win.isActiveAndEnabled)
			{
				WinFriend.TAB_TYPE tab = friend_win.GetCurrentTab();
				if(tab == WinFriend.TAB_TYPE.FRIEND)
				{
					RefreshUI(FriendState.Friend, false);
				}
				else if(tab == WinFriend.TAB_TYPE.REQUEST)
				{
					RefreshUI(FriendState.Request, false);
				}
				else
				{
					_resetBadge();
                    if(tab != WinFriend.TAB_TYPE.BLOCK)
                    {
                        friend_win.SetFriendCount (Account.Instance.FriendContainer.GetFriendInfoList (FriendState.Friend).Count);
                    }
				}
			}
		}

		/// <summary>
		/// Removes the hero through the DeleteFriendInfo overload that takes no state. The window
		/// is redrawn only when it is active and on the Friend tab.
		/// </summary>
		static public void ReceiveDeleteFriend(long deletedFriendIdx)
		{
			Account.Instance.FriendContainer.DeleteFriendInfo(deletedFriendIdx);

			WinFriend friend_win = GetWinFriendUI();
			if(friend_win == null)
				return;

			if(friend_win.isActiveAndEnabled == false)
				return;

			if(friend_win.GetCurrentTab() == WinFriend.TAB_TYPE.FRIEND)
			{
				RefreshUI(FriendState.Friend, false);
			}
		}

		/// <summary>
		/// Marks that a gift from this hero can be collected. Cells are repainted in any active
		/// window, and the full Friend redraw follows only when that tab is showing.
		/// </summary>
		static public void ReceiveAbleFriendPoint(long heroIdx)
		{
			//내가 선물 보낼 수 있는 정보
			FriendInfo friendInfo = Account.Instance.FriendContainer.GetFriendInfoByIndex(heroIdx);
			if(friendInfo == null)
			{
				return;
			}
			friendInfo.IsReceiveAbleFriendPoint = true;

			_cellDataRefresh();

			WinFriend friend_win = GetWinFriendUI();
			if(friend_win == null)
				return;

			if(friend_win.isActiveAndEnabled == false)
				return;

			if(friend_win.GetCurrentTab() == WinFriend.TAB_TYPE.FRIEND)
			{
				RefreshUI(FriendState.Friend, false);
			}
		}

		/// <summary>
		/// Whispering needs the hero to be in the friend container and unblocked in both
		/// directions. The checks run in that order, each showing its own message and stopping. On
		/// success the whisper target is set and the chat window is opened and forced into whisper
		/// mode.
		/// </summary>
		static public void OpenWhisperUI(long heroIdx)
		{
            FriendInfo whisperHero = Account.Instance.FriendContainer.GetFriendInfoByIndex(heroIdx);
            if(whisperHero == null) {
                Logger.error("오류 - 친구로 등록되지 않은유저에게 귓말시도");
                return;
            }

            if(Account.Instance.FriendContainer.IsBlockedHero(heroIdx)) {
				MessageBoxManager.Instance.Show (StringTable.GetString (_ID_TextTable.T_MB_FRIEND_TITLE_BLOCK2),
                    StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_FRIEND_BLOCK_WHISPER),
					eMessageBox.OK, "SndUI_Popup_01" , 6, true, 980);
                return;
            }

            if(Account.Instance.FriendContainer.IsBlockedMe(heroIdx)) {
				MessageBoxManager.Instance.Show (StringTable.GetString (_ID_TextTable.T_MB_FRIEND_TITLE_BLOCK2),
                    StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_FRIEND_BLOCK_WHISPER2),
					eMessageBox.OK, "SndUI_Popup_01" , 6, true, 980);
                return;
            }

            ChatManager.Instance.SetWhisperHero(heroIdx, whisperHero.Name);
			WinChatting win_chatting = SingletonMB <World>.Instance.getMainUI().GetWindow <WinChatting> (WinID.Chatting);
			win_chatting.Open(WinID.NONE, true);		// UserChatting
			win_chatting.ChangeChatTypeForce (ChatMsgType.WHISPER);
		}

		static public void InviteFriend(long heroIdx)
		{
			// Delegates straight to the party invite request with no completion callback.
			Party.RequestInviteToParty(heroIdx, null);
		}

		/// <summary>
		/// Sends a gift to one friend. It is skipped when the hero is not cached or the send
		/// cooldown is still above 0.
		/// </summary>
		static public void ReqSendFriendPoint(long heroIdx)
		{
			FriendInfo friend_info = Account.Instance.FriendContainer.GetFriendInfoByIndex(heroIdx);
			if (friend_info == null)
				return;

			//선물 보낼 수 있는 남은시간이 남아 있다면
			if (friend_info.SendFriendPointRemainTime > 0)
				return;
			
			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqSendFriendPoint(heroIdx, (Error_Friend errorResult, int sender_idx, int friend_point, int remain_time) =>
			{
				Singleton<Manager>.Instance.HideNetworkResponse();
				if(errorResult == 0)
				{
					// 최대 보유량 체크 한번 더 (수신이 오래 걸렸거나 선물보낸게 F5의 요청 시점과 겹쳤으면 여기로 올 수 있음)
					if(Account.Instance.CurrencyContainer.IsCurrencyFull(CurrencyType.FriendPoint) == true)		// 친구 포인트가 최대 보유량임
					{
						World.Instance.SystemMsgDeliverer.PushMessage (297042);		// 친구 포인트는 {0}을(를) 초과하여 받을 수 없습니다.
					}
					
					// SendFriendPointRemainTime stores the server's cooldown, which blocks further
					// sends through the > 0 check above. The currency is set to the
					// server-reported friend_point value rather than incremented.
					Account.Instance.FriendContainer.GetFriendInfoByIndex(heroIdx).SendFriendPointRemainTime = remain_time;
					Account.Instance.CurrencyContainer.SetCurrency(CurrencyType.FriendPoint, friend_point, _ID_IMS_Action_ID.IMS_ACTION_FRIENDPOINT, 0);
					ValueNotification.Notification (ValueNotification.Type.FriendPoint, friend_point);
				}
				else
				{
					PacketResult.ShowErrorResult(errorResult);
					//선물 보내기 실패했을 때도 보내기 모션이 돌아가지 않습니다.
					//보내기모션을 위해 강제로 지우고 UI갱신
					Account.Instance.FriendContainer.DeleteFriendInfo(FriendState.Friend, heroIdx);
				}
				// The Friend tab is redrawn without a scroll reset on both success and failure.
				RefreshUI(FriendState.Friend, false);
			});
		}

		/// <summary>
		/// Collects one friend's gift only when the hero is cached, IsReceiveAbleFriendPoint is set
		/// and the friend-point currency is not already full.
		/// </summary>
		static public void ReqReceiveFriendPoint(long heroIdx)
		{
			FriendInfo friend_info = Account.Instance.FriendContainer.GetFriendInfoByIndex(heroIdx);
			if(friend_info == null)
				return;

			//내가 선물을 받을 수 있는 정보
			//선물을 받을 수 없는데 요청을 보냄.
			if(friend_info.IsReceiveAbleFriendPoint == false)
				return;

			// 친구포인트 최대 보유량 체크
			if(Account.Instance.CurrencyContainer.IsCurrencyFull(CurrencyType.FriendPoint) == true)		// 친구 포인트가 최대 보유량임
			{
				World.Instance.SystemMsgDeliverer.PushMessage (297042);		// 친구 포인트는 {0}을(를) 초과하여 받을 수 없습니다.
				return;																	// 최대이기 때문에 받지 않고 리턴
			}

			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqReceiveFriendPoint(heroIdx, (Error_Friend errorResult, int sender_idx, int friend_point) =>
			{
				Singleton<Manager>.Instance.HideNetworkResponse();
				if(errorResult == 0)
				{
					// After a successful collect the flag is cleared, so a repeated call returns
					// early, and the currency is set to the server's reported total.
					Account.Instance.FriendContainer.GetFriendInfoByIndex(heroIdx).IsReceiveAbleFriendPoint = false;
					Account.Instance.CurrencyContainer.SetCurrency(CurrencyType.FriendPoint, friend_point, _ID_IMS_Action_ID.IMS_ACTION_FRIENDPOINT, 0);
					ValueNotification.Notification (ValueNotification.Type.FriendPoint, friend_point);
				}
				else
				{
					PacketResult.ShowErrorResult(errorResult);
				}
				RefreshUI(FriendState.Friend, false);
			});
		}

		/// <summary>
		/// Repaints every cell of the active friend window from the current data without reloading
		/// lists or recomputing badges.
		/// </summary>
		static private void _cellDataRefresh()
		{
			WinFriend friend_win = GetWinFriendUI();
			if(friend_win == null)
				return;

			if(friend_win.IsActive() == false)
				return;
			
			friend_win.AllCellUpdate();
		}

		static public void DeleteFriend(long heroIdx)
		{
			// Client-side daily cap, checked before any confirmation. A TodayDeleteCount of 9
			// still allows one deletion, and after that success it reaches 10 and later calls stop
			// here with the daily-limit error.
			if(Account.Instance.FriendContainer.TodayDeleteCount >= 10)
			{
				PacketResult.ShowErrorResult(Error_Friend.FAILED_DAILY_DELETE_FRIEND_BEYOND);
				return;
			}

			string title_msg = StringTable.GetString(_ID_TextTable.T_MB_FRIEND_TITLE_DELETE);

			FriendInfo delete_target = Account.Instance.FriendContainer.GetFriendInfoByIndex(heroIdx);
			if(delete_target == null)
			{
				Logger.error("친구삭제 - 인덱스:{0}의 친구정보를 계정에서 찾을수 없다.", heroIdx);
				return;
			}

			// The confirmation text is the localised delete message formatted with the target's
			// name.
			string content_msg = String.Format(StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_FRIEND_DELETE_TARGET), delete_target.Name);
			Friend.ShowMessageBoxYESNO(title_msg, content_msg,
			() => {
				Singleton<Manager>.Instance.ShowNetworkResponse();
				_game_sender.ReqDeleteFriend(heroIdx, (Error_Friend errorResult) => {
					Singleton<Manager>.Instance.HideNetworkResponse();
					if(errorResult == Error_Friend.SUCCESS)
					{
						Account.Instance.FriendContainer.DeleteFriendInfo(heroIdx);
						Account.Instance.FriendContainer.TodayDeleteCount++;
					}
					else 
					{
						PacketResult.ShowErrorResult(errorResult);
						// A server daily-limit error pins the counter at 10 so later attempts are
						// refused locally. Any other error still removes the hero from the cache.
						// On both paths the counter is not incremented.
						if(errorResult == Error_Friend.FAILED_DAILY_DELETE_FRIEND_BEYOND)
						{
							Account.Instance.FriendContainer.TodayDeleteCount = 10;
						}
						else
						{
							Account.Instance.FriendContainer.DeleteFriendInfo(heroIdx);
						}
					}
					RefreshUI(FriendState.Friend, false);
			});
			}
			,() => { return; });
		}

		/// <summary>
		/// Accepts a pending request, refused locally with a message when the own friend list is
		/// already full.
		/// </summary>
		static public void AcceptFriend(long heroIdx, FriendState friendState)
		{
			if(Account.Instance.FriendContainer.IsFullFriend())
			{
				World.Instance.SystemMsgDeliverer.PushMessage(17848); // Message_friend_accept_fail_yourself
				return;
			}

			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqAcceptFriendRequest(heroIdx, (Error_Friend errorResult) => {
				Singleton<Manager>.Instance.HideNetworkResponse();
					if(errorResult == Error_Friend.SUCCESS)
				{
					// On success the hero moves from Request to Friend, the Friend list is
					// re-sorted, and the entry is then deleted from the friendState list the
					// accept was made from.
					Account.Instance.FriendContainer.ChangeFriendState(FriendState.Request, FriendState.Friend, heroIdx);
					Account.Instance.FriendContainer.SortByLastPlay(FriendState.Friend);
					//초기화 deleteFriendInfo
					Account.Instance.FriendContainer.DeleteFriendInfo(friendState, heroIdx);

					FriendInfo info = Account.Instance.FriendContainer.GetFriendInfo(FriendState.Friend, heroIdx);
				}
				else if(errorResult == Error_Friend.FAILED_NUMBER_OF_FRIENDS_OVER) // FAILED_NUMBER_OF_FRIENDS_OVER - 상대방 친구리스트가 꽉찼을 경우.
				{
					// When the other side's list is full, only the message is shown. The method
					// returns before RefreshUI, so the cached request stays on screen.
					World.Instance.SystemMsgDeliverer.PushMessage(17847); // Message_friend_accept_fail_other
					return;
				}
				else 
				{
					PacketResult.ShowErrorResult(errorResult);
					Account.Instance.FriendContainer.DeleteFriendInfo(heroIdx);
				}

				RefreshUI(friendState, false);
			});
		}

		//판정은 이 시점에서 안한다. 상단 title label에 남은 페이징 갯수를 일단 보고 판정은 서버로 넘어가서 한다.
		static public void DeclineFriend(long heroIdx)
		{
			string mb_msg_title = StringTable.GetString(_ID_TextTable.T_MB_FRIEND_TITLE_DECLINE);
			string mb_msg_content = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_FRIEND_DECLINE);
			//서버에 id 넘겨주는게 아니라 idx를 인자로 넘겨줌
			string mb_msg_full_content = Account.Instance.FriendContainer.GetFriendInfoByIndex(heroIdx).Name + " " + mb_msg_content;

			Friend.ShowMessageBoxYESNO(mb_msg_title, mb_msg_full_content,
			() => {
				Singleton<Manager>.Instance.ShowNetworkResponse();
				_game_sender.ReqDeclineFriendRequest(heroIdx, (Error_Friend errorResult) => {
					Singleton<Manager>.Instance.HideNetworkResponse();
					if(errorResult != Error_Friend.SUCCESS)
					{
						PacketResult.ShowErrorResult(errorResult);
					}
					//FAILED_TODAY_DECLINE_COUNT_BEYOND의 경우 판정하지 않았으므로 클라에서 삭제
					Account.Instance.FriendContainer.DeleteFriendInfo(heroIdx);

					RefreshUI(FriendState.Request, false);
				});
			},
			() => { return; });
		}

		/// <summary>
		/// Validates a friend request before it is sent. The order is: blocked by me, blocking me,
		/// own list full, hero not cached (allowed), hero already in the Request list (refused).
		/// Only the blocking-me and already-in-Request cases invoke resultCallback. Callers ignore
		/// FAILED_ALREADY_ACCEPTED, so their cleanup effectively runs only for FAILED_BLOCKED_HERO.
		/// </summary>
		static private bool RequestableCheck(long heroIdx, System.Action<Error_Friend> resultCallback)
		{
			//내가 차단한 유저 강제추가하려면 클라 체크 삭제하고 유즈발 서버 체크 켜면됨
			if(Account.Instance.FriendContainer.IsBlockedHero(heroIdx))
			{
				World.Instance.SystemMsgDeliverer.PushMessage(147063); //"대상을 차단 하셨습니다."
				return false;
			}

			if(Account.Instance.FriendContainer.IsBlockedMe(heroIdx))
			{
				PacketResult.ShowErrorResult(Error_Friend.FAILED_BLOCKED_HERO);
				if(resultCallback != null)
				{
					resultCallback(Error_Friend.FAILED_BLOCKED_HERO);
				}

				return false;
			}

			if(Account.Instance.FriendContainer.IsFullFriend())
			{
				World.Instance.SystemMsgDeliverer.PushMessage(17848); // "친구 리스트가 가득 찼습니다."
				return false;
			}

			// A hero not in the container at all passes, so requests to unknown heroes go to the
			// server for the final decision.
			FriendInfo friendToRequestInfo = Account.Instance.FriendContainer.GetFriendInfoByIndex(heroIdx);
			if(friendToRequestInfo == null)
			{
				return true;
			}

			if(Account.Instance.FriendContainer.GetFriendInfo(FriendState.Request, heroIdx) != null)
			{
				//이 시점에서 이미 친구요청을 누군가가 보낸상태다.
				PacketResult.ShowErrorResult(Error_Friend.FAILED_ALREADY_ACCEPTED);
				if(resultCallback != null)
				{
					resultCallback(Error_Friend.FAILED_ALREADY_ACCEPTED);
				}

				return false;
			}
			return true;
		}

		/// <summary>
		/// Sends a request to a recommended hero. If the pre-check blocks it because that hero
		/// blocks me, the entry is removed from the Recommend list and that tab is redrawn.
		/// </summary>
		static public void RequestFriendByRecommend(long heroIdx)
		{
			if(RequestableCheck(heroIdx, (Error_Friend checkResult)=>
					{
						if(checkResult != Error_Friend.FAILED_ALREADY_ACCEPTED)
						{
							Account.Instance.FriendContainer.DeleteFriendInfo(FriendState.Recommend, heroIdx);
							RefreshUI(FriendState.Recommend, false);
						}
					}
				) == false
			)
			{
				return;
			}

			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqSendFriendRequest(heroIdx, (Error_Friend errorResult) => {
				Singleton<Manager>.Instance.HideNetworkResponse();
					if(errorResult == Error_Friend.SUCCESS)
				{
					// The name for the success message comes from the cache; if the hero is
					// missing there, an error is logged and no message is pushed.
					FriendInfo heroInfo = Account.Instance.FriendContainer.GetFriendInfoByIndex(heroIdx);
					if(heroInfo != null)
					{
						World.Instance.SystemMsgDeliverer.PushMessage(320419, heroInfo.Name);
					}
					else
					{
						Logger.error ("추천 친구(heroIdx : {0})에게 친구 요청을 보냈는데 내 친구컨테이너에 등록된 유저가 아니다.", heroIdx);
					}
				}
				else
				{
					PacketResult.ShowErrorResult(errorResult);
				}
				//친구 신청 가능 시간까지 기다릴 필요도 없이 추천 친구 리스트에서 빼준다
				Account.Instance.FriendContainer.DeleteFriendInfo(FriendState.Recommend, heroIdx);
				RefreshUI(FriendState.Recommend, false);
			});
		}

		/// <summary>
		/// Same flow as RequestFriendByRecommend, but cleanup and redraw act on the Search list and
		/// tab.
		/// </summary>
		static public void RequestFriendBySearch(long heroIdx)
		{
			if(RequestableCheck(heroIdx, (Error_Friend checkResult)=>
				{
					if(checkResult != Error_Friend.FAILED_ALREADY_ACCEPTED)
					{
						Account.Instance.FriendContainer.DeleteFriendInfo(FriendState.Search, heroIdx);
						RefreshUI(FriendState.Search, false);
					}
				}
				) == false
			)
			{
				return;
			}

			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqSendFriendRequest(heroIdx, (Error_Friend errorResult) => {
				Singleton<Manager>.Instance.HideNetworkResponse();
					if(errorResult == Error_Friend.SUCCESS)
				{
					FriendInfo heroInfo = Account.Instance.FriendContainer.GetFriendInfoByIndex(heroIdx);
					if(heroInfo != null)
					{
						World.Instance.SystemMsgDeliverer.PushMessage(320419, heroInfo.Name);
					}
					else
					{
						Logger.error ("검색한 친구(heroIdx : {0})에게 친구 요청을 보냈는데 내 친구컨테이너에 등록된 유저가 아니다.", heroIdx);
					}
				}
				else
				{
					PacketResult.ShowErrorResult(errorResult);
				}
				//친구 신청 가능 시간까지 기다릴 필요도 없이 검색 리스트에서 빼준다
				Account.Instance.FriendContainer.DeleteFriendInfo(FriendState.Search, heroIdx);
				RefreshUI(FriendState.Search, false);
			});
		}

		/// <summary>
		/// Sends a request to a hero seen elsewhere in the game, using the caller's name for the
		/// success message because the hero may not be cached. Success leaves the cache untouched.
		/// Failure removes the hero through the DeleteFriendInfo overload that takes no state, and
		/// repaints cells of any active window.
		/// </summary>
		static public void RequestFriendToOtherHero(long heroIdx, string name)
		{
			if(RequestableCheck(heroIdx, (Error_Friend checkResult)=>
					{
						if(checkResult != Error_Friend.FAILED_ALREADY_ACCEPTED)
						{
							Account.Instance.FriendContainer.DeleteFriendInfo(heroIdx);
							_cellDataRefresh();
						}
					}
				) == false
			)
			{
				return;
			}

			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqSendFriendRequest(heroIdx, (Error_Friend errorResult) => {
				Singleton<Manager>.Instance.HideNetworkResponse();
					if(errorResult == Error_Friend.SUCCESS)
				{
					World.Instance.SystemMsgDeliverer.PushMessage(320419, name);
				}
				else
				{
					PacketResult.ShowErrorResult(errorResult);
					//친구 신청 가능 시간까지 기다릴 필요도 없이 검색 리스트에서 빼준다
					Account.Instance.FriendContainer.DeleteFriendInfo(heroIdx);

					_cellDataRefresh();
				}
			});
		}

		/// <summary>
		/// Searches by name. Validation failures stop before any request. The previous results are
		/// cleared before new ones are stored, so results never mix across searches.
		/// </summary>
		static public void ReqSearch(string name)
		{
			if(_checkNameAndNotify(name) == false)
			{
				return;
			}

			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqFindFriendByName(name, (Error_Friend errorResult, List<Shared.FriendData> friendData) => {
				Singleton<Manager>.Instance.HideNetworkResponse();
					if(errorResult == Error_Friend.SUCCESS)
				{
					Account.Instance.FriendContainer.ClearSearchResult();
                    Account.Instance.FriendContainer.FriendInfoUpdate(FriendState.Search, friendData);

					List<long> idxList = _getIdxList(FriendState.Search);
					// With no results the Search tab is redrawn straight away, which shows its
					// empty-search label.
					if(idxList == null || idxList.Count == 0)
					{
						RefreshUI(FriendState.Search, true);
						return;
					}

					// Non-positive indices are dropped from the back before the connection-data
					// request, as in _reqConnectData.
					for(int friendIndex = idxList.Count-1; friendIndex >= 0; --friendIndex)
					{
						if(idxList[friendIndex] <= 0)
						{
							idxList.RemoveAt(friendIndex);
						}
					}
					Singleton<Manager>.Instance.ShowNetworkResponse();
					_game_sender.ReqGetConnectDatas(idxList, (List<HeroConnectData> ConnectDataList) =>
					{
						Singleton<Manager>.Instance.HideNetworkResponse();
						// Unlike _reqConnectData, no entries are pruned against the reply. The
						// results are sorted by similarity to the query string instead of by last
						// play.
						PacketChecker.Instance.Lock(ConvertPacketTypeByFriendState(FriendState.Search), 2);
                        Account.Instance.FriendContainer.ConnectDataUpdate(FriendState.Search, ConnectDataList);
                        Account.Instance.FriendContainer.SortBySimilarWord(FriendState.Search, name);

                        RefreshUI(FriendState.Search, true);
						}
					);
				}
				else
				{
					PacketResult.ShowErrorResult(errorResult);
					RefreshUI(FriendState.Search, true);
				}
			});
		}

		/// <summary>
		/// Applies the search-name rules in order, and the first failure shows its message box and
		/// returns false. For example, "" fails the empty rule, "a" fails length, "ab c" fails the
		/// space rule, and "9ab" fails the first-character rule.
		/// </summary>
		static private bool _checkNameAndNotify(string name)
		{
			string title = StringTable.GetString(_ID_TextTable.T_WINDOW_FRIEND_SEARCHFRIEND);
			string errorMessage = string.Empty;;

			if(string.IsNullOrEmpty (name))
			{
				errorMessage = StringTable.GetString(_ID_TextTable.T_MB_FRIEND_SEARCH_ERROR_EMPTY);

				MessageBoxManager.Instance.Show(title, errorMessage,
					eMessageBox.OK, "SndUI_Popup_01" , 6, true, 980);
				return false;
			}

			if(name.Length < 2)
			{
				errorMessage = StringTable.GetString(_ID_TextTable.T_MB_FRIEND_SEARCH_ERROR_SHORT);

				MessageBoxManager.Instance.Show(title, errorMessage,
					eMessageBox.OK, "SndUI_Popup_01" , 6, true, 980);
				return false;
			}

			// Only the plain space character is rejected here; other whitespace passes this check.
			if(name.Contains (" "))
			{
				errorMessage = StringTable.GetString(_ID_TextTable.T_MB_FRIEND_SEARCH_ERROR_USESPACE);

				MessageBoxManager.Instance.Show(title, errorMessage,
					eMessageBox.OK, "SndUI_Popup_01" , 6, true, 980);
				return false;
			}

			char c = name[0];
			// The first-character rule rejects only the ASCII digits '0' to '9'.
			if(c >= '0' && c <= '9')
			{
				errorMessage = StringTable.GetString(_ID_TextTable.T_MB_FRIEND_SEARCH_ERROR_FIRSTWORD);

				MessageBoxManager.Instance.Show(title, errorMessage,
					eMessageBox.OK, "SndUI_Popup_01" , 6, true, 980);
				return false;
			}

			for(int character_index = 0; character_index < name.Length; character_index++)
			{
				c = name[character_index];
				// Any character whose code lies between 0x3131 and 0x314E inclusive rejects the
				// whole name.
				if(c >= 0x3131 && c <= 0x314E)
				{
					errorMessage = StringTable.GetString(_ID_TextTable.T_MB_FRIEND_SEARCH_ERROR_INITIAL);

					MessageBoxManager.Instance.Show(title, errorMessage,
						eMessageBox.OK, "SndUI_Popup_01" , 6, true, 980);
					return false;
				}
			}

			// The name is rejected when Utility.CheckString returns the same flag it was passed.
			if(Utility.CheckString(name, CheckValidString.CHECK_VALID_RANGE) == CheckValidString.CHECK_VALID_RANGE)
			{
				errorMessage = StringTable.GetString(_ID_TextTable.T_MB_FRIEND_SEARCH_ERROR_SPECIALCHARACTERS);

				MessageBoxManager.Instance.Show(title, errorMessage,
					eMessageBox.OK, "SndUI_Popup_01" , 6, true, 980);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sends gifts to all friends in a single request, but only when at least one friend's
		/// cooldown is 0 or less. The count serves only as that guard.
		/// </summary>
		static public void ReqSendGiftAll()
		{
			//SendFriendPointRemainTime 값이 0인 것만 보낸다.
			List<FriendInfo> friend_info_list = Account.Instance.FriendContainer.GetFriendInfoList (FriendState.Friend);

			int count = 0;

			for(int i = 0; i < friend_info_list.Count; ++i)
			{
				//선물 보낼 수 있는 상태라면
				if(friend_info_list[i].SendFriendPointRemainTime <= 0)
				{
					++count;
				}
			}

			if(count == 0)
			{
				return;
			}

			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqSendAllFriendPoint((Error_Friend errorResult, int point, int remain_time) =>
			{
				Singleton<Manager>.Instance.HideNetworkResponse();
				if(errorResult == 0)
				{
					// 최대 보유량 체크 한번 더 (수신이 오래 걸렸거나 선물보낸게 F5의 요청 시점과 겹쳤으면 여기로 올 수 있음)
					if(Account.Instance.CurrencyContainer.IsCurrencyFull(CurrencyType.FriendPoint) == true)		// 친구 포인트가 최대 보유량임
					{
						World.Instance.SystemMsgDeliverer.PushMessage (297042);		// 친구 포인트는 {0}을(를) 초과하여 받을 수 없습니다.
					}

					List<FriendInfo> friend_info_list_ = Account.Instance.FriendContainer.GetFriendInfoList (FriendState.Friend);
					if(friend_info_list_ != null)
					{
						for(int friend_data_idx = 0; friend_data_idx < friend_info_list_.Count; ++friend_data_idx)
						{
							// Every friend's cooldown is set to the returned remain_time,
							// including friends that were still cooling down before the request.
							friend_info_list_[friend_data_idx].SendFriendPointRemainTime = remain_time;
						}
						// The currency is set to the server's total point value, and cells are
						// repainted before the notification and the final Friend redraw.
						Account.Instance.CurrencyContainer.SetCurrency(CurrencyType.FriendPoint, point, _ID_IMS_Action_ID.IMS_ACTION_FRIENDPOINT, 0);

						_cellDataRefresh();

						ValueNotification.Notification (ValueNotification.Type.FriendPoint, point);
					}
				}
				else
				{
					PacketResult.ShowErrorResult(errorResult);
				}
				RefreshUI(FriendState.Friend, false);
			});
		}

		//전체 선물 받기의 경우 전부다 IsReceiveAbleFriendPoint = false 처리해줘야 한다.
		static public void ReqReceiveGiftAll()
		{
			List<FriendInfo> friendInfoList = Account.Instance.FriendContainer.GetFriendInfoList(FriendState.Friend);
			if(friendInfoList == null)
			{
				return;
			}

			//현재 내게 "선물 받기 가능 한" 인원수를 체크. 받기 가능한 인원이 1명이상 있어야 액션 가능 FriendInfo의 IsReceiveAbleFriendPoint를 체크
			int validReceiveGiftCount = 0;
			for(int i = 0; i < friendInfoList.Count; ++i)
			{
				FriendInfo friendInfo = friendInfoList[i];
				//내가 선물을 받을 수 있는 정보
				if(friendInfo.IsReceiveAbleFriendPoint)
				{
					++validReceiveGiftCount;
				}
			}

			if(validReceiveGiftCount == 0)
			{
				return;
			}

			// 친구포인트 최대 보유량 체크
			int friendPointMax = CurrencyContainer.GetCostTypeInfo (CurrencyType.FriendPoint).Max;
			// The request is refused when the current points plus the claimable count would exceed
			// the currency's Max. With 95 points and a Max of 100, six claimable gifts give 101 >
			// 100 and the method stops, while five give exactly 100 and the request goes ahead.
			if(Account.Instance.getCurrency(CurrencyType.FriendPoint) + validReceiveGiftCount > friendPointMax)
			{
				World.Instance.SystemMsgDeliverer.PushMessage (317097);		// 내 친구포인트가 최대 획득 한도를 초과했습니다. 더이상 친구포인트를 획득할 수 없습니다.
				return;	// 받지 않고 리턴
			}

			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqReceiveAllFriendPoint((Error_Friend errorResult, int point) =>
			{
				Singleton<Manager>.Instance.HideNetworkResponse();
				if(errorResult == 0)
				{
					// 최대 보유량 체크 한번 더 (수신이 오래 걸렸거나 F5의 요청 시점과 겹쳤으면 여기로 올 수 있음)
					if(Account.Instance.CurrencyContainer.IsCurrencyFull(CurrencyType.FriendPoint) == true)		// 친구 포인트가 최대 보유량임
					{
						World.Instance.SystemMsgDeliverer.PushMessage (297042);		// 친구 포인트는 {0}을(를) 초과하여 받을 수 없습니다.
					}

					Account.Instance.CurrencyContainer.SetCurrency(CurrencyType.FriendPoint, point, _ID_IMS_Action_ID.IMS_ACTION_FRIENDPOINT, 0);

					// The flags are cleared on the list captured before the request, so friends
					// added to the container during the round trip keep their flags.
					for(int i = 0; i < friendInfoList.Count; ++i)
					{
						friendInfoList[i].IsReceiveAbleFriendPoint = false;
					}
					ValueNotification.Notification (ValueNotification.Type.FriendPoint, point);
				}
				else
				{
					PacketResult.ShowErrorResult(errorResult);
				}
				RefreshUI(FriendState.Friend, false);
			});
		}

		/// <summary>
		/// Shows a Yes/No box whose confirm button calls callback_yes and whose cancel button calls
		/// callback_no. Both callbacks are invoked without a null check, so callers here pass no-op
		/// lambdas for cancel.
		/// </summary>
		static private void ShowMessageBoxYESNO(string title, string msg, System.Action callback_yes, System.Action callback_no)
		{
			MessageBox msg_box = MessageBoxManager.Instance.Show (title,
									msg,
									eMessageBox.YesNo, "SndUI_Popup_01" , 6, true, 980);
			msg_box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), () => {
				callback_yes ();
			});
			msg_box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL), () => {
				callback_no ();
			});
		}
		#endregion

		#region ETC - 배관 배치.
		/// <summary>아이디 &gt;&gt; 팝업 매뉴.</summary>
		static public void ShowSubMenu (long heroIdx, string name)
		{
			// The namespace qualifier is needed because the bare name RefreshUI inside this class
			// would bind to this class's own RefreshUI method.
			PO.Logic.RefreshUI.OtherHeroMenu (heroIdx, name, OtherHeroMenu.Pivot.Center);
		}
		#endregion
		
		#region BlockHeroes
		/// <summary>
		/// Fetches the block list and replaces the cached one wholesale (clear, then add) before
		/// running callback.
		/// </summary>
		static public void ReqBlockedHeroes(System.Action callback)
		{
			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqBlockedHeroes((List<BlockedData> blockList) => {
				Singleton<Manager>.Instance.HideNetworkResponse();
				Account.Instance.FriendContainer.ClearBlockList();
				Account.Instance.FriendContainer.AddBlockList(blockList);
				if (callback != null)
					callback ();
			});
		}

		/// <summary>
		/// Blocking or unblocking always asks for confirmation first. For a block, the
		/// MAX_BLOCKED_HERO cap is checked when confirm is pressed, so a list that filled while the
		/// box was open is still caught.
		/// </summary>
		static public void ReqBlockHero(bool block, long heroIdx, string name, System.Action callback = null)
		{
			if(block)
			{
				var title_msg = StringTable.GetString(_ID_TextTable.T_MB_FRIEND_TITLE_BLOCK2);
				var content_msg = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_FRIEND_BLOCK, name);
				MessageBox msg_box = MessageBoxManager.Instance.Show (title_msg, content_msg, eMessageBox.YesNo, "SndUI_Popup_01" , 6, true, 980);
				msg_box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), () => {
					if (Account.Instance.FriendContainer.GetBlockHeroList().Count >= SharedConstants.MAX_BLOCKED_HERO) {
						MessageBoxManager.Instance.Show (StringTable.GetString (_ID_TextTable.T_MB_FRIEND_TITLE_BLOCK2), StringTable.GetString (_ID_TextTable.T_MB_MESSAGE_FRIEND_BLOCK_FULL), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
						return;
					}
					_reqBlockHero(block, heroIdx, callback);
				});
				msg_box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL), () => { return; });
			}
			else
			{
				var title_msg = StringTable.GetString(_ID_TextTable.T_MB_FRIEND_TITLE_BLOCK2);
				var content_msg = StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_FRIEND_BLOCK_RELEASE, name);
				MessageBox msg_box = MessageBoxManager.Instance.Show (title_msg, content_msg, eMessageBox.YesNo, "SndUI_Popup_01" , 6, true, 980);
				msg_box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), () => {
					// Unblocking has no cap check and goes straight to the request once confirmed.
					_reqBlockHero(block, heroIdx, callback);
				});
				msg_box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL), () => { return; });
			}
		}
		/// <summary>
		/// Sends the block or unblock request. On failure the hero is removed from the block list,
		/// the block view is redrawn without a scroll reset, and callback is skipped.
		/// </summary>
		static private void _reqBlockHero(bool block, long heroIdx, System.Action callback = null)
		{
			Singleton<Manager>.Instance.ShowNetworkResponse();
			_game_sender.ReqBlockHero(block, heroIdx, (Error_Remote result, Shared.BlockedData blockedData) => {
				Singleton<Manager>.Instance.HideNetworkResponse();
				if(result != Error_Remote.SUCCESS)
				{
					PacketResult.ShowErrorResult(result);
					//온라인 차단은 실패한 시점에서 온라인 유저 페이지의 차단항목을 풀어줘야 한다.
					Account.Instance.FriendContainer.RemoveBlock(heroIdx);
					RefreshBlockUI(false);
					return;
				}
				// On success the server's BlockedData is added for a block, or the hero is removed
				// for an unblock. Either way a per-hero cooldown is recorded in the container.
				if(block)
				{
					Account.Instance.FriendContainer.AddBlock(blockedData);
				}
				else
				{
					Account.Instance.FriendContainer.RemoveBlock(heroIdx);
				}
				//서버가 차단/차단해제에 쿨타임을 주고있어서 이를 고려해 쿨타임 체크
				Account.Instance.FriendContainer.AddBlockCoolTime(heroIdx);

				//차단을 누른 시점에 뷰가 열려있어야한다.
				WorldMainUI ui = SingletonMB<World>.Instance.getMainUI();
				// The block view is redrawn only when the friend window is the top window and is
				// showing the Block tab; callback runs on every success.
				if(ui.GetWindowManager().GetTopWindowID() == WinID.Friend
					&& ui.GetWindow <WinFriend> (WinID.Friend).GetCurrentTab() == WinFriend.TAB_TYPE.BLOCK)
				{
					RefreshBlockUI(false);
				}

				if(callback != null)
				{
					callback();
				}
			});
		}
		/// <summary>
		/// Records that another hero blocked or unblocked me. Only the container's block-me list
		/// changes; no UI is refreshed.
		/// </summary>
		static public void SendBlockHero(bool block, long fromHeroIdx)
		{
			Account.Instance.FriendContainer.UpdateBlockMeList(block, fromHeroIdx);
		}
		static private void _refreshBlockDataList()
		{
			// When RefreshBlockTimer returns false, the cached block list is drawn without a
			// request. Otherwise it is refetched, sorted and drawn, with the scroll reset in both
			// cases.
			if(Account.Instance.FriendContainer.RefreshBlockTimer() == false)
			{
				RefreshBlockUI(true);
				return;
			}

			ReqBlockedHeroes(() =>
				{
					Account.Instance.FriendContainer.SortBlockList();
					RefreshBlockUI(true);
				}
			);
		}

		/// <summary>
		/// Counterpart of RefreshUI for blocked heroes, keyed by HeroDisplayData.HIDX. It has the
		/// same early returns for a missing or inactive window, shows the no-block label when the
		/// list is empty, and always updates the block count.
		/// </summary>
		static public void RefreshBlockUI(bool resetScrollPos = false)
		{
			WinFriend friend_win_ui = GetWinFriendUI ();
			if(friend_win_ui == null)
			{
				return;
			}
			if(friend_win_ui.IsActive() == false)
			{
				return;
			}

			friend_win_ui.HideAllLabel();
			List<BlockedData> block_data_list = Account.Instance.FriendContainer.GetBlockHeroList();

			if(resetScrollPos)
			{
				friend_win_ui.ClearContents();
				friend_win_ui.AddContentsByList(block_data_list);
			}
			else
			{
				List<long> idxList = new List<long>();
				for(int i = 0; i < block_data_list.Count; i++)
				{
					idxList.Add(block_data_list[i].HeroDisplayData.HIDX);
				}
				friend_win_ui.RefreshCellDataByHeroIdxList(idxList);
			}
			friend_win_ui.AllCellUpdate();

			_resetBadge();
			if(block_data_list.Count == 0)
			{
				friend_win_ui.ShowNoBlockLabel();
			}

			friend_win_ui.SetBlockCount(block_data_list.Count);
		}

		#endregion

	}
}
