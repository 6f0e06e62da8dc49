using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using Nettention.Proud;
using UnityEngine;
namespace GameS2C
{
// S2C class Stub 
public partial class Stub : RmiStub
{
	/// Void Send_ResistBuff_ToCaster(
	///		int casterX,Shared.BuffIDSet buffs);
	///@param casterX 시전 유닛 X  buffs 발동된 버프 목록
	//private methods. not to be called by end-users.
	private void ProcessReceivedMessage_Send_ResistBuff_ToCaster(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// make RmiContext to be passed to a real function
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;
		int casterX;
		// Fields must be read in exactly the order and types the server wrote them, since the
		// message is a plain byte stream with no field tags. Here that is an int, then a buff set;
		// swapping or inserting a read shifts every later value.
		Marshaler.Read(__msg, out casterX);
		Shared.BuffIDSet buffs;
		Shared.Marshaler.Read(__msg, out buffs);
		// Runs only after the last field is read, so it can check the whole message against what
		// the reads consumed. Any new field must be read above this call.
		core.PostCheckReadMessage(__msg,"");

		// ok. we have all paramaters. So call the real function finally.
		// call event
		if (enableNotifyCallFromStub)
		{
			// The log string is built only when call notification is on, so the concatenation
			// costs nothing otherwise. Each value gets a trailing comma, the last one included,
			// e.g. "5,{buffs},".
			string __s="";
			__s = __s + casterX.ToString() + ",";
			__s = __s + buffs.ToString() + ",";
			// This id must match the one in both profiling summaries below and the id the sender
			// uses for this message. Ids run one per message in this file, from 27187 here up to
			// 27200.
			NotifyCallFromStub((RmiID)27187,"",__s);
		}

		// profile
		long __stopWatch;
		// Before and after summaries come in pairs, both guarded by the same flag, so a profiler
		// that gets the before call also gets the after call.
		if (enableStubProfiling)
		{
			BeforeRmiSummary __bs = new BeforeRmiSummary();
			__bs.rmiID = (RmiID)27187;
			// The reported name uses the SC_ prefix rather than the handler's name, so profiler
			// and warning output match on the SC_ name.
			__bs.rmiName = "SC_ResistBuff_ToCaster";
			__bs.hostID = remote;
			__bs.hostTag = hostTag;
			BeforeRmiInvocation(__bs);
		}
		// The clock is read whether or not profiling is on. The elapsed time therefore covers only
		// the handler call, not the reads or the log string.
		__stopWatch = PreciseCurrentTime.GetTimeMs();

		// The handler is given the raw sender id and the context built above. A false return means
		// no handler body is attached. It only raises a warning, and the message is still treated
		// as handled.
		if(!Send_ResistBuff_ToCaster(remote , ctx, casterX , buffs) )
		{
			// Uses the same SC_ name as the profiling summaries, so warnings and timing lines can
			// be matched up.
			core.ShowNotImplementedRmiWarning("SC_ResistBuff_ToCaster");
		}
		// profile
		if (enableStubProfiling)
		{
			AfterRmiSummary __as = new AfterRmiSummary();
			__as.rmiID = (RmiID)27187;
			__as.rmiName = "SC_ResistBuff_ToCaster";
			__as.hostID = remote;
			__as.hostTag = hostTag;
			// Elapsed milliseconds, measured from the clock read taken just before the handler.
			// For example, readings of 1000 and 1003 give 3.
			__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
			AfterRmiInvocation(__as);
		}
	}

