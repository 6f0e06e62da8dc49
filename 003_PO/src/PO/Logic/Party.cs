/*
 * Drives the client side of parties: each Request method checks local conditions, shows the
 * network indicator and sends through the game sender, and the matching Receive method hides the
 * indicator, reports errors and updates Account.Instance.PartyDataContainer and the UI. prepare
 * must run first, since it fetches the sender every request uses. Request and Receive halves share
 * static fields such as _requestedHeroIdx, _requestedPartyId and the stored callbacks, so a second
 * request of a kind sent before the first reply replaces that context. Member updates from the
 * server are kept in static fields, and RefreshMemberUI diffs them against the stored members to
 * sort joins, leaves, expulsions and updates before rebuilding portraits, markers and messages.
 * Incoming invites and join requests are shown one at a time on helper cards backed by small
 * queues.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PO.UI;

namespace PO.Logic
{
	/// <summary>
	/// Holds no instances; its static fields live as long as the app, and prepare resets only the
	/// pending member update list.
	/// </summary>
	public static class Party
	{
		#region Variables
		/// <summary>
		/// Starting value for each new PartyData.remainMilliSecTime and for both arguments of
		/// SetRemainTime on new helper cards; _NextInviteInfo and _NextJoinInfo pass it as the
		/// second argument when a queued card is re-created.
		/// </summary>
		private const int							REMAIN_TIME_MILLISEC			= 15;
		/// <summary>
		/// Fraction of max HP at or below which a same-zone member shows HPWarning in
		/// _CheckMemberState; with heroMaxHP 2000 the threshold is 2000 * 0.15 = 300, so 300 HP
		/// warns and 301 does not.
		/// </summary>
		private const float							PARTY_MEMBER_HP_WARNING			= 0.15f;
		/// <summary>
		/// Cap on stored invite or join requests: when adding one makes the list longer than 10,
		/// the entry at index 0 is refused, and the list drops back to 10 once a successful refusal
		/// reply removes it.
		/// </summary>
		private const int							SHOW_QUICKMSG_COUNT				= 10;

		/// <summary>
		/// Obtained in prepare; until then it is null, so any Request method that reaches a send
		/// would throw NullReferenceException.
		/// </summary>
		private static Network.IGameSender			_game_sender					= null;

		/// <summary>
		/// Single listener, replaced on each SetCallbackListModified call;
		/// InviteAndJoinListModified fires it after successful refuse and accept replies change the
		/// invite or join lists.
		/// </summary>
		private static Action						_callbackInviteAndJoinListModified		= null;

		/// <summary>
		/// Set by every RequestInviteToParty that gets past its checks, even to null, and not
		/// cleared after firing, so it stays until the next sent invite replaces it.
		/// </summary>
		private static Action						_callbackRequestInviteParty = null;
		/// <summary>
		/// Stored by RequestGetRecommendPartyHero only when a request is actually sent, and run by
		/// ReceiveGetRecommendPartyHero on both success and failure; it is not cleared after use.
		/// </summary>
		private static Action						_callbackRecommandHeroListRecvDone	= null;
		/// <summary>
		/// Same pattern as the hero list callback, for RequestGetRecommendParty and
		/// ReceiveGetRecommendParty.
		/// </summary>
		private static Action						_callbackRecommandPartyListRecvDone	= null;
		/// <summary>
		/// One-shot: ReceiveGetPartyInfo runs it and then sets it to null; a null argument to
		/// RequestGetPartyInfo also clears any earlier one.
		/// </summary>
		private static Action						_callbackRequestGetPartyInfo		= null;
		/// <summary>
		/// One-shot continuation for a refusal; RequestRefuseToParty stores it only when a request
		/// is sent with a non-null callback, and ReceiveRefuseToParty runs it only after a
		/// successful reply, so the refuse-all, leave and turnover flows advance one reply at a
		/// time.
		/// </summary>
		private static Action						_callbackRefuse						= null;

		/// <summary>
		/// Member list of the latest server update, read by RefreshMemberUI;
		/// _Received_UpdatePartyMemberDatas stores the server list here, ReceiveLeaveFromParty
		/// replaces it with the remaining members, and RefreshMemberUI turns null into an empty
		/// list.
		/// </summary>
		private static List<Shared.PartyMemberData>	_recvUpdatedMemberDataList		= null;
		/// <summary>
		/// Party id given to the PartyData built for newly seen members in RefreshMemberUI.
		/// </summary>
		private static int							_recvPartyUIDX					= 0;
		/// <summary>
		/// Reason of the latest update; RefreshMemberUI uses it to decide whether missing members
		/// count as left or expelled and which messages to push.
		/// </summary>
		private static Shared.PartyUpdateType		_recvUpdateReason;
		/// <summary>
		/// Raised when the own leave request is sent and lowered on a failed reply or once the
		/// leave is handled; RefreshMemberUI reads it to decide whether a party dropping to one
		/// member is reported as this hero's own leave or as the others leaving.
		/// </summary>
		private static bool							_leaveParty = false;

		/// <summary>
		/// Queue behind the invite helper card, capped at 3 in Receive_SendInviteToParty;
		/// _NextInviteInfo shows its last entry after the current one is answered.
		/// </summary>
		private static List<AskingHeroInfo>			_listInviteInfo					= new List<AskingHeroInfo>();
		/// <summary>
		/// Same queue for join requests, capped at 3 in Receive_SendJoinToParty.
		/// </summary>
		private static List<AskingHeroInfo>			_listJoinInfo					= new List<AskingHeroInfo>();
		/// <summary>
		/// Invite the visible invite card stands for; the card actions read this field when
		/// pressed, and it is null when no card is shown or after an accept.
		/// </summary>
		private static AskingHeroInfo				_currentInviteInfo				= null;
		/// <summary>
		/// Join request the visible join card stands for, handled like _currentInviteInfo.
		/// </summary>
		private static AskingHeroInfo				_currentJoinInfo				= null;
		/// <summary>
		/// Target hero of the last invite, refuse, accept, turnover or expel request; Receive
		/// handlers read it to find which entry to flag or remove, and refuse and accept replies
		/// reset it to 0.
		/// </summary>
		private static long							_requestedHeroIdx				= 0;
		/// <summary>
		/// Party of the last sent join request; ReceiveJoinToParty uses it to flag the matching
		/// recommended party.
		/// </summary>
		private static int							_requestedPartyId				= 0;
	
		//-----------------------------------------------------
		//Party Callback
		public static Action<Shared.PartyUpdateType>				CallbackPartyMemberChanged	= null;
		/// <summary>
		/// Runs after CallbackPartyMemberChanged on every member update, with no arguments.
		/// </summary>
		public static Action								MemberRefreshCallback		= null;

		/// <summary>
		/// Set by RequestFromPartyCallback after the leave request is sent; ReceiveLeaveFromParty
		/// runs it once with the result, success or not, before anything else, then clears it.
		/// </summary>
		public static Action<Shared.Error_Party>					_callbackLeaveParty			= null;
	
		#endregion


		/// <summary>
		/// Must run before any Request method; it also resets the pending member update list to
		/// empty.
		/// </summary>
		public static void prepare()
		{
			_game_sender								= PO.Network.Interface.sender<PO.Network.IGameSender>();
			_recvUpdatedMemberDataList					= new List<Shared.PartyMemberData>();
		}
		

		#region QuickMessage
		/// <summary>
		/// A hero who is not leader, including one outside any party, sees the invites received; a
		/// leader sees join requests instead, and the window's mode is set to match before its grid
		/// is built from that list.
		/// </summary>
		public static void OpenQuickMessageWindow()
		{
			List<PartyData> joinOrInviteList = null;
			PO.UI.WinPartyQuickMessage win = World.Instance.getMainUI().GetWindow(UI.WinID.PartyQuickMessage) as PO.UI.WinPartyQuickMessage;
			
			long heroIdx = Account.Instance.CurrentHeroData.HIDX;
			if(!Account.Instance.PartyDataContainer.IsPartyLeader(heroIdx))
			{
				joinOrInviteList			= Account.Instance.PartyDataContainer.GetInviteDataList();
				win.ChangeMessageTypeMode(PartyData.QuickMsgType.Invite);
			}
			else
			{
				joinOrInviteList			= Account.Instance.PartyDataContainer.GetJoinDataList();
				win.ChangeMessageTypeMode(PartyData.QuickMsgType.Join);
			}
			
			win.BuildPartyMessageItemGrid(joinOrInviteList);
			win.Open();
		}
		#endregion

		#region Util
		/// <summary>
		/// Replaces rather than adds to the single listener; passing null removes it.
		/// </summary>
		public static void SetCallbackListModified( Action callback )
		{
			_callbackInviteAndJoinListModified = callback;
		}

		public static void InviteAndJoinListModified()
		{
			if (_callbackInviteAndJoinListModified != null)
				_callbackInviteAndJoinListModified();
		}
		#endregion

		#region 파티 정보 갱신
		/// <summary>
		/// Shows the network indicator that ReceiveGetPartyInfo hides; a null callback is allowed
		/// and clears any earlier one.
		/// </summary>
		public static void RequestGetPartyInfo(Action callback)
		{
			PO.UI.Manager.Instance.ShowNetworkResponse();

			_callbackRequestGetPartyInfo = callback;

			_game_sender.ReqGetPartyInfo();
		}
		
		/// <summary>
		/// The four setting fields are copied one by one onto the object GetPartyInfoBase returns.
		/// The members are then handled as an Enter update with UI refresh, and the stored callback
		/// runs only afterwards, so it sees the refreshed member state.
		/// </summary>
		public static void ReceiveGetPartyInfo(Shared.Error_Party error_result, List<Shared.PartyMemberData> party_member_datas, int partyUIDX, Shared.PartyInfoBase partyInfoBase)
		{
			PO.UI.Manager.Instance.HideNetworkResponse();

			Shared.PartyInfoBase base_info	= Account.Instance.PartyDataContainer.GetPartyInfoBase();
			base_info.PartyComment			= partyInfoBase.PartyComment;
			base_info.AcceptableLevel		= partyInfoBase.AcceptableLevel;
			base_info.EnableApply			= partyInfoBase.EnableApply;
			base_info.MapType				= partyInfoBase.MapType;

			Received_UpdatePartyMemberDatas(Shared.PartyUpdateType.Enter, party_member_datas, partyUIDX, true);

			if (_callbackRequestGetPartyInfo != null)
			{
				_callbackRequestGetPartyInfo();
				_callbackRequestGetPartyInfo = null;
			}
		}
		#endregion

		#region 초대 요청
		/// <summary>
		/// Checks run in order and the first failure shows its message and sends nothing: member
		/// who is not leader, party with exactly four members, elite dungeon mode, target blocked
		/// by this hero, this hero blocked by the target. A hero in no party passes the first
		/// check, since only members who are not leader are stopped there.
		/// </summary>
		public static void RequestInviteToParty(long target_hero_idx, Action callbackInviteToParty = null)
		{
			long heroIdx						= Account.Instance.CurrentHeroData.HIDX;

			bool iamInParty					= Account.Instance.PartyDataContainer.IsPartyMember(heroIdx);
			bool iamLeader						= Account.Instance.PartyDataContainer.IsPartyLeader(heroIdx);
			if (iamInParty && false == iamLeader)
			{
				string title					= StringTable.GetString(85879); //마을, 필드 초대요청(같은 모드)	파티 초대 요청
				string desc						= StringTable.GetString(20082); //방장만 초대요청이 가능합니다.
				MessageBoxManager.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				return;
			}
			else if (Account.Instance.PartyDataContainer.GetMemberDataList().Count.Equals( 4 ))
			{
				string title					= StringTable.GetString( 85879 );//마을, 필드 초대요청(같은 모드)	파티 초대 요청
				string desc						= StringTable.GetString(20083);//파티가 꽉찾습니다.
				MessageBoxManager.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				return;
			}
			else if (World.Instance.getCurrentGameModeType() == GameMode.Type.Dungeon_Elite)
			{
				World.Instance.SystemMsgDeliverer.PushMessage(20084); //던젼에서는 파티를 초대할수 없습니다.
				return;
			}

			if (Account.Instance.FriendContainer.IsBlockedHero(target_hero_idx))
			{
				MessageBoxManager.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_FRIEND_TITLE_BLOCK2), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_FRIEND_BLOCK_PARTY_INVITE), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				return;
			}

			if (Account.Instance.FriendContainer.IsBlockedMe(target_hero_idx))
			{
				MessageBoxManager.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_FRIEND_TITLE_BLOCK2), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_FRIEND_BLOCK_PARTY_INVITE2), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				return;
			}
			
			PO.UI.Manager.Instance.ShowNetworkResponse();

			// The target and callback are stored next to the send; ReceiveInviteToParty reads
			// both.
			_game_sender.ReqInviteToParty(target_hero_idx);
			_requestedHeroIdx			= target_hero_idx;
			_callbackRequestInviteParty = callbackInviteToParty;
		}

		/// <summary>
		/// On error only the message box shows and the callback does not run. On success the
		/// recommended-hero entry for _requestedHeroIdx, if any, is flagged as requested, the find
		/// window is refreshed only when it is the top window, and the stored callback runs.
		/// </summary>
		public static void ReceiveInviteToParty(Shared.Error_Party party_sys_msg, int joinable_part_idx)
		{
			PO.UI.Manager.Instance.HideNetworkResponse();

			if (party_sys_msg != Shared.Error_Party.Sucess)
			{
				_showMessageBox(party_sys_msg);
				return;
			}

			PartyData data								= Account.Instance.PartyDataContainer.GetRecommandHeroListData(_requestedHeroIdx);
			if (data != null)
			{
				data.inviteOrJoinRequested				= true;
			}

			// The as cast gives null when the top window is of any other type, and the refresh is
			// skipped then.
			PO.UI.WinPartyFind win						= World.Instance.getMainUI().GetWindowManager().GetTopWindow() as UI.WinPartyFind;
			if (win != null)
			{
				win.UpdateAllCellData();
			}

			if (_callbackRequestInviteParty != null)
			{
				_callbackRequestInviteParty();
			}
		}
		#endregion

		#region 파티 참가 요청
		/// <summary>
		/// Checks in order: own hero already has a member entry, elite dungeon mode, pending elite
		/// or event elite dungeon matching, leader blocked by this hero, this hero blocked by the
		/// leader; the first failure ends the request.
		/// </summary>
		public static void RequestJoinToParty(int party_idx, long party_leader_hero_idx)
		{
			long heroIdx = Account.Instance.CurrentHeroData.HIDX;

			if (Account.Instance.PartyDataContainer.GetMemberData(heroIdx) != null)
			{
				string title					= StringTable.GetString(85870); //파티 참가 요청
				string desc						= StringTable.GetString(20085); //파티 참가 요청은 파티가 없을 경우만 가능합니다.
				MessageBoxManager.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				return;
			}
			else if (World.Instance.getCurrentGameModeType() == GameMode.Type.Dungeon_Elite)
			{
				World.Instance.SystemMsgDeliverer.PushMessage(20084); //던젼에서는 파티를 초대할수 없습니다.
				return;
			}
			else if (Account.Instance.MultiMatchContainer.HasMatching(PParam3.PParamData_One.MapType.MT_EliteDungeon) ||
					Account.Instance.MultiMatchContainer.HasMatching(PParam3.PParamData_One.MapType.MT_EventEliteDungeon))
			{
				string strTitle					= StringTable.GetString(55952);//던전 대기 중
				string strDesc					= StringTable.GetString(55957);//던전 매칭 대기 중일 때 던전 파티에 참여하면 매칭이 취소됩니다. 참여하시겠습니까?
				MessageBoxManager.Instance.Show(strTitle, strDesc, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980 )
					.setButtonInfo( MessageBox.ButtonType._1, () =>
				{
					PO.UI.Manager.Instance.ShowNetworkResponse();

					_game_sender.ReqJoinToParty(party_idx);
					// Set only when the player confirms, so _requestedPartyId keeps its old value
					// if they decline.
					_requestedPartyId			= party_idx;
				});
				return;
			}

			if (Account.Instance.FriendContainer.IsBlockedHero( party_leader_hero_idx ))
			{
				MessageBoxManager.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_FRIEND_TITLE_BLOCK2), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_FRIEND_BLOCK_PARTY_JOIN), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				return;
			}

			if (Account.Instance.FriendContainer.IsBlockedMe(party_leader_hero_idx))
			{
				MessageBoxManager.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_FRIEND_TITLE_BLOCK2), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_FRIEND_BLOCK_PARTY_JOIN2), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				return;
			}

			PO.UI.Manager.Instance.ShowNetworkResponse();

			_game_sender.ReqJoinToParty(party_idx);
			_requestedPartyId					= party_idx;
		}

		/// <summary>
		/// BlockedHero gets its own block message; other errors go to the common error box. On
		/// success the recommended party for _requestedPartyId is flagged and the find window cells
		/// are refreshed.
		/// </summary>
		public static void ReceiveJoinToParty(Shared.Error_Party party_sys_msg)
		{
			PO.UI.Manager.Instance.HideNetworkResponse();

			if (party_sys_msg != Shared.Error_Party.Sucess)
			{
				if (party_sys_msg == Shared.Error_Party.BlockedHero)
				{
					MessageBoxManager.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_FRIEND_TITLE_BLOCK2), StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_FRIEND_BLOCK_PARTY_JOIN2), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
					return;
				}
				else
				{
					_showMessageBox(party_sys_msg);
					return;
				}
			}

			PartyData data					= Account.Instance.PartyDataContainer.GetRecommandPartyListData(_requestedPartyId);
			if (data != null)
			{
				data.inviteOrJoinRequested	= true;
			}
			
			WinPartyFind win				= World.Instance.getMainUI().GetWindow<WinPartyFind>(UI.WinID.PartyFind);
			win.UpdateAllCellData();
		}
		#endregion

		#region 초대 거절
		/// <summary>
		/// join true refuses a join request from target_hero_idx, false an invite from them. With
		/// receiveType 0x01 the request is sent even with no local entry, and no target or callback
		/// is recorded. Otherwise a request goes out only when a local entry exists: it is flagged,
		/// the target recorded for the reply, and the callback stored. With no entry nothing is
		/// sent and the callback never runs.
		/// </summary>
		public static void RequestRefuseToParty(bool join, long target_hero_idx, byte receiveType = 0x00, Action callback = null)
		{
			PartyData data						= null;
			if (join)
			{
				data							= Account.Instance.PartyDataContainer.GetJoinData(target_hero_idx);
			}
			else
			{
				data							= Account.Instance.PartyDataContainer.GetInviteData(target_hero_idx);
			}

			//ReceiveType이 OffReceiveContents이면, 데이터가 없더라도 서버로 요청해줘야 한다.
			if (receiveType == 0x01)
			{
				PO.UI.Manager.Instance.ShowNetworkResponse();
				
				_game_sender.ReqRefuseToParty(join, target_hero_idx, receiveType);
				return;
			}

			if (data != null)
			{
				PO.UI.Manager.Instance.ShowNetworkResponse();
				
				data.inviteOrJoinRequested			= true;
				_game_sender.ReqRefuseToParty(join, target_hero_idx, receiveType);
				_requestedHeroIdx					= target_hero_idx;

				// A null callback leaves any callback stored by an earlier refusal in place.
				if (callback != null)
				{
					_callbackRefuse					= callback;
				}
			}
		}

		/// <summary>
		/// Refuses only the first entry of the join or invite list, passing a callback that calls
		/// this method again, so the next refusal is sent from ReceiveRefuseToParty after the
		/// previous one succeeds. An empty list sends nothing.
		/// </summary>
		public static void RequestRefuseToAll(bool join, Action callback = null)
		{
			List<PartyData> finalList				= new List<PartyData>();
			if (join)
			{
				finalList							= Account.Instance.PartyDataContainer.GetJoinDataList();
			}
			else
			{
				finalList							= Account.Instance.PartyDataContainer.GetInviteDataList();
			}

			if (finalList.Count > 0)
			{
				RequestRefuseToParty(join, finalList[0].heroIdx, 0, ()=> RequestRefuseToAll(join) );
			}
		}

		/// <summary>
		/// On error the message box shows and the stored callback stays. Replies for receiveType
		/// 0x01 stop early, since that path recorded no target. Success removes the join or invite
		/// entry for _requestedHeroIdx, notifies the list listener, resets the target, then runs
		/// the callback and clears it.
		/// </summary>
		public static void ReceiveRefuseToParty(Shared.Error_Party error_result, bool join, byte receiveType)
		{
			PO.UI.Manager.Instance.HideNetworkResponse();

			if (error_result != Shared.Error_Party.Sucess)
			{
				_showMessageBox(error_result);
				return;
			}

			if (receiveType == 0x01)
			{
				return;
			}
			
			if (join)
			{
				Account.Instance.PartyDataContainer.RemoveJoinData(_requestedHeroIdx);
			}
			else
			{
				Account.Instance.PartyDataContainer.RemoveInviteData(_requestedHeroIdx);
			}
			InviteAndJoinListModified();
			// The reset happens before the callback runs, so a refusal sent by the callback keeps
			// the target it records.
			_requestedHeroIdx				= 0;

			if (_callbackRefuse != null)
			{
				_callbackRefuse();
				_callbackRefuse				= null;
			}
		}

		/// <summary>
		/// Reacts to another hero refusing this hero's request: join refusals push a system message
		/// with their name; invite refusals show the OffReceiveContents error box for receiveType
		/// 0x01 and a named system message otherwise.
		/// </summary>
		public static void Receive_SendRefuseToParty(bool join, byte receiveType, string targetName)
		{
			if (join)
			{
				World.Instance.SystemMsgDeliverer.PushMessage(20113, targetName);
				return;
			}

			if (receiveType == 0x01)
			{
				_showMessageBox(Shared.Error_Party.OffReceiveContents);
			}
			else
			{
				World.Instance.SystemMsgDeliverer.PushMessage(20114, targetName);
			}
		}
		#endregion

		#region 초대, 참가 수락
		/// <summary>
		/// Each failed check shows a message and cancels every pending request of the same kind:
		/// for join, four or more members or elite dungeon mode; for invite, already being a member
		/// or elite dungeon mode. With no local entry for the target, the first helper card of that
		/// kind is deleted and nothing is sent; otherwise the entry is flagged, the accept sent and
		/// the target recorded.
		/// </summary>
		public static void RequestAcceptToParty(bool join, long target_hero_idx)
		{
			if (join)
			{
				if (Account.Instance.PartyDataContainer.GetMemberDataList().Count >= 4)
				{
					string title					= StringTable.GetString(85868); //파티 가입 팝업
					string desc						= StringTable.GetString(85869); //이미 최대 인원이 파티를 맺고 있습니다.
					MessageBoxManager.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
					AllCancelJoinRequest();
					return;
				}
				else if (World.Instance.getCurrentGameModeType() == GameMode.Type.Dungeon_Elite)
				{
					string title					= StringTable.GetString(85870); //파티 가입 팝업
					string desc						= StringTable.GetString(20084); //던전에서는 파티에 가입(초대)이 불가능합니다.
					MessageBoxManager.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
					AllCancelJoinRequest();
					return;
				}
			}
			else
			{
				long heroIdx						= Account.Instance.CurrentHeroData.HIDX;
				if (Account.Instance.PartyDataContainer.IsPartyMember(heroIdx))
				{
					string title					= StringTable.GetString(85870); //파티 가입 팝업
					string desc						= StringTable.GetString(20085); //파티에 가입중일때에는 파티 초대수락이 불가능 합니다.
					MessageBoxManager.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
					AllCancelInviteRequest();
					return;
				}
				else if (World.Instance.getCurrentGameModeType() == GameMode.Type.Dungeon_Elite)
				{
					string title					= StringTable.GetString(85879); //파티 초대 요청
					string desc						= StringTable.GetString(84652); //엘리트 던전에서는 파티에 가입(초대)이 불가능합니다.
					MessageBoxManager.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
					AllCancelInviteRequest();
					return;
				}
			}
			
			PartyData data							= null;

			if (join)
			{
				data								= Account.Instance.PartyDataContainer.GetJoinData(target_hero_idx);
			}
			else
			{
				data								= Account.Instance.PartyDataContainer.GetInviteData(target_hero_idx);
			}
			
			if (data == null)
			{
				if (join)
				{
					HelperCardManager helperMgr		= World.Instance.getMainUI().GetHelperCardManager();
					if (helperMgr != null)
					{
						var helper	= helperMgr.GetHelperCard_AtFirst(HelperCard.Type.PartyNoticeJoin) as HelperCard_AskIntention;
						helperMgr.DeleteHelperCard( helper );
					}
				}
				else
				{
					HelperCardManager helperMgr		= World.Instance.getMainUI().GetHelperCardManager();
					if (helperMgr != null)
					{
						var helper					= helperMgr.GetHelperCard_AtFirst(HelperCard.Type.PartyNoticeInvite) as HelperCard_AskIntention;
						helperMgr.DeleteHelperCard( helper );
					}
				}
				return;
			}
			
			data.inviteOrJoinRequested				= true;

			PO.UI.Manager.Instance.ShowNetworkResponse();
			
			_game_sender.ReqAcceptToParty(join, target_hero_idx);
			_requestedHeroIdx						= target_hero_idx;
		}

		/// <summary>
		/// An error shows the message box, and the cleanup below runs for both results: the join or
		/// invite entry for _requestedHeroIdx is removed and the first card of that kind deleted.
		/// bChannelMove adds a system message after the cleanup.
		/// </summary>
		public static void ReceiveAcceptToParty(Shared.Error_Party error_result, bool join, bool bChannelMove)
		{
			PO.UI.Manager.Instance.HideNetworkResponse();

			if (error_result != Shared.Error_Party.Sucess)
			{
				_showMessageBox(error_result);
			}

			if (join)
			{
				Account.Instance.PartyDataContainer.RemoveJoinData(_requestedHeroIdx);
				HelperCardManager helperMgr			= World.Instance.getMainUI().GetHelperCardManager();
				if (helperMgr != null)
				{
					var helper						= helperMgr.GetHelperCard_AtFirst(HelperCard.Type.PartyNoticeJoin) as HelperCard_AskIntention;
					helperMgr.DeleteHelperCard( helper );
				}
			}
			else
			{
				Account.Instance.PartyDataContainer.RemoveInviteData(_requestedHeroIdx);
				HelperCardManager helperMgr		= World.Instance.getMainUI().GetHelperCardManager();
				if (helperMgr != null)
				{
					var helper					= helperMgr.GetHelperCard_AtFirst(HelperCard.Type.PartyNoticeInvite) as HelperCard_AskIntention;
					helperMgr.DeleteHelperCard( helper );
				}
			}
			InviteAndJoinListModified();
			// Read before the reset on the next line, which sets _requestedHeroIdx to 0.
			MultiRaid.LeaderIdxAtCreated = _requestedHeroIdx;
			_requestedHeroIdx				= 0;

			//파티원이 다른 채널일 때, (본인이 초대한 사람이 다른 채널인 경우) 
			//초대자에게 '동일 채널에서 진행이 편리합니다.' 메세지 보여주기
			if (bChannelMove)
			{
				World.Instance.SystemMsgDeliverer.PushMessage(838322);
			}
		}
		#endregion

		#region 파티 탈퇴
		/// <summary>
		/// The confirm text gets a dungeon suffix in elite or single dungeons and is replaced
		/// outright by the raid text in MultiRaid mode, dropping that suffix. Confirming starts the
		/// leave after pending join requests are refused, then exits the dungeon if isDungeon was
		/// true when the popup opened; Cancel does nothing.
		/// </summary>
		public static void ReqPartyLeavePopup()
		{
			string msg									= StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_TITLE_PARTY_LEAVE);
			string emsg									= StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_RECONFIRM_PARTY_LEAVE);
			bool isDungeon						= 	World.Instance.CurrentMapInfo.GameModeType == GameMode.Type.Dungeon_Elite ||
													World.Instance.CurrentMapInfo.GameModeType == GameMode.Type.Dungeon_Single;
			if (isDungeon)
			{
				emsg += StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_PARTY_LEAVE_IN_DUNGEON);
			}
			if ( World.Instance.getCurrentGameModeType() == GameMode.Type.MultiRaid )
			{
				emsg = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_RAIDDUNGEON_PARTY_LEAVE );
			}
			
			MessageBox win								= MessageBoxManager.Instance.Show(msg, emsg, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980 );
			win.setButtonInfo( MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), ()=>
			{  
				RequestLeaveFromPartyAfterAllJoinRefuse();

				if (isDungeon)
				{
					UI.Manager.Instance.GetUIBase<WorldMainUI>().GetWidget<PO.UI.WigRightTopDungeon>().DungeonExit();
				}
			});
			
			win.setButtonInfo( MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), ()=>{} );
		}


		/// <summary>
		/// A non-member gets the not-found popup. A leader with pending join requests refuses the
		/// first one and re-enters this method from that refusal's reply; the leave request is sent
		/// once the leader has none left, or at once for a member who is not leader.
		/// </summary>
		public static void RequestLeaveFromPartyAfterAllJoinRefuse()
		{
			long heroIdx								= Account.Instance.CurrentHeroData.HIDX;
			if (!Account.Instance.PartyDataContainer.IsPartyMember(heroIdx))
			{
				ErrorHandle_NotFound_Member();
				return;
			}
			
			if (Account.Instance.PartyDataContainer.IsPartyLeader(heroIdx))
			{
				
				List<PartyData> joinList				= Account.Instance.PartyDataContainer.GetJoinDataList();
				if (joinList.Count > 0)
				{

					RequestRefuseToParty(true, joinList[0].heroIdx, 0, ()=>
					{
						RequestLeaveFromPartyAfterAllJoinRefuse();
					});
					return;
				}
			}

			RequestLeaveFromParty();
		}

		/// <summary>
		/// Does nothing for a non-member, so the callback is then neither stored nor run; for a
		/// member it sends the leave request and stores the callback for ReceiveLeaveFromParty.
		/// </summary>
		public static void RequestFromPartyCallback(Action<Shared.Error_Party> callback)
		{
			long heroIdx						= Account.Instance.CurrentHeroData.HIDX;
			if (Account.Instance.PartyDataContainer.IsPartyMember(heroIdx))
			{
				RequestLeaveFromParty();
				_callbackLeaveParty				= callback;
			}
		}

		/// <summary>
		/// The party id comes from the own member entry. _leaveParty is raised before sending so
		/// that RefreshMemberUI can tell the resulting update came from this hero's own leave.
		/// </summary>
		private static void RequestLeaveFromParty()
		{
			long heroIdx = Account.Instance.CurrentHeroData.HIDX;
			if (!Account.Instance.PartyDataContainer.IsPartyMember(heroIdx))
			{
				ErrorHandle_NotFound_Member();
				return;
			}

			PartyData partyData = Account.Instance.PartyDataContainer.GetMemberData( heroIdx );

			PO.UI.Manager.Instance.ShowNetworkResponse();
			
			_leaveParty						= true;
			
			_game_sender.ReqLeaveFromParty(partyData.partyIDX);
		}

		/// <summary>
		/// On failure the flag drops and the error box shows. On success the reason becomes Leave,
		/// both recommend lists are marked ready for a new request, and the update list is rebuilt
		/// as the current members minus this hero. With A (self), B and C it becomes B, C;
		/// RefreshMemberUI files A as left, clears the two others since self is absent, and pushes
		/// the own leave message.
		/// </summary>
		public static void ReceiveLeaveFromParty(Shared.Error_Party error_result)
		{
			PO.UI.Manager.Instance.HideNetworkResponse();

			if (_callbackLeaveParty != null)
			{
				_callbackLeaveParty(error_result);
				_callbackLeaveParty			= null;
			}
			
			if (error_result != Shared.Error_Party.Sucess)
			{
				_leaveParty					= false;

				_showMessageBox(error_result);
				return;
			}
						
			_recvUpdateReason					= Shared.PartyUpdateType.Leave;
			PartyDataContainer dataContainer	= Account.Instance.PartyDataContainer;
			dataContainer.RequestingReadyRecommandPartyList();
			dataContainer.RequestingReadyRecommandHeroList();
			
			// A copy, so removing self here leaves the list held by the container untouched.
			List<PartyData> currentMemberList	= new List<PartyData>(dataContainer.GetMemberDataList());
			long heroIdx						= Account.Instance.CurrentHeroData.HIDX;
			PartyData myData					= Account.Instance.PartyDataContainer.GetMemberData( heroIdx );
			currentMemberList.Remove( myData );
			_recvUpdatedMemberDataList			= new List<Shared.PartyMemberData>();
			for (int i = 0; i < currentMemberList.Count; i++)
			{
				_recvUpdatedMemberDataList.Add( PartyDataToPartyMemberData( currentMemberList[i] ) );
			}
			
			RefreshMemberUI();
			// Needed when more than one member stayed behind, since RefreshMemberUI resets the
			// flag only when one or no members remain.
			_leaveParty							= false;
		}
		#endregion

		#region 파티장 위임
		/// <summary>
		/// Needs a stored member entry for idx, or only the not-found popup shows. Confirming
		/// refuses pending join requests before the turnover, using the party id from the target's
		/// entry, then closes the other-hero menu if it is open.
		/// </summary>
		public static void MandatePartyLeader( long idx, string name )
		{
			PartyData data							= Account.Instance.PartyDataContainer.GetMemberData(idx);
			if (data == null)
			{
				ErrorHandle_NotFound_Member();
				return;
			}

			string title							= StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_TITLE_PARTY_LEADER);
			string emsg								= StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_RECONFIRM_PARTY_LEADER, name);
			MessageBox win							= MessageBoxManager.Instance.Show(title, emsg, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
			win.setButtonInfo( MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), ()=>
			{
				_RequestTurnOverPartyOwnerAfterAllJoinRefuse(data.partyIDX, idx);

				OtherHeroMenu menu	= World.Instance.getMainUI().GetUI<OtherHeroMenu>(PO.UI.Manager.Layer.MIDDLE);
				if (menu != null)
				{
					menu.Close();
				}
			});

			win.setButtonInfo( MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), ()=>{} );
		}

		/// <summary>
		/// Re-checks when the player confirms and again after each refusal round trip: only the
		/// leader may hand over, not on a dungeon map, and the target must still be a member.
		/// Pending join requests are refused first by re-entering this method from a refusal's
		/// callback.
		/// </summary>
		private static void _RequestTurnOverPartyOwnerAfterAllJoinRefuse(int partyIDX, long target_hero_idx)
		{
			long heroIdx							= Account.Instance.CurrentHeroData.HIDX;
			if (!Account.Instance.PartyDataContainer.IsPartyLeader(heroIdx))
			{
				World.Instance.SystemMsgDeliverer.PushMessage(20089); //파티장만 파티장 위임이 가능 합니다.
				return;
			}
			else if (World.Instance.CurrentMapInfo.MapType == MapType.Dungeon)
			{
				World.Instance.SystemMsgDeliverer.PushMessage(20090); //던젼에서는 파티장 위임을 할수 없습니다.
				return;
			}
			else if (Account.Instance.PartyDataContainer.GetMemberData(target_hero_idx) == null)
			{
				ErrorHandle_NotFound_Member();
				return;
			}

			List<PartyData> joinList				= Account.Instance.PartyDataContainer.GetJoinDataList();
			if (joinList.Count > 0)
			{
				RequestRefuseToParty(true, joinList[0].heroIdx, 0, ()=>
				{
					_RequestTurnOverPartyOwnerAfterAllJoinRefuse(partyIDX, target_hero_idx);
				});
				return;
			}

			_RequestTurnOverPartyOwner(partyIDX, target_hero_idx);
		}

		/// <summary>
		/// Records the target; the turnover reply itself only reports errors.
		/// </summary>
		private static void _RequestTurnOverPartyOwner(int partyIDX, long target_hero_idx)
		{
			PO.UI.Manager.Instance.ShowNetworkResponse();

			_game_sender.ReqTurnOverPartyOwner(partyIDX, target_hero_idx);
			_requestedHeroIdx					= target_hero_idx;
		}
		
		/// <summary>
		/// Nothing to do on success here; RefreshMemberUI pushes the new-leader messages when an
		/// update carries TurnOverOwner.
		/// </summary>
		public static void ReceiveTurnOverPartyOwner(Shared.Error_Party error_result)
		{
			PO.UI.Manager.Instance.HideNetworkResponse();
			if (error_result != Shared.Error_Party.Sucess)
			{
				_showMessageBox(error_result);
				return;
			}
		}
		#endregion

		#region Sync
		/// <summary>
		/// Only heroes with a member entry are updated. battlePower takes the value of the first
		/// stat whose StatType is 4001, or 0 when none matches, and the find window refreshes if it
		/// is active.
		/// </summary>
		public static void Receive_Stat_Sync (UnitRef syncUnit, List<Shared.StatBase> kStatData)
		{
			if (false == Ref.check( syncUnit )) return;
			if (!syncUnit.Is<Hero>()) return;
			
			long syncHeroIdx				= syncUnit.asHero().get().HeroIdx;
			PartyData data					= Account.Instance.PartyDataContainer.GetMemberData(syncHeroIdx);
			if ( data != null )
			{
				int statvalue				= 0;
				for ( int i = 0; i < kStatData.Count; i++ )
				{
					if (kStatData[i].StatType == 4001)
					{
						statvalue			= kStatData[i].Value;
						break;
					}
				}
				data.battlePower			= statvalue;
			
				//리프레쉬
				WorldMainUI mainUI			= World.Instance.getMainUI();
				if (mainUI != null && mainUI.GetWindowManager().IsActiveWindow(UI.WinID.PartyFind))
				{
					WinPartyFind win		= mainUI.GetUI<WinPartyFind>(PO.UI.Manager.Layer.MIDDLE);
					if (win != null)
					{
						win.Refresh();
					}
				}
			}
		}
		#endregion

		#region 파티원 퇴장
		/// <summary>
		/// Same confirmation flow as MandatePartyLeader, but the expel request is sent without
		/// refusing pending join requests first.
		/// </summary>
		public static void KickPartyMember( long idx, string name )
		{
			PartyData data							= Account.Instance.PartyDataContainer.GetMemberData(idx);
			if (data == null)
			{
				ErrorHandle_NotFound_Member();
				return;
			}

			string title							= StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_TITLE_PARTY_KICKED);
			string emsg								= StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_SYSTEM_MESSAGE_RECONFIRM_PARTY_KICKED, name);
			MessageBox win							= MessageBoxManager.Instance.Show(title, emsg, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
			win.setButtonInfo( MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), ()=>
			{
				_RequestExpelFromParty(data.partyIDX, idx);

				OtherHeroMenu menu = World.Instance.getMainUI().GetUI<OtherHeroMenu>(PO.UI.Manager.Layer.MIDDLE);
				if (menu != null)
				{
					menu.Close();
				}
			});

			win.setButtonInfo( MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), ()=>{} );
		}

		/// <summary>
		/// Checked at confirm time: only the leader may expel, and not on a dungeon map.
		/// </summary>
		private static void _RequestExpelFromParty(int partyIDX, long target_hero_idx)
		{
			long heroIdx						= Account.Instance.CurrentHeroData.HIDX;
			if (!Account.Instance.PartyDataContainer.IsPartyLeader(heroIdx))
			{
				World.Instance.SystemMsgDeliverer.PushMessage(20104); //파티장만 파티 멤버 추방이 가능 합니다.
				return;
			}
			else if (World.Instance.CurrentMapInfo.MapType == MapType.Dungeon)
			{
				World.Instance.SystemMsgDeliverer.PushMessage(20091); //던젼에서는 파티원을 퇴장 시킬수 없습니다.
				return;
			}
			
			PO.UI.Manager.Instance.ShowNetworkResponse();

			_game_sender.ReqExpelFromParty(partyIDX, target_hero_idx);
			_requestedHeroIdx					= target_hero_idx;
		}
		
		/// <summary>
		/// Nothing to do on success here; RefreshMemberUI files members missing from an update with
		/// reason Expel as expelled.
		/// </summary>
		public static void ReceiveExpelFromParty(Shared.Error_Party error_result)
		{
			PO.UI.Manager.Instance.HideNetworkResponse();
			if (error_result != Shared.Error_Party.Sucess)
			{
				_showMessageBox(error_result);
				return;
			}
		}
		#endregion
		
		#region PartyFind
		/// <summary>
		/// Name search; the reply is handled by ReceiveFindPartyHeroByName.
		/// </summary>
		public static void RequestFindPartyHeroByName(string target_hero_name)
		{
			PO.UI.Manager.Instance.ShowNetworkResponse();
			
			_game_sender.ReqFindPartyHeroByName(target_hero_name);
		}

		/// <summary>
		/// Failure shows the error, resets the search button and refreshes the window if it exists.
		/// Success replaces the find list with one PartyData per result, battle power included, and
		/// shows them in the find window.
		/// </summary>
		public static void ReceiveFindPartyHeroByName(Shared.Error_Party partySysMsg, List<Shared.PartyHeroRecommendData> hero_recommend_data_list)
		{
			PO.UI.Manager.Instance.HideNetworkResponse();

			WinPartyFind win								= World.Instance.getMainUI().GetWindow<WinPartyFind>(UI.WinID.PartyFind);
			if (partySysMsg != Shared.Error_Party.Sucess)
			{
				_showMessageBox(partySysMsg);
				
				if (win != null)
				{
					win.SetSearchButton(false);
					win.Refresh();
				}
				return;
			}
			
			Account.Instance.PartyDataContainer.ClearFindList();
			List<PartyData> result							= new List<PartyData>();
			for (int i = 0; i < hero_recommend_data_list.Count; i++)
			{
				PartyData partyData 						= _HeroZoneDataToPartyData(hero_recommend_data_list[i].HeroZoneData);
				partyData.battlePower						= hero_recommend_data_list[i].BattlePower;
				result.Add( partyData );
				Account.Instance.PartyDataContainer.AddFindList(partyData);
			}
			
			win.DisplayFindRecommandHero( result );
		}
		
		/// <summary>
		/// Comment search for parties; the reply is handled by ReceiveFindPartyByComment.
		/// </summary>
		public static void RequestFindPartyByComment(string find_comment)
		{
			PO.UI.Manager.Instance.ShowNetworkResponse();
			
			_game_sender.ReqGetRecommendPartyByComment(find_comment);
		}

		/// <summary>
		/// Like the hero search reply, but each PartyData wraps the received party info as its
		/// partyInfo and starts unflagged.
		/// </summary>
		public static void ReceiveFindPartyByComment(Shared.Error_Party partySysMsg, List<Shared.PartyInfoData> party_data_info_list)
		{
			PO.UI.Manager.Instance.HideNetworkResponse();

			WinPartyFind win									= World.Instance.getMainUI().GetWindow<WinPartyFind>(UI.WinID.PartyFind);
			if (partySysMsg != Shared.Error_Party.Sucess)
			{
				_showMessageBox(partySysMsg);
				
				if (win != null)
				{
					win.SetSearchButton(false);
					win.Refresh();
				}

				return;
			}
			
			Account.Instance.PartyDataContainer.ClearFindList();
			List<PartyData> result								= new List<PartyData>();
			for (int i = 0; i < party_data_info_list.Count; i++)
			{
				// partyInfo keeps the received party info; the leader's second class is copied
				// onto it.
				PartyData newData								= new PartyData();
				newData.partyIDX								= party_data_info_list[i].PartyIdx;

				newData.partyInfo								= party_data_info_list[i];
				newData.inviteOrJoinRequested					= false;
				newData.partyInfo.OwnerHeroSecondClassID		= party_data_info_list[i].OwnerHeroSecondClassID;
				
				result.Add( newData );
				Account.Instance.PartyDataContainer.AddFindList( newData );
			}
			win.DisplayFindRecommandParty( result );
		}


		/// <summary>
		/// While the recommend-hero packet type is locked, nothing is sent and recvDoneCallback
		/// runs at once against the current list. Otherwise the lock is set with 5, the indicator
		/// shown, the callback stored and the request sent.
		/// </summary>
		public static void RequestGetRecommendPartyHero( Action recvDoneCallback )
		{
			if( false == Network.PacketChecker.Instance.IsLock(Network.PacketCheckType.Party_Recommend_Hero) )
			{
				Network.PacketChecker.Instance.Lock(Network.PacketCheckType.Party_Recommend_Hero, 5);
				PO.UI.Manager.Instance.ShowNetworkResponse();

				_callbackRecommandHeroListRecvDone				= recvDoneCallback;

				_game_sender.ReqGetRecommendPartyHero();
			}
			else if( null != recvDoneCallback )
			{
				recvDoneCallback();
			}
		}

		/// <summary>
		/// The list is cleared before the result check, so a failed reply leaves it empty, and the
		/// callback runs either way without an error box. Only entries whose HeroPParamID is found
		/// in the hero table and whose name is not empty are added.
		/// </summary>
		public static void ReceiveGetRecommendPartyHero(Shared.Error_Party party_sys_msg, List<Shared.PartyHeroRecommendData> party_hero_recommend_data_list)
		{
			PO.UI.Manager.Instance.HideNetworkResponse();
			Account.Instance.PartyDataContainer.ClearRecommandHeroList();
			if (party_sys_msg == Shared.Error_Party.Sucess)
			{
				Dictionary<int, PParam3.PParamData_One.Data_Hero> heroDataList	= PParam.Instance.GetAllData_Hero();

				for( int i=0; i< party_hero_recommend_data_list.Count; ++i )
				{
					// FindData scans the hero table for each entry; an entry whose HeroPParamID
					// matches no table row, or whose name is empty, is skipped.
					if( PParam.FindData(heroDataList, (PParam3.PParamData_One.Data_Hero v)=>(v.ID == party_hero_recommend_data_list[i].HeroZoneData.HeroPParamID)) != null && false == string.IsNullOrEmpty(party_hero_recommend_data_list[i].HeroZoneData.HeroName) )
					{
						var recommandHeroData						= _HeroZoneDataToPartyData(party_hero_recommend_data_list[i].HeroZoneData);
						recommandHeroData.partyContentsType			= PartyData.PartyContentsType.Party;
						recommandHeroData.quickMessageType			= PartyData.QuickMsgType.None;
						recommandHeroData.battlePower				= party_hero_recommend_data_list[i].BattlePower;
						Account.Instance.PartyDataContainer.AddRecommandHeroListData(recommandHeroData);
					}
				}			
			}

			if( null != _callbackRecommandHeroListRecvDone )
				_callbackRecommandHeroListRecvDone();
		}

		/// <summary>
		/// Same lock pattern as RequestGetRecommendPartyHero, for the party list.
		/// </summary>
		public static void RequestGetRecommendParty( Action recvDoneCallback )
		{
			if( false == Network.PacketChecker.Instance.IsLock(Network.PacketCheckType.Party_Recommend_Party) )
			{
				Network.PacketChecker.Instance.Lock(Network.PacketCheckType.Party_Recommend_Party, 5);
				PO.UI.Manager.Instance.ShowNetworkResponse();

				_callbackRecommandPartyListRecvDone				= recvDoneCallback;

				_game_sender.ReqGetRecommendParty();
			}
			else if( null != recvDoneCallback )
			{
				recvDoneCallback();
			}
		}

		/// <summary>
		/// Also cleared before the check, so a failure leaves the party list empty; each party gets
		/// the default remain time and starts unflagged.
		/// </summary>
		public static void ReceiveGetRecommendParty(Shared.Error_Party party_sys_msg, List<Shared.PartyInfoData> party_data_info_list)
		{
			PO.UI.Manager.Instance.HideNetworkResponse();
			Account.Instance.PartyDataContainer.ClearRecommandPartyList();
			if (party_sys_msg == Shared.Error_Party.Sucess)
			{
				for (int i = 0; i < party_data_info_list.Count; i++)
				{
					var recommandPartyData							= new PartyData();

					recommandPartyData.partyIDX						= party_data_info_list[i].PartyIdx;
					recommandPartyData.partyInfo					= party_data_info_list[i];
					recommandPartyData.remainMilliSecTime			= REMAIN_TIME_MILLISEC;
					recommandPartyData.partyContentsType			= PartyData.PartyContentsType.Party;
					recommandPartyData.quickMessageType				= PartyData.QuickMsgType.None;
					recommandPartyData.inviteOrJoinRequested		= false;
					recommandPartyData.partyInfo.OwnerHeroSecondClassID = party_data_info_list[i].OwnerHeroSecondClassID;
					Account.Instance.PartyDataContainer.AddRecommandPartyListData(recommandPartyData);
				}
			}

			if( null != _callbackRecommandPartyListRecvDone )
				_callbackRecommandPartyListRecvDone();
		}
		#endregion


		#region Recv_Upd_PartyMemberDatas
		/// <summary>
		/// Public entry point that forwards to the private version unchanged.
		/// </summary>
		public static void Received_UpdatePartyMemberDatas(Shared.PartyUpdateType updateReason, List<Shared.PartyMemberData> updatedMemberDataList, int partyUIDX, bool refreshUI)
		{
			_Received_UpdatePartyMemberDatas(updateReason, updatedMemberDataList, partyUIDX, refreshUI);
		}
		
		/// <summary>
		/// The statics are written first because RefreshMemberUI reads them. An Enter update while
		/// no members are stored also requests the full party info with no callback. Then the UI
		/// refresh runs if asked, Expel and TimeOver mark both recommend lists ready for a new
		/// request, and the two change callbacks and the chat party update follow in that order.
		/// </summary>
		private static void _Received_UpdatePartyMemberDatas(Shared.PartyUpdateType updateReason, List<Shared.PartyMemberData> updatedMemberDataList, int partyUIDX, bool refreshUI)
		{
			_recvUpdateReason						= updateReason;
			_recvUpdatedMemberDataList				= updatedMemberDataList;
			_recvPartyUIDX							= partyUIDX;

			if (updateReason == Shared.PartyUpdateType.Enter && Account.Instance.PartyDataContainer.GetMemberDataList().Count == 0)
			{
				RequestGetPartyInfo(null);
			}
			
			if (refreshUI)
			{
				RefreshMemberUI();
			}
			
			if (updateReason == Shared.PartyUpdateType.Expel || updateReason == Shared.PartyUpdateType.TimeOver)
			{
				PartyDataContainer dataContainer	= Account.Instance.PartyDataContainer;
				dataContainer.RequestingReadyRecommandPartyList();
				dataContainer.RequestingReadyRecommandHeroList();
			}

			if (CallbackPartyMemberChanged != null)
			{
				CallbackPartyMemberChanged(updateReason);
			}
			if( MemberRefreshCallback != null )
			{
				MemberRefreshCallback();
			}
			Singleton<ChatManager>.Instance.UpdateParty();
		}
		#endregion
		
		#region 파티UI 갱신
		//서버에서 파티원이 변경되었다고 보내줄 때 호출
		//범위: 헬퍼, 파티 포트레이트, 엔드 포인트 
		public static void RefreshMemberUI(bool updateMiniMap = true)
		{
			// Diffs _recvUpdatedMemberDataList against the stored members: stored ones present in
			// the update are refreshed in place, unknown ones become new members, and stored ones
			// missing are filed as left or expelled. It then handles dissolution, rebuilds
			// portraits, pushes one message per change, rebuilds map and minimap markers, and
			// cancels pending requests to fit the new state. The member list changes before any UI
			// check, so those changes happen even with no main UI.
			List<PartyData>					currentMember		= Account.Instance.PartyDataContainer.GetMemberDataList();
			List<PartyData>					newMemberList		= new List<PartyData>(); //새로 들어온 파티원	
			List<PartyData>					leaveMemberList		= new List<PartyData>(); //탈퇴한 파티원
			List<PartyData>					expelMemberList		= new List<PartyData>(); //강제 추방된 파티원
			List<PartyData>					updateMemberList	= new List<PartyData>(); //업데이트 된 파티원

			bool my_leave										= false;
			
			if (_recvUpdatedMemberDataList == null)
			{
				_recvUpdatedMemberDataList					= new List<Shared.PartyMemberData>();
			}

			// Members are matched by HIDX; matched entries take HP, level, zone, position and
			// leader flag from the update.
			for (int i = 0; i < _recvUpdatedMemberDataList.Count; i++)
			{
				long checkHeroIdx						= _recvUpdatedMemberDataList[i].HeroZoneData.HIDX;
				PartyData updateData					= currentMember.Find( v=>(v.heroIdx == checkHeroIdx) );
				if(updateData != null)
				{
					//이미 파티원 리스트에 존재하는 사람이면 파티원 업데이트 리스트에 추가
					updateData.heroCurrHP				= _recvUpdatedMemberDataList[i].CurHP;
					updateData.heroMaxHP				= _recvUpdatedMemberDataList[i].MaxHP;
					updateData.heroLv					= _recvUpdatedMemberDataList[i].HeroZoneData.Level;
					updateData.zonePParamID				= _recvUpdatedMemberDataList[i].HeroZoneData.ZonePParamID;
					updateData.position					= new Vector3(_recvUpdatedMemberDataList[i].HeroZoneData.fPosX
																	, _recvUpdatedMemberDataList[i].HeroZoneData.fPosY
																	, _recvUpdatedMemberDataList[i].HeroZoneData.fPosZ );
					//위임으로 인해 파티장이 변경되었을 수도 있으니 처리
					updateData.isLeader					= _recvUpdatedMemberDataList[i].IsOwner;
					updateMemberList.Add( updateData );
				}
				else
				{
					//새로 들어온 파티원을 등록
					PartyData newJoinData				= _PartyMemberDataToPartyData(_recvUpdatedMemberDataList[i], _recvPartyUIDX);
					newJoinData.partyContentsType		= PartyData.PartyContentsType.Party;
					newJoinData.quickMessageType		= PartyData.QuickMsgType.None;
					newMemberList.Add( newJoinData );					
					Account.Instance.PartyDataContainer.RemoveRecommandHeroListData( newJoinData.heroIdx );
					Account.Instance.PartyDataContainer.RemoveRecommandPartyListData( newJoinData.partyIDX );					
				}
			}
			
			//탈퇴 한 사람
			for (int i = 0; i < currentMember.Count; i++)
			{
				// A stored member missing from the update counts as left when the reason is Leave
				// or LeaveAll or the member was leader, and as expelled when the reason is Expel
				// or TimeOver; with any other reason they stay in the list. A missing leader is
				// always filed as left, even under Expel.
				long checkHeroIdx						= currentMember[i].heroIdx;
				if (_recvUpdatedMemberDataList.Exists(v=>(v.HeroZoneData.HIDX == checkHeroIdx)) == false)
				{
					if (_recvUpdateReason == Shared.PartyUpdateType.Leave
					 || _recvUpdateReason == Shared.PartyUpdateType.LeaveAll
					 || currentMember[i].isLeader == true )
					{
						// 1) 위임으로 인해 파티장이 변경됐는데
						//    이전 파티장이 탈퇴한 경우, 파티원만 남아 있는데
						//    새로 들어온 파티장이 탈퇴한 경우라면
						currentMember[i].isLeader		= false;
						leaveMemberList.Add( currentMember[i] );
					}
					else if (_recvUpdateReason == Shared.PartyUpdateType.Expel
						  || _recvUpdateReason == Shared.PartyUpdateType.TimeOver )
					{
						expelMemberList.Add( currentMember[i] );
					}				
				}
			}
			
			//초기화
			for (int i = 0; i < leaveMemberList.Count; i++)
			{
				// Removals run before additions, and all of them after both scans, so neither scan
				// sees the list change under it.
				currentMember.Remove( leaveMemberList[i] );
			}
			for (int i = 0; i < expelMemberList.Count; i++)
			{
				currentMember.Remove( expelMemberList[i] );
			}
			for (int i = 0; i < newMemberList.Count; i++)
			{
				currentMember.Add( newMemberList[i] );
			}

			// One or no members left means the party is gone: the last member joins the leave list
			// and the list is cleared. my_leave is true when the own leave flag was not raised;
			// with A (self) and B where B leaves, A remains alone, my_leave becomes true, the own
			// leave message is suppressed and B's leave message is pushed.
			if (currentMember.Count <= 1)
			{
				if (currentMember.Count == 1)
				{
					currentMember[0].isLeader			= false;
					leaveMemberList.Add( currentMember[0] );		//나만 파티에 남음
					currentMember.Clear();
				}
								
				my_leave							= !_leaveParty;
				_leaveParty							= false;
			}
			else //Left
			{
				// Several members remain but self is not among them, so the list is cleared and no
				// portraits are built for this hero.
				long myHeroIdx						= Account.Instance.CurrentHeroData.HIDX;
				if (currentMember.Exists(p=>p.heroIdx == myHeroIdx) == false)
				{
					currentMember.Clear();
				}
			}

			// Everything below is UI; without a WorldMainUI it stops here, with the member list
			// already updated.
			WorldMainUI mainUI							= UI.Manager.Instance.UIBase as WorldMainUI;
			if (mainUI == null) return;

			if (mainUI.GetWindowManager().GetTopWindowID() == UI.WinID.PartyFind)
			{
				WinPartyFind win	= mainUI.GetWindow<WinPartyFind>(UI.WinID.PartyFind);
				win.Refresh();
			}

			long myIdx							= Account.Instance.CurrentHeroData.HIDX;
			PartyData mydata					= currentMember.Find(v=>(v.heroIdx == myIdx));
			PartyData leader					= currentMember.Find( v=>v.isLeader );
			WigHeroPortrait heroPortrait		= mainUI.WigHeroPortrait;
			// Each missing widget returns early and skips all later portraits, messages, markers
			// and request cancelling.
			if (heroPortrait == null) return;

			heroPortrait.UpdatePartyDisplay( mydata );
			WigMainHelper wigMainHelper			= mainUI.GetWidget<WigMainHelper>();
			if (wigMainHelper == null) return;
			WigPartyMemberPortrait wigPartyPortrait		= World.Instance.getMainUI().GetWidget<WigPartyMemberPortrait>();
			if( wigPartyPortrait == null )	return;
			
			// Portraits are rebuilt from scratch each call, one per other member, and each
			// member's computed state is also stored on its entry; with no own entry none are
			// built.
			wigPartyPortrait.DestroyAll();

			if (mydata != null)
			{
				for (int it = 0; it < currentMember.Count; it++)
				{
					if (currentMember[it] != mydata)
					{
						//파티원 포트레이트 생성
						PartyMemberPortrait portrait= wigPartyPortrait.CreateMemberPortrait();
						var curState				= _CheckMemberState(currentMember[it]);
						_SetPartyDataDisplay(portrait, currentMember[it], curState);
						currentMember[it].state		= curState;
					}
				}
			}
			
			// A turnover message is pushed only for the member now flagged leader: the self
			// message when it is this hero, a named one otherwise.
			for (int i = 0; i < updateMemberList.Count; ++i )			
			{
				if (updateMemberList[i].heroIdx == myIdx)
				{
					heroPortrait.UpdatePartyDisplay( updateMemberList[i] );
					if (_recvUpdateReason == Shared.PartyUpdateType.TurnOverOwner && true == updateMemberList[i].isLeader)
					{
						World.Instance.SystemMsgDeliverer.PushMessage(20092); //690001//파티장이 되었습니다.
					}
				}
				else
				{
					if (_recvUpdateReason == Shared.PartyUpdateType.TurnOverOwner && true == updateMemberList[i].isLeader)
					{
						World.Instance.SystemMsgDeliverer.PushMessage(20105, updateMemberList[i].heroName); //690002//%s님이 새로운 파티장이 되었습니다.
					}

					_UpdateNameLabelColor( updateMemberList[i].heroIdx );
				}
			}

			// The own leave message shows unless my_leave is set. Others' leave messages need
			// reason Leave and either this hero not leaving or a dissolution caused by the others;
			// when this hero's own leave dissolves a two-member party, only the own message
			// appears.
			bool iamInLeaveMemberList					= leaveMemberList.Exists(v=>(v.heroIdx == myIdx));
			for (int l = 0; l < leaveMemberList.Count; l++)
			{
				if (leaveMemberList[l].heroIdx == myIdx)
				{
					if (false == my_leave)
					{
						heroPortrait.UpdatePartyDisplay(leaveMemberList[l]);
						World.Instance.SystemMsgDeliverer.PushMessage(20106); //파티를 탈퇴했습니다.
					}
				}
				else
				{
					if ((false == iamInLeaveMemberList || true == my_leave) && _recvUpdateReason == Shared.PartyUpdateType.Leave) //파티원이 나만 남았는지 체크
					{
						World.Instance.SystemMsgDeliverer.PushMessage(20107, leaveMemberList[l].heroName); //%s님이 파티에서 탈퇴했습니다.
					}

					_UpdateNameLabelColor( leaveMemberList[l].heroIdx );
				}
			}

			// An expelled self gets the own message; others get a named message and a label color
			// update.
			for (int l = 0; l < expelMemberList.Count; l++)
			{
				if (expelMemberList[l].heroIdx == myIdx)
				{
					World.Instance.SystemMsgDeliverer.PushMessage(20108); //파티에서 강제 퇴장 당했습니다.
				}
				else
				{
					World.Instance.SystemMsgDeliverer.PushMessage(20109, expelMemberList[l].heroName); //%s님이 파티에서 강제 퇴장 당했습니다.
					_UpdateNameLabelColor( expelMemberList[l].heroIdx );
				}
			}

			// True only when this hero is new and a leader other than itself exists; then a single
			// joined message names the leader, the invite entry for _requestedHeroIdx is removed,
			// and the per-newcomer messages below are suppressed.
			bool newJoinMe		= newMemberList.Exists( v=>(v.heroIdx == myIdx) ) && leader != null && leader.heroIdx != myIdx;
			//내가 새로 들어왔을 경우
			if (newJoinMe)
			{
				World.Instance.SystemMsgDeliverer.PushMessage(113315, leader.heroName ); //파티에 가입되었습니다.
				Account.Instance.PartyDataContainer.RemoveInviteData(_requestedHeroIdx);
			}
			for (int i = 0; i < newMemberList.Count; i++)
			{
				if (false == newJoinMe)
				{
					World.Instance.SystemMsgDeliverer.PushMessage(20110, newMemberList[i].heroName ); //파티에 새로운 멤버가 가입했습니다.
				}
				
				if (newMemberList[i].heroIdx != myIdx)
				{
					_UpdateNameLabelColor( newMemberList[i].heroIdx );
				}
			}

			//맵 오브젝트 갱신
			if (updateMiniMap && World.Instance.LoadCompleted)
			{
				// Runs only with updateMiniMap and a loaded world. Minimap party markers are
				// rebuilt for other members in this hero's zone: a loaded hero unit is added as a
				// hero object, otherwise a marker goes at the stored position. mydata is not null
				// whenever this loop meets another member, since the list was cleared above
				// whenever self was absent.
				RefreshAllMapPartyObject();

				WigMinimap miniMap	= mainUI.GetWidget<WigMinimap>();
				if (miniMap != null)
				{
					miniMap.DestroyParty();
					for (int i = 0; i < currentMember.Count; i++)
					{
						if (currentMember[i].heroIdx != myIdx)
						{
							if (mydata.zonePParamID == currentMember[i].zonePParamID)
							{
								var partyMemberObject = Singleton<UnitManager>.Instance.getAllHeroes().Find(v=>(v.get().HeroIdx == currentMember[i].heroIdx));
								if (partyMemberObject == null)
								{
									miniMap.AddPartyMemberObject(currentMember[i].heroIdx, currentMember[i].position);
								}
								else
								{
									miniMap.AddHeroObject( partyMemberObject );
								}
							}
						}
					}
				}
			}

			// Only with a WigLeftTopField widget. In a party of two or more, all received invites
			// are refused and that list cleared, and a member who is not leader also refuses all
			// join requests. Otherwise all join requests are refused, that list cleared, and the
			// party setting fields reset to their defaults.
			if (mainUI.GetWidget<WigLeftTopField>() != null)
			{
				if (currentMember.Count > 1 && mydata != null)
				{
					//다른 파티에 초대를 한 상태에서, 내가 파티장인 파티에 들어 갈 경우 러프하게 캔슬 시킨다.
					AllCancelInviteRequest();
					// Cleared right after the first refusal is sent, so the chained
					// RequestRefuseToAll call finds an empty list and sends nothing more.
					Account.Instance.PartyDataContainer.GetInviteDataList().Clear();

					//나를 초대해준 사람들 중 파티장이면 남겨두고, 아닌 사람만 초대 취소한다.
					//만약, 파티장이 아닌 사람에게 초대를 도중에 받았을경우라면 초대를 거절한다.
					if (!mydata.isLeader)
					{
						AllCancelJoinRequest();
					}
				}
				else
				{
					//파티가 끊어지면 파티와 관련된 정보들을 리프레시 해준다.
					AllCancelJoinRequest();
					Account.Instance.PartyDataContainer.GetJoinDataList().Clear();

					Shared.PartyInfoBase base_info	= Account.Instance.PartyDataContainer.GetPartyInfoBase();
					base_info.PartyComment			= string.Empty;
					base_info.AcceptableLevel		= 1;
					base_info.EnableApply			= 1;	//동네 지킴이 요청
					base_info.MapType				= 0;
				}
			}

			wigMainHelper.Reposition(true);
		}

		//업데이트 해야할 파티원 포트레이트의 HP값만 갱신
		public static void UpdatePartyMemberHpData(int unitIdx, int current_hp)
		{
			// Ignores this account's own unit and anything that is not a loaded hero with party
			// membership. Stores the new HP, recomputes the state, updates the portrait state, and
			// refreshes an active find window.
			if (Account.Instance.CurrentUnitIdx == unitIdx)
			{
				return;
			}
			
			UnitRef ru						= Singleton<UnitManager>.Instance.getUnit( unitIdx );
			if (false == Ref.check(ru)) return;
			
			HeroRef rh						= ru.asHero();
			if (false == Ref.check( rh )) return;

			if (Account.Instance.PartyDataContainer.IsPartyMember( rh.get().HeroIdx) == false)
				return;
			
			PartyData data					= Account.Instance.PartyDataContainer.GetMemberData( rh.get().HeroIdx );
			if( data != null )
			{
				data.heroCurrHP				= current_hp;
				
				var curState				= _CheckMemberState( data );
				data.state					= curState;
				_updatePartyPortraitState(rh.get().HeroIdx, curState );


				if (null != World.Instance)
				{
					WorldMainUI mainUI					= World.Instance.getMainUI();
					if( mainUI != null && mainUI.GetWindowManager().IsActiveWindow( UI.WinID.PartyFind ) )
					{
						mainUI.GetUI<WinPartyFind>(PO.UI.Manager.Layer.MIDDLE).Refresh();
					}
				}
			}
			
			// Runs even when no member entry was returned, using the live unit's max HP rather
			// than the stored heroMaxHP.
			_updatePartyPortraitHp(rh.get().HeroIdx, current_hp, (int)rh.get().getMaxHP());
		}
		
		public static void Send_SyncPartyMember(long heroIdx, short level, int curHp, int maxHp, int zonePParamID, Vector3 pos, int battlePower)
		{
			// Applies a sync for another member: ignores self and non-members, overwrites level,
			// HP, zone, position and battle power, recomputes the state, then updates the portrait
			// level, state and HP, the minimap and map markers, and the name from the loaded unit.
			if (heroIdx == Account.Instance.CurrentHeroData.HIDX)
			{
				return;
			}

			if (Account.Instance.PartyDataContainer.IsPartyMember(heroIdx) == false)
				return;
			
			PartyData data						= Account.Instance.PartyDataContainer.GetMemberData( heroIdx );
			data.heroLv							= level;
			data.heroCurrHP						= curHp;
			data.heroMaxHP						= maxHp;
			data.zonePParamID					= zonePParamID;
			data.position						= pos;
			data.battlePower					= battlePower;


			var curState						= _CheckMemberState(data);
			data.state							= curState;
			UpdatePartyPortraitLv(	heroIdx, level);
			_updatePartyPortraitState( heroIdx, curState);
			_updatePartyPortraitHp(	heroIdx, curHp, maxHp );
			_updatePartyPosition(	heroIdx, zonePParamID, pos );
			_updatePartyHeroName(heroIdx);

			if (null != World.Instance)
			{
				WorldMainUI mainUI					= World.Instance.getMainUI();
				if( mainUI != null && mainUI.GetWindowManager().IsActiveWindow( UI.WinID.PartyFind ) )
				{
					mainUI.GetUI<WinPartyFind>(PO.UI.Manager.Layer.MIDDLE).Refresh();
				}
			}
		}
		#endregion

		#region PartyPortrait
        #region 업데이트 호출 함수
		public static void _updatePartyHeroName(long heroIdx)
		{
			// Only a loaded hero unit can supply the name; otherwise the portrait keeps its
			// current name.
			var updateHero						= Singleton<UnitManager>.Instance.getAllHeroes().Find(x => Ref.check(x) && x.get().HeroIdx == heroIdx);
			if (Ref.check(updateHero))
			{
				WorldMainUI mainUI					= World.Instance.getMainUI();
				if (mainUI == null)					return;

				WigPartyMemberPortrait wigPartyPortrait = mainUI.GetWidget<WigPartyMemberPortrait>();
				if (wigPartyPortrait == null)		return;

				PartyMemberPortrait portrait		= wigPartyPortrait.GetMemberPortrait( heroIdx );
				if (portrait == null)				return;

				portrait.SetHeroName( updateHero.get().Name );
			}
		}
		
		//업데이트 해야할 파티원 포트레이트의 좌표값과 지역값, 미니맵 좌표값을 갱신
		public static void _updatePartyPosition(long heroIdx, int zonePParamID, Vector3 pos)
		{
			// A member in another zone than this hero loses its minimap marker; one in the same
			// zone has it moved, keyed by the hero index as a string. The area map marker is
			// updated either way.
			WorldMainUI mainUI					= World.Instance.getMainUI();
			if (mainUI == null)					return;

			WigMinimap miniMap					= mainUI.GetWidget<WigMinimap>();
			if (miniMap != null)
			{
				// Reads this hero's own member entry, so this relies on this hero being in the
				// party.
				if (Account.Instance.PartyDataContainer.GetMemberData(Account.Instance.CurrentHeroData.HIDX).zonePParamID != zonePParamID)
				{
					miniMap.DeletePartyObj(heroIdx);
				}
				else
				{   
					miniMap.PartyObjectUpdate(heroIdx.ToString(), pos);
				}
			}
			
			_updateMapPartyObject( heroIdx, zonePParamID );
		}

		private static void _updatePartyPortraitHp(long heroIdx, int current_hp, int max_hp)
		{
			WorldMainUI mainUI					= World.Instance.getMainUI();
			if (mainUI == null)					return;

			WigPartyMemberPortrait wigPartyPortrait = mainUI.GetWidget<WigPartyMemberPortrait>();
			if (wigPartyPortrait == null)		return;

			var portrait						= wigPartyPortrait.GetMemberPortrait(heroIdx);
			if (null == portrait)				return;

			portrait.SetHP(current_hp, max_hp);
		}

		//업데이트 해야할 파티원 포트레이트의 레벨을 갱신
		public static void UpdatePartyPortraitLv(long heroIdx, short level)
		{
			WorldMainUI mainUI					= World.Instance.getMainUI();
			if (mainUI == null)					return;

			WigPartyMemberPortrait wigPartyPortrait = mainUI.GetWidget<WigPartyMemberPortrait>();
			if (wigPartyPortrait == null)		return;

			var portrait						= wigPartyPortrait.GetMemberPortrait(heroIdx);
			if (portrait != null)
			{
				portrait.SetLevel( level );
			}
		}
		
		private static void _updatePartyPortraitState(long heroIdx, UI.PartyMemberPortrait.State state)
		{
			WorldMainUI mainUI					= World.Instance.getMainUI();
			if (mainUI == null)					return;

			WigPartyMemberPortrait wigPartyPortrait = mainUI.GetWidget<WigPartyMemberPortrait>();
			if (wigPartyPortrait == null)		return;

			PartyMemberPortrait portrait		= wigPartyPortrait.GetMemberPortrait( heroIdx );
			if (portrait != null)
			{
				portrait.ChangeState(state);
			}
		}
        #endregion
		#endregion
        
		#region Help카드(초대)
		
		/// <summary>
		/// Ignores a repeat invite from the same hero. When Heroes.CheckGameOptionType returns true
		/// for the sender and Option_Game_PartyInvite, the invite is refused with receiveType 0x01
		/// and nothing is stored. Otherwise it is stored, more than 10 stored refuses the oldest,
		/// and the visible invite card is replaced by one for the new invite.
		/// </summary>
		public static void Receive_SendInviteToParty(Shared.HeroZoneData applicant_hero_zone_data)
		{
			if( null != Account.Instance.PartyDataContainer.GetInviteData(applicant_hero_zone_data.HIDX) )
				return;

			if( Heroes.CheckGameOptionType(applicant_hero_zone_data.HIDX, PParam3.PParamData_One.GameOptionType.Option_Game_PartyInvite) == true )
			{
				RequestRefuseToParty(false, applicant_hero_zone_data.HIDX, 0x01);
				return;
			}
			
			PO.UI.Manager.Instance.CloseViewMode();
			
			var data											= _HeroZoneDataToPartyData(applicant_hero_zone_data);
			data.partyContentsType								= PartyData.PartyContentsType.Party;
			data.quickMessageType								= PartyData.QuickMsgType.Invite;
			Account.Instance.PartyDataContainer.AddInviteData(data);

			List<PartyData> inviteList							= Account.Instance.PartyDataContainer.GetInviteDataList();
			if (inviteList.Count > SHOW_QUICKMSG_COUNT)
			{
				RequestRefuseToParty(false, inviteList[0].heroIdx);
			}
			
			AskingHeroInfo info									= new AskingHeroInfo();
			info.heroIdx										= data.heroIdx;
			info.name											= data.heroName;
			_listInviteInfo.Add(info);
			
			if (_currentInviteInfo != null)
			{
				_DeleteFirstHelper<PO.UI.HelperCard_AskIntention>(HelperCard.Type.PartyNoticeInvite);
				_currentInviteInfo								= null;
			}

			// Capped after adding: a fourth entry makes the count 4 and drops index 0, leaving the
			// newest three.
			if (_listInviteInfo.Count > 3)
			{
				_listInviteInfo.RemoveAt(0);
			}
			
			_currentInviteInfo 									= info;
			_CreateHelper_InviteNotice(_currentInviteInfo);
		}

		/// <summary>
		/// Returns null when there is no helper card manager. Accept sends an accept for the invite
		/// current at press time and empties the queue; refuse and timeout refuse it and show the
		/// next queued one; the alarm icon, set when quick messages remain, opens the quick message
		/// window.
		/// </summary>
		private static HelperCard_AskIntention _CreateHelper_InviteNotice(AskingHeroInfo info)
		{
			HelperCardManager helperMgr									= World.Instance.getMainUI().GetHelperCardManager();
			if (helperMgr == null)
				return null;
			
			HelperCard_AskIntention helperNoticeInvite					= helperMgr.CreateHelperCard<HelperCard_AskIntention>(HelperCard.Type.PartyNoticeInvite, HelperCardManager.HelperAttachLine.Top, true);

			string text													= StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_HELPER_CARD_RECV_PARTY_INVITE, info.name );

			helperNoticeInvite											.SetDescription(text, "");
			helperNoticeInvite											.SetRemainTime( REMAIN_TIME_MILLISEC, REMAIN_TIME_MILLISEC );

			bool remainMessage											= Account.Instance.PartyDataContainer.RemainQuickMsg();
			helperNoticeInvite											.SetAlarmIcon(remainMessage);

			// The actions read _currentInviteInfo when pressed rather than info, so they act on
			// whatever invite is current at that moment.
			helperNoticeInvite.ActionAccept								= () =>
			{
				if (_currentInviteInfo != null)
				{
					RequestAcceptToParty(false, _currentInviteInfo.heroIdx);
				}
				helperNoticeInvite.SetActiveTimer(false);
				_currentInviteInfo										= null;
				_listInviteInfo.Clear();
			};

			helperNoticeInvite.ActionRefuse								= () =>
			{
				if (_currentInviteInfo != null)
				{
					RequestRefuseToParty(false, _currentInviteInfo.heroIdx);
				}
				helperNoticeInvite.SetActiveTimer(false);
				_NextInviteInfo();
			};

			helperNoticeInvite.ActionDisplaytimeOver					= () =>
			{
				if (_currentInviteInfo != null)
				{
					RequestRefuseToParty(false, _currentInviteInfo.heroIdx);
				}
				helperNoticeInvite.SetActiveTimer(false);
				_NextInviteInfo();
			};

			helperNoticeInvite.ActionShowAlarms							= () =>
			{
				OpenQuickMessageWindow();
			};
			
			return helperNoticeInvite;
		}


		#endregion

		#region Help카드(참가 요청)

		public static void Receive_SendJoinToParty(Shared.HeroZoneData target_hero_zone_data)
		{
			// Same flow as Receive_SendInviteToParty for join requests, without the game option
			// check or closing view mode.
			if( null != Account.Instance.PartyDataContainer.GetJoinData(target_hero_zone_data.HIDX) )
				return;
			
			var data											= _HeroZoneDataToPartyData(target_hero_zone_data);
			data.partyContentsType								= PartyData.PartyContentsType.Party;
			data.quickMessageType								= PartyData.QuickMsgType.Join;
			Account.Instance.PartyDataContainer.AddJoinData(data);

			List<PartyData> joinList							= Account.Instance.PartyDataContainer.GetJoinDataList();
			if (joinList.Count > SHOW_QUICKMSG_COUNT)
			{
				RequestRefuseToParty(true, joinList[0].heroIdx);
			}
			
			AskingHeroInfo joinHeroInfo							= new AskingHeroInfo();
			joinHeroInfo.heroIdx								= data.heroIdx;
			joinHeroInfo.name									= data.heroName;
			_listJoinInfo.Add(joinHeroInfo);
			
			if (_currentJoinInfo != null)
			{
				_DeleteFirstHelper<PO.UI.HelperCard_AskIntention>(HelperCard.Type.PartyNoticeJoin);
				_currentJoinInfo								= null;
			}

			// Same cap of three as the invite queue, keeping the newest entries.
			if (_listJoinInfo.Count > 3)
			{
				_listJoinInfo.RemoveAt(0);
			}
			
			_currentJoinInfo 									= joinHeroInfo;
			_CreateHelper_JoinNotice(_currentJoinInfo);
		}
		
		private static HelperCard_AskIntention _CreateHelper_JoinNotice(AskingHeroInfo joinHeroInfo)
		{
			// Join counterpart of _CreateHelper_InviteNotice, with the same accept, refuse,
			// timeout and alarm wiring.
			HelperCardManager helperMgr							= World.Instance.getMainUI().GetHelperCardManager();
			if (helperMgr == null)
				return null;
			
			HelperCard_AskIntention helperNoticeJoin			= helperMgr.CreateHelperCard<HelperCard_AskIntention>(HelperCard.Type.PartyNoticeJoin, HelperCardManager.HelperAttachLine.Top, true);

			string text											= StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_HELPER_CARD_RECV_PARTY_ENTERREQUEST, joinHeroInfo.name );

			helperNoticeJoin									.SetDescription(text, "");
			helperNoticeJoin									.SetRemainTime( REMAIN_TIME_MILLISEC, REMAIN_TIME_MILLISEC );

			bool remainMessage									= Account.Instance.PartyDataContainer.RemainQuickMsg();
			helperNoticeJoin									.SetAlarmIcon(remainMessage);
			
			helperNoticeJoin.ActionAccept						= () =>
			{
				if (_currentJoinInfo != null)
				{
					RequestAcceptToParty(true, _currentJoinInfo.heroIdx);
				}
				helperNoticeJoin.SetActiveTimer(false);
				_currentJoinInfo								= null;
				_listJoinInfo.Clear();
			};

			helperNoticeJoin.ActionRefuse						= () =>
			{
				if (_currentJoinInfo != null)
				{
					RequestRefuseToParty(true, _currentJoinInfo.heroIdx);
				}
				helperNoticeJoin.SetActiveTimer(false);
				_NextJoinInfo();
			};

			helperNoticeJoin.ActionDisplaytimeOver				= () =>
			{
				if (_currentJoinInfo != null)
				{
					RequestRefuseToParty(true, _currentJoinInfo.heroIdx);
				}
				helperNoticeJoin.SetActiveTimer(false);
				_NextJoinInfo();
			};

			helperNoticeJoin.ActionShowAlarms					= () =>
			{
				OpenQuickMessageWindow();
			};

			return helperNoticeJoin;
		}

		#endregion

		#region PartySetting
		public static void RequestPartySetting(Shared.PartyInfoBase partyInfo)
		{
			// A non-member sends nothing and gets no message; otherwise the party id comes from
			// the own member entry.
			long heroIdx						= Account.Instance.CurrentHeroData.HIDX;
			if (!Account.Instance.PartyDataContainer.IsPartyMember(heroIdx))
				return;

			PartyData partyData					= Account.Instance.PartyDataContainer.GetMemberData( heroIdx );

			PO.UI.Manager.Instance.ShowNetworkResponse();

			_game_sender.ReqPartySetting(partyData.partyIDX, partyInfo);
		}

		public static void ReceivePartySetting(Shared.Error_Party party_sys_msg)
		{
			// On success nothing changes locally here.
			PO.UI.Manager.Instance.HideNetworkResponse();
			if (party_sys_msg != Shared.Error_Party.Sucess)
			{
				_showMessageBox(party_sys_msg);
				return;
			}
		}

		public static void SendPartySettingData(Shared.PartyInfoBase party_info_base)
		{
			// Copies the four setting fields onto the stored party info and refreshes the setting
			// display of an active find window.
			Shared.PartyInfoBase base_info	= Account.Instance.PartyDataContainer.GetPartyInfoBase();
			base_info.PartyComment			= party_info_base.PartyComment;
			base_info.AcceptableLevel		= party_info_base.AcceptableLevel;
			base_info.EnableApply			= party_info_base.EnableApply;
			base_info.MapType				= party_info_base.MapType;

			if (null != World.Instance)
			{
				WorldMainUI mainUI					= World.Instance.getMainUI();
				if( mainUI != null && mainUI.GetWindowManager().IsActiveWindow( UI.WinID.PartyFind ) )
				{
					mainUI.GetUI<WinPartyFind>(PO.UI.Manager.Layer.MIDDLE).RefreshPartySettingInfo();
				}
			}
		}
		#endregion
		
		#region HelperCard(Delete, Clear)
	
		private static void _DeleteFirstHelper<T>(PO.UI.HelperCard.Type cardType) where T : HelperCard
		{
			// Deletes the first helper card of cardType, cast to T; does nothing when the manager
			// is missing.
			HelperCardManager helperMgr								= World.Instance.getMainUI().GetHelperCardManager();
			if (helperMgr != null)
			{
				T helper = helperMgr.GetHelperCard_AtFirst(cardType) as T;
				helperMgr.DeleteHelperCard( helper );
			}
		}

		private static void _NextInviteInfo()
		{
			// Drops the visible invite card and the current entry, then shows the last remaining
			// queue entry if its invite data still exists, resuming the card timer from that
			// entry's remainMilliSecTime. With queue A, B, C and C refused, C is removed and B is
			// shown; if B's invite data is gone the queue is emptied instead.
			_DeleteFirstHelper<HelperCard_AskIntention>( HelperCard.Type.PartyNoticeInvite );

			if (_currentInviteInfo != null)
			{
				_listInviteInfo.Remove(_currentInviteInfo);
				_currentInviteInfo				= null;
			}
			
			if (_listInviteInfo.Count > 0)
			{
				// 원래는 맨 앞을 꺼내야하지만, 제일 위에것만 보여준다.
				AskingHeroInfo info				= _listInviteInfo[ _listInviteInfo.Count - 1 ];

				var data						= Account.Instance.PartyDataContainer.GetInviteData(info.heroIdx);
				if (data != null)
				{
					_currentInviteInfo			= info;
					var card					= _CreateHelper_InviteNotice(info);
					card.SetRemainTime( data.remainMilliSecTime, REMAIN_TIME_MILLISEC );
				}
				else
				{
					_listInviteInfo.Clear();
				}
			}
			else
			{
				_listInviteInfo.Clear();
			}
		}

		private static void _NextJoinInfo()
		{
			// Join counterpart of _NextInviteInfo, with the same order of steps.
			_DeleteFirstHelper<HelperCard_AskIntention>( HelperCard.Type.PartyNoticeJoin );
			
			if (_currentJoinInfo != null)
			{
				_listJoinInfo.Remove(_currentJoinInfo);
				_currentJoinInfo				= null;
			}
			
			if (_listJoinInfo.Count > 0)
			{
				// 원래는 맨 앞을 꺼내야하지만, 제일 위에것만 보여준다.
				AskingHeroInfo info				= _listJoinInfo[ _listJoinInfo.Count - 1 ];
				var data						= Account.Instance.PartyDataContainer.GetJoinData(info.heroIdx);
				if (data != null)
				{
					_currentJoinInfo			= info;
					var card					= _CreateHelper_JoinNotice(info);
					card.SetRemainTime( data.remainMilliSecTime, REMAIN_TIME_MILLISEC );
				}
				else
				{
					_listJoinInfo.Clear();
				}
			}
			else
			{
				_listJoinInfo.Clear();
			}
		}
		#endregion

		
		#region ErrorHandler
		private static void _showMessageBox( Shared.Error_Party errorResult )
		{
			// All party errors go through the shared PacketResult error display.
			PacketResult.ShowErrorResult(errorResult);
		}
		
		private static void _partySysMsgToString( Shared.Error_Party partySysMsg, out string title, out string desc, out int msgId )
		{
			// Maps each listed error to a text id and loads it into desc; any other value leaves
			// msgId 0 and desc empty, while title is the party notice title in every case.
			title					= StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_PARTY_NOTICE_TITLE);
			desc					= "";
			msgId					= 0;

			switch (partySysMsg)
			{
				case Shared.Error_Party.SearchWordsMoreTwo:					msgId = 84644;				break;
				case Shared.Error_Party.RecommendHeroSearchNotFound:		msgId = 84645;				break;
				case Shared.Error_Party.RecommendHeroListIsEmpty:			msgId = 84646;				break;
				case Shared.Error_Party.RecommendPartySearchNotFound:		msgId = 84647;				break;
				case Shared.Error_Party.RecommendPartyListIsEmpty:			msgId = 84648;				break;
				case Shared.Error_Party.AlreadyJoinedParty:					msgId = 84649;				break;
				case Shared.Error_Party.OnlyPartyLeaderEnableInvite:		msgId = 84650;				break;
				case Shared.Error_Party.CanNotInviteInEliteDungeon:			msgId = 84651;				break;
				case Shared.Error_Party.CanNotAcceptInviteInEliteDungeon:	msgId = 84652;				break;
				case Shared.Error_Party.NotOnlinePlayer:					msgId = 84653;				break;
				case Shared.Error_Party.NotExistPlayer:						msgId = 84654;				break;
				case Shared.Error_Party.RefuseJoinPartyPlayer:				msgId = 84655;				break;
				case Shared.Error_Party.PartyMemberIsFull:					msgId = 84656;				break;
				case Shared.Error_Party.NotExistPartyInviteMe:				msgId = 84657;				break;
				case Shared.Error_Party.CanNotJoinPartyMemberIsFull:		msgId = 84658;				break;
				case Shared.Error_Party.CanNotJoinPartyInEliteDungeon:		msgId = 84659;				break;
				case Shared.Error_Party.NotExistParty:						msgId = 84660;				break;
				case Shared.Error_Party.NotEnableJoinMemberIsFull:			msgId = 84661;				break;
				case Shared.Error_Party.NotEnableJoinLevelIsLow:			msgId = 84662;				break;
				case Shared.Error_Party.CanNotMatchMemberIsNotOnline:		msgId = 84663;				break;
				case Shared.Error_Party.CanNotMatchMemberIsInEliteDungeon:	msgId = 84664;				break;
				case Shared.Error_Party.CanNotMatchMemberIsDead:			msgId = 84665;				break;
				case Shared.Error_Party.CanNotApplyPartyRejectJoin:			msgId = 84666;				break;
				case Shared.Error_Party.CanNotApplyPartyInsufficientLevel:	msgId = 84667;				break;
				case Shared.Error_Party.CanNotApplyEliteDungeonNotInParty:	msgId = 192136;				break;
				case Shared.Error_Party.Failed:								msgId = 192137;				break;
				case Shared.Error_Party.BlockedHero:						msgId = 192138;				break;
				case Shared.Error_Party.OffReceiveContents:					msgId = 192139;				break;
				case Shared.Error_Party.AlreadyDisbanedParty:				msgId = 192140;				break;
				case Shared.Error_Party.AlreadyExistParty:					msgId = 192141;				break;
				case Shared.Error_Party.NotPartyOwner:						msgId = 192142;				break;
				case Shared.Error_Party.PartyMemberOver:					msgId = 192143;				break;
				case Shared.Error_Party.NotPartyMember:						msgId = 192144;				break;
				case Shared.Error_Party.JoinToParty:						msgId = 192145;				break;
			}
			
			if (msgId > 0)
			{
				desc				= StringTable.GetString(msgId);
			}
		}
		#endregion

		#region Partyposition*Map update function
		//지도갱신
		public static void RefreshAllMapPartyObject()
		{   
			// Acts only when the map window is active on the Area tab: it clears all party
			// markers, then, if this hero is in a party, re-adds a marker for each other member
			// through _updateMapPartyObject.
			WinMap win									= World.Instance.getMainUI().GetWindow(UI.WinID.Map) as WinMap;
			if (win.IsActive() == false)
				return;
			
			if (win.CurrentTab != UI.WinMap.MapTabType.Area)
			{
				return;
			}
			else
			{
				win.WigAreaMap.RemoveAllPartyObject();
			}

			long heroIdx								= Account.Instance.CurrentHeroData.HIDX;
			if (!Account.Instance.PartyDataContainer.IsPartyMember(heroIdx))
				return;
			
			List<PartyData> member_list					= Account.Instance.PartyDataContainer.GetMemberDataList();
			
			for (int i = 0; i < member_list.Count; i++)
			{
				if( member_list[i].heroIdx != heroIdx )
					_updateMapPartyObject( member_list[i].heroIdx, member_list[i].zonePParamID );
			}
		}
		
		public static void ErrorHandle_NotFound_Member()
		{
			// Shows the not-found popup; confirming or escaping it refreshes the find window when
			// that window is on top.
			Action callback									= () =>
			{
				WorldMainUI mainUI							= UI.Manager.Instance.UIBase as WorldMainUI;
				if (mainUI == null) return;

				if (mainUI.GetWindowManager().GetTopWindowID() == UI.WinID.PartyFind)
				{
					WinPartyFind findWin					= mainUI.GetWindow<WinPartyFind>(UI.WinID.PartyFind);
					if (findWin != null)
					{
						findWin.Refresh();
					}
				}
			};
			string title									= StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
			string emsg										= StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_PARTY_SYSTEM_MESSAGE_33);
			MessageBox win									= MessageBoxManager.Instance.Show(title, emsg, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
			win.setButtonInfo( MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), callback );
			win.SetCallbackTouchEscape( callback );
		}
		
		private static void _updateMapPartyObject( long heroIdx, int zonePParamId )
		{
			// Adds a member's area map marker only when every filter passes: not self, map window
			// present, active and on the Area tab, zone not 0, same zone as this hero, and that
			// zone's map is the one open. The marker uses the member's stored position.
			if (heroIdx == Account.Instance.CurrentHeroData.HIDX )
				return;
			
			WinMap win									= World.Instance.getMainUI().GetWindow(UI.WinID.Map) as WinMap;
			if (win == null)		return;
			if (win.IsActive() == false)
				return;
			
			if (win.CurrentTab != UI.WinMap.MapTabType.Area)
			{
				return;
			}

			if (zonePParamId == 0)	return;
			
			if (Account.Instance.PartyDataContainer.GetMemberData( Account.Instance.CurrentHeroData.HIDX ).zonePParamID != zonePParamId )
			{
				return;
			}

			PParam3.PParamData_One.Data_Map mapData		= PParam.Instance.GetData_Map(zonePParamId);

			if ((int)win.WigAreaMap.OpenedMapID != mapData.ID )
			{
				return;
			}
			
			PartyData info								= Account.Instance.PartyDataContainer.GetMemberData( heroIdx );

			win.WigAreaMap.AddPartyHeroObject(	info.heroIdx
											,	"minimap_party"
											,	info.position
											,	StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_WINDOW_MAP_PARTY )
											);
		}


		private static void _UpdateMinimapObj(long heroIdx, bool isLeader)
		{
			// Updates the minimap icon of a loaded hero: the own hero gets the leader flag; others
			// get it with its negation and whether their faction relation to the main hero is
			// enemy.
			HeroRef rh									= Singleton<UnitManager>.Instance.getAllHeroes().Find(v=>(Ref.check(v) && v.get().HeroIdx == heroIdx));
			if (Ref.check(rh))
			{
				WigMinimap wigMinimap					= World.Instance.getMainUI().GetWidget<WigMinimap>();
				if (World.Instance.isMyHero( rh ))
				{
					wigMinimap.MyHeroObjectUpdate(rh.get().UnitIdx.ToString(), isLeader);
				}
				else
				{
					bool isEnemy						= Target.checkRelation(World.Instance.getMainHero().asUnit(), rh.asUnit()) == PParam3.PParamData_One.FactionRelationType.FRT_Enemy;
					wigMinimap.OtherHeroObjectUpdate(rh.get().UnitIdx.ToString(), isLeader, !isLeader, isEnemy);
				}
			}
		}

		private static void _UpdateNameLabelColor(long heroIdx)
		{
			// Only loaded heroes get their label color recalculated, from their tag index and
			// guild index.
			HeroRef rh									= Singleton<UnitManager>.Instance.getAllHeroes().Find(v=>(Ref.check(v) && v.get().HeroIdx == heroIdx));
			if (Ref.check(rh))
			{
				UI.Manager.Instance.UnitLabelManager.UpdateLabelColor(rh.get().GetUnitTagIdx(), rh.get().GuildIDX);
			}
		}
		#endregion

		#region etc
		public static void AllCancelInviteRequest()
		{
			// Starts the refusal of all invites, deletes the first invite card and empties the
			// invite card queue; _currentInviteInfo is left as it is.
			RequestRefuseToAll(false);
			HelperCard card								= World.Instance.getMainUI().GetHelperCardManager().GetHelperCard_AtFirst( HelperCard.Type.PartyNoticeInvite );
			if (card != null)
			{
				World.Instance.getMainUI().GetHelperCardManager().DeleteHelperCard( card );
			}
			
			_listInviteInfo.Clear();
		}

		public static void AllCancelJoinRequest()
		{
			// Join counterpart of AllCancelInviteRequest; _currentJoinInfo is left as it is.
			RequestRefuseToAll(true);
			HelperCard card								= World.Instance.getMainUI().GetHelperCardManager().GetHelperCard_AtFirst( HelperCard.Type.PartyNoticeJoin );
			if (card != null)
			{
				World.Instance.getMainUI().GetHelperCardManager().DeleteHelperCard( card );
			}

			_listJoinInfo.Clear();
		}
		
		public static bool CheckNOAdmission()
		{
			// Returns false with an error box at the first failing check: any member with zone 0,
			// then any member with HP 0 or less, then any other member whose zone is not a map but
			// is a dungeon. The first two checks include this hero too.
			List<PartyData> current_Members				= Account.Instance.PartyDataContainer.GetMemberDataList();
			
			if( current_Members.Exists(v=>v.zonePParamID == 0) )
			{
				_showMessageBox( Shared.Error_Party.CanNotMatchMemberIsNotOnline );
				return false;
			}
			
			if (current_Members.Exists(v=>v.heroCurrHP <= 0 ))
			{
				_showMessageBox( Shared.Error_Party.CanNotMatchMemberIsDead );
				return false;
			}
			
			for(int i = 0; i < current_Members.Count; ++i)
			{
				if (Account.Instance.CurrentHeroData.HIDX != current_Members[i].heroIdx)
				{
					if (PParam.Instance.GetData_Map(current_Members[i].zonePParamID) == null)
					{
						if (PParam.Instance.GetData_DungeonInfo(current_Members[i].zonePParamID) != null)
						{
							_showMessageBox( Shared.Error_Party.CanNotMatchMemberIsInEliteDungeon );
							return false;
						}
					}
				}
			}
			return true;
		}

		//던전과 파티에서 각각 경우의 수가 다를 경우 체크한다.
		public static bool CheckDungeonWithParty()
		{
			// False when not in a party or when the leader's zone differs from this hero's.
			long myIdx									= Account.Instance.CurrentHeroData.HIDX;
			if (Account.Instance.PartyDataContainer.IsPartyMember(myIdx) == false)
				return false;
			
			List<PartyData> member_list					= Account.Instance.PartyDataContainer.GetMemberDataList();
			
			//다른 채널
			PartyData leader							= member_list.Find(v=>(v.isLeader));
			PartyData myself							= member_list.Find(v=>(v.heroIdx == myIdx));
			if (leader.zonePParamID != myself.zonePParamID)
			{
				return false;
			}

			return true;
		}
		
		//converter
		private static PartyData _PartyMemberDataToPartyData( Shared.PartyMemberData destData, int partyUIDX )
		{
			// Built from the hero data, then given the leader flag, HP and battle power from the
			// member data.
			PartyData convertResult								= _HeroZoneDataToPartyData(destData.HeroZoneData);
			convertResult.isLeader								= destData.IsOwner;
			convertResult.heroCurrHP							= destData.CurHP;
			convertResult.heroMaxHP								= destData.MaxHP;
			convertResult.battlePower							= destData.BattlePower;
			
			//파티 UIDX는 HeroZoneData에 들어가지 않는다.
			convertResult.partyIDX								= partyUIDX;

			return convertResult;
		}
		
		private static PartyData _HeroZoneDataToPartyData(Shared.HeroZoneData destData)
		{
			// Leader flag, HP and battle power keep their defaults here; the second class id goes
			// into a fresh PartyInfoData and the timer starts at REMAIN_TIME_MILLISEC.
			PartyData convertResult								= new PartyData();

			convertResult.heroIdx								= destData.HIDX;
			convertResult.heroName								= destData.HeroName;
			convertResult.heroLv								= destData.Level;
			convertResult.heroType								= destData.HeroPParamID;
			convertResult.zonePParamID							= destData.ZonePParamID;
			convertResult.position								= new Vector3( destData.fPosX, destData.fPosY, destData.fPosZ );
			convertResult.partyInfo								= new Shared.PartyInfoData();
			convertResult.partyInfo.OwnerHeroSecondClassID		= destData.SecondClassID;
			convertResult.remainMilliSecTime					= REMAIN_TIME_MILLISEC;

			return convertResult;
		}

		public static Shared.PartyMemberData PartyDataToPartyMemberData( PartyData destData )
		{
			// Copies HP, leader flag, index, name, level, hero type and zone; position and battle
			// power keep their defaults. Level and zone are narrowed to short, so values above
			// 32767 wrap.
			Shared.PartyMemberData convertResult				= new Shared.PartyMemberData();

			convertResult.CurHP									= destData.heroCurrHP;
			convertResult.MaxHP									= destData.heroMaxHP;
			convertResult.IsOwner								= destData.isLeader;

			convertResult.HeroZoneData							= new Shared.HeroZoneData();
			convertResult.HeroZoneData.HIDX						= destData.heroIdx;
			convertResult.HeroZoneData.HeroName					= destData.heroName;
			convertResult.HeroZoneData.Level					= (short)destData.heroLv;
			convertResult.HeroZoneData.HeroPParamID				= destData.heroType;
			convertResult.HeroZoneData.ZonePParamID				= (short)destData.zonePParamID;

			return convertResult;
		}


		private static PartyMemberPortrait.State _CheckMemberState( PartyData checkDestData )
		{
			// Order matters: the own entry is SameChannel; zone 0 is StandBy even with 0 HP; HP 0
			// or less is Die; another zone gives NotSameChannel for a map or Dungeon for a
			// dungeon, and anything else logs an error and falls back to NotSameChannel; the same
			// zone gives HPWarning at or below 15% of max, such as 150 of 1000, else SameChannel.
			if (Account.Instance.CurrentHeroData.HIDX == checkDestData.heroIdx)
			{
				return PartyMemberPortrait.State.SameChannel;
			}
			
			if( checkDestData.zonePParamID == 0 )
			{
				return PartyMemberPortrait.State.StandBy;
			}
			
			if( checkDestData.heroCurrHP <= 0 )
			{
				return PartyMemberPortrait.State.Die;
			}
			else
			{
				var myData	= Account.Instance.PartyDataContainer.GetMemberData(Account.Instance.CurrentHeroData.HIDX);
				if( checkDestData.zonePParamID != myData.zonePParamID )
				{
					if (PParam.Instance.GetData_Map(checkDestData.zonePParamID) != null)
					{
						return PartyMemberPortrait.State.NotSameChannel;
					}
					else if (PParam.Instance.GetData_DungeonInfo(checkDestData.zonePParamID) != null)
					{
						return PartyMemberPortrait.State.Dungeon;
					}
				}
				else
				{
					if( (float)checkDestData.heroCurrHP <= (float)checkDestData.heroMaxHP * PARTY_MEMBER_HP_WARNING )
					{
						return PartyMemberPortrait.State.HPWarning;
					}
					else
					{
						return PartyMemberPortrait.State.SameChannel;
					}
				}
			}
			Logger.error( "파티원이 무슨 상태인지 알 수 없음 - {0}",checkDestData.heroName );
			return PartyMemberPortrait.State.NotSameChannel;
		}
		
		private static void _SetPartyDataDisplay( PartyMemberPortrait partyMemberPortrait, PartyData data, PartyMemberPortrait.State memberState)
		{
			// Fills a freshly created portrait and wires its touch to _OnTouchMemberInfo.
			partyMemberPortrait.SetHeroInfo( data.heroIdx, data.heroType, data.heroLv, data.heroName, data.partyInfo.OwnerHeroSecondClassID );
			partyMemberPortrait.SetLeader(data.isLeader);
			partyMemberPortrait.ChangeState( memberState );
			partyMemberPortrait.SetHP( data.heroCurrHP, data.heroMaxHP );
			partyMemberPortrait.SetTouchCallback(_OnTouchMemberInfo);
		}

		private static void _OnTouchMemberInfo(long touchHeroIdx)
		{
			// Opens the centered other-hero menu for the touched member, using its stored name.
			var data					= Account.Instance.PartyDataContainer.GetMemberData(touchHeroIdx);
			RefreshUI.OtherHeroMenu(touchHeroIdx, data.heroName, UI.OtherHeroMenu.Pivot.Center);
		}
		#endregion
	}
}
