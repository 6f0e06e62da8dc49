/*
 * Declares thirteen nested enums of the partial class PParamData_One, each giving names to int
 * ids. There is no logic. Each member's value is either written out or, by C# rules, one more than
 * the member declared just before it, so moving, inserting or deleting an unvalued member shifts
 * every later value up to the next explicit one. Gaps between runs are ids that no member names.
 * Casting such an int to the enum still compiles and runs, and Enum.IsDefined reports false for
 * it.
 */
namespace PParam3
{
	public partial class PParamData_One
	{
		/// <summary>
		/// The explicit anchors set each run. For example, CTI_Gold = 83166 makes CTI_BloodWings
		/// 83167, and so on up to CTI_FriendPoint at 83178. 83163 to 83165 and 83179 have no name.
		/// </summary>
		public enum _ID_CostTypeInfo
		{
			CTI_Cash = 83161,
			CTI_Dia = 83162,
			CTI_Gold = 83166,
			CTI_BloodWings,
			CTI_GoldTicket,
			CTI_ExpTicket,
			CTI_GolemTicket,
			CTI_ChallengeTicket,
			CTI_EliteTicket,
			CTI_RaidTicket,
			CTI_DMAITicket,
			CTI_DMPVPTicket,
			CTI_MeleeTicket,
			CTI_AllianceTicket,
			CTI_FriendPoint,
			/// <summary>
			/// C# allows two enum members to share a value. If two unvalued members were added
			/// after CTI_FriendPoint, the second would silently take 83180, the same value as
			/// CTI_GuildCoin, and switch statements or Enum.GetName could then mix them up.
			/// </summary>
			CTI_GuildCoin = 83180,
			/// <summary>
			/// Starts a new run: CTI_InventorySize is 83183, CTI_WarehouseSize 83184 and
			/// CTI_Passive 83185. 83186 to 83188 are unnamed.
			/// </summary>
			CTI_FriendMember = 83182,
			CTI_InventorySize,
			CTI_WarehouseSize,
			CTI_Passive,
			/// <summary>
			/// CTI_SecondSkill follows as 83190.
			/// </summary>
			CTI_FirstSkill = 83189,
			CTI_SecondSkill,
			CTI_AllianceCoin = 111351,
			CTI_Ether = 123111,
			CTI_FieldBossCoin = 157467,
			CTI_Ruby = 182479,
			CTI_Mileage = 300311,
			CTI_JewelBoxSize = 764138,
			CTI_AccountWarehouseSize = 767062,
			/// <summary>
			/// Takes 767063 from CTI_AccountWarehouseSize, and CTI_AccountJewelBoxSize takes
			/// 767064.
			/// </summary>
			CTI_WarehouseJewelBoxSize,
			CTI_AccountJewelBoxSize,
			CTI_EventTicket = 767123,
			CTI_InfinityTicket = 797685,
			CTI_OutlawPoint = 880763,
			CTI_WarehouseTalismanBoxSize = 883465,
			CTI_DaliyMileage = 936040
		}