	/// Void Send_Damage_ToME(
	///		int theOwner,int UniqueID,int damage,Shared.BuffIDSet buffs);
	///@param theOwner 피격 대상의 주인An int Unique_ID damage buffs 전달된 피격 버프들
	//private methods. not to be called by end-users.
	private void ProcessReceivedMessage_Send_Damage_ToME(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// make RmiContext to be passed to a real function
		RmiContext ctx = new RmiContext();
		// The context copies the sender, relay flag, tag, encryption and compression mode from the
		// received message, so the handler can tell how the message arrived.
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;
		int theOwner;
		// Wire order is theOwner, UniqueID, damage, then the buff set. It must stay in step with
		// the sender's write order.
		Marshaler.Read(__msg, out theOwner);
		int UniqueID;
		Marshaler.Read(__msg, out UniqueID);
		int damage;
		Marshaler.Read(__msg, out damage);
		Shared.BuffIDSet buffs;
		Shared.Marshaler.Read(__msg, out buffs);
		// Checks the message after all four fields are read.
		core.PostCheckReadMessage(__msg,"");

		// ok. we have all paramaters. So call the real function finally.
		// call event
		if (enableNotifyCallFromStub)
		{
			string __s="";
			__s = __s + theOwner.ToString() + ",";
			__s = __s + UniqueID.ToString() + ",";
			__s = __s + damage.ToString() + ",";
			__s = __s + buffs.ToString() + ",";
			// The id is shared with both profiling summaries in this method.
			NotifyCallFromStub((RmiID)27188,"",__s);
		}

		// profile
		long __stopWatch;
		if (enableStubProfiling)
		{
			BeforeRmiSummary __bs = new BeforeRmiSummary();
			__bs.rmiID = (RmiID)27188;
			__bs.rmiName = "SC_Damage_ToME";
			__bs.hostID = remote;
			__bs.hostTag = hostTag;
			BeforeRmiInvocation(__bs);
		}
		__stopWatch = PreciseCurrentTime.GetTimeMs();

		// Arguments go in the same order they were read.
		if(!Send_Damage_ToME(remote , ctx, theOwner , UniqueID , damage , buffs) )
		{
			core.ShowNotImplementedRmiWarning("SC_Damage_ToME");
		}
		// profile
		if (enableStubProfiling)
		{
			AfterRmiSummary __as = new AfterRmiSummary();
			__as.rmiID = (RmiID)27188;
			__as.rmiName = "SC_Damage_ToME";
			__as.hostID = remote;
			__as.hostTag = hostTag;
			__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
			AfterRmiInvocation(__as);
		}
	}

	/// Void Send_Damage_ToAREA(
	///		int x,int z,int HitType,int damage,Shared.BuffIDSet buffs);
	///@param x 타격 X z 타격 z HitType 0 원점 1 원의 테두리 2 벽 3 셀 damage 피격 범위buffs 피격 버프들
	//private methods. not to be called by end-users.
	private void ProcessReceivedMessage_Send_Damage_ToAREA(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// make RmiContext to be passed to a real function
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;
		int x;
		// Wire order is x, z, HitType, damage, then the buff set. Four ints come before the buff
		// set, so a missing int would make the buff set read start in the wrong place.
		Marshaler.Read(__msg, out x);
		int z;
		Marshaler.Read(__msg, out z);
		int HitType;
		Marshaler.Read(__msg, out HitType);
		int damage;
		Marshaler.Read(__msg, out damage);
		Shared.BuffIDSet buffs;
		Shared.Marshaler.Read(__msg, out buffs);
		core.PostCheckReadMessage(__msg,"");

		// ok. we have all paramaters. So call the real function finally.
		// call event
		if (enableNotifyCallFromStub)
		{
			string __s="";
			__s = __s + x.ToString() + ",";
			__s = __s + z.ToString() + ",";
			__s = __s + HitType.ToString() + ",";
			__s = __s + damage.ToString() + ",";
			__s = __s + buffs.ToString() + ",";
			NotifyCallFromStub((RmiID)27189,"",__s);
		}

		// profile
		long __stopWatch;
		if (enableStubProfiling)
		{
			BeforeRmiSummary __bs = new BeforeRmiSummary();
			__bs.rmiID = (RmiID)27189;
			__bs.rmiName = "SC_Damage_ToAREA";
			__bs.hostID = remote;
			__bs.hostTag = hostTag;
			BeforeRmiInvocation(__bs);
		}
		__stopWatch = PreciseCurrentTime.GetTimeMs();

		// The handler gets the coordinates and HitType exactly as read. They are not range-checked
		// here.
		if(!Send_Damage_ToAREA(remote , ctx, x , z , HitType , damage , buffs) )
		{
			core.ShowNotImplementedRmiWarning("SC_Damage_ToAREA");
		}
		// profile
		if (enableStubProfiling)
		{
			AfterRmiSummary __as = new AfterRmiSummary();
			__as.rmiID = (RmiID)27189;
			__as.rmiName = "SC_Damage_ToAREA";
			__as.hostID = remote;
			__as.hostTag = hostTag;
			__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
			AfterRmiInvocation(__as);
		}
	}

