/*
 * Converts generic lists of game data records to and from a ProudNet Message by adding list
 * overloads to the library's Marshaler. Every Write puts the element count first with WriteScalar,
 * then writes each element in index order through the Write overload for that element type. Every
 * Read does the reverse: it reads the count with ReadScalar, creates a new list and appends that
 * many elements, each decoded by the matching element Read overload. Nothing marks where one
 * element ends, so reader and writer must agree on the element type and its encoding. Lists must
 * also be read back in the same order they were written to the message.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;

namespace Shared
{
	public partial class Marshaler : Nettention.Proud.Marshaler
	{
		/// <summary>
		/// Reads a count-prefixed CostData list. It must be called exactly where the writer placed
		/// the list; otherwise the count is taken from another field's bytes.
		/// </summary>
		public static void Read(Message msg, out List<CostData> l)
        {
			// count starts at 0, so if ReadScalar leaves it unchanged the loop is skipped and an
			// empty list is returned.
			int count = 0;
            msg.ReadScalar(ref count);
			// The list is created before any element is read, so the out parameter holds a
			// non-null list even when count is 0 or negative.
			l = new List<CostData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            CostData s;
				// Overload resolution picks the single-CostData Read. Each call moves the message
				// position past one element, which is what lets the next iteration start on the
				// next element.
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes the count and then each ExpLevelData. A null list throws NullReferenceException
		/// at l.Count before anything reaches the message.
		/// </summary>
		public static void Write(Message msg, List<ExpLevelData> l)
        {
			// The count goes first because the reader needs it to know how many element reads to
			// make. For example, 4 items become the count 4 followed by four encoded items.
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           // Elements are written in index order starting at l[0], so the reader rebuilds the
	           // list in the same order.
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads the layout the ExpLevelData writer produces: the count, then that many elements
		/// appended in order.
		/// </summary>
		public static void Read(Message msg, out List<ExpLevelData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<ExpLevelData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            ExpLevelData s;
				// C# requires the callee to assign the out variable s, so s is definitely set
				// before it is added.
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Uses the same layout as the other list writers. The fully qualified name refers to the
		/// same System.Collections.Generic.List as the using directive.
		/// </summary>
		public static void Write(Message msg, System.Collections.Generic.List<_HeroShapeData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reading a stream written from an empty _HeroShapeData list gives count 0 and an empty
		/// list, not null, so an empty list comes back as an empty list.
		/// </summary>
		public static void Read(Message msg, out System.Collections.Generic.List<_HeroShapeData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new System.Collections.Generic.List<_HeroShapeData>();
			// Trace for count 2: i=0 reads and adds the first element, i=1 adds the second, then
			// i=2 fails the test and the list holds 2 items.
			for( int i = 0 ; i < count ; ++i) 
			{
	            _HeroShapeData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a GameResult list. The list itself is only read here (Count and the indexer), so
		/// its membership is left as it was.
		/// </summary>
		public static void Write(Message msg, List<GameResult> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           // The GameResult element overload is chosen at compile time from the static element
	           // type, not from the runtime type of l[i].
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// A new list is allocated on every call. Whatever the caller's variable held before is
		/// replaced, not appended to.
		/// </summary>
		public static void Read(Message msg, out List<GameResult> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<GameResult>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            GameResult s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a QuickClearReward list. The count written is l.Count at the moment of the call,
		/// and the loop writes exactly that many elements.
		/// </summary>
		public static void Write(Message msg, List<QuickClearReward> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Bytes written for one element type must be read with that type's list Read. For example,
		/// reading QuickClearReward data as ChatData would misplace every later field.
		/// </summary>
		public static void Read(Message msg, out List<QuickClearReward> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			// The list starts with default capacity and grows as Add is called, one element per
			// loop pass.
			l = new List<QuickClearReward>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            QuickClearReward s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a ChatData list. Both writing and reading advance the shared Message position, so
		/// calls for consecutive fields must come in the same order on both sides.
		/// </summary>
		public static void Write(Message msg, List<ChatData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a ChatData list. If count is negative, the test i &lt; count fails at once and an
		/// empty list is returned.
		/// </summary>
		public static void Read(Message msg, out List<ChatData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<ChatData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            ChatData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a SkillData list with the same count-then-elements layout. Three skills become
		/// the count 3 and then skills 0, 1 and 2.
		/// </summary>
		public static void Write(Message msg, System.Collections.Generic.List<SkillData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a SkillData list. After it returns, the message position sits just past the last
		/// element, ready for the next field.
		/// </summary>
		public static void Read(Message msg, out System.Collections.Generic.List<SkillData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new System.Collections.Generic.List<SkillData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            SkillData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a PassiveData list. An empty list writes only the count 0 and no element data.
		/// </summary>
		public static void Write(Message msg, List<PassiveData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a PassiveData list. Each element is decoded in full before the next one begins,
		/// because nothing in the stream separates elements.
		/// </summary>
		public static void Read(Message msg, out List<PassiveData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<PassiveData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            PassiveData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a CostumeData list. The loop bound is re-read from l.Count on each pass, while
		/// the prefix was taken once before the loop.
		/// </summary>
		public static void Write(Message msg, List<CostumeData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a CostumeData list. Elements are added in stream order, so index i in the result
		/// matches index i in the list that was written.
		/// </summary>
		public static void Read(Message msg, out List<CostumeData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<CostumeData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            CostumeData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a GuildSimpleData list. The element encoding comes entirely from the
		/// GuildSimpleData Write overload; this method adds only the count.
		/// </summary>
		public static void Write(Message msg, List<GuildSimpleData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a GuildSimpleData list. A count of 1 runs the loop once and returns a
		/// single-element list.
		/// </summary>
		public static void Read(Message msg, out List<GuildSimpleData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<GuildSimpleData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            GuildSimpleData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a HeroData list. HeroData and HeroDisplayData lists share the layout but not the
		/// element encoding, so their streams are not interchangeable.
		/// </summary>
		public static void Write(Message msg, List<HeroData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a HeroData list. The result belongs to the caller; nothing here keeps a reference
		/// to it.
		/// </summary>
		public static void Read(Message msg, out List<HeroData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<HeroData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            HeroData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a UnitSimpleStat list: the count, then each stat in index order.
		/// </summary>
		public static void Write(Message msg, List<UnitSimpleStat> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a UnitSimpleStat list. The loop runs exactly count times, whatever data follows in
		/// the message.
		/// </summary>
		public static void Read(Message msg, out List<UnitSimpleStat> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<UnitSimpleStat>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            UnitSimpleStat s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a HeroSkillSyncData list. Duplicate entries are written as they are; nothing
		/// removes duplicates or checks them.
		/// </summary>
		public static void Write(Message msg, List<HeroSkillSyncData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a HeroSkillSyncData list. Duplicates in the stream become duplicate list entries.
		/// </summary>
		public static void Read(Message msg, out List<HeroSkillSyncData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<HeroSkillSyncData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            HeroSkillSyncData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a HeroSkillFinishData list. Its order must match the reader's because the
		/// elements carry no index.
		/// </summary>
		public static void Write(Message msg, List<HeroSkillFinishData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a HeroSkillFinishData list. The element Read is what advances the message; the
		/// loop itself moves nothing.
		/// </summary>
		public static void Read(Message msg, out List<HeroSkillFinishData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<HeroSkillFinishData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            HeroSkillFinishData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a RideData list with the shared layout: the count prefix, then the elements.
		/// </summary>
		public static void Write(Message msg, List<RideData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a RideData list. Count 5 gives five Read calls and a list of 5 entries.
		/// </summary>
		public static void Read(Message msg, out List<RideData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<RideData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            RideData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a HeroVisibleData list. A null entry in the list is passed as is to the element
		/// Write, which decides what happens with it.
		/// </summary>
		public static void Write(Message msg, List<HeroVisibleData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a HeroVisibleData list. Every element slot is filled by the element Read overload
		/// through its out parameter.
		/// </summary>
		public static void Read(Message msg, out List<HeroVisibleData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<HeroVisibleData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            HeroVisibleData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a ZoneHeroData list. The count prefix and elements are written to msg in that
		/// order.
		/// </summary>
		public static void Write(Message msg, List<ZoneHeroData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a ZoneHeroData list in the same order the writer produced it.
		/// </summary>
		public static void Read(Message msg, out List<ZoneHeroData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<ZoneHeroData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            ZoneHeroData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a BuffData list: the count, then each buff via the BuffData overload.
		/// </summary>
		public static void Write(Message msg, List<BuffData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a BuffData list. Count 0 leaves the list empty without reading further bytes.
		/// </summary>
		public static void Read(Message msg, out List<BuffData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<BuffData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            BuffData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a HeroLeaveSectorData list, with element encoding delegated per item.
		/// </summary>
		public static void Write(Message msg, List<HeroLeaveSectorData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a HeroLeaveSectorData list. The result has exactly count items when every element
		/// read returns.
		/// </summary>
		public static void Read(Message msg, out List<HeroLeaveSectorData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<HeroLeaveSectorData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            HeroLeaveSectorData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a HeroAttackTagetData list. The type name is used exactly as declared.
		/// </summary>
		public static void Write(Message msg, List<HeroAttackTagetData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a HeroAttackTagetData list. Element order is kept from the stream.
		/// </summary>
		public static void Read(Message msg, out List<HeroAttackTagetData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<HeroAttackTagetData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            HeroAttackTagetData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a MonsterSpawnData list: the count, then the spawn entries in index order.
		/// </summary>
		public static void Write(Message msg, List<MonsterSpawnData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a MonsterSpawnData list. With two lists written back to back, the first Read
		/// consumes its count and elements before the second Read begins.
		/// </summary>
		public static void Read(Message msg, out List<MonsterSpawnData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<MonsterSpawnData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            MonsterSpawnData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a UnitMoveSyncData list with the standard count-first layout.
		/// </summary>
		public static void Write(Message msg, List<UnitMoveSyncData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a UnitMoveSyncData list. An item count of 10 gives ten element reads.
		/// </summary>
		public static void Read(Message msg, out List<UnitMoveSyncData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<UnitMoveSyncData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            UnitMoveSyncData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a UnitDamagedData list. The loop makes one element Write call per item.
		/// </summary>
		public static void Write(Message msg, List<UnitDamagedData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a UnitDamagedData list and returns it through the out parameter.
		/// </summary>
		public static void Read(Message msg, out List<UnitDamagedData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<UnitDamagedData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            UnitDamagedData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a MonsterEngagePositionData list.
		/// </summary>
		public static void Write(Message msg, List<MonsterEngagePositionData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a MonsterEngagePositionData list by count, appending elements in order.
		/// </summary>
		public static void Read(Message msg, out List<MonsterEngagePositionData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<MonsterEngagePositionData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            MonsterEngagePositionData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a MonsterEngageAttackData list. The _UpdatePositions and _UpdateTargets variants
		/// below are separate types with their own overloads.
		/// </summary>
		public static void Write(Message msg, List<MonsterEngageAttackData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a MonsterEngageAttackData list. It must not be used on bytes written by either
		/// variant's list Write.
		/// </summary>
		public static void Read(Message msg, out List<MonsterEngageAttackData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<MonsterEngageAttackData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            MonsterEngageAttackData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a MonsterEngageAttackData_UpdatePositions list using the count-then-elements
		/// layout.
		/// </summary>
		public static void Write(Message msg, List<MonsterEngageAttackData_UpdatePositions> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a MonsterEngageAttackData_UpdatePositions list into a new list.
		/// </summary>
		public static void Read(Message msg, out List<MonsterEngageAttackData_UpdatePositions> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<MonsterEngageAttackData_UpdatePositions>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            MonsterEngageAttackData_UpdatePositions s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a MonsterEngageAttackData_UpdateTargets list.
		/// </summary>
		public static void Write(Message msg, List<MonsterEngageAttackData_UpdateTargets> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a MonsterEngageAttackData_UpdateTargets list, one element per count.
		/// </summary>
		public static void Read(Message msg, out List<MonsterEngageAttackData_UpdateTargets> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<MonsterEngageAttackData_UpdateTargets>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            MonsterEngageAttackData_UpdateTargets s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a FairyAttackData list with the shared layout.
		/// </summary>
		public static void Write(Message msg, List<FairyAttackData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a FairyAttackData list. An empty stream list gives an empty, non-null result.
		/// </summary>
		public static void Read(Message msg, out List<FairyAttackData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<FairyAttackData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            FairyAttackData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a HeroQuestData list in index order after its count.
		/// </summary>
		public static void Write(Message msg, List<HeroQuestData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a HeroQuestData list back in written order.
		/// </summary>
		public static void Read(Message msg, out List<HeroQuestData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<HeroQuestData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            HeroQuestData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a HeroZoneData list.
		/// </summary>
		public static void Write(Message msg, List<HeroZoneData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a HeroZoneData list using the count read first.
		/// </summary>
		public static void Read(Message msg, out List<HeroZoneData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<HeroZoneData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            HeroZoneData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a PartyHeroRecommendData list.
		/// </summary>
		public static void Write(Message msg, List<PartyHeroRecommendData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a PartyHeroRecommendData list.
		/// </summary>
		public static void Read(Message msg, out List<PartyHeroRecommendData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<PartyHeroRecommendData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            PartyHeroRecommendData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a PartyInfoBase list. Each element goes through the PartyInfoBase overload,
		/// chosen from the declared element type.
		/// </summary>
		public static void Write(Message msg, List<PartyInfoBase> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a PartyInfoBase list. Each element is produced by the PartyInfoBase Read overload.
		/// </summary>
		public static void Read(Message msg, out List<PartyInfoBase> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<PartyInfoBase>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            PartyInfoBase s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a PartyInfoData list, which has its own overload separate from PartyInfoBase.
		/// </summary>
		public static void Write(Message msg, List<PartyInfoData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a PartyInfoData list.
		/// </summary>
		public static void Read(Message msg, out List<PartyInfoData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<PartyInfoData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            PartyInfoData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a HeroDisplayData list.
		/// </summary>
		public static void Write(Message msg, List<HeroDisplayData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a HeroDisplayData list.
		/// </summary>
		public static void Read(Message msg, out List<HeroDisplayData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<HeroDisplayData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            HeroDisplayData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a HeroConnectData list.
		/// </summary>
		public static void Write(Message msg, List<HeroConnectData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a HeroConnectData list.
		/// </summary>
		public static void Read(Message msg, out List<HeroConnectData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<HeroConnectData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            HeroConnectData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a FriendData list. The list order becomes the order on the wire.
		/// </summary>
		public static void Write(Message msg, List<FriendData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a FriendData list in wire order.
		/// </summary>
		public static void Read(Message msg, out List<FriendData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<FriendData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            FriendData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a DropItemData list.
		/// </summary>
		public static void Write(Message msg, List<DropItemData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a DropItemData list.
		/// </summary>
		public static void Read(Message msg, out List<DropItemData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<DropItemData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            DropItemData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a PartyMemberData list: the count, then each member.
		/// </summary>
		public static void Write(Message msg, List<PartyMemberData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a PartyMemberData list.
		/// </summary>
		public static void Read(Message msg, out List<PartyMemberData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<PartyMemberData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            PartyMemberData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes an AchievementData list.
		/// </summary>
		public static void Write(Message msg, List<AchievementData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads an AchievementData list.
		/// </summary>
		public static void Read(Message msg, out List<AchievementData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<AchievementData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            AchievementData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes an AdvertiseData list.
		/// </summary>
		public static void Write(Message msg, List<AdvertiseData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads an AdvertiseData list.
		/// </summary>
		public static void Read(Message msg, out List<AdvertiseData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<AdvertiseData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            AdvertiseData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes an AdvertiseMailData list. Its encoding is distinct from the MailData and
		/// ServerMailData lists.
		/// </summary>
		public static void Write(Message msg, List<AdvertiseMailData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads an AdvertiseMailData list.
		/// </summary>
		public static void Read(Message msg, out List<AdvertiseMailData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<AdvertiseMailData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            AdvertiseMailData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a MailData list.
		/// </summary>
		public static void Write(Message msg, List<MailData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a MailData list.
		/// </summary>
		public static void Read(Message msg, out List<MailData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<MailData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            MailData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a ServerMailData list.
		/// </summary>
		public static void Write(Message msg, List<ServerMailData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a ServerMailData list.
		/// </summary>
		public static void Read(Message msg, out List<ServerMailData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<ServerMailData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            ServerMailData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a DungeonRecodData list. The type name is used as declared.
		/// </summary>
		public static void Write(Message msg, List<DungeonRecodData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a DungeonRecodData list.
		/// </summary>
		public static void Read(Message msg, out List<DungeonRecodData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<DungeonRecodData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            DungeonRecodData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a GuildData list, separate from the GuildSimpleData list overloads.
		/// </summary>
		public static void Write(Message msg, List<GuildData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a GuildData list.
		/// </summary>
		public static void Read(Message msg, out List<GuildData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<GuildData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            GuildData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a GuildMemberData list.
		/// </summary>
		public static void Write(Message msg, List<GuildMemberData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a GuildMemberData list.
		/// </summary>
		public static void Read(Message msg, out List<GuildMemberData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<GuildMemberData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            GuildMemberData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a GuildNewsData list.
		/// </summary>
		public static void Write(Message msg, List<GuildNewsData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a GuildNewsData list.
		/// </summary>
		public static void Read(Message msg, out List<GuildNewsData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<GuildNewsData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            GuildNewsData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a DeathMatchResult list.
		/// </summary>
		public static void Write(Message msg, List<DeathMatchResult> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a DeathMatchResult list.
		/// </summary>
		public static void Read(Message msg, out List<DeathMatchResult> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<DeathMatchResult>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            DeathMatchResult s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a CaptureHeroResult list.
		/// </summary>
		public static void Write(Message msg, List<CaptureHeroResult> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a CaptureHeroResult list.
		/// </summary>
		public static void Read(Message msg, out List<CaptureHeroResult> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<CaptureHeroResult>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            CaptureHeroResult s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes an RVRReward list.
		/// </summary>
		public static void Write(Message msg, List<RVRReward> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads an RVRReward list.
		/// </summary>
		public static void Read(Message msg, out List<RVRReward> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<RVRReward>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            RVRReward s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a CaptureResult list, distinct from CaptureHeroResult.
		/// </summary>
		public static void Write(Message msg, List<CaptureResult> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a CaptureResult list.
		/// </summary>
		public static void Read(Message msg, out List<CaptureResult> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<CaptureResult>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            CaptureResult s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes a MatchHeroData list.
		/// </summary>
		public static void Write(Message msg, List<MatchHeroData> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
		/// <summary>
		/// Reads a MatchHeroData list.
		/// </summary>
		public static void Read(Message msg, out List<MatchHeroData> l)
        {
			int count = 0;
            msg.ReadScalar(ref count);
			l = new List<MatchHeroData>();
			for( int i = 0 ; i < count ; ++i) 
			{
	            MatchHeroData s;
				Read( msg, out s );
	            l.Add(s);				 
			}
        }
		/// <summary>
		/// Writes an OccupyHeroResult list with the same count-first layout. A null list throws at
		/// l.Count before any bytes are written.
		/// </summary>
		public static void Write(Message msg, List<OccupyHeroResult> l)
        {
			msg.WriteScalar(l.Count);
			for(int i = 0 ; i < l.Count ; ++i) 
			{
	           Write( msg, l[i] );
			}
        }
        
	}
}