		/// <summary>
		/// Values come from position, not from the type number in a name. In each run a member's
		/// value is its anchor plus its offset, whatever its name says.
		/// </summary>
		public enum _ID_CostumeInfo
		{
			Warrior_costume_type01 = 24587,
			Warrior_costume_type02,
			Warrior_costume_type03,
			/// <summary>
			/// Jumps past 24590, so the three Assassin members are 24591 to 24593 and the Mage run
			/// starts at 24595.
			/// </summary>
			Assassin_costume_type01 = 24591,
			Assassin_costume_type02,
			Assassin_costume_type03,
			Mage_costume_type01 = 24595,
			Mage_costume_type02,
			Mage_costume_type03,
			Assassin_costume_w_type01 = 132232,
			Warrior_costume_type04 = 182375,
			Assassin_costume_type04,
			Mage_costume_type04,
			/// <summary>
			/// Anchors a fourteen-member run from 188756 to 188769, ending at
			/// Mage_costume_w_type04. Several class-and-type pairs here continue numbers that other
			/// runs started.
			/// </summary>
			Warrior_costume_type10 = 188756,
			Assassin_costume_type10,
			Mage_costume_type10,
			Assassin_costume_w_type02,
			Assassin_costume_w_type03,
			Assassin_costume_w_type04,
			Warrior_costume_w_type01,
			Warrior_costume_w_type02,
			Warrior_costume_w_type03,
			Warrior_costume_w_type04,
			Mage_costume_w_type01,
			Mage_costume_w_type02,
			Mage_costume_w_type03,
			Mage_costume_w_type04,
			Warrior_costume_w_type00 = 248606,
			Assassin_costume_w_type00,
			Mage_costume_w_type00,
			Warrior_costume_type05 = 316504,
			Assassin_costume_type05,
			Mage_costume_type05,
			Warrior_costume_type06 = 322225,
			Assassin_costume_type06,
			Mage_costume_type06,
			Warrior_costume_type08 = 325541,
			Assassin_costume_type08,
			Mage_costume_type08,
			Warrior_costume_w_type06,
			Assassin_costume_w_type06,
			Mage_costume_w_type06,
			Warrior_costume_type09 = 737701,
			Assassin_costume_type09,
			Mage_costume_type09,
			Warrior_costume_w_type07,
			Assassin_costume_w_type07,
			Mage_costume_w_type07,
			Warrior_costume_type11 = 741656,
			Assassin_costume_type11,
			Mage_costume_type11,
			Warrior_costume_type12 = 753831,
			Assassin_costume_type12,
			Mage_costume_type12,
			Warrior_costume_w_type08,
			Assassin_costume_w_type08,
			Mage_costume_w_type08,
			Warrior_costume_type13 = 756714,
			Assassin_costume_type13,
			Mage_costume_type13,
			/// <summary>
			/// Nineteen consecutive values from 757954 to 757972. There is no type07 member, so
			/// Gunslinger_costume_type08 is 757960, not 757961, and Gunslinger_costume_w_type08
			/// ends the run at 757972.
			/// </summary>
			Gunslinger_costume_type01 = 757954,
			Gunslinger_costume_type02,
			Gunslinger_costume_type03,
			Gunslinger_costume_type04,
			Gunslinger_costume_type05,
			Gunslinger_costume_type06,
			Gunslinger_costume_type08,
			Gunslinger_costume_type09,
			Gunslinger_costume_type10,
			Gunslinger_costume_type11,
			Gunslinger_costume_type12,
			Gunslinger_costume_type13,
			Gunslinger_costume_w_type00,
			Gunslinger_costume_w_type01,
			Gunslinger_costume_w_type02,
			Gunslinger_costume_w_type03,
			Gunslinger_costume_w_type04,
			Gunslinger_costume_w_type06,
			Gunslinger_costume_w_type07,
			Gunslinger_costume_w_type08,
			Warrior_costume_w_type09 = 760883,
			Assassin_costume_w_type09,
			Mage_costume_w_type09,
			Gunslinger_costume_w_type09,
			/// <summary>
			/// This run is grouped by class, not by type. Warrior takes 764887 to 764889 and
			/// Gunslinger_costume_type16 ends at 764898.
			/// </summary>
			Warrior_costume_type14 = 764887,
			Warrior_costume_type15,
			Warrior_costume_type16,
			Assassin_costume_type14,
			Assassin_costume_type15,
			Assassin_costume_type16,
			Mage_costume_type14,
			Mage_costume_type15,
			Mage_costume_type16,
			Gunslinger_costume_type14,
			Gunslinger_costume_type15,
			Gunslinger_costume_type16,
			Warrior_costume_w_type10 = 768922,
			/// <summary>
			/// Restarts six above Warrior_costume_w_type10 (768922), so the values 768923 to 768927
			/// are unnamed.
			/// </summary>
			Assassin_costume_w_type10 = 768928,
			Mage_costume_w_type10,
			Gunslinger_costume_w_type10,
			Warrior_costume_type17 = 775870,
			Assassin_costume_type17,
			Mage_costume_type17,
			Gunslinger_costume_type17,
			Warrior_costume_type18 = 797707,
			/// <summary>
			/// Skips 797708 to 797714 after Warrior_costume_type18 and continues to
			/// Gunslinger_costume_type18 at 797717.
			/// </summary>
			Assassin_costume_type18 = 797715,
			Mage_costume_type18,
			Gunslinger_costume_type18,
			Warrior_costume_w_type11 = 798411,
			Assassin_costume_w_type11,
			Mage_costume_w_type11,
			Gunslinger_costume_w_type11,
			Warrior_costume_type19 = 799171,
			Assassin_costume_type19,
			Mage_costume_type19,
			Gunslinger_costume_type19,
			Warrior_costume_w_type12 = 805271,
			Assassin_costume_w_type12,
			Mage_costume_w_type12,
			Gunslinger_costume_w_type12,
			Warrior_costume_type20 = 805384,
			Assassin_costume_type20,
			Mage_costume_type20,
			Gunslinger_costume_type20,
			Warrior_costume_type21 = 816234,
			Assassin_costume_type21,
			Mage_costume_type21,
			Gunslinger_costume_type21,
			Warrior_costume_type22 = 820112,
			Assassin_costume_type22,
			Mage_costume_type22,
			Gunslinger_costume_type22,
			/// <summary>
			/// Continues the run anchored at 820112, so the four w_type13 members are 820116 to
			/// 820119.
			/// </summary>
			Warrior_costume_w_type13,
			Assassin_costume_w_type13,
			Mage_costume_w_type13,
			Gunslinger_costume_w_type13,
			Warrior_costume_type23 = 820280,
			Assassin_costume_type23,
			Mage_costume_type23,
			Gunslinger_costume_type23,
			Warrior_costume_w_type14,
			Assassin_costume_w_type14,
			Mage_costume_w_type14,
			Gunslinger_costume_w_type14,
			Warrior_costume_type24 = 824996,
			Assassin_costume_type24,
			Mage_costume_type24,
			Gunslinger_costume_type24,
			Warrior_costume_w_type15,
			Assassin_costume_w_type15,
			Mage_costume_w_type15,
			Gunslinger_costume_w_type15,
			Warrior_costume_type25 = 826287,
			Assassin_costume_type25,
			Mage_costume_type25,
			Gunslinger_costume_type25,
			Warrior_costume_type26 = 826980,
			Warrior_costume_type27,
			Assassin_costume_type26,
			Assassin_costume_type27,
			Mage_costume_type26,
			Mage_costume_type27,
			Gunslinger_costume_type26,
			Gunslinger_costume_type27,
			Assassin_costume_w_type16 = 833412,
			Mage_costume_w_type16,
			Gunslinger_costume_w_type16,
			/// <summary>
			/// Set on its own, apart from the other three w_type16 members at 833412 to 833414.
			/// </summary>
			Warrior_costume_w_type16 = 833924,
			Warrior_costume_type28 = 847601,
			Assassin_costume_type28,
			Mage_costume_type28,
			Gunslinger_costume_type28,
			/// <summary>
			/// Eight consecutive values, from 849285 to Hunter_costume_type01 at 849292.
			/// </summary>
			Berserker_costume_type01 = 849285,
			Guardian_costume_type01,
			Blade_costume_type01,
			ShadowWalker_costume_type01,
			Wizard_costume_type01,
			Priest_costume_type01,
			Sniper_costume_type01,
			Hunter_costume_type01,
			Warrior_costume_type29 = 855015,
			Assassin_costume_type29,
			Mage_costume_type29,
			Gunslinger_costume_type29,
			/// <summary>
			/// Each member here is set explicitly at a step of three (862756, 862759, 862762,
			/// 862765). An inserted unvalued member would not move the others.
			/// </summary>
			Warrior_costume_type32 = 862756,
			Assassin_costume_type32 = 862759,
			Mage_costume_type32 = 862762,
			Gunslinger_costume_type32 = 862765,
			Warrior_costume_type32_red = 863016,
			Assassin_costume_type32_red,
			Mage_costume_type32_red,
			Gunslinger_costume_type32_red,
			Warrior_costume_type06_reform = 869042,
			Assassin_costume_type06_reform,
			Mage_costume_type06_reform,
			Gunslinger_costume_type06_reform,
			/// <summary>
			/// Each base member is followed at once by its _T1 member, so the run from 878361 to
			/// 878368 alternates between base and _T1.
			/// </summary>
			Warrior_costume_type33 = 878361,
			Warrior_costume_type33_T1,
			Assassin_costume_type33,
			Assassin_costume_type33_T1,
			Mage_costume_type33,
			Mage_costume_type33_T1,
			Gunslinger_costume_type33,
			Gunslinger_costume_type33_T1,
			Warrior_costume_type34 = 887979,
			/// <summary>
			/// Both members in this group and the next two are set explicitly, so none of the four
			/// depends on the one before it.
			/// </summary>
			Gunslinger_costume_type34 = 888078,
			Assassin_costume_type34 = 891776,
			Mage_costume_type34 = 891777,
			Warrior_costume_type34_CV1 = 892248,
			Assassin_costume_type34_CV1,
			Mage_costume_type34_CV1,
			Gunslinger_costume_type34_CV1,
			/// <summary>
			/// Each class has two members side by side, CV1 then CV2, covering 931581 to 931588.
			/// </summary>
			Warrior_costume_type22_CV1 = 931581,
			Warrior_costume_type22_CV2,
			Assassin_costume_type22_CV1,
			Assassin_costume_type22_CV2,
			Mage_costume_type22_CV1,
			Mage_costume_type22_CV2,
			Gunslinger_costume_type22_CV1,
			Gunslinger_costume_type22_CV2
		}

