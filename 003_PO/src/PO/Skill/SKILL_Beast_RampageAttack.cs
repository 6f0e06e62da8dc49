/*
 * Drives a monster's rampage by moving _updateAction through stages: charge, big jump, three
 * normal jumps, then groggy. Each stage advances when its animation finishes. Animation custom
 * points set the move direction and speed at "JumpStart" and zero the speed at "Landing". The same
 * points hide the caster from searching and hide its unit tag while it is airborne. The first
 * effect's first apply scope is replaced by the second one for the jumps and restored at the next
 * startInstant. finishProc clears the AI's reserved skill and undoes always-animate, the search
 * exclusion and the hidden tag.
 */
using UnityEngine;

namespace PO.Skill
{
	public sealed class SKILL_Beast_RampageAttack : Object
	{
		private enum AttackStep
		{
			NONE = 0,
			CHARGE,		// charge
			BIG_JUMP, // 큰점프
			_1ST_JUMP, // 1타 착지(큰점프)
			_2ND_JUMP, // 2타 착지
			_3RD_JUMP, // 3타 착지
			GROGGY, // 그로기
		};

		private const int _ANI_INDEX_CHARGE			= 0;
		private const int _ANI_INDEX_BIGJUMP		= 1;
		private const int _ANI_INDEX_JUMP			= 2;
		private const int _ANI_INDEX_GROGGY			= 3;

		private float _groggyTime = 4.0f;
		private float _elapsedTime = 0.0f;

		private float _moveVelocityX = 0.0f;

		private Vector3 _destDir = Vector3.zero;
		private Vector3 _jumpLandPos = Vector3.zero;

		private AttackStep _currentAttackStep = AttackStep.NONE;

		private System.Action<float> _updateAction = null;

		public SKILL_Beast_RampageAttack(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{
			_caster.asMonster().get().getAI().getVariable("RampageGroggyTime").getValue(out _groggyTime);
			// Always-animate stays on from construction until finishProc turns it off.
			_caster.get().enableAlwaysAnimate();
		}

		public override void startInstant()
		{
			base.startInstant();

			_currentAttackStep = AttackStep.CHARGE;

			// The big jump's hit uses the table's first scope again; an earlier cast left the
			// second one in the shared effect data.
			EffectPParamData effect = this.Property.getEffects(0)[0];
			// The table value is rescaled by Constants.DIVIDE_VALUE_INT before it is written back
			// into the shared effect data.
			effect.ApplyScopeParams[0] = PParam.Instance.GetData_SkillEffect((int)effect.ID).ApplyScopeParam_1 / Constants.DIVIDE_VALUE_INT;

			// 애니메이션 1
			int ani_index = _ANI_INDEX_CHARGE;
			string ani_name = _getAniName(ani_index);
			_playAni(ani_index, ani_name, false, 1f);

			_updateAction = _UpdateCharge;
		}

		protected override void _updateInstant(float deltaTime)
		{
			// The timer runs through every stage but only matters in groggy, after _UpdateJump
			// resets it to zero.
			_elapsedTime += deltaTime;

			if (_updateAction != null)
			{
				_updateAction(deltaTime);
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
			_caster.get().disableAlwaysAnimate();
			_caster.get().includeSearching(UnitExcludeKey.SKILL_Beast_RampageAttack);
			_caster.get().showUnitTag(UnitTagVisibleKey.Beast_Jump);
		}

		public override void customPoint(SkillCustomPoint point)
		{
			if (point.StringParam_1 == "JumpStart")
			{
				_jumpLandPos = _casting_info.PinnedTarget.get().getPosition();
				_destDir = _jumpLandPos - _caster.get().getPosition();
				_destDir.y = 0.0f;

				// Only horizontal distance counts because y is zeroed. A target 6 units away gives
				// a speed of 4 units per second on the big jump (6 / 1.5) and 6 units per second
				// on the normal jumps.
				float div = (_currentAttackStep == AttackStep.BIG_JUMP) ? 1.5f : 1.0f;
				_moveVelocityX = _destDir.magnitude / div;

				_destDir.Normalize();

				_caster.get().excludeSearching(UnitExcludeKey.SKILL_Beast_RampageAttack);
				_caster.get().hideUnitTag(UnitTagVisibleKey.Beast_Jump);
			}
			else if (point.StringParam_1 == "Landing")
			{
				_moveVelocityX = 0.0f;

				_caster.get().includeSearching(UnitExcludeKey.SKILL_Beast_RampageAttack);
				_caster.get().showUnitTag(UnitTagVisibleKey.Beast_Jump);
			}
		}

		private void _UpdateTransform(float deltaTime)
		{
			_caster.get().setDirection(_destDir, false);

			var new_pos = _caster.get().getPosition() + (_destDir * deltaTime * _moveVelocityX);
			_caster.get().setPosition(new_pos, false);
		}

		private void _UpdateCharge(float deltaTime)
		{
			if (_caster.get().isAnimationFinished() == false) { return; }

			_currentAttackStep = AttackStep.BIG_JUMP;

			// 큰점프 애니메이션
			int ani_index = _ANI_INDEX_BIGJUMP;
			string ani_name = _getAniName(ani_index);
			_playAni(0, ani_name, false, 1f);

			_updateAction = _UpdateBigJump;
		}

		private void _UpdateBigJump(float deltaTime)
		{
			_UpdateTransform(deltaTime);

			// Movement is applied every frame. It stays at zero until JumpStart sets a speed and
			// returns to zero after Landing.
			if(_caster.get().isAnimationFinished() == false) { return; }

			_currentAttackStep = AttackStep._1ST_JUMP;

			int ani_index = _ANI_INDEX_JUMP;
			string ani_name = _getAniName(ani_index);
			_playAni(0, ani_name, false, 1f);

			_updateAction = _UpdateJump;

			// 1타 이펙트 적용 범위를 두 번째 값으로 교체
			EffectPParamData effect = this.Property.getEffects(0)[0];
			// This overwrites the shared effect data; startInstant puts the first scope back for
			// the next cast.
			effect.ApplyScopeParams[0] = effect.ApplyScopeParams[1];
		}

		private void _UpdateJump(float deltaTime)
		{
			_UpdateTransform(deltaTime);

			if (_caster.get().isAnimationFinished() == false) { return; }

			int ani_index = _ANI_INDEX_JUMP;
			string ani_name = _getAniName(ani_index);

			if(_currentAttackStep == AttackStep._1ST_JUMP)
			{
				_currentAttackStep = AttackStep._2ND_JUMP;
				_playAni(0, ani_name, false, 1f);
			}
			else if(_currentAttackStep == AttackStep._2ND_JUMP)
			{
				_currentAttackStep = AttackStep._3RD_JUMP;
				_playAni(0, ani_name, false, 1f);
			}
			else if(_currentAttackStep == AttackStep._3RD_JUMP)
			{
				_currentAttackStep = AttackStep.GROGGY;

				int groggy_index = _ANI_INDEX_GROGGY;
				string groggy_ani_name = _getAniName(groggy_index);
				_playAni(0, groggy_ani_name, true, 1f);

				_updateAction = _UpdateGroggy;
				_elapsedTime = 0.0f;
			}
		}

		private void _UpdateGroggy(float deltaTime)
		{
			// Groggy lasts _groggyTime seconds (4 unless the AI's "RampageGroggyTime" sets it).
			// Clearing _updateAction stops any further stage calls.
			if (_groggyTime <= _elapsedTime)
			{
				_state = State.Instant_End;
				_updateAction = null;
			}
		}
	}
}
