using System.Collections.Generic;
using Shared;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// Chat window: shows the messages of one channel in its WigChatListArea, sends what is typed
	/// (or picked from a macro) on that channel, and reuses the message lines it creates.
	/// </summary>
	public class WinChatting : WindowBase
	{
		[SerializeField]
		private WigChatListArea _chatListArea;

		[SerializeField]
		private GameObject _displayInfoPrefab;

		private ChatMsgType _chatMsgType = ChatMsgType.ALLIANCE;
		/// <summary>
		/// Lines handed back through ReturnDisplayInfo wait here; _Add takes from this stack before
		/// it instantiates a new line from the prefab.
		/// </summary>
		private readonly Stack<ChatDisplayInfo> _displayInfoPool = new Stack<ChatDisplayInfo>();

		public WinChatting() : base(WinID.Chatting, UpdateType.None) { }

		protected override void Awake()
		{
			base.Awake();
			if (_chatListArea == null)
				_chatListArea = FindWidgetInChildren<WigChatListArea>();
			_chatListArea.SetCallbackContentSubmit(_OnContentSubmit);
		}

		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();
			_Fill();
		}

		protected override void OnCloseWindow()
		{
			// The window registers its callback on every open (through _Fill), so it must
			// unregister on close, or a closed window would keep adding received lines.
			Singleton<ChatManager>.Instance.UnregisterCallbackMessageReceived(_chatMsgType, _OnMessageReceived);
			base.OnCloseWindow();
		}

		/// <summary>Switches the window to the given channel and shows its messages.</summary>
		public void ChangeChatTypeForce(ChatMsgType chatMsgType)
		{
			// The callback is registered per channel, so it has to be removed under the old
			// channel before _chatMsgType changes; after the assignment the old registration could
			// no longer be named.
			Singleton<ChatManager>.Instance.UnregisterCallbackMessageReceived(_chatMsgType, _OnMessageReceived);
			_chatMsgType = chatMsgType;
			_Fill();
		}

		public void RefreshWhisperDestName(string name)
		{
			_chatListArea.SetWhisperDestName(name);
		}

		public void RefreshMegaphone()
		{
			// Only the MEGAPHONE channel turns the megaphone on; every other channel turns it off.
			_chatListArea.SetEnableMegaphone(_chatMsgType == ChatMsgType.MEGAPHONE);
			_RefreshInput();
		}

		public void OnContentSubmitFromMacro(int index, string contents)
		{
			// The macro passes the index first; _OnContentSubmit takes the text first.
			_OnContentSubmit(contents, index);
		}

		/// <summary>Takes back a message line the list no longer shows, for reuse.</summary>
		public void ReturnDisplayInfo(ChatDisplayInfo displayInfo)
		{
			displayInfo.Reset();
			displayInfo.gameObject.SetActive(false);
			displayInfo.transform.parent = this.transform;
			_displayInfoPool.Push(displayInfo);
		}

		private void _Fill()
		{
			ChatManager chatManager = Singleton<ChatManager>.Instance;
			chatManager.RegisterCallbackMessageReceived(_chatMsgType, _OnMessageReceived);

			bool whisper = _chatMsgType == ChatMsgType.WHISPER;
			_chatListArea.SetWhisperMode(whisper);
			if (whisper)
				RefreshWhisperDestName(chatManager.destWhisperHeroName);
			RefreshMegaphone();

			// The list is emptied before the stored messages of the channel are added, so lines of
			// the previous channel do not stay.
			_chatListArea.Clear();
			List<ChatData> list = chatManager.GetListChatDataInfo(_chatMsgType);
			if (list != null)
			{
				for (int i = 0; i < list.Count; ++i)
					_Add(list[i]);
			}
			// Repositioning runs once after the whole history is added, not once per line.
			_chatListArea.Reposition(true);
		}

		private void _RefreshInput()
		{
			// SYSTEM, NOTICE and ALL only show messages; every other channel can type and send.
			bool enable = _chatMsgType != ChatMsgType.SYSTEM && _chatMsgType != ChatMsgType.NOTICE && _chatMsgType != ChatMsgType.ALL;
			Shared.HeroData hero = Singleton<Account>.Instance.CurrentHeroData;
			// With no hero loaded yet the input is driven as if the chat state were normal.
			Shared.ChatState state = hero == null ? Shared.ChatState.CHAT_STATE_NORMAL : (Shared.ChatState)hero.ChatState;
			_chatListArea.SetEnableInputAndSend(enable, enable, state);
		}

		private void _OnMessageReceived(ChatData chatData)
		{
			_Add(chatData);
			_chatListArea.Reposition(false);
		}

		private void _Add(ChatData chatData)
		{
			// The prefab must carry a ChatDisplayInfo, or GetComponent gives null and Init fails.
			ChatDisplayInfo displayInfo = _displayInfoPool.Count > 0
				? _displayInfoPool.Pop()
				: UnityEngine.Object.Instantiate(_displayInfoPrefab).GetComponent<ChatDisplayInfo>();
			displayInfo.Init(chatData);
			_chatListArea.AddDisplayInfo(displayInfo);
		}

		private void _OnContentSubmit(string contents, int index)
		{
			// Null or empty text sends nothing.
			if (string.IsNullOrEmpty(contents))
				return;

			ChatManager chatManager = Singleton<ChatManager>.Instance;
			switch (_chatMsgType)
			{
				case ChatMsgType.MEGAPHONE: chatManager.ChatMessageMegaphone(contents, true, index); break;
				case ChatMsgType.FIELD: chatManager.ChatMessageField(contents, true, index); break;
				case ChatMsgType.WHISPER: chatManager.ChatMessageWhisper(contents, true, index); break;
				case ChatMsgType.PARTY: chatManager.ChatMessageParty(contents, true, index); break;
				case ChatMsgType.GUILD: chatManager.ChatMessageGuild(contents, true, index); break;
				// Any channel not listed, including the initial ALLIANCE, is sent as a normal
				// message.
				default: chatManager.ChatMessageNormal(contents, true, index); break;
			}
		}
	}
}