		public enum _ID_CustomizingCategoryInfo
		{
			/// <summary>
			/// The four members are 190946 to 190949 in declaration order.
			/// </summary>
			CustomzingCategory_Preset = 190946,
			CustomzingCategory_MakeUp,
			CustomzingCategory_Face,
			CustomzingCategory_Body
		}

		public enum _ID_CustomizingColorPickerInfo
		{
			ColorPicker_Hair = 151682,
			ColorPicker_Skin = 151685,
			ColorPicker_Eyebrow = 152841,
			/// <summary>
			/// Follows ColorPicker_Eyebrow, so the three are 152842 to 152844.
			/// </summary>
			ColorPicker_Eyelashes,
			ColorPicker_Eyeline,
			ColorPicker_Eyeshadow,
			/// <summary>
			/// Gives 191312 to 191314 for Iris, Cheek and Lip. These values sit right after the
			/// last value of _ID_CustomizingPickerInfo (191311).
			/// </summary>
			ColorPicker_Iris = 191312,
			ColorPicker_Cheek,
			ColorPicker_Lip
		}

		public enum _ID_CustomizingMenuInfo
		{
			Menu_Preset = 151667,
			Menu_Face_Shape = 152810,
			Menu_Face_Eyebrow,
			/// <summary>
			/// Skips 152812, so Menu_Face_Eyebrow is 152811 and Menu_Face_Nose is 152814.
			/// </summary>
			Menu_Face_Eye = 152813,
			Menu_Face_Nose,
			Menu_Body_Upper = 152816,
			Menu_Body_Lower,
			/// <summary>
			/// Starts a run up to Menu_Face_Lip at 191291. _ID_CustomizingTabInfo picks up at
			/// 191292, so adding an unvalued member at the end here would use a value that
			/// Tab_Preset_Hair already has in that other enum.
			/// </summary>
			Menu_Preset_Hair = 191283,
			Menu_Preset_Iris,
			Menu_Makeup_Cheek,
			Menu_Makeup_Eyebrow,
			Menu_Makeup_Eyelashes,
			Menu_Makeup_Eyeline,
			Menu_Makeup_Eyeshadow,
			Menu_Makeup_Lip,
			Menu_Face_Lip
		}

