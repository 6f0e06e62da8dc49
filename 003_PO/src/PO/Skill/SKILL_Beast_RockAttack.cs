/*
 * Runs a monster's jump-and-slam attack. startInstant aims at a point 1.65 units short of the
 * pinned target, plays the jump animation, and hides the caster from searching and hides its unit
 * tag. _updateInstant slides the caster along the jump direction during the JUMP and ROCK_CHOP
 * steps. After landing, it ends the cast once the animation finishes. Custom points attach a rock
 * effect to the right-hand dummy at "TopPosition" and remove it at "Landing", which also restores
 * searching and the tag. finishProc repeats that cleanup and clears the AI's reserved skill.
 */
using UnityEngine;

namespace PO.Skill
{
	/// <summary>
	/// 괴수 - 돌찍기 공격(근거리)
	/// </summary>
	public sealed class SKILL_Beast_RockAttack : Object
	{
		private enum AttackStep
		{
			NONE = 0,
			JUMP, // 점프
			ROCK_CHOP, // 돌내려찍기
			DONE
		};

		private AttackStep _currentAttackStep = AttackStep.NONE;

		private GameObject _objRock; // 바위(이펙트)
		private Vector3 _jumpDir = Vector3.zero;
		private float _jumpDist = 1.0f;

		private string _prefabNameChopRock = string.Empty;

		public SKILL_Beast_RockAttack(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{
			var mon = _caster.asMonster().get();
			mon.getAI().getVariable("RockAtkRockPrefab").getValue(out _prefabNameChopRock);

			_caster.get().enableAlwaysAnimate();
		}

		public override void startInstant()
		{
			base.startInstant();

			Vector3 diffDir = _casting_info.PinnedTarget.get().getPosition() - _caster.get().getPosition();
			diffDir.Normalize();

			Vector3 destPos = _casting_info.PinnedTarget.get().getPosition() - diffDir * 1.65f;

			// A target 5 units away puts the landing point 3.35 units away, so _jumpDist is 3.35.
			_jumpDist = (destPos - _caster.get().getPosition()).magnitude;

			// At 1.5 units or less the jump distance becomes zero and the caster jumps in place.
			if(_jumpDist <= 1.5f)
			{
				_jumpDist = 0f;
			}

			_caster.get().setDirection(diffDir, false);

			_jumpDir = diffDir;
			_currentAttackStep = AttackStep.JUMP;

			// 점프 애니메이션
			int jump_ani_index = 0;
			string jump_ani_name = _getAniName(jump_ani_index);
			_playAni(jump_ani_index, jump_ani_name, false, 1f);

			_caster.get().excludeSearching(UnitExcludeKey.SKILL_Beast_RockAttack);
			_caster.get().hideUnitTag(UnitTagVisibleKey.Beast_Jump);
		}

		protected override void _updateInstant(float deltaTime)
		{
			if (_currentAttackStep == AttackStep.JUMP || _currentAttackStep == AttackStep.ROCK_CHOP)
			{
				// The speed is half the jump distance per second, so 3.35 units moves at 1.675
				// units per second until Landing sets DONE.
				var new_pos = _caster.get().getPosition() + (_jumpDir * deltaTime * _jumpDist * 0.5f);
				_caster.get().setPosition(new_pos, false);
			}
			else if(_currentAttackStep == AttackStep.DONE)
			{
				if (_caster.get().isAnimationFinished() == true)
				{
					_state = State.Instant_End;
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
			_DestroyRock();

			_caster.asMonster().get().getAI().currentState().message(new AI.Message_ClearReserveSkill());
			_caster.get().disableAlwaysAnimate();

			_caster.get().includeSearching(UnitExcludeKey.SKILL_Beast_RockAttack);
			_caster.get().showUnitTag(UnitTagVisibleKey.Beast_Jump);
		}

		public override void customPoint(SkillCustomPoint point)
		{
			if(point.StringParam_1 == "TopPosition")
			{
				_currentAttackStep = AttackStep.ROCK_CHOP;

				GameObject gbDummy = _caster.get().getDummy(DummyBone.DummyBoneType.R_Hand);

				// Without the hand dummy no rock is spawned, although the step has already become
				// ROCK_CHOP.
				if (gbDummy == null) { return; }

				UnityEngine.Object prefabRock = ResourceManager.Instance.Load(_prefabNameChopRock);
				_objRock = prefabRock != null ? UnityEngine.Object.Instantiate(prefabRock) as GameObject : null;

				if (_objRock != null)
				{
					_objRock.transform.parent = gbDummy.transform;
					_objRock.transform.localPosition = Vector3.zero;
				}
			}
			else if(point.StringParam_1 == "Landing")
			{
				_DestroyRock();
				_currentAttackStep = AttackStep.DONE;

				_caster.get().includeSearching(UnitExcludeKey.SKILL_Beast_RockAttack);
				_caster.get().showUnitTag(UnitTagVisibleKey.Beast_Jump);
			}
		}

		private void _DestroyRock()
		{
			UnityEngine.Object.Destroy(_objRock);
		}
	}
}
