/*
 * Gives integer constants readable names, grouped into nested static classes, so other code can
 * write a qualified name such as PParamData_One._Field.Skill.Cooltime instead of a bare number.
 * There is no logic, shared state or call order here: every member is a public const int, fixed at
 * compile time and copied by the C# compiler into each place that uses it. The full name of a
 * constant is the outer class, then _Field, then the group, then the member. Values are neither
 * sorted nor evenly spaced in declaration order, so one constant cannot be relied on to equal
 * another plus an offset.
 */
namespace PParam3
{
    public partial class PParamData_One
    {
        public static partial class _Field
        {
            /// <summary>
            /// Values here follow neither declaration order nor a fixed step. EventTitle is 933598
            /// and RankMin is 933600, while BGName, declared between them, is 933659, and no member
            /// of this class holds 933599. Code that reads several of these members must name each
            /// constant and not add an offset to Index.
            /// </summary>
            public static class PowerRanking
            {
                public const int Index = 933596;

                public const int EventGroup = 933597;

                public const int EventTitle = 933598;

                public const int BGName = 933659;

                public const int RankMin = 933600;

                public const int RankMax = 933601;

                /// <summary>
                /// RankRewardType (935789) and RewardValue (935790) sit next to each other in value
                /// but far from RankReward (933602). Because these are const, a new value reaches
                /// callers in other assemblies only after those callers are recompiled, since the
                /// number is embedded at each use site.
                /// </summary>
                public const int RankRewardType = 935789;

                public const int RankReward = 933602;

                public const int RewardValue = 935790;

                public const int PostID = 935791;
            }

            /// <summary>
            /// Holds three numbered reward slots of type, param and amount. Slot 1 starts at
            /// RewardType_1 = 300148, but slot 2 starts at RewardType_2 = 300581, a jump of 433,
            /// while slot 3 (300584) follows slot 2 by only 3. A loop over slots 1 to 3 therefore
            /// has to read from an explicit list of the nine constants and not step from
            /// RewardType_1.
            /// </summary>
            public static class PrimiumShopMissionList
            {
                public const int Index = 300141;

                public const int Title = 300142;

                public const int Desc = 741678;

                public const int GoodsImage = 741680;

                public const int GoodsCustomizeImagePrefab = 741679;

                /// <summary>
                /// InAppPurchaseGoodsGroupIndex (300153) is declared before Order (300144) but is
                /// larger than every other value in this class except Desc, the two image
                /// constants, the slot 2 and 3 rewards and PostID, so value order gives no hint of
                /// declaration order.
                /// </summary>
                public const int InAppPurchaseGoodsGroupIndex = 300153;

                public const int Order = 300144;

                public const int MissionType = 300145;

                public const int MissionParam1 = 300146;

                public const int MissionParam2 = 300580;

                public const int ConditionAmount = 300147;

                public const int RewardType_1 = 300148;

                public const int RewardParam_1 = 300149;

                public const int RewardAmount_1 = 300150;

                public const int RewardType_2 = 300581;

                public const int RewardParam_2 = 300582;

                public const int RewardAmount_2 = 300583;

                public const int RewardType_3 = 300584;

                public const int RewardParam_3 = 300585;

                public const int RewardAmount_3 = 300586;

                public const int PostID = 317602;
            }

            /// <summary>
            /// The three reward constants are not adjacent. RewardType is 885125 and RewardParam
            /// 885126, but RewardValue is 885094, a run that continues from ShopGoodsImage (885091)
            /// and PurchaseStack (885092). Treating the reward trio as a contiguous block starting
            /// at RewardType would land on the wrong numbers.
            /// </summary>
            public static class PurchaseGoodsEvent
            {
                public const int Index = 885088;

                public const int PurchaseGoodsType = 929528;

                public const int ShopGoodsIndex = 885089;

                public const int ShopGoodsDesc = 885090;

                public const int ShopGoodsImage = 885091;

                public const int PurchaseStack = 885092;

                public const int RewardType = 885125;

                public const int RewardParam = 885126;

                public const int RewardValue = 885094;

                public const int RewardImage = 885095;

                public const int RewardLimitType = 885096;

                public const int RewardLimitValue1 = 885097;

                public const int RewardAttribution = 885098;

                public const int PostID = 886823;
            }

            /// <summary>
            /// Only three members, and none is named Index or ID. Their values rise in declaration
            /// order, 55558, 55598 and 55600, but the gaps of 40 and then 2 show the spacing is not
            /// fixed.
            /// </summary>
            public static class PurchasePassiveSkillPoint
            {
                public const int Level = 55558;

                public const int PurchaseAble = 55598;

                public const int LimitPoint = 55600;
            }

            /// <summary>
            /// Day, OpenHour, OpenMinute and PlayerLevel run from 194743 to 194746, then Icon jumps
            /// to 194749, skipping two numbers. The text members TickerText, TitleText and MsgText
            /// continue contiguously from Icon, 194750 to 194752.
            /// </summary>
            public static class PushInfo
            {
                public const int PushID = 194718;

                public const int LinkData = 194741;

                public const int Type = 194742;

                public const int Day = 194743;

                public const int OpenHour = 194744;

                public const int OpenMinute = 194745;

                public const int PlayerLevel = 194746;

                public const int Icon = 194749;

                public const int TickerText = 194750;

                public const int TitleText = 194751;

                public const int MsgText = 194752;
            }

            /// <summary>
            /// QuestID_Aegis (308422) and QuestID_Bident (308423) differ only by suffix and by one
            /// in value, so a typo between the two names still compiles and silently selects the
            /// neighbouring constant.
            /// </summary>
            public static class QuestChapter
            {
                public const int ID = 308421;

                public const int QuestID_Aegis = 308422;

                public const int QuestID_Bident = 308423;

                public const int Chapter = 308424;

                public const int MainTitle = 308425;

                public const int SubTitle = 308426;
            }

            /// <summary>
            /// Declares the same 37 member names, in the same order, as QuestDaily_Belzebue. C#
            /// static classes cannot implement an interface or be passed as a value, so code
            /// serving both must branch and name each constant, for example choosing
            /// QuestDaily_Arkand.ID or QuestDaily_Belzebue.ID in a conditional.
            /// </summary>
            public static class QuestDaily_Arkand
            {
                /// <summary>
                /// No fixed offset maps this class onto its twin. ID here is 18465 and in
                /// QuestDaily_Belzebue 18641, a difference of 176, while ServerID is 122662 against
                /// 122663, a difference of 1, and AutoAcceptBox is 777226 against 777228, a
                /// difference of 2.
                /// </summary>
                public const int ID = 18465;

