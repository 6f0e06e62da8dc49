/*
 * Extends the shared Marshaler with overloads that put typed lists and Unity Vector3 values into a
 * Nettention.Proud Message and take them back out, and adds a class of shared constants. Each list
 * goes out as a count written with WriteScalar, then its elements in index order through the Write
 * overload for the element type. The matching Read takes the count with ReadScalar, builds a new
 * list and appends that many elements read through the element type's Read overload. Nothing in
 * the stream names a type, so writer and reader must handle the same types in the same order.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Nettention.Proud;
using UnityEngine;

namespace Shared
{
    public partial class Marshaler : Nettention.Proud.Marshaler
	{
        #region List Marshaling
		/// <summary>
		/// An empty list is sent as its count alone; a null list throws at l.Count, so callers pass
		/// an empty list instead. For three entries the stream holds 3, then entries 0, 1 and 2.
		/// </summary>
		public static void Write(Message msg, List<GreatBattle_Board_Rank> l)
        {
            // The count comes first so the reader knows how many elements follow before it sees
            // any of them; it is the only length information the list gets.
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                // Binds at compile time to the Write overload for GreatBattle_Board_Rank, so each
                // entry's own layout follows the previous one with no separator between them.
                Write(msg, l[i]);
            }
        }
        /// <summary>
        /// Always assigns a new list to l, so the caller's variable is replaced rather than added
        /// to.
        /// </summary>
        public static void Read(Message msg, out List<GreatBattle_Board_Rank> l)
        {
            // c starts at zero because ReadScalar takes it by ref, which needs an assigned
            // variable; a count of 0 gives an empty, non-null list.
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<GreatBattle_Board_Rank>();
            // With a negative count this loop runs zero times and the result is an empty list.
            for(int i = 0; i < c; i++)
            {
				// Declared inside the loop so each pass gets its own out value from the element
				// reader before it is appended.
				GreatBattle_Board_Rank tmp;
                Read(msg, out tmp);
                // Appending keeps the wire order, so index i here matches index i in the list that
                // was written. For a count of 3, passes i = 0, 1, 2 fill indexes 0, 1, 2.
                l.Add(tmp);
            }
        }

		/// <summary>
		/// No marker for Occupy_Board_Point is written, so the receiver must call this type's Read
		/// at exactly this point in the message.
		/// </summary>
		public static void Write(Message msg, List<Occupy_Board_Point> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<Occupy_Board_Point> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<Occupy_Board_Point>();
            for(int i = 0; i < c; i++)
            {
				Occupy_Board_Point tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// The count for a list of Occupy_Board_Member looks the same as the count for any other
		/// list type, so a reader that picks the wrong Read overload parses the bytes after it
		/// under the wrong layout.
		/// </summary>
		public static void Write(Message msg, List<Occupy_Board_Member> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<Occupy_Board_Member> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<Occupy_Board_Member>();
            for(int i = 0; i < c; i++)
            {
				Occupy_Board_Member tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// Elements go out in the order the list has at call time; sorting or filtering has to
		/// happen before this call for it to reach the receiver.
		/// </summary>
		public static void Write(Message msg, List<ChatConfigData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        /// <summary>
        /// The list is built by Add from its default capacity, so a large count grows it several
        /// times while reading.
        /// </summary>
        public static void Read(Message msg, out List<ChatConfigData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<ChatConfigData>();
            for(int i = 0; i < c; i++)
            {
				ChatConfigData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// The count is written before the loop and l.Count is read again on each pass, so the list
		/// must stay unchanged during the call for the elements written to match the count.
		/// </summary>
		public static void Write(Message msg, List<ChatLogData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        /// <summary>
        /// Reading stops after exactly c elements, leaving the message positioned at whatever the
        /// writer put after this list.
        /// </summary>
        public static void Read(Message msg, out List<ChatLogData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<ChatLogData>();
            for(int i = 0; i < c; i++)
            {
				ChatLogData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// A change to the SubHeroData layout has to be made in both its Write and Read overloads,
		/// because this pair only repeats them per element.
		/// </summary>
		public static void Write(Message msg, List<SubHeroData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<SubHeroData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<SubHeroData>();
            for(int i = 0; i < c; i++)
            {
				SubHeroData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// Each list pair keeps the same shape, and a new list type needs both halves added with
		/// the same count-then-elements order to stay readable.
		/// </summary>
		public static void Write(Message msg, List<StochasticSkill> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<StochasticSkill> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<StochasticSkill>();
            for(int i = 0; i < c; i++)
            {
				StochasticSkill tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// Message size grows with the count, since every NavigationRewardInfo entry is written in
		/// full with no sharing between entries.
		/// </summary>
		public static void Write(Message msg, List<NavigationRewardInfo> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<NavigationRewardInfo> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<NavigationRewardInfo>();
            for(int i = 0; i < c; i++)
            {
				NavigationRewardInfo tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// StochasticSkill_Start has its own pair separate from StochasticSkill, so the two list
		/// types are resolved by overload and never mixed in one call.
		/// </summary>
		public static void Write(Message msg, List<StochasticSkill_Start> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<StochasticSkill_Start> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<StochasticSkill_Start>();
            for(int i = 0; i < c; i++)
            {
				StochasticSkill_Start tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// A list of zero PosSyncData entries still costs the count in the message, so the reader
		/// always finds a count at this position.
		/// </summary>
		public static void Write(Message msg, List<PosSyncData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        /// <summary>
        /// An exception thrown by an element Read leaves l assigned to the partly filled list, with
        /// no partial result handed to the caller.
        /// </summary>
        public static void Read(Message msg, out List<PosSyncData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<PosSyncData>();
            for(int i = 0; i < c; i++)
            {
				PosSyncData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<GimmickState> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<GimmickState> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<GimmickState>();
            for(int i = 0; i < c; i++)
            {
				GimmickState tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// Entries are written one by one by index, so the list's capacity and any unused space in
		/// it never reach the message.
		/// </summary>
		public static void Write(Message msg, List<DoorState> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<DoorState> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<DoorState>();
            for(int i = 0; i < c; i++)
            {
				DoorState tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<PartyRaidResult> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<PartyRaidResult> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<PartyRaidResult>();
            for(int i = 0; i < c; i++)
            {
				PartyRaidResult tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// Any List of ChannelInfo, including one built fresh for the call, is accepted; the list
		/// itself is only read here and not changed.
		/// </summary>
		public static void Write(Message msg, List<ChannelInfo> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<ChannelInfo> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<ChannelInfo>();
            for(int i = 0; i < c; i++)
            {
				ChannelInfo tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<EventAllianceMove> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        /// <summary>
        /// The reader holds no state between calls, so several EventAllianceMove lists in one
        /// message are read back simply by calling this once per list in the order they were
        /// written.
        /// </summary>
        public static void Read(Message msg, out List<EventAllianceMove> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<EventAllianceMove>();
            for(int i = 0; i < c; i++)
            {
				EventAllianceMove tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// Overload choice depends only on the static type List&lt;PassiveCard&gt;; a list typed as
		/// a base or interface type would not bind to this overload.
		/// </summary>
		public static void Write(Message msg, List<PassiveCard> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<PassiveCard> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<PassiveCard>();
            for(int i = 0; i < c; i++)
            {
				PassiveCard tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<RestoreBeyondExpData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<RestoreBeyondExpData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<RestoreBeyondExpData>();
            for(int i = 0; i < c; i++)
            {
				RestoreBeyondExpData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// Two lists written back to back, such as two BeyondLevelRankData lists, appear as count,
		/// elements, count, elements, and must be read in that same order.
		/// </summary>
		public static void Write(Message msg, List<BeyondLevelRankData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<BeyondLevelRankData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<BeyondLevelRankData>();
            for(int i = 0; i < c; i++)
            {
				BeyondLevelRankData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<GuildWarRankData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<GuildWarRankData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<GuildWarRankData>();
            for(int i = 0; i < c; i++)
            {
				GuildWarRankData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<WarMvpData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<WarMvpData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<WarMvpData>();
            for(int i = 0; i < c; i++)
            {
				WarMvpData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// For GuildDonationInfo, as for every type here, the element count has to match what the
		/// element loop writes, which is why the count and the loop both use l.
		/// </summary>
		public static void Write(Message msg, List<GuildDonationInfo> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<GuildDonationInfo> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<GuildDonationInfo>();
            for(int i = 0; i < c; i++)
            {
				GuildDonationInfo tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<TributeDonationCount> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<TributeDonationCount> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<TributeDonationCount>();
            for(int i = 0; i < c; i++)
            {
				TributeDonationCount tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<GuildTributeDonationInfo> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<GuildTributeDonationInfo> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<GuildTributeDonationInfo>();
            for(int i = 0; i < c; i++)
            {
				GuildTributeDonationInfo tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// The element overload called here may itself write nested lists, which then appear inside
		/// this element in the stream.
		/// </summary>
		public static void Write(Message msg, List<TributeItemData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<TributeItemData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<TributeItemData>();
            for(int i = 0; i < c; i++)
            {
				TributeItemData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<GuildDungeonRankData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<GuildDungeonRankData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<GuildDungeonRankData>();
            for(int i = 0; i < c; i++)
            {
				GuildDungeonRankData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<GuildDungeonResult> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<GuildDungeonResult> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<GuildDungeonResult>();
            for(int i = 0; i < c; i++)
            {
				GuildDungeonResult tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// Collection here is the element type as declared in this namespace; the generic List
		/// overloads are picked by that exact type argument.
		/// </summary>
		public static void Write(Message msg, List<Collection> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<Collection> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<Collection>();
            for(int i = 0; i < c; i++)
            {
				Collection tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<ExtraExchangeHistory> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<ExtraExchangeHistory> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<ExtraExchangeHistory>();
            for(int i = 0; i < c; i++)
            {
				ExtraExchangeHistory tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<OutlawFieldExchangeItem> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<OutlawFieldExchangeItem> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<OutlawFieldExchangeItem>();
            for(int i = 0; i < c; i++)
            {
				OutlawFieldExchangeItem tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<OutlawFieldPointExchangeItemInfo> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<OutlawFieldPointExchangeItemInfo> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<OutlawFieldPointExchangeItemInfo>();
            for(int i = 0; i < c; i++)
            {
				OutlawFieldPointExchangeItemInfo tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// TalismanOptionData and TalismanData have separate pairs, so a talisman list and an
		/// option list are read back with different Read calls even though their counts look the
		/// same.
		/// </summary>
		public static void Write(Message msg, List<TalismanOptionData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<TalismanOptionData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<TalismanOptionData>();
            for(int i = 0; i < c; i++)
            {
				TalismanOptionData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<TalismanData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<TalismanData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<TalismanData>();
            for(int i = 0; i < c; i++)
            {
				TalismanData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// A caller that needs no entries still sends a count of 0 here, so the receiving Read
		/// stays aligned with what follows.
		/// </summary>
		public static void Write(Message msg, List<TalismanSuccessionResult> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<TalismanSuccessionResult> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<TalismanSuccessionResult>();
            for(int i = 0; i < c; i++)
            {
				TalismanSuccessionResult tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<TalismanExchangeOptionData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<TalismanExchangeOptionData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<TalismanExchangeOptionData>();
            for(int i = 0; i < c; i++)
            {
				TalismanExchangeOptionData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// Counts are signed ints taken from l.Count, which is never negative for a List, so a
		/// writer alone never puts a negative count in the stream.
		/// </summary>
		public static void Write(Message msg, List<PurchaseGoodsCumulate> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<PurchaseGoodsCumulate> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<PurchaseGoodsCumulate>();
            for(int i = 0; i < c; i++)
            {
				PurchaseGoodsCumulate tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<GuildQuestData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<GuildQuestData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<GuildQuestData>();
            for(int i = 0; i < c; i++)
            {
				GuildQuestData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<GuildActiveEnchantData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<GuildActiveEnchantData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<GuildActiveEnchantData>();
            for(int i = 0; i < c; i++)
            {
				GuildActiveEnchantData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// Written entries are taken by reference from the list; the list and its entries are only
		/// read during the call.
		/// </summary>
		public static void Write(Message msg, List<AdvertiseChoiceData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<AdvertiseChoiceData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<AdvertiseChoiceData>();
            for(int i = 0; i < c; i++)
            {
				AdvertiseChoiceData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<AdvertiseSkipData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<AdvertiseSkipData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<AdvertiseSkipData>();
            for(int i = 0; i < c; i++)
            {
				AdvertiseSkipData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// BPRankHeroBuffData and BPRankMyHeroBuffData lists use the same layout, so the receiver
		/// must know from position which of the two it is reading.
		/// </summary>
		public static void Write(Message msg, List<BPRankHeroBuffData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<BPRankHeroBuffData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<BPRankHeroBuffData>();
            for(int i = 0; i < c; i++)
            {
				BPRankHeroBuffData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		public static void Write(Message msg, List<BPRankMyHeroBuffData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        public static void Read(Message msg, out List<BPRankMyHeroBuffData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<BPRankMyHeroBuffData>();
            for(int i = 0; i < c; i++)
            {
				BPRankMyHeroBuffData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }

		/// <summary>
		/// The last list pair; its Read below follows the same count, new list, loop and append
		/// steps as every pair above.
		/// </summary>
		public static void Write(Message msg, List<JewellerySlotData> l)
        {
            msg.WriteScalar(l.Count);
            for(int i = 0; i < l.Count; i++)
            {
                Write(msg, l[i]);
            }
        }
        /// <summary>
        /// A count of 2 reads two JewellerySlotData entries and returns a list of length 2 in wire
        /// order.
        /// </summary>
        public static void Read(Message msg, out List<JewellerySlotData> l)
        {
            int c = 0;
            msg.ReadScalar(ref c);
            l = new List<JewellerySlotData>();
            for(int i = 0; i < c; i++)
            {
				JewellerySlotData tmp;
                Read(msg, out tmp);
                l.Add(tmp);
            }
        }
        #endregion


		#region vector marshalling
		/// <summary>
		/// Sends the three float components in x, y, z order with nothing around them, so a Vector3
		/// always takes the space of three floats. For (1, 2, 3) the stream holds 1, then 2, then
		/// 3.
		/// </summary>
		public static void Write(Message msg, Vector3 c)
		{
			// Qualified with the base class name so the call binds to the library's float overload
			// and not to a Write overload declared in this partial class.
			Nettention.Proud.Marshaler.Write(msg, c.x);
			Nettention.Proud.Marshaler.Write(msg, c.y);
			Nettention.Proud.Marshaler.Write(msg, c.z);
		}

		/// <summary>
		/// Must read x, y and z in the same order Write sent them; swapping any two would exchange
		/// those axes in the result.
		/// </summary>
		public static void Read(Message msg, out Vector3 c)
		{
			// Assigns c as a whole first, so it starts zeroed before the three field reads fill
			// it; Vector3 is a struct, so its fields can be passed as out arguments.
			c = new Vector3();
			Nettention.Proud.Marshaler.Read(msg, out c.x);
			Nettention.Proud.Marshaler.Read(msg, out c.y);
			Nettention.Proud.Marshaler.Read(msg, out c.z);
		}
		#endregion

	}

}

namespace Shared
{
    /// <summary>
    /// Every member is const, so each value is compiled into every assembly that uses it; a change
    /// takes effect in a client or server only once that program is rebuilt.
    /// </summary>
    public class ShareConstants
    {
        public const int MAX_ITEM_FIXED_STAT = 3;
        public const int MAX_ITEM_EXTRA_OPTION = 6;
        public const int MAX_ITEM_UNIQUE_OPTION = 2;
        public const int MAX_ITEM_TRAN_OPTION = 6;
        public const int MAX_ITEM_SKILL_OPTION = 2;
        public const int MAX_ITEM_SKILL_OPTION_EFFECT = 4;
        public const int MAX_RIDE_ESSENCE = 3;
        public const int FRIEND_POINT_BY_GIFT = 1;
        /// <summary>
        /// Compile-time int limits such as this one can be used in array sizes and switch cases,
        /// since const values are known at compile time.
        /// </summary>
        public const int MAX_PARTY_MEMBER = 4;
        public const int MAX_DELETE_FRIEND_PER_DAILY = 10;
        public const int RECOMMEND_HERO_MAX_COUNT = 30;     // 추천 영웅 갯수
        public const int RECOMMEND_PARTY_MAX_COUNT = 30;    // 추천 파티 갯수
        public const int PARTY_COMMENT_MAX_LENGTH = 39;     // 파티 코멘트 최대 길이
        public const int MAX_MAIL_VIEW_COUNT = 30;          // 최대 볼 수 있는 게임 메일 갯수
        public const int MAX_CHAT_LOG_REQUEST = 100;
        public const int MAX_MAIL_REWARD = 5;      //한번에 보낼 수 있는 최대 rewardItem, 길드우편의 경우 첨부아이템에 대한 제한사항이므로 변경금지
        /// <summary>
        /// The two protocol strings are fixed values, and both sides see the same string only when
        /// built from the same ShareConstants.
        /// </summary>
        public const string GAME_PROTOCOL_VERSION = "7F7ACB64-4E99-45C1-B665-67E9AE60D96F";
        public const string CHAT_PROTOCOL_VERSION = "187D3DB8-6AEF-4710-8C8E-E5E11354FD9B";
        public const int MAX_TEXT = 100;
        /// <summary>
        /// MAX_TALISMAN_OPTION equals MAX_ITEM_EXTRA_OPTION and MAX_ITEM_TRAN_OPTION at 6, but each
        /// is a separate constant and can be changed alone.
        /// </summary>
        public const int MAX_TALISMAN_OPTION = 6;
    }
}
