using PParam3;
using PO.Skill;

namespace PO
{
	public class BuffData
	{
		public PParamData_One._ID_Buff BuffID { get; set; }					// 버프의 ID(확률 적용해서 버프의 실제 대상 적용 시 사용하는 Buff ID)
		public PParamData_One._ID_Skill ParentSkillID { get; set; }			// 버프의 주체가 되는 스킬의 ID
		public EffectPParamData EffectData { get; set; }					// 스킬에 등록된 이펙트 번호(우)
		public int Level { get; set; }										// 버프 레벨(버프 적용과 연관)
		public float Duration { get; set; }									// 지속시간
		public float Interval { get; set; }									// 인터벌 시간(주기적으로 반복하는 버프 시)
		/// <summary>
		/// The meaning depends on each buff.
		/// </summary>
		public float Custom_1 { get; set; }									// Buff 별 于 특수 수치 1(디버프 데미지 같은 경우 이 값을 이용한다.)
		public float Custom_2 { get; set; }									// Buff 별 于 특수 수치 2
		public UnityEngine.Vector3 CustomPosition { get; set; }				// 버프가 적용되는 대상의 중앙으로부터 위치 오프셋(FX 구현을 위해 존재)
		public UnityEngine.Vector3 CustomDirection { get; set; }			// 버프가 적용되는 대상의 정면으로부터 각도 오프셋(FX 구현을 위해 존재)
		/// <summary>
		/// Allows overwriting an existing buff of the same id.
		/// </summary>
		public bool ForceApply { get; set; }							// 같은 버프를 강제로(서로 다른 버프의 ID를 같게) 덮을 수 있는지
	}

	public class StatData
	{
		public PParamData_One._ID_StatInfo StatID { get; set; }
		public int StatValue { get; set; }
	}

	public class SkillEffectResult
	{
		public PParamData_One.SkillEffectType EffectType { get; set; }	// 스킬 이펙트 타입
		public UnitRef TargetUnit;										// 스킬 이펙트 대상 유닛
		public EffectPParamData EffectData;                             // 이펙트 PParamData[우, 袁]

		// type 별 사용 데이터
		public int EffectValue { get; set; }                            // 스킬 이펙트 효과 값
		public int ElementalType { get; set; }                          // 데미지 계산 시 사용되는 속성
		public PParamData_One.SkillDamageType DamageType { get; set; }  // 물리 데미지인지, 마법 데미지인지
		public bool IsCritical { get; set; }                            // 크리티컬 인지
		public bool IsEvade { get; set; }                               // 회피인지
		/// <summary>
		/// Set to false in the constructor, the same as the bool default.
		/// </summary>
		public bool IsDrain { get; set; }                               // 버프에서 흡혈이 발생해야 하는 지 [253M]

		public bool IsBuffEffect { get; set; }                          // 버프 이펙트 인지
		public bool IsFirstEffect { get; set; }							// 스킬 이펙트 확률 발동에 의한 첫 효과인지

		/// <summary>
		/// This stays null unless the type is Buff.
		/// </summary>
		public BuffData BuffData;										// EffectType 이 SkillEffectType.Buff 인 경우 사용되는 버프 데이터
		/// <summary>
		/// This stays null unless the type is StatModify.
		/// </summary>
		public StatData StatData;										// EffectType 이 SkillEffectType.StatModify 인 경우 사용되는 스탯 데이터

		public SkillEffectResult()
		{
			IsDrain = false;			// [253M]
		}
	}
}
