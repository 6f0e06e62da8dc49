/*
 * Names the integer codes for game results, option settings, currencies, gimmicks, item grades and
 * categories, maps, monsters, quests, ranks and rewards, as enums nested in the partial class
 * PParamData_One. The file holds only enum types, with no fields, methods or shared state. Most
 * enums count implicitly from zero in declaration order, so a member's value depends on its
 * position and inserting one renumbers everything after it. The enums that start at 1, pin
 * explicit values, or end in a Max sentinel are noted where they are declared. Each enum scopes
 * its own members, so prefixes such as GCT_, LT_ and MT_ repeat across enums without clashing.
 */
using PParam3;

namespace PParam3
{
	public partial class PParamData_One
	{
		public enum GameClearType
		{
			GCT_None,
			GCT_Cleared,
			GCT_NewRecord,
			GCT_QuickClear,
			GCT_GiveUp,
			GCT_TimeOver,
			GCT_Win,
			GCT_Lose,
			GCT_Draw,
			GCT_NoGame
		}

		/// <summary>
		/// Graphic is 0 and Language is 4. GameOptionType names carry these categories as prefixes,
		/// but its values do not follow category order.
		/// </summary>
		public enum GameOptionCategory
		{
			Graphic,
			Sound,
			Push,
			Game,
			Language
		}

		/// <summary>
		/// Values follow declaration order only, from Option_Type_None = 0 to Option_Push_Question
		/// = 46. Later options sit after the language block: Option_Game_WingView is 32 and
		/// Option_Graphic_EnviromentFX is 36. No category therefore covers one contiguous range,
		/// and a range test from Option_Game_Whisper (17) to Option_Game_ProhibitedWords (25)
		/// misses every later game option.
		/// </summary>
		public enum GameOptionType
		{
			Option_Type_None,
			Option_Graphic_AutoDetect,
			Option_Graphic_PostProcess,
			Option_Graphic_Effect,
			Option_Graphic_Common,
			Option_Graphic_Shadow,
			Option_Graphic_GameFrame,
			Option_Graphic_Resolution,
			Option_Graphic_Rendering,
			Option_Graphic_ItemDropEffect,
			Option_Sound_BGM,
			Option_Sound_Ambient,
			Option_Sound_Effect,
			Option_Push_All,
			Option_Push_Notice,
			Option_Push_Night,
			Option_Push_Game,
			Option_Game_Whisper,
			Option_Game_PartyInvite,
			Option_Game_FriendRequest,
			Option_Game_TagPlayer,
			Option_Game_TagAlly,
			Option_Game_CountAttack,
			Option_Game_AutoEquip,
			Option_Game_HelmetView,
			Option_Game_ProhibitedWords,
			Option_Language_Set_Lang,
			Option_Language_Set_ChatKOR,
			Option_Language_Set_ChatENG,
			Option_Language_Set_ChatJPN,
			Option_Language_Set_ChatCHN1,
			Option_Language_Set_ChatCHN2,
			/// <summary>
			/// Inserting an option anywhere above this point shifts every later value by one and
			/// changes what any stored number means. Appending after Option_Push_Question keeps
			/// existing values.
			/// </summary>
			Option_Game_WingView,
			Option_Game_PowerSaveMode,
			Option_Game_CharacterEscape,
			Option_Game_CameraShake,
			Option_Graphic_EnviromentFX,
			Option_Graphic_AllianceFX,
			Option_Game_Free_Joypad,
			Option_Game_PinnedTargetByTouch,
			Option_Game_ClearTargetByScreen,
			Option_Game_SwitchBetweenJumpAndSpecialMove,
			Option_Game_EnableNormalAttackOnly,
			Option_Game_DisplayDrain,
			Option_Game_ReceiveDuelInvite,
			Option_Game_SecondClassDressView,
			Option_Push_Question,
		}

		/// <summary>
		/// GPT_Max = 7 sits one past GPT_OutLawPoint = 6, so a loop from 1 up to but not including
		/// GPT_Max visits the six point types after GPT_None.
		/// </summary>
		public enum GamePointType
		{
			GPT_None,
			GPT_FriendPoint,
			GPT_GuildCoin,
			GPT_AllianceCoin,
			GPT_Ether,
			GPT_FieldBossCoin,
			GPT_OutLawPoint,
			GPT_Max
		}

		/// <summary>
		/// GCT_Nothing is the last member (5), not zero, so a default or unset GetContentsType
		/// reads as GCT_Item.
		/// </summary>
		public enum GetContentsType
		{
			GCT_Item,
			GCT_Ride_Shop,
			GCT_Fairy_Shop,
			GCT_Costume_Shop,
			GCT_Wing_Shop,
			GCT_Nothing
		}

		public enum GimmickSpawnType
		{
			GT_EffectOnly,
			GT_EffectWithObject,
			GT_Installation
		}

