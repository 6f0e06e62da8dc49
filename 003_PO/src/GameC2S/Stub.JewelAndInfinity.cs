/*
 * Decodes seventeen kinds of incoming remote calls on Stub, RMI IDs 26290 through 26306, and hands
 * each one to its Req_ or Send_ method. Every handler runs the same sequence. It copies the
 * received message's sender, relay flag, encryption and compression modes into a fresh RmiContext,
 * reads the parameters in wire order and calls core.PostCheckReadMessage. It then optionally
 * reports the call through NotifyCallFromStub and optionally wraps the dispatch in
 * BeforeRmiInvocation and AfterRmiInvocation with a millisecond timing. When the dispatch returns
 * false it warns through core.ShowNotImplementedRmiWarning. The flags enableNotifyCallFromStub and
 * enableStubProfiling are read by every handler, so one switch affects all seventeen calls.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
using Shared;

namespace GameC2S
{
public partial class Stub : RmiStub
{
	/// <summary>
	///  Message handler of 'Jewel_Item_extract'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_Jewel_Item_extract(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		// A new RmiContext is built for each message, so no state carries over between calls. It
		// holds the sender, relay flag, host tag and the encryption and compression modes the
		// message arrived with, and it is passed to the handler method alongside remote.
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

  		// The sender must write these two longs in the same order. Each Read advances through
  		// __msg, so swapping or inserting a Read shifts every later value.
  		long __implicit_param_revers_param_0;
		Nettention.Proud.Marshaler.Read(__msg, out __implicit_param_revers_param_0);

  		long __implicit_param_revers_param_1;
		Nettention.Proud.Marshaler.Read(__msg, out __implicit_param_revers_param_1);

		// This runs after the last parameter read and before any notification or dispatch, so it
		// sees the message with all its parameters consumed.
		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			// Each parameter is appended with a trailing comma, so values 5 and 7 give "5,7,". The
			// string is built only when notification is enabled.
			string notifyString = "";
			notifyString += ((__implicit_param_revers_param_0).ToString() + ",");
			notifyString += ((__implicit_param_revers_param_1).ToString() + ",");
			NotifyCallFromStub((RmiID)26290, "Jewel_Item_extract", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		// BeforeRmiInvocation and the matching AfterRmiInvocation below are guarded by separate
		// reads of enableStubProfiling. If the flag changes while the handler runs, a Before can
		// occur without an After, or the reverse.
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26290;
			summary.rmiName = "Jewel_Item_extract";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		// The start time is taken on every call, whether or not profiling is on. It is taken after
		// BeforeRmiInvocation returns, so that callback's own cost is left out of elapsedTime.
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// A false return is treated as "not implemented" and only produces a warning naming the
		// call. The message is not processed again, and the profiling block below still runs.
		if (Req_Jewel_Item_extract(remote,rmiContext , __implicit_param_revers_param_0 , __implicit_param_revers_param_1 ) == false)
		{
			core.ShowNotImplementedRmiWarning("Jewel_Item_extract");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26290;
			summary.rmiName = "Jewel_Item_extract";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			// Elapsed time is in milliseconds and covers only the Req_ call and the warning. For
			// example, a start of 1000 and an end of 1012 give 12.
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'Enchant_Jewel'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_Enchant_Jewel(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		// The context is set up the same way as in every handler here: its fields come from pa,
		// while remote is passed on to the handler method as a separate argument.
		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

  		// The long comes first on the wire, and the list is read after it from the same message
  		// position.
  		long __implicit_param_revers_param_0;
		Nettention.Proud.Marshaler.Read(__msg, out __implicit_param_revers_param_0);

		// The list of LongPair is decoded through the Shared.Marshaler overload rather than the
		// Proud marshaler. Its element count and contents are whatever the message carries, and no
		// limit is applied here.
		System.Collections.Generic.List<LongPair> __implicit_param_revers_param_1;
		Shared.Marshaler.Read(__msg, out __implicit_param_revers_param_1);

		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			notifyString += ((__implicit_param_revers_param_0).ToString() + ",");
			// List's ToString gives the type name, not its elements, so the notification shows the
			// long's value but not the pairs.
			notifyString += ((__implicit_param_revers_param_1).ToString() + ",");
			// The ID 26291 and the name "Enchant_Jewel" are repeated by hand in both profiling
			// summaries below and must stay identical to these.
			NotifyCallFromStub((RmiID)26291, "Enchant_Jewel", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26291;
			summary.rmiName = "Enchant_Jewel";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// Both decoded values are passed in the order they were read, after remote and the
		// context.
		if (Req_Enchant_Jewel(remote,rmiContext , __implicit_param_revers_param_0 , __implicit_param_revers_param_1 ) == false)
		{
			core.ShowNotImplementedRmiWarning("Enchant_Jewel");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26291;
			summary.rmiName = "Enchant_Jewel";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'Jewel_Synthesis'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_Jewel_Synthesis(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

		// The single parameter is a list of Int64 read through Shared.Marshaler. An empty list is
		// passed on as it is, and nothing here checks its size or its values.
		System.Collections.Generic.List<Int64> __implicit_param_revers_param_0;
		Shared.Marshaler.Read(__msg, out __implicit_param_revers_param_0);

		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			// As with any List, ToString gives the type name, so this notification does not
			// contain the Int64 values.
			notifyString += ((__implicit_param_revers_param_0).ToString() + ",");
			NotifyCallFromStub((RmiID)26292, "Jewel_Synthesis", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26292;
			summary.rmiName = "Jewel_Synthesis";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// The list object read from the message is passed directly to Req_Jewel_Synthesis.
		if (Req_Jewel_Synthesis(remote,rmiContext , __implicit_param_revers_param_0 ) == false)
		{
			core.ShowNotImplementedRmiWarning("Jewel_Synthesis");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26292;
			summary.rmiName = "Jewel_Synthesis";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'GreatBattle_Board'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_GreatBattle_Board(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

		// No parameters are read for this call, so PostCheckReadMessage is the first operation on
		// __msg after the context is built.
		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			// With no parameters the notification string stays empty, but the call ID and name are
			// still reported.
			string notifyString = "";
			NotifyCallFromStub((RmiID)26293, "GreatBattle_Board", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26293;
			summary.rmiName = "GreatBattle_Board";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// Only remote and the context are passed. The method's bool result alone decides whether
		// the not-implemented warning is shown.
		if (Req_GreatBattle_Board(remote,rmiContext ) == false)
		{
			core.ShowNotImplementedRmiWarning("GreatBattle_Board");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26293;
			summary.rmiName = "GreatBattle_Board";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'GreatBattle_Result'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_GreatBattle_Result(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

		// Another call with no parameters: the context is built and the message checked, with no
		// reads in between.
		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			// The ID here, 26294, follows the previous handler's 26293; each handler in this file
			// uses its own consecutive ID in all three places.
			NotifyCallFromStub((RmiID)26294, "GreatBattle_Result", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26294;
			summary.rmiName = "GreatBattle_Result";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// Apart from the ID and name, this flow is identical to the GreatBattle_Board handler
		// above.
		if (Req_GreatBattle_Result(remote,rmiContext ) == false)
		{
			core.ShowNotImplementedRmiWarning("GreatBattle_Result");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26294;
			summary.rmiName = "GreatBattle_Result";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'GiveUpEliteDungeon'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Send_GiveUpEliteDungeon(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

		// No parameters are read before the check, the same as the other parameterless handlers.
		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			NotifyCallFromStub((RmiID)26295, "GiveUpEliteDungeon", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26295;
			summary.rmiName = "GiveUpEliteDungeon";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// The dispatch goes to a Send_ method rather than a Req_ method, but the false-return
		// warning and the profiling behave the same way.
		if (Send_GiveUpEliteDungeon(remote,rmiContext ) == false)
		{
			core.ShowNotImplementedRmiWarning("GiveUpEliteDungeon");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26295;
			summary.rmiName = "GiveUpEliteDungeon";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'GiveUpEventDungeon'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Send_GiveUpEventDungeon(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

		// This call carries no parameters, so the handler is only context setup, the check, the
		// optional notification and profiling, and the dispatch.
		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			NotifyCallFromStub((RmiID)26296, "GiveUpEventDungeon", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26296;
			summary.rmiName = "GiveUpEventDungeon";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// Send_GiveUpEventDungeon has the same signature shape as Send_GiveUpEliteDungeon: remote
		// and the context only.
		if (Send_GiveUpEventDungeon(remote,rmiContext ) == false)
		{
			core.ShowNotImplementedRmiWarning("GiveUpEventDungeon");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26296;
			summary.rmiName = "GiveUpEventDungeon";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'GetRankPerModeWinCountList'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_GetRankPerModeWinCountList(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

  		// Two bytes and then two ints are read in this exact order. Because each Read consumes its
  		// type's size from __msg, a type or order that differs from what the sender wrote shifts
  		// every later value.
  		byte __implicit_param_revers_param_0;
		Nettention.Proud.Marshaler.Read(__msg, out __implicit_param_revers_param_0);

  		byte __implicit_param_revers_param_1;
		Nettention.Proud.Marshaler.Read(__msg, out __implicit_param_revers_param_1);

  		// The ints follow the two bytes. Changing either byte read to a wider type would move the
  		// point where these ints start.
  		int __implicit_param_revers_param_2;
		Nettention.Proud.Marshaler.Read(__msg, out __implicit_param_revers_param_2);

  		int __implicit_param_revers_param_3;
		Nettention.Proud.Marshaler.Read(__msg, out __implicit_param_revers_param_3);

		// The check runs after all four reads, so the four values are complete by the time the
		// notification and dispatch see them.
		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			// The four values are joined with trailing commas. For example, bytes 1 and 2 with
			// ints 30 and 40 give "1,2,30,40,".
			notifyString += ((__implicit_param_revers_param_0).ToString() + ",");
			notifyString += ((__implicit_param_revers_param_1).ToString() + ",");
			notifyString += ((__implicit_param_revers_param_2).ToString() + ",");
			notifyString += ((__implicit_param_revers_param_3).ToString() + ",");
			NotifyCallFromStub((RmiID)26297, "GetRankPerModeWinCountList", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26297;
			summary.rmiName = "GetRankPerModeWinCountList";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// All four values are passed in the order they were read: the two bytes first, then the
		// two ints.
		if (Req_GetRankPerModeWinCountList(remote,rmiContext , __implicit_param_revers_param_0 , __implicit_param_revers_param_1 , __implicit_param_revers_param_2 , __implicit_param_revers_param_3 ) == false)
		{
			core.ShowNotImplementedRmiWarning("GetRankPerModeWinCountList");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26297;
			summary.rmiName = "GetRankPerModeWinCountList";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			// The AfterRmiInvocation summary repeats the ID and name from the Before summary and
			// adds only elapsedTime.
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'Occupy_Board'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_Occupy_Board(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

		// No parameters are read for this call before the check.
		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			NotifyCallFromStub((RmiID)26298, "Occupy_Board", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26298;
			summary.rmiName = "Occupy_Board";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// Only remote and the context are passed. A false return produces the warning under the
		// name "Occupy_Board".
		if (Req_Occupy_Board(remote,rmiContext ) == false)
		{
			core.ShowNotImplementedRmiWarning("Occupy_Board");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26298;
			summary.rmiName = "Occupy_Board";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'CollaboEvents'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_CollaboEvents(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

		// This is again a parameterless call, so the check follows the context setup directly.
		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			NotifyCallFromStub((RmiID)26299, "CollaboEvents", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26299;
			summary.rmiName = "CollaboEvents";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// The result of Req_CollaboEvents is used only for the warning check and is not stored.
		if (Req_CollaboEvents(remote,rmiContext ) == false)
		{
			core.ShowNotImplementedRmiWarning("CollaboEvents");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26299;
			summary.rmiName = "CollaboEvents";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'DisplayItemInfo'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_DisplayItemInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

		// No parameters are read for this call before the check.
		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			NotifyCallFromStub((RmiID)26300, "DisplayItemInfo", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26300;
			summary.rmiName = "DisplayItemInfo";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// Only remote and the context are passed. The warning uses the name "DisplayItemInfo",
		// which matches the profiling summaries.
		if (Req_DisplayItemInfo(remote,rmiContext ) == false)
		{
			core.ShowNotImplementedRmiWarning("DisplayItemInfo");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26300;
			summary.rmiName = "DisplayItemInfo";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'ChangeDisplayItem'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_ChangeDisplayItem(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

		// The ItemType is read through Shared.Marshaler, then the long through the Proud
		// marshaler. Both read from the same __msg in sequence, so the order across the two
		// marshalers still has to match the sender's.
		Shared.ItemType __implicit_param_revers_param_0;
		Shared.Marshaler.Read(__msg, out __implicit_param_revers_param_0);

  		long __implicit_param_revers_param_1;
		Nettention.Proud.Marshaler.Read(__msg, out __implicit_param_revers_param_1);

		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			// The ItemType value appears in the notification through its own ToString, followed by
			// the long, each with a trailing comma.
			notifyString += ((__implicit_param_revers_param_0).ToString() + ",");
			notifyString += ((__implicit_param_revers_param_1).ToString() + ",");
			NotifyCallFromStub((RmiID)26301, "ChangeDisplayItem", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26301;
			summary.rmiName = "ChangeDisplayItem";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// The ItemType and the long are passed in the order they were read.
		if (Req_ChangeDisplayItem(remote,rmiContext , __implicit_param_revers_param_0 , __implicit_param_revers_param_1 ) == false)
		{
			core.ShowNotImplementedRmiWarning("ChangeDisplayItem");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26301;
			summary.rmiName = "ChangeDisplayItem";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'SubHeroDatas'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_SubHeroDatas(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

		// This call has no parameters. The check runs immediately after the context is built.
		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			NotifyCallFromStub((RmiID)26302, "SubHeroDatas", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26302;
			summary.rmiName = "SubHeroDatas";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// Only remote and the context are passed to Req_SubHeroDatas.
		if (Req_SubHeroDatas(remote,rmiContext ) == false)
		{
			core.ShowNotImplementedRmiWarning("SubHeroDatas");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26302;
			summary.rmiName = "SubHeroDatas";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'RevivalSubHero'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_RevivalSubHero(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

  		// One int is the only parameter. Any value the message holds, including zero or a negative
  		// number, is passed on without checking.
  		int __implicit_param_revers_param_0;
		Nettention.Proud.Marshaler.Read(__msg, out __implicit_param_revers_param_0);

		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			// A single value is shown with a trailing comma. For example, 3 becomes "3,".
			notifyString += ((__implicit_param_revers_param_0).ToString() + ",");
			NotifyCallFromStub((RmiID)26303, "RevivalSubHero", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26303;
			summary.rmiName = "RevivalSubHero";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// The int is passed directly after the context.
		if (Req_RevivalSubHero(remote,rmiContext , __implicit_param_revers_param_0 ) == false)
		{
			core.ShowNotImplementedRmiWarning("RevivalSubHero");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26303;
			summary.rmiName = "RevivalSubHero";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'InfinityDungeonInfo'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_InfinityDungeonInfo(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

		// No parameters are read for this call before the check.
		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			NotifyCallFromStub((RmiID)26304, "InfinityDungeonInfo", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26304;
			summary.rmiName = "InfinityDungeonInfo";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// Only remote and the context are passed to Req_InfinityDungeonInfo.
		if (Req_InfinityDungeonInfo(remote,rmiContext ) == false)
		{
			core.ShowNotImplementedRmiWarning("InfinityDungeonInfo");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26304;
			summary.rmiName = "InfinityDungeonInfo";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'Infinity_RankPage'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_Infinity_RankPage(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

  		// Two ints are read in order, and the first one on the wire is the first one passed to
  		// Req_Infinity_RankPage. Their ranges are not checked here.
  		int __implicit_param_revers_param_0;
		Nettention.Proud.Marshaler.Read(__msg, out __implicit_param_revers_param_0);

  		int __implicit_param_revers_param_1;
		Nettention.Proud.Marshaler.Read(__msg, out __implicit_param_revers_param_1);

		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			// Two values joined with trailing commas. For example, 1 and 20 give "1,20,".
			notifyString += ((__implicit_param_revers_param_0).ToString() + ",");
			notifyString += ((__implicit_param_revers_param_1).ToString() + ",");
			NotifyCallFromStub((RmiID)26305, "Infinity_RankPage", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26305;
			summary.rmiName = "Infinity_RankPage";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// The ints keep their wire order in the call, so swapping the two Reads above would swap
		// the arguments.
		if (Req_Infinity_RankPage(remote,rmiContext , __implicit_param_revers_param_0 , __implicit_param_revers_param_1 ) == false)
		{
			core.ShowNotImplementedRmiWarning("Infinity_RankPage");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26305;
			summary.rmiName = "Infinity_RankPage";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}


	/// <summary>
	///  Message handler of 'EnterSingleGame_Infinity'. Do not call this directly.
	/// </summary>
	private void ProcessReceivedMessage_Req_EnterSingleGame_Infinity(Message __msg, ReceivedMessage pa, object hostTag, HostID remote)
	{				

		RmiContext rmiContext = new RmiContext();
		rmiContext.sentFrom = pa.RemoteHostID;
		rmiContext.relayed = pa.IsRelayed;
		rmiContext.hostTag = hostTag;
		rmiContext.encryptMode = pa.EncryptMode; 
		rmiContext.compressMode = pa.CompressMode;

  		// One int is read. As elsewhere in this file, the value is passed on without any bound
  		// check.
  		int __implicit_param_revers_param_0;
		Nettention.Proud.Marshaler.Read(__msg, out __implicit_param_revers_param_0);

		core.PostCheckReadMessage(__msg, "");
	
		if(enableNotifyCallFromStub)
		{
			string notifyString = "";
			notifyString += ((__implicit_param_revers_param_0).ToString() + ",");
			// 26306 is the highest ID handled in this file. It appears again in both profiling
			// summaries below.
			NotifyCallFromStub((RmiID)26306, "EnterSingleGame_Infinity", notifyString);
		}

		// start profiling
		long rmiProfilingStartTime;
		if(enableStubProfiling)
		{
			BeforeRmiSummary summary = new BeforeRmiSummary();
			summary.rmiID = (RmiID)26306;
			summary.rmiName = "EnterSingleGame_Infinity";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			BeforeRmiInvocation(summary);
		}
		rmiProfilingStartTime = PreciseCurrentTime.GetTimeMs();
			
		// If Req_EnterSingleGame_Infinity returns false, only the warning is shown, and the
		// profiling summary still follows.
		if (Req_EnterSingleGame_Infinity(remote,rmiContext , __implicit_param_revers_param_0 ) == false)
		{
			core.ShowNotImplementedRmiWarning("EnterSingleGame_Infinity");
		}
		
		if(enableStubProfiling)
		{
			AfterRmiSummary summary = new AfterRmiSummary();
			summary.rmiID = (RmiID)26306;
			summary.rmiName = "EnterSingleGame_Infinity";
			summary.hostID = remote;
			summary.hostTag = hostTag;
			// This timing uses the same start value taken before the dispatch, so it includes the
			// warning call when the dispatch returned false.
			summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - rmiProfilingStartTime;
			AfterRmiInvocation(summary);
		}
	}

}
}
