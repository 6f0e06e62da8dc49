/*
 * Converts the game's shared enum types to and from a Proud Message by sending their integer
 * values. Each Write overload casts its enum to int and passes it to the integer Write. Each Read
 * overload takes the next int from the message and casts it back to the enum. The overloads are
 * static, keep no state, and are chosen by the compiler from the enum type of the argument, so
 * call sites simply write Marshaler.Write(msg, value) or Marshaler.Read(msg, out value). Sender
 * and receiver must read fields in the order they were written, and must agree on the numeric
 * value of every enum member.
 */
using Nettention.Proud;

namespace Shared
{
public partial class Marshaler : Nettention.Proud.Marshaler
{
    //////////////////////////////////////////////////
    // EnumType등은 그 값들이 계속 바뀔 수 있으므로 Proud Marshal 시스템을 쓰지 말자.
    // 아래와 같은 enum 받기/주기를 해주는 헬퍼 함수르 각 enum 마다 정의하자.

    //////////////////////////////////////////////////////////////////////////
    // define
    public static void Read(Message msg, out PVP_KillType e)
    {
        // The Kill preset never reaches the caller, because the cast below always replaces it. e
        // ends up as exactly the integer taken from msg.
        e = PVP_KillType.Kill;
        int temp;
        // Consumes the next int in msg and moves past it, so the receiver's Reads must run in the
        // same order as the sender's Writes.
        Marshaler.Read(msg, out temp);
        // A C# enum cast does not check membership. If msg holds 99 and no PVP_KillType member
        // equals 99, e is still (PVP_KillType)99, and a switch over the known members falls to its
        // default branch.
        e = (PVP_KillType)temp;
    }

    /// <summary>
    /// Only the member's numeric value goes into the message, not its name. A member renumbered on
    /// one side therefore decodes as a different member on the other.
    /// </summary>
    public static void Write(Message msg, PvP_LossPointType e)
    {
        // The cast to int sends this call to the integer overload. Passing e unchanged would match
        // this same method again and recurse without end.
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out PvP_LossPointType e)
    {
        e = PvP_LossPointType.None;
        int temp;
        // The value lands in a plain int first because an out argument must match the parameter
        // type exactly. That also binds the call to the integer Read rather than to one of the
        // enum overloads here.
        Marshaler.Read(msg, out temp);
        e = (PvP_LossPointType)temp;
    }

    /// <summary>
    /// Example: a SpawnType member whose value is 2 is sent as the int 2, and the Read just below
    /// turns 2 back into that member, as long as both sides give it the same number.
    /// </summary>
    public static void Write(Message msg, SpawnType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out SpawnType e)
    {
        // A None in e after this method means the sender wrote None's number; the preset itself
        // plays no part in the outcome.
        e = SpawnType.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (SpawnType)temp;
    }

    /// <summary>
    /// Writes one bare int with no type tag, so the receiver knows an OpenEventState comes next
    /// only from the agreed layout of the message.
    /// </summary>
    public static void Write(Message msg, OpenEventState e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out OpenEventState e)
    {
        e = OpenEventState.None;
        int temp;
        Marshaler.Read(msg, out temp);
        // If the receiver reads an OpenEventState where the sender wrote some other int field, the
        // read still succeeds and that field's number is cast into this enum.
        e = (OpenEventState)temp;
    }


	/// <summary>
	/// Every enum that travels in both directions needs a Write and a Read of this shape, kept
	/// symmetric: one int out, one int in.
	/// </summary>
	public static void Write(Message msg, ItemUpdateType e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out ItemUpdateType e)
	{
		e = ItemUpdateType.None;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (ItemUpdateType)temp;
	}

    /// <summary>
    /// Overloads are picked from the compile-time type of e, so a SkillTargetingType argument
    /// always lands here and never in the SkillPositionType or SkillActionType Write below.
    /// </summary>
    public static void Write(Message msg, SkillTargetingType e)
    {
        Marshaler.Write(msg, (int)(e));
    }
    public static void Read(Message msg, out SkillTargetingType e)
    {
        e = SkillTargetingType.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (SkillTargetingType)temp;
    }
    public static void Write(Message msg, SkillPositionType e)
    {
        Marshaler.Write(msg, (int)(e));
    }
    public static void Read(Message msg, out SkillPositionType e)
    {
        e = SkillPositionType.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (SkillPositionType)temp;
    }
    /// <summary>
    /// A value held in an int variable at the call site skips these enum overloads and goes
    /// straight to the integer Write with the same number. The receiver can still read it through
    /// the matching enum Read.
    /// </summary>
    public static void Write(Message msg, SkillActionType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out SkillActionType e)
    {
        e = SkillActionType.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (SkillActionType)temp;
    }