		public enum GimmickType
		{
			GST_None,
			GST_Collection,
			GST_Waypoint,
			GST_RVRBasePoint,
			GST_RVRAlter,
			GST_RVRAncientPower,
			GST_RVRCatapult,
			GST_RVRCatapultSupply,
			GST_RVRStable,
			GST_ArenaCrown,
			GST_BoxColider_Multi,
			GST_SphereColider_Multi,
			GST_Door_Multi,
			GST_MonsterSpawn,
			GST_ExcuteSkill,
		}

		public enum GoodsLabelType
		{
			GLT_NoneType,
			GLT_New,
			GLT_Hot,
			GLT_Sale,
			GLT_LIMITED,
			GLT_EVENT,
			GLT_PayBack
		}

		public enum GroupType
		{
			GroupType_Main,
			GroupType_Sub,
			GroupType_Single
		}

		/// <summary>
		/// Numbering starts at 1, so GAC_Conditional is 1 and GAC_Support is 6. Zero, which an
		/// unset field holds, matches no member.
		/// </summary>
		public enum GrowthAttributeCategory
		{
			GAC_Conditional = 1,
			GAC_ATK_Stat,
			GAC_Def_Stat,
			GAC_HeroSkill,
			GAC_Sacrifice,
			GAC_Support,
		}

		/// <summary>
		/// GAE_Max = 3 ends the range one past GAE_GuildRaid = 2.
		/// </summary>
		public enum GuildActiveEnchantType
		{
			GAE_None,
			GAE_Shop,
			GAE_GuildRaid,
			GAE_Max
		}

		public enum GuildDonationEffect
		{
			GDE_None,
			GDE_WarPoint,
			GDE_Buff
		}

		public enum GuildDonationType
		{
			GDT_None,
			GDT_Normal,
			GDT_Spacial
		}

		/// <summary>
		/// GuildEmblemType.Both and MapFlipType.Both are both 3 but belong to different enums, so
		/// code must qualify the name with its enum type.
		/// </summary>
		public enum GuildEmblemType
		{
			GET_Emblem,
			GET_Back,
			GET_Gonfalon,
			Both,
		}

		public enum HeroSkillActionType
		{
			HSA_SingleTarget,
			HSA_AOE,
			HSA_SingleTarget_Install,
			HSA_AOE_Install
		}

		/// <summary>
		/// Type_01 is 0, not 1: each suffix is one more than the value, up to Type_04 = 3.
		/// </summary>
		public enum ItemFxType
		{
			Type_01,
			Type_02,
			Type_03,
			Type_04
		}

		/// <summary>
		/// Starting at 1 makes each star grade's value equal its star count (Star_5 = 5). Epic,
		/// LEGEND and Unique continue as 10, 11 and 12, so a numeric comparison ranks them above
		/// Star_9. Zero has no member.
		/// </summary>
		public enum ItemGrade
		{
			Star_1 = 1,
			Star_2,
			Star_3,
			Star_4,
			Star_5,
			Star_6,
			Star_7,
			Star_8,
			Star_9,
			Epic,
			LEGEND,
			Unique,
		}

		public enum ItemMainCategory
		{
			IC_Main_None,
			IC_Main_Equipment,
			IC_Main_UseItem,
			IC_Main_Consume,
			IC_Main_Material,
			IC_Main_Talisman,
			IC_MainSupplies,
			IC_Main_Skill,
			IC_Main_Scroll,
		}

		/// <summary>
		/// IMFT_All = 2 is its own value, not a combination of the other two: IMFT_Normal (0) OR
		/// IMFT_OutLaw (1) gives 1.
		/// </summary>
		public enum ItemMapFactionType
		{
			IMFT_Normal,
			IMFT_OutLaw,
			IMFT_All
		}

