/*
 * Builds and runs the pop-up context menu shown for a hero, filling a two-column grid of buttons
 * and titled dividers from a fixed table of labels, icons and click handlers. A caller sets
 * IsMyAlly, then calls SetMenu with the hero's index and name, then uses SetPosition and
 * ChangePivot to place the window. SetMenu reads account, party, guild, friend and game-mode state
 * to choose which buttons appear and which are greyed out. It also takes over static callback
 * slots in the guild and party logic so server updates rebuild the menu through Refresh. Close
 * releases the escape-key listener and destroys the menu, and OnDestroy gives those callback slots
 * back.
 */
namespace PO.UI
{
    using System;
    using System.Collections.Generic;
    using static PO.Comparer;
    using static PParam3.PParamData_One;
    using Shared;
    using UnityEngine;

    /// <summary>
    /// Also listens for the escape key through the world's EscapeManager, and is driven once per
    /// frame through update, because the base constructor asks for UpdateType.Update.
    /// </summary>
    public class OtherHeroMenu : ManagedMonoBehaviour, IEscapeKeyListener
    {
        #region Transform Reference
        [SerializeField]
        private UISprite _sprite_windowFrame;
        [SerializeField]
        private UILabel _label_name;
        [SerializeField]
        private Transform _menu;
        [SerializeField]
        private Transform _pivot;
        [SerializeField]
        private Transform _buttonParent;
        [SerializeField]
        private GameObject _obj_buttonPrefab;
        [SerializeField]
        private GameObject _obj_dividerPrefab;
        [SerializeField]
        private GameObject _back;
        #endregion
        #region Members

        /// <summary>
        /// Maps each ButtonType to its label, icon and handler. Init fills it once for all 23 enum
        /// values, and AddButton indexes it directly, so a type with no entry would throw
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<ButtonType, ButtonInfo> _dicButtonInfo = new Dictionary<ButtonType, ButtonInfo>(OtherHeroMenuButtonTypeComparer.Instance);
        /// <summary>
        /// Every button and divider now shown, in the order added. _RefreshElementsPosition lays
        /// them out in this order, and Refresh destroys them all before rebuilding.
        /// </summary>
        private List<GameObject> _elementList = new List<GameObject>();
        /// <summary>
        /// The hero the menu was built for. Button handlers read it when clicked, and Refresh
        /// passes it back into SetMenu.
        /// </summary>
        private long _heroIdx;
        private string _heroName = string.Empty;
        private const int BUTTON_COLUMN_LIMIT = 2;
        private const int BUTTON_WIDTH = 216;
        private const int BUTTON_HEIGHT = 62;
        private const int DIVIDER_HEIGHT = 50;
        private const int WINDOWFRAME_DIVIDER_HEIGHT = 38;
        private const int WINDOWFRAME_HIGHT_BASIC = 122;
        private const string BUTTON_NAME = "Button";
        private const string DIVIDER_NAME = "Divider";
        public const string PrefabName = "UIPrefab_OtherHeroMenu";
        /// <summary>
        /// Set by the guild handlers just before a request is sent. The Guild.ResultCallback
        /// registered in _callbacksWhenOpen runs it once on a failed result to grey out the pressed
        /// button, then clears it.
        /// </summary>
        private System.Action _touchFailCallback;

        /// <summary>
        /// Fixed data for one button kind: the localized label, the sprite name used for the "icon"
        /// child, and the handler, which gets the hero index, hero name and pressed button.
        /// </summary>
        private class ButtonInfo
        {
            public ButtonInfo(string str_name, string str_icon, System.Action<long, string, ButtonHandler> callback_touchEvent)
            {
                name = str_name;
                icon = str_icon;
                touchEvent = callback_touchEvent;
            }
            public string name;
            public string icon;
            public System.Action<long, string, ButtonHandler> touchEvent;
        }

        /// <summary>
        /// The button kinds the menu can show. The enum name after "Button_" becomes the button's
        /// GameObject name.
        /// </summary>
        public enum ButtonType
        {
            HeroInfo,
            Whisper,
            FriendAdd,
            FriendManager,
            Block,
            Unblock,
            PartyInvite,
            PartyKick,
            PartyLeader,
            PartyLeave,
            PartySetting,
            GuildKick,
            GuildPromotion,
            GuildDemotion,
            GuildLeader,
            LeaderRequest,
            LeaderAssign,
            Bag,
            Follow,
            PowerSaveMode,
            ViewMode,
            Escape,
            DualPVP,
        };

        /// <summary>
        /// Selects which corner or edge of the window frame sits at the _pivot anchor. See
        /// ChangePivot for the offsets.
        /// </summary>
        public enum Pivot
        {
            Center,
            LeftUp,
            LeftDown,
            RightUp,
            RightDown
        };

        /// <summary>
        /// Static, so it is shared by every menu instance: a Follow location request is pending.
        /// The Follow handler sets it, and within this file only the timer callback
        /// _ShowPushMessage clears it.
        /// </summary>
        public static bool WaitingForOtherHeroLocation;
        #endregion Members

