/*
 * Drives one difficulty button. Awake fills its name and icon from the configured Difficulty and
 * starts it locked with no rank. The owner then sets the click callback, open state, clear rank,
 * selection and badge. Opened, SetRank and Select share the lock, rank and condition widgets, so
 * the visible result depends on call order: Select reads _spriteRank.enabled and _isOpened as
 * SetRank and Opened left them. SetClickCallback creates the button handler that Opened uses, so
 * it has to run first.
 */
using System;
using System.Collections.Generic;
using PParam3;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    ///     던전 난이도 UI.
    /// </summary>
    public class DungeonDifficult : MonoBehaviour
    {
        /// <summary>
        /// Values start at 0 for Normal so they can feed the icon number. NotSelect marks a button
        /// with no assigned difficulty.
        /// </summary>
        public enum Difficulty
        {
            NotSelect = -1,
            // ----------
            Normal = 0,
            Hard,
            Nightmare,
            Hell,
        }

        [SerializeField] private Difficulty _difficult = Difficulty.NotSelect;
        /// <summary>
        ///     던전 난이도.
        /// </summary>
        [SerializeField] private UISprite _difficultIcon = null;
        [SerializeField] private UILabel _difficultyName;
        /// <summary>
        ///     선택 마크.
        /// </summary>
        [SerializeField] private UISprite _selectMark = null;
        /// <summary>
        ///     이벤트가 열린 기간동안만 해당 던전에 입장할 수 있다. UI는 그것을 표현한다.
        /// </summary>
        [SerializeField] private GameObject _limitedGO = null;
        /// <summary>
        ///     해금 조건.
        /// </summary>
        [SerializeField] private UILabel _openCondition = null;
        /// <summary>
        ///     난이도 랭크.
        /// </summary>
        [SerializeField] private UISprite _spriteRank = null;
        /// <summary>
        ///     난이도 잠금표시.
        /// </summary>
        [SerializeField] private UISprite _spriteLock = null;
        /// <summary>
        ///     난이도 뱃지 표시
        /// </summary>
        [SerializeField] private BadgeItem _badge = null;

        private Action<Difficulty> _clickCallback = null;
        private ButtonHandler _btnHandler = null;
        /// <summary>
        /// The button counts as open until Opened says otherwise. Select uses this to decide
        /// whether the open condition may appear.
        /// </summary>
        private bool _isOpened = true;

        void Awake()
        {
            _difficultyName.text = GetDifficultyName(_difficult);
            // The icon number is the difficulty plus one, padded to two digits: Normal (0) gives
            // icon_difficulty_01 and Hell (3) gives icon_difficulty_04.
            _difficultIcon.spriteName = string.Format("icon_difficulty_{0:00}", ((int)_difficult + 1));

            // Every button starts locked and without a rank until SetRank or Select change that.
            _spriteLock.enabled = true;
            _spriteRank.enabled = false;

        }

        public void SetClickCallback(Action<Difficulty> callback)
        {
            _clickCallback = callback;
            // The handler reports this button's own difficulty to whichever callback is stored at
            // click time.
            _btnHandler = ButtonHandler.Click(gameObject, e =>
            {
                if (_clickCallback != null)
                {
                    _clickCallback(_difficult);
                }

			});

            _btnHandler.SetExceptionWidget(_selectMark.GetComponent<UIWidget>());
            _btnHandler.UseOffset = false;

        }

        public void SetOpenCondition(List<string> openConditionList)
        {
            string str = string.Empty;

            // Conditions are joined with a line break between them and none after the last: [a, b]
            // becomes a, a line break, then b. An empty list clears the label.
            for (int i = 0; i < openConditionList.Count; i++)
            {
                str += string.Format("{0}", openConditionList[i]);

                if (i < openConditionList.Count - 1)
                {
                    str += "\n";
                }
            }


            _openCondition.text = str;
        }

        public Difficulty GetDifficult()
        {
            return _difficult;
        }

        public void Opened(bool opened)
        {
            _isOpened = opened;
            // The limited-period marker shows only while the dungeon is closed, and the button is
            // then drawn in its disabled color.
            _limitedGO.SetActive(!opened);
            
            _btnHandler.IsDisableColor = !opened;

            string textureName = string.Empty;
            if (opened == true)
            {
                textureName = "Dungeon_thumbnail_01";
            }
            else
            {
                textureName = "Dungeon_thumbnail_02";
            }

            ResourceManager.Instance.GetUITexture(textureName);

            // Closing forces the lock on. Opening leaves the lock as it was, so SetRank or Select
            // decide it.
            if (opened == false)
            {
                _spriteLock.enabled = true;
            }
            
        }

        public bool IsOpened()
        {
            return _isOpened;
        }

        public void Select(bool isSelected)
        {
            _selectMark.enabled = isSelected;

            // There are three cases. A visible rank hides both the lock and the condition. An open
            // dungeon without a rank shows the lock and hides the condition. A closed one swaps
            // them on selection: the condition shows only while selected, and the lock only while
            // not selected.
            if (_spriteRank.enabled == true)
            {
                _openCondition.enabled = false;
                _spriteLock.enabled = false;
            }
            else if (_isOpened == true)
            {
                _openCondition.enabled = false;
                _spriteLock.enabled = true;
            }
            else
            {
                _openCondition.enabled = isSelected;
                _spriteLock.enabled = !isSelected;
            }
        }

        public string GetDifficultyName(Difficulty difficulty)
        {
            // NotSelect and any value outside the four cases give an empty string.
            string str = string.Empty;
            switch (difficulty)
            {
                case Difficulty.Normal:
                    str = StringTable.GetString(PParamData_One._ID_TextTable.T_DUNGEON_DIFFICULT_NORMAL);
                    break;
                case Difficulty.Hard:
                    str = StringTable.GetString(PParamData_One._ID_TextTable.T_DUNGEON_DIFFICULT_HARD);
                    break;
                case Difficulty.Nightmare:
                    str = StringTable.GetString(PParamData_One._ID_TextTable.T_DUNGEON_DIFFICULT_NIGHTMARE);
                    break;
                case Difficulty.Hell:
                    str = StringTable.GetString(PParamData_One._ID_TextTable.T_DUNGEON_DIFFICULT_HELL);
                    break;
            }

            return str;
        }

        public void SetRank(PParamData_One.ClearRankType _rank, bool enabelDungeon)
        {
            if (_spriteRank == null)
            {
                return;
            }

            // Starts with the rank shown and the lock hidden. Rank_None then hides the rank, and a
            // rank without a case keeps the previous sprite name.
            _spriteRank.enabled = true;
            _spriteLock.enabled = false;

			switch (_rank)
            {
                case PParamData_One.ClearRankType.Rank_None:
                    _spriteRank.enabled = false;
                    break;
                case PParamData_One.ClearRankType.Rank_C:
                    _spriteRank.spriteName = "icon_rank_C";
                    break;
                case PParamData_One.ClearRankType.Rank_B:
                    _spriteRank.spriteName = "icon_rank_B";
                    break;
                case PParamData_One.ClearRankType.Rank_A:
                    _spriteRank.spriteName = "icon_rank_A";
                    break;
                case PParamData_One.ClearRankType.Rank_S:
                    _spriteRank.spriteName = "icon_rank_S";
                    break;
            }

			// A disabled dungeon shows button_lock_on whatever its rank.
			if (enabelDungeon == false)
            {
				_spriteLock.enabled = true;
                _spriteLock.spriteName = "button_lock_on";
			}
			else
            {
                // 클리어 기록이 없으면 잠금 해제 아이콘으로 표시해준다.
                if ((int)_rank == 0)
                {
                    if (enabelDungeon == true)
                    {
                        // An enabled dungeon whose rank value is 0 shows button_lock_off. With any
                        // other rank, the lock stays hidden as set above.
                        _spriteLock.enabled = true;
                        _spriteLock.spriteName = "button_lock_off";
                    }
                }
			}
        }

        public void SetBadge(bool active)
        {
            if (_badge == null)
            {
                return;
            }

            // True shows the New badge and false hides it. A button without a badge widget ignores
            // the call.
            _badge.SetBadge(active ? BadgeState.New : BadgeState.Hide);
        }
    }
}