		/// <summary>
		/// The 104 members are numbered by position, from IC_Middle_None = 0 to Unidentified = 103.
		/// Grades of one kind are not contiguous: EnchantStone_Grade1 to Grade3 are 13 to 15,
		/// Grade4 is 35, Grade5 is 45 and Grade6 is 66.
		/// </summary>
		public enum ItemMiddleCategory
		{
			IC_Middle_None,
			IC_Middle_Weapon,
			IC_Middle_Armor,
			IC_Middle_Accessory,
			IC_Middle_Potion,
			IC_Middle_Scroll,
			IC_Middle_PowerStone,
			IC_Middle_FireCracker,
			IC_Middle_Loudspeaker,
			IC_Middle_TeleportScroll,
			IC_Middle_RandomizeBox,
			IC_Middle_PackageBox,
			IC_Middle_PunitiveTicket,
			IC_Middle_EnchantStone_Grade1,
			IC_Middle_EnchantStone_Grade2,
			IC_Middle_EnchantStone_Grade3,
			IC_Middle_GradeStone,
			IC_Middle_SkillMaterial,
			IC_Middle_RideMaterial,
			IC_Middle_WingMaterial,
			IC_Middle_FairyMaterial,
			IC_Middle_CostumeMaterial,
			IC_Middle_SuccessionStone,
			IC_Middle_Relic,
			IC_Middle_Customizing,
			IC_Middle_Event,
			IC_Middle_SpellPatternStone,
			IC_Middle_jewellery,
			IC_Middle_Perforation_Scroll,
			IC_Middle_UniqueMaterial,
			IC_Middle_SkillConsume,
			IC_Middle_Equip_Change,
			IC_Middle_Enchant_Trans,
			IC_Middle_MagicCard,
			IC_Middle_2ndClassBook,
			IC_Middle_EnchantStone_Grade4,
			IC_Middle_GradeStone_Grade2,
			IC_Middle_Enchant_Trans_Grade2,
			IC_Middle_Elixir,
			IC_Middle_Unique_Immortal_Wea,
			IC_Middle_Unique_Immortal_Arm,
			IC_Middle_Unique_Immortal_Acc,
			IC_Middle_Unique_Immortal_ComPoseMaterial,
			IC_Middle_Exchange_Material,
			IC_Middle_Collection_Material,
			IC_Middle_EnchantStone_Grade5,
			IC_Middle_TimeChargeClock,
			IC_Middle_OutLawPotion,
			IC_Middle_Talisman,
			IC_Middle_Talisman_EnchantStone_01,
			IC_Middle_Talisman_EnchantStone_02,
			IC_Middle_Talisman_EnchantStone_03,
			IC_Middle_Talisman_EnchantStone_04,
			IC_Middle_Talisman_EnchantStone_05,
			IC_Middle_Talisman_EnchantStone_06,
			IC_Middle_Talisman_EnchantStone_07,
			IC_Middle_Talisman_SuccessionStone_01,
			IC_Middle_Talisman_SuccessionStone_02,
			IC_Middle_Talisman_SuccessionStone_03,
			IC_Middle_Talisman_SuccessionStone_04,
			IC_Middle_Talisman_SuccessionStone_05,
			IC_Middle_Talisman_SuccessionStone_06,
			IC_Middle_Talisman_SuccessionStone_07,
			IC_Middle_Talisman_Succession_Prob_Up,
			IC_Middle_Enchant_Trans_Grade2_1,
			IC_Middle_GrowthAttribute_EnchantToken_01,
			IC_Middle_EnchantStone_Grade6,
			IC_Middle_GradeStone_Grade3,
			IC_Middle_Enchant_Trans_Grade3,
			IC_Middle_Enchant_Trans_Grade3_1,
			IC_Middle_ADSkip,
			IC_Middle_ChangeStone_Grade1,
			IC_Middle_ChangeStone_Grade2,
			IC_Middle_ChangeStone_Grade3,
			IC_Middle_Non_PvP,
			IC_Middle_BuffConsumables,
			IC_Middle_BuffPotion,
			IC_Middle_EnchantSealStone,
			IC_Middle_EnchantStone,
			IC_Middle_ExchangeticketBonus,
			IC_Middle_ExpandSkillSlot_Anger,
			IC_Middle_ExpandSkillSlot_Base,
			IC_Middle_ExpandSkillSlot_Hp,
			IC_Middle_ImmortalAccessory,
			IC_Middle_ImmortalArmor,
			IC_Middle_ImmortalDragonBlood_MWea,
			IC_Middle_ImmortalWeapon,
			IC_Middle_Jewel,
			IC_Middle_Jewelry,
			IC_Middle_Pet,
			IC_Middle_ProgressPotion,
			IC_Middle_RestorePotion,
			IC_Middle_UniqueCraftBuff,
			IC_Middle_UseConsume,
			IC_Middle_UseTimeLimitBuff,
			IC_Middle_uniquecraft_iteload,
			/// <summary>
			/// Robe and the members after it take the next positional values (Robe = 96,
			/// Unidentified = 103), so reordering them changes stored numbers just as for the
			/// prefixed members.
			/// </summary>
			Robe,
			IC_Middle_Consume,
			IC_Middle_FlyingMarble,
			IC_Middle_DragonBlood,
			IC_Middle_DragonBlood_Ring,
			IC_Middle_DragonBlood_Neck,
			IC_Middle_DragonBlood_EarRing,
			Unidentified,
		}

		public enum ItemPromotionType
		{
			IPT_None,
			IPT_GuildEquipment_Chaos,
			IPT_GuildEquipment_Glory
		}

