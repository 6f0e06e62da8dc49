/*
 * Converts game records for guilds, battle results, server lists, heroes, gimmicks, parties,
 * dungeon results and buffs to and from ProudNet messages. Most record types get a static Write,
 * which appends the record's fields to a Nettention.Proud.Message, and a matching Read, which
 * creates a fresh instance and fills its fields from the message. Both sides use one fixed field
 * order, and that order is the wire format: the message carries no field names, so each Read must
 * consume exactly what its Write produced. Fields that are records or collections go through
 * whichever Marshaler overload matches their type, so records nest inside each other. Some readers
 * pass the finished record to compatibility normalizers before returning it.
 */
namespace Shared
{
    public partial class Marshaler : Nettention.Proud.Marshaler
    {
        /// <summary>
        /// Builds a GuildData by reading twenty-two values, from GIDX through GuildActivePoint, in
        /// exactly this sequence. The sender must write them in the same order and with the same
        /// types, because each Read takes the next bytes from the message's current position. An
        /// extra, missing or reordered field shifts every value that follows it.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out GuildData c)
        {
            // The instance has to exist before its fields can be passed as out arguments, and C#
            // requires the out parameter to be assigned. Any field that no Read call below touches
            // keeps the value the constructor gave it.
            c = new GuildData();
            Read(msg, out c.GIDX);
            Read(msg, out c.GuildName);
            Read(msg, out c.EmblemSymbol);
            Read(msg, out c.EmblemBackground);
            Read(msg, out c.MasterHIDX);
            Read(msg, out c.MasterName);
            Read(msg, out c.MasterAllianceType);
            Read(msg, out c.GuildLevel);
            Read(msg, out c.GuildPower);
            Read(msg, out c.Introduction);
            Read(msg, out c.Notices);
            Read(msg, out c.IsAutoAccepted);
            Read(msg, out c.CreateUnixTime);
            Read(msg, out c.MemberCount);
            Read(msg, out c.GuildLimitLevel);
            Read(msg, out c.AdminHIDXs);
            Read(msg, out c.ExpelCount);
            Read(msg, out c.IsApplicant);
            Read(msg, out c.WarTotalPoint);
            Read(msg, out c.WarRanking);
			Read(msg, out c.MvpType);
            Read(msg, out c.GuildActivePoint);
		}

        // ---------------------------------------------------------------------------------------

        public static void Write(Nettention.Proud.Message msg, GuildMemberData c)
        {
            // The state enum is written as an int, so the Read overload chosen for
            // GuildMemberState must consume an int-sized value. If it does not, HeroDisplayData
            // and every later field are read from the wrong position.
            Write(msg, (int)c.GuildMemberState);
            // HeroDisplayData is written by the overload that matches its type, so its whole
            // nested layout sits inline at this point in the message.
            Write(msg, c.HeroDisplayData);
            Write(msg, c.BattlePower);
            Write(msg, c.DonationWeekly);
            Write(msg, c.AccDonation);
            Write(msg, c.GuildDungeonRewardCount);
            Write(msg, c.UnixTime);
            Write(msg, c.BelongingRemainTime);
            Write(msg, c.WarPoint);
        }
        /// <summary>
        /// Reads back the nine GuildMemberData values in the order Write emits them, starting with
        /// the state that Write cast to int.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out GuildMemberData c)
        {
            c = new GuildMemberData();
            Read(msg, out c.GuildMemberState);
            Read(msg, out c.HeroDisplayData);
            Read(msg, out c.BattlePower);
            Read(msg, out c.DonationWeekly);
            Read(msg, out c.AccDonation);
            Read(msg, out c.GuildDungeonRewardCount);
            Read(msg, out c.UnixTime);
            Read(msg, out c.BelongingRemainTime);
            Read(msg, out c.WarPoint);
        }

        // ---------------------------------------------------------------------------------------

