/*
 * Runs the macro chat window, which has two tabs: general macros and the user's editable macros,
 * each in its own reusable scroll grid. InitMacroWidget reloads the general list whenever the
 * current map changes. On its first call only, it also wires the buttons and asks ChatManager for
 * the user macros. Each list is turned into MacroChatCellData rows whose callbacks lead back here.
 * A favorite change saves the preference, reorders the list through ChatManager and rebuilds the
 * grid, and a send is forwarded to ChatManager. Cached slot arrays let the owner lock or release
 * every send button at once.
 */
using UnityEngine;

namespace PO.UI
{
    public class WigMacroChat : Widget
    {
        [SerializeField]
        private GameObject GeneralTabButton;
        [SerializeField]
        private GameObject UserTabButton;
        [SerializeField]
        private UISprite GeneralTabButtonBackground;
        [SerializeField]
        private UISprite UserTabButtonBackground;
        [SerializeField]
        private UIReuseScrollView GeneralMacroReuseScrollView;
        [SerializeField]
        private UIReuseScrollView UserMacroReuseScrollView;
        [SerializeField]
        private UIReuseGrid GeneralMacroReuseGrid;
        [SerializeField]
        private UIReuseGrid UserMacroReuseGrid;

        [SerializeField]
        private GameObject CloseButton;

        /// <summary>
        /// Which tab is shown. It is -1 before any tab is chosen, so the first tab click always
        /// applies; after that it is 0 or 1, matching the ACTIVE_ constants and the cases in
        /// _ActiveScrollView.
        /// </summary>
        private int _active_button_state = -1;
        /// <summary>
        /// Set on the first InitMacroWidget call, so button handlers are registered and user macros
        /// are requested only once.
        /// </summary>
        private bool _is_init;
        /// <summary>
        /// Map resource ID that the general list was last loaded for; with -1 at the start, the
        /// first call with any other ID loads the list.
        /// </summary>
        private int _prev_map_id = -1;
        /// <summary>
        /// Slot components found under each grid when its view is built with is_call_back false.
        /// The lock and release methods use them; each stays null until its view has been built.
        /// </summary>
        private MacroChatSlot[] _general_macro_chat_slots;
        private MacroChatSlot[] _user_macro_chat_slots;

        private System.Collections.Generic.List<MacroChatNode> _general_macro_data_list;
        private System.Collections.Generic.List<UserMacroChatNode> _user_macro_data_list;

        private const int INITIAL_TAB_BUTTON_INDEX = 0;

        private const int ACTIVE_GENERAL_MACRO = 0;
        private const int ACTIVE_USER_MACRO = 1;
        /// <summary>
        /// Slot count passed to SaveFavoritePreference for user macros; for general macros the
        /// current list size is passed instead.
        /// </summary>
        private const int USER_MACRO_LIMIT = 10;
        private const string CLICK_BACKGROUND_NAME = "window_select_3";
        private const string DEFAULT_BACKGROUND_NAME = "button_tap_1";

        public WigMacroChat()
            : base(PO.UpdateType.None)
        {
        }