		/// <summary>
		/// The members up to IC_Sub_Enchant_Trans_Grade3_Acc take implicit values counted from
		/// IC_Sub_None = 0. Adding or removing one there shifts all of them. The three
		/// Enchant_Trans_Grade3_1 members that follow are pinned past the enum's last member, so
		/// they share no code with ADSkip and the change stones.
		/// </summary>
		public enum ItemSubCategory
		{
			IC_Sub_None,
			IC_Sub_BigSword,
			IC_Sub_Sword,
			IC_Sub_Staff,
			IC_Sub_Head,
			IC_Sub_Chest,
			IC_Sub_Gloves,
			IC_Sub_Boots,
			IC_Sub_EarRing,
			IC_Sub_Ring,
			IC_Sub_Necklace,
			IC_Sub_HpPotion,
			IC_Sub_BuffScroll,
			IC_Sub_RandomizeItemBox,
			IC_Sub_PackageBoxItemBox,
			IC_Sub_RelicItemBox,
			IC_Sub_PunitiveTicket_Normal,
			IC_Sub_PunitiveTicket_Nightmare,
			IC_Sub_PunitiveTicket_Hell,
			IC_Sub_EnchantStone_Grade1_Wea,
			IC_Sub_EnchantStone_Grade1_Arm,
			IC_Sub_EnchantStone_Grade1_Acc,
			IC_Sub_EnchantStone_Grade2_Wea,
			IC_Sub_EnchantStone_Grade2_Arm,
			IC_Sub_EnchantStone_Grade2_Acc,
			IC_Sub_EnchantStone_Grade3_Wea,
			IC_Sub_EnchantStone_Grade3_Arm,
			IC_Sub_EnchantStone_Grade3_Acc,
			IC_Sub_GradeStone_Wea,
			IC_Sub_GradeStone_Arm,
			IC_Sub_GradeStone_Acc,
			IC_Sub_SkillenchantScroll,
			IC_Sub_RideEssence,
			IC_Sub_RidePiece,
			IC_Sub_Feather,
			IC_Sub_FairyPiece,
			IC_Sub_FairyEnchant,
			IC_Sub_FairyUpgrade,
			IC_Sub_CostumePiece,
			IC_Sub_CostumeEnchant,
			IC_Sub_PowerStone,
			IC_Sub_SuccessionStone,
			IC_Sub_BasicRelic,
			IC_Sub_Hero_CustomizingTicket,
			IC_Sub_Event,
			IC_Sub_Hero_RenameTicket,
			IC_Sub_LimitBreaker,
			IC_Sub_SpellPatternStone,
			IC_Sub_jewellery_Pentagon,
			IC_Sub_jewellery_Quardrangle,
			IC_Sub_jewellery_Triangle,
			IC_Sub_jewellery_Circle,
			IC_Sub_Perforation_Scroll_Weapon,
			IC_Sub_Perforation_Scroll_Armor,
			IC_Sub_Perforation_Scroll_Accessory,
			IC_Sub_Charge_Wing_Ether,
			IC_Sub_Charge_Fairy_Energy,
			IC_Sub_jewellery_FailPrevent,
			IC_Sub_Unique_DragonBlood_Immortal_Fire,
			IC_Sub_Unique_DragonBlood_Immortal_Water,
			IC_Sub_Unique_DragonBlood_Immortal_Poison,
			IC_Sub_Unique_DragonBlood_Immortal_Wind,
			IC_Sub_Unique_DragonBlood_Immortal_Earth,
			IC_Sub_Unique_DragonBlood_Immortal_DragonOrb,
			IC_Sub_Unique_DragonBlood,
			IC_Sub_Unique_Neck_DragonBlood,
			IC_Sub_Unique_Ring_DragonBlood,
			IC_Sub_Unique_EarRing_DragonBlood,
			IC_Sub_SP_Reset_Ticket,
			IC_Sub_Acient_Dragon_Scale_Star6,
			IC_Sub_Enchant_Trans_Weapon,
			IC_Sub_Enchant_Trans_Armor,
			IC_Sub_Enchant_Trans_Acc,
			IC_Sub_PassiveMagicCard,
			IC_Sub_2ndClassBook_01,
			IC_Sub_EnchantStone_Grade4_Wea,
			IC_Sub_EnchantStone_Grade4_Arm,
			IC_Sub_EnchantStone_Grade4_Acc,
			IC_Sub_GradeStone_Grade2_Wea,
			IC_Sub_GradeStone_Grade2_Arm,
			IC_Sub_GradeStone_Grade2_Acc,
			IC_Sub_Enchant_Trans_Grade2_Weapon,
			IC_Sub_Enchant_Trans_Grade2_Armor,
			IC_Sub_Enchant_Trans_Grade2_Acc,
			IC_Sub_Elixir,
			IC_Sub_BloodStone,
			IC_Sub_Essence,
			IC_Sub_EnchantStone_Grade5_Wea,
			IC_Sub_EnchantStone_Grade5_Arm,
			IC_Sub_EnchantStone_Grade5_Acc,
			IC_Sub_GloryStone,
			IC_Sub_PunitiveTicket_DailyQuest,
			IC_Sub_TimeChargeClock,
			IC_Sub_DarkStone,
			IC_Sub_Talisman,
			IC_Sub_Gun,
			IC_Sub_Talisman_EnchantStone_Grade1,
			IC_Sub_Talisman_EnchantStone_Grade2,
			IC_Sub_Talisman_EnchantStone_Grade3,
			IC_Sub_Talisman_EnchantStone_Grade4,
			IC_Sub_Talisman_EnchantStone_Grade5,
			IC_Sub_Talisman_EnchantStone_Grade6,
			IC_Sub_Talisman_EnchantStone_Grade7,
			IC_Sub_Talisman_SuccessionStone_Grade1,
			IC_Sub_Talisman_SuccessionStone_Grade2,
			IC_Sub_Talisman_SuccessionStone_Grade3,
			IC_Sub_Talisman_SuccessionStone_Grade4,
			IC_Sub_Talisman_SuccessionStone_Grade5,
			IC_Sub_Talisman_SuccessionStone_Grade6,
			IC_Sub_Talisman_SuccessionStone_Grade7,
			IC_Sub_Talisman_Succession_Prob_Up,
			IC_Sub_Enchant_Trans_Grade2_1_Weapon,
			IC_Sub_Enchant_Trans_Grade2_1_Armor,
			IC_Sub_Enchant_Trans_Grade2_1_Acc,
			IC_Sub_Bracelet,
			IC_Sub_GrowthExpMaterial_Wea,
			IC_Sub_GrowthExpMaterial_Arm,
			IC_Sub_GrowthExpMaterial_Acc,
			IC_Sub_GrowthAttribute_EnchantToken_01_Wea,
			IC_Sub_GrowthAttribute_EnchantToken_02_Arm,
			IC_Sub_GrowthAttribute_EnchantToken_03_Acc,
			IC_Sub_EnchantStone_Grade6_Wea,
			IC_Sub_EnchantStone_Grade6_Arm,
			IC_Sub_EnchantStone_Grade6_Acc,
			IC_Sub_GradeStone_Grade3_Wea,
			IC_Sub_GradeStone_Grade3_Arm,
			IC_Sub_GradeStone_Grade3_Acc,
			IC_Sub_Enchant_Trans_Grade3_Weapon,
			IC_Sub_Enchant_Trans_Grade3_Armor,
			IC_Sub_Enchant_Trans_Grade3_Acc,
			IC_Sub_Enchant_Trans_Grade3_1_Weapon = 183,
			IC_Sub_Enchant_Trans_Grade3_1_Armor = 184,
			IC_Sub_Enchant_Trans_Grade3_1_Acc = 185,
			/// <summary>
			/// Without this explicit 130, counting would resume after
			/// IC_Sub_Enchant_Trans_Grade3_1_Acc = 185 and give 186. The value restarts the run
			/// right after IC_Sub_Enchant_Trans_Grade3_Acc = 129, and 131 to 138 keep it going.
			/// </summary>
			IC_Sub_ADSkip = 130,
			IC_Sub_ChangeStone_Grade1 = 131,
			IC_Sub_ChangeStone_Grade2 = 132,
			IC_Sub_ChangeStone_Grade3 = 133,
			IC_Sub_Non_PvP = 134,
			IC_Sub_Brooch = 135,
			IC_Sub_GrowthExpMaterial_Brooch = 136,
			IC_Sub_GrowthAttribute_EnchantToken_04_Brooch = 137,
			IC_Sub_jewellery_Octagon = 138,
			/// <summary>
			/// Counting continues from IC_Sub_jewellery_Octagon = 138, so Consume_Only_Fairy is 139
			/// and IC_Sub_Shoes is 182, the value just below the pinned 183. Adding a member
			/// anywhere from here onward makes the last implicit member 183, the same number as
			/// IC_Sub_Enchant_Trans_Grade3_1_Weapon. C# compiles that duplicate without error, and
			/// the two names then stand for one number.
			/// </summary>
			Consume_Only_Fairy,
			IC_Sub_BidStock,
			IC_Sub_Costume,
			IC_Sub_Dex,
			IC_Sub_Etc_ExchangeMaterial,
			IC_Sub_Immortal_Blood,
			IC_Sub_Multitool,
			IC_Sub_Potion,
			IC_Sub_Shirt,
			IC_Sub_Transcendence_Activation,
			IC_Sub_Wristwatch,
			Jewelry_High_Enchant,
			Jewelry_Socket,
			Helmet,
			IC_Sub_jewellery_Activity,
			IC_Sub_jewellery_Azit,
			IC_Sub_EnchantStone_Wea_02,
			IC_Sub_EnchantStone_Arm_02,
			IC_Sub_EnchantStone_Acc_02,
			IC_Sub_EnchantStone_Wea_05,
			IC_Sub_EnchantStone_Arm_05,
			IC_Sub_EnchantStone_Acc_05,
			IC_Sub_EnchantStone_Wea_07,
			IC_Sub_EnchantStone_Arm_07,
			IC_Sub_EnchantStone_Acc_07,
			IC_Sub_EnchantStone_Wea_08,
			IC_Sub_EnchantStone_Arm_08,
			IC_Sub_EnchantStone_Acc_08,
			IC_Sub_EnchantStone_Wea_09,
			IC_Sub_EnchantStone_Arm_09,
			IC_Sub_EnchantStone_Acc_09,
			IC_Sub_EnchantStone_Wea_12,
			IC_Sub_EnchantStone_Arm_12,
			IC_Sub_EnchantStone_Acc_12,
			IC_Sub_GradeStone_Wea_01,
			IC_Sub_GradeStone_Arm_01,
			IC_Sub_GradeStone_Acc_01,
			IC_Sub_GradeStone_Wea_02,
			IC_Sub_GradeStone_Arm_02,
			IC_Sub_GradeStone_Acc_02,
			IC_Sub_GradeStone_Wea_03,
			IC_Sub_GradeStone_Arm_03,
			IC_Sub_GradeStone_Acc_03,
			IC_Sub_Shoes,
		}

