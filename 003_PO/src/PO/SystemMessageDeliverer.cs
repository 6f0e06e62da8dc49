/*
 * Routes text messages to the main UI's system-message widget, to the chat manager and to an
 * optional sound. Messages pushed by ID are resolved through StringTable and PParam's
 * system-message info, which gives the UI location, repeat limit, sound and chat flag. A
 * per-location MsgControlInfo keeps the last ID printed and when it was printed, and _pushMessage
 * uses it to drop repeats inside Config.SystemMessageRemainTime. IDs without info fall back to
 * PushSystemMessage, which resets the local-system record. Destroy empties and nulls the
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using PO.UI;
using UnityEngine;

namespace PO
{
    public class SystemMessageDeliverer
    {
        /// <summary>
        /// One record per UI location: the ID last printed there and the Time.time of that print,
        /// used by _pushMessage to drop quick repeats.
        /// </summary>
        private class MsgControlInfo
        {
            public float PrintTime = 0f;
            public int PreMessageID = 14834; // ActionID_NotFound
        }

        private Dictionary<PParam3.PParamData_One.LocationType, MsgControlInfo> _msgControlInfoDict = null;

        public SystemMessageDeliverer()
        {
            // Only these three locations get a record. A UI_Location from data outside them makes
            // the indexer in _pushMessage throw KeyNotFoundException, since a dictionary indexer
            // read does not add missing keys.
            this._msgControlInfoDict = new Dictionary<PParam3.PParamData_One.LocationType, MsgControlInfo>(Comparer.LocationTypeComparer.Instance);
            this._msgControlInfoDict.Add(PParam3.PParamData_One.LocationType.LT_None, new MsgControlInfo());
            this._msgControlInfoDict.Add(PParam3.PParamData_One.LocationType.LT_Notice, new MsgControlInfo());
            this._msgControlInfoDict.Add(PParam3.PParamData_One.LocationType.LT_LocalSystem, new MsgControlInfo());
        }
        
        /// <summary>
        /// The text is built from the ServerFormat of system message 115016, with that ID and the
        /// item, enchant level and count as arguments. It is then rewritten by ChatManager's
        /// ConvertProudContentsToSystemMessage.
        /// </summary>
        public void PushNoticeMessageGetItem(int itemID, int enchantLevel, int count)
        {
            //전체 메시지
            string msg = string.Format(PParam.Instance.GetData_SystemMessage(115016).ServerFormat, 115016, itemID, enchantLevel, count);

            Utility.DateTimeToUnixTimeStamp(DateTime.Now, 9);
            string filterrepcode = String.Empty;
            if (Singleton<ChatManager>.Instance != null)
            {
                ChatData today = new ChatData();
                today.srcMessage = msg;
                today.languageType = Options.TransCurLanguageTypeToISO639Code();
                Singleton<ChatManager>.Instance.ConvertProudContentsToSystemMessage(ref today);

                filterrepcode = today.srcMessage;
            }

            // Pushed under 115021, so location, repeat limit, sound and chat output come from that
            // ID's info. If ChatManager is absent, the text pushed is the empty string.
            this._pushMessage(115021, filterrepcode);
        }

        public void PushNoticeMessageFromServer(string message, string soundPrefabName = "", bool outputChat = true, bool outputSystemMessage = true, float systemMsgDurationTime = 0.0f)
        {
            string tempString = string.Empty;
            // With chat output on and ChatManager present, the shown text is whatever
            // ReceivedMessageSystem returns through its out parameter, so an empty result
            // suppresses the widget as well.
            if (outputChat && Singleton<ChatManager>.Instance != null)
                Singleton<ChatManager>.Instance.ReceivedMessageSystem(message, ChatMsgType.NOTICE, out tempString);
            else
                tempString = message;

            // When chat output is off or ChatManager is absent, the message is shown as given.
            if (string.IsNullOrEmpty(tempString))
                return;

            if (outputSystemMessage)
            {
                WorldMainUI mainUI = World.Instance.getMainUI();
                if (mainUI == null)
                    return;

                WigSystemMessage widget = mainUI.GetWidget<WigSystemMessage>();
                if (widget != null)
                {
                    // The notice uses the caller's duration, and the sound plays only when the
                    // widget was found.
                    widget.OnRecvNotice(tempString, 1020, systemMsgDurationTime);

                    if (!string.IsNullOrEmpty(soundPrefabName))
                        SoundHelper.startSound(soundPrefabName);
                }
            }
        }
        
        public void PushSystemMessage(string message, string soundPrefabName = "", bool outputChat = true)
        {
            // Without a World or a main UI nothing happens, including the chat output below.
            if (World.Instance == null)
                return;

            if (World.Instance.getMainUI() == null)
                return;

            WigSystemMessage widget = World.Instance.getMainUI().GetWidget<WigSystemMessage>();
            if (widget != null)
            {
                widget.OnRecvSystem(message);

                if (!string.IsNullOrEmpty(soundPrefabName))
                    SoundHelper.startSound(soundPrefabName);
            }
            
            if (outputChat && Singleton<ChatManager>.Instance != null)
            {
                string tempString = string.Empty;
                Singleton<ChatManager>.Instance.ReceivedMessageSystem(message, ChatMsgType.SYSTEM, out tempString);
            }

            // Resetting the local-system record lets the next ID-based local-system message
            // through even if it repeats the previous ID.
            MsgControlInfo _info = this._msgControlInfoDict[PParam3.PParamData_One.LocationType.LT_LocalSystem];
            _info.PreMessageID = 14834; // ActionID_NotFound
            _info.PrintTime = Time.time;
        }

        public void PushMessage(PParam3.PParamData_One._ID_TextTable messageID, params object[] messageArgs)
        {
            PushMessage((int)messageID, messageArgs);
        }

        /// <summary>
        /// Arguments are applied only when the table string is non-empty and at least one argument
        /// is given. For example, "{0} gold" with argument 5 becomes "5 gold", while with no
        /// arguments any braces stay as written.
        /// </summary>
        public void PushMessage(int messageID, params object[] messageArgs)
        {
            string displayMsg = StringTable.GetString(messageID);
            if (!string.IsNullOrEmpty(displayMsg) && (messageArgs.Length > 0))
                displayMsg = string.Format(displayMsg, messageArgs);

            this._pushMessage(messageID, displayMsg);
        }

        private void _pushMessage(int messageID, string displayMsg)
        {
            PParam3.PParamData_One.Data_SystemMsgInfo data = PParam.Instance.GetData_SystemMsgInfo(messageID);
            // An ID with no message info is shown as a plain local-system message, with chat
            // output and no repeat check.
            if (data == null)
            {
                this.PushSystemMessage(displayMsg);
                return;
            }

            PParam3.PParamData_One.LocationType locType = (PParam3.PParamData_One.LocationType)data.UI_Location;

            MsgControlInfo info = this._msgControlInfoDict[locType];
            // Repeat rule example: RepeatLimit is 1 and the same ID was last printed here at
            // Time.time 10.0. With a remain time of 3, a call at 12.5 is dropped (2.5 ≤ 3) and a
            // call at 13.5 is shown.
            if (info != null)
            {
                // 출력 허락 메시지가 아니면 출력 시키지 않는다.
                if (data.RepeatLimit == 1 && info.PreMessageID == messageID && (Time.time - info.PrintTime) <= Config.SystemMessageRemainTime)
                    return;
            }

            WorldMainUI mainUI = World.Instance.getMainUI();
            if (mainUI == null)
                return;

            WigSystemMessage widget = World.Instance.getMainUI().GetWidget<WigSystemMessage>();
            if (widget != null)
            {
                // LT_None shows nothing in the widget, yet its sound still plays and chat may
                // still receive it as SYSTEM.
                if (locType == PParam3.PParamData_One.LocationType.LT_Notice)
                    widget.OnRecvNotice(displayMsg);
                else if (locType == PParam3.PParamData_One.LocationType.LT_LocalSystem)
                    widget.OnRecvSystem(displayMsg);
                
                if (!string.IsNullOrEmpty(data.Sound))
                    SoundHelper.startSound(data.Sound);
            }

            if (data.OutputChat == 1 && Singleton<ChatManager>.Instance != null)
            {
                ChatMsgType chatMsgType = ChatMsgType.NONE;
                // LT_Notice maps to NOTICE; every other location maps to SYSTEM.
                if (locType == PParam3.PParamData_One.LocationType.LT_Notice)
                    chatMsgType = ChatMsgType.NOTICE;
                else if (locType == PParam3.PParamData_One.LocationType.LT_LocalSystem)
                    chatMsgType = ChatMsgType.SYSTEM;
                else
                    chatMsgType = ChatMsgType.SYSTEM;
                
                string tempString = string.Empty;
                Singleton<ChatManager>.Instance.ReceivedMessageSystem(displayMsg, chatMsgType, out tempString);
            }


            if (info == null)
                return;
            
            // The record is updated only after a message passes, so a suppressed repeat does not
            // extend the window; the early return for a missing main UI also skips the update.
            info.PreMessageID = messageID;
            info.PrintTime = Time.time;
        }
        
        public void Destroy()
        {
            this._msgControlInfoDict.Clear();
            this._msgControlInfoDict = null;
        }
    }

}
