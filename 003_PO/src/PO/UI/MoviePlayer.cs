/*
 * Wraps an AVPro MediaPlayer for an NGUI screen. Play stores per-movie options and one-shot
 * callbacks and opens the file, and media events then drive the rest. The started or first-frame
 * event shows the UI parent, fires the ready callback and starts the skip timer, and Update
 * reveals the skip button once enough time has passed. Finishing or skipping goes through Stop,
 * which closes the video and fires the end callback. Update, LateUpdate and OnEnable each copy the
 * player's current texture to the UITexture when it changes, and Start must run so the event
 * listener is registered.
 */
using UnityEngine;

using RenderHeads.Media.AVProVideo;

namespace PO.UI
{
    public class MoviePlayer : MonoBehaviour
    {
        [SerializeField]
        private GameObject _uiParent = null;

        [SerializeField]
        private MediaPlayer _mediaPlayer;
        [SerializeField]
        private UITexture _screen;
        [SerializeField]
        private UILabel _subtitle;
        [SerializeField]
        private GameObject _skipButton;

        private bool _makePixelPerfect;
        /// <summary>
        /// Set when the producer's texture differs from the last one applied; Apply clears it.
        /// </summary>
        private bool _isDirty;
        private Texture _lastTextureApplied;

        private System.Action _playEndCallback;
        private System.Action _readyCallback;
        private System.Action _loadFailCallback;
        private System.Action _decodeFailCallback;

        /// <summary>
        /// True from the first Started or FirstFrameReady event until Stop. It gates the skip timer
        /// and makes Stop do its work only once per play.
        /// </summary>
        private bool _isPlay;

        // 스킵 관련
        private float _movieStartTime;
        private bool _isSkippable;
        private float _skippableStartTime;

        // 재생 완료후 Alpha값을 0으로 반전시키는 영상을 자동으로 Deactivate시키고 UIParent를 비활성화 해준다.
        private bool _isAutoDeactivete;
        /// <summary>
        /// When true, Stop closes the video and deactivates the player object; SetAutoCloseVideo
        /// can turn this off.
        /// </summary>
        private bool _isAutoCloseVideo = true;

        /// <summary>
        /// Returns false at once for a null or empty path, before any state changes. Otherwise the
        /// result only says whether the file was opened; readiness, load failures and decode
        /// failures arrive later through OnMediaPlayerEvent and the stored callbacks. With
        /// isAutoDeactivete, the UI parent stays hidden until the first frame is ready and is
        /// hidden again in Stop.
        /// </summary>
        public bool Play(MediaPlayer.FileLocation fileLaction, string moviefilePath, string subTitlePath, bool isLoop, bool isSkippable, bool isAutoPlay, bool isAutoDeactivete, float skipStartTime ,float movieVolume  ,System.Action readyCallback, System.Action playEndCallback, System.Action loadFailCallback, System.Action decodeFailCallback)
        {
            if( string.IsNullOrEmpty( moviefilePath ) )
            {
                return false;
            }

            if (_skipButton != null)
            {
                // The skip button starts hidden, and Update shows it once skipStartTime seconds
                // have passed since playback started.
                ButtonHandler.Click(_skipButton, _OnTouchSkip).UseOffset = false;
                _skipButton.SetActive(false);
            }

            _mediaPlayer.gameObject.SetActive( true );

            _readyCallback = readyCallback;
            _playEndCallback = playEndCallback;
            _loadFailCallback = loadFailCallback;
            _decodeFailCallback = decodeFailCallback;
            _mediaPlayer.m_Loop = isLoop;
            _isSkippable = isSkippable;
            _isAutoDeactivete = isAutoDeactivete;
            _mediaPlayer.m_Volume = movieVolume;
            _skippableStartTime = skipStartTime;

            if(isAutoDeactivete)
            {
                _uiParent.SetActive(false);
            }

            bool bOpenVideoResult = _mediaPlayer.OpenVideoFromFile(fileLaction, moviefilePath, isAutoPlay);
            // Subtitles are enabled only when the video opened, and they use the same file
            // location as the movie.
            if (bOpenVideoResult && !string.IsNullOrEmpty(subTitlePath))
            {
                //  자막 활성화
                _mediaPlayer.EnableSubtitles( fileLaction , subTitlePath);
            }

            return bOpenVideoResult;
        }

        public float GetDurationTimeMs()
        {
            if (_mediaPlayer != null && _mediaPlayer.Info != null)
            {
                return _mediaPlayer.Info.GetDurationMs();
            }
            // Returns 0 when there is no player or no media info yet.
            return 0f;
        }
        public void InitFont()
        {
            if (_subtitle != null)
            {
                _subtitle.InitFont();
            }
        }

        void TryUpdateTexture()
        {
            if( _mediaPlayer != null && _mediaPlayer.TextureProducer != null )
            {
                Texture texture = _mediaPlayer.TextureProducer.GetTexture(0);
	            if (texture != null)
                {
                    // Check for changes
                    if (texture != _lastTextureApplied)
                    {
                        _isDirty = true;
                    }

                    if (_isDirty)
                    {
                        Apply(texture, _mediaPlayer.TextureProducer.RequiresVerticalFlip());
                    }
                }
            }
        }

