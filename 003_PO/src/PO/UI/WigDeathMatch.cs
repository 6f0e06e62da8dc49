/*
 * Drives the death match HUD: two player panels, a match countdown and HP bars, with one
 * SliderHPAnimation per side. SetPlayer1 and SetPlayer2 record each side's hero index, which
 * ChangeHp uses to route HP updates; an index matching neither side is only logged. Nothing ticks
 * until Enable(true). From then on, update counts the timer down, redraws it once per whole second
 * and feeds the stored HP to both animations every frame. Exit by button or escape key asks for
 * confirmation and, on Yes, stops auto-play and returns to the last field map.
 */
using PO;
using PO.UI;
using static PParam;
using PParam3;
using UnityEngine;
using System.Globalization;

namespace PO.UI
{
    //! 데스매치 Widgetj.
    //! - 상태 : Visible
    public class WigDeathMatch : Widget, IEscapeKeyListener
    {
        //! 1P 초상화
        [SerializeField]
        private UITexture Player_1_Portait = null;
        //! 1P HP
        [SerializeField]
        private UISlider Player_1_HP = null;
        //! 1P HP. UISlider는 HP값이 원하는 값이 됨과 동시에 slidebar도 자동으로 그게 되기 때문에 애니메이션 할시 값을 증/감 누적해서 준 다음에 galen2xMultilpy = 2 를 준다. UISlider.class 보면 흔적이 있은데 res값이 static으로 고정되있어서 다른값을 줄 방법은 없었음.
        [SerializeField]
        private UISlider Player_1_HP_Ani = null;
        //! 1P. 이름.
        [SerializeField]
        private UILabel Player_1_Name = null;
        //! 1P. 전투력
        [SerializeField]
        private UILabel Player_1_BattlePower = null;
        //! 1P. 레벨
        [SerializeField]
        private UILabel Player_1_Level = null;
        //! 2P 초상화
        [SerializeField]
        private UITexture Player_2_Portait = null;
        //! 2P HP
        [SerializeField]
        private UISlider Player_2_HP = null;
        //! 2P HP. UISlider는 HP값이 원하는 값이 됨과 동시에 slidebar도 자동으로 그게 되기 때문에 애니메이션 할시 값을 증/감 누적해서 준 다음에 galen2xMultilpy = 2 를 준다. UISlider.class 보면 흔적이 있은데 res값이 static으로 고정되있어서 다른값을 줄 방법은 없었음.
        [SerializeField]
        private UISlider Player_2_HP_Ani = null;
        //! 2P. 이름.
        [SerializeField]
        private UILabel Player_2_Name = null;
        //! 2P. 전투력
        [SerializeField]
        private UILabel Player_2_BattlePower = null;
        //! 2P. 레벨
        [SerializeField]
        private UILabel Player_2_Level = null;
        //! 타이머 시간
        [SerializeField]
        private UILabel Timer = null;
        [SerializeField]
        private UILabel _player1_hp_viewer = null;
        [SerializeField]
        private UILabel _player2_hp_viewer = null;


        /// <summary>
        /// Compared with ChangeHp's heroIdx; 0 until SetPlayer1 or SetPlayer2 runs.
        /// </summary>
        private long _player1_HeroIdx = 0;
        private long _player2_HeroIdx = 0;
        /// <summary>
        /// −1 until the first ChangeHp for that side; update passes them to UpdateHP either way.
        /// </summary>
        private int _player1_hp = -1;
        private int _player2_hp = -1;
        private int _player1_max_hp = -1;
        private int _player2_max_hp = -1;
        
        /// <summary>
        /// Last whole second drawn into Timer, so the label changes once per second rather than
        /// every frame.
        /// </summary>
        private int _preTime_sec = 0;
        private double _remainTime_sec = 0.0;
        /// <summary>
        /// Gates both update and the exit prompt; false until Enable(true).
        /// </summary>
        private bool _enable = false;
        private EscapeListenerInfo _escapeInfo = null;

