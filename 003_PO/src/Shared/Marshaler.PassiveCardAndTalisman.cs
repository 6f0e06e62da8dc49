/*
 * Serializes game records to and from ProudNet Message streams as pairs of static Write and Read
 * overloads in the shared Marshaler partial class. Each Write appends a record's fields one after
 * another through the overloads for each field's type. The matching Read creates a new instance
 * and pulls the same fields back in the same order, so both sides must keep identical order and
 * types or every later value in the message shifts. Fields that are themselves records or lists
 * call back into other Marshaler overloads, which C# chooses by the field's static type. Lists
 * travel as a scalar element count followed by each element in index order.
 */
using Nettention.Proud;
using System;
using System.Collections.Generic; //List<T> 사용 List<T>를 쓰려면 이걸 추가해줘야함

namespace Shared 
{ 
	public partial class Marshaler : Nettention.Proud.Marshaler
	{
		/// <summary>
		/// Fills a fresh PassiveCard from eight consecutive values. The sequence from CardOrder to
		/// IsUsed is the wire order, so whatever writes this type has to emit the same fields in
		/// exactly this order.
		/// </summary>
		public static void Read(Message msg, out PassiveCard c)
		{
            // The instance is created first because the out parameter starts unassigned, and each
            // following Read stores straight into one of its fields.
            c = new PassiveCard();
			Read(msg, out c.CardOrder);
			Read(msg, out c.Direction);
			Read(msg, out c.Lv);
			Read(msg, out c.Stat1);
			Read(msg, out c.Value1);
			Read(msg, out c.Stat2);
			Read(msg, out c.Value2);
			Read(msg, out c.IsUsed);
		}
        /// <summary>
        /// Emits seven fields ending with killHeroName, mirroring the reader below field for field.
        /// Inserting a field here without adding it at the same position in the reader misaligns
        /// every value after it.
        /// </summary>
        public static void Write(Message msg, RestoreBeyondExpData c)
		{
			Write(msg, c.tableIndex);
			Write(msg, c.restoreRemainTime);
			Write(msg, c.restoreBeyondLevel);
			Write(msg, c.killHeroIDX);
			Write(msg, c.killHeroPParamID);
			Write(msg, c.monsterPParamID);
			Write(msg, c.killHeroName);
		}
		public static void Read(Message msg, out RestoreBeyondExpData c)
		{
            c = new RestoreBeyondExpData();
			Read(msg, out c.tableIndex);
			Read(msg, out c.restoreRemainTime);
			Read(msg, out c.restoreBeyondLevel);
			Read(msg, out c.killHeroIDX);
			Read(msg, out c.killHeroPParamID);
			Read(msg, out c.monsterPParamID);
			Read(msg, out c.killHeroName);
		}
        /// <summary>
        /// The nested HeroDisplayData sits between Level and AllianceType, so its whole encoding
        /// lands in the middle of this record.
        /// </summary>
        public static void Write(Message msg, BeyondLevelRankData c)
		{
			Write(msg, c.Rank);
			Write(msg, c.Level);
			// Resolves to the Write overload for HeroDisplayData's type, which appends all of that
			// record's fields before AllianceType follows.
			Write(msg, c.HeroDisplayData);
			Write(msg, c.AllianceType);
		}
		public static void Read(Message msg, out BeyondLevelRankData c)
		{
            c = new BeyondLevelRankData();
			Read(msg, out c.Rank);
			Read(msg, out c.Level);
			// The reader must consume exactly what the nested writer produced, or AllianceType is
			// read from the wrong bytes.
			Read(msg, out c.HeroDisplayData);
			Read(msg, out c.AllianceType);
		}
        /// <summary>
        /// Writes eight guild ranking fields. EmblemSymbol precedes EmblemBackground here and in
        /// the reader, so the two emblem values keep their roles across the wire.
        /// </summary>
        public static void Write(Message msg, GuildWarRankData c)
		{
			Write(msg, c.Rank);
			Write(msg, c.GIDX);
			Write(msg, c.GuildLevel);
			Write(msg, c.GuildName);
			Write(msg, c.EmblemSymbol);
			Write(msg, c.EmblemBackground);
			Write(msg, c.GuildTotalWarPoint);
			Write(msg, c.MasterAllianceType);
		}
		public static void Read(Message msg, out GuildWarRankData c)
		{
            c = new GuildWarRankData();
			Read(msg, out c.Rank);
			Read(msg, out c.GIDX);
			Read(msg, out c.GuildLevel);
			Read(msg, out c.GuildName);
			Read(msg, out c.EmblemSymbol);
			Read(msg, out c.EmblemBackground);
			Read(msg, out c.GuildTotalWarPoint);
			Read(msg, out c.MasterAllianceType);
		}
        /// <summary>
        /// Same field order as the BeyondLevelRankData writer except that Count takes Level's
        /// place. The nested HeroDisplayData is again encoded inline.
        /// </summary>
        public static void Write(Message msg, WarMvpData c)
		{
			Write(msg, c.Rank);
			Write(msg, c.Count);
			Write(msg, c.HeroDisplayData);
			Write(msg, c.AllianceType);
		}
		public static void Read(Message msg, out WarMvpData c)
		{
            c = new WarMvpData();
			Read(msg, out c.Rank);
			Read(msg, out c.Count);
			Read(msg, out c.HeroDisplayData);
			Read(msg, out c.AllianceType);
		}
        /// <summary>
        /// Three fields, with the possible flag last, read back in the same order below.
        /// </summary>
        public static void Write(Message msg, GuildDonationInfo c)
		{
			Write(msg, c.DonationID);
			Write(msg, c.ChainCount);
			Write(msg, c.possible);
		}
		public static void Read(Message msg, out GuildDonationInfo c)
		{
            c = new GuildDonationInfo();
			Read(msg, out c.DonationID);
			Read(msg, out c.ChainCount);
			Read(msg, out c.possible);
		}
        public static void Write(Message msg, TributeDonationCount c)
		{
			Write(msg, c.CostType);
			Write(msg, c.Count);
		}
		public static void Read(Message msg, out TributeDonationCount c)
		{
            c = new TributeDonationCount();
			Read(msg, out c.CostType);
			Read(msg, out c.Count);
		}
        /// <summary>
        /// Name goes first and DonationPoint second, matching the reader below.
        /// </summary>
        public static void Write(Message msg, GuildTributeDonationInfo c)
		{
			Write(msg, c.Name);
			Write(msg, c.DonationPoint);
		}
		public static void Read(Message msg, out GuildTributeDonationInfo c)
		{
            c = new GuildTributeDonationInfo();
			Read(msg, out c.Name);
			Read(msg, out c.DonationPoint);
		}
        public static void Write(Message msg, TributeItemData c)
		{
			Write(msg, c.ItemIDX);
			Write(msg, c.stack);
		}
		public static void Read(Message msg, out TributeItemData c)
		{
            c = new TributeItemData();
			Read(msg, out c.ItemIDX);
			Read(msg, out c.stack);
		}
        /// <summary>
        /// HeroDisplayData comes first here, unlike the other ranking records where Rank leads, so
        /// this reader starts with the nested record.
        /// </summary>
        public static void Write(Message msg, GuildDungeonRankData c)
		{
			Write(msg, c.HeroDisplayData);
			Write(msg, c.Rank);
			Write(msg, c.Damage);
		}
		public static void Read(Message msg, out GuildDungeonRankData c)
		{
            c = new GuildDungeonRankData();
			Read(msg, out c.HeroDisplayData);
			Read(msg, out c.Rank);
			Read(msg, out c.Damage);
		}
        /// <summary>
        /// rankDatas is written through its collection overload between the two flags and
        /// bossMaxHP. Its count prefix and elements therefore sit in the middle of the record.
        /// </summary>
        public static void Write(Message msg, GuildDungeonResult c)
		{
			Write(msg, c.isClear);
			Write(msg, c.isGetRewardItem);
			Write(msg, c.rankDatas);
			Write(msg, c.bossMaxHP);
		}
		public static void Read(Message msg, out GuildDungeonResult c)
		{
            c = new GuildDungeonResult();
			Read(msg, out c.isClear);
			Read(msg, out c.isGetRewardItem);
			// All of rankDatas has to be consumed here before bossMaxHP can be read from the right
			// position.
			Read(msg, out c.rankDatas);
			Read(msg, out c.bossMaxHP);
		}
        /// <summary>
        /// Index, count, then the complete flag, with the same three fields and order in the
        /// reader.
        /// </summary>
        public static void Write(Message msg, Collection c)
		{
			Write(msg, c.index);
			Write(msg, c.count);
			Write(msg, c.complete);
		}
		public static void Read(Message msg, out Collection c)
		{
            c = new Collection();
			Read(msg, out c.index);
			Read(msg, out c.count);
			Read(msg, out c.complete);
		}
        /// <summary>
        /// Index, PurchaseCount, then TermsRemainSec, which the reader below takes back in the same
        /// order.
        /// </summary>
        public static void Write(Message msg, ExtraExchangeHistory c)
		{
			Write(msg, c.Index);
			Write(msg, c.PurchaseCount);
			Write(msg, c.TermsRemainSec);
		}
		public static void Read(Message msg, out ExtraExchangeHistory c)
		{
            c = new ExtraExchangeHistory();
			Read(msg, out c.Index);
			Read(msg, out c.PurchaseCount);
			Read(msg, out c.TermsRemainSec);
		}
        /// <summary>
        /// The last four fields here follow the same order as OutlawFieldPointExchangeItemInfo
        /// below. Only latestExchangePastTimeMin and outlawFieldPoint come before them.
        /// </summary>
        public static void Write(Message msg, OutlawFieldExchangeItem c)
		{
			Write(msg, c.latestExchangePastTimeMin);
			Write(msg, c.outlawFieldPoint);
			Write(msg, c.CostType);
			Write(msg, c.ItemPParamID);
			Write(msg, c.ItemCount);
			Write(msg, c.ItemMaxChangeCount);
		}
		public static void Read(Message msg, out OutlawFieldExchangeItem c)
		{
            c = new OutlawFieldExchangeItem();
			Read(msg, out c.latestExchangePastTimeMin);
			Read(msg, out c.outlawFieldPoint);
			Read(msg, out c.CostType);
			Read(msg, out c.ItemPParamID);
			Read(msg, out c.ItemCount);
			Read(msg, out c.ItemMaxChangeCount);
		}
        /// <summary>
        /// Contains only the trailing four fields of OutlawFieldExchangeItem, in the same order.
        /// </summary>
        public static void Write(Message msg, OutlawFieldPointExchangeItemInfo c)
		{
			Write(msg, c.CostType);
			Write(msg, c.ItemPParamID);
			Write(msg, c.ItemCount);
			Write(msg, c.ItemMaxChangeCount);
		}
		public static void Read(Message msg, out OutlawFieldPointExchangeItemInfo c)
		{
            c = new OutlawFieldPointExchangeItemInfo();
			Read(msg, out c.CostType);
			Read(msg, out c.ItemPParamID);
			Read(msg, out c.ItemCount);
			Read(msg, out c.ItemMaxChangeCount);
		}
        /// <summary>
        /// OptionIndex, PParamID, then Ratio; the reader restores them in that order.
        /// </summary>
        public static void Write(Message msg, TalismanOptionData c)
		{
			Write(msg, c.OptionIndex);
			Write(msg, c.PParamID);
			Write(msg, c.Ratio);
		}
		public static void Read(Message msg, out TalismanOptionData c)
		{
            c = new TalismanOptionData();
			Read(msg, out c.OptionIndex);
			Read(msg, out c.PParamID);
			Read(msg, out c.Ratio);
		}
        /// <summary>
        /// Writes fifteen fields in a fixed order, ending with the option list. Position, lock,
        /// stack, enchant and storage values are interleaved, so edits must keep this writer and
        /// the reader below in the same order.
        /// </summary>
        public static void Write(Message msg, TalismanData c)
		{
			Write(msg, c.ItemIdx);
			Write(msg, c.PParamID);
			Write(msg, c.TalismanIndex);
			Write(msg, c.InvenPage);
			Write(msg, c.PosX);
			Write(msg, c.PosY);
			Write(msg, c.IsLock);
			Write(msg, c.StackCount);
			Write(msg, c.TalismanLvGroup);
			Write(msg, c.EnchantLevel);
			// StorageType goes out as an int. The reader's overload for StorageType's own type has
			// to consume that same int encoding, or BreakCount and everything after it shifts.
			Write(msg, (int)c.StorageType);
			Write(msg, c.BreakCount);
			Write(msg, c.BelongingType);
			Write(msg, c.EnchantPoint);
			// The option list goes last through its list overload, as a count followed by each
			// option record.
			Write(msg, c.TalismanOptionDataList);
		}
		public static void Read(Message msg, out TalismanData c)
		{
            c = new TalismanData();
			Read(msg, out c.ItemIdx);
			Read(msg, out c.PParamID);
			Read(msg, out c.TalismanIndex);
			Read(msg, out c.InvenPage);
			Read(msg, out c.PosX);
			Read(msg, out c.PosY);
			Read(msg, out c.IsLock);
			Read(msg, out c.StackCount);
			Read(msg, out c.TalismanLvGroup);
			Read(msg, out c.EnchantLevel);
			// Reads StorageType through the overload for its declared type, which must match the
			// int written by the writer above.
			Read(msg, out c.StorageType);
			Read(msg, out c.BreakCount);
			Read(msg, out c.BelongingType);
			Read(msg, out c.EnchantPoint);
			// The list comes last, so its count and elements are the final values this record
			// takes from the message.
			Read(msg, out c.TalismanOptionDataList);
		}
        /// <summary>
        /// OptionIndex then IsSuccess, matching the reader below.
        /// </summary>
        public static void Write(Message msg, TalismanSuccessionResult c)
		{
			Write(msg, c.OptionIndex);
			Write(msg, c.IsSuccess);
		}
		public static void Read(Message msg, out TalismanSuccessionResult c)
		{
            c = new TalismanSuccessionResult();
			Read(msg, out c.OptionIndex);
			Read(msg, out c.IsSuccess);
		}
        /// <summary>
        /// Source is written before target. Swapping these two lines on one side only would swap
        /// the two options on the receiving end.
        /// </summary>
        public static void Write(Message msg, TalismanExchangeOptionData c)
		{
			Write(msg, c.sourceOptionData);
			Write(msg, c.targetOptionData);
		}
		public static void Read(Message msg, out TalismanExchangeOptionData c)
		{
            c = new TalismanExchangeOptionData();
			Read(msg, out c.sourceOptionData);
			Read(msg, out c.targetOptionData);
		}
        /// <summary>
        /// Four fields, EventIndex through Progress, read back in the same order below.
        /// </summary>
        public static void Write(Message msg, PurchaseGoodsCumulate c)
		{
			Write(msg, c.EventIndex);
			Write(msg, c.CountResetRemainTimeSec);
			Write(msg, c.GetCount);
			Write(msg, c.Progress);
		}
		public static void Read(Message msg, out PurchaseGoodsCumulate c)
		{
            c = new PurchaseGoodsCumulate();
			Read(msg, out c.EventIndex);
			Read(msg, out c.CountResetRemainTimeSec);
			Read(msg, out c.GetCount);
			Read(msg, out c.Progress);
		}
        /// <summary>
        /// State is cast to int for writing, so the reader below has to decode it from that int
        /// form.
        /// </summary>
        public static void Write(Message msg, GuildQuestData c)
		{
			Write(msg, c.GuildQuestPParamID);
			Write(msg, c.ProgressCount);
			// Written as an int; the reader takes State through the overload for its declared
			// type.
			Write(msg, (int)c.State);
			Write(msg, c.QuestproceedHeroIDX);
			Write(msg, c.QuestproceedHeroName);
		}
		public static void Read(Message msg, out GuildQuestData c)
		{
            c = new GuildQuestData();
			Read(msg, out c.GuildQuestPParamID);
			Read(msg, out c.ProgressCount);
			// Consumes the int form written for State before the hero index and name are read.
			Read(msg, out c.State);
			Read(msg, out c.QuestproceedHeroIDX);
			Read(msg, out c.QuestproceedHeroName);
		}
        /// <summary>
        /// enchantType precedes the current and max ids, in the same order as the reader below.
        /// </summary>
        public static void Write(Message msg, GuildActiveEnchantData c)
		{
			Write(msg, c.enchantType);
			Write(msg, c.CurGAEnchantPParamID);
			Write(msg, c.MaxGAEnchantPParamID);
		}
		public static void Read(Message msg, out GuildActiveEnchantData c)
		{
            c = new GuildActiveEnchantData();
			Read(msg, out c.enchantType);
			Read(msg, out c.CurGAEnchantPParamID);
			Read(msg, out c.MaxGAEnchantPParamID);
		}
        /// <summary>
        /// advertiseData is a nested value encoded inline through its own overload, with
        /// RewardGroupIndex after it.
        /// </summary>
        public static void Write(Message msg, AdvertiseChoiceData c)
		{
			Write(msg, c.advertiseData);
			Write(msg, c.RewardGroupIndex);
		}
		public static void Read(Message msg, out AdvertiseChoiceData c)
		{
            c = new AdvertiseChoiceData();
			Read(msg, out c.advertiseData);
			Read(msg, out c.RewardGroupIndex);
		}
        /// <summary>
        /// EndSkipUnixTime, RemainTime, then the IsSkip flag, matching the reader below.
        /// </summary>
        public static void Write(Message msg, AdvertiseSkipData c)
		{
			Write(msg, c.EndSkipUnixTime);
			Write(msg, c.RemainTime);
			Write(msg, c.IsSkip);
		}
		public static void Read(Message msg, out AdvertiseSkipData c)
		{
            c = new AdvertiseSkipData();
			Read(msg, out c.EndSkipUnixTime);
			Read(msg, out c.RemainTime);
			Read(msg, out c.IsSkip);
		}
        /// <summary>
        /// Buff id then receive-remaining seconds, read back in the same order.
        /// </summary>
        public static void Write(Message msg, BPRankHeroBuffData c)
		{
			Write(msg, c.nBuffID);
			Write(msg, c.nReceiveEnableRemainTimeSec);
		}
		public static void Read(Message msg, out BPRankHeroBuffData c)
		{
            c = new BPRankHeroBuffData();
			Read(msg, out c.nBuffID);
			Read(msg, out c.nReceiveEnableRemainTimeSec);
		}
        /// <summary>
        /// Ranker buff id then deploy-remaining seconds, read back in the same order.
        /// </summary>
        public static void Write(Message msg, BPRankMyHeroBuffData c)
		{
			Write(msg, c.nRankerBuffID);
			Write(msg, c.nEnableDeployRemainTimeSec);
		}
		public static void Read(Message msg, out BPRankMyHeroBuffData c)
		{
            c = new BPRankMyHeroBuffData();
			Read(msg, out c.nRankerBuffID);
			Read(msg, out c.nEnableDeployRemainTimeSec);
		}
        /// <summary>
        /// The nested item record goes before page, so the reader must finish the item before it
        /// reads page.
        /// </summary>
        public static void Write(Message msg, JewellerySlotData c)
		{
			Write(msg, c.jewelleryItemData);
			Write(msg, c.page);
		}
		public static void Read(Message msg, out JewellerySlotData c)
		{
            c = new JewellerySlotData();
			Read(msg, out c.jewelleryItemData);
			Read(msg, out c.page);
		}