    /// <summary>
    /// Any integer passes through unchanged, including members combined with bitwise OR. Members
    /// worth 1 and 4 together travel as 5, and the Read below returns 5.
    /// </summary>
    public static void Write(Message msg, GameOptionCheckFlag e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out GameOptionCheckFlag e)
    {
        e = GameOptionCheckFlag.None;
        int temp;
        Marshaler.Read(msg, out temp);
        // No mask is applied, so bits the receiver's GameOptionCheckFlag does not define stay set
        // in e exactly as received.
        e = (GameOptionCheckFlag)temp;
    }
    public static void Write(Message msg, Arena_ModeState e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    /// <summary>
    /// Like the other Reads here, this yields the raw number even when it lies outside the
    /// Arena_ModeState members the receiver knows.
    /// </summary>
    public static void Read(Message msg, out Arena_ModeState e)
    {
        e = Arena_ModeState.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (Arena_ModeState)temp;
    }

    public static void Write(Message msg, BossEventState e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out BossEventState e)
    {
        e = BossEventState.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (BossEventState)temp;
    }

    public static void Write(Message msg, ConnectState e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out ConnectState e)
    {
        // Here the preset is Connect rather than a None member; either way, only the cast below
        // sets the result.
        e = ConnectState.Connect;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (ConnectState)temp;
    }

    public static void Write(Message msg, ItemType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out ItemType e)
    {
        e = ItemType.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (ItemType)temp;
    }

    public static void Write(Message msg, IAPV4Type e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out IAPV4Type e)
    {
        // (IAPV4Type)0 presets the enum's zero value without naming a member; the integer read
        // next replaces it.
        e = (IAPV4Type)0;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (IAPV4Type)temp;
    }

    public static void Write(Message msg, ClosingContentsType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out ClosingContentsType e)
    {
        e = ClosingContentsType.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (ClosingContentsType)temp;
    }

    /// <summary>
    /// Result codes travel as plain integers. A code the sender knows but the receiver's
    /// Error_GroupMatching lacks therefore arrives as an unnamed number, not as SUCCESS.
    /// </summary>
    public static void Write(Message msg, Error_GroupMatching e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out Error_GroupMatching e)
    {
        // SUCCESS holds in e after the read only if the int in msg equals SUCCESS's number; the
        // preset gives no guarantee of success.
        e = Error_GroupMatching.SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (Error_GroupMatching)temp;
    }

    /// <summary>
    /// IMS_Mode_ID, IMS_Character_ID, IMS_Grade_ID and IMS_Score each have their own pair, so each
    /// of them takes its own int in the message.
    /// </summary>
    public static void Write(Message msg, IMS_Mode_ID e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out IMS_Mode_ID e)
    {
        e = IMS_Mode_ID.NONE;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (IMS_Mode_ID)temp;
    }

    public static void Write(Message msg, IMS_Character_ID e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out IMS_Character_ID e)
    {
        e = IMS_Character_ID.NONE;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (IMS_Character_ID)temp;
    }

    public static void Write(Message msg, IMS_Grade_ID e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out IMS_Grade_ID e)
    {
        e = IMS_Grade_ID.NONE;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (IMS_Grade_ID)temp;
    }

    public static void Write(Message msg, IMS_Score e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out IMS_Score e)
    {
        // Any number in the stream overrides the FAIL preset, so FAIL is never a fallback for an
        // unexpected value.
        e = IMS_Score.FAIL;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (IMS_Score)temp;
    }

    public static void Write(Message msg, GuildMatchType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out GuildMatchType e)
    {
        e = GuildMatchType.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (GuildMatchType)temp;
    }

    public static void Write(Message msg, Guild_Contents e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out Guild_Contents e)
    {
        e = Guild_Contents.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (Guild_Contents)temp;
    }

    /// <summary>
    /// After reading, compare e against named members. It equals SUCCESS only when the sender wrote
    /// exactly that member's number.
    /// </summary>
    public static void Write(Message msg, Error_GuildWar e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out Error_GuildWar e)
    {
        e = Error_GuildWar.SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (Error_GuildWar)temp;
    }

    /// <summary>
    /// The message does not record which enum was written. Swapping the order of a ViewRankType and
    /// another int-sized field on one side silently mixes their values on the other.
    /// </summary>
    public static void Write(Message msg, ViewRankType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out ViewRankType e)
    {
        e = ViewRankType.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (ViewRankType)temp;
    }

	public static void Write(Message msg, Error_HollOfHeros e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out Error_HollOfHeros e)
	{
		e = Error_HollOfHeros.SUCCESS;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (Error_HollOfHeros)temp;
	}

    
	/// <summary>
	/// Writing a GuildRaidState twice puts two ints in the message, and the receiver must read
	/// twice to stay aligned with later fields.
	/// </summary>
	public static void Write(Message msg, GuildRaidState e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out GuildRaidState e)
	{
		e = GuildRaidState.None;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (GuildRaidState)temp;
	}

	public static void Write(Message msg, Error_GuildRaidInfo e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out Error_GuildRaidInfo e)
	{
		e = Error_GuildRaidInfo.SUCCESS;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (Error_GuildRaidInfo)temp;
	}

    /// <summary>
    /// The space before the parenthesis in this and later signatures is layout only; these methods
    /// overload exactly like the others.
    /// </summary>
    public static void Write (Message msg, Error_ReserveGuildTerritoryEnter e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read (Message msg, out Error_ReserveGuildTerritoryEnter e)
    {
        e = Error_ReserveGuildTerritoryEnter.SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (Error_ReserveGuildTerritoryEnter)temp;
    }

    public static void Write(Message msg, ServerGuidePopupType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out ServerGuidePopupType e)
    {
        e = ServerGuidePopupType.NONE;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (ServerGuidePopupType)temp;
    }

    /// <summary>
    /// Whatever number a SpellPatternCost member carries is what is sent; nothing here interprets
    /// it as a cost.
    /// </summary>
    public static void Write(Message msg, SpellPatternCost e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out SpellPatternCost e)
    {
        e = SpellPatternCost.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (SpellPatternCost)temp;
    }

    public static void Write(Message msg, Error_SpellPattern e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out Error_SpellPattern e)
    {
        e = Error_SpellPattern.SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (Error_SpellPattern)temp;
    }

    /// <summary>
    /// Nothing checks e before sending, so an Error_Exchange value produced by casting an arbitrary
    /// int on the sender is sent as it is.
    /// </summary>
    public static void Write(Message msg, Error_Exchange e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out Error_Exchange e)
    {
        e = Error_Exchange.SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (Error_Exchange)temp;
    }

    public static void Write (Message msg, Error_ForceSpawnGuildRaid e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read (Message msg, out Error_ForceSpawnGuildRaid e)
    {
        e = Error_ForceSpawnGuildRaid.SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (Error_ForceSpawnGuildRaid)temp;
    }

    /// <summary>
    /// GreatBattle_ModeState is encoded independently of Arena_ModeState and the other mode states;
    /// each needs its own matching Read on the receiver.
    /// </summary>
    public static void Write (Message msg, GreatBattle_ModeState e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read (Message msg, out GreatBattle_ModeState e)
    {
        e = GreatBattle_ModeState.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (GreatBattle_ModeState)temp;
    }

    /// <summary>
    /// TeamCode takes one int like the rest. A receiver whose TeamCode numbers its members
    /// differently would map teams onto the wrong members.
    /// </summary>
    public static void Write (Message msg, TeamCode e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read (Message msg, out TeamCode e)
    {
        e = TeamCode.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (TeamCode)temp;
    }
    public static void Write (Message msg, PartyRaid_ModeState e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read (Message msg, out PartyRaid_ModeState e)
    {
        // The PartyRaid_Wait preset is replaced by the read value, so the receiver cannot assume
        // the wait state just because this method ran.
        e = PartyRaid_ModeState.PartyRaid_Wait;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (PartyRaid_ModeState)temp;
    }

	public static void Write(Message msg, Error_Jewel e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out Error_Jewel e)
	{
		e = Error_Jewel.SUCCESS;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (Error_Jewel)temp;
	}

    public static void Write (Message msg, Error_GuildRename e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read (Message msg, out Error_GuildRename e)
    {
        e = Error_GuildRename.SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (Error_GuildRename)temp;
    }

    /// <summary>
    /// ExtraAcquireType follows the same int encoding, so adding a member only needs a matching
    /// number on both sides, not a change here.
    /// </summary>
    public static void Write (Message msg, ExtraAcquireType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read (Message msg, out ExtraAcquireType e)
    {
        // DROP is the preset here, but as elsewhere the integer read next decides e.
        e = ExtraAcquireType.DROP;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (ExtraAcquireType)temp;
    }

	public static void Write(Message msg, Error_Navigation e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out Error_Navigation e)
	{
		e = Error_Navigation.None;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (Error_Navigation)temp;
	}

	/// <summary>
	/// As with GameOptionCheckFlag, a combination of DamageDataFlag members keeps every bit on the
	/// round trip, because the int cast preserves the integer exactly.
	/// </summary>
	public static void Write(Message msg, DamageDataFlag e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out DamageDataFlag e)
	{
		e = DamageDataFlag.None;
		int temp;
		Marshaler.Read(msg, out temp);
		// A receiver testing bits on e sees the sender's full integer, including bits it has no
		// member for.
		e = (DamageDataFlag)temp;
	}

	public static void Write(Message msg, Error_Extra e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out Error_Extra e)
	{
		e = Error_Extra.SUCCESS;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (Error_Extra)temp;
	}

	/// <summary>
	/// FAILED_Skill values are sent one int each; a list of failures needs one Write per entry,
	/// read back in the same order.
	/// </summary>
	public static void Write(Message msg, FAILED_Skill e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out FAILED_Skill e)
	{
		// The FAILED_SKILL_COOLTIME preset is overwritten, so finding it in e means the int read
		// equals that member's number.
		e = FAILED_Skill.FAILED_SKILL_COOLTIME;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (FAILED_Skill)temp;
	}

	/// <summary>
	/// ChannelMoveResult and ChannelInfoResult have separate pairs. Members with equal numbers in
	/// the two enums still decode into the right type, as long as each Read matches its Write.
	/// </summary>
	public static void Write(Message msg, ChannelMoveResult e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out ChannelMoveResult e)
	{
		// CM_SUCCESS is only the initial value; the integer read next replaces it.
		e = ChannelMoveResult.CM_SUCCESS;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (ChannelMoveResult)temp;
	}

	public static void Write(Message msg, ChannelInfoResult e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out ChannelInfoResult e)
	{
		e = ChannelInfoResult.CI_SUCCESS;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (ChannelInfoResult)temp;
	}

	/// <summary>
	/// Error_HeroDuel and HeroDuel_Message are distinct enums with separate overloads, so the
	/// compiler keeps a result code from being written through the message overload.
	/// </summary>
	public static void Write (Message msg, Error_HeroDuel e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read (Message msg, out Error_HeroDuel e)
	{
		e = Error_HeroDuel.SUCCESS;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (Error_HeroDuel)temp;
	}

	public static void Write (Message msg, HeroDuel_Message e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read (Message msg, out HeroDuel_Message e)
	{
		// The DUEL_AREA_BREAK_AWAY preset is replaced by the received number, like every preset
		// here.
		e = HeroDuel_Message.DUEL_AREA_BREAK_AWAY;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (HeroDuel_Message)temp;
	}

	public static void Write(Message msg, Error_AllianceMove e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out Error_AllianceMove e)
	{
		e = Error_AllianceMove.SUCCESS;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (Error_AllianceMove)temp;
	}

    public static void Write (Message msg, Error_ChangeSecondClass e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read (Message msg, out Error_ChangeSecondClass e)
    {
        e = Error_ChangeSecondClass.SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (Error_ChangeSecondClass)temp;
    }
    /// <summary>
    /// PassiveCardResetType is one int in the message; the receiver must place its Read exactly
    /// where the sender placed this Write.
    /// </summary>
    public static void Write(Message msg, PassiveCardResetType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out PassiveCardResetType e)
    {
        e = PassiveCardResetType.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (PassiveCardResetType)temp;
    }

    /// <summary>
    /// RestoreBeyondExpCostType and DecreasedBeyondExpType are separate types, so each one's
    /// numbering can change independently as long as both sides change together.
    /// </summary>
    public static void Write(Message msg, RestoreBeyondExpCostType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out RestoreBeyondExpCostType e)
    {
        e = RestoreBeyondExpCostType.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (RestoreBeyondExpCostType)temp;
    }
    public static void Write(Message msg, DecreasedBeyondExpType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out DecreasedBeyondExpType e)
    {
        e = DecreasedBeyondExpType.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (DecreasedBeyondExpType)temp;
    }

	/// <summary>
	/// WarMvpType, WarPointType and PvP_WarPointType are distinct overloads. A value written as one
	/// and read as another compiles on each side, yet mixes member numbers.
	/// </summary>
	public static void Write (Message msg, WarMvpType e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read (Message msg, out WarMvpType e)
	{
		e = WarMvpType.None;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (WarMvpType)temp;
	}

	public static void Write(Message msg, WarPointType e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out WarPointType e)
	{
		e = WarPointType.None;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (WarPointType)temp;
	}

    public static void Write(Message msg, PvP_WarPointType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out PvP_WarPointType e)
    {
        e = PvP_WarPointType.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (PvP_WarPointType)temp;
    }

	/// <summary>
	/// Error_DragonBlood travels as its integer, the same as the other Error_ enums here.
	/// </summary>
	public static void Write (Message msg, Error_DragonBlood e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read (Message msg, out Error_DragonBlood e)
	{
		e = Error_DragonBlood.SUCCESS;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (Error_DragonBlood)temp;
	}

	public static void Write (Message msg, TributeCostType e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read (Message msg, out TributeCostType e)
	{
		// The preset uses the lower-case member none; the read value replaces it, so that spelling
		// affects nothing received.
		e = TributeCostType.none;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (TributeCostType)temp;
	}

	public static void Write (Message msg, Error_TributeResult e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read (Message msg, out Error_TributeResult e)
	{
		e = Error_TributeResult.SUCCESS;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (Error_TributeResult)temp;
	}

	/// <summary>
	/// Error_GuildRaidDungeon is separate from Error_GuildRaidInfo, and the receiver must call the
	/// Read for the type the sender wrote.
	/// </summary>
	public static void Write(Message msg, Error_GuildRaidDungeon e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out Error_GuildRaidDungeon e)
	{
		e = Error_GuildRaidDungeon.SUCCESS;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (Error_GuildRaidDungeon)temp;
	}

	public static void Write(Message msg, GuildDungeonOpenType e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out GuildDungeonOpenType e)
	{
		e = GuildDungeonOpenType.None;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (GuildDungeonOpenType)temp;
	}

	public static void Write(Message msg, GuildDungeon_ModeState e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out GuildDungeon_ModeState e)
	{
		// GuildDungeon_Wait is only the starting value and never survives the read.
		e = GuildDungeon_ModeState.GuildDungeon_Wait;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (GuildDungeon_ModeState)temp;
	}
    

    /// <summary>
    /// Error_Collection uses the same one-int form, so older and newer builds interoperate only if
    /// they share its member numbers.
    /// </summary>
    public static void Write(Message msg, Error_Collection e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out Error_Collection e)
    {
        e = Error_Collection.SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (Error_Collection)temp;
    }
    //////////////////////////////////////////////////////////////////////////

	public static void Write(Message msg, Outlaw_Message e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out Outlaw_Message e)
	{
		// OUTLAW_SUCCESS is overwritten by the received int, so any Outlaw_Message number, known
		// or not, can come back.
		e = Outlaw_Message.OUTLAW_SUCCESS;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (Outlaw_Message)temp;
	}

    //////////////////////////////////////////////////////////////////////////

    public static void Write(Message msg, TalismanMessage e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out TalismanMessage e)
    {
        // A TalismanMessage result is replaced by whatever the stream holds; the TALISMAN_SUCCESS
        // preset is not a fallback.
        e = TalismanMessage.TALISMAN_SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (TalismanMessage)temp;
    }

    public static void Write(Message msg, TalismanStorageType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out TalismanStorageType e)
    {
        // TalismanStorageType values are sent as their integers; a storage kind the receiver lacks
        // shows up as an unnamed number.
        e = TalismanStorageType.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (TalismanStorageType)temp;
    }

    public static void Write(Message msg, TalismanEnchantResult e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out TalismanEnchantResult e)
    {
        // The preset member is used as it is spelled; the int read next replaces it in every case.
        e = TalismanEnchantResult.TALISMAN_ENCAHNT_SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (TalismanEnchantResult)temp;
    }
    //////////////////////////////////////////////////////////////////////////
    //길드 퀘스트///////////////////////////////////////////////////////////////////////////
    public static void Write(Message msg, GuildQuestMessage e)
    {
        // GuildQuestMessage and GuildQuestState are separate types, each encoded as its own int.
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out GuildQuestMessage e)
    {
        e = GuildQuestMessage.GUILD_QUEST_SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (GuildQuestMessage)temp;
    }
    //////////////////////////////////////////////////////////////////////////
    //이벤트///////////////////////////////////////////////////////////////////////////
    public static void Write(Message msg, JumpingEventMessage e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out JumpingEventMessage e)
    {
        // The JUMPING_EVENT_SUCCESS preset gives way to the received number, even when that number
        // matches no member.
        e = JumpingEventMessage.JUMPING_EVENT_SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (JumpingEventMessage)temp;
    }
    //////////////////////////////////////////////////////////////////////////
    //길드 퀘스트///////////////////////////////////////////////////////////////////////////
    public static void Write(Message msg, GuildQuestState e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out GuildQuestState e)
    {
        // A GuildQuestState read from the stream is cast without checking, so a state added on the
        // sender appears here as a raw number.
        e = GuildQuestState.None;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (GuildQuestState)temp;
    }
    //////////////////////////////////////////////////////////////////////////
    public static void Write(Message msg, GuildActiveEnchantMessage e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out GuildActiveEnchantMessage e)
    {
		// GUILD_ACTIVE_ENCHANT_SUCCESS is replaced by the read value.
		e = GuildActiveEnchantMessage.GUILD_ACTIVE_ENCHANT_SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (GuildActiveEnchantMessage)temp;
    }
    //////////////////////////////////////////////////////////////////////////

	public static void Write(Message msg, GrowthItemMessage e)
	{
		Marshaler.Write(msg, (int)(e));
	}

	public static void Read(Message msg, out GrowthItemMessage e)
	{
		// GROWTH_ITEM_SUCCESS holds only if the sender wrote that member's number.
		e = GrowthItemMessage.GROWTH_ITEM_SUCCESS;
		int temp;
		Marshaler.Read(msg, out temp);
		e = (GrowthItemMessage)temp;
	}
    //////////////////////////////////////////////////////////////////////////
    //광고
    public static void Write(Message msg, AdvertiseMessage e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out AdvertiseMessage e)
    {
        // AdvertiseMessage.AD_SUCCESS and AdvertiseSkipMessage.AD_SUCCESS belong to different
        // enums. Their numbers are independent, and each decodes only through its own Read.
        e = AdvertiseMessage.AD_SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (AdvertiseMessage)temp;
    }

    public static void Write(Message msg, AdvertiseType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out AdvertiseType e)
    {
        // AT_MailBox is only the initial value; an AdvertiseType outside the known members comes
        // back as its raw number.
        e = AdvertiseType.AT_MailBox;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (AdvertiseType)temp;
    }

    public static void Write(Message msg, AdvertiseChoiceType e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out AdvertiseChoiceType e)
    {
        // CAT_Base is replaced by the received int, the same as every preset here.
        e = AdvertiseChoiceType.CAT_Base;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (AdvertiseChoiceType)temp;
    }

    public static void Write(Message msg, AdvertiseSkipMessage e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out AdvertiseSkipMessage e)
    {
        // Writing an AdvertiseMessage and reading it here as AdvertiseSkipMessage would compile,
        // but it would reinterpret the number under the other enum's members.
        e = AdvertiseSkipMessage.AD_SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (AdvertiseSkipMessage)temp;
    }
    //////////////////////////////////////////////////////////////////////////
    //홀릭 옵션 변경
    public static void Write(Message msg, ItemOptionChangeMessage e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out ItemOptionChangeMessage e)
    {
        // OPTION_CHANGE_SUCCESS holds in e only when the received int equals that member's number.
        e = ItemOptionChangeMessage.OPTION_CHANGE_SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (ItemOptionChangeMessage)temp;
    }

    //////////////////////////////////////////////////////////////////////////
    //BP 랭커 버프
    public static void Write(Message msg, BPRankerBuffMessage e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out BPRankerBuffMessage e)
    {
        // BPRankerBuffMessage uses the same one-int encoding; its numbering must match on both
        // sides.
        e = BPRankerBuffMessage.BP_RANKER_BUFF_MSG_SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (BPRankerBuffMessage)temp;
    }

    //////////////////////////////////////////////////////////////////////////
    //보석상자
    public static void Write(Message msg, JewelleryBoxMessage e)
    {
        Marshaler.Write(msg, (int)(e));
    }

    public static void Read(Message msg, out JewelleryBoxMessage e)
    {
        // The JEWELLERY_BOX_SUCCESS preset is replaced by the read value, so any
        // JewelleryBoxMessage number, known or not, can reach the caller.
        e = JewelleryBoxMessage.JEWELLERY_BOX_SUCCESS;
        int temp;
        Marshaler.Read(msg, out temp);
        e = (JewelleryBoxMessage)temp;
    }
}
}
