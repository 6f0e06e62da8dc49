/// <summary>
/// 이 파일은 SpreadSheet(PPARAM)으로부터 자동생성된 파일입니다.
/// 이 파일에 대해 수동으로 아무런 수정을 하지 마시고
/// PPARAM Review를 완료시키신 다음, 자동생성 파일을 다시 Export 하시기 바랍니다.
/// 
/// The file is automatically exported from Pparam SpreadSheet.
/// Please add nothing for this file 
/// and RE-EXPORT this file after Reviewing PPARAM.
/// </summary>
#pragma warning disable 1591
#pragma warning disable 0219

namespace PParam3
{
    public partial class PParamData_One
    {
		/// <summary>
		/// Title IDs cannot be computed from the name's number. Each run of values has its own
		/// offset, and the offset changes inside runs. For example, Title_28 is 38753 (38725 + 28),
		/// but Title_29 is 38814 (38785 + 29). Title_137 skips five values after Title_136. Always
		/// use the named member, never arithmetic on the suffix.
		/// </summary>
		public enum _ID_TitleData : int
		{
			Title_1 = 38726, //38726
			Title_2 = 38727, //38727
			Title_3 = 38728, //38728
			Title_4 = 38729, //38729
			/// <summary>
			/// Suffixes 5 to 9 have no member, while their values stay reserved. Casting an
			/// unlisted ID such as 38730 gives an unnamed enum value that Enum.IsDefined rejects.
			/// </summary>
			Title_10 = 38735, //38735
			Title_11 = 38736, //38736
			Title_12 = 38737, //38737
			Title_23 = 38748, //38748
			Title_24 = 38749, //38749
			Title_25 = 38750, //38750
			Title_26 = 38751, //38751
			Title_27 = 38752, //38752
			Title_28 = 38753, //38753
			Title_29 = 38814, //38814
			Title_30 = 38815, //38815
			Title_31 = 38816, //38816
			Title_32 = 38817, //38817
			Title_33 = 38818, //38818
			Title_34 = 38819, //38819
			Title_35 = 38820, //38820
			Title_36 = 38821, //38821
			Title_38 = 38823, //38823
			Title_39 = 38824, //38824
			Title_40 = 38825, //38825
			Title_41 = 38826, //38826
			Title_42 = 38827, //38827
			Title_43 = 38828, //38828
			Title_44 = 38829, //38829
			Title_45 = 38830, //38830
			Title_46 = 38831, //38831
			Title_47 = 38832, //38832
			Title_48 = 38833, //38833
			Title_49 = 38834, //38834
			Title_52 = 38837, //38837
			Title_53 = 38838, //38838
			Title_54 = 38839, //38839
			Title_55 = 38840, //38840
			Title_56 = 38841, //38841
			Title_57 = 38842, //38842
			Title_58 = 38843, //38843
			Title_59 = 38844, //38844
			Title_60 = 38845, //38845
			Title_65 = 38850, //38850
			Title_66 = 38851, //38851
			Title_67 = 38852, //38852
			Title_70 = 38855, //38855
			Title_71 = 38856, //38856
			Title_72 = 38857, //38857
			Title_73 = 38858, //38858
			Title_74 = 38859, //38859
			Title_75 = 38860, //38860
			Title_76 = 38861, //38861
			Title_77 = 38862, //38862
			Title_78 = 38863, //38863
			Title_79 = 38864, //38864
			Title_80 = 38865, //38865
			Title_81 = 38866, //38866
			Title_82 = 38867, //38867
			Title_83 = 38868, //38868
			Title_90 = 38875, //38875
			Title_91 = 38876, //38876
			Title_92 = 38877, //38877
			Title_93 = 38878, //38878
			Title_94 = 38879, //38879
			Title_95 = 38880, //38880
			Title_96 = 38881, //38881
			Title_97 = 38882, //38882
			Title_98 = 38883, //38883
			Title_99 = 38884, //38884
			Title_100 = 38885, //38885
			/// <summary>
			/// From here the values jump to separate ranges: 108021, 213398, 313367 and 821424.
			/// Code that treats titles as one contiguous block, or sorts by value to get name
			/// order, will only hold up to Title_100.
			/// </summary>
			Title_101 = 108021, //108021
			Title_102 = 108022, //108022
			Title_103 = 108023, //108023
			Title_104 = 108024, //108024
			Title_105 = 108025, //108025
			Title_106 = 108026, //108026
			Title_107 = 108027, //108027
			Title_108 = 108028, //108028
			Title_109 = 108029, //108029
			Title_115 = 108035, //108035
			Title_120 = 108040, //108040
			Title_121 = 213398, //213398
			Title_123 = 313367, //313367
			Title_124 = 313368, //313368
			Title_125 = 313369, //313369
			Title_126 = 313370, //313370
			Title_127 = 313371, //313371
			Title_128 = 313372, //313372
			Title_129 = 313373, //313373
			Title_130 = 313374, //313374
			Title_131 = 313375, //313375
			Title_132 = 821424, //821424
			Title_133 = 821425, //821425
			Title_134 = 821426, //821426
			Title_135 = 821427, //821427
			Title_136 = 821428, //821428
			Title_137 = 821434, //821434
			Title_138 = 821435, //821435
		}
		/// <summary>
		/// Each member names one facility in one town of one region half (_A or _B). The values are
		/// game data row IDs, not indices, so gaps between them mean nothing.
		/// </summary>
		public enum _ID_TownControlPad : int
		{
			// Category Grass01_A Town01_Shop 
			Grass01_A_Town01_Shop = 107567,
			/// <summary>
			/// There is no row 107570 between Castle01_A_Town01_Shop and Castle01_A_Town02_Shop. Do
			/// not step through shops by adding 1.
			/// </summary>
			Grass02_A_Town01_Shop = 107568,
			Castle01_A_Town01_Shop = 107569,
			Castle01_A_Town02_Shop = 107571,
			Desert01_A_Town01_Shop = 107572,
			Desert01_A_Town02_Shop = 107573,
			Desert02_A_Town01_Shop = 107574,
			Swamp01_A_Town01_Shop = 107575,
			Swamp02_A_Town01_Shop = 107576,
			Volcano01_A_Town01_Shop = 107577,
			Volcano02_A_Town01_Shop = 107578,
			Battlefield01_A_Town01_Shop = 107579,
			// Category Grass01_B Town01_Shop 
			Grass01_B_Town01_Shop = 107609,
			Grass02_B_Town01_Shop = 107610,
			Castle01_B_Town01_Shop = 107611,
			Castle01_B_Town02_Shop = 107613,
			Desert01_B_Town01_Shop = 107614,
			Desert01_B_Town02_Shop = 107615,
			Desert02_B_Town01_Shop = 107616,
			Swamp01_B_Town01_Shop = 107617,
			Swamp02_B_Town01_Shop = 107618,
			Volcano01_B_Town01_Shop = 107619,
			Volcano02_B_Town01_Shop = 107620,
			Battlefield01_B_Town01_Shop = 107621,
			// Category Castle01_A Town01_Wing 
			Castle01_A_Town01_Wing = 107650, //병력 제한 달성
			// Category Castle01_B Town01_Wing 
			Castle01_B_Town01_Wing = 107651, //병력 제한 달성
			// Category Grass02_A Town01_Smithy 
			Grass02_A_Town01_Smithy = 111669,
			/// <summary>
			/// In each smithy block, the Mail ID is the Smithy ID plus one. Grass01 has neither
			/// entry, unlike its shop.
			/// </summary>
			Grass02_A_Town01_Mail = 111670,
			// Category Castle01_A Town01_Smithy 
			Castle01_A_Town01_Smithy = 111671,
			Castle01_A_Town01_Mail = 111672,
			// Category Desert01_A Town01_Smithy 
			Desert01_A_Town01_Smithy = 111673,
			Desert01_A_Town01_Mail = 111674,
			// Category Desert02_A Town01_Smithy 
			Desert02_A_Town01_Smithy = 111675,
			Desert02_A_Town01_Mail = 111676,
			// Category Swamp01_A Town01_Smithy 
			Swamp01_A_Town01_Smithy = 111677,
			Swamp01_A_Town01_Mail = 111678,
			// Category Swamp02_A Town01_Smithy 
			Swamp02_A_Town01_Smithy = 111679,
			Swamp02_A_Town01_Mail = 111680,
			// Category Volcano01_A Town01_Smithy 
			Volcano01_A_Town01_Smithy = 111681,
			Volcano01_A_Town01_Mail = 111682,
			// Category Volcano02_A Town01_Smithy 
			Volcano02_A_Town01_Smithy = 111683,
			Volcano02_A_Town01_Mail = 111684,
			// Category Battlefield01_A Town01_Smithy 
			Battlefield01_A_Town01_Smithy = 111685,
			Battlefield01_A_Town01_Mail = 111686,
			// Category Grass02_B Town01_Smithy 
			Grass02_B_Town01_Smithy = 111687,
			Grass02_B_Town01_Mail = 111688,
			// Category Castle01_B Town01_Smithy 
			Castle01_B_Town01_Smithy = 111689,
			Castle01_B_Town01_Mail = 111690,
			// Category Desert01_B Town01_Smithy 
			Desert01_B_Town01_Smithy = 111691,
			Desert01_B_Town01_Mail = 111692,
			// Category Desert02_B Town01_Smithy 
			Desert02_B_Town01_Smithy = 111693,
			Desert02_B_Town01_Mail = 111694,
			// Category Swamp01_B Town01_Smithy 
			Swamp01_B_Town01_Smithy = 111695,
			Swamp01_B_Town01_Mail = 111696,
			// Category Swamp02_B Town01_Smithy 
			Swamp02_B_Town01_Smithy = 111697,
			Swamp02_B_Town01_Mail = 111698,
			// Category Volcano01_B Town01_Smithy 
			Volcano01_B_Town01_Smithy = 111699,
			Volcano01_B_Town01_Mail = 111700,
			// Category Volcano02_B Town01_Smithy 
			Volcano02_B_Town01_Smithy = 111701,
			Volcano02_B_Town01_Mail = 111702,
			// Category Battlefield01_B Town01_Smithy 
			Battlefield01_B_Town01_Smithy = 111703,
			Battlefield01_B_Town01_Mail = 111704,
			// Category Castle01_A Town01_Relic 
			Castle01_A_Town01_Relic = 151487,
			// Category Castle01_B Town01_Relic 
			Castle01_B_Town01_Relic = 151488,
			// Category Grass02_A Town01_Storage 
			Grass02_A_Town01_Storage = 188821,
			// Category Castle01_A Town01_Storage 
			Castle01_A_Town01_Storage = 188822,
			// Category Desert01_A Town01_Storage 
			Desert01_A_Town01_Storage = 188823,
			// Category Desert02_A Town01_Storage 
			Desert02_A_Town01_Storage = 188824,
			// Category Swamp01_A Town01_Storage 
			Swamp01_A_Town01_Storage = 188825,
			// Category Swamp02_A Town01_Storage 
			Swamp02_A_Town01_Storage = 188826,
			// Category Volcano01_A Town01_Storage 
			Volcano01_A_Town01_Storage = 188827,
			// Category Volcano02_A Town01_Storage 
			Volcano02_A_Town01_Storage = 188828,
			// Category Battlefield01_A Town01_Storage 
			Battlefield01_A_Town01_Storage = 188829,
			// Category Grass02_B Town01_Storage 
			Grass02_B_Town01_Storage = 188830,
			// Category Castle01_B Town01_Storage 
			Castle01_B_Town01_Storage = 188831,
			// Category Desert01_B Town01_Storage 
			Desert01_B_Town01_Storage = 188832,
			// Category Desert02_B Town01_Storage 
			Desert02_B_Town01_Storage = 188833,
			// Category Swamp01_B Town01_Storage 
			Swamp01_B_Town01_Storage = 188834,
			// Category Swamp02_B Town01_Storage 
			Swamp02_B_Town01_Storage = 188835,
			// Category Volcano01_B Town01_Storage 
			Volcano01_B_Town01_Storage = 188836,
			// Category Volcano02_B Town01_Storage 
			Volcano02_B_Town01_Storage = 188837,
			// Category Battlefield01_B Town01_Storage 
			Battlefield01_B_Town01_Storage = 188838,
			// Category Castle01_A Town03_Shop 
			Castle01_A_Town03_Shop = 204734,
			// Category Castle01_A Town03_Wing 
			Castle01_A_Town03_Wing = 204819,
			// Category Castle01_A Town03_Smithy 
			Castle01_A_Town03_Smithy = 204820,
			/// <summary>
			/// The Castle01 Town03 IDs are grouped per half in the order Shop, Wing, Smithy, Mail,
			/// Relic, Storage. The _A Shop and Wing are not adjacent, so no fixed offset joins
			/// them.
			/// </summary>
			Castle01_A_Town03_Mail = 204821,
			// Category Castle01_A Town03_Relic 
			Castle01_A_Town03_Relic = 204822,
			// Category Castle01_A Town03_Storage 
			Castle01_A_Town03_Storage = 204823,
			// Category Castle01_B Town03_Shop 
			Castle01_B_Town03_Shop = 204836,
			// Category Castle01_B Town03_Wing 
			Castle01_B_Town03_Wing = 204838,
			// Category Castle01_B Town03_Smithy 
			Castle01_B_Town03_Smithy = 204839,
			Castle01_B_Town03_Mail = 204840,
			// Category Castle01_B Town03_Relic 
			Castle01_B_Town03_Relic = 204841,
			// Category Castle01_B Town03_Storage 
			Castle01_B_Town03_Storage = 204842,
			// Category SnowField01_A Town01_Mail 
			SnowField01_A_Town01_Mail = 758305,
			// Category SnowField01_A Town01_Storage 
			SnowField01_A_Town01_Storage = 758306,
			// Category SnowField01_A Town01_Shop 
			SnowField01_A_Town01_Shop = 758307,
			// Category SnowField01_A Town01_Smithy 
			SnowField01_A_Town01_Smithy = 758308,
			// Category SnowField01_A Town02_Shop 
			SnowField01_A_Town02_Shop = 758309,
			// Category SnowField01_A Town03_Shop 
			SnowField01_A_Town03_Shop = 758310,
			// Category SnowField01_B Town01_Mail 
			SnowField01_B_Town01_Mail = 758311,
			// Category SnowField01_B Town01_Storage 
			SnowField01_B_Town01_Storage = 758312,
			// Category SnowField01_B Town01_Shop 
			SnowField01_B_Town01_Shop = 758313,
			// Category SnowField01_B Town01_Smithy 
			SnowField01_B_Town01_Smithy = 758314,
			// Category SnowField01_B Town02_Shop 
			SnowField01_B_Town02_Shop = 758315,
			// Category SnowField01_B Town03_Shop 
			SnowField01_B_Town03_Shop = 758316,
		}
		/// <summary>
		/// Members are named Wing_&lt;wing&gt;_&lt;level&gt;. The values of one wing are not
		/// contiguous once past level 6, so look levels up by name rather than adding to the level
		/// 1 value.
		/// </summary>
		public enum _ID_WingInfo : int
		{
			// Category Wing_01 
			Wing_01_1 = 124956,
			Wing_01_2 = 124957,
			Wing_01_3 = 124958,
			Wing_01_4 = 124959,
			Wing_01_5 = 124960,
			Wing_01_6 = 124961,
			// Category Wing_02 
			Wing_02_1 = 124962,
			Wing_02_2 = 124963,
			Wing_02_3 = 124964,
			Wing_02_4 = 124965,
			Wing_02_5 = 124966,
			Wing_02_6 = 124967,
			// Category Wing_03 
			Wing_03_1 = 124968,
			Wing_03_2 = 124969,
			Wing_03_3 = 124970,
			Wing_03_4 = 124971,
			Wing_03_5 = 124972,
			Wing_03_6 = 124973,
			// Category Wing_04 
			Wing_04_1 = 124974,
			Wing_04_2 = 124975,
			Wing_04_3 = 124976,
			Wing_04_4 = 124977,
			Wing_04_5 = 124978,
			Wing_04_6 = 124979,
			// Category Wing_05 
			Wing_05_1 = 124980,
			Wing_05_2 = 124981,
			Wing_05_3 = 124982,
			Wing_05_4 = 124983,
			Wing_05_5 = 124984,
			Wing_05_6 = 124985,
			// Category Wing_06 
			Wing_06_1 = 124986,
			Wing_06_2 = 124987,
			Wing_06_3 = 124988,
			Wing_06_4 = 124989,
			Wing_06_5 = 124990,
			Wing_06_6 = 124991,
			// Category Wing_07 
			Wing_07_1 = 204255,
			Wing_07_2 = 204256,
			Wing_07_3 = 204257,
			Wing_07_4 = 204258,
			Wing_07_5 = 204259,
			Wing_07_6 = 204260,
			// Category Wing_01 
			Wing_01_7 = 822585,
			Wing_01_8 = 822586,
			// Category Wing_02 
			Wing_02_7 = 822587,
			Wing_02_8 = 822588,
			// Category Wing_03 
			Wing_03_7 = 822589,
			Wing_03_8 = 822590,
			// Category Wing_04 
			Wing_04_7 = 822591,
			Wing_04_8 = 822592,
			// Category Wing_05 
			Wing_05_7 = 822593,
			Wing_05_8 = 822594,
			// Category Wing_06 
			Wing_06_7 = 822595,
			Wing_06_8 = 822596,
			// Category Wing_07 
			Wing_07_7 = 822597,
			Wing_07_8 = 822598,
			// Category Wing_01 
			Wing_01_9 = 868469,
			// Category Wing_02 
			Wing_02_9 = 885833,
			// Category Wing_03 
			Wing_03_9 = 885834,
			// Category Wing_04 
			Wing_04_9 = 885835,
			// Category Wing_05 
			Wing_05_9 = 885836,
			// Category Wing_06 
			Wing_06_9 = 885837,
			// Category Wing_07 
			Wing_07_9 = 885838,
			INVALID = 0,
		}
    }
}
#pragma warning restore 1591
#pragma warning restore 0219