        public static void Write(Nettention.Proud.Message msg, GuildNewsData c)
        {
            // As with member state, the news type is written as an int, and the matching Read must
            // take the same width.
            Write(msg, (int)c.GuildNewsType);
            Write(msg, c.MemberHIDX);
            Write(msg, c.MemberName);
            Write(msg, c.UnixTime);
        }
        /// <summary>
        /// Example: a news entry written as (int)type, MemberHIDX, MemberName, UnixTime is rebuilt
        /// by reading those four values in the same order. If one side put MemberName before
        /// MemberHIDX, the reader would try to take an identifier from the bytes of a string, and
        /// every later value would be misplaced.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out GuildNewsData c)
        {
            c = new GuildNewsData();
            Read(msg, out c.GuildNewsType);
            Read(msg, out c.MemberHIDX);
            Read(msg, out c.MemberName);
            Read(msg, out c.UnixTime);
        }

        // ---------------------------------------------------------------------------------------

        public static void Write(Nettention.Proud.Message msg, DeathMatchResult c)
        {
            // Seven fields are written in this order. The last three, CostDatas, ItemDatas and
            // ExpLevelData, each go through the overload for their own type, so their contents are
            // embedded here in full.
            Write(msg, c.HIDX);
            Write(msg, c.ClearType);
            Write(msg, c.ClearPoint);
            Write(msg, c.Winningstreak);
            Write(msg, c.CostDatas);
            Write(msg, c.ItemDatas);
            Write(msg, c.ExpLevelData);
        }
        /// <summary>
        /// Mirrors the DeathMatchResult writer field for field. Changing the order or the type of
        /// any field means changing both methods together.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out DeathMatchResult c)
        {
            c = new DeathMatchResult();
            Read(msg, out c.HIDX);
            Read(msg, out c.ClearType);
            Read(msg, out c.ClearPoint);
            Read(msg, out c.Winningstreak);
            Read(msg, out c.CostDatas);
            Read(msg, out c.ItemDatas);
            Read(msg, out c.ExpLevelData);
        }

        // ---------------------------------------------------------------------------------------

        public static void Write(Nettention.Proud.Message msg, CaptureHeroResult c)
        {
            // Fifteen fields: identity (HIDX, HeroPParamID, HeroName, UnitIdx), then counts, then
            // the four bonuses, then TotalContributiveness, bLeader and nRole. The receiver
            // depends on this exact sequence.
            Write(msg, c.HIDX);
            Write(msg, c.HeroPParamID);
            Write(msg, c.HeroName);
            Write(msg, c.UnitIdx);
            Write(msg, c.FlagCount);
            Write(msg, c.KillCount);
            Write(msg, c.AssistCount);
            Write(msg, c.WinBonus);
            Write(msg, c.FlagBonus);
            Write(msg, c.TimeBonus);
            Write(msg, c.KillBonus);
            Write(msg, c.AssistBonus);
            Write(msg, c.TotalContributiveness);
            Write(msg, c.bLeader);
            Write(msg, c.nRole);

        }

        /// <summary>
        /// Restores the fifteen CaptureHeroResult fields in the writer's order, ending with bLeader
        /// and nRole.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out CaptureHeroResult c)
        {
            c = new CaptureHeroResult();
            Read(msg, out c.HIDX);
            Read(msg, out c.HeroPParamID);
            Read(msg, out c.HeroName);
            Read(msg, out c.UnitIdx);
            Read(msg, out c.FlagCount);
            Read(msg, out c.KillCount);
            Read(msg, out c.AssistCount);
            Read(msg, out c.WinBonus);
            Read(msg, out c.FlagBonus);
            Read(msg, out c.TimeBonus);
            Read(msg, out c.KillBonus);
            Read(msg, out c.AssistBonus);
            Read(msg, out c.TotalContributiveness);
            Read(msg, out c.bLeader);
            Read(msg, out c.nRole);
        }

        /// <summary>
        /// Writes the reward type first and its data second. Read takes them back in the same two
        /// steps.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, RVRReward c)
        {
            Write(msg, c.RVRRewadType);
            Write(msg, c.data);
        }

        /// <summary>
        /// Creates the RVRReward, then fills RVRRewadType and data in the order Write sent them.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out RVRReward c)
        {
            c = new RVRReward();
            Read(msg, out c.RVRRewadType);
            Read(msg, out c.data);
        }


