/*
 * Creates, tracks and removes helper cards under one UIGrid. Init must run first, because every
 * new card is parented to the stored grid. CreateHelperCard loads a prefab chosen by card type and
 * attaches it at the top or bottom of the grid. It then stamps an increasing id, records the card
 * in the internal list and asks the main helper widget to reposition. Lookups and deletion work
 * from that same list. One selected quest card is kept separately; Clear and DeleteHelperCard do
 * not touch it.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO.UI
{
    public class HelperCardManager
    {
        public enum HelperAttachLine
        {
            Top,    // 헬퍼 카드 윗줄.
            Bottom,   // 헬퍼 카드 아랫줄.
        };

        /// <summary>
        /// Source of card ids. It is pre-incremented, so the first card gets 1, and neither Init
        /// nor Clear resets it, so ids keep rising across clears.
        /// </summary>
        private int _index = 0;
        private UIGrid _questGrid;
        public System.Action healperCardDelayTouchCallback;
        public bool touch_delay = false;

        /// <summary>
        /// Kept in creation order, not grid order: a Top card is first in the grid but still
        /// appended to the end of this list.
        /// </summary>
        private List<HelperCard> _createdHelperCardList = new List<HelperCard>();
        private HelperCard_Quest _selected_helpercard_quest = null;
        
        public void Init(UIGrid questGrid)
        {
            _questGrid = questGrid;
            touch_delay = false;
        }

        /// <summary>
        /// cardType must be one of the seven types with a case here. None and GroupMatching fall to
        /// default and leave cardObj null, and the property access after the switch then throws.
        /// </summary>
        public T CreateHelperCard<T>(HelperCard.Type cardType, HelperAttachLine attachLine, bool gridReposition = true) where T : HelperCard
        {
            GameObject cardObj = null;

            switch (cardType)
            {
                case HelperCard.Type.Event:
                    cardObj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component/UIPrefab_HelperCard_Event", true) as GameObject;    // 이벤트
                    cardObj.name = "ItemA"; 
                    break;
                case HelperCard.Type.PartyNoticeInvite:
                    cardObj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component/UIPrefab_HelperCard_AskIntention", true) as GameObject;    // 파티 초대
                    cardObj.name = "ItemB"; 
                    break;
                case HelperCard.Type.PartyNoticeJoin:
                    // All three ask-intention types share one prefab and one object name and
                    // differ only in the CardType stamped below.
                    cardObj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component/UIPrefab_HelperCard_AskIntention", true) as GameObject;    // 파티 가입 신청
                    cardObj.name = "ItemB"; 
                    break;
                case HelperCard.Type.EliteDungeonJoinAsk:
                    cardObj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component/UIPrefab_HelperCard_AskIntention", true) as GameObject;    // 엘리트 던전 초대, 입장할껀지?
                    cardObj.name = "ItemB";
                    break;
                case HelperCard.Type.EventQuest:
                    cardObj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component/UIPrefab_HelperCard_EventQuest", true) as GameObject;    // 이벤트 퀘스트
                    cardObj.name = "ItemE";
                    break;
                case HelperCard.Type.Achievement:
                    cardObj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component/UIPrefab_HelperCard_Achievement", true) as GameObject;    // 업적
                    cardObj.name = "ItemD";
                    break;
                case HelperCard.Type.Quest:
                    cardObj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Component/UIPrefab_HelperCard_Quest", true) as GameObject;          // 일반 퀘스트
                    cardObj.name = "ItemE";
                    break;
                default:
                    break;
            }
            if( 
                cardType == HelperCard.Type.PartyNoticeInvite ||    // 파티 초대 - 스크롤을 강제로 펼친다
                cardType == HelperCard.Type.PartyNoticeJoin   ||    // 파타 수락 - 스크롤을 강제로 펼친다
                cardType == HelperCard.Type.EliteDungeonJoinAsk     // 엘리트  - 스크롤을 강제로 펼친다
                )
            {
                var mainUI = SingletonMB<World>.Instance.getMainUI().GetWidget<WigMainHelper>();
                // If the saved fold state matches the widget's FOLD value, the quest scroll is
                // spread open so the new prompt card can be seen.
                if (UnityEngine.PlayerPrefs.GetString( "WigMainHelper_Folding_State" ) == mainUI.FOLD)
                {
                    mainUI.SetQuestScrollFoldSpread( false );
                }
            }

            cardObj.hideFlags = HideFlags.None;
            cardObj.SetActive(true);
            // Assigning transform.parent keeps the world position, so local position and scale are
            // reset right after to put the card at the grid origin at unit scale.
            cardObj.transform.parent = _questGrid.transform;
            cardObj.transform.localPosition = Vector3.zero;
            cardObj.transform.localScale = Vector3.one;

            // Top makes the card the first child of the grid; Bottom makes it the last.
            if(HelperAttachLine.Top == attachLine)
            {
                cardObj.transform.SetAsFirstSibling();
            }
            else
            {
                cardObj.transform.SetAsLastSibling();
            }

            HelperCard cardScript = cardObj.GetComponent<HelperCard>();
            cardScript.CardType = cardType;
            // Example: after three cards have been created, the next one gets Id 4.
            cardScript.Id = ++_index;
            _createdHelperCardList.Add(cardScript);

            // When creating several cards in a row, callers can pass false for all but the last so
            // the grid is laid out once.
            if (gridReposition)
            {
                _GridReposition();
            }

            // Quest and Event cards get no intro tween or flare here.
            if (cardType != HelperCard.Type.Quest && cardType != HelperCard.Type.Event)
            {
                // 등장 애니메이션 ( 이벤트 및 퀘스트 카드는 생성할때 알아서 한다 )
                cardScript.PlayIntroAnimation();
                cardScript.ShowStartFX();
            }
            
            // If the prefab's component is not a T, this returns null, although the card has
            // already been created and tracked.
            return cardScript as T;
        }

        public void DeleteHelperCard(HelperCard deleteCard, bool gridReposition = true)
        {
            if(deleteCard == null)
            {
                return;
            }

            // Detaching first matters because Unity's Destroy only takes effect at the end of the
            // frame; without it the reposition below would still count this child.
            deleteCard.transform.parent = null;
            _createdHelperCardList.Remove(deleteCard);
            UnityEngine.GameObject.Destroy(deleteCard.gameObject);

            if(gridReposition)
            {
                _GridReposition();
            }
        }

        /// <summary>
        /// Matches the exact runtime type, so subclasses of T are not returned, unlike the is test
        /// in FindQuestHelperCard.
        /// </summary>
        public List<T> GetAllHelperCardList<T>() where T : HelperCard
        {
            var getCardList = new List<T>();

            for(int i = 0; i < _createdHelperCardList.Count; ++i)
            {
                if(_createdHelperCardList[i].GetType() == typeof(T))
                {
                    getCardList.Add((T)_createdHelperCardList[i]);
                }
            }

            return getCardList;
        }

        /// <summary>
        /// Returns the first quest card, in creation order, whose info IsSame as simpleInfo. Cards
        /// without info are skipped, and null is returned when nothing matches.
        /// </summary>
        public HelperCard_Quest FindQuestHelperCard(SimpleQuestInfo simpleInfo)
        {
            for(int i = 0; i < _createdHelperCardList.Count; i++)
            {
                if (_createdHelperCardList[i] is HelperCard_Quest)
                {
                    HelperCard_Quest questCard = _createdHelperCardList[i] as HelperCard_Quest;
                    if (questCard.GetSimpleInfo() != null && questCard.GetSimpleInfo().IsSame(simpleInfo))
                    {
                        return questCard;
                    }
                }
            }

            return null;
        }

        public HelperCard GetHelperCard_AtFirst(HelperCard.Type type)
        {
            // Returns the earliest created card of that type, or null if there is none.
            return _createdHelperCardList.Find( delegate ( HelperCard v ) { return v.CardType == type; } );
        }

        public void Clear()
        {
            // Walks backwards because each DeleteHelperCard removes its card from this list. Each
            // deletion also repositions the grid.
            for (int i = _createdHelperCardList.Count - 1; i >= 0; --i)
            {
                DeleteHelperCard(_createdHelperCardList[i]);
            }
            _createdHelperCardList.Clear();
        }

        private void _GridReposition()
        {
            // Relies on the World main UI and its WigMainHelper widget both existing.
            WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
            WigMainHelper helper = mainUI.GetWidget<WigMainHelper>();
            helper.Reposition(true);
        }

        // Selected Helper card property
        public void SelectHelperCardQuest(HelperCard_Quest helper_card_quest)
        {
            // Only the reference is stored. Deleting the card does not clear it, so callers must
            // call UnselectHelperCardQuest themselves.
            _selected_helpercard_quest = helper_card_quest;
        }
        public void UnselectHelperCardQuest()
        {
            _selected_helpercard_quest = null;
        }
        public HelperCard_Quest GetSelectedHelperCardQuest()
        {
            return _selected_helpercard_quest;
        }

    } // class HelperCardManager
}