		public enum _ID_CustomizingPickerInfo
		{
			Picker_Preset_Face = 151673,
			Picker_Preset_body = 151674,
			Picker_Makeup_Cheek = 151679,
			Picker_Preset_Hair = 191305,
			Picker_Preset_Iris,
			/// <summary>
			/// Skips 191307. The makeup pickers run from 191308 to 191311, and ColorPicker_Iris
			/// starts at the next int.
			/// </summary>
			Picker_Makeup_Eyebrow = 191308,
			Picker_Makeup_Eyeline,
			Picker_Makeup_Eyeshadow,
			Picker_Makeup_Lip
		}

		public enum _ID_CustomizingSliderInfo
		{
			/// <summary>
			/// Five consecutive values from 151689 to 151693.
			/// </summary>
			Slider_Chin_Width = 151689,
			Slider_Chin_Height,
			Slider_Brow,
			Slider_Jaw_Height,
			Slider_Face_Shape,
			Slider_Eyebrow_Shape = 152851,
			Slider_Eyebrow_Length = 152854,
			Slider_Eye_Shape = 152859,
			Slider_Eye_Close,
			Slider_Eye_Size = 152864,
			Slider_Nose_Height,
			Slider_Nose_Size,
			Slider_Nose_Shape = 152869,
			Slider_Lips_Shape = 152876,
			Slider_Arm_Length = 152882,
			Slider_Leg_Length = 152886,
			/// <summary>
			/// Starts at 191315, the int after ColorPicker_Lip, and runs with no gap to
			/// Slider_Leg_Thick at 191339.
			/// </summary>
			Slider_Eyebrow_Height = 191315,
			Slider_Eyebrow_Thick,
			Slider_Eyebrow_Rotate,
			Slider_Eye_Height,
			/// <summary>
			/// The value written here, 191319, is the same as the automatic one. The same holds for
			/// Slider_Lips_Width and Slider_Head, so these three stay in place even if earlier
			/// members in the run change.
			/// </summary>
			Slider_Eye_Width = 191319,
			Slider_Eye_Anterior,
			Slider_Eye_End,
			Slider_Eyebrow_Change2,
			Slider_Eyebrow_Change,
			Slider_Eye_Protrusion,
			Slider_Nose_Pos,
			Slider_Nose_Updown,
			Slider_Nosetip_Height,
			Slider_Mouth_Updown,
			Slider_Lips_Width = 191329,
			Slider_Lips_Thick,
			Slider_Lips_End_Height,
			Slider_Head = 191332,
			Slider_Breast,
			Slider_Bust,
			Slider_Waist,
			Slider_Arm_Thick,
			Slider_Hip,
			Slider_Pelvis,
			Slider_Leg_Thick
		}

