/*
 * Drives a single offline reward slot and its caption. SetSlot fills the slot, SetCurrent makes it
 * claimable with a looping effect, and ShowRewardCompleted plays the claim effect. Half a second
 * later, the slot is marked claimed and the caption switches to the received text.
 */
using System;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WigOffline : WigEvents
    {
        readonly string FX_LOOP_NAME = "FX/Prefabs/FXUI/FX_UI_RestReward_Loop";
        readonly string FX_ONE_NAME = "FX/Prefabs/FXUI/FX_UI_RestReward";
        readonly int FX_LOOP_RENDER = 10;
        readonly int FX_ONE_RENDER = 10;

        [UnityEngine.SerializeField] private EventSlot _slot;
        [UnityEngine.SerializeField] private UILabel _label;

        protected override void Awake()
        {
            base.Awake();

            Init();
        }

        private void Init()
        {
            _slot.SetHighlight(false);
        }

		/// <summary>
		/// index is inserted into whichever caption string is chosen.
		/// </summary>
		public void SetLabel (bool complete, int index)
		{
			if (complete)
            {
				_label.text = StringTable.GetString(_ID_TextTable.T_WINDOW_EVENT_OFFLINE_REWARD_RECEIVE, index);
            }
			else
            {
				_label.text = StringTable.GetString(_ID_TextTable.T_WINDOW_EVENT_OFFLINE_REWARD, index);
            }
		}

        public void SetSlot(int index, CurrencyType costType, int param, int amount, bool completed)
        {
            _slot.Index = index;
            _slot.SetInfo(costType, param, amount);
            _slot.SetCompleted(completed);
            // The amount is shown only while the reward is unclaimed.
            _slot.ActiveAmount(!completed);

            // No second loop effect is named for this slot.
            _slot.SetFXName(FX_ONE_NAME, FX_LOOP_NAME, "");
        }

        /// <summary>
        /// Passing false removes the callback but leaves any running loop effect; the delayed step
        /// in ShowRewardCompleted is what hides it.
        /// </summary>
        public void SetCurrent(bool current, Action<int> callback)
        {
            _slot.SetCurrent(current);
            _slot.SetTouchCallback(current ? callback : null);

            if (current)
                _slot.ShowFXLoop(FX_LOOP_RENDER, 0);
        }

        public void ShowRewardCompleted()
        {
            _slot.ShowFXOne(FX_ONE_RENDER, null, 0);
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(0.5f, _ClearRewardCompleted);
        }
        private void _ClearRewardCompleted()
        {
            if (_slot != null)
            {
                _slot.HideFXLoop();
                _slot.SetCurrent(false);
                _slot.SetTouchCallback(null);
                _slot.SetCompleted(true);
                _slot.ActiveAmount(false);

                // Reuses the Index stored by SetSlot, so the caption still refers to the same
                // reward.
                SetLabel(true, _slot.Index);
            }
            else
            {
                Logger.error("WigOffline의 _slot이 null 이다!!!");
            }
        }

        public override void Clear()
        {
            _slot.Clear();
        }
    }
}