        /// <summary>
        /// Five header fields come first and CaptureHeroList comes last. A reader therefore reaches
        /// the list only after consuming the whole header.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, CaptureResult c)
        {
            Write(msg, c.AllianceType);
            Write(msg, c.ClearType);
            Write(msg, c.TotalDragonBloodPoint);
            Write(msg, c.RVRRewadType);
            Write(msg, c.RewardIdx);
            Write(msg, c.CaptureHeroList);
        }
        /// <summary>
        /// Reads the CaptureResult header fields, then the hero list through its type's overload,
        /// matching Write.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out CaptureResult c)
        {
            c = new CaptureResult();
            Read(msg, out c.AllianceType);
            Read(msg, out c.ClearType);
            Read(msg, out c.TotalDragonBloodPoint);
            Read(msg, out c.RVRRewadType);
            Read(msg, out c.RewardIdx);
            Read(msg, out c.CaptureHeroList);
        }
        // ---------------------------------------------------------------------------------------

        public static void Write(Nettention.Proud.Message msg, MatchHeroData c)
        {
            // Five fields identify the hero and give its map, alliance, level and fighting power,
            // in that order.
            Write(msg, c.HIDX);
            Write(msg, c.MapType);
            Write(msg, c.AllianceType);
            Write(msg, c.nLevel);
            Write(msg, c.nFightingPower);
        }
        /// <summary>
        /// Rebuilds MatchHeroData from the five values in Write's order.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out MatchHeroData c)
        {
            c = new MatchHeroData();
            Read(msg, out c.HIDX);
            Read(msg, out c.MapType);
            Read(msg, out c.AllianceType);
            Read(msg, out c.nLevel);
            Read(msg, out c.nFightingPower);
        }

        // ---------------------------------------------------------------------------------------

        public static void Write(Nettention.Proud.Message msg, OccupyHeroResult c)
        {
            // Twenty fields. The first seven follow the same order as CaptureHeroResult; after
            // them come the point fields, reward values, flags, WarPoint and the costSetEvnetList
            // collection. The two layouts are still separate overloads and cannot be read with
            // each other's method.
            Write(msg, c.HIDX);
            Write(msg, c.HeroPParamID);
            Write(msg, c.HeroName);
            Write(msg, c.UnitIdx);
            Write(msg, c.FlagCount);
            Write(msg, c.KillCount);
            Write(msg, c.AssistCount);
            Write(msg, c.battlePoint);
            Write(msg, c.occupyPoint);
            Write(msg, c.supportPoint);
            Write(msg, c.joinPoint);
            Write(msg, c.TotalContributiveness);
            Write(msg, c.allianceCoin);
            Write(msg, c.bLeader);
            Write(msg, c.nRole);
            Write(msg, c.nRewardExp);
            Write(msg, c.nRewardBeyondExp);
            Write(msg, c.isRecruitInvited);
            Write(msg, c.WarPoint);
            Write(msg, c.costSetEvnetList);
        }
        /// <summary>
        /// Reads the twenty OccupyHeroResult fields back in Write's order, ending with the
        /// costSetEvnetList collection.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out OccupyHeroResult c)
        {
            c = new OccupyHeroResult();
            Read(msg, out c.HIDX);
            Read(msg, out c.HeroPParamID);
            Read(msg, out c.HeroName);
            Read(msg, out c.UnitIdx);
            Read(msg, out c.FlagCount);
            Read(msg, out c.KillCount);
            Read(msg, out c.AssistCount);
            Read(msg, out c.battlePoint);
            Read(msg, out c.occupyPoint);
            Read(msg, out c.supportPoint);
            Read(msg, out c.joinPoint);
            Read(msg, out c.TotalContributiveness);
            Read(msg, out c.allianceCoin);
            Read(msg, out c.bLeader);
            Read(msg, out c.nRole);
            Read(msg, out c.nRewardExp);
            Read(msg, out c.nRewardBeyondExp);
            Read(msg, out c.isRecruitInvited);
            Read(msg, out c.WarPoint);
            Read(msg, out c.costSetEvnetList);
        }

