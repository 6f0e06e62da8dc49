/*
 * Rest state of auto-play: entering forces Idle only when coming from Interaction, zeroes the
 * target position and ends the hero's normal attack.
 */
namespace PO.Auto
{
	using UnityEngine;


	public sealed class HighState_Nothing : HighState
	{
		public HighState_Nothing() : base( Type.Nothing )
		{
		}


		public override void update( float elapsed_time )
		{
			base.update( elapsed_time );
		}


		public override void enter( Type prevType )
		{
			changeLowState( LowState.Type.Idle, prevType == Type.Interaction );
			_property.SetTargetPos( Vector3.zero, Vector3.zero );
			Singleton<HeroController>.Instance.finishNormalAttack( false );
		}


		public override void leave()
		{
		}
	}
}
