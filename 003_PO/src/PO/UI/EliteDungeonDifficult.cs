/*
 * Drives one difficulty tile of the elite dungeon window. On Awake it resolves its serialized
 * dungeon ID string into table data and writes the representative monster's level and name into
 * the boss label. The owning window then supplies its open state, clear rank and unlock
 * conditions. A click, whether from the button handler or a direct OnClick call, passes this
 * tile's fixed Difficulty value to the callback stored by SetButtonCallback.
 */
namespace PO.UI
{
    using PParam3;
    using System;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class EliteDungeonDifficult : MonoBehaviour
    {
        [SerializeField]
        private string _pparamMapId = "";
        [SerializeField]
        private string _pparamDungeonId = "";
        [SerializeField]
        private UITexture _bossTexture;
        [SerializeField]
        private UISprite _selectMark;
        [SerializeField]
        private GameObject _limitedGO;
        [SerializeField]
        private UILabel _openCondition;
        [SerializeField]
        private UISprite _clearRank;
        [SerializeField]
        private UILabel _labelBossName;
        /// <summary>
        /// Fixed per tile in the inspector and reported on every click; NotSelect is the sentinel
        /// the window uses when nothing is chosen.
        /// </summary>
        [SerializeField]
        private Difficulty _difficult = Difficulty.NotSelect;
        private System.Action<Difficulty> _clickCallback;
        private ButtonHandler _btnHandler;
        private bool _isOpened;

        private void Awake()
        {
            PParamData_One._ID_Map pIDmap = default(PParamData_One._ID_Map);
            if (!string.IsNullOrEmpty(this._pparamMapId))
            {
                Utility.tryStringToEnum<PParamData_One._ID_Map>(this._pparamMapId, ref pIDmap, false);
            }
            if (!string.IsNullOrEmpty(this._pparamDungeonId))
            {
                PParamData_One._ID_DungeonInfo dungeonId = default(PParamData_One._ID_DungeonInfo);
                // If the string does not name a dungeon, the boss label keeps its authored text.
                if (Utility.tryStringToEnum<PParamData_One._ID_DungeonInfo>(this._pparamDungeonId, ref dungeonId, false))
                {
                    PParamData_One.Data_DungeonInfo dataDungeonInfo = PParam.Instance.GetData_DungeonInfo((int) dungeonId);
                    string bossName = StringTable.GetString((int)PParam._Table_ID.Monster, 0, dataDungeonInfo.RepresentMonster);
                    PParamData_One.Data_Monster monster = PParam.Instance.GetData_Monster(dataDungeonInfo.RepresentMonster);
                    string levelText = string.Format(StringTable.GetString(300500), monster.ShowLevel);
                    // The label carries a colour tag prefix, then the formatted level line, then
                    // the monster name on a second line.
                    this._labelBossName.text = "[7190ca]" + string.Format("{0}\n{1}", levelText, bossName);
                }
            }
        }

        public EliteDungeonDifficult.Difficulty GetDifficult()
        {
            return this._difficult;
        }

        public void Hide()
        {
            base.gameObject.SetActive(false);
        }

        public bool IsOpened()
        {
            return this._isOpened;
        }

        public void OnClick()
        {
            // Does the same thing as the button handler registered in SetButtonCallback, so code
            // can trigger a selection without a touch; it does nothing until a callback is set.
            if (this._clickCallback != null)
            {
                this._clickCallback(this._difficult);
            }
        }

        public void Opened(bool opened)
        {
            // A closed tile shows its restriction object and a greyed boss texture, and hides its
            // clear rank and boss name.
            this._limitedGO.SetActive(!opened);
            this._clearRank.enabled = opened;
            this._isOpened = opened;
            this._bossTexture.SetGray(!opened);
            this._labelBossName.enabled = opened;
        }

        public void Select(bool isSelected)
        {
            this._selectMark.enabled = isSelected;
        }

        public void SetButtonCallback(System.Action<Difficulty> callback)
        {
            this._clickCallback = callback;
            // The lambda reads _clickCallback at click time, not the value it had when the handler
            // was registered.
            this._btnHandler = ButtonHandler.Click(base.gameObject, e =>
            {
                if (this._clickCallback != null)
                {
                    this._clickCallback(this._difficult);
                }
            });
            this._btnHandler.SetExceptionWidget(new UIWidget[] { this._selectMark.GetComponent<UIWidget>() });
            this._btnHandler.UseOffset = false;
        }

        public void SetClearRank(PParamData_One.ClearRankType clearRankType)
        {
            this._clearRank.spriteName = DungeonHelper.GetRankSpriteName(clearRankType);
        }

        public void SetOpenCondition(string openCondition1, string openCondition2)
        {
            // Adds a newline only when both conditions are non-empty: ("A", "B") gives "A\nB",
            // ("", "B") gives "B", and two empty strings clear the label.
            string str = string.Empty;
            if (openCondition1 != string.Empty)
            {
                str = str + openCondition1;
            }
            if (openCondition2 != string.Empty)
            {
                if (str != string.Empty)
                {
                    str = str + "\n";
                }
                str = str + openCondition2;
            }
            this._openCondition.text = str;
        }

        public string GetStringDungeonID()
        {
            return this._pparamDungeonId;
        }

        public string GetStringMapID()
        {
            return this._pparamMapId;
        }

        public enum Difficulty
        {
            /// <summary>
            /// Sentinel for no selection; the real difficulties run from 0 to 7.
            /// </summary>
            NotSelect = -1,
            Difficulty_1 = 0,
            Difficulty_2 = 1,
            Difficulty_3 = 2,
            Difficulty_4 = 3,
            Difficulty_5 = 4,
            Difficulty_6 = 5,
            Difficulty_7 = 6,
            Difficulty_8 = 7
        }
    }
}
