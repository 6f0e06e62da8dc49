/*
 * Runs a monster's ground stomp that brings rocks down on the pinned target. startInstant plays
 * the ground-hit animation. The first custom point applies effect 1 to everyone except the caster
 * and starts the collapse; every custom point with a string also shakes the camera. After that,
 * each interval alternates between placing a warning effect at the target's position and dropping
 * a damaging rock on that spot. The ground-hit animation replays whenever it finishes, and
 * harmless rocks fall around the area's gimmick points. The cast ends when _fallingRockCount
 * reaches zero; finishProc clears the AI reservation and destroys the warning effects.
 */
using System.Collections.Generic;

using UnityEngine;

namespace PO.Skill
{
	/// <summary>
	/// 괴수 - 쿵쿵 공격
	/// </summary>
	public sealed class SKILL_Beast_StompAttack : Object
	{
		private const int ANI_INDEX_GROUND_HIT = 0;

		private float _fallingRockElapsedTime   = 0.0f;
		private float _fallingRockIntervalTime = 1.0f;

		private float _fallingNoDmgRockElapsedTime = 0.0f;
		private float _fallingNoDmgRockIntervalTime = 0.75f;

		private bool _collapseStart = false;

		private int _fallingRockCount = 3;

		private string _fallingRockPrefabName = string.Empty;
		private string _fallingRockWarningFXName = string.Empty;

		private System.Action<Vector3> _fallingRockAction = null;

		private Vector3 _fallingRockPos = Vector3.zero;
		private List<FXHelper> _warningFXList = new List<FXHelper>();