        void Apply(Texture texture, bool requiresYFlip)
        {
            if (_screen != null)
            {
                _isDirty = false;

                if (requiresYFlip)
                {
                    _screen.flip = UIBasicSprite.Flip.Vertically;
                }
                else
                {
                    _screen.flip = UIBasicSprite.Flip.Nothing;
                }

                // Stores the texture on the screen and also as the last-applied reference that
                // TryUpdateTexture's change test uses.
                _lastTextureApplied = _screen.mainTexture = texture;

                if (_makePixelPerfect)
                {
                    _screen.MakePixelPerfect();
                }
            }
        }

        /// <summary>
        /// Moves the event listener from the old player to the new one. Start passes the same
        /// player, so any existing registration of OnMediaPlayerEvent is removed before it is added
        /// again. OnDestroy passes null, which only removes it.
        /// </summary>
        void ChangeMediaPlayer( MediaPlayer newPlayer )
        {
            if( _mediaPlayer != null )
            {
                if( _mediaPlayer.Events.HasListeners() )
				    _mediaPlayer.Events.RemoveListener( OnMediaPlayerEvent );

                _mediaPlayer = null;
            }

            _mediaPlayer = newPlayer;

            if( _mediaPlayer != null )
                _mediaPlayer.Events.AddListener( OnMediaPlayerEvent );
        }

        void OnMediaPlayerEvent( MediaPlayer mp, MediaPlayerEvent.EventType et, ErrorCode errorCode )
        {
	        switch (et)
	        {
                case MediaPlayerEvent.EventType.Started:
                case MediaPlayerEvent.EventType.FirstFrameReady:
                    // Both events run this block. The ready callback is nulled after its first
                    // call so it fires once, while _movieStartTime is reset by whichever event
                    // comes last.
                    _lastTextureApplied = null;
                    TryUpdateTexture();
                    _uiParent.SetActive(true);

                    if(_readyCallback != null)
                    {
                        _readyCallback();
                        _readyCallback = null;
                    }

                    _isPlay = true;
                    _movieStartTime = Time.time;
                break;

                case MediaPlayerEvent.EventType.FinishedPlaying:
                    Stop();
                break;

                case MediaPlayerEvent.EventType.SubtitleChange:
			        if( _subtitle != null )
                    {
                        string subtitle = _mediaPlayer.Subtitles.GetSubtitleText();
                        _subtitle.text = subtitle;
                    }
                    break;

                case MediaPlayerEvent.EventType.Error:
                    // Each failure callback is one-shot; other error codes pass through with no
                    // action.
                    if (errorCode == ErrorCode.LoadFailed)
                    {
                        if (_loadFailCallback != null)
                        {
                            _loadFailCallback();
                            _loadFailCallback = null;
                        }
                    }

                    if(errorCode == ErrorCode.DecodeFailed)
                    {
                        if (_decodeFailCallback != null)
                        {
                            _decodeFailCallback();
                            _decodeFailCallback = null;
                        }
                    }
                    
                break;
	        }
        }

        void Start()
        {
            ChangeMediaPlayer( _mediaPlayer );
        }

        void Update()
        {
            TryUpdateTexture();

            if (_skipButton != null && _isSkippable && _isPlay)
            {
                // Example: with skipStartTime 3 and playback started at Time.time 10, the button
                // shows from Time.time 13 on; the activeSelf check keeps it from being set again
                // every frame.
                if( Time.time - _movieStartTime >= _skippableStartTime && !_skipButton.activeSelf)
                {
                    _skipButton.SetActive(true);
                }
            }
        }

		void LateUpdate()
		{
            TryUpdateTexture();
		}

		void OnEnable()
		{
            TryUpdateTexture();
		}

        void OnDisable()
        {
		}

		void OnDestroy()
		{
            ChangeMediaPlayer( null );
		}

        public bool VideoOpened
        {
            get
            {
                return _mediaPlayer.VideoOpened;
            }
        }

        void _OnTouchSkip(ButtonHandler touchedButton)
        {
            Stop();
        }

        public void Stop()
        {
            if (_mediaPlayer == null)
                return;

            // This guard lets FinishedPlaying and a skip touch both call Stop, while the cleanup
            // and the end callback run only once per play.
            if (_isPlay == false)
                return;


            _isPlay = false;

            if (_isAutoCloseVideo)
            {
                _mediaPlayer.CloseVideo();
                _mediaPlayer.gameObject.SetActive( false );
            }

            if (_playEndCallback != null)
            {
                _playEndCallback();
                _playEndCallback = null;
            }

            if (_isAutoDeactivete)
            {
                _uiParent.SetActive(false);
            }
        }

        public void Play()
		{
			_mediaPlayer.Play();
		}

		public void Rewind(bool pause)
		{
			_mediaPlayer.Rewind(pause);
		}

		/// <summary>
		/// With false, Stop leaves the video open and the player object active, so Play or Rewind
		/// can still be used on it.
		/// </summary>
		public void SetAutoCloseVideo(bool isCloseVideo)
		{
			_isAutoCloseVideo = isCloseVideo;			
		}

		/// <summary>
		/// Replaces any end callback stored by Play; it still fires at most once, on the next Stop
		/// that passes its guards.
		/// </summary>
		public void SetPlayEndCallback(System.Action callback)
		{
			_playEndCallback = callback;
		}
    }
}
