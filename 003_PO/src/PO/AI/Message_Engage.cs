/*
 * Message payload classes, each tying itself to one Message.Type in its constructor so receivers
 * can cast after checking ThisType. Position and time fields carry where a unit should move and
 * how long that should take. Skill fields carry which skill to cast or reserve.
 */
using PParam3;
namespace PO.AI
{
	public class Message_Hit : Message
	{
		public UnitRef Attacker
		{
			get;
			set;
		}
		public float Damage
		{
			get;
			set;
		}
		public Message_Hit() : base(Message.Type.Hit)
		{
		}
	}
	public class Message_StateChanged : Message
	{
		public HighState.Type StateType
		{
			get;
			set;
		}
		public float ElapsedTime
		{
			get;
			set;
		}
		public Message_StateChanged() : base(Message.Type.StateChanged)
		{
		}
	}
	public class Message_PatrolPointChanged : Message
	{
		public UnityEngine.Vector3 PatrolPoint
		{
			get;
			set;
		}
		/// <summary>
		/// HighState_Patrol_Remote reads this as the move duration: zero or less warps to the
		/// point, and otherwise the walk is paced to take this many milliseconds.
		/// </summary>
		public int TimeMS
		{
			get;
			set;
		}
		public Message_PatrolPointChanged() : base(Message.Type.PatrolPointChanged)
		{
		}
	}
	public class Message_TargetChanged : Message
	{
		public UnitRef TargetUnit
		{
			get;
			set;
		}
		public Message_TargetChanged() : base(Message.Type.TargetChanged)
		{
		}
	}
	public class Message_EscapePoint : Message
	{
		public UnityEngine.Vector3 EscapePoint
		{
			get;
			set;
		}
		public int TimeMS
		{
			get;
			set;
		}
		public Message_EscapePoint() : base(Message.Type.EscapePoint)
		{
		}
	}
	public class Message_EngagePosition : Message
	{
		public UnityEngine.Vector3 EngagePosition
		{
			get;
			set;
		}
		public int TimeMS
		{
			get;
			set;
		}
		public Message_EngagePosition() : base(Message.Type.EngagePosition)
		{
		}
	}
	/// <summary>
	/// Carries Message.Type.EngageSkillStart.
	/// </summary>
	public class Message_EngageAttackStart : Message
	{
		public PParamData_One._ID_Skill SkillID
		{
			get;
			set;
		}
		public UnityEngine.Vector3 Position
		{
			get;
			set;
		}
		public UnityEngine.Vector3 Direction
		{
			get;
			set;
		}
		public Message_EngageAttackStart() : base(Message.Type.EngageSkillStart)
		{
		}
	}
	public class Message_ReserveSkill : Message
	{
		/// <summary>
		/// HighState_Phase copies this id into the reserved skill data and switches to Attack.
		/// </summary>
		public PParamData_One._ID_Skill SkillID
		{
			get;
			set;
		}
		public bool ForceExecute
		{
			get;
			set;
		}
		public Message_ReserveSkill() : base(Message.Type.ReserveSkill)
		{
		}
	}
	/// <summary>
	/// HighState_Phase handles this message by zeroing its reserved skill id.
	/// </summary>
	public class Message_ClearReserveSkill : Message
	{
		public Message_ClearReserveSkill() : base(Message.Type.ClearReserveSkill)
		{
		}
	}
	public class Message_Phase : Message
	{
		public int Phase
		{
			get;
			set;
		}
		public Message_Phase() : base(Message.Type.Phase)
		{
		}
	}
}