                public const int PrevMainID = 18835;

                public const int PrevDailyID = 18974;

                public const int NextID = 18975;

                public const int Disable = 317103;

                public const int ServerID = 122662;

                public const int Category = 18472;

                public const int GroupID = 20156;

                public const int Index = 132213;

                public const int StartMapID = 18468;

                public const int OpenLevelMin = 18469;

                public const int OpenLevelMax = 18470;

                public const int RecommandLv = 299243;

                /// <summary>
                /// OpenBeyondLevelMin sits apart from OpenLevelMin (18469) and OpenLevelMax (18470)
                /// at 877486; the three are grouped by name but not by value.
                /// </summary>
                public const int OpenBeyondLevelMin = 877486;

                public const int TargetType = 18474;

                public const int Title = 18475;

                public const int Desc = 18476;

                public const int StartNpcID = 18477;

                public const int AcceptType = 18478;

                public const int TargetMapID = 18479;

                public const int TargetPParamID = 122875;

                public const int TargetValue = 18481;

                public const int TargetMoveType = 132074;

                public const int TargetOption1 = 85389;

                public const int TargetPercent = 18482;

                public const int CompleteMapID = 18483;

                public const int CompleteNpcID = 18484;

                public const int RewardID = 18485;

                public const int StartTalkID = 18486;

                public const int TargetDesc = 18487;

                public const int CompleteTalkID = 18488;

                public const int OpenBackCover = 18489;

                public const int AutoAcceptBox = 777226;

                public const int ShowAutoCount = 777227;

                /// <summary>
                /// AutoProgress, QuickClearItemID and QuickClearItemAmount exist in the daily
                /// classes but not in QuestMain_Arkand or QuestMain_Belzebue, so code written
                /// against a daily class that uses them will not compile after switching to a main
                /// class.
                /// </summary>
                public const int AutoProgress = 879145;

                public const int QuickClearItemID = 879172;

                public const int QuickClearItemAmount = 879222;
            }

            /// <summary>
            /// Mirrors QuestDaily_Arkand member for member; every value differs, so mixing a member
            /// from one class with a member from the other reads a different constant than its name
            /// suggests.
            /// </summary>
            public static class QuestDaily_Belzebue
            {
                public const int ID = 18641;

                public const int PrevMainID = 18836;

                public const int PrevDailyID = 18976;

                public const int NextID = 18977;

                public const int Disable = 317104;

                public const int ServerID = 122663;

                public const int Category = 18648;

                public const int GroupID = 20157;

                public const int Index = 132214;

                public const int StartMapID = 18644;

                public const int OpenLevelMin = 18645;

                public const int OpenLevelMax = 18646;

                public const int RecommandLv = 299244;

                public const int OpenBeyondLevelMin = 877679;

                public const int TargetType = 18650;

                public const int Title = 18651;

                public const int Desc = 18652;

                public const int StartNpcID = 18653;

                public const int AcceptType = 18654;

                public const int TargetMapID = 18655;

                public const int TargetPParamID = 122876;

                public const int TargetValue = 18657;

                public const int TargetMoveType = 132075;

                public const int TargetOption1 = 85390;

                public const int TargetPercent = 18658;

                public const int CompleteMapID = 18659;

                public const int CompleteNpcID = 18660;

                public const int RewardID = 18661;

                public const int StartTalkID = 18662;

                public const int TargetDesc = 18663;

                public const int CompleteTalkID = 18664;

                public const int OpenBackCover = 18665;

                public const int AutoAcceptBox = 777228;

                public const int ShowAutoCount = 777229;

                public const int AutoProgress = 879146;

                public const int QuickClearItemID = 879173;

                public const int QuickClearItemAmount = 879223;
            }

            /// <summary>
            /// Apart from PrevMainID, the values run without gaps from 764385 to 764414 in
            /// declaration order. Position cannot stand in for value past PrevMainID: OpenLevel is
            /// the ninth member declared but equals ID plus 7, 764392, because PrevMainID (768562)
            /// sits outside the run.
            /// </summary>
            public static class QuestEvent
            {
                public const int ID = 764385;

                public const int EventID = 764386;

                /// <summary>
                /// EventID and AllianceType appear here and in no other quest group, while
                /// ServerID, Disable, AutoAcceptBox and ShowAutoCount, present in the main and
                /// daily groups, are absent here.
                /// </summary>
                public const int AllianceType = 764387;

                public const int PrevID = 764388;

                public const int NextID = 764389;

                public const int GroupID = 764390;

                public const int GroupType = 764391;

                public const int PrevMainID = 768562;

                public const int OpenLevel = 764392;

                public const int RecommandLv = 764393;

                public const int StartMapID = 764394;

                public const int Category = 764395;

                public const int TargetType = 764396;

                public const int QuestNum = 764397;

                public const int Title = 764398;

                public const int Desc = 764399;

                public const int StartNpcID = 764400;

                public const int AcceptType = 764401;

                public const int TargetMapID = 764402;

                public const int TargetPParamID = 764403;

                public const int TargetValue = 764404;

                public const int TargetMoveType = 764405;

                public const int TargetOption1 = 764406;

                public const int TargetPercent = 764407;

                public const int CompleteMapID = 764408;

                public const int CompleteNpcID = 764409;

                public const int RewardID = 764410;

                public const int StartTalkID = 764411;

                public const int TargetDesc = 764412;

                public const int CompleteTalkID = 764413;

                public const int OpenBackCover = 764414;
            }

            /// <summary>
            /// Shares its 33 member names, in the same order, with QuestMain_Belzebue. It has a
            /// single OpenLevel where the daily groups have OpenLevelMin and OpenLevelMax, so quest
            /// code cannot use one member list for both.
            /// </summary>
            public static class QuestMain_Arkand
            {
                public const int ID = 18137;

                /// <summary>
                /// PrevID is 18139 and NextID 18141, while OpenLevel, declared several members
                /// later, is 18140, the number between them.
                /// </summary>
                public const int PrevID = 18139;

                public const int NextID = 18141;

                public const int Disable = 317101;