        /// <summary>
        /// Starts with the same five header fields as CaptureResult but adds GuildTotalScore and
        /// GuildAddScore before the hero list. An OccupyResult message is therefore two values
        /// longer in its header than a CaptureResult message.
        /// </summary>
        public static void Write(Nettention.Proud.Message msg, OccupyResult c)
        {
            Write(msg, c.AllianceType);
            Write(msg, c.ClearType);
            Write(msg, c.TotalDragonBloodPoint);
            Write(msg, c.RVRRewadType);
            Write(msg, c.RewardIdx);
            Write(msg, c.GuildTotalScore);
            Write(msg, c.GuildAddScore);
            Write(msg, c.OccupyHeroList);
        }
        /// <summary>
        /// Reads the OccupyResult header, then the two guild scores, then OccupyHeroList, in the
        /// order Write produced them.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out OccupyResult c)
        {
            c = new OccupyResult();
            Read(msg, out c.AllianceType);
            Read(msg, out c.ClearType);
            Read(msg, out c.TotalDragonBloodPoint);
            Read(msg, out c.RVRRewadType);
            Read(msg, out c.RewardIdx);
            Read(msg, out c.GuildTotalScore);
            Read(msg, out c.GuildAddScore);
            Read(msg, out c.OccupyHeroList);
        }

        // ---------------------------------------------------------------------------------------
        public static void Write(Nettention.Proud.Message msg, GuildOccupyResult c)
        {
            // Five fields: guild id and name first, then clear type, clear point and
            // Winningstreak.
            Write(msg, c.GIDX);
            Write(msg, c.GuildName);
            Write(msg, c.ClearType);
            Write(msg, c.ClearPoint);
            Write(msg, c.Winningstreak);
        }
        /// <summary>
        /// Restores GuildOccupyResult in the same five-field order.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out GuildOccupyResult c)
        {
            c = new GuildOccupyResult();
            Read(msg, out c.GIDX);
            Read(msg, out c.GuildName);
            Read(msg, out c.ClearType);
            Read(msg, out c.ClearPoint);
            Read(msg, out c.Winningstreak);
        }

        // ---------------------------------------------------------------------------------------
        public static void Write(Nettention.Proud.Message msg, ServerGroupData c)
        {
            // Writes twelve fields for one server group entry, from ID through
            // RecommendedAlliance.
            Write(msg, c.ID);
            // Category is cast to int for the wire, so the Category overload used by Read has to
            // consume an int-sized value for the later fields to line up.
            Write(msg, (int)c.Category);
            Write(msg, c.MaxPossibleUser);
            Write(msg, c.CurrentUserCount);
            Write(msg, c.IP);
            Write(msg, c.Port);
            Write(msg, c.HasHeroCount);
            Write(msg, c.AllianceType);
            Write(msg, c.RepresentationHeroName);
            Write(msg, c.ServerState);
            Write(msg, c.SelectableAlliance);
            Write(msg, c.RecommendedAlliance);
        }
        /// <summary>
        /// Reads the twelve ServerGroupData fields in Write's order, including the int-encoded
        /// Category.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out ServerGroupData c)
        {
            c = new ServerGroupData();
            Read(msg, out c.ID);
            Read(msg, out c.Category);
            Read(msg, out c.MaxPossibleUser);
            Read(msg, out c.CurrentUserCount);
            Read(msg, out c.IP);
            Read(msg, out c.Port);
            Read(msg, out c.HasHeroCount);
            Read(msg, out c.AllianceType);
            Read(msg, out c.RepresentationHeroName);
            Read(msg, out c.ServerState);
            Read(msg, out c.SelectableAlliance);
            Read(msg, out c.RecommendedAlliance);
        }

