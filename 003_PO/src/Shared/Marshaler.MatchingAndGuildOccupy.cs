/*
 * Serializes shared data records into ProudNet Message buffers and back, adding overloads to the
 * Nettention.Proud.Marshaler set so that callers get the right Write or Read from the argument's
 * static type. Each record has a pair of methods: Write appends its fields one after another, and
 * Read creates a fresh instance and pulls the same fields back in the same order. These pairs emit
 * no field names, tags or lengths, so the byte layout is fixed only by the order of the calls, and
 * both ends of a connection must build the same sequence. Fields that hold other records go
 * through the overload for their own type, so their bytes sit inline inside the outer record. The
 * methods keep no state of their own; all data passes through the Message given to each call.
 */
using System;
using UnityEngine;
using Nettention.Proud;

// C_(Client -> Server) / SP_(Server->Client)간 공통화 되는 타입 정보를 여기에 제작한다.
namespace Shared
{
	public partial class Marshaler : Nettention.Proud.Marshaler
	{
		/// <summary>
		/// Writes five fields back to back. The matching Read must take them in exactly this order,
		/// because nothing in the stream marks where one field ends and the next begins.
		/// </summary>
		public static void Write(Message msg, ClientInfo c)
		{
			Write(msg, c.market);
			Write(msg, c.languageType);
			Write(msg, c.playerId);
            Write(msg, c.hiveCountry);
            Write(msg, c.did);
        }
		public static void Read(Message msg, out ClientInfo c)
		{
			// C# does not allow an out parameter's fields to be passed as out arguments until the
			// parameter itself is assigned, so a new instance is created first. Every Read in this
			// class follows the same pattern, and each listed field is then overwritten from the
			// stream.
			c = new ClientInfo();
			Read(msg, out c.market);
			Read(msg, out c.languageType);
			Read(msg, out c.playerId);
			Read(msg, out c.hiveCountry);
			Read(msg, out c.did);
		}

        #region 정기세션 서버 전용
        public static void Write(Message msg, ClosingContentsData c)
        {
            // The enum is cast to int for writing, but the matching Read passes the enum field
            // itself. The Read overload chosen for that field's type must consume exactly the
            // bytes that an int write produced, or every later field shifts.
            Write(msg, (int)c.ClosingContentsType);
            Write(msg, c.NextClosingRemainTime);
        }
        public static void Read(Message msg, out ClosingContentsData c)
        {
            c = new ClosingContentsData();
            Read(msg, out c.ClosingContentsType);
            Read(msg, out c.NextClosingRemainTime);
        }

        /// <summary>
        /// The order is modeType, zonePParamID, count_A, count_B, isSearching. A new field must go
        /// into the same slot on both sides. For example, a reader that skipped count_A would take
        /// a room written with count_A 4 and count_B 2 and put 4 into count_B.
        /// </summary>
        public static void Write(Message msg, MatchingRoomData c)
        {
            Write(msg, c.modeType);
            Write(msg, c.zonePParamID);
            Write(msg, c.count_A);
            Write(msg, c.count_B);
            Write(msg, c.isSearching);
        }
        public static void Read(Message msg, out MatchingRoomData c)
        {
            c = new MatchingRoomData();
            Read(msg, out c.modeType);
            Read(msg, out c.zonePParamID);
            Read(msg, out c.count_A);
            Read(msg, out c.count_B);
            Read(msg, out c.isSearching);
        }

        /// <summary>
        /// Three fields, HIDX then HeroName then heroPParamID, read back in the same order below.
        /// </summary>
        public static void Write(Message msg, MatchGroupMemberInfo c)
        {
            Write(msg, c.HIDX);
            Write(msg, c.HeroName);
            Write(msg, c.heroPParamID);
        }
        public static void Read(Message msg, out MatchGroupMemberInfo c)
        {
            c = new MatchGroupMemberInfo();
            Read(msg, out c.HIDX);
            Read(msg, out c.HeroName);
            Read(msg, out c.heroPParamID);
        }