                public const int ServerID = 122660;

                public const int Index = 115019;

                public const int GroupID = 20154;

                public const int GroupType = 120076;

                public const int OpenLevel = 18140;

                public const int RecommandLv = 299241;

                public const int StartMapID = 18142;

                public const int Category = 18153;

                public const int TargetType = 18154;

                public const int QuestNum = 762798;

                public const int Title = 18155;

                public const int Desc = 18156;

                public const int StartNpcID = 18157;

                public const int AcceptType = 18158;

                public const int TargetMapID = 18159;

                public const int TargetPParamID = 122873;

                public const int TargetValue = 18161;

                public const int TargetMoveType = 132072;

                public const int TargetOption1 = 85387;

                public const int TargetPercent = 18162;

                public const int CompleteMapID = 18163;

                public const int CompleteNpcID = 18164;

                public const int RewardID = 18165;

                public const int StartTalkID = 18166;

                public const int TargetDesc = 18167;

                public const int CompleteTalkID = 18168;

                public const int OpenBackCover = 18169;

                public const int AutoAcceptBox = 777222;

                public const int ShowAutoCount = 777223;
            }

            /// <summary>
            /// Values differ from QuestMain_Arkand by no single amount: ID is 18306 against 18137,
            /// a gap of 169, while Index is 115020 against 115019, a gap of 1.
            /// </summary>
            public static class QuestMain_Belzebue
            {
                public const int ID = 18306;

                public const int PrevID = 18308;

                public const int NextID = 18310;

                public const int Disable = 317102;

                public const int ServerID = 122661;

                public const int Index = 115020;

                public const int GroupID = 20155;

                public const int GroupType = 120077;

                public const int OpenLevel = 18309;

                public const int RecommandLv = 299242;

                public const int StartMapID = 18311;

                public const int Category = 18312;

                public const int TargetType = 18313;

                public const int QuestNum = 763335;

                public const int Title = 18314;

                public const int Desc = 18315;

                public const int StartNpcID = 18316;

                public const int AcceptType = 18317;

                public const int TargetMapID = 18318;

                public const int TargetPParamID = 122874;

                public const int TargetValue = 18320;

                public const int TargetMoveType = 132073;

                public const int TargetOption1 = 85388;

                public const int TargetPercent = 18321;

                public const int CompleteMapID = 18322;

                public const int CompleteNpcID = 18323;

                public const int RewardID = 18324;

                public const int StartTalkID = 18325;

                public const int TargetDesc = 18326;

                public const int CompleteTalkID = 18327;

                public const int OpenBackCover = 18328;

                public const int AutoAcceptBox = 777224;

                public const int ShowAutoCount = 777225;
            }

            /// <summary>
            /// The role-based item constants form runs of six: Warrior 12156 to 12161, Assassin
            /// 12162 to 12167, Mage 12168 to 12173, each alternating ItemID and Stack. The run does
            /// not continue into Gunslinger: Mage_ItemID_1 plus 6 would be 12174, but
            /// Gunslinger_ItemID_1 is 132283, so each role's members must be named explicitly.
            /// </summary>
            public static class QuestReward
            {
                /// <summary>
                /// Index is 248590, one past the last numbered reward constant RewardAmount_2
                /// (248589), though it is declared first; Exp and Gold are far below at 8623 and
                /// 8624.
                /// </summary>
                public const int Index = 248590;

                public const int Exp = 8623;

                public const int Gold = 8624;

                /// <summary>
                /// BeyondExp here is 866403, while RVRExpSet.BeyondExp is 866428. With a using
                /// static directive for both classes, the simple name BeyondExp becomes ambiguous
                /// and a reference to it will not compile, so it should stay qualified.
                /// </summary>
                public const int BeyondExp = 866403;

                public const int RewardType_1 = 248584;

                public const int RewardParam_1 = 248585;

                public const int RewardAmount_1 = 248586;

                public const int RewardType_2 = 248587;

                public const int RewardParam_2 = 248588;

                public const int RewardAmount_2 = 248589;

                public const int Warrior_ItemID_1 = 12156;

                public const int Warrior_Stack_1 = 12157;

                public const int Warrior_ItemID_2 = 12158;

                public const int Warrior_Stack_2 = 12159;

                public const int Warrior_ItemID_3 = 12160;

                public const int Warrior_Stack_3 = 12161;

                public const int Assassin_ItemID_1 = 12162;

                public const int Assassin_Stack_1 = 12163;

                public const int Assassin_ItemID_2 = 12164;

                public const int Assassin_Stack_2 = 12165;

                public const int Assassin_ItemID_3 = 12166;

                public const int Assassin_Stack_3 = 12167;

                public const int Mage_ItemID_1 = 12168;

                public const int Mage_Stack_1 = 12169;

                public const int Mage_ItemID_2 = 12170;

                public const int Mage_Stack_2 = 12171;

                public const int Mage_ItemID_3 = 12172;

                public const int Mage_Stack_3 = 12173;

                public const int Gunslinger_ItemID_1 = 132283;

                public const int Gunslinger_Stack_1 = 132284;

                public const int Gunslinger_ItemID_2 = 132285;

                public const int Gunslinger_Stack_2 = 132286;

                public const int Gunslinger_ItemID_3 = 132287;

                public const int Gunslinger_Stack_3 = 132288;
            }

            /// <summary>
            /// The member named RVRReward shares its name with the sibling class RVRReward. Inside
            /// this class C# lookup finds the member first, so there the simple name RVRReward
            /// means the constant 309016 and the class must be reached through _Field.RVRReward.
            /// </summary>
            public static class RVRExpSet
            {
                public const int Index = 309019;

                public const int RVRReward = 309016;

                public const int Level = 309017;

                /// <summary>
                /// ChearExp (309018) is the largest of the four contiguous values 309016 to 309019,
                /// with Index (309019) declared first but highest.
                /// </summary>
                public const int ChearExp = 309018;

                public const int BeyondExp = 866428;
            }

            /// <summary>
            /// Its RVRReward member (762334) also hides the sibling class RVRReward within this
            /// class, so any code added here that needs that class has to qualify it.
            /// </summary>
            public static class RVRMVPReward
            {
                public const int Index = 762333;

                public const int RVRReward = 762334;

                public const int Rank = 762335;

                public const int RewardCoin = 762336;