        private SliderHPAnimation _hpAnimation_Player_1 = new SliderHPAnimation();
        private SliderHPAnimation _hpAnimation_Player_2 = new SliderHPAnimation();


        public WigDeathMatch() : base(UpdateType.Update)
        {
        }


        protected override void Awake()
        {
            base.Awake();
            
            // Registered in Awake, so the escape key reaches _onExit from the start, even while
            // _enable is false and the prompt is ignored.
            _escapeInfo = World.Instance.EscapeManager.AddListner(this);

            ButtonHandler.Click(Utility.findChild(gameObject, "ExitBtn"), delegate(ButtonHandler e) { _onExit(); });

            // Placeholder of 300 s until SetTimer and update replace it.
            Timer.text = Utility.GetRemainTime( 300.0 );
            Player_1_Name.text = StringTable.GetString( PParamData_One._ID_TextTable.T_WINDOW_DEATHMATCH_LOADING );
            Player_2_Name.text = StringTable.GetString( PParamData_One._ID_TextTable.T_WINDOW_DEATHMATCH_LOADING );
            Player_1_BattlePower.text = string.Empty;
            Player_2_BattlePower.text = string.Empty;
            Player_1_Level.text = string.Empty;
            Player_2_Level.text = string.Empty;

            // The HP number labels are removed, so only the sliders show HP.
            DestroyImmediate(_player1_hp_viewer.gameObject);
            DestroyImmediate(_player2_hp_viewer.gameObject);
        }

        public void SetPlayer1( long heroIdx, PParamData_One._ID_Hero heroID, string name, int level, int secondClassID )
        {
            _player1_HeroIdx = heroIdx;
            Player_1_Name.text = name;
            // Digit grouping follows the culture from Utility, e.g. 1234 shows as "1,234" in an
            // English culture.
            Player_1_Level.text = level.ToString("N0", Utility.GetCultureInfo());

            string portaitName = Logic.Heroes.GetHeroPortraitIconName( heroID, secondClassID );
            Texture portait = ResourceManager.Instance.GetIcon( portaitName );
            // A missing portrait returns before the HP animation reset, and the name and level
            // already written are kept.
            if ( portait == null )
            {
                Logger.error( "영웅 초상화 텍스처를 가져올수 없다. path : {0}", portaitName );
                return;
            }

            Player_1_Portait.mainTexture = portait;
            _hpAnimation_Player_1.Reset();
        }

        public void SetPlayer2( long heroIdx, PParamData_One._ID_Hero heroID, string name, int level, int secondClassID )
        {
            _player2_HeroIdx = heroIdx;
            Player_2_Name.text = name;
            Player_2_Level.text = level.ToString("N0", Utility.GetCultureInfo());

            string portaitName = Logic.Heroes.GetHeroPortraitIconName( heroID, secondClassID );
            Texture portait = ResourceManager.Instance.GetIcon( portaitName );
            if ( portait == null )
            {
                Logger.error( "영웅 초상화 텍스처를 가져올수 없다. path : {0}", portaitName );
                return;
            }

            Player_2_Portait.mainTexture = portait;
            _hpAnimation_Player_2.Reset();
        }

        public void SetBattlePower( bool isPlayer1, int battlePower )
        {
            CultureInfo culture = Utility.GetCultureInfo();
            if ( isPlayer1 )
            {
                Player_1_BattlePower.text = battlePower.ToString("N0", culture);
            }
            else
            {
                Player_2_BattlePower.text = battlePower.ToString("N0", culture);
            }
        }

        /// <summary>
        /// A value of 0 or less writes the zero time at once, since update only redraws while time
        /// is above zero.
        /// </summary>
        public void SetTimer( int sec )
        {
            _remainTime_sec = sec;

            if (_remainTime_sec <= 0.0 )
                Timer.text = Utility.GetRemainTime( 0.0 );
        }

        public double GetRemainTime()
        {
            return _remainTime_sec;
        }