	/// Void Send_Heal_ToME(
	///		int theOwner,int UniqueID,int HitType,byte healType,int heal, Shared.BuffIDSet buffs);
	///@param theOwner 피격 대상의 주인An int Unique_ID HitType 0 원점 1 원의 테두리 2 벽 3 셀 healType 회복효과type heal 회복효과 hp buffs 전달된 피격 버프들
	//private methods. not to be called by end-users.
	private void ProcessReceivedMessage_Send_Heal_ToME(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// make RmiContext to be passed to a real function
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;
		int theOwner;
		// Wire order is theOwner, UniqueID, HitType, healType, heal, then the buff set. healType
		// is one byte, not an int, so reading it as an int would misalign heal and everything
		// after it.
		Marshaler.Read(__msg, out theOwner);
		int UniqueID;
		Marshaler.Read(__msg, out UniqueID);
		int HitType;
		Marshaler.Read(__msg, out HitType);
		byte healType;
		// Must be read as a byte to match its one-byte width on the wire.
		Marshaler.Read(__msg, out healType);
		int heal;
		Marshaler.Read(__msg, out heal);
		Shared.BuffIDSet buffs;
		Shared.Marshaler.Read(__msg, out buffs);
		core.PostCheckReadMessage(__msg,"");

		// ok. we have all paramaters. So call the real function finally.
		// call event
		if (enableNotifyCallFromStub)
		{
			string __s="";
			__s = __s + theOwner.ToString() + ",";
			__s = __s + UniqueID.ToString() + ",";
			__s = __s + HitType.ToString() + ",";
			__s = __s + healType.ToString() + ",";
			__s = __s + heal.ToString() + ",";
			__s = __s + buffs.ToString() + ",";
			NotifyCallFromStub((RmiID)27190,"",__s);
		}

		// profile
		long __stopWatch;
		if (enableStubProfiling)
		{
			BeforeRmiSummary __bs = new BeforeRmiSummary();
			__bs.rmiID = (RmiID)27190;
			__bs.rmiName = "SC_Heal_ToME";
			__bs.hostID = remote;
			__bs.hostTag = hostTag;
			BeforeRmiInvocation(__bs);
		}
		__stopWatch = PreciseCurrentTime.GetTimeMs();

		// Argument order matches the read order.
		if(!Send_Heal_ToME(remote , ctx, theOwner , UniqueID , HitType , healType , heal , buffs) )
		{
			core.ShowNotImplementedRmiWarning("SC_Heal_ToME");
		}
		// profile
		if (enableStubProfiling)
		{
			AfterRmiSummary __as = new AfterRmiSummary();
			__as.rmiID = (RmiID)27190;
			__as.rmiName = "SC_Heal_ToME";
			__as.hostID = remote;
			__as.hostTag = hostTag;
			__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
			AfterRmiInvocation(__as);
		}
	}

	/// Void Send_Heal_ToAREA(
	///		int x,int z,int HitType,byte healType,int heal, Shared.BuffIDSet buffs);
	///@param x 타격 X z 타격 z HitType 0 원점 1 원의 테두리 2 벽 3 셀 healType 회복효과type heal 회복효과 hp buffs 전달된 피격 버프들
	//private methods. not to be called by end-users.
	private void ProcessReceivedMessage_Send_Heal_ToAREA(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// make RmiContext to be passed to a real function
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;
		// The proxy writes the target unit index first, then the single-target heal's layout, in
		// which x and z take the place of theOwner and UniqueID. healType is again a single byte.
		int unitIdx;
		Marshaler.Read(__msg, out unitIdx);
		int x;
		Marshaler.Read(__msg, out x);
		int z;
		Marshaler.Read(__msg, out z);
		int HitType;
		Marshaler.Read(__msg, out HitType);
		byte healType;
		Marshaler.Read(__msg, out healType);
		int heal;
		Marshaler.Read(__msg, out heal);
		Shared.BuffIDSet buffs;
		Shared.Marshaler.Read(__msg, out buffs);
		core.PostCheckReadMessage(__msg,"");

		// ok. we have all paramaters. So call the real function finally.
		// call event
		if (enableNotifyCallFromStub)
		{
			string __s="";
			__s = __s + x.ToString() + ",";
			__s = __s + z.ToString() + ",";
			__s = __s + HitType.ToString() + ",";
			__s = __s + healType.ToString() + ",";
			__s = __s + heal.ToString() + ",";
			__s = __s + buffs.ToString() + ",";
			NotifyCallFromStub((RmiID)27191,"",__s);
		}

		// profile
		long __stopWatch;
		if (enableStubProfiling)
		{
			BeforeRmiSummary __bs = new BeforeRmiSummary();
			__bs.rmiID = (RmiID)27191;
			__bs.rmiName = "SC_Heal_ToAREA";
			__bs.hostID = remote;
			__bs.hostTag = hostTag;
			BeforeRmiInvocation(__bs);
		}
		__stopWatch = PreciseCurrentTime.GetTimeMs();

		// Argument order matches the read order.
		if(!Send_Heal_ToAREA(remote , ctx, unitIdx , x , z , HitType , healType , heal , buffs) )
		{
			core.ShowNotImplementedRmiWarning("SC_Heal_ToAREA");
		}
		// profile
		if (enableStubProfiling)
		{
			AfterRmiSummary __as = new AfterRmiSummary();
			__as.rmiID = (RmiID)27191;
			__as.rmiName = "SC_Heal_ToAREA";
			__as.hostID = remote;
			__as.hostTag = hostTag;
			__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
			AfterRmiInvocation(__as);
		}
	}