                /// <summary>
                /// RewardItemID (762367) and RewardItemAmount (762466) are 99 apart even though
                /// they are declared consecutively, so the item pair cannot be found from
                /// RewardCoin (762336) by counting.
                /// </summary>
                public const int RewardItemID = 762367;

                public const int RewardItemAmount = 762466;
            }

            /// <summary>
            /// Holds win and join pairs at two places: Reward_Win and Reward_Join are 70103 and
            /// 70104, and EventReward_Win and EventReward_Join are 893457 and 893458. Reward_Mvp,
            /// Reward_Invite and Reward_Win_WarPoint each stand alone.
            /// </summary>
            public static class RVRReward
            {
                public const int ID = 35358;

                public const int ServerID = 122652;

                public const int Reward_Win = 70103;

                public const int Reward_Join = 70104;

                public const int Reward_Mvp = 250753;

                public const int Reward_Invite = 824975;

                public const int Reward_Win_WarPoint = 868812;

                public const int EventReward_Win = 893457;

                public const int EventReward_Join = 893458;
            }

            /// <summary>
            /// The _Ark and _Bel pairs are adjacent values: ModeStartCnt_Ark and ModeStartCnt_Bel
            /// are 317430 and 317431, and ModeLimitCnt_Ark and ModeLimitCnt_Bel are 317434 and
            /// 317435. Index (317432) and MatchingMapType (317433) fall between the two pairs
            /// although they are declared first.
            /// </summary>
            public static class RVRRule
            {
                public const int Index = 317432;

                public const int MatchingMapType = 317433;

                public const int Time_EnterWaiting = 317428;

                public const int Time_Readying = 317429;

                public const int ModeStartCnt_Ark = 317430;

                public const int ModeStartCnt_Bel = 317431;

                public const int ModeLimitCnt_Ark = 317434;

                public const int ModeLimitCnt_Bel = 317435;
            }

            /// <summary>
            /// MonsterHP (204507) and MonsterHP_Ratio (833838) differ only by suffix, and StatID
            /// (324791) comes before MonsterSpawnStep (325514) in value though after it in
            /// declaration.
            /// </summary>
            public static class RaidBossHpInfo
            {
                public const int Index = 204505;

                public const int MonsterID = 204506;

                public const int MonsterSpawnStep = 325514;

                public const int StatID = 324791;

                public const int MonsterHP = 204507;

                public const int MonsterHP_Ratio = 833838;
            }

            /// <summary>
            /// Holds two ability slots, but they are not laid out alike. BattlePowerAbility1 and
            /// its param are 914329 and 914330 and the slot 2 pair is 914331 and 914332, a step of
            /// 2, while ViewType1 and ViewType2 are 914397 and 914398, a step of 1. A slot index n
            /// therefore maps to ability 914329 + 2(n − 1) but to view type 914397 + (n − 1).
            /// </summary>
            public static class RankBonusReward
            {
                public const int Index = 914324;

                public const int BattlePowerBonusType = 914325;

                /// <summary>
                /// RewardCalcMeans (914338) is declared third but lies above every value in the
                /// class except the two ViewType members.
                /// </summary>
                public const int RewardCalcMeans = 914338;

                public const int MinValue = 914327;

                public const int MaxValue = 914328;

                public const int BattlePowerAbility1 = 914329;

                public const int BattlePowerAbility1_Param = 914330;

                public const int ViewType1 = 914397;

                public const int BattlePowerAbility2 = 914331;

                public const int BattlePowerAbility2_Param = 914332;

                public const int ViewType2 = 914398;
            }

            /// <summary>
            /// ID (915379) sits between the buff block 915363 to 915367 and the icon, title and
            /// description block 915380 to 915382, while Buff_Case (915430) and Ranker_Number
            /// (915476) lie outside both blocks.
            /// </summary>
            public static class RankerBuff
            {
                public const int ID = 915379;

                public const int Ranker_Number = 915476;

                public const int BuffType01 = 915363;

                public const int BuffType02 = 915364;

                public const int Distribute_CoolTime = 915365;

                public const int Maintain_Time = 915366;

                public const int Buff_Area = 915367;

                public const int Buff_Icon = 915380;

                public const int Buff_Case = 915430;

                public const int Buff_Title = 915381;

                public const int Buff_Desc = 915382;
            }

            /// <summary>
            /// TreatmentType, Ranker_Min and Ranker_Max also exist in RankerTreatment, where they
            /// are 915356 to 915358 instead of 915439 to 915441, so these three names must stay
            /// qualified by class. The two message members carry the suffixes Arkand and Belzube as
            /// spelled here.
            /// </summary>
            public static class RankerMessage
            {
                public const int Index = 915438;

                public const int TreatmentType = 915439;

                public const int Ranker_Min = 915440;

                public const int Ranker_Max = 915441;

                public const int Message_Arkand = 915442;

                public const int Message_Belzube = 915443;

                public const int ImageName = 915444;

                public const int Output_Sys_Rank_Max = 915485;

                public const int Output_Chat_Rank_Max = 915486;
            }

            /// <summary>
            /// Its four values run from 915355 to 915358 in declaration order, so Ranker_Max equals
            /// Index plus 3 in this class only.
            /// </summary>
            public static class RankerTreatment
            {
                public const int Index = 915355;

                public const int TreatmentType = 915356;

                public const int Ranker_Min = 915357;

                public const int Ranker_Max = 915358;
            }

            /// <summary>
            /// Declaration order does not match value order: Rank_Count is declared before
            /// Compare_Name but is 325471 against 325470, and Type is the lowest at 325469.
            /// </summary>
            public static class RankingInfo
            {
                public const int Index = 734989;

                public const int GroupType = 734990;

                public const int Type = 325469;

                public const int Rank_Count = 325471;

                public const int Compare_Name = 325470;

                public const int Desc = 734991;
            }

            /// <summary>
            /// RegularAttendReward, ReturnUserAttendReward and SemiRegularAttendReward declare the
            /// same five names in the same order, each a contiguous run starting at Day: 299856,
            /// 300199 and 886864. Within one class RewardAmount equals Day plus 4, but the bases
            /// differ, so a member of one class cannot stand in for the same name in another.
            /// </summary>
            public static class RegularAttendReward
            {
                public const int Day = 299856;

                public const int Desc = 299857;

                public const int RewardType = 299858;

                public const int RewardParam = 299859;

