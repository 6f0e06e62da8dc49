/*
 * A global cutscene action that shows text on a UILabel and fades its color from clear to tint
 * over the first quarter of its duration and back to clear over the last quarter. Trigger
 * activates the label object and starts it fully transparent. UpdateTime and SetTime drive the
 * fade while the label is cached. End and Stop deactivate the object.
 */
using CinemaDirector;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// Fade a text label in and out with a specified tint.
    /// 화면에 색을 입혀서 보여준다.
    /// </summary>
    [CutsceneItemAttribute("ProjectOne", "Show Text", CutsceneItemGenre.GlobalItem)]
    public sealed class CDShowText : CinemaGlobalAction
    {
        public  Color	tint	=	Color.grey;

        public  string	text	=	"";

        /// <summary>
        /// label 객체를 지정해준다.
        /// </summary>
        public	GameObject          labelObj;

        /// <summary>
        /// tint 를 입혀서 보여줄 object.
        /// </summary>
        private	UILabel	label;

        /// <summary>
        /// Hidden on load so the label is only seen between Trigger and End.
        /// </summary>
        void Awake()
        {
            if(this.labelObj != null)
            {
                this.labelObj.SetActive(false);
            }
        }
	
        public override void Trigger()
        {
            if(this.labelObj != null)
            {
                this.labelObj.SetActive(true);
                this.label	=	this.labelObj.GetComponent<UILabel>();

                if(this.label != null)
                {
                    this.label.enabled	=	true;
                    // Starts fully transparent so the first UpdateTime fades in from nothing.
                    this.label.color	=	Color.clear;
                    this.label.text		=	text;
                }
            }
        }

        public override void ReverseTrigger()
        {
            End();
        }
	
        public override void UpdateTime(float time, float deltaTime)
        {
            if(this.label != null)
            {
                // With Duration 4, time 0.5 gives 0.125, so the color is halfway to tint; time 3.5
                // gives 0.875, so it is halfway back to clear.
                float	normalizedTime	=	time / Duration;

                // Between 0.25 and 0.75 the color is not touched and holds the last value set.
                if(normalizedTime <= 0.25F)
                {
                    FadeToColor(Color.clear, this.tint, normalizedTime/0.25F);
                }
                else if(normalizedTime >= 0.75)
                {
                    FadeToColor(this.tint, Color.clear, (normalizedTime - 0.75F)/0.25F);
                }
            }
        }
	
        /// <summary>
        /// Used when scrubbing: inside [0, Duration] the label is enabled and faded as usual, and
        /// outside it the label is disabled.
        /// </summary>
        public override void SetTime(float time, float deltaTime)
        {
            if(this.label != null)
            {
                if(time >= 0 && time <= Duration)
                {
                    this.label.enabled	=	true;
                    UpdateTime(time, deltaTime);
                }
                else if(this.label.enabled == true)
                {
                    this.label.enabled	=	false;
                }
            }
        }

        public override void End()
        {
            if(this.labelObj != null)
            {
                this.labelObj.SetActive(false);
            }
        }

        public override void ReverseEnd()
        {
            Trigger();
        }
	
        public override void Stop()
        {
            if(this.labelObj != null)
            {
                this.labelObj.SetActive(false);
            }
        }

        private void FadeToColor(Color from, Color to, float transition)
        {
            // Color.Lerp clamps the transition to 0..1.
            this.label.color	=	Color.Lerp(from, to, transition);
        }
    }
}
