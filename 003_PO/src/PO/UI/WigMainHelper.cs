/*
 * Manages the quest helper side panel: a grid of helper cards inside a scroll view, which a switch
 * button folds off-screen or spreads back. The fold state is saved in PlayerPrefs and restored in
 * Awake. Card updates call Reposition. If the panel is inactive, the call is deferred until
 * OnEnable, and a later layout pass shifts cards when exactly one event banner exists. The
 * progress effect methods toggle each card's focus effect by a caller's predicate.
 * FindCompleteQuest drives the achieve marker shown while folded.
 */
using PO;
using UnityEngine;
using System.Text;

namespace PO.UI
{
    public class WigMainHelper : Widget
    {
        [SerializeField]
        private UIGrid _helperGrid = null;
        public UIGrid HelperGrid
        {
            get
            {
                return _helperGrid;
            }
        }

        [SerializeField]
        private UIScrollView _questScroll = null;

        [SerializeField]
        private GameObject _switchBtn = null;

        [SerializeField]
        private GameObject _achieveIcon = null;
        public GameObject AchieveIcon
        {
            get
            {
                return _achieveIcon;
            }
        }

        /// <summary>
        /// Found under the switch button in Awake. Its starting position, and the scroll view's,
        /// are recorded as the spread positions that folding offsets from.
        /// </summary>
        private GameObject _sideBlock = null;

        private Vector3 _quest_scroll_spread_pos;
        private Vector3 _sideBlock_pos;

        private System.Action _reservedReposition;

        private readonly int SPACIAL_BUTTON_MARGIN = 5;
        public readonly string FOLD = "fold";
        public readonly string SPREAD = "spread";

        public WigMainHelper() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            _sideBlock = Utility.findChild(_switchBtn, "SideBlock", true, false);
            _sideBlock_pos = _sideBlock.transform.localPosition;
            _quest_scroll_spread_pos = _questScroll.transform.localPosition;
            // Any stored value other than FOLD, including a missing key, starts the panel spread.
            bool isFoldBtn = PlayerPrefs.GetString("WigMainHelper_Folding_State") == FOLD ? true : false;
            SetQuestScrollFoldSpread(isFoldBtn);

            ButtonHandler.Click(_switchBtn, (e) => OnClickSwitchBtn());
        }

        public void ShowProgressLoopFX<T>(System.Func<T, bool> condition) where T : HelperCard
        {
            // GetComponentsInChildren skips inactive objects by default, so cards hidden by their
            // state are left alone. Cards of type T that match the condition show their effect,
            // and all others of that type hide it.
            foreach (T helper in _helperGrid.GetComponentsInChildren<T>())
            {
                if (condition(helper) == true)
                {
                    helper.ShowProgressFX();
                }
                else
                {
                    helper.HideProgressFX();
                }
            }
        }

