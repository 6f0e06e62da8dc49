/*
 * Controls an Inspector-assigned row of EventSlot cells for a time-based reward track. Awake turns
 * off every highlight and gives the last slot a different back sprite. SetSlot fills slots by a
 * 1-based index and stores that index on the slot, and SetCurrent and ShowRewardCompleted later
 * look slots up by it. ShowRewardCompleted plays the completion effect on several slots, one after
 * another, on timers.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI 
{
	public class WigTime : WigEvents 
	{
		readonly string _FX_ONE_NAME     = "FX/Prefabs/FXUI/FX_UI_Daily_Card_Flare";
		readonly string _FX_LOOP_NAME    = "FX/Prefabs/FXUI/FX_UI_Daily_Card";
		readonly string _FX_LOOP_2_NAME  = "FX/Prefabs/FXUI/FX_UI_Daily_Card_02";
		readonly int    _FX_ONE_RENDER   = 10;
		readonly int    _FX_LOOP_RENDER  = 10;
		readonly int    _FX_LOOP_2_RENDER = -1;
		readonly string SPRITE_BACK_NAME = "box_back_1";
		readonly string SPRITE_BACK_NAME_2 = "box_back_2";
		//---------------------------------------------------------------------
		// Field
		//---------------------------------------------------------------------
		[SerializeField] private List<EventSlot> _slot_list;
		//---------------------------------------------------------------------
		// Unity Event
		//---------------------------------------------------------------------
		#region Unity Event
		protected override void Awake()
		{
			base.Awake();
			this.Init();
		}
		#endregion
		
		#region Init
		private void Init()
		{
			for (int i = 0; i < _slot_list.Count; i++)
			{
				_slot_list[i].SetHighlight(false);
				_slot_list[i].SetSpriteBack(i < (_slot_list.Count -1) ? 
					SPRITE_BACK_NAME : SPRITE_BACK_NAME_2);
			}
		}
		#endregion

		#region Set
		/// <summary>
		/// index is 1-based: index 1 fills _slot_list[0], and an index greater than Count is
		/// ignored.
		/// </summary>
		public void SetSlot(int index, CurrencyType costType, int param, int amount, bool completed, string time) 
		{
			if (index > _slot_list.Count) { return; }
			var slot = _slot_list[index - 1];
			slot.Index = index;
			slot.SetInfo(costType, param, amount);
			slot.SetCompleted(completed);
			slot.SetTime(time);
			slot.SetFXName(_FX_ONE_NAME,  _FX_LOOP_NAME, _FX_LOOP_2_NAME);
		}

		/// <summary>
		/// Looks the slot up by the Index stored in SetSlot; only a current slot keeps the touch
		/// callback and starts its loop effect, while a non-current one has its callback cleared.
		/// </summary>
		public void SetCurrent(int index, bool current, System.Action<int> callback)
		{
			var slot = _slot_list.Find(v => v.Index == index);
			if (slot != null)
			{
				slot.SetCurrent(current);
				slot.SetTouchCallback(current ? callback : null);
				if (current) { slot.ShowFXLoop(_FX_LOOP_RENDER, _FX_LOOP_2_RENDER); }
			}			
		}
		#endregion		


		#region 연출
		/// <summary>
		/// Consumes indexList: each pass removes the first entry, so the caller's list shrinks as
		/// the chain runs, and the chain ends when the list is empty.
		/// </summary>
		public void ShowRewardCompleted(List<int> indexList)
		{
			if (indexList == null) 
			{
				Logger.error("WigTime의 indexList가 null 이다!!!");
                return;
			}
			if (indexList.Count == 0) { return; }
            //WigTime의 초기화가 확실히 끝났는지 보장하는 방법이 없어서
            //에러 방어로 막아 놓음. 2018.11.26
            if(_slot_list == null) 
            {
                Logger.error("WigTime의 _slot_list가 null 이다!!!");
                return;
            }

			// The current flag and touch callback are dropped for all listed slots before any
			// effect plays, so none of them can be tapped mid-sequence.
			var slot_list = _slot_list.FindAll(v => indexList.Contains(v.Index));			

			for (int i = 0; i < slot_list.Count; i++)
			{
				slot_list[i].SetCurrent(false);
				slot_list[i].SetTouchCallback(null);
			}
					
			_showRewardCompleted(indexList);
		}


		/// <summary>
		/// Timing example for indexList [2, 3]: slot 2 flares at 0 s and slot 3 at 0.3 s; slot 2 is
		/// marked completed at 0.5 s and slot 3 at 0.8 s. If no slot has the first index, the chain
		/// stops there and later indices are not shown.
		/// </summary>
		private void _showRewardCompleted(List<int> indexList)
		{
			var slot = _slot_list.Find(v => v.Index == indexList[0]);			
			if (slot == null) { return; }

			slot.ShowFXOne(_FX_ONE_RENDER);						
			indexList.RemoveAt(0);

			//하나씩 순차적으로 연출
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(0.5f, delegate {
				_ClearRewardCompleted(slot);
			});						
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(0.3f, delegate {
				ShowRewardCompleted(indexList);
			});			
		}

		private void _ClearRewardCompleted(EventSlot slot)
		{
			if (slot != null)
			{
				slot.HideFXLoop();
				slot.SetCompleted(true);
			}
			else 
			{
				Logger.error("WigTime의 slot이 null 이다!!!");
			}
		}
		#endregion
		#region Clear & Disappear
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
		#endregion
    }
}