	/// Void Send_Unit_Feature(
	///		int uniqueID,Shared.BuffIDSet buffs,Shared.BuffCondition condition);
	///@param uniqueID 유닛 uniqueID buffs 버프 deq  condition  버프 조건 리스트
	//private methods. not to be called by end-users.
	private void ProcessReceivedMessage_Send_Unit_Feature(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// make RmiContext to be passed to a real function
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;
		int uniqueID;
		// Wire order is uniqueID, the buff set, then the condition list. Both of the last two are
		// read by the Shared marshaler.
		Marshaler.Read(__msg, out uniqueID);
		Shared.BuffIDSet buffs;
		Shared.Marshaler.Read(__msg, out buffs);
		Shared.BuffCondition condition;
		// Read after the buff set, so it depends on the buff set read consuming exactly its own
		// bytes.
		Shared.Marshaler.Read(__msg, out condition);
		core.PostCheckReadMessage(__msg,"");

		// ok. we have all paramaters. So call the real function finally.
		// call event
		if (enableNotifyCallFromStub)
		{
			string __s="";
			__s = __s + uniqueID.ToString() + ",";
			__s = __s + buffs.ToString() + ",";
			__s = __s + condition.ToString() + ",";
			NotifyCallFromStub((RmiID)27192,"",__s);
		}

		// profile
		long __stopWatch;
		if (enableStubProfiling)
		{
			BeforeRmiSummary __bs = new BeforeRmiSummary();
			__bs.rmiID = (RmiID)27192;
			__bs.rmiName = "SC_Unit_Feature";
			__bs.hostID = remote;
			__bs.hostTag = hostTag;
			BeforeRmiInvocation(__bs);
		}
		__stopWatch = PreciseCurrentTime.GetTimeMs();

		// The handler receives both compound values as they were read.
		if(!Send_Unit_Feature(remote , ctx, uniqueID , buffs , condition) )
		{
			core.ShowNotImplementedRmiWarning("SC_Unit_Feature");
		}
		// profile
		if (enableStubProfiling)
		{
			AfterRmiSummary __as = new AfterRmiSummary();
			__as.rmiID = (RmiID)27192;
			__as.rmiName = "SC_Unit_Feature";
			__as.hostID = remote;
			__as.hostTag = hostTag;
			__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
			AfterRmiInvocation(__as);
		}
	}

