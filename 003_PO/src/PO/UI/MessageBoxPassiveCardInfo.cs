/*
 * Fills an info box for one passive card from the data tables. The title is the card's string
 * table name, and the level and grade lines use format strings from the text table. The two stat
 * names come from the first enchant entry whose group matches the card's enchant group. The stat
 * values are passed in by the caller already formatted. If the card id has no data, nothing is
 * set.
 */
using UnityEngine;
using PParam3;

namespace PO.UI
{
    class MessageBoxPassiveCardInfo : MessageBox
    {
        [SerializeField] UITexture _passiveCardIcon;
        [SerializeField] UILabel _level;
        [SerializeField] UILabel _grade_value;
        [SerializeField] UILabel _statName1;
        [SerializeField] UILabel _statValue1;
        [SerializeField] UILabel _statName2;
        [SerializeField] UILabel _statValue2;

        public void Init( int PParamID, string percentage, string value1, string value2 )
        {
            PParamData_One.Data_PassiveCardInfo p_data = PParam.Instance.GetData_PassiveCardInfo( PParamID );

            if( p_data != null )
            {
                // The level line formats text entry 300500 with
                // SharedConstants.PASSIVE_CARD_SET_LEVEL. The grade line formats text entry 854414
                // with the caller's percentage string.
                string card_name = StringTable.GetString( (int)PParam._Table_ID.PassiveCardInfo, 0, PParamID );
                setTitle( card_name );
                _level.text = string.Format( StringTable.GetString( 300500 ), SharedConstants.PASSIVE_CARD_SET_LEVEL );    
                _grade_value.text = string.Format( StringTable.GetString( 854414 ), percentage );

                var texture_ = SingletonMB<PO.ResourceManager>.Instance.GetIcon( p_data.CardIconPath );
                if( texture_ != null )
                {
                    _passiveCardIcon.mainTexture = texture_;
                }

                // 패시브카드 인챈트 정보에서 스탯값 구함
                int statType1 = 0;
                int statType2 = 0;
                // Scans every enchant entry and stops at the first group match. If none matches,
                // both stat ids stay 0 and the stat lookups below use 0.
                foreach (var element in PParam.Instance.GetAllData_PassiveCardEnchant())
                {
                    if (element.Value.PassiveEnchantGroup == p_data.EnchantGroup)
                    {
                        statType1 = element.Value.CardStatID01;
                        statType2 = element.Value.CardStatID02;
                        break;
                    }
                }

                // 스탯 이름 알아옴
                string statName1 = StringTable.GetString(PParam.Instance.GetData_StatInfo(statType1).Name);
                string statName2 = StringTable.GetString(PParam.Instance.GetData_StatInfo(statType2).Name);

                // 스탯 이름 표시
                _statName1.text = statName1;
                // The values are shown exactly as passed in, with no formatting here.
                _statValue1.text = value1;
                _statName2.text = statName2;
                _statValue2.text = value2;
            }
        }
    }
}
