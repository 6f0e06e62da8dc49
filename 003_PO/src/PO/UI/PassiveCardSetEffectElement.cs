using PParam3;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// One name/value line inside a set-bonus block. Labels left unassigned are skipped silently.
    /// </summary>
    public class PassiveCardSetEffectElement : MonoBehaviour
    {

        [SerializeField]
        private UILabel _passive_effect_name;

        [SerializeField]
        private UILabel _passive_effect_value;

        /// <summary>
        /// 패시브 효과 명 설정
        /// </summary>
        /// <param name="passive_effect_name">Passive effect name.</param>
        public void SetPassiveEffectName(string passive_effect_name)
        {
            if (_passive_effect_name != null)
            {
                _passive_effect_name.text = passive_effect_name;
            }
        }

        /// <summary>
        /// 패시브 효과 수치 설정
        /// </summary>
        /// <param name="passive_effect_value">Passive effect value.</param>
        public void SetPassiveEffectValue(int passive_effect_value)
        {
            if (_passive_effect_value != null)
            {
                _passive_effect_value.text = passive_effect_value.ToString();
            }
        }


    }
}
