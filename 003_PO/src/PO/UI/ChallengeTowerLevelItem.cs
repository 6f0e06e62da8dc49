/*
 * Drives one level button on a tower map: the level number label, a rank icon, a lock image and a
 * selection highlight. Awake finds the three sprites by child name and wires the click, so SetData
 * and FocusOn only work after it has run; the level label is assigned in the inspector instead. A
 * caller fills the item through SetStageLevel, SetDungeonID and SetData. A click hands the stored
 * dungeon ID to the static callback on WinChallengeTower, and does nothing while that callback is
 * null.
 */
using UnityEngine;
using PO;
using PParam3;


namespace PO
{
    namespace UI
    {
        public class ChallengeTowerLevelItem : MonoBehaviour
        {
            // Variable.
            [SerializeField]
            private UILabel _stageLevel;

            private UISprite _rankIcon;

            private UISprite _seletBG;

            private UISprite _lockImg;

            public int StageLevel
            {
                get;
                private set;
            }

            public PParamData_One._ID_DungeonInfo DungeonID
            {
                get;
                private set;
            }

            public PParamData_One.ClearRankType ClearRankType
            {
                get;
                private set;
            }

            public bool IsLock
            {
                get;
                private set;
            }

            // MonoBehaviour.
            void Awake()
            {
                // These sprites are looked up by child object name when the item wakes, unlike
                // _stageLevel, which comes from the inspector.
                this._rankIcon = Utility.findChildComponent<UISprite>(this.gameObject, "RankIcon");
                this._seletBG = Utility.findChildComponent<UISprite>(this.gameObject, "OPEN");
                this._lockImg = Utility.findChildComponent<UISprite>(this.gameObject, "LockImg");

                // The item does not act on the click itself but reports DungeonID, so SetDungeonID
                // must run before the player can press it, or the enum's default value is sent.
                ButtonHandler.Click(this.gameObject, e =>
                {
                    if (WinChallengeTower.SelectLevelItemCallback != null)
                    {
                        WinChallengeTower.SelectLevelItemCallback(this.DungeonID);
                    }
                });
            }

            // Function.
            public void SetStageLevel(int level)
            {
                this.StageLevel = level;
                this._stageLevel.text = string.Format("{0}", level);
            }

            public void SetDungeonID(PParamData_One._ID_DungeonInfo dungeonId)
            {
                this.DungeonID = dungeonId;
            }

            public void SetData(bool isLock, PParamData_One.ClearRankType rankType)
            {
                this.IsLock = isLock;
                this.ClearRankType = rankType;

                // A locked item shows only the lock image, with the level number and rank icon
                // hidden.
                if (isLock)
                {
                    this._stageLevel.enabled = false;
                    this._lockImg.enabled = true;
                    this._rankIcon.enabled = false;
                }
                else
                {
                    this._stageLevel.enabled = true;
                    this._lockImg.enabled = false;
                    this._rankIcon.enabled = true;
                    // The sprite is chosen from the rank: Rank_A gives icon_ChallengeTower_A, for
                    // example, and any rank other than S, A, B or C yields an empty sprite name.
                    this._rankIcon.spriteName = this._GetIconBgName(rankType);
                }
            }

            public void FocusOn(bool focus)
            {
                this._seletBG.enabled = focus;
            }

            private string _GetIconBgName(PParamData_One.ClearRankType rankType)
            {
                switch (rankType)
                {
                    case PParamData_One.ClearRankType.Rank_S: return "icon_ChallengeTower_S";
                    case PParamData_One.ClearRankType.Rank_A: return "icon_ChallengeTower_A";
                    case PParamData_One.ClearRankType.Rank_B: return "icon_ChallengeTower_B";
                    case PParamData_One.ClearRankType.Rank_C: return "icon_ChallengeTower_C";
                    default:
                        return string.Empty;
                }
            }
        }
    }
}
