/*
 * Builds and caches one ActionSequenceData per skill ID from a monster's skill action JSON, and
 * later turns a cached sequence into live objects for one caster. buildData loads the file named
 * by the monster data. For each skill entry it runs the base, display, position, target and action
 * parsers in that order and stores the result. setupAction looks the sequence up and hands the
 * display data, the created Positions and Targets, and one IActionObject per action step to the
 * caller's callbacks, then returns the running time in seconds. The table lives in the singleton
 * until clear is called, so one cached sequence serves every caster of that skill.
 */
using System;
using System.Collections.Generic;

using PParam3;
using Shared;
using _ID_Monster = PParam3.PParamData_One._ID_Monster;
using _ID_Skill = PParam3.PParamData_One._ID_Skill;

namespace PO.Skill
{
	public class ActionDataContainer : Singleton<ActionDataContainer>
	{
		/// <summary>
		/// Keyed by skill ID through SkillIDComparer; the stored sequences are handed out by
		/// reference from setupAction and GetActionSequenceData.
		/// </summary>
		private Dictionary<_ID_Skill, ActionSequenceData> _sequence_data_table = new Dictionary<_ID_Skill, ActionSequenceData>(Comparer.SkillIDComparer.Instance);

		//------------------------------------------------------------------------------
		public void buildData(_ID_Monster monster_id)
		{	this.buildData(PParam.Instance.GetData_Monster((int)monster_id));
		}
		//------------------------------------------------------------------------------
		public void buildData(PParamData_One.Data_Monster monster_data)
		{	if (monster_data == null) return;

			// A monster with no SkillActionFile has nothing to load and leaves the table
			// unchanged.
			if (string.IsNullOrEmpty(monster_data.SkillActionFile) == false)
			{	object[] handler = SingletonMB<ResourceManager>.Instance.LoadJson<object[]>("GameData/SkillActionData", monster_data.SkillActionFile);
				// A failed load logs an error and returns, so none of that monster's skills are
				// added.
				if (handler == null)
				{	Logger.error("{0} 몬스터의 스킬 액션 데이터({1})를 로드 할 수 없다!!", (_ID_Monster)monster_data.ID, monster_data.SkillActionFile);
					return;
				}

				for (int n = 0; n < handler.Length; ++n)
				{	Dictionary<string, object> one_skill_data = (Dictionary<string, object>)handler[n];
					int skill_id = (int)one_skill_data["SkillID"];
					// The first loaded entry for a skill ID wins; a later entry with the same ID,
					// from this file or from another monster, is skipped without being parsed.
					if (_sequence_data_table.ContainsKey((_ID_Skill)skill_id) == false)
					{	ActionSequenceData sequence_data = new ActionSequenceData();
						sequence_data.SkillID = skill_id;

						this._parseBaseData(one_skill_data, sequence_data);			// Base Data 파싱
						this._parseDisplayData(one_skill_data, sequence_data);		// 디스플레이 데이터 파싱
						this._parsePositions(one_skill_data, sequence_data);		// Position 데이터 파싱
						this._parseTargets(one_skill_data, sequence_data);			// Target 데이터 파싱
						this._parseActions(one_skill_data, sequence_data);			// Action 데이터 파싱

						_sequence_data_table.Add((_ID_Skill)skill_id, sequence_data);
					}
				}
			}
		}
		//------------------------------------------------------------------------------
		public float setupAction(_ID_Skill skill_id, UnitRef actor_unit, Action<DisplayData> created_display_data, Action<IActionObject> created_action, Action<Positions> created_position, Action<Targets> created_target) {
			ActionSequenceData sequence_data = null;
			if (_sequence_data_table.TryGetValue(skill_id, out sequence_data) == false)
			{	Logger.error("스킬 액션을 Setup해야 하는데 스킬ID({0})에 해당하는 액션데이터가 없다!!", skill_id);
				// An unknown skill ID logs an error and returns 0 seconds without calling any
				// callback.
				return 0.0f;
			}

			// Each callback is optional; a null one is skipped, but the objects are still created.
			if (created_display_data != null && sequence_data.DisplayData != null) created_display_data(sequence_data.DisplayData);

			Positions position_datas = Factory.create(actor_unit, sequence_data.Positions);
			if (created_position != null) created_position(position_datas);

			Targets target_datas = Factory.create(actor_unit, sequence_data.Targets);
			if (created_target != null) created_target(target_datas);

			// Action objects are created and reported in the same order as the Actions list.
			for (int n = 0; n < sequence_data.Actions.Count; ++n)
			{	IActionObject action_object = Factory.create(actor_unit, (SkillActionType)sequence_data.Actions[n].ActionType, sequence_data.Actions[n]);
				if (created_action != null) created_action(action_object);
			}

			// RunningTime is stored in milliseconds, so 1500 becomes 1.5 seconds.
			return (float)sequence_data.RunningTime/1000.0f;
		}
		//------------------------------------------------------------------------------
		public void clear() {
			_sequence_data_table.Clear();
		}
		private void _parseBaseData(Dictionary<string, object> one_skill_data, ActionSequenceData sequence_data) {
			sequence_data.SkillIDText = (string)one_skill_data["SkillIDText"];
			sequence_data.RunningTime = (int)one_skill_data["RunningTime"];
		}
		private void _parseDisplayData(Dictionary<string, object> one_skill_data, ActionSequenceData sequence_data) {
			if (one_skill_data.ContainsKey("DisplayData") == false ) return;
			Dictionary<string, object> display_data = (Dictionary<string, object>)one_skill_data["DisplayData"];
			Dictionary<string, object> real_data = new Dictionary<string, object>();
			// The display values may sit under a nested "Data" key or directly in the DisplayData
			// object; the nested form is used when it is present.
			if( display_data.ContainsKey("Data") ) {
				real_data = (Dictionary<string, object>)display_data["Data"];
			} else {
				real_data = display_data;
			}
			sequence_data.DisplayData = new DisplayData();
			sequence_data.DisplayData.parse(real_data);
		}
		private void _parsePositions(Dictionary<string, object> one_skill_data, ActionSequenceData sequence_data) {
			if (one_skill_data.ContainsKey("Positions") == false) return;

			if (sequence_data.Positions == null) sequence_data.Positions = new List<PositionData>();
			// Positions must be an array of dictionaries; an entry for which the factory returns
			// null is dropped.
			foreach (Dictionary<string, object> one_position in (Dictionary<string, object>[])one_skill_data["Positions"])
			{	PositionData position_data = Factory.create((SkillPositionType)(int)one_position["PositionType"]);
				if (position_data != null)
				{	position_data.parse(one_position);
					sequence_data.Positions.Add(position_data);
				}
			}
		}
		private void _parseTargets(Dictionary<string, object> one_skill_data, ActionSequenceData sequence_data) {
			if (one_skill_data.ContainsKey("Targets") == false) return;

			if (sequence_data.Targets == null) sequence_data.Targets = new List<TargetData>();
			foreach (Dictionary<string, object> one_target in (Dictionary<string, object>[])one_skill_data["Targets"])
			{	TargetData target_data = new TargetData();
				target_data.parse(one_target);
				sequence_data.Targets.Add(target_data);
			}
		}
		private void _parseActions(Dictionary<string, object> one_skill_data, ActionSequenceData sequence_data) {
			if (one_skill_data.ContainsKey("Actions") == false) return;

			if (sequence_data.Actions == null) sequence_data.Actions = new List<ActionData>();
			// Entries without ActionType are skipped, as are types for which the factory returns
			// null, so the stored list can be shorter than the data.
			foreach (Dictionary<string, object> one_action in (Dictionary<string, object>[])one_skill_data["Actions"])
			{	if (one_action.ContainsKey("ActionType"))
				{  	ActionData action_data = Factory.create((SkillActionType)(int)one_action["ActionType"]);
					if (action_data != null)
					{	action_data.parse(one_action);
						sequence_data.Actions.Add(action_data);
					}
				}//if (one_action.ContainsKey("ActionType"))
			}
		}
		//---------------------------------------------------------------------------------
		public void changeData(ActionSequenceData sequence_data) {
			// Only a skill that is already cached gets replaced; a sequence with an unknown
			// SkillID is not added.
			if (_sequence_data_table.ContainsKey((_ID_Skill)sequence_data.SkillID)==true) {
				_sequence_data_table.Remove((_ID_Skill)sequence_data.SkillID);
				_sequence_data_table.Add((_ID_Skill)sequence_data.SkillID, sequence_data);
			}
		}

		/// <summary>
		/// Returns the cached instance itself, or null when the skill was never built.
		/// </summary>
		public ActionSequenceData GetActionSequenceData(_ID_Skill skillID) {
			if (_sequence_data_table.ContainsKey(skillID) == true) {
				return _sequence_data_table[skillID];
			}
			return null;
		}
	}
}
