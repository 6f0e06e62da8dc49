/*
 * Shows a titled progress bar in one of two ways: a casting timer that fills itself over a given
 * time, or a bar fed current and maximum values from outside. Enable picks the mode, sets the
 * title and foreground sprite and activates the object. update advances the casting timer or eases
 * the bar toward its target, and SetSliderBar turns a value pair into a fill ratio and label text.
 * Disable resets every field to its starting value and hides the object; a new Enable only takes
 * effect while the bar is disabled.
 */
using UnityEngine;

namespace PO.UI
{
	public class WigCastingBar : Widget
	{
        #region PROPERTIES & FIELD
        [SerializeField]
        private UISlider _sliderBar;

        [SerializeField]
        private UILabel _titleLabel;

        [SerializeField]
        private UISprite _forground;

        public enum BarType
        {
            None,
            CastingTime,
            ByTwoValue
        }

        private WigCastingBar.BarType _barType = BarType.None;
        private bool _enabled = false;
        private float _castingTime = 0f;
        private float _casting_elapsed_time = 0f;
        private bool _disableWhenFinish = false;
        private string _title = string.Empty;

        /// <summary>
        /// The -1 sentinel lies outside the 0..1 range, so the first SetSliderBar call always
        /// counts as a change.
        /// </summary>
        private float _oldSliderValue = -1f;//0f 으로 비교하면 앞에것이 남아 있게 된다.
        /// <summary>
        /// Once set by an animated call it stays set until Disable.
        /// </summary>
        private bool bBarAnimation = false;
        #endregion //PROPERTIES & FIELD

        //===============================================================
        #region FUNCTIONS
        //---------------------------------------------------------------
        public WigCastingBar() : base(UpdateType.Update | UpdateType.WithAlwaysUpdate) { }

        //---------------------------------------------------------------
        protected override void Awake()
        {
            base.Awake();
            gameObject.SetActive(false);
            // Multiplies the sprite's RGB by 0.85 and keeps its alpha, darkening it slightly; this
            // runs once per object in Awake.
            _forground.color = _forground.color * new Color(0.85f, 0.85f, 0.85f);
        }

        //---------------------------------------------------------------
        public void SetSliderBar( float current, float max, bool animation = false)
        {
            if (animation == true)//! 지정하지 않았을 때는 그냥 넘어오지 않도록.
                bBarAnimation = true;
            
            float value = 0f;
            // A max of zero or less gives 0 instead of dividing; e.g. current 3 and max 4 give
            // 0.75, shown as "title 75%" for CastingTime or "title 3/4" for ByTwoValue.
            if(max > 0)
                value = current / max;

            if (_oldSliderValue != value)
            {
                _oldSliderValue = value;
                // With animation the slider is left alone here, and update eases it toward the
                // stored target.
                if (animation == false)//! 기본은 그대로 세팅
                    _sliderBar.value = _oldSliderValue;
                
                if (_barType == BarType.CastingTime)
                    _titleLabel.text = string.Format("{0} {1}%", _title, (int)(value * 100));
                else if (_barType == BarType.ByTwoValue)
                    _titleLabel.text = string.Format("{0} {1}/{2}", _title, (int)current, (int)max);
            }

        }
        
        //---------------------------------------------------------------
        public override void update(float elapsed_time)
        {
            //! 캐스팅일 때는 그대로
            if (_barType == BarType.CastingTime)
            {
                if (_castingTime > 0)
                {
                    // Elapsed time is clamped at the casting time, so the bar stops at 100%.
                    _casting_elapsed_time += elapsed_time;
                    if (_casting_elapsed_time >= _castingTime)
                    {
                        _casting_elapsed_time = _castingTime;
                        // Disable zeroes both times before SetSliderBar reads them, so that call
                        // becomes SetSliderBar(0, 0): it sets the slider to 0 and changes no
                        // label, since the type is now None.
                        if (_disableWhenFinish == true)
                            Disable();
                    }
                    SetSliderBar(_casting_elapsed_time, _castingTime);
                }
            }
            else
            {
                //! 애니메이션이 켜져 있을 때만
                if(bBarAnimation == true)
                {
                    //! 같지 않을 때만
                    if(_sliderBar.value != _oldSliderValue )
                    {
                        // Moves one eighth of the remaining gap each frame, e.g. from 0 toward 1:
                        // 0.125, then 0.234, then 0.330; once within 0.001 it snaps to the target.
                        _sliderBar.value += (_oldSliderValue - _sliderBar.value) * 0.125f;
                        //! 목표치에 가깝다면 대입
                        if (Mathf.Abs(_oldSliderValue - _sliderBar.value) < 0.001f)
                            _sliderBar.value = _oldSliderValue;
                    }
                }
            }
        }

        //---------------------------------------------------------------
        public void Enable( string title, string gaugeName, float castingTime, bool disableWhenFinish = true, float castingSkipTime = 0f, System.Action callback=null)
        {
            // A zero casting time returns before the callback runs. A ByTwoValue bar is turned off
            // so it can be replaced, but an already running casting bar is kept as is and only the
            // callback runs. A negative time enables the bar, yet update never advances it because
            // it only runs while _castingTime is above 0.
            if (castingTime == 0)
                return;

            //! 캐스팅 타임이 아니면 끈다.
            if (_barType != BarType.CastingTime)
                Disable();

            //! 꺼진경우에만
            if ( _enabled == false )
            {
                _enabled = true;
                _barType = BarType.CastingTime;
                _title = title;
                _forground.spriteName = gaugeName;
                _castingTime = castingTime;
                // castingSkipTime starts the timer part way, e.g. 1 of 4 seconds starts at 25%.
                if (castingTime > 0)
                    _casting_elapsed_time = castingSkipTime;
                _disableWhenFinish = disableWhenFinish;
                //! 꺼진경우에만
                gameObject.SetActive(true);
            }

            //! 성공하던 말던
            if(callback != null)
                callback();
        }

        //---------------------------------------------------------------
        public void Enable(string title, string gaugeName)
        {
            //! 꺼진경우에만
            if (_enabled == false)
            {
                // In value-driven mode nothing fills on its own, so callers must feed
                // SetSliderBar; if any bar is already enabled, casting included, this call is
                // ignored.
                _enabled = true;
                _barType = BarType.ByTwoValue;
                _title = title;
                _forground.spriteName = gaugeName;
              
                //! 꺼진경우에만
                gameObject.SetActive(true);
            }
        }

        //---------------------------------------------------------------
        public void Disable()
        {
            if (_enabled == false)
                return;

            _enabled = false;
            _barType = BarType.None;
            _castingTime = 0f;
            _casting_elapsed_time = 0f;
            _sliderBar.value = 0f;
            _oldSliderValue = -1f;
            _disableWhenFinish = false;
            gameObject.SetActive(false);

            bBarAnimation = false;
        }

        //---------------------------------------------------------------
        public bool IsEnabled()
        {
            return _enabled;
        }
        
        //---------------------------------------------------------------
        public WigCastingBar.BarType GetBarType()
        {
            return _barType;
        }
        #endregion //FUNCTIONS

    }
}
