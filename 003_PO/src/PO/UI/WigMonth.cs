/*
 * Lays out a 28-day attendance board. Init builds one slot per day, numbered 1 to 28, under a
 * grid. Callers fill the slots with SetSlot, mark the claimable day with SetCurrent and play the
 * claim effect with ShowRewardCompleted. Slots are looked up by their one-based Index, not by list
 * position.
 */
using System;
using System.Collections.Generic;

namespace PO.UI
{
    public class WigMonth : WigEvents
    {
        readonly string FX_ONE_NAME = "FX/Prefabs/FXUI/FX_UI_Daily";
        readonly string FX_LOOP_NAME = "FX/Prefabs/FXUI/FX_UI_Daily_02";
        readonly string FX_LOOP_2_NAME = "FX/Prefabs/FXUI/FX_UI_Daily_03";
        readonly int FX_ONE_RENDER = 10;
        readonly int FX_LOOP_RENDER = 10;
        readonly int FX_LOOP_2_RENDER = -1;

        private List<EventSlot> _slot_list = new List<EventSlot>();

        /// <summary>
        /// Four weeks of slots; Init highlights every seventh day.
        /// </summary>
        private const int ATTEND_MAX_COUNT = 28;

        [UnityEngine.SerializeField] private UIGrid _grid;
        [UnityEngine.SerializeField] private EventSlot _prefab_slot;

        [UnityEngine.SerializeField] private UnityEngine.GameObject _cheat;
        [UnityEngine.SerializeField] private UIInput _cheat_input;
        [UnityEngine.SerializeField] private UnityEngine.GameObject _cheat_button;

        protected override void Awake()
        {
            base.Awake();

            // Hide the template so only the copies built in Init appear.
            _prefab_slot.gameObject.SetActive(false);

            Init();

            _cheat.SetActive(false);
        }

        private void Init()
        {
            for (int i = 0; i < ATTEND_MAX_COUNT; i++)
            {
                UnityEngine.GameObject item = UnityEngine.Object.Instantiate(_prefab_slot.gameObject);
                item.name = string.Format("month_slot_{0}", i);
                item.transform.parent = _grid.transform;
                item.transform.localPosition = UnityEngine.Vector3.zero;
                item.transform.localScale = UnityEngine.Vector3.one;
                item.SetActive(true);

                EventSlot slot = item.GetComponent<EventSlot>();
                slot.Index = i + 1;
                slot.SetTime((i + 1).ToString());
                // Days 7, 14, 21 and 28 get the highlight.
                slot.SetHighlight((i + 1) % 7 == 0);
                slot.SetFXName(FX_ONE_NAME, FX_LOOP_NAME, FX_LOOP_2_NAME);

                _slot_list.Add(slot);
            }

            _grid.Reposition();
        }

        public void SetSlot(int day, CurrencyType costType, int param, int amount, bool completed)
        {
            // day must be between 1 and 28, because slots are found by Index and the calls below
            // use the result directly.
            EventSlot slot = _slot_list.Find(v => v.Index == day);

            slot.SetInfo(costType, param, amount);
            slot.SetCompleted(completed);
        }

        public void ActiveSlot(int index, bool active)
        {
            _slot_list.Find(v => v.Index == index).gameObject.SetActive(active);
        }

        /// <summary>
        /// Only the slot with the given Index becomes current, takes the touch callback and loops
        /// its effect. Every other slot loses its callback and loop effect, so an index with no
        /// slot clears them all.
        /// </summary>
        public void SetCurrent(int index, Action<int> callback)
        {
            for(int i = 0; i < _slot_list.Count; ++i)
            {
                bool current = _slot_list[i].Index == index;

                _slot_list[i].SetCurrent(current);
                _slot_list[i].SetTouchCallback(current ? callback : null);

                if (current)
                    _slot_list[i].ShowFXLoop(FX_LOOP_RENDER, FX_LOOP_2_RENDER);
                else
                    _slot_list[i].HideFXLoop();
            }
        }

        /// <summary>
        /// Plays the one-shot effect, then half a second later marks the slot completed, no longer
        /// current and untouchable. An unknown index does nothing.
        /// </summary>
        public void ShowRewardCompleted(int index)
        {
            EventSlot slot = _slot_list.Find(v => v.Index == index);
            if (slot != null)
            {
                slot.ShowFXOne(FX_ONE_RENDER, null, 10);
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(0.5f, () =>
                {
                    _ClearRewardCompleted(slot);
                });
            }
        }
        private void _ClearRewardCompleted(EventSlot slot)
        {
            if (slot != null)
            {
                slot.HideFXLoop();
                slot.SetCurrent(false);
                slot.SetTouchCallback(null);
                slot.SetCompleted(true);
            }
            else
            {
                Logger.error("WigMonth의 slot이 null 이다!!!");
            }
        }

        public override void Clear()
        {
            for (int i = 0; i < _slot_list.Count; i++)
            {
                _slot_list[i].Clear();
            }
        }

        public void Disappear()
        {
            for (int i = 0; i < _slot_list.Count; i++)
            {
                _slot_list[i].Disappear();
            }
        }

        public int SlotCount()
        {
            return _slot_list.Count;
        }
    }
}