        // ---------------------------------------------------------------------------------------
        public static void Write(Nettention.Proud.Message msg, HeroSimpleData2 c)
        {
            // Eighteen fields describe a hero: identity and level/experience values first, then
            // equipment, battle power, shape, fairies, visibility and SecondClassID last.
            Write(msg, c.HIDX);
            Write(msg, c.PParamID);
            Write(msg, c.HeroName);
            Write(msg, c.AllianceType);
            Write(msg, c.Level);
            Write(msg, c.Exp);
            Write(msg, c.BeyondLevel);
            Write(msg, c.BeyondExp);
            Write(msg, c.LastZonePParamID);
            Write(msg, c.EquippedItemList);
            Write(msg, c.EquippedWingData);
            Write(msg, c.EquippedDisplayWing);
            Write(msg, c.EquippedCostumeList);
            Write(msg, c.BattlePower);
            Write(msg, c.HeroShapeData);
            Write(msg, c.EquippedFairyList);
            Write(msg, c.HeroVisibleData);
            Write(msg, c.SecondClassID); 
        }
        /// <summary>
        /// Reads the eighteen HeroSimpleData2 fields in Write's order and then normalizes the
        /// record before handing it back through c.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out HeroSimpleData2 c)
        {
            c = new HeroSimpleData2();
            Read(msg, out c.HIDX);
            Read(msg, out c.PParamID);
            Read(msg, out c.HeroName);
            Read(msg, out c.AllianceType);
            Read(msg, out c.Level);
            Read(msg, out c.Exp);
            Read(msg, out c.BeyondLevel);
            Read(msg, out c.BeyondExp);
            Read(msg, out c.LastZonePParamID);
            Read(msg, out c.EquippedItemList);
            Read(msg, out c.EquippedWingData);
            Read(msg, out c.EquippedDisplayWing);
            Read(msg, out c.EquippedCostumeList);
            Read(msg, out c.BattlePower);
            Read(msg, out c.HeroShapeData);
            Read(msg, out c.EquippedFairyList);
            Read(msg, out c.HeroVisibleData);
            Read(msg, out c.SecondClassID);

            // Normalization runs only after every field has been read, so it sees the complete
            // record. The map normalizer runs first and the hero normalizer second. Write has no
            // matching call, so records are sent with their field values as they stand.
            PO.MapPParamCompat.Normalize(c);
            PO.HeroPParamCompat.Normalize(c);
        }

        // ---------------------------------------------------------------------------------------
        public static void Write(Nettention.Proud.Message msg, DisplayData c)
        {
            // Five fields: HIDX, HeroPParamID, HeroName, HeroLevel and AllianceType, in that
            // order.
            Write(msg, c.HIDX);
            Write(msg, c.HeroPParamID);
            Write(msg, c.HeroName);
            Write(msg, c.HeroLevel);
            Write(msg, c.AllianceType);
        }
        /// <summary>
        /// Reads the five DisplayData fields, then normalizes the result.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out DisplayData c)
        {
            c = new DisplayData();
            Read(msg, out c.HIDX);
            Read(msg, out c.HeroPParamID);
            Read(msg, out c.HeroName);
            Read(msg, out c.HeroLevel);
            Read(msg, out c.AllianceType);

            // Runs after all five fields are set, so the caller receives the normalized record
            // rather than the raw values from the message.
            PO.HeroPParamCompat.Normalize(c);
        }

		// ---------------------------------------------------------------------------------------
		public static void Write(Nettention.Proud.Message msg, ActiveBuffData c)
		{
			// Two fields: SkillID, then ElapsedTime.
			Write(msg, c.SkillID);
			Write(msg, c.ElapsedTime);
		}
		/// <summary>
		/// Restores ActiveBuffData from SkillID and ElapsedTime in that order.
		/// </summary>
		public static void Read(Nettention.Proud.Message msg, out ActiveBuffData c)
		{
			c = new ActiveBuffData();
			Read(msg, out c.SkillID);
			Read(msg, out c.ElapsedTime);
		}