                public const int RewardAmount = 299860;
            }

            /// <summary>
            /// Its member SecondClass (849318) shares its name with the sibling class SecondClass,
            /// and inside this class the simple name resolves to the constant. All four values are
            /// contiguous, 849317 to 849320.
            /// </summary>
            public static class RelaceSkill
            {
                public const int Index = 849317;

                public const int SecondClass = 849318;

                public const int SrcID = 849319;

                public const int RelaceID = 849320;
            }

            /// <summary>
            /// The five values run without gaps from ItemID (799608) to OpenHour (799612) in
            /// declaration order.
            /// </summary>
            public static class RelicOpenInfo
            {
                public const int ItemID = 799608;

                public const int OpenCostType = 799609;

                public const int CostParam = 799610;

                public const int OpenAmount = 799611;

                public const int OpenHour = 799612;
            }

            /// <summary>
            /// German through Korean follow ID one by one, 757502 to 757508, but French is 757511
            /// and Thai 757632. ID plus 8 is 757509, which matches no member here, so mapping a
            /// language to its constant needs an explicit table or a switch; being const, these
            /// values can serve directly as case labels.
            /// </summary>
            public static class ResourceLocalization
            {
                public const int ID = 757501;

                public const int Korean = 757502;

                public const int English = 757503;

                public const int TraditionalChinese = 757504;

                public const int SimpleChinese = 757505;

                public const int Japanese = 757506;

                public const int Russian = 757507;

                public const int German = 757508;

                public const int Thai = 757632;

                public const int French = 757511;
            }

            public static class ReturnUserAttendReward
            {
                public const int Day = 300199;

                public const int Desc = 300200;

                public const int RewardType = 300201;

                public const int RewardParam = 300202;

                public const int RewardAmount = 300203;
            }

            /// <summary>
            /// Skill_ID_1 to Skill_ID_5 are contiguous, 824606 to 824610, so in this class
            /// Skill_ID_n equals 824605 plus n. ReviveBuffType (824656) is declared second but lies
            /// outside that run.
            /// </summary>
            public static class ReviveBuff
            {
                public const int ID = 824602;

                public const int ReviveBuffType = 824656;

                public const int MapType = 824604;

                public const int CoolTime = 824605;

                public const int Skill_ID_1 = 824606;

                public const int Skill_ID_2 = 824607;

                public const int Skill_ID_3 = 824608;

                public const int Skill_ID_4 = 824609;

                public const int Skill_ID_5 = 824610;
            }

            /// <summary>
            /// The role members repeat the break seen in QuestReward: WarriorProp, AssassinProp and
            /// MageProp are 55993 to 55995, but GunslingerProp is 132289. UseRandomTable (854387)
            /// and DisplayOrder (299240) also sit far from their neighbours.
            /// </summary>
            public static class RewardGroupInfo
            {
                public const int Index = 55979;

                public const int Group = 55980;

                public const int Desc = 55981;

                public const int Type = 55986;

                public const int UseRandomTable = 854387;

                public const int Repeat = 55987;

                public const int Ceiling = 55988;

                public const int RewardType = 55989;

                public const int RewardParam = 55990;

                public const int RewardMin = 55991;

                public const int RewardMax = 55992;

                public const int WarriorProp = 55993;

                public const int AssassinProp = 55994;

                public const int MageProp = 55995;

                public const int GunslingerProp = 132289;

                public const int DisplayOrder = 299240;

                public const int RewardDisplay = 57224;
            }

            /// <summary>
            /// All twelve values run without gaps from 41308 in declaration order, so
            /// MaterialElementID_n is 41310 + 2(n − 1) and its amount is one more. Worked through
            /// for slot 3: 41310 + 4 = 41314 and amount 41315, matching the declared constants.
            /// </summary>
            public static class RideElement
            {
                public const int ID = 41308;

                public const int ElementID = 41309;

                public const int MaterialElementID1 = 41310;

                public const int MaterialElementAmount1 = 41311;

                public const int MaterialElementID2 = 41312;

                public const int MaterialElementAmount2 = 41313;

                public const int MaterialElementID3 = 41314;

                public const int MaterialElementAmount3 = 41315;

                public const int NeedGold = 41316;

                public const int RideElementGetContentID1 = 41317;

                public const int RideElementGetContentID2 = 41318;

                public const int RideElementGetContentID3 = 41319;
            }

            /// <summary>
            /// Except for ServerID (122666) and EssenceGroup (132216), the values run from 41286 to
            /// 41304 in declaration order. Counting by position fails past those two: IconName is
            /// the fourth member declared but equals ID plus 1, 41287.
            /// </summary>
            public static class RideEssence
            {
                public const int ID = 41286;

                public const int ServerID = 122666;

                public const int EssenceGroup = 132216;

                public const int IconName = 41287;

                public const int EssenceName = 41288;

                public const int EssenceStar = 41289;

                public const int EssenceEnchant = 41290;

                public const int BasicStat1 = 41291;

                public const int BasicStatValue1 = 41292;

                public const int BasicStat2 = 41293;

                public const int BasicStatValue2 = 41294;

                public const int MaterialItemID1 = 41295;

                public const int MaterialItemAmount1 = 41296;

                public const int MaterialItemID2 = 41297;

                public const int MaterialItemAmount2 = 41298;

                public const int MaterialItemID3 = 41299;

                public const int MaterialItemAmount3 = 41300;

                /// <summary>
                /// The fourth material slot, 41301 and 41302, continues the same alternating ID and
                /// amount pattern as slots 1 to 3.
                /// </summary>
                public const int MaterialItemID4 = 41301;

                public const int MaterialItemAmount4 = 41302;

                public const int EnchantNeedGold = 41303;

                public const int PromotionEssenceID = 41304;
            }

            public static class RideInfo
            {
                public const int ID = 29708;

                public const int ServerID = 122665;

                public const int Order = 294240;

                public const int Name = 29710;

                public const int RideStar = 49502;

                public const int PrefabName = 49503;

                public const int IconName = 29846;

                public const int SmallIconName = 49504;

                public const int SpawnSoundName = 262370;

                public const int MoveSpeed = 29714;

                public const int StartEssenceID1 = 49505;

                public const int StartEssenceID2 = 49506;

                public const int StartEssenceID3 = 49507;

