using System;
using Newtonsoft.Json;
using UnityEngine;
using Newtonsoft.Json.Linq;

namespace PO.Skill
{
	/// <summary>
	/// 고대석상 몬스터 스킬(상태이상)
	/// 석상 활성화: 경직, 무호흡, 물리면역 및 석상 모드
	/// 석상 비활성화(우버트 돌진공격 추가타받을 때)
	/// </summary>
	public sealed class SKILL_Monster_Statue : Object
	{
		private bool _isfinishAwakeAni;	// 석상 깨어나기 애니메이션 종료여부
		private bool _awakening;		// 석상 깨어나기 여부
		
		public SKILL_Monster_Statue(UnitRef caster, CastingInfo casting_info, Property skill_property)
			: base(caster, casting_info, skill_property)
		{
		}
		
		public override void startInstant()
		{
			base.startInstant();
			
			_caster.get().ToStatueMode(true, 1f);	// 석상모드로 진입
			
			_caster.get().playAni("STATUE", true);
			_caster.get().setState(UnitState.Type.Abnormal);
		}

		/// <summary>
		/// 질문: Update를 통한 이벤트 처리 vs 타이밍 이벤트를 통한 이벤트 처리
		/// 차이점: Update를 통한 이벤트 처리는 SKILL_Monster_Statue클래스에 변수를 선언하여 Frame별 수행해야 하므로 다른 스킬 함수와의 연동성이 불명확하고, 불필요한 Frame마다 수행해야 하는 로직으로 성능저하 우려가 있음
		/// Tag: Skill, Statue, Update, TimingEvent, Optimize
		/// Version: 2016.07.12 
		/// </summary>
		public override void update(float elapsed_time)
		{
			if (Ref.check(_caster) == false) return;
			if (_caster.get().isCorpse() == true) return;

			// The statue is held in place every frame while the skill is active.
			_caster.get().getMoveAgent().stop();
			
			// The awake animation is requested every frame until it reports finished, which then
			// marks the skill finished.
			if (_awakening)
			{
				_caster.get().playAni("AWAKE_01");
				_isfinishAwakeAni = _caster.get().isAnimationFinished("AWAKE_01");
				
				if (_isfinishAwakeAni)
				{
					_awakening = false;
					_caster.get().setState(UnitState.Type.Idle);

					// 버프 강제해지
					Buff.Manager bm = _caster.get().getBuffManager();
					if (bm != null)
					{
						// Removing the immunity buff here ends the statue's physical immunity once
						// it is awake.
						bm.deactivate(PParam3.PParamData_One._ID_Buff.BUFF_All_Immune);
					}
				}
			}
		}

		public override void finishProc()
		{
			base.finishProc();
			finishInstant();
		}

		/// <summary>
		/// 석상 활성화 시 별도의 타이밍 체크 없이 석상모드 on, 깨어나기 동작 실행
		/// </summary>
		public override void finishInstant()
		{
			// The guard keeps finishProc from shaking the camera and restarting the awakening a
			// second time.
			if (_state == State.Instant_End) return;
			
			_state = State.Instant_End;
			
			SingletonMB<CameraAnchor>.Instance.shake("CameraShake_StatueAwakening");
			
			_caster.get().ToStatueMode(false, 1f);
			
			_awakening = true;			
		}

		public override bool isFinished()
		{
			return _isfinishAwakeAni;
		}
	}
}
