/*
 * Converts generic lists of message element types to and from a ProudNet Message through a partial
 * class that extends the library's Marshaler. Each list Write puts the list's Count first as an
 * Int32, then hands each item in index order to the Write overload for its element type. Each list
 * Read takes that Int32 back, builds a new list and calls the element's Read overload once per
 * counted item, appending as it goes. The methods share no state and rely only on the message's
 * read position, so a list must be read with the same element type, at the same point in the
 * message, as it was written.
 */
using System;
using Nettention.Proud;
using System.Collections.Generic;


namespace Shared
{
	public partial class Marshaler : Nettention.Proud.Marshaler
	{


		// [LIST]
		public static void Read(Message msg, out List<OccupyHeroResult> l)
		{
			// Count starts at zero so it has a defined value before ReadScalar fills it through
			// ref; a count of zero or below makes the loop run no times and yields an empty list.
			Int32 Count = 0;
			// This must be the next value at the message's read position: the Int32 prefix that a
			// list Write overload put in front of the items.
			msg.ReadScalar(ref Count);
			// A new list is made on every call, so the out list is never null, even for a count of
			// zero, and it holds nothing from any earlier read.
			l = new List<OccupyHeroResult>();
			// With Count = 3 the loop runs for i = 0, 1 and 2, taking exactly three element
			// records and leaving the read position just after the last one.
			for(int i=0; i<Count; ++i)
			{
				OccupyHeroResult elem;
				// The declared type of elem picks the single-element Read overload for
				// OccupyHeroResult, and C# requires that overload to assign its out argument
				// before it returns.
				Read(msg, out elem);
				// Add appends, so the i-th record in the message becomes l[i] and the order on the
				// wire is kept.
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<OccupyResult> l)
		{
			// List Count is already an int, so the cast only fixes the prefix at the Int32 width
			// that the Read side passes to ReadScalar. A null list throws NullReferenceException
			// here, before anything is written to msg.
			msg.WriteScalar((Int32)l.Count);
			// Items are written from index 0 upward, the same order in which the Read overload
			// below appends them.
			for(int i=0; i<l.Count; ++i)
			{
				// The static type of l[i] selects the element Write for OccupyResult; the element
				// Read must consume exactly what it writes, or every later item and field is read
				// from the wrong place.
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<OccupyResult> l)
		{
			Int32 Count = 0;
			// For an OccupyResult list sent with two items this sets Count to 2, and the loop then
			// reads two element records.
			msg.ReadScalar(ref Count);
			l = new List<OccupyResult>();
			for(int i=0; i<Count; ++i)
			{
				OccupyResult elem;
				// The element Read advances the message past one OccupyResult, so the next pass
				// starts at the following record.
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<GuildOccupyResult> l)
		{
			// An empty GuildOccupyResult list writes only the count 0; its Read then returns an
			// empty list, not null.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				// The loop reads l.Count on every pass, so the list must not change while it is
				// written, or the prefix and the number of items sent could differ.
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<GuildOccupyResult> l)
		{
			Int32 Count = 0;
			// This count alone decides how many elements follow; nothing in the stream marks where
			// the list ends.
			msg.ReadScalar(ref Count);
			l = new List<GuildOccupyResult>();
			for(int i=0; i<Count; ++i)
			{
				GuildOccupyResult elem;
				// elem needs no initial value because it is passed as out and the element Read
				// must fill it.
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<ServerGroupData> l)
		{
			// Nothing in the stream names the element type, so a ServerGroupData list must be read
			// with the ServerGroupData Read overload at the same point in the message where it was
			// written.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<ServerGroupData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			// The list is not given a capacity from Count; it grows as Add is called, so a count
			// of 100 means 100 separate appends.
			l = new List<ServerGroupData>();
			for(int i=0; i<Count; ++i)
			{
				ServerGroupData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<HeroSimpleData2> l)
		{
			// The prefix is written even when the HeroSimpleData2 list is empty, so the reader can
			// always read one Int32 first.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				// Each call appends after the previous one, so msg grows by the prefix followed by
				// each element encoding in index order.
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<HeroSimpleData2> l)
		{
			Int32 Count = 0;
			// After this call the read position is at the first HeroSimpleData2 record, or past
			// the list entirely when Count is 0.
			msg.ReadScalar(ref Count);
			l = new List<HeroSimpleData2>();
			for(int i=0; i<Count; ++i)
			{
				HeroSimpleData2 elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<FairyData> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<FairyData> l)
		{
			Int32 Count = 0;
			// Count = 5 means five element reads: i takes 0 through 4 and the loop ends when i
			// reaches 5.
			msg.ReadScalar(ref Count);
			l = new List<FairyData>();
			for(int i=0; i<Count; ++i)
			{
				FairyData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<DisplayData> l)
		{
			// This method never adds to, removes from or reorders the list; it only reads its
			// Count and items.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<DisplayData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			// l is assigned before any element is read, so every pass appends to this fresh
			// DisplayData list.
			l = new List<DisplayData>();
			for(int i=0; i<Count; ++i)
			{
				DisplayData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<ActiveBuffData> l)
		{
			// ActiveBuffData lists share the count-then-items frame with every other list here,
			// which is why the reader must know the element type from its position in the message.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<ActiveBuffData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			// For Count = 0 no ActiveBuffData element is read and the read position stays just
			// after the prefix.
			l = new List<ActiveBuffData>();
			for(int i=0; i<Count; ++i)
			{
				ActiveBuffData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<AI_HeroData> l)
		{
			// Casting to Int32 keeps the written prefix the same type as the Int32 local that the
			// Read overload passes by ref.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<AI_HeroData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<AI_HeroData>();
			for(int i=0; i<Count; ++i)
			{
				AI_HeroData elem;
				// Overload resolution uses the declared type AI_HeroData of elem to choose the
				// element Read, not the list method it is called from.
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<GimmickSimpleData> l)
		{
			// With four items, the prefix 4 goes out first, then the elements at indexes 0, 1, 2
			// and 3.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<GimmickSimpleData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<GimmickSimpleData>();
			for(int i=0; i<Count; ++i)
			{
				GimmickSimpleData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<PartyRecruit> l)
		{
			// l.Count is evaluated first, so a null PartyRecruit list cannot be sent through this
			// overload; a caller with no items passes an empty list and the receiver gets an empty
			// list back.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<PartyRecruit> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			// The list built here is new, so the received PartyRecruit list shares no list object
			// with the sender's side.
			l = new List<PartyRecruit>();
			for(int i=0; i<Count; ++i)
			{
				PartyRecruit elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<EliteDungeonResult> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<EliteDungeonResult> l)
		{
			Int32 Count = 0;
			// Because the count comes before the EliteDungeonResult records, the reader knows how
			// many to take without looking ahead.
			msg.ReadScalar(ref Count);
			l = new List<EliteDungeonResult>();
			for(int i=0; i<Count; ++i)
			{
				EliteDungeonResult elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<EventDungeonResult> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<EventDungeonResult> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			// Items are kept in wire order and nothing removes duplicates, so two equal
			// EventDungeonResult records stay two entries.
			l = new List<EventDungeonResult>();
			for(int i=0; i<Count; ++i)
			{
				EventDungeonResult elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<BuffIDSet> l)
		{
			// Each BuffIDSet is handed whole to its own Write overload; this method adds only the
			// Int32 count in front.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<BuffIDSet> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<BuffIDSet>();
			for(int i=0; i<Count; ++i)
			{
				BuffIDSet elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<BuffList> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				// Only the number of BuffList items is written here; how each item is encoded is
				// up to the element overload.
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<BuffList> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<BuffList>();
			for(int i=0; i<Count; ++i)
			{
				BuffList elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<BuffCondition> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<BuffCondition> l)
		{
			// Count is a fresh local on each call, so no value from an earlier list read carries
			// over into this one.
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<BuffCondition>();
			for(int i=0; i<Count; ++i)
			{
				BuffCondition elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<StatBase> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<StatBase> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<StatBase>();
			for(int i=0; i<Count; ++i)
			{
				StatBase elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<Buff_StatData> l)
		{
			// For a Buff_StatData list of 3, the message gets the count 3 followed by l[0], l[1]
			// and l[2] in that order.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<Buff_StatData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<Buff_StatData>();
			for(int i=0; i<Count; ++i)
			{
				Buff_StatData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<Occupy_Show_EnemyInfo> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<Occupy_Show_EnemyInfo> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<Occupy_Show_EnemyInfo>();
			for(int i=0; i<Count; ++i)
			{
				Occupy_Show_EnemyInfo elem;
				Read(msg, out elem);
				// Each Occupy_Show_EnemyInfo is added right after it is read, so l.Count equals
				// the number of passes made so far.
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<Occupy_RoleInfo> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<Occupy_RoleInfo> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<Occupy_RoleInfo>();
			for(int i=0; i<Count; ++i)
			{
				Occupy_RoleInfo elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<Occupy_UnitInfo> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<Occupy_UnitInfo> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<Occupy_UnitInfo>();
			for(int i=0; i<Count; ++i)
			{
				Occupy_UnitInfo elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<Occupy_UnitInfo_List> l)
		{
			// Occupy_UnitInfo_List is treated like any other element type: one count, then one
			// element call per item.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<Occupy_UnitInfo_List> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<Occupy_UnitInfo_List>();
			for(int i=0; i<Count; ++i)
			{
				Occupy_UnitInfo_List elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<Occupy_PlayPoint> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<Occupy_PlayPoint> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<Occupy_PlayPoint>();
			for(int i=0; i<Count; ++i)
			{
				Occupy_PlayPoint elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<ShopGoods> l)
		{
			// A ShopGoods list of 2 is written as the count 2, then the encoding of l[0], then
			// that of l[1].
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<ShopGoods> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<ShopGoods>();
			for(int i=0; i<Count; ++i)
			{
				ShopGoods elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<OpenEventData> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<OpenEventData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			// Like every Read overload here, this one replaces whatever the caller's variable held
			// with the new OpenEventData list.
			l = new List<OpenEventData>();
			for(int i=0; i<Count; ++i)
			{
				OpenEventData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<PVPActivity> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<PVPActivity> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<PVPActivity>();
			for(int i=0; i<Count; ++i)
			{
				PVPActivity elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<AllianceRankData> l)
		{
			// Writing the same AllianceRankData list twice in a message puts two full frames, each
			// with its own count, and needs two Read calls to consume.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<AllianceRankData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<AllianceRankData>();
			for(int i=0; i<Count; ++i)
			{
				AllianceRankData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<AllianceData> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<AllianceData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<AllianceData>();
			for(int i=0; i<Count; ++i)
			{
				AllianceData elem;
				Read(msg, out elem);
				// The loop stops after exactly Count appends, so the returned AllianceData list
				// holds Count items when every element read succeeds.
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<RaidBosssRankData> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<RaidBosssRankData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<RaidBosssRankData>();
			for(int i=0; i<Count; ++i)
			{
				RaidBosssRankData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<RaidBossResult> l)
		{
			// For RaidBossResult the frame is the same: the prefix from l.Count, then l[0] through
			// l[l.Count - 1].
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<RaidBossResult> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<RaidBossResult>();
			for(int i=0; i<Count; ++i)
			{
				RaidBossResult elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<RaidBossResult_UnionRaidType> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<RaidBossResult_UnionRaidType> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			// RaidBossResult_UnionRaidType and UnionRaidBossResult have separate overloads, so
			// each list must be read with the overload for its own element type.
			l = new List<RaidBossResult_UnionRaidType>();
			for(int i=0; i<Count; ++i)
			{
				RaidBossResult_UnionRaidType elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<UnionRaidBossResult> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<UnionRaidBossResult> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<UnionRaidBossResult>();
			for(int i=0; i<Count; ++i)
			{
				UnionRaidBossResult elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<TimeSlotData> l)
		{
			// TimeSlotData items are written one after another with no separator; the element
			// encoding alone marks where each ends.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<TimeSlotData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<TimeSlotData>();
			for(int i=0; i<Count; ++i)
			{
				TimeSlotData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<BlockedData> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<BlockedData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<BlockedData>();
			// Count here must equal the value the BlockedData Write put before its items; one item
			// more or fewer shifts every later read in the message.
			for(int i=0; i<Count; ++i)
			{
				BlockedData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<cMonSingleGame> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<cMonSingleGame> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<cMonSingleGame>();
			for(int i=0; i<Count; ++i)
			{
				cMonSingleGame elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<cMonListSingleGame> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<cMonListSingleGame> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<cMonListSingleGame>();
			for(int i=0; i<Count; ++i)
			{
				cMonListSingleGame elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<FairyFeedItemData> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<FairyFeedItemData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<FairyFeedItemData>();
			// The out list is complete only after the loop ends; with Count = 2 it holds one
			// FairyFeedItemData after the first pass and two after the second.
			for(int i=0; i<Count; ++i)
			{
				FairyFeedItemData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<AgentData> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<AgentData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<AgentData>();
			for(int i=0; i<Count; ++i)
			{
				AgentData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<ArenaHeroResult> l)
		{
			// ArenaHeroResult, ArenaResult and ArenaMission lists are framed the same way, so
			// reading them in a different order than they were written mixes their counts and
			// records.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<ArenaHeroResult> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<ArenaHeroResult>();
			for(int i=0; i<Count; ++i)
			{
				ArenaHeroResult elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<ArenaResult> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<ArenaResult> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<ArenaResult>();
			// elem is a new local on each pass, and the value the element Read assigns to it is
			// what Add stores.
			for(int i=0; i<Count; ++i)
			{
				ArenaResult elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<ArenaMission> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<ArenaMission> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<ArenaMission>();
			for(int i=0; i<Count; ++i)
			{
				ArenaMission elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<BossEventData> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<BossEventData> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<BossEventData>();
			for(int i=0; i<Count; ++i)
			{
				BossEventData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<SyncPrepare> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<SyncPrepare> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<SyncPrepare>();
			for(int i=0; i<Count; ++i)
			{
				SyncPrepare elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<SyncMoveStart> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<SyncMoveStart> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<SyncMoveStart>();
			for(int i=0; i<Count; ++i)
			{
				SyncMoveStart elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<SyncMove> l)
		{
			// The count and the items of a SyncMove list go into the same message in one call;
			// there is no separate call for the count.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<SyncMove> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<SyncMove>();
			for(int i=0; i<Count; ++i)
			{
				SyncMove elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<SyncMoveStop> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<SyncMoveStop> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			// Count = 1 gives a single pass with i = 0 and a one-item SyncMoveStop list.
			l = new List<SyncMoveStop>();
			for(int i=0; i<Count; ++i)
			{
				SyncMoveStop elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<SyncJumpStart> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<SyncJumpStart> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<SyncJumpStart>();
			for(int i=0; i<Count; ++i)
			{
				SyncJumpStart elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<SyncJumpStop> l)
		{
			// Elements are written with the same Write name as the list itself; the argument type
			// of l[i], SyncJumpStop, decides which overload runs.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<SyncJumpStop> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<SyncJumpStop>();
			for(int i=0; i<Count; ++i)
			{
				SyncJumpStop elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<SyncApproachStart> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<SyncApproachStart> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			// With a negative Count the condition i < Count is false at once, so the
			// SyncApproachStart list comes back empty.
			l = new List<SyncApproachStart>();
			for(int i=0; i<Count; ++i)
			{
				SyncApproachStart elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<SyncApproachConvertDash> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<SyncApproachConvertDash> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<SyncApproachConvertDash>();
			for(int i=0; i<Count; ++i)
			{
				SyncApproachConvertDash elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<SyncApproachStop> l)
		{
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<SyncApproachStop> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<SyncApproachStop>();
			for(int i=0; i<Count; ++i)
			{
				SyncApproachStop elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		// [LIST]
		public static void Write(Message msg, List<SyncChangedStance_BattleToNormal> l)
		{
			// This overload returns nothing and leaves msg after the last
			// SyncChangedStance_BattleToNormal item, ready for whatever is written next.
			msg.WriteScalar((Int32)l.Count);
			for(int i=0; i<l.Count; ++i)
			{
				Write(msg, l[i]);
			}
		}

		// [LIST]
		public static void Read(Message msg, out List<SyncChangedStance_BattleToNormal> l)
		{
			Int32 Count = 0;
			msg.ReadScalar(ref Count);
			l = new List<SyncChangedStance_BattleToNormal>();
			for(int i=0; i<Count; ++i)
			{
				SyncChangedStance_BattleToNormal elem;
				Read(msg, out elem);
				// The returned SyncChangedStance_BattleToNormal list has as many items as the
				// count read, each in the order it was written.
				l.Add(elem);
			}
		}

	}
}