	/// Void Send_Unit_KnockBack(
	///		int uniqueID,Vector3 direction,int power,Shared.BuffIDSet buffs);
	///@param uniqueID 유닛 uniqueID direction  방향 power knockback power buffs 버프 목록
	//private methods. not to be called by end-users.
	private void ProcessReceivedMessage_Send_Unit_KnockBack(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// make RmiContext to be passed to a real function
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;
		int uniqueID;
		// Wire order is uniqueID, direction, power, then the buff set. The knock-back,
		// knock-back-down and pull messages all share this layout and differ only in id and
		// handler.
		Marshaler.Read(__msg, out uniqueID);
		UnityEngine.Vector3 direction;
		// The Vector3 is read by the Shared marshaler, so its width on the wire depends on that
		// marshaler, not on Unity.
		Shared.Marshaler.Read(__msg, out direction);
		int power;
		Marshaler.Read(__msg, out power);
		Shared.BuffIDSet buffs;
		Shared.Marshaler.Read(__msg, out buffs);
		core.PostCheckReadMessage(__msg,"");

		// ok. we have all paramaters. So call the real function finally.
		// call event
		if (enableNotifyCallFromStub)
		{
			string __s="";
			__s = __s + uniqueID.ToString() + ",";
			// Vector3.ToString output depends on Unity's formatting and may round the components.
			// It is for logging only.
			__s = __s + direction.ToString() + ",";
			__s = __s + power.ToString() + ",";
			__s = __s + buffs.ToString() + ",";
			NotifyCallFromStub((RmiID)27193,"",__s);
		}

		// profile
		long __stopWatch;
		if (enableStubProfiling)
		{
			BeforeRmiSummary __bs = new BeforeRmiSummary();
			__bs.rmiID = (RmiID)27193;
			__bs.rmiName = "SC_Unit_KnockBack";
			__bs.hostID = remote;
			__bs.hostTag = hostTag;
			BeforeRmiInvocation(__bs);
		}
		__stopWatch = PreciseCurrentTime.GetTimeMs();

		// power is passed as read. Zero or negative values are not filtered here.
		if(!Send_Unit_KnockBack(remote , ctx, uniqueID , direction , power , buffs) )
		{
			core.ShowNotImplementedRmiWarning("SC_Unit_KnockBack");
		}
		// profile
		if (enableStubProfiling)
		{
			AfterRmiSummary __as = new AfterRmiSummary();
			__as.rmiID = (RmiID)27193;
			__as.rmiName = "SC_Unit_KnockBack";
			__as.hostID = remote;
			__as.hostTag = hostTag;
			__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
			AfterRmiInvocation(__as);
		}
	}

	/// Void Send_Unit_KnockBackDown(
	///		int uniqueID,Vector3 direction,int power,Shared.BuffIDSet buffs);
	///@param uniqueID 유닛 uniqueID direction  방향 power knockback power buffs 버프 목록
	//private methods. not to be called by end-users.
	private void ProcessReceivedMessage_Send_Unit_KnockBackDown(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// make RmiContext to be passed to a real function
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;
		int uniqueID;
		// Same layout as the knock-back message. Only the id and the handler differ.
		Marshaler.Read(__msg, out uniqueID);
		UnityEngine.Vector3 direction;
		Shared.Marshaler.Read(__msg, out direction);
		int power;
		Marshaler.Read(__msg, out power);
		Shared.BuffIDSet buffs;
		Shared.Marshaler.Read(__msg, out buffs);
		core.PostCheckReadMessage(__msg,"");

		// ok. we have all paramaters. So call the real function finally.
		// call event
		if (enableNotifyCallFromStub)
		{
			string __s="";
			__s = __s + uniqueID.ToString() + ",";
			__s = __s + direction.ToString() + ",";
			__s = __s + power.ToString() + ",";
			__s = __s + buffs.ToString() + ",";
			NotifyCallFromStub((RmiID)27194,"",__s);
		}

		// profile
		long __stopWatch;
		if (enableStubProfiling)
		{
			BeforeRmiSummary __bs = new BeforeRmiSummary();
			__bs.rmiID = (RmiID)27194;
			__bs.rmiName = "SC_Unit_KnockBackDown";
			__bs.hostID = remote;
			__bs.hostTag = hostTag;
			BeforeRmiInvocation(__bs);
		}
		__stopWatch = PreciseCurrentTime.GetTimeMs();

		// Argument order matches the read order.
		if(!Send_Unit_KnockBackDown(remote , ctx, uniqueID , direction , power , buffs) )
		{
			core.ShowNotImplementedRmiWarning("SC_Unit_KnockBackDown");
		}
		// profile
		if (enableStubProfiling)
		{
			AfterRmiSummary __as = new AfterRmiSummary();
			__as.rmiID = (RmiID)27194;
			__as.rmiName = "SC_Unit_KnockBackDown";
			__as.hostID = remote;
			__as.hostTag = hostTag;
			__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
			AfterRmiInvocation(__as);
		}
	}