        /// <summary>
        /// ModeType, MaxValue and AllTimeOpen in that order, mirrored one for one by the Read that
        /// follows.
        /// </summary>
        public static void Write(Message msg, MatchingRule c)
        {
            Write(msg, c.ModeType);
            Write(msg, c.MaxValue);
            Write(msg, c.AllTimeOpen);
        }
        public static void Read(Message msg, out MatchingRule c)
        {
            c = new MatchingRule();
            Read(msg, out c.ModeType);
            Read(msg, out c.MaxValue);
            Read(msg, out c.AllTimeOpen);
        }
        #endregion

        #region 서버 -> 클라 : 랭킹관련
        /// <summary>
        /// HeroDisplayData is written by the overload that matches its type, so its whole encoding
        /// follows AllianceType. Any change to that nested type's layout also changes this record's
        /// layout.
        /// </summary>
        public static void Write(Message msg, ViewRankData c)
        {
            Write(msg, c.Rank);
            Write(msg, c.Param);
            Write(msg, c.AllianceType);
            Write(msg, c.HeroDisplayData);
        }
        public static void Read(Message msg, out ViewRankData c)
        {
            c = new ViewRankData();
            Read(msg, out c.Rank);
            Read(msg, out c.Param);
            Read(msg, out c.AllianceType);
            Read(msg, out c.HeroDisplayData);
        }
        #endregion

        #region 서버 -> 클라 : 길드쟁탈전 관련

        /// <summary>
        /// GuildSimpleData goes first through its own overload, so Point, Win, Lose and Draw start
        /// wherever that nested encoding ends.
        /// </summary>
        public static void Write(Message msg, GuildOccupySimpleData c)
        {
            Write(msg, c.GuildSimpleData);
            Write(msg, c.Point);
            Write(msg, c.Win);
            Write(msg, c.Lose);
            Write(msg, c.Draw);
        }
        public static void Read(Message msg, out GuildOccupySimpleData c)
        {
            c = new GuildOccupySimpleData();
            Read(msg, out c.GuildSimpleData);
            Read(msg, out c.Point);
            Read(msg, out c.Win);
            Read(msg, out c.Lose);
            Read(msg, out c.Draw);
        }

        /// <summary>
        /// Combines two guild records with a state, a clear type and a practice flag. The two guild
        /// records are written through the overloads for their field types, our guild first and
        /// then the enemy guild, so a reader that swapped them would show each side the other's
        /// data.
        /// </summary>
        public static void Write(Message msg, GuildOccupyData c)
        {
            Write(msg, c.OurGuildData);
            Write(msg, c.EnemyGuildData);
            // State is cast to int as well; the same rule about enum reads applies here.
            Write(msg, (int)c.State);
            Write(msg, c.ClearType);
            Write(msg, c.IsPractice);
        }
        public static void Read(Message msg, out GuildOccupyData c)
        {
            c = new GuildOccupyData();
            Read(msg, out c.OurGuildData);
            Read(msg, out c.EnemyGuildData);
            Read(msg, out c.State);
            Read(msg, out c.ClearType);
            Read(msg, out c.IsPractice);
        }

        /// <summary>
        /// Twelve fields, starting with Rank. Read mirrors this list one for one, so a new column
        /// must be added to both lists at the same index.
        /// </summary>
        public static void Write(Message msg, GuildOccupyRankData c)
        {
            Write(msg, c.Rank);
            Write(msg, c.Point);
            Write(msg, c.Win);
            Write(msg, c.Lose);
            Write(msg, c.GIDX);
            Write(msg, c.GuildName);
            Write(msg, c.EmblemSymbol);
            Write(msg, c.EmblemBackground);
            Write(msg, c.MasterHIDX);
            Write(msg, c.MasterName);
            Write(msg, c.MasterAllianceType);
            Write(msg, c.GuildLevel);
        }
        public static void Read(Message msg, out GuildOccupyRankData c)
        {
            c = new GuildOccupyRankData();
            Read(msg, out c.Rank);
            Read(msg, out c.Point);
            Read(msg, out c.Win);
            Read(msg, out c.Lose);
            Read(msg, out c.GIDX);
            Read(msg, out c.GuildName);
            Read(msg, out c.EmblemSymbol);
            Read(msg, out c.EmblemBackground);
            Read(msg, out c.MasterHIDX);
            Read(msg, out c.MasterName);
            Read(msg, out c.MasterAllianceType);
            Read(msg, out c.GuildLevel);
        }

