/*
 * Drives one row of the macro chat list, showing either a fixed general macro in a label or an
 * editable user macro in an input field. UpdateData binds the row to a MacroChatCellData and picks
 * the mode. Edits, favorite toggles and send clicks write back into that shared cell data and are
 * reported through its callbacks, and user text is also saved through ChatManager. Long text is
 * cut to a fixed width with a trailing ellipsis. A lock flag lets the owning widget hold the send
 * button off across rebinds until it is released.
 */
using System.Text.RegularExpressions;
using UnityEngine;

namespace PO.UI
{
    public class MacroChatSlot : UIReuseScrollViewCell
    {
        // Slot의 공통 UI
        [SerializeField]
        private GameObject FavoriteButton;
        [SerializeField]
        private UISprite FavoriteButtonBackground;

        // 일반 매크로용 UI
        [SerializeField]
        private UILabel GeneralMacroText;

        // 사용자 매크로용 UI
        [SerializeField]
        private UIInput UserMacroText;
        [SerializeField]
        private UILabel UserMacroDefaultText;

        // Send Button
        [SerializeField]
        private GameObject SendButtonDeActive;
        [SerializeField]
        private GameObject SendButton;

        /// <summary>
        /// While true, _SetSendButtonState does nothing, so rebinding or editing cannot change the
        /// send button until ReleaseSendButton clears the flag.
        /// </summary>
        private bool _is_button_lock;
        /// <summary>
        /// Set by UpdateData; the input handlers registered in Awake read it, so a bind has to
        /// happen before the user can focus the input.
        /// </summary>
        private MacroChatCellData _cell_data;
        private string _default_text = string.Empty;
        /// <summary>
        /// Output of _ProcessDisplayText: the given text, or its shortened form with the suffix
        /// when it is too wide.
        /// </summary>
        private string _display_text = string.Empty;

        /// <summary>
        /// TEXT_OVERFLOW_START_LIMIT caps how many characters are kept before the suffix;
        /// TEXT_OVERFLOW_LIMIT is the summed glyph width plus spacing beyond which text gets cut.
        /// </summary>
        private const int TEXT_OVERFLOW_START_LIMIT = 32;
        private const float TEXT_OVERFLOW_LIMIT = 305f;
        private const string TEXT_OVERFLOW_SUFFIX = "...";
        private const string FAVORITE_ACTIVE_BACKGROUND = "icon_favorite_2";
        private const string FAVORITE_DEACTIVE_BACKGROUND = "icon_favorite_1";

        public bool FavoriteState => _cell_data != null && _cell_data.FavoriteState;

        /// <summary>
        /// Registers the button handlers and shortens the placeholder text once; the placeholder
        /// starts hidden and UpdateData decides whether it shows.
        /// </summary>
        void Awake()
        {
            ButtonHandler.Click(FavoriteButton, _ClickFavoriteButton);
            ButtonHandler.Click(SendButton, _ClickSendButton);

            _default_text = StringTable.GetString(326113);
            _ProcessDisplayText(_default_text);
            UserMacroDefaultText.text = _display_text;
            UserMacroDefaultText.enabled = false;

            UserMacroText.label.text = string.Empty;

            // On focus, the input's shortened display text is replaced with the full stored text,
            // so editing starts from the whole macro and not from the ellipsis form.
            UserMacroText.onSelect.Add(new EventDelegate(() =>
            {
                UserMacroDefaultText.enabled = false;

                if (!string.IsNullOrEmpty(_cell_data.Text))
                {
                    UserMacroText.Set(_cell_data.Text);
                }
            }));

            // On blur, an empty input clears the text and favorite flag, shows the placeholder and
            // disables sending. Otherwise the full text is kept in the cell data while the input
            // shows the shortened form. Either way the owner is notified and the text is saved by
            // list position (Index), not by UniqueIndex.
            UserMacroText.onDeselect.Add(new EventDelegate(() =>
            {
                //상태 처리
                if (UserMacroText.value == string.Empty)
                {
                    _cell_data.Text = string.Empty;
                    UserMacroDefaultText.enabled = true;
                    _cell_data.FavoriteState = false;
                    _SetFavoriteState();
                    _SetSendButtonState(false);
                }
                else
                {
                    _cell_data.Text = UserMacroText.value;
                    UserMacroDefaultText.enabled = false;
                    _ProcessDisplayText(_cell_data.Text);
                    UserMacroText.value = _display_text;
                    _SetSendButtonState(true);
                }
                //콜백
                if (_cell_data.RefreshUserCallback != null)
                {
                    _cell_data.RefreshUserCallback(_cell_data.FavoriteState, _cell_data.UniqueIndex, _cell_data.Text);
                }

                if (Singleton<ChatManager>.Instance != null)
                {
                    Singleton<ChatManager>.Instance.SaveUserMacro(_cell_data.Index, _cell_data.Text);
                }
                else
                {
                    Logger.error("ChatManager.Instance에 접근할 수 없습니다.");
                }
            }));
        }

