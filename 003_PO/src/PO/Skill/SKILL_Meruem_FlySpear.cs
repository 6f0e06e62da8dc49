/*
 * Summons a row of projectile spears behind the caster, flies each one along a curve into a
 * display line, then drops them one at a time at the pinned target and applies skill effects on
 * hits. startInstant loads tuning values from the monster's AI variables and sizes the three
 * position lists. customPoint starts the spear phase and supplies the prefab name. Each
 * _updateInstant runs the caster's animation states and the skill phase machine, then rebuilds the
 * three lines from the caster's current position and facing before moving every spear, so the
 * formation follows the caster. The caster's end animation starts once every spear has reached
 * Destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using PO;
using PO.Buff;

namespace PO.Skill
{
	/// <summary>
	/// 창 던지기
	/// 창생성 -> 춤추며 살짝씩 돌진 -> 투하
	/// </summary>
	public sealed class SKILL_Meruem_FlySpear : Object
	{
		// Skill External Property
		private float _createLineSize;
		/// <summary>
		/// Each of the create, display and curve lines has a width (Size), a distance behind the
		/// caster (OffsetZ) and a height (OffsetY), and _calcSpearOffset spreads the spears evenly
		/// across that width.
		/// </summary>
		private float _createLineOffsetZ;
		private float _createLineOffsetY;
		private float _displayLineSize;
		private float _displayLineOffsetZ;
		private float _displayLineOffsetY;
		private float _bezierLineSize;
		private float _bezierLineOffsetZ;
		private float _bezierLineOffsetY;
		
		/// <summary>
		/// Number of spears to create, and also the length of the three position lists, which are
		/// indexed by SpearIndex.
		/// </summary>
		private	int _spearCreateCount;
		private float _createSpearInterval;
		/// <summary>
		/// Seconds a landed spear stays before its object is destroyed.
		/// </summary>
		private float _spearDestroyTime;
		
		private float _displayTime;
		private	float _spearRadius;
		
		private float _spearLaunchSpeed;
		private float _spearDisplaySpeed;
		/// <summary>
		/// Seconds between launches; each elapsed interval releases one spear.
		/// </summary>
		private float _spearAttackInterval;
		
		/// <summary>
		/// Counts hits across all spears; the hit made while it equals 2, which is the third, also
		/// starts the knockdown effect.
		/// </summary>
		private int _hitCount;
		
		private const string _spearCurveDataName = "SKILL_FlySpearCurve";
		private CurveData _spearCurveData;
		
		// Skill State
		private int _currentSpearCreateCount;
		/// <summary>
		/// This display timer only runs once every spear has finished its curve.
		/// </summary>
		private float _currentDisplayTime;
		private float _currentCreateSpearTimer;
		private float _currentAttackInterval;
		private SkillState _spearState;
		
		// Fly Spear Param
		private List<FlySpear>	_spearList = new List<FlySpear>();
		/// <summary>
		/// Start, curve control and display end positions for each spear index, rewritten every
		/// frame by _calcSpearOffset.
		/// </summary>
		private List<Vector3> _startPosList = new List<Vector3>();
		private List<Vector3> _bezierPosList = new List<Vector3>();
		private List<Vector3> _endPosList = new List<Vector3>();
		
		private string _pjt_prefab_name = string.Empty;
		
		/// <summary>
		/// Runtime record for one spear; its SpearIndex selects its slot in the three position
		/// lists.
		/// </summary>
		public class FlySpear
		{
			public SpearState State; // 현재상태
			public int SpearIndex; // 본인 인덱스
			public float BezierTime; // 곡선 타임
			public float DestroyTime; // 지속시간
			public float LaunchSpeed; // 내려가는 속도
			public float DisplaySpeed; // 디스플레이 하는 속도
			public bool HitCheck; // 이펙트 체크
			public float LaunchTimer; // 발사후 내려갈때 스피드 곡선을 위한 타이머
			public float TargetRootPos; // 타겟의 루트 y좌표
			public Vector3 TargetDir; // 타겟의 방향
			public GameObject PJT_Object; // 투사체 오브젝트
			public AnimatorAgent PJT_AnimatorAgent; // 투사체 애니메이터 에이전트
		}
		
		/// <summary>
		/// Skill-wide phase advanced in _updateInstant; it stays None until customPoint fires.
		/// </summary>
		public enum SkillState
		{
			None,// 기본
			Create, // 창 생성
			Display, // 춤추는 구간
			Attack // 공중으로 올라갔다가 공격
		}
		
		/// <summary>
		/// Per-spear state handled in _spearUpdate; Destroy has no case there, so destroyed spears
		/// are left untouched.
		/// </summary>
		public enum SpearState
		{
			Create, // 처음 생성
			Display, // 주변을 빙빙 돈다
			Launching, // 타겟을 향해 움직인다
			Landing, // 과녁을 향해 움직임을 멈춘다
			Destroy // 지속시간이 끝나 사라짐
		}
		
		public SKILL_Meruem_FlySpear(UnitRef caster, CastingInfo casting_info, Property skill_property)
		: base(caster, casting_info, skill_property)
		{
		}
		
		public override void startInstant()
		{
			base.startInstant();
			
			_spearState = SkillState.None;
			// evaluate_1 of this curve scales the display speed and evaluate_2 scales the launch
			// speed.
			_spearCurveData = HideSingletonMB<CurveDataContainer>.Instance.getCurve(_spearCurveDataName);
			
			Monster monster = _caster.asMonster().get();
			
			// 창관련
			monster.getAI().getVariable("FlySpearCreateLineSize").getValue(out _createLineSize);
			monster.getAI().getVariable("FlySpearCreateLineOffsetZ").getValue(out _createLineOffsetZ);
			monster.getAI().getVariable("FlySpearCreateLineOffsetY").getValue(out _createLineOffsetY);
			monster.getAI().getVariable("FlySpearDisplayLineSize").getValue(out _displayLineSize);
			monster.getAI().getVariable("FlySpearDisplayLineOffsetZ").getValue(out _displayLineOffsetZ);
			monster.getAI().getVariable("FlySpearDisplayLineOffsetY").getValue(out _displayLineOffsetY);
			monster.getAI().getVariable("FlySpearBezierLineSize").getValue(out _bezierLineSize);
			monster.getAI().getVariable("FlySpearBezierLineOffsetZ").getValue(out _bezierLineOffsetZ);
			monster.getAI().getVariable("FlySpearBezierLineOffsetY").getValue(out _bezierLineOffsetY);
			
			// 생성 수
			monster.getAI().getVariable("FlySpearCreateCount").getValue(out _spearCreateCount);
			
			// 생성 간격
			monster.getAI().getVariable("FlySpearCreateInterval").getValue(out _createSpearInterval);
			
			// 창 지속시간
			monster.getAI().getVariable("FlySpearDestroyTime").getValue(out _spearDestroyTime);
			
			// 해당 속성으로, 때마다 달라질 수 있다.
			monster.getAI().getVariable("FlySpearDisplayTime").getValue(out _displayTime);
			monster.getAI().getVariable("FlySpearRadius").getValue(out _spearRadius);
			
			monster.getAI().getVariable("FlySpearLaunchSpeed").getValue(out _spearLaunchSpeed);
			monster.getAI().getVariable("FlySpearDisplaySpeed").getValue(out _spearDisplaySpeed);
			monster.getAI().getVariable("FlySpearAttackInterval").getValue(out _spearAttackInterval);
			
			// Pre-fills the lists so _calcSpearOffset can assign by index; this must run before
			// the first update.
			for (int i = 0; i < _spearCreateCount; i++)
			{
				_startPosList.Add(Vector3.zero);
				_bezierPosList.Add(Vector3.zero);
				_endPosList.Add(Vector3.zero);
			}
		}
		
		public override void customPoint(SkillCustomPoint point)
		{
			// 창이 소환되기 시작
			_spearState = SkillState.Create;
			// Spears are created only after this point fires, and each one loads this prefab name.
			_pjt_prefab_name = point.StringParam_1;
		}
		
		protected override void _updateInstant(float elapsed_time)
		{
			if (Ref.check(_caster) == false) return;
			
			if (_state == State.Instant_Start)
			{
				// When the start animation finishes, this switches to looping slot 1; if slot 1
				// has no name, the state stays Instant_Start.
				if (_caster.get().isAnimationFinished(_cur_ani_name) == true)
				{
					// Loop
					string animation_name = _getAniName(1);
					if (string.IsNullOrEmpty(animation_name) == false)
					{
						_cur_ani_name = _playAni(1, animation_name, true, 1.0f);
						_state = State.Instant_Loop;
					}
				}
			}
			else if (_state == State.Instant_Loop)
			{
				// The check is true once every spear is Destroy, and also when no spear exists, so
				// a cast without a target ends right after the Create phase.
				if (_skillfinishCheck() == true)
				{
					_state = State.Instant_End;
					string animation_name = _getAniName(2);
					
					if (string.IsNullOrEmpty(animation_name) == false)
					{
						_cur_ani_name = _playAni(2, animation_name, false, 1.0f);
					}
				}
			}
			
			// 스킬이 발동해야할 타이밍에 창 소환
			if (_spearState == SkillState.None) return;
			
			#region 상태별 진행도
			if (_spearState == SkillState.Create)
			{
				// When creation returns true (all spears made, no target, or a missing Animator),
				// every existing spear switches to Display at once.
				if (_createSpear(elapsed_time) == true)
				{
					_setAllSpearState(SpearState.Display);
					_spearState = SkillState.Display;
				}
			}
			else if (_spearState == SkillState.Display)
			{
				// With no spears this check passes immediately.
				if (_displayCompleteCheck() == true)
				{
					_currentDisplayTime += elapsed_time;
					
					if (_currentDisplayTime >= _displayTime)
					{
						_spearState = SkillState.Attack;
					}
				}
			}
			else if (_spearState == SkillState.Attack)
			{
				// The timer resets to zero instead of carrying the remainder: with a 0.5 interval
				// and 0.3 s frames, launches happen at 0.6 s, 1.2 s and so on.
				_currentAttackInterval += elapsed_time;
				
				if (_currentAttackInterval >= _spearAttackInterval)
				{
					_currentAttackInterval = 0;
					
					// Releases only the first spear still in Display, in creation order.
					for (int i = 0; i < _spearList.Count; ++i)
					{
						if (_spearList[i].State == SpearState.Display)
						{
							_spearList[i].State = SpearState.Launching;
							break;
						}
					}
				}
			}

			// The lines are rebuilt before the spears move, so positions use this frame's caster
			// transform.
			_calcSpearOffset(elapsed_time);
			_spearUpdate(elapsed_time);

			#endregion
		}
		
		private void _setAllSpearState(SpearState spearState)
		{
			for (int i = 0; i < _spearList.Count; ++i)
			{
				_spearList[i].State = spearState;
			}
		}
		
		private void _calcSpearOffset(float elapsed_time)
		{
			// 캐스터기준
			Vector3 casterPos = _caster.get().getPosition();
			// Backward direction, so a positive OffsetZ places a line behind the caster.
			Vector3 casterDir = _caster.get().getDirection() * -1;
			// The caster's facing turned 90 degrees about the y axis; each line spreads along this
			// direction.
			Vector3 diffDir = Quaternion.Euler(0, 90, 0) * _caster.get().getDirection();
			
			// 창 크기에 따른 간격
			float createIntervalSize = _createLineSize / Mathf.Max(1, _spearCreateCount - 1);
			float curveIntervalSize = _bezierLineSize / Mathf.Max(1, _spearCreateCount - 1);
			float displayIntervalSize = _displayLineSize / Mathf.Max(1, _spearCreateCount - 1);
			
			for (int i = 0; i < _spearCreateCount; ++i)
			{
				// 생성 포지션
				Vector3 startPos = casterPos;
				startPos += (casterDir * _createLineOffsetZ);
				startPos.y += _createLineOffsetY;
				// Each line starts at plus half its width and steps back by one gap per index.
				startPos += diffDir * (_createLineSize / 2);
				startPos -= diffDir * (i * createIntervalSize);
				_startPosList[i] = startPos;
				
				// 곡선 보간 포지션
				Vector3 curvePos = casterPos;
				curvePos += (casterDir * _bezierLineOffsetZ);
				curvePos.y += _bezierLineOffsetY;
				curvePos += diffDir * (_bezierLineSize / 2);
				curvePos -= diffDir * (i * curveIntervalSize);
				_bezierPosList[i] = curvePos;
				
				// 돌아다니는 포지션
				Vector3 displayPos = casterPos;
				displayPos += (casterDir * _displayLineOffsetZ);
				displayPos.y += _displayLineOffsetY;
				displayPos += diffDir * (_displayLineSize / 2);
				displayPos -= diffDir * (i * displayIntervalSize);
				_endPosList[i] = displayPos;
			}
			
		}
		
		private void _spearUpdate(float elapsed_time)
		{
			// Whether a pinned target exists only changes how spears aim during Display.
			UnitRef targetRef = _casting_info.PinnedTarget;
			bool hasTarget = Ref.check(targetRef);
			
			// 종속된 타겟의 센터 (y가 땅으로 들어가지 않기 위한 요소)
			Vector3 targetCenterPos = hasTarget ? targetRef.get().getCenter() : Vector3.zero;
			
			// 창 움직이기
			for (int i = 0; i < _spearList.Count; ++i)
			{
				SpearState state = _spearList[i].State;
				switch(state)
				{
					case SpearState.Create:
					{
						// A spear in Create waits at its start point, pointing straight down,
						// until it is switched to Display.
						_spearList[i].PJT_Object.transform.position = _startPosList[_spearList[i].SpearIndex];
						_spearList[i].PJT_Object.transform.forward = Vector3.down;
						break;
					}
					case SpearState.Display:
					{
						// The direction from the spear toward the target centre is stored here and
						// later used as the launch direction.
						if (hasTarget) _spearList[i].TargetDir = (targetCenterPos - _spearList[i].PJT_Object.transform.position).normalized;
						
						// The advance rate is scaled by the curve value at the current time; the
						// clamp stops it at 1, which _displayCompleteCheck waits for.
						_spearList[i].BezierTime += (elapsed_time * _spearDisplaySpeed * _spearCurveData.evaluate_1(_spearList[i].BezierTime));
						_spearList[i].BezierTime = Mathf.Clamp(_spearList[i].BezierTime, 0, 1f);
						
						// As BezierTime goes from 0 to 1, the orientation turns from straight down
						// toward this aim; without a target it uses the last stored TargetDir.
						Vector3 dir = hasTarget ? (targetCenterPos - _endPosList[_spearList[i].SpearIndex]).normalized : _spearList[i].TargetDir;
						
						_spearList[i].PJT_Object.transform.forward = Vector3.Lerp(Vector3.down,
							dir, _spearList[i].BezierTime);
						
						// The position comes from Utility.Bezier using this index's start, control
						// and end points at BezierTime.
						_spearList[i].PJT_Object.transform.position = Utility.Bezier(_startPosList[_spearList[i].SpearIndex],
							_bezierPosList[_spearList[i].SpearIndex], _endPosList[_spearList[i].SpearIndex], _spearList[i].BezierTime);
						break;
					}
					case SpearState.Launching:
					{
						// Landing compares height with the target's root y captured at creation,
						// not with the target's current height.
						if (_spearList[i].PJT_Object.transform.position.y <= _spearList[i].TargetRootPos)
						{
							// Clearing HitCheck stops further hit scans for this spear.
							_spearList[i].HitCheck = false;
							_spearList[i].State = SpearState.Landing;
							_spearList[i].PJT_AnimatorAgent.StopAni();
							
							#region 이펙트 소환
							FXHelper hitFX = FXHelper.startFX("FX_Mon_Meruem_FlySpear_Attack", new Vector3(_spearList[i].PJT_Object.transform.position.x, 
								_spearList[i].TargetRootPos, _spearList[i].PJT_Object.transform.position.z), _caster, false);
							
							// FX 방향
							Vector3 effectDir = _spearList[i].TargetDir;
							// The direction is flattened to horizontal so the hit effect lies on
							// the ground plane.
							effectDir.y = 0;

							if (hitFX != null) hitFX.setDirection(effectDir.normalized);
							#endregion
						}
						else
						{
							// Moves along the TargetDir stored during Display, with speed scaled
							// by evaluate_2 of the time since launch.
							_spearList[i].PJT_Object.transform.position += _spearList[i].TargetDir * elapsed_time * 
								_spearLaunchSpeed * _spearCurveData.evaluate_2(_spearList[i].LaunchTimer);
							
							_spearList[i].LaunchTimer += elapsed_time;
						}
						break;
					}
					case SpearState.Landing:
					{
						// A landed spear lingers for _spearDestroyTime before its object is
						// destroyed; the Destroy state then counts toward _skillfinishCheck.
						_spearList[i].DestroyTime += elapsed_time;

						if (_spearList[i].DestroyTime > _spearDestroyTime)
						{
							GameObject.Destroy(_spearList[i].PJT_Object);
							_spearList[i].State = SpearState.Destroy;
						}
						break;
					}
				}
				
				// This runs after the switch, so a spear that landed this frame is no longer
				// scanned, and each spear can hit at most once.
				if (_spearList[i].HitCheck == true && _spearList[i].State == SpearState.Launching)
				{
					List<UnitRef> exceptions = new List<UnitRef>();
					List<UnitRef> targetList = new List<UnitRef>();
					
					UnitRef target = _casting_info.PinnedTarget;
					// The caster is added to the scan's exception list, so it is not among
					// the units collected by this search.
					if (Ref.check(_caster))
						exceptions.Add(_caster);

					// 원형 서치
					Scanner.circle(_spearList[i].PJT_Object.transform.position, _spearRadius, Config.TargetSearchDist_Y, exceptions, out targetList);
					
					// Any unit found counts as one hit for this spear, however many units are
					// inside the radius.
					if (targetList.Count > 0)
					{
						_spearList[i].HitCheck = false;
					
						// 세 번째 타격시 넉다운
						if (_hitCount == 2)
						{
							// _hitCount equal to 2 means this is the third hit overall, so effect
							// slot 1 is started before the regular effect slot 0.
							startEffect(1 /*EffectData 2*/, 0, 0, 0);
						}
						startEffect(0 /*EffectData 1*/, 0, 0, 0);
						
						_hitCount++;
					}
				}
			}
		}
		
		private bool _createSpear(float elapsed_time)
		{
			// 캐스팅 타겟이 존재하지 않으면 종료
			if (Ref.check(_casting_info.PinnedTarget) == false)
				return true;

			_currentCreateSpearTimer += elapsed_time;
			
			if (_currentCreateSpearTimer >= _createSpearInterval)
			{
				// Resetting to zero drops any overshoot past the interval.
				_currentCreateSpearTimer = 0;
				
				#region 대상 생성
				FlySpear spear = new FlySpear();
				
				spear.State = SpearState.Create;
				spear.BezierTime = 0f;
				spear.DestroyTime = 0f;
				spear.HitCheck = true;
				spear.LaunchTimer = 0f;
				// SpearIndex takes the count before the increment, so indices run from 0 to
				// count-1 and match the position list slots; the animation name below uses the
				// count after the increment, so the first spear plays loop1.
				spear.SpearIndex = _currentSpearCreateCount++;
				spear.TargetDir = Vector3.down;
				// The landing height is fixed at creation from the target's root transform.
				spear.TargetRootPos = _casting_info.PinnedTarget.get().getRootTransform().position.y;
				
				#region 투사체 생성
				spear.PJT_Object = SingletonMB<ResourceManager>.Instance.Load("Projectile/Prefabs", _pjt_prefab_name, false) as GameObject;
				
				// 에니메이터
				Animator pjt_animator = spear.PJT_Object.GetComponentInChildren<Animator>();
				
				if (pjt_animator == null)
				{
					Logger.error("{0}","메르엠 창에 Animator가 붙어있지 않다.");
					// Returning true here ends creation, and this spear is not added to the list.
					return true;
				}
				
				AnimatorAgent pjt_animator_agent = new AnimatorAgent();
				pjt_animator_agent.Init(pjt_animator);
				pjt_animator_agent.PlayAni(string.Format("loop{0}", (_currentSpearCreateCount)), true, false, 1f);
				
				spear.PJT_AnimatorAgent = pjt_animator_agent;
				#endregion
				
				_spearList.Add(spear);
				#endregion
				
				#region 생성 이펙트 
				FXHelper birthFX = _GetFX("FX_Mon_Meruem_FlySpear_Birth", false);
				
				if (birthFX != null)
				{
					// The birth effect is parented to the spear so it follows the spear's
					// movement.
					birthFX.setParent(spear.PJT_Object);
					birthFX.setRotation(spear.PJT_Object.transform.rotation);
				}
				#endregion
			}
			
			if (_currentSpearCreateCount >= _spearCreateCount)
				return true;
			else 
				return false;
		}
		
		private bool _displayCompleteCheck()
		{
			bool check = true;
			
			for (int i = 0; i < _spearList.Count; ++i)
			{
				// Any spear still on its curve keeps the phase waiting; an empty list returns
				// true.
				if (_spearList[i].BezierTime < 1f)
					check = false;
			}
			
			return check;
		}
		
		private bool _skillfinishCheck()
		{
			for (int i = 0; i < _spearList.Count; ++i)
			{
				if (_spearList[i].State != SpearState.Destroy)
					return false;
			}
			
			return true;
		}
		
		public override bool isFinished()
		{
			// The skill counts as finished only in the end state, with all queued effects started
			// and the end animation complete.
			if (_state != Object.State.Instant_End) return false;
			if (_next_effect_data_list.Count > 0) return false;
			return _caster.get().isAnimationFinished(_cur_ani_name);
		}
		
		public override void finishProc()
		{
			base.finishProc();
			
			for (int i = 0; i < _spearList.Count; ++i)
			{
				// Destroyed Unity objects compare equal to null, so spears already destroyed on
				// landing are skipped.
				if (_spearList[i].PJT_Object != null) GameObject.Destroy(_spearList[i].PJT_Object);
			}
			
			_spearCurveData = null;
		}
	}
}
