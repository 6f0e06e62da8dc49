using UnityEngine;

namespace PO.Skill
{
	/// <summary>
	/// 전사 일반공격
	/// </summary>
	public class SKILL_WarriorNormalAttack : Object
	{
		public SKILL_WarriorNormalAttack(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{}

		/// <summary>
		/// 즉시 시전 단계.
		/// </summary>
		public override void startInstant()
		{
			// Unlike some other skills there is no re-entry guard, so every call restarts the
			// animation.
			_state = State.Instant_Start;

			// The sequential index picks which combo swing plays; it comes from Property, not from
			// this class.
			int sequential_ani_index = Property.getSequentialAniIndex(); // 애니메이션 인덱스
			string ani_name = Property.getAniData(sequential_ani_index).AniName;

			if (!string.IsNullOrEmpty(ani_name))
			{
				float atk_speed = _caster.get().getAttackSpeed();
				_cur_ani_name = _playAni(sequential_ani_index, ani_name, false, atk_speed);
			}
			else
			{
				// With no animation name the effect fires immediately, but the update still waits
				// on _cur_ani_name.
				startEffect(0, 0f);
			}
		}

		/// <summary>
		/// 즉시 시전 단계 종료 처리.
		/// </summary>
		public override void finishInstant()
		{
			_state = State.Instant_End;

			//예약된 스킬 시전
			enableNextSkill();
		}

		/// <summary>
		/// 즉시 시전 단계 갱신.
		/// </summary>
		/// <param name="elapsed_time">경과 시간(초 단위)</param>
		protected override void _updateInstant(float elapsed_time)
		{
			// Finishing only from Instant_Start stops finishInstant being called again every
			// frame.
			if (_state == State.Instant_Start && _caster.get().isAnimationFinished(_cur_ani_name))
			{
				finishInstant();
			}
		}
	}

	/// <summary>
	/// 전사 일반공격 - 1
	/// </summary>
	public sealed class SKILL_WarriorNormalAttack_1 : SKILL_WarriorNormalAttack
	{
		public SKILL_WarriorNormalAttack_1(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{ }
	}

	/// <summary>
	/// 전사 일반공격 - 2
	/// </summary>
	public sealed class SKILL_WarriorNormalAttack_2 : SKILL_WarriorNormalAttack
	{
		public SKILL_WarriorNormalAttack_2(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{ }
	}
}
