/*
 * Shows one event mission row: its reward in an EventSlot, a progress bar with a count, and a
 * receive button whose state follows the achievement state. SetInfo fills everything from its
 * arguments and stores the mission index in the reward slot. Pressing the button hands that index
 * to the callback set with SetReceiveRewardCallback, and ShowRewardComplete then switches the
 * button, plays the one-shot effect and posts a system message about the reward.
 */
using PParam3;
using System;
using UnityEngine;

namespace PO.UI
{
	public class EventMissionSlot : MonoBehaviour
	{

		private readonly string FX_LOOP_NAME = "FX/Prefabs/FXUI/FX_UI_Daily_02";
		private readonly string FX_ONE_NAME = "FX/Prefabs/FXUI/FX_UI_Daily";
		private readonly int FX_ONE_RENDER = 10;
		[SerializeField] private EventSlot _costSlot;
		[SerializeField] private UIProgressBar _missionProgress;
		[SerializeField] private UILabel _progressLabel;
		[SerializeField] private UILabel _missionName;
		[SerializeField] private GameObject _completeProgress;
		[SerializeField] private GameObject _missionButton;
		[SerializeField] private UILabel _buttonLabel;
		[SerializeField] private GameObject _cheat;
		/// <summary>
		/// Kept from Awake so SetButton can toggle IsEnabled.
		/// </summary>
		private ButtonHandler _recevieBtn;
		private Action<int> _receiveRewardCallback;
		private Action<int, int> _cheatCallback;
		private int _condition;
		private int _progress;

		void Awake()
		{
			_costSlot.SetHighlight(false);
			_recevieBtn = ButtonHandler.Click(_missionButton, _touchReceiveButton);
			_cheat.SetActive(false);
		}
		public void SetInfo(int index, CurrencyType costType, int param, int amount, string missionDesc
							, int progressCount, int conditionCount
							, Shared.AchievementState state)
		{
			// This index is what _touchReceiveButton later hands to the receive callback.
			_costSlot.Index = index;
			_costSlot.SetInfo(costType, param, amount);
			_costSlot.SetCompleted(state == Shared.AchievementState.Received);
			_missionName.text = missionDesc;
			_progress = progressCount;
			_condition = conditionCount;
			// The bar is progress over condition, for example 4 of 5 gives 0.8; the complete
			// object shows once progress reaches the condition.
			_missionProgress.value = (float)progressCount / (float)conditionCount;
			_progressLabel.text = string.Format("{0} / {1}", progressCount, conditionCount);
			_completeProgress.SetActive(progressCount >= conditionCount);
			SetButton(state);
			_costSlot.SetFXName(FX_ONE_NAME, FX_LOOP_NAME,"");
		}

		/// <summary>
		/// With attend false the button is disabled with the get-reward label whatever the state;
		/// otherwise only Completed enables it, Received shows the complete-reward label, and any
		/// other state stays disabled.
		/// </summary>
		public void SetButton(Shared.AchievementState state, bool attend = true)
		{
			if (!attend)
			{
				_buttonLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_GET_REWARD);
				_recevieBtn.IsEnabled = false;
				Utility.SetColorAtButtonSpriteAndLabel(_missionButton, false, true, "button_1_1", "button_1_2");
				return;
			}

			bool enables = false;
			if (state == Shared.AchievementState.Received)
			{
				_buttonLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_COMPLETE_REWARD);
				enables = false;
			}
			else if (state == Shared.AchievementState.Completed)
			{
				_buttonLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_GET_REWARD);
				enables = true;
			}
			else
			{
				_buttonLabel.text = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_GET_REWARD);
				enables = false;
			}
			
			_recevieBtn.IsEnabled = enables;
			Utility.SetColorAtButtonSpriteAndLabel(_missionButton, enables, true, "button_1_1", "button_1_2");
		}

		public void SetReceiveRewardCallback(Action<int> callback)
		{
			_receiveRewardCallback = callback;
		}

		public void ShowRewardComplete(Action callback)
		{
			// The received look is forced first; the one-shot effect gets FX_ONE_RENDER and the
			// callback, and the message uses the currency, param and amount read back from the
			// slot.
			SetButton(Shared.AchievementState.Received);
			_costSlot.ShowFXOne(FX_ONE_RENDER, callback);
			SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.EventReward, Utility.GetCostName(_costSlot.GetCurrencyType(), _costSlot.GetParam()), _costSlot.GetAmount());
		}

		private void _touchReceiveButton(ButtonHandler btn)
		{
			if (_receiveRewardCallback != null)
			{
				// Reads the slot index at press time, so the callback gets the index from the
				// latest SetInfo.
				_receiveRewardCallback(_costSlot.Index);
			}
		}

		public void SetCheatCallback(Action<int, int> callback)
		{
			_cheatCallback = callback;
		}

		public void Clear()
		{
			_costSlot.Clear();
		}
	}
}