		/// <summary>
		/// Numbering starts at 1 with JT_Shop and ends at JT_OutLawShop_04 = 18, so zero has no
		/// name.
		/// </summary>
		public enum JobType
		{
			JT_Shop = 1,
			JT_WareHouse,
			JT_Dragonfootman,
			JT_Alliance,
			JT_Smithy,
			JT_Skill,
			JT_Achievement,
			JT_Title,
			JT_Ride,
			JT_Mail,
			JT_RVR,
			JT_Guild,
			JT_Relic,
			JT_GuildRaid,
			JT_OutLawShop_01,
			JT_OutLawShop_02,
			JT_OutLawShop_03,
			JT_OutLawShop_04
		}

		/// <summary>
		/// LT_Korean is 0, so a default or unset LanguageType reads as Korean rather than LT_Other
		/// (16) or LT_ETC (17).
		/// </summary>
		public enum LanguageType
		{
			LT_Korean,
			LT_English,
			LT_TraditionalChinese,
			LT_SimpleChinese,
			LT_Japanese,
			LT_Russian,
			LT_French,
			LT_German,
			LT_Spanish,
			LT_Portuguese,
			LT_BahasaIndonesia,
			LT_Thai,
			LT_Vietnamese,
			LT_Italian,
			LT_Turkish,
			LT_Arabic,
			LT_Other,
			LT_ETC,
		}

