/*
 * A global cutscene action that shows a skip button for its duration and, when the button is
 * touched, skips the cutscene. Start wires the button and hides it. Trigger shows it depending on
 * ShowButton and lifts it above a playing movie. End and Stop hide it. The touch handler resets
 * time scale, hides text, marks the cutscene as skipped, and fades a cover. Once that cover is up,
 * it skips the cutscene, repairs the camera and stops any movie.
 */
using CinemaDirector;
using UnityEngine;

namespace CinemaDirector
{
    /// <summary>
    /// 연출을 스킵할 때 사용하는 컷씬 연출이다.
    /// </summary>
    [CutsceneItemAttribute("ProjectOne", "Show Skip", CutsceneItemGenre.GlobalItem)]
    public sealed class CDShowSkip : CinemaGlobalAction
    {
        [SerializeField]
        private	float		_skipFadeTime	=	0.15f;

        /// <summary>
        /// When left unassigned, Start falls back to the first child UIPanel, but that object gets
        /// no click handler.
        /// </summary>
        [SerializeField]
        private	GameObject	_objSkipButton;	// X(UX일 경우) 버튼이 그려진 곳.

        /// <summary>
        /// Write-only from outside; it is read on each Trigger to decide whether the button becomes
        /// visible.
        /// </summary>
        public bool ShowButton { private get; set; }

        private readonly	Color	tint	=	Color.white;

        public void ShowUXButton(bool flag)
        {
            this._objSkipButton.SetActive(flag);
        }

        private void Start()
        {
            if (this._objSkipButton != null)
            {
                // The click handler is registered only for a button assigned in the inspector.
                PO.UI.ButtonHandler.Click(this._objSkipButton, this._OnTouchSkip).UseOffset = false;
                this._objSkipButton.SetActive(false);
            }
            else
            {
                UIPanel panelComponent	=	this.gameObject.GetComponentInChildren<UIPanel>();

                if(panelComponent != null)
                {
                    this._objSkipButton	=	panelComponent.gameObject;
                    this._objSkipButton.SetActive(false);
                }
            }

            // Runs whether or not a button was found.
            this._InitSkip();
        }

        public override void Trigger()
        {
            if(this._objSkipButton != null)
            {
                // The scale is reset to a fixed value on every trigger before the button is shown.
                this._objSkipButton.transform.localScale	=	new Vector3(0.0028f, 0.0028f, 0.0028f);
                this._objSkipButton.SetActive(ShowButton);

                if(PO.Singleton<PO.MovieManager>.Instance != null &&
                    PO.Singleton<PO.MovieManager>.Instance.VideoOpened() == true)
                {
                    // One above the movie player's depth, so the button draws over an opened
                    // video.
                    this._objSkipButton.GetComponent<UIPanel>().depth	=	
                        PO.Singleton<PO.MovieManager>.Instance.MoviePlayerDepth() + 1;
                }
            }
        }

        public override void ReverseTrigger()
        {
            End();
        }

        /// <summary>
        /// No per-frame work; the button stays as Trigger left it.
        /// </summary>
        public override void UpdateTime(float time, float deltaTime)
        {
        }

        public override void SetTime(float time, float deltaTime)
        {
        }

        public override void End()
        {
            if(this._objSkipButton != null)
            {
                this._objSkipButton.SetActive(false);
            }
        }

        public override void ReverseEnd()
        {
            Trigger();
        }

        public override void Stop()
        {
            if(this._objSkipButton != null)
            {
                this._objSkipButton.SetActive(false);
            }
        }

        private void FadeToColor(Color from, Color to, float transition)
        {
        }

        private void _OnTouchSkip(PO.UI.ButtonHandler touchedButton)
        {
            PO.SingletonMB<PO.TimeScaleManager>.Instance.ResetTimeScale();

            // Hides UGUI text under the cutscene at once, so captions do not stay visible during
            // the fade.
            UnityEngine.UI.Text[]	textArray =	this.Cutscene.GetComponentsInChildren<UnityEngine.UI.Text>();

            if(textArray != null)
            {
                for(int z = 0; z < textArray.Length; z++)
                {
                    textArray[z].gameObject.SetActive(false);
                }
            }

            // Set before the fade starts, so the cutscene is already marked as skipped while the
            // cover comes in.
            this.Cutscene.TouchedSkip	=	true;

            // The callback runs once the cover has faded in, so the skip, camera fix and movie
            // stop happen behind it.
            PO.Singleton<PO.UI.Manager>.Instance.ShowFadingCover(false, this._skipFadeTime, delegate {

                PO.Singleton<PO.UI.Manager>.Instance.HideFadingCover(this._skipFadeTime);

                this.Cutscene.Skip();

                Camera	rendCam	= PO.SingletonMB<PO.CameraAnchor>.Instance.CurrentCamera;

                // Skipping can leave the current camera disabled; it is re-enabled and activated
                // with this action as the caller.
                if(rendCam != null && rendCam.isActiveAndEnabled == false)
                {
                    PO.SingletonMB<PO.CameraAnchor>.Instance.Enable(this);
                    PO.SingletonMB<PO.CameraAnchor>.Instance.Activate(this);
                }

                if(PO.Singleton<PO.MovieManager>.Instance != null &&
                    PO.Singleton<PO.MovieManager>.Instance.VideoOpened() == true)
                {
                    PO.Singleton<PO.MovieManager>.Instance.Stop();
                }
            });
        }

        /// <summary>
        /// 기본 스킵 텍스트를 (UX) X 로 교체.
        /// </summary>
        private void _InitSkip()
        {
            // Looks up a localized resource string by id; when one exists it becomes the sprite
            // name of the first child UISprite, including inactive ones.
            string path = PO.Utility.GetResourceLocalizationString(757498);
            if (path != null)
            {
                UISprite sprite = this.GetComponentInChildren<UISprite>(true);

                if (sprite != null)
                {
                    sprite.spriteName = path;
                }
            }
        }
    }
}
