/*
 * Runs a monster's charge, run and jump melee attack as a step machine inside _updateInstant.
 * startInstant plays the charge animation and queues the run animation. The step becomes RUN once
 * the caster's current animation is the run one. While running, the caster faces and moves toward
 * the pinned target until it is within jump range. It then plays the jump animation and drifts
 * along a fixed direction until a custom point marks the landing. The cast ends when the jump
 * animation finishes.
 */
using UnityEngine;

namespace PO.Skill
{
	/// <summary>
	/// 괴수 - 할퀴기 공격(근거리)
	/// </summary>
	public sealed class SKILL_Beast_HackAttack : Object
	{
		private enum AttackStep
		{
			NONE = 0,
			CHARGE, // 돌진
			RUN, // 달리기
			JUMP, // 점프
		};

		private AttackStep _currentAttackStep = AttackStep.NONE;

		private Vector3 _jumpDir = Vector3.zero;
		private bool _jumpAtkLanded = false;

		private string _runAniName = "";

		private float _runSpeed = 20.0f;
		private float _jumpSpeed = 10.0f;
		private float _jumpDist = 5.0f;
		private float _jumpSqrDist = 25.0f;
		private float _jumpDistOffset = 1.5f;

		public SKILL_Beast_HackAttack(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{
			var mon = _caster.asMonster().get();
			mon.getAI().getVariable("HackAtkRunSpeed").getValue(out _runSpeed);
			mon.getAI().getVariable("HackAtkJumpDist").getValue(out _jumpDist);
			// The jump threshold adds _jumpDistOffset to the AI's jump distance and is stored
			// squared; with the defaults, 5 + 1.5 = 6.5 gives 42.25, replacing the field's initial
			// 25.
			float jump_dist = _jumpDist + _jumpDistOffset;
			_jumpSqrDist = jump_dist * jump_dist;
		}

		public override void startInstant()
		{
			base.startInstant();

			// 돌진 애니메이션
			int charge_ani_index = 0;
			string charge_ani_name = _getAniName(charge_ani_index);
			_playAni(charge_ani_index, charge_ani_name, false, 1f);

			// 달리기 애니
			int run_ani_index = 1;
			_runAniName = _getAniName(run_ani_index);
			_caster.get().nextAni(_runAniName, force: true);
			
			_currentAttackStep = AttackStep.CHARGE;
		}

		protected override void _updateInstant(float deltaTime)
		{
			if(_currentAttackStep == AttackStep.CHARGE)
			{
				if(_caster.get().getCurrentAniName() == _runAniName)
				{
					_currentAttackStep = AttackStep.RUN;
				}
			}
			else if(_currentAttackStep == AttackStep.RUN)
			{
				var diff = _casting_info.PinnedTarget.get().getPosition() - _caster.get().getPosition();
				var dir = diff.normalized;
				float diff_sqr_mag = diff.sqrMagnitude;

				_caster.get().setDirection(diff, false);

				var new_pos = _caster.get().getPosition() + (dir * deltaTime * _runSpeed);
				_caster.get().setPosition(new_pos, false);

				// 점프가능한 거리가 되면 점프
				if(diff_sqr_mag <= _jumpSqrDist)
				{
					int jump_ani_index = 2;
					string jump_ani_name = _getAniName(jump_ani_index);
					_playAni(jump_ani_index, jump_ani_name, false, 1f);
					_currentAttackStep = AttackStep.JUMP;

					// The jump speed is twice the distance at the moment of the jump, and the JUMP
					// step moves at half of that, so a target 6 units away gives _jumpSpeed 12 and
					// a drift of 6 units per second.
					_jumpSpeed = diff.magnitude * 2.0f;
					_jumpDir = diff.normalized;
				}
			}
			else if(_currentAttackStep == AttackStep.JUMP)
			{
				if(_jumpAtkLanded == false)
				{
					var new_pos = _caster.get().getPosition() + (_jumpDir * deltaTime * _jumpSpeed * 0.5f);
					_caster.get().setPosition(new_pos, false);
				}

				if(_caster.get().isAnimationFinished())
				{
					_state = State.Instant_End;
					_currentAttackStep = AttackStep.NONE;
				}
			}
		}

		public override void finishInstant()
		{
			base.finishInstant();
		}

		public override void finishProc()
		{
			base.finishProc();

			_caster.asMonster().get().getAI().currentState().message(new AI.Message_ClearReserveSkill());
		}

		public override void customPoint(SkillCustomPoint point)
		{
			// Any custom point stops the jump drift; the caster then waits in place for the jump
			// animation to finish.
			_jumpAtkLanded = true;
		}
	}
}
