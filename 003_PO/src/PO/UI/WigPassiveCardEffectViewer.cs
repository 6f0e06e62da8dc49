/*
 * Panel showing passive-card set effects grouped by grade: superior, higher and middle.
 * InitPassiveCardEffectList clears old entries, takes per-grade card counts from
 * PassiveCard.CalculateGrade, shows the battle power text from those counts and activates
 * set-effect entries for each grade holding at least two cards. The detail tab is briefly
 * activated so the tables can lay out, then left collapsed. The arrow button toggles the detail
 * tab and swaps the up and down arrow sprites.
 */
using PO.Logic;
using PParam3;
using Shared;
using System.Collections.Generic;
using UnityEngine;
using PassiveCard = PO.Logic.PassiveCard;

namespace PO.UI
{
    public class WigPassiveCardEffectViewer : Widget
    {
        #region Serialized Variable
        [SerializeField] GameObject _arrow_button = null;
        [SerializeField] UISprite _up_arrow = null;
        [SerializeField] UISprite _down_arrow = null;

        [SerializeField] UILabel _title = null;

        [SerializeField] UILabel _battle_power_title = null;
        [SerializeField] UILabel _battle_power_value = null;

        [SerializeField] GameObject _tab_detail = null;

        [SerializeField] UITable _top_table = null;

        [SerializeField] UITable _superior_table = null;
        [SerializeField] UITable _higher_table = null;
        [SerializeField] UITable _middle_table = null;

        [SerializeField] UILabel _superior_title = null;
        [SerializeField] UILabel _higher_title = null;
        [SerializeField] UILabel _middle_title = null;

        [SerializeField] List<PassiveCardSetEffectSub> _superior_passive_card_set_effect_list;
        [SerializeField] List<PassiveCardSetEffectSub> _higher_passive_card_set_effect_list;
        [SerializeField] List<PassiveCardSetEffectSub> _middle_passive_card_set_effect_list;
        #endregion Serialized Variable

        #region Variable
        /// <summary>
        /// Records whether the detail tab was already visible before the layout pass, so that pass
        /// can restore the tab's previous state.
        /// </summary>
        bool _is_opened = false;

        int _passive_card_superior_count = 0;
        int _passive_card_higher_count = 0;
        int _passive_card_middle_count = 0;
        #endregion Variable

        #region enum
        /// <summary>
        /// Grade keys used by _SetInstance to pick the entry list; the same value is passed on to
        /// each entry's Init.
        /// </summary>
        public const int SUPERIOR_GRADE_INDEX = 1;
        public const int HIGHER_GRADE_INDEX = 2;
        public const int MIDDLE_GRADE_INDEX = 3;
        #endregion enum

        #region Callback
        protected override void Awake()
        {
            base.Awake();

            _SetText();

            ButtonHandler.Click(_arrow_button, _ClickArrowButton);
        }
        public WigPassiveCardEffectViewer() : base(UpdateType.None)
        {
        }

        #endregion

        #region Function
        public void InitPassiveCardEffectList()
        {
            // Clearing first hides entries left over from an earlier call with higher counts.
            _Clear();

            PassiveCard.CalculateGrade
            (
                out _passive_card_superior_count,
                out _passive_card_higher_count,
                out _passive_card_middle_count
            );

            _battle_power_value.text = PassiveCard.GetPassiveCardBattlePower
            (
                _passive_card_superior_count,
                _passive_card_higher_count,
                _passive_card_middle_count
            );

            _SetPassiveCardSetEffect();

            _tab_detail.SetActive(false);
        }