        public void Enable( bool enable )
        {
            _enable = enable;
        }


        public override void update(float elapsed_time)
        {
            if (_enable == false)
            {
                return;
            }

            // From 10.0 with a 0.016 s frame, 9.984 truncates to 9. That differs from the stored
            // second, so Timer shows 9 and keeps it until the time drops below 9.0.
            if (0.0 < _remainTime_sec)
            {
                _remainTime_sec = _remainTime_sec - elapsed_time;
        
                // Clamped so that the final redraw shows 0 and the branch stops on later frames.
                if (_remainTime_sec <= 0.0)
                {
                    _remainTime_sec = 0.0;
                }

                if ( _preTime_sec != (int)_remainTime_sec )
                {
                    _preTime_sec = (int)_remainTime_sec;
                    if (_preTime_sec >= 0)
                    {
                        Timer.text = Utility.GetRemainTime( _preTime_sec );
                    }
                }
            }

            // The HP animations advance on every enabled frame, even after the timer reaches 0.
            _hpAnimation_Player_1.UpdateHP( _player1_hp, _player1_max_hp );
            _hpAnimation_Player_2.UpdateHP( _player2_hp, _player2_max_hp );
        }

        /// <summary>
        /// Stores the side's current and maximum HP for update, then reinitialises that side's
        /// animation with its two sliders.
        /// </summary>
        public void ChangeHp( long heroIdx, int currentHp, int maxHp )
        {
            if ( _player1_HeroIdx == heroIdx )
            {
                _player1_hp = currentHp;
                _player1_max_hp = maxHp;

                _hpAnimation_Player_1.InitHP( Player_1_HP, Player_1_HP_Ani, maxHp, maxHp );
            }
            else if ( _player2_HeroIdx == heroIdx )
            {
                _player2_hp = currentHp;
                _player2_max_hp = maxHp;

                _hpAnimation_Player_2.InitHP( Player_2_HP, Player_2_HP_Ani, maxHp, maxHp );
            }
            else
            {
                Logger.error("데스매치에 등록되지 않은 영웅의 Hp를 갱신하라고 왔다. heroIdx : {0}", heroIdx);
            }
        }

        private void _setSliderBar( UISlider slider, int currentValue, int maxValue )
        {
            // Fill ratio, e.g. 250 of 1000 gives 0.25; a value of 0.01 or less forces the bar to
            // 0.
            float sliderValue = (float)currentValue / maxValue;
                    

            if ( slider != null )
            {
                if ( currentValue <= 0.01f )
                {
                    slider.value = 0.0f;
                }
                else
                {
                    slider.value = sliderValue;
                }
            }
        }


        private void _onExit()
        {
            // While disabled, exit requests from the button and from the escape key are both
            // ignored.
            if ( _enable == false )
            {
                return;
            }

            string title = StringTable.GetString( PParamData_One._ID_TextTable.T_MODE_TITLE_DEATHMATCH );
            string message = StringTable.GetString( PParamData_One._ID_TextTable.T_DEATHMATCH_WARNING_GIVE_UP );

            // Yes/No confirmation box; button 1 gives up the match and button 2 does nothing
            // further.
            MessageBox msgBox = MessageBoxManager.Instance.Show( title, message, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980 );
            msgBox.setButtonInfo( MessageBox.ButtonType._1, delegate() { _yesButtonCallback(); } );
            msgBox.setButtonInfo( MessageBox.ButtonType._2, delegate() { _noButtonCallback(); } );
        }

        private void _yesButtonCallback()
        {
            // Yes leaves the match as the result screen does: stop auto-play, then change to the
            // last field map.
            World.Instance.AutoPlayManager.StopAll( false );
            Logic.Map.prepareChangeField( World.Instance.LastestFieldMapInfo );
        }

        private void _noButtonCallback()
        {
        }

        public void OnTouchEscapeKey()
        {
            _onExit();
        }
    }
}
