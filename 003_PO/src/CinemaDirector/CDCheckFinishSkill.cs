/*
 * Holds a set of timeline items back while the main hero's current skill is still running, then
 * pushes them once more by a fixed extra delay when it ends.
 */
namespace CinemaDirector
{
    using PO;
    using System.Collections.Generic;
    using UnityEngine;

    [CutsceneItemAttribute("ProjectOne", "Check Finish Skill", CutsceneItemGenre.ActorItem, CutsceneItemGenre.TransformItem)]
    public sealed class CDCheckFinishSkill : CinemaActorAction
    {
        [SerializeField]
        private List<TimelineItem> _delayTimelineItems;
        [SerializeField]
        private float _addingDelayTime;
        private bool _skillFinished = false;

        public override void Trigger(GameObject actor)
        {
        }

        public override void UpdateTime(GameObject actor, float runningTime, float deltaTime)
        {
            // Once the skill has been seen finished, this action does nothing more. An invalid
            // hero reference returns without setting the flag, so the check repeats next frame.
            if (_skillFinished)   return;
            
            var bossRef = SingletonMB<World>.Instance.getMainHero();
            if (!Ref.check(bossRef))   return;

            var skill = bossRef.@get().getCurrentSkill();

            if (skill == null || skill.isFinished())
            {
                _skillFinished = true;
                _DelayTimelineItems(_addingDelayTime);
                return;
            }
            else
            {
                // Shifting by each frame's delta keeps the items the same distance ahead. For
                // example, items at 5.0 s with the skill running 1.2 s more and an extra delay of
                // 0.5 end at 6.7 s.
                _DelayTimelineItems(deltaTime);
            }
        }

        public override void End(GameObject actor)
        {

        }

        private void _DelayTimelineItems(float delayTime)
        {
            for (int i = 0; i < _delayTimelineItems.Count; i++)
            {
                _delayTimelineItems[i].Firetime += delayTime;
            }
        }
    }
}