	/// Void Send_Unit_Pull(
	///		int uniqueID,Vector3 direction,int power,Shared.BuffIDSet buffs);
	///@param uniqueID 유닛 uniqueID direction  방향 power knockback power buffs 버프 목록
	//private methods. not to be called by end-users.
	private void ProcessReceivedMessage_Send_Unit_Pull(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// make RmiContext to be passed to a real function
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;
		int uniqueID;
		// Same layout as the knock-back message. Only the id and the handler differ.
		Marshaler.Read(__msg, out uniqueID);
		UnityEngine.Vector3 direction;
		Shared.Marshaler.Read(__msg, out direction);
		int power;
		Marshaler.Read(__msg, out power);
		Shared.BuffIDSet buffs;
		Shared.Marshaler.Read(__msg, out buffs);
		core.PostCheckReadMessage(__msg,"");

		// ok. we have all paramaters. So call the real function finally.
		// call event
		if (enableNotifyCallFromStub)
		{
			string __s="";
			__s = __s + uniqueID.ToString() + ",";
			__s = __s + direction.ToString() + ",";
			__s = __s + power.ToString() + ",";
			__s = __s + buffs.ToString() + ",";
			NotifyCallFromStub((RmiID)27195,"",__s);
		}

		// profile
		long __stopWatch;
		if (enableStubProfiling)
		{
			BeforeRmiSummary __bs = new BeforeRmiSummary();
			__bs.rmiID = (RmiID)27195;
			__bs.rmiName = "SC_Unit_Pull";
			__bs.hostID = remote;
			__bs.hostTag = hostTag;
			BeforeRmiInvocation(__bs);
		}
		__stopWatch = PreciseCurrentTime.GetTimeMs();

		// Argument order matches the read order.
		if(!Send_Unit_Pull(remote , ctx, uniqueID , direction , power , buffs) )
		{
			core.ShowNotImplementedRmiWarning("SC_Unit_Pull");
		}
		// profile
		if (enableStubProfiling)
		{
			AfterRmiSummary __as = new AfterRmiSummary();
			__as.rmiID = (RmiID)27195;
			__as.rmiName = "SC_Unit_Pull";
			__as.hostID = remote;
			__as.hostTag = hostTag;
			__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
			AfterRmiInvocation(__as);
		}
	}

	/// Void Send_Buff_Stat_Inc_ToMe(
	///		Shared.Buff_StatData stat);
	///@param stat 버프 스텟 증가 full정보
	//private methods. not to be called by end-users.
	private void ProcessReceivedMessage_Send_Buff_Stat_Inc_ToMe(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// make RmiContext to be passed to a real function
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;
		Shared.Buff_StatData stat;
		// The whole message is a single stat block read by the Shared marshaler. There is no unit
		// id, since this message applies to the local unit.
		Shared.Marshaler.Read(__msg, out stat);
		core.PostCheckReadMessage(__msg,"");

		// ok. we have all paramaters. So call the real function finally.
		// call event
		if (enableNotifyCallFromStub)
		{
			string __s="";
			__s = __s + stat.ToString() + ",";
			NotifyCallFromStub((RmiID)27196,"",__s);
		}

		// profile
		long __stopWatch;
		if (enableStubProfiling)
		{
			BeforeRmiSummary __bs = new BeforeRmiSummary();
			__bs.rmiID = (RmiID)27196;
			__bs.rmiName = "SC_Buff_Stat_Inc_ToMe";
			__bs.hostID = remote;
			__bs.hostTag = hostTag;
			BeforeRmiInvocation(__bs);
		}
		__stopWatch = PreciseCurrentTime.GetTimeMs();

		// Only the context and the stat block reach the handler.
		if(!Send_Buff_Stat_Inc_ToMe(remote , ctx, stat) )
		{
			core.ShowNotImplementedRmiWarning("SC_Buff_Stat_Inc_ToMe");
		}
		// profile
		if (enableStubProfiling)
		{
			AfterRmiSummary __as = new AfterRmiSummary();
			__as.rmiID = (RmiID)27196;
			__as.rmiName = "SC_Buff_Stat_Inc_ToMe";
			__as.hostID = remote;
			__as.hostTag = hostTag;
			__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
			AfterRmiInvocation(__as);
		}
	}

