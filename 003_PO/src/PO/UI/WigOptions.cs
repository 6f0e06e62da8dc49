/*
 * Builds the rows of an options panel for one option category and applies each change the player
 * makes. SetList filters the option table by category and drops rows that do not apply in the
 * current country or game mode. For each remaining row it clones a prefab chosen by the row's Form
 * code under the grid, wires the callbacks and keys the form by option type in _forms. A changed
 * value comes back through _setOption, which hands it to Options, the sound, push or world
 * systems, stores most values in PlayerPrefs and often calls Refresh to reread every row. Graphic
 * quality rows are tied to the auto-detect row: picking any single quality turns auto-detect off,
 * and turning it on dims the four quality rows.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PO;
using static PParam3.PParamData_One;

#pragma warning disable 0649

namespace PO.UI {
    /*********************************************************
    *  WigOptions class
    * ******************************************************/
    public class WigOptions : Widget {
        /// <summary>
        /// String table that holds every option text; the FIELD_ constants below pick the column
        /// inside an option's row, keyed by the option's ID.
        /// </summary>
        private const int TEXT_TABLE_OPTIONS = 43;
        /// <summary>
        /// Column 0 is the row label, columns 1 to 5 are the button texts and column 6 is the info
        /// text.
        /// </summary>
        private const int FIELD_OPTTYPE = 0;
        private const int FIELD_BUTTON1 = 1;
        private const int FIELD_BUTTON2 = 2;
        private const int FIELD_BUTTON3 = 3;
        private const int FIELD_BUTTON4 = 4;
        private const int FIELD_BUTTON5 = 5;
        private const int FIELD_OPTINFO = 6;

        /// <summary>
        /// Message ids for SystemMsgDeliverer.PushMessage, used only by _setPushNotice to announce
        /// push setting changes together with the current day.
        /// </summary>
        private const int PUSH_MSG_ALL_ON = 207719;
        private const int PUSH_MSG_ALL_OFF = 207720;
        private const int PUSH_MSG_NIGHT_ON = 207723;
        private const int PUSH_MSG_NIGHT_OFF = 207724;

#pragma warning disable 0169
		/// <summary>
		/// Template prefabs that are cloned per row; Awake hides them so the templates themselves
		/// never show in the list, and each clone is activated after Instantiate.
		/// </summary>
		[SerializeField]	private GameObject Prefab_Button_5;
		[SerializeField]	private GameObject Prefab_Button_4;
		[SerializeField]	private GameObject Prefab_Button_3;
		[SerializeField]	private GameObject Prefab_Button_2;
		[SerializeField]	private GameObject Prefab_SingleButton;
		[SerializeField]	private GameObject Prefab_Slider;
		[SerializeField]	private GameObject Prefab_Toggle;
		[SerializeField]	private GameObject Prefab_SubButton_3;
		[SerializeField]	private GameObject Prefab_SubButton_4;
		/// <summary>
		/// Parent of every created row; Refresh and _clear walk its children rather than _forms.
		/// </summary>
		[SerializeField]	private UITable _grid;
		[SerializeField]	private UIScrollView _scrollView;
        /// <summary>
        /// Option type to form for the rows of the current list, so the auto-detect logic can reach
        /// specific graphic rows; emptied by _clear and refilled by SetList.
        /// </summary>
        private Dictionary<GameOptionType, OptionForm> _forms = new Dictionary<GameOptionType, OptionForm>(Comparer.GameOptionTypeComparer.Instance);

		// PO.Widget -------------------------------------------------------------
		public WigOptions() : base(UpdateType.None) {
			return;
		}
		protected override void Awake() {
			base.Awake();
            // The templates start inactive, so every clone made from them must be set active
            // explicitly.
            Prefab_Button_5.SetActive(false);
            Prefab_Button_4.SetActive(false);
            Prefab_Button_3.SetActive(false);
            Prefab_Button_2.SetActive(false);
			Prefab_SingleButton.SetActive(false);
            Prefab_Slider.SetActive(false);
			Prefab_Toggle.SetActive(false);
			Prefab_SubButton_3.SetActive(false);
			Prefab_SubButton_4.SetActive(false);
        }
#pragma warning restore 0169

		/// <summary>
		/// Rebuilds the list for a category; the old rows are destroyed first because _forms.Add
		/// throws on a type that is already present.
		/// </summary>
		public void SetList(GameOptionCategory category ) {
            // Clear
            _clear();

            // Option_Group 리스트 생성 및 Setting
            List<Data_Options> options = PParam.FindDataList(PParam.Instance.GetAllData_Options(), delegate (Data_Options v) { return v.OptionCategory == (int)category;   } ); 

            // Rows are built in the order the option table returns them.
            for( int i = 0; i < options.Count; ++i ) {
                // The push question row appears only when the country code is "KR".
                if (((GameOptionType)options[i].OptionType == GameOptionType.Option_Push_Question) && ("KR" != HiveUtil.getCountryCode())) {
                    continue;
                }

				// The escape row appears only in Field or GuildTerritory mode and only while the
				// main hero has no escape cooldown buff.
				if(((GameOptionType)options[i].OptionType == GameOptionType.Option_Game_CharacterEscape)
					&& (((SingletonMB<World>.Instance.getGameMode().Type != GameMode.Type.Field) && (SingletonMB<World>.Instance.getGameMode().Type != GameMode.Type.GuildTerritory)) || !_checkEscapeBuffOff())){
					continue;
				}

                // The form reports changes through _setOption, checks candidate values through
                // _checkOption and starts with the value read by _getOption.
                var form = _createItem(options[i]);
                form.SetCallback(_setOption);
                form.SetCheckCallback(_checkOption);
                form.Refresh(_getOption(form.GetOptionTye()));

                // A positive Dim in the table disables the row for as long as this list exists.
                if (0 < options[i].Dim) {
                    form.disable();
                }

                // 그래픽 옵션 특정 FRAME, Post-Process 비활성화
                if (GameOptionCategory.Graphic == category) {
                    if (GameOptionType.Option_Graphic_GameFrame == form.GetOptionTye()) {
                        // All four frame buttons are disabled first, then those up to the device
                        // maximum are enabled again; if getMaximumFrame casts to 2, buttons 0, 1
                        // and 2 are enabled and button 3 stays disabled.
                        for (int j = 0; j < 4; ++j) {
                            form.disableButton(j);
                            if (j <= (int)Options.getMaximumFrame()) {
                                form.enableButton(j);
                            }
                        }
                    } else if (GameOptionType.Option_Graphic_PostProcess == form.GetOptionTye()) {
                        // Same four-button rule as above, capped by getMaximumPostProcess.
                        for (int j = 0; j < 4; ++j) {
                            form.disableButton(j);
                            if (j <= (int)Options.getMaximumPostProcess()) {
                                form.enableButton(j);
                            }
                        }
                    }
                }

                // Added last, after setup; if two rows in one category share an option type, Add
                // throws.
                _forms.Add(form.GetOptionTye(), form);
            }
                
            // Lays out the new children, then returns the scroll view to its starting position.
            _grid.Reposition();
            _scrollView.ResetPosition();

            // 설정의 그래픽 탭이면, 자동 설정이 On/Off에 따라 하위 Group이 비활성화 됨
            if (GameOptionCategory.Graphic == category) {
                // Reapplies the stored auto-detect value once all rows exist, so the quality rows
                // start dimmed when auto-detect is on and undimmed when it is off.
                _refreshAutoDetectGroup(0 != _getOption(GameOptionType.Option_Graphic_AutoDetect));
            }
		}
		/// <summary>
		/// Lets a caller change the grid's vertical padding and local Y position.
		/// </summary>
		public void SetGrid(float paddingY, float positionY) {
			_grid.padding.y = paddingY;
			_grid.transform.SetLocalPositionY(positionY);
		}
		public void ResetScroll() {
			_scrollView.ResetPosition();
		}

        /// <summary>
        /// Rereads the current value for every row under the grid; children without an OptionForm
        /// are skipped.
        /// </summary>
        public void Refresh()
        {
			foreach (Transform child in _grid.transform) {
				OptionForm item = child.GetComponent<OptionForm>();
				if (null != item){
					item.Refresh( _getOption(item.GetOptionTye()));
				}
			}
        }

        /// <summary> 자동 설정 여부에 따라 일부 옵션이 비활성화 됨 </summary>
        private void _refreshAutoDetectGroup(bool auto_detect_flag) {
            // The flag is turned into the 1/0 value the toggle row and _setAutoDetect expect.
            int optionValue = auto_detect_flag ? 1 : 0;

            OptionForm rtn_value = null;
            // The auto-detect row exists only in the Graphic list; elsewhere only the stored
            // setting and dimming change.
            if (_forms.TryGetValue(GameOptionType.Option_Graphic_AutoDetect, out rtn_value)) {
                rtn_value.Refresh(optionValue);
            }

            // Stores the setting and dims or undims the quality rows; called with false from each
            // quality setter, which switches auto-detect off.
            _setAutoDetect(optionValue);
        }

        /// <summary>
        /// Dims or undims the common, effect, shadow and post-process rows; any row missing from
        /// _forms, as in non-graphic lists, is skipped.
        /// </summary>
        private void _dimmedAutoDetectGroup(bool dim) {
            OptionForm rtn_value;

            if (true == _forms.TryGetValue(GameOptionType.Option_Graphic_Common, out rtn_value)) {
                rtn_value.Dim(dim);
            }
            if (true == _forms.TryGetValue(GameOptionType.Option_Graphic_Effect, out rtn_value)) {
                rtn_value.Dim(dim);
            }
            if (true == _forms.TryGetValue(GameOptionType.Option_Graphic_Shadow, out rtn_value)) {
                rtn_value.Dim(dim);
            }
            if (true == _forms.TryGetValue(GameOptionType.Option_Graphic_PostProcess, out rtn_value)) {
                rtn_value.Dim(dim);
            }
        }

        /// <summary>
        /// Check callback given to every form: only resolution values are tested, through
        /// Options.isSupportedResolution, and every other type returns true.
        /// </summary>
        private bool _checkOption(GameOptionType type, int value)
        {
            bool isSupported = true;
            if (type == GameOptionType.Option_Graphic_Resolution) {
                isSupported = Options.isSupportedResolution((Options.OptionQuality)value);
            }

            return isSupported;
        }

        /// <summary>
        /// Dispatches a changed value to its apply method; types with no case or an empty case
        /// change nothing here.
        /// </summary>
        private void _setOption(GameOptionType type, int value)
        {
            switch (type)
            {
                // Graphic cases that call Refresh do so after applying, so the auto-detect row and
                // the other rows show the values Options now reports.
                case GameOptionType.Option_Graphic_AutoDetect:   _setAutoDetect(value);            Refresh();     break;
                case GameOptionType.Option_Graphic_Common:           _setCommonQuality(value); // 캐릭터 등
                                                                                               Refresh();     break;
                case GameOptionType.Option_Graphic_Effect:           
                                                             _setEffectQuality(value);  
                                                                                               Refresh();     break;
                case GameOptionType.Option_Graphic_Shadow:           _setShadowQuality(value);
                                                                                               Refresh();     break;
                case GameOptionType.Option_Graphic_PostProcess:      _setPostProcessQuality(value);
                                                                                               Refresh();     break;
                case GameOptionType.Option_Graphic_GameFrame:        _setGameFrame(value);             break;
                case GameOptionType.Option_Graphic_Resolution:       _setResolution(value);            break;
                case GameOptionType.Option_Graphic_Rendering:        _setRendering(value);             break;
                case GameOptionType.Option_Graphic_ItemDropEffect:   _setItemDropEffect(value);        break;

                case GameOptionType.Option_Sound_BGM:               _setSoundBGM(value);               break;
                case GameOptionType.Option_Sound_Ambient:           _setSoundAmbient(value);           break;
                case GameOptionType.Option_Sound_Effect:            _setSoundEffect(value);            break;

                // The master push switch sets Android push permission, stores both the All and
                // Game keys and sets the notice push; turning it off also turns night push off,
                // but turning it on leaves night push as it was.
                case GameOptionType.Option_Push_All:                _setAllowPush_Android(value);      _setNotice(value);                                              
                                                                    if (0 == value) { _setNightNotice(value); }
                                                                    // In KR a system message announces the new state.
                                                                    if ("KR" == HiveUtil.getCountryCode()) { _setPushNotice(value, GameOptionType.Option_Push_All); }
                                                                                                       Refresh(); break;
                case GameOptionType.Option_Push_Game:               _setInGamePush(value);             Refresh();break;
                // Refresh here runs before the KR system message is sent.
                case GameOptionType.Option_Push_Notice:             _setNotice(value);                 Refresh(); 
                                                                                                       if("KR" == HiveUtil.getCountryCode()) { _setPushNotice(value, GameOptionType.Option_Push_Notice); } break;
                case GameOptionType.Option_Push_Night:              _setNightNotice(value);            Refresh();break;

                case GameOptionType.Option_Game_Whisper:            _setWhisper(type, value);          break;
                case GameOptionType.Option_Game_ReceiveDuelInvite:  _setToggle(type, value);           break;
                case GameOptionType.Option_Game_PartyInvite:        _setToggle(type, value);           break;
                case GameOptionType.Option_Game_FriendRequest:      _setToggle(type, value);           break;
                case GameOptionType.Option_Game_TagPlayer:          _setTagPlayer(type, value);        break;
                case GameOptionType.Option_Game_TagAlly:            _setTagAlly(type, value);          break;
                case GameOptionType.Option_Game_CountAttack:        _setCountAttack(type, value);      break;
                case GameOptionType.Option_Game_AutoEquip:          _setAutoEquip(type, value);        break;
                case GameOptionType.Option_Game_PowerSaveMode:      _setPowerSaveModeTime(type, value);break;
                case GameOptionType.Option_Game_CameraShake:        _setCameraShake(type, value);      break;
                case GameOptionType.Option_Game_Free_Joypad:        _setFreeJoypad(type, value);       break;
                // The escape row ignores its value and only opens a confirmation popup.
                case GameOptionType.Option_Game_CharacterEscape:    _characterEscape();                break;

                case GameOptionType.Option_Graphic_EnviromentFX:    _set_Graphic_EnviromentFX(value);  break;
                case GameOptionType.Option_Graphic_AllianceFX:      _set_Graphic_AllianceFX(value);    break;
                // Both touch-target options go to the same targeting setter, told apart by type.
                case GameOptionType.Option_Game_PinnedTargetByTouch: Logic.Targeting.SetOption_Game_TouchTarget(type, value); break;
                case GameOptionType.Option_Game_ClearTargetByScreen: Logic.Targeting.SetOption_Game_TouchTarget(type, value); break;
                case GameOptionType.Option_Game_SwitchBetweenJumpAndSpecialMove: _switchBetweenJumpAndSpecialMove(type, value); break;
                case GameOptionType.Option_Game_EnableNormalAttackOnly: _setNormalAttackOnly(type, value); break;
                case GameOptionType.Option_Game_DisplayDrain: _setDisplayDrain(type, value); break;

                // These types are accepted here but nothing is applied or stored by this method.
                case GameOptionType.Option_Game_HelmetView:         break;
                case GameOptionType.Option_Game_ProhibitedWords:    break;

                case GameOptionType.Option_Language_Set_Lang:       break;
                case GameOptionType.Option_Language_Set_ChatKOR:    break;
                case GameOptionType.Option_Language_Set_ChatENG:    break;
                case GameOptionType.Option_Language_Set_ChatJPN:    break;
                case GameOptionType.Option_Language_Set_ChatCHN1:   break;
                case GameOptionType.Option_Language_Set_ChatCHN2:   break;
				
				case GameOptionType.Option_Game_WingView: break;
            }
        }

        /// <summary>
        /// Notice and night push values come from the remote push state; every other type is read
        /// through Options.GetOptionValue.
        /// </summary>
        private int _getOption(GameOptionType type)
        {
            if (GameOptionType.Option_Push_Notice == type || GameOptionType.Option_Push_Night == type)
                return Options.GetRemotePushValue(type);

            return Options.GetOptionValue(type);
        }

        /// <summary>
        /// Removes every row and empties _forms.
        /// </summary>
        private void _clear()
        {
			foreach (Transform child in _grid.transform) {
                var item = child as Component;
				// Destroy takes effect at the end of the frame, so the child is deactivated first
				// to stop showing and acting at once.
				item.gameObject.SetActive(false);
				GameObject.Destroy(item.gameObject);
			}
            _grid.Reposition();
            _forms.Clear();
        }

        /// <summary>
        /// Form codes 0 and 3 make button rows, 4 a single button, 1 a slider and 2 a toggle; any
        /// other code yields null.
        /// </summary>
        private OptionForm _createItem(Data_Options data)
        {
            switch( data.Form ) {
                case 0:     // Button
				case 3:		// OverlapButton
					return _createItem_Button(data);

                case 4:     // SingleButton
                    return _createItem_SingleButton(data);
                    
				case 1:     // Slider
					return _createItem_Slider(data);

				case 2:     // Toggle
					return _createItem_Toggle(data);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds a multi-button row: each non-empty Button_n column only marks that the button
        /// exists, and the text shown comes from the string table column of the same number.
        /// </summary>
        private OptionForm _createItem_Button(Data_Options data) {
            List<string> buttonList = new List<string>();

            // Texts are added in column order, so a button's index matches its position in the
            // list.
            if (data.Button_1 != string.Empty) {
                string button = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_BUTTON1, data.ID);
                buttonList.Add(button);
            }

            if (data.Button_2 != string.Empty) {
                string button = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_BUTTON2, data.ID);
                buttonList.Add(button);
            }

			if (data.Button_3 != string.Empty) {
				string button = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_BUTTON3, data.ID);
				buttonList.Add(button);
			}

			if (data.Button_4 != string.Empty) {
				string button = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_BUTTON4, data.ID);
				buttonList.Add(button);
			}

			if (data.Button_5 != string.Empty) {
				string button = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_BUTTON5, data.ID);
				buttonList.Add(button);
			}			

            GameObject prefab = null;
			// Form 3 takes only 3 or 4 buttons and other forms only 2 to 5; any other count
			// returns null without creating a row. Example: Form 0 with Button_1 to Button_3
			// filled gives 3 texts and uses Prefab_Button_3.
			if (data.Form == 3){
				if (buttonList.Count == 3) { prefab = Prefab_SubButton_3; }
				else if (buttonList.Count == 4) { prefab = Prefab_SubButton_4; }
				else{ return null; }
			} else {

	            if (buttonList.Count == 2) { prefab = Prefab_Button_2; }
				else if (buttonList.Count == 3) { prefab = Prefab_Button_3; }
				else if (buttonList.Count == 4) { prefab = Prefab_Button_4; }
				else if (buttonList.Count == 5) { prefab = Prefab_Button_5; }
				else { return null; }
			}

            // The clone is activated because the template is inactive, then parented under the
            // grid with scale and position reset so the grid can lay it out.
            GameObject btn = (GameObject)GameObject.Instantiate(prefab);
            btn.SetActive(true);
            btn.transform.parent = _grid.transform;
            btn.transform.localScale = Vector3.one;
            btn.transform.localPosition = Vector3.zero;
            // Every button prefab, including the sub-button ones, is expected to carry an
            // OptionForm_Button.
            var option = btn.GetComponent<OptionForm_Button>();

            string label = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_OPTTYPE, data.ID);
            string info = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_OPTINFO, data.ID);
            option.InitButton((GameOptionType)data.OptionType, label, info, buttonList);

            return option;
        }

        /// <summary>
        /// Builds a single-button row; its text always comes from the first button column, whatever
        /// Button_1 holds.
        /// </summary>
        private OptionForm _createItem_SingleButton(Data_Options data) {
            // No Data check

            GameObject btn = (GameObject)GameObject.Instantiate(Prefab_SingleButton);
            btn.SetActive(true);
            btn.transform.parent = _grid.transform;
            btn.transform.localScale = Vector3.one;
            btn.transform.localPosition = Vector3.zero;
            var option = btn.GetComponent<OptionForm_SingleButton>();

            string label = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_OPTTYPE, data.ID);
            string info = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_OPTINFO, data.ID);
            string buttonText = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_BUTTON1, data.ID);
            option.InitButton((GameOptionType)data.OptionType, label, info, buttonText);

            return option;
        }

        /// <summary>
        /// Builds a slider row, which takes only the label and info texts.
        /// </summary>
        private OptionForm _createItem_Slider(Data_Options data)
        {
            GameObject btn = (GameObject)GameObject.Instantiate(Prefab_Slider);
            btn.SetActive(true);
            btn.transform.parent = _grid.transform;
            btn.transform.localScale = Vector3.one;
            btn.transform.localPosition = Vector3.zero;
            var option = btn.GetComponent<OptionForm_Slider>();

            string label = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_OPTTYPE, data.ID);
            string info = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_OPTINFO, data.ID);
            option.InitSlider((GameOptionType)data.OptionType, label, info);

            return option;
        }

        /// <summary>
        /// Builds a toggle row with up to three texts, one for each non-empty Button_1 to Button_3
        /// column, kept in column order.
        /// </summary>
        private OptionForm _createItem_Toggle(Data_Options data)
        {
            List<string> buttonList = new List<string>();

            if (data.Button_1 != string.Empty)
            {
                string button = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_BUTTON1, data.ID);
                buttonList.Add(button);
            }

            if (data.Button_2 != string.Empty)
            {
                string button = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_BUTTON2, data.ID);
                buttonList.Add(button);
            }

            if (data.Button_3 != string.Empty)
            {
                string button = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_BUTTON3, data.ID);
                buttonList.Add(button);
            }

            GameObject btn = (GameObject)GameObject.Instantiate(Prefab_Toggle);
            btn.SetActive(true);
            btn.transform.parent = _grid.transform;
            btn.transform.localScale = Vector3.one;
            btn.transform.localPosition = Vector3.zero;
            var option = btn.GetComponent<OptionForm_Toggle>();

            string label = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_OPTTYPE, data.ID);
            string info = StringTable.GetString(TEXT_TABLE_OPTIONS, FIELD_OPTINFO, data.ID);
            option.InitToggle((GameOptionType)data.OptionType, label, info, buttonList);

            return option;
        }

        /// <summary>
        /// Finds the graphic option row that matches all four quality levels and returns its
        /// GraphicQuality, or -1 when no row matches.
        /// </summary>
        private int _checkGraphicQuality(int character, int effect, int back, int shadow)
        {
            Data_GraphicOption graphic_data
                = PParam.FindData(PParam.Instance.GetAllData_GraphicOption(), delegate (Data_GraphicOption v) {
                    return v.Character == character && v.Effect == effect && v.Background == back && v.Shadow == shadow;
                });
            if ( graphic_data == null ) {
                return -1;
            }
            return graphic_data.GraphicQuality;
        }

        /// <summary>
        /// Any nonzero index turns auto-detect on and dims the quality rows; 0 turns it off and
        /// undims them.
        /// </summary>
        private void _setAutoDetect(int index) {
            Options.setAutoDetect(0 != index);

            // 하위 옵션 dimmed
            _dimmedAutoDetectGroup(!(0 == index));
        }

        /// <summary>
        /// Each quality setter applies its level and then turns auto-detect off, updating the
        /// toggle row and undimming the group.
        /// </summary>
        private void _setPostProcessQuality(int index) {
            Options.applyQualityPostProcess((Options.OptionQuality)index);
            _refreshAutoDetectGroup(false);
        }

        private void _setEffectQuality(int index) {
            Options.applyQualityFX((Options.OptionQuality)index);
            _refreshAutoDetectGroup(false);
        }

        private void _setCommonQuality(int index) {
            Options.applyQualityCommon((Options.OptionQuality)index);
            _refreshAutoDetectGroup(false);
        }

        private void _setShadowQuality(int index) {
            Options.applyQualityShadow((Options.OptionQuality)index);
            _refreshAutoDetectGroup(false);
        }

        /// <summary>
        /// The index is cast to OptionQuality before being passed to applyMaxFPS.
        /// </summary>
        private void _setGameFrame(int index) {
            Options.applyMaxFPS((Options.OptionQuality)index);
        }

        /// <summary>
        /// The resolution is applied inside the callback given to ShowFadingCover, which then hides
        /// the cover; both fade durations come from Config.
        /// </summary>
        private void _setResolution(int index) {
            Singleton<Manager>.Instance.ShowFadingCover( false, Config.OptionResolutionFadeOut, () => {
				// While a PCSettings object exists in the scene, its KeepsSettings flag is cleared
				// before the new resolution is applied.
				if(FindObjectOfType<PCSettings>() != null){
					PCSettings.KeepsSettings = false;
				}

                Options.applyResolution((Options.OptionQuality)index);
                Singleton<Manager>.Instance.HideFadingCover( Config.OptionResolutionFadeIn, false, null );
            });
        }

        private void  _setRendering(int index) {
            Options.SetHeroRendering((Options.OptionQuality)index);
        }

        private void _setItemDropEffect(int index) {
            Options.applyItemDropEffect((Options.OptionQuality)index);
        }

        /// <summary>
        /// Volume setters pass the value scaled by Constants.DIVIDE_VALUE_HUNDRED to the sound
        /// manager, while PlayerPrefs keeps the raw slider value under the option type's name.
        /// </summary>
        private void _setSoundBGM(int volume)
        {
            Singleton<SoundManager>.Instance.setBGMVolume( volume * Constants.DIVIDE_VALUE_HUNDRED );
            PlayerPrefs.SetInt(GameOptionType.Option_Sound_BGM.ToString(), volume);
        }

        private void _setSoundAmbient(int volume)
        {
            Singleton<SoundManager>.Instance.setAmbientVolume( volume * Constants.DIVIDE_VALUE_HUNDRED );
            PlayerPrefs.SetInt(GameOptionType.Option_Sound_Ambient.ToString(), volume);
        }

        private void _setSoundEffect(int volume)
        {
            Singleton<SoundManager>.Instance.setSFXVolume( volume * Constants.DIVIDE_VALUE_HUNDRED );
            // Button sounds get the same scaled effect volume.
            ButtonHandler.Volume(volume * Constants.DIVIDE_VALUE_HUNDRED);
            PlayerPrefs.SetInt(GameOptionType.Option_Sound_Effect.ToString(), volume);
        }

        /// <summary>
        /// Only 1 allows push; the value is stored under both the All and Game keys so the in-game
        /// push row follows the master switch.
        /// </summary>
        private void _setAllowPush_Android(int value) {
            HiveNotifications.SetAndroidAllowPush( 1 == value ? true : false );
            PlayerPrefs.SetInt(GameOptionType.Option_Push_All.ToString(), value);
            PlayerPrefs.SetInt(GameOptionType.Option_Push_Game.ToString(), value);
        }

        /// <summary>
        /// Only 1 enables; when PlayerPushInfo is null nothing changes.
        /// </summary>
        private void _setNotice(int value)
        {
            bool isEnable = 1 == value ? true : false;
            if (HiveNotifications.PlayerPushInfo != null)
            {
                HiveNotifications.SetUserRemotePush(GameOptionType.Option_Push_Notice, isEnable);
            }
        }

        /// <summary>
        /// Does nothing when PlayerPushInfo is null or the player has not agreed to notices;
        /// otherwise it sets night push and, in KR, sends the night system message.
        /// </summary>
        private void _setNightNotice(int value)
        {
            bool isEnable = 1 == value ? true : false;
            if (HiveNotifications.PlayerPushInfo != null)
            {
                if (!HiveNotifications.PlayerPushInfo.isAgreeNotice)
                {
                    isEnable = false; return;
                }
                HiveNotifications.SetUserRemotePush(GameOptionType.Option_Push_Night, isEnable);

                if ("KR" == HiveUtil.getCountryCode())
                { _setPushNotice(value, GameOptionType.Option_Push_Night); }
            }
        }

        /// <summary>
        /// The value is reduced to 1 or 0 for the three local push types, while the raw value is
        /// what gets stored.
        /// </summary>
        private void _setInGamePush(int value)
        {
            int optionValue = (value == 1) ? 1 : 0;

            HiveNotifications.SetLocalPush_Agent(optionValue != 0);
            HiveNotifications.SetLocalPush_Relic(optionValue != 0);
            HiveNotifications.SetLocalPush_Ticket(optionValue != 0);

            PlayerPrefs.SetInt(GameOptionType.Option_Push_Game.ToString(), value);
        }

        private void _setWhisper(GameOptionType type, int value) {
            PlayerPrefs.SetInt(type.ToString(), value);
        }

        /// <summary>
        /// Returns early when the stored value is unchanged, so the hero option flags are synced
        /// only on a real change.
        /// </summary>
        private void _setToggle(GameOptionType type, int value){
            if( Options.GetOptionValue(type) == value ) {
                return;
            }

            PlayerPrefs.SetInt(type.ToString(), value);
			Logic.Heroes.SyncOptionFlags();
		}

        /// <summary>
        /// The value is stored first, then the unit labels are reapplied.
        /// </summary>
        private void _setTagPlayer(GameOptionType type, int value) {
            PlayerPrefs.SetInt(type.ToString(), value);

            Singleton<Manager>.Instance.UnitLabelManager.ApplyOptionTag();
		}

        private void _setTagAlly(GameOptionType type, int value) {
            PlayerPrefs.SetInt(type.ToString(), value);

            Singleton<Manager>.Instance.UnitLabelManager.ApplyOptionTag();
        }

        /// <summary>
        /// Convert.ToBoolean makes any nonzero value true for the counter-attack flag.
        /// </summary>
        private void _setCountAttack(GameOptionType type, int value) {
            AutoPlayManager.CounterAttackFlag = Convert.ToBoolean(value);
            PlayerPrefs.SetInt(type.ToString(), value);
		}

        private void _setAutoEquip(GameOptionType type, int value) {
            PlayerPrefs.SetInt(type.ToString(), value);

		}

        /// <summary>
        /// The value is used as an index into Config.PowerSaveModeStartTimes, so it must be a valid
        /// index; the lookup runs before the value is stored.
        /// </summary>
        private void _setPowerSaveModeTime(GameOptionType type, int value) {
			Logic.PowerSaveMode.RequireTime = Config.PowerSaveModeStartTimes[value];
            PlayerPrefs.SetInt(type.ToString(), value);
        }

        private void _setCameraShake(GameOptionType type, int value)
        {
            PlayerPrefs.SetInt(type.ToString(), value);
        }

        /// <summary>
        /// Only 1 turns the free joypad on.
        /// </summary>
        private void _setFreeJoypad(GameOptionType type, int value)
        {
            SingletonMB<World>.Instance.getMainUI().WigMainController.SetFreeJoypad(1 == value);

            PlayerPrefs.SetInt(type.ToString(), value);
        }

        /// <summary>
        /// Runs only while the battle controller exists; otherwise nothing is applied or stored.
        /// </summary>
        private void _setNormalAttackOnly(GameOptionType type, int value)
        {
            var battle = SingletonMB<World>.Instance.getMainUI().WigBattleController;
            if (battle != null)
            {
                // When the option is turned off, any auto state or last field auto state of
                // WithoutSkill is moved to UseSkill.
                if (value == 0)
                {
                    if (SingletonMB<World>.Instance.AutoPlayManager.AutoState == AutoButtonState.WithoutSkill)
                    {
                        SingletonMB<World>.Instance.AutoPlayManager.SetAutoState(AutoButtonState.UseSkill);
                    }
                    if (SingletonMB<World>.Instance.AutoPlayManager.LastAutoStateField == AutoButtonState.WithoutSkill)
                    {
                        SingletonMB<World>.Instance.AutoPlayManager.SetLastAutoStateField(AutoButtonState.UseSkill);
                    }
                }
                // Auto battle is re-triggered after the state change, and the value is stored
                // afterwards.
                battle.ClickAutoBattle(true);
                PlayerPrefs.SetInt(type.ToString(), value);
            }
        }

        /// <summary>
        /// The controller call takes no value; the value is only stored.
        /// </summary>
        private void _switchBetweenJumpAndSpecialMove(GameOptionType type, int value)
        {
            SingletonMB<World>.Instance.getMainUI().WigMainController.SwitchBetweenJumpAndSpecialMove();

            PlayerPrefs.SetInt(type.ToString(), value);
        }

        /// <summary>
        /// Outside Field and GuildTerritory modes this returns without showing the popup.
        /// </summary>
        private void _characterEscape()
        {
            if((SingletonMB<World>.Instance.getGameMode().Type != GameMode.Type.Field) && (SingletonMB<World>.Instance.getGameMode().Type != GameMode.Type.GuildTerritory)){
                return;
            }

            string title = StringTable.GetString(_ID_TextTable.T_POPUP_ESCAPE_TITLE);
            string info = StringTable.GetString(_ID_TextTable.T_POPUP_ESCAPE_INFO);

            var form = SingletonMB<MessageBoxManager>.Instance.Show(title, info, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
            // Confirm sends the emergency escape request; cancel only closes the box.
            form.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), () =>
            {
                Network.Interface.sender<Network.IGameSender>().ReqEscapeEmergency();
            });
            form.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL), () =>
            {
            });
        }

        /// <summary>
        /// Any nonzero value enables the weather manager when a World exists; Options gets the
        /// value either way.
        /// </summary>
        private void _set_Graphic_EnviromentFX(int enable) {
            // 환경 FX 부분
            if (SingletonMB<World>.Instance != null) {
                SingletonMB<World>.Instance.EnableWeatherManager(0 == enable ? false : true);
            }
            Options.apply_Option_Graphic_EnviromentFX(enable);
        }

        /// <summary>
        /// Options is updated first, then the main hero's alliance effects are refreshed when a
        /// World exists.
        /// </summary>
        private void _set_Graphic_AllianceFX(int enable) {
            Options.ApplyAllianceFX(enable);
            if (SingletonMB<World>.Instance != null) {
				Logic.Alliance.RefreshAliianceFX(SingletonMB<World>.Instance.getMainHero());
			}
        }

        /// <summary>
        /// True when there is no valid main hero or the hero lacks the escape cooldown buff; false
        /// only while that buff is present.
        /// </summary>
        private bool _checkEscapeBuffOff() {
            HeroRef main = SingletonMB<World>.Instance.getMainHero();

            if (Ref.check(main)) {
                if (main.get().getBuffManager().HasBuff(_ID_Buff.BUFF_Escape_Cooltime)) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sends the ON or OFF system message for the given push type with today's date as
        /// yyyy.MM.dd; only 1 counts as ON.
        /// </summary>
        private void _setPushNotice(int value, GameOptionType type)
        {
            bool isEnable = 1 == value ? true : false;
            string day = System.DateTime.Now.ToString("yyyy.MM.dd");

            switch (type)
            {
                case GameOptionType.Option_Push_All:
                    if(!isEnable){ SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( PUSH_MSG_ALL_OFF, day); break; }
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PUSH_MSG_ALL_ON, day);
                    break;

                // The notice switch uses the same ALL messages as the master switch.
                case GameOptionType.Option_Push_Notice:
                    if (!isEnable) { SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PUSH_MSG_ALL_OFF, day); break; }
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PUSH_MSG_ALL_ON, day);
                    break;

                case GameOptionType.Option_Push_Night:
                    if (!isEnable) { SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( PUSH_MSG_NIGHT_OFF, day); break; }
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(PUSH_MSG_NIGHT_ON, day);
                    break;

                // Any type other than the three push types is logged as an error and sends
                // nothing.
                default:
                    Logger.error("{0} 타입이 _setPushNotice의 매개로 왔다.", type);
                    break;
            }
        }

        /// <summary>
        /// Only stores the value.
        /// </summary>
        private void _setDisplayDrain(GameOptionType type, int value) {
            PlayerPrefs.SetInt(type.ToString(), value);
        }
    }
}
