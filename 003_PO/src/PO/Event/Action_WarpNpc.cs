/*
 * Each time it executes, moves the NPC found by parameter 1's tag to the position and facing of
 * the area named by parameter 2.
 */
namespace PO.Event
{
	/********************************
	@WarpNpc
	Parameter
	1: 워프할 Npc의 Tag
	2: 워프 목적지의 영역이름 (Area_Portal)
	Usage: WarpNpc, Npc_Tag, Area_Name
	********************************/
	public sealed class Action_WarpNpc : Action
	{
		private string _npcTag = string.Empty;
		private string _linkedAreaName = string.Empty;

		protected override void _SetupParameter()
		{
			Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _npcTag);
			Helper.ConvertToAreaName(_GetParameter(ParamIdx._2), ref _linkedAreaName);
		}

		protected override void _Execute(Message message)
		{
			// The area is looked up on every execution, so a missing area only logs an error and
			// leaves the NPC where it is.
			var linkedArea = Singleton<AreaManager>.Instance.getArea(_linkedAreaName);
			if (linkedArea == null)
			{
				Logger.error("npc가 워프하려는 Area를 찾을수없다, {0}", _linkedAreaName);
				return;
			}

			var npcRef = Singleton<NpcManager>.Instance.FindNpc(_npcTag);
			if (Ref.check(npcRef))
			{
				npcRef.get().setPosition(linkedArea.getPosition(), false);
				npcRef.get().setDirection(linkedArea.getDirection(), true);
			}
			else
			{
				Logger.error("EventSystem : 워프 이동하려는 npc가 null 이다, {0}", _npcTag);
			}
		}
	}
}
