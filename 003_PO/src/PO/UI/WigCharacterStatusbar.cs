/*
 * Animates four stat bars (strength, dexterity, intelligence, vitality) from zero width up to a
 * width proportional to each stat out of MaxStatus, over about 0.3 seconds of unscaled time.
 * SetStatus stops any running animation, resets every sprite to zero width and builds one
 * StatusBar per sprite. It then starts SetStatusCo, which advances all four bars once per frame
 * until each reports it is done. Disabling the widget stops the coroutine and clears its handle.
 */
using PO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    internal class WigCharacterStatusbar : Widget
    {
        [SerializeField] UISprite _imgStr;

        [SerializeField] UISprite _imgDex;

        [SerializeField] UISprite _imgInt;

        [SerializeField] UISprite _imgVit;

        /// <summary>
        /// Width in pixels of a bar whose stat equals MaxStatus; with the default 400, a stat of 30
        /// gives a 200 pixel bar.
        /// </summary>
        [SerializeField] int _MaxImageSize = 400;

        /// <summary>
        /// Stat value that fills the bar. Larger values are not clamped, so a stat of 90 targets
        /// 600 pixels at the default size.
        /// </summary>
        public const float MaxStatus = 60f;

        /// <summary>
        /// Holds exactly four entries in the order str, dex, int, vit while an animation runs;
        /// SetStatusCo reads them by index 0 to 3.
        /// </summary>
        List<StatusBar> _listStatusBar;

        /// <summary>
        /// Handle of the running animation, kept so that a new SetStatus or OnDisable can stop it
        /// first.
        /// </summary>
        Coroutine _coroutine = null;
        
        public WigCharacterStatusbar() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            _listStatusBar = new List<StatusBar>();

            // Bars start empty until the first SetStatus call.
            _InitStatusBar();
        }

        protected override void OnDisable()
        {
            base.OnDisable();

            // Clearing the handle lets a later SetStatus treat the widget as idle.
            if( _coroutine != null )
            {
                StopCoroutine( _coroutine );
                _coroutine = null;
            }
        }

        public void SetStatus( long nStr, long nDex, long nInt, long nVit )
        {
            // 실행되는 코루틴이 있으면 먼저 끝낸다.
            if ( _coroutine != null )
            {
                StopCoroutine( _coroutine );
                _coroutine = null;
            }

            if( _listStatusBar == null )
                _listStatusBar = new List<StatusBar>();

            // The old bars are dropped so that indices 0 to 3 refer only to the new set.
            if( _listStatusBar.Count > 0 )
                _listStatusBar.Clear();

            // Widths go back to zero so that each bar animates up from empty, because SetValue
            // only ever grows a bar.
            _InitStatusBar();

            _listStatusBar.Add( new StatusBar( nStr, _imgStr, _MaxImageSize ) );
            _listStatusBar.Add( new StatusBar( nDex, _imgDex, _MaxImageSize ) );
            _listStatusBar.Add( new StatusBar( nInt, _imgInt, _MaxImageSize ) );
            _listStatusBar.Add( new StatusBar( nVit, _imgVit, _MaxImageSize ) );

            _coroutine = StartCoroutine( SetStatusCo() );
        }

        IEnumerator SetStatusCo()
        {
            while ( true )
            {
                // Each result is stored before the combined test so that all four bars advance
                // every frame; a single && chain would stop calling SetValue at the first
                // unfinished bar.
                bool str = _listStatusBar[0].SetValue();
                bool dex = _listStatusBar[1].SetValue();
                bool nVit = _listStatusBar[2].SetValue();
                bool nInt = _listStatusBar[3].SetValue();

                if( str && dex && nVit && nInt ) // 모든 작업이 완료되면 코루틴 종료
                    yield break;
                
                yield return null;
            }
        }

        void _InitStatusBar()
        {
            _imgStr.width = 0;
            _imgDex.width = 0;
            _imgInt.width = 0;
            _imgVit.width = 0;
        }

        /// <summary>
        /// Per-bar animation state. It computes the target width once and then grows the sprite
        /// toward it on each SetValue call.
        /// </summary>
        class StatusBar
        {
            public long statusValue;
            public float factor;
            public int finalImageSize;
            public UISprite imgStatusbar;
            /// <summary>
            /// Latched once the target is reached, so later calls return true without touching the
            /// sprite.
            /// </summary>
            bool bComplete = false;
            float _plyaTime = 0.3F; // 전체 애니 플레이 시간

            public StatusBar( long nStatus, UISprite imgStatusbar, float barMaxSize )
            {
                statusValue = nStatus;
                this.imgStatusbar = imgStatusbar;

                /// 그래프로 사용할 이미지는 총 60개의 칸으로 만들어 져 있다.
                factor = (float)statusValue / MaxStatus;
                // Example: a stat of 45 with a bar size of 400 gives a factor of 0.75 and a target
                // of 300 pixels.
                finalImageSize = (int)(barMaxSize * factor);
            }

            public bool SetValue()
            {
                if( bComplete == true )
                    return true;    // 작업이 완료된 상태

                if( imgStatusbar.width < finalImageSize ) // 그래프 증가
                {
                    // The step is the target scaled by frame time over _plyaTime, so the bar fills
                    // in about 0.3 s at any frame rate; at 60 fps a 300 pixel target grows about
                    // 16 pixels per frame. The minimum of 1 keeps very short frames moving.
                    imgStatusbar.width += Mathf.Max( 1, ( int )((float)finalImageSize * Time.unscaledDeltaTime / _plyaTime ) );

                    // The last step may overshoot, so the width is clamped to the target.
                    if( imgStatusbar.width > finalImageSize )
                        imgStatusbar.width = finalImageSize;

                    return false;
                }
                else
                {
                    // This branch is also reached at once for a zero or negative target, and it
                    // snaps the width to that target.
                    bComplete = true;
                    imgStatusbar.width = finalImageSize;

                    return true;
                }
            }
        }
    }
}
