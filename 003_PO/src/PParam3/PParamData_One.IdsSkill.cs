namespace PParam3

{
    public partial class PParamData_One
    {




        /// <summary>
        /// Skill IDs that the client and server must agree on. Each member has an explicit value,
        /// so the order of declaration does not matter; only the number does. Changing a number
        /// points the name at a different server skill. Renaming a member changes its
        /// Enum.ToString() text, so any lookup by name must be updated to match.
        /// </summary>
        public enum _ID_Skill
        {
            /// <summary>
            /// Every member needs its own explicit value. An unassigned member would take the
            /// previous value plus one, which could land on an existing ID. The compiler also
            /// accepts two names with the same value without warning, and such duplicates then map
            /// back to a single name.
            /// </summary>
            SKILL_GerokAttack_1 = 1893,
            SKILL_GerokAttack_2 = 1912,
            SKILL_GerokAttack_3 = 1913,
            SKILL_GerokHunter_Attack_1 = 1942,
            SKILL_Zombi_Attack_1 = 3483,
            SKILL_Murkhead_Attack_1 = 3484,
            SKILL_ASMO_Attack_1 = 3485,
            SKILL_Soul_Predator_Attack_1 = 3486,
            SKILL_CAUDA_Attack_1 = 3487,
            SKILL_LivingAxe_Attack_1 = 3488,
            SKILL_LivingAxe_Shield_Attack_1 = 3489,
            SKILL_LivingAxe_Thonze_Attack_1 = 3490,
            SKILL_ABYSSALSPECTER_Attack_1 = 3491,
            /// <summary>
            /// This is a separate ID from SKILL_BIGSPIDER_Attack_1 (35702). The same holds for
            /// SKILL_SpikeSpider, SKILL_Kymera, SKILL_Mumiaz and SKILL_Scorpion against their
            /// _Attack_1 members.
            /// </summary>
            SKILL_BIGSPIDER = 3647,
            SKILL_SpikeSpider = 3648,
            SKILL_Kymera = 3650,
            SKILL_Mumiaz = 3651,
            SKILL_BAT = 3653,
            SKILL_Scorpion = 3654,
            SKILL_GerokCharger_Attack_1 = 4366,
            SKILL_GerokCaptain_Attack_1 = 4367,
            SKILL_WarriorNormalAttack_1 = 4600,
            SKILL_WarriorNormalAttack_2 = 4601,
            SKILL_AssassinNormalAttack_1 = 4602,
            SKILL_AssassinNormalAttack_2 = 4603,
            SKILL_MageNormalAttack_1 = 4604,
            SKILL_MageNormalAttack_2 = 4605,
            SKILL_Potion_HP_1 = 5085,
            SKILL_Potion_Dex_1 = 5709,
            SKILL_VileForlas_Attack_1 = 6311,
            SKILL_VileForlas_Attack_2 = 6312,
            SKILL_VileForlas_Attack_3 = 6313,
            SKILL_VileForlas_TripleAttack = 6314,
            SKILL_Trap_Knockback_1 = 6345,
            /// <summary>
            /// Members with _I and _II suffixes further down carry different IDs from these base
            /// members. A base value cannot be turned into a suffixed one arithmetically.
            /// </summary>
            SKILL_Rupture = 10806,
            SKILL_Penalty = 10807,
            SKILL_Subdue = 10808,
            SKILL_Smash = 10809,
            SKILL_RuptureBlow = 10810,
            SKILL_RuptureBash = 10811,
            SKILL_PenaltyWeight = 10812,
            SKILL_PenaltyTime = 10813,
            SKILL_SubdueResult = 10814,
            SKILL_SubdueBrave = 10815,
            SKILL_SmashRush = 10816,
            SKILL_SmashMark = 10817,
            SKILL_Punish = 10818,
            SKILL_Crush = 10819,
            SKILL_Concentrate = 10820,
            SKILL_Brand = 10821,
            SKILL_PunishBeat = 10822,
            SKILL_PunishShock = 10823,
            SKILL_CrushKill = 10824,
            SKILL_CrushMemory = 10825,
            SKILL_ConcentrateGust = 10826,
            SKILL_ConcentrateResolve = 10827,
            SKILL_BrandScream = 10828,
            SKILL_BrandMark = 10829,
            SKILL_Sacred = 10830,
            SKILL_Judgment = 10831,
            SKILL_Convict = 10832,
            SKILL_Authority = 10833,
            SKILL_SacredEcho = 10834,
            SKILL_SacredExpand = 10835,
            SKILL_JudgmentWave = 10836,
            SKILL_JudgmentThreat = 10837,
            SKILL_ConvictWound = 10838,
            SKILL_ConvictResolve = 10839,
            SKILL_AuthorityProof = 10840,
            SKILL_AuthorityMark = 10841,
            SKILL_Temp_Attack = 14587,
            SKILL_Temp_DoubleAttack = 14588,
            SKILL_Potion_Ultimate_1 = 14825,
            SKILL_Potion_Ultimate_2 = 14826,
            /// <summary>
            /// SKILL_Dragon_TailAttack_2 is 29264, far from this value. The _2 suffix does not mean
            /// this value plus one.
            /// </summary>
            SKILL_Dragon_TailAttack = 17724,
            SKILL_IronJaw_Attack_1 = 24409,
            SKILL_IronJaw_Attack_2 = 24410,
            SKILL_IronJaw_Attack_3 = 24411,
            SKILL_IronJaw_JumpAttack = 24436,
            SKILL_IronJaw_Rush = 24437,
            SKILL_IronJaw_MoveTo = 24438,
            SKILL_IronJaw_MultiRush = 24439,
            SKILL_Beast_Attack_1 = 24467,
            SKILL_Beast_Attack_2 = 24468,
            SKILL_Beast_Attack_3 = 24469,
            SKILL_Cerberus_Attack_1 = 24648,
            SKILL_Cerberus_Attack_2 = 24649,
            SKILL_Cerberus_Attack_3 = 24650,
            SKILL_Cerberus_Bite = 24658,
            SKILL_VileForlas_BreakSword = 24666,
            SKILL_Beast_HackAttack = 24679,
            SKILL_Beast_BackAttack = 24680,
            SKILL_Beast_RockAttack = 24682,
            SKILL_Beast_PhaseAttack = 24700,
            SKILL_Cerberus_FireRoad = 24705,
            SKILL_VileForlas_SeverSword = 24717,
            SKILL_Gargoyle_Attack_1 = 24779,
            SKILL_Gargoyle_Attack_2 = 24780,
            SKILL_Gargoyle_Attack_3 = 24781,
            SKILL_Beast_StompAttack = 24827,
            SKILL_Beast_RampageAttack = 24830,
            SKILL_VileForlas_PhaseAttack = 24912,
            SKILL_Cerberus_HellFire = 28711,
            SKILL_Cerberus_PhaseAttack = 28742,
            SKILL_FleshGolem_Attack_1 = 28833,
            SKILL_FleshGolem_Attack_2 = 28834,
            SKILL_FleshGolem_Attack_3 = 28835,
            SKILL_FleshGolem_DeathGrab = 28866,
            SKILL_FleshGolem_Summon = 28867,
            SKILL_FleshGolem_AcidBlood = 28868,
            SKILL_FleshGolem_Parasite = 28869,
            SKILL_FleshGolem_PhaseAttack = 28870,
            SKILL_Cerberus_TrapAttack = 28895,
            SKILL_GobSorcerer_FireExplosion = 28903,
            SKILL_GobMedic_Blizzard = 28904,
            SKILL_GobGold_Flee = 28906,
            SKILL_GobElectric_Thunderstroke = 29038,
            SKILL_GobSorcerer_Attack_1 = 29039,
            SKILL_GobMedic_Attack_1 = 29040,
            SKILL_GobElectric_Attack_1 = 29041,
            SKILL_Meruem_Attack_1 = 29077,
            SKILL_Meruem_Attack_2 = 29078,
            SKILL_Meruem_Attack_3 = 29079,
            SKILL_Meruem_TeleportAttack = 29080,
            SKILL_Meruem_FlySpear = 29081,
            SKILL_Meruem_ComboSlash = 29082,
            SKILL_Meruem_DeathWing = 29083,
            SKILL_Meruem_PhaseAttack = 29126,
            SKILL_IronJaw_Phase2 = 29147,
            SKILL_GobSorcerer_electric_Attack_1 = 29224,
            SKILL_GodScrap_Attack_1 = 29234,
            SKILL_GodScrap_Attack_2 = 29235,
            SKILL_GodScrap_Attack_3 = 29236,
            SKILL_AllKillMonster = 29255,
            SKILL_Dragon_Attack_1 = 29259,
            SKILL_Dragon_Attack_2 = 29260,
            SKILL_Dragon_Attack_3 = 29261,
            SKILL_Dragon_Wrath = 29262,
            SKILL_Dragon_Howling = 29263,
            /// <summary>
            /// This is not 17724 + 1. Pair members by name, not by value.
            /// </summary>
            SKILL_Dragon_TailAttack_2 = 29264,
            SKILL_Dragon_Breath = 29265,
            SKILL_Dragon_Firequake = 29266,
            SKILL_Golem_Attack_1 = 29318,
            SKILL_Golem_Smash = 29319,
            SKILL_Golem_RockAttack = 29320,
            SKILL_GodScrap_RetreatAttack = 29367,
            SKILL_GodScrap_Guillotine = 29374,
            SKILL_Dragon_TailChop = 29387,
            SKILL_Cobspear_TripleAttack = 29397,
            SKILL_Cobspear_ThrowAttack = 29398,
            SKILL_GoblinGolem_Smash = 29494,
            SKILL_GoblinGolem_RockAttack = 29495,
            SKILL_GoblinGolem_Attack_1 = 29502,
            SKILL_GodScrap_SwordRecover = 29506,
            SKILL_Cob_RushAttack = 29512,
            SKILL_Cob_Attack_1 = 29528,
            SKILL_GodScrap_DimCut = 29582,
            SKILL_GodScrap_DimExplosion = 29583,
            SKILL_Gargoyle_HellFire = 29777,
            SKILL_Gargoyle_CallFire = 29778,
            SKILL_Gargoyle_FireBall_1 = 29779,
            SKILL_Gargoyle_FireBall_2 = 29780,
            SKILL_Gargoyle_PhaseAttack = 29781,
            SKILL_SoulAbyss_Attack_1 = 33725,
            SKILL_SoulAbyss_Attack_2 = 33726,
            SKILL_SoulAbyss_Attack_3 = 33727,
            SKILL_SoulAbyss_RushAttack = 33750,
            SKILL_SoulAbyss_VoidSlash = 33751,
            SKILL_SoulAbyss_PhantomStrike = 33752,
            SKILL_SoulAbyss_AmbushAttack = 33753,
            SKILL_SoulAbyss_Teleport = 34623,
            SKILL_BIGSPIDER_Attack_1 = 35702,
            SKILL_Chantowoo_Attack_1 = 35703,
            SKILL_merion_chaos_Attack_1 = 35704,
            SKILL_merion_Bomb_Attack_1 = 35705,
            SKILL_Merion_Assassin_Attack_1 = 35706,
            SKILL_Merion_ancient_Attack_1 = 35707,
            SKILL_Scorpion_Attack_1 = 35709,
            SKILL_Unsoule_Attack_1 = 35710,
            SKILL_Harpy_Attack_1 = 35711,
            SKILL_Tyranis_Attack_1 = 35712,
            SKILL_Basteroe_Attack_1 = 35713,
            SKILL_SkullThrower_Attack_1 = 35714,
            SKILL_SkullKnight_Attack_1 = 35715,
            SKILL_SkullPrist_Attack_1 = 35716,
            SKILL_Fiend_Attack_1 = 35717,
            SKILL_GolemGuardian_Attack_1 = 35718,
            SKILL_GoldToad_Attack_1 = 35719,
            SKILL_Giant_turtle_br_Attack_1 = 35720,
            SKILL_Homunculus_Attack_1 = 35725,
            SKILL_Floatingmound_Attack_1 = 35727,
            SKILL_Pollutedbear_Attack_1 = 35728,
            SKILL_Paraculus_Attack_1 = 35729,
            SKILL_Rotten_Attack_1 = 35730,
            SKILL_SoulHunger_Attack_1 = 35731,
            SKILL_ronicle_pawn_Attack_1 = 35732,
            SKILL_Ghoul_fanatic_Attack_1 = 35733,
            SKILL_Troll_Attack_1 = 35734,
            SKILL_SpikeSpider_Attack_1 = 35735,
            SKILL_DevilInsect_Attack_1 = 35736,
            SKILL_Bear_Attack_1 = 35737,
            SKILL_SkullBowman_Attack_1 = 35738,
            SKILL_SkullArcher_Attack_1 = 35739,
            SKILL_Soldiercrab_Attack_1 = 36947,
            SKILL_DarkMage_Attack_1 = 39017,
            SKILL_DarkMage_Attack_2 = 39018,
            SKILL_DarkMage_MagicMissile = 39019,
            SKILL_DarkMage_Teleport = 39020,
            SKILL_DarkMage_Summon = 39021,
            SKILL_DarkMage_HellRay = 39022,
            SKILL_DarkMage_DarkRay = 39023,
            SKILL_DarkMage_PhaseAttack = 39024,
            SKILL_Homunculus_Explosion = 39887,
            SKILL_Gob_Attack = 40171,
            SKILL_GobMaster_Attack_1 = 40172,
            SKILL_GobMaster_Attack_2 = 40173,
            SKILL_GobMaster_Attack_3 = 40174,
            SKILL_Kobold_Attack = 40202,
            SKILL_KoboldPawn_Attack = 40203,
            SKILL_KoboldMage_Attack = 40204,
            SKILL_Bats_Attack = 40205,
            SKILL_Creepwarrior_Attack = 40206,
            SKILL_Buffalo_Attack = 40207,
            SKILL_LivingKnight_Attack_1 = 40578,
            SKILL_LivingKnight_Attack_2 = 40579,
            SKILL_LivingKnight_Attack_3 = 40580,
            SKILL_Mumiaz_Attack_1 = 40581,
            SKILL_Mumiaz_MoveingAttack = 40582,
            SKILL_Mumiaz_Rock = 40583,
            SKILL_Soul_Predator_Attack = 40584,
            SKILL_Soul_Predator_Cutter = 40585,
            SKILL_Soul_Predator_Downatt = 40586,
            SKILL_D_Ronicle_pawn_Attack = 40587,
            SKILL_Spiritleech_Attack = 40588,
            SKILL_Pumpkin_Attack = 40889,
            SKILL_Ghoul_Berserker_Attack = 42336,
            SKILL_Rottendead_Attack = 42337,
            SKILL_Ghost_horse_Attack = 42338,
            SKILL_spider03_Attack = 42339,
            SKILL_Spider_Attack = 42340,
            SKILL_Blockadeofspirits_Attack = 42341,
            SKILL_Goblin_worker_Attack = 42342,
            SKILL_Goblin_archer_Attack = 42343,
            SKILL_Goblin_Commander_Attack = 42344,
            SKILL_Goblin_Chief_Attack = 42345,
            SKILL_Goblin_Mage_Attack = 42346,
            SKILL_Evos_Pawn_Attack = 42347,
            SKILL_Evos_chief_Attack = 42348,
            SKILL_Evos_Commander_Attack = 42349,
            SKILL_Evos_Mage_Attack = 42350,
            SKILL_Bat_boss_Attack = 42351,
            SKILL_Bird_Attack = 42352,
            SKILL_Kobold_Commander_Attack = 42353,
            SKILL_Kobold_Chief_Attack = 42354,
            SKILL_Bomb_Attack = 42355,
            SKILL_Hountor_Attack = 42356,
            SKILL_Crescentdeer_Attack = 42357,
            SKILL_Ogre_ATTACK_01 = 42358,
            SKILL_Ogre_ATTACK_02 = 42359,
            SKILL_Ogre_Rush = 42360,
            SKILL_Ogre_Throw = 42361,
            SKILL_Walkingmound_Attack = 42362,
            SKILL_SoulHunger_Skill_1 = 49498,
            SKILL_ChaosMessenger_Attack_1 = 50415,
            SKILL_ChaosMessenger_Attack_2 = 50416,
            SKILL_ChaosMessenger_Attack_3 = 50417,
            SKILL_ChaosMessenger_BladeRush = 50418,
            SKILL_ChaosMessenger_Stamp = 50419,
            SKILL_ChaosMessenger_ComboSlash = 50424,
            SKILL_ChaosMessenger_Whirlwind = 50425,
            SKILL_ChaosMessenger_PhaseAttack = 50468,
            SKILL_ChaosMessenger_Sweep01 = 50528,
            SKILL_ChaosMessenger_Sweep02 = 50529,
            SKILL_Asmo_StemAttack = 50670,
            SKILL_Dragon_Phase2 = 50679,
            SKILL_Dragon_Phase3 = 50680,
            SKILL_Bless = 55589,
            SKILL_Ice_Lance = 55617,
            SKILL_Falling_Rock = 55650,
            SKILL_Gust = 55656,
            SKILL_FireBall = 55708,
            SKILL_Blizzard = 55714,
            SKILL_Freezing = 55723,
            SKILL_Eruption = 55738,
            SKILL_Stalactite = 55748,
            SKILL_FireWall = 55776,
            SKILL_WindStorm = 55786,
            SKILL_Squall = 55835,
            SKILL_CrushGale = 55996,
            SKILL_ConcentrateWind = 56004,
            SKILL_BrandSeal = 56017,
            SKILL_PenaltyMace = 56032,
            SKILL_SubdueChain = 56044,
            SKILL_SmashPrison = 56062,
            SKILL_Dragon_LeaveAttack = 56066,
            SKILL_Scroll_Return = 56707,
            SKILL_Party_Heal = 57038,
            SKILL_Party_Taunt = 57076,
            SKILL_Party_MaxHP = 57077,
            SKILL_Party_CriticalAttack = 57079,
            SKILL_Party_Shield = 57080,
            SKILL_Party_PerfectCritical = 57214,
            SKILL_DarkMage_P_ATTACK_01 = 83712,
            SKILL_DarkMage_P_ATTACK_02 = 83713,
            SKILL_Chaos_Messenger_P_ATTACK_01 = 83714,
            SKILL_Chaos_Messenger_P_ATTACK_02 = 83715,
            SKILL_Chaos_Messenger_P_ATTACK_03 = 83716,
            SKILL_FleshGolem_P_ATTACK_01 = 83717,
            SKILL_FleshGolem_P_ATTACK_02 = 83718,
            SKILL_FleshGolem_P_ATTACK_03 = 83719,
            SKILL_Passive_GoldBoost = 84178,
            SKILL_Passive_ExpBoost = 84179,
            SKILL_Passive_ContributionBoost = 84180,
            SKILL_Rai_Pawn_Attack_01 = 84199,
            SKILL_Rai_Archer_Attack_1 = 84200,
            SKILL_Rai_Magician_Attack_1 = 84201,
            SKILL_Rai_Berserker_Attack_01 = 84202,
            SKILL_Guild_RecyclingofBooty_01 = 84228,
            SKILL_Guild_RecyclingofBooty_02 = 84229,
            SKILL_Guild_RecyclingofBooty_03 = 84230,
            SKILL_Guild_RecyclingofBooty_04 = 84231,
            SKILL_Guild_RecyclingofBooty_05 = 84232,
            SKILL_Guild_BasicCombat_01 = 84233,
            SKILL_Guild_BasicCombat_02 = 84234,
            SKILL_Guild_BasicCombat_03 = 84235,
            SKILL_Guild_BasicCombat_04 = 84236,
            SKILL_Guild_BasicCombat_05 = 84237,
            SKILL_Guild_MonsterPhysiology_01 = 84238,
            SKILL_Guild_MonsterPhysiology_02 = 84239,
            SKILL_Guild_MonsterPhysiology_03 = 84240,
            SKILL_Guild_MonsterPhysiology_04 = 84241,
            SKILL_Guild_MonsterPhysiology_05 = 84242,
            SKILL_Guild_PvpTraining_01 = 84243,
            SKILL_Guild_PvpTraining_02 = 84244,
            SKILL_Guild_PvpTraining_03 = 84245,
            SKILL_Guild_PvpTraining_04 = 84246,
            SKILL_Guild_PvpTraining_05 = 84247,
            SKILL_Guild_SurvivalManual_01 = 84248,
            SKILL_Guild_SurvivalManual_02 = 84249,
            SKILL_Guild_SurvivalManual_03 = 84250,
            SKILL_Guild_SurvivalManual_04 = 84251,
            SKILL_Guild_SurvivalManual_05 = 84252,
            SKILL_Cerberus_FireField = 84638,
            SKILL_Meruem_DespairSpear = 84704,
            SKILL_GobGold_DamageImmune = 84712,
            SKILL_Potion_Dex_Buff_Test = 85588,
            SKILL_RVR_Occupy_Veteran = 85750,
            SKILL_RVR_Occupy_Pride = 85751,
            SKILL_RVR_Occupy_Ruthless = 85752,
            SKILL_RVR_Occupy_Pursuer = 85753,
            SKILL_RVR_Occupy_Recycle = 85754,
            SKILL_RVR_Occupy_WeaknessDetection = 85755,
            SKILL_RVR_Occupy_TemporaryRepair = 85756,
            SKILL_RVR_Occupy_Diligent = 85757,
            SKILL_RVR_Occupy_Supply = 85758,
            SKILL_RVR_Occupy_Stable = 85759,
            SKILL_RVR_Occupy_Altar = 85760,
            SKILL_RVR_Occupy_AncientPower = 85761,
            SKILL_RVR_Occupy_ArtilleryFire = 85889,
            /// <summary>
            /// The name starts with "SkILL" rather than "SKILL". Code that matches names by prefix
            /// or by exact spelling has to use it as written.
            /// </summary>
            SkILL_ALL_Immune = 90798,
            SKILL_InvasionPortal = 96128,
            SKILL_GodScrap_SpawnDown = 99005,
            SKILL_Monster_Statue = 99018,
            SKILL_Monster_All_Immnue = 99019,
            SKILL_Monster_MezImmnue = 99020,
            SKILL_Monster_DamageImmune = 99021,
            SKILL_VileForlas_P_Attack_1 = 106383,
            SKILL_VileForlas_P_Attack_2 = 106384,
            SKILL_VileForlas_P_Attack_3 = 106385,
            SKILL_VileForlas_P_SeverSword = 106386,
            SKILL_Wolf_Attack = 107448,
            SKILL_Polluteddeer_Attack = 107449,
            SKILL_RVR_Occupy_ArtilleryTake = 113242,
            SKILL_ImmuneDodge = 132060,
            SKILL_GunslingerNormalAttack_1 = 147084,
            SKILL_GunslingerNormalAttack_2 = 147085,
            SKILL_ContinuousFire = 147086,
            SKILL_StapFire = 147087,
            SKILL_FireBlindly = 147088,
            SKILL_Slash = 147089,
            SKILL_DubbleShot = 147090,
            SKILL_SpitFire = 147091,
            SKILL_ExplosionShooting = 147092,
            SKILL_Bloodsucking = 147093,
            SKILL_ChaseShot = 147094,
            SKILL_JumpShot = 147095,
            SKILL_RotationalShooting = 147096,
            SKILL_SpinKick = 147097,
            SKILL_Party_SpeedUp = 151419,
            SKILL_Party_SkillCoolTimeDown = 151420,
            SKILL_RVR_Occupy_Veteran_Test = 151469,
            SKILL_RVR_Occupy_Ruthless_Test = 151470,
            SKILL_Arkendfootman_Attack_01 = 152248,
            SKILL_Arkendfootman_Attack_02 = 152273,
            SKILL_Arkendfootman_Shieldattack = 152274,
            SKILL_Arkendfootman_Footattack = 152275,
            SKILL_footman_Attack_01 = 152321,
            SKILL_footman_Attack_02 = 152322,
            SKILL_footman_Shieldattack = 152323,
            SKILL_footman_Footattack = 152324,
            SKILL_ArkendCaptain_Attack_01 = 152365,
            SKILL_ArkendCaptain_Attack_02 = 152366,
            SKILL_ArkendCaptain_Skillattack = 152367,
            SKILL_ArkendCaptain_Footattack = 152368,
            SKILL_Arena_Crown = 169518,
            SKILL_Revive_Immune = 183970,
            SKILL_Fairy01_Skill02 = 184301,
            SKILL_Fairy02_Skill02 = 184303,
            SKILL_Fairy03_Skill02 = 184305,
            SKILL_Fairy04_Skill02 = 184307,
            SKILL_Fairy05_Skill02 = 184309,
            SKILL_VileForlas_P_BreakSword = 186124,
            SKILL_VileForlas_P_DarkWave = 186125,

            /// <summary>
            /// Each fairy has four consecutive level IDs. For example, Fairy01 runs 190701 to
            /// 190704 and Fairy02 starts at 190705, which is 190701 + 4. The Skill02 IDs above step
            /// by 2 instead: 184301, 184303, 184305.
            /// </summary>
            SKILL_Fairy01_Skill01_LV1 = 190701,
            SKILL_Fairy01_Skill01_LV2 = 190702,
            SKILL_Fairy01_Skill01_LV3 = 190703,
            SKILL_Fairy01_Skill01_LV4 = 190704,
            SKILL_Fairy02_Skill01_LV1 = 190705,
            SKILL_Fairy02_Skill01_LV2 = 190706,
            SKILL_Fairy02_Skill01_LV3 = 190707,
            SKILL_Fairy02_Skill01_LV4 = 190708,
            SKILL_Fairy03_Skill01_LV1 = 190709,
            SKILL_Fairy03_Skill01_LV2 = 190710,
            SKILL_Fairy03_Skill01_LV3 = 190711,
            SKILL_Fairy03_Skill01_LV4 = 190712,
            SKILL_Fairy04_Skill01_LV1 = 190713,
            SKILL_Fairy04_Skill01_LV2 = 190714,
            SKILL_Fairy04_Skill01_LV3 = 190715,
            SKILL_Fairy04_Skill01_LV4 = 190716,
            SKILL_Fairy05_Skill01_LV1 = 190717,
            SKILL_Fairy05_Skill01_LV2 = 190718,
            SKILL_Fairy05_Skill01_LV3 = 190719,
            SKILL_Fairy05_Skill01_LV4 = 190720,

            SKILL_Passive_RecoveryBoost = 197092,
            SKILL_Soldiercrab_Attack_2 = 214870,
            SKILL_DevilInsect_Attack_2 = 214878,
            SKILL_SkullThrower_Attack_2 = 214884,
            SKILL_Invisible = 214921,     // 무적.
            SKILL_Rotten_Attack_2 = 248591,
            SKILL_Arena_EscapePenalty = 250761,         // 투기장 이탈 패널티.
            SKILL_Blockadeofspirits_Attack_Big = 263065,         // 소환된 몬스터 전용. 망령의 방벽
            SKILL_Evos_chief_Attack_Big = 263066,         // 소환된 몬스터 전용. 이보스촌장
            SKILL_Evos_Commander_Attack_Big = 263067,         // 소환된 몬스터 전용. 이보스대장
            SKILL_Evos_Pawn_Attack_Big = 263068,         // 소환된 몬스터 전용. 이보스추종자
            SKILL_Goblin_Chief_Attack_Big = 263069,         // 소환된 몬스터 전용. 고블린우두머리
            SKILL_Goblin_Commander_Attack_Big = 263070,         // 소환된 몬스터 전용. 고블린 지휘관
            SKILL_Goblin_worker_Attack_Big = 263071,         // 소환된 몬스터 전용. 고블린 광산일꾼
            SKILL_GobElectric_Attack_2 = 293557,         // 번개 고블린 스킬 2
            SKILL_Cob_3HIT = 298587,
            SKILL_Cob_EARTHQUAKE = 298588,
            SKILL_Cobspear_TORNADO = 298589,
            SKILL_LivingAxe_SKILL1 = 298630,
            SKILL_LivingAxe_SKILL2 = 298631,
            SKILL_LivingAxe_Shield_SKILL1 = 298632,
            SKILL_LivingAxe_Shield_SKILL2 = 298633,
            SKILL_LivingAxe_Thonze_JUMP_ATTACK = 298634,
            SKILL_LivingAxe_Thonze_SKILL1 = 298635,
            SKILL_LivingAxe_Thonze_SKILL2 = 298636,
            SKILL_Scorpion_TAILATTACK = 298681,
            SKILL_Unsoule_SKILL1 = 298682,
            SKILL_Unsoule_SKILL2 = 298683,
            SKILL_Unsoule_SKILL3 = 298684,
            SKILL_Troll_Attack_2 = 298685,
            SKILL_Troll_EARTHQUAKE = 298686,
            SKILL_Walkingmound_SKILL = 298687,
            SKILL_Spider01_Attack = 298688,
            SKILL_Spider02_Attack = 298689,
            /// <summary>
            /// Gold and Exp boosts alternate, with Gold taking the even values in this run. The
            /// numeric suffix is a percentage label in the name, not the ID step. For example,
            /// GoldBoost_100 is 298768 and GoldBoost_50 is 298770.
            /// </summary>
            SKILL_HotTime_GoldBoost_100 = 298768,
            SKILL_HotTime_ExpBoost_100 = 298769,
            SKILL_HotTime_GoldBoost_50 = 298770,
            SKILL_HotTime_ExpBoost_50 = 298771,
            SKILL_HotTime_GoldBoost_40 = 298772,
            SKILL_HotTime_ExpBoost_40 = 298773,
            SKILL_HotTime_GoldBoost_30 = 298774,
            SKILL_HotTime_ExpBoost_30 = 298775,
            SKILL_HotTime_GoldBoost_20 = 298776,
            SKILL_HotTime_ExpBoost_20 = 298777,
            SKILL_HotTime_GoldBoost_10 = 298778,
            SKILL_HotTime_ExpBoost_10 = 298779,
            /// <summary>
            /// The N, B and E grades repeat in blocks of three per item type from 298969 to 298992.
            /// For example, Scroll_HP_N_1 is 298981 and Scroll_HP_E_1 is 298983.
            /// </summary>
            SKILL_Potion_HP_Dot_N_1 = 298969,
            SKILL_HolyWater_HP_Ratio_N_1 = 298970,
            SKILL_Cure_HP_Ratio_N_1 = 298971,
            SKILL_Potion_HP_Dot_B_1 = 298972,
            SKILL_HolyWater_HP_Ratio_B_1 = 298973,
            SKILL_Cure_HP_Ratio_B_1 = 298974,
            SKILL_Potion_HP_Dot_E_1 = 298975,
            SKILL_HolyWater_HP_Ratio_E_1 = 298976,
            SKILL_Cure_HP_Ratio_E_1 = 298977,
            SKILL_Scroll_Defense_N_1 = 298978,
            SKILL_Scroll_Defense_B_1 = 298979,
            SKILL_Scroll_Defense_E_1 = 298980,
            SKILL_Scroll_HP_N_1 = 298981,
            SKILL_Scroll_HP_B_1 = 298982,
            SKILL_Scroll_HP_E_1 = 298983,
            SKILL_Scroll_Pierce_N_1 = 298984,
            SKILL_Scroll_Pierce_B_1 = 298985,
            SKILL_Scroll_Pierce_E_1 = 298986,
            SKILL_Scroll_Critical_N_1 = 298987,
            SKILL_Scroll_Critical_B_1 = 298988,
            SKILL_Scroll_Critical_E_1 = 298989,
            SKILL_MagicStone_N_1 = 298990,
            SKILL_MagicStone_B_1 = 298991,
            SKILL_MagicStone_E_1 = 298992,
            SKILL_Chantowoo_DROPKICK = 299317,
            SKILL_Chantowoo_KICK = 299318,
            SKILL_Bear_SKILL_1 = 299319,
            SKILL_DarkMage_P_Darkwave = 299904,
            SKILL_DarkMage_P_DarkRay = 299905,
            SKILL_DarkMage_P_ManaCharging = 299999,
            SKILL_SoulAbyss_P_Attack1 = 300026,
            SKILL_SoulAbyss_P_Attack2 = 300027,
            SKILL_SoulAbyss_P_Attack3 = 300028,
            SKILL_Chaos_Messenger_P_Across = 300065,
            SKILL_FleshGolem_P_Bloodspit = 300066,
            SKILL_FleshGolem_P_Acid = 300067,
            SKILL_SoulAbyss_P_AmbushAttack = 300068,
            SKILL_Chaos_Messenger_P_Stamp = 308992,
            SKILL_Passive_AttackSpeedBoost = 316464,
            SKILL_Passive_MoveSpeedBoost = 316465,
            SKILL_Passive_SkillCoolDownBoost = 316466,
            SKILL_Scroll_ExpBoost_1 = 322078,
            SKILL_Scroll_ExpBoost_2 = 322079,
            SKILL_Scroll_GoldBoost_1 = 322080,
            SKILL_Scroll_GoldBoost_2 = 322081,
            SKILL_HolyWater_HP_Ratio_B_2 = 322762,
            SKILL_Scroll_ExpBoost_3 = 323966,
            SKILL_Scroll_GoldBoost_3 = 323967,

            SKILL_Escape_Cooltime = 734997,

            SKILL_Menaturant_Lhadre_Attack_1 = 735651,  // 메나투란 - 라드레(기본공격)
            SKILL_Menaturant_Lhadre_Attack_2 = 735652,  // 메나투란 - 라드레(스킬1)
            SKILL_Menaturant_Lhadre_Attack_3 = 735653,  // 메나투란 - 라드레(스킬2)

            SKILL_Menaturant_Lhadre_Chew = 735923,  // 메나투란 - 라드레(씹기)
            SKILL_Menaturant_Lhadre_DeathSmog = 735940,  // 메나투란 - 라드레(데스포그)
            SKILL_Menaturant_Lhadre_LickAttack = 736018,  // 메나투란 - 라드레(핥기)
            SKILL_Menaturant_Lhadre_PoisonExplosion = 736078,  // 메나투란 - 라드레(독성폭발)
            SKILL_Menaturant_Lhadre_Doom = 736079,  // 메나투란 - 라드레(못해세계)
            SKILL_Menaturant_Lhadre_Phase2 = 736080,  // 메나투란 - 라드레(페이즈 2)

            SKILL_HolyWater_HP_Ratio_B_3 = 736774,  // 용사의 포상(신성한 물 - 기존)
            SKILL_HolyWater_HP_Ratio_B_4 = 736775,  // 힘수숙 포상(신성한 물 - 변경)
            SKILL_Xmas_Scroll_1 = 736776,  // 크리스마스(주문서 - 경험치) 
            SKILL_Xmas_Scroll_2 = 736777,  // 크리스마스(주문서 - 골드)
            SKILL_NewYear_Scroll_1 = 736778,  // 2022년 신년(주문서 - 경험치)
            SKILL_NewYear_Scroll_2 = 736779,  // 2022년 신년(주문서 - 골드)
            SKILL_MagicStone_B_2 = 736780,  // 용사의 포상(상급 마력의 돌)
            SKILL_MagicStone_B_3 = 736781,  // 해피밸리-크리스마스(경험치 + 골드)
            SKILL_FireCracker_01 = 736782,  // 화약 소환수(신년)
            SKILL_FireCracker_02 = 736783,  // 화약 소환수(정월 대보름)
            SKILL_FireCracker_03 = 736784,  // 화약 소환수(추석)
            SKILL_FireCracker_Xmas_01 = 736785,  // 화약 소환수(12월 전용)
            SKILL_FireCracker_Snow_01 = 736786,  // 화약 소환수(2월 전용)

            SKILL_Gargoyle_R_FireWave = 736912, // 가고일 프로모션 스킬(화염의 폭포)
            SKILL_Gargoyle_R_Attack_1 = 736917, // 가고일 Attack_01

            SKILL_Menaturant_Lhadre_Phase3 = 738590, // 메나투란 - 라드레(페이즈 3)
            SKILL_Gargoyle_R_HellWave = 738591, // 가고일 프로모션 스킬(지옥의 밀물)
            SKILL_Gargoyle_R_Attack_2 = 739053, // 가고일 Attack_02
            SKILL_Gargoyle_R_Attack_3 = 739054, // 가고일 Attack_04
            SKILL_Gargoyle_R_Explosion = 739055, // 가고일 프로모션 스킬(기본형)
            SKILL_Gargoyle_R_Meteo = 739056, // 가고일 프로모션 스킬(용암의 폭우)
            SKILL_Gargoyle_R_Destroy = 739057, // 가고일 프로모션 스킬(익시드)
            SKILL_GodScrap_R_Attack_1 = 739101, // 칼날치 신병기(도약 발사포)
            SKILL_GodScrap_R_Attack_2 = 739102, // 칼날치 신병기(도약 베기)
            SKILL_GodScrap_R_Attack_3 = 739103, // 칼날치 신병기(리턴 어택)
            SKILL_GodScrap_R_Guillotine = 739104, // 칼날치 신병기(캐논 발사)
            SKILL_GodScrap_R_Explosion = 739105, // 칼날치 신병기(캐논 발사 후 소환 몬스터 터질때 넉백)
            SKILL_GodScrap_R_DimensionCut = 739106, // 칼날치 신병기(팔이 잘림)
            SKILL_Armored_Knight_Attack_1 = 739903, // 무장 기사 Attack_1
            SKILL_Bee_Attack_1 = 739904, // 가시독침벌
            SKILL_Bug_Attack_1 = 739945, // 말굽가면벌레 Attack_1
            SKILL_FireCracker_04 = 740301, // 빌밸리(화약 소환수)
            SKILL_GodScrap_R_DivineSword = 741299, // 칼날치 신병기(신검 투척)
            SKILL_FollowerAbyss_Attack_1 = 749368,
            SKILL_ElementalDark_Attack_1 = 749369,  // 어둠의 나이저 - 일반 공격
            SKILL_FollowerAbyss_Attack_2 = 749452,
            SKILL_FollowerAbyss_SKILL_1 = 749453,  // 어둠의 따르미

            SKILL_Arkend_Attack_1 = 755738, // 아크렌트 우두머리 첫번째 스킬(기본공격)
            SKILL_Arkend_Attack_2 = 755739, // 아크렌트 우두머리 첫번째 스킬(기본공격)
            SKILL_Arkend_Attack_3 = 755740, // 아크렌트 우두머리 첫번째 스킬(기본공격)
            SKILL_Bear_B1_Attack_1 = 755798, // 빌리지밸리 곰 - 기본 공격
            SKILL_Bear_B1_SKILL_1 = 755799, // 빌리지밸리 곰 - 스킬 1(곰 방어 및 공격력 증가)
            SKILL_Beast_B1_Attack_1 = 755800, // 아누비스의 무덤 - 몬스터(맹수) - 기본 공격
            SKILL_Beast_B1_SKILL_1 = 755801, // 아누비스의 무덤 - 몬스터(갑옷맹수) - 전방향 공격
            SKILL_Blockadeofspirits_B1_Attack_1 = 755802, // 고블린광산 레드존 - 망령의 방벽 - 기본 공격
            SKILL_Blockadeofspirits_B1_SKILL_1 = 755803, // 고블린광산 레드존 - 망령의 방벽 - 스킬 1(운석 공격)
            SKILL_FleshGolem_B3_Attack_1 = 755804, // 고블린광산 블루존 - 고기골렘 기본 공격
            SKILL_FleshGolem_B3_SKILL_1 = 755805, // 고블린광산 블루존 - 고기골렘 스킬 1(폭발)
            SKILL_Arkend_Teleport_1 = 755896, // 아크렌트 전조1
            SKILL_Arkend_Teleport_2 = 755897, // 아크렌트 전조2
            SKILL_Arkend_DeadLightning = 755898, // 벼락 - 데드라이트닝
            SKILL_Arkend_DownfallLightning = 755899, // 벼락 - 다운폴라이트닝
            SKILL_Arkend_JudgeLightning = 755900, // 벼락 - 저지먼라이트닝
            SKILL_Arkend_Fury = 755901, // 진 첫등장

            SKILL_Belzabub_Attack_1 = 756751, // 벨자브 기본 스킬
            SKILL_Belzabub_Attack_2 = 756752, // 벨자브 기본 스킬
            SKILL_Belzabub_Attack_3 = 756753, // 벨자브 기본 스킬
            SKILL_Belzabub_Jump_1 = 756754, // 벨자브 점프1
            SKILL_Belzabub_Jump_2 = 756755, // 벨자브 점프2
            SKILL_Belzabub_DeadSword = 756756, // 벨자브 소드-데드
            SKILL_Belzabub_DownfallSword = 756757, // 벨자브 소드-다운폴
            SKILL_Belzabub_JudgeSword = 756758, // 벨자브 소드-저지먼트


            SKILL_Belzabub_Wakeup = 756759, // 벨자브 각성

            /// <summary>
            /// LV5 and LV6 of this fairy are 767622 and 767623, not 757815 and 757816. The value
            /// 757815 is SKILL_Fairy06_Skill02, so LV1 + 4 does not give LV5.
            /// </summary>
            SKILL_Fairy06_Skill01_LV1 = 757811,  // 아크렌트의 퍼펫
            SKILL_Fairy06_Skill01_LV2 = 757812,  // 스킬 공격(물
            SKILL_Fairy06_Skill01_LV3 = 757813,  // 스킬공격(화염)
            SKILL_Fairy06_Skill01_LV4 = 757814,  // 스킬공격(지)
            SKILL_Fairy06_Skill02 = 757815,  // 아크렌트 전용

            SKILL_ArkendCaptain_Stunattack = 758277, // 아크렌드 스턴

            // 이벤트 스킬
            SKILL_Spring_Cookie_01 = 761440,  // 옵스 : 쿠키 더미(봄 이벤트)
            SKILL_Spring_Cookie_02 = 761441,  // 용갑 : 쿠키 더미(봄 이벤트)
            SKILL_FireCracker_Spring_01 = 761442,  // 화약 소환수(봄)
            SKILL_AprilFoolsday_01 = 761443,  // 4월 1일 만우절(경험치)
            SKILL_AprilFoolsday_02 = 761444,  // 4월 1일 만우절(골드)

            SKILL_OrientalCherry_Attack = 762339, // 벚나무 몬스터 - 기본 공격
            SKILL_OrientalCherry_Storm = 762340, // 벚나무 몬스터 - 벚꽃난무
            SKILL_OrientalCherry_Violation = 762341, // 벚나무 몬스터 - 벚꽃난무/강탈

            SKILL_Arkend_RangeAttack_1 = 762639, // 아크렌트(1페이즈 원거리 공격 - 나이저) 서브 계정에서 사용하는 스킬로 변경됨, 정상계정에서 사용하지 않음
            SKILL_Arkend_RangeAttack_2 = 762640, // 아크렌트(1페이즈 원거리 공격 - 나이저) 서브 계정에서 사용하는 스킬로 변경됨, 정상계정에서 사용하지 않음
            SKILL_Arkend_RangeAttack_3 = 762641, // 아크렌트(1페이즈 원거리 공격 - 나이저) 서브 계정에서 사용하는 스킬로 변경됨, 정상계정에서 사용하지 않음
            SKILL_Belzabub_RangeAttack_1 = 762642, // 벨자브(2페이즈 원거리 공격 - 총기) 서브 계정에서 사용하는 스킬로 변경됨, 정상계정에서 사용하지 않음
            SKILL_Belzabub_RangeAttack_2 = 762643, // 벨자브(2페이즈 원거리 공격 - 총기) 서브 계정에서 사용하는 스킬로 변경됨, 정상계정에서 사용하지 않음 ㅡ 2타
            SKILL_Belzabub_RangeAttack_3 = 762644, // 벨자브(2페이즈 원거리 공격 - 총기) 서브 계정에서 사용하는 스킬로 변경됨, 정상계정에서 사용하지 않음 ㅡ 3타

            SKILL_Belzabub_Wakeup_GreatBattle = 764020, // 벨자브 - 각성

            SKILL_Arkend_Fury_GreatBattle = 764039, // 아크렌트 - 광폭 활성화   

            SKILL_HolyWater_HP_Ratio_B_5 = 764290,  // 용사의 포상(신성한 물 - 기존)
            SKILL_UltraMan_Scroll_1 = 764291,  // 울트라맨-베리얼(주문서 - 경험치)
            SKILL_UltraMan_Scroll_2 = 764292,  // 울트라맨-베리얼(주문서 - 골드)
            SKILL_MagicStone_B_4 = 764293,  // 용사의 포상(상급 마력의 돌)

            SKILL_Adacic_Attack_1 = 764524,   // 아다키: 기본 공격_1
            SKILL_Adacic_Attack_2 = 764525,   // 아다키: 기본 공격_2
            SKILL_Adacic_Range_Attack_1 = 764526, // 아다키: 원거리 기본 공격

            SKILL_Adado_Attack_1 = 764527,   // 아다도: 기본 공격_1
            SKILL_Adado_ComboAttack = 764528,   // 아다도 콤보 공격
            SKILL_Adado_Madness = 764529,   // 아다도 광기

            SKILL_Blackking_Attack_1 = 764530,  // 검은 제왕: 기본 공격_1
            SKILL_Blackking_TailSmash = 764531,  // 검은 제왕: 꼬리 강타
            SKILL_Blackking_SoundWave = 764532,  // 검은 제왕: 음파

            SKILL_AceKiller_Attack_1 = 764533, // 에이스 킬러: 기본공격_1
            SKILL_AceKiller_GunShot = 764534,  // 에이스 킬러: 권총 난사
            SKILL_AceKiller_Rush = 764535,  // 에이스 킬러: 돌진
            SKILL_AceKiller_MegaRush = 764536,  // 에이스 킬러: 메가 돌진
            SKILL_AceKiller_RayShower = 764537,  // 에이스 킬러: 레이저 샤워

            SKILL_Potion_HP_Dot_Q_1 = 767549, // 포션(도트) (퀘스트)
            SKILL_HolyWater_HP_Ratio_Q_1 = 767550, // 신성한 물 (퀘스트)
            SKILL_Cure_HP_Ratio_Q_1 = 767551, // 치료주문서 (퀘스트)
            SKILL_Scroll_Defense_Q_1 = 767552, // 방어력주문서 (퀘스트)
            SKILL_Scroll_HP_Q_1 = 767553, // 생명력주문서 (퀘스트)
            SKILL_Scroll_Pierce_Q_1 = 767554, // 관통력주문서 (퀘스트)
            SKILL_Scroll_Critical_Q_1 = 767555, // 치명타주문서 (퀘스트)
            SKILL_MagicStone_Q_1 = 767556, // 원정대 스테미나 회복 주문서

            /// <summary>
            /// These continue the Fairy06 levels even though they are far from LV1 to LV4.
            /// </summary>
            SKILL_Fairy06_Skill01_LV5 = 767622,  // 아크렌트의 퍼펫5        
            SKILL_Fairy06_Skill01_LV6 = 767623,  // 아크렌트의 퍼펫6
            SKILL_UnionRaid_GoldBoost_100 = 769706, // 원정대 골드 부스터
            SKILL_UnionRaid_ExpBoost_100 = 769707, // 원정대 경험치부스터
            SKILL_UnionRaid_GoldBoost_30 = 769708, // 원정대 골드 부스터(경험치 미획득)
            SKILL_UnionRaid_ExpBoost_30 = 769709, // 원정대 경험치 부스터(골드 미획득)

            /// <summary>
            /// These members use the "Skill_" prefix instead of "SKILL_". Name-based matching must
            /// treat both spellings.
            /// </summary>
            Skill_Infinity_Guardian = 780547,
            Skill_Infinity_Mockery = 780548,
            Skill_Infinity_HawkSight = 780549,
            Skill_Infinity_WeaponForge = 780550,
            Skill_Infinity_FireBless = 780551,
            Skill_Infinity_ProtectOfNatural = 780552,
            Skill_Infinity_Heartily = 780553,
            Skill_Infinity_Intense = 780554,

            SKILL_Arkendfootman_Archer_Attack_1 = 798945, // 아크렌드 활 기본 공격
            SKILL_DarkMage_P_AnnihilationRay = 799561, // PVP 몬스터 스킬
            SKILL_VileForlas_P_DarkSever = 799589, // 팔콘 PVP 몬스터 스킬
            SKILL_Arkendfootman_Archer_Attack_2 = 804646, // 아크렌트 전용 스킬
            SKILL_Chaos_Messenger_P_Jump = 804741, // 이벤트용 팅키 점핑 어택
            SKILL_Chaos_Messenger_P_ComboSlash = 804742, // 이벤트용 팅키 콤보 베기
            SKILL_FleshGolem_Backsweep = 804764, // 이벤트용 핸드곰 조각 부수기 스킬
            SKILL_FleshGolem_Destroy_01 = 804765, // 이벤트용 핸드곰 스킬(우)
            SKILL_FleshGolem_Destroy_02 = 804766, // 이벤트용 핸드곰 스킬(좌)
            SKILL_Scroll_ExpBoost_1_02 = 804806,
            SKILL_Scroll_ExpBoost_2_02 = 804807,
            SKILL_Scroll_GoldBoost_1_02 = 804808,
            SKILL_Scroll_GoldBoost_2_02 = 804809,
            SKILL_SoulAbyss_P_Blink = 805313, // 이벤트용 다그치 스킬
            SKILL_SoulAbyss_P_PhantomStrike = 805314, // 이벤트용 다그치 스킬
            SKILL_SoulAbyss_P_MoonSlash = 805331, // 이벤트용 다그치 스킬

            SKILL_Fairy07_Skill01_LV1 = 805647,  // 시대타파 전령용 나이저
            SKILL_Fairy07_Skill01_LV2 = 805648,  // 스킬공격(물
            SKILL_Fairy07_Skill01_LV3 = 805649,  // 스킬공격(화염)
            SKILL_Fairy07_Skill01_LV4 = 805650,  // 스킬공격(지)
            SKILL_Fairy07_Skill02 = 805651,  // 시대타파 전령 전용

            /// <summary>
            /// These continue the Fairy07 levels at 810136 rather than after 805650. The value
            /// 805651 is already SKILL_Fairy07_Skill02.
            /// </summary>
            SKILL_Fairy07_Skill01_LV5 = 810136,  // 알파니아의 용감한 퍼펫
            SKILL_Fairy07_Skill01_LV6 = 810137,  // 파티원 속도 증가

            SKILL_Unique_Lightning_Stun_01 = 811748,        // 이벤트용 유니크 몬스터 스턴 스킬.
            SKILL_Unique_EarthQuake_01 = 811749,        // 이벤트용 유니크 몬스터 지진 스킬.
            SKILL_Unique_Vampire_01 = 811750,        // 이벤트용 유니크 몬스터 피빨기 스킬.
            SKILL_Unique_HardDamage_01 = 811751,        // 이벤트용 유니크 몬스터 번개 스킬.
            SKILL_Unique_BossKill_01 = 811752,        // 이벤트용 유니크 몬스터 보스 1방 스킬.
            SKILL_Mumiaz_DamageImmune = 812941, // 피지컬 뮤미아즈 스킬 무적.
            SKILL_Menaturant_Lhadre_ChewChew = 813013,  // 메나투란 - 라드레(얍냠냠)
            SKILL_Menaturant_Lhadre_Hide = 813045,  // 메나투란 - 라드레(숨기)
            SKILL_Unique_Test1 = 813060,        // 유니크 옵션 테스트 스킬1
            SKILL_Unique_Test2 = 813061,        // 유니크 옵션 테스트 스킬2
            SKILL_Unique_Test3 = 813062,        // 유니크 옵션 테스트 스킬3
            SKILL_Unique_Test4 = 813063,        // 유니크 옵션 테스트 스킬4
            SKILL_Unique_Test5 = 813064,        // 유니크 옵션 테스트 스킬5
            SKILL_Unique_Test6 = 813065,        // 유니크 옵션 테스트 스킬6
            SKILL_Menaturant_Lhadre_PoisonAsterism = 813161,    // 노원별 이벤트.
            SKILL_Sacrifice_Monster_Buff_1 = 813471,        // 제물진화 몬스터 버프1
            SKILL_Sacrifice_Monster_Buff_2 = 813472,        // 제물진화 몬스터 버프2
            SKILL_Sacrifice_Monster_Buff_3 = 813473,        // 제물진화 몬스터 버프3
            SKILL_Unique_Lighting = 813567,
            SKILL_Unique_Thorn = 813568,
            SKILL_Unique_OverPower = 813569,
            SKILL_Unique_OverDrive = 813571,
            SKILL_Unique_Cold = 813740,
            SKILL_Blockadeofspirits_meteor = 813772,    // 망령의 방벽 몬스터 스킬(기본 공격 운석.)
            SKILL_Blockadeofspirits_Slowdown = 813791,  // 망령의 방벽 몬스터 스킬.(10초동안 주변 이동속도 감소.

            /// <summary>
            /// This fairy's six levels are consecutive from 820166. Skill02 follows directly at
            /// 820172.
            /// </summary>
            SKILL_Fairy08_Skill01_LV1 = 820166,  // 아라곤의 들러리 요정 Skill01 LV1
            SKILL_Fairy08_Skill01_LV2 = 820167,  // 아라곤의 들러리 요정 Skill01 LV2
            SKILL_Fairy08_Skill01_LV3 = 820168,  // 아라곤의 들러리 요정 Skill01 LV3
            SKILL_Fairy08_Skill01_LV4 = 820169,  // 아라곤의 들러리 요정 Skill01 LV4
            SKILL_Fairy08_Skill01_LV5 = 820170,  // 아라곤의 들러리 요정 Skill01 LV5
            SKILL_Fairy08_Skill01_LV6 = 820171,  // 아라곤의 들러리 요정 Skill01 LV6
            SKILL_Fairy08_Skill02 = 820172,  // 아라곤의 들러리 요정 Skill02

            SKILL_Revive_Blessing1 = 824305,    // (이벤트)용사의부활 축복.         (+30분, 경험치 +130%, 골드 +60%), 몬스터 약화 X
            SKILL_Revive_Blessing2 = 824306,    // (이벤트)용사의부활 축복+          (+30분, 경험치 +145%, 골드 +75%), 몬스터 약화 30%
            SKILL_Revive_Blessing3 = 824307,    // (이벤트)용사의부활 축복++         (+30분, 경험치 +160%, 골드 +90%), 몬스터 약화 50%
            SKILL_Revive_Blessing4 = 824308,    // (이벤트)용사의부활 축복+++        (+30분, 경험치 +175%, 골드 +105%), 몬스터 약화 70%
            SKILL_Revive_Blessing5 = 824309,    // (이벤트)용사의부활 축복++++       (+30분, 경험치 +200%, 골드 +130%), 몬스터 약화 99%.
            SKILL_Revenge_RVR1 = 824310,    // (이벤트)복수의 축복.             (+30분, 경험치 +50%, 골드 +50%), 몬스터 약화 X (레인보우 바)
            SKILL_Revenge_RVR2 = 824311,    // (이벤트)복수의 축복 +            (+30분, 경험치 +65%, 골드 +65%), 몬스터 약화 30%
            SKILL_Revenge_RVR3 = 824312,    // (이벤트)복수의 축복 ++           (+30분, 경험치 +80%, 골드 +80%), 몬스터 약화 50%
            SKILL_Revenge_RVR4 = 824313,    // (이벤트)복수의 축복 +++          (+30분, 경험치 +95%, 골드 +95%), 몬스터 약화 70%
            SKILL_Revenge_RVR5 = 824314,    // (이벤트)복수의 축복 ++++         (+30분, 경험치 +115%, 골드 +115%), 몬스터 약화 99%.            
            SKILL_GreatBattle_DamageImmune = 824397,

            SKILL_RVR_Occupy_Heal = 824571, // 레이드 7R 회복 13m

            /* 자폭용 몬스터 */
            SKILL_Bomb_Explosion = 826154,

            /* 트롤블럭 몬스터 - 논타겟, 논어그로 */
            SKILL_Troll_B_EARTHQUAKE = 826168,
            SKILL_Troll_B_Poison = 826181,
            SKILL_Troll_B_Attack_1 = 826200,
            SKILL_Troll_B_Attack_2 = 826201,
            /// <summary>
            /// The value 884420 lies far outside the 8261xx to 8262xx range of the neighbouring
            /// Troll_B members. It sits here only by name grouping.
            /// </summary>
            SKILL_Troll_B_Attack_3_KBD = 884420, // 트롤: 일반 공격 3단 - 넉백 + 다운

            /* 용암드래곤 */
            SKILL_Lavadragon_Attack_1 = 826220,
            SKILL_Lavadragon_Attack_2 = 826221,
            SKILL_Lavadragon_Attack_3 = 826222,
            SKILL_Lavadragon_JumpAttack = 826223,
            SKILL_Lavadragon_Bomb = 826224,
            SKILL_Lavadragon_Bomb_2 = 826225,

            /* 복수의 전쟁 불멸자 */
            SKILL_MythPlus_Immortal = 826862,       // 불멸자.
            SKILL_MythPlus_Heal = 826863,       // 회복.
            SKILL_MythPlus_Dot = 826864,       // D.O.T 20%.
            SKILL_MythPlus_Improve_HPRecovery = 826865,       // HP 회복성능증가. 
            SKILL_MythPlus_Improve_MoveSpeed = 826866,       // 이동속도증가.
            SKILL_MythPlus_Improve_Attack_AttackSpeed = 826867,
            SKILL_MythPlus_SmallHeal = 826869,
            SKILL_MythPlus_Improve_Attack = 826870,
            SKILL_MythPlus_Improve_SmallAttack = 826871,
            SKILL_MythPlus_MultiHeal = 826872,
            SKILL_MythPlus_Improve_AttackAlltime = 826873,
            SKILL_MythPlus_Multi_Improve_Attack = 826874,
            SKILL_MythPlus_Improve_AttackSmall = 827454,
            SKILL_Bomb_SelfExplosion = 828670,      // 자폭러/발모아 몬스터 자폭 100%
            SKILL_ImmuneDodge1 = 833389,      // 이벤트용 회피 스킬.
            SKILL_ImmuneDodge2 = 833390,      // 이벤트용 회피 스킬.
            SKILL_ImmuneDodge3 = 833391,      // 이벤트용 회피 스킬.
            SKILL_ImmuneDodge4 = 833392,      // 이벤트용 회피 스킬.

            /// <summary>
            /// Each block of eight _I IDs is followed by a matching _II block eight higher. For
            /// example, Penalty_I is 847721 and Penalty_II is 847729, and Crush_I is 847737 and
            /// Crush_II is 847745.
            /// </summary>
            SKILL_Penalty_I = 847721,
            SKILL_Rupture_I = 847722,
            SKILL_Subdue_I = 847723,
            SKILL_SmashRush_I = 847724,
            SKILL_RuptureBash_I = 847725,
            SKILL_SubdueResult_I = 847726,
            SKILL_SubdueChain_I = 847727,
            SKILL_PenaltyMace_I = 847728,

            SKILL_Penalty_II = 847729,
            SKILL_Rupture_II = 847730,
            SKILL_Subdue_II = 847731,
            SKILL_SmashRush_II = 847732,
            SKILL_RuptureBash_II = 847733,
            SKILL_SubdueResult_II = 847734,
            SKILL_SubdueChain_II = 847735,
            SKILL_PenaltyMace_II = 847736,

            SKILL_Crush_I = 847737,
            SKILL_Punish_I = 847738,
            SKILL_Concentrate_I = 847739,
            SKILL_BrandSeal_I = 847740,
            SKILL_PunishShock_I = 847741,
            SKILL_CrushKill_I = 847742,
            SKILL_ConcentrateGust_I = 847743,
            SKILL_ConcentrateWind_I = 847744,

            SKILL_Crush_II = 847745,
            SKILL_Punish_II = 847746,
            SKILL_Concentrate_II = 847747,
            SKILL_BrandSeal_II = 847748,
            SKILL_PunishShock_II = 847749,
            SKILL_CrushKill_II = 847750,
            SKILL_ConcentrateGust_II = 847751,
            SKILL_ConcentrateWind_II = 847752,

            SKILL_Gust_I = 847753,
            SKILL_Ice_Lance_I = 847754,
            SKILL_Falling_Rock_I = 847755,
            SKILL_Bless_I = 847756,
            SKILL_FireBall_I = 847757,
            SKILL_Freezing_I = 847758,
            SKILL_Eruption_I = 847759,
            SKILL_Squall_I = 847760,

            /// <summary>
            /// In this block the +8 pairing breaks by name. FireBall_I is 847757, but 847765 is
            /// SKILL_Justice, and 847768 is SKILL_Mage_Bless rather than a Squall_II. Go by the
            /// listed value, not by position.
            /// </summary>
            SKILL_Gust_II = 847761,
            SKILL_Ice_Lance_II = 847762,
            SKILL_Falling_Rock_II = 847763,
            SKILL_Bless_II = 847764,
            SKILL_Justice = 847765,
            SKILL_Freezing_II = 847766,
            SKILL_Eruption_II = 847767,
            SKILL_Mage_Bless = 847768,

            /// <summary>
            /// Gunslinger _I and _II follow the same eight-apart layout, from 847769 to 847776 and
            /// from 847777 to 847784.
            /// </summary>
            SKILL_ContinuousFire_I = 847769,
            SKILL_StapFire_I = 847770,
            SKILL_FireBlindly_I = 847771,
            SKILL_Slash_I = 847772,
            SKILL_SpitFire_I = 847773,
            SKILL_ExplosionShooting_I = 847774,
            SKILL_ChaseShot_I = 847775,
            SKILL_SpinKick_I = 847776,

            SKILL_ContinuousFire_II = 847777,
            SKILL_StapFire_II = 847778,
            SKILL_FireBlindly_II = 847779,
            SKILL_Slash_II = 847780,
            SKILL_SpitFire_II = 847781,
            SKILL_ExplosionShooting_II = 847782,
            SKILL_ChaseShot_II = 847783,
            SKILL_SpinKick_II = 847784,

            SKILL_PVPDamageReduceWater_01 = 854121, //해당 전직에 따른 스킬 테이블의 그룹으로 연산하기 위해 수정사항 있음.
            SKILL_Kymera_Attack_1 = 856805,
            SKILL_Kymera_Attack_2 = 856806,
            SKILL_Rider_Attack_1 = 856807,
            SKILL_Rider_Attack_2 = 856808,
            /// <summary>
            /// The Fairy09 layout matches Fairy06, Fairy07 and Fairy10: four consecutive levels,
            /// then Skill02 at LV1 + 4. For example, 863084 + 4 = 863088.
            /// </summary>
            SKILL_Fairy09_Skill01_LV1 = 863084,  // 세계수의 축복 퍼펫
            SKILL_Fairy09_Skill01_LV2 = 863085,  // 스킬공격(물
            SKILL_Fairy09_Skill01_LV3 = 863086,  // 스킬공격(화염)
            SKILL_Fairy09_Skill01_LV4 = 863087,  // 스킬공격(지)
            SKILL_Fairy09_Skill02 = 863088,  // 세계수의 축복 전용

            SKILL_Scroll_BeyondExpBoost_1 = 866436, // 심연파티 경험치증가30% + 광폭 기본지급 3칸 6시간. 
            SKILL_Scroll_BeyondExpBoost_2 = 866437, // 심연파티 경험치증가50% + 광폭 기본지급 3칸 6시간. 
            SKILL_Scroll_BeyondExpBoost_3 = 866438, // 심연파티 경험치증가70% + 광폭 기본지급 3칸 6시간. 
            SKILL_HotTime_BeyondExpBoost_100 = 866507, // 핫타임 100% . 
            SKILL_HotTime_BeyondExpBoost_50 = 866508, // 핫타임 50% . 
            SKILL_HotTime_BeyondExpBoost_40 = 866509, // 핫타임 40% . 
            SKILL_HotTime_BeyondExpBoost_30 = 866510, // 핫타임 30% . 
            SKILL_HotTime_BeyondExpBoost_20 = 866511, // 핫타임 20% . 
            SKILL_HotTime_BeyondExpBoost_10 = 866512, // 핫타임 10% . 
            SKILL_Scroll_BeyondExpBoost_1_02 = 866563, // 심연파티 경험치 증가 30% + 광폭 기본 지급 3칸 6시간(동일계정 1박스 사용 제한)
            SKILL_Scroll_BeyondExpBoost_2_02 = 866564, // 심연파티 경험치 증가 50% + 광폭 기본 지급 3칸 6시간(동일계정 1박스 사용 제한)
            SKILL_Scroll_BeyondExpBoost_3_02 = 866565, // 심연파티 경험치 증가 80% + 광폭 기본 지급 3칸 6시간(동일계정 1박스 사용 제한)

            SKILL_Scroll_SafeReturn = 866599, // (이벤트) 6월 - 안전한 귀환 주문서.

            /// <summary>
            /// Guild donation buffs come in threes per stat, with consecutive IDs from _01 to _03.
            /// For example, Attack runs 868833 to 868835 and Def starts at 868836.
            /// </summary>
            SKILL_Guild_Donation_Attack_01 = 868833,  // (길드) 공격력 +3%
            SKILL_Guild_Donation_Attack_02 = 868834,  // (길드) 공격력 +6%
            SKILL_Guild_Donation_Attack_03 = 868835,  // (길드) 공격력 +9%

            SKILL_Guild_Donation_Def_01 = 868836,  // (길드) 방어력 +3%
            SKILL_Guild_Donation_Def_02 = 868837,  // (길드) 방어력 +6%
            SKILL_Guild_Donation_Def_03 = 868838,  // (길드) 방어력 +9%

            SKILL_Guild_Donation_SkillAttack_01 = 868839,  // (길드) 스킬 공격 +3%
            SKILL_Guild_Donation_SkillAttack_02 = 868840,  // (길드) 스킬 공격 +6%
            SKILL_Guild_Donation_SkillAttack_03 = 868841,  // (길드) 스킬 공격 +9%

            SKILL_Guild_Donation_PVPAttack_01 = 868842,  // (길드) PVP 공격력 +3%
            SKILL_Guild_Donation_PVPAttack_02 = 868843,  // (길드) PVP 공격력 +6%
            SKILL_Guild_Donation_PVPAttack_03 = 868844,  // (길드) PVP 공격력 +9%

            SKILL_Guild_Donation_PVPDef_01 = 868845,  // (길드) PVP 방어력 +3%
            SKILL_Guild_Donation_PVPDef_02 = 868846,  // (길드) PVP 방어력 +6%
            SKILL_Guild_Donation_PVPDef_03 = 868847,  // (길드) PVP 방어력 +9%

            SKILL_Guild_Donation_CoolTimeDown_01 = 868848,  // (길드) 스킬 쿨타임 -1%
            SKILL_Guild_Donation_CoolTimeDown_02 = 868849,  // (길드) 스킬 쿨타임 -2%
            SKILL_Guild_Donation_CoolTimeDown_03 = 868850,  // (길드) 스킬 쿨타임 -3%

            // MF
            SKILL_Immortal_Unique_GodSpear_Water = 871149,  // +++ [MF 스킬] 신의 창 (물속성)
            SKILL_Immortal_Unique_GodSpear_Wind = 871150,  // +++ [MF 스킬] 신의 창 (바람속성)
            SKILL_Immortal_Unique_GodSpear_Earth = 871151,  // +++ [MF 스킬] 신의 창 (대지속성)
            SKILL_Immortal_Unique_GodSpear_Fire = 871152,  // +++ [MF 스킬] 신의 창 (불속성)
            SKILL_Immortal_Unique_GodSpear_Poison = 871153,  // +++ [MF 스킬] 신의 창 (악속성)
            SKILL_Immortal_Unique_DragonRage_Water = 871154,  // +++ [MF 스킬] 용의 분노 (물속성)
            SKILL_Immortal_Unique_DragonRage_Wind = 871155,  // +++ [MF 스킬] 용의 분노 (바람속성)
            SKILL_Immortal_Unique_DragonRage_Earth = 871156,  // +++ [MF 스킬] 용의 분노 (대지속성)
            SKILL_Immortal_Unique_DragonRage_Fire = 871157,  // +++ [MF 스킬] 용의 분노 (불속성)
            SKILL_Immortal_Unique_DragonRage_Poison = 871158,  // +++ [MF 스킬] 용의 분노 (악속성)
            SKILL_Immortal_Unique_Gluttony_Water = 871159,  // +++ [MF 스킬] 대식 (물속성)
            SKILL_Immortal_Unique_Gluttony_Wind = 871160,  // +++ [MF 스킬] 대식 (바람속성)
            SKILL_Immortal_Unique_Gluttony_Earth = 871161,  // +++ [MF 스킬] 대식 (대지속성)
            SKILL_Immortal_Unique_Gluttony_Fire = 871162,  // +++ [MF 스킬] 대식 (불속성)
            SKILL_Immortal_Unique_Gluttony_Poison = 871163,  // +++ [MF 스킬] 대식 (악속성)

            // Citadel Raid
            SKILL_Berserker_Maid_Attack_1 = 871464,  // [시타델 레이드] 가사도우미(버서커) 기본 공격 1타
            SKILL_Berserker_Maid_Attack_2 = 871465,  // [시타델 레이드] 가사도우미(버서커) 기본 공격 2타
            SKILL_Berserker_Maid_Attack_3 = 871466,  // [시타델 레이드] 가사도우미(버서커) 기본 공격 3타
            SKILL_Berserker_Maid_Attack_4 = 871467,  // [시타델 레이드] 가사도우미(버서커) 기본 공격 4타
            SKILL_Berserker_Maid_Attack_5 = 871485,  // [시타델 레이드] 가사도우미(버서커) 기본 공격 5타
            SKILL_Berserker_Maid_Apocalypse_1 = 871506,  // [시타델 레이드] 가사도우미(버서커) 아포칼립스
            SKILL_Berserker_Maid_Execution_1 = 871507,  // [시타델 레이드] 가사도우미(버서커) 처형의 낫
            SKILL_Berserker_Maid_SpinAttack_1 = 871544,  // [시타델 레이드] 가사도우미(버서커) 회전베기
            SKILL_Berserker_Maid_Push = 871545,  // [시타델 레이드] 가사도우미(버서커) 밀쳐내기
            SKILL_Gunslinger_Viscount_Attack_1 = 871607,  // [시타델 레이드] 자작(거너)
            SKILL_Gunslinger_Viscount_Attack_2 = 871608,  // [시타델 레이드] 자작(거너)
            SKILL_Gunslinger_Viscount_Attack_3 = 871609,  // [시타델 레이드] 자작(거너)
            SKILL_Gunslinger_Viscount_Attack_4 = 871610,  // [시타델 레이드] 자작(거너)
            SKILL_Gunslinger_Viscount_Slash_1 = 871611,  // [시타델 레이드] 자작(거너)
            SKILL_Gunslinger_Viscount_SpinKick = 871612,  // [시타델 레이드] 자작(거너)
            SKILL_Gunslinger_Viscount_SpitFire_1 = 871613,  // [시타델 레이드] 자작(거너)
            SKILL_Gunslinger_Viscount_FireBlindly_1 = 871614,  // [시타델 레이드] 자작(거너)
            SKILL_Gunslinger_Viscount_Dodge_1 = 871797,  // [시타델 레이드] 자작(거너)
            SKILL_Gunslinger_Viscount_Dodge_2 = 871798,  // [시타델 레이드] 자작(거너)
            SKILL_Gunslinger_Viscount_Dodge_3 = 871799,  // [시타델 레이드] 자작(거너)
            SKILL_Chaos_Messenger_Raid_Across = 873077,  // [시타델 레이드] 광전사격(인벤티)
            SKILL_Chaos_Messenger_Raid_Stamp = 873078,  // [시타델 레이드] 유니크몹 전용(발구르기)
            SKILL_Chaos_Messenger_Raid_Jump = 873079,  // [시타델 레이드] 유니크몹 전용(도약공격)
            SKILL_Chaos_Messenger_Raid_ComboSlash = 873080,  // [시타델 레이드] 유니크몹 전용(러쉬)

            SKILL_Equip_Acc_Ring_Chaos_PvPAttack = 873691,  // 무질서 반지 Pvp(유저)공격력
            SKILL_Equip_Acc_Earing_Chaos_BossAttack = 873692,  // 무질서 귀걸이 Boss(몬스터)공격력 증가
            SKILL_Equip_Acc_Necklace_Chaos_Attack = 873693,  // 무질서 목걸이 공격력
            SKILL_Equip_Acc_Ring_Glory_PvPAttack = 873694,  // 영광 반지 Pvp(유저)공격력
            SKILL_Equip_Acc_Earing_Glory_BossAttack = 873695,  // 영광 귀걸이 Boss(몬스터)공격력 증가
            SKILL_Equip_Acc_Necklace_Glory_Attack = 873696,  // 영광 목걸이 공격력

            SKILL_Scroll_Defense_H_1 = 878310, // [방어력 주문서] 후퇴은반지 전용
            SKILL_Scroll_HP_H_1 = 878311, // [생명력 주문서] 후퇴은반지 전용
            SKILL_Scroll_Pierce_H_1 = 878312, // [관통력 주문서] 후퇴은반지 전용
            SKILL_Scroll_Critical_H_1 = 878313, // [치명타 주문서] 후퇴은반지 전용

            SKILL_Scroll_Outlaw_TimeExpand = 880594, // (이벤트) 7월[슝슝쇼핑사] 주간 연장권 (중복사용 불가)
            SKILL_OutLaw_HP_Add_1 = 880647, // 무법자 시스템 몬스터 체력 증가 퓨어 - 핫타임(+100%)
            SKILL_HotTime_OutLawPointBoost_100 = 881267,   // 무법자 어그로 핫타임 스킬 100%
            SKILL_HotTime_OutLawPointBoost_50 = 881268,   // 무법자 어그로 핫타임 스킬 50%
            SKILL_HotTime_OutLawPointBoost_40 = 881269,   // 무법자 어그로 핫타임 스킬 40%
            SKILL_HotTime_OutLawPointBoost_30 = 881270,   // 무법자 어그로 핫타임 스킬 30%
            SKILL_HotTime_OutLawPointBoost_20 = 881271,   // 무법자 어그로 핫타임 스킬 20%
            SKILL_HotTime_OutLawPointBoost_10 = 881272,   // 무법자 어그로 핫타임 스킬 10%
            SKILL_Scroll_OutLawPointBoost_1 = 881273,   //무법자 어그로 증가(체력 회복 증가 30%)
            SKILL_Scroll_OutLawPointBoost_2 = 881274,   //무법자 어그로 증가(체력 회복 증가 50%)
            SKILL_Scroll_OutLawPointBoost_3 = 881275,   //무법자 어그로 증가(체력 회복 증가 70%)
            SKILL_Berserker_Maid_Execution_2 = 884430, // 처형의 낫 - 떨림효과
            SKILL_Fairy10_Skill01_LV1 = 894202,  // 마이프비애 전용
            SKILL_Fairy10_Skill01_LV2 = 894203,  // 스킬공격(물
            SKILL_Fairy10_Skill01_LV3 = 894204,  // 스킬공격(화염)
            SKILL_Fairy10_Skill01_LV4 = 894205,  // 스킬공격(지)
            SKILL_Fairy10_Skill02 = 894206,  // 마이프비애 전용


            // 업적 특성
            SKILL_GrowthAttrbute_FireDefence_Increase = 894568,  // 방어력(불) 획득량 증가                 +100%                제우스 테티스 증표 획득 보상
            SKILL_GrowthAttrbute_Defence_Increase = 894569,  // 방어력(인간) 획득량 증가                +100%                제우스 라이카온 증표 획득 보상
            SKILL_GrowthAttrbute_WaterDefence_Increase = 894570,  // 방어력(물) 획득량 증가                 +100%                제우스 포세이돈 증표 획득 보상
            SKILL_GrowthAttrbute_Vitality_Increase = 894571,  // 생명력 획득량 증가                     +100%                제우스 아르테미스 증표 획득 보상
            SKILL_GrowthAttrbute_BossAttack_Increase = 894572,  // 보스 공격력 획득량 증가                +100%                제우스 헤파이스토스 증표 획득 보상
            SKILL_GrowthAttrbute_PvPAttack_Increase = 894573,  // PVP 공격력 획득량 증가                 +100%                제우스 아테나 증표 획득 보상
            SKILL_GrowthAttrbute_IgnoreAttack_Increase = 894574,  // 방어무시 획득량 증가                   +100%                제우스 아테나 증표 획득 보상
            SKILL_GrowthAttrbute_Attack_Increase = 894575,  // 공격력 증가                            +100%                제우스 아레스 증표 획득 보상
            SKILL_GrowthAttrbute_FireDefence_Decrease = 894576,  // (불)방어력 획득량 감소                 -30%                 제우스 헤르메스 증표 획득 보상
            SKILL_GrowthAttrbute_Vitality_Ratio_Increase = 894592,  // 생명력증가율 획득량 증가               +100%                제우스 아르테미스 증표 획득 보상
            SKILL_GrowthAttrbute_IgnoreAttack_Ratio_Increase = 894593,  // 방어무시율 획득량 증가                 +100%                제우스 아테나 증표 획득 보상
            SKILL_GrowthAttrbute_FireDefence_Ratio_Increase = 894594,  // (불)방어율 획득량 증가                 +100%                제우스 트라이톤 증표 획득 보상

            /// <summary>
            /// Only the _Lv suffix separates these four members. Their values run consecutively
            /// from 905201 to 905204.
            /// </summary>
            SKILL_GrowthAttrbute_Defence_Ratio_Increase_Lv1 = 905201,  // 방어력 증가                Lv1 +300%                 일족 공적 업적 달성 보상
            SKILL_GrowthAttrbute_Defence_Ratio_Increase_Lv2 = 905202,  // (불)방어력 증가             Lv2 +600%                 일족 공적 업적 달성 보상
            SKILL_GrowthAttrbute_Defence_Ratio_Increase_Lv3 = 905203,  // (물)방어력 증가             Lv3 +900%                 일족 공적 업적 달성 보상
            SKILL_GrowthAttrbute_Defence_Ratio_Increase_Lv4 = 905204,  // (풍)방어력 증가             Lv4 +1200%                일족 공적 업적 달성 보상

            SKILL_Scroll_ADSkip_TimeExpand_Forever = 913532,  // (이벤트) 7월[싱글벙글 예식식] 영구 연장권 (중복사용 불가, 차량/리어카/AD 스킵 대상)
            SKILL_Scroll_ADSkip_TimeExpand_Day_15 = 913533,  // (이벤트) 7월[싱글벙글 예식식] 15일 연장권 (중복사용 불가, 차량/리어카/AD 스킵 대상)
            SKILL_Scroll_ADSkip_TimeExpand_Day_14 = 913534,  // (이벤트) 7월[싱글벙글 예식식] 14일 연장권 (중복사용 불가, 차량/리어카/AD 스킵 대상) 
            SKILL_Scroll_ADSkip_TimeExpand_Day_31 = 913535,  // (이벤트) 7월[싱글벙글 예식식] 31일 연장권 (중복사용 불가, 차량/리어카/AD 스킵 대상)
            SKILL_Scroll_ADSkip_TimeExpand_Day_30 = 914113,  // (이벤트) 7월[싱글벙글 예식식] 30일 연장권 (중복사용 불가, 차량/리어카/AD 스킵 대상)

            SKILL_Scroll_GoldBoost_4 = 914114, // (신규) 7월[싱글벙글 예식식] 골드 부스터(2.5시간) (30분 리어카 연계 버프)
            SKILL_Scroll_ExpBoost_4 = 914115, // (신규) 7월[싱글벙글 예식식] 경험치 부스터(2.5시간) (30분 리어카 연계 버프)
            SKILL_Scroll_BeyondExpBoost_4 = 914116, // (신규) 7월[싱글벙글 예식식] 심연 부스터(2.5시간) (30분 리어카 연계 버프)

            // 신규 부스터 스킬들
            Skill_Scroll_ExpBoost_2_03 = 914488, // (신규) 경험치 부스터(4시간)
            Skill_Scroll_GoldBoost_2_03 = 914489, // (신규) 골드 부스터(4시간)
            Skill_Scroll_ExpBoost_3_01 = 914490, // (신규) 경험치 부스터(3시간)
            Skill_Scroll_GoldBoost_3_01 = 914491, // (신규) 골드 부스터(3시간)
            Skill_Scroll_ExpBoost_4_01 = 914492, // (신규) 경험치 부스터(2.5시간) (30분 리어카 연계 버프)
            Skill_Scroll_GoldBoost_4_01 = 914493, // (신규) 골드 부스터(2.5시간) (30분 리어카 연계 버프)
            Skill_Scroll_BeyondExpBoost_5 = 914494, // (신규) 심연 부스터(6.5시간)
            Skill_Scroll_BeyondExpBoost_6 = 914495, // (신규) 심연 부스터(12.5시간)
            Skill_Scroll_BeyondExpBoost_4_01 = 914496, // (신규) 심연 부스터(4시간)

            SKILL_Scroll_ADSkip_TimeExpand_Day_3 = 914769, // (이벤트) 7월[싱글벙글 예식식] 3일 연장권 (중복사용 불가, 차량/리어카/AD 스킵 대상)

            // 비PVP 잡화점 체력회복 약 스킬 (HP만 회복)
            SKILL_Non_PvP_Potion = 915034,

            // 랭킹보상 획득시 버프 스킬. 
            SKILL_RankingBuff_AvatarGrace_1 = 915858,   // 챔피언 은혜.
            /// <summary>
            /// The _1 and _2 members of each ranking buff are consecutive IDs. The two values are
            /// separate skills even where the comments on both are the same.
            /// </summary>
            SKILL_RankingBuff_AvatarGrace_2 = 915859,   // 챔피언 은혜.
            SKILL_RankingBuff_HeroHonor_1 = 915860, // 명장 영예.
            SKILL_RankingBuff_HeroHonor_2 = 915861, // 명장 영예.
            SKILL_RankingBuff_VanguardCourage_1 = 915862,   //선봉 용맹. 
            SKILL_RankingBuff_VanguardCourage_2 = 915863,   //선봉 용맹.
            SKILL_RankingBuff_Champion_1 = 915864,  // 우승 기백(1~3위).
            SKILL_RankingBuff_Champion_2 = 915865,  // 우승 기백(1~3위).
            SKILL_RankingBuff_GeneralResolve_1 = 915866,    // 장군 결단.
            SKILL_RankingBuff_GeneralResolve_2 = 915867,    // 장군 결단.
            SKILL_RankingBuff_LeaderSpirit_1 = 915868,  // 대장 정신.
            SKILL_RankingBuff_LeaderSpirit_2 = 915869,  // 대장 정신.
            SKILL_RankingBuff_VictoryMarch_1 = 915870,  // 승전의 함성.
            SKILL_RankingBuff_OverflowingPower_1 = 915871,  // 동맹 무한 성장력.

            // 판매중지 특성
            SKILL_GrowthAttrbute_Attack_Increase_ImmuneDodge = 924543,  // 공격력 +100%               Rainbow Pack 전용 회피율 계열 특성
            SKILL_GrowthAttrbute_Attack_Increase_Jump = 924544,  // 공격력 +100%               Rainbow Pack 전용 도약공격 추가피해 계열특성

            SKILL_Non_PvP_Potion_02 = 925058, // [포션] HP, MP 7000 3분(CS_SKILL_255480_18)

            // 마녀의 모자 대사제의복 및 요정 데이터
            SKILL_Fairy03_cv1_Skill01_LV1 = 930026, // 가을 단풍분장 요정 Skill01 LV1
            SKILL_Fairy03_cv1_Skill01_LV2 = 930027, // 가을 단풍분장 요정 Skill01 LV2
            SKILL_Fairy03_cv1_Skill01_LV3 = 930028, // 가을 단풍분장 요정 Skill01 LV3
            SKILL_Fairy03_cv1_Skill01_LV4 = 930029, // 가을 단풍분장 요정 Skill01 LV4
            SKILL_Fairy03_cv1_Skill02 = 930032, // 가을 단풍분장 요정 Skill02          
            IABP_SC_Garray_Stage2_JumpAttack,
            NONE = 0,
            Skill_Attack,
        }
    }
}
