/*
 * Shows one story-dungeon entry in a scroll list: its name, its thumbnail, a star count, the entry
 * conditions and a badge, for whichever difficulty is chosen. Init must run first. It loads the
 * list row and fills the difficulty-to-dungeon map that every later call reads. RefreshUI then
 * works out the entry check for the given difficulty and stores the result in _enterableDungeon.
 * Select, Deselect and RefreshUI all end in _refreshOpenCondition, which uses that stored result
 * and the selection flag to choose between the lock icon and the condition text. OnClick passes
 * the handle to the callback only after a difficulty has been applied.
 */
using System.Collections.Generic;
using UnityEngine;
using static PParam;
using PParam3;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class StoryDungeonScrollItem : MonoBehaviour
    {
        [SerializeField] private UIUseResourceManagerTexture _thumbnail = null;
        [SerializeField] private UILabel          _dungeonName      = null;
        [SerializeField] private UISprite _select;
        [SerializeField] private GameObject _blockIcon = null;
        [SerializeField] private UILabel _openCondition = null;
        [SerializeField] private BadgeItem _badge = null;
        [SerializeField] private List<UISprite> _starList   = null;
        /// <summary>
        /// Maps each difficulty to its dungeon ID, ordered by the story-difficulty comparer; only
        /// Init adds entries, so lookups before Init throw KeyNotFoundException.
        /// </summary>
        private Dictionary<WinStory.Difficult, _ID_DungeonInfo> _dungeonList = new Dictionary<WinStory.Difficult, _ID_DungeonInfo>(Comparer.StoryDifficultComparer.Instance);

        /// <summary>
        /// Receives _handle on click; null is allowed and simply skipped.
        /// </summary>
        System.Action<int> _clickCallback;

        /// <summary>
        /// The StoryDungeonList row ID given to Init, which also identifies the item to the click
        /// callback.
        /// </summary>
        private int _handle;
        public int Handle { get { return _handle; } }

        /// <summary>
        /// Result of the last entry check in RefreshUI; false until RefreshUI runs, so an
        /// unrefreshed item reads as locked.
        /// </summary>
        private bool _enterableDungeon;

        /// <summary>
        /// Stays None until RefreshUI succeeds once, and OnClick ignores clicks while it is None.
        /// </summary>
        private WinStory.Difficult _selectDifficult = WinStory.Difficult.None;

        /// <summary>
        /// Dictionary.Add throws on a key that is already present, so calling Init a second time on
        /// the same item throws instead of replacing the entries.
        /// </summary>
        public void Init(int storyDungeonListID, System.Action<int> clickCallback = null)
        {
                _handle = storyDungeonListID;

                var datastoryDungeonList = PParam.Instance.GetData_StoryDungeonList(storyDungeonListID);

                _dungeonList.Add(WinStory.Difficult.Normal, (_ID_DungeonInfo)datastoryDungeonList.Normal);
                _dungeonList.Add(WinStory.Difficult.Nightmare, (_ID_DungeonInfo)datastoryDungeonList.Nightmare);
                _dungeonList.Add(WinStory.Difficult.Hell, (_ID_DungeonInfo)datastoryDungeonList.Hell);

                _clickCallback = clickCallback;

            _dungeonName.text = StringTable.GetString(datastoryDungeonList.Name); 
        }

        /// <summary>
        /// Name of the texture now on the thumbnail; it lets RefreshUI skip reloading when two
        /// difficulties share one texture.
        /// </summary>
        private string _texname = string.Empty;
        public void RefreshUI(WinStory.Difficult difficult)
        {
            if (difficult == WinStory.Difficult.None)
            {
                return;
            }

            // This returns before _selectDifficult is set if the row is missing, so the item stays
            // unclickable.
            Data_DungeonInfo data = PParam.Instance.GetData_DungeonInfo((int)_dungeonList[difficult]);
            if (data == null)
            {
                return;
            }

            // The thumbnail is reassigned only when both the difficulty and the texture name
            // change; switching between difficulties with the same texture keeps the loaded one.
            if (_selectDifficult != difficult)
            {
                _selectDifficult = difficult;

                if (_texname.Equals(data.RepresentTexture) == false)
                {
                    _texname = data.RepresentTexture;
                    _thumbnail.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(data.RepresentTexture);
                }
            }


            // Counts map entries cleared at S rank, and that count sets how many stars are lit.
            // Example: two S clears with three star sprites lights stars 0 and 1 and turns off
            // star 2.
            int rankcount = 0;
            for (int i = 0; i < _dungeonList.Count; i++)
            {
                if (Singleton<Account>.Instance.DungeonManager.GetClearRankType(_dungeonList[(WinStory.Difficult)i]) == PParamData_One.ClearRankType.Rank_S)
                    rankcount++;
            }

            for (int i = 0; i < _starList.Count; i++)
            {
                _starList[i].enabled = (i > rankcount - 1) ? false : true;
            }

            DungeonManager dungeonManager = Singleton<Account>.Instance.DungeonManager;
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            List<DungeonManager.EnterableFailReason> failReasonList = new List<DungeonManager.EnterableFailReason>();
            // The check fills failReasonList with every unmet condition, and each condition line
            // below is tinted red when its reason is in that list.
            _enterableDungeon = dungeonManager.EnterableDungeonPortalCheck(_dungeonList[difficult], hero.get().getLevel(), failReasonList);


            // The condition text is rebuilt only when entry is refused; when entry is allowed, the
            // label keeps its old text but _refreshOpenCondition keeps it disabled.
            if (_enterableDungeon == false)
            {
                // 입장 조건 중 충족되지 않은 조건은 빨간색으로 표시
                List<string> openConditionMainText = new List<string>();

                // 레벨
                if (data.OpenHeroLevel > 0)
                {
                    string conditionText = string.Format(StringTable.GetString(_ID_TextTable.T_WINDOW_STORY_CONDITION_LEVEL), data.OpenHeroLevel);

                    if (failReasonList.Exists(x => x == DungeonManager.EnterableFailReason.Level))
                    {
                        // [FE5D5D]…[-] is NGUI label colour markup, so only this condition shows
                        // in red.
                        conditionText = string.Format("[FE5D5D]{0}[-]", conditionText);
                    }
                    openConditionMainText.Add(conditionText);
                }

                // 던전진행
                if (data.PreClearDungeon != 0)
                {
                    Data_DungeonInfo preClearInfo = PParam.Instance.GetData_DungeonInfo(data.PreClearDungeon);
                    if (preClearInfo != null)
                    {
                        _ID_TextTable difficultyText = _ID_TextTable.T_COMMON_NONE;

                        // Chooses the clear-requirement wording by comparing DifficultyText to
                        // these two literal values; any other value keeps T_COMMON_NONE.
                        if (data.DifficultyText == 24356)
                        {
                            difficultyText = _ID_TextTable.T_WINDOW_STORY_CONDITION_NORMAL_DUNGEONCLEAR;
                        }
                        else if (data.DifficultyText == 24357)
                        {
                            difficultyText = _ID_TextTable.T_WINDOW_STORY_CONDITION_NIGHTMARE_DUNGEONCLEAR;
                        }

                        string preClearDungeonText = string.Format("{0}\n{1}", StringTable.GetString((_ID_TextTable)preClearInfo.Name), StringTable.GetString(difficultyText));

                        if (failReasonList.Exists(x => x == DungeonManager.EnterableFailReason.NotClearPreDungeon))
                        {
                            preClearDungeonText = string.Format("[FE5D5D]{0}[-]", preClearDungeonText);
                        }
                        openConditionMainText.Add(preClearDungeonText);
                    }
                }

                // 퀘스트 진행
                if (string.IsNullOrEmpty(_getMainQuestname(data.OpenQuestID_Arkand, data.OpenQuestID_Belzebue)) == false)
                {
                    string conditionText = string.Format(StringTable.GetString(_ID_TextTable.T_WINDOW_STORY_CONDITION_QUEST), _getMainQuestname(data.OpenQuestID_Arkand, data.OpenQuestID_Belzebue));

                    if (failReasonList.Exists(x => x == DungeonManager.EnterableFailReason.Quest))
                    {
                        conditionText = string.Format("[FE5D5D]{0}[-]", conditionText);
                    }

                    openConditionMainText.Add(conditionText);
                }

                string openConditionText = string.Empty;

                // Joins the lines with "\n" between them and none after the last. Example: level
                // and quest give "level\nquest", and no conditions give an empty label.
                for (int i = 0; i < openConditionMainText.Count; i++)
                {
                    openConditionText += openConditionMainText[i];

                    if (i < openConditionMainText.Count - 1)
                    {
                        openConditionText += "\n";
                    }
                }

                _openCondition.text = openConditionText;
            }
            

            if (_thumbnail != null)
            {
                _thumbnail.SetGray(!_enterableDungeon);
            }


            // Each lookup indexes the map directly, so all three difficulties must have been added
            // by Init. The badge shows New if any one of them has a story badge.
            bool containsStoryDungeonNormal = BadgeManager.Contain(BadgeType.Dungeon_Story, (int)_dungeonList[WinStory.Difficult.Normal]);

            bool containsStoryDungeonNightmare = BadgeManager.Contain(BadgeType.Dungeon_Story, (int)_dungeonList[WinStory.Difficult.Nightmare]);

            bool containsStoryDungeonHell = BadgeManager.Contain(BadgeType.Dungeon_Story, (int)_dungeonList[WinStory.Difficult.Hell]);

            _badge.SetBadge((containsStoryDungeonNormal || containsStoryDungeonNightmare || containsStoryDungeonHell) ? BadgeState.New : BadgeState.Hide);

            // Runs last so the lock icon and condition label match the _enterableDungeon value
            // just computed.
            _refreshOpenCondition();
        }

        /// <summary>
        /// Returns the title of the main quest for the player's current alliance, Arkand or
        /// Belzabue. It returns an empty string when the alliance is neither or the quest row is
        /// missing.
        /// </summary>
        string _getMainQuestname(int arkand_questID,int belzabue_questID)
        {
             string   mainquestname = string.Empty;
             if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Arkand)
             {
                 if (PParam.Instance.GetData_QuestMain_Arkand(arkand_questID) != null)
                 {
                    mainquestname = StringTable.GetString((int)PParam._Table_ID.QuestMain_Arkand, (int)PParam_QuestMain_Arkand._Column.Title, arkand_questID);
                 }

             }
             if (Singleton<Account>.Instance.CurrentAlliance == AllianceType.Belzabue)
             {
                 if (PParam.Instance.GetData_QuestMain_Belzebue(belzabue_questID) != null)
                 {
                     mainquestname = StringTable.GetString((int)PParam._Table_ID.QuestMain_Belzebue,(int)PParam_QuestMain_Belzebue._Column.Title, belzabue_questID);
                 }
             }

             return mainquestname;
        }

        public void OnClick()
        {
            //선택상태가 아니면
            if (_selectDifficult == WinStory.Difficult.None)
            {
                return;
            }

            if (_clickCallback != null)
            {
                _clickCallback(this._handle);
            }
        }

        /// <summary>
        /// Returns 0 for a difficulty not in the map, such as None, instead of throwing.
        /// </summary>
        public int GetDungeon(WinStory.Difficult difficult)
        {
            if (_dungeonList.ContainsKey(difficult) == false)
            {
                return 0;
            }

            return (int)_dungeonList[difficult];
        }

        /// <summary>
        /// Exposes the thumbnail widget, which the surrounding UI can use for positioning or
        /// effects.
        /// </summary>
        public UIWidget GetTexWidget()
        {
            return _thumbnail;
        }

        private bool _isSelected = false;
        public void Select()
        {
            _isSelected = true;
            _select.enabled = true;

            _refreshOpenCondition();
        }

        public void Deselect()
        {
            _isSelected = false;
            _select.enabled = false;
            _refreshOpenCondition();
        }

        /// <summary>
        /// When selected, the lock icon is hidden and the condition text shows only if entry is
        /// refused. When not selected, the text is hidden and the lock icon shows only if entry is
        /// refused.
        /// </summary>
        void _refreshOpenCondition()
        {
            if (_isSelected)
            {
                _blockIcon.SetActive(false);
                _openCondition.enabled = !_enterableDungeon;
            }
            else
            {
                _blockIcon.SetActive(!_enterableDungeon);
                _openCondition.enabled = false;
            }
        }
    }
}
