/*
 * Defines the state for a dead unit: entering it clears the target unit and sets both target
 * positions to zero, and each update only runs the inherited low-state handling.
 */
namespace PO.Auto
{

	public sealed class HighState_Coprse : HighState
	{
		//=======================================
		public HighState_Coprse() : base(Type.Corpse)
		{
		}

		//=======================================
		public override void update(float elapsed_time)
		{
			base.update(elapsed_time);

			// 아무것도 하지 않는다.
		}

		public override void enter(Type prevType)
		{
			_property.SetTargetUnit(null);
			_property.SetTargetPos(UnityEngine.Vector3.zero, UnityEngine.Vector3.zero);
		}

		public override void leave()
		{
			// 아무것도 하지 않는다.
		}
	}
}