        /// <summary>
        /// Shares several member names with GuildOccupyRankData but in a different order, with
        /// GuildLevel third here and last there. The two encodings therefore cannot be exchanged,
        /// even for the fields they have in common.
        /// </summary>
        public static void Write(Message msg, GuildRankData c)
        {
            Write(msg, c.Rank);
            Write(msg, c.GIDX);
            Write(msg, c.GuildLevel);
            Write(msg, c.GuildName);
            Write(msg, c.EmblemSymbol);
            Write(msg, c.EmblemBackground);
            Write(msg, c.GuildBattlePower);
            Write(msg, c.MasterAllianceType);
        }
        public static void Read(Message msg, out GuildRankData c)
        {
            c = new GuildRankData();
            Read(msg, out c.Rank);
            Read(msg, out c.GIDX);
            Read(msg, out c.GuildLevel);
            Read(msg, out c.GuildName);
            Read(msg, out c.EmblemSymbol);
            Read(msg, out c.EmblemBackground);
            Read(msg, out c.GuildBattlePower);
            Read(msg, out c.MasterAllianceType);
        }

        /// <summary>
        /// Two counters, MaxCount before CurCount.
        /// </summary>
        public static void Write(Message msg, GuildWarMatchData c)
        {
            Write(msg, c.MaxCount);
            Write(msg, c.CurCount);
        }
        public static void Read(Message msg, out GuildWarMatchData c)
        {
            c = new GuildWarMatchData();
            Read(msg, out c.MaxCount);
            Read(msg, out c.CurCount);
        }

        

        #endregion

        #region EventShop

       

        /// <summary>
        /// Thirteen fields. PriceInfos is written by the overload for its own type, so
        /// BuyLimitType, BuyLimitValue1 and BuyLimitUserCount come after its full encoding.
        /// </summary>
        public static void Write(Message msg, EventShopGoods c)
        {
            Write(msg, c.Index);
            Write(msg, c.EventID);
            Write(msg, c.ViewOrder);
            Write(msg, c.GoodsType);
            Write(msg, c.GoodsParam);
            Write(msg, c.GoodsAmount);
            Write(msg, c.BuyableUnion);
            Write(msg, c.BuyableHero);
            Write(msg, c.IsAutoOpen);
            Write(msg, c.PriceInfos);
            Write(msg, c.BuyLimitType);
            Write(msg, c.BuyLimitValue1);
            Write(msg, c.BuyLimitUserCount);
        }

        /// <summary>
        /// Repeats the thirteen-field order. A reader that fell out of step at PriceInfos would
        /// misread all three buy-limit fields after it.
        /// </summary>
        public static void Read(Message msg, out EventShopGoods c)
        {
            c = new EventShopGoods();
            Read(msg, out c.Index);
            Read(msg, out c.EventID);
            Read(msg, out c.ViewOrder);
            Read(msg, out c.GoodsType);
            Read(msg, out c.GoodsParam);
            Read(msg, out c.GoodsAmount);
            Read(msg, out c.BuyableUnion);
            Read(msg, out c.BuyableHero);
            Read(msg, out c.IsAutoOpen);
            Read(msg, out c.PriceInfos);
            Read(msg, out c.BuyLimitType);
            Read(msg, out c.BuyLimitValue1);
            Read(msg, out c.BuyLimitUserCount);
        }
        #endregion

        #region HollOfHeros

        /// <summary>
        /// The reward amounts go low then high. The member name AwakenRewardHightAmount is used
        /// exactly as declared, so a rename has to touch both methods.
        /// </summary>
        public static void Write(Message msg, HollOfHerosData c)
        {
            Write(msg, c.AwakenExp);
            Write(msg, c.AwakenLevel);
            Write(msg, c.AwakenRewardLowAmount);
            Write(msg, c.AwakenRewardHightAmount);
            Write(msg, c.BonusExp);
        }

