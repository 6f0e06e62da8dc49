/*
 * Builds a horizontal, scrollable list of dungeon entries and a detail panel for the selected one.
 * SetDungeonList creates one scroll item per dungeon ID under the grid. Taps on an item and the
 * prev/next buttons all go through _onClickItem, which calls SelectDungeonItem and then the
 * caller's select callback. The selection is kept as an index into _dungeonItemList, and each
 * refresh recomputes select and lock states, scrolls or centers the chosen item, and fills the
 * labels from the dungeon table, the hero data and DungeonManager. Clear removes the list so that
 * a new one can be set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace PO.UI
{
    public class WigDungeonList : Widget
    {
        /// <summary>
        /// Reason recorded by the last evaluation. Level means the hero is below the recommended
        /// level by more than the level margin. BattlePower means the hero's power, raised by its
        /// margin, is still below the recommended attack.
        /// </summary>
        public enum WarningType
        {
            None,
            Level,
            BattlePower
        };

        [SerializeField] UIScrollView _dungeonScrollView;
        [SerializeField] GameObject _dungeonListScrollItem;
        [SerializeField] UIGrid _dungeonScrollGrid;
        [SerializeField] GameObject _prevDungeonBtn;
        [SerializeField] GameObject _nextDungeonBtn;
        [SerializeField] UISprite _dungeonRank;
        [SerializeField] UILabel _dungeonDifficulty;
        [SerializeField] UILabel _dungeonDifficultyNumber;
        [SerializeField] UILabel _recommendLevel;
        [SerializeField] UILabel _recommendBattlePower;
        [SerializeField] UILabel _myBattlePower;
        /// <summary>
        /// This label is optional; when it is null, the tribute point text is skipped in
        /// _setDungeonInfo.
        /// </summary>
        [SerializeField] UILabel _requiredTributePoint; 
        [SerializeField] UILabel _deungeonComment;
        /// <summary>
        /// When true, the recommended battle power label shows the table's GetRewardCombatPower
        /// instead of RecommandAttack.
        /// </summary>
        [SerializeField] bool _isGuildDungeon = false;

        /// <summary>
        /// Items in creation order. An item's position here is the index used by the selection, the
        /// prev/next buttons and the displayed difficulty number.
        /// </summary>
        List<DungeonListScrollItem> _dungeonItemList = new List<DungeonListScrollItem>();
        /// <summary>
        /// Caller's handler, invoked after every user-driven selection. SetDungeonList sets it and
        /// Clear removes it.
        /// </summary>
        Action<PParam3.PParamData_One._ID_DungeonInfo> _selectCallback = null;
        /// <summary>
        /// Written by _getDungeonEvaluation and reset by Clear. Evaluation runs only for open
        /// dungeons, so selecting a locked one leaves the previous value in place.
        /// </summary>
        WarningType _enterWarning = WarningType.None;

        private const int INVALID_DUNGEON_INDEX = -1;

        /// <summary>
        /// Position of the selected item in _dungeonItemList, or INVALID_DUNGEON_INDEX when no
        /// listed item is selected.
        /// </summary>
        private int _selectedDungeonIndex = INVALID_DUNGEON_INDEX;

        public WigDungeonList() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            // Button hooks are registered once here. The handlers work from _selectedDungeonIndex,
            // so they do nothing useful until a list has been set.
            ButtonHandler.Click(_prevDungeonBtn, _onClickPrevBtn);
            ButtonHandler.Click(_nextDungeonBtn, _onClickNextBtn);
        }

        /// <summary>
        /// Returns a new list of IDs in display order; changing it does not affect the widget.
        /// </summary>
        public List<PParam3.PParamData_One._ID_DungeonInfo> GetAllDungeonIDList()
        {
            List<PParam3.PParamData_One._ID_DungeonInfo> allDungeonIDList = new List<PParam3.PParamData_One._ID_DungeonInfo>();

            for (int i = 0; i < _dungeonItemList.Count; ++i)
            {
                allDungeonIDList.Add(_dungeonItemList[i].GetDungeonID());
            }

            return allDungeonIDList;
        }

        /// <summary>
        /// Destroys every item immediately, so a SetDungeonList call in the same frame starts from
        /// an empty grid. It then resets the selection, callback, warning and drag hooks.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < _dungeonItemList.Count; ++i)
            {
                UnityEngine.Object.DestroyImmediate(_dungeonItemList[i].gameObject);
            }

            _dungeonItemList.Clear();

            _selectedDungeonIndex = INVALID_DUNGEON_INDEX;
            _selectCallback = null;
            _enterWarning = WarningType.None;

            // Drops the drag hooks, including the one SetDungeonList installed, which reads this
            // widget's item list.
            _dungeonScrollView.onDragStarted = null;
            _dungeonScrollView.onDragFinished = null;

            for (int i = 0; i < _dungeonItemList.Count; ++i)
            {
                UICenterOnChild center = _dungeonItemList[i].GetComponent<UICenterOnChild>();

                if (center != null)
                {
                    center.onFinished = null;
                }
            }
        }

        /// <summary>
        /// New items are appended to any already present, so call Clear first to replace a list. If
        /// the prefab cannot be instantiated or lacks DungeonListScrollItem, the method returns at
        /// once. Items added so far stay, and Reposition, the callback and the drag hook are not
        /// set.
        /// </summary>
        public void SetDungeonList(List<PParam3.PParamData_One._ID_DungeonInfo> dungeonIDList, Action<PParam3.PParamData_One._ID_DungeonInfo> selectCallback)
        {
            for (int i = 0; i < dungeonIDList.Count; ++i)
            {
                GameObject newItem = UnityEngine.Object.Instantiate(_dungeonListScrollItem);
                if (newItem == null)
                {
                    Logger.error("WigDungeonList - 던전 리스트를 구성 하려는데 스크롤버튼에 해당하는 프리펩이 없다.");
                    return;
                }

                DungeonListScrollItem item = newItem.GetComponent<DungeonListScrollItem>();
                if (item == null)
                {
                    Logger.error("WigDungeonList - 던전 리스트를 구성 하려는데 로드한 프리펩에 DungeonListScrollItem 컴퍼넌트가 붙어있지 않다.");
                    return;
                }

                // Init receives position i. The rest of the widget reads it back as Index and
                // treats it as the item's slot in _dungeonItemList.
                item.Init(dungeonIDList[i], i, _onClickItem);

                // Resetting local scale, rotation and position after reparenting gives every item
                // a neutral transform, so the grid alone decides where it sits.
                item.transform.SetParent(_dungeonScrollGrid.transform);
                item.transform.localScale = Vector3.one;
                item.transform.localRotation = Quaternion.identity;
                item.transform.localPosition = Vector3.zero;

                _dungeonItemList.Add(item);
            }

            // Lays the new children out in grid cells. The scroll math in _setDungeonScrollItem
            // assumes each cell is cellWidth wide.
            _dungeonScrollGrid.Reposition();

            _selectCallback = selectCallback;

            // When the user starts dragging, any centering left running by _setDungeonScrollItem
            // is stopped so that it does not pull against the drag.
            _dungeonScrollView.onDragStarted = () =>
            {
                // 이전꺼 센터링을 취소 해준다.
                for (int i = 0; i < _dungeonItemList.Count; ++i)
                {
                    UICenterOnChild center = _dungeonItemList[i].GetComponent<UICenterOnChild>();

                    if (center != null)
                    {
                        center.enabled = false;
                        center.onFinished = null;
                    }
                }
            };
        }

        /// <summary>
        /// Selects by ID without firing the select callback. An ID that is not in the list sets the
        /// index to invalid, but item states and the info panel are still refreshed for that ID.
        /// </summary>
        public void SelectDungeonItem(PParam3.PParamData_One._ID_DungeonInfo dungeonID)
        {
            DungeonListScrollItem itemData = _dungeonItemList.Find((x) => x.GetDungeonID() == dungeonID);
            if (itemData != null)
            {
                _selectedDungeonIndex = itemData.Index;
            }
            else
            {
                _selectedDungeonIndex = INVALID_DUNGEON_INDEX;
            }

            _setDungeonScrollItem(dungeonID);

            _setDungeonInfo(dungeonID);
        }

        /// <summary>
        /// Returns default when nothing is selected or the index is past the end. For example,
        /// index 3 with only 3 items fails the Count check because 3 &lt; 4.
        /// </summary>
        public PParam3.PParamData_One._ID_DungeonInfo GetSelectedDungeonID()
        {
            if (_selectedDungeonIndex == INVALID_DUNGEON_INDEX) return default(PParam3.PParamData_One._ID_DungeonInfo);
            if (_dungeonItemList.Count < (_selectedDungeonIndex + 1)) return default(PParam3.PParamData_One._ID_DungeonInfo);

            return _dungeonItemList[_selectedDungeonIndex].GetDungeonID();
        }

        /// <summary>
        /// Reapplies the select, lock, scroll and info display for the current selection, such as
        /// after the hero's level or clear ranks change. With no selection, it passes default.
        /// </summary>
        public void RefreshUI()
        {
            PParam3.PParamData_One._ID_DungeonInfo selectedDungeonID = GetSelectedDungeonID();
            _setDungeonScrollItem(selectedDungeonID);

            _setDungeonInfo(selectedDungeonID);
        }

        public WarningType GetWarningState()
        {
            return _enterWarning;
        }

        /// <summary>
        /// Shows an item's badge only when BadgeManager holds this badge type for the dungeon's ID
        /// and the hero's current level passes the portal check. Badges on locked dungeons
        /// therefore stay hidden.
        /// </summary>
        public void RefreshBadge(BadgeType badgeType)
        {
            DungeonManager dungeonMgr = Account.Instance.DungeonManager;
            if (dungeonMgr == null)
            {
                Logger.error("WigDungeonList의 RefreshBadge가 호출 되었는데 Account.Instance.DungeonManager = null 이다");
                return;
            }

            for (int i = 0; i < _dungeonItemList.Count; ++i)
            {
                PParam3.PParamData_One._ID_DungeonInfo dungeonID = _dungeonItemList[i].GetDungeonID();
                bool containd = BadgeManager.Contain(badgeType, (int)dungeonID);
                bool enterable = dungeonMgr.EnterableDungeonPortalCheck(dungeonID, Account.Instance.CurrentHeroData.Level);

                _dungeonItemList[i].SetBadge(enterable && containd);
            }
        }

        /////////////////////////////////////////////////////////
        // Event Callback
        /////////////////////////////////////////////////////////
        void _onClickPrevBtn(ButtonHandler buttonHandler)
        {
            // 현재 선택한 게 맨 첫번째 아이템 또는 잘못 됐으면 아무 일도 하지 않는다.
            if (_selectedDungeonIndex <= 0) return;

            // 한개 왼쪽 거를 선택해준다.
            _selectedDungeonIndex--;

            // Goes through _onClickItem, so the new choice is refreshed and reported to the caller
            // exactly like a tap on the item.
            _onClickItem(GetSelectedDungeonID());
        }

        /// <summary>
        /// With an invalid index of -1, the guard computes -1 + 1 = 0, which is below Count for any
        /// non-empty list. The check passes and the first item gets selected.
        /// </summary>
        void _onClickNextBtn(ButtonHandler buttonHandler)
        {
            // 현재 선택한 게 맨 끝 아이템 또는 잘못 됐으면 아무 일도 하지 않는다.
            if ((_selectedDungeonIndex + 1) >= _dungeonItemList.Count) return;

            // 한개 오른쪽 거를 선택해준다.
            _selectedDungeonIndex++;

            _onClickItem(GetSelectedDungeonID());
        }

        /// <summary>
        /// Updates every item's selected and locked flags, then moves the scroll view so the
        /// selected item is visible. panelHalfSize is half the number of cells the view can show,
        /// and the item's one-based position picks one of three cases: left end, right end, or in
        /// between. Example: a view 800 wide with cellWidth 200 gives 800 / 200 / 2 = 2. With 10
        /// items, index 0 resets to the left (1 &lt; 2), index 9 scrolls to the right end (10 &gt;
        /// 8), and index 4 is centered.
        /// </summary>
        void _setDungeonScrollItem(PParam3.PParamData_One._ID_DungeonInfo selectedDungeonID)
        {
            DungeonManager dungeonMgr = Account.Instance.DungeonManager;
            if (dungeonMgr == null)
            {
                Logger.error("WigDungeonList의 _setDungeonScrollItem가 호출 되었는데 Account.Instance.DungeonManager = null 이다");
                return;
            }

            for (int i = 0; i < _dungeonItemList.Count; ++i)
            {
                DungeonListScrollItem item = _dungeonItemList[i];

                item.SetSelect(selectedDungeonID == item.GetDungeonID());

                // Lock state is recomputed each time from the hero's current level, so a level-up
                // becomes visible after RefreshUI.
                bool enterable = dungeonMgr.EnterableDungeonPortalCheck(item.GetDungeonID(), Account.Instance.CurrentHeroData.Level);
                item.SetLock(!enterable);
            }

            DungeonListScrollItem selectedItem = _dungeonItemList.Find((x) => x.GetDungeonID() == selectedDungeonID);
            // An ID that is not in the list, including default from an empty selection, leaves the
            // scroll position unchanged.
            if (selectedItem == null)
            {
                return;
            }

            // 총폭 => 나머지 => 멤버 위치 => 절반 길이
            float panelHalfSize = _dungeonScrollView.panel.GetViewSize().x / _dungeonScrollGrid.cellWidth / 2f;

            // 현재 인덱스는 가장 작은 값이 0이므로 표시할 아이템 위치 +1로 맞추어 비교한다.
            if ((selectedItem.Index + 1) < panelHalfSize)
            {
                // 왼쪽 끝 & 아이템 갯수가 짧을 때
                _dungeonScrollView.ResetPosition();
            }
            else if ((selectedItem.Index + 1) > (_dungeonItemList.Count - panelHalfSize))
            {
                // 오른쪽 끝일 때 & 아이템 갯수가 짧을 때
                _dungeonScrollView.ResetPosition();

                // Scrolling only happens when the items overflow the view. With 4 visible cells,
                // 10 items pass this check, while 3 items stay at the reset position.
                if (Mathf.FloorToInt(panelHalfSize * 2f) < _dungeonItemList.Count)
                {
                    // Extra width the selected item has beyond one grid cell; it is added to the
                    // scroll distance below.
                    float cellWSide = (selectedItem.GetItemWidth() - _dungeonScrollGrid.cellWidth);

                    //셀 길이 * 셀 갯수 - 스크롤 크기 + 노는 힙 길이
                    var gridLen = _dungeonScrollGrid.cellWidth * (float)_dungeonItemList.Count;
                    var scrSize = _dungeonScrollView.panel.GetViewSize().x;

                    // Distance from the reset, left-aligned position to the right end. With 10
                    // cells of 200, a view of 800 and an item 220 wide: 2000 - 800 + 20 = 1220,
                    // applied as a move to the left.
                    float addLen = gridLen - scrSize + cellWSide;
                    _dungeonScrollView.MoveRelative(-Vector3.right * addLen); // 현재 고정값은 왼쪽이다.
                }
            }
            else
            {
                // 그 사이.

                // 다른 센터링을 끈 후점유되어드래그되는 센터링을 킨 후 세팅해준다.
                for (int i = 0; i < _dungeonItemList.Count; ++i)
                {
                    UICenterOnChild center = _dungeonItemList[i].GetComponent<UICenterOnChild>();

                    if (center != null)
                    {
                        center.enabled = false;
                        center.onFinished = null;
                    }
                }

                // Only the selected item keeps an enabled UICenterOnChild. It is added on first
                // use, and onFinished turns it off again once centering completes.
                UICenterOnChild centerScript = selectedItem.GetOrAddComponent<UICenterOnChild>();

                centerScript.enabled = true;
                centerScript.springStrength = 20f;
                centerScript.onFinished = () =>
                {
                    centerScript.enabled = false;
                };

                // Starts centering now instead of waiting for a drag; the drag-start hook cancels
                // it if the user drags first.
                centerScript.Recenter();
            }
        }

        /// <summary>
        /// Fills the detail panel for one dungeon ID; nothing changes when DungeonManager is
        /// missing or the ID is not in the dungeon table. The rank icon shows a lock for closed
        /// dungeons, a default icon for open dungeons never cleared, and otherwise the sprite for
        /// the clear rank.
        /// </summary>
        void _setDungeonInfo(PParam3.PParamData_One._ID_DungeonInfo dungeonID)
        {
            DungeonManager dungeonMgr = Account.Instance.DungeonManager;
            if (dungeonMgr == null)
            {
                Logger.error("WigDungeonList의 _setDungeonInfo가 호출 되었는데 Account.Instance.DungeonManager = null 이다");
                return;
            }

            PParam3.PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
            if (dungeonInfo == null)
            {
                Logger.error("WigDungeonList의 _setDungeonInfo가 호출 되었는데 갱신할 던전ID : {0}는 테이블에 없는 값이다.", dungeonID);
                return;
            }

            // 던전 정보 가져오기
            bool isOpen = dungeonMgr.EnterableDungeonPortalCheck(dungeonID, Account.Instance.CurrentHeroData.Level);
            if (isOpen == false)
            {
                _dungeonRank.spriteName = "icon_lock_2";
            }
            else
            {
                PParam3.PParamData_One.ClearRankType clearRank = dungeonMgr.GetClearRankType(dungeonID);
                if (clearRank == PParam3.PParamData_One.ClearRankType.NONE)
                {
                    _dungeonRank.spriteName = "button_cave";
                }
                else
                {
                    _dungeonRank.spriteName = DungeonHelper.GetRankSpriteName(clearRank);
                }
            }
            // Resizes the sprite to the pixel size of whichever image was just chosen.
            _dungeonRank.MakePixelPerfect();

            _dungeonDifficulty.text = StringTable.GetString(dungeonInfo.DifficultyText);
            // Numbers below use this culture with the N0 format, which means digit grouping and no
            // decimals.
            CultureInfo enUsCultureInfo = Utility.GetCultureInfo();
            // Skipped when dungeonID is not in the list. The
            // displayed difficulty number is the one-based position, and the prev/next buttons
            // hide at the first and last items.
            DungeonListScrollItem itemData = _dungeonItemList.Find((x) => x.GetDungeonID() == dungeonID);
            if (itemData != null)
            {
                _dungeonDifficultyNumber.text = String.Format("{0} {1}", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DUNGEON_DIFFICULTY), (itemData.Index + 1).ToString("N0", enUsCultureInfo));
                _prevDungeonBtn.SetActive(itemData.Index != 0);
                _nextDungeonBtn.SetActive(itemData.Index != _dungeonItemList.Count - 1);
            }

            _recommendLevel.text = dungeonInfo.RecommandLevel.ToString("N0", enUsCultureInfo);
            // The label turns red when the hero's level plus the level margin is still below the
            // recommended level. _getDungeonEvaluation applies the same test when it raises a
            // Level warning.
            if (Account.Instance.CurrentHeroData.Level + Config.DungeonEvaluationValue_Level < dungeonInfo.RecommandLevel)
            {
                _recommendLevel.color = Utility.hexToColor("FE5D5D");
            }
            else
            {
                _recommendLevel.color = Color.white;
            }

                                                                 // 길드 던전이면 
            int recommendAttackValue = _isGuildDungeon == true ? dungeonInfo.GetRewardCombatPower : dungeonInfo.RecommandAttack;

            _recommendBattlePower.text = recommendAttackValue.ToString("N0", enUsCultureInfo);
            // The label turns red when the hero's power, raised by the margin, falls short of the
            // shown value. With a margin of 0.1, power 9000 gives 9900, which is below a
            // recommendation of 10000.
            if (Account.Instance.CurrentHeroData.BattlePower * (1f + Config.DungeonEvaluationValue_BattlePower) < recommendAttackValue)
            {
                _recommendBattlePower.color = Utility.hexToColor("FE5D5D");
            }
            else
            {
                _recommendBattlePower.color = Color.white;
            }

            _myBattlePower.text = Account.Instance.CurrentHeroData.BattlePower.ToString("N0", enUsCultureInfo);

            if (_requiredTributePoint != null)
            {
                // The tribute text is updated only for a hero in a guild with a non-zero GIDX;
                // otherwise the label keeps its previous text.
                if (Account.Instance.GuildContainer.MyGuildData != null && Account.Instance.GuildContainer.MyGuildData.GIDX != 0)
                {
                    var guildDungeonInfo = PParam.Instance.GetData_GuildDungeonInfo((int)dungeonID);
                    _requiredTributePoint.text = guildDungeonInfo.TriButePoint.ToString();
                }
            }            

            // Open dungeons get an evaluation text, which also updates _enterWarning. Closed ones
            // get the first unmet opening condition in red.
            if (isOpen == true)
            {
                _deungeonComment.text = _getDungeonEvaluation(dungeonID);
                _deungeonComment.color = Color.white;
            }
            else
            {
                _deungeonComment.text = _getDungeonLimitString(dungeonID);
                _deungeonComment.color = Color.red;
            }
        }

        /// <summary>
        /// Compares hero level and battle power with the dungeon's recommendations using the two
        /// Config margins, sets _enterWarning and returns the matching text. The level test comes
        /// first, so being under-levelled overrides everything. Example with a level margin of 5
        /// and recommended level 40: level 34 is danger (39 &lt; 40), level 46 is over-levelled (41
        /// &gt; 40), and levels 35 to 45 fall in the band where power decides.
        /// </summary>
        string _getDungeonEvaluation(PParam3.PParamData_One._ID_DungeonInfo dungeonID)
        {
            string evaluationText = string.Empty;

            // 던전 정보 가져오기
            PParam3.PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
            if (dungeonInfo == null)
            {
                Logger.error("WigDungeonList의 _getDungeonEvaluation가 호출 되었는데 던전ID : {0}는 테이블에 없는 값이다.", dungeonID);
                // Returning here leaves _enterWarning unchanged, because it is only reset further
                // down.
                return evaluationText;
            }

            // 평가를 하려면 레벨, 능력치, 추천레벨, 추천능력치가 필요한데
            // 이걸 좀더 편하게 하려고 아래에 평가기준 변수로 계산하고 그걸 이용해서 평가해보자..
            float heroLevel = Account.Instance.CurrentHeroData.Level;
            float heroBattlePower = Account.Instance.CurrentHeroData.BattlePower;

            float recommendAttackValue = dungeonInfo.RecommandAttack;
            int recommendLevel = dungeonInfo.RecommandLevel;

            // Reset before the checks so that an open dungeon with no problem reports None.
            _enterWarning = WarningType.None;

            if (heroLevel + Config.DungeonEvaluationValue_Level < recommendLevel)
            {
                evaluationText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DUNGEON_EVALUATION_DANGER_LEVEL);
                _enterWarning = WarningType.Level;
            }
            else if (heroLevel - Config.DungeonEvaluationValue_Level > recommendLevel)
            {
                // When over-levelled, a power shortfall still counts as danger, but there is no
                // normal outcome; anything else is easy.
                if (heroBattlePower * (1f + Config.DungeonEvaluationValue_BattlePower) < recommendAttackValue)
                {
                    evaluationText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DUNGEON_EVALUATION_DANGER_ATTACKPOWER);
                    _enterWarning = WarningType.BattlePower;
                }
                else
                {
                    evaluationText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DUNGEON_EVALUATION_EASY);
                }
            }
            else
            {
                if (heroBattlePower * (1f + Config.DungeonEvaluationValue_BattlePower) < recommendAttackValue)
                {
                    evaluationText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DUNGEON_EVALUATION_DANGER_ATTACKPOWER);
                    _enterWarning = WarningType.BattlePower;
                }
                else if (heroBattlePower * (1f - Config.DungeonEvaluationValue_BattlePower) > recommendAttackValue)
                {
                    evaluationText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DUNGEON_EVALUATION_EASY);
                }
                else
                {
                    evaluationText = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DUNGEON_EVALUATION_NOMAL);
                }
            }

            return evaluationText;
        }

        /// <summary>
        /// Returns the first opening condition that is not met, checked in this order: previous
        /// dungeon cleared, main quest of the hero's alliance completed, hero level reached.
        /// Returns empty text when all of these pass or when table data is missing.
        /// </summary>
        string _getDungeonLimitString(PParam3.PParamData_One._ID_DungeonInfo dungeonID)
        {
            // 던전 정보 가져오기
            PParam3.PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
            if (dungeonInfo == null)
            {
                Logger.error("WigDungeonList의 _getDungeonLimitString가 호출 되었는데 던전ID : {0}는 테이블에 없는 값이다.", dungeonID);
                return string.Empty;
            }

            // 개방조건 출력

            // 선행던전 체크
            if (dungeonInfo.PreClearDungeon != 0)
            {
                DungeonManager dungeonMgr = Account.Instance.DungeonManager;
                if (dungeonMgr == null)
                {
                    Logger.error("WigDungeonList의 _getDungeonLimitString가 호출 되었는데 Account.Instance.DungeonManager = null 이다");
                    return string.Empty;
                }

                PParam3.PParamData_One.ClearRankType clearRank = dungeonMgr.GetClearRankType((PParam3.PParamData_One._ID_DungeonInfo)dungeonInfo.PreClearDungeon);
                // A NONE rank on the prerequisite counts as not cleared; any other rank lets this
                // check pass.
                if (clearRank == PParam3.PParamData_One.ClearRankType.NONE)
                {
                    PParam3.PParamData_One.Data_DungeonInfo targetInfo = PParam.Instance.GetData_DungeonInfo(dungeonInfo.PreClearDungeon);
                    if (targetInfo == null)
                    {
                        Logger.error("WigDungeonList의 _getDungeonLimitString가 호출 되었는데 이전 던전ID : {0}는 테이블에 없는 값이다.", dungeonInfo.PreClearDungeon);
                        return string.Empty;
                    }

                    return string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DUNGEON_OPEN_CONDITION_PREDUNGEON), StringTable.GetString(targetInfo.DifficultyText));
                }
            }

            // 퀘스트 개방조건 체크
            if( Account.Instance.CurrentAlliance == AllianceType.Arkand )
            {
                // A quest ID with no row in that alliance's quest table is treated as no quest
                // condition.
                if (!PO.Logic.Quest.IsCompletedMainQuest(dungeonInfo.OpenQuestID_Arkand) && PParam.Instance.GetData_QuestMain_Arkand(dungeonInfo.OpenQuestID_Arkand) != null)
                {
                    // The quest title is looked up by table, column and row ID rather than by a
                    // text ID.
                    string questTitle = StringTable.GetString((int)PParam._Table_ID.QuestMain_Arkand, (int)PParam_QuestMain_Arkand._Column.Title, dungeonInfo.OpenQuestID_Arkand);
                    return string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DUNGEON_OPEN_CONDITION_QUEST), questTitle);
                }
            }
            else
            {
                if (!PO.Logic.Quest.IsCompletedMainQuest(dungeonInfo.OpenQuestID_Belzebue) && PParam.Instance.GetData_QuestMain_Belzebue(dungeonInfo.OpenQuestID_Belzebue) != null)
                {
                    string questTitle = StringTable.GetString((int)PParam._Table_ID.QuestMain_Belzebue, (int)PParam_QuestMain_Belzebue._Column.Title, dungeonInfo.OpenQuestID_Belzebue);
                    return string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DUNGEON_OPEN_CONDITION_QUEST), questTitle);
                }
            }            

            // 레벨 조건 체크
            if (dungeonInfo.OpenHeroLevel > Account.Instance.CurrentHeroData.Level)
            {
                // Shows the required hero level when the current level is lower.
                return string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_DUNGEON_OPEN_CONDITION_LEVEL), dungeonInfo.OpenHeroLevel);
            }

            // Reached when every condition checked here is met.
            return string.Empty;
        }

        /// <summary>
        /// Shared path for item taps and the prev/next buttons. The selection is refreshed before
        /// the caller is notified, so the callback can read GetSelectedDungeonID and
        /// GetWarningState with the new values.
        /// </summary>
        void _onClickItem(PParam3.PParamData_One._ID_DungeonInfo dungeonID)
        {
            SelectDungeonItem(dungeonID);

            if (_selectCallback != null)
            {
                _selectCallback(dungeonID);
            }
        }
    }
}
