/*
 * Shows two stacks of on-screen messages: notices in the top labels and system messages in the
 * bottom labels, each backed by a queue whose newest entry goes into label 0. Receiving a message
 * shows the widget, queues a SystemMessage with a removal callback, trims the oldest entries down
 * to the label count, rewrites the label texts and shows the matching root. Each frame, update
 * sets every label's alpha from its message. _disableCheck hides a root whose queue is empty and
 * hides the whole widget once both queues are empty.
 */
#region

using System.Collections.Generic;
using UnityEngine;

#endregion

namespace PO.UI
{
    public class WigSystemMessage : Widget
    {
        #region [ Serialize Field ]
        [SerializeField]
        private GameObject _ObjMessageRootNotice;

        [SerializeField]
        private GameObject _ObjMessageRootSystem;

        /// <summary>
        /// Label 0 shows the newest message and later labels show older ones; each array's length
        /// caps how many messages its queue keeps.
        /// </summary>
        [SerializeField]
        private UILabel[] Label_Top;

        [SerializeField]
        private UILabel[] Label_Bottom;
        #endregion

        /// <summary>
        /// Oldest first, as Queue orders them; label i shows the entry at position Count-1-i.
        /// </summary>
        private Queue<SystemMessage> _message_Top = new Queue<SystemMessage>();
        private Queue<SystemMessage> _message_Bottom = new Queue<SystemMessage>();

        public WigSystemMessage() : base(UpdateType.Update)
        {
        }

        /// <summary>
        /// Both queues are empty here, so _disableCheck hides both roots and the widget until a
        /// message arrives.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            this._disableCheck();
        }
        
        /// <summary>
        /// Each frame, every label under an active root takes its message's MessageAlpha, or 0 when
        /// no message fills that slot. The lookup also calls update() on each message it finds.
        /// </summary>
        public override void update(float elapsed_time)
        {
            if (_ObjMessageRootNotice.activeSelf == true)
            {
                for (int i = 0; i < Label_Top.Length; i++)
                {
                    SystemMessage sm = this._getTopMessageByOrder(this._message_Top.Count - 1 - i);
                    Label_Top[i].alpha = sm == null ? 0.0f : sm.MessageAlpha;
                }
            }

            if (_ObjMessageRootSystem.activeSelf == true)
            {
                for (int i = 0; i < Label_Bottom.Length; i++)
                {
                    SystemMessage sm = this._getBottomMessageByOrder(this._message_Bottom.Count - 1 - i);
                    Label_Bottom[i].alpha = sm == null ? 0.0f : sm.MessageAlpha;
                }
            }
        }

        /// <summary>
        /// Queue has no indexer, so this walks to the given position and calls update() on that
        /// message before returning it. A negative or too-large order returns null; e.g. with 2
        /// messages and 3 labels, label 2 asks for -1 and gets null.
        /// </summary>
        private SystemMessage _getTopMessageByOrder(int order)
        {
            int i = 0;
            foreach (SystemMessage eachMessage in this._message_Top)
            {
                if (i == order)
                {                  
                    eachMessage.update();
                    return eachMessage;
                }
                i++;
            }

            return null;
        }

        private SystemMessage _getBottomMessageByOrder(int order)
        {
            int i = 0;
            foreach (SystemMessage eachMessage in this._message_Bottom)
            {
                if (i == order)
                {
                    eachMessage.update();
                    return eachMessage;
                }
                i++;
            }

            return null;
        }
        
        /// <summary>
        /// Always drops the oldest notice. It throws on an empty queue.
        /// </summary>
        public void DeleteNoticeMessage()
        {
            this._message_Top.Dequeue();
            this._disableCheck();
        }

