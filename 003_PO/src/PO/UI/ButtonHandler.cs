/*
 * Turns NGUI objects into buttons. The static Click, Press and LongPress helpers attach or reuse a
 * ButtonHandler on a GameObject and subscribe listeners. NGUI then calls OnPress and OnClick,
 * which play the click sound, honour the global lock and raise OnButtonClick, OnButtonPress or
 * OnButtonLongPress. Enabling, dimming, the click sound and the press offset each work by
 * enabling, adding, configuring or removing companion components and the collider, and Start
 * reapplies whichever of these flags are on. A static lock, volume and audio clip cache are shared
 * by every instance. ControllerFilterButton builds a drop-down filter list from a prototype
 * button, using ButtonHandler for the opener, for each entry and for a background closer.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using PO.UI;


#pragma warning disable 1591


namespace PO.UI
{
	public class ButtonHandler : MonoBehaviour
	{
		/// <summary>
		/// Sound played through the UIPlaySound component; any other soundName is played through
		/// SoundHelper in OnClick instead.
		/// </summary>
		const string DEFAULT_SOUND_NAME = "SndUI_Main_Click";
				

		public delegate void listener ( ButtonHandler buttonHandle );

		/// <summary>
		/// Raised by OnClick unless the same touch already fired a long press, and never while
		/// LockAll is in effect.
		/// </summary>
		public event listener OnButtonClick;
		/// <summary>
		/// Raised on both press and release, since OnPress forwards every call without checking the
		/// press flag.
		/// </summary>
		public event listener OnButtonPress;
		/// <summary>
		/// Raised at most once per touch by _PressCoroutine; having any subscriber is what makes
		/// OnPress start that timer.
		/// </summary>
		public event listener OnButtonLongPress;

		/// <summary>
		/// Shared by all buttons: each sound name is loaded once and kept, including a null result
		/// when the clip could not be found.
		/// </summary>
		static Dictionary<string, AudioClip> _audio_clip_table = new Dictionary<string, AudioClip>();

		string soundName = string.Empty;
		/// <summary>
		/// The three-component constructor leaves alpha at 1, so the multiply halves red, green and
		/// blue but keeps transparency: white (1,1,1,1) becomes (0.5,0.5,0.5,1).
		/// </summary>
		readonly Color DisableColor = new Color( 0.5f, 0.5f, 0.5f );

		bool _isEnabled = true;
		bool _useSound = true;
		bool _useOffset = true;
		bool _isDisableColor;
		/// <summary>
		/// Seconds a press must last before it counts as long; changed by SetPressTime.
		/// </summary>
		float _pressTime = 0.5f;

		UIWidget[] _uiWidgets;

		/// <summary>
		/// Widgets that keep their colour when dimmed; when undimmed they are still set back to
		/// their cached colour like every other widget.
		/// </summary>
		UIWidget[] _exceptionUIWidgets;
		/// <summary>
		/// Same length and order as _uiWidgets, filled by SetupUIWidget.
		/// </summary>
		Color[] _originWidgetsColor;

		UILabel _label;

		/// <summary>
		/// Static, so LockAll blocks events on every button at once.
		/// </summary>
		static bool _isLock = false;
		static float _soundVolume = 1f;

		public int Index { get; set; }

		/// <summary>
		/// Touch position when the press began, compared with the pointer when the long-press time
		/// runs out.
		/// </summary>
		Vector2 _pressedPos = Vector2.zero;

		void Start ()
		{
			// Only flags that are true are pushed through their setters, which enables the
			// collider and adds UIPlaySound and UIButtonOffset by default; a setter called with
			// false has already disabled or removed those parts.
			if (_isEnabled) {
				this.IsEnabled = _isEnabled;
			}

			if (_useSound) {
				this.UseSound = _useSound;
			}

			if (_useOffset) {
				this.UseOffset = _useOffset;
			}
		}

		/// <summary>
		/// 버튼 사용 여부
		/// </summary>
		public bool IsEnabled {
			get {
				return _isEnabled;
			}
			set {
				_SetEnable( value );
			}
		}

		/// <summary>
		/// 비활성화 시 색상처리
		/// </summary>
		public bool IsDisableColor {
			get {
				return _isDisableColor;
			}
			set {
				_SetDisableColor( value );
			}
		}

		/// <summary>
		/// 버튼 사용 여부 ( 색처리 )
		/// </summary>
		public bool IsEnabledWithColor {
			get {
				return _isEnabled;
			}
			set {
				// One assignment both enables and undims, or disables and dims.
				_SetEnable( value );
				_SetDisableColor( !value );
			}
		}

		/// <summary>
		/// 버튼 클릭사운드 사용 여 부
		/// </summary>
		public bool UseSound {
			get {
				return _useSound;
			}
			set {
				_SetSound( value );
			}
		}

		/// <summary>
		/// 클릭 시 버튼 위치 이동
		/// </summary>
		public bool UseOffset {
			get {
				return _useOffset;
			}
			set {
				_SetButtonOffset( value );
			}
		}



		/// <summary>
		/// 버튼 라벨
		/// </summary>
		public string Label {
			set {
				// The first child UILabel is looked up on first use and kept; a button without one
				// ignores the text.
				if ( _label == null ) {
					_label = GetComponentInChildren< UILabel >();
				}

				if ( _label != null ) {
					_label.text = value;
				}
			}
			get {
				if ( _label == null ) {
					_label = GetComponentInChildren< UILabel >();
				}

				if ( _label != null ) {
					return _label.text;
				}

				// With no label found the text reads as empty.
				return string.Empty;
			}
		}

		/// <summary>
		/// 색변환 처리 제외
		/// </summary>
		/// <param name="exceptionUIWidgets">Exception user interface widgets.</param>
		public void SetExceptionWidget ( UIWidget[] exceptionUIWidgets )
		{
			// Replaces, not extends, any earlier list; it is read the next time dimming is
			// applied.
			_exceptionUIWidgets = exceptionUIWidgets;
		}

		public void SetExceptionWidget ( UIWidget exceptionUIWidget )
		{
			// Wraps the one widget in an array, so it replaces the whole exception list.
			UIWidget[] exceptionUIWidgets = new UIWidget[] { exceptionUIWidget };
			SetExceptionWidget( exceptionUIWidgets );
		}

		/// <summary>
		/// 버튼사용유무
		/// </summary>
		/// <param name="value">If set to <c>true</c> value.</param>
		void _SetEnable ( bool value )
		{
			_isEnabled		= value;
			// Disables this component together with the collider, so NGUI raycasts no longer hit
			// the button while it is off.
			this.enabled	= value;

			// 콜라이더도 처리합니다.
			Collider coll = GetComponent< Collider >();
			if ( coll == null ) {
				// A missing collider is only logged; the flag and this component's enabled state
				// have already changed.
				Logger.error( "버튼에서 콜라이더를 찾을 수 없다 : {0}", this.gameObject.name );
			} else {
				coll.enabled	= value;
			}
		}

		/// <summary>
		/// 버튼 클릭 사운드 처리
		/// </summary>
		/// <param name="value">If set to <c>true</c> value.</param>
		void _SetSound ( bool value )
		{
			// Without a ResourceManager the call does nothing, and the flag is not stored either.
			if ( SingletonMB< ResourceManager >.Instance == null ) {
				return;
			}
			this._useSound = value;

			if ( value ) {

				// An empty or default name takes the cached UIPlaySound route; any custom name
				// removes UIPlaySound and returns, so OnClick plays it through SoundHelper
				// instead.
				if ( string.IsNullOrEmpty( soundName ) || soundName == DEFAULT_SOUND_NAME ) {
					soundName = DEFAULT_SOUND_NAME;
				}
				else {
					// 커스텀 버튼 클릭 사운드를 잡아주면 UIPlaySound컴포넌트를 제거시킨다.
					this.gameObject.RemoveComponent< UIPlaySound >();
					return;
				}

				AudioClip clip = null;

				// The first request for a name loads the clip and stores the result, even if it is
				// null.
				if ( _audio_clip_table.TryGetValue( soundName, out clip ) == false ) {
					clip = SingletonMB< ResourceManager >.Instance.GetAudioClip( soundName, false, null );
					_audio_clip_table.Add( soundName, clip );
				}

				// A null clip, fresh or cached, is requested again and the table entry
				// overwritten, so a later call can get a clip that was missing before.
				if ( clip == null ) {
					_audio_clip_table[ soundName ] = SingletonMB< ResourceManager >.Instance.GetAudioClip( soundName, false, null );
				}

				if ( clip != null ) {
					UIPlaySound uiSound = this.gameObject.GetOrAddComponent< UIPlaySound >();
					uiSound.audioClip	= clip;
					// The Custom trigger makes UIPlaySound play only when OnClick calls Play.
					uiSound.trigger		= UIPlaySound.Trigger.Custom;
				}
				else {
                    Logger.error( "찾을 수 없는 버튼사운드 리소스입니다 : {0}", soundName );
                }
			}
			else {
				this.gameObject.RemoveComponent< UIPlaySound >();
			}
		}

		/// <summary>
		/// 버튼 터치시 텍스쳐 위치/크기 조절 
		/// </summary>
		/// <param name="value">If set to <c>true</c> value.</param>
		void _SetButtonOffset ( bool value )
		{
			_useOffset = value;

			if ( value ) {
				UIButtonOffset compoent = this.GetOrAddComponent< UIButtonOffset >();
				// On press the button moves 3 units down over 0.05 seconds; OffsetReposition uses
				// the same values.
				compoent.duration = 0.05f;
				compoent.pressed = new Vector2(0f, -3f);
			}
			else {
				this.gameObject.RemoveComponent< UIButtonOffset >();
			}
		}

		/// <summary>
		/// 비활성화 시 색상처리
		/// </summary>
		/// <param name="value">If set to <c>true</c> value.</param>
		void _SetDisableColor ( bool value )
		{
			// 버튼의 최초 UIWidget 및 컬러값을 캐싱
			if ( _uiWidgets == null ) {
				// Widgets and colours are cached on first use and those colours count as the
				// originals, so call SetupUIWidget again after recolouring children.
				SetupUIWidget();
			}

			this._isDisableColor = value;

			if ( value ) {

				for ( int i = 0; i < _uiWidgets.Length; i++ ) {
					if ( _exceptionUIWidgets != null ) {
						bool foundInException = false;
						for ( int j = 0; j < _exceptionUIWidgets.Length; j++) {
							if (_exceptionUIWidgets[j].Equals(_uiWidgets[i]) == true) {
								foundInException = true;
								break;
							}
						}

						// _exceptionUIWidgets에서 찾았으면 color 처리하지 않음
						if (foundInException == true) {
							continue;
						}
					}

					// Dimming always starts from the cached colour, so repeated disables do not
					// darken the button further.
					_uiWidgets[i].color = _originWidgetsColor[i] * DisableColor;
				}
			}
			else {
				for ( int i = 0; i < _uiWidgets.Length; i++ ) {
					_uiWidgets[i].color = _originWidgetsColor[i];
				}
			}
		}

		/// <summary>
		/// 버튼의 최초 UIWidget 및 컬러값을 캐싱
		/// </summary>
		public void SetupUIWidget ()
		{
			// Passing true includes inactive children, so widgets that are shown later are covered
			// too.
			_uiWidgets = this.GetComponentsInChildren< UIWidget >( true );
			_originWidgetsColor = new Color[ _uiWidgets.Length ];
			for ( int i=0; i<_uiWidgets.Length; ++i ) {
				_originWidgetsColor[i] = _uiWidgets[i].color;
			}
		}

		public void SetActiveDecoState( bool state)
		{
			// Does nothing unless a UIToggle is on this object; the deco sprite is only set once
			// UseTab has run.
			UIToggle toggle = GetComponent<UIToggle>();
			if( toggle != null)
			{
				toggle.Set( state, false);

				if( _spriteActiveDeco != null)
					_spriteActiveDeco.gameObject.SetActive( state);				
			}			
		}

		#region 보류 : 아직까진 토글이 아닌 버튼 탭은 구현되어있지 않다.
		UISprite _spriteActiveDeco;
		UILabel _labelTabName;

		bool _isTab;
		System.Action<bool> _toggleOnChange;
		/// <summary>
		/// Registered as the toggle's onChange handler by UseTab; it shows the deco sprite while
		/// the toggle is on and passes the new value to the stored callback.
		/// </summary>
		void _OnToggle ()
		{
			UIToggle toggle = GetComponent< UIToggle >();

			if ( toggle != null ) {
				if ( _isTab == false ) {
					_SetDisableColor(!toggle.value);
				}

				if ( _spriteActiveDeco != null ) {
					_spriteActiveDeco.gameObject.SetActive(toggle.value);
				}

				if ( _toggleOnChange != null ) {
					_toggleOnChange( toggle.value );
				}
			}
		}

		/// <summary>
		/// 버튼을 탭처럼 쓸 수 있도록 세팅해줍니다.
		/// </summary>
		/// <param name="callbackOnChange">활성화/비활성화 때 공통으로 처리할 수 있는 callback</param>
		public void UseTab(System.Action<bool> callbackOnChange = null, string selectedImageName = "SpriteDecoActive", string tabLabel = "LabelButton" )
		{
			// Only the first call wires the toggle; later calls return at once, even when they
			// pass a new callback.
			if ( _isTab ) {
				return;
			}
			_isTab = true;
			UIToggle toggle = GetComponent< UIToggle >();

			toggle.onChange.Add(new EventDelegate( _OnToggle ));

			// A null callback keeps any earlier one.
			if ( callbackOnChange != null ) {
				_toggleOnChange = callbackOnChange;
			}

			_spriteActiveDeco = Utility.findChildComponent<UISprite>( this.gameObject, selectedImageName, true);

			_labelTabName = Utility.findChildComponent<UILabel>( this.gameObject, tabLabel, true);

			UIToggle.GetLastSettedGroupID( toggle);
		}
		#endregion

		/// <summary>
		/// A lock stops click, press and long-press events on all buttons until UnlockAll is
		/// called, but OnClick still plays its sound first.
		/// </summary>
		public static void LockAll ()
		{
			_isLock = true;
		}

		public static void UnlockAll ()
		{
			_isLock = false;
		}

		/// <summary>
		/// Applied at click time and only on the default UIPlaySound route; sounds played through
		/// SoundHelper do not use it.
		/// </summary>
		public static void Volume ( float volume )
		{
			_soundVolume = volume;
		}

        /// <summary>
        /// 버튼 오프셋 리포지션
        /// 버튼 사이즈 변경 시 오프셋을 재설정해 줍니다.
        /// </summary>
        public void OffsetReposition() {
            // Only buttons that already use the offset are rebuilt: the component is removed, then
            // added again with the values from _SetButtonOffset.
            if (this.GetComponent<UIButtonOffset>() != null) {
                this.gameObject.RemoveComponent<UIButtonOffset>();
                UIButtonOffset compoent  = this.GetOrAddComponent<UIButtonOffset>();
                compoent.duration  = 0.05f;
                compoent.pressed   = new Vector2(0f, -3f);
            }
        }

        public void OnClick ()
		{
			// Sound plays before the lock check, so a locked button still makes its click sound.
			if ( _useSound ) {

				if ( soundName == DEFAULT_SOUND_NAME ) {
					UIPlaySound soundComponent = this.gameObject.GetComponent< UIPlaySound >();
					if ( soundComponent != null ) {
						soundComponent.volume = _soundVolume;
						soundComponent.Play();
					}
				}
				else {
					SoundHelper.startSound( soundName, null, this.transform.position );
				}
			}

			if ( _isLock == true ) {
				return;
			}

			// A long press that fired during this touch suppresses the click.
			if ( OnButtonClick != null && _is_longpress == false ) {
				OnButtonClick( this );
			}

			// Cleared whether or not a listener ran, so only the click right after a long press is
			// skipped; a locked click returns before this line and leaves the flag set.
			_is_longpress = false;
		}


		/// <summary>
		/// 드래그 중일때 가 on/off 상관없이 발동, 드래그 온 되어있을 때 Drag오브젝트 켜줌.
		/// </summary>
		void OnDragOver ()
		{
			// Forwarded to the shared drag object, if there is one, while something is dragged
			// over this button.
			if ( DragUIObject.Inst != null ) {
				DragUIObject.Inst.Drag( this.gameObject );
			}
		}

		void OnDrop(GameObject drag)
		{
			if ( DragUIObject.Inst != null ) {
				DragUIObject.Inst.Drop( this.gameObject );
			}
		}

		bool _is_longpress;
		float _beginTime;

		void OnPress ( bool press )
		{
			// A locked button raises no press events, does not start or stop the long-press timer
			// and does not clear the drag visuals.
			if ( _isLock ) {
				return;
			}

			
			if ( OnButtonPress != null ) {
				OnButtonPress( this );
			}

			// The timer runs only when someone listens for long presses; release stops every
			// coroutine on this component, which cancels a pending timer.
			if ( OnButtonLongPress != null ) {
				
				if ( press ) {
					_beginTime = Time.realtimeSinceStartup;
					_pressedPos = UICamera.currentTouch.pos;
					StartCoroutine( _PressCoroutine() );
				} else {
					StopAllCoroutines();
				}
			}

			// On release the drag visual is hidden and its cover removed.
			if ( press == false && DragUIObject.Inst != null ) {
				DragUIObject.Inst.SetVisible( false );
				DragUIObject.Inst.DeleteCover();
			}
		}

		/// <summary>
		/// Checks once at the end of each frame. After _pressTime seconds it tests whether the
		/// pointer stayed within Config.LongPress_Interval of the press point on both axes, then
		/// either fires the long press or gives up. Example: with 0.5 s, a touch held for 0.6 s
		/// without moving fires; a touch that moved too far ends without firing.
		/// </summary>
		IEnumerator _PressCoroutine ()
		{
			while ( true ) {
				float distTime = Time.realtimeSinceStartup - _beginTime;

				// The distance test happens only once, on the first frame past the limit; the
				// coroutine ends either way.
				if ( distTime > _pressTime) {
					float x = float.MaxValue;
					float y = float.MaxValue;

					// The current position comes from Input.mousePosition, while the start
					// position came from the NGUI touch.
					Vector3 current_pos = Input.mousePosition;
					y = _pressedPos.x - current_pos.x;
					x = _pressedPos.y - current_pos.y;
					if( x >= -Config.LongPress_Interval && x <= Config.LongPress_Interval )
					{
						if ( y >= -Config.LongPress_Interval && y <= Config.LongPress_Interval )
						{
							if ( OnButtonLongPress != null ) {
								OnButtonLongPress( this );
								// Makes the OnClick that follows skip OnButtonClick.
								_is_longpress = true;
							}

							yield break;
						}
					}
						
					yield break;
				}

				yield return YieldHelper.WaitForEndOfFrame;
			}
		}

		/// <summary>
		/// 기본 버튼 클릭 처리, 버튼 클릭시 발생되는 사운드를 변경해야 한다면 soundName 파라미터에 사운드 이름을 전해준다.
		/// </summary>
		/// <param name="go">Go.</param>
		/// <typeparam name="T">The 1st type parameter.</typeparam>
		public static T Click< T >( GameObject go, listener eventClick ) where T : ButtonHandler
		{
			// Returns null when the handler on the object is not a T.
			return Click( go, eventClick, string.Empty ) as T;
		}

		public static T Click< T >( GameObject root, string name, listener eventClick ) where T : ButtonHandler
		{
			// Searches root for a child with this name; a miss is logged and returns null.
			GameObject go = Utility.findChild( root, name );
			if ( go == null ) {
				Logger.error( "{0}에 {1}이름을 가진 버튼이 없음.", root.name, name );
				return null;
			}
			return Click( go, eventClick, string.Empty ) as T;
		}

		public static ButtonHandler Click( GameObject root, string name, listener eventClick ) {
			GameObject go = Utility.findChild( root, name );
			if ( go == null ) {
				Logger.error( "{0}에 {1}이름을 가진 버튼이 없음.", root.name, name );
				return null;
			}
			return Click( go, eventClick, string.Empty );
		}

		public static ButtonHandler Click ( GameObject go, listener eventClick = null )
		{
			return Click( go, eventClick, string.Empty );
		}

		public static ButtonHandler Click ( GameObject go, listener eventClick, bool isReplace )
		{
			return Click( go, eventClick, string.Empty, isReplace );
		}


		public static ButtonHandler Click( GameObject go, listener eventClick, string soundName, bool isReplace = false )
		{
			if ( null == go ) {
				Logger.error( "버튼의 대상 GameObject를 찾을 수 없다" );
				return null;
			}

			// A GameObject without a Collider gets no handler, and null is returned without a log.
			if (go.GetComponent<Collider>() == null)
				return null;
			// Reuses an existing handler, so repeated calls keep adding listeners unless isReplace
			// is set.
			ButtonHandler component = go.GetOrAddComponent< ButtonHandler >();
			
			if ( eventClick != null ) {
				if ( isReplace ) {
					// Assigning drops every listener that was added before.
					component.OnButtonClick = eventClick;
				} else {
					component.OnButtonClick += eventClick;
				}
			}

			// An empty name keeps the current sound; soundName only takes effect through
			// _SetSound, which runs from Start or the UseSound setter.
			if ( string.IsNullOrEmpty( soundName ) == false ) {
				component.soundName = soundName;
			}

			return component;
		}

		/// <summary>
		/// 기본 버튼 OnPress 처리
		/// </summary>
		/// <param name="go">Go.</param>
		public static ButtonHandler Press( GameObject go, listener eventClick, string soundName = "" )
		{
			if ( null == go ) {
				Logger.error( "버튼의 대상 GameObject를 찾을 수 없다" );
				return null;
			}

			// Unlike Click, no Collider is required here.
			ButtonHandler button = go.GetOrAddComponent< ButtonHandler >();
			
			if ( eventClick != null ) {
				button.OnButtonPress += eventClick;
			}

			if ( string.IsNullOrEmpty( soundName ) == false ) {
				button.soundName = soundName;
			}

			return button;
		}

		/// <summary>
		/// 기본 버튼 OnLongPress 처리
		/// </summary>
		/// <param name="go">Go.</param>
		public static ButtonHandler LongPress( GameObject go, listener eventClick, string soundName = "" )
		{
			if ( null == go ) {
				Logger.error( "버튼의 대상 GameObject를 찾을 수 없다" );
				return null;
			}

			ButtonHandler button = go.GetOrAddComponent< ButtonHandler >();
			
			if ( eventClick != null ) {
				// Subscribing here is what makes OnPress start the long-press timer.
				button.OnButtonLongPress += eventClick;
			}

			if ( string.IsNullOrEmpty( soundName ) == false ) {
				button.soundName = soundName;
			}

			return button;
		}

		/// <summary>
		/// 프레스 타임 조절
		/// </summary>
		/// <param name="pressTerm"></param>
		public void SetPressTime( float pressTerm) {
			// Read on every frame of the long-press timer, so a change also affects a press
			// already in progress.
			_pressTime = pressTerm;
		}


		/// <summary>
		/// WidgetPreset 용 tab처리 함수. 선택 여부에 따라 destTabObj 의 라벨/스프라이트를 변경
		/// </summary>
		public static void TabChanged( bool isSelected, GameObject destTabObj )
		{
			// Selected tabs get the first sprite name and label colour, unselected tabs the
			// second.
			var 
			dest_str = isSelected ? "button_tap_04" : "button_tap_03";
			var 
			dest_colr = isSelected  ? Utility.hexToColor( "FF8C80FF" ) : Utility.hexToColor( "797065FF" );

			// sprite

            var set_target_sprite = Utility.findChildComponent< UISprite >(destTabObj, "Sprite", true );
			set_target_sprite.spriteName = dest_str;
			// Sprite colour is reset to white, so the sprite name alone marks the state while the
			// label colour changes.
			set_target_sprite.color = Color.white;

			// Expects children named Sprite and LabelButton under destTabObj.
			var set_target_label = Utility.findChildComponent< UILabel >(destTabObj, "LabelButton", true );
			set_target_label.color = dest_colr;
		}


    }


    #region ControllerFilterButton
    // CutOff적용 Controller SubObject로 사용함.
    internal class ControllerFilterButton : MonoBehaviour {
        public enum Direction {
            UP,
            DOWN,
        }


        /// <summary>
        /// Container of the generated buttons; its active state is whether the list is open.
        /// </summary>
        [SerializeField] GameObject _objGroupFilterButton;
        [SerializeField] GameObject _objFilterButton_ProtoType;
        /// <summary>
        /// Opener button; clicking it opens or closes the list, and its label shows the chosen
        /// filter.
        /// </summary>
        [SerializeField] GameObject _objFilterSelect_Button;
        [SerializeField] UILabel _labelFilterSelect_Button;
        [SerializeField] UIGrid _Grid_Buttons;
        /// <summary>
        /// Optional full-area collider that closes the list when clicked; its handler is enabled
        /// only while the list is open.
        /// </summary>
        [SerializeField] BoxCollider _backGroundCollider;

        /// <summary>
        /// Pairs a filter id with the text id used for its button label.
        /// </summary>
        class Info {
            public int id;
            public PParam3.PParamData_One._ID_TextTable buttonTextID;

            public Info(int id, PParam3.PParamData_One._ID_TextTable buttonTextID) {
                this.id = id;
                this.buttonTextID = buttonTextID;
            }
        }
        List<Info> _buttonInfoList = new List<Info>();

        void Awake() {
            // The list starts closed.
            _objGroupFilterButton.SetActive(false);

            ButtonHandler.Click(_objFilterSelect_Button, (val) => {
                if(IsActive_FilterButtons() == true) {
                    SetActive_FilterButtons(false);
                } else {
                    SetActive_FilterButtons(true);
                }
            });

            if(_backGroundCollider != null) {
                // Offset is turned off so the background does not move when pressed.
                ButtonHandler.Click( _backGroundCollider.gameObject, (val) => {
                    SetActive_FilterButtons(false);
                }).UseOffset = false;
                
            }
        }

        public void AddFilterButton(int filterID, PParam3.PParamData_One._ID_TextTable buttonTextID, System.Action<int> touchAction) {
            // Duplicate ids are ignored, so each filter gets one button.
            if(_buttonInfoList.Exists(v => { return (v.id == filterID); }) == true) {
                return;
            }

            Info newInfo = new Info(filterID, buttonTextID);
            _buttonInfoList.Add(newInfo);

            // The prototype is cloned, activated and placed under the grid at unit scale.
            GameObject newButtonObj = GameObject.Instantiate( _objFilterButton_ProtoType);
            newButtonObj.SetActive(true);
            newButtonObj.transform.parent = this._Grid_Buttons.transform;
            newButtonObj.transform.localScale = Vector3.one;
            
            UILabel buttonLabel = newButtonObj.GetComponentInChildren<UILabel>();
            if(buttonLabel != null) {
                buttonLabel.text = StringTable.GetString(buttonTextID);
            }

            // A click reports filterID, shows the filter's text on the opener, then flips the
            // list, which closes it because the list is open while its buttons can be touched.
            ButtonHandler.Click(newButtonObj, (val) => {
                if(touchAction != null) {
                    touchAction(filterID);
                }

                _OnTouchFilterKind_Button( buttonTextID);
            });

            _Grid_Buttons.Reposition();
        }

        public void SetDisplayFilter(int filterID) {
            var foundInfo = _buttonInfoList.Find(v => { return (v.id == filterID); });
            
            // An unknown id falls back to the first filter added; if none were added nothing
            // changes.
            if(foundInfo == null) {
                if(0 < _buttonInfoList.Count) {
                    _SetStringToFilterSelectButton(_buttonInfoList[0].buttonTextID);
                }
                return;
            }

            _SetStringToFilterSelectButton(foundInfo.buttonTextID);
        }

        public void SetFilterDirection(Direction filterDirection) {
            if(_Grid_Buttons == null) {
                return;
            }

            switch(filterDirection) {
                // UP anchors the grid at bottom left and every other value at top left, then the
                // buttons are laid out again.
                case Direction.UP: {
                        _Grid_Buttons.pivot = UIWidget.Pivot.BottomLeft;
                        break;
                    }

                default: {
                        _Grid_Buttons.pivot = UIWidget.Pivot.TopLeft;
                        break;
                    }

            }

            _Grid_Buttons.Reposition();
        }
        
        public bool IsActive_FilterButtons() {
            // Counts as closed when the group is missing or inactive.
            if(_objGroupFilterButton == null) {
                return false;
            }

            if(_objGroupFilterButton.activeSelf == false) {
                return false;
            }

            return true;
        }

        public void SetActive_FilterButtons(bool active) {
            if(_objGroupFilterButton != null) {
                _objGroupFilterButton.SetActive(active);
                
                if(_backGroundCollider != null) {
                    // The background closer follows the list state; this expects the handler that
                    // Awake attached through Click.
                    _backGroundCollider.GetComponent<ButtonHandler>().IsEnabled = active;
                }
            }
        }

        void _OnTouchFilterKind_Button(PParam3.PParamData_One._ID_TextTable buttonTextID) {
            _SetStringToFilterSelectButton(buttonTextID);

            if(IsActive_FilterButtons() == true) {
                SetActive_FilterButtons(false);
            } else {
                SetActive_FilterButtons(true);
            }
        }

        void _SetStringToFilterSelectButton(PParam3.PParamData_One._ID_TextTable buttonTextID) {
            if(_labelFilterSelect_Button != null) {
                _labelFilterSelect_Button.text = StringTable.GetString(buttonTextID);
            }
        }
    }
    #endregion
}