		public enum LoadingContentType
		{
			LCT_None,
			LCT_Field,
			LCT_Dungeon
		}

		public enum LoadingLayoutType
		{
			LLT_Fill_Top,
			LLT_Fill_Center,
			LLT_Fill_Bottom,
			LLT_LeftTop,
			LLT_LeftBottom,
			LLT_RightTop,
			LLT_RightBottom
		}

		public enum LocationType
		{
			LT_None,
			LT_Notice,
			LT_LocalSystem
		}

		public enum LvDiffType
		{
			ALL_DROP_APPLY,
			NORMAL_DROP_NOTAPPLY,
			EVENT_DROP_NOTAPPLY,
			ALL_DROP_NOTAPPLY
		}

		public enum MVPType
		{
			MVP_None,
			MVP_WarBringer,
			MVP_Slayer,
			MVP_SuperNewbie
		}

		public enum MakeupDNAType
		{
			MD_Pupil_Index,
			MD_Cheek_Index,
			MD_Eyebrows_Index,
			MD_EyeShadows_Index,
			MD_Eyelash_Index,
			MD_Eyeline_Index,
			MD_Lip_Index,
			MD_Hair_Index,
			MD_Skin_Color,
			MD_Pupil_Color,
			MD_Cheek_Color,
			MD_Eyebrows_Color,
			MD_EyeShadows_Color,
			MD_Eyelash_Color,
			MD_Eyeline_Color,
			MD_Lip_Color,
			MD_Hair_Color,
			/// <summary>
			/// The index and color members run from 0 to 16 (MD_Hair_Color). MD_None is pinned at
			/// 49 and MD_Max at 100, so 32 more members (17 to 48) can be appended after
			/// MD_Hair_Color before one collides with MD_None.
			/// </summary>
			MD_None = 49,
			MD_Max = 100
		}

		public enum MapFlipType
		{
			Nothing,
			Horizontally,
			Vertically,
			Both
		}

		public enum MapType
		{
			MT_None,
			MT_Field,
			MT_EliteDungeon,
			MT_RVR,
			MT_DeathMatch,
			MT_SingleDungeon,
			MT_Occupy,
			MT_DeathMatchAI,
			MT_SingleEventZone,
			MT_Arena,
			MT_GreatBattle,
			MT_GuildOccupy,
			MT_EventEliteDungeon,
			MT_PartyRaid,
			MT_GuildDungeon,
			MT_OutLawField,
			MT_Dungeon,
			MT_MeetingRoom,
			MT_Siege,
		}

		public enum MapWeatherType
		{
			MWT_None,
			MWT_Snow,
			MWT_Rain
		}

		public enum MarketType
		{
			MT_IOS,
			MT_ANDROID,
			MT_ONE
		}

		public enum MatchConditionType
		{
			MCT_Ranking,
			MCT_BattlePower
		}

		public enum MercuryEventCollaboType
		{
			MECT_None,
			MECT_UltraMan
		}

		public enum MobAIActType
		{
			MAAT_UseSkillEffect
		}

		public enum MobAIConditionType
		{
			MACT_Spawn,
			MACT_Die
		}

		/// <summary>
		/// MTT_Max = 14 sits one past MTT_InfinityTicket = 13.
		/// </summary>
		public enum ModeTicketType
		{
			MTT_None,
			MTT_BloodWings,
			MTT_GoldTicket,
			MTT_ExpTicket,
			MTT_GolemTicket,
			MTT_ChallengeTicket,
			MTT_EliteTicket,
			MTT_RaidTicket,
			MTT_DMAITicket,
			MTT_DMPVPTicket,
			MTT_MeleeTicket,
			MTT_AllianceTicket,
			MTT_EventTicket,
			MTT_InfinityTicket,
			MTT_Max
		}

