/*
 * Coordinates the difficulty entries assigned in the inspector. InitDungeonDifficult stores a
 * selection callback and routes every entry's click to OnSelectDifficult. That method forwards the
 * choice and then updates each entry's selected state. Entries are looked up by difficulty with
 * List.Find, which returns the first match or null. SetDungeonLimitInfo builds an entry's
 * unlock-condition texts from the dungeon table and passes it the current hero's level check and
 * the dungeon's clear rank. RefreshBadge shows a badge only when the hero level meets the
 * requirement and the badge manager holds the dungeon ID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace PO.UI
{
    public class WigDungeonDifficult : Widget
    {
        private Action<DungeonDifficult.Difficulty> _selectCallback;

        [SerializeField]
        private List<DungeonDifficult> DungeonDifficultList = new List<DungeonDifficult>();

        public WigDungeonDifficult() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
        }

        public void InitDungeonDifficult(System.Action<DungeonDifficult.Difficulty> selectCallback)
        {
            _selectCallback = selectCallback;
            for (var i = 0; i < DungeonDifficultList.Count; ++i)
            {
                // Each entry reports its click back here, so OnSelectDifficult is the single path
                // for both the callback and the selection visuals.
                DungeonDifficultList[i].SetClickCallback(OnSelectDifficult);
            }
        }

        public void OpenCheck(DungeonDifficult.Difficulty difficult, bool opened)
        {
            // The difficulty must have an entry in DungeonDifficultList, because Find returns null
            // otherwise.
            GetDungeonDiffcult(difficult).Opened(opened);
        }

        public void SetDungeonLimitInfo(PParam3.PParamData_One._ID_DungeonInfo dungeonID, DungeonDifficult.Difficulty difficult)
        {
            var info = PParam.Instance.GetData_DungeonInfo((int)dungeonID);

            var conditionList = new System.Collections.Generic.List<string>();

            // A level requirement of 0 or less adds no condition text; any positive level is
            // placed into the level-limit format string.
            if (info.OpenHeroLevel > 0)
            {
                conditionList.Add(string.Format(StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_WINDOW_DUNGEON_LIMIT_LEVEL), info.OpenHeroLevel));
            }

            var preInfo = PParam.Instance.GetData_DungeonInfo(info.PreClearDungeon);
            // The clear condition is added only when the required previous dungeon exists in the
            // table.
            if (preInfo != null)
            {
                StringTable.GetString((PParam3.PParamData_One._ID_TextTable)preInfo.Name);

                var clearString = PParam3.PParamData_One._ID_TextTable.T_COMMON_NONE;

                // The text is chosen from this dungeon's DifficultyText, not the previous
                // dungeon's. For example, a DifficultyText equal to T_DUNGEON_DIFFICULTY2 picks
                // the nightmare clear text, and any unmatched value keeps T_COMMON_NONE.
                if (info.DifficultyText == (int)PParam3.PParamData_One._ID_TextTable.T_DUNGEON_DIFFICULTY1)
                {
                    clearString = PParam3.PParamData_One._ID_TextTable.T_WINDOW_STORY_CONDITION_NORMAL_DUNGEONCLEAR;
                }
                else if (info.DifficultyText == (int)PParam3.PParamData_One._ID_TextTable.T_DUNGEON_DIFFICULTY2)
                {
                    clearString = PParam3.PParamData_One._ID_TextTable.T_WINDOW_STORY_CONDITION_NIGHTMARE_DUNGEONCLEAR;
                }
                else if (info.DifficultyText == (int)PParam3.PParamData_One._ID_TextTable.T_DUNGEON_DIFFICULTY3 )
                {
                    clearString = PParam3.PParamData_One._ID_TextTable.T_WINDOW_STORY_CONDITION_HELL_DUNGEONCLEAR ;
                }

                var clearDungeonCondition = StringTable.GetString(clearString);

                conditionList.Add($"{clearDungeonCondition}");
            }

            var dungeonDifficult = GetDungeonDiffcult(difficult);
            dungeonDifficult.SetOpenCondition(conditionList);

            // Example: a requirement of 20 with a hero at level 20 gives true, and a hero at level
            // 19 gives false.
            var levelOpen = info.OpenHeroLevel <= Singleton<Account>.Instance.CurrentHeroData.Level;
            var rank = Singleton<Account>.Instance.DungeonManager.GetClearRankType(dungeonID);
            dungeonDifficult.SetRank(rank, levelOpen);
        }

        public void OnSelectDifficult(DungeonDifficult.Difficulty difficult)
        {
            // Without InitDungeonDifficult the callback is null, but the selection visuals below
            // are still updated.
            if (_selectCallback != null)
            {
                _selectCallback(difficult);
            }

            for (var i = 0; i < DungeonDifficultList.Count; ++i)
            {
                // Every entry whose difficulty matches is marked selected, and all others are
                // deselected.
                var bSelect = DungeonDifficultList[i].GetDifficult() == difficult;
                DungeonDifficultList[i].Select(bSelect);
            }
        }

        private DungeonDifficult GetDungeonDiffcult(DungeonDifficult.Difficulty difficult)
        {
            // If two entries share a difficulty, only the first one is returned.
            return DungeonDifficultList.Find(x => x.GetDifficult() == difficult);
        }

        public void RefreshBadge(BadgeType badgeType, PParam3.PParamData_One._ID_DungeonInfo dungeonID, DungeonDifficult.Difficulty difficult)
        {
            var info = PParam.Instance.GetData_DungeonInfo((int)dungeonID);
            var dungeonDifficult = GetDungeonDiffcult(difficult);

            bool isOpen = info.OpenHeroLevel <= Singleton<Account>.Instance.CurrentHeroData.Level;
            var isBadge = BadgeManager.Contain(badgeType, (int)dungeonID);

            // A badge that is present stays hidden while the hero is below the dungeon's required
            // level.
            dungeonDifficult.SetBadge(isOpen && isBadge);
        }
    }
}
