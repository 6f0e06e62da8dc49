/*
 * Runs a rush attack as a step machine. READY faces the pinned target and shows a cyan warning
 * line, RUSH moves the caster toward a synced destination, RUSH_DONE holds for a fixed time, and
 * RUSH_END waits for the closing animation. The destination arrives only through receivedSyncData,
 * so the skill stays in READY until that sync comes. The caster is excluded from searching from
 * the start until the rush ends, and finishProc restores it and removes the warning if the skill
 * ends early.
 */
using System;
using UnityEngine;

namespace PO.Skill
{
	public sealed class SKILL_SoulAbyss_RushAttack : Skill.Object
	{
        enum Step
        {
            NONE = 0,
            READY,
            RUSH,
            RUSH_DONE,
            RUSH_END,
            DONE,
        }
        Step _currentStep;
        GameObject _debug_warn_front_line_go;
        
        /// <summary>
        /// Sets only the warning line's length; the actual rush length comes from the synced
        /// destination.
        /// </summary>
        float _rushDist = 25f;
        /// <summary>
        /// Rush duration, counted down in place during RUSH. _rushSpeedPerSec is recomputed from it
        /// when the destination arrives.
        /// </summary>
        float _rushTime = 0.5f;
        float _rushSpeedPerSec = 25;
        /// <summary>
        /// Time spent in RUSH_DONE before the end animation, also counted down in place.
        /// </summary>
        float _rushDoneTime = 3f;
        Vector3 _rushDir = Vector3.zero;
        Vector3 _rushDestPos = Vector3.zero;

		public SKILL_SoulAbyss_RushAttack(UnitRef caster, CastingInfo casting_info, Property skill_property) : base (caster, casting_info, skill_property)
		{
		}

		public override void startCustom()
		{
            base.startCustom();
                      
            {
                string ani_name = _getAniName(0);
                _cur_ani_name = _playAni(0, ani_name, false, 1f);
            }

            _currentStep = Step.READY;

            _caster.get().excludeSearching(UnitExcludeKey.SKILL_SoulAbyss_RushAttack, false);

            _CreateWarning();
        }

        public override void receivedSyncData(SyncDataType data_type, params object[] args)
		{
			base.receivedSyncData(data_type, args);

			// Only sync type 1 is handled, with args[1] as the destination. Speed is distance over
			// _rushTime: a destination 10 units away with _rushTime 0.5 gives 20 per second,
			// covering the distance by the time RUSH ends.
			int sync_data_type_value = (int)args[0];
			if (sync_data_type_value == 1)
			{
                _rushDestPos    = (Vector3)args[1];
                _currentStep    = Step.RUSH;

                string ani_name = _getAniName(1);
                _cur_ani_name = _playAni(1, ani_name, true, 1f);
                var dist = _rushDestPos - _caster.get().getPosition();
                _rushDir = dist;
                _rushSpeedPerSec = dist.magnitude / _rushTime;
            }
		}

		public override bool isFinished()
		{
			if (_next_effect_data_list.Count > 0)
				return false;
            
            if (_currentStep != Step.DONE)
                return false;
            
            return base.isFinished();
        }

        public override void finishProc()
        {
            base.finishProc();

            _caster.get().includeSearching(UnitExcludeKey.SKILL_SoulAbyss_RushAttack);

            _DestroryWarning();
         }

		protected override void _updateCustom(float deltaTime)
		{
            // 방향 잡기
            if (_currentStep == Step.READY)
            {
                // Re-aimed every frame while waiting for the sync, without an immediate turn, so
                // the caster follows a moving target.
                var casting_target_unit = _casting_info.PinnedTarget;
                var target_pos = casting_target_unit.get().getPosition();
                var caster_pos = _caster.get().getPosition();

                _rushDir = target_pos - caster_pos;
                _caster.get().setDirection(_rushDir, false);
                return;
            }

            if (_currentStep == Step.RUSH)
            {
                Vector3 pos = _caster.get().getPosition();
                // Each frame moves speed times deltaTime along the normalized direction. When the
                // timer reaches zero, the caster becomes searchable again and the warning is
                // removed.
                Vector3 new_pos = pos + _rushDir.normalized * deltaTime * _rushSpeedPerSec;
                _caster.get().setPosition(new_pos, false);

                _rushTime -= deltaTime;
                if (_rushTime <= 0)
                {
                    _currentStep = Step.RUSH_DONE;
                    _cur_ani_name = _playAni(2, _getAniName(2), true, 1f);

                    _DestroryWarning();

                    _caster.get().includeSearching(UnitExcludeKey.SKILL_SoulAbyss_RushAttack);
                }
                return;
            }
            else if (_currentStep == Step.RUSH_DONE)
            {
                _rushDoneTime -= deltaTime;
                if (_rushDoneTime <= 0)
                {
                    _currentStep = Step.RUSH_END;
                    _cur_ani_name = _playAni(3, _getAniName(3), false, 1f);
                }
                return;
            }
            else if (_currentStep == Step.RUSH_END)
            {
                // DONE is the step isFinished waits for; Instant_End is set alongside it for the
                // base object.
                if (_caster.get().isAnimationFinished(_cur_ani_name))
                {
                    _currentStep = Step.DONE;

                    _state = Object.State.Instant_End;
                }
                return;
            }
        }

        void _CreateWarning()
        {
            // The line starts 0.3 above the caster and runs _rushDist along the caster's facing
            // when the skill starts.
            _debug_warn_front_line_go = new GameObject();
            _debug_warn_front_line_go.name = "Warning_Line";
            
            LineRenderer lineRenderer = _debug_warn_front_line_go.AddComponent<LineRenderer>();
            lineRenderer.material.color = Color.cyan;
            lineRenderer.startWidth = 4f;
            lineRenderer.endWidth = 4f;
            lineRenderer.positionCount = 2;

            Vector3 caster_pos = _caster.get().getPosition() + Vector3.up * 0.3f;
            Vector3 rush_line_dest_pos = caster_pos + _caster.get().getDirection() * _rushDist;
            lineRenderer.SetPosition(0, caster_pos);
            lineRenderer.SetPosition(1, rush_line_dest_pos);
        }

        void _DestroryWarning()
        {
            // Reached at the end of RUSH and again from finishProc.
            if (_debug_warn_front_line_go != null) 
                GameObject.Destroy(_debug_warn_front_line_go);
        }
    }
}
