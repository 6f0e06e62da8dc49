/*
 * Converts incoming server-to-client remote calls, numbered RmiID 27017 through 27032, into typed
 * calls on this stub's matching handler methods. Every ProcessReceivedMessage_ method follows the
 * same path. It copies sender details from the received packet into an RmiContext and reads the
 * arguments off the message in order. It then runs core's post-read check, optionally logs the
 * call, and optionally raises the before-invocation event. Next it calls the handler under a
 * millisecond timer and warns through core when the handler returns false. Last, it optionally
 * raises the after-invocation event. The methods share the two enable switches, core, and both
 * invocation events with the rest of the partial Stub class.
 */
using System;
using System.Collections.Generic;
using Shared;
using Nettention.Proud;
namespace GameS2C
{
public partial class Stub : Nettention.Proud.RmiStub
{ 
	/// <summary>
	/// Handles RmiID 27017, which carries no arguments. Nothing is read from __msg before the
	/// post-read check, and the handler receives only the remote host and the context. The hostTag
	/// and remote parameters pass straight into the context and the profiling summaries. pa
	/// supplies the sender, relay flag, encryption mode and compression mode.
	/// </summary>
	private	void ProcessReceivedMessage_Res_LeaveZone(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		// A new context is built for every message and filled only from pa and hostTag. This lets
		// the handler see who sent the call, whether it arrived relayed, and how it was encrypted
		// and compressed. No context is shared between calls.
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
			
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		// Logging is opt-in. This call has no arguments to append, so the log text handed to
		// NotifyCallFromStub stays an empty string.
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			NotifyCallFromStub((Nettention.Proud.RmiID)27017,"Res_LeaveZone",__strLog);
		}
		
