/*
 * Manages two rows of four skill slots, first-type and secondary, each slot a SkillListItem
 * created from a prefab in Awake. Setup fills the slots from the hero's quickslot lists and keeps
 * the skill container that OnTouchAuto and ChangeSkillSlot later read, so it has to run before
 * either of them. Refresh only updates the level numbers and icons of whatever the slots hold.
 * After auto-fill or a slot change, the first-type slot IDs, with locked slots as 0, go to
 * ActiveSkill.RefreshEquipSkill, and WigSkillInfo reads the same list to mark equipped skills.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PO;
using PO.Logic;
using PO.Skill;
using static PParam3.PParamData_One;

namespace PO.UI
{
	public class WigSkillSlotEditor : Widget
	{
		[SerializeField]
		UIGrid _firstGrid;
		[SerializeField]
		UIGrid _secondGrid;
		[SerializeField]
		GameObject _autoButton;

		/// <summary>
		/// Set by Setup only; Refresh takes its container as a parameter and does not store it.
		/// </summary>
		PO.Skill.PropertyContainer _skillContainer;
		/// <summary>
		/// The array lengths fix the slot count per row; Setup indexes the quickslot and learn-data
		/// lists by the same positions 0 to 3, so those lists need at least four entries.
		/// </summary>
		SkillListItem[] _firstSkillSlot = new SkillListItem[4];
		SkillListItem[] _secondSkillSlot = new SkillListItem[4];
		
		public WigSkillSlotEditor() : base(UpdateType.None)
		{
		}
		
		protected override void Awake ()
		{
			base.Awake();

			ButtonHandler.Click(_autoButton, OnTouchAuto);

			// Each slot instance is parented under its grid, and the grid is repositioned once
			// after all four are added.
			for (int i = 0; i < _firstSkillSlot.Length; ++i)
			{
				GameObject obj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component", "UIPrefab_SkillItem") as GameObject;
				_firstSkillSlot[i] = obj.GetComponent<SkillListItem>();
				_firstGrid.gameObject.AddChild(obj);
			}
			_firstGrid.Reposition();
			
			for (int i = 0; i < _secondSkillSlot.Length; ++i)
			{
				GameObject obj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component", "UIPrefab_SkillItem") as GameObject;
				_secondSkillSlot[i] = obj.GetComponent<SkillListItem>();
				_secondGrid.gameObject.AddChild(obj);
			}
			_secondGrid.Reposition();
		}
		
		/// <summary>
		/// Levels first, then icons, for the skills already in the slots; which skill sits in which
		/// slot is left unchanged.
		/// </summary>
		public void Refresh(Skill.PropertyContainer skillContainer)
		{
			_refreshPoint (skillContainer);
			_refreshIcon ();
		}

		void OnTouchAuto(ButtonHandler touched)
		{
			// Reads _skillContainer, which Setup stores.
			List<_ID_Skill> resultList = _skillContainer.GetFirstSkillIDList();

			List<Skill.Property> tempPropententyList = new List<Skill.Property>();
			
			for (int ii = 0; ii < resultList.Count; ++ii)
			{
				Skill.Property p = _skillContainer.getProperty(resultList[ii]);
				tempPropententyList.Add(p);
			}

			//레벨높은 순서대로
			tempPropententyList.Sort( delegate(Skill.Property a, Skill.Property b) 
			{
				if (a.getLevel() > b.getLevel()) return -1;
				if (a.getLevel() < b.getLevel()) return 1;
				
				if (a.ID > b.ID) return -1;
				if (a.ID < b.ID) return 1;
				
				return 0;
			} );
			
			// Sorting is by level descending, ties by higher ID first; (ID 10, Lv5), (ID 12, Lv5),
			// (ID 7, Lv3) fill slots as 12, 10, 7. With fewer skills than slots, the remaining
			// slots keep their previous contents.
			for (int ii = 0; ii < _firstSkillSlot.Length; ++ii)
			{
				if ( ii >= tempPropententyList.Count )
					break;
				
				// Auto-placed skills are shown unlocked; the fifth argument marks the row, false
				// for first-type and true for secondary, as in the other Setup calls.
				_firstSkillSlot[ii].Setup(tempPropententyList[ii].ID,
				                          tempPropententyList[ii].getRawSkillData().Icon, 
				                          tempPropententyList[ii].getLevel(), 
				                          tempPropententyList[ii].getBonusLevel(), false, false, true );
			}
			
			//보조 스킬.
			List<_ID_Skill> resultList2 = _skillContainer.GetSecondarySkillIDList();

			List<Skill.Property> tempPropententyList2 = new List<Skill.Property>();
			
			for (int ii = 0; ii < resultList2.Count; ++ii)
			{
				Skill.Property p = _skillContainer.getProperty(resultList2[ii]);
				tempPropententyList2.Add(p);
			}
			
			//레벨높은 순서대로
			tempPropententyList2.Sort( delegate(Skill.Property a, Skill.Property b) 
			{
				if (a.getLevel() > b.getLevel()) return -1;
				if (a.getLevel() < b.getLevel()) return 1;
				
				if (a.ID > b.ID) return -1;
				if (a.ID < b.ID) return 1;
				
				return 0;
			});
			
			for (int ii = 0; ii < _secondSkillSlot.Length; ++ii)
			{
				if ( ii >= tempPropententyList2.Count )
					break;
				
				_secondSkillSlot[ii].Setup(tempPropententyList2[ii].ID, 
				                           tempPropententyList2[ii].getRawSkillData().Icon,
				                           tempPropententyList2[ii].getLevel(),
				                           tempPropententyList2[ii].getBonusLevel(), true, false, true);
			}

			// Only the first-type slots are pushed as the equipped set.
			ActiveSkill.RefreshEquipSkill (GetFirstSlotEditorSkillID ());
		}

		/// <summary>
		/// Stores the container and attaches selectCallback to every slot in both rows.
		/// </summary>
		public void Setup(Skill.PropertyContainer skillContainer, Action<_ID_Skill> selectCallback)
		{
			_skillContainer = skillContainer;

			var allSkillLearnData = SkillLearnData.CurrentData.AllSkills;

			var myHero = SingletonMB<World>.Instance.getMainHero();

			List<_ID_Skill> firstSkill = skillContainer.getFirstSkillQuickslotIDList();
			List<SkillLearnData.SkillData> firstSkillList = allSkillLearnData.FindAll (v => v.LearnType == SkillLearnType.SLT_First);
			for ( int i = 0; i < _firstSkillSlot.Length; ++i )
			{
				_ID_Skill skillId = 0;
				int level = 0;
				int bonusLevel = 0;
				bool lockFlag = true;
				
				// A nonzero quickslot entry shows that equipped skill with its levels, unlocked;
				// an empty entry shows the i-th first-type skill from the learn data as a locked
				// placeholder at level 0.
				if ( firstSkill[i] != 0 )
				{
					skillId = firstSkill[i];
					Skill.Property skill = skillContainer.getProperty(firstSkill[i]);
					level = skill.getLevel();
					bonusLevel = skill.getBonusLevel();
					lockFlag = false;
				}
				else
				{
					skillId = firstSkillList[i].ID;
					lockFlag = true;
				}

				// A slot whose skill needs a higher learn level than the main hero has is locked,
				// even when the skill is equipped.
				if (SkillLearnData.CurrentData.getLearnSkillLevel(skillId) > myHero.get().getLevel())
					lockFlag = true;

				var skillData = PParam.Instance.GetData_Skill((int)skillId);
				_firstSkillSlot[i].Setup(skillId, skillData.Icon, level, bonusLevel, false, lockFlag, true);
				_firstSkillSlot[i].SelectCallback = selectCallback;
			}

			List<_ID_Skill> secondaryList = skillContainer.getSecondarySkillQuickslotIDList();
			List<SkillLearnData.SkillData> secondSkillList = allSkillLearnData.FindAll (v => v.LearnType == SkillLearnType.SLT_Secondary);
			for ( int i = 0; i < _secondSkillSlot.Length; ++i )
			{
				_ID_Skill skillId = 0;
				int level = 0;
				int bonusLevel = 0;
				bool lockFlag = true;
				
				// Same rules as the first row, using the secondary quickslots and secondary learn
				// data.
				if ( secondaryList[i] != 0 )
				{
					skillId = secondaryList[i];
					Skill.Property skill = skillContainer.getProperty(secondaryList[i]);
					level = skill.getLevel();
					bonusLevel = skill.getBonusLevel();
					lockFlag = false;
				}
				else
				{
					skillId = secondSkillList[i].ID;
					lockFlag = true;
				}

				if (SkillLearnData.CurrentData.getLearnSkillLevel(skillId) > myHero.get().getLevel())
					lockFlag = true;

				var skillData = PParam.Instance.GetData_Skill((int)skillId);
				_secondSkillSlot[i].Setup(skillId, skillData.Icon, level, bonusLevel, true, lockFlag, true);
				_secondSkillSlot[i].SelectCallback = selectCallback;
			}
		}

		void _refreshIcon()
		{
			for (int i = 0; i < _firstSkillSlot.Length; ++i)
			{
				_firstSkillSlot[i].RefreshIconBySKillID();
			}
			
			for (int i = 0; i < _secondSkillSlot.Length; ++i)
			{
				_secondSkillSlot[i].RefreshIconBySKillID();
			}
		}

		/// <summary>
		/// Puts select_id into the slot that held last_id, and if select_id already sat in another
		/// slot, that slot receives last_id, so the two swap: slots [A,B,C,D] with select C and
		/// last A become [C,B,A,D]. If last_id is in no slot, the index stays 0 and slot 0 is
		/// overwritten. Types other than first and secondary change nothing.
		/// </summary>
		public void ChangeSkillSlot(SkillLearnType type, _ID_Skill select_id, _ID_Skill last_id)
		{
			SkillListItem[] skillSlot = new SkillListItem[4];

			if (type == SkillLearnType.SLT_First)
				skillSlot = _firstSkillSlot;
			else if (type == SkillLearnType.SLT_Secondary)
				skillSlot = _secondSkillSlot;
			else
				return;
			
			bool replaceSkill = false;
			int replace_skillSlot_index = 0;
			int before_skillSlot_index = 0;

			for ( int i = 0; i < skillSlot.Length; ++i )
			{
				if (skillSlot[i].GetSkillID() == select_id)
				{
					replaceSkill = true;
					replace_skillSlot_index = i;
				}

				if (skillSlot[i].GetSkillID() == last_id)
				{
					before_skillSlot_index = i;
				}
			}

			if (replaceSkill)
			{
				var lastSkill = _skillContainer.getProperty(last_id);
				
				skillSlot[replace_skillSlot_index].Setup(last_id,
				                                         lastSkill.getRawSkillData().Icon, 
				                                         lastSkill.getLevel(), 
				                                         lastSkill.getBonusLevel(),
				                                         type == SkillLearnType.SLT_Secondary, false, true );
			}

			var skill = _skillContainer.getProperty(select_id);

			skillSlot[before_skillSlot_index].Setup(select_id,
			                                        skill.getRawSkillData().Icon, 
			                                        skill.getLevel(), 
			                                        skill.getBonusLevel(), 
			                                        type == SkillLearnType.SLT_Secondary, false, true);
			

			ActiveSkill.RefreshEquipSkill (GetFirstSlotEditorSkillID ());
		}
		
		/// <summary>
		/// A slot whose ID the container doesn't hold keeps the level it already shows.
		/// </summary>
		void _refreshPoint(Skill.PropertyContainer skillContainer)
		{
			for ( int i = 0; i < _firstSkillSlot.Length; ++i )
			{
				_ID_Skill skillId = _firstSkillSlot[i].GetSkillID();

				Skill.Property skill = skillContainer.getProperty(skillId);
				if (skill != null)
				{
					_firstSkillSlot[i].SetPoint(skill.getLevel(), skill.getBonusLevel());
				}
			}
			
			for ( int i = 0; i < _secondSkillSlot.Length; ++i )
			{
				_ID_Skill skillId = _secondSkillSlot[i].GetSkillID();
				
				Skill.Property skill = skillContainer.getProperty(skillId);
				if (skill != null)
				{
					_secondSkillSlot[i].SetPoint(skill.getLevel(), skill.getBonusLevel());
				}
			}
		}
		
		/// <summary>
		/// Always one entry per slot in slot order, with locked slots reported as 0.
		/// </summary>
		public List<_ID_Skill> GetFirstSlotEditorSkillID()
		{	
			List<_ID_Skill> list = new List<_ID_Skill>();

			for ( int i = 0; i < _firstSkillSlot.Length; ++i )
			{
				if(_firstSkillSlot[i].IsLock())
				{
					list.Add(0);
				}
				else
				{
					list.Add(_firstSkillSlot[i].GetSkillID());
				}
			}

			return list;
		}
		
		/// <summary>
		/// Secondary counterpart with the same locked-as-0 rule.
		/// </summary>
		public List<_ID_Skill> GetSecondSlotEditorSkillID()
		{
			List<_ID_Skill> list = new List<_ID_Skill>();

			for ( int i = 0; i < _secondSkillSlot.Length; ++i )
			{
				if(_secondSkillSlot[i].IsLock())
				{
					list.Add(0);
				}
				else
				{
					list.Add(_secondSkillSlot[i].GetSkillID());
				}
			}

			return list;
		}

	}
}