        /// <summary>
        /// Callback target for one notice: rebuilds the queue without that exact instance, keeping
        /// the others in order, then rewrites the top labels newest-first and rechecks visibility.
        /// If the notice was already trimmed, the queue stays the same and only the labels are
        /// rewritten.
        /// </summary>
        private void _deleteNoticeMessage(SystemMessage expired)
        {
            var remaining = new Queue<SystemMessage>();
            foreach (SystemMessage eachMessage in this._message_Top)
            {
                if (eachMessage != expired)
                {
                    remaining.Enqueue(eachMessage);
                }
            }
            this._message_Top = remaining;

            SystemMessage[] messages = this._message_Top.ToArray();
            for (int i = 0; i < this.Label_Top.Length; i++)
            {
                int index = messages.Length - 1 - i;
                Label_Top[i].text = index >= 0 ? messages[index].Message : string.Empty;
            }

            this._disableCheck();
        }

        /// <summary>
        /// Dequeues the oldest system message, whichever message's callback invoked it;
        /// Queue.Dequeue throws on an empty queue.
        /// </summary>
        public void DeleteSystemMessage()
        {
            this._message_Bottom.Dequeue();
            this._disableCheck();
        }

        /// <summary>
        /// Hides each root whose queue is empty, and the whole widget once both queues are empty.
        /// </summary>
        private void _disableCheck()
        {
            if (this._message_Top.Count == 0)
            {
                this._ObjMessageRootNotice.SetActive(false);
            }
            if (this._message_Bottom.Count == 0)
            {
                this._ObjMessageRootSystem.SetActive(false);
            }

            if (this._message_Top.Count == 0 && this._message_Bottom.Count == 0)
            {
                this.gameObject.SetActive(false);
            }
        }

        public void OnRecvNotice(string noticeMsg, int depth = 1020, float durationTime = 0.0f)
        {
            this.gameObject.SetActive(true);

            {
                var newMessage = new SystemMessage();
                // The lambda captures newMessage, so its callback removes this exact notice.
                newMessage.InitMessage(noticeMsg, durationTime, () => this._deleteNoticeMessage(newMessage));
                this._message_Top.Enqueue(newMessage);
            }

            // Keeps only as many notices as there are labels: 5 queued with 3 labels drops the 2
            // oldest.
            if (this._message_Top.Count > this.Label_Top.Length)
            {
                int i = this._message_Top.Count - this.Label_Top.Length;
                for (int count = 0; count < i; count++)
                {
                    this._message_Top.Dequeue();
                }
            }

            for (int i = 0; i < this.Label_Top.Length; i++)
            {
                SystemMessage sm = this._getTopMessageByOrder(this._message_Top.Count - 1 - i);
                Label_Top[i].text = sm == null ? string.Empty : sm.Message;
            }

            // depth is applied only when the root was hidden; while it shows, later calls keep the
            // earlier depth.
            if (this._ObjMessageRootNotice.activeSelf == false)
            {
                this._ObjMessageRootNotice.SetActive(true);
                this._ObjMessageRootNotice.GetOrAddComponent<UIPanel>().depth = depth;
            }
        }

        /// <summary>
        /// Same flow as OnRecvNotice, but every message gets duration 0 and DeleteSystemMessage as
        /// its callback.
        /// </summary>
        public void OnRecvSystem(string msg, int depth = 1020)
        {
            this.gameObject.SetActive(true);

            {
                var newMessage = new SystemMessage();
                newMessage.InitMessage(msg, 0.0f, DeleteSystemMessage);
                this._message_Bottom.Enqueue(newMessage);
            }

            if (this._message_Bottom.Count > this.Label_Bottom.Length)
            {
                int i = this._message_Bottom.Count - this.Label_Bottom.Length;
                for (int count = 0; count < i; count++)
                {
                    this._message_Bottom.Dequeue();
                }
            }

            for (int i = 0; i < this.Label_Bottom.Length; i++)
            {
                SystemMessage sm = this._getBottomMessageByOrder(this._message_Bottom.Count - 1 - i);
                Label_Bottom[i].text = sm == null ? string.Empty : sm.Message;
            }

            if (this._ObjMessageRootSystem.activeSelf == false)
            {
                this._ObjMessageRootSystem.SetActive(true);
                this._ObjMessageRootSystem.GetOrAddComponent<UIPanel>().depth = depth;
            }
        }
    }
}