		// The before-summary is filled even when profiling is off, because the after-summary
		// copies its id, name, host and tag. rmiName is set only inside the profiling branch.
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27017;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Res_LeaveZone" ;
			// Raised just before the handler runs, so a subscriber sees the call before any of its
			// effects.
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		// The start time is always taken, in milliseconds, but it is used only when profiling is
		// on.
		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// A false return is reported through core under this call's name. The message has already
		// been consumed either way. If the handler throws, neither the warning nor the after-event
		// below is reached.
		if(!Res_LeaveZone(remote,__rmiContext ))
		{
			core.ShowNotImplementedRmiWarning("Res_LeaveZone");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			// Elapsed time covers only the handler call. For example, a start of 1000 and a later
			// reading of 1003 records 3. Reading, logging and the before-event are not counted.
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	
	/// <summary>
	/// Handles RmiID 27018, which carries one list of hero entries. The list is read with
	/// Shared.Marshaler, which handles the game's own types; primitive fields in other handlers go
	/// through the Proud marshaler instead.
	/// </summary>
	private	void ProcessReceivedMessage_Send_EnterSector_HeroList(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		List<Shared.ZoneHeroData> heroDataList;
		// Fields come off __msg in sequence, so the type read here must match what the sender
		// wrote for this call. The read has to finish before the post-read check that follows.
		Shared.Marshaler.Read(__msg, out heroDataList);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			{
				// List<T> does not override ToString, so this appends the list's type name and a
				// comma, not its entries.
				__strLog+=((object)heroDataList).ToString()+",";
			}
			// The id logged here must equal the one placed in both summaries below. Each handler
			// repeats its literal in three places, and all three must stay the same.
			NotifyCallFromStub((Nettention.Proud.RmiID)27018,"Send_EnterSector_HeroList",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27018;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Send_EnterSector_HeroList" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// The handler receives the same list instance that was just read, alongside the remote
		// host and the context.
		if(!Send_EnterSector_HeroList(remote,__rmiContext ,heroDataList))
		{
			core.ShowNotImplementedRmiWarning("Send_EnterSector_HeroList");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	

	/// <summary>
	/// Handles RmiID 27019, which carries a list of hero leave entries. It mirrors the enter
	/// handler above except for the element type, the id and the handler called.
	/// </summary>
	private	void ProcessReceivedMessage_Send_LeaveSector_HeroList(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		List<Shared.HeroLeaveSectorData> removedHeroData;
		// Reading a list of a different element type here would desynchronize this read from what
		// the sender wrote.
		Shared.Marshaler.Read(__msg, out removedHeroData);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			{
				// As with every list argument in this file, the log shows the type name rather
				// than the contents.
				__strLog+=((object)removedHeroData).ToString()+",";
			}
			NotifyCallFromStub((Nettention.Proud.RmiID)27019,"Send_LeaveSector_HeroList",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27019;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Send_LeaveSector_HeroList" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// The list is passed through unchanged; this method does no filtering or validation of its
		// own.
		if(!Send_LeaveSector_HeroList(remote,__rmiContext ,removedHeroData))
		{
			core.ShowNotImplementedRmiWarning("Send_LeaveSector_HeroList");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	

	/// <summary>
	/// Handles RmiID 27020, which carries a list of monster spawn entries. Its argument shape
	/// matches RmiID 27021 exactly, so only the id and the handler called tell the two apart.
	/// </summary>
	private	void ProcessReceivedMessage_Send_Respawn_MonsterList(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		List<Shared.MonsterSpawnData> monsterDataList;
		// Same read as the 27021 handler. Any change to the spawn entry format applies to both
		// methods at once.
		Shared.Marshaler.Read(__msg, out monsterDataList);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			{
				__strLog+=((object)monsterDataList).ToString()+",";
			}
			NotifyCallFromStub((Nettention.Proud.RmiID)27020,"Send_Respawn_MonsterList",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27020;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Send_Respawn_MonsterList" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// A false return reports the name Send_Respawn_MonsterList, so the warning identifies
		// which of the two same-shaped calls lacked a handler.
		if(!Send_Respawn_MonsterList(remote,__rmiContext ,monsterDataList))
		{
			core.ShowNotImplementedRmiWarning("Send_Respawn_MonsterList");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	

	/// <summary>
	/// Handles RmiID 27021 with the same list of monster spawn entries as 27020, routed instead to
	/// Send_EnterSector_MonsterList.
	/// </summary>
	private	void ProcessReceivedMessage_Send_EnterSector_MonsterList(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		List<Shared.MonsterSpawnData> monsterDataList;
		// Reads the whole list in one call. An empty list is still a valid value and still reaches
		// the handler.
		Shared.Marshaler.Read(__msg, out monsterDataList);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			{
				__strLog+=((object)monsterDataList).ToString()+",";
			}
			NotifyCallFromStub((Nettention.Proud.RmiID)27021,"Send_EnterSector_MonsterList",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27021;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Send_EnterSector_MonsterList" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// The list instance read above is handed on with the remote host and the context.
		if(!Send_EnterSector_MonsterList(remote,__rmiContext ,monsterDataList))
		{
			core.ShowNotImplementedRmiWarning("Send_EnterSector_MonsterList");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	

	/// <summary>
	/// Handles RmiID 27022, where monsters are identified only by plain int ids rather than full
	/// spawn entries, so the argument is a List&lt;int&gt;.
	/// </summary>
	private	void ProcessReceivedMessage_Send_LeaveSector_MonsterList(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		List<int> removedMonsterIDList;
		// The int list is read through Shared.Marshaler, like the other list arguments, not
		// through the Proud marshaler used for single ints.
		Shared.Marshaler.Read(__msg, out removedMonsterIDList);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			{
				__strLog+=((object)removedMonsterIDList).ToString()+",";
			}
			NotifyCallFromStub((Nettention.Proud.RmiID)27022,"Send_LeaveSector_MonsterList",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27022;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Send_LeaveSector_MonsterList" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// The handler receives the id list exactly as read, including any duplicates the message
		// contained.
		if(!Send_LeaveSector_MonsterList(remote,__rmiContext ,removedMonsterIDList))
		{
			core.ShowNotImplementedRmiWarning("Send_LeaveSector_MonsterList");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	

	/// <summary>
	/// Handles RmiID 27023, the only handler in this file that reads three lists from one message:
	/// spawn entries first, then two int id lists.
	/// </summary>
	private	void ProcessReceivedMessage_Send_Enter_Leave_Remain_Sector_MonsterList(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		List<Shared.MonsterSpawnData> addedmonsterDataList;
		// The three reads must stay in this order, because the message is consumed front to back.
		// The two List<int> reads share a type, so swapping them would raise no error; each
		// parameter would silently receive the other's ids.
		Shared.Marshaler.Read(__msg, out addedmonsterDataList);
		List<int> removedMonsterIDList;
		Shared.Marshaler.Read(__msg, out removedMonsterIDList);
		List<int> alreadyInRemovedMonsterIDList;
		Shared.Marshaler.Read(__msg, out alreadyInRemovedMonsterIDList);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			// Each argument is appended in its own block, which produces three type names, each
			// followed by a comma.
			string __strLog="";
			{
				__strLog+=((object)addedmonsterDataList).ToString()+",";
			}
			{
				__strLog+=((object)removedMonsterIDList).ToString()+",";
			}
			{
				__strLog+=((object)alreadyInRemovedMonsterIDList).ToString()+",";
			}
			NotifyCallFromStub((Nettention.Proud.RmiID)27023,"Send_Enter_Leave_Remain_Sector_MonsterList",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27023;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Send_Enter_Leave_Remain_Sector_MonsterList" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// Arguments are passed in the same order they were read: added entries, removed ids, then
		// alreadyInRemovedMonsterIDList.
		if(!Send_Enter_Leave_Remain_Sector_MonsterList(remote,__rmiContext ,addedmonsterDataList,removedMonsterIDList,alreadyInRemovedMonsterIDList))
		{
			core.ShowNotImplementedRmiWarning("Send_Enter_Leave_Remain_Sector_MonsterList");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	

	/// <summary>
	/// Handles RmiID 27024. The Proud marshaler reads an Int64 skill id and then an Int32 player
	/// id, and Shared.Marshaler then reads a HeroSkillFinishData value.
	/// </summary>
	private	void ProcessReceivedMessage_Sync_HeroSkillFinishData(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		System.Int64	skillID;
		// The two ids have different types, Int64 then Int32, and must match the types and order
		// the sender used.
		Nettention.Proud.Marshaler.Read(__msg, out skillID);
		System.Int32	playerID;
		Nettention.Proud.Marshaler.Read(__msg, out playerID);
		HeroSkillFinishData skillFinishData;
		// The struct comes last. Reading it before the two ids would consume the wrong part of the
		// message.
		Shared.Marshaler.Read(__msg, out skillFinishData);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			{
				// Primitive arguments log their numeric value. A skillID of 5 and a playerID of 12
				// give "5,12," followed by whatever skillFinishData's ToString returns and a final
				// comma.
				__strLog+=((System.Int64)skillID).ToString()+",";
			}
			{
				__strLog+=((System.Int32)playerID).ToString()+",";
			}
			{
				__strLog+=((object)skillFinishData).ToString()+",";
			}
			NotifyCallFromStub((Nettention.Proud.RmiID)27024,"Sync_HeroSkillFinishData",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27024;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Sync_HeroSkillFinishData" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// The three values go to the handler in read order, after the remote host and the context.
		if(!Sync_HeroSkillFinishData(remote,__rmiContext ,skillID,playerID,skillFinishData))
		{
			core.ShowNotImplementedRmiWarning("Sync_HeroSkillFinishData");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	

	/// <summary>
	/// Handles RmiID 27025, which carries five values read in this order: an Int64 skillID followed
	/// by four Int32 values: skillReadyLevel, skillNewCoolTime, skillSubCoolTime and
	/// garbageCoolTime.
	/// </summary>
	private	void ProcessReceivedMessage_Sync_HeroSkillCoolTime(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		System.Int64	skillID;
		Nettention.Proud.Marshaler.Read(__msg, out skillID);
		System.Int32	skillReadyLevel;
		// The four Int32 values share one type, so their relative order is enforced only by
		// matching the sender. Reordering these reads would compile and silently shuffle the
		// values.
		Nettention.Proud.Marshaler.Read(__msg, out skillReadyLevel);
		System.Int32	skillNewCoolTime;
		Nettention.Proud.Marshaler.Read(__msg, out skillNewCoolTime);
		System.Int32	skillSubCoolTime;
		Nettention.Proud.Marshaler.Read(__msg, out skillSubCoolTime);
		System.Int32	garbageCoolTime;
		// garbageCoolTime is read, logged and passed to the handler like the others. Dropping this
		// read would leave the message only partly consumed at the post-read check.
		Nettention.Proud.Marshaler.Read(__msg, out garbageCoolTime);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			{
				// With all five logged, a skillID of 7 and the ints 1, 300, 50 and 0 produce
				// "7,1,300,50,0," including the trailing comma.
				__strLog+=((System.Int64)skillID).ToString()+",";
			}
			{
				__strLog+=((System.Int32)skillReadyLevel).ToString()+",";
			}
			{
				__strLog+=((System.Int32)skillNewCoolTime).ToString()+",";
			}
			{
				__strLog+=((System.Int32)skillSubCoolTime).ToString()+",";
			}
			{
				__strLog+=((System.Int32)garbageCoolTime).ToString()+",";
			}
			NotifyCallFromStub((Nettention.Proud.RmiID)27025,"Sync_HeroSkillCoolTime",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27025;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Sync_HeroSkillCoolTime" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// All five values reach the handler in the order they were read.
		if(!Sync_HeroSkillCoolTime(remote,__rmiContext ,skillID,skillReadyLevel,skillNewCoolTime,skillSubCoolTime,garbageCoolTime))
		{
			core.ShowNotImplementedRmiWarning("Sync_HeroSkillCoolTime");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	

	/// <summary>
	/// Handles RmiID 27026, which carries an Int32 monster id and a single Byte for the new state.
	/// The state value reaching the handler therefore lies between 0 and 255.
	/// </summary>
	private	void ProcessReceivedMessage_Send_Monster_State(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		System.Int32	monsterID;
		Nettention.Proud.Marshaler.Read(__msg, out monsterID);
		System.Byte	newMonsterState;
		// newMonsterState is read as System.Byte and must stay a one-byte type to match the
		// sender's field.
		Nettention.Proud.Marshaler.Read(__msg, out newMonsterState);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			{
				__strLog+=((System.Int32)monsterID).ToString()+",";
			}
			{
				// Byte.ToString prints the decimal value, so a state of 3 logs as "3,".
				__strLog+=((System.Byte)newMonsterState).ToString()+",";
			}
			NotifyCallFromStub((Nettention.Proud.RmiID)27026,"Send_Monster_State",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27026;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Send_Monster_State" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// The state is passed on as the raw byte; no conversion to a named state type happens
		// here.
		if(!Send_Monster_State(remote,__rmiContext ,monsterID,newMonsterState))
		{
			core.ShowNotImplementedRmiWarning("Send_Monster_State");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	

	/// <summary>
	/// Handles RmiID 27027, which carries one UnitMoveSyncData value read through Shared.Marshaler
	/// and passed on unchanged.
	/// </summary>
	private	void ProcessReceivedMessage_Send_Monster_Move(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		UnitMoveSyncData moveSyncData;
		// A single composite read, so the layout of UnitMoveSyncData is defined entirely by
		// Shared.Marshaler.
		Shared.Marshaler.Read(__msg, out moveSyncData);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			{
				__strLog+=((object)moveSyncData).ToString()+",";
			}
			NotifyCallFromStub((Nettention.Proud.RmiID)27027,"Send_Monster_Move",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27027;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Send_Monster_Move" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// The handler receives the move data as read, with no ordering or freshness check in this
		// method.
		if(!Send_Monster_Move(remote,__rmiContext ,moveSyncData))
		{
			core.ShowNotImplementedRmiWarning("Send_Monster_Move");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	

	/// <summary>
	/// Handles RmiID 27028, which carries two Int32 ids, monster first and hero second.
	/// </summary>
	private	void ProcessReceivedMessage_Send_Monster_ChangeTarget(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		System.Int32	monsterID;
		// The two ids share a type, so reversing these reads would compile and silently swap
		// monster and hero.
		Nettention.Proud.Marshaler.Read(__msg, out monsterID);
		System.Int32	heroID;
		Nettention.Proud.Marshaler.Read(__msg, out heroID);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			{
				__strLog+=((System.Int32)monsterID).ToString()+",";
			}
			{
				__strLog+=((System.Int32)heroID).ToString()+",";
			}
			NotifyCallFromStub((Nettention.Proud.RmiID)27028,"Send_Monster_ChangeTarget",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27028;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Send_Monster_ChangeTarget" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// Argument order here follows the read order: monsterID, then heroID.
		if(!Send_Monster_ChangeTarget(remote,__rmiContext ,monsterID,heroID))
		{
			core.ShowNotImplementedRmiWarning("Send_Monster_ChangeTarget");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	

	/// <summary>
	/// Handles RmiID 27029. The Proud marshaler reads an Int32 monster id, Shared.Marshaler reads a
	/// UnityEngine.Vector3, and the Proud marshaler then reads an Int32 excapeState.
	/// </summary>
	private	void ProcessReceivedMessage_Send_Monster_Escape(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		System.Int32	monsterID;
		Nettention.Proud.Marshaler.Read(__msg, out monsterID);
		UnityEngine.Vector3	escapePosition;
		// The Vector3 goes through Shared.Marshaler, while the ints on either side use the Proud
		// marshaler. All three reads share one message cursor.
		Shared.Marshaler.Read(__msg, out escapePosition);
		System.Int32	excapeState;
		Nettention.Proud.Marshaler.Read(__msg, out excapeState);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			{
				__strLog+=((System.Int32)monsterID).ToString()+",";
			}
			{
				// Vector3's own text contains commas between its components, so this log line
				// cannot be split on commas to recover the three arguments.
				__strLog+=((UnityEngine.Vector3)escapePosition).ToString()+",";
			}
			{
				__strLog+=((System.Int32)excapeState).ToString()+",";
			}
			NotifyCallFromStub((Nettention.Proud.RmiID)27029,"Send_Monster_Escape",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27029;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Send_Monster_Escape" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// The position is passed as read. Any range or navigation checks are left to the handler.
		if(!Send_Monster_Escape(remote,__rmiContext ,monsterID,escapePosition,excapeState))
		{
			core.ShowNotImplementedRmiWarning("Send_Monster_Escape");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	

	/// <summary>
	/// Handles RmiID 27030, which carries a list of MonsterEngagePositionData entries read through
	/// Shared.Marshaler.
	/// </summary>
	private	void ProcessReceivedMessage_Send_Monster_Engage_Position_Server(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		List<Shared.MonsterEngagePositionData> engagePositions;
		Shared.Marshaler.Read(__msg, out engagePositions);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			{
				__strLog+=((object)engagePositions).ToString()+",";
			}
			NotifyCallFromStub((Nettention.Proud.RmiID)27030,"Send_Monster_Engage_Position_Server",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27030;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Send_Monster_Engage_Position_Server" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// An empty or populated list is forwarded the same way. This method does not inspect the
		// entries.
		if(!Send_Monster_Engage_Position_Server(remote,__rmiContext ,engagePositions))
		{
			core.ShowNotImplementedRmiWarning("Send_Monster_Engage_Position_Server");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	

	/// <summary>
	/// Handles RmiID 27031, which carries a single MonsterEngageAttackData value.
	/// </summary>
	private	void ProcessReceivedMessage_Send_Monster_StartSkill_Server(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		MonsterEngageAttackData engageAttack;
		// The whole attack description is read in one call, so its field layout lives in
		// Shared.Marshaler.
		Shared.Marshaler.Read(__msg, out engageAttack);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			{
				__strLog+=((object)engageAttack).ToString()+",";
			}
			NotifyCallFromStub((Nettention.Proud.RmiID)27031,"Send_Monster_StartSkill_Server",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27031;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Send_Monster_StartSkill_Server" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// A false return from this handler produces a warning under the name
		// Send_Monster_StartSkill_Server.
		if(!Send_Monster_StartSkill_Server(remote,__rmiContext ,engageAttack))
		{
			core.ShowNotImplementedRmiWarning("Send_Monster_StartSkill_Server");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	

	/// <summary>
	/// Handles RmiID 27032, the highest id in this file, which carries one
	/// MonsterEngageAttackData_UpdatePositions value.
	/// </summary>
	private	void ProcessReceivedMessage_Send_Monster_UpdatePositionsSkill_Server(
		Nettention.Proud.Message __msg,
		Nettention.Proud.ReceivedMessage pa,
		object hostTag,
		Nettention.Proud.HostID remote)
	{
		Nettention.Proud.RmiContext __rmiContext =new Nettention.Proud.RmiContext();
		__rmiContext.sentFrom = pa.RemoteHostID;
		__rmiContext.relayed = pa.IsRelayed;
		__rmiContext.hostTag = hostTag;
		__rmiContext.encryptMode = pa.EncryptMode;
		__rmiContext.compressMode = pa.CompressMode;
		MonsterEngageAttackData_UpdatePositions engageAttackUpdatePos;
		// The value is read through Shared.Marshaler, like the 27031 payload, but as its own type,
		// so the two cannot be read interchangeably.
		Shared.Marshaler.Read(__msg, out engageAttackUpdatePos);
		
		// process
		core.PostCheckReadMessage(__msg,
			"");
		
		
		if(enableNotifyCallFromStub)
		{
			string __strLog="";
			{
				__strLog+=((object)engageAttackUpdatePos).ToString()+",";
			}
			NotifyCallFromStub((Nettention.Proud.RmiID)27032,"Send_Monster_UpdatePositionsSkill_Server",__strLog);
		}
		
		Nettention.Proud.BeforeRmiSummary __summaryBefore = new Nettention.Proud.BeforeRmiSummary();
		__summaryBefore.rmiID = (Nettention.Proud.RmiID)27032;
		__summaryBefore.hostID = remote;
		__summaryBefore.hostTag = hostTag;

		if(enableStubProfiling)
		{
			__summaryBefore.rmiName = "Send_Monster_UpdatePositionsSkill_Server" ;
			BeforeRmiInvocation.Invoke(__summaryBefore);
		}

		long __beginRmiCallTimeMs = PreciseCurrentTime.GetTimeMs();
		// The handler receives the decoded value together with the remote host and the context.
		if(!Send_Monster_UpdatePositionsSkill_Server(remote,__rmiContext ,engageAttackUpdatePos))
		{
			core.ShowNotImplementedRmiWarning("Send_Monster_UpdatePositionsSkill_Server");
		}

		if(enableStubProfiling)
		{
			Nettention.Proud.AfterRmiSummary __summaryAfter = new Nettention.Proud.AfterRmiSummary();
			__summaryAfter.rmiID = __summaryBefore.rmiID;
			__summaryAfter.rmiName = __summaryBefore.rmiName;
			__summaryAfter.hostID = __summaryBefore.hostID;
			__summaryAfter.hostTag = __summaryBefore.hostTag;
			__summaryAfter.elapsedTime = PreciseCurrentTime.GetTimeMs() - __beginRmiCallTimeMs;
			// Fires only after the handler has returned normally, with the same id, name, host and
			// tag that the before-event carried.
			AfterRmiInvocation.Invoke(__summaryAfter);
		}

	}
	
}
}
