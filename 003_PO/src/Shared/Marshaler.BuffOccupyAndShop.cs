/*
 * Converts game records to and from ProudNet Message streams: buffs and stats, occupation-mode
 * units and points, shop goods, events, alliance and raid-boss rankings, fairies, agents, arena
 * results, and movement sync packets. Each record has a Write that appends its fields to the
 * message in a fixed order and a Read that builds a new instance and fills it by reading the same
 * fields in the same order. Primitive fields go through the base Nettention.Proud.Marshaler.
 * Nested records and lists go through the unqualified Read/Write overloads chosen by field type,
 * so a composite is written inline, field by field. Values are written by position only, with no
 * names, so both sides must use the identical sequence.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;

using Nettention.Proud;

namespace Shared
{
	public partial class Marshaler : Nettention.Proud.Marshaler
	{
		/// <summary>
		/// Fills the new BuffList from its single m_BuffList field, so the wire form of a BuffList
		/// is exactly the encoding of that list, with nothing before or after it.
		/// </summary>
		public static void Read(Nettention.Proud.Message msg, out Shared.BuffList c)
		{
			// The out target must be assigned before its fields can be passed as out arguments,
			// which is why every Read here constructs the instance first and only then reads into
			// its fields.
			c = new BuffList();
			Read(msg, out c.m_BuffList);
		}


		/// <summary>
		/// Writes three feature IDs and then the duration. The Read below must consume them in this
		/// exact order, because the stream carries values only.
		/// </summary>
		public static void Write(Nettention.Proud.Message msg, BuffCondition c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.nFeatureID_1);
			Nettention.Proud.Marshaler.Write(msg, c.nFeatureID_2);
			Nettention.Proud.Marshaler.Write(msg, c.nFeatureID_3);
			Nettention.Proud.Marshaler.Write(msg, c.nDuration_MS);
		}


		/// <summary>
		/// Mirrors the Write above step for step. Swapping two reads here but not in the Write
		/// would put each value into the wrong field and shift every value after it.
		/// </summary>
		public static void Read(Nettention.Proud.Message msg, out BuffCondition c)
		{
			c = new BuffCondition();
			Nettention.Proud.Marshaler.Read(msg, out c.nFeatureID_1);
			Nettention.Proud.Marshaler.Read(msg, out c.nFeatureID_2);
			Nettention.Proud.Marshaler.Read(msg, out c.nFeatureID_3);
			Nettention.Proud.Marshaler.Read(msg, out c.nDuration_MS);
		}
		/// <summary>
		/// Writes the stat type, the value type and then the value. The matching Read restores them
		/// in the same three steps.
		/// </summary>
		public static void Write(Nettention.Proud.Message msg, StatBase c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.StatType);
			Nettention.Proud.Marshaler.Write(msg, c.StatValueType);
			Nettention.Proud.Marshaler.Write(msg, c.Value);
		}
		public static void Read(Nettention.Proud.Message msg, out StatBase c)
		{
			c = new StatBase();
			Nettention.Proud.Marshaler.Read(msg, out c.StatType);
			Nettention.Proud.Marshaler.Read(msg, out c.StatValueType);
			Nettention.Proud.Marshaler.Read(msg, out c.Value);
		}
		/// <summary>
		/// kIDSet and kStatInfo go through the overloads for their own types. On the wire this
		/// gives kIDSet's fields, then nLeftTime, then kStatInfo's fields, all inline.
		/// </summary>
		public static void Write(Nettention.Proud.Message msg, Buff_StatData c)
		{
			Write(msg, c.kIDSet);
			Nettention.Proud.Marshaler.Write(msg, c.nLeftTime);
			Write(msg, c.kStatInfo);
		}
		/// <summary>
		/// Nested reads must stay in the same positions as in the Write. If kIDSet's own layout
		/// changes, nLeftTime and kStatInfo are read from the wrong offset.
		/// </summary>
		public static void Read(Nettention.Proud.Message msg, out Buff_StatData c)
		{
			c = new Buff_StatData();
			Read(msg, out c.kIDSet);
			Nettention.Proud.Marshaler.Read(msg, out c.nLeftTime);
			Read(msg, out c.kStatInfo);
		}

		/// <summary>
		/// Writes HIDX and then the two coordinates, X before Z, which is the same order the Read
		/// uses.
		/// </summary>
		public static void Write(Nettention.Proud.Message msg, Occupy_Show_EnemyInfo c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.HIDX);
			Nettention.Proud.Marshaler.Write(msg, c.kPosX);
			Nettention.Proud.Marshaler.Write(msg, c.kPosZ);
		}

		public static void Read(Nettention.Proud.Message msg, out Occupy_Show_EnemyInfo c)
		{
			c = new Occupy_Show_EnemyInfo();
			Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
			Nettention.Proud.Marshaler.Read(msg, out c.kPosX);
			Nettention.Proud.Marshaler.Read(msg, out c.kPosZ);
		}

		/// <summary>
		/// Two fields, unitIdx then eRole. If only one side reversed them, eRole would receive the
		/// unit index and the unit index would receive the role.
		/// </summary>
		public static void Write(Nettention.Proud.Message msg, Occupy_RoleInfo c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.unitIdx);
			Nettention.Proud.Marshaler.Write(msg, c.eRole);
		}

		public static void Read(Nettention.Proud.Message msg, out Occupy_RoleInfo c)
		{
			c = new Occupy_RoleInfo();
			Nettention.Proud.Marshaler.Read(msg, out c.unitIdx);
			Nettention.Proud.Marshaler.Read(msg, out c.eRole);
		}

		/// <summary>
		/// Five scalar fields, written in the order HIDX, alliance type, role, kill count and
		/// assist count.
		/// </summary>
		public static void Write(Nettention.Proud.Message msg, Occupy_UnitInfo c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.HIDX);
			Nettention.Proud.Marshaler.Write(msg, c.allianceType);
			Nettention.Proud.Marshaler.Write(msg, c.nRole);
			Nettention.Proud.Marshaler.Write(msg, c.nKillCnt);
			Nettention.Proud.Marshaler.Write(msg, c.nAssistCnt);
		}

		public static void Read(Nettention.Proud.Message msg, out Occupy_UnitInfo c)
		{
			c = new Occupy_UnitInfo();
			Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
			Nettention.Proud.Marshaler.Read(msg, out c.allianceType);
			Nettention.Proud.Marshaler.Read(msg, out c.nRole);
			Nettention.Proud.Marshaler.Read(msg, out c.nKillCnt);
			Nettention.Proud.Marshaler.Read(msg, out c.nAssistCnt);
		}

		/// <summary>
		/// The wrapper writes only its list, so an Occupy_UnitInfo_List and its bare m_UnitInfoList
		/// produce the same encoding.
		/// </summary>
		public static void Write(Nettention.Proud.Message msg, Occupy_UnitInfo_List c)
		{
			Write(msg, c.m_UnitInfoList);
		}

		public static void Read(Nettention.Proud.Message msg, out Occupy_UnitInfo_List c)
		{
			c = new Occupy_UnitInfo_List();
			Read(msg, out c.m_UnitInfoList);
		}

		/// <summary>
		/// objIdx comes first, followed by the four point fields in the order battle, occupy,
		/// support and join.
		/// </summary>
		public static void Write(Nettention.Proud.Message msg, Occupy_PlayPoint c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.objIdx);
			Nettention.Proud.Marshaler.Write(msg, c.battlePoint);
			Nettention.Proud.Marshaler.Write(msg, c.occupyPoint);
			Nettention.Proud.Marshaler.Write(msg, c.supportPoint);
			Nettention.Proud.Marshaler.Write(msg, c.joinPoint);
		}

		public static void Read(Nettention.Proud.Message msg, out Occupy_PlayPoint c)
		{
			c = new Occupy_PlayPoint();
			Nettention.Proud.Marshaler.Read(msg, out c.objIdx);
			Nettention.Proud.Marshaler.Read(msg, out c.battlePoint);
			Nettention.Proud.Marshaler.Read(msg, out c.occupyPoint);
			Nettention.Proud.Marshaler.Read(msg, out c.supportPoint);
			Nettention.Proud.Marshaler.Read(msg, out c.joinPoint);
		}

		/// <summary>
		/// The largest record here, with 23 entries in order: six scalars up to Label, two nested
		/// records, and fifteen more scalars. The sell limit carries a type and two values. The buy
		/// limit carries a type, one value and a user count.
		/// </summary>
		public static void Write(Message msg, ShopGoods c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.ProductID);
			Nettention.Proud.Marshaler.Write(msg, c.DiscountRate);
			Nettention.Proud.Marshaler.Write(msg, c.TabIndex);
			Nettention.Proud.Marshaler.Write(msg, c.TabOrder);
			Nettention.Proud.Marshaler.Write(msg, c.IsOfferwall);
			Nettention.Proud.Marshaler.Write(msg, c.Label);
			// GoodsInfo and PriceInfo are written through the overloads for their types, so their
			// fields sit inline between Label and SellLimitType. Adding a field to either nested
			// type moves every later ShopGoods field.
			Write(msg, c.GoodsInfo);
			Write(msg, c.PriceInfo);
			Nettention.Proud.Marshaler.Write(msg, c.SellLimitType);
			Nettention.Proud.Marshaler.Write(msg, c.SellLimitValue1);
			Nettention.Proud.Marshaler.Write(msg, c.SellLimitValue2);
			Nettention.Proud.Marshaler.Write(msg, c.BuyLimitType);
			Nettention.Proud.Marshaler.Write(msg, c.BuyLimitValue1);
			Nettention.Proud.Marshaler.Write(msg, c.BuyLimitUserCount);
			Nettention.Proud.Marshaler.Write(msg, c.BuyAttribution);
			Nettention.Proud.Marshaler.Write(msg, c.BuyAbleUnion);
			Nettention.Proud.Marshaler.Write(msg, c.BuyAbleHero);
			Nettention.Proud.Marshaler.Write(msg, c.IsAutoOpen);
			Nettention.Proud.Marshaler.Write(msg, c.Index);
			Nettention.Proud.Marshaler.Write(msg, c.MileageAmount);
			Nettention.Proud.Marshaler.Write(msg, c.Priority);
			Nettention.Proud.Marshaler.Write(msg, c.EventCollaboIndex);
			Nettention.Proud.Marshaler.Write(msg, c.TermsRemainSec);
		}

		/// <summary>
		/// Must match the Write's 23 steps one for one. A single skipped or extra read misaligns
		/// every field from that point to TermsRemainSec.
		/// </summary>
		public static void Read(Message msg, out ShopGoods c)
		{
			c = new ShopGoods();
			Nettention.Proud.Marshaler.Read(msg, out c.ProductID);
			Nettention.Proud.Marshaler.Read(msg, out c.DiscountRate);
			Nettention.Proud.Marshaler.Read(msg, out c.TabIndex);
			Nettention.Proud.Marshaler.Read(msg, out c.TabOrder);
			Nettention.Proud.Marshaler.Read(msg, out c.IsOfferwall);
			Nettention.Proud.Marshaler.Read(msg, out c.Label);
			// These nested reads use the same overloads as the Write, so both nested layouts are
			// consumed in full before SellLimitType is read.
			Read(msg, out c.GoodsInfo);
			Read(msg, out c.PriceInfo);
			Nettention.Proud.Marshaler.Read(msg, out c.SellLimitType);
			Nettention.Proud.Marshaler.Read(msg, out c.SellLimitValue1);
			Nettention.Proud.Marshaler.Read(msg, out c.SellLimitValue2);
			Nettention.Proud.Marshaler.Read(msg, out c.BuyLimitType);
			Nettention.Proud.Marshaler.Read(msg, out c.BuyLimitValue1);
			Nettention.Proud.Marshaler.Read(msg, out c.BuyLimitUserCount);
			Nettention.Proud.Marshaler.Read(msg, out c.BuyAttribution);
			Nettention.Proud.Marshaler.Read(msg, out c.BuyAbleUnion);
			Nettention.Proud.Marshaler.Read(msg, out c.BuyAbleHero);
			Nettention.Proud.Marshaler.Read(msg, out c.IsAutoOpen);
			Nettention.Proud.Marshaler.Read(msg, out c.Index);
			Nettention.Proud.Marshaler.Read(msg, out c.MileageAmount);
			Nettention.Proud.Marshaler.Read(msg, out c.Priority);
			Nettention.Proud.Marshaler.Read(msg, out c.EventCollaboIndex);
			Nettention.Proud.Marshaler.Read(msg, out c.TermsRemainSec);
		}

		/// <summary>
		/// Writes EventID, then the state, then RemainTime.
		/// </summary>
		public static void Write(Message msg, OpenEventData c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.EventID);
			// The enum state is cast to int, so the message carries it through the base int
			// overload.
			Nettention.Proud.Marshaler.Write(msg, (int)c.OpenEventState);
			Nettention.Proud.Marshaler.Write(msg, c.RemainTime);
		}

		public static void Read(Message msg, out OpenEventData c)
		{
			c = new OpenEventData();
			Nettention.Proud.Marshaler.Read(msg, out c.EventID);
			// The state is read through the overload for the field's type. That overload has to
			// consume the same int encoding the cast produced, or RemainTime is read from the
			// wrong position.
			Read(msg, out c.OpenEventState);
			Nettention.Proud.Marshaler.Read(msg, out c.RemainTime);
		}

		/// <summary>
		/// Three scalars in the order KillCount, AssistCount and Param1.
		/// </summary>
		public static void Write(Message msg, PVPActivity c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.KillCount);
			Nettention.Proud.Marshaler.Write(msg, c.AssistCount);
			Nettention.Proud.Marshaler.Write(msg, c.Param1);
		}

		public static void Read(Message msg, out PVPActivity c)
		{
			c = new PVPActivity();
			Nettention.Proud.Marshaler.Read(msg, out c.KillCount);
			Nettention.Proud.Marshaler.Read(msg, out c.AssistCount);
			Nettention.Proud.Marshaler.Read(msg, out c.Param1);
		}

		/// <summary>
		/// HeroDisplayData is written inline first through its own overload, followed by the rank,
		/// the class ID and last week's honor.
		/// </summary>
		public static void Write(Message msg, AllianceRankData c)
		{
			Write(msg, c.HeroDisplayData);
			Nettention.Proud.Marshaler.Write(msg, c.Rank);
			Nettention.Proud.Marshaler.Write(msg, c.ClassesPParamID);
			Nettention.Proud.Marshaler.Write(msg, c.LastWeekHonor);
		}

		public static void Read(Message msg, out AllianceRankData c)
		{
			c = new AllianceRankData();
			Read(msg, out c.HeroDisplayData);
			Nettention.Proud.Marshaler.Read(msg, out c.Rank);
			Nettention.Proud.Marshaler.Read(msg, out c.ClassesPParamID);
			Nettention.Proud.Marshaler.Read(msg, out c.LastWeekHonor);
		}

		/// <summary>
		/// Two scalars come first, then ToDay and Weekly, each through the overload for its type
		/// and in that order.
		/// </summary>
		public static void Write(Message msg, AllianceData c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.ClassesPParamID);
			Nettention.Proud.Marshaler.Write(msg, c.AccHonor);
			Write(msg, c.ToDay);
			Write(msg, c.Weekly);
		}

		public static void Read(Message msg, out AllianceData c)
		{
			c = new AllianceData();
			Nettention.Proud.Marshaler.Read(msg, out c.ClassesPParamID);
			Nettention.Proud.Marshaler.Read(msg, out c.AccHonor);
			Read(msg, out c.ToDay);
			Read(msg, out c.Weekly);
		}

		/// <summary>
		/// Starts with the nested HeroDisplayData, like AllianceRankData, and is followed by Rank
		/// and Damage.
		/// </summary>
		public static void Write(Message msg, RaidBosssRankData c)
		{
			Write(msg, c.HeroDisplayData);
			Nettention.Proud.Marshaler.Write(msg, c.Rank);
			Nettention.Proud.Marshaler.Write(msg, c.Damage);
		}

		public static void Read(Message msg, out RaidBosssRankData c)
		{
			c = new RaidBosssRankData();
			Read(msg, out c.HeroDisplayData);
			Nettention.Proud.Marshaler.Read(msg, out c.Rank);
			Nettention.Proud.Marshaler.Read(msg, out c.Damage);
		}

		/// <summary>
		/// Eight scalars come first, then the two rank lists, then maxHP. maxHP sits after both
		/// lists, so a reader reaches it only after consuming both lists in full.
		/// </summary>
		public static void Write(Message msg, RaidBossResult c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.eventID);
			Nettention.Proud.Marshaler.Write(msg, c.round);
			Nettention.Proud.Marshaler.Write(msg, c.guid);
			Nettention.Proud.Marshaler.Write(msg, c.isClear);
			Nettention.Proud.Marshaler.Write(msg, c.winAlliance);
			Nettention.Proud.Marshaler.Write(msg, c.conquerorAlliance);
			Nettention.Proud.Marshaler.Write(msg, c.arkandTotalDamage);
			Nettention.Proud.Marshaler.Write(msg, c.belzabueTotalDamage);
			Write(msg, c.arkandRankDatas);
			Write(msg, c.belzabueRankDatas);
			Nettention.Proud.Marshaler.Write(msg, c.maxHP);
		}

		/// <summary>
		/// The read order matches the Write exactly, including maxHP coming after the two
		/// variable-length rank lists.
		/// </summary>
		public static void Read(Message msg, out RaidBossResult c)
		{
			c = new RaidBossResult();
			Nettention.Proud.Marshaler.Read(msg, out c.eventID);
			Nettention.Proud.Marshaler.Read(msg, out c.round);
			Nettention.Proud.Marshaler.Read(msg, out c.guid);
			Nettention.Proud.Marshaler.Read(msg, out c.isClear);
			Nettention.Proud.Marshaler.Read(msg, out c.winAlliance);
			Nettention.Proud.Marshaler.Read(msg, out c.conquerorAlliance);
			Nettention.Proud.Marshaler.Read(msg, out c.arkandTotalDamage);
			Nettention.Proud.Marshaler.Read(msg, out c.belzabueTotalDamage);
			Read(msg, out c.arkandRankDatas);
			Read(msg, out c.belzabueRankDatas);
			Nettention.Proud.Marshaler.Read(msg, out c.maxHP);
		}

		/// <summary>
		/// Uses the same first four fields as RaidBossResult, in the same order, and stops after
		/// isClear.
		/// </summary>
		public static void Write(Message msg, RaidBossResult_UnionRaidType c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.eventID);
			Nettention.Proud.Marshaler.Write(msg, c.round);
			Nettention.Proud.Marshaler.Write(msg, c.guid);
			Nettention.Proud.Marshaler.Write(msg, c.isClear);
		}

		public static void Read(Message msg, out RaidBossResult_UnionRaidType c)
		{
			c = new RaidBossResult_UnionRaidType();
			Nettention.Proud.Marshaler.Read(msg, out c.eventID);
			Nettention.Proud.Marshaler.Read(msg, out c.round);
			Nettention.Proud.Marshaler.Read(msg, out c.guid);
			Nettention.Proud.Marshaler.Read(msg, out c.isClear);
		}

		/// <summary>
		/// Shares the first three fields with RaidBossResult in the same order, then adds the two
		/// flags bAttack and bDefense.
		/// </summary>
		public static void Write(Message msg, UnionRaidBossResult c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.eventID);
			Nettention.Proud.Marshaler.Write(msg, c.round);
			Nettention.Proud.Marshaler.Write(msg, c.guid);
			Nettention.Proud.Marshaler.Write(msg, c.bAttack);
			Nettention.Proud.Marshaler.Write(msg, c.bDefense);
		}

		public static void Read(Message msg, out UnionRaidBossResult c)
		{
			c = new UnionRaidBossResult();
			Nettention.Proud.Marshaler.Read(msg, out c.eventID);
			Nettention.Proud.Marshaler.Read(msg, out c.round);
			Nettention.Proud.Marshaler.Read(msg, out c.guid);
			Nettention.Proud.Marshaler.Read(msg, out c.bAttack);
			Nettention.Proud.Marshaler.Read(msg, out c.bDefense);
		}

		/// <summary>
		/// Writes the slot index, the item ID and the remaining time.
		/// </summary>
		public static void Write(Message msg, TimeSlotData c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.SlotIdx);
			Nettention.Proud.Marshaler.Write(msg, c.ItemPParamID);
			Nettention.Proud.Marshaler.Write(msg, c.RemainTime);
		}

		public static void Read(Message msg, out TimeSlotData c)
		{
			c = new TimeSlotData();
			Nettention.Proud.Marshaler.Read(msg, out c.SlotIdx);
			Nettention.Proud.Marshaler.Read(msg, out c.ItemPParamID);
			Nettention.Proud.Marshaler.Read(msg, out c.RemainTime);
		}

		/// <summary>
		/// The nested HeroDisplayData comes first, followed by the two time fields in the order
		/// BlockedTime and LastPlayTime.
		/// </summary>
		public static void Write(Message msg, BlockedData c)
		{
			Write(msg, c.HeroDisplayData);
			Nettention.Proud.Marshaler.Write(msg, c.BlockedTime);
			Nettention.Proud.Marshaler.Write(msg, c.LastPlayTime);
		}

		public static void Read(Message msg, out BlockedData c)
		{
			c = new BlockedData();
			Read(msg, out c.HeroDisplayData);
			Nettention.Proud.Marshaler.Read(msg, out c.BlockedTime);
			Nettention.Proud.Marshaler.Read(msg, out c.LastPlayTime);
		}

		/// <summary>
		/// Two scalars come first, then pos through the overload for its type, so the position's
		/// fields close the record.
		/// </summary>
		public static void Write(Message msg, cMonSingleGame c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.ExtDataIndexInDungeon);
			Nettention.Proud.Marshaler.Write(msg, c.monsterPParamID);
			Write(msg, c.pos);
		}

		public static void Read(Message msg, out cMonSingleGame c)
		{
			c = new cMonSingleGame();
			Nettention.Proud.Marshaler.Read(msg, out c.ExtDataIndexInDungeon);
			Nettention.Proud.Marshaler.Read(msg, out c.monsterPParamID);
			Read(msg, out c.pos);
		}

		/// <summary>
		/// The wrapper writes only its list, so its encoding is identical to the encoding of
		/// listMonSingleGame alone.
		/// </summary>
		public static void Write(Message msg, cMonListSingleGame c)
		{
			Write(msg, c.listMonSingleGame);
		}

		public static void Read(Message msg, out cMonListSingleGame c)
		{
			c = new cMonListSingleGame();
			Read(msg, out c.listMonSingleGame);
		}

		/// <summary>
		/// Six fields, in the order index, ID, equipped flag, energy, enchant level and grade.
		/// </summary>
		public static void Write(Message msg, FairyData c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.FairyIdx);
			Nettention.Proud.Marshaler.Write(msg, c.PParamID);
			Nettention.Proud.Marshaler.Write(msg, c.IsEquipped);
			Nettention.Proud.Marshaler.Write(msg, c.energy);
			Nettention.Proud.Marshaler.Write(msg, c.EnchantLevel);
			Nettention.Proud.Marshaler.Write(msg, c.grade);
		}

		public static void Read(Message msg, out FairyData c)
		{
			c = new FairyData();
			Nettention.Proud.Marshaler.Read(msg, out c.FairyIdx);
			Nettention.Proud.Marshaler.Read(msg, out c.PParamID);
			Nettention.Proud.Marshaler.Read(msg, out c.IsEquipped);
			Nettention.Proud.Marshaler.Read(msg, out c.energy);
			Nettention.Proud.Marshaler.Read(msg, out c.EnchantLevel);
			Nettention.Proud.Marshaler.Read(msg, out c.grade);
		}

		/// <summary>
		/// Writes ItemIdx and then stack.
		/// </summary>
		public static void Write(Message msg, FairyFeedItemData c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.ItemIdx);
			Nettention.Proud.Marshaler.Write(msg, c.stack);
		}

		public static void Read(Message msg, out FairyFeedItemData c)
		{
			c = new FairyFeedItemData();
			Nettention.Proud.Marshaler.Read(msg, out c.ItemIdx);
			Nettention.Proud.Marshaler.Read(msg, out c.stack);
		}


		/// <summary>
		/// Six fields, ending with the two flags IsDone and IsFree.
		/// </summary>
		public static void Write(Message msg, AgentData c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.Type);
			Nettention.Proud.Marshaler.Write(msg, c.Level);
			Nettention.Proud.Marshaler.Write(msg, c.Exp);
			Nettention.Proud.Marshaler.Write(msg, c.RemainTime);
			Nettention.Proud.Marshaler.Write(msg, c.IsDone);
			Nettention.Proud.Marshaler.Write(msg, c.IsFree);
		}

		public static void Read(Message msg, out AgentData c)
		{
			c = new AgentData();
			Nettention.Proud.Marshaler.Read(msg, out c.Type);
			Nettention.Proud.Marshaler.Read(msg, out c.Level);
			Nettention.Proud.Marshaler.Read(msg, out c.Exp);
			Nettention.Proud.Marshaler.Read(msg, out c.RemainTime);
			Nettention.Proud.Marshaler.Read(msg, out c.IsDone);
			Nettention.Proud.Marshaler.Read(msg, out c.IsFree);
		}

		/// <summary>
		/// HeroName sits among the scalars in the middle of the record. costSetEvnetList is written
		/// last through the overload for its type.
		/// </summary>
		public static void Write(Message msg, ArenaHeroResult c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.HIDX);
			Nettention.Proud.Marshaler.Write(msg, c.HeroPParamID);
			Nettention.Proud.Marshaler.Write(msg, c.HeroName);
			Nettention.Proud.Marshaler.Write(msg, c.UnitIdx);
			Nettention.Proud.Marshaler.Write(msg, c.KillCount);
			Nettention.Proud.Marshaler.Write(msg, c.Score);
			Nettention.Proud.Marshaler.Write(msg, c.bMvp);
			Nettention.Proud.Marshaler.Write(msg, c.nRewardExp);
			Nettention.Proud.Marshaler.Write(msg, c.nRewardBeyondExp);
			Nettention.Proud.Marshaler.Write(msg, c.isRecruitInvited);
			Nettention.Proud.Marshaler.Write(msg, c.WarPoint);
			Write(msg, c.costSetEvnetList);
		}

		/// <summary>
		/// Reads the eleven scalars in the Write's order and the list last. A change to HeroName's
		/// position shifts every later field.
		/// </summary>
		public static void Read(Message msg, out ArenaHeroResult c)
		{
			c = new ArenaHeroResult();
			Nettention.Proud.Marshaler.Read(msg, out c.HIDX);
			Nettention.Proud.Marshaler.Read(msg, out c.HeroPParamID);
			Nettention.Proud.Marshaler.Read(msg, out c.HeroName);
			Nettention.Proud.Marshaler.Read(msg, out c.UnitIdx);
			Nettention.Proud.Marshaler.Read(msg, out c.KillCount);
			Nettention.Proud.Marshaler.Read(msg, out c.Score);
			Nettention.Proud.Marshaler.Read(msg, out c.bMvp);
			Nettention.Proud.Marshaler.Read(msg, out c.nRewardExp);
			Nettention.Proud.Marshaler.Read(msg, out c.nRewardBeyondExp);
			Nettention.Proud.Marshaler.Read(msg, out c.isRecruitInvited);
			Nettention.Proud.Marshaler.Read(msg, out c.WarPoint);
			Read(msg, out c.costSetEvnetList);
		}

		/// <summary>
		/// Three scalars come first, then ArenaHeroList through the overload for its type, so each
		/// hero's data follows the result score.
		/// </summary>
		public static void Write(Message msg, ArenaResult c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.AllianceType);
			Nettention.Proud.Marshaler.Write(msg, c.ClearType);
			Nettention.Proud.Marshaler.Write(msg, c.Score);
			Write(msg, c.ArenaHeroList);
		}

		public static void Read(Message msg, out ArenaResult c)
		{
			c = new ArenaResult();
			Nettention.Proud.Marshaler.Read(msg, out c.AllianceType);
			Nettention.Proud.Marshaler.Read(msg, out c.ClearType);
			Nettention.Proud.Marshaler.Read(msg, out c.Score);
			Read(msg, out c.ArenaHeroList);
		}

		/// <summary>
		/// Writes ID, then value, then the bSendReward flag.
		/// </summary>
		public static void Write(Message msg, ArenaMission c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.ID);
			Nettention.Proud.Marshaler.Write(msg, c.value);
			Nettention.Proud.Marshaler.Write(msg, c.bSendReward);
		}

		public static void Read(Message msg, out ArenaMission c)
		{
			c = new ArenaMission();
			Nettention.Proud.Marshaler.Read(msg, out c.ID);
			Nettention.Proud.Marshaler.Read(msg, out c.value);
			Nettention.Proud.Marshaler.Read(msg, out c.bSendReward);
		}

		/// <summary>
		/// Uses the same int-cast pattern as OpenEventData for the state, with bBossDead appended
		/// after RemainTime.
		/// </summary>
		public static void Write(Message msg, BossEventData c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.BossEventID);
			Nettention.Proud.Marshaler.Write(msg, (int)c.BossEventState);
			Nettention.Proud.Marshaler.Write(msg, c.RemainTime);
			Nettention.Proud.Marshaler.Write(msg, c.bBossDead);
		}

		public static void Read(Message msg, out BossEventData c)
		{
			c = new BossEventData();
			Nettention.Proud.Marshaler.Read(msg, out c.BossEventID);
			// Reads the state through the field-type overload, which must consume the int written
			// by the cast so that RemainTime and bBossDead stay aligned.
			Read(msg, out c.BossEventState);
			Nettention.Proud.Marshaler.Read(msg, out c.RemainTime);
			Nettention.Proud.Marshaler.Read(msg, out c.bBossDead);
		}

	
		/// <summary>
		/// Writes X, Z and Direction, with no time field, unlike the other Sync records below.
		/// </summary>
		public static void Write(Message msg, SyncPrepare c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.X);
			Nettention.Proud.Marshaler.Write(msg, c.Z);
			Nettention.Proud.Marshaler.Write(msg, c.Direction);
		}

		public static void Read(Message msg, out SyncPrepare c)
		{
			c = new SyncPrepare();
			Nettention.Proud.Marshaler.Read(msg, out c.X);
			Nettention.Proud.Marshaler.Read(msg, out c.Z);
			Nettention.Proud.Marshaler.Read(msg, out c.Direction);
		}

		/// <summary>
		/// Writes Time first and then the two coordinates, with no direction.
		/// </summary>
		public static void Write(Message msg, SyncMoveStart c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.Time);
			Nettention.Proud.Marshaler.Write(msg, c.X);
			Nettention.Proud.Marshaler.Write(msg, c.Z);
		}

		public static void Read(Message msg, out SyncMoveStart c)
		{
			c = new SyncMoveStart();
			Nettention.Proud.Marshaler.Read(msg, out c.Time);
			Nettention.Proud.Marshaler.Read(msg, out c.X);
			Nettention.Proud.Marshaler.Read(msg, out c.Z);
		}

		/// <summary>
		/// Writes Time, X, Z and Direction like SyncMoveStop, then adds State as the fifth value.
		/// </summary>
		public static void Write(Message msg, SyncMove c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.Time);
			Nettention.Proud.Marshaler.Write(msg, c.X);
			Nettention.Proud.Marshaler.Write(msg, c.Z);
			Nettention.Proud.Marshaler.Write(msg, c.Direction);
			Nettention.Proud.Marshaler.Write(msg, c.State);
		}

		public static void Read(Message msg, out SyncMove c)
		{
			c = new SyncMove();
			Nettention.Proud.Marshaler.Read(msg, out c.Time);
			Nettention.Proud.Marshaler.Read(msg, out c.X);
			Nettention.Proud.Marshaler.Read(msg, out c.Z);
			Nettention.Proud.Marshaler.Read(msg, out c.Direction);
			Nettention.Proud.Marshaler.Read(msg, out c.State);
		}
	
		/// <summary>
		/// Four fields, in the order Time, X, Z and Direction.
		/// </summary>
		public static void Write(Message msg, SyncMoveStop c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.Time);
			Nettention.Proud.Marshaler.Write(msg, c.X);
			Nettention.Proud.Marshaler.Write(msg, c.Z);
			Nettention.Proud.Marshaler.Write(msg, c.Direction);
		}

		public static void Read(Message msg , out SyncMoveStop c)
		{
			c = new SyncMoveStop();
			Nettention.Proud.Marshaler.Read(msg, out c.Time);
			Nettention.Proud.Marshaler.Read(msg, out c.X);
			Nettention.Proud.Marshaler.Read(msg, out c.Z);
			Nettention.Proud.Marshaler.Read(msg, out c.Direction);
		}
	
		/// <summary>
		/// Carries only a time value.
		/// </summary>
		public static void Write(Message msg, SyncJumpStart c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.Time);
		}

		public static void Read(Message msg, out SyncJumpStart c)
		{
			c = new SyncJumpStart();
			Nettention.Proud.Marshaler.Read(msg, out c.Time);
		}

		/// <summary>
		/// Carries only a time value, the same layout as SyncJumpStart.
		/// </summary>
		public static void Write(Message msg, SyncJumpStop c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.Time);
		}

		public static void Read(Message msg, out SyncJumpStop c)
		{
			c = new SyncJumpStop();
			Nettention.Proud.Marshaler.Read(msg, out c.Time);
		}

		/// <summary>
		/// Time is followed by the destination coordinates Dest_X and Dest_Z.
		/// </summary>
		public static void Write(Message msg, SyncApproachStart c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.Time);
			Nettention.Proud.Marshaler.Write(msg, c.Dest_X);
			Nettention.Proud.Marshaler.Write(msg, c.Dest_Z);
		}

		public static void Read(Message msg , out SyncApproachStart c)
		{
			c = new SyncApproachStart();
			Nettention.Proud.Marshaler.Read(msg, out c.Time);
			Nettention.Proud.Marshaler.Read(msg, out c.Dest_X);
			Nettention.Proud.Marshaler.Read(msg, out c.Dest_Z);
		}

		/// <summary>
		/// Carries only a time value.
		/// </summary>
		public static void Write(Message msg, SyncApproachConvertDash c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.Time);
		}

		public static void Read(Message msg, out SyncApproachConvertDash c)
		{
			c = new SyncApproachConvertDash();
			Nettention.Proud.Marshaler.Read(msg, out c.Time);
		}
	
		/// <summary>
		/// Carries one value held in the field TIme, and the Read below uses the same field.
		/// </summary>
		public static void Write(Message msg, SyncApproachStop c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.TIme);
		}

		public static void Read(Message msg, out SyncApproachStop c)
		{
			c = new SyncApproachStop();
			Nettention.Proud.Marshaler.Read(msg, out c.TIme);
		}
	
		/// <summary>
		/// Carries only a time value.
		/// </summary>
		public static void Write(Message msg, SyncChangedStance_BattleToNormal c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.Time);
		}

		public static void Read(Message msg, out SyncChangedStance_BattleToNormal c)
		{
			c = new SyncChangedStance_BattleToNormal();
			Nettention.Proud.Marshaler.Read(msg, out c.Time);
		}
	
		/// <summary>
		/// Same four-field layout as SyncMoveStop: Time, X, Z and Direction.
		/// </summary>
		public static void Write(Message msg, SyncSpecialMoveStart c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.Time);
			Nettention.Proud.Marshaler.Write(msg, c.X);
			Nettention.Proud.Marshaler.Write(msg, c.Z);
			Nettention.Proud.Marshaler.Write(msg, c.Direction);
		}

		public static void Read(Message msg, out SyncSpecialMoveStart c)
		{
			c = new SyncSpecialMoveStart();
			Nettention.Proud.Marshaler.Read(msg, out c.Time);
			Nettention.Proud.Marshaler.Read(msg, out c.X);
			Nettention.Proud.Marshaler.Read(msg, out c.Z);
			Nettention.Proud.Marshaler.Read(msg, out c.Direction);
		}

		/// <summary>
		/// Carries only a time value.
		/// </summary>
		public static void Write(Message msg, SyncSpecialMoveStop c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.Time);
		}

		public static void Read(Message msg, out SyncSpecialMoveStop c)
		{
			c = new SyncSpecialMoveStop();
			Nettention.Proud.Marshaler.Read(msg, out c.Time);
		}

		/// <summary>
		/// Writes only the time value, so its encoding has the same layout as the other single-time
		/// Sync records.
		/// </summary>
		public static void Write(Message msg, SyncSpecialMoveStopAndMove c)
		{
			Nettention.Proud.Marshaler.Write(msg, c.Time);
		}
	}
}