		// ---------------------------------------------------------------------------------------
		public static void Write(Nettention.Proud.Message msg, AI_HeroData c)
        {
            // Eleven fields: hero id, name, alliance and level first, then shape, skill slots and
            // skill list, then equipped items, costumes and wing, then BattlePower last.
            Write(msg, c.HeroPParmID);
            Write(msg, c.HeroName);
            Write(msg, c.AllianceType);
            Write(msg, c.Level);
            Write(msg, c.HeroShapeData);
            Write(msg, c.SkillQuickSlotPParamIDs);
            Write(msg, c.SkillDataList);
            Write(msg, c.EquippedItemList);
			Write(msg, c.EquippedCostumList);
            Write(msg, c.EquippedWingData);
            Write(msg, c.BattlePower);
        }
        /// <summary>
        /// Reads the eleven AI_HeroData fields in Write's order, then normalizes the record once it
        /// is complete.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out AI_HeroData c)
        {
            c = new AI_HeroData();
            Read(msg, out c.HeroPParmID);
            Read(msg, out c.HeroName);
            Read(msg, out c.AllianceType);
            Read(msg, out c.Level);
			Read(msg, out c.HeroShapeData);
			Read(msg, out c.SkillQuickSlotPParamIDs);
            Read(msg, out c.SkillDataList);
            Read(msg, out c.EquippedItemList);
			Read(msg, out c.EquippedCostumList);
            Read(msg, out c.EquippedWingData);
            Read(msg, out c.BattlePower);

            // As with the other readers, normalization happens after every field is read and has
            // no counterpart in Write.
            PO.HeroPParamCompat.Normalize(c);
        }
        public static void Write(Nettention.Proud.Message msg, GimmickSimpleData c)
        {
            // Seven fields. handingState is cast to int, so the reader's overload for its type
            // must take an int-sized value for remain and nHitPoint to be read correctly.
            Write(msg, c.GimmickIdx);
            Write(msg, c.PParamID);
            Write(msg, c.OccupyAllianceType);
            Write(msg, c.handingObjIdx);
            Write(msg, (int)c.handingState);
            Write(msg, c.remain);
            Write(msg, c.nHitPoint);
        }

        /// <summary>
        /// Restores GimmickSimpleData in Write's order, with handingState read from its int
        /// encoding.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out GimmickSimpleData c)
        {
            c = new GimmickSimpleData();
            Read(msg, out c.GimmickIdx);
            Read(msg, out c.PParamID);
            Read(msg, out c.OccupyAllianceType);
            Read(msg, out c.handingObjIdx);
            Read(msg, out c.handingState);
            Read(msg, out c.remain);
            Read(msg, out c.nHitPoint);
        }

        // ---------------------------------------------------------------------------------------

        public static void Write(Nettention.Proud.Message msg, PartyRecruit c)
        {
            // Seven fields for a party listing: type, id, zone, title, the MinLevel/MaxLevel pair
            // and MemberCount.
            Write(msg, c.PartyType);
            Write(msg, c.PartyUIdx);
            Write(msg, c.ZonePParamID);
            Write(msg, c.Title);
            Write(msg, c.MinLevel);
            Write(msg, c.MaxLevel);
            Write(msg, c.MemberCount);
        }
        /// <summary>
        /// Reads the seven PartyRecruit fields in the writer's order.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out PartyRecruit c)
        {
            c = new PartyRecruit();
            Read(msg, out c.PartyType);
            Read(msg, out c.PartyUIdx);
            Read(msg, out c.ZonePParamID);
            Read(msg, out c.Title);
            Read(msg, out c.MinLevel);
            Read(msg, out c.MaxLevel);
            Read(msg, out c.MemberCount);
        }

        // ---------------------------------------------------------------------------------------
        public static void Write(Nettention.Proud.Message msg, EliteDungeonResult c)
        {
            // Twelve fields: Ranking and hero identity, then clear type, damage and the reward
            // amounts, then the CostDatas, ItemDatas and ExpLevelData collections.
            Write(msg, c.Ranking);
            Write(msg, c.HIDX);
            Write(msg, c.HeroPParamID);
            Write(msg, c.HeroName);
            Write(msg, c.ClearType);
            Write(msg, c.TotalDamage);
            Write(msg, c.AddExp);
            Write(msg, c.AddBeyondExp);
            Write(msg, c.AddEther);
            Write(msg, c.CostDatas);
            Write(msg, c.ItemDatas);
            Write(msg, c.ExpLevelData);
        }
        /// <summary>
        /// Restores EliteDungeonResult from the twelve values in Write's order.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out EliteDungeonResult c)
        {
            c = new EliteDungeonResult();
            Read(msg, out c.Ranking);
            Read(msg, out c.HIDX);
            Read(msg, out c.HeroPParamID);
            Read(msg, out c.HeroName);
            Read(msg, out c.ClearType);
            Read(msg, out c.TotalDamage);
            Read(msg, out c.AddExp);
            Read(msg, out c.AddBeyondExp);
            Read(msg, out c.AddEther);
            Read(msg, out c.CostDatas);
            Read(msg, out c.ItemDatas);
            Read(msg, out c.ExpLevelData);
        }