        public static void Read(Message msg, out HollOfHerosData c)
        {
            c = new HollOfHerosData();
            Read(msg, out c.AwakenExp);
            Read(msg, out c.AwakenLevel);
            Read(msg, out c.AwakenRewardLowAmount);
            Read(msg, out c.AwakenRewardHightAmount);
            Read(msg, out c.BonusExp);
        }

        #endregion

        #region Guild Raid


        /// <summary>
        /// Guild raid progress, CurrentStage then GuildLevel.
        /// </summary>
        public static void Write(Message msg, GuildRaidInfo c)
        {
            Write(msg, c.CurrentStage);
            Write(msg, c.GuildLevel);
        }
        public static void Read(Message msg, out GuildRaidInfo c)
        {
            c = new GuildRaidInfo();
            Read(msg, out c.CurrentStage);
            Read(msg, out c.GuildLevel);
        }

        #endregion

        #region 출석부

        /// <summary>
        /// Rewards is the last field. Whatever length its encoding has, it shifts no other field of
        /// this record.
        /// </summary>
        public static void Write(Message msg, AttendEventData c)
        {
            Write(msg, c.EventID);
            Write(msg, c.First);
            Write(msg, c.AttendCount);
            Write(msg, c.NextAttendRemainTime);
            Write(msg, c.Rewards);
        }
        public static void Read(Message msg, out AttendEventData c)
        {
            c = new AttendEventData();
            Read(msg, out c.EventID);
            Read(msg, out c.First);
            Read(msg, out c.AttendCount);
            Read(msg, out c.NextAttendRemainTime);
            Read(msg, out c.Rewards);
        }
        #endregion

        /// <summary>
        /// Index, IsLock, PParamID in that order.
        /// </summary>
        public static void Write(Message msg, SpellPatternStone c)
        {
            Write(msg, c.Index);
            Write(msg, c.IsLock);
            Write(msg, c.PParamID);
        }
        public static void Read(Message msg, out SpellPatternStone c)
        {
            c = new SpellPatternStone();
            Read(msg, out c.Index);
            Read(msg, out c.IsLock);
            Read(msg, out c.PParamID);
        }

        /// <summary>
        /// Stones comes last and is written by the overload that matches its declared type, after
        /// the three scalar fields.
        /// </summary>
        public static void Write(Message msg, SpellPatternData c)
        {
            Write(msg, c.PageNum);
            Write(msg, c.AccEXP);
            Write(msg, c.HighestGradeSum);
            Write(msg, c.Stones);
        }
        public static void Read(Message msg, out SpellPatternData c)
        {
            c = new SpellPatternData();
            Read(msg, out c.PageNum);
            Read(msg, out c.AccEXP);
            Read(msg, out c.HighestGradeSum);
            Read(msg, out c.Stones);
        }

        #region Guild Raid
        /// <summary>
        /// RemainTimeSec is sent exactly as the field holds it. Nothing here converts units, so the
        /// receiver gets the raw value.
        /// </summary>
        public static void Write(Message msg, GuildRaidBossInfo c)
        {
            Write(msg, c.RaidBossID);
            Write(msg, c.RemainTimeSec);
            Write(msg, c.ResetCount);
            Write(msg, c.ResetPossible);
        }
        public static void Read(Message msg, out GuildRaidBossInfo c)
        {
            c = new GuildRaidBossInfo();
            Read(msg, out c.RaidBossID);
            Read(msg, out c.RemainTimeSec);
            Read(msg, out c.ResetCount);
            Read(msg, out c.ResetPossible);
        }
        #endregion