	/// Void Send_Buff_Stat_Inc_ToArea(
	///		int uniqueID,Shared.Buff_StatData stat);
	///@param uniqueID 주변 유닛 buff 시전중인 Unique_ID stat 버프 스텟 증가 full정보
	//private methods. not to be called by end-users.
	private void ProcessReceivedMessage_Send_Buff_Stat_Inc_ToArea(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// make RmiContext to be passed to a real function
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;
		int uniqueID;
		// The unit id comes before the stat block on the wire. This is the only difference from
		// the local-unit form of this message.
		Marshaler.Read(__msg, out uniqueID);
		Shared.Buff_StatData stat;
		Shared.Marshaler.Read(__msg, out stat);
		core.PostCheckReadMessage(__msg,"");

		// ok. we have all paramaters. So call the real function finally.
		// call event
		if (enableNotifyCallFromStub)
		{
			string __s="";
			__s = __s + uniqueID.ToString() + ",";
			__s = __s + stat.ToString() + ",";
			NotifyCallFromStub((RmiID)27197,"",__s);
		}

		// profile
		long __stopWatch;
		if (enableStubProfiling)
		{
			BeforeRmiSummary __bs = new BeforeRmiSummary();
			__bs.rmiID = (RmiID)27197;
			__bs.rmiName = "SC_Buff_Stat_Inc_ToArea";
			__bs.hostID = remote;
			__bs.hostTag = hostTag;
			BeforeRmiInvocation(__bs);
		}
		__stopWatch = PreciseCurrentTime.GetTimeMs();

		// Argument order matches the read order.
		if(!Send_Buff_Stat_Inc_ToArea(remote , ctx, uniqueID , stat) )
		{
			core.ShowNotImplementedRmiWarning("SC_Buff_Stat_Inc_ToArea");
		}
		// profile
		if (enableStubProfiling)
		{
			AfterRmiSummary __as = new AfterRmiSummary();
			__as.rmiID = (RmiID)27197;
			__as.rmiName = "SC_Buff_Stat_Inc_ToArea";
			__as.hostID = remote;
			__as.hostTag = hostTag;
			__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
			AfterRmiInvocation(__as);
		}
	}

	/// Void Send_Buff_Stat_Dec_ToMe(
	///		Shared.Buff_StatData stat);
	///@param stat 버프 스텟 감소 full정보
	//private methods. not to be called by end-users.
	private void ProcessReceivedMessage_Send_Buff_Stat_Dec_ToMe(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// make RmiContext to be passed to a real function
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;
		Shared.Buff_StatData stat;
		// Same layout as the stat-increase message for the local unit, but with its own id and
		// handler.
		Shared.Marshaler.Read(__msg, out stat);
		core.PostCheckReadMessage(__msg,"");

		// ok. we have all paramaters. So call the real function finally.
		// call event
		if (enableNotifyCallFromStub)
		{
			string __s="";
			__s = __s + stat.ToString() + ",";
			NotifyCallFromStub((RmiID)27198,"",__s);
		}

		// profile
		long __stopWatch;
		if (enableStubProfiling)
		{
			BeforeRmiSummary __bs = new BeforeRmiSummary();
			__bs.rmiID = (RmiID)27198;
			__bs.rmiName = "SC_Buff_Stat_Dec_ToMe";
			__bs.hostID = remote;
			__bs.hostTag = hostTag;
			BeforeRmiInvocation(__bs);
		}
		__stopWatch = PreciseCurrentTime.GetTimeMs();

		// Only the context and the stat block reach the handler.
		if(!Send_Buff_Stat_Dec_ToMe(remote , ctx, stat) )
		{
			core.ShowNotImplementedRmiWarning("SC_Buff_Stat_Dec_ToMe");
		}
		// profile
		if (enableStubProfiling)
		{
			AfterRmiSummary __as = new AfterRmiSummary();
			__as.rmiID = (RmiID)27198;
			__as.rmiName = "SC_Buff_Stat_Dec_ToMe";
			__as.hostID = remote;
			__as.hostTag = hostTag;
			__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
			AfterRmiInvocation(__as);
		}
	}

