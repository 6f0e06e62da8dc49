/*
 * Builds one sub section of the passive card set effect panel for a card grade and a held card
 * count. Init sets the title from a string table format and the retention count, finds the
 * Data_PassiveCardSet entry with matching grade group and retention number, and then shows up to
 * two effect elements from it. The lookup has to run before _SetPassiveCardSetEffectList, which
 * only reads the stored entry.
 */
using PParam3;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class PassiveCardSetEffectSub : MonoBehaviour
    {

        [SerializeField]
        private UILabel _sub_title;

        [SerializeField]
        private UIGrid _grid;

        [SerializeField]
        private List<PassiveCardSetEffectElement> _passive_card_set_effect_element_list;

        /// <summary>
        /// Entry found by the last Init; when it is null the checks below hide both elements.
        /// </summary>
        private PParamData_One.Data_PassiveCardSet _passive_card_set_data;

        /// <summary>
        /// Positions in _passive_card_set_effect_element_list, so that list needs at least two
        /// entries.
        /// </summary>
        const int STAT1_INDEX = 0;
        const int STAT2_INDEX = 1;

        /// <summary>
        /// Sub Element 초기화
        /// </summary>
        public void Init(int grade, int retention_count)
        {
            _set_effect_format = StringTable.GetString(858066);
            _sub_title.text = string.Format(_set_effect_format, retention_count);
            _GetPassiveCardSetEffectDatas(grade, retention_count);
            _SetPassiveCardSetEffectList();
        }

        /// <summary>
        /// 데이터 가져오기
        /// </summary>
        private void _GetPassiveCardSetEffectDatas(int grade, int retention_count)
        {
            var data_dictionary = PParam.Instance.GetAllData_PassiveCardSet();
            _passive_card_set_data = PParam.FindData<int, PParamData_One.Data_PassiveCardSet>(data_dictionary,
            (PParamData_One.Data_PassiveCardSet v) => {
                if (v.CardGradeGroup == grade && v.RetentionNum == retention_count)
                {
                    return true;
                }
                return false;
            });
        }

        /// <summary>
        /// 패시브 카드 세트 이펙트  리스트 설정
        /// </summary>
        private void _SetPassiveCardSetEffectList()
        {
            // A stat id of zero or less marks an unused column, so its element is hidden rather
            // than shown with a blank stat.
            if (_passive_card_set_data != null && _passive_card_set_data.SetStat01 > 0)
            {
                _SetElement(STAT1_INDEX, _passive_card_set_data.SetStat01, _passive_card_set_data.SetStat01_Value);
                _passive_card_set_effect_element_list[STAT1_INDEX].gameObject.SetActive(true);
            }
            else
            {
                _passive_card_set_effect_element_list[STAT1_INDEX].gameObject.SetActive(false);
            }

            if (_passive_card_set_data != null && _passive_card_set_data.SetStat02 > 0)
            {
                _SetElement(STAT2_INDEX, _passive_card_set_data.SetStat02, _passive_card_set_data.SetStat02_Value);
                _passive_card_set_effect_element_list[STAT2_INDEX].gameObject.SetActive(true);
            }
            else
            {
                _passive_card_set_effect_element_list[STAT2_INDEX].gameObject.SetActive(false);
            }
        }

        private void _SetElement(int index, int stat_id, int stat_value)
        {
            var stat_data = PParam.Instance.GetData_StatInfo(stat_id);
            // An unknown stat id still shows its value, with an empty name.
            var stat_name = stat_data != null ? StringTable.GetString(stat_data.Name) : string.Empty;

            _passive_card_set_effect_element_list[index].SetPassiveEffectName(stat_name);
            _passive_card_set_effect_element_list[index].SetPassiveEffectValue(stat_value);
        }


        /// <summary>
        /// Overwritten by every Init before use, so it only keeps the last format read.
        /// </summary>
        string _set_effect_format = string.Empty;
    }
}