		public SKILL_Beast_StompAttack(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{
			var mon = _caster.asMonster().get();
			// AI variables override the field defaults of 3 rocks, 1 second and 0.75 seconds.
			mon.getAI().getVariable("FallingRockCount").getValue(out _fallingRockCount);
			mon.getAI().getVariable("FallingRockIntervalTime").getValue(out _fallingRockIntervalTime);
			mon.getAI().getVariable("FallingNoDmgRockIntervalTime").getValue(out _fallingNoDmgRockIntervalTime);
			mon.getAI().getVariable("FallingRockPrefab").getValue(out _fallingRockPrefabName);
			mon.getAI().getVariable("FallingRockWarningFX").getValue(out _fallingRockWarningFXName);
		}

		public override void startInstant()
		{
			base.startInstant();

			// 대지 내려치는 애니메이션
			int ani_index = ANI_INDEX_GROUND_HIT;
			string ani_name = _getAniName(ani_index);
			_playAni(ani_index, ani_name, false, 1f);
		}

		protected override void _updateInstant(float deltaTime)
		{
			if (_collapseStart == false) { return; }

			// Once the collapse has started, a count of zero or less ends the cast on the next
			// update.
			if(_fallingRockCount <= 0)
			{
				_state = State.Instant_End;
				return;
			}

			_fallingRockElapsedTime += deltaTime;

			// With a 1-second interval: at 1 s a warning appears at the target's current position,
			// at 2 s a rock drops on that stored position, and at 3 s a new warning follows the
			// target. The rock therefore lands where the warning was, even if the target has
			// moved.
			if (_fallingRockIntervalTime <= _fallingRockElapsedTime && 0 < _fallingRockCount)
			{
				_fallingRockElapsedTime = 0.0f;

				if(_fallingRockAction == null)
				{
					_fallingRockPos = _casting_info.PinnedTarget.get().getPosition();
					_fallingRockAction = _WarningFallRock;
				}
				else if(_fallingRockAction == _WarningFallRock)
				{
					_fallingRockAction = _FallRock;
				}
				else
				{
					_fallingRockPos = _casting_info.PinnedTarget.get().getPosition();
					_fallingRockAction = _WarningFallRock;
				}

				if (_fallingRockAction != null)
				{
					_fallingRockAction(_fallingRockPos);
				}
			}

			// 공격성 없는 낙석
			_FallNoDamageRock(deltaTime);

			// The ground-hit animation is replayed only after it finishes, so it loops until the
			// cast ends.
			if (_caster.get().isAnimationFinished() == false) { return; }

			// 대지 내려치는 애니메이션
			int ani_index = ANI_INDEX_GROUND_HIT;
			string ani_name = _getAniName(ani_index);
			_playAni(ani_index, ani_name, false, 1f);
		}

		public override void finishInstant()
		{
			base.finishInstant();
		}

		public override void finishProc()
		{
			base.finishProc();

			// 스킬 중간에 도망가면 예약되었던 스킬 지우기
			_caster.asMonster().get().getAI().currentState().message(new AI.Message_ClearReserveSkill());

			// 경고 이펙트 삭제
			for(int i=0; i<_warningFXList.Count; ++i)
			{
				if (_warningFXList[i] == null) { continue; }

				_warningFXList[i].destroy(true);
			}

			_warningFXList.Clear();
		}

		public override void customPoint(SkillCustomPoint point)
		{
			if (!_collapseStart)
			{
				// The caster's handle is excluded so effect 1 does not hit the caster.
				List<int> exept_unit_handle = new List<int>();
				exept_unit_handle.Add(_caster.get().getHandle());

				startEffect(1, _casting_info, exept_unit_handle);

				_collapseStart = true;
			}

			if (string.IsNullOrEmpty(point.StringParam_1) != true)
			{
				SingletonMB<CameraAnchor>.Instance.shake(point.StringParam_1);
			}
		}

		public override bool collisionProjectile(CollisionData collision_data)
		{
			// Every collision callback ends the cast, because the count is set to zero below
			// whatever the hit result; this method returns true on every path.
			_fallingRockCount--;

			if(_caster.check() == false) { return true; }

			if(collision_data.Unit.check() == false) { return true; }

			collision_data.ThisProjectile.playEndFX(collision_data.Unit.get().getPosition());

			var casting_info = CastingInfo.create(_caster, collision_data.Unit, collision_data.ContactPoint, Config.TargetSearchDist, Config.TargetSearchDist_Y);
			startEffect(collision_data.ThisProjectile.EffectIndex, casting_info, collision_data.ThisProjectile.getDamagedUnitHandle());

			// Penetrating rocks record the hit unit, and that list is passed as the exclusion list
			// to later effect calls from the same projectile.
			if (collision_data.ThisProjectile.IsPenetration == true)
			{
				collision_data.ThisProjectile.addDamagedUnitHandle(collision_data.Unit.get().getHandle());
			}

			// 중복 콜 방지
			_fallingRockCount = 0;

			return true;
		}

		private void _FallRock(Vector3 targetPos)
		{
			// The rock spawns 10 units above the target and is launched straight down at it.
			Vector3 spawn_pos = targetPos + (Vector3.up * 10f);
			Projectile projectile = Singleton<ProjectileLauncher>.Instance.launch(
				_fallingRockPrefabName,
				spawn_pos,
				spawn_pos,
				Vector3.down,
				targetPos,
				null,
				null,
				_caster,
				PParam3.PParamData_One.FactionRelationType.FRT_Friendly,
				collisionProjectile,
				FXHelper.eFxLodLevel.Low
			);

			if (projectile != null)
			{
				projectile.EffectIndex = 0;
			}
		}

		private void _WarningFallRock(Vector3 targetPos)
		{
			// The warning sits 0.05 units above the target position and is kept in the list so
			// finishProc can destroy it.
			Vector3 spawn_pos = targetPos + (Vector3.up * 0.05f);

			FXHelper helper = FXHelper.startFX(_fallingRockWarningFXName, spawn_pos, FXHelper.eFxLodLevel.High);
			_warningFXList.Add(helper);
		}

		private void _FallNoDamageRock(float deltaTime)
		{
			_fallingNoDmgRockElapsedTime += deltaTime;

			// Every _fallingNoDmgRockIntervalTime seconds, one harmless rock is launched from each
			// Area_Point.
			if (_fallingNoDmgRockElapsedTime < _fallingNoDmgRockIntervalTime) { return; }

			_fallingNoDmgRockElapsedTime = 0.0f;

			// 사각지대에서 소환
			AI_Gimmicks dummyBeastAttack = Singleton<AreaManager>.Instance.AIGimmicks;
			if (dummyBeastAttack == null) { return; }

			Area_Point[] areas = dummyBeastAttack.GetComponentsInChildren<Area_Point>();
			if (areas.Length == 0) { return; }

			for (int i=0; i<areas.Length; ++i)
			{
				Vector3 spawn_pos = areas[i].transform.position;
				// Each spawn point is pushed up to 3 units in a random direction; the pitch of -90
				// to 90 and yaw of 0 to 360 cover every direction.
				float random_offset = Random.Range(0.0f, 3.0f);
				float horizontal_angle = Random.Range(-90.0f, 90.0f);
				float vertical_angle = Random.Range(0.0f, 360.0f);
				Vector3 direction = Quaternion.Euler(horizontal_angle, vertical_angle, 0.0f) * Vector3.forward;
				spawn_pos = spawn_pos + (direction.normalized * random_offset);

				Vector3 targetPos = spawn_pos + (Vector3.down * 20f);

				Projectile projectile = Singleton<ProjectileLauncher>.Instance.launch(
					_fallingRockPrefabName,
					spawn_pos,
					spawn_pos,
					Vector3.down,
					targetPos,
					null,
					null,
					_caster,
					PParam3.PParamData_One.FactionRelationType.FRT_Friendly,
					(CollisionData collisionData) => { if (collisionData.Unit.check()) { return false; }

						// The callback returns false when a unit is hit, so these rocks apply no
						// effect to units; other contacts play the end effect at the contact
						// point.
						collisionData.ThisProjectile.playEndFX(collisionData.ContactPoint);
						return true; },
					FXHelper.eFxLodLevel.Low
				);

				if (projectile != null)
				{
					projectile.EffectIndex = 0;
					// The rocks live at most 2.5 seconds while falling toward a point 20 units
					// below the spawn point.
					projectile.MAX_LIFE_TIME = 2.5f;
				}
			}
		}
	}
}