        /// <summary>
        /// Rebinds this reused cell to new data. The mode, favorite icon, text and send button are
        /// set from the data because the cell may still show an earlier row. General slots get an
        /// enabled send button; user slots get one only when they have text. While the lock is
        /// held, the send button stays as it is.
        /// </summary>
        public override void UpdateData(IReuseCellData CellData)
        {
            _cell_data = CellData as MacroChatCellData;

            //즐겨찾기 상태 갱신
            _SetFavoriteState();

            if (_cell_data.IsUserMacroSlot)
            {
                _SetUserMacroMode();

                //텍스트 상태 갱신
                if (!string.IsNullOrEmpty(_cell_data.Text))
                {
                    _ProcessDisplayText(_cell_data.Text);
                    UserMacroText.value = _display_text;
                    UserMacroDefaultText.enabled = false;
                    _SetSendButtonState(true);
                }
                else
                {
                    UserMacroText.value = string.Empty;
                    UserMacroDefaultText.enabled = true;
                    _SetSendButtonState(false);
                }
            }
            else
            {
                _SetGeneralMacroMode();
                _SetSendButtonState(true);

                //텍스트 상태 갱신
                _ProcessDisplayText(_cell_data.Text);
                GeneralMacroText.text = _display_text;
            }
        }

        // Send Button을 잠급니다. (서버 딜레이를 기다려야 할 경우 클라 딜레이가 종료되더라도 Lock해야 함)
        public void LockSendButton()
        {
            // The button is switched off before the flag is set, because once the flag is set
            // _SetSendButtonState ignores calls.
            _SetSendButtonState(false);
            _is_button_lock = true;
        }

        // Send Button을 풀어줍니다.
        public void ReleaseSendButton()
        {
            // The flag is cleared first so the following state calls take effect; the same enable
            // rule as UpdateData is then applied.
            _is_button_lock = false;
            if (_cell_data.IsUserMacroSlot)
            {
                //유저 매크로 입력 공간은 값이 없을 경우 Lock해야 함
                if (!string.IsNullOrEmpty(_cell_data.Text))
                {
                    _SetSendButtonState(true);
                }
                else
                {
                    _SetSendButtonState(false);
                }
            }
            else
            {
                _SetSendButtonState(true);
            }
        }

        /// <summary>
        /// Sums each character's glyph width plus the label's horizontal spacing. The first time
        /// the total passes the limit, the text is cut before that character, or at 32 characters
        /// if the overflow comes later, and "..." is appended. Example: crossing at index 20 gives
        /// characters 0 to 19 plus "..."; crossing at index 40 gives characters 0 to 31 plus "...".
        /// Text that never crosses is kept whole.
        /// </summary>
        private void _ProcessDisplayText(string target_text)
        {
            _display_text = target_text;
            // The general label gets the text and pushes its settings into NGUIText so the widths
            // are measured with that label's font. This happens for user slots too, while that
            // label is hidden.
            GeneralMacroText.text = _display_text;
            GeneralMacroText.UpdateNGUIText();

            NGUIText.Prepare(target_text);
            NGUIText.Update();
            int prev_char = 0;
            float text_width = 0f;

            for (int i = 0, length = target_text.Length; i < length; i++)
            {
                text_width += NGUIText.GetGlyphWidth(target_text[i], prev_char, 1f) + GeneralMacroText.spacingX;

                if (text_width > TEXT_OVERFLOW_LIMIT)
                {
                    int overflow_index = i;
                    string replace_string = string.Empty;

                    if (i > TEXT_OVERFLOW_START_LIMIT)
                    {
                        overflow_index = TEXT_OVERFLOW_START_LIMIT;
                    }

                    for (int x = 0; x < overflow_index; x++)
                    {
                        replace_string += target_text[x];
                    }

                    replace_string += TEXT_OVERFLOW_SUFFIX;

                    _display_text = replace_string;
                    break;
                }
            }
        }