		public enum _ID_CustomizingTabInfo
		{
			Tab_Preset = 151670,
			Tab_Face_Shape = 152819,
			Tab_Face_Eyebrow = 152822,
			/// <summary>
			/// Runs from 191292 to 191299. Tab_Face_Eye sets 191300, the automatic value anyway,
			/// and the run ends at Tab_Body_Lower, 191304.
			/// </summary>
			Tab_Preset_Hair = 191292,
			Tab_Preset_Iris,
			Tab_Makeup_Cheek,
			Tab_Makeup_Eyebrow,
			Tab_Makeup_Eyelashes,
			Tab_Makeup_Eyeline,
			Tab_Makeup_Eyeshadow,
			Tab_Makeup_Lip,
			Tab_Face_Eye = 191300,
			Tab_Face_Nose,
			Tab_Face_Lip,
			Tab_Body_Upper,
			Tab_Body_Lower
		}

		/// <summary>
		/// DI_NONE is declared last but has value 0, and default(_ID_DungeonInfo) is 0, so an unset
		/// field of this type reads as DI_NONE.
		/// </summary>
		public enum _ID_DungeonInfo
		{
			Challenge_1 = 8851,
			Challenge_2,
			/// <summary>
			/// Leaves 8853 unnamed. The goldmine members are 8854 to 8857 and BossRush1 is 8858.
			/// </summary>
			Gob_GoldMine_1 = 8854,
			Gob_GoldMine_2,
			Gob_GoldMine_3,
			Gob_GoldMine_4,
			BossRush1,
			TestDungeon1 = 8999,
			TestDungeon2,
			/// <summary>
			/// Sixty-eight consecutive members, from Challenge_3 at 10919 to Challenge_70 at 10986.
			/// </summary>
			Challenge_3 = 10919,
			Challenge_4,
			Challenge_5,
			Challenge_6,
			Challenge_7,
			Challenge_8,
			Challenge_9,
			Challenge_10,
			Challenge_11,
			Challenge_12,
			Challenge_13,
			Challenge_14,
			Challenge_15,
			Challenge_16,
			Challenge_17,
			Challenge_18,
			Challenge_19,
			Challenge_20,
			Challenge_21,
			Challenge_22,
			Challenge_23,
			Challenge_24,
			Challenge_25,
			Challenge_26,
			Challenge_27,
			Challenge_28,
			Challenge_29,
			Challenge_30,
			Challenge_31,
			Challenge_32,
			Challenge_33,
			Challenge_34,
			Challenge_35,
			Challenge_36,
			Challenge_37,
			Challenge_38,
			Challenge_39,
			Challenge_40,
			Challenge_41,
			Challenge_42,
			Challenge_43,
			Challenge_44,
			Challenge_45,
			Challenge_46,
			Challenge_47,
			Challenge_48,
			Challenge_49,
			Challenge_50,
			Challenge_51,
			Challenge_52,
			Challenge_53,
			Challenge_54,
			Challenge_55,
			Challenge_56,
			Challenge_57,
			Challenge_58,
			Challenge_59,
			Challenge_60,
			Challenge_61,
			Challenge_62,
			Challenge_63,
			Challenge_64,
			Challenge_65,
			Challenge_66,
			Challenge_67,
			Challenge_68,
			Challenge_69,
			Challenge_70,
			/// <summary>
			/// Seven values from 11405 to BotArena_1 at 11411.
			/// </summary>
			Elite_1 = 11405,
			Defense_1,
			Maze_1,
			GuildRaid_1,
			RealArena_1,
			BattleRoyal_1,
			BotArena_1,
			/// <summary>
			/// Four tiers of four members, from 14720 to Dungeon_4th_4 at 14735.
			/// </summary>
			Dungeon_1st_1 = 14720,
			Dungeon_1st_2,
			Dungeon_1st_3,
			Dungeon_1st_4,
			Dungeon_2nd_1,
			Dungeon_2nd_2,
			Dungeon_2nd_3,
			Dungeon_2nd_4,
			Dungeon_3rd_1,
			Dungeon_3rd_2,
			Dungeon_3rd_3,
			Dungeon_3rd_4,
			Dungeon_4th_1,
			Dungeon_4th_2,
			Dungeon_4th_3,
			Dungeon_4th_4,
			/// <summary>
			/// Nine values, from 16072 to Desert_0101_Hell at 16080. 16081 to 16083 are unnamed.
			/// </summary>
			Grass_0101_Normal = 16072,
			Grass_0101_Nightmare,
			Grass_0101_Hell,
			Grass_0102_Normal,
			Grass_0102_Nightmare,
			Grass_0102_Hell,
			Desert_0101_Normal,
			Desert_0101_Nightmare,
			Desert_0101_Hell,
			Grass_0201_Normal = 16084,
			Grass_0201_Nightmare,
			Grass_0201_Hell,
			Volcano_0101_Normal = 16090,
			Volcano_0101_Nightmare,
			Volcano_0101_Hell,
			TrialCave_1 = 19226,
			TrialCave_2,
			TrialCave_3,
			TrialCave_4,
			Volcano_0201_Normal = 19953,
			Volcano_0201_Nightmare,
			Volcano_0201_Hell,
			Swamp_0101_Normal = 20059,
			Swamp_0101_Nightmare,
			Swamp_0101_Hell,
			Desert_0201_Normal = 20139,
			Desert_0201_Nightmare,
			Desert_0201_Hell,
			/// <summary>
			/// Three tiers of four, from 23693 to Dungeon_7th_4 at 23704.
			/// </summary>
			Dungeon_5th_1 = 23693,
			Dungeon_5th_2,
			Dungeon_5th_3,
			Dungeon_5th_4,
			Dungeon_6th_1,
			Dungeon_6th_2,
			Dungeon_6th_3,
			Dungeon_6th_4,
			Dungeon_7th_1,
			Dungeon_7th_2,
			Dungeon_7th_3,
			Dungeon_7th_4,
			Swamp_0202_Normal = 23804,
			Swamp_0202_Nightmare,
			Swamp_0202_Hell,
			Elite_2 = 29746,
			Elite_3,
			Elite_4,
			Swamp_0201_Normal = 36983,
			Swamp_0201_Nightmare,
			Swamp_0201_Hell,
			Elite_5 = 40868,
			DM_Narrbless_01_Type01 = 55731,
			Test_QuestGimmickCheck = 209696,
			WM_E_UltraMan_01 = 764830,
			WM_E_UltraMan_02 = 767286,
			WM_E_UltraMan_03,
			WM_E_UltraMan_04,
			WM_E_UltraMan_Party = 768420,
			DM_InfiniteTower_01 = 768807,
			TrialCave_5 = 769002,
			TrialCave_6,
			TrialCave_7,
			TrialCave_8,
			TrialCave_9,
			TrialCave_10,
			TrialCave_1_1 = 772686,
			TrialCave_1_2,
			TrialCave_2_1,
			TrialCave_3_1,
			Gob_GoldMine_1_1 = 777125,
			Gob_GoldMine_2_1,
			/// <summary>
			/// Skips 777127, so Gob_GoldMine_5 and Gob_GoldMine_5_1 take 777129 and 777130.
			/// </summary>
			Gob_GoldMine_4_1 = 777128,
			Gob_GoldMine_5,
			Gob_GoldMine_5_1,
			Gob_GoldMine_1_2 = 778762,
			DM_InfiniteTower_02 = 797772,
			DM_InfiniteTower_03,
			DM_InfiniteTower_04,
			DM_InfiniteTower_05,
			WM_PartyRaidDungeon_01 = 812960,
			DM_TrialCave_Event_Party_01 = 816926,
			/// <summary>
			/// Seven tiers of six members give 42 values, from 829080 to Dungeon_7th_5_1 at 829121.
			/// </summary>
			Dungeon_1st_1_1 = 829080,
			Dungeon_1st_2_1,
			Dungeon_1st_3_1,
			Dungeon_1st_4_1,
			Dungeon_1st_5,
			Dungeon_1st_5_1,
			Dungeon_2nd_1_1,
			Dungeon_2nd_2_1,
			Dungeon_2nd_3_1,
			Dungeon_2nd_4_1,
			Dungeon_2nd_5,
			Dungeon_2nd_5_1,
			Dungeon_3rd_1_1,
			Dungeon_3rd_2_1,
			Dungeon_3rd_3_1,
			Dungeon_3rd_4_1,
			Dungeon_3rd_5,
			Dungeon_3rd_5_1,
			Dungeon_4th_1_1,
			Dungeon_4th_2_1,
			Dungeon_4th_3_1,
			Dungeon_4th_4_1,
			Dungeon_4th_5,
			Dungeon_4th_5_1,
			Dungeon_5th_1_1,
			Dungeon_5th_2_1,
			Dungeon_5th_3_1,
			Dungeon_5th_4_1,
			Dungeon_5th_5,
			Dungeon_5th_5_1,
			Dungeon_6th_1_1,
			Dungeon_6th_2_1,
			Dungeon_6th_3_1,
			Dungeon_6th_4_1,
			Dungeon_6th_5,
			Dungeon_6th_5_1,
			Dungeon_7th_1_1,
			Dungeon_7th_2_1,
			Dungeon_7th_3_1,
			Dungeon_7th_4_1,
			Dungeon_7th_5,
			Dungeon_7th_5_1,
			/// <summary>
			/// Set apart from its tier. The run from 838673 has no 5th-tier _5_2 member, so there
			/// the 5th tier has seven members where the others have eight.
			/// </summary>
			Dungeon_5th_5_2 = 838337,
			/// <summary>
			/// The 1st to 4th tiers take 838673 to 838704. Dungeon_5th_5_3 therefore lands on
			/// 838705 and Dungeon_7th_5_9 on 838727.
			/// </summary>
			Dungeon_1st_5_2 = 838673,
			Dungeon_1st_5_3,
			Dungeon_1st_5_4,
			Dungeon_1st_5_5,
			Dungeon_1st_5_6,
			Dungeon_1st_5_7,
			Dungeon_1st_5_8,
			Dungeon_1st_5_9,
			Dungeon_2nd_5_2,
			Dungeon_2nd_5_3,
			Dungeon_2nd_5_4,
			Dungeon_2nd_5_5,
			Dungeon_2nd_5_6,
			Dungeon_2nd_5_7,
			Dungeon_2nd_5_8,
			Dungeon_2nd_5_9,
			Dungeon_3rd_5_2,
			Dungeon_3rd_5_3,
			Dungeon_3rd_5_4,
			Dungeon_3rd_5_5,
			Dungeon_3rd_5_6,
			Dungeon_3rd_5_7,
			Dungeon_3rd_5_8,
			Dungeon_3rd_5_9,
			Dungeon_4th_5_2,
			Dungeon_4th_5_3,
			Dungeon_4th_5_4,
			Dungeon_4th_5_5,
			Dungeon_4th_5_6,
			Dungeon_4th_5_7,
			Dungeon_4th_5_8,
			Dungeon_4th_5_9,
			Dungeon_5th_5_3,
			Dungeon_5th_5_4,
			Dungeon_5th_5_5,
			Dungeon_5th_5_6,
			Dungeon_5th_5_7,
			Dungeon_5th_5_8,
			Dungeon_5th_5_9,
			Dungeon_6th_5_2,
			Dungeon_6th_5_3,
			Dungeon_6th_5_4,
			Dungeon_6th_5_5,
			Dungeon_6th_5_6,
			Dungeon_6th_5_7,
			Dungeon_6th_5_8,
			Dungeon_6th_5_9,
			Dungeon_7th_5_2,
			Dungeon_7th_5_3,
			Dungeon_7th_5_4,
			Dungeon_7th_5_5,
			Dungeon_7th_5_6,
			Dungeon_7th_5_7,
			Dungeon_7th_5_8,
			Dungeon_7th_5_9,
			TrialCave_11 = 847331,
			TrialCave_12,
			TrialCave_13,
			TrialCave_14,
			/// <summary>
			/// Fourteen values, two per tier, from 861126 to Dungeon_7th_20 at 861139.
			/// </summary>
			Dungeon_1st_19 = 861126,
			Dungeon_1st_20,
			Dungeon_2nd_19,
			Dungeon_2nd_20,
			Dungeon_3rd_19,
			Dungeon_3rd_20,
			Dungeon_4th_19,
			Dungeon_4th_20,
			Dungeon_5th_19,
			Dungeon_5th_20,
			Dungeon_6th_19,
			Dungeon_6th_20,
			Dungeon_7th_19,
			Dungeon_7th_20,
			WM_PartyRaidDungeon_02 = 871671,
			WM_PartyRaidDungeon_03,
			WM_GuildDungeon_Step_01 = 873292,
			WM_GuildDungeon_Step_02,
			WM_GuildDungeon_Step_03,
			WM_GuildDungeon_Step_04,
			WM_GuildDungeon_Step_05,
			Elite_6 = 884210,
			Elite_7,
			Elite_8,
			Gob_GoldMine_6 = 908437,
			Gob_GoldMine_6_1,
			/// <summary>
			/// Written as 908439, which is also its automatic value after Gob_GoldMine_6_1
			/// (908438). Dungeon_1st_21 at 908441 is the same, and the run ends at Dungeon_7th_22,
			/// 908454.
			/// </summary>
			TrialCave_15 = 908439,
			TrialCave_16,
			Dungeon_1st_21 = 908441,
			Dungeon_1st_22,
			Dungeon_2nd_21,
			Dungeon_2nd_22,
			Dungeon_3rd_21,
			Dungeon_3rd_22,
			Dungeon_4th_21,
			Dungeon_4th_22,
			Dungeon_5th_21,
			Dungeon_5th_22,
			Dungeon_6th_21,
			Dungeon_6th_22,
			Dungeon_7th_21,
			Dungeon_7th_22,
			/// <summary>
			/// An explicit zero can come after larger values. Members declared after it would count
			/// up from 1.
			/// </summary>
			DI_NONE = 0,
		}

