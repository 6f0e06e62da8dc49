/*
 * A variant of the simple chat area that accepts only messages passing the player's language
 * filter. It shows its chat object for _showTimeSec seconds after the latest accepted message. It
 * passes UpdateType.Update so its update override can compare the current UTC time with that
 * message's recvClientTime each frame.
 */
using UnityEngine;
using System;
using DG.Tweening;

namespace PO.UI
{
    public class WigSimpleMegaphoneChatArea : WigSimpleChatArea
    {
        [SerializeField]
        private GameObject _chatObject;

        /// <summary>
        /// How many seconds the chat object stays visible after a message is received.
        /// </summary>
        [SerializeField]
        private float _showTimeSec;

        /// <summary>
        /// The most recent accepted message. Null means no display timer is running.
        /// </summary>
        private ChatData _lastRecvChatDataInfo = null;

        public WigSimpleMegaphoneChatArea() :
            base(UpdateType.Update)
        {
        }


        protected override void Awake()
        {
            base.Awake();
            // The chat object stays hidden until the first accepted message starts the timer.
            _chatObject.SetActive(false);
        }

        public override void OnChatTextReceived(ChatData recvChatDataInfo)
        {
            // Applies the same language rules as UpdateChatArea, but rejects early, so a filtered
            // message neither enters the list nor restarts the timer.
            int filter = -1;
            int languageFilter = Options.GetLanguageFilter();
            PParam3.PParamData_One.LanguageType language = PParam3.PParamData_One.LanguageType.LT_English;
            if (Options.TranslateLanguageType(recvChatDataInfo.languageType, out language))
            {
                filter = (1 << (int)language);
                if ((languageFilter & filter) == 0)
                {
                    return;
                }
            }
            else
            {
                string myLangCode = Options.GetMyLanguageCode();
                filter = 1 << (int)PParam3.PParamData_One.LanguageType.LT_ETC;

                // A message in the player's own unmapped language code is always accepted, whether
                // or not the LT_ETC bit is set.
                if (myLangCode == recvChatDataInfo.languageType)
                {
                    //do nothing....
                }
                else if ((languageFilter & filter) == 0)
                {
                    return;
                }
            }

            base.OnChatTextReceived(recvChatDataInfo);

            //최근에 활성화된 메시지만 노출하도록
            _lastRecvChatDataInfo = recvChatDataInfo;
        } 

		public override void update(float elapsed_time)
		{
            if (_lastRecvChatDataInfo == null)
                return;

            // With _showTimeSec 5, a message received 3 seconds ago keeps the object visible. At 5
            // seconds or later the object is hidden and the message cleared, so later frames
            // return early until a new message arrives.
            if ((DateTime.UtcNow - _lastRecvChatDataInfo.recvClientTime).TotalSeconds < _showTimeSec)
            {
                _chatObject.SetActive(true);
                return;
            }
			else
            {
                _chatObject.SetActive(false);
                _lastRecvChatDataInfo = null;
            }
        }
    }
}