        private void _SetPassiveCardSetEffect()
        {
            // A grade needs at least two cards to have any set effect, so counts of 0 or 1
            // activate nothing for that grade.
            if (_passive_card_superior_count > 1)
            {
                _SetInstance(SUPERIOR_GRADE_INDEX, _passive_card_superior_count);
            }
            if (_passive_card_higher_count > 1)
            {
                _SetInstance(HIGHER_GRADE_INDEX, _passive_card_higher_count);
            }
            if (_passive_card_middle_count > 1)
            {
                _SetInstance(MIDDLE_GRADE_INDEX, _passive_card_middle_count);
            }

            _is_opened = true; // 레이아웃 계산 위해 읽는 중에 켜주고 다시 꺼줌
            // If the tab is already showing, it stays open after the repositioning; otherwise it
            // is switched on here and switched off again below.
            if (_tab_detail.activeInHierarchy == false)
            {
                _tab_detail.SetActive(true);
                _is_opened = false;
            }

            // The three grade tables are repositioned before the top table, so the top table
            // stacks them at their final sizes.
            _superior_table.Reposition();
            _higher_table.Reposition();
            _middle_table.Reposition();
            _top_table.Reposition();

            if (_is_opened == false)
                _tab_detail.SetActive(false);
        }

        private void _SetInstance(int grade, int count)
        {
            List<PassiveCardSetEffectSub> grade_instance_list = null;
            // Only the three grade constants select a list; any other grade leaves the list null.
            switch (grade)
            {
                case SUPERIOR_GRADE_INDEX:
                    grade_instance_list = _superior_passive_card_set_effect_list;
                    break;
                case HIGHER_GRADE_INDEX:
                    grade_instance_list = _higher_passive_card_set_effect_list;
                    break;
                case MIDDLE_GRADE_INDEX:
                    grade_instance_list = _middle_passive_card_set_effect_list;
                    break;
            }

            // A count of n activates n-1 entries, for set sizes 2 through n. For example, count 4
            // initialises entries 0, 1 and 2 with sizes 2, 3 and 4, so each list needs at least
            // count-1 entries.
            int end_index = count - 1;
            for (int i = 0; i < end_index; ++i)
            {
                grade_instance_list[i].Init(grade, i + 2);
                grade_instance_list[i].gameObject.SetActive(true);
            }
        }

        private void _ClickArrowButton(ButtonHandler _button_handler)
        {
            // Toggles from the tab's current visibility: collapsed shows the down arrow, expanded
            // shows the up arrow.
            if (_tab_detail.activeInHierarchy == true)
            {
                _tab_detail.SetActive(false);
                _down_arrow.enabled = true;
                _up_arrow.enabled = false;
            }
            else
            {
                _tab_detail.SetActive(true);
                _down_arrow.enabled = false;
                _up_arrow.enabled = true;
            }

        }
        #endregion Function

        #region  TranslateString
        private void _SetText()
        {
            // The labels are set once in Awake from fixed string table ids.
            _title.text = StringTable.GetString(858062);
            _battle_power_title.text = StringTable.GetString(14897);
            _superior_title.text = StringTable.GetString(858063);
            _higher_title.text = StringTable.GetString(858064);
            _middle_title.text = StringTable.GetString(858065);
        }
        #endregion TranslateString

        #region Function
        /// <summary>
        /// Zeroes all three counts and hides every entry in all three lists, whatever was shown
        /// before.
        /// </summary>
        private void _Clear()
        {
            _passive_card_superior_count = 0;
            _passive_card_higher_count = 0;
            _passive_card_middle_count = 0;

            int clear_count = _superior_passive_card_set_effect_list.Count;
            for (int i = 0; i < clear_count; ++i)
            {
                _superior_passive_card_set_effect_list[i].gameObject.SetActive(false);
            }
            clear_count = _higher_passive_card_set_effect_list.Count;
            for (int i = 0; i < clear_count; ++i)
            {
                _higher_passive_card_set_effect_list[i].gameObject.SetActive(false);
            }
            clear_count = _middle_passive_card_set_effect_list.Count;
            for (int i = 0; i < clear_count; ++i)
            {
                _middle_passive_card_set_effect_list[i].gameObject.SetActive(false);
            }
        }
        #endregion Function

    }
}