        #region GreatBattle
        /// <summary>
        /// UnitIDX is written first, followed by five per-unit counters: player kill and assist,
        /// NPC kill and assist, then BossDamage.
        /// </summary>
        public static void Write(Message msg, GreatBattle_Board_Point c)
        {
            Write(msg, c.UnitIDX);
            Write(msg, c.PlayerKill);
            Write(msg, c.PlayerAssist);
            Write(msg, c.NpcKill);
            Write(msg, c.NpcAssist);
            Write(msg, c.BossDamage);
        }
        public static void Read(Message msg, out GreatBattle_Board_Point c)
        {
            c = new GreatBattle_Board_Point();
            Read(msg, out c.UnitIDX);
            Read(msg, out c.PlayerKill);
            Read(msg, out c.PlayerAssist);
            Read(msg, out c.NpcKill);
            Read(msg, out c.NpcAssist);
            Read(msg, out c.BossDamage);
        }
        public static void Write(Message msg, GreatBattle_Board_Rank c)
        {
            Write(msg, c.Rank);
            // TeamCode is cast to int on write and read back through the enum field, so it depends
            // on the same enum-read rule.
            Write(msg, (int)c.TeamCode);
            Write(msg, c.UnitIDX);
            Write(msg, c.HeroPParamID);
            Write(msg, c.HeroName);
            Write(msg, c.Point);
        }
        public static void Read(Message msg, out GreatBattle_Board_Rank c)
        {
            c = new GreatBattle_Board_Rank();
            Read(msg, out c.Rank);
            Read(msg, out c.TeamCode);
            Read(msg, out c.UnitIDX);
            Read(msg, out c.HeroPParamID);
            Read(msg, out c.HeroName);
            Read(msg, out c.Point);
        }
        #endregion

        #region Occupy

        /// <summary>
        /// Five fields, starting with UnitIDX, in the order Battle, Occupy, Support, Join.
        /// </summary>
        public static void Write(Message msg, Occupy_Board_Point c)
        {
            Write(msg, c.UnitIDX);
            Write(msg, c.Battle);
            Write(msg, c.Occupy);
            Write(msg, c.Support);
            Write(msg, c.Join);
        }
        public static void Read(Message msg, out Occupy_Board_Point c)
        {
            c = new Occupy_Board_Point();
            Read(msg, out c.UnitIDX);
            Read(msg, out c.Battle);
            Read(msg, out c.Occupy);
            Read(msg, out c.Support);
            Read(msg, out c.Join);
        }

        public static void Write(Message msg, Occupy_Board_Member c)
        {
            // TeamCode here and Role further down are both enums cast to int on write and read
            // directly into their enum fields. Both need Read overloads that consume an int-sized
            // value.
            Write(msg, (int)c.TeamCode);
            Write(msg, c.UnitIDX);
            Write(msg, c.HeroPParamID);
            Write(msg, c.HeroName);
            Write(msg, c.KillCount);
            Write(msg, c.AssistCount);
            Write(msg, c.IsLeader);
            Write(msg, (int)c.Role);
            Write(msg, c.HIDX);
        }
        /// <summary>
        /// Restores the nine fields in the Write order, with the two enums in the same first and
        /// eighth positions.
        /// </summary>
        public static void Read(Message msg, out Occupy_Board_Member c)
        {
            c = new Occupy_Board_Member();
            Read(msg, out c.TeamCode);
            Read(msg, out c.UnitIDX);
            Read(msg, out c.HeroPParamID);
            Read(msg, out c.HeroName);
            Read(msg, out c.KillCount);
            Read(msg, out c.AssistCount);
            Read(msg, out c.IsLeader);
            Read(msg, out c.Role);
            Read(msg, out c.HIDX);
        }

        #endregion

        #region chat

        /// <summary>
        /// Two limits, the caching count before the maximum count.
        /// </summary>
        public static void Write(Message msg, ChatConfigData c)
        {
            Write(msg, c.GuildChatLogCachingCount);
            Write(msg, c.GuildChatLogMaxCount);
        }
        public static void Read(Message msg, out ChatConfigData c)
        {
            c = new ChatConfigData();
            Read(msg, out c.GuildChatLogCachingCount);
            Read(msg, out c.GuildChatLogMaxCount);
        }

