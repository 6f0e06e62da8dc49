/*
 * Drives the chat list panel of the chat window: it keeps the shown chat lines in order of chat
 * index, wires the input line and the send buttons, and keeps the scroll view in place as lines
 * are added. Entries come from the owning WinChatting through AddDisplayInfo and go back to it
 * through its ReturnDisplayInfo when trimmed or cleared. Typed text is checked against a byte
 * limit on each change, and the last accepted text is kept in a static field, so it survives the
 * widget being rebuilt. Dragging from the top of the list and releasing there again sets a flag;
 * once scrolling stops, it asks ChatManager for guild chat history.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace PO.UI
{
	public class WigChatListArea : Widget
	{
		// ------------------------------------------------
		// [#. Serializable members(using inspector)]

		[SerializeField]
		private UIInput _inputChatContentLine;

		[SerializeField]
		private UILabel _labelWhisperDestName;

		[SerializeField]
		private GameObject _objWhisperArea;

		[SerializeField]
		private GameObject _objButtonSendEnable;

		[SerializeField]
		private GameObject _objMegaphoneEnable;

		[SerializeField]
		private GameObject _objSendLabelEnable;

		[SerializeField]
		private GameObject _objButtonSendDisable;

		[SerializeField]
		private GameObject _objMegaphoneDisable;

		[SerializeField]
		private GameObject _objSendLabelDisable;

		[SerializeField]
		private GameObject _objParagraphGrid;

		[SerializeField]
		private UIPanel _scrollViewPanel;

		[SerializeField]
		private UIScrollView _scrollView;

		[SerializeField]
		private SpringPanel _scrollViewSpringPanel;

		[SerializeField]
		private GameObject _inputLabel;

		[SerializeField]
		private UITable _table;

		// [#. Serializable members(using inspector)]
		// ------------------------------------------------

		private List<ChatDisplayInfo> _displayInfoList = null;
		/// <summary>
		/// Set through SetCallbackContentSubmit; OnChatContentSubmit does nothing while it is null.
		/// </summary>
		private System.Action<string, int> _onChatContentSubmit = null;

		private const int INPUT_CHARACTER_LIMIT = 105;          // limit char count by bytes (for String.Getbyte().count > 105 => 100	*int = 4byte = 400	/ english char = 1byte	 / korean char = 2byte)

		/// <summary>
		/// Static, so every instance shares it: Awake puts it back into the input field, and
		/// ResetText clears it.
		/// </summary>
		private static string _prev_input_text = string.Empty;

		private bool _chatEnableType = false;
		private Shared.ChatState _chatState = Shared.ChatState.CHAT_STATE_NORMAL;

		/// <summary>
		/// Set by OnDragStarted when a drag begins with the list at its top end; read and cleared
		/// by OnDragFinished.
		/// </summary>
		private bool _isTopScrollStart = false;
		/// <summary>
		/// Raised by OnDragFinished and consumed once by OnStoppedMoving, so each qualifying drag
		/// sends at most one history request.
		/// </summary>
		private bool _isReserveSendChatHistroy = false;
		private bool _dragging = false;

		public WigChatListArea() : base(UpdateType.Update)
		{

		}

		// [Inherited Methods]
		protected override void Awake()
		{
			base.Awake();

			ButtonHandler.Click(_objButtonSendEnable, (v) =>
			{
				OnChatContentSubmit();
			});

			// The disabled send button does not send; it opens a popup that explains why chat is
			// locked.
			ButtonHandler.Click(_objButtonSendDisable, (v) =>
			{
				ShowEnableCondition();
			}).UseOffset = false;

			_inputChatContentLine.onChange.Add(new EventDelegate(CheckInputLimit));

			_displayInfoList = new List<ChatDisplayInfo>(); 

			_labelWhisperDestName.text = "";
			SetWhisperMode(false);

			_scrollView.onDragStarted = OnDragStarted;
			_scrollView.onDragFinished = OnDragFinished;
			_scrollView.onStoppedMoving = OnStoppedMoving;

			_inputChatContentLine.defaultText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_CHAT_DEFAULT_MESSAGE);

			// Restores text typed before the widget was rebuilt, since _prev_input_text outlives
			// the instance.
			if (!string.IsNullOrEmpty(_prev_input_text))
			{
				_inputChatContentLine.value = _prev_input_text;
			}
		}

		public override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();
		}

		public override void OnCloseWindowDone()
		{
			base.OnCloseWindowDone();
			// Takes focus off the input field when the window finishes closing.
			_inputChatContentLine.isSelected = false;
		}

		// [Inherited Methods]

		public void UpdateChattingMessageDateTime()
		{
			if (_displayInfoList == null || _displayInfoList.Count == 0)
				return;

			// Only the day of month of the first entry is compared, so the dates of all entries
			// are refreshed only when that day differs from today's. It is called every frame from
			// update.
			if (DateTime.Now.Day == _displayInfoList[0].GetDay())
				return;

			for (int ix = 0; ix < _displayInfoList.Count; ++ix)
			{
				_displayInfoList[ix].UpdateDate();
			}
		}

		public void AddDisplayInfo(ChatDisplayInfo newDisplayInfo)
		{
			ChatDisplayInfo first = null;

			if (_displayInfoList.Count > 0)
				first = _displayInfoList[0];

			// Check the insert direction
			bool asFirstSibling = false;
			// An entry whose chat index is lower than the current first entry's index goes to the
			// front, as older history; any other entry is appended at the end.
			if (first != null)
			{
				if (first.GetChatIndex() > newDisplayInfo.GetChatIndex())
				{
					asFirstSibling = true;
				}
			}

			// Setting the New Display Info
			newDisplayInfo.gameObject.transform.parent = _objParagraphGrid.transform;
			newDisplayInfo.gameObject.transform.localPosition = Vector3.zero;
			newDisplayInfo.gameObject.transform.localScale= Vector3.one;

			// Moving the sibling to the front keeps the grid's order the same as the list's order
			// at index 0.
			if (asFirstSibling)
				newDisplayInfo.gameObject.transform.SetAsFirstSibling();

			newDisplayInfo.gameObject.SetActive(true);
			newDisplayInfo.UpdataWidgetCollider();
			newDisplayInfo.GetComponent<UIDragScrollView>().scrollView = _scrollView;

			if (asFirstSibling)
			{
				_displayInfoList.Insert(0, newDisplayInfo);
			}
			else
			{
				_displayInfoList.Add(newDisplayInfo);
			}

			// Object Pullin
			if (Config.ChatDisplayCount <= _displayInfoList.Count)
			{
				int popinIndex = asFirstSibling ? _displayInfoList.Count - 1 : 0;
				var popinObj = _displayInfoList[popinIndex];
				_displayInfoList.RemoveAt(popinIndex);
				(_ownerWindow as WinChatting).ReturnDisplayInfo(popinObj);
			}
		}

		public void ApplyLanguageFilter()
		{
			ChatData chatData = null;
			int optionFilter = Options.GetLanguageFilter();
			int checkFilter = -1;

			// For each entry that has chat data, a translatable language type maps to bit 1 <<
			// type of the option filter. For example, type 2 gives mask 4, and a filter of 5 keeps
			// the entry shown.
			for (int ix = _displayInfoList.Count, count = 0; count < ix; count++)
			{
				chatData = _displayInfoList[count].GetChatData();
				if(chatData != null)
				{
					PParam3.PParamData_One.LanguageType myLanguageType = PParam3.PParamData_One.LanguageType.LT_English;
					if (Options.TranslateLanguageType(chatData.languageType, out myLanguageType))
					{
						checkFilter = 1 << (int)myLanguageType;
						if ((optionFilter & checkFilter) == checkFilter)
						{
							_displayInfoList[count].gameObject.SetActive(true);
						}
						else
						{
							_displayInfoList[count].gameObject.SetActive(false);
						}
					}
					else
					{
						// Chat in the player's own language code always stays visible; other
						// untranslatable languages are shown or hidden by bit 16 of the filter.
						if(Options.GetMyLanguageCode() == chatData.languageType)
						{
							_displayInfoList[count].gameObject.SetActive(true);
						}
						else
						{
							checkFilter = 1 << 16;
							if ((optionFilter & checkFilter) == checkFilter)
							{
								_displayInfoList[count].gameObject.SetActive(true);
							}
							else
							{
								_displayInfoList[count].gameObject.SetActive(false);
							}
						}							
					}
				}
			}
		}

		public void Clear()
		{
			// Entries go back to the owning window rather than being destroyed, so they can be
			// reused.
			for (int ix = 0; ix < _displayInfoList.Count; ++ix)
			{
				(_ownerWindow as WinChatting).ReturnDisplayInfo(_displayInfoList[ix]);
			}
			_displayInfoList.Clear();
		}

        public void SetCallbackContentSubmit(System.Action<string, int> callback)
        {
			_onChatContentSubmit = callback;
        }

        public void Reposition(bool forceInitScrollPosition)
		{
			// Bounds are taken before the table repositions, so history mode can measure the old
			// content height.
			var oldDaragRange = _scrollView.bounds;
			bool bMoveBottom = false;
			if (forceInitScrollPosition) // 초기화
			{
				bMoveBottom = true;
			}
			else if (_dragging)
			{
				bMoveBottom = false;
			}
			else if (0.98 <= _scrollView.verticalScrollBar.value)
			{
				bMoveBottom = true;
			}

			var savePositionY = _scrollView.transform.localPosition;

			_table.Reposition();
			_scrollView.ResetPosition();

			// History Mode면 딱 유지 시킨다.
			if (Singleton<ChatManager>.Instance.IsChatHistoryMode)
			{
				var newDragRange = _scrollView.bounds;
				var nowPos = _scrollView.transform.localPosition;

				// In history mode, the content shifts by how much the old content was taller than
				// the clip region. For example, an old height of 900 with a clip of 600 gives
				// delta 300 and a move of -300; a negative delta leaves the position as it is.
				float delta = oldDaragRange.size.y - _scrollViewPanel.baseClipRegion.w;
				if (0 <= delta)
					_scrollView.MoveRelative(new Vector3(0, -delta));
				return;
			}

			if (bMoveBottom)
			{
				_scrollView.verticalScrollBar.value = 1;
				return;
			}

			// Otherwise, the position saved before the reset is restored, so a reader scrolled up
			// does not jump.
			Vector3 adjustPos = _scrollView.transform.localPosition;
			_scrollView.MoveRelative(savePositionY - adjustPos);
		}

		public void InputStringToChattingLine(string inputStr)
		{
			_inputChatContentLine.value = inputStr;
		}

		public void SetWhisperDestName(string name)
		{
			string whisperDestNameStr = $"To. {name}";
			_labelWhisperDestName.text = whisperDestNameStr;
		}

		public override void update(float elapsed_time)
		{
			UpdateChattingMessageDateTime();
		}

		// [Input UI Handler Methods]

		void CheckInputLimit()
		{
			// Counts bytes with Encoding.Default, not characters. If the text grows past 105
			// bytes, it goes back to the last accepted text instead of being cut short.
			if (Encoding.Default.GetByteCount(_inputChatContentLine.value) > INPUT_CHARACTER_LIMIT)
			{
				_inputChatContentLine.value = _prev_input_text;
				return;
			}

			_prev_input_text = _inputChatContentLine.value;
		}

		void OnChatContentSubmit()
		{
			// NGUI symbols are stripped first; then the regex removes "[M:" tags with 2 to 8
			// characters inside, or "[M:-]". For example, "hi[M:abc]" becomes "hi".
			var inputString = System.Text.RegularExpressions.Regex.Replace(NGUIText.StripSymbols(_inputChatContentLine.value), @"\[M:.{2,8}\]|\[M:-\]", string.Empty);
			_inputChatContentLine.value = "";

			if (_onChatContentSubmit != null)
			{
				// -1 is passed as the callback's integer argument on every submit from this input
				// line.
				_onChatContentSubmit(inputString, -1);
			}
		}

		void ShowEnableCondition()
		{
			// A popup is shown only while chat is flagged enabled. Level, cash or both failures
			// each build a message, while CHAT_STATE_NORMAL or any other state leaves the message
			// empty and shows nothing.
			if (_chatEnableType)
			{
				System.Text.StringBuilder message = new System.Text.StringBuilder();

				switch (_chatState)
				{
					case Shared.ChatState.CHAT_STATE_NOT_ENOUGH_LEVEL:
						{
							message.AppendLine(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.CHAT_CONDITION_FAILD) + "\n");
							// The required value shown in the message comes from the ShareConstant
							// table entry with this id.
							message.Append(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.CHAT_CONDITION_FAILD_HEROLV, PParam.Instance.GetData_ShareConstant(928885).Value));
						}
						break;
					case Shared.ChatState.CHAT_STATE_NOT_ENOUGH_CASH:
						{
							message.AppendLine(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.CHAT_CONDITION_FAILD) + "\n");
							message.Append(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.CHAT_CONDITION_FAILD_BUYINGCASH, PParam.Instance.GetData_ShareConstant(928886).Value));
						}
						break;
					case Shared.ChatState.CHAT_STATE_NOT_ENOUGH_LEVEL_N_CASH:
						{
							message.AppendLine(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.CHAT_CONDITION_FAILD) + "\n");
							message.AppendLine(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.CHAT_CONDITION_FAILD_HEROLV, PParam.Instance.GetData_ShareConstant(928885).Value));
							message.Append(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.CHAT_CONDITION_FAILD_BUYINGCASH, PParam.Instance.GetData_ShareConstant(928886).Value));
						}
						break;
				}

				if (!string.IsNullOrEmpty(message.ToString()))
				{
					SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE), message.ToString(), eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
				}
			}
		}

		// [Setter Methods]
		public void SetEnableMegaphone(bool isEnableMegaphone)
		{
			_objMegaphoneEnable.SetActive(isEnableMegaphone);
			_objSendLabelEnable.SetActive(!isEnableMegaphone);

			// Enabled and disabled button variants are toggled the same way, so whichever send
			// button is visible shows the matching megaphone or send label.
			_objMegaphoneDisable.SetActive(isEnableMegaphone);
			_objSendLabelDisable.SetActive(!isEnableMegaphone);
		}

		public void SetEnableInputAndSend(bool isInputEnable, bool chatEnableType, Shared.ChatState chatState)
		{
			_chatEnableType = chatEnableType;
			_chatState = chatState;

            _inputChatContentLine.GetComponent<BoxCollider>().enabled = isInputEnable;
			_inputLabel.SetActive(isInputEnable);

			// Sending is allowed only when chat is enabled and the state is CHAT_STATE_NORMAL; in
			// any other case the disabled button replaces the send button.
			bool enableSend = chatEnableType && chatState == Shared.ChatState.CHAT_STATE_NORMAL;
			_objButtonSendEnable.SetActive(enableSend);
			_objButtonSendDisable.SetActive(!enableSend);
		}

		public void SetWhisperMode(bool whisperMode)
		{
			if (_objWhisperArea != null)
			{
				_objWhisperArea.SetActive(whisperMode);
			}
		}


		// [Getter Methods]
		public float GetTablePaddingY()
		{
			return _table.padding.y;
		}

		public static void ResetText()
		{
			_prev_input_text = "";
		}

		private void OnDragStarted()
		{
			_dragging = true;
			var bounds = _scrollView.bounds;
			Vector2 min = bounds.min;
			Vector2 max = bounds.max;

			Vector4 clip = _scrollViewPanel.finalClipRegion;
			// Half the clip height, less the soft-clip edge, gives the visible half-span used to
			// measure how far content reaches past each edge.
			float hh = clip.w * 0.5f;

			if (_scrollViewPanel.clipping == UIDrawCall.Clipping.SoftClip)
			{
				hh -= _scrollViewPanel.clipSoftness.y;
			}

			// top is how far the content reaches below the visible area and bottom how far it
			// reaches above it, each as a fraction of the content height. With min.y -1000, max.y
			// 0, clip.y -300 and height 600, top is 0.4 and bottom 0, so calValue is 0: the list
			// is at its top.
			float top = clip.y - hh - min.y;
			float bottom = max.y - hh - clip.y;
			float scale = (max.y - min.y);

			top = Mathf.Clamp01(top / scale);
			bottom = Mathf.Clamp01(bottom / scale);

			var sum = top + bottom;

			var calValue = 0f;
			// When the content fits within the view, the sum stays near zero and calValue stays 0,
			// which counts as the top.
			if (sum > 0.001f)
				calValue = 1f - top / sum;

			if (calValue <= 0.005f)
				_isTopScrollStart = true;
			else
				_isTopScrollStart = false;
		}

		void OnDragFinished()
		{
			_dragging = false;
			var bounds = _scrollView.bounds;
			Vector2 min = bounds.min;
			Vector2 max = bounds.max;

			Vector4 clip = _scrollViewPanel.finalClipRegion;
			float hh = clip.w * 0.5f;

			if (_scrollViewPanel.clipping == UIDrawCall.Clipping.SoftClip)
			{
				hh -= _scrollViewPanel.clipSoftness.y;
			}

			float top = clip.y - hh - min.y;
			float bottom = max.y - hh - clip.y;
			float scale = (max.y - min.y);

			top = Mathf.Clamp01(top / scale);
			bottom = Mathf.Clamp01(bottom / scale);

			var sum = top + bottom;

			var calValue = 0f;
			if (sum > 0.001f)
				calValue = 1f - top / sum;

			// History is reserved only if the drag both started and ended at the top, so a drag
			// that merely passes the top does not trigger it.
			if (calValue <= 0.005f && _isTopScrollStart)
			{
				_isReserveSendChatHistroy = true;
			}

			_isTopScrollStart = false;
		}

		void OnStoppedMoving()
		{
			if (!_isReserveSendChatHistroy)
				return;

			_isReserveSendChatHistroy = false;
			// Runs after the scroll view stops moving, so the request does not compete with the
			// spring motion.
			Singleton<ChatManager>.Instance.TrySendGuildChatHistroy();
		}
	}
}
