/*
 * Base for AI messages. ThisType is fixed at construction so receivers can switch on it and cast
 * to the matching subclass.
 */
namespace PO.AI
{
	public class Message
	{
		public enum Type
		{
			None,
			Hit,
			StateChanged,
			PatrolPointChanged,
			TargetChanged,
			EscapePoint,
			EngagePosition,
			EngageSkillStart,
			SkillSyncData,
			ReserveSkill,
			ClearReserveSkill,
			Phase
		}
		public Message.Type ThisType
		{
			get;
			private set;
		}
		public Message(Message.Type type)
		{
			this.ThisType = type;
		}
	}
}
