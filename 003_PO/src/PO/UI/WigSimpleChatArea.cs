/*
 * Keeps the last ten chat messages of the inspector-chosen types and shows them as one NGUI-markup
 * string in a UITextList. Start registers a receive callback per enabled type, plus option and
 * refresh callbacks that both rebuild the text. Remove unregisters them while the ChatManager
 * singleton still exists. Each rebuild clears the list, then filters messages by chat-type
 * visibility and the player's language bitmask. It formats the remaining messages with colours and
 * tags and adds them as a single newline-joined entry. Tapping the input button opens the chatting
 * window and keeps ChatManager.OpenedChatUI true while it is open.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System.Text;

namespace PO.UI
{
    public class WigSimpleChatArea : Widget
    {
        [SerializeField]
        private GameObject _objChatInputButton;

        [SerializeField]
        private UITextList _textList;

        /// <summary>
        /// Message types this area subscribes to. Start and Remove walk the same list, so it must
        /// not change between them.
        /// </summary>
        [SerializeField]
        private List<ChatMsgType> _enableChatMsgTypes = new List<ChatMsgType>();

        private UILabel labelForCalculate = null;
        /// <summary>
        /// Received messages, oldest first, capped at ten by OnChatTextReceived.
        /// </summary>
        private List<ChatData> _chat_data_list = new List<ChatData>();
        /// <summary>
        /// Used only as the builder's starting capacity; a StringBuilder grows past it when needed.
        /// </summary>
        private const int FINAL_TEXT_LIMIT = 500;
        const string CRLF = "\n";
        StringBuilder _final_text_builder = new StringBuilder(FINAL_TEXT_LIMIT);

        public WigSimpleChatArea()
            : base(UpdateType.None)
        {
        }
        /// <summary>
        /// Lets subclasses choose their update type; the megaphone area passes UpdateType.Update.
        /// </summary>
        public WigSimpleChatArea(UpdateType type)
            : base(type)
        {
        }

        protected override void Awake()
        {
            base.Awake();
            var button = ButtonHandler.Click(_objChatInputButton, OnTouchChatInputButton);
            if (button != null)
                button.UseOffset = false;

            // Clears the text list so no entries from the prefab show before the first message
            // arrives.
            _textList.Clear();
       }

        protected override void Start()
		{
			base.Start();
            
            for (int i = 0; i < _enableChatMsgTypes.Count; ++i)
            {
                // Every type is tied to the same virtual handler, so a subclass override gets the
                // messages of all types.
                ChatManager.Instance.RegisterCallbackMessageReceived(_enableChatMsgTypes[i], OnChatTextReceived);
            }
            ChatManager.Instance.RegisterCallbackApplySimpleChatOption(UpdateChatArea);
            ChatManager.Instance.RegisterCallbackRefreshSimpleChat(UpdateChatArea);

            // The extra label is added in Start and copies the text list's font and size. It is
            // disabled, so it never draws.
            labelForCalculate = _textList.gameObject.AddComponent<UILabel>();
            labelForCalculate.enabled = false;
            labelForCalculate.bitmapFont = _textList.textLabel.bitmapFont;
            labelForCalculate.fontSize = _textList.textLabel.fontSize;
            labelForCalculate.overflowMethod = UILabel.Overflow.ResizeFreely;
        }

		public override void Remove()
		{
			base.Remove();
			// Guards the unregistration in case the ChatManager singleton is already gone during
			// teardown.
			if (Singleton<ChatManager>.Instance != null)
			{
				for (int i = 0; i < _enableChatMsgTypes.Count; ++i)
				{
					ChatManager.Instance.UnregisterCallbackMessageReceived(_enableChatMsgTypes[i], OnChatTextReceived);
				}

				ChatManager.Instance.UnregisterCallbackApplySimpleChatOption();
                ChatManager.Instance.UnregisterCallbackRefreshSimpleChat();
			}
		}

        public void Refresh()
        {
		}

        public void UpdateChatArea()
        {
            // The same builder is emptied and reused on every rebuild rather than allocated each
            // time.
            _final_text_builder.Remove(0, _final_text_builder.Length);
            _textList.Clear();

            int filter = -1;
            int languageFilter = Options.GetLanguageFilter();
            var chatDataCount = _chat_data_list.Count;
            for (int i = 0; i < chatDataCount; ++i)
            {
                if (ChatManager.Instance.IsShowChatType(_chat_data_list[i].messageType))
                {
                    // The separator is appended once the type check passes, before the language
                    // checks below decide whether the message itself is appended.
                    if(i > 0)
                        _final_text_builder.Append(CRLF);

                    PParam3.PParamData_One.LanguageType language = PParam3.PParamData_One.LanguageType.LT_English;
                    // When the message's language code maps to a LanguageType, its bit must be set
                    // in the filter. For example, a language with value 2 gives filter 4, which
                    // passes only if languageFilter has bit 4 set.
                    if (Options.TranslateLanguageType(_chat_data_list[i].languageType, out language))
                    {
                        filter = (1 << (int)language);
                        if ((languageFilter & filter) == filter)
                        {
                            _SetMessage(i);
                        }
                    }
                    else
                    {
                        // For codes that do not map, a message in the player's own language code
                        // always shows. Otherwise it shows only if the LT_ETC bit is set.
                        string myLangCode = Options.GetMyLanguageCode();
                        filter = 1 << (int)PParam3.PParamData_One.LanguageType.LT_ETC;

                        if (myLangCode == _chat_data_list[i].languageType)
                        {
                            _SetMessage(i);
                            continue;
                        }
                        if ((languageFilter & filter) == filter)
                        {
                            _SetMessage(i);
                            continue;
                        }
                    }
                }
            }
            // The whole filtered history goes in as one list entry, replacing the entries removed
            // by Clear above.
            _textList.Add(_final_text_builder.ToString());
        }

        private void _SetMessage(int index)
        {
            string msg = _chat_data_list[index].srcMessage;
            _final_text_builder.Append(_ApplyMessageFormat(_chat_data_list[index], msg));
        }
        
        /// <summary>
        /// NOTICE and SYSTEM messages get the channel colour and channel name before the text.
        /// Other messages get the sender's name in Config's own-name or other-name colour, then the
        /// text in the channel colour. Item-link messages are wrapped in underline tags first.
        /// </summary>
        private string _ApplyMessageFormat(ChatData recvChatDataInfo, string message)
        {
            string channelColor = ChatManager.GetMessageColor(recvChatDataInfo.messageType);
            string nameColor = recvChatDataInfo.isMine ? Config.MiniChatMyNameColor : Config.MiniChatOtherNameColor;

            string finalMessage = string.Empty;
            if (recvChatDataInfo.messageType == ChatMsgType.NOTICE || recvChatDataInfo.messageType == ChatMsgType.SYSTEM)
            {
                finalMessage = string.Format("[{0}][{1}] {2}[-]", channelColor, ChatManager.GetChannelString(recvChatDataInfo.messageType), message);
            }
            else
            {
                if (ChatManager.GetUserChatMessageType(ref recvChatDataInfo) == ChatManager.UserChatMessageType.ItemLink)
                {
                    message = string.Format("[#u]{0}[/u]", message);
                }
                finalMessage = string.Format("[{0}][[FF]{1}[FF]][-][{2}] {3}[-]", nameColor, recvChatDataInfo.senderName, channelColor, message);
            }

            return finalMessage;
        }

        /// <summary>
        /// Messages flagged isHistory are dropped before they reach the list. The megaphone
        /// subclass overrides this to filter by language first.
        /// </summary>
        public virtual void OnChatTextReceived(ChatData recvChatDataInfo)
        {
            // 캐쉬방이나 길드방에서 옛날에 받았던 메시지는 보이지 않도록 처리해야 한다.
            if (recvChatDataInfo.isHistory)
            {
                return;
            }
            _chat_data_list.Add(recvChatDataInfo);

            // Removing index 0 drops the oldest entry, so an eleventh message pushes out the
            // first.
            if (_chat_data_list.Count > 10)
            {
                _chat_data_list.RemoveAt(0);
            }
            // Every accepted message triggers a full rebuild of the text.
            UpdateChatArea();
        }

        private void OnTouchChatInputButton(ButtonHandler touchedButton)
        {
            // The owning UI base is cast to WorldMainUI to get the chatting window.
            var window = (_ownerBase as WorldMainUI).GetWindow(WinID.Chatting);

            if (World.Instance != null)
            {
                // The open and close callbacks keep ChatManager.OpenedChatUI in step with whether
                // the chatting window is shown.
                window.addOpenCallback((WindowBase w) =>
                    {
                        ChatManager.OpenedChatUI = true;
                    });

                window.addCloseCallback((WindowBase w) =>
                    {
                        ChatManager.OpenedChatUI = false;
                    });

                window.Open();
            }
        }

        /// <summary>
        /// While the area is selected, the joypad is disabled and the hero is stopped, so typing
        /// doesn't move the character. Deselecting turns the joypad back on.
        /// </summary>
        private void OnSelect(bool isSelected)
        {
            if (isSelected)
            {
                World.Instance.getMainUI().WigJoypad.disable();
                HeroController.Instance.stop();
            }
            else
            {
                World.Instance.getMainUI().WigJoypad.enable();
            }
        }
    }
}