        /// <summary>
        /// Written in Index, HIDX, Name, Data order; Read fills a fresh ChatLogData in that same
        /// order.
        /// </summary>
        public static void Write(Message msg, ChatLogData c)
        {
            Write(msg, c.Index);
            Write(msg, c.HIDX);
            Write(msg, c.Name);
            Write(msg, c.Data);
        }
        public static void Read(Message msg, out ChatLogData c)
        {
            c = new ChatLogData();
            Read(msg, out c.Index);
            Read(msg, out c.HIDX);
            Read(msg, out c.Name);
            Read(msg, out c.Data);
        }

        #endregion

        /// <summary>
        /// Four nested values follow PParamID, and each one uses the overload for its own type.
        /// This record's encoded size therefore depends on the contents of all four.
        /// </summary>
        public static void Write(Message msg, SubHeroData c)
        {
            Write(msg, c.PParamID);
            Write(msg, c.Skills);
            Write(msg, c.SkillQuickSlots);
            Write(msg, c.Stats);
            Write(msg, c.UniqueSkills);
        }
        public static void Read(Message msg, out SubHeroData c)
        {
            c = new SubHeroData();
            Read(msg, out c.PParamID);
            Read(msg, out c.Skills);
            Read(msg, out c.SkillQuickSlots);
            Read(msg, out c.Stats);
            Read(msg, out c.UniqueSkills);
        }

        #region 돌발상황

        /// <summary>
        /// Seven fields, with EffectValues placed last after the scalar properties.
        /// </summary>
        public static void Write(Message msg, StochasticSkill c)
        {
            Write(msg, c.PParamID);
            Write(msg, c.Level);
            Write(msg, c.Prop);
            Write(msg, c.CoolTime);
            Write(msg, c.Elemental);
            Write(msg, c.Ticket);
            Write(msg, c.EffectValues);
        }
        public static void Read(Message msg, out StochasticSkill c)
        {
            c = new StochasticSkill();
            Read(msg, out c.PParamID);
            Read(msg, out c.Level);
            Read(msg, out c.Prop);
            Read(msg, out c.CoolTime);
            Read(msg, out c.Elemental);
            Read(msg, out c.Ticket);
            Read(msg, out c.EffectValues);
        }

        /// <summary>
        /// If Group and Index share a type, swapping their order on only one side would exchange
        /// them with no error. For example, Group 2 and Index 5 would be read as Group 5 and Index
        /// 2.
        /// </summary>
        public static void Write(Message msg, NavigationRewardInfo c)
        {
            Write(msg, c.Group);
            Write(msg, c.Index);
        }

        public static void Read(Message msg, out NavigationRewardInfo c)
        {
            c = new NavigationRewardInfo();
            Read(msg, out c.Group);
            Read(msg, out c.Index);
        }
        #endregion

        /// <summary>
        /// Time, X, Z, Dir and TargetUnitIdx come first. The skill field is written last through
        /// its type's overload, so its nested bytes close the record.
        /// </summary>
        public static void Write(Message msg, StochasticSkill_Start c)
        {
            Write(msg, c.Time);
            Write(msg, c.X);
            Write(msg, c.Z);
            Write(msg, c.Dir);
            Write(msg, c.TargetUnitIdx);
            Write(msg, c.skill);
        }
        public static void Read(Message msg, out StochasticSkill_Start c)
        {
            c = new StochasticSkill_Start();
            Read(msg, out c.Time);
            Read(msg, out c.X);
            Read(msg, out c.Z);
            Read(msg, out c.Dir);
            Read(msg, out c.TargetUnitIdx);
            Read(msg, out c.skill);
        }

        /// <summary>
        /// Only ObjectIDX, PosX, PosZ and DirAngle are sent, so the receiver gets a horizontal
        /// position and a facing angle but no vertical coordinate.
        /// </summary>
        public static void Write(Message msg, PosSyncData c)
        {
            Write(msg, c.ObjectIDX);
            Write(msg, c.PosX);
            Write(msg, c.PosZ);
            Write(msg, c.DirAngle);
        }
        public static void Read(Message msg, out PosSyncData c)
        {
            c = new PosSyncData();
            Read(msg, out c.ObjectIDX);
            Read(msg, out c.PosX);
            Read(msg, out c.PosZ);
            Read(msg, out c.DirAngle);
        }

