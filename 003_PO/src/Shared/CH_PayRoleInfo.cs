/*
 * Declares classes made only of public fields: pairs of numbers or strings in several widths, and
 * larger records such as CH_PayRoleInfo, ItemData and WingData that nest smaller ones through List
 * fields. None has methods or constructors, so all filling and reading is left to the caller.
 * Every List field starts as an empty list, so a fresh instance can be appended to without a null
 * check, while numeric fields start at zero and strings at null.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Nettention.Proud;
using UnityEngine;//UnityEngine에서 가져온 Vector3를 사용하기위함

namespace Shared
{
    //====================
    // Common External Struct

    public class CH_PayRoleInfo {
        /// <summary>
        /// Level is a 16-bit signed value, so it holds at most 32767; an unchecked cast from a
        /// wider number wraps instead of failing.
        /// </summary>
        public System.Int16 Level;
        public System.Int32 ServerID;
        public System.String ServerName;	// UTF8
        public System.Int32 CreateHeroUnixTime;
        public System.Int32 HeroLevelUpUnixTime;
        public System.Int32 RemainDia;       // 0보다 크면 결제 연령대
        public System.String PayNoticeURL;
        public System.String PartyName;	// UTF8
    }
    /// <summary>
    /// First and Second carry no meaning of their own; the pair classes differ only in the widths
    /// of their two fields, so choosing the one that matches the data avoids narrowing casts.
    /// </summary>
    public class IntPair
    {
        public System.Int32 First;
        public System.Int32 Second;
    }
    public class IntShortPair
    {
        public System.Int32 First;
        public System.Int16 Second;
    }
    public class BytePair
    {
        public System.Byte First;
        public System.Byte Second;
    }
    public class IntBytePair
    {
        public System.Int32 First;
        public System.Byte Second;
    }
    public class LongPair
    {
        public System.Int64 First;
        public System.Int64 Second;
    }
    public class ByteLongPair
    {
        public System.Byte First;
        public System.Int64 Second;
    }
    public class IntStringPair
    {
        public System.Int32 First;
        public System.String Second;	// UTF8
    }
    public class IntLongPair
    {
        public System.Int32 First;
        public System.Int64 Second;
    }
    /// <summary>
    /// RankType and ResetCount are bytes, so each holds only 0 to 255.
    /// </summary>
    public class DungeonClearData {
        public System.Int32 DungeonPParamID;
        public System.Byte RankType;
        public System.Int32 StartParam; 
        public System.Byte ResetCount; 
    }
    public class ItemOptionData
    {
        public System.Int32 PParamID;
        public System.Int32 Ratio;
    }
    /// <summary>
    /// ItemIdx has the same Int64 width as ItemData.ItemIdx, so it can hold any index an ItemData
    /// can.
    /// </summary>
    public class JewelLink {
        public System.Byte Socket;
        public System.Int32 SocketType;
        public System.Int64 ItemIdx;
    }

    public class OptionSkillData {
        public System.Int32 PParamID;     // 스킬 PParam ID
        public System.Byte Level;         // 옵션 스킬의 레벨 (몇강 속성)
        public System.Byte elememtal;     // Element Type
        public System.Int32 Prop;         // Prop
        public System.Int32 CoolTime;     // Cooltime
        /// <summary>
        /// EffectValues is a growable list rather than fixed slots, so nothing in this class limits
        /// how many values an option skill carries.
        /// </summary>
        public System.Collections.Generic.List<System.Int32> EffectValues = new System.Collections.Generic.List<System.Int32>();
    }

    public class GrowthAttributeData {
        public System.Int32 AttrPParamID;     // 어트리뷰트 성장 PParam ID
        public System.Int16 GrowthLevel;      // 어트리뷰트 성장 레벨
        public System.Int32 GrowthExp;        // 어트리뷰트 성장 경험치
    }

    /// <summary>
    /// Jewel links, option lists, option skills and growth attributes are kept as separate lists,
    /// each created empty with the instance, so an item with no entries of a kind still has a
    /// non-null, empty list.
    /// </summary>
    public class ItemData
    {
        public System.Int64 ItemIdx;
        public System.Int32 PParamID;
        public System.Boolean IsEquipped;
        public System.Int16 EnchantLevel;
        public System.Boolean IsLock;
        public System.Int32 ItemStack;
        public System.Int32 ExtraSocketCount;
        public System.Collections.Generic.List<JewelLink> JewelLinkList = new System.Collections.Generic.List<JewelLink>();	// 보석 상태
        public System.Collections.Generic.List<ItemOptionData> itemOptionDataList = new System.Collections.Generic.List<ItemOptionData>();
        
        public System.Collections.Generic.List<ItemOptionData> UniqueOptionDataList = new System.Collections.Generic.List<ItemOptionData>();	// 고유옵션
        public ItemState ItemState;	
        public System.Byte BreakCount;		// 유물등급
        public System.Collections.Generic.List<OptionSkillData> OptionSkillDataList = new System.Collections.Generic.List<OptionSkillData>();	
        public System.Int32 RemainTime;		// 잔여 만료 시간
        public System.Collections.Generic.List<GrowthAttributeData> GrowthAttributeDataList = new System.Collections.Generic.List<GrowthAttributeData>();	
        public System.Byte BelongingType;
        public System.Byte SubGrade;		//부가 등급
        public System.Byte AcquireType;		//획득 유형
        public System.Int16 ExtraLevel;					// 1. 엑스트라 에너지
        public System.Int32 ExtraEnchantPoint;			// 2. 엑스트라 강화 재료
        public System.Int32 AllChangeRandomOptionCurCount;		// 부속품 일괄 변경 횟수
        public System.Int32 SelectChangeRandomOptionCurCount;	// 부속품 선택 변경 횟수
    }

    /// <summary>
    /// WingData shares ItemData's Int64 index, PParamID and IsEquipped fields but has no lists.
    /// </summary>
    public class WingData
    {
        public System.Int64 WingIdx;
        public System.Int32 PParamID;
        public System.Boolean IsEquipped;
        public System.Int32 AccEther;
        public System.Int16 EnchantLevel;
    }
}
