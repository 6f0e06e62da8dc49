/*
 * Keeps client-side channel state for the current zone: the current and selected channel index,
 * and a cooldown that gates channel info requests. prepare reads the cooldown length from a shared
 * constant; RefreshTimer restarts it, and update counts it down and feeds the remaining time to
 * the selector window once IsFirstOpen is true. The move and info requests show a network wait
 * indicator, hide it in the reply, and always call the caller's callback. GetChannelState turns a
 * user count into a crowd level.
 */
using PO;
using PO.Logic;
using PO.Network;
using PO.UI;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.Logic
{
	public static class Channel
	{
		/// <summary>
		/// -1 until a move reply or a server update supplies an index.
		/// </summary>
		public static int CurrentChannelIndex = -1;
		public static int SelectedChannelIndex = -1;
		/// <summary>
		/// update does nothing while this is false; prepare resets it.
		/// </summary>
		public static bool IsFirstOpen = false;

		private static IGameSender _game_sender = null;
		
		/// <summary>
		/// Stays 0 when the shared constant row is missing, and then RefreshTimer leaves requests
		/// allowed.
		/// </summary>
		private static float _changeCooldownTime = 0;
		private static float _refreshTimer = 0;

		public static void prepare()
		{
			_game_sender = Interface.sender<IGameSender>();

			IsFirstOpen = false;

			_refreshTimer = 0;

			PParam3.PParamData_One.Data_ShareConstant data = PParam.Instance.GetData_ShareConstant(842235);
			if (data != null)
			{
				_changeCooldownTime = data.Value;
			}
		}

		public static void update(float elapsed_time)
		{
			if (IsFirstOpen == false)
			{
				return;
			}

			// Counts down and clamps at 0, so IsOkForReqChannelInfo turns true once the time has
			// passed.
			if (_refreshTimer > 0)
			{
				_refreshTimer -= elapsed_time;
				if (_refreshTimer <= 0)
				{
					_refreshTimer = 0;
				}
			}

			WinChannelSelector win_channel_selector = SingletonMB<World>.Instance.getMainUI().GetWindow<WinChannelSelector>(PO.UI.WinID.Channel);
			if (win_channel_selector != null)
			{
				win_channel_selector.UpdateRefreshTimerUI(_refreshTimer);
			}
		}

		public static void ReqChannelMove(int channelIndex, Action callback)
		{
			Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();

			_game_sender.ReqChannelMove(channelIndex, (result, index) =>
			{
				Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

				switch (result)
				{
					case Shared.ChannelMoveResult.CM_SUCCESS:
						// The reply's index is taken right away, and a later
						// ReceiveUpdateChannelInfo overwrites it.
						CurrentChannelIndex = index; // 이값은 UpdateChannelInfo가 들어오면 갱신됨
						RefreshChannelInfoUI();
						break;

					case Shared.ChannelMoveResult.CM_FAILED_FULL:
						SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(847502);
						break;

					case Shared.ChannelMoveResult.CM_FAILED_ZONE:
					case Shared.ChannelMoveResult.CM_FAILED_SAME:
					case Shared.ChannelMoveResult.CM_FAILED_INVALIDINDEX:
					case Shared.ChannelMoveResult.CM_FAILED_UNKNOWN:
						Logger.error("채널이동요청 실패!!! - {0}", result.ToString());
						break;
				}

				// The callback runs for every result, including failures and results not listed.
				if (callback != null)
				{
					callback();
				}
			});
		}

		public static void ReqChannelInfo(Action callback)
		{
			Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();

			_game_sender.ReqChannelInfo((result, zoneID, channelInfoList) =>
			{
				Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

				switch (result)
				{
					case Shared.ChannelInfoResult.CI_SUCCESS:
						{
							// Only a successful reply fills the selector window; a failure is only
							// logged.
							SingletonMB<World>.Instance.getMainUI().GetWindow<WinChannelSelector>(WinID.Channel).SetData(channelInfoList);
						}
						break;

					case Shared.ChannelInfoResult.CI_FAILED_ZONE:
						Logger.error("채널정보요청 실패!!! - {0}", result.ToString());
						break;
				}

				if (callback != null)
				{
					callback();
				}
			});
		}

		// 서버가 보내주는 채널정보 갱신
		public static void ReceiveUpdateChannelInfo(int zoneID, int currentChannelIndex, List<Shared.ChannelInfo> channelInfoList)
		{
			CurrentChannelIndex = currentChannelIndex;
			RefreshChannelInfoUI();
		}

		/// <summary>
		/// Does nothing while the channel info widget is absent.
		/// </summary>
		public static void RefreshChannelInfoUI()
		{
			// 타이틀의 채널정보 갱신
			var wigChannelInfo = SingletonMB<World>.Instance.getMainUI().GetWidget<WigChannelInfo>();
			if (wigChannelInfo != null) 
			{
				wigChannelInfo.SetChannelIndexLabel(CurrentChannelIndex);
			}
		}

		/// <summary>
		/// Restarts the cooldown at its full length, as read in prepare.
		/// </summary>
		public static void RefreshTimer()
		{
			_refreshTimer = _changeCooldownTime;
		}

		public static bool IsOkForReqChannelInfo()
		{
			return _refreshTimer <= 0;
		}

		/// <summary>
		/// The ratio is userCnt × 100 / the alliance's max for the current map, using integer
		/// division. Example: 45 users with a max of 60 gives 4500 / 60 = 75. It is checked from
		/// the highest threshold down, each with a strict greater-than, and SMOOTH is returned when
		/// none is exceeded.
		/// </summary>
		public static ChannelState GetChannelState(int userCnt)
		{
			int mapID = SingletonMB<World>.Instance.CurrentMapResourceID;
			PParam3.PParamData_One.Data_MapChannel map_channel_info = PParam.FindData<int, PParam3.PParamData_One.Data_MapChannel>(PParam.Instance.GetAllData_MapChannel(),
					v => (v.MainMap == mapID));

			int ratio = 0;

			if (Singleton<PO.Account>.Instance.CurrentAlliance == AllianceType.Arkand)
			{
				ratio = (userCnt * 100) / map_channel_info.ArkandMaxHero;
			}
			else
			{
				ratio = (userCnt * 100) / map_channel_info.BelzebueMaxHero;
			}

			PParam3.PParamData_One.Data_ShareConstant data0 = PParam.Instance.GetData_ShareConstant(837605);
			if (ratio > data0.Value)
			{
				return ChannelState.SATURATION;
			}

			PParam3.PParamData_One.Data_ShareConstant data1 = PParam.Instance.GetData_ShareConstant(837604);
			if (ratio > data1.Value)
			{
				return ChannelState.CONGESTION;
			}

			PParam3.PParamData_One.Data_ShareConstant data2 = PParam.Instance.GetData_ShareConstant(837603);
			if (ratio > data2.Value)
			{
				return ChannelState.NORMAL;
			}

			return ChannelState.SMOOTH;
		}
	}
}
