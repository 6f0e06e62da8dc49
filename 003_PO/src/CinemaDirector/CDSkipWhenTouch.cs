using CinemaDirector;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    ///  컷씬이 실행도인 상태에서 "화면 터치" 액션을 했을때 컷씬을 스킵하는 동작
    /// </summary>
    [CutsceneItemAttribute("ProjectOne", "SkipWhenTouch", CutsceneItemGenre.GlobalItem)]
    public sealed class CDSkipWhenTouch : CinemaGlobalAction
    {
        public override void Trigger()
        {

        }

        /// <summary>
        /// Any click or touch jumps the cutscene to this item's end time, not to the end of the
        /// whole cutscene.
        /// </summary>
        public override void UpdateTime(float time, float deltaTime)
        {
            // Touch 가 발생됐는지 체크한다.
            if(Input.GetMouseButtonDown(0))
            {
                this.Cutscene.SetRunningTime(this.Firetime + Duration);
            }
            else if(Input.touchCount > 0)
            {
                this.Cutscene.SetRunningTime(this.Firetime + Duration);
            }
        }

        public override void End()
        {
        }
    }
}
