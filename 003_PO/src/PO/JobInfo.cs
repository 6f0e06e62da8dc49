using System;

using UnityEngine;
using PParam3;

namespace PO
{
	/// <summary>
	/// One service an NPC offers, built by Npc.AddJob from the job table; the zero defaults mean no
	/// level or quest gate.
	/// </summary>
	public class JobInfo
	{
public PParamData_One._ID_NpcJob JobID;
		public PParamData_One.JobType JobType;
		public string Name;
		public string Desc;
		public string Icon;	// sprite name

		public int CheckHeroLevel = 0;
		/// <summary>
		/// Zero when the job has no opening quest for the current alliance.
		/// </summary>
		public int CheckMainQuestPParamID = 0;

		public PParamData_One._ID_Talk StartTalkID;
		public PParamData_One._ID_Talk EndTalkID;
		public PParamData_One._ID_Talk DisableTalkID;

		public PParamData_One._ID_ShopBase ShopBaseID;

		public ContentsVersionController.ContentsType ContentsTypeId; 

		public Boolean Closeup;

		public bool Working;
	}
}
