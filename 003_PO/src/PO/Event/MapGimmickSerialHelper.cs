/*
 * Plain data holders for map-gimmick content: records from Register entries naming monsters, NPCs
 * and traps by tag, and records built from event actions such as team or group spawns, NPC
 * placement and a search distance. They carry no behaviour. The gimmick parse in this namespace
 * fills NpcInfo with area, ID, position, alliance and a Hide flag.
 */
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.Event
{
	//////////////////////////////////////////////////////////////////////////
	//	각 Register에 등록된 단위의 정보
	//////////////////////////////////////////////////////////////////////////
	public class MonsterRegisterInfo
	{
		public string Tag { get; set; }
		public _ID_Monster MonsterID { get; set; }
		public int SpawnCount { get; set; }
	}

	/// <summary>
	/// Adds a group number on top of the plain monster registration.
	/// </summary>
	public class MonsterRegisterInfo_Random : MonsterRegisterInfo
	{
		public int GroupNumber { get; set; }
	}

	public class NpcRegisterInfo
	{
		public string Tag { get; set; }
		public _ID_Npc NpcID { get; set; }
	}

	public class TrapRegisterInfo
	{
		public string Tag;
		public string Name;
		public _ID_Skill SkillID;
		public float Cooltime;
	}

	//////////////////////////////////////////////////////////////////////////
	//	각 Event의 Action에 등록된 단위의 정보
	//////////////////////////////////////////////////////////////////////////
	public class MonsterTeamSpawnInfo
	{
		public string Tag { get; set; }
		public int TeamIndex { get; set; }
		public int SpawnCount { get; set; }
	}

	public class MonsterGroupInfo
	{
		public string Tag { get; set; }
		public int GroupID { get; set; }
		public int SpawnCount { get; set; }
	}

	public class NpcInfo
	{
		public string AreaName;
		public _ID_Npc NpcID;
		public Vector3 NpcPosition;
		public AllianceType AllianceType;
		/// <summary>
		/// Set and cleared while parsing, by HideNpc and ShowNpc actions in event order.
		/// </summary>
		public bool Hide;
	}

	//	자동사냥 몬스터 범위정보
	public class AutoPlayData
	{
		public float SearchingDist;
	}
}
