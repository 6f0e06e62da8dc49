/*
 * Holds a three-level item category tree (main, middle, sub) and the display names of each
 * category value. The tree comes from the serialized categoryTreeList set on the component, and
 * the name tables are filled only by Init. The Get…CategoryList methods walk the tree to list the
 * children of a chosen category. The other methods map between enum values and names in both
 * directions. Tree queries do not depend on Init, but every name lookup returns an empty result
 * until Init has run once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PParam3;





/// <summary>
/// Top node of the tree, marked Serializable so Unity can store and edit it inside
/// ItemCategoryList.categoryTreeList.
/// </summary>
[Serializable]
public class CategoryTreeStep1
{
    // 대분류
    public PParamData_One.ItemMainCategory  mainCategory;

    // 대분류 하위 중분류 리스트
    public List<CategoryTreeStep2> categoryTreeList2;
} //class CategoryTreeStep1



/// <summary>
/// Second-level node; subCategoryList is the leaf level and holds plain enum values, with no
/// further nesting.
/// </summary>
[Serializable]
public class CategoryTreeStep2
{
    // 중분류
    public PParamData_One.ItemMiddleCategory middleCategory;

    // 중분류 하위 소분류 리스트
    public List<PParamData_One.ItemSubCategory> subCategoryList;
} //class CategoryTreeStep2



public class ItemCategoryList : MonoBehaviour
{
    #region Member Variables

    /// <summary>
    /// The order of the entries here is the order GetMainCategoryList returns. If two entries share
    /// a mainCategory, the lookups use List.Find, so only the first entry is ever used.
    /// </summary>
    public List<CategoryTreeStep1> categoryTreeList;

    /// <summary>
    /// 대분류 카테고리 이름 (KEY : 대분류 카테고리, VALUE : 카테고리 이름)
    /// </summary>
    private Dictionary<PParamData_One.ItemMainCategory, string> mainCate_NameDict = new Dictionary<PParamData_One.ItemMainCategory, string>();

    /// <summary>
    /// 중분류 카테고리 이름 (KEY : 중분류 카테고리, VALUE : 카테고리 이름)
    /// </summary>
    private Dictionary<PParamData_One.ItemMiddleCategory, string> midCate_NameDict = new Dictionary<PParamData_One.ItemMiddleCategory, string>();

    /// <summary>
    /// 소분류 카테고리 이름 (KEY : 소분류 카테고리, VALUE : 카테고리 이름)
    /// </summary>
    private Dictionary<PParamData_One.ItemSubCategory, string> subCate_NameDict = new Dictionary<PParamData_One.ItemSubCategory, string>();

    #endregion


    #region Methods

    /// <summary>
    /// 아이템 카테고리 리스트 초기화
    /// </summary>
    public void Init()
    {
        // Dictionary.Add throws on a key that is already present, so Init must run exactly once
        // per instance; a second call throws here before anything changes. Each None key is mapped
        // to "ALL", so the None value stands for "no filter" in both directions.
        mainCate_NameDict.Add(PParamData_One.ItemMainCategory.IC_Main_None,         "ALL");
        mainCate_NameDict.Add(PParamData_One.ItemMainCategory.IC_Main_Equipment,    "장비");
        mainCate_NameDict.Add(PParamData_One.ItemMainCategory.IC_Main_UseItem,      "전투보조");
        mainCate_NameDict.Add(PParamData_One.ItemMainCategory.IC_Main_Consume,      "소모성");
        mainCate_NameDict.Add(PParamData_One.ItemMainCategory.IC_Main_Material,     "재료");

        // Middle-category names form one flat table that does not follow the tree. A name resolves
        // even for a middle category that no main category lists.
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_None, "ALL");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_Weapon, "무기");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_Armor, "방어구");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_Accessory, "악세사리");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_Potion, "포션");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_Scroll, "스크롤");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_PowerStone, "마력수정");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_FireCracker, "폭죽");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_Loudspeaker, "확성기");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_TeleportScroll, "귀환서");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_RandomizeBox, "랜덤박스");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_PackageBox, "패키지박스");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_PunitiveTicket, "토벌권");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_EnchantStone_Grade1, "강화석 I");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_EnchantStone_Grade2, "강화석 II");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_EnchantStone_Grade3, "강화석 III");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_EnchantStone_Grade4, "강화석 IV");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_GradeStone, "승급석");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_GradeStone_Grade2, "초승급석");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_SkillMaterial, "스킬재료");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_RideMaterial, "탈것재료");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_WingMaterial, "날개재료");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_FairyMaterial, "수호요정재료");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_CostumeMaterial, "코스튬재료");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_SuccessionStone, "계승석");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_Relic, "유물");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_Customizing, "커스터마이징");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_Event, "이벤트");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_SpellPatternStone, "마법문양");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_jewellery, "보석");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_Perforation_Scroll, "천공주문서");
        midCate_NameDict.Add(PParamData_One.ItemMiddleCategory.IC_Middle_OutLawPotion, "무법지대포션");

        // Only the None, weapon, armor and accessory sub values get names here. Any other sub
        // value yields null from GetCategoryNameBySubCategory.
        subCate_NameDict.Add(PParamData_One.ItemSubCategory.IC_Sub_None, "ALL");
        subCate_NameDict.Add(PParamData_One.ItemSubCategory.IC_Sub_BigSword, "큰 검");
        subCate_NameDict.Add(PParamData_One.ItemSubCategory.IC_Sub_Sword, "작은 검");
        subCate_NameDict.Add(PParamData_One.ItemSubCategory.IC_Sub_Staff, "지팡이");
        subCate_NameDict.Add(PParamData_One.ItemSubCategory.IC_Sub_Head, "머리방어구");
        subCate_NameDict.Add(PParamData_One.ItemSubCategory.IC_Sub_Chest, "몸통방어구");
        subCate_NameDict.Add(PParamData_One.ItemSubCategory.IC_Sub_Boots, "다리방어구");
        subCate_NameDict.Add(PParamData_One.ItemSubCategory.IC_Sub_Gloves, "팔방어구");
        subCate_NameDict.Add(PParamData_One.ItemSubCategory.IC_Sub_EarRing, "귀걸이");
        subCate_NameDict.Add(PParamData_One.ItemSubCategory.IC_Sub_Ring, "반지");
        subCate_NameDict.Add(PParamData_One.ItemSubCategory.IC_Sub_Necklace, "목걸이");
        subCate_NameDict.Add(PParamData_One.ItemSubCategory.IC_Sub_Bracelet, "팔찌");
        subCate_NameDict.Add(PParamData_One.ItemSubCategory.IC_Sub_Brooch, "브로치");
    } //public void Init()


    /// <summary>
    /// 대분류 카테고리 리스트 반환
    /// </summary>
    public List<PParamData_One.ItemMainCategory> GetMainCategoryList()
    {
        // Builds a new list on each call, so a caller can sort or change it without touching the
        // serialized tree.
        List<PParamData_One.ItemMainCategory> mainCateList = new List<PParamData_One.ItemMainCategory>();

        for (int i = 0; i < categoryTreeList.Count; i++)
        {
            // Keeps the serialized order and any duplicates, with no filtering.
            mainCateList.Add(categoryTreeList[i].mainCategory);
        } //for (int i = 0; i < categoryTreeList.Count; i++)

        return mainCateList;
    }


    /// <summary>
    /// 중분류 카테고리 리스트 반환
    /// </summary>
    public List<PParamData_One.ItemMiddleCategory> GetMiddleCategoryList(PParamData_One.ItemMainCategory mainCategory)
    {
        // Every path returns this list, so the caller gets an empty list, never null, when nothing
        // matches.
        List<PParamData_One.ItemMiddleCategory> middleCateList = new List<PParamData_One.ItemMiddleCategory>();

        if (categoryTreeList != null)
        {
            // 파라미터와 매칭되는 대분류 카테고리 및 중분류 카테고리 리스트 변수 추출
            CategoryTreeStep1	step1 = categoryTreeList.Find(v => v.mainCategory.Equals(mainCategory));
            // A main category that is missing from the tree, or that has no middle list, falls
            // through and gives an empty result.
            if (step1 != null && step1.categoryTreeList2 != null)
            {
                for (int i = 0; i < step1.categoryTreeList2.Count; i++)
                {
                    // Only the middle enum values are copied, not the nodes. Sub lists are read
                    // separately through GetSubCategoryList.
                    middleCateList.Add(step1.categoryTreeList2[i].middleCategory);
                } //for (int i = 0; i < step1.categoryTreeList2.Count; i++)
            } //if (step1 != null && step1.categoryTreeList2 != null)
        } //if (categoryTreeList != null)

        return middleCateList;
    }


    /// <summary>
    /// 소분류 카테고리 리스트 반환
    /// </summary>
    public List<PParamData_One.ItemSubCategory> GetSubCategoryList(PParamData_One.ItemMainCategory mainCategory, PParamData_One.ItemMiddleCategory midCategory)
    {
        // Same contract as GetMiddleCategoryList: a new list that is empty when either level fails
        // to match.
        List<PParamData_One.ItemSubCategory> subCateList = new List<PParamData_One.ItemSubCategory>();
        
        if (categoryTreeList != null)
        {
            // 파라미터와 매칭되는 대분류 카테고리 리스트 변수 추출
            CategoryTreeStep1 step1 = categoryTreeList.Find(v => (v.mainCategory.Equals(mainCategory)));
            if (step1 != null && step1.categoryTreeList2 != null)
            {
                // 파라미터와 매칭되는 중분류 카테고리 리스트 변수 추출
                var step2 = step1.categoryTreeList2.Find(v => v.middleCategory.Equals(midCategory));
                // A missing middle node leaves the result empty.
                if (step2 != null)
                {
                    // 소분류 업데이트
                    for (int i = 0; i < step2.subCategoryList.Count; i++)
                    {
                        // Copies each enum value into the new list, so the serialized
                        // subCategoryList is not exposed to the caller.
                        subCateList.Add(step2.subCategoryList[i]);
                    } //for (int i = 0; i < step2.subCategoryList.Count; i++)
                }
            } //if (step1 != null && step1.categoryTreeList2 != null)
        } //if (categoryTreeList != null)

        return subCateList;
    }


    /// <summary>
    /// 대분류 이름으로 대분류 enum 반환
    /// </summary>
    public PParamData_One.ItemMainCategory GetMainCategoryByNameDictionary(string name)
    {
        // The None default serves both as the "not found" result and as the key for "ALL". For
        // example, "ALL" and an unknown name both return IC_Main_None, so a caller cannot tell
        // them apart.
        var foundCategory = PParamData_One.ItemMainCategory.IC_Main_None;

        foreach (var data in mainCate_NameDict)
        {
            // string.Equals here is an ordinal, case-sensitive comparison. A null name never
            // matches, so it also gives None. The scan is linear, and the break stops at the first
            // matching value.
            if (data.Value.Equals(name))
            {
                foundCategory = data.Key;
                break;
            }
        }

        return foundCategory;
    }


    /// <summary>
    /// Reverse of GetMainCategoryByNameDictionary and an O(1) key lookup.
    /// </summary>
    public string GetCategoryNameByMainCategory(PParamData_One.ItemMainCategory mainCategory)
    {
        var outString = string.Empty;
        // When the key is missing, TryGetValue sets outString to null. The string.Empty set just
        // above is therefore replaced, and a missing category returns null, not "".
        mainCate_NameDict.TryGetValue(mainCategory, out outString);
        return outString;
    }


    /// <summary>
    /// 중분류 이름으로 중분류 enum 반환
    /// </summary>
    public PParamData_One.ItemMiddleCategory GetMiddleCategoryByNameDictionary(string name)
    {
        // Same linear, exact-match scan as the main version. An unmatched or null name gives
        // IC_Middle_None, the same result as "ALL".
        var foundCategory = PParamData_One.ItemMiddleCategory.IC_Middle_None;

        foreach (var data in midCate_NameDict)
        {
            if (data.Value.Equals(name))
            {
                foundCategory = data.Key;
                break;
            }
        }

        return foundCategory;
    }


    public string GetCategoryNameByMiddleCategory(PParamData_One.ItemMiddleCategory middleCategory)
    {
        // As with the main version, a middle category absent from midCate_NameDict, or a call
        // before Init, returns null.
        var outString = string.Empty;
        midCate_NameDict.TryGetValue(middleCategory, out outString);
        return outString;
    }


    /// <summary>
    /// 소분류 이름으로 소분류 enum 반환
    /// </summary>
    public PParamData_One.ItemSubCategory GetSubCategoryByNameDictionary(string name)
    {
        // Exact-match scan over the sub names. Because only a few sub values are named, most sub
        // enums can never be reached from a name and fall back to IC_Sub_None.
        var foundCategory = PParamData_One.ItemSubCategory.IC_Sub_None;

        foreach (var data in subCate_NameDict)
        {
            if (data.Value.Equals(name))
            {
                foundCategory = data.Key;
                break;
            }
        }

        return foundCategory;
    }


    public string GetCategoryNameBySubCategory(PParamData_One.ItemSubCategory subCategory)
    {
        // A key that is not in the dictionary overwrites outString with null, so callers must
        // handle a null name for unnamed sub categories.
        var outString = string.Empty;
        subCate_NameDict.TryGetValue(subCategory, out outString);
        return outString;
    }


    #endregion

} //public class ItemCategoryList : MonoBehaviour