        /// <summary>
        /// Can be called repeatedly. The general part runs only when ChatManager and World exist
        /// and the map differs from the last one seen: it reloads the list, rebuilds the grid and
        /// selects the general tab. The tab call does nothing if that tab is already active.
        /// </summary>
        public void InitMacroWidget()
        {
            if (Singleton<ChatManager>.Instance != null && SingletonMB<World>.Instance != null && SingletonMB<World>.Instance.CurrentMapResourceID != _prev_map_id)
            {
                _prev_map_id = SingletonMB<World>.Instance.CurrentMapResourceID;

                _general_macro_data_list = Singleton<ChatManager>.Instance.GetGeneralMacroText();
                _InitGeneralMacroView(false);
                _ClickGeneralTabButton();
            }

            if (!_is_init)
            {
                if (GeneralTabButton != null)
                {
                    ButtonHandler.Click(GeneralTabButton, _ClickGeneralTabButton);
                }

                if (UserTabButton != null)
                {
                    ButtonHandler.Click(UserTabButton, _ClickUserTabButton);
                }

                if (CloseButton != null)
                {
                    ButtonHandler.Click(CloseButton, _ClickCloseButton);
                }

                _is_init = true;

                if (Singleton<ChatManager>.Instance != null)
                {
                    // User macros arrive through this callback, and the user grid is built only
                    // when it runs.
                    Singleton<ChatManager>.Instance.GetUserMacroTexts((System.Collections.Generic.List<UserMacroChatNode> user_macro_data_list) =>
                    {
                        _user_macro_data_list = user_macro_data_list;

                        //유저 매크로 데이터를 받아온 후 Initialize
                        if (!UserMacroReuseScrollView.gameObject.activeInHierarchy)
                        {
                            // The view is hidden here, so it is switched on while the grid is
                            // built, because GetComponentsInChildren skips inactive objects by
                            // default. This lets the slots be found; the view is then hidden
                            // again.
                            UserMacroReuseScrollView.gameObject.SetActive(true);
                            _InitUserMacroView(false);
                            UserMacroReuseScrollView.gameObject.SetActive(false);
                        }
                        else
                        {
                            _InitUserMacroView(false);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Locks each cached slot's send button on both tabs; a tab whose view was never built is
        /// skipped.
        /// </summary>
        public void LockAllSendButton()
        {
            if (_general_macro_chat_slots != null)
            {
                for (int i = 0, length = _general_macro_chat_slots.Length; i < length; ++i)
                {
                    _general_macro_chat_slots[i].LockSendButton();
                }
            }

            if (_user_macro_chat_slots != null)
            {
                for (int i = 0, length = _user_macro_chat_slots.Length; i < length; ++i)
                {
                    _user_macro_chat_slots[i].LockSendButton();
                }
            }
        }

        /// <summary>
        /// Releases each cached slot, and each slot re-applies its own enable rule.
        /// </summary>
        public void ReleaseAllSendButton()
        {
            if (_general_macro_chat_slots != null)
            {
                for (int i = 0, length = _general_macro_chat_slots.Length; i < length; ++i)
                {
                    _general_macro_chat_slots[i].ReleaseSendButton();
                }
            }

            if (_user_macro_chat_slots != null)
            {
                for (int i = 0, length = _user_macro_chat_slots.Length; i < length; ++i)
                {
                    _user_macro_chat_slots[i].ReleaseSendButton();
                }
            }
        }

        /// <summary>
        /// Rebuilds the general grid from _general_macro_data_list: clears it, adds one cell data
        /// per node in list order, then refreshes all cells. General rows leave Index at 0, and
        /// UniqueIndex carries the node's Index. When is_call_back is true, as after a favorite
        /// change, the scroll position and the cached slot array are kept so the user's place in
        /// the list does not jump.
        /// </summary>
        private void _InitGeneralMacroView(bool is_call_back)
        {
            GeneralMacroReuseGrid.InitData(null);
            GeneralMacroReuseGrid.ClearItem(false);

            for (int i = 0, length = _general_macro_data_list.Count; i < length; ++i)
            {
                MacroChatCellData cell_data = new MacroChatCellData();
                cell_data.UniqueIndex = _general_macro_data_list[i].Index;
                cell_data.FavoriteState = _general_macro_data_list[i].IsFavorite;
                cell_data.Text = _general_macro_data_list[i].MacroText;
                cell_data.RefreshGeneralCallback = _Refresh_General_Macro_Callback;
                cell_data.SendCallback = _SendCallback;

                GeneralMacroReuseGrid.AddItem(cell_data, false);
            }

            GeneralMacroReuseGrid.UpdateAllCellData(false);

            if (!is_call_back)
            {
                GeneralMacroReuseScrollView.ResetPosition();

                _general_macro_chat_slots = GeneralMacroReuseGrid.GetComponentsInChildren<MacroChatSlot>();
            }
        }

        /// <summary>
        /// Works like the general rebuild, except that each row is marked as a user slot and its
        /// Index is its position in the current list, which the slot uses to save its text. After a
        /// favorite reorder the positions change, and they are reassigned here.
        /// </summary>
        private void _InitUserMacroView(bool _is_call_back)
        {
            UserMacroReuseGrid.InitData(null);
            UserMacroReuseGrid.ClearItem(false);

            for (int i = 0, length = _user_macro_data_list.Count; i < length; ++i)
            {
                MacroChatCellData cell_data = new MacroChatCellData();
                cell_data.Index = i;
                cell_data.IsUserMacroSlot = true;
                cell_data.UniqueIndex = _user_macro_data_list[i].Index;
                cell_data.FavoriteState = _user_macro_data_list[i].IsFavorite;
                cell_data.Text = _user_macro_data_list[i].MacroText;
                cell_data.RefreshUserCallback = _Refresh_User_Macro_Callback;
                cell_data.SendCallback = _SendCallback;

                UserMacroReuseGrid.AddItem(cell_data, false);
            }

            UserMacroReuseGrid.UpdateAllCellData(false);

            if (!_is_call_back)
            {
                UserMacroReuseScrollView.ResetPosition();

                _user_macro_chat_slots = UserMacroReuseGrid.GetComponentsInChildren<MacroChatSlot>();
            }
        }

        //MacroChatSlot의 CallBack
        private void _Refresh_General_Macro_Callback(bool favorite_state, int index)
        {
            // Handles a general favorite toggle. It records the toggle in ChatManager with the
            // general flag (false) and the current list size, gets a favorite-ordered copy of the
            // list into ordered_list, makes that copy the source list and rebuilds the grid in
            // place. Without ChatManager nothing changes beyond the slot's own cell data.
            if (Singleton<ChatManager>.Instance != null)
            {
                int slot_count = 0;

                if (_general_macro_data_list != null)
                {
                    slot_count = _general_macro_data_list.Count;
                }

                //ChatManager에 즉시 반영, favorite의 값이 true인지 false인지는 서버에 아직 중요하지 않음
                Singleton<ChatManager>.Instance.SaveFavoritePreference(favorite_state, false, slot_count, index);

                //UI상 정렬 순서도 즉시 갱신해 주어야 함.
                System.Collections.Generic.List<MacroChatNode> ordered_list = new System.Collections.Generic.List<MacroChatNode>();
                Singleton<ChatManager>.Instance.ApplyGeneralFavoriteOrder(ref _general_macro_data_list, ref ordered_list);
                _general_macro_data_list = ordered_list;

                //Init Grid
                _InitGeneralMacroView(true);
            }
        }

        //MacroChatSlot의 CallBack
        private void _Refresh_User_Macro_Callback(bool favorite_state, int index, string text)
        {
            // Handles a user favorite toggle or text edit. It updates the node whose Index equals
            // the row's UniqueIndex with the new text and flag, and logs an error if no node
            // matches. It then saves the preference with the user flag (true) and the fixed limit
            // of 10, reorders the list and rebuilds the user grid in place.
            if (_user_macro_data_list != null)
            {
                UserMacroChatNode tmp = _user_macro_data_list.Find(w => w.Index == index);

                if (tmp != null)
                {
                    tmp.MacroText = text;
                    tmp.IsFavorite = favorite_state;
                }
                else
                {
                    Logger.error("사용자 매크로에서 갱신이 필요한 UserMacroChatNode를 찾을 수 없습니다. Index : {0}", index);
                }
            }

            if (Singleton<ChatManager>.Instance != null)
            {
                Singleton<ChatManager>.Instance.SaveFavoritePreference(favorite_state, true, USER_MACRO_LIMIT, index);

                //UI상 정렬 순서도 즉시 갱신해 주어야 함.
                System.Collections.Generic.List<UserMacroChatNode> ordered_list = new System.Collections.Generic.List<UserMacroChatNode>();
                Singleton<ChatManager>.Instance.ApplyUserFavoriteOrder(ref _user_macro_data_list, ref ordered_list);
                _user_macro_data_list = ordered_list;

                //Init Grid
                _InitUserMacroView(true);
            }
        }

        /// <summary>
        /// Forwards a send from any row; the index is -1 for user macros and the macro's
        /// UniqueIndex for general ones.
        /// </summary>
        private void _SendCallback(int index, string contents)
        {
            if (Singleton<ChatManager>.Instance != null)
            {
                Singleton<ChatManager>.Instance.SendMessageCallbackFromMacro(index, contents);
            }
        }

        private void _ClickGeneralTabButton(ButtonHandler _handler)
        {
            _ClickGeneralTabButton();
        }

        /// <summary>
        /// Selecting the tab that is already active is ignored. Otherwise both tab backgrounds are
        /// reset, the chosen one is highlighted, and its scroll view is shown.
        /// </summary>
        private void _ClickGeneralTabButton()
        {
            // 이미 해당 탭 활성화 상태이면, 클릭 임팩트 없음.
            if (_active_button_state == ACTIVE_GENERAL_MACRO)
            {
                return;
            }

            _active_button_state = ACTIVE_GENERAL_MACRO;
            _InitButtonBackground();

            if (GeneralTabButtonBackground != null)
{
                GeneralTabButtonBackground.spriteName = CLICK_BACKGROUND_NAME;
            }

            _ActiveScrollView(ACTIVE_GENERAL_MACRO);
        }

        private void _ClickUserTabButton(ButtonHandler _handler)
        {
            _ClickUserTabButton();
        }

        /// <summary>
        /// Only hides this widget's GameObject. The lists and the init flag are kept, so a later
        /// InitMacroWidget call reloads general macros only if the map has changed.
        /// </summary>
        private void _ClickCloseButton(ButtonHandler _handler)
        {
            this.gameObject.SetActive(false);
        }

        private void _ClickUserTabButton()
        {
            // 이미 해당 탭 활성화 상태이면, 클릭 임팩트 없음.
            if (_active_button_state == ACTIVE_USER_MACRO)
            {
                return;
            }

            _active_button_state = ACTIVE_USER_MACRO;
            _InitButtonBackground();

            if (UserTabButtonBackground != null)
            {
                UserTabButtonBackground.spriteName = CLICK_BACKGROUND_NAME;
            }

            _ActiveScrollView(ACTIVE_USER_MACRO);
        }

        private void _InitButtonBackground()
        {
            if (GeneralTabButtonBackground != null)
            {
                GeneralTabButtonBackground.spriteName = DEFAULT_BACKGROUND_NAME;
            }

            if (UserTabButtonBackground != null)
            {
                UserTabButtonBackground.spriteName = DEFAULT_BACKGROUND_NAME;
            }
        }

        /// <summary>
        /// Shows one of the two scroll views; any state other than 0 or 1 changes nothing.
        /// </summary>
        private void _ActiveScrollView(int state)
        {
            switch (state)
            {
                case 0:
                    GeneralMacroReuseScrollView.gameObject.SetActive(true);
                    UserMacroReuseScrollView.gameObject.SetActive(false);
                    break;
                case 1:
                    GeneralMacroReuseScrollView.gameObject.SetActive(false);
                    UserMacroReuseScrollView.gameObject.SetActive(true);
                    break;
            }
        }
    }
}
