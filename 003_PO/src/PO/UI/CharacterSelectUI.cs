/*
 * Drives the lobby's character screen: it switches between alliance choice, hero selection,
 * creation and shape change, fills an item picker list, and labels and enables the action button.
 * Callers set the static Action properties, and Awake copies several of them into the child
 * widgets' static callbacks, so those must be set before the UI wakes. Handlers that read the
 * property at click time, such as ActionClicked and SelectAlliance, also pick up later changes.
 * changeMode shows the widgets for a mode and records it for CurrentMode. select ties the action
 * button's enabled state to a click lock while a hero needs a name change.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PO;
using PO.UI;

namespace PO.UI
{
    public class CharacterSelectUI : Base
    {

        public const string PrefabName = "UIPrefab_CharacterSelectUI";
        public const string GameObjectName = "UIPrefab_CharacterSelectUI";

        public const string ClickLockName = "character_hero_clicked";
        public const string RequireChangeNameClickLockName ="RequireChangeNameClickLockName";

        protected override void Awake()
        {
            base.Awake();

            // Each assignment here copies the delegate the property holds at this moment, so
            // setting OnClickHeroSlotCallback and the others after Awake does not reach the
            // widgets.
            WigCharacterHeroSlot.OnClickHeroSlotCallback = OnClickHeroSlotCallback;
            WigCharacterCustomizing.OnClickCreateHeroCallback = OnClickCreateHero;
            WigCharacterCustomizing.OnChangeShapeCallback = OnChangeShape;
            WigCharacterCustomizing.OnChangeCharaterCustomizing = OnChangeCustomizingValue;
            WigCharacterClassInfo.OnClickHeroSkill = MotionButtonClicked;
            WigCharacterSelectHero.OnClickDeleteCallback = OnClickCharacterDelete;
            WigCharacterSelectHero.OnClickNameChangeCallback = OnClickChangeName;
            // Unlike the copies above, this lambda reads SelectAlliance at click time. With no
            // handler set, the click is ignored and the mode stays as it is; otherwise the handler
            // runs and the UI moves on to HeroSelect.
            WigCharacterSelectAlliance.SelectAlliance = (AllianceType allianceType) =>
            {
                if(SelectAlliance != null)
                {
                    SelectAlliance(allianceType);
                    changeMode(Mode.HeroSelect);
                }
            };

			// The ButtonHandler kept here is the one SetEnableActionButton toggles, so Awake must
			// have run before select or SetEnableActionButton is called.
			_buttonHandlerAction = ButtonHandler.Click(_btnAction, (x) =>
			{
				if (ActionClicked != null)
				{
					ActionClicked();
				}
			});

            // 캐릭터 삭제 버튼
            UnityEngine.Object.Destroy(_Dev_btnCharacterDelete);
            // The three developer buttons are destroyed as soon as the UI wakes, so they are gone
            // before the screen is used.
            UnityEngine.Object.Destroy(_Dev_btnCharacterDeleteCheck);
            UnityEngine.Object.Destroy(_Dev_btnDormancyAccount);
        }

		void _registButtons()
		{
			ButtonHandler.Click(gameObject, "BackButton", (e) => { if (BackClicked != null) BackClicked(); });
            _buttonHandlerAction = ButtonHandler.Click(gameObject, "ActionButton", (e) => { if (ActionClicked != null) ActionClicked(); });
        }

        public override void Refresh()
        {

        }
        
        List<GameObject> _itemList = new List<GameObject>();

		#region SELECTION ITEM


		/// <summary>
		/// Sets the starting mode, then makes a click on the open item list close it and bring back
		/// the category select buttons.
		/// </summary>
		public void Setup(Mode mode)
		{
            this.changeMode(mode);
            ButtonHandler.Click(ItemListGO, (x) =>
            {
                if (ItemListGO.activeSelf)
                {
                    ItemListGO.SetActive(false);
                    ItemSelectButtonGO.SetActive(true);
                }
            });
        }

        /// <summary>
        /// Forwards the visibility flag to the hero selection widget and then refreshes its
        /// recommend icon.
        /// </summary>
        public void SetAlliance(bool visible = true)
        {
            _wigCharaterSelectHero.SetAlliance(visible);
            _wigCharaterSelectHero.SetRecommendIcon();
        }

		/// <summary>
		/// Each category button opens the list, hides the category buttons and then runs the
		/// callback. ResetPosition comes last, so the scroll view is reset after whatever the
		/// callback adds to the list.
		/// </summary>
		public void AddWeaponSelectButton(System.Action callback)
		{
			ButtonHandler.Click(gameObject, "SelectWeaponItem", (x) =>
			{
                ItemListGO.SetActive(true);
                ItemSelectButtonGO.SetActive(false);
                callback();
                scrollview.ResetPosition();
            });
		}

        public void AddSetitemSelectButton(System.Action callback)
        {
            ButtonHandler.Click(gameObject, "SelectSetItem", (x) =>
            {
                ItemListGO.SetActive(true);
                ItemSelectButtonGO.SetActive(false);
                callback();
                scrollview.ResetPosition();
            });
        }

        public void AddCostumeSelectButton(System.Action callback)
        {
            ButtonHandler.Click(gameObject, "SelectCostume", (x) =>
            {
                ItemListGO.SetActive(true);
                ItemSelectButtonGO.SetActive(false);
                callback();
                scrollview.ResetPosition();
            });
        }

        /// <summary>
        /// Unlike the three category buttons above, this one leaves the list and the category
        /// buttons as they are and only runs the callback.
        /// </summary>
        public void AddChangeOrigMatButton(System.Action callback)
        {
            ButtonHandler.Click(gameObject, "SelectChangeOrigMat", (x) =>
            {
                callback();
            });
        }

        /// <summary>
        /// Only buttons made by the AddWeaponButton, AddSetItemButton and AddCostumeButton methods
        /// are tracked in _itemList. This destroys exactly those and empties the list for the next
        /// fill.
        /// </summary>
        public void AllButtonClear()
        {
            for (int i = 0; i < _itemList.Count; i++)
                Destroy(_itemList[i]);
            _itemList.Clear();
        }

        public void AddWeaponButton(HeroRef hero, PParam3.PParamData_One.Data_Item itemData, int count)
        {
            // The button comes from the UIPrefabContainer singleton under the name of the
            // ItemButton template, and its first child UILabel shows the item name.
            GameObject item_new = SingletonMB<UIPrefabContainer>.Instance.getPrefab(ItemButton.name);
            UILabel name_label = item_new.GetComponentInChildren<UILabel>();

            item_new.transform.SetParent(ScrollviewGO.transform);
            // SetParent keeps the world transform by default, so the local scale is reset to one
            // inside the scroll view.
            item_new.transform.localScale = Vector3.one;
            // Buttons are laid out six per row, 110 apart across and 70 apart down from (-285,
            // 300). For count 7, x = -285 + 110 * 1 = -175 and y = 300 - 70 * 1 = 230, the second
            // slot of the second row.
            item_new.transform.localPosition = new Vector3(-285 + 110 * (count % 6), 300 - 70 * (count / 6), 0);

            name_label.text = itemData.Name;

            ButtonHandler.Click(item_new, (x) =>
            {
                // A click equips the item on the given hero with an empty completion callback,
                // then collapses the list back to the category buttons.
                ItemHelper.equipItem(hero, (PParam3.PParamData_One._ID_Item)itemData.ID, true, () => { });

                ItemListGO.SetActive(false);
                ItemSelectButtonGO.SetActive(true);
            });
            _itemList.Add(item_new);
        }

        /// <summary>
        /// Same layout as AddWeaponButton, but a click hands the set item info to the caller's
        /// callback instead of equipping it directly.
        /// </summary>
        public void AddSetItemButton(PParam3.PParamData_One.Data_SetItemInfo setItemInfo, ChangedItemCallback callback, int count)
        {
            GameObject item_new = SingletonMB<UIPrefabContainer>.Instance.getPrefab(ItemButton.name);
            UILabel name_label = item_new.GetComponentInChildren<UILabel>();

            item_new.transform.SetParent(ScrollviewGO.transform);
            item_new.transform.localScale = Vector3.one;
            item_new.transform.localPosition = new Vector3(-285 + 110 * (count % 6), 300 - 70 * (count / 6), 0);

            name_label.text = setItemInfo.Name;

            ButtonHandler.Click(item_new, (x) =>
            {
                callback(setItemInfo);
                ItemListGO.SetActive(false);
                ItemSelectButtonGO.SetActive(true);
            });
            _itemList.Add(item_new);
        }

        /// <summary>
        /// Costume variant of the same button; the callback receives the costume info before the
        /// list collapses.
        /// </summary>
        public void AddCostumeButton(PParam3.PParamData_One.Data_CostumeInfo costumeInfo, System.Action<PParam3.PParamData_One.Data_CostumeInfo> callback, int count)
        {
            GameObject item_new = SingletonMB<UIPrefabContainer>.Instance.getPrefab(ItemButton.name);
            UILabel name_label = item_new.GetComponentInChildren<UILabel>();

            item_new.transform.SetParent(ScrollviewGO.transform);
            item_new.transform.localScale = Vector3.one;
            item_new.transform.localPosition = new Vector3(-285 + 110 * (count % 6), 300 - 70 * (count / 6), 0);

            name_label.text = costumeInfo.Name;

            ButtonHandler.Click(item_new, (x) =>
            {
                callback(costumeInfo);
                ItemListGO.SetActive(false);
                ItemSelectButtonGO.SetActive(true);
            });
            _itemList.Add(item_new);
        }
        #endregion

        public static System.Action<PParam3.PParamData_One._ID_Hero> OnClickHeroSlotCallback { get; set; }

        public void setupCreation(PParam3.PParamData_One._ID_Hero hero_id)
        {
            var hero = PParam.Instance.GetData_Hero((int)hero_id);
        }

        public static System.Action<string> OnClickCreateHero { get; set; }
        public static System.Action OnChangeShape { get; set; }
        public static System.Action OnChangeModeCharacterCreate { get; set; }
        public static System.Action<int, System.Type, int, float> OnChangeCustomizingValue { get; set; }

        /// <summary>
        /// WigAccountSelector reads this once in its Awake, so it must be set before that widget
        /// wakes.
        /// </summary>
        public static System.Action<GameState_Character.AccountMove> OnClickAccountMoveButtonCallback;
        public static System.Action OnClickRepresentationAccountButtonCallback;

        public static System.Action OnTouchEscapeKey;

        [SerializeField] WigCharacterSelectAlliance _wigCharacterSelectAlliance;
        [SerializeField] WigCharacterSelectHero _wigCharaterSelectHero;
        [SerializeField] WigCharacterCustomizing _wigCharacterCustomizing;
        [SerializeField] WigAccountSelector _wigAccountSelector;
        [SerializeField] WigDormancyAccount _wigDormancyAccount;
        [SerializeField] WigRepresentationAccount _wigRepresentationAccount;
        [SerializeField] UILabel ActionButtonLabel;
        [SerializeField] GameObject RootItemListGO;
        [SerializeField] GameObject ItemListGO;
        [SerializeField] GameObject ItemSelectButtonGO;
        [SerializeField] GameObject ItemButton;
        [SerializeField] GameObject ScrollviewGO;
        [SerializeField] UIScrollView scrollview;
        [SerializeField] GameObject _Dev_btnCharacterDelete;
        [SerializeField] GameObject _Dev_btnCharacterDeleteCheck;
        [SerializeField] GameObject _Dev_btnDormancyAccount;
        [SerializeField] GameObject _btnAction;

        /// <summary>
        /// Holds Mode.None, the enum's zero value, until the first changeMode call.
        /// </summary>
        private Mode _currentMode;

        public static System.Action BackClicked{ get; set; }
        public static System.Action ActionClicked{ get; set; }
        public static System.Action ShapeChangeClicked{ get; set; }
        public static System.Action<string> ChangedName{ get; set; }
        public static System.Action<AllianceType> SelectAlliance{ get; set; }
        public static System.Action<int> MotionButtonClicked{ get; set; }
        public static System.Action ModeChangedHeroSelect { get; set; }
        public static System.Action OnClickCharacterDelete { get; set; }
        public static System.Action OnClickChangeName { get; set; }
        public static System.Action OnClickDormancyRecoveryCallback { get; set; }
        private ButtonHandler _buttonHandlerAction;

        public enum Mode
        {
            None = 0,
            AllianceSelect,
            HeroSelect,
            Create,
            Change,
        }

		public enum ActionButtonMode
		{
			Enter,
			Create,
            DormancyAccount,
		}

        public CharacterSelectUI()
        {
			
        }

		#region Mode System
		/// <summary>
		/// _currentMode is updated only after the switch, so inside it _currentMode still holds the
		/// previous mode, which the AllianceSelect case inspects.
		/// </summary>
		public void changeMode(Mode mode)
		{
			// The hero selection widget is shown only in HeroSelect. Every other mode hides it,
			// and Mode.None does nothing more before it is recorded.
			_wigCharaterSelectHero.gameObject.SetActive(mode == Mode.HeroSelect);

			switch (mode)
			{
				case Mode.Create:
					// Create and Change show the item list root only when Main.UseLobbyItemSet is
					// on, then notify their listener if one is set.
					RootItemListGO.SetActive(Main.UseLobbyItemSet);
                        if (OnChangeModeCharacterCreate != null)
                            OnChangeModeCharacterCreate();
					break;
				case Mode.Change:
					RootItemListGO.SetActive(Main.UseLobbyItemSet);
					if (ShapeChangeClicked != null)
						ShapeChangeClicked();
					break;
				case Mode.HeroSelect:
                        RootItemListGO.SetActive(Main.UseLobbyItemSet);
                        // BackClicked's current delegate is copied into the hero widget each time
                        // HeroSelect is entered, so a handler set later takes effect on the next
                        // entry. The shape change button re-enters changeMode with Change, which
                        // hides this widget again.
                        WigCharacterSelectHero.OnClickBackCallback = BackClicked;
                        WigCharacterSelectHero.OnClickShapeChangeCallback = () =>
                        {
                            changeMode(Mode.Change);
                        };
                        _wigCharaterSelectHero.Init();
                        if (ModeChangedHeroSelect != null)
                            ModeChangedHeroSelect();

                        // Entering HeroSelect hides the loading screen after the widget is
                        // initialised and the listener is notified.
                        SingletonMB<Loading>.Instance.Hide();
					break;
                case Mode.AllianceSelect:
                    // Both branches hide the item list root and show the alliance widget, so the
                    // previous mode does not change the outcome.
                    switch (_currentMode)
                    {
                        case Mode.None:
                            RootItemListGO.SetActive(false);
                            _wigCharacterSelectAlliance.Show(true);
                            break;
                        default:
                            RootItemListGO.SetActive(false);
                            _wigCharacterSelectAlliance.Show(true);
                            break;
                    }
                    
                    break;
            }

            _currentMode = mode;
        }

        public Mode CurrentMode()
        {
            return _currentMode;
        }

        /// <summary>
        /// Signature of the callback to which AddSetItemButton passes the chosen set item.
        /// </summary>
        public delegate void ChangedItemCallback(PParam3.PParamData_One.Data_SetItemInfo iteminfo);
		#endregion
        #region CHARACTER CUSTOMIZING
        /// <summary>
        /// BackClicked is copied into the customizing widget's static back callback on each call,
        /// before the widget is initialised with the mode and customizing data.
        /// </summary>
        public void InitCharacterCustomizing(GameState_Character.CustomizingMode mode, Customizing customizing)
        {
            WigCharacterCustomizing.OnClickBackCallback = BackClicked;
            _wigCharacterCustomizing.Init(mode, customizing);
        }

        public void LeaveCharacterCustomizing()
        {
            _wigCharacterCustomizing.Leave();
        }
        
        /// <summary>
        /// 캐릭터 생성 부위 활성화를 초기화함
        /// </summary>
        public void RemoveTempCustomingData()
        {
            _wigCharacterCustomizing.RemoveTempCustomingData();
        }

        /// <summary>
        /// Only the label text changes; the click handler stays ActionClicked in every mode.
        /// </summary>
        public void changeActionMode(ActionButtonMode mode)
        {
            switch (mode)
            {
                case ActionButtonMode.Enter:
                    ActionButtonLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_LOBBY_GAME_START);
                    break;

                case ActionButtonMode.Create:
                    ActionButtonLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_LOBBY_SELECTION_COMPLETE);
                    break;

                case ActionButtonMode.DormancyAccount:
                    ActionButtonLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_LOBBY_ACCOUNT_ACTIVATION);
                    break;

            }


        }

        #endregion
        /// <summary>
        /// The hero widget is updated first, then the name-change lock and the action button are
        /// kept in step. A hero needing an owner name change takes the lock and disables the button
        /// with the disabled colour. Otherwise the lock is released and the button re-enabled only
        /// if the lock was held, so moving from such a hero back to a normal one restores the
        /// button, while a plain switch leaves it alone.
        /// </summary>
        public void select(PParam3.PParamData_One._ID_Hero hero_id, GameState_Character.State state,GameState_Character.HeroChangeData heroChangeData)
        {
            _wigCharaterSelectHero.SelectHero(hero_id, state, heroChangeData);


            if (heroChangeData != null && heroChangeData.IsRequireOwnerHeroNameChange == true)
            {
                // GameState_Character.OnTouchActionButton 에서 RequireChangeNameClickLockName 락을 사용하기 때문에 예외처리

                ClickLock.Lock(RequireChangeNameClickLockName);
                this.SetEnableActionButton(false, true);
            }
            else
            {
                if (ClickLock.IsLock(RequireChangeNameClickLockName) == true)
                {
                    ClickLock.Unlock(RequireChangeNameClickLockName);
                    this.SetEnableActionButton(true, false);
                }
            }
        }

        /// <summary>
        /// Sets both flags on the action button's handler created in Awake.
        /// </summary>
        public void SetEnableActionButton(bool isEnable, bool useDisalbeColor = false)
        {
            _buttonHandlerAction.IsEnabled = isEnable;
            _buttonHandlerAction.IsDisableColor = useDisalbeColor;
        }

        public void ShowEventPopup()
        {
            _wigCharaterSelectHero.ShowEventPopup();
        }

        /// <summary>
        /// This and the account, dormancy and representation setters below forward straight to
        /// their widgets; the enable flags only toggle the widgets' GameObjects.
        /// </summary>
        public void SetAccountSelector(bool enable)
        {
            _wigAccountSelector.gameObject.SetActive(enable);
        }

        public void SetAccountSelectorServerName(string serverName)
        {
            _wigAccountSelector.SetServerName(serverName);
        }

        public void SetDormancyAccountState(WigDormancyAccount.State state)
        {
            _wigDormancyAccount.SetState(state);
        }

        public void SetRepresentationAccount(bool enable)
        {
            _wigRepresentationAccount.gameObject.SetActive(enable);
        }

        public void SetupRepresentationAccount(bool isRepresentation)
        {
            _wigRepresentationAccount.Setup(isRepresentation);
        }
    }
}   