        public void HideProgressLoopFXAll()
        {
            foreach (HelperCard helper in _helperGrid.GetComponentsInChildren<HelperCard>())
            {
                helper.HideProgressFX();
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();

            // Replays a reposition requested while the panel was inactive. Only the latest request
            // is kept, because each new one overwrites the stored closure.
            if (_reservedReposition != null)
            {
                _reservedReposition();
                _reservedReposition = null;
            }
        }

        public void Reposition(bool repositionNow)
        {
            if (!isActiveAndEnabled)
            {
                _reservedReposition = () => Reposition(repositionNow);
                return;
            }

            _helperGrid.Reposition();
            // With exactly one event banner, every grid child after the first moves up by half the
            // banner background's height plus the 5-unit margin. For example, a 100-high
            // background gives a shift of 55. If no background child exists, the shift is 0.
            // Missing manager or any other banner count leaves the layout as the grid placed it.
            _helperGrid.onReposition = () =>
            {
                var cardManager = SingletonMB<World>.Instance.getMainUI().GetHelperCardManager();
                if(cardManager == null)
                {
                    return;
                }                

                var cardList = cardManager.GetAllHelperCardList<HelperCard_Event>();
                if(cardList.Count == 1)
                {
                    int halfHeight = 0;
                    var bgTrans = cardList[0].transform.FindInChild("background");
                    if (bgTrans != null)
                    {
                        halfHeight = bgTrans.GetComponent<UISprite>().height / 2 + SPACIAL_BUTTON_MARGIN;
                    }
                    
                    var helperList = _helperGrid.GetChildList();
                    for (var i = 0; i < helperList.Count; ++i)
                    {
                        if(i == 0)
                        {
                            continue;
                        }

                        var pos = helperList[i].transform.localPosition;
                        pos.y += halfHeight;
                        helperList[i].transform.localPosition = pos;
                    }
                }
            };

            // Only when requested is the scroll view snapped back to its start position.
            if (repositionNow)
            {
                _questScroll.ResetPosition();
            }
        }

        private void OnClickSwitchBtn()
        {
            // Flips the saved state: a stored SPREAD folds the panel, and anything else spreads
            // it.
            bool isFoldBtn = PlayerPrefs.GetString("WigMainHelper_Folding_State") == SPREAD ? true : false;
            SetQuestScrollFoldSpread(isFoldBtn);
        }

        public void SetQuestScrollFoldSpread(bool isFoldBtn)
        {
            var scroll_pos = _questScroll.transform.localPosition;
            var sideBlock_pos = _sideBlock.transform.localPosition;

            var _scaleC = _switchBtn.transform.Find("SideMark").transform;

            // Spreading restores the recorded x positions while keeping the current y and z,
            // mirrors the side mark with x scale -1 and hides the achieve marker.
            if (isFoldBtn == false)
            {
                _questScroll.transform.localPosition = new Vector3(_quest_scroll_spread_pos.x, scroll_pos.y, scroll_pos.z);
                _questScroll.ResetPosition();
                _sideBlock.transform.localPosition = new Vector3(_sideBlock_pos.x, sideBlock_pos.y, sideBlock_pos.z);
                _scaleC.localScale = new Vector3(-1f, 1f, 1f);
                PlayerPrefs.SetString("WigMainHelper_Folding_State", SPREAD);

                _achieveIcon.SetActive(false);
            }
            else
            {
                // Folding moves the scroll view 540 units and the side block 40 units right of
                // their spread positions. It shows the achieve marker only if a card currently
                // shows the completed icon.
                var fold_pos = new Vector3(_quest_scroll_spread_pos.x + 540f, scroll_pos.y, scroll_pos.z);
                _questScroll.transform.localPosition = fold_pos;
                _questScroll.ResetPosition();

                var move_pos = new Vector3(_sideBlock_pos.x + 40f, sideBlock_pos.y, sideBlock_pos.z);
                _sideBlock.transform.localPosition = move_pos;
                _scaleC.localScale = new Vector3(1f, 1f, 1f);
                PlayerPrefs.SetString("WigMainHelper_Folding_State", FOLD);

                var isCompleteQuest = FindCompleteQuest() ? true : false;
                _achieveIcon.SetActive(isCompleteQuest);
            }
        }

        public bool FindCompleteQuest()
        {
            bool isCompleteQuest = false;

            // Only Quest and Achievement cards are checked, by their completed sprite name, and
            // the loop stops at the first one found. Each grid child is expected to carry a
            // HelperCard component.
            foreach (Transform trans in _helperGrid.GetChildList())
            {
                HelperCard.Type type = trans.GetComponent<HelperCard>().CardType;
                switch (type)
                {
                    case HelperCard.Type.Quest:
                        if (trans.GetComponent<HelperCard_Quest>().StateIcon.spriteName == "Icon_Quest_complete")
                        {
                            isCompleteQuest = true;
                        }
                        break;

                    case HelperCard.Type.Achievement:
                        if (trans.GetComponent<HelperCard_Achievement>().StateIcon.spriteName == "Icon_Quest_complete")
                        {
                            isCompleteQuest = true;
                        }
                        break;
                    default:
                        break;
                }

                if (isCompleteQuest)
                    break;
            }

            return isCompleteQuest;
        }
    }
}
