/*
 * Channel selection window. Opening it requests the channel list when Channel allows it, and
 * SetData fills the reusable grid with one cell per channel. Clicking a cell calls back
 * _UpdateSlotAndButtonStates to highlight that cell and gate OK. OK requests a move to
 * Channel.SelectedChannelIndex unless the hero is in battle or a duel, then closes the window
 * behind a short fade. The refresh button stays disabled until the refresh timer shown by
 * UpdateRefreshTimerUI runs out.
 */
using System.Collections.Generic;
using UnityEngine;
using PParam3;
using System;
using PO.Logic;
using Shared;

namespace PO.UI
{
    public class WinChannelSelector : WindowBase
    {
        [SerializeField] private UIReuseScrollView _scrollview;
		[SerializeField] private UIReuseGrid _reuseGrid;
        [SerializeField] private UILabel _labelRefreshTimer;
		[SerializeField] private GameObject _btnRefresh;
		[SerializeField] private GameObject _btnCancel;
		[SerializeField] private GameObject _btnOk;
		[SerializeField] private GameObject _resusePrefab;
		/// <summary>
		/// Kept so the OK and refresh buttons can be enabled and disabled later; the cancel
		/// button's state never changes.
		/// </summary>
		private ButtonHandler _okButtonHandler;
		private ButtonHandler _refreshButtonHandler;

		public WinChannelSelector() : base(WinID.Channel, UpdateType.None)
		{
        }
        protected override void Awake()
        {
            base.Awake();

			_refreshButtonHandler = ButtonHandler.Click(_btnRefresh, _OnTouchRefresh);
            ButtonHandler.Click(_btnCancel, _OnTouchCancel);
            _okButtonHandler = ButtonHandler.Click(_btnOk, _OnTouchOk);
        }
		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();

			// 첫 오픈인지
			if(Channel.IsFirstOpen == false)
			{
				Channel.IsFirstOpen = true;
			}
			// 채널 요청 가능한지
			if(Channel.IsOkForReqChannelInfo() == true)
			{
				// 채널정보 요청
				Channel.ReqChannelInfo(() =>
				{
					// 타이머 시작
					Channel.RefreshTimer();
					// 슬롯 상태 초기화
					_UpdateSlotAndButtonStates(Channel.CurrentChannelIndex, false);
				});
			}
		}
        #region 버튼 리스너
        // 채널 정보 갱신
        private void _OnTouchRefresh(ButtonHandler handler)
        {
			Refresh();		
		}
		// 취소
		private void _OnTouchCancel(ButtonHandler handler)
		{
			Close();
		}
		// 채널 변경 요청
		private void _OnTouchOk(ButtonHandler handler)
		{
			// 전투 중인지
			HeroRef hero = SingletonMB<World>.Instance.getMainHero();
			if( Ref.check(hero) )
			{
				if( hero.get().getBattleStance() == BattleStance.Battle )
				{
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( 838323, Array.Empty<object>() );	// 채널을 이동할 수 없는 상황
					return;
				}
			}
			else
			{
				// A missing hero is only logged; the duel check and move request still run.
				Logger.error( "메인히어로가 null이다!!! - _OnTouchOk", Array.Empty<object>() );
			}

			// 대전 중인지
			if (DuelPVP.IsDuel())
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(847503, Array.Empty<object>()); // 채널을 이동할 수 없는 상황
				return;
			}
			
			// The window closes inside the callback given to the move request, which then shows a
			// 0.25 s fade cover whose callback hides it again over 0.25 s.
			Channel.ReqChannelMove(Channel.SelectedChannelIndex, () =>
			{
				// 창 닫기
				Close();

				//	채널 이동 시 전체 페이드
				Manager.Instance.ShowFadingCover(false, 0.25f, () => 
				{
					Manager.Instance.HideFadingCover(0.25f);
				});
            });
		}
		#endregion
		// 데이터 셋팅
		public void SetData(List<ChannelInfo> channelInfoList)
        {
			// Clears existing cells and items first, so each call replaces the list rather than
			// appending to it.
			_reuseGrid.RemoveCellAll();
			_reuseGrid.InitData();
			_reuseGrid.ClearItem(false);

			for (int i  = 0; i < channelInfoList.Count; i++)
			{
				ChannelSelectorItemCellData data = new ChannelSelectorItemCellData();
				ChannelInfo info = channelInfoList[i];

				// Index is the list position, while selection compares ChannelInfo.channelIndex,
				// so the two need not match.
				data.Index = i;
				data.ChannelInfo = info;
				data.UpdateSlotAndButtonStatesHandler = _UpdateSlotAndButtonStates;

				_reuseGrid.AddItem(data);
			}
			_reuseGrid.UpdateAllCellData();
		}
		// 갱신 수치 UI 셋팅
		public void UpdateRefreshTimerUI(float refreshTimer)
		{
			_labelRefreshTimer.text = Utility.GetRemainTime(refreshTimer);
			// A positive remaining time keeps the refresh button disabled and colored to match.
			_refreshButtonHandler.IsEnabledWithColor = refreshTimer <= 0f;
		}
		// 채널 정보 갱신 요청
		public void Refresh()
        {
			// Unlike OnOpenWindow, this skips the IsOkForReqChannelInfo check. After the reply,
			// the current channel is highlighted and OK is disabled, since it equals the
			// selection.
			Channel.ReqChannelInfo(() =>
			{
				// 타이머 시작
				Channel.RefreshTimer();
				// 슬롯 상태 초기화
				_UpdateSlotAndButtonStates(Channel.CurrentChannelIndex, false);
			});
		}
		// 슬록, 버튼 UI 갱신
		void _UpdateSlotAndButtonStates(int selectedChannelIndex, bool isSaturated)
		{
			_UpdateSlotState(selectedChannelIndex);
			// OK is enabled only for a different, unsaturated channel: with current channel 0,
			// clicking channel 2 enables it, while clicking channel 0 or a saturated one disables
			// it.
			_UpdateButtonState(selectedChannelIndex != Channel.CurrentChannelIndex && isSaturated == false);
		}
		// 슬롯 상태 갱신
		void _UpdateSlotState(int selectedChannelIndex)
		{
			var cellDataList = _reuseGrid.GetAllCellData();
			if (cellDataList == null)
				return;
			
			for (int i = 0; i < cellDataList.Count; ++i)
			{
				ChannelSelectorItemCellData cellData = cellDataList[i] as ChannelSelectorItemCellData;
				// Only cells whose channelIndex matches the selection turn on; every other cell is
				// turned off.
				cellData.IsOn = cellData.ChannelInfo.channelIndex == selectedChannelIndex;
				_reuseGrid.UpdateCellData(cellData.Index);
			}
			_reuseGrid.UpdateAllCellData();
		}
		// 버튼 상태 갱신
		void _UpdateButtonState(bool enabled)
		{
			_okButtonHandler.IsEnabledWithColor = enabled;
		}
	}
}
