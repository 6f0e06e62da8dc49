/*
 * Fills two columns of NGUI labels that describe a growth attribute: a before column built from
 * the attribute's current table row, and an after column for the level it would reach.
 * SetChangeInfo finds the current info row by AttrPParamID and the row in the same GrowthGroup at
 * nextLv. For each column it turns an option row into an effect name, a raw value and a display
 * type, then fills a localized description template whose arguments depend on the row's Category.
 * SetInfo switches the before column off and shows only the resulting attribute in the after
 * column, always tinting its value. All lookups go through PParam.Instance tables and StringTable.
 */
using System;
using Shared;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// Its six serialized labels are assigned in the inspector. SetChangeInfo writes all six, while
    /// SetInfo deactivates the three prev labels and writes only the next ones.
    /// </summary>
    public class GrowthChangeInfo : MonoBehaviour
    {
        /// <summary>
        /// Before-column labels: attribute title, group name with level and exp percentage, and the
        /// filled-in description.
        /// </summary>
        [SerializeField] private UILabel _prevAttributeText = null;
        [SerializeField] private UILabel _prevName = null;
        [SerializeField] private UILabel _prevDesc = null;

        /// <summary>
        /// After-column labels with the same roles; at the maximum level only _nextName gets text.
        /// </summary>
        [SerializeField] private UILabel _nextAttributeText = null;
        [SerializeField] private UILabel _nextName = null;
        [SerializeField] private UILabel _nextDesc = null;

        /// <summary>
        /// nextLv and nextExp_percentage describe the predicted outcome, and nextExp_percentage is
        /// shown as given with two decimals. The before percentage, by contrast, is computed here
        /// from the table. With isMaximumLv true the after column shows a fixed message and the
        /// method returns before any next_ row is dereferenced.
        /// </summary>
        public void SetChangeInfo(GrowthAttributeData targetData, int nextLv, float nextExp_percentage, bool isMaximumLv = false)
        {
            //이전 데이터
            PParam3.PParamData_One.Data_GrowthAttributeInfo prev_growthAttributeData =
                PParam.Instance.GetAllData_GrowthAttributeInfo().Values.Find(info =>
                    info.GrowthAttributeID == targetData.AttrPParamID);

            //다음 데이터
            PParam3.PParamData_One.Data_GrowthAttributeInfo next_growthAttributeData =
                PParam.Instance.GetAllData_GrowthAttributeInfo().Values.Find(info =>
                    info.GrowthGroup == prev_growthAttributeData.GrowthGroup && info.Lv == nextLv);

            // The before option is keyed directly by the attribute's AttrPParamID, while the after
            // option needs the GrowthAttributeID of the row found at nextLv.
            PParam3.PParamData_One.Data_GrowthAttributeOption prevGrowthAttributeOption =
                PParam.Instance.GetData_GrowthAttributeOption(targetData.AttrPParamID);
            // Guarded because no row may match nextLv. When this is null the call needs
            // isMaximumLv true, since the after section below dereferences both next values.
            PParam3.PParamData_One.Data_GrowthAttributeOption nextGrowthAttributeOption = next_growthAttributeData == null
                ? null
                : PParam.Instance.GetData_GrowthAttributeOption(next_growthAttributeData.GrowthAttributeID);

            //다음 레벨 텍스트 생성
            string nextLvText = targetData.GrowthLevel < nextLv
                ? string.Format(string.Format("[41B98F]{0}[-]", nextLv))
                : string.Format(string.Format("{0}", nextLv));

            #region 수정 전의 성장 특성 정보
            // The title is the Name column of the GrowthAttributeInfo string table at the row's
            // Index, wrapped in an NGUI color tag that [-] closes.
            string tempFormat = StringTable.GetString((int)PParam._Table_ID.GrowthAttributeInfo, (int)PParam_GrowthAttributeInfo._Column.Name, prev_growthAttributeData.Index);
            _prevAttributeText.text = string.Format("[FFDB60]" + tempFormat + "[-]");

            // Progress within the current level: GrowthExp over the row's NeedExp in float, then
            // scaled by Constants.DIVIDE_VALUE_HUNDRED_INT. For example 150 / 600 gives 0.25
            // before scaling, and N2 then prints two decimals.
            float temp_percetage = (float)targetData.GrowthExp / (float)prev_growthAttributeData.NeedExp * Constants.DIVIDE_VALUE_HUNDRED_INT; 
            string str_exp = string.Format("{0:N2}", temp_percetage);

            // The GroupText column supplies the group name printed before the level.
            string str_lv_exp = StringTable.GetString((int)PParam._Table_ID.GrowthAttributeInfo, (int)PParam_GrowthAttributeInfo._Column.GroupText, prev_growthAttributeData.Index);

            _prevName.text = string.Format(string.Format("{0} Lv.{1} ({2}%)", str_lv_exp, targetData.GrowthLevel, str_exp));

            //설명 텍스트
            string str_desc = StringTable.GetString((int)PParam._Table_ID.GrowthAttributeInfo, (int)PParam_GrowthAttributeInfo._Column.Desc, prev_growthAttributeData.Index);

            // These collect the outputs of the option switch below: display type (1 means percent,
            // anything else means grouped integer), raw value, effect name, and for skills the
            // range and recast time. If Effect_Growth_01 matches no case they keep these defaults,
            // which render as a plain 0.
            int viewTypeValue = 0;
            int oriValue = 0;
            string effectDesc = string.Empty;
            int skillRange = 0;
            int skillRecastTime = 0;

            // Effect_Growth_01 picks where the value comes from. 1 reads display type and value
            // straight from the option row. 2 to 10 go through the skill named by Effect_Growth_03
            // and its first effect. 11 goes through the item option named by Effect_Growth_03.
            switch (prevGrowthAttributeOption.Effect_Growth_01)
            {
                case 1: //스탯
                    viewTypeValue = prevGrowthAttributeOption.Effect_Growth_04;
                    oriValue = prevGrowthAttributeOption.Effect_Growth_05;
                    break;
                case 2: //스킬
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    // Skill path: the skill row gives the name and cooldown, and its Effect_1_1
                    // effect gives the stat whose ViewType picks the format, plus the value and
                    // the range.
                    PParam3.PParamData_One.Data_Skill skillData =
                        PParam.Instance.GetData_Skill(prevGrowthAttributeOption.Effect_Growth_03);

                    // The value grows linearly with the option level: EffectParam_5 +
                    // EffectAddParam_5 × (level − 1). For example base 500, step 50 and level 3
                    // give 500 + 50×2 = 600, and level 1 gives the base alone.
                    PParam3.PParamData_One.Data_SkillEffect skillEffectData =
                        PParam.Instance.GetData_SkillEffect(skillData.Effect_1_1);

                    effectDesc = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, skillData.ID);

                    //수치 표현타입
                    viewTypeValue = PParam.Instance.GetData_StatInfo(skillEffectData.EffectParam_4).ViewType == 1 ? 1 : 2;
                    
                    //스킬 공
                    oriValue = (skillEffectData.EffectParam_5 + skillEffectData.EffectAddParam_5 *
                               (prevGrowthAttributeOption.GrowthAttributeOption_Level - 1));

                    // Range and cooldown both use integer division by Constants.DIVIDE_VALUE_INT
                    // cast to int, so any remainder is dropped before the numbers reach the
                    // template.
                    skillRange = skillEffectData.EffectParam_2 / (int) Constants.DIVIDE_VALUE_INT;
                    skillRecastTime = skillData.Cooltime / (int) Constants.DIVIDE_VALUE_INT;
                    break;
                // Item option path: the effect name is the localized Name of the stat the option
                // adapts, OptionType 2 selects percent display, and ValueMax is the value shown.
                case 11:
                    PParam3.PParamData_One.Data_ItemOption itemOption =
                        PParam.Instance.GetData_ItemOption(prevGrowthAttributeOption.Effect_Growth_03);

                    effectDesc = StringTable.GetString(PParam.Instance.GetData_StatInfo(itemOption.AdaptStat).Name);
                    viewTypeValue = (int) (itemOption.OptionType == 2 ? 1 : 2);
                    oriValue = itemOption.ValueMax;
                    break;
            }

            // Percent display divides the raw value by Constants.DIVIDE_VALUE_HUNDRED_INT and
            // appends %. Every other display type prints the integer with thousands grouping in
            // the culture from Utility.GetCultureInfo(), for example 12345 as 12,345 where the
            // group separator is a comma.
            string targetValue = string.Empty;
            if (viewTypeValue == 1)
            {
                targetValue = string.Format(string.Format("{0}%", oriValue / Constants.DIVIDE_VALUE_HUNDRED_INT));
            }
            else
            {
                System.Globalization.CultureInfo ci = Utility.GetCultureInfo();
                targetValue = oriValue.ToString("#,##0", ci);
            }
            
            // Category decides which placeholders the Desc template expects. 1 gets range, effect
            // name, value and recast time as {0} to {3}; 2 and 3 get effect name and value; 4 gets
            // only the value. Any other category leaves _prevDesc's previous text in place.
            switch (prev_growthAttributeData.Category)
            {
                case 1:
                    _prevDesc.text = string.Format(string.Format(str_desc, skillRange, effectDesc, targetValue, skillRecastTime));
                    break;

                case 2:
                case 3:
                    _prevDesc.text = string.Format(string.Format(str_desc, effectDesc, targetValue));
                    break;

                case 4:
                    _prevDesc.text = string.Format(string.Format(str_desc, targetValue));
                    break;
            }
            #endregion

            // With no row beyond the maximum level, the after column shows a fixed text-table
            // message instead of a comparison.
            if (isMaximumLv)    
            {
                _nextAttributeText.text = string.Empty;
                _nextName.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_DESC_EQUIPMENT_GROWTH_03);
                _nextDesc.text = string.Empty;
                return;
            }

            #region 수정될 성장특성 정보
            // Same layout as the before column, but read from the row at nextLv; the percentage
            // comes from the caller rather than from NeedExp.
            tempFormat = StringTable.GetString((int)PParam._Table_ID.GrowthAttributeInfo, (int)PParam_GrowthAttributeInfo._Column.Name, next_growthAttributeData.Index);
            _nextAttributeText.text = string.Format("[FFDB60]" + tempFormat + "[-]");

            //주 특성명
            str_exp = string.Format("{0:N2}", nextExp_percentage);
            str_lv_exp = StringTable.GetString((int)PParam._Table_ID.GrowthAttributeInfo, (int)PParam_GrowthAttributeInfo._Column.GroupText, next_growthAttributeData.Index);
            // nextLvText carries a color tag only when nextLv exceeds the current GrowthLevel, so
            // a level gain stands out. For example going from level 4 to 5 prints a tagged 5,
            // while an unchanged level prints plain.
            _nextName.text = string.Format(str_lv_exp + " Lv." + nextLvText + " (" + str_exp + "%)");

            //설명 텍스트
            str_desc = StringTable.GetString((int)PParam._Table_ID.GrowthAttributeInfo,
                                (int)PParam_GrowthAttributeInfo._Column.Desc, next_growthAttributeData.Index);

            // viewTypeValue is reused rather than reset, so if no case below matches, it keeps the
            // before column's display type.
            int oriValue_Next = 0;
            string effectDesc_Next = string.Empty;
            int skillRange_Next = 0;
            int skillRecastTime_Next = 0;

            // Same source selection as the before column, applied to the after option.
            switch (nextGrowthAttributeOption.Effect_Growth_01)
            {
                case 1: //스탯
                    viewTypeValue = nextGrowthAttributeOption.Effect_Growth_04;
                    oriValue_Next = nextGrowthAttributeOption.Effect_Growth_05;
                    break;
                case 2: //스킬
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    PParam3.PParamData_One.Data_Skill skillData =
                        PParam.Instance.GetData_Skill(nextGrowthAttributeOption.Effect_Growth_03);

                    PParam3.PParamData_One.Data_SkillEffect skillEffectData =
                        PParam.Instance.GetData_SkillEffect(skillData.Effect_1_1);

                    effectDesc_Next = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, skillData.ID);
                    PParam3.PParamData_One.Data_StatInfo statData =
                        PParam.Instance.GetData_StatInfo(skillEffectData.EffectParam_4);
                    viewTypeValue = statData.ViewType == 1 ? 1 : 2;
                    
                    oriValue_Next = (skillEffectData.EffectParam_5 + skillEffectData.EffectAddParam_5 *
                                      (nextGrowthAttributeOption.GrowthAttributeOption_Level - 1));

                    skillRange_Next = skillEffectData.EffectParam_2 / (int) Constants.DIVIDE_VALUE_INT;
                    skillRecastTime_Next = skillData.Cooltime / (int) Constants.DIVIDE_VALUE_INT;
                    break;
                case 11:
                    PParam3.PParamData_One.Data_ItemOption itemOption =
                        PParam.Instance.GetData_ItemOption(nextGrowthAttributeOption.Effect_Growth_03);

                    effectDesc_Next = StringTable.GetString(PParam.Instance.GetData_StatInfo(itemOption.AdaptStat).Name);
                    viewTypeValue = (int) (itemOption.OptionType == 2 ? 1 : 2);
                    oriValue_Next = itemOption.ValueMax;
                    break;
            }

            // A change is highlighted when it moves in the direction set by the before row's
            // AttributeTendency: tendency 1 with a rising value, tendency 2 with a falling one.
            // For example tendency 2 with 300 before and 250 after highlights 250. Equal values
            // are never highlighted.
            bool decreaseAmoutValue = prev_growthAttributeData.AttributeTendency == 1 && oriValue < oriValue_Next;
            bool increaseDownAmoutValue = prev_growthAttributeData.AttributeTendency == 2 && oriValue > oriValue_Next;
            string fontColorString_effect = "[41B98F]";    //여긴 색상 icon or 숫자로 구분이 안됨.

            // Same two formats as the before column, with the color tag wrapped around the whole
            // value only when a highlight applies.
            if (viewTypeValue == 1)
            {
                targetValue = decreaseAmoutValue || increaseDownAmoutValue
                    ? string.Format(string.Format("{0}{1}%[-]", fontColorString_effect,
                        oriValue_Next / Constants.DIVIDE_VALUE_HUNDRED_INT))
                    : string.Format(string.Format("{0}%",
                        oriValue_Next / Constants.DIVIDE_VALUE_HUNDRED_INT));
            }
            else
            {
                System.Globalization.CultureInfo ci = Utility.GetCultureInfo();
                targetValue = oriValue_Next.ToString("#,##0", ci);

                if (decreaseAmoutValue || increaseDownAmoutValue)
                {
                    targetValue = string.Format(fontColorString_effect + targetValue + "[-]");
                }
            }


            // Same Category mapping as the before column, filled with the after values; the after
            // row's Category is used, which may differ from the before row's.
            switch (next_growthAttributeData.Category) // next_growthAttributeData
            {
                case 1:
                    _nextDesc.text = string.Format(string.Format(str_desc, skillRange_Next, effectDesc_Next, targetValue, skillRecastTime_Next));
                    break;

                case 2:
                case 3:
                    _nextDesc.text = string.Format(string.Format(str_desc, effectDesc_Next, targetValue));
                    break;

                case 4:
                    _nextDesc.text = string.Format(string.Format(str_desc, targetValue));
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Shows one attribute without a comparison. The before labels are switched off, each
        /// null-checked, and the after labels describe resultData's own row and option at its
        /// current level.
        /// </summary>
        public void SetInfo(GrowthAttributeData resultData)
        {
            if(_prevAttributeText != null)
            {
                _prevAttributeText.gameObject.SetActive(false);
            }

            if (_prevName != null)
            {
                _prevName.gameObject.SetActive(false);
            }

            if (_prevDesc != null)
            {
                _prevDesc.gameObject.SetActive(false);
            }

            // Here the "next" row is resultData's own row, matched by AttrPParamID, not a row at a
            // later level.
            PParam3.PParamData_One.Data_GrowthAttributeInfo next_growthAttributeData =
                PParam.Instance.GetAllData_GrowthAttributeInfo().Values.Find(x =>
                    x.GrowthAttributeID == resultData.AttrPParamID);

            PParam3.PParamData_One.Data_GrowthAttributeOption nextGrowthAttributeOption =
                PParam.Instance.GetData_GrowthAttributeOption(resultData.AttrPParamID);

            string tempFormat = StringTable.GetString((int)PParam._Table_ID.GrowthAttributeInfo, (int)PParam_GrowthAttributeInfo._Column.Name, next_growthAttributeData.Index);
            _nextAttributeText.text = string.Format("[FFDB60]" + tempFormat + "[-]");

            string tempFormat2 = StringTable.GetString((int)PParam._Table_ID.GrowthAttributeInfo,
                (int)PParam_GrowthAttributeInfo._Column.GroupText, next_growthAttributeData.Index);

            string str_lv = resultData.GrowthLevel.ToString(); 
            string str_exp = string.Empty;
                        
            // Only the exp argument of the callback is kept. The label below is built right after
            // this call, so it shows whatever the callback stored by then, or an empty percentage
            // if the callback has not run.
            Logic.Items.PredictGrowthItemForExp(resultData, 0, (next_lv, exp, isMaximum) => {
                str_exp = string.Format("{0:N2}", exp);
            });

            _nextName.text = string.Format(tempFormat2 + " Lv." + str_lv + " (" + str_exp + "%)");

            string str_desc = StringTable.GetString((int)PParam._Table_ID.GrowthAttributeInfo,
                (int)PParam_GrowthAttributeInfo._Column.Desc, next_growthAttributeData.Index);

            // Unlike SetChangeInfo, the value here is always tinted: tendency 2 gets one color tag
            // and every other tendency gets the other.
            string fontColorString = next_growthAttributeData.AttributeTendency == 2 ? "[FA355F]" : "[41B98F]";

            int viewTypeValue = 0;
            int oriValue = 0;
            string effectDesc = string.Empty;
            int skillRange = 0;
            int skillRecastTime = 0;

            // Same source selection as SetChangeInfo: stat, skill 2 to 10 with a level-scaled
            // value, or item option 11.
            switch (nextGrowthAttributeOption.Effect_Growth_01)
            {
                case 1: //스탯
                    viewTypeValue = nextGrowthAttributeOption.Effect_Growth_04;
                    oriValue = nextGrowthAttributeOption.Effect_Growth_05;
                    break;
                case 2: //스킬
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                    PParam3.PParamData_One.Data_Skill skillData =
                        PParam.Instance.GetData_Skill(nextGrowthAttributeOption.Effect_Growth_03);

                    PParam3.PParamData_One.Data_SkillEffect skillEffectData =
                        PParam.Instance.GetData_SkillEffect(skillData.Effect_1_1);

                    effectDesc = StringTable.GetString((int)PParam._Table_ID.Skill, (int)PParam_Skill._Column.Name, skillData.ID);

                    //수치 표현타입
                    viewTypeValue = PParam.Instance.GetData_StatInfo(skillEffectData.EffectParam_4).ViewType == 1 ? 1 : 2;
                    
                    //스킬 공
                    oriValue = (skillEffectData.EffectParam_5 + skillEffectData.EffectAddParam_5 *
                               (nextGrowthAttributeOption.GrowthAttributeOption_Level - 1));

                    skillRange = skillEffectData.EffectParam_2 / (int) Constants.DIVIDE_VALUE_INT;
                    skillRecastTime = skillData.Cooltime / (int) Constants.DIVIDE_VALUE_INT;
                    break;
                case 11:
                    PParam3.PParamData_One.Data_ItemOption itemOption =
                        PParam.Instance.GetData_ItemOption(nextGrowthAttributeOption.Effect_Growth_03);

                    effectDesc = StringTable.GetString(PParam.Instance.GetData_StatInfo(itemOption.AdaptStat).Name);
                    viewTypeValue = (int) (itemOption.OptionType == 2 ? 1 : 2);
                    oriValue = itemOption.ValueMax;
                    break;
            }

            string targetValue = string.Empty;
            // Both branches close the tag with [-], so the color stays on the value inside the
            // description.
            if (viewTypeValue == 1)
            {
                targetValue = string.Format(string.Format("{0}{1}%[-]", fontColorString,
                        oriValue / Constants.DIVIDE_VALUE_HUNDRED_INT));
            }
            else
            {
                System.Globalization.CultureInfo ci = Utility.GetCultureInfo();
                targetValue = oriValue.ToString("#,##0", ci);
                targetValue = string.Format(fontColorString + targetValue + "[-]");
            }

            // Same Category mapping as SetChangeInfo, writing only _nextDesc.
            switch (next_growthAttributeData.Category) // next_growthAttributeData
            {
                case 1:
                    _nextDesc.text = string.Format(string.Format(str_desc, skillRange, effectDesc, targetValue, skillRecastTime));
                    break;

                case 2:
                case 3:
                    _nextDesc.text = string.Format(string.Format(str_desc, effectDesc, targetValue));
                    break;

                case 4:
                    _nextDesc.text = string.Format(string.Format(str_desc, targetValue));
                    break;
            }
        }
    }
}
