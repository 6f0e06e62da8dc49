/*
 * Serializes and deserializes lists of many element types to and from a Proud Message as
 * length-prefixed sequences. Each Write overload writes the list's Count as a scalar and then
 * passes every element, in index order, to the Write overload for that element type. Each matching
 * Read overload reads the count back, allocates a fresh list and calls the element Read that many
 * times, appending in order. No type tag or terminator is written, so a Read must use the same
 * list type, at the same stream position, as the Write that produced the bytes. The overloads
 * share no state apart from the Message cursor they advance.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace Shared
{
	public partial class Marshaler : global::Nettention.Proud.Marshaler
	{
		/// <summary>
		/// Writes the count before any element so the reader knows how many element reads to make.
		/// A list of 3 goes out as the scalar 3 followed by elements 0, 1 and 2. A null list throws
		/// on l.Count before anything is written.
		/// </summary>
		public static void Write(Message msg, List<SyncSpecialMoveStart> l)
		{
			// List.Count is an int, so this selects the Int32 overload of WriteScalar, which
			// matches the Int32 the reader passes to ReadScalar.
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				// l[i] is a single SyncSpecialMoveStart, so overload resolution picks the element
				// Write rather than this list overload, and nothing recurses.
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Mirrors the writer above by consuming exactly the count and then the elements, in that
		/// order.
		/// </summary>
		public static void Read(Message msg, out List<SyncSpecialMoveStart> l)
		{
			// Because it starts at zero, the loop below runs no times unless ReadScalar stores a
			// positive value.
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			// A new list is created on every call, even for a count of 0, so the caller gets an
			// empty list rather than null. Because l is an out parameter, the caller already sees
			// this list if an element Read throws later, and it may then be only partly filled.
			l = new List<SyncSpecialMoveStart>();

			// A count of zero or below skips the loop entirely. A count of 2 reads two elements
			// and leaves the cursor just past the second.
			for (int i = 0; i < nCount; i++)
			{
				// elem needs no initial value because the called Read must assign its out
				// parameter.
				SyncSpecialMoveStart elem;
				Read(msg, out elem);
				// Appending keeps the wire order, so index i on the reader holds what index i held
				// on the writer. The list is not presized and grows as elements are added.
				l.Add(elem);
			}
		}

		/// <summary>
		/// Uses the same count-then-elements layout as the other list writers. The element type
		/// only changes which element Write is called.
		/// </summary>
		public static void Write(Message msg, List<SyncSpecialMoveStop> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// An empty SyncSpecialMoveStop list on the sender arrives as the scalar 0 and becomes a
		/// new empty list here.
		/// </summary>
		public static void Read(Message msg, out List<SyncSpecialMoveStop> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<SyncSpecialMoveStop>();

			for (int i = 0; i < nCount; i++)
			{
				SyncSpecialMoveStop elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Each element's byte length comes from its own Write, so the count alone does not give
		/// the list's size in bytes.
		/// </summary>
		public static void Write(Message msg, List<SyncSpecialMoveStopAndMove> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		public static void Read(Message msg, out List<SyncSpecialMoveStopAndMove> l)
		{
			Int32 nCount = 0;
			// Because of that, a reader cannot skip this list without reading every element after
			// the count.
			msg.ReadScalar(ref nCount);
			l = new List<SyncSpecialMoveStopAndMove>();

			for (int i = 0; i < nCount; i++)
			{
				SyncSpecialMoveStopAndMove elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// A list written between other fields must be read back at the same point, or every later
		/// field is misread.
		/// </summary>
		public static void Write(Message msg, List<SyncInteractionResearch> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reading this with a different list overload than the one used to write would treat
		/// element bytes as other fields and misalign the cursor.
		/// </summary>
		public static void Read(Message msg, out List<SyncInteractionResearch> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<SyncInteractionResearch>();

			for (int i = 0; i < nCount; i++)
			{
				SyncInteractionResearch elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// A list of 1 is written as the scalar 1 followed by one SyncInteractionDestroy.
		/// </summary>
		public static void Write(Message msg, List<SyncInteractionDestroy> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Any earlier contents of the caller's variable are discarded, because l is replaced by a
		/// new list.
		/// </summary>
		public static void Read(Message msg, out List<SyncInteractionDestroy> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<SyncInteractionDestroy>();

			for (int i = 0; i < nCount; i++)
			{
				SyncInteractionDestroy elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Elements are written by index from 0 to Count - 1, so the writer's order is kept on the
		/// wire.
		/// </summary>
		public static void Write(Message msg, List<SyncInteractionMount> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		public static void Read(Message msg, out List<SyncInteractionMount> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<SyncInteractionMount>();

			// The loop bound is read once from the stream, so the number of element reads is fixed
			// before the first element is read.
			for (int i = 0; i < nCount; i++)
			{
				SyncInteractionMount elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Same layout as above: an Int32 count scalar, then each SyncInteractionFinish through its
		/// own Write.
		/// </summary>
		public static void Write(Message msg, List<SyncInteractionFinish> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		public static void Read(Message msg, out List<SyncInteractionFinish> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<SyncInteractionFinish>();

			for (int i = 0; i < nCount; i++)
			{
				// Declared inside the loop so that each pass gets a fresh variable before the
				// element Read assigns it.
				SyncInteractionFinish elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// A list of 4 AudienceData produces the scalar 4 followed by four element encodings.
		/// </summary>
		public static void Write(Message msg, List<AudienceData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		public static void Read(Message msg, out List<AudienceData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			// The list is created before the count is used, so it exists even when the count is 0.
			l = new List<AudienceData>();

			for (int i = 0; i < nCount; i++)
			{
				AudienceData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// The count is written through WriteScalar, not as a separate element, so it has its own
		/// encoding ahead of the first element.
		/// </summary>
		public static void Write(Message msg, List<RemoteSocketInfo> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Returns elements in the order the peer wrote them, by appending each as soon as it is
		/// read.
		/// </summary>
		public static void Read(Message msg, out List<RemoteSocketInfo> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<RemoteSocketInfo>();

			for (int i = 0; i < nCount; i++)
			{
				RemoteSocketInfo elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// No deduplication takes place: two equal RemoteItemData entries are both written and both
		/// read back.
		/// </summary>
		public static void Write(Message msg, List<RemoteItemData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// A count of 0 leaves the cursor just after the scalar, with no element bytes consumed.
		/// </summary>
		public static void Read(Message msg, out List<RemoteItemData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<RemoteItemData>();

			for (int i = 0; i < nCount; i++)
			{
				RemoteItemData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Each element is passed to its own Write in turn, so a failure there stops the list
		/// partway through the message.
		/// </summary>
		public static void Write(Message msg, List<RemoteData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// The element Read for RemoteData is chosen by the type of elem, and it must consume
		/// exactly what the matching Write produced.
		/// </summary>
		public static void Read(Message msg, out List<RemoteData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<RemoteData>();

			for (int i = 0; i < nCount; i++)
			{
				RemoteData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// For HeroSkillStartData_Full, the element Write decides the element bytes, and this
		/// method adds only the count prefix.
		/// </summary>
		public static void Write(Message msg, List<HeroSkillStartData_Full> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Paired with the writer above: a count of 3 yields a list of three
		/// HeroSkillStartData_Full in the original order.
		/// </summary>
		public static void Read(Message msg, out List<HeroSkillStartData_Full> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<HeroSkillStartData_Full>();

			for (int i = 0; i < nCount; i++)
			{
				HeroSkillStartData_Full elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Every HeroSkillStartData variant has its own list overload, so the list type must match
		/// exactly on both ends.
		/// </summary>
		public static void Write(Message msg, List<HeroSkillStartData_AniIndex> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// If the stream actually holds a different variant, the element Read misparses it, because
		/// no type tag separates them.
		/// </summary>
		public static void Read(Message msg, out List<HeroSkillStartData_AniIndex> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<HeroSkillStartData_AniIndex>();

			for (int i = 0; i < nCount; i++)
			{
				HeroSkillStartData_AniIndex elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// A list of 2 HeroSkillStartData_Direction elements is written as the scalar 2 followed by
		/// two element encodings.
		/// </summary>
		public static void Write(Message msg, List<HeroSkillStartData_Direction> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads the count first, then appends that many HeroSkillStartData_Direction in wire
		/// order.
		/// </summary>
		public static void Read(Message msg, out List<HeroSkillStartData_Direction> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<HeroSkillStartData_Direction>();

			for (int i = 0; i < nCount; i++)
			{
				HeroSkillStartData_Direction elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes the count, then each HeroSkillStartData_StackCnt by index.
		/// </summary>
		public static void Write(Message msg, List<HeroSkillStartData_StackCnt> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// An empty list on the sender becomes a new, empty list here, not null.
		/// </summary>
		public static void Read(Message msg, out List<HeroSkillStartData_StackCnt> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<HeroSkillStartData_StackCnt>();

			for (int i = 0; i < nCount; i++)
			{
				HeroSkillStartData_StackCnt elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// The element overload is chosen at compile time from the declared type
		/// HeroSkillStartData_AniIndex_Direction.
		/// </summary>
		public static void Write(Message msg, List<HeroSkillStartData_AniIndex_Direction> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Must be called at the same stream position where the writer placed this list.
		/// </summary>
		public static void Read(Message msg, out List<HeroSkillStartData_AniIndex_Direction> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<HeroSkillStartData_AniIndex_Direction>();

			for (int i = 0; i < nCount; i++)
			{
				HeroSkillStartData_AniIndex_Direction elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// The count is taken once before the loop, so it equals the number of elements written as
		/// long as the list is not changed during the call.
		/// </summary>
		public static void Write(Message msg, List<HeroSkillStartData_AniIndex_StackCnt> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads a count and then that many HeroSkillStartData_AniIndex_StackCnt elements.
		/// </summary>
		public static void Read(Message msg, out List<HeroSkillStartData_AniIndex_StackCnt> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<HeroSkillStartData_AniIndex_StackCnt>();

			for (int i = 0; i < nCount; i++)
			{
				HeroSkillStartData_AniIndex_StackCnt elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Same prefix-then-elements layout, here for HeroSkillStartData_Direction_StackCnt.
		/// </summary>
		public static void Write(Message msg, List<HeroSkillStartData_Direction_StackCnt> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// A count of 5 means five element reads, each advancing the cursor by that element's own
		/// length.
		/// </summary>
		public static void Read(Message msg, out List<HeroSkillStartData_Direction_StackCnt> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<HeroSkillStartData_Direction_StackCnt>();

			for (int i = 0; i < nCount; i++)
			{
				HeroSkillStartData_Direction_StackCnt elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes HeroSkillStartData_Simple elements behind an Int32 count.
		/// </summary>
		public static void Write(Message msg, List<HeroSkillStartData_Simple> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Returns a fresh list holding the read elements in wire order.
		/// </summary>
		public static void Read(Message msg, out List<HeroSkillStartData_Simple> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<HeroSkillStartData_Simple>();

			for (int i = 0; i < nCount; i++)
			{
				HeroSkillStartData_Simple elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// The element overload used is the one declared for UnitDamagedDataBase, the list's
		/// declared element type.
		/// </summary>
		public static void Write(Message msg, List<UnitDamagedDataBase> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Each element is read through the UnitDamagedDataBase overload, matching the writer
		/// above.
		/// </summary>
		public static void Read(Message msg, out List<UnitDamagedDataBase> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<UnitDamagedDataBase>();

			for (int i = 0; i < nCount; i++)
			{
				UnitDamagedDataBase elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// A list of ReConnectionSyncData is written as a count followed by each entry in index
		/// order.
		/// </summary>
		public static void Write(Message msg, List<ReConnectionSyncData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// The result holds as many entries as the count read, in the order they were written.
		/// </summary>
		public static void Read(Message msg, out List<ReConnectionSyncData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<ReConnectionSyncData>();

			for (int i = 0; i < nCount; i++)
			{
				ReConnectionSyncData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Count first, then each EventMissionSyncData.
		/// </summary>
		public static void Write(Message msg, List<EventMissionSyncData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads back the list written by the EventMissionSyncData writer above, with the same
		/// count and order.
		/// </summary>
		public static void Read(Message msg, out List<EventMissionSyncData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<EventMissionSyncData>();

			for (int i = 0; i < nCount; i++)
			{
				EventMissionSyncData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// A list of 0 EventMissionData writes only the scalar 0.
		/// </summary>
		public static void Write(Message msg, List<EventMissionData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// With a count of 0 the caller receives a new empty list.
		/// </summary>
		public static void Read(Message msg, out List<EventMissionData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<EventMissionData>();

			for (int i = 0; i < nCount; i++)
			{
				EventMissionData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes the count and then each EventAttendData by index.
		/// </summary>
		public static void Write(Message msg, List<EventAttendData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads a count and appends that many EventAttendData in order.
		/// </summary>
		public static void Read(Message msg, out List<EventAttendData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<EventAttendData>();

			for (int i = 0; i < nCount; i++)
			{
				EventAttendData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Same length-prefixed layout, here for EventConnectedTimeData.
		/// </summary>
		public static void Write(Message msg, List<EventConnectedTimeData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// The list is allocated before reading, so it is non-null even for a zero count.
		/// </summary>
		public static void Read(Message msg, out List<EventConnectedTimeData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<EventConnectedTimeData>();

			for (int i = 0; i < nCount; i++)
			{
				EventConnectedTimeData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes ShopMissionData entries behind their count.
		/// </summary>
		public static void Write(Message msg, List<ShopMissionData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads back ShopMissionData entries in the order they were sent.
		/// </summary>
		public static void Read(Message msg, out List<ShopMissionData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<ShopMissionData>();

			for (int i = 0; i < nCount; i++)
			{
				ShopMissionData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// A list of 10 DeathMatchData entries produces the scalar 10 and then ten element
		/// encodings.
		/// </summary>
		public static void Write(Message msg, List<DeathMatchData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Exactly as many DeathMatchData elements are read as the count states.
		/// </summary>
		public static void Read(Message msg, out List<DeathMatchData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<DeathMatchData>();

			for (int i = 0; i < nCount; i++)
			{
				DeathMatchData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes DeathMatchRankData entries with a leading count.
		/// </summary>
		public static void Write(Message msg, List<DeathMatchRankData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Returns the DeathMatchRankData list in wire order.
		/// </summary>
		public static void Read(Message msg, out List<DeathMatchRankData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<DeathMatchRankData>();

			for (int i = 0; i < nCount; i++)
			{
				DeathMatchRankData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes the count, then each TOCData in index order.
		/// </summary>
		public static void Write(Message msg, List<TOCData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// A zero count yields an empty TOCData list with no element reads.
		/// </summary>
		public static void Read(Message msg, out List<TOCData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<TOCData>();

			for (int i = 0; i < nCount; i++)
			{
				TOCData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Uses the same count-then-elements layout for TOCRankData.
		/// </summary>
		public static void Write(Message msg, List<TOCRankData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Appends each TOCRankData as it is read, keeping the sender's order.
		/// </summary>
		public static void Read(Message msg, out List<TOCRankData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<TOCRankData>();

			for (int i = 0; i < nCount; i++)
			{
				TOCRankData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes InfinityRankData entries behind an Int32 count.
		/// </summary>
		public static void Write(Message msg, List<InfinityRankData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads a count and that many InfinityRankData entries.
		/// </summary>
		public static void Read(Message msg, out List<InfinityRankData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<InfinityRankData>();

			for (int i = 0; i < nCount; i++)
			{
				InfinityRankData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes ClientInfo entries in index order after their count.
		/// </summary>
		public static void Write(Message msg, List<ClientInfo> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// The returned list has one ClientInfo per element read, in order.
		/// </summary>
		public static void Read(Message msg, out List<ClientInfo> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<ClientInfo>();

			for (int i = 0; i < nCount; i++)
			{
				ClientInfo elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Length-prefixed list of ClosingContentsData.
		/// </summary>
		public static void Write(Message msg, List<ClosingContentsData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads ClosingContentsData back into a new list.
		/// </summary>
		public static void Read(Message msg, out List<ClosingContentsData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<ClosingContentsData>();

			for (int i = 0; i < nCount; i++)
			{
				ClosingContentsData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes MatchingRoomData entries behind their count.
		/// </summary>
		public static void Write(Message msg, List<MatchingRoomData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads MatchingRoomData entries in the order they were written.
		/// </summary>
		public static void Read(Message msg, out List<MatchingRoomData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<MatchingRoomData>();

			for (int i = 0; i < nCount; i++)
			{
				MatchingRoomData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes MatchGroupMemberInfo entries with a leading count.
		/// </summary>
		public static void Write(Message msg, List<MatchGroupMemberInfo> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads back MatchGroupMemberInfo entries, with the count deciding how many.
		/// </summary>
		public static void Read(Message msg, out List<MatchGroupMemberInfo> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<MatchGroupMemberInfo>();

			for (int i = 0; i < nCount; i++)
			{
				MatchGroupMemberInfo elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes MatchingRule entries by index after the count.
		/// </summary>
		public static void Write(Message msg, List<MatchingRule> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Rebuilds the MatchingRule list in wire order.
		/// </summary>
		public static void Read(Message msg, out List<MatchingRule> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<MatchingRule>();

			for (int i = 0; i < nCount; i++)
			{
				MatchingRule elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// A count and then each ViewRankData.
		/// </summary>
		public static void Write(Message msg, List<ViewRankData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads ViewRankData entries into a fresh list.
		/// </summary>
		public static void Read(Message msg, out List<ViewRankData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<ViewRankData>();

			for (int i = 0; i < nCount; i++)
			{
				ViewRankData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes GuildOccupySimpleData entries behind their count.
		/// </summary>
		public static void Write(Message msg, List<GuildOccupySimpleData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads the GuildOccupySimpleData count and then its elements.
		/// </summary>
		public static void Read(Message msg, out List<GuildOccupySimpleData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<GuildOccupySimpleData>();

			for (int i = 0; i < nCount; i++)
			{
				GuildOccupySimpleData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes GuildOccupyData entries, which have a separate overload from the simple variant
		/// above, so the two list types are not interchangeable on the wire.
		/// </summary>
		public static void Write(Message msg, List<GuildOccupyData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Must be paired with the GuildOccupyData writer, not the GuildOccupySimpleData one.
		/// </summary>
		public static void Read(Message msg, out List<GuildOccupyData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<GuildOccupyData>();

			for (int i = 0; i < nCount; i++)
			{
				GuildOccupyData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes GuildOccupyRankData entries with a count prefix.
		/// </summary>
		public static void Write(Message msg, List<GuildOccupyRankData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads GuildOccupyRankData entries back in order.
		/// </summary>
		public static void Read(Message msg, out List<GuildOccupyRankData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<GuildOccupyRankData>();

			for (int i = 0; i < nCount; i++)
			{
				GuildOccupyRankData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Count, then each GuildRankData by index.
		/// </summary>
		public static void Write(Message msg, List<GuildRankData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads the GuildRankData list written above.
		/// </summary>
		public static void Read(Message msg, out List<GuildRankData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<GuildRankData>();

			for (int i = 0; i < nCount; i++)
			{
				GuildRankData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes GuildWarMatchData entries behind their count.
		/// </summary>
		public static void Write(Message msg, List<GuildWarMatchData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads GuildWarMatchData entries into a new list.
		/// </summary>
		public static void Read(Message msg, out List<GuildWarMatchData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<GuildWarMatchData>();

			for (int i = 0; i < nCount; i++)
			{
				GuildWarMatchData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes EventShopGoods entries in index order.
		/// </summary>
		public static void Write(Message msg, List<EventShopGoods> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads a count of EventShopGoods and appends each one.
		/// </summary>
		public static void Read(Message msg, out List<EventShopGoods> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<EventShopGoods>();

			for (int i = 0; i < nCount; i++)
			{
				EventShopGoods elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes HollOfHerosData entries with a leading count.
		/// </summary>
		public static void Write(Message msg, List<HollOfHerosData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads HollOfHerosData entries in wire order.
		/// </summary>
		public static void Read(Message msg, out List<HollOfHerosData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<HollOfHerosData>();

			for (int i = 0; i < nCount; i++)
			{
				HollOfHerosData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes GuildRaidInfo entries behind their count.
		/// </summary>
		public static void Write(Message msg, List<GuildRaidInfo> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads GuildRaidInfo entries back into a new list.
		/// </summary>
		public static void Read(Message msg, out List<GuildRaidInfo> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<GuildRaidInfo>();

			for (int i = 0; i < nCount; i++)
			{
				GuildRaidInfo elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Count, then each AttendEventData.
		/// </summary>
		public static void Write(Message msg, List<AttendEventData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads AttendEventData entries; a zero count gives an empty list.
		/// </summary>
		public static void Read(Message msg, out List<AttendEventData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<AttendEventData>();

			for (int i = 0; i < nCount; i++)
			{
				AttendEventData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes SpellPatternStone entries by index after the count.
		/// </summary>
		public static void Write(Message msg, List<SpellPatternStone> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads SpellPatternStone entries in the sender's order.
		/// </summary>
		public static void Read(Message msg, out List<SpellPatternStone> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<SpellPatternStone>();

			for (int i = 0; i < nCount; i++)
			{
				SpellPatternStone elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes SpellPatternData entries behind their count.
		/// </summary>
		public static void Write(Message msg, List<SpellPatternData> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads back SpellPatternData entries, with the count deciding how many.
		/// </summary>
		public static void Read(Message msg, out List<SpellPatternData> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<SpellPatternData>();

			for (int i = 0; i < nCount; i++)
			{
				SpellPatternData elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes GuildRaidBossInfo entries with a count prefix.
		/// </summary>
		public static void Write(Message msg, List<GuildRaidBossInfo> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads GuildRaidBossInfo entries into a new list.
		/// </summary>
		public static void Read(Message msg, out List<GuildRaidBossInfo> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<GuildRaidBossInfo>();

			for (int i = 0; i < nCount; i++)
			{
				GuildRaidBossInfo elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}

		/// <summary>
		/// Writes GreatBattle_Board_Point entries, again as the count followed by each element.
		/// </summary>
		public static void Write(Message msg, List<GreatBattle_Board_Point> l)
		{
			msg.WriteScalar(l.Count);
			for (int i = 0; i < l.Count; i++)
			{
				Write(msg, l[i]);
			}
		}

		/// <summary>
		/// Reads the count and then that many GreatBattle_Board_Point entries, appending each in
		/// order.
		/// </summary>
		public static void Read(Message msg, out List<GreatBattle_Board_Point> l)
		{
			Int32 nCount = 0;
			msg.ReadScalar(ref nCount);
			l = new List<GreatBattle_Board_Point>();

			for (int i = 0; i < nCount; i++)
			{
				GreatBattle_Board_Point elem;
				Read(msg, out elem);
				l.Add(elem);
			}
		}
	}
}