                /// <summary>
                /// The possession pairs are not evenly spaced. PossessionStat_1 and its value are
                /// 106843 and 106844, but PossessionStat_2 is 106846, not 106845, with its value at
                /// 106847.
                /// </summary>
                public const int PossessionStat_1 = 106843;

                public const int PossessionStatValue_1 = 106844;

                public const int PossessionStat_2 = 106846;

                public const int PossessionStatValue_2 = 106847;

                public const int EvolutionRideID = 49512;

                public const int EvolutionNeedGold = 49513;

                public const int EvolutionMaterialItemID = 49514;

                public const int MaterialItemAmount = 49515;

                public const int LabelHeight = 38397;

                /// <summary>
                /// The four camera members, one per role suffix, are contiguous, 320324 to 320327,
                /// unlike the role-based groups in QuestReward and RewardGroupInfo.
                /// </summary>
                public const int CameraOffSet_Warrior = 320324;

                public const int CameraOffSet_Assassin = 320325;

                public const int CameraOffSet_Mage = 320326;

                public const int CameraOffSet_Gunslinger = 320327;

                public const int ApplySlope = 756486;

                public const int Hide = 294923;
            }

            /// <summary>
            /// Values start at 849304 but are scattered across several ranges: SubNumber 850021,
            /// Desc 850031, Comment 850040, CostItemID 849989 and the image members around 851529
            /// to 851539.
            /// </summary>
            public static class SecondClass
            {
                public const int ID = 849304;

                public const int HeroID = 849305;

                public const int SubNumber = 850021;

                public const int Name = 849306;

                public const int Desc = 850031;

                public const int Comment = 850040;

                public const int Bonus_Costume = 849307;

                public const int CostItemID = 849989;

                public const int CostItemAmount = 849990;

                public const int TexImage_Select = 851538;

                public const int TexImage_HallOfHero = 851539;

                public const int IconPortrait = 851529;
            }

            public static class SemiRegularAttendReward
            {
                public const int Day = 886864;

                public const int Desc = 886865;

                public const int RewardType = 886866;

                public const int RewardParam = 886867;

                public const int RewardAmount = 886868;
            }

            /// <summary>
            /// ServerID here is 122667. Several other groups also have a ServerID member, each with
            /// its own value, so the bare name means nothing without its class.
            /// </summary>
            public static class ServerListInfo
            {
                public const int Index = 748098;

                public const int RegionStrList = 749305;

                public const int ServerID = 122667;

                public const int Name = 39911;

                public const int ResetTime = 317886;
            }

            /// <summary>
            /// The four slot members SetBoots, SetChest, SetGlove and SetHead are contiguous, 12861
            /// to 12864, while Name (6449) and Index (82960) lie elsewhere.
            /// </summary>
            public static class SetItemInfo
            {
                public const int Index = 82960;

                public const int Name = 6449;

                public const int BindHero = 12860;

                public const int SetBoots = 12861;

                public const int SetChest = 12862;

                public const int SetGlove = 12863;

                public const int SetHead = 12864;
            }

            public static class ShareConstant
            {
                public const int ID = 56535;

                public const int Type = 56536;

                public const int Value = 56537;

                public const int StringValue = 56538;
            }

            /// <summary>
            /// Its member ShopBase (84577) hides the sibling class ShopBase inside this class, so
            /// there the simple name ShopBase means this constant.
            /// </summary>
            public static class ShopADBase
            {
                public const int ID = 84574;

                public const int Name = 84575;

                public const int Image = 84576;

                public const int ShopBase = 84577;

                public const int TabNum = 84578;
            }

            public static class ShopBase
            {
                public const int ID = 84555;

                public const int ShopName = 84556;

                public const int Image = 84557;

                public const int Desc = 215155;

                public const int IsTabSort = 756836;

                public const int TabIDs = 764161;
            }

            /// <summary>
            /// The price block PriceType, PriceParam, SalePriceAmount and PriceAmount is
            /// contiguous, 84605 to 84608, with SalePriceAmount one below PriceAmount. Mixing those
            /// two adjacent names compiles and silently reads the other constant.
            /// </summary>
            public static class ShopGoods
            {
                public const int Index = 84595;

                public const int Desc = 84596;

                public const int TabIndex = 84597;

                public const int TabOrder = 84598;

                public const int GroupIndex = 741677;

                /// <summary>
                /// isOfferwall starts with a lower-case letter, unlike the other members, so a
                /// name-based lookup sensitive to case must use that spelling.
                /// </summary>
                public const int isOfferwall = 741955;

                public const int GoodsType = 84599;

                public const int GoodsParam = 84600;

                public const int GoodsAmount = 84601;

                public const int GoodsBackgroundImage = 307536;

                public const int GoodsImage = 84603;

                public const int GoodsCustomizeImagePrefab = 307537;

                public const int GoodsAccount = 84604;

                public const int PriceType = 84605;

                public const int PriceParam = 84606;

                public const int SalePriceAmount = 84607;

                public const int PriceAmount = 84608;

                public const int BuyLimitType = 84613;

                public const int BuyLimitValue1 = 84614;

                public const int BuyAttribution = 84718;

                public const int BuyableUnion = 206296;

                public const int BuyableHero = 206297;

                public const int GoodsLabel = 84615;

                public const int MileageAmount = 301471;

                public const int IsDisplay = 84617;

                public const int IsAutoOpen = 114900;

                public const int ShowBadge = 323994;

                public const int ViewOrder = 735193;

                public const int InvenCheck = 767248;

                public const int EventCollaboIndex = 768642;

                public const int DisableGoods = 769697;

                public const int AppearanceTime = 880812;

                public const int AppearanceChance = 880813;

                /// <summary>
                /// GuildActiveLevel_Min and GuildActiveLevel_Max are 892591 and 892592; ShopTab has
                /// the related name GuildActiveLevelDesc at 892595.
                /// </summary>
                public const int GuildActiveLevel_Min = 892591;

                public const int GuildActiveLevel_Max = 892592;

                public const int UnattachedGuildShopGoods = 892903;

                public const int ID_AD = 910578;
            }

            /// <summary>
            /// Link_1 to Link_8 run from 84544 to 84551, so Link_n equals 84543 plus n, which is
            /// DeliveryValue plus n. The four display cost pairs run from 297006 to 297013, type
            /// then param.
            /// </summary>
            public static class ShopGroup
            {
                public const int Index = 84541;

