/*
 * At Awake, builds a seven-slot weekly reward board by cloning a hidden prefab slot into two
 * grids. It then marks one slot as current and plays a completion effect on a claimed slot. Slots
 * are matched by their Index, which this class reads but does not assign.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI 
{
	public class WigWeekly : WigEvents 
	{
		//---------------------------------------------------------------------
		// Field
		//---------------------------------------------------------------------
		[SerializeField] private UIGrid    _grid_up;
		[SerializeField] private UIGrid    _grid_down;
		[SerializeField] private EventSlot _prefab_slot;
		[SerializeField] private UILabel   _title;
		[SerializeField] private UILabel   _desc;

		private List<EventSlot> _slot_list = new List<EventSlot>();
		private readonly int    FX_LOOP_RENDER   = -1;
		private readonly int 	FX_ONE_RENDER			= 20;
		private readonly string SPRITE_BACK_NAME = "box_back_1";
		private readonly string SPRITE_BACK_NAME_2 = "box_back_2";
	
		//---------------------------------------------------------------------
		// Unity Event
		//---------------------------------------------------------------------
		#region Unity Event
		protected override void Awake()
		{
			base.Awake();
			// The template stays hidden so that only the seven clones appear.
			_prefab_slot.gameObject.SetActive(false);
			this.Init();
		}
		#endregion
		
		#region Init
		private void Init()
		{			
			for (int i = 0; i < 7; i++) 
			{
				GameObject slot_object = GameObject.Instantiate(_prefab_slot.gameObject);
				slot_object.name = string.Format("weekly_slot_{0}", i);
				// Slots 0 to 3 go in the upper grid and 4 to 6 in the lower one; local position
				// and scale are reset because assigning parent keeps the world transform.
				slot_object.transform.parent = (i < 4) ? _grid_up.transform : _grid_down.transform;
				slot_object.transform.localPosition = Vector3.zero;
				slot_object.transform.localScale = Vector3.one;
				slot_object.SetActive(true);
				EventSlot slot 						= slot_object.GetComponent<EventSlot>();
				// The labels read 1 to 7, and only the seventh slot gets the second back sprite.
				slot.SetTime((i + 1).ToString());
				slot.SetHighlight(false);
				slot.SetSpriteBack(i < 6 ? SPRITE_BACK_NAME : SPRITE_BACK_NAME_2);
				_slot_list.Add(slot);
			}

			_grid_up.Reposition();
			_grid_down.Reposition();			
		}
		#endregion


		public void SetInfo(string title, string desc)
		{
			_title.text = title;
			_desc.text = desc;
		}


		#region Set
		/// <summary>
		/// Every slot is updated, so the previous current slot loses its highlight and callback; if
		/// no Index matches, no slot is current.
		/// </summary>
		public void SetCurrent(int index, System.Action<int> callback)
		{
			for (int i = 0; i < _slot_list.Count; i++) 
			{
				bool bCurrent = _slot_list[i].Index == index;
				_slot_list[i].SetCurrent(bCurrent);
				_slot_list[i].SetTouchCallback(bCurrent ? callback : null);
				if (bCurrent) { _slot_list[i].ShowFXLoop(FX_LOOP_RENDER); }				
			}			
		}
		#endregion

		#region 연출
		/// <summary>
		/// After 0.5 s the slot's loop effect is hidden, its current state and callback are
		/// cleared, and it is marked completed; an unknown index does nothing.
		/// </summary>
		public void ShowRewardCompleted(int index)
		{
			var slot = _slot_list.Find(v => v.Index == index);			
						
			if (slot != null)
			{
				slot.ShowFXOne(FX_ONE_RENDER);
				HideSingletonMB<CoroutineDelegate>.Instance.startTimer(0.5f, delegate {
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
				Logger.error("WigWeekly의 slot이 null 이다!!!");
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