		/// <summary>
		/// Values come from position alone: MONSTER_BOSS is 3 and Boss is 7, so the two boss-named
		/// members are distinct numbers. MT_MC and MT_PC (17 and 18) are MonsterType values despite
		/// sharing MapType's prefix.
		/// </summary>
		public enum MonsterType
		{
			MONSTER_NONE,
			MONSTER_NORMAL,
			MONSTER_ELITE,
			MONSTER_BOSS,
			MONSTER_RAID_BOSS,
			MONSTER_FIELD_BOSS,
			MONSTER_GUILD_BOSS,
			Boss,
			BossAgro,
			BossBase,
			BossCrush,
			BossStun,
			FieldRaidBoss,
			MONSTER_RAID,
			MONSTER_UNIQUE,
			MONSTER_UNIQUE_INFECT,
			MONSTER_YAGGI,
			MT_MC,
			MT_PC,
			HP_Amount,
			WALL,
		}

		public enum MultiDoorType
		{
			MDT_None,
			MDT_Fx,
			MDT_FxOnOff,
			MDT_Animation
		}
		public enum MultiRaidMsgType
		{
			MRMT_None,
			MRMT_SystemMassege,
			MRMT_Buble
		}

		public enum OpenEventType
		{
			OET_NoneType,
			OET_Peddler,
			OET_Param1,
			OET_Param2,
			OET_Occupy,
			OET_Arena,
			OET_Deathmatch,
			OET_GuildOccupy_Noty,
			OET_GuldOccupy_MatchStart,
			OET_GreatBattle
		}

		/// <summary>
		/// Values step by one (0 to 6) rather than doubling, so OR-ing OptionFlags_ReceiveParty (1)
		/// with OptionFlags_ShowHelmet (2) yields 3, which is OptionFlags_ShowWing. OptionFlags_Max
		/// = 7 equals the number of members before it.
		/// </summary>
		public enum OptionFlags
		{
			OptionFlags_ReceiveFriend,
			OptionFlags_ReceiveParty,
			OptionFlags_ShowHelmet,
			OptionFlags_ShowWing,
			OptionFlags_DMSearchStep,
			OptionFlags_DuelActive,
			OptionFlags_ShowSecondClassDress,
			OptionFlags_Max
		}

		public enum OptionForm
		{
			Button,
			Slider,
			Toggle,
			SubButton,
			SingleButton
		}

		/// <summary>
		/// OT_Fixed is 1 and OT_Ratio is 2, so zero matches no member.
		/// </summary>
		public enum OptionType
		{
			OT_Fixed = 1,
			OT_Ratio
		}

		public enum PacketType
		{
			Error_None,
			Error_MoveZone,
			Error_Friend,
			Error_Event,
			Error_Shop,
			Error_Remote,
			Error_Character,
			Error_Guild,
			Error_Party,
			Error_GroupMatching,
			SubError_MoveZone,
			Error_ContetntsServer
		}

		public enum PopUpActiveType
		{
			PopUp_MoveShop,
			PopUp_EndTalk,
			PopUp_Connect,
			PopUp_ItemEnchant,
			PopUp_ItemPromotion,
			PopUp_FairyUpgrade,
			PopUp_RideUpgrade,
			PopUp_ItemGet,
			PopUp_Revive,
			PopUp_LevelUp
		}

		/// <summary>
		/// Members are positional from 0 to 13. ImmortalDragonBloodSynthesis_3 is 13, after the
		/// talisman entries and away from _1 (5) and _2 (6), so the three synthesis members do not
		/// form a range.
		/// </summary>
		public enum ProbControlType
		{
			ProbControlType_None,
			ProbControlType_EnchantItem_1,
			ProbControlType_EnchantItem_2,
			ProbControlType_BreakItem_1,
			ProbControlType_BreakItem_2,
			ProbControlType_ImmortalDragonBloodSynthesis_1,
			ProbControlType_ImmortalDragonBloodSynthesis_2,
			ProbControlType_PlusEnchant_1,
			ProbControlType_PlusEnchant_2,
			ProbControlType_TalismanEnchant_1,
			ProbControlType_TalismanEnchant_2,
			ProbControlType_TalismanSuccession_1,
			ProbControlType_TalismanSuccession_2,
			ProbControlType_ImmortalDragonBloodSynthesis_3
		}

		/// <summary>
		/// NORMAL is 1 and AGGRESSIVE is 2, so an unset value of 0 has no name.
		/// </summary>
		public enum Propensity
		{
			NORMAL = 1,
			AGGRESSIVE
		}

		public enum PurchaseGoodsType
		{
			PGT_ShopGoodsID,
			PGT_InAppGoodsID,
			PGT_ShopGoodsIndex,
		}

		public enum PushType
		{
			PushType_Normal,
			PushType_Agent,
			PushType_RandomizeBox,
			PushType_Event,
			PushType_Ticket
		}

		/// <summary>
		/// This enum, like QuestGroupType, QuestMoveType and QuestTargetType below, starts at 1, so
		/// zero is never a named quest value.
		/// </summary>
		public enum QuestAcceptType
		{
			QAT_Auto = 1,
			QAT_FromNpc,
			QAT_UserManual
		}

