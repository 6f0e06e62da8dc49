/*
 * Gives every named constant in a nested enum of PParamData_One a fixed integer. Each member has
 * its own explicit initializer, and the values rise strictly in declaration order, from 37055 to
 * 880051. They skip many integers, so a value cannot be worked out from a neighbour or from the
 * number in a name. Most names come in pairs that differ only by an A or a B after the GM_ prefix.
 * The two members of a pair have distinct values, and the gap between them changes from block to
 * block. Any cast between int and this enum depends on these exact numbers, so editing a value
 * changes which name an integer maps to.
 */
namespace PParam3
{
    public partial class PParamData_One
    {
        /// <summary>
        /// No underlying type is given, so the enum is backed by int, and the largest value,
        /// 880051, fits easily. Every member sets its value explicitly, so moving lines around
        /// changes no value. Casting an int that is not listed here still produces an enum value,
        /// but it has no name: ToString returns the digits and Enum.IsDefined returns false.
        /// Renaming a member changes what ToString and Enum.Parse produce but leaves its integer
        /// alone.
        /// </summary>
        public enum _ID_Gimmick
        {
            /// <summary>
            /// The A01 group takes 37055 to 37057 and then 37059, skipping 37058. The B01 group
            /// repeats that shape at 37064 to 37068 and skips 37067, so each B01 member here is its
            /// A01 partner plus 9. A member added without an initializer gets the previous value
            /// plus one. Placed after GM_A01_Supplies it would get 37056, the same value as
            /// GM_A01_Woodbox. C# accepts duplicate enum values, but ToString on 37056 could then
            /// return either name.
            /// </summary>
            GM_A01_Supplies = 37055,
            GM_A01_Woodbox = 37056,
            GM_A01_Scrap = 37057,
            GM_A01_Meteorite = 37059,
            GM_B01_Supplies = 37064,
            GM_B01_Woodbox = 37065,
            GM_B01_Scrap = 37066,
            GM_B01_Meteorite = 37068,
            /// <summary>
            /// The OilTank pair is 52010 and 52016, a gap of 6 rather than the 9 used just above.
            /// Code cannot turn an A member into its B partner by adding a fixed offset.
            /// </summary>
            GM_A04_OilTank = 52010,
            GM_B04_OilTank = 52016,
            /// <summary>
            /// The A04 and A05 members run from 62548 to 62567, twenty values with none skipped.
            /// The matching B04 and B05 run holds 62572 to 62591 in the same order. Here each B
            /// value is its A value plus 24; for example, ManaTower goes from 62559 to 62583. No
            /// member uses 62568 to 62571.
            /// </summary>
            GM_A04_Stuff = 62548,
            GM_A04_Waypoint_kiki = 62549,
            GM_A04_Waypoint_kiki2 = 62550,
            GM_A04_Cactus = 62551,
            GM_A04_Gotonorth = 62552,
            GM_A04_Gotooil = 62553,
            GM_A04_OilTunnel = 62554,
            GM_A04_TreeSkin = 62555,
            GM_A05_Waypoint_knowledge = 62556,
            GM_A05_Waypoint_Gotoeast = 62557,
            GM_A05_Waypoint_GotoMana = 62558,
            /// <summary>
            /// ManaTower and ManaTower_2 are adjacent at 62559 and 62560, but GM_A05_ManaTower_3 is
            /// declared much further down at 186472. A numeric suffix in a name does not put values
            /// next to each other.
            /// </summary>
            GM_A05_ManaTower = 62559,
            GM_A05_ManaTower_2 = 62560,
            GM_A05_Waypoint_SecondBC = 62561,
            GM_A05_SeondBC = 62562,
            GM_A05_Waypoint_Remains = 62563,
            GM_A05_Remains = 62564,
            GM_A05_Waypoint_Library = 62565,
            GM_A05_Library = 62566,
            GM_A05_Waypoint_NorthTemple = 62567,
            /// <summary>
            /// The B side of the 24-offset block starts here. For example, the last entry,
            /// GM_B05_Waypoint_NorthTemple, is 62567 plus 24, which gives 62591.
            /// </summary>
            GM_B04_Stuff = 62572,
            GM_B04_Waypoint_kiki = 62573,
            GM_B04_Waypoint_kiki2 = 62574,
            GM_B04_Cactus = 62575,
            GM_B04_Gotonorth = 62576,
            GM_B04_Gotooil = 62577,
            GM_B04_OilTunnel = 62578,
            GM_B04_TreeSkin = 62579,
            GM_B05_Waypoint_knowledge = 62580,
            GM_B05_Waypoint_Gotoeast = 62581,
            GM_B05_Waypoint_GotoMana = 62582,
            GM_B05_ManaTower = 62583,
            GM_B05_ManaTower_2 = 62584,
            GM_B05_Waypoint_SecondBC = 62585,
            GM_B05_SeondBC = 62586,
            GM_B05_Waypoint_Remains = 62587,
            GM_B05_Remains = 62588,
            GM_B05_Waypoint_Library = 62589,
            GM_B05_Library = 62590,
            GM_B05_Waypoint_NorthTemple = 62591,
            /// <summary>
            /// The A06 block takes eleven consecutive values, 66522 to 66532, and B06 follows
            /// straight after at 66533 to 66543. This makes the offset 11. For example, Cannon_3
            /// goes from 66527 to 66538.
            /// </summary>
            GM_A06_Medicine = 66522,
            GM_A06_Waypoint_Gotocenter = 66523,
            GM_A06_Dragongrass = 66524,
            GM_A06_Cannon = 66525,
            GM_A06_Cannon_2 = 66526,
            GM_A06_Cannon_3 = 66527,
            GM_A06_Waypoint_Cob = 66528,
            GM_A06_Waypoint_Gotoup = 66529,
            GM_A06_Waypoint_Shrine = 66530,
            GM_A06_Waypoint_Anothergate = 66531,
            GM_A06_Dragontree = 66532,
            GM_B06_Medicine = 66533,
            GM_B06_Waypoint_Gotocenter = 66534,
            GM_B06_Dragongrass = 66535,
            GM_B06_Cannon = 66536,
            GM_B06_Cannon_2 = 66537,
            GM_B06_Cannon_3 = 66538,
            GM_B06_Waypoint_Cob = 66539,
            GM_B06_Waypoint_Gotoup = 66540,
            GM_B06_Waypoint_Shrine = 66541,
            GM_B06_Waypoint_Anothergate = 66542,
            GM_B06_Dragontree = 66543,
            /// <summary>
            /// The Tomb pair sits on consecutive values, 70093 and 70094, so the A and B partners
            /// here differ by 1.
            /// </summary>
            GM_A06_Tomb = 70093,
            GM_B06_Tomb = 70094,
            /// <summary>
            /// GM_Test_Box, 85881, has no A or B partner. It is a single member placed between
            /// paired blocks.
            /// </summary>
            GM_Test_Box = 85881,
            /// <summary>
            /// The A01 to A09 run covers 86765 to 86817 and skips only 86807, which falls between
            /// GM_A08_WayPoint_Bfloor and GM_A08_WayPoint_Brige. The B run covers 86818 to 86870
            /// and skips 86860 at the same spot. Each B value is its A partner plus 53; for
            /// example, SecretDocument goes from 86766 to 86819.
            /// </summary>
            GM_A01_Waypoint_OutsideValley = 86765,
            GM_A01_SecretDocument = 86766,
            GM_A01_WayPoint_SecondOutpost = 86767,
            GM_A01_Waypoint_BloodyGate = 86768,
            GM_A01_hyperplasia = 86769,
            GM_A01_WayPoint_Destruction = 86770,
            GM_A01_Waypoint_BloodyGate2 = 86771,
            GM_A01_WayPoint_BreakPortal = 86772,
            GM_A02_Waypoint_GotoCastle = 86773,
            GM_A02_Waypoint_GotoCastleGate = 86774,
            GM_A02_Waypoint_UnionHeart = 86775,
            GM_A02_WayPoint_DragonFly = 86776,
            GM_A02_WayPoint_TrialCave = 86777,
            GM_A02_WayPoint_Heroimprint = 86778,
            GM_A02_Heroimprint = 86779,
            GM_A03_Waypoint_Rambla = 86780,
            GM_A03_Waypoint_Kiki = 86781,
            GM_A03_Waypoint_BreakPeace = 86782,
            GM_A03_Waypoint_KikiBaseCamp = 86783,
            GM_A03_Waypoint_Unlucky = 86784,
            GM_A03_Waypoint_Guiltless = 86785,
            GM_A03_Waypoint_VanishingKiki = 86786,
            GM_A03_ScaredVender = 86787,
            GM_A03_tranquilizer = 86788,
            GM_A03_WayPoint_GotoDesert = 86789,
            /// <summary>
            /// This member carries an A06 area number but lies inside the A01 to A09 run, between
            /// A03 and A07 entries. Values follow declaration order, not the area number in the
            /// name.
            /// </summary>
            GM_A06_WayPoint_GotoAncient = 86790,
            GM_A07_WayPoint_GotoWindy = 86791,
            GM_A07_WayPoint_GotoBloodGate = 86792,
            GM_A07_Crop = 86793,
            GM_A07_Choff = 86794,
            GM_A07_WindyFlower = 86795,
            GM_A07_TreeSap = 86796,
            GM_A07_genesistasis = 86797,
            GM_A07_WayPoint_purify = 86798,
            GM_A07_CleanUpWindmill = 86799,
            GM_A07_WindyFlower2 = 86800,
            GM_A08_WayPoint_GotoAtgeo = 86801,
            GM_A08_BaseCampHelp = 86802,
            GM_A08_BaseCampHelp2 = 86803,
            GM_A08_Cooler = 86804,
            GM_A08_CoolerFix = 86805,
            GM_A08_WayPoint_Bfloor = 86806,
            /// <summary>
            /// After the skipped 86807, Brige takes 86808. Its B partner is 86861, which is still
            /// 53 higher, because the B run skips 86860 in the matching place.
            /// </summary>
            GM_A08_WayPoint_Brige = 86808,
            GM_A08_WestPortal = 86809,
            GM_A08_WayPoint_GotoWest = 86810,
            GM_A08_WayPoint_Guards2 = 86811,
            GM_A08_WayPoint_Guards3 = 86812,
            GM_A08_Fever = 86813,
            GM_A08_VolcanoGrass = 86814,
            GM_A08_BreakProtection = 86815,
            GM_A08_FixProtection = 86816,
            GM_A09_WayPoint_Crater = 86817,
            /// <summary>
            /// The B run starts here at 86818, one past the last A value, 86817. It lists the same
            /// names in the same order, with B in place of A.
            /// </summary>
            GM_B01_Waypoint_OutsideValley = 86818,
            GM_B01_SecretDocument = 86819,
            GM_B01_WayPoint_SecondOutpost = 86820,
            GM_B01_Waypoint_BloodyGate = 86821,
            GM_B01_hyperplasia = 86822,
            GM_B01_WayPoint_Destruction = 86823,
            GM_B01_Waypoint_BloodyGate2 = 86824,
            GM_B01_WayPoint_BreakPortal = 86825,
            GM_B02_Waypoint_GotoCastle = 86826,
            GM_B02_Waypoint_GotoCastleGate = 86827,
            GM_B02_Waypoint_UnionHeart = 86828,
            GM_B02_WayPoint_DragonFly = 86829,
            GM_B02_WayPoint_TrialCave = 86830,
            GM_B02_WayPoint_Heroimprint = 86831,
            GM_B02_Heroimprint = 86832,
            GM_B03_Waypoint_Rambla = 86833,
            GM_B03_Waypoint_Kiki = 86834,
            GM_B03_Waypoint_BreakPeace = 86835,
            GM_B03_Waypoint_KikiBaseCamp = 86836,
            GM_B03_Waypoint_Unlucky = 86837,
            GM_B03_Waypoint_Guiltless = 86838,
            GM_B03_Waypoint_VanishingKiki = 86839,
            GM_B03_ScaredVender = 86840,
            GM_B03_tranquilizer = 86841,
            GM_B03_WayPoint_GotoDesert = 86842,
            GM_B06_WayPoint_GotoAncient = 86843,
            GM_B07_WayPoint_GotoWindy = 86844,
            GM_B07_WayPoint_GotoBloodGate = 86845,
            GM_B07_Crop = 86846,
            GM_B07_Choff = 86847,
            GM_B07_WindyFlower = 86848,
            GM_B07_TreeSap = 86849,
            GM_B07_genesistasis = 86850,
            GM_B07_WayPoint_purify = 86851,
            GM_B07_CleanUpWindmill = 86852,
            GM_B07_WindyFlower2 = 86853,
            GM_B08_WayPoint_GotoAtgeo = 86854,
            GM_B08_BaseCampHelp = 86855,
            GM_B08_BaseCampHelp2 = 86856,
            GM_B08_Cooler = 86857,
            GM_B08_CoolerFix = 86858,
            GM_B08_WayPoint_Bfloor = 86859,
            GM_B08_WayPoint_Brige = 86861,
            GM_B08_WestPortal = 86862,
            GM_B08_WayPoint_GotoWest = 86863,
            GM_B08_WayPoint_Guards2 = 86864,
            GM_B08_WayPoint_Guards3 = 86865,
            GM_B08_Fever = 86866,
            GM_B08_VolcanoGrass = 86867,
            GM_B08_BreakProtection = 86868,
            GM_B08_FixProtection = 86869,
            GM_B09_WayPoint_Crater = 86870,
            /// <summary>
            /// PurifyPower is a consecutive pair, 89891 for A07 and 89892 for B07.
            /// </summary>
            GM_A07_PurifyPower = 89891,
            GM_B07_PurifyPower = 89892,
            /// <summary>
            /// Four A08 members take 90803 to 90806, and their B08 partners take 90807 to 90810 in
            /// the same order, an offset of 4. For example, DragonBlood goes from 90806 to 90810.
            /// </summary>
            GM_A08_VolcanoStone = 90803,
            GM_A08_AngrySoul = 90804,
            GM_A08_Seal = 90805,
            GM_A08_DragonBlood = 90806,
            GM_B08_VolcanoStone = 90807,
            GM_B08_AngrySoul = 90808,
            GM_B08_Seal = 90809,
            GM_B08_DragonBlood = 90810,
            /// <summary>
            /// GM_A08_WayPoint_Unlucky is 91960, but its B08 partner is declared forty lines later
            /// at 92549, a gap of 589. The A09 members after it take 91961 to 91980, and the B09
            /// members take 91981 to 92000, exactly 20 higher.
            /// </summary>
            GM_A08_WayPoint_Unlucky = 91960,
            GM_A09_ProvedAbility = 91961,
            GM_A09_RestorEaltar = 91962,
            GM_A09_WayPointGotoSBC = 91963,
            GM_A09_BrokenController = 91964,
            GM_A09_BrokenController2 = 91965,
            GM_A09_WayPoint_killMerem = 91966,
            GM_A09_MetalMedicine = 91967,
            GM_A09_WayPoint_BrokenManaStone = 91968,
            GM_A09_HowtoFixManaStone = 91969,
            GM_A09_FixManaStone = 91970,
            GM_A09_WayPoint_SecondManaStone = 91971,
            GM_A09_SecondManaStone = 91972,
            GM_A09_UnluckyAura = 91973,
            GM_A09_AppeaseAngrySoul = 91974,
            GM_A09_WayPoint_NoMercy = 91975,
            GM_A09_WayPoint_Unlucky = 91976,
            GM_A09_FinalManaStone = 91977,
            GM_A09_WayPoint_ManaPulse = 91978,
            GM_A09_WayPoint_GotoSanctum = 91979,
            GM_A09_WayPoint_encounterHim = 91980,
            /// <summary>
            /// The B09 block repeats the twenty A09 names in order. For example,
            /// GM_B09_WayPoint_encounterHim is 91980 plus 20, which gives 92000.
            /// </summary>
            GM_B09_ProvedAbility = 91981,
            GM_B09_RestorEaltar = 91982,
            GM_B09_WayPointGotoSBC = 91983,
            GM_B09_BrokenController = 91984,
            GM_B09_BrokenController2 = 91985,
            GM_B09_WayPoint_killMerem = 91986,
            GM_B09_MetalMedicine = 91987,
            GM_B09_WayPoint_BrokenManaStone = 91988,
            GM_B09_HowtoFixManaStone = 91989,
            GM_B09_FixManaStone = 91990,
            GM_B09_WayPoint_SecondManaStone = 91991,
            GM_B09_SecondManaStone = 91992,
            GM_B09_UnluckyAura = 91993,
            GM_B09_AppeaseAngrySoul = 91994,
            GM_B09_WayPoint_NoMercy = 91995,
            GM_B09_WayPoint_Unlucky = 91996,
            GM_B09_FinalManaStone = 91997,
            GM_B09_WayPoint_ManaPulse = 91998,
            GM_B09_WayPoint_GotoSanctum = 91999,
            GM_B09_WayPoint_encounterHim = 92000,
            /// <summary>
            /// This is the B partner of GM_A08_WayPoint_Unlucky. It sits apart from the rest of
            /// B08, so code that scans a single value range for one area would miss it.
            /// </summary>
            GM_B08_WayPoint_Unlucky = 92549,
            /// <summary>
            /// GolemLab is a consecutive pair, 99036 and 99037.
            /// </summary>
            GM_A03_GolemLab = 99036,
            GM_B03_GolemLab = 99037,
            /// <summary>
            /// Eight A02 and A03 members take 102244 to 102251, and their B partners take 102252 to
            /// 102259 in the same order, an offset of 8. For example, WagonWheel goes from 102251
            /// to 102259.
            /// </summary>
            GM_A02_FirstAidKit = 102244,
            GM_A02_DragonLegacy = 102245,
            GM_A02_DragonStone = 102246,
            GM_A03_SpiderWeb = 102247,
            GM_A03_Oasis = 102248,
            GM_A03_GoldBox = 102249,
            GM_A03_LoveLetter = 102250,
            GM_A03_WagonWheel = 102251,
            GM_B02_FirstAidKit = 102252,
            GM_B02_DragonLegacy = 102253,
            GM_B02_DragonStone = 102254,
            GM_B03_SpiderWeb = 102255,
            GM_B03_Oasis = 102256,
            GM_B03_GoldBox = 102257,
            GM_B03_LoveLetter = 102258,
            GM_B03_WagonWheel = 102259,
            /// <summary>
            /// The RVR members have no A or B prefix; each pair ends in _Arkand or _Belzabue
            /// instead. The pairs are consecutive: Alter at 106395/106396, Stable at 106398/106399,
            /// Catapult at 106500/106501 and CatapultSupply at 106629/106630.
            /// GM_RVR_2_AncientPower, 106397, is a single member between them.
            /// </summary>
            GM_RVR_2_Alter_Arkand = 106395,
            GM_RVR_2_Alter_Belzabue = 106396,
            GM_RVR_2_AncientPower = 106397,
            GM_RVR_2_Stable_Arkand = 106398,
            GM_RVR_2_Stable_Belzabue = 106399,
            /// <summary>
            /// The main and sub base points for RVR_1 and RVR_2 take four consecutive values,
            /// 106496 to 106499. They are ordered by the number after RVR, not paired by side.
            /// </summary>
            GM_RVR_1_MainBasePoint = 106496,
            GM_RVR_1_SubBasePoint = 106497,
            GM_RVR_2_MainBasePoint = 106498,
            GM_RVR_2_SubBasePoint = 106499,
            GM_RVR_2_Catapult_Arkand = 106500,
            GM_RVR_2_Catapult_Belzabue = 106501,
            GM_RVR_2_CatapultSupply_Arkand = 106629,
            GM_RVR_2_CatapultSupply_Belzabue = 106630,
            /// <summary>
            /// Daily01 to Daily03 take 106668 to 106670 for A01 and 106676 to 106678 for B01, an
            /// offset of 8. No member uses 106671 to 106675.
            /// </summary>
            GM_A01_Daily01 = 106668,
            GM_A01_Daily02 = 106669,
            GM_A01_Daily03 = 106670,
            GM_B01_Daily01 = 106676,
            GM_B01_Daily02 = 106677,
            GM_B01_Daily03 = 106678,
            /// <summary>
            /// Weapon, 112117/112118, and MedicineFlower, 113518/113519, are consecutive pairs with
            /// the A member first.
            /// </summary>
            GM_A01_Weapon = 112117,
            GM_B01_Weapon = 112118,
            GM_A01_MedicineFlower = 113518,
            GM_B01_MedicineFlower = 113519,
            /// <summary>
            /// MagicFlower is 114802 for A02 and 114807 for B02, an offset of 5. The GolemCactus
            /// pair just after it is consecutive at 114830 and 114831.
            /// </summary>
            GM_A02_MagicFlower = 114802,
            GM_B02_MagicFlower = 114807,
            GM_A03_GolemCactus = 114830,
            GM_B03_GolemCactus = 114831,
            /// <summary>
            /// In this pair the B member is declared first and has the lower value: 114939 for B01
            /// against 114954 for A01. Code that assumes an A member always has the smaller value
            /// of its pair would fail here.
            /// </summary>
            GM_B01_MedicineBox = 114939,
            GM_A01_MedicineBox = 114954,
            /// <summary>
            /// The A04 to A06 block covers 165168 to 165201 and skips 165169. The B block covers
            /// 165202 to 165235 and skips 165203 in the matching place. The offset is 34; for
            /// example, PurifyRiver2 goes from 165201 to 165235.
            /// </summary>
            GM_A04_FindProposeRing = 165168,
            GM_A04_DesertFlower = 165170,
            GM_A04_OldChallengeTower = 165171,
            GM_A04_OneMoreTime = 165172,
            GM_A04_SpecialKiKi = 165173,
            GM_A04_KiKiOil = 165174,
            GM_A04_KiKiSecretMethod = 165175,
            GM_A04_Intruder = 165176,
            GM_A04_MakeTrap = 165177,
            GM_A05_CollectWreckage = 165178,
            GM_A05_HeatWreckage = 165179,
            GM_A05_Injuredknight = 165180,
            GM_A05_knightDead = 165181,
            GM_A05_WayPoint_Mery = 165182,
            GM_A05_SadLover = 165183,
            GM_A05_WildDream = 165184,
            GM_A05_MakeGold = 165185,
            GM_A05_AncientManaStone = 165186,
            GM_A05_ManaPotion = 165187,
            GM_A05_FalsityLetter = 165188,
            GM_A05_LockTemple = 165189,
            GM_A06_WayPoint_Tomb = 165190,
            GM_A06_ExcavateRuins = 165191,
            GM_A06_WayPoint_Run = 165192,
            GM_A06_LockMana = 165193,
            GM_A06_SinkSupplies = 165194,
            GM_A06_BrokenShip = 165195,
            GM_A06_PreciousSupplies = 165196,
            GM_A06_RobbedDragonGrass = 165197,
            GM_A06_SuspiciousWater = 165198,
            GM_A06_PollutedRiver = 165199,
            GM_A06_PurifyRiver = 165200,
            GM_A06_PurifyRiver2 = 165201,
            /// <summary>
            /// The B04 to B06 half of the 34-offset block begins here. It holds 33 members, the
            /// same number as the A half, because each half skips one value.
            /// </summary>
            GM_B04_FindProposeRing = 165202,
            GM_B04_DesertFlower = 165204,
            GM_B04_OldChallengeTower = 165205,
            GM_B04_OneMoreTime = 165206,
            GM_B04_SpecialKiKi = 165207,
            GM_B04_KiKiOil = 165208,
            GM_B04_KiKiSecretMethod = 165209,
            GM_B04_Intruder = 165210,
            GM_B04_MakeTrap = 165211,
            GM_B05_CollectWreckage = 165212,
            GM_B05_HeatWreckage = 165213,
            GM_B05_Injuredknight = 165214,
            GM_B05_knightDead = 165215,
            GM_B05_WayPoint_Mery = 165216,
            GM_B05_SadLover = 165217,
            GM_B05_WildDream = 165218,
            GM_B05_MakeGold = 165219,
            GM_B05_AncientManaStone = 165220,
            GM_B05_ManaPotion = 165221,
            GM_B05_FalsityLetter = 165222,
            GM_B05_LockTemple = 165223,
            GM_B06_WayPoint_Tomb = 165224,
            GM_B06_ExcavateRuins = 165225,
            GM_B06_WayPoint_Run = 165226,
            GM_B06_LockMana = 165227,
            GM_B06_SinkSupplies = 165228,
            GM_B06_BrokenShip = 165229,
            GM_B06_PreciousSupplies = 165230,
            GM_B06_RobbedDragonGrass = 165231,
            GM_B06_SuspiciousWater = 165232,
            GM_B06_PollutedRiver = 165233,
            GM_B06_PurifyRiver = 165234,
            GM_B06_PurifyRiver2 = 165235,
            /// <summary>
            /// JosephPocket is 165519 for A04 and 165523 for B04, an offset of 4. The JosephStuff
            /// pair two lines down is consecutive at 165654 and 165655.
            /// </summary>
            GM_A04_JosephPocket = 165519,
            GM_B04_JosephPocket = 165523,
            GM_A04_JosephStuff = 165654,
            GM_B04_JosephStuff = 165655,
            /// <summary>
            /// GM_Arena_Crown, 169322, has no A or B partner.
            /// </summary>
            GM_Arena_Crown = 169322,
            /// <summary>
            /// GM_A01_MeteorChip is 173514, but its B01 partner is 173916, a gap of 402. The A02 to
            /// A09 members after it run from 173881 to 173911 and skip 173885, 173893 and 173899.
            /// Their B partners run from 173917 to 173947 with the matching skips, an offset of 36;
            /// for example, CollectGunny goes from 173881 to 173917.
            /// </summary>
            GM_A01_MeteorChip = 173514,
            GM_A02_CollectGunny = 173881,
            GM_A03_SearchTrace01 = 173882,
            GM_A03_StypticWRock = 173883,
            GM_A03_ShockRFlower = 173884,
            GM_A03_SearchTrace02 = 173886,
            GM_A04_WayPointMonster = 173887,
            GM_A04_SurvivorSearch = 173888,
            GM_A04_PollutedWater = 173889,
            GM_A04_WayPointWater = 173890,
            GM_A05_ResearchData = 173891,
            GM_A05_MagicCatalystWHerb = 173892,
            GM_A06_MagicCatalystBHerb = 173894,
            GM_A06_MagicCatalystBRock = 173895,
            GM_A06_MagicCatalystRRock = 173896,
            GM_A07_WoodStick = 173897,
            GM_A07_MagicProtection = 173898,
            GM_A08_LightMagicCatalyst = 173900,
            GM_A08_MedicinalGunny = 173901,
            GM_A08_MagicCatalystWHerb = 173902,
            GM_A08_MagicCatalystRHerb = 173903,
            GM_A08_MagicSearch = 173904,
            GM_A08_Revitalize = 173905,
            GM_A09_WayPoint_Portal = 173906,
            GM_A09_Portal = 173907,
            GM_A09_Material = 173908,
            GM_A09_MagicSearch = 173909,
            GM_A09_Sacrifice01 = 173910,
            GM_A09_Sacrifice02 = 173911,
            /// <summary>
            /// The B run for this block starts here. B01 MeteorChip, 173916, comes just before the
            /// 36-offset members, so it does not follow the 402 gap of its A partner's neighbours.
            /// </summary>
            GM_B01_MeteorChip = 173916,
            GM_B02_CollectGunny = 173917,
            GM_B03_SearchTrace01 = 173918,
            GM_B03_StypticWRock = 173919,
            GM_B03_ShockRFlower = 173920,
            GM_B03_SearchTrace02 = 173922,
            GM_B04_WayPointMonster = 173923,
            GM_B04_SurvivorSearch = 173924,
            GM_B04_PollutedWater = 173925,
            GM_B04_WayPointWater = 173926,
            GM_B05_ResearchData = 173927,
            GM_B05_MagicCatalystWHerb = 173928,
            GM_B06_MagicCatalystBHerb = 173930,
            GM_B06_MagicCatalystBRock = 173931,
            GM_B06_MagicCatalystRRock = 173932,
            GM_B07_WoodStick = 173933,
            GM_B07_MagicProtection = 173934,
            GM_B08_LightMagicCatalyst = 173936,
            GM_B08_MedicinalGunny = 173937,
            GM_B08_MagicCatalystWHerb = 173938,
            GM_B08_MagicCatalystRHerb = 173939,
            GM_B08_MagicSearch = 173940,
            GM_B08_Revitalize = 173941,
            GM_B09_WayPoint_Portal = 173942,
            GM_B09_Portal = 173943,
            GM_B09_Material = 173944,
            GM_B09_MagicSearch = 173945,
            GM_B09_Sacrifice01 = 173946,
            GM_B09_Sacrifice02 = 173947,
            /// <summary>
            /// In the A list, the value 183075 between Daily05 and Daily07 is skipped, and no
            /// Daily06 name exists. In the B list, Daily05 and Daily07 sit on adjacent values,
            /// 183481 and 183482. As a result the A-to-B offset shifts within the list: it is 407
            /// for Daily04 and Daily05 (183073 to 183480), 406 for Daily07 to Daily10, and 32 from
            /// Daily11 on (183454 to 183486).
            /// </summary>
            GM_A02_Daily04 = 183073,
            GM_A03_Daily05 = 183074,
            GM_A03_Daily07 = 183076,
            GM_A03_Daily08 = 183077,
            GM_A03_Daily09 = 183078,
            GM_A03_Daily10 = 183079,
            GM_A04_Daily11 = 183454,
            GM_A04_Daily12 = 183455,
            GM_A04_Daily13 = 183456,
            GM_A05_Daily14 = 183457,
            GM_A05_Daily15 = 183458,
            GM_A05_Daily16 = 183459,
            GM_A05_Daily17 = 183460,
            GM_A05_Daily18 = 183461,
            GM_A06_Daily19 = 183462,
            GM_A06_Daily20 = 183463,
            GM_A06_Daily21 = 183464,
            GM_A06_Daily22 = 183465,
            GM_A06_Daily23 = 183466,
            GM_A07_Daily24 = 183467,
            GM_A07_Daily25 = 183468,
            GM_A07_Daily26 = 183469,
            GM_A07_Daily27 = 183470,
            GM_A08_Daily28 = 183471,
            GM_A08_Daily29 = 183472,
            GM_A09_Daily30 = 183473,
            GM_A09_Daily31 = 183474,
            GM_A09_Daily32 = 183475,
            GM_A09_Daily33 = 183476,
            GM_A09_Daily34 = 183477,
            GM_A09_Daily35 = 183478,
            GM_A09_Daily36 = 183479,
            /// <summary>
            /// The B dailies run with no gaps from 183480 to 183511, one per name. The number after
            /// Daily cannot be turned into a value by adding a base.
            /// </summary>
            GM_B02_Daily04 = 183480,
            GM_B03_Daily05 = 183481,
            GM_B03_Daily07 = 183482,
            GM_B03_Daily08 = 183483,
            GM_B03_Daily09 = 183484,
            GM_B03_Daily10 = 183485,
            GM_B04_Daily11 = 183486,
            GM_B04_Daily12 = 183487,
            GM_B04_Daily13 = 183488,
            GM_B05_Daily14 = 183489,
            GM_B05_Daily15 = 183490,
            GM_B05_Daily16 = 183491,
            GM_B05_Daily17 = 183492,
            GM_B05_Daily18 = 183493,
            GM_B06_Daily19 = 183494,
            GM_B06_Daily20 = 183495,
            GM_B06_Daily21 = 183496,
            GM_B06_Daily22 = 183497,
            GM_B06_Daily23 = 183498,
            GM_B07_Daily24 = 183499,
            GM_B07_Daily25 = 183500,
            GM_B07_Daily26 = 183501,
            GM_B07_Daily27 = 183502,
            GM_B08_Daily28 = 183503,
            GM_B08_Daily29 = 183504,
            GM_B09_Daily30 = 183505,
            GM_B09_Daily31 = 183506,
            GM_B09_Daily32 = 183507,
            GM_B09_Daily33 = 183508,
            GM_B09_Daily34 = 183509,
            GM_B09_Daily35 = 183510,
            GM_B09_Daily36 = 183511,
            /// <summary>
            /// Ten A members take 186294 to 186303, and their B partners take 186304 to 186313 in
            /// the same order, an offset of 10. For example, GM_A09_WayPoint_Merem03 goes from
            /// 186303 to 186313.
            /// </summary>
            GM_A01_WoodBarricade = 186294,
            GM_A01_CureBlueHerb = 186295,
            GM_A01_SanctuaryBlueCrystal = 186296,
            GM_A01_PurifyWhiteRock = 186297,
            GM_A03_MagicCatalyst = 186298,
            GM_A05_SearchManaTower = 186299,
            GM_A08_CollectCureMaterial = 186300,
            GM_A08_WayPoint_Merem01 = 186301,
            GM_A09_WayPoint_Merem02 = 186302,
            GM_A09_WayPoint_Merem03 = 186303,
            GM_B01_WoodBarricade = 186304,
            GM_B01_CureBlueHerb = 186305,
            GM_B01_SanctuaryBlueCrystal = 186306,
            GM_B01_PurifyWhiteRock = 186307,
            GM_B03_MagicCatalyst = 186308,
            GM_B05_SearchManaTower = 186309,
            GM_B08_CollectCureMaterial = 186310,
            GM_B08_WayPoint_Merem01 = 186311,
            GM_B09_WayPoint_Merem02 = 186312,
            GM_B09_WayPoint_Merem03 = 186313,
            /// <summary>
            /// Each pair from here to CollectRepair is consecutive, with the A member first and
            /// exactly 1 lower. Examples are SearchTrace03 at 186412/186413, ManaTower_3 at
            /// 186472/186473 and WoodBox at 188343/188344.
            /// </summary>
            GM_A03_SearchTrace03 = 186412,
            GM_B03_SearchTrace03 = 186413,
            GM_A05_ManaTower_3 = 186472,
            GM_B05_ManaTower_3 = 186473,
            GM_A03_WoodBox = 188343,
            GM_B03_WoodBox = 188344,
            GM_A05_Victim = 189745,
            GM_B05_Victim = 189746,
            GM_A05_Suspicious = 189801,
            GM_B05_Suspicious = 189802,
            GM_A01_WayPoint_MeteorChip = 189830,
            GM_B01_WayPoint_MeteorChip = 189831,
            GM_A08_CollectRepair = 192121,
            GM_B08_CollectRepair = 192122,
            /// <summary>
            /// The A07 to A09 block covers 192310 to 192350 and skips 192329. The B block covers
            /// 192351 to 192391 and skips 192370. The offset is 41; for example,
            /// CollectManaNecklace goes from 192350 to 192391.
            /// </summary>
            GM_A07_TrilosWindyflower = 192310,
            GM_A07_PoisoningIncident = 192311,
            GM_A07_StrangeHobby = 192312,
            GM_A07_MakeBugFeed = 192313,
            GM_A07_BugIntoTrap = 192314,
            GM_A07_SuspiciousJoseph = 192315,
            GM_A07_HerKeepsake = 192316,
            GM_A07_WayPointAngryHuan = 192317,
            GM_A07_TreatInjury = 192318,
            GM_A07_BrokenWindmill = 192319,
            GM_A07_Sharing = 192320,
            GM_A07_IncreasedEnergy = 192321,
            GM_A07_StarveWolf = 192322,
            GM_A07_SmellThatWolfHate = 192323,
            GM_A07_CatchPoacher = 192324,
            GM_A07_MercyToCriminal = 192325,
            GM_A07_WayPointMercyToCriminal2 = 192326,
            GM_A08_TrilosVolcanoStone = 192327,
            GM_A08_CompleteTrilos = 192328,
            GM_A08_TastySnack = 192330,
            GM_A08_WayPointClear = 192331,
            GM_A08_CollapseMatthau = 192332,
            GM_A08_CounteractPoisonHerb = 192333,
            GM_A08_LostVolcanoStone = 192334,
            GM_A08_WayPointGuardHiya = 192335,
            GM_A08_StupidHiya = 192336,
            GM_A08_WayPointSafetyzone = 192337,
            GM_A09_SuspiciousAltar = 192338,
            GM_A09_DarkAuraSeal = 192339,
            GM_A09_DarkAuraSeal2 = 192340,
            GM_A09_EmergencyMedicine = 192341,
            GM_A09_Intruder = 192342,
            GM_A09_Medicineretrieval = 192343,
            GM_A09_WayPointDwarfSecret = 192344,
            GM_A09_DwarfWant = 192345,
            GM_A09_WayPointDwarfWant2 = 192346,
            GM_A09_FindSecret = 192347,
            GM_A09_BrokenLeg = 192348,
            GM_A09_DragonBelieverRelic = 192349,
            GM_A09_CollectManaNecklace = 192350,
            /// <summary>
            /// The B half of the 41-offset block begins here. It lists the same forty names in the
            /// same order as the A half.
            /// </summary>
            GM_B07_TrilosWindyflower = 192351,
            GM_B07_PoisoningIncident = 192352,
            GM_B07_StrangeHobby = 192353,
            GM_B07_MakeBugFeed = 192354,
            GM_B07_BugIntoTrap = 192355,
            GM_B07_SuspiciousJoseph = 192356,
            GM_B07_HerKeepsake = 192357,
            GM_B07_WayPointAngryHuan = 192358,
            GM_B07_TreatInjury = 192359,
            GM_B07_BrokenWindmill = 192360,
            GM_B07_Sharing = 192361,
            GM_B07_IncreasedEnergy = 192362,
            GM_B07_StarveWolf = 192363,
            GM_B07_SmellThatWolfHate = 192364,
            GM_B07_CatchPoacher = 192365,
            GM_B07_MercyToCriminal = 192366,
            GM_B07_WayPointMercyToCriminal2 = 192367,
            GM_B08_TrilosVolcanoStone = 192368,
            GM_B08_CompleteTrilos = 192369,
            GM_B08_TastySnack = 192371,
            GM_B08_WayPointClear = 192372,
            GM_B08_CollapseMatthau = 192373,
            GM_B08_CounteractPoisonHerb = 192374,
            GM_B08_LostVolcanoStone = 192375,
            GM_B08_WayPointGuardHiya = 192376,
            GM_B08_StupidHiya = 192377,
            GM_B08_WayPointSafetyzone = 192378,
            GM_B09_SuspiciousAltar = 192379,
            GM_B09_DarkAuraSeal = 192380,
            GM_B09_DarkAuraSeal2 = 192381,
            GM_B09_EmergencyMedicine = 192382,
            GM_B09_Intruder = 192383,
            GM_B09_Medicineretrieval = 192384,
            GM_B09_WayPointDwarfSecret = 192385,
            GM_B09_DwarfWant = 192386,
            GM_B09_WayPointDwarfWant2 = 192387,
            GM_B09_FindSecret = 192388,
            GM_B09_BrokenLeg = 192389,
            GM_B09_DragonBelieverRelic = 192390,
            GM_B09_CollectManaNecklace = 192391,
            /// <summary>
            /// SacredLeaf is a consecutive pair, 194164 and 194165. In the four waypoints after it,
            /// both A members come first at 194785 and 194786 and the B members follow at 194787
            /// and 194788, an offset of 2.
            /// </summary>
            GM_A05_SacredLeaf = 194164,
            GM_B05_SacredLeaf = 194165,
            GM_A08_WayPointLetDownEva = 194785,
            GM_A08_WayPointTrainMonster = 194786,
            GM_B08_WayPointLetDownEva = 194787,
            GM_B08_WayPointTrainMonster = 194788,
            /// <summary>
            /// The RVRFIELD_01 members have neither an A/B prefix nor an area number. Eleven
            /// consecutive values, 262867 to 262877, hold the base points, then the Arkand and
            /// Belzabue pairs, with AncientPower between them as a single member.
            /// </summary>
            GM_RVRFIELD_01_MainBasePoint = 262867,
            GM_RVRFIELD_01_SubBasePoint = 262868,
            GM_RVRFIELD_01_Alter_Arkand = 262869,
            GM_RVRFIELD_01_Alter_Belzabue = 262870,
            GM_RVRFIELD_01_AncientPower = 262871,
            GM_RVRFIELD_01_Catapult_Arkand = 262872,
            GM_RVRFIELD_01_Catapult_Belzabue = 262873,
            GM_RVRFIELD_01_CatapultSupply_Arkand = 262874,
            GM_RVRFIELD_01_CatapultSupply_Belzabue = 262875,
            GM_RVRFIELD_01_Stable_Arkand = 262876,
            GM_RVRFIELD_01_Stable_Belzabue = 262877,
            /// <summary>
            /// These nine members take 293076 to 293084 with no gaps. The next six waypoints take
            /// 293250 to 293255, leaving the values in between unused.
            /// </summary>
            GM_RVRFIELD_01_WayPointSubBasePoint = 293076,
            GM_RVRFIELD_01_Temp05_SubBasePoint = 293077,
            GM_RVRFIELD_01_WayPointAlter_A = 293078,
            GM_RVRFIELD_01_Temp07_RepairAlter = 293079,
            GM_RVRFIELD_01_WayPointBaseCamp_A = 293080,
            GM_RVRFIELD_01_WayPointStable = 293081,
            GM_RVRFIELD_01_Temp10_RepairStable_A = 293082,
            GM_RVRFIELD_01_WayPointMainBasePoint = 293083,
            GM_RVRFIELD_01_Temp12_MainBasePoint = 293084,
            GM_RVRFIELD_01_WayPointGM_CatapultSupply = 293250,
            GM_RVRFIELD_01_WayPointGM_Catapult = 293251,
            GM_RVRFIELD_01_WayPointGM_SBP = 293252,
            GM_RVRFIELD_01_WayPointGM_Alter = 293253,
            GM_RVRFIELD_01_WayPointGM_Stable = 293254,
            GM_RVRFIELD_01_WayPointGM_MBP = 293255,
            /// <summary>
            /// The CureGuard pair marks its side with an _A or _B suffix instead of the usual
            /// prefix, at 294146 and 294147. GM_RVRFIELD_01_MBP, 294551, is a separate member with
            /// its own value.
            /// </summary>
            GM_RVRFIELD_01_CureGuard_A = 294146,
            GM_RVRFIELD_01_CureGuard_B = 294147,
            GM_RVRFIELD_01_MBP = 294551,
            /// <summary>
            /// SafetySecure (313170/313171), JasonRepay (313261/313262) and ResearchData
            /// (313874/313875) are consecutive pairs. GM_A02_ResearchData is distinct from
            /// GM_A05_ResearchData at 173891; only the area number in the name tells them apart.
            /// </summary>
            GM_A01_WayPoint_SafetySecure = 313170,
            GM_B01_WayPoint_SafetySecure = 313171,
            GM_A03_Waypoint_JasonRepay = 313261,
            GM_B03_Waypoint_JasonRepay = 313262,
            GM_A02_ResearchData = 313874,
            GM_B02_ResearchData = 313875,
            /// <summary>
            /// A03 Daily37 to Daily43 take 324456 to 324462, and A04 Daily45 to Daily56 take 324464
            /// to 324475, skipping 324463. Daily44 is declared further down at 324792. The B list
            /// covers 324490 to 324509 with 324497 skipped, an offset of 34; for example, Daily56
            /// goes from 324475 to 324509.
            /// </summary>
            GM_A03_Daily37 = 324456,
            GM_A03_Daily38 = 324457,
            GM_A03_Daily39 = 324458,
            GM_A03_Daily40 = 324459,
            GM_A03_Daily41 = 324460,
            GM_A03_Daily42 = 324461,
            GM_A03_Daily43 = 324462,
            GM_A04_Daily45 = 324464,
            GM_A04_Daily46 = 324465,
            GM_A04_Daily47 = 324466,
            GM_A04_Daily48 = 324467,
            GM_A04_Daily49 = 324468,
            GM_A04_Daily50 = 324469,
            GM_A04_Daily51 = 324470,
            GM_A04_Daily52 = 324471,
            GM_A04_Daily53 = 324472,
            GM_A04_Daily54 = 324473,
            GM_A04_Daily55 = 324474,
            GM_A04_Daily56 = 324475,
            GM_B03_Daily37 = 324490,
            GM_B03_Daily38 = 324491,
            GM_B03_Daily39 = 324492,
            GM_B03_Daily40 = 324493,
            GM_B03_Daily41 = 324494,
            GM_B03_Daily42 = 324495,
            GM_B03_Daily43 = 324496,
            GM_B04_Daily45 = 324498,
            GM_B04_Daily46 = 324499,
            GM_B04_Daily47 = 324500,
            GM_B04_Daily48 = 324501,
            GM_B04_Daily49 = 324502,
            GM_B04_Daily50 = 324503,
            GM_B04_Daily51 = 324504,
            GM_B04_Daily52 = 324505,
            GM_B04_Daily53 = 324506,
            GM_B04_Daily54 = 324507,
            GM_B04_Daily55 = 324508,
            GM_B04_Daily56 = 324509,
            /// <summary>
            /// Seven A members take 324792 to 324798, and their B partners take 324799 to 324805,
            /// an offset of 7. For example, Daily44 goes from 324792 to 324799, far from the A03
            /// Daily43 value of 324462.
            /// </summary>
            GM_A03_Daily44 = 324792,
            GM_A05_Daily57 = 324793,
            GM_A05_Daily58 = 324794,
            GM_A05_Daily59 = 324795,
            GM_A06_Daily60 = 324796,
            GM_A06_Daily61 = 324797,
            GM_A07_Daily62 = 324798,
            GM_B03_Daily44 = 324799,
            GM_B05_Daily57 = 324800,
            GM_B05_Daily58 = 324801,
            GM_B05_Daily59 = 324802,
            GM_B06_Daily60 = 324803,
            GM_B06_Daily61 = 324804,
            GM_B07_Daily62 = 324805,
            /// <summary>
            /// A10 Daily63 to Daily68 take 751242 to 751247, and the B10 versions follow at 751248
            /// to 751253, an offset of 6.
            /// </summary>
            GM_A10_Daily63 = 751242,
            GM_A10_Daily64 = 751243,
            GM_A10_Daily65 = 751244,
            GM_A10_Daily66 = 751245,
            GM_A10_Daily67 = 751246,
            GM_A10_Daily68 = 751247,
            GM_B10_Daily63 = 751248,
            GM_B10_Daily64 = 751249,
            GM_B10_Daily65 = 751250,
            GM_B10_Daily66 = 751251,
            GM_B10_Daily67 = 751252,
            GM_B10_Daily68 = 751253,
            /// <summary>
            /// The A10 block holds 44 consecutive values, 755324 to 755367. B10 follows at 755368
            /// to 755411 in the same order, an offset of 44. For example, SecretRecipe goes from
            /// 755367 to 755411.
            /// </summary>
            GM_A10_BlueHurb = 755324,
            GM_A10_WayPoint_AFort01 = 755325,
            GM_A10_EnemySupply = 755326,
            GM_A10_WayPoint_MissingArea = 755327,
            GM_A10_ScoutTrace = 755328,
            GM_A10_DriedRoot = 755329,
            GM_A10_SealRock = 755330,
            GM_A10_BlueCrystal = 755331,
            GM_A10_WayPoint_SearchDust = 755332,
            GM_A10_Ruins01 = 755333,
            GM_A10_WayPoint_AdvanceCamp = 755334,
            GM_A10_ProtectCircle = 755335,
            GM_A10_Ruins02 = 755336,
            GM_A10_MagicTool01 = 755337,
            GM_A10_MagicTool02 = 755338,
            GM_A10_RedCrystal = 755339,
            GM_A10_WayPoint_AFort02 = 755340,
            GM_A10_BuildingMaterial = 755341,
            GM_A10_ProtectMaterial = 755342,
            GM_A10_WayPoint_MissingAnna = 755343,
            GM_A10_WayPoint_SearchWoozi = 755344,
            GM_A10_ReinforceMaterial = 755345,
            GM_A10_EnemyTrace = 755346,
            GM_A10_DataTrace = 755347,
            GM_A10_WayPoint_MovetoBFort = 755348,
            GM_A10_WayPoint_MagicCircle = 755349,
            GM_A10_MagicCircleStone01 = 755350,
            GM_A10_MagicCircleStone02 = 755351,
            GM_A10_MagicCircleStone03 = 755352,
            GM_A10_WayPoint_SearchCaptain = 755353,
            GM_A10_BreakMagicCircle = 755354,
            GM_A10_WayPoint_MissingScout = 755355,
            GM_A10_WayPoint_SearchScout = 755356,
            GM_A10_BattleTrace = 755357,
            GM_A10_SurvivorTrace = 755358,
            GM_A10_IceFlame = 755359,
            GM_A10_Bait = 755360,
            GM_A10_SearchTool = 755361,
            GM_A10_PinkIceFlower = 755362,
            GM_A10_LetterGunny = 755363,
            GM_A10_WayPoint_SearchBrother = 755364,
            GM_A10_Beehive = 755365,
            GM_A10_IceFlower = 755366,
            GM_A10_SecretRecipe = 755367,
            GM_B10_BlueHurb = 755368,
            GM_B10_WayPoint_AFort01 = 755369,
            GM_B10_EnemySupply = 755370,
            GM_B10_WayPoint_MissingArea = 755371,
            GM_B10_ScoutTrace = 755372,
            GM_B10_DriedRoot = 755373,
            GM_B10_SealRock = 755374,
            GM_B10_BlueCrystal = 755375,
            GM_B10_WayPoint_SearchDust = 755376,
            GM_B10_Ruins01 = 755377,
            GM_B10_WayPoint_AdvanceCamp = 755378,
            GM_B10_ProtectCircle = 755379,
            GM_B10_Ruins02 = 755380,
            GM_B10_MagicTool01 = 755381,
            GM_B10_MagicTool02 = 755382,
            GM_B10_RedCrystal = 755383,
            GM_B10_WayPoint_AFort02 = 755384,
            GM_B10_BuildingMaterial = 755385,
            GM_B10_ProtectMaterial = 755386,
            GM_B10_WayPoint_MissingAnna = 755387,
            GM_B10_WayPoint_SearchWoozi = 755388,
            GM_B10_ReinforceMaterial = 755389,
            GM_B10_EnemyTrace = 755390,
            GM_B10_DataTrace = 755391,
            GM_B10_WayPoint_MovetoBFort = 755392,
            GM_B10_WayPoint_MagicCircle = 755393,
            GM_B10_MagicCircleStone01 = 755394,
            GM_B10_MagicCircleStone02 = 755395,
            GM_B10_MagicCircleStone03 = 755396,
            GM_B10_WayPoint_SearchCaptain = 755397,
            GM_B10_BreakMagicCircle = 755398,
            GM_B10_WayPoint_MissingScout = 755399,
            GM_B10_WayPoint_SearchScout = 755400,
            GM_B10_BattleTrace = 755401,
            GM_B10_SurvivorTrace = 755402,
            GM_B10_IceFlame = 755403,
            GM_B10_Bait = 755404,
            GM_B10_SearchTool = 755405,
            GM_B10_PinkIceFlower = 755406,
            GM_B10_LetterGunny = 755407,
            GM_B10_WayPoint_SearchBrother = 755408,
            GM_B10_Beehive = 755409,
            GM_B10_IceFlower = 755410,
            GM_B10_SecretRecipe = 755411,
            /// <summary>
            /// Ten A10 waypoints take 756564 to 756573, and their B10 partners take 756574 to
            /// 756583, an offset of 10.
            /// </summary>
            GM_A10_WayPoint_Command = 756564,
            GM_A10_WayPoint_Dust01 = 756565,
            GM_A10_WayPoint_Mason = 756566,
            GM_A10_WayPoint_Captain = 756567,
            GM_A10_WayPoint_Crack = 756568,
            GM_A10_WayPoint_ExplorationCamp = 756569,
            GM_A10_WayPoint_AFort03 = 756570,
            GM_A10_WayPoint_AFort04 = 756571,
            GM_A10_WayPoint_Dust02 = 756572,
            GM_A10_WayPoint_BFort01 = 756573,
            GM_B10_WayPoint_Command = 756574,
            GM_B10_WayPoint_Dust01 = 756575,
            GM_B10_WayPoint_Mason = 756576,
            GM_B10_WayPoint_Captain = 756577,
            GM_B10_WayPoint_Crack = 756578,
            GM_B10_WayPoint_ExplorationCamp = 756579,
            GM_B10_WayPoint_AFort03 = 756580,
            GM_B10_WayPoint_AFort04 = 756581,
            GM_B10_WayPoint_Dust02 = 756582,
            GM_B10_WayPoint_BFort01 = 756583,
            /// <summary>
            /// The UltraMan event pair, 768450 and 768451, has an A or B after GM_ but no area
            /// number.
            /// </summary>
            GM_A_Event_UltraMan_1 = 768450,
            GM_B_Event_UltraMan_1 = 768451,
            /// <summary>
            /// Six A members take 798464 to 798469, and their B partners take 798470 to 798475 in
            /// the same order, an offset of 6.
            /// </summary>
            GM_A03_CrystalBall = 798464,
            GM_A04_WayPoint_Brainwash = 798465,
            GM_A06_BloodDragonGrass = 798466,
            GM_A07_DieAnimal = 798467,
            GM_A07_MonsterMirror = 798468,
            GM_A09_WayPoint_Nightmare = 798469,
            GM_B03_CrystalBall = 798470,
            GM_B04_WayPoint_Brainwash = 798471,
            GM_B06_BloodDragonGrass = 798472,
            GM_B07_DieAnimal = 798473,
            GM_B07_MonsterMirror = 798474,
            GM_B09_WayPoint_Nightmare = 798475,
            /// <summary>
            /// The dungeon members have no A/B pairing. RAIDDUNGEON1_STARTER is 811186, and
            /// RAIDDUNGEON2 and RAIDDUNGEON3 follow at 871817 and 871818. GUILDDUNGEON1 is 873047,
            /// but GUILDDUNGEON2 is 873052, so the suffix number is not an offset from a single
            /// base.
            /// </summary>
            GM_RAIDDUNGEON1_STARTER = 811186,
            GM_RAIDDUNGEON1_SkillSpot_1 = 811421,
            /// <summary>
            /// Refeat01 is a consecutive pair, 833843 for A11 and 833844 for B11.
            /// </summary>
            GM_A11_Refeat01 = 833843,
            GM_B11_Refeat01 = 833844,
            GM_RAIDDUNGEON2_STARTER = 871817,
            GM_RAIDDUNGEON3_STARTER = 871818,
            GM_GUILDDUNGEON1_STARTER = 873047,
            GM_GUILDDUNGEON2_STARTER = 873052,
            GM_GUILDDUNGEON3_STARTER = 873053,
            GM_GUILDDUNGEON4_STARTER = 873054,
            GM_GUILDDUNGEON5_STARTER = 873055,
            /// <summary>
            /// OutLaw is 879974 for A02 and 880051 for B02, a gap of 77. GM_B02_OutLaw holds the
            /// largest value in the enum.
            /// </summary>
            GM_A02_OutLaw = 879974,
            GM_B02_OutLaw = 880051,
        }
    }
}
