/*
 * Client side of the outlaw field mode. Request wrappers send queries through the game sender
 * fetched in prepare and pass replies unchanged to the caller's callback. The _Receive handlers
 * react to incoming events with countdown boxes, system messages and score updates.
 * _reset_RemainTime_Callback relays remaining-time resets to whichever UI has subscribed.
 */
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using PO;
using PO.GameMode;
using PO.UI;

namespace PO.Logic
{
	public static class OutLawField
	{
		/// <summary>
		/// Stays null until prepare runs; each request checks it and sends nothing when it is null.
		/// </summary>
		static Network.IGameSender _game_sender = null;

		public static Action<uint> _reset_RemainTime_Callback;
		public static Action _change_Map_Complete_Callback;
		public static Action _changed_EnvironmentType_Close_Shop_Callback;

		static public void prepare()
		{
			_game_sender = Network.Interface.sender<Network.IGameSender>();
		}

		public static void _Req_OutlawField_StayRemainTime(Action<Outlaw_Message, uint> callback)
		{
			if (_game_sender != null)
			{
				// The caller's callback gets the message and the remaining seconds as received,
				// and is skipped when null.
				_game_sender.Req_OutlawField_StayRemainTime(delegate (Outlaw_Message message, uint remainChangeTimeSec)
				{
					if (callback != null)
						callback(message, remainChangeTimeSec);
				});
			}
		}

		public static void _Req_OutlawField_Time(Action<bool, uint> callback)
		{
			if (_game_sender != null)
			{
				_game_sender.Req_OutlawField_Time(delegate (bool isDay, uint remainChangeTimeSec)
				{
					if (callback != null)
						callback(isDay, remainChangeTimeSec);
				});
			}
		}

		public static void _Receive_OutlawField_LeaveZone(int zonePParamID)
		{
			String title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_OUTLAW_EXIT);
			String desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_OUTLAW_EXIT_TIMEOUT);

			MessageBoxGameModeTimer messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxGameModeTimer>(eMessageBox.GameModeTimer, "SndUI_Popup_03", 0, false, 980);
			// The box counts down for 6 seconds, then prepareChangeTeleport moves the hero to
			// zonePParamID; the back key is disabled for this box.
			messageBox.SetInfo(title, desc, 6f, true, true, delegate ()
			{
				Map.prepareChangeTeleport((PParam3.PParamData_One._ID_Map)zonePParamID);
			});
			messageBox.SetUseBackKey(false);

			// Hero control is disabled one second later while the countdown box stays open.
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(1.0f, delegate
			{
				Singleton<HeroController>.Instance.disable();
			});
		}

		public static void _Receive_OutlawField_Reset_RemainTime(uint remainTime)
		{
			// Without a subscriber the reset is dropped.
			if (_reset_RemainTime_Callback == null)
				return;

			_reset_RemainTime_Callback(remainTime);
		}

		public static void _Receive_OutlawField_Message(Outlaw_Message outlaw_Message, int message)
		{
			// The two charge alerts pass message as the system message parameter; kinds other than
			// these three produce nothing.
			if (outlaw_Message == Outlaw_Message.OUTLAW_TIME_CHARGE_ALERT_COMPLETE)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(880182, message);
			}
			else if (outlaw_Message == Outlaw_Message.OUTLAW_TIME_CHARGE_ALERT_LIMIT_OVER)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(880183, message);
			}
			else if (outlaw_Message == Outlaw_Message.OUTLAW_IN_HERO_EXIST_TIME_ITEM_NOT_USE)
			{
				String title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_OUTLAW_ENTRANCE);
				String desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_OUTLAW_TIME_CHARGE_IMPOSSIBLE_01);
				
				SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980)
					.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), (Action)null);
			}
		}

		public static void _Req_OutlawField_OutlawPoint(Action<uint> callback)
		{
			if (_game_sender != null)
			{
				_game_sender.Req_OutlawField_OutlawPoint(delegate (uint outlawPoint)
				{
					if (callback != null)
					{
						callback(outlawPoint);
					}
				});
			}
		}

		public static void _Receive_OutlawField_OutlawPoint(uint outlawPoint, int changedPoint)
		{
			// The game mode's point total is replaced by the received value before the change is
			// shown.
			SingletonMB<World>.Instance.getGameMode<PO.GameMode.OutLawField>().SetCulPoint((int)outlawPoint);

			string score = null;
			Color scoreColor = new Color();
			// Zero and gains get a plus sign and green, so 5 gives "+5"; losses keep their own
			// minus and turn red, so -3 gives "-3".
			if (changedPoint >= 0)
			{
				score = string.Format("+{0}", changedPoint);
				scoreColor = Color.green;
			}
			else
			{
				score = string.Format("{0}", changedPoint);
				scoreColor = Color.red;
			}
			WorldMainUI world_main = SingletonMB<World>.Instance.getMainUI();
			if (world_main != null)
			{
				// Skipped when the main UI is missing.
				world_main.GetWidget<WigOutLawField>()._SetScoreChangedPoint(score, scoreColor);
			}
		}

		public static void Req_OutlawField_Latest_Exchange_Point(Action<List<OutlawFieldExchangeItem>> callback)
		{
			if (_game_sender != null)
			{
				_game_sender.Req_OutlawField_Latest_Exchange_Point(delegate (List<OutlawFieldExchangeItem> outlawFieldExchangeItems)
				{
					if (callback != null)
					{
						callback(outlawFieldExchangeItems);
					}
				});
			}
		}

		public static void Req_OutlawField_Latest_Exchange_Point_Info(Action<List<OutlawFieldPointExchangeItemInfo>> callback)
		{
			if (_game_sender != null)
			{
				_game_sender.Req_OutlawField_Point_Exchanged_Item_Info(delegate (List<OutlawFieldPointExchangeItemInfo> outlawFieldExchangeItemInfo)
				{
					if (callback != null)
					{
						callback(outlawFieldExchangeItemInfo);
					}
				});
			}
		}
	}
}