		/// <summary>
		/// Writes the element count first, then each element in index order; for example, a list of
		/// 3 becomes the count 3 followed by three encoded records, and an empty list becomes just
		/// 0. The list must not be null, because reading l.Count would throw.
		/// </summary>
		public static void Write(Message msg, List<CH_PayRoleInfo> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		/// <summary>
		/// Always hands back a new list. A count of zero or less skips the loop and yields an empty
		/// list, not null.
		/// </summary>
		public static void Read(Message msg, out List<CH_PayRoleInfo> l)
		{
			// Starts at zero so the local is assigned before it is passed by ref.
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<CH_PayRoleInfo>();
			for(int i = 0; i < count; i++)
			{
				// The element Read assigns tmp through its out parameter before it is added to the
				// list.
				CH_PayRoleInfo tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		/// <summary>
		/// Same count-then-elements layout as the list writers around it; only the element overload
		/// differs.
		/// </summary>
		public static void Write(Message msg, List<IntPair> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		/// <summary>
		/// Appends elements in wire order, so the list keeps the order the sender wrote.
		/// </summary>
		public static void Read(Message msg, out List<IntPair> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<IntPair>();
			for(int i = 0; i < count; i++)
			{
				IntPair tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		public static void Write(Message msg, List<IntShortPair> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		public static void Read(Message msg, out List<IntShortPair> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<IntShortPair>();
			for(int i = 0; i < count; i++)
			{
				IntShortPair tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		/// <summary>
		/// Each BytePair is encoded by its own overload after the scalar count.
		/// </summary>
		public static void Write(Message msg, List<BytePair> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		public static void Read(Message msg, out List<BytePair> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<BytePair>();
			for(int i = 0; i < count; i++)
			{
				BytePair tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		public static void Write(Message msg, List<IntBytePair> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		public static void Read(Message msg, out List<IntBytePair> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<IntBytePair>();
			for(int i = 0; i < count; i++)
			{
				IntBytePair tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		/// <summary>
		/// The count prefix comes from WriteScalar; the reader below takes it back with ReadScalar.
		/// </summary>
		public static void Write(Message msg, List<LongPair> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		public static void Read(Message msg, out List<LongPair> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<LongPair>();
			for(int i = 0; i < count; i++)
			{
				LongPair tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		public static void Write(Message msg, List<ByteLongPair> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		public static void Read(Message msg, out List<ByteLongPair> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<ByteLongPair>();
			for(int i = 0; i < count; i++)
			{
				ByteLongPair tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		/// <summary>
		/// String-bearing pairs are written after the scalar count, one by one in index order.
		/// </summary>
		public static void Write(Message msg, List<IntStringPair> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		public static void Read(Message msg, out List<IntStringPair> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<IntStringPair>();
			for(int i = 0; i < count; i++)
			{
				IntStringPair tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		public static void Write(Message msg, List<IntLongPair> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		public static void Read(Message msg, out List<IntLongPair> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<IntLongPair>();
			for(int i = 0; i < count; i++)
			{
				IntLongPair tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		/// <summary>
		/// Each DungeonClearData goes out in full before the next one, after the count.
		/// </summary>
		public static void Write(Message msg, List<DungeonClearData> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		public static void Read(Message msg, out List<DungeonClearData> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<DungeonClearData>();
			for(int i = 0; i < count; i++)
			{
				DungeonClearData tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		/// <summary>
		/// Writes the count and each option record. The TalismanData layout uses a list overload in
		/// the same count-then-elements form.
		/// </summary>
		public static void Write(Message msg, List<ItemOptionData> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		public static void Read(Message msg, out List<ItemOptionData> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<ItemOptionData>();
			for(int i = 0; i < count; i++)
			{
				ItemOptionData tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		/// <summary>
		/// Writes the scalar count, then each JewelLink in index order.
		/// </summary>
		public static void Write(Message msg, List<JewelLink> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		public static void Read(Message msg, out List<JewelLink> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<JewelLink>();
			for(int i = 0; i < count; i++)
			{
				JewelLink tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		public static void Write(Message msg, List<OptionSkillData> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		public static void Read(Message msg, out List<OptionSkillData> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<OptionSkillData>();
			for(int i = 0; i < count; i++)
			{
				OptionSkillData tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		/// <summary>
		/// GrowthAttributeData elements are written one per index after the count.
		/// </summary>
		public static void Write(Message msg, List<GrowthAttributeData> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		public static void Read(Message msg, out List<GrowthAttributeData> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<GrowthAttributeData>();
			for(int i = 0; i < count; i++)
			{
				GrowthAttributeData tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		/// <summary>
		/// Each ItemData is written whole through its own overload, so an item's size on the wire
		/// depends on that overload.
		/// </summary>
		public static void Write(Message msg, List<ItemData> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		public static void Read(Message msg, out List<ItemData> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<ItemData>();
			for(int i = 0; i < count; i++)
			{
				ItemData tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		public static void Write(Message msg, List<WingData> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		/// <summary>
		/// Rebuilds the list in the order the writer sent it.
		/// </summary>
		public static void Read(Message msg, out List<WingData> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<WingData>();
			for(int i = 0; i < count; i++)
			{
				WingData tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		/// <summary>
		/// The count is written first so the matching reader knows how many CostSet records follow.
		/// </summary>
		public static void Write(Message msg, List<CostSet> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
		public static void Read(Message msg, out List<CostSet> l)
		{
			int count = 0;
			msg.ReadScalar(ref count);
			l = new List<CostSet>();
			for(int i = 0; i < count; i++)
			{
				CostSet tmp;
				Marshaler.Read(msg, out tmp);
				l.Add(tmp);
			}
		}
		/// <summary>
		/// CostData lists use the same layout of a scalar count followed by each element in index
		/// order.
		/// </summary>
		public static void Write(Message msg, List<CostData> l)
		{
			msg.WriteScalar(l.Count);
			for(int i = 0; i<l.Count; i++)
			{
				Marshaler.Write(msg, l[i]);
			}
		}
    }
}