                public const int GroupName = 84542;

                public const int DeliveryValue = 84543;

                public const int Link_1 = 84544;

                public const int Link_2 = 84545;

                public const int Link_3 = 84546;

                public const int Link_4 = 84547;

                public const int Link_5 = 84548;

                public const int Link_6 = 84549;

                public const int Link_7 = 84550;

                public const int Link_8 = 84551;

                public const int DisplayCostType1 = 297006;

                public const int DisplayCostParam1 = 297007;

                public const int DisplayCostType2 = 297008;

                public const int DisplayCostParam2 = 297009;

                public const int DisplayCostType3 = 297010;

                public const int DisplayCostParam3 = 297011;

                public const int DisplayCostType4 = 297012;

                public const int DisplayCostParam4 = 297013;

                public const int Advice = 262219;
            }

            /// <summary>
            /// Its display cost members share names with ShopGroup but not values or layout. Pairs
            /// 1 and 2 are 92510 to 92513, then pair 3 jumps to 312635, so DisplayCostType1 + 4 =
            /// 92514 does not reach DisplayCostType3.
            /// </summary>
            public static class ShopTab
            {
                public const int Index = 84581;

                public const int Name = 84582;

                public const int Image = 84583;

                public const int ContentsControllID = 211478;

                public const int TabType = 300109;

                public const int IsCashMarket = 317209;

                public const int IsCash = 308437;

                public const int IsShopDesc = 308438;

                public const int IsRateInfo = 308439;

                public const int GuildActiveLevelDesc = 892595;

                public const int DisplayCostType1 = 92510;

                public const int DisplayCostParam1 = 92511;

                public const int DisplayCostType2 = 92512;

                public const int DisplayCostParam2 = 92513;

                public const int DisplayCostType3 = 312635;

                public const int DisplayCostParam3 = 312636;

                public const int DisplayCostType4 = 312637;

                public const int DisplayCostParam4 = 312638;

                public const int RandDisplaySum = 85039;
            }

            public static class ShopTabGroup
            {
                public const int GroupID = 886825;

                public const int GroupName = 886849;

                public const int BelongID = 886826;
            }

            /// <summary>
            /// Type (324452) is declared second but is larger than Param_1 to Param_3, which are
            /// contiguous at 324437 to 324439 after ID (324434).
            /// </summary>
            public static class ShortcutInfo
            {
                public const int ID = 324434;

                public const int Type = 324452;

                public const int Param_1 = 324437;

                public const int Param_2 = 324438;

                public const int Param_3 = 324439;
            }

            /// <summary>
            /// Most values here are small and clustered, but many were placed far away, such as
            /// ServerID 122668, ID_String 53257 and ElementalDamageType 871495. Code reading a
            /// skill must name each member it needs and not walk a numeric range.
            /// </summary>
            public static class Skill
            {
                public const int ID = 1351;

                public const int ID_String = 53257;

                public const int ServerID = 122668;

                public const int Name = 1352;

                public const int Desc = 1353;

                public const int HeroSkillActionType = 869945;

                public const int Type = 1354;

                public const int CasterType = 1355;

                public const int OwnerHero = 4911;

                public const int ElementalDamageType = 871495;

                public const int Icon = 1445;

                public const int AttackType = 248544;

                public const int CastingTime = 1448;

                public const int ChannelingTime = 1449;

                public const int ChannelingInterval = 1450;

                public const int MaxChargeTime = 1451;

                public const int NoStartRotateToTarget = 1393;

                public const int NoImmediatelyRotate = 28719;

                public const int AlwaysRotateToTarget = 1394;

                public const int StackCnt = 132066;

                public const int UseMagicStone = 214908;

                public const int SkillKind = 132095;

                public const int SkillGroup = 188536;

                public const int SkillPhase = 188537;

                public const int ContinueCooltime = 826199;

                public const int CoolTimeGroup = 25341;

                public const int Cooltime = 1442;

                public const int IsKeepCoolTime = 25342;

                public const int StartCooltimeOnFinished = 1444;

                public const int Revocable = 1446;

                public const int Dash = 15366;

                public const int IsNoBlendIdleOnFinished = 38278;

                public const int IsRangeSkill = 136112;

                public const int TargetType = 146175;

                public const int AttackMinDist = 3473;

                public const int AttackMaxDist = 3474;

                public const int AutoAttackDist = 321854;

                public const int DisarmWeapon = 1447;

                public const int DashAniName = 57070;

                /// <summary>
                /// Animation slots 1 to 4 step by 4: AniName_n is 1356 + 4(n − 1), NoBlend is one
                /// more and AniMoveFile three more, leaving one number in each slot held by no
                /// member here. Slot 5 breaks both rules: AniName_5 is 30019 and AniMoveFile_5 is
                /// 30021, only two more. NoAniMoveCollision_1 to _5 are contiguous at 309009 to
                /// 309013.
                /// </summary>
                public const int AniName_1 = 1356;

                public const int NoBlend_1 = 1357;

                public const int AniMoveFile_1 = 1359;

                public const int NoAniMoveCollision_1 = 309009;

                public const int AniName_2 = 1360;

                public const int NoBlend_2 = 1361;

                public const int AniMoveFile_2 = 1363;

                public const int NoAniMoveCollision_2 = 309010;

                public const int AniName_3 = 1364;

                public const int NoBlend_3 = 1365;

                public const int AniMoveFile_3 = 1367;

                public const int NoAniMoveCollision_3 = 309011;

                public const int AniName_4 = 1368;

                public const int NoBlend_4 = 1369;

                public const int AniMoveFile_4 = 1371;

                public const int NoAniMoveCollision_4 = 309012;

                public const int AniName_5 = 30019;

                public const int NoBlend_5 = 30020;

                public const int AniMoveFile_5 = 30021;

                public const int NoAniMoveCollision_5 = 309013;

                /// <summary>
                /// CustomParam_1 to CustomParam_5 are 1395 to 1399 and CustomStringParam_1 to
                /// CustomStringParam_5 follow at 1400 to 1404, so the string slot n equals the
                /// numeric slot n plus 5.
                /// </summary>
                public const int CustomParam_1 = 1395;

                public const int CustomParam_2 = 1396;

                public const int CustomParam_3 = 1397;

                public const int CustomParam_4 = 1398;