		public enum QuestCategory
		{
			QC_None,
			QC_Main,
			QC_Sub,
			QC_Daily,
			QC_Refeat,
			QC_Event,
			QC_Guild
		}

		public enum QuestGroupType
		{
			QGT_Head = 1,
			QGT_Body,
			QGT_Tail
		}

		public enum QuestMoveType
		{
			QMT_Dungeon = 1,
			QMT_UIPortal,
			QMT_Flight,
			QMT_InstantMoveMap,
			QMT_CantMoveMap
		}

		/// <summary>
		/// QTT_Talk is 1 and QTT_ModeWin is 21.
		/// </summary>
		public enum QuestTargetType
		{
			QTT_Talk = 1,
			QTT_MoveToGimmick,
			QTT_MonsterKill,
			QTT_MonsterKillCollect,
			QTT_GimmickTouch,
			QTT_DungeonBossKill,
			QTT_ItemDecompose,
			QTT_ItemEnchant,
			QTT_ItemBreakLimit,
			QTT_ItemPromotion,
			QTT_ItemSell,
			QTT_ModeClear,
			QTT_ModeEnter,
			QTT_EnemyAllianceKill,
			QTT_DailyQuestClear,
			QTT_PortalMove,
			QTT_SkillUse,
			QTT_ItemUse,
			QTT_Tutorial,
			QTT_Engage,
			QTT_ModeWin
		}

		public enum Rank_Category
		{
			RCT_NONE,
			RCT_CHARACTER,
			RCT_GUILD,
			RCT_RANK_REWARD
		}

		/// <summary>
		/// The explicit values are not in declaration order: character ranks 30 to 60 come before
		/// guild ranks 10 and 20. RT_CHAR_BATTLEPOWER takes 1 from following RT_NONE. BattlePower
		/// through RankBonusReward continue from RT_RANKER_BUFF = 120 as 121 to 126, and
		/// Enum.GetValues lists the members sorted by value, not as declared.
		/// </summary>
		public enum Rank_Type
		{
			RT_NONE,
			RT_CHAR_BATTLEPOWER,
			RT_CHAR_AWAKEN_LV = 30,
			RT_CHAR_OCCUPY_WIN_NUM = 40,
			RT_CHAR_TEAM_BATTLE_WIN_NUM = 50,
			RT_CHAR_GREATBATTLE_WIN_NUM = 60,
			RT_GUILD_BATTLEPOWER = 10,
			RT_GUILD_OCCUPY = 20,
			RT_GUILD_WAR = 80,
			RT_GUILD_CHAR_MVP_SLAYER = 90,
			RT_GUILD_CHAR_MVP_WARBRINGER = 100,
			RT_BATTLE_POWER_RANK_REWARD = 110,
			RT_RANKER_BUFF = 120,
			/// <summary>
			/// BattlePower's 121 depends on the member above it. Changing RT_RANKER_BUFF's 120 or
			/// inserting a member before this line moves BattlePower and the five members after it.
			/// </summary>
			BattlePower,
			GuildCp,
			GuildWarMVPSlayer,
			GuildWarMVPWarbringer,
			GuildWarPointScore,
			RankBonusReward,
		}

		public enum Ranker_Treatment
		{
			RT_LoginAlarm,
			RT_BattleAlarm,
			RT_RankerBuff
		}

		public enum RelationType
		{
			Friendly = 1,
			Enemy,
			Neutral
		}

		public enum ReviveBuffType
		{
			RT_Dia,
			RT_RvR
		}

		/// <summary>
		/// Counting from 0 with RCM_BattlePower gives RCM_Rank = 1 and RCM_Percentage = 2. These
		/// are the same numbers RewardCalcMethod gives Rank and Percentage by starting at 1, so a
		/// cast between the two enums pairs them, and RCM_BattlePower (0) has no counterpart.
		/// </summary>
		public enum RewardCalcMeans
		{
			RCM_BattlePower,
			RCM_Rank,
			RCM_Percentage
		}

		public enum RewardCalcMethod
		{
			Rank = 1,
			Percentage
		}

		public enum RewardLimitType
		{
			RLT_NoneType,
			RLT_Forever,
			RLT_Day,
			RLT_Week,
			RLT_Month
		}

		/// <summary>
		/// The values are positional: RewardType_Sum is 2, CostByValue is 3, Gold is 4 and Exp is
		/// 5.
		/// </summary>
		public enum RewardType
		{
			RewardType_None,
			RewardType_Each,
			RewardType_Sum,
			CostByValue,
			Gold,
			Exp,
		}

		public enum RewardViewType
		{
			RVT_Normal,
			RVT_Percent
		}

		/// <summary>
		/// RG_None = 0 puts RG_Star_1 at 1, so, as in ItemGrade, each star member's value equals
		/// its star count, up to RG_Star_4 = 4.
		/// </summary>
		public enum RideGrade
		{
			RG_None,
			RG_Star_1,
			RG_Star_2,
			RG_Star_3,
			RG_Star_4
		}
	}
}
