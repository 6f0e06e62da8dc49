using UnityEngine;

namespace PO.Skill
{
	/// <summary>
	/// 케르베로스 - 물기
	/// </summary>
	public sealed class SKILL_Cerberus_Bite : Object
	{
		public SKILL_Cerberus_Bite(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{
		}

		/// <summary>
		/// 즉시 시전 단계.
		/// </summary>
		public override void startInstant()
		{
			// Random.Range with ints excludes the maximum, so the index is 0 or 1.
			int sequential_ani_index = Random.Range(0, 2); // 애니메이션 지정
			
			_state = State.Instant_Start; 
			// The chosen index is stored in Property so later effect lookups use the same bite.
			Property.setSequentialAniIndex(sequential_ani_index);
			string ani_name = Property.getAniData(sequential_ani_index).AniName;
			if (!string.IsNullOrEmpty(ani_name))
			{
				float atk_speed = _caster.get().getAttackSpeed();
				_cur_ani_name = _playAni(sequential_ani_index, ani_name, false, atk_speed);
			}
			else
			{
				startEffect(sequential_ani_index, 0f);
			}
		}

		/// <summary>
		/// 즉시 시전 단계 종료 처리.
		/// </summary>
		public override void finishInstant()
		{
			//예약된 스킬 시전
			enableNextSkill();
		}
	}
}