		public enum _ID_EquipPlusOption
		{
			/// <summary>
			/// Declared order is not set order. Warrior Set3 to Set5 and the other classes' sets
			/// fill 826015 to 826032, while Warrior Set1 and Set2 sit apart at 826054 and 826055.
			/// </summary>
			EPO_Warrior_Set3 = 826015,
			EPO_Warrior_Set4,
			EPO_Warrior_Set5,
			EPO_Assassin_Set1,
			EPO_Assassin_Set2,
			EPO_Assassin_Set3,
			EPO_Assassin_Set4,
			EPO_Assassin_Set5,
			EPO_Mage_Set1,
			EPO_Mage_Set2,
			EPO_Mage_Set3,
			EPO_Mage_Set4,
			EPO_Mage_Set5,
			EPO_Gunslinger_Set1,
			EPO_Gunslinger_Set2,
			EPO_Gunslinger_Set3,
			EPO_Gunslinger_Set4,
			EPO_Gunslinger_Set5,
			EPO_Warrior_Set1 = 826054,
			EPO_Warrior_Set2
		}

		public enum _ID_ExpRecoveryAD
		{
			/// <summary>
			/// The only member, so it is also the only named value of this enum.
			/// </summary>
			AD_Exp_01 = 910573
		}

		public enum _ID_Fairy
		{
			/// <summary>
			/// Fairy_Type_01 to Fairy_Type_04 are 164702 to 164705. Later types are each set
			/// explicitly, except Fairy_Type_10, which follows Fairy_Type_09 as 863067.
			/// </summary>
			Fairy_Type_01 = 164702,
			Fairy_Type_02,
			Fairy_Type_03,
			Fairy_Type_04,
			Fairy_Type_05 = 184395,
			Fairy_Type_06 = 757803,
			Fairy_Type_07 = 805246,
			Fairy_Type_08 = 820180,
			Fairy_Type_09 = 863066,
			Fairy_Type_10
		}

		public enum _ID_FieldBossReward
		{
			/// <summary>
			/// A single named value. default(_ID_FieldBossReward) is 0, which this enum does not
			/// name.
			/// </summary>
			FieldBoss_Reward_1 = 188265
		}
	}
}
