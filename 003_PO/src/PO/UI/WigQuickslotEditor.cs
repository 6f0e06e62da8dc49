/*
 * Shows the secondary skills in editItemList and swaps a tapped skill with its pair partner. setup
 * fills item i from entry i of the list and records the IDs, in the same order, in SavedList.
 */
using PO.UI.Internal;
using System.Collections.Generic;
using UnityEngine;
using PO.Skill;
using PParam3;

namespace PO.UI
{
    public class WigQuickslotEditor : Widget
    {
		[SerializeField]
		List<SkillQuickslotEditItem> editItemList = new List<SkillQuickslotEditItem>();
		List<PParamData_One._ID_Skill> _save_list = new List<PParamData_One._ID_Skill>();
		public List<PParamData_One._ID_Skill> SavedList
		{
			get
			{
				return _save_list;
			}
		}
		List<Property> _list = null;

		public WigQuickslotEditor()
			: base(UpdateType.None)
		{

		}
		protected override void Awake()
		{
			base.Awake();

			for (int i = 0; i < editItemList.Count; i++)
			{
				ButtonHandler.Click(editItemList[i].gameObject, (ButtonHandler handler) =>
				{
					int first = 0;
					int second = 0;
					// SlotID minus 10 gives the list position. An even index pairs with the next
					// one and an odd index with the previous one; for example, SlotID 13 gives
					// index 3, which swaps 3 and 2.
					int index = (int)handler.GetComponent<SkillQuickslotEditItem>().SlotID - 10;
					if (index % 2 == 0)
					{
						first = index;
						second = index + 1;
					}
					else if (index % 2 == 1)
					{
						first = index;
						second = index - 1;
					}

					_list.Swap(first, second);
					// Redraws the items and rebuilds SavedList in the swapped order.
					setup(_list);
				});
			}

		}
		public void setup(List<Property> secondary_skills)
		{
			_save_list.Clear();
			_list = secondary_skills;
			// The list may not be longer than editItemList, since item i is indexed directly.
			for (int i = 0; i < _list.Count; i++)
			{
				editItemList[i].setup(_list[i].ID, _list[i].getRawSkillData().Icon);
				_save_list.Add(_list[i].ID);
			}
		}
	}
}
