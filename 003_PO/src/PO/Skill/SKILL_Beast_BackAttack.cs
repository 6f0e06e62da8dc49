/*
 * Turns the casting monster to face backward. startInstant records its facing and locks rotation;
 * finishProc unlocks rotation, faces the opposite of the recorded direction, replays the current
 * animation from its start on layer 0, and tells the AI's current state to clear its reserved
 * skill.
 */
using UnityEngine;

namespace PO.Skill
{
	/// <summary>
	/// 괴수 - 후방 공격
	/// </summary>
	public sealed class SKILL_Beast_BackAttack : Object
	{
		private Vector3 _start_direction = Vector3.zero;

		public SKILL_Beast_BackAttack(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{
		}

		/// <summary>
		/// 즉시 시전 단계.
		/// </summary>
		public override void startInstant()
		{
			base.startInstant();

			_start_direction = _caster.get().getDirection();
			_caster.get().turnOffRotate();
		}

		public override void finishProc()
		{
			base.finishProc();

			_caster.get().turnOnRotate();

			// The direction captured before rotation was locked is reversed, so turning during the
			// cast does not change the final facing.
			_caster.get().setDirection(-_start_direction, true);

			// 현재 애니메이션을 처음부터 다시 재생
			Animator animator = _caster.get().getRootGameObject().GetComponentInChildren<Animator>();
			if (animator != null)
			{
				animator.Play(_caster.get().getCurrentAniName(), 0, 0f);
			}

			_caster.asMonster().get().getAI().currentState().message(new AI.Message_ClearReserveSkill());
		}
	}
}