        // ---------------------------------------------------------------------------------------
        public static void Write(Nettention.Proud.Message msg, EventDungeonResult c)
        {
            // Uses the same twelve field names in the same order as EliteDungeonResult, but as a
            // separate overload, so each result keeps its own type when read back.
            Write(msg, c.Ranking);
            Write(msg, c.HIDX);
            Write(msg, c.HeroPParamID);
            Write(msg, c.HeroName);
            Write(msg, c.ClearType);
            Write(msg, c.TotalDamage);
            Write(msg, c.AddExp);
            Write(msg, c.AddBeyondExp);
            Write(msg, c.AddEther);
            Write(msg, c.CostDatas);
            Write(msg, c.ItemDatas);
            Write(msg, c.ExpLevelData);

        }
        /// <summary>
        /// Reads the twelve EventDungeonResult fields in the same order as its writer.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out EventDungeonResult c)
        {
            c = new EventDungeonResult();
            Read(msg, out c.Ranking);
            Read(msg, out c.HIDX);
            Read(msg, out c.HeroPParamID);
            Read(msg, out c.HeroName);
            Read(msg, out c.ClearType);
            Read(msg, out c.TotalDamage);
            Read(msg, out c.AddExp);
            Read(msg, out c.AddBeyondExp);
            Read(msg, out c.AddEther);
            Read(msg, out c.CostDatas);
            Read(msg, out c.ItemDatas);
            Read(msg, out c.ExpLevelData);
        }
    
        // ---------------------------------------------------------------------------------------
        public static void Write(Nettention.Proud.Message msg, BuffData c)
        {
            // Seven fields, with BuffPParamID second, before the skill ids. BuffIDSet below orders
            // its ids differently, so neither layout can be read as the other.
            Write(msg, c.Level);
            Write(msg, c.BuffPParamID);
            Write(msg, c.LeftTime);
            Write(msg, c.SkillPParamID);
            Write(msg, c.SkillEffectPParamID);
            Write(msg, c.StackCount);
            Write(msg, c.CasterObjIdx);


        }

        /// <summary>
        /// Restores BuffData in Write's order, from Level through CasterObjIdx.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out BuffData c)
        {
            c = new BuffData();
            Read(msg, out c.Level);
            Read(msg, out c.BuffPParamID);
            Read(msg, out c.LeftTime);    
            Read(msg, out c.SkillPParamID);
            Read(msg, out c.SkillEffectPParamID);
            Read(msg, out c.StackCount);
            Read(msg, out c.CasterObjIdx);
        }

        // ---------------------------------------------------------------------------------------
        public static void Write(Nettention.Proud.Message msg, BuffIDSet c)
        {
            // Three ids: skill, skill effect, then buff.
            Write(msg, c.SkillPParamID);
            Write(msg, c.SkillEffectPParamID);
            Write(msg, c.BuffPParamID);
        }

        /// <summary>
        /// Reads the three BuffIDSet ids in the same skill, effect, buff order.
        /// </summary>
        public static void Read(Nettention.Proud.Message msg, out BuffIDSet c)
        {
            c = new BuffIDSet();
            Read(msg, out c.SkillPParamID);
            Read(msg, out c.SkillEffectPParamID);
            Read(msg, out c.BuffPParamID);
        }

        // ---------------------------------------------------------------------------------------
        public static void Write(Nettention.Proud.Message msg, BuffList c)
        {
            // Writes the single m_BuffList member through the overload for its collection type.
            Write(msg, c.m_BuffList);
        }
    }

}
