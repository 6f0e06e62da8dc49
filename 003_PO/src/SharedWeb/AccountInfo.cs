/*
 * Holds nested account data: AccountData keeps a list of HeroData. Each HeroData keeps its shape,
 * equipped items, wing, costumes and fairies, and ItemData keeps its option list. The constructors
 * create every nested object and list up front, so a new instance has empty collections rather
 * than null ones, and callers can add to them at once. The classes have no behavior beyond these
 * constructors.
 */
using System.Collections.Generic;

namespace SharedWeb
{
    public class HeroData
    {
        //DB와 동기화 되는 정보 영역
        public long HIDX; // 캐릭고유번호
        public int PParamID; // 캐릭종류 ID

        /// <summary>
        /// Stored as a byte; AccountData and HeroData each carry their own AllianceType, and
        /// nothing here keeps the two equal.
        /// </summary>
        public byte AllianceType; //영웅 진영 1:천마  2:뱀파이어

        public short Level; //캐릭 레벨
        public short BeyondLevel;
        public int EXP; //경험치
        public long BeyondEXP;
        public string HeroName = string.Empty; // 캐릭명
        public int LastZonePParamID;
        public HeroShapeData HeroShapeData;

        public List<ItemData> EquippedItemList; //장비중인 아이템 리스트

        public WingData EquippedWingData;

        public List<CostumeData> EquippedCostumeList; //갑옷

        public List<FairyData> EquippedFairyList;

        public int BattlePower;

        public byte IsOwnerShapeDataChange;

        public byte IsOwnerHeroNameChange;

        public bool IsDuplicateHeroName;

        public int SecondClassID; //서브클래스ID.

        /// <summary>
        /// EquippedWingData is created here too, so a hero with no wing still carries a WingData
        /// whose fields are all zero or false.
        /// </summary>
        public HeroData()
        {
            HeroShapeData = new HeroShapeData();
            EquippedItemList = new List<ItemData>();
            EquippedWingData = new WingData();
            EquippedCostumeList = new List<CostumeData>();
            EquippedFairyList = new List<FairyData>();
        }
    }

    public class AccountData
    {
        public long AIDX; //계정 고유번호
        public int ServiceGroupID; //유저가 속한 서비스 그룹의 ID

        public int AwakenLevel;
        public long AwakenExp;

        public byte AllianceType;

        /// <summary>
        /// A byte holds only the low eight bits, so each flag is tested with a mask; for example, a
        /// value of 3 makes both (ActiveState &amp; 1) != 0 and (ActiveState &amp; 2) != 0 true.
        /// </summary>
        public byte ActiveState; //계정Flag
        //0x00000001 Active Flag: 0 = Active / 1 = InActive 
        //0x00000002 RecoverInActive Flag: 0 = none / 2 RecoverInActive

        public List<HeroData> HeroList;

        public AccountData()
        {
            HeroList = new List<HeroData>();
        }
    }

    public class ItemOptionData
    {
        public int PParamID;
        public int Ratio;
    }

    public class ItemData
    {
        public long ItemUID; //아이템 고유번호
        public int PParamID; //아이템 종류ID

        public bool IsEquipped; //장비아이템인지 여부

        public short EnchantLevel;
        public bool IsTrade;
        public bool IsLock;
        /// <summary>
        /// A byte counter, so it stays within 0 to 255.
        /// </summary>
        public byte CraftRemainCount;
        public int ItemStack;
        public byte ItemState;
        public byte BreakCount;
        public List<ItemOptionData> ItemOptionDataList;

        public ItemData()
        {
            ItemOptionDataList = new List<ItemOptionData>();
        }
    }

    public class WingData
    {
        public long WingUID;
        public int PParamID;
        public bool IsEquipped;
        public int AccEther;
    }

    public class CostumeData
    {
        public long CostumeUID;
        public int PParamID;
        public bool IsEquipped;
        public short EnchantLevel;
    }

    public class FairyData
    {
        public long FiaryUID;
        public int PParamID;
        public byte Grade;
        public short EnchantLevel;
        public int Energy;
        public bool IsEquipped;
    }

    public class HeroShapeData
    {
        public long HIDX; // 캐릭고유번호

        /// <summary>
        /// The three lists start empty, so reading a slot index at or past Count throws
        /// ArgumentOutOfRangeException; check Count before indexing.
        /// </summary>
        public List<byte> Face;
        // 0: KAPI_FACE,  1:KAPI_EYE,  2 : KAPI_MOUTH

        public List<byte> Body;
        // 0: KAPI_HAIR, 1 : KAPI_HEAD, 2 : KAPI_BODY, 3 : KAPI_GLOVE(왼손), 4 : KAPI_GLOVE(오른팔), 5: KAPI_SHOES

        public List<byte> Makeup;
        // 0: KAPI_CLOTH_COLOR1, 1 : KAPI_CLOTH_COLOR2, 2 : KAPI_CLOTH_COLOR3, 3 : KAPI_GLOVE_COLOR1, 4 : KAPI_GLOVE_COLOR2, 5 : KAPI_HAIR_COLOR1, 6: KAPI_SHOES_COLOR1


        public HeroShapeData()
        {
            Face = new List<byte>();
            Body = new List<byte>();
            Makeup = new List<byte>();
        }
    }

    public class FriendLocationInfo
    {
        public byte Result; // 결과
        public int ZonePParamID; // 존 ID
        public float X; // 좌표
        public float Y;
        public float Z;
    }
}
