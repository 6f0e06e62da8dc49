/*
 * Shows short chat messages as talk-box bubbles over the heroes that sent them. Init registers one
 * handler for whispers and one for five other channels, caches a hidden bubble prefab and computes
 * the squared visibility distance; Clear undoes those registrations and destroys the prefab. Each
 * received message passes cutscene, sender lookup, distance and language filters before
 * GenerateBubble clones the prefab, trims the text and opens the bubble. lateUpdate ticks every
 * live bubble, and a bubble's close callback restores the unit's label and destroys the bubble.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class UnitChatBubbleManager
    {
        /// <summary>
        /// Only Init sets this; before then lateUpdate does nothing, because the lists are still
        /// null.
        /// </summary>
        private bool _initialized;

        private GameObject _objPrefabBubbleBox;
        /// <summary>
        /// Live bubbles, searched by unit handle in GenerateBubble and ticked in lateUpdate;
        /// entries leave it only in _CallbackChatBubbleClosed or Clear.
        /// </summary>
        private List<TalkBox> _chatBubbleList;
        private List<TalkBox> _chatBubbleRemoveList;
        /// <summary>
        /// Squared from Config.ChatBubbleVisibleDist, so the filters compare against sqrMagnitude
        /// without taking a square root.
        /// </summary>
        private float MIN_CHAT_BUBBLE_SQR_DIST;

        /// <summary>
        /// Remembered so that bubbles created while everything is hidden start inactive.
        /// </summary>
        private bool _isHideAll;

        public void Init()
        {
            // 채팅 이벤트 리스너 등록
            Singleton<ChatManager>.Instance.RegisterCallbackMessageReceived(ChatMsgType.ALLIANCE, OnRecvNormalChatMessage);
            Singleton<ChatManager>.Instance.RegisterCallbackMessageReceived(ChatMsgType.WHISPER, OnRecvWhisperMessage);
            Singleton<ChatManager>.Instance.RegisterCallbackMessageReceived(ChatMsgType.FIELD, OnRecvNormalChatMessage);
            Singleton<ChatManager>.Instance.RegisterCallbackMessageReceived(ChatMsgType.PARTY, OnRecvNormalChatMessage);
            Singleton<ChatManager>.Instance.RegisterCallbackMessageReceived(ChatMsgType.GUILD, OnRecvNormalChatMessage);
            Singleton<ChatManager>.Instance.RegisterCallbackMessageReceived(ChatMsgType.MEGAPHONE, OnRecvNormalChatMessage);

            // 채팅 말풍선 프리팹 캐싱
            _objPrefabBubbleBox = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_TalkBox_Bubble", false) as GameObject;
            // The prefab sits under the UI inactive and hidden from the hierarchy. Clones made
            // from an inactive object start inactive too, and GenerateBubble activates them as
            // needed.
            Singleton<Manager>.Instance.AttachToChild(_objPrefabBubbleBox, Manager.Layer.MIDDLE, 0);
            _objPrefabBubbleBox.SetActive(false);
            _objPrefabBubbleBox.hideFlags = HideFlags.HideInHierarchy;

            _chatBubbleList = new List<TalkBox>();
            _chatBubbleRemoveList = new List<TalkBox>();

            MIN_CHAT_BUBBLE_SQR_DIST = Config.ChatBubbleVisibleDist * Config.ChatBubbleVisibleDist;


            _initialized = true;
        }

        /// <summary>
        /// Unregisters the same six channel and handler pairs that Init registered; a mismatch
        /// would leave handlers firing after Clear. The lists are emptied, but the bubble objects
        /// in them are not destroyed here.
        /// </summary>
        public void Clear()
        {
            // 채팅 이벤트 리스너 제거
            Singleton<ChatManager>.Instance.UnregisterCallbackMessageReceived(ChatMsgType.ALLIANCE, OnRecvNormalChatMessage);
            Singleton<ChatManager>.Instance.UnregisterCallbackMessageReceived(ChatMsgType.WHISPER, OnRecvWhisperMessage);
            Singleton<ChatManager>.Instance.UnregisterCallbackMessageReceived(ChatMsgType.FIELD, OnRecvNormalChatMessage);
            Singleton<ChatManager>.Instance.UnregisterCallbackMessageReceived(ChatMsgType.PARTY, OnRecvNormalChatMessage);
            Singleton<ChatManager>.Instance.UnregisterCallbackMessageReceived(ChatMsgType.GUILD, OnRecvNormalChatMessage);
            Singleton<ChatManager>.Instance.UnregisterCallbackMessageReceived(ChatMsgType.MEGAPHONE, OnRecvNormalChatMessage);

            // 채팅 말풍선 프리팹 제거
            if (_objPrefabBubbleBox != null)
            {
                _objPrefabBubbleBox.transform.parent = null;
                GameObject.Destroy(_objPrefabBubbleBox);
            }

            if(_chatBubbleList != null)
            {
                _chatBubbleList.Clear();
            }

            if(_chatBubbleRemoveList != null)
            {
                _chatBubbleRemoveList.Clear();
            }
        }

        public void lateUpdate(float delta_time)
        {
            if(!_initialized)
            {
                return;
            }

            for (int i = 0; i < _chatBubbleList.Count; ++i)
            {
                _chatBubbleList[i].lateUpdate(delta_time);
            }
        }

        public void ShowAll()
        {
            _isHideAll = false;
            SetVisibleAllBubble(true);
        }

        public void HideAll()
        {
            _isHideAll = true;
            SetVisibleAllBubble(false);
        }

        /// <summary>
        /// Toggles each bubble's child named "Pivot" rather than the bubble object, so lateUpdate
        /// keeps ticking hidden bubbles.
        /// </summary>
        public void SetVisibleAllBubble(bool visible)
        {
            for (int i = 0; i < _chatBubbleList.Count; ++i)
            {
                GameObject objPivot = Utility.findChild(_chatBubbleList[i].gameObject, "Pivot", true, false);
                if (objPivot != null)
                {
                    objPivot.SetActive(visible);
                }
            }
        }

        private void OnRecvNormalChatMessage(ChatData recvInfo)
        {
            if (Singleton<UnitManager>.Instance == null || SingletonMB<World>.Instance == null)
            {
                return;
            }

            // 시네마틱 중에는 말풍선 나오지 않도록
            CinemaDirector.CutsceneManager cutscene_mgr = SingletonMB<World>.Instance.CutsceneManager;
            if( cutscene_mgr != null && cutscene_mgr.IsPlayingCutScene())
            {
                return;
            }

            // Messages containing "url=" never get a bubble.
            if(recvInfo.srcMessage.Contains("url="))
            {
                return;
            }

            UnitRef unit = FindUnit(recvInfo.refHeroIdx, recvInfo.senderName);
            if(!Ref.check(unit))
            {
                return;
            }

            // 메시지 필터링.
            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
            if (!Ref.check(mainHero))
            {
                return;
            }
            // The distance filter applies only to other players' heroes; the player's own messages
            // always pass. Example: a visible distance of 10 gives 100, so a sender offset by (6,
            // 0, 8) has sqrMagnitude 100 and is dropped, because the test includes equality.
            if (!SingletonMB<World>.Instance.isMyHero(unit))
            {
                Vector3 diffVec = unit.get().getPosition() - mainHero.get().getPosition();
                if (MIN_CHAT_BUBBLE_SQR_DIST <= diffVec.sqrMagnitude)
                {
                    return;
                }
            }


            // 메시지 타입 필터링.
            // 기본 언어는 영어로 설정.
            int languageMask = 0;

            // A known language passes only if its bit is set in the user's filter: language value
            // 2 gives mask 1 << 2 = 4, so filter 5 (bits 0 and 2) lets it through and filter 3
            // does not. A code that cannot be translated falls back to a separate fixed mask bit,
            // which is checked only when that code differs from the player's own language code.
            int userFilter = Options.GetLanguageFilter();
            PParam3.PParamData_One.LanguageType languageType = PParam3.PParamData_One.LanguageType.LT_English;
            if (Options.TranslateLanguageType(recvInfo.languageType, out languageType))
            {
                languageMask = (1 << (int)languageType);
                if ((userFilter & languageMask) == 0)
                {
                    return;
                }
            }
            else
            {
                // 번역 실패하는 경우는?
                // 1. 서버에서 언어 데이터 없이 넘어온 경우
                // 2. 채팅 필터용 우회 언어 처리가 들어온 경우
                string myLanguageCode = Options.GetMyLanguageCode();
                languageMask = 0x10000;
                if (myLanguageCode != recvInfo.languageType && (userFilter & languageMask) == 0)
                {
                    return;
                }
            }

            // 메시지 색상.
            string messageColor = ChatManager.GetMessageColor(recvInfo.messageType);

            // 말풍선 생성.
            GenerateBubble(unit.get().getHandle(), recvInfo.srcMessage, messageColor);
        }

        /// <summary>
        /// Uses the same cutscene, lookup and language filters as normal chat, but the distance
        /// test sits inside the branch that builds the text, so the player's own whispers skip it.
        /// </summary>
        private void OnRecvWhisperMessage(ChatData recvInfo)
        {
            if (Singleton<UnitManager>.Instance == null || SingletonMB<World>.Instance == null)
            {
                return;
            }

            // 시네마틱 중에는 말풍선 나오지 않도록
            CinemaDirector.CutsceneManager cutscene_mgr = SingletonMB<World>.Instance.CutsceneManager;
            if (cutscene_mgr != null && cutscene_mgr.IsPlayingCutScene())
            {
                return;
            }

            UnitRef unit = FindUnit(recvInfo.refHeroIdx, recvInfo.senderName);
            if (!Ref.check(unit))
            {
                return;
            }

            // 메시지 필터링.
            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
            if (!Ref.check(mainHero))
            {
                return;
            }

            // 메시지 타입 필터링.
            // 기본 언어는 영어로 설정.
            int languageMask = 0;
            int userFilter = Options.GetLanguageFilter();
            PParam3.PParamData_One.LanguageType languageType = PParam3.PParamData_One.LanguageType.LT_English;
            if (Options.TranslateLanguageType(recvInfo.languageType, out languageType))
            {
                languageMask = (1 << (int)languageType);
                if ((userFilter & languageMask) == 0)
                {
                    return;
                }
            }
            else
            {
                // 번역 실패하는 경우는?
                // 1. 서버에서 언어 데이터 없이 넘어온 경우
                // 2. 채팅 필터용 우회 언어 처리가 들어온 경우
                string myLanguageCode = Options.GetMyLanguageCode();
                languageMask = 0x10000;
                if (myLanguageCode != recvInfo.languageType && (userFilter & languageMask) == 0)
                {
                    return;
                }
            }

            // Both branches pass the source message on unchanged; only the other player's branch
            // also applies the distance check.
            string recvMsg = string.Empty;
            if (SingletonMB<World>.Instance.isMyHero(unit))
            {
                // 나: "메시지"
                recvMsg = string.Format("{0}", recvInfo.srcMessage);
            }
            else
            {
                // 상대방: "메시지" (내 주인공 근처에 나타나는 경우에만 말풍선 노출)
                Vector3 diffVec = unit.get().getPosition() - mainHero.get().getPosition();
                if (MIN_CHAT_BUBBLE_SQR_DIST <= diffVec.sqrMagnitude)
                {
                    return;
                }
                recvMsg = recvInfo.srcMessage;
            }

            // 메시지 색상.
            string messageColor = ChatManager.GetMessageColor(recvInfo.messageType);

            // 말풍선 생성.
            GenerateBubble(unit.get().getHandle(), recvMsg, messageColor);
        }

        // 채팅 말풍선 생성.
        private void GenerateBubble(int unitIdx, string message, string color = "FFFFFF")
        {
            // 같은 유닛에 대해 연달아 발생한 말풍선이 있으면
            // 이전 말풍선 제거 후 진행.
            TalkBox tb = _chatBubbleList.Find(x => x.GetUnitHandle() == unitIdx);
            if (tb != null)
            {
                tb.CloseImmediately();
            }

            // 말풍선 생성
            TalkBox newChatBubble = GameObject.Instantiate(_objPrefabBubbleBox).GetComponent<TalkBox>();

            newChatBubble.transform.parent = SingletonMB<TalkBoxManager>.Instance.gameObject.transform;
            newChatBubble.transform.localScale = Vector3.one;
            newChatBubble.transform.localPosition = Vector3.zero;
            newChatBubble.gameObject.SetActive(_isHideAll == false);

            _chatBubbleList.Add(newChatBubble);

            // 메시지는 20자까지만 출력, 10자 단위로 개행.
            string finalMsg = message;
            // Text over 20 characters keeps its first 19 and gains "...", and text longer than 10
            // characters gets a line break after the 10th. Example: a 25-character message becomes
            // 19 + "..." = 22 characters with "\n" at index 10. A 20-character message is only
            // split, and a 10-character one is left as it is. The result is then wrapped in
            // [color]...[-] tags.
            if (20 < message.Length)
            {
                finalMsg = finalMsg.Remove(19);
                finalMsg = string.Format("{0}...", finalMsg);
            }

            int recommandLineLength = 10;
            if (recommandLineLength < finalMsg.Length)
            {
                finalMsg = finalMsg.Insert(recommandLineLength, "\n");
            }

            finalMsg = string.Format("[{0}]{1}[-]", color, finalMsg);

            // 말풍선 초기화.
            TalkInfo talk_info = new TalkInfo(finalMsg, eTalkBoxType.Bubble, unitIdx);

            newChatBubble.Open(talk_info);
            // The close callback, not this method, takes the bubble out of _chatBubbleList and
            // destroys it.
            newChatBubble.ClosedCallback = _CallbackChatBubbleClosed;
        }

        /// <summary>
        /// Scans all units for the first live Hero whose HeroIdx or name matches. Either match is
        /// enough, so whichever matching hero comes first in the unit list wins; UnitRef.Null comes
        /// back when none matches.
        /// </summary>
        private UnitRef FindUnit(long heroIdx, string heroName)
        {
            List<UnitRef> allUnits = Singleton<UnitManager>.Instance.getAllUnits();
            for(int i = 0; i < allUnits.Count; ++i)
            {
                if(Ref.check(allUnits[i]) == false)
                {
                    continue;
                }

                if(!allUnits[i].Is<Hero>())
                {
                    continue;
                }

                bool isHeroIdxMatch = allUnits[i].asHero().get().HeroIdx.Equals(heroIdx);
                bool isHeroNameMatch = allUnits[i].get().Name.Equals(heroName);
                if(isHeroIdxMatch || isHeroNameMatch)
                {
                    return allUnits[i];
                }
            }

            return UnitRef.Null;
        }

        #region Callbacks
        /// <summary>
        /// Runs when a bubble closes: the sender's unit label is shown again if the unit still
        /// exists. The box is then queued, every queued box is removed from the live list and
        /// destroyed, and the queue is emptied.
        /// </summary>
        private void _CallbackChatBubbleClosed(TalkBox box, TalkInfo info)
        {
            // 레이블 표시
            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(box.GetUnitHandle());
            if (Ref.check(unit))
            {
                UnitLabel label = Singleton<Manager>.Instance.UnitLabelManager.GetLabel(unit.get().UnitIdx);
                if (label != null)
                {
                    label.ShowLabel();
                }
            }

            // 프리팹 제거
            _chatBubbleRemoveList.Add(box);
            for(int i = 0; i < _chatBubbleRemoveList.Count; ++i)
            {
                TalkBox e = _chatBubbleRemoveList[i];
                _chatBubbleList.Remove(_chatBubbleRemoveList[i]);
                GameObject.Destroy(e.gameObject);
            }
            _chatBubbleRemoveList.Clear();
        }
        #endregion //Callback
    }
}