        /// <summary>
        /// Maps the favorite flag to the icon sprite; does nothing when no data is bound.
        /// </summary>
        private void _SetFavoriteState()
        {
            if (_cell_data != null)
            {
                if (_cell_data.FavoriteState)
                {
                    FavoriteButtonBackground.spriteName = FAVORITE_ACTIVE_BACKGROUND;
                }
                else
                {
                    FavoriteButtonBackground.spriteName = FAVORITE_DEACTIVE_BACKGROUND;
                }
            }
        }

        private void _SetGeneralMacroMode()
        {
            GeneralMacroText.gameObject.SetActive(true);
            UserMacroText.gameObject.SetActive(false);
        }

        private void _SetUserMacroMode()
        {
            GeneralMacroText.gameObject.SetActive(false);
            UserMacroText.gameObject.SetActive(true);
        }

        /// <summary>
        /// Shows either the live send button or its inactive counterpart, so exactly one of the two
        /// is visible.
        /// </summary>
        private void _SetSendButtonState(bool state)
        {
            if (_is_button_lock)
            {
                return;
            }

            SendButton.SetActive(state);
            SendButtonDeActive.SetActive(!state);
        }

        /// <summary>
        /// Toggles the favorite flag, updates the icon at once, and then hands the new state to the
        /// owner, which reorders and rebuilds the list. An empty user slot cannot be marked as a
        /// favorite, matching the blur handler that clears the flag when the text is erased.
        /// </summary>
        private void _ClickFavoriteButton(ButtonHandler _handler)
        {
            if (_cell_data != null)
            {
                if (_cell_data.IsUserMacroSlot && string.IsNullOrEmpty(UserMacroText.value))
                {
                    return;
                }

                _cell_data.FavoriteState = !_cell_data.FavoriteState;
                _SetFavoriteState();

                //임시적으로 즉시 아이콘 상태 변경 처리, Refresh Callback 수신 완료 시 Data로 갱신됨
                _UpdateFavoriteIconState(_cell_data.FavoriteState);

                if (_cell_data.IsUserMacroSlot)
                {
                    if (_cell_data.RefreshUserCallback != null)
                    {
                        _cell_data.RefreshUserCallback(_cell_data.FavoriteState, _cell_data.UniqueIndex, _cell_data.Text);
                    }
                    else
                    {
                        Logger.error("유저 매크로 재정렬 CallBack이 등록되어 있지 않습니다.");
                    }
                }
                else
                {
                    if (_cell_data.RefreshGeneralCallback != null)
                    {
                        _cell_data.RefreshGeneralCallback(_cell_data.FavoriteState, _cell_data.UniqueIndex);
                    }
                    else
                    {
                        Logger.error("일반 매크로 재정렬 CallBack이 등록되어 있지 않습니다.");
                    }
                }
            }
        }

        //버튼 이미지 처리
        private void _UpdateFavoriteIconState(bool state)
        {
            if (state)
            {
                FavoriteButtonBackground.spriteName = FAVORITE_ACTIVE_BACKGROUND;
            }
            else
            {
                FavoriteButtonBackground.spriteName = FAVORITE_DEACTIVE_BACKGROUND;
            }
        }

        /// <summary>
        /// Sends the stored full text, not the shortened display text. The pattern removes any
        /// "[M:" followed by 2 to 8 characters and "]", as well as the literal "[M:-]". For
        /// example, "hi[M:ab] there" becomes "hi there". User slots pass -1 as the index; general
        /// slots pass their UniqueIndex.
        /// </summary>
        private void _ClickSendButton(ButtonHandler _handler)
        {
            if (string.IsNullOrEmpty(_cell_data.Text)) return;

            //남아 있을 수 있는 잘못된 커맨드 문자열 처리
            string replace_text = Regex.Replace(_cell_data.Text, @"\[M:.{2,8}\]|\[M:-\]", string.Empty);

            if (_cell_data != null && _cell_data.SendCallback != null)
            {
                if (_cell_data.IsUserMacroSlot)
                {
                    _cell_data.SendCallback(-1, replace_text);
                }
                else
                {
                    _cell_data.SendCallback(_cell_data.UniqueIndex, replace_text);
                }
            }
        }
    }
}