                public const int CustomParam_5 = 1399;

                public const int CustomStringParam_1 = 1400;

                public const int CustomStringParam_2 = 1401;

                public const int CustomStringParam_3 = 1402;

                public const int CustomStringParam_4 = 1403;

                public const int CustomStringParam_5 = 1404;

                /// <summary>
                /// The effect grid is contiguous in declaration order: for row r and column c,
                /// Effect_r_c is 1427 + 2(r − 1) + (c − 1) and its _P partner is 15320 plus the
                /// same offset. For Effect_3_2 that gives 1427 + 4 + 1 = 1432 and 15325, matching
                /// the declared values.
                /// </summary>
                public const int Effect_1_1 = 1427;

                public const int Effect_1_1_P = 15320;

                public const int Effect_1_2 = 1428;

                public const int Effect_1_2_P = 15321;

                public const int Effect_2_1 = 1429;

                public const int Effect_2_1_P = 15322;

                public const int Effect_2_2 = 1430;

                public const int Effect_2_2_P = 15323;

                public const int Effect_3_1 = 1431;

                public const int Effect_3_1_P = 15324;

                public const int Effect_3_2 = 1432;

                public const int Effect_3_2_P = 15325;

                public const int SkillEffectCallMaxCount = 320540;

                public const int SkillMoveMaxDistance = 320755;

                /// <summary>
                /// DamageTooltipFormat (13625) is declared first but lies above DamageTooltipBase
                /// (13578) and DamageTooltipAdd (13579), which are adjacent.
                /// </summary>
                public const int DamageTooltipFormat = 13625;

                public const int DamageTooltipBase = 13578;

                public const int DamageTooltipAdd = 13579;

                public const int BattlePowerBase = 108787;

                public const int BattlePowerAdd = 108788;

                public const int AvoidanceMethod = 50347;

                public const int AvoidanceProbability = 50348;

                public const int AvoidanceDelay = 50349;

                public const int BuffStore_Death = 85591;

                public const int BuffStore_LogOut = 85592;

                public const int BuffStore_Movement = 85593;

                public const int Aggro_Correction = 147032;

                public const int BoneEffectStrength = 781054;
            }

            /// <summary>
            /// Three members, keyed by name SkillID (825387); MapMove_Maintain and Logout_Maintain
            /// follow at 825388 and 825389.
            /// </summary>
            public static class SkillCoolTime
            {
                public const int SkillID = 825387;

                public const int MapMove_Maintain = 825388;

                public const int Logout_Maintain = 825389;
            }

            /// <summary>
            /// All seven values run from 56696 to 56702 in declaration order, so ItemCount equals
            /// Index plus 6 in this class.
            /// </summary>
            public static class SkillCost
            {
                public const int Index = 56696;

                public const int GroupType = 56697;

                public const int EnchantStep = 56698;

                public const int SkillPoint = 56699;

                public const int Gold = 56700;

                public const int ItemID = 56701;

                public const int ItemCount = 56702;
            }

            /// <summary>
            /// ApplyScopeParam_1 to _5 are 1409 to 1413, and EffectParam_1 to _6 run from 1415 to
            /// 1420 when the _2_2 and _5_2 members, which sit at 811398 and 811399, are left out. A
            /// loop that builds EffectParam constants from the run would never reach those two.
            /// </summary>
            public static class SkillEffect
            {
                public const int ID = 1406;

                public const int ServerID = 122669;

                public const int Name = 25344;

                public const int ApplyType = 1407;

                public const int ApplyMaxCount = 4873;

                public const int ApplyScope = 1408;

                public const int ApplyScopeParam_1 = 1409;

                public const int ApplyScopeParam_2 = 1410;

                public const int ApplyScopeParam_3 = 1411;

                public const int ApplyScopeParam_4 = 1412;

                public const int ApplyScopeParam_5 = 1413;

                public const int EffectType = 1414;

                public const int CalculationID = 25345;

                public const int Dodge_Ban = 183976;

                public const int Def_Ban = 205046;

                public const int HitCnt = 186592;

                public const int EffectParam_1 = 1415;

                public const int EffectParam_2 = 1416;

                public const int EffectParam_2_2 = 811398;

                public const int EffectParam_3 = 1417;

                public const int EffectParam_4 = 1418;

                public const int EffectParam_5 = 1419;

                public const int EffectParam_5_2 = 811399;

                public const int EffectParam_6 = 1420;

                /// <summary>
                /// EffectAddParam_n equals EffectParam_n plus 6 for n from 1 to 6: EffectAddParam_1
                /// is 1415 + 6 = 1421 and EffectAddParam_6 is 1420 + 6 = 1426.
                /// </summary>
                public const int EffectAddParam_1 = 1421;

                public const int EffectAddParam_2 = 1422;

                public const int EffectAddParam_3 = 1423;

                public const int EffectAddParam_4 = 1424;

                public const int EffectAddParam_5 = 1425;

                public const int EffectAddParam_6 = 1426;

                public const int EffectStringParam_1 = 89969;

                public const int EffectStringParam_2 = 89970;

                public const int AdditionBuff_ConditionID = 56074;

                public const int AdditionBuff_ApplyID = 56075;

                public const int AmplifierBuffID = 15326;

                public const int AmplifierDamageType = 15327;

                public const int AmplifierValue = 15328;

                public const int HitFX = 3633;

                public const int HitFXPosType = 3797;

                public const int HitFXHasParent = 85913;

                public const int HitFXRandomMinAngle = 14243;

                public const int HitFXRandomMaxAngle = 14244;

                /// <summary>
                /// The four skin sound members are contiguous, 20130 to 20133, but HitSFX_Hero is
                /// 310257, so the set of hit sounds cannot be taken as one range.
                /// </summary>
                public const int HitSFX_LeatherSkin = 20130;

                public const int HitSFX_MetalSkin = 20131;

                public const int HitSFX_RockSkin = 20132;

                public const int HitSFX_GasSkin = 20133;

                public const int HitSFX_Hero = 310257;

                /// <summary>
                /// NextEffectID (84508) and NextEffectDelayTime (84510) are two apart, and no
                /// member of this class holds 84509.
                /// </summary>
                public const int NextEffectID = 84508;

                public const int NextEffectDelayTime = 84510;

                public const int DeadType = 799325;

                public const int DeadTypeElement = 799326;
            }
        }
    }
}
