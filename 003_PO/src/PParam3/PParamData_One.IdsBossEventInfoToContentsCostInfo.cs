using PParamDTO;

namespace PParam3
{
	public partial class PParamData_One
	{
		#region Table : bossEventInfo
		/// <summary>
		/// Each member's value is the row ID of the bossEventInfo data table, not a running index.
		/// Other code matches these numbers against rows loaded from table data, so renumbering a
		/// member breaks that match, and reordering the members changes nothing. The members are
		/// listed in ascending value order.
		/// </summary>
		public enum _ID_BossEventInfo : int {
			/// <summary>
			///	사망가도 25분이 지나면 다시 초기화
			/// </summary>
			BE_FieldRaid_1	 = 203857 ,
			/// <summary>
			/// The A and B variants of one field boss sit next to each other in number but not in
			/// pairs. The A rows take 250918 to 250924 and the B rows take 250925 to 250931. Do not
			/// derive a B ID from an A ID by adding one. In this block the fixed offset is seven,
			/// and that offset does not hold in the other blocks.
			/// </summary>
			BE_A_Desert01_FB_01	 = 250918 ,
			BE_A_Desert02_FB_01	 = 250919 ,
			BE_A_Swamp02_FB_01	 = 250920 ,
			BE_A_Swamp01_FB_01	 = 250921 ,
			BE_A_Grass02_FB_01	 = 250922 ,
			BE_A_Volcano01_FB_01	 = 250923 ,
			BE_A_Volcano02_FB_01	 = 250924 ,
			BE_B_Desert01_FB_01	 = 250925 ,
			BE_B_Desert02_FB_01	 = 250926 ,
			BE_B_Swamp02_FB_01	 = 250927 ,
			BE_B_Swamp01_FB_01	 = 250928 ,
			BE_B_Grass02_FB_01	 = 250929 ,
			BE_B_Volcano01_FB_01	 = 250930 ,
			BE_B_Volcano02_FB_01	 = 250931 ,
			/// <summary>
			///	사망가도 25분이 지나면 다시 초기화
			/// </summary>
			BE_FieldRaid_2	 = 293065 ,
			/// <summary>
			/// The snowman A and B events are not adjacent: 739791 and 739820 differ by 29. Any A/B
			/// relation has to come from the named members, not from arithmetic on the values.
			/// </summary>
			BE_A_Event_SnowMan_01	 = 739791 ,
			BE_B_Event_SnowMan_01	 = 739820 ,
			/// <summary>
			/// SnowField IDs run in two batches. FB_01 to FB_04 for A are 753743 to 753746, and for
			/// B they are 753747 to 753750. FB_05 and FB_06 are 856680 to 856683, and FB_07 and
			/// FB_08 are 857025 to 857028. A loop that builds IDs from a base plus a stage number
			/// only works within one batch.
			/// </summary>
			BE_A_SnowField01_FB_01	 = 753743 ,
			BE_A_SnowField01_FB_02	 = 753744 ,
			BE_A_SnowField01_FB_03	 = 753745 ,
			BE_A_SnowField01_FB_04	 = 753746 ,
			BE_B_SnowField01_FB_01	 = 753747 ,
			BE_B_SnowField01_FB_02	 = 753748 ,
			BE_B_SnowField01_FB_03	 = 753749 ,
			BE_B_SnowField01_FB_04	 = 753750 ,
			BE_A_Event_Marshmallow_01	 = 755233 ,
			BE_B_Event_Marshmallow_01	 = 755234 ,
			BE_A_Event_OrientalCherry_01	 = 761384 ,
			BE_B_Event_OrientalCherry_01	 = 761385 ,
			/// <summary>
			///	사망가도 25분이 지나면 다시 초기화
			/// </summary>
			BE_Field_UnionRaid_1	 = 764981 ,
			/// <summary>
			/// UnionRaid_2 is 764982, one past UnionRaid_1. The reset note above UnionRaid_1 is
			/// attached to that member only.
			/// </summary>
			BE_Field_UnionRaid_2	 = 764982 ,
			BE_Battlefield_01_Troll	 = 826196 ,
			BE_Battlefield_01_LavaDragon_01	 = 826234 ,
			BE_Battlefield_01_B_Troll	 = 828535 ,
			/// <summary>
			/// The Mono event variants were given IDs separate from their A and B counterparts. For
			/// example, Marshmallow A/B are 755233 and 755234, while Mono is 853927.
			/// </summary>
			BE_Mono_Event_Marshmallow_01	 = 853927 ,
			BE_Mono_Event_SnowMan_01	 = 853973 ,
			BE_Mono_Event_OrientalCherry_01	 = 853979 ,
			BE_Battlefield_01_LavaDragon_02	 = 854466 ,
			BE_A_SnowField01_FB_05	 = 856680 ,
			BE_A_SnowField01_FB_06	 = 856681 ,
			BE_B_SnowField01_FB_05	 = 856682 ,
			BE_B_SnowField01_FB_06	 = 856683 ,
			BE_A_SnowField01_FB_07	 = 857025 ,
			BE_A_SnowField01_FB_08	 = 857026 ,
			BE_B_SnowField01_FB_07	 = 857027 ,
			BE_B_SnowField01_FB_08	 = 857028 ,
			BE_Swamp_Dark_FB_01	 = 863428 ,
			BE_Swamp_Dark_FB_02	 = 863429 ,
			BE_Swamp_Dark_FB_03	 = 863430 ,
		}
		#endregion
		#region Table : bossMonsterAI
		/// <summary>
		/// Values are row IDs of the bossMonsterAI table. Several distinct members share one doc
		/// summary (for example 300033 and 300034), so each name and value stays authoritative on
		/// its own.
		/// </summary>
		public enum _ID_BossMonsterAI : int {
			/// <summary>
			///	우샬라
			/// </summary>
			B_M_A_Battlefield_01_Dragon_01	 = 111974 ,
			/// <summary>
			///	살덩어리(최강)
			/// </summary>
			B_M_A_DemonSquare_04_FleshGolem_P	 = 165725 ,
			/// <summary>
			///	천마 노스페라투
			/// </summary>
			B_M_A_DemonSquare_01_VileForlas_P	 = 262222 ,
			/// <summary>
			///	살육의 미궁 어둠의마법사 몹 AI
			/// </summary>
			B_M_A_DemonSquare_02_DarkMage_P	 = 300001 ,
			/// <summary>
			///	살육의 미궁 혼돈의 사신 몹AI
			/// </summary>
			B_M_A_DemonSquare_03_Chaos_Messenger_P	 = 300033 ,
			/// <summary>
			///	살육의 미궁 혼돈의 사신 몹AI
			/// </summary>
			B_M_A_DemonSquare_05_SoulAbyss_P	 = 300034 ,
			/// <summary>
			///	길드 던전 - 메나츄란트 (퍼스트)
			/// </summary>
			B_M_A_GuildTerritory_01_Menaturant_Lhadre_01	 = 735916 ,
			/// <summary>
			///	길드 던전 - 가고일(하드)
			/// </summary>
			B_M_A_GuildTerritory_01_Gargoyle_01	 = 736921 ,
			/// <summary>
			///	길드 던전 - 신의잔해(하드)
			/// </summary>
			B_M_A_GuildTerritory_01_God_Scrap_01	 = 739117 ,
			/// <summary>
			///	길드 던전 - 메나츄란트 (퍼스트) 테스트
			/// </summary>
			B_M_A_GuildTerritory_01_Menaturant_Lhadre_Test	 = 739975 ,
			/// <summary>
			///	길드 던전 - 가고일(하드) 테스트
			/// </summary>
			B_M_A_GuildTerritory_01_Gargoyle_Test	 = 739976 ,
			/// <summary>
			///	길드 던전 - 신의잔해(하드) 테스트
			/// </summary>
			B_M_A_GuildTerritory_01_God_Scrap_Test	 = 739977 ,
			/// <summary>
			///	설원 - 아르켄드
			/// </summary>
			B_M_A_SnowField_01_Arkend_01	 = 756035 ,
			/// <summary>
			///	설원 - 벨즈버브
			/// </summary>
			B_M_A_SnowField_01_Belzabub_01	 = 756036 ,
			/// <summary>
			///	대격전 - 아르켄드
			/// </summary>
			B_M_A_GreatBttle_01_Arkend_01	 = 760234 ,
			/// <summary>
			///	대격전 - 벨즈버브
			/// </summary>
			B_M_A_GreatBttle_01_Belzabub_01	 = 760235 ,
			/// <summary>
			///	천년고성 - 동양의 벗꽃 정령
			/// </summary>
			B_M_A_Castle_01_OrientalCherry_01	 = 763903 ,
			/// <summary>
			///	개발AI - 울트라맨 네로 폼 아다도
			/// </summary>
			B_M_A_UltraMan_Adado	 = 767533 ,
			/// <summary>
			///	개발AI - 울트라맨 크레이지x 검은왕자스킬 폼 블랙킹
			/// </summary>
			B_M_A_UltraMan_Blackking	 = 767534 ,
			/// <summary>
			///	개발AI - 전투 에이스 킬러 폼 에이스 킬러
			/// </summary>
			B_M_A_W_UltraMan_AceKiller	 = 767535 ,
			/// <summary>
			///	룬 던전 메나츄란트
			/// </summary>
			B_M_A_RaidDungeon_01_Menaturant_Lhadre_01	 = 811387 ,
			/// <summary>
			///	룬 던전 혼맹
			/// </summary>
			B_M_A_RaidDungeon_01_Blockadeofspirits_01	 = 813850 ,
			/// <summary>
			///	격전지 1 자폭
			/// </summary>
			B_M_A_Battlefield_01_Bomb_01	 = 826165 ,
			/// <summary>
			///	우샬라
			/// </summary>
			B_M_A_Battlefield_01_Troll_02	 = 826194 ,
			/// <summary>
			///	격전지1
			/// </summary>
			B_M_A_Battlefield_01_Lavadragon_01	 = 826321 ,
			/// <summary>
			///	우샬라
			/// </summary>
			B_M_A_Battlefield_01_Dragon_02	 = 854613 ,
			/// <summary>
			///	샤키뷰
			/// </summary>
			B_M_A_Battlefield_01_Lavadragon_02	 = 854614 ,
			/// <summary>
			///	국민 몬스터 뮤미안 스폰되는 몹
			/// </summary>
			B_M_A_RaidDungeon_02_Berserker_Maid_01	 = 871517 ,
			/// <summary>
			///	국민 몬스터 가가멜 스폰되는 몹
			/// </summary>
			B_M_A_RaidDungeon_03_Gunslinger_Viscount_01	 = 871518 ,
			/// <summary>
			/// These members have no summary. Their meaning comes only from the name and the table
			/// row with the same ID.
			/// </summary>
			B_M_A_RaidDungeon_02_Berserker_Maid_02	 = 871833 ,
			B_M_A_RaidDungeon_02_Berserker_Maid_03	 = 871834 ,
			/// <summary>
			/// The number 873073 is an ID in this table. It is separate from the DemonSquare
			/// Chaos_Messenger member at 300033.
			/// </summary>
			B_M_A_RaidDungeon_03_Chaos_Messenger_01	 = 873073 ,
			/// <summary>
			/// The two Dark_Dragon rows are consecutive IDs, 882614 and 882615.
			/// </summary>
			B_M_A_BattleField_01_Dark_Dragon_01	 = 882614 ,
			B_M_A_BattleField_01_Dark_Dragon_02	 = 882615 ,
			/// <summary>
			///	트롤
			/// </summary>
			B_M_A_DemonSquare_07_Troll_01	 = 884416 ,
			/// <summary>
			///	남작
			/// </summary>
			B_M_A_DemonSquare_07_Berserker_Maid_01	 = 884439 ,
			/// <summary>
			///	고스크랩
			/// </summary>
			B_M_A_DemonSquare_06_God_Scrap_01	 = 884564 ,
		}
		#endregion
		#region Table : buff
		/// <summary>
		/// Values are row IDs of the buff table, with an underlying int. C# allows two names to
		/// share one value, but then the names would alias each other. Enum.GetName and ToString
		/// would return only one of them, so keep every value unique.
		/// </summary>
		public enum _ID_Buff : int {
			/// <summary>
			///	※※밀쳐낸(Knockdown) 서버 buff_id
			/// </summary>
			BUFF_Knockdown	 = 3732 ,
			/// <summary>
			///	면역디버프Buff
			/// </summary>
			BUFF_MezImmune	 = 3788 ,
			/// <summary>
			///	※※당겨진(Pulling) 서버 buff_id
			/// </summary>
			BUFF_Pulling	 = 4903 ,
			/// <summary>
			///	봉인Buff
			/// </summary>
			BUFF_Brand_Stun	 = 10907 ,
			/// <summary>
			///	개발테스트용 Passive Buff - HP 회복
			/// </summary>
			TEST_BUFF_Passive_HP	 = 13191 ,
			/// <summary>
			///	사형가, 혼돈술사, 처형자 - 벌칙디버프Buff
			/// </summary>
			BUFF_Penalty_Debuff	 = 15337 ,
			/// <summary>
			///	헤머, 음유시인 - 기절Buff
			/// </summary>
			BUFF_Stun	 = 15340 ,
			/// <summary>
			///	아크 메이지 - 집중Buff(dot)
			/// </summary>
			BUFF_Concentrate_Dot	 = 15346 ,
			/// <summary>
			///	천주, 처형자 - 확신디버프 Buff
			/// </summary>
			BUFF_Convict_Debuff	 = 15362 ,
			/// <summary>
			///	사형가(5분 후 아이들 버프 부여)
			/// </summary>
			BUFF_PenaltyTime	 = 15369 ,
			/// <summary>
			///	헤머 – 강타의 표식
			/// </summary>
			BUFF_SmashMark	 = 15373 ,
			/// <summary>
			///	혼돈술사 – 파쇄의 기억
			/// </summary>
			BUFF_CrushMemory	 = 15383 ,
			/// <summary>
			///	아크 메이지 – 집중의 인내
			/// </summary>
			BUFF_ConcentrateResolve	 = 15384 ,
			/// <summary>
			///	화염술사 – 화인낙인Buff
			/// </summary>
			BUFF_BrandMark	 = 15385 ,
			/// <summary>
			///	처형자 – 확신의 인내
			/// </summary>
			BUFF_ConvictResolve	 = 15396 ,
			/// <summary>
			///	천주 – 권징의 표식
			/// </summary>
			BUFF_AuthorityMark	 = 15397 ,
			/// <summary>
			///	성역(천주)Buff
			/// </summary>
			BUFF_SacredExpand	 = 15398 ,
			/// <summary>
			///	사형가 넉다운Buff
			/// </summary>
			BUFF_KnockbackDown	 = 15423 ,
			/// <summary>
			///	처형자
			/// </summary>
			BUFF_ConvictWound_Dot	 = 15527 ,
			/// <summary>
			///	디펜스 몹 - 반격딜
			/// </summary>
			BUFF_ReturnDamage	 = 15536 ,
			/// <summary>
			///	탑 이벤트(2018년01월29일) 몬스터 스킬 - 어택투힐
			/// </summary>
			BUFF_AttackToHeal	 = 15594 ,
			/// <summary>
			///	탑 이벤트(2018년01월29일) 몬스터 스킬 - 빌붙어라(살아있는동안 어그로몬스터공격불가)
			/// </summary>
			BUFF_SubdueBrave	 = 15598 ,
			/// <summary>
			///	공허 스킬 - 밀어내다 투사체(기본 Buff)
			/// </summary>
			BUFF_Push	 = 15615 ,
			/// <summary>
			///	소서러 스킬 - 눈우물
			/// </summary>
			BUFF_ExcludedSearching	 = 24162 ,
			/// <summary>
			///	※※나를 쳐낸(Knockback) 서버 buff_id
			/// </summary>
			BUFF_Knockback	 = 24508 ,
			/// <summary>
			///	전체의 체력의 일정%로 지속 회피
			/// </summary>
			BUFF_DamageImmune	 = 24698 ,
			/// <summary>
			///	고블린금고
			/// </summary>
			BUFF_GobGold_DamageImmune	 = 28938 ,
			/// <summary>
			///	기회 소멸
			/// </summary>
			BUFF_GobGold_Flee	 = 28946 ,
			/// <summary>
			///	신 잔해 검 회복
			/// </summary>
			BUFF_GodScrap_SwordRecover	 = 29505 ,
			/// <summary>
			///	드래곤 기절 스킬
			/// </summary>
			BUFF_Dragon_HowlingStun	 = 33722 ,
			/// <summary>
			///	신 잔해 도륙 다운 디버프
			/// </summary>
			BUFF_GodScrap_SpawnDown	 = 35362 ,
			/// <summary>
			///	파충류 - 분노의 포효
			/// </summary>
			BUFF_BasicCombat_01	 = 51762 ,
			/// <summary>
			///	거인 - 지진
			/// </summary>
			BUFF_BasicCombat_02	 = 51763 ,
			/// <summary>
			///	IngameItemInfo table id : 1000001 ( 골드 부스트 100% )
			/// </summary>
			BUFF_GoldBoost	 = 55501 ,
			/// <summary>
			///	IngameItemInfo table id : 1000002 ( 경험치 부스트 100% )
			/// </summary>
			BUFF_ExpBoost	 = 55502 ,
			/// <summary>
			///	IngameItemInfo table id : 1000003 ( 내공 부스트 100% )
			/// </summary>
			BUFF_ContributionBoost	 = 55503 ,
			/// <summary>
			///	화염술사 – 인페르노Buff
			/// </summary>
			BUFF_Burn	 = 55605 ,
			/// <summary>
			///	기원술에 걸리면 내려오는 빙설 별(유성) Buff
			/// </summary>
			BUFF_Blizzard_Dot_Damage	 = 55722 ,
			/// <summary>
			///	기원술 - 빙설 별(유성)에 맞으면 걸리는 기절 Buff
			/// </summary>
			BUFF_Stalactite_Stun	 = 55747 ,
			/// <summary>
			///	기원술 - 빙결에 의한 공속 감소 Buff
			/// </summary>
			BUFF_AttackSpeedDown	 = 55867 ,
			/// <summary>
			///	성무리 – 집중의바람Buff
			/// </summary>
			BUFF_ConcentrateWind_Dot	 = 56003 ,
			/// <summary>
			/// This member and the rest of this run carry no summary, so the name is the only
			/// in-code description of the buff.
			/// </summary>
			BUFF_Taunt	 = 57071 ,
			BUFF_Shield	 = 57075 ,
			/// <summary>
			///	회심의 일격 스킬로 인한 완벽한 회심의 일격 Buff
			/// </summary>
			BUFF_PerfectCritical	 = 57216 ,
			/// <summary>
			/// The two PvP training buffs are consecutive rows, 66612 and 66613.
			/// </summary>
			BUFF_PvpTraining_01	 = 66612 ,
			BUFF_PvpTraining_02	 = 66613 ,
			/// <summary>
			///	용 브레스에 의한 을 맞으면 걸리는 공속 감소 Buff
			/// </summary>
			BUFF_RuptureBash	 = 85025 ,
			/// <summary>
			/// SpeedDown to CriticalAttackUp form one run of 85071 to 85074. The names alone do not
			/// show any shared handling.
			/// </summary>
			BUFF_SpeedDown	 = 85071 ,
			BUFF_SpeedUp	 = 85072 ,
			BUFF_MaxHPUp	 = 85073 ,
			BUFF_CriticalAttackUp	 = 85074 ,
			BUFF_RecyclingofBooty	 = 85704 ,
			BUFF_MonsterPhysiology	 = 85706 ,
			BUFF_SurvivalManual	 = 85708 ,
			/// <summary>
			/// The RVR occupation buffs are spread out. Most of them are 85710 to 85719, and
			/// DefenceDown is 85911. Veteran (98243), ArtilleryTake (113241), Persuer2 (192157) and
			/// AncientPower (825133) come later. A range test on the first run would miss these.
			/// </summary>
			BUFF_RVR_Occupy_Pride	 = 85710 ,
			BUFF_RVR_Occupy_Ruthless	 = 85711 ,
			BUFF_RVR_Occupy_Persuer	 = 85712 ,
			BUFF_RVR_Occupy_Recycle	 = 85713 ,
			BUFF_RVR_Occupy_WeaknessDetection	 = 85714 ,
			BUFF_RVR_Occupy_TemporaryRepair	 = 85715 ,
			BUFF_RVR_Occupy_Diligent	 = 85716 ,
			BUFF_RVR_Occupy_Supply	 = 85717 ,
			BUFF_RVR_Occupy_Stable	 = 85718 ,
			BUFF_RVR_Occupy_Altar	 = 85719 ,
			BUFF_RVR_Occupy_DefenceDown	 = 85911 ,
			/// <summary>
			/// The scroll effect buffs run without gaps from 90603 (Heal) to 90615 (Stun), 13
			/// values in all.
			/// </summary>
			BUFF_Scroll_Fx_Heal	 = 90603 ,
			BUFF_Scroll_Fx_Reflect	 = 90604 ,
			BUFF_Scroll_Fx_Invincible	 = 90605 ,
			BUFF_Scroll_Fx_Protect	 = 90606 ,
			BUFF_Scroll_Fx_Silence	 = 90607 ,
			BUFF_Scroll_Fx_MS_Down	 = 90608 ,
			BUFF_Scroll_Fx_AS_Down	 = 90609 ,
			BUFF_Scroll_Fx_Freezing	 = 90610 ,
			BUFF_Scroll_Fx_Bloody	 = 90611 ,
			BUFF_Scroll_Fx_Poison	 = 90612 ,
			BUFF_Scroll_Fx_Fire	 = 90613 ,
			BUFF_Scroll_Fx_Provoke	 = 90614 ,
			BUFF_Scroll_Fx_Stun	 = 90615 ,
			/// <summary>
			/// This is a separate row from the AttackSpeedDown buff at 55867, despite the similar
			/// meaning.
			/// </summary>
			BUFF_Freezing_AttackSpeedDown	 = 98220 ,
			BUFF_RVR_Occupy_Veteran	 = 98243 ,
			/// <summary>
			///	※※전체 면역(All_Immune) 서버 buff_id
			/// </summary>
			BUFF_All_Immune	 = 99004 ,
			/// <summary>
			/// The value lies between the two pull-style entries and has no relation to them by
			/// number.
			/// </summary>
			BUFF_RVR_Occupy_ArtilleryTake	 = 113241 ,
			/// <summary>
			///	※※대상을 지목하여 당겨진(TargetPulling) 서버 buff_id
			/// </summary>
			BUFF_TargetPulling	 = 113742 ,
			/// <summary>
			/// Names here use the spelling "Knuckback" and "Knockback" as written. Code must
			/// reference the member exactly.
			/// </summary>
			BUFF_SkillCoolTimeDown	 = 151418 ,
			/// <summary>
			///	넉백 다운 면역
			/// </summary>
			BUFF_KnuckbackDown_Immune	 = 151466 ,
			/// <summary>
			/// StackCount and Skill_Damage_Reduce follow the knockback immune row by one and two,
			/// 151467 and 151468.
			/// </summary>
			BUFF_StackCount	 = 151467 ,
			BUFF_Skill_Damage_Reduce	 = 151468 ,
			/// <summary>
			///	(구)당근개장비_루빅스 2단계
			/// </summary>
			BUFF_D_Shield	 = 152078 ,
			/// <summary>
			/// There is a separate Arena_EscapePenalty row at 250760.
			/// </summary>
			BUFF_Arena_Crown	 = 169517 ,
			BUFF_ImmuneDodge	 = 174278 ,
			BUFF_Fairy_Attack	 = 184294 ,
			BUFF_Fairy_Critical	 = 184295 ,
			BUFF_Fairy_Defence	 = 184296 ,
			BUFF_Fairy_Defence_Reduce	 = 184297 ,
			BUFF_Fairy_BloodDrain	 = 184299 ,
			BUFF_RVR_Occupy_Persuer2	 = 192157 ,
			/// <summary>
			/// The four Fairy_Poison tiers are consecutive, 194466 to 194469. The tier is the last
			/// digit of the name, not an offset that can be computed from another member.
			/// </summary>
			BUFF_Fairy_Poison_1	 = 194466 ,
			BUFF_Fairy_Poison_2	 = 194467 ,
			BUFF_Fairy_Poison_3	 = 194468 ,
			BUFF_Fairy_Poison_4	 = 194469 ,
			BUFF_RecoveryBoost	 = 197091 ,
			/// <summary>
			///	은신관련(빌드AI - 소서러, 에이전트, 나이트 런처)
			/// </summary>
			BUFF_Invisible	 = 214920 ,
			/// <summary>
			///	절대 마법의 환영 스킬 도트 pid
			/// </summary>
			BUFF_MagicMissile_Dot_Damage	 = 214936 ,
			/// <summary>
			///	매의 눈 회심의 일격 스킬 도트 pid
			/// </summary>
			BUFF_Meruem_DespairSpear_Dot_Damage	 = 215182 ,
			/// <summary>
			/// Hot-time gold and exp boosts are separate rows, 298544 and 298545, distinct from the
			/// item boosts at 55501 and 55502.
			/// </summary>
			BUFF_Arena_EscapePenalty	 = 250760 ,
			BUFF_HotTime_GoldBoost	 = 298544 ,
			BUFF_HotTime_ExpBoost	 = 298545 ,
			/// <summary>
			/// The potion, cure and scroll tiers in this run use the suffixes N, B and E. They are
			/// interleaved by pairs: Potion_N is 298951, Cure_N is 298952, Potion_B is 298953, and
			/// so on. Scroll stat rows are grouped by stat, N/B/E, starting at 298957.
			/// </summary>
			BUFF_Potion_HP_Dot_N_1	 = 298951 ,
			BUFF_Cure_HP_Dot_N_1	 = 298952 ,
			BUFF_Potion_HP_Dot_B_1	 = 298953 ,
			BUFF_Cure_HP_Dot_B_1	 = 298954 ,
			BUFF_Potion_HP_Dot_E_1	 = 298955 ,
			BUFF_Cure_HP_Dot_E_1	 = 298956 ,
			BUFF_Scroll_Defense_N_1	 = 298957 ,
			BUFF_Scroll_Defense_B_1	 = 298958 ,
			BUFF_Scroll_Defense_E_1	 = 298959 ,
			BUFF_Scroll_HP_N_1	 = 298960 ,
			BUFF_Scroll_HP_B_1	 = 298961 ,
			BUFF_Scroll_HP_E_1	 = 298962 ,
			BUFF_Scroll_Pierce_N_1	 = 298963 ,
			BUFF_Scroll_Pierce_B_1	 = 298964 ,
			BUFF_Scroll_Pierce_E_1	 = 298965 ,
			BUFF_Scroll_Critical_N_1	 = 298966 ,
			BUFF_Scroll_Critical_B_1	 = 298967 ,
			BUFF_Scroll_Critical_E_1	 = 298968 ,
			BUFF_Freezing_Silence	 = 309022 ,
			BUFF_Party_Dot_Heal	 = 309023 ,
			BUFF_AttackSppedBoost	 = 316461 ,
			BUFF_MoveSpeedBoost	 = 316462 ,
			BUFF_SkillCoolDownBoost	 = 316463 ,
			/// <summary>
			/// Exp and gold scroll tiers alternate by value: ExpBoost_1 is 322070, ExpBoost_2 is
			/// 322071, GoldBoost_1 is 322072, GoldBoost_2 is 322073. Tier 3 for both comes later,
			/// at 323962 and 323963.
			/// </summary>
			BUFF_Scroll_ExpBoost_1	 = 322070 ,
			BUFF_Scroll_ExpBoost_2	 = 322071 ,
			BUFF_Scroll_GoldBoost_1	 = 322072 ,
			BUFF_Scroll_GoldBoost_2	 = 322073 ,
			BUFF_Scroll_ExpBoost_3	 = 323962 ,
			BUFF_Scroll_GoldBoost_3	 = 323963 ,
			BUFF_Escape_Cooltime	 = 734996 ,
			/// <summary>
			///	카타풀트 - 추가 데미지 면역
			/// </summary>
			Buff_CataPult_Dmg_Decr	 = 736215 ,
			/// <summary>
			/// BUFF_Mez_Immune is a different row from BUFF_MezImmune (3788) and BUFF_Mez_Immune_01
			/// (764008). The names differ only by an underscore or a suffix, so pick the member
			/// carefully.
			/// </summary>
			BUFF_Mez_Immune	 = 736216 ,
			/// <summary>
			/// Members in this run use the prefix "Buff_" rather than "BUFF_". The casing is part
			/// of the identifier.
			/// </summary>
			Buff_PvP_Defence_Incr	 = 736217 ,
			Buff_PvP_Attack_Incr	 = 736218 ,
			Buff_Critical_Incr	 = 736219 ,
			Buff_MoveSpeed_Incr	 = 736220 ,
			Buff_HP_Recovery	 = 736221 ,
			Buff_Skill_Cooldown_Aura	 = 736222 ,
			/// <summary>
			/// Skill_Cooldown_Incr (736288) is not adjacent to Skill_Cooldown_Aura (736222).
			/// </summary>
			Buff_Skill_Cooldown_Incr	 = 736288 ,
			/// <summary>
			///	카타풀트 - 넉백 다운 면역
			/// </summary>
			Buff_CataPult_KnockbackDown	 = 736299 ,
			BUFF_Xmas_Scroll_1	 = 736770 ,
			BUFF_Xmas_Scroll_2	 = 736771 ,
			BUFF_NewYear_Scroll_1	 = 736772 ,
			BUFF_NewYear_Scroll_2	 = 736773 ,
			/// <summary>
			///	초신성 캐릭터의 무속성 스킬 특성 - 무력화5
			/// </summary>
			Buff_Skill_CrushKill_KnockbackDown	 = 740045 ,
			/// <summary>
			/// FireCracker_04 is 740300, not 740174. The values 740174 and 740175 belong to the
			/// Xmas and Snow crackers.
			/// </summary>
			BUFF_FireCracker_01	 = 740171 ,
			BUFF_FireCracker_02	 = 740172 ,
			BUFF_FireCracker_03	 = 740173 ,
			BUFF_FireCracker_Xmas_01	 = 740174 ,
			BUFF_FireCracker_Snow_01	 = 740175 ,
			BUFF_FireCracker_04	 = 740300 ,
			BUFF_Xmas_Scroll_2_1	 = 740308 ,
			/// <summary>
			///	IngameItemInfo table id : 736700 ( 각성의 흔적 )
			/// </summary>
			BUFF_Awaken_Bonus	 = 751830 ,
			BUFF_Fairy_PvP_Attack	 = 757847 ,
			BUFF_Arkend_Fury_Alliance	 = 761367 ,
			BUFF_Arkend_Fury_Caster	 = 761368 ,
			BUFF_Belzabub_Wakeup_Alliance	 = 761369 ,
			BUFF_Belzabub_Wakeup_Caster	 = 761370 ,
			BUFF_Spring_Cookie_01	 = 761435 ,
			BUFF_Spring_Cookie_02	 = 761436 ,
			BUFF_FireCracker_Spring_01	 = 761437 ,
			BUFF_AprilFoolsday_01	 = 761438 ,
			BUFF_AprilFoolsday_02	 = 761439 ,
			BUFF_Defence_Increase_01	 = 762080 ,
			/// <summary>
			/// The identifier spelling "Wrrior" must be kept as written. Four tiers run from 762081
			/// to 762084.
			/// </summary>
			BUFF_Wrrior_Second_Heal_01	 = 762081 ,
			BUFF_Wrrior_Second_Heal_02	 = 762082 ,
			BUFF_Wrrior_Second_Heal_03	 = 762083 ,
			BUFF_Wrrior_Second_Heal_04	 = 762084 ,
			BUFF_invincibility_01	 = 762085 ,
			BUFF_Mez_Immune_01	 = 764008 ,
			BUFF_Arkend_Fury_GreatBattle_Caster	 = 764035 ,
			BUFF_Belzabub_Wakeup_GreatBattle_Caster	 = 764038 ,
			BUFF_Arkend_Fury_GreatBattle_Alliance	 = 764063 ,
			BUFF_Belzabub_Wakeup_GreatBattle_Alliance	 = 764064 ,
			/// <summary>
			/// Defence_Increase tiers 02 to 05 are 764157 to 764160. Tier 01 is 762080.
			/// </summary>
			BUFF_Defence_Increase_02	 = 764157 ,
			BUFF_Defence_Increase_03	 = 764158 ,
			BUFF_Defence_Increase_04	 = 764159 ,
			BUFF_Defence_Increase_05	 = 764160 ,
			BUFF_UltraMan_Scroll_1	 = 764288 ,
			BUFF_UltraMan_Scroll_2	 = 764289 ,
			BUFF_Arkend_DeadLightning	 = 764349 ,
			BUFF_Belzabub_DeadSword	 = 764357 ,
			/// <summary>
			/// The Q tier reuses the potion, cure and scroll pattern in a new block from 767543 to
			/// 767548.
			/// </summary>
			BUFF_Potion_HP_Dot_Q_1	 = 767543 ,
			BUFF_Cure_HP_Dot_Q_1	 = 767544 ,
			BUFF_Scroll_Defense_Q_1	 = 767545 ,
			BUFF_Scroll_HP_Q_1	 = 767546 ,
			BUFF_Scroll_Pierce_Q_1	 = 767547 ,
			BUFF_Scroll_Critical_Q_1	 = 767548 ,
			BUFF_UnionRaid_GoldBoost	 = 772676 ,
			BUFF_UnionRaid_ExpBoost	 = 772677 ,
			BUFF_Infinity_Guardian	 = 797697 ,
			BUFF_Infinity_Mockery_Taunt	 = 797698 ,
			BUFF_Infinity_Mockery_DefenceBuff	 = 797699 ,
			BUFF_Infinity_HawkSight	 = 797700 ,
			BUFF_Infinity_WeaponForge	 = 797701 ,
			BUFF_Infinity_FireBless	 = 797702 ,
			BUFF_Infinity_Heartily	 = 797703 ,
			BUFF_Infinity_Intense	 = 797704 ,
			/// <summary>
			/// The "_02" variants of the exp and gold scroll rows are separate IDs from 804798 to
			/// 804801, following the same exp, exp, gold, gold order.
			/// </summary>
			BUFF_Scroll_ExpBoost_1_02	 = 804798 ,
			BUFF_Scroll_ExpBoost_2_02	 = 804799 ,
			BUFF_Scroll_GoldBoost_1_02	 = 804800 ,
			BUFF_Scroll_GoldBoost_2_02	 = 804801 ,
			BUFF_Fairy_STAT_HPRecovery	 = 805642 ,
			BUFF_Fairy_Silence_1	 = 805643 ,
			BUFF_Fairy_Silence_2	 = 805644 ,
			BUFF_Fairy_Silence_3	 = 805645 ,
			BUFF_Fairy_Silence_4	 = 805646 ,
			/// <summary>
			///	전사4차 무속성 기본 스킬
			/// </summary>
			BUFF_All_Immune_Warrior_01	 = 810344 ,
			/// <summary>
			///	뮤미안 피면 피할 수 있도록
			/// </summary>
			BUFF_Mumiaz_DamageImmune	 = 812940 ,
			/// <summary>
			///	룬 던전  - 속도 감소
			/// </summary>
			BUFF_RaidDungeon_01_SpeedDown	 = 813523 ,
			/// <summary>
			///	보스 공격력 증가 (보스몹에만 적용)
			/// </summary>
			BUFF_RaidDungeon_01_BossAttackAdd	 = 813524 ,
			/// <summary>
			///	옵션 - 오버파워 - 정예거울무기 유니크옵션 리워크 - 보스 공격시 데미지 증가
			/// </summary>
			BUFF_Unique_OverPower_BossAttack	 = 813611 ,
			/// <summary>
			///	옵션 - 오버파워 - 정예거울방어구 유니크옵션 리워크 - 보스 공격시 피해 감소
			/// </summary>
			BUFF_Unique_OverPower_BossDefence	 = 813612 ,
			/// <summary>
			///	옵션 - 오버드라이브 -  정예거울무기 유니크옵션 리워크 - 공격속도 증가
			/// </summary>
			BUFF_Unique_OverDrive_AttackSpeedUP	 = 813615 ,
			/// <summary>
			///	옵션 - 오버드라이브 -  정예거울방어구 유니크옵션 리워크 - 모든 공격이 흡혈
			/// </summary>
			BUFF_Unique_OverDrive_DrainBloodUP	 = 813616 ,
			/// <summary>
			///	옵션 - 차디찬 분쇄 -  정예거울무기 유니크옵션 리워크 - 공격 속도 감소
			/// </summary>
			BUFF_Unique_Cold_AttackSpeedDown	 = 813747 ,
			/// <summary>
			///	옵션 - 차디찬 분쇄 -  정예거울방어구 유니크옵션 리워크 - 이동 속도 감소
			/// </summary>
			BUFF_Unique_Cold_MoveSpeedDown	 = 813748 ,
			/// <summary>
			///	자폭러 - 자폭
			/// </summary>
			BUFF_FireBlindly_Dot	 = 816226 ,
			/// <summary>
			///	돼지 - 크리티컬
			/// </summary>
			BUFF_Pigoo_Critical	 = 822222 ,
			/// <summary>
			///	PvP 복수
			/// </summary>
			BUFF_Revenge_RVR	 = 824304 ,
			/// <summary>
			///	몬스터 - 모든 피해 방어
			/// </summary>
			BUFF_GreatBattle_DamageImmune	 = 824396 ,
			/// <summary>
			///	※※전체 면역[연출 없음](All_Immune_NoFX) 서버 buff_id
			/// </summary>
			BUFF_All_Immune_NoFX	 = 824611 ,
			BUFF_RVR_Occupy_AncientPower	 = 825133 ,
			/// <summary>
			///	미스틱 Field Dot
			/// </summary>
			BUFF_Myth_Dot_Fake	 = 827453 ,
			BUFF_Myth_Immune_Fake	 = 827523 ,
			BUFF_Myth_Loop_Fake	 = 827524 ,
			/// <summary>
			///	몬스터 - 폭탄 자폭
			/// </summary>
			BUFF_Bomb_SelfExplosion	 = 828669 ,
			BUFF_Myth_Attack	 = 844393 ,
			BUFF_Hold	 = 850068 ,
			BUFF_Mage_Bless	 = 854251 ,
			/// <summary>
			/// The W, M, G and A increase and decrease rows are interleaved out of name order. For
			/// example, W_Increase_02_4 is 855107, after W_Decrease_01_3 at 855106. Look each one
			/// up by name, never by position.
			/// </summary>
			BUFF_W_Increase_01_1	 = 855089 ,
			BUFF_W_Increase_01_2	 = 855090 ,
			BUFF_W_Increase_02_1	 = 855091 ,
			BUFF_W_Increase_02_2	 = 855092 ,
			BUFF_W_Increase_02_3	 = 855093 ,
			BUFF_M_Increase_01_1	 = 855094 ,
			BUFF_M_Increase_02_1	 = 855095 ,
			BUFF_M_Increase_02_2	 = 855096 ,
			BUFF_M_Increase_02_3	 = 855097 ,
			BUFF_M_Increase_02_4	 = 855098 ,
			BUFF_G_Increase_01_1	 = 855099 ,
			BUFF_G_Increase_01_2	 = 855100 ,
			BUFF_G_Increase_02_1	 = 855101 ,
			BUFF_G_Increase_02_2	 = 855102 ,
			BUFF_G_Increase_02_3	 = 855103 ,
			BUFF_W_Decrease_01_1	 = 855104 ,
			BUFF_W_Decrease_01_2	 = 855105 ,
			BUFF_W_Decrease_01_3	 = 855106 ,
			BUFF_W_Increase_02_4	 = 855107 ,
			BUFF_W_Increase_02_5	 = 855108 ,
			BUFF_W_Decrease_02_1	 = 855109 ,
			BUFF_W_Decrease_02_2	 = 855110 ,
			BUFF_A_Increase_02_1	 = 855111 ,
			BUFF_A_Increase_02_2	 = 855112 ,
			BUFF_A_Increase_02_3	 = 855113 ,
			BUFF_W_Decrease_01_4	 = 855114 ,
			BUFF_M_Decrease_02_1	 = 855115 ,
			BUFF_M_Decrease_02_2	 = 855116 ,
			/// <summary>
			///	체력감소 도트
			/// </summary>
			BUFF_W_Decrease_02_3	 = 855117 ,
			BUFF_W_Increase_02_6	 = 856418 ,
			/// <summary>
			/// The Fairy HP dot tiers are split: F_1 is 863135, and F_2 to F_4 are 863175 to
			/// 863177.
			/// </summary>
			BUFF_Fairy_HP_Dot_F_1	 = 863135 ,
			BUFF_Fairy_STAT_CriticalAttackUp	 = 863138 ,
			BUFF_Fairy_HP_Dot_F_2	 = 863175 ,
			BUFF_Fairy_HP_Dot_F_3	 = 863176 ,
			BUFF_Fairy_HP_Dot_F_4	 = 863177 ,
			/// <summary>
			///	전체 피해 면역 Buff
			/// </summary>
			BUFF_MythPlus_Set_Immune	 = 863472 ,
			/// <summary>
			/// The Beyond exp boost rows run from 866429 to 866432, plus a hot-time row at 866506,
			/// and the _02 scroll rows run from 866557 to 866559.
			/// </summary>
			BUFF_BeyondExpBoost	 = 866429 ,
			BUFF_Scroll_BeyondExpBoost_1	 = 866430 ,
			BUFF_Scroll_BeyondExpBoost_2	 = 866431 ,
			BUFF_Scroll_BeyondExpBoost_3	 = 866432 ,
			BUFF_HotTime_BeyondExpBoost	 = 866506 ,
			BUFF_Scroll_BeyondExpBoost_1_02	 = 866557 ,
			BUFF_Scroll_BeyondExpBoost_2_02	 = 866558 ,
			BUFF_Scroll_BeyondExpBoost_3_02	 = 866559 ,
			/// <summary>
			///	공격력 15% 감소. 명중률 10% 향상, 피해저항력 15% 감소. 
			/// </summary>
			BUFF_Donation_Attack_01	 = 868815 ,
			/// <summary>
			///	공격력 30% 감소. 명중률 10% 향상. 피해저항력 30% 감소. 
			/// </summary>
			BUFF_Donation_Attack_02	 = 868816 ,
			/// <summary>
			///	공격력 50% 감소. 명중률 10% 향상. 피해저항력 50% 감소. 내력 회복력 100% 감소.
			/// </summary>
			BUFF_Donation_Attack_03	 = 868817 ,
			/// <summary>
			///	공격력 15% 감소. 명중률 10% 향상. 피해저항력 15% 감소. 
			/// </summary>
			BUFF_Donation_Def_01	 = 868818 ,
			/// <summary>
			///	공격력 30% 감소. 명중률 10% 향상. 피해저항력 30% 감소. 
			/// </summary>
			BUFF_Donation_Def_02	 = 868819 ,
			/// <summary>
			///	공격력 50% 감소. 명중률 10% 향상. 피해저항력 50% 감소. 내력 회복력 100% 감소.
			/// </summary>
			BUFF_Donation_Def_03	 = 868820 ,
			/// <summary>
			///	화염술사 스킬 위력 15% 감소. 
			/// </summary>
			BUFF_Donation_SkillAttack_01	 = 868821 ,
			/// <summary>
			///	화염술사 스킬 위력 30% 감소. 
			/// </summary>
			BUFF_Donation_SkillAttack_02	 = 868822 ,
			/// <summary>
			///	화염술사 스킬 위력 50% 감소. 소서러 스킬 위력 감소.
			/// </summary>
			BUFF_Donation_SkillAttack_03	 = 868823 ,
			/// <summary>
			///	레드팀에게 가하는 피해 10% 견감, 블루팀이게 가하는 피해 20% 견감. 
			/// </summary>
			BUFF_Donation_PVPAttack_01	 = 868824 ,
			/// <summary>
			///	레드팀에게 가하는 피해 20% 견감, 블루팀이게 가하는 피해 40% 견감. 
			/// </summary>
			BUFF_Donation_PVPAttack_02	 = 868825 ,
			/// <summary>
			///	레드팀에게 가하는 피해 40% 견감, 블루팀이게 가하는 피해 50% 견감. 피흡 능력 100%감소. 
			/// </summary>
			BUFF_Donation_PVPAttack_03	 = 868826 ,
			/// <summary>
			///	레드팀에게 받는 피해 10% 견감, 블루팀이게 받는 피해 20% 견감. 
			/// </summary>
			BUFF_Donation_PVPDef_01	 = 868827 ,
			/// <summary>
			///	레드팀에게 받는 피해 20% 견감, 블루팀이게 받는 피해 40% 견감. 
			/// </summary>
			BUFF_Donation_PVPDef_02	 = 868828 ,
			/// <summary>
			///	레드팀에게 받는 피해 40% 견감, 블루팀이게 받는 피해 50% 견감. 피해 반환 능력 100%감소. 
			/// </summary>
			BUFF_Donation_PVPDef_03	 = 868829 ,
			/// <summary>
			///	쿨타임 회복 속도 감소 30%감소, 스킬 사거리 10% 감소. 
			/// </summary>
			BUFF_Donation_CoolTimeDown_01	 = 868830 ,
			/// <summary>
			///	쿨타임 회복 속도 감소 50%감소, 스킬 사거리 20% 감소, 
			/// </summary>
			BUFF_Donation_CoolTimeDown_02	 = 868831 ,
			/// <summary>
			///	쿨타임 회복 속도 감소 100%감소, 스킬 사거리 50% 감소. 
			/// </summary>
			BUFF_Donation_CoolTimeDown_03	 = 868832 ,
			/// <summary>
			///	VIP3
			/// </summary>
			BUFF_Acc_RING_13_PVPAttack	 = 873128 ,
			/// <summary>
			/// This row and the necklace row share the VIP tier noted on the ring entry above, as
			/// three consecutive IDs.
			/// </summary>
			BUFF_Acc_Earing_13_BossAttack	 = 873129 ,
			BUFF_Acc_Necklace_13_Attack	 = 873130 ,
			/// <summary>
			///	VIP7
			/// </summary>
			BUFF_Acc_RING_14_PVPAttack	 = 873131 ,
			/// <summary>
			/// These are the same three-slot pattern for the next tier, 873131 to 873133.
			/// </summary>
			BUFF_Acc_Earing_14_BossAttack	 = 873132 ,
			BUFF_Acc_Necklace_14_Attack	 = 873133 ,
			/// <summary>
			/// The H-tier scroll rows hold only the four stat scrolls, 878306 to 878309, with no
			/// matching potion or cure rows here.
			/// </summary>
			BUFF_Scroll_Defense_H_1	 = 878306 ,
			BUFF_Scroll_HP_H_1	 = 878307 ,
			BUFF_Scroll_Pierce_H_1	 = 878308 ,
			BUFF_Scroll_Critical_H_1	 = 878309 ,
			/// <summary>
			///	아웃로 지형 피 도트
			/// </summary>
			BUFF_OutLaw_HP_Dot_1	 = 880646 ,
			/// <summary>
			/// The OutLaw point scrolls run from 881259 to 881264, with tiers 1 to 3 followed by
			/// their _02 variants. The hot-time row is 881265.
			/// </summary>
			BUFF_Scroll_OutLawPointBoost_1	 = 881259 ,
			BUFF_Scroll_OutLawPointBoost_2	 = 881260 ,
			BUFF_Scroll_OutLawPointBoost_3	 = 881261 ,
			BUFF_Scroll_OutLawPointBoost_1_02	 = 881262 ,
			BUFF_Scroll_OutLawPointBoost_2_02	 = 881263 ,
			BUFF_Scroll_OutLawPointBoost_3_02	 = 881264 ,
			BUFF_HotTime_OutLawPointBoost	 = 881265 ,
			BUFF_Fairy_Bleed_1	 = 894197 ,
			BUFF_Fairy_Bleed_2	 = 894198 ,
			BUFF_Fairy_Bleed_3	 = 894199 ,
			BUFF_Fairy_Bleed_4	 = 894200 ,
			BUFF_Fairy_PvP_Attack_02	 = 894201 ,
			/// <summary>
			/// The identifier spelling "GrowthAttrbute" must be kept as written. Ratio variants
			/// start at 894587 and are not paired by offset with the flat rows.
			/// </summary>
			BUFF_GrowthAttrbute_FireDefence_Increase	 = 894559 ,
			BUFF_GrowthAttrbute_Defence_Increase	 = 894560 ,
			BUFF_GrowthAttrbute_WaterDefence_Increase	 = 894561 ,
			BUFF_GrowthAttrbute_Vitality_Increase	 = 894562 ,
			BUFF_GrowthAttrbute_BossAttack_Increase	 = 894563 ,
			BUFF_GrowthAttrbute_PvPAttack_Increase	 = 894564 ,
			BUFF_GrowthAttrbute_IgnoreAttack_Increase	 = 894565 ,
			BUFF_GrowthAttrbute_Attack_Increase	 = 894566 ,
			BUFF_GrowthAttrbute_FireDefence_Decrease	 = 894567 ,
			BUFF_GrowthAttrbute_Defence_Ratio_Increase	 = 894587 ,
			BUFF_GrowthAttrbute_Vitality_Ratio_Increase	 = 894588 ,
			BUFF_GrowthAttrbute_IgnoreAttack_Ratio_Increase	 = 894589 ,
			BUFF_GrowthAttrbute_FireDefence_Ratio_Increase	 = 894590 ,
			BUFF_ShopExpBoost_01	 = 914012 ,
			BUFF_ShopGoldBoost_01	 = 914013 ,
			/// <summary>
			///	※※내력수치 이전 임시 대회용 버프
			/// </summary>
			BUFF_Scroll_ExpBoost_4	 = 914106 ,
			BUFF_Scroll_BeyondExpBoost_4	 = 914107 ,
			BUFF_Scroll_GoldBoost_4	 = 914108 ,
			/// <summary>
			/// The _03 and _01 suffixes here mark additional rows for existing tiers. They are
			/// interleaved exp and gold pairs from 914470 to 914475.
			/// </summary>
			BUFF_Scroll_ExpBoost_2_03	 = 914470 ,
			BUFF_Scroll_GoldBoost_2_03	 = 914471 ,
			BUFF_Scroll_ExpBoost_3_01	 = 914472 ,
			BUFF_Scroll_GoldBoost_3_01	 = 914473 ,
			BUFF_Scroll_ExpBoost_4_01	 = 914474 ,
			BUFF_Scroll_GoldBoost_4_01	 = 914475 ,
			BUFF_Scroll_BeyondExpBoost_5	 = 914476 ,
			BUFF_Scroll_BeyondExpBoost_6	 = 914477 ,
			BUFF_Scroll_BeyondExpBoost_4_01	 = 914478 ,
			BUFF_Non_PvP_Potion	 = 915033 ,
			/// <summary>
			/// The ranking buffs skip 915853. LeaderSpirit_1 is 915854, so an index derived from
			/// the base 915843 would be off by one from that point on.
			/// </summary>
			BUFF_RankingBuff_AvatarGrace_1	 = 915843 ,
			BUFF_RankingBuff_AvatarGrace_2	 = 915844 ,
			BUFF_RankingBuff_HeroHonor_1	 = 915845 ,
			BUFF_RankingBuff_HeroHonor_2	 = 915846 ,
			BUFF_RankingBuff_VanguardCourage_1	 = 915847 ,
			BUFF_RankingBuff_VanguardCourage_2	 = 915848 ,
			BUFF_RankingBuff_Champion_1	 = 915849 ,
			BUFF_RankingBuff_Champion_2	 = 915850 ,
			BUFF_RankingBuff_GeneralResolve_1	 = 915851 ,
			BUFF_RankingBuff_GeneralResolve_2	 = 915852 ,
			BUFF_RankingBuff_LeaderSpirit_1	 = 915854 ,
			BUFF_RankingBuff_LeaderSpirit_2	 = 915855 ,
			/// <summary>
			///	●●●●추가된 랭킹 축복 버프
			/// </summary>
			BUFF_RankingBuff_VictoryMarch	 = 915856 ,
			BUFF_RankingBuff_OverflowingPower	 = 915857 ,
			/// <summary>
			///	회피+30%
			/// </summary>
			BUFF_GrowthAttrbute_Attack_Increase_ImmuneDodge	 = 924641 ,
			/// <summary>
			///	점프 가능
			/// </summary>
			BUFF_GrowthAttrbute_Attack_Increase_Jump	 = 924642 ,
			B_None = 0,
		}
		#endregion
		#region Table : choiceAD
		/// <summary>
		/// Values are row IDs of the choiceAD table. A_01 and A_02 are consecutive.
		/// </summary>
		public enum _ID_ChoiceAD : int {
			/// <summary>
			///	2019 신 광고 선택권 (선서 등급 중 1개 아이템 획득)
			/// </summary>
			AD_Choice_A_01	 = 910575 ,
			AD_Choice_A_02	 = 910576 ,
		}
		#endregion
		#region Table : cityflightpathinfo
		/// <summary>
		/// The flight destination IDs are consecutive across both cities. A_1 to A_6 are 122586 to
		/// 122591 and B_1 to B_6 are 122592 to 122597, so A_n equals 122585 plus n. A range check
		/// must use both bounds.
		/// </summary>
		public enum _ID_CityFlightPathInfo : int {
			/// <summary>
			///	로얀도시 - 비행 목적지(레벨 1)
			/// </summary>
			CityFlight_A_1	 = 122586 ,
			CityFlight_A_2	 = 122587 ,
			CityFlight_A_3	 = 122588 ,
			CityFlight_A_4	 = 122589 ,
			CityFlight_A_5	 = 122590 ,
			CityFlight_A_6	 = 122591 ,
			/// <summary>
			///	비앙긴 도시 - 비행 목적지(레벨 1)
			/// </summary>
			CityFlight_B_1	 = 122592 ,
			CityFlight_B_2	 = 122593 ,
			CityFlight_B_3	 = 122594 ,
			CityFlight_B_4	 = 122595 ,
			CityFlight_B_5	 = 122596 ,
			CityFlight_B_6	 = 122597 ,
		}
		#endregion
		#region Table : contentsControll
		/// <summary>
		/// Values are row IDs of the contentsControll table, with the spelling used in the
		/// identifier. Small IDs such as 2069 sit alongside six-digit ones, so no width or range
		/// can be assumed.
		/// </summary>
		public enum _ID_ContentsControll : int {
			/// <summary>
			/// The level notes on some members record an unlock change in the table data. The enum
			/// value itself does not carry the level.
			/// </summary>
			ID_Friend	 = 2069 ,
			/// <summary>
			///	기존 Lv. 15 -> Lv. 18
			/// </summary>
			ID_DailyQuest	 = 2336 ,
			ID_Story	 = 2546 ,
			ID_ChallengeTower	 = 83831 ,
			ID_GoldMine	 = 83832 ,
			ID_OrdealCave	 = 83833 ,
			/// <summary>
			///	기존 Lv. 45 -> Lv. 47
			/// </summary>
			ID_DailyGolem	 = 83834 ,
			/// <summary>
			/// The value 83837 is not used between Narrbless and MT_DeathMatch, and 83851 and 83852
			/// are not used before Raid.
			/// </summary>
			ID_Elite	 = 83835 ,
			ID_Narrbless	 = 83836 ,
			ID_MT_DeathMatch	 = 83838 ,
			ID_Title	 = 83839 ,
			ID_Costume	 = 83840 ,
			/// <summary>
			///	기존 Lv. 20 -> Lv. 30
			/// </summary>
			ID_AccountLv	 = 83841 ,
			ID_Ride	 = 83842 ,
			ID_Wing	 = 83843 ,
			ID_Guardian	 = 83844 ,
			ID_Alliance	 = 83845 ,
			ID_Party	 = 83846 ,
			ID_Guild	 = 83847 ,
			ID_Achievement	 = 83848 ,
			/// <summary>
			///	기존 Lv. 15 -> Lv. 18
			/// </summary>
			ID_Attendance	 = 83849 ,
			ID_Warehouse	 = 83850 ,
			ID_Raid	 = 83853 ,
			ID_MT_RVROccupy	 = 85056 ,
			ID_MT_RVRCapture	 = 85059 ,
			ID_Relic	 = 151349 ,
			ID_Arena	 = 181693 ,
			ID_CashShop	 = 215434 ,
			ID_BlackSmith	 = 215435 ,
			ID_Agent	 = 215436 ,
			ID_RelayShop	 = 215437 ,
			ID_FieldBoss	 = 215438 ,
			ID_RepeatQuest	 = 300214 ,
			ID_Oneday	 = 317419 ,
			/// <summary>
			/// The identifier spelling "HalllOfHero" must be kept as written.
			/// </summary>
			ID_HalllOfHero	 = 736697 ,
			ID_GuildWarRegist	 = 739557 ,
			ID_GuildWarEnter	 = 739558 ,
			ID_Exchange	 = 741650 ,
			ID_Spellpattern	 = 749291 ,
			ID_Jewellery	 = 755027 ,
			ID_GreatBattle	 = 760827 ,
			ID_EventDungeon	 = 768099 ,
			ID_AccountWarehouse	 = 768459 ,
			ID_InfinityTower	 = 772872 ,
			ID_ChangeClass	 = 850018 ,
			ID_GuildDungeon	 = 872623 ,
			ID_AbyssField	 = 878131 ,
			ID_OutLawField	 = 879835 ,
			ID_TALISMAN	 = 882275 ,
		}
		#endregion
		#region Table : contentsCostInfo
		/// <summary>
		/// Values are row IDs of the contentsCostInfo table. The first six rows are consecutive,
		/// 23788 to 23793, and the later rows have no common spacing.
		/// </summary>
		public enum _ID_ContentsCostInfo : int {
			CostOpenHeroSlot	 = 23788 ,
			CostOpenInvenSlot	 = 23789 ,
			CostOpenWarehouseSlot	 = 23790 ,
			CostHeroRevive	 = 23791 ,
			CostActiveSkillReset	 = 23792 ,
			CostPassiveSkillReset	 = 23793 ,
			CostMegaPhone	 = 28022 ,
			CostCreateGuild	 = 37158 ,
			CostPassivePoint	 = 55499 ,
			CostOpenTimeSlot	 = 130328 ,
			CostAgentStart	 = 154835 ,
			CostExchangeSlot	 = 164689 ,
			CostSuccessionStone	 = 186486 ,
			CostOpenJewelBoxSlot	 = 764140 ,
			CostOpenWarehouseJewelBoxSlot	 = 767521 ,
			CostOpenAccountWarehouseBoxSlot	 = 767522 ,
			CostOpenAccountJewelBoxSlot	 = 767523 ,
			/// <summary>
			/// This is a row separate from CostActiveSkillReset at 23792. The same action has a
			/// different cost entry when the item variant is meant.
			/// </summary>
			CostActiveSkillReset_Item	 = 813789 ,
			CostOpenTalismanEquipSlot	 = 882278 ,
			CostTalismanSuccessionStone	 = 883566 ,
			CostOpenTalismanInventorySlot	 = 883803 ,
			CostOpenJewelleryBoxSlot	 = 924734 ,
			RELICSLOT,
		}
		#endregion

	}
}
