/*
 * Builds a selectable list of the supported languages and applies a change only after the player
 * confirms. Awake hides the button template, wires the change, font-license and chat-language
 * buttons, and calls Refresh. Refresh destroys the old buttons and clones one per language that
 * has a name and is not blocked. The current language is highlighted and cannot be picked. Tapping
 * a language stores its type in select, and the change button uses that value to set the option
 * and restart.
 */
using PParam3;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigLanguageOptions : Widget
    {
        [SerializeField]
        private UnityEngine.GameObject _buttonPrefab;
        [SerializeField]
        private UIGrid _grid;
        [SerializeField]
        private UnityEngine.GameObject _changeButton;
        [SerializeField]
        private UnityEngine.GameObject _btnFontLicense;
        [SerializeField]
        private UnityEngine.GameObject _btnChatLang;


        #region Fields
        //Set by _touchButtonList when a language button is clicked
        private int select;

        /// <summary>
        /// Maps each listed language to its cloned button, so selection can be turned back into a
        /// language type.
        /// </summary>
        private Dictionary<PParamData_One.LanguageType, OptionButton> _dicBtn = new Dictionary<PParamData_One.LanguageType, OptionButton>(Comparer.OptionsLanguageTypeComparer.Instance);
        #endregion

        public WigLanguageOptions() : base(UpdateType.None)
        {
        }

        #region Override
        protected override void Awake()
        {
            base.Awake();

            // The template stays inactive so it is never shown in the grid; only its clones are
            // activated.
            this._buttonPrefab.SetActive(false);

            ButtonHandler.Click(this._changeButton, this._changeLanguage);

            // Both optional buttons may be left unassigned in the inspector, so they are wired
            // only when present.
            if (this._btnFontLicense != null)
            {
                ButtonHandler.Click(this._btnFontLicense, this._touchFontLicense);
            }

            if (this._btnChatLang != null)
            {
                ButtonHandler.Click(this._btnChatLang, this._touchChatLanguage);
            }

            this.Refresh();
        }
        #endregion

        #region Refresh
        //Called on awake
        public void Refresh()
        {
            this._clear();
            foreach (var item in PParam.Instance.GetAllData_SupportLanguage())
            {
                // Languages with an empty name, or ones blocked by ContentsFilter, get no button.
                if (string.IsNullOrEmpty(item.Value.Language)) continue;
                PParamData_One.LanguageType tempLangType = (PParamData_One.LanguageType)item.Value.Type;
                if (ContentsFilter.IsBlock_Language(tempLangType)) continue;
                OptionButton button = this._setLanguageButton(item.Value.Language, Options.GetLanguageType() == tempLangType);
                // Dictionary.Add throws if the data yields the same language type twice.
                this._dicBtn.Add(tempLangType, button);
            }

            // Reposition lays out the newly parented clones in the grid.
            this._grid.Reposition();
        }
        #endregion

        #region Clear
        private void _clear()
        {
            using (Dictionary<PParamData_One.LanguageType, OptionButton>.Enumerator enumerator = this._dicBtn.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    // Each button is deactivated before Destroy, because Destroy only takes effect
                    // at the end of the frame and the button should vanish now.
                    enumerator.Current.Value.gameObject.SetActive(false);
                    UnityEngine.Object.Destroy(enumerator.Current.Value.gameObject);
                }
            }
            this._dicBtn.Clear();

            //Clears the selected Widget index from choice
            this.select = -1;
        }
        #endregion

        #region Language Change Event
        private void _changeLanguage(ButtonHandler touched)
        {
            // With select at -1, the change button does nothing. Because the current language's
            // button has no callback, select can only hold another language.
            if (this.select < 0) return;

            string title = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_LANGUAGE_POPUP_TITLE);
            string desc = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_OPTIONS_LANGUAGE_POPUP_DESC);

            MessageBox obj = SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
            obj.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM), delegate ()
            {
                // The previous language is read before it is overwritten and is passed to the
                // restart.
                PParamData_One.LanguageType _lang_type = Options.GetLanguageType();
                Options.SetLanguageType((PParamData_One.LanguageType)this.select);

                Main.RestartOnLanguageOption(_lang_type);
            });
            obj.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CANCEL), delegate ()
            {
            });
        }

        private void _touchFontLicense(ButtonHandler touched)
        {
        }

        private void _touchChatLanguage(ButtonHandler touched)
        {
            // Opens the chat-language window from the main UI.
            WinOptionChat winOptionChat = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.OptionChat) as WinOptionChat;
            winOptionChat.Open(WinID.NONE, true);
        }
        #endregion

        private void _touchButtonList(OptionButton btn)
        {
            using (Dictionary<PParamData_One.LanguageType, OptionButton>.Enumerator enumerator = this._dicBtn.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    // Every button is deselected except the tapped one, and select takes that
                    // button's key; a button whose key is 3 sets select to 3.
                    enumerator.Current.Value.SetSelect(enumerator.Current.Value == btn, false);
                    if (enumerator.Current.Value == btn)
                    {
                        this.select = (int)enumerator.Current.Key;
                    }
                }
            }
        }

        private OptionButton _setLanguageButton(string label, bool current)
        {
            GameObject newTarg = UnityEngine.Object.Instantiate(this._buttonPrefab);
            newTarg.SetActive(true);
            // After reparenting, scale and position are reset, because assigning transform.parent
            // keeps the world transform.
            newTarg.transform.parent = this._grid.transform;
            newTarg.transform.localScale = Vector3.one;
            newTarg.transform.localPosition = Vector3.zero;

            OptionButton component = newTarg.GetComponent<OptionButton>();
            component.SetLabel(label, false);
            component.SetSelect(false);
            component.SetLabelColor(current);
            // The current language's button gets no callback, so tapping it never changes select.
            if (!current)
            {
                component.SetCallback(new Action<OptionButton>(this._touchButtonList));
            }

            ButtonHandler component2 = newTarg.GetComponent<ButtonHandler>();
            if (component2 != null)
            {
                component2.UseOffset = false;
            }

            // Only the current language gets the highlighted background sprite.
            UISprite spr = Utility.findChildComponent<UISprite>(newTarg, "Back");
            if (spr != null)
                spr.spriteName = current ? "window_select_4" : "window_07";

            return component;
        }

    }
}