        #region Methods
        public OtherHeroMenu() : base(PO.UpdateType.Update)
        {
        }

        /// <summary>
        /// Init must run before any AddButton call, and must run only once, because Dictionary.Add
        /// throws on a duplicate key.
        /// </summary>
        private void Awake()
        {
            Init();

            // The _back object is the area behind the window, and clicking it closes the menu.
            ButtonHandler back_btn = ButtonHandler.Click(_back, v =>
            {
                Close();
            });
            back_btn.UseOffset = false;
            back_btn.UseSound = false;
            // The listener handle is kept so Close can release it. While it is registered, the
            // escape key reaches OnTouchEscapeKey.
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);

            // 프리팹이므로 하이어라키 뷰에 사용되지 않도록 가지고있는다.
            _obj_buttonPrefab.SetActive(false);
            _obj_dividerPrefab.SetActive(false);
        }

        private EscapeListenerInfo _escapeInfo;

        /// <summary>
        /// Fills _dicButtonInfo with one entry for each ButtonType. Labels are read from the string
        /// table here, once, when the menu wakes.
        /// </summary>
        private void Init()
        {
            // hero info menu
            _dicButtonInfo.Add(ButtonType.HeroInfo, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_HEROINFO), "icon_06", 
                new System.Action<long, string, ButtonHandler>(this._callback_HeroInfo)));
            // whisper menu
            _dicButtonInfo.Add(ButtonType.Whisper, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_WHISPER), "icon_13", 
                new System.Action<long, string, ButtonHandler>(this._callback_Whisper)));
            // friend add menu
            _dicButtonInfo.Add(ButtonType.FriendAdd, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_FRIEND_ADD), "icon_07", 
                new System.Action<long, string, ButtonHandler>(this._callback_FriendAdd)));
            // friend manager menu
            _dicButtonInfo.Add(ButtonType.FriendManager, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_FRIEND_MANAGER), "icon_08",
                new System.Action<long, string, ButtonHandler>(this._callback_FriendManager)));
            
            _dicButtonInfo.Add(ButtonType.Block, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_BLOCK), "icon_09",
                new System.Action<long, string, ButtonHandler>(this._callback_Block)));

            _dicButtonInfo.Add(ButtonType.Unblock, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_UNBLOCK), "icon_10",
                new System.Action<long, string, ButtonHandler>(this._callback_Unblock)));

            // party
            _dicButtonInfo.Add(ButtonType.PartyInvite, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_PARTY_INVITE), "icon_11", 
                new System.Action<long, string, ButtonHandler>(this._callback_PartyInvite)));
            _dicButtonInfo.Add(ButtonType.PartyKick, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_PARTY_KICK), "icon_12", 
                new System.Action<long, string, ButtonHandler>(this._callback_PartyKick)));
            _dicButtonInfo.Add(ButtonType.PartyLeader, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_PARTY_LEADER), "icon_16", 
                new System.Action<long, string, ButtonHandler>(this._callback_PartyLeader)));
            _dicButtonInfo.Add(ButtonType.PartyLeave, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_PARTY_LEAVE), "icon_12", 
                new System.Action<long, string, ButtonHandler>(this._callback_PartyLeave)));
            _dicButtonInfo.Add(ButtonType.PartySetting, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_PARTY_OPTION), "icon_23", 
                new System.Action<long, string, ButtonHandler>(this._callback_PartySetting)));
            // guild
            _dicButtonInfo.Add(ButtonType.GuildKick, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_GUILD_KICK), "icon_12", 
                new System.Action<long, string, ButtonHandler>(this._callback_GuildKick)));
            _dicButtonInfo.Add(ButtonType.GuildPromotion, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_GUILD_PROMOTION), "icon_14", 
                new System.Action<long, string, ButtonHandler>(this._callback_GuildPromotion)));
            _dicButtonInfo.Add(ButtonType.GuildDemotion, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_GUILD_DEMOTION), "icon_15", 
                new System.Action<long, string, ButtonHandler>(this._callback_GuildDemotion)));
            _dicButtonInfo.Add(ButtonType.GuildLeader, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_GUILD_LEADER), "icon_16", 
                new System.Action<long, string, ButtonHandler>(this._callback_GuildLeader)));

            // LDR
            _dicButtonInfo.Add(ButtonType.LeaderRequest, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_RVR_LEADER_REQUEST_TITLE), "icon_16",
                new System.Action<long, string, ButtonHandler>(this._callback_LeaderRequest)));
            _dicButtonInfo.Add(ButtonType.LeaderAssign, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_RVR_LEADER_SET_TITLE), "icon_16",
                new System.Action<long, string, ButtonHandler>(this._callback_LeaderAssign)));

            _dicButtonInfo.Add(ButtonType.Bag, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_BAG), "icon_bag",
                new System.Action<long, string, ButtonHandler>(this._callback_OpenBag)));

            _dicButtonInfo.Add(ButtonType.Follow, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_FOLLOW), "icon_32",
                new System.Action<long, string, ButtonHandler>(this._callback_OpenFollow)));

            _dicButtonInfo.Add(ButtonType.PowerSaveMode, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_BUTTON_POWERSAVING), "button_powersaving",
                new System.Action<long, string, ButtonHandler>(this._callback_ActivePowerSaveMode)));

            _dicButtonInfo.Add(ButtonType.ViewMode, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_TEXT_PHOTOMODE), "icon_ui_open",
                new System.Action<long, string, ButtonHandler>(this._callback_ViewMode)));

            _dicButtonInfo.Add(ButtonType.Escape, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_POPUP_ESCAPE_TITLE), "icon_portal_2",
               new System.Action<long, string, ButtonHandler>(this._callback_Escape)));

            _dicButtonInfo.Add(ButtonType.DualPVP, new ButtonInfo(StringTable.GetString(_ID_TextTable.T_HERO_MENU_BUTTON_DUAL), "icon_47",
               new System.Action<long, string, ButtonHandler>(this._callback_DualPVP)));
        }

        // 메뉴 닫기
        public void Close()
        {
            // The handle is set to null after release, so a second Close does not release it again
            // but still asks for the UI to be destroyed.
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }
            // Destruction goes through the main UI on the MIDDLE layer, which leads to OnDestroy
            // and the clearing of the static callbacks.
            Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<OtherHeroMenu>(Manager.Layer.MIDDLE, "");
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Clears the guild and party callback slots. Without this, later server events would
            // call Refresh on a destroyed menu.
            _callbacksWhenClose();
        }

        public void OnTouchEscapeKey()
        {
            Close();
        }

        /// <summary>
        /// True while the shown hero is in the block/unblock cooldown, in which case the Block or
        /// Unblock button was added disabled.
        /// </summary>
        private bool _blockRefresh;
        /// <summary>
        /// Polls the cooldown every frame. When the cooldown ends, it rebuilds the whole menu once
        /// so the Block or Unblock button comes back enabled.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if ( _blockRefresh && !Singleton<Account>.Instance.FriendContainer.IsBlockCoolTime(_heroIdx) )
            {
                _blockRefresh = false;
                this.Refresh();
            }
        }

        /// <summary>
        /// Adds elements to whatever is already in _elementList. Call it on a fresh menu, or
        /// through Refresh, which empties the list first. _isMyAlly must be set before this call,
        /// because the name color and most enable flags read it.
        /// </summary>
        public void SetMenu(long hero_idx, string hero_name)
        {
            _heroIdx = hero_idx;
            _heroName = hero_name;

            _label_name.text = hero_name;
            // Two colors tell an ally from a non-ally.
            _label_name.color = _isMyAlly ? Utility.hexToColor("41B98F") : Utility.hexToColor("FE5D5D");

            // Claims the static guild and party callback slots for this menu. Refresh re-enters
            // SetMenu, so they are assigned again on every rebuild.
            _callbacksWhenOpen();

            PO.GameMode.Type type = SingletonMB<World>.Instance.getCurrentGameModeType();
            // Party actions are disabled in the RVROccupy and HeadBattle modes.
            bool in_enableState = type != PO.GameMode.Type.RVROccupy && type != PO.GameMode.Type.HeadBattle;

            long my_hero_idx = Singleton<Account>.Instance.CurrentHeroData.HIDX;
            bool in_isPartyLeader = Singleton<Account>.Instance.PartyDataContainer.IsPartyLeader(my_hero_idx);
            bool in_isPartyMember = Singleton<Account>.Instance.PartyDataContainer.IsPartyMember(_heroIdx);

            // The menu for one's own hero has a separate button set and returns early. None of the
            // social, party-management or guild sections below apply.
            if (my_hero_idx == _heroIdx)
            {
                AddButton(ButtonType.HeroInfo, false);

                // The bag stays disabled inside the infinity tower.
                bool bag_enable = SingletonMB<World>.Instance != null && SingletonMB<World>.Instance.CurrentInifinityTower() == false;
                this.AddButton(ButtonType.Bag, bag_enable);
                this.AddButton(ButtonType.PartyLeave, in_isPartyMember && in_enableState);
                this.AddButton(ButtonType.PowerSaveMode, true);
                this.AddButton(ButtonType.PartySetting, in_isPartyLeader && in_enableState);
                this.AddButton(ButtonType.ViewMode, true);

                if (SingletonMB<World>.Instance.getGameMode().Type == PO.GameMode.Type.Field || SingletonMB<World>.Instance.getGameMode().Type == PO.GameMode.Type.GuildTerritory)
                {
                    // Only in Field or GuildTerritory modes. The button is disabled while the main
                    // hero has the escape cooldown buff.
                    AddButton(ButtonType.Escape, _checkEscapeBuffOff());
                }

                return;
            }
            
            this.AddButton(ButtonType.HeroInfo);
            this.AddButton(ButtonType.Whisper, _isMyAlly);

            // Friend add and friend manager are mutually exclusive, depending on whether the hero
            // is already a friend.
            if (Singleton<Account>.Instance.FriendContainer.IsFriend(_heroIdx) == true)
            {
                AddButton(ButtonType.FriendManager, _isMyAlly);
            }
            else
            {
                AddButton(ButtonType.FriendAdd, _isMyAlly);
            }

            // Block and unblock are mutually exclusive too. Both are disabled during the block
            // cooldown, which also arms the per-frame poll in update.
            if (Singleton<Account>.Instance.FriendContainer.IsBlockedHero(_heroIdx) == true)
            {
                _blockRefresh = Singleton<Account>.Instance.FriendContainer.IsBlockCoolTime(_heroIdx);
                AddButton(ButtonType.Unblock, !_blockRefresh && _isMyAlly );
            }
            else
            {
                _blockRefresh = Singleton<Account>.Instance.FriendContainer.IsBlockCoolTime(_heroIdx);
                AddButton(ButtonType.Block, !_blockRefresh && _isMyAlly );
            }

            // A party is treated as full at 4 or more members.
            bool in_partyFull = Singleton<Account>.Instance.PartyDataContainer.GetMemberDataList().Count >= 4;
            bool is_hidePartyInvite =
                in_isPartyMember ||
                (Singleton<Account>.Instance.PartyDataContainer.IsPartyMember(my_hero_idx) && !in_isPartyLeader) ||
                in_partyFull;
            this.AddButton(ButtonType.PartyInvite, !is_hidePartyInvite && in_enableState && _isMyAlly );
            this.AddButton(ButtonType.Follow, _isMyAlly);

            bool isNonePvP = false;
            bool isSafeZone = false;

            HeroRef myRef = SingletonMB<World>.Instance.getMainHero();

            // Faction checks need the target's unit to be loaded in the world. If it is not found,
            // the duel button falls through to the enabled branch.
            HeroRef otherRef = Singleton<UnitManager>.Instance.getHero(hero_idx);
            if (otherRef != null && otherRef.get() != null)
            {
                isSafeZone = otherRef.get().getFaction() == FactionGroupType.FGT_Non_PvP_1 || otherRef.get().getFaction() == FactionGroupType.FGT_Non_PvP_2;
                // Dueling is off when either hero is in one of the two non-PvP faction groups.
                isNonePvP = (isSafeZone || myRef.get().getFaction() == FactionGroupType.FGT_Non_PvP_1 || myRef.get().getFaction() == FactionGroupType.FGT_Non_PvP_2);

                // If both heroes are in PvP factions, the duel button is enabled only in Field or
                // GuildTerritory mode.
                AddButton(ButtonType.DualPVP, (SingletonMB<World>.Instance.getGameMode().Type == PO.GameMode.Type.Field || SingletonMB<World>.Instance.getGameMode().Type == PO.GameMode.Type.GuildTerritory) && !isNonePvP);
            }
            else
            {
                AddButton(ButtonType.DualPVP, true);
            }

            if (in_isPartyLeader && in_isPartyMember)
            {
                // party manager option
                this.AddDivider(StringTable.GetString(_ID_TextTable.T_HERO_MENU_DIVIDER_PARTY_LEADER));

                // 파티 멤버 추방 불가 던전
                bool is_dungeon = SingletonMB<World>.Instance.CurrentMapInfo.GameModeType == GameMode.Type.Dungeon_Elite ||
                    SingletonMB<World>.Instance.CurrentMapInfo.GameModeType == GameMode.Type.Dungeon_Single;
                // Kick is also disabled when the multi-raid logic says this member cannot be
                // kicked now.
                bool isEnablePartyMember = Logic.MultiRaid.KickablePartyMember(_heroIdx);

                // The leader hand-over button is disabled only by the game-mode rule, not by the
                // dungeon type.
                this.AddButton(ButtonType.PartyKick, !is_dungeon && in_enableState && isEnablePartyMember);
                this.AddButton(ButtonType.PartyLeader, in_enableState);
            }

            if (Singleton<Account>.Instance.GuildContainer.MyGuildData.GIDX > 0)
            {
                if (Singleton<Account>.Instance.GuildContainer.IsGuildMaster && Singleton<Account>.Instance.GuildContainer.IsGuildMember(_heroIdx))
                {
                    // guild manager option
                    this.AddDivider(StringTable.GetString(_ID_TextTable.T_HERO_MENU_DIVIDER_GUILD_LEADER));
                    this.AddButton(ButtonType.GuildKick);
                    // An admin target gets demotion, and any other member gets promotion.
                    bool is_admin = Singleton<Account>.Instance.GuildContainer.MyGuildData.AdminHIDXs.Contains(_heroIdx);
                    if (is_admin)
                    {
                        this.AddButton(ButtonType.GuildDemotion);
                    }
                    else
                    {
                        // Promotion is greyed out once the number of admins reaches
                        // SharedConstants.MAX_GUILD_ADMIN.
                        bool  is_adminlimit = Singleton<Account>.Instance.GuildContainer.MyGuildData.AdminHIDXs.Count >= SharedConstants.MAX_GUILD_ADMIN;
                        this.AddButton(ButtonType.GuildPromotion, !is_adminlimit);
                    }
                    this.AddButton(ButtonType.GuildLeader);
                }
            }

            GameMode.Base gameMode = SingletonMB<World>.Instance.getGameMode();
            // Leader buttons for occupation battles need the concrete RVROccupy mode object to ask
            // who leads.
            if (gameMode.Type == GameMode.Type.RVROccupy)
            {
                if (Singleton<Account>.Instance.CurrentHeroData.HIDX == _heroIdx)
                {
                    return;
                }

                // A failed cast is logged and the section is skipped, leaving the buttons added so
                // far.
                GameMode.RVROccupy RVROccupy_game_mode = gameMode as GameMode.RVROccupy;
                if (RVROccupy_game_mode == null)
                {
                    Logger.error("OtherHeroMenu.SetMenu - 게임모드 타입이 RVR_Occupy 인데 캐스팅에 실패했다.");
                    return;
                }

                if (RVROccupy_game_mode.IsLeader(Singleton<Account>.Instance.CurrentHeroData.HIDX))
                {
                    AddButton(ButtonType.LeaderAssign, _isMyAlly);
                }
                if (RVROccupy_game_mode.IsLeader(_heroIdx))
                {
                    this.AddButton(ButtonType.LeaderRequest, _isMyAlly);
                }
            }
        }

        /// <summary>
        /// Moves the whole menu root to a world position. The frame's placement relative to that
        /// point is then set by ChangePivot.
        /// </summary>
        public void SetPosition(Vector3 worldPos)
        {
            _menu.position = worldPos;
        }

        private bool _isMyAlly;
        public bool IsMyAlly
        {
            get { return _isMyAlly; }
            set { _isMyAlly = value; }
        }

        private Pivot _current_pivot;
        /// <summary>
        /// Offsets the _pivot child from the frame size so the chosen side of the window lands on
        /// the anchor. With a frame 184 high, Center gives y = 92 and LeftDown gives y = 184 with x
        /// at half the width. The choice is stored so Refresh can apply it again after the frame
        /// height changes.
        /// </summary>
        public void ChangePivot(Pivot pivot = Pivot.Center)
        {
            _current_pivot = pivot;
            switch (pivot)
            {
                case Pivot.Center:
                    _pivot.localPosition = new Vector3(0, _sprite_windowFrame.height / 2f);
                    break;
                case Pivot.LeftUp:
                    _pivot.localPosition = new Vector3(_sprite_windowFrame.width / 2, 0f);
                    break;
                case Pivot.LeftDown:
                    _pivot.localPosition = new Vector3(_sprite_windowFrame.width / 2, _sprite_windowFrame.height);
                    break;
                case Pivot.RightUp:
                    _pivot.localPosition = new Vector3(-_sprite_windowFrame.width / 2, 0f);
                    break;
                case Pivot.RightDown:
                    _pivot.localPosition = new Vector3(-_sprite_windowFrame.width / 2, _sprite_windowFrame.height);
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the menu from the current state: it destroys all elements, re-runs SetMenu for
        /// the same hero, and re-applies the pivot because the frame may have grown or shrunk.
        /// </summary>
        public void Refresh()
        {
            for (int i = 0; i < _elementList.Count; ++i)
            {
                UnityEngine.Object.Destroy(_elementList[i].gameObject);
            }
            // Object.Destroy takes effect only at the end of the frame. Clearing the list right
            // away keeps the old elements out of the layout that SetMenu recomputes.
            _elementList.Clear();

            this.SetMenu(this._heroIdx, this._heroName);
            this.ChangePivot(_current_pivot);
        }

        public long GetMenuHeroIdx()
        {
            return _heroIdx;
        }

        /// <summary>
        /// Clones the button prefab under _buttonParent and fills it from _dicButtonInfo. A
        /// disabled button is still added, but it gets a grey label, a faint icon (alpha 0.2) and a
        /// handler that is not enabled.
        /// </summary>
        private void AddButton(ButtonType type, bool isEnable = true)
        {
            GameObject button = UnityEngine.Object.Instantiate<GameObject>(_obj_buttonPrefab, _buttonParent);
            button.SetActive(true);
            // The "Button_" prefix is how _RefreshElementsPosition tells buttons apart from
            // dividers.
            button.name = string.Format("{0}_{1}", BUTTON_NAME, type.ToString());
            UILabel label = button.GetComponentInChildren<UILabel>();
            label.text = _dicButtonInfo[type].name;
            UISprite sprite = Utility.findChild(button, "icon").GetComponent<UISprite>();
            sprite.spriteName = _dicButtonInfo[type].icon;
            // The click closure captures the type but reads _heroIdx and _heroName when clicked,
            // so the handler always gets the hero the menu was last built for.
            ButtonHandler handler = ButtonHandler.Click(button, v =>
            {
                _dicButtonInfo[type].touchEvent(_heroIdx, _heroName, v);
            });
            handler.IsEnabled = isEnable;
            
            if (isEnable)
            {
                label.color = Utility.hexToColor("FFFFFFFF");
                sprite.alpha = 1f;
            }
            else
            {
                label.color = Utility.hexToColor("787878FF");
                sprite.alpha = 0.2f;
            }

            _elementList.Add(button);
            // The whole layout is recomputed after every addition, so the frame height is correct
            // even after the last element.
            _RefreshElementsPosition();
        }

        /// <summary>
        /// Adds a titled separator that starts a new section. The name gets the "Divider_" prefix
        /// so the layout treats it as a divider.
        /// </summary>
        private void AddDivider(string label)
        {
            GameObject button = UnityEngine.Object.Instantiate<GameObject>(_obj_dividerPrefab, _buttonParent);
            button.SetActive(true);
            button.name = string.Format("{0}_{1}", DIVIDER_NAME, label);
            button.GetComponentInChildren<UILabel>().text = label;

            _elementList.Add(button);
            _RefreshElementsPosition();
        }

        /// <summary>
        /// Lays out all elements from scratch on each call. The frame height restarts at 122 and
        /// grows with each extra row or divider. Buttons fill two columns 216 apart in rows 62
        /// tall. A divider sits 50 below the previous element, adds 38 to the frame, and starts a
        /// new row 50 below itself. For example, three buttons go to (0,0), (216,0) and (0,-62),
        /// and the frame grows to 122 + 62 = 184.
        /// </summary>
        private void _RefreshElementsPosition()
        {
            // sprite width & height init
            _sprite_windowFrame.height = WINDOWFRAME_HIGHT_BASIC;

            int label_width = 0;
            int label_height = 0;
            for (int count = _elementList.Count, i = 0; i < count; i++)
            {
                if (_elementList[i].name.Contains(BUTTON_NAME))// button
                {
                    _elementList[i].transform.localPosition = new Vector3(label_width, label_height);

                    // The first button of any row after the first adds one row height to the
                    // frame. The top row fits in the base height.
                    if (label_width == 0 && label_height < 0)
                    {
                        _sprite_windowFrame.height += BUTTON_HEIGHT;
                    }

                    // After the right column, the next button wraps to the left column one row
                    // lower.
                    if (label_width == BUTTON_WIDTH)
                    {
                        label_width = 0;
                        label_height -= BUTTON_HEIGHT;
                    }
                    else
                    {
                        label_width += BUTTON_WIDTH;
                    }
                }
                else// divider
                {
                    // A divider is placed from the element just before it in the list.
                    GameObject prev = _elementList[i - 1];

                    _elementList[i].transform.localPosition = new Vector3(0f, prev.transform.localPosition.y - DIVIDER_HEIGHT);
                    _sprite_windowFrame.height += WINDOWFRAME_DIVIDER_HEIGHT;

                    label_width = 0;
                    // The next button row starts below the divider in the left column. Because
                    // label_height is then negative, the first button after a divider also grows
                    // the frame.
                    label_height = (int)(_elementList[i].transform.localPosition.y - DIVIDER_HEIGHT);
                }
            }
        }
        #endregion Methods

        #region ButtonCallback
        /// <summary>
        /// void Method(long hIdx, string name, ButtonHandler btn)
        /// </summary>
        private void _callback_HeroInfo(long idx, string name, ButtonHandler btn)
        {
            // Asks the logic layer for the other hero's details, then closes the menu straight
            // away without waiting for a response.
            PO.Logic.Heroes.RequestOtherHeroInfo(idx);
            this.Close();
        }

        private void _callback_Whisper(long idx, string name, ButtonHandler btn)
        {
            if (Singleton<Account>.Instance.FriendContainer.IsBlockedHero(idx) == true)
            {
                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_MB_FRIEND_TITLE_BLOCK2), StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_FRIEND_BLOCK_WHISPER), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                return;
            }

            if (Singleton<Account>.Instance.FriendContainer.IsBlockedMe(idx) == true)
            {
                SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(_ID_TextTable.T_MB_FRIEND_TITLE_BLOCK2), StringTable.GetString(_ID_TextTable.T_MB_MESSAGE_FRIEND_BLOCK_WHISPER2), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
                return;
            }

            // The whisper target is set before the chat window opens, and the whisper channel is
            // then forced on even if the window was already open.
            Singleton<ChatManager>.Instance.SetWhisperHero(idx, name);
            WinChatting winChatting = SingletonMB<World>.Instance.getMainUI().GetWindow<WinChatting>(WinID.Chatting);
            if (winChatting.gameObject.activeSelf == false)
            {
                winChatting.Open();
            }
            winChatting.ChangeChatTypeForce(ChatMsgType.WHISPER);
            this.Close();
        }

        private void _callback_FriendAdd(long idx, string name, ButtonHandler btn)
        {
            PO.Logic.Friend.RequestFriendToOtherHero(idx, name);
            this.Close();
        }

        private void _callback_FriendManager(long idx, string name, ButtonHandler btn)
        {
            WinFriend winFriend = SingletonMB<World>.Instance.getMainUI().GetWindow<WinFriend>(WinID.Friend);
            winFriend.Open();
            this.Close();
        }

        private void _callback_Block(long idx, string name, ButtonHandler btn)
        {
            // The menu is not closed here. Close is handed to the block request, which controls
            // when it runs.
            PO.Logic.Friend.ReqBlockHero(true, idx, name, Close);
        }

        private void _callback_Unblock(long idx, string name, ButtonHandler btn)
        {
            PO.Logic.Friend.ReqBlockHero(false, idx, name, Close);
        }


        private void _callback_PartyInvite(long idx, string name, ButtonHandler btn)
        {
            PO.Logic.Party.RequestInviteToParty(idx);
            this.Close();
        }

        private void _callback_PartyKick(long idx, string name, ButtonHandler btn)
        {
            // Kick and leader hand-over leave the menu open. A party member change can then
            // rebuild it through Party.MemberRefreshCallback.
            PO.Logic.Party.KickPartyMember(idx, name);
        }
        
        private void _callback_PartyLeader(long idx, string name, ButtonHandler btn)
        {
            PO.Logic.Party.MandatePartyLeader(idx, name);
        }

        private void _callback_PartyLeave(long idx, string name, ButtonHandler btn)
        {
            PO.Logic.Party.ReqPartyLeavePopup();
            this.Close();
        }

        private void _callback_PartySetting(long idx, string name, ButtonHandler btn)
        {
            WindowBase winBase = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.PartySetting);
            WinPartySetting winPartySetting = winBase as WinPartySetting;
            winPartySetting.Open();

            Close();
        }

        private void _callback_GuildKick(long idx, string name, ButtonHandler btn)
        {
            // The guild request reads the member stored in SelectMemberData, so it must be set
            // before the request is sent. Find returns null when no member has this hero index.
            GuildMemberData member_data = Singleton<Account>.Instance.GuildContainer.GetGuildMemberList().Find(v => v.HeroDisplayData.HIDX == idx);

            // If the server reports failure, this greys out the pressed button. On success,
            // Guild.ResultCallback closes the menu.
            _touchFailCallback = () => {
                btn.IsEnabledWithColor = false;
            };

            Singleton<Account>.Instance.GuildContainer.SelectMemberData = member_data;

            PO.Logic.Guild.ReqExpelGuildMember();
        }
        
        private void _callback_GuildPromotion(long idx, string name, ButtonHandler btn)
        {
            // Promotion and demotion send the same ReqChangeGuildAdmin request, each for the
            // member selected just before it.
            GuildMemberData member_data = Singleton<Account>.Instance.GuildContainer.GetGuildMemberList().Find(v => v.HeroDisplayData.HIDX == idx);

            _touchFailCallback = () => {
                btn.IsEnabledWithColor = false;
            };
            
            Singleton<Account>.Instance.GuildContainer.SelectMemberData = member_data;
            
            PO.Logic.Guild.ReqChangeGuildAdmin();
        }
        
        private void _callback_GuildDemotion(long idx, string name, ButtonHandler btn)
        {
            GuildMemberData member_data = Singleton<Account>.Instance.GuildContainer.GetGuildMemberList().Find(v => v.HeroDisplayData.HIDX == idx);

            _touchFailCallback = () => {
                btn.IsEnabledWithColor = false;
            };

            Singleton<Account>.Instance.GuildContainer.SelectMemberData = member_data;

            PO.Logic.Guild.ReqChangeGuildAdmin();
        }

        private void _callback_GuildLeader(long idx, string name, ButtonHandler btn)
        {
            // Uses the same pattern for handing over the guild master role: it stores the member
            // in SelectMemberData, arms the failure callback, then sends the request.
            GuildMemberData member_data = Singleton<Account>.Instance.GuildContainer.GetGuildMemberList().Find(v => v.HeroDisplayData.HIDX == idx);

            _touchFailCallback = () => {
                btn.IsEnabledWithColor = false;
            };

            Singleton<Account>.Instance.GuildContainer.SelectMemberData = member_data;

            PO.Logic.Guild.ReqTurnOverGuildMaster();
        }

        private void _callback_LeaderRequest(long idx, string name, ButtonHandler btn)
        {
            // Only the name is sent when asking a leader for leadership. Assigning leadership
            // sends both the index and the name.
            PO.Logic.RVROccupy.Req_Occupy_Leader_Require(name);
            this.Close();
        }

        private void _callback_LeaderAssign(long idx, string name, ButtonHandler btn)
        {
            PO.Logic.RVROccupy.Req_Occupation_Change_Leader(idx, name);
            this.Close();
        }

        private void _callback_OpenBag(long idx, string name, ButtonHandler btn)
        {
            // The bag opens through the main menu widget, if there is one. The menu closes in
            // either case.
            WigMainMenu wigMainMenu = SingletonMB<World>.Instance.getMainUI().WigMainMenu;
            if (wigMainMenu != null)
            {
                wigMainMenu.OpenMainMenu(WinID.Bag);
            }
            this.Close();
        }

        private void _callback_OpenFollow(long idx, string name, ButtonHandler btn)
        {
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            // Following is ignored silently while the main hero has a mez buff, and the menu stays
            // open.
            if(hero.get().getBuffManager().HasMezBuff())
            {
                return;
            }

            // If an earlier location request is still pending, a system message is shown and the
            // menu closes without sending a new request.
            if (WaitingForOtherHeroLocation)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(262206);
                Close();
                return;
            }

            WaitingForOtherHeroLocation = true;
            // After 3 seconds, _ShowPushMessage clears the pending flag and posts its message,
            // whether or not the location answer has arrived.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(3f, _ShowPushMessage);

            // The menu closes right after this call, so the response closure uses only its
            // captured idx and name, not the menu's fields.
            PO.Logic.Map.ReqOtherCharacterLocationInfo(idx, (zonePParamId, destPosition) =>
            {
                // For these two zones, navigation goes ahead only if the guild territory is valid
                // for the target. Otherwise a system message is shown instead.
                if (zonePParamId == 325600 || zonePParamId == 738312)
                {
                    if (!PO.Logic.Map.IsValidGuildTerritory(idx))
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(98994);
                        return;
                    }
                }

                // The zone parameter id is cast straight to a map id so the navigator can route to
                // the target's reported position.
                PO.Logic.Map.SetNavigator((_ID_Map)zonePParamId, new Vector3(destPosition.x, destPosition.y, destPosition.z), name);
            });
            this.Close();
        }

        /// <summary>
        /// Timer callback for Follow. It does nothing if the flag was already cleared. Otherwise it
        /// clears the flag and posts a system message, logging an error if the world is gone.
        /// </summary>
        private void _ShowPushMessage()
        {
            if (!WaitingForOtherHeroLocation)
            {
                return;
            }

            WaitingForOtherHeroLocation = false;
            if (SingletonMB<World>.Instance != null)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(262207);
            }
            else
            {
                Logger.error("World.Instance가 null 이다!!!");
            }
        }
        /// <summary>
        /// The guild and party logic each hold a single callback slot. Assigning them here means
        /// the most recently built menu gets member refreshes and guild results, until
        /// _callbacksWhenClose clears them.
        /// </summary>
        private void _callbacksWhenOpen()
        {
            PO.Logic.Guild.MemberRefreshCallback = () =>
            {
                this.Refresh();
            };
            
            PO.Logic.Party.MemberRefreshCallback = () =>
            {
                this.Refresh();
            };
            
            // On a successful guild action, the menu closes. On failure, it runs the pending
            // per-button callback once and then drops it.
            PO.Logic.Guild.ResultCallback = (result) =>
            {
                if (result)
                {
                    this.Close();
                    return;
                }
                
                if (_touchFailCallback != null)
                {
                    _touchFailCallback();
                    _touchFailCallback = null;
                }
            };
        }

        private void _callback_ActivePowerSaveMode(long idx, string name, ButtonHandler btn)
        {
            // Nothing happens if the power-save window cannot be found or is already active.
            // Otherwise the window opens, and the menu closes only after power-save setup
            // completes.
            WinPowerSave power = (WinPowerSave)SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.PowerSave);
            if(power != null)
            {
                if (power.isActiveAndEnabled)
                    return;

                PO.Logic.PowerSaveMode.InitPowerSaveMode(() =>
                {
                    power.Init();
                    power.Open(WinID.NONE, true, 0, true);
                    Close();
                });
            }
        }

        private void _callback_ViewMode(long idx, string name, ButtonHandler btn)
        {
            Singleton<Manager>.Instance.ShowViewMode();
            Close();
        }

        /// <summary>
        /// Shows a yes/no box and closes the menu at once. The box stays up, and only its confirm
        /// button sends the emergency escape request.
        /// </summary>
        private void _callback_Escape(long idx, string name, ButtonHandler btn)
        {
            string title = StringTable.GetString(_ID_TextTable.T_POPUP_ESCAPE_TITLE);
            string message = StringTable.GetString(_ID_TextTable.T_POPUP_ESCAPE_INFO);

            var msgBox = SingletonMB<MessageBoxManager>.Instance.Show(title, message, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
            msgBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(_ID_TextTable.T_COMMON_CONFIRM), () => {
                PO.Network.Interface.sender<PO.Network.IGameSender>().ReqEscapeEmergency();
            });
            msgBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(_ID_TextTable.T_COMMON_CANCEL), () => {
                // EMPTY!
            });

            Close();
        }

        private void _callback_DualPVP(long idx, string name, ButtonHandler btn)
        {
            PO.Logic.DuelPVP.ReqHeroDuelInvite(idx);
            Close();
        }

        /// <summary>
        /// Returns false only when the main hero reference passes Ref.check and the hero has the
        /// escape cooldown buff. In any other case the escape button stays enabled.
        /// </summary>
        private bool _checkEscapeBuffOff()
        {
            HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();
            if (Ref.check(heroRef) && heroRef.get().getBuffManager().HasBuff(_ID_Buff.BUFF_Escape_Cooltime))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Releases all three static slots taken in _callbacksWhenOpen, so later events do not
        /// reach this destroyed menu.
        /// </summary>
        private void _callbacksWhenClose()
        {
            PO.Logic.Guild.MemberRefreshCallback = null;
            PO.Logic.Party.MemberRefreshCallback = null;
            PO.Logic.Guild.ResultCallback = null;
        }
        #endregion ButtonCallback
    }
}