        /// <summary>
        /// gimmickType, gimmickIDX, then bState.
        /// </summary>
        public static void Write(Message msg, GimmickState c)
        {
            Write(msg, c.gimmickType);
            Write(msg, c.gimmickIDX);
            Write(msg, c.bState);
        }
        public static void Read(Message msg, out GimmickState c)
        {
            c = new GimmickState();
            Read(msg, out c.gimmickType);
            Read(msg, out c.gimmickIDX);
            Read(msg, out c.bState);
        }

        /// <summary>
        /// sDoorName followed by bOnOff.
        /// </summary>
        public static void Write(Message msg, DoorState c)
        {
            Write(msg, c.sDoorName);
            Write(msg, c.bOnOff);
        }
        public static void Read(Message msg, out DoorState c)
        {
            c = new DoorState();
            Read(msg, out c.sDoorName);
            Read(msg, out c.bOnOff);
        }

        #region 길드특별전 시안2
        /// <summary>
        /// Eleven fields. CostDatas, ItemDatas and ExpLevelData come after the eight fixed fields,
        /// and each one uses its own type's overload.
        /// </summary>
        public static void Write(Message msg, PartyRaidResult c)
        {
            Write(msg, c.Ranking);
            Write(msg, c.HIDX);
            Write(msg, c.HeroPParamID);
            Write(msg, c.HeroName);
            Write(msg, c.ClearType);
            Write(msg, c.luckyHIDX);
            Write(msg, c.AddExp);
            Write(msg, c.AddBeyondExp);
            Write(msg, c.CostDatas);
            Write(msg, c.ItemDatas);
            Write(msg, c.ExpLevelData);
        }
        public static void Read(Message msg, out PartyRaidResult c)
        {
            c = new PartyRaidResult();
            Read(msg, out c.Ranking);
            Read(msg, out c.HIDX);
            Read(msg, out c.HeroPParamID);
            Read(msg, out c.HeroName);
            Read(msg, out c.ClearType);
            Read(msg, out c.luckyHIDX);
            Read(msg, out c.AddExp);
            Read(msg, out c.AddBeyondExp);
            Read(msg, out c.CostDatas);
            Read(msg, out c.ItemDatas);
            Read(msg, out c.ExpLevelData);
        }
        #endregion

        /// <summary>
        /// channelIndex then userCnt. For example, a channel written as 3 with 120 users comes back
        /// as 3 and 120 only because Read below keeps the same order; a reader that reversed it
        /// would report channel 120 with 3 users.
        /// </summary>
        public static void Write(Message msg,  ChannelInfo c)
        {
            Write( msg, c.channelIndex );
            Write( msg, c.userCnt );
        }

        public static void Read(Message msg, out ChannelInfo c)
        {
            c = new ChannelInfo();
            Read( msg, out c.channelIndex );
            Read( msg, out c.userCnt );
        }

        /// <summary>
        /// OnOff first, then MoveAlliance, LimitCount and LimitLevel.
        /// </summary>
        public static void Write(Message msg, EventAllianceMove c)
        {
	        Write(msg, c.OnOff);
	        Write(msg, c.MoveAlliance);
	        Write(msg, c.LimitCount);
	        Write(msg, c.LimitLevel);
        }

        public static void Read(Message msg, out EventAllianceMove c)
        {
	        c = new EventAllianceMove();
	        Read(msg, out c.OnOff);
	        Read(msg, out c.MoveAlliance);
	        Read(msg, out c.LimitCount);
	        Read(msg, out c.LimitLevel);
        }

        /// <summary>
        /// Eight fields, in order from CardOrder to IsUsed. Any code that decodes a PassiveCard has
        /// to read them back in this same sequence.
        /// </summary>
        public static void Write(Message msg, PassiveCard c) {
            Write(msg, c.CardOrder);
	        Write(msg, c.Direction);
	        Write(msg, c.Lv);
	        Write(msg, c.Stat1);
	        Write(msg, c.Value1);
	        Write(msg, c.Stat2);
	        Write(msg, c.Value2);
	        Write(msg, c.IsUsed);
        }
	}
}