	/// Void Send_Buff_Stat_Dec_ToArea(
	///		int uniqueID,Shared.Buff_StatData stat);
	///@param uniqueID 주변 유닛 buff 시전중인 Unique_ID stat 버프 스텟 감소 full정보
	//private methods. not to be called by end-users.
	private void ProcessReceivedMessage_Send_Buff_Stat_Dec_ToArea(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// make RmiContext to be passed to a real function
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;
		int uniqueID;
		// The unit id comes before the stat block, mirroring the area form of the stat-increase
		// message.
		Marshaler.Read(__msg, out uniqueID);
		Shared.Buff_StatData stat;
		Shared.Marshaler.Read(__msg, out stat);
		core.PostCheckReadMessage(__msg,"");

		// ok. we have all paramaters. So call the real function finally.
		// call event
		if (enableNotifyCallFromStub)
		{
			string __s="";
			__s = __s + uniqueID.ToString() + ",";
			__s = __s + stat.ToString() + ",";
			NotifyCallFromStub((RmiID)27199,"",__s);
		}

		// profile
		long __stopWatch;
		if (enableStubProfiling)
		{
			BeforeRmiSummary __bs = new BeforeRmiSummary();
			__bs.rmiID = (RmiID)27199;
			__bs.rmiName = "SC_Buff_Stat_Dec_ToArea";
			__bs.hostID = remote;
			__bs.hostTag = hostTag;
			BeforeRmiInvocation(__bs);
		}
		__stopWatch = PreciseCurrentTime.GetTimeMs();

		// Argument order matches the read order.
		if(!Send_Buff_Stat_Dec_ToArea(remote , ctx, uniqueID , stat) )
		{
			core.ShowNotImplementedRmiWarning("SC_Buff_Stat_Dec_ToArea");
		}
		// profile
		if (enableStubProfiling)
		{
			AfterRmiSummary __as = new AfterRmiSummary();
			__as.rmiID = (RmiID)27199;
			__as.rmiName = "SC_Buff_Stat_Dec_ToArea";
			__as.hostID = remote;
			__as.hostTag = hostTag;
			__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
			AfterRmiInvocation(__as);
		}
	}

	/// Void Send_Stat_Sync_ToArea(
	///		int uniqueID,List<StatBase> states);
	///@param uniqueID 유닛 uinque ID  states Stat 리스트
	//private methods. not to be called by end-users.
	private void ProcessReceivedMessage_Send_Stat_Sync_ToArea(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{
		// make RmiContext to be passed to a real function
		RmiContext ctx = new RmiContext();
		ctx.sentFrom = pa.RemoteHostID;
		ctx.relayed = pa.IsRelayed;
		ctx.hostTag = hostTag;
		ctx.encryptMode = pa.EncryptMode;
		ctx.compressMode = pa.CompressMode;
		int uniqueID;
		// The unit id comes first, then the list, read by the Shared marshaler. An empty list
		// reads back as an empty list of count zero.
		Marshaler.Read(__msg, out uniqueID);
		System.Collections.Generic.List<Shared.StatBase> states;
		Shared.Marshaler.Read(__msg, out states);
		core.PostCheckReadMessage(__msg,"");

		// ok. we have all paramaters. So call the real function finally.
		// call event
		if (enableNotifyCallFromStub)
		{
			string __s="";
			__s = __s + uniqueID.ToString() + ",";
			// For a List, ToString does not list its contents. The log shows only the type name.
			__s = __s + states.ToString() + ",";
			NotifyCallFromStub((RmiID)27200,"",__s);
		}

		// profile
		long __stopWatch;
		if (enableStubProfiling)
		{
			BeforeRmiSummary __bs = new BeforeRmiSummary();
			__bs.rmiID = (RmiID)27200;
			__bs.rmiName = "SC_Stat_Sync_ToArea";
			__bs.hostID = remote;
			__bs.hostTag = hostTag;
			BeforeRmiInvocation(__bs);
		}
		__stopWatch = PreciseCurrentTime.GetTimeMs();

		// The list read here is passed straight to the handler, with no copy made at this point.
		if(!Send_Stat_Sync_ToArea(remote , ctx, uniqueID , states) )
		{
			core.ShowNotImplementedRmiWarning("SC_Stat_Sync_ToArea");
		}
		// profile
		if (enableStubProfiling)
		{
			AfterRmiSummary __as = new AfterRmiSummary();
			__as.rmiID = (RmiID)27200;
			__as.rmiName = "SC_Stat_Sync_ToArea";
			__as.hostID = remote;
			__as.hostTag = hostTag;
			__as.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
			AfterRmiInvocation(__as);
		}
	}
} // end of class Stub
} // end of namespace
