/*
 * Flings the caster toward the closest enemy, or 12 units along its facing when there is none,
 * over 0.7 seconds. startInstant fixes the start position, direction, distance and move-agent
 * speed. Each update advances normalized time _t and sends the move agent to the point the named
 * curve gives for that time. finishProc stops the agent and restores normal move speed only if
 * this skill is still the caster's current one.
 */
using UnityEngine;

namespace PO.Skill
{
	/// <summary>
	/// 비실비실
	/// </summary>
	public sealed class SKILL_SubdueResult : Object
	{
		private const float MAX_FLYING_DIST = 12f;
		private const float FLYING_TIME = 0.7f;
		private CurveData _move_curve = null;
		private float _flying_dist = 0f;  // 날아갈 거리
		private Vector3 _flying_direction = Vector3.zero;
		private float _time_speed = 0f; // 시간에 따른 이동 속도 상승값
		private float _t = 0f;
		private Vector3 _start_position = Vector3.zero;

		public SKILL_SubdueResult(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
		{ }

		/// <summary>
		/// 즉시 시전 단계.
		/// </summary>
		public override void startInstant()
		{
			base.startInstant();

			_move_curve = HideSingletonMB<CurveDataContainer>.Instance.getCurve("SkillSubdueResultCurve");

			if (_casting_info.ClosestEnemy.check())
			{
				_flying_direction = _casting_info.ClosestEnemy.get().getPosition2D() - _caster.get().getPosition2D();
				_flying_dist = _flying_direction.magnitude;
			}
			else
			{
				_flying_direction = _caster.get().getDirection();
				_flying_dist = MAX_FLYING_DIST;
			}

			// At about 1.43 per second, _t reaches 1 after 0.7 seconds; the agent speed is the
			// distance times this rate, so 7 units gives 10 units per second.
			_time_speed = 1f / 0.7f;
			_flying_direction.Normalize();

			_start_position = _caster.get().getPosition();

			// A zero distance leaves the agent's speed unchanged.
			if (_flying_dist > 0f)
			{
				_caster.get().getMoveAgent().setSpeed(_flying_dist * _time_speed);
			}
		}

		/// <summary>
		/// 즉시 시전 단계 갱신.
		/// </summary>
		/// <param name="elapsed_time">경과 시간(초 단위)</param>
		protected override void _updateInstant(float elapsed_time)
		{
			base._updateInstant(elapsed_time);

			if (_t >= 1f) { return; }

			_t += (_time_speed * elapsed_time);

			if (_t > 1f)
			{
				_t = 1f;
			}

			// The curve weight scales the full distance, so a weight of 0.5 over 6 units targets
			// the point 3 units from the start.
			float weight = _move_curve.evaluate_1(_t);
			float cur_dist = _flying_dist * weight;

			Vector3 dest_pos = _start_position + (_flying_direction * cur_dist);

			_caster.get().getMoveAgent().moveTo(dest_pos);
		}

		public override void finishProc()
		{
			base.finishProc();

			MoveAgent agent = _caster.get().getMoveAgent();

			if (_caster.get().getCurrentSkill() == this)
			{
				agent.stop();
				agent.setSpeed(_caster.get().getMoveSpeed());
			}
		}
	}
}
