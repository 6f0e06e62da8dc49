/*
 * Holds one skill's parsed sequence: running time in milliseconds, optional display data,
 * positions, targets and ordered action steps.
 */
using System.Collections.Generic;
using UnityEngine;

using Shared;

namespace PO.Skill
{
	public class ActionSequenceData
	{
		public int SkillID;
		public string SkillIDText;
		public int RunningTime;
		public DisplayData DisplayData;
		public List<PositionData> Positions;
		public List<TargetData> Targets;
		public List<ActionData> Actions;
	}
}
