/*
 * Drives the character customizing screen in its Create, Change and PreReserve modes. It wires the
 * main menu, sub menu and pre-reserve view to handlers and keeps a static baseline DNA description
 * to tell whether the character differs from its preset. User actions are reported through static
 * callbacks. Init must run each time the screen opens: it builds the per-hero PlayerPrefs keys,
 * resets the static state, binds the back and action buttons for the mode, copies the starting
 * preset into the baseline and offers any stored temp data. While Dirty is set, update autosaves
 * the current DNA to the temp key as a hex string, and menu switches, leaving and pre-reserve
 * saves also write PlayerPrefs.
 */
namespace PO.UI
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Text;
	using UnityEngine;

	internal class WigCharacterCustomizing : Widget
	{
		/// <summary>
		/// Hooks set by outside code; each is invoked only when non-null. The create callback
		/// receives the name typed in the confirm box, and the equipment callback receives a button
		/// index, or -1 when every equipment toggle is off.
		/// </summary>
		public static Action<string> OnClickCreateHeroCallback = null;
		public static Action OnChangeShapeCallback = null;
		public static Action<int, Type, int, float> OnChangeCharaterCustomizing = null;
		public static Action OnClickBackCallback = null;
		public static Action<bool> OnClickLookCallback = null;
		public static Action<bool> OnClickPoseCallback = null;
		public static Action<int> OnClickEquipmentCallback = null;
		/// <summary>
		/// Preset indices used to pick the face and body presets. A value of -1 means no preset:
		/// Change mode uses it, and saved data stores it as FF. Both return to 1 in Create mode.
		/// </summary>
		public static int CurrentFacePresetIndex = 1;
		public static int CurrentBodyPresetIndex = 1;
		/// <summary>
		/// Baseline that _CheckDirty compares the live character against; _ApplyInitDNADescription
		/// fills it one DNA group at a time.
		/// </summary>
		public static DNADescription InitPresetDNADesc = new DNADescription();
		/// <summary>
		/// Cleared while Init or a reset is rebuilding state and set again when that finishes.
		/// </summary>
		public static bool InitializeDone = false;
		/// <summary>
		/// Set when the character differs from the baseline, and always set by _SetMode in Change
		/// mode. It gates autosave and decides whether the back action saves or deletes the temp
		/// data.
		/// </summary>
		public static bool Dirty = false;
		public static GameState_Character.CustomizingMode CurrMode = GameState_Character.CustomizingMode.Create;
		/// <summary>
		/// Seconds between autosaves in update.
		/// </summary>
		private readonly float AUTO_SAVE_TIME = 5f;
		/// <summary>
		/// Format arguments are the current hero ID and the account index. The pre-reserve key
		/// below uses the hero ID and the player ID instead. Both keys are rebuilt in Init.
		/// </summary>
		private readonly string TEMP_COSUTOMIZING_PLAYERPREFS_KEY = "temp_customizing_{0}_{1}";
		private string _tempCustomizingPlayerPrefsKey = string.Empty;
		private readonly string PRERESERVE_COSUTOMIZING_PLAYERPREFS_KEY = "pre_reserve_customizing_{0}_{1}";
		private string _preReserveCustomizingPlayerPrefsKey = string.Empty;
		[SerializeField]
		private WigCustomizingMainMenu _wigCustomizingMainMenu;
		[SerializeField]
		private WigCustomizingSubMenu _wigCustomizingSubMenu;
		[SerializeField]
		private WigCustomizingPresetEditor _wigCustomizingPresetEditor;
		[SerializeField]
		private WigCustomzingPreReserveDataView _wigCustomzingPreReserveDataView;
		[SerializeField]
		private GameObject _buttons;
		[SerializeField]
		private GameObject _btnBack;
		[SerializeField]
		private GameObject _btnAction;
		[SerializeField]
		private GameObject _btnInit;
		[SerializeField]
		private GameObject _btnLook;
		[SerializeField]
		private GameObject _btnPose;
		[SerializeField]
		private GameObject _btnPreReserve;
		[SerializeField]
		private List<GameObject> _listBtnEquipment;
		[SerializeField]
		private GameObject _preReserveCameraPos;
		[SerializeField]
		private GameObject _btnPreReserveLook;
		[SerializeField]
		private GameObject _btnPreReservePose;
		[SerializeField]
		private List<GameObject> _listBtnPreReserveEquipment;
		/// <summary>
		/// Menu selected on Init and after a reset.
		/// </summary>
		private int _currMenuID = 151667;
		private Customizing _customizing;
		private ButtonHandler _buttonHandlerLook;
		private ButtonHandler _buttonHandlerPose;
		/// <summary>
		/// Look starts on and pose starts off; Init restores both.
		/// </summary>
		private bool _bLook = true;
		private bool _bPose;
		private float _currSaveElapsedTime;
		private List<ButtonHandler> _listButtonHandlerEquipment = new List<ButtonHandler>();
		private List<bool> _listToggleEquipment = new List<bool>();
		private Action _actionBackButton;
		/// <summary>
		/// Original local position of the pre-reserve camera anchor, captured in Awake. Each
		/// pre-reserve entry offsets from this value rather than from the last shifted position.
		/// </summary>
		private Vector3 _vecPreReserveCameraPos = Vector3.zero;
		private GameObject _fx_BG_Ember_Select;
		/// <summary>
		/// Copy of the character's DNA taken when Init runs in Change mode; the reset button
		/// restores it.
		/// </summary>
		private DNADescription _changeInitDNADescription;

		public WigCharacterCustomizing() : base(PO.UpdateType.Update)
		{
		}

		/// <summary>
		/// Wires the buttons and child-view callbacks once; everything that depends on the mode is
		/// set in Init.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			this._vecPreReserveCameraPos = this._preReserveCameraPos.transform.localPosition;
			this._wigCustomizingPresetEditor.gameObject.SetActive(false);
			// Reset button. In Change mode it does nothing when the character is clean and both
			// indices are -1, meaning it still shows the DNA it entered with. In Create mode it
			// does nothing when Dirty is false.
			ButtonHandler.Click(this._btnInit, delegate (ButtonHandler x) {
				if (CurrMode == GameState_Character.CustomizingMode.Change)
				{
					if (!Dirty && (CurrentFacePresetIndex == -1) && (CurrentBodyPresetIndex == -1))
					{
						return;
					}
				}
				else if (!Dirty)
				{
					return;
				}
				PParam3.PParamData_One._ID_TextTable t_MB_CUSTOMIZING_RESET = PParam3.PParamData_One._ID_TextTable.T_MB_CUSTOMIZING_RESET;
				if (CurrMode == GameState_Character.CustomizingMode.Change)
				{
					t_MB_CUSTOMIZING_RESET = PParam3.PParamData_One._ID_TextTable.T_MB_RESET_CUSTERMIZING;
				}
				MessageBox box = SingletonMB<MessageBoxManager>.Instance.Show(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE, t_MB_CUSTOMIZING_RESET, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
				box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), delegate {
					// On Yes, Change mode restores the entry DNA and makes it the new baseline,
					// while Create mode resets the character and returns both presets to index 1.
					// In both modes the menu returns to its default page and the sub menu is
					// rebuilt from the current customizing.
					InitializeDone = false;
					if (WigCharacterCustomizing.CurrMode == GameState_Character.CustomizingMode.Change)
					{
						WigCharacterCustomizing.Dirty = false;
						WigCharacterCustomizing.CurrentFacePresetIndex = -1;
						WigCharacterCustomizing.CurrentBodyPresetIndex = -1;
						WigCharacterCustomizing.InitPresetDNADesc = new DNADescription(this._changeInitDNADescription);
						this._customizing.ApplyDNADescription(new DNADescription(this._changeInitDNADescription));
					}
					else
					{
						WigCharacterCustomizing.Dirty = false;
						this._customizing.Reset();
						WigCharacterCustomizing.CurrentFacePresetIndex = 1;
						WigCharacterCustomizing.CurrentBodyPresetIndex = 1;
					}
					this._currMenuID = 151667;
					this._wigCustomizingMainMenu.SelectMenu(this._currMenuID);
					this._wigCustomizingSubMenu.Init(this._currMenuID, this._customizing);
					InitializeDone = true;
				});
				box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
			});
			// Loads the pre-reserved DNA into the character. Loading also sets both preset indices
			// from the stored prefix, and Dirty is set so autosave picks up the loaded look. The
			// button is visible only when the key exists, through _CheckPreReserveCustomizingData.
			ButtonHandler.Click(this._btnPreReserve, delegate (ButtonHandler x) {
				MessageBox box = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(262391), eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
				box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), delegate {
					Dirty = true;
					DNADescription desc = this._LoadCustomizingDNADescriptionToPlayerPrefs(this._preReserveCustomizingPlayerPrefsKey);
					this._customizing.ApplyDNADescription(desc);
					this._wigCustomizingSubMenu.Init(this._currMenuID, this._customizing);
				});
				box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), delegate {
				});
			});
			// Child views report back through these delegates.
			this._wigCustomizingMainMenu.OnClickMenu = new Action<int>(this._OnClickMenu);
			this._wigCustomizingSubMenu.OnClickTabButton = new Action<int>(this._OnClickTab);
			this._wigCustomizingSubMenu.OnChangeValue = new Action<int, Type, int, float>(this._OnChangeValue);
			this._wigCustomizingSubMenu.OnClickPresetItem = new Action<int, Action>(this._OnClickPresetItem);
			this._wigCustomzingPreReserveDataView.OnCancelPreReserve = new Action(this._OnCancelPreReserve);
			this._wigCustomzingPreReserveDataView.OnSavePreReserve = new Action(this._OnSavePreReserve);
			this._wigCustomzingPreReserveDataView.OnCompletePreReserve = new Action(this._OnCompletePreReserve);
		}

		/// <summary>
		/// Equipment buttons act as a radio group that can also be fully off. Example with three
		/// buttons and button 1 on: clicking 1 turns all off and reports -1, while clicking 2 turns
		/// all off, turns 2 on and reports 2.
		/// </summary>
		private void _OnToggleEquipment(int idx)
		{
			// Read before the loop below clears every toggle.
			bool wasOn = this._listToggleEquipment[idx];
			for (int i = 0; i < this._listButtonHandlerEquipment.Count; i++)
			{
				this._listToggleEquipment[i] = false;
				this._listButtonHandlerEquipment[i].IsDisableColor = true;
			}
			if (wasOn)
			{
				idx = -1;
			}
			else
			{
				this._listToggleEquipment[idx] = true;
				this._listButtonHandlerEquipment[idx].IsDisableColor = false;
			}
			if (OnClickEquipmentCallback != null)
			{
				OnClickEquipmentCallback(idx);
			}
		}

		/// <summary>
		/// Time is counted only while Dirty is set, so a clean character is never autosaved.
		/// </summary>
		public override void update(float elapsed_time)
		{
			if (!Dirty)
			{
				return;
			}
			this._currSaveElapsedTime += elapsed_time;
			if (this._currSaveElapsedTime >= this.AUTO_SAVE_TIME)
			{
				// Keeps the overshoot past five seconds, although a save that runs resets the
				// counter to zero anyway.
				this._currSaveElapsedTime -= this.AUTO_SAVE_TIME;
				this._SaveCustomizngDataToPlayerPrefs(this._tempCustomizingPlayerPrefsKey);
			}
		}

		/// <summary>
		/// Copies one DNA group from a preset, or from desc when one is given, into
		/// InitPresetDNADesc. With desc null, T picks the source: face and makeup use the face
		/// preset widget ID with CurrentFacePresetIndex, and body uses the body widget ID with
		/// CurrentBodyPresetIndex. Enum names containing None or Max are skipped. For makeup, only
		/// names containing Color or Index are copied, as a color or an index. A face call ends by
		/// repeating for makeup with the same desc, so a face call also refreshes makeup. If no
		/// preset is found, the baseline is left as it was.
		/// </summary>
		private void _ApplyInitDNADescription<T>(DNADescription desc = null)
		{
			DNADescription presetDNADescription = null;
			if (desc != null)
			{
				presetDNADescription = desc;
			}
			else
			{
				int widgetID = 0;
				int index = 0;
				if ((typeof(T) == typeof(PParam3.PParamData_One.FaceDNAType)) || (typeof(T) == typeof(PParam3.PParamData_One.MakeupDNAType)))
				{
					widgetID = 151673;
					index = CurrentFacePresetIndex;
				}
				else
				{
					widgetID = 151674;
					index = CurrentBodyPresetIndex;
				}
				presetDNADescription = CustomizingDNAValueConverter.GetDNADescription(widgetID, index);
			}
			if (presetDNADescription != null)
			{
				string[] names = Enum.GetNames(typeof(T));
				for (int i = 0; i < names.Length; i++)
				{
					if (!names[i].Contains("None") && !names[i].Contains("Max"))
					{
						if (typeof(T) == typeof(PParam3.PParamData_One.FaceDNAType))
						{
							PParam3.PParamData_One.FaceDNAType dNAType = (PParam3.PParamData_One.FaceDNAType) Enum.Parse(typeof(PParam3.PParamData_One.FaceDNAType), names[i]);
							InitPresetDNADesc.SetEachDNA(dNAType, presetDNADescription.GetEachDNA(dNAType));
						}
						else if (typeof(T) == typeof(PParam3.PParamData_One.BodyDNAType))
						{
							PParam3.PParamData_One.BodyDNAType type4 = (PParam3.PParamData_One.BodyDNAType) Enum.Parse(typeof(PParam3.PParamData_One.BodyDNAType), names[i]);
							InitPresetDNADesc.SetEachDNA(type4, presetDNADescription.GetEachDNA(type4));
						}
						else if (typeof(T) == typeof(PParam3.PParamData_One.MakeupDNAType))
						{
							PParam3.PParamData_One.MakeupDNAType type5 = (PParam3.PParamData_One.MakeupDNAType) Enum.Parse(typeof(PParam3.PParamData_One.MakeupDNAType), names[i]);
							if (names[i].Contains("Color"))
							{
								InitPresetDNADesc.SetEachDNAColor(type5, presetDNADescription.GetMakeUpColor(type5));
							}
							else if (names[i].Contains("Index"))
							{
								InitPresetDNADesc.SetEachDNA(type5, presetDNADescription.GetMakeUpDNAIndex(type5));
							}
						}
					}
				}
				if (typeof(T) == typeof(PParam3.PParamData_One.FaceDNAType))
				{
					this._ApplyInitDNADescription<PParam3.PParamData_One.MakeupDNAType>(desc);
				}
			}
		}

		/// <summary>
		/// Shows the pre-reserve load button only when data is stored under this hero's pre-reserve
		/// key.
		/// </summary>
		private void _CheckPreReserveCustomizingData()
		{
			if (PlayerPrefs.HasKey(this._preReserveCustomizingPlayerPrefsKey))
			{
				this._btnPreReserve.SetActive(true);
			}
			else
			{
				this._btnPreReserve.SetActive(false);
			}
		}

		/// <summary>
		/// Offers to restore work left under the temp key, for example after leaving while Dirty
		/// was set. Yes applies the data and marks Dirty; Cancel deletes the key so the offer is
		/// not repeated.
		/// </summary>
		private void _CheckTempCustomizingData()
		{
			if (PlayerPrefs.HasKey(this._tempCustomizingPlayerPrefsKey))
			{
				MessageBox box = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(14835), StringTable.GetString(262391), eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
				box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), delegate {
					Dirty = true;
					DNADescription desc = this._LoadCustomizingDNADescriptionToPlayerPrefs(this._tempCustomizingPlayerPrefsKey);
					this._customizing.ApplyDNADescription(desc);
					this._wigCustomizingSubMenu.Init(this._currMenuID, this._customizing);
				});
				box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), delegate {
					this._RemoveTempCustomizngData();
				});
			}
		}

		/// <summary>
		/// FACE compares face and makeup, BODY compares body, and ALL compares all three;
		/// evaluation stops at the first group that differs.
		/// </summary>
		private bool _CheckDirty(DirtyCheckType dirtyCheckType)
		{
			if (dirtyCheckType == DirtyCheckType.FACE)
			{
				return (this._CheckDirtyForDNAType<PParam3.PParamData_One.FaceDNAType>(InitPresetDNADesc) || this._CheckDirtyForDNAType<PParam3.PParamData_One.MakeupDNAType>(InitPresetDNADesc));
			}
			if (dirtyCheckType == DirtyCheckType.BODY)
			{
				return this._CheckDirtyForDNAType<PParam3.PParamData_One.BodyDNAType>(InitPresetDNADesc);
			}
			return ((this._CheckDirtyForDNAType<PParam3.PParamData_One.FaceDNAType>(InitPresetDNADesc) || this._CheckDirtyForDNAType<PParam3.PParamData_One.MakeupDNAType>(InitPresetDNADesc)) || this._CheckDirtyForDNAType<PParam3.PParamData_One.BodyDNAType>(InitPresetDNADesc));
		}

		/// <summary>
		/// Returns true at the first value where the live character differs from
		/// presetDNADescription. Float values use exact equality, so any change from the preset
		/// value counts. Enum names containing None or Max are skipped, and makeup entries count
		/// only if their names contain Color or Index.
		/// </summary>
		private bool _CheckDirtyForDNAType<T>(DNADescription presetDNADescription)
		{
			string[] names = Enum.GetNames(typeof(T));
			for (int i = 0; i < names.Length; i++)
			{
				if (!names[i].Contains("None") && !names[i].Contains("Max"))
				{
					if (typeof(T) == typeof(PParam3.PParamData_One.FaceDNAType))
					{
						PParam3.PParamData_One.FaceDNAType faceDNAType = (PParam3.PParamData_One.FaceDNAType) Enum.Parse(typeof(PParam3.PParamData_One.FaceDNAType), names[i]);
						float presetValue = presetDNADescription.GetEachDNA(faceDNAType);
						float currentValue = this._customizing.GetEachDNA(faceDNAType);
						if (presetValue != currentValue)
						{
							return true;
						}
					}
					if (typeof(T) == typeof(PParam3.PParamData_One.BodyDNAType))
					{
						PParam3.PParamData_One.BodyDNAType bodyDNAType = (PParam3.PParamData_One.BodyDNAType) Enum.Parse(typeof(PParam3.PParamData_One.BodyDNAType), names[i]);
						float presetValue = presetDNADescription.GetEachDNA(bodyDNAType);
						float currentValue = this._customizing.GetEachDNA(bodyDNAType);
						if (presetValue != currentValue)
						{
							return true;
						}
					}
					if (typeof(T) == typeof(PParam3.PParamData_One.MakeupDNAType))
					{
						PParam3.PParamData_One.MakeupDNAType makeupDNAType = (PParam3.PParamData_One.MakeupDNAType) Enum.Parse(typeof(PParam3.PParamData_One.MakeupDNAType), names[i]);
						if (names[i].Contains("Color"))
						{
							Color makeUpColor = presetDNADescription.GetMakeUpColor(makeupDNAType);
							Color makeupDNAColor = this._customizing.GetMakeupDNAColor(makeupDNAType);
							if (makeUpColor != makeupDNAColor)
							{
								return true;
							}
						}
						else if (names[i].Contains("Index"))
						{
							float makeUpDNAIndex = presetDNADescription.GetMakeUpDNAIndex(makeupDNAType);
							float currentMakeupDNAIndex = this._customizing.GetMakeupDNAIndex(makeupDNAType);
							if (makeUpDNAIndex != currentMakeupDNAIndex)
							{
								return true;
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Syncs the bottom buttons' colors with the stored toggles and re-sends the look state; it
		/// is needed after _SetCharacterButtonHandler rebinds the buttons. Buttons that are off are
		/// shown dimmed.
		/// </summary>
		private void _InitBottomButton()
		{
			for (int i = 0; i < this._listToggleEquipment.Count; i++)
			{
				this._listButtonHandlerEquipment[i].IsDisableColor = !this._listToggleEquipment[i];
			}
			this._buttonHandlerLook.IsDisableColor = !this._bLook;
			this._buttonHandlerPose.IsDisableColor = !this._bPose;
			if (OnClickLookCallback != null)
			{
				OnClickLookCallback(this._bLook);
			}
		}

		/// <summary>
		/// Builds the confirm-and-leave action shared by the back button and the escape key. On Yes
		/// it restores the full-screen camera rect in PreReserve mode, unhooks the escape key and
		/// hides the widget. It then saves to the temp key if Dirty is set and deletes that key
		/// otherwise, so the next Init offers the work back only when there were changes.
		/// </summary>
		private Action _GetActionBackButton(GameState_Character.CustomizingMode mode, string title, string desc)
		{
			return () => {
				MessageBox box = SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
				box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), delegate {
					if (mode == GameState_Character.CustomizingMode.PreReserve)
					{
						Camera.main.pixelRect = new Rect(0f, 0f, (float) Screen.width, (float) Screen.height);
					}
					CharacterSelectUI.OnTouchEscapeKey = null;
					base.gameObject.SetActive(false);
					if (Dirty)
					{
						this._SaveCustomizngDataToPlayerPrefs(this._tempCustomizingPlayerPrefsKey);
					}
					else
					{
						this._RemoveTempCustomizngData();
					}
					if (OnClickBackCallback != null)
					{
						OnClickBackCallback();
					}
				});
				box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
			};
		}

		/// <summary>
		/// Must run each time the screen opens, before any of its buttons are used.
		/// </summary>
		public void Init(GameState_Character.CustomizingMode mode, Customizing customizing)
		{
			InitializeDone = false;
			base.gameObject.SetActive(true);
			// Both keys depend on the current hero, so they are rebuilt on every Init.
			this._tempCustomizingPlayerPrefsKey = string.Format(this.TEMP_COSUTOMIZING_PLAYERPREFS_KEY, Singleton<Account>.Instance.CurrentHeroID, Singleton<Account>.Instance.AccountIDX);
			this._preReserveCustomizingPlayerPrefsKey = string.Format(this.PRERESERVE_COSUTOMIZING_PLAYERPREFS_KEY, Singleton<Account>.Instance.CurrentHeroID, HiveMain.PlayerInfo.playerId);
			// The background effect is looked up once and reused; pre-reserve hides it and later
			// restores it.
			if (this._fx_BG_Ember_Select == null)
			{
				this._fx_BG_Ember_Select = GameObject.Find("FX_BG_Ember_Select");
			}
			CurrMode = mode;
			// Reset before _SetMode, which sets Dirty again in Change mode.
			Dirty = false;
			this._currSaveElapsedTime = 0f;
			this._currMenuID = 151667;
			this._customizing = customizing;
			CurrentFacePresetIndex = 1;
			CurrentBodyPresetIndex = 1;
			this._bLook = true;
			this._bPose = false;
			// One toggle per equipment button, all starting off.
			this._listToggleEquipment.Clear();
			for (int i = 0; i < this._listBtnEquipment.Count; i++)
			{
				this._listToggleEquipment.Add(false);
			}
			this._SetMode(mode);
			DNADescription desc = null;
			// Change mode starts from the character's own DNA with no preset selected (-1); the
			// other modes take their baseline from preset 1.
			if (mode == GameState_Character.CustomizingMode.Change)
			{
				CurrentFacePresetIndex = -1;
				CurrentBodyPresetIndex = -1;
				this._changeInitDNADescription = new DNADescription(customizing.GetDNADescription());
				desc = this._changeInitDNADescription;
			}
			// The face call also fills the makeup group.
			this._ApplyInitDNADescription<PParam3.PParamData_One.FaceDNAType>(desc);
			this._ApplyInitDNADescription<PParam3.PParamData_One.BodyDNAType>(desc);
			this._wigCustomizingMainMenu.SelectMenu(this._currMenuID);
			this._wigCustomizingSubMenu.Init(this._currMenuID, this._customizing);
			this._SetCharacterButtonHandler(this._btnLook, this._btnPose, this._listBtnEquipment);
			this._InitBottomButton();
			// These checks run after the sub menu is built, because accepting a restore re-inits
			// the sub menu.
			this._CheckTempCustomizingData();
			this._CheckPreReserveCustomizingData();
			this._wigCustomzingPreReserveDataView.gameObject.SetActive(false);
			InitializeDone = true;
		}

		/// <summary>
		/// Hides the widget without saving or deleting temp data, unlike the back action.
		/// </summary>
		public void Leave()
		{
			CharacterSelectUI.OnTouchEscapeKey = null;
			base.gameObject.SetActive(false);
		}

		/// <summary>
		/// Deletes this hero's temp data, using the key built by the last Init.
		/// </summary>
		public void RemoveTempCustomingData()
		{
			this._RemoveTempCustomizngData();
		}

		/// <summary>
		/// Returns from the pre-reserve view to the editing view. It restores the full-screen
		/// camera and the background effect, routes escape back to the mode's back action, shows
		/// the menus and buttons again, and rebinds the normal look, pose and equipment buttons.
		/// </summary>
		private void _OnCancelPreReserve()
		{
			Camera.main.pixelRect = new Rect(0f, 0f, (float) Screen.width, (float) Screen.height);
			if (this._fx_BG_Ember_Select != null)
			{
				this._fx_BG_Ember_Select.SetActive(true);
			}
			CharacterSelectUI.OnTouchEscapeKey = this._actionBackButton;
			this._wigCustomzingPreReserveDataView.gameObject.SetActive(false);
			this._wigCustomizingMainMenu.gameObject.SetActive(true);
			this._wigCustomizingSubMenu.gameObject.SetActive(true);
			this._buttons.gameObject.SetActive(true);
			this._wigCustomizingMainMenu.SelectMenu(this._currMenuID);
			this._SetCharacterButtonHandler(this._btnLook, this._btnPose, this._listBtnEquipment);
			this._InitBottomButton();
		}

		/// <summary>
		/// Handles a value change from the sub menu. A preset pick stores the preset index taken
		/// from value (for example 3.0 becomes index 3) and rebuilds that part of the baseline, and
		/// Dirty keeps its previous value. For any other widget, Dirty is recomputed against the
		/// baseline after the outside callback has run.
		/// </summary>
		private void _OnChangeValue(int widgetID, Type dnaType, int dnaTypeValue, float value)
		{
			if (widgetID == 151673)
			{
				CurrentFacePresetIndex = (int) value;
				this._ApplyInitDNADescription<PParam3.PParamData_One.FaceDNAType>(null);
			}
			else if (widgetID == 151674)
			{
				CurrentBodyPresetIndex = (int) value;
				this._ApplyInitDNADescription<PParam3.PParamData_One.BodyDNAType>(null);
			}
			if (OnChangeCharaterCustomizing != null)
			{
				OnChangeCharaterCustomizing(widgetID, dnaType, dnaTypeValue, value);
			}
			if ((widgetID != 151674) && (widgetID != 151673))
			{
				Dirty = this._CheckDirty(DirtyCheckType.ALL);
			}
		}

		/// <summary>
		/// Asks for confirmation, then reports the Change-mode action through
		/// OnChangeShapeCallback.
		/// </summary>
		private void _OnClickAction_Change(ButtonHandler buttonHandler)
		{
			MessageBox box = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(24765), StringTable.GetString(299193), eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
			box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), delegate {
				if (OnChangeShapeCallback != null)
				{
					OnChangeShapeCallback();
				}
			});
			box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
		}

		/// <summary>
		/// Opens a name-entry box with default text; Confirm passes the typed string to
		/// OnClickCreateHeroCallback. The length limit is applied once the box has finished
		/// opening.
		/// </summary>
		private void _OnClickAction_Create(ButtonHandler buttonHandler)
		{
			MessageBoxConfirmString msg = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxConfirmString>(PParam3.PParamData_One._ID_TextTable.T_MB_CHARACTER_CREATE_TITLE, PParam3.PParamData_One._ID_TextTable.T_MB_CHARACTER_CREATE_DESC, eMessageBox.ConfirmString, "SndUI_Popup_01", 6, true, 980);
			msg.SetDefaultString(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_CHARACTER_CREATE_DEFALUT_TEXT));
			msg.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), delegate {
				if (OnClickCreateHeroCallback != null)
				{
					OnClickCreateHeroCallback(msg.GetConfirmString());
				}
			});
			msg.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
			msg.SetCallbackOpenFinished(delegate {
				msg.SetLimitConfirmString(Config.NickNameLimit);
			});
		}

		/// <summary>
		/// Enters the pre-reserve view by shifting the 3D camera's viewport sideways. The anchor's
		/// x is offset from its Awake position by a quarter of the gap between 1280 and the screen
		/// width scaled to a height of 720. At 1920x1080 the scaled width is 1280 and the offset is
		/// 0; at 2400x1080 it is 1600 and the offset is -80.
		/// </summary>
		private void _OnClickAction_PreReserve(ButtonHandler buttonHandler)
		{
			float screenWidth = ((float) Screen.width) * 1f;
			float screenHeight = ((float) Screen.height) * 1f;
			float aspectRatio = screenWidth / screenHeight;
			float scaledWidth = 720f * aspectRatio;
			Vector3 localPosition = this._vecPreReserveCameraPos;
			localPosition.x += (1280f - scaledWidth) * 0.25f;
			this._preReserveCameraPos.transform.localPosition = localPosition;
			Vector3 position = this._preReserveCameraPos.transform.position;
			// With the anchor at viewport x v, the camera shifts by 2v-1 screen widths: v=0.5
			// gives no shift, and v=0.75 shifts it by half the width.
			float viewportOffsetX = -(1f - (UICamera.mainCamera.WorldToViewportPoint(position).x * 2f));
			Camera.main.pixelRect = new Rect(((float) Screen.width) * viewportOffsetX, 0f, screenWidth, screenHeight);
			if (this._fx_BG_Ember_Select != null)
			{
				this._fx_BG_Ember_Select.SetActive(false);
			}
			// The editing menus hide, and the pre-reserve set of look, pose and equipment buttons
			// is bound in place of the normal set.
			this._wigCustomizingMainMenu.gameObject.SetActive(false);
			this._wigCustomizingSubMenu.gameObject.SetActive(false);
			this._buttons.gameObject.SetActive(false);
			this._SetCharacterButtonHandler(this._btnPreReserveLook, this._btnPreReservePose, this._listBtnPreReserveEquipment);
			this._InitBottomButton();
			this._wigCustomizingMainMenu.SetCameraMode(PParam3.PParamData_One.CustomizingCameraPivotType.CCPT_Body);
			SingletonMB<CameraAnchor>.Instance.SetCurveData(0);
			SingletonMB<CameraAnchor>.Instance.SetCurveRatio(0f);
			SingletonMB<CameraAnchor>.Instance.SetTargetToDistance(0f);
			SingletonMB<CameraAnchor>.Instance.GetCameraOffset<CameraOffset_Customizing>().SetDirty(true);
			this._wigCustomzingPreReserveDataView.Init(this._customizing);
		}

		/// <summary>
		/// Every menu switch also writes the current DNA to the temp key, whether or not Dirty is
		/// set.
		/// </summary>
		private void _OnClickMenu(int menuID)
		{
			this._currMenuID = menuID;
			this._wigCustomizingSubMenu.Init(menuID, this._customizing);
			this._SaveCustomizngDataToPlayerPrefs(this._tempCustomizingPlayerPrefsKey);
		}

		/// <summary>
		/// Runs the preset-apply callback at once when the affected part still matches the
		/// baseline; otherwise it asks for confirmation first. Widget IDs other than the face and
		/// body preset ones compare all parts.
		/// </summary>
		private void _OnClickPresetItem(int widgetID, Action callback)
		{
			DirtyCheckType face = DirtyCheckType.ALL;
			if (widgetID == 151673)
			{
				face = DirtyCheckType.FACE;
			}
			else if (widgetID == 151674)
			{
				face = DirtyCheckType.BODY;
			}
			if (!this._CheckDirty(face))
			{
				if (callback != null)
				{
					callback();
				}
			}
			else
			{
				MessageBox box = SingletonMB<MessageBoxManager>.Instance.Show(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE, PParam3.PParamData_One._ID_TextTable.T_MB_PRESET_RESET_NOTICE, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
				box.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_YES), delegate {
					if (callback != null)
					{
						callback();
					}
				});
				box.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NO), null);
			}
		}

		private void _OnClickTab(int tabPageID)
		{
			this._wigCustomizingSubMenu.SetTabPage(tabPageID);
		}

		/// <summary>
		/// Leaves after pre-reserve completes. It restores the camera and background effect, shows
		/// the editing menus again for the next Init, hides this widget, deletes the temp data and
		/// then reports back.
		/// </summary>
		private void _OnCompletePreReserve()
		{
			Camera.main.pixelRect = new Rect(0f, 0f, (float) Screen.width, (float) Screen.height);
			if (this._fx_BG_Ember_Select != null)
			{
				this._fx_BG_Ember_Select.SetActive(true);
			}
			CharacterSelectUI.OnTouchEscapeKey = null;
			base.gameObject.SetActive(false);
			this._wigCustomizingMainMenu.gameObject.SetActive(true);
			this._wigCustomizingSubMenu.gameObject.SetActive(true);
			this._buttons.gameObject.SetActive(true);
			this._RemoveTempCustomizngData();
			if (OnClickBackCallback != null)
			{
				OnClickBackCallback();
			}
		}

		/// <summary>
		/// Stores the current DNA under the pre-reserve key; from then on, the next Init shows the
		/// load button.
		/// </summary>
		private void _OnSavePreReserve()
		{
			this._SaveCustomizngDataToPlayerPrefs(this._preReserveCustomizingPlayerPrefsKey);
		}

		/// <summary>
		/// Serializes the character's DNA description with BinaryFormatter and stores it as
		/// uppercase hex. The hex is prefixed by two digits each for the face and body preset
		/// index, with -1 written as FF. Example: face 1, body -1 and bytes 0x0A 0x3C give
		/// 01FF0A3C. Nothing is written when no customizing is set, and each write restarts the
		/// autosave timer.
		/// </summary>
		private void _SaveCustomizngDataToPlayerPrefs(string key)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				if (this._customizing != null)
				{
					new BinaryFormatter().Serialize(stream, this._customizing.GetDNADescription());
					byte[] buffer = stream.ToArray();
					string str = new StringBuilder().AppendFormat("{0:X2}{1:X2}", (CurrentFacePresetIndex == -1) ? 0xff : CurrentFacePresetIndex, (CurrentBodyPresetIndex == -1) ? 0xff : CurrentBodyPresetIndex).ToString();
					StringBuilder builder = new StringBuilder();
					for (int i = 0; i < buffer.Length; i++)
					{
						builder.AppendFormat("{0:X2}", buffer[i]);
					}
					builder.Insert(0, str);
					PlayerPrefs.SetString(key, builder.ToString());
					this._currSaveElapsedTime = 0f;
				}
			}
		}

		/// <summary>
		/// Reverses _SaveCustomizngDataToPlayerPrefs. The first four hex digits set both static
		/// preset indices, with FF becoming -1 again, and the remaining digits are decoded two per
		/// byte and deserialized. The key must exist: callers reach this only after a HasKey check
		/// or through the button that such a check controls.
		/// </summary>
		private DNADescription _LoadCustomizingDNADescriptionToPlayerPrefs(string key)
		{
			string data = PlayerPrefs.GetString(key);
			int faceIndex = Convert.ToInt32(data.Substring(0, 2), 16);
			int bodyIndex = Convert.ToInt32(data.Substring(2, 2), 16);
			CurrentFacePresetIndex = (faceIndex == 0xff) ? -1 : faceIndex;
			CurrentBodyPresetIndex = (bodyIndex == 0xff) ? -1 : bodyIndex;
			data = data.Remove(0, 4);
			byte[] buffer = new byte[data.Length / 2];
			for (int i = 0; i < buffer.Length; i++)
			{
				buffer[i] = Convert.ToByte(data.Substring(i * 2, 2), 16);
			}
			using (MemoryStream stream = new MemoryStream(buffer))
			{
				return (DNADescription) new BinaryFormatter().Deserialize(stream);
			}
		}

		/// <summary>
		/// Deletes only the temp key; pre-reserve data stays.
		/// </summary>
		private void _RemoveTempCustomizngData()
		{
			PlayerPrefs.DeleteKey(this._tempCustomizingPlayerPrefsKey);
		}

		/// <summary>
		/// Binds look, pose and equipment handlers to the given set of buttons, so one set of state
		/// serves both the normal and the pre-reserve buttons. Look and pose flip their flags and
		/// dim when off. Equipment handlers start dimmed, and their list is rebuilt from scratch.
		/// </summary>
		private void _SetCharacterButtonHandler(GameObject btnLook, GameObject btnPose, List<GameObject> listEquipment)
		{
			this._buttonHandlerLook = ButtonHandler.Click(btnLook, delegate (ButtonHandler x) {
				this._bLook = !this._bLook;
				this._buttonHandlerLook.IsDisableColor = !this._bLook;
				if (OnClickLookCallback != null)
				{
					OnClickLookCallback(this._bLook);
				}
			}, string.Empty, true);
			this._buttonHandlerPose = ButtonHandler.Click(btnPose, delegate (ButtonHandler x) {
				this._bPose = !this._bPose;
				this._buttonHandlerPose.IsDisableColor = !this._bPose;
				if (OnClickPoseCallback != null)
				{
					OnClickPoseCallback(this._bPose);
				}
			}, string.Empty, true);
			this._listButtonHandlerEquipment.Clear();
			for (int i = 0; i < listEquipment.Count; i++)
			{
				// Copy of the loop index so each click delegate captures its own value.
				int idx = i;
				ButtonHandler item = ButtonHandler.Click(listEquipment[idx], delegate (ButtonHandler x) {
					this._OnToggleEquipment(idx);
				}, string.Empty, true);
				item.IsDisableColor = true;
				this._listButtonHandlerEquipment.Add(item);
			}
		}

		/// <summary>
		/// Chooses the back-confirm texts, the action-button label and the action handler for the
		/// mode, then binds the back button, the action button and the escape key to them.
		/// </summary>
		private void _SetMode(GameState_Character.CustomizingMode mode)
		{
			string title = string.Empty;
			string desc = string.Empty;
			string actionLabel = string.Empty;
			ButtonHandler.listener listener = null;
			switch (mode)
			{
				case GameState_Character.CustomizingMode.Create:
					title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE);
					desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_CUSTOMIZING_MOVEBACK);
					actionLabel = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_LOBBY_CHARACTER_CREATE);
					listener = new ButtonHandler.listener(this._OnClickAction_Create);
					break;

				case GameState_Character.CustomizingMode.Change:
					// Change mode starts dirty, so autosave runs at once and leaving saves to the
					// temp key.
					Dirty = true;
					title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COSTUME_POPUP_NOTICE);
					desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_ITEM_CUSTOMTICKET_POPUP_CHOICE_CANCEL);
					actionLabel = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_LOBBY_CUSTOMIZING_CHOICE);
					listener = new ButtonHandler.listener(this._OnClickAction_Change);
					break;

				case GameState_Character.CustomizingMode.PreReserve:
					title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_TITLE_NOTICE);
					desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_CUSTOMIZING_MOVEBACK);
					actionLabel = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_LOBBY_CUSTOMIZING_BUTTON_4);
					listener = new ButtonHandler.listener(this._OnClickAction_PreReserve);
					break;
			}
			this._actionBackButton = this._GetActionBackButton(mode, title, desc);
			ButtonHandler.listener backListener = delegate (ButtonHandler x) {
				if (this._actionBackButton != null)
				{
					this._actionBackButton();
				}
			};
			UILabel actionButtonLabel = this._btnAction.GetComponentInChildren<UILabel>();
			if (actionButtonLabel != null)
			{
				actionButtonLabel.text = actionLabel;
			}
			ButtonHandler.Click(this._btnBack, backListener, string.Empty, true);
			ButtonHandler.Click(this._btnAction, listener, string.Empty, true);
			// Escape runs the same confirm-and-leave action as the back button.
			CharacterSelectUI.OnTouchEscapeKey = delegate {
				if (this._actionBackButton != null)
				{
					this._actionBackButton();
				}
			};
		}

		/// <summary>
		/// Selects which DNA groups _CheckDirty compares.
		/// </summary>
		private enum DirtyCheckType
		{
			ALL,
			FACE,
			BODY
		}
	}
}
